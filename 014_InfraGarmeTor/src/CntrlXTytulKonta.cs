/*
 * Shows and edits the account-title dictionary by opening forms and doing their storage work. Each
 * form gets this controller and the permissions passed to the constructor. The form calls back the
 * internal methods, which pass reads, inserts, updates and deletes on to XTytulKonta. PokazSlownik
 * shows the list form, modal by default. Dodaj, Modyfikuj and Szukaj each build a new form and
 * return the entity that form returns.
 */
using System;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
	[InfraExecutable(@"Infra", @"Obsługa słownika tytułów kont")]
	[DbVersion(1, 11)]
	public class CntrlXTytulKonta
	{
		private FrmXTytulKonta frmMain;

		private Uprawnienia upr;

		public CntrlXTytulKonta(Uprawnienia upr)
		{
			this.upr = upr;
		}

		public static CntrlXTytulKonta DajUchwyt(Uprawnienia upr)
		{
			return new CntrlXTytulKonta(upr);
		}

		[InfraExecutable(@"Infra", @"Saper - Słownik tytułów kont")]
		public void PokazSlownik()
		{
			PokazSlownik(true, null);
		}

		public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
		{
			// A new list form is made on every call and replaces the one held before, so frmMain
			// only refers to the most recently shown form.
			frmMain = new FrmXTytulKonta(upr, this);
			if (modal)
				frmMain.ShowDialog(oknoRodzica);
			else
				frmMain.Show(oknoRodzica);
		}

		internal DSXTytulKonta GetData(DSXTytulKonta ds)
		{
			// Clearing first means the table holds only the rows loaded by this call, even when
			// the same DataSet is passed in again to refresh it.
			ds.XTytulKonta.Clear();
			XTytulKonta.DajWszystko(ds);
			return ds;
		}

		internal void IntModyfikuj(XTytulKonta ent)
		{
			ent.Modyfikuj();
		}

		internal void IntDodaj(XTytulKonta ent)
		{
			ent.Dopisz();
		}

		internal Boolean CzyIstnieje(String symbol)
		{
			return XTytulKonta.CzyIstnieje(symbol);
		}

		internal XTytulKonta DajObiekt(string symbol)
		{
			return XTytulKonta.DajObiekt(symbol);
		}

		internal void Usun(XTytulKonta ent)
		{
			ent.Usun();
		}

		/// <summary>
		/// Unlike PokazSlownik, this leaves frmMain alone; the add form exists only for the
		/// duration of this call.
		/// </summary>
		public XTytulKonta Dodaj(IWin32Window oknoRodzica)
		{
			FrmXTytulKontaDM frm = new FrmXTytulKontaDM(upr, this);
			return frm.Dodaj(oknoRodzica);
		}

		public XTytulKonta Modyfikuj(XTytulKonta ent, IWin32Window oknoRodzica)
		{
			FrmXTytulKontaDM frm = new FrmXTytulKontaDM(upr, this);
			return frm.Modyfikuj(ent, oknoRodzica);
		}

		public XTytulKonta Szukaj(IWin32Window oknoRodzica)
		{
			FrmXTytulKonta frm = new FrmXTytulKonta(upr, this);
			return frm.Szukaj(oknoRodzica);
		}
	}
}
