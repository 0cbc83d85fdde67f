/*
 * Builds and shows one of four monthly reports on internal employment movements: a summary or a
 * per-person layout, each either overall or grouped by Komorka. PokazRaport stores the conditions
 * in a field and picks a layout method. Each layout method opens a FrmWydruk with the shared
 * header, a numbers-table report and a body report, and stops if the user cancels. Otherwise it
 * fills the header from the stored conditions, filters the rows by status, sorts them with the
 * matching comparer and binds them through a BindingSource to the layout's subreport. The
 * conditions must be stored before the header fill or the status filter runs.
 */
using Infra.GarmeTor.XKP;
using System;
using System.Windows.Forms;
using Infra.KP.RaportyZatrudnienia.Logika;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bezpieczenstwo;

namespace Infra.KP.RaportyZatrudnienia.Widok {
	using Wydruki = global::Wydruki;

	internal partial class RptWewRaportMiesieczny : Form {
		private Uprawnienia upr;
		private CntrlRaportyZatrudnieniaWewnetrzne cntrl;
		private const string SymbolWydruku = "KP-ST-ZATRRW";
		/// <summary>
		/// Set only by PokazRaport and read by the header fill and the status filter, so those
		/// helpers depend on PokazRaport having run first.
		/// </summary>
		private WewRaportMiesiecznyWarunki warunki;

		public RptWewRaportMiesieczny(Uprawnienia upr, CntrlRaportyZatrudnieniaWewnetrzne cntrl) {
			InitializeComponent();
			this.upr = upr;
			this.cntrl = cntrl;
		}


		public void PokazRaport(WewRuchZatrudnienia[] dane, WewRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica) {
			// Stored before dispatch because every layout method reads the conditions through this
			// field rather than through a parameter.
			this.warunki = warunki;
			switch (warunki.WariantRaportu) {
				case WariantRaportuEnum.ZbiorczyNajwazniejsze:
					// A PoziomySum other than Ogolem or WgKomorek matches no case, so nothing is
					// shown and no exception is raised; only an unknown WariantRaportu throws.
					switch (warunki.PoziomySum) {
						case PoziomSumEnum.Ogolem:
							PokazRaportZbiorczyOgolem(dane, oknoRodzica);
							break;
						case PoziomSumEnum.WgKomorek:
							PokazRaportZbiorczyWgKomorek(dane, oknoRodzica);
							break;
					}
					break;
				case WariantRaportuEnum.ImienniNajwazniejsze:
					switch (warunki.PoziomySum) {
						case PoziomSumEnum.Ogolem:
							PokazRaportImiennyOgolem(dane, oknoRodzica);
							break;
						case PoziomSumEnum.WgKomorek:
							PokazRaportImiennyWgKomorek(dane, oknoRodzica);
							break;
					}
					break;
				default:
					throw new NotSupportedException("Nieobsługiwany wariant raportu: " + warunki.WariantRaportu.ToString());
			}
		}

		/// <summary>
		/// These accessors look up fields and subreports by name on every access, so the names must
		/// match the fields in the report definitions loaded by InitializeComponent.
		/// </summary>
		private C1.Win.C1Report.Field NaglowekPoleMiesiacRok { get { return rptNaglowek.Fields["txtMiesiacRok"]; } }
		private C1.Win.C1Report.Field NaglowekPoleStatusZatrudnionych { get { return rptNaglowek.Fields["txtStatusZatrudnionych"]; } }
		private C1.Win.C1Report.Field NaglowekPoleGrupaUmow { get { return rptNaglowek.Fields["txtGrupaUmow"]; } }
		private C1.Win.C1Report.Field NaglowekPoleWariantPoziomSum { get { return rptNaglowek.Fields["txtWariantPoziomSum"]; } }
		private C1.Win.C1Report.Field NaglowekPoleRptZbiorczyKolumny { get { return rptNaglowek.Fields["rptZbiorczyKolumny"]; } }

		private C1.Win.C1Report.Field ZbiorczyPoleRptZbiorczyOgolem { get { return rptZbiorczy.Fields["rptZbiorczyOgolem"]; } }
		private C1.Win.C1Report.C1Report ZbiorczyRptZbiorczyOgolem { get { return ZbiorczyPoleRptZbiorczyOgolem.Subreport; } }
		private C1.Win.C1Report.C1Report NaglowekRptZbiorczyOgolemKolumny { get { return NaglowekPoleRptZbiorczyKolumny.Subreport; } }

