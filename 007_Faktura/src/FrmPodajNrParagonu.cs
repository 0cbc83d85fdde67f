using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura
{
    /// <summary>
    /// Pyta o numer wydrukowanego paragonu do faktury rejestru za rok i miesiąc sprzedaży;
    /// nrParagonu pozostaje 0, gdy operator zamknie okno bez podania numeru.
    /// </summary>
    public class FrmPodajNrParagonu : Form
    {
        public int nrParagonu = 0;
        private NumericUpDown nudNr;

        public FrmPodajNrParagonu(string pRejestr, int pRok, int pMies, Uprawnienia pUpr)
        {
            Text = "Podaj numer paragonu";
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Label lbl = new Label { Location = new Point(12, 12), Size = new Size(296, 20), Text = "Rejestr " + pRejestr + " " + pMies.ToString("00") + "/" + pRok.ToString() + " - numer paragonu:" };
            nudNr = new NumericUpDown { Location = new Point(12, 38), Size = new Size(120, 20), Minimum = 0, Maximum = 99999999 };
            Button btnOK = new Button { Location = new Point(136, 74), Size = new Size(84, 27), Text = "OK" };
            Button btnAnuluj = new Button { Location = new Point(224, 74), Size = new Size(84, 27), Text = "Anuluj", DialogResult = DialogResult.Cancel };
            btnOK.Click += delegate
            {
                nrParagonu = (int)nudNr.Value;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { lbl, nudNr, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }
    }
}
