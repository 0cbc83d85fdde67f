using System;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;

namespace Wydruki.Podstawy
{
    [DbVersion(1, 17)]
    public class CntrlXWydrukiParOpcje
    {
        Uprawnienia upr;
        string syModulu = "";
        string syWydruku = "";
        string syJezyka = "";

        public CntrlXWydrukiParOpcje(Uprawnienia upr, string syModulu, string syWydruku, string syJezyka)
        {
            this.upr = upr;
            this.syModulu = syModulu;
            this.syWydruku = syWydruku;
            this.syJezyka = syJezyka;
        }


        /// <summary>
        /// Metoda pokazuje okno dialogowe z opcjami parametrów wydruku
        /// </summary>
        /// <param name="oknoRodzica">Okno (obiekt dziedziczący z interfejsu IWin32Window) jest parametrem dla okna dialogowego
        /// np. jest to okno w którym to okno dialogowe będzie się pokazywało. Jeżeli przekażemy wartość null, to okno wykona się z ustawieniem w oknie głównym</param>
        /// <returns>True - wybrano ok, False - wybrano anuluj</returns>
        public Boolean PokazSlownik(IWin32Window oknoRodzica)
        {
            Boolean ret = false;
            // The dialog is disposed when the block ends, whatever the result.
            using (FrmXWydrukiParOpcje frm = new FrmXWydrukiParOpcje(syWydruku, upr, this))
            {
                // Any result other than OK, including closing the window, counts as cancel.
                ret = (frm.ShowDialog(oknoRodzica) == DialogResult.OK);
            }
            return ret;
        }

        #region UstawieniaSlownika

        internal void GetData(DSOpcje ds)
        {
            // The table is cleared first, so rows from an earlier load are not mixed in with the
            // reload.
            ds.XWydrukiParOpcje.Clear();
            // Loads only the current user's options for this language, module and printout.
            XWydrukiParOpcje.DajWszystko(ds, syJezyka, syModulu, syWydruku, upr.Login);
        }
        #endregion
    }
}
