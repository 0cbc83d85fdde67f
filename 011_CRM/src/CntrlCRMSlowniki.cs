/*
 * Controller for the CRM dictionary screens: it checks the CRM/SLOWNIKI/WIDOK permission before
 * opening the main list form, refills typed datasets, and passes entity operations through to
 * CRMSlowniki. The add and edit dialogs receive this controller and the permissions object, and
 * their results are returned to the caller. The controller's public fields, such as kodSlownika,
 * carry state to the forms it creates.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace CRM
{
    [InfraExecutable("Infra", "CRM")]
    [DbVersion(2, 66)]
    public class CntrlCRMSlowniki
    {
        /// <summary>
        /// Public state that the forms receive through the controller reference passed to them.
        /// </summary>
        public CRMSlowniki crmSlowniki;
        public string kodSlownika;
        private FrmCRMSlowniki frmMain;
        private Uprawnienia upr;
        public string kod = "";
        public string nazwaZeZlecenia = "";
        public string kodZeZlecenia = "";

        public CntrlCRMSlowniki(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        public static CntrlCRMSlowniki DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCRMSlowniki(pUpr);
        }

        [InfraExecutable("Infra", "CRM: Słowniki pomocnicze")]
        [InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // Without the permission, no form is created and only the no-permission dialog is
            // shown.
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                frmMain = new FrmCRMSlowniki(upr, this);
                // The form is modal and has no owner. It is disposed as soon as ShowDialog
                // returns.
                frmMain.ShowDialog(null);
                frmMain.Dispose();
                return;
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public void PokazSlownik(string pKodSlownika, IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                // The code is stored before the form is constructed with this controller, so it is
                // already set when the form is created.
                kodSlownika = pKodSlownika;
                frmMain = new FrmCRMSlowniki(upr, this);
                frmMain.ShowDialog(oknoRodzica);
                frmMain.Dispose();
                return;
            }
            OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public DSCRMWykazSlownikow GetData(DSCRMWykazSlownikow dsWykaz)
        {
            // The table is cleared first so that a reload replaces the rows rather than adding to
            // them.
            dsWykaz.CRMWykazSlownikow.Clear();
            CRMWykazSlownikow.DajWszystko(dsWykaz);
            return dsWykaz;
        }

        public DSCRMSlowniki GetData(DSCRMSlowniki ds, string pKodSlownika)
        {
            // Both tables are cleared and then refilled for the same dictionary code, keeping
            // entries and their language rows in step.
            ds.CRMSlowniki.Clear();
            ds.CRMSlownikiJez.Clear();
            CRMSlowniki.DajWszystkoDlaSlownika(ds, pKodSlownika);
            CRMSlownikiJez.DajWszystkoDlaSlownika(ds, pKodSlownika);
            return ds;
        }

        /// <summary>
        /// The internal members below delegate directly to CRMSlowniki, so any exception from the
        /// database layer reaches the calling form.
        /// </summary>
        internal void IntModyfikuj(CRMSlowniki ent)
        {
            ent.Modyfikuj();
        }

        internal void IntDodaj(CRMSlowniki ent)
        {
            ent.Dopisz();
        }

        internal bool CzyIstnieje(string pKodSlownika, string pKod)
        {
            return CRMSlowniki.CzyIstnieje(pKodSlownika, pKod);
        }

        internal CRMSlowniki DajObiekt(string pKodSlownika, string pKod)
        {
            return CRMSlowniki.DajObiekt(pKodSlownika, pKod);
        }

        internal void Usun(CRMSlowniki ent)
        {
            ent.Usun();
        }

        public CRMSlowniki Dodaj(IWin32Window oknoRodzica)
        {
            FrmCRMSlownikiDM okno = new FrmCRMSlownikiDM(upr, this);
            return okno.Dodaj(oknoRodzica);
        }

        public CRMSlowniki Modyfikuj(CRMSlowniki ent, IWin32Window oknoRodzica)
        {
            FrmCRMSlownikiDM okno = new FrmCRMSlownikiDM(upr, this);
            return okno.Modyfikuj(ent, oknoRodzica);
        }

        public CRMSlowniki Szukaj(CRMSlowniki ent, IWin32Window oknoRodzica)
        {
            FrmCRMSlowniki okno = new FrmCRMSlowniki(upr, this);
            // Opens the main list form in search mode and returns what it selects. The ent
            // argument is not passed on.
            return okno.Szukaj(oknoRodzica);
        }

        public DSCRMSlowniki GetDataJez(DSCRMSlowniki dsSlownikiJez, string pKodSlownika, string pKod)
        {
            // Only the language table is cleared here, and it is refilled for one entry given by
            // pKodSlownika and pKod.
            dsSlownikiJez.CRMSlownikiJez.Clear();
            CRMSlownikiJez.DajWszystkoDlaSlownikaPozycji(dsSlownikiJez, pKodSlownika, pKod);
            return dsSlownikiJez;
        }

        public CRMSlownikiJez DodajJezyk(IWin32Window oknoRodzica)
        {
            // Adding and editing language rows follow the same pattern as Dodaj and Modyfikuj,
            // using FrmCRMSlownikiJezDM instead.
            FrmCRMSlownikiJezDM okno = new FrmCRMSlownikiJezDM(upr, this);
            return okno.Dodaj(oknoRodzica);
        }

        public CRMSlownikiJez ModyfikujJez(CRMSlownikiJez ent, IWin32Window oknoRodzica)
        {
            FrmCRMSlownikiJezDM okno = new FrmCRMSlownikiJezDM(upr, this);
            return okno.Modyfikuj(ent, oknoRodzica);
        }
    }
}
