using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Mandaty;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>
    /// Edytowalne upomnienia (parametr 01MagicWord), które włącza operator INFRA w oknie parametrów modułu. Przy zapisie
    /// okno sprawdza połączenie z bazą dokumentów z parametru INFRA 10ConStr; gdy go nie ma albo baza nie odpowiada,
    /// zakłada na serwerze bazę InfraDOK (tu bazę zastępczą w katalogu baz) z tabelami SyvaTia i wpisuje ją do 10ConStr.
    /// Odblokowane edytory wzorców rejestrują w niej pola upomnień (CntrlMandaty.InstallDok) i otwierają wzorzec.
    /// </summary>
    public class WzorceUpomnienTests : MandatyBaza
    {
        public WzorceUpomnienTests() : base("INFRA", "MDT-PAR-WYKAZ-EDYCJA")
        {
            foreach (string plik in new[] { "", "-wal", "-shm" })
                File.Delete(SqliteDostepBd.PlikBazy("InfraDOK") + plik);
            // Flaga wspólna procesu: wzorce CRM i Faktury ustawiają ją z praw użytkownika, Mandaty jej nie ustawiają.
            global::SyvaTia.Wzorce.BezPrawaDoEdycji = false;
        }

        /// <summary>Funkcja menu "Parametry modułu Mandaty": 01MagicWord wpisany w siatce, OK.</summary>
        private void ZapiszMagicWordWOknieParametrow()
        {
            Func<Exception> blad = GdyOkno<FrmMDTParGlob>(okno =>
            {
                C1FlexGrid siatka = (C1FlexGrid)okno.Controls.Find("dgMain", true).Single();
                int w = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Single(r => !siatka.Rows[r].IsNode && Convert.ToString(siatka[r, "SyParam"]) == "01MagicWord");
                Assert.True(siatka.StartEditing(w, siatka.Cols["TekstParam"].Index));
                siatka.Editor.Text = bool.TrueString;
                siatka.FinishEditing();
                ((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick();
            });
            Uruchom(typeof(CntrlMDTParGlob), "PokazSlownik");
            Assert.Null(blad());
        }

        [Fact]
        public void Odblokowane_BazaDokumentowZalozona_EdytoryRejestrujaPolaIOtwierajaWzorce()
        {
            ZapiszMagicWordWOknieParametrow();
            Assert.Equal(bool.TrueString, MDTParGlob.DajObiekt("01MagicWord").tekstParam);
            string polaczenie = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam;
            Assert.Contains("Initial Catalog=InfraDOK", polaczenie);

            string[] wzorce = new[] { typeof(CntrlMDTUpomnienia), typeof(CntrlMDTUpomnienia), typeof(CntrlMDTUpomnieniaW), typeof(CntrlMDTUpomnieniaWITD) }
                .Zip(new[] { "EdytujWzorzec", "EdytujWzorzecBO", "EdytujWzorzec", "EdytujWzorzec" }, (klasa, metoda) =>
                {
                    string tytul = null;
                    Func<Exception> blad = GdyOkno<global::SyvaTia.Edycja>(okno => tytul = okno.Text);
                    Uruchom(klasa, metoda);
                    Assert.Null(blad());
                    return tytul;
                }).ToArray();

            Assert.Empty(komunikaty);
            Assert.Equal(new[] { "Wzorzec UPGITD (MDT/UPOM)", "Wzorzec UPGITDBO (MDT/UPOM)", "Wzorzec UPW (MDT/UPOM)", "Wzorzec UPWITD (MDT/UPOM)" }, wzorce);
            using (DostepBd dok = FabrykaDostepu.DajDostepBd(polaczenie))
            {
                Assert.Equal("MDT UPOM MDTUPOM", dok.PolDajStr("select g.kategoria + ' ' + g.typ + ' ' + g.grupa from TypyGrupy g join Typy t on t.kategoria = g.kategoria and t.typ = g.typ join Kategorie k on k.kategoria = t.kategoria"));
                Assert.Equal(39, dok.PolDajInt("select count(*) from Funkcje where grupa = 'MDTUPOM'"));
                Assert.Equal("UPGITD UPGITDBO UPW UPWITD", string.Join(" ", dok.PolDajDT_DA("select symbol from Wzorce where kategoria = 'MDT' and typ = 'UPOM' order by symbol").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            }
        }

        [Fact]
        public void ZapisParametrow_10ConStrBezBazy_ZakladaInfraDOK_PotemPolaczenieSprawdzoneBezZakladania()
        {
            string stary = "Provider=SQLOLEDB.1;Persist Security Info=False;User ID=sa;Initial Catalog=DOK" + Guid.NewGuid().ToString("N") + ";Data Source=serwer";
            new XParGlob(CntrlXOkresy.okresFirmy.okresO, "10ConStr", 'C', "Baza danych systemu InfraDok", "600IDK", "InfraDOK", stary, "", "", true, "JAN", DateTime.Now).Dopisz();

            ZapiszMagicWordWOknieParametrow();

            string polaczenie = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam;
            Assert.Contains("Initial Catalog=InfraDOK", polaczenie);
            using (DostepBd dok = FabrykaDostepu.DajDostepBd(polaczenie))
                Assert.Equal("Dokumenty Funkcje Grupy Kategorie Kolumny Parametry Typy TypyGrupy Wzorce",
                    string.Join(" ", dok.PolDajDT_DA("select TABLE_NAME from INFORMATION_SCHEMA.TABLES order by TABLE_NAME").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            Assert.Empty(komunikaty);

            // Zapis z działającym 10ConStr: połączenie sprawdzone, baza nie zakładana drugi raz (byłby błąd "już jest").
            ZapiszMagicWordWOknieParametrow();
            Assert.Empty(komunikaty);
            Assert.Equal(polaczenie, XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr").tekstParam);
        }
    }
}
