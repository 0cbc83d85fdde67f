/*
 * Maps rows of the XTabWskSymbole table to objects and back. It relies on two static dependencies,
 * the database access object and the permissions object, which SetBaza and SetUprawnienia must set
 * before any other method runs. A row is identified by five key parts: okresO, syTabWsk, obowOd,
 * lpWartWsk and lpSymb. Reads either fill a DataSet table and give it that composite primary key,
 * or build an instance through DataRow2XTabWskSymbole. Writes send the instance's fields and stamp
 * the login from the permissions object. Usun runs Modyfikuj and then the delete inside a
 * transaction that it finishes only if it opened it.
 */
namespace Infra.GarmeTor
{
	using System;

	using System.Data;
	using Infra;
	using Infra.Bezpieczenstwo;
	using Infra.Standardy;
	using Infra.Formy;
	
        /// <summary>
        /// Each instance holds one row's columns; the first five fields form the key that every
        /// WHERE clause in this class matches on.
        /// </summary>
        [InitDb]
    [InitUpr]
	public class XTabWskSymbole : IKlasaDziedzinowa
	{
		
		#region Zmienne
		/// <summary>
		/// First key part; lookups, writes and deletes bind it as Int16 with size 2, or as DBNull
		/// with size 1 when it is null.
		/// </summary>
		public int? okresO;
		public string syTabWsk = null;
		public DateTime? obowOd;
		public int? lpWartWsk;
		public int? lpSymb;
		public string nzSymb = null;
		public string opisSymb = null;
		public string rodzajSymb = null;
		public string konto = null;
		public string sySlow = null;
		public string analityka = null;
		public string syTabKonw = null;
		/// <summary>
		/// Dopisz ignores this field and the creation time and writes upr.Login and GetDate()
		/// instead; Modyfikuj writes both fields back as they stand, so a null here clears the
		/// stored creator.
		/// </summary>
		public String operZaloz = null;
		public DateTime? dataCzasZaloz;
		/// <summary>
		/// Neither Dopisz nor Modyfikuj reads this pair; both always store upr.Login and the
		/// database's GetDate() for the last change.
		/// </summary>
		public string oper = null;
		public DateTime? dataCzas;
		/// <summary>
		/// Shared by every instance and every static method; it stays null until SetBaza is called,
		/// and each query dereferences it directly.
		/// </summary>
		private static Infra.Bazy.DostepBd baza;
		/// <summary>
		/// Only its Login is used, as the operator written by Dopisz, Modyfikuj and Usun.
		/// </summary>
		private static Uprawnienia upr;
        
		/// <summary>
		/// Replaces the connection for all instances at once, not per object.
		/// </summary>
		public static void SetBaza(Infra.Bazy.DostepBd baza1)
				{    
					baza = baza1;
				}    
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
				{   
					upr = upr1;
				}
		#endregion
		#region Konstruktory

		/// <summary>
		/// Copies the arguments without any checks; nothing is written to the database until Dopisz
		/// or Modyfikuj runs.
		/// </summary>
		public XTabWskSymbole( 
				int? okresO,
				string syTabWsk,
				DateTime? obowOd,
				int? lpWartWsk,
				int? lpSymb,
				string nzSymb,
				string opisSymb,
				string rodzajSymb,
				string konto,
				string sySlow,
				string analityka,
				string syTabKonw,
				string operZaloz,
				DateTime? dataCzasZaloz,
				string oper,
				DateTime? dataCzas)
		{
            this.okresO = okresO;
            this.syTabWsk = syTabWsk;
            this.obowOd = obowOd;
            this.lpWartWsk = lpWartWsk;
            this.lpSymb = lpSymb;
            this.nzSymb = nzSymb;
            this.opisSymb = opisSymb;
            this.rodzajSymb = rodzajSymb;
            this.konto = konto;
            this.sySlow = sySlow;
            this.analityka = analityka;
            this.syTabKonw = syTabKonw;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Used by DataRow2XTabWskSymbole, which fills the fields one by one afterwards.
		/// </summary>
		public XTabWskSymbole() { }

		#endregion
		
		#region Metody

		/// <summary>
		/// The SELECT names columns in camelCase while the key lookup uses PascalCase. This works
		/// because DataColumnCollection falls back to a case-insensitive match. Setting PrimaryKey
		/// throws if the loaded rows repeat a key, and it also throws if the table already held
		/// rows the load merged badly.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
            baza.PolDajDS_DA(@"select okresO, syTabWsk, obowOd, lpWartWsk, lpSymb, nzSymb, opisSymb, rodzajSymb, konto, sySlow, analityka, syTabKonw, operZaloz, dataCzasZaloz, oper, dataCzas from XTabWskSymbole",
                "XTabWskSymbole", ds);
			ds.Tables["XTabWskSymbole"].PrimaryKey = new DataColumn[] { ds.Tables["XTabWskSymbole"].Columns["OkresO"],ds.Tables["XTabWskSymbole"].Columns["SyTabWsk"],ds.Tables["XTabWskSymbole"].Columns["ObowOd"],ds.Tables["XTabWskSymbole"].Columns["LpWartWsk"],ds.Tables["XTabWskSymbole"].Columns["LpSymb"] };    
            return ds;
		}

