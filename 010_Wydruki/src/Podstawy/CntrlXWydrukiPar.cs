/*
 * Keeps the rights object and the module, printout and language symbols given to the constructor,
 * and opens the FrmXWydrukiPar dialog for the printout, passing it this object as well. GetData
 * clears the XWydrukiPar table of a DSParametry set, then hands the stored symbols and the user's
 * login to XWydrukiPar.DajWszystko.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Wydruki.Podstawy;
using Infra.Formy;

namespace Wydruki.Podstawy
{
    [DbVersion(1, 14)]
    public class CntrlXWydrukiPar
    {
        private Uprawnienia upr;
        private string syModulu = "";
        private string syWydruku = "";
        private string syJezyka = "";

        public CntrlXWydrukiPar(Infra.Bezpieczenstwo.Uprawnienia upr, string syModulu, string syWydruku, string syJezyka)
        {
            this.upr = upr;
            this.syModulu = syModulu;
            this.syWydruku = syWydruku;
            this.syJezyka = syJezyka;
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; the using block disposes the form in
        /// either case.
        /// </summary>
        public bool PokazSlownik(IWin32Window oknoRodzica)
        {
            bool czyOk = false;

            using (FrmXWydrukiPar f = new FrmXWydrukiPar(this.syWydruku, this.upr, this))
            {
                if (f.ShowDialog(oknoRodzica) == DialogResult.OK)
                    czyOk = true;
            }

            return czyOk;
        }

        internal void GetData(DSParametry ds)
        {
            ds.XWydrukiPar.Clear();
            XWydrukiPar.DajWszystko(ds, syJezyka, syModulu, syWydruku, upr.Login);
        }
    }
}
