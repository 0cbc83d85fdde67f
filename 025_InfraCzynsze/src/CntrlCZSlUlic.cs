/*
 * Opens the street dictionary windows for a user and checks the CZYNSZE/SLOWNIKI/WIDOK permission
 * before showing the list form, passing itself to each form it creates. Add and edit go through a
 * dialog form that returns the resulting entry. DajDane reloads cities and streets into a typed
 * DataSet.
 */
using Infra.Formy;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.GarmeTor;

namespace Infra.Czynsze
{
    [
    InfraExecutable("CZM", "Czynsze"), DbVersion(2, 66)
    ]
    public class CntrlCZSlUlic
    {
        private FrmCZSlUlic frmMain;

        private Uprawnienia upr;

        public CZSlUlic czSlUlic;

        public int kodMiasta;

        public CntrlCZSlUlic(Uprawnienia pUpr) { //konstruktor cichy
            this.upr = pUpr;
        }

        //################ METODY STATYCZNE ############################
        public static CntrlCZSlUlic DajUchwyt(Uprawnienia pUpr)
        {
            // Each call creates a new controller; nothing is cached.
            return new CntrlCZSlUlic(pUpr);
        }


        //######################PUBLICZNE##############################

        [
        InfraExecutable("CZM", "Czynsze: Słownik ulic"),
        InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")
        ]
        public void PokazSlownik()
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                // This overload leaves kodMiasta as set by an earlier call, or 0 on a new
                // controller.
                frmMain = new FrmCZSlUlic(upr, this);
                frmMain.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public void PokazSlownik(int pKodMiasta, IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                // Stored before the form is created, so it is already in place when the form
                // receives this controller.
                kodMiasta = pKodMiasta;
                frmMain = new FrmCZSlUlic(upr, this);
                frmMain.ShowDialog(oknoRodzica);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public CZSlUlic Dodaj(IWin32Window oknoRodzica)
        {
            FrmCZSlUlicDM frm = new FrmCZSlUlicDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        public CZSlUlic Modyfikuj(CZSlUlic ent, IWin32Window oknoRodzica)
        {
            FrmCZSlUlicDM frm = new FrmCZSlUlicDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        public DSCZSlUlic DajDane(DSCZSlUlic ds)
        {
            // Empties every table first so a reload does not stack on old rows; cities are filled
            // before streets.
            ds.Clear();

            XSlMiast.GetAllByCountry(ds, "PL"); //pobranie slownika miast
            CZSlUlic.DajWszystko(ds);
            return ds;
        }

    }
}
