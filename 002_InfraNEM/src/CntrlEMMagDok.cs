/*
 * Serves as the controller for a dictionary of document types in warehouses. After a permission
 * check it opens a modal tabbed form, and it routes add and edit dialogs and save or delete calls
 * to the EMMagDok entity. Forms receive this controller and its permissions object.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Tabele;
using Infra.Wydruki;
using Infra.GarmeTor;

namespace Infra.NEM
{
    [InfraExecutable("Infra", "Słownik dokumentów w magazynach")]
    [DbVersion(1,44)]
    public class CntrlEMMagDok
    {
        Uprawnienia upr;

        public CntrlEMMagDok(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlEMMagDok DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMMagDok(upr);
        }

        [InfraExecutable("Infra", "Słownik dokumentów w magazynach")]
        [InfraPerm("EM", "SLOW", "DOKMAG")]
        public void PokazSlownik()
        {
            // The dialog only opens when this permission check passes; otherwise the user gets the
            // standard no-permission message.
            if (upr.CzyUprawniony("EM", "SLOW", "DOKMAG"))
            {
                // The using block disposes the modal form once ShowDialog returns.
                using (FrmEMMagDokZakladki frm = new FrmEMMagDokZakladki(upr, this, CntrlXOkresy.okresFirmy))
                {
                    frm.ShowDialog();
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public bool CzySymbolDokumetuWystepuje(int okresO, string syDok)
        {
            return EMMagDok.CzySymbolDokumetuWystepuje(okresO, syDok);
        }

        internal DSEMMagDokMod DajWszystko(DSEMMagDokMod ds, int okresO)
        {
            // Clearing first keeps rows from an earlier load out of the dataset when it is
            // refilled.
            ds.EMMagDok.Clear();
            EMMagDok.DajWszystkoMod(ds, okresO);
            return ds;
        }

        internal EMMagDok Dodaj(IWin32Window oknoRodzica)
        {
            // A new dialog is created for each call, and its Dodaj result is returned.
            FrmEMMagDokDM frm = new FrmEMMagDokDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        internal EMMagDok Modyfikuj(EMMagDok ent, IWin32Window oknoRodzica)
        {
            FrmEMMagDokDM frm = new FrmEMMagDokDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Persistence goes straight to the entity, with no permission check here.
        /// </summary>
        internal void DodajInt(EMMagDok ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(EMMagDok ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(EMMagDok ent)
        {
            ent.Usun();
        }
    }
}
