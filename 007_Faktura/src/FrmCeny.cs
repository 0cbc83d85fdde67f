/*
 * Shows the five prices of a price-list item in a list and stores the one the user picks in
 * wybranaCena.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Faktura
{
    /// <summary>
    /// Wybór jednej z pięciu cen pozycji cennikowej; wybranaCena to cena wskazana przyciskiem OK
    /// (bez wyboru - cena 1).
    /// </summary>
    public class FrmCeny : Form
    {
        public decimal wybranaCena;
        private ListBox lbxCeny;
        private decimal[] ceny;

        public FrmCeny(FAPozCen pPozCen)
        {
            // Missing prices are shown and returned as 0.
            ceny = new decimal[] { pPozCen.cena1 ?? 0, pPozCen.cena2 ?? 0, pPozCen.cena3 ?? 0, pPozCen.cena4 ?? 0, pPozCen.cena5 ?? 0 };
            // Price 1 is preselected, so after cancel wybranaCena still holds price 1; the caller
            // tells the two cases apart by the dialog result.
            wybranaCena = ceny[0];
            Text = "Ceny pozycji " + pPozCen.kodPozycjiCennikowej;
            ClientSize = new Size(300, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            lbxCeny = new ListBox { Location = new Point(12, 12), Size = new Size(276, 130) };
            for (int i = 0; i < ceny.Length; i++)
                lbxCeny.Items.Add("Cena " + (i + 1).ToString() + ":  " + ceny[i].ToString("n2"));
            lbxCeny.SelectedIndex = 0;
            Button btnOK = new Button { Location = new Point(116, 152), Size = new Size(84, 27), Text = "OK" };
            Button btnAnuluj = new Button { Location = new Point(204, 152), Size = new Size(84, 27), Text = "Anuluj", DialogResult = DialogResult.Cancel };
            btnOK.Click += delegate { Wybierz(); };
            // A double-click on a line and OK (or Enter) both go through Wybierz.
            lbxCeny.DoubleClick += delegate { Wybierz(); };
            Controls.AddRange(new Control[] { lbxCeny, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Wybierz()
        {
            // With no selection the preselected price 1 is kept, and the dialog still closes with
            // OK.
            if (lbxCeny.SelectedIndex >= 0)
                wybranaCena = ceny[lbxCeny.SelectedIndex];
            DialogResult = DialogResult.OK;
        }
    }
}
