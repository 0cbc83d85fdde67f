using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
	/// <summary>
	/// Nagłówek dokumentu interfejsu do dekretacji (tabela XIDokDoD): dokument, który przekazanie listy płac do FK
	/// (CntrlKP_FK_Obiekty_Dekretacji) zapisuje dla klucza kosztów, miejsca wypłaty i zakładu (info1-info3), z kwotą
	/// brutto, kontami WN/MA i rejestrem; jego pozycje są w XIPozDoD (kluczGlowny i analityka wiążą pozycję z nagłówkiem).
	/// Pola zaczynają się od wartości niepustych, jak w XIPozDoD.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class XIDokDoD
	{
		public Int32? rok = 0;
		public Char? rodzajDokumentow = '\0';
		public Char? nrSystemu = '\0';
		public Boolean? czyZaksFK = false;
		public String info1 = "";
		public String info2 = "";
		public String info3 = "";
		public String nrDokumentu = "";
		public String info4 = "";
		public String info5 = "";
		public String info6 = "";
		public DateTime? dataWystawienia = null;
		public DateTime? dataSprzedazyWplywu = null;
		public DateTime? terminZaplaty = null;
		public Decimal? kwotaBrutto = 0;
		public String nrPary = "";
		public String tresc = "";
		public String trescDod = "";
		public String syRejestru = "";
		public String kontoWN = "";
		public String kontoMA = "";
		public String kluczGlowny = "";
		public String analityka = "";
		/// <summary>Numer dowodu FK, do którego zadekretowano nagłówek (pusty do dekretacji).</summary>
		public String nrDowodu = "";
		public String oper = "";
		public DateTime? dataCzas = DateTime.MinValue;

		static DostepBd baza;
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		const string kolumny = "rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, info4, info5, info6, dataWystawienia, dataSprzedazyWplywu, terminZaplaty, kwotaBrutto, nrPary, tresc, trescDod, syRejestru, kontoWN, kontoMA, kluczGlowny, analityka, nrDowodu, oper, dataCzas";

		static object[] Par(params object[] wartosci)
		{
			// Each value becomes the (value, DbType, size) triple the data access takes; null is sent as DBNull.
			List<object> p = new List<object>();
			foreach (object w in wartosci)
			{
				if (w == null) { p.Add(DBNull.Value); p.Add(DbType.AnsiString); p.Add(1); }
				else if (w is int) { p.Add(w); p.Add(DbType.Int32); p.Add(4); }
				else if (w is char) { p.Add(w.ToString()); p.Add(DbType.StringFixedLength); p.Add(1); }
				else if (w is bool) { p.Add(w); p.Add(DbType.Boolean); p.Add(1); }
				else if (w is DateTime) { p.Add(w); p.Add(DbType.DateTime); p.Add(8); }
				else if (w is decimal) { p.Add(new DbParameterPacket(w, 16, 2)); p.Add(DbType.Decimal); p.Add(5); }
				else { string s = w.ToString(); p.Add(s); p.Add(DbType.AnsiString); p.Add(Math.Max(1, s.Length)); }
			}
			return p.ToArray();
		}

		object[] Wartosci()
		{
			return new object[] { rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, info4, info5, info6,
				dataWystawienia, dataSprzedazyWplywu, terminZaplaty, kwotaBrutto, nrPary, tresc, trescDod, syRejestru, kontoWN, kontoMA,
				kluczGlowny, analityka, nrDowodu ?? "", upr.Login };
		}

		/// <summary>Nagłówek o numerze dokumentu (pierwszy, gdy numer stoi w kilku systemach), albo null.</summary>
		public static XIDokDoD DajObiekt(string nrDokumentu)
		{
			DataTable dt = baza.PolDajDT_DA("select " + kolumny + " from XIDokDoD where NrDokumentu=@0", Par(nrDokumentu));
			return dt.Rows.Count > 0 ? DataRow2XIDokDoD(dt.Rows[0]) : null;
		}

		/// <summary>
		/// Nagłówek dokumentu roku, rodzaju i systemu dla info1-info3 (klucz kosztów, miejsce wypłaty, zakład), albo null;
		/// info4 i info5 zawężają wyszukiwanie tylko wtedy, gdy nie są puste.
		/// </summary>
		public static XIDokDoD DajObiekt(int rok, char rodzajDokumentow, char nrSystemu, bool czyZaksFK, string info1, string info2, string info3, string nrDokumentu, string info4, string info5)
		{
			string sql = "select " + kolumny + " from XIDokDoD where Rok=@0 and RodzajDokumentow=@1 and NrSystemu=@2 and CzyZaksFK=@3 and Info1=@4 and Info2=@5 and Info3=@6 and NrDokumentu=@7"
				+ (string.IsNullOrEmpty(info4) ? "" : " and Info4=@8") + (string.IsNullOrEmpty(info5) ? "" : " and Info5=@9");
			DataTable dt = baza.PolDajDT_DA(sql, Par(rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1 ?? "", info2 ?? "", info3 ?? "", nrDokumentu, info4 ?? "", info5 ?? ""));
			return dt.Rows.Count > 0 ? DataRow2XIDokDoD(dt.Rows[0]) : null;
		}

		/// <summary>Dokumenty systemu rejestr (rodzaj 'I') roku o numerze nrDokumentu.</summary>
		public static List<XIDokDoD> DajObiektyI_6_8(int rok, char rejestr, string nrDokumentu)
		{
			DataTable dt = baza.PolDajDT_DA("select " + kolumny + " from XIDokDoD where Rok=@0 and RodzajDokumentow='I' and NrSystemu=@1 and NrDokumentu=@2 order by Info1, Info2, Info3",
				Par(rok, rejestr, nrDokumentu));
			List<XIDokDoD> wynik = new List<XIDokDoD>();
			foreach (DataRow r in dt.Rows)
				wynik.Add(DataRow2XIDokDoD(r));
			return wynik;
		}

		/// <summary>Nagłówki dokumentu nrDokumentu roku w systemie nrSystemu albo '9' (jak XIPozDoD.ExportIPozDod), do tabeli "XIDokDoD".</summary>
		public static DataSet ExportIDokDod(DataSet ds, int rok, string nrDokumentu, char nrSystemu)
		{
			// The export file also carries the nine net amounts with their VAT rates and the nine amounts of the header.
			string kwoty = "";
			for (int i = 1; i <= 9; i++)
				kwoty += ", netto" + i + ", procVAT" + i + ", kwota" + i;
			baza.PolDajDS_DA("select " + kolumny + kwoty + " from XIDokDoD where Rok=@0 AND NrDokumentu=@1 and (NrSystemu=@2 OR NrSystemu='9')", "XIDokDoD", ds, Par(rok, nrDokumentu, nrSystemu));
			return ds;
		}

		/// <summary>
		/// Nagłówki listy płac (numer dokumentu rok/mm/nnnn) roku w systemach listy i rozdzielnika, do tabeli "XIDokDoD",
		/// uporządkowane wg rejestru i systemu, jak je dekretuje KPFK_Dekretuj_Place.
		/// </summary>
		public static DataSet DajWszystkoRokNrSystemu(int rok, int mies, char nrSystemu, char nrSystemuRozdzielnika, string nrDokumentu, DataSet ds)
		{
			baza.PolDajDS_DA("select " + kolumny + " from XIDokDoD where Rok=@0 and (NrSystemu=@1 or NrSystemu=@2) and NrDokumentu=@3 order by SyRejestru, NrSystemu, Info1, Info2, Info3",
				"XIDokDoD", ds, Par(rok, nrSystemu, nrSystemuRozdzielnika, nrDokumentu));
			return ds;
		}

		public Boolean Dopisz()
		{
			baza.PolBezW("insert into XIDokDoD(" + kolumny + ") values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, GetDate())", Par(Wartosci()));
			return true;
		}

		/// <summary>Zapisuje nagłówek pod jego kluczem (rok, rodzaj, system, info1-info3, numer dokumentu).</summary>
		public Boolean Modyfikuj()
		{
			return Modyfikuj(nrDokumentu, info1, analityka);
		}

		/// <summary>Zapisuje nagłówek, który stał pod numerem nrDokumentuPoprz i info1Poprz (zmiana numeru lub info1).</summary>
		public Boolean Modyfikuj(string nrDokumentuPoprz, string info1Poprz, string analitykaPoprz)
		{
			List<object> w = new List<object>(Wartosci());
			w.AddRange(new object[] { rok, rodzajDokumentow, nrSystemu, info1Poprz, info2, info3, nrDokumentuPoprz, analitykaPoprz });
			baza.PolBezW("update XIDokDoD set Rok=@0, RodzajDokumentow=@1, NrSystemu=@2, CzyZaksFK=@3, Info1=@4, Info2=@5, Info3=@6, NrDokumentu=@7, Info4=@8, Info5=@9, Info6=@10, DataWystawienia=@11, DataSprzedazyWplywu=@12, TerminZaplaty=@13, KwotaBrutto=@14, NrPary=@15, Tresc=@16, TrescDod=@17, SyRejestru=@18, KontoWN=@19, KontoMA=@20, KluczGlowny=@21, Analityka=@22, NrDowodu=@23, Oper=@24, DataCzas=GetDate()"
				+ " where Rok=@25 and RodzajDokumentow=@26 and NrSystemu=@27 and Info1=@28 and Info2=@29 and Info3=@30 and NrDokumentu=@31 and Analityka=@32", Par(w.ToArray()));
			return true;
		}

		/// <summary>Usuwa nagłówki dokumentu rodzaju, systemu i numeru (przed ponownym przekazaniem listy).</summary>
		public static Boolean Usun(Char rodzajDokumentow, Int32 nrSystemu, string nrDokumentu)
		{
			baza.PolBezW("delete from XIDokDoD where RodzajDokumentow=@0 and NrSystemu=@1 and NrDokumentu=@2", Par(rodzajDokumentow, nrSystemu.ToString()[0], nrDokumentu));
			return true;
		}

		/// <summary>Ustawia pola nagłówka na wartości początkowe (puste teksty, zera, dataCzas teraz) i zwraca go.</summary>
		public static XIDokDoD WypełnijXIDokDoDDomyslnie(XIDokDoD dod)
		{
			dod.rok = 0;
			dod.rodzajDokumentow = '\0';
			dod.nrSystemu = '\0';
			dod.czyZaksFK = false;
			dod.info1 = dod.info2 = dod.info3 = dod.info4 = dod.info5 = dod.info6 = "";
			dod.nrDokumentu = "";
			dod.kwotaBrutto = 0;
			dod.nrPary = dod.tresc = dod.trescDod = "";
			dod.syRejestru = dod.kontoWN = dod.kontoMA = "";
			dod.kluczGlowny = dod.analityka = "";
			dod.nrDowodu = "";
			dod.oper = "";
			dod.dataCzas = DateTime.Now;
			return dod;
		}

		public static XIDokDoD DataRow2XIDokDoD(DataRow dr)
		{
			XIDokDoD w = new XIDokDoD();
			Func<string, string> s = k => dr.IsNull(k) ? null : dr[k].ToString();
			Func<string, DateTime?> d = k => dr.IsNull(k) ? (DateTime?)null : Convert.ToDateTime(dr[k]);
			w.rok = dr.IsNull("Rok") ? (int?)null : Convert.ToInt32(dr["Rok"]);
			w.rodzajDokumentow = string.IsNullOrEmpty(s("RodzajDokumentow")) ? (char?)null : s("RodzajDokumentow")[0];
			w.nrSystemu = string.IsNullOrEmpty(s("NrSystemu")) ? (char?)null : s("NrSystemu")[0];
			w.czyZaksFK = dr.IsNull("CzyZaksFK") ? (bool?)null : Convert.ToBoolean(dr["CzyZaksFK"]);
			w.info1 = s("Info1"); w.info2 = s("Info2"); w.info3 = s("Info3");
			w.nrDokumentu = s("NrDokumentu");
			w.info4 = s("Info4"); w.info5 = s("Info5"); w.info6 = s("Info6");
			w.dataWystawienia = d("DataWystawienia");
			w.dataSprzedazyWplywu = d("DataSprzedazyWplywu");
			w.terminZaplaty = d("TerminZaplaty");
			w.kwotaBrutto = dr.IsNull("KwotaBrutto") ? (decimal?)null : Convert.ToDecimal(dr["KwotaBrutto"]);
			w.nrPary = s("NrPary"); w.tresc = s("Tresc"); w.trescDod = s("TrescDod");
			w.syRejestru = s("SyRejestru"); w.kontoWN = s("KontoWN"); w.kontoMA = s("KontoMA");
			w.kluczGlowny = s("KluczGlowny"); w.analityka = s("Analityka");
			try { w.nrDowodu = s("NrDowodu"); } catch { }
			w.oper = s("Oper");
			w.dataCzas = d("DataCzas");
			return w;
		}
	}
}
