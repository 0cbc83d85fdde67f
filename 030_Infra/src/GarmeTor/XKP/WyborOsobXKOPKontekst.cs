using System.Windows.Forms;
namespace Infra.GarmeTor.XKP
{
	/// <summary>
	/// Kontekst wyboru osób XKOP: dane, źródło powiązania oraz kolekcja wywołań okien edycji.
	/// </summary>
	public class WyborOsobXKOPKontekst : IWyborOsobKontekst
	{
		/// <summary>
		/// Dane główne komponentu. Właściwości dostępu
		/// </summary>
		private WYBOROSOBXKOPDataSet wyborosobDataSet;
		public IWYBOROSOBDataSet WyborOsobDataSet
		{
			get { return this.wyborosobDataSet; }
		}
		private BindingSource wyborosobBindingSource;
		public BindingSource WyborOsobBindingSource
		{
			get { return this.wyborosobBindingSource; }
			set { this.wyborosobBindingSource = value; }
		}
		/// <summary>
		/// Konstruktor dla Ew
		/// </summary>
		public WyborOsobXKOPKontekst()
		{
			this.wyborosobDataSet = new WYBOROSOBXKOPDataSet();
			this.wyborosobBindingSource = new BindingSource();
			// The binding source is pointed at the data set first and then narrowed to the
			// XKOPWybraneOsoby table, so controls bound to it list rows of that table.
			this.wyborosobBindingSource.DataSource = this.wyborosobDataSet;
			this.wyborosobBindingSource.DataMember = this.wyborosobDataSet.XKOPWybraneOsoby.TableName;
		}
		/// <summary>
		/// Parametr (prywatny) biznesowy symbolu XNaglowkaObslugiEwidencji dla Ew
		/// </summary>
		private string symbolXNagObEw = XKOP.DefaultSymbolXNagObEw;
		/// <summary>
		/// Symbol Xnagowka Obslugu Ewidencji
		/// </summary>
		public string SymbolXNagObEw
		{
			get { return this.symbolXNagObEw; }
		}
		/// <summary>
		/// Kolekcja wywołań okien edycji (instancji elementów wywołań innych okien [zakładki] aktywowanych prze ten
		/// widok; np. aktywujące edyczcę obcą jako zakładkę (MDI) przykładowo przez widok wyboru spedytora lub pilota.
		/// </summary>
		private WywolaniaOkienKolekcjaWyborOsobXKOP wywolaniaokienWyborOsob;
		/// <summary>
		/// Not created in the constructor, so it stays null until assigned.
		/// </summary>
		public IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob
		{
			get { return this.wywolaniaokienWyborOsob; }
			// A value of any other IWywolaniaOkienKolekcja type is stored as null, and the getter
			// then returns null.
			set { this.wywolaniaokienWyborOsob = (value as WywolaniaOkienKolekcjaWyborOsobXKOP); }
		}
	}
}
