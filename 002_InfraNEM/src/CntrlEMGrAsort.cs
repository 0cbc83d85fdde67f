using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.NEM
{
    /// <summary>
    /// Kontroler słownika grup asortymentowych (EMGrAsort, słownik "XGA"). Wyszukiwanie grupy
    /// (Szukaj) wymaga prawa EM/SLOW/GRASORT; okno edycji (FrmEMGrAsortDM) zapisuje przez
    /// DodajInt i ModyfikujInt.
    /// </summary>
    public class CntrlEMGrAsort
    {
        public const string SySlow = "XGA";
        private Uprawnienia upr;

        public CntrlEMGrAsort(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlEMGrAsort DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMGrAsort(upr);
        }

        /// <summary>
        /// Okno słownika w trybie wyboru; zwraca wybraną grupę, null po zamknięciu okna bez wyboru
        /// albo bez prawa do słownika.
        /// </summary>
        public EMGrAsort Szukaj(IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("EM", "SLOW", "GRASORT"))
            {
                XNagObEw nagObEw = XNagObEw.DajXNagObEw(SySlow);
                FrmEMGrAsort frm = new FrmEMGrAsort(upr, this, CntrlXOkresy.okresFirmy, nagObEw);
                return frm.Szukaj(oknoRodzica);
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return null;
        }

        /// <summary>Czy w okresie jest grupa, której symbol od znaku odZnaku zaczyna się od syGrAsort.</summary>
        public bool CzyIstniejeFragmentEMGrAsort(string syGrAsort, int okresO, int odZnaku)
        {
            return EMGrAsort.CzyIstniejeFragmentEMGrAsort(syGrAsort, okresO, odZnaku);
        }

        internal DSEMGrAsort GetData(DSEMGrAsort ds, int okresO)
        {
            ds.Clear();
            return EMGrAsort.DajWszystkoDlaOkresu(ds, okresO) as DSEMGrAsort;
        }

        internal EMGrAsort Dodaj(IWin32Window oknoRodzica)
        {
            FrmEMGrAsortDM frm = new FrmEMGrAsortDM(upr, this, XNagObEw.DajXNagObEw(SySlow));
            return frm.Dodaj(oknoRodzica);
        }

        internal EMGrAsort Modyfikuj(EMGrAsort ent, IWin32Window oknoRodzica)
        {
            FrmEMGrAsortDM frm = new FrmEMGrAsortDM(upr, this, XNagObEw.DajXNagObEw(SySlow));
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        internal void DodajInt(EMGrAsort ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(EMGrAsort ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(EMGrAsort ent)
        {
            ent.Usun();
        }
    }
}
