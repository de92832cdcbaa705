using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Xml.Linq;


namespace EdytorXML
{
    class Drukowanie
    {
        PrintDocument printDocument = new PrintDocument();
        PrintDialog printDialog = new PrintDialog();

        string[] zawartośćPliku;
        Font czcionka;
        Model model;
        StringReader sr = null;

        int lewyMargines = 0;
        int pozycjaKursora = 0;
        int wysokośćWiersza;
        int wierszyNaStronę;
        int wydrukowaneWiersze = 0;

        public Drukowanie()
        {
            printDialog.Document = printDocument; //wskaż dokument do wydrukowania
        }

        /// <summary>
        /// Drukowanie zawartości pliku tekstowego
        /// </summary>
        /// <param name="ścieżkaDoPliku">Ścieżka do pliku</param>
        /// <returns>Zwraca <c>true</c>, jeśli drukowanie powiodło się</returns>
        public bool DrukujPlikTekstowy(string ścieżkaDoPliku, Font czcionka)
        {
            try
            {
                this.czcionka = czcionka;
                DialogResult dialogResult = printDialog.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    zawartośćPliku = CzytajPlikTekstowy(ścieżkaDoPliku);
                    // A job that ended early leaves its reader behind; the new file starts afresh.
                    sr = null;

                    // Both handlers are removed before one is added. Without this, the handlers
                    // would pile up on the shared PrintDocument across calls and each page would
                    // be drawn by every earlier handler.
                    printDocument.PrintPage -= printDocument_PrintPage_Tekst;
                    printDocument.PrintPage -= printDocument_PrintPage_Grafika;
                    printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage_Tekst);
                    printDocument.DocumentName = "EdytorXML - " + ścieżkaDoPliku;
                    // Printing runs off the UI thread, so a failure inside Print is not caught by
                    // this try block but shown when the task fails. A returned true only means the
                    // job was started or the dialog was cancelled.
                    Task.Run(() => printDocument.Print()).ContinueWith(t => MessageBox.Show("Błąd podczas drukowania", "EdytorXML", MessageBoxButtons.OK, MessageBoxIcon.Error), TaskContinuationOptions.OnlyOnFaulted);
                }

