using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler słownika urzędów skarbowych (XSlUS) pod nazwą, którą znają moduły (kadry i płace); w GarmeTor
    /// nosi nazwę TaxOfficeController.
    /// </summary>
    public class CntrlXSlUS : TaxOfficeController
    {
        public CntrlXSlUS(Uprawnienia upr) : base(upr)
        {
        }

        public new static CntrlXSlUS DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXSlUS(upr);
        }
    }
}
