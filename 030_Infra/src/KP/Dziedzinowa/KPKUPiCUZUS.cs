/*
 * Reads and writes rows of the KPKUPiCUZUS table, which records insurance periods per contract,
 * and loads filtered sets of them for ZUS exports and reports. Every database call goes through
 * the static baza handle, and Modyfikuj and Usun also read the login from the static upr. SetBaza,
 * and SetUprawnienia where a login is needed, must therefore run before any other member is used.
 * Single-row reads map a DataRow to an object through DataRow2KPKUPiCUZUS. Inserts, updates and
 * deletes send the object's fields as typed parameters. The export and report methods fill named
 * tables of a caller-supplied DataSet and return that same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Narzedzia;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.KP.Parametry_zus;
using Infra.KP.Ksiegowanie;
using Infra.Raporty;
using Infra.KP.ListyPlac;
using Infra.KP.ExportZUS;
using Wydruki;

namespace Infra.KP.Dziedzinowa
{ 
	[InitDb, InitUpr]
	public class KPKUPiCUZUS : IKlasaDziedzinowa
	{

        //PK:

        public char? typUmowy;
        /// <summary>
        /// Together with typUmowy above, nrEwid, nrUmowy, kodUbZUS and okresOd form the five-column
        /// key. DajWszystko sets these as the DataTable primary key, and DajObiekt, CzyIstnieje,
        /// Modyfikuj, Usun and SzukajPozWDT all match on exactly these five values.
        /// </summary>
        public int? nrEwid;
        public string nrUmowy;
        public string kodUbZUS;
        /// <summary>
        /// Start of the period. The date queries below treat a row as in force on a date d when
        /// OkresOd &lt;= d and OkresDo is either NULL or &gt;= d, so a NULL okresDo means the
        /// period is still open.
        /// </summary>
        public DateTime? okresOd;

        //Pozostałe:

        public DateTime? okresDo;
        /// <summary>
        /// The char? fields are sent as one-character fixed-length parameters. DataRow2KPKUPiCUZUS
        /// reads them back as the first character of the column text, so an empty or NULL column
        /// becomes null.
        /// </summary>
        public char? statusUb;
        public string kodNFZ;             
        /// <summary>
        /// The ZUS export and report queries filter this column on the literal values 'P' or 'D'.
        /// </summary>
        public char? ubPodstDodat;
        /// <summary>
        /// The queries filter this column on the literals '0' and '1'. Like the other char fields,
        /// it is sent as a one-character value.
        /// </summary>
        public char? ubezpieczPrzerwa;
        public DateTime? dataDokZglosz;   //Data dokumentu zgłoszenia 
        public DateTime? dataDokWyrej;    //Data dokumentu wyrejestrowania
        public string kodZUSPrzerwy; 
        public string kodAbsUbDodat;    
        public string opisPrzyczynyUbDod;
        /// <summary>
        /// Dopisz and Modyfikuj do not send this field. They write upr.Login into Oper instead, so
        /// setting oper on the object does not change what is stored.
        /// </summary>
        public string oper;
        /// <summary>
        /// The value in the database comes from the server's GetDate() on insert and update. This
        /// field only reflects what was read back or what Usun assigns in memory.
        /// </summary>
        public DateTime? dataCzas;
        
        /// <summary>
        /// Shared by all instances and static methods. It stays null until SetBaza is called, and
        /// every query dereferences it.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Read for its Login by Dopisz, Modyfikuj and Usun. Dopisz tolerates null, but Modyfikuj
        /// and Usun do not.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Replaces the handle for the whole process. Calls made afterwards, including on objects
        /// created earlier, use the new handle.
        /// </summary>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Like SetBaza, this is process-wide. The login taken from it is stamped into the Oper
        /// column on every write.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }


        /// <summary>
        /// Copies all seventeen values into the fields as given, without validation. Null is
        /// allowed for any of them and turns into DBNull.Value when written.
        /// </summary>
        public KPKUPiCUZUS( char? typUmowy, int? nrEwid, string nrUmowy, string kodUbZUS, DateTime? okresOd, DateTime? okresDo, char? statusUb, string kodNFZ, char? ubPodstDodat, char? ubezpieczPrzerwa, DateTime? dataDokZglosz, DateTime? dataDokWyrej, string kodZUSPrzerwy, string kodAbsUbDodat, string opisPrzyczynyUbDod, string oper, DateTime? dataCzas)
		{
			this.typUmowy = typUmowy;
			this.nrEwid = nrEwid;
			this.nrUmowy = nrUmowy;
			this.kodUbZUS = kodUbZUS;
			this.okresOd = okresOd;
			this.okresDo = okresDo;
			this.statusUb = statusUb;
			this.kodNFZ = kodNFZ;
			this.ubPodstDodat = ubPodstDodat;
			this.ubezpieczPrzerwa = ubezpieczPrzerwa;
			this.dataDokZglosz = dataDokZglosz;
			this.dataDokWyrej = dataDokWyrej;
			this.kodZUSPrzerwy = kodZUSPrzerwy;
			this.kodAbsUbDodat = kodAbsUbDodat;
			this.opisPrzyczynyUbDod = opisPrzyczynyUbDod;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Used by DataRow2KPKUPiCUZUS, which fills the fields one by one afterwards. All fields
		/// start as null.
		/// </summary>
		public KPKUPiCUZUS()
		{
		}


		//WSTAWIANIE W DATA TABLE
		public static DataSet DajWszystko(DataSet ds) 
		{
			// Loads every row of the table into ds under the table name KPKUPiCUZUS, with no
			// filter.
			baza.PolDajDS_DA("select typUmowy, nrEwid, nrUmowy, kodUbZUS, okresOd, okresDo, statusUb, kodNFZ, ubPodstDodat, ubezpieczPrzerwa, dataDokZglosz, dataDokWyrej, kodZUSPrzerwy, kodAbsUbDodat, opisPrzyczynyUbDod, oper, dataCzas from KPKUPiCUZUS", "KPKUPiCUZUS", ds);
			// The select uses lower-case column names while these lookups use capitalised ones.
			// DataColumnCollection falls back to a case-insensitive match, so the same columns are
			// found. Setting a primary key makes the DataTable enforce unique, non-null values in
			// these five columns, and it throws if the loaded rows break that.
			ds.Tables["KPKUPiCUZUS"].PrimaryKey = new DataColumn[] { ds.Tables["KPKUPiCUZUS"].Columns["TypUmowy"], ds.Tables["KPKUPiCUZUS"].Columns["NrEwid"], ds.Tables["KPKUPiCUZUS"].Columns["NrUmowy"], ds.Tables["KPKUPiCUZUS"].Columns["KodUbZUS"], ds.Tables["KPKUPiCUZUS"].Columns["OkresOd"] };
			// Returns the same DataSet that was passed in, now holding the filled table.
			return ds;
		}

		//POBIERANIE POJEDYNCZEGO OBIEKTU
		public static KPKUPiCUZUS DajObiekt(char? typUmowy, int? nrEwid, string nrUmowy, string kodUbZUS, DateTime? okresOd)
		{
			// A null key value is sent as DBNull.Value with size 1. A string's size is its length
			// and an int or date uses 4. For example, nrUmowy "A/12" is sent as AnsiString with
			// size 4.
			DataTable dt = baza.PolDajDT_DA("select typUmowy, nrEwid, nrUmowy, kodUbZUS, okresOd, okresDo, statusUb, kodNFZ, ubPodstDodat, ubezpieczPrzerwa, dataDokZglosz, dataDokWyrej, kodZUSPrzerwy, kodAbsUbDodat, opisPrzyczynyUbDod, oper, dataCzas from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd=@4", (typUmowy == null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy==null?1:1), (nrEwid == null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4), (object) nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length), (object) kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length), (okresOd==null ? (object)DBNull.Value : (object)okresOd), DbType.DateTime, (okresOd == null ? 1 : 4));
            KPKUPiCUZUS kKPKUPiCUZUS = null;
            // Only the first row is mapped. With the full five-column key there should be at most
            // one. When nothing matches, the method returns null.
            if (dt.Rows.Count > 0) kKPKUPiCUZUS=DataRow2KPKUPiCUZUS(dt.Rows[0]);
            return kKPKUPiCUZUS;
        }

         //WYSZUKIWANIE WIERSZY PO KTÓREJŚ KOLUMNIE
        public static DataTable DajWierszeNrEwid(char typUmowy, int nrEwid, string nrUmowy, bool sortPoOkresOd) 
        {
            // Returns all insurance periods of one contract as a raw DataTable with every column.
            // nrUmowy must not be null because its Length is read for the parameter size.
            string zapytanie = "select * from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2";
            // With sorting on, the newest OkresOd comes first. Without it, the row order is
            // whatever the database returns.
            if (sortPoOkresOd) zapytanie += " order by okresOd desc";
            return baza.PolDajDT_DA(zapytanie, typUmowy, DbType.StringFixedLength, 1, nrEwid, DbType.Int32, 32, nrUmowy, DbType.AnsiString, nrUmowy.Length);
        }

        public static DataTable DajWierszeNrEwidUbPodstDodat(char typUmowy, int nrEwid, string nrUmowy, char ubPodstDodat, bool sortPoOkresOd)
        {
            string zapytanie = "select * from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 and UbPodstDodat = @3";
            if (sortPoOkresOd) zapytanie += " order by okresOd desc";
            return baza.PolDajDT_DA(zapytanie, 
                typUmowy, DbType.StringFixedLength, 1, 
                nrEwid, DbType.Int32, 32, 
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                ubPodstDodat, DbType.AnsiStringFixedLength, 1
            );
        }

        /// <summary>
        /// Maps every period of one contract that has the given ZUS code into objects. nrUmowy must
        /// not be null.
        /// </summary>
        public static KPKUPiCUZUS[] DajWierszeNrEwidTytUbZUS(char typUmowy, int nrEwid, string nrUmowy, string kodUbZUS)
        {
            DataTable dt = baza.PolDajDT_DA("select * from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND KodUbZUS=@3", typUmowy, DbType.StringFixedLength, 1, nrEwid, DbType.Int32, 32,
                nrUmowy, DbType.AnsiString, nrUmowy.Length, (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length));
            List<KPKUPiCUZUS> list = new List<KPKUPiCUZUS>();
			foreach (DataRow dr in dt.Rows)
			{
                list.Add(DataRow2KPKUPiCUZUS(dr));
			}
            // An empty result gives null, not an empty array, so callers must check for null
            // before reading Length or looping.
            if (list.Count > 0) return list.ToArray();
            else return null;
        }

        /// <summary>
        /// Searches across all contracts and contract types of one person, matching only NrEwid and
        /// KodUbZUS. Like the method above, it returns null instead of an empty array.
        /// </summary>
        public static KPKUPiCUZUS[] DajUmowyNrEwidTytUbZUS(int nrEwid, string kodUbZUS)
        {
            DataTable dt = baza.PolDajDT_DA("select * from KPKUPiCUZUS where NrEwid=@0 AND KodUbZUS=@1", nrEwid, DbType.Int32, 32,
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length));

            List<KPKUPiCUZUS> list = new List<KPKUPiCUZUS>();
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(DataRow2KPKUPiCUZUS(dr));
            }
            if (list.Count > 0) return list.ToArray();
            else return null;
        }

        //SPRAWDZANIE CZY ISTNIEJE
        public static bool CzyIstnieje(char? typUmowy, int? nrEwid, string nrUmowy, string kodUbZUS, DateTime? okresOd)
		{
            // Counts rows with the exact five-column key and reports whether the count is at least
            // one. It does not load the row.
            return 0 < baza.PolDajInt("select count(*) from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd=@4", (typUmowy == null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy==null?1:1), (nrEwid == null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4), 
                (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length), (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length), (okresOd==null ? (object)DBNull.Value : (object)okresOd), DbType.DateTime, (okresOd == null ? 1 : 4));     
        }
        
        //DOPISYWANIE DO BAZY
        public bool Dopisz()
		{
            // OkresDo through OpisPrzyczynyUbDod are sent from the fields. DataCzas is always the
            // server's GetDate(), and Oper (@15) is the current login. When upr is null, Oper is a
            // single space with size 1.
            baza.PolBezW("insert into KPKUPiCUZUS(TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, OkresDo, StatusUb, KodNFZ, UbPodstDodat, UbezpieczPrzerwa, DataDokZglosz, DataDokWyrej, KodZUSPrzerwy, KodAbsUbDodat, OpisPrzyczynyUbDod, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())", 
                (typUmowy==null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy==null?1:1), 
                (nrEwid==null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid==null?1:4), 
                (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length), 
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length), 
                (okresOd==null ? (object)DBNull.Value : (object)okresOd), DbType.DateTime, (okresOd==null?1:4),
                (okresDo==null ? (object)DBNull.Value : (object)okresDo), DbType.DateTime, (okresDo==null?1:4),
                (statusUb==null ? (object) DBNull.Value : (object) statusUb), DbType.StringFixedLength, (statusUb==null?1:1),
                (object)kodNFZ ?? DBNull.Value, DbType.AnsiString, (kodNFZ == null ? 1 : kodNFZ.Length), 
                (ubPodstDodat==null?(object)DBNull.Value:(object)ubPodstDodat), DbType.StringFixedLength, (ubPodstDodat==null?1:1),
                (ubezpieczPrzerwa==null?(object)DBNull.Value:(object)ubezpieczPrzerwa), DbType.StringFixedLength, (ubezpieczPrzerwa==null?1:1),
                (dataDokZglosz==null?(object)DBNull.Value:(object)dataDokZglosz), DbType.DateTime, (dataDokZglosz==null?1:4),
                (dataDokWyrej==null?(object)DBNull.Value:(object)dataDokWyrej), DbType.DateTime, (dataDokWyrej==null?1:4),
                (object)kodZUSPrzerwy??DBNull.Value, DbType.AnsiString, (kodZUSPrzerwy==null?1:kodZUSPrzerwy.Length),
                (object)kodAbsUbDodat??DBNull.Value, DbType.AnsiString, (kodAbsUbDodat==null?1:kodAbsUbDodat.Length),            
                (object)opisPrzyczynyUbDod??DBNull.Value, DbType.AnsiString, (opisPrzyczynyUbDod==null?1:opisPrzyczynyUbDod.Length),
                ((object)upr==null?" ":upr.Login), DbType.AnsiString, ((object)upr==null?1:upr.Login.Length)
                    );
           // The method has no false path: it returns true after PolBezW runs, and any failure can
           // only reach the caller as an exception.
           return true;
		}
		
		//MODYFIKOWANIE WIERSZA W BAZIE
        public bool Modyfikuj()
		{
            // The SET list rewrites the key columns too. Both they and the WHERE clause (@16 to
            // @20) are fed from the same fields, so the key is matched and rewritten unchanged.
            // For example, to move a row to a new okresOd it must be deleted and inserted again.
            // upr must be set because upr.Login is read without a null check.
            baza.PolBezW("update KPKUPiCUZUS set TypUmowy=@0, NrEwid=@1, NrUmowy=@2, KodUbZUS=@3, OkresOd=@4, OkresDo=@5, StatusUb=@6, KodNFZ=@7, UbPodstDodat=@8, UbezpieczPrzerwa=@9, DataDokZglosz=@10, DataDokWyrej=@11, KodZUSPrzerwy=@12, KodAbsUbDodat=@13, OpisPrzyczynyUbDod=@14, Oper=@15, DataCzas=GetDate() where TypUmowy=@16 and NrEwid=@17 and NrUmowy=@18 and KodUbZUS=@19 and OkresOd=@20",
                (typUmowy==null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy==null?1:1),
                (nrEwid==null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid==null?1:4),
                (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length),
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length),
                (okresOd==null ? (object)DBNull.Value : (object)okresOd), DbType.DateTime, (okresOd==null?1:4),
                (okresDo==null ? (object)DBNull.Value : (object)okresDo), DbType.DateTime, (okresDo==null?1:4),
                (statusUb==null ? (object) DBNull.Value : (object) statusUb), DbType.StringFixedLength, (statusUb==null?1:1),
                (object)kodNFZ??DBNull.Value, DbType.AnsiString, (kodNFZ == null ? 1 : kodNFZ.Length),
                (ubPodstDodat==null?(object)DBNull.Value:(object)ubPodstDodat), DbType.StringFixedLength, (ubPodstDodat==null?1:1),
                (ubezpieczPrzerwa==null?(object)DBNull.Value:(object)ubezpieczPrzerwa), DbType.StringFixedLength, (ubezpieczPrzerwa==null?1:1),
                (dataDokZglosz==null?(object)DBNull.Value:(object)dataDokZglosz), DbType.DateTime, (dataDokZglosz==null?1:4),
                (dataDokWyrej==null?(object)DBNull.Value:(object)dataDokWyrej), DbType.DateTime, (dataDokWyrej==null?1:4),
                (object)kodZUSPrzerwy??DBNull.Value, DbType.AnsiString, (kodZUSPrzerwy==null?1:kodZUSPrzerwy.Length),
                (object)kodAbsUbDodat??DBNull.Value, DbType.AnsiString, (kodAbsUbDodat==null?1:kodAbsUbDodat.Length),
                (object)opisPrzyczynyUbDod??DBNull.Value, DbType.AnsiString, (opisPrzyczynyUbDod==null?1:opisPrzyczynyUbDod.Length),
                upr.Login, DbType.AnsiString, upr.Login.Length,
                (typUmowy==null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy==null?1:1),
                (nrEwid==null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid==null?1:4),
                (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length),
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length),
                (okresOd==null ? (object)DBNull.Value : (object)okresOd), DbType.DateTime, (okresOd==null?1:4)
                ); 
            // Always returns true, just as Dopisz does.
            return true;
        }

        //USUWANIE WIERSZA Z BAZY
        public bool Usun()
		{
            // Opens the connection and a transaction so that the update and delete below are
            // committed or rolled back together.
            baza.OtworzPolaczenie();
            // t is the value returned by OtworzTransakcje. Only when it is true does this method
            // end the transaction and close the connection. Otherwise both are left for the caller
            // to finish.
            bool t = baza.OtworzTransakcje();
            // These assignments only change the object in memory. Modyfikuj sends upr.Login and
            // GetDate() itself.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // Stamps the current login and server time into the row inside the transaction.
                // The row being deleted therefore carries that stamp for the duration of the
                // transaction before the delete removes it.
                this.Modyfikuj();
                // Deletes by the same five-column key that Modyfikuj matched. If the object's key
                // fields were changed after loading, a different row, or none, is affected.
                baza.PolBezW("delete from KPKUPiCUZUS where TypUmowy=@0 and NrEwid=@1 and NrUmowy=@2 and KodUbZUS=@3 and OkresOd=@4 ",
                    (typUmowy==null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy==null?1:1),
                    (nrEwid==null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid==null?1:4),
                    (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length),
                    (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length),
                    (okresOd==null ? (object)DBNull.Value : (object)okresOd), DbType.DateTime, (okresOd==null?1:4)
                );
                // Commits and closes only when this call opened the transaction (t true).
                if (t) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // On any failure, rolls back when t is true, so the audit update above is undone
                // together with the delete. The exception is then thrown again to the caller.
                if (t) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }
			
		//PRZEPISANIE WIERSZA DataRow DO OBIEKTU KPKUPiCUZUS
        public static KPKUPiCUZUS DataRow2KPKUPiCUZUS(DataRow dr)
		{
                // Any failure outside the per-field handlers makes the whole method return null,
                // so callers can get null both for an empty query and for a row that could not be
                // read.
                try
                {
                    // Each field is read in its own try block, so one bad or missing column leaves
                    // that field null without stopping the others.
                    KPKUPiCUZUS Z = new KPKUPiCUZUS();
                    // A char column becomes its first character, so "1" gives '1'.
                    // DBNull.ToString() is an empty string, so indexing [0] throws and the catch
                    // sets null.
                    try { Z.typUmowy = dr["TypUmowy"].ToString()[0]; } catch { Z.typUmowy=null; } 
                    // int.Parse on the text of the column. A NULL column gives "", which throws
                    // and leaves nrEwid null.
                    try { Z.nrEwid = int.Parse(dr["NrEwid"].ToString()); } catch { Z.nrEwid=null; } 
                    // String columns keep their text as is and become null only for DBNull. The
                    // empty catch leaves the default null when the column is missing.
                    try { Z.nrUmowy = (dr.IsNull("NrUmowy")) ? null : dr["NrUmowy"].ToString(); } catch { }
                    try { Z.kodUbZUS = (dr.IsNull("KodUbZUS")) ? null : dr["KodUbZUS"].ToString(); } catch { }
                    // Dates round-trip through ToString and DateTime.Parse, both using the current
                    // culture. A NULL date gives "", which fails to parse and yields null.
                    try { Z.okresOd = DateTime.Parse(dr["OkresOd"].ToString()); } catch { Z.okresOd = null; }
                    try { Z.okresDo = DateTime.Parse(dr["OkresDo"].ToString()); } catch { Z.okresDo = null; }
                    try { Z.statusUb = dr["StatusUb"].ToString()[0]; } catch { Z.statusUb=null; }
                    try { Z.kodNFZ = (dr.IsNull("KodNFZ")) ? null : dr["KodNFZ"].ToString(); } catch { }
                    try { Z.ubPodstDodat = dr["UbPodstDodat"].ToString()[0]; } catch { Z.ubPodstDodat=null; }
                    try { Z.ubezpieczPrzerwa = dr["UbezpieczPrzerwa"].ToString()[0]; } catch { Z.ubezpieczPrzerwa=null; }
                    try { Z.dataDokZglosz = DateTime.Parse(dr["DataDokZglosz"].ToString()); } catch { Z.dataDokZglosz = null; }
                    try { Z.dataDokWyrej = DateTime.Parse(dr["DataDokWyrej"].ToString()); } catch { Z.dataDokWyrej = null; }
                    try { Z.kodZUSPrzerwy = (dr.IsNull("KodZUSPrzerwy")) ? null : dr["KodZUSPrzerwy"].ToString(); } catch { }
                    try { Z.kodAbsUbDodat = (dr.IsNull("KodAbsUbDodat")) ? null : dr["KodAbsUbDodat"].ToString(); } catch { }
                    try { Z.opisPrzyczynyUbDod = (dr.IsNull("OpisPrzyczynyUbDod")) ? null : dr["OpisPrzyczynyUbDod"].ToString(); } catch { }
                    try  { Z.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); } catch { }
                    // DataCzas is read like the other dates, so a row written by Dopisz gets the
                    // server time of that insert.
                    try { Z.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { Z.dataCzas = null; }
                    return Z;
                }
                catch { return null; };
        }

        //ZNAJDOWANIE INDEKSU WIERSZA W DATATABLE KPKUPiCUZUS PO PK
        public static int SzukajPozWDT(KPKUPiCUZUS x, DataTable dt)
        {
            // A null object always gives -1, even on an empty table.
            if (x != null)
            {
                int i = 0;
                // Linear scan comparing the text form of each key column with the object's value.
                // Because of short-circuit evaluation, x.nrUmowy.ToString() and
                // x.kodUbZUS.ToString() run only once the earlier columns match. A null nrUmowy or
                // kodUbZUS then throws NullReferenceException. Dates match when both sides print
                // the same under the current culture.
                while (i < dt.Rows.Count && (dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString() || 
                    dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["NrUmowy"].ToString() != x.nrUmowy.ToString() ||
                    dt.Rows[i]["KodUbZUS"].ToString() != x.kodUbZUS.ToString() || dt.Rows[i]["OkresOd"].ToString() != x.okresOd.ToString()))
                    i++;
                // Returns the zero-based index of the first matching row, or -1 when the scan
                // reached the end.
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

		//ZNAJDOWANIE WIERSZA W DATATABLE KPKUPiCUZUS PO DOWOLNEJ KOLUMNIE
        public static KPKUPiCUZUS SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Compares the text of the named column in each row with wartKolumny and maps the
            // first match. An unknown column name throws inside the try and ends as null, just
            // like no match.
            try{
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                return DataRow2KPKUPiCUZUS(dt.Rows[i]);
            }catch{ return null; }
        }
       
        //#################### I_ - F-CJE INTERFEJSU ##################################################################
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        /// <summary>
        /// These interface members ignore klucz and return fixed values: null, false, and an empty
        /// string from each of the last two.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return ""; }

		//SPRAWDZANIE CZY ISTNIEJE UB1, OLD, UBW, ITP./
        public static bool CzyWystepujeKodUb(string kodUbZUS)
        {
            // True when any row of the table, across all people and contracts, uses the given ZUS
            // code.
            return 0 < baza.PolDajInt("select count(*) from KPKUPiCUZUS where KodUbZUS=@0 ", 
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length));
        }

     	//SPRAWDZANIE CZY ISTNIEJE UBPD = [P,D,B,-] DLA UMOWY
        public static bool CzyIstniejeUbPodstDodatDlaUmowy(char? typUmowy, int? nrEwid, string nrUmowy, string ubPodstDodat)
        {
            // Here ubPodstDodat is a string rather than a char, sent with its own length as size.
            // Passing "P" matches rows where the column is 'P'.
            return 0 < baza.PolDajInt("select count(*) from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND ubPodstDodat=@3",
                (typUmowy == null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy == null ? 1 : 1), 
                (nrEwid == null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4),
                (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length),
                (object)ubPodstDodat ?? DBNull.Value, DbType.AnsiString, (ubPodstDodat == null ? 1 : ubPodstDodat.Length)
            );
        }

		//POBIERANIE NAJSTARSZEGO OBIEKTU LISTY UB. DLA UMOWY P/D
        public static KPKUPiCUZUS DajObiektNajstarszyDlaUmoway(char? typUmowy, int? nrEwid, string nrUmowy, string ubPodstDodat, DateTime? dataZmiany)
        {
            // Keeps rows that start on or before dataZmiany and orders them by OkresOd ascending.
            // Taking the first row therefore gives the earliest start. For example, with periods
            // starting in January, April and September and dataZmiany in May, the January row is
            // returned.
            DataTable dt = baza.PolDajDT_DA("select typUmowy, nrEwid, nrUmowy, kodUbZUS, okresOd, okresDo, statusUb, kodNFZ, ubPodstDodat, ubezpieczPrzerwa, dataDokZglosz, dataDokWyrej, kodZUSPrzerwy, kodAbsUbDodat, opisPrzyczynyUbDod, oper, dataCzas from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND ubPodstDodat=@3 AND okresOd<=@4 order by okresOd",
                (typUmowy == null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy == null ? 1 : 1),
                (nrEwid == null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4),
                (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length),
                (object)ubPodstDodat ?? DBNull.Value, DbType.AnsiString, (ubPodstDodat == null ? 1 : ubPodstDodat.Length),
                (dataZmiany == null ? (object)DBNull.Value : (object)dataZmiany), DbType.DateTime, (dataZmiany == null ? 1 : 4));

            KPKUPiCUZUS kKPKUPiCUZUS = null;
            // Returns null when no row starts on or before dataZmiany.
            if (dt.Rows.Count > 0) kKPKUPiCUZUS = DataRow2KPKUPiCUZUS(dt.Rows[0]);
            return kKPKUPiCUZUS;
        }

        //POBIERANIE NAJMŁODSZEGO OBIEKTU LISTY UB. DLA UMOWY
        public static KPKUPiCUZUS DajObiektNajmłodszyDlaUmoway(char? typUmowy, int? nrEwid, string nrUmowy, string ubPodstDodat, DateTime? dataZmiany = default, string kodUbZus = "")
        {
            // The default of a DateTime? parameter is null, so a call without a date uses 31
            // December of the current year as the cutoff. Every period starting in the current
            // year or earlier is then eligible.
            if (dataZmiany == null) dataZmiany = new DateTime(DateTime.Now.Year, 12, 31);
            List<object> parametry = new List<object> {
                (typUmowy == null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy == null ? 1 : 1),
                (nrEwid == null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4),
                (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length),
                (object)ubPodstDodat ?? DBNull.Value, DbType.AnsiString, (ubPodstDodat == null ? 1 : ubPodstDodat.Length),
                (dataZmiany == null ? (object)DBNull.Value : (object)dataZmiany), DbType.DateTime, (dataZmiany == null ? 1 : 4)
            };
            // The ZUS code is an optional fifth filter bound to @5. The triple is appended only
            // when kodUbZus is non-empty, which matches the SQL text built on the next line.
            if (!string.IsNullOrEmpty(kodUbZus)) parametry.AddRange(new object[] { kodUbZus, DbType.AnsiString, kodUbZus.Length });
            // Descending order makes the first row the period with the latest start not after the
            // cutoff. With starts in January, April and September and a cutoff in May, the April
            // row is returned.
            DataTable dt = baza.PolDajDT_DA("select typUmowy, nrEwid, nrUmowy, kodUbZUS, okresOd, okresDo, statusUb, kodNFZ, ubPodstDodat, ubezpieczPrzerwa, dataDokZglosz, dataDokWyrej, kodZUSPrzerwy, kodAbsUbDodat, opisPrzyczynyUbDod, oper, dataCzas from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND ubPodstDodat=@3 AND okresOd<=@4 " + (string.IsNullOrEmpty(kodUbZus) ? "" : "AND kodUbZUS=@5") + " order by okresOd desc",
                parametry.ToArray()
            );

            KPKUPiCUZUS kKPKUPiCUZUS = null;
            if (dt.Rows.Count > 0) kKPKUPiCUZUS = DataRow2KPKUPiCUZUS(dt.Rows[0]);
            return kKPKUPiCUZUS;
        }

        //SPRAWDZANIE CZY ISTNIEJE OBOWIĄZUJĄCA W DACIE
      public static bool CzyIstniejeObowiazujacaWDacie(char? typUmowy, int? nrEwid, string nrUmowy, string kodUbZUS, DateTime? okresOd)
        {
            // @4 appears twice but is passed once. The same date is checked against both ends, so
            // the count covers periods in force on that date. A row from March with OkresDo NULL
            // counts for any later date.
            return 0 < baza.PolDajInt("select count(*) from KPKUPiCUZUS where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd<=@4 AND (OkresDo IS NULL OR OkresDo>=@4)",
                (typUmowy == null ? (object)DBNull.Value : (object)typUmowy), DbType.StringFixedLength, (typUmowy == null ? 1 : 1),
                (nrEwid == null ? (object)DBNull.Value : (object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4),
                (object)nrUmowy ?? DBNull.Value, DbType.AnsiString, (nrUmowy == null ? 1 : nrUmowy.Length),
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, (kodUbZUS == null ? 1 : kodUbZUS.Length),
                (okresOd == null ? (object)DBNull.Value : (object)okresOd), DbType.DateTime, (okresOd == null ? 1 : 4)
            );
        }

        //POBIERANIE OKRESÓW UBEZPIECZEŃ PRACOWNIKA Z NAZWĄ TYTUŁU UBEZPIECZENIA
        public static Infra.KP.Kadry.KPZATR.KPZATRDataSet DajWszystkoKPZATRDataSet(Infra.KP.Kadry.KPZATR.KPZATRDataSet ds, int nrEwid)
        {
            // The left join adds the title name from KPSlTytUZUS as Tytul_ubezp. Periods whose
            // code has no entry are still returned, with a NULL name. Only the person filter is
            // applied, so all of their contracts are included.
            string zapytanie = "SELECT OkUb.NrEwid, OkUb.TypUmowy, OkUb.NrUmowy, OkUb.KodUbZus, OkUb.OkresOd, OkUb.OkresDo, OkUb.StatusUb, OkUb.KodNFZ, OkUb.UbPodstDodat, OkUb.UbezpieczPrzerwa, OkUb.DataDokZglosz, OkUb.DataDokWyrej, \r\n                         OkUb.KodZUSPrzerwy, OkUb.KodAbsUbDodat, OkUb.OpisPrzyczynyUbDod, OkUb.Oper, OkUb.DataCzas, Tytuly.Nazwa Tytul_ubezp\r\n \r\n        FROM KPKUPicUZUS OkUb\r\n        LEFT OUTER JOIN KPSlTytUZUS tytuly\r\n            \t\tON tytuly.KodUbZUS = OkUb.KodUbZUS\r\n        WHERE OkUb.NrEwid = @0 ";
            // Fills the typed KPKUPiCUZUS table of the KPZATR DataSet, using the table name
            // defined by that DataSet.
            baza.PolDajDS_DA(zapytanie,
                ds.KPKUPiCUZUS.TableName, ds,
                nrEwid, DbType.Int32, 4);
            // Sets the same five-column primary key as DajWszystko. Duplicate or null key values
            // among the loaded rows would make this assignment throw.
            ds.Tables["KPKUPiCUZUS"].PrimaryKey = new DataColumn[] { ds.Tables["KPKUPiCUZUS"].Columns["TypUmowy"], ds.Tables["KPKUPiCUZUS"].Columns["NrEwid"], ds.Tables["KPKUPiCUZUS"].Columns["NrUmowy"], ds.Tables["KPKUPiCUZUS"].Columns["KodUbZUS"], ds.Tables["KPKUPiCUZUS"].Columns["OkresOd"] };
            return ds;
        }

        //POBIERANIE OKRESÓW UBEZPIECZEŃ UMOWY Z NAZWĄ TYTUŁU UBEZPIECZENIA
        public static Infra.KP.Kadry.KPZATR.KPZATRDataSet DajWszystkoKPZATRDataSet(Infra.KP.Kadry.KPZATR.KPZATRDataSet ds, int nrEwid, char typUmowy, string nrUmowy)
        {
            // The same join as the overload above, narrowed to one contract. This overload does
            // not set a primary key on the table. nrUmowy must not be null because its Length is
            // read.
            string zapytanie = "SELECT        OkUb.TypUmowy, OkUb.NrEwid, OkUb.NrUmowy, OkUb.KodUbZUS, OkUb.OkresOd, OkUb.OkresDo, OkUb.StatusUb, OkUb.KodNFZ, OkUb.UbPodstDodat, \r\n                         OkUb.UbezpieczPrzerwa, OkUb.DataDokZglosz, OkUb.DataDokWyrej, OkUb.KodZUSPrzerwy, OkUb.KodAbsUbDodat, OkUb.OpisPrzyczynyUbDod, \r\n                         OkUb.Oper, OkUb.DataCzas, tytuly.Nazwa Tytul_ubezp\r\nFROM            KPKUPiCUZUS AS OkUb LEFT OUTER JOIN\r\n                         KPSlTytUZUS AS tytuly ON tytuly.KodUbZUS = OkUb.KodUbZUS\r\nWHERE        (OkUb.NrEwid = @0) AND (OkUb.TypUmowy = @1) AND (OkUb.NrUmowy = @2)";
            try
            {
                baza.PolDajDS_DA(zapytanie,
                    ds.KPKUPiCUZUS.TableName, ds,
                    nrEwid, DbType.Int32, 4,
                    typUmowy, DbType.AnsiStringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length);
            }
            catch (Exception e)
            {
                // Rethrows to the caller. The partly filled ds is not returned in that case.
                throw e;
            }
            return ds;
        }

        //----------------------------------ZUS-----------------------------------------

        //ZUS111------------------------------------------------------------------------

        public static DSExportZus DajUmowyZaOkresDo_ExportZus111(DSExportZus ds, DateTime dataUmOd, DateTime dataUmDo, char typUmowy)
        {
            // The contract-type condition is spliced into the SQL text rather than passed as a
            // parameter. It can only be one of two fixed strings: 'P' selects TypUmowy '1', and
            // any other character selects every other type.
            string poTypUmowie = typUmowy == 'P' ? "TypUmowy = '1'" : "TypUmowy != '1'";
            // Selects 'P' periods with UbezpieczPrzerwa '0' whose OkresOd falls between the
            // bounds. Surname and first names come from XKOP rows with SySlow 'XKP', and KodUmowy
            // comes from KPKUPiC. zaznaczenie is 'TRUE' only when DataDokZglosz is still NULL, and
            // rows are ordered by surname.
            string zapytanie = " SELECT        tab.TypUmowy, tab.NrEwid, tab.NrUmowy, tab.KodUbZUS, tab.OkresOd, tab.OkresDo, tab.StatusUb, tab.KodNFZ, tab.UbPodstDodat, tab.UbezpieczPrzerwa, \r\n                         tab.DataDokZglosz, tab.DataDokWyrej, tab.KodZUSPrzerwy, tab.KodAbsUbDodat, tab.OpisPrzyczynyUbDod, tab.Nazwisko, tab.Imie1, tab.Imie2, \r\n                         tab.zaznaczenie, kpk.KodUmowy AS kodumowy \r\n                   FROM  (SELECT        OkUb.TypUmowy, OkUb.NrEwid, OkUb.NrUmowy, OkUb.KodUbZUS, OkUb.OkresOd, OkUb.OkresDo, OkUb.StatusUb, OkUb.KodNFZ, OkUb.UbPodstDodat, \r\n                         OkUb.UbezpieczPrzerwa, OkUb.DataDokZglosz, OkUb.DataDokWyrej, OkUb.KodZUSPrzerwy, OkUb.KodAbsUbDodat, OkUb.OpisPrzyczynyUbDod,\r\n                         xkop.Nazwisko AS Nazwisko, xkop.Imie1 AS Imie1, xkop.Imie2 AS Imie2,\r\n                         CASE WHEN OkUb.DataDokZglosz IS NULL THEN 'TRUE' ELSE 'FALSE' END AS zaznaczenie\r\n        \r\n                            FROM            KPKUPiCUZUS AS OkUb \r\n                            LEFT OUTER JOIN\r\n                            XKOP AS xkop ON xkop.NrEwid = OkUb.NrEwid AND xkop.SySlow = 'XKP'\r\n                            WHERE        (OkUb.OkresOd <= @0) AND (OkUb.OkresOd >=@1) AND (OkUb.UbezpieczPrzerwa = '0') AND OkUb.UbPodstDodat = 'P' AND " + poTypUmowie + " ) as tab\r\n                LEFT OUTER JOIN\r\n                         KPKUPiC AS kpk ON kpk.NrEwid = tab.NrEwid AND kpk.TypUmowy = tab.TypUmowy AND kpk.NrUmowy = tab.NrUmowy\r\n                ORDER BY tab.Nazwisko  ";
            try
            {
                // @0 is dataUmOd and caps OkresOd from above, while @1 is dataUmDo.Date and bounds
                // it from below. The first argument must therefore be the later date for any row
                // to match.
                baza.PolDajDS_DA(zapytanie,
                    ds.RetListaOsob.TableName, ds,
                    dataUmOd, DbType.DateTime, 4,
                    dataUmDo.Date, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                // Rethrows the database error to the caller.
                throw e;
            }
            return ds;
        }

        //ZUS112------------------------------------------------------------------------

        public static DSExportZus DajUmowyZaOkresDo_ExportZus112(DSExportZus ds, DateTime dataDokZgloszDo, char typUmowy)
        {
            // The same two fixed type conditions as in the ZUS111 query: 'P' gives TypUmowy '1',
            // anything else gives all other types.
            string poTypUmowie = typUmowy == 'P' ? "TypUmowy = '1'" : "TypUmowy != '1'";
            // Keeps 'P' periods with UbezpieczPrzerwa '0' that have no DataDokWyrej and either no
            // DataDokZglosz or one on or before @0. Every row gets zaznaczenie 'FALSE'. Names and
            // KodUmowy are joined the same way as in ZUS111.
            string zapytanie = "SELECT tab.TypUmowy, tab.NrEwid, tab.NrUmowy, tab.KodUbZUS, tab.OkresOd, tab.OkresDo, tab.StatusUb, tab.KodNFZ, tab.UbPodstDodat, tab.UbezpieczPrzerwa, \r\n                         tab.DataDokZglosz, tab.DataDokWyrej, tab.KodZUSPrzerwy, tab.KodAbsUbDodat, tab.OpisPrzyczynyUbDod, tab.Nazwisko, tab.Imie1, tab.Imie2, \r\n                         tab.zaznaczenie, kpk.KodUmowy AS kodumowy \r\n                  FROM  (SELECT        OkUb.TypUmowy, OkUb.NrEwid, OkUb.NrUmowy, OkUb.KodUbZUS, OkUb.OkresOd, OkUb.OkresDo, OkUb.StatusUb, OkUb.KodNFZ, OkUb.UbPodstDodat, \r\n                                       OkUb.UbezpieczPrzerwa, OkUb.DataDokZglosz, OkUb.DataDokWyrej, OkUb.KodZUSPrzerwy, OkUb.KodAbsUbDodat, OkUb.OpisPrzyczynyUbDod,\r\n                                       xkop.Nazwisko AS Nazwisko, xkop.Imie1 AS Imie1, xkop.Imie2 AS Imie2, 'FALSE' as zaznaczenie\r\n\r\n                        FROM            KPKUPiCUZUS AS OkUb \r\n                        LEFT OUTER JOIN\r\n                        XKOP AS xkop ON xkop.NrEwid = OkUb.NrEwid AND xkop.SySlow = 'XKP'\r\n                        WHERE      (OkUb.DataDokZglosz IS NULL or ((OkUb.DataDokZglosz IS NOT NULL) AND (OkUb.DataDokZglosz <= @0))) AND (OkUb.DataDokWyrej IS NULL) AND (OkUb.UbezpieczPrzerwa = '0') AND OkUb.UbPodstDodat = 'P'  AND " + poTypUmowie + " ) AS tab\r\n              LEFT OUTER JOIN\r\n                         KPKUPiC AS kpk ON kpk.NrEwid = tab.NrEwid AND kpk.TypUmowy = tab.TypUmowy AND kpk.NrUmowy = tab.NrUmowy\r\n              ORDER BY tab.Nazwisko";
            try
            {
                // Only one parameter is used, and dataDokZgloszDo is passed with its time part.
                baza.PolDajDS_DA(zapytanie,
                ds.RetListaOsob.TableName, ds,
                dataDokZgloszDo, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }

        //ZUS131------------------------------------------------------------------------

        public static DSExportZus DajUmowyZaOkresDo_ExportZus131(DSExportZus ds, DateTime dataDokZakOd, DateTime dataDokZakDo, char typUmowy)
        {
            // The condition is prefixed with uzus. because the inner query joins KPKUPiC and
            // KPKUPiCUZUS, which both have a TypUmowy column. Without the prefix the column name
            // would be ambiguous.
            string poTypUmowie = typUmowy == 'P' ? "uzus.TypUmowy = '1'" : "uzus.TypUmowy != '1'";
            // Starts from contracts in KPKUPiC whose DataZakoncz lies between @0 and @1. The join
            // is written as a left join, but the WHERE conditions on uzus columns reject unmatched
            // contracts. The outer OkresOd is replaced by a subquery giving the latest OkresOd of
            // any period of the same contract. All rows get zaznaczenie 'TRUE'.
            string zapytanie = "SELECT        kpk.TypUmowy, kpk.NrEwid, kpk.NrUmowy, kpk.PodstDodat, kpk.KodUmowy, kpk.DataUmowyOd, kpk.DataUmowyDo, kpk.DataZakoncz, kpk.KodZakoncz, \r\n                         kpk.LLMMDD, kpk.PierwszaPraca, kpk.KierunPrzyj, kpk.StatusZatrudn, kpk.PrzedmUC, kpk.NrUmSwiadPr, kpk.SkOkWyp, kpk.SkOkWypPodst, kpk.DzienWypl, \r\n                         kpk.IloscRatUC, kpk.IlMcyPowt, kpk.KodPrzych, kpk.KodUbZus, kpk.statusUb, kpk.okresDo,\r\n\r\n(SELECT (SELECT TOP (1) k3.OkresOd\r\n\tFROM KPKUPiCUZUS k3\r\n\twhere kpk.nrewid=k3.nrewid \r\n\tand kpk.TypUmowy=k3.TypUmowy\r\n\tand kpk.NrUmowy=k3.NrUmowy\r\n    \r\n\tORDER BY OkresOd DESC) ) as OkresOd,\r\n\r\nxkop.Nazwisko, xkop.Imie1, xkop.Imie2, 'TRUE' AS zaznaczenie\r\nFROM            (SELECT        KPKUPiC.TypUmowy, KPKUPiC.NrEwid, KPKUPiC.NrUmowy, KPKUPiC.PodstDodat, KPKUPiC.KodUmowy, KPKUPiC.DataUmowyOd, \r\n                                                    KPKUPiC.DataUmowyDo, KPKUPiC.DataZakoncz, KPKUPiC.KodZakoncz, KPKUPiC.LLMMDD, KPKUPiC.PierwszaPraca, KPKUPiC.KierunPrzyj, \r\n                                                    KPKUPiC.StatusZatrudn, KPKUPiC.PrzedmUC, KPKUPiC.NrUmSwiadPr, KPKUPiC.SkOkWyp, KPKUPiC.SkOkWypPodst, KPKUPiC.DzienWypl, \r\n                                                    KPKUPiC.IloscRatUC, KPKUPiC.IlMcyPowt, KPKUPiC.KodPrzych, uzus.OkresOd, uzus.okresDo, uzus.kodubzus, uzus.statusUb\r\n                          FROM            KPKUPiC LEFT OUTER JOIN\r\n                                                    KPKUPiCUZUS AS uzus ON KPKUPiC.TypUmowy = uzus.TypUmowy AND KPKUPiC.NrEwid = uzus.NrEwid AND \r\n                                                    KPKUPiC.NrUmowy = uzus.NrUmowy\r\n                          WHERE        (KPKUPiC.DataZakoncz >= @0) AND (KPKUPiC.DataZakoncz <= @1) AND (uzus.UbezpieczPrzerwa = '0') AND (uzus.UbPodstDodat = 'P') AND \r\n                                                    (uzus.OkresDo IS NULL \r\n                                                    OR (uzus.OkresDo >= @2 AND uzus.OkresDo <= @3)) AND (uzus.DataDokWyrej IS NULL)    AND " + poTypUmowie + "  ) AS kpk LEFT OUTER JOIN\r\n                         XKOP AS xkop ON xkop.NrEwid = kpk.NrEwid AND xkop.SySlow = 'XKP'\r\n\r\n   ORDER BY xkop.Nazwisko";
            try
            {
                // Four parameters: the start of the range as .Date and the end as given, once for
                // DataZakoncz (@0, @1) and again for OkresDo (@2, @3). A time part on dataDokZakDo
                // widens the upper bound to that time.
                baza.PolDajDS_DA(zapytanie,
                    ds.RetListaOsob.TableName, ds,
                    dataDokZakOd.Date, DbType.DateTime, 4,
                    dataDokZakDo, DbType.DateTime, 4,
                    dataDokZakOd.Date, DbType.DateTime, 4,
                    dataDokZakDo, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                // Rethrows the failure so the caller sees it.
                throw e;
            }
            return ds;
        }

        //ZUS132------------------------------------------------------------------------

        public static DSExportZus DajUmowyZaOkresDo_ExportZus132(DSExportZus ds, DateTime dataDokZakOd, DateTime dataDokZakDo, char typUmowy)
        {
            // The same fixed two-way type condition. It is unqualified here because the inner
            // query reads only KPKUPiCUZUS.
            string poTypUmowie = typUmowy == 'P' ? "TypUmowy = '1'" : "TypUmowy != '1'";
            // Keeps periods with DataDokWyrej set whose OkresDo falls in the range. The outer
            // WHERE then keeps only the row whose OkresDo equals the latest OkresDo among all
            // periods of the same contract. In SQL Server, ORDER BY ... DESC places NULL last, so
            // an open period does not replace a dated end. Contracts with a later period outside
            // the range are therefore dropped.
            string zapytanie = "SELECT        kpk.TypUmowy, kpk.NrEwid, kpk.NrUmowy, kpk.KodUbZUS, kpk.OkresOd, kpk.OkresDo, kpk.StatusUb, kpk.KodNFZ, kpk.UbPodstDodat, \r\n                         kpk.UbezpieczPrzerwa, kpk.DataDokZglosz, kpk.DataDokWyrej, kpk.KodZUSPrzerwy, kpk.KodAbsUbDodat, kpk.OpisPrzyczynyUbDod,\r\n                             (SELECT        (SELECT        TOP (1) OkresDo\r\n                                                          FROM            KPKUPiCUZUS AS k3\r\n                                                          WHERE        (kpk.nrewid = NrEwid) AND (kpk.TypUmowy = TypUmowy) AND (kpk.NrUmowy = NrUmowy)\r\n                                                          ORDER BY OkresDo DESC) AS Expr1) AS OkresDo, xkop.Nazwisko, xkop.Imie1, xkop.Imie2, 'FALSE' AS zaznaczenie\r\n                          FROM            (SELECT        TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, OkresDo, StatusUb, KodNFZ, UbPodstDodat, UbezpieczPrzerwa, DataDokZglosz, \r\n                                                    DataDokWyrej, KodZUSPrzerwy, KodAbsUbDodat, OpisPrzyczynyUbDod, Oper, DataCzas\r\n                          FROM            KPKUPiCUZUS\r\n                          WHERE        (OkresDo >= @0) AND (OkresDo <= @1) AND (DataDokWyrej IS NOT NULL)  AND " + poTypUmowie + "  ) AS kpk LEFT OUTER JOIN\r\n                          XKOP AS xkop ON xkop.NrEwid = kpk.NrEwid AND xkop.SySlow = 'XKP'\r\n                          WHERE        (kpk.OkresDo =\r\n                             (SELECT        (SELECT        TOP (1) OkresDo\r\n                                                          FROM            KPKUPiCUZUS AS k3\r\n                                                          WHERE        (kpk.nrewid = NrEwid) AND (kpk.TypUmowy = TypUmowy) AND (kpk.NrUmowy = NrUmowy)\r\n                                                          ORDER BY OkresDo DESC) AS Expr1))\r\n                    ORDER BY xkop.Nazwisko";
            try
            {
                // @0 is the start date truncated with .Date, and @1 is the end date with any time
                // part kept.
                baza.PolDajDS_DA(zapytanie,
                    ds.RetListaOsob.TableName, ds,
                    dataDokZakOd.Date, DbType.DateTime, 4,
                    dataDokZakDo, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }

        //-----------KOMPONENTY RAPORTÓW ZUS < DekModułuZUS < DEKLARACJE<--------------

        //KOMPONENT RAPORTÓW ZUS ZUSRaporty411------------------------------------------

        public static DSExportZus DajUmowyZaOkresDo_ExportZusRaporty411(DSExportZus ds, int nrEwid, char typUmowy, string nrUmowy, DateTime dataCiaglosci)
        {
            // Returns the 'P', UbezpieczPrzerwa '0' periods of one contract that are either open
            // and started by the date, or end on or after it. A closed period qualifies by its end
            // alone, whatever its start.
            string zapytanie = "SELECT        TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, OkresDo, StatusUb, KodNFZ, UbPodstDodat, UbezpieczPrzerwa, DataDokZglosz, DataDokWyrej, \r\n                         KodZUSPrzerwy, KodAbsUbDodat, OpisPrzyczynyUbDod, Oper, DataCzas\r\n                  FROM          KPKUPiCUZUS AS okub\r\n                  WHERE        (NrEwid = @0) AND (TypUmowy = @1) AND (NrUmowy = @2) AND (UbPodstDodat = 'P') AND (UbezpieczPrzerwa = '0')\r\n                               AND (( (OkresOd <= @3) AND (OkresDo IS NULL) ) OR (OkresDo >= @4) )";
            try
            {
                // @3 and @4 both come from dataCiaglosci. @3 is truncated with .Date and @4 keeps
                // the time, so on that day a period ending at midnight fails @4 when the argument
                // carries a later time.
                baza.PolDajDS_DA(zapytanie,
                    ds.KPKUPiCUZUS.TableName, ds,
                    nrEwid, DbType.Int32, 4,
                    typUmowy, DbType.AnsiStringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length,
                    dataCiaglosci.Date, DbType.DateTime, 4,
                    dataCiaglosci, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }

        //KOMPONENT RAPORTÓW ZUS ZUSRaporty521------------------------------------------

        public static DSExportZus DajUmowyZaOkresDo_ExportZusRaporty521(DSExportZus ds, int nrEwid, char typUmowy, string nrUmowy, DateTime dataOd, DateTime dataDo)
        {
            // TOP(1) with descending OkresOd returns the single 'P', '0' period of the contract
            // with the latest start on or before @3. At most one row is added to the table.
            string zapytanie = "SELECT       TOP(1) TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, OkresDo, StatusUb, KodNFZ, UbPodstDodat, UbezpieczPrzerwa, DataDokZglosz, DataDokWyrej, \r\n                         KodZUSPrzerwy, KodAbsUbDodat, OpisPrzyczynyUbDod, Oper, DataCzas\r\n                  FROM          KPKUPiCUZUS AS okub\r\n                  WHERE        (NrEwid = @0) AND (TypUmowy = @1) AND (NrUmowy = @2) AND (UbPodstDodat = 'P') AND (UbezpieczPrzerwa = '0')\r\n                                \r\n                                AND ( (OkresOd <= @3)  ) order by OkresOd DESC";
            try
            {
                // @3 is bound to dataDo, which the query compares against OkresOd.
                baza.PolDajDS_DA(zapytanie,
                    ds.KPKUPiCUZUS.TableName, ds,
                    nrEwid, DbType.Int32, 4,
                    typUmowy, DbType.AnsiStringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length,
                    dataDo, DbType.DateTime, 4,
                    dataOd.Date, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }

        //KOMPONENT RAPORTÓW ZUS ZUSRaporty61-------------------------------------------

        public static DSExportZus DajUmowyZaOkresDo_ExportZusRaporty61(DSExportZus ds, DateTime dataOd, DateTime dataDo)
        {
            // Selects 'D' periods with UbezpieczPrzerwa '1' that overlap the range. They start by
            // dataDo and have no end or end on or after dataOd. For example, a period running from
            // February to April overlaps a March range. All people and contracts are included.
            string zapytanie = "SELECT        TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, OkresDo, StatusUb, KodNFZ, UbPodstDodat, UbezpieczPrzerwa, DataDokZglosz, DataDokWyrej, \r\n                         KodZUSPrzerwy, KodAbsUbDodat, OpisPrzyczynyUbDod, Oper, DataCzas\r\n                  FROM          KPKUPiCUZUS AS okub\r\n                  WHERE        (UbPodstDodat = 'D') AND (UbezpieczPrzerwa = '1')\r\n                               AND ( (OkresOd <= @0) AND ((OkresDo IS NULL)  OR (OkresDo >= @1)) )";
            try
            {
                // @0 is dataDo with its time, and @1 is dataOd truncated to the date.
                baza.PolDajDS_DA(zapytanie,
                    ds.KPKUPiCUZUS.TableName, ds,
                    dataDo, DbType.DateTime, 4,
                    dataOd.Date, DbType.DateTime, 4);
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }

        //KOMPONENT RAPORTÓW ZUS ZUSRaporty_411 rca2

        public static DSExportZus DajUmowyZaOkresDo_ExportZusRaportyRCA2(DSExportZus ds, DateTime dataDo, bool formularz, DateTime? p_dataOd = null)
        {
            // Defaults the range start to the first day of dataDo's month.
            var dataOd = new DateTime(dataDo.Year, dataDo.Month, 1);
            // When p_dataOd is given, the earlier of the two dates wins. For dataDo in mid-March:
            // a p_dataOd in February moves the start back to February, and one on 10 March leaves
            // it at 1 March.
            if (p_dataOd != null) dataOd = (dataOd < p_dataOd) ? dataOd : p_dataOd.Value;

            // The single-character code is compared with != in the query, so rows with that
            // KodUbZUS are left out. Rows with a NULL KodUbZUS also drop, because != against NULL
            // is never true.
            string zapytanie, sqlWarunekKodUbZus = "_";

            // Keeps 'P', '0' periods overlapping [dataOd, dataDo] whose OkresOd equals the
            // greatest start among two candidates. One candidate is the latest open period
            // starting by dataDo, and the other is the latest period ending on or after dataOd and
            // starting by dataDo. The candidates are matched on NrEwid, TypUmowy, UbPodstDodat and
            // KodUbZUS only, not NrUmowy, so for each such group only the latest qualifying start
            // survives.
            zapytanie =
                " SELECT        TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, OkresDo, StatusUb, KodNFZ, UbPodstDodat, UbezpieczPrzerwa, DataDokZglosz, DataDokWyrej, \r\n                         KodZUSPrzerwy, KodAbsUbDodat, OpisPrzyczynyUbDod, Oper, DataCzas\r\n            FROM            KPKUPiCUZUS AS okub\r\n            WHERE        (UbezpieczPrzerwa = '0') AND (UbPodstDodat = 'P') AND (OkresOd <= @0) AND (OkresDo IS NULL OR\r\n                         OkresDo >= @1) AND (KODUBZUS != @2 )\r\n                         AND (OkresOd = (SELECT        TOP (1) OkresOd\r\n                                         FROM            (SELECT        TOP (1) OkresOd\r\n                                                            FROM            KPKUPiCUZUS AS k3\r\n                                                             WHERE        (okub.nrewid = NrEwid) AND (okub.TypUmowy = TypUmowy) AND (okub.UbPodstDodat = UbPodstDodat) AND (OkresDo IS NULL) AND (OkresOd <= @3)\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tand okub.kodubzus = KodUbZUS\r\n                                                             ORDER BY OkresOd DESC\r\n                                                         UNION\r\n                                                             SELECT        TOP (1) OkresOd\r\n                                                             FROM            KPKUPiCUZUS AS k4\r\n                                                            WHERE        (okub.nrewid = NrEwid) AND (okub.TypUmowy = TypUmowy) AND (okub.UbPodstDodat = UbPodstDodat) AND (OkresDo >= @4) AND (OkresOd <= @5)\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tand okub.kodubzus = KodUbZUS\r\n                                                            ORDER BY OkresOd DESC)\r\n                            AS zlaczonatabela \r\n                            ORDER BY OkresOd DESC))";
            try
            {
                // Parameter order: @0 dataDo, @1 dataOd, @2 the excluded code, @3 dataDo, @4
                // dataOd, @5 dataDo. All dates are truncated with .Date.
                baza.PolDajDS_DA(zapytanie,
                    ds.KPKUPiCUZUS.TableName, ds, dataDo.Date, DbType.DateTime, 4, dataOd.Date, DbType.DateTime, 4, sqlWarunekKodUbZus,
                    DbType.AnsiString, sqlWarunekKodUbZus.Length, dataDo.Date, DbType.DateTime, 4, dataOd.Date, DbType.DateTime, 4, dataDo.Date, DbType.DateTime, 4);
                // The second pass runs only for the form variant. It loads the 'D' periods into
                // the same KPKUPiCUZUS table of ds after the 'P' ones.
                if (formularz)
                {
                    // Identical to the first query except UbPodstDodat = 'D', so the same
                    // latest-start selection is applied to the 'D' periods.
                    zapytanie =
                        " SELECT        TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, OkresDo, StatusUb, KodNFZ, UbPodstDodat, UbezpieczPrzerwa, DataDokZglosz, DataDokWyrej, \r\n                         KodZUSPrzerwy, KodAbsUbDodat, OpisPrzyczynyUbDod, Oper, DataCzas\r\n            FROM            KPKUPiCUZUS AS okub\r\n            WHERE        (UbezpieczPrzerwa = '0') AND (UbPodstDodat = 'D') AND (OkresOd <= @0) AND (OkresDo IS NULL OR\r\n                         OkresDo >= @1) AND (KODUBZUS != @2 )\r\n                         AND (OkresOd = (SELECT        TOP (1) OkresOd\r\n                                         FROM            (SELECT        TOP (1) OkresOd\r\n                                                            FROM            KPKUPiCUZUS AS k3\r\n                                                             WHERE        (okub.nrewid = NrEwid) AND (okub.TypUmowy = TypUmowy) AND (okub.UbPodstDodat = UbPodstDodat) AND (OkresDo IS NULL) AND (OkresOd <= @3)\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tand okub.kodubzus = KodUbZUS\r\n                                                             ORDER BY OkresOd DESC\r\n                                                         UNION\r\n                                                             SELECT        TOP (1) OkresOd\r\n                                                             FROM            KPKUPiCUZUS AS k4\r\n                                                            WHERE        (okub.nrewid = NrEwid) AND (okub.TypUmowy = TypUmowy) AND (okub.UbPodstDodat = UbPodstDodat) AND (OkresDo >= @4) AND (OkresOd <= @5)\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tand okub.kodubzus = KodUbZUS\r\n                                                            ORDER BY OkresOd DESC)\r\n                            AS zlaczonatabela \r\n                            ORDER BY OkresOd DESC))";
                    // Uses the same six parameters in the same order as the first call.
                    baza.PolDajDS_DA(zapytanie,
                        ds.KPKUPiCUZUS.TableName, ds, dataDo.Date, DbType.DateTime, 4, dataOd.Date, DbType.DateTime,
                        4, sqlWarunekKodUbZus, DbType.AnsiString, sqlWarunekKodUbZus.Length, dataDo.Date, DbType.DateTime, 4,
                        dataOd.Date, DbType.DateTime, 4, dataDo.Date, DbType.DateTime, 4);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return ds;
        }

    }

   
}
