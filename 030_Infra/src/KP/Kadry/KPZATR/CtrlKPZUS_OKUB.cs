/*
 * Drives the window that shows and edits a selected person's insurance periods. It works against
 * the dataset, operator rights, selected person and selected contract held by the parent
 * CtrlKPZATR controller. WczytanieDanychWybranejOsobyDataSet loads contracts, work history, the
 * person's XKOP record and insurance rows, and picks a current contract when none matches the
 * person. The add, edit and delete methods for periods and breaks each check rights, run a dialog
 * form, then write the entity and, for periods, the contribution rows edited in the dialog. The
 * rest prints the grid, edits the yearly declarations for a chosen year, builds contribution
 * tables for the dialog and returns absences within the selected contract's dates.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPEKP_ABSENC;
using Infra.KP.Kadry.KPZATR_UC_UMOWA;
using Infra.KP.Slowniki;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.DaneFirmy;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System.Collections.Generic;

namespace Infra.KP.Kadry.KPZATR
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    /// <summary>
    /// Kontroler okna wyányw. zał. z KPZATR
    /// </summary>
    public class CtrlKPZUS_OKUB : CtrlOknoWybranaOsobaXKOP
    {
        #region atrybuty
        /// <summary>
        /// Key returned by IDElementKolekcji, identifying this window in the parent's collection.
        /// </summary>
        public const string idElementKolekcji = "KPZUS_OKUB";
        /// <summary>
        /// Menu caption returned by OPISMENUElementKolekcji.
        /// </summary>
        public const string opismenuElementKolekcji = "Okresy ubezpieczenia";

        /// <summary>
        /// Edit form, kept between openings and recreated only when it can no longer be used (see
        /// OtwarcieOknaDoEdycji).
        /// </summary>
        FrmKPZUS_OKUB oknoEdycji;
        /// <summary>
        /// Parent controller holding the shared dataset, rights, selected person and selected
        /// contract that every operation here reads or changes.
        /// </summary>
        CtrlKPZATR cntrlKPZATR;
        /// <summary>
        /// Selected person's XKOP record, set by WczytanieDanychWybranejOsobyDataSet, null when no
        /// row matches.
        /// </summary>
        XKOP xKop;
        /// <summary>
        /// Absence controller built with the parent's operator rights, used only by KPAbsenc_F5.
        /// </summary>
        CntrlAbsencje cntrlAbsenc;
        #endregion

        #region konstruktory

        /// <summary>
        /// Takes the selected person from the parent, so this controller and its base class work on
        /// the same person as the rest of the employment screens.
        /// </summary>
        public CtrlKPZUS_OKUB(CtrlKPZATR cntrlKPZATR)
            : base(cntrlKPZATR)
        {
            this.cntrlKPZATR = cntrlKPZATR;
            wybranaosobaXKOP = cntrlKPZATR.WybranaOsoba;
            cntrlAbsenc = new CntrlAbsencje(cntrlKPZATR.UprawnieniaOperatora);
        }
        #endregion

        #region właściwości

        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }


        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }

        public CtrlKPZATR CntrlKPZATR
        {
            get { return cntrlKPZATR; }
        }

        public XKOP WybranyXKOP
        {
            get { return xKop; }
        }
        #endregion


        #region operacje
        /// <summary>
        /// Opens the window as a normal, non-dialog window with its menu shown and no taskbar
        /// entry.
        /// </summary>
        public void KPZUS_OKUB_View(Form oknowywolujace)
        {
            this.WywolanieKPZUS_OKUB(oknowywolujace, false, false, false);
        }

        /// <summary>
        /// Same defaults as KPZUS_OKUB_View.
        /// </summary>
        public void WywolanieKPZUS_OKUB(Form oknowywolujace)
        {
            this.WywolanieKPZUS_OKUB(oknowywolujace, false, false, false);
        }


        /// <summary>
        /// Refreshes the parent's selected-persons collection from the person-selection dataset
        /// before the window opens, so the form starts on the current selection.
        /// </summary>
        public void WywolanieKPZUS_OKUB(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            cntrlKPZATR.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }

        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            OtwarcieOknaDoEdycji(oknowywolania, false, false, false);
        }


        /// <summary>
        /// A new form is built when there is none, when the old one is being disposed, or when it
        /// cannot take focus; otherwise the existing form is shown again.
        /// </summary>
        public void OtwarcieOknaDoEdycji(Form oknowywolania, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            if (oknoEdycji == null || oknoEdycji.Disposing || !oknoEdycji.CanFocus)
            {
                oknoEdycji = new FrmKPZUS_OKUB(this);
            }
            oknoEdycji.OtworzOknoDoEdycji(oknowywolania, showInTaskbar, dialog, ukryjMenu);
        }

        /// <summary>
        /// Same reuse rule as OtwarcieOknaDoEdycji, but hands back the form prepared in
        /// record-browsing mode instead of only opening it.
        /// </summary>
        public FrmKPZUS_OKUB ZwrocOknaDoEdycji(Form oknowywolania, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            if (oknoEdycji == null || oknoEdycji.Disposing || !oknoEdycji.CanFocus)
            {
                oknoEdycji = new FrmKPZUS_OKUB(this);
            }
            return oknoEdycji.ZwrocOknoDoEdycji(oknowywolania, TrybPracyOknaEnum.PrzegladanieRekordow, showInTaskbar, dialog, ukryjMenu);
        }


        /// <summary>
        /// Contracts are loaded first because the contract search below reads the KPKUPiC table
        /// this call fills.
        /// </summary>
        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_Umowy();
            cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_HistoriaPracy();
            // Record is looked up by the person's register symbol and number; xKop is cleared when
            // it is missing, so no value from an earlier person remains.
            KPZATRDataSet.XKOPRow xkop = cntrlKPZATR.ZATRDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xkop != null)
                xKop = XKOP.DataRow2XKOP(xkop);
            else 
                xKop = null;
            // Loads every insurance row of the person, for all contracts.
            cntrlKPZATR.ZATRDataSet.KPKUPiCUZUS.PobierzRekordy(WybranaOsoba.NrEwid);
            // A contract is chosen only when none is set or the set one belongs to another person.
            // The search runs first with "P", then with "D", over dates from DateTime.MinValue to
            // now. WybranaUmowa can end up null when neither call finds a contract.
            if (cntrlKPZATR.WybranaUmowa == null || cntrlKPZATR.WybranaUmowa.nrEwid != WybranaOsoba.NrEwid)
            {
                DateTime w = DateTime.Now;
                KPKUPiC wUmowa = CtrlKPZATR.FindOstatniaUmowaOkres(WybranaOsoba.NrEwid, "P", DateTime.MinValue, w, cntrlKPZATR.ZATRDataSet.KPKUPiC);
                if (wUmowa == null)
                    wUmowa = CtrlKPZATR.FindOstatniaUmowaOkres(WybranaOsoba.NrEwid, "D", DateTime.MinValue, w, cntrlKPZATR.ZATRDataSet.KPKUPiC);
                cntrlKPZATR.WybranaUmowa = wUmowa;
            }
            // Returns true in every case.
            return true;
        }


        /// <summary>
        /// Reloads the insurance rows of the selected contract only; with no contract selected
        /// nothing is loaded. Returns true in every case.
        /// </summary>
        public bool WczytanieDanychWybranejUmowy()
        {
            KPKUPiC wUmowa = cntrlKPZATR.WybranaUmowa;
            if ( wUmowa != null )
                cntrlKPZATR.ZATRDataSet.KPKUPiCUZUS.PobierzRekordy(WybranaOsoba.NrEwid, wUmowa.typUmowy, wUmowa.nrUmowy);
            return true;
        }

        #region okresy ubezpieczenia

        /// <summary>
        /// Adds an insurance period of the kind given by ubezpPodsDodat ('P' or another code) to
        /// the selected contract. It needs the EDYCJA or NOWY right and a selected contract. It
        /// returns the entity from the dialog, or null when adding is refused or the dialog is
        /// cancelled.
        /// </summary>
        public KPKUPiCUZUS KPZUS_OKUB_Dopisz(char ubezpPodsDodat, RokMiesiac pRokMc, IWin32Window oknoRodzica)
        {
            Uprawnienia uprawn = cntrlKPZATR.UprawnieniaOperatora;
            if (!(uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "EDYCJA") ||
                uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "NOWY")))
            {
                throw new BrakUprawnienException();
            }
            bool bUmZakonczona = false;
            KPKUPiC wybrUmowa = cntrlKPZATR.WybranaUmowa;
            // Filter for the selected contract's rows; quotes in the contract number are doubled
            // so they cannot end the DataTable string literal, and a null number becomes an empty
            // string.
            string warunek = "nrewid = " + wybrUmowa.nrEwid.ToString() +
                " AND typumowy = '" + wybrUmowa.typUmowy.ToString() + "' AND nrumowy = '" + (wybrUmowa.nrUmowy ?? "").Replace("'", "''") + "'";
            // Rows sorted by end date ascending, so the last one is the period taken as ending
            // latest.
            KPZATRDataSet.KPKUPiCUZUSRow[] arrOkresy = (KPZATRDataSet.KPKUPiCUZUSRow[])cntrlKPZATR.ZATRDataSet.KPKUPiCUZUS.Select(warunek, "OkresDo");
            // Starts at 1 January of year 1901 and is replaced by the latest period's end when it
            // has one.
            DateTime dDo = DateTime.MinValue.AddYears(1900); // pusty okres traktowAć dodatni
            if ( arrOkresy.Length > 0 && !arrOkresy[arrOkresy.Length - 1].IsOkresDoNull() )
                dDo = arrOkresy[arrOkresy.Length - 1].OkresDo;
            if ( dDo >= DateTime.MinValue )
            {
                // The contract counts as ended when its end date equals the latest period's end,
                // e.g. both 2020-06-30.
                if ( wybrUmowa.dataZakoncz == dDo )
                    bUmZakonczona = true;
            }
            // Only periods of the same kind that are not breaks (ubezpieczPrzerwa '0'), sorted by
            // start date, so the last one is the latest-starting period.
            System.Data.DataRow[] arrOkresyFin = cntrlKPZATR.ZATRDataSet.KPKUPiCUZUS.Select(
                warunek + "AND UbPodstDodat='" + ubezpPodsDodat.ToString() + "'  AND ubezpieczPrzerwa='0'", "OkresOd");
            dDo = DateTime.MinValue;
            KPKUPiCUZUS wOkresOstatni = null;
            if ( arrOkresyFin.Length > 0 )
            {
                wOkresOstatni = KPKUPiCUZUS.DataRow2KPKUPiCUZUS(arrOkresyFin[arrOkresyFin.Length - 1]);
                // A latest period without an end date is still running, so a new one cannot follow
                // it.
                if ( !wOkresOstatni.okresDo.HasValue )
                {
                    MessageBox.Show("Bieżący okres ubezpieczenia nie został zakończony - dopisywanie niemożliwe");
                    return null;
                }
            }
            KPKUPiCUZUS ret = null;
            // Dialog form, pre-filled below from the latest period and the contract before it is
            // shown.
            FrmKPZUS_OKUB_Dopisz frmOstRrid = new FrmKPZUS_OKUB_Dopisz(uprawn, this);
            // domyślnie pobierane z ostatiego okresu / wyliczane
            if ( wOkresOstatni != null )
                frmOstRrid.kodNFZ = wOkresOstatni.kodNFZ;
            // Digit appended to the first-period insurance code; it comes from the person's KPKOP
            // emRen value and defaults to "0".
            string warEm = "0";
            KPKOP wKPKOP = KPKOP.DajObiekt(XKPConst.SymbolXNagObEw, wybrUmowa.nrEwid);
            if ( wKPKOP != null )
                warEm = wKPKOP.emRen.ToString();
            // A '\0' char turns into the string "\0", which is mapped to "0" like a missing value.
            if ( warEm == "\0" )
                warEm = "0";
            if ( ubezpPodsDodat == 'P' )
            {
                if ( wOkresOstatni == null )
                { 	// pierwszy okres w umowie
                    // First period: the code is "01100" followed by warEm (e.g. warEm "1" gives
                    // "011001") when the contract type is '1' or its status is not "O", otherwise
                    // empty. The start date defaults to the contract start and stays editable.
                    frmOstRrid.kodUbZUS = (wybrUmowa.typUmowy == '1' || wybrUmowa.statusZatrudn != "O" ?
                            ("01100" + warEm) : "").Trim();
                    frmOstRrid.enableOkresOd = true;
                    frmOstRrid.okresod = wybrUmowa.dataUmowyOd;
                }
                else if ( wOkresOstatni.okresDo.HasValue &&
                        (wybrUmowa.dataZakoncz > wOkresOstatni.okresDo.Value ||
                        wybrUmowa.dataZakoncz.Year < 1900 ) )
                {	// nowy okres taki jak poprzedni - umowa nie zak.
                    // Continuation: taken when the previous period ends before the contract end,
                    // or the contract end year is below 1900. It copies the code and health-fund
                    // code and starts the day after the previous end (end 2021-03-31 gives
                    // 2021-04-01), with the start locked. In other cases only the health-fund code
                    // set above is pre-filled.
                    frmOstRrid.kodUbZUS = wOkresOstatni.kodUbZUS;
                    frmOstRrid.kodNFZ = wOkresOstatni.kodNFZ;
                    frmOstRrid.okresod = wOkresOstatni.okresDo.Value.AddDays(1);
                    frmOstRrid.enableOkresOd = false;
                }
            }
            else
            {
                // Kinds other than 'P' can be added only for contracts with status "P"; they start
                // with an editable date and an empty code.
                if ( wybrUmowa.statusZatrudn != "P" )
                {
                    MessageBox.Show("Operacja możliwa tylko dla zatrudnionych pracowników");
                    return null;
                }
                frmOstRrid.enableOkresOd = true;
                frmOstRrid.kodUbZUS = "";
            }
            // For an ended contract these values override the earlier defaults. The start becomes
            // editable and the dates cover the month of pRokMc when a year is given. The code is
            // the global parameter GFKODZUSUMZAK when it exists, else "300000".
            if ( bUmZakonczona )
            {
                frmOstRrid.enableOkresOd = true;
                frmOstRrid.umZakonczona = true;
                if ( pRokMc.Rok > 0 )
                {
                    frmOstRrid.okresod = pRokMc.PoczatekMiesiaca;
                    frmOstRrid.okresdo = pRokMc.KoniecMiesiaca; ;
                }
                if ( KPParGlob.CzyIstnieje(0, "GFKODZUSUMZAK") )
                    frmOstRrid.kodUbZUS = KPParGlob.DajObiekt(0, "GFKODZUSUMZAK").tekstParam.Trim();
                else
                    frmOstRrid.kodUbZUS = "300000";
            }
            // Only an OK result saves. A period with the same contract keys, code and start is
            // reported and not inserted, but the contribution rows below are processed in both
            // cases.
            if ( frmOstRrid.Dopisz(wybrUmowa, ubezpPodsDodat, oknoRodzica) == DialogResult.OK )
            {
                ret = frmOstRrid.KPKUPiCUZUS;
                if ( KPKUPiCUZUS.CzyIstnieje(ret.typUmowy.Value, ret.nrEwid.Value, ret.nrUmowy, ret.kodUbZUS, ret.okresOd) )
                {
                    MessageBox.Show("Pozycja istnieje");
                }
                else
                    ret.Dopisz();
                if ( frmOstRrid.dtRob != null && frmOstRrid.dtRob.Rows.Count > 0 )
                {
                    // The "0=0" filter selects every row. A row is stored when an entry exists for
                    // the day before the new start, or when an obligation code differs from the
                    // first letter of its description. For example, code "O" with description
                    // "Dobrowolne" gives "D" and differs. The stored row takes the new period's
                    // keys and code, typZapisu '1', and both obligations from the description
                    // letters, and is skipped if it already exists.
                    foreach ( DataRow wRow in frmOstRrid.dtRob.Select("0=0") )
                    {
                        if ( KPKUPiCSklZUS.DajObiekt(ret.nrEwid, ret.typUmowy, ret.nrUmowy, ret.okresOd.Value.AddDays(-1),
                            wRow["TypSkladki"].ToString()) != null ||
                            wRow["ObowUbezp"].ToString() != wRow["ObowUbezpOpis"].ToString().Substring(0, 1) ||
                            wRow["ObowPlatnik"].ToString() != wRow["ObowPlatnikOpis"].ToString().Substring(0, 1) )
                        {
                            KPKUPiCSklZUS wsk = KPKUPiCSklZUS.DataRow2KPKUPiCSklZUS(wRow);
                            wsk.nrEwid = ret.nrEwid;
                            wsk.nrUmowy = ret.nrUmowy;
                            wsk.typUmowy = ret.typUmowy;
                            wsk.okresOd = ret.okresOd;
                            wsk.typZapisu = '1';
                            wsk.obowUbezp = wRow["ObowUbezpOpis"].ToString()[0];
                            wsk.obowPlatnik = wRow["ObowPlatnikOpis"].ToString()[0];
                            wsk.kodUbZUS = ret.kodUbZUS;
                            if ( !wsk.CzyIstnieje() )
                                wsk.Dopisz();
                        }
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Opens a period in the dialog, read-only when tylkoPodglad is true. The rights check
        /// (EDYCJA or ZMIANA) is skipped in read-only mode. Returns the saved period, or null when
        /// viewing or cancelling.
        /// </summary>
        public KPKUPiCUZUS KPZUS_OKUB_Zmien(KPKUPiCUZUS wybranyOkres, bool tylkoPodglad, IWin32Window oknoRodzica)
        {
            Uprawnienia uprawn = cntrlKPZATR.UprawnieniaOperatora;
            if (!tylkoPodglad && !(uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "EDYCJA") ||
                uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "ZMIANA")) )
            {
                throw new BrakUprawnienException();
            }
            KPKUPiC wybrUmowa = cntrlKPZATR.WybranaUmowa;
            KPKUPiCUZUS ret = null;
            FrmKPZUS_OKUB_Dopisz frmOstRrid = new FrmKPZUS_OKUB_Dopisz(uprawn, this);
            DialogResult dialogRes;
            if ( tylkoPodglad )
            {
                dialogRes = frmOstRrid.Pokaz(wybrUmowa, wybranyOkres, wybranyOkres.ubPodstDodat.Value , oknoRodzica);
            }
            else
            {
                dialogRes = frmOstRrid.Modyfikuj(wybrUmowa, wybranyOkres, wybranyOkres.ubPodstDodat.Value, oknoRodzica);
            }
            // Saves only after OK in edit mode; otherwise ret stays null and the contribution
            // regeneration below is skipped.
            if (dialogRes == DialogResult.OK && !tylkoPodglad)
            {
                ret = frmOstRrid.KPKUPiCUZUS;
                ret.Modyfikuj();
                if (frmOstRrid.dtRob != null && frmOstRrid.dtRob.Rows.Count > 0)
                {
                    // Only rows flagged Zmiana are considered. TabelaKpSlSklZUS sets that flag for
                    // types that already have a stored entry. A row whose obligation codes differ
                    // from its description letters is inserted when new and updated when it
                    // exists.
                    foreach (DataRow wRow in frmOstRrid.dtRob.Select("Zmiana = true"))
                    {
                        if (wRow["ObowUbezp"].ToString() != wRow["ObowUbezpOpis"].ToString().Substring(0, 1) ||
                                wRow["ObowPlatnik"].ToString() != wRow["ObowPlatnikOpis"].ToString().Substring(0, 1))
                        {
                            KPKUPiCSklZUS wsk = KPKUPiCSklZUS.DataRow2KPKUPiCSklZUS(wRow);
                            wsk.nrEwid = ret.nrEwid;
                            wsk.nrUmowy = ret.nrUmowy;
                            wsk.typUmowy = ret.typUmowy;
                            wsk.okresOd = ret.okresOd;
                            wsk.typZapisu = '1';
                            wsk.obowUbezp = wRow["ObowUbezpOpis"].ToString()[0];
                            wsk.obowPlatnik = wRow["ObowPlatnikOpis"].ToString()[0];
                            if (!wsk.CzyIstnieje())
                                wsk.Dopisz();
                            else
                                wsk.Modyfikuj();
                        }
                    }
                }
            }
            // After a saved change on any contract type other than '1', the civil-contract
            // controller regenerates the ZUS contributions from the contract start.
            if ( ret != null && !(ret.typUmowy == '1' ))
            {
                    new CntrlKPZATR_UC_UMOWA(cntrlKPZATR.UprawnieniaOperatora).KPUCGenerujSkladkiZUS(
                        ret.nrEwid.Value, ret.typUmowy.Value, ret.nrUmowy, 
                        wybrUmowa.dataUmowyOd, null);
            }
            return ret;
        }

        /// <summary>
        /// Adds a break within the selected period and needs the EDYCJA or ZMIANA right. The dialog
        /// starts from a row that copies the contract keys and the period's code, dates, status and
        /// kind, with the flag '1', the code "350", the operator login and the current time.
        /// </summary>
        public KPKUPiCUZUS KPZUS_Przerwa_Dopisz(KPKUPiCUZUS wybranyOkres, IWin32Window oknoRodzica)
        {
            Uprawnienia uprawn = cntrlKPZATR.UprawnieniaOperatora;
            if (!(uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "EDYCJA") ||
                uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "ZMIANA")) )
            {
                throw new BrakUprawnienException();
            }
            KPKUPiC wybrUmowa = cntrlKPZATR.WybranaUmowa;
            KPKUPiCUZUS wRow = new KPKUPiCUZUS(wybrUmowa.typUmowy, wybrUmowa.nrEwid, wybrUmowa.nrUmowy, wybranyOkres.kodUbZUS,
                    wybranyOkres.okresOd.Value, wybranyOkres.okresDo.Value, wybranyOkres.statusUb,
                    "", wybranyOkres.ubPodstDodat, '1', null, null, "350",
                    "", "", uprawn.Login, DateTime.Now);
            KPKUPiCUZUS ret = null;
            FrmKPZUS_Przerwa_Dopisz frmOstRrid = new FrmKPZUS_Przerwa_Dopisz(uprawn, this);
            if (frmOstRrid.Dopisz(wRow, oknoRodzica) == DialogResult.OK)
            {
                ret = frmOstRrid.KPKUPiCUZUS;
                // Same duplicate rule as for periods: an existing row with these keys, code and
                // start is only reported.
                if ( KPKUPiCUZUS.CzyIstnieje(ret.typUmowy.Value, ret.nrEwid.Value, ret.nrUmowy, ret.kodUbZUS, ret.okresOd ))
                {
                    MessageBox.Show("Pozycja istnieje");
                }
                else
                    ret.Dopisz();
            }
            return ret;
        }

        /// <summary>
        /// Views or edits a break; in edit mode it needs the EDYCJA or NOWY right. Returns the
        /// saved row, or null when viewing or cancelling.
        /// </summary>
        public KPKUPiCUZUS KPZUS_Przerwa_Zmien(KPKUPiCUZUS wybranyOkres, bool tylkoPodglad, IWin32Window oknoRodzica)
        {
            Uprawnienia uprawn = cntrlKPZATR.UprawnieniaOperatora;
            if (!tylkoPodglad && !(uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "EDYCJA") ||
                uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "NOWY")))
            {
                throw new BrakUprawnienException();
            }
            FrmKPZUS_Przerwa_Dopisz frmOstRrid = new FrmKPZUS_Przerwa_Dopisz(uprawn, this);
            KPKUPiCUZUS ret = null;
            DialogResult dialogRes;
            if ( tylkoPodglad )
            {
                dialogRes = frmOstRrid.Pokaz(wybranyOkres, oknoRodzica);
            }
            else
            {
                dialogRes = frmOstRrid.Modyfikuj(wybranyOkres, oknoRodzica);
            }
            if (dialogRes == DialogResult.OK && !tylkoPodglad)
            {
                    ret = frmOstRrid.KPKUPiCUZUS;
                    ret.Modyfikuj();
            }
            return ret;
        }

        /// <summary>
        /// Needs the EDYCJA or USUN right and deletes the row at once, with no confirmation in this
        /// method.
        /// </summary>
        public void UsunInt(KPKUPiCUZUS ent)
        {
            Uprawnienia uprawn = cntrlKPZATR.UprawnieniaOperatora;
            if (!(uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "EDYCJA") ||
                    uprawn.CzyUprawniony("KP", "ZUS", "OKUB", "USUN")))
            {
                throw new BrakUprawnienException();
            }
            ent.Usun();
        }
        #endregion


        /// <summary>
        /// Prints the grid's bound rows with a print preview, which needs the ZATR/BADANIA/DRUK
        /// right.
        /// </summary>
        public void Drukuj(InfraFlexGrid grid, BindingSource dane, bool pojedynczaUmowa, IWin32Window oknoRodzica)
        {
            if (!cntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "BADANIA", "DRUK")) throw new BrakUprawnienException();
            string tytul = "Zatrudnienie. Okresy ubezpieczeń";
            // Trim drops the trailing space when the second first name is empty.
            string pracownik = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
            string podtytul = "Pracownik: " + pracownik;
            string legenda = null;

            // For one contract the subtitle adds its name and start date. The end is dataZakoncz
            // unless it equals DataZerowa, then dataUmowyDo under the same rule, and is left out
            // when both are zero dates.
            if (pojedynczaUmowa)
            {
                var umowa = cntrlKPZATR.WybranaUmowa;
                var nazwaUmowy = KPSlUmowy.DajNazwe(umowa.typUmowy, umowa.kodUmowy);
                DateTime? okresdo = null;
                if (umowa.dataZakoncz != XKPConst.DataZerowa)
                    okresdo = umowa.dataZakoncz;
                else if (umowa.dataUmowyDo != XKPConst.DataZerowa)
                    okresdo = umowa.dataUmowyDo;
                string okresDot = string.Format("Dotyczy umowy: {0} od dnia {1}", nazwaUmowy, umowa.dataUmowyOd.ToShortDateString());
                if (okresdo.HasValue)
                    okresDot += " do dnia " + okresdo.Value.ToShortDateString();
                podtytul = podtytul + Environment.NewLine + okresDot;
            }
            else
            {
                // For several contracts a legend lists each contract number once, in order of
                // first appearance in the bound list; the dictionary serves only as the set of
                // numbers already listed.
                legenda = "Legenda: " + Environment.NewLine;
                Dictionary<string, bool> z = new System.Collections.Generic.Dictionary<string, bool>();
                foreach (var item in dane.List)
                {
                    KPZATRDataSet.KPKUPiCUZUSRow doDruku = (KPZATRDataSet.KPKUPiCUZUSRow)((DataRowView)item).Row;
                    if (!z.ContainsKey(doDruku.NrUmowy))
                    {
                        z.Add(doDruku.NrUmowy, true);
                        legenda += string.Format("Nr umowy {0}: {1}{2}", doDruku.NrUmowy, doDruku.CustomDaneUmowy, Environment.NewLine);

                    }
                }
            }

            DrukowanieGrida drukowanieGrida = new DrukowanieGrida(grid, dane)
            {
                Tytul = tytul,
                Podtytul = podtytul,
            };

            // The firm's short name is printed only when default firm data exists.
            var daneFirmy = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            drukowanieGrida.NazwaFirmy = daneFirmy != null ? daneFirmy.naSkrFirmy : null;
            drukowanieGrida.Legenda = legenda;
            drukowanieGrida.PokazPodgladWydruku(oknoRodzica);
        }

        #region okresy uboezpieczeń

        /// <summary>
        /// The year picker starts at the earliest stored declaration year, or last year when that
        /// value is below 1900. The chosen year is then shown for the selected person with kind
        /// '2'.
        /// </summary>
        public void KPKOP_OswiadczZus(string syslow, int nrewid, IWin32Window oknoRodzica)
        {
            int nRokPoczatkowy = KPKOPOswiadczRok.DajMinRok();
            if ( nRokPoczatkowy < 1900 )
                nRokPoczatkowy = DateTime.Now.Year - 1;
            FrmKPKOP_OSW_wczytajRok frm = new FrmKPKOP_OSW_wczytajRok();
            frm.rokPoczatkowy = nRokPoczatkowy;
            if (frm.WczytajRok(oknoRodzica) == DialogResult.OK)
            {
                KPKOP_OSW_View(frm.retRok, wybranaosobaXKOP.NrEwid, '2', oknoRodzica);
            }
        }

        /// <summary>
        /// Loads, shows and saves one person's declarations of kind parKogoDotyczy for year parRok.
        /// </summary>
        void KPKOP_OSW_View(int parRok, int parNrEwid, char parKogoDotyczy, IWin32Window oknoRodzica)
        {
            KPKOPOswiadczRok rec;
            XOkresy vOkr = null;
            XOkresyModuly vOkrm;
            // The period is treated as open unless its FENLANIX module period exists and has status
            // "Z". A missing period also counts as open.
            bool otwartyOkres = true; // szukany musi istnieć
            // The accounting period is looked up by the first day of the year; a year of 0 or less
            // leaves it null, so the period counts as open.
            if (parRok > 0)
                vOkr = XOkresy.DajOkresDlaDaty(XKPConst.DataBOY(parRok), true);
            if (vOkr != null)
            {
                vOkrm = XOkresyModuly.DajOkres(vOkr.okresO, "FENLANIX");
                if (vOkrm != null)
                    otwartyOkres = vOkrm.status != "Z";
            }
            OswiadczeniaDataSet w_dataSet = new OswiadczeniaDataSet();
            w_dataSet.KPKOPOswiadczRok.Clear();
            //	Dla dostawców (kraj/zagr.) dodanie wszystkieh wierszy (oprócz pit) gdy otwarty okres 
            DataTable sel = KPSlOswiadczenia.DajTabele(parKogoDotyczy);
            // For kinds other than '3' with an open period, each declaration in the dictionary
            // that is still missing for this person and year is inserted with defaults.
            // Declaration 1 of kind '2' starts with the text "0".
            if (parKogoDotyczy != '3' && otwartyOkres)
            {
                foreach (DataRow row in sel.Rows)
                {
                    KPSlOswiadczenia vOswiadczenia = KPSlOswiadczenia.DataRow2KPSlOswiadczenia(row);
                    if (!KPKOPOswiadczRok.CzyIstnieje(parNrEwid, parKogoDotyczy, parRok, vOswiadczenia.nrOswiadczenia.Value))
                    {
                        rec = new KPKOPOswiadczRok(parNrEwid, parKogoDotyczy, parRok, vOswiadczenia.nrOswiadczenia.Value,
                            XKPConst.DataBOY(parRok), vOswiadczenia.formatInf.Value, "", 0, false, "", DateTime.Now);
                        if (parKogoDotyczy == '2' && vOswiadczenia.nrOswiadczenia.Value == 1)
                            rec.tekst = "0";
                        rec.Dopisz();
                    }
                }
            }
            // Odczyt i wypełanienie bieżącymi wielkościami
            sel = KPKOPOswiadczRok.DajTabele(parNrEwid, parKogoDotyczy, parRok);
            // Each row gets three extra values after the stored columns: the value list, the
            // description and a working value, which is WartBit for format 'L' and Tekst
            // otherwise. One array serves all rows because Rows.Add copies the values into a new
            // row.
            object[] objectarr = new object[sel.Columns.Count + 3];
            foreach (DataRow selrow in sel.Rows)
            {
                for (int w_i = 0; w_i < sel.Columns.Count; w_i++)
                {
                    objectarr[w_i] = selrow[w_i];
                }
                KPSlOswiadczenia row = KPSlOswiadczenia.DajObiekt(parKogoDotyczy, int.Parse(selrow["NrOswiadczenia"].ToString()));
                objectarr[sel.Columns.Count] = row.listaWartosci;
                objectarr[sel.Columns.Count + 1] = row.opis;
                objectarr[sel.Columns.Count + 2] =
                    (row.formatInf == 'L' ? selrow["WartBit"].ToString() : selrow["Tekst"].ToString());
                w_dataSet.KPKOPOswiadczRok.Rows.Add(objectarr);
            }
            FrmKPKOP_OSW_View w_frmKPKOP_OSW_View = new FrmKPKOP_OSW_View();
            w_frmKPKOP_OSW_View.DataSetOsw = w_dataSet;
            w_frmKPKOP_OSW_View.okresO = vOkr;
            w_frmKPKOP_OSW_View.okresOtwarty = otwartyOkres;
            // After OK each row is written back by format. For 'L' the text "TRUE" in any case
            // means true; 'C' keeps one character and pads empty input to a space. For 'N' the
            // value changes only when the text parses as a decimal. A failure on one row is shown
            // and the loop continues.
            if (w_frmKPKOP_OSW_View.PokazOkno(parKogoDotyczy, parRok, oknoRodzica) == DialogResult.OK)
            {
                foreach (DataRow selrow in w_frmKPKOP_OSW_View.DataSetOsw.KPKOPOswiadczRok.Rows)
                {
                    rec = KPKOPOswiadczRok.DataRow2KPKOPOswiadczRok(selrow);
                    try
                    {
                        switch (rec.formatInf.Value)
                        {
                            case 'L':
                                rec.wartBit = selrow["WartoscRob"].ToString().ToUpper() == "TRUE";
                                break;
                            case 'C':
                                rec.tekst = ((selrow["WartoscRob"].ToString() + " ").Substring(0, 1));
                                break;
                            case 'N':
                                decimal wdeci = decimal.Zero;
                                if (decimal.TryParse(selrow["WartoscRob"].ToString(), out wdeci))
                                    rec.wartLiczba = wdeci;
                                break;
                        }
                        rec.Modyfikuj();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Nie zapisano oświadczenia nr " + selrow["NrOswiadczenia"].ToString() + ": " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the contribution-type table shown in the period dialog. It returns null when the
        /// start year is below 1900, treating the start as not yet set.
        /// </summary>
        internal DataTable TabelaKpSlSklZUS(string kodUbZus, KPKUPiC wybrUmowa, DateTime okresOd, char statusUb)
        {
            if (okresOd.Year < 1900)
                return null;
            DataTable tabela = KPSlSklZUS.DajTabele(kodUbZus, statusUb, okresOd);
            if (tabela != null)
            {
                foreach (DataRow wRow in tabela.Rows)
                {
                    // A stored entry for this contract, code, start and type overrides the
                    // dictionary obligations and marks the row as changed; Zmien saves only
                    // changed rows.
                    KPKUPiCSklZUS wsk = KPKUPiCSklZUS.DajObiekt(wybrUmowa.nrEwid, wybrUmowa.typUmowy, wybrUmowa.nrUmowy,
                        kodUbZus, okresOd, wRow["TypSkladki"].ToString());
                    if (wsk != null)
                    {
                        wRow["obowUbezp"] = wsk.obowUbezp;
                        wRow["obowPlatnik"] = wsk.obowPlatnik;
                        wRow["zmiana"] = true;
                    }
                    // The descriptions are filled for codes O, D and N; other codes leave them as
                    // they are. Dopisz and Zmien compare each description's first letter with its
                    // code to spot user edits.
                    switch (wRow["obowPlatnik"].ToString())
                    {
                        case "O":
                            wRow["obowPlatnikOpis"] = "Obowiązkowe";
                            break;
                        case "D":
                            wRow["obowPlatnikOpis"] = "Dobrowolne";
                            break;
                        case "N":
                            wRow["obowPlatnikOpis"] = "Nie";
                            break;
                    }
                    switch (wRow["obowUbezp"].ToString())
                    {
                        case "O":
                            wRow["obowUbezpOpis"] = "Obowiązkowe";
                            break;
                        case "D":
                            wRow["obowUbezpOpis"] = "Dobrowolne";
                            break;
                        case "N":
                            wRow["obowUbezpOpis"] = "Nie";
                            break;
                    }
                }
            }
            return tabela;
        }

        /// <summary>
        /// Absences of code kodAbs within the selected contract's dates. A start or end year below
        /// 1753 counts as unset and is replaced by the minimal or maximal constant, so the search
        /// range is open on that side.
        /// </summary>
        internal DSAbsencje KPAbsenc_F5(string kodAbs)
        {
            KPKUPiC wybrUmowa = cntrlKPZATR.WybranaUmowa;
            TypUmowyEnum typUmowy = KPEnumParser.DajTypUmowy(wybrUmowa.typUmowy.ToString());
            UmowaIdentyfikator idUmowy = new UmowaIdentyfikator(wybrUmowa.nrEwid, typUmowy, wybrUmowa.nrUmowy);
            DateTime dataOd = wybrUmowa.dataUmowyOd;
            if (dataOd.Year < 1753)
                dataOd = XKPConst.DataMinimalna;
            DateTime dataDo = wybrUmowa.dataUmowyDo;
            if (dataDo.Year < 1753)
                dataDo = XKPConst.DataMaksymalna;
            KPAbsenc[] absencje = cntrlAbsenc.DajAbsencjeWOkresie(kodAbs, idUmowy, dataOd, dataDo, false);
            return cntrlAbsenc.DajDSKPAbsencje(absencje);
        }

        /// <summary>
        /// Shows the absences in a selection dialog and returns the chosen one, or null when there
        /// is no data or the dialog is not confirmed with OK.
        /// </summary>
        internal KPAbsenc KPAbsenc_F5(string kodAbs, bool wyswietlOkno, IWin32Window oknoRodzica)
        {
            KPAbsenc ret = null;
            DSAbsencje dsAbsencje = KPAbsenc_F5(kodAbs);
            if (dsAbsencje != null)
            {
                FrmWyborOkresowAbsencji frmWybor = new FrmWyborOkresowAbsencji(dsAbsencje);
                frmWybor.Wyswielt(oknoRodzica);
                if (frmWybor.DialogResult == DialogResult.OK)
                    ret = frmWybor.kpabsenc;
            }
            return ret;
        }
        #endregion
        #endregion
    }
}
