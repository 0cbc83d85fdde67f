using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Korekta zasiłku (FrmPlaZasilki, CntrlKPPla.DopiszKPPlaZasilki): nowy zapis zasiłku o kolejnym numerze
    /// osoby, oznaczony jako korekta, z dniami korekty (ujemne zmniejszają zasiłek) i kwotą = stawka dzienna
    /// zwaloryzowana × dni korekty, jak CntrlKPPla.ZmienOkresKPPlaZasilki liczy kwotę okresu; nierozliczony
    /// jeszcze na liście płac.
    /// </summary>
    public class FrmPlaZasilkiKorekta : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPPla cntrl;
        private readonly KPZasChor korygowany;
        private readonly NumericUpDown nudDni = new NumericUpDown { Minimum = -366, Maximum = 366, Width = 70 };
        private KPZasChor dane;

        public FrmPlaZasilkiKorekta(Uprawnienia upr, CntrlKPPla cntrl, KPZasChor korygowany)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.korygowany = korygowany;

            Text = "Korekta zasiłku";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 140);

            Dodaj(new Label { Text = "Zasiłek " + korygowany.kodZasilku + ": " + korygowany.okrZasOd.Value.ToShortDateString() + " - " + korygowany.okrZasDo.Value.ToShortDateString(), AutoSize = true }, 12, 12);
            Dodaj(new Label { Text = "Stawka dzienna: " + (korygowany.stawkaDzZwalor ?? 0m).ToString("N2"), AutoSize = true }, 12, 38);
            Dodaj(new Label { Text = "Dni korekty:", AutoSize = true }, 12, 68);
            Dodaj(nudDni, 130, 65);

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

        /// <summary>Dni korekty wpisane w oknie.</summary>
        public int DniKorekty
        {
            get { return (int)nudDni.Value; }
            set { nudDni.Value = value; }
        }

        /// <summary>Zapis korekty po OK.</summary>
        public KPZasChor DaneWprowadzone
        {
            get { return dane; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DniKorekty == 0)
            {
                MessageBox.Show(this, "Nie podano dni korekty", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dane = UtworzKorekte(korygowany, DniKorekty,
                cntrl.DajNastepnyNrZasilkuKPPlaZasilki(KPEnumParser.DajTypUmowy(korygowany.typUmowy.ToString()), korygowany.nrEwid.Value), upr.Login);
            DialogResult = DialogResult.OK;
        }

        /// <summary>Korekta zasiłku: kopia korygowanego pod nowym numerem, z dniami i kwotą korekty.</summary>
        internal static KPZasChor UtworzKorekte(KPZasChor korygowany, int dniKorekty, int nrZasilku, string oper)
        {
            var korekta = new KPZasChor();
            foreach (var pole in typeof(KPZasChor).GetFields())
                if (!pole.IsStatic)
                    pole.SetValue(korekta, pole.GetValue(korygowany));
            korekta.nrZasilku = nrZasilku;
            korekta.czyKorekta = true;
            korekta.dniKorekty = dniKorekty;
            korekta.kwotaZasilku = Math.Round((korygowany.stawkaDzZwalor ?? 0m) * dniKorekty, 2, MidpointRounding.AwayFromZero);
            korekta.nrListyAbs = 0;
            korekta.nrListyZas = 0;
            korekta.rokMcLPAbs = "";
            korekta.rokMcLPZas = "";
            korekta.oper = oper;
            korekta.dataCzas = DateTime.Now;
            return korekta;
        }
    }
}
