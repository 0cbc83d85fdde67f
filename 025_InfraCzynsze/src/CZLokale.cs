/*
 * Moves CZLokale table rows to and from objects, and runs the listing, summing and report queries
 * built around that table. Each instance holds one row's columns in public fields, and the three
 * strings kodBudynku, nrDomu and nrLokalu together form the key that every lookup, update and
 * delete uses. The static baza and upr objects are shared by all instances and set once through
 * SetBaza and SetUprawnienia; every data method dereferences baza, and the write methods also read
 * upr.Login, so both setters must run before any query. Each query passes its parameters as a flat
 * array of triples: value, DbType and size.
 */
namespace Infra.Czynsze {
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class CZLokale : Infra.Standardy.IKlasaDziedzinowa {
		/// <summary>
		/// kodBudynku, nrDomu and nrLokalu are matched as strings in every WHERE clause here and
		/// form the primary key that GetAll and DajWszystkoBudynekNrDomu set on the filled
		/// DataTable.
		/// </summary>
		public string kodBudynku;
		public string nrDomu;
		public string nrLokalu;
		/// <summary>
		/// Dopisz and Update write this as DbType.Int16 with size 2, so although the field is an
		/// int, stored values must fit a 16-bit range; iloscIzb and iloscPomDodat are written the
		/// same way.
		/// </summary>
		public System.Nullable<int> kondygnacja;
		/// <summary>
		/// Both registry dates are sent as DbType.DateTime with size 4 when present, and as DBNull
		/// with size 1 when null.
		/// </summary>
		public System.Nullable<System.DateTime> dataWprowadzDoEwidST;
		public System.Nullable<System.DateTime> dataZdjeciaZEwidST;
		public System.Nullable<int> iloscIzb;
		public System.Nullable<int> iloscPomDodat;
		/// <summary>
		/// Each pow* area is written wrapped in Infra.Bazy.Paczka with the bytes 9 and 2 and
		/// DbType.Decimal, size 5; standard uses the same wrapper with 5 and 2.
		/// </summary>
		public System.Nullable<decimal> powOgolem;
		public System.Nullable<decimal> powUzyt;
		public System.Nullable<decimal> powMieszkalna;
		public System.Nullable<decimal> powGarazy;
		public System.Nullable<decimal> powGrzewcza;
		public System.Nullable<decimal> powKomorek;
		public System.Nullable<decimal> powPiwnic;
		public System.Nullable<decimal> powDodatkowa;
		public System.Nullable<decimal> powReklamy;
		/// <summary>
		/// This field is read from and written to the database column CO, not a column of its own
		/// name; the constructor takes it as the parameter cO, and DataRow2CZLokale reads it from
		/// "CO".
		/// </summary>
		public System.Nullable<bool> CentralHeating;
		public System.Nullable<bool> elektrycznosc;
		public System.Nullable<bool> gaz;
		public System.Nullable<bool> kanalizacja;
		public System.Nullable<bool> zimnaWoda;
		public System.Nullable<bool> cieplaWoda;
		public string opisLokalu;
		/// <summary>
		/// Written as DbType.StringFixedLength with size 1; on reading, DataRow2CZLokale keeps only
		/// the first character of the column text.
		/// </summary>
		public System.Nullable<char> rodzajWpisu;
		public System.Nullable<System.DateTime> dataObowOd;
		public System.Nullable<decimal> standard;
		public string typZasobu;
		/// <summary>
		/// Dopisz and Update never send this field: the Oper column always receives upr.Login, and
		/// DataCzas always receives the server's GetDate(). These two fields therefore matter only
		/// after a read, where they show who last wrote the row and when.
		/// </summary>
		public string oper;
		public System.Nullable<System.DateTime> dataCzas;

		/// <summary>
		/// A single connection helper shared by every instance and static method; it stays null
		/// until SetBaza is called.
		/// </summary>
		private static Infra.Bazy.DostepBd baza;
		/// <summary>
		/// Only its Login is used, as the value stored in the Oper column by Dopisz, both Update
		/// overloads and Usun.
		/// </summary>
		private static Infra.Bezpieczenstwo.Uprawnienia upr;

		/// <summary>
		/// Replaces the shared database helper for all CZLokale code at once, including objects
		/// created earlier.
		/// </summary>
		public static void SetBaza(Infra.Bazy.DostepBd baza1) {
			baza = baza1;
		}

		/// <summary>
		/// Replaces the shared permissions object whose Login later stamps every insert and update.
		/// </summary>
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) {
			upr = upr1;
		}

