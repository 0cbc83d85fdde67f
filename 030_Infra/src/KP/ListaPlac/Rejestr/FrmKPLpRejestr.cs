/*
 * Shows the payroll list register for one register type and settlement month, and starts every
 * list operation from it: adding and editing lists, the calculation stages, closing, printouts and
 * transfers. The controller in cntrl fills the typed dataset dsLpRejestr, which reaches the grid
 * through bdsLpRejestr. Nearly every handler follows the same path: read the current row through
 * WybranyWiersz, convert it with KPWyplatyRejestr.DataRow2KPWyplatyRejestr, call a controller step
 * or open a child form, then call OdswiezDane to reload and reselect the list. Button and menu
 * state is built in layers: PokazUkryjPrzyciski applies the caller's visibility flag,
 * UkryjPrzyciskiBezUprawnien then hides what the user's rights forbid, and WlaczWylaczPrzyciski
 * enables items for the current row each time bdsLpRejestr raises CurrentChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Przelewy;
using Infra.KP.ListaPlac.Raport;
using Infra.KP.ListaPlac.Wydruki;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;

namespace Infra.KP.ListaPlac.Rejestr
{
    using Narzedzia = Infra.Formy.Narzedzia;
    public partial class FrmKPLpRejestr : Form 
    {
        #region Pola

        /// <summary>
        /// User rights object. It answers the CzyUprawniony checks, supplies Login for audit rows
        /// and error counts, turns operator codes into descriptions for the status bar, and is
        /// handed to every child form.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Shared payroll controller. It loads the grid data and runs each list operation this form
        /// starts.
        /// </summary>
        CntrlListaPlac cntrl;
        /// <summary>
        /// Passed to the controller when loading the grid, importing files, checking minimum pay
        /// and printing or viewing transfers. Obliczanie does not use it; it takes its period from
        /// CntrlXOkresy.okresFirmy.
        /// </summary>
        int okresO;
        /// <summary>
        /// Settlement year and month shown in the title and sent to most controller calls. Zmiana
        /// miesiąca can replace it while the form is open.
        /// </summary>
        RokMiesiac rokMiesiac;
        /// <summary>
        /// Register letter. OdswiezDane sets a title only for 'C' and 'P'; for any other letter the
        /// window keeps its previous title text.
        /// </summary>
        char rejestr;
        /// <summary>
        /// When this is non-null, PokazUkryjPrzyciski also requires its status to start with "O"
        /// before Dopisz is shown.
        /// </summary>
        KPOkresySprawozdawcze okresSpraw;
        /// <summary>
        /// Starts as true, so all action buttons and the menu are visible unless the caller turns
        /// them off.
        /// </summary>
        bool przyciskiPozostaleWidoczne = true;

        #endregion 

        #region Konstruktory

        /// <summary>
        /// Only stores the context. No data is loaded until the Load event, so a caller can set
        /// WybranyObiekt and the visibility properties between construction and showing the form.
        /// </summary>
        public FrmKPLpRejestr(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlListaPlac cntrl, char rejestr, RokMiesiac rokMiesiac, int okresO)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.rokMiesiac = rokMiesiac;
            this.rejestr = rejestr;
            this.okresO = okresO;
            // Rearranges the top tool strip panel, which holds both the Word/Excel strip and the
            // binding navigator.
            Narzedzia.PoprawUlozenieToolStrip(this.toolStripContainer1.TopToolStripPanel);
            infraFormExtender1.ExtendForm();
        }

        #endregion

        #region Metody i właściwości publiczne

        /// <summary>
        /// Caller switch for selection mode. The OK button is the form's AcceptButton and starts
        /// hidden; when shown, pressing it returns the current row through WybranyObiekt.
        /// </summary>
        public bool PrzyciskOKWidoczny
        {
            get { return btnOK.Visible; }
            set
            {
                // The setter also re-applies the rights-based hiding after the change.
                btnOK.Visible = value;
                UkryjPrzyciskiBezUprawnien();
            }
        }

        /// <summary>
        /// Sprawia, że przyciski Dopisz, Zmień, Zamknij, Cofnij etap, Raport oraz menu są widoczne
        /// </summary>
        public bool PrzyciskiPozostaleWidoczne
        {
            // Changing this flag has to re-run the rights check afterwards. PokazUkryjPrzyciski
            // sets the buttons straight from the flag, so it can make visible again buttons the
            // user has no right to use.
            get { return przyciskiPozostaleWidoczne; }
            set
            {
                przyciskiPozostaleWidoczne = value;
                // The order matters. If it were reversed, an unauthorised Dopisz or Zamknij would
                // be shown again by PokazUkryjPrzyciski.
                PokazUkryjPrzyciski();
                UkryjPrzyciskiBezUprawnien();
            } // set
        }

        public bool PrzyciskZmianyParametrowWidoczny
        {
            get { return btnZmianaParametrow.Visible; }
            // Visible and Enabled always change together, so the month-change button is never
            // hidden while still enabled.
            set { btnZmianaParametrow.Visible = value; btnZmianaParametrow.Enabled = value; }
        }

        /// <summary>
        /// Works in both directions. Set before showing the form, it names the list to select on
        /// Load. After OK, btnOK_Click writes the chosen list here, or null when no row was
        /// current.
        /// </summary>
        public KPWyplatyRejestr WybranyObiekt { get; set; }

        #endregion 

        #region Metody prywatne
        /// <summary>
        /// Odświeża pozycję siatki i dane siatki
        /// </summary>
        void OdswiezDane(KPWyplatyRejestr rejestrDoZaznaczenia)
        {
            // The grid position, keyed on the NrListy column, is captured before the dataset is
            // refilled so the view can return to the same place after reloading.
            Formy.PozycjaSiatki pozSiatki = dgRejestr._DajPozycjeSiatki(dsLpRejestr.KPWyplatyRejestr.NrListyColumn.ColumnName);

            switch (rejestr)
            {
                case 'C':
                    Text = String.Format("Rejestr listy płac - umowy cywilnoprawne: {0:0000}/{1:00}", rokMiesiac.Rok, rokMiesiac.Miesiac);
                    break;
                case 'P':
                    Text = String.Format("Rejestr listy płac - umowy o pracę: {0:0000}/{1:00}", rokMiesiac.Rok, rokMiesiac.Miesiac);
                    break;
            } // switch

            // Refills dsLpRejestr for the current period, register and month; the grid follows
            // through bdsLpRejestr.
            cntrl.DajDaneKPWyplatyRejestrDoSiatki(this.okresO, this.rejestr, this.rokMiesiac,
                this.dsLpRejestr);

            dgRejestr._PrzywrocPozycjeSiatki(pozSiatki);

            // A list passed in explicitly takes priority. The grid moves to the row whose NrListy
            // text equals that list's nrListy.
            if (rejestrDoZaznaczenia != null)
            {
                dgRejestr._UstawNaWierszu(dsLpRejestr.KPWyplatyRejestr.NrListyColumn.ColumnName,
                    rejestrDoZaznaczenia.nrListy.ToString());

            } // if
            else
            {
                // With no list to select, a current row with NrListy 0 is skipped. The loop moves
                // to the first row in binding order with a positive number, so for rows numbered
                // 0, 0, 5, 7 the grid lands on 5. If no number is positive, the position stays
                // where it was restored.
                DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

                if ((wiersz != null) && (wiersz.NrListy == 0))
                {
                    for (int i = 0; i < bdsLpRejestr.Count; i++)
                    {
                        DSKPLpRejestr.KPWyplatyRejestrRow wiersz2 =
                            (DSKPLpRejestr.KPWyplatyRejestrRow)((DataRowView)bdsLpRejestr[i]).Row;

                        if (wiersz2.NrListy > 0)
                        {
                            dgRejestr._UstawNaWierszu(dsLpRejestr.KPWyplatyRejestr.NrListyColumn.ColumnName,
                                wiersz2.NrListy.ToString());
                            // Stops at the first positive row so later rows never override the
                            // choice.
                            return;
                        } // if
                    } // for
                } // if
            } // else
        } // method OdswiezDane

        /// <summary>
        /// Applies only the caller's flag. The menu strip is both disabled and hidden, so its
        /// shortcut keys cannot run items either.
        /// </summary>
        void PokazUkryjPrzyciski()
        {
            btnDopisz.Visible = this.przyciskiPozostaleWidoczne;
            btnZmien.Visible = this.przyciskiPozostaleWidoczne;
            btnZamknij.Visible= this.przyciskiPozostaleWidoczne;
            btnCofnijEtap.Visible= this.przyciskiPozostaleWidoczne;
            btnRaport.Visible= this.przyciskiPozostaleWidoczne;
            menuStrip1.Enabled = this.przyciskiPozostaleWidoczne;
            menuStrip1.Visible = this.przyciskiPozostaleWidoczne;

            // Dopisz needs the flag and, when okresSpraw is set, a status starting with "O".
            // Example: status "Z..." hides it even with the flag on.
            if (okresSpraw != null)
                btnDopisz.Visible = this.przyciskiPozostaleWidoczne && okresSpraw.status.StartsWith("O");

        } // method PokazUkryjPrzyciski

        /// <summary>
        /// Each failed check only hides items and never shows them again, so running it more than
        /// once is harmless. Only PokazUkryjPrzyciski makes items visible again. Every check uses
        /// module "KP", object "REJLP", "UP" and an action name.
        /// </summary>
        void UkryjPrzyciskiBezUprawnien()
        {
            // Without the EDYCJA right, both adding and editing are hidden.
            if (! upr.CzyUprawniony("KP", "REJLP", "UP", "EDYCJA"))
            {
                btnDopisz.Visible = false;
                btnZmien.Visible = false;
            } // if

            if (! upr.CzyUprawniony("KP", "REJLP", "UP", "ZAMKNIJ"))
                btnZamknij.Visible = false;

            if (!upr.CzyUprawniony("KP", "REJLP", "UP", "DRUK"))
                wydrukiToolStripMenuItem.Visible = false;

            // Without the OBLICZ right, only Cofnij etap and the Obliczanie menu item are hidden.
            // The other stage items, such as generating or minimum-pay control, stay visible.
            if (!upr.CzyUprawniony("KP", "REJLP", "UP", "OBLICZ"))
            {
                btnCofnijEtap.Visible = false;
                obliczanieToolStripMenuItem.Visible = false;
            }

            if (!upr.CzyUprawniony("KP", "REJLP", "UP", "PRZELEW"))
            {
                przelewyToolStripMenuItem.Visible = false;
            }

        } // method UkryjPrzyciskiBezUprawnien


        /// <summary>
        /// Runs on every CurrentChanged, so item state always follows the highlighted list. Items
        /// not set here, such as the stage and transfer menus, depend on the null check inside
        /// their own handlers.
        /// </summary>
        void WlaczWylaczPrzyciski()
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            bool aktywny = (wiersz != null);
            // Marks a row with list number 0. Single-list printouts are disabled for it, but
            // editing and data entry items are not.
            bool listaStatus0 = (aktywny && wiersz.NrListy == 0);


            btnZmien.Enabled = aktywny;
            btnCofnijEtap.Enabled = aktywny;
            // This assignment replaces the one two lines above, so Zmień ends up enabled only for
            // a row with no closing date. In other words, a closed list cannot be edited.
            btnZmien.Enabled = (aktywny && wiersz.IsDataZamknieciaNull());
            btnRaport.Enabled = aktywny;
            mnuWydrukiPoj.Enabled = aktywny && !listaStatus0;
            mnuWydrukPojPaski.Enabled = aktywny && !listaStatus0;
            mnuWydrukPojKasowa.Enabled = aktywny && !listaStatus0;
            mnuWydrukPojPokwitowania.Enabled = aktywny && !listaStatus0;
            mnuWydrukPojZbiorcza.Enabled = aktywny && !listaStatus0;
            mnuWydrukPojWybraneSkladniki.Enabled = aktywny && !listaStatus0;
            mnuWprowadzanieDokumentowDoListyPlac.Enabled = aktywny;
            mnuAktualizacjaDonychPracownika.Enabled = aktywny;
        } // method WlaczWylaczPrzyciski


        /// <summary>
        /// Returns the typed row behind the binding source's current item, or null when the grid is
        /// empty or has no current position.
        /// </summary>
        DSKPLpRejestr.KPWyplatyRejestrRow WybranyWiersz
        {
            get
            {
                DSKPLpRejestr.KPWyplatyRejestrRow wiersz = null;

                if (bdsLpRejestr.Current != null)
                    wiersz = (DSKPLpRejestr.KPWyplatyRejestrRow)((DataRowView)bdsLpRejestr.Current).Row;

                return wiersz;
            } // get
        } // method WybranyWiersz



        /// <summary>
        /// Wykonuje konkretny etap dla skłądników rocznych i kwartalnych
        /// </summary>
        void WykonajEtapSkladnikiRoczneLubKwartalneOkresNalezny(KPWyplatyRejestr wybranyRejestr)
        {
            // Asks the controller first whether the list has yearly or quarterly components. Only
            // then does it open the period dialog, which returns one entry per component with its
            // due year and quarter. Each entry is resolved to a dictionary component by its code
            // and written separately through the controller. The success message appears only when
            // the dialog returned at least one entry. Any exception is reported here and not
            // passed to the caller.
            try
            {
                bool wystepujaSkladnikiRoczne = cntrl.CzyListaZawieraSkladnikiCyklRocznyLubKwartalny(wybranyRejestr);

                if (wystepujaSkladnikiRoczne)
                {
                    using (FrmKPLpSkladnikiRKWyborOkresu frmSand = new FrmKPLpSkladnikiRKWyborOkresu(upr, cntrl, wybranyRejestr))
                    {
                        if (frmSand.ShowDialog(this) == DialogResult.OK)
                        {
                            if ((frmSand.DaneWprowadzone != null) && (frmSand.DaneWprowadzone.Length > 0))
                            {
                                foreach (SkladnikRokKwartal item in frmSand.DaneWprowadzone)
                                {
                                    // Looks up the dictionary component object by the code the
                                    // user entered, because the controller call takes the object
                                    // and not the code.
                                    XSlSkPl skladnikSlownikowy = XSlSkPl.DajObiekt(item.KodSkladnika);

                                    cntrl.KPLPSkladnikiRoczneIKwartalne(wybranyRejestr, skladnikSlownikowy, item.RokNalezny,
                                        item.KwartalNalezny);
                                } // foreach

                                System.Windows.Forms.MessageBox.Show("Pomyślnie zmodyfikowano okres należny dla wybranych składników.",
                                    "Składniki roczne lub kwartalen", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            } // if
                        } // if
                    } // using
                } // if
                else
                    System.Windows.Forms.MessageBox.Show("Wybrana lista nie zawiera składników o cyklu rocznym lub kwartalnym.",
                        "Składniki roczne lub kwartalne", MessageBoxButtons.OK, MessageBoxIcon.Information);

            } // try
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas wykonywania akcji",
                    "Błąd", ex);
            } // catch
        } // method WykonajEtapSkladnikiRoczneLubKwartalneOkresNalezny

        #endregion

        #region Obsługa zdarzeń

        /// <summary>
        /// Loads the data on first show and preselects WybranyObiekt. When that is null,
        /// OdswiezDane falls back to the saved position and the skip-zero rule.
        /// </summary>
        private void FrmKPLpRejestr_Load(object sender, EventArgs e)
        {
            OdswiezDane(WybranyObiekt);
        } // method FrmKPLpRejestr_Load

        /// <summary>
        /// Opens the period dialog pre-filled with the current register letter and month. On OK the
        /// form takes the first character of the returned register text and the returned month,
        /// then reloads. OdswiezDane also updates the window title.
        /// </summary>
        private void btnZmianaParametrow_Click(object sender, EventArgs e)
        {
            using (FrmWarunkiKPLpRejestr frm = new FrmWarunkiKPLpRejestr(upr, cntrl))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.DaneWprowadzoneRejestr = this.rejestr.ToString();
                frm.DaneWprowadzoneRokMiesiac = this.rokMiesiac;

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    rejestr = frm.DaneWprowadzoneRejestr[0];
                    // The returned month is nullable and read with Value, so the dialog must
                    // supply a month whenever it returns OK.
                    rokMiesiac = frm.DaneWprowadzoneRokMiesiac.Value;
                    OdswiezDane(null);
                } // if
            } // using
        } // method btnZmianaParametrow_Click

        /// <summary>
        /// Also fires after each reload, so the status bar and button state are refreshed even when
        /// the grid is filled programmatically.
        /// </summary>
        private void bdsLpRejestr_CurrentChanged(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz; 

            // Ustawienie pola operatora który otworzył listę.
            if ((wiersz != null) && (! string.IsNullOrEmpty( wiersz.OperOtwiera)))
                this.lblOperOtw.Text = upr.DajOpisUzytkownika(wiersz.OperOtwiera);
            else
                lblOperOtw.Text = "(brak)";

            // Ustawienie pola operatora który zamknął listę.
            if ((wiersz != null) && (!string.IsNullOrEmpty(wiersz.OperZamyka)))
                this.lblOperZam.Text = upr.DajOpisUzytkownika(wiersz.OperZamyka);
            else
                lblOperZam.Text = "(brak)";

            // Enabling runs after the labels are set, and in this handler only, so every change of
            // current row re-evaluates the buttons.
            WlaczWylaczPrzyciski();

        } // method bdsLpRejestr_CurrentChanged

        /// <summary>
        /// Refreshing keeps the user on the same list by passing it back as the row to select. With
        /// no current row it falls back to the saved position.
        /// </summary>
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            KPWyplatyRejestr wybranyRejestr = null;

            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;
            
            if (wiersz != null)
                wybranyRejestr = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz);

            OdswiezDane(wybranyRejestr);

        } // method infraWordExcelToolStrip1_RefreshClick

        /// <summary>
        /// The dialog collects the new list's header. DopiszRejestr saves it, then OdswiezDane
        /// selects it by the nrListy on that same object, so the number must be filled in by the
        /// time the refresh runs.
        /// </summary>
        private void btnDopisz_Click(object sender, EventArgs e)
        {
            try
            {
                FrmKPLpRejestrDM frm = new FrmKPLpRejestrDM(upr, cntrl, this.rokMiesiac, this.rejestr);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    cntrl.DopiszRejestr(frm.DaneWprowadzone);
                    OdswiezDane(frm.DaneWprowadzone);
                } // if
            } // try
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas dopisywania listy płac",
                    "Błąd", ex);
            } // catch
        } // method btnDopisz_Click

        /// <summary>
        /// Compares the payment date before and after the edit. A change of month needs the user's
        /// confirmation, and any date change is logged to the list's report before the register is
        /// saved.
        /// </summary>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            KPWyplatyRejestr rejestrPrzedZmiana;

            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                try
                {
                    // The converted row fills the edit dialog and also serves as the reference for
                    // the date comparison below.
                    KPWyplatyRejestr por = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz);
                    rejestrPrzedZmiana = por;
                    FrmKPLpRejestrDM frm = new FrmKPLpRejestrDM(upr, cntrl, this.rokMiesiac, this.rejestr);
                    frm.DaneWprowadzone = por;

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        KPWyplatyRejestr rejestrPoZmienie = frm.DaneWprowadzone;

                        // Example: 2024-05-31 to 2024-06-01 sets both flags, while 2024-05-10 to
                        // 2024-05-20 sets only dateDifferent. Both read dataWyplaty.Value, so a
                        // missing date on either side throws and is caught below.
                        bool dateDifferent = rejestrPrzedZmiana.dataWyplaty.Value != rejestrPoZmienie.dataWyplaty.Value;
                        bool periodDifferent = (rejestrPrzedZmiana.dataWyplaty.Value.Year != rejestrPoZmienie.dataWyplaty.Value.Year
                            || rejestrPrzedZmiana.dataWyplaty.Value.Month != rejestrPoZmienie.dataWyplaty.Value.Month);

                        if (periodDifferent)
                        {
                            // No is the default button. Any answer other than Yes leaves without
                            // saving, so nothing is logged and the register is not changed.
                            if (MessageBox.Show("Data wypłaty po zmienie przypada w innym miesiacu, ma to wpływ na uzgodnienia składek ZUS w obu miesiacach." + Environment.NewLine +
                                "Jeżeli zapiszesz zmianę, wykonaj ponownie etap obliczeń w tej liście płac." + Environment.NewLine +
                                "Zapisać zmianę?", "Uwaga", 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, 
                                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                return; // wyjście z funkcji
                        } // if 

                        // The audit entry stores the old and new dates in the comment, with
                        // nrBledu 1 when the month changed and 0 when it did not. nrEwid and
                        // wartosc are zero. It is written before ZmienRejestr runs, so it stays in
                        // place even if saving the register then fails.
                        if (dateDifferent)
                        {
                            KPWyplatyRaport raport = new KPWyplatyRaport();
                            raport.dataCzas = DateTime.Now;
                            raport.dataZapisu = DateTime.Now;
                            raport.komentarz = "Zmiana daty wypłaty z " + rejestrPrzedZmiana.dataWyplaty.Value.ToString("yyyy-MM-dd") + " na " +
                                rejestrPoZmienie.dataWyplaty.Value.ToString("yyyy-MM-dd");
                            raport.mcObrach = rejestrPoZmienie.mcObrach.Value;
                            raport.nrBledu = (periodDifferent ? 1 : 0);
                            raport.nrEwid = 0;
                            raport.nrListy = rejestrPoZmienie.nrListy.Value;
                            raport.oper = upr.Login;
                            raport.rejestrLP = rejestrPoZmienie.rejestrLP.Value;
                            raport.rokObrach = rejestrPoZmienie.rokObrach.Value;
                            raport.wartosc = 0.0m;
                            raport.Dopisz();
                        } // if

                        // Saves the edited header, then reselects the same list.
                        cntrl.ZmienRejestr(frm.DaneWprowadzone);
                        OdswiezDane(frm.DaneWprowadzone);
                    } // if
                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas dopisywania listy płac",
                        "Błąd", ex);
                } // catch
            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method btnZmien_Click

        /// <summary>
        /// The undo runs inside a progress dialog with a marquee bar and no cancel button. The
        /// lambda's return value is ignored, which is why it returns null.
        /// </summary>
        private void btnCofnijEtap_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                using (RaportPostepuDialog formaCofanEtap = new RaportPostepuDialog())
                {
                    formaCofanEtap.Text = "Cofanie etapu";
                    formaCofanEtap.StylPaskaPostepu = ProgressBarStyle.Marquee;
                    formaCofanEtap.MoznaAnulowac = false;
                    formaCofanEtap.InformacjaPoczatkowa = "Cofanie etapu, proszę czekać...";

                    formaCofanEtap.Logika = (raport) =>
                    {
                        this.cntrl.KPLPRejestr_Cofnij(this.rejestr, this.rokMiesiac, wiersz.NrListy);
                        return null;
                    };

                    // Abort is how the progress dialog reports that the work threw. The exception
                    // is read from its Blad property.
                    if (formaCofanEtap.ShowDialog(this) == DialogResult.Abort)
                        Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas cofania etapu dla listy płac",
                            "Błąd", formaCofanEtap.Blad);
                } // using

                // Reloads whether the undo succeeded or failed, so the grid always shows the
                // list's stored state.
                OdswiezDane(KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz));
            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method btnCofnijEtap_Click

        /// <summary>
        /// Refuses a list that already has a closing date, and asks for confirmation before
        /// closing.
        /// </summary>
        private void btnZamknij_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                if (! wiersz.IsDataZamknieciaNull())
                    OknaDialogowe.AsteriskSzablon("Lista jest już zamknięta. Cofnij etap.");
                else
                {
                    // The question shows the list identity: RokObrach 2024, McObrach 3 and NrListy
                    // 2 appear as 2024/03/2.
                    if (MessageBox.Show(String.Format("Czy zamknąć listę płac {0:0000}/{1:00}/{2}?", wiersz.RokObrach,
                        wiersz.McObrach, wiersz.NrListy), "Zamykanie listy", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

                    // The splash screen is shown without blocking while the tax records are
                    // updated. It is closed on both the success and the error path before any
                    // message box appears, so it never covers one.
                    SplashDialog splashZbior = new SplashDialog("Zamykanie listy płac", "Aktualizacja kartoteki podatkowej. Proszę czekać.");
                    splashZbior.ShowInTaskbar = false;
                    splashZbior.Show();

                    try
                    {
                        // Closes the list for the register letter, month and list number of the
                        // selected row.
                        cntrl.KPPodatekListaZamknij(this.rejestr, this.rokMiesiac, wiersz.NrListy);
                        OdswiezDane(KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz));
                        splashZbior.Close();
                        MessageBox.Show("Lista została pomyślnie zamknięta.", "Zamykanie listy płac",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } // try
                    catch (Exception ex)
                    {
                        splashZbior.Close();

                        Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas zamykania listy płac",
                            "Błąd", ex);
                    } // catch
                } // else
            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method btnZamknij_Click

        private void btnRaport_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                try
                {
                    // The controller shows the activity report for the selected list, with this
                    // form as its owner.
                    cntrl.KPLPRaport_Pokaz(this.rejestr, this.rokMiesiac, wiersz.NrListy, this);
                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd w funkcji raportu wykonanych działań dla listy płac",
                        "Błąd", ex);
                } // catch
            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method btnRaport_Click

        /// <summary>
        /// Used only in selection mode. Setting DialogResult tells the caller that a choice was
        /// made; WybranyObiekt may still be null when the grid had no current row.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
                WybranyObiekt = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz);
            else
                WybranyObiekt = null;

            this.DialogResult = DialogResult.OK;
            this.Close();
        } // method btnOK_Click

        /// <summary>
        /// Runs the generation stage. The number of error entries recorded for this list and
        /// operator is counted before and after; if it changed, the stage logged new problems and
        /// the report form opens after the refresh.
        /// </summary>
        private void generowanieListyWgWzorcaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                try
                {
                    // The list number is stored in a local before the stage runs, and the counts
                    // and report form use that value.
                    int nrListy = wiersz.NrListy;

                    int liczbaBledowZFiltrem = Infra.KP.Dziedzinowa.KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora 
                        (this.rejestr, this.rokMiesiac.Rok, this.rokMiesiac.Miesiac, nrListy, upr.Login);
                    // The generation stage takes year and month as separate numbers along with the
                    // list number.
                    cntrl.KPLPRejestr_Etap10_Generowanie(this.rejestr, this.rokMiesiac.Rok, this.rokMiesiac.Miesiac, wiersz.NrListy, this);

                    int liczbaBledowZFiltremPo = Infra.KP.Dziedzinowa.KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora
                        (this.rejestr, this.rokMiesiac.Rok, this.rokMiesiac.Miesiac, nrListy, upr.Login);
                    OdswiezDane(KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz));

                    // Example: 3 entries before and 5 after means two new errors, so the warning
                    // and report are shown. Equal counts show nothing.
                    if (liczbaBledowZFiltrem != liczbaBledowZFiltremPo)
                    {
                        MessageBox.Show("Wystąpiły błędy, sprawdź raport.", "Uwaga", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        Infra.KP.ListaPlac.Raport.FrmKPWyplatyRaport frmRaport = new Raport.FrmKPWyplatyRaport(upr, cntrl, this.rejestr,
                            this.rokMiesiac, nrListy);
                        frmRaport.ShowDialog(this);
                        
                    }

                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas generowania listy płac",
                        "Błąd", ex);
                } // catch
            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method generowanieListyWgWzorcaToolStripMenuItem_Click

        /// <summary>
        /// Runs the minimum-pay control stage with the same before-and-after error count, also
        /// passing the form's period and the list's payment date.
        /// </summary>
        private void kontrolaPłacyMinimalnejToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                try
                {
                    int nrListy = wiersz.NrListy;
                    int liczbaBledowZFiltrem = Infra.KP.Dziedzinowa.KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora
                        (this.rejestr, this.rokMiesiac.Rok, this.rokMiesiac.Miesiac, nrListy, upr.Login);
                    cntrl.KPLPEtap30_Start(this.rejestr, this.okresO, this.rokMiesiac.Rok, this.rokMiesiac.Miesiac,
                        wiersz.NrListy, wiersz.DataWyplaty, this);

                    int liczbaBledowZFiltremPo = Infra.KP.Dziedzinowa.KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora
                        (this.rejestr, this.rokMiesiac.Rok, this.rokMiesiac.Miesiac, nrListy, upr.Login);
                    OdswiezDane(KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz));

                    if (liczbaBledowZFiltrem != liczbaBledowZFiltremPo)
                    {
                        MessageBox.Show("Wystąpiły błędy, sprawdź raport.", "Uwaga", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        Infra.KP.ListaPlac.Raport.FrmKPWyplatyRaport frmRaport = new Raport.FrmKPWyplatyRaport(upr, cntrl, this.rejestr,
                            this.rokMiesiac, nrListy);
                        frmRaport.ShowDialog(this);

                    }
                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas generowania listy płac",
                        "Błąd", ex);
                } // catch
            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method kontrolaPłacyMinimalnejToolStripMenuItem_Click

        /// <summary>
        /// Imports pay components from the files the user selects into the chosen list. The
        /// controller receives the list's current stage so it can continue from there.
        /// </summary>
        private void ImportCSVtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                try
                {
                    int nrListy = wiersz.NrListy;

                    // wyświetlenie okna pytającego o pliki csv
                    //
                    openFileDialogCSV.Filter = "Pliki tekstowe (*.txt)|*.txt|Pliki CSV(*.csv)|*.csv";
                    // FilterIndex counts from 1, so 2 preselects the CSV filter instead of the
                    // text-file filter.
                    openFileDialogCSV.FilterIndex = 2;

                    if (openFileDialogCSV.ShowDialog(this) != DialogResult.OK)
                        return;

                    List<string> wybraneFolderyCsv = new List<string>();
                    wybraneFolderyCsv = openFileDialogCSV.FileNames.ToList();

                    if (wybraneFolderyCsv.Count == 0)
                        return;

                    // An empty stage is replaced with "0" on the bound row itself before it is
                    // sent, so the grid row also shows "0" afterwards.
                    if (String.IsNullOrEmpty(wiersz.Etap))
                        wiersz.Etap = "0";

                    // start procesu
                    //
                    cntrl.KPLPImportCSVStart(wybraneFolderyCsv, this.rejestr, this.okresO, (short)this.rokMiesiac.Rok, (short)this.rokMiesiac.Miesiac,
                        (short)wiersz.NrListy, wiersz.Etap, this);
                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas generowania listy płac",
                        "Błąd", ex);
                } // catch
            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method ImportCSVtoolStripMenuItem_Click

        /// <summary>
        /// Runs the due-period step on its own from the menu. The wrapper's catch only handles
        /// failures in converting the row; the step reports its own errors.
        /// </summary>
        private void skłRoczneLubKwartalneOkrNależnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                try
                {
                    KPWyplatyRejestr wybranyRejestr = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz);
                    WykonajEtapSkladnikiRoczneLubKwartalneOkresNalezny(wybranyRejestr);

                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystapił błąd podczas wykonywania akcji",
                        "Błąd", ex);
                } // catch
            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method skłRoczneLubKwartalneOkrNależnyToolStripMenuItem_Click

        /// <summary>
        /// Runs the calculation stage in a progress dialog and reports any new error entries. It
        /// then offers the due-period step for yearly or quarterly components, using the same list.
        /// </summary>
        private void obliczanieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                KPWyplatyRejestr wybranyRejestr = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz);

                int nrListy = wiersz.NrListy;

                RaportPostepuDialog formaObliczeń = new RaportPostepuDialog();

                // The format fills {1} and {2} with the progress dialog's done and total step
                // counts, for example "wykonano kroków: 4 z 9".
                formaObliczeń.InformacjaFormat = "Obliczanie listy płac (wykonano kroków: {1} z {2})";
                formaObliczeń.Text = "Obliczanie listy płac";
                formaObliczeń.InformacjaPoczatkowa = "Obliczanie listy płac, proszę czekać...";
                formaObliczeń.MoznaAnulowac = false;

                formaObliczeń.Logika = (raport) =>
                {
                    // Unlike the other stages, the period comes from CntrlXOkresy.okresFirmy and
                    // not from okresO. The progress reporter is passed through so the controller
                    // can advance the step counter.
                    cntrl.KPLPEtap21(this.rejestr, CntrlXOkresy.okresFirmy.okresO, this.rokMiesiac.Rok,
                    this.rokMiesiac.Miesiac, wiersz.NrListy, raport, this);
                    return null;
                };

                // The first count is taken before the dialog starts the work, so entries written
                // during the calculation are counted as new.
                int liczbaBledowZFiltrem = Infra.KP.Dziedzinowa.KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora(this.rejestr,
                    this.rokMiesiac.Rok, this.rokMiesiac.Miesiac, nrListy, upr.Login);

                formaObliczeń.ShowDialog(this);

                int liczbaBledowZFiltremPo = Infra.KP.Dziedzinowa.KPWyplatyRaport.DajLiczbeZapisowOBledachListyIOperatora(this.rejestr,
                    this.rokMiesiac.Rok, this.rokMiesiac.Miesiac, nrListy, upr.Login);

                // On failure it returns straight after the error message. The grid is not
                // refreshed, no error report is offered and the yearly-component step is not run.
                if (formaObliczeń.DialogResult == DialogResult.Abort)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił bład podczas obliczania listy płac.", "Obliczanie listy płac", formaObliczeń.Blad);
                    return;
                }

                OdswiezDane(KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz));

                if (liczbaBledowZFiltrem != liczbaBledowZFiltremPo)
                {
                    MessageBox.Show("Wystąpiły błędy, sprawdź raport.", "Uwaga", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    Infra.KP.ListaPlac.Raport.FrmKPWyplatyRaport frmRaport = new Raport.FrmKPWyplatyRaport(upr, cntrl, this.rejestr,
                        this.rokMiesiac, nrListy);
                    frmRaport.ShowDialog(this);

                }

                bool wystepujaSkladnikiRoczne;

                try
                {
                    // A failure of this check is only reported and counts as "no such components",
                    // so the calculation result already shown is not affected.
                    wystepujaSkladnikiRoczne = cntrl.CzyListaZawieraSkladnikiCyklRocznyLubKwartalny(wybranyRejestr);
                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd przy ustalaniu wystąpowania składników rocznych lub kwartalnych",
                        "Błąd", ex);
                    wystepujaSkladnikiRoczne = false;
                } // catch

                // The Yes/No question is asked only when such components exist, because the &&
                // stops before showing the message box otherwise.
                if (wystepujaSkladnikiRoczne && System.Windows.Forms.MessageBox.Show(
                    "Na liście występują składniki roczne lub kwartalne. Uruchomić funkcję ustalania okresu należnego?",
                    "Składniki roczne i kwartalne", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    WykonajEtapSkladnikiRoczneLubKwartalneOkresNalezny(wybranyRejestr);
                }

            } // if
            else
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
        } // method obliczanieToolStripMenuItem_Click

        /// <summary>
        /// Two steps: choose employees on the list, then edit their data in the context the
        /// selection form returns. The grid is reloaded whatever the edit form's result. Nothing
        /// happens when no row is current.
        /// </summary>
        private void mnuAktualizacjaDonychPracownika_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                KPWyplatyRejestr wybranyRejestr = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz);
                FrmKPLpWyborOsob frmWyb = new FrmKPLpWyborOsob(upr, cntrl, wybranyRejestr);

                if (frmWyb.ShowDialog(this) == DialogResult.OK)
                {
                    FrmKPLpOsobaEdycja frmEdit = new FrmKPLpOsobaEdycja(frmWyb.WybraneOsobyKontekst, wybranyRejestr);
                    frmEdit.ShowDialog(this);
                    OdswiezDane(wybranyRejestr);
                }
            } // if
        } // method mnuAktualizacjaDonychPracownika_Click

        /// <summary>
        /// Three dialogs in order: choose a document template, choose employees filtered by the
        /// template's unit, then enter the documents with the template's parameters. Cancelling
        /// either of the first two stops the chain. The grid is not refreshed afterwards.
        /// </summary>
        private void mnuWprowadzanieDokumentowDoListyPlac_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                KPWyplatyRejestr wybranyRejestr = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz);

                FrmKPLpSzablonWyborSzablonu frmWybSzabl = 
                    new FrmKPLpSzablonWyborSzablonu( upr, wybranyRejestr);

                if (frmWybSzabl.ShowDialog( this) == DialogResult.OK)
                {
                    FrmKPLpWyborOsob frmWyb = new FrmKPLpWyborOsob(upr, cntrl, wybranyRejestr);
                    // Employee selection is limited to the unit stored in the chosen template.
                    frmWyb.KomorkaFiltr = frmWybSzabl.DaneWprowadzone.Komorka;

                    if (frmWyb.ShowDialog( this) == DialogResult.OK)
                    {
                        FrmKPLpSzablonEdycja frmEdit = new FrmKPLpSzablonEdycja(frmWyb.WybraneOsobyKontekst, wybranyRejestr);
                        frmEdit.Parametry = frmWybSzabl.DaneWprowadzone;
                        frmEdit.ShowDialog( this);
                    }
                }
            } // if
        } // method mnuWprowadzanieDokumentowDoListyPlac_Click

        private void mnuAktualizacjaWybranychSkladnikow_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                // The component selection dialog's result is not checked, so the editor opens even
                // if it was cancelled, with whatever selection it returns.
                FrmKPLpSkladnikiWyborSkladnikow frmWybor = new FrmKPLpSkladnikiWyborSkladnikow(upr, cntrl);
                frmWybor.ShowDialog(this);
                FrmKPLpSkladniki frmEdit = new FrmKPLpSkladniki(upr, cntrl, 
                    KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz));
                frmEdit.WybraneSkladniki = frmWybor.WybraneSkladniki;
                frmEdit.ShowDialog(this);
            } // if
            else
                System.Windows.Forms.MessageBox.Show("Proszę wybrać listę płac", 
                    "Aktualizacja wybranych składników", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

        } // method mnuAktualizacjaWybranychSkladnikow_Click

        /// <summary>
        /// The single-list printouts share this shape: a conditions dialog bound to the selected
        /// list and print type, then a report object that takes the entered conditions. The print
        /// type chosen here is what tells the reports apart.
        /// </summary>
        private void mnuWydrukPojPaski_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                FrmWydrukWarunki frm = new FrmWydrukWarunki(upr, KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz),
                    RodzajWydrukuEnum.PojedynczaPaski);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Payslips and the summary printout both use RptPaski; the type stored in the
                    // conditions selects the layout.
                    RptPaski rep = new RptPaski(upr, cntrl);
                    rep.PokazRaport(frm.DaneWprowadzone, this);

                } // if
            } // if
            else
                MessageBox.Show("Proszę wybrać listę płac", "Wydruk", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        } // method mnuWydrukPojPaski_Click

        private void mnuWydrukPojKasowa_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                FrmWydrukWarunki frm = new FrmWydrukWarunki(upr, KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz),
                    RodzajWydrukuEnum.PojedynczaKasowa);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Cash and receipt printouts share RptKasowaPokwitowaniowa and differ only in
                    // the type passed to the conditions dialog.
                    RptKasowaPokwitowaniowa rep = new RptKasowaPokwitowaniowa(upr, cntrl);
                    rep.PokazRaport(frm.DaneWprowadzone, this);

                } // if
            } // if
            else
                MessageBox.Show("Proszę wybrać listę płac", "Wydruk", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        } // method mnuWydrukPojKasowa_Click

        private void mnuWydrukPojPokwitowania_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                FrmWydrukWarunki frm = new FrmWydrukWarunki(upr, KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz),
                    RodzajWydrukuEnum.PojedynczaPokwitowaniowa);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    RptKasowaPokwitowaniowa rep = new RptKasowaPokwitowaniowa(upr, cntrl);
                    rep.PokazRaport(frm.DaneWprowadzone, this);

                } // if
            } // if
            else
                MessageBox.Show("Proszę wybrać listę płac", "Wydruk", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        } // method mnuWydrukPojPokwitowania_Click

        private void mnuWydrukPojZbiorcza_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                FrmWydrukWarunki frm = new FrmWydrukWarunki(upr, KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz),
                    RodzajWydrukuEnum.PojedynczaZbiorcza);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    RptPaski rep = new RptPaski(upr, cntrl);
                    rep.PokazRaport(frm.DaneWprowadzone, this);
                } // if
            } // if
            else
                MessageBox.Show("Proszę wybrać listę płac", "Wydruk", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        } // method mnuWydrukPojZbiorcza_Click

        /// <summary>
        /// Opens the same component editor as the update item but with its change button hidden, so
        /// it only shows and prints the chosen components.
        /// </summary>
        private void mnuWydrukPojWybraneSkladniki_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                FrmKPLpSkladnikiWyborSkladnikow frmWybor = new FrmKPLpSkladnikiWyborSkladnikow(upr, cntrl);
                frmWybor.ShowDialog(this);
                FrmKPLpSkladniki frmEdit = new FrmKPLpSkladniki(upr, cntrl,
                    KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz));
                frmEdit.PrzyciskZmienWidoczny = false;
                frmEdit.WybraneSkladniki = frmWybor.WybraneSkladniki;
                frmEdit.ShowDialog(this);
            } // if
            else
                System.Windows.Forms.MessageBox.Show("Proszę wybrać listę płac", 
                    "Wydruk", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

        } // method mnuWydrukPojWybraneSkladniki_Click

        /// <summary>
        /// The cash denomination report needs no conditions dialog; it is built directly from the
        /// selected list.
        /// </summary>
        private void mnuWydrukPojSortyPien_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersValue = WybranyWiersz;

            if (wiersValue != null)
            {
                KPWyplatyRejestr wybrEnListaPlac = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersValue);
                RptSorty raportSortuPien = new RptSorty(upr, cntrl, wybrEnListaPlac);
                raportSortuPien.PokazRaport(this);
            } // if
            else
                MessageBox.Show("Proszę wybrać listę płac", "Wydruk", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        } // method mnuWydrukPojSortyPien

        /// <summary>
        /// The cumulative and monthly printouts use the form's register letter and month instead of
        /// a row, so they work with an empty grid.
        /// </summary>
        private void mnuWydrukSkumPaski_Click(object sender, EventArgs e)
        {
            FrmWydrukWarunki frm = new FrmWydrukWarunki(upr, this.rejestr, this.rokMiesiac, RodzajWydrukuEnum.SkumulowanaPaski);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                RptPaski rep = new RptPaski(upr, cntrl);
                rep.PokazRaport(frm.DaneWprowadzone, this);
            } // if


        } // method mnuWydrukSkumPaski_Click

        private void mnuWydrukSkumKasowa_Click(object sender, EventArgs e)
        {
            FrmWydrukWarunki frm = new FrmWydrukWarunki(upr, this.rejestr, this.rokMiesiac, RodzajWydrukuEnum.SkumulowanaKasowa);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                RptKasowaPokwitowaniowa rep = new RptKasowaPokwitowaniowa(upr, cntrl);
                rep.PokazRaport(frm.DaneWprowadzone, this);
            } // if
        } // method mnuWydrukSkumKasowa_Click

        private void mnuWydrukSkumPokwitowania_Click(object sender, EventArgs e)
        {
            FrmWydrukWarunki frm = new FrmWydrukWarunki(upr, this.rejestr, this.rokMiesiac, RodzajWydrukuEnum.SkumulowanaPokwitowaniowa);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                RptKasowaPokwitowaniowa rep = new RptKasowaPokwitowaniowa(upr, cntrl);
                rep.PokazRaport(frm.DaneWprowadzone, this);
            } // if
        } // method mnuWydrukSkumPokwitowania_Click

        private void mnuWydrukZbiorMcPaski_Click(object sender, EventArgs e)
        {
            FrmWydrukWarunki frm = new FrmWydrukWarunki(upr, this.rejestr, this.rokMiesiac, RodzajWydrukuEnum.ZbiorczoMiesiacPaski);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                RptPaski rep = new RptPaski(upr, cntrl);
                rep.PokazRaport(frm.DaneWprowadzone, this);
            } // if

        } // method mnuWydrukZbiorMcPaski_Click

        /// <summary>
        /// Generates the transfer amounts from the row's own period, register, month and list
        /// number, not from the form's fields, then reloads the list. Nothing happens without a
        /// row.
        /// </summary>
        private void wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                try
                {
                    KPWyplatyRejestr wybranyRejestr = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(wiersz);
                    cntrl.KPLP_Przelew_Generuj(wybranyRejestr.okresO.Value, wybranyRejestr.rejestrLP.Value, 
                        wybranyRejestr.rokObrach.Value, wybranyRejestr.mcObrach.Value, wybranyRejestr.nrListy.Value, this);
                    OdswiezDane(wybranyRejestr);
                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wyliczania przelewów",
                        "Błąd", ex);
                } // catch
            } // if


        } // method wyliczanieKwotPrzelewówDoListyPłacToolStripMenuItem_Click

        /// <summary>
        /// With no current row the list number sent is 0; the empty string is passed as the
        /// remaining text argument.
        /// </summary>
        private void wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;
            int nrListy;

            if (wiersz == null)
                nrListy = 0;
            else
                nrListy = wiersz.NrListy;

            cntrl.KPLP_Przelew_Druk(this.okresO, this.rejestr, (int)this.rokMiesiac.Rok, (int)this.rokMiesiac.Miesiac,
                nrListy, "", this);

        } // method wykazPrzelewówZListyPłacBankamiAlfabetycznieToolStripMenuItem_Click

        /// <summary>
        /// Opens the transfer approval view with a fresh empty transfer dataset, a default date and
        /// empty strings, using list number 0 when no row is current.
        /// </summary>
        private void dopuszczenieDoHomebankListyPłacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;
            int nrListy;

            if (wiersz == null)
                nrListy = 0;
            else
                nrListy = wiersz.NrListy;

            cntrl.KPLP_Przelew_View(this.okresO, this.rejestr, 
                this.rokMiesiac, nrListy, new DSKPLpPrzelewy(), "", new DateTime(), "", this);
        } // method dopuszczenieDoHomebankListyPłacToolStripMenuItem_Click


        #endregion

        /// <summary>
        /// Copying a component from another list is allowed only while the list is open and has not
        /// gone past the generation stage.
        /// </summary>
        private void kopiowanieSkładnikaPłacZInnejListyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DSKPLpRejestr.KPWyplatyRejestrRow wiersz = WybranyWiersz;

            if (wiersz != null)
            {
                if (!wiersz.IsDataZamknieciaNull())
                {
                    MessageBox.Show("Lista jest zamknięta, kopiowanie niemożliwe.", "Kopiowanie składnika",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return; // wyjście z funkcji
                } // if

                try
                {
                    // Reads the highest stage reached by the list's components. The register
                    // letter is the first character of RejestrLP, and the month is rebuilt from
                    // the row's year and month.
                    string etapObliczeniowy = KPWyplatySkladniki.DajMaksymalnyEtapDlaRejestru(wiersz.OkresO,
                        wiersz.RejestrLP[0], new RokMiesiac((int)wiersz.RokObrach, (int)wiersz.McObrach),
                        wiersz.NrListy, null);

                    int etap;

                    if (!String.IsNullOrEmpty( etapObliczeniowy) && int.TryParse( etapObliczeniowy, out etap))
                    {
                        // Stages above 10 come after generation. Example: "21" refuses the copy,
                        // "10" allows it, and an empty or non-numeric stage skips the check.
                        if (etap > 10)
                        {
                            MessageBox.Show("Lista jest już obliczona, kopiowanie niemożliwe. Cofnij etapy dalsze niż generowanie i spróbuj ponownie.", 
                                "Kopiowanie składnika",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        } // if
                    } // if


                    using (FrmKPLpRejestrKopiujSkladnik frm = 
                           new FrmKPLpRejestrKopiujSkladnik( upr, cntrl,
                        KPWyplatyRejestr.DataRow2KPWyplatyRejestr( wiersz)))
                    {
                        // Shown without an owner, unlike the other dialogs on this form.
                        frm.ShowDialog();

                    }  // using

                } // try
                catch (Exception ex)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wyliczania przelewów",
                        "Błąd", ex);
                } // catch
            } // if


        }

        private void generowanieDanychZKartPracyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void mitPPK_Click(object sender, EventArgs e)
        {
            // Runs the PPK contribution base check for the form's year and month with 0 as the
            // first argument.
            List<KPLPEtap32Result> docelowelisty = this.cntrl.KPLPEtap32_PPK(0, this.rokMiesiac.Rok, this.rokMiesiac.Miesiac);

            // A notification is raised only when the returned list is empty.
            if (docelowelisty.Count == 0)
                Infra.Automaty.InfraToastNotifier.Informacja("Kontrola zakończona. Brak danych do prezentacji", "");
        }
    } // class FrmKPLpRejestr
} // namespace
