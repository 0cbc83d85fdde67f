using System;
using System.Data;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;               // Wymagane ze wzglêdu na uprawnienia
using Infra.Standardy;
using Infra.Zentenor.WyborRoku;

using Infra.Formy;                       // Tutaj znajdują się atrybuty Infry dla refleksji

namespace Infra.Zentenor
{
        #region Opis typu CntrlAMRodzDz
    /// <summary>
    /// Registered with the same module code and title as PokazSlownik so another system can find
    /// and start this controller by reflection.
    /// </summary>
    [InfraExecutable("NAM", "Słownik rodzajów działalności")]               // CntrlAMRodzDz (patrz wyżej refleksja) wymagana ze względu na potencjalne wywoływanie klasy przez inny system
    public class CntrlAMRodzDz
    {
        #region Atrybuty
        /// <summary>
        /// Permissions of the user who opened the dictionary; every form and write done through
        /// this controller uses them.
        /// </summary>
        private Uprawnienia upr = null;
        #endregion

        public CntrlAMRodzDz(Uprawnienia upr)
        {
            this.upr = upr;
        }

        static public CntrlAMRodzDz DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAMRodzDz(upr); // Jako uchwyt kontrolera używamy instancji CntrlAMRodzDz
        }


        #region metody CRUD
        /// <summary>
        /// Prezentacja słownika tworzącego swoją aplikację 
        /// </summary>
        [InfraExecutable("NAM", "Słownik rodzajów działalności")]    // Funkcja eksponowana jako sposob uruchomienia zdalnego (robotnika)
        [InfraPerm("NAM", "SLOW", "RODZDZ")]        // To jest wymagane ze wzglêdu na uprawnienia
        public void PokazSlownik()
        {
            // Default entry point opens the dictionary modally with no owner window and nothing
            // preselected.
            this.PokazSlownik(true, null);
        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMRodzDz obiekt = null)
        {
            // Checked on every opening, not only through the InfraPerm attribute, so direct calls
            // are refused too.
            if (!upr.CzyUprawniony("NAM", "SLOW", "RODZDZ"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            if (modal) // wywołanie modalne, czeka na wykonanie i zbiera dane z formy
            {
                // Forma jest wyswietlana modalnie
                using (FrmAMRodzDz f = new FrmAMRodzDz(this, upr, obiekt))
                {
                    f.ShowDialog(oknoRodzica);
                }
            }
            else // wersja dla uruchomienia nie modalnego - rownowazne z new + Show 
            {
                // Instancja FrmAMRodzDz zyje swoim zyciem:
                FrmAMRodzDz ff = new FrmAMRodzDz(this, upr, obiekt);
                // Not disposed here; the form lives until the user closes it.
                ff.Show(oknoRodzica);
            }
        }

        public AMRodzDz Szukaj(Form owner, AMRodzDz obiekt = null)
        {
            using(FrmAMRodzDz form = new FrmAMRodzDz(this, upr, obiekt))
            {
                // Must be called before ShowDialog so the form opens in selection mode.
                form.Szukaj(); // wejscie w tryb szukania od prezentacji - chwilowo sterowane tu
                
                // Only OK returns the chosen entry; closing or cancelling gives null.
                if(form.ShowDialog(owner) == DialogResult.OK)
                    return form.DaneWprowadzoneWybranyObiekt;
            }
            return null;
        }


        // do obiektu DataSet dolacza zawartosc tablicy AMRodzDz dla zadanego roku 
        public void GetData(DataSet ds)
        {
            // The year comes from the global year choice, so loading follows whatever year is
            // currently selected.
            AMRodzDz.DajWszystko(CntrlWyborRoku.Rok, ds);
        }

        public bool Usun(AMRodzDz obiekt)
        {
            // Overwritten again inside AMRodzDz.Usun with the same login and time.
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun();
        }

        public AMRodzDz Dopisz(Form owner)
        {
            // Null as the third argument opens the edit form for a new entry; the result is null
            // unless the user confirms with OK.
            using (FrmAMRodzDzDM f = new FrmAMRodzDzDM(upr, this, null))
                if (f.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                    return f.DaneWprowadzoneObiekt;

            return null;
        }

        public AMRodzDz Modyfikuj(Form owner, AMRodzDz modyfikowany)
        {
            using (FrmAMRodzDzDM f = new FrmAMRodzDzDM(upr, this, modyfikowany))
                if (f.ShowDialog(owner) == DialogResult.OK)
                    return f.DaneWprowadzoneObiekt;

            return null;
        }
        #endregion
    }

        #endregion
}
