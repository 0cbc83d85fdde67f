/*
 * Summing and expression helpers for the pay-list controller. Pay lists of a register are read
 * into a typed table with a composed display number. Component values or absence hours are
 * totalled over one list, a month or a year through KPWyplatySkladniki, and the same totals are
 * taken from an in-memory DataTable of the list being computed (the *_OB methods). Results are
 * then post-processed: two methods normalise bracket styles before passing the text to Math2,
 * KPAlg_ZaokrWyniku rounds by the component's dictionary settings, and the two
 * KPAlg_KontrolujWynik methods clamp a ref result against limit tables or against the totals of
 * other components. KPAlg_KontrolujWynik_T reuses the SS_MK, SS_MO, SS_RK, SS_RO and SS_LP
 * wrappers and KPAlg_KontrolujWynik_S reuses SS_OB, so they share those methods' currency and skip
 * rules; none of the shown methods read or write fields of the class.
 */
using System;

using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Wydruki;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {

        /// <summary>
        /// Fills dt with the register's pay lists for one settlement month and currency, leaving
        /// out list 0 as the delegated query's name states, then gives each row a display number.
        /// </summary>
        public void DajListyPlacDlaRejestruWalutyMcaObrachBezListy0(char rejestrLP, RokMiesiac rokMiesiacObrach,
            string walutaLp, DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
        {
            // Clearing first means the table holds only this call's rows, whatever the fill does
            // with rows already there, and only those rows get a display number.
            dt.Clear();
            KPWyplatyRejestr.DajListyPlacDlaRejestruWalutyMcaObrachBezListy0(rejestrLP, rokMiesiacObrach, walutaLp, dt);
            foreach (DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow rejestrRow in dt)
            {
                // Builds the display number as upper-cased register, four-digit year, two-digit
                // month and four-digit list number; e.g. register "a", year 2, month 3, list 15
                // gives "A/0002/03/0015". The year and month come from the settlement fields even
                // though the lists were selected by another period in the sibling methods.
                rejestrRow.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", rejestrRow.RejestrLP.ToUpper(),
                                                       rejestrRow.RokObrach, rejestrRow.McObrach, rejestrRow.NrListy);
            }
        }

        /// <summary>
        /// Same as the method above, but the lists are selected by payout month and no currency
        /// filter is applied.
        /// </summary>
        public void DajListyPlacDlaRejestruMcaWyplatyBezListy0(char rejestrLP, RokMiesiac rokMiesiacWyplaty,
            DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
        {
            // Clears the table so that the loop below formats only rows returned for this payout
            // month.
            dt.Clear();
            KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0(rejestrLP, rokMiesiacWyplaty, dt);
            foreach (DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow rejestrRow in dt)
            {
                rejestrRow.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", rejestrRow.RejestrLP.ToUpper(),
                                                       rejestrRow.RokObrach, rejestrRow.McObrach, rejestrRow.NrListy);
            }
        }

        /// <summary>
        /// Payout-month selection with a currency filter; the display number is still built from
        /// the settlement year and month of each row.
        /// </summary>
        public void DajListyPlacDlaRejestruWalutyMcaWyplatyBezListy0(char rejestrLP, RokMiesiac rokMiesiacWyplaty,
            string walutaLp, DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
        {
            dt.Clear();
            KPWyplatyRejestr.DajListyPlacDlaRejestruWalutyMcaWyplatyBezListy0(rejestrLP, rokMiesiacWyplaty,
                                                                              walutaLp, dt);
            foreach (DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow rejestrRow in dt)
            {
                rejestrRow.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", rejestrRow.RejestrLP.ToUpper(),
                                                       rejestrRow.RokObrach, rejestrRow.McObrach, rejestrRow.NrListy);
            }
        }

        /// <summary>
        /// Selects lists by a range of due months; the register is nullable here, unlike the other
        /// three list methods, and is passed on unchanged.
        /// </summary>
        public void DajListyPlacDlaRejestruMcyNaleznychBezListy0(char? rejestrLP, RokMiesiac rokMiesiacNaleznyOd,
            RokMiesiac rokMiesiacnaleznyDo, DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
        {
            dt.Clear();
            KPWyplatyRejestr.DajListyPlacDlaRejestruMcyNaleznychBezListy0(rejestrLP, rokMiesiacNaleznyOd,
                                                                          rokMiesiacnaleznyDo, dt);
            foreach (DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow rejestrRow in dt)
            {
                rejestrRow.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", rejestrRow.RejestrLP.ToUpper(),
                                                       rejestrRow.RokObrach, rejestrRow.McObrach, rejestrRow.NrListy);
            }
        }

        /// <summary>
        /// The SS_ wrappers total one component code for an employee (nrEwid) in a register;
        /// walutaSumowania is passed through and picks the currency the total is taken in, as SS_OB
        /// does for in-memory rows.
        /// </summary>
        public decimal SS_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodSkl, char walutaSumowania)
        {
            return KPWyplatySkladniki.SumujSkladnikZJednejListy_SS_LP(nrEwid, rejestr, rokMiesiac, nrListy, kodSkl, walutaSumowania);
        }

        /// <summary>
        /// Overload that adds a podstDodat filter; it is passed on as a char, so the same value set
        /// as SS_OB1 applies.
        /// </summary>
        public decimal SS_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodSkl, char walutaSumowania, char podstDodat)
        {
            return KPWyplatySkladniki.SumujSkladnikZJednejListy_SS_LP(nrEwid, rejestr, rokMiesiac, nrListy, kodSkl, walutaSumowania, podstDodat);
        }

        /// <summary>
        /// Narrows the single-list total further by a contract number given as a string.
        /// </summary>
        public decimal SS_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodSkl, char walutaSumowania, char podstDodat, string nrUmowyWyplaty)
        {
            return KPWyplatySkladniki.SumujSkladnikZJednejListy_SS_LP(nrEwid, rejestr, rokMiesiac, nrListy, kodSkl, walutaSumowania, podstDodat, nrUmowyWyplaty);
        }

        /// <summary>
        /// When nrListyDoPominiecia is null, no list is excluded from the monthly total by this
        /// wrapper.
        /// </summary>
        public decimal SS_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodSkl, char walutaSumowania, int? nrListyDoPominiecia = null)
        {
            return KPWyplatySkladniki.SumujSkladnikZMcaKal_SS_MK(nrEwid, rejestr, rokMiesiac, kodSkl, walutaSumowania, nrListyDoPominiecia);
        }

        /// <summary>
        /// Takes a position description instead of a list to skip, and always passes an explicit
        /// null as the list to skip.
        /// </summary>
        public decimal SSO_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodSkl, char walutaSumowania, string opisPozycji)
        {
            return KPWyplatySkladniki.SumujSkladnikZMcaKal_SSO_MK(nrEwid, rejestr, rokMiesiac, kodSkl, walutaSumowania, opisPozycji, (int?)null);
        }

        /// <summary>
        /// Unlike SS_MK, the list to skip is required here; KPAlg_KontrolujWynik_T passes the list
        /// being computed so the month total does not include it.
        /// </summary>
        public decimal SS_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodSkl, char walutaSumowania, int pListaDoPominiecia)
        {
            return KPWyplatySkladniki.SumujSkladnikZMcaObrach_SS_MO(nrEwid, rejestr, rokMiesiac, kodSkl,
                                                                    walutaSumowania, pListaDoPominiecia);
        }

        /// <summary>
        /// Same as the overload above, with a podstDodat filter added.
        /// </summary>
        public decimal SS_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodSkl, char walutaSumowania, int pListaDoPominiecia, char podstDodat)
        {
            return KPWyplatySkladniki.SumujSkladnikZMcaObrach_SS_MO(nrEwid, rejestr, rokMiesiac, kodSkl,
                                                                    walutaSumowania, pListaDoPominiecia, podstDodat);
        }

        /// <summary>
        /// Optional list to skip, passed through as null when omitted, as in SS_MK.
        /// </summary>
        public decimal SS_MN(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodSkl, char walutaSumowania, int? nrListyDoPominiecia = null)
        {
            return KPWyplatySkladniki.SumujSkladnikZMcaNal_SS_MN(nrEwid, rejestr, rokMiesiac, kodSkl, walutaSumowania, nrListyDoPominiecia);
        }

        /// <summary>
        /// Takes a podstDodat filter but no list to skip.
        /// </summary>
        public decimal SS_MN1(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodSkl, char walutaSumowania, char pPodstDodat)
        {
            return KPWyplatySkladniki.SumujSkladnikZMcaNal_SS_MN1(nrEwid, rejestr, rokMiesiac, kodSkl, walutaSumowania, pPodstDodat);
        }

        /// <summary>
        /// The three yearly SS_ wrappers take an int year rather than a RokMiesiac and have no list
        /// to skip or podstDodat filter.
        /// </summary>
        public decimal SS_RK(int nrEwid, char rejestr, int rok, string kodSkl, char walutaSumowania)
        {
            return KPWyplatySkladniki.SumujSkladnikZRokuKal_SS_RK(nrEwid, rejestr, rok, kodSkl, walutaSumowania);
        }

        public decimal SS_RO(int nrEwid, char rejestr, int rok, string kodSkl, char walutaSumowania)
        {
            return KPWyplatySkladniki.SumujSkladnikZRokuObrach_SS_RO(nrEwid, rejestr, rok, kodSkl, walutaSumowania);
        }

        public decimal SS_RN(int nrEwid, char rejestr, int rok, string kodSkl, char walutaSumowania)
        {
            return KPWyplatySkladniki.SumujSkladnikZRokuNal_SS_RN(nrEwid, rejestr, rok, kodSkl, walutaSumowania);
        }

        /// <summary>
        /// The SK_ wrappers total every component that belongs to a key (kodKlucza) rather than a
        /// single component code; the contract number defaults when omitted and is passed through.
        /// </summary>
        public decimal SK_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodKlucza, char walutaSumowania, string pnrumowyWyplaty = "")
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaListy_SK_LP(nrEwid, rejestr, rokMiesiac, nrListy, kodKlucza, walutaSumowania, pnrumowyWyplaty);
        }

        /// <summary>
        /// Key total for one list filtered by podstDodat; it has its own name because it cannot be
        /// an overload of SK_LP, whose last parameter is an optional string.
        /// </summary>
        public decimal SK_LP_PodstDodat(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodKlucza, char walutaSumowania, char pPodstDodat)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaListy_SK_LP_PodstDodat(nrEwid, rejestr, rokMiesiac, nrListy, kodKlucza, walutaSumowania, pPodstDodat);
        }

        /// <summary>
        /// Monthly key total with an optional list to skip.
        /// </summary>
        public decimal SK_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, int? nrListyDoPominiecia = null)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZMcaKal_SK_MK(nrEwid, rejestr, rokMiesiac, kodKlucza, walutaSumowania, nrListyDoPominiecia);
        }

        /// <summary>
        /// Monthly key total restricted by podstDodat, with the list to skip last so that it can
        /// stay optional.
        /// </summary>
        public decimal PodstDodat_SK_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, char podstDodat, int? nrListyDoPominiecia = null)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZMcaKalPodstDodat_SK_MK(nrEwid, rejestr, rokMiesiac, kodKlucza, walutaSumowania, podstDodat, nrListyDoPominiecia);
        }

        /// <summary>
        /// The description to skip is optional and, like the list to skip, is handed to the store
        /// query unchanged.
        /// </summary>
        public decimal SK_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, int pNrListyDoPominiecia, string pOpisPozycjiDoPomieniecia = null)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZMcaObrach_SK_MO(nrEwid, rejestr, rokMiesiac, kodKlucza, walutaSumowania, pNrListyDoPominiecia, pOpisPozycjiDoPomieniecia);
        }

        /// <summary>
        /// The callee takes the description before podstDodat, so the last two arguments are passed
        /// in swapped order compared with this method's signature.
        /// </summary>
        public decimal SK_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, int pNrListyDoPominiecia, char podstDodat, string pOpisPozycjiDoPomieniecia = null)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZMcaObrach_SK_MO(nrEwid, rejestr, rokMiesiac, kodKlucza, walutaSumowania, pNrListyDoPominiecia, pOpisPozycjiDoPomieniecia, podstDodat);
        }

        public decimal SK_MN(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, int? nrListyDoPominiecia = null)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZMcaNal_SK_MN(nrEwid, rejestr, rokMiesiac, kodKlucza, walutaSumowania, nrListyDoPominiecia);
        }

        /// <summary>
        /// Overload told apart from the one above by the char podstDodat replacing the optional
        /// list number.
        /// </summary>
        public decimal SK_MN(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, char podstDodat)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZMcaNal_SK_MN(nrEwid, rejestr, rokMiesiac, kodKlucza, walutaSumowania, podstDodat);
        }

        public decimal SK_RK(int nrEwid, char rejestr, int rok, string kodKlucza, char walutaSumowania)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZRokuKal_SK_RK(nrEwid, rejestr, rok, kodKlucza, walutaSumowania);
        }

        /// <summary>
        /// Yearly key total; it calls a store method whose name ends in _SK_MO, yet it passes a
        /// year and no list to skip.
        /// </summary>
        public decimal SK_RO(int nrEwid, char rejestr, int rok, string kodKlucza, char walutaSumowania)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZRokuObrach_SK_MO(nrEwid, rejestr, rok, kodKlucza, walutaSumowania);
        }

        public decimal SK_RN(int nrEwid, char rejestr, int rok, string kodKlucza, char walutaSumowania)
        {
            return KPWyplatySkladniki.SumujSkladnikNalDoKluczaZRokuNal_SK_RN(nrEwid, rejestr, rok, kodKlucza, walutaSumowania);
        }

        /// <summary>
        /// The SP_ wrappers total by income code (kodPrzych) and take no currency argument.
        /// </summary>
        public decimal SP_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodPrzych)
        {
            return KPWyplatySkladniki.SumujSkladnikZJednejListyKodPrzych_SP_LP(nrEwid, rejestr, rokMiesiac, nrListy, kodPrzych);
        }

        public decimal SP_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodPrzych)
        {
            return KPWyplatySkladniki.SumujSkladnikKodPrzychZMcaKal_SP_MK(nrEwid, rejestr, rokMiesiac, kodPrzych);
        }

        public decimal SP_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodPrzych)
        {
            return KPWyplatySkladniki.SumujSkladnikKodPrzychZMcaObrach_SP_MO(nrEwid, rejestr, rokMiesiac, kodPrzych);
        }

        public decimal SP_RK(int nrEwid, char rejestr, int rok, string kodPrzych)
        {
            return KPWyplatySkladniki.SumujSkladnikKodPrzychZRokuKal_SP_RK(nrEwid, rejestr, rok, kodPrzych);
        }

        public decimal SP_RO(int nrEwid, char rejestr, int rok, string kodPrzych)
        {
            return KPWyplatySkladniki.SumujSkladnikKodPrzychZRokuObrach_SP_RO(nrEwid, rejestr, rok, kodPrzych);
        }


        /// <summary>
        /// Totals one component from the in-memory rows of the list being computed; the dictionary
        /// measure of the code decides which value column is read.
        /// </summary>
        public decimal SS_OB(string kodSkl, char walutaSumowania, System.Data.DataTable robSkladniki)
        {
            decimal wynik = 0;
            // The measure is looked up once, before the loop, because every matching row has the
            // same code and therefore the same measure.
            char miaraEwid = XSlSkPl.DajRodzajMiaryEw(kodSkl);

            foreach (System.Data.DataRow row in robSkladniki.Rows)
            {

                // The direct string cast expects KodSkPl to hold a string in every row; a row
                // whose code differs adds nothing.
                if ((string)row["KodSkPl"] == kodSkl)
                {

                    // Components whose measure is not 'W' always add WartoscLP, so walutaSumowania
                    // has no effect on them.
                    if (miaraEwid != 'W')
                    {
                        wynik += (decimal)row["WartoscLP"];
                    }
                    else
                    {
                        // For 'W' components, 'B' reads WartoscBilansowa and any other value reads
                        // WartoscWalutyLP.
                        if (walutaSumowania == 'B')
                        {
                            wynik += (decimal)row["WartoscBilansowa"];
                        }
                        else
                        {
                            wynik += (decimal)row["WartoscWalutyLP"];
                        }
                    }
                }
            }

            return wynik;

        }

        /// <summary>
        /// Same total as SS_OB, but a row must also carry the given PodstDodat value.
        /// </summary>
        public decimal SS_OB1(string kodSkl, char walutaSumowania, char pPodsDodat, System.Data.DataTable robSkladniki)
        {
            decimal wynik = 0;
            char miaraEwid = XSlSkPl.DajRodzajMiaryEw(kodSkl);

            foreach (System.Data.DataRow row in robSkladniki.Rows)
            {
                // PodstDodat is compared as text, so a row holding DBNull (which becomes an empty
                // string) never equals a one-character value and is skipped.
                if (row["PodstDodat"].ToString() == pPodsDodat.ToString() && (string)row["KodSkPl"] == kodSkl)
                {
                    if (miaraEwid != 'W')
                    {
                        wynik += (decimal)row["WartoscLP"];
                    }
                    else
                    {
                        if (walutaSumowania == 'B')
                        {
                            wynik += (decimal)row["WartoscBilansowa"];
                        }
                        else
                        {
                            wynik += (decimal)row["WartoscWalutyLP"];
                        }
                    }
                }
            }
            return wynik;

        }

        /// <summary>
        /// Totals every component of a key from the in-memory rows; the dictionary maps each
        /// component code of the key to its measure, so one lookup per row both tests membership
        /// and gives the measure.
        /// </summary>
        public decimal SK_OB(string kodKlucza, char walutaSumowania, System.Data.DataTable robSkladniki)
        {
            decimal wynik = 0;
            System.Collections.Generic.Dictionary<string, char> kodySkladnikow = KPOpisKlZal.DajKodySkladnikowDlaKlZalWrazZMiaraEwid(kodKlucza);
            // Component codes listed under the key "0000003" are read so that their values can be
            // subtracted further down.
            string[] wynagrodzenieChorobowe = KPOpisKlZal.DajKodySkladnikowDlaKlZal("0000003");

            foreach (System.Data.DataRow row in robSkladniki.Rows)
            {
                string kodSkl = row["KodSkPl"].ToString();
                char rodzajMiary;
                // Rows whose code is not part of the key are ignored.
                if (kodySkladnikow.TryGetValue(kodSkl, out rodzajMiary))
                {
                    // Components whose measure is not 'W' add WartoscLP unchanged, and the sign
                    // rule below does not apply to them.
                    if (rodzajMiary != 'W')
                    {
                        wynik += (decimal)row["WartoscLP"];
                    }
                    else
                    {
                        // For 'W' components listed under key "0000003", the multiplier becomes
                        // -1, so a bilansowa value of 100 lowers the total by 100 instead of
                        // raising it.
                        int mnoznik = 1;
                        for (int i = 0; i < wynagrodzenieChorobowe.Length; i++)
                        {
                            if (kodSkl == wynagrodzenieChorobowe[i])
                            {
                                mnoznik = -1;
                                break;
                            }
                        }

                        if (walutaSumowania == 'B')
                        {
                            // These values are parsed from their text form rather than cast, so
                            // they go through the current culture's number format.
                            wynik += decimal.Parse(row["WartoscBilansowa"].ToString()) * mnoznik;
                        }
                        else
                        {
                            wynik += decimal.Parse(row["WartoscWalutyLP"].ToString()) * mnoznik;
                        }
                    }
                }
            }
            return wynik;

        }

        /// <summary>
        /// Totals WartoscBilansowa of every row whose component belongs to an income code; there is
        /// no currency choice, and the bilansowa column is always read.
        /// </summary>
        public decimal SP_OB(string kodPrzych, System.Data.DataTable robSkladniki)
        {
            decimal wynik = 0;
            System.Data.DataTable dtPrzychody = new System.Data.DataTable();
            // An empty or null kodPrzych means every income type of the list's register, taken
            // from the first row of robSkladniki; an empty table then gives 0.
            bool czyPodanoKod = kodPrzych != null && kodPrzych.Length > 0;

            // Without a code, the income types are fetched for the register taken from the first
            // row; no types also gives 0.
            if (!czyPodanoKod)
            {
                if (robSkladniki.Rows.Count == 0) return wynik;
                dtPrzychody = Slowniki.KPSlRodzPrzy.DajObiektyDlaRejestruTypPodatkuZ(robSkladniki.Rows[0]["RejestrLP"].ToString());
                if (dtPrzychody == null || dtPrzychody.Rows.Count <= 0) return wynik;
            }

            int i = 0;
            // The do-while runs exactly once for a given code, and once per income type otherwise,
            // taking the next type's code on each pass.
            do
            {
                if (!czyPodanoKod)
                {
                    kodPrzych = Slowniki.KPSlRodzPrzy.DataRow2KPSlRodzPrzy(dtPrzychody.Rows[i]).kodPrzych;
                    i++;
                }

                // The components mapped to the current income code are fetched again on each pass,
                // because the code changes when every type is being summed.
                Typy.KodOpis[] kodySkladnikow = GarmeTor.XSlSkPl.DajSkladnikiDlaKodPrzych(kodPrzych);

                // Sorting by Kod lets BinarySearch below test each row's code without scanning the
                // whole array; a component listed under several income types adds its value once
                // for each of them.
                Array.Sort(kodySkladnikow, (Typy.KodOpis kodOpis1, Typy.KodOpis kodOpis2) => String.Compare(kodOpis1.Kod, kodOpis2.Kod));

                // One probe object is reused for every row; only its Kod is set before each
                // search.
                Typy.KodOpis ko = new Typy.KodOpis();

                foreach (System.Data.DataRow row in robSkladniki.Rows)
                {
                    ko.Kod = (string)row["KodSkPl"];

                    if (Array.BinarySearch(kodySkladnikow, ko) >= 0)
                    {
                        wynik += (decimal)row["WartoscBilansowa"];
                    }
                }
            }
            while (!czyPodanoKod && i < dtPrzychody.Rows.Count);

            return wynik;

        }

        /// <summary>
        /// The SKA_ wrappers total absence hours for the components of a key instead of amounts, so
        /// they take no currency argument; each needs a list to skip passed explicitly, even if
        /// null.
        /// </summary>
        public decimal SKA_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodKlucza)
        {
            return KPWyplatySkladniki.SumujGodzinyAbsNalDoKluczaListy_SKA_LP(nrEwid, rejestr, rokMiesiac,
                                                                             nrListy, kodKlucza);
        }

        public decimal SKA_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, int? nrListyDoPominiecia)
        {
            return KPWyplatySkladniki.SumujGodzinyAbsNalDoKluczaZMcaObrach_SKA_MO(nrEwid, rejestr, rokMiesiac, kodKlucza, nrListyDoPominiecia);
        }

        public decimal SKA_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, int? nrListyDoPominiecia)
        {
            return KPWyplatySkladniki.SumujGodzinyAbsNalDoKluczaZMcaKal_SKA_MK(nrEwid, rejestr, rokMiesiac, kodKlucza, nrListyDoPominiecia);
        }

        public decimal SKA_MN(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, int? nrListyDoPominiecia)
        {
            return KPWyplatySkladniki.SumujGodzinyAbsNalDoKluczaZMcaNal_SKA_MN(nrEwid, rejestr, rokMiesiac, kodKlucza, nrListyDoPominiecia);
        }

        /// <summary>
        /// Totals GodzRobAbsencji for in-memory rows whose component belongs to the key; unlike
        /// SK_OB, the measure is not used, there is no sign flip and there is no currency choice.
        /// </summary>
        public decimal SKA_OB(string kodKlucza, System.Data.DataTable robSkladniki)
        {
            decimal wynik = 0;
            System.Collections.Generic.Dictionary<string, char> kodySkladnikow
                = GarmeTor.XKPSlowniki.KPOpisKlZal.DajKodySkladnikowDlaKlZalWrazZMiaraEwid(kodKlucza);
            foreach (System.Data.DataRow row in robSkladniki.Rows)
            {
                string kodSkl = row["KodSkPl"].ToString();
                if (kodySkladnikow.ContainsKey(kodSkl))
                {
                    // The hours are parsed from their text form, so the current culture's number
                    // format applies.
                    wynik += decimal.Parse(row["GodzRobAbsencji"].ToString());
                }
            }
            return wynik;

        }

        /// <summary>
        /// Evaluates an arithmetic expression through Math2 after turning square and curly brackets
        /// into parentheses; e.g. "[a+1]*{2}" becomes "(a+1)*(2)". Commas are rejected outright, so
        /// a decimal part must use a dot.
        /// </summary>
        public decimal KPObliczWyrazenie(string wyrazenie, System.Collections.Generic.Dictionary<string, decimal> parametry = null)
        {
            // The comma test comes before any other work, so a null expression throws here on the
            // Contains call.
            if (wyrazenie.Contains(",")) throw new ArgumentException("Wyrażenie nie może zawierać znaku ','. Użyj znaku '.' aby oddzielić część ułamkową od części całkowitej.");

            System.Text.StringBuilder sb = new System.Text.StringBuilder(wyrazenie.Length);

            for (int i = 0; i < wyrazenie.Length; i++)
            {
                char znak = wyrazenie[i];
                switch (znak)
                {
                    case '[':
                    case '{':
                        sb.Append('(');
                        break;
                    case ']':
                    case '}':
                        sb.Append(')');
                        break;
                    default:
                        sb.Append(znak);
                        break;
                }
            }

            // The decimal parameters are copied into an object-valued dictionary because Math2
            // takes object values; a null argument stays null and is passed on as null.
            System.Collections.Generic.Dictionary<string, object> param = null;
            if (parametry != null)
            {
                param = new System.Collections.Generic.Dictionary<string, object>();
                foreach (string key in parametry.Keys)
                {
                    param.Add(key, parametry[key]);
                }
            }

            // The evaluator's result is turned into text and parsed back, so the value returned as
            // object must print as a number in the current culture.
            return decimal.Parse(((object)Infra.Obliczenia.Math2.ObliczWyrazenie(sb.ToString(), param,
                NCalc.EvaluateOptions.None, null)).ToString());
        }

        /// <summary>
        /// Runs the same comma check, bracket mapping and parameter copy as KPObliczWyrazenie, but
        /// returns Math2's verdict on the expression instead of its value.
        /// </summary>
        public bool KPSprawdzWyrazenie(string wyrazenie, System.Collections.Generic.Dictionary<string, decimal> parametry = null)
        {
            if (wyrazenie.Contains(",")) throw new ArgumentException("Wyrażenie nie może zawierać znaku ','. Użyj znaku '.' aby oddzielić część ułamkową od części całkowitej.");

            System.Text.StringBuilder sb = new System.Text.StringBuilder(wyrazenie.Length);

            for (int i = 0; i < wyrazenie.Length; i++)
            {
                char znak = wyrazenie[i];
                switch (znak)
                {
                    case '[':
                    case '{':
                        sb.Append('(');
                        break;
                    case ']':
                    case '}':
                        sb.Append(')');
                        break;
                    default:
                        sb.Append(znak);
                        break;
                }
            }

            System.Collections.Generic.Dictionary<string, object> param = null;
            if (parametry != null)
            {
                param = new System.Collections.Generic.Dictionary<string, object>();
                foreach (string key in parametry.Keys)
                {
                    param.Add(key, parametry[key]);
                }
            }

            return Infra.Obliczenia.Math2.SprawdzWyrazenie(sb.ToString(), param);
        }

        /// <summary>
        /// Rounds a value by the component's dictionary settings: the precision comes from
        /// dokladnosc, and the method is chosen by metodaZaokr ('+', '-' or any other character for
        /// the default branch).
        /// </summary>
        public decimal KPAlg_ZaokrWyniku(string kodSkl, decimal wartosc)
        {
            var skl = XSlSkPl.DajObiekt(kodSkl);
            // A component whose dokladnosc is 0 falls back to a step of 0.01.
            decimal dokladnosc = 0.01M;
            if (skl == null)
            {
                // An unknown component code is an error rather than a value left unrounded.
                throw new System.ArgumentException("Brak składnika o podanym kodzie: " + kodSkl);
            }
            if (skl.dokladnosc != 0)
            {
                dokladnosc = skl.dokladnosc;
            }
            decimal wynik;
            // Rounding is done on the magnitude and the sign is restored after, so whatever a
            // method does to a positive value is mirrored for a negative one; e.g. -2.345 with '+'
            // is rounded as 2.345, and the result is negated.
            bool mniejNiz0 = wartosc < 0;
            if (mniejNiz0)
            {
                //tymczasowo zmieniamy znak mnoznika na przeciwny aby poprawnie zaokraglic wartosci nizsze niz 0
                wartosc = wartosc * -1;
            }

            switch (skl.metodaZaokr)
            {
                case '+':
                    wynik = Infra.Obliczenia.Math2.ZaokraglijWGore(wartosc, dokladnosc);
                    break;
                case '-':
                    wynik = Infra.Obliczenia.Math2.ZaokraglijWDol(wartosc, dokladnosc);
                    break;
                default:
                    wynik = Infra.Obliczenia.Math2.ZaokraglijMat(wartosc, dokladnosc);
                    break;
            }
            if (mniejNiz0)
            {
                wynik = wynik * -1;
            }
            return wynik;
        }

        /// <summary>
        /// Adjusts wynik so that the running total of component kodSklWynik stays inside the month
        /// and year limits of its limit table. 'M' checks only the month, 'R' only the year, and a
        /// space or '\0' checks both; any other value leaves wynik unchanged.
        /// </summary>
        public void KPAlg_KontrolujWynik_T(int nrEwid, char rejestr, RokMiesiac rokMiesiacObrach, DateTime dataWyplaty,
            string kodSklWynik, char okresKontrolny, int pNrListyDoPominiecia, ref decimal wynik)
        {
            int? nrTablicy = XSlSkPl.DajNrTablicyKP(kodSklWynik);
            // Components without a table number, or with table 0, are never limited.
            if (nrTablicy.HasValue && nrTablicy.Value != 0)
            {
                var limitNaglowek = KPLimityNaglowki.DajObiekt(nrTablicy.Value);
                // Tables with categories are not handled here, and wynik is left as it is.
                if (limitNaglowek.czyKategorie.Value) return;
                bool czyKalendarzowo = limitNaglowek.kalendarzowo.Value;
                if (char.ToUpper(okresKontrolny) == 'M' || okresKontrolny == ' ' || okresKontrolny == 0)
                {
                    decimal wartoscMin, wartoscMax;
                    wartoscMin = wartoscMax = 0;

                    // A calendar table takes its limit and its month total from the payout date;
                    // otherwise both come from the settlement month.
                    if (czyKalendarzowo)
                    {
                        var limit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(nrTablicy.Value, dataWyplaty);
                        if (limit != null)
                        {
                            // With no interval, or with min equal to max, the minimum is zeroed on
                            // the returned limit object, so only the maximum constrains the
                            // result.
                            if (!limit.czyPrzedzial || limit.minMc == limit.maxMc)
                            {
                                limit.minMc = 0;
                            }

                            decimal sumaMcKalendarzowo = SS_MK(nrEwid, rejestr, new Typy.RokMiesiac(dataWyplaty), kodSklWynik, 'B');

                            // If no limit is found, both differences stay 0 and neither check
                            // below changes wynik.
                            wartoscMin = sumaMcKalendarzowo - limit.minMc;
                            wartoscMax = sumaMcKalendarzowo - limit.maxMc;
                        }
                    }
                    else
                    {

                        var limit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(nrTablicy.Value, rokMiesiacObrach.PoczatekMiesiaca);


                        if (limit != null)
                        {
                            if (!limit.czyPrzedzial || limit.minMc == limit.maxMc)
                            {
                                limit.minMc = 0;
                            }

                            // The list being computed is skipped so its stored amounts are not
                            // counted in the settlement-month total.
                            decimal sumaMcObrach = SS_MO(nrEwid, rejestr, rokMiesiacObrach, kodSklWynik, 'B', pListaDoPominiecia: pNrListyDoPominiecia);

                            wartoscMin = sumaMcObrach - limit.minMc;
                            wartoscMax = sumaMcObrach - limit.maxMc;
                        }
                    }

                    // A total below the minimum raises wynik by the shortfall; e.g. a total of 300
                    // against a minimum of 500 gives -200, and wynik grows by 200.
                    if (wartoscMin < 0)
                    {
                        wynik = wynik - wartoscMin;
                    }

                    if (wartoscMax < 0)
                    {
                        wynik = wynik - (wynik + wartoscMax);
                    }
                }

                if (char.ToUpper(okresKontrolny) == 'R' || okresKontrolny == ' ' || okresKontrolny == 0)
                {
                    decimal wartoscMin, wartoscMax;
                    wartoscMin = 0;
                    wartoscMax = 0;

                    if (czyKalendarzowo)
                    {
                        // The yearly limit is looked up from 1 January of the payout year for
                        // calendar tables and of the settlement year otherwise.
                        var limit = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(nrTablicy.Value, new DateTime(dataWyplaty.Year, 1, 1));

                        if (limit != null)
                        {
                            if (!limit.czyPrzedzial || limit.minRok == limit.maxRok)
                            {
                                limit.minRok = 0;
                            }

                            // The calendar-year total removes what is already stored for the list
                            // being computed and adds the current wynik in its place, so the list
                            // counts once, at its new value.
                            decimal sumaRokKal = SS_RK(nrEwid, rejestr, dataWyplaty.Year, kodSklWynik, 'B')
                                - SS_LP(nrEwid, rejestr, rokMiesiacObrach, pNrListyDoPominiecia, kodSklWynik, 'B')
                                + wynik;

                            wartoscMin = sumaRokKal - limit.minRok;
                            wartoscMax = sumaRokKal - limit.maxRok;
                        }

                    }
                    else
                    {
                        var limit = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(nrTablicy.Value, new DateTime(rokMiesiacObrach.Rok, 1, 1));

                        if (limit != null)
                        {
                            if (!limit.czyPrzedzial || limit.minRok == limit.maxRok)
                            {
                                limit.minRok = 0;
                            }

                            // The settlement-year total is used as stored, with no list removed
                            // and wynik not added.
                            decimal sumaRokObrach = SS_RO(nrEwid, rejestr, rokMiesiacObrach.Rok, kodSklWynik, 'B');

                            wartoscMin = sumaRokObrach - limit.minRok;
                            wartoscMax = sumaRokObrach - limit.maxRok;
                        }

                    }

                    // The same shortfall rule as the monthly check applies, this time against
                    // minRok.
                    if (wartoscMin < 0)
                    {
                        wynik = wynik - wartoscMin;
                    }

                    // A year total above the maximum lowers wynik by the excess; e.g. a total of
                    // 1200 against a maximum of 1000 cuts wynik by 200.
                    if (wartoscMax > 0)
                    {
                        wynik = wynik - wartoscMax;
                    }
                }
            }
        }

        /// <summary>
        /// Clamps wynik between the totals of two other components of the list being computed,
        /// named in sklZakresuWyniku as "min;max" and read from robSkladniki in the 'B' currency
        /// through SS_OB.
        /// </summary>
        public void KPAlg_KontrolujWynik_S(string sklZakresuWyniku, int nrEwid, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, ref decimal wynik, System.Data.DataTable robSkladniki)
        {
            string kodSklMin = null;
            string kodSklMax = null;
            //sklZakresuWyniku = "1000; 2000"
            int sep = sklZakresuWyniku.IndexOf(';');

            // Without a ';', neither code is set and wynik stays as it was; an empty side such as
            // ";2000" applies only the other bound.
            if (sep >= 0)
            {
                kodSklMin = sklZakresuWyniku.Substring(0, sep).Trim();
                kodSklMax = sklZakresuWyniku.Substring(sep + 1).Trim();
            }

            if (!string.IsNullOrEmpty(kodSklMin))
            {
                decimal wartoscMin = SS_OB(kodSklMin, 'B', robSkladniki: robSkladniki);

                // The minimum is applied before the maximum, so if the minimum component's total
                // exceeds the maximum component's total, wynik ends at the maximum.
                wynik = Math.Max(wynik, wartoscMin);
            }

            if (!string.IsNullOrEmpty(kodSklMax))
            {
                decimal wartoscMax = SS_OB(kodSklMax, 'B', robSkladniki: robSkladniki);

                wynik = Math.Min(wynik, wartoscMax);
            }
        }

        /// <summary>
        /// Removes the tax rows stored for the given register, month and list number.
        /// </summary>
        public void KPPodatekListaOtworz(char rejestr, RokMiesiac rokMiesiac, int nrListy)
        {
            KPPodatki.UsunWierszeDlaListyPlac(rejestr, rokMiesiac, nrListy);
        }

    }
}
