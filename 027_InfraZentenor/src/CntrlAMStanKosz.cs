/*
 * Opens the dictionary windows titled "Stanowiska kosztów". Each entry point first checks the
 * NAM/SLOW/STANKOSZ permission. FrmAMStanKosz serves as the list or search window and
 * FrmAMStanKoszDM as the add and edit window, and both receive this controller and the
 * Uprawnienia. Data is loaded for the year in CntrlWyborRoku.Rok, and deletes go through
 * AMStanKosz.Usun.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor
{
    [InfraExecutable("NAM", "Stanowiska kosztów")]
    public class CntrlAMStanKosz
    {
        #region "cechy stałe obiektu"
        private Uprawnienia upr;
        #endregion
        #region "pola klasy"
        public int vSyZak = 0;
        #endregion
        #region metody
        public CntrlAMStanKosz(Uprawnienia upr)
        {
            this.upr = upr;
        }
        public static CntrlAMStanKosz DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAMStanKosz(upr);
        }
        [InfraExecutable("NAM", "Stanowiska kosztów")]
        [InfraPerm("NAM", "SLOW", "STANKOSZ")]
        public void PokazSlownik()
        {
            // The parameterless entry point opens the window modally, with no parent window.
            PokazSlownik(true, null);
        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMStanKosz obiekt = null)
        {
            //sprawdzenie praw dostępu do formy
            if (!upr.CzyUprawniony("NAM", "SLOW", "STANKOSZ"))
            {
                // Without the permission, a message is shown and no form is created.
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            if (modal)
            {
                // The modal form is disposed by using once ShowDialog returns. The modeless form
                // below is not disposed here, because Show returns at once.
                using (FrmAMStanKosz frm = new FrmAMStanKosz(this, upr, obiekt))
                {
                    frm.ShowDialog(oknoRodzica);
                }
            }
            else
            {
                FrmAMStanKosz frm = new FrmAMStanKosz(this, upr, obiekt);
                frm.Show(oknoRodzica);
            }
        }
        /// <summary>
        /// Funkcja przeszukuje katalog 
        /// </summary>
        ///<param name="owner">Formularz wywołujący przeszukiwanie</param>
        /// <param name="obiekt">Obiekt, którego wartości mogą posłużyć inicjalnemu ustawieniu pól w oknie szukania</param>
        public AMStanKosz Szukaj(Form owner, AMStanKosz obiekt = null)
        {
            using (FrmAMStanKosz frm = new FrmAMStanKosz(this, upr, obiekt))
            {
                // frm.Szukaj() is called before ShowDialog, so its setup takes effect before the
                // window appears. The chosen object is returned only when the dialog closes with
                // OK; otherwise the result is null.
                frm.Szukaj();
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return (frm.DaneWprowadzoneWybranyObiekt);
                else
                    return null;
            }
        }
        /// <summary>
        /// Funkcja pobierająca wszystkie obiekty do DataSet
        /// </summary>
        public void GetData(DataSet ds)
        {
            // The year comes from CntrlWyborRoku.Rok, so only that year's rows fill the AMStanKosz
            // table of ds.
            AMStanKosz.DajWszystko(CntrlWyborRoku.Rok, ds);
        }
        public bool Usun(AMStanKosz obiekt)
        {
            // Stamps the login and time before handing over. AMStanKosz.Usun sets them again and
            // returns true unless it throws.
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return (obiekt.Usun());
        }
        public AMStanKosz Dopisz(Form owner)
        {
            // Passing null opens the edit form for a new entry, while Modyfikuj passes the object
            // being edited. The form's object is returned on OK, and null on any other result.
            using (FrmAMStanKoszDM frmDM = new FrmAMStanKoszDM(upr, this, null))
            {
                if (frmDM.ShowDialog(owner) == DialogResult.OK)
                    return frmDM.DaneWprowadzoneObiekt;
                else
                    return null;
            }
        }
        public AMStanKosz Modyfikuj(Form owner, AMStanKosz modyfikowany)
        {
            using (FrmAMStanKoszDM frmDM = new FrmAMStanKoszDM(upr, this, modyfikowany))
            {
                if (frmDM.ShowDialog(owner) == DialogResult.OK)
                    return frmDM.DaneWprowadzoneObiekt;
                else
                    return null;
            }
        }
        #endregion
    }
}
