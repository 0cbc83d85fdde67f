using System.Windows.Forms;

namespace Infra.Standardy
{
    /// <summary>Okno otwierane z menu systemu bez wskazania okresu.</summary>
    public interface IObslugaWywolaniaInfraMenu : IBazowyWywolaniaInfraMenu
    {
        void WywolanieInfraMenu(IWin32Window oknoRodzica);
    }
}