		private C1.Win.C1Report.Field ZbiorczyPoleRptZbiorczyWgKom { get { return rptZbiorczy.Fields["rptZbiorczyWgKomorek"]; } }
		private C1.Win.C1Report.C1Report ZbiorczyRptZbiorczyWgKom { get { return ZbiorczyPoleRptZbiorczyWgKom.Subreport; } }
		/// <summary>
		/// A subreport nested inside the WgKomorek subreport, fed separately with its own
		/// differently sorted copy of the rows.
		/// </summary>
		private C1.Win.C1Report.C1Report ZbiorczyRptZbiorczyWgKomRptOgolem { get { return ZbiorczyRptZbiorczyWgKom.Fields["rptZbiorczyOgolem"].Subreport; } }

		private C1.Win.C1Report.Field NaglowekPoleRptImiennyKolumny { get { return rptNaglowek.Fields["rptImiennyKolumny"]; } }
		private C1.Win.C1Report.Field ImiennyPoleRptImiennyOgolem { get { return rptImienny.Fields["rptImiennyOgolem"]; } }
		private C1.Win.C1Report.C1Report ImiennyRptImiennyOgolem { get { return ImiennyPoleRptImiennyOgolem.Subreport; } }

		private C1.Win.C1Report.Field ImiennyPoleRptImiennyWgKom { get { return rptImienny.Fields["rptImiennyWgKom"]; } }
		private C1.Win.C1Report.C1Report ImiennyRptImiennyWgKom { get { return ImiennyPoleRptImiennyWgKom.Subreport; } }


		private void PokazRaportZbiorczyOgolem(WewRuchZatrudnienia[] dane, IWin32Window oknoRodzica) {
			// The same BindingSource instance is passed to FrmWydruk here and only gets its
			// DataSource after the cancel check.
			BindingSource actionSource = new BindingSource();
			Wydruki.Prezentacja.FrmWydruk frm = new Wydruki.Prezentacja.FrmWydruk(
				oknoRodzica,
				upr,
				XKPConst.SymbolModulu,
				SymbolWydruku,
				rptRaportWyboru,
				null,
				rptNaglowek,
				rptZbiorczyTabelaNumerow,
				rptZbiorczy,
				null,
				actionSource,
				null,
				new string[0]);
			// On cancel, the method returns before the header is filled and before any filtering,
			// sorting or binding.
			if (frm.Anuluj) { return; }

			WypelnijNaglowekRaportu();

			#region Zbiorczy
			// Turns on the subreport field for this layout only.
			ZbiorczyPoleRptZbiorczyOgolem.Visible = true;
			dane = UsunDaneWgStatusu(dane);
			// Array.Sort works in place and is not stable, so rows with equal keys may come out in
			// any order. When StatusOsob is Wszyscy, the filter returns the caller's own array, so
			// this call reorders the caller's data.
			Array.Sort(dane, WewRuchZatrudnieniaSortZbiorczyOgolem);
			actionSource.DataSource = dane;
			ZbiorczyRptZbiorczyOgolem.DataSource.Recordset = actionSource;
			#endregion

			frm.PokazSlownik();
		}

		private void PokazRaportZbiorczyWgKomorek(WewRuchZatrudnienia[] dane, IWin32Window oknoRodzica) {
			BindingSource actionSource = new BindingSource();
			Wydruki.Prezentacja.FrmWydruk frm = new Wydruki.Prezentacja.FrmWydruk(
				oknoRodzica,
				upr,
				XKPConst.SymbolModulu,
				SymbolWydruku,
				rptRaportWyboru,
				null,
				rptNaglowek,
				rptZbiorczyTabelaNumerow,
				rptZbiorczy,
				null,
				actionSource,
				null,
				new string[0]);
			if (frm.Anuluj) { return; }

			WypelnijNaglowekRaportu();

			#region ZbiorczyWgKom
			ZbiorczyPoleRptZbiorczyWgKom.Visible = true;

			dane = UsunDaneWgStatusu(dane);
			Array.Sort(dane, WewRuchZatrudnieniaSortZbiorczyWgKomorek);
			actionSource.DataSource = dane;
			ZbiorczyRptZbiorczyWgKom.DataSource.Recordset = actionSource;

			BindingSource actionSourceRptOgolem = new BindingSource();
			// Clone makes a shallow copy, so the second sort does not disturb the Komorka-first
			// order already bound to the outer subreport. Both arrays share the same row objects.
			WewRuchZatrudnienia[] daneZbiorczyRptOgolem = (WewRuchZatrudnienia[])dane.Clone();
			Array.Sort(daneZbiorczyRptOgolem, WewRuchZatrudnieniaSortZbiorczyOgolem);
			actionSourceRptOgolem.DataSource = daneZbiorczyRptOgolem;
			ZbiorczyRptZbiorczyWgKomRptOgolem.DataSource.Recordset = actionSourceRptOgolem;
			#endregion

			frm.PokazSlownik();
		}

