/*
 * Maps rows of the KPKOPWykszt table to instances of this class and back, and adds static queries
 * over the same table, some joined to the KPSlRozne dictionary table. All instances share two
 * static fields. The database access object is set with SetBaza, and every query and write goes
 * through it. The permissions object is set with SetUprawnienia, and every write takes its Login
 * for the Oper column. Both must be set before any other method is called. The reading methods
 * turn rows into objects through DataRow2KPKOPWykszt. The writing methods find a record by the
 * composite key NrEwid, GlowneRownol and DataUkonczenia, and pass every field to the database as a
 * value, DbType and size triple.
 */
using System;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
	/// <summary>Klasa KPKOPWykszt w bazie danych database</summary>
	[InitDb] [InitUpr]
	public class KPKOPWykszt : Infra.Standardy.IKlasaDziedzinowa
	{
		/// <summary>Właściwosć klasy</summary>
		public Nullable<Int32> nrEwid;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<Char> glowneRownol;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<DateTime> dataUkonczenia;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<DateTime> dataRozpoczecia;
		/// <summary>Właściwosć klasy</summary>
		public String nazwaSzkoly;
		/// <summary>Właściwosć klasy</summary>
		public String tytulNaukowy;
		/// <summary>Właściwosć klasy</summary>
		public String ntSwiadectwa;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<DateTime> dataDokum;
		/// <summary>Właściwosć klasy</summary>
		public String kodWykszt;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<Boolean> ukonczoneWTerminie;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<Char> trybNauki;
		/// <summary>Właściwosć klasy</summary>
		public String typSzkoly;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<Int32> lataStazUrlop;
		/// <summary>Właściwosć klasy</summary>
		public String kodZawoduWyucz;
		/// <summary>Właściwosć klasy</summary>
		public String kodSpecjalizacji;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<Boolean> czyZawodWykonywany;
		/// <summary>Właściwosć klasy</summary>
		public String oper;
		/// <summary>Właściwosć klasy</summary>
		public Nullable<DateTime> dataCzas;
		/// <summary>Baza danych domyślna dla klasy</summary>
		private static DostepBd baza;
		/// <summary>Uprawnienia dla instancji klasy</summary>
		private static Uprawnienia upr;

		/// <summary>Ustawiadomyślnąbazę danych dla wszystkich obiektów klasy</summary>
		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		/// <summary>Ustawia uprawnienia dla wszystkich obiektów klasy</summary>
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

		#region Konstruktorys
		/// <summary>Konstruktor generowany automatycznie</summary>
		public KPKOPWykszt( Nullable<Int32> nrEwid, Nullable<Char> glowneRownol, Nullable<DateTime> dataUkonczenia, Nullable<DateTime> dataRozpoczecia, String nazwaSzkoly, String tytulNaukowy, String ntSwiadectwa, Nullable<DateTime> dataDokum, String kodWykszt, Nullable<Boolean> ukonczoneWTerminie, Nullable<Char> trybNauki, String typSzkoly, Nullable<Int32> lataStazUrlop, String kodZawoduWyucz, String kodSpecjalizacji, Nullable<Boolean> czyZawodWykonywany, String oper, Nullable<DateTime> dataCzas)
		{
			// Copies every argument into its field unchanged, with no validation. The oper and
			// dataCzas values set here are not written back by Dopisz or Modyfikuj, which take the
			// login and the server clock instead.
			this.nrEwid = nrEwid;
			this.glowneRownol = glowneRownol;
			this.dataUkonczenia = dataUkonczenia;
			this.dataRozpoczecia = dataRozpoczecia;
			this.nazwaSzkoly = nazwaSzkoly;
			this.tytulNaukowy = tytulNaukowy;
			this.ntSwiadectwa = ntSwiadectwa;
			this.dataDokum = dataDokum;
			this.kodWykszt = kodWykszt;
			this.ukonczoneWTerminie = ukonczoneWTerminie;
			this.trybNauki = trybNauki;
			this.typSzkoly = typSzkoly;
			this.lataStazUrlop = lataStazUrlop;
			this.kodZawoduWyucz = kodZawoduWyucz;
			this.kodSpecjalizacji = kodSpecjalizacji;
			this.czyZawodWykonywany = czyZawodWykonywany;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>Konstruktor generowany automatycznie</summary>
		public KPKOPWykszt(  )
		{
		}

		#endregion
		
		/// <summary>Pobiera wszystkie dane klasy KPKOPWykszt</summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			// The select names columns in camel case, while the key lookup below uses Pascal case.
			// DataColumnCollection falls back to a case-insensitive name match, so both spellings
			// resolve to the same columns.
			baza.PolDajDS_DA(						  
				"select nrEwid, glowneRownol, dataUkonczenia, dataRozpoczecia, nazwaSzkoly, tytulNaukowy, " + 
				"ntSwiadectwa, dataDokum, kodWykszt, ukonczoneWTerminie, trybNauki, " + 
				"typSzkoly, lataStazUrlop, kodZawoduWyucz, kodSpecjalizacji, czyZawodWykonywany, " + 
				"oper, dataCzas from KPKOPWykszt", "KPKOPWykszt", ds);
			// Setting the three-column primary key lets callers use Rows.Find on the returned
			// table. The assignment also makes those columns unique and non-null, so loaded rows
			// with a null or duplicate key make it throw.
			ds.Tables["KPKOPWykszt"].PrimaryKey = new DataColumn[] { 
			ds.Tables["KPKOPWykszt"].Columns["NrEwid"], 
			ds.Tables["KPKOPWykszt"].Columns["GlowneRownol"], 
			ds.Tables["KPKOPWykszt"].Columns["DataUkonczenia"] }; 
			// Returns the DataSet it was given, now holding or refilling the KPKOPWykszt table.
			return ds;
		}

		/// <summary>Pobiera obiekt klasy KPKOPWykszt z bazy według wartości klucza głównego</summary>
		public static KPKOPWykszt DajObiekt( Nullable<Int32> nrEwid, Nullable<Char> glowneRownol, Nullable<DateTime> dataUkonczenia)
		{
			// Each parameter is a value, DbType, size triple. A null key part is sent as
			// DBNull.Value with size 1, and under standard SQL null comparison "= NULL" matches no
			// row, so the result is then null.
			DataTable dt = baza.PolDajDT_DA(
				"select nrEwid, glowneRownol, dataUkonczenia, dataRozpoczecia, nazwaSzkoly, tytulNaukowy, " +
				"ntSwiadectwa, dataDokum, kodWykszt, ukonczoneWTerminie, trybNauki, " +
				"typSzkoly, lataStazUrlop, kodZawoduWyucz, kodSpecjalizacji, czyZawodWykonywany, " +
				"oper, dataCzas from KPKOPWykszt where NrEwid=@0 AND GlowneRownol=@1 AND DataUkonczenia=@2", 
				nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4, 
				glowneRownol == null ? DBNull.Value : (object)glowneRownol,  DbType.StringFixedLength, glowneRownol == null ? 1:1, 
				dataUkonczenia == null ? DBNull.Value : (object)dataUkonczenia,  DbType.DateTime, dataUkonczenia == null ? 1:4); 
			// Stays null when no row matches. Otherwise only the first row is converted, which
			// fits the three columns forming the key.
			KPKOPWykszt x = null;
			if (dt.Rows.Count > 0) 
				x = DataRow2KPKOPWykszt(dt.Rows[0]); 
			return x;
		}

		/// <summary>Sprawdza istnienie obiektu w bazie danych</summary>
		public static Boolean CzyIstnieje(Nullable<Int32> nrEwid, Nullable<Char> glowneRownol, Nullable<DateTime> dataUkonczenia)
		{
			// Uses the same key matching as DajObiekt but only counts rows. The method is true
			// when the count is at least 1, and a null key part gives false for the same reason.
			return baza.PolDajInt("select count(*) from KPKOPWykszt where NrEwid=@0 AND GlowneRownol=@1 AND DataUkonczenia=@2", 
				nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4, 
				glowneRownol == null ? DBNull.Value : (object)glowneRownol,  DbType.StringFixedLength, glowneRownol == null ? 1:1, 
				dataUkonczenia == null ? DBNull.Value : (object)dataUkonczenia,  DbType.DateTime, dataUkonczenia == null ? 1:4) > 0;		
		}

		/// <summary>Dopisuje nowy obiekt do tabeli KPKOPWykszt w bazie danych</summary>
		public Boolean Dopisz()
		{
			// Parameters @0 to @15 come from this object's fields. @16 is upr.Login, and DataCzas
			// is filled by GetDate(), the server's clock, so the oper and dataCzas fields play no
			// part. Strings get their own Length as size: "ABC" is sent with size 3, a null string
			// as DBNull.Value with size 1.
			baza.PolBezW("insert into KPKOPWykszt(" + 
						"NrEwid, GlowneRownol, DataUkonczenia, DataRozpoczecia, NazwaSzkoly, TytulNaukowy, NtSwiadectwa, DataDokum, KodWykszt, UkonczoneWTerminie, TrybNauki, TypSzkoly, LataStazUrlop, KodZawoduWyucz, KodSpecjalizacji, CzyZawodWykonywany, Oper, DataCzas) " +
						"values (@0, " + 
						"@1, " + 
						"@2, " + 
						"@3, " + 
						"@4, " + 
						"@5, " + 
						"@6, " + 
						"@7, " + 
						"@8, " + 
						"@9, " + 
						"@10, " + 
						"@11, " + 
						"@12, " + 
						"@13, " + 
						"@14, " + 
						"@15, " + 
						"@16, " + 
						"GetDate())",
				nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4,
				glowneRownol == null ? DBNull.Value : (object)glowneRownol,  DbType.StringFixedLength, glowneRownol == null ? 1:1,
				dataUkonczenia == null ? DBNull.Value : (object)dataUkonczenia,  DbType.DateTime, dataUkonczenia == null ? 1:4,
				dataRozpoczecia == null ? DBNull.Value : (object)dataRozpoczecia,  DbType.DateTime, dataRozpoczecia == null ? 1:4,
				nazwaSzkoly == null ? DBNull.Value : (object)nazwaSzkoly,  DbType.AnsiString, nazwaSzkoly == null ? 1:nazwaSzkoly.Length,
				tytulNaukowy == null ? DBNull.Value : (object)tytulNaukowy,  DbType.AnsiString, tytulNaukowy == null ? 1:tytulNaukowy.Length,
				ntSwiadectwa == null ? DBNull.Value : (object)ntSwiadectwa,  DbType.AnsiString, ntSwiadectwa == null ? 1:ntSwiadectwa.Length,
				dataDokum == null ? DBNull.Value : (object)dataDokum,  DbType.DateTime, dataDokum == null ? 1:4,
				kodWykszt == null ? DBNull.Value : (object)kodWykszt,  DbType.AnsiString, kodWykszt == null ? 1:kodWykszt.Length,
				ukonczoneWTerminie == null ? DBNull.Value : (object)ukonczoneWTerminie,  DbType.Boolean, ukonczoneWTerminie == null ? 1:1,
				trybNauki == null ? DBNull.Value : (object)trybNauki,  DbType.StringFixedLength, trybNauki == null ? 1:1,
				typSzkoly == null ? DBNull.Value : (object)typSzkoly,  DbType.AnsiString, typSzkoly == null ? 1:typSzkoly.Length,
				lataStazUrlop == null ? DBNull.Value : (object)lataStazUrlop,  DbType.Int16, lataStazUrlop == null ? 1:2,
				kodZawoduWyucz == null ? DBNull.Value : (object)kodZawoduWyucz,  DbType.AnsiString, kodZawoduWyucz == null ? 1:kodZawoduWyucz.Length,
				kodSpecjalizacji == null ? DBNull.Value : (object)kodSpecjalizacji,  DbType.AnsiString, kodSpecjalizacji == null ? 1:kodSpecjalizacji.Length,
				czyZawodWykonywany == null ? DBNull.Value : (object)czyZawodWykonywany,  DbType.Boolean, czyZawodWykonywany == null ? 1:1,
				upr.Login,  DbType.AnsiString, upr.Login.Length);
			// Returns true unconditionally once the insert call returns.
			return true;			
		}
		   
		/// <summary>Modyfikuje obiekt w tabeli KPKOPWykszt w bazie danych</summary>
		public Boolean Modyfikuj()
		{	
			// The key columns are both set and matched with the object's current values (@0–@2
			// equal @17–@19). This overload therefore never moves a record to another key; the
			// overload taking previous key values does that.
			baza.PolBezW("update KPKOPWykszt set NrEwid=@0, GlowneRownol=@1, DataUkonczenia=@2, DataRozpoczecia=@3, NazwaSzkoly=@4, " + 
				"TytulNaukowy=@5, NtSwiadectwa=@6, DataDokum=@7, KodWykszt=@8, UkonczoneWTerminie=@9, " + 
				"TrybNauki=@10, TypSzkoly=@11, LataStazUrlop=@12, KodZawoduWyucz=@13, KodSpecjalizacji=@14, " + 
				"CzyZawodWykonywany=@15, Oper=@16, DataCzas=GetDate() " + 
				"where NrEwid=@17 and GlowneRownol=@18 and DataUkonczenia=@19", 

				nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4,
				glowneRownol == null ? DBNull.Value : (object)glowneRownol,  DbType.StringFixedLength, glowneRownol == null ? 1:1,
				dataUkonczenia == null ? DBNull.Value : (object)dataUkonczenia,  DbType.DateTime, dataUkonczenia == null ? 1:4,
				dataRozpoczecia == null ? DBNull.Value : (object)dataRozpoczecia,  DbType.DateTime, dataRozpoczecia == null ? 1:4,
				nazwaSzkoly == null ? DBNull.Value : (object)nazwaSzkoly,  DbType.AnsiString, nazwaSzkoly == null ? 1:nazwaSzkoly.Length,
				tytulNaukowy == null ? DBNull.Value : (object)tytulNaukowy,  DbType.AnsiString, tytulNaukowy == null ? 1:tytulNaukowy.Length,
				ntSwiadectwa == null ? DBNull.Value : (object)ntSwiadectwa,  DbType.AnsiString, ntSwiadectwa == null ? 1:ntSwiadectwa.Length,
				dataDokum == null ? DBNull.Value : (object)dataDokum,  DbType.DateTime, dataDokum == null ? 1:4,
				kodWykszt == null ? DBNull.Value : (object)kodWykszt,  DbType.AnsiString, kodWykszt == null ? 1:kodWykszt.Length,
				ukonczoneWTerminie == null ? DBNull.Value : (object)ukonczoneWTerminie,  DbType.Boolean, ukonczoneWTerminie == null ? 1:1,
				trybNauki == null ? DBNull.Value : (object)trybNauki,  DbType.StringFixedLength, trybNauki == null ? 1:1,
				typSzkoly == null ? DBNull.Value : (object)typSzkoly,  DbType.AnsiString, typSzkoly == null ? 1:typSzkoly.Length,
				lataStazUrlop == null ? DBNull.Value : (object)lataStazUrlop,  DbType.Int16, lataStazUrlop == null ? 1:2,
				kodZawoduWyucz == null ? DBNull.Value : (object)kodZawoduWyucz,  DbType.AnsiString, kodZawoduWyucz == null ? 1:kodZawoduWyucz.Length,
				kodSpecjalizacji == null ? DBNull.Value : (object)kodSpecjalizacji,  DbType.AnsiString, kodSpecjalizacji == null ? 1:kodSpecjalizacji.Length,
				czyZawodWykonywany == null ? DBNull.Value : (object)czyZawodWykonywany,  DbType.Boolean, czyZawodWykonywany == null ? 1:1,
				upr.Login,  DbType.AnsiString, upr.Login.Length,
				nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4,
				glowneRownol == null ? DBNull.Value : (object)glowneRownol,  DbType.StringFixedLength, glowneRownol == null ? 1:1,
				dataUkonczenia == null ? DBNull.Value : (object)dataUkonczenia,  DbType.DateTime, dataUkonczenia == null ? 1:4);
			// Returns true unconditionally, including when the where clause matched no row.
			return true;
		}
			   
		/// <summary>Usuwa obiekt z tabeli KPKOPWykszt w bazie danych</summary>
		public Boolean Usun()
		{
			// Opens the connection and a transaction, and keeps in tranSrt what OtworzTransakcje
			// returned. The commit and rollback below depend on that flag.
			baza.OtworzPolaczenie(); Boolean tranSrt = baza.OtworzTransakcje();
			// Only the in-memory object is updated here; Modyfikuj itself writes upr.Login and
			// GetDate() to the row.
			oper = upr.Login; dataCzas = DateTime.Now;
			try
			{
				// Rewrites the row before deleting it, inside the same transaction, so at the
				// moment of deletion the row carries the deleting login in Oper and the current
				// server time in DataCzas.
				Modyfikuj();
				// Deletes by the same key Modyfikuj just used. The key itself is never changed by
				// Modyfikuj, so both statements hit the same row.
				baza.PolBezW("delete from KPKOPWykszt where NrEwid=@0 and GlowneRownol=@1 and DataUkonczenia=@2 ", 
						nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4,
						glowneRownol == null ? DBNull.Value : (object)glowneRownol,  DbType.StringFixedLength, glowneRownol == null ? 1:1,
						dataUkonczenia == null ? DBNull.Value : (object)dataUkonczenia,  DbType.DateTime, dataUkonczenia == null ? 1:4);
				// Commits and closes the connection only when tranSrt is true. When it is false,
				// both are left open.
				if(tranSrt){ baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
			catch(Exception e)
			{ if(tranSrt){ baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie();} throw e; } 
			// Reached only when neither statement threw, since the catch block rethrows.
			return true;
		}
		
		/// <summary>Konwertuje DataRow do obiektow klasy KPKOPWykszt</summary>
		public static KPKOPWykszt DataRow2KPKOPWykszt(DataRow dr)
		{
			// Each column is read through its string form inside its own try. A value that fails
			// to parse leaves that field null and does not stop the other fields.
			try
			{
				// Starts from the empty constructor, so every field is null until a column sets
				// it.
				KPKOPWykszt x = new KPKOPWykszt();
				// Column names are matched case-insensitively by DataRow, so "NrEwid" finds the
				// camel-case column from the selects above.
				try { x.nrEwid = dr.IsNull("NrEwid") ? (Nullable<Int32>)null : Int32.Parse(dr["NrEwid"].ToString()); }
				catch { }  
				// Takes the first character of the text. An empty string throws
				// IndexOutOfRangeException, which the catch turns into a null field.
				try { x.glowneRownol = dr.IsNull("GlowneRownol") ? (Nullable<Char>)null : dr["GlowneRownol"].ToString()[0]; }
				catch { }  
				// Parses the date from its culture-formatted text, so the round trip relies on
				// ToString and DateTime.Parse using the same current culture.
				try { x.dataUkonczenia = dr.IsNull("DataUkonczenia") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataUkonczenia"].ToString()); }
				catch { }  
				try { x.dataRozpoczecia = dr.IsNull("DataRozpoczecia") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataRozpoczecia"].ToString()); }
				catch { }  
				try { x.nazwaSzkoly = dr.IsNull("NazwaSzkoly") ? (String)null : dr["NazwaSzkoly"].ToString(); }
				catch { }  
				try { x.tytulNaukowy = dr.IsNull("TytulNaukowy") ? (String)null : dr["TytulNaukowy"].ToString(); }
				catch { }  
				try { x.ntSwiadectwa = dr.IsNull("NtSwiadectwa") ? (String)null : dr["NtSwiadectwa"].ToString(); }
				catch { }  
				try { x.dataDokum = dr.IsNull("DataDokum") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataDokum"].ToString()); }
				catch { }  
				try { x.kodWykszt = dr.IsNull("KodWykszt") ? (String)null : dr["KodWykszt"].ToString(); }
				catch { }  
				// Boolean.Parse accepts "True" or "False", which is what a bool column's ToString
				// yields. Any other text, such as a numeric 0 or 1 read as a number, leaves the
				// field null.
				try { x.ukonczoneWTerminie = dr.IsNull("UkonczoneWTerminie") ? (Nullable<Boolean>)null : Boolean.Parse(dr["UkonczoneWTerminie"].ToString()); }
				catch { }  
				try { x.trybNauki = dr.IsNull("TrybNauki") ? (Nullable<Char>)null : dr["TrybNauki"].ToString()[0]; }
				catch { }  
				try { x.typSzkoly = dr.IsNull("TypSzkoly") ? (String)null : dr["TypSzkoly"].ToString(); }
				catch { }  
				// The column is parsed into Int32, even though the writes send it as Int16.
				try { x.lataStazUrlop = dr.IsNull("LataStazUrlop") ? (Nullable<Int32>)null : Int32.Parse(dr["LataStazUrlop"].ToString()); }
				catch { }  
				try { x.kodZawoduWyucz = dr.IsNull("KodZawoduWyucz") ? (String)null : dr["KodZawoduWyucz"].ToString(); }
				catch { }  
				try { x.kodSpecjalizacji = dr.IsNull("KodSpecjalizacji") ? (String)null : dr["KodSpecjalizacji"].ToString(); }
				catch { }  
				try { x.czyZawodWykonywany = dr.IsNull("CzyZawodWykonywany") ? (Nullable<Boolean>)null : Boolean.Parse(dr["CzyZawodWykonywany"].ToString()); }
				catch { }  
				try { x.oper = dr.IsNull("Oper") ? (String)null : dr["Oper"].ToString(); }
				catch { }  
				try { x.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }  
				// Returns an object even when every field failed to parse. The outer catch yields
				// null only if an exception escapes the inner blocks.
				return x;
			}
			catch{ return null; }
		}
		   
		/// <summary>Szuka pozycji danego obiektu w tabeli DataTable</summary>
		public static Int32 SzukajPozWDT(KPKOPWykszt x, DataTable dt) 
		{
			// A null object gives -1, the same as "not found".
			if (x == null) return -1; 
			// Linear scan comparing the three key columns as text. A null Nullable and a DBNull
			// both print as "", so null key parts match each other. Dates compare by their default
			// text, which drops milliseconds, so two dates within the same second count as equal.
			Int32 i=0; while (i<dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString()!=x.nrEwid.ToString() ||
				dt.Rows[i]["GlowneRownol"].ToString()!=x.glowneRownol.ToString() ||
				dt.Rows[i]["DataUkonczenia"].ToString()!=x.dataUkonczenia.ToString())) i++;
			// The loop stops at the first match. If i reached Rows.Count, nothing matched; for
			// example, no match in 5 rows leaves i at 5 and gives -1.
			return (i!=dt.Rows.Count) ? i : -1; 
		}
		                                   
		/// <summary>Szuka pozycji w tabeli DataTable obiektu dla którego jest dopasowana wartość w danej kolumnie</summary>
		public static KPKOPWykszt SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			// Any exception, such as a column name missing from dt, ends in null.
			try
			{
				// Compares the text form of the chosen column with wartKolumny exactly, so a
				// DBNull cell matches only "".
				Int32 i=0; while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				// Returns null when no row matched. Otherwise the first matching row is converted,
				// even if later rows also match.
				if (i == dt.Rows.Count) return null;
				return DataRow2KPKOPWykszt(dt.Rows[i]);
			}
			catch{ return null; }
		}

		/// <summary>Metoda interfejsu IKlasaDziedzinowa</summary>
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(String klucz) { return null; }
		/// <summary>Metoda interfejsu IKlasaDziedzinowa</summary> 
		public Boolean I_SprawdzPoprawnosc(String klucz) { return false; }
		/// <summary>Metoda interfejsu IKlasaDziedzinowa</summary> 
		public String I_PobierzOpis(String klucz) { return ""; }
		/// <summary>Metoda interfejsu IKlasaDziedzinowa</summary> 
		public String I_DajKlucz() { return ""; }
		
		/// <summary>Pobiera obiekt klasy KPKOPWykszt z bazy według nr. ewidencyjnego z najwdyższym stażem na urlop wypoczynkowy</summary>
		public static KPKOPWykszt DajObiektPrzedDataMaxLataDoUrlopu(Nullable<Int32> nrEwid, Nullable<Char> glowneRownol, Nullable<DateTime> dataBazowa)
		{
			// Keeps only rows for this person and GlowneRownol that finished strictly before
			// dataBazowa, sorted by LataStazUrlop from highest down. The first row therefore has
			// the largest value. Rows tied on that value come back in no defined order.
			DataTable dt = baza.PolDajDT_DA(
				"select nrEwid, glowneRownol, dataUkonczenia, dataRozpoczecia, nazwaSzkoly, tytulNaukowy, " +
				"ntSwiadectwa, dataDokum, kodWykszt, ukonczoneWTerminie, trybNauki, " +
				"typSzkoly, lataStazUrlop, kodZawoduWyucz, kodSpecjalizacji, czyZawodWykonywany, " +
				"oper, dataCzas from KPKOPWykszt where NrEwid=@0 AND GlowneRownol=@1 AND DataUkonczenia<@2 order by lataStazUrlop desc", 
				nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4, 
				glowneRownol == null ? DBNull.Value : (object)glowneRownol,  DbType.StringFixedLength, glowneRownol == null ? 1:1, 
				dataBazowa == null ? DBNull.Value : (object)dataBazowa,  DbType.DateTime, dataBazowa == null ? 1:4); 
			// Null when no row qualifies, which includes any null argument, since a comparison
			// with NULL matches nothing.
			KPKOPWykszt x = null;
			// Only the top row is converted. Example: rows with LataStazUrlop 3 and 8 before the
			// date return the one with 8.
			if (dt.Rows.Count > 0) 
				x = DataRow2KPKOPWykszt(dt.Rows[0]); 
			return x;
		}

		/// <summary>Pobiera wszystkie dane klasy Wykszt wraz z odpowiadającymi danymi z tabeli Slownika</summary>
		public static XKOPEWOSDataSet DajWszystkoXKOPEWOSDataSet(XKOPEWOSDataSet ds, Int32 nrEwid)
		{
			// Three LEFT OUTER JOINs attach the same dictionary table once for each code column,
			// each filtered by its own SymbSlow. A missing dictionary entry gives null Nazwa and
			// Opis columns without dropping the record. The aliases KPSlRozne… name the result
			// columns that the typed DataSet receives.
			String sql =
@"SELECT Wykszt.NrEwid, Wykszt.GlowneRownol, Wykszt.DataUkonczenia, Wykszt.DataRozpoczecia, Wykszt.NazwaSzkoly, Wykszt.TytulNaukowy, Wykszt.NtSwiadectwa, Wykszt.DataDokum, Wykszt.KodWykszt, Wykszt.UkonczoneWTerminie, Wykszt.TrybNauki, Wykszt.TypSzkoly, Wykszt.LataStazUrlop, WYkszt.KodZawoduWyucz, Wykszt.KodSpecjalizacji, Wykszt.CzyZawodWykonywany, Wykszt.Oper, Wykszt.DataCzas, SlKodWykszt.Nazwa KPSlRozneNazwaKodWykszt, SlKodWykszt.Opis KPSlRozneOpisKodWykszt, SlKodZawoduWyucz.Nazwa KPSlRozneNazwaKodZawoduWyucz, SlKodZawoduWyucz.Opis KPSlRozneOpisKodZawoduWyucz, SlKodSpecjalizacji.Nazwa KPSlRozneNazwaKodSpecjalizacji, SlKodSpecjalizacji.Opis KPSlRozneOpisKodSpecjalizacji
FROM KPKOPWykszt Wykszt
	LEFT OUTER JOIN KPSlRozne SlKodWykszt
		ON SlKodWykszt.Kod = Wykszt.KodWykszt
		AND SlKodWykszt.SymbSlow = @1
	LEFT OUTER JOIN KPSlRozne SlKodZawoduWyucz
		ON SlKodZawoduWyucz.Kod = Wykszt.KodZawoduWyucz
		AND SlKodZawoduWyucz.SymbSlow = @2
	LEFT OUTER JOIN KPSlRozne SlKodSpecjalizacji
		ON SlKodSpecjalizacji.Kod = Wykszt.KodSpecjalizacji
		AND SlKodSpecjalizacji.SymbSlow = @3
WHERE Wykszt.NrEwid = @0";
			// The three dictionary symbols come from XKPConst and bind to @1–@3, while @0 is the
			// person number.
			String symbSlowKodWykszt = XKPConst.KPSlRozneSymbSlowKodWykszt;
			String symbSlowKodZawodu = XKPConst.KPSlRozneSymbSlowKodZawodu;
			String symbSlowKodSpecjalizacji = XKPConst.KPSlRozneSymbSlowKodSpecjalizacji;
			// Fills the typed DataSet's KPKOPWykszt table by name. Each symbol is sent with its
			// own Length as size.
			baza.PolDajDS_DA(
				sql,
				ds.KPKOPWykszt.TableName, ds,
				nrEwid, DbType.Int32, 4,
                symbSlowKodWykszt, DbType.AnsiString, symbSlowKodWykszt.Length,
                symbSlowKodZawodu, DbType.AnsiString, symbSlowKodZawodu.Length,
				symbSlowKodSpecjalizacji, DbType.AnsiString, symbSlowKodSpecjalizacji.Length);
			// Returns the same typed DataSet instance that was passed in.
			return ds;
		}

		/// <summary>Zwraca tabelę wykształcenia i zawodów danego pracownika</summary>
		public static DataTable DajKPK_WYKSZT_ZAWODY(Int32 nrewid)
		{
			// Same join pattern as DajWszystkoXKOPEWOSDataSet, but with the dictionary symbols
			// written as literals and only the Nazwa columns, under renamed aliases such as
			// NrSwiadectwa. Rows are ordered by GlowneRownol, then DataRozpoczecia.
			return baza.PolDajDT_DA("SELECT t.GlowneRownol, t.KodWykszt, t1.Nazwa as KodWyksztNazwa, t.DataRozpoczecia, t.DataUkonczenia, t.NazwaSzkoly, t.NtSwiadectwa as NrSwiadectwa, t.TytulNaukowy, t.LataStazUrlop, t.KodZawoduWyucz, t2.Nazwa as KodZawoduNazwa, t.KodSpecjalizacji, t3.Nazwa as KodSpecjalizacjiNazwa, t.CzyZawodWykonywany FROM KPKOPWykszt as t LEFT OUTER JOIN KPSlRozne AS t1 ON t1.SymbSlow = '104' AND t.KodWykszt = t1.Kod LEFT OUTER JOIN KPSlRozne AS t2 ON t2.SymbSlow = '103' AND t.KodZawoduWyucz = t2.Kod LEFT OUTER JOIN KPSlRozne AS t3 ON t3.SymbSlow = '309' AND t.KodSpecjalizacji = t3.Kod WHERE (t.NrEwid = @0) ORDER BY GlowneRownol, DataRozpoczecia",
				nrewid, System.Data.DbType.Int32, 4
			);
		}

		/// <summary>Sprawdza czy dla danego pracownika istnieje wykształcenie główne</summary>
		public static Boolean CzyIstniejeWyksztGlowne(Int32 nrEwid)
		{
			// Counts this person's rows whose GlowneRownol equals a single code.
			String sql =
@"SELECT COUNT(*)
FROM KPKOPWykszt Wykszt
WHERE Wykszt.NrEwid = @0
	AND Wykszt.GlowneRownol = @1";
			// The code is taken from RodzajWyksztalceniaEnum.GLOWNE through DajKod rather than
			// written as a literal, and is sent as a one-character fixed-length string.
			String kodWykszt = KPEnumRozszerzenia.DajKod(RodzajWyksztalceniaEnum.GLOWNE);
			// True when at least one such row exists; several main records still give true.
			return baza.PolDajInt(
				sql,
				nrEwid, DbType.Int32, 4,
				kodWykszt, DbType.AnsiStringFixedLength, 1) > 0;			
		}

		/// <summary>Sprawdza czy istnieje dany kod zawodu</summary>
		public static Boolean CzyIstniejeKodZawodu(String kodZawodu)
		{
			// Checks whether any record in the table uses the code, with no filter on person.
			String sql =
@"SELECT COUNT(*)
FROM KPKOPWykszt
WHERE KodZawoduWyucz = @0";
			// kodZawodu must not be null, because its Length is read before the query runs and
			// would throw NullReferenceException.
			return baza.PolDajInt(
				sql,
				kodZawodu, DbType.AnsiString, kodZawodu.Length) > 0;
		}

		/// <summary>Sprawdza czy istnieje dany kod wykształcenia</summary>
		public static Boolean CzyIstniejeKodWykszt(String kodWykszt)
		{
			// Same check as CzyIstniejeKodZawodu, applied to the KodWykszt column.
			String sql =
@"SELECT COUNT(*)
FROM KPKOPWykszt
WHERE KodWykszt = @0";
			// kodWykszt must not be null, for the same reason as in CzyIstniejeKodZawodu.
			return baza.PolDajInt(
				sql,
				kodWykszt, DbType.AnsiString, kodWykszt.Length) > 0;
		}

		/// <summary>Zwraca dane wykształcenia dla zatrudnienia dla danego pracownika</summary>
		public static Boolean DajDaneWyksztalcenia(int nrEwid, out String kodWykszt, out String tytulNaukowy, out String kodZawoduWyucz)
		{
			// The CASE maps GlowneRownol 'G' to '0' and everything else, null included, to '1'.
			// Sorting that ascending puts 'G' rows first, then the latest DataUkonczenia. Example:
			// a 'G' row finished 2005 wins over a non-'G' row finished 2012, and among two 'G'
			// rows the later one wins.
			String sql =
@"SELECT Top(1) KodWykszt, TytulNaukowy, KodZawoduWyucz, CASE WHEN GlowneRownol = 'G' THEN '0' ELSE '1' END AS GlowneRownolNr
FROM KPKOPWykszt
WHERE NrEwid = @0
ORDER BY GlowneRownolNr ASC, DataUkonczenia DESC";
			// "Tabela" is only the name given to the returned DataTable.
			DataTable tabela = baza.PolDajDT_DA(sql, "Tabela", nrEwid, DbType.Int32, 4);
			// The out parameters are set to String.Empty first, so a caller gets empty strings,
			// not null, when the person has no rows.
			kodWykszt = String.Empty;
			tytulNaukowy = String.Empty;
			kodZawoduWyucz = String.Empty;
			Boolean istniejeWykszt = false;
			// Top(1) returns at most one row, so this branch takes either nothing or the single
			// chosen record.
			if (tabela.Rows.Count > 0)
			{
				DataRow wiersz = tabela.Rows[0];
				// A NULL in any of these three columns of the chosen row comes back as DBNull, not
				// as null, and ToString turns it into an empty string.
				kodWykszt = wiersz[0].ToString();
				// Columns are read by position, matching the order of the select list.
				tytulNaukowy = wiersz[1].ToString();
				kodZawoduWyucz = wiersz[2].ToString();
				istniejeWykszt = true;
			}
			// True only when a row was found, even if all three values in it came back empty.
			return istniejeWykszt;
		}

		/// <summary>Modyfikuje obiekt w tabeli KPKOPWykszt w bazie danych według poprzednich wartości klucza</summary>
		public Boolean Modyfikuj(Char poprzednieGlowneRownol, DateTime poprzedniaDataUkonczenia)
		{	
			// Parameters @0–@16 match the other Modyfikuj. The where clause instead uses the
			// current nrEwid with the previous GlowneRownol and DataUkonczenia, so these two key
			// parts can be changed while NrEwid cannot. Example: to move a record's
			// DataUkonczenia, set the new date on the object and pass the old date as
			// poprzedniaDataUkonczenia.
			baza.PolBezW("update KPKOPWykszt set NrEwid=@0, GlowneRownol=@1, DataUkonczenia=@2, DataRozpoczecia=@3, NazwaSzkoly=@4, " + 
				"TytulNaukowy=@5, NtSwiadectwa=@6, DataDokum=@7, KodWykszt=@8, UkonczoneWTerminie=@9, " + 
				"TrybNauki=@10, TypSzkoly=@11, LataStazUrlop=@12, KodZawoduWyucz=@13, KodSpecjalizacji=@14, " + 
				"CzyZawodWykonywany=@15, Oper=@16, DataCzas=GetDate() " + 
				"where NrEwid=@17 and GlowneRownol=@18 and DataUkonczenia=@19",
				nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4,
				glowneRownol == null ? DBNull.Value : (object)glowneRownol,  DbType.StringFixedLength, glowneRownol == null ? 1:1,
				dataUkonczenia == null ? DBNull.Value : (object)dataUkonczenia,  DbType.DateTime, dataUkonczenia == null ? 1:4,
				dataRozpoczecia == null ? DBNull.Value : (object)dataRozpoczecia,  DbType.DateTime, dataRozpoczecia == null ? 1:4,
				nazwaSzkoly == null ? DBNull.Value : (object)nazwaSzkoly,  DbType.AnsiString, nazwaSzkoly == null ? 1:nazwaSzkoly.Length,
				tytulNaukowy == null ? DBNull.Value : (object)tytulNaukowy,  DbType.AnsiString, tytulNaukowy == null ? 1:tytulNaukowy.Length,
				ntSwiadectwa == null ? DBNull.Value : (object)ntSwiadectwa,  DbType.AnsiString, ntSwiadectwa == null ? 1:ntSwiadectwa.Length,
				dataDokum == null ? DBNull.Value : (object)dataDokum,  DbType.DateTime, dataDokum == null ? 1:4,
				kodWykszt == null ? DBNull.Value : (object)kodWykszt,  DbType.AnsiString, kodWykszt == null ? 1:kodWykszt.Length,
				ukonczoneWTerminie == null ? DBNull.Value : (object)ukonczoneWTerminie,  DbType.Boolean, ukonczoneWTerminie == null ? 1:1,
				trybNauki == null ? DBNull.Value : (object)trybNauki,  DbType.StringFixedLength, trybNauki == null ? 1:1,
				typSzkoly == null ? DBNull.Value : (object)typSzkoly,  DbType.AnsiString, typSzkoly == null ? 1:typSzkoly.Length,
				lataStazUrlop == null ? DBNull.Value : (object)lataStazUrlop,  DbType.Int16, lataStazUrlop == null ? 1:2,
				kodZawoduWyucz == null ? DBNull.Value : (object)kodZawoduWyucz,  DbType.AnsiString, kodZawoduWyucz == null ? 1:kodZawoduWyucz.Length,
				kodSpecjalizacji == null ? DBNull.Value : (object)kodSpecjalizacji,  DbType.AnsiString, kodSpecjalizacji == null ? 1:kodSpecjalizacji.Length,
				czyZawodWykonywany == null ? DBNull.Value : (object)czyZawodWykonywany,  DbType.Boolean, czyZawodWykonywany == null ? 1:1,
				upr.Login,  DbType.AnsiString, upr.Login.Length,
				nrEwid == null ? DBNull.Value : (object)nrEwid,  DbType.Int32, nrEwid == null ? 1:4,
				poprzednieGlowneRownol,  DbType.StringFixedLength, 1,
				poprzedniaDataUkonczenia,  DbType.DateTime, 4);
			// Returns true unconditionally, including when no row had the previous key.
			return true;
		}
   }
}
