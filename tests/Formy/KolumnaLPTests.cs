/*
 * Renders a three-row report through a column manager to check that the ordinal column numbers
 * each detail row. It also checks three small helpers: the radio-button choice dialog's result
 * mapping, the folder dialog's acceptance of existing folders only, and the password box's
 * copy-key detection.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>Liczba porządkowa raportu, okno wyboru opcji, okno folderu i pole hasła.</summary>
    public class KolumnaLPTests
    {
        [Fact]
        public void KolumnaLP_NumerujeWierszeTakzeGdyWartosciWypelniaKodFormy()
        {
            var t = new DataTable();
            t.Columns.Add("Nazwisko", typeof(string));
            t.Rows.Add("Nowak");
            t.Rows.Add("Kowal");
            t.Rows.Add("Zając");
            var raport = new C1Report();
            // The empty detail field marks the band where the manager lays out its columns.
            Field znacznik = raport.Sections[SectionTypeEnum.Detail].Fields.Add("menDetale", "", 0, 0, 9000, 300);
            raport.DataSource.Recordset = t;
            var men = new MenedzerKolumnRaportu(znacznik, false);
            var lp = new KolumnaLP("LPNag", men);
            men.DodajKolumne(lp);
            men.DodajKolumne(new KolumnaWyliczana("naz", "Nazwisko"));

            var numery = new List<string>();
            // The LP text is read at the start of each detail section, so it must already hold
            // that row's number: 1, 2, 3.
            raport.StartSection += (s, e) => { if (e.Section == SectionTypeEnum.Detail) numery.Add(lp.Pole.Text); };
            raport.Render();

            Assert.Equal(new[] { "1", "2", "3" }, numery);
        }

        [Fact]
        public void FrmRadioButtonChooseForm_ZwracaNumerOpcjiAlboMinusJedenPoAnulowaniu()
        {
            using (var f = new FrmRadioButtonChooseForm("Waluta", "Rodzaj waluty", 1, true, "Bilansowa", "Wypłaty"))
            {
                Assert.Equal(1, f.WybranaOpcja);
                Assert.Equal("Wypłaty", f.WybranyTekst);
                // OK returns the selected index; Cancel returns -1 whatever is selected.
                Assert.Equal(1, f.Wynik(DialogResult.OK));
                Assert.Equal(-1, f.Wynik(DialogResult.Cancel));
                f.WybranaOpcja = 0;
                Assert.Equal(0, f.Wynik(DialogResult.OK));
                // An index outside the two options resets the selection to -1.
                f.WybranaOpcja = 5;
                Assert.Equal(-1, f.WybranaOpcja);
            }
        }

        [Fact]
        public void FrmFolder_PrzyjmujeTylkoIstniejacyFolder()
        {
            string istniejacy = Path.GetTempPath();
            using (var f = new FrmFolder("Folder", null, "Eksport"))
            {
                // With no folder given, confirming fails, and a path that does not exist fails
                // too, with a "nie istnieje" message.
                Assert.False(f.Zatwierdz());
                f.Folder = Path.Combine(istniejacy, "brak_" + System.Guid.NewGuid().ToString("N"));
                Assert.False(f.Zatwierdz());
                Assert.Contains("nie istnieje", FrmFolder.BladFolderu(f.Folder));
                // Surrounding spaces are trimmed on confirm, leaving exactly the temp path.
                f.Folder = "  " + istniejacy + " ";
                Assert.True(f.Zatwierdz());
                Assert.Equal(istniejacy, f.Folder);
            }
        }

        [Fact]
        public void PasswordBox_UkrywaZnakiIBlokujeKopiowanieDoSchowka()
        {
            using (var p = new PasswordBox())
            {
                Assert.True(p.UseSystemPasswordChar);
                // Ctrl+C and Shift+Delete count as copy keys; Ctrl+V does not.
                Assert.True(PasswordBox.CzyKopiowanie(Keys.Control | Keys.C));
                Assert.True(PasswordBox.CzyKopiowanie(Keys.Shift | Keys.Delete));
                Assert.False(PasswordBox.CzyKopiowanie(Keys.Control | Keys.V));
            }
        }
    }
}
