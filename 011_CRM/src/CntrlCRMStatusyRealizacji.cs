/*
 * Controller for the status dictionaries, created with the user's permissions. PokazSlownik and
 * PokazStatusyOperatorow check CRM/SLOWNIKI/WIDOK and open their forms, passing this controller.
 * The forms call back into GetData, DajOperatorow, DajObiekt, Usun, Dodaj and Modyfikuj. Modyfikuj
 * stores the edited status in crmStatusRealizacji before opening the edit form.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace CRM
{
    /// <summary>
    /// Kontroler słownika statusów realizacji zleceń (FrmCRMStatusyRealizacji, FrmCRMStatusyRealizacjiJezDM) i statusów
    /// operatorów (FrmCrmStatusyOperatora): statusy z ich nazwami w językach, operatorzy z logowania.
    /// </summary>
    [InfraExecutable("Infra", "CRM")]
    public class CntrlCRMStatusyRealizacji
    {
        /// <summary>Status, którego nazwy w językach dopisuje / zmienia FrmCRMStatusyRealizacjiJezDM.</summary>
        public CRMStatusyRealizacji crmStatusRealizacji;
        private Uprawnienia upr;

        public CntrlCRMStatusyRealizacji(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        public static CntrlCRMStatusyRealizacji DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCRMStatusyRealizacji(pUpr);
        }

        [InfraExecutable("Infra", "CRM: Statusy realizacji zleceń")]
        [InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // The permission is checked again at run time; without it only the no-permission
            // message is shown.
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
                new FrmCRMStatusyRealizacji(upr, this).ShowDialog();
            else Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        [InfraExecutable("Infra", "CRM: Statusy operatorów")]
        [InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
        public void PokazStatusyOperatorow()
        {
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
                new FrmCrmStatusyOperatora(upr, this).ShowDialog();
            else Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>Statusy i ich nazwy w językach (relacja CRMStatusyRealizacji_CRMStatusyRealizacjiJez).</summary>
        public DSCRMStatusyRealizacji GetData(DSCRMStatusyRealizacji ds)
        {
            // The child table is cleared first, because DataTable.Clear throws when enforced
            // relations would leave child rows orphaned. The parent is then loaded before the
            // children so they find their status rows.
            ds.CRMStatusyRealizacjiJez.Clear();
            ds.CRMStatusyRealizacji.Clear();
            CRMStatusyRealizacji.DajWszystko(ds);
            CRMStatusyRealizacjiJez.DajWszystko(ds);
            return ds;
        }

        /// <summary>Operatorzy (loginy użytkowników z logowania) do tabeli Operatorzy.</summary>
        public DSCRMStatusyRealizacji DajOperatorow(DSCRMStatusyRealizacji ds)
        {
            ds.Operatorzy.Clear();
            // With no user table the Operatorzy table stays empty; otherwise it gets one row per
            // Login.
            if (upr.uzytkownicy != null)
                foreach (DataRow dr in upr.uzytkownicy.Rows)
                    ds.Operatorzy.AddOperatorzyRow(dr["Login"].ToString());
            return ds;
        }

        internal CRMStatusyRealizacji DajObiekt(string pStatusSymbol) { return CRMStatusyRealizacji.DajObiekt(pStatusSymbol); }
        internal void Usun(CRMStatusyRealizacji ent) { ent.Usun(); }

        public CRMStatusyRealizacji Dodaj(IWin32Window oknoRodzica)
        {
            return new FrmCRMStatusyRealizacjiDM(this).Dodaj(oknoRodzica);
        }

        public CRMStatusyRealizacji Modyfikuj(CRMStatusyRealizacji ent, IWin32Window oknoRodzica)
        {
            // Set before the edit form opens so it can be read through the controller; Dodaj
            // leaves this field unchanged.
            crmStatusRealizacji = ent;
            return new FrmCRMStatusyRealizacjiDM(this).Modyfikuj(ent, oknoRodzica);
        }
    }
}
