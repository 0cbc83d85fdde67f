/*
 * Exposes external entry points, each marked with InfraExecutable, that take their inputs from the
 * static fields poZalogowaniuUruchomArg1 to Arg3 on CntrlXOkresyRefleksja and write their outcome
 * back into poZalogowaniuStringResult or poZalogowaniuBoolResult. A caller must set the arguments
 * before invoking a method and read the result field afterwards. Every entry point first calls
 * Diagnostyka. WczytajKonto runs the FrmWczytajKonto dialog, and the other methods delegate to
 * XTPKOpis or CntrlXSlKth.
 */
using System;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using System.Windows;
using Infra.Standardy;
using Infra;

namespace Infra.GarmeTor.InterfejsyZewnetrzne
	{
	[Infra.Formy.InfraExecutable("Infra", "Interfejs zewnętrzny")]
	public class CntrlInterfejsyZewnetrzne
		{
		/// <summary>
		/// Permission object handed on to the dialog and to CntrlXSlKth.
		/// </summary>
		private Uprawnienia upr;

		public CntrlInterfejsyZewnetrzne(Uprawnienia upr)
			{
			this.upr = upr;
			}

		/// <summary>
		/// Factory that builds a new instance on every call.
		/// </summary>
		public static CntrlInterfejsyZewnetrzne DajUchwyt(Uprawnienia upr)
			{
			CntrlInterfejsyZewnetrzne c = new CntrlInterfejsyZewnetrzne(upr);
			return c;
			}

		/// <summary>
		/// Formats an argument for the diagnostic dialog: null becomes the bare word null, and abc
		/// becomes "abc" with quotes, so a missing value and a present one look different.
		/// </summary>
		private string DajTekstArg(string arg)
			{
			if (arg == null)
				{
				return "null";
				}
			return "\"" + arg + "\"";
			}

		private void Diagnostyka()
			{
			// The dialog appears only when this global parameter exists and its text parses as a
			// boolean true, in any case; otherwise the method returns silently.
			XParGlob par = XParGlob.DajObiekt(-1, "000Diag");
			bool diag;
			if (par == null || !Boolean.TryParse(par.tekstParam, out diag) || !diag)
				{
				return;
				}

			string str = "";
			str += "arg1 = " + DajTekstArg(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1) + Environment.NewLine
				 + "arg2 = " + DajTekstArg(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2) + Environment.NewLine
				 + "arg3 = " + DajTekstArg(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg3);

			OknaDialogowe.AsteriskSzablon(str, "Wartości parametrów");
			}

		[Infra.Formy.InfraExecutable("Infra", "Interfejs zewnętrzny - wczytaj konto")]
		public void WczytajKonto()
			{
			Diagnostyka();
			// These null checks only show warnings and do not stop execution.
			if (CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1 == null)
				{
				MessageBox.Show("Tytul null");
				}
			if (CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2 == null)
				{
				MessageBox.Show("Konto null");
				}
			if (CntrlXOkresyRefleksja.poZalogowaniuUruchomArg3 == null)
				{
				MessageBox.Show("TylkoKoncowe null");
				}

			// Stays empty unless the user confirms with OK, so a cancelled dialog yields an empty
			// string result.
			string result = "";
			using (FrmWczytajKonto frm = new FrmWczytajKonto(upr,
				CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1,
				CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2))
				{
				// Set before ShowDialog so that the Shown handler sees it.
				frm.WymusOknoNaWierzch = true;
				if (frm.ShowDialog() == DialogResult.OK)
					{
					result = frm.KontoWczytane;
					}
				}

			// Written on every call, overwriting any earlier result.
			CntrlXOkresyRefleksja.poZalogowaniuStringResult = result;
			}

		[Infra.Formy.InfraExecutable("Infra", "Interfejs zewnętrzny - czy ostatnie konto")]
		public void CzyOstatnieKonto()
			{
			Diagnostyka();
			CntrlXOkresyRefleksja.poZalogowaniuBoolResult = XTPKOpis.CzyOstatnieKonto(
				CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1, CntrlXOkresy.okresFirmy.okresO);
			}

		[Infra.Formy.InfraExecutable("Infra", "Interfejs zewnętrzny - czy poprawne konto")]
		public void CzyPoprawneKonto()
			{
			Diagnostyka();
			Int32 okres = CntrlXOkresy.okresFirmy.okresO;
			// Arg2 is an optional period. When it is blank, the current period is kept. A failed
			// TryParse sets okres to 0, so it is restored to the current period; for example, "12"
			// gives 12 and "abc" gives the current period.
			if (!String.IsNullOrWhiteSpace(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2) &&
				!Int32.TryParse(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2, out okres))
				{
				okres = CntrlXOkresy.okresFirmy.okresO;
				}
			CntrlXOkresyRefleksja.poZalogowaniuBoolResult = XTPKOpis.CzyPoprawneKonto(
				CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1, okres);
			}

		[Infra.Formy.InfraExecutable("Infra", "Interfejs zewnętrzny - Wybierz kontrahenta")]
		public void WybierzKontrahenta()
			{
			Diagnostyka();
			Int32 okres = CntrlXOkresy.okresFirmy.okresO;

			Counterparty kth = null;
			// An empty Arg1 skips the search and leads to an empty result.
			if (!String.IsNullOrEmpty(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1))
				{
				kth = CntrlXSlKth.DajUchwyt(upr).Szukaj(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1,
					CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2, null);
				}
			// Not found is reported as an empty string, never null.
			if (kth == null)
				{
				CntrlXOkresyRefleksja.poZalogowaniuStringResult = "";
				return;
				}

			CntrlXOkresyRefleksja.poZalogowaniuStringResult = kth.Symbol;
			}

		[Infra.Formy.InfraExecutable("Infra", "Interfejs zewnętrzny - Slownik kontrahentów")]
		public void SlownikKontrahentow()
			{
			Diagnostyka();
			Int32 okres = CntrlXOkresy.okresFirmy.okresO;
			// Opens the dictionary only for a non-empty Arg1 and sets no result field.
			if (!String.IsNullOrEmpty(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1))
				{
				CntrlXSlKth.DajUchwyt(upr).PokazSlownik(new string[] { CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1 }, true, null);
				}
			}
		}
	}
