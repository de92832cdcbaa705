/*
 * Loads an XML document from a local path or a URL into an XDocument, saves it back to a file, and
 * mirrors it as a WinForms tree of TreeNodes. Each load or save records the current path, whether
 * the source is local, and clears the changed flag. TwórzDrzewoNaPodstawieModelu must run after a
 * load, because it rebuilds both the tree and the element-to-node dictionary from the root.
 * SzukajElementu searches only that dictionary, so it sees the tree as last built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace EdytorXML
{
    class Model
    {
        // pola
        string ścieżkaDoPliku = null;
        public string ŚcieżkaDoPliku
        {
            get { return ścieżkaDoPliku; }
        }
        bool czyLokalnyPlik = false;
        public bool CzyLokalnyPlik
        {
            get { return czyLokalnyPlik; }
        }
        bool czyZmieniony = false;
        public bool CzyZmieniony
        {
            get { return czyZmieniony; }
        }
        XDocument xml = null;
        public Dictionary<XElement, TreeNode> listaIndeksów = new Dictionary<XElement, TreeNode>();
        public int Count
        {
            get { return listaIndeksów.Count; }
        }
        // metody         
        static XDocument WczytajBezpiecznie(string adres)
        {
            // odczyt bez rozwiązywania zewnętrznych encji
            XmlReaderSettings ustawienia = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
            // With XmlResolver null, external entities and external DTDs are not fetched, while an
            // inline DTD is still parsed; XmlReader.Create takes both file paths and URIs, so both
            // loaders share this method.
            using (XmlReader czytnik = XmlReader.Create(adres, ustawienia))
                return XDocument.Load(czytnik);
        }
        public void CzytajDaneZPlikuXml(string ścieżkaDoPlikuXml)
        {
            // odczyt danych z pliku xml
            xml = WczytajBezpiecznie(ścieżkaDoPlikuXml);
            ścieżkaDoPliku = ścieżkaDoPlikuXml;
            czyLokalnyPlik = true;
            czyZmieniony = false;
        }
        public void CzytajDaneZUrl(string adresSieciowyPliku)
        {
            xml = WczytajBezpiecznie(adresSieciowyPliku);
            ścieżkaDoPliku = null; //nie mamy pliku, tylko sieciowy adres URL
            czyLokalnyPlik = false;
            czyZmieniony = false;
        }
        /// <summary>
        /// The target path becomes the current path, so a document loaded from a URL counts as
        /// local after saving.
        /// </summary>
        public void ZapiszDaneDoPliku(string ścieżkaDoPlikuXml)
        {
            // zapis danych do pliku xml
            xml.Save(ścieżkaDoPlikuXml);
            ścieżkaDoPliku = ścieżkaDoPlikuXml;
            czyLokalnyPlik = true;
            czyZmieniony = false;
        }

        /// <summary>
        /// Passing no dictionary builds the nodes without indexing them; Add throws on a repeated
        /// key, so a given dictionary must not already hold these elements.
        /// </summary>
        static TreeNode TwórzWęzełDrzewaZElementuXml(XElement element, Dictionary<XElement, TreeNode> listaIndeksów = null)
        {
            // węzeł lokalny - element bieżący do dodania
            TreeNode węzeł = new TreeNode(element.Name.LocalName);
            
            // indeksujemy dodawany węzeł
            if (listaIndeksów != null)
                listaIndeksów.Add(element, węzeł);
            // rekurencja dla wszystkich elementów podrzędnych
            foreach (XElement e in element.Elements())
            {
                // jeśli element ma wewnątrz inne elementy, 
                // to rekurencyjnie tworzę dla niego jakby poddrzewo
                if (element.HasElements)
                    węzeł.Nodes.Add(TwórzWęzełDrzewaZElementuXml(e, listaIndeksów));
            }
            // dopisanie wartości elementu, jeśli element jest węzłem końcowym
            if (!element.HasElements && element.Value != null)
            {
                // A leaf such as <cena>12</cena> becomes the navy node "cena (12)", and an empty
                // <a/> becomes "a ()".
                węzeł.Text += " (" + element.Value + ")";
                węzeł.ForeColor = Color.Navy;
            }            
            return węzeł;
        }
        public void TwórzDrzewoNaPodstawieModelu(TreeNodeCollection nodes)
        {
            // Clearing both keeps the dictionary in step with the tree; a second build into a full
            // dictionary would throw on the first repeated element.
            nodes.Clear();
            listaIndeksów.Clear();
            //metoda rekurencyjna próbuje dodać wszystkie węzły do kolekcji
            nodes.Add(TwórzWęzełDrzewaZElementuXml(xml.Root, listaIndeksów));          
        }

        public TreeNode[] SzukajElementu(string szukanaFraza) 
        {
            // An empty phrase yields null rather than an empty array, so callers must check for
            // null.
            if (szukanaFraza == string.Empty)
                return null;

            // Contains is case-sensitive, and node text includes the leaf value, so searching "12"
            // finds "cena (12)".
            var wszystkieIndeksyDopasowane = from indeks in listaIndeksów
                                    where indeks.Key.Name.LocalName.Contains(szukanaFraza) ||
                                          indeks.Value.Text.Contains(szukanaFraza)
                                    select indeks.Value;
            return wszystkieIndeksyDopasowane.ToArray();
        }
    }
}
