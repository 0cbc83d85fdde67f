/*
 * Opens FrmXPKD windows bound to a permissions object and a module name, either to browse the
 * list, modally or not, or to search and return the chosen ActivityClassification. The forms get
 * this controller and call back into GetData, which refills the XPKD table for the module, and
 * DajXOM.
 */
using Infra.Bezpieczenstwo;
using Infra.Bloki;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
	public class CntrlXPKD
	{
		Uprawnienia upr;
		string modul = "";

		public CntrlXPKD(Infra.Bezpieczenstwo.Uprawnienia upr, string modul)
		{
			this.upr = upr;
			this.modul = modul;
		}

		public static CntrlXPKD DajUchwyt(Uprawnienia upr, string modul)
		{
			return new CntrlXPKD(upr, modul);
		}

		public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
		{
			FrmXPKD okno = new FrmXPKD(upr, this);
			okno.Przegladaj();
			// Only the modal window is disposed here, once ShowDialog has returned.
			if (modal) { okno.ShowDialog(oknoRodzica); okno.Dispose(); }
			else okno.Show(oknoRodzica);
		}

		public ActivityClassification Szukaj(IWin32Window oknoRodzica)
		{
			FrmXPKD okno = new FrmXPKD(upr, this);
			return okno.Szukaj(oknoRodzica);
		}

		internal DSXPKD GetData(DSXPKD ds)
		{
			ds.XPKD.Clear();
			ActivityClassification.LoadAllForYear(ds, modul); //pobranie wszystkich pozycji z bazy
			return ds;
		}

		internal XOkresyModuly DajXOM()
		{
			return XOkresyModuly.DajOkres(CntrlXOkresy.okresFirmy.okresO, modul);
		}
	}
}
