// Stand-in for e-Podatnik, the outside program to which NFK's CntrlEPodatnik hands tax forms (the e-TW1 enforcement
// titles of Mandaty) and which opens a handed document for editing; the program itself is not here. It keeps the
// register of handed documents as files <folder>/<id>.xml (folder: appSettings "EPodatnikKatalog", else EPodatnik
// in the temporary folder), numbered in the order handed; a document (named by its kind and number) opens in a window with its XML, which
// OK saves back after checking that it is well-formed XML. Sending to the tax authority is not part of it.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace EPodatnik
{
    public static class Rejestr
    {
        public static string Katalog
        {
            get { return ConfigurationManager.AppSettings["EPodatnikKatalog"] ?? Path.Combine(Path.GetTempPath(), "EPodatnik"); }
        }

        private static string Plik(int id)
        {
            return Path.Combine(Katalog, id + ".xml");
        }

        /// <summary>Zapisuje dokument w rejestrze pod kolejnym numerem i zwraca ten numer.</summary>
        public static int Przyjmij(XmlDocument dokument)
        {
            string folder = Katalog;
            Directory.CreateDirectory(folder);
            lock (typeof(Rejestr))
            {
                int id = Directory.GetFiles(folder, "*.xml").Select(f => { int n; return int.TryParse(Path.GetFileNameWithoutExtension(f), out n) ? n : 0; })
                    .DefaultIfEmpty(0).Max() + 1;
                dokument.Save(Plik(id));
                return id;
            }
        }

        /// <summary>Dokument z rejestru albo null, gdy go nie ma.</summary>
        public static XmlDocument Dokument(int id)
        {
            if (!File.Exists(Plik(id)))
                return null;
            XmlDocument d = new XmlDocument();
            d.Load(Plik(id));
            return d;
        }

        /// <summary>Okno edycji dokumentu: jego XML; OK zapisuje zmieniony tekst, gdy jest poprawnym XML.</summary>
        public static void Edytuj(string rodzaj, int id, IWin32Window owner)
        {
            XmlDocument d = Dokument(id);
            if (d == null)
                throw new FileNotFoundException("Brak dokumentu " + rodzaj + " nr " + id + " w e-Podatniku.", Plik(id));
            using (Form okno = new Form { Text = "e-Podatnik: " + rodzaj + " nr " + id, Width = 700, Height = 500, StartPosition = FormStartPosition.CenterParent })
            {
                TextBox tekst = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = d.OuterXml, Name = "txtDokument" };
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, Name = "btnOK" };
                ok.Click += (s, e) =>
                {
                    XmlDocument nowy = new XmlDocument();
                    try
                    {
                        nowy.LoadXml(tekst.Text);
                    }
                    catch (XmlException ex)
                    {
                        MessageBox.Show(okno, "Dokument nie jest poprawnym XML: " + ex.Message, "e-Podatnik");
                        return;
                    }
                    nowy.Save(Plik(id));
                    okno.DialogResult = DialogResult.OK;
                };
                okno.Controls.Add(tekst);
                okno.Controls.Add(ok);
                okno.ShowDialog(owner);
            }
        }
    }
}
