/*
 * Implements IKPWspolneDane by delegating to static helpers. Organisational units come from a
 * dictionary area that is loaded into a DataSet and converted row by row. Person lists and names
 * come directly from XKOP. The DostepBd given to the constructor is stored for the instance.
 */
using System.Collections.Generic;
using System.Data;

using Infra.Bazy;
using Infra.KP.Slowniki;
using Infra.GarmeTor.XKP;
using Slowniki = Infra.KP.Slowniki;

using SD = Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Wspolne.Model;
using static Infra.KP.Wspolne.Model.DSListaOsob;
using Infra.GarmeTor.XKP.Wspolne.Model;

namespace Infra.KP.Wspolne.DostepDoDanych
{
    public class KPWspolneDane : IKPWspolneDane
    {
        private DostepBd baza;

        public KPWspolneDane(DostepBd baza)
        {
            this.baza = baza;
        }

        public KPSlKOrg[] DajKomorkiOrganizacyjne(string sySlow)
        {
            List<KPSlKOrg> tmp = new List<KPSlKOrg>();
            DataSet ds = new DataSet();

            // The dictionary loader fills ds in place.
            Slowniki.KPSlKOrg.DajObszarSlownika(sySlow, ds);

            // Rows are converted only when exactly one table came back. Zero tables or several
            // tables give an empty array, not an exception.
            if (ds.Tables.Count == 1)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    tmp.Add(Slowniki.KPSlKOrg.DataRow2KPSlKOrg(row));
                }
            }

            return tmp.ToArray();
        }

        public SD.SymbolOpis[] DajKomorkiOrganizacyjneSkrot()
        {
            // Always reads the dictionary identified by XKPConst.SymbolSlKOrg.
            // DajKomorkiOrganizacyjne, by contrast, takes the symbol as an argument.
            return Slowniki.KPSlKOrg.DajObszarSlownikaSkrot(XKPConst.SymbolSlKOrg);
        }

        public void DajOsobyDoListyOsob(XKOPDataTable dt)
        {
            XKOP.DajOsobyDoListyOsob(dt);
        }

        public DSXKOPNazwiskoImiona DajNazwiskoImionaOsob(string sySlow, params int[] nrEwid)
        {
            return XKOP.DajNazwiskoImiona(sySlow, nrEwid);
        }
    }
}
