/*
 * Shows the KPKOPKary rows of the person picked in the base window, either only those of one
 * contract chosen in ucWarunkiUmowyPanel1 or all of that person's rows, and lets them be added,
 * changed, deleted and printed through cntrlKary. Data sits in the ZATRDataSet of
 * cntrlKary.CntrlKPZATR: bdsXKOP is positioned on the person's XKOP row, and bdsKary follows the
 * XKOP_KPKOPKary relation and feeds the grid. The panel's choice is written to
 * CntrlKPZATR.WybranaUmowa, and the ZmianaUmowy event of CntrlKPZATR (hooked in the constructor,
 * unhooked in Dispose) reloads contract data, reapplies the filter and rebuilds the cell note
 * manager. After each edit, that contract's rows are reloaded and the grid is moved back onto the
 * edited row by its key.
 */
using Infra.Bezpieczenstwo;
using Infra.Db;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.Standardy;
using Infra.Testy;
using System;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Wspolne;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR
{
    public partial class FrmKPZATR_KARY : OknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Controller given to the constructor; it is also passed to the base class and is the only
        /// route to the data set, the selected contract and the operator's rights.
        /// </summary>
        CtrlKPZATR_KARY cntrlKary;
        WybranaOsobaUmowa wybranaOsobaUmowa = new WybranaOsobaUmowa();
        /// <summary>
        /// While true, CntrlKPZATR_ZmianaUmowy does nothing; it is raised only inside
        /// WczytanieDanychWybranejOsoby, so panel updates made there cannot start a reload half way
        /// through, and that method then calls the handler once itself.
        /// </summary>
        bool zatrzymajZdarzenieZmUm;
        /// <summary>
        /// Kept in a field so it can be disabled and disposed before bdsKary's rows or filter
        /// change and built again afterwards; null whenever none exists.
        /// </summary>
        Infra.Formy.CellNoteManager cnmKodKary;

        /// <summary>
        /// Converts bdsKary.Current into a KPKOPKary, or returns null when there is no current row,
        /// for example when the "0 = 1" filter leaves the list empty.
        /// </summary>
        public KPKOPKary WybranyKPKOPKary
        {
            get
            {
                KPKOPKary kpkopKary = null;

                if (bdsKary.Current != null)
                {
                    // The cast holds because bdsKary is bound to the XKOP_KPKOPKary relation, so
                    // each item is a DataRowView over a KPKOPKaryRow.
                    kpkopKary = KPKOPKary.DataRow2KPKOPKary((KPZATRDataSet.KPKOPKaryRow)((DataRowView)bdsKary.Current).Row);
                }

                return kpkopKary;
            }
        }

        public FrmKPZATR_KARY( CtrlKPZATR_KARY cntrlKary )
            : base( cntrlKary )
        {
            InitializeComponent();

            infraFormExtender.ExtendForm();
            this.cntrlKary = cntrlKary;

            // Ustawienia źródeł danych.
            bdsXKOP.DataSource = cntrlKary.CntrlKPZATR.ZATRDataSet;
            // Mono's BindingSource drops a relation DataMember set before its DataSource (the designer's order): set again, grid bound anew.
            bdsKary.DataMember = "XKOP_KPKOPKary";
            infraFlexGrid1.SetDataBinding(bdsKary, "");

            // Obsługa zdarzeń.
            cntrlKary.CntrlKPZATR.ZmianaUmowy += CntrlKPZATR_ZmianaUmowy;
        }

        /// <summary>
        /// Public entry point; it always opens the window in browse mode (Przegladanie).
        /// </summary>
        public override void OtworzOknoDoEdycji( Form oknowywolujace )
        {
            OtworzOknoDoEdycji( oknowywolujace, TrybPracyOknaEnum.Przegladanie );
        }

        private void OtworzOknoDoEdycji( Form oknowywolujace, TrybPracyOknaEnum trybpracyokna )
        {
            // The mode is set before the data is loaded so loading already runs in that mode.
            TrybPracyOkna = trybpracyokna;

            WczytanieDanychWybranejOsoby();

            //Dodanie formy do głównego okna programu
            if( MainMenuStrip != null )
            {
                // AllowMerge is cleared right after the first merge, so opening the window again
                // does not merge the caller's menu a second time.
                if( MainMenuStrip.AllowMerge )
                {
                    ToolStripManager.Merge( oknowywolujace.MainMenuStrip, MainMenuStrip );
                }

                MainMenuStrip.AllowMerge = false;
            }

            // An already visible window is only brought to the front; otherwise it is shown with
            // the caller as owner.
            if( Visible )
            {
                Activate();
            }
            else
            {
                Show( oknowywolujace );
            }
        }

        private void ZwolnijCellNoteManagery()
        {
            ZwolnijCellNoteManagera( cnmKodKary );
            cnmKodKary = null;
        }

        /// <summary>
        /// Accepts null; the manager is disabled before Dispose so it stops working on the grid
        /// first.
        /// </summary>
        private void ZwolnijCellNoteManagera( CellNoteManager manager )
        {
            if( manager != null )
            {
                manager.Enabled = false;
                manager.Dispose();
            }
        }

        /// <summary>
        /// Builds one manager on the grid from two KPKOPKary column names, with PokazPusteNotatki
        /// off; it reads the grid as currently filtered, which is why callers create it after
        /// setting the filter.
        /// </summary>
        private void DodajCellNoteManagery()
        {
            KPZATRDataSet dane = cntrlKary.CntrlKPZATR.ZATRDataSet;

            cnmKodKary = new CellNoteManager(infraFlexGrid1, dane.KPKOPKary.KPSlRozneOpisKodKaryColumn.ColumnName, dane.KPKOPKary.ExprKodINazwaKaryColumn.ColumnName);
            cnmKodKary.PokazPusteNotatki = false;
        }

        public override void WczytanieDanychWybranejOsoby()
        {
            zatrzymajZdarzenieZmUm = true;

            ZwolnijCellNoteManagery();

            cntrlKary.WczytanieDanychWybranejOsobyDataSet();

            // Linear search that puts bdsXKOP on the person's XKOP row, e.g. for rows with NrEwid
            // 101, 205, 317 and WybranaOsoba.NrEwid 205 it sets Position 1; if nothing matches,
            // Position is left as it was. That position decides which person's rows bdsKary
            // exposes.
            for( int i = 0; i < bdsXKOP.Count; i++ )
            {
                KPZATRDataSet.XKOPRow row = (KPZATRDataSet.XKOPRow)( (DataRowView)bdsXKOP[i] ).Row;

                if( row.NrEwid == WybranaOsoba.NrEwid )
                {
                    bdsXKOP.Position = i;
                    break;
                }
            }

            XKOP xkop = cntrlKary.WybranyXKOP;

            // With no XKOP the header fields and the contract panel are left untouched.
            if( xkop != null )
            {
                nrewidTextBox.Text = xkop.nrEwid.ToString();
                imie1TextBox.Text = xkop.imie1;
                imie2TextBox.Text = xkop.imie2;
                nazwiskoTextBox.Text = xkop.nazwisko;

                var ctrlWspolne = IoC.DajObiekt<ICntrlKPWspolne>();

                var warunkiPropUmowy = new WarunkiPropozycjiUmowy();
                warunkiPropUmowy.NrEwid = xkop.nrEwid;

                // The proposed contract comes from the shared controller; when there is none the
                // panel shows its no-contract message instead of a contract.
                KrotkieDaneUmowy propUmowy = ctrlWspolne.DajPropozycjeUmowy(warunkiPropUmowy);

                // The person is set on the panel before the contract so the contract belongs to
                // that person.
                ucWarunkiUmowyPanel1.WybranaOsoba = xkop.nrEwid;

                if (propUmowy != null)
                {
                    ucWarunkiUmowyPanel1.WybranaUmowa = propUmowy;
                }
                else
                {
                    ucWarunkiUmowyPanel1.PokazKomunikatBrakUmowy();
                }
            }

            zatrzymajZdarzenieZmUm = false;

            // Suppression is lifted first, then the handler is called once directly so the
            // contract data is loaded for the final panel state.
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
        }

        /// <summary>
        /// The manager is released before the data is reloaded and filtered and created again
        /// after, the same order every data change here follows.
        /// </summary>
        private void WczytanieDanychWybranejUmowy()
        {
            ZwolnijCellNoteManagery();

            cntrlKary.WczytanieDanychWybranejUmowy();

            UstawFiltrDanych();

            DodajCellNoteManagery();

            OdswiezPanelUmow();
        }

        /// <summary>
        /// Passes the selected contract's key (nrEwid, typUmowy, nrUmowy) to WyczyscDaneUmowy on
        /// the KPKOPKary table and then reloads, so the grid reflects the state left by an add,
        /// change or delete.
        /// </summary>
        private void OdswiezKaryWybranejOsoby()
        {
            KPKUPiC kpkupic = cntrlKary.CntrlKPZATR.WybranaUmowa;
            cntrlKary.CntrlKPZATR.ZATRDataSet.KPKOPKary.WyczyscDaneUmowy( kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy );

            WczytanieDanychWybranejUmowy();
        }

        private void OdswiezPanelUmow()
        {
            KPKUPiC kpkupic = cntrlKary.CntrlKPZATR.WybranaUmowa;
            XKOP xkop = cntrlKary.WybranyXKOP;

            if (kpkupic != null)
            {
                // typUmowy is turned into text and parsed by KPEnumParser to build the identifier
                // the panel expects.
                ucWarunkiUmowyPanel1.WybranaUmowaId = (new UmowaIdentyfikator(kpkupic.nrEwid, KPEnumParser.DajTypUmowy(kpkupic.typUmowy.ToString()), kpkupic.nrUmowy));
            }
            else
            {
                ucWarunkiUmowyPanel1.WybranaUmowaId = null;
            }
        }

        /// <summary>
        /// In single-contract mode the filter matches all three key columns; for nrUmowy A7,
        /// typUmowy 2 and nrEwid 105 it reads &lt;number column&gt;='A7' AND &lt;type column&gt;=2
        /// AND &lt;ewid column&gt;=105, the contract number quoted as text and the other two as
        /// numbers.
        /// </summary>
        private void UstawFiltrDanych()
        {
            KPZATRDataSet kpzatrDataSet = cntrlKary.CntrlKPZATR.ZATRDataSet;
            KPKUPiC wybranaUmowa = cntrlKary.CntrlKPZATR.WybranaUmowa;

            if( rbDaneUmowy.Checked )
            {
                if( wybranaUmowa != null )
                {
                    bdsKary.Filter = kpzatrDataSet.KPKOPKary.NrUmowyColumn.ColumnName + "='" + wybranaUmowa.nrUmowy + "' AND " +
                                     kpzatrDataSet.KPKOPKary.TypUmowyColumn.ColumnName + "=" + wybranaUmowa.typUmowy + " AND " +
                                     kpzatrDataSet.KPKOPKary.NrEwidColumn.ColumnName + "=" + wybranaUmowa.nrEwid;
                }
                else
                {
                    // A condition that is never true, so no rows are shown while no contract is
                    // selected.
                    bdsKary.Filter = "0 = 1";
                }
            }
            else
            {
                bdsKary.Filter = kpzatrDataSet.KPKOPKary.NrEwidColumn.ColumnName + "=" + cntrlKary.WybranaOsoba.NrEwid;
            }

            // The grid is given the same base filter every time bdsKary.Filter changes.
            infraFlexGrid1.OriginalFilter = bdsKary.Filter;
        }

        private void PokazUkryjNrUmowy()
        {
            KPZATRDataSet kpzatrDataSet = cntrlKary.CntrlKPZATR.ZATRDataSet;

            // The contract number column is shown only in all-data mode, because in
            // single-contract mode every row has the same number.
            infraFlexGrid1.Cols[kpzatrDataSet.KPKOPKary.NrUmowyColumn.ColumnName].Visible = rbWszystkieDane.Checked;
        }

        private void WlaczWylaczPrzyciski()
        {
            // Add, change and delete are enabled only while a single contract is shown.
            if( rbDaneUmowy.Checked )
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

        private void FrmKPZATR_KARY_Load( object sender, EventArgs e )
        {
            Uprawnienia uprawnienia = cntrlKary.CntrlKPZATR.UprawnieniaOperatora;

            // The EDYCJA right leaves all three edit buttons visible; without it each button is
            // hidden unless its own right (NOWY, ZMIANA, USUN) is granted. Printing is checked on
            // its own.
            if( !uprawnienia.CzyUprawniony( "KP", "ZATR", "KARY", "EDYCJA" ) )
            {
                if( !uprawnienia.CzyUprawniony( "KP", "ZATR", "KARY", "NOWY" ) )
                {
                    infraForm5Buttons1.BtnDopisz.Visible = false;
                }

                if( !uprawnienia.CzyUprawniony( "KP", "ZATR", "KARY", "ZMIANA" ) )
                {
                    infraForm5Buttons1.BtnZmien.Visible = false;
                }

                if( !uprawnienia.CzyUprawniony( "KP", "ZATR", "KARY", "USUN" ) )
                {
                    infraForm5Buttons1.BtnUsun.Visible = false;
                }
            }

            if( !uprawnienia.CzyUprawniony( "KP", "ZATR", "KARY", "DRUK" ) )
            {
                infraForm5Buttons1.BtnDrukuj.Visible = false;
            }
        }

        private void FrmKPZATR_KARY_Shown( object sender, EventArgs e )
        {
            // The change handler does nothing while the form is not visible, so the first contract
            // load happens here, once Shown has made it visible.
            CntrlKPZATR_ZmianaUmowy(this, EventArgs.Empty);
            ZwolnijCellNoteManagery();
            DodajCellNoteManagery();
        }

        /// <summary>
        /// Turns the panel's choice into a full contract through ICntrlZatrudnienie.DajUmowe, or
        /// clears the selected contract when the panel has none.
        /// </summary>
        private void warunkiUmowyPanel_WybranaUmowaChanged(object sender, EventArgs e)
        {
            KrotkieDaneUmowy umowa = ucWarunkiUmowyPanel1.WybranaUmowa;

            if (umowa != null)
            {
                var cntrlZatrudnienie = IoC.DajObiekt<Logika.ICntrlZatrudnienie>();

                cntrlKary.CntrlKPZATR.WybranaUmowa = cntrlZatrudnienie.DajUmowe((UmowaIdentyfikator)umowa);
            }
            else
            {
                cntrlKary.CntrlKPZATR.WybranaUmowa = null;
            }
        }

        private void CntrlKPZATR_ZmianaUmowy( object sender, EventArgs e )
        {
            // The grid and the button panel are enabled only while a contract is selected; the
            // data is reloaded in both cases.
            if( Visible && !zatrzymajZdarzenieZmUm )
            {
                if( cntrlKary.CntrlKPZATR.WybranaUmowa != null )
                {
                    infraFlexGrid1.Enabled = true;
                    pnlPanelPrzyciskow.Enabled = true;
                }
                else
                {
                    infraFlexGrid1.Enabled = false;
                    pnlPanelPrzyciskow.Enabled = false;
                }

                WczytanieDanychWybranejUmowy();
            }
        }

        // Gdy zmieni mi się zaznaczony wiersz to wyświetlam informcje
        // dotyczące dostępności do tego wiersza. Informację te muszą być
        // w tym wierhszu zapisane.
        private void bdsKary_CurrentChanged( object sender, EventArgs e )
        {
            // Fills the status bar with the row's time stamp and the operator description, or
            // "(brak)" when no row is current.
            KPKOPKary kpkopKary = WybranyKPKOPKary;

            if( kpkopKary != null )
            {
                lblKontaktyDataCzas.Text = kpkopKary.dataCzas.Value.ToString();
                lblKontaktyOper.Text = cntrlKary.CntrlKPZATR.UprawnieniaOperatora.DajOpisUzytkownika( kpkopKary.oper );
            }
            else
            {
                lblKontaktyDataCzas.Text = "(brak)";
                lblKontaktyOper.Text = "(brak)";
            }
        }


        /// <summary>
        /// Wired only to rbDaneUmowy, but CheckedChanged fires on both check and uncheck, so
        /// switching to rbWszystkieDane runs it too.
        /// </summary>
        private void rbDane_CheckedChanged( object sender, EventArgs e )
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
                // A null result leaves the grid untouched; otherwise the contract's rows are
                // reloaded and the grid moves to the new row found by its four key columns given
                // as text.
                KPKOPKary kpkopKary = cntrlKary.Dopisz(this);

                if (kpkopKary != null)
                {
                    OdswiezKaryWybranejOsoby();

                    KPZATRDataSet kpzatrDataSet = cntrlKary.CntrlKPZATR.ZATRDataSet;
                    infraFlexGrid1._UstawNaWierszu(
                        kpzatrDataSet.KPKOPKary.NrEwidColumn.ColumnName, kpkopKary.nrEwid.Value.ToString(),
                        kpzatrDataSet.KPKOPKary.TypUmowyColumn.ColumnName, kpkopKary.typUmowy.Value.ToString(),
                        kpzatrDataSet.KPKOPKary.NrUmowyColumn.ColumnName, kpkopKary.nrUmowy,
                        kpzatrDataSet.KPKOPKary.DataKaryColumn.ColumnName, kpkopKary.dataKary.Value.ToString()
                        );
                }
            }
            catch (BrakUprawnienException)
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
            catch (Exception exc)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this.FindForm(), exc);
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            // Changing needs a current row; without one only a notice is shown.
            KPKOPKary kpkopKary = WybranyKPKOPKary;

            if (kpkopKary != null)
            {
                try
                {
                    // The row returned by Modyfikuj, not the one edited, gives the key used to
                    // find it again after the reload.
                    KPKOPKary kpkopKaryNowe = cntrlKary.Modyfikuj(kpkopKary, this);

                    if (kpkopKaryNowe != null)
                    {
                        OdswiezKaryWybranejOsoby();

                        KPZATRDataSet kpzatrDataSet = cntrlKary.CntrlKPZATR.ZATRDataSet;
                        infraFlexGrid1._UstawNaWierszu(
                            kpzatrDataSet.KPKOPKary.NrEwidColumn.ColumnName, kpkopKaryNowe.nrEwid.Value.ToString(),
                            kpzatrDataSet.KPKOPKary.TypUmowyColumn.ColumnName, kpkopKaryNowe.typUmowy.Value.ToString(),
                            kpzatrDataSet.KPKOPKary.NrUmowyColumn.ColumnName, kpkopKaryNowe.nrUmowy,
                            kpzatrDataSet.KPKOPKary.DataKaryColumn.ColumnName, kpkopKaryNowe.dataKary.Value.ToString()
                            );
                    }
                }
                catch (BrakUprawnienException)
                {
                    OknaDialogowe.BrakUprawnieniaDoFunkcji();
                }
                catch (Exception exc)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this.FindForm(), exc);
                }
            }
            else
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczony pozycji.");
            }
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            KPKOPKary kpkopKary = WybranyKPKOPKary;

            if (kpkopKary != null)
            {
                // Deletion runs only after the user answers Yes, and the contract's rows are
                // reloaded only when UsunInt did not throw.
                if (OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
                {
                    try
                    {
                        cntrlKary.UsunInt(kpkopKary);
                        OdswiezKaryWybranejOsoby();
                    }
                    catch (BrakUprawnienException)
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                    }
                    catch (Exception exc)
                    {
                        OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), exc);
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
                // The current mode is passed along with the grid and bdsKary; only the
                // missing-rights exception is handled here.
                cntrlKary.Drukuj(infraFlexGrid1, bdsKary, this.rbDaneUmowy.Checked, this);
            }
            catch (BrakUprawnienException)
            {
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
    }
}
