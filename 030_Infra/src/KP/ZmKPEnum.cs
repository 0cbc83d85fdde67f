namespace Infra.KP
{
    /// <summary>
    /// Wyliczenia modułu KP z ich kodami w bazie.
    /// </summary>
    public static class ZmKPEnum
    {
        /// <summary>Rodzaj składnika płacowego (XSlSkPl.sySlowSkPl) wg operacji na nim.</summary>
        public enum KPOperacjeNaSkladnikach
        {
            Absencja
        }

        /// <summary>Kod rodzaju składnika w XSlSkPl.SySlowSkPl ('A' składniki absencji).</summary>
        public static string ToS(this KPOperacjeNaSkladnikach operacja)
        {
            switch (operacja)
            {
                case KPOperacjeNaSkladnikach.Absencja:
                    return "A";
            }
            return null;
        }
    }
}
