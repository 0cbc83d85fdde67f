using System;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dopisanie / zmiana tytułu ubezpieczenia ZUS: kod tytułu (klucz, przy zmianie stały) i nazwa, oba wymagane.
    /// </summary>
    public class SLTytUzusDopisz : Form
    {
        private readonly KPSlTytUZUS kpsltytuzus;
        private readonly TrybPracyDopiszModyfikujEnum tryb;
        private readonly TextBox txtKod = new TextBox { Name = "txtKod", MaxLength = 6 };
        private readonly TextBox txtNazwa = new TextBox { Name = "txtNazwa", MaxLength = 100 };

        public SLTytUzusDopisz(CntrlKPSLTytUZUS cntrl, TrybPracyDopiszModyfikujEnum tryb, KPSlTytUZUS kpsltytuzus)
        {
            this.kpsltytuzus = kpsltytuzus;
            this.tryb = tryb;
            Text = tryb == TrybPracyDopiszModyfikujEnum.dopisz ? "Tytuł ubezpieczenia ZUS - dopisanie" : "Tytuł ubezpieczenia ZUS - zmiana";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(470, 110);
            Controls.Add(new Label { Text = "Kod tytułu", Left = 12, Top = 15, Width = 120 });
            txtKod.SetBounds(140, 12, 80, 21);
            Controls.Add(new Label { Text = "Nazwa", Left = 12, Top = 45, Width = 120 });
            txtNazwa.SetBounds(140, 42, 318, 21);
            Controls.Add(txtKod);
            Controls.Add(txtNazwa);
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Left = 290, Top = 76, Width = 80 };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 378, Top = 76, Width = 80, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            txtKod.Text = kpsltytuzus.kodUbZUS;
            txtNazwa.Text = kpsltytuzus.nazwa;
            txtKod.ReadOnly = tryb != TrybPracyDopiszModyfikujEnum.dopisz;
        }

        /// <summary>Tytuł z pól okna (po OK).</summary>
        public KPSlTytUZUS kPSlTytUZus
        {
            get { return kpsltytuzus; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string kod = txtKod.Text.Trim();
            if (kod.Length == 0 || txtNazwa.Text.Trim().Length == 0)
            {
                OknaDialogowe.WarningSzablon("Kod i nazwa tytułu ubezpieczenia są wymagane.");
                return;
            }
            if (tryb == TrybPracyDopiszModyfikujEnum.dopisz && KPSlTytUZUS.CzyIstnieje(kod))
            {
                OknaDialogowe.WarningSzablon("Tytuł ubezpieczenia o kodzie " + kod + " już istnieje.");
                return;
            }
            kpsltytuzus.kodUbZUS = kod;
            kpsltytuzus.nazwa = txtNazwa.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
