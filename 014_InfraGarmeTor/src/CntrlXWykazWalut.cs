using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler wykazu walut pod nazwą, którą znają moduły (Faktura); w GarmeTor nosi nazwę CurrencyController.
    /// Wybór waluty zwraca XWykazWalut.
    /// </summary>
    public class CntrlXWykazWalut : CurrencyController
    {
        public CntrlXWykazWalut(Uprawnienia upr) : base(upr)
        {
        }

        public new XWykazWalut Szukaj(IWin32Window oknoRodzica)
        {
            CurrencyList w = base.Szukaj(oknoRodzica);
            return w == null ? null : new XWykazWalut(w);
        }
    }
}
