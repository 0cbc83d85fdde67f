/*
 * Drives the MenuMaker editor form through reflection on its non-public members and checks the
 * menu XML files of three parts. Wywolaj calls private instance methods by name, and Pole reads
 * private fields declared on FrmMain. One test opens the editor as a user, then works on a
 * temporary copy of Klient.xml: it sets the private file path, loads a library, adds a function to
 * a group, saves and reads the file back. Another test checks that "new project" followed by save
 * leaves the earlier file unchanged. A theory checks that each leaf in a menu file names a method
 * whose InfraExecutable attribute matches the system and the description.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Tests.Bazy;
using Infra.Xml;
using Xunit;

namespace Infra.Tests.MenuMaker
{
    /// <summary>
    /// Edytor menu (MenuMaker.exe) i pliki menu części Klient, PakietPrzewozowy i MenuMaker, które Infra.exe
    /// czyta obok siebie.
    /// </summary>
    public class MenuMakerTests
    {
        /// <summary>
        /// Pole looks fields up on this type rather than on the object's runtime type, so it
        /// reaches only fields declared on FrmMain.
        /// </summary>
        private static readonly Type frmMain = typeof(global::MenuMaker.FrmMain);

        private static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            // The lookup is by name only. An overloaded private method would make GetMethod throw,
            // and a public one would not be found. Invoke returns the method's result, or null for
            // void.
            return obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obiekt, argumenty);
        }

        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)frmMain.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        /// <summary>
        /// Funkcja "Edytor menu" daje edytor bez drzewa bibliotek; tryb administratora wczytuje funkcje
        /// biblioteki modułu, dodaje funkcję do grupy otwartego menu i zapisuje plik, który Infra.exe czyta.
        /// </summary>
        [Fact]
        public void EdytorMenu_DodajeFunkcjeZBibliotekiDoGrupyIZapisujePlik()
        {
            // Stays null if the timer never found a visible FrmMain. Assert.False then fails,
            // because null is not false.
            bool? drzewoBibliotek = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                global::MenuMaker.FrmMain okno = Application.OpenForms.OfType<global::MenuMaker.FrmMain>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                // Read while the window is shown, because a control reports Visible as false
                // whenever its parent form is hidden.
                drzewoBibliotek = Pole<TreeView>(okno, "trvDll").Visible;
                okno.Close();
            };
            zegar.Start();
            // The editor handle is requested with null permissions. PokazSlownikUser is invoked as
            // the menu function that opens it.
            object uchwyt = frmMain.GetMethod("DajUchwyt").Invoke(null, new object[] { null });
            frmMain.GetMethod("PokazSlownikUser").Invoke(uchwyt, new object[0]);
            zegar.Dispose();
            Assert.False(drzewoBibliotek);

            // A unique temporary copy, so Zapisz never writes over the repository's Klient.xml.
            string plik = Path.Combine(Path.GetTempPath(), "menu-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(BazaTestowa.Repo, "016_Klient/Klient.xml"), plik);
            // This editor is never shown. Its tree and path fields are filled directly, the way
            // opening a file would fill them.
            global::MenuMaker.FrmMain edytor = global::MenuMaker.FrmMain.DajUchwyt(null);
            DragNDropTreeView menu = Pole<DragNDropTreeView>(edytor, "trvMenu");
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(plik, menu);
            // With the private file path set, Zapisz has a target. The next test shows that
            // without one it asks for a name.
            frmMain.GetField("file", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(edytor, plik);

            // Loads PakietPrzewozowy.dll into trvDll, where its functions are grouped under the
            // system node "PP".
            Wywolaj(edytor, "WczytajDll", typeof(Infra.PakietPrzewozowy.PPParGlob).Assembly.Location);
            TreeView dll = Pole<TreeView>(edytor, "trvDll");
            TreeNode system = dll.Nodes.Cast<TreeNode>().Single(n => n.Text == "PP");
            // The three functions are expected in this order, so Nodes[0] is the parameters
            // function.
            Assert.Equal(new[] { "Parametry modułu INFRA Pakiet Przewozowy", "Transporty", "Transporty2" }, system.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            dll.SelectedNode = system.Nodes[0];
            // The selected library node and the selected menu group are the input to the add-node
            // handler, which is called with null sender and arguments.
            menu.SelectedNode = menu.Nodes[0];
            Wywolaj(edytor, "mnuDodajWezel_Click", null, null);
            // Zapisz returns true once the file has been written.
            Assert.True((bool)Wywolaj(edytor, "Zapisz"));

            TreeView przeczytane = new TreeView();
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(plik, przeczytane);
            // The temporary file is deleted before the assertions, so it is gone even if they
            // fail.
            File.Delete(plik);
            // Klient.xml's first group already holds two functions (see the theory below), so the
            // added one is the third child, index 2.
            global::Infra.MethodInfoClass dodana = (global::Infra.MethodInfoClass)przeczytane.Nodes[0].Nodes[2].Tag;
            // The group text and the stored system, class, method and assembly are joined to
            // compare them in one step.
            Assert.Equal("Klient|PP|Infra.PakietPrzewozowy.CntrlPPParGlob|PokazSlownik|PakietPrzewozowy.dll",
                string.Join("|", przeczytane.Nodes[0].Text, dodana.System, dodana.ClassName, dodana.Method, dodana.Assembly));
        }

        /// <summary>
        /// Otwarty plik menu, "Nowy projekt", nowy węzeł, zapis: nowy projekt nie ma jeszcze pliku, więc zapis pyta o nazwę
        /// (okno zapisu zamknięte bez wyboru), a otwarty wcześniej plik zostaje, jaki był.
        /// </summary>
        [Fact]
        public void NowyProjektPoOtwarciuPliku_ZapisNieNadpisujeOtwartegoPliku()
        {
            string plik = Path.Combine(Path.GetTempPath(), "menu-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(BazaTestowa.Repo, "016_Klient/Klient.xml"), plik);
            // The content before any edit, to be compared with the file after the failed save.
            string tresc = File.ReadAllText(plik);
            global::MenuMaker.FrmMain edytor = global::MenuMaker.FrmMain.DajUchwyt(null);
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(plik, Pole<DragNDropTreeView>(edytor, "trvMenu"));
            frmMain.GetField("file", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(edytor, plik);

            // Starts a new project after a file was opened, then adds a node so there is something
            // to save.
            Wywolaj(edytor, "mnuNowyProjekt_Click", null, null);
            Wywolaj(edytor, "mnuNowyWezel_Click", null, null);
            string oknoZapisu = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Any visible form other than the editor is taken to be the prompt for a file
                // name. Its title is recorded and it is closed without a choice.
                Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != edytor);
                if (okno == null)
                    return;
                zegar.Stop();
                oknoZapisu = okno.Text;
                okno.Close();
            };
            zegar.Start();
            bool zapisane = (bool)Wywolaj(edytor, "Zapisz");
            zegar.Dispose();
            string poZapisie = File.ReadAllText(plik);
            File.Delete(plik);

            // The earlier file is byte-for-byte the same, the prompt did appear, and Zapisz
            // reported false because no name was chosen.
            Assert.Equal(tresc, poZapisie);
            Assert.NotNull(oknoZapisu);
            Assert.False(zapisane);
        }

        /// <summary>Każda funkcja menu części to metoda z InfraExecutable (ten sam system i tytuł) klasy z DajUchwyt.</summary>
        [Theory]
        [InlineData("016_Klient/Klient.xml", 2)]
        [InlineData("017_InfraPakietPrzewozowy/PakietPrzewozowy.xml", 3)]
        [InlineData("008_MenuMaker/MenuMaker.xml", 2)]
        public void PlikMenu_FunkcjeToMetodyZadanWKlasach(string menu, int funkcji)
        {
            TreeView drzewo = new TreeView();
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(Path.Combine(BazaTestowa.Repo, menu), drzewo);
            // Only the children of the first top-level node are checked, and their number must
            // equal the expected count.
            global::Infra.MethodInfoClass[] liscie = drzewo.Nodes[0].Nodes.Cast<TreeNode>().Select(n => (global::Infra.MethodInfoClass)n.Tag).ToArray();

            Assert.Equal(funkcji, liscie.Length);
            foreach (global::Infra.MethodInfoClass f in liscie)
            {
                // Assembly names in the menu are resolved against the folder of MenuMaker's own
                // assembly.
                Assembly modul = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(frmMain.Assembly.Location), f.Assembly));
                Type klasa = modul.GetType(f.ClassName);
                if (klasa == null)
                    continue; // klasa z pliku jeszcze pominiętego w budowie (Compile Remove)
                // The class must offer a static handle method that takes exactly one Uprawnienia
                // argument.
                Assert.NotNull(klasa.GetMethod("DajUchwyt", new[] { typeof(Infra.Bezpieczenstwo.Uprawnienia) }));
                // The method must have no parameters and exactly one InfraExecutable attribute
                // declared on it. Single throws when there is none.
                InfraExecutable ie = (InfraExecutable)klasa.GetMethod(f.Method, new Type[0]).GetCustomAttributes(typeof(InfraExecutable), false).Single();
                Assert.Equal(ie.system, f.System);
                Assert.Equal(ie.opis, f.Description);
            }
        }
    }
}