                return true;
            }
            catch
            {
                MessageBox.Show("Błąd podczas drukowania", "EdytorXML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Czyta zawartość pliku tekstowego
        /// </summary>
        /// <param name="nazwaPliku">Ścieżka do pliku</param>
        /// <returns>Zwraca tablicę łańcuchów, z których każdy symbolizuje linię tekstu w pliku</returns>
        static string[] CzytajPlikTekstowy(string nazwaPliku)
        {
            List<string> wynik = new List<string>();
            string linia;

            try
            {
                using (StreamReader sr = new StreamReader(nazwaPliku))
                {
                    while ((linia = sr.ReadLine()) != null)
                    {
                        wynik.Add(linia);
                    }
                }

                return wynik.ToArray();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Rysuje tekst na stronie do wydrukowania
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void printDocument_PrintPage_Tekst(object sender, PrintPageEventArgs e)
        {
            int lineHeight = (int)(czcionka.GetHeight(e.Graphics));
            // The number of lines per page comes from the font height in the printer's units, so
            // it depends on the chosen printer.
            int linesPerPage = e.MarginBounds.Height / lineHeight;

            // The whole text is wrapped and buffered only on the first page. Later pages keep
            // reading from the same reader, so sr carries the position between PrintPage calls.
            if (sr == null)
            {
                string str = "";
                foreach (string each in zawartośćPliku)
                {
                    float pixelsLength = e.Graphics.MeasureString(each, czcionka).Width;
                    if (pixelsLength < e.MarginBounds.Width)
                        str += each + "\n";
                    else
                    {
                        float pixelsPerChar = pixelsLength / each.Length;
                        // The width per character is an average taken from the measured line. Four
                        // characters are held back so the "[CR]" mark also fits. Example: a 1200px
                        // line of 100 chars gives 12px per char, so a 600px margin fits 50 - 4 =
                        // 46 chars.
                        int maxCharsPerLine = (int)(e.MarginBounds.Width / pixelsPerChar) - 4;
                        string tmp = each;
                        do
                        {
                            // Each wrapped piece ends with "[CR]" to mark that the line continues.
                            // Breaking at maxCharsPerLine can split a word.
                            str += tmp.Substring(0, maxCharsPerLine) + "[CR]\n";
                            // Spaces at the break are trimmed so the continued line does not start
                            // with a blank.
                            tmp = tmp.Substring(maxCharsPerLine).Trim(' ');
                        }
                        while (tmp.Length > maxCharsPerLine);

                        str += tmp + "\n";
                    }
                }

                sr = new StringReader(str);
            }

            // The page is assumed to continue until the reader runs out.
            e.HasMorePages = true;

            for (int i = 0; i < linesPerPage; i++)
            {
                string line = sr.ReadLine();

                if (line == null)
                {
                    e.HasMorePages = false;
                    // Reset so the next print job builds its text again instead of reading from an
                    // exhausted reader.
                    sr = null;
                    return;
                }

                e.Graphics.DrawString(line, czcionka, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + (i * lineHeight));
            }

            // Lines that run out exactly at the end of a page end the job on that page, so no
            // blank page follows.
            if (sr.Peek() == -1)
            {
                e.HasMorePages = false;
                sr = null;
            }
        }

        private void RysujElementy(IEnumerable<XElement> xelement, int odstep, ref PrintPageEventArgs e)
        {
            foreach (XElement child_xelement in xelement)
            {
                // Rows printed on earlier pages sit above this page, later ones below it; neither
                // is drawn.
                bool naStronie = pozycjaKursora >= 0 && pozycjaKursora < wierszyNaStronę;

                if (child_xelement.HasElements)
                {
                    // Parent elements get a line from their indent to the right margin above their
                    // name. Children are indented 15 units per level.
                    if (naStronie)
                    {
                        e.Graphics.DrawLine(Pens.Black, new Point(e.MarginBounds.Left + odstep * 15, e.MarginBounds.Top + pozycjaKursora * wysokośćWiersza), new Point(e.MarginBounds.Right, e.MarginBounds.Top + pozycjaKursora * wysokośćWiersza));
                        e.Graphics.DrawString(child_xelement.Name.ToString() + ":", czcionka, Brushes.Black, e.MarginBounds.Left + odstep * 15, e.MarginBounds.Top + pozycjaKursora * wysokośćWiersza);
                    }
                    pozycjaKursora++;

                    RysujElementy(child_xelement.Elements(), odstep + 1, ref e);
                }
                else
                {
                    // Leaf elements get a short vertical bar one row high next to their name and
                    // value.
                    if (naStronie)
                    {
                        using (Pen pióro = new Pen(Color.LightBlue, 3))
                            e.Graphics.DrawLine(pióro, new Point(e.MarginBounds.Left + odstep * 15, e.MarginBounds.Top + pozycjaKursora * wysokośćWiersza), new Point(e.MarginBounds.Left + odstep * 15, e.MarginBounds.Top + pozycjaKursora * wysokośćWiersza + wysokośćWiersza));
                        e.Graphics.DrawString(child_xelement.Name.ToString() + ": " + child_xelement.Value, czcionka, Brushes.Black, e.MarginBounds.Left + odstep * 15, e.MarginBounds.Top + pozycjaKursora * wysokośćWiersza);
                    }
                    pozycjaKursora++;
                }
            }

            // Only the outermost call ends the page. Rows past the bottom margin go to the next
            // page, and the job ends when none are left.
            if (odstep == 0)
            {
                e.HasMorePages = pozycjaKursora > wierszyNaStronę;
                wydrukowaneWiersze += wierszyNaStronę;
            }

        }

        /// <summary>
        /// Drukowanie drzewa XML
        /// </summary>
        /// <param name="model"></param>
        /// <param name="czcionka"></param>
        /// <param name="grubośćLinii"></param>
        /// <returns>Zwraca <c>true</c>, jeśli operacja się powiodła</returns>
        public bool DrukujDrzewoGraficznie(Model model, Font czcionka, int grubośćLinii)
        {
            try
            {
                this.czcionka = czcionka;
                this.model = model;
                DialogResult dialogResult = printDialog.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // Each page starts its rows after those already printed, so a new job starts
                    // with none.
                    wydrukowaneWiersze = 0;
                    printDocument.PrintPage -= printDocument_PrintPage_Tekst;
                    printDocument.PrintPage -= printDocument_PrintPage_Grafika;
                    printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage_Grafika);
                    printDocument.DocumentName = "EdytorXML - " + model.ŚcieżkaDoPliku + " (drzewo)";
                    Task.Run(() => printDocument.Print()).ContinueWith(t => MessageBox.Show("Błąd podczas drukowania", "EdytorXML", MessageBoxButtons.OK, MessageBoxIcon.Error), TaskContinuationOptions.OnlyOnFaulted);
                }

                return true;
            }
            catch
            {
                MessageBox.Show("Błąd podczas drukowania", "EdytorXML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Rysuje drzewo na papierze
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void printDocument_PrintPage_Grafika(object sender, PrintPageEventArgs e)
        {
            //wysokość wiersza dla czcionki
            wysokośćWiersza = (int)(czcionka.GetHeight(e.Graphics));
            wierszyNaStronę = e.MarginBounds.Height / wysokośćWiersza;
            // Each page walks the whole tree; its first row is the one after those already printed.
            pozycjaKursora = -wydrukowaneWiersze;
            e.HasMorePages = true;

            // Only the first key of listaIndeksów is drawn, and only its child elements are drawn,
            // not the key element itself.
            RysujElementy(model.listaIndeksów.Keys.ElementAt(0).Elements(), lewyMargines, ref e);
        }
    }
}
