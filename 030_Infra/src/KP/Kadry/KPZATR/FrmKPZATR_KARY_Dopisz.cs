/*
 * Collects one penalty or distinction record for an employee contract, identified by nrEwid,
 * typUmowy and nrUmowy, in a modal dialog. The caller creates the form with Uprawnienia and then
 * calls Dopisz for a blank record or Modyfikuj to prefill from an existing KPKOPKary. Both fill
 * the title placeholder, show the dialog and return its result. On OK, the form validates its
 * fields, including the custom amount and date checks, and builds a new KPKOPKary that the
 * KPKOPKary property exposes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Standardy.LogikaFormularza;
using Infra.Sql;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPZATR
{
    public partial class FrmKPZATR_KARY_Dopisz : Form
    {
        #region Pola prywatne

        private int nrEwid;
        private char typUmowy;
        private string nrUmowy;
        /// <summary>
        /// Stays null unless OK passes validation, so callers should read it only after an OK
        /// result.
        /// </summary>
        private KPKOPKary wynik;
        private Uprawnienia upr;
        private KPKOPKary modyfikowany;

        #endregion
        public FrmKPZATR_KARY_Dopisz()
        {
            InitializeComponent();
            infraFormExtender1.ExtendForm();

            // The same dictionary symbol is passed again as the dictionary selector in
            // pskKodKary_OnSzukajClick.
            pskKodKary.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodKary;

            // Items are raw enum values: cmbRodzajKary_Format supplies their display text, and the
            // rest of the form casts SelectedItem back to RodzajNagrodyEnum.
            cmbRodzajKary.Items.Add(RodzajNagrodyEnum.KARA);
            cmbRodzajKary.Items.Add(RodzajNagrodyEnum.WYROZNIENIE);
        }

        /// <summary>
        /// OK and the dictionary lookup both read upr, so this overload is the one that supports a
        /// full save.
        /// </summary>
        public FrmKPZATR_KARY_Dopisz(Uprawnienia upr)
            : this()
        {
            this.upr = upr;
        }

        public KPKOPKary KPKOPKary
        {
            get { return wynik; }
        }

        #region Dopisz, Modyfikuj

        public DialogResult Dopisz(int nrEwid, char typUmowy, string nrUmowy,
            IWin32Window oknoRodzica)
        {
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;

            // The designer title "Kary - {0}" has one placeholder, and formatting it consumes it.
            this.Text = string.Format(this.Text, "dopisywanie");

            // Starts a new record at 0 rather than empty. An amount cleared by the user is saved
            // as 0 on OK.
            txtKwotaKary.Value = 0.00m;


            ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        public DialogResult Modyfikuj(KPKOPKary kary, IWin32Window oknoRodzica)
        {
            modyfikowany = kary;

            nrEwid = kary.nrEwid.Value;
            typUmowy = kary.typUmowy.Value;
            nrUmowy = kary.nrUmowy;

            pskKodKary.Text = kary.kodKary;
            // The nullable fields read through .Value here must hold values, or .Value throws.
            ideDataKary.Value = kary.dataKary.Value;
            
            // Any stored code other than the KARA code is shown as WYROZNIENIE. Selecting it fires
            // cmbRodzajKary_SelectedValueChanged, which locks the amount field.
            if (kary.rodzajKary.Value == KPEnumRozszerzenia.DajKod(RodzajNagrodyEnum.KARA))
            {
                cmbRodzajKary.SelectedItem = RodzajNagrodyEnum.KARA;
            } else 
            {
                cmbRodzajKary.SelectedItem = RodzajNagrodyEnum.WYROZNIENIE;
            }

            // Runs after the kind is chosen, so the stored amount replaces the 0 that the change
            // handler writes for a distinction.
            txtKwotaKary.Value = kary.kwota.Value;
            txtUzasadnienie.Text = kary.uzasadnienie;
            // With no stored expiry date, the control stays empty and is saved as null.
            if (kary.dataPrzedawnienia.HasValue)
            {
                ideDataPrzedawnienia.Value = kary.dataPrzedawnienia.Value;
            }
            
            this.Text = string.Format(this.Text, "modyfikacja");

            ShowDialog(oknoRodzica);
            return this.DialogResult;
        }
        #endregion 

        #region Zdarzenia - kontrolki standardowe

        private void txtKwotaKary__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Commits the typed text first, so the check sees what is on screen and not the last
            // committed value.
            txtKwotaKary.UpdateValueWithCurrentText();
            
            if (!this.txtKwotaKary.ValueIsDbNull)
            {
                Decimal testowanaWartosc;
                testowanaWartosc = Convert.ToDecimal(txtKwotaKary.Value);
                // Accepts 0 through 99999999.99. For example, 100000000 or -1 blocks OK, while an
                // empty field passes.
                if (testowanaWartosc > 99999999.99m)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Niepoprawna kwota kary. Maksymalna kwota kary to: 99 999 999,99";
                }
                else if (testowanaWartosc < 0)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Niepoprawna kwota kary. Kwota nie może mieć wartości ujemnej.";
                }

            }
        }

        private void ideDataPrzedawnienia__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!this.ideDataPrzedawnienia.ValueIsDbNull
             && !this.ideDataKary.ValueIsDbNull)
            {
                // Compares calendar days only, so an expiry on the penalty day itself is allowed.
                // If either date is empty, the check is skipped.
                if (this.ideDataKary.Value.Date > this.ideDataPrzedawnienia.Value.Date)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Data przedawnienia nie może być datą mniejszą od daty kary.";
                }
            }
        }

        private void cmbRodzajKary_Format(object sender, ListControlConvertEventArgs e)
        {
             RodzajNagrodyEnum rn = (RodzajNagrodyEnum)e.ListItem;

            e.Value = KPEnumRozszerzenia.DajOpis(rn);
        }

        private void cmbRodzajKary_SelectedValueChanged(object sender, EventArgs e)
        {
            if ((RodzajNagrodyEnum)cmbRodzajKary.SelectedItem == RodzajNagrodyEnum.KARA)
            {
                txtKwotaKary.ReadOnly = false;
                txtKwotaKary.TabStop = true;
            }
            else
            {
                // For a distinction the amount is forced to 0 and cannot be edited or tabbed to,
                // so a distinction is always saved with 0.
                txtKwotaKary.ReadOnly = true;
                txtKwotaKary.TabStop = false;
                txtKwotaKary.Value = (decimal)0;
            }

        }
        #endregion

        #region Zdarzenia - kontrolki niestandardowe
        private void pskKodKary_OnSzukajClick(object sender, EventArgs args)
        {
            String Kod = null;
            // An empty code is passed as null, so the dictionary opens without a starting key.
            if (!String.IsNullOrEmpty(pskKodKary.Text))
            {
                Kod = pskKodKary.Text;
            }

            String slCh = XKPConst.KPSlRozneSymbSlowKodKary;
            CntrlKPSlRozne ctrl = new CntrlKPSlRozne(upr);
            CntrlFrmKPSlRozne ctrlFrm = new CntrlFrmKPSlRozne(upr, ctrl);
            KPSlRozne wynik;
            wynik = ctrlFrm.PokazSlownikZWyborem(slCh, Kod, this);
            // A null result, for example on cancel, leaves the typed code as it was.
            if (wynik != null)
            {
                pskKodKary.Text = wynik.kod;
            }
        }
        #endregion
        #region Zdarzenia - przyciski

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs required-field checks and the custom validation handlers. On failure nothing is
            // built and the dialog stays open.
            if (InfraFormExtender.Validate(this) == true)
            {
                char? rodzajKary = KPEnumRozszerzenia.DajKod((RodzajNagrodyEnum)cmbRodzajKary.SelectedItem);
                Decimal? kwota = txtKwotaKary.ValueIsDbNull ? 0m : Convert.ToDecimal(txtKwotaKary.Value);

                // Both dates are cut to the day. The record is stamped with the user's login and
                // the current time.
                wynik = new KPKOPKary(nrEwid, typUmowy, nrUmowy, ideDataKary.Value.Date, rodzajKary,
                        pskKodKary.Text, kwota, txtUzasadnienie.Text,
                        (!ideDataPrzedawnienia.ValueIsDbNull) ? (DateTime?)(ideDataPrzedawnienia.Value.Date) : (null),
                        upr.Login, DateTime.Now);
                // Set before Close so that Dopisz and Modyfikuj return OK.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion
    }
}
