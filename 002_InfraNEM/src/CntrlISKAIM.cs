using Infra.Bezpieczenstwo;

namespace Infra.NEM
{
    /// <summary>
    /// Kontroler danych INTRASTAT indeksów materiałowych (ISKAIM), zakładka "INTRASTAT" kartoteki
    /// indeksów.
    /// </summary>
    public class CntrlISKAIM
    {
        private Uprawnienia upr;

        public CntrlISKAIM(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>Wpisy INTRASTAT okresu z opisami indeksu, rodzaju, grupy i typu asortymentu.</summary>
        internal DSISKAIM DajWszystko(DSISKAIM ds, int okresO)
        {
            ds.ISKAIM.Clear();
            ISKAIM.DajWszystkoMod(ds, okresO);
            return ds;
        }
    }
}
