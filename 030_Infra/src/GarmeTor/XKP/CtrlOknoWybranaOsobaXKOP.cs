using System.Windows.Forms;
using XOkresy;

namespace Infra.GarmeTor.XKP
{
	/// <summary>
	/// Okno wybranej typowej osoby XKOP powinno towarzyszyć kontrolce ew. osoby (dziedziczącej po IWyborOsobUniwersalny)
	/// lub kontrolce koordynator usług (dziedziczącej po IWyborKoordUniwersalny).
	/// </summary>
	public abstract class CtrlOknoWybranaOsobaXKOP : ICtrlOknoWybranaOsobaXKOP, IWywolanieOknaElementemKolekcji
	{
		/// <summary>
		/// Kontekst ew., NIE nalezy wymagac metody abstract do zwrocenia WYBOROSOBXKOPDataSet
		/// </summary>
		protected IWyborOsobKontekst wyborosobKontekst;
		public IWyborOsobKontekst WyborOsobKontekst { get { return this.wyborosobKontekst; } }
		/// <summary>
		/// Kolekcja okien aktywowanych przez sam wybór osoby (kontrolka).
		/// </summary>
		public IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob
		{
			get
			{
				// The collection lives in the shared context, so every window built from the same
				// context sees and changes the same collection.
				return this.wyborosobKontekst.WywolaniaOkienWyborOsob;
			}
			set { this.wyborosobKontekst.WywolaniaOkienWyborOsob = value; }
		}
		/// <summary>
		/// Informacja o wybranej osobie
		/// </summary>
		protected WybranaOsobaXKOP wybranaosobaXKOP;
		/// <summary>
		/// Exposes the same WybranaOsobaXKOP instance the context control holds, so edits through
		/// it are visible to that control.
		/// </summary>
		public IWybranaOsobaXKOP WybranaOsoba { get { return this.wybranaosobaXKOP; } }
		/// <summary>
		/// Identyfikator okna otwieranego przez operatola (edytora XKOP)
		/// </summary>
		public abstract string IDElementKolekcji { get; }
		/// <summary>
		/// Nazwa pozycji w menu operatolow (edytorow XKOP)
		/// </summary>
		public abstract string OPISMENUElementKolekcji { get; }
		/// <summary>
		/// Logika procedury obslugi zdarzenia. W formie abstract.
		/// </summary>
		public abstract void OtwarcieOknaDoEdycji(Form oknowywolania);
		/// <summary>
		/// Wczytanie danych do widoku; okna, które nie czytają danych osoby przez kontroler (plan urlopów, umowy
		/// cywilnoprawne), zostawiają tę wersję.
		/// </summary>
		public virtual bool WczytanieDanychWybranejOsobyDataSet() { return true; }
		/// <summary>
		/// Konstruktor. Jako parametr wejsciowy - ew. wczytany kontekst (dane + kolekcja okien).
		/// </summary>
		/// <param name="ref_ctrlkontekstowa"></param>
		public CtrlOknoWybranaOsobaXKOP(ICtrlKontekstowaXKOP ref_ctrlkontekstowa)
		{
			// Both fields are copied from the context control at construction; a later change of
			// the control's context or person is not seen here.
			this.wyborosobKontekst = ref_ctrlkontekstowa.WyborOsobKontekst;
			this.wybranaosobaXKOP = ref_ctrlkontekstowa.WybranaOsoba;
		}
	}
}
