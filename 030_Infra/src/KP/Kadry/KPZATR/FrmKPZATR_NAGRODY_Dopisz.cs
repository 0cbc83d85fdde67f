/*
 * Collects one award for a person's contract and turns it into a KPKOPNagrody that the caller
 * reads after the dialog closes. Dopisz and Modyfikuj store the contract key, fill the controls
 * and show the form modally. btnOk_Click validates the form and builds the result from the
 * controls, that key, the operator login and the current time. The award-kind combo decides
 * whether the amount can be edited, and the code field opens the KPSlRozne dictionary for picking
 * a code.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Dopisanie / modyfikacja nagrody osoby do umowy (CtrlKPZATR_NAGRODY.Dopisz, Modyfikuj): kod nagrody ze słownika
    /// KPSlRozne, data, rodzaj (pieniężna, inna), kwota i uzasadnienie; w układzie okna kar FrmKPZATR_KARY_Dopisz.
    /// </summary>
    public partial class FrmKPZATR_NAGRODY_Dopisz : Form
    {
        private int nrEwid;
        private char typUmowy;
        private string nrUmowy;
        private KPKOPNagrody wynik;
        /// <summary>
        /// Only the Uprawnienia constructor sets this field. Both the dictionary lookup and
        /// btnOk_Click read it, the latter for the login.
        /// </summary>
        private Uprawnienia upr;

        public FrmKPZATR_NAGRODY_Dopisz()
        {
            InitializeComponent();
            infraFormExtender1.ExtendForm();

            // The lookup in pskKodNagrody_OnSzukajClick passes this same award-code symbol.
            pskKodNagrody.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodNagrody;

            // The combo holds the enum values themselves. cmbRodzajNagrody_Format supplies their
            // text, and the handlers cast SelectedItem back to RodzajNagrodyEnum.
            cmbRodzajNagrody.Items.Add(RodzajNagrodyEnum.Pieniezna);
            cmbRodzajNagrody.Items.Add(RodzajNagrodyEnum.Inna);
        }

        public FrmKPZATR_NAGRODY_Dopisz(Uprawnienia upr)
            : this()
        {
            this.upr = upr;
        }

        /// <summary>Nagroda z wprowadzonych danych; null, dopóki nie zatwierdzono okna.</summary>
        public KPKOPNagrody KPKOPNagrody
        {
            get { return wynik; }
        }

        public DialogResult Dopisz(int nrEwid, char typUmowy, string nrUmowy, IWin32Window oknoRodzica)
        {
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            // The title is used as a format string, with the mode word as its only argument.
            this.Text = string.Format(this.Text, "dopisywanie");
            txtKwotaNagrody.Value = 0.00m;

            // Blocks until the form closes. btnOk_Click sets OK only after it has built the
            // result.
            ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        public DialogResult Modyfikuj(KPKOPNagrody nagroda, IWin32Window oknoRodzica)
        {
            nrEwid = nagroda.nrEwid.Value;
            typUmowy = nagroda.typUmowy.Value;
            nrUmowy = nagroda.nrUmowy;

            pskKodNagrody.Text = nagroda.kodNagrody;
            ideDataNagrody.Value = nagroda.dataNagrody.Value;
            // Only the money code maps to Pieniezna. Any other stored code, null included, shows
            // as Inna.
            cmbRodzajNagrody.SelectedItem = nagroda.rodzajNagrody == KPEnumRozszerzenia.DajKod(RodzajNagrodyEnum.Pieniezna)
                ? RodzajNagrodyEnum.Pieniezna : RodzajNagrodyEnum.Inna;
            // After the kind: choosing a non-money award zeroes the amount.
            txtKwotaNagrody.Value = nagroda.kwota ?? 0m;
            txtUzasadnienie.Text = nagroda.uzasadnienie;

            this.Text = string.Format(this.Text, "modyfikacja");

            ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        /// <summary>
        /// Rejects a typed amount above 99 999 999,99 or below zero as a critical error. For
        /// example, 100000000 fails and 99999999.99 passes. An empty (DbNull) amount passes here,
        /// and btnOk_Click stores it as 0.
        /// </summary>
        private void txtKwotaNagrody__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Pulls the text still being edited into Value, so the check sees what was typed.
            txtKwotaNagrody.UpdateValueWithCurrentText();
            if (!this.txtKwotaNagrody.ValueIsDbNull)
            {
                decimal kwota = Convert.ToDecimal(txtKwotaNagrody.Value);
                if (kwota > 99999999.99m)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Niepoprawna kwota nagrody. Maksymalna kwota nagrody to: 99 999 999,99";
                }
                else if (kwota < 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Niepoprawna kwota nagrody. Kwota nie może mieć wartości ujemnej.";
                }
            }
        }

        private void cmbRodzajNagrody_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = KPEnumRozszerzenia.DajOpis((RodzajNagrodyEnum)e.ListItem);
        }

        /// <summary>Kwotę ma tylko nagroda pieniężna; przy innej kwota jest zerowana i pole tylko do odczytu.</summary>
        private void cmbRodzajNagrody_SelectedValueChanged(object sender, EventArgs e)
        {
            // TabStop follows the editable state, so keyboard focus skips a locked amount.
            bool pieniezna = (RodzajNagrodyEnum)cmbRodzajNagrody.SelectedItem == RodzajNagrodyEnum.Pieniezna;
            txtKwotaNagrody.ReadOnly = !pieniezna;
            txtKwotaNagrody.TabStop = pieniezna;
            if (!pieniezna)
                txtKwotaNagrody.Value = 0m;
        }

        private void pskKodNagrody_OnSzukajClick(object sender, EventArgs args)
        {
            // An empty field opens the dictionary without a starting code.
            string kod = String.IsNullOrEmpty(pskKodNagrody.Text) ? null : pskKodNagrody.Text;
            CntrlFrmKPSlRozne ctrlFrm = new CntrlFrmKPSlRozne(upr, new CntrlKPSlRozne(upr));
            KPSlRozne wybrany = ctrlFrm.PokazSlownikZWyborem(XKPConst.KPSlRozneSymbSlowKodNagrody, kod, this);
            if (wybrany != null)
                pskKodNagrody.Text = wybrany.kod;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // While any validation fails, nothing is built and the form stays open.
            if (InfraFormExtender.Validate(this) == true)
            {
                // The kind is stored as its char code, the same code Modyfikuj compares against
                // when reading it back.
                char? rodzaj = KPEnumRozszerzenia.DajKod((RodzajNagrodyEnum)cmbRodzajNagrody.SelectedItem);
                // The award date loses its time part.
                wynik = new KPKOPNagrody(nrEwid, typUmowy, nrUmowy, ideDataNagrody.Value.Date, rodzaj,
                        pskKodNagrody.Text, txtKwotaNagrody.ValueIsDbNull ? 0m : Convert.ToDecimal(txtKwotaNagrody.Value), txtUzasadnienie.Text,
                        upr.Login, DateTime.Now);
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
