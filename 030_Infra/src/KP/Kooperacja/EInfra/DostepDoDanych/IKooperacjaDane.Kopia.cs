/*
 * Declares four members: one taking an XKOPDataTable, an int getter, one taking KPEUslugiRaport,
 * and a string lookup by nrEwid.
 */
using Infra.KP.Dziedzinowa;
using Infra.KP.Kooperacja.EInfra.Model;

namespace Infra.KP.Kooperacja.EInfra.DostepDoDanych
{
    public interface IKooperacjaDane
    {
        void DajDanePracownikow(DSKooperacja.XKOPDataTable dt);
        int DajNrKolejnyRaportu();
        void DopiszRaport(KPEUslugiRaport raport);
        string DajDowolnyEMailPracownika(int nrEwid);
    }
}
