using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Parametry zbiorowego wyrównania miesięcznego zasiłku do minimalnego
    /// (CntrlKPPla.KPPLA_ZASILKI_AkcjeZbiorowe_MinimalnyZASILEKMc): miesiąc rozliczenia zasiłków, składnik wyrównania
    /// (z powiązanych typu 02, ds.XSlSkPlPowiazaniaWykazPowiazanych), kwota miesięcznego minimum i czy wyrównanie jest bez podatku.
    /// </summary>
    public class FrmPlaZasilkiMinimalnyParam : Form
    {
        private readonly DSZasilekMinimalny ds;
        private readonly Infra.Formy.MiesiacRok mcRok;
        private readonly ComboBox cmbWyrownanie = new ComboBox();
        private readonly NumericUpDown numKwotaLimitu = new NumericUpDown();
        private readonly CheckBox chkBezPodatku = new CheckBox();
        private readonly ErrorProvider erp = new ErrorProvider();

        public FrmPlaZasilkiMinimalnyParam(IWin32Window rodzic, Infra.Bezpieczenstwo.Uprawnienia upr, KPPLA.CntrlKPPla cntrl, DSZasilekMinimalny ds, Infra.Formy.MiesiacRok mcRok)
        {
            this.ds = ds;
            this.mcRok = mcRok;
            Text = "Wyrównanie miesięcznego zasiłku do minimalnego";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 170);

            Dodaj(new Label { Text = "Miesiąc rozliczenia:", AutoSize = true }, 12, 15);
            mcRok.Location = new Point(170, 12);
            Controls.Add(mcRok);

            Dodaj(new Label { Text = "Składnik wyrównania:", AutoSize = true }, 12, 45);
            cmbWyrownanie.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbWyrownanie.Location = new Point(170, 42);
            cmbWyrownanie.Width = 235;
            cmbWyrownanie.DataSource = ds.XSlSkPlPowiazaniaWykazPowiazanych;
            cmbWyrownanie.ValueMember = ds.XSlSkPlPowiazaniaWykazPowiazanych.KodSkladnikaPowiazanegoColumn.ColumnName;
            cmbWyrownanie.DisplayMember = ds.XSlSkPlPowiazaniaWykazPowiazanych.NazwaSklPowColumn.ColumnName;
            Controls.Add(cmbWyrownanie);

            Dodaj(new Label { Text = "Kwota minimalna (miesięcznie):", AutoSize = true }, 12, 75);
            numKwotaLimitu.DecimalPlaces = 2;
            numKwotaLimitu.Maximum = 999999999m;
            numKwotaLimitu.ThousandsSeparator = true;
            numKwotaLimitu.Location = new Point(170, 72);
            numKwotaLimitu.Width = 120;
            Controls.Add(numKwotaLimitu);

            chkBezPodatku.Text = "Wyrównanie bez podatku";
            chkBezPodatku.AutoSize = true;
            Dodaj(chkBezPodatku, 170, 100);

            var btnOK = new Button { Text = "OK" };
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            Dodaj(btnOK, 245, 135);
            Dodaj(btnAnuluj, 330, 135);
            btnOK.Click += btnOK_Click;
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
            // Bez składnika wyrównania i bez kwoty minimum nie ma czego liczyć.
            erp.SetError(cmbWyrownanie, cmbWyrownanie.SelectedValue == null ? "Wybierz składnik wyrównania." : "");
            erp.SetError(numKwotaLimitu, numKwotaLimitu.Value <= 0 ? "Podaj kwotę minimalną." : "");
            if (cmbWyrownanie.SelectedValue == null || numKwotaLimitu.Value <= 0)
                return;
            DialogResult = DialogResult.OK;
        }

        /// <summary>Miesiąc i rok rozliczenia zasiłków.</summary>
        public Infra.Formy.MiesiacRok McRok { get { return mcRok; } }

        /// <summary>Składnik wyrównania (powiązany z zasiłkami typem 02).</summary>
        public Infra.GarmeTor.XSlSkPl Wyrownanie
        {
            get { return cmbWyrownanie.SelectedValue == null ? null : Infra.GarmeTor.XSlSkPl.DajObiekt(cmbWyrownanie.SelectedValue.ToString()); }
        }

        /// <summary>Miesięczna kwota minimalnego zasiłku.</summary>
        public decimal KwotaLimitu { get { return numKwotaLimitu.Value; } }

        /// <summary>Wyrównanie wypłacane bez podatku.</summary>
        public bool BezPodatku { get { return chkBezPodatku.Checked; } }
    }
}
