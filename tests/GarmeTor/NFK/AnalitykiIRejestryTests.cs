/*
 * Opens the analytic dictionary's list window through CntrlRefleksja and returns the analytic
 * picked there. It also checks that a simple dictionary control resolves an FK register's name and
 * key from NFK.dll, with and without the period as prefix.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;
using Infra.NFK.WykazAnalityk;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Infra.Tests.GarmeTor.Kontrahenci;
using Xunit;

namespace Infra.Tests.GarmeTor.NFK
{
    /// <summary>
    /// Wykaz analityk słownika analitycznego z NFK.dll (CntrlXSlAnal), który CntrlRefleksja otwiera
    /// dla słowników I i R, oraz rejestry FK (FKRejestry) jako klasa dziedzinowa pola wyboru rejestru.
    /// </summary>
    public class AnalitykiIRejestryTests : KontrahenciBaza
    {
        public AnalitykiIRejestryTests()
        {
            BazaTestowa.FolderProgramuJakInfraExe();
        }

        [Fact]
        public void SzukanieWSlownikuAnalitycznym_ZwracaWybranaAnalityke()
        {
            // Header of analytic dictionary I01, category I, with class XSlAnal in module NFK.
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) " +
                "values ('I01', 'I', 'O', 2, 'Inwestycje', 'XSlAnal', 'Analityki', 'A', 10, 10, 0, '', '', '', 0, 1, 'XSlAnal', 'NFK', 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01', 'N', 1)");
            // Two analytics in period 1, added in non-alphabetical order.
            new XSlAnal(1, "I01", "HALA", "Hala", "Hala magazynowa", 0, "", ' ', "", false, "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
            new XSlAnal(1, "I01", "DROGA", "Droga", "Droga dojazdowa", 0, "", ' ', "", false, "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
            string tytul = null;
            string[] symbole = null;
            // A separate timer is used because the selection only comes back when OK is pressed,
            // while Uruchom just closes the window.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmXSlAnalWyk okno = Application.OpenForms.OfType<FrmXSlAnalWyk>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                InfraFlexGrid siatka = Kontrolki<InfraFlexGrid>(okno).First();
                tytul = okno.Text;
                // Reads the symbol of each data row, skipping the fixed header rows.
                symbole = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Select(r => Convert.ToString(siatka[r, "syAnal"])).ToArray();
                // Moves the grid to the HALA row before confirming.
                siatka._UstawNaWierszu("syAnal", "HALA");
                Kontrolki<InfraForm4Buttons>(okno).First().BtnOk.PerformClick();
            };
            zegar.Start();

            // Blocks until the window closes, then returns the object selected there.
            IKlasaDziedzinowa wybrana = new CntrlRefleksja(upr).DajObiektSzukanie("I01", null);

            Assert.Equal("Inwestycje", tytul);
            // Rows are listed by symbol, so DROGA comes before HALA.
            Assert.Equal(new[] { "DROGA", "HALA" }, symbole);
            Assert.Equal("Hala magazynowa", ((XSlAnal)wybrana).nzPelna);
        }

        [Fact]
        public void PoleRejestruFK_OpisZRejestruOkresu()
        {
            // FK register PP, "Listy płac", for period 1.
            baza.PolBezW("insert into FKRejestry(OkresO, SyRejestru, NzRejestru, RdRejestru, Konto, SyWaluty, Oper, DataCzas) values (1, 'PP', 'Listy płac', 'PP', '231', 'PLN', 'JAN', '2024-01-01')");
            using (Form okno = new Form())
            {
                // Jak okna obiektów dekretacji list płac: rejestr FK z NFK.dll, człon przed - okres firmy albo brak.
                ProstySlownikKontrolka pskSyRej = new ProstySlownikKontrolka();
                okno.Controls.Add(pskSyRej);
                pskSyRej.PlikDLL = "nfk.dll";
                pskSyRej.KlasaDziedzinowa = "Infra.NFK.FKRejestry";
                pskSyRej.Text = "PP";
                // Setting the DLL, class and text is enough for the control to show the register's
                // name.
                Assert.Equal("Listy płac", pskSyRej._Nazwa);

                // The period number "1" becomes the prefix, and the key of the resolved register
                // is still "PP".
                pskSyRej.CzlonPrzed = CntrlXOkresy.okresFirmy.okresO.ToString();
                Assert.Equal("PP", pskSyRej.Wartosc.I_DajKlucz());
                pskSyRej.Text = "RD";
                // No register RD exists, so the value is null.
                Assert.Null(pskSyRej.Wartosc);
            }
        }
    }
}
