/*
 * Controller for shared lookups. Organisational units, person lists and names pass straight
 * through to an IKPWspolneDane. Permission filtering goes through an ICntrlXSlowOperator, keyed by
 * the operator's login. The one-argument constructor builds default implementations from the
 * permissions, while the three-argument one lets callers inject both dependencies. Contract
 * proposals go to an ICntrlZatrudnienie resolved from IoC on each call.
 */
using System;
using System.Collections.Generic;

using Infra.Bezpieczenstwo;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.DostepDoDanych;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Slowniki = Infra.KP.Slowniki;
using Infra.KP.Wspolne.Model;

using SD = Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPZATR.Logika;
using static Infra.KP.Wspolne.Model.DSListaOsob;
using Infra.GarmeTor.XKP.Wspolne.Model;

namespace Infra.KP.Wspolne.Logika
{
    public class CntrlKPWspolne : ICntrlKPWspolne
    {
        private Uprawnienia upr;
        private IKPWspolneDane bazaDanych;
        private ICntrlXSlowOperator cntrlOperator;

        /// <summary>
        /// Builds KPWspolneDane from upr.DajDostepBd() and CntrlXSlowOperator from upr, then chains
        /// to the injecting constructor.
        /// </summary>
        public CntrlKPWspolne(Uprawnienia upr)
            : this(upr, new KPWspolneDane(upr.DajDostepBd()), new CntrlXSlowOperator(upr))
        {
        }

        public CntrlKPWspolne(Uprawnienia upr, IKPWspolneDane bazaDanych, ICntrlXSlowOperator cntrlOperator)
        {
            this.upr = upr;
            this.bazaDanych = bazaDanych;
            this.cntrlOperator = cntrlOperator;
        }

        public KPSlKOrg[] DajKomorkiOrganizacyjne(string sySlow)
        {
            return bazaDanych.DajKomorkiOrganizacyjne(sySlow);
        }

        public SD.SymbolOpis[] DajKomorkiOrganizacyjneSkrot()
        {
            return bazaDanych.DajKomorkiOrganizacyjneSkrot();
        }

        /// <summary>
        /// Usuwa komórki do których operator nie ma uprawnień
        /// w przedziale od dataOd.
        /// </summary>
        public void UsunKomorkiBezUprawnien(string sySlow, DateTime dataOd, List<KPSlKOrg> listaKomorek)
        {
            // i advances only when an element is kept, because after RemoveAt the next element
            // slides into position i. Example: in [A,B,C] with B denied, A is kept and i becomes
            // 1. B is removed, and C, now at index 1, is checked next. The caller's list is edited
            // in place.
            for (int i = 0; i < listaKomorek.Count; )
            {
                var komorka = listaKomorek[i];
                if (!CzyOperatorUprawnionyWyborKomorki(
                    sySlow,
                    komorka.kod,
                    dataOd))
                {
                    listaKomorek.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }
        
        /// <summary>
        /// Usuwa komórki do których operator nie ma uprawnień
        /// w przedziale od dataOd.
        /// </summary>
        public void UsunKomorkiBezUprawnien(
            DateTime dataOd, 
            List<SD.SymbolOpis> listaKomorek)
        {
            // Same in-place filtering as the overload above. Here the dictionary symbol is fixed
            // to XKPConst.SymbolSlKOrg and the unit code is read from SymbolOpis.Symbol.
            for (int i = 0; i < listaKomorek.Count; )
            {
                var komorka = listaKomorek[i];
                if (!CzyOperatorUprawnionyWyborKomorki(
                    XKPConst.SymbolSlKOrg,
                    komorka.Symbol,
                    dataOd))
                {
                    listaKomorek.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Asks the operator controller whether upr.Login holds the "Wybor" right on the given unit
        /// of the KPSLKORG dictionary identified by sySlow, as of dataOd.
        /// </summary>
        public bool CzyOperatorUprawnionyWyborKomorki(string sySlow, string komorka, DateTime dataOd)
        {
            return cntrlOperator.CzyUprawniony(
                "KPSLKORG",
                sySlow,
                upr.Login,
                "Wybor",
                komorka,
                dataOd);
        }

        public KrotkieDaneUmowy DajPropozycjeUmowy(WarunkiPropozycjiUmowy warunki)
        {
            // Resolved from IoC on every call rather than kept in a field. KontekstWybranychOsob
            // treats a null result as meaning no proposal.
            return IoC.DajObiekt<KP.Kadry.KPZATR.Logika.ICntrlZatrudnienie>()
                .DajPropozycjeUmowy(warunki);
        }

        public void DajListeOsobDoWyboru(XKOPDataTable dt)
        {
            bazaDanych.DajOsobyDoListyOsob(dt);
        }

        public DSXKOPNazwiskoImiona DajNazwiskoImionaOsob(string sySlow, params int[] nrEwid)
        {
            return bazaDanych.DajNazwiskoImionaOsob(sySlow, nrEwid);
        }
    }
}
