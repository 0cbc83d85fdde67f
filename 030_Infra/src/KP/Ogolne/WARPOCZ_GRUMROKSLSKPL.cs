using System;
using Infra.GarmeTor;
using static Infra.KP.Kadry.KPZATR.CtrlKPZATR_LIMITYABS;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;
using Infra.KP;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.KP.Ogolne
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
	public partial class WARPOCZ_GRUMROKSLSKPL : System.Windows.Forms.Form
	{
		/// <summary>
		/// Okreœlenie rodzaju wype³nianego startuj¹cego okna edycji w zakresie:
		/// warunków pocz¹tkowych - obiektu IWARPOCZ_GRUMROKSL
		/// </summary>
		private enum Typ_IWARPOCZ { NONE, KPZATR_LIMITYABS };
		/// <summary>
		/// Records which kind of starting conditions the dialog is filling; buttonOK_Click reads it
		/// to pick the message shown when no target object exists.
		/// </summary>
		private Typ_IWARPOCZ typWARPOCZ;


		/// <summary>
		/// Kontroler odpowiedzialny za przekszta³cenia danych.
		/// </summary>
		private CtrlXSlSkPl ctrl_XSlSkPl;

		/// <summary>
		/// Zawiera kolekcjê obiektów klasy XKP/OkresyObrachKP
		/// oraz umo¿liwia wykonywanie operacji na niej takich,
		/// jak znajdowanie okresu obrachunkowego o okreœlonym
		/// identyfikatorze lub wybranie okresu obrachunkowego
		/// na dany dzieñ
		/// </summary>
		private OkresyObrachKPCollection okresyobrach;

		/// <summary>
		/// Passed to the message shown when the controls cannot be initialised; the open method
		/// replaces it with a text naming the absence limits.
		/// </summary>
		private string oknoedycji_Opis = "DEFINIOWANIE WARUNKÓW POCZĄTKOWYCH";
		private string obiektedycji_Opis = "WARUNKI POCZĄTKOWE";

		// Obiekt utworzony dla podtrzymania prawid³owo wype³nionego 
		//  w zakresie wymaganych danych
		private IWARPOCZ_GRUMROKSLSKPL obiektedycji;

		/// <summary>
		/// This constructor does not build the controls or attach the dictionary search handler.
		/// </summary>
		public WARPOCZ_GRUMROKSLSKPL()
		{
		}

		public WARPOCZ_GRUMROKSLSKPL(CtrlXSlSkPl refctrl)
		{
			// Must run first, because every later step in this constructor uses controls created
			// here.
			InitializeComponent();

			// The collection is created before InicjowanieKontrolek, which reads its count and its
			// first and last periods to bound the year.
			this.okresyobrach = new OkresyObrachKPCollection(false);

			this.ctrl_XSlSkPl = refctrl;

			// Runs after the controller is stored and the period collection is created, because it
			// reads the periods.
			InicjowanieKontrolek();

			this.symbolabsencjiProstySlownik.OnSzukajClick += new Szukaj(symbolabsencjiProstySlownik_OnSzukajClick);

			// Runs last, so the extender sees the controls in their fully configured state.
			infraFormExtender.ExtendForm(); //< niezbêdne
		}

		/// <summary>
		/// Otwiera okno warunków pocz¹tkowych do prezentacji limitów
		/// absencji (KPZATR_LIMITYABS)
		/// </summary>
		/// <param name="iwarpocz"> obiekt zawieraj¹cy warunki pocz¹tkowe (limity) </param>
		/// <param name="oknoRodzica"> okno wywo³uj¹ce </param>
		/// <returns> wynik okna dialogowego </returns>
		public System.Windows.Forms.DialogResult OtworzWarunkiPocz_KPZATR_LIMITYABS(out IWARPOCZ_GRUMROKSLSKPL iwarpocz
			, System.Windows.Forms.IWin32Window oknoRodzica)
		{
			// A fresh object is created on every call, so nothing from an earlier opening is
			// carried over.
			this.typWARPOCZ = Typ_IWARPOCZ.KPZATR_LIMITYABS;
			this.obiektedycji = new WartosciPoczOknaEdycjiLimitow();
			// Stays false unless OK completes; callers should check this flag as well as the
			// dialog result.
			this.obiektedycji.ObiektPrawidlowoWypelniony = false;
			oknoedycji_Opis = "DEFINIOWANIE WARUNKÓW POCZĄTKOWYCH DO PREZENTACJI LIMITÓW ABSENCJI";
			obiektedycji_Opis = "WARUNKI POCZĄTKOWE DO PREZENTACJI LIMITÓW ABSENCJI";

			this.Text = "Definiowanie warunków początkowych do prezentacji limitów absencji";
			// The caller gets the reference before the dialog is shown, so the values that OK
			// writes into it are visible after ShowDialog returns.
			iwarpocz = this.obiektedycji;

			return this.ShowDialog(oknoRodzica);
		}

		/// <summary>
		/// Ustala symbol kodu absencji lub pobiera go
		/// </summary>
		public string SymbolAbsencji
		{
			set
			{
				this.symbolabsencjiProstySlownik.Text = value;
			}
			get
			{
				return this.symbolabsencjiProstySlownik.Text;
			}
		}

		/// <summary>
		/// Inicjowanie kontrolek okna edycji oraz, tych na które istnieje 
		/// zezwolenie, kontrolek s³ownikowych
		/// </summary>
		private void InicjowanieKontrolek()
		{
			// wstrzymanie odrysowywania
			this.SuspendLayout();

			// ogólny opis formularza
			this.Text = "Warunki początkowe";

			// Próbujemy przyk³adowo zaprezentowaæ dane okna edycji
			// na przyk³adzie informacji pochodz¹cej z kontrolera i bez
			// czasochnony dostêp do podstawowych danych, tabel cz¹stkowych
			// daj nam gwarancjê dzia³ania okna w wiêkszoœci przypadków:
			try
			{
				// The whole setup is inside one try block, so a failure in any step shows a single
				// message and skips the remaining steps.
				this.grupaumowCombo.DataSource = new TypUmowyOPraceList();
				this.grupaumowCombo.DisplayMember = "Opis";
				this.grupaumowCombo.ValueMember = "Symbol";
				this.grupaumowCombo.SelectedValue = 'P';

				// Numeric okresu
				this.rokNumeric.Minimum = Convert.ToDecimal(1900);
				// 1900 to 2100 is the fallback range; when accounting periods exist, it is
				// narrowed to run from the year the first period starts to the year the last
				// period ends.
				this.rokNumeric.Maximum = Convert.ToDecimal(2100);
				if(this.okresyobrach.Count > 0)
				{
					this.rokNumeric.Minimum = Convert.ToDecimal(this.okresyobrach[0].DataOd.Year);
					this.rokNumeric.Maximum = Convert.ToDecimal(this.okresyobrach[this.okresyobrach.Count - 1].DataDo.Year);
				}
				// Defaults to the year in which the company period ends. NumericUpDown throws if
				// this value lies outside Minimum..Maximum, and the catch block then handles it.
				this.rokNumeric.Value = (decimal)CntrlXOkresy.okresFirmy.dataDo.Year;

				// These settings replace the casing and length set in the designer, so the code
				// length comes from the shared constant.
				this.symbolabsencjiProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
				this.symbolabsencjiProstySlownik.MaxLength = XKPConst.DlugoscSymboluSkladnikaXSlSkPl;
				this.symbolabsencjiProstySlownik.Text = "";
			}
			catch
			{
				// The dialog stays open with the defaults the designer set.
				Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP036(this.oknoedycji_Opis));

				this.symbolabsencjiProstySlownik._ClearErrors();

				// wznowienie odrysowywania
				this.ResumeLayout();

				return;
			}

			this.symbolabsencjiProstySlownik._ClearErrors();

			// wznowienie odrysowywania
			this.ResumeLayout();
		}

		/// <summary>
		/// Zatwierdzenie wybranych opcji i wype³nienie parametrów obiektu 
		/// dziedzinowego zawieraj¹cego informacje o warunkach pocz¹tkowych 
		/// (u³atwiaj¹cych w/w wype³nienie)
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Stops here and keeps the dialog open if any field fails the extender's validation.
			if(!InfraFormExtender.Validate(this))
			{
				return;
			}

			// Only happens when the dialog was shown without going through the open method that
			// creates the target object.
			if(this.obiektedycji == null)
			{
				string komunikat = "";
				// For any other dialog type the message is empty.
				if(typWARPOCZ == Typ_IWARPOCZ.KPZATR_LIMITYABS)
				{
					komunikat = KomunikatyGARMETOR.XKP.XKP008("WARUNKI POCZĄTKOWE OKNA EDYCJI LIMITÓW ABSENCJI");
				}
				Standardy.OknaDialogowe.AsteriskSzablon(komunikat);

				return;
			}

			// With no selection, a space is stored as the contract group symbol.
			if(this.grupaumowCombo.SelectedValue == null)
			{
				this.obiektedycji.SymbolGrupaUmow = ' ';
			}
			else
			{
				// Appending a space ensures the string has at least one character, so an empty
				// value becomes ' ' instead of throwing. For example, "P" gives 'P'.
				string symbol = this.grupaumowCombo.SelectedValue.ToString() + " ";
				this.obiektedycji.SymbolGrupaUmow = symbol[0];
			}
			// The year control holds only whole numbers, so this conversion loses nothing.
			this.obiektedycji.Rok = Convert.ToInt32(this.rokNumeric.Value);

			this.obiektedycji.SymbolAbsencji = symbolabsencjiProstySlownik.Text;
			// Set only after all fields have been written, so callers never see the flag set on a
			// partly filled object.
			this.obiektedycji.ObiektPrawidlowoWypelniony = true;

			this.DialogResult = System.Windows.Forms.DialogResult.OK;

			this.Close();
		}

		/// <summary>
		/// Nasuchiwanie klikniêcia przycisku "Szukaj" poprzez
		/// przypisany uchwyt, obs³uga s³ownika
		/// </summary>
		private void symbolabsencjiProstySlownik_OnSzukajClick(object sender, EventArgs args)
		{
			// The period lookup always uses 1 January of the chosen year.
			DateTime dataWyszukiwania = new DateTime(Convert.ToInt32(this.rokNumeric.Value), 1, 1);

			// Wyszukiwany jest okres obrachunkowy odpowiadaj¹cy
			// podanej dacie
			OkresObrachKP okres = this.ctrl_XSlSkPl.OkresyObrachKP.WybierzOkresObrachNaDzien(dataWyszukiwania);

			// If no accounting period covers that date, a message is shown and the dictionary is
			// not opened.
			if (okres == null)
			{
				Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP037(dataWyszukiwania));
			}
			else
			{
				// The value already in the control is passed in, and a null return (nothing
				// chosen) leaves the text unchanged.
				XSlSkPl xslskpl = this.ctrl_XSlSkPl.WywolaniePomocAbsencje(okres.IdOkresO, this.symbolabsencjiProstySlownik.Wartosc as XSlSkPl, this);
				if (xslskpl != null)
				{
					this.symbolabsencjiProstySlownik.Text = xslskpl.kodSkl;
				}
			}
		}
	}
}
