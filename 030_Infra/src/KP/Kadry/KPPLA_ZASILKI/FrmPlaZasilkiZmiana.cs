using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Zmiana danych zasiłku (FrmPlaZasilki, CntrlKPPla.ZmienKPPlaZasilki): kod zasiłku i data ciągłości
    /// podstawy w absencji zasiłku (KPAbsenc.DCiagPodstawy). Zmiana tej daty wymaga przeliczenia podstawy,
    /// o czym okno wywołujące mówi, gdy CzyZmienionoDateCiaglosciPodstawy.
    /// </summary>
    public class FrmPlaZasilkiZmiana : Form
    {
        private readonly Uprawnienia upr;
        private readonly KPZasChor zasilek;
        private readonly KPAbsenc absencja;
        private readonly TextBox txtKodZasilku = new TextBox { Width = 80 };
        private readonly DateTimePicker dtpCiagPodstawy = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
        private bool czyZmienionoDate;

        public FrmPlaZasilkiZmiana(Uprawnienia upr, CntrlKPPla cntrl, KPZasChor zasilek)
        {
            this.upr = upr;
            this.zasilek = zasilek;
            absencja = KPAbsenc.DajObiekt(zasilek.typUmowy, zasilek.nrEwid, zasilek.nrAbsencji);

            Text = "Zmiana zasiłku";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 140);

            Dodaj(new Label { Text = "Okres zasiłku: " + zasilek.okrZasOd.Value.ToShortDateString() + " - " + zasilek.okrZasDo.Value.ToShortDateString(), AutoSize = true }, 12, 12);
            Dodaj(new Label { Text = "Kod zasiłku:", AutoSize = true }, 12, 42);
            txtKodZasilku.Text = zasilek.kodZasilku;
            Dodaj(txtKodZasilku, 170, 39);
            Dodaj(new Label { Text = "Data ciągłości podstawy:", AutoSize = true }, 12, 72);
            dtpCiagPodstawy.Value = (absencja != null && absencja.dCiagPodstawy.HasValue ? absencja.dCiagPodstawy.Value : zasilek.okrZasOd.Value).Date;
            dtpCiagPodstawy.Enabled = absencja != null;
            Dodaj(dtpCiagPodstawy, 170, 69);

            var btnOK = new Button { Text = "OK" };
            btnOK.Click += btnOK_Click;
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            Dodaj(btnOK, 170, 105);
            Dodaj(btnAnuluj, 255, 105);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Dodaj(Control kontrolka, int x, int y)
        {
            kontrolka.Location = new Point(x, y);
            Controls.Add(kontrolka);
        }

        public KPZasChor DaneWprowadzone
        {
            get { return zasilek; }
        }

        /// <summary>Absencja zasiłku z datą ciągłości podstawy z okna; null, gdy zasiłek nie ma absencji.</summary>
        public KPAbsenc DaneWprowadzoneAbsenc
        {
            get { return absencja; }
        }

        public bool CzyZmienionoDateCiaglosciPodstawy
        {
            get { return czyZmienionoDate; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtKodZasilku.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Nie podano kodu zasiłku", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            zasilek.kodZasilku = txtKodZasilku.Text.Trim();
            zasilek.oper = upr.Login;
            zasilek.dataCzas = DateTime.Now;
            if (absencja != null)
            {
                czyZmienionoDate = absencja.dCiagPodstawy != dtpCiagPodstawy.Value.Date;
                absencja.dCiagPodstawy = dtpCiagPodstawy.Value.Date;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
