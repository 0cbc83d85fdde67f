using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// Kontroler cen składników w cenniku (CZCennikiBudynki): cennik podstawowy (budynek "") albo
    /// cennik budynku wybranego w oknie (miasto, ulica, budynek). Napisany z wywołań okien
    /// FrmCZCennikiBudynki i FrmCZCennikiBudynkiDM.
    /// </summary>
    public class CntrlCZCennikiBudynki
    {
        public int nrCennika = -1;
        public int kodMiasta;
        public int kodUlicy;
        public string kodBudynku = "";
        public string kodSkladnika;
        public CZSkladniki czSkladnik;

        private Uprawnienia upr;

        public CntrlCZCennikiBudynki(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        public static CntrlCZCennikiBudynki DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCZCennikiBudynki(pUpr);
        }

        /// <summary>Ceny cennika pNrCennika; budynek null oznacza cennik podstawowy.</summary>
        public void PokazSlownik(int pNrCennika, string pKodBudynku, DateTime pData, IWin32Window oknoRodzica)
        {
            nrCennika = pNrCennika;
            kodBudynku = pKodBudynku ?? "";
            FrmCZCennikiBudynki frm = new FrmCZCennikiBudynki(upr, this);
            frm.ShowDialog(oknoRodzica);
        }

        /// <summary>Składniki przypisane do bieżącego cennika (do wyboru w oknie ceny).</summary>
        public DSCZSkladniki DajSkladniki(DSCZSkladniki ds)
        {
            ds.CZSkladniki.Clear();
            CZSkladniki.DajWszystkoDlaCennika(nrCennika, ds);
            return ds;
        }

        public bool CzySaSkladnikiDlaCennika(int pNrCennika)
        {
            DataSet ds = CZSkladniki.DajWszystkoDlaCennika(pNrCennika, new DataSet());
            return ds.Tables["CZSkladniki"].Rows.Count > 0;
        }

        public CZCennikiBudynki Dodaj(int pNrCennika, bool pCennikPodstawowy, IWin32Window oknoRodzica)
        {
            nrCennika = pNrCennika;
            FrmCZCennikiBudynkiDM frm = new FrmCZCennikiBudynkiDM(pCennikPodstawowy, upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        public CZCennikiBudynki Modyfikuj(CZCennikiBudynki ent, bool pCennikPodstawowy, IWin32Window oknoRodzica)
        {
            FrmCZCennikiBudynkiDM frm = new FrmCZCennikiBudynkiDM(pCennikPodstawowy, upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }
    }
}
