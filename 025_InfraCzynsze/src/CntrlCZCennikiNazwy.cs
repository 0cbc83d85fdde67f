using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Kontroler słownika cenników (CZCennikiNazwy): lista cenników i dopisanie/zmiana cennika
    /// w oknie FrmCZCennikiNazwyDM. Napisany z wywołań okien cenników.
    /// </summary>
    public class CntrlCZCennikiNazwy
    {
        private Uprawnienia upr;

        public CntrlCZCennikiNazwy(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        public static CntrlCZCennikiNazwy DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCZCennikiNazwy(pUpr);
        }

        public DSCZCennikiNazwy DajDane(DSCZCennikiNazwy ds)
        {
            ds.CZCennikiNazwy.Clear();
            CZCennikiNazwy.DajWszystko(ds);
            return ds;
        }

        public CZCennikiNazwy Dodaj(IWin32Window oknoRodzica)
        {
            FrmCZCennikiNazwyDM frm = new FrmCZCennikiNazwyDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        public CZCennikiNazwy Modyfikuj(CZCennikiNazwy ent, IWin32Window oknoRodzica)
        {
            FrmCZCennikiNazwyDM frm = new FrmCZCennikiNazwyDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }
    }
}
