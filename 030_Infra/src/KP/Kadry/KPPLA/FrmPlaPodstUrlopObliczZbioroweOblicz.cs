using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Warunki zbiorowego przeliczenia podstaw urlopu (CntrlKPPla.KPPLA_PodstUrlop_AkcjeZbiorowe_Oblicz):
    /// składnik urlopu (algorytm 7) oraz rok i miesiąc podstawy; retOK po zatwierdzeniu istniejącego składnika.
    /// </summary>
    public class FrmPlaPodstUrlopObliczZbioroweOblicz : Form
    {
        private readonly Uprawnienia upr;
        private readonly TextBox txtSkladnik = new TextBox { Width = 90 };
        private readonly NumericUpDown nudRok = new NumericUpDown { Minimum = 1990, Maximum = 2999, Width = 70, Value = DateTime.Today.Year };
        private readonly NumericUpDown nudMc = new NumericUpDown { Minimum = 1, Maximum = 12, Width = 45, Value = DateTime.Today.Month };

        public bool retOK;
        public string retKodSklU;
        public int retRok;
        public int retMC;

        public FrmPlaPodstUrlopObliczZbioroweOblicz(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "Zbiorowe przeliczenie podstaw urlopu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(330, 120);

            Dodaj(new Label { Text = "Składnik urlopu:", AutoSize = true }, 12, 15);
            Dodaj(txtSkladnik, 130, 12);
            Dodaj(new Label { Text = "Rok i miesiąc:", AutoSize = true }, 12, 45);
            Dodaj(nudRok, 130, 42);
            Dodaj(nudMc, 205, 42);

            var btnOK = new Button { Text = "Oblicz" };
            btnOK.Click += btnOK_Click;
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            Dodaj(btnOK, 160, 85);
            Dodaj(btnAnuluj, 245, 85);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Dodaj(Control kontrolka, int x, int y)
        {
            kontrolka.Location = new Point(x, y);
            Controls.Add(kontrolka);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string kod = txtSkladnik.Text.Trim();
            if (kod.Length == 0 || !XSlSkPl.CzyIstnieje(kod))
            {
                MessageBox.Show(this, "Nie wskazano składnika urlopu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            retOK = true;
            retKodSklU = kod;
            retRok = (int)nudRok.Value;
            retMC = (int)nudMc.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
