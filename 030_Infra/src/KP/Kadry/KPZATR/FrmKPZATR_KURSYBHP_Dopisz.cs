/*
 * Shows a modal dialog that collects one BHP course record for an employee contract: course code,
 * course date, certificate number, next course code and date, and entity name. Callers open it
 * through Dopisz for a blank form or Modyfikuj for a prefilled one. Both store the contract key
 * fields, fill the title's {0} placeholder and block in ShowDialog. After OK the new record is
 * read from the KPKOPKursBHP property. The entity name field's autocomplete list is loaded from
 * the KPSlRozne entries under mask "5%". That list is loaded on load and again after the name is
 * added or searched. A name missing from that dictionary is allowed: validation only warns about
 * it, and OK offers to add it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using XKP = Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR
{
    using Bezpieczenstwo = global::Infra.Bezpieczenstwo;
    public partial class FrmKPZATR_KURSYBHP_Dopisz : Form
    {
        /// <summary>
        /// Sets CzlonPrzed on both code pickers, which ties them to the BHP course code dictionary.
        /// The permissions constructor chains here.
        /// </summary>
        public FrmKPZATR_KURSYBHP_Dopisz()
        {
            InitializeComponent();
            this.infraFormExtender1.ExtendForm();
            this.pskKodKursu.CzlonPrzed = XKP.XKPConst.KPSlRozneSymbSlowKodKursuBHP;
            this.pskKodNastKursu.CzlonPrzed = XKP.XKPConst.KPSlRozneSymbSlowKodKursuBHP;
        }

        /// <summary>
        /// upr is handed to every dictionary controller created below, and its Login is written
        /// into the result record on OK.
        /// </summary>
        public FrmKPZATR_KURSYBHP_Dopisz(Bezpieczenstwo.Uprawnienia upr) : this()
        {
            this.upr = upr;
        }

        #region Zmienne
            /// <summary>
            /// nrEwid, typUmowy and nrUmowy are copied unchanged into the result record built in
            /// btnOk_Click.
            /// </summary>
            private Int32 nrEwid;
            private Char typUmowy;
            private String nrUmowy;
            /// <summary>
            /// Assigned only when OK passes validation, so it stays null after Cancel.
            /// </summary>
            private Dziedzinowa.KPKOPKursBHP wynik;
            private Bezpieczenstwo.Uprawnienia upr;
            private Dziedzinowa.KPKOPKursBHP modyfikowany;
        #endregion

        #region Własności
            public Dziedzinowa.KPKOPKursBHP KPKOPKursBHP                       { get { return this.wynik; } }
        #endregion

        /// <summary>
        /// String.Format consumes the {0} placeholder in the title, so a second Dopisz or Modyfikuj
        /// on the same instance leaves the title unchanged. The result is OK only through
        /// btnOk_Click; the cancel button gives Cancel.
        /// </summary>
        public DialogResult Dopisz(Int32 nrEwid, Char typUmowy, String nrUmowy, IWin32Window oknoRodzica)
        {
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.Text = String.Format(this.Text, "dopisywanie");
            this.ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        /// <summary>
        /// nrEwid, typUmowy and dataKursu are read with .Value, so they must be set in kursBHP. The
        /// next course date is copied only when present; otherwise the editor stays empty and OK
        /// turns it back into null. The edited values come back as a new object through
        /// KPKOPKursBHP.
        /// </summary>
        public DialogResult Modyfikuj(Dziedzinowa.KPKOPKursBHP kursBHP, IWin32Window oknoRodzica)
        {
            this.modyfikowany = kursBHP;
            this.nrEwid = kursBHP.nrEwid.Value;
            this.typUmowy = kursBHP.typUmowy.Value;
            this.nrUmowy = kursBHP.nrUmowy;
            this.pskKodKursu.Text = kursBHP.kodKursu;
            this.ideDataKursu.Value = kursBHP.dataKursu.Value;
            this.txtNrSwiadectwa.Text = kursBHP.nrSwiadectwa;
            this.pskKodNastKursu.Text = kursBHP.kodNastKursu;
            if (kursBHP.dataNastKursu != null) this.ideDataNastKursu.Value = kursBHP.dataNastKursu.Value;
            this.txtNazwaPodmiotu.Text = kursBHP.nazwaPodmiotu;
            this.Text = String.Format(this.Text, "modyfikacja");
            this.ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        /// <summary>
        /// Clears and refills the suggestion source. Any exception is swallowed so the form can
        /// still open, and the list is left cleared or unchanged.
        /// </summary>
        private void OdswiezListePodpowiedzi()
        {
            try
            {
                Slowniki.KPSlRozne.Model.DSKPSlRozne ds = new Slowniki.KPSlRozne.Model.DSKPSlRozne();
                Slowniki.KPSlRozne.Logika.CntrlKPSlRozne cntrlKPSlRozne = new Slowniki.KPSlRozne.Logika.CntrlKPSlRozne(this.upr);
                // The same "5%" mask is used by CzyPodanaNazwaIstnieje, so the suggestions and the
                // existence check cover the same entries.
                cntrlKPSlRozne.DajKPSlRozneMaska(ds, "5%");
                String[] tablicaZrodlo = (from Slowniki.KPSlRozne.Model.DSKPSlRozne.KPSlRozneRow row in ds.KPSlRozne
                                          select row.Nazwa).ToArray();
                this.txtNazwaPodmiotu.PoleTekstowe.AutoCompleteCustomSource.Clear();
                this.txtNazwaPodmiotu.PoleTekstowe.AutoCompleteCustomSource.AddRange(tablicaZrodlo);
            }
            catch (Exception) 
            {
                //Nic nie rób, bo wyjątek zostanie zgłoszony przez cały formularz
            }
        }

        private Boolean CzyPodanaNazwaIstnieje()
        {
            // Sprawdzanie czy podana nazwa istnieje
            Slowniki.KPSlRozne.Logika.CntrlKPSlRozne cntrlKPSlRozne = new Slowniki.KPSlRozne.Logika.CntrlKPSlRozne(this.upr);
            // A name counts as existing when the code lookup for it under "5%" returns non-null.
            return (cntrlKPSlRozne.DajKodDlaNazwyIMaskiKPSlRozne("5%", this.txtNazwaPodmiotu.Text) != null)?true:false;
        }

        private void DopiszNazwePodmiotu()
        {
            Slowniki.KPSlRozne.Logika.CntrlKPSlRozne cntrlKPSlRozne = new Slowniki.KPSlRozne.Logika.CntrlKPSlRozne(upr);
            // Any exception goes to the caller, and each caller shows its own message.
            cntrlKPSlRozne.DopiszKPSlRozneSzybko(XKP.XKPConst.KPSlRozneSymbSlowTekstyUzytkownika, txtNazwaPodmiotu.Text);
        }

        private void FrmKPZATR_KURSYBHP_Dopisz_Load(Object sender, EventArgs e)
        {
            this.OdswiezListePodpowiedzi();
        }

        /// <summary>
        /// Opens the BHP course code picker at the current code, or with null when the field is
        /// empty. A null result, meaning nothing was picked, keeps the existing text.
        /// pskKodNastKursu_OnSzukajClick does the same for the next course code.
        /// </summary>
        private void pskKodKursu_OnSzukajClick(Object sender, EventArgs args)
        {
            String startowyKod = null;
            if (!String.IsNullOrEmpty(this.pskKodKursu.Text))
            {
                startowyKod = this.pskKodKursu.Text;
            }

            String maska = XKP.XKPConst.KPSlRozneSymbSlowKodKursuBHP;
            Slowniki.KPSlRozne.Logika.CntrlKPSlRozne cntrlKPSlRozne = new Slowniki.KPSlRozne.Logika.CntrlKPSlRozne(this.upr);
            Slowniki.KPSlRozne.Logika.CntrlFrmKPSlRozne cntrlFrmKPSlRozne = new Slowniki.KPSlRozne.Logika.CntrlFrmKPSlRozne(upr, cntrlKPSlRozne);

            Dziedzinowa.KPSlRozne wybranyKodObslugi = cntrlFrmKPSlRozne.PokazSlownikZWyborem(maska, startowyKod, this);
            if (wybranyKodObslugi != null)
            {
                this.pskKodKursu.Text = wybranyKodObslugi.kod;
            }
        }

        private void pskKodNastKursu_OnSzukajClick(Object sender, EventArgs args)
        {
            String startowyKod = null;
            if (!String.IsNullOrEmpty(this.pskKodNastKursu.Text))
            {
                startowyKod = this.pskKodNastKursu.Text;
            }

            String maska = XKP.XKPConst.KPSlRozneSymbSlowKodKursuBHP;
            Slowniki.KPSlRozne.Logika.CntrlKPSlRozne cntrlKPSlRozne = new Slowniki.KPSlRozne.Logika.CntrlKPSlRozne(this.upr);
            Slowniki.KPSlRozne.Logika.CntrlFrmKPSlRozne cntrlFrmKPSlRozne = new Slowniki.KPSlRozne.Logika.CntrlFrmKPSlRozne(upr, cntrlKPSlRozne);

            Dziedzinowa.KPSlRozne wybranyKodObslugi = cntrlFrmKPSlRozne.PokazSlownikZWyborem(maska, startowyKod, this);
            if (wybranyKodObslugi != null)
            {
                this.pskKodNastKursu.Text = wybranyKodObslugi.kod;
            }
        }

        /// <summary>
        /// An empty name does nothing. After a successful add, the field's errors are cleared and
        /// the suggestions are reloaded so the new name appears. On failure, only the error dialog
        /// is shown.
        /// </summary>
        private void txtNazwaPodmiotu_DodajClick(object sender, EventArgs e)
        {
            if ((!String.IsNullOrEmpty(txtNazwaPodmiotu.Text)))
            {
                Boolean sukces = false;
                try
                {
                    this.DopiszNazwePodmiotu();
                    sukces = true;
                }
                catch (Exception exc)
                {
                    Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, exc);
                }
                if (sukces)
                {
                    txtNazwaPodmiotu._ClearErrors();
                    this.OdswiezListePodpowiedzi();
                }
            }
        }

        private void txtNazwaPodmiotu_SzukajClick(object sender, EventArgs e)
        {
            Slowniki.KPSlRozne.Logika.CntrlKPSlRozne cntrlKPSlRozne = new Slowniki.KPSlRozne.Logika.CntrlKPSlRozne(this.upr);
            Slowniki.KPSlRozne.Logika.CntrlFrmKPSlRozneTree cntrlFrmKPSlRozneTree = new Slowniki.KPSlRozne.Logika.CntrlFrmKPSlRozneTree(this.upr, cntrlKPSlRozne);

            // The tree uses mask "5%[^?]", not the "5%" used for suggestions. The suggestions are
            // reloaded whether or not a name was chosen.
            string stringWybrany = cntrlFrmKPSlRozneTree.PokazDrzewo("5%[^?]", txtNazwaPodmiotu.Text, this);

            if (stringWybrany != null)
            {
                txtNazwaPodmiotu.Text = stringWybrany;
            }
            OdswiezListePodpowiedzi();
        }

        /// <summary>
        /// An unknown non-empty name gets a message marked non-critical. Empty names are not
        /// checked.
        /// </summary>
        private void txtNazwaPodmiotu__CustomValidation(Object sender, Formy.CustomValidationEventArgs e)
        {
            if (!String.IsNullOrEmpty(this.txtNazwaPodmiotu.Text))
            {
                if (!CzyPodanaNazwaIstnieje())
                {
                    e.CriticalError = false;
                    e.ErrorMessage = "Podana nazwa nie istnieje w słowniku. Może warto ją dodać (nie jest to wymagane).";
                }
            }
        }

        private void btnOk_Click(Object sender, EventArgs e)
        {
            // If form validation fails, nothing happens and the dialog stays open.
            if (Formy.InfraFormExtender.Validate(this))
            {
                if (!String.IsNullOrEmpty(this.txtNazwaPodmiotu.Text))
                {
                    if (!CzyPodanaNazwaIstnieje())
                    {
                        // Yes adds the name and then saves, No saves without adding, and Cancel
                        // returns with the dialog still open. If the add fails, only a warning is
                        // shown and the record is still saved.
                        DialogResult res = MessageBox.Show("Podana nazwa podmiotu: \"" + this.txtNazwaPodmiotu.Text + "\" nie istnieje w słowniku tekstów użytkownika. Czy chcesz ją dodać aby móc jej użyć później? Dodanie pozycji do słownika nie jest wymagane.",
                            "Nazwa podmiotu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (res == DialogResult.Cancel)
                        {
                            return;
                        }
                        else if (res == DialogResult.Yes)
                        {
                            try
                            {
                                this.DopiszNazwePodmiotu();
                            }
                            catch (Exception exc)
                            {
                                Standardy.OknaDialogowe.ErrorSzablon("Dodanie nazwy do słownika tekstów własnych nie powiodło się.", "Uwaga", this, exc);
                            }
                        }
                    }
                }
                // The course date is cut to its Date part, and the next course date becomes null
                // when its editor is empty. The user's login and the current time are stamped in.
                this.wynik = new Dziedzinowa.KPKOPKursBHP(this.nrEwid, this.typUmowy, this.nrUmowy, this.ideDataKursu.Value.Date,
                    this.pskKodKursu.Text, (this.ideDataNastKursu.ValueIsDbNull) ? (DateTime?)null : this.ideDataNastKursu.Value,
                    this.pskKodNastKursu.Text, this.txtNrSwiadectwa.Text, this.txtNazwaPodmiotu.Text,
                    upr.Login, DateTime.Now);
                // btnOk sets no DialogResult itself, so the form closes with OK only after this
                // line runs.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
