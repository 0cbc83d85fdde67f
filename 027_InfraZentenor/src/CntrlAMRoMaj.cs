/*
 * Opens the forms for the AMRoMaj dictionary and passes data and deletions through to AMRoMaj.
 * PokazSlownik checks the NAM/SLOW/ROMAJ permission before showing the list form, and Szukaj opens
 * the same form in search mode and returns the chosen object. Dopisz and Modyfikuj open the edit
 * form and return the entered object, or null when it is cancelled. GetData loads rows for the
 * year held in CntrlWyborRoku.Rok.
 */
using System;
using System.Data;

using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Uzwew;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor
{
    [InfraExecutable("NAM", "Słownik rodzajów majątku")]
    public class CntrlAMRoMaj
    {   
        Uprawnienia upr;

        public CntrlAMRoMaj(Uprawnienia upr)
        {
            this.upr = upr;
        }
        public static CntrlAMRoMaj DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAMRoMaj(upr);
        }

        [InfraExecutable("NAM","Słownik rodzajów majątku")]
        [InfraPerm("NAM", "SLOW", "ROMAJ")] 
        public void PokazSlownik()
        {
            PokazSlownik(true, null);         
        }
        /// <summary>
        /// A modal form is disposed by the using block after ShowDialog returns; a modeless form is
        /// shown and left open, since Show returns at once.
        /// </summary>
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMRoMaj obiekt=null)
        {
            if (!upr.CzyUprawniony("NAM", "SLOW", "ROMAJ"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            if (modal) { using (FrmAMRoMaj frmSm = new FrmAMRoMaj(this, upr, obiekt)) frmSm.ShowDialog(oknoRodzica); }
            else { FrmAMRoMaj frmSm = new FrmAMRoMaj(this, upr, obiekt); frmSm.Show(oknoRodzica); }
        }

        public AMRoMaj Szukaj(Form owner, AMRoMaj obiekt=null)
        {
            using (FrmAMRoMaj frmSm = new FrmAMRoMaj(this, upr, obiekt))
            {
                frmSm.Szukaj();
                // The selection is returned only when the dialog closes with OK; any other result
                // gives null.
                if (frmSm.ShowDialog(owner) == DialogResult.OK) return frmSm.DaneWprowadzoneWybranyObiekt;
                else return null;
            }
        }

        /*
         Wypełnienie zasobu danymi tabeli AMRoMaj dla wybranego roku
         */
        public void GetData(DataSet ds)
        {
            AMRoMaj.DajWszystko(CntrlWyborRoku.Rok, ds);
        }

        /*
         Usunięcie wiersza z tabeli AMRoMaj
         */
        public bool Usun(AMRoMaj obiekt)
        {
            // AMRoMaj.Usun sets these two fields again itself before it writes.
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun();
        }

        /*
         Dopisanie wiersza do tabeli AMRoMaj
         */
        public AMRoMaj Dopisz(Form owner)
        {
            // Passing null as the edited object opens the edit form for a new record.
            using (FrmAMRoMajDM frmDm = new FrmAMRoMajDM(upr, this, null))
            {
                if (frmDm.ShowDialog(owner) == DialogResult.OK) return (AMRoMaj)frmDm.DaneWprowadzoneObiekt;
                else return null;
            }
        }

        /*
         Modyfikacja wiersza tabeli AMRoMaj
         */
        public AMRoMaj Modyfikuj(Form owner, AMRoMaj modyfikowany)
        {
            using (FrmAMRoMajDM frmDm = new FrmAMRoMajDM(upr, this, modyfikowany))
            {
                if (frmDm.ShowDialog(owner) == DialogResult.OK) return (AMRoMaj)frmDm.DaneWprowadzoneObiekt;
                else return null;
            }
        }

    }    
}
