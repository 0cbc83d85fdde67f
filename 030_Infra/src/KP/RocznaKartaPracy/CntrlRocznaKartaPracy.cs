/*
 * Builds the data for the yearly work-card print in the typed dataset robKOP.
 * RocznaKartaPracyWydruk checks the permission, makes sure the KP-RK-RABS print definition and its
 * parameters exist, then shows the form modally with this controller passed in. The public fields
 * vDataOd, vDataDo, vKomorka, vListaKomorek, vRok and vPodstDodat are shared state read by
 * UtworzROBKOP, OtworzKartyPracy and DrukujKartyPracy, so they must be set before those calls.
 * UtworzROBKOP fills RobKOP with the selected contracts, OtworzKartyPracy generates daily time
 * records for months that have none, and DrukujKartyPracy turns each RobKOP row into twelve
 * monthly CzPracy rows plus yearly absence rows in CzAbsRok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using System.Data;

using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Slowniki;
using Infra.KP.Dziedzinowa;
using Infra.KP.Wspolne.Model;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.RocznaKartaPracy
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    using Wydruki = global::Wydruki;

    /// <summary>
    /// Controller for the yearly work card; the instance carries the filter fields and the dataset
    /// between the form and the build methods.
    /// </summary>
    [InfraExecutable("Infra", "Wydruk rocznej karty pracy")]
    [DbVersion(2, 47)]
    public class CntrlRocznaKartaPracy
    {
        /// <summary>
        /// Working dataset; RobKOP, CzPracy, CzAbsRok and TypyAbsencji are filled by the methods
        /// below and stay on the instance between calls.
        /// </summary>
        public DSRocznaKartaPracy robKOP = new DSRocznaKartaPracy();
        /// <summary>
        /// Permissions of the caller, checked in RocznaKartaPracyWydruk and passed on to every
        /// controller this class creates.
        /// </summary>
        public Uprawnienia upr;

        /// <summary>
        /// Start of the period used to pick contracts in UtworzROBKOP and, when OtworzKartyPracy is
        /// called with calyRok false, the first month generated.
        /// </summary>
        public DateTime vDataOd;
        /// <summary>
        /// End of the period; contracts and the latest change of employment terms are taken as of
        /// this date.
        /// </summary>
        public DateTime vDataDo;
        /// <summary>
        /// Must not be null, because UtworzROBKOP reads its Length; an empty value switches the
        /// unit filter to vListaKomorek.
        /// </summary>
        public string vKomorka;
        /// <summary>
        /// Year of the card; every monthly range, month row and limit lookup is built from this
        /// year rather than from vDataOd or vDataDo.
        /// </summary>
        public int vRok;
        /// <summary>
        /// Filter character passed to the contract query; the stored PodstDodat values are strings
        /// taken from each contract.
        /// </summary>
        public char vPodstDodat;
        /// <summary>
        /// Units accepted when vKomorka is empty; in that case it must not be null.
        /// </summary>
        public List<KPSlKOrg> vListaKomorek;

        public CntrlRocznaKartaPracy(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Factory that returns a new controller on each call, so no filter state is shared between
        /// callers.
        /// </summary>
        public static CntrlRocznaKartaPracy DajUchwyt(Uprawnienia upr)
        {
            return new CntrlRocznaKartaPracy(upr);
        }

        [InfraExecutable("FENLANIX", "Wydruk rocznej karty pracy")]
        [InfraPerm("HR", "PULPITM", "WYDRUKI")]
        public void RocznaKartaPracyWydruk()
        {
            // The permission is checked at run time as well; without it the user gets the
            // no-permission dialog and no registry rows are written.
            if (!upr.CzyUprawniony("HR", "PULPITM", "WYDRUKI", "POKAZ")) { OknaDialogowe.BrakUprawnieniaDoFunkcji(); return; }
            // The print registry entries must exist before the form opens, so they are seeded
            // first.
            SprawdzWpisy();
            FrmRocznaKartaPracyWydruk frmRocznaKartaPracyWydruk = new FrmRocznaKartaPracyWydruk(this);
            // Modal, so this method returns only after the form closes.
            frmRocznaKartaPracyWydruk.ShowDialog();
        }

        /// <summary>
        /// Seeds the print registry for KP-RK-RABS; each block writes only when its check finds no
        /// entry, so repeated calls add no duplicates.
        /// </summary>
        void SprawdzWpisy()
        {
            // The print definition itself is added only when the PL/FENLANIX/KP-RK-RABS entry is
            // missing.
            if (!Wydruki.Podstawy.XWydrukiWykJez.CzyIstnieje("PL", "FENLANIX", "KP-RK-RABS"))
            {
                Wydruki.Podstawy.XWydrukiWykJez xwd = new Wydruki.Podstawy.XWydrukiWykJez() { czyTlumacz = false, czyWydrukZListy = false, kluczUprawnienie = "HR-PULPITM-WYDRUKI-POKAZ", nazwaMetody = "", opis512 = "", plikDLL = "", sciezkaKlasy = "", syJezyka = "PL", symbolModulu = "FENLANIX", symbolWydruku = "KP-RK-RABS", tytul1 = "-", tytulSkrot = "Roczna karta absencji" };
                xwd.tytul2 = xwd.tytul3 = xwd.tytul4 = "";
                xwd.wersjaOd = "1.0";
                xwd.Dopisz();
            }

            // The ST10, ST20 and ST30 parameters are written as one group whose presence is judged
            // only by 10CzyLogo; if that entry exists, none of the group is written.
            if (!Wydruki.Podstawy.XWydrukiPar.CzyIstnieje("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "10CzyLogo"))
            {
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST10", "10CzyLogo", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST10", "20NPStr1", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST10", "30NSStr1", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST10", "40AdrStr1", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();

                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST20", "10NPStrN", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST20", "20NSStrN", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST20", "30AdrStrN", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST20", "40OpisKol", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();

                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST20", "50TytPelny", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST20", "60TytulSkr", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST20", "70NrKol", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();

                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST30", "10DrLeg", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST30", "20DrLeg", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST30", "30DrLeg", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
            }
            // 20LegStr1 and 30LegStrO each have their own check, so they are also added where the
            // group above already exists.
            if (!Wydruki.Podstawy.XWydrukiPar.CzyIstnieje("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "20LegStr1"))
            {
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST30", "20LegStr1", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
            }
            if (!Wydruki.Podstawy.XWydrukiPar.CzyIstnieje("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "30LegStrO"))
            {
                new Wydruki.Podstawy.XWydrukiPar("Instalacja", "PL", "FENLANIX", "KP-RK-RABS", "ST30", "30LegStrO", 'L', "", "F", "", true, "", "Instalacja", DateTime.Today, "Instalacja", DateTime.Today, "", "").Dopisz();
            }
        }
        /// <summary>
        /// Registers an absence type for an employee and contract; the row is keyed by type,
        /// employee number, PodstDodat and contract number, and a repeated key is ignored, so the
        /// short name from the first call is kept.
        /// </summary>
        void DopiszTypAbsencji(string pTypSkl, string pNazwaSkr, int pNrEwid, string pPodstDodat, string pNrUmowy)
        {
            DSRocznaKartaPracy.TypyAbsencjiRow wajawy = robKOP.TypyAbsencji.FindByTypSkPlNrEwidPodstDodatNrUmowy(pTypSkl, pNrEwid, pPodstDodat, pNrUmowy);
            if (wajawy != null)
            {
                return;
            }

            wajawy = robKOP.TypyAbsencji.NewTypyAbsencjiRow();
            wajawy.TypSkPl = pTypSkl;
            wajawy.NazwaSkr = pNazwaSkr;
            wajawy.NrEwid = pNrEwid;
            wajawy.PodstDodat = pPodstDodat;
            wajawy.NrUmowy = pNrUmowy;
            robKOP.TypyAbsencji.AddTypyAbsencjiRow(wajawy);
        }

        /// <summary>
        /// Rebuilds RobKOP from the contracts valid between vDataOd and vDataDo; only RobKOP is
        /// cleared, the other tables keep their rows until DrukujKartyPracy clears them.
        /// </summary>
        public void UtworzROBKOP(bool pDruk)
        {
            robKOP.RobKOP.Clear();
            foreach (System.Data.DataRow wUmKOP in KPKUPiC.DajWazneUmowyWOkresie(this.vDataOd, this.vDataDo, this.vPodstDodat).Rows)
            {
                KPKUPiC umowa = KPKUPiC.DataRow2KPKUPiC(wUmKOP);
                // Latest employment-terms entry up to vDataDo; it supplies the unit and the
                // working-time fraction, and a contract without one is left out.
                KPKHP wKHP = KPKHP.DajObiektOstatniPrzedDataTylkoUA(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, this.vDataDo);
                if (wKHP == null)
                {
                    continue;
                }

                // Default text shows only that latest change, e.g. "od: dd.MM.yyyy - " followed by
                // the fraction.
                string zmianaEtatu = string.Format("od: {0:dd.MM.yyyy} - {1}", wKHP.dataZmiany, wKHP.etat);
                // For printing, when the latest change falls in the card year or later, the text
                // is rebuilt from all changes up to the end of vRok.
                if (pDruk && wKHP.dataZmiany.Year >= this.vRok)
                {
                    zmianaEtatu = "";
                    StrukturyDanychKP.ZmianaWarunkowZatrudnienia[] zmianaWarunkowZatrudnienia = KPKHP.DajZmianyWarunkowZatrudnienia(wKHP.nrEwid, wKHP.typUmowy, this.vPodstDodat, new DateTime(vRok, 12, 31));
                    string zapamietanyEtat = "";
                    for (int i = 0; i < zmianaWarunkowZatrudnienia.Length; i++)
                    {
                        // Changes after vRok are skipped, and a change is listed only when its
                        // fraction differs from the one listed before it, so changes to 1/1, 1/1
                        // and 1/2 give two entries, the first and the third.
                        if (zmianaWarunkowZatrudnienia[i].DataZmiany.Year <= this.vRok && zapamietanyEtat != zmianaWarunkowZatrudnienia[i].Etat)
                        {
                            zapamietanyEtat = zmianaWarunkowZatrudnienia[i].Etat;
                            zmianaEtatu += ((zmianaEtatu == "" ? "" : ", ") + string.Format("od: {0:dd.MM.yyyy} - {1}", zmianaWarunkowZatrudnienia[i].DataZmiany, zmianaWarunkowZatrudnienia[i].Etat));
                        }
                    }
                }
                // With a non-empty vKomorka, only that unit passes; with an empty vKomorka, the
                // unit's dictionary object must be in vListaKomorek; every other row is skipped.
                if ((this.vKomorka.Length <= 0 || !(this.vKomorka == wKHP.komorka)) && (this.vKomorka.Length != 0 || !this.vListaKomorek.Contains(KPSlKOrg.DajObiekt(XKPConst.SymbolSlKOrg, wKHP.komorka))))
                {
                    continue;
                }

                DateTime dataOD = umowa.dataUmowyOd;
                DateTime dataDO;
                // Years before 1900 mean an unset date: with both dates unset the contract is
                // open-ended (DateTime.MaxValue), with one set that one is used, and with both set
                // the termination date wins.
                if (umowa.dataUmowyDo.Year < 1900 && umowa.dataZakoncz.Year < 1900)
                {
                    dataDO = DateTime.MaxValue;
                }
                else if (umowa.dataZakoncz.Year > 1900 && umowa.dataUmowyDo.Year < 1900)
                {
                    dataDO = umowa.dataZakoncz;
                }
                else if (umowa.dataZakoncz.Year < 1900 && umowa.dataUmowyDo.Year > 1900)
                {
                    dataDO = umowa.dataUmowyDo;
                }
                else
                {
                    // A year of exactly 1900 fails both the greater and the less tests, so such
                    // rows also end up here and take dataZakoncz.
                    dataDO = umowa.dataZakoncz;
                }
                // For printing the contract number is passed empty, so DopiszROBKOP's key of
                // employee, PodstDodat and number keeps only the first contract per employee;
                // otherwise each contract gets its own row.
                if (pDruk)
                {
                    this.DopiszROBKOP(wKHP.nrEwid, wKHP.typUmowy.ToString(), "", wKHP.komorka, umowa.podstDodat.ToString(), dataOD, dataDO, umowa.kodUmowy, zmianaEtatu);
                }
                else
                {
                    this.DopiszROBKOP(wKHP.nrEwid, wKHP.typUmowy.ToString(), wKHP.nrUmowy, wKHP.komorka, umowa.podstDodat.ToString(), dataOD, dataDO, umowa.kodUmowy, zmianaEtatu);
                }
            }
        }

        /// <summary>
        /// Adds one RobKOP row unless a row with the same employee, PodstDodat and contract number
        /// exists; the first call for a key decides all the other fields.
        /// </summary>
        public void DopiszROBKOP(int pNrEwid, string pTypUmowy, string pNrUmowy, string pKomorka, string pPodstDodat, DateTime pDataOd, DateTime pDataDO, string pKodUmowy, string pEtat)
        {
            DSRocznaKartaPracy.RobKOPRow wajawy = robKOP.RobKOP.FindByNrEwidPodstDodatNrUmowy(pNrEwid, pPodstDodat, pNrUmowy);
            if (wajawy != null)
            {
                return;
            }

            XKOP xKOPNazw = XKOP.DajObiekt("XKP", pNrEwid);

            wajawy = robKOP.RobKOP.NewRobKOPRow();
            wajawy.NrEwid = pNrEwid;
            wajawy.TypUmowy = pTypUmowy;
            wajawy.NrUmowy = pNrUmowy;
            wajawy.Komorka = pKomorka;
            wajawy.PodstDodat = pPodstDodat;
            wajawy.DataUmowyOd = pDataOd;
            wajawy.DataUmowyDo = pDataDO;
            wajawy.Etat = pEtat;
            wajawy.KodUmowy = pKodUmowy;
            // Name as surname and first name, with ", second name" appended only when a second
            // name exists.
            wajawy.NazwiskoImie = string.Format("{0} {1}{2}", xKOPNazw.nazwisko, xKOPNazw.imie1, (xKOPNazw.imie2.Length > 0 ? ", " + xKOPNazw.imie2 : ""));
            wajawy.Rok = vRok;
            // Time of building as text, later copied into every absence summary row of this
            // employee.
            wajawy.DataCzas = System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
            // An end year above 3000, such as the DateTime.MaxValue used for open-ended contracts,
            // is shown as an empty end, giving "dd.MM.yyyy-".
            wajawy.UmowaOdDo = string.Format("{0:dd.MM.yyyy}-{1}", pDataOd, pDataDO.Year > 3000 ? "" : pDataDO.ToString("dd.MM.yyyy"));
            robKOP.RobKOP.Rows.Add(wajawy);
        }

        /// <summary>
        /// Makes sure daily time records exist for each RobKOP contract in each month of vRok; by
        /// default all twelve months, otherwise the months of vDataOd to vDataDo, so a start month
        /// after the end month generates nothing.
        /// </summary>
        public void OtworzKartyPracy(bool calyRok = true)
        {
            int zWhichTo = 1;
            int doWhichTo = 12;
            if (!calyRok)
            {
                zWhichTo = this.vDataOd.Month;
                doWhichTo = this.vDataDo.Month;
            }
            for (int i = zWhichTo; i <= doWhichTo; i++)
            {
                DateTime dataOD = new DateTime(this.vRok, i, 1);
                // Last day of the month: first day plus one month minus one day.
                DateTime dataDO = new DateTime(this.vRok, i, 1).AddMonths(1).AddDays(-1.0);
                foreach (DSRocznaKartaPracy.RobKOPRow robKOPRow in robKOP.RobKOP.Rows)
                {
                    // Only contracts that overlap the month are handled, and the range is clipped
                    // to the overlap; a contract starting on the 15th of a month covers days 15 to
                    // the month's end.
                    if (robKOPRow.DataUmowyDo >= dataOD && robKOPRow.DataUmowyOd <= dataDO)
                    {
                        DateTime dataOdG = (robKOPRow.DataUmowyOd > dataOD ? robKOPRow.DataUmowyOd : dataOD);
                        DateTime dataDoG = (robKOPRow.DataUmowyDo < dataDO ? robKOPRow.DataUmowyDo : dataDO);
                        // The first character of TypUmowy is used as the contract type key.
                        DataTable ew = KPCzPEwid.DajWierszeNrEwidTypUmowyNrUmowyDataOdDo(robKOPRow.NrEwid, robKOPRow.TypUmowy[0], robKOPRow.NrUmowy, dataOdG, dataDoG);
                        // Generation runs only when the clipped range has no records at all; a
                        // range with some records is left as it is.
                        if (ew == null || ew.Rows.Count == 0)
                        {
                            CntrlHarmonogramy wk = new CntrlHarmonogramy(upr);
                            wk.KPEKP_CZEWID_Generuj(new StrukturyDanychKP.UmowaIdentyfikator(robKOPRow.NrEwid, robKOPRow.TypUmowy[0], robKOPRow.NrUmowy), dataOdG, dataDoG, null, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills CzPracy and CzAbsRok from the current RobKOP rows, so UtworzROBKOP must run first;
        /// progress advances one step per RobKOP row.
        /// </summary>
        public void DrukujKartyPracy(IRaportPostepu reporter)
        {
            RaportPostepuRozszerzenia.RaportPoczatekPracyEx(reporter, robKOP.RobKOP.Count);
            // CzPracy and CzAbsRok are rebuilt each call, while TypyAbsencji keeps rows from
            // earlier calls.
            robKOP.CzPracy.Clear();
            robKOP.CzAbsRok.Clear();
            foreach (DSRocznaKartaPracy.RobKOPRow wKOP in robKOP.RobKOP.Rows)
            {
                RaportPostepuRozszerzenia.RaportWiadomoscEx(reporter, (wKOP.IsNazwiskoImieNull() ? "" : wKOP.NazwiskoImie));
                // Twelve month rows per contract, built whatever the contract dates are.
                for (short i = 1; i <= 12; i = (short)(i + 1))
                {
                    DSRocznaKartaPracy.CzPracyRow wCP = robKOP.CzPracy.NewCzPracyRow();
                    wCP.NrEwid = wKOP.NrEwid;
                    wCP.PodstDodat = wKOP.PodstDodat;
                    wCP.Mies = i;
                    wCP.Rok = vRok;
                    // Day cells sit in four blocks of 31 columns, each followed by four columns
                    // these loops skip: block k starts at column 3 + 35·k, so day 1 is column 3,
                    // 38, 73 and 108.
                    for (int j = 3; j < 3 + 31; j++)
                    {
                        wCP[j] = "";
                    }
                    for (int j = 3 + 31 + 4; j < 3 + 31 * 2 + 4; j++)
                    {
                        wCP[j] = "";
                    }
                    for (int j = 3 + 31 * 2 + 4 * 2; j < 3 + 31 * 3 + 4 * 2; j++)
                    {
                        wCP[j] = "";
                    }
                    for (int j = 3 + 31 * 3 + 4 * 3; j < 3 + 31 * 4 + 4 * 3; j++)
                    {
                        wCP[j] = "";
                    }
                    // The sixteen per-block totals start at zero because ObliczGodziny only adds
                    // to them.
                    wCP.T1Dz32 = wCP.T1Dz33 = wCP.T1Dz34 = wCP.T1Dz35 =
                    wCP.T2Dz32 = wCP.T2Dz33 = wCP.T2Dz34 = wCP.T2Dz35 = wCP.T3Dz32 = wCP.T3Dz33 = wCP.T3Dz34 =
                    wCP.T3Dz35 = wCP.T4Dz32 = wCP.T4Dz33 = wCP.T4Dz34 = wCP.T4Dz35 = 0;
                    wCP.CzasPracyMies = 0;

                    // Totals are summed in the DecimalHM form and converted to InfraSqlHM once
                    // afterwards, so this order must stay.
                    ObliczGodziny(i, wKOP, wCP);
                    ZamienNaGodzMin(wCP);
                    wCP.NrUmowy = wKOP.NrUmowy;
                    robKOP.CzPracy.Rows.Add(wCP);
                }
                RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
            }
            RaportPostepuRozszerzenia.RaportKoniecPracyEx(reporter);
        }

        /// <summary>
        /// Converts the monthly total and all sixteen block totals in place from DecimalHM to
        /// InfraSqlHM with one reusable value; running it twice on the same row would convert
        /// already converted values.
        /// </summary>
        void ZamienNaGodzMin(DSRocznaKartaPracy.CzPracyRow wCP)
        {
            StrukturyDanychKP.WymiarCzasuHMS rwcs = new WymiarCzasuHMS();
            rwcs.DecimalHM =  wCP.CzasPracyMies;
            wCP.CzasPracyMies = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T1Dz32;
            wCP.T1Dz32 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T1Dz33;
            wCP.T1Dz33 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T1Dz34;
            wCP.T1Dz34 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T1Dz35;
            wCP.T1Dz35 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T2Dz32;
            wCP.T2Dz32 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T2Dz33;
            wCP.T2Dz33 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T2Dz34;
            wCP.T2Dz34 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T2Dz35;
            wCP.T2Dz35 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T3Dz32;
            wCP.T3Dz32 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T3Dz33;
            wCP.T3Dz33 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T3Dz34;
            wCP.T3Dz34 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T3Dz35;
            wCP.T3Dz35 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T4Dz32;
            wCP.T4Dz32 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T4Dz33;
            wCP.T4Dz33 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T4Dz34;
            wCP.T4Dz34 = rwcs.InfraSqlHM;
            rwcs.DecimalHM = wCP.T4Dz35;
            wCP.T4Dz35 = rwcs.InfraSqlHM;
        }

        /// <summary>
        /// Fills one month row: day cells and totals from the daily time records, then absence
        /// codes and the per-absence yearly counts in CzAbsRok.
        /// </summary>
        void ObliczGodziny(int pMies, DSRocznaKartaPracy.RobKOPRow w, DSRocznaKartaPracy.CzPracyRow wCP)
        {
            var ka = new CntrlAbsencje(upr);
            StrukturyDanychKP.DniGodzRobocze dzgz;

            // Records of every contract of contract type '1' ((char)49) for the employee across
            // the whole month.
            DataTable wartoObliczenia = KPCzPEwid.DajWierszeNrEwidTypUmowyDataOdDo(w.NrEwid, (char)49, new DateTime(this.vRok, pMies, 1), new DateTime(this.vRok, pMies, 1).AddMonths(1).AddDays(-1.0));
            // Drops records outside valid contracts and merges duplicates of the same day before
            // anything is summed.
            UsunWierszeDlaNiewaznychUmow(wCP.NrEwid, wCP.Rok, wCP.Mies, Infra.GarmeTor.XKP.KPEnumParser.DajTypUmowyOPrace(wCP.PodstDodat), wartoObliczenia);

            foreach (DataRow pevrob in wartoObliczenia.Rows)
            {
                var wKalen = GarmeTor.XKPSlowniki.KPSlKalen.DajObiekt(Convert.ToInt32(pevrob["NrKal"]));
                KPCzPEwid czPEwid = KPCzPEwid.DataRow2KPCzPEwid(pevrob);
                // Working days and hours from the calendar for this single day and contract; dzgz
                // is read by the branches below.
                ka.KPKalCzasRob(czPEwid.dataDD.Value, czPEwid.dataDD.Value, new UmowaIdentyfikator(czPEwid.nrEwid.Value, czPEwid.typUmowy.Value, czPEwid.nrUmowy), out dzgz);
                // For normal hours on a day the calendar schedules, the month total gets the
                // recorded time, or the calendar norm when nothing is recorded; days without
                // scheduled hours add nothing to it.
                if (czPEwid.rodzajGodzin.Value == '0') { if (dzgz.GodzinyRobocze.DecimalHM > 0) { if (czPEwid.czasPracy.Value > 0) wCP.CzasPracyMies = DodajGodzMin(wCP.CzasPracyMies, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value)); else { var sk = new WymiarCzasuHMS(dzgz.GodzinyRobocze.Godziny, dzgz.GodzinyRobocze.minuty, 0); wCP.CzasPracyMies = DodajGodzMin(wCP.CzasPracyMies, sk); } } }

                if (czPEwid.rodzajGodzin.Value == '0')
                {
                    // Day cell: the norm when scheduled and not recorded, the recorded time when
                    // both exist, "!" plus the time on an "R" day without scheduled hours,
                    // otherwise the day-kind code.
                    if (dzgz.GodzinyRobocze.DecimalHM > 0 && czPEwid.czasPracy.Value == 0) { wCP[2 + czPEwid.dataDD.Value.Day] = dzgz.GodzinyRobocze.InfraSqlHM.ToString("#0.00"); }
                    else if (dzgz.GodzinyRobocze.DecimalHM > 0 && czPEwid.czasPracy.Value > 0) { wCP[2 + czPEwid.dataDD.Value.Day] = czPEwid.czasPracy.Value.ToString("#0.00"); }
                    else if (czPEwid.rodzajDnia == "R") { wCP[2 + czPEwid.dataDD.Value.Day] = "!" + czPEwid.czasPracy.Value.ToString("#0.00"); }
                    else { wCP[2 + czPEwid.dataDD.Value.Day] = czPEwid.rodzajDnia; }

                    // Dz32 sums all hours; under calendar system 'Z' Dz33 takes all of them and
                    // Dz34 is set to zero, otherwise Sunday and holiday hours are moved from Dz33
                    // to Dz34; Dz35 sums night hours.
                    wCP.T1Dz32 = DodajGodzMin(wCP.T1Dz32, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value));
                    if (wKalen.systemCzasuPracy == 'Z') { wCP.T1Dz33 = DodajGodzMin(wCP.T1Dz33, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value)); wCP.T1Dz34 = 0; }
                    else { wCP.T1Dz33 = DodajGodzMin(wCP.T1Dz33, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value - czPEwid.godzSwiatNiedz.Value)); wCP.T1Dz34 = DodajGodzMin(wCP.T1Dz34, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.godzSwiatNiedz.Value)); }
                    wCP.T1Dz35 = DodajGodzMin(wCP.T1Dz35, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.godzNocne.Value));
                }
                else if (czPEwid.rodzajGodzin.Value == '1' || czPEwid.rodzajGodzin == 50)
                {
                    string s = ("" + (czPEwid.czasPracy.Value > 0 ? "N" + czPEwid.czasPracy.Value.ToString("#0.00") : ""));
                    wCP[2 + 31 + 4 + czPEwid.dataDD.Value.Day] = s;
                    wCP.T2Dz32 = DodajGodzMin(wCP.T2Dz32, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value));
                    if (wKalen.systemCzasuPracy == 'Z') { wCP.T2Dz33 = DodajGodzMin(wCP.T2Dz33, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value)); wCP.T2Dz34 = 0; }
                    else { wCP.T2Dz33 = DodajGodzMin(wCP.T2Dz33, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value - czPEwid.godzSwiatNiedz.Value)); wCP.T2Dz34 = DodajGodzMin(wCP.T2Dz34, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.godzSwiatNiedz.Value)); }
                    wCP.T2Dz35 = DodajGodzMin(wCP.T2Dz35, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.godzNocne.Value));
                }
                else if (czPEwid.rodzajGodzin.Value == '3')
                {
                    string s = ("" + (czPEwid.czasPracy.Value > 0 ? "D" + czPEwid.czasPracy.Value.ToString("#0.00") : ""));
                    wCP[2 + 31 * 2 + 4 * 2 + czPEwid.dataDD.Value.Day] = s;
                    wCP.T3Dz32 = DodajGodzMin(wCP.T3Dz32, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value));
                    if (wKalen.systemCzasuPracy == 'Z') { wCP.T3Dz33 = DodajGodzMin(wCP.T3Dz33, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value)); wCP.T3Dz34 = 0; }
                    else { wCP.T3Dz33 = DodajGodzMin(wCP.T3Dz33, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.czasPracy.Value - czPEwid.godzSwiatNiedz.Value)); wCP.T3Dz34 = DodajGodzMin(wCP.T3Dz34, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.godzSwiatNiedz.Value)); }
                    wCP.T3Dz35 = DodajGodzMin(wCP.T3Dz35, WymiarCzasuHMS.FromInfraSqlHM(czPEwid.godzNocne.Value));
                }
            }
            DateTime what1 = new DateTime(this.vRok, pMies, 1);
            DateTime what2 = new DateTime(this.vRok, pMies, 1).AddMonths(1).AddDays(-1.0);

            // Absences of the month for contract type '1' and the row's PodstDodat; codes returned
            // by DajSkladnikiOTypieLubSySlow("D", "D") are removed next.
            KPAbsenc[] jakieAbs = KPAbsenc.DajAbsencjeWOkresie(w.NrEwid, (char)49, (w.PodstDodat[0]), new DateTime(this.vRok, pMies, 1), new DateTime(this.vRok, pMies, 1).AddMonths(1).AddDays(-1.0),true);
            var delegaSkladniki = Infra.GarmeTor.XSlSkPl.DajSkladnikiOTypieLubSySlow("D", "D");
            jakieAbs = jakieAbs.Where(a => delegaSkladniki.Any(skl => (skl.Kod == a.kodAbsencji))==false ).ToArray();
            for (int aaa = 0; aaa < jakieAbs.Length; aaa++)
            {
                DateTime od2 = what1;
                DateTime do2 = what2;
                // Each absence is clipped to the month, so the day loop stays inside one month.
                if (od2 < jakieAbs[aaa].dataOd.Value) od2 = jakieAbs[aaa].dataOd.Value;
                if (do2 > jakieAbs[aaa].dataDo.Value) do2 = jakieAbs[aaa].dataDo.Value;
                GarmeTor.XSlSkPl pajaa = GarmeTor.XSlSkPl.DajObiekt(jakieAbs[aaa].kodAbsencji);
                bool udo;
                for (int w3 = od2.Day; w3 <= do2.Day; w3++)
                {
                    DateTime od3 = new DateTime(od2.Year, od2.Month, w3);
                    ka.KPKalCzasRob(od3, od3, new UmowaIdentyfikator(w.NrEwid, '1', jakieAbs[aaa].nrUmowy), out dzgz);
                    // The fourth block shows the absence type code for each day of the absence.
                    wCP[2 + 31 * 3 + 4 * 3 + w3] = pajaa.typSkPl;

                    DSRocznaKartaPracy.CzAbsRokRow w15;
                    bool nowy;

                    try
                    {
                        // Parsing succeeds only when the first-block cell for that day holds a
                        // plain number (scheduled or recorded hours); "!" values, day-kind codes
                        // and empty cells fail, and udo records which case occurred.
                        decimal cas = decimal.Parse(wCP[2 + w3].ToString());
                        wCP.T4Dz32 = DodajGodzMin(wCP.T4Dz32, WymiarCzasuHMS.FromInfraSqlHM(cas));
                        udo = true;
                    }
                    catch { udo = false; }

                    // One summary row per employee, PodstDodat and absence code, shared by all
                    // months of the year.
                    w15 = robKOP.CzAbsRok.FindByNrEwidPodstDodatKodAbsencji(w.NrEwid, w.PodstDodat, jakieAbs[aaa].kodAbsencji);
                    nowy = w15 == null;

                    if (nowy)
                    {
                        // Any exception while registering the absence type is ignored, so the
                        // summary row is still created.
                        try { DopiszTypAbsencji(pajaa.typSkPl, Infra.GarmeTor.KPSlTypSkPl.DajObiekt('A', pajaa.typSkPl).nazwaSkr, w.NrEwid, w.PodstDodat, w.NrUmowy); }
                        catch { }

                        w15 = robKOP.CzAbsRok.NewCzAbsRokRow();
                        w15.NrEwid = w.NrEwid;
                        w15.PodstDodat = w.PodstDodat;
                        w15.KodAbsencji = jakieAbs[aaa].kodAbsencji;
                        w15.LimitRoczny = 0;
                        w15.NrUmowy = w.NrUmowy;
                        w15.TypAbsencji = pajaa.typSkPl;
                        w15.TytulAbsencji = pajaa.nazwaSkr;
                        // W1 to W12 hold the monthly counts and W13 the yearly total.
                        w15.W1 = w15.W2 = w15.W3 = w15.W4 = w15.W5 = w15.W6 = w15.W7 = w15.W8
                        = w15.W9 = w15.W10 = w15.W11 = w15.W12 = w15.W13 = 0;
                        w15.LimitRoczny = 0; w15.Zalegly = 0;
                        w15.DataCzas = w.DataCzas;
                        w15.DataUmowyDo = w.DataUmowyDo;
                        w15.DataUmowyOd = w.DataUmowyOd;
                        w15.Etat = w.Etat;
                        w15.KodUmowy = w.KodUmowy;
                        w15.Komorka = w.Komorka;
                        w15.NazwiskoImie = w.NazwiskoImie;
                        w15.Rok = w.Rok;
                        w15.UmowaOdDo = w.UmowaOdDo;

                        // Yearly limit and carried-over days are read only for type "W" or codes
                        // with a KP table number; failures leave both at zero.
                        if (pajaa.typSkPl == "W" || pajaa.nrTablicyKP > 0)
                        {
                            try
                            {
                                StrukturyDanychKP.KPLimitAbsStan2 doak = ka.KPEKP_ABS_STAN(vRok, jakieAbs[aaa].kodAbsencji, w.NrEwid, w.PodstDodat);
                                w15.LimitRoczny = doak.LimitPrzyslugujacy.Value.PrzysDni;
                                w15.Zalegly = doak.LimitPrzyslugujacy.Value.BODni;
                            }
                            catch { }
                        }
                    }
                    // A day is counted only when the absence counts holidays or the day had
                    // numeric hours in the first block.
                    if (pajaa.zaliczacSwieta || udo)
                    {
                        if (pajaa.typSkPl != "W")
                        {
                            // Month m is stored at column 2 + m, so January is column 3; other
                            // types count one per day.
                            w15[2 + od3.Month] = decimal.Parse(w15[2 + od3.Month].ToString()) + 1;
                            w15.W13 += 1;
                        }
                        else
                        {
                            DateTime dataZ = DateTime.MinValue;
                            decimal normaC = 8;
                            // For type "W" the norm comes from the limit entry with the latest
                            // entitlement date on or before the day and a positive daily norm,
                            // falling back to 8.
                            KPLimityAbsPrac[] wlap = KPLimityAbsPrac.DajLimityAbsencjiDlaUmowySkaldnika(w.NrEwid, w.PodstDodat == "P" ? StrukturyDanychKP.TypUmowyOPraceEnum.UmowaUPrace : StrukturyDanychKP.TypUmowyOPraceEnum.UmowaUZlecenie, jakieAbs[aaa].kodAbsencji);
                            for (int iii = 0; iii < wlap.Length; iii++)
                                if (wlap[iii].dataUprawn <= od3 && wlap[iii].dataUprawn > dataZ && wlap[iii].normaDob > 0)
                                {
                                    dataZ = wlap[iii].dataUprawn;
                                    normaC = wlap[iii].normaDob;
                                }

                            // With whole hours, a day scheduled for 6 hours against a norm of 8
                            // adds 0.75.
                            decimal ile = dzgz.GodzinyRobocze.DecimalHM / WymiarCzasuHMS.FromInfraSqlHM(normaC).DecimalHM; //1 norma czasu=8godzin normalnych
                            w15[2 + od3.Month] = decimal.Parse(w15[2 + od3.Month].ToString()) + ile;
                            w15.W13 += ile;
                        }
                    }

                    // New rows are added even when nothing was counted; edits to an existing row
                    // are committed instead.
                    if (nowy) robKOP.CzAbsRok.AddCzAbsRokRow(w15);
                    else robKOP.CzAbsRok.AcceptChanges();

                }
            }
        }

        /// <summary>
        /// Adds a time to a DecimalHM total by converting the total back to WymiarCzasuHMS, so the
        /// sum follows that type's addition rules.
        /// </summary>
        decimal DodajGodzMin(decimal p1, WymiarCzasuHMS p2)
        {
            WymiarCzasuHMS wcp1 = WymiarCzasuHMS.FromDecimalHM(p1);
            wcp1 = wcp1.Dodaj(p2);
            return wcp1.DecimalHM;
        }

        /// <summary>
        /// Cleans the month's time records in place: first removes records of contracts that did
        /// not cover the day, then merges records of the same day, employee, kind of hours and
        /// contract number.
        /// </summary>
        void UsunWierszeDlaNiewaznychUmow(int nrEwid, int rok, int mies, StrukturyDanychKP.TypUmowyOPraceEnum podstDodat, System.Data.DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }

            Infra.KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie cntrlZatr = new Infra.KP.Kadry.KPZATR.Logika.CntrlZatrudnienie(upr);
            KrotkieDaneUmowy[] umowy = cntrlZatr.DajWykazUmowKrotkieDane(nrEwid, new RokMiesiac(rok, mies).JakoPrzedzialCzasu(), podstDodat, null);
            // Walks backwards so removing a row does not shift rows not yet visited.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                KPCzPEwid czEwid = KPCzPEwid.DataRow2KPCzPEwid(dt.Rows[i]);
                // A contract covers a day from its start date to its termination date, or its end
                // date when no termination is set, or without limit when neither is set.
                if (!umowy.Any(u => u.NrUmowy==czEwid.nrUmowy && u.TypUmowy == czEwid.typUmowy && u.DataUmowyOd<= czEwid.dataDD.Value && (u.DataZakoncz.GetValueOrDefault(u.DataUmowyDo.GetValueOrDefault(DateTime.MaxValue)) >= czEwid.dataDD)))
                {
                    dt.Rows.Remove(dt.Rows[i]);
                }
            }
            dt.AcceptChanges();
            // Merging needs at least two rows.
            if (dt.Rows.Count > 1)
            {
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow drI = dt.Rows[i];
                    KPCzPEwid iewid = KPCzPEwid.DataRow2KPCzPEwid(drI);
                    bool znaleziono = false;
                    // Each row merges into the nearest earlier match only; since i goes downwards,
                    // three matching rows collapse step by step into the first one.
                    for (int j = i - 1; j >= 0 && znaleziono == false; j--)
                    {
                        KPCzPEwid jewid = KPCzPEwid.DataRow2KPCzPEwid(dt.Rows[j]);
                        // The contract type is not compared here, only the contract number.
                        if (iewid.dataDD == jewid.dataDD && iewid.nrEwid.Value == jewid.nrEwid.Value && iewid.rodzajGodzin.Value == jewid.rodzajGodzin.Value && iewid.nrUmowy == jewid.nrUmowy)
                        {
                            znaleziono = true;
                            WymiarCzasuHMS rwch;
                            rwch = WymiarCzasuHMS.FromInfraSqlHM(iewid.czasPracy.Value);
                            rwch = rwch.Dodaj(WymiarCzasuHMS.FromInfraSqlHM(jewid.czasPracy.Value));

                            WymiarCzasuHMS rwch1;
                            rwch1 = WymiarCzasuHMS.FromInfraSqlHM(iewid.godzNocne.Value);
                            rwch1 = rwch1.Dodaj(WymiarCzasuHMS.FromInfraSqlHM(jewid.godzNocne.Value));

                            WymiarCzasuHMS rwch2;
                            rwch2 = WymiarCzasuHMS.FromInfraSqlHM(iewid.godzSwiatNiedz.Value);
                            rwch2 = rwch2.Dodaj(WymiarCzasuHMS.FromInfraSqlHM(jewid.godzSwiatNiedz.Value));
                            // Working, night and Sunday/holiday hours are summed into the earlier
                            // row, and the later row is removed.
                            dt.Rows[j]["CzasPracy"] = rwch.InfraSqlHM;
                            dt.Rows[j]["GodzNocne"] = rwch1.InfraSqlHM;
                            dt.Rows[j]["GodzSwiatNiedz"] = rwch2.InfraSqlHM;

                            dt.Rows.Remove(drI);
                        }
                    }
                }
            }
            dt.AcceptChanges();
        }
    }
}
