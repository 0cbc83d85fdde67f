/*
 * Declares a contract whose lookup members from DajUmowe through CzyOsobaMaUmowe repeat, signature
 * for signature, those in IDaneZatrudnienie. It omits the transaction and KPKHP members and adds
 * four: two taking a UmowaIdentyfikator and dates, an extra DajPierwszaUmoweWCiaglosci overload,
 * and DajWymiaryEtatuWOkresie. Implementing both interfaces on one class needs only one body for
 * each shared signature.
 */
using System;

using Infra.KP.Dziedzinowa;
using Infra.KP.Wspolne.Model;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPZATR.Logika
{
    public interface ICntrlZatrudnienie
    {
        /// <summary>
        /// kodAbsencji is a plain string, and the method returns nothing.
        /// </summary>
        void KPZawieszenieUmowy(UmowaIdentyfikator umowaId, DateTime odDnia, DateTime doDnia, string kodAbsencji);
        void KPCofnijZawieszenieUmowy(UmowaIdentyfikator umowaId, DateTime dataZawieszenia);
        KPKUPiC DajUmowe(UmowaIdentyfikator umowaId);
        KrotkieDaneUmowy DajUmoweKrotkieDane(UmowaIdentyfikator umowaId);
        UmowaIdentyfikator DajUmoweWaznaNaDzien(UmowaIdentyfikator umowaZrodlowa, DateTime dzien);
        UmowaIdentyfikator DajUmoweWaznaNaDzien(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, DateTime dzien);
        UmowaIdentyfikator DajPoprzedniaUmowe(UmowaIdentyfikator umowaWzorcowa);
        UmowaIdentyfikator DajNastepnaUmowe(UmowaIdentyfikator umowaWzorcowa);
        UmowaIdentyfikator DajPierwszaUmoweWCiaglosci(UmowaIdentyfikator umowaWzorcowa);
        UmowaIdentyfikator DajOstatniaUmoweWRoku(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, int rok);
        KrotkieDaneUmowy DajPropozycjeUmowy(WarunkiPropozycjiUmowy warunki);
        KrotkieDaneUmowy[] DajDomyslneUmowy(TypUmowyEnum? typUmowyFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, PrzedzialCzasu przedzialCzasuFiltr);
        KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(int nrEwid, PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr);
        KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr);
        bool CzyOsobaMaUmowe(int nrEwid);
        /// <summary>
        /// Unlike the overload taking a UmowaIdentyfikator, this one returns KrotkieDaneUmowy and
        /// starts from nrEwid, two enums and a date.
        /// </summary>
        KrotkieDaneUmowy DajPierwszaUmoweWCiaglosci(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum grupaUmow, DateTime dataStart);
        /// <summary>
        /// Takes char values for typUmowy and podstDodat, where other members use TypUmowyEnum and
        /// TypUmowyOPraceEnum.
        /// </summary>
        WymiarEtatuOkres[] DajWymiaryEtatuWOkresie(int nrEwid, char typUmowy, char podstDodat, PrzedzialCzasu okres);
    }
}
