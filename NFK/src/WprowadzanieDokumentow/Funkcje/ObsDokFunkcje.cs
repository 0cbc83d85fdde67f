using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.GarmeTor;

namespace Infra.NFK.WprowadzanieDokumentow.Funkcje
{
	/// <summary>
	/// Funkcje obsługi dowodów: numeracja automatyczna dowodów rejestru (stos FKStosNumDok) i obroty
	/// bieżące kont planu kont w miesiącu (tabela XTPKObroty).
	/// </summary>
	[InitDb]
	public static class ObsDokFunkcje
	{
		private static DostepBd baza;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Stos numeracji rejestru w miesiącu okresu; numer to ostatni nadany. Gdy stosu nie ma i utworzGdyBrak,
		/// zaczyna się od zera; null, gdy go nie ma i go nie tworzyć. zwiekszNumer podnosi numer o jeden.
		/// </summary>
		public static FKStosNumDok DajNumerDowod(string syRejestru, FKOkresySprawozdawcze okres, string syDokumentu, bool zwiekszNumer, bool utworzGdyBrak)
		{
			DataTable dt = baza.PolDajDT_DA("select Numer, Wzorzec from FKStosNumDok where OkresO=@0 AND SyRejestru=@1 AND Rok=@2 AND Mies=@3",
				okres.okresO, DbType.Int16, 2, syRejestru, DbType.AnsiString, syRejestru.Length, okres.rok, DbType.Int16, 2, okres.mies, DbType.Int16, 2);
			if (dt.Rows.Count == 0 && !utworzGdyBrak)
				return null;
			FKStosNumDok s = new FKStosNumDok();
			s.okresO = okres.okresO;
			s.syRejestru = syRejestru;
			s.rok = okres.rok;
			s.mies = okres.mies;
			s.numer = dt.Rows.Count == 0 || dt.Rows[0].IsNull("Numer") ? 0 : Convert.ToInt32(dt.Rows[0]["Numer"]);
			s.wzorzec = dt.Rows.Count == 0 || dt.Rows[0].IsNull("Wzorzec") ? null : dt.Rows[0]["Wzorzec"].ToString();
			if (zwiekszNumer)
				s.numer++;
			return s;
		}

		/// <summary>
		/// Numer dowodu ze stosu: wzorzec z polami {MM} (miesiąc), {RRRR} (rok), {REJ} (rejestr) i {NR} (numer na
		/// trzech cyfrach); bez wzorca miesiąc, rejestr i numer, np. marzec, "K1", 7 daje "03K1007".
		/// </summary>
		public static string FUNAutoNumerDowod(string syRejestru, FKOkresySprawozdawcze okres, FKStosNumDok stos)
		{
			string wzorzec = string.IsNullOrEmpty(stos.wzorzec) ? "{MM}{REJ}{NR}" : stos.wzorzec;
			return wzorzec.Replace("{MM}", okres.mies.ToString("00")).Replace("{RRRR}", okres.rok.ToString("0000"))
				.Replace("{REJ}", syRejestru).Replace("{NR}", stos.numer.ToString("000"));
		}

		/// <summary>Data i czas serwera bazy danych.</summary>
		public static DateTime FUNDataSystemowa()
		{
			return baza.PolDajDateTime("select GetDate()");
		}

		/// <summary>Dodaje kwotę do obrotów bieżących konta po stronie "WN" albo "MA" w miesiącu okresu.</summary>
		public static void FUNAktualizacjaTPKObrotyBiezace(FKOkresySprawozdawcze okres, XTPKOpis konto, decimal kwota, string strona)
		{
			if (okres == null || konto == null || kwota == 0)
				return;
			string kolumna = strona == "WN" ? "ObrotyWN" : "ObrotyMA";
			object[] klucz = { okres.okresO, DbType.Int16, 2, okres.rok, DbType.Int16, 2, okres.mies, DbType.Int16, 2, konto.konto, DbType.AnsiString, konto.konto.Length };
			if (baza.PolDajInt("select count(*) from XTPKObroty where OkresO=@0 AND Rok=@1 AND Mies=@2 AND Konto=@3", klucz) == 0)
				baza.PolBezW("insert into XTPKObroty(OkresO, Rok, Mies, Konto, ObrotyWN, ObrotyMA) values (@0, @1, @2, @3, 0, 0)", klucz);
			object[] p = new object[klucz.Length + 3];
			klucz.CopyTo(p, 0);
			p[klucz.Length] = new Paczka(kwota, 15, 2); p[klucz.Length + 1] = DbType.Decimal; p[klucz.Length + 2] = 16;
			baza.PolBezW("update XTPKObroty set " + kolumna + "=" + kolumna + "+@4 where OkresO=@0 AND Rok=@1 AND Mies=@2 AND Konto=@3", p);
		}
	}
}
