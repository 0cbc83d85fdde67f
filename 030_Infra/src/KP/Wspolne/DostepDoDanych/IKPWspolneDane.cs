/*
 * The database reads behind the shared HR operations: organisational units of a dictionary, as
 * full entries or as code-description pairs, people for a selection list, and surnames with first
 * names.
 */
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Model;
using Infra.GarmeTor.XKP.Wspolne.Model;

using SD = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Wspolne.DostepDoDanych
{
    /// <summary>
    /// The database reads behind CntrlKPWspolne (KPWspolneDane).
    /// </summary>
    public interface IKPWspolneDane
    {
        KPSlKOrg[] DajKomorkiOrganizacyjne(string sySlow);

        SD.SymbolOpis[] DajKomorkiOrganizacyjneSkrot();

        /// <summary>
        /// This fills the table it is given instead of returning one.
        /// </summary>
        void DajOsobyDoListyOsob(DSListaOsob.XKOPDataTable dt);

        DSXKOPNazwiskoImiona DajNazwiskoImionaOsob(string sySlow, params int[] nrEwid);
    }
}
