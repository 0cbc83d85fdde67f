/*
 * Derives two yearly limits for an income kind from the limit tables: an annual cost limit, and an
 * income limit scaled up from it by a monthly percentage.
 */
using System;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.ExportPIT
{
    /// <summary>
    /// Służy do obliczania limitów kosztów i przychodów z praw autorskich
    /// </summary>

    public class PrzychodyZPrawAutorskich
    {
        #region Pola

        decimal przychod;
        decimal limitKUPrzychodu;
        decimal limitPrzychodu;

        #endregion

        #region Properties

        public decimal LimitKUPrzychodu
        {
            get { return limitKUPrzychodu; }
        }

        public decimal LimitPrzychodu
        {
            get { return limitPrzychodu; }
        }

        #endregion

        #region Konstruktor

        public PrzychodyZPrawAutorskich(decimal przychod, string kodPrzych, int rok)
        {
            this.przychod = przychod;
            // 99999999 is the fallback for both limits. An unknown income code returns with both
            // limits left at it, and a missing table or a failed lookup below keeps that fallback,
            // or the percentage at 100.
            limitKUPrzychodu = new decimal(99999999);
            limitPrzychodu = new decimal(99999999);
            KPSlRodzPrzy przych = KPSlRodzPrzy.DajObiekt(kodPrzych);

            if (przych == null)
                return;

            string kodSkl = przych.sklProcKUP;
            string kodSklKUP = przych.kodSklKUP;
            decimal maxMcProcent = 100;
            XSlSkPl slsk = XSlSkPl.DajObiekt(kodSklKUP);
            if ((slsk != null) && (slsk.nrTablicyKP > 0))
            {
                try
                {
                    KPLimityRok limKUProc = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(slsk.nrTablicyKP, new DateTime(rok, 1, 1));
                    limitKUPrzychodu = limKUProc.maxRok;
                }
                catch { }
            }

            slsk = XSlSkPl.DajObiekt(kodSkl);
            if ((slsk != null) && (slsk.nrTablicyKP > 0))
            {
                try
                {
                    KPLimityMc limkPrzych = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(slsk.nrTablicyKP, new DateTime(rok, 1, 1));
                    maxMcProcent = limkPrzych.maxMc;
                }
                catch { }
            }
            // Example: a cost limit of 120000 and maxMc of 50 give 240000. When no percentage is
            // found, the divisor stays 100 and the income limit equals the cost limit.
            limitPrzychodu = limitKUPrzychodu * 100 / maxMcProcent;
        }

        #endregion

    }
}
