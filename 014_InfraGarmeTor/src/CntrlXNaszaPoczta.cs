using System.Windows.Forms;

using Infra;
using Infra.Bezpieczenstwo;
using Infra.Kontrolki;
using Infra.Formy;

using Wydruki;

namespace Infra.GarmeTor
{
    // =========================================================
    // Tytułowy kontroler słownika
    //
    [InfraExecutable("Infra", "Słownik naszych kont pocztowych")]
    public class CntrlXNaszaPoczta
    {

        public MailAccount xNaszaPoczta;

        private FrmXNaszaPoczta frmMain;
        private Uprawnienia upr;

        public int idPoczty;

        /// <summary>
        /// The permissions are kept for the lifetime of the controller and passed to every form it
        /// opens.
        /// </summary>
        public CntrlXNaszaPoczta(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        /// <summary>
        /// Metoda statyczna, powołuje uchwyt do obiektu kontrolera.
        /// </summary>
        /// <param name="pUpr">Uprawnienia użytkownika.</param>
        /// <returns>Uchwyt do obiektu kontrolera.</returns>
        public static CntrlXNaszaPoczta DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlXNaszaPoczta(pUpr);
        }

        /// <summary>
        /// Pokazuje ekran z naszymi kontami pocztowymi.
        /// </summary>
        [InfraExecutable("Infra", "Słownik naszych kont pocztowych")]
        [InfraPerm("INFRA", "ADMINISTRATOR", "POCZTA")]
        public void PokazSlownik()
        {
            // The form gets this controller so it can call back into GetData, Dodaj and Modyfikuj;
            // ShowDialog blocks until the list window closes.
            frmMain = new FrmXNaszaPoczta(upr, this);
            frmMain.ShowDialog();
            frmMain.Dispose();
        }

        /// <summary>
        /// Pobiera pełny słownik naszej poczty.
        /// </summary>
        /// <param name="dsXNaszaPoczta">Zestaw danych biznesowych - biblioteka ObInf.</param>
        /// <returns>Uzupełniony zestaw danych biznesowych.</returns>
        public DSXNaszaPoczta GetData(DSXNaszaPoczta dsXNaszaPoczta)
        {
            // Clearing first makes the call a full reload: rows from an earlier call are dropped
            // before the accounts are read again, so calling it repeatedly never duplicates rows.
            dsXNaszaPoczta.XNaszaPoczta.Clear();
            MailAccount.DajWszystko(dsXNaszaPoczta);

            // The same data set that was passed in is returned, filled in place; no new instance
            // is created.
            return dsXNaszaPoczta;
        }

        /// <summary>
        /// Dodaje nowy element słownika.
        /// </summary>
        /// <param name="oknoRodzica">Okno z którego formularz dodawania jest wołany.</param>
        /// <returns>Uzupełniony o informację biznesową obiekt słownika.</returns>
        public MailAccount Dodaj(IWin32Window oknoRodzica)
        {
            // A fresh add/edit form is built on every call, carrying the same permissions as the
            // list.
            FrmXNaszaPocztaDM frmDodMod = new FrmXNaszaPocztaDM(upr, this);
            return frmDodMod.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Modyfikuje istniejący element słownika.
        /// </summary>
        /// <param name="ent">Obiekt słownika przed modyfikacją.</param>
        /// <param name="oknoRodzica">Okno z którego formularz dodawania jest wołany.</param>
        /// <returns>Zmodyfikowany obiekt słownika.</returns>
        public MailAccount Modyfikuj(MailAccount ent, IWin32Window oknoRodzica)
        {
            FrmXNaszaPocztaDM frmDodMod = new FrmXNaszaPocztaDM(upr, this);
            return frmDodMod.Modyfikuj(ent, oknoRodzica);
        }
    }
}
