/*
 * Shared HR operations: organisational units and operator rights to them as of a date, a proposal
 * for contract data, a list of people to choose from, and surnames with first names for nrEwid
 * numbers.
 */
using System;
using System.Collections.Generic;

using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Model;
using Infra.GarmeTor.XKP.Wspolne.Model;

using SD = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Wspolne.Logika
{
    /// <summary>
    /// Shared HR operations (CntrlKPWspolne), as the module's windows take them from IoC.
    /// </summary>
    public interface ICntrlKPWspolne
    {
        KPSlKOrg[] DajKomorkiOrganizacyjne(string sySlow);

        SD.SymbolOpis[] DajKomorkiOrganizacyjneSkrot();

        /// <summary>
        /// Both overloads return nothing and take the list itself: one of full dictionary entries
        /// with sySlow, one of code-description pairs.
        /// </summary>
        void UsunKomorkiBezUprawnien(string sySlow, DateTime dataOd, List<KPSlKOrg> listaKomorek);

        void UsunKomorkiBezUprawnien(DateTime dataOd, List<SD.SymbolOpis> listaKomorek);

        bool CzyOperatorUprawnionyWyborKomorki(string sySlow, string komorka, DateTime dataOd);

        KrotkieDaneUmowy DajPropozycjeUmowy(WarunkiPropozycjiUmowy warunki);

        void DajListeOsobDoWyboru(DSListaOsob.XKOPDataTable dt);

        DSXKOPNazwiskoImiona DajNazwiskoImionaOsob(string sySlow, params int[] nrEwid);
    }
}
