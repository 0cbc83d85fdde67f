/*
 * Shows a modal dialog that builds a KPKOPUprZawod record for a given nrEwid. Callers pick the
 * mode through Dopisz (empty form) or Modyfikuj (form filled from an existing record); each fills
 * the "{0}" in the title and blocks until the dialog closes. The entity-name box gets autocomplete
 * entries from KPSlRozne rows matching mask "5%"; these are reloaded on Load and after a name is
 * added or searched. Only the OK handler creates the result, which callers read through the
 * KPKOPUprZawod property after an OK result.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki.KPSlRozne.Model;
using Infra.KP.Slowniki.KPSlRozne.Logika;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
	public partial class FrmXKOPEWOS_UPRZAWOD_Dopisz : Form
	{
		/// <summary>
		/// Stays 0 until Dopisz or Modyfikuj sets it; it is passed unchanged into the result
		/// record.
		/// </summary>
		private int nrEwid = 0;

		/// <summary>
		/// Assigned only in btnOk_Click, so it remains null when the dialog is cancelled.
		/// </summary>
		private Infra.KP.Dziedzinowa.KPKOPUprZawod wynik;

		private Infra.Bezpieczenstwo.Uprawnienia upr = null;
		private Infra.KP.Dziedzinowa.KPKOPUprZawod modyfikowany = null;

		public FrmXKOPEWOS_UPRZAWOD_Dopisz()
		{
			InitializeComponent();

			infraFormExtender1.ExtendForm();
 
			// Set after InitializeComponent so it replaces the designer's empty CzlonPrzed value.
			this.pskKodUprZawod.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodUprZawod;
		}

        /// <summary>
        /// upr is handed to every dictionary controller created here, and its Login is written into
        /// the result record.
        /// </summary>
        public FrmXKOPEWOS_UPRZAWOD_Dopisz(Infra.Bezpieczenstwo.Uprawnienia upr)
            : this()
        {
            this.upr = upr;
        }

		#region Publiczne interfejsy dostepu
		public Infra.KP.Dziedzinowa.KPKOPUprZawod KPKOPUprZawod
		{
			get { return this.wynik; }
		}

		public DialogResult Dopisz(int nrEwid,IWin32Window oknoRodzica)
		{
			this.nrEwid = nrEwid;
			// String.Format uses up the "{0}" from the designer title, so only the first Dopisz or
			// Modyfikuj call on an instance sets the mode word.
			this.Text = String.Format(this.Text, "dopisywanie");
			this.ShowDialog(oknoRodzica);

			return this.DialogResult;
		}

		public DialogResult Modyfikuj(Infra.KP.Dziedzinowa.KPKOPUprZawod zawod,IWin32Window oknoRodzica)
		{
			this.modyfikowany = zawod;
			this.nrEwid = (int)zawod.nrEwid;

			this.pskKodUprZawod.Text = zawod.kodUprZawod;
			// Reads dataNabycia.Value with no HasValue check, so the record passed in must carry
			// this date; an empty Nullable throws here.
			this.ideDataNabycia.Value = zawod.dataNabycia.Value;
			if (zawod.dataWaznosci.HasValue) this.ideDataWaznosci.Value = zawod.dataWaznosci.Value;
			else this.ideDataWaznosci.ValueIsDbNull = true;

			this.txtNrDokumentu.Text = zawod.nrDokumentu;
			if (zawod.dataDokum.HasValue) this.ideDataDokumentu.Value = zawod.dataDokum.Value;
			else this.ideDataDokumentu.ValueIsDbNull = true;

			this.txtNazwaPodmiotu.Text = zawod.nazwaPodmiotu;

			this.txtKomentarz.Text = zawod.komentarz;

			this.Text = String.Format(this.Text, "modyfikacja");
			this.ShowDialog(oknoRodzica);

			return this.DialogResult;
		}
		#endregion

        private void OdswiezListePodpowiedzi()
        {
            try
            {
                DSKPSlRozne dsKPSlRozne = new DSKPSlRozne();
                CntrlKPSlRozne ckpslRozne = new CntrlKPSlRozne(upr);
                // Fills the dataset with the dictionary rows matching mask "5%"; their Nazwa
                // values become the suggestion list.
                ckpslRozne.DajKPSlRozneMaska(dsKPSlRozne, "5%");

                string[] names = (from DSKPSlRozne.KPSlRozneRow row in dsKPSlRozne.KPSlRozne select row.Nazwa).ToArray();

                // Clearing before AddRange replaces the list instead of adding duplicates on each
                // refresh; if anything above throws, the empty catch leaves the previous list in
                // place.
                this.txtNazwaPodmiotu.PoleTekstowe.AutoCompleteCustomSource.Clear();
                this.txtNazwaPodmiotu.PoleTekstowe.AutoCompleteCustomSource.AddRange(names);


            }
            catch { }

        }


        private bool CzyPodanaNazwaIstnieje()
        {
            CntrlKPSlRozne ctrl = new CntrlKPSlRozne(upr);
            // A name counts as existing when a code is found for it under the same "5%" mask the
            // suggestions use.
            return ctrl.DajKodDlaNazwyIMaskiKPSlRozne("5%", this.txtNazwaPodmiotu.Text) != null;
        }

        private void DopiszNazwePodmiotu()
        {
            CntrlKPSlRozne ctrl = new CntrlKPSlRozne(upr);
            ctrl.DopiszKPSlRozneSzybko(XKPConst.KPSlRozneSymbSlowTekstyUzytkownika, this.txtNazwaPodmiotu.Text);
        }

        #region Zdarzenia kontrolek
        private void FrmXKOPEWOS_UPRZAWOD_Dopisz_Load(object sender, EventArgs e)
		{
            OdswiezListePodpowiedzi(); 
		}

        private void txtNazwaPodmiotu_DodajClick(object sender, EventArgs e)
        {
            // An empty name does nothing; if adding fails, an error dialog is shown and the
            // suggestion list is not reloaded.
            if (!String.IsNullOrEmpty(this.txtNazwaPodmiotu.Text))
            {
                bool ok=false;
                try
                {
                    DopiszNazwePodmiotu();
                    ok=true;
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                }
                if (ok)
                {
                    this.OdswiezListePodpowiedzi();
                }
            }
        }

        private void txtNazwaPodmiotu_SzukajClick(object sender, EventArgs e)
        {
            CntrlKPSlRozne ckpslRozne = new CntrlKPSlRozne(upr);
            CntrlFrmKPSlRozneTree cfrmKPSlRozneTree = new CntrlFrmKPSlRozneTree(upr, ckpslRozne);
            // Returns null when the user picks nothing, which keeps the typed text; the
            // suggestions are reloaded in both cases.
            string wybrana = cfrmKPSlRozneTree.PokazDrzewo("5%[^?]", this.txtNazwaPodmiotu.Text, this);

            if (wybrana!=null)
            {
                this.txtNazwaPodmiotu.Text = wybrana;
            }

            this.OdswiezListePodpowiedzi();
        }

        private void txtNazwaPodmiotu__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // CriticalError = false makes this a warning only, since the name is optional.
            if (!String.IsNullOrEmpty(this.txtNazwaPodmiotu.Text) && !this.CzyPodanaNazwaIstnieje())
            {
                e.ErrorMessage = "Podana nazwa nie istnieje w słowniku. Może warto ją dodać (nie jest to wymagane).";
                e.CriticalError = false;
            }

        }


        #endregion

        private void ideDataNabycia_Leave(object sender, EventArgs e)
        {
            // Commits the typed text first, so ValueIsDbNull matches what the user entered; the
            // acquisition date is copied into the document date only while that field is empty, so
            // a date already entered is kept.
            this.ideDataNabycia.UpdateValueWithCurrentText();
            if (!this.ideDataNabycia.ValueIsDbNull && this.ideDataDokumentu.ValueIsDbNull)
            {
                this.ideDataDokumentu.Value = this.ideDataNabycia.Value;
            }
        }

        private void pskKodUprZawod_OnSzukajClick(object sender, EventArgs args)
        {

            string filtr = null;

            // An empty code gives a null filter.
            if (!String.IsNullOrEmpty(this.pskKodUprZawod.Text))
            {
                filtr = this.pskKodUprZawod.Text;
            }

            string maska = XKPConst.KPSlRozneSymbSlowKodUprZawod;

            CntrlKPSlRozne ctrl = new CntrlKPSlRozne(upr);
            CntrlFrmKPSlRozne cfrm = new CntrlFrmKPSlRozne(upr, ctrl);

            KPSlRozne wybrane = cfrm.PokazSlownikZWyborem(maska, filtr, this);

            if (wybrane != null)
            {
                this.pskKodUprZawod.Text = wybrane.kod;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                if (!String.IsNullOrEmpty(this.txtNazwaPodmiotu.Text) && !CzyPodanaNazwaIstnieje())
                {
                    DialogResult dr;
                    dr = (MessageBox.Show(
                            "Podana nazwa podmiotu: \"" + this.txtNazwaPodmiotu.Text + "\" nie istnieje w słowniku tekstów użytkownika. Czy chcesz ją dodać aby móc jej użyć później? Dodanie pozycji do słownika nie jest wymagane.",
                            "Nazwa podmiotu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));

                    // Cancel returns and keeps the dialog open; No saves without adding the name;
                    // Yes tries to add it, and a failure is only reported while saving continues.
                    if (dr == DialogResult.Cancel) return;
                    if (dr == DialogResult.Yes)
                    {
                        try
                        {
                            DopiszNazwePodmiotu();
                        }
                        catch (Exception ex)
                        {
                            OknaDialogowe.ErrorSzablon("Dodanie nazwy do słownika tekstów własnych nie powiodło się.", "Uwaga", this, ex);
                        }
                    }
                }

                DateTime? ddok = null;
                // An empty document date falls back to the acquisition date, so the record always
                // gets a document date.
                if (ideDataDokumentu.ValueIsDbNull)
                {
                    ddok = ideDataNabycia.Value.Date;
                }
                else
                {
                    ddok = ideDataDokumentu.Value.Date;
                }
               // All dates are cut to .Date, dropping any time part; an empty validity date
               // becomes null, and the current login and time are stored with the record.
               wynik = new Infra.KP.Dziedzinowa.KPKOPUprZawod( this.nrEwid, this.pskKodUprZawod.Text, ideDataNabycia.Value.Date, txtNrDokumentu.Text,
                        ddok, ideDataWaznosci.ValueIsDbNull ? null : (DateTime?) ideDataWaznosci.Value.Date, txtNazwaPodmiotu.Text,
                        txtKomentarz.Text, this.upr.Login, System.DateTime.Now);


                    // btnOk has no preset DialogResult, so OK comes only from here, and Dopisz or
                    // Modyfikuj return it after ShowDialog ends.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
    }
}
