/*
 * Opens functions listed in the menu XML files of several modules the way a menu node does.
 * Xml2TreeView reads the file into a TreeView, and the child node with the given description
 * supplies the assembly, class and method. The assembly is loaded from the folder next to the
 * GarmeTor assembly and prepared, then the static DajUchwyt(upr) is called, followed by the
 * parameterless method on the handle it returns. Each instance builds its own SQLite database,
 * logs in as "JAN", stores the 2024 company period and replaces OknaDialogowe.PokazOkno so that
 * message box texts are collected. Dispose closes any forms left open and undoes each of these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Infra.Xml;
using Xunit;

namespace Infra.Tests.MenuMaker
{
    /// <summary>
    /// Funkcje dopisane do plików menu części, których system podaje InfraExecutable, otwierane z węzła menu jak w
    /// Infra.exe: plik czytany przez Xml2TreeView, moduł węzła (Assembly) z folderu programu, DajUchwyt(upr), metoda.
    /// </summary>
    public class DopisaneFunkcjeMenuTests : IDisposable
    {
        /// <summary>
        /// A fresh database built from these schema scripts for every test instance, so rows from
        /// one case never reach another.
        /// </summary>
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "011_CRM/schema.sql",
            "025_InfraCzynsze/schema.sql", "027_InfraZentenor/schema.sql");
        private readonly Uprawnienia upr;
        private readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Captured in the field initializer, which runs before the constructor replaces PokazOkno,
        /// so Dispose can put the original back.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        public DopisaneFunkcjeMenuTests()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "*-*-*", "*-*-*-*");
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXSlWoj).Assembly, upr);
            // okresFirmy is static and shared, so it is set here for period 1 (1 Jan – 31 Dec
            // 2024) and cleared in Dispose.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // The replacement records the text and answers OK at once, so no modal box blocks the
            // test. An empty list at the end means nothing was reported.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            // Copies the list first, because closing a form removes it from Application.OpenForms
            // while the loop is running.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        [Theory]
        [InlineData("002_InfraNEM/Melvonia.xml", "Słownik jednostek miary", "FrmXJeMiary")]
        [InlineData("014_InfraGarmeTor/GarmeTor.xml", "Tabela VAT", "FrmXTabVat")]
        [InlineData("011_CRM/CRM.xml", "CRM: Statusy realizacji zleceń", "FrmCRMStatusyRealizacji")]
        [InlineData("027_InfraZentenor/Zentenor.xml", "Słownik dostawców", "FrmAMSlDost")]
        [InlineData("025_InfraCzynsze/Czynsze.xml", "Czynsze: Lokatorzy: Lista lokatorów w ewidencji", "FrmCZLokatorzyWydruk02Wybor")]
        public void FunkcjaZWezlaMenu_OtwieraOkno(string plik, string tekst, string okno)
        {
            TreeView drzewo = new TreeView();
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(Path.Combine(BazaTestowa.Repo, plik), drzewo);
            // Searches only the children of the top-level groups. Single throws when the
            // description is missing or appears twice.
            global::Infra.MethodInfoClass f = drzewo.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>())
                .Select(n => (global::Infra.MethodInfoClass)n.Tag).Single(n => n.Description == tekst);
            // The assembly name in the menu is relative to the folder of the loaded GarmeTor
            // assembly.
            Assembly modul = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(CntrlXSlWoj).Assembly.Location), f.Assembly));
            BazaTestowa.Przygotuj(modul, upr);

            string otwarte = null;
            // The timer ticks only while a message loop runs, which happens inside the invoked
            // call while its window is shown. Every 50 ms it looks for the newest visible form,
            // records its type name, stops and closes the form so that the call can return.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form o = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (o == null)
                    return;
                zegar.Stop();
                otwarte = o.GetType().Name;
                o.Close();
            };
            zegar.Start();
            // Passing true makes a missing class throw here instead of giving null.
            Type klasa = modul.GetType(f.ClassName, true);
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // Type.EmptyTypes selects the parameterless overload that a menu node calls.
            klasa.GetMethod(f.Method, Type.EmptyTypes).Invoke(uchwyt, null);
            zegar.Dispose();

            // otwarte stays null if the timer never saw a visible form, and then the assertion
            // fails.
            Assert.Equal(okno, otwarte);
            Assert.Empty(komunikaty);
        }
    }
}
