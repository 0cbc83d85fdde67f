/*
 * Lists the XSlKth rows of the group picked in cbSySlow: the grid's binding source follows the
 * XNagObEw_XSlKth relation from the combo's binding source, so changing the group refilters the
 * grid. Each button copies the combo's SySlow and, where needed, the current row's SyKth into the
 * shared controller and then calls one controller method. Add and edit then reload XSlKth and put
 * the grid back on the same record. The controller flags tylkoPokaz and
 * tylkoLokatorzyModuluCzynsze disable or hide actions, and rows whose VIP column is true are
 * painted with two custom styles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Transakcje;
using Wydruki;
using Kasa;
using NFK;

namespace Faktura
{
    public partial class FrmListaKontrahentow : Form
    {
        private Uprawnienia upr;
        private CntrlListaKontrahentow cntrl;
        
        /// <summary>
        /// Built once in the constructor and applied in grid_OwnerDrawCell: this one for VIP rows
        /// other than the current row, stylZielonyBold for the current row.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle stylZielony;
        C1.Win.C1FlexGrid.CellStyle stylZielonyBold;

        internal FrmListaKontrahentow(Uprawnienia pUpr,CntrlListaKontrahentow pCntrl)
        {
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsDane.DataMember = "XNagObEw_XSlKth";
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();

            // The column swap must come before the data load and style setup.
            if (cntrl.tylkoLokatorzyModuluCzynsze)
            {
                grid.Cols["NIPKlucz"].Visible = false;
                grid.Cols["NrUmowy"].Visible = true;
            }

            // Filling dsxSlKth is enough to populate both the combo and the grid, since both are
            // bound to it through binding sources.
            cntrl.GetDataXNagObEwXSlKth(dsxSlKth);
            stylZielony = grid.Styles.Add("stylZielony", grid.Styles.Normal);
            stylZielony.ForeColor = Color.White;
            stylZielony.BackColor = Color.Green;

            stylZielonyBold = grid.Styles.Add("stylZielonyBold", grid.Styles.Normal);
            stylZielonyBold.ForeColor = Color.Black;
            stylZielonyBold.BackColor = Color.LightGreen;
            // The font is rebuilt from Normal's name and size so only the weight differs.
            stylZielonyBold.Font= new Font(grid.Styles.Normal.Font.Name, grid.Styles.Normal.Font.Size, FontStyle.Bold);
        }

        private void cbxFiltr_CheckedChanged(object sender, EventArgs e)
        {
            // Shown sets the checkbox to true, so the grid opens with its filter row visible.
            grid._WidocznyWierszFiltra = cbxFiltr.Checked;
        }

        private void FrmListaKontrahentow_Shown(object sender, EventArgs e)
        {

            // With tylkoPokaz the three actions that change data or start a new document are
            // disabled but stay visible.
            btnEdytuj.Enabled = !cntrl.tylkoPokaz;
            btnNowy.Enabled = !cntrl.tylkoPokaz; ;
            btnOk.Enabled = !cntrl.tylkoPokaz;
            
            this.cbxFiltr.Checked = true;

            // Only tenants are listed, so the add, edit and issue buttons are hidden and the other
            // two get new labels.
            if (cntrl.tylkoLokatorzyModuluCzynsze)
            {
                btnWystawioneFaktury.Text = "Naliczone dokumenty";
                btnOk.Visible = false;
                btnEdytuj.Visible = false;
                btnNowy.Visible = false;
                this.btnNiezapłacone.Text = "Należności i zapłaty";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A double-click also routes here, so this guard blocks read-only and tenant modes even
            // though the button is already disabled or hidden.
            if (cntrl.tylkoPokaz || cntrl.tylkoLokatorzyModuluCzynsze)
            {
                return;
            }

            // An index of -1 is taken to mean no current record.
            if (grid._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
               return;
            }
            // grid.Row counts the fixed header rows, and the grid indexer takes that same row
            // number.
            int index= grid.Row;
            new CntrlWystawianieFaktur(upr)
            {
                vStartPlatnikSySlow = cbSySlow.SelectedValue.ToString(),
                vStartPlatnikSyKth = grid[index, "SyKth"].ToString()
            }.Dopisz();
        }

        private void btnNowy_Click(object sender, EventArgs e)
        {
            try
            {
                cntrl.sySlow = cbSySlow.SelectedValue.ToString();
                cntrl.syKth = "";

                // Only a non-null result from Dopisz triggers the reload.
                if (cntrl.Dopisz(this) != null)
                {
                    grid.Redraw = false;
                    // The position is saved by the SySlow and SyKth key values, not by row number,
                    // so it survives the table being refilled.
                    PozycjaSiatki rc = grid._DajPozycjeSiatki(new string[] { dsxSlKth.XSlKth.SySlowColumn.ColumnName,
                                                                             dsxSlKth.XSlKth.SyKthColumn.ColumnName });
                    cntrl.GetDataXSlKth(dsxSlKth);
                    grid._PrzywrocPozycjeSiatki(rc);

                }

            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", ex);
            }
            // Redraw is turned off only inside the success branch, so this check outside the try
            // turns it back on after either a normal return or an exception.
            if (!grid.Redraw)
            {
                grid.Redraw = true;
            }
        }

        private void btnEdytuj_Click(object sender, EventArgs e)
        {
            if (grid._BiezacyRekordIndeks == -1)
            {
                MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                return;
            }
            // The position is taken before Modyfikuj runs, because the reload afterwards rebuilds
            // the rows.
            PozycjaSiatki rc = grid._DajPozycjeSiatki(new string[] { dsxSlKth.XSlKth.SySlowColumn.ColumnName,
                                                                             dsxSlKth.XSlKth.SyKthColumn.ColumnName });
            cntrl.sySlow = cbSySlow.SelectedValue.ToString();
            int index = grid.Row;
            grid.Redraw = false;
            try
            {
               cntrl.Modyfikuj(this, grid[index, "SyKth"].ToString());
               cntrl.GetDataXSlKth(dsxSlKth);
               grid._PrzywrocPozycjeSiatki(rc);

            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", ex);
            }
            // Runs after the catch as well, so a failed edit never leaves the grid frozen.
            grid.Redraw = true; 
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            // The handler ignores its arguments, so passing nulls is harmless.
            btnOk_Click(null, null);
        }

        private void btnWystawioneFaktury_Click(object sender, EventArgs e)
        {
            if (grid._BiezacyRekordIndeks == -1)
            {
                MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                return;
            }
            int index = grid.Row;
            cntrl.sySlow = cbSySlow.SelectedValue.ToString();
            cntrl.syKth = grid[index, "SyKth"].ToString();
            // Besides the key values set on the controller, the row's NaSkrKth is passed directly.
            cntrl.WystawioneFaktury(this, grid[index, "NaSkrKth"].ToString());
        }

        private void btnNiezapłacone_Click(object sender, EventArgs e)
        {
            if (grid._BiezacyRekordIndeks == -1)
            {
                MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                return;
            }
            int index = grid.Row;
            cntrl.sySlow = cbSySlow.SelectedValue.ToString();
            cntrl.syKth = grid[index, "SyKth"].ToString();
            cntrl.RozrachunkiKth(this);
        }

        private void grid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // Rows below grid.Rows.Fixed (2 here) are headers and keep their style. For example,
            // if row 5 is current and its VIP is true it gets stylZielonyBold; row 6 with VIP true
            // gets stylZielony; a row with VIP false keeps the default style.
            if ((e.Row!=grid.Row)&&(e.Row >= grid.Rows.Fixed))
            {
                if ((bool)grid.Rows[e.Row]["VIP"])
                {
                    e.Style = stylZielony;
                }
            }
            else if ((e.Row == grid.Row)&&(e.Row>=grid.Rows.Fixed))
            {
                if ((bool)grid.Rows[e.Row]["VIP"])
                {
                    e.Style = stylZielonyBold;
                }
            }
        }
     
    }
}
