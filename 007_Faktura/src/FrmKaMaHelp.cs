/*
 * Shows the stock rows for the plant and warehouse held in the shared CntrlTT object in a grid,
 * and hands the chosen row back through that same object. Every full load goes through DajDane,
 * which clears ds.KaMa, refills it through KaMa.DajWszystkoZakMag and, if startIndex is set, moves
 * the cursor to that SyMat. Picking a row with Pobierz or a double-click writes wynikIndex and
 * wynikWyrCen and closes the form. Anuluj blanks both fields. The Dokumenty and Zmień ceny buttons
 * use the same two fields to pass the current row to their child dialogs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;
using C1.Win.C1FlexGrid;

namespace Faktura
{
    public partial class FrmKaMaHelp : Form
    {
        CellStyle stylPogrubiony;
        CntrlTT cntrlTT;
        public FrmKaMaHelp(CntrlTT pCntrlTT)
        {
            InitializeComponent();
            cntrlTT = pCntrlTT;
            // The bold style is 1.2 times the Normal style size, so a 10pt font becomes 12pt.
            stylPogrubiony = dg.Styles.Add("Pogrubiony", dg.Styles.Normal);
            stylPogrubiony.Font = new Font(stylPogrubiony.Font.Name, stylPogrubiony.Font.Size * (float)1.2,
                                                FontStyle.Bold);
            lblZakMag.Text = "Zakład: " + cntrlTT.syzak.ToString() + "          Magazyn: " + cntrlTT.syMag.ToString();
            if (cntrlTT.bezUprawnien)
                btnZmienCeny.Enabled = false;
        }
        private void DajDane()
        {
            ds.KaMa.Clear();
            // The last argument is true when "all items" is selected and false when only non-zero
            // quantities are wanted.
            KaMa.DajWszystkoZakMag(cntrlTT.syzak, cntrlTT.syMag, ds, !rbNiezerowa.Checked);
            if (!string.IsNullOrWhiteSpace(cntrlTT.startIndex))
                dg._UstawNaWierszu("SyMat", cntrlTT.startIndex.Trim());
        }
        private void FrmKaMaHelp_Shown(object sender, EventArgs e)
        {
            // In view-only mode the pick button is hidden and the cancel button reads Zamknij, so
            // the form can only be closed.
            if (cntrlTT.tylkoPokaz == true)
            {
                btnPobierz.Visible = false;
                btnAnuluj.Text = "Zamknij";
            }
            DajDane();
        }
        private void dg_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Only the current data row is drawn bold. The two fixed header rows keep their own
            // style.
            if (e.Row == dg.Row && e.Row >= dg.Rows.Fixed)
                e.Style = stylPogrubiony;
        }
        private void btnPobierz_Click(object sender, EventArgs e)
        {
            if (dg._BiezacyRekordIndeks == -1)
            {
                MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // SyMat is padded on the right to 20 characters, so "AB12" gets 16 trailing spaces.
            // WyrCen is left-padded to two characters before parsing, which int.Parse accepts as
            // leading whitespace.
            cntrlTT.wynikIndex = dg._BiezacyRekord["SyMat"].ToString().PadRight(20, ' ');
            cntrlTT.wynikWyrCen = int.Parse(dg._BiezacyRekord["WyrCen"].ToString().PadLeft(2, ' '));

            Close();
        }

        private void rbNiezerowa_CheckedChanged(object sender, EventArgs e)
        {
            // This reload does not reposition the cursor on startIndex, unlike DajDane.
            ds.KaMa.Clear();
            if (rbNiezerowa.Checked)
                KaMa.DajWszystkoZakMag(cntrlTT.syzak, cntrlTT.syMag, ds, false);
            else
                KaMa.DajWszystkoZakMag(cntrlTT.syzak, cntrlTT.syMag, ds, true);
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            cntrlTT.wynikIndex = "";
            cntrlTT.wynikWyrCen = 0;
            Close();
        }

        private void dg_DoubleClick(object sender, EventArgs e)
        {
            btnPobierz_Click(sender, e);
        }

        private void btnDokumenty_Click(object sender, EventArgs e)
        {
            if (dg._BiezacyRekordIndeks == -1)
            {
                MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // These values are passed unpadded, unlike in btnPobierz_Click.
            cntrlTT.wynikIndex = dg._BiezacyRekord["SyMat"].ToString();
            cntrlTT.wynikWyrCen = int.Parse(dg._BiezacyRekord["WyrCen"].ToString());
            FrmDokumentyDoIndeksu f = new FrmDokumentyDoIndeksu(cntrlTT);
            f.ShowDialog(this);
            f.Dispose();
        }

        private void btnZmienCeny_Click(object sender, EventArgs e)
        {
            if (dg._BiezacyRekordIndeks == -1)
            {
                MessageBox.Show("Nie zaznaczono pozycji", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            cntrlTT.wynikIndex = dg._BiezacyRekord["SyMat"].ToString();
            cntrlTT.wynikWyrCen = int.Parse(dg._BiezacyRekord["WyrCen"].ToString());
            // Setting startIndex makes the DajDane call below return the cursor to the row whose
            // prices were edited.
            cntrlTT.startIndex = cntrlTT.wynikIndex;
            FrmZmianaCen f = new FrmZmianaCen(cntrlTT);
            f.ShowDialog(this);
            f.Dispose();
            DajDane();
        }

        private void btnOdswierz_Click(object sender, EventArgs e)
        {
            // If rbNiezerowa was checked, switching to rbWszystkie fires its CheckedChanged
            // handler, which reloads once. DajDane then reloads again and repositions the cursor.
            filterCheckBox1.Checked = false;
            rbWszystkie.Checked = true;
            DajDane();
        }
    }
}
