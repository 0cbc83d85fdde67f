/*
 * Shows the award records of one selected person in a grid and lets the user add, change, delete
 * and print them through the CtrlKPZATR_NAGRODY controller. The grid reads the KPKOPNagrody child
 * rows of the controller's shared dataset, narrowed by a BindingSource filter either to the
 * contract held in CntrlKPZATR.WybranaUmowa or to every row of the person. A contract change,
 * whether from the controller's ZmianaUmowy event or from the contract panel, leads to
 * CntrlKPZATR_ZmianaUmowy, which reloads that contract's rows and reapplies the filter. The cell
 * note manager on the grid is released before each reload or filter change and built again
 * afterwards.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.KP.Wspolne.Logika;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using Infra.KP.Wspolne.Model;

namespace Infra.KP.Kadry.KPZATR
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    public partial class FrmKPZATR_NAGRODY : Infra.GarmeTor.XKP.OknoWybranaOsobaXKOP
    {
        private CtrlKPZATR_NAGRODY cntrlNagrody;
        private WybranaOsobaUmowa wybranaOsobaUmowa = new WybranaOsobaUmowa();
        /// <summary>
        /// While true, CntrlKPZATR_ZmianaUmowy does nothing; set only for the duration of
        /// WczytanieDanychWybranejOsoby so contract changes raised during the person load do not
        /// trigger a reload halfway through.
        /// </summary>
        bool zatrzymajZdarzenieZmUm = false;
        /// <summary>
        /// Note manager attached to the grid; null whenever it has been released, and recreated
        /// after each data or filter change.
        /// </summary>
        private CellNoteManager cnmKodNagrody = null;

        #region Konstruktor
        public FrmKPZATR_NAGRODY(CtrlKPZATR_NAGRODY cntrlNagrody)
            : base(cntrlNagrody)
        {
            InitializeComponent();

            this.infraFormExtender.ExtendForm();

            this.cntrlNagrody = cntrlNagrody;

            // Points the parent binding at the controller's dataset in place of the empty instance
            // created in InitializeComponent, so the grid shows the controller's data.
            bdsXKOP.DataSource = cntrlNagrody.CntrlKPZATR.ZATRDataSet;
            // Mono's BindingSource drops a relation DataMember set before its DataSource (the designer's order): set again, grid bound anew.
            bdsNagrody.DataMember = "XKOP_KPKOPNagrody";
            infraFlexGrid1.SetDataBinding(bdsNagrody, "");

            // Removed again in Dispose, so a disposed form stops reacting to contract changes.
            cntrlNagrody.CntrlKPZATR.ZmianaUmowy += new EventHandler(CntrlKPZATR_ZmianaUmowy);

        }

        #endregion

        /// <summary>
        /// Public entry point; opens the form in the default mode.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            this.OtworzOknoDoEdycji(oknowywolujace, StrukturyDanychKP.TrybPracyOknaEnum.Domyslny);
        }
        #region Metody publiczne

        /// <summary>
        /// Converts the grid's current row into a KPKOPNagrody object; null when the filtered view
        /// has no current row, for example under the "0 = 1" filter.
        /// </summary>
        public KPKOPNagrody WybranyKPKOPNagrody
        {
            get
            {
                KPKOPNagrody wybrany = null;
                if (bdsNagrody.Current != null)
                {
                    wybrany = KPKOPNagrody.DataRow2KPKOPNagrody((KPZATRDataSet.KPKOPNagrodyRow)((DataRowView)bdsNagrody.Current).Row);
                }
                return wybrany;
            }
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// Sets the mode, reloads the person, merges the caller's menu only on the first call
        /// (AllowMerge is turned off afterwards), then brings an open form to the front or shows it
        /// as owned by the caller.
        /// </summary>
        private void OtworzOknoDoEdycji(Form oknowywolujace, Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracyOknaEnum trybpracyokna)
        {
            TrybPracyOkna = trybpracyokna;
            this.WczytanieDanychWybranejOsoby();
            if (MainMenuStrip != null)
            {
                if (MainMenuStrip.AllowMerge)
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
                }
                MainMenuStrip.AllowMerge = false;
            }
            if (this.Visible)
            {
                this.Activate();
            }
            else
            {
                this.Show(oknowywolujace);
            }
        }

        /// <summary>
        /// Setting the field to null makes a second call harmless.
        /// </summary>
        private void ZwolnijCellNoteManagery()
        {
            this.ZwolnijCellNoteManagera(cnmKodNagrody);

            cnmKodNagrody = null;
        }

        /// <summary>
        /// Disabled before disposal; a null manager is skipped.
        /// </summary>
        private void ZwolnijCellNoteManagera(CellNoteManager manager)
        {
            if (manager != null)
            {
                manager.Enabled = false;
                manager.Dispose();
            }
        }

        private void DodajCellNoteManagery()
        {
            KPZATRDataSet dane = cntrlNagrody.CntrlKPZATR.ZATRDataSet;

            // Builds the note manager for the grid from two column names of the KPKOPNagrody
            // table; empty notes are not shown.
            cnmKodNagrody = new CellNoteManager(this.infraFlexGrid1, dane.KPKOPNagrody.KPSlRozneOpisKodNagrodyColumn.ColumnName, dane.KPKOPNagrody.ExprKodINazwaNagrodyColumn.ColumnName);
            cnmKodNagrody.PokazPusteNotatki = false;
        }

        /// <summary>
        /// Reload order: suppress contract events, release the note manager, load the dataset,
        /// select the person, fill the header and contract panel, then lift the suppression and
        /// call the contract handler once so the contract rows load a single time at the end.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            zatrzymajZdarzenieZmUm = true;

            this.ZwolnijCellNoteManagery();

            cntrlNagrody.WczytanieDanychWybranejOsobyDataSet();

            // Moves the parent position to the row with the selected person's NrEwid so the child
            // relation lists that person's awards; with no match the position is left unchanged.
            for (int i = 0; i < bdsXKOP.Count; i++)
            {
                if (((KPZATRDataSet.XKOPRow)((DataRowView)bdsXKOP[i]).Row).NrEwid == this.WybranaOsoba.NrEwid)
                {
                    bdsXKOP.Position = i;
                    break;
                }
            }

            var xkop = cntrlNagrody.WybranyXKOP;

            if (xkop != null)
            {
                nrewidTextBox.Text = xkop.nrEwid.ToString();
                imie1TextBox.Text = xkop.imie1;
                imie2TextBox.Text = xkop.imie2;
                nazwiskoTextBox.Text = xkop.nazwisko;

                var cntrlKp = IoC.DajObiekt<ICntrlKPWspolne>();
                // Asks the shared KP logic for a proposed contract for this person and puts it in
                // the panel; with none, the panel shows its no-contract message.
                KrotkieDaneUmowy umowa = cntrlKp.DajPropozycjeUmowy(new WarunkiPropozycjiUmowy { NrEwid = xkop.nrEwid });
                ucWarunkiUmowyPanel.WybranaOsoba = xkop.nrEwid;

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
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
        }

        /// <summary>
        /// The note manager is released before the data and filter change and rebuilt only
        /// afterwards, then the panel is synced with the contract now held by the controller.
        /// </summary>
        private void WczytanieDanychWybranejUmowy()
        {
            this.ZwolnijCellNoteManagery();

            cntrlNagrody.WczytanieDanychWybranejUmowy();
            UstawFiltrDanych();

            this.DodajCellNoteManagery();

            OdswiezPanelUmow();
        }

        /// <summary>
        /// Clears the cached rows of the current contract from the table so the reload brings the
        /// saved state after an add, change or delete. Needs a non-null WybranaUmowa; callers are
        /// the edit buttons, whose panel is disabled when there is no contract.
        /// </summary>
        private void OdswiezNagrodyWybranejOsoby()
        {
            var wybranaUmowa = cntrlNagrody.CntrlKPZATR.WybranaUmowa;

            cntrlNagrody.CntrlKPZATR.ZATRDataSet.KPKOPNagrody.WyczyscDaneUmowy(wybranaUmowa.nrEwid, wybranaUmowa.typUmowy, wybranaUmowa.nrUmowy);

            this.WczytanieDanychWybranejUmowy();
        }

        /// <summary>
        /// Passes the controller's contract to the panel as an identifier, with the contract type
        /// parsed from its text form; no contract clears the panel's identifier.
        /// </summary>
        private void OdswiezPanelUmow()
        {
            KPKUPiC wybranaUmowa = cntrlNagrody.CntrlKPZATR.WybranaUmowa;
            XKOP xkop = cntrlNagrody.WybranyXKOP;
            if (wybranaUmowa != null)
            {
                ucWarunkiUmowyPanel.WybranaUmowaId = new StrukturyDanychKP.UmowaIdentyfikator
                (
                    wybranaUmowa.nrEwid,
                    KPEnumParser.DajTypUmowy(wybranaUmowa.typUmowy.ToString()),
                    wybranaUmowa.nrUmowy
                );
            }
            else
            {
                ucWarunkiUmowyPanel.WybranaUmowaId = null;
            }
        }

        /// <summary>
        /// Contract mode with a contract filters on contract number, type and NrEwid, doubling
        /// quotes in the number: number A'1, type 2, NrEwid 15 gives number='A''1' AND type=2 AND
        /// NrEwid=15. Contract mode without a contract uses "0 = 1", which shows no rows. All-data
        /// mode filters on the person's NrEwid alone.
        /// </summary>
        private void UstawFiltrDanych()
        {
            KPZATRDataSet dsKP = cntrlNagrody.CntrlKPZATR.ZATRDataSet;
            KPKUPiC wybranaUmowa = cntrlNagrody.CntrlKPZATR.WybranaUmowa;

            if (rbDaneUmowy.Checked)
            {
                if (wybranaUmowa != null)
                {
                    bdsNagrody.Filter = dsKP.KPKOPNagrody.NrUmowyColumn.ColumnName + "='" + (wybranaUmowa.nrUmowy ?? "").Replace("'", "''") + "' AND "
                                        + dsKP.KPKOPNagrody.TypUmowyColumn.ColumnName + "=" + wybranaUmowa.typUmowy + " AND "
                                        + dsKP.KPKOPNagrody.NrEwidColumn.ColumnName + "=" + wybranaUmowa.nrEwid;
                }
                else
                {
                    bdsNagrody.Filter = "0 = 1";
                }
            }
            else
            {
                bdsNagrody.Filter = dsKP.KPKOPNagrody.NrEwidColumn.ColumnName + "=" + cntrlNagrody.WybranaOsoba.NrEwid;
            }
            // The grid keeps the same filter as its OriginalFilter.
            this.infraFlexGrid1.OriginalFilter = this.bdsNagrody.Filter;
        }

        private void PokazUkryjNrUmowy()
        {
            // The contract number column is shown only in all-data mode; in contract mode every
            // row has the same number.
            infraFlexGrid1.Cols[cntrlNagrody.CntrlKPZATR.ZATRDataSet.KPKOPNagrody.NrUmowyColumn.ColumnName].Visible = rbWszystkieDane.Checked;
        }

        /// <summary>
        /// Add, change and delete are enabled only in contract mode, so all-data mode is view and
        /// print only; this sets Enabled, whereas Load may hide the same buttons by Visible.
        /// </summary>
        private void WlaczWylaczPrzyciski()
        {
            if (rbDaneUmowy.Checked)
            {
                this.infraForm5Buttons1.BtnDopisz.Enabled = true;
                this.infraForm5Buttons1.BtnZmien.Enabled = true;
                this.infraForm5Buttons1.BtnUsun.Enabled = true;
            }
            else
            {
                this.infraForm5Buttons1.BtnDopisz.Enabled = false;
                this.infraForm5Buttons1.BtnZmien.Enabled = false;
                this.infraForm5Buttons1.BtnUsun.Enabled = false;
            }
        }

        #endregion

        #region Obsługa zdarzeń

        /// <summary>
        /// The EDYCJA right keeps all three edit buttons; without it each of NOWY, ZMIANA and USUN
        /// is checked separately. Printing is checked on its own in every case.
        /// </summary>
        private void FrmKPZATR_NAGRODY_Load(object sender, EventArgs e)
        {
            var up = cntrlNagrody.CntrlKPZATR.UprawnieniaOperatora;
            if (!up.CzyUprawniony("KP", "ZATR", "NAGRODY", "EDYCJA"))
            {
                if (!up.CzyUprawniony("KP", "ZATR", "NAGRODY", "NOWY")) infraForm5Buttons1.BtnDopisz.Visible = false;
                if (!up.CzyUprawniony("KP", "ZATR", "NAGRODY", "ZMIANA")) infraForm5Buttons1.BtnZmien.Visible = false;
                if (!up.CzyUprawniony("KP", "ZATR", "NAGRODY", "USUN")) infraForm5Buttons1.BtnUsun.Visible = false;
            }

            if (!up.CzyUprawniony("KP", "ZATR", "NAGRODY", "DRUK")) infraForm5Buttons1.BtnDrukuj.Visible = false;
        }

        /// <summary>
        /// Calls the contract handler once the form is visible, since it does nothing while Visible
        /// is false, then rebuilds the note manager for the grid as now loaded.
        /// </summary>
        private void FrmKPZATR_NAGRODY_Shown(object sender, EventArgs e)
        {
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
            this.ZwolnijCellNoteManagery();
            this.DodajCellNoteManagery();
        }

        /// <summary>
        /// Turns the panel's contract identifier into a full contract through the employment logic
        /// and stores it as the controller's shared contract; an empty selection clears it.
        /// </summary>
        private void warunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e)
        {
            var umowa = ucWarunkiUmowyPanel.WybranaUmowa;

            if (umowa != null)
            {
                var logika = IoC.DajObiekt<Kadry.KPZATR.Logika.ICntrlZatrudnienie>();
                cntrlNagrody.CntrlKPZATR.WybranaUmowa = logika.DajUmowe((StrukturyDanychKP.UmowaIdentyfikator)umowa);
            }
            else
            {
                cntrlNagrody.CntrlKPZATR.WybranaUmowa = null;
            }
        }

        /// <summary>
        /// Without a contract the grid and buttons are disabled, but the reload still runs and then
        /// filters to no rows in contract mode.
        /// </summary>
        private void CntrlKPZATR_ZmianaUmowy(object sender, EventArgs e)
        {
            if (this.Visible && !zatrzymajZdarzenieZmUm)
            {
                if (cntrlNagrody.CntrlKPZATR.WybranaUmowa != null)
                {
                    infraFlexGrid1.Enabled = true;
                    pnlPanelPrzyciskow.Enabled = true;
                }
                else
                {
                    infraFlexGrid1.Enabled = false;
                    pnlPanelPrzyciskow.Enabled = false;
                }
                this.WczytanieDanychWybranejUmowy();
            }
        }

        /// <summary>
        /// Shows the selected row's modification time and the description of its operator in the
        /// status strip, or "(brak)" when no row is selected.
        /// </summary>
        private void bdsNagrody_CurrentChanged(object sender, EventArgs e)
        {
            KPKOPNagrody kpkopNagrody = this.WybranyKPKOPNagrody;

            if (kpkopNagrody != null)
            {
                lblKontaktyDataCzas.Text = kpkopNagrody.dataCzas.Value.ToString();
                lblKontaktyOper.Text = cntrlNagrody.CntrlKPZATR.UprawnieniaOperatora.DajOpisUzytkownika(kpkopNagrody.oper);
            }
            else
            {
                lblKontaktyDataCzas.Text = "(brak)";
                lblKontaktyOper.Text = "(brak)";
            }
        }

        /// <summary>
        /// The note manager is released before the filter changes and rebuilt after it; the column
        /// and button state follow the new mode.
        /// </summary>
        private void rbDane_CheckedChanged(object sender, EventArgs e)
        {
            this.ZwolnijCellNoteManagery();
            this.UstawFiltrDanych();
            this.PokazUkryjNrUmowy();
            this.DodajCellNoteManagery();
            this.WlaczWylaczPrzyciski();
        }

        /// <summary>
        /// The controller's Dopisz returns the added record; a null result leaves the grid
        /// unchanged. After the reload, the grid is set on the row matching the record's NrEwid,
        /// contract type, contract number and award date, since the reload loses the previous
        /// position.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                KPKOPNagrody doPrzeslania = cntrlNagrody.Dopisz(this);
                if (doPrzeslania != null)
                {
                    OdswiezNagrodyWybranejOsoby();

                    KPZATRDataSet dataset = cntrlNagrody.CntrlKPZATR.ZATRDataSet;

                    infraFlexGrid1._UstawNaWierszu
                    (
                        dataset.KPKOPNagrody.NrEwidColumn.ColumnName, doPrzeslania.nrEwid.Value.ToString()
                        , dataset.KPKOPNagrody.TypUmowyColumn.ColumnName, doPrzeslania.typUmowy.Value.ToString()
                        , dataset.KPKOPNagrody.NrUmowyColumn.ColumnName, doPrzeslania.nrUmowy
                        , dataset.KPKOPNagrody.DataNagrodyColumn.ColumnName, doPrzeslania.dataNagrody.Value.ToString()
                    );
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

        /// <summary>
        /// Same flow as adding, but needs a selected row; without one only a notice is shown.
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            KPKOPNagrody kpkopNagrody = this.WybranyKPKOPNagrody;

            if (kpkopNagrody != null)
            {
                try
                {
                    KPKOPNagrody doPrzeslania = cntrlNagrody.Modyfikuj(kpkopNagrody, this);
                    if (doPrzeslania != null)
                    {
                        OdswiezNagrodyWybranejOsoby();

                        KPZATRDataSet dataset = cntrlNagrody.CntrlKPZATR.ZATRDataSet;

                        infraFlexGrid1._UstawNaWierszu
                        (
                            dataset.KPKOPNagrody.NrEwidColumn.ColumnName, doPrzeslania.nrEwid.Value.ToString()
                            , dataset.KPKOPNagrody.TypUmowyColumn.ColumnName, doPrzeslania.typUmowy.Value.ToString()
                            , dataset.KPKOPNagrody.NrUmowyColumn.ColumnName, doPrzeslania.nrUmowy
                            , dataset.KPKOPNagrody.DataNagrodyColumn.ColumnName, doPrzeslania.dataNagrody.Value.ToString()
                        );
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

        /// <summary>
        /// Deletes only after the user confirms; after the reload the grid is not moved to any
        /// particular row.
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            KPKOPNagrody kpkopNagrody = this.WybranyKPKOPNagrody;

            if (kpkopNagrody != null)
            {
                if (OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
                {
                    try
                    {
                        cntrlNagrody.UsunInt(kpkopNagrody);
                        OdswiezNagrodyWybranejOsoby();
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

        /// <summary>
        /// Passes the current mode so the controller knows whether only the contract's rows are
        /// wanted; only a missing-rights exception is handled here, others reach the caller.
        /// </summary>
        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            try
            {
                bool tylkoUmowa = rbDaneUmowy.Checked;
                cntrlNagrody.Drukuj(this.infraFlexGrid1, this.bdsNagrody, tylkoUmowa, this);
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        #endregion
    }
}
