/*
 * Checks Model against real files and a local HTTP server: counting elements, rebuilding the tree,
 * keeping the old document after a bad read, saving, and searching. The Sklep document and the
 * OtwartySklep helper are shared with the printing tests.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace EdytorXML.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Contains six elements: sklep, two produkt, two nazwa and one cena, which is why the
        /// tests expect a Count of 6.
        /// </summary>
        internal const string Sklep = "<sklep><produkt><nazwa>Chleb</nazwa><cena>12</cena></produkt><produkt><nazwa>Mleko</nazwa></produkt></sklep>";

        /// <summary>
        /// GetTempFileName creates an empty file; WriteAllText then overwrites it.
        /// </summary>
        internal static string ZapiszTymczasowy(string xml)
        {
            string ścieżka = Path.GetTempFileName();
            File.WriteAllText(ścieżka, xml);
            return ścieżka;
        }

        internal static Model OtwartySklep()
        {
            Model model = new Model();
            model.CzytajDaneZPlikuXml(ZapiszTymczasowy(Sklep));
            model.TwórzDrzewoNaPodstawieModelu(new TreeView().Nodes);
            return model;
        }

        [Fact]
        public void PlikDajeCałeDrzewoIPrzebudowaniePodmieniaJe()
        {
            Model model = new Model();
            TreeView drzewo = new TreeView();
            model.CzytajDaneZPlikuXml(ZapiszTymczasowy(Sklep));
            model.TwórzDrzewoNaPodstawieModelu(drzewo.Nodes);

            TreeNode korzeń = Assert.Single(drzewo.Nodes.Cast<TreeNode>());
            Assert.Equal("sklep", korzeń.Text);
            Assert.Equal(new[] { "produkt", "produkt" }, korzeń.Nodes.Cast<TreeNode>().Select(w => w.Text));
            // A leaf element's node shows its text in parentheses after its name.
            Assert.Equal(new[] { "nazwa (Chleb)", "cena (12)" }, korzeń.Nodes[0].Nodes.Cast<TreeNode>().Select(w => w.Text));
            Assert.Equal(6, model.Count);

            // Rebuilding from the same model keeps Count at 6, so the count is reset for each
            // build rather than added to.
            model.TwórzDrzewoNaPodstawieModelu(drzewo.Nodes);
            Assert.Equal(6, model.Count);
            model.CzytajDaneZPlikuXml(ZapiszTymczasowy("<lista><pozycja>1</pozycja></lista>"));
            model.TwórzDrzewoNaPodstawieModelu(drzewo.Nodes);
            Assert.Equal("lista", Assert.Single(drzewo.Nodes.Cast<TreeNode>()).Text);
            Assert.Equal(2, model.Count);
        }

        [Fact]
        public void ZłyPlikRzucaWyjątekIZostawiaPoprzedniDokument()
        {
            Model model = new Model();
            string ścieżka = ZapiszTymczasowy(Sklep);
            model.CzytajDaneZPlikuXml(ścieżka);
            // The mismatched closing tag makes the read throw XmlException; the previous path and
            // content stay in place and still give 6 elements.
            Assert.Throws<XmlException>(() => model.CzytajDaneZPlikuXml(ZapiszTymczasowy("<a><b></a>")));
            Assert.Equal(ścieżka, model.ŚcieżkaDoPliku);
            model.TwórzDrzewoNaPodstawieModelu(new TreeView().Nodes);
            Assert.Equal(6, model.Count);
        }

        [Fact]
        public void AdresUrlDajeDrzewoBezŚcieżkiDoPliku()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped so that
            // HttpListener can use that port.
            TcpListener wolnyPort = new TcpListener(IPAddress.Loopback, 0);
            wolnyPort.Start();
            string adres = "http://127.0.0.1:" + ((IPEndPoint)wolnyPort.LocalEndpoint).Port + "/";
            wolnyPort.Stop();
            using (HttpListener serwer = new HttpListener())
            {
                serwer.Prefixes.Add(adres);
                serwer.Start();
                // Serves exactly one request on a background task; GetContext blocks until the
                // model connects, and the same bytes are returned for any path under the prefix.
                Task.Run(() =>
                {
                    HttpListenerContext żądanie = serwer.GetContext();
                    byte[] treść = Encoding.UTF8.GetBytes(Sklep);
                    żądanie.Response.OutputStream.Write(treść, 0, treść.Length);
                    żądanie.Response.Close();
                });

                Model model = new Model();
                model.CzytajDaneZUrl(adres + "sklep.xml");
                model.TwórzDrzewoNaPodstawieModelu(new TreeView().Nodes);
                Assert.Equal(6, model.Count);
                Assert.Null(model.ŚcieżkaDoPliku);
                Assert.False(model.CzyLokalnyPlik);
            }
        }

        [Fact]
        public void ZapisPiszeTenSamDokumentPodNowąŚcieżką()
        {
            Model model = new Model();
            model.CzytajDaneZPlikuXml(ZapiszTymczasowy(Sklep));
            string ścieżka = Path.GetTempFileName();
            model.ZapiszDaneDoPliku(ścieżka);

            // XNode.DeepEquals compares the saved content structurally, so differences in
            // formatting or the XML declaration do not fail the test.
            Assert.True(XNode.DeepEquals(XElement.Parse(Sklep), XDocument.Load(ścieżka).Root));
            Assert.Equal(ścieżka, model.ŚcieżkaDoPliku);
            Assert.True(model.CzyLokalnyPlik);
        }

        [Fact]
        public void SzukanieZnajdujeNazwęIWartośćElementu()
        {
            Model model = OtwartySklep();

            // "rodu" occurs only in the two element names "produkt", while "Mlek" matches the
            // value of one nazwa element, so the search covers both names and values.
            Assert.Equal(new[] { "produkt", "produkt" }, model.SzukajElementu("rodu").Select(w => w.Text));
            Assert.Equal("nazwa (Mleko)", Assert.Single(model.SzukajElementu("Mlek")).Text);
            Assert.Null(model.SzukajElementu(""));
            Assert.Empty(model.SzukajElementu("brak"));
        }
    }
}
