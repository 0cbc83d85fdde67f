/*
 * Checks how KPAbsencInfraTable and the KPEKPDataSet filter select absences of person 7 from an
 * in-memory table. The constructor inserts four UW absences on U1 and loads them all once into ds.
 * Absence 1 crosses the 2023/2024 year boundary and absence 3 is cancelled. The tests compare
 * sorted absence numbers for period and year selection, the window filter string, and removal of a
 * single row.
 */
using System;
using System.Linq;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Absencje osoby w danych karty pracy (KPEKPDataSet, KPAbsencInfraTable): osoba 7 z umową o pracę U1 ma urlopy
    /// 28.12.2023-03.01.2024, 05.02-06.02.2024, anulowany 25.02-02.03.2024 i 10.03-12.03.2024.
    /// </summary>
    public class KPEKPAbsencjeOkresyTests : KPBaza
    {
        /// <summary>
        /// Filled once in the constructor and shared by every assert of a test.
        /// </summary>
        private readonly KPEKPDataSet ds = new KPEKPDataSet();

        public KPEKPAbsencjeOkresyTests() : base()
        {
            Absencja(1, "2023-12-28", "2024-01-03", 0);
            Absencja(2, "2024-02-05", "2024-02-06", 0);
            // Anulowanie 1 marks this absence as cancelled.
            Absencja(3, "2024-02-25", "2024-03-02", 1);
            Absencja(4, "2024-03-10", "2024-03-12", 0);
            // Loads after the inserts, so the table holds all four absences, the cancelled one
            // included.
            KPAbsenc.DajWszystkoNrEwid(7, ds);
        }

        private void Absencja(int nr, string od, string doDnia, int anulowanie)
        {
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Anulowanie) values ('1', 7, @0, 'U1', 'P', 'UW', @1, @2, @3)",
                nr, System.Data.DbType.Int32, 4, DateTime.Parse(od), System.Data.DbType.DateTime, 4,
                DateTime.Parse(doDnia), System.Data.DbType.DateTime, 4, anulowanie, System.Data.DbType.Int32, 4);
        }

        /// <summary>
        /// Casts to typed rows and sorts the numbers, so the asserts ignore row order.
        /// </summary>
        private static int[] Numery(System.Data.DataRow[] wiersze)
        {
            return wiersze.Cast<KPEKPDataSet.KPAbsencRow>().Select(w => w.NrAbsencji).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void AbsencjeWOkresie_NachodzaceNaOkres_BezAnulowanych()
        {
            // March overlaps cancelled absence 3 (ending 2 March) and absence 4. Only 4 is
            // returned, because the period selection skips cancelled rows.
            Assert.Equal(new[] { 4 }, Numery(KPAbsencInfraTable.WybierzAbsencjeWOkresie(7, "1", "P", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), ds.KPAbsenc)));
            // The bounds touch absence 1's last day and absence 2's first day, and both are
            // returned, so the ends count as overlap.
            Assert.Equal(new[] { 1, 2 }, Numery(KPAbsencInfraTable.WybierzAbsencjeWOkresie(7, "1", "P", new DateTime(2024, 1, 3), new DateTime(2024, 2, 5), ds.KPAbsenc)));
        }

        [Fact]
        public void AbsencjeKoduWRoku_NachodzaceNaRok_ZAnulowanymi()
        {
            // Urlop 28.12.2023-03.01.2024 należy do obu lat.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Numery(KPAbsencInfraTable.WybierzKodAbsencjiRok(7, "1", "P", "UW", 2024, ds.KPAbsenc)));
            // Only absence 1 reaches into 2023.
            Assert.Equal(new[] { 1 }, Numery(KPAbsencInfraTable.WybierzKodAbsencjiRok(7, "1", "P", "UW", 2023, ds.KPAbsenc)));
        }

        [Fact]
        public void FiltrOknaAbsencji_RokKodUmowa_AbsencjaNaPrzelomieRokuWObuLatach()
        {
            // The filter string goes to DataTable.Select. Unlike the period selection, it keeps
            // cancelled absence 3.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Numery(ds.KPAbsenc.Select(ds.GetFilterAbsencje_Rok_KodAbsencji_NrUmowy(2024, "UW", "U1"))));
            // An empty code still returns absence 1, so here the code adds no condition.
            Assert.Equal(new[] { 1 }, Numery(ds.KPAbsenc.Select(ds.GetFilterAbsencje_Rok_KodAbsencji_NrUmowy(2023, "", "U1"))));
            Assert.Empty(ds.KPAbsenc.Select(ds.GetFilterAbsencje_Rok_KodAbsencji_NrUmowy(2024, "UW", "U2")));
        }

        [Fact]
        public void UsuniecieAbsencjiZDanychOkna_UsuwaTylkoTeAbsencje()
        {
            // The key of type 1, person 7, number 2 and code UW removes only row 2 from the
            // in-memory table.
            KPAbsencInfraTable.UsunZapis(new KPAbsenc('1', 7, 2, "UW"), ds.KPAbsenc);
            Assert.Equal(new[] { 1, 3, 4 }, ds.KPAbsenc.Select(w => w.NrAbsencji).OrderBy(n => n));
        }
    }
}
