using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Wrapper that gives access to the XStruSymbCzl check for code fragments through an instance
    /// carrying the user's permissions.
    /// </summary>
    public class CntrlXStruSymbSlow
    {
        private Uprawnienia upr = null;

        public CntrlXStruSymbSlow(Uprawnienia upr)
        {
            this.upr = upr;
        }

        #region Constructors
        public static CntrlXStruSymbSlow DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXStruSymbSlow(upr);
        }
        #endregion

        #region Ogólne

        /// <summary>
        /// Czy istnieje taki symbol?
        /// </summary>
        /// <param name="symbol">Symbol</param>
        /// <param name="okresO">Okres ważności</param>
        /// <param name="odZnaku">Od znaku</param>
        /// <returns>W prawda istnieje, Fałsz nie istnieje</returns>
        public bool CzyIstniejeFragmentXStruSymbSlow(string symbol, int okresO, int odZnaku)
        {
            return XStruSymbSlow.CzyIstniejeFragmentXStruSymbSlow(symbol, okresO, odZnaku);
        }
        #endregion
    }
}
