/*
 * Shows the summary of one contract in a row of labels, lets the user pick another contract
 * through a dialog, and takes part in form validation. Setting WybranaUmowaId goes through
 * PobierzUmowe, which fetches the data with KPKUPiC.DajKrotkieDaneUmowy, sets the person number
 * and then hands the data to WybranaUmowaWew. That setter raises WybranaUmowaChanged and refills
 * the labels and tooltips in PrzepiszDaneUmowy. Setting WybranaOsoba to a new number raises
 * WybranaOsobaChanged and clears the contract. For validation, _IsOk picks one of three error
 * providers, and OdswiezErrorProvider shows the text on that provider alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Zbiory;
using Infra.Typy;

using Infra.KP.Dziedzinowa;
using Infra.KP.Wspolne.Model;
using Infra.KP.Wspolne;

using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Komponent
{
	[InitUpr]
	public partial class UCWarunkiUmowyPanel : UserControl , IKontrolkaDoWalidacji
	{
		[Browsable(false)]
		public Uprawnienia Uprawnienia 
		{
			get { return upr; }
			set { upr = value; }
		}
		/// <summary>
		/// Static, so the instance property and SetUprawnienia read and write one value shared by
		/// every panel in the process.
		/// </summary>
		private static Uprawnienia upr;
		
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		
		public UCWarunkiUmowyPanel()
		{
			InitializeComponent();
			labelKomunikat.ForeColor = XKPDefaults.PayAttentionMessageColor;
		}
		
		[Browsable(false)]
		public UmowaIdentyfikator WybranaUmowaId
		{
			get
			{
				// The contract type is passed through ToString and KPEnumParser to turn it into
				// the enum that the identifier uses.
				if (daneUmowy != null)
					return new UmowaIdentyfikator() { NrEwid = daneUmowy.NrEwid, NrUmowy = daneUmowy.NrUmowy, TypUmowy = KPEnumParser.DajTypUmowy(daneUmowy.TypUmowy.ToString())};
				return null;		
			}
			set
			{
				// The getter builds a new identifier on each call, so the fetch is skipped only as
				// far as UmowaIdentyfikator's Equals matches it to value. Assigning null while
				// nothing is shown does nothing, while assigning null over a shown contract clears
				// it.
				if (!Equals(WybranaUmowaId, value))
					PobierzUmowe(value);
			}
		}
		
		[Browsable(false)]
		public KrotkieDaneUmowy WybranaUmowa { 
			get { 
				if (daneUmowy != null)
					return (KrotkieDaneUmowy)daneUmowy.Clone();
				return null;
			} 
			set {
				// Unlike WybranaUmowaId, this takes the given data as it is, with no fetch, and
				// leaves WybranaOsoba unchanged.
				WybranaUmowaWew = value;
			}
		}
		private KrotkieDaneUmowy daneUmowy;
		
		[Browsable(false)]
		public int? WybranaOsoba { 
			get {
				return nrEwid; 
			} 
			set {
				// Assigning the current number does nothing. Otherwise WybranaOsobaChanged fires
				// first, and then the contract is cleared, which raises WybranaUmowaChanged only
				// if a contract was shown.
				if (nrEwid != value)
				{
					WybranaOsobaWew = value; 
					WybranaUmowa = null;
				}
			} 
		}
		private int? nrEwid;
		
		
		[DefaultValue(null)]
		[Category("Infra"), Description("Okresla przedzial czasu w ktorych musza byc wazne umowy dla wykazu umow dostepnych pod helpem.")]
		public PrzedzialCzasu WykazUmowPrzedzialCzasu
		{
			get { return wykazUmowPrzedzialCzasu; }
			set
			{
				if (!Equals(wykazUmowPrzedzialCzasu, value))
					wykazUmowPrzedzialCzasu = value;
			}
		}
		private PrzedzialCzasu wykazUmowPrzedzialCzasu;
		

		[DefaultValue(null)]
		[Category("Infra"), Description("Okresla typ umowy o prace (podstawowa / dodatkowa) dla umow dostepnych z wykazu umow pod helpem.")]
		public TypUmowyOPraceEnum? WykazUmowTypUmowyOPrace
		{
			get { return wykazTypUmowyOPrace; }
			set
			{
				if (wykazTypUmowyOPrace != value)
					wykazTypUmowyOPrace = value;
			}
		}
		private TypUmowyOPraceEnum? wykazTypUmowyOPrace;
		

		[DefaultValue(null)]
		[Category("Infra"), Description("Okresla typ umowy (o prace / cywilnoprawna) dla umow dostepnych z wykazu umow pod helpem.")]
		public TypUmowyEnum? WykazUmowTypUmowy
		{
			get { return wykazTypUmowy; }
			set
			{
				if (wykazTypUmowy != value)
					wykazTypUmowy = value;
			}
		}
		private TypUmowyEnum? wykazTypUmowy;
		
		
		[DefaultValue(true)]
		[Category("Infra"), Description("Określa czy przycisk wykazu umów jest widoczny")]
		public bool HelpButtonWidoczny
		{
			get { return helpButton.Visible; }
			// panelPrawy is docked right and is 31 px wide, so hiding it as well gives the table
			// the full width instead of leaving an empty strip.
			set { helpButton.Visible = value; panelPrawy.Visible = value; }
		}
		
		[DefaultValue(true)]
		[Category("Infra"), Description("Określa czy po wcisniecu przyciku help'a mozna zmienic umowe")]
		public bool HelpMoznaZmienicUmowe
		{
			get { return helpMoznaZmienicUmowe; }
			set { helpMoznaZmienicUmowe = value; }
		}
		private bool helpMoznaZmienicUmowe = true;
		
		
		[Description("Zdarzenie po zmianie wlasciwosci WybranaUmowa")]
		public event EventHandler WybranaUmowaChanged;
		
		[Category("Infra"), Description("Zdarzenie po zmianie wlasciwosci WybranaOsoba")]
		public event EventHandler WybranaOsobaChanged;
		
	
		public void OdswiezBiezacaUmowe()
		{
			// Fetches the current contract again by its identifier. With no contract shown this
			// passes null, which only hides the message.
			PobierzUmowe(this.WybranaUmowaId);
		}
		
		
		public void PokazKomunikatBrakUmowy()
		{
			PokazKomunikat(KomunikatyKP.KPZATR.KP015);
		}
		
		public void PokazKomunikatBrakUmowyKryteria()
		{
			PokazKomunikat(KomunikatyKP.KPZATR.KP022);
		}
		
		public void PokazKomunikat(string tresc)
		{
			// The message stays visible until the next PobierzUmowe or contract change, because
			// both of these call UkryjKomunikaty.
			labelKomunikat.Text = tresc;
			labelKomunikat.Visible = true;
		}
		
		#region Validation
		
        [Category("Infra"), Description("Nazwa, pod jaka kontrolka funkcjonuje na formie"), DefaultValue("")]
        public virtual string _NazwaPola
        {
            get { return nazwaPola; }
            set
            {
                if (nazwaPola != value)
                {
                    nazwaPola = value;
                }
            }
        }

        [Category("Infra"), Description("Czy pole musi byc wypelnione"), DefaultValue(false)]
        public virtual bool _Wymagane
        {
            get { return wymagane; }
            set
            {
                if (wymagane != value)
                {
                    wymagane = value;
                }
            }
        }

        [DefaultValue(false)]
        [Category("Infra"), Description("Czy przeprowadzac automatyczna walidacje kontroli gdy straci focus i przy wywolanu InfraFormExtender.Validate(Form)")]
        public bool WalidacjaAutomatyczna
        {
            get { return walidacjaAutomatyczna; }
            set
            {
                if (walidacjaAutomatyczna != value)
                {
                    walidacjaAutomatyczna = value;
                }
            }
        }
		
		[Category("INFRA")]
		public event ValidateControl _CustomValidation;
        
        public bool _IsOk()
        {
            bool error = false;
            _ClearErrors();
            // The required check comes first, and _CustomValidation runs only when that check
            // passes. For example, a required field with no contract gets the required icon, and
            // the custom handler is not called.
            if (wymagane && (WybranaUmowa == null))
            {
                error = true;
                aktywnyErrorProvider = erpWymagany;
                errorProviderText = "To pole jest wymagane";
                OdswiezErrorProvider();
            }
            else if (_CustomValidation != null)
            {
                CustomValidationEventArgs e = new CustomValidationEventArgs();
                _CustomValidation(this, e);
                if (!string.IsNullOrEmpty(e.ErrorMessage))
                {
                    if (e.CriticalError)
                    {
                        error = true;
                        aktywnyErrorProvider = erpBlad;
                    }
                    else
                    {
                        // A non-critical message shows the info icon but leaves error false, so
                        // _IsOk still returns true.
                        aktywnyErrorProvider = erpInfo;
                    }
                    errorProviderText = e.ErrorMessage;
                    OdswiezErrorProvider();
                }
            }
            return !error;
        }

        public void _ClearErrors()
        {
            aktywnyErrorProvider = null;
            OdswiezErrorProvider();
        }

        public string _GetDialogBoxErrorMessage()
        {
            // _ClearErrors does not reset errorProviderText, so after a passing validation this
            // still returns the previous message.
            return nazwaPola + " : " + errorProviderText;
        }

        public void RejestrujKontrolke()
        {
            // Registration happens only at run time, not in the designer, and any exception from
            // it is swallowed so the caller never fails.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                try
                {
                    InfraFormExtender.DodajDoListy(this, this.FindForm());
                }
                catch { }
            }
        }

        public void WyrejestrujKontrolke()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                try
                {
                    InfraFormExtender.UsunZListy(this, this.FindForm());
                }
                catch { }
            }
        }
		
		private void UCWarunkiUmowyPanel_VisibleChanged(object sender, EventArgs e)
		{
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                // Removing and then adding leaves the control registered with whatever form
                // FindForm returns now. Setting WalidacjaAutomatyczna does not register the
                // control by itself; only a visibility change does.
                if (walidacjaAutomatyczna)
                {
                    WyrejestrujKontrolke();
                    RejestrujKontrolke();
                }
            }
		}
        #endregion        
        
		#region Prywatne

        private string errorProviderText = String.Empty;
        private Icon ikona;
        private string nazwaPola = "";
		
		private ErrorProvider aktywnyErrorProvider;
        private bool wymagane;
        private bool walidacjaAutomatyczna;

		private void OdswiezErrorProvider()
		{
			// ikona is kept when the active provider becomes null, so DajIkoneBledu keeps
			// returning the last icon shown.
			if (aktywnyErrorProvider != null)
				ikona = aktywnyErrorProvider.Icon;
			// Each branch puts the text on exactly one provider and empties the other two, so at
			// most one icon is shown at a time. A null provider empties all three.
			if (aktywnyErrorProvider == erpBlad)
			{
				erpBlad.SetError(this, errorProviderText);
				erpWymagany.SetError(this, String.Empty);
                erpInfo.SetError(this, String.Empty);
			}
			else if (aktywnyErrorProvider == erpWymagany)
			{
				erpBlad.SetError(this, String.Empty);
				erpWymagany.SetError(this, errorProviderText);
                erpInfo.SetError(this, String.Empty);
			}
			else if (aktywnyErrorProvider == erpInfo)
			{
				erpBlad.SetError(this, String.Empty);
				erpWymagany.SetError(this, String.Empty);
                erpInfo.SetError(this, errorProviderText);
			}
			else
			{
				erpBlad.SetError(this, String.Empty);
				erpWymagany.SetError(this, String.Empty);
                erpInfo.SetError(this, String.Empty);
			}
		}
        
        public Icon DajIkoneBledu()
        {
            return this.ikona;
        }
        
        /// <summary>
        /// Przepisuje nr ewidencyjny osobowy
        /// z jednoczesnym wywolaniem zdarzenia
        /// </summary>
        private int? WybranaOsobaWew
        {
        	get
        	{
        		return nrEwid;
        	}
        	
        	set
        	{
        		if (nrEwid != value)
        		{
        			nrEwid = value;
        			OnWybranaOsobaChanged();
        		}
			
        	}
        }
        
        private KrotkieDaneUmowy WybranaUmowaWew
        {
        	get
        	{
        		return daneUmowy;
        	}
        	
        	set
        	{
        		// WybranaUmowaChanged is raised before PrzepiszDaneUmowy, so handlers that read
        		// the labels still see the old text, while WybranaUmowa already returns the new
        		// data.
        		if (!Equals(daneUmowy, value))
        		{
        			daneUmowy = value;
		        	OnWybranaUmowaChanged();
					PrzepiszDaneUmowy();
        		}
        	}
        }
		
		protected void OnWybranaUmowaChanged()
		{
			if (WybranaUmowaChanged != null)
				WybranaUmowaChanged(this, EventArgs.Empty);
		}
		
		protected void OnWybranaOsobaChanged()
		{
			if (WybranaOsobaChanged != null)
				WybranaOsobaChanged(this, EventArgs.Empty);
		}
		
		private void PrzepiszDaneUmowy()
		{
			// Hides the message on every refill, including when the contract is cleared.
			UkryjKomunikaty();
			
			if (daneUmowy != null)
			{
				labelKodNazwa.Text = daneUmowy.KodINazwaUmowy;
				labelDataOd.Text = daneUmowy.DataUmowyOd.ToShortDateString();
				if (daneUmowy.DataUmowyDo.HasValue)
					labelDataDo.Text = (daneUmowy.DataUmowyDo.Value).ToShortDateString();
				else
					labelDataDo.Text = String.Empty;
				// PodstDodat is converted through its string form into the enum, and then into its
				// description text.
				labelPodstDodat.Text = KPEnumRozszerzenia.DajOpis(KPEnumParser.DajTypUmowyOPrace(daneUmowy.PodstDodat.ToString()));
				// The end date and the way the contract ended are shown together only when
				// DataZakoncz has a value. Otherwise both are blanked, even if a
				// KodINazwaZakonczenia exists.
				if (daneUmowy.DataZakoncz.HasValue)
				{
					labelDataZakoncz.Text = daneUmowy.DataZakoncz.Value.ToShortDateString();
					labelSposobZakoncz.Text = daneUmowy.KodINazwaZakonczenia;
				}
				else
				{
					labelDataZakoncz.Text = String.Empty;
					labelSposobZakoncz.Text = String.Empty;
				}
				// The tooltips repeat the label text with a caption, since AutoEllipsis can cut
				// off long values in the narrow 80 px columns.
				tooltip.SetToolTip(labelKodNazwa, "Kod i nazwa umowy: " + labelKodNazwa.Text);
				tooltip.SetToolTip(labelDataOd, "Od dnia: " + labelDataOd.Text);
				tooltip.SetToolTip(labelDataDo, "Do dnia: " + labelDataDo.Text);
				tooltip.SetToolTip(labelPodstDodat, "Grupa umów: " + labelPodstDodat.Text);
				tooltip.SetToolTip(labelDataZakoncz, "Data zakończenia: " + labelDataZakoncz.Text);
				tooltip.SetToolTip(labelSposobZakoncz, "Sposób zakończenia: " + labelSposobZakoncz.Text);
			}
			else
			{
				labelKodNazwa.Text = String.Empty;
				labelDataOd.Text = String.Empty;
				labelDataDo.Text = String.Empty;
				labelPodstDodat.Text = String.Empty;
				labelDataZakoncz.Text = String.Empty;
				labelSposobZakoncz.Text = String.Empty;
				
				tooltip.SetToolTip(labelKodNazwa, "Brak umowy");
				tooltip.SetToolTip(labelDataOd, "Brak umowy");
				tooltip.SetToolTip(labelDataDo, "Brak umowy");
				tooltip.SetToolTip(labelPodstDodat, "Brak umowy");
				tooltip.SetToolTip(labelDataZakoncz, "Brak umowy");
				tooltip.SetToolTip(labelSposobZakoncz, "Brak umowy");
			}
		}
		
		private void PobierzUmowe(UmowaIdentyfikator umowa)
		{
			UkryjKomunikaty();
			KrotkieDaneUmowy newDaneUmowy = null;
			
			// A null identifier, or a fetch that returns null, clears the contract but leaves the
			// person unchanged.
			if (umowa != null)
			{
				newDaneUmowy = KPKUPiC.DajKrotkieDaneUmowy(umowa);
				if (newDaneUmowy != null)
					WybranaOsobaWew = newDaneUmowy.NrEwid;
			}
			
			WybranaUmowaWew = newDaneUmowy;
		}
		
		private void UkryjKomunikaty()
		{
			labelKomunikat.Visible = false;
		}
		
		#endregion

		private void helpButton_Click(object sender, EventArgs e)
		{
			// With no person set, the click does nothing, because the dialog needs a person number
			// to list contracts.
			if (nrEwid != null)
			{
				FrmWykazUmow frm = new FrmWykazUmow();
				frm.NrEwid = (int)nrEwid;
				frm.FiltrPrzedzialCzasu = this.WykazUmowPrzedzialCzasu;
				frm.WybranaUmowa = this.WybranaUmowaWew;
				frm.FiltrTypUmowyOPrace = this.wykazTypUmowyOPrace;
				frm.FiltrTypUmowy = this.wykazTypUmowy;
				frm.MoznaZmienicUmowe = this.HelpMoznaZmienicUmowe;
				if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					// Only OK applies the choice. Picking the contract that is already shown
					// raises no events, because WybranaUmowaWew compares with Equals.
					WybranaUmowaWew = frm.WybranaUmowa;
				}
				frm.Dispose();
			}
		}
	}
}
