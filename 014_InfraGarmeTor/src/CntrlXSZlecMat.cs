/*
 * Opens the production-order material norms dictionary, the form-driven add and edit dialogs and
 * period-filtered data loads, always bound to the current company period
 * (CntrlXOkresy.okresFirmy). Every write goes to the entity's own Dopisz, Modyfikuj or Usun
 * methods. The permissions object passed at construction travels into each form it creates.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using Wydruki;
using Infra;
using Infra.Formy;
using Infra.Slowniki;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Narzedzia;
using Infra.Zestawienia;  
using Okna=Infra.Standardy.OknaDialogowe;  
using Infra.Standardy;  

namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Normy materiałowe zleceń produkcyjnych")]
    [DbVersion(1, 44)]	
    public class CntrlXSZlecMat
	{
		private Uprawnienia upr;
		
		public CntrlXSZlecMat(Uprawnienia upr)
		{
			this.upr = upr;
		}

		public static CntrlXSZlecMat DajUchwyt(Uprawnienia upr)
		{
			return new CntrlXSZlecMat(upr);
		}

        [InfraExecutable("Infra", "Normy materiałowe zleceń produkcyjnych")]
        [InfraPerm("XX", "SLOW", "ZLEC")]
		public void PokazSlownik()
		{
			// Checks the same three codes as the InfraPerm attribute above. Without the permission
			// only the standard refusal dialog is shown and no form is created.
			if (upr.CzyUprawniony("XX", "SLOW", "ZLEC"))
			{
				XOkresy okres = CntrlXOkresy.okresFirmy;
				FrmXSZlecMat frm = new FrmXSZlecMat(upr, this, okres);
				frm.PokazSlownikNieWZakladce(null);
			}
			else
				Okna.BrakUprawnieniaDoFunkcji();
		}

		internal XSZlecMat Dodaj(XSZlec zlec, IWin32Window oknoRodzica)
		{
			FrmXSZlecMatDM frm = new FrmXSZlecMatDM(upr, this, CntrlXOkresy.okresFirmy);
            return frm.Dodaj(zlec, oknoRodzica);
		}

        internal DSXSZlecMatMod GetData(DSXSZlecMatMod ds, Int32 okresO)
		{
			// Empties the table before refilling it, so rows from a previously loaded period do
			// not stay mixed in. The `as` cast yields null if the returned set is not a
			// DSXSZlecMatMod.
			ds.XSZlecMat.Clear();
			return XSZlecMat.DajWszystkoOkresOMod(ds, okresO) as DSXSZlecMatMod;
		}

		internal XSZlecMat Dodaj(IWin32Window oknoRodzica)
		{
			FrmXSZlecMatDM frm = new FrmXSZlecMatDM(upr, this, CntrlXOkresy.okresFirmy);
			return frm.Dodaj(oknoRodzica);
		}

		internal XSZlecMat Modyfikuj(XSZlecMat ent, IWin32Window oknoRodzica)
		{
			FrmXSZlecMatDM frm = new FrmXSZlecMatDM(upr, this, CntrlXOkresy.okresFirmy);
			return frm.Modyfikuj(ent, oknoRodzica);
		}

		internal void DodajInt(XSZlecMat ent)
		{
			ent.Dopisz();
		}

		internal void ModyfikujInt(XSZlecMat ent)
		{
			ent.Modyfikuj();
		}

		internal void Usun(XSZlecMat ent)
		{
			ent.Usun();
		}
	}
}
