/*
 * Data-access contract used by CntrlKooperacja, letting tests substitute the database behind
 * account management.
 */
using Infra.KP.Dziedzinowa;
using Infra.KP.Kooperacja.EInfra.Model;
namespace Infra.KP.Kooperacja.EInfra.DostepDoDanych
{
    public interface IKooperacjaDane
    {
        void DajDanePracownikow(DSKooperacja.XKOPDataTable dt);

        int DajNrKolejnyRaportu();

        void DopiszRaport(KPEUslugiRaport kpeUslugiRaport);

        string DajDowolnyEMailPracownika(int nrEwid);
    }
}
