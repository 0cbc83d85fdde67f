using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.WykazAnalityk
{
    /// <summary>
    /// Wykaz analityk jednego słownika analitycznego (XSlAnal, słowniki kategorii I i R z XNagObEw)
    /// w okresie firmy: przegląd (PokazSlownik) i wybór analityki (Szukaj), które CntrlRefleksja
    /// otwiera dla słowników na kontach.
    /// </summary>
    public class CntrlXSlAnal
    {
        private readonly Uprawnienia upr;
        private readonly string sySlow;

        public CntrlXSlAnal(string sySlow, Uprawnienia upr)
        {
            this.sySlow = sySlow;
            this.upr = upr;
        }

        public static CntrlXSlAnal DajUchwyt(string sySlow, Uprawnienia upr)
        {
            return new CntrlXSlAnal(sySlow, upr);
        }

        /// <summary>Wybór analityki słownika; null - bez wyboru.</summary>
        public XSlAnal Szukaj(IWin32Window oknoRodzica)
        {
            using (FrmXSlAnalWyk frm = new FrmXSlAnalWyk(upr, this, DictionaryHeader.DajXNagObEw(sySlow)))
                return frm.Wybierz(oknoRodzica);
        }

        /// <summary>Wykaz analityk słownika.</summary>
        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            using (FrmXSlAnalWyk frm = new FrmXSlAnalWyk(upr, this, DictionaryHeader.DajXNagObEw(sySlow)))
                frm.ShowDialog(oknoRodzica);
        }

        internal DataSet GetData(DataSet ds)
        {
            if (ds.Tables.Contains("XSlAnal"))
                ds.Tables["XSlAnal"].Clear();
            return XSlAnal.DajWszystkoPrezentacjaFrmXSlAnalWyk(ds, sySlow, "PL");
        }

        internal XSlAnal DajObiekt(int okresO, string syAnal)
        {
            return XSlAnal.DajObiekt(okresO, sySlow, syAnal);
        }
    }
}
