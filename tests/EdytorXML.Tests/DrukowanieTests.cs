/*
 * Tests the private page handlers of Drukowanie by setting private fields and calling the handlers
 * through reflection. Each page is drawn onto one shared 400x400 bitmap, and the test then checks
 * HasMorePages, the reader state, or pixel colours.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace EdytorXML.Tests
{
    // strony rysowane tak, jak robi to PrintDocument, bez okna dialogowego i bez drukarki
    public class DrukowanieTests
    {
        const BindingFlags Prywatne = BindingFlags.NonPublic | BindingFlags.Instance;
        Drukowanie drukowanie = new Drukowanie();
        Bitmap kartka = new Bitmap(400, 400);
        Font czcionka = new Font(FontFamily.GenericMonospace, 10);

        void Ustaw(string pole, object wartość)
        {
            typeof(Drukowanie).GetField(pole, Prywatne).SetValue(drukowanie, wartość);
        }

        /// <summary>
        /// The font field is set on every call because the handlers read it. Drawing accumulates on
        /// the same bitmap, so a pixel test clears it once before the first page.
        /// </summary>
        PrintPageEventArgs RysujStronę(string metoda, Rectangle margines)
        {
            Ustaw("czcionka", czcionka);
            PrintPageEventArgs strona = new PrintPageEventArgs(Graphics.FromImage(kartka), margines, new Rectangle(0, 0, 400, 400), null);
            typeof(Drukowanie).GetMethod(metoda, Prywatne).Invoke(drukowanie, new object[] { null, strona });
            return strona;
        }

        /// <summary>
        /// Margin heights are built as multiples of this value, so the number of rows that fit on a
        /// page is exact.
        /// </summary>
        int WysokośćWiersza()
        {
            return (int)czcionka.GetHeight(Graphics.FromImage(kartka));
        }

        [Fact]
        public void WierszeNaJednąStronęDająJednąStronę()
        {
            Ustaw("zawartośćPliku", new[] { "jeden", "dwa", "trzy" });
            // A margin three rows high holds the three lines exactly, so no further page is
            // requested.
            Assert.False(RysujStronę("printDocument_PrintPage_Tekst", new Rectangle(10, 10, 300, 3 * WysokośćWiersza())).HasMorePages);
        }

        [Fact]
        public void DługiWierszJestZawijanyZ_CR()
        {
            Ustaw("zawartośćPliku", new[] { new string('x', 60) });
            // Sixty characters in a 100-pixel-wide, one-row margin cannot fit on one line, so the
            // line wraps and the remainder moves to the next page.
            Assert.True(RysujStronę("printDocument_PrintPage_Tekst", new Rectangle(10, 10, 100, WysokośćWiersza())).HasMorePages);

            // The text still unprinted stays in the private reader sr; its first line carries the
            // [CR] marker at its end.
            string[] reszta = ((StringReader)typeof(Drukowanie).GetField("sr", Prywatne).GetValue(drukowanie)).ReadToEnd().Split('\n');
            Assert.EndsWith("x[CR]", reszta[0]);
        }

        [Fact]
        public void LiniaNadRodzicemSięgaPrawegoMarginesu()
        {
            Ustaw("model", ModelTests.OtwartySklep());
            Graphics.FromImage(kartka).Clear(Color.White);

            RysujStronę("printDocument_PrintPage_Grafika", new Rectangle(50, 20, 300, 300));
            // The margin spans x 50 to 350, so a dark pixel at x 345 on row 19 or 20 shows a line
            // running almost to the right edge of the margin.
            Assert.True(kartka.GetPixel(345, 20).GetBrightness() < 0.5 || kartka.GetPixel(345, 19).GetBrightness() < 0.5);
        }

        [Fact]
        public void DrzewoDłuższeNiżStronaPrzechodziNaKolejneStrony()
        {
            Ustaw("model", ModelTests.OtwartySklep());
            Graphics.FromImage(kartka).Clear(Color.White);
            Rectangle margines = new Rectangle(50, 20, 300, 2 * WysokośćWiersza());

            // pięć wierszy, po dwa na stronę; pod dolnym marginesem nic nie jest rysowane
            Assert.True(RysujStronę("printDocument_PrintPage_Grafika", margines).HasMorePages);
            // The check runs from two pixels below the bottom margin down to row 399 in column 60.
            Assert.DoesNotContain(Enumerable.Range(margines.Bottom + 2, 400 - margines.Bottom - 2), y => kartka.GetPixel(60, y).GetBrightness() < 0.9);

            // The first page has already been drawn, so counting starts at 2; the limit of 10
            // stops a handler that never ends from looping forever. Five rows at two per page need
            // 3 pages.
            int strony = 2;
            while (RysujStronę("printDocument_PrintPage_Grafika", margines).HasMorePages && strony < 10)
                strony++;
            Assert.Equal(3, strony);
        }
    }
}
