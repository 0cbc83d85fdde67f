/*
 * KPLimitAbsStan brings together three limit parts held in Przyslugujacy, Zalegly and Wykorzystany
 * and exposes their figures through pass-through properties. It derives the remaining amounts on
 * every read: entitled plus overdue minus used for days and hours, and entitled minus used for NZ,
 * with zero whenever the base amount is zero. KPLimitAbsStan2 holds similar figures around a
 * nullable entitlement record, KPLimitPrzyslugujacyRok, whose equality compares all five of its
 * fields.
 */
using System;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public class KPLimitAbsStan
    {
        public DateTime DataStanuLimitu;
        public KPLimitPrzyslugujacy Przyslugujacy;
        public KPLimitZalegly Zalegly;
        public KPLimitWykorzystany Wykorzystany;

        /// <summary>
        /// Scratch value rewritten on every read of LimitPozostGodziny; because WymiarCzasuHMS is a
        /// struct, callers get a copy and changing it does not affect this object.
        /// </summary>
        private WymiarCzasuHMS limitPozostGodziny;

        public decimal LimitPrzyslDni { get { return this.Przyslugujacy.LimitPrzyslDni; } }
        public WymiarCzasuHMS LimitPrzyslGodziny { get { return this.Przyslugujacy.LimitPrzyslGodziny; } }
        public decimal LimitPrzyslNZ { get { return this.Przyslugujacy.LimitPrzyslNZ; } }

        public decimal LimitZalegDni { get { return this.Zalegly.LimitZalegDni; } }
        public WymiarCzasuHMS LimitZalegGodziny { get { return this.Zalegly.LimitZalegGodziny; } }

        public decimal LimitWykorzDni { get { return this.Wykorzystany.LimitWykorzDni; } }
        public WymiarCzasuHMS LimitWykorzGodziny { get { return this.Wykorzystany.LimitWykorzGodziny; } }
        public decimal LimitWykorzNZ { get { return this.Wykorzystany.LimitWykorzNZ; } }

        public decimal LimitPozostDni
        {
            get
            {
                // A zero base returns 0 regardless of usage: 0 entitled, 0 overdue and 2 used
                // gives 0, not -2, while 20 entitled, 0 overdue and 3 used gives 17.
                if (this.LimitPrzyslDni + this.LimitZalegDni == 0m)
                    return 0m;
                else
                    return this.LimitPrzyslDni + this.LimitZalegDni - this.LimitWykorzDni;
            }
        }

        public WymiarCzasuHMS LimitPozostGodziny
        {
            get 
            {
                // Same rule in fractional hours through DecimalHM: 8h30 entitled (8.5), nothing
                // overdue and 2h15 used (2.25) gives 6.25, stored back as 6h15; the DecimalHM
                // setter drops seconds.
                if (this.LimitPrzyslGodziny.DecimalHM + this.LimitZalegGodziny.DecimalHM == 0m)
                    limitPozostGodziny.DecimalHM = 0m;
                else
                    limitPozostGodziny.DecimalHM = this.LimitPrzyslGodziny.DecimalHM + this.LimitZalegGodziny.DecimalHM - this.LimitWykorzGodziny.DecimalHM;
                return limitPozostGodziny;
            }
        }

        public decimal LimitPozostNZ
        {
            get
            {
                // NZ has no overdue part, so only the entitled NZ decides the zero case; 0
                // entitled with 1 used gives 0.
                if (this.LimitPrzyslNZ == 0m)
                    return 0m;
                else
                    return this.LimitPrzyslNZ - this.LimitWykorzNZ;
            }
        }

        public KPLimitAbsStan() { }

        public bool CzyZerowyLimitDni { get { return this.Przyslugujacy.LimitPrzyslDni + this.Zalegly.LimitZalegDni == 0m; } }
        public bool CzyZerowyLimitGodz { get { return this.Przyslugujacy.LimitPrzyslGodziny.DecimalHM + this.Zalegly.LimitZalegGodziny.DecimalHM == 0m; } }
        /// <summary>
        /// True only when the days and the hours of entitled plus overdue are both zero.
        /// </summary>
        public bool CzyZerowyLimitNabyty { get { return CzyZerowyLimitDni && CzyZerowyLimitGodz; } }
    }

    public struct KPLimitAbsStan2
    { 
        public KPLimitPrzyslugujacyRok? LimitPrzyslugujacy { get; set; }
        public KPLimitAbsencji LimitWykorzystany { get; set; }
        public KPLimitAbsencji? LimitPozostaly { get; set; }
        public KPLimitAbsencji? LimitWykorzystanyWE { get; set; }

        public bool CzyZerowyLimitDni
        {
            get 
            { 
                bool result = false;
                // With no entitlement record the result stays false, so a missing record is not
                // treated as a zero limit.
                if(this.LimitPrzyslugujacy != null)
                    result = this.LimitPrzyslugujacy.Value.PrzysDni + this.LimitPrzyslugujacy.Value.BODni == 0m;
                return result;
            }
        }

        public bool CzyZerowyLimitGodz
        {
            get
            {
                bool result = false;
                if (this.LimitPrzyslugujacy != null)
                    result = this.LimitPrzyslugujacy.Value.PrzysGodz + this.LimitPrzyslugujacy.Value.BOGodz == WymiarCzasuHMS.Zero;
                return result;
            }
        }

        public bool CzyZerowyLimitNabyty { get { return CzyZerowyLimitDni && CzyZerowyLimitGodz; } }
    }

    public struct KPLimitPrzyslugujacyRok
    {
        public WymiarCzasuHMS PrzysGodz { get; set; }
        public decimal PrzysDni { get; set; }
        public WymiarCzasuHMS BOGodz { get; set; }
        public decimal BODni { get; set; }
        public decimal PrzysTel { get; set; }
        /// <summary>
        /// Equal only to a boxed KPLimitPrzyslugujacyRok with all five fields equal; the hour
        /// fields are compared by WymiarCzasuHMS.Equals, which ignores seconds.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
                return false;

            KPLimitPrzyslugujacyRok other = (KPLimitPrzyslugujacyRok)obj;
            return this.PrzysGodz.Equals(other.PrzysGodz) && this.PrzysDni == other.PrzysDni &&
                this.BOGodz.Equals(other.BOGodz) && this.BODni == other.BODni && this.PrzysTel == other.PrzysTel;
        }

        public override int GetHashCode()
        {
            // Summing the field hashes keeps equal values on equal hashes, because WymiarCzasuHMS
            // hashes on DecimalHM, the same value its Equals compares.
            return this.PrzysGodz.GetHashCode() + this.PrzysDni.GetHashCode() +
                this.BOGodz.GetHashCode() + this.BODni.GetHashCode() + this.PrzysTel.GetHashCode();
        }
    }
}
