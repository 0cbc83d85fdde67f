/*
 * Declares the queries the export needs, each filling the typed table it receives, so CntrlEInfra
 * can run on EInfraDane or on another implementation passed to its constructor.
 */
using Infra.KP.Eksport.EInfra.Model;

namespace Infra.KP.Eksport.EInfra.DostepDoDanych
{
    public interface IEInfraDane
    {
        void DajKPPersonalne(DSEksport.KPPersonalneDataTable dt);
        void DajKPKontaB(DSEksport.KPKontaBDataTable dt);
        void DajKPKUPiC(DSEksport.KPKUPiCDataTable dt);
        void DajKPAbsenc(DSEksport.KPKAbsencDataTable dt);
        void DajXSlSkPl(DSEksport.XSlSkPlDataTable dt);
        void DajKodyAbsencjiEksport(DSKodyAbsencji.XSlSkPlDataTable dt);
    }
}
