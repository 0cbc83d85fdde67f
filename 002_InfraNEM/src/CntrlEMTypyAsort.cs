using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Excpt;

using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;

namespace Infra.NEM
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Schema and permission metadata for the dictionary controller, which opens, searches, adds,
    /// edits and deletes assortment types through the forms and the EMTypyAsort entity.
    /// </summary>
    [Infra.Formy.DbVersion(major: 1, minor: 22)]
    [InfraExecutable("Infra","Słownik typów asortymentów")]
    public class CntrlEMTypyAsort
    {
        public CntrlEMTypyAsort(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }
        Uprawnienia upr = null;

        public static CntrlEMTypyAsort DajUchwyt(Uprawnienia upr)
        {
          return new CntrlEMTypyAsort(upr);     
        }
#region SLOWNIK
        //Final ID i opis slownika
        public const string SySlow = "XTA";
        [InfraExecutable("Infra", "Słownik typów asortymentowych")]
        [Infra.Formy.InfraPerm("EM", "SLOW", "TYPYASORT")]
        public void PokazSlownik()
        {
            // The same permission triple is declared in the InfraPerm attribute above, so both
            // must change together.
            if (upr.CzyUprawniony("EM", "SLOW", "TYPYASORT"))
            {
                XOkresy okresFirmy = CntrlXOkresy.okresFirmy;
              // The dictionary header is fetched by the fixed symbol SySlow and handed to the
              // form, so every form instance works on the same dictionary.
              XNagObEw nob = XNagObEw.DajXNagObEw(SySlow);
              using (FrmEMTypyAsort frm = new FrmEMTypyAsort(upr, this, okresFirmy, nob))
              {
                  frm.ShowDialog();
              }
            }
            else
               Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji(); 
        }
        public EMTypyAsort Szukaj(IWin32Window oknoRodzica)
        {
            // Without the permission a notice is shown and null is returned, so callers must treat
            // null as either no permission or no selection.
            if (upr.CzyUprawniony("EM", "SLOW", "TYPYASORT"))
            {
                XOkresy okresFirmy = CntrlXOkresy.okresFirmy;
                XNagObEw nob = XNagObEw.DajXNagObEw(SySlow);
                FrmEMTypyAsort frm = new FrmEMTypyAsort(upr, this, okresFirmy, nob);
                return frm.Szukaj(oknoRodzica);                
            }
            else
              Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
              return null;
        }

        /// <summary>
        /// Sprawdza czy w okresie okresO w slowniku EMTypyAsort istnieje element,
        /// ktorego symbol (SyTypAs) od znaku 'n' zaczyna sie od podanego ciagu.
        /// Np. dla CzyIstniejeFragmentEMTypyAsort("LOG/MAG",2,1) szuka wszystkich SyTypAs zaczynajacych
        /// sie od LOG/MAG:
        /// np. LOG/MAG, LOG/MAG/MP, LOG/MAG/SK itd.
        /// Np. dla CzyIstniejeFragmentEMTypyAsort("LOG/MAG",2,2) szuka wszystkich SyTypAs, w ktorych
        /// LOG/MAG zaczyna sie od znaku 2 (przed nim dowolny jeden znak):
        /// np. XLOG/MAG, ZLOG/MAG/MP itd.
        /// </summary>
        /// <param name="syTypAs">ciag znakow</param>
        /// <param name="okresO"></param>
        /// <param name="odZnaku">n</param>
        /// <returns></returns>
        public bool CzyIstniejeFragmentEMTypyAsort(string syTypAs, int okresO, int odZnaku)
        {
            return EMTypyAsort.CzyIstniejeFragmentEMTypyAsort(syTypAs, okresO, odZnaku);
        }

        /// <summary>
        /// Ta metoda wypelnia danymi zbior {ds}
        /// </summary>
        /// <param name="ds">zbior danych</param>
        /// <returns>dataset</returns>
        internal DSEMTypyAsort GetData(DSEMTypyAsort ds, int okresO)
        {
            // Clearing first keeps rows from an earlier period out of the refreshed set.
            ds.Clear();                        
            return EMTypyAsort.DajWszystkoDlaOkresu(ds, okresO) as DSEMTypyAsort;
        }
        /// <summary>
        /// Tlumaczy nazwe slownika
        /// </summary>
        /// <param name="syJezyka">symbol jezyka</param>
        /// <returns>napis w wybranym jezyku</returns>
        internal string NzSlow(string syJezyka)
        {
          XNagObEw nob = XNagObEw.DajXNagObEw(SySlow);
          string nzSlow = nob.nzSlow;
          // Polish is the base language and is served from the header itself, without a
          // translation lookup.
          if (syJezyka == "PL")
              nzSlow = nob.nzSlow;
          else
          {
            XNagObEwJez tlum = XNagObEwJez.DajObiekt(syJezyka, SySlow);
            // An empty translation falls back to the base name, so the dictionary always shows a
            // name.
            if (tlum.nzSlowJez != "")
              nzSlow = tlum.nzSlowJez;
            else
              nzSlow = nob.nzSlow;
          }
          return nzSlow;    
        }
        /// <summary>
        /// Dopisuje element do slownika
        /// </summary>
        /// <param name="ent">encja EMTypyAsort</param>
        internal void DodajInt(EMTypyAsort ent)
        {
            ent.Dopisz();
        }
        /// <summary>
        /// Modyfikuje element slownika
        /// </summary>
        /// <param name="ent">encja EMTypyAsort</param>

        internal void ModyfikujInt(EMTypyAsort ent)
        {
            ent.Modyfikuj();
        }
        /// <summary>
        /// Otwiera okno dodawania elementu do slownika
        /// </summary>
        /// <returns>encja EMTypyAsort</returns>
        internal EMTypyAsort Dodaj(IWin32Window oknoRodzica)
        {                  
          // Add and edit both open the same detail form and differ only in the method called on
          // it.
          XNagObEw nob = XNagObEw.DajXNagObEw(SySlow);                            
          FrmEMTypyAsortDM frm = new FrmEMTypyAsortDM(upr, this, nob);           
          return frm.Dodaj(oknoRodzica);
        }

        internal EMTypyAsort Modyfikuj(EMTypyAsort ent, IWin32Window oknoRodzica)
        {
          XNagObEw nob = XNagObEw.DajXNagObEw(SySlow);           
          FrmEMTypyAsortDM frm = new FrmEMTypyAsortDM(upr, this, nob);           
          return frm.Modyfikuj(ent, oknoRodzica);          
        }
        /// <summary>
        /// Deletion goes through the entity, which first writes an audit update and then deletes
        /// inside a transaction.
        /// </summary>
        internal void Usun(EMTypyAsort ent)
        {
            ent.Usun();
        }
  #endregion
    }
}
