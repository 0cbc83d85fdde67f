using System.Globalization;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NEM
{
    /// <summary>
    /// Parametry globalne modułu MELVONIA, zapisane w parametrach globalnych aplikacji (XParGlob).
    /// </summary>
    public class CntrlEMParGlob
    {
        /// <summary>Symbol parametru: rok, dla którego budowany jest symbol asortymentu (struktura symbolu "EMKAIM").</summary>
        public const string ParametrRokStruSym = "EMRokStruSym";

        private Uprawnienia upr;

        public CntrlEMParGlob(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlEMParGlob DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMParGlob(upr);
        }

        /// <summary>
        /// Rok struktury symbolu z parametru w okresie okresO; null, gdy parametru nie ma albo jego
        /// wartość nie jest rokiem.
        /// </summary>
        public int? DajParametrRokStruSym(int okresO)
        {
            XParGlob par = XParGlob.DajObiekt(okresO, ParametrRokStruSym);
            int rok;
            if (par != null && int.TryParse((par.tekstParam ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out rok))
                return rok;
            return null;
        }
    }
}
