/*
 * Main window that loads an XML document from a file or a URL into a Model, shows it as a fully
 * expanded tree, and drives saving, searching and printing. Both open commands go through Wczytaj,
 * which receives the model's reader method as a delegate. The tree, title, element count and the
 * save and print menu items change only after a read that did not throw. Search asks the model for
 * matching tree nodes and colours them, so the tree must already have been built from the model.
 * Printing passes the model, or its file path, to Drukowanie together with the tree's font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace EdytorXML
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One model and one printer object live for the whole window; each load replaces the
        /// document inside the same model.
        /// </summary>
        Model model = new Model();
        Drukowanie drukowanie = new Drukowanie();

        public Form1()
        {
            // Must run before the next line, because szukajToolStripTextBox is created inside
            // InitializeComponent.
            InitializeComponent();
            // pod Mono pole tekstowe na pasku narzędzi dostaje zerową szerokość
            szukajToolStripTextBox.TextBox.MinimumSize = new Size(200, 0);
        }

        /// <summary>
        /// Wczytuje dokument i pokazuje go jako drzewo
        /// </summary>
        /// <param name="czytaj">Metoda modelu czytająca dokument</param>
        /// <param name="adres">Ścieżka do pliku lub adres URL</param>
        void Wczytaj(Action<string> czytaj, string adres)
        {
            // The catch takes any exception, so a parse error, a missing file and a network
            // failure all end in the same message box.
            try
            {
                czytaj(adres);
            }
            catch
            {
                // model i drzewo zostają takie, jak przed próbą
                MessageBox.Show("Błąd podczas wczytywania dokumentu XML", "EdytorXML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The tree is rebuilt only after a successful read; the model's Count is read after
            // this call.
            model.TwórzDrzewoNaPodstawieModelu(treeView1.Nodes);
            treeView1.ExpandAll();
            Text = "EdytorXML - " + adres;
            toolStripStatusLabel1.Text = "Elementów: " + model.Count;
            // The designer starts these three items disabled, so saving and printing become
            // available only after the first successful load.
            zapiszToolStripMenuItem.Enabled = true;
            drukujTekstToolStripMenuItem.Enabled = true;
            drukujDrzewoToolStripMenuItem.Enabled = true;
        }

        private void otwórzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                Wczytaj(model.CzytajDaneZPlikuXml, openFileDialog1.FileName);
        }

        private void otwórzZUrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string adres = Interaction.InputBox("Adres URL pliku XML:", "EdytorXML", "http://");
            // pusta odpowiedź lub Anuluj - nic nie robimy
            if (adres != string.Empty)
                Wczytaj(model.CzytajDaneZUrl, adres);
        }

        private void zapiszToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ścieżka = model.ŚcieżkaDoPliku;
            // dokument z adresu URL nie ma ścieżki, pytamy o nią
            if (!model.CzyLokalnyPlik)
            {
                // Cancelling the dialog leaves both the model and the title unchanged.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                ścieżka = saveFileDialog1.FileName;
            }

            model.ZapiszDaneDoPliku(ścieżka);
            Text = "EdytorXML - " + ścieżka;
        }

        private void szukajToolStripButton_Click(object sender, EventArgs e)
        {
            TreeNode[] znalezione = model.SzukajElementu(szukajToolStripTextBox.Text);
            // The model returns null for an empty phrase, and an empty array when nothing matches.
            if (znalezione == null)
            {
                MessageBox.Show("Wpisz szukaną frazę", "EdytorXML", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // czyszczenie zaznaczeń poprzedniego wyszukiwania
            foreach (TreeNode węzeł in model.listaIndeksów.Values)
                węzeł.BackColor = Color.Empty;
            // EnsureVisible expands ancestors and scrolls, so every hit is shown even after the
            // user has collapsed branches.
            foreach (TreeNode węzeł in znalezione)
            {
                węzeł.BackColor = Color.Yellow;
                węzeł.EnsureVisible();
            }

            if (znalezione.Length == 0)
            {
                toolStripStatusLabel1.Text = "Nie znaleziono";
                return;
            }
            // HideSelection is false in the designer, so the selected first hit stays visible
            // while focus remains in the search box.
            treeView1.SelectedNode = znalezione[0];
            toolStripStatusLabel1.Text = "Znaleziono: " + znalezione.Length;
        }

        private void szukajToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the button handler, so both paths behave the same.
            if (e.KeyCode == Keys.Enter)
                szukajToolStripButton_Click(sender, e);
        }

        private void drukujTekstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drukowanie.DrukujPlikTekstowy(model.ŚcieżkaDoPliku, treeView1.Font);
        }

        private void drukujDrzewoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drukowanie.DrukujDrzewoGraficznie(model, treeView1.Font, 1);
        }
    }
}
