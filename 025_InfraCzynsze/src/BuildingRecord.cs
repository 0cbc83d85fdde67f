/*
 * Maps rows of the CZBudynki table to BuildingRecord objects and gives static and instance methods
 * to read, insert, update and delete them. Every query goes through the static baza connection,
 * and every write stamps the Oper column with the static upr user's login, so SetBaza and
 * SetUprawnienia must be called before any data method is used. Reads either fill a
 * caller-supplied DataSet or load a single row and turn it into an object with DataRow2CZBudynki,
 * which SzukajPozWDTPoKolumnie also uses. Writes send every field as a parameter bound to @0, @1
 * and so on, with DataCzas set by the server's GetDate(). The I_ methods implement
 * IKlasaDziedzinowa by delegating to DajObiekt, CzyIstnieje and the kodBudynku field.
 */
using System;
using System.Data;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Czynsze;

namespace Infra.Czynsze
{
	/// <summary>Klasa dziedzinowa reprezentująca tabelę CZBudynki + metody statyczne do pracy na tabeli CZBudynki. Dostęp do danych przez odpowiednie pole.</summary>
	[InitDb]
	[InitUpr]
	public class BuildingRecord: IKlasaDziedzinowa
	{
		#region Zmienne odpowiadające polom tabeli bazy danych
		/// <summary>Pole Kod Budynku. Klucz główny.</summary>
		public string kodBudynku;
		/// <summary>Pole Kod Miasta.</summary>
		public int? kodMiasta;
		/// <summary>Pole Kod Ulicy.</summary>
		public int? kodUlicy;
		/// <summary>Pole Liczba Wejsc.</summary>
		public int? liczbaWejsc;
		/// <summary>Pole Nr Domu: Od.</summary>
		public string nrDomuOd;
		/// <summary>Pole Nr Domu: Do.</summary>
		public string nrDomuDo;
		/// <summary>Pole Numery Domow.</summary>
		public string numeryDomow;
		/// <summary>Pole PKWiU.</summary>
		public string pKWiU;
		/// <summary>Pole Nr Działki.</summary>
		public string nrDziałki;
		/// <summary>Pole Zabytek.</summary>
		public bool? zabytek;
		/// <summary>Pole Nr Księgi Wieczystej.</summary>
		public string nrKsiegiWieczystej;
		/// <summary>Pole Data Wprowadz. Do Ewid S T.</summary>
		public DateTime? dataWprowadzDoEwidST;
		/// <summary>Pole Nr Ewid. S T.</summary>
		public string nrEwidST;
		/// <summary>Pole Pow Uzyt.</summary>
		public decimal? powUzyt;
		/// <summary>Pole Pow Mieszkalna.</summary>
		public decimal? powMieszkalna;
		/// <summary>Pole Pow Piwnic.</summary>
		public decimal? powPiwnic;
		/// <summary>Pole Pow Garazy.</summary>
		public decimal? powGarazy;
		/// <summary>Pole Pow Strychow.</summary>
		public decimal? powStrychow;
		/// <summary>Pole Pow Wspolne.</summary>
		public decimal? powWspolne;
		/// <summary>Pole Pow Grzewcza.</summary>
		public decimal? powGrzewcza;
		/// <summary>Pole Pow Reklam.</summary>
		public decimal? powReklam;
		/// <summary>Pole Liczba Kondygnacji.</summary>
		public int? liczbaKondygnacji;
		/// <summary>Pole Liczba Wind.</summary>
		public int? liczbaWind;
		/// <summary>Pole Pow Terenow Zielonych.</summary>
		public decimal? powTerenowZielonych;
		/// <summary>Pole Pow Komorek.</summary>
		public decimal? powKomorek;
		/// <summary>Pole CO.</summary>
		public bool? cO;
		/// <summary>Pole Gaz.</summary>
		public bool? gaz;
		/// <summary>Pole Kanalizacja.</summary>
		public bool? kanalizacja;
		/// <summary>Pole Zimna Woda.</summary>
		public bool? zimnaWoda;
		/// <summary>Pole Ciepla Woda.</summary>
		public bool? cieplaWoda;
		/// <summary>Pole Strefa.</summary>
		public string strefa;
		/// <summary>Pole Czy Komercyjny.</summary>
		public bool? czyKomercyjny;
		/// <summary>Pole K O B.</summary>
		public string kOB;
		/// <summary>Pole Oper.</summary>
		public string oper;
		/// <summary>Pole Data Czas.</summary>
		public DateTime? dataCzas;
		#endregion
		/// <summary>Domyślne połączenie do bazy danych</summary>
		public static DostepBd baza;
		/// <summary>Domyślny uzytkownik</summary>
		static Uprawnienia upr;
		/// <summary>Ustaw domyślne połączenie do bazy danych</summary>
		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		/// <summary>Ustaw domyślnego uzytkownika</summary>
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
		/// <summary>Konstruktor ustawiający wszystkie pola.</summary>
		public BuildingRecord(string kodBudynku
			, int? kodMiasta
			, int? kodUlicy
			, int? liczbaWejsc
			, string nrDomuOd
			, string nrDomuDo
			, string numeryDomow
			, string pKWiU
			, string nrDziałki
			, bool? zabytek
			, string nrKsiegiWieczystej
			, DateTime? dataWprowadzDoEwidST
			, string nrEwidST
			, decimal? powUzyt
			, decimal? powMieszkalna
			, decimal? powPiwnic
			, decimal? powGarazy
			, decimal? powStrychow
			, decimal? powWspolne
			, decimal? powGrzewcza
			, decimal? powReklam
			, int? liczbaKondygnacji
			, int? liczbaWind
			, decimal? powTerenowZielonych
			, decimal? powKomorek
			, bool? cO
			, bool? gaz
			, bool? kanalizacja
			, bool? zimnaWoda
			, bool? cieplaWoda
			, string strefa
			, bool? czyKomercyjny
			, string kOB
			, string oper
			, DateTime? dataCzas
			)
		{
			// Assigns all parameters to the fields of the same names. The oper and dataCzas values
			// given here are never sent by Dopisz or Modyfikuj, which take Oper from upr.Login and
			// DataCzas from GetDate() instead.
			this.kodBudynku = kodBudynku;
			this.kodMiasta = kodMiasta;
			this.kodUlicy = kodUlicy;
			this.liczbaWejsc = liczbaWejsc;
			this.nrDomuOd = nrDomuOd;
			this.nrDomuDo = nrDomuDo;
			this.numeryDomow = numeryDomow;
			this.pKWiU = pKWiU;
			this.nrDziałki = nrDziałki;
			this.zabytek = zabytek;
			this.nrKsiegiWieczystej = nrKsiegiWieczystej;
			this.dataWprowadzDoEwidST = dataWprowadzDoEwidST;
			this.nrEwidST = nrEwidST;
			this.powUzyt = powUzyt;
			this.powMieszkalna = powMieszkalna;
			this.powPiwnic = powPiwnic;
			this.powGarazy = powGarazy;
			this.powStrychow = powStrychow;
			this.powWspolne = powWspolne;
			this.powGrzewcza = powGrzewcza;
			this.powReklam = powReklam;
			this.liczbaKondygnacji = liczbaKondygnacji;
			this.liczbaWind = liczbaWind;
			this.powTerenowZielonych = powTerenowZielonych;
			this.powKomorek = powKomorek;
			this.cO = cO;
			this.gaz = gaz;
			this.kanalizacja = kanalizacja;
			this.zimnaWoda = zimnaWoda;
			this.cieplaWoda = cieplaWoda;
			this.strefa = strefa;
			this.czyKomercyjny = czyKomercyjny;
			this.kOB = kOB;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		/// <summary>Konstruktor domyslny</summary>
		public BuildingRecord() { }
		/// <summary>Pobierz wszystko do DataSet. Dodaje tabelę CZBudynki do dostarczonego DataSet.</summary>
		/// <param name="ds">DataSet do wypełnienia danymi z bazy danych.</param>
		/// <returns>DataSet z dodatkową tabelą CZBudynki.</returns>
		public static DataSet DajWszystko(DataSet ds)
		{
			// Fills or adds the CZBudynki table in ds with every row of the database table, using
			// explicit columns in the same order as the fields.
			baza.PolDajDS_DA("select kodBudynku, kodMiasta, kodUlicy, liczbaWejsc, nrDomuOd, nrDomuDo, numeryDomow, pKWiU, nrDziałki, zabytek, nrKsiegiWieczystej, dataWprowadzDoEwidST, nrEwidST, powUzyt, powMieszkalna, powPiwnic, powGarazy, powStrychow, powWspolne, powGrzewcza, powReklam, liczbaKondygnacji, liczbaWind, powTerenowZielonych, powKomorek, cO, gaz, kanalizacja, zimnaWoda, cieplaWoda, strefa, czyKomercyjny, kOB, oper, dataCzas from CZBudynki", "CZBudynki", ds);
			// Makes KodBudynku the table's key so callers can use Rows.Find. The query returns
			// kodBudynku in lower case, and the lookup still works because DataColumnCollection
			// matches names without regard to case when only one column fits.
			ds.Tables["CZBudynki"].PrimaryKey = new DataColumn[]{ds.Tables["CZBudynki"].Columns["KodBudynku"]};
			return ds;
		}
		/// <summary>Szuka w bazie danych rekordu o określonym kluczu głównym i pakuje do obiektu.</summary>
		/// <param name="kodBudynku">Pole CZBudynki.kodBudynku służace jako klucz podstawowy</param>
		/// <returns>Znaleziony obiekt lub null.</returns>
		public static BuildingRecord DajObiekt(string kodBudynku)
		{
			DataTable dt;
			// Runs the same column list filtered by key. Parameters are passed in groups of three
			// (value, DbType, size). A null key is sent as DBNull with size 1, and a string key
			// uses its length as size. For example, "B01" is sent as ("B01", AnsiString, 3).
			dt = baza.PolDajDT_DA("select kodBudynku, kodMiasta, kodUlicy, liczbaWejsc, nrDomuOd, nrDomuDo, numeryDomow, pKWiU, nrDziałki, zabytek, nrKsiegiWieczystej, dataWprowadzDoEwidST, nrEwidST, powUzyt, powMieszkalna, powPiwnic, powGarazy, powStrychow, powWspolne, powGrzewcza, powReklam, liczbaKondygnacji, liczbaWind, powTerenowZielonych, powKomorek, cO, gaz, kanalizacja, zimnaWoda, cieplaWoda, strefa, czyKomercyjny, kOB, oper, dataCzas from CZBudynki where KodBudynku=@0", kodBudynku==null?(object)DBNull.Value:kodBudynku, DbType.AnsiString, kodBudynku==null?1:kodBudynku.Length);
			BuildingRecord x=null;
			// An empty result leaves x null, so callers get null both for a key that is not found
			// and for a null key, since a SQL comparison with NULL matches no row.
			if (dt.Rows.Count>0)
				x = DataRow2CZBudynki(dt.Rows[0]);
			// The key is the primary key, so at most one row is expected, and only Rows[0] is
			// converted.
			return x;
		}
		/// <summary>Sprawdza czy szukany rekord istnieje w bazie danych.</summary>
		/// <param name="kodBudynku">Pole CZBudynki.kodBudynku służace jako klucz podstawowy</param>
		public static bool CzyIstnieje(string kodBudynku)
		{
			// Returns true when count(*) is at least 1. The key is bound the same way as in
			// DajObiekt, so a null key gives a count of 0 and the result false.
			return baza.PolDajInt("select count(*) from CZBudynki where KodBudynku=@0", kodBudynku==null?(object)DBNull.Value:kodBudynku, DbType.AnsiString, kodBudynku==null?1:kodBudynku.Length) > 0;
		}
		/// <summary>Nowy rekord w bazie danych.</summary>
		/// <returns>True=OK, False.</returns>
		public bool Dopisz()
		{
			// Sends 34 parameter groups for @0 to @33, in the column order of the insert list,
			// while DataCzas comes from GetDate() on the server. Each nullable value becomes
			// DBNull when empty. Strings use their length as size (or 1 when null), integers are
			// sent as Int16 with size 2, dates as DateTime with size 4, and booleans with size 1.
			// Area values are wrapped in Paczka with 9 and 2 and size 5. The last group is
			// upr.Login, so upr must be set and its Login must not be null.
			baza.PolBezW("insert into CZBudynki(KodBudynku, KodMiasta, KodUlicy, LiczbaWejsc, NrDomuOd, NrDomuDo, NumeryDomow, PKWiU, NrDziałki, Zabytek, NrKsiegiWieczystej, DataWprowadzDoEwidST, NrEwidST, PowUzyt, PowMieszkalna, PowPiwnic, PowGarazy, PowStrychow, PowWspolne, PowGrzewcza, PowReklam, LiczbaKondygnacji, LiczbaWind, PowTerenowZielonych, PowKomorek, CO, Gaz, Kanalizacja, ZimnaWoda, CieplaWoda, Strefa, CzyKomercyjny, KOB, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, GetDate())", kodBudynku==null?(object)DBNull.Value:kodBudynku, DbType.AnsiString, kodBudynku==null?1:kodBudynku.Length, kodMiasta.HasValue?(object)kodMiasta:DBNull.Value, DbType.Int16, kodMiasta.HasValue?2:1, kodUlicy.HasValue?(object)kodUlicy:DBNull.Value, DbType.Int16, kodUlicy.HasValue?2:1, liczbaWejsc.HasValue?(object)liczbaWejsc:DBNull.Value, DbType.Int16, liczbaWejsc.HasValue?2:1, nrDomuOd==null?(object)DBNull.Value:nrDomuOd, DbType.AnsiString, nrDomuOd==null?1:nrDomuOd.Length, nrDomuDo==null?(object)DBNull.Value:nrDomuDo, DbType.AnsiString, nrDomuDo==null?1:nrDomuDo.Length, numeryDomow==null?(object)DBNull.Value:numeryDomow, DbType.AnsiString, numeryDomow==null?1:numeryDomow.Length, pKWiU==null?(object)DBNull.Value:pKWiU, DbType.AnsiString, pKWiU==null?1:pKWiU.Length, nrDziałki==null?(object)DBNull.Value:nrDziałki, DbType.AnsiString, nrDziałki==null?1:nrDziałki.Length, zabytek.HasValue?(object)zabytek:DBNull.Value, DbType.Boolean, zabytek.HasValue?1:1, nrKsiegiWieczystej==null?(object)DBNull.Value:nrKsiegiWieczystej, DbType.AnsiString, nrKsiegiWieczystej==null?1:nrKsiegiWieczystej.Length, dataWprowadzDoEwidST.HasValue?(object)dataWprowadzDoEwidST:DBNull.Value, DbType.DateTime, dataWprowadzDoEwidST.HasValue?4:1, nrEwidST==null?(object)DBNull.Value:nrEwidST, DbType.AnsiString, nrEwidST==null?1:nrEwidST.Length, new Paczka(powUzyt.HasValue?(object)powUzyt:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powMieszkalna.HasValue?(object)powMieszkalna:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powPiwnic.HasValue?(object)powPiwnic:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powGarazy.HasValue?(object)powGarazy:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powStrychow.HasValue?(object)powStrychow:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powWspolne.HasValue?(object)powWspolne:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powGrzewcza.HasValue?(object)powGrzewcza:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powReklam.HasValue?(object)powReklam:DBNull.Value, 9, 2), DbType.Decimal, 5, liczbaKondygnacji.HasValue?(object)liczbaKondygnacji:DBNull.Value, DbType.Int16, liczbaKondygnacji.HasValue?2:1, liczbaWind.HasValue?(object)liczbaWind:DBNull.Value, DbType.Int16, liczbaWind.HasValue?2:1, new Paczka(powTerenowZielonych.HasValue?(object)powTerenowZielonych:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powKomorek.HasValue?(object)powKomorek:DBNull.Value, 9, 2), DbType.Decimal, 5, cO.HasValue?(object)cO:DBNull.Value, DbType.Boolean, cO.HasValue?1:1, gaz.HasValue?(object)gaz:DBNull.Value, DbType.Boolean, gaz.HasValue?1:1, kanalizacja.HasValue?(object)kanalizacja:DBNull.Value, DbType.Boolean, kanalizacja.HasValue?1:1, zimnaWoda.HasValue?(object)zimnaWoda:DBNull.Value, DbType.Boolean, zimnaWoda.HasValue?1:1, cieplaWoda.HasValue?(object)cieplaWoda:DBNull.Value, DbType.Boolean, cieplaWoda.HasValue?1:1, strefa==null?(object)DBNull.Value:strefa, DbType.AnsiString, strefa==null?1:strefa.Length, czyKomercyjny.HasValue?(object)czyKomercyjny:DBNull.Value, DbType.Boolean, czyKomercyjny.HasValue?1:1, kOB==null?(object)DBNull.Value:kOB, DbType.AnsiString, kOB==null?1:kOB.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
			// The method returns true whenever PolBezW returns normally. It checks no affected-row
			// count.
			return true;
		}
		/// <summary>Modyfikuje rekord w bazie danych</summary>
		/// <returns>True=OK, false</returns>
		public bool Modyfikuj()
		{
			// Uses the same 34 groups as Dopisz, then a 35th group (@34) for the WHERE clause. @0
			// and @34 both come from kodBudynku, so this method rewrites the key with its own
			// value and cannot rename a building. A key that matches no row updates nothing.
			baza.PolBezW("update CZBudynki set KodBudynku=@0, KodMiasta=@1, KodUlicy=@2, LiczbaWejsc=@3, NrDomuOd=@4, NrDomuDo=@5, NumeryDomow=@6, PKWiU=@7, NrDziałki=@8, Zabytek=@9, NrKsiegiWieczystej=@10, DataWprowadzDoEwidST=@11, NrEwidST=@12, PowUzyt=@13, PowMieszkalna=@14, PowPiwnic=@15, PowGarazy=@16, PowStrychow=@17, PowWspolne=@18, PowGrzewcza=@19, PowReklam=@20, LiczbaKondygnacji=@21, LiczbaWind=@22, PowTerenowZielonych=@23, PowKomorek=@24, CO=@25, Gaz=@26, Kanalizacja=@27, ZimnaWoda=@28, CieplaWoda=@29, Strefa=@30, CzyKomercyjny=@31, KOB=@32, Oper=@33, DataCzas=GetDate() where KodBudynku=@34", kodBudynku==null?(object)DBNull.Value:kodBudynku, DbType.AnsiString, kodBudynku==null?1:kodBudynku.Length, kodMiasta.HasValue?(object)kodMiasta:DBNull.Value, DbType.Int16, kodMiasta.HasValue?2:1, kodUlicy.HasValue?(object)kodUlicy:DBNull.Value, DbType.Int16, kodUlicy.HasValue?2:1, liczbaWejsc.HasValue?(object)liczbaWejsc:DBNull.Value, DbType.Int16, liczbaWejsc.HasValue?2:1, nrDomuOd==null?(object)DBNull.Value:nrDomuOd, DbType.AnsiString, nrDomuOd==null?1:nrDomuOd.Length, nrDomuDo==null?(object)DBNull.Value:nrDomuDo, DbType.AnsiString, nrDomuDo==null?1:nrDomuDo.Length, numeryDomow==null?(object)DBNull.Value:numeryDomow, DbType.AnsiString, numeryDomow==null?1:numeryDomow.Length, pKWiU==null?(object)DBNull.Value:pKWiU, DbType.AnsiString, pKWiU==null?1:pKWiU.Length, nrDziałki==null?(object)DBNull.Value:nrDziałki, DbType.AnsiString, nrDziałki==null?1:nrDziałki.Length, zabytek.HasValue?(object)zabytek:DBNull.Value, DbType.Boolean, zabytek.HasValue?1:1, nrKsiegiWieczystej==null?(object)DBNull.Value:nrKsiegiWieczystej, DbType.AnsiString, nrKsiegiWieczystej==null?1:nrKsiegiWieczystej.Length, dataWprowadzDoEwidST.HasValue?(object)dataWprowadzDoEwidST:DBNull.Value, DbType.DateTime, dataWprowadzDoEwidST.HasValue?4:1, nrEwidST==null?(object)DBNull.Value:nrEwidST, DbType.AnsiString, nrEwidST==null?1:nrEwidST.Length, new Paczka(powUzyt.HasValue?(object)powUzyt:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powMieszkalna.HasValue?(object)powMieszkalna:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powPiwnic.HasValue?(object)powPiwnic:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powGarazy.HasValue?(object)powGarazy:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powStrychow.HasValue?(object)powStrychow:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powWspolne.HasValue?(object)powWspolne:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powGrzewcza.HasValue?(object)powGrzewcza:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powReklam.HasValue?(object)powReklam:DBNull.Value, 9, 2), DbType.Decimal, 5, liczbaKondygnacji.HasValue?(object)liczbaKondygnacji:DBNull.Value, DbType.Int16, liczbaKondygnacji.HasValue?2:1, liczbaWind.HasValue?(object)liczbaWind:DBNull.Value, DbType.Int16, liczbaWind.HasValue?2:1, new Paczka(powTerenowZielonych.HasValue?(object)powTerenowZielonych:DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(powKomorek.HasValue?(object)powKomorek:DBNull.Value, 9, 2), DbType.Decimal, 5, cO.HasValue?(object)cO:DBNull.Value, DbType.Boolean, cO.HasValue?1:1, gaz.HasValue?(object)gaz:DBNull.Value, DbType.Boolean, gaz.HasValue?1:1, kanalizacja.HasValue?(object)kanalizacja:DBNull.Value, DbType.Boolean, kanalizacja.HasValue?1:1, zimnaWoda.HasValue?(object)zimnaWoda:DBNull.Value, DbType.Boolean, zimnaWoda.HasValue?1:1, cieplaWoda.HasValue?(object)cieplaWoda:DBNull.Value, DbType.Boolean, cieplaWoda.HasValue?1:1, strefa==null?(object)DBNull.Value:strefa, DbType.AnsiString, strefa==null?1:strefa.Length, czyKomercyjny.HasValue?(object)czyKomercyjny:DBNull.Value, DbType.Boolean, czyKomercyjny.HasValue?1:1, kOB==null?(object)DBNull.Value:kOB, DbType.AnsiString, kOB==null?1:kOB.Length, upr.Login, DbType.AnsiString, upr.Login.Length, kodBudynku==null?(object)DBNull.Value:kodBudynku, DbType.AnsiString, kodBudynku==null?1:kodBudynku.Length);
			// Returns true regardless of how many rows the update touched.
			return true;
		}
		/// <summary>Usun rekord z bazy danych. Klucz główny: kodBudynku.</summary>
		public bool Usun()
		{
			// Opens the connection before the transaction so that the update and the delete below
			// run in one unit of work.
			baza.OtworzPolaczenie();
			// wt records whether this call started the transaction. Commit, rollback and closing
			// are done here only when it is true. Otherwise this method does not end the
			// transaction or close the connection.
			bool wt=baza.OtworzTransakcje();
			// These two fields are changed on the object only. The update below writes Oper from
			// upr.Login and DataCzas from GetDate() directly.
			oper=upr.Login;
			dataCzas=DateTime.Now;
			try
			{
				// Rewrites the row before deleting it, so the last update stamps Oper with the
				// current login and DataCzas with the server time, inside the same transaction as
				// the delete.
				Modyfikuj();
				// Removes the row by key. A null key binds DBNull and deletes nothing.
				baza.PolBezW("delete from CZBudynki where KodBudynku=@0 ", kodBudynku==null?(object)DBNull.Value:kodBudynku, DbType.AnsiString, kodBudynku==null?1:kodBudynku.Length);
			// Commits and closes only if this call opened the transaction (wt true).
			if(wt){baza.ZamknijTransakcje(true);baza.ZamknijPolaczenie();}
			}
			catch(Exception ex)
			{
				// On any failure in the update or the delete, rolls back and closes when this call
				// owns the transaction, then rethrows so the caller sees the error.
				if(wt){baza.ZamknijTransakcje(false);baza.ZamknijPolaczenie();}
				throw ex;
			}
			// Reached only when no exception occurred, so true means both statements ran.
			return true;
		}
		/// <summary>Pakuje DataRow do obiektu, w przypadku błędu zwraca null</summary>
		/// <param name="dr">DataRow do upakowania</param>
		/// <returns>Obiekt BuildingRecord</returns>
		public static BuildingRecord DataRow2CZBudynki(DataRow dr)
		{
			// The outer catch returns null if anything outside the per-field blocks throws. Each
			// field has its own try, so most failures only leave that single field at null.
			try
			{
				// Starts from the default constructor, so every field is null until a column fills
				// it.
				BuildingRecord p = new BuildingRecord();
				// Each column follows the same pattern: a database NULL gives a null field, and
				// any other value is converted through ToString. If the column is missing from the
				// row, IsNull throws, the empty catch swallows the error and the field stays null.
				// This lets rows from narrower queries still load.
				try { p.kodBudynku = dr.IsNull("KodBudynku")?null:dr["KodBudynku"].ToString(); }
				catch {}
				// Integer columns are parsed from their text form. A value such as "12" gives 12,
				// and text int.Parse rejects leaves kodMiasta null.
				try { p.kodMiasta = dr.IsNull("KodMiasta")?null:(int?)int.Parse(dr["KodMiasta"].ToString()); }
				catch {}
				try { p.kodUlicy = dr.IsNull("KodUlicy")?null:(int?)int.Parse(dr["KodUlicy"].ToString()); }
				catch {}
				try { p.liczbaWejsc = dr.IsNull("LiczbaWejsc")?null:(int?)int.Parse(dr["LiczbaWejsc"].ToString()); }
				catch {}
				try { p.nrDomuOd = dr.IsNull("NrDomuOd")?null:dr["NrDomuOd"].ToString(); }
				catch {}
				try { p.nrDomuDo = dr.IsNull("NrDomuDo")?null:dr["NrDomuDo"].ToString(); }
				catch {}
				try { p.numeryDomow = dr.IsNull("NumeryDomow")?null:dr["NumeryDomow"].ToString(); }
				catch {}
				try { p.pKWiU = dr.IsNull("PKWiU")?null:dr["PKWiU"].ToString(); }
				catch {}
				try { p.nrDziałki = dr.IsNull("NrDziałki")?null:dr["NrDziałki"].ToString(); }
				catch {}
				// bool.Parse accepts "True" and "False" without regard to case, which is what a
				// Boolean column's ToString gives. Any other text leaves the field null.
				try { p.zabytek = dr.IsNull("Zabytek")?null:(bool?)bool.Parse(dr["Zabytek"].ToString()); }
				catch {}
				try { p.nrKsiegiWieczystej = dr.IsNull("NrKsiegiWieczystej")?null:dr["NrKsiegiWieczystej"].ToString(); }
				catch {}
				// Dates go through ToString and then DateTime.Parse, both under the current
				// culture, so the text written and read use the same format.
				try { p.dataWprowadzDoEwidST = dr.IsNull("DataWprowadzDoEwidST")?null:(DateTime?)DateTime.Parse(dr["DataWprowadzDoEwidST"].ToString()); }
				catch {}
				try { p.nrEwidST = dr.IsNull("NrEwidST")?null:dr["NrEwidST"].ToString(); }
				catch {}
				// Decimal areas are parsed from text under the current culture. For example, a
				// value of 85.50 printed as "85,50" in a culture that uses a comma parses back as
				// 85.50 in that same culture.
				try { p.powUzyt = dr.IsNull("PowUzyt")?null:(decimal?)decimal.Parse(dr["PowUzyt"].ToString()); }
				catch {}
				try { p.powMieszkalna = dr.IsNull("PowMieszkalna")?null:(decimal?)decimal.Parse(dr["PowMieszkalna"].ToString()); }
				catch {}
				try { p.powPiwnic = dr.IsNull("PowPiwnic")?null:(decimal?)decimal.Parse(dr["PowPiwnic"].ToString()); }
				catch {}
				try { p.powGarazy = dr.IsNull("PowGarazy")?null:(decimal?)decimal.Parse(dr["PowGarazy"].ToString()); }
				catch {}
				try { p.powStrychow = dr.IsNull("PowStrychow")?null:(decimal?)decimal.Parse(dr["PowStrychow"].ToString()); }
				catch {}
				try { p.powWspolne = dr.IsNull("PowWspolne")?null:(decimal?)decimal.Parse(dr["PowWspolne"].ToString()); }
				catch {}
				try { p.powGrzewcza = dr.IsNull("PowGrzewcza")?null:(decimal?)decimal.Parse(dr["PowGrzewcza"].ToString()); }
				catch {}
				try { p.powReklam = dr.IsNull("PowReklam")?null:(decimal?)decimal.Parse(dr["PowReklam"].ToString()); }
				catch {}
				try { p.liczbaKondygnacji = dr.IsNull("LiczbaKondygnacji")?null:(int?)int.Parse(dr["LiczbaKondygnacji"].ToString()); }
				catch {}
				try { p.liczbaWind = dr.IsNull("LiczbaWind")?null:(int?)int.Parse(dr["LiczbaWind"].ToString()); }
				catch {}
				try { p.powTerenowZielonych = dr.IsNull("PowTerenowZielonych")?null:(decimal?)decimal.Parse(dr["PowTerenowZielonych"].ToString()); }
				catch {}
				try { p.powKomorek = dr.IsNull("PowKomorek")?null:(decimal?)decimal.Parse(dr["PowKomorek"].ToString()); }
				catch {}
				try { p.cO = dr.IsNull("CO")?null:(bool?)bool.Parse(dr["CO"].ToString()); }
				catch {}
				try { p.gaz = dr.IsNull("Gaz")?null:(bool?)bool.Parse(dr["Gaz"].ToString()); }
				catch {}
				try { p.kanalizacja = dr.IsNull("Kanalizacja")?null:(bool?)bool.Parse(dr["Kanalizacja"].ToString()); }
				catch {}
				try { p.zimnaWoda = dr.IsNull("ZimnaWoda")?null:(bool?)bool.Parse(dr["ZimnaWoda"].ToString()); }
				catch {}
				try { p.cieplaWoda = dr.IsNull("CieplaWoda")?null:(bool?)bool.Parse(dr["CieplaWoda"].ToString()); }
				catch {}
				try { p.strefa = dr.IsNull("Strefa")?null:dr["Strefa"].ToString(); }
				catch {}
				try { p.czyKomercyjny = dr.IsNull("CzyKomercyjny")?null:(bool?)bool.Parse(dr["CzyKomercyjny"].ToString()); }
				catch {}
				try { p.kOB = dr.IsNull("KOB")?null:dr["KOB"].ToString(); }
				catch {}
				// Oper and DataCzas are read back, so loaded objects carry the last operator and
				// time even though writes do not send these fields.
				try { p.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString(); }
				catch {}
				try { p.dataCzas = dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
				catch {}
				// Returns the object even if some or all fields failed to convert, so a non-null
				// result does not mean every column was read.
				return p;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>Szuka w DataTable pozycji z takim samym kluczem jak x.</summary>
		/// <param name="x">Obiekt BuildingRecord</param>
		/// <param name="dt">DataTable CZBudynki</param>
		public static int SzukajPozWDT(BuildingRecord x, DataTable dt)
		{
			// A null x gives -1 without scanning.
			if (x != null)
			{
				// Scans rows in order and compares each KodBudynku as text with the object's key.
				// x.kodBudynku must not be null, because ToString is called on it. For example,
				// for rows "A","B","C" and key "B", the loop stops at i = 1.
				int i = 0; while (i < dt.Rows.Count && dt.Rows[i]["KodBudynku"].ToString() != x.kodBudynku.ToString()) i++;
				// When the loop ran past the last row, i equals Rows.Count, which is reported as
				// -1. Otherwise the index of the first match is returned.
				if (i != dt.Rows.Count) return i;
				else return -1;
			}
			else return -1;
		}
		/// <summary>Szuka w DataTable pozycji ze wskazaną wartością kolumny.</summary>
		/// <param name="nazwaKolumny">Kolumna do przeszukania</param>
		/// <param name="wartKolumny">Szukana wartosc</param>
		/// <param name="dt">DataTable do przeszukania</param>
		/// <returns>Obiekt dziedzinowy BuildingRecord</returns>
		public static BuildingRecord SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				// Finds the first row whose named column, as text, equals wartKolumny exactly,
				// with case counted. A column name that is not in the table throws, and the catch
				// turns this into null.
				int i = 0; while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				// Returns null when no row matches, which callers cannot tell apart from a failed
				// lookup.
				if (i == dt.Rows.Count) return null;
				// Converts only the first match, so later rows with the same value are ignored.
				return BuildingRecord.DataRow2CZBudynki(dt.Rows[i]);
			}
			catch { return null; }
		}
		/// <summary>Pobierz rekord z bazy danych i wpakuj go do obiektu</summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// Delegates to DajObiekt, so an unknown key gives null.
			return DajObiekt(klucz);
		}
		/// <summary>Lookup: Sprawdz czy istnieje klucz w bazie danych, czyli czy lookup jest poprawny?</summary>
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			// Same result as CzyIstnieje for the key.
			return CzyIstnieje(klucz);
		}
		/// <summary>Lookup: Pobierz opis dla wskazanego klucza</summary>
		public string I_PobierzOpis(string klucz)
		{
			// Runs no query and returns the same empty text for every key.
			return "";
		}
		/// <summary>Daj wartosc klucza podstawowego</summary>
		public string I_DajKlucz()
		{
			// The key used by the I_ methods is kodBudynku, the same value used in every WHERE
			// clause.
			return kodBudynku;
		}
		/// <summary>Pobierz rekordy CZBudynki dla wskazanego miasta i ulicy. Dodaje tabelę CZBudynki do dostarczonego DataSet.</summary>
		/// <param name="ds">DataSet do wypełnienia danymi z bazy danych.</param>
		/// <returns>DataSet z dodatkową tabelą CZBudynki.</returns>
		public static DataSet DajWszystkoDlaMiastaUlicy(int pKodMiasta, int pKodUlicy, DataSet ds)
		{
			// Filters by city and street codes, each bound as Int16 with size 16. select * returns
			// all table columns, so DataRow2CZBudynki can read every field from these rows.
			baza.PolDajDS_DA("select * from CZBudynki where KodMiasta=@0 and KodUlicy=@1", "CZBudynki", ds, pKodMiasta, DbType.Int16, 16, pKodUlicy, DbType.Int16, 16);
			// Sets the same primary key as DajWszystko so rows can be found by building code.
			ds.Tables["CZBudynki"].PrimaryKey=new DataColumn[]{ds.Tables["CZBudynki"].Columns["KodBudynku"]};
			return ds;
		}
		/// <summary>DataSet z miastami istniejacymi w CZBudynki (Distinct)</summary>
		/// <remarks>Wymaga join na słowniku miast.</remarks>
		public static DataSet DajMiasta(DataSet ds, string tabela)
		{
			// The table named by tabela must already exist in ds. Clearing it first keeps repeated
			// calls from piling up old rows.
			ds.Tables[tabela].Clear();
			// Adds a first row with NrMiasta -1 and the text 'Wszystkie miasta', then one row per
			// city used by any building. UNION removes duplicate rows. Because of the LEFT OUTER
			// JOIN, buildings whose KodMiasta has no match in XSlMiast add a row with null
			// NrMiasta and NMiasta.
			baza.PolDajDS_DA("SELECT -1 NrMiasta, 'Wszystkie miasta' NMiasta\r\nUNION\r\nSELECT DISTINCT(m.NrMiasta), m.NMiasta\r\nFROM CZBudynki b LEFT OUTER JOIN XSlMiast m ON b.KodMiasta=m.NrMiasta", tabela, ds);
			// Returns the same ds it was given, with the named table refilled.
			return ds;
		}
	}
}
