/*
 * Wraps the production order group dictionary behind a permission check on "XX", "SLOW", "ZLEC".
 * Its public entry points either show the dictionary as a modal window or let a parent window pick
 * one group, and both use the company's current period. The internal members are the data and edit
 * operations that the dictionary forms call back into. They load a period's groups, open the add
 * and edit form, and pass writes and deletes to the group object itself.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;


namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Słownik grup zleceń produkcyjnych")]
    [DbVersion(1, 44)]
    public class CntrlXSZlecGrupy
    {
        private Uprawnienia upr;

        public CntrlXSZlecGrupy(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXSZlecGrupy DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXSZlecGrupy(upr);
        }

        [InfraExecutable("Infra", "Słownik grup zleceń produkcyjnych")]
        [InfraPerm("XX", "SLOW", "ZLEC")]
        public void PokazSlownik()
        {
            // Without the permission, no form is created and the user sees only the standard "no
            // permission" dialog.
            if (upr.CzyUprawniony("XX", "SLOW", "ZLEC"))
            {
                FrmXSZlecGrupy frm = new FrmXSZlecGrupy(upr, this, CntrlXOkresy.okresFirmy);
                frm.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Returns the group chosen in the search form, or null when the user lacks the permission.
        /// </summary>
        public XSZlecGrupy Szukaj(IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("XX", "SLOW", "ZLEC"))
            {
                FrmXSZlecGrupy frm = new FrmXSZlecGrupy(upr, this, CntrlXOkresy.okresFirmy);
                return (XSZlecGrupy)frm.Szukaj(oknoRodzica);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            return null;
        }


        #region funkcje wykorzystywane przez frm
        internal XSZlecGrupy DajObiekt(int okresO, string syGrZlec)
        {
            return XSZlecGrupy.DajObiekt(okresO, syGrZlec);
        }

        /// <summary>
        /// Clearing the table first means that a repeated refresh replaces the period's rows
        /// instead of adding to what is already loaded.
        /// </summary>
        internal DSXSZlecGrupy GetData(DSXSZlecGrupy ds, int okresO)
        {
            ds.XSZlecGrupy.Clear();
            XSZlecGrupy.DajWszystkoDlaOkresu(ds, okresO);
            return ds;
        }

        /// <summary>
        /// Writes the group at once with no form, unlike Dodaj, which opens the add and edit form.
        /// </summary>
        internal void DodajInt(XSZlecGrupy ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(XSZlecGrupy ent)
        {
            ent.Modyfikuj();
        }

        internal XSZlecGrupy Dodaj(IWin32Window oknoRodzica)
        {
            FrmXSZlecGrupyDM frm = new FrmXSZlecGrupyDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        internal XSZlecGrupy Modyfikuj(XSZlecGrupy ent, IWin32Window oknoRodzica)
        {
            FrmXSZlecGrupyDM frm = new FrmXSZlecGrupyDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        internal void Usun(XSZlecGrupy ent)
        {
            ent.Usun();
        }
        #endregion
    }
}
