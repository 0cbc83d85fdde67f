/*
 * Opens the dictionary forms for AMSMOd records and passes their requests on to the AMSMOd data
 * methods. Every form gets this controller and the permissions object, so the same login is used
 * for the permission check and for stamping changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;


namespace Infra.Zentenor{
    using Infra.Formy;

    [InfraExecutable("NAM", "Słownik materialnie odpowiedzialnych")]
    public class CntrlAMSMOd{
        private Uprawnienia upr;

        public CntrlAMSMOd(Uprawnienia upr){ this.upr = upr;}

        public static CntrlAMSMOd DajUchwyt(Uprawnienia upr) { return new CntrlAMSMOd(upr); }

        [InfraExecutable("NAM", "Słownik materialnie odpowiedzialnych")]
        [InfraPerm("NAM", "SLOW", "SMOD")]
        public void PokazSlownik()
        {PokazSlownik(true, null, null);}

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMSMOd obiekt = null){
            // Only the permission check guards the window; without the permission the user sees a
            // dialog instead.
            if (upr.CzyUprawniony("NAM", "SLOW", "SMOD")){
                if (modal){
                    // A modal form is disposed when it closes; a non-modal form is left to manage
                    // its own lifetime.
                    using (FrmAMSMOd frmAMSMOd = new FrmAMSMOd(this, upr, obiekt)){
                        frmAMSMOd.ShowDialog(oknoRodzica);
                    }
                }else{
                    FrmAMSMOd frmAMSMOd = new FrmAMSMOd(this, upr, obiekt);
                    frmAMSMOd.Show(oknoRodzica);
                }
            }else{
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// Skips the permission check and opens the form in selection mode; it returns the chosen
        /// object only when the dialog ends with OK.
        /// </summary>
        public AMSMOd Szukaj(Form owner, AMSMOd obiekt = null){
            using (FrmAMSMOd frmAMSMOd = new FrmAMSMOd(this, upr, obiekt)){
                frmAMSMOd.Szukaj();
                if (frmAMSMOd.ShowDialog(owner) == DialogResult.OK) {
                    return frmAMSMOd.DaneWprowadzoneWybranyObiekt;
                }else{
                    return null;
                }
            }
        }

        public void GetData(DataSet ds){
            // Loads only the year currently chosen in CntrlWyborRoku.
            AMSMOd.DajWszystko(WyborRoku.CntrlWyborRoku.Rok, ds);
        }
        public bool Usun(AMSMOd obiekt) {
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            // The stamps set above are then replaced in the row itself by the login and server
            // time written through Modyfikuj.
            return obiekt.Usun();
        }
        public AMSMOd Dopisz(Form owner){
            // A null object opens the edit form for a new record; OK returns the entered object,
            // any other result returns null.
            using (FrmAMSMOdDM frm = new FrmAMSMOdDM(upr, this, null)){
                if (frm.ShowDialog(owner) == DialogResult.OK){
                    return frm.DaneWprowadzoneObiekt;
                }else{
                    return null;
                }
            }
        }
        public AMSMOd Modyfikuj(Form owner, AMSMOd modyfikowany){
            using (FrmAMSMOdDM frm = new FrmAMSMOdDM(upr, this, modyfikowany)){
                if (frm.ShowDialog(owner) == DialogResult.OK){
                    return frm.DaneWprowadzoneObiekt;
                }else{
                    return null;
                }
            }
        }
    }
}
