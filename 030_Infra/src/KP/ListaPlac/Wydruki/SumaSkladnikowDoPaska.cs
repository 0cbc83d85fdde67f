/*
 * Accumulates pay-slip component rows into per-key totals and lays them out as four-cell table
 * rows. DodajSkladnik is called for the rows first. DajJakoWierszeTabeliPaska then reads the
 * shared dictionary and splits the totals into five sector lists plus transfer and cash lists
 * keyed by currency. It emits sector 1 packed across four columns, then sectors 2 to 5 side by
 * side, then a closing block of totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infra.KP.ListaPlac.Wydruki
{
   public class SumaSkladnikowDoPaska
    {
        /// <summary>
        /// Totals per key; the key is the component code, extended with a NUL separator and the
        /// currency for transfer and cash rows.
        /// </summary>
        Dictionary<string, WartosciSkladnika> sumySkladnikow = new Dictionary<string, WartosciSkladnika>();

        public void DodajSkladnik(DSWydrukListyPlac.SkladnikiDoPaskaRow skladnik)
        {
            WartosciSkladnika wartosc;
            string klucz = skladnik.KodSkPl;
            // Only X3P and X2G rows that carry a currency get it in the key, so X3P in two
            // currencies yields two separate totals while any other code sums across currencies;
            // the NUL lets the code be split off later.
            if (!skladnik.IsSyWalutyNull() &&
                (String.Equals(klucz, "X3P", StringComparison.CurrentCultureIgnoreCase) ||
                 String.Equals(klucz, "X2G", StringComparison.CurrentCultureIgnoreCase)))
                klucz = klucz + "\0" + skladnik.SyWaluty;
            // The first row seen for a key (the code, plus the currency for transfer and cash)
            // fixes its name, sector, order, measure kind and currency; later rows for the same
            // key only add their amounts.
            if (!sumySkladnikow.TryGetValue(klucz, out wartosc)) {
                wartosc = new WartosciSkladnika();
                wartosc.KolejnoscPotracania = skladnik.KolejnoscPotrac;
                wartosc.NazwaDoPaska = skladnik.NazwaDoPaska;
                // Keeps only the first character of the measure kind, so the row must supply a
                // non-empty string.
                wartosc.RodzajMiaryEw = skladnik.RodzajMiaryEw[0];
                wartosc.Sektor = skladnik.Sektor;
                if (!skladnik.IsSyWalutyNull())
                    wartosc.SyWaluty = skladnik.SyWaluty;
            }
            wartosc.WartosbBilansowa += skladnik.WartoscBilansowa;
            wartosc.WartoscLP += skladnik.WartoscLP;
            wartosc.WartoscWalutaLP += skladnik.WartoscWalutyLP;
            // For an existing key this writes back the same object; for a new key it is what
            // stores the total.
            sumySkladnikow[klucz] = wartosc;
        }

        /// <summary>
        /// The flag picks balance-currency amounts instead of payroll-currency amounts for sectors
        /// 2 to 5, the totals row and sector 1 entries that have a currency.
        /// </summary>
        public WierszTabeliPaska[] DajJakoWierszeTabeliPaska(bool uzyjWalutyBilansowej)
        {
            int liczbaSektorow = 5;
            int liczbaKolumn = 4;
            
            var skladnikiROR = new SortedList<string, WartosciSkladnika>();
            var skladnikiGotowka = new SortedList<string, WartosciSkladnika>();

            var wiersze = new List<WierszTabeliPaska>();
            var pogrupowaneSkladniki = new List<WartosciSkladnika>[liczbaSektorow];
            for (int i = 0; i < pogrupowaneSkladniki.Length; i++) {
                pogrupowaneSkladniki[i] = new List<WartosciSkladnika>();
            }

            // Transfer and cash totals are regrouped by currency into sorted lists, so their rows
            // come out in currency order; every other total goes to its sector's list, so its
            // sector must be 1 to 5.
            foreach (var nazwaSkladnika in sumySkladnikow.Keys) {
                var skladnik = sumySkladnikow[nazwaSkladnika];
                // Splitting at the NUL recovers the bare code from a currency-extended key.
                var kod = nazwaSkladnika.Split('\0')[0];
                if (String.Equals(kod, "X3P", StringComparison.CurrentCultureIgnoreCase)) { //przelew
                    // Keys differing only in letter case are separate dictionary entries but the
                    // same code here, so their amounts merge into the entry first stored for that
                    // currency.
                    if (skladnikiROR.ContainsKey(skladnik.SyWaluty)) {
                        var skadnikiZJuzIStgiJest = skladnikiROR[skladnik.SyWaluty];
                        skadnikiZJuzIStgiJest.WartosbBilansowa += skladnik.WartosbBilansowa;
                        skadnikiZJuzIStgiJest.WartoscLP += skladnik.WartoscLP;
                        skadnikiZJuzIStgiJest.WartoscWalutaLP += skladnik.WartoscWalutaLP;
                    } else {
                        skladnikiROR.Add(skladnik.SyWaluty, skladnik);
                    }
                } else if (String.Equals(kod, "X2G", StringComparison.CurrentCultureIgnoreCase)) { //gotówka
                    if (skladnikiGotowka.ContainsKey(skladnik.SyWaluty)) {
                        var skadnikiZJuzIStgiJest = skladnikiGotowka[skladnik.SyWaluty];
                        skadnikiZJuzIStgiJest.WartosbBilansowa += skladnik.WartosbBilansowa;
                        skadnikiZJuzIStgiJest.WartoscLP += skladnik.WartoscLP;
                        skadnikiZJuzIStgiJest.WartoscWalutaLP += skladnik.WartoscWalutaLP;
                    } else {
                        skladnikiGotowka.Add(skladnik.SyWaluty, skladnik);
                    }
                } else 
                    pogrupowaneSkladniki[skladnik.Sektor - 1].Add(skladnik);
            }

            for (int i = 0; i < pogrupowaneSkladniki.Length; i++) {
                // Deductions (sector 3) sort by deduction order and then by name; other sectors
                // sort by name alone, ignoring case.
                pogrupowaneSkladniki[i].Sort((w1,w2)=> {
                    int porownanie = 0;
                    if (w1.Sektor == 3) {
                        porownanie = w1.KolejnoscPotracania.CompareTo(w2.KolejnoscPotracania);
                        if (porownanie == 0) porownanie = String.Compare(w1.NazwaDoPaska, w2.NazwaDoPaska, true);
                    } else {
                        porownanie = String.Compare(w1.NazwaDoPaska, w2.NazwaDoPaska, true);
                    }
                    return porownanie;
                });
            }

            var sektorPrzychodow = pogrupowaneSkladniki[0];

            // Ceiling division by four: 9 entries give 9 / 4 = 2 plus 1 for the remainder, so 3
            // rows, the last holding one entry in column 0.
            int iloscWierszySektora1 = 0;
            if (sektorPrzychodow.Count > 0)
                iloscWierszySektora1 = sektorPrzychodow.Count / liczbaKolumn + (sektorPrzychodow.Count % liczbaKolumn == 0 ? 0 : 1);
            for (int i = 0; i < iloscWierszySektora1; i++) {
                var wiersz = new WierszTabeliPaska();
                wiersze.Add(wiersz);
                for (int j = 0; j < liczbaKolumn; j++) {
                    wiersz.Sektor[j] = 1;
                    int indeks = (i * liczbaKolumn) + j;
                    if (indeks < sektorPrzychodow.Count) {
                        var skladnik = sektorPrzychodow[indeks];
                        wiersz.NazwaSkladnika[j] = skladnik.NazwaDoPaska;
                        // Sector 1 entries without a currency show their plain payroll amount
                        // whatever the flag says.
                        if (!String.IsNullOrWhiteSpace(skladnik.SyWaluty)) {
                            if (uzyjWalutyBilansowej) 
                                wiersz.Wartosc[j] = skladnik.WartosbBilansowa;
                            else
                                wiersz.Wartosc[j] = skladnik.WartoscWalutaLP;
                        } else {
                            wiersz.Wartosc[j] = skladnik.WartoscLP;
                        }
                    }
                }
            }
            // Column j holds sector j + 2, so this block is as tall as the longest of those four
            // lists and shorter columns leave empty cells.
            int maxLiczbaWierszySektora2_5 = pogrupowaneSkladniki.Skip(1).Max(s => s.Count);
            for (int i = 0; i < maxLiczbaWierszySektora2_5; i++) {
                var wiersz = new WierszTabeliPaska();
                wiersze.Add(wiersz);
                for (int j = 0; j < liczbaKolumn; j++) {
                    wiersz.Sektor[j] = j + 2;
                    var sektor = pogrupowaneSkladniki[j + 1];
                    if (i < sektor.Count) {
                        var skladnik = sektor[i];
                        wiersz.NazwaSkladnika[j] = skladnik.NazwaDoPaska;
                        if (uzyjWalutyBilansowej) {
                            wiersz.Wartosc[j] = skladnik.WartosbBilansowa;
                        } else {
                            wiersz.Wartosc[j] = skladnik.WartoscWalutaLP;
                        }
                    }
                }
            }
            //w ostatnich wierszach sumy
            int liczbaWierszySektoraZOstatnimi = Math.Max(1, skladnikiROR.Count) + Math.Max(1, skladnikiGotowka.Count);
            // One row per transfer currency plus one per cash currency, each counted as at least
            // one for a placeholder, and never fewer than three for the totals and net lines: two
            // transfer currencies and no cash give 2 + 1 = 3 rows, three transfer and two cash
            // give 5.
            var wszyskyWierszyOstatnichdSektorow = new WierszTabeliPaska[Math.Max(3, liczbaWierszySektoraZOstatnimi)];
            var wartoscBruttoPodstawowych = pogrupowaneSkladniki[1].Sum(s => uzyjWalutyBilansowej ? s.WartosbBilansowa : s.WartoscWalutaLP);
            for (int i = 0; i < wszyskyWierszyOstatnichdSektorow.Length; i++) {
                var wiersz = new WierszTabeliPaska();
                wszyskyWierszyOstatnichdSektorow[i] = wiersz;
                // Cells of the closing block keep sector 0, as none is assigned here.
                if (i == 0) { //sektory podsumowujące
                    wiersz.NazwaSkladnika[0] = "Brutto:";
                    wiersz.Wartosc[0] = wartoscBruttoPodstawowych;
                    wiersz.NazwaSkladnika[1] = "Potrącenia:";
                    wiersz.Wartosc[1] = pogrupowaneSkladniki[2].Sum(s => uzyjWalutyBilansowej ? s.WartosbBilansowa : s.WartoscWalutaLP);
                    wiersz.NazwaSkladnika[2] = "Dodatki:";
                    wiersz.Wartosc[2] = pogrupowaneSkladniki[3].Sum(s => uzyjWalutyBilansowej ? s.WartosbBilansowa : s.WartoscWalutaLP);
                } else if (i == 1 && 
                    Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFCzyNetto1").tekstParam == "TAK") {

                    // Shown on the second row only when the global parameter GFCzyNetto1 equals
                    // "TAK"; it subtracts just the deductions whose order is 0.
                    wiersz.NazwaSkladnika[1] = "Netto1:";
                    wiersz.Wartosc[1] = wartoscBruttoPodstawowych - pogrupowaneSkladniki[2].Where(s => s.KolejnoscPotracania == 0).Sum(s => uzyjWalutyBilansowej ? s.WartosbBilansowa : s.WartoscWalutaLP);
                } else if (i == 2 &&
                    Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFCzyNetto2").tekstParam == "TAK") {

                    // Shown on the third row when GFCzyNetto2 equals "TAK"; it subtracts all
                    // deductions from gross.
                    wiersz.NazwaSkladnika[1] = "Netto2:";
                    wiersz.Wartosc[1] = wartoscBruttoPodstawowych - pogrupowaneSkladniki[2].Sum(s => uzyjWalutyBilansowej ? s.WartosbBilansowa : s.WartoscWalutaLP);
                }
                //ROR i gotówka
                var liczebnoscROR = Math.Max(1, skladnikiROR.Count);
                var liczebnoscGotowka = Math.Max(1, skladnikiGotowka.Count);
                // Column 3 lists transfer rows first, then cash rows; an empty list gets one
                // labelled row with 0. These values always use the payroll-currency amount,
                // regardless of the flag.
                if (i < liczebnoscROR) { //ROR
                    if (skladnikiROR.Count == 0) {
                        wiersz.NazwaSkladnika[3] = "Przelew:";
                        wiersz.Wartosc[3] = 0;
                    } else {
                        var skladnik = skladnikiROR.Values[i];
                        wiersz.NazwaSkladnika[3] = "Przelew " + skladnik.SyWaluty.ToUpper() + ":";
                        wiersz.Wartosc[3] = skladnik.WartoscWalutaLP;
                    }
                } else if (i < liczebnoscROR + liczebnoscGotowka) { //gotówka
                    if (skladnikiGotowka.Count == 0) {
                        wiersz.NazwaSkladnika[3] = "Gotówka:";
                        wiersz.Wartosc[3] = 0;
                    } else {
                        // Cash entries start right after the transfer rows, so the row index is
                        // shifted back by their count.
                        var indeks = i - liczebnoscROR;
                        if (indeks < skladnikiGotowka.Count) {
                            var skladnik = skladnikiGotowka.Values[indeks];
                            wiersz.NazwaSkladnika[3] = "Gotówka " + skladnik.SyWaluty.ToUpper() + ":";
                            wiersz.Wartosc[3] = skladnik.WartoscWalutaLP;
                        }
                    }
                }
            }
            wiersze.AddRange(wszyskyWierszyOstatnichdSektorow);
            return wiersze.ToArray();
        }
    }
    /// <summary>
    /// Running totals and display data for one key; the amounts are public fields so they can be
    /// added to in place.
    /// </summary>
    public class WartosciSkladnika
    {
        public string NazwaDoPaska { get; set; }
        public decimal WartoscLP;
        public decimal WartoscWalutaLP;
        public decimal WartosbBilansowa;
        public int KolejnoscPotracania { get; set; }
        public char RodzajMiaryEw { get; set; }
        public int Sektor { get; set; }
        public string SyWaluty { get; set; }
    }
}