		public static XTabWskSymbole DajObiekt(int? okresO, string syTabWsk, DateTime? obowOd, int? lpWartWsk, int? lpSymb)
		{
			Infra.Bazy.DostepBd bs = baza;
            // Each parameter is passed as a triplet of value, DbType and size. Strings use their
            // Length as the size and dates use 4. A null key part becomes DBNull and is compared
            // with =, which matches no row under standard SQL null rules, so such a call returns
            // null.
            DataTable dt = bs.PolDajDT_DA(@"select okresO, syTabWsk, obowOd, lpWartWsk, lpSymb, nzSymb, opisSymb, rodzajSymb, konto, sySlow, analityka, syTabKonw, operZaloz, dataCzasZaloz, oper, dataCzas from XTabWskSymbole where OkresO=@0 AND SyTabWsk=@1 AND ObowOd=@2 AND LpWartWsk=@3 AND LpSymb=@4", okresO ==null  ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2, syTabWsk == null ? (object)DBNull.Value : syTabWsk, System.Data.DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length, obowOd ==null ? (object)DBNull.Value : obowOd, System.Data.DbType.DateTime, obowOd==null ? 1 : 4, lpWartWsk ==null  ? (object)DBNull.Value : lpWartWsk, System.Data.DbType.Int16, lpWartWsk==null ? 1 : 2, lpSymb ==null  ? (object)DBNull.Value : lpSymb, System.Data.DbType.Int16, lpSymb==null ? 1 : 2);
			XTabWskSymbole o = null;
			// Only the first row is converted; an empty result leaves o null.
			if (dt.Rows.Count > 0)
			{
				o = DataRow2XTabWskSymbole(dt.Rows[0]);
			}
			return o;
		}

		public static bool CzyIstnieje(int? okresO, string syTabWsk, DateTime? obowOd, int? lpWartWsk, int? lpSymb)
		{
			Infra.Bazy.DostepBd bs = baza;
            // Returns true when the count of matching rows is at least one; the key is bound
            // exactly as in DajObiekt.
            return bs.PolDajInt("select count(*) from XTabWskSymbole where OkresO=@0 AND SyTabWsk=@1 AND ObowOd=@2 AND LpWartWsk=@3 AND LpSymb=@4", okresO ==null  ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2, syTabWsk == null ? (object)DBNull.Value : syTabWsk, System.Data.DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length, obowOd ==null ? (object)DBNull.Value : obowOd, System.Data.DbType.DateTime, obowOd==null ? 1 : 4, lpWartWsk ==null  ? (object)DBNull.Value : lpWartWsk, System.Data.DbType.Int16, lpWartWsk==null ? 1 : 2, lpSymb ==null  ? (object)DBNull.Value : lpSymb, System.Data.DbType.Int16, lpSymb==null ? 1 : 2) > 0;
		}

