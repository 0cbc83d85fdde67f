/*
 * Builds a print preview of accounting vouchers. For each key it queries the voucher header joined
 * with its entries, merges the per-voucher tables into one, and shows the result in a table window
 * owned by the given parent.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.NFK.Pomocnicze;

namespace Infra.NFK.Dzienniki
{
	/// <summary>Dzienniki księgowe: wydruk dowodów (nagłówek i dekrety).</summary>
	public class CntrlDzienniki
	{
		Uprawnienia upr;

		public CntrlDzienniki(Uprawnienia upr)
		{
			this.upr = upr;
		}

		/// <summary>Podgląd wydruku dowodów o podanych kluczach: dekrety każdego dowodu z jego nagłówkiem.</summary>
		public void DrukujDowody(KluczDowodu[] dowody, IWin32Window oknoRodzica)
		{
			DataTable dt = null;
			// Each key runs its own query; the first result table becomes the accumulator and
			// later ones are merged into it.
			foreach (KluczDowodu k in dowody)
			{
				DataTable t = upr.DajDostepBd().PolDajDT_DA("select n.DowodNr, n.SyRejestru, n.DowodTresc, n.DowodStatus, d.NrDekretu, d.KontoWN, d.KontoMA, d.DekretKwotaWN, d.DekretKwotaMA, d.DekretTresc"
					+ " from FKDowNag n inner join FKDekrety d on d.OkresO=n.OkresO AND d.SyRejestru=n.SyRejestru AND d.DowodNr=n.DowodNr"
					+ " where n.OkresO=@0 AND n.Rok=@1 AND n.Mies=@2 AND n.DowodNr=@3 order by d.NrDekretu",
					"Dowody", k.okresO, DbType.Int16, 2, k.rok, DbType.Int16, 2, k.mies, DbType.Int16, 2, k.dowodNr, DbType.AnsiString, k.dowodNr.Length);
				if (dt == null)
					dt = t;
				else
					dt.Merge(t);
			}
			// An empty key array leaves dt null, so no window opens.
			if (dt == null)
				return;
			using (FrmWyborZTabeli frm = new FrmWyborZTabeli("Wydruk dowodów", dt))
				frm.ShowDialog(oknoRodzica);
		}
	}
}
