/*
 * Counts employment days from contract periods and outside work periods, subtracts absences, and
 * stores the resulting start date dataCiagl in one KPUPStaz record per kind listed in
 * KPStazNaglowki. WyliczStaze drives this for each kind. It calls KPDodajUP twice, merges the
 * results with KPDodajPrzedzialy, adds outside periods through KPDodajOP and merges again. It then
 * updates the stored record or inserts a new one. KPSkladniki_Daj_Staz later reads a stored record
 * and picks the amount from KPUPStaz.LICZWYMIARST for the end of the previous or the current
 * month. The controller also reuses one FrmKPZATR_STAZ window, which is opened after the
 * chosen-person collection is filled.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;
using Infra.Typy;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Shares the parent CtrlKPZATR and its chosen person. Every day count in this class counts
    /// both ends of a period, so a period from the 1st to the 10th adds ten days.
    /// </summary>
    public class CtrlKPZATR_STAZ : CtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Constant values returned unchanged by the two overrides below.
        /// </summary>
        public const String idElementKolekcji = "KPZATR_STAZ";
        public const String opismenuElementKolekcji = "Staż pracy";
        public override string IDElementKolekcji
        {
            get
            {
                return idElementKolekcji;
            }
        }

        public override string OPISMENUElementKolekcji
        {
            get
            {
                return opismenuElementKolekcji;
            }
        }

        /// <summary>
        /// Kept between calls so that repeated opens reuse the same form. It is replaced only when
        /// OtwarcieOknaDoEdycji finds it unusable.
        /// </summary>
        FrmKPZATR_STAZ oknoEdycji = null;

        /// <summary>
        /// Fills the chosen-person collection from the selection data set first, and only then
        /// opens or reuses the window.
        /// </summary>
        public void WywolanieKPZATR_STAZ(Form oknowywolujace)
        {
            CntrlKPZATR.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace);
        }

        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // A form that is null, being disposed or unable to take focus is replaced by a new
            // one. Otherwise the existing form is opened again.
            if (oknoEdycji == null || oknoEdycji.Disposing || !oknoEdycji.CanFocus)
            {
                oknoEdycji = new FrmKPZATR_STAZ(this);

            }
            oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

        CtrlKPZATR cntrlKPZATR;
        public CtrlKPZATR CntrlKPZATR
        {
            get
            {
                return cntrlKPZATR;
            }
        }

        /// <summary>
        /// Reports success without loading any data.
        /// </summary>
        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            return true;
        }



        /// <summary>
        /// Keeps the parent controller for the CntrlKPZATR property and copies its chosen person
        /// into the inherited wybranaosobaXKOP field.
        /// </summary>
        public CtrlKPZATR_STAZ(CtrlKPZATR cntrlKPZATR)
            : base(cntrlKPZATR)
        {
            this.cntrlKPZATR = cntrlKPZATR;
            this.wybranaosobaXKOP = cntrlKPZATR.WybranaOsoba;
        }


        /// <summary>
        /// Returns 0 when there is no contract, and the stored record's nrTablicySt when a record
        /// exists. Otherwise, for a statusZatrudn equal to StatusZatrudnieniaPracownik.Symbol, it
        /// returns 2 when pierwszaPraca is set and rokstazu equals the contract's start year, and 1
        /// in all other cases. Any other status leaves 0. Example: start 2023-05-01 with
        /// pierwszaPraca true gives 2 for rokstazu 2023 and 1 for rokstazu 2024.
        /// </summary>
        public static int Oblicz_NrTablicySt(int rokstazu, KPKUPiC kpkupic, KPUPStaz kpupstaz)
        {
            int nrtablicyst = 0;

            if (kpkupic == null)
                nrtablicyst = 0;
            else
            {
                if (kpupstaz == null)
                {
                    if (kpkupic.statusZatrudn == StatusZatrudnienia.StatusZatrudnieniaPracownik.Symbol)
                    {
                        if (kpkupic.pierwszaPraca == true && rokstazu == kpkupic.dataUmowyOd.Year)
                            nrtablicyst = 2;
                        else
                            nrtablicyst = 1;
                    }
                }
                else
                    nrtablicyst = kpupstaz.nrTablicySt;
            }

            return nrtablicyst;
        }

        /// <summary>
        /// Metoda generuje wymiar.
        /// </summary>
        public KPStazTWymiary Oblicz_WymiarDlaStazu(string kodskl, int rodzstazu, int nrtablicyst, decimal stazLM)
        {
            // The header found by kind and kodskl only decides whether there is a result: without
            // a header the method returns null. Otherwise the row is chosen by kind, table number
            // and stazLM alone, so kodskl does not change which row comes back.
            KPStazNaglowki naglowiekSt = KPStazNaglowki.DajObiektDlaRodzStazuKodSkl(rodzstazu, kodskl);

            if (naglowiekSt == null)
                return null;

            return KPStazTWymiary.DajObiekt(rodzstazu, nrtablicyst, stazLM);
        }


        /// <summary>
        /// Metoda znajduje staz na podstawi wprowadzonych danych.
        /// </summary>
        public KPUPStaz FindStazWgRodzStazu(KPKUPiC kpkupic, int rodzstazu)
        {
            // The record is found by the contract's nrEwid, typUmowy and nrUmowy plus the kind, so
            // kpkupic must not be null.
            return KPUPStaz.DajObiekt(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, rodzstazu);
        }


        /// <summary>
        /// Builds the outside work periods. The rows that KPObcyPrac loads into ds for this person,
        /// kind and dataStop become periods, which are merged and then lose any overlap with
        /// listaPrzedzialowUP, the merged contract periods passed in by WyliczStaze.
        /// dniZatrudnienia counts the days before absences are removed and dniPracy the days after.
        /// listaPrzedzialow holds the periods that remain. Any exception returns false, and the
        /// outputs may then hold partial values.
        /// </summary>
        public bool KPDodajOP(int nrEwid, int rodzStaz, DateTime dataStop, PrzedzialCzasu[] listaPrzedzialowUP, DateTime dataBazowaUP, out PrzedzialCzasu[] listaPrzedzialow, out int dniZatrudnienia, out int dniPracy)
        {
            bool success = true;

            listaPrzedzialow = null;
            dniZatrudnienia = 0;
            dniPracy = 0;

            try
            {
                DSKPAbsencStaz_Generuj ds = new DSKPAbsencStaz_Generuj();
                KPObcyPrac.DajWszystkoNrEwidDataOdRodzStazuKPObcyPracZaliczTrue(nrEwid, dataStop, rodzStaz, ds);
                PrzedzialCzasu[] przedzialy = new PrzedzialCzasu[ds.KPObcyPrac.Rows.Count];

                for (int i = 0; i < ds.KPObcyPrac.Rows.Count; i++)
                {
                    DataRow dr = ds.KPObcyPrac.Rows[i];
                    // Both row values are cast directly to DateTime, so a DBNull in DzZatrOd or
                    // DzZatrDo throws and the method returns false.
                    przedzialy[i] = new PrzedzialCzasu((DateTime)dr["DzZatrOd"], (DateTime)dr["DzZatrDo"]);
                }

                //delta okresu pracy
                przedzialy = PrzedzialCzasu.Scal(przedzialy);
                // Removing contract time here keeps it from being counted twice when WyliczStaze
                // later joins the contract and outside periods.
                przedzialy = PrzedzialCzasu.Roznica(przedzialy, listaPrzedzialowUP);
                PrzedzialCzasu[] przedzialyZatrLong = przedzialy;

                PrzedzialCzasu[] przedzialyZatr;
                //okres pocz¹tkowy staz OP
                przedzialyZatr = new PrzedzialCzasu[] { new PrzedzialCzasu(dataBazowaUP.AddDays(-1), DateTime.Today.AddDays(1).Subtract(dataBazowaUP)) };
                przedzialy = PrzedzialCzasu.Roznica(przedzialyZatrLong, przedzialyZatr);

                foreach (PrzedzialCzasu przedzial in przedzialy)
                {
                    dniZatrudnienia += (przedzial.WyliczDlugosc().Days + 1);
                }


                KPAbsencStaz.DajAbsencjeDlaNrEwidRodzStazDataOdOdliczTrue(nrEwid, rodzStaz, dataStop, ds);

                //delta absencji
                PrzedzialCzasu[] przedzialyAbs = new PrzedzialCzasu[ds.KPAbsencStaz.Count];
                for (int i = 0; i < przedzialyAbs.Length; i++)
                {
                    DSKPAbsencStaz_Generuj.KPAbsencStazRow dr = ds.KPAbsencStaz[i];
                    // An absence end before the year 1900 is treated as still open and replaced
                    // with today.
                    przedzialyAbs[i] = new PrzedzialCzasu(dr.OdlOkrOd, dr.OdlOkrDo.Year < 1900 ? DateTime.Today : dr.OdlOkrDo);
                }
                przedzialyAbs = PrzedzialCzasu.Scal(przedzialyAbs);

                // The absences are merged first, so overlapping absences reach RoznicaBezBrzeguDni
                // as a single period. What remains is both the returned list and the source of
                // dniPracy.
                listaPrzedzialow = PrzedzialCzasu.RoznicaBezBrzeguDni(przedzialy, przedzialyAbs);
                foreach (PrzedzialCzasu przedzial in listaPrzedzialow)
                {
                    dniPracy += (przedzial.WyliczDlugosc().Days + 1);
                }

            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Joins two period lists, cuts every period so it ends no later than dataBazowa, merges
        /// what is left and counts its days. Example with dataBazowa 2024-03-31: the period
        /// 2024-03-01 to 2024-04-15 becomes 2024-03-01 to 2024-03-31 and counts 31 days, while
        /// 2024-04-02 to 2024-04-10 is dropped. A null input list throws, and the method returns
        /// false.
        /// </summary>
        public bool KPDodajPrzedzialy(DateTime dataBazowa, PrzedzialCzasu[] listaPrzedzialow1, PrzedzialCzasu[] listaPrzedzialow2, out PrzedzialCzasu[] listaPrzedzialowWynik, out int dniPracy)
        {
            bool success = true;

            listaPrzedzialowWynik = null;
            dniPracy = 0;

            try
            {
                // The combined array holds list 1 first and list 2 from offset
                // listaPrzedzialow1.Length onward.
                PrzedzialCzasu[] przedzialy = new PrzedzialCzasu[listaPrzedzialow1.Length + listaPrzedzialow2.Length];
                for (int i = 0; i < listaPrzedzialow1.Length; i++)
                {
                    przedzialy[i] = listaPrzedzialow1[i];
                }
                for (int i = 0; i < listaPrzedzialow2.Length; i++)
                {
                    przedzialy[i + listaPrzedzialow1.Length] = listaPrzedzialow2[i];
                }

                for (int i = 0; i < przedzialy.Length; i++)
                {
                    PrzedzialCzasu przedzial = przedzialy[i];

                    // A period that starts after the base date is cleared. A period that only ends
                    // after it is cut back to end on the base date.
                    if (przedzial.DataOd > dataBazowa)
                        przedzialy[i] = null;

                    else if (przedzial.DataDo > dataBazowa)
                        przedzialy[i] = new PrzedzialCzasu(przedzial.DataOd, dataBazowa);
                }

                listaPrzedzialowWynik = PrzedzialCzasu.Scal(przedzialy);

                foreach (PrzedzialCzasu przedzial in listaPrzedzialowWynik)
                {
                    dniPracy += (przedzial.WyliczDlugosc().Days + 1);
                }
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Loads the contracts matching podstDod, typUmowy, person, kind and dataStop into ds,
        /// turns each into a period from DataUmowyOd to DataZakoncz, merges them and counts
        /// dniZatrudnienia. It then loads the absences for the same filters, merges them and
        /// subtracts them, which gives the returned periods and dniPracy. WyliczStaze calls it with
        /// podstDod 'P' and with 'D'. Any exception returns false.
        /// </summary>
        public bool KPDodajUP(int nrEwid, char typUmowy, int rodzStaz, char podstDod, DateTime dataStop, out PrzedzialCzasu[] przedzialy, out int dniZatrudnienia, out int dniPracy)
        {
            bool success = true;

            dniZatrudnienia = 0;
            przedzialy = null;
            dniPracy = 0;

            try
            {
                DSKPAbsencStaz_Generuj ds = new DSKPAbsencStaz_Generuj();
                KPKUPiC.DajWszystko_PodstDodat_DataUmowyOd_DataZakonczNotNull_KpKupisStazZaliczTrue_TypUmowy_NrEwid(podstDod, nrEwid, typUmowy, dataStop, rodzStaz, ds);
                przedzialy = new PrzedzialCzasu[ds.KPKUPiC.Count];

                for (int i = 0; i < przedzialy.Length; i++)
                {
                    DSKPAbsencStaz_Generuj.KPKUPiCRow dr = ds.KPKUPiC[i];
                    PrzedzialCzasu przedzial = new PrzedzialCzasu(dr.DataUmowyOd, dr.DataZakoncz);
                    przedzialy[i] = przedzial;
                }

                // Merging before counting keeps overlapping contracts from adding the same days
                // twice.
                przedzialy = PrzedzialCzasu.Scal(przedzialy);
                foreach (PrzedzialCzasu przedzial in przedzialy)
                {
                    dniZatrudnienia += (przedzial.WyliczDlugosc().Days + 1);
                }

                KPAbsencStaz.DajAbsencjeDlaNrEwidRodzStazDataOdPodstDodOdliczTrueTypUmowy(nrEwid, rodzStaz, dataStop, podstDod, typUmowy, ds);
                PrzedzialCzasu[] przedzialyAbs = new PrzedzialCzasu[ds.KPAbsencStaz.Count];
                for (int i = 0; i < przedzialyAbs.Length; i++)
                {
                    DSKPAbsencStaz_Generuj.KPAbsencStazRow dr = ds.KPAbsencStaz[i];
                    // As in KPDodajOP, an absence end before the year 1900 is replaced with today.
                    PrzedzialCzasu przedzialAbs = new PrzedzialCzasu(dr.OdlOkrOd, dr.OdlOkrDo.Year < 1900 ? DateTime.Today : dr.OdlOkrDo);
                    przedzialyAbs[i] = przedzialAbs;
                }
                przedzialyAbs = PrzedzialCzasu.Scal(przedzialyAbs);

                przedzialy = PrzedzialCzasu.RoznicaBezBrzeguDni(przedzialy, przedzialyAbs);

                foreach (PrzedzialCzasu przedzial in przedzialy)
                {
                    dniPracy += (przedzial.WyliczDlugosc().Days + 1);
                }
            }
            catch
            {
                success = false;
            }

            return success;
        }


        /// <summary>
        /// Inserts a default record for this contract and kind only when none exists. An existing
        /// record is left unchanged, and the method still returns true. Any exception from the
        /// contract lookup or from the save returns false.
        /// </summary>
        public bool KPUPStaz_Dopisz(int nrEwid, int rodzStaz, char typUmowy, string nrUmowy)
        {
            try
            {
                KPKUPiC kpKUPiC = KPKUPiC.DajObiekt(typUmowy, nrEwid, nrUmowy);

                if (KPUPStaz.DajObiekt(nrEwid, typUmowy, nrUmowy, rodzStaz) == null)
                {
                    // The zalicz value depends on the kind. Kind 1 gives false and kind 2 gives
                    // true. Kind 5 gives true only for statusZatrudn "T". Any other kind above 2
                    // gives true for "P" or "U". Kinds below 1 stay false. The value is stored as
                    // 'T' or 'N'.
                    bool zalicz = false;

                    if (rodzStaz == 1)
                        zalicz = false;
                    else if (rodzStaz == 2)
                        zalicz = true;
                    else
                    {
                        if (rodzStaz > 2 && rodzStaz != 5)
                        {
                            if (kpKUPiC.statusZatrudn == "P" || kpKUPiC.statusZatrudn == "U")
                                zalicz = true;
                            else
                                zalicz = false;
                        }
                        if (rodzStaz == 5)
                        {
                            if (kpKUPiC.statusZatrudn == "T")
                                zalicz = true;
                            else
                                zalicz = false;
                        }
                    }

                    // dataCiagl (F9) and DataUprWyplaty (F14) both start at the contract start
                    // date, the day counts are zero and lLMMDD is "00:00:00". WyliczStaze updates
                    // such a record when it runs for the same contract and kind.
                    KPUPStaz staz = new KPUPStaz(
                        nrEwid, //F1
                        typUmowy,//F2
                        nrUmowy,//F3
                        rodzStaz, //F4
                        (zalicz) ? 'T' : 'N', //F5
                        new DateTime(1, 1, 1), //F6
                        new DateTime(1, 1, 1), //F7
                        "00:00:00", //F8
                        kpKUPiC.dataUmowyOd, //DataCiagl F9
                        0,//F10
                        0,//F11
                        0,//F12
                        0,//F13
                        kpKUPiC.dataUmowyOd, //DataUprWyplaty F14
                        CntrlKPZATR.UprawnieniaOperatora.Login,//F15
                        DateTime.Now);//F16                    

                    staz.Dopisz();
                }
                return true;
            }
            catch
            {
                return false;
            }

        }



        /// <summary>
        /// Resolves the header by kodSkl and passes it to the overload below.
        /// </summary>
        public static void KPSkladniki_Daj_Staz(bool zeStazemPowiazanym, string kodSkl, int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany, out decimal wymiarStazu)
        {
            KPStazNaglowki nag = KPStazNaglowki.DajObiektDlaKodSkl(kodSkl);

            KPSkladniki_Daj_Staz(zeStazemPowiazanym, nag, nrEwid, typUmowy, nrUmowy, dataZmiany, out wymiarStazu);
        }

        /// <summary>
        /// Computes the amount for the month of dataZmiany from the stored record of the header's
        /// kind. Two values are worked out: one from dataCiagl to the last day of the previous
        /// month, and one to the last day of dataZmiany's month. dzienObliczWymiaruPlace chooses
        /// between them. The result is 0 when there is no stored record or when the selector
        /// matches no case.
        /// </summary>
        public static void KPSkladniki_Daj_Staz(bool zeStazemPowiazanym, KPStazNaglowki nag, int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany, out decimal wymiarStazu)
        {
            KPUPStaz staz = KPUPStaz.DajObiekt(nrEwid, typUmowy, nrUmowy, nag.rodzStazu);

            if (staz == null)
            {
                wymiarStazu = 0;
                return;
            }

            decimal wymiarStazuMie1 = 0.00M;
            decimal wymiarStazuMie2 = 0.00M;

            decimal lLMMDD1 = 0;
            decimal lLMMDD2 = 0;

            decimal lLMMDD1Pow = 0;
            decimal lLMMDD2Pow = 0;

            wymiarStazu = 0.00M;

            DateTime dataCiaglP1 = staz.dataCiagl;
            // For dataZmiany 2024-03-18 this end date is 2024-02-29, the last day of the previous
            // month.
            WymiarCzasuLMD wymLMMDD1 = new WymiarCzasuLMD(dataCiaglP1, new DateTime(dataZmiany.Year, dataZmiany.Month, 1).AddDays(-1));
            lLMMDD1 = wymLMMDD1.DecimalLM;

            //Ta fragment wprowadza scalanie wymiarów dla wzajemnie uzupe³niaj¹cych siê pol.
            if (nag.rodzStazPowiazany > 0 && zeStazemPowiazanym == true)
            {
                // When this is requested and the header names a linked kind, that kind's stored
                // record is measured up to the same date and added below.
                lLMMDD1Pow = KPUPStaz.LICZSTAZ(KPUPStaz.DajObiekt(nrEwid, typUmowy, nrUmowy, nag.rodzStazPowiazany), new DateTime(dataZmiany.Year, dataZmiany.Month, 1).AddDays(-1));
            }

            if (lLMMDD1Pow > 0M)
            {
                lLMMDD1 += lLMMDD1Pow;
                // The fraction is treated as a count in hundredths that wraps at twelve. Example:
                // 3.07 + 2.08 = 5.15, and its fraction 0.15 exceeds 0.11, so the value becomes
                // 6.03. One carry covers any sum of two fractions up to 0.11 each.
                if (lLMMDD1 % 1 > 0.11M)
                {
                    lLMMDD1 += 1;
                    lLMMDD1 -= 0.12M;
                }
            }

            KPStazTWymiary fld_st1_st2 = KPUPStaz.LICZWYMIARST(staz, lLMMDD1);
            try
            {
                // If LICZWYMIARST returns null, reading wymiar throws, the empty catch swallows
                // the exception and this value stays 0.
                wymiarStazuMie1 = fld_st1_st2.wymiar;
            }
            catch { }

            DateTime dataCiaglP2 = staz.dataCiagl;
            // For dataZmiany 2024-03-18 this end date is 2024-03-31, the last day of that month.
            WymiarCzasuLMD wymLMMDD2 = new WymiarCzasuLMD(dataCiaglP2, new DateTime(dataZmiany.Year, dataZmiany.Month, 1).AddMonths(1).AddDays(-1));
            lLMMDD2 = wymLMMDD2.DecimalLM;

            //Ta fragment wprowadza scalanie wymiarów dla wzajemnie uzupe³niaj¹cych siê pol.
            if (nag.rodzStazPowiazany > 0 && zeStazemPowiazanym == true)
            {
                KPUPStaz stpow = KPUPStaz.DajObiekt(nrEwid, typUmowy, nrUmowy, nag.rodzStazPowiazany);
                lLMMDD2Pow = KPUPStaz.LICZSTAZ(stpow, new DateTime(dataZmiany.Year, dataZmiany.Month, 1).AddMonths(1).AddDays(-1)); // staz powiazany
            }

            if (lLMMDD2Pow > 0M)
            {
                lLMMDD2 += lLMMDD2Pow;
                if (lLMMDD2 % 1 > 0.11M)
                {
                    lLMMDD2 += 1;
                    lLMMDD2 -= 0.12M;
                }
            }

            KPStazTWymiary fld_st1_st2_2 = KPUPStaz.LICZWYMIARST(staz, lLMMDD2);
            try
            {
                wymiarStazuMie2 = fld_st1_st2_2.wymiar;
            }
            catch { }


            //wymiarStazu wg dnia obliczania wymiaru
            switch (nag.dzienObliczWymiaruPlace)
            {
                // '1' takes the value at the end of the previous month and '2' the value at the
                // end of the current month.
                case '1':
                    wymiarStazu = wymiarStazuMie1;
                    break;
                case '2':
                    wymiarStazu = wymiarStazuMie2;
                    break;
                case '3':
                    // '3' uses the previous month's value only in the month of dataCiagl's
                    // anniversary, and only before the day before the anniversary day. Example:
                    // dataCiagl 2010-03-20 sets the cut-off to 2024-03-19. dataZmiany 2024-03-18
                    // takes the previous month's value, and 2024-03-19 takes the current one.
                    // Every other month takes the current one.
                    if (dataZmiany.Month == staz.dataCiagl.Month)
                    {
                        // The anniversary day is capped at the last day of this month, for
                        // example February 29 in a year without that day.
                        DateTime ref15 = new DateTime(dataZmiany.Year, dataZmiany.Month, Math.Min(staz.dataCiagl.Day, DateTime.DaysInMonth(dataZmiany.Year, dataZmiany.Month)));
                        if (dataZmiany >= ref15.AddDays(-1))
                            wymiarStazu = wymiarStazuMie2;
                        else
                            wymiarStazu = wymiarStazuMie1;
                    }
                    else
                        wymiarStazu = wymiarStazuMie2;
                    break;
            }

        }

        /// <summary>
        /// Recalculates every kind listed in KPStazNaglowki for one contract and writes the results
        /// to KPUPStaz. It returns the end date it used as dataNaDzien and the contract start as
        /// dataBazowa. The contract lookup sits outside the per-kind try, so an exception there
        /// reaches the caller, while an exception for one kind only skips that kind.
        /// </summary>
        public void WyliczStaze(DSFrmKPZATR_STAZ dsMain, char typUmowy, int nrEwid, string nrUmowy, out DateTime dataNaDzien, out DateTime dataBazowa)
        {
            // The table is cleared before reloading so that the loop sees each header once.
            dsMain.KPStazNaglowkiWylicz.Clear();
            KPStazNaglowki.DajWszystko(dsMain, "KPStazNaglowkiWylicz");

            KPKUPiC kPKUPiC = null;

            DateTime dataUmowyOd = DateTime.Today;
            DateTime dataZakoncz = DateTime.Today;

            kPKUPiC = KPKUPiC.DajObiekt(typUmowy, nrEwid, nrUmowy);
            dataUmowyOd = kPKUPiC.dataUmowyOd;
            // An open-ended contract, marked by XKPConst.DataZerowa, is measured up to today.
            dataZakoncz = kPKUPiC.dataZakoncz == XKPConst.DataZerowa ? DateTime.Today : kPKUPiC.dataZakoncz;

            foreach (DSFrmKPZATR_STAZ.KPStazNaglowkiWyliczRow dr in dsMain.KPStazNaglowkiWylicz)
            {
                try
                {
                    short rodzStazu = dr.RodzStazu;
                    DateTime dataCiagl = dataUmowyOd;
                    KPUPStaz kpupstaz = KPUPStaz.DajObiekt(nrEwid, typUmowy, nrUmowy, rodzStazu);

                    int korektaDni = 0;
                    // Without a stored record kpupstaz is null. The empty catches then keep
                    // korektaDni at 0 and keep the preset zalicz.
                    try { korektaDni = kpupstaz.korektaDni; }
                    catch { }

                    char zalicz = 'F';
                    if (rodzStazu == 2) zalicz = 'T';

                    try
                    {
                        zalicz = kpupstaz.zalicz;
                    }
                    catch { }


                    int przedStazToStopDni = 0, przedStazToZalNaStaz = 0, przedStazOP = 0, okresyZaliczDni = 0, okresyOdliczDni = 0, przedZalRoze = 0, przedZalRozeTabl = 0, dniPracy = 0;

                    PrzedzialCzasu[] upzatrnadpgotstop = null;
                    PrzedzialCzasu[] dgzatrnadpgotstop = null;
                    PrzedzialCzasu[] wzatrnadpgotstop = null;
                    PrzedzialCzasu[] obzatrnadpgotstop = null;
                    PrzedzialCzasu[] przedzialy = null;

                    // The calls run in order and stop at the first failure, which skips this kind.
                    // Each step feeds the next: contract periods for 'P', contract periods for
                    // 'D', their union cut at dataZakoncz, outside periods not covered by that
                    // union, and finally the union of contract and outside periods, whose day
                    // count is przedZalRozeTabl.
                    if (!KPDodajUP(nrEwid, typUmowy, rodzStazu, 'P', dataZakoncz, out upzatrnadpgotstop, out przedStazToStopDni, out dniPracy)
                        || !KPDodajUP(nrEwid, typUmowy, rodzStazu, 'D', dataZakoncz, out dgzatrnadpgotstop, out przedStazToZalNaStaz, out dniPracy)
                        || !KPDodajPrzedzialy(dataZakoncz, upzatrnadpgotstop, dgzatrnadpgotstop, out wzatrnadpgotstop, out przedZalRoze)
                        || !KPDodajOP(nrEwid, rodzStazu, dataZakoncz, wzatrnadpgotstop, dataUmowyOd, out przedzialy, out przedStazOP, out dniPracy)
                        || !KPDodajPrzedzialy(dataZakoncz, wzatrnadpgotstop, przedzialy, out obzatrnadpgotstop, out przedZalRozeTabl))
                        continue;

                    przedZalRoze = przedZalRozeTabl;
                    // okresyZaliczDni adds up the separate counts, which can include overlap.
                    // okresyOdliczDni is the amount by which that sum exceeds the merged count.
                    okresyZaliczDni = przedStazToStopDni + przedStazToZalNaStaz + przedStazOP;
                    okresyOdliczDni = okresyZaliczDni - przedZalRozeTabl;

                    if (kPKUPiC.dataZakoncz == XKPConst.DataZerowa)
                    {
                        // The anchor is dataUmowyOd here and dataZakoncz in the else branch. In
                        // both branches the three steps net out to the anchor minus
                        // przedZalRozeTabl plus korektaDni. Example: anchor 2024-01-01,
                        // okresyZaliczDni 400 and a merged count of 380 give okresyOdliczDni 20,
                        // so dataCiagl is 2022-12-17 before korektaDni is added.
                        dataCiagl = dataUmowyOd.AddDays(-okresyZaliczDni);
                        dataCiagl = dataCiagl.AddDays(okresyOdliczDni);
                        dataCiagl = dataCiagl.AddDays(korektaDni);
                    }
                    else
                    {
                        dataCiagl = dataZakoncz.AddDays(-okresyZaliczDni);
                        dataCiagl = dataCiagl.AddDays(okresyOdliczDni);
                        dataCiagl = dataCiagl.AddDays(korektaDni);
                    }


                    if (rodzStazu == 5)
                    {
                        // For kind 5, the years stored in the KPKOPWykszt row found for this
                        // person with 'G' before dataZakoncz move dataCiagl further back.
                        KPKOPWykszt kpkopwykszt = KPKOPWykszt.DajObiektPrzedDataMaxLataDoUrlopu(nrEwid, 'G', dataZakoncz);
                        if (kpkopwykszt != null)
                            dataCiagl = dataCiagl.AddYears(-kpkopwykszt.lataStazUrlop.Value);
                    }


                    if (KPUPStaz.CzyIstnieje(nrEwid, typUmowy, nrUmowy, rodzStazu) == true)
                    {
                        KPUPStaz kpupStaz2 = KPUPStaz.DajObiekt(nrEwid, typUmowy, nrUmowy, rodzStazu);
                        kpupStaz2.dataCiagl = dataCiagl;
                        kpupStaz2.dataCzas = DateTime.Now;

                        // lLMMDD measures from dataCiagl to the day before the anchor. When
                        // dataCiagl is on or after the anchor, it is "00:00:00".
                        if (kPKUPiC.dataZakoncz == XKPConst.DataZerowa)
                        {
                            if (dataCiagl == dataUmowyOd)
                            {
                                kpupStaz2.lLMMDD = "00:00:00";
                            }
                            else if (dataCiagl <= dataUmowyOd.AddDays(-1))
                            {
                                kpupStaz2.lLMMDD = new WymiarCzasuLMD(dataCiagl, dataUmowyOd.AddDays(-1)).ToString();
                            }
                            else
                                kpupStaz2.lLMMDD = "00:00:00";
                        }
                        else if (dataCiagl == dataZakoncz)
                        {
                            kpupStaz2.lLMMDD = "00:00:00";
                        }
                        else if (dataCiagl <= dataZakoncz.AddDays(-1))
                        {
                            kpupStaz2.lLMMDD = new WymiarCzasuLMD(dataCiagl, dataZakoncz.AddDays(-1)).ToString();
                        }
                        else
                            kpupStaz2.lLMMDD = "00:00:00";


                        kpupStaz2.okresyOdliczDni = okresyOdliczDni;
                        kpupStaz2.okresyZaliczDni = okresyZaliczDni;
                        kpupStaz2.oper = CntrlKPZATR.UprawnieniaOperatora.Login;

                        // A DataUprWyplaty before the year 1900 is replaced with the contract
                        // start.
                        if (kpupStaz2.dataUprWyplaty.Year < 1900)
                            kpupStaz2.dataUprWyplaty = dataUmowyOd;

                        kpupStaz2.Modyfikuj();
                    }
                    else
                    {
                        int nrUmowyLong = 0, nrTablicySt = 0;
                        KPUPStaz staz = null;

                        try
                        {
                            // When nrUmowy is a number above 1, the new record copies nrTablicySt
                            // and zalicz from the record of the previous contract number, for
                            // example "3" copies from "2". A non-numeric nrUmowy throws in
                            // int.Parse, and the catch keeps table 0 and the current zalicz.
                            nrUmowyLong = int.Parse(nrUmowy);
                            if (nrUmowyLong > 1)
                            {
                                staz = KPUPStaz.DajObiekt(nrEwid, typUmowy, (nrUmowyLong - 1).ToString(), rodzStazu);
                                if (staz != null)
                                {
                                    nrTablicySt = staz.nrTablicySt;
                                    zalicz = staz.zalicz;
                                }
                            }
                        }
                        catch { }

                        // The day before the anchor is the end date for lLMMDD, the same as in the
                        // update branch.
                        DateTime dataDoLLMMDD = (kPKUPiC.dataZakoncz == XKPConst.DataZerowa ? dataUmowyOd : dataZakoncz).AddDays(-1);
                        // A dataUmowyDo before 1900 is stored as 1753-01-01. DataUprWyplaty is the
                        // contract start only when zalicz is 'T', and 1753-01-01 otherwise.
                        KPUPStaz kpupstaz2 = new KPUPStaz(
                                nrEwid, typUmowy, nrUmowy, rodzStazu, zalicz, dataUmowyOd,
                                kPKUPiC.dataUmowyDo.Year > 1900 ? kPKUPiC.dataUmowyDo : new DateTime(1753, 1, 1),
                                dataCiagl <= dataDoLLMMDD ? new WymiarCzasuLMD(dataCiagl, dataDoLLMMDD).ToString() : "00:00:00",
                                dataCiagl, okresyZaliczDni, okresyOdliczDni,
                                korektaDni, nrTablicySt, zalicz == 'T' ? dataUmowyOd : new DateTime(1753, 1, 1),
                                CntrlKPZATR.UprawnieniaOperatora.Login, DateTime.Now);

                        kpupstaz2.Dopisz();
                    }
                }
                catch { }
            }

            // Both outputs come from the contract alone, so they are set even when every kind was
            // skipped.
            dataNaDzien = dataZakoncz;
            dataBazowa = dataUmowyOd;
        }



    }


}
