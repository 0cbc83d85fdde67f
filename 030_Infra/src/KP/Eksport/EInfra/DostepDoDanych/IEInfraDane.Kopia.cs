/*
 * Export data-access contract of six void methods, each given a typed DataTable. The KodyAbsencji
 * method takes a DSKodyAbsencji table; the others take DSEksport tables.
 */
namespace Infra.KP.Eksport.EInfra.DostepDoDanych
{
    public interface IEInfraDane
    {
        void DajKPPersonalne(Model.DSEksport.KPPersonalneDataTable dt);
        void DajKPKontaB(Model.DSEksport.KPKontaBDataTable dt);
        void DajKPKUPiC(Model.DSEksport.KPKUPiCDataTable dt);
        void DajKPAbsenc(Model.DSEksport.KPKAbsencDataTable dt);
        void DajXSlSkPl(Model.DSEksport.XSlSkPlDataTable dt);
        void DajKodyAbsencjiEksport(Model.DSKodyAbsencji.XSlSkPlDataTable dt);
    }
}
