namespace Infra.Zentenor
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    
    /// <summary>
    /// Ta klasa definiuje wszystkie obsługiwane na skoroszycie (w programie) procedury "wiążące"
    /// użytkownika z interfejsem programu.
    /// </summary>
    [InfraExecutable("NAM", "Słownik grup rodzajów majątku")]
    public class CntrlAMGrupRoMa
    {

        /// <summary>
        /// Uprawnienia operatora używającego moduł
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Konstruktor klasy CntrlAMGrupRoMa
        /// </summary>
        public CntrlAMGrupRoMa(Uprawnienia upr)
        {
            this.upr = upr;
        }

        #region Static
        public static CntrlAMGrupRoMa DajUchwyt(Uprawnienia upr)
        {
            return new CntrlAMGrupRoMa(upr);
        }
        #endregion

        /// <summary>
        /// Metoda pokazuje formularz ze słownikiem.
        /// </summary>
        [InfraExecutable("NAM", "Słownik grup rodzajów majątku")]
        [InfraPerm("NAM", "SLOW", "GRUPROMA")]
        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }

        /// <summary>
        /// Metoda uruchamia formularz ze słownikiem
        /// </summary>
        /// <param name="modal">Informacja czy okno uruchomić w trybie modalnym</param>
        /// <param name="oknoRodzica">Obiekt będący oknem rodzica, niezbędny w przypadku, gdy jest okno ma być uruchomione jako modalne, ale nie adekwatne w przy innym trybie</param>
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMGrupRoMa obiekt = null)
        {
            // Permission is checked again here, and not only through the attribute on the
            // parameterless overload, because this overload is public and can be called directly.
            if (!upr.CzyUprawniony("NAM", "SLOW", "GRUPROMA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // A modal form is disposed as soon as ShowDialog returns. A modeless form is shown and
            // left open, so it is not disposed here.
            if (modal)
                using (FrmAMGrupRoMa frm = new FrmAMGrupRoMa(this, upr, obiekt))
                    frm.ShowDialog(oknoRodzica);
            else
            {
                FrmAMGrupRoMa frm = new FrmAMGrupRoMa(this, upr, obiekt);
                frm.Show(oknoRodzica);
            }

        }

        public AMGrupRoMa Szukaj(Form owner, AMGrupRoMa obiekt = null)
        {
            using (FrmAMGrupRoMa frm = new FrmAMGrupRoMa(this, this.upr, obiekt))
            {
                // Szukaj is called on the form before it is shown, so the dialog opens in
                // selection mode. OK returns the chosen entry and any other result returns null.
                frm.Szukaj();
                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    return frm.DaneWprowadzoneWybranyObiekt;
                }

                return null;
            }
        }

        public void GetData(DataSet ds)
        {
            // Loads only the entries for the year currently picked in CntrlWyborRoku.
            AMGrupRoMa.DajWszystko(WyborRoku.CntrlWyborRoku.Rok, ds);
        }

        public bool Usun(AMGrupRoMa obiekt)
        {
            // Sets the operator and time on the object before the delete; AMGrupRoMa.Usun sets the
            // same values again itself.
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun();
        }

        public AMGrupRoMa Dopisz(Form owner)
        {
            using (FrmAMGrupRoMaDM frm = new FrmAMGrupRoMaDM(this.upr, this, null))
            {
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return frm.DaneWprowadzoneObiekt;
                else
                    return null;
            }
        }


        public AMGrupRoMa Modyfikuj(Form owner, AMGrupRoMa modyfikowany)
        {
            using (FrmAMGrupRoMaDM frm = new FrmAMGrupRoMaDM(this.upr, this, modyfikowany))
            {
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return frm.DaneWprowadzoneObiekt;
                else
                    return null;
            }
        }
    }
}
