/*
 * Shows a selected person's medical examination records in a grid and lets the operator add,
 * change, delete and print them, either for the chosen contract or for all of that person's
 * contracts. bdsXKOP is bound to the controller's shared data set, and bdsBadania follows the
 * person-to-examination relation under it, so the grid shows the rows of the person selected in
 * bdsXKOP, narrowed further by a filter string. Loading a person fills the header fields and
 * contract panel, then calls the contract-change handler once, which reloads contract data,
 * rebuilds the filter and recreates the cell note managers. Paths that reload data or change the
 * filter first release the cell note managers and create them again after the filter is set. The
 * controller's ZmianaUmowy event is subscribed in the constructor and removed in Dispose.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Komponent;
using Infra.KP.Wspolne.Model;
using Infra.Testy;
using Infra.KP.Wspolne.Logika;

namespace Infra.KP.Kadry.KPZATR
{
    public class FrmKPZATR_BADANIA : OknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Controller for this form; through its CntrlKPZATR the form reaches the shared data set,
        /// the selected contract and the operator's permissions.
        /// </summary>
        private CtrlKPZATR_BADANIA cntrlBadania;
        private WybranaOsobaUmowa wybranaOsobaUmowa = new WybranaOsobaUmowa();

        /// <summary>
        /// Raised while a person is being loaded so the contract-change handler ignores events
        /// fired mid-load; it is cleared before that handler is called once explicitly.
        /// </summary>
        private bool zatrzymajZdarzenieZmUm = false;
        /// <summary>
        /// Note managers attached to grid columns; cnmDaneUmowy exists only while the all-data view
        /// is selected, the only view in which the contract number column is visible.
        /// </summary>
        private CellNoteManager cnmKodBadania;
        private CellNoteManager cnmKodNastBad;
        private CellNoteManager cnmDaneUmowy;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.BindingSource bdsXKOP;
        private System.Windows.Forms.BindingSource bdsBadania;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyDataCzas;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyOper;
        private System.Windows.Forms.Panel pnlPanelPrzyciskow;
        private InfraForm5Buttons infraForm5Buttons1;
        private InfraFlexGrid infraFlexGrid1;
        private FilterCheckBox filterCheckBox1;
        private System.Windows.Forms.RadioButton rbWszystkieDane;
        private System.Windows.Forms.RadioButton rbDaneUmowy;
        private UCWarunkiUmowyPanel ucWarunkiUmowyPanel;

        public FrmKPZATR_BADANIA(CtrlKPZATR_BADANIA cntrlBadania)
            : base(cntrlBadania)
        {
            InitializeComponent();
            infraFormExtender.ExtendForm();

            this.cntrlBadania = cntrlBadania;
            // Points the person binding source at the controller's data set, replacing the local
            // data set instance the designer created.
            this.bdsXKOP.DataSource = cntrlBadania.CntrlKPZATR.ZATRDataSet;
            // Mono's BindingSource drops a relation DataMember set before its DataSource (the designer's order): set again, grid bound anew.
            bdsBadania.DataMember = "XKOP_KPKOPBadania";
            infraFlexGrid1.SetDataBinding(bdsBadania, "");
            // Every contract change in the shared controller reaches this form; the subscription
            // is removed in Dispose.
            cntrlBadania.CntrlKPZATR.ZmianaUmowy += new EventHandler(CntrlKPZATR_ZmianaUmowy);
        }

        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // The default opening is edit mode, non-modal, not in the taskbar and with the menu
            // enabled.
            OtworzOknoDoEdycji(oknowywolujace, false, false, false);
        }

        public override void OtworzOknoDoEdycji(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.Edycja, showInTaskbar, dialog, ukryjMenu);
        }

        /// <summary>
        /// Wybrane badania XKOP.
        /// </summary>
        public KPKOPBadania WybranyKPKOPBadania
        {
            get
            {
                KPKOPBadania badania = null;

                // Current is null when the relation is empty or no row passes the filter; the
                // property then returns null, which the change and delete handlers report to the
                // user.
                if (bdsBadania.Current != null)
                {
                    badania = KPKOPBadania.DataRow2KPKOPBadania((KPZATRDataSet.KPKOPBadaniaRow)((DataRowView)(bdsBadania.Current)).Row);
                }

                return badania;
            }
        }

        /// <summary>
        /// Otwiera okno formularza
        /// </summary>
        /// <param name="oknowywolujace">Okno ktore wywołalo formularz</param>
        /// <param name="trybpracyokna">Tryb pracy okna (Dopisz, Edycja itd.)</param>
        /// <param name="showInTaskbar"></param>
        /// <param name="dialog"></param>
        /// <param name="ukryjMenu"></param>
        private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            // The mode is set before the person's data is read so the load sees the requested
            // mode.
            TrybPracyOkna = trybpracyokna;

            WczytanieDanychWybranejOsoby();

            if (this.MainMenuStrip != null)
            {
                // The caller's menu is merged into this form's menu once; AllowMerge is then
                // switched off so opening the form again does not merge the items a second time.
                if (this.MainMenuStrip.AllowMerge && oknowywolujace != null && oknowywolujace.MainMenuStrip != null)
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
                }

                this.MainMenuStrip.AllowMerge = false;
            }

            // When the form is already visible it is only brought to the front, and the taskbar,
            // dialog and menu arguments are ignored.
            if (this.Visible)
            {
                this.Activate();
            }
            else
            {
                this.ShowInTaskbar = showInTaskbar;
                this.MainMenuStrip.Enabled = !ukryjMenu;
                if (dialog)
                {
                    // ShowDialog blocks the caller until this form closes; Show returns at once.
                    this.ShowDialog(oknowywolujace);
                }
                else
                {
                    this.Show(oknowywolujace);
                }
            }
        }

        /// <summary>
        /// Zwalnia wszystkie CellNoteMangery
        /// </summary>
        private void ZwolnijCellNoteManagery()
        {
            // Each field is set to null after release, so a later call skips it and repeated
            // release does nothing.
            ZwolnijCellNoteManagera(cnmKodBadania);
            cnmKodBadania = null;
            ZwolnijCellNoteManagera(cnmKodNastBad);
            cnmKodNastBad = null;
            ZwolnijCellNoteManagera(cnmDaneUmowy);
            cnmDaneUmowy = null;
        }

        /// <summary>
        /// Zwalnia CellNoteManager
        /// </summary>
        /// <param name="manager">Manager do zwolnienia</param>
        private void ZwolnijCellNoteManagera(CellNoteManager manager)
        {
            if (manager != null)
            {
                // The manager is disabled before it is disposed.
                manager.Enabled = false;
                manager.Dispose();
            }
        }

        /// <summary>
        /// Tworzy CellNoteManagery dla wszystkich pol ktore wymagaja opisu
        /// </summary>
        private void DodajCellNoteManagery()
        {
            KPZATRDataSet ds = cntrlBadania.CntrlKPZATR.ZATRDataSet;
            // Column names are read from the data set schema, so a renamed data set column carries
            // through to the note managers.
            cnmKodBadania = new CellNoteManager(infraFlexGrid1,
                ds.KPKOPBadania.KPSlRozneOpisKodBadaniaColumn.ColumnName,
                ds.KPKOPBadania.ExprKodBadaniaINazwaColumn.ColumnName);
            cnmKodBadania.PokazPusteNotatki = false;
            cnmKodNastBad = new CellNoteManager(infraFlexGrid1,
                ds.KPKOPBadania.KPSlRozneOpisKodNastBadColumn.ColumnName,
                ds.KPKOPBadania.ExprKodNastBadINazwaColumn.ColumnName);
            cnmKodNastBad.PokazPusteNotatki = false;
            // The contract note manager is created only in the all-data view, matching
            // PokazUkryjNrUmowy, which shows the contract number column only there.
            if (rbWszystkieDane.Checked == true)
            {
                cnmDaneUmowy = new CellNoteManager(infraFlexGrid1,
                    ds.KPKOPBadania.CustomDaneUmowyColumn.ColumnName,
                    ds.KPKOPBadania.NrUmowyColumn.ColumnName);
                cnmDaneUmowy.PokazPusteNotatki = false;
            }
        }

        public override void WczytanieDanychWybranejOsoby()
        {
            zatrzymajZdarzenieZmUm = true;
            // Managers are released before the data set is reloaded under them.
            ZwolnijCellNoteManagery();

            cntrlBadania.WczytanieDanychWybranejOsobyDataSet();

            //Odszukanie i ustawienie bieżącego elementu na liście
            for (int i = 0; i < bdsXKOP.Count; i++)
            {
                if (((KPZATRDataSet.XKOPRow)(((DataRowView)bdsXKOP[i]).Row)).NrEwid == WybranaOsoba.NrEwid)
                {
                    bdsXKOP.Position = i;
                    break;
                }
            }

            XKOP xKOP = cntrlBadania.WybranyXKOP;

            if (xKOP != null)
            {
                nrewidTextBox.Text = xKOP.nrEwid.ToString();
                imie1TextBox.Text = xKOP.imie1;
                imie2TextBox.Text = xKOP.imie2;
                nazwiskoTextBox.Text = xKOP.nazwisko;

                // Pobierz umowę
                var umowa = IoC.DajObiekt<ICntrlKPWspolne>().DajPropozycjeUmowy(new WarunkiPropozycjiUmowy { NrEwid = xKOP.nrEwid });
                ucWarunkiUmowyPanel.WybranaOsoba = xKOP.nrEwid;
                if (umowa != null)
                {
                    ucWarunkiUmowyPanel.WybranaUmowa = umowa;
                }
                else
                {
                    ucWarunkiUmowyPanel.PokazKomunikatBrakUmowy();
                }
            }

            zatrzymajZdarzenieZmUm = false;
            // The handler runs once here after loading completes, so any ZmianaUmowy raised during
            // the load is replaced by this single reload.
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
        }

        /// <summary>
        /// Order matters: the managers are released, contract data is reloaded, the filter is
        /// applied and only then are the managers created again, after which the contract panel is
        /// refreshed.
        /// </summary>
        private void WczytanieDanychWybranejUmowy()
        {
            ZwolnijCellNoteManagery();
            cntrlBadania.WczytanieDanychWybranejUmowy();
            UstawFiltrDanych();
            DodajCellNoteManagery();
            OdswiezPanelUmow();
        }

        private void OdswiezBadaniaWybranejOsoby()
        {
            KPKUPiC umowa = cntrlBadania.CntrlKPZATR.WybranaUmowa;
            // Drops the cached rows of the current contract before reloading, so rows added,
            // changed or deleted appear as they are now stored.
            cntrlBadania.CntrlKPZATR.ZATRDataSet.KPKOPBadania.WyczyscDaneUmowy(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy);
            WczytanieDanychWybranejUmowy();
        }

        /// <summary>
        /// Odświeża dane w panelu umów.
        /// </summary>
        public void OdswiezPanelUmow()
        {
            XKOP xKOP = cntrlBadania.WybranyXKOP;
            KPKUPiC umowa = cntrlBadania.CntrlKPZATR.WybranaUmowa;
            if (umowa != null)
            {
                // The contract type is passed through its string form to build the identifier the
                // panel expects.
                ucWarunkiUmowyPanel.WybranaUmowaId = new UmowaIdentyfikator(umowa.nrEwid, KPEnumParser.DajTypUmowy(umowa.typUmowy.ToString()), umowa.nrUmowy);
            }
            else
            {
                ucWarunkiUmowyPanel.WybranaUmowaId = null;
            }
        }

        private void UstawFiltrDanych()
        {
            KPZATRDataSet ds = cntrlBadania.CntrlKPZATR.ZATRDataSet;
            KPKUPiC umowa = cntrlBadania.CntrlKPZATR.WybranaUmowa;
            // In contract view the filter matches the contract number, type and person; for
            // example number A'1, type 2 and person 15 give NrUmowy='A''1' AND TypUmowy=2 AND
            // NrEwid=15, the quote doubled as DataColumn expressions require and a null number
            // treated as empty.
            if (rbDaneUmowy.Checked == true)
            {
                if (umowa != null)
                {
                    bdsBadania.Filter = ds.KPKOPBadania.NrUmowyColumn.ColumnName + "='" + (umowa.nrUmowy ?? string.Empty).Replace("'", "''") + "'"
                        + " AND " + ds.KPKOPBadania.TypUmowyColumn.ColumnName + "=" + umowa.typUmowy
                        + " AND " + ds.KPKOPBadania.NrEwidColumn.ColumnName + "=" + umowa.nrEwid;
                }
                else
                {
                    // A condition that is never true, so the grid shows no rows while no contract
                    // is selected.
                    bdsBadania.Filter = "0 = 1";
                }
            }
            else
            {
                // All-data view: every examination row of the selected person, whatever the
                // contract.
                bdsBadania.Filter = ds.KPKOPBadania.NrEwidColumn.ColumnName + "=" + cntrlBadania.WybranaOsoba.NrEwid;
            }
            infraFlexGrid1.OriginalFilter = bdsBadania.Filter;
        }

        private void PokazUkryjNrUmowy()
        {
            Column col = infraFlexGrid1.Cols[cntrlBadania.CntrlKPZATR.ZATRDataSet.KPKOPBadania.NrUmowyColumn.ColumnName];
            // The contract number column is shown only in the all-data view, where rows of several
            // contracts are mixed.
            col.Visible = rbWszystkieDane.Checked ? true : false;
        }

        private void WlaczWylaczPrzyciski()
        {
            // Add, change and delete are enabled only in the contract view; permission checks in
            // Load may still hide these buttons, since Visible and Enabled are set independently.
            if (rbDaneUmowy.Checked == true)
            {
                infraForm5Buttons1.BtnDopisz.Enabled = true;
                infraForm5Buttons1.BtnZmien.Enabled = true;
                infraForm5Buttons1.BtnUsun.Enabled = true;
            }
            else
            {
                infraForm5Buttons1.BtnDopisz.Enabled = false;
                infraForm5Buttons1.BtnZmien.Enabled = false;
                infraForm5Buttons1.BtnUsun.Enabled = false;
            }
        }

        private void FrmKPZATR_BADANIA_Load(object sender, EventArgs e)
        {
            Uprawnienia uprawnieniaOperatora = cntrlBadania.CntrlKPZATR.UprawnieniaOperatora;
            // The EDYCJA right grants all three editing buttons; without it each of NOWY, ZMIANA
            // and USUN is checked on its own, while printing is checked in every case.
            if (!uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "BADANIA", "EDYCJA"))
            {
                if (!uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "BADANIA", "NOWY")) { infraForm5Buttons1.BtnDopisz.Visible = false; }
                if (!uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "BADANIA", "ZMIANA")) { infraForm5Buttons1.BtnZmien.Visible = false; }
                if (!uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "BADANIA", "USUN")) { infraForm5Buttons1.BtnUsun.Visible = false; }
            }
            if (!uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "BADANIA", "DRUK")) { infraForm5Buttons1.BtnDrukuj.Visible = false; }
        }

        private void FrmKPZATR_BADANIA_Shown(Object sender, EventArgs e)
        {
            // At Shown the form is visible, so the contract-change handler does its work for the
            // first time; the managers are then recreated.
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
            ZwolnijCellNoteManagery();
            DodajCellNoteManagery();
        }

        private void warunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e)
        {
            var umowa = ucWarunkiUmowyPanel.WybranaUmowa;
            // The panel's selection is turned into a full contract through ICntrlZatrudnienie and
            // stored in the shared controller; clearing the panel clears it there too.
            if (umowa != null)
            {
                ICntrlZatrudnienie cntrlZatrudnienie = IoC.DajObiekt<ICntrlZatrudnienie>();
                cntrlBadania.CntrlKPZATR.WybranaUmowa = cntrlZatrudnienie.DajUmowe(umowa);
            }
            else
            {
                cntrlBadania.CntrlKPZATR.WybranaUmowa = null;
            }
        }

        private void CntrlKPZATR_ZmianaUmowy(object sender, EventArgs e)
        {
            // Ignored while the form is hidden or a person is loading; Shown and
            // WczytanieDanychWybranejOsoby call it explicitly once these no longer hold.
            if (this.Visible && !zatrzymajZdarzenieZmUm)
            {
                // Without a contract the grid and buttons are disabled, but the data and filter
                // are still reloaded.
                if (cntrlBadania.CntrlKPZATR.WybranaUmowa != null)
                {
                    this.infraFlexGrid1.Enabled = true;
                    this.pnlPanelPrzyciskow.Enabled = true;
                }
                else
                {
                    this.infraFlexGrid1.Enabled = false;
                    this.pnlPanelPrzyciskow.Enabled = false;
                }

                WczytanieDanychWybranejUmowy();
            }
        }

        private void bdsBadania_CurrentChanged(object sender, EventArgs e)
        {
            // Status labels show the timestamp and operator of the current row, or "(brak)" when
            // no row is current.
            KPKOPBadania badania = this.WybranyKPKOPBadania;
            if (badania != null)
            {
                lblKontaktyDataCzas.Text = badania.dataCzas.Value.ToString();
                lblKontaktyOper.Text = cntrlBadania.CntrlKPZATR.UprawnieniaOperatora.DajOpisUzytkownika(badania.oper);
            }
            else
            {
                lblKontaktyDataCzas.Text = "(brak)";
                lblKontaktyOper.Text = "(brak)";
            }
        }

        /// <summary>
        /// Wired only to rbDaneUmowy; its CheckedChanged fires both when it is checked and when the
        /// other option is chosen, so one handler covers both views.
        /// </summary>
        private void rbDane_CheckedChanged(object sender, EventArgs e)
        {
            ZwolnijCellNoteManagery();
            UstawFiltrDanych();
            PokazUkryjNrUmowy();
            DodajCellNoteManagery();
            WlaczWylaczPrzyciski();
        }

        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                // Dopisz returns null when nothing was added; otherwise the data is reloaded and
                // the grid is positioned on the new row by its person, contract type, contract
                // number and examination date.
                KPKOPBadania badania = cntrlBadania.Dopisz(this);

                if (badania != null)
                {
                    OdswiezBadaniaWybranejOsoby();
                    KPZATRDataSet ds = cntrlBadania.CntrlKPZATR.ZATRDataSet;
                    infraFlexGrid1._UstawNaWierszu(ds.KPKOPBadania.NrEwidColumn.ColumnName, badania.nrEwid.Value.ToString(),
                        ds.KPKOPBadania.TypUmowyColumn.ColumnName, badania.typUmowy.Value.ToString(),
                        ds.KPKOPBadania.NrUmowyColumn.ColumnName, badania.nrUmowy,
                        ds.KPKOPBadania.DataBadaniaColumn.ColumnName, badania.dataBadania.Value.ToString());
                }
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), ex);
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            KPKOPBadania wybrane = this.WybranyKPKOPBadania;

            if (wybrane != null)
            {
                try
                {
                    // Same flow as adding: a null result means nothing changed, otherwise the grid
                    // returns to the changed row after the reload.
                    KPKOPBadania badania = cntrlBadania.Modyfikuj(wybrane, this);
                    
                    if (badania != null)
                    {
                        OdswiezBadaniaWybranejOsoby();
                        KPZATRDataSet ds = cntrlBadania.CntrlKPZATR.ZATRDataSet;
                        infraFlexGrid1._UstawNaWierszu(ds.KPKOPBadania.NrEwidColumn.ColumnName, badania.nrEwid.Value.ToString(),
                            ds.KPKOPBadania.TypUmowyColumn.ColumnName, badania.typUmowy.Value.ToString(),
                            ds.KPKOPBadania.NrUmowyColumn.ColumnName, badania.nrUmowy,
                            ds.KPKOPBadania.DataBadaniaColumn.ColumnName, badania.dataBadania.Value.ToString());
                    }
                }
                catch (BrakUprawnienException)
                {
                    OknaDialogowe.BrakUprawnieniaDoFunkcji();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), ex);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            KPKOPBadania badania = this.WybranyKPKOPBadania;

            if (badania != null)
            {
                // Deletion runs only after the user confirms it.
                if (OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
                {
                    try
                    {
                        cntrlBadania.UsunInt(badania);
                        // The data is reloaded after deletion so the removed row leaves the grid.
                        OdswiezBadaniaWybranejOsoby();
                    }
                    catch (BrakUprawnienException)
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), ex);
                    }
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            try
            {
                // The third argument is true only in the contract view.
                bool widocznaKol1 = rbDaneUmowy.Checked ? true : false;
                cntrlBadania.Drukuj(infraFlexGrid1, bdsBadania, widocznaKol1, this);
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && cntrlBadania != null)
            {
                // Removing a new delegate for the same method and target detaches the handler
                // added in the constructor, so the shared controller stops calling this form.
                cntrlBadania.CntrlKPZATR.ZmianaUmowy -= new EventHandler(CntrlKPZATR_ZmianaUmowy);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta formularzy systemu Windows

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            KPZATRDataSet kpzatrDataSet;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_BADANIA));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.rbWszystkieDane = new System.Windows.Forms.RadioButton();
            this.rbDaneUmowy = new System.Windows.Forms.RadioButton();
            this.bdsBadania = new System.Windows.Forms.BindingSource(this.components);
            this.bdsXKOP = new System.Windows.Forms.BindingSource(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlPanelPrzyciskow = new System.Windows.Forms.Panel();
            this.filterCheckBox1 = new FilterCheckBox();
            this.infraFlexGrid1 = new InfraFlexGrid();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            kpzatrDataSet = new KPZATRDataSet();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kpzatrDataSet)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsBadania)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXKOP)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.pnlPanelPrzyciskow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(672, 100);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(672, 422);
            this.toolStripContainer.Size = new System.Drawing.Size(672, 472);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(672, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.infraFlexGrid1);
            this.panelFormularz.Controls.Add(this.pnlPanelPrzyciskow);
            this.panelFormularz.Controls.Add(this.statusStrip1);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Size = new System.Drawing.Size(672, 322);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.statusStrip1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelFormularz.Controls.SetChildIndex(this.pnlPanelPrzyciskow, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFlexGrid1, 0);
            // 
            // kpzatrDataSet
            // 
            kpzatrDataSet.DataSetName = "KPZATRDataSet";
            kpzatrDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(672, 84);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucWarunkiUmowyPanel);
            this.groupBox1.Controls.Add(this.rbWszystkieDane);
            this.groupBox1.Controls.Add(this.rbDaneUmowy);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(662, 74);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informacje o bieżącej umowie";
            // 
            // ucWarunkiUmowyPanel
            // 
            this.ucWarunkiUmowyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(6, 19);
            this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(649, 26);
            this.ucWarunkiUmowyPanel.TabIndex = 5;
            this.ucWarunkiUmowyPanel.Uprawnienia = null;
            this.ucWarunkiUmowyPanel.WybranaOsoba = default(int?);
            this.ucWarunkiUmowyPanel.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaChanged += new System.EventHandler(this.warunkiUmowyPanel_WybranaUmowaChanged);
            // 
            // rbWszystkieDane
            // 
            this.rbWszystkieDane.AutoSize = true;
            this.rbWszystkieDane.Location = new System.Drawing.Point(176, 51);
            this.rbWszystkieDane.Name = "rbWszystkieDane";
            this.rbWszystkieDane.Size = new System.Drawing.Size(130, 17);
            this.rbWszystkieDane.TabIndex = 4;
            this.rbWszystkieDane.Text = "Pokaż wszystkie dane";
            this.rbWszystkieDane.UseVisualStyleBackColor = true;
            // 
            // rbDaneUmowy
            // 
            this.rbDaneUmowy.AutoSize = true;
            this.rbDaneUmowy.Checked = true;
            this.rbDaneUmowy.Location = new System.Drawing.Point(7, 51);
            this.rbDaneUmowy.Name = "rbDaneUmowy";
            this.rbDaneUmowy.Size = new System.Drawing.Size(163, 17);
            this.rbDaneUmowy.TabIndex = 3;
            this.rbDaneUmowy.TabStop = true;
            this.rbDaneUmowy.Text = "Pokaż dane wybranej umowy";
            this.rbDaneUmowy.UseVisualStyleBackColor = true;
            this.rbDaneUmowy.CheckedChanged += new System.EventHandler(this.rbDane_CheckedChanged);
            // 
            // bdsBadania
            // 
            this.bdsBadania.DataMember = "XKOP_KPKOPBadania";
            this.bdsBadania.DataSource = this.bdsXKOP;
            this.bdsBadania.Filter = "";
            this.bdsBadania.CurrentChanged += new System.EventHandler(this.bdsBadania_CurrentChanged);
            // 
            // bdsXKOP
            // 
            this.bdsXKOP.DataMember = "XKOP";
            this.bdsXKOP.DataSource = kpzatrDataSet;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblKontaktyDataCzas,
            this.toolStripStatusLabel3,
            this.lblKontaktyOper});
            this.statusStrip1.Location = new System.Drawing.Point(0, 300);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(672, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(147, 17);
            this.toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
            // 
            // lblKontaktyDataCzas
            // 
            this.lblKontaktyDataCzas.Name = "lblKontaktyDataCzas";
            this.lblKontaktyDataCzas.Size = new System.Drawing.Size(38, 17);
            this.lblKontaktyDataCzas.Text = "(brak)";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabel3.Text = "Wprowadził:";
            // 
            // lblKontaktyOper
            // 
            this.lblKontaktyOper.Name = "lblKontaktyOper";
            this.lblKontaktyOper.Size = new System.Drawing.Size(38, 17);
            this.lblKontaktyOper.Text = "(brak)";
            // 
            // pnlPanelPrzyciskow
            // 
            this.pnlPanelPrzyciskow.Controls.Add(this.filterCheckBox1);
            this.pnlPanelPrzyciskow.Controls.Add(this.infraForm5Buttons1);
            this.pnlPanelPrzyciskow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPanelPrzyciskow.Location = new System.Drawing.Point(0, 266);
            this.pnlPanelPrzyciskow.Name = "pnlPanelPrzyciskow";
            this.pnlPanelPrzyciskow.Size = new System.Drawing.Size(672, 34);
            this.pnlPanelPrzyciskow.TabIndex = 3;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.infraFlexGrid1;
            this.filterCheckBox1.Location = new System.Drawing.Point(12, 9);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 1;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.DataSource = this.bdsBadania;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.infraFlexGrid1.Location = new System.Drawing.Point(0, 84);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(672, 182);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 4;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(325, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(1, 0);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            this.infraForm5Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(264, 5);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons1.TabIndex = 0;
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // FrmKPZATR_BADANIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 496);
            this.Name = "FrmKPZATR_BADANIA";
            this.Text = "Badania lekarskie";
            this.Load += new System.EventHandler(this.FrmKPZATR_BADANIA_Load);
            this.Shown += new System.EventHandler(this.FrmKPZATR_BADANIA_Shown);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kpzatrDataSet)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsBadania)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXKOP)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlPanelPrzyciskow.ResumeLayout(false);
            this.pnlPanelPrzyciskow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