		public bool Dopisz()
		{
			Infra.Bazy.DostepBd bs = baza;
			// Fourteen triplets fill @0–@13. Both OperZaloz and Oper get upr.Login, and both date
			// columns get GetDate(), so the insert needs upr set and its Login non-null. The
			// method returns true whatever PolBezW did.
			bs.PolBezW("insert into XTabWskSymbole(OkresO, SyTabWsk, ObowOd, LpWartWsk, LpSymb, NzSymb, OpisSymb, RodzajSymb, Konto, SySlow, Analityka, SyTabKonw, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate(), @13, GetDate())", okresO ==null  ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2, syTabWsk == null ? (object)DBNull.Value : syTabWsk, System.Data.DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length, obowOd ==null ? (object)DBNull.Value : obowOd, System.Data.DbType.DateTime, obowOd==null ? 1 : 4, lpWartWsk ==null  ? (object)DBNull.Value : lpWartWsk, System.Data.DbType.Int16, lpWartWsk==null ? 1 : 2, lpSymb ==null  ? (object)DBNull.Value : lpSymb, System.Data.DbType.Int16, lpSymb==null ? 1 : 2, nzSymb == null ? (object)DBNull.Value : nzSymb, System.Data.DbType.AnsiString, nzSymb == null ? 1 : nzSymb.Length, opisSymb == null ? (object)DBNull.Value : opisSymb, System.Data.DbType.AnsiString, opisSymb == null ? 1 : opisSymb.Length, rodzajSymb == null ? (object)DBNull.Value : rodzajSymb, System.Data.DbType.AnsiString, rodzajSymb == null ? 1 : rodzajSymb.Length, konto == null ? (object)DBNull.Value : konto, System.Data.DbType.AnsiString, konto == null ? 1 : konto.Length, sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, analityka == null ? (object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length, syTabKonw == null ? (object)DBNull.Value : syTabKonw, System.Data.DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			Infra.Bazy.DostepBd bs = baza;
			// The key fields are bound twice, as @0–@4 in SET and as @15–@19 in WHERE. Because
			// both come from the same fields, this call cannot move a row to a new key; it only
			// rewrites the other columns. A null key part matches nothing, and the update then
			// affects no row.
			bs.PolBezW("update XTabWskSymbole set OkresO=@0, SyTabWsk=@1, ObowOd=@2, LpWartWsk=@3, LpSymb=@4, NzSymb=@5, OpisSymb=@6, RodzajSymb=@7, Konto=@8, SySlow=@9, Analityka=@10, SyTabKonw=@11, OperZaloz=@12, DataCzasZaloz=@13, Oper=@14, DataCzas=GetDate() where OkresO=@15 and SyTabWsk=@16 and ObowOd=@17 and LpWartWsk=@18 and LpSymb=@19", okresO ==null  ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2, syTabWsk == null ? (object)DBNull.Value : syTabWsk, System.Data.DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length, obowOd ==null ? (object)DBNull.Value : obowOd, System.Data.DbType.DateTime, obowOd==null ? 1 : 4, lpWartWsk ==null  ? (object)DBNull.Value : lpWartWsk, System.Data.DbType.Int16, lpWartWsk==null ? 1 : 2, lpSymb ==null  ? (object)DBNull.Value : lpSymb, System.Data.DbType.Int16, lpSymb==null ? 1 : 2, nzSymb == null ? (object)DBNull.Value : nzSymb, System.Data.DbType.AnsiString, nzSymb == null ? 1 : nzSymb.Length, opisSymb == null ? (object)DBNull.Value : opisSymb, System.Data.DbType.AnsiString, opisSymb == null ? 1 : opisSymb.Length, rodzajSymb == null ? (object)DBNull.Value : rodzajSymb, System.Data.DbType.AnsiString, rodzajSymb == null ? 1 : rodzajSymb.Length, konto == null ? (object)DBNull.Value : konto, System.Data.DbType.AnsiString, konto == null ? 1 : konto.Length, sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, analityka == null ? (object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length, syTabKonw == null ? (object)DBNull.Value : syTabKonw, System.Data.DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, operZaloz == null ? (object)DBNull.Value : operZaloz, System.Data.DbType.AnsiString, operZaloz == null ? 1 : operZaloz.Length, dataCzasZaloz == null ? (object)DBNull.Value : dataCzasZaloz, System.Data.DbType.DateTime, dataCzasZaloz==null ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, okresO ==null  ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2, syTabWsk == null ? (object)DBNull.Value : syTabWsk, System.Data.DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length, obowOd ==null ? (object)DBNull.Value : obowOd, System.Data.DbType.DateTime, obowOd==null ? 1 : 4, lpWartWsk ==null  ? (object)DBNull.Value : lpWartWsk, System.Data.DbType.Int16, lpWartWsk==null ? 1 : 2, lpSymb ==null  ? (object)DBNull.Value : lpSymb, System.Data.DbType.Int16, lpSymb==null ? 1 : 2);
			return true;
		}

		public bool Usun()
		{
			// Opens the connection before the transaction so the update and the delete below share
			// it.
			baza.OtworzPolaczenie();
			// True means this call started the transaction and must end it; false means a caller's
			// transaction is already active and that caller decides.
			bool selfTransaction = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Runs the update first so the row carries the deleting user's login and a fresh
				// DataCzas just before it is removed, within the same transaction.
				Modyfikuj();
				Infra.Bazy.DostepBd bs = baza;
                bs.PolBezW(@"delete from XTabWskSymbole where OkresO=@0 and SyTabWsk=@1 and ObowOd=@2 and LpWartWsk=@3 and LpSymb=@4 ", okresO ==null  ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO==null ? 1 : 2, syTabWsk == null ? (object)DBNull.Value : syTabWsk, System.Data.DbType.AnsiString, syTabWsk == null ? 1 : syTabWsk.Length, obowOd ==null ? (object)DBNull.Value : obowOd, System.Data.DbType.DateTime, obowOd==null ? 1 : 4, lpWartWsk ==null  ? (object)DBNull.Value : lpWartWsk, System.Data.DbType.Int16, lpWartWsk==null ? 1 : 2, lpSymb ==null  ? (object)DBNull.Value : lpSymb, System.Data.DbType.Int16, lpSymb==null ? 1 : 2);
				// Commits and closes only when the transaction is this method's own; inside an
				// outer transaction both actions are left to the caller.
				if (selfTransaction)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				// Rolls back its own transaction, undoing the update as well, and then passes the
				// exception on.
				if (selfTransaction)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
            return true;
		}

		/// <summary>
		/// Each column is read in its own try, so a missing column or an unparsable value leaves
		/// only that field at null and the rest still load. For example, if ObowOd is absent,
		/// dr.IsNull throws ArgumentException, which is caught, and obowOd stays null. Numbers and
		/// dates go through ToString and Parse, so dates round-trip through the current culture's
		/// format.
		/// </summary>
		public static XTabWskSymbole DataRow2XTabWskSymbole(DataRow dr)
		{
			try
			{
				XTabWskSymbole o = new XTabWskSymbole();
				try {o.okresO = dr.IsNull("OkresO") ? (int?)null : int.Parse(dr["OkresO"].ToString());} catch {}
				try {o.syTabWsk = dr.IsNull("SyTabWsk") ? null : dr["SyTabWsk"].ToString();} catch {}
				try {o.obowOd = dr.IsNull("ObowOd") ? (DateTime?)null : DateTime.Parse(dr["ObowOd"].ToString());} catch {}
				try {o.lpWartWsk = dr.IsNull("LpWartWsk") ? (int?)null : int.Parse(dr["LpWartWsk"].ToString());} catch {}
				try {o.lpSymb = dr.IsNull("LpSymb") ? (int?)null : int.Parse(dr["LpSymb"].ToString());} catch {}
				try {o.nzSymb = dr.IsNull("NzSymb") ? null : dr["NzSymb"].ToString();} catch {}
				try {o.opisSymb = dr.IsNull("OpisSymb") ? null : dr["OpisSymb"].ToString();} catch {}
				try {o.rodzajSymb = dr.IsNull("RodzajSymb") ? null : dr["RodzajSymb"].ToString();} catch {}
				try {o.konto = dr.IsNull("Konto") ? null : dr["Konto"].ToString();} catch {}
				try {o.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();} catch {}
				try {o.analityka = dr.IsNull("Analityka") ? null : dr["Analityka"].ToString();} catch {}
				try {o.syTabKonw = dr.IsNull("SyTabKonw") ? null : dr["SyTabKonw"].ToString();} catch {}
				try {o.operZaloz = dr.IsNull("OperZaloz") ? null : dr["OperZaloz"].ToString();} catch {}
				try {o.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? (DateTime?)null : DateTime.Parse(dr["DataCzasZaloz"].ToString());} catch {}
				try {o.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {}
				try {o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}
				return o;
			}
			catch
			{
				return null;
			}
		}


		public static int SzukajPozWDT(XTabWskSymbole x, DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				// Linear scan comparing the string forms of the five key columns. A null nullable
				// and a DBNull cell both format as "", so they count as equal. A null syTabWsk on
				// x throws NullReferenceException. Date matches depend on both sides formatting
				// under the same culture.
				for (; ((i < dt.Rows.Count) && ((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()) || (dt.Rows[i]["SyTabWsk"].ToString() != x.syTabWsk.ToString()) || (dt.Rows[i]["ObowOd"].ToString() != x.obowOd.ToString()) || (dt.Rows[i]["LpWartWsk"].ToString() != x.lpWartWsk.ToString()) || (dt.Rows[i]["LpSymb"].ToString() != x.lpSymb.ToString()))); i++) ;
				// An index equal to Rows.Count means the loop ran off the end, so there is no
				// match and the method returns -1.
				if (i != dt.Rows.Count) return i;
				return -1;
			}
			return -1;
		}

		public static XTabWskSymbole SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// Returns the first row whose chosen column, as text, equals wartKolumny. An
				// unknown column name throws inside the try and yields null, the same result as no
				// match.
				for (; ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)); i++) ;
				if (i == dt.Rows.Count)
					return null;
				else
					return DataRow2XTabWskSymbole(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
		#endregion

		#region metody interfejsu IKlasaDziedzinowa
		/// <summary>
		/// All four interface members return fixed values, null, false and "", whatever key is
		/// passed.
		/// </summary>
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}

		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}