		private void PokazRaportImiennyOgolem(WewRuchZatrudnienia[] dane, IWin32Window oknoRodzica) {
			BindingSource actionSource = new BindingSource();
			Wydruki.Prezentacja.FrmWydruk frm = new Wydruki.Prezentacja.FrmWydruk(
				oknoRodzica,
				upr,
				XKPConst.SymbolModulu,
				SymbolWydruku,
				rptRaportWyboru,
				null,
				rptNaglowek,
				rptImiennyTabelaNumerow,
				rptImienny,
				null,
				actionSource,
				null,
				new string[0]);
			if (frm.Anuluj) { return; }

			WypelnijNaglowekRaportu();

			#region Imienny
			ImiennyPoleRptImiennyOgolem.Visible = true;

			dane = UsunDaneWgStatusu(dane);
			Array.Sort(dane, WewRuchZatrudnieniaSortImiennyOgolem);
			actionSource.DataSource = dane;
			ImiennyRptImiennyOgolem.DataSource.Recordset = actionSource;
			#endregion

			frm.PokazSlownik();
		}

		private void PokazRaportImiennyWgKomorek(WewRuchZatrudnienia[] dane, IWin32Window oknoRodzica) {
			BindingSource actionSource = new BindingSource();
			Wydruki.Prezentacja.FrmWydruk frm = new Wydruki.Prezentacja.FrmWydruk(
				oknoRodzica,
				upr,
				XKPConst.SymbolModulu,
				SymbolWydruku,
				rptRaportWyboru,
				null,
				rptNaglowek,
				rptImiennyTabelaNumerow,
				rptImienny,
				null,
				actionSource,
				null,
				new string[0]);
			if (frm.Anuluj) { return; }

			WypelnijNaglowekRaportu();

			#region Imienny
			ImiennyPoleRptImiennyWgKom.Visible = true;

			dane = UsunDaneWgStatusu(dane);
			Array.Sort(dane, WewRuchZatrudnieniaSortImiennyWgKom);
			actionSource.DataSource = dane;
			ImiennyRptImiennyWgKom.DataSource.Recordset = actionSource;
			#endregion

			frm.PokazSlownik();
		}


		/// <summary>
		/// Fills the header fields from the stored conditions and shows the column subreport for
		/// the current variant.
		/// </summary>
		private void WypelnijNaglowekRaportu() {
			{
				C1.Win.C1Report.Field pole = NaglowekPoleMiesiacRok;
				// The field's own text is the format string, and it is overwritten with the
				// result. For example, a template with {0} and {1} and Miesiac 3 puts 3 in place
				// of {0} and the year in place of {1}. After the first call on this form, the
				// placeholders are gone.
				pole.Text = string.Format(pole.Text,
					warunki.Miesiac, warunki.Rok);
			}
			
			NaglowekPoleStatusZatrudnionych.Text =
				WewRaportMiesiecznyWarunki.DajOpisSlowny(warunki.StatusOsob);
			NaglowekPoleGrupaUmow.Text =
				WewRaportMiesiecznyWarunki.DajOpisSlowny(warunki.GrupaUmow);
			{
				C1.Win.C1Report.Field pole = NaglowekPoleWariantPoziomSum;
				// Both descriptions are lowercased before being inserted into the template's {0}
				// and {1} slots.
				pole.Text = string.Format(pole.Text,
					WewRaportMiesiecznyWarunki.DajOpisSlowny(warunki.WariantRaportu).ToLower(),
					WewRaportMiesiecznyWarunki.DajOpisSlowny(warunki.PoziomySum).ToLower());
			}

			// Any variant other than these two leaves both column subreports unchanged.
			switch (warunki.WariantRaportu) {
				case WariantRaportuEnum.ZbiorczyNajwazniejsze:
					NaglowekPoleRptZbiorczyKolumny.Visible = true;
					break;
				case WariantRaportuEnum.ImienniNajwazniejsze:
					NaglowekPoleRptImiennyKolumny.Visible = true;
					break;
			}
		}

