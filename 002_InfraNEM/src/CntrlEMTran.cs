using Infra.Bezpieczenstwo;

namespace Infra.NEM
{
    /// <summary>
    /// Kontroler pozycji dokumentów magazynowych (EMTran): pytania innych części modułu o ruchy
    /// na kartotekach.
    /// </summary>
    public class CntrlEMTran
    {
        private Uprawnienia upr;

        public CntrlEMTran(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlEMTran DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMTran(upr);
        }

        /// <summary>Czy jakaś pozycja dokumentu odwołuje się do kartoteki (okres, magazyn, asortyment, wyróżnik ceny).</summary>
        internal bool CzyIstniejePowiazanaKama(int okresO, string syMag, string syMat, int wyrCen)
        {
            return EMTran.CzyIstniejeKaMa(okresO, syMag, syMat, wyrCen);
        }
    }
}