		public string I_PobierzOpis(string klucz)
		{
			return "";
		}

		public string I_DajKlucz()
		{
			return "";
		}
		#endregion

		public static void DajWszystkoOkresO(int okresO, DataSet ds)
		{
            // Unlike DajWszystkoDlaWskaznika, this binds okresO as Int16 with size 2 and returns
            // nothing; the caller reads the result from ds.
            baza.PolDajDS_DA(@"select okresO, syTabWsk, ObowOd, lpWartWsk, lpSymb, nzSymb, opisSymb, rodzajSymb, konto, sySlow, analityka, syTabKonw, operZaloz, dataCzasZaloz, oper, dataCzas from XTabWskSymbole where OkresO = @0"
                , "XTabWskSymbole", ds, okresO, System.Data.DbType.Int16, 2);
			ds.Tables["XTabWskSymbole"].PrimaryKey = new DataColumn[] { ds.Tables["XTabWskSymbole"].Columns["OkresO"],ds.Tables["XTabWskSymbole"].Columns["SyTabWsk"],ds.Tables["XTabWskSymbole"].Columns["ObowOd"],ds.Tables["XTabWskSymbole"].Columns["LpWartWsk"],ds.Tables["XTabWskSymbole"].Columns["LpSymb"] };    
		}

		public static DataSet DajWszystkoDlaWskaznika(int okresO, string syTabWsk, DataSet ds)
		{
            // syTabWsk must not be null, since its Length is read for the parameter size.
            baza.PolDajDS_DA(@"select okresO, syTabWsk, ObowOd, lpWartWsk, lpSymb, nzSymb, opisSymb, rodzajSymb, konto, sySlow, analityka, syTabKonw, operZaloz, dataCzasZaloz, oper, dataCzas from XTabWskSymbole where OkresO = @0 and SyTabWsk = @1"
			, "XTabWskSymbole", ds, okresO, System.Data.DbType.Int32, 4, syTabWsk, System.Data.DbType.AnsiString, syTabWsk.Length);
			ds.Tables["XTabWskSymbole"].PrimaryKey = new DataColumn[] { ds.Tables["XTabWskSymbole"].Columns["OkresO"],ds.Tables["XTabWskSymbole"].Columns["SyTabWsk"],ds.Tables["XTabWskSymbole"].Columns["ObowOd"],ds.Tables["XTabWskSymbole"].Columns["LpWartWsk"],ds.Tables["XTabWskSymbole"].Columns["LpSymb"] };    
			return ds;
		}

		public static void UsunWszystkoDlaWskaznika(int okresO, string syTabWsk)
		{
			string sql =
@"DELETE FROM XTabWskSymbole
WHERE	OkresO = @0
	AND	SyTabWsk = @1";
			// Removes every symbol row of one okresO and syTabWsk pair in a single statement. It
			// does not run Modyfikuj first and does not manage a transaction of its own.
			baza.PolBezW(sql, okresO, System.Data.DbType.Int32, 4, syTabWsk, System.Data.DbType.AnsiString, syTabWsk.Length);
		}
    }
}
