using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler słownika języków pod nazwą, którą znają moduły (kadry i płace); w GarmeTor nosi nazwę
    /// LanguageDictionaryController. Wybór języka zwraca XJezyki.
    /// </summary>
    public class CntrlXJezyki : LanguageDictionaryController
    {
        public CntrlXJezyki(Uprawnienia upr) : base(upr)
        {
        }

        public new static CntrlXJezyki DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXJezyki(upr);
        }

        public XJezyki Szukaj(IWin32Window oknoRodzica)
        {
            Language j = Search(oknoRodzica);
            if (j == null)
                return null;
            return new XJezyki { syJezyka = j.syJezyka, nazwa = j.nazwa, oper = j.oper, dataCzas = j.dataCzas };
        }
    }
}