		/// <summary>
		/// With Wszyscy, returns the same array instance unfiltered. Otherwise it returns a new
		/// array of the rows whose Status string equals the code for StatusOsob. That array is
		/// empty when no row matches, and the report is then bound to zero rows.
		/// </summary>
		private WewRuchZatrudnienia[] UsunDaneWgStatusu(WewRuchZatrudnienia[] dane) {
			WewRuchZatrudnienia[] ret = dane;
			if (warunki.StatusOsob != StatusUmowyEnum.Wszyscy) {
				string statusKod = WewRaportMiesiecznyWarunki.DajKod(warunki.StatusOsob);
				ret = Array.FindAll(dane, ruch => ruch.Status == statusKod);
			}
			return ret;
		}

		/// <summary>
		/// Orders by RodzajZmiany, then by KodZmiany. Rows with equal RodzajZmiany are ordered by
		/// KodZmiany alone.
		/// </summary>
		private int WewRuchZatrudnieniaSortZbiorczyOgolem(WewRuchZatrudnienia r1, WewRuchZatrudnienia r2) {
			int ret = r1.RodzajZmiany.CompareTo(r2.RodzajZmiany);
			if (ret == 0)
				ret = r1.KodZmiany.CompareTo(r2.KodZmiany);
			return ret;
		}

		/// <summary>
		/// Orders by Komorka, then by RodzajZmiany, KodZmiany and KierunekZmiany, so the rows of
		/// each Komorka stay together in summary order.
		/// </summary>
		private int WewRuchZatrudnieniaSortZbiorczyWgKomorek(WewRuchZatrudnienia r1, WewRuchZatrudnienia r2) {
			int ret = r1.Komorka.CompareTo(r2.Komorka);
			if (ret == 0)
				ret = r1.RodzajZmiany.CompareTo(r2.RodzajZmiany);
			if (ret == 0)
				ret = r1.KodZmiany.CompareTo(r2.KodZmiany);
			if (ret == 0)
				ret = r1.KierunekZmiany.CompareTo(r2.KierunekZmiany);
			return ret;
		}

		/// <summary>
		/// Orders by DataZmiany, then by NrEwid, then by RodzajZmiany in reverse, then by
		/// KodZmianyBezRodzaju. For two rows with the same date and NrEwid, the negated comparison
		/// puts the one with the larger RodzajZmiany first.
		/// </summary>
		private int WewRuchZatrudnieniaSortImiennyOgolem(WewRuchZatrudnienia r1, WewRuchZatrudnienia r2) {
			int ret = r1.DataZmiany.CompareTo(r2.DataZmiany);
			if (ret == 0)
				ret = r1.NrEwid.CompareTo(r2.NrEwid);
			if (ret == 0)
				ret = -r1.RodzajZmiany.CompareTo(r2.RodzajZmiany);
			if (ret == 0)
				ret = r1.KodZmianyBezRodzaju.CompareTo(r2.KodZmianyBezRodzaju);
			return ret;
		}

		/// <summary>
		/// The same order as the per-person overall comparer, but with Komorka as the leading key
		/// so that each Komorka's rows form one block.
		/// </summary>
		private int WewRuchZatrudnieniaSortImiennyWgKom(WewRuchZatrudnienia r1, WewRuchZatrudnienia r2) {
			int ret = r1.Komorka.CompareTo(r2.Komorka);
			if (ret == 0)
				ret = r1.DataZmiany.CompareTo(r2.DataZmiany);
			if (ret == 0)
				ret = r1.NrEwid.CompareTo(r2.NrEwid);
			if (ret == 0)
				ret = -r1.RodzajZmiany.CompareTo(r2.RodzajZmiany);
			if (ret == 0)
				ret = r1.KodZmianyBezRodzaju.CompareTo(r2.KodZmianyBezRodzaju);
			return ret;
		}
	}
}
