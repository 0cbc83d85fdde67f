/*
 * Builds payroll report R4 and manages its definitions: a permission-checked entry point opens the
 * list form, and three methods store, replace or delete a report's title and columns, each inside
 * one database transaction. DajDaneDoWydruku fills the print dataset by mapping payroll component
 * codes to column numbers and calling KPRaportyR4_Generuj_MC once per month; it then adds averaged
 * FTE rows and period and group totals. DajDaneDoWydrukuJakoWiersze must run afterwards on the
 * same dataset, because it only filters and pivots the rows already there into layout A or layout
 * B. Both upsert helpers add into an existing row with the same key, so repeated contributions
 * accumulate instead of duplicating.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.RaportyOZatrudnionych;
using Infra.Typy;
using Infra.Obliczenia;
using Infra.KP.Statystyki;
using Infra.GarmeTor.XKPSlowniki;
using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.RaportyPlacowe
{
    //---------------------------------------------------------------
    //               [[[         KP-R4         ]]]
    //
    //CntrlRaportyPlacowe - kontroler z obs³ug¹ raportów p³acowych.
    //
    //---------------------------------------------------------------
    [InfraExecutable("Infra", "Raporty płacowe")]
    [DbVersion(2, 10)]
    public class CntrlRaportyPlacowe
    {
        /// <summary>
        /// Report symbol that scopes every lookup and write in this controller: list data, column
        /// types, title numbering and column definitions.
        /// </summary>
        public const string SyRaportu = "R4";

        /// <summary>
        /// Permission context; it gates the form entry point and supplies the login stored as the
        /// author of new definitions.
        /// </summary>
        private Uprawnienia upr;
        private int vNrEvid;

        //---------------------------------------------------------------
        //
        //   [[[    Setery i Gettery    ]]]
        public int NrEwid
        {
            get { return vNrEvid; }
            set { vNrEvid = value; }
        }

        //---------------------------------------------------------------
        //
        //   [[[  Konstruktor i tworzenie obiektu   ]]]
        //
        public CntrlRaportyPlacowe(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Factory that does exactly what the constructor does.
        /// </summary>
        public static CntrlRaportyPlacowe DajUchwyt(Uprawnienia upr)
        {
            return new CntrlRaportyPlacowe(upr);
        }

        //---------------------------------------------------------------
        #region Formularze

        //--------------------   Formularz wywo³ywany z menu uruchomieniowego   ----------------------
        [InfraExecutable("FENLANIX", "Raporty płacowe")]
        [InfraPerm("HR", "RAPORTYPLAC", "TYTULY")]
        public void KPPLA_RAPORTY_R4()
        {
            // Repeats the check declared by the InfraPerm attribute, so a caller without the
            // HR/RAPORTYPLAC/TYTULY right gets the standard message and no form.
            if (!upr.CzyUprawniony("HR", "RAPORTYPLAC", "TYTULY"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // The form receives this controller so its data and definition calls go through the
            // same permissions and report symbol; the using block disposes the form once the modal
            // dialog closes.
            using (FrmRaportyPlacoweWykaz frm = new FrmRaportyPlacoweWykaz(upr, this))
            {
                frm.ShowDialog();
            }
        }

        #endregion Formularze

        #region dane raportów zbiorczych

        /// <summary>
        /// Delegates to the employee-report controller with this report's symbol, so the list shows
        /// only R4 definitions.
        /// </summary>
        public void DajDaneWykaz(DSRaportyWykaz ds)
        {
            CntrlRaportyOZatrudnionych ctrl = new CntrlRaportyOZatrudnionych(upr);
            ctrl.DajDaneWykaz(ds, SyRaportu);
        }

        #endregion dane raportów zbiorczych

        #region definicja raportów

        /// <summary>
        /// Column types that may be used in an R4 definition, as code/description pairs.
        /// </summary>
        public Infra.Typy.KodOpis[] DajTypyKolumn()
        {
            return KPRaportyDefKolumny.DajSyKolumnyOpisKolumnyDlaSyRaportu(SyRaportu);
        }

        /// <summary>
        /// Creates a new definition: a title row numbered with the next free number for R4,
        /// unlocked, private or not, stamped with the user's login and the current time, followed
        /// by one column row per row of dtKolumny.
        /// </summary>
        public KPRaportyTytuly DopiszDefinicjeRaportu(string tytulRaportu, bool czyPrywatny, DSRaportyPlacoweDefinicja.KPRaportyKolumnyDataTable dtKolumny)
        {
            KPRaportyTytuly tytul = null;
            using (ITransakcjaBD transakcja = IoC.DajObiekt<ITransakcjaBD>())
            {
                // The number is taken inside the transaction, and the same tytul.nrRaportu is then
                // written into every column so the columns point at this title.
                tytul = new KPRaportyTytuly(SyRaportu, KPRaportyTytuly.DajNastepnyNrRaportu(SyRaportu), tytulRaportu, false, czyPrywatny, upr.Login, DateTime.Now);
                tytul.Dopisz();
                // The report symbol and number from the incoming rows are overwritten, so the
                // caller's table needs only the column data.
                foreach (DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow rowKol in dtKolumny)
                {
                    KPRaportyKolumny kol = KPRaportyKolumny.DataRow2KPRaportyKolumny(rowKol);
                    kol.syRaportu = SyRaportu;
                    kol.nrRaportu = tytul.nrRaportu;
                    kol.Dopisz();
                }
                // Reached only after every write has succeeded, so an exception in any Dopisz
                // skips the commit for both the title and the columns.
                transakcja.ZatwierdzPrzyDispose();
            }
            return tytul;
        }

        /// <summary>
        /// Updates the title and privacy flag, then replaces the whole column set. Columns are not
        /// merged by number, and the lock flag is not checked here.
        /// </summary>
        public void ZmienDefinicjeRaportu(int nrRaportu, string tytulRaportu, bool czyPrywatny, DSRaportyPlacoweDefinicja.KPRaportyKolumnyDataTable dtKolumny)
        {
            using (ITransakcjaBD transakcja = IoC.DajObiekt<ITransakcjaBD>())
            {
                KPRaportyTytuly tytul = KPRaportyTytuly.DajObiekt(SyRaportu, nrRaportu);
                tytul.tytulRaportu = tytulRaportu;
                tytul.prywatny = czyPrywatny;
                tytul.Modyfikuj();
                // All old columns are deleted before the new ones are inserted, so a column
                // missing from dtKolumny disappears from the report; an empty table leaves the
                // report with no columns.
                KPRaportyKolumny.UsunWszystkoDlaRaportu(SyRaportu, nrRaportu);
                foreach (DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow rowKol in dtKolumny)
                {
                    KPRaportyKolumny kol = KPRaportyKolumny.DataRow2KPRaportyKolumny(rowKol);
                    kol.syRaportu = SyRaportu;
                    kol.nrRaportu = tytul.nrRaportu;
                    kol.Dopisz();
                }
                transakcja.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Deletes a definition unless its title is locked.
        /// </summary>
        public void UsunDefinicjeRaportu(int nrRaportu)
        {
            using (ITransakcjaBD transakcja = IoC.DajObiekt<ITransakcjaBD>())
            {
                KPRaportyTytuly tytul = KPRaportyTytuly.DajObiekt(SyRaportu, nrRaportu);
                // The lock check comes before any delete, so a locked report loses neither its
                // columns nor its title.
                if (tytul.blokada.Value) 
                { 
                    throw new InvalidOperationException("Nie można usunąć zablokowanego raportu"); 
                }
                // Columns are removed before the title they reference, and both happen in the same
                // transaction.
                KPRaportyKolumny.UsunWszystkoDlaRaportu(SyRaportu, nrRaportu);
                tytul.Usun();
                transakcja.ZatwierdzPrzyDispose();
            }
        }

        #endregion definicja raportów

        #region wydruki

        /// <summary>
        /// Fills ds for printing over the inclusive month range in warunki. With czysc false,
        /// earlier Dane and source rows are kept, and new values are added into rows with matching
        /// keys. Cancellation through AnulujException empties the dataset; any other exception
        /// propagates with the tables left as they are.
        /// </summary>
        public void DajDaneDoWydruku(WarunkiWydruku warunki, DSRaportyPlacoweWydruk ds, IRaportPostepu reporter, bool czysc = true)
        {
            try
            {
                #region okreœl liczbê miesiêcy

                // Inclusive month count across year boundaries. For example, from month 11 of one
                // year to month 2 of the next: 1*12 + (2 - 11) + 1 = 4.
                int miesiaceLacznie = (warunki.OkresZestawieniaDo.Year - warunki.OkresZestawieniaOd.Year) * 12 + (warunki.OkresZestawieniaDo.Month - warunki.OkresZestawieniaOd.Month) + 1;

                #endregion okreœl liczbê miesiêcy

                // One progress step per month plus one for the summing phase; the extra step is
                // reported just before the end.
                reporter.RaportPoczatekPracyEx(miesiaceLacznie + 1);
                reporter.RaportWiadomoscEx("Pobieranie danych");
                if (czysc)
                {
                    ds.Dane.Clear();
                    ds.KPWyplatySkladniki.Clear();
                }
                // Column definitions are always reloaded, even when czysc is false, because every
                // later step reads types and numbers from them.
                ds.KPRaportyKolumny.Clear();
                KPRaportyKolumny.DajKolumnyDlaWydrukuPlacowego(SyRaportu, warunki.NrRaportu, ds.KPRaportyKolumny);

                //najpierw selekt u³atwiaj¹cy dociaganie kolumn agreguj¹cych typu kolumny. potem ewentualnie wyrazenie.
                Dictionary<string, List<int>> kodySkladnikowWKolumnach = new Dictionary<string, List<int>>();
                // Builds a map from component code to the numbers of the columns that show it. An
                // S column names one code; a K column names a classification, which expands to
                // several codes. A code can feed several columns: a code in S column 2 that is
                // also in the classification of K column 5 maps to [2, 5]. Codes are trimmed, so
                // padding in definitions doesn't split entries.
                foreach (DSRaportyPlacoweWydruk.KPRaportyKolumnyRow kol in ds.KPRaportyKolumny)
                {
                    if (kol.SyKolumny == "S" && !String.IsNullOrEmpty(kol.OpisKolumny))
                    {
                        string kodSkladnika = kol.OpisKolumny.Trim();
                        if (!kodySkladnikowWKolumnach.ContainsKey(kodSkladnika))
                        {
                            kodySkladnikowWKolumnach[kodSkladnika] = new List<int>();
                        }
                        kodySkladnikowWKolumnach[kodSkladnika].Add(kol.LpKolumny);
                    }
                    else if (kol.SyKolumny == "K" && !String.IsNullOrEmpty(kol.OpisKolumny))
                    {
                        // Duplicate codes within or across columns add more column numbers to the
                        // same key rather than new keys.
                        foreach (string cmb in KPOpisKlZal.DajKodySkladnikowDlaKlZal(kol.OpisKolumny))
                        {
                            string kodSkladnika = cmb.Trim();
                            if (!kodySkladnikowWKolumnach.ContainsKey(kodSkladnika))
                            {
                                kodySkladnikowWKolumnach[kodSkladnika] = new List<int>();
                            }
                            kodySkladnikowWKolumnach[kodSkladnika].Add(kol.LpKolumny);
                        }
                    }
                }

                RokMiesiac okres = new RokMiesiac(warunki.OkresZestawieniaOd);
                RokMiesiac miesiacDo = new RokMiesiac(warunki.OkresZestawieniaDo);
                // Months run inclusively from the start month to the end month; if the start is
                // after the end, no month is generated and only the summing phase runs.
                for (RokMiesiac mc = okres; mc <= miesiacDo; mc = mc.DodajMiesiace(1))
                {
                    KPRaportyR4_Generuj_MC(warunki, mc, kodySkladnikowWKolumnach, ds);
                    reporter.RaportPostepEx(1);
                }

                // From here on, only rows already in Dane are read and aggregated; nothing more is
                // fetched.
                reporter.RaportWiadomoscEx("Naliczanie sum");

                //policz sumê z Etatów - miesiêczn¹.
                var lpKolumnE = (from k in ds.KPRaportyKolumny where k.SyKolumny == "E" select k.LpKolumny).ToArray();
                // Averages FTE over the period. Monthly rows of E columns are grouped per
                // criterion, level, employee and column, and the sum is divided by the number of
                // months present. For example, 1.0, 1.0 and 0.5 over three months give 2.5 / 3 ≈
                // 0.8333. Both the employee (IZ) and group (ZZ) monthly rows are averaged this
                // way.
                foreach (var t in (from daneRow in ds.Dane
                                   where lpKolumnE.Contains(daneRow.LpKolumny) && daneRow.PoziomO == "M"
                                   group daneRow by new { daneRow.Kryterium, daneRow.NazwaKryterium, daneRow.PoziomPracSkl, daneRow.NrEwid, daneRow.NazwiskoImie, daneRow.LpKolumny } into g
                                   select new { Klucz = g.Key, EtatSuma = g.Sum(d => d.EtatDec), Ilosc = g.Count() }).ToArray())
                {
                    // Period rows use the end year and month 99 with level N; 99 is the marker the
                    // pivot later treats as the total column or line.
                    AktualizujLubDopiszWierszSumyEtat(ds, t.Klucz.Kryterium, t.Klucz.NrEwid, (short)warunki.OkresZestawieniaDo.Year, 99, t.Klucz.LpKolumny, "ZZZZZZZ", t.Klucz.PoziomPracSkl, t.EtatSuma / t.Ilosc, "N", t.Klucz.NazwiskoImie, t.Klucz.NazwaKryterium);
                }

                #region podsumuj dobra dane

                //podsumuj dobra dane

                DSRaportyPlacoweWydruk.DaneRow[] daneWszystkie = (from daneRow in ds.Dane
                                                                  where daneRow.PoziomPracSkl == "IA" && daneRow.PoziomO == "M"
                                                                  orderby daneRow.Kryterium, daneRow.NrEwid, daneRow.LpKolumny, daneRow.KodSkladnika, daneRow.Rok, daneRow.Miesiac, daneRow.NazwiskoImie
                                                                  select daneRow).ToArray();

                // Running sums over the sorted IA rows: sumaDlaZA resets at each new component,
                // and sumaDlaIZ resets at each new criterion/employee/column block.
                decimal sumaDlaIZ = 0;
                decimal sumaDlaZA = 0;
                decimal sumaZZ = 0;
                // The sort order puts all months of one component of one employee in one column
                // next to each other, which the break tests below depend on.
                for (int i = 0; i < daneWszystkie.Length; i++)
                {
                    DSRaportyPlacoweWydruk.DaneRow wydruk = daneWszystkie[i];
                    sumaDlaIZ += wydruk.Wartosc;
                    sumaDlaZA += wydruk.Wartosc;
                    sumaZZ += wydruk.Wartosc;
                    // Each monthly IA value is added into three monthly aggregates: the employee
                    // total over all components (IZ), the component total over all employees of
                    // the criterion (ZA, employee 999999999), and the criterion grand total (ZZ).
                    // Because the upsert adds, several employees accumulate into one ZA/ZZ row.
                    AktualizujLubDopiszWierszSumyWartosc(ds, wydruk.Kryterium, wydruk.NrEwid, wydruk.Rok, wydruk.Miesiac, wydruk.LpKolumny, "ZZZZZZZ", "IZ", wydruk.Wartosc, "M", wydruk.NazwiskoImie, wydruk.NazwaKryterium);
                    AktualizujLubDopiszWierszSumyWartosc(ds, wydruk.Kryterium, 999999999, wydruk.Rok, wydruk.Miesiac, wydruk.LpKolumny, wydruk.KodSkladnika, "ZA", wydruk.Wartosc, "M", "ŻŻŻŻŻŻŻŻŻŻ", wydruk.NazwaKryterium);
                    AktualizujLubDopiszWierszSumyWartosc(ds, wydruk.Kryterium, 999999999, wydruk.Rok, wydruk.Miesiac, wydruk.LpKolumny, "ZZZZZZZ", "ZZ", wydruk.Wartosc, "M", "ŻŻŻŻŻŻŻŻŻŻ", wydruk.NazwaKryterium);
                    bool sumaDlaIZSkladnika = false;
                    bool sumaDlaZASkladnika = false;
                    DSRaportyPlacoweWydruk.DaneRow dalej = (i < daneWszystkie.Length - 1 ? daneWszystkie[i + 1] : null);
                    // A change of criterion, employee or column, or the end of the data, closes
                    // both the component run and the employee run.
                    if (dalej == null || dalej.Kryterium != wydruk.Kryterium || dalej.NrEwid != wydruk.NrEwid || dalej.LpKolumny != wydruk.LpKolumny)
                    {
                        sumaDlaIZSkladnika = true;
                        sumaDlaZASkladnika = true;
                    }
                    else if (dalej.KodSkladnika != wydruk.KodSkladnika)
                    {
                        // Same employee and column but a different component: only the component
                        // run closes.
                        sumaDlaZASkladnika = true;
                    }
                    if (sumaDlaZASkladnika)
                    {
                        // Writes the component's period total for the employee (IA) and adds it to
                        // the criterion's component period total (ZA), then restarts the component
                        // sum.
                        AktualizujLubDopiszWierszSumyWartosc(ds, wydruk.Kryterium, wydruk.NrEwid, (short)warunki.OkresZestawieniaDo.Year, 99, wydruk.LpKolumny, wydruk.KodSkladnika, "IA", sumaDlaZA, "N", wydruk.NazwiskoImie, wydruk.NazwaKryterium);
                        AktualizujLubDopiszWierszSumyWartosc(ds, wydruk.Kryterium, 999999999, (short)warunki.OkresZestawieniaDo.Year, 99, wydruk.LpKolumny, wydruk.KodSkladnika, "ZA", sumaDlaZA, "N", "ŻŻŻŻŻŻŻŻŻŻ", wydruk.NazwaKryterium);
                        sumaDlaZA = 0;
                    }
                    if (sumaDlaIZSkladnika)
                    {
                        // Writes the employee's period total for the column (IZ) and adds it to
                        // the criterion period total (ZZ). Computed columns get their period rows
                        // during generation instead, because this pass reads only IA rows.
                        AktualizujLubDopiszWierszSumyWartosc(ds, wydruk.Kryterium, wydruk.NrEwid, (short)warunki.OkresZestawieniaDo.Year, 99, wydruk.LpKolumny, "ZZZZZZZ", "IZ", sumaDlaIZ, "N", wydruk.NazwiskoImie, wydruk.NazwaKryterium);
                        AktualizujLubDopiszWierszSumyWartosc(ds, wydruk.Kryterium, 999999999, (short)warunki.OkresZestawieniaDo.Year, 99, wydruk.LpKolumny, "ZZZZZZZ", "ZZ", sumaDlaIZ, "N", "ŻŻŻŻŻŻŻŻŻŻ", wydruk.NazwaKryterium);
                        sumaDlaIZ = 0;
                    }
                }

                #endregion podsumuj dobra dane

                reporter.RaportPostepEx(1);
                reporter.RaportKoniecPracyEx();
            }
            catch (AnulujException)
            {
                // Cancellation flags the reporter and empties every table, so no partial result is
                // left to print.
                reporter.AnulowaniePrzetworzone = true;
                ds.KPRaportyKolumny.Clear();
                ds.Dane.Clear();
                ds.KPWyplatySkladniki.Clear();
            }
        }
        /// <summary>
        /// Pivots the rows in ds into print lines; it assumes DajDaneDoWydruku has already filled
        /// ds with the same warunki. Layout A gives one line per
        /// criterion/employee/column/component with months across; layout B gives one line per
        /// criterion/level/employee/month with columns across. Any other layout value returns an
        /// empty array.
        /// </summary>
        public WierszWydrukuDane[] DajDaneDoWydrukuJakoWiersze(WarunkiWydruku warunki, DSRaportyPlacoweWydruk ds)
        {
            #region Konwersja danych z DSRaportyPlacoweWydruk do WierszWydrukuDane

            KodOpis[] skladniki = XSlSkPl.DajSkladniki();
            Array.Sort(skladniki);
            var wiersze = new List<WierszWydrukuDane>();
            int nextLP = 0;
            // Column number to column type and to header text. ToDictionary throws if two column
            // definitions share a number.
            var kolumnyNazwa = ds.KPRaportyKolumny.ToDictionary<DSRaportyPlacoweWydruk.KPRaportyKolumnyRow, short, string>(k => k.LpKolumny, k => k.SyKolumny);
            var kolumnyOpis = ds.KPRaportyKolumny.ToDictionary<DSRaportyPlacoweWydruk.KPRaportyKolumnyRow, short, string>(k => k.LpKolumny, k => k.OpisNaglowek);
            var daneDoZbudowaniaListy = ds.Dane.AsEnumerable();
            // Filters on the level code: Z keeps only group rows (ZA, ZZ), K keeps only totals
            // across components (IZ, ZZ), and period level N keeps only month-99 totals. The
            // filters combine, so Z with K leaves only ZZ.
            if (warunki.PoziomSumowaniaOsoby == 'Z')
            {
                daneDoZbudowaniaListy = daneDoZbudowaniaListy.Where(r => r.PoziomPracSkl.StartsWith("Z"));
            }
            if (warunki.PoziomSumowaniaSkladniki == 'K')
            {
                daneDoZbudowaniaListy = daneDoZbudowaniaListy.Where(r => r.PoziomPracSkl.EndsWith("Z"));
            }
            if (warunki.PoziomSumowaniaOkres == 'N')
            {
                daneDoZbudowaniaListy = daneDoZbudowaniaListy.Where(r => r.PoziomO == "N");
            }
            // Layout A: the value array has one slot per month and a final slot for the period
            // total.
            if (warunki.UkladWydruku == 'A')
            {
                #region Uk³ad A

                nextLP = 1;
                // Same month count as in DajDaneDoWydruku plus one slot for the total; 4 months
                // give 5 slots.
                int liczbaMiesiecyANieszczescie = (warunki.OkresZestawieniaDo.Year - warunki.OkresZestawieniaOd.Year) * 12 + (warunki.OkresZestawieniaDo.Month - warunki.OkresZestawieniaOd.Month) + 1 + 1;

                // Sorting by name before employee number groups rows alphabetically; the key
                // fields after it keep each line's months contiguous for the break test below.
                var d2 = (from dane in daneDoZbudowaniaListy
                          orderby dane.Kryterium, dane.NazwiskoImie, dane.NrEwid, dane.LpKolumny, dane.PoziomPracSkl, dane.KodSkladnika, dane.Rok, dane.Miesiac
                          select dane).ToArray();

                WierszWydrukuDane ostatniWydruk = null;
                // Group rows carry employee 999999999, so this keeps the number of the last real
                // employee seen before them; -1 means none has been seen yet.
                int aktualnyNrEwid = -1;
                for (int j = 0; j < d2.Length; j++)
                {
                    DSRaportyPlacoweWydruk.DaneRow dane = d2[j];

                    // Only real employees update the carried number; group rows inherit it.
                    if (dane.NrEwid != 999999999)
                        aktualnyNrEwid = dane.NrEwid;

                    var syKolumny = kolumnyNazwa[dane.LpKolumny];
                    // Lp stays null unless the line starts an employee's block, so the ordinal is
                    // printed only on the first line of that block.
                    int? lp = null;
                    if (ostatniWydruk == null)
                    {
                        bool sumowanie = false;
                        bool sumowaniSumy = false;
                        string nazwisko;
                        string opisWartosci;
                        if (dane.PoziomPracSkl == "IA")
                        {
                            nazwisko = !dane.IsNazwiskoImieNull() ? dane.NazwiskoImie : "";
                            // skladniki was sorted first because Array.BinarySearch needs a sorted
                            // array. A negative result means no match, and then only the code is
                            // printed.
                            var opis = Array.BinarySearch(skladniki, new KodOpis(dane.KodSkladnika, ""));
                            string opisSkl = null;
                            if (opis >= 0)
                            {
                                opisSkl = skladniki[opis].Opis;
                            }
                            opisWartosci = dane.KodSkladnika + (opisSkl != null ? " - " + opisSkl : "");
                            lp = nextLP;
                        }
                        else if (dane.PoziomPracSkl == "IZ")
                        {
                            // For FTE, computed and text columns, and when only component totals
                            // are printed, the IZ line is the only line for the employee, so it
                            // carries the name and the ordinal; otherwise it sits blank under the
                            // component lines.
                            if (syKolumny == "E" || syKolumny == "O" || syKolumny == "T" || warunki.PoziomSumowaniaSkladniki == 'K')
                            {
                                nazwisko = !dane.IsNazwiskoImieNull() ? dane.NazwiskoImie : "";
                                lp = nextLP;
                            }
                            else
                            {
                                // A blank name makes the total read as a continuation of the
                                // component lines above it.
                                nazwisko = "";
                            }
                            opisWartosci = "Razem " + kolumnyOpis[dane.LpKolumny];
                            sumowanie = true;
                        }
                        else
                        {
                            sumowaniSumy = true;
                            if (dane.PoziomPracSkl == "ZA")
                            {
                                nazwisko = "Razem " + dane.Kryterium + " " + dane.NazwaKryterium;
                                var opis = Array.BinarySearch(skladniki, new KodOpis(dane.KodSkladnika, ""));
                                string opisSkl = null;
                                if (opis >= 0)
                                {
                                    opisSkl = skladniki[opis].Opis;
                                }
                                opisWartosci = dane.KodSkladnika + (opisSkl != null ? " - " + opisSkl : "");
                            }
                            else
                            {
                                // The ZZ grand total line is left unnamed when component detail is
                                // printed, so it reads as the closing line under the ZA lines;
                                // otherwise it carries the criterion name.
                                if (warunki.PoziomSumowaniaSkladniki == 'S')
                                {
                                    nazwisko = "";
                                }
                                else
                                {
                                    nazwisko = "Razem " + dane.Kryterium + " " + dane.NazwaKryterium;
                                }
                                opisWartosci = "Razem " + kolumnyOpis[dane.LpKolumny];
                                sumowanie = true;
                            }
                        }
                        ostatniWydruk = new WierszWydrukuDane()
                        {
                            Lp = lp,
                            NrEwid = aktualnyNrEwid,
                            PoziomPracSkl = dane.PoziomPracSkl,
                            Kryterium = dane.Kryterium,
                            NazwaKryterium = dane.NazwaKryterium,
                            NazwiskoImie = nazwisko,
                            NazwaWartosci = opisWartosci,
                            Wartosci = new object[liczbaMiesiecyANieszczescie],
                            SumaDlaKolumny = sumowanie,
                            WierszZbiorczy = sumowaniSumy,
                        };
                    }
                    //odszukujemy w tablicy wyników odpowiedni wiersz.
                    int miesiac;
                    // Month 99 marks a period total and goes into the last slot.
                    if (dane.Miesiac == 99)//suma
                    {
                        miesiac = ostatniWydruk.Wartosci.Length - 1;
                    }
                    else//nie suma miesieczna.
                    {
                        // Offset from the start month. For a start in month 11 of a year, a row
                        // for month 1 of the next year gives 1*12 + (1 - 11) = 2, the third slot.
                        miesiac = (dane.Rok - warunki.OkresZestawieniaOd.Year) * 12 + (dane.Miesiac - warunki.OkresZestawieniaOd.Month);
                    }
                    // FTE columns print the formatted FTE text, text columns print their text, and
                    // every other type prints the decimal value.
                    switch (syKolumny)
                    {
                        case "E":
                            ostatniWydruk.Wartosci[miesiac] = dane.Etat;
                            break;
                        case "T":
                            ostatniWydruk.Wartosci[miesiac] = dane.Tekst;
                            break;
                        default:
                            ostatniWydruk.Wartosci[miesiac] = dane.Wartosc;
                            break;
                    }
                    DSRaportyPlacoweWydruk.DaneRow daneDalej = (j < d2.Length - 1 ? d2[j + 1] : null);
                    // The line closes when the next row starts a new criterion, employee, column
                    // or component, or when the data ends; a line is therefore added only after
                    // all its months are filled.
                    if (daneDalej == null || daneDalej.Kryterium != dane.Kryterium || daneDalej.NrEwid != dane.NrEwid || daneDalej.LpKolumny != dane.LpKolumny || daneDalej.KodSkladnika != dane.KodSkladnika)
                    {
                        wiersze.Add(ostatniWydruk);
                        ostatniWydruk = null;
                    }
                    //gdy trzeba zmienic LP.
                    if (daneDalej != null && daneDalej.NrEwid != dane.NrEwid)
                    {
                        // Any change of employee number, including the switch to group rows,
                        // advances the ordinal.
                        nextLP++;
                    }
                }

                #endregion Uk³ad A
            }
            else if (warunki.UkladWydruku == 'B')
            {
                #region Uk³ad B

                nextLP = 1;

                // Layout B: sorting by level before name puts employee lines before group lines
                // within each criterion, and ordering by year and month keeps each employee's
                // months in time order.
                var d2 = (from dane in daneDoZbudowaniaListy
                          orderby dane.Kryterium, dane.PoziomPracSkl, dane.NazwiskoImie, dane.NrEwid, dane.Rok, dane.Miesiac
                          select dane).ToArray();

                WierszWydrukuDane ostatniWydruk = null;
                int aktualnyNrEwid = -1;
                for (int j = 0; j < d2.Length; j++)
                {
                    DSRaportyPlacoweWydruk.DaneRow dane = d2[j];

                    if (dane.NrEwid != 999999999)
                        aktualnyNrEwid = dane.NrEwid;

                    int? lp = null;
                    if (ostatniWydruk == null)
                    {
                        bool sumowaniSumy = false;
                        string nazwisko;
                        bool sumowaniOkres = false;
                        string opisWartosci;
                        // Only IZ lines are employee lines with an ordinal; any other level is
                        // labelled as the criterion total and flagged as a group line.
                        if (dane.PoziomPracSkl == "IZ")
                        {
                            nazwisko = !dane.IsNazwiskoImieNull() ? dane.NazwiskoImie : "";
                            opisWartosci = "Razem " + kolumnyOpis[dane.LpKolumny];
                            lp = nextLP;
                        }
                        else
                        {
                            nazwisko = "Razem " + dane.Kryterium + " " + dane.NazwaKryterium;
                            sumowaniSumy = true;
                        }
                        if (dane.Miesiac != 99)
                        {
                            // The label is the year and month padded to four and two digits.
                            opisWartosci = string.Format("{0:0000}/{1:00}", dane.Rok, dane.Miesiac);
                        }
                        else
                        {
                            opisWartosci = "Razem okres";
                            // With monthly detail, the period total line drops the name and
                            // ordinal so it reads as the closing line under that employee's
                            // months.
                            if (warunki.PoziomSumowaniaOkres == 'M')
                            {
                                nazwisko = "";
                                lp = null;
                            }
                            sumowaniOkres = true; ;
                        }
                        ostatniWydruk = new WierszWydrukuDane()
                        {
                            Lp = lp,
                            NrEwid = aktualnyNrEwid,
                            PoziomPracSkl = dane.PoziomPracSkl,
                            Kryterium = dane.Kryterium,
                            NazwaKryterium = dane.NazwaKryterium,
                            NazwiskoImie = nazwisko,
                            NazwaWartosci = opisWartosci,
                            Wartosci = new object[ds.KPRaportyKolumny.Count],
                            SumaDlaKolumny = sumowaniOkres,
                            WierszZbiorczy = sumowaniSumy,
                        };
                    }

                    // Column numbers start at 1, so column n fills slot n-1; the array has as many
                    // slots as there are column definitions.
                    switch (kolumnyNazwa[dane.LpKolumny])
                    {
                        case "E":
                            ostatniWydruk.Wartosci[dane.LpKolumny - 1] = dane.Etat;
                            break;
                        case "T":
                            ostatniWydruk.Wartosci[dane.LpKolumny - 1] = dane.Tekst;
                            break;
                        default:
                            ostatniWydruk.Wartosci[dane.LpKolumny - 1] = dane.Wartosc;
                            break;
                    }
                    DSRaportyPlacoweWydruk.DaneRow daneDalej = (j < d2.Length - 1 ? d2[j + 1] : null);
                    // A line covers one criterion, level, employee and month, and closes when any
                    // of these changes.
                    if (daneDalej == null || daneDalej.Kryterium != dane.Kryterium || daneDalej.PoziomPracSkl != dane.PoziomPracSkl || daneDalej.NrEwid != dane.NrEwid || daneDalej.Rok != dane.Rok || daneDalej.Miesiac != dane.Miesiac)
                    {
                        wiersze.Add(ostatniWydruk);
                        ostatniWydruk = null;
                    }
                    //gdy trzeba zmienic LP.
                    if (daneDalej != null && daneDalej.NrEwid != 999999999 && daneDalej.NrEwid != aktualnyNrEwid)
                    {
                        // Group rows never advance the ordinal; only a different real employee
                        // does.
                        nextLP++;
                    }
                }

                #endregion Uk³ad B
            }

            #endregion Konwersja danych z DSRaportyPlacoweWydruk do WierszWydrukuDane

            return wiersze.ToArray();
        }

        #endregion wydruki
        #region pomocnicze metody na dataset

        /// <summary>
        /// Upsert on the full Dane key: criterion, employee, column, year, month, level and
        /// component code. An existing row gains the value and one more in Ilosc; otherwise a new
        /// row starts with Ilosc 1, empty text and zero FTE.
        /// </summary>
        private void AktualizujLubDopiszWierszSumyWartosc(DSRaportyPlacoweWydruk ds, string kryterium, int nrEwid, short rok, short miesiac, short lpKolumny, string kodSkl, string poziomPracSkl, decimal wartosc, string poziomO, string nazwiskoImie, string nazwaKryterium)
        {
            // Because the lookup uses every key field, calls that differ in any field (for example
            // level IZ vs ZZ) create separate rows.
            var row = ds.Dane.FindByKryteriumNrEwidLpKolumnyRokMiesiacPoziomPracSklKodSkladnika(kryterium, nrEwid, lpKolumny, rok, miesiac, poziomPracSkl, kodSkl);
            if (row != null)
            {
                row.Wartosc += wartosc;
                row.Ilosc++;
            }
            else
            {
                ds.Dane.AddDaneRow(kryterium, nrEwid, rok, miesiac, lpKolumny, kodSkl, poziomPracSkl, poziomO, nazwiskoImie, wartosc, String.Empty, "", 0, 1, nazwaKryterium);
            }
        }

        /// <summary>
        /// Same upsert as the value version, but it accumulates FTE as a decimal and keeps Etat as
        /// its text form.
        /// </summary>
        private void AktualizujLubDopiszWierszSumyEtat(DSRaportyPlacoweWydruk ds, string kryterium, int nrEwid, short rok, short miesiac, short lpKolumny, string kodSkl, string poziomPracSkl, decimal etat, string poziomO, string nazwiskoImie, string nazwaKryterium)
        {
            var row = ds.Dane.FindByKryteriumNrEwidLpKolumnyRokMiesiacPoziomPracSklKodSkladnika(kryterium, nrEwid, lpKolumny, rok, miesiac, poziomPracSkl, kodSkl);
            if (row != null)
            {
                row.EtatDec += etat;
                StrukturyDanychKP.WymiarEtatu sumaWmiarEtatu = new StrukturyDanychKP.WymiarEtatu();
                sumaWmiarEtatu.DecimalEtat = row.EtatDec;
                // The text form is rebuilt from the accumulated decimal after each addition, so it
                // always matches EtatDec.
                row.Etat = sumaWmiarEtatu.ToString();
                row.Ilosc++;
            }
            else
            {
                StrukturyDanychKP.WymiarEtatu sumaWmiarEtatu = new StrukturyDanychKP.WymiarEtatu();
                sumaWmiarEtatu.DecimalEtat = etat;
                ds.Dane.AddDaneRow(kryterium, nrEwid, rok, miesiac, lpKolumny, kodSkl, poziomPracSkl, poziomO, nazwiskoImie, 0, String.Empty, sumaWmiarEtatu.ToString(), etat, 1, nazwaKryterium);
            }
        }

        #endregion pomocnicze metody na dataset

        #region raporty p³acowe wyliczanie

        /// <summary>
        /// Generates one month of rows: it makes sure the monthly statistics are current, loads the
        /// payroll components for the mapped codes, and writes per-employee IA values plus, at the
        /// end of each employee's rows, FTE, text and computed columns. kumulacje holds the running
        /// per-column sums for the current employee that computed columns read.
        /// </summary>
        private void KPRaportyR4_Generuj_MC(WarunkiWydruku warunki, RokMiesiac rokMiesiac, Dictionary<string, List<int>> kodySkladnikowWKolumnach, DSRaportyPlacoweWydruk ds)
        {
            // Codes of classification 0000003, sorted for the binary search below; a value with
            // such a code is shown negated except in a column that displays this classification
            // itself.
            var kodyNaUjemnej = Infra.GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodySkladnikowDlaKlZal("0000003");
            Array.Sort(kodyNaUjemnej);
            var kodySkladnikow = kodySkladnikowWKolumnach.Keys.ToArray();
            CntrlKPStatystyki cntrlStatystyki = new CntrlKPStatystyki(upr);
            #region sprawdz ewentualne staze koñcz¹cych siê w wybranych skladnikach. je¿eli tak to koniecznie generuj staty i wykonaj te wyplaty.

            // Other months whose statistics the requested month depends on are added, so that
            // every month in the list is checked.
            var dodatkoweRokMiesiace = KPWyplatySkladniki.DajMiesiaceZakonczeniaUmowyWyplatyJezeliPrzedWarunkami(warunki, rokMiesiac, kodySkladnikow);
            var rokMiesiace = new List<RokMiesiac>() { rokMiesiac };
            rokMiesiace.AddRange(dodatkoweRokMiesiace);

            #endregion sprawdz ewentualne staze koñcz¹cych siê w wybranych skladnikach. je¿eli tak to koniecznie generuj staty i wykonaj te wyplaty.

            foreach (var rm in rokMiesiace)
            {
                // The XKP monthly calculation is rerun when it is missing or out of date; the
                // fetch below reads data that this calculation produces.
                if (!cntrlStatystyki.CzyIstniejeNaliczenieMiesieczne("XKP", rm.Rok, rm.Miesiac) || !cntrlStatystyki.CzyNaliczenieMiesieczneJestAktualne("XKP", rm.Rok, rm.Miesiac))
                {
                    cntrlStatystyki.PrzeliczNaliczenieMiesieczne("XKP", rm.Rok, rm.Miesiac);
                }
            }

            // The source table is emptied first, so each month reads only its own component rows.
            ds.KPWyplatySkladniki.Clear();
            var kumulacje = new Dictionary<int, Decimal>();
            var kolEtaty = new List<Infra.KP.RaportyPlacowe.DSRaportyPlacoweWydruk.KPRaportyKolumnyRow>();
            var kolTekst = new List<Infra.KP.RaportyPlacowe.DSRaportyPlacoweWydruk.KPRaportyKolumnyRow>();
            var kolOblicz = new List<Infra.KP.RaportyPlacowe.DSRaportyPlacoweWydruk.KPRaportyKolumnyRow>();
            var lpKolumnyNaUjemnych = new List<int>();
            // Columns are sorted by type once so the per-employee steps loop only over relevant
            // columns; K columns tied to classification 0000003 are remembered to skip the sign
            // flip.
            foreach (Infra.KP.RaportyPlacowe.DSRaportyPlacoweWydruk.KPRaportyKolumnyRow kol in ds.KPRaportyKolumny)
            {
                if (kol.SyKolumny == "E") kolEtaty.Add(kol);
                if (kol.SyKolumny == "T") kolTekst.Add(kol);
                if (kol.SyKolumny == "O") kolOblicz.Add(kol);
                if (kol.SyKolumny == "K")
                {
                    if (kol.OpisKolumny == "0000003")
                    {
                        lpKolumnyNaUjemnych.Add(kol.LpKolumny);
                    }
                }
            }

            try
            {
                // Each fetched row's component code must be a key of kodySkladnikowWKolumnach,
                // because the indexer below throws KeyNotFoundException for a missing code. The
                // employee-end test below also expects each employee's rows to be contiguous.
                KPWyplatySkladniki.DajDaneRaportyPlacowe(warunki, rokMiesiac, kodySkladnikow, ds.KPWyplatySkladniki);
                for (int rowNo = 0; rowNo < ds.KPWyplatySkladniki.Count; rowNo++)
                {
                    var skladnikRow = ds.KPWyplatySkladniki[rowNo];
                    KodOpis kryterium = DajWartoscKryterium(warunki, skladnikRow);
                    // Display name: surname, first name and the first letter of the second name;
                    // Trim drops the trailing space when the second name is empty.
                    string zlozoneNazwisko = skladnikRow.Nazwisko + " " +
                                      skladnikRow.Imie1 + " " +
                                      skladnikRow.Imie2.Substring(0, Math.Min(skladnikRow.Imie2.Length, 1));
                    zlozoneNazwisko = zlozoneNazwisko.Trim();
                    //generuj wiersze.
                    foreach (int lpKolumny in kodySkladnikowWKolumnach[skladnikRow.KodSkPl])
                    {
                        // Without a currency the base value is used; with a currency, the balance
                        // value is used when warunki asks for it.
                        decimal wartosc;
                        if (skladnikRow.IsSyWalutyNull())
                        {
                            wartosc = skladnikRow.WartoscLp;
                        }
                        else
                        {
                            wartosc = warunki.CzyWalutaBialansowa ? skladnikRow.WartoscBilansowa : skladnikRow.WartoscLp;
                        }
                        // For example, a value of 100 whose code is in the 0000003 list becomes
                        // -100 in an S column but stays 100 in the K column for that
                        // classification.
                        if (!lpKolumnyNaUjemnych.Contains(lpKolumny))
                        {
                            if (Array.BinarySearch(kodyNaUjemnej, skladnikRow.KodSkPl) >= 0)
                            {
                                wartosc = wartosc * -1;
                            }
                        }

                        string poziomPracSkladnika = "IA";//obl od razu je¿eli trzeba
                        // Monthly IA row per employee, column and component; several payouts of
                        // the same code in one month add into one row.
                        AktualizujLubDopiszWierszSumyWartosc(ds, kryterium.Kod, skladnikRow.NrEwid, (short)rokMiesiac.Rok, (short)rokMiesiac.Miesiac, (short)lpKolumny, skladnikRow.KodSkPl, poziomPracSkladnika, wartosc, "M", zlozoneNazwisko, kryterium.Opis);
                        decimal kumulacjaDlaKolumny;
                        kumulacjaDlaKolumny = 0;
                        // A column not yet in the dictionary leaves the out value at 0, so the
                        // first contribution starts the sum.
                        kumulacje.TryGetValue(lpKolumny, out kumulacjaDlaKolumny); //nie ma go - nieistotne
                        kumulacjaDlaKolumny += wartosc;
                        kumulacje[lpKolumny] = kumulacjaDlaKolumny;
                    }
                    // Looks ahead one row to tell when the current employee's rows end, which is
                    // when the per-employee columns get written.
                    DSRaportyPlacoweWydruk.KPWyplatySkladnikiRow skladnikNext = (rowNo < ds.KPWyplatySkladniki.Count - 1 ? ds.KPWyplatySkladniki[rowNo + 1] : null);
                    if (skladnikNext == null || skladnikNext.NrEwid != skladnikRow.NrEwid || skladnikNext.PodstDodat != skladnikNext.PodstDodat)
                    {
                        //wygeneruj kolumnê æ etatów.
                        StrukturyDanychKP.WymiarEtatu etat;
                        // A missing FTE is parsed from the zero string, so the employee still gets
                        // FTE rows with value 0.
                        if (!skladnikRow.IsEtatNull())
                        {
                            etat = new StrukturyDanychKP.WymiarEtatu().FromString00L00M(skladnikRow.Etat);
                        }
                        else
                        {
                            etat = new StrukturyDanychKP.WymiarEtatu().FromString00L00M("000/000");
                        }
                        // Each FTE column gets the employee's monthly IZ row and a contribution to
                        // the criterion's ZZ row; its value also enters kumulacje so computed
                        // columns can use it.
                        foreach (var kolEtat in kolEtaty)
                        {
                            AktualizujLubDopiszWierszSumyEtat(ds, kryterium.Kod, skladnikRow.NrEwid, (short)rokMiesiac.Rok, (short)rokMiesiac.Miesiac, kolEtat.LpKolumny, "ZZZZZZZ", "IZ", etat.DecimalEtat, "M", zlozoneNazwisko, kryterium.Opis);
                            AktualizujLubDopiszWierszSumyEtat(ds, kryterium.Kod, 999999999, (short)rokMiesiac.Rok, (short)rokMiesiac.Miesiac, kolEtat.LpKolumny, "ZZZZZZZ", "ZZ", etat.DecimalEtat, "M", "ŻŻŻŻŻŻŻŻŻŻ", kryterium.Opis);
                            decimal kumulacjaDlaKolumny;
                            kumulacjaDlaKolumny = 0;
                            kumulacje.TryGetValue(kolEtat.LpKolumny, out kumulacjaDlaKolumny); //nie ma go - nieistotne
                            kumulacjaDlaKolumny += etat.DecimalEtat;
                            kumulacje[kolEtat.LpKolumny] = kumulacjaDlaKolumny;
                        }

                        // Text columns print the column's own description on the employee line.
                        // The row is added directly, without the upsert.
                        foreach (var kolTekst1 in kolTekst)
                        {
                            ds.Dane.AddDaneRow(kryterium.Kod, skladnikRow.NrEwid, (short)rokMiesiac.Rok, (short)rokMiesiac.Miesiac, kolTekst1.LpKolumny, "ZZZZZZZ", "IZ", "M", zlozoneNazwisko, 0, kolTekst1.OpisKolumny, "", 0, 1, kryterium.Opis);
                        }
                        foreach (var kolOblicz1 in kolOblicz)
                        {
                            decimal wartosc;
                            wartosc = 0;
                            if (!String.IsNullOrEmpty(kolOblicz1.OpisKolumny))
                            {
                                var niektorePola = new Dictionary<string, object>();
                                // Variables K1 through Kn are filled with the employee's sums for
                                // columns 1 to n, with 0 for any column that has received nothing.
                                // Computed columns run in definition order and add their result to
                                // kumulacje, so a later computed column can use an earlier one's
                                // result.
                                for (int i = 1; i <= ds.KPRaportyKolumny.Count; i++)
                                {
                                    decimal sumaDlaI;
                                    sumaDlaI = 0;
                                    kumulacje.TryGetValue(i, out sumaDlaI);
                                    niektorePola.Add("K" + (i).ToString(), sumaDlaI);
                                }
                                // A failed evaluation yields 0 instead of stopping the report. The
                                // result is rounded to 4 decimals with halves away from zero, so
                                // 0.00005 becomes 0.0001.
                                try
                                {
                                    wartosc = (Decimal)Math2.ObliczWyrazenie(kolOblicz1.OpisKolumny, niektorePola);
                                    wartosc = Math.Round(wartosc, 4, MidpointRounding.AwayFromZero);
                                }
                                catch
                                {
                                    wartosc = 0;
                                }
                            }
                            // Computed values are written monthly at IZ and ZZ level.
                            AktualizujLubDopiszWierszSumyWartosc(ds, kryterium.Kod, skladnikRow.NrEwid, (short)rokMiesiac.Rok, (short)rokMiesiac.Miesiac, kolOblicz1.LpKolumny, "ZZZZZZZ", "IZ", wartosc, "M", zlozoneNazwisko, kryterium.Opis);
                            AktualizujLubDopiszWierszSumyWartosc(ds, kryterium.Kod, 999999999, (short)rokMiesiac.Rok, (short)rokMiesiac.Miesiac, kolOblicz1.LpKolumny, "ZZZZZZZ", "ZZ", wartosc, "M", "ŻŻŻŻŻŻŻŻŻŻ", kryterium.Opis);
                            // Computed values are also added straight into the period rows (month
                            // 99, level N), since the later summing pass covers only IA rows.
                            AktualizujLubDopiszWierszSumyWartosc(ds, kryterium.Kod, skladnikRow.NrEwid, (short)warunki.OkresZestawieniaDo.Year, 99, kolOblicz1.LpKolumny, "ZZZZZZZ", "IZ", wartosc, "N", zlozoneNazwisko, kryterium.Opis);
                            AktualizujLubDopiszWierszSumyWartosc(ds, kryterium.Kod, 999999999, (short)warunki.OkresZestawieniaDo.Year, 99, kolOblicz1.LpKolumny, "ZZZZZZZ", "ZZ", wartosc, "N", "ŻŻŻŻŻŻŻŻŻŻ", kryterium.Opis);
                            decimal kumulacjaDlaKolumny;
                            kumulacjaDlaKolumny = 0;
                            kumulacje.TryGetValue(kolOblicz1.LpKolumny, out kumulacjaDlaKolumny); //nie ma go - nieistotne
                            kumulacjaDlaKolumny += wartosc;
                            kumulacje[kolOblicz1.LpKolumny] = kumulacjaDlaKolumny;
                        }
                        // Clearing the sums keeps each employee's computed columns independent of
                        // the previous employee.
                        kumulacje.Clear();
                    }
                }
            }
            finally
            {
                // The source rows are emptied even when an exception occurs, so they never outlast
                // the month that loaded them.
                ds.KPWyplatySkladniki.Clear();
            }
        }

        /// <summary>
        /// Returns the code and description that group employees, chosen by the ordering criterion
        /// in warunki. A null field gives an empty code or description, and criterion 4 or any
        /// unlisted value gives both empty, which puts all employees in one group.
        /// </summary>
        private KodOpis DajWartoscKryterium(WarunkiWydruku warunki, DSRaportyPlacoweWydruk.KPWyplatySkladnikiRow skladnikRow)
        {
            string kod = String.Empty;
            string opis = String.Empty;
            switch (warunki.KryteriumUporzadkowaniaOsob)
            {
                case '1'://Miesce wyp³aty
                    kod = !skladnikRow.IsMiejsceWyplNull() ? skladnikRow.MiejsceWypl : String.Empty;
                    opis = !skladnikRow.IsNazwaMiejscaWyplNull() ? skladnikRow.NazwaMiejscaWypl : String.Empty;
                    break;
                case '2'://Œcie¿ka organizacyjna (zwan¹ te¿ œcie¿k¹ czynnoœci¹/stanowisk/bran¿ gospodarki)
                    // The path position is used only when a model number is set and the row has
                    // one; otherwise the code is empty.
                    kod = warunki.NrDefModeluSO.HasValue && !skladnikRow.IsLpPrezSONull() ? skladnikRow.LpPrezSO.ToString() : String.Empty;
                    if (!warunki.NrDefModeluSO.HasValue || skladnikRow.IsGalazSOKodyNull())
                    {
                        opis = String.Empty;
                    }
                    else
                    {
                        try
                        {
                            // Joins the node codes of each step of the branch address with " - ".
                            AdresWezlaModelu adr = new AdresWezlaModelu(skladnikRow.GalazSOKody);
                            StringBuilder sb = new StringBuilder();
                            foreach (string krok in adr.SySlowAdresu)
                            {
                                if (sb.Length > 0)
                                {
                                    sb.Append(" - ");
                                }
                                sb.Append(adr.KodyAdresu[krok]);
                            }
                            opis = sb.ToString();
                        }
                        catch
                        {
                            // If the address can't be parsed, the raw branch code is shown
                            // instead.
                            opis = skladnikRow.GalazSOKody;
                        }
                    }
                    break;
                case '3'://Rodzaj umowy cywilnej
                    kod = !skladnikRow.IsKodUmowyNull() ? skladnikRow.KodUmowy : String.Empty;
                    // A contract with no name is described as RAZEM.
                    opis = !skladnikRow.IsKodUmowyNazwaNull() ? skladnikRow.KodUmowyNazwa : "RAZEM";
                    break;
                case '4'://inne
                    kod = String.Empty;
                    opis = String.Empty;
                    break;
            }
            return new KodOpis(kod, opis);
        }

        #endregion raporty p³acowe wyliczanie
    }
}
