using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop
{
	/// <summary>
	/// The resource "Locator" of Zasoby.xaml: DokTypyView, DokTypyDMView and DokKategorieView take their DataContext
	/// from its properties. Each read makes a new view model, as each window disposes its own when it closes.
	/// </summary>
	public class ViewModelLocator
	{
		public DokKategorieViewModel DokKategorieViewModel => new DokKategorieViewModel();

		public DokTypyViewModel DokTypyViewModel => new DokTypyViewModel();

		public DokTypyDMViewModel DokTypyDMViewModel => new DokTypyDMViewModel();
	}
}
