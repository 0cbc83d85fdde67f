using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using Infra.Konwersje;
using Infra.Formy;
using Infra.Formatki;
using C1.Win.C1Input.Design;
using System.Drawing;
using System.Drawing.Design;
using C1.Win.C1Input;

using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Kontrolki {
	/// <summary>
	/// <para><strong>XKPMaskTextBox.</strong></para>
	/// <para>XKPMaskTextBox jest kontrolką edycji danych typów strukturalnych XKP wykorzystywaną do wprowadzania,
	/// prezentacji i walidacji danych czasowych odnotowywanych w systemach XKP. Umożliwia wprowadzanie
	/// pozycji czasowych w formacie HH:MM i przedziałów czasowych w wymiarze lat/miesięcy/dni.</para>
	/// <para>Walidacja komponentu jest wykonywana za pomocą metody _IsOk().</para>
	/// <para>XKPMaskTextBox dziedziczy po kontrolce <see cref="C1.Win.C1Input.C1TextBox"/>.</para>
	/// </summary>
	[Serializable]
	public class XKPMaskTextBox: C1.Win.C1Input.C1TextBox, IKontrolkaDoWalidacji, ICustomTypeDescriptor {
		/// <summary>
		/// <para><strong>XKPMask enum.</strong></para>
		/// <para>Enumeracja zdefiniowana dla potrzeb kontrolki <see cref="XKPMaskTextBox"/> określająca typ maski wykorzystywanej 
		/// przez kontrolkę. Dostępne typy masek to XKPMaskEnum.None, XKPMaskEnum.TimeHHMM
		/// i XKPMaskEnum.TimeSpanYMD.</para>
		/// </summary>
		public enum XKPMaskEnum {None=0, TimeHHMM=1, TimeSpanYMD=2, GodzinyMinuty=TimeHHMM, LataMiesiace=TimeSpanYMD}
		/// <summary>Zwraca obrazek z symbolem błędu dla gwiazdki.</summary>
		public Icon DajIkoneBledu() {
			return this.ikona;	
		}
		
		/// <summary>Ikona blędu</summary>
		private System.Drawing.Icon ikona;
		/// <summary>Wskaźnik pola wymaganego.</summary>
		private System.Windows.Forms.ErrorProvider erpShowRequired;
		/// <summary>Wskaźnik błędu krytycznego.</summary>
		private System.Windows.Forms.ErrorProvider erpShowError;
		/// <summary>Wskaźnik informacji.</summary>
		private System.Windows.Forms.ErrorProvider erpShowInfo;
		/// <summary>Obsługa _PoleWymagane</summary>
		private bool _req=true;
		/// <summary>Pole informacji o błędzie</summary>
		private string errorText="Proszę wypełnić poprawną wartością.";
		/// <summary>Obsługa _NazwaPola.</summary>
		private string nazwaPola="";
		/// <summary>Tekst aktualnie wyświetlanego komunikatu o błędzie.</summary>
		private string errorProviderText="";
		/// <summary>True - kontrolka <see cref="XKPMaskTextBox"/> ma działać w modelu walidacji
		/// automatycznej, false - nie rejestruje się ona na liście walidacyjnej <see cref="InfraFormExtender"/>.</summary>
		private bool walidacjaAuto=true;
		/// <summary>Obsługa _WyswietlajBledy.</summary>
		private bool bledy = true;
		/// <summary>True - zamiana znaków na wielkie po opuszczeniu kontrolki.</summary>
		private bool _powiekszaj = false;
		/// <summary>Obsługa _MaskaINFRA.</summary>
		private bool maskaInfra = false;
		/// <summary>Obsługa EmptyText.</summary>
		private string emptyText="";
		/// <summary>Obsługa YMDPresentation.</summary>
		private PresentationYMD ymdPresentation;
		/// <summary>Obsługa XKPMask.</summary>
		private XKPMaskTextBox.XKPMaskEnum xkpMask;
		/// <summary>
		/// <para><strong>_CustomValidation event.</strong></para>
		/// <para>Zdarzenie procedury walidacji użytkownika. Wykonuje procedury zdefiniowane w ciele
		/// procedury obsługi zdarzenia w celu sprawdzenia poprawności danych bez udziału procedury _IsOK().</para>
		/// </summary>
		public event ValidateControl _CustomValidation;
		/// <summary>
		/// <para><strong>ValueXKPChanged.</strong></para>
		/// <para>Przechwycenie zmiany wartości właściwości <see cref="ValueXKP"/>.</para>
		/// </summary>
		public event System.EventHandler ValueXKPChanged;
		
		/// <summary>Konstruktor.</summary>
		public XKPMaskTextBox() {
			// The control components must exist before the handlers below can be wired.
			InitializeComponent();
			// The displayed text is kept detached from C1's own value. The control keeps its own
			// value in Value.
			base.TextDetached=true;
			// Parsing replaces C1's conversion with a value matching the XKP mask type.
			base.Parsing += new C1.Win.C1Input.ParseEventHandler(XKPMaskTextBox_Parsing);
			base.Parsed += new C1.Win.C1Input.ParseEventHandler(XKPMaskTextBox_Parsed);
		}
		
		/// <summary>Czyszczenie listy kontroli po usunięciu obiektu.</summary>
		protected override void Dispose( bool disposing )	{
			// Unregisters from the form's validation list before base disposal, while FindForm can
			// still reach the form.
			if (walidacjaAuto) WyrejestrujKontrolke();
			if (disposing && components != null) components.Dispose();
			base.Dispose( disposing );
		}
		
		// Required designer variable.
		/// <summary>Komponenty kontrolki.</summary>
		private System.ComponentModel.IContainer components;
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.
		/// <summary>Metoda InitializeComponent.</summary>
		private void InitializeComponent() {
	this.components = new System.ComponentModel.Container();
	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XKPMaskTextBox));
	this.erpShowRequired = new System.Windows.Forms.ErrorProvider(this.components);
	this.erpShowError = new System.Windows.Forms.ErrorProvider(this.components);
	this.erpShowInfo = new System.Windows.Forms.ErrorProvider(this.components);
	((System.ComponentModel.ISupportInitialize)(this.erpShowRequired)).BeginInit();
	((System.ComponentModel.ISupportInitialize)(this.erpShowError)).BeginInit();
	((System.ComponentModel.ISupportInitialize)(this.erpShowInfo)).BeginInit();
	((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
	this.SuspendLayout();
	// 
	// erpShowRequired
	// 
	this.erpShowRequired.Icon = ((System.Drawing.Icon)(resources.GetObject("erpShowRequired.Icon")));
	// 
	// erpShowError
	// 
	this.erpShowError.Icon = ((System.Drawing.Icon)(resources.GetObject("erpShowError.Icon")));
	// 
	// erpShowInfo
	// 
	this.erpShowInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("erpShowInfo.Icon")));
	// 
	// ErrorInfo
	// 
	this.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
	this.ErrorInfo.ErrorMessageCaption = "Błąd maski";
	this.ErrorInfo.ShowErrorMessage = false;
	// 
	// InfraTextBox
	// 
	this.TextChanged += new System.EventHandler(this.InfraTextBox_TextChanged);
	this.ValueChanged += new System.EventHandler(this.XKPMaskTextBox_ValueChanged);
	this.VisibleChanged += new System.EventHandler(this.InfraTextBox_VisibleChanged);
	this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InfraTextBox_KeyDown);
	this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InfraTextBox_KeyPress);
	this.Leave += new System.EventHandler(this.RequiredTextBox_Leave);
	this.Validating += new System.ComponentModel.CancelEventHandler(this.InfraTextBox_Validating);
	((System.ComponentModel.ISupportInitialize)(this.erpShowRequired)).EndInit();
	((System.ComponentModel.ISupportInitialize)(this.erpShowError)).EndInit();
	((System.ComponentModel.ISupportInitialize)(this.erpShowInfo)).EndInit();
	((System.ComponentModel.ISupportInitialize)(this)).EndInit();
	this.ResumeLayout(false);
		}
		
		// ----------------------------------------------------------------
		// ----------------- Właściwości o znaczeniu "_" ------------------
		// ----------------------------------------------------------------

			// ---------- jeżeli "true" to pole musi być wypełnione ----------
			/// <summary>
			/// <para><strong>_PoleWymagane.</strong></para>
			/// <para>Właściwość <see cref="XKPMaskTextBox"/> określająca, czy w danej kontrolce
			/// wymagane jest wprowadzenie wartości. Niewypełniona kontrolka nie przejdzie procedury
			/// walidacji wykonywanej w metodzie _IsOk().</para>
			/// <para>True - pole wprowadzania wartości jest wymagane, false - treść kontrolki jest opcjonalna.</para>
			/// </summary>
			public bool _PoleWymagane {
				get {return _req;}
				set {_req=value;}
			}
			
			// ---------- wartość pustego pola ----------
			/// <summary>
			/// <para><strong>NullText.</strong></para>
			/// <para>Właściwość typu <see cref="string"/> określająca wartość pustej kontrolki <see cref="XKPMaskTextBox"/>.
			/// Stosowana w celu przygotowania wartości kontrolki do zapisu do bazy danych.</para>
			/// <para>Pusta wartość kontrolki jest zwracana jako null.</para>
			/// </summary>
			public string NullText {
				get {
					// Brings Value in line with the current text before reading it.
					UpdateValueWithCurrentText();
					try {
						// An empty value is returned as null. A value that is not a string makes
						// the cast throw, and null is returned.
						return Value.ToString()=="" ? null : (string)Value;
					} catch {
						return null;
					}
				}
				set {
					this.Text=value;
				}
			}
			
			/// <summary>
			/// <para><strong>_PowiekszajPierwszaLitere.</strong></para>
			/// <para>Właściwość <see cref="XKPMaskTextBox"/> określająca, czy po opuszczeniu kontrolki automatycznie
			/// wykonana ma być zamiana pierwszej litery wprowadzonego tekstu na dużą.</para>
			/// <para>True - pierwsza litera wprowadzonego tekstu jest automatycznie zmienana na dużą.</para>
			/// </summary>
			public bool _PowiekszajPierwszaLitere {
				get {return _powiekszaj;}
				set {_powiekszaj=value;}
			}

			// ---------- podczas uzgadniania i przygotowania do zapisu usuwa wszystkie oceny ----------
			/// <summary>
			/// <para><strong>_ClearErrors().</strong></para>
			/// <para>Procedura usuwa wszystkie komunikaty o błędzie powstałe przy próbie walidacji danych kontrolki
			/// przy pomocy procedury _IsOk().</para>
			/// </summary>
			public void _ClearErrors() {
				erpShowRequired.SetError(this, "");
				erpShowError.SetError(this, "");
				erpShowInfo.SetError(this, "");
				errorProviderText="";
			}
			
			/// <summary>Zdarzenie opuszczenie kontroli - powiększanie pierwszej litery i sprawdzenie, czy wartość jest ok.</summary>
			private void RequiredTextBox_Leave(object sender, System.EventArgs e) {
				// Only the first character is changed. A one-character text becomes just its
				// uppercase form.
				if (_powiekszaj && this.Text.Length > 0) {
					this.Text = this.Text.Substring(0, 1).ToUpper() +
							(this.Text.Length<2 ? "" : this.Text.Substring(1));
				};
				// Every exit from the field re-runs validation and refreshes the error icons.
				_IsOk();
			}

			// ---------- tekst informujący o błędzie walidacji ----------
			/// <summary>
			/// <para><strong>_ErrorText.</strong></para>
			/// <para>Właściwość <see cref="XKPMaskTextBox"/> określająca treść komunikatu wyświetlanego
			/// w przypadku stwierdzenia błędu w zawartości kontrolki.</para>
			/// </summary>
			public string _ErrorText {
				get {return errorText;}
				set {errorText=value;}
			}
			/// <summary>
			/// <para><strong>GetErrorMessage.</strong></para>
			/// <para>Metoda zwracająca treść komunikatu błędu. Komunikat zawiera token "VALUE", zastępowany
			/// przez wartość wartość aktualnego obiektu danych.</para>
			/// </summary>
			private string GetErrorMessage() {
				// "VALUE" in the message is replaced by the current value, or by "" when there is
				// none.
				try {return errorText.Replace("VALUE", Value==null ? "" : Value.ToString());}
				catch {return errorText;}
			}

			// ---------- zawiera nazwę kontrolki ----------
			/// <summary>
			/// <para><strong>_NazwaPola.</strong></para>
			/// <para>Właściwość <see cref="XKPMaskTextBox"/> określająca nazwę pola wyświetlaną w komunikatach błędu
			/// dla danej kontrolki.</para>
			/// </summary>
			public string _NazwaPola {
				get {return nazwaPola;}
				set {nazwaPola=value;}
			}
			
			/// <summary>
			/// <para><strong>_WalidacjaAutomatyczna.</strong></para>
			/// <para>Właściwość <see cref="XKPMaskTextBox"/> określająca, czy dana kontrolka
			/// ma być rejestrowana na liście walidacji automatycznej formularza.</para>
			/// <para>True - kontrolka jest walidowana automatycznie,
			/// false - kontrolka nie jest rejestrowana na liście walidacyjnej.</para>
			/// </summary>
			[DefaultValue(true)]
			public bool _WalidacjaAutomatyczna {
				get {return walidacjaAuto;}
				set {walidacjaAuto=value;}
			}
			
			/// <summary>
			/// <para><strong>_MaskaInfra.</strong></para>
			/// <para>Właściwość <see cref="XKPMaskTextBox"/> rozstrzygająca, w jakim formacie podawana jest
			/// maska EditMask.</para>
			/// <para>True - maska podawana w formacie INFRA i przekształcana na format C1, false - maska
			/// podawana bezpośrednio w formacie C1.</para>
			/// </summary>
			[DefaultValue(false)] 
			public bool _MaskaINFRA{
				get {return maskaInfra;}
				set {maskaInfra=value; }
			}
			
			/// <summary>Właściwość edytowania maski.</summary>
			[
			Category("Format"),
			DefaultValue("")
			]
			public new string EditMask {
				get {return base.EditMask;}
				set {
					// aktualizuje edytowanie maski 
					if (_MaskaINFRA) {
						try {
							// A mask that fails conversion is ignored, and the previous base mask
							// is kept.
							base.EditMask = Strings.InfraMask2C1Mask(value); 
						} catch {}
					} else base.EditMask = value;
				}
			}
			
			// ---------- określa sposób wyświetlania komunikatu o błędzie ----------
			/// <summary>
			/// <para><strong>_WyswietlajBledy.</strong></para>
			/// <para>Właściwość <see cref="XKPMaskTextBox"/> określająca, czy w danej kontrolce
			/// ma być wyświetlany błąd jeżeli walidacja danych kontrolki w metodzie _IsOk()
			/// zakończy się niepowodzeniem.</para>
			/// <para>True - wyświetlanie błędów w metodzie _IsOk() jest włączone.</para>
			/// </summary>
			[DefaultValue(true)] 
			public bool _WyswietlajBledy {
				get {return bledy;}
				set {bledy=value;}
			}
			/// <summary>
			/// <para><strong>_GetDialogBoxErrorMessage().</strong></para>
			/// <para>Procedura zwraca tekst komunikatu, którego treść jest wykorzystywana w oknie dialogowym.
			/// Komunikat składa się z nazwy pola i komunikatu błędu wygenerowanego przez kontrolkę w metodzie _IsOk().</para>
			/// </summary>
			public string _GetDialogBoxErrorMessage() {
				// Holds text only after _IsOk has set an error or information message. After
				// _ClearErrors it gives just "name : ".
				return this.nazwaPola+" : "+errorProviderText;
			}
			
		// ---------- Właściwości polityki walidacji obiektu _Validate ----------
			/// <summary>
			/// <para><strong>RejestrujKontrolke().</strong></para>
			/// <para>Funkcja umieszcza referencję do aktualnego obiektu <see cref="XKPMaskTextBox"/> w liście walidatorów
			/// formularza, na którym znajduje się kontrolka.</para>
			/// </summary>
			public void RejestrujKontrolke() {
				// Registration is skipped in the designer, where no runtime form list exists.
				// Errors are swallowed so a control without a form still works.
				if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && !DesignMode) {
					try {InfraFormExtender.DodajDoListy(this, this.FindForm());} catch {}
				}
			}
			
			/// <summary>
			/// <para><strong>WyrejestrujKontrolke().</strong></para>
			/// <para>Funkcja usuwa referencję do aktualnego obiektu <see cref="XKPMaskTextBox"/> z listy walidatorów
			/// formularza, na którym znajduje się kontrolka.</para>
			/// </summary>
			public void WyrejestrujKontrolke() {
				if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && !DesignMode) {
					try {InfraFormExtender.UsunZListy(this, this.FindForm());} catch {}
				}
			}
			
			/// <summary>Metoda wywoływana przy zmianie rodzica kontrolki.</summary>
			private void InfraTextBox_ParentChanged(object sender, System.EventArgs e) {}
			
			/// <summary>Procedura spradzająca kontrolkę przy opuszczeniu (Validating).</summary>
			private void InfraTextBox_Validating(object sender, CancelEventArgs e) {
			}
			
			/// <summary>
			/// <para><strong>InfraTextBox_VisibleChanged().</strong></para>
			/// <para>Procedura przechwytuje zdarzenie zmiany widzialności kontrolki i skutkuje ponowną rejestracją
			/// kontrolki na liście walidacyjnej przy okazji zdarzenia pokazania się okienka. Ponowna rejestracja jest 
			/// wykonywana w celu uniknięcia zepsucia listy walidatorów przez skutki uboczne procedury rejestracji
			/// w momencie inicjalizacji danej kontrolki.</para>
			/// </summary>
			private void InfraTextBox_VisibleChanged(object sender, System.EventArgs e) {
				if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;

				if (walidacjaAuto) {
					// Unregistering first keeps the control from appearing twice on the list when
					// it is shown again.
					WyrejestrujKontrolke(); RejestrujKontrolke();
				}
			}
			
			/// <summary>Procedura obsługi zdarzenia wpisywaniu tekstu. Blokuje wpisywanie gdy pole ReadOnly=true.</summary>
			private void InfraTextBox_KeyDown(object sender, KeyEventArgs e) {
				if (base.ReadOnly) e.SuppressKeyPress=true;
			}

			// ---------- Standardowe procedury zdarzeniowe WindowsForms ----------

			/// <summary>Metoda aktualizuje wartość kontrolki po zmianie zawartości pola tekstowego.</summary>
			private void InfraTextBox_TextChanged(object sender, System.EventArgs e) {
				// Clears the old value first, so a stale value cannot survive if the text yields
				// none.
				Value=null;
				UpdateValueWithCurrentText();
				if (xkpMask==XKPMaskEnum.None) Value=this.Text;
			}
			
			/// <summary>Zdarzenie przechwytujące zmianę wartości.</summary>
			private void XKPMaskTextBox_ValueChanged(object sender, System.EventArgs e) {
				// Any change of the C1 value is passed on as ValueXKPChanged.
				OnValueXKPChanged(EventArgs.Empty);
			}
		
		// ---------- obsługa mechanizmu edycji i walidacji ----------
		// ----------- obsługa artefaktów samemu kontrolki -----------

			// ---------- Wartość kontrolki ----------
			/// <summary>
			/// <para>Składowa <see cref="XKPMaskTextBox"/> przechowująca wartość zawartości kontrolki
			/// w postaci danych strukturalnych XKP.</para>
			/// </summary>
			public object Value {
				get {return wartosc;}
				set {wartosc=value;}
			}
			private object wartosc;
			
			// ---------- Opis YMD kontrolki ----------
			/// <summary>
			/// <para>True, gdy kontrolka używa maski typu <see cref="XKPMaskEnum.TimeSpanYMD"/>.
			/// Steruje widocznością właściwości <see cref="YMDPresentation"/>.</para>
			/// </summary>
			public bool Flag { get { 
				// Read by DynamicBrowsable, so YMDPresentation shows in the grid only for the
				// TimeSpanYMD mask.
				return XKPMask==XKPMaskEnum.TimeSpanYMD; }
			}
			/// <summary>
			/// <para>Składowa <see cref="XKPMaskTextBox"/> z informacją o formule masek wykorzystywanych w
			/// procesie prezentacji i edycji wartości typu strukturalnego XKP (<see cref="WymiarCzasuLMD"/>).</para>
			/// </summary>
			[
			Category("XKP"),
			DefaultValue(YMD_DescriptionEnum.empty),
			DynamicBrowsable("Flag")
			]
			public PresentationYMD YMDPresentation {
				get {return ymdPresentation;}
				set {
					ymdPresentation=value;
					// The mask text depends on the presentation, so it is rebuilt on every change.
					RebuildMask(XKPMask);
				}
			}
			
			// ---------- Rodzaj maski kontrolki ----------
			/// <summary>
			/// <para>Składowa <see cref="XKPMaskTextBox"/> określająca rodzaj maski wykorzystywanej w kontrolce.
			/// Dostępne rodzaje masek to <see cref="XKPMaskEnum.None"/>, <see cref="XKPMaskEnum.TimeHHMM"/>
			/// i <see cref="XKPMaskEnum.TimeSpanYMD"/>.</para>
			/// </summary>
			[
			Category("XKP"),
			DefaultValue("None"),
			RefreshProperties(RefreshProperties.All)
			]
			public XKPMaskEnum XKPMask {
				get {return xkpMask;}
				set {
					// The field is set before the switch. YMDPresentation's setter then calls
					// RebuildMask(XKPMask) and sees the new mode.
					xkpMask=value;
					switch(value) {
						case XKPMaskEnum.None: YMDPresentation=XKPDefaults.DefaultPresentationYMD; break;
						case XKPMaskEnum.TimeHHMM: YMDPresentation=XKPDefaults.DefaultPresentationYMD; break;
						case XKPMaskEnum.TimeSpanYMD: RebuildMask(value); break;
					}
				}
			}

			private string RebuildMask( XKPMaskEnum xkpmask ) {
				string mask="";
				SuspendLayout();
				if (xkpmask==XKPMaskEnum.None) {
					// With no mask the text shows the value as given, and NullText "" clears it.
					base.MaskInfo.PromptChar='_';
					base.MaskInfo.EditMask=mask=EmptyText="";
					this.Text=ValueXKP==null ? "" : ValueXKP.ToString();
					NullText="";
				}

				else if (xkpmask==XKPMaskEnum.TimeHHMM) {
					base.MaskInfo.PromptChar='0';
					// PromptChar '0' makes an unfilled "00:00" read as zero hours and zero
					// minutes.
					base.MaskInfo.EditMask=mask=EmptyText="00:00";
				}

				else if (xkpmask==XKPMaskEnum.TimeSpanYMD) {
					WymiarCzasuLMD structLMD=new WymiarCzasuLMD();
					// An existing span is kept only for building the mask. With mask-only output
					// the numbers become "00" anyway.
					if (Value!=null && Value.GetType()==typeof(WymiarCzasuLMD)) {
						structLMD=(WymiarCzasuLMD)Value;
					}
					mask=ymdPresentation.ValueText(structLMD,true);
					base.MaskInfo.PromptChar='0';
					// The empty text equals the mask, for example "00; 00; 00" for short YMD.
					base.MaskInfo.EditMask=mask=EmptyText=mask;
				}
				ResumeLayout();
				return mask;
			}
			
			// ---------- Empty text ----------
			/// <summary>
			/// <para>Składowa <see cref="XKPMaskTextBox"/> określająca zawartość tekstu wyświetlanego w polu edycji,
			/// gdy odpowiadająca mu wartość <see cref="Value"/> kontrolki jest równa NULL.</para>
			/// </summary>
			[
			Category("XKP"),
			DefaultValue("")
			]
			public string EmptyText { get {return emptyText;} set {emptyText=value;} }
			
			private void InfraTextBox_KeyPress(object sender, KeyPressEventArgs e) {
				if (base.ReadOnly){
					e.Handled=true;
					return;
				}
				// The first digit after ':' is the tens of minutes, so only 0–5 is accepted, which
				// keeps minutes under 60.
				if (XKPMask==XKPMaskEnum.TimeHHMM && base.SelectionStart==EditMask.IndexOf(":")+1) {
					if ("012345".IndexOf(e.KeyChar.ToString())<0) e.Handled=true;
				}
			}
			
			/// <summary>
			/// <para><strong>_IsOk().</strong></para>
			/// <para>Procedura weryfikuje poprawność wartości wpisanej do kontrolki <see cref="XKPMaskTextBox"/>.
			/// Sprawdza czy kontrolka wymaga wypełnienia (<see cref="_PoleWymagane"/>) i czy zawartość kontrolki
			/// nie ma postaci NULL. Jeżeli kontrolka jest typu <see cref="XKPMaskTextBox.XKPMaskEnum.TimeHHMM"/>
			/// wykonywana jest walidacja zgodności wartości wewnętrznej <see cref="Value"/> kontrolki
			/// z pozycją czasową wyrażoną w wartości tekstowej.</para>
			/// <para>Po wykonaniu tych czynności sprawdzana kest wartość właściwości <see cref="_CustomValidation"/>,
			/// zawierająca procedury walidacji utworzone przez aplikację.</para>
			/// <param name="true">Zawartość kontrolki jest poprawna i może być użyta.</param>
			/// <param name="false">Kontrolka nie spełnia pozycji <see cref="_PoleWymagane"/> lub nie przeszła walidacji
			/// użytkownika wykonywanej przez wywołanie <see cref="_CustomValidation"/><i></i>.</param>
			/// </summary>
			public bool _IsOk() {
				// usunięcie ewentualnych komunikatów błędu
				_ClearErrors();
				// wykonanie standardowej walidacji kontrolki przez odświeżenie replik elementów typu strukturalnego
				switch (xkpMask) {
					case XKPMaskEnum.None: UpdateValueWithCurrentText(); break;
					// Value is recomputed from the text, so it always matches what is displayed.
					case XKPMaskEnum.TimeHHMM: Value=TimeHHMMStringToDecimal(this.Text); break;
					case XKPMaskEnum.TimeSpanYMD: Value=TextToWymiarCzasuLMD(); break;
				}
				
				// walidacja specyficzna użytkownika
				if (_CustomValidation != null) {       
					CustomValidationEventArgs e = new CustomValidationEventArgs();
					
					_CustomValidation(this,e);		// wyślij event walidacyjny
					
					// An empty ErrorMessage means the custom check passed. A non-critical message
					// only shows the info icon and validation goes on.
					if (e.ErrorMessage!="") { // jeśli event do walidacji wystąpił
						if (e.CriticalError) { 
							if (bledy) {
								erpShowError.SetError(this, e.ErrorMessage);
								this.ikona=erpShowError.Icon;
							}
							errorProviderText=e.ErrorMessage;
							return false; 
						}
						else {
							if (bledy) {
								erpShowInfo.SetError(this, e.ErrorMessage);
								this.ikona=erpShowInfo.Icon;
							}
							errorProviderText=e.ErrorMessage; 	
						}
					}
				};
				// sprawdzanie, czy pole musi być wypełnione i czy jest
				if (!_req) return true;
				// Only the required check reaches here. Optional fields have already returned
				// true, even when empty.
				if (this.Text.ToString()=="") {
					string komunikat="Pole "+_NazwaPola+" jest wymagane!";
					erpShowError.SetError(this, "");
					erpShowInfo.SetError(this, "");
					if (bledy) {
						erpShowRequired.SetError(this, komunikat);
						this.ikona=erpShowRequired.Icon;
					}
					errorProviderText=komunikat;
					return false;
				}
				
				{	// utrzymanie stanu dostępności i tylko odczytu podczas walidacji kontrolki
					// Enabled and ReadOnly are briefly switched on and then back to their saved
					// values, so both end as they were.
					bool en=this.Enabled;
					bool ro=this.ReadOnly;
					this.Enabled=true;
					this.ReadOnly=false;
					this.ReadOnly=ro;
					this.Enabled=en;
				}
				// sprawdzanie zawartości kontrolek wymaganych do wypełnienia
				if (Value==null || Value.GetType()==typeof(System.DBNull) || Value.ToString()=="") {
					if (bledy) {
						erpShowRequired.SetError(this, GetErrorMessage());
						this.ikona=erpShowRequired.Icon;
					}
					errorProviderText=GetErrorMessage();
					return false;
				}
				return true; 
			}

			/// <summary>Zdarzenie po sparsowaniu tekstu kontrolki.</summary>
			private void XKPMaskTextBox_Parsed(object sender, C1.Win.C1Input.ParseEventArgs e) {
			}
			
			/// <summary>Zamiana tekstu kontrolki na wartość zgodną z rodzajem maski.</summary>
			private void XKPMaskTextBox_Parsing(object sender, C1.Win.C1Input.ParseEventArgs e) {
				switch (xkpMask) {
					// Gives C1 the same value _IsOk computes, so both paths agree.
					case XKPMaskEnum.TimeHHMM: e.Value=TimeHHMMStringToDecimal(this.Text); break;
					case XKPMaskEnum.TimeSpanYMD: e.Value=TextToWymiarCzasuLMD(); break;
				}
			}
			
			// ---------- Wartość XKP kontrolki ----------
			/// <summary>
			/// <para>Wartość kontrolki w postaci danych XKP. Przy ustawianiu wartość jest przekształcana
			/// na tekst zgodny z rodzajem maski <see cref="XKPMask"/>.</para>
			/// </summary>
			[
			Bindable(true),
			DefaultValue((string)null)
			]
			public object ValueXKP {
				get {return Value;}
				set {
					// Null and DBNull both show EmptyText and recompute Value from it.
					if (value==null || value==(object)DBNull.Value) {
						SetEmpty();
						return;
					}
					Type type=value.GetType();
					switch(XKPMask) {
						case XKPMaskEnum.None:
							this.Text=value.ToString();
							Value=value;
							break;
						case XKPMaskEnum.TimeHHMM:
							// Only these numeric types are read as hours.minutes. Other types
							// leave text and value unchanged.
							if (type==typeof(decimal) || type==typeof(double) || type==typeof(float) || type==typeof(int) || type==typeof(short) || type==typeof(byte)) {
								TimeHHMMFromDecimal(value);
							}
							else if (type==typeof(DateTime)) {
								TimeHHMMFromDateTime(value);
							}
							else if (type==typeof(WymiarCzasuHMS)) {
								TimeHHMMFromWymiarCzasuHMS((WymiarCzasuHMS)value);
							}
							break;
						case XKPMaskEnum.TimeSpanYMD:
							if (type==typeof(string)) {
								TimeSpanYMDFromStringLMD(value.ToString());
							}
							else if (type==typeof(WymiarCzasuLMD)) {
								TimeSpanYMDFromStructLMD((WymiarCzasuLMD)value);
							}
							break;
					}
				}
			}
			
			/// <summary>Wywołanie zdarzenia <see cref="ValueXKPChanged"/>.</summary>
			protected virtual void OnValueXKPChanged(System.EventArgs eventArgs) {
				if (ValueXKPChanged != null) ValueXKPChanged(this, eventArgs);
			}
			
			/// <summary>Ustawienie pustej zawartości kontrolki.</summary>
			private void SetEmpty() {
				this.Text=EmptyText;
				UpdateValueWithCurrentText();
			}
			
			/// <summary>Ustawienie tekstu HH:MM na podstawie wartości liczbowej (godziny.minuty).</summary>
			private void TimeHHMMFromDecimal(object value) {
				try {
					decimal time=Convert.ToDecimal(value);
					// The whole part gives the hours and the fraction times 100 gives the minutes.
					// Example: 7.30 gives "07:30", and -1.15 gives "-01:15".
					this.Text=decimal.Truncate(time).ToString("00");
					this.Text=this.Text+":"+(100m*Math.Abs(time-decimal.Truncate(time))).ToString("00");
					// Value keeps the original object, not a recomputed decimal.
					Value=value;
				} catch {
					// Any conversion or formatting error leaves the field empty instead of
					// half-set.
					SetEmpty();
				}
			}
			
			/// <summary>Ustawienie tekstu HH:MM na podstawie daty i czasu.</summary>
			private void TimeHHMMFromDateTime(object value) {
				try {
					DateTime time=Convert.ToDateTime(value);
					this.Text=time.Hour.ToString("00");
					this.Text=this.Text+":"+time.Minute.ToString("00");
					Value=value;
				} catch {
					SetEmpty();
				}
			}
			
			/// <summary>Ustawienie tekstu HH:MM na podstawie struktury <see cref="WymiarCzasuHMS"/>.</summary>
			private void TimeHHMMFromWymiarCzasuHMS(WymiarCzasuHMS value) {
				try {
					// Goes through the decimal path, so the same hours.minutes rule applies.
					TimeHHMMFromDecimal(value.InfraSqlHM);
				} catch {
					SetEmpty();
				}
			}
			
			/// <summary>Ustawienie przedziału na podstawie tekstu w postaci "LL MM DD".</summary>
			private void TimeSpanYMDFromStringLMD(string value) {
				// Left-padding to 8 characters right-aligns the "LL MM DD" layout. Example: "01 02
				// 03" gives 1, 2, 3, and "5" gives days 5 with years and months 0.
				string padded="        "+value;
				string textLMD=padded.Substring(padded.Length-8, 8);
				int years=0;
				int months=0;
				int days=0;
				// Unparsable parts give 0.
				int.TryParse(textLMD.Substring(0,2), out years);
				int.TryParse(textLMD.Substring(3,2), out months);
				int.TryParse(textLMD.Substring(6,2), out days);
				WymiarCzasuLMD structLMD=new WymiarCzasuLMD(years, months, days);
				TimeSpanYMDFromStructLMD(structLMD);
			}
			
			/// <summary>Ustawienie przedziału na podstawie struktury <see cref="WymiarCzasuLMD"/>.</summary>
			private void TimeSpanYMDFromStructLMD(WymiarCzasuLMD value) {
				// Value is set after Text, so the text-change handler cannot clear it.
				this.Text=ymdPresentation.ValueText(value,false);
				Value=value;
			}
			
			/// <summary>Zamiana tekstu HH:MM na wartość liczbową (godziny.minuty).</summary>
			public static decimal TimeHHMMStringToDecimal(string timehhmm_string) {
				decimal hours=0m;
				decimal minutes=0m;
				string[] parts=timehhmm_string.Split(':');
				// Text without ':' gives 0.
				if (parts.Length>1) {
					decimal.TryParse(parts[0], out hours);
					decimal.TryParse(parts[1], out minutes);
				}
				// Minutes take the sign of the hours. Example: "-01:15" gives -1.15, and "07:30"
				// gives 7.30.
				minutes=(hours<0m ? -1 : 1)*minutes;
				return hours+minutes/100m;
			}
			
			/// <summary>Zamiana tekstu HH:MM na datę i czas.</summary>
			public static DateTime TimeHHMMStringToDateTime(string timehhmm_string) {
				DateTime result=XKPConst.DataZerowa;
				double hours=0d;
				double minutes=0d;
				string[] parts=timehhmm_string.Split(':');
				if (parts.Length>1) {
					double.TryParse(parts[0], out hours);
					double.TryParse(parts[1], out minutes);
				}
				else return result;
				minutes=(hours<0d ? -1 : 1)*minutes;
				result=XKPConst.DataMinimalna.AddHours(hours).AddMinutes(minutes);
				return result;
			}
			
			/// <summary>Odczytanie przedziału <see cref="WymiarCzasuLMD"/> z tekstu kontrolki.</summary>
			public WymiarCzasuLMD TextToWymiarCzasuLMD() {
				// Reads with the current YMDPresentation layout, so the text must have been built
				// with that same presentation.
				return YMDPresentation.Value(this.Text);
			}
			
	}
}
