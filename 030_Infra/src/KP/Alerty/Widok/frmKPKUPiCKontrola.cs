/*
 * Shows the KPKUPiCKontrolaView rows that the controller loads for one employee number, and lets
 * the user act on the current row, print reports filtered by procedure number, send e-mail and
 * switch the auto-check-at-login setting. OdswiezView is the central refresh. It reads the global
 * and per-operator parameter into the checkbox, saves the grid position, reloads the data through
 * cntrl.PobierzDaneView, and then either restores the position or closes the form when nothing
 * came back. The e-mail and print buttons check permissions first. The flag formaZaladowana is
 * shared with the checkbox handler and decides whether a Checked change is written back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.Alerty.Widok
{
    public partial class FrmKPKUPiCKontrola : Form
    {
        /// <summary>
        /// One parameter name serves the global lookup, the per-operator lookup and the save in the
        /// checkbox handler.
        /// </summary>
        const string ParametrCzyAlertPrzyLogowaniu = "START_ALERT_KP_ALERT";
        CntrlKPKUPICKontrola cntrl;
        Uprawnienia upr;
        int nrEwid;
        /// <summary>
        /// While false, chkAutoSprawdzPoZalogowaniu_CheckedChanged writes nothing.
        /// </summary>
        bool formaZaladowana;

        public FrmKPKUPiCKontrola(CntrlKPKUPICKontrola cntrl, int parNrEwid, Uprawnienia upr)
        {
            InitializeComponent();

            this.cntrl = cntrl;
            this.nrEwid = parNrEwid;
            this.upr = upr;
            OdswiezView();
            // Set only after the first refresh, so that refresh's Checked change is not saved.
            // Later refreshes suppress the handler while they set the value they read.
            formaZaladowana = true;
        }

        /// <summary>
        /// Gives the typed row behind the binding source's current item, or null when there is no
        /// current item, for example when the list is empty.
        /// </summary>
        DSKPAlerty.KPKUPiCKontrolaViewRow WybranyWiersz
        {
            get
            {
                if (bindingSource1.Current != null)
                    return (DSKPAlerty.KPKUPiCKontrolaViewRow)((DataRowView)this.bindingSource1.Current).Row;
                return null;
            }
        }

        private void OdswiezView()
        {
            
            try
            {
                string param1 = KPParGlob.DajWartosc(ParametrCzyAlertPrzyLogowaniu);
                string param2 = KPParOper.DajWartoscParametru(ParametrCzyAlertPrzyLogowaniu, upr.Login);

                // The box is ticked only when both values equal "T", ignoring case. For example, a
                // global "t" with an operator "N" gives false.
                bool flag = string.Equals(param1, "T", StringComparison.CurrentCultureIgnoreCase) && 
                            string.Equals(param2, "T", StringComparison.CurrentCultureIgnoreCase);

                // The earlier value is put back rather than set to true, so the call from the
                // constructor leaves the flag false until the constructor sets it.
                bool poprzednio = formaZaladowana;
                formaZaladowana = false;
                chkAutoSprawdzPoZalogowaniu.Checked = flag;
                formaZaladowana = poprzednio;

            }
            catch
            {
                // Any failure while reading the parameters hides the checkbox. The data reload
                // below still runs.
                chkAutoSprawdzPoZalogowaniu.Visible = false;
            }

            // The position is captured by five key columns before the table is cleared, so that
            // the restore below can find the same record after the reload.
            PozycjaSiatki oldSG = infraFlexGrid1._DajPozycjeSiatki(
                dskpAlerty.KPKUPiCKontrolaView.DataZapisuColumn.ColumnName,
                dskpAlerty.KPKUPiCKontrolaView.NrEwidColumn.ColumnName,
                dskpAlerty.KPKUPiCKontrolaView.TypUmowyColumn.ColumnName,
                dskpAlerty.KPKUPiCKontrolaView.NrUmowyColumn.ColumnName,
                dskpAlerty.KPKUPiCKontrolaView.NrProceduryColumn.ColumnName
                );

            dskpAlerty.KPKUPiCKontrolaView.Clear();
            // The field takes whatever dataset the controller returns, and the empty check below
            // reads that result.
            dskpAlerty = (DSKPAlerty)cntrl.PobierzDaneView(dskpAlerty, nrEwid);

            // An empty result closes the form; from the constructor the close waits for Load. The
            // return skips the position restore on a closing form.
            if (dskpAlerty.KPKUPiCKontrolaView.Count < 1)
            {
                MessageBox.Show("Brak danych do wyświetlenia", "Brak danych", MessageBoxButtons.OK);
                if (IsHandleCreated)
                    Close();
                else
                    Load += delegate { Close(); };
                return;
            }
            infraFlexGrid1._PrzywrocPozycjeSiatki(oldSG);
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            OdswiezView();
        }

        private void btnEMail_Click(object sender, EventArgs e)
        {
            // Without this permission the user sees the standard no-permission message and nothing
            // else happens.
            if (!upr.CzyUprawniony("KP", "ADMIN", "ALERT", "EUSLUGA"))
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            using (FrmZakresZdarzenWybor dlg = new FrmZakresZdarzenWybor())
            {
                ComboBox cbx = dlg.cbxProcedury;
                // The list is replaced with two entries, so Wybrany 0 and 1 map to procedures 5
                // and 6 in the switch below.
                dlg.cbxProcedury.Items.Clear();
                dlg.cbxProcedury.Items.Add("5 - Przeterminowane badania");
                dlg.cbxProcedury.Items.Add("6 - Przeterminowane kursy bhp/ppoż");

                dlg.cbxProcedury.SelectedIndex = 0;
                dlg.labelTXT.Text = "Poinformuj o zdarzeniu";
                DialogResult dr = dlg.ShowDialog(this);
                dlg.cbxProcedury = cbx;
                if (dr != DialogResult.OK)
                    return;

                int procVal = 0;
                // Picking the second entry gives procVal 6. Any other Wybrany leaves procVal at 0.
                // The controller receives the whole dataset, not just the current row.
                switch (dlg.Wybrany)
                {
                    case 0: procVal = 5;
                        break;
                    case 1: procVal = 6;
                        break;
                }

                cntrl.WyslijEmail(dskpAlerty, procVal);
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DSKPAlerty.KPKUPiCKontrolaViewRow drV = WybranyWiersz;
            if (drV == null)
                return;

            // The controller gets the current row and this form as owner. The refresh afterwards
            // shows the changes, or closes the form if no rows remain.
            cntrl.WykonajAkcjeDlaProcedury(drV, this);
            OdswiezView();
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            if (!upr.CzyUprawniony("KP", "ADMIN", "ALERT", "DRUK"))
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            using (FrmZakresZdarzenWybor dlg = new FrmZakresZdarzenWybor())
            {
                dlg.labelTXT.Text = "Zakres zdarzeń do wydruku";

                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                int par = 0;
                // Maps the dialog index to a procedure code: index 2 gives 4, index 5 gives 7, and
                // unknown indices fall back to 0, the full report.
                switch (dlg.Wybrany)
                {
                    case 0: par = 0;
                        break;
                    case 1: par = 1;
                        break;
                    case 2: par = 4;
                        break;
                    case 3: par = 5;
                        break;
                    case 4: par = 6;
                        break;
                    case 5: par = 7;
                        break;
                    default:
                        par = 0;
                        break;
                }

                // Picks the report title and procedure range. Code 0 prints range 1–7 and code 1
                // prints range 1–3.
                switch (par)
                {
                    case 0:
                        HR_ZATR_DRUK("Raport kontroli danych kadrowych - pełny", 1, 7);
                        break;
                    case 1:
                        HR_ZATR_DRUK("Raport kontroli kompletności umów o pracę", 1, 3);
                        break;
                    case 4:
                        HR_ZATR_DRUK( "Przeterminowane umowy o pracę", 4, 4);
                        break;
                    case 5:
                        HR_ZATR_DRUK("Przeterminowane badania lekarskie", 5, 5);
                        break;
                    case 6:
                        HR_ZATR_DRUK("Przeterminowane kursy bhp/ppoż", 6, 6);
                        break;
                    case 7:
                        HR_ZATR_DRUK("Przeterminowana ostatnia umowa na czas określony", 7, 7);
                        break;
                }
            }
        }

        /// <summary>
        /// Prints through a separate BindingSource over the same table and member, so the print
        /// filter is never applied to the source the grid shows.
        /// </summary>
        private void HR_ZATR_DRUK(string parTytul, int nrProcOd, int nrProcDo)
        {
            BindingSource tmpBS = new BindingSource(this.bindingSource1.DataSource, this.bindingSource1.DataMember);
            string origFilter = this.bindingSource1.Filter;
            
            // Equal bounds give an exact filter, for example "NrProcedury = 5". Of the unequal
            // ranges, only 1–3 gets a range filter. Others, such as 1–7, set no procedure
            // condition.
            if (nrProcOd == nrProcDo)
            {
                tmpBS.Filter = "NrProcedury = " + nrProcOd.ToString();
            }
            else
                if (nrProcOd == 1 && nrProcDo == 3)
                {
                    tmpBS.Filter = "NrProcedury >= " + nrProcOd.ToString() +
                                   " AND  NrProcedury <= " + nrProcDo.ToString();
                }

            // The grid's current filter is kept and joined with the procedure condition. For
            // example, "X" and "NrProcedury = 4" become "X AND NrProcedury = 4".
            if (!string.IsNullOrEmpty(origFilter))
                tmpBS.Filter = origFilter + (tmpBS.Filter!=null? " AND " + tmpBS.Filter:"");

            cntrl.Drukuj(infraFlexGrid1, tmpBS, parTytul, this);
            this.bindingSource1.Filter = origFilter;
        }

        private void infraFlexGrid1_BeforeScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {

        }

        private void infraFlexGrid1_AfterScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
             
        }

        /// <summary>
        /// Changes made by code during construction or refresh are ignored here. A user change is
        /// stored as "T" or "N" under the operator's login: an existing record is updated,
        /// otherwise the one obtained from the global parameter is added. Errors are swallowed and
        /// the checkbox keeps its state.
        /// </summary>
        private void chkAutoSprawdzPoZalogowaniu_CheckedChanged(object sender, EventArgs e)
        {
            if(formaZaladowana)
            {
                try
                {
                    KPParOper parOp = KPParOper.DajObiektLubDajWgParGlob(0, ParametrCzyAlertPrzyLogowaniu, upr.Login);
                    parOp.tekstParam = chkAutoSprawdzPoZalogowaniu.Checked ? "T" : "N";
                    if (KPParOper.CzyIstnieje(0, ParametrCzyAlertPrzyLogowaniu, upr.Login))
                        parOp.Modyfikuj();
                    else
                        parOp.Dopisz();
                }
                catch
                { }
            }
        }
    }
}
