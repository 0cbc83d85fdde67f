/*
 * Import controller: fetches leave requests with progress reporting and supplies those awaiting
 * acceptance.
 */
using Infra.Standardy;
namespace Infra.KP.Import.EInfra.Logika
{
    public interface ICntrlEInfra
    {
        void PobierzWnioskiUrlopowe(IRaportPostepu reporter);
        void DajWnioskiDoAkceptacji(Model.DSWnioskiAkceptacja.KPAbsencDataTable dt);
    }
}
