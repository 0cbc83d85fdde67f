/*
 * Fills one report field per data row from a fixed slot of that row's Wartosci array, with layout
 * set by a one-letter column type.
 */
namespace Infra.KP.RaportyPlacowe {
	public class KolumnaWartosci : Infra.Formy.KolumnaRaportu {
		private int indexWartosci;
		private char typKolumny;

		public KolumnaWartosci(string nazwaKolumny, int indexWartosci, char typKolumny)
			: base(nazwaKolumny) {
			this.indexWartosci = indexWartosci;
			this.typKolumny = typKolumny;
			poleWartosci.Calculated = false;
			if (typKolumny == 'T') {
				this.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftTop;
			} else {
				this.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.RightTop;
			}
		}

		public override void WypelnijWartosc(object zrodloDanych) {
			object wartosc = ((WierszWydrukuDane)zrodloDanych).Wartosci[indexWartosci];
			if (wartosc == null) {
				poleWartosci.Text = "";
			} else if (typKolumny == 'T') {
				poleWartosci.Text = wartosc.ToString();
			} else {
				// Any type other than 'T' must hold a boxed decimal here, or the cast throws. For
				// example, 1234.5 prints as 1234.50 in the current culture's format.
				poleWartosci.Text = ((decimal)wartosc).ToString("0.00");
			}
		}
	}
}
