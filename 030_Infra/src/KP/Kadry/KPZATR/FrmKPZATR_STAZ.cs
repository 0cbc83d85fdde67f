/*
 * Shows and edits the seniority records of the selected person for the contract chosen in the
 * contract panel, across four tabs: current contract, foreign employers, previous contracts and
 * discontinuity periods. Domain loaders fill tables of the typed dataset dsMain; the binding
 * sources and grids read those tables, and selection-change handlers fill the detail boxes. On
 * Shown and on every contract change the loaders run in a fixed order (foreign, previous,
 * recompute, absences, recompute) and write any missing per-type seniority rows to storage before
 * figures are computed. The Tryb property switches between view mode (2) and edit mode, and tab
 * switching is blocked while editing. Grid and button edits are saved at once through Modyfikuj,
 * Dopisz or Usun, and most of them then trigger a recomputation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEWOS;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.Obliczenia;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Okno prezentuje i umożliwia zarządzanie stażami pracy osoby.
    /// </summary>
    public partial class FrmKPZATR_STAZ : OknoWybranaOsobaXKOP
    {
        #region Wlasciwosci

        /// <summary>
        /// Value 2 is view mode and any other value is edit mode; btnOK_Click uses 1. The setter
        /// configures controls for the tab selected at the moment of assignment. That works only
        /// because tabControl1_Selecting refuses tab changes while editing, so the tab cannot
        /// change under an active edit.
        /// </summary>
        private int Tryb
        {
            get => tryb;
            set
            {
                tryb = value;
                // Entering edit mode locks the contract panel and the person navigator, so the
                // person and contract cannot change while rows are being modified. It also enables
                // the four-button bar, whose individual buttons are then set per tab below.
                if(tryb != 2)
                {
                    ucWarunkiUmowyPanel.Enabled = false;
                    bindingNavigator.Enabled = false;
                    infraForm4Buttons1.Enabled = true;

                    switch(tabControl1.SelectedIndex)
                    {
                        // On the summary tab only the current-contract fields become editable:
                        // correction days, first payout date, table number and the counted flag.
                        // Each is saved through its own button or handler, so add, change and
                        // delete stay disabled.
                        case 0:
                            btnOK.Text = @"Zakończ";
                            txtT1Korekty2.ReadOnly = false;
                            dtpT1DataPierwsz.ReadOnly = false;
                            pskT1NrTab.ReadOnly = false;
                            chkT1Zalicz.Enabled = true;
                            infraForm4Buttons1.BtnDopisz.Enabled =
                                infraForm4Buttons1.BtnZmien.Enabled = infraForm4Buttons1.BtnUsun.Enabled = false;
                            btnT1Korekty.Enabled = true;
                            btnZmienNrTabeliStazu.Enabled = true;
                            button1.Enabled = true;
                            break;
                        case 1:
                            btnOK.Enabled = true;
                            btnAnuluj.Enabled = false;
                            btnOK.Text = @"Zakończ";
                            dgObcyStaze.AllowEditing = true;
                            // Each of add, change and delete is enabled when the operator holds
                            // either the specific right (NOWY, ZMIANA or USUN) or the general
                            // EDYCJA right under KP/ZATR/STAZ. For example, an operator with only
                            // EDYCJA gets all three buttons.
                            infraForm4Buttons1.BtnDopisz.Enabled =
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "NOWY") ||
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "EDYCJA");
                            infraForm4Buttons1.BtnZmien.Enabled =
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "ZMIANA") ||
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "EDYCJA");
                            infraForm4Buttons1.BtnUsun.Enabled =
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "USUN") ||
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "EDYCJA");
                            break;
                        // Only the grid's counted cells can be toggled here. ZaladujStazePoprz
                        // creates the rows for previous contracts, so add, change and delete stay
                        // off.
                        case 2:
                            btnOK.Enabled = true;
                            btnAnuluj.Enabled = false;
                            btnOK.Text = @"Zakończ";
                            dgPoprzStaze.AllowEditing = true;
                            infraForm4Buttons1.BtnDopisz.Enabled = infraForm4Buttons1.BtnZmien.Enabled = infraForm4Buttons1.BtnUsun.Enabled = false;
                            break;
                        // Uses the same rights as the foreign-employer tab. Here add opens the
                        // absence dialog and delete removes the selected seniority row of an
                        // absence.
                        case 3:
                            btnOK.Enabled = true;
                            btnAnuluj.Enabled = false;
                            btnOK.Text = @"Zakończ";
                            dgOkrNiecStaze.AllowEditing = true;
                            infraForm4Buttons1.BtnDopisz.Enabled =
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "NOWY") ||
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "EDYCJA");
                            infraForm4Buttons1.BtnZmien.Enabled =
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "ZMIANA") ||
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "EDYCJA");
                            infraForm4Buttons1.BtnUsun.Enabled =
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "USUN") ||
                                cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ", "EDYCJA");
                            break;
                    }
                }
                else
                {
                    // Leaving edit mode resets the editable controls of every tab, not only the
                    // current one, and restores the "Edycja" caption. Any tab can therefore be
                    // left in a consistent view state.
                    if(tryb == 2)
                    {
                        ucWarunkiUmowyPanel.Enabled = true;
                        bindingNavigator.Enabled = true;
                        dgObcyStaze.AllowEditing = false;
                        dgPoprzStaze.AllowEditing = false;
                        dgOkrNiecStaze.AllowEditing = false;
                        btnOK.Enabled = true;
                        btnAnuluj.Enabled = false;
                        infraForm4Buttons1.Enabled = false;
                        txtT1Korekty2.ReadOnly = true;
                        dtpT1DataPierwsz.ReadOnly = true;
                        chkT1Zalicz.Enabled = false;
                        pskT1NrTab.ReadOnly = true;
                        btnOK.Text = @"Ed&ycja";
                        btnT1Korekty.Enabled = false;
                        btnZmienNrTabeliStazu.Enabled = false;
                        button1.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// The form starts in view mode.
        /// </summary>
        private int tryb = 2;
        #endregion
        #region Konstruktory
        /// <summary>
        /// Konstruktor tworzący okno związane z kontrolerem <paramref name="cntrlStaz"/> przetwarzającym zapisy staży.
        /// </summary>
        /// <param name="cntrlStaz">Kontroler do obsługi zapisów staży.</param>
        public FrmKPZATR_STAZ(CtrlKPZATR_STAZ cntrlStaz) : base(cntrlStaz)
        {
            InitializeComponent();
            infraFormExtender.ExtendForm();
            this.cntrlStaz = cntrlStaz;

            // The embedded foreign-employer window is created here, before the form is shown,
            // because ZaladujStazeObcy in the Shown handler reads its binding source.
            PobierzOknoObcy();

            PobierzOknoPoprzednie();

            // Unsubscribed again in FrmKPZATR_STAZ_FormClosed.
            WybranaOsoba.ZmianaOsoby += WybranaOsoba_ZmianaOsoby;

            ucWarunkiUmowyPanel.WybranaUmowaChanged += ucWarunkiUmowyPanel_WybranaUmowaChanged;
        }
        #endregion
        #region Deklaracje pól
        private CtrlKPZATR_STAZ cntrlStaz;
        /// <summary>
        /// True while WczytanieDanychWybranejOsoby assigns the proposed contract. While it is set,
        /// CntrlKPZATR_ZmianaUmowy does nothing; the method calls it once explicitly after clearing
        /// the flag.
        /// </summary>
        private bool zatrzymajZdarzenieZmUm;
        /// <summary>
        /// A grid-only foreign-employer window embedded in the left pane of tab 1. Its bdsObcyPrac
        /// drives both the tab 1 detail boxes and the loop in ZaladujStazeObcy.
        /// </summary>
        private FrmXKOPEWOS_OBCYPRAC fObcy;
        /// <summary>
        /// Controller behind the embedded window. WybranaOsoba_ZmianaOsoby keeps its selected
        /// person in step with this form's person.
        /// </summary>
        private CtrlKPEWOS cEwOs;
        private CtrlKPZATR cZatr;
        private bool modyfikacja1;
        /// <summary>
        /// Set by ZaladujStazeObcy and ZaladujStazePoprz after they write a missing row. Tab
        /// changes and foreign-employer actions clear them again.
        /// </summary>
        private bool modyfikacja2;
        private bool modyfikacja3;
        /// <summary>
        /// Re-entrancy guard for chkT1Zalicz_CheckedChanged and btnZmienNrTabeliStazu_Click. Their
        /// recomputation redraws the detail panel, which assigns chkT1Zalicz.Checked and could
        /// otherwise re-enter the handler.
        /// </summary>
        private bool working;
        #endregion
        #region Metody obsługujące zdarzenia
        private void ucWarunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e)
        {

        }
        void WyswietlStazeTab1()
        {
            // The grid row is saved before Clear, because clearing the table resets the binding
            // position. The restore below sits in a try because a shorter reloaded list may no
            // longer have that row.
            int rowNo = dgStazeAkt.Row;
            dsMain.KPUPStazPrezentacja.Clear();
            try
            {
                // Loader errors are swallowed and leave the table empty. For example, with no
                // contract selected WybranaUmowa is null and the call throws.
                Dziedzinowa.KPUPStaz.DajWszystkoDlaKPStaze(WybranaOsoba.NrEwid, ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy, ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy, true, true, dsMain, "KPUPStazPrezentacja");
            }
            catch { }
            // Called directly so the detail boxes match the reloaded rows, not the state before
            // the reload.
            bdsTab1_CurrentChanged(null, null);
            try { dgStazeAkt.Row = rowNo; } catch { }
        }
        void WyliczStaze()
        {
            try
            {
                DateTime data;
                DateTime dataBaz;
                // The controller computes the seniority figures into dsMain for the current
                // contract. It returns the calculation date and the base date through out
                // parameters, and the detail panel uses both as reference points.
                cntrlStaz.WyliczStaze(dsMain, ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy, WybranaOsoba.NrEwid, ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy, out data, out dataBaz);
                dtpT1DataBazowa.Value = dataBaz;
                // The reference date shown is capped at today. For example, a computed date a year
                // ahead is shown as today's date, and an earlier date is kept as it is.
                dtpT1NaDzien.Value = Math2.Min(data, DateTime.Today);
            }
            catch
            {
                // On any failure every computed box is blanked, so figures from a previous
                // contract are not left on screen.
                txtT1DataCiaglosci.Text = "";
                txtT1Korekty1.Text = "";
                txtT1Korekty2.Text = "";
                txtT1LataZaNauke.Text = "";
                txtT1OkrOdl1.Text = "";
                txtT1OkrOdl2.Text = "";
                txtT1OkrZal1.Text = "";
                txtT1OkrZal2.Text = "";
                txtT1Staz.Text = "";
                txtT1Wymiar1.Text = "";
                txtT1Wymiar2.Text = "";
            }
        }

        void WybranaOsoba_ZmianaOsoby(object sender, EventArgs e)
        {            
            int rowNo = dgStazeAkt.Row;
            // Moves the embedded foreign-employer window to the same person as this form and
            // reloads its grid. The summary grid row is restored afterwards in a try, because the
            // list may have become shorter.
            cEwOs.WybranaOsoba.NrEwid = WybranaOsoba.NrEwid;
            fObcy.WczytanieDanychWybranejOsoby();
            try { dgStazeAkt.Row = rowNo; } catch { }
        }
        void ZaladujStazeAbs()
        {
            // Makes sure stored absence seniority rows exist for every seniority type, then loads
            // them for tab 3. The search range ends at dtpT1NaDzien, so the reference date must
            // already be computed; that is why callers run EdycjaT1PrzeliczStaze first. With no
            // contract the method returns before loading anything.
            dsMain.KPStazNaglowkiAbs.Clear();
            if(ucWarunkiUmowyPanel.WybranaUmowa == null)
                return;

            KPStazNaglowki.DajWszystko(dsMain, "KPStazNaglowkiAbs");

            foreach(DSFrmKPZATR_STAZ.KPStazNaglowkiAbsRow naglowek in dsMain.KPStazNaglowkiAbs.Rows)
            {
                dsMain.KPAbsencStazKrok1.Clear();
                // Step 1 loads the person's existing absence-seniority rows of this type from the
                // fixed early date up to the reference date.
                Dziedzinowa.KPAbsencStaz.DajWszystkoDlaKPStazeGenerujKrok1(WybranaOsoba.NrEwid, naglowek.RodzStazu, new DateTime(1900, 1, 1), dtpT1NaDzien.Value, dsMain, "KPAbsencStazKrok1");
                for(int i = 0; i < dsMain.KPAbsencStazKrok1.Rows.Count; i++)
                {
                    // A row whose absence can no longer be found under its contract, type, person
                    // and start date is detached from the contract. It is kept, but its contract
                    // type becomes '\0' and its contract number "0".
                    if(Dziedzinowa.KPAbsenc.DajObiekt(dsMain.KPAbsencStazKrok1[i].NrUmowy, dsMain.KPAbsencStazKrok1[i].TypUmowy[0], dsMain.KPAbsencStazKrok1[i].NrEwid, dsMain.KPAbsencStazKrok1[i].OdlOkrOd, '\0') == null)
                    {
                        Dziedzinowa.KPAbsencStaz as1 = Dziedzinowa.KPAbsencStaz.DataRow2KPAbsencStaz(dsMain.KPAbsencStazKrok1[i]);
                        as1.typUmowy = '\0';
                        as1.nrUmowy = "0";
                        as1.Modyfikuj();
                    }
                }
                dsMain.KPStazKluczOdlicz.Clear();
                // The deduction keys of this seniority type list the pay component codes whose
                // absences reduce seniority.
                KPStazKluczOdlicz.DajWszystko_RodzStaz(dsMain, (int)naglowek.RodzStazu);
                for(int i = 0; i < dsMain.KPStazKluczOdlicz.Rows.Count; i++)
                {
                    dsMain.KPAbsenc.Clear();
                    // Loads non-cancelled absences of contract type '1' for one component code
                    // over the same date range. dsMain.KPAbsenc is cleared first so only this
                    // code's rows are scanned.
                    Dziedzinowa.KPAbsenc.DajWszystkoNrEwidKodSklTypUmowyDataOdDataDoAnulowanieFalse(WybranaOsoba.NrEwid, dsMain.KPStazKluczOdlicz[i].KodSkl, '1', new DateTime(1900, 1, 1), dtpT1NaDzien.Value, dsMain);
                    for(int j = 0; j < dsMain.KPAbsenc.Rows.Count; j++)
                    {
                        // A new row is written only when none exists for the same seniority type,
                        // person, basic/additional flag, absence code and start date. Repeated
                        // loads therefore add no duplicates.
                        if(Dziedzinowa.KPAbsencStaz.DajObiekt((int)naglowek.RodzStazu, WybranaOsoba.NrEwid, dsMain.KPAbsenc[j].PodstDodat[0], dsMain.KPAbsenc[j].KodAbsencji, dsMain.KPAbsenc[j].DataOd) == null)
                        {
                            // The length is stored as an LMD string between the absence dates. The
                            // row is created with flag 'T' and stamped with the operator login and
                            // the current time.
                            WymiarCzasuLMD wymiar = new WymiarCzasuLMD(dsMain.KPAbsenc[j].DataOd, dsMain.KPAbsenc[j].DataDo);
                            Dziedzinowa.KPAbsencStaz staz = new Dziedzinowa.KPAbsencStaz(
                                (int)naglowek.RodzStazu, WybranaOsoba.NrEwid,
                                dsMain.KPAbsenc[j].PodstDodat[0], dsMain.KPAbsenc[j].KodAbsencji, dsMain.KPAbsenc[j].DataOd,
                                dsMain.KPAbsenc[j].DataDo, 'T', dsMain.KPAbsenc[j].TypUmowy[0], dsMain.KPAbsenc[j].NrUmowy,
                                wymiar.ToString(), cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.Login, DateTime.Now);
                            staz.Dopisz();
                        }
                    }
                }
            }

            // The tab 3 master and detail tables are reloaded after all the writes, so the grids
            // show the rows just added.
            dsMain.KPAbsencStaz.Clear();
            dsMain.KPAbsencStazDetails.Clear();
            Dziedzinowa.KPAbsencStaz.DajAbsencjeDoStazow(WybranaOsoba.NrEwid, "KPAbsencStaz", dsMain);
            Dziedzinowa.KPAbsencStaz.DajWszystkoDlaKPStaze(WybranaOsoba.NrEwid, true, true, dsMain, "KPAbsencStazDetails");
        }
        void ZaladujStazeObcy()
        {
            // Headers are loaded before the contract check, so KPStazNaglowki is filled even
            // without a contract. ZaladujStazePoprz iterates this same table, so it must run after
            // this method.
            dsMain.KPStazNaglowki.Clear();
            KPStazNaglowki.DajWszystko(dsMain, "KPStazNaglowki");
            if(ucWarunkiUmowyPanel.WybranaUmowa == null)
                return;

            // For each foreign employer in the embedded grid, adds one stored seniority row for
            // every seniority type it does not yet have.
            for(int i = 0; i < fObcy.bdsObcyPrac.Count; i++)
            {
                dsMain.KPObcyPracStaz.Clear();
                XKOPEWOSDataSet.KPObcyPracRow op = (XKOPEWOSDataSet.KPObcyPracRow)
                    ((DataRowView)fObcy.bdsObcyPrac[i]).Row;

                // dsMain.KPObcyPracStaz is cleared and reloaded per employer. After the loop it
                // therefore holds only the last employer's rows.
                Dziedzinowa.KPObcyPracStaz.DajWszystkoDlaKPObcyPrac(WybranaOsoba.NrEwid, op.LpZapisu, true, true, dsMain);
                foreach(DSFrmKPZATR_STAZ.KPStazNaglowkiRow r in dsMain.KPStazNaglowki.Rows)
                {
                    bool znajdzStaz = false;
                    for(int j = 0; j < dsMain.KPObcyPracStaz.Rows.Count; j++)
                    {
						if(dsMain.KPObcyPracStaz[j].RodzStazu == r.RodzStazu) { znajdzStaz = true; break; }
                    }
                    if(!znajdzStaz)
                    {
                        KPStazNaglowki n = KPStazNaglowki.DajObiekt((int)r.RodzStazu);
                        // Seniority type 2 defaults to not counted ("N", false) and every other
                        // type to counted. The period is the employment from/to dates, with their
                        // LMD length, the operator login and the current time.
                        DSFrmKPZATR_STAZ.KPObcyPracStazRow nowa = dsMain.KPObcyPracStaz.AddKPObcyPracStazRow(
                            WybranaOsoba.NrEwid, op.LpZapisu, r.RodzStazu, n.nazwaSkr, ucWarunkiUmowyPanel.WybranaUmowa.PodstDodat.ToString(),
                            op.DzZatrOd, op.DzZatrDo, r.RodzStazu == 2 ? "N" : "T", r.RodzStazu == 2 ? false : true,
                            new WymiarCzasuLMD(op.DzZatrOd, op.DzZatrDo).ToString(), cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.Login, DateTime.Now);
                        Dziedzinowa.KPObcyPracStaz os = Dziedzinowa.KPObcyPracStaz.DataRow2KPObcyPracStaz(nowa);
                        // The boolean column is mapped to the stored 'T'/'F' character before
                        // insertion.
                        os.zalicz = nowa.ZaliczBool ? 'T' : 'F';
                        os.Dopisz();
                        modyfikacja2 = true;
                    }
                }
            }
        }

        void ZaladujStazePoprz()
        {
            dsMain.KPStazNaglowkiPoprz.Clear();
            KPStazNaglowki.DajWszystko(dsMain, "KPStazNaglowkiPoprz");

            // Walks the previous contracts loaded by warunkiUmowyPanel_WybranaUmowaChanged. Each
            // row is read through bdsPoprz at the same index. For every seniority type that has no
            // stored row for that contract, a row is added.
            for(int i = 0; i < dsMain.KPKUPiC.Count; i++)
            {
                DSFrmKPZATR_STAZ.KPKUPiCRow kup = (DSFrmKPZATR_STAZ.KPKUPiCRow)
                    ((DataRowView)bdsPoprz[i]).Row;

                dsMain.KPUPStaz.Clear();
                // KPUPStaz is cleared and reloaded per contract, so the existence check below only
                // sees that contract's rows.
                Dziedzinowa.KPUPStaz.DajWszystkoDlaKPStaze(WybranaOsoba.NrEwid, kup.TypUmowy[0], kup.NrUmowy,
                    true, true, dsMain, "KPUPStaz");
                foreach(DSFrmKPZATR_STAZ.KPStazNaglowkiRow r in dsMain.KPStazNaglowki.Rows)
                {
                    bool znajdzStaz = false;
                    for(int j = 0; j < dsMain.KPUPStaz.Rows.Count; j++)
                        if(dsMain.KPUPStaz[j].RodzStazu == r.RodzStazu) { znajdzStaz = true; break; }
                    if(!znajdzStaz)
                    {
                        KPStazNaglowki n = KPStazNaglowki.DajObiekt((int)r.RodzStazu);
                        // Type 2 defaults to not counted. An open-ended contract gets the minimal
                        // date as its end and "00:00:00" as its length; otherwise the length is
                        // the LMD span of the contract. The counters start at zero, and the
                        // contract start date fills the date fields.
                        DSFrmKPZATR_STAZ.KPUPStazRow nowa = dsMain.KPUPStaz.AddKPUPStazRow(
                            WybranaOsoba.NrEwid, kup.TypUmowy, kup.NrUmowy, r.RodzStazu, n.nazwaSkr,
                            r.RodzStazu == 2 ? "N" : "T", r.RodzStazu == 2 ? false : true,
                            kup.DataUmowyOd, kup.IsDataUmowyDoNull() ? new DateTime(1, 1, 1) : kup.DataUmowyDo,
                            kup.IsDataUmowyDoNull() ? "00:00:00" : new WymiarCzasuLMD(kup.DataUmowyOd, kup.DataUmowyDo).ToString(),
                            kup.DataUmowyOd, 0, 0, 0, (short)0, kup.DataUmowyOd,
                            cntrlStaz.CntrlKPZATR.UprawnieniaOperatora.Login, DateTime.Now);
                        Dziedzinowa.KPUPStaz us = Dziedzinowa.KPUPStaz.DataRow2KPUPStaz(nowa);
                        us.zalicz = nowa.ZaliczBool ? 'T' : 'F';
                        us.Dopisz();
                        modyfikacja3 = true;
                    }
                }
            }
        }
        #endregion
        #region IOknoDoEdycjiZZakladkami Members
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // The public entry always opens the form in internal mode.
            OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.Wewnetrzne);
        }
        private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna)
        {
            TrybPracyOkna = trybpracyokna;
            WczytanieDanychWybranejOsoby();
            if(MainMenuStrip != null)
            {
                // The caller's menu is merged into this form's menu only once. AllowMerge is then
                // turned off, so reopening or reactivating the form does not merge it again.
                if(MainMenuStrip.AllowMerge)
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
                }
                MainMenuStrip.AllowMerge = false;
            }

            // A form that is already visible is only brought to the front, so a second call opens
            // no second window.
            if(Visible)
                Activate();
            else
                Show(oknowywolujace);
        }

        public override void WczytanieDanychWybranejOsoby()
        {
            base.WczytanieDanychWybranejOsoby();
            // Suppresses CntrlKPZATR_ZmianaUmowy while the proposed contract is assigned to the
            // panel.
            zatrzymajZdarzenieZmUm = true;

            if(WybranaOsoba != null)
            {
                var propKP = Infra.Testy.IoC.DajObiekt<ICntrlKPWspolne>();
                var paramUmowy = new WarunkiPropozycjiUmowy()
                {
                    NrEwid = WybranaOsoba.NrEwid
                };
                // The shared KP controller proposes a contract for the person. When it returns
                // none, the panel shows its "no contract" message and keeps its previous contract
                // value.
                var propUmowa = propKP.DajPropozycjeUmowy(paramUmowy);
                ucWarunkiUmowyPanel.WybranaOsoba = WybranaOsoba.NrEwid;
                if(propUmowa != null)
                {
                    ucWarunkiUmowyPanel.WybranaUmowa = propUmowa;
                }
                else
                    ucWarunkiUmowyPanel.PokazKomunikatBrakUmowy();
            }
            

            zatrzymajZdarzenieZmUm = false;
            // Once loading ends, the contract-change handler runs once explicitly with the flag
            // cleared.
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
        }

        private void WczytanieDanychWybranejUmowy()
        {
            KPKUPiC kpUmo = cntrlStaz.CntrlKPZATR.WybranaUmowa;
            if(kpUmo != null)
            {
                // Passes the controller's current contract to the panel as an identifier built
                // from person number, parsed contract type and contract number. When there is no
                // contract, the panel selection is cleared.
                ucWarunkiUmowyPanel.WybranaUmowaId
                    = new UmowaIdentyfikator(kpUmo.nrEwid, KPEnumParser.DajTypUmowy(kpUmo.typUmowy.ToString()),
                        kpUmo.nrUmowy);
            }
            else
            {
                ucWarunkiUmowyPanel.WybranaUmowaId = null;
            }
        }
        #endregion
        /// <summary>
        /// Obsługuje zakończenie ładowania opisu formularza <paramref name="sender"/>.
        /// </summary>
        /// <param name="sender">Okno <see cref="FrmKPZATR_STAZ"/> implementujące okno do przetwarzania zapisów staży.</param>
        private void FrmKPZATR_STAZ_Load(object sender, EventArgs e)
        {
            Uprawnienia uprOpe = cntrlStaz.CntrlKPZATR.UprawnieniaOperatora;
            if(!uprOpe.CzyUprawniony("KP", "ZATR", "NAGRODY", "EDYCJA"))
            {
                if(!uprOpe.CzyUprawniony("KP", "ZATR", "NAGRODY", "NOWY")) { }
                if(!uprOpe.CzyUprawniony("KP", "ZATR", "NAGRODY", "ZMIANA")) { }
                if(!uprOpe.CzyUprawniony("KP", "ZATR", "NAGRODY", "USUN")) { }
            }
            if(!uprOpe.CzyUprawniony("KP", "ZATR", "NAGRODY", "DRUK")) { }
        }

        /// <summary>
        /// Obsługuje zdarzenie <see cref="Form.Shown"/> okna <paramref name="sender"/>.
        /// </summary>
        /// <param name="sender">Okno tworzone prze wywołanie metody <see cref="OtworzOknoDoEdycji(Form)"/>.</param>
        /// <param name="e">Argumenty wykorzystywane do tworzenia okna.</param>
        private void FrmKPZATR_STAZ_Shown(object sender, EventArgs e)
        {
            // Subscribed here rather than in the constructor; FormClosed removes it.
            cntrlStaz.CntrlKPZATR.ZmianaUmowy += new EventHandler(CntrlKPZATR_ZmianaUmowy);
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);

            // Foreign rows come before previous ones because ZaladujStazePoprz reuses the headers
            // loaded by ZaladujStazeObcy. The first recomputation sets dtpT1NaDzien, which
            // ZaladujStazeAbs uses as its range end. The second recomputation includes the absence
            // rows that were just written.
            ZaladujStazeObcy();
            ZaladujStazePoprz();
            EdycjaT1PrzeliczStaze();
            ZaladujStazeAbs();
            EdycjaT1PrzeliczStaze();
            bdsTab1_CurrentChanged(null, null);
        }

        /// <summary>
        /// Obsługuje zakończanie pracy okna <paramref name="sender"/>.
        /// </summary>
        /// <param name="sender">Okno <see cref="FrmKPZATR_STAZ"/> implementujące okno do przetwarzania zapisów staży.</param>
        /// <param name="e">Argumenty wykorzystywane do zamykania okna.</param>
        private void FrmKPZATR_STAZ_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes each subscription made in the constructor, in the Shown handler and in
            // PobierzOknoObcy.
            cntrlStaz.CntrlKPZATR.ZmianaUmowy -= CntrlKPZATR_ZmianaUmowy;
            WybranaOsoba.ZmianaOsoby -= WybranaOsoba_ZmianaOsoby;
            fObcy.bdsObcyPrac.CurrentItemChanged -= bdsObcyPrac_CurrentItemChanged;
        }

        /// <summary>
        /// A contract change reloads previous contracts up to the new contract's start date and
        /// then repeats the same load sequence as Shown. Load errors are reported to the user.
        /// </summary>
        private void warunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e)
        {
            KrotkieDaneUmowy umowa = ucWarunkiUmowyPanel.WybranaUmowa;
            if(umowa != null)
            {
                ICntrlZatrudnienie cntrlZatrudnienie = Infra.Testy.IoC.DajObiekt<ICntrlZatrudnienie>();
                // The controller's current contract is updated first, so code reading
                // CntrlKPZATR.WybranaUmowa during the reload already sees the new contract.
                cntrlStaz.CntrlKPZATR.WybranaUmowa = cntrlZatrudnienie.DajUmowe((UmowaIdentyfikator)umowa);
                try
                {
                    dsMain.KPKUPiC.Clear();
                    // Previous contracts are loaded only up to the start date of the newly
                    // selected contract. ZaladujStazePoprz then iterates these rows.
                    Dziedzinowa.KPKUPiC.DajWszystkoDlaFormyStaze(dsMain, WybranaOsoba.NrEwid, ucWarunkiUmowyPanel.WybranaUmowa.DataUmowyOd);
                    ZaladujStazeObcy();
                    ZaladujStazePoprz();
                    EdycjaT1PrzeliczStaze();
                    ZaladujStazeAbs();
                    EdycjaT1PrzeliczStaze();
                }
                catch(Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                cntrlStaz.CntrlKPZATR.WybranaUmowa = null;
            }
        }
        /// <summary>
        /// Obsługuje zdarzenie zmiany bieżącej umowy. Wczytuje dane wybranej umowy.
        /// </summary>
        /// <param name="sender">Obiekt zgłaszający zdarzenie.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void CntrlKPZATR_ZmianaUmowy(object sender, EventArgs e)
        {
            // Ignored while the form is hidden and while person data is loading. In both cases the
            // panel is updated by the explicit calls instead.
            if(Visible && !zatrzymajZdarzenieZmUm)
            {
                KPKUPiC umowa = cntrlStaz.CntrlKPZATR.WybranaUmowa;
                WczytanieDanychWybranejUmowy();
            }
        }

        private void bdsNagrody_CurrentChanged(object sender, EventArgs e)
        {
        }

        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
        }
        private void PobierzOknoObcy()
        {
            // The person numbers selected in this form's context are copied into the
            // foreign-employer controller, so the embedded window offers the same people. It is
            // then positioned on the current person.
            WYBOROSOBXKOPDataSet helperDS = (WYBOROSOBXKOPDataSet)cntrlStaz.WyborOsobKontekst.WyborOsobDataSet;
            cEwOs = CtrlKPEWOS.DajUchwyt(cntrlStaz.CntrlKPZATR.UprawnieniaOperatora);
            int[] listaEwid = new int[helperDS.XKOPWybraneOsoby.Rows.Count];
            for(int i = 0; i < helperDS.XKOPWybraneOsoby.Rows.Count; i++)
                listaEwid[i] = helperDS.XKOPWybraneOsoby[i].NrEwid;
            cEwOs.WybierzOsoby(listaEwid);
            cEwOs.WybranaOsoba.NrEwid = WybranaOsoba.NrEwid;
            FrmXKOPEWOS_OBCYPRAC f = new FrmXKOPEWOS_OBCYPRAC(new CtrlXKOPEWOS_OBCYPRAC(cEwOs));
            // Only the grid-only version of the foreign-employer window is kept. Setting TopLevel
            // to false is required before a Form can be placed inside another control, here the
            // left pane of tab 1.
            fObcy = f.DajOknoTylkoSiatka();
            fObcy.FormBorderStyle = FormBorderStyle.None;
            fObcy.TopLevel = false;
            fObcy.Parent = splitContainer1.Panel1;
            fObcy.Dock = DockStyle.Fill;
            fObcy.Show();

            fObcy.bdsObcyPrac.CurrentItemChanged += new EventHandler(bdsObcyPrac_CurrentItemChanged);
            // Called once by hand so the detail boxes are filled before the first selection
            // change.
            bdsObcyPrac_CurrentItemChanged(null, null);
        }

        private void PobierzOknoPoprzednie()
        {
        }

        void bdsObcyPrac_CurrentItemChanged(object sender, EventArgs e)
        {
            try
            {
                KPObcyPrac l = fObcy.WybranyKPObcyPrac;
                // Each box has its own try, so one missing value blanks only that box. A null
                // employer fails in each try and blanks them all; the outer catch covers a failure
                // to read the selected employer at all.
                try { txtEtat.Text = l.etat; } catch { txtEtat.Text = ""; }
                // The separation reason is looked up from the dismissal code as valid at the
                // employment end date. Reading a missing end date throws, and the box stays blank.
                try { txtSposob.Text = KPSlZUmowy.DajObiektWgDataZmUstawy('1', l.kodZwoln, l.dzZatrDo.Value).nazwa; }
                catch { txtSposob.Text = ""; }
                try { txtStanowisko.Text = l.stPracy; } catch { txtStanowisko.Text = ""; }
                try { txtZawod.Text = Dziedzinowa.KPSlRozne.DajObiekt("103", l.kodZawodu).nazwa; } catch { txtZawod.Text = ""; }
                try
                {
                    // Reloads the right-hand grid with the seniority rows of the selected foreign
                    // employer only.
                    dsMain.KPObcyPracStaz.Clear();
                    Dziedzinowa.KPObcyPracStaz.DajWszystkoDlaKPObcyPrac(
                        WybranaOsoba.NrEwid, l.lpZapisu.Value, true, true, dsMain);
                }
                catch { }
            }
            catch
            {
                txtEtat.Text = "";
                txtSposob.Text = "";
                txtStanowisko.Text = "";
                txtZawod.Text = "";
            }
        }

        void bdsPoprz_CurrentItemChanged(object sender, EventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The summary tab is recomputed on every visit, so it reflects edits made on other
            // tabs. Tabs 2 and 3 refresh their detail panes for the row already selected.
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    WyliczStaze();
                    WyswietlStazeTab1();
                    break;
                case 1:
                    modyfikacja2 = false;
                    break;
                case 2:
                    modyfikacja3 = false;
                    bdsPoprz_CurrentChanged(null, null);
                    break;
                case 3:
                    bdsOkresyNiec_CurrentChanged(null, null);
                    break;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void dgObcyStaze_AfterEdit(object sender, RowColEventArgs e)
        {
            // The edited grid row is saved at once, with the boolean counted column mapped to
            // 'T'/'F'. No recomputation runs here; it happens when the summary tab is shown again.
            DSFrmKPZATR_STAZ.KPObcyPracStazRow r = (DSFrmKPZATR_STAZ.KPObcyPracStazRow)
                ((DataRowView)bdsObcy.Current).Row;

            Dziedzinowa.KPObcyPracStaz os = Dziedzinowa.KPObcyPracStaz.DataRow2KPObcyPracStaz(r);
            os.zalicz = r.ZaliczBool ? 'T' : 'F';
            os.Modyfikuj();
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Switching tabs is refused while editing, because the Tryb setter configured only the
            // current tab.
            if(Tryb != 2)
            {
                OknaDialogowe.AsteriskSzablon("Zakończ edycję.", "Tryb edycji");
                e.Cancel = true;
            }
        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            // Only the foreign-employer tab acts here; it delegates to the embedded window's own
            // change action.
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    modyfikacja2 = false;
                    fObcy.ZmienClick();
                    break;
                case 2:
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a contract the button does nothing. From view mode it enters edit mode for
            // the current tab. From edit mode it returns to view mode and recomputes the
            // seniority.
            if(ucWarunkiUmowyPanel.WybranaUmowa == null)
                return;

            if(Tryb == 2)
            {
                Tryb = 1; //przejście w tryb edycji
                return;
            }

            Tryb = 2; //zakończenie edycji
            WyliczStaze();
        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    modyfikacja2 = false;
                    fObcy.DopiszClick();
                    break;
                case 2:
                    break;
                case 3:
                    // Opens the absence dialog modally, then reloads the absence tables so the new
                    // row appears in the grids.
                    FrmKPZATR_STAZ_ABSENC_DM f = new FrmKPZATR_STAZ_ABSENC_DM(cntrlStaz.CntrlKPZATR.UprawnieniaOperatora, WybranaOsoba.NrEwid);
                    f.ShowDialog(this);
                    ZaladujStazeAbs();
                    break;
            }
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    modyfikacja2 = false;
                    fObcy.UsunClick();
                    break;
                case 2:
                    break;
                case 3:
                    // Deletes the seniority row selected in the detail grid after confirmation.
                    // The key is seniority type, person, basic/additional flag, absence code and
                    // start date. A failure is reported, and the tables are reloaded in either
                    // case.
                    DSFrmKPZATR_STAZ.KPAbsencStazDetailsRow r = (DSFrmKPZATR_STAZ.KPAbsencStazDetailsRow)
                        ((DataRowView)bdsOkresyNiecStaze.Current).Row;
                    if(OknaDialogowe.QuestionSzablon("Usunąć staż: " + r.RodzStazuOpis + "?", "Usunąć?", this) == DialogResult.Yes)
                    {
                        try
                        {
                            Dziedzinowa.KPAbsencStaz.DajObiekt((int)r.RodzStazu, r.NrEwid,
                                r.PodstDodat[0], r.KodAbsencji, r.OdlOkrOd).Usun();
                        }
                        catch(Exception ex) { OknaDialogowe.UsuniecieNiePowiodloSie(this, ex); }
                        ZaladujStazeAbs();
                    }
                    break;
            }
        }

        private void bdsPoprz_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSFrmKPZATR_STAZ.KPKUPiCRow rpoprz = (DSFrmKPZATR_STAZ.KPKUPiCRow)
                    ((DataRowView)bdsPoprz.Current).Row;
                // Previous-contract details come from the last history record before the contract
                // end, or before the current time when the contract is open-ended.
                KPKHP hp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(rpoprz.NrEwid,
                    rpoprz.TypUmowy[0], rpoprz.NrUmowy, rpoprz.IsDataUmowyDoNull() ?
                    System.DateTime.Now : rpoprz.DataUmowyDo);
                // For an open-ended contract, reading the end date of the typed row throws, so
                // this box stays blank.
                try { txtSposob2.Text = KPSlZUmowy.DajObiektWgDataZmUstawy('1', rpoprz.KodZakoncz, rpoprz.DataUmowyDo).nazwa; }
                catch { txtSposob2.Text = ""; }
                try { txtEtat2.Text = hp.etat; } catch { txtEtat2.Text = ""; }
                try { txtStanowisko2.Text = hp.nzStanowPr; } catch { txtStanowisko2.Text = ""; }
                try
                {
                    // Reloads the right-hand grid with the seniority rows of the selected previous
                    // contract.
                    dsMain.KPUPStaz.Clear();

                    Dziedzinowa.KPUPStaz.DajWszystkoDlaKPStaze(
                        WybranaOsoba.NrEwid, rpoprz.TypUmowy[0], rpoprz.NrUmowy,
                        true, true, dsMain, "KPUPStaz");
                }
                catch { }
            }
            catch
            {
                txtSposob2.Text = "";
                txtEtat2.Text = "";
                txtStanowisko2.Text = "";
            }
        }

        private void dgPoprzStaze_AfterEdit(object sender, RowColEventArgs e)
        {
            // Saves the edited previous-contract seniority row at once, with the counted column
            // mapped to 'T'/'F'.
            DSFrmKPZATR_STAZ.KPUPStazRow r = (DSFrmKPZATR_STAZ.KPUPStazRow)
                ((DataRowView)bdsPoprzStaz.Current).Row;

            Dziedzinowa.KPUPStaz kpus = Dziedzinowa.KPUPStaz.DataRow2KPUPStaz(r);
            kpus.zalicz = r.ZaliczBool ? 'T' : 'F';
            kpus.Modyfikuj();
        }

        private void bdsTab1_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                if(bdsTab1.Current != null)
                {
                    DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow sr = (DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow)((DataRowView)bdsTab1.Current).Row;
                    // The stored seniority record for the current contract and the row's type
                    // decides whether that type counts ('T'). When the record is null, the
                    // non-counted branches are used.
                    Dziedzinowa.KPUPStaz kpus = Dziedzinowa.KPUPStaz.DajObiekt(
                                ucWarunkiUmowyPanel.WybranaUmowa.NrEwid,
                                ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy,
                                ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy, sr.RodzStazu);
                    // For a counted type other than 1, seniority runs from the continuity date to
                    // a reference date. Otherwise it ends on the day before the contract start.
                    if(kpus != null && kpus.zalicz == 'T' && sr.RodzStazu != 1)
                    {
                        // The reference date is reset to today when the contract is open or ends
                        // on or after the current reference date. It is then capped to the
                        // contract end and the termination date, each no later than today.
                        // Example: a contract that ended ten days ago, with a reference date
                        // twenty days ago, first moves to today and then back to the end date.
                        if(ucWarunkiUmowyPanel.WybranaUmowa.DataUmowyDo == null
                            || (ucWarunkiUmowyPanel.WybranaUmowa.DataUmowyDo != null
                            && ucWarunkiUmowyPanel.WybranaUmowa.DataUmowyDo.Value >= dtpT1NaDzien.Value))
                        {
                            dtpT1NaDzien.Value = DateTime.Today;
                        }

                        if(ucWarunkiUmowyPanel.WybranaUmowa.DataUmowyDo != null)
                        {
                            if(ucWarunkiUmowyPanel.WybranaUmowa.DataUmowyDo.Value < dtpT1NaDzien.Value)
                            {
                                dtpT1NaDzien.Value = Math2.Min(ucWarunkiUmowyPanel.WybranaUmowa.DataUmowyDo.Value, DateTime.Today);
                            }
                        }

                        if(ucWarunkiUmowyPanel.WybranaUmowa.DataZakoncz != null)
                        {
                            if(ucWarunkiUmowyPanel.WybranaUmowa.DataZakoncz.Value < dtpT1NaDzien.Value)
                            {
                                dtpT1NaDzien.Value = Math2.Min(ucWarunkiUmowyPanel.WybranaUmowa.DataZakoncz.Value, DateTime.Today);
                            }
                        }
                        WymiarCzasuLMD wymCzasu = new WymiarCzasuLMD(sr.DataCiagl, dtpT1NaDzien.Value);
                        txtT1Staz.Text = wymCzasu.ToString();
                    }
                    else
                    {
                        WymiarCzasuLMD wymCzasu = new WymiarCzasuLMD(sr.DataCiagl, ucWarunkiUmowyPanel.WybranaUmowa.DataUmowyOd.AddDays(-1));
                        txtT1Staz.Text = wymCzasu.ToString();
                    }
                    txtT1DataCiaglosci.Text = sr.DataCiagl.ToShortDateString();
                    // Only type 5 shows years credited for education. They come from the type 'G'
                    // education record valid before the reference date.
                    if(sr.RodzStazu == 5)
                    {
                        try
                        {
                                Dziedzinowa.KPKOPWykszt kopDotWyk = Dziedzinowa.KPKOPWykszt.DajObiektPrzedDataMaxLataDoUrlopu(WybranaOsoba.NrEwid, 'G', dtpT1NaDzien.Value);
                            txtT1LataZaNauke.Text = kopDotWyk.lataStazUrlop.ToString();
                        }
                        catch { txtT1LataZaNauke.Text = ""; }
                    }
                    else txtT1LataZaNauke.Text = "";

                    // Counted-period days stored on the row are shown as an LMD span and a day
                    // count.
                    if(sr.OkresyZaliczDni > 0)
                    {
                        // For type 1 the span starts at the continuity date and lasts that many
                        // days. A missing continuity date shows zero.
                        if(sr.RodzStazu == 1)
                        {
                            if(sr.IsDataCiaglNull())
                            {
                                txtT1OkrZal1.Text = new WymiarCzasuLMD(0, 0, 0).ToString();
                                txtT1OkrZal2.Text = "0";
                            }
                            else
                            {
                                txtT1OkrZal1.Text = new WymiarCzasuLMD(sr.DataCiagl, sr.DataCiagl.AddDays(sr.OkresyZaliczDni)).ToString();
                                txtT1OkrZal2.Text = sr.OkresyZaliczDni.ToString();
                            }
                        }
                        else
                        {
                            // For other types the span ends at the reference date, and the count
                            // adds the days from base date to reference date. Example: 10 stored
                            // days and a reference date 30 days after the base date show 40.
                            txtT1OkrZal1.Text = new WymiarCzasuLMD(dtpT1DataBazowa.Value.AddDays(-sr.OkresyZaliczDni + 1), dtpT1NaDzien.Value).ToString();
                            txtT1OkrZal2.Text = (sr.OkresyZaliczDni + dtpT1NaDzien.Value.Subtract(dtpT1DataBazowa.Value).Days).ToString();
                        }
                    }
                    else if(kpus != null && kpus.zalicz == 'T')
                    {
                        // A counted type without stored days shows the span from base date to
                        // reference date. The count includes both ends, so equal dates give 1.
                        txtT1OkrZal1.Text = new WymiarCzasuLMD(dtpT1DataBazowa.Value, dtpT1NaDzien.Value).ToString();
                        txtT1OkrZal2.Text = (dtpT1NaDzien.Value.Subtract(dtpT1DataBazowa.Value).Days + 1).ToString();
                    }
                    else
                    {
                        txtT1OkrZal1.Text = "00:00:00";
                        txtT1OkrZal2.Text = "0";
                    }

                    if(sr.OkresyOdliczDni > 0)
                    {
                        if(kpus != null && kpus.zalicz == 'T')
                        {
                            int ileDNIOdliczeniaOkr = 0;

                            // A separate dataset instance is used, so clearing KPAbsenc here does
                            // not disturb dsMain's tables.
                            DSFrmKPZATR_STAZ fDSS = new DSFrmKPZATR_STAZ();
                            KPStazKluczOdlicz.DajWszystko_RodzStaz(fDSS, (int)sr.RodzStazu);
                            for(int i = 0; i < fDSS.KPStazKluczOdlicz.Rows.Count; i++)
                            {
                                fDSS.KPAbsenc.Clear();
                                Dziedzinowa.KPAbsenc.DajWszystkoNrEwidKodSklTypUmowyDataOdDataDoAnulowanieFalse(WybranaOsoba.NrEwid,
                                    fDSS.KPStazKluczOdlicz[i].KodSkl, '1', dtpT1DataBazowa.Value,
                                    dtpT1NaDzien.Value, fDSS);

                                for(int j = 0; j < fDSS.KPAbsenc.Rows.Count; j++)
                                {
                                    // Absence days are counted inclusively. For example, an
                                    // absence from day 3 to day 7 adds 5.
                                    ileDNIOdliczeniaOkr += fDSS.KPAbsenc[j].DataDo.Subtract(fDSS.KPAbsenc[j].DataOd).Days + 1;
                                }
                            }
                            // The deducted span ends at the base date and starts earlier by the
                            // stored days minus one plus the absence days. The count is the sum of
                            // both.
                            txtT1OkrOdl1.Text = new WymiarCzasuLMD(dtpT1DataBazowa.Value.AddDays(-(sr.OkresyOdliczDni - 1)).AddDays(-ileDNIOdliczeniaOkr), dtpT1DataBazowa.Value).ToString();
                            txtT1OkrOdl2.Text = (sr.OkresyOdliczDni + ileDNIOdliczeniaOkr).ToString();
                        }
                        else
                        {
                            txtT1OkrOdl1.Text = "00:00:00";
                            txtT1OkrOdl2.Text = "0";
                        }
                    }
                    else if(kpus != null && kpus.zalicz == 'T')
                    {
                        int ileDNIOdliczeniaOkr = 0;

                        // With no stored deducted days, only the non-cancelled absences between
                        // base date and reference date are deducted, and the span ends at the
                        // reference date.
                        DSFrmKPZATR_STAZ fDSS = new DSFrmKPZATR_STAZ();
                        KPStazKluczOdlicz.DajWszystko_RodzStaz(fDSS, (int)sr.RodzStazu);
                        for(int i = 0; i < fDSS.KPStazKluczOdlicz.Rows.Count; i++)
                        {
                            fDSS.KPAbsenc.Clear();
                            Dziedzinowa.KPAbsenc.DajWszystkoNrEwidKodSklTypUmowyDataOdDataDoAnulowanieFalse(WybranaOsoba.NrEwid,
                                fDSS.KPStazKluczOdlicz[i].KodSkl, '1', dtpT1DataBazowa.Value,
                                dtpT1NaDzien.Value, fDSS);

                            for(int j = 0; j < fDSS.KPAbsenc.Rows.Count; j++)
                            {
                                ileDNIOdliczeniaOkr += fDSS.KPAbsenc[j].DataDo.Subtract(fDSS.KPAbsenc[j].DataOd).Days + 1;
                            }
                        }
                        if(ileDNIOdliczeniaOkr > 0)
                        {
                            txtT1OkrOdl1.Text = new WymiarCzasuLMD(dtpT1NaDzien.Value.AddDays(-(ileDNIOdliczeniaOkr - 1)), dtpT1NaDzien.Value).ToString();
                            txtT1OkrOdl2.Text = ileDNIOdliczeniaOkr.ToString();
                        }
                        else
                        {
                            txtT1OkrOdl1.Text = "00:00:00";
                            txtT1OkrOdl2.Text = "0";
                        }
                    }
                    else
                    {
                        txtT1OkrOdl1.Text = "00:00:00";
                        txtT1OkrOdl2.Text = "0";
                    }

                    // The type becomes the lookup prefix used by pskT1NrTab_OnSzukajClick to open
                    // the right table dictionary.
                    pskT1NrTab.CzlonPrzed = sr.RodzStazu.ToString();
                    pskT1NrTab.Text = sr.NrTablicySt.ToString();
                    chkT1Zalicz.Checked = kpus.zalicz == 'T';
                    txtT1Korekty2.Text = sr.KorektaDni.ToString();
                    // A first payout year of 1900 or earlier counts as unset, and the base date is
                    // shown instead.
                    dtpT1DataPierwsz.Value = sr.DataUprWyplaty.Year > 1900 ? sr.DataUprWyplaty : dtpT1DataBazowa.Value;
                    try
                    {
                        KPStazNaglowki n2 = KPStazNaglowki.DajObiekt((int)sr.RodzStazu);
                        decimal kwotaS1;
                        decimal kwotaS2 = 0;
                        // The pay component amount is read for the own type. The second amount is
                        // read for the related type only when one is defined; otherwise it shows 0
                        // with the unit. Any failure blanks both amounts.
                        CtrlKPZATR_STAZ.KPSkladniki_Daj_Staz(false, n2, WybranaOsoba.NrEwid,
                            ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy, ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy,
                            dtpT1NaDzien.Value, out kwotaS1);
                        if(n2.rodzStazPowiazany > 0)
                        {
                            CtrlKPZATR_STAZ.KPSkladniki_Daj_Staz(true, n2, WybranaOsoba.NrEwid,
                                ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy, ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy,
                                dtpT1NaDzien.Value, out kwotaS2);
                        }
                        txtT1Wymiar1.Text = kwotaS1.ToString() + n2.syJeWymiaru;
                        txtT1Wymiar2.Text = kwotaS2.ToString() + n2.syJeWymiaru;
                    }
                    catch { txtT1Wymiar1.Text = ""; txtT1Wymiar2.Text = ""; }
                }
            }
            catch { }
        }

        private void pskT1NrTab_OnSzukajClick(object sender, EventArgs args)
        {
            var cntrlSlStaz = CtrlKPSlStaz.DajUchwyt(cntrlStaz.CntrlKPZATR.UprawnieniaOperatora);
            // The seniority type comes from CzlonPrzed, set by bdsTab1_CurrentChanged. A chosen
            // table code goes into the control text, and btnZmienNrTabeliStazu_Click saves it from
            // there.
            var sl = KPStazNaglowki.DajObiekt(int.Parse(pskT1NrTab.CzlonPrzed));

            var f = new FrmKPStazWymiary(cntrlStaz.CntrlKPZATR.UprawnieniaOperatora, cntrlSlStaz, sl);
            f.PrzyciskOKWidoczny = true;
            if(f.ShowDialog(this) == DialogResult.OK)
            {
                try { pskT1NrTab.Text = f.DaneWprowadzoneTabela.Kod; } catch { }
            }
        }

        private void pskT1NrTab__CustomValidation(object sender, CustomValidationEventArgs e)
        {
        }

        private void chkT1Zalicz_CheckedChanged(object sender, EventArgs e)
        {
            // In view mode the checkbox changes only because the detail panel is redrawn, so
            // nothing is saved.
            if(Tryb == 2)
                return;

            if(working)
                return;
            working = true;

            try
            {
                DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow r = (DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow)
                    ((DataRowView)bdsTab1.Current).Row;

                Dziedzinowa.KPUPStaz kpus = Dziedzinowa.KPUPStaz.DajObiekt(
                    ucWarunkiUmowyPanel.WybranaUmowa.NrEwid,
                    ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy,
                    ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy, r.RodzStazu);
                // A value equal to the stored flag is ignored. This also covers the Checked
                // assignment during redraw in edit mode.
                if(kpus.zalicz == (chkT1Zalicz.Checked ? 'T' : 'F')) { working = false; return; }
                kpus.zalicz = chkT1Zalicz.Checked ? 'T' : 'F';
                kpus.Modyfikuj();
                // Recomputes after saving so the figures follow the new flag. The guard is still
                // set here, which blocks the redraw's own Checked change.
                EdycjaT1PrzeliczStaze();
            }
            catch { }

            // The guard is cleared after the catch as well, so a failed save does not block later
            // changes.
            working = false;
        }

        private void EdycjaT1PrzeliczStaze()
        {
            // Recomputes the figures, reloads the summary grid, restores the selected row and
            // redraws the detail panel.
            int rowNo = dgStazeAkt.Row;
            WyliczStaze();
            WyswietlStazeTab1();
            try { dgStazeAkt.Row = rowNo; } catch { }
            bdsTab1_CurrentChanged(null, null);
        }

        private void btnT1Korekty_Click(object sender, EventArgs e)
        {
            DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow r = (DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow)
                ((DataRowView)bdsTab1.Current).Row;
            try
            {
                Dziedzinowa.KPUPStaz kpus = Dziedzinowa.KPUPStaz.DajObiekt(
                    ucWarunkiUmowyPanel.WybranaUmowa.NrEwid,
                    ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy,
                    ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy, r.RodzStazu);
                // Non-numeric text makes the parse throw and nothing is saved. The recomputation
                // below still runs and redraws the box from the stored value.
                kpus.korektaDni = int.Parse(txtT1Korekty2.Text);
                kpus.Modyfikuj();
            }
            catch { }
            EdycjaT1PrzeliczStaze();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow r = (DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow)
                    ((DataRowView)bdsTab1.Current).Row;
                Dziedzinowa.KPUPStaz kpus = Dziedzinowa.KPUPStaz.DajObiekt(
                    ucWarunkiUmowyPanel.WybranaUmowa.NrEwid,
                    ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy,
                    ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy, r.RodzStazu);
                // Saves the first payout date from the picker, then recomputes. Errors are
                // swallowed with nothing saved.
                kpus.dataUprWyplaty = dtpT1DataPierwsz.Value;
                kpus.Modyfikuj();
                EdycjaT1PrzeliczStaze();
            }
            catch { }
        }

        private void btnZmienNrTabeliStazu_Click(object sender, EventArgs e)
        {
            if(Tryb == 2)
                return;

            if(working)
                return;
            working = true;

            try
            {
                DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow r = (DSFrmKPZATR_STAZ.KPUPStazPrezentacjaRow)
                    ((DataRowView)bdsTab1.Current).Row;

                Dziedzinowa.KPUPStaz kpus = Dziedzinowa.KPUPStaz.DajObiekt(
                    ucWarunkiUmowyPanel.WybranaUmowa.NrEwid,
                    ucWarunkiUmowyPanel.WybranaUmowa.TypUmowy,
                    ucWarunkiUmowyPanel.WybranaUmowa.NrUmowy, r.RodzStazu);
                // The number is parsed before the empty check, so an empty or non-numeric text
                // ends in the catch without saving. An unchanged number returns early.
                if(kpus.nrTablicySt == int.Parse(pskT1NrTab.Text) || pskT1NrTab.Text == "") { working = false; return; }
                kpus.nrTablicySt = int.Parse(pskT1NrTab.Text);
                kpus.Modyfikuj();
                // Resets the correction box to the row's stored value before recomputing.
                txtT1Korekty2.Text = r.KorektaDni.ToString();
                EdycjaT1PrzeliczStaze();
            }
            catch { }

            working = false;
        }

        private void txtT1Korekty2_TextChanged(object sender, EventArgs e)
        {
            try 
            {
                // Turns the correction day count into an LMD span counted from the continuity
                // date; AddDays also takes negative counts. Zero, or a failure to parse either
                // box, shows "00:00:00".
                if(int.Parse(txtT1Korekty2.Text) == 0) txtT1Korekty1.Text = "00:00:00";
                else
                {
                    WymiarCzasuLMD wymCzasu = new WymiarCzasuLMD(DateTime.Parse(txtT1DataCiaglosci.Text),
                        DateTime.Parse(txtT1DataCiaglosci.Text).AddDays(int.Parse(txtT1Korekty2.Text)));
                    txtT1Korekty1.Text = wymCzasu.ToString();
                }
            }
            catch { txtT1Korekty1.Text = "00:00:00"; }
        }

        private void dgOkrNiecStaze_AfterEdit(object sender, RowColEventArgs e)
        {
            DSFrmKPZATR_STAZ.KPAbsencStazDetailsRow r = (DSFrmKPZATR_STAZ.KPAbsencStazDetailsRow)
                ((DataRowView)bdsOkresyNiecStaze.Current).Row;

            // Saves the edited deduct flag of the absence seniority row at once, mapped to
            // 'T'/'F'.
            Dziedzinowa.KPAbsencStaz kpas = Dziedzinowa.KPAbsencStaz.DataRow2KPAbsencStaz(r);
            kpas.odlicz = r.OdliczBool ? 'T' : 'F';
            kpas.Modyfikuj();
        }

        private void bdsOkresyNiec_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                if(bdsOkresyNiec.Current != null)
                {
                    DSFrmKPZATR_STAZ.KPAbsencStazRow r = (DSFrmKPZATR_STAZ.KPAbsencStazRow)
                        ((DataRowView)bdsOkresyNiec.Current).Row;
                    // The detail grid is limited to rows of the selected absence, matched by start
                    // date and absence code. Single quotes in the code are doubled to escape them
                    // in the filter expression.
                    bdsOkresyNiecStaze.Filter = "OdlOkrOd='" + r.OdlOkrOd.ToString() + "' AND KodAbsencji='" + (r.KodAbsencji ?? "").Replace("'", "''") + "'";
                }
            }
            catch { }
        }

        private void dgStazeAkt_Click(object sender, EventArgs e)
        {

        }
    }
}
