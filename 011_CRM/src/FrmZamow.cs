/*
 * Lists orders in a grid and lets the user add, change, delete and view them, open their
 * attachments, and open the linked orders shown in a second grid beneath. Loading goes through the
 * controller: DajDaneGrida pushes the date range and open-only filter into it and has it refill
 * the typed dataset. The lower grid follows the selected order through a binding on the main
 * binding source. Szukaj reuses the form as a modal picker, returning the id that the OK handler
 * stores before it closes the form.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infra.Formy;
using Infra.Standardy;
using Infra;
using Infra.Bazy;
using Infra.Kasa;

using Nulls = Infra.Typy;
using Infra.Reklamy;

namespace CRM
{
    public partial class FrmZamow : Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlZamow cntrl;
        //ID zamowienia które chce pobrać do swojej encji
        private Int32? idZamowF5;

        /// <summary>
        /// Permissions and the controller are only stored here; they are first used when Load sets
        /// button visibility and fills the grid.
        /// </summary>
        internal FrmZamow(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlZamow pCntrl)
        {
            InitializeComponent();
			upr = pUpr;
            cntrl = pCntrl;
            infraFormExtender1.ExtendForm();
            // Giving the highlight style the normal colors means a selected row in the lower grid
            // looks the same as any other row.
            this.dgZlecenia.Styles.Highlight.BackColor = this.dgZlecenia.Styles.Normal.BackColor;
            this.dgZlecenia.Styles.Highlight.ForeColor = this.dgZlecenia.Styles.Normal.ForeColor;
        }

        /// <summary>
        /// Shows the OK button and opens the form modally; execution resumes here only after the
        /// form closes. The result stays null unless the OK handler accepted an order before
        /// closing.
        /// </summary>
        internal Int32? Szukaj(IWin32Window oknoRodzica)
        {
            this.infraForm5Buttons1._PokazOK();
            ShowInTaskbar = false;
            this.ShowDialog(oknoRodzica);
            return idZamowF5;
        }
///////////////// Metoda ładowanie okna /////////////////////////////////////////
        private void FrmZamow_Load(object sender, EventArgs e)
        {
            // Each button that changes data is shown only when the user holds the matching
            // permission, so the Add, Change and Delete handlers run only for permitted users.
            infraForm5Buttons1.btnUsun.Visible = upr.CzyUprawniony("CRM", "ZAMOWIENIA", "WIDOK", "USUN");
            infraForm5Buttons1.btnDopisz.Visible = upr.CzyUprawniony("CRM", "ZAMOWIENIA", "WIDOK", "NOWY");
            infraForm5Buttons1.btnZmien.Visible = upr.CzyUprawniony("CRM", "ZAMOWIENIA", "WIDOK", "ZMIANA");

            btnZalaczniki.Visible = upr.CzyUprawniony("CRM", "ZALACZNIKI", "WIDOK");

            DataSet ds = new DataSet();

            DajDaneGrida();

        }

        #region METODY

        /// <summary>
        /// Restores the panels that ZgasPanele hid, then asks the controller to reload the dataset
        /// with the current filter settings.
        /// </summary>
        private void DajDaneGrida()
        {
            dgMain.Visible = true;
            panel3.Visible = true;
            panel2.Visible = true;
            btnPokaz.Visible = false;

            if (cbZaOkres.Checked)
            {
                cntrl.dataZamowOD = dataOD.Value;       
                cntrl.dataZamowDO = dataDO.Value;
            }
            else
            {
                    // With no period chosen the range runs from DateTime.MinValue to
                    // DateTime.MaxValue, so no order is excluded by date.
                    cntrl.dataZamowOD = DateTime.MinValue;
                    cntrl.dataZamowDO = DateTime.MaxValue;
            }
            cntrl.tylkoOtwarte = cbOtwarte.Checked;
            // The lower grid's binding follows the main binding source, so it needs no separate
            // load here.
            cntrl.DajDaneDoGrida(dsSprawy);
        }

        #endregion
        #region Checkbox'y i Buttony

        private void cbOtwarte_CheckedChanged(object sender, EventArgs e)
        {
            ZgasPanele();
        }

        private void cbZaOkres_CheckedChanged(object sender, EventArgs e)
        {
            dataOD.Visible = cbZaOkres.Checked;
            dataDO.Visible = cbZaOkres.Checked;

            ZgasPanele();
        }

        /// <summary>
        /// A filter change only hides the grids and shows the refresh button. Data is reloaded once
        /// the user clicks it, so rows from the old filter are never shown under the new settings.
        /// </summary>
        private void ZgasPanele()
        {
            dgMain.Visible = false;
            panel3.Visible = false;
            panel2.Visible = false;
            btnPokaz.Visible = true;
        }

        private void btnPokaz_Click(object sender, EventArgs e)
        {
            DajDaneGrida();
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the grid's filter row.
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }
        #endregion

        #region Przyciski 5 guzikowe

        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // The row index is saved because the reload below rebuilds the grid and loses the
            // selection.
            int curInd = dgMain.Row;
            CRMZamow noweZam = cntrl.Dodaj(this);
            DajDaneGrida();
            if (noweZam != null)
            {
                // When an order was added, the new row is found by its id, since its index after
                // reload is not known.
                dgMain._UstawNaWierszu(new string[] { "IdZamow", noweZam.idZamow.Value.ToString() });
            }
            else
            {
                // Setting the old index throws if it is out of range after the reload, for example
                // when 10 rows drop to 8 and row 9 was selected; the last row is then used.
                try { dgMain.Row = curInd; }
                catch { dgMain.Row = dgMain.Rows.Count - 1; }
            }
        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                // The order is reloaded by the id in the selected grid row, so the controller
                // edits stored data, not the grid copy. A parse or load error lands in the catch
                // below.
                CRMZamow obj = CRMZamow.DajObiekt(Int32.Parse(dgMain._BiezacyRekord["IdZamow"].ToString()));

                int curInd = dgMain.Row;

                obj = cntrl.Modyfikuj(obj, this);
                DajDaneGrida();

                if (obj != null)
                {
                    dgMain._UstawNaWierszu(new string[] { "IdZamow", obj.idZamow.Value.ToString() });
                }
                else
                {
                    try { dgMain.Row = curInd; }
                    catch { dgMain.Row = dgMain.Rows.Count - 1; }
                }
            }
            catch (Exception er)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, er);
            }
        }

        #endregion

        private void bdsSprawy_CurrentItemChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the current order's description. A null Current, a row of another type, or
                // a failing read of Opis all throw into the catch, which clears the box.
                DSZamow.CRMZamowRow obj = ((DataRowView)bdsSprawy.Current).Row as DSZamow.CRMZamowRow;
                tbOpis.Text = obj.Opis;
            }
            catch
            {
                tbOpis.Text = "";
            }
        }

        private void pokaz_Click(object sender, EventArgs e)
        {
            Pokaz();
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            Pokaz();
        }

        /// <summary>
        /// przycisk usuwania
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // Nothing is opened against the database until the user has confirmed the delete.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;

            // A connection and transaction are opened before any read or delete, so the linked
            // orders and the order itself are all handled under one transaction.
            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            db.OtworzTransakcje();

            try
            {
                int curInd = dgMain.Row;
                CRMZamow obj = CRMZamow.DajObiekt(Int32.Parse(dgMain._BiezacyRekord["IdZamow"].ToString()));
                bool czyZlecenia = CRMZamow_Zlec.CzyIstniejeDlaZamowienia(obj.idZamow.Value);

                bool decyzja = true;
                // When linked orders exist, the user must agree to delete them as well. Declining
                // ends the transaction with the same true argument as the success path and leaves
                // everything in place.
                if (czyZlecenia)
                {
                    decyzja = MessageBox.Show("Zamówienie zawiera zlecenia. \nUsuwając sprawę usuwasz także zlecenia?",
                        "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? true : false;

                }
                if (!decyzja)
                {
                    db.ZamknijTransakcje(true);
                    db.ZamknijPolaczenie();
                    return;
                }

                DataSet ds = new DataSet();
                CRMZamow_Zlec.DajWszystkoDlaZamowienia(obj.idZamow.Value, ds);
                // The linked orders are deleted one by one before the parent order is deleted.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    CRMZamow_Zlec lnk = CRMZamow_Zlec.DataRow2CRMZamow_Zlec(ds.Tables[0].Rows[i]);
                    CRMZlecNag zlecenie = CRMZlecNag.DajObiekt(lnk.nrZlec);
                    zlecenie.Usun();
                }


                obj.Usun();

                // ZamknijTransakcje gets true only on success or after the user declines; the
                // catch below passes false.
                db.ZamknijTransakcje(true);
                db.ZamknijPolaczenie();

                DajDaneGrida();

                try { dgMain.Row = curInd; }
                catch { dgMain.Row = dgMain.Rows.Count - 1; }
            }
            catch
            {
                // Any failure during lookup or deletion closes the transaction with false and the
                // connection before the error dialog appears.
                db.ZamknijTransakcje(false);
                db.ZamknijPolaczenie();

                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the button and the main grid's double-click. The selected row index is
        /// restored after the controller's view returns.
        /// </summary>
        private void Pokaz()
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                CRMZamow zam = CRMZamow.DajObiekt(Int32.Parse(dgMain._BiezacyRekord["IdZamow"].ToString()));

                int curInd = dgMain.Row;
                cntrl.Pokaz(zam, this);
                dgMain.Row = curInd;
            }
            catch (Exception er)
            {
                MessageBox.Show(this, er.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                CRMZamow zam = CRMZamow.DajObiekt(Int32.Parse(dgMain._BiezacyRekord["IdZamow"].ToString()));

                // In picker mode the order must belong to the counterparty the controller was set
                // up with; both values must match.
                if (cntrl.SySlowF5 != zam.sySlow || cntrl.SyKthF5 != zam.syKth)
                {
                    MessageBox.Show("To nie dla tego kontrahenta pobierasz dane", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // zakonczona is cast straight to Boolean, so a null value throws here; the error is
                // shown and the form stays open with nothing picked.
                if ((Boolean)zam.zakonczona)
                {
                    MessageBox.Show("To zamówienie jest już zakończona - pobranie niemożliwe", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Stored before Close so that Szukaj, which resumes once the dialog ends, returns
                // this id.
                idZamowF5 = (Int32)zam.idZamow;
                Close();

            }
            catch (Exception er)
            {
                MessageBox.Show(this, er.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnZalaczniki_Click(object sender, EventArgs e)
        {

            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                CRMZamow zam = CRMZamow.DajObiekt(Int32.Parse(dgMain._BiezacyRekord["IdZamow"].ToString()));

                int curInd = dgMain.Row;

                // A separate attachments controller is built for each click and limited to the
                // selected order's id.
                CntrlZalaczniki cntrlZalaczniki = new CntrlZalaczniki(upr);
                cntrlZalaczniki.idZamow = zam.idZamow;


                cntrlZalaczniki.PokazSlownik(this);

                dgMain.Row = curInd;
            }
            catch (Exception er)
            {
                MessageBox.Show(this, er.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Obsługa panelu dodatkowego (Zlecenia które są powielizane z zamówień)

        private void dgZlecenia_DoubleClick(object sender, EventArgs e)
        {
            PokazZlecenie();
        }

        private void btnPokazZlec_Click(object sender, EventArgs e)
        {
            PokazZlecenie();
        }

        /// <summary>
        /// Two selections are needed: the parent order from the main grid and the linked order from
        /// the lower grid, which is looked up by its NrZlec text. Both are passed to the
        /// controller, and the main grid row is restored afterwards.
        /// </summary>
        private void PokazZlecenie()
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono zamówienia", "Uwaga!");
                return;
            }

            if (dgZlecenia._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono zlecenia", "Uwaga!");
                return;
            }

            try
            {
                CRMZamow zam = CRMZamow.DajObiekt(Int32.Parse(dgMain._BiezacyRekord["IdZamow"].ToString()));
                CRMZlecNag zlec = CRMZlecNag.DajObiekt(dgZlecenia._BiezacyRekord["NrZlec"].ToString());

                int curInd = dgMain.Row;
                cntrl.PokazZlec(zam, zlec, this);
                dgMain.Row = curInd;
            }
            catch (Exception er)
            {
                MessageBox.Show(this, er.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
