/*
 * Loads every KPKOP_PPKInfo record into an editable grid, stores the rows the user edited and
 * deletes the current row after confirmation. Each action of the buttons and of Load runs through
 * Wykonaj, which turns any exception into an error dialog. After a save or a delete, Odswiez
 * reloads the whole table, so row states start again from Unchanged and the grid shows what is
 * stored.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.PPK
{
    /// <summary>
    /// Dane identyfikacyjne uczestników PPK (FrmUczestnicyPPK): zapisane w KPKOP_PPKInfo dane osób, które idą do
    /// plików wymiany (nazwisko, PESEL, obywatelstwo, dokument, adresy). Zmiany w siatce zapisuje "Zapisz"; wiersz
    /// usunięty zostanie przy następnym eksporcie zbudowany od nowa z kartoteki osobowej (Dane.DajPPKInfo).
    /// </summary>
    public class FrmKPKOP_PPKInfo : Form
    {
        private readonly Uprawnienia upr;
        /// <summary>
        /// The dataset holds the loaded rows and the grid binds directly to its KPKOP_PPKInfo
        /// table.
        /// </summary>
        private readonly DSPPK ds = new DSPPK();
        /// <summary>
        /// Rows cannot be added or removed in the grid, so the table only ever holds Unchanged or
        /// Modified rows; deletion goes through the Usuń button.
        /// </summary>
        private readonly DataGridView dg = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private readonly Button btnZapisz = new Button { Text = "Zapisz" };
        private readonly Button btnUsun = new Button { Text = "Usuń" };
        private readonly Button btnZamknij = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel };

        public FrmKPKOP_PPKInfo(Uprawnienia upr, CntrlPPK cntrl, string idPPK)
        {
            this.upr = upr;
            Text = "Dane identyfikacyjne uczestników PPK";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1000, 520);
            Panel dol = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            btnZapisz.Location = new Point(730, 8);
            btnUsun.Location = new Point(820, 8);
            btnZamknij.Location = new Point(910, 8);
            dol.Controls.AddRange(new Control[] { btnZapisz, btnUsun, btnZamknij });
            Controls.Add(dg);
            Controls.Add(dol);
            CancelButton = btnZamknij;
            btnZapisz.Click += (s, e) => Wykonaj(Zapisz);
            btnUsun.Click += (s, e) => Wykonaj(UsunWybrany);
            Load += (s, e) => Wykonaj(Odswiez);
        }

        /// <summary>
        /// When an action throws, the remaining steps of that action, including its reload, are
        /// skipped, and the grid keeps its current contents.
        /// </summary>
        private void Wykonaj(Action akcja)
        {
            try
            {
                akcja();
            }
            catch (Exception exc)
            {
                OknaDialogowe.ErrorSzablon(this, exc);
            }
        }

        private void Odswiez()
        {
            // Clear comes before the load so repeated refreshes do not duplicate rows;
            // AcceptChanges then marks the loaded rows Unchanged, so Zapisz sees only edits made
            // since this load.
            ds.KPKOP_PPKInfo.Clear();
            KPKOP_PPKInfo.DajWszystko(ds);
            ds.KPKOP_PPKInfo.AcceptChanges();
            dg.DataSource = ds.KPKOP_PPKInfo;
            // The column properties are set again on every refresh; NrEwid identifies the person,
            // while Oper and DataCzas are filled by Zapisz, not by the user.
            dg.Columns[ds.KPKOP_PPKInfo.NrEwidColumn.ColumnName].ReadOnly = true;
            dg.Columns[ds.KPKOP_PPKInfo.OperColumn.ColumnName].ReadOnly = true;
            dg.Columns[ds.KPKOP_PPKInfo.DataCzasColumn.ColumnName].ReadOnly = true;
        }

        private void Zapisz()
        {
            // EndEdit pushes the value of the cell being edited into its row; without it, the last
            // edit would not yet show as Modified.
            dg.EndEdit();
            foreach (DSPPK.KPKOP_PPKInfoRow r in ds.KPKOP_PPKInfo)
            {
                if (r.RowState != DataRowState.Modified)
                    continue;
                KPKOP_PPKInfo info = KPKOP_PPKInfo.DataRow2KPKOP_PPKInfo(r);
                // Operator and time are overwritten for each saved row, whatever the grid shows in
                // those read-only columns.
                info.oper = upr.Login;
                info.dataCzas = DateTime.Now;
                info.Modyfikuj();
            }
            // If Modyfikuj throws partway, rows stored before it stay stored, and no reload
            // happens.
            Odswiez();
        }

        private void UsunWybrany()
        {
            if (dg.CurrentRow == null)
                return;
            // The grid is bound to a DataTable, so each bound item is a DataRowView wrapping the
            // typed row.
            DSPPK.KPKOP_PPKInfoRow r = (DSPPK.KPKOP_PPKInfoRow)((DataRowView)dg.CurrentRow.DataBoundItem).Row;
            if (MessageBox.Show(this, "Czy usunąć dane identyfikacyjne osoby " + r.NrEwid + "? Przy następnym przekazaniu do PPK zostaną pobrane z kartoteki osobowej.",
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The record is deleted from storage, and the reload then removes it from the grid.
            KPKOP_PPKInfo.DataRow2KPKOP_PPKInfo(r).Usun();
            Odswiez();
        }
    }
}
