/*
 * Writes control entries for employees who still have to be enrolled in PPK. Uruchom gets the
 * default PPK institution from CntrlPPK. It stops if there is none, or if KPKOP_PPK returns no
 * rows for it. Otherwise it has CntrlPPK fill a DSPPK with employees as of today. Each employee
 * with no PPK status and with both dates set is matched against the KPKUPiC table of the
 * DSKPAlerty passed to the constructor, and a KPKUPiCKontrola row is written when a message
 * applies.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.KP.PPK;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Alerty
{
    public class AlertPPKNoweOsoby : Alert
    {
        private readonly Uprawnienia upr;

        private readonly DSKPAlerty ds;

        public AlertPPKNoweOsoby(Uprawnienia upr, DSKPAlerty ds) 
        {
            this.Nazwa = "PPK - nowe osoby do zgłoszenia";
            this.upr = upr;
            this.ds = ds;
        }

        public override void Uruchom()
        {
            DSPPK dspPPK = new DSPPK();
            CntrlPPK cntrlPPK = new CntrlPPK(this.upr);
            DateTime today = DateTime.Today;
            XFirmaCechyPPK defaultInstytucjaPPK = cntrlPPK.DajDomyslnaInstytucjePPK();
            if (defaultInstytucjaPPK == null) return;
            DataSet tmpDs = new DataSet();
            // The filled DataSet is taken from the return value, and only the row count of its
            // first table is checked.
            tmpDs = KPKOP_PPK.DajWszystkoDlaIdPPK(defaultInstytucjaPPK.idPPK, tmpDs);
            if (tmpDs.Tables[0].Rows.Count == 0) return;
            //zwroc pracownikow nie zgloszonych, ale obligatoryjnych do PPK
            cntrlPPK.DajPracownikowDoPPK(defaultInstytucjaPPK.idPPK, today, today, dspPPK);
            for (int i = dspPPK.PracDoAkcjiZbiorczej.Count - 1; i >= 0; i--)
            {
                DSPPK.PracDoAkcjiZbiorczejRow ppkRow = dspPPK.PracDoAkcjiZbiorczej[i];
                if (ppkRow.CzyStatusPPKOkreslony == false && !ppkRow.IsDataOtrzymaniaUprawnienDoPPKNull() && !ppkRow.IsDataWymaganegoZgloszeniaNull())
                {
                    DateTime dataZgloszenia = ppkRow.DataWymaganegoZgloszenia;
                    // The contract must be of type "1", start on or before the registration date,
                    // have no DataZakoncz, and have either no end date or one on or after that
                    // date. When several contracts match, the first in table order is used.
                    DSKPAlerty.KPKUPiCRow kPKUPiCRow = ds.KPKUPiC.FirstOrDefault(
                        k => k.TypUmowy == "1"
                        && k.NrEwid == ppkRow.NrEwid
                        && k.DataUmowyOd <= dataZgloszenia
                        && k.IsDataZakonczNull()
                        && (k.IsDataUmowyDoNull() || k.DataUmowyDo >= dataZgloszenia)
                        );
                    if (kPKUPiCRow != null)
                    {
                        string infoDlaKontroli = null;
                        // When eligibility falls on today, a message is written only if the
                        // registration date has already passed. For example, eligibility today
                        // with registration due in five days leaves the message null and writes no
                        // entry.
                        if (ppkRow.DataOtrzymaniaUprawnienDoPPK > today)
                        {
                            infoDlaKontroli = string.Format("Staż 3 miesięcy do PPK upływa w dniu {0}. Zapisz do PPK najpóźniej w dniu {1}", ppkRow.DataOtrzymaniaUprawnienDoPPK.ToShortDateString(), dataZgloszenia.ToShortDateString());
                        }
                        else if (ppkRow.DataOtrzymaniaUprawnienDoPPK < today)
                        {
                            infoDlaKontroli = string.Format("Staż 3 miesięcy do PPK upłynął w dniu {0}. Zapisz do PPK najpóźniej w dniu {1}", ppkRow.DataOtrzymaniaUprawnienDoPPK.ToShortDateString(), dataZgloszenia.ToShortDateString());
                        }
                        else if (dataZgloszenia < today)
                        {
                            infoDlaKontroli = string.Format("Data obowiązku zgłoszenia do PPK upłynęła w dniu {0}", dataZgloszenia.ToShortDateString());
                        }
                        if (infoDlaKontroli != null)
                        {
                            // Counts the days since the registration date, floored at zero: a date
                            // due on 1 March checked on 10 March gives 9, and one due on 15 March
                            // gives 0.
                            int iloscDniPoprzedzajacychRozpoczecieSprawdzania = Math.Max(0, (today - dataZgloszenia).Days);
                            // Takes the first character of TypUmowy and PodstDodat, so an empty
                            // value throws here and ends Uruchom.
                            KPKUPiCKontrola kon = new KPKUPiCKontrola(DateTime.Today, ppkRow.NrEwid, kPKUPiCRow.TypUmowy[0], kPKUPiCRow.NrUmowy, 20, kPKUPiCRow.PodstDodat[0], infoDlaKontroli, iloscDniPoprzedzajacychRozpoczecieSprawdzania, "", "", this.upr.Login, DateTime.Now);
                            kon.Dopisz();
                        }
                    }
                }
            }
        }
    }
}