		/// <summary>
		/// The defaults assigned first are all overwritten by the arguments below, so a null
		/// argument leaves its field null rather than at the default.
		/// </summary>
		public CZLokale(string kodBudynku, string nrDomu, string nrLokalu, System.Nullable<int> kondygnacja, System.Nullable<System.DateTime> dataWprowadzDoEwidST, System.Nullable<System.DateTime> dataZdjeciaZEwidST, System.Nullable<int> iloscIzb, System.Nullable<int> iloscPomDodat, System.Nullable<decimal> powOgolem, System.Nullable<decimal> powUzyt, System.Nullable<decimal> powMieszkalna, System.Nullable<decimal> powGarazy, System.Nullable<decimal> powGrzewcza, System.Nullable<decimal> powKomorek, System.Nullable<decimal> powPiwnic, System.Nullable<decimal> powDodatkowa, System.Nullable<decimal> powReklamy, System.Nullable<bool> cO, System.Nullable<bool> elektrycznosc, System.Nullable<bool> gaz, System.Nullable<bool> kanalizacja, System.Nullable<bool> zimnaWoda, System.Nullable<bool> cieplaWoda, string opisLokalu, System.Nullable<char> rodzajWpisu, System.Nullable<System.DateTime> dataObowOd, System.Nullable<decimal> standard, string typZasobu, string oper, System.Nullable<System.DateTime> dataCzas) {
			this.kodBudynku = "";
			this.nrDomu = "";
			this.nrLokalu = "";
			this.kondygnacja = 0;
			this.iloscIzb = 0;
			this.iloscPomDodat = 0;
			this.powOgolem = 0m;
			this.powUzyt = 0m;
			this.powMieszkalna = 0m;
			this.powGarazy = 0m;
			this.powGrzewcza = 0m;
			this.powKomorek = 0m;
			this.powPiwnic = 0m;
			this.powDodatkowa = 0m;
			this.powReklamy = 0m;
			this.CentralHeating = false;
			this.elektrycznosc = false;
			this.gaz = false;
			this.kanalizacja = false;
			this.zimnaWoda = false;
			this.cieplaWoda = false;
			this.opisLokalu = "";
			this.rodzajWpisu = '\0';
			this.dataObowOd = System.DateTime.MinValue;
			this.standard = 0m;
			this.typZasobu = "";
			this.oper = "";
			this.dataCzas = System.DateTime.MinValue;
			// The two registry dates have no default above; they come only from these arguments.
			this.kodBudynku = kodBudynku;
			this.nrDomu = nrDomu;
			this.nrLokalu = nrLokalu;
			this.kondygnacja = kondygnacja;
			this.dataWprowadzDoEwidST = dataWprowadzDoEwidST;
			this.dataZdjeciaZEwidST = dataZdjeciaZEwidST;
			this.iloscIzb = iloscIzb;
			this.iloscPomDodat = iloscPomDodat;
			this.powOgolem = powOgolem;
			this.powUzyt = powUzyt;
			this.powMieszkalna = powMieszkalna;
			this.powGarazy = powGarazy;
			this.powGrzewcza = powGrzewcza;
			this.powKomorek = powKomorek;
			this.powPiwnic = powPiwnic;
			this.powDodatkowa = powDodatkowa;
			this.powReklamy = powReklamy;
			// The cO argument lands in CentralHeating, matching the CO column name used by the
			// SQL.
			this.CentralHeating = cO;
			this.elektrycznosc = elektrycznosc;
			this.gaz = gaz;
			this.kanalizacja = kanalizacja;
			this.zimnaWoda = zimnaWoda;
			this.cieplaWoda = cieplaWoda;
			this.opisLokalu = opisLokalu;
			this.rodzajWpisu = rodzajWpisu;
			this.dataObowOd = dataObowOd;
			this.standard = standard;
			this.typZasobu = typZasobu;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Gives non-null defaults to every field except dataWprowadzDoEwidST and
		/// dataZdjeciaZEwidST, which stay null. DataRow2CZLokale starts from this state, so any
		/// column it cannot read keeps these values.
		/// </summary>
		public CZLokale() {
			kodBudynku = "";
			nrDomu = "";
			nrLokalu = "";
			kondygnacja = 0;
			iloscIzb = 0;
			iloscPomDodat = 0;
			powOgolem = 0m;
			powUzyt = 0m;
			powMieszkalna = 0m;
			powGarazy = 0m;
			powGrzewcza = 0m;
			powKomorek = 0m;
			powPiwnic = 0m;
			powDodatkowa = 0m;
			powReklamy = 0m;
			CentralHeating = false;
			elektrycznosc = false;
			gaz = false;
			kanalizacja = false;
			zimnaWoda = false;
			cieplaWoda = false;
			opisLokalu = "";
			rodzajWpisu = '\0';
			dataObowOd = System.DateTime.MinValue;
			standard = 0m;
			typZasobu = "";
			oper = "";
			dataCzas = System.DateTime.MinValue;
		}

		/// <summary>
		/// Fills (or merges into) the table named "CZLokale" inside the caller's DataSet with every
		/// row, then keys it so Rows.Find works on the three key columns. The caller owns the
		/// DataSet and gets the same instance back.
		/// </summary>
		public static System.Data.DataSet GetAll(System.Data.DataSet ds) {
			baza.PolDajDS_DA("select kodBudynku, nrDomu, nrLokalu, kondygnacja, dataWprowadzDoEwidST, dataZdjeciaZEwidST, iloscIzb, iloscPomDodat, powOgolem, powUzyt, powMieszkalna, powGarazy, powGrzewcza, powKomorek, powPiwnic, powDodatkowa, powReklamy, cO, elektrycznosc, gaz, kanalizacja, zimnaWoda, cieplaWoda, opisLokalu, rodzajWpisu, dataObowOd, standard, typZasobu, oper, dataCzas from CZLokale", "CZLokale", ds);
			// Column lookup by name falls back to ignoring case when no exact match exists, so the
			// lower-case names in the SELECT still resolve. Setting PrimaryKey fails when the
			// loaded rows hold duplicate or null key values.
			ds.Tables["CZLokale"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["CZLokale"].Columns["KodBudynku"], ds.Tables["CZLokale"].Columns["NrDomu"], ds.Tables["CZLokale"].Columns["NrLokalu"] };
			return ds;
		}

		/// <summary>
		/// Returns the row with the given three-part key as an object, or null when no row matches.
		/// </summary>
		public static CZLokale GetObject(string kodBudynku, string nrDomu, string nrLokalu) {
			// Each key part is sent as an AnsiString triple: a non-null value goes with its own
			// length, for example "B01" becomes "B01", AnsiString, 3; a null goes as DBNull with
			// size 1.
			System.Data.DataTable dt = baza.PolDajDT_DA("select kodBudynku, nrDomu, nrLokalu, kondygnacja, dataWprowadzDoEwidST, dataZdjeciaZEwidST, iloscIzb, iloscPomDodat, powOgolem, powUzyt, powMieszkalna, powGarazy, powGrzewcza, powKomorek, powPiwnic, powDodatkowa, powReklamy, cO, elektrycznosc, gaz, kanalizacja, zimnaWoda, cieplaWoda, opisLokalu, rodzajWpisu, dataObowOd, standard, typZasobu, oper, dataCzas from CZLokale where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2", new object[] { kodBudynku==null ? System.DBNull.Value : (object)kodBudynku, System.Data.DbType.AnsiString, kodBudynku==null ? 1 : (object)kodBudynku.Length, nrDomu==null ? System.DBNull.Value : (object)nrDomu, System.Data.DbType.AnsiString, nrDomu==null ? 1 : (object)nrDomu.Length, nrLokalu==null ? System.DBNull.Value : (object)nrLokalu, System.Data.DbType.AnsiString, nrLokalu==null ? 1 : (object)nrLokalu.Length });
			CZLokale obiekt = null;
			// Only the first returned row is converted; with the full key in the WHERE clause at
			// most one row is expected.
			if(dt.Rows.Count > 0) {
				obiekt = DataRow2CZLokale(dt.Rows[0]);
			}
			return obiekt;
		}

		/// <summary>
		/// Counts matching rows with the same three key parameters as GetObject and turns any count
		/// above zero into true.
		/// </summary>
		public static bool CzyIstnieje(string kodBudynku, string nrDomu, string nrLokalu) {
			return baza.PolDajInt("select count(*) from CZLokale where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2", new object[] { kodBudynku==null ? System.DBNull.Value : (object)kodBudynku, System.Data.DbType.AnsiString, kodBudynku==null ? 1 : (object)kodBudynku.Length, nrDomu==null ? System.DBNull.Value : (object)nrDomu, System.Data.DbType.AnsiString, nrDomu==null ? 1 : (object)nrDomu.Length, nrLokalu==null ? System.DBNull.Value : (object)nrLokalu, System.Data.DbType.AnsiString, nrLokalu==null ? 1 : (object)nrLokalu.Length }) > 0;
		}

		public bool Dopisz() {
			// Booleans are sent with size 1 whether or not they are null; opisLokalu is sent as
			// AnsiStringFixedLength sized to its current length, and typZasobu as AnsiString.
			baza.PolBezW("insert into CZLokale(KodBudynku, NrDomu, NrLokalu, Kondygnacja, DataWprowadzDoEwidST, DataZdjeciaZEwidST, IloscIzb, IloscPomDodat, PowOgolem, PowUzyt, PowMieszkalna, PowGarazy, PowGrzewcza, PowKomorek, PowPiwnic, PowDodatkowa, PowReklamy, CO, Elektrycznosc, Gaz, Kanalizacja, ZimnaWoda, CieplaWoda, OpisLokalu, RodzajWpisu, DataObowOd, Standard, TypZasobu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, GetDate())", new object[] { kodBudynku==null ? System.DBNull.Value : (object)kodBudynku, System.Data.DbType.AnsiString, kodBudynku==null ? 1 : (object)kodBudynku.Length, nrDomu==null ? System.DBNull.Value : (object)nrDomu, System.Data.DbType.AnsiString, nrDomu==null ? 1 : (object)nrDomu.Length, nrLokalu==null ? System.DBNull.Value : (object)nrLokalu, System.Data.DbType.AnsiString, nrLokalu==null ? 1 : (object)nrLokalu.Length, kondygnacja==null ? System.DBNull.Value : (object)kondygnacja, System.Data.DbType.Int16, kondygnacja==null ? 1 : 2, dataWprowadzDoEwidST==null ? System.DBNull.Value : (object)dataWprowadzDoEwidST, System.Data.DbType.DateTime, dataWprowadzDoEwidST==null ? 1 : 4, dataZdjeciaZEwidST==null ? System.DBNull.Value : (object)dataZdjeciaZEwidST, System.Data.DbType.DateTime, dataZdjeciaZEwidST==null ? 1 : 4, iloscIzb==null ? System.DBNull.Value : (object)iloscIzb, System.Data.DbType.Int16, iloscIzb==null ? 1 : 2, iloscPomDodat==null ? System.DBNull.Value : (object)iloscPomDodat, System.Data.DbType.Int16, iloscPomDodat==null ? 1 : 2, new Infra.Bazy.Paczka(powOgolem==null ? System.DBNull.Value : (object)powOgolem, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powUzyt==null ? System.DBNull.Value : (object)powUzyt, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powMieszkalna==null ? System.DBNull.Value : (object)powMieszkalna, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powGarazy==null ? System.DBNull.Value : (object)powGarazy, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powGrzewcza==null ? System.DBNull.Value : (object)powGrzewcza, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powKomorek==null ? System.DBNull.Value : (object)powKomorek, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powPiwnic==null ? System.DBNull.Value : (object)powPiwnic, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powDodatkowa==null ? System.DBNull.Value : (object)powDodatkowa, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powReklamy==null ? System.DBNull.Value : (object)powReklamy, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, CentralHeating==null ? System.DBNull.Value : (object)CentralHeating, System.Data.DbType.Boolean, CentralHeating==null ? 1 : 1, elektrycznosc==null ? System.DBNull.Value : (object)elektrycznosc, System.Data.DbType.Boolean, elektrycznosc==null ? 1 : 1, gaz==null ? System.DBNull.Value : (object)gaz, System.Data.DbType.Boolean, gaz==null ? 1 : 1, kanalizacja==null ? System.DBNull.Value : (object)kanalizacja, System.Data.DbType.Boolean, kanalizacja==null ? 1 : 1, zimnaWoda==null ? System.DBNull.Value : (object)zimnaWoda, System.Data.DbType.Boolean, zimnaWoda==null ? 1 : 1, cieplaWoda==null ? System.DBNull.Value : (object)cieplaWoda, System.Data.DbType.Boolean, cieplaWoda==null ? 1 : 1, opisLokalu==null ? System.DBNull.Value : (object)opisLokalu, System.Data.DbType.AnsiStringFixedLength, opisLokalu==null ? 1 : opisLokalu.Length, rodzajWpisu==null ? System.DBNull.Value : (object)rodzajWpisu, System.Data.DbType.StringFixedLength, rodzajWpisu==null ? 1 : 1, dataObowOd==null ? System.DBNull.Value : (object)dataObowOd, System.Data.DbType.DateTime, dataObowOd==null ? 1 : 4, new Infra.Bazy.Paczka(standard==null ? System.DBNull.Value : (object)standard, (byte)5, (byte)2), System.Data.DbType.Decimal, 5, typZasobu==null ? System.DBNull.Value : (object)typZasobu, System.Data.DbType.AnsiString, typZasobu==null ? 1 : typZasobu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length });
			return true;
		}

		public bool Update() {
			baza.PolBezW("update CZLokale set KodBudynku=@0, NrDomu=@1, NrLokalu=@2, Kondygnacja=@3, DataWprowadzDoEwidST=@4, DataZdjeciaZEwidST=@5, IloscIzb=@6, IloscPomDodat=@7, PowOgolem=@8, PowUzyt=@9, PowMieszkalna=@10, PowGarazy=@11, PowGrzewcza=@12, PowKomorek=@13, PowPiwnic=@14, PowDodatkowa=@15, PowReklamy=@16, CO=@17, Elektrycznosc=@18, Gaz=@19, Kanalizacja=@20, ZimnaWoda=@21, CieplaWoda=@22, OpisLokalu=@23, RodzajWpisu=@24, DataObowOd=@25, Standard=@26, TypZasobu=@27, Oper=@28, DataCzas=GetDate() where KodBudynku=@29 and NrDomu=@30 and NrLokalu=@31", new object[] { kodBudynku==null ? System.DBNull.Value : (object)kodBudynku, System.Data.DbType.AnsiString, kodBudynku==null ? 1 : (object)kodBudynku.Length, nrDomu==null ? System.DBNull.Value : (object)nrDomu, System.Data.DbType.AnsiString, nrDomu==null ? 1 : (object)nrDomu.Length, nrLokalu==null ? System.DBNull.Value : (object)nrLokalu, System.Data.DbType.AnsiString, nrLokalu==null ? 1 : (object)nrLokalu.Length, kondygnacja==null ? System.DBNull.Value : (object)kondygnacja, System.Data.DbType.Int16, kondygnacja==null ? 1 : 2, dataWprowadzDoEwidST==null ? System.DBNull.Value : (object)dataWprowadzDoEwidST, System.Data.DbType.DateTime, dataWprowadzDoEwidST==null ? 1 : 4, dataZdjeciaZEwidST==null ? System.DBNull.Value : (object)dataZdjeciaZEwidST, System.Data.DbType.DateTime, dataZdjeciaZEwidST==null ? 1 : 4, iloscIzb==null ? System.DBNull.Value : (object)iloscIzb, System.Data.DbType.Int16, iloscIzb==null ? 1 : 2, iloscPomDodat==null ? System.DBNull.Value : (object)iloscPomDodat, System.Data.DbType.Int16, iloscPomDodat==null ? 1 : 2, new Infra.Bazy.Paczka(powOgolem==null ? System.DBNull.Value : (object)powOgolem, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powUzyt==null ? System.DBNull.Value : (object)powUzyt, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powMieszkalna==null ? System.DBNull.Value : (object)powMieszkalna, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powGarazy==null ? System.DBNull.Value : (object)powGarazy, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powGrzewcza==null ? System.DBNull.Value : (object)powGrzewcza, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powKomorek==null ? System.DBNull.Value : (object)powKomorek, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powPiwnic==null ? System.DBNull.Value : (object)powPiwnic, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powDodatkowa==null ? System.DBNull.Value : (object)powDodatkowa, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powReklamy==null ? System.DBNull.Value : (object)powReklamy, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, CentralHeating==null ? System.DBNull.Value : (object)CentralHeating, System.Data.DbType.Boolean, CentralHeating==null ? 1 : 1, elektrycznosc==null ? System.DBNull.Value : (object)elektrycznosc, System.Data.DbType.Boolean, elektrycznosc==null ? 1 : 1, gaz==null ? System.DBNull.Value : (object)gaz, System.Data.DbType.Boolean, gaz==null ? 1 : 1, kanalizacja==null ? System.DBNull.Value : (object)kanalizacja, System.Data.DbType.Boolean, kanalizacja==null ? 1 : 1, zimnaWoda==null ? System.DBNull.Value : (object)zimnaWoda, System.Data.DbType.Boolean, zimnaWoda==null ? 1 : 1, cieplaWoda==null ? System.DBNull.Value : (object)cieplaWoda, System.Data.DbType.Boolean, cieplaWoda==null ? 1 : 1, opisLokalu==null ? System.DBNull.Value : (object)opisLokalu, System.Data.DbType.AnsiStringFixedLength, opisLokalu==null ? 1 : opisLokalu.Length, rodzajWpisu==null ? System.DBNull.Value : (object)rodzajWpisu, System.Data.DbType.StringFixedLength, rodzajWpisu==null ? 1 : 1, dataObowOd==null ? System.DBNull.Value : (object)dataObowOd, System.Data.DbType.DateTime, dataObowOd==null ? 1 : 4, new Infra.Bazy.Paczka(standard==null ? System.DBNull.Value : (object)standard, (byte)5, (byte)2), System.Data.DbType.Decimal, 5, typZasobu==null ? System.DBNull.Value : (object)typZasobu, System.Data.DbType.AnsiString, typZasobu==null ? 1 : typZasobu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, kodBudynku==null ? System.DBNull.Value : (object)kodBudynku, System.Data.DbType.AnsiString, kodBudynku==null ? 1 : (object)kodBudynku.Length, nrDomu==null ? System.DBNull.Value : (object)nrDomu, System.Data.DbType.AnsiString, nrDomu==null ? 1 : (object)nrDomu.Length, nrLokalu==null ? System.DBNull.Value : (object)nrLokalu, System.Data.DbType.AnsiString, nrLokalu==null ? 1 : (object)nrLokalu.Length });
			return true;
		}

		/// <summary>
		/// Deletes the row with the object's key. It first runs Update inside the same transaction,
		/// so the row receives the current login and server time just before the delete runs.
		/// </summary>
		public bool Usun() {
			baza.OtworzPolaczenie();
			// czy decides who finishes the transaction: only when it is true does this method
			// commit or roll back and close the connection.
			var czy = baza.OtworzTransakcje();
			// These assignments change only the in-memory object, because Update sends upr.Login
			// and GetDate() regardless of the fields.
			oper = upr.Login;
			dataCzas = System.DateTime.Now;
			try {
				Update();
				baza.PolBezW("delete from CZLokale where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 ", new object[] { kodBudynku==null ? System.DBNull.Value : (object)kodBudynku, System.Data.DbType.AnsiString, kodBudynku==null ? 1 : (object)kodBudynku.Length, nrDomu==null ? System.DBNull.Value : (object)nrDomu, System.Data.DbType.AnsiString, nrDomu==null ? 1 : (object)nrDomu.Length, nrLokalu==null ? System.DBNull.Value : (object)nrLokalu, System.Data.DbType.AnsiString, nrLokalu==null ? 1 : (object)nrLokalu.Length });
				// Commit and close happen only after both the update and the delete have
				// succeeded.
				if(czy) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch(System.Exception ex) {
				// If either statement throws and this method owns the transaction, it is rolled
				// back, so the audit update does not persist without the delete. The exception is
				// then passed to the caller.
				if(czy) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Builds an object from a DataRow by turning each column into text and parsing it into the
		/// field's type. Each field is read in its own try block, so a missing column or a failed
		/// parse leaves that field at the parameterless constructor's default rather than aborting
		/// the whole row. DBNull becomes null. The outer catch returns null only if creating the
		/// object itself fails.
		/// </summary>
		public static CZLokale DataRow2CZLokale(System.Data.DataRow dr) {
			try {
				CZLokale wynik = new CZLokale();
				// The key strings come back exactly as the column text, with no trimming.
				try { wynik.kodBudynku = dr.IsNull("KodBudynku") ? null : dr["KodBudynku"].ToString(); } catch { };
				try { wynik.nrDomu = dr.IsNull("NrDomu") ? null : dr["NrDomu"].ToString(); } catch { };
				try { wynik.nrLokalu = dr.IsNull("NrLokalu") ? null : dr["NrLokalu"].ToString(); } catch { };
				// Example: a Kondygnacja cell holding 3 gives the text "3", which parses to 3.
				// Text that int.Parse rejects leaves the default 0.
				try { wynik.kondygnacja = dr.IsNull("Kondygnacja") ? null : (System.Nullable<int>)int.Parse(dr["Kondygnacja"].ToString()); } catch { };
				// Dates round-trip through ToString and DateTime.Parse in the current culture,
				// which works because both steps use the same culture settings.
				try { wynik.dataWprowadzDoEwidST = dr.IsNull("DataWprowadzDoEwidST") ? null : (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataWprowadzDoEwidST"].ToString()); } catch { };
				try { wynik.dataZdjeciaZEwidST = dr.IsNull("DataZdjeciaZEwidST") ? null : (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataZdjeciaZEwidST"].ToString()); } catch { };
				try { wynik.iloscIzb = dr.IsNull("IloscIzb") ? null : (System.Nullable<int>)int.Parse(dr["IloscIzb"].ToString()); } catch { };
				try { wynik.iloscPomDodat = dr.IsNull("IloscPomDodat") ? null : (System.Nullable<int>)int.Parse(dr["IloscPomDodat"].ToString()); } catch { };
				// decimal.Parse reads the text written by the decimal's own ToString, so a value
				// such as 54.30 comes back with its scale intact.
				try { wynik.powOgolem = dr.IsNull("PowOgolem") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowOgolem"].ToString()); } catch { };
				try { wynik.powUzyt = dr.IsNull("PowUzyt") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowUzyt"].ToString()); } catch { };
				try { wynik.powMieszkalna = dr.IsNull("PowMieszkalna") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowMieszkalna"].ToString()); } catch { };
				try { wynik.powGarazy = dr.IsNull("PowGarazy") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowGarazy"].ToString()); } catch { };
				try { wynik.powGrzewcza = dr.IsNull("PowGrzewcza") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowGrzewcza"].ToString()); } catch { };
				try { wynik.powKomorek = dr.IsNull("PowKomorek") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowKomorek"].ToString()); } catch { };
				try { wynik.powPiwnic = dr.IsNull("PowPiwnic") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowPiwnic"].ToString()); } catch { };
				try { wynik.powDodatkowa = dr.IsNull("PowDodatkowa") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowDodatkowa"].ToString()); } catch { };
				try { wynik.powReklamy = dr.IsNull("PowReklamy") ? null : (System.Nullable<decimal>)decimal.Parse(dr["PowReklamy"].ToString()); } catch { };
				// Boolean cells print as "True" or "False", which bool.Parse accepts; the CO
				// column fills CentralHeating.
				try { wynik.CentralHeating = dr.IsNull("CO") ? null : (System.Nullable<bool>)bool.Parse(dr["CO"].ToString()); } catch { };
				try { wynik.elektrycznosc = dr.IsNull("Elektrycznosc") ? null : (System.Nullable<bool>)bool.Parse(dr["Elektrycznosc"].ToString()); } catch { };
				try { wynik.gaz = dr.IsNull("Gaz") ? null : (System.Nullable<bool>)bool.Parse(dr["Gaz"].ToString()); } catch { };
				try { wynik.kanalizacja = dr.IsNull("Kanalizacja") ? null : (System.Nullable<bool>)bool.Parse(dr["Kanalizacja"].ToString()); } catch { };
				try { wynik.zimnaWoda = dr.IsNull("ZimnaWoda") ? null : (System.Nullable<bool>)bool.Parse(dr["ZimnaWoda"].ToString()); } catch { };
				try { wynik.cieplaWoda = dr.IsNull("CieplaWoda") ? null : (System.Nullable<bool>)bool.Parse(dr["CieplaWoda"].ToString()); } catch { };
				try { wynik.opisLokalu = dr.IsNull("OpisLokalu") ? null : dr["OpisLokalu"].ToString(); } catch { };
				// An empty RodzajWpisu string makes the [0] index throw; the catch then keeps the
				// default '\0'.
				try { wynik.rodzajWpisu = dr.IsNull("RodzajWpisu") ? null : (System.Nullable<char>)dr["RodzajWpisu"].ToString()[0]; } catch { };
				try { wynik.dataObowOd = dr.IsNull("DataObowOd") ? null : (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataObowOd"].ToString()); } catch { };
				try { wynik.standard = dr.IsNull("Standard") ? null : (System.Nullable<decimal>)decimal.Parse(dr["Standard"].ToString()); } catch { };
				try { wynik.typZasobu = dr.IsNull("TypZasobu") ? null : dr["TypZasobu"].ToString(); } catch { };
				try { wynik.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { };
				try { wynik.dataCzas = dr.IsNull("DataCzas") ? null : (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataCzas"].ToString()); } catch { };
				return wynik;
			} catch {
				return null;
			}
		}

		/// <summary>
		/// Linear scan for the row whose three key columns, compared as text, equal the object's
		/// key. Returns the zero-based row index, or -1 when x is null or no row matches. Example:
		/// with three rows where only the second matches, i stops at 1 and 1 is returned.
		/// </summary>
		public static int FindPositionInTable(CZLokale x, System.Data.DataTable dt) {
			if(x != null) {
				int i = 0; while(i < dt.Rows.Count && (dt.Rows[i]["KodBudynku"].ToString() != x.kodBudynku.ToString() || dt.Rows[i]["NrDomu"].ToString() != x.nrDomu.ToString() || dt.Rows[i]["NrLokalu"].ToString() != x.nrLokalu.ToString())) { i++; }
				// Reaching Rows.Count means the loop went past every row without a match.
				if(i != dt.Rows.Count) return i; else return -1;
			} else return -1;
		}

		/// <summary>
		/// Despite its name, this returns an object, not a position: the first row whose named
		/// column, as text, equals wartKolumny, converted by DataRow2CZLokale. It returns null when
		/// nothing matches, and also on any exception, such as a column name the table does not
		/// have.
		/// </summary>
		public static CZLokale FindPositionByColumn(string nazwaKolumny, string wartKolumny,System.Data.DataTable dt) {
			try
			{

				int i = 0;
				// The comparison is exact and case-sensitive string equality on ToString(); a
				// DBNull cell prints as an empty string, so searching for "" also matches null
				// cells.
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
				{
					i++;
				}
				if (i == dt.Rows.Count)
				{
					return null;
				}
				else 
				{
					return DataRow2CZLokale(dt.Rows[i]);
				}
			}
			catch
			{
				return null;
			} 
			
		}

		#region implementacja IKlasaDziedzinowa

		/// <summary>
		/// Stub: always returns null regardless of the key.
		/// </summary>
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
			return null;
		}

		/// <summary>
		/// Stub: always reports the key as not valid.
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz) {
			return false;
		}

		/// <summary>
		/// Stub: always returns an empty description.
		/// </summary>
		public string I_PobierzOpis(string klucz) {
			return "";
		}

		/// <summary>
		/// Stub: always returns an empty key.
		/// </summary>
		public string I_DajKlucz() {
			return "";
		}

		#endregion

        /// <summary>
        /// Same column list as Update, but the row is located by the current kodBudynku and nrDomu
        /// plus the given old nrLokalu, so this overload can rename a unit number within its house.
        /// Example: a row keyed B01/12/3 is renamed by setting nrLokalu to "3A" and calling
        /// Update("3"): the WHERE clause matches NrLokalu '3' and SET writes '3A'. Building code
        /// and house number cannot change here. It always returns true.
        /// </summary>
        public bool Update(string oldNrLokalu)
        {
            baza.PolBezW("update CZLokale set KodBudynku=@0, NrDomu=@1, NrLokalu=@2, Kondygnacja=@3, DataWprowadzDoEwidST=@4, DataZdjeciaZEwidST=@5, IloscIzb=@6, IloscPomDodat=@7, PowOgolem=@8, PowUzyt=@9, PowMieszkalna=@10, PowGarazy=@11, PowGrzewcza=@12, PowKomorek=@13, PowPiwnic=@14, PowDodatkowa=@15, PowReklamy=@16, CO=@17, Elektrycznosc=@18, Gaz=@19, Kanalizacja=@20, ZimnaWoda=@21, CieplaWoda=@22, OpisLokalu=@23, RodzajWpisu=@24, DataObowOd=@25, Standard=@26, TypZasobu=@27, Oper=@28, DataCzas=GetDate() where KodBudynku=@29 and NrDomu=@30 and NrLokalu=@31", new object[] { kodBudynku==null ? System.DBNull.Value : (object)kodBudynku, System.Data.DbType.AnsiString, kodBudynku==null ? 1 : (object)kodBudynku.Length, nrDomu==null ? System.DBNull.Value : (object)nrDomu, System.Data.DbType.AnsiString, nrDomu==null ? 1 : (object)nrDomu.Length, nrLokalu==null ? System.DBNull.Value : (object)nrLokalu, System.Data.DbType.AnsiString, nrLokalu==null ? 1 : (object)nrLokalu.Length, kondygnacja==null ? System.DBNull.Value : (object)kondygnacja, System.Data.DbType.Int16, kondygnacja==null ? 1 : 2, dataWprowadzDoEwidST==null ? System.DBNull.Value : (object)dataWprowadzDoEwidST, System.Data.DbType.DateTime, dataWprowadzDoEwidST==null ? 1 : 4, dataZdjeciaZEwidST==null ? System.DBNull.Value : (object)dataZdjeciaZEwidST, System.Data.DbType.DateTime, dataZdjeciaZEwidST==null ? 1 : 4, iloscIzb==null ? System.DBNull.Value : (object)iloscIzb, System.Data.DbType.Int16, iloscIzb==null ? 1 : 2, iloscPomDodat==null ? System.DBNull.Value : (object)iloscPomDodat, System.Data.DbType.Int16, iloscPomDodat==null ? 1 : 2, new Infra.Bazy.Paczka(powOgolem==null ? System.DBNull.Value : (object)powOgolem, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powUzyt==null ? System.DBNull.Value : (object)powUzyt, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powMieszkalna==null ? System.DBNull.Value : (object)powMieszkalna, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powGarazy==null ? System.DBNull.Value : (object)powGarazy, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powGrzewcza==null ? System.DBNull.Value : (object)powGrzewcza, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powKomorek==null ? System.DBNull.Value : (object)powKomorek, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powPiwnic==null ? System.DBNull.Value : (object)powPiwnic, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powDodatkowa==null ? System.DBNull.Value : (object)powDodatkowa, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(powReklamy==null ? System.DBNull.Value : (object)powReklamy, (byte)9, (byte)2), System.Data.DbType.Decimal, 5, CentralHeating==null ? System.DBNull.Value : (object)CentralHeating, System.Data.DbType.Boolean, CentralHeating==null ? 1 : 1, elektrycznosc==null ? System.DBNull.Value : (object)elektrycznosc, System.Data.DbType.Boolean, elektrycznosc==null ? 1 : 1, gaz==null ? System.DBNull.Value : (object)gaz, System.Data.DbType.Boolean, gaz==null ? 1 : 1, kanalizacja==null ? System.DBNull.Value : (object)kanalizacja, System.Data.DbType.Boolean, kanalizacja==null ? 1 : 1, zimnaWoda==null ? System.DBNull.Value : (object)zimnaWoda, System.Data.DbType.Boolean, zimnaWoda==null ? 1 : 1, cieplaWoda==null ? System.DBNull.Value : (object)cieplaWoda, System.Data.DbType.Boolean, cieplaWoda==null ? 1 : 1, opisLokalu==null ? System.DBNull.Value : (object)opisLokalu, System.Data.DbType.AnsiStringFixedLength, opisLokalu==null ? 1 : opisLokalu.Length, rodzajWpisu==null ? System.DBNull.Value : (object)rodzajWpisu, System.Data.DbType.StringFixedLength, rodzajWpisu==null ? 1 : 1, dataObowOd==null ? System.DBNull.Value : (object)dataObowOd, System.Data.DbType.DateTime, dataObowOd==null ? 1 : 4, new Infra.Bazy.Paczka(standard==null ? System.DBNull.Value : (object)standard, (byte)5, (byte)2), System.Data.DbType.Decimal, 5, typZasobu==null ? System.DBNull.Value : (object)typZasobu, System.Data.DbType.AnsiString, typZasobu==null ? 1 : typZasobu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, kodBudynku==null ? System.DBNull.Value : (object)kodBudynku, System.Data.DbType.AnsiString, kodBudynku==null ? 1 : (object)kodBudynku.Length, nrDomu==null ? System.DBNull.Value : (object)nrDomu, System.Data.DbType.AnsiString, nrDomu==null ? 1 : (object)nrDomu.Length, oldNrLokalu==null ? System.DBNull.Value : (object)oldNrLokalu, System.Data.DbType.AnsiString, oldNrLokalu==null ? 1 : (object)oldNrLokalu.Length });
            return true;
        }

        /// <summary>
        /// Loads every column of all units in one building and house into the "CZLokale" table of
        /// the given DataSet, sorted by NrLokalu, and keys that table like GetAll. Both arguments
        /// are read through .Length, so neither may be null.
        /// </summary>
        public static System.Data.DataSet DajWszystkoBudynekNrDomu(string pKodBudynku, string pNrDomu, System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select * from CZLokale where KodBudynku=@0 and NrDomu=@1 order by NrLokalu", "CZLokale", ds, new object[] { pKodBudynku, System.Data.DbType.AnsiString, pKodBudynku.Length, pNrDomu, System.Data.DbType.AnsiString, pNrDomu.Length });
			ds.Tables["CZLokale"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["CZLokale"].Columns["KodBudynku"], ds.Tables["CZLokale"].Columns["NrDomu"], ds.Tables["CZLokale"].Columns["NrLokalu"] };
			return ds;
        }

        /// <summary>
        /// Returns a one-row table with seven area sums over every unit of the building, across all
        /// house numbers. SUM skips null cells, and when the building has no units each sum comes
        /// back as NULL instead of zero. PowOgolem and PowDodatkowa are not summed.
        /// </summary>
        public static System.Data.DataTable DajSumyDlaBudynku(string pKodBudynku)
        {
            System.Data.DataTable wDt = new System.Data.DataTable();
            wDt=baza.PolDajDT_DA("select sum(PowUzyt) PowUzyt, sum(PowMieszkalna) PowMieszkalna, sum(PowPiwnic) PowPiwnic, sum(PowGarazy) PowGarazy, sum(PowGrzewcza) PowGrzewcza, sum(PowReklamy) PowReklamy, sum(PowKomorek) PowKomorek "+
                                        "from CZLokale where KodBudynku=@0", new object[] { pKodBudynku, System.Data.DbType.AnsiString, pKodBudynku.Length });
            return wDt;
        }

        /// <summary>
        /// Lists units with building, street, city, tenant and owner details, filling the
        /// "CZLokale" table of the DataSet. A pMiasto or pUlica of 0 and a pBudynek of "*" each
        /// mean no filter on that level. Because CZLokatorzy is outer-joined, a unit yields one row
        /// per tenant record, or a single row with empty tenant columns when it has none.
        /// </summary>
        public static System.Data.DataSet DajWszystkoMiastoUlicaBudynek(int pMiasto, int pUlica, string pBudynek, System.Data.DataSet ds)
        {
			// Adres joins city, street, house and unit, for example city M, street U, house 5 and
			// unit 2 give "M, U 5/2", and an empty NrLokalu drops the "/2" part. CzynszBrutto sums
			// WartoscBrutto for the tenant's CZWymiary rows dated at that tenant's latest
			// DataZmianyWymiaru, with TypSkladnika other than 'B' and CzyJest above zero, and
			// shows 0 when nothing matches. The base condition KodMiasta>0 drops units whose
			// building is missing, because a NULL fails the comparison.
			string wPoleceenie = @"
select  CZLokale.*, CZBudynki.KodMiasta, CZBudynki.KodUlicy, CZSlUlic.Ulica,  
        CZLokatorzy.WlascicielSySlow + ' ' + CZLokatorzy.WlascicielSyKth Wlasciciel, 
        CZLokatorzy.NajemcaSySlow + ' ' + CZLokatorzy.NajemcaSyKth Najemca, 
        CZLokatorzy.DataZasiedlenia, CZLokatorzy.DataZwolnienia, CZLokatorzy.LpLokatora,
        XSlMiast.NMiasta,
        XSlKthNajemca.NaSkrKth as NajemcaNazwa, XSlKthWlasciciel.NaSkrKth as WlascicielNazwa,
        coalesce(XSlMiast.NMiasta,' ') + ', ' + coalesce(CZSlUlic.Ulica, ' ') + ' ' + CZLokale.NrDomu +
                case when len(CZLokale.NrLokalu)>0 then '/' + CZLokale.NrLokalu else '' end Adres,
        coalesce((select sum(WartoscBrutto) from CZWymiary where CZWymiary.TypSkladnika<>'B' and CZWymiary.KodBudynku=CZLokatorzy.KodBudynku and 
            CZWymiary.NrDomu=CZLokatorzy.NrDomu and CZWymiary.NrLokalu=CZLokatorzy.NrLokalu and CZWymiary.LpLokatora=CZLokatorzy.LpLokatora 
            and CZWymiary.CzyJest>0
            and DataZmianyWymiaru=(select top 1 DataZmianyWymiaru from CZWymiary as CZWymiary1 
									where CZWymiary1.KodBudynku=CZLokatorzy.KodBudynku and CZWymiary1.NrDomu=CZLokatorzy.NrDomu 
									and CZWymiary1.NrLokalu=CZLokatorzy.NrLokalu and CZWymiary1.LpLokatora=CZLokatorzy.LpLokatora
                                    order by CZWymiary1.DataZmianyWymiaru desc)),0) CzynszBrutto,
        CZLokatorzy.NrUmowy
from CZLokale
   left outer join CZBudynki on CZBudynki.KodBudynku=CZLokale.KodBudynku
   left outer join CZSlUlic on CZSlUlic.KodMiasta=CZBudynki.KodMiasta and CZSlUlic.KodUlicy=CZBudynki.KodUlicy
   left outer join CZLokatorzy on CZLokatorzy.KodBudynku=CZLokale.KodBudynku and CZLokatorzy.NrDomu=CZLokale.NrDomu and CZLokatorzy.NrLokalu=CZLokale.NrLokalu
   left outer join XSlMiast on XSlMiast.NrMiasta=CZBudynki.KodMiasta
   left outer join XSlKth XSlKthNajemca on XSlKthNajemca.SySlow=CZLokatorzy.NajemcaSySlow and XSlKthNajemca.SyKth=CZLokatorzy.NajemcaSyKth
   left outer join XSlKth XSlKthWlasciciel on XSlKthWlasciciel.SySlow=CZLokatorzy.WlascicielSySlow and XSlKthWlasciciel.SyKth=CZLokatorzy.wlascicielSyKth
where CZBudynki.KodMiasta>0  ";
			// Each filter is appended only when its argument selects something, yet all three
			// values are still bound below; a parameter not named in the SQL simply goes unused.
			if(pMiasto == 0) wPoleceenie += "";
			else wPoleceenie += " and CZBudynki.KodMiasta=@0";
			if(pUlica == 0) wPoleceenie += "";
			else wPoleceenie += " and CZBudynki.KodUlicy=@1";
			if (pBudynek == "*") wPoleceenie += "";
			else wPoleceenie += " and CZLokale.KodBudynku=@2";
			// Rows are ordered city, street, building, house, unit and then tenant number, so one
			// unit's tenant rows sit together.
			wPoleceenie += " order by CZBudynki.KodMiasta, CZBudynki.KodUlicy, CZLokale.KodBudynku, CZLokale.NrDomu, CZLokale.NrLokalu, CZLokatorzy.LPLokatora";
			// pBudynek is read through .Length, so it must be non-null even when it is "*".
			baza.PolDajDS_DA(wPoleceenie, "CZLokale", ds, new object[] { pMiasto, System.Data.DbType.Int16, 16, pUlica, System.Data.DbType.Int16, 16, pBudynek, System.Data.DbType.String, pBudynek.Length });
            return ds;
        }

        /// <summary>
        /// Report query over units with the building's area totals repeated on every unit row,
        /// loaded into the caller's table named tabela. kodTypu is matched with LIKE, so it may
        /// hold SQL wildcards. Unlike DajWszystkoMiastoUlicaBudynek, a negative nrMiasta or
        /// kodUlicy means no filter, and 0 is a real code to filter on. With pominPustostany, only
        /// units that have at least one CZLokatorzy row are kept.
        /// </summary>
        public static System.Data.DataSet DajDaneWydruk01(System.Data.DataSet ds, string tabela, int nrMiasta, int kodUlicy, string kodTypu, bool pominPustostany)
        {
            // The table must already exist in the DataSet, and it is emptied first so rows from
            // earlier calls do not pile up in it.
            ds.Tables[tabela].Clear();
			// Osoby is IloscOsob from the most recent CZLokatorzyZmiany entry effective on or
			// before now, for the LpLokatora that a top(1) picks from the unit's CZLokatorzy rows.
			// Adres leaves out the unit part when NrLokalu is '' or '-'. PowDodatkowaB is always
			// 0.00.
			string polecenie = "SELECT " +
							   "m.NrMiasta AS KodMiasta," +
							   "m.NMiasta AS NMiasta,"+
							   "b.KodBudynku,"+
							   "u.Ulica+' '+l.NrDomu+CASE(l.NrLokalu) WHEN '' THEN '' WHEN '-' THEN '' ELSE '/'+l.NrLokalu END AS Adres,"+
							   "l.TypZasobu AS TypLokalu,"+
							   "(SELECT Top(1) lz.IloscOsob FROM CZLokatorzyZmiany lz WHERE lz.KodBudynku=l.KodBudynku AND lz.NrDomu=l.NrDomu AND lz.NrLokalu=l.NrLokalu AND lz.LpLokatora=(SELECT top(1) lok.LpLokatora FROM CZLokatorzy lok WHERE lok.KodBudynku=l.KodBudynku AND lok.NrDomu=l.NrDomu AND lok.NrLokalu=l.NrLokalu) AND lz.DataObowOd<=GetDate() ORDER BY lz.DataObowOd desc) Osoby,"+
							   "l.PowUzyt,"+
							   "l.PowMieszkalna,"+
							   "l.PowDodatkowa,"+
							   "l.PowGarazy,"+
							   "l.PowKomorek,"+
							   "l.PowPiwnic,"+
							   "l.Standard,"+
							   "b.PowUzyt AS PowUzytB,"+
							   "b.PowMieszkalna AS PowMieszkalnaB,"+
							   "0.00 AS PowDodatkowaB,"+
							   "b.PowGarazy AS PowGarazyB,"+
							   "b.PowKomorek AS PowKomorekB,"+
							   "b.PowPiwnic AS PowPiwnicB "+
							   "FROM CZLokale l "+
									"LEFT OUTER JOIN CZBudynki b "+
										"ON l.KodBudynku=b.KodBudynku "+
									"LEFT OUTER JOIN CZSlUlic u "+
										"ON b.KodUlicy=u.KodUlicy AND u.KodMiasta=b.KodMiasta "+
									"LEFT OUTER JOIN XSlMiast m "+
										"ON b.KodMiasta=m.NrMiasta "+
							  "WHERE l.TypZasobu like @0"+
							  ((nrMiasta >= 0) ? " AND b.KodMiasta=@1" : "")+
							  ((kodUlicy >= 0) ? " AND b.KodUlicy=@2" : "")+
							  (pominPustostany ? " AND (SELECT count(*) FROM CZLokatorzy lok WHERE lok.KodBudynku=l.KodBudynku AND lok.NrDomu=l.NrDomu AND lok.NrLokalu=l.NrLokalu)>0" : "")+
							  " ORDER BY m.NrMiasta, b.KodUlicy, l.KodBudynku, l.NrDomu, l.NrLokalu";
			// All three parameters are always bound, whether or not their filters were added to
			// the SQL; kodTypu must be non-null for its .Length.
			baza.PolDajDS_DA(polecenie, tabela, ds, new object[] { kodTypu, System.Data.DbType.String, kodTypu.Length, nrMiasta, System.Data.DbType.Int32, 4, kodUlicy, System.Data.DbType.Int32, 4});
            return ds;
        }


        /// <summary>
        /// Same columns as DajDaneWydruk01 without Osoby, restricted to units with no CZLokatorzy
        /// rows at all. This is the reverse of the pominPustostany filter there; the city and
        /// street filters follow the same negative-means-all rule.
        /// </summary>
        public static System.Data.DataSet DajDaneWydruk02(System.Data.DataSet ds, string tabela, int nrMiasta, int kodUlicy, string kodTypu)
        {
            // As in DajDaneWydruk01, the table named tabela must already exist and is cleared
            // before it is refilled.
            ds.Tables[tabela].Clear();
			string polecenie = "SELECT " +
							   "m.NrMiasta AS KodMiasta," +
							   "m.NMiasta AS NMiasta," +
							   "b.KodBudynku," +
							   "u.Ulica+' '+l.NrDomu+CASE(l.NrLokalu) WHEN '' THEN '' WHEN '-' THEN '' ELSE '/'+l.NrLokalu END AS Adres," +
							   "l.TypZasobu AS TypLokalu," +
							   "l.PowUzyt," +
							   "l.PowMieszkalna," +
							   "l.PowDodatkowa," +
							   "l.PowGarazy," +
							   "l.PowKomorek," +
							   "l.PowPiwnic," +
							   "l.Standard," +
							   "b.PowUzyt AS PowUzytB," +
							   "b.PowMieszkalna AS PowMieszkalnaB," +
							   "0.00 AS PowDodatkowaB," +
							   "b.PowGarazy AS PowGarazyB," +
							   "b.PowKomorek AS PowKomorekB," +
							   "b.PowPiwnic AS PowPiwnicB " +
							   "FROM CZLokale l " +
									"LEFT OUTER JOIN CZBudynki b " +
										"ON l.KodBudynku=b.KodBudynku " +
									"LEFT OUTER JOIN CZSlUlic u " +
										"ON b.KodUlicy=u.KodUlicy AND u.KodMiasta=b.KodMiasta " +
									"LEFT OUTER JOIN XSlMiast m " +
										"ON b.KodMiasta=m.NrMiasta " +
							  "WHERE l.TypZasobu like @0 "+
							  "AND (SELECT count(*) FROM CZLokatorzy lok WHERE lok.KodBudynku=l.KodBudynku AND lok.NrDomu=l.NrDomu AND lok.NrLokalu=l.NrLokalu)=0"+
							  ((nrMiasta >= 0) ? " AND b.KodMiasta=@1" : "") +
							  ((kodUlicy >= 0) ? " AND b.KodUlicy=@2" : "") +
							  " ORDER BY m.NrMiasta, b.KodUlicy, l.KodBudynku, l.NrDomu, l.NrLokalu";
			// The same three parameter triples as DajDaneWydruk01, bound unconditionally.
			baza.PolDajDS_DA(polecenie, tabela, ds, new object[] { kodTypu, System.Data.DbType.String, kodTypu.Length, nrMiasta, System.Data.DbType.Int32, 4, kodUlicy, System.Data.DbType.Int32, 4 });
			return ds;
		}

        /// <summary>
        /// Copies every unit row of oldKod into new rows under newKod, keeping all other columns as
        /// stored, including Oper and DataCzas. The INSERT has no column list, so the SELECT order
        /// must match the table's physical column order. The rows under oldKod are left in place;
        /// UsunKodBudynku deletes all units of one code.
        /// </summary>
        public static void ZmienKodBudynku(string oldKod, string newKod)
		{
			baza.PolBezW("insert into CZLokale select @1, nrDomu, nrLokalu, kondygnacja, dataWprowadzDoEwidST, dataZdjeciaZEwidST, iloscIzb, iloscPomDodat, powOgolem, powUzyt, powMieszkalna, powGarazy, powGrzewcza, powKomorek, powPiwnic, powDodatkowa, powReklamy, cO, elektrycznosc, gaz, kanalizacja, zimnaWoda, cieplaWoda, opisLokalu, rodzajWpisu, dataObowOd, [standard], typZasobu, oper, dataCzas from CZLokale where KodBudynku=@0", new object[] { oldKod, System.Data.DbType.String, oldKod.Length, newKod, System.Data.DbType.String, newKod.Length });
		}

        /// <summary>
        /// Deletes every unit row with the given building code in one statement; pKod must be
        /// non-null because of .Length.
        /// </summary>
        public static void UsunKodBudynku(string pKod)
        {
            baza.PolBezW("delete from CZLokale  where KodBudynku=@0", new object[] { pKod, System.Data.DbType.String, pKod.Length });
        }

        /// <summary>
        /// Lists tenant and unit rows that have at least one CZLokatorzyZmiany entry effective
        /// between pDataZmianyOD and pDataZmianyDo inclusive, for tenants not released before the
        /// range start. The rows go into the "CZLokaleZmiany" table of the DataSet. The filter
        /// arguments follow the 0 and "*" rules of DajWszystkoMiastoUlicaBudynek.
        /// </summary>
        public static System.Data.DataSet DajWszystkoMiastoUlicaBudynekZmianyOdDo(int pMiasto, int pUlica, string pBudynek, System.DateTime pDataZmianyOD, System.DateTime pDataZmianyDo, System.Data.DataSet ds)
        {
			// Wybor starts as 0 on every row. DataZmiany is the latest effective date inside the
			// range for that tenant. Because the EXISTS test compares against
			// CZLokatorzy.LpLokatora, units with no tenant row never pass it, since a NULL
			// equality never holds.
			string wPoleceenie = @"
select  0 as Wybor, CZLokale.*, CZBudynki.KodMiasta, CZBudynki.KodUlicy, CZSlUlic.Ulica,  
        CZLokatorzy.WlascicielSySlow + ' ' + CZLokatorzy.WlascicielSyKth Wlasciciel, 
        CZLokatorzy.NajemcaSySlow + ' ' + CZLokatorzy.NajemcaSyKth Najemca, 
        CZLokatorzy.DataZasiedlenia, CZLokatorzy.DataZwolnienia, CZLokatorzy.LpLokatora,
        XSlMiast.NMiasta,
        XSlKthNajemca.NaSkrKth as NajemcaNazwa, XSlKthWlasciciel.NaSkrKth as WlascicielNazwa,
        coalesce(XSlMiast.NMiasta,' ') + ', ' + coalesce(CZSlUlic.Ulica, ' ') + ' ' + CZLokale.NrDomu +
                case when len(CZLokale.NrLokalu)>0 then '/' + CZLokale.NrLokalu else '' end Adres,
        (select top 1 CZLokatorzyZmiany.DataObowOd from CZLokatorzyZmiany 
                where CZLokatorzyZmiany.KodBudynku=CZLokale.KodBudynku and CZLokatorzyZmiany.NrDomu=CZLokale.NrDomu 
                      and CZLokatorzyZmiany.NrLokalu=CZLokale.NrLokalu and CZLokatorzyZmiany.LpLokatora=CZLokatorzy.LpLokatora
                      and CZLokatorzyZmiany.DataObowOd>=@3 and CZLokatorzyZmiany.DataObowOd<=@4 
                order by CZLokatorzyZmiany.DataObowOd desc) DataZmiany,
        CZLokatorzy.NrUmowy
from CZLokale
   left outer join CZBudynki on CZBudynki.KodBudynku=CZLokale.KodBudynku
   left outer join CZSlUlic on CZSlUlic.KodMiasta=CZBudynki.KodMiasta and CZSlUlic.KodUlicy=CZBudynki.KodUlicy
   left outer join CZLokatorzy on CZLokatorzy.KodBudynku=CZLokale.KodBudynku and CZLokatorzy.NrDomu=CZLokale.NrDomu and CZLokatorzy.NrLokalu=CZLokale.NrLokalu
   left outer join XSlMiast on XSlMiast.NrMiasta=CZBudynki.KodMiasta
   left outer join XSlKth XSlKthNajemca on XSlKthNajemca.SySlow=CZLokatorzy.NajemcaSySlow and XSlKthNajemca.SyKth=CZLokatorzy.NajemcaSyKth
   left outer join XSlKth XSlKthWlasciciel on XSlKthWlasciciel.SySlow=CZLokatorzy.WlascicielSySlow and XSlKthWlasciciel.SyKth=CZLokatorzy.wlascicielSyKth
where Exists (select CZLokatorzyZmiany.DataObowOd DataZmiany from CZLokatorzyZmiany 
                where CZLokatorzyZmiany.KodBudynku=CZLokale.KodBudynku and CZLokatorzyZmiany.NrDomu=CZLokale.NrDomu 
                      and CZLokatorzyZmiany.NrLokalu=CZLokale.NrLokalu and CZLokatorzyZmiany.LpLokatora=CZLokatorzy.LpLokatora
                      and CZLokatorzyZmiany.DataObowOd>=@3 and CZLokatorzyZmiany.DataObowOd<=@4) 
                      and (CZLokatorzy.DataZwolnienia is null or CZLokatorzy.DataZwolnienia>=@3)";
			// Filters are appended exactly as in DajWszystkoMiastoUlicaBudynek, after the date and
			// tenant conditions.
			if (pMiasto == 0) wPoleceenie += "";
			else wPoleceenie += " and CZBudynki.KodMiasta=@0";
			if (pUlica == 0) wPoleceenie += "";
			else wPoleceenie += " and CZBudynki.KodUlicy=@1";
			if (pBudynek == "*") wPoleceenie += "";
			else wPoleceenie += " and CZLokale.KodBudynku=@2";
			wPoleceenie += " order by CZBudynki.KodMiasta, CZBudynki.KodUlicy, CZLokale.KodBudynku, CZLokale.NrDomu, CZLokale.NrLokalu, CZLokatorzy.LPLokatora";
			// Five parameters are bound in order, @0 to @4: city, street, building, range start
			// and range end. The two dates are reused by both the DataZmiany subquery and the
			// EXISTS test.
			baza.PolDajDS_DA(wPoleceenie, "CZLokaleZmiany", ds, new object[] { pMiasto, System.Data.DbType.Int16, 16, pUlica, System.Data.DbType.Int16, 16, pBudynek, System.Data.DbType.String, pBudynek.Length, pDataZmianyOD, System.Data.DbType.DateTime, 10,pDataZmianyDo, System.Data.DbType.DateTime, 10 });
            return ds;
        }
    }
}
