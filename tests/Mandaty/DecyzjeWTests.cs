using System;
using System.Windows.Forms;
using Infra.Mandaty;
using Infra.Mandaty.DecyzjeW;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Decyzje i upomnienia ważenia: okna z funkcji menu (DajUchwyt(upr), potem metoda) z wierszami z bazy; dopisanie decyzji.</summary>
    public class DecyzjeWTests : MandatyBaza
    {
        public DecyzjeWTests()
        {
            foreach (string[] p in new[] { new[] { "900COVID19_", "False" }, new[] { "05NumDec", "False" }, new[] { "80WspDluz", "False" }, new[] { "50Miasto", "KRAKÓW" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            baza.PolBezW("insert into MDTDluznicyW(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Poczta, Oper) values (1, 'TRANS', '0', 'Trans', 'Sp. z o.o.', '', 'KRAKÓW', 'JAN')");
            foreach (int n in new[] { 1, 2 })
                new DebtDecisionRecord(1, "W/" + n + "/2024", n.ToString(), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-28 * n),
                    DateTime.Today.AddDays(-14 * n), 1000m * n, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, null, false, false,
                    null, null, null, null, false, null, null, null, null, true, null, null, null, "JAN", DateTime.Now).Dopisz(false);
            baza.PolBezW("insert into MDTUpomnieniaW(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('UW/1/2024', '2024-02-01', '2024-02-05', '2024-02-12', 'W/1/2024', 11.60, 1)");
        }

        private int Wykaz<T>(Type kontroler) where T : Form
        {
            int wiersze = -1;
            var blad = GdyOkno<T>(okno => wiersze = WierszeWykazu(okno));
            Uruchom(kontroler, "PokazSlownik");
            Assert.Null(blad());
            return wiersze;
        }

        [Fact]
        public void SlownikDecyzjiW_WykazZBazy()
        {
            Assert.Equal(2, Wykaz<FrmDecyzjeW>(typeof(CntrlDecyzjeW)));
        }


        private static T Pole<T>(Form okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno);
        }

        /// <summary>Nowa decyzja w oknie dopisywania (FrmDecyzjeWDM): dłużnik, numer, daty, kwota, OK.</summary>
        private DebtDecisionRecord Dopisz(string nrDec)
        {
            foreach (string p in new[] { "10TermPlatDecW", "30TermPlatGITDW", "40TermPlatSadW" })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, '21', 1)", p, System.Data.DbType.AnsiString, p.Length);
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('100ProgFK', 'T', '100ProgFK', 'MDT', 1)");
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('110Konto', 'T', '110Konto', '12 3456 7890', 1)");
            var blad = GdyOkno<FrmDecyzjeWDM>(okno =>
            {
                Pole<Infra.Formy.ProstySlownikKontrolka>(okno, "pskDluznik").Text = "1";
                Pole<Infra.Formy.InfraTextBox>(okno, "txtNrDec").Text = nrDec;
                Pole<Infra.Formy.InfraTextBox>(okno, "txtNrPorz").Text = "7";
                Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataDec").Value = new DateTime(2024, 3, 1);
                Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataOtrz").Value = new DateTime(2024, 3, 4);
                Pole<Infra.Formy.InfraNumericEdit>(okno, "nudKwotaDec").Value = 500m;
                Pole<Button>(okno, "btnOK").PerformClick();
            });
            new FrmDecyzjeWDM(new CntrlDecyzjeW(upr), upr).Dopisz(null);
            Assert.Null(blad());
            return DebtDecisionRecord.GetByNumber(nrDec);
        }

        [Fact]
        public void NowaDecyzjaW_TerminPlatnosciOdDoreczenia()
        {
            DebtDecisionRecord dec = Dopisz("W/7/2024");
            Assert.True(dec != null, string.Join(" | ", komunikaty));
            Assert.Equal(500m, dec.DecisionAmount);
            // Termin płatności: 21 dni (10TermPlatDecW) od doręczenia 4.03.2024.
            Assert.Equal(new DateTime(2024, 3, 25), dec.terminPlatnosci);
        }

        [Fact]
        public void NowaDecyzjaW_BezNumeruNieZapisana()
        {
            Assert.Null(Dopisz(""));
            Assert.Contains(komunikaty, k => k.Contains("wymagane"));
            Assert.Equal(2, baza.PolDajInt("select count(*) from MDTDecyzjeW"));
        }
    }
}
