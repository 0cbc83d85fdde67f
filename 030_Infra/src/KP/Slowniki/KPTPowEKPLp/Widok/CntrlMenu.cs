using Infra.Bezpieczenstwo;
using Infra.DaneXml;
using Infra.Interfejsy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.KP.Slowniki.KPTPowEKPLp.Widok
{
    /// <summary>
    /// Klasa implementujaca obsluge menu programu KP dla tablicy powiazan w Kp
    /// </summary>
    [InfraExecutable("Infra", "Obsługa tablicy domyślnych powiązań karty pracy z listą płac")]
    public class CntrlMenu
    {
        #region Pola i poczatek klasy

        /// <summary>
        /// Permissions of the current user, checked again each time the window is opened from the
        /// menu.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Metoda wymagana do komunikacji z platforma (nazwa metody dowolna)
        /// </summary>
        /// <param name="upr">Uprawnienia uzytkownika</param>
        public static CntrlMenu DajUchwyt(Uprawnienia upr)
        {
            // A new controller is created for every call, bound to the permissions passed in.
            CntrlMenu danemod = new CntrlMenu(upr);
            return danemod;
        }

        public CntrlMenu(Uprawnienia upr)
        {
            this.upr = upr;
        }

        #endregion


        #region Obsluga wywolan menu

        /// <summary>
        /// 2010-01-27 - metoda odpowiedzialna za pokazanie okna
        /// </summary>
        [InfraExecutable("FENLANIX", "Obsługa tablicy domyślnych powiązań karty pracy z listą płac")]
        [InfraPerm("KP", "EKP", "PLACE")]
        public void PokazSlownik()
        {
            #region Sprawdzenie, czy funkcja jest dostepna:
            // The same check as the InfraPerm attribute is repeated at runtime, so a caller
            // without rights gets a message and no window.
            if (!upr.CzyUprawniony("KP", "EKP", "PLACE"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            #endregion
            // The window gets the same permissions so it can apply its own checks.
            using (FrmKPTPowEKPLp fmr = new FrmKPTPowEKPLp(upr))
            {
                fmr.ShowDialog();
            }
        }     

        #endregion
    }
}
