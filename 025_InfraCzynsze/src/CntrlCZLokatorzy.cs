using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Czynsze
{
    /// <summary>
    /// Kontroler lokatorów lokalu (CZLokatorzy): adres lokalu, dla którego okno FrmCZLokatorzyDM
    /// dopisuje albo zmienia lokatora, i listy, z których się wybiera (formy własności, lokale
    /// budynku, słowniki kontrahentów). Napisany z wywołań okien lokatorów.
    /// </summary>
    public class CntrlCZLokatorzy
    {
        public int kodMiasta;
        public int kodUlicy;
        public string kodBudynku = "";
        public string nrDomu = "";
        public string nrLokalu = "";

        private Uprawnienia upr;

        public CntrlCZLokatorzy(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        public static CntrlCZLokatorzy DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCZLokatorzy(pUpr);
        }

        public DSCZFormyWlasnosci DajFormyWlasnosci(DSCZFormyWlasnosci ds)
        {
            ds.CZFormyWlasnosci.Clear();
            CZFormyWlasnosci.DajWszystko(ds);
            return ds;
        }

        /// <summary>Lokale budynku i numeru domu, dla których pracuje okno.</summary>
        public DSCZLokale DajLokale(DSCZLokale ds)
        {
            ds.CZLokale.Clear();
            CZLokale.DajWszystkoBudynekNrDomu(kodBudynku, nrDomu, ds);
            return ds;
        }

        public DSLokatorzy DajKontrahentow(DSLokatorzy ds)
        {
            ds.XNagObEw.Clear();
            ds.XSlKth.Clear();
            XNagObEw.DajWszystkoSingleTable(ds);
            XSlKth.DajWszystko(ds);
            return ds;
        }
    }
}
