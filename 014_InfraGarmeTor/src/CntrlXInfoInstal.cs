/*
 * Wraps a permissions object and a table name so that FrmXInfoInstal can be opened for browsing or
 * for picking a record. The form is given this controller along with the permissions. GetData
 * fills a DSXInfoInstal from the table named by tablica.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    public class CntrlXInfoInstal
    {
        //pola prywatne
        private Uprawnienia upr;
        private String sySlow = "";
        //pola metod
        private String syKlucz = "";
        //tablica
        private string tablica = "";
 
       //konstruktory
        public CntrlXInfoInstal(Uprawnienia upr, String sySlow, String syKlucz, string tablica)
        {
            this.upr = upr;
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
            this.tablica = tablica;
        }

        //metody
        // @TYLKO_WINDOWS
        // pokaz formularz jako modalny lub niemodalny
        public void PokazSlownik(Boolean modal, IWin32Window oknoRodzica)
        {
            // Przegladanie is called before the form is shown, so the form is set up for browsing
            // in both the modal and the modeless case.
            FrmXInfoInstal f = new FrmXInfoInstal(upr, this);
            f.Przegladanie();
            if (modal)
                f.ShowDialog(oknoRodzica);
            else
                f.Show(oknoRodzica);
        }

        internal void GetData(DSXInfoInstal ds)
        {
            // Clearing first keeps rows from an earlier load from mixing with the fresh ones.
            ds.XInfoInstal.Clear();
            XInfoInstal.DajWszystkoTablica(ds, tablica);
        }
        //@TYLKO_WINDOWS
        //do uzytku przez inne metody
        public XInfoInstal Szukaj(IWin32Window oknoRodzica)
        {
            FrmXInfoInstal f = new FrmXInfoInstal(upr, this);
            return f.Szukaj(oknoRodzica);
        }
    }
}
