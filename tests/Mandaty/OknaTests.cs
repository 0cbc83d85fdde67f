using System;
using System.Windows.Forms;
using Infra.Mandaty;
using Infra.Mandaty.Odsetki;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Funkcje menu modułu Mandaty uruchomione jak z Infra.exe (DajUchwyt(upr), potem metoda z menu).</summary>
    public class OknaTests : MandatyBaza
    {
        [Fact]
        public void KalkulatorOdsetek_OknoOtwarte()
        {
            bool pokazane = false;
            var blad = GdyOkno<Form>(okno => pokazane = okno.GetType().Name == "FrmOdsetki");
            Uruchom(typeof(CntrlOdsetki), "PokazSlownik");
            Assert.Null(blad());
            Assert.True(pokazane);
        }
    
        /// <summary>Okno wykazu z menu: typ okna i liczba wierszy, które pokazało.</summary>
        private int Wykaz<T>(Type kontroler, string metoda = "PokazSlownik") where T : Form
        {
            int wiersze = -1;
            var blad = GdyOkno<T>(okno => wiersze = WierszeWykazu(okno));
            Uruchom(kontroler, metoda);
            Assert.Null(blad());
            return wiersze;
        }

        [Fact]
        public void ZarzadcyDrog_WykazZBazy()
        {
            baza.PolBezW("insert into MDTZarzDrog(IDPodm, PodmZarz, Oper) values (1, 'GDDKiA Oddział Kraków', 'JAN')");
            baza.PolBezW("insert into MDTZarzDrog(IDPodm, PodmZarz, Oper) values (2, 'Zarząd Dróg Powiatowych', 'JAN')");
            Assert.Equal(2, Wykaz<FrmMDTZarzDrog>(typeof(CntrlMDTZarzDrog)));
        }

        [Fact]
        public void SlownikiDluznikow_WykazZBazy()
        {
            foreach (string t in new[] { "MDTDluznicy", "MDTDluznicyWITD", "MDTDluznicyW" })
                baza.PolBezW("insert into " + t + "(Symbol, NzSkr, RodzPlat, Nz1, Oper) values (1, 'KOWALSKI', '0', 'Jan Kowalski', 'JAN')");
            baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NzSkr, RodzPlat, Nz1, Oper) values (2, 'TRANS', '1', 'Trans Sp. z o.o.', 'JAN')");
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('80WspDluz', 'T', '80WspDluz', 'False', 1)");
            Assert.Equal(1, Wykaz<FrmMDTDluznicy>(typeof(CntrlMDTDluznicy)));
            Assert.Equal(2, Wykaz<FrmMDTDluznicyWITD>(typeof(CntrlMDTDluznicyWITD)));
            // 80WspDluz = False: słownik dłużników ważenia (MDTDluznicyW), nie wspólny.
            Assert.Equal(1, Wykaz<FrmMDTDluznicyW>(typeof(DebtorController)));
        }

        [Fact]
        public void SlownikFormularzy_WykazZBazy()
        {
            new MDTFormularze("TW-1", new DateTime(2020, 7, 3), "Tytuł wykonawczy", "tw1(4).pdf", new byte[] { 37, 80, 68, 70 }, "JAN", DateTime.Now).Dopisz();
            Assert.Equal(1, Wykaz<FrmMDTFormularze>(typeof(CntrlMDTFormularze)));
        }

        [Fact]
        public void KaucjeWazenie_WykazZBazy()
        {
            baza.PolBezW("insert into MDTKaucjeW(Decyzja, NumerProtokolu, Kwota, Oper) values ('W/1/2024', 'P-1', 500, 'JAN')");
            Assert.Equal(1, Wykaz<FrmMDTKaucjeW>(typeof(CntrlMDTKaucjeW)));
        }

        [Fact]
        public void ImportDecyzji_OknaOtwarte()
        {
            // Oba okna importu z menu; wiersze pokazują dopiero po wczytaniu arkusza (ImportTests).
            Assert.Equal(0, Wykaz<Infra.Mandaty.Import.FrmImport>(typeof(Infra.Mandaty.Import.CntrlImport)));
            Assert.True(Wykaz<Infra.Mandaty.Import.FrmImportCalosciowy>(typeof(Infra.Mandaty.Import.CntrlImport), "PokazSlownikC") >= 0);
        }
    }
}
