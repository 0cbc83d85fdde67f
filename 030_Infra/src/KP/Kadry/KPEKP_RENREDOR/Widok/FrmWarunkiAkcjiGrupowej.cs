using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using XM = Infra.KP.Kadry.KPEKP.Model;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Warunki akcji grupowej na harmonogramach (CntrlMenu: otwarcie / zamknięcie harmonogramów za miesiąc; okno
    /// wyboru osób KPEKP: harmonogramy i ewidencja czasu pracy): grupa umów (podstawowe / dodatkowe), rok i miesiąc
    /// oraz, gdy wymagany, numer kalendarza; komórki: te, do których operator ma uprawnienia. Po OK warunki są w WybraneWarunki.
    /// </summary>
    public class FrmWarunkiAkcjiGrupowej : Form
    {
        protected readonly Uprawnienia upr;
        private readonly ComboBox cbxGrupa = new ComboBox();
        private readonly DateTimePicker dtpMiesiac = new DateTimePicker();
        private readonly NumericUpDown nudKalendarz = new NumericUpDown();
        private readonly Label lblKalendarz = new Label();

        public FrmWarunkiAkcjiGrupowej(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "Warunki wyboru";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(380, 140);
            StatusMiesiecy = StatusMiesiacaEnum.Wszystkie;

            cbxGrupa.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxGrupa.Items.AddRange(new object[] { "P - umowy podstawowe", "D - umowy dodatkowe" });
            cbxGrupa.SelectedIndex = 0;
            dtpMiesiac.Format = DateTimePickerFormat.Custom;
            dtpMiesiac.CustomFormat = "MM.yyyy";
            dtpMiesiac.ShowUpDown = true;
            dtpMiesiac.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            nudKalendarz.Minimum = 0;
            nudKalendarz.Maximum = short.MaxValue;
            lblKalendarz.Text = "Nr kalendarza";

            Controls.Add(new Label { Text = "Grupa umów", Left = 12, Top = 15, Width = 110 });
            cbxGrupa.SetBounds(130, 12, 235, 21);
            Controls.Add(new Label { Text = "Miesiąc", Left = 12, Top = 43, Width = 110 });
            dtpMiesiac.SetBounds(130, 40, 100, 21);
            lblKalendarz.SetBounds(12, 71, 110, 18);
            nudKalendarz.SetBounds(130, 68, 100, 21);
            lblKalendarz.Visible = nudKalendarz.Visible = false;
            Button btnOk = new Button { Text = "&Ok" };
            btnOk.SetBounds(209, 105, 75, 23);
            btnOk.Click += (s, e) => Zatwierdz();
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(290, 105, 75, 23);
            Controls.AddRange(new Control[] { cbxGrupa, dtpMiesiac, lblKalendarz, nudKalendarz, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        /// <summary>Czy trzeba podać numer kalendarza (akcja na jednym miesiącu kalendarza).</summary>
        public bool WymaganyKalendarz
        {
            get { return nudKalendarz.Visible; }
            set { lblKalendarz.Visible = nudKalendarz.Visible = value; }
        }

        /// <summary>Status miesięcy, do których odnosi się akcja (podany przez wywołującego).</summary>
        public StatusMiesiacaEnum StatusMiesiecy { get; set; }

        /// <summary>Warunki zatwierdzone przyciskiem OK; null przed zatwierdzeniem.</summary>
        public XM.WarunkiAkcjiGrupowej WybraneWarunki { get; private set; }

        private void Zatwierdz()
        {
            if (WymaganyKalendarz && nudKalendarz.Value == 0)
            {
                MessageBox.Show(this, "Numer kalendarza jest wymagany.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            WybraneWarunki = new XM.WarunkiAkcjiGrupowej
            {
                GrupaUmow = (TypUmowyOPraceEnum)cbxGrupa.Text[0],
                RokMiesiac = new RokMiesiac(dtpMiesiac.Value.Year, dtpMiesiac.Value.Month),
                NrKalendarza = WymaganyKalendarz ? (int?)nudKalendarz.Value : null,
                WybraneKomorki = KomorkiZUprawnieniami()
            };
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Komórki organizacyjne, do których operator ma uprawnienia (jak przy otwarciu harmonogramu jednej osoby).</summary>
        private System.Collections.Generic.List<Infra.KP.Slowniki.KPSlKOrg> KomorkiZUprawnieniami()
        {
            var logikaWspolne = new Infra.KP.Wspolne.Logika.CntrlKPWspolne(upr);
            var komorki = new System.Collections.Generic.List<Infra.KP.Slowniki.KPSlKOrg>(logikaWspolne.DajKomorkiOrganizacyjne(Infra.GarmeTor.XKP.XKPConst.SymbolSlKOrg));
            logikaWspolne.UsunKomorkiBezUprawnien(Infra.GarmeTor.XKP.XKPConst.SymbolSlKOrg, DateTime.Now, komorki);
            return komorki;
        }
    }

    /// <summary>Warunki prezentacji harmonogramów czasu pracy wybranych osób (okno wyboru osób KPEKP).</summary>
    public class FrmWarunkiWyboruPrezentacji : FrmWarunkiAkcjiGrupowej
    {
        public FrmWarunkiWyboruPrezentacji(Uprawnienia upr) : base(upr)
        {
            Text = "Warunki prezentacji harmonogramów czasu pracy";
        }
    }

    /// <summary>Warunki ewidencji czasu pracy wybranych osób (okno wyboru osób KPEKP).</summary>
    public class FrmWarunkiWyboruCzasPracy : FrmWarunkiAkcjiGrupowej
    {
        public FrmWarunkiWyboruCzasPracy(Uprawnienia upr) : base(upr)
        {
            Text = "Warunki ewidencji czasu pracy";
        }
    }
}
