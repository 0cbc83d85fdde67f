/*
 * Opens the media installation dictionary window, either modally or not, or as a search dialog
 * that returns a record. Each window gets the same permissions object and this controller.
 */
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
	public class CntrlXMediaInstal
	{
		public CntrlXMediaInstal(Uprawnienia upr)
		{
			this.upr = upr;
		}

		public const string GrMediaEMail = "40EMAIL";
		public const string GrMediaTelStacj = "10TelStacj";
		public const string GrMediaTelKom = "30TelKom";
		public const string GrMediaFax = "20Fax";

		#region metody publiczne

		public void PokazSlownik(bool modal, System.Windows.Forms.IWin32Window oknoRodzica)
		{
			FrmXMediaInstal frm = new FrmXMediaInstal(upr, this);
			frm.Prezentacja();
			if (modal)
				frm.ShowDialog(oknoRodzica);
			else
				frm.Show(oknoRodzica);
		}

		public XMediaInstal Search(System.Windows.Forms.IWin32Window oknoRodzica)
		{
			FrmXMediaInstal frm = new FrmXMediaInstal(upr, this);
			return frm.Szukaj(oknoRodzica);
		}
		#endregion

		#region metody specyficzne dla instancji

		/// <summary>
		/// Clears the XMediaInstal table before DajWszystko fills it, so rows from an earlier load
		/// do not remain.
		/// </summary>
		internal void GetData(DSXMediaInstal ds)
		{ ds.XMediaInstal.Clear(); XMediaInstal.DajWszystko(ds); }

		#endregion

		Uprawnienia upr;
	}
}
