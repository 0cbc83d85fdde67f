using System.Windows.Forms;

namespace Infra.Standardy
{
    /// <summary>Okno otwierane z menu systemu dla wskazanego okresu obrachunkowego (lub roku).</summary>
    public interface IObslugaWOkresieWywolaniaInfraMenu : IBazowyWywolaniaInfraMenu
    {
        void WywolanieInfraMenu(int okres, IWin32Window oknoRodzica);
    }
}
