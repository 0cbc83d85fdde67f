/*
 * Calls tax algorithm 10 of CntrlListaPlac directly on an in-memory table of working components
 * and checks the rounded advance tax. The constructor sets up the data the algorithm reads. This
 * data is components with their rounding, an income type that links B01 to cost component K01 and
 * tax component P01, keys ODL and ZMN that group the deduction and reduction components, and an
 * algorithm row numbered 1 for P01.
 */
using System;
using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Zaliczka podatku z algorytmu 10 listy płac (CntrlListaPlac.KPAlgorytm10_Oblicz) na składnikach roboczych osoby:
    /// przychód rodzaju A (brutto B01), odliczenia z klucza ODL (ZUS pracownika Z01 i koszty K01), kwota zmniejszająca
    /// z klucza ZMN (U01); stawka to wartość początkowa, dochód zaokrąglony do Par8 miejsc, wynik wg składnika P01.
    /// </summary>
    public class KPListaPlacAlgorytmyTests : KPBaza
    {
        /// <summary>
        /// The handle is obtained once per test instance with the base class permissions, and the
        /// test calls the algorithm through it.
        /// </summary>
        private readonly CntrlListaPlac cntrl;

        /// <summary>
        /// Only P01 has a rounding method and a precision of 1. The other components are inserted
        /// with no rounding method and precision 0. Only B01 carries income type A.
        /// </summary>
        public KPListaPlacAlgorytmyTests() : base()
        {
            cntrl = CntrlListaPlac.DajUchwyt(upr);
            Skladnik("B01", "A", null, 0m);
            Skladnik("Z01", null, null, 0m);
            Skladnik("K01", null, null, 0m);
            Skladnik("U01", null, null, 0m);
            Skladnik("P01", null, "M", 1m);
            baza.PolBezW("insert into KPSlRodzPrzy(KodPrzych, Nazwa, RejestrLP, TypKUP, TypPodatku, KodSklKUP, KodSklPodatku) values ('A', 'Umowa o pracę', 'P', 'S', 'Z', 'K01', 'P01')");
            // Each entry splits into a key and a component code, for example "ODL Z01" into ODL
            // and Z01. The result is two components under ODL and one under ZMN.
            foreach (var k in new[] { "ODL Z01", "ODL K01", "ZMN U01" })
                baza.PolBezW("insert into KPOpisKlZal(KodKlucza, KodSkl) values (@0, @1)", k.Substring(0, 3), DbType.AnsiString, 3, k.Substring(4), DbType.AnsiString, 3);
            // Parameter 1 is income type A, parameter 4 the deduction key, parameter 5 the
            // reduction key and parameter 8 the number of decimal places for income, here 0.
            baza.PolBezW("insert into KPAlgorytmy(IdAlgorytmu, KodSkladn, NrAlgorytmu, Wart_Par1, Wart_Par2, Wart_Par3, Wart_Par4, Wart_Par5, Wart_Par6, Wart_Par7, Wart_Par8, KontrolujWynik, SklPodstawyJestMnoznikiem, Aktywny) "
                + "values (1, 'P01', 10, 'A', '', '', 'ODL', 'ZMN', '', '', '0', 0, 0, 1)");
        }

        /// <summary>
        /// A null method or income type goes in as DBNull. Precision goes in as a currency value.
        /// </summary>
        private void Skladnik(string kod, string kodPrzych, string metodaZaokr, decimal dokladnosc)
        {
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw, MetodaZaokr, Dokladnosc, KodPrzych) values (@0, 'SKP', @0, 'W', @1, @2, @3)",
                kod, DbType.AnsiString, kod.Length, (object)metodaZaokr ?? DBNull.Value, DbType.AnsiString, 1,
                dokladnosc, DbType.Currency, 8, (object)kodPrzych ?? DBNull.Value, DbType.AnsiString, 10);
        }

        /// <summary>
        /// Takes code and value pairs. An odd number of arguments throws when the loop reads the
        /// missing value.
        /// </summary>
        private static DataTable Robocze(params object[] kodWartosc)
        {
            var t = new DataTable();
            t.Columns.Add("KodSkPl", typeof(string));
            t.Columns.Add("RejestrLP", typeof(string));
            t.Columns.Add("OpisPzycji", typeof(string));
            foreach (var k in new[] { "WartoscLP", "WartoscBilansowa", "WartoscWalutyLP" })
                t.Columns.Add(k, typeof(decimal));
            // Each value fills all three amount columns, and every row gets register P.
            for (int i = 0; i < kodWartosc.Length; i += 2)
                t.Rows.Add(kodWartosc[i], "P", "", kodWartosc[i + 1], kodWartosc[i + 1], kodWartosc[i + 1]);
            return t;
        }

        [Fact]
        public void Zaliczka_StawkaOdDochoduPomniejszonaOKwoteZmniejszajaca()
        {
            // Second case: 2000 - 274.20 - 250 = 1475.80, rounded to 1476. 12% of that is 177.12,
            // minus 300 gives -122.88, and the result is 0 instead of a negative advance.
            var ws = new KPWyplatySkladniki { nrEwid = 5, rejestrLP = 'P', rokObrach = 2024, mcObrach = 1, nrListy = 1 };
            // 12% z round(6000 - 822.60 - 250) = 591.24, minus 300 = 291.24, składnik P01 do pełnych złotych.
            Assert.Equal(291m, cntrl.KPAlgorytm10_Oblicz(1, 12m, ws, new DateTime(2024, 1, 31), 1m, Robocze("B01", 6000m, "Z01", 822.60m, "K01", 250m, "U01", 300m)));
            // Kwota zmniejszająca nie robi zaliczki ujemnej.
            Assert.Equal(0m, cntrl.KPAlgorytm10_Oblicz(1, 12m, ws, new DateTime(2024, 1, 31), 1m, Robocze("B01", 2000m, "Z01", 274.20m, "K01", 250m, "U01", 300m)));
        }
    }
}
