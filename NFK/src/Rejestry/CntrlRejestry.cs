/*
 * Offers two dialogs over the registers of the company period. Both load every FKRejestry row,
 * keep only one register kind, and show the rows in FrmWyborZTabeli. The cash dialog lets the user
 * edit Konto and saves the rows that changed. The search dialog returns the chosen register, read
 * again by its symbol.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.NFK.Rejestry
{
	/// <summary>Słownik rejestrów księgowych.</summary>
	public class CntrlRejestry
	{
		Uprawnienia upr;

		public CntrlRejestry(Uprawnienia upr)
		{
			this.upr = upr;
		}

		/// <summary>
		/// Okno kont rejestrów kasowych (rodzaj "KA") bieżącego okresu: konto każdej kasy można wpisać;
		/// po OK zmienione konta są zapisywane.
		/// </summary>
		public void PokazSlownikRejestryKontaKasa(IWin32Window oknoRodzica)
		{
			int okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
			DataSet ds = new DataSet();
			FKRejestry.DajWszystko(okresO, ds);
			DataTable dt = ds.Tables["FKRejestry"];
			// Walking backwards lets RemoveAt run without skipping rows that have not been
			// checked.
			for (int i = dt.Rows.Count - 1; i >= 0; i--)
				if (dt.Rows[i]["RdRejestru"].ToString() != "KA")
					dt.Rows.RemoveAt(i);
			// After the removals, rows are marked Unchanged, so later only user edits show as
			// Modified.
			dt.AcceptChanges();
			using (FrmWyborZTabeli frm = new FrmWyborZTabeli("Konta rejestrów kasowych", dt, "Konto"))
			{
				if (frm.ShowDialog(oknoRodzica) != DialogResult.OK)
					return;
				// Commits a cell that is still being edited when OK is pressed.
				frm.dg.EndEdit();
				foreach (DataRow r in dt.Rows)
				{
					if (r.RowState != DataRowState.Modified)
						continue;
					FKRejestry rej = FKRejestry.DajObiekt(okresO, r["SyRejestru"].ToString());
					// An empty entry clears the account and is stored as null.
					rej.konto = r.IsNull("Konto") || r["Konto"].ToString() == "" ? null : r["Konto"].ToString();
					rej.Modyfikuj();
				}
			}
		}
	
		/// <summary>Okno wyboru rejestru rodzaju rdRejestru z bieżącego okresu; wybrany rejestr albo null.</summary>
		public FKRejestry SzukajRdRejestru(string rdRejestru, IWin32Window oknoRodzica)
		{
			int okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
			DataSet ds = new DataSet();
			FKRejestry.DajWszystko(okresO, ds);
			DataTable dt = ds.Tables["FKRejestry"];
			for (int i = dt.Rows.Count - 1; i >= 0; i--)
				if (dt.Rows[i]["RdRejestru"].ToString() != rdRejestru)
					dt.Rows.RemoveAt(i);
			dt.AcceptChanges();
			using (FrmWyborZTabeli frm = new FrmWyborZTabeli("Rejestry", dt))
			{
				// Cancel, or no current row, gives null.
				if (frm.ShowDialog(oknoRodzica) != DialogResult.OK || frm.Biezacy == null)
					return null;
				return FKRejestry.DajObiekt(okresO, frm.Biezacy["SyRejestru"].ToString());
			}
		}
	}
}
