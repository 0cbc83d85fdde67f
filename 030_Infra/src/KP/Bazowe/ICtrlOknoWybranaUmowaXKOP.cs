/*
 * Extends the selected-person window contract with XKOP and KPKUPiC references and a KPKUPiC
 * update.
 */
using Infra.Standardy;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Bazowe
{
    public interface ICtrlOknoWybranaUmowaXKOP: ICtrlOknoWybranaOsobaXKOP
    {
        XKOP ReferencjaXKOP { get; }
        Infra.KP.Dziedzinowa.KPKUPiC ReferencjaKPKUPiC { get; }

        void AktualizujDaneKPKUPiC(Infra.KP.Dziedzinowa.KPKUPiC kpkupic);
    }
}
