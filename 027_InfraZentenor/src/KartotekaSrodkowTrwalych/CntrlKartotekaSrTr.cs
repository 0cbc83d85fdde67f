/*
 * Opens the fixed-asset register form, either as a plain window or as a picker that returns the
 * chosen record. The form is shown only when the caller holds the required permission. It also
 * picks which available year-month period to use, and it fills a DataSet with component data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Typy;

namespace Infra.Zentenor.KartotekaSrodkowTrwalych
{
    [InfraExecutable("NAM", "Kartoteka środków trwałych")]
    public class CntrlKartotekaSrTr
    {
        private Uprawnienia upr;

        public CntrlKartotekaSrTr(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlKartotekaSrTr DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKartotekaSrTr(upr);
        }

        [InfraExecutable("NAM", "Kartoteka środków trwałych")]
        [InfraPerm("NAM", "KART", "SRTR")]
        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            // When the permission is missing, the standard dialog is shown and no form is created.
            if (!upr.CzyUprawniony("NAM", "KART", "SRTR"))
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            if (modal)
            {
                // A modal form is disposed by the using block once ShowDialog returns. The
                // modeless form stays open, so it is not disposed here.
                using (FrmKartotekaSrTr frm = new FrmKartotekaSrTr(this, this.upr))
                {
                    frm.ShowDialog(oknoRodzica);
                }
            }
            else
            {
                FrmKartotekaSrTr frm = new FrmKartotekaSrTr(this, this.upr);
                frm.Show(oknoRodzica);
            }
        }

        public RokMiesiac WyznaczRokMiesiacDlaKaSTra(RokMiesiac rokMiesiacPozadany)
        {
            RokMiesiac[] tabela = AMNKaSTra.DajLataIMiesiace();

            RokMiesiac wynik;

            // An exact match is kept. Otherwise the latest period below the requested one is used.
            // For example, with March and May available, a request for April gives March. When no
            // earlier period exists, DefaultIfEmpty falls back to the requested value itself.
            if (tabela.Contains(rokMiesiacPozadany))
                wynik = rokMiesiacPozadany;
            else
                wynik = tabela.Where(m => m < rokMiesiacPozadany).DefaultIfEmpty(rokMiesiacPozadany).Max();

            return wynik;
        }



        public AMNKaSTra Szukaj(IWin32Window oknoRodzica,
                int? wybranyKrst,
                AMNKaSTra obiekt)
        {
            AMNKaSTra rezultat = null;

            using (FrmKartotekaSrTr frm = new FrmKartotekaSrTr(this, this.upr))
            {
                // The OK button makes the form work as a picker, preselected from the passed KRST
                // and object. Cancelling returns null.
                frm.PrzyciskOKWidoczny = true;

                frm.DaneWprowadzoneKRST = wybranyKrst;
                frm.DaneWprowadzone = obiekt;

                if (frm.ShowDialog(oknoRodzica) == DialogResult.OK)
                {
                    rezultat = frm.DaneWprowadzone;
                }

            }

            return rezultat;
        }


        public void GetDataCzSkl(System.Data.DataSet ds, int rok, int krst, string nrInw)
        {
            // The caller's DataSet is filled in place.
            AMCzSkl.DajWszystko(rok, krst, nrInw, ds);
        }




    }
}
