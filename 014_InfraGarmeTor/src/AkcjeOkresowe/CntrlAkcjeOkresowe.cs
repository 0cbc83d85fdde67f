/*
 * Runs periodic actions stored as rows in DSAkcjeOkresowe, checking on each Alert call which
 * active rows are due. Missing definitions are seeded first, due rows are stamped with today's
 * date and saved, and only then are the actions executed. Permissions live in one static field
 * shared by every instance, so SetUprawnienia, the constructor or DajUchwyt must run before Alert,
 * which reads upr.Login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor.AkcjeOkresowe {

	[InfraAlert]
	[InitUpr]
	public class CntrlAkcjeOkresowe {
		private static Uprawnienia upr;
		private static readonly int IleAkcji = 1;

		public static void SetUprawnienia(Uprawnienia upr1) {
			upr = upr1;
		}

		public CntrlAkcjeOkresowe(Uprawnienia upr) {
			CntrlAkcjeOkresowe.upr = upr;
		}

		public CntrlAkcjeOkresowe() {
		}

		public static CntrlAkcjeOkresowe DajUchwyt(Uprawnienia upr) {
			return new CntrlAkcjeOkresowe(upr);
		}

		public static void Alert() {
			DSAkcjeOkresowe ds = new DSAkcjeOkresowe();
			UtilAkcjeOkresowe.DajWszystko(ds);
			// If fewer rows than IleAkcji exist, the definitions are seeded and the data set
			// reloaded.
			if (ds.UtilAkcjeOkresowe.Count < IleAkcji) {
				DopiszAkcje();
				UtilAkcjeOkresowe.DajWszystko(ds);
			}

			List<UtilAkcjeOkresowe> doUruchomienia = new List<UtilAkcjeOkresowe>();
			foreach (DSAkcjeOkresowe.UtilAkcjeOkresoweRow wiersz in ds.UtilAkcjeOkresowe.AsEnumerable().Where(r => r.Aktywna)) {
				// A row is due when it never ran, or when last run plus DniPomiedzy is not after
				// today: last run on day 10 with 30 days gives day 40, so it is skipped until day
				// 40.
				if (!wiersz.IsOstatnieUruchomienieNull() &&
					wiersz.OstatnieUruchomienie.AddDays(wiersz.DniPomiedzy) > DateTime.Today)
					continue;

				UtilAkcjeOkresowe akcja = UtilAkcjeOkresowe.DataRow2UtilAkcjeOkresowe(wiersz);
				akcja.ostatnieUruchomienie = DateTime.Today;
				akcja.oper = upr.Login;
				akcja.dataCzas = DateTime.Now;
				// Saving happens before any action runs, so an action that later throws still
				// counts as run today.
				akcja.Modyfikuj();
				doUruchomienia.Add(akcja);
			}

			foreach (UtilAkcjeOkresowe akcja in doUruchomienia) {
				// Only the code SWIETA is dispatched; due rows with other codes are stamped but
				// nothing runs.
				if (akcja.kod == "SWIETA")
					Akcje.SWIETA.RUN(akcja, upr);
			}
		}

		private static void DopiszAkcje() {
			UtilAkcjeOkresowe akcja = new UtilAkcjeOkresowe("SWIETA", "Sprawdzenie i dopisanie świąt do słownika świąt",
				30, null, true, "INSTALACJA", DateTime.Now);
			// Any exception from Dopisz is dropped and Alert continues with the reloaded rows.
			try {
				akcja.Dopisz();
			} catch (Exception) {
			}
		}
	}
}
