using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;

namespace Infra.Czynsze
{
    /// <summary>
    /// Kontroler lokatorów lokalu (CZLokatorzy): adres lokalu, dla którego okno FrmCZLokatorzyDM
    /// dopisuje albo zmienia lokatora, i listy, z których się wybiera (formy własności, lokale
    /// budynku, słowniki kontrahentów), okno i wydruki lokatorów jak CntrlCZLokale dla lokali.
    /// Napisany z wywołań okien lokatorów.
    /// </summary>
    [InfraExecutable("CZM", "Czynsze")]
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

        public CZLokatorzy Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmCZLokatorzyDM frm = new FrmCZLokatorzyDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        public CZLokatorzy Modyfikuj(CZLokatorzy ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmCZLokatorzyDM frm = new FrmCZLokatorzyDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        [InfraExecutable("CZM", "Czynsze: Lokatorzy: Lista opłat lokatorów")]
        public void Wydruk01()
        {
            using (FrmCZLokatorzyWydruk01 frm = new FrmCZLokatorzyWydruk01(upr, this))
            {
                frm.PokazWydruk(null);
            }
        }

        [InfraExecutable("CZM", "Czynsze: Lokatorzy: Lista lokatorów w ewidencji")]
        public void Wydruk02()
        {
            using (FrmCZLokatorzyWydruk02 frm = new FrmCZLokatorzyWydruk02(upr, this))
            {
                frm.PokazWydruk(null);
            }
        }

        [InfraExecutable("CZM", "Czynsze: Lokatorzy: Lista opłat lokatorów za miesiąc")]
        public void NaliczeniaMcWydruk01()
        {
            using (FrmCZNaliczeniaMcWydruk01 frm = new FrmCZNaliczeniaMcWydruk01(upr))
            {
                frm.PokazWydruk(null);
            }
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
