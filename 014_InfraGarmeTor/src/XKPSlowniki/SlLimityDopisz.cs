/*
 * A modal dialog edits the header of a limit table or a progressive table. It fills its controls
 * from a header object and writes the edited values back on OK. It saves through the controller
 * taken from its parent window, then updates that controller's dataset. A second class runs a
 * dictionary window in one of three modes and keeps a dataset borrowed from a linked controller in
 * step with the database. Each of its saves, copies and deletes runs in a transaction on a static
 * database handle. The two description-update methods send a list of codes as XML, drop the
 * matching local rows first, and add those rows back if the server call fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Ogolne;

namespace Infra.GarmeTor.XKPSlowniki
{
   /// <summary>
   /// Instances usable for editing come only from the constructor taking the parent list window,
   /// because that is the one that builds the controls and picks up the saving controller.
   /// </summary>
   public class SlLimityDopisz : Form
   {
      #region Zmienne globalne
      /// <summary>
      /// Taken from the parent list window. It writes the edited header to the database and then
      /// into its dataset.
      /// </summary>
      private CtrlKPLimity refCtrl;
      private KPLimityNaglowki kpsl;
      /// <summary>
      /// Inserted into every message box this form shows. InicjowanieKontrolek replaces it with a
      /// name that depends on the table class, so the null-argument message in OtworzDoEdycji still
      /// uses this starting text.
      /// </summary>
      private string obiektedycji_Nazwa = "TABELA LIMITÓW I WSKAŹNIKÓW";
      StrukturyDanychKP.TrybPracyDopiszModyfikujEnum trybPracy;
      CtrlKPLimity.KlasaTabeliEnum klasaTabeli;
      #endregion
      #region Konstruktory
      /// <summary>
      /// Builds no controls and sets no controller, so OtworzDoEdycji and the OK handler cannot
      /// work on an instance made this way.
      /// </summary>
      public SlLimityDopisz()
      {
      }
      public SlLimityDopisz(SlLimity refoknoSl)
      {
         InitializeComponent();
         refCtrl = refoknoSl.RefCtrl;
         // Must follow InitializeComponent, because infraFormExtender is created there and would
         // still be null before it.
         infraFormExtender.ExtendForm();
      }
      #endregion
      #region Funkcje inicjujące kontrolki danymi
      /// <summary>
      /// Copies the three flags and the short name into the controls. It also sets the window title
      /// and message name from klasaTabeli, so klasaTabeli must be set before this runs.
      /// </summary>
      private void InicjowanieKontrolek(KPLimityNaglowki kpsl)
      {
         nazwaTextBox.Text = kpsl.nazwaSkr;
         kalendarzowoCheckBox.Checked = kpsl.kalendarzowo.Value;
         razyetatCheckBox.Checked = kpsl.razyEtat.Value;
         czykategCheckBox.Checked = kpsl.czyKategorie.Value;
         // For progressive tables the categories checkbox shows the stored value but is read-only,
         // so a save writes back the same value. For limit tables the user may change it.
         if (klasaTabeli == CtrlKPLimity.KlasaTabeliEnum.TabelaProgresywna)
         {
            obiektedycji_Nazwa = "TABELA PROGRESYWNA";
            this.Text = "Tabele progresywne - Dopisz/Zmień";
            czykategCheckBox.Checked = kpsl.czyKategorie.Value;
            czykategCheckBox.ReadOnly = true;
         }
         else
         {
            obiektedycji_Nazwa = "TABELA LIMITÓW";
            this.Text = "Tabele limitów i wskaźników - Dopisz/Zmień";
            czykategCheckBox.ReadOnly = false;
         }
         // Puts the caret in the name box, the only required field.
         nazwaTextBox.Select();
      }
      #endregion
      #region Funkcje udostępnione podczas edytowania danych
      /// <summary>
      /// Returns the same object it was given, whether the user pressed OK or Cancel, so the return
      /// value cannot tell the two apart. If OK validation passes, the object's fields are
      /// overwritten even when the save then fails and the user cancels afterwards.
      /// </summary>
      public KPLimityNaglowki OtworzDoEdycji(KPLimityNaglowki kplimitynaglowki, StrukturyDanychKP.TrybPracyDopiszModyfikujEnum trybpracy, CtrlKPLimity.KlasaTabeliEnum klasatabeli, IWin32Window oknoRodzica)
      {
         // A null header shows a message naming the default table type and returns null without
         // opening the dialog.
         if (kplimitynaglowki == null)
         {
            Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP003(obiektedycji_Nazwa));
            return null;
         }
         this.trybPracy = trybpracy;
         this.kpsl = kplimitynaglowki;
         this.klasaTabeli = klasatabeli;

         // The three fields are assigned first because InicjowanieKontrolek reads klasaTabeli to
         // choose the title and the checkbox lock.
         InicjowanieKontrolek(this.kpsl);

         // Blocks until the form closes, either through Close in the OK handler or through the
         // Cancel button.
         ShowDialog(oknoRodzica);

         return kpsl;
      }
      #endregion

      #region Funkcje wywołujące przyciski
      private void buttonOK_Click(object sender, EventArgs e)
      {
         // A failed validation keeps the dialog open and writes nothing. The designer marks the
         // name box as required, with a limit of 35 characters.
         if (!InfraFormExtender.Validate(this))
         {
            return;
         }

         try
         {
            kpsl.nazwaSkr = nazwaTextBox.Text;
            kpsl.kalendarzowo = kalendarzowoCheckBox.Checked;
            kpsl.razyEtat = razyetatCheckBox.Checked;
            kpsl.czyKategorie = czykategCheckBox.Checked;
            // The description field receives the same text as the short name.
            kpsl.opis255 = nazwaTextBox.Text;

            // The progression fields are reset to fixed values on every save, whatever they held
            // before. Only czyProgresja depends on the table class: it is true for progressive
            // tables and false otherwise.
            kpsl.nazwaKryteriumProgresji = "";
            kpsl.typWielkościWyniku = '\0';
            kpsl.nazwaWielkościWyniku = "";
            kpsl.sposobObliczaniaStpyProgresji = '0';
            kpsl.czyProgresja = false;
            if (this.klasaTabeli == CtrlKPLimity.KlasaTabeliEnum.TabelaProgresywna)
            {
               kpsl.czyProgresja = true;
            }
         }
         catch
         {
            // An exception while copying values shows a message and leaves the dialog open, and
            // the controller is not called.
            Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008(obiektedycji_Nazwa));
            return;
         }

         // The database write comes first. The dataset is updated and the dialog closed only when
         // that write reports success. Otherwise a message is shown and the user can retry or
         // cancel.
         if (refCtrl.ZapisanieDanychDoBazy(kpsl))
         {
            refCtrl.ZapamietanieDanychDataSet(kpsl);
            Close();
            return;
         }
         else
         {
            Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
         }
      }
      #endregion

      #region Kod projektanta
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.GroupBox groupOpis;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonAnuluj;
      private System.Windows.Forms.Label labelNazwa;
      private Infra.Formy.InfraTextBox nazwaTextBox;
      private Infra.Formy.InfraFormExtender infraFormExtender;
      private System.Windows.Forms.BindingSource bindingSource;
      private System.Windows.Forms.CheckBox razyetatCheckBox;
      private System.Windows.Forms.CheckBox kalendarzowoCheckBox;
      private Infra.Formy.InfraCheckBox czykategCheckBox;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The Cancel button is the form's CancelButton and carries DialogResult.Cancel, so Esc or a
      /// click closes the modal dialog without a handler. The OK button has no DialogResult and
      /// ends the dialog only through Close in buttonOK_Click.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.groupOpis = new System.Windows.Forms.GroupBox();
         this.czykategCheckBox = new Infra.Formy.InfraCheckBox();
         this.razyetatCheckBox = new System.Windows.Forms.CheckBox();
         this.kalendarzowoCheckBox = new System.Windows.Forms.CheckBox();
         this.nazwaTextBox = new Infra.Formy.InfraTextBox();
         this.labelNazwa = new System.Windows.Forms.Label();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonAnuluj = new System.Windows.Forms.Button();
         this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
         this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.groupOpis.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
         this.SuspendLayout();
         // 
         // groupOpis
         // 
         this.groupOpis.Controls.Add(this.czykategCheckBox);
         this.groupOpis.Controls.Add(this.razyetatCheckBox);
         this.groupOpis.Controls.Add(this.kalendarzowoCheckBox);
         this.groupOpis.Controls.Add(this.nazwaTextBox);
         this.groupOpis.Controls.Add(this.labelNazwa);
         this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
         this.groupOpis.Location = new System.Drawing.Point(0, 8);
         this.groupOpis.Name = "groupOpis";
         this.groupOpis.Size = new System.Drawing.Size(617, 159);
         this.groupOpis.TabIndex = 0;
         this.groupOpis.TabStop = false;
         this.groupOpis.Text = "Opis nagłówka tabeli limitów i wskaźników";
         // 
         // czykategCheckBox
         // 
         this.czykategCheckBox._NazwaPola = "";
         this.czykategCheckBox.AutoSize = true;
         this.czykategCheckBox.Location = new System.Drawing.Point(104, 115);
         this.czykategCheckBox.Name = "czykategCheckBox";
         this.czykategCheckBox.ReadOnly = false;
         this.czykategCheckBox.Size = new System.Drawing.Size(303, 17);
         this.czykategCheckBox.TabIndex = 6;
         this.czykategCheckBox.Text = "dopuszczać więcej niż jedną wartość w tym samym okresie";
         this.czykategCheckBox.UseVisualStyleBackColor = true;
         // 
         // razyetatCheckBox
         // 
         this.razyetatCheckBox.AutoSize = true;
         this.razyetatCheckBox.Location = new System.Drawing.Point(104, 92);
         this.razyetatCheckBox.Name = "razyetatCheckBox";
         this.razyetatCheckBox.Size = new System.Drawing.Size(287, 17);
         this.razyetatCheckBox.TabIndex = 5;
         this.razyetatCheckBox.Text = "wartości tabeli przysługują w proporcji do wymiaru etatu";
         this.razyetatCheckBox.UseVisualStyleBackColor = true;
         // 
         // kalendarzowoCheckBox
         // 
         this.kalendarzowoCheckBox.AutoSize = true;
         this.kalendarzowoCheckBox.Location = new System.Drawing.Point(104, 69);
         this.kalendarzowoCheckBox.Name = "kalendarzowoCheckBox";
         this.kalendarzowoCheckBox.Size = new System.Drawing.Size(230, 17);
         this.kalendarzowoCheckBox.TabIndex = 4;
         this.kalendarzowoCheckBox.Text = "wartości tabeli przysługują wg daty wypłaty";
         this.kalendarzowoCheckBox.UseVisualStyleBackColor = true;
         // 
         // nazwaTextBox
         // 
         this.nazwaTextBox._ErrorText = "";
         this.nazwaTextBox._NazwaPola = "nazwa tabeli limitów";
         this.nazwaTextBox._PoleWymagane = true;
         this.nazwaTextBox._PowiekszajPierwszaLitere = false;
         this.nazwaTextBox.EditMask = null;
         this.nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
         this.nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
         this.nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
         this.nazwaTextBox.Location = new System.Drawing.Point(104, 37);
         this.nazwaTextBox.MaxLength = 35;
         this.nazwaTextBox.Name = "nazwaTextBox";
         this.nazwaTextBox.NullText = null;
         this.nazwaTextBox.Size = new System.Drawing.Size(431, 20);
         this.nazwaTextBox.TabIndex = 3;
         this.nazwaTextBox.Tag = null;
         this.nazwaTextBox.Value = "";
         // 
         // labelNazwa
         // 
         this.labelNazwa.AutoSize = true;
         this.labelNazwa.Location = new System.Drawing.Point(12, 40);
         this.labelNazwa.Name = "labelNazwa";
         this.labelNazwa.Size = new System.Drawing.Size(68, 13);
         this.labelNazwa.TabIndex = 2;
         this.labelNazwa.Text = "Nazwa tabeli";
         // 
         // buttonOK
         // 
         this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonOK.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
         this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.buttonOK.Location = new System.Drawing.Point(461, 167);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(75, 23);
         this.buttonOK.TabIndex = 3;
         this.buttonOK.Text = "&OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // buttonAnuluj
         // 
         this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonAnuluj.Image = global::Infra.GarmeTor.Properties.Resources.button_Anuluj;
         this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.buttonAnuluj.Location = new System.Drawing.Point(542, 167);
         this.buttonAnuluj.Name = "buttonAnuluj";
         this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
         this.buttonAnuluj.TabIndex = 4;
         this.buttonAnuluj.Text = "&Anuluj";
         this.buttonAnuluj.UseVisualStyleBackColor = true;
         // 
         // infraFormExtender
         // 
         this.infraFormExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.infraFormExtender.Location = new System.Drawing.Point(0, 174);
         this.infraFormExtender.Name = "infraFormExtender";
         this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
         this.infraFormExtender.SupressKeyEvents = false;
         this.infraFormExtender.TabIndex = 5;
         this.infraFormExtender.TabStop = false;
         // 
         // SlLimityDopisz
         // 
         this.AcceptButton = this.buttonOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonAnuluj;
         this.ClientSize = new System.Drawing.Size(617, 205);
         this.ControlBox = false;
         this.Controls.Add(this.infraFormExtender);
         this.Controls.Add(this.buttonAnuluj);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.groupOpis);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "SlLimityDopisz";
         this.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "SlLimityDopisz";
         this.groupOpis.ResumeLayout(false);
         this.groupOpis.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
   }

	/// <summary>
	/// The constructor is private, so the only way shown to create an instance is Init4CtrlXSlSkPl,
	/// which links it to the controller owning the dataset.
	/// </summary>
	[InitDb]
	public class CtrlKPKlZal : WywolaniePozycjiInfraMenu<IObslugaWywolaniaInfraMenu>
	{
		#region XSlSkPl
		/// <summary>
		/// Set once at creation. KPSklPlDataSet and the loading method both go through this link.
		/// </summary>
		private CtrlXSlSkPl refCtrlXSlSkPL;
		public CtrlXSlSkPl RefCtrlXSlSkPl
		{
			get { return refCtrlXSlSkPL; }
		}
		#endregion

      #region Połączenie z bazą danych
		/// <summary>
		/// Static and shared by all instances. Every save, copy, delete and update method opens its
		/// connection on it, so SetBaza must be called before any of them.
		/// </summary>
		private static DostepBd baza = null;

		/// <summary>
		/// Wstępna inicjalizacja stanowi przypisanie bazy danych
		/// </summary>
		/// <param name="baza1">Globalny opis połączenia do bazy danych</param>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
      #endregion

      #region Dane DataSetowe
		/// <summary>
		/// The dataset is not held here. Each read dereferences the linked controller and returns
		/// that controller's SKLPLDataSet.
		/// </summary>
		public KPSKLPLDataSet KPSklPlDataSet
		{
			get { return refCtrlXSlSkPL.SKLPLDataSet; }
		}
		#endregion

		#region Fabrykowanie obiektu
		private CtrlKPKlZal(Uprawnienia par_uprawnienia)
			: base(par_uprawnienia)
		{
		}

		/// <summary>
		/// Metoda zgłasza się do chodzącego już Udziału i na jego podstawie dostarcza uchwyt do tej 
		/// klasy lub objekt procesu jeżeli do tej pory nie istniał.
		/// </summary>
		/// <param name="par_uprawnienia">Obiekt Uprawnień jest Osobowością operatora</param>
		/// <returns>W przypadku błędów dostarcza null a w innym przypadku objekt klasy CtrlKPKlZal</returns>
		public static CtrlKPKlZal DajUchwyt(Uprawnienia par_uprawnienia)
		{
         // The linked controller is obtained for the same permissions, and the instance it already
         // holds is returned. Null comes back only if that controller cannot be obtained.
         CtrlXSlSkPl refctrlxslskpl = CtrlXSlSkPl.DajUchwyt(par_uprawnienia);
         if (refctrlxslskpl == null)
         {
            return null;
         }

         return refctrlxslskpl.RefCtrlKPKlZal;
		}

      internal static CtrlKPKlZal Init4CtrlXSlSkPl(Uprawnienia par_uprawnienia, CtrlXSlSkPl ctrlxslskpl)
      {
         // The link is assigned before InicjowanieObiektow runs. Since that method returns true,
         // the new object is always returned.
         CtrlKPKlZal newobject = new CtrlKPKlZal(par_uprawnienia);
         newobject.refCtrlXSlSkPL = ctrlxslskpl;
         if (newobject.InicjowanieObiektow())
         {
            return newobject;
         }
         return null;
      }

		/// <summary>
		/// Inicjalizowanie obiektów wykorzystywanych przez procedurę
		/// </summary>
		private bool InicjowanieObiektow()
		{
			return true;
		}
		#endregion

		#region InicjowanieMenu
		private enum TrybWspolpracyEnum
		{
			Indywidualny,
			PolaczenieXSlSkPl
		}

		/// <summary>
		/// Pełna obsługa słownika kluczy zaliczenia - wywoływana z menu
		/// </summary>
		[InfraExecutable("FENLANIX", "Klucze zaliczenia")]
		[InfraPerm("KP", "SLOWNIKI", "KLZAL")]
		public void WywolanieSlKlZalPelnaObsluga()
		{
			// The mode is overwritten on each call. The window is created and its data loaded only
			// on the first call; later calls reuse it, bringing it to the front if it is visible
			// or reopening it otherwise.
			trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;
			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = SlKlZal.InitSlKlZal(this);
				WczytanieDanychKPSKLPLDataSet(false);
			}
			if (ObslugaWywolaniaInfraMenu.Visible)
			{
				((Form)ObslugaWywolaniaInfraMenu).Activate();
			}
			else
			{
				ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(null);
			}
		}

		/// <summary>
		/// Pomoc słownikowa - wywoływana przez inne programy
		/// </summary>
		/// <param name="wybranyObiekt">Objekt wyjściowy poczatkujący pracę, jest to rekord z bazy</param>
		/// <returns>Objekt wybrany lub null</returns>
		public KPSlKlZal WywolanieSlKlZalPomoc(KPSlKlZal wybranyObiekt, IWin32Window oknoRodzica)
		{
			// The window is taken by cast before the null check and assigned when first created,
			// so the search runs on the same window later calls reuse. The selected record or null
			// comes from Szukaj.
			trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.Pomoc;
			SlKlZal socket = ObslugaWywolaniaInfraMenu as SlKlZal;
			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = socket = SlKlZal.InitSlKlZal(this);
				WczytanieDanychKPSKLPLDataSet(false);
			}
			return socket.Szukaj(wybranyObiekt, oknoRodzica);
		}

		/// <summary>
		/// Pomoc słownikowa z pełną obsługą - wywoływana przez inne programy (1-szy raz wyboru nie ma)
		/// </summary>
		/// <param name="poczatkowyObiekt">Objekt wyjściowy poczatkujący pracę, jest to rekord z bazy</param>
		/// <returns>Objekt wybrany lub null</returns>
		public KPSlKlZal WywolanieSlKlZalPomocZPelnaObsluga(KPSlKlZal poczatkowyObiekt, IWin32Window oknoRodzica)
		{
			// Same flow as the help mode, but with the full-service mode in which the first
			// opening has no preselected choice.
			trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObslugaBezWyboru;
			SlKlZal socket = ObslugaWywolaniaInfraMenu as SlKlZal;
			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = socket = SlKlZal.InitSlKlZal(this);
				WczytanieDanychKPSKLPLDataSet(false);
			}
			return socket.Szukaj(poczatkowyObiekt, oknoRodzica);
		}
		#endregion

		#region Dane DataSetowe
		public StrukturyDanychKP.TrybPracySlownikaEnum TrybPracySlownika
		{
			get { return trybPracySlownika; }
		}

		/// <summary>
		/// Stays PelnaObsluga until one of the three entry methods sets another mode.
		/// </summary>
		private StrukturyDanychKP.TrybPracySlownikaEnum trybPracySlownika = StrukturyDanychKP.TrybPracySlownikaEnum.PelnaObsluga;

		/// <summary>
		/// Wczytanie danych programu oraz udostepnienie ich w DataSecie
		/// </summary>
		/// <param name="wymuszone">Oznacza czy dane mają być pobrane z bazy czy pobrane z dataseta</param>
		public void WczytanieDanychKPSKLPLDataSet(bool wymuszone)
		{
			// With wymuszone true the linked controller refreshes its data from the database; with
			// false it runs its normal load.
			if (KPSklPlDataSet == null)
			{
				return;
			}
         if (refCtrlXSlSkPL == null)
         {
            return;
         }
         if (wymuszone)
         {
            refCtrlXSlSkPL.OdswiezenieDanychKPSKLPLDataSet();
         }
         else
         {
            refCtrlXSlSkPL.WczytanieDanychKPSKLPLDataSet();
         }
      }

      /// <summary>
      /// Only updates the local table row. It is meant to follow a successful
      /// ZapisanieDanychDoBazy, which does not touch the dataset itself.
      /// </summary>
      public void ZapamietanieDanychDataSet(KPSlKlZal kpsl)
      {
         KPSklPlDataSet.KPSlKlZal.AktualizujRekord(kpsl);
      }
      public void ZapamietanieDanychDataSet(KPOpisKlZal kpsl)
      {
         KPSklPlDataSet.KPOpisKlZal.AktualizujRekord(kpsl);
      }
      public bool ZapisanieDanychDoBazy(KPSlKlZal kpsl)
		{
			// Opens the connection and transaction, stamps the time, and records the operator
			// login when permissions exist. It then updates the record if its key code already
			// exists, otherwise inserts it. Any exception rolls back and returns false; success
			// commits and returns true.
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();

			try
			{
				kpsl.dataCzas = DateTime.Now;
				if (UprawnieniaOperatora != null)
				{
					// Without permissions the oper field keeps whatever value the record already
					// had.
					kpsl.oper = UprawnieniaOperatora.Login;
				}
				if (KPSlKlZal.CzyIstnieje(kpsl.kodKlucza))
				{
					kpsl.Modyfikuj();
				}
				else
				{
					kpsl.Dopisz();
				}
			}
			catch (Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			}
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();
			return true;
		}
		public bool UsuniecieZapisu(KPSlKlZal kpsl, Form oknowywolujace)
		{
			// The local row is removed only when Usun returns true. If Usun returns false, the
			// transaction still commits and the method still returns true, so true means only that
			// no exception occurred.
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();

			try
			{
				kpsl.dataCzas = DateTime.Now;
				if (UprawnieniaOperatora != null)
				{
					kpsl.oper = UprawnieniaOperatora.Login;
				}

				if (kpsl.Usun())
				{
					KPSklPlDataSet.KPSlKlZal.UsunZapisSlownika(kpsl.kodKlucza);
				}
			}
			catch (Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			}
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();
			return true;
		}

		public bool ZapisanieDanychDoBazy(KPOpisKlZal kpsl)
		{
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();

			try
			{
				kpsl.dataCzas = DateTime.Now;
				if (UprawnieniaOperatora != null)
				{
					kpsl.oper = UprawnieniaOperatora.Login;
				}
				// Existence is checked on the pair of key code and component code, so one key can
				// hold a separate description record for each component.
				if (KPOpisKlZal.CzyIstnieje(kpsl.kodKlucza, kpsl.kodSkl))
				{
					kpsl.Modyfikuj();
				}
				else
				{
					kpsl.Dopisz();
				}
			}
			catch (Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			}
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();
			return true;
		}
		public bool KopiowanieKlucza(KPSlKlZal kpslnew, KPSlKlZal kpslbase)
		{
			// Stamps the new key, copies the base key's description rows to it, and on success
			// loads the new key's descriptions into the shared dataset. An exception at any step
			// rolls everything back.
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();

			try
			{
				kpslnew.dataCzas = DateTime.Now;
				if (UprawnieniaOperatora != null)
				{
					kpslnew.oper = UprawnieniaOperatora.Login;
				}
				if (KPOpisKlZal.KopiujOpisKlucza(kpslnew, kpslbase))
				{
					KPOpisKlZal.DajOpisKlucza(kpslnew.kodKlucza, KPSklPlDataSet);
				}
			}
			catch (Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			}
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();
			return true;
		}
		public bool UsuniecieZapisu(KPOpisKlZal kpsl, Form oknowywolujace)
		{
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();

			try
			{
				kpsl.dataCzas = DateTime.Now;
				if (UprawnieniaOperatora != null)
				{
					kpsl.oper = UprawnieniaOperatora.Login;
				}
				if (kpsl.Usun())
				{
					// The local row is removed by passing the whole record, unlike the key delete
					// above, which removes by code.
					KPSklPlDataSet.KPOpisKlZal.UsunZapisSlownika(kpsl);
				}
			}
			catch (Exception)
			{
				baza.ZamknijTransakcje(false);
				baza.ZamknijPolaczenie();
				return false;
			}
			baza.ZamknijTransakcje(true);
			baza.ZamknijPolaczenie();
			return true;
		}
      #endregion

      #region Dane związane z powiązaniami
      public bool PowiazaniaObiektuKodKlucza(KPSlKlZal kpsl)
      {
         return KPSlKlZal.PowiazaniaKodKlucza(kpsl.kodKlucza);
      }
      #endregion

      #region Aktualizacja opisu klucza
      /// <summary>
      /// Replaces the full list of components describing one key with the codes in the provider's
      /// target table. It returns false with failuremessage set when the symbol column is missing,
      /// a component is already used, or the update fails.
      /// </summary>
      public bool AktualizacjaKPOpisKlZal_Skladniki(String kodklucza, IManageListDataProvider dataprovider, ref String failuremessage)
      {
         /*
        * 
        * funkcja używana w oknie opisywania kluczy zaliczenia
        * 
        */

         String kodskl = "";
         int nrColumnSymbol = 0;

         // inicjacja parametrów
         failuremessage = "";

         // odszukianie kolumny, w której znajdują się symbole składników kwalifikujących się do opisu 
         if (dataprovider.ListContentTargetTable.Columns.Contains(dataprovider.TargetTableSymbolColumnName))
         {
            // The column's ordinal is found once and used later to read each row's code by index.
            nrColumnSymbol = dataprovider.ListContentTargetTable.Columns[dataprovider.TargetTableSymbolColumnName].Ordinal;
         }
         else
         {
            failuremessage = KomunikatyGARMETOR.XKP.XKP024("LISTA WYBRANYCH SKŁADNIKÓW DO OPISU KLUCZA ZALICZENIA");
            return false;
         }

         // klucze od 1 do 5 - składnik może należeć tylko do jednego z nich
         if (String.Compare("0000001", kodklucza) <= 0 && String.Compare("0000005", kodklucza) >= 0)
         {
            // składniki występujące w pozostałych kluczach od 1 do 5
            string[] localSkladnikiKluczy = KPOpisKlZal.DajSkladnikiWKluczach1do5OproczKlucza(kodklucza);
            // Runs only when kodklucza falls between "0000001" and "0000005" as strings. For
            // example, "0000003" is inside, while "0000010" is outside because its sixth character
            // '1' sorts after '0'. The other keys' components are trimmed here so they match the
            // trimmed row codes below.
            for (int nrwlocalskladnikiKluczy = 0; nrwlocalskladnikiKluczy < localSkladnikiKluczy.Length; nrwlocalskladnikiKluczy++)
            {
               localSkladnikiKluczy[nrwlocalskladnikiKluczy] = localSkladnikiKluczy[nrwlocalskladnikiKluczy].Trim();
            }
            // BinarySearch needs a sorted array, and Sort and BinarySearch both use the default
            // string comparer, so they order codes the same way.
            Array.Sort(localSkladnikiKluczy);
            // sprawdzenie, czy dodawane składniki nie występują w innym z kluczy od 1 do 5
            foreach (DataRow row in dataprovider.ListContentTargetTable.Rows)
            {
               // The direct string cast is outside the try, so a DBNull symbol throws out of this
               // method. This happens before any connection is opened.
               string kodskladnikazdodania=((string)row[dataprovider.TargetTableSymbolColumnName]).Trim();
               if (Array.BinarySearch(localSkladnikiKluczy, kodskladnikazdodania) >= 0)
               {
                  // stwierdzono, że dany składnik jest już w jednym z kluczy 1 do 5
                  failuremessage = "Składnik " + kodskladnikazdodania+ " nie może być dodany do klucza "+ kodklucza+", gdyż występuje w innym kluczu listy płac.";
                  // The first conflicting component stops the method before any database work.
                  return false;
               }
            }
         }

         // w ramach pozostałych kluczy składniki mogą wystąpić w wielu kluczach
         KPOpisKlZal ainfo = new KPOpisKlZal(kodklucza);
         ainfo.dataCzas = DateTime.Now;
         if (UprawnieniaOperatora != null)
         {
            ainfo.oper = UprawnieniaOperatora.Login;
         }

         // przygotowywanie polecenia xml
         string XmlSend_KPOpisKlZal = "";
         // Stays null until the local rows are deleted, so a failure before that point skips the
         // restore step.
         object[][] przywracaneWartosci = null;

         baza.OtworzPolaczenie();
         baza.OtworzTransakcje();

         try
         {
            // przygotowywanie kolekcji składników przewidzianych do opisu kluczy (ta lista zasila bazę na serwerze)
            XmlSend_KPOpisKlZal += "<root>";
            foreach (DataRow row in dataprovider.ListContentTargetTable.Rows)
            {
               try
               {
                  // The row's code is read by ordinal. A failure to read it sets a specific
                  // message and rethrows, so the catch below keeps that message and rolls back.
                  kodskl = row[nrColumnSymbol].ToString();
               }
               catch
               {
                  failuremessage = KomunikatyGARMETOR.XKP.XKP008("SYMBOL SKŁADNIKA PŁAC");
                  throw new Exception();
               }

               // For codes A1 and B2 the finished text is
               // <root><KPOpisKlZal><KodSkl>A1</KodSkl></KPOpisKlZal><KPOpisKlZal><KodSkl>B2</KodSkl></KPOpisKlZal></root>.
               // These codes are not trimmed, unlike those compared above.
               XmlSend_KPOpisKlZal += "<KPOpisKlZal>";
               // SecurityElement.Escape replaces the XML special characters, so a code such as
               // "A&B" is sent as "A&amp;B" and the document stays well formed.
               XmlSend_KPOpisKlZal += "<KodSkl>" + SecurityElement.Escape(kodskl) + "</KodSkl>";
               XmlSend_KPOpisKlZal += "</KPOpisKlZal>";
            }
            XmlSend_KPOpisKlZal += "</root>";

            // w pierwszej kolejności trzeba usunąć rekordy klucza zaliczenia 
            // by uniknąć wyjątku z odwołaniem do tych samych rekordów, gdy 
            // oba wyrażenia dotyczą tego samego klucza i te same składniki
            var usuwaneRecords = KPSklPlDataSet.KPOpisKlZal.Select("KodKlucza='" + kodklucza + "'");
            // The values are copied before Delete because rows removed by AcceptChanges are
            // detached and their values can no longer be read.
            var kopiaUsuwanych = usuwaneRecords.Select(r => r.ItemArray).ToArray();
            foreach (DataRow dr in usuwaneRecords)
            {
               dr.Delete();
            }
            // AcceptChanges removes the deleted rows. They are added back from the saved copy if
            // the server call below fails.
            KPSklPlDataSet.AcceptChanges();
            // Assigned only after the local rows are gone, so from here on any failure in the
            // server update triggers the restore in the catch.
            przywracaneWartosci = kopiaUsuwanych;

            // dokonywanie aktuaizacji tabeli opisów kluczy zaliczenia w bazie
            KPOpisKlZal.PelnyOpisKlucza(KPSklPlDataSet, kodklucza, XmlSend_KPOpisKlZal, ainfo.oper);

            // dokonywanie aktuaizacji tabeli opisów kluczy zaliczenia u lokalnego Klienta
            KPSklPlDataSet.AcceptChanges();
         }
         catch (Exception)
         {
            // A message set earlier, such as the unreadable-symbol one, is kept; the generic save
            // message is used only when none was set.
            if (failuremessage.Length < 1)
            {
               failuremessage = KomunikatyGARMETOR.XKP.XKP020("OPIS KLUCZA ZALICZENIA");
            }
            if (przywracaneWartosci != null)
            {
               // The local table is restored before the rollback, so the client again shows the
               // rows the unchanged database still holds.
               PrzywrocUsunieteOpisy(przywracaneWartosci);
            }
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
            return false;
         }

         baza.ZamknijTransakcje(true);
         baza.ZamknijPolaczenie();
         return true;
      }
      /// <summary>
      /// Mirror of the method above. It replaces the list of keys that one component describes with
      /// the key codes in the provider's target table.
      /// </summary>
      public bool AktualizacjaKPOpisKlZal_Klucze(String kodskl, IManageListDataProvider dataprovider, ref String failuremessage)
      {
         /*
          * 
          * funkcja używana w oknie opisywania składników
          * 
          */

         String kodklucza = "";
         int nrColumnSymbol = 0;

         // inicjacja parametrów
         failuremessage = "";

         // odszukianie kolumny, w której znajdują się symbole kluczy kwalifikujących się do opisu 
         if (dataprovider.ListContentTargetTable.Columns.Contains(dataprovider.TargetTableSymbolColumnName))
         {
            nrColumnSymbol = dataprovider.ListContentTargetTable.Columns[dataprovider.TargetTableSymbolColumnName].Ordinal;
         }
         else
         {
            failuremessage = KomunikatyGARMETOR.XKP.XKP024("LISTA WYBRANYCH KLUCZY ZALICZENIA");
            return false;
         }

         // składnik może być przypisany tylko do jednego z kluczy od 1 do 5
         var query = dataprovider.ListContentTargetTable.Rows.Cast<DataRow>()
         .Select(r => new {
            r,
            kodKluczaWiersza = (string)r[dataprovider.TargetTableSymbolColumnName]
         })
         .Where(a => (String.Compare("0000001", a.kodKluczaWiersza) <= 0 && String.Compare("0000005", a.kodKluczaWiersza) >= 0))
         .Select(a => a.r);

         // uwaga - sprawdzasz sam ciąg wierszy w dataprovider.ListContentTargetTable
         if (query.Count() > 1)
         {
            // Reached when two or more listed codes fall between "0000001" and "0000005"; for
            // example, keys 0000002 and 0000004 together fail, while 0000002 with 0000010 passes.
            // Only the provider's list is checked, since the update below replaces all of this
            // component's key links anyway.
            failuremessage = "Składnik nie może być przypisany do więcej niż jednego klucza listy płac";
            return false;
         }

         // przygotowanie rekordu opisu składnika
         KPOpisKlZal ainfo = new KPOpisKlZal();
         // Only the component code and operator stamp are used; the key codes travel in the XML
         // list.
         ainfo.kodSkl = kodskl;
         ainfo.dataCzas = DateTime.Now;
         if (UprawnieniaOperatora != null)
         {
            ainfo.oper = UprawnieniaOperatora.Login;
         }

         // przygotowywanie polecenia xml
         string XmlSend_KPOpisKlZal = "";
         object[][] przywracaneWartosci = null;

         baza.OtworzPolaczenie();
         baza.OtworzTransakcje();

         try
         {
            // przygotowywanie kolekcji kluczy zaliczenia przewidzianych do opisu przez składnik kodskl
            XmlSend_KPOpisKlZal += "<root>";
            foreach (DataRow row in dataprovider.ListContentTargetTable.Rows)
            {
               try
               {
                  kodklucza = row[nrColumnSymbol].ToString();
               }
               catch
               {
                  failuremessage = KomunikatyGARMETOR.XKP.XKP008("SYMBOL KLUCZA ZALICZENIA");
                  throw new Exception();
               }

               XmlSend_KPOpisKlZal += "<KPOpisKlZal>";
               // Key codes are escaped the same way as component codes above and sent untrimmed.
               XmlSend_KPOpisKlZal += "<KodKlucza>" + SecurityElement.Escape(kodklucza) + "</KodKlucza>";
               XmlSend_KPOpisKlZal += "</KPOpisKlZal>";
            }
            XmlSend_KPOpisKlZal += "</root>";

            // w pierwszej kolejności trzeba usunąć rekordy opisu składnika 
            // by uniknąć wyjątku z odwołaniem do tych samych rekordów, gdy 
            // oba wyrażenia dotyczą tego samego klucza i te same składniki
            var usuwaneRecords = KPSklPlDataSet.KPOpisKlZal.Select("KodSkl='" + kodskl + "'");
            // Here the rows are selected by component code, so every key link of this component is
            // removed locally before the server replaces them.
            var kopiaUsuwanych = usuwaneRecords.Select(r => r.ItemArray).ToArray();
            foreach (DataRow dr in usuwaneRecords)
            {
               dr.Delete();
            }
            KPSklPlDataSet.AcceptChanges();
            przywracaneWartosci = kopiaUsuwanych;

            // dokonywanie aktualizacji opisów kluczy zaliczenia w bazie
            KPOpisKlZal.SkladnikOpisujacyKlucze(KPSklPlDataSet, kodskl, XmlSend_KPOpisKlZal, ainfo.oper);

            // dokonywanie aktuaizacji tabeli opisów kluczy zaliczenia u lokalnego Klienta
            KPSklPlDataSet.AcceptChanges();

         }
         catch (Exception)
         {
            // As in the method above, a specific message from an unreadable key symbol takes
            // priority over the generic one.
            if (failuremessage.Length < 1)
            {
               failuremessage = KomunikatyGARMETOR.XKP.XKP020("OPISY KLUCZY ZALICZENIA ZA POMOCĄ WYBRANEGO SKŁADNIKA");
            }
            if (przywracaneWartosci != null)
            {
               PrzywrocUsunieteOpisy(przywracaneWartosci);
            }
            baza.ZamknijTransakcje(false);
            baza.ZamknijPolaczenie();
            return false;
         }

         baza.ZamknijTransakcje(true);
         baza.ZamknijPolaczenie();
         return true;
      }

      /// <summary>
      /// Drops the local changes to KPOpisKlZal and adds back the rows deleted before a failed
      /// server call, from the values saved before the delete.
      /// </summary>
      private void PrzywrocUsunieteOpisy(object[][] przywracaneWartosci)
      {
         // RejectChanges discards whatever the failed call changed in this table since its last
         // AcceptChanges. This runs before the saved rows are re-added.
         KPSklPlDataSet.KPOpisKlZal.RejectChanges();
         foreach (object[] wartosci in przywracaneWartosci)
         {
            KPSklPlDataSet.KPOpisKlZal.Rows.Add(wartosci);
         }
         // Marks the re-added rows as unchanged, so they are not treated as new inserts.
         KPSklPlDataSet.KPOpisKlZal.AcceptChanges();
      }
      #endregion

   }
}
