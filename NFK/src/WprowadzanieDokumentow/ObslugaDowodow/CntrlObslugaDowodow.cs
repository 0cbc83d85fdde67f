using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.NFK.WprowadzanieDokumentow.ObslugaDowodow
{
	/// <summary>Obsługa dowodów księgowych: zapis dowodu (nagłówki FKDowNag i dekrety FKDekrety) w jednej transakcji.</summary>
	public class CntrlObslugaDowodow
	{
		Uprawnienia upr;

		public CntrlObslugaDowodow(Uprawnienia upr)
		{
			this.upr = upr;
		}

		/// <summary>
		/// Zapisuje nagłówki i dekrety zbioru; dekret bez klucza dostaje klucz "numer dowodu/lp". Gdy nowy,
		/// dowód o tym numerze nie może już istnieć. Błąd cofa cały zapis i wychodzi wyjątkiem.
		/// </summary>
		public void ZapiszDowod(DSFKObslugaDowodu ds, bool nowy, object oknoRodzica = null, object parametry = null)
		{
			DostepBd baza = upr.DajDostepBd();
			baza.OtworzPolaczenie();
			baza.OtworzTransakcje();
			try
			{
				foreach (DSFKObslugaDowodu.FKDowNagRow n in ds.FKDowNag.Rows)
				{
					object[] k = { n.OkresO, DbType.Int16, 2, n.SyRejestru, DbType.AnsiString, n.SyRejestru.Length, n.DowodNr, DbType.AnsiString, n.DowodNr.Length };
					if (nowy && baza.PolDajInt("select count(*) from FKDowNag where OkresO=@0 AND SyRejestru=@1 AND DowodNr=@2", k) > 0)
						throw new InvalidOperationException("Dowód " + n.DowodNr + " już istnieje w rejestrze " + n.SyRejestru);
					baza.PolBezW("delete from FKDekrety where OkresO=@0 AND SyRejestru=@1 AND DowodNr=@2", k);
					baza.PolBezW("delete from FKDowNag where OkresO=@0 AND SyRejestru=@1 AND DowodNr=@2", k);
					baza.PolBezW("delete from FKRDekrety where OkresO=@0 AND DowodNr=@2", k);
					baza.PolBezW("insert into FKDowNag(OkresO, SyRejestru, DowodNr, Rok, Mies, SyDanych, SyDokumentu, DowodStatus, DowodDtSporzadzenia, DowodDtOperacji, DowodTresc, DowodOpis, DowodObWN, DowodObMA, OperRejestrujacy, DowodDtrejestracji, Oper, DataCzas, DowodLpDzKolWpr) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate(), @17)",
						Dolacz(k, n.Rok, n.Mies, Pole(n, "SyDanych"), Pole(n, "SyDokumentu"), Pole(n, "DowodStatus"), Pole(n, "DowodDtSporzadzenia"), Pole(n, "DowodDtOperacji"),
							Pole(n, "DowodTresc"), Pole(n, "DowodOpis"), Pole(n, "DowodObWN"), Pole(n, "DowodObMA"), Pole(n, "OperRejestrujacy"), Pole(n, "DowodDtrejestracji"), upr.Login, Pole(n, "DowodLpDzKolWpr")));
				}
				int lp = 0;
				foreach (DSFKObslugaDowodu.FKDekretyRow d in ds.FKDekrety.Rows)
				{
					lp++;
					// Dekret bez rejestru należy do dowodu o tym numerze.
					if (d.IsSyRejestruNull())
						d.SyRejestru = ((DSFKObslugaDowodu.FKDowNagRow)ds.FKDowNag.Select("DowodNr='" + d.DowodNr.Replace("'", "''") + "'")[0]).SyRejestru;
					if (d.IsFKDekretKluczNull() || d.FKDekretKlucz == "")
						d.FKDekretKlucz = d.DowodNr + "/" + lp;
					object[] k = { d.OkresO, DbType.Int16, 2, d.SyRejestru, DbType.AnsiString, d.SyRejestru.Length, d.DowodNr, DbType.AnsiString, d.DowodNr.Length };
					baza.PolBezW("insert into FKDekrety(OkresO, SyRejestru, DowodNr, Rok, Mies, FKDekretKlucz, LpDekretu, DekretTresc, KontoWN, KontoMA, DekretKwotaWN, DekretKwotaMA, NrPary, NrDokumentu, DataOperacji, Oper, DataCzas, NrPozycjiKs, NrDekretu, DekretDokNr) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate(), @16, @17, @18)",
						Dolacz(k, d.Rok, d.Mies, d.FKDekretKlucz, lp, Pole(d, "DekretTresc"), Pole(d, "KontoWN"), Pole(d, "KontoMA"), Pole(d, "DekretKwotaWN"), Pole(d, "DekretKwotaMA"),
							Pole(d, "NrPary"), Pole(d, "NrDokumentu"), Pole(d, "DataOperacji"), upr.Login,
							d.IsNrPozycjiKsNull() ? lp : d.NrPozycjiKs, d.IsNrDekretuNull() ? lp : d.NrDekretu, Pole(d, "DekretDokNr")));
				}
				// Rozrachunki dekretów (FKRDekrety): wszystkie kolumny zbioru, jak są.
				foreach (DSFKObslugaDowodu.FKRDekretyRow r in ds.FKRDekrety.Rows)
				{
					string kolumny = "", wart = "";
					object[] p = new object[0];
					foreach (DataColumn c in ds.FKRDekrety.Columns)
					{
						kolumny += (kolumny == "" ? "" : ", ") + c.ColumnName;
						wart += (wart == "" ? "@" : ", @") + (p.Length / 3);
						p = Dolacz(p, r[c]);
					}
					baza.PolBezW("insert into FKRDekrety(" + kolumny + ") values (" + wart + ")", p);
				}
				baza.ZamknijTransakcje(true);
			}
			catch
			{
				baza.ZamknijTransakcje(false);
				throw;
			}
			finally
			{
				baza.ZamknijPolaczenie();
			}
		}

		/// <summary>
		/// Status dowodu zbilansowanego według parametru 20KiedyZatw okresu firmy: "Z" (zatwierdzony), gdy
		/// dowody zatwierdza się od razu (parametr "Z"), inaczej "BZ" (zbilansowany).
		/// </summary>
		public static string DajStatusZbilansowanyWgParametrow(Uprawnienia upr)
		{
			return FKParGlob.DajWartoscParametru(Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO, "20KiedyZatw", "") == "Z" ? "Z" : "BZ";
		}

		static object Pole(DataRow r, string kolumna)
		{
			return r[kolumna];
		}

		/// <summary>Parametry klucza i dalsze wartości jako trójki wartość, typ, rozmiar; liczba dziesiętna idzie w paczce (Paczka) z precyzją i skalą.</summary>
		static object[] Dolacz(object[] klucz, params object[] wartosci)
		{
			object[] p = new object[klucz.Length + wartosci.Length * 3];
			klucz.CopyTo(p, 0);
			for (int i = 0; i < wartosci.Length; i++)
			{
				object v = wartosci[i] ?? DBNull.Value;
				DbType t = v is string ? DbType.AnsiString : v is DateTime ? DbType.DateTime : v is decimal ? DbType.Decimal : v is bool ? DbType.Boolean : DbType.Int32;
				p[klucz.Length + i * 3] = v is decimal ? new Paczka(v, 18, 6) : v;
				p[klucz.Length + i * 3 + 1] = t;
				p[klucz.Length + i * 3 + 2] = v is string ? Math.Max(1, ((string)v).Length) : 16;
			}
			return p;
		}
	}
}
