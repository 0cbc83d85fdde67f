/*
 * Declares a data contract around contract and work-history records: a bool-returning
 * OtworzTransakcje, a ZamknijTransakcje taking a bool, reads and writes of KPKHP, and lookups
 * returning KPKUPiC, KrotkieDaneUmowy or UmowaIdentyfikator. The interface itself enforces no
 * pairing or order between the two transaction members.
 */
using System;

using Infra.KP.Dziedzinowa;
using Infra.KP.Wspolne.Model;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPZATR.DostepDoDanych
{
    public interface IDaneZatrudnienie
    {
        bool OtworzTransakcje();
        /// <summary>
        /// The single bool decides the closing mode; the signature allows calling it regardless of
        /// what OtworzTransakcje returned.
        /// </summary>
        void ZamknijTransakcje(bool zatwierdzic);

        KPKHP DajWierszHistoriaPracy(UmowaIdentyfikator umowaId, DateTime dataZmiany);
        void ZmienHistoriePracy(KPKHP khp);
        void DopiszHistoriePracy(KPKHP khp);
        KPKUPiC DajUmowe(UmowaIdentyfikator umowaId);
        KrotkieDaneUmowy DajUmoweKrotkieDane(UmowaIdentyfikator umowaId);
        /// <summary>
        /// Two overloads: one starts from an existing UmowaIdentyfikator, the other from nrEwid and
        /// two enums.
        /// </summary>
        UmowaIdentyfikator DajUmoweWaznaNaDzien(UmowaIdentyfikator umowaZrodlowa, DateTime dzien);
        UmowaIdentyfikator DajUmoweWaznaNaDzien(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, DateTime dzien);
        UmowaIdentyfikator DajPoprzedniaUmowe(UmowaIdentyfikator umowaWzorcowa);
        UmowaIdentyfikator DajNastepnaUmowe(UmowaIdentyfikator umowaWzorcowa);
        UmowaIdentyfikator DajPierwszaUmoweWCiaglosci(UmowaIdentyfikator umowaWzorcowa);
        UmowaIdentyfikator DajOstatniaUmoweWRoku(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, int rok);
        KrotkieDaneUmowy DajPropozycjeUmowy(WarunkiPropozycjiUmowy warunki);
        KrotkieDaneUmowy[] DajDomyslneUmowy(TypUmowyEnum? typUmowyFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, PrzedzialCzasu przedzialCzasuFiltr);
        /// <summary>
        /// Two overloads, with and without nrEwid; the enum filters are nullable, so null may be
        /// passed for either.
        /// </summary>
        KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(int nrEwid, PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr);
        KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr);
        bool CzyOsobaMaUmowe(int nrEwid);
        /// <summary>
        /// Returns an array of identifiers for a PrzedzialCzasu.
        /// </summary>
        UmowaIdentyfikator[] DajUmowyOplacajaceSkladkiEmerytalne(PrzedzialCzasu okresWaznosciUmow);
    }
}
