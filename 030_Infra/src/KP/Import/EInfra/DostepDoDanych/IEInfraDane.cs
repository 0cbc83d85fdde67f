/*
 * Import data access: opening and closing a transaction, and supplying requests awaiting
 * acceptance.
 */
namespace Infra.KP.Import.EInfra.DostepDoDanych
{
    public interface IEInfraDane
    {
        bool OtworzTransakcje();
        void ZamknijTransakcje(bool zatwierdzic);
        void DajWnioskiDoAkceptacji(Model.DSWnioskiAkceptacja.KPAbsencDataTable dt);
    }
}
