/*
 * Gives the application one entry point to the supplier dictionary for the logged-in user held in
 * upr. PokazSlownik checks the NAM/SLOW/SLDOST permission and opens the FrmAMSlDost browser
 * modally or modelessly. Szukaj opens the same form to pick a record, and Dopisz and Modyfikuj
 * open the FrmAMSlDostDM edit dialog; each returns the form's object on OK and null otherwise.
 * GetData fills a DataSet for the year currently chosen in WyborRoku.CntrlWyborRoku, and Usun
 * stamps the user and time before delegating to AMSlDost.Usun.
 */
using System;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;

namespace Infra.Zentenor
{
    [Infra.Formy.InfraExecutable("NAM", "Słownik dostawców")]
    public class CntrlAMSlDost
    {

        // uchwyt zalogowanego użytkownika
        Uprawnienia upr;

        public CntrlAMSlDost(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlAMSlDost DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAMSlDost(upr);
	    }

        // ----------------------- interfejs publiczny ----------------------

        [Infra.Formy.InfraExecutable("NAM", "Słownik dostawców")]
        [Infra.Formy.InfraPerm("NAM", "SLOW", "SLDOST")]
        public void PokazSlownik()
        {
            // Opens the modal browser with no parent window and no preselected object.
            this.PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMSlDost obiekt=null)
        {
            // Without the right, the user gets the standard no-permission dialog and no form
            // opens.
            if (!upr.CzyUprawniony("NAM", "SLOW", "SLDOST"))
            {
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            if (modal)
            {
                // The using disposes the modal form once ShowDialog returns; the modeless form
                // below is not disposed here, because Show returns at once.
                using (FrmAMSlDost frmAMSlDost = new FrmAMSlDost(this, upr, obiekt))
                {
                    frmAMSlDost.ShowDialog(oknoRodzica);
                }
            }
            else
            {
                FrmAMSlDost frmAMSlDost = new FrmAMSlDost(this, upr, obiekt);
                frmAMSlDost.Show(oknoRodzica);
            }
        }

        public AMSlDost Szukaj(Form owner, AMSlDost obiekt=null)
        {
            using (FrmAMSlDost frm = new FrmAMSlDost(this, upr, obiekt))
            {
                // Szukaj is invoked before ShowDialog, so it applies before the form appears.
                frm.Szukaj();
                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    // Read inside the using, before the form is disposed.
                    return frm.DaneWprowadzoneWybranyObiekt;
                }
                else return null;
            }
        }

        //implementacja interfejsu usługowego
        public void GetData(System.Data.DataSet ds) { AMSlDost.DajWszystko(WyborRoku.CntrlWyborRoku.Rok, ds); }
        public	bool Usun(AMSlDost obiekt)
        {
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun();
	    }

        public AMSlDost Dopisz(Form owner)
        {
            using (FrmAMSlDostDM frm = new FrmAMSlDostDM(upr, this, null))
            {
                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    return frm.DaneWprowadzoneObiekt;
                }
                else return null;
            }
        }

        public AMSlDost Modyfikuj(Form owner, AMSlDost modyfikowany)
        {
            using (FrmAMSlDostDM frm = new FrmAMSlDostDM(upr, this, modyfikowany))
            {
                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    return frm.DaneWprowadzoneObiekt;
                }
                else return null;
            }
        }
    }
}
