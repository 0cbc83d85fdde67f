/*
 * Maps rows of the XTPKWzorce table to objects with public fields, and back. Static queries fill a
 * DataSet table, by default named "XTPKOpis", with SymbolWzorca renamed to OkresO. The instance
 * methods Dopisz, Modyfikuj and Usun write one row, found by SymbolWzorca and Konto. Every
 * database call goes through the static baza field, and Usun also reads upr.Login, so SetBaza, and
 * SetUprawnienia before Usun, must be called first. Split, KontoDoPoziomu and NazwaZlozonaKonta
 * break an account symbol into levels and rebuild it prefix by prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor {

	/// <summary>
	/// Public fields are copied one-to-one into the insert and update parameters. The string fields
	/// default to "" because Dopisz and Modyfikuj read their Length, and that would throw on null.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class XTPKWzorce : IKlasaDziedzinowa {

		public int symbolWzorca, poziom, statusDopisaniaInt;
		public bool ksiegowalny;
		public char typsalda, jakieSaldo, kartotekaRozr, rodzRozrach;
		public bool walutowe, rozrachunkowe, blokada;
		public string konto="", nzKonta="", nzPelnaKonta="", kontoParent="", sySlow="", syAnal="";
		public string tpKonta="", rdKonta="", stronaSalda="", komentarz512="";
		public string operZaloz="", oper="";
		/// <summary>
		/// Both timestamps start at a fixed date in year 1753 rather than DateTime.MinValue, so an
		/// unset object still passes a definite DateTime parameter.
		/// </summary>
		public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753"), dataCzas = Convert.ToDateTime("1-1-1753");

		public XTPKWzorce(int symbolWzorca, int poziom, string konto, string nzKonta, string nzPelnaKonta, string kontoParent, string sySlow, 
		    string syAnal, int statusDopisaniaInt, bool ksiegowalny, string tpKonta, string rdKonta, string stronaSalda, char typsalda, 
		    char jakieSaldo, bool walutowe, char kartotekaRozr, bool rozrachunkowe, char rodzRozrach, bool blokada, string komentarz512, 
		    string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas) {

			this.symbolWzorca = symbolWzorca;
			this.poziom =poziom;
			this.konto =konto;
			this.nzKonta =nzKonta;
			this.nzPelnaKonta =nzPelnaKonta;
			this.kontoParent =kontoParent;
			this.sySlow =sySlow;
			this.syAnal =syAnal;
			this.statusDopisaniaInt =statusDopisaniaInt;
			this.ksiegowalny =ksiegowalny;
			this.tpKonta =tpKonta;
			this.rdKonta =rdKonta;
			this.stronaSalda =stronaSalda;
			this.typsalda =typsalda;
			this.jakieSaldo =jakieSaldo;
			this.walutowe =walutowe;
			this.kartotekaRozr =kartotekaRozr;
			this.rozrachunkowe =rozrachunkowe;
			this.rodzRozrach =rodzRozrach;
			this.blokada =blokada;
			this.komentarz512 =komentarz512;
			this.operZaloz =operZaloz;
			this.dataCzasZaloz =dataCzasZaloz;
			this.oper =oper;
			this.dataCzas =dataCzas;
		}

		public XTPKWzorce() {
		}

		/// <summary>
		/// Shared by every instance and static method. It stays null until SetBaza runs, and any
		/// query before that throws NullReferenceException.
		/// </summary>
		static DostepBd baza;
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1) { baza =baza1; }
		public static void SetUprawnienia(Uprawnienia upr1) { upr =upr1; }

		public static DataSet DajWszystko(DataSet ds) {
			// The alias OkresO and the key OkresO plus Konto make the table keyed per pattern and
			// account. If a pattern had two rows with the same Konto, assigning PrimaryKey would
			// throw, because DataTable enforces uniqueness.
			baza.PolDajDS_DA("select SymbolWzorca OkresO, poziom, konto, nzKonta, nzPelnaKonta, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKWzorce",
				"XTPKOpis", ds);
			ds.Tables["XTPKOpis"].PrimaryKey = new DataColumn[] {
				ds.Tables["XTPKOpis"].Columns["OkresO"], ds.Tables["XTPKOpis"].Columns["Konto"] };

			return ds;
		}

		public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZeroKontaPrzeciwstawne(DataSet ds, int symbolWzorca, string tabela) {
			// Only level-0 accounts of one pattern come back here, and only the konto and nzKonta
			// columns, into whatever table name the caller chooses. No primary key is set.
			baza.PolDajDS_DA(@"select konto, 
nzKonta 
from XTPKWzorce where StatusDopisaniaInt <=0 and SymbolWzorca=@0 and Poziom=0", tabela, ds, symbolWzorca, DbType.Int16, 2);


			return ds;
		}

		public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZero(DataSet ds, int symbolWzorca) {
			// Each CASE turns a stored code into display text, for example tpKonta 'B' becomes
			// 'Bilansowe' and rdKonta 'NN' becomes an empty string. Unknown codes pass through
			// unchanged, except typsalda, kartotekaRozr and rodzRozrach, which turn into ''. DU is
			// added as a constant 0 column. No primary key is set, so rows cannot be found with
			// Rows.Find.
			baza.PolDajDS_DA(@"select x.SymbolWzorca OkresO, 
x.poziom, 
x.konto, 
x.nzKonta, 
x.nzPelnaKonta, 
x.sySlow, 
x.Analityka syAnal, 
x.statusDopisaniaInt, 
x.ksiegowalny, 
CASE (x.tpKonta) 
WHEN 'B' THEN 'Bilansowe'
WHEN 'W' THEN 'Wynikowe'
WHEN 'T' THEN 'Techniczne'
WHEN 'P' THEN 'Pozabilansowe'
ELSE x.TpKonta
END as TpKonta, 
CASE (x.rdKonta)
WHEN 'A' THEN 'Aktywne'
WHEN 'P' THEN 'Pasywne'
WHEN 'AP' THEN 'Aktywno Pasywne'
WHEN 'W+' THEN 'Wynikowe przychodowe'
WHEN 'W-' THEN 'Wynikowe kosztowe'
WHEN 'NN' THEN ''
ELSE x.RdKonta
END as RdKonta, 
CASE (x.stronaSalda)
WHEN 'WM' THEN 'WN : MA'
ELSE x.StronaSalda
END as StronaSalda, 
CASE (x.typsalda)
WHEN 'P' THEN 'Statystyczne'
ELSE ''
END as Typsalda, 
CASE (x.jakieSaldo)
WHEN 'D' THEN 'D Dwustronne'
WHEN 'P' THEN 'P Persaldo'
ELSE x.JakieSaldo
END as JakieSaldo, 
CASE (x.walutowe)
WHEN 1 THEN 'Walutowe'
ELSE ''
END as Walutowe, 
CASE (x.kartotekaRozr)
WHEN 'G' THEN 'G Główna'
WHEN 'P' THEN 'P Podrzędna'
WHEN 'B' THEN 'B Bez rozrachunku'
ELSE ''
END as KartotekaRozr, 
CASE (x.rozrachunkowe)
WHEN 1 THEN 'Rozrachunkowe'
ELSE ''
END as Rozrachunkowe, 
CASE (x.rodzRozrach)
WHEN 'P' THEN 'P Pełny'
WHEN 'U' THEN 'U Uproszczony'
ELSE ''
END as RodzRozrach, 
x.blokada, 
x.komentarz512, 
x.operZaloz, 
x.dataCzasZaloz, 
x.oper, 
x.dataCzas,
0 as DU
from XTPKWzorce x
where x.StatusDopisaniaInt<=0 
and x.SymbolWzorca=@0", "XTPKOpis", ds, symbolWzorca, DbType.Int16, 2);
			return ds;
		}



		public static DataSet DajWszystkoTPKProjekt(DataSet ds, int symbolWzorca)
		{
		    // Same filter as the display query, but the codes stay raw and the table gets the
		    // OkresO plus Konto key, so the rows can be matched back with Find. sySlow is not
		    // selected here.
		    baza.PolDajDS_DA("select SymbolWzorca OkresO, poziom, konto, nzKonta, nzPelnaKonta, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKWzorce where SymbolWzorca=@0 and StatusDopisaniaInt<=0", "XTPKOpis", ds, symbolWzorca, DbType.Int16, 2);
		    ds.Tables["XTPKOpis"].PrimaryKey = new DataColumn[] { ds.Tables["XTPKOpis"].Columns["OkresO"], ds.Tables["XTPKOpis"].Columns["Konto"] };
			return ds;
		}

		public static DataSet DajWszystkoSymbolProjektu(DataSet ds, int symbolWzorca)
		{
		    // Unlike DajWszystkoTPKProjekt, there is no StatusDopisaniaInt filter, so every row of
		    // the pattern is loaded.
		    baza.PolDajDS_DA("select SymbolWzorca OkresO, poziom, konto, nzKonta, nzPelnaKonta, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKWzorce where SymbolWzorca=@0", "XTPKOpis", ds, symbolWzorca, DbType.Int16, 2);
		    ds.Tables["XTPKOpis"].PrimaryKey = new DataColumn[] { ds.Tables["XTPKOpis"].Columns["OkresO"], ds.Tables["XTPKOpis"].Columns["Konto"] };
			return ds;
		}

		public static DataSet DajWszystkoStatusDopisaniaMniejszyRownyZeroZNazwaTabeli(DataSet ds, int okresO, string tabela, int poziom) {
		    // The caller names the table, and the key is Konto alone. That works because
		    // SymbolWzorca is fixed by the filter, so Konto only needs to be unique within one
		    // pattern and level.
		    baza.PolDajDS_DA(@"select konto, KontoParent, NzKonta, NzPelnaKonta, Komentarz512 from XTPKWzorce where StatusDopisaniaInt<=0 and SymbolWzorca=@0 and Poziom=@1", tabela, ds, okresO, DbType.Int16, 2, poziom, DbType.Int32, 4);
		    ds.Tables[tabela].PrimaryKey = new DataColumn[] { ds.Tables[tabela].Columns["Konto"] };
			return ds;
		}

		public static XTPKWzorce DajObiekt(int symbolWzorca, string konto) {
			// Only the first matching row is converted. When nothing matches, the result is null.
			// A null konto throws at konto.Length before the query runs.
			DataTable dt = baza.PolDajDT_DA("select SymbolWzorca OkresO, poziom, konto, nzKonta, nzPelnaKonta, KontoParent, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKWzorce where SymbolWzorca=@0 AND Konto=@1", symbolWzorca, DbType.Int16, 2, konto, DbType.AnsiString, konto.Length);
			XTPKWzorce ent = null;
			if (dt.Rows.Count > 0) {
				ent = DataRow2XTPKOpis(dt.Rows[0]);
			}
			return ent;
		}

		public static bool CzyIstnieje(int symbolWzorca, string konto) {
			// True when at least one row exists for this pattern and account. Blocked or
			// unconfirmed rows count as well, because there is no status filter.
			return baza.PolDajInt("select count(*) from XTPKWzorce where SymbolWzorca=@0 AND Konto=@1", symbolWzorca,
				DbType.Int16, 2, konto, DbType.AnsiString, konto.Length) > 0;
		}
		/// <summary>
		/// Walks the accounts under the given prefix in ascending text order and returns the last
		/// one, as "account - name", that has exactly one level more than the prefix; it returns an
		/// empty string when none match.
		/// </summary>
		public static string DajOstatniSymbol(int symbolWzorca, string konto, char znakR, char znakSepOtw, char znakSepZam) {
			// The LIKE parameter length is konto.Length + 1 to fit the appended '%'.
			DataTable d1 = baza.PolDajDT_DA("select konto Konto, nzkonta NzKonta from XTPKWzorce where SymbolWzorca=@0 AND Konto like @1 order by konto asc", symbolWzorca, DbType.Int16, 2, konto + "%", DbType.AnsiString, konto.Length + 1);
			// ile is the level count of the prefix plus one. Example: konto "201" splits into one
			// part, so ile is 2. From rows 201, 201-01, 201-02 and 201-02-1, only 201-01 and
			// 201-02 have two parts. Ascending order leaves "201-02 - name". The rows are split
			// with plain String.Split, so separators inside brackets count here.
			int ile = XTPKOpis.Split(konto, znakR, znakSepOtw, znakSepZam).Length + 1;
			string ostatni = "";
			for (int i = 0; i < d1.Rows.Count; i++) {
				// Only direct-child rows count; the prefix itself and deeper accounts are skipped.
				if (d1.Rows[i]["Konto"].ToString().Split(znakR).Length != ile) continue;
				ostatni = d1.Rows[i]["Konto"].ToString() + " - " + d1.Rows[i]["NzKonta"].ToString();
			}
			return ostatni;
		}


		/// <summary>
		/// Splits on znakRozdzielajacy, except between the opening and closing bracket characters.
		/// Example: "201-01(a-b)-3" with '-', '(' and ')' gives "201", "01(a-b)" and "3". The text
		/// is never empty of parts: "" gives one empty element, and a trailing separator gives a
		/// last empty element. The array grows by one copy per split.
		/// </summary>
		public static string[] Split(string konto, char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam) {
			string[] arr = new string[0];
			int ostatni = 0;
			bool separator = false;
			for (int i = 0; i < konto.Length; i++) {
				if (konto[i] == znakSeparatoraOtw) {
					separator = true;
				}
				if (konto[i] == znakSeparatoraZam) {
					separator = false;
				}
				if (konto[i] == znakRozdzielajacy && !separator) {
					string[] tmp = arr;
					arr = new string[arr.Length + 1];
					tmp.CopyTo(arr, 0);
					arr[arr.Length - 1] = konto.Substring(ostatni, i - ostatni);
					ostatni = i + 1;
				}
			}
			// The text after the last separator is appended here, so the result always has at
			// least one element.
			string[] tmp2 = arr;
			arr = new string[arr.Length + 1];
			tmp2.CopyTo(arr, 0);
			arr[arr.Length - 1] = konto.Substring(ostatni, konto.Length - ostatni);
			return arr;
		}

		public bool Dopisz() {
			// An empty sySlow is stored as NULL, with the size set to 1 so the parameter length
			// stays positive. Every other string goes in as is, so the string fields must not be
			// null. The method returns true unconditionally, and a failure can only surface as an
			// exception from PolBezW.
			baza.PolBezW(@"insert into XTPKWzorce(SymbolWzorca, Poziom, Konto, NzKonta, NzPelnaKonta, KontoParent, SySlow, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24)",
				symbolWzorca, DbType.Int16, 2,
				poziom, DbType.Int16, 2,
				konto, DbType.AnsiString, konto.Length,
				nzKonta, DbType.AnsiString, nzKonta.Length,
				nzPelnaKonta, DbType.AnsiString, nzPelnaKonta.Length,
				kontoParent, DbType.String, kontoParent.Length,
				sySlow == "" ? DBNull.Value : (object)sySlow, DbType.String, sySlow == "" ? 1 : sySlow.Length,
				syAnal, DbType.AnsiString, syAnal.Length,
				statusDopisaniaInt, DbType.Int16, 2,
				ksiegowalny, DbType.Boolean, 1,
				tpKonta, DbType.AnsiString, tpKonta.Length,
				rdKonta, DbType.AnsiString, rdKonta.Length,
				stronaSalda, DbType.AnsiString, stronaSalda.Length,
				typsalda, DbType.StringFixedLength, 1,
				jakieSaldo, DbType.StringFixedLength, 1,
				walutowe, DbType.Boolean, 1,
				kartotekaRozr, DbType.StringFixedLength, 1,
				rozrachunkowe, DbType.Boolean, 1,
				rodzRozrach, DbType.StringFixedLength, 1,
				blokada, DbType.Boolean, 1,
				komentarz512, DbType.AnsiString, komentarz512.Length,
				operZaloz, DbType.AnsiString, operZaloz.Length,
				dataCzasZaloz, DbType.DateTime, 4,
				oper, DbType.AnsiString, oper.Length,
				dataCzas, DbType.DateTime, 4);
			return true;
		}

		public bool Modyfikuj() {
			// The WHERE clause uses the same symbolWzorca and konto that are written to the key
			// columns. The row is therefore found by the object's current key, and this method
			// cannot move a row to a different key.
			baza.PolBezW(@"update XTPKWzorce set SymbolWzorca=@0, Poziom=@1, Konto=@2, NzKonta=@3, NzPelnaKonta=@4, KontoParent=@5, SySlow=@6, Analityka=@7, StatusDopisaniaInt=@8, Ksiegowalny=@9, TpKonta=@10, RdKonta=@11, StronaSalda=@12, Typsalda=@13, JakieSaldo=@14, Walutowe=@15, KartotekaRozr=@16, Rozrachunkowe=@17, RodzRozrach=@18, Blokada=@19, Komentarz512=@20, OperZaloz=@21, DataCzasZaloz=@22, Oper=@23, DataCzas=@24 where SymbolWzorca=@25 and Konto=@26",
				symbolWzorca, DbType.Int16, 2,
				poziom, DbType.Int16, 2,
				konto, DbType.AnsiString, konto.Length,
				nzKonta, DbType.AnsiString, nzKonta.Length,
				nzPelnaKonta, DbType.AnsiString, nzPelnaKonta.Length,
				kontoParent, DbType.String, kontoParent.Length,
				sySlow == "" ? DBNull.Value : (object)sySlow, DbType.String, sySlow == "" ? 1 : sySlow.Length,
				syAnal, DbType.AnsiString, syAnal.Length,
				statusDopisaniaInt, DbType.Int16, 2,
				ksiegowalny, DbType.Boolean, 1,
				tpKonta, DbType.AnsiString, tpKonta.Length,
				rdKonta, DbType.AnsiString, rdKonta.Length,
				stronaSalda, DbType.AnsiString, stronaSalda.Length,
				typsalda, DbType.StringFixedLength, 1,
				jakieSaldo, DbType.StringFixedLength, 1,
				walutowe, DbType.Boolean, 1,
				kartotekaRozr, DbType.StringFixedLength, 1,
				rozrachunkowe, DbType.Boolean, 1,
				rodzRozrach, DbType.StringFixedLength, 1,
				blokada, DbType.Boolean, 1,
				komentarz512, DbType.AnsiString, komentarz512.Length,
				operZaloz, DbType.AnsiString, operZaloz.Length,
				dataCzasZaloz, DbType.DateTime, 4,
				oper, DbType.AnsiString, oper.Length,
				dataCzas, DbType.DateTime, 4,
				symbolWzorca, DbType.Int16, 2,
				konto, DbType.AnsiString, konto.Length);
			return true;
		}

		public bool Usun() {
			// The update runs first to store the deleting login and time in the row, then the row
			// is deleted within the same transaction.
			baza.OtworzPolaczenie();
			// czyTransakcja tells whether this call opened the transaction. Only then does it
			// commit or roll back and close. Inside a caller's transaction, that work is left to
			// the caller.
			bool czyTransakcja = baza.OtworzTransakcje();
    		oper = upr.Login;
			dataCzas = DateTime.Now;
			try {
				this.Modyfikuj();
				baza.PolBezW("delete from XTPKWzorce where SymbolWzorca=@0 and Konto=@1 ",
				symbolWzorca, DbType.Int16, 2,
				konto, DbType.AnsiString, konto.Length);

				if (czyTransakcja) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch (Exception e) {
				if (czyTransakcja) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		/// <summary>
		/// Every field is read in its own try, so a missing column or an unparsable value leaves
		/// that field at its default while the rest still fill. DataRow column lookup falls back to
		/// a case-insensitive match, so "Konto" finds a column selected as konto. Char fields take
		/// the first character; an empty value throws inside its try and leaves '\0'. The outer
		/// catch turns any other failure into null.
		/// </summary>
		public static XTPKWzorce DataRow2XTPKOpis(DataRow dr) {
			try
			{
				XTPKWzorce ent = new XTPKWzorce();
				// SymbolWzorca is read through its query alias OkresO, so a row from a query
				// without that alias leaves symbolWzorca at 0.
				try { ent.symbolWzorca = int.Parse(dr["OkresO"].ToString()); }
				catch { }
				try { ent.poziom = int.Parse(dr["Poziom"].ToString()); }
				catch { }
				try { ent.konto = dr["Konto"].ToString(); }
				catch { }
				try { ent.nzKonta = dr["NzKonta"].ToString(); }
				catch { }
				try { ent.nzPelnaKonta = dr["NzPelnaKonta"].ToString(); }
				catch { }
				try { ent.kontoParent = dr["KontoParent"].ToString(); }
				catch { }
				try { ent.sySlow = dr["SySlow"].ToString(); }
				catch { }
				try { ent.syAnal = dr["SyAnal"].ToString(); }
				catch { }
				try { ent.statusDopisaniaInt = int.Parse(dr["StatusDopisaniaInt"].ToString()); }
				catch { }
				try { ent.ksiegowalny = bool.Parse(dr["Ksiegowalny"].ToString()); }
				catch { }
				try { ent.tpKonta = dr["TpKonta"].ToString(); }
				catch { }
				try { ent.rdKonta = dr["RdKonta"].ToString(); }
				catch { }
				try { ent.stronaSalda = dr["StronaSalda"].ToString(); }
				catch { }
				try { ent.typsalda = dr["Typsalda"].ToString()[0]; }
				catch { }
				try { ent.jakieSaldo = dr["JakieSaldo"].ToString()[0]; }
				catch { }
				try { ent.walutowe = bool.Parse(dr["Walutowe"].ToString()); }
				catch { }
				try { ent.kartotekaRozr = dr["KartotekaRozr"].ToString()[0]; }
				catch { }
				try { ent.rozrachunkowe = bool.Parse(dr["Rozrachunkowe"].ToString()); }
				catch { }
				try { ent.rodzRozrach = dr["RodzRozrach"].ToString()[0]; }
				catch { }
				try { ent.blokada = bool.Parse(dr["Blokada"].ToString()); }
				catch { }
				try { ent.komentarz512 = dr["Komentarz512"].ToString(); }
				catch { }
				try { ent.operZaloz = dr["OperZaloz"].ToString(); }
				catch { }
				try { ent.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString()); }
				catch { }
				try { ent.oper = dr["Oper"].ToString(); }
				catch { }
				try { ent.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }
				return ent;
			}
			catch { return null; }
		}

		/// <summary>
		/// This is a linear search comparing values as text. It returns the index of the first row
		/// whose SymbolWzorca and Konto columns match the object, and -1 for no match or a null
		/// object.
		/// </summary>
		public static int SzukajPozWDT(XTPKWzorce x, DataTable dt) {
			if (x != null) {
				int i;
				for (i=0; i<dt.Rows.Count; i++)
					if (dt.Rows[i]["SymbolWzorca"].ToString() == x.symbolWzorca.ToString() && dt.Rows[i]["Konto"].ToString() == x.konto.ToString()) break;
				if (i != dt.Rows.Count) return i;
				else return -1;
			}
			else return -1;
		}

		/// <summary>
		/// Returns the first row whose column text equals wartKolumny, converted to an object. It
		/// returns null when nothing matches or when the column is missing and the lookup throws.
		/// </summary>
		public static XTPKWzorce SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
			try {
				int i;
				for (i=0; i<dt.Rows.Count; i++)
					if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
				if (i != dt.Rows.Count)
					return XTPKWzorce.DataRow2XTPKOpis(dt.Rows[i]);
				else return null;
			} catch { return null; }
		}

		#region IInterfaceMapping Members

		public IKlasaDziedzinowa I_PobierzObiekt(String klucz) {
			return null;
		}

		public Boolean I_SprawdzPoprawnosc(String klucz) {
			return false;
		}

		public String I_PobierzOpis(String klucz) {
			return "";
		}

		public String I_DajKlucz() {
			return "";
		}

		#endregion IInterfaceMapping Members

		/// <summary>
		/// Joins parts 0 through poziom with the separator. Example: ["201","01","3"] at poziom 1
		/// gives "201-01". A poziom at or past the array length throws IndexOutOfRangeException.
		/// </summary>
		public static string KontoDoPoziomu(string[] konto, int poziom, char c10ZnakR) {
			string k = "";
			bool bylo = false;
			for (int i=0; i<=poziom; i++) {
				if (bylo)
					k += c10ZnakR;
				k += konto[i];
				bylo = true;
			}
			return k;
		}


		public static DataTable NazwaZlozonaKonta(string konto, char znakRozdzielajacy, char znakSeparatoraOtw, char znakSeparatoraZam, int symbolWzorca) {

			// Builds one row per level, with that level's prefix and its stored name. The name is
			// blank when the prefix has no row in the pattern. This costs one DajObiekt query per
			// level.
			string[] arr = XTPKOpis.Split(konto, znakRozdzielajacy, znakSeparatoraOtw, znakSeparatoraZam);
			DataTable d = new DataTable("Konta");
			d.Columns.Add("Poziom");
			d.Columns.Add("Konto");
			d.Columns.Add("Nazwa");
			for (int i=0; i<arr.Length; i++) {
				string k = XTPKOpis.KontoDoPoziomu(arr, i, znakRozdzielajacy);
				XTPKWzorce x = XTPKWzorce.DajObiekt(symbolWzorca, k);
				// Example: "201-01" gives ("Poziom = 0", "201", name of 201) and ("Poziom = 1",
				// "201-01", name of 201-01).
				d.Rows.Add(new object[] { "Poziom = " + i, k, x == null ? "" : x.nzKonta});
			}
			return d;
		}

		public static int IleKontPodrzednych(string konto, int symbolWzorca) {
			try {
				string ktoP = konto + "%";
				// The count includes the account itself, hence the -1. Example: rows 201, 201-01
				// and 201-02 under "201" give 3 - 1 = 2. Any account text starting with the prefix
				// is counted, whatever its level. On any exception the result is 0.
				return baza.PolDajInt("select count(*) from XTPKWzorce where Konto like @0 and SymbolWzorca=@1", 
					ktoP, DbType.String, ktoP.Length, symbolWzorca, DbType.Int16, 2) - 1;
			} catch { return 0; }
		}
		
		public static DataSet DajKontaPodrzedne(string konto, int symbolWzorca, DataSet ds) {
			string ktoP = konto + "%";
			// Descending Konto order puts longer, deeper symbols before their shorter prefixes,
			// for example 201-02 before 201. The DataSet returned is whatever PolDajDS_DA returns,
			// and no key is set on it.
			return baza.PolDajDS_DA("select SymbolWzorca OkresO, poziom, konto, nzKonta, nzPelnaKonta, sySlow, Analityka syAnal, statusDopisaniaInt, ksiegowalny, tpKonta, rdKonta, stronaSalda, typsalda, jakieSaldo, walutowe, kartotekaRozr, rozrachunkowe, rodzRozrach, blokada, komentarz512, operZaloz, dataCzasZaloz, oper, dataCzas from XTPKWzorce where Konto like @0 and SymbolWzorca=@1 ORDER BY Konto DESC",
				"XTPKOpis", ds, ktoP, DbType.String, ktoP.Length, symbolWzorca, DbType.Int16, 2);
		}
	}
}
