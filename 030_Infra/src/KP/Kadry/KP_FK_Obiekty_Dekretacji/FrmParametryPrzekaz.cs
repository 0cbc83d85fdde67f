/*
 * Shows the payroll lists of one register and settlement month, lets the user tick them and hand
 * them over through cntrl, and prints or exports distribution reports and vouchers for them.
 * GetData reloads ds through cntrl and, in the NFK path (ProgFK global parameter missing, empty or
 * "0"), appends a missing-voucher note to rows that have neither an L nor an R voucher. The
 * register combo and month picker reload data only after Load has set zdarzenia, so the selections
 * made during setup do not start loads early. btnPrzekaz_Click checks period state, hands over
 * each ticked row, stamps it and reloads. The print and Excel drop-downs work from the grid's
 * current row, read through WybranyObiekt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    public partial class FrmParametryPrzekaz : System.Windows.Forms.Form
    {
        /// <summary>
        /// Permissions object: given to the month picker, used for the login stamped on handed-over
        /// rows and for user descriptions in the grid, and passed to the other controllers this
        /// form creates.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Controller that loads the grid data, performs the handover of each list and prints or
        /// saves the distribution reports.
        /// </summary>
        private CntrlKP_FK_Obiekty_Dekretacji cntrl;

        /// <summary>
        /// Stays false until Load has chosen the month and register; both selection handlers return
        /// early while it is false, so GetData runs once at startup.
        /// </summary>
        private bool zdarzenia;

        /// <summary>
        /// Only compared with 'Z' in GetData, where the result becomes the last argument of
        /// GetDataParametryPrzekaz.
        /// </summary>
        private char status;
        /// <summary>
        /// 'P' maps to combo index 0 and any other value to index 1; GetData and the handover map
        /// index 0 back to 'P' and index 1 to 'C'.
        /// </summary>
        char rejestr = 'P';
        /// <summary>
        /// When true, Load hides the handover and select-all buttons and grid column 1, leaving the
        /// form for printing and export only.
        /// </summary>
        private bool drukRozdzielnika = false;

        #region Properties

        /// <summary>
        /// Write-only; the value is read only in Load, so it must be set before the form is shown.
        /// </summary>
        public bool DrukRozdzielnika
        {
            set
            {
                this.drukRozdzielnika = value;
            }
        }

        /// <summary>
        /// Changes the combo at once; after Load this fires cmbRejestr_SelectedIndexChanged and
        /// reloads the data if the index actually changed.
        /// </summary>
        public char Rejestr
        {
            set
            {
                rejestr = value;
                cmbRejestr.SelectedIndex = rejestr == 'P' ? 0 : 1;
            }
        }

        /// <summary>
        /// Forwarded straight to the month picker; the form keeps no copy of its own.
        /// </summary>
        public Infra.GarmeTor.XKP.StrukturyDanychKP.StatusMiesiacaEnum stMiesiecy
        {
            set
            {
                this.cmbOkres.StatusMiesiecy = value;
            }
        }

        #endregion


        /// <summary>
        /// Only stores the dependencies; nothing is loaded until the Load event.
        /// </summary>
        public FrmParametryPrzekaz(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlKP_FK_Obiekty_Dekretacji cntrl, char status)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.status = status;
        }

        private void GetData()
        {
            // Emptied first so rows of a previous register or month never remain next to the new
            // ones.
            ds.KPWyplatyRejestr.Clear();

            Infra.GarmeTor.XOkresy o = null;
            // Any exception here, including one from reading WybranyMiesiac.Value when no month is
            // chosen, shows a message and closes the form instead of loading.
            try
            {
                o = GarmeTor.XOkresy.DajOkresDlaDaty(this.cmbOkres.WybranyMiesiac.Value.PoczatekMiesiaca, true);
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Brak danych spełniających warunki");
                this.Close();
                return;
            }

            // The register letter comes from the combo index, and the last argument is true only
            // when the form was created with status 'Z'.
            this.cntrl.GetDataParametryPrzekaz(this.ds, o.okresO, cmbRejestr.SelectedIndex == 0 ? 'P' : 'C', cmbOkres.WybranyMiesiac.Value.Rok, cmbOkres.WybranyMiesiac.Value.Miesiac, status == 'Z');

            Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob param = KPParGlob.DajObiekt(0, "ProgFK");

            // This test for the NFK path is repeated in btnPrzekaz_Click and in print command 3;
            // all three must stay in step.
            if (param == null || param.tekstParam == "" || param.tekstParam == "0")
            {
                foreach (DSKP_FK_ParametryPrzekaz.KPWyplatyRejestrRow r in ds.KPWyplatyRejestr.Rows)
                {
                    bool czyListaOk = false;

                    // Voucher numbers are built as letter, register, two-digit month and
                    // four-digit list number; for register P, month 3 and list 12 this gives
                    // "LP/03/0012", and the R variant "RP/03/0012".
                    if (Infra.NFK.FKDowNag.CzyIstnieje(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, cmbOkres.WybranyMiesiac.Value.Rok, (int)cmbOkres.WybranyMiesiac.Value.Miesiac, "L" + r.RejestrLP + "/" + cmbOkres.WybranyMiesiac.Value.Miesiac.ToString().PadLeft(2, '0') + "/" + r.NrListy.ToString().PadLeft(4, '0')))
                    {
                        czyListaOk = true;
                    }
                    if (Infra.NFK.FKDowNag.CzyIstnieje(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, cmbOkres.WybranyMiesiac.Value.Rok, (int)cmbOkres.WybranyMiesiac.Value.Miesiac, "R" + r.RejestrLP + "/" + cmbOkres.WybranyMiesiac.Value.Miesiac.ToString().PadLeft(2, '0') + "/" + r.NrListy.ToString().PadLeft(4, '0')))
                    {
                        czyListaOk = true;
                    }

                    // The note is appended to the OperPrzekazFK text only when neither the L nor
                    // the R voucher exists.
                    if (!czyListaOk)
                    {
                        r.OperPrzekazFK += " - Brak dowodu!";
                    }
                }
            }
        }

        /// <summary>
        /// Converts the binding source's current row into a KPWyplatyRejestr; null when the grid
        /// has no current row, which the print and Excel commands check.
        /// </summary>
        private Infra.KP.Dziedzinowa.KPWyplatyRejestr WybranyObiekt
        {
            get
            {
                if (bds.Current != null)
                    return Infra.KP.Dziedzinowa.KPWyplatyRejestr.DataRow2KPWyplatyRejestr(((System.Data.DataRowView)bds.Current).Row);
                else
                    return null;
            }
        }

        private void FrmParametryPrzekaz_Load(object sender, EventArgs e)
        {
            // Permissions go to the month picker before a month is chosen on it.
            this.cmbOkres.Uprawnienia = this.upr;

            Infra.KP.OkresyObrachunkowe.CntrlKPOkresyObrachunkowe cKP = new Infra.KP.OkresyObrachunkowe.CntrlKPOkresyObrachunkowe(this.upr);
            Infra.KP.OkresyObrachunkowe.Dziedzinowa.KPOkresySprawozdawcze o = cKP.DajMiesiacObrachunkowyKP();

            // Starts on the settlement month reported by the KP period controller.
            this.cmbOkres.WybierzMiesiac(new Typy.RokMiesiac((int)o.rok, (int)o.mies));

            this.cmbRejestr.SelectedIndex = rejestr == 'P' ? 0 : 1;

            // Events are enabled only after both selections are set, then one explicit load
            // follows.
            this.zdarzenia = true;
            GetData();

            this.infraFormExtender1.ExtendForm();

            this.btnPrzekaz.Visible = !drukRozdzielnika;
            this.btnSelectAll.Visible = !drukRozdzielnika;

            // Column 1 is hidden in print mode together with the two buttons.
            this.dg.Cols[1].Visible = !drukRozdzielnika;
        }

        private void dg_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            try
            {
                // Only the OperPrzekazFK column and only data rows (below the two fixed header
                // rows) are rewritten; any exception is swallowed, leaving the cell's own text.
                if (e.Col == this.dg.Cols["OperPrzekazFK"].Index && e.Row >= this.dg.Rows.Fixed)
                {
                    e.Text = upr.DajOpisUzytkownika(e.Text);
                }
            }
            catch { }
        }

        private void cmbRejestr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!zdarzenia) return;
            GetData();
        }

        private void cmbOkres_RokMiesiacChanged(object sender, EventArgs e)
        {
            if (!zdarzenia) return;
            GetData();
        }

        /// <summary>
        /// Ticks every row in the table, including rows that were already handed over.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DSKP_FK_ParametryPrzekaz.KPWyplatyRejestrRow r in ds.KPWyplatyRejestr.Rows)
            {
                r.Wybrane = true;
            }
        }

        private void btnPrzekaz_Click(object sender, EventArgs e)
        {
            if (!Infra.Formy.InfraFormExtender.Validate(this))
                return;

            // A tekstParam of "Z" on this parameter makes voucher status "Z" count as final; any
            // other value makes "BK" count as final.
            Infra.NFK.FKParGlob okresKonsKoszt = Infra.NFK.FKParGlob.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "20KiedyZatw");
            Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob param = KPParGlob.DajObiekt(0, "ProgFK");
            Infra.GarmeTor.MojaDobraFirma.CtrlKsiegowanie cMojaDobraFirma = new Infra.GarmeTor.MojaDobraFirma.CtrlKsiegowanie(upr);

            // NFK path: the NFK module period must exist with status "O" or empty, and the chosen
            // reporting month must exist with status "O"; otherwise nothing is handed over.
            if (param == null || param.tekstParam == "" || param.tekstParam == "0")
            {
                // sprawdza czy okres NFK jest aktywny itp...
                Infra.GarmeTor.XOkresyModuly okresNFK = Infra.GarmeTor.XOkresyModuly.DajOkres(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "NFK");
                if (okresNFK == null || okresNFK.status != "O" && okresNFK.status != "")
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon("Moduł NFK nie otwarty w okresie. Lista nie zostanie przekazana.", "Uwaga", this);
                    return;
                }
                else
                {
                    Infra.NFK.FKOkresySprawozdawcze okresSpraw = Infra.NFK.FKOkresySprawozdawcze.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, (int)cmbOkres.WybranyMiesiac.Value.Rok, (int)cmbOkres.WybranyMiesiac.Value.Miesiac);
                    if (okresSpraw == null || okresSpraw.status == null || okresSpraw.status != "O")
                    {
                        Infra.Standardy.OknaDialogowe.AsteriskSzablon("Okres sprawozdawczy (miesiąc) nie otwarty w module NFK. Lista nie zostanie przekazana.", "Uwaga", this);
                        return;
                    }
                }
            }
            else if (param.tekstParam == "99")
            {
                bool r = cMojaDobraFirma.UstawMDFLogin();

                if (r == false)
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon("Parametry wskażują na połaczenie z MojaDobraFirma.pl" + Environment.NewLine + "Brak zdefiniowanych parametyrów połaczenia (user, pass - moduł Faktura)", "Błąd", this);
                    return;
                }
            }


            // The splash stays open for the whole loop and is hidden around every message box so
            // the box is not covered.
            Infra.Formy.SplashDialog f = new Infra.Formy.SplashDialog("Przekazywanie...", "Proszę czekać...");
            f.ShowInTaskbar = false;
            f.Show();

            bool blad = false;

            foreach (DSKP_FK_ParametryPrzekaz.KPWyplatyRejestrRow r in ds.KPWyplatyRejestr.Rows)
            {
                if (r.Wybrane)
                {
                    if (param == null || param.tekstParam == "" || param.tekstParam == "0")
                    {
                        Infra.NFK.FKDowNag dowodLC = Infra.NFK.FKDowNag.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, cmbOkres.WybranyMiesiac.Value.Rok, cmbOkres.WybranyMiesiac.Value.Miesiac, "L" + r.RejestrLP + "/" + cmbOkres.WybranyMiesiac.Value.Miesiac.ToString().PadLeft(2, '0') + "/" + r.NrListy.ToString().PadLeft(4, '0'));

                        Infra.NFK.FKDowNag dowodRC = Infra.NFK.FKDowNag.DajObiekt(GarmeTor.CntrlXOkresy.okresFirmy.okresO, cmbOkres.WybranyMiesiac.Value.Rok, cmbOkres.WybranyMiesiac.Value.Miesiac, "R" + r.RejestrLP + "/" + cmbOkres.WybranyMiesiac.Value.Miesiac.ToString().PadLeft(2, '0') + "/" + r.NrListy.ToString().PadLeft(4, '0'));

                        // When both the L and R vouchers of a list are final, the list is skipped
                        // with a message and not handed over.
                        if ((okresKonsKoszt.tekstParam == "Z" && dowodLC != null && dowodLC.dowodStatus == "Z") || (okresKonsKoszt.tekstParam != "Z" && dowodLC != null && dowodLC.dowodStatus == "BK"))
                        {
                            if ((okresKonsKoszt.tekstParam == "Z" && dowodRC != null && dowodRC.dowodStatus == "Z") || (okresKonsKoszt.tekstParam != "Z" && dowodRC != null && dowodRC.dowodStatus == "BK"))
                            {
                                f.Hide();
                                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Przekazywanie listy " + r.NrListy + " niemożliwe. Dowody " + dowodLC.dowodNr + "oraz " + dowodRC.dowodNr + " zaksięgowane i zatwierdzone", "Uwaga", this);
                                f.UnHide();
                                continue;
                            }
                        }

                        // When only one voucher is final, the user is warned that it will not be
                        // regenerated, but the handover still goes ahead.
                        if ((okresKonsKoszt.tekstParam == "Z" && dowodLC != null && dowodLC.dowodStatus == "Z") || (okresKonsKoszt.tekstParam != "Z" && dowodLC != null && dowodLC.dowodStatus == "BK"))
                        {
                            f.Hide();
                            Infra.Standardy.OknaDialogowe.AsteriskSzablon("Dowód " + dowodLC.dowodNr + " Nie zostanie ponownie wygenerowany", "Uwaga", this);
                            f.UnHide();
                        }
                        if ((okresKonsKoszt.tekstParam == "Z" && dowodRC != null && dowodRC.dowodStatus == "Z") || (okresKonsKoszt.tekstParam != "Z" && dowodRC != null && dowodRC.dowodStatus == "BK"))
                        {
                            f.Hide();
                            Infra.Standardy.OknaDialogowe.AsteriskSzablon("Dowód " + dowodRC.dowodNr + " Nie zostanie ponownie wygenerowany", "Uwaga", this);
                            f.UnHide();
                        }
                    }

                    // The company period is resolved again for each row from the chosen month's
                    // first day.
                    Infra.GarmeTor.XOkresy o = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(this.cmbOkres.WybranyMiesiac.Value.PoczatekMiesiaca, true);

                    f.ChangeText("Proszę czekać, przekazywanie listy " + r.NrListy.ToString() + "...");

                    // A failed handover stops the whole loop; the remaining ticked rows are not
                    // attempted.
                    if (!this.cntrl.KPFK_ListaPlac_Przekaz(o.okresO, cmbRejestr.SelectedIndex == 0 ? 'P' : 'C', cmbOkres.WybranyMiesiac.Value.Rok, cmbOkres.WybranyMiesiac.Value.Miesiac, r.NrListy, this, f))
                    {
                        blad = true;
                        break;
                    }

                    // After a successful handover the row is stamped with today's date and the
                    // current login and saved; a save failure only sets blad and the loop moves
                    // on.
                    Infra.KP.Dziedzinowa.KPWyplatyRejestr wyp = Infra.KP.Dziedzinowa.KPWyplatyRejestr.DataRow2KPWyplatyRejestr(r);
                    wyp.dataPrzekazFK = DateTime.Today;
                    wyp.operPrzekazFK = upr.Login;
                    wyp.dataCzas = DateTime.Now;
                    wyp.oper = upr.Login;
                    try
                    {
                        wyp.Modyfikuj();
                        r.Wybrane = false;
                    }
                    catch
                    {
                        blad = true;
                    }
                }
            }

            // The reload shows the new handover state, and a single summary message covers all
            // failures.
            f.Close();
            GetData();

            if (blad)
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Niektóre listy nie zostały przekazane");
        }

        private void dbtnDrukuj_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// args.Akcja is the index of the chosen entry in dbtnDrukuj.Commands, so the cases follow
        /// that list's order.
        /// </summary>
        private void dbtnDrukuj_CommandClick(object sender, Infra.Formy.DropDownClickEventArgs args)
        {
            Infra.KP.Dziedzinowa.KPWyplatyRejestr obiekt = WybranyObiekt;


            switch (args.Akcja)
            {
                case 0: // Drukuj rozdzielnik dla wybranej listy płac
                    // The single-list report needs a current row that has a handover date.
                    if (obiekt != null && obiekt.dataPrzekazFK != null)
                    {
                        cntrl.KPFK_Rozdko_DRUKUJ_PK((int)obiekt.okresO, (int)obiekt.rokObrach, (int)obiekt.mcObrach, (int)obiekt.nrListy, (char)obiekt.rejestrLP.Value, this, false);
                    }
                    else
                    {
                        Standardy.OknaDialogowe.AsteriskSzablon("Lista nie została przekazana do FK");
                    }
                    break;
                case 1: // Drukuj rozdzielnik zbiorczy
                    // The current row only supplies the period, year, month and register; the
                    // report covers the whole month.
                    if (obiekt != null)
                    {
                        cntrl.KPFK_RozdkoMC_DRUKUJ_PK((int)obiekt.okresO, (int)obiekt.rokObrach, (int)obiekt.mcObrach, (char)obiekt.rejestrLP.Value, this, false);
                    }
                    else
                    {
                        Standardy.OknaDialogowe.AsteriskSzablon("Brak list do wydruku");
                    }
                    break;
                case 2: // Drukuj rozdzielnik zbiorczy według kont
                    if (obiekt != null)
                    {
                        // The list numbers of all ticked rows are passed, while the current row
                        // supplies the period keys.
                        cntrl.KPFK_RozdkoMC_DRUKUJ_PK2( (from r in ds.KPWyplatyRejestr where r.Wybrane select (int)r.NrListy).ToArray(), (int)obiekt.okresO, (int)obiekt.rokObrach, (int)obiekt.mcObrach, (char)obiekt.rejestrLP.Value, this, false);
                    }
                    else
                    {
                        Standardy.OknaDialogowe.AsteriskSzablon("Brak list do wydruku");
                    }
                    break;
                case 3: // Dowody - obie listy
                    // Keys are collected only in the NFK path and only for ticked rows whose
                    // vouchers exist, so other ProgFK values always end in the no-vouchers
                    // warning.
                    List<Infra.NFK.Pomocnicze.KluczDowodu> listaDowodow = new List<NFK.Pomocnicze.KluczDowodu>();

                    foreach (DSKP_FK_ParametryPrzekaz.KPWyplatyRejestrRow r in ds.KPWyplatyRejestr.Rows)
                    {
                        Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob param = KPParGlob.DajObiekt(0, "ProgFK");

                        if (r.Wybrane)
                        {
                            if (param == null || param.tekstParam == "" || param.tekstParam == "0")
                            {
                                if (Infra.NFK.FKDowNag.CzyIstnieje(GarmeTor.CntrlXOkresy.okresFirmy.okresO, cmbOkres.WybranyMiesiac.Value.Rok, cmbOkres.WybranyMiesiac.Value.Miesiac, "L" + r.RejestrLP + "/" + cmbOkres.WybranyMiesiac.Value.Miesiac.ToString().PadLeft(2, '0') + "/" + r.NrListy.ToString().PadLeft(4, '0')))
                                {
                                    listaDowodow.Add(new Infra.NFK.Pomocnicze.KluczDowodu(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, (int)cmbOkres.WybranyMiesiac.Value.Rok, (int)cmbOkres.WybranyMiesiac.Value.Miesiac, "L" + r.RejestrLP + "/" + cmbOkres.WybranyMiesiac.Value.Miesiac.ToString().PadLeft(2, '0') + "/" + r.NrListy.ToString().PadLeft(4, '0')));
                                }
                                if (Infra.NFK.FKDowNag.CzyIstnieje(GarmeTor.CntrlXOkresy.okresFirmy.okresO, cmbOkres.WybranyMiesiac.Value.Rok, cmbOkres.WybranyMiesiac.Value.Miesiac, "R" + r.RejestrLP + "/" + cmbOkres.WybranyMiesiac.Value.Miesiac.ToString().PadLeft(2, '0') + "/" + r.NrListy.ToString().PadLeft(4, '0')))
                                {
                                    listaDowodow.Add(new Infra.NFK.Pomocnicze.KluczDowodu(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, (int)cmbOkres.WybranyMiesiac.Value.Rok, (int)cmbOkres.WybranyMiesiac.Value.Miesiac, "R" + r.RejestrLP + "/" + cmbOkres.WybranyMiesiac.Value.Miesiac.ToString().PadLeft(2, '0') + "/" + r.NrListy.ToString().PadLeft(4, '0')));
                                }
                            }
                        }
                    }

                    // Printing errors are shown in an error dialog rather than escaping the
                    // handler.
                    try
                    {
                        if (listaDowodow.Any())
                        {
                            new Infra.NFK.Dzienniki.CntrlDzienniki(this.upr).DrukujDowody(listaDowodow.ToArray(), this);
                        }
                        else
                        {
                            Infra.Automaty.InfraToastNotifier.Ostrzezenie("Brak dowodów do duku");
                        }
                    }
                    catch (Exception ex)
                    {
                        Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wydruku dowodu.", "Błąd wydruku", ex);
                    }
                    break;
            }
        }

        private void dbtnExcel_CommandClick(object sender, Infra.Formy.DropDownClickEventArgs args)
        {
            Infra.KP.Dziedzinowa.KPWyplatyRejestr obiekt = WybranyObiekt;

            switch (args.Akcja)
            {
                // Same controller calls as the print menu, with the last argument true.
                case 0: // Zapisz rozdzielnik dla wybranej listy płac
                    if (obiekt != null && obiekt.dataPrzekazFK != null)
                    {
                        cntrl.KPFK_Rozdko_DRUKUJ_PK((int)obiekt.okresO, (int)obiekt.rokObrach, (int)obiekt.mcObrach, (int)obiekt.nrListy, (char)obiekt.rejestrLP.Value, this, true);
                    }
                    else
                    {
                        Standardy.OknaDialogowe.AsteriskSzablon("Lista nie została przekazana do FK");
                    }
                    break;
                // Index 1 and any other value take this branch.
                default: // Zapisz rozdzielnik zbiorczy
                    if (obiekt != null)
                    {
                        cntrl.KPFK_RozdkoMC_DRUKUJ_PK((int)obiekt.okresO, (int)obiekt.rokObrach, (int)obiekt.mcObrach, (char)obiekt.rejestrLP.Value, this, true);
                    }
                    else
                    {
                        Standardy.OknaDialogowe.AsteriskSzablon("Brak list do zapisania");
                    }
                    break;
            }
        }

        /// <summary>
        /// The toolbar's refresh button reloads with the current register and month.
        /// </summary>
        private void InfraWordExcelToolStrip1_RefreshClick(System.EventArgs args, object sender)
        {
            GetData();
        }
    }
}
