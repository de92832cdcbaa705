using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EdytorXML.Tests
{
    public class ModelTests
    {
        internal const string Sklep = "<sklep><produkt><nazwa>Chleb</nazwa><cena>12</cena></produkt><produkt><nazwa>Mleko</nazwa></produkt></sklep>";

        internal static string ZapiszTymczasowy(string xml)
        {
            string ścieżka = Path.GetTempFileName();
            File.WriteAllText(ścieżka, xml);
            return ścieżka;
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
            Assert.Equal(new[] { "nazwa (Chleb)", "cena (12)" }, korzeń.Nodes[0].Nodes.Cast<TreeNode>().Select(w => w.Text));
            Assert.Equal(6, model.Count);

            model.TwórzDrzewoNaPodstawieModelu(drzewo.Nodes);
            Assert.Equal(6, model.Count);
            model.CzytajDaneZPlikuXml(ZapiszTymczasowy("<lista><pozycja>1</pozycja></lista>"));
            model.TwórzDrzewoNaPodstawieModelu(drzewo.Nodes);
            Assert.Equal("lista", Assert.Single(drzewo.Nodes.Cast<TreeNode>()).Text);
            Assert.Equal(2, model.Count);
        }
    }
}
