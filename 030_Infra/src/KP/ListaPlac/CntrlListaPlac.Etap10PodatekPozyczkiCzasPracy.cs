/*
 * Adds stage-10 entries to a payroll list for one employee: a tax-rate entry, loan repayment and
 * interest entries, and entries holding hours worked per pay component. There are two tax
 * variants. KPLPEtap10_Podatek takes a fixed component value or a bracket rate and inserts only
 * when no tax entry exists. KPLPEtap10_Podatek_Nowa computes year-to-date income from the payment
 * date, chooses a bracket and then applies overrides. The loan methods switch RdPotrPM and
 * KdPotrPM to a chosen database before querying, and the withdraw methods use the same choice.
 * Every entry created here gets pochodzenieEtap "10", and KPLPEtap10_CzasPracy relies on that tag
 * to tell its own rows from rows made elsewhere.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

using C1.Win.C1Report;

using Infra.Bazy;
using Infra.Bazy.Atrybuty;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Depesze;
using Infra.Interfejsy;
using Infra.Narzedzia.Structs;
using Infra.Typy;
using Infra.Wersje;
using Infra.Wydruki;

using System.Data.Common;

using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

using Infra.Bazy.Klucze;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Xml.Serialization;

using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.KP.DziedzinowePS;
using Infra.TabeleOgolne;

using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using XKPSlowniki = Infra.GarmeTor.XKPSlowniki;


namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        #region Etap 10: funkcje
        /// <summary>
        /// Funkcja przygotowuje dane do dopisania pozycji Podatek
        /// </summary>
        private bool KPLPEtap10_Podatek(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy,
                                        int pNrEwid, char pTypUmowy, char pPodstDodat, string pNrUmowyWyplaty,
                                        int pIndeksK)
        {
            //
            //  Pobieranie kodu składnika podatek
            //

            string vKodSkladnikaPodatek = XSlSkPl.DajKodSkladnika(1, "S");
            // The tax component is the one XSlSkPl reports for limits table 1, the same table
            // number later passed to KPLimityRok. A null or empty code stops the stage with a
            // message box and returns false.
            if (vKodSkladnikaPodatek == null || vKodSkladnikaPodatek.Length == 0)
            {
                MessageBox.Show("Brak przypisania tabeli progów podatkowych do składnika płac",
                                "Brak definicji",
                                MessageBoxButtons.OK);
                return false;
            }


            //
            //  Czy składnik podatek już istnieje ?
            //

            if (KPWyplatySkladniki.
                    CzyIstnieje(pOkres, pRejestr,
                                pRok, pMiesiac, pNrListy,
                                pNrEwid, pNrUmowyWyplaty, vKodSkladnikaPodatek))
            {
                // An existing tax entry on this list, employee and contract ends the method with
                // true and no change, so running the stage again neither duplicates the entry nor
                // overwrites a value someone changed.
                return true;
            }


            //
            //  Pobieranie wartości bazowej do wyliczenia podatku
            //

            decimal vPodatekStawkaBazowa = 0;


            //
            //  Wyszukiwanie składników w skl stałych
            //

            KPStaleSkladniki vKPStaleSkladnik = null;

            // The fixed-component lookup date is the last day of the list month: first day, plus
            // one month, minus one day. For month 4 that gives day 30 of month 4.
            vKPStaleSkladnik = KPStaleSkladniki.DajSkladnikDlaNrEwidTypUmowyNrUmowyData(pNrEwid,
                                                                                        pTypUmowy,
                                                                                        pNrUmowyWyplaty,
                                                                                        vKodSkladnikaPodatek,
                                                                                        (new DateTime(pRok, pMiesiac, 1)).AddMonths(1).AddDays(-1));

            // A fixed tax component for the employee wins. Without one, the rate is stopa of the
            // limits object that DajObiektNajnowszyDoDatyMinLP returns for table 1 and the first
            // day of pRok.
            if (vKPStaleSkladnik != null)
            {
                vPodatekStawkaBazowa = vKPStaleSkladnik.wartosc.Value;
            }
            else
            {
                //
                //  Pobieranie stawki najvższego progu
                //

                vPodatekStawkaBazowa = ((XKPSlowniki.KPLimityBase)XKPSlowniki.KPLimityRok.DajObiektNajnowszyDoDatyMinLP(1,
                                                                                       new DateTime(pRok, 1, 1))).stopa;
            }

            //
            //  Dopisanie pozycji podatek
            //

            KPWyplatySkladniki vWyplatySkladnik = new KPWyplatySkladniki();
            // Only the keys, the months, the year and the rate are filled in; amounts, exchange
            // rates and absence fields stay zero, empty or null.
            vWyplatySkladnik.dataCzas = DateTime.Now;
            vWyplatySkladnik.dniRobAbsencji = 0;
            vWyplatySkladnik.godzRobAbsencji = 0;
            vWyplatySkladnik.idPozycjiLP = 0;
            vWyplatySkladnik.iloscDniPracy = 0;
            vWyplatySkladnik.indeksK = pIndeksK;
            vWyplatySkladnik.kodSkPl = vKodSkladnikaPodatek;
            vWyplatySkladnik.kolejnoscObliczania = 0;
            vWyplatySkladnik.kolejnoscPotracania = 0;
            vWyplatySkladnik.kursDoWalutyBilansowej = 0;
            vWyplatySkladnik.kursDoWalutyLP = 0;
            vWyplatySkladnik.kwartalNalezny = 0;
            vWyplatySkladnik.mcNalezny = pMiesiac;
            vWyplatySkladnik.mcObrach = pMiesiac;
            vWyplatySkladnik.nrAbsencji = null;
            vWyplatySkladnik.nrDokumZrodlo = "";
            vWyplatySkladnik.nrEwid = pNrEwid;
            vWyplatySkladnik.nrListy = pNrListy;
            vWyplatySkladnik.nrUmowy = pNrUmowyWyplaty;
            vWyplatySkladnik.nrUmowyWyplaty = pNrUmowyWyplaty;
            vWyplatySkladnik.nrZasilku = null;
            vWyplatySkladnik.okresAbsDo = null;
            vWyplatySkladnik.okresAbsOd = null;
            vWyplatySkladnik.okresO = pOkres;
            vWyplatySkladnik.opisPzycji = "";
            vWyplatySkladnik.pochodzenieEtap = "10";
            vWyplatySkladnik.podstDodat = pPodstDodat;
            vWyplatySkladnik.rejestrLP = pRejestr;
            vWyplatySkladnik.rokNalezny = pRok;
            vWyplatySkladnik.rokObrach = pRok;
            vWyplatySkladnik.symbDokPlac = "";
            vWyplatySkladnik.syWaluty = null;
            vWyplatySkladnik.typUmowy = pTypUmowy;
            vWyplatySkladnik.wartoscBilansowa = 0;
            // wartoscLP stores the rate itself, not a tax amount.
            vWyplatySkladnik.wartoscLP = vPodatekStawkaBazowa;
            vWyplatySkladnik.wartoscWalutyLP = 0;

            // idPozycjiLP was left at 0 because DopiszAutoLP inserts the row itself; in
            // KPLPEtap10_CzasPracy its return value is read back as the position id.
            vWyplatySkladnik.DopiszAutoLP();

            return true;
        }
        /// <summary>
        /// Newer tax variant, driven by the list's payment date rather than the list month. It
        /// computes year-to-date income, picks a bracket from limits table 1 and then applies the
        /// declaration flag, the hard-coded adjustments and any fixed component. It inserts or
        /// updates the entry under a stable position id.
        /// </summary>
        private bool KPLPEtap10_Podatek_Nowa(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy,
                                        int pNrEwid, char pTypUmowy, char pPodstDodat, string pNrUmowyWyplaty,
                                        int pIndeksK)
        {
            // Only register 'P' is handled; any other register returns false and gets no tax
            // entry.
            if(pRejestr!='P')
            {
                return false;
            }
            //
            //  Pobieranie kodu składnika podatek
            //

            string vKodSkladnikaPodatek = XSlSkPl.DajKodSkladnika(1, "S");
            // Same guard as the older variant: without a tax component code nothing can be
            // written.
            if (vKodSkladnikaPodatek == null || vKodSkladnikaPodatek.Length == 0)
            {
                MessageBox.Show("Brak przypisania tabeli progów podatkowych do składnika płac",
                                "Brak definicji",
                                MessageBoxButtons.OK);
                return false;
            }

            // The list header is looked up without a period. Every later date comes from its
            // dataWyplaty, so a missing header or payment date returns false.
            KPWyplatyRejestr vWyplatyRej = KPWyplatyRejestr.DajObiektBezOkresu(pRejestr, pRok, pMiesiac, pNrListy);

            if(vWyplatyRej==null || vWyplatyRej.dataWyplaty==null)
                return false;

            // The cost record is the oldest one up to the first day of the payment month; further
            // down it supplies the cost index for the new entry.
            KPKUPiCStKosz vKS = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(pNrEwid, pTypUmowy, pNrUmowyWyplaty, new DateTime(vWyplatyRej.dataWyplaty.Value.Year, vWyplatyRej.dataWyplaty.Value.Month, 1));
            // The tax year is the year of the payment date, not pRok. A list for month 12 paid in
            // month 1 of the next year therefore counts toward the next year's income and
            // declaration.
            int vRokCalosc =  vWyplatyRej.dataWyplaty.Value.Year;

            decimal vDochodNarastajaco = 0;

            // Income is summed over every income code whose tax type is "P", using all KPPodatki
            // rows of this employee in the tax year.
            foreach (DataRow row in KPSlRodzPrzy.DajObiektyDlaRejestruTypPodatkuZ("P").Rows)
            {
                string vKodPrzychodu = KPSlRodzPrzy.DataRow2KPSlRodzPrzy(row).kodPrzych;
                DataTable vPodatki = KPPodatki.DajWszystko(pNrEwid, vKodPrzychodu, vRokCalosc);
                if (vPodatki != null && vPodatki.Rows.Count > 0)
                {
                    // Each row adds max(0, przychod − skladkiZUS − kosztyUzyskania −
                    // sumaOdliczOdPrzych). For example 5000 − 700 − 250 − 0 adds 4050. A row whose
                    // deductions exceed its revenue adds 0 and does not lower the total.
                    vDochodNarastajaco += vPodatki.AsEnumerable()
                    .Sum(r =>
                            Math.Max(0,
                                    Convert.ToDecimal(r["przychod"].ToString())
                                    - Convert.ToDecimal(r["skladkiZUS"])
                                    - Convert.ToDecimal(r["kosztyUzyskania"])
                                    - Convert.ToDecimal(r["sumaOdliczOdPrzych"])
                                    )
                        );

                }
            }


            //
            //  Pobieranie wartości bazowej do wyliczenia podatku
            //

            DataSet vDataSet = new DataSet();

            // Tables[0] of the data set receives the limits rows of table 1 valid on the first day
            // of the payment month.
            XKPSlowniki.KPLimityRok.DajWszystkoDlaTabeliIDaty(1, new DateTime(vWyplatyRej.dataWyplaty.Value.Year, vWyplatyRej.dataWyplaty.Value.Month, 1), vDataSet);

            // Only brackets whose MinRok is at most the income are kept, sorted ascending. With
            // MinRok 0 and 100000 and an income of 120000 both stay; with an income of 50000 only
            // the 0 row stays.
            DataRow[] vArray = (from r in vDataSet.Tables[0].AsEnumerable()
                                    where Convert.ToDecimal(r["MinRok"].ToString()) <= vDochodNarastajaco
                                    orderby Convert.ToDecimal(r["MinRok"].ToString())
                                    select r).ToArray<DataRow>();

            // When no bracket's MinRok is reached, for example when there are no rows at all, the
            // method returns false and writes nothing.
            if(!vArray.Any())
                return false;

            KPPodatkiOswiadczRok vPodOswiadczenie = KPPodatkiOswiadczRok.DajObiekt(pNrEwid, vRokCalosc);
            XKPSlowniki.KPLimityRok vSlWybuPodatkuStawka = null;

            // With a declaration whose czyOpozniacProgi is true, the bracket one below the highest
            // reached is used. In the example above that is the 0 row instead of the 100000 row; a
            // single reached bracket is used as it is. Otherwise the highest reached bracket is
            // taken.
            if (vPodOswiadczenie != null && vPodOswiadczenie.czyOpozniacProgi.Value == true)
            {
                if(vArray.Length>1)
                    vSlWybuPodatkuStawka = XKPSlowniki.KPLimityRok.DataRow2KPLimityRok(vArray[vArray.Length - 2]);
                else
                    vSlWybuPodatkuStawka = XKPSlowniki.KPLimityRok.DataRow2KPLimityRok(vArray[0]);
            }
            else
            {
                vSlWybuPodatkuStawka = XKPSlowniki.KPLimityRok.DataRow2KPLimityRok(vArray.Last());
            }

            // The rate is the stopa field read through the KPLimityBase base type.
            decimal vWartLP = ((XKPSlowniki.KPLimityBase)vSlWybuPodatkuStawka).stopa;

            // The declaration flag is read a second time here. A missing declaration counts as
            // false.
            Infra.KP.Dziedzinowa.KPPodatkiOswiadczRok vPodatKPPodatkiOswiadc = Infra.KP.Dziedzinowa.KPPodatkiOswiadczRok.DajObiekt(pNrEwid, vRokCalosc);
            bool vCzyOpozniacProgi = false;
            if (vPodatKPPodatkiOswiadc!=null)
            {
                vCzyOpozniacProgi = vPodatKPPodatkiOswiadc.czyOpozniacProgi.Value;
            }

            // When the flag is set, any rate above 18 is lowered to 18; 18 and below pass
            // unchanged.
            if (vWartLP>18 && vCzyOpozniacProgi)
            {
                vWartLP=18;
            }

            // For payment dates inside the hard-coded window, any rate below 32 becomes 17. For
            // earlier dates a rate below 32 becomes 18. For later dates, and for rates of 32 or
            // more, the rate stays as chosen; a rate of 12 paid before the window becomes 18.
            if(vWyplatyRej.dataWyplaty.Value >= new DateTime(2019,10,1) && vWyplatyRej.dataWyplaty.Value <= new DateTime(2019,12,31))
            {
                if (vWartLP < 32)
                    vWartLP = 17;
            }else if (vWyplatyRej.dataWyplaty.Value < new DateTime(2019, 10, 1) && vWartLP < 32)
            {
                vWartLP = 18;
            }

            // A fixed tax component valid on the payment date overrides everything computed above,
            // unless its czyWartoscWgTabeli is true, in which case the table-based rate stays.
            KPStaleSkladniki vKPStaleSkladnik = KPStaleSkladniki.DajSkladnikDlaNrEwidTypUmowyNrUmowyData(pNrEwid,
                                                                                        pTypUmowy,
                                                                                        pNrUmowyWyplaty,
                                                                                        vKodSkladnikaPodatek,
                                                                                        vWyplatyRej.dataWyplaty.Value);

            if (vKPStaleSkladnik != null && ! vKPStaleSkladnik.czyWartoscWgTabeli.Value)
            {
                vWartLP = vKPStaleSkladnik.wartosc.Value;
            }

            KPWyplatySkladniki vWyplatySkladnikAkt;

            // An existing tax entry gives its position id, so the write below lands on the same
            // row key.
            vWyplatySkladnikAkt = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowyWyplaty,
                vKodSkladnikaPodatek);

            int vNrPozycjiLP = 0;

            if (vWyplatySkladnikAkt != null)
            {
                vNrPozycjiLP = (int)vWyplatySkladnikAkt.idPozycjiLP;

            }
            else
            {
                // Without an existing entry the id is the list's highest position id plus one; a
                // highest id of 14 gives 15.
                vNrPozycjiLP = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy) + 1;
            }


            //
            //  Dopisanie pozycji podatek
            //

            KPWyplatySkladniki vWyplatySkladnik = new KPWyplatySkladniki();
            vWyplatySkladnik.dataCzas = DateTime.Now;
            vWyplatySkladnik.dniRobAbsencji = 0;
            vWyplatySkladnik.godzRobAbsencji = 0;
            vWyplatySkladnik.idPozycjiLP = vNrPozycjiLP;
            vWyplatySkladnik.iloscDniPracy = 0;
            // With a cost record, its company, position, cost account and order fields are turned
            // into a cost index by XIndeksKosztow.TworzNowyJezeliNieIstnieje. Without one, the
            // index is 0.
            if (vKS != null)
            {
                vWyplatySkladnik.indeksK = XIndeksKosztow.TworzNowyJezeliNieIstnieje(vKS.syZak, vKS.syStan, vKS.kontoKosztow, vKS.syZlec).indeksK;
            }
            else
            {
                vWyplatySkladnik.indeksK = 0;
            }

            vWyplatySkladnik.kodSkPl = vKodSkladnikaPodatek;
            vWyplatySkladnik.kolejnoscObliczania = 0;
            vWyplatySkladnik.kolejnoscPotracania = 0;
            vWyplatySkladnik.kursDoWalutyBilansowej = 0;
            vWyplatySkladnik.kursDoWalutyLP = 0;
            vWyplatySkladnik.kwartalNalezny = 0;
            vWyplatySkladnik.mcNalezny = pMiesiac;
            vWyplatySkladnik.mcObrach = pMiesiac;
            vWyplatySkladnik.nrAbsencji = null;
            vWyplatySkladnik.nrDokumZrodlo = "";
            vWyplatySkladnik.nrEwid = pNrEwid;
            vWyplatySkladnik.nrListy = pNrListy;
            vWyplatySkladnik.nrUmowy = pNrUmowyWyplaty;
            vWyplatySkladnik.nrUmowyWyplaty = pNrUmowyWyplaty;
            vWyplatySkladnik.nrZasilku = null;
            vWyplatySkladnik.okresAbsDo = null;
            vWyplatySkladnik.okresAbsOd = null;
            vWyplatySkladnik.okresO = pOkres;
            vWyplatySkladnik.opisPzycji = "";
            vWyplatySkladnik.pochodzenieEtap = "10";
            vWyplatySkladnik.podstDodat = pPodstDodat;
            vWyplatySkladnik.rejestrLP = pRejestr;
            vWyplatySkladnik.rokNalezny = pRok;
            vWyplatySkladnik.rokObrach = pRok;
            vWyplatySkladnik.symbDokPlac = "";
            vWyplatySkladnik.syWaluty = null;
            vWyplatySkladnik.typUmowy = pTypUmowy;
            vWyplatySkladnik.wartoscBilansowa = 0;
            vWyplatySkladnik.wartoscLP = vWartLP;
            vWyplatySkladnik.wartoscWalutyLP = 0;

            // Dopisz is tried first. Any exception from it falls back to Modyfikuj, which updates
            // the row with the same keys; this is the path when a tax entry already existed and
            // its id was reused. An exception from Modyfikuj is not caught.
            try
            {
                vWyplatySkladnik.Dopisz();
            }
            catch (Exception ex)
            {
                vWyplatySkladnik.Modyfikuj();
            }

            return true;
        }

        /// <summary>
        /// Funkcja przygotowuje dane do dopisania pozycji pożyczek pracowniczych
        /// </summary>
        private void KPLPEtap10_pozyczki(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy,
                                        int pNrEwid, string pNrUmowyWyplaty,
                                        int pIndeksK)
        {
            // The loan database comes from the global parameter ProgPS_ConnStr. A missing
            // parameter or any exception while reading it leaves an empty string, which selects
            // the user's own database through upr.DajDostepBd.
            string vConnStr = "";
            try
            {
                vConnStr = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgPS_ConnStr").tekstParam;
            }
            catch
            {
                vConnStr = "";
            }

            DostepBd vDostepBaza = null;

            if (vConnStr == null || vConnStr.Length == 0)
            {
                vDostepBaza = upr.DajDostepBd();
            }
            else
            {
                vDostepBaza = FabrykaDostepu.DajDostepBd(vConnStr);
            }

            // Database and permissions are set through calls on the RdPotrPM and KdPotrPM types
            // themselves, so they have to be set before the queries below run.
            RdPotrPM.SetBaza(vDostepBaza);
            RdPotrPM.SetUprawnienia(upr);

            KdPotrPM.SetBaza(vDostepBaza);
            KdPotrPM.SetUprawnienia(upr);

            // The loan month is the month of the list's payment date, not pRok and pMiesiac.
            DateTime vWyplaty = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy).dataWyplaty.Value;

            // The range runs from the first to the last day of the payment month, both inclusive.
            DateTime vDataOd = new DateTime(vWyplaty.Year, vWyplaty.Month, 1);
            DateTime vDataDo = vDataOd.AddMonths(1).AddDays(-1);

            // These are the loan orders whose repayment date falls inside the month; a null result
            // ends the method without writing anything.
            RdPotrPM[] vNrDyspoyzycjiPKArr = RdPotrPM.DajDataSplatyOdWPrzedziale(vDataOd, vDataDo);

            if (vNrDyspoyzycjiPKArr == null)
                return;
            for(int i = 0; i < vNrDyspoyzycjiPKArr.Length; i++)
            {
                // Each order is matched with this employee's repayment lines, using the order's
                // year and number.
                KdPotrPM[] vKdPotrPMArr = KdPotrPM.DajObiektyRokNrDyspNrEwidBezNrListy(vNrDyspoyzycjiPKArr[i].rok.Value, vNrDyspoyzycjiPKArr[i].nrDyspozycji.Value, pNrEwid);

                if (vKdPotrPMArr != null)
                {
                    for (int j = 0; j < vKdPotrPMArr.Length; j++)
                    {


                        // The source document number is the order year, a slash and the order
                        // number padded to five digits: year Y with order 42 gives "Y/00042".
                        string vNrDokum = vKdPotrPMArr[j].rok.Value + @"/" + vKdPotrPMArr[j].nrDyspozycji.Value.ToString("00000");

                        // Each line gives two entries, the installment under skl_KwotaRaty and the
                        // interest under skl_KwotaOdsetek, both described by nrParyFK. The due
                        // year and month come from the payment month. A zero amount is skipped
                        // inside DopiszWyplatyPM, so a line without interest adds only the
                        // installment.
                        DopiszWyplatyPM(pRejestr, pOkres, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowyWyplaty, pIndeksK,
                            vKdPotrPMArr[j].skl_KwotaRaty, vNrDokum, vKdPotrPMArr[j].nrParyFK, "10", vKdPotrPMArr[j].kwotaRaty.Value,
                            vDataOd.Year,
                            vDataOd.Month);
                        DopiszWyplatyPM(pRejestr, pOkres, pRok, pMiesiac, pNrListy, pNrEwid, pNrUmowyWyplaty, pIndeksK,
                            vKdPotrPMArr[j].skl_KwotaOdsetek, vNrDokum, vKdPotrPMArr[j].nrParyFK, "10", vKdPotrPMArr[j].kwotaOdsetek.Value,
                            vDataOd.Year,
                            vDataOd.Month);

                        // The loan line is stamped in the loan database with the settlement year
                        // and month, this list number, the payment date as yyyyMMdd and the
                        // upper-cased operator login, then saved.
                        vKdPotrPMArr[j].rokObrach = pRok;
                        vKdPotrPMArr[j].miesiacObrach = pMiesiac;
                        vKdPotrPMArr[j].nrListy = pNrListy;
                        vKdPotrPMArr[j].dataListyPlac = vWyplaty.ToString("yyyyMMdd");
                        vKdPotrPMArr[j].operatorPlac = upr.Login.ToUpper();
                        vKdPotrPMArr[j].Modyfikuj();
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one loan entry, with podstDodat 'P', document symbol "PP", contract type '1' and
        /// exchange rate 1 always set here. The same amount goes into the balance, list and
        /// list-currency value fields.
        /// </summary>
        private void DopiszWyplatyPM(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy,
                                        int pNrEwid, string pNrUmowyWyplaty,
                                        int pIndeksK, string pKodSkPl, string pNrDokum, string pOpisPozycji, string pEtap,
                                        decimal pWartosc, int pRokNalezny, int pMiesNalezny)
        {
            const decimal vKursDoWalutyBilansowej = 1;
            // A zero amount writes nothing.
            if (pWartosc == 0)
                return;
            KPWyplatySkladniki vWyplatySkladnik = new KPWyplatySkladniki();
            vWyplatySkladnik.dataCzas = DateTime.Now;
            vWyplatySkladnik.dniRobAbsencji = 0;
            vWyplatySkladnik.godzRobAbsencji = 0;
            vWyplatySkladnik.idPozycjiLP = 0;
            vWyplatySkladnik.iloscDniPracy = 0;
            vWyplatySkladnik.indeksK = pIndeksK;
            vWyplatySkladnik.kodSkPl = pKodSkPl;
            vWyplatySkladnik.kolejnoscObliczania = 0;
            vWyplatySkladnik.kolejnoscPotracania = 0;
            vWyplatySkladnik.kursDoWalutyBilansowej = vKursDoWalutyBilansowej;
            vWyplatySkladnik.kursDoWalutyLP = 0;
            vWyplatySkladnik.kwartalNalezny = 0;
            vWyplatySkladnik.mcNalezny = pMiesNalezny;
            vWyplatySkladnik.mcObrach = pMiesiac;
            vWyplatySkladnik.nrAbsencji = null;
            vWyplatySkladnik.nrDokumZrodlo = pNrDokum;
            vWyplatySkladnik.nrEwid = pNrEwid;
            vWyplatySkladnik.nrListy = pNrListy;
            vWyplatySkladnik.nrUmowy = pNrUmowyWyplaty;
            vWyplatySkladnik.nrUmowyWyplaty = pNrUmowyWyplaty;
            vWyplatySkladnik.nrZasilku = null;
            vWyplatySkladnik.okresAbsDo = null;
            vWyplatySkladnik.okresAbsOd = null;
            vWyplatySkladnik.okresO = pOkres;
            vWyplatySkladnik.opisPzycji = pOpisPozycji;
            vWyplatySkladnik.pochodzenieEtap = pEtap;
            vWyplatySkladnik.podstDodat = 'P';
            vWyplatySkladnik.rejestrLP = pRejestr;
            vWyplatySkladnik.rokNalezny = pRokNalezny;
            vWyplatySkladnik.rokObrach = pRok;
            vWyplatySkladnik.symbDokPlac = "PP";

            try
            {
                // The currency comes from the component dictionary; any exception there, for
                // example an unknown code, falls back to "PLN".
                vWyplatySkladnik.syWaluty = XSlSkPl.DajObiekt(pKodSkPl).syWaluty;
            }
            catch
            {
                vWyplatySkladnik.syWaluty = "PLN";
            }

            vWyplatySkladnik.typUmowy = '1';
            vWyplatySkladnik.wartoscBilansowa = pWartosc;
            vWyplatySkladnik.wartoscLP = pWartosc;
            vWyplatySkladnik.wartoscWalutyLP = pWartosc;

            vWyplatySkladnik.DopiszAutoLP();
        }

        /// <summary>
        /// Wycofuje pożyczki dla wszystkich pracowników
        /// (np. gdy odznaczymy opcję ewidencjonuj wpłaty do FK)
        /// </summary>
        private void KPLPEtap10_pozyczkiWycofajWszystko(int pRok, int pMiesiac, int pNrListy)
        {
            // Uses the same database choice as KPLPEtap10_pozyczki, then has KdPotrPM withdraw the
            // repayments of every employee on the given year, month and list.
            string vConnStr = "";
            try
            {
                vConnStr = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgPS_ConnStr").tekstParam;
            }
            catch
            {
                vConnStr = "";
            }

            DostepBd vDostepBaza = null;

            if (vConnStr == null || vConnStr.Length == 0)
            {
                vDostepBaza = upr.DajDostepBd();
            }
            else
            {
                vDostepBaza = FabrykaDostepu.DajDostepBd(vConnStr);
            }

            // KdPotrPM has to point at the chosen database before the withdrawal call.
            KdPotrPM.SetBaza(vDostepBaza);
            KdPotrPM.SetUprawnienia(upr);

            KdPotrPM.WycofajWyplateWszystkich(pRok, pMiesiac, pNrListy);

        }

        /// <summary>
        /// Wycofuje pożyczki dla numeru karty
        /// (np. gdy odznaczymy opcję w formularzu obliczeń ewidencjonuj wpłaty do FK)
        /// </summary>
        private void KPLPEtap10_pozyczkiWycofajNrEwid(int pRok, int pMiesiac, int pNrListy, int pNrEwid)
        {
            // Same database choice as above, but the withdrawal covers only one employee on the
            // list.
            string vConnStr = "";
            try
            {
                vConnStr = GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "ProgPS_ConnStr").tekstParam;
            }
            catch
            {
                vConnStr = "";
            }

            DostepBd vDostepBaza = null;

            if (vConnStr == null || vConnStr.Length == 0)
            {
                vDostepBaza = upr.DajDostepBd();
            }
            else
            {
                vDostepBaza = FabrykaDostepu.DajDostepBd(vConnStr);
            }

            KdPotrPM.SetBaza(vDostepBaza);
            KdPotrPM.SetUprawnienia(upr);

            // Only the year, month, list number and employee number are passed to the withdrawal;
            // register and period are not passed.
            KdPotrPM.WycofajWyplateNrEwid(pRok, pMiesiac, pNrListy, pNrEwid);

        }

        /// <summary>
        /// Writes hours worked from the time records into one entry per work component. The
        /// contract type is always '1'. An empty pnrUmowyUmowy falls back to the payroll contract
        /// number for reading the time records.
        /// </summary>
        private void KPLPEtap10_CzasPracy(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy,
                                        int pNrEwid, string pNrUmowyWyplaty, char pPodstDodat,
                                        int pIndeksK, string pnrUmowyUmowy = "")
        {

            char vTypUmowy = '1';
            if (pnrUmowyUmowy == "")
            {
                pnrUmowyUmowy = pNrUmowyWyplaty;
            }

            // The time records are loaded into vHarmonogramySuro.KPCzPEwid, turned into per-day
            // work data and then summed into hours per pay component. Each step uses the previous
            // one's result.
            CntrlHarmonogramy vCntrlHarmonogramy = new CntrlHarmonogramy(upr);
            DSHarmonogramy vHarmonogramySuro = new DSHarmonogramy();
            UmowaIdentyfikator vUmowaIdentyfikator = new UmowaIdentyfikator(pNrEwid, vTypUmowy, pnrUmowyUmowy);
            RokMiesiac vRokMiesiac = new RokMiesiac(pRok, pMiesiac);
            vCntrlHarmonogramy.DajDaneEwidencjaCzasuPracy(vHarmonogramySuro.KPCzPEwid, vUmowaIdentyfikator, vRokMiesiac);
            // zebranie wszystkich danych w użytecznej postaci
            KPCzPEwidWydrukDanePracy[] vWydrukDanePracy = vCntrlHarmonogramy.DajDaneDoWydrukuKPCzPEwid(vUmowaIdentyfikator, vRokMiesiac, vHarmonogramySuro.KPCzPEwid);
            // wyliczenie wydruku zestawienia wg. składników pracy
            KPCzPEwidWydrukZestawienieWgSklanikow vWartosciZestawieniaWgSKL = vCntrlHarmonogramy.WyliczGodzinyPracySkladnikowKPCzpEwidWydruk(vWydrukDanePracy);

            // First pass: for every component code, an entry on this list, cost index and contract
            // is deleted only when it came from stage 10. Entries from any other stage stay.
            for (int i = 0; i < vWartosciZestawieniaWgSKL.SkladnikiPracy.Length; i++)
            {
                KPWyplatySkladniki vWyplatySkladnikSkasuj = KPWyplatySkladniki.DajDlaNrEwidKodSkladnikaIndeksK(
                                                                                        pOkres,
                                                                                        pRejestr,
                                                                                        pRok,
                                                                                        pMiesiac,
                                                                                        pNrListy,
                                                                                        pNrEwid,
                                                                                        vWartosciZestawieniaWgSKL.SkladnikiPracy[i].KodSkladnika,
                                                                                        pIndeksK,
                                                                                        pNrUmowyWyplaty);
                if (vWyplatySkladnikSkasuj != null)
                    if (vWyplatySkladnikSkasuj.pochodzenieEtap == "10")
                        vWyplatySkladnikSkasuj.Usun();

            }

            // Second pass: a stage-10 entry deleted above is now not found, so a new zero entry is
            // inserted. An entry from another stage fails the condition and gets no hours.
            for (int i = 0; i < vWartosciZestawieniaWgSKL.SkladnikiPracy.Length; i++)
            {
                KPWyplatySkladniki vWyplatySkladnik = KPWyplatySkladniki.DajDlaNrEwidKodSkladnikaIndeksK(
                                                                                        pOkres,
                                                                                        pRejestr,
                                                                                        pRok,
                                                                                        pMiesiac,
                                                                                        pNrListy,
                                                                                        pNrEwid,
                                                                                        vWartosciZestawieniaWgSKL.SkladnikiPracy[i].KodSkladnika,
                                                                                        pIndeksK,
                                                                                        pNrUmowyWyplaty);
                // The stage-10 branch here is reached only when a component code appears more than
                // once in SkladnikiPracy; the later hours then add onto the row created earlier in
                // this loop.
                if ((vWyplatySkladnik == null) || (vWyplatySkladnik.pochodzenieEtap == "10"))
                {
                    if (vWyplatySkladnik == null)
                    {
                        //
                        //  Dopisanie pozycji ze skaldnikiem pracy
                        //

                        vWyplatySkladnik = new KPWyplatySkladniki();
                        vWyplatySkladnik.dataCzas = DateTime.Now;
                        vWyplatySkladnik.dniRobAbsencji = 0;
                        vWyplatySkladnik.godzRobAbsencji = 0;
                        vWyplatySkladnik.idPozycjiLP = 0;
                        vWyplatySkladnik.iloscDniPracy = 0;
                        vWyplatySkladnik.indeksK = pIndeksK;
                        vWyplatySkladnik.kodSkPl = vWartosciZestawieniaWgSKL.SkladnikiPracy[i].KodSkladnika;
                        vWyplatySkladnik.kolejnoscObliczania = 0;
                        vWyplatySkladnik.kolejnoscPotracania = 0;
                        vWyplatySkladnik.kursDoWalutyBilansowej = 0;
                        vWyplatySkladnik.kursDoWalutyLP = 0;
                        vWyplatySkladnik.kwartalNalezny = 0;
                        vWyplatySkladnik.mcNalezny = pMiesiac;
                        vWyplatySkladnik.mcObrach = pMiesiac;
                        vWyplatySkladnik.nrAbsencji = null;
                        vWyplatySkladnik.nrDokumZrodlo = "";
                        vWyplatySkladnik.nrEwid = pNrEwid;
                        vWyplatySkladnik.nrListy = pNrListy;
                        vWyplatySkladnik.nrUmowy = pNrUmowyWyplaty;
                        vWyplatySkladnik.nrUmowyWyplaty = pNrUmowyWyplaty;
                        vWyplatySkladnik.nrZasilku = null;
                        vWyplatySkladnik.okresAbsDo = null;
                        vWyplatySkladnik.okresAbsOd = null;
                        vWyplatySkladnik.okresO = pOkres;
                        vWyplatySkladnik.opisPzycji = "";
                        vWyplatySkladnik.pochodzenieEtap = "10";
                        vWyplatySkladnik.podstDodat = pPodstDodat;
                        vWyplatySkladnik.rejestrLP = pRejestr;
                        vWyplatySkladnik.rokNalezny = pRok;
                        vWyplatySkladnik.rokObrach = pRok;
                        vWyplatySkladnik.symbDokPlac = "";
                        vWyplatySkladnik.syWaluty = null;
                        vWyplatySkladnik.typUmowy = vTypUmowy;
                        vWyplatySkladnik.wartoscBilansowa = 0;
                        vWyplatySkladnik.wartoscLP = 0;
                        vWyplatySkladnik.wartoscWalutyLP = 0;
                        // The position number returned by DopiszAutoLP is stored back so that
                        // Modyfikuj below updates the row just inserted.
                        int vNrPSDotychczas = vWyplatySkladnik.DopiszAutoLP();
                        vWyplatySkladnik.idPozycjiLP = vNrPSDotychczas;
                    }

                    // suro dodanie czasu pracy do wyplaty

                    // najpierw utworzenie struktury w czasie na godziny z formatu xml
                    WymiarCzasuHMS vWCzasu = WymiarCzasuHMS.FromInfraSqlHM(vWartosciZestawieniaWgSKL.SkladnikiPracy[i].Godziny);
                    // The component's hours are turned into a WymiarCzasuHMS, and its DecimalHM is
                    // added to the entry's value before saving.
                    vWyplatySkladnik.wartoscLP += vWCzasu.DecimalHM;
                    vWyplatySkladnik.Modyfikuj();
                }
            }
        }

        #endregion
    }
}
