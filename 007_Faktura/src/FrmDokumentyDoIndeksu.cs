/*
 * Lists all Tran rows for the index and price variant chosen in cntrlTT, read-only and newest
 * first, ordered by year, month and document number.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Faktura
{
    /// <summary>
    /// Dokumenty magazynowe (obroty tabeli Tran bazy MELVONIA) indeksu cntrlTT.wynikIndex w wariancie
    /// ceny cntrlTT.wynikWyrCen, od najnowszych.
    /// </summary>
    public class FrmDokumentyDoIndeksu : Form
    {
        private CntrlTT cntrlTT;

        public FrmDokumentyDoIndeksu(CntrlTT pCntrlTT)
        {
            cntrlTT = pCntrlTT;
            Text = "Dokumenty indeksu " + cntrlTT.wynikIndex + " / " + cntrlTT.wynikWyrCen.ToString();
            ClientSize = new Size(800, 420);
            StartPosition = FormStartPosition.CenterParent;
            DataGridView dg = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            Button btnZamknij = new Button { Text = "Zamknij", Dock = DockStyle.Bottom, Height = 28, DialogResult = DialogResult.Cancel };
            // The filling grid is added before the bottom button, so the button docks first and
            // the grid takes the space above it.
            Controls.Add(dg);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
            // Each parameter is passed as value, type and size: @0 is the index as an AnsiString
            // of its own length, and @1 is the price variant as a 4-byte Int32.
            dg.DataSource = CntrlTT.baza.PolDajDT_DA(
                "select rok, mies, syZak, syMag, syDok, nrDok, dzWyst, ilo, cenaSp, warSprz, warVAT, opis from Tran where SyMat=@0 and WyrCen=@1 order by rok desc, mies desc, nrDok desc",
                new object[] { cntrlTT.wynikIndex, DbType.AnsiString, cntrlTT.wynikIndex.Length, cntrlTT.wynikWyrCen, DbType.Int32, 4 });
        }
    }
}
