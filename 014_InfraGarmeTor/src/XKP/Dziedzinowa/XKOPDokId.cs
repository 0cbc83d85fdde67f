/*
 * Maps rows of the XKOPDokId table to objects and back, using a static DostepBd set by SetBaza and
 * an Uprawnienia set by SetUprawnienia. Both must be set before any query or write. Reads return
 * either a DataTable or DataSet keyed on SySlow, NrEwid, TypDokum and NrDokum, or single objects
 * built by DataRow2XKOPDokId. Writes pass each field as a triple of value, DbType and size, with
 * null sent as DBNull and size 1. Each write also stamps Oper with the current login and DataCzas
 * with the server's GetDate(). Usun rewrites the row and then deletes it, inside one transaction
 * when it can open one.
 */
namespace Infra.GarmeTor.XKP.Dziedzinowa
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
		
    using Infra.Formy;
    using Infra.Bezpieczenstwo;
    using Infra.Konfiguracja;
    using Infra.Bazy;

[InitDb, InitUpr]
    public class XKOPDokId: Infra.Standardy.IKlasaDziedzinowa
    {
  	/// <summary>
  	/// Public fields mirror the table's columns one to one; the value types are nullable so a NULL
  	/// column stays null after DataRow2XKOPDokId.
  	/// </summary>
  	public Nullable<Int32> nrEwid;
  	public String sySlow;
  	public String typDokum;
  	public String nrDokum;
  	public Nullable<DateTime> dataWyd;
  	public String organWyd;
  	public String miejsceWyd;
  	public Nullable<DateTime> dataWazn;
  	public String syKraj;
  	public Nullable<Boolean> doUrzSkarbowego;
  	public String oper;
  	public Nullable<DateTime> dataCzas;
	/// <summary>
	/// Shared by every instance and static method; it is null until SetBaza runs, so any earlier
	/// query throws NullReferenceException.
	/// </summary>
	static DostepBd baza;
	/// <summary>
	/// Its Login is written as Oper by Dopisz, Modyfikuj and Usun, so it must be set before any
	/// write.
	/// </summary>
	static Uprawnienia upr;

		/// <summary>
		/// Unlike the other lookups, sySlow goes to the query as is and its Length sizes the
		/// parameter, so sySlow must not be null here.
		/// </summary>
		public static System.Data.DataTable DajWszystkoNrEwid(int nrEwid, String sySlow)
		{
			System.Data.DataTable ret = baza.PolDajDT_DA("select * from XKOPDokId where nrewid = @0 AND sySlow = @1"
					, "XKOPDokId"
					, nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length);
            // The four-column key lets callers use Rows.Find with values in the order SySlow,
            // NrEwid, TypDokum, NrDokum.
            ret.PrimaryKey = new DataColumn[] { ret.Columns["SySlow"],ret.Columns["NrEwid"],ret.Columns["TypDokum"],ret.Columns["NrDokum"]};
            return ret;
		}

		/// <summary>
		/// Fills a table named "XKOPDokId" in the caller's DataSet and returns that same DataSet.
		/// Here the argument order is sySlow then nrEwid, the reverse of DajWszystkoNrEwid.
		/// </summary>
		public static System.Data.DataSet DajWszystkoNrEwidDS(System.Data.DataSet ds, String sySlow, Nullable<Int32> nrEwid)
		{
			baza.PolDajDS_DA("select * from XKOPDokId where SySlow=@0 AND NrEwid=@1"
					, "XKOPDokId"
					, ds, (object)sySlow != null ? sySlow : (object)System.DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)nrEwid != null ? nrEwid : (object)System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1);

            // "XKOPDokID" differs in case from the table filled above; DataTableCollection lookup
            // ignores case when only one table matches, so it finds that table.
            ds.Tables[ "XKOPDokID" ].PrimaryKey = new DataColumn[] { ds.Tables["XKOPDokID"].Columns["SySlow"],ds.Tables["XKOPDokID"].Columns["NrEwid"],ds.Tables["XKOPDokID"].Columns["TypDokum"],ds.Tables["XKOPDokID"].Columns["NrDokum"]};
            return ds;
		}

		/// <summary>
		/// Returns the document of the given type with the latest DataWyd, or null if none exists.
		/// In SQL Server NULL sorts lowest, so rows with no DataWyd come last under DESC.
		/// </summary>
		public static XKOPDokId DajObiektOstatni(int nrEwid, String sySlow, String typDok)
		{
			string sql = @"SELECT	TOP(1) *
FROM	XKOPDokId
WHERE	NrEwid = @0
	AND SySlow = @1
	AND	TypDokum = @2
ORDER BY DataWyd DESC";

			System.Data.DataTable dt = baza.PolDajDT_DA(sql, nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length, typDok, DbType.AnsiString, typDok.Length);

			XKOPDokId ret = null;
			if (dt.Rows.Count > 0)
			{
				ret = DataRow2XKOPDokId(dt.Rows[0]);
			}
			return ret;
		}

	/// <summary>
	/// Must run once before any method that touches the database, since every query goes through
	/// this shared field.
	/// </summary>
	public static void SetBaza(DostepBd baza1)
	{
		baza = baza1;	
	}

	public static void SetUprawnienia(Uprawnienia upr1)
	{
		upr = upr1;
	}
	/// <summary>
	/// Oper and DataCzas set here are not what gets stored: Dopisz and Modyfikuj write upr.Login
	/// and GetDate() instead.
	/// </summary>
	public XKOPDokId(Nullable<Int32> nrEwid, String sySlow, String typDokum, String nrDokum, Nullable<DateTime> dataWyd, String organWyd, String miejsceWyd, Nullable<DateTime> dataWazn, String syKraj, Nullable<Boolean> doUrzSkarbowego, String oper, Nullable<DateTime> dataCzas)
	{
  		this.nrEwid = nrEwid;
  		this.sySlow = sySlow;
  		this.typDokum = typDokum;
  		this.nrDokum = nrDokum;
  		this.dataWyd = dataWyd;
  		this.organWyd = organWyd;
  		this.miejsceWyd = miejsceWyd;
  		this.dataWazn = dataWazn;
  		this.syKraj = syKraj;
  		this.doUrzSkarbowego = doUrzSkarbowego;
  		this.oper = oper;
  		this.dataCzas = dataCzas;
	}
	/// <summary>
	/// Used by DataRow2XKOPDokId, which fills the fields one by one.
	/// </summary>
	public XKOPDokId()
	{
	}
	/// <summary>
	/// Lists the twelve columns explicitly and sets the same four-column primary key as the other
	/// DataSet loaders.
	/// </summary>
	public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
	{
		baza.PolDajDS_DA("select nrEwid, sySlow, typDokum, nrDokum, dataWyd, organWyd, miejsceWyd, dataWazn, syKraj, "
				+ "doUrzSkarbowego, oper, dataCzas from XKOPDokId"
				, "XKOPDokId"
				, ds);
		ds.Tables["XKOPDokId"].PrimaryKey = new DataColumn[] { ds.Tables["XKOPDokId"].Columns["SySlow"],ds.Tables["XKOPDokId"].Columns["NrEwid"],ds.Tables["XKOPDokId"].Columns["TypDokum"],ds.Tables["XKOPDokId"].Columns["NrDokum"]};
		return ds;
	}
	/// <summary>
	/// Looks up one row by the full four-part key and returns null when no row matches. A null key
	/// part becomes DBNull, and under the default ANSI_NULLS setting "= NULL" matches nothing.
	/// </summary>
	public static XKOPDokId DajObiekt(Nullable<Int32> nrEwid, String sySlow, String typDokum, String nrDokum)
	{
		System.Data.DataTable dt = baza.PolDajDT_DA("select nrEwid, sySlow, typDokum, nrDokum, dataWyd, organWyd, miejsceWyd, dataWazn, syKraj, "
				+ "doUrzSkarbowego, oper, dataCzas from XKOPDokId"
				+ " where SySlow=@0"
				+ " AND NrEwid=@1"
				+ " AND TypDokum=@2"
				+ " AND NrDokum=@3"
				, (object)sySlow != null ? sySlow : (object)System.DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)nrEwid != null ? nrEwid : (object)System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, (object)typDokum != null ? typDokum : (object)System.DBNull.Value, DbType.AnsiString, typDokum == null ? 1 : typDokum.Length, (object)nrDokum != null ? nrDokum : (object)System.DBNull.Value, DbType.AnsiString, nrDokum == null ? 1 : nrDokum.Length);
		XKOPDokId ret = null;
		if (dt.Rows.Count > 0)
		{
			ret = DataRow2XKOPDokId(dt.Rows[0]);
		}
		return ret;
	}

	/// <summary>
	/// Counts rows with the full key and reports true for any count above zero; null key parts
	/// behave as in DajObiekt.
	/// </summary>
	public static bool CzyIstnieje(Nullable<Int32> nrEwid, String sySlow, String typDokum, String nrDokum)
	{
		bool ret = false;
		int count = (int)baza.PolDajInt("select count(*) from XKOPDokId"
				+ " where SySlow=@0"
				+ " AND NrEwid=@1"
				+ " AND TypDokum=@2"
				+ " AND NrDokum=@3"
				, (object)sySlow != null ? sySlow : (object)System.DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)nrEwid != null ? nrEwid : (object)System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, (object)typDokum != null ? typDokum : (object)System.DBNull.Value, DbType.AnsiString, typDokum == null ? 1 : typDokum.Length, (object)nrDokum != null ? nrDokum : (object)System.DBNull.Value, DbType.AnsiString, nrDokum == null ? 1 : nrDokum.Length);
		ret = (count > 0);
		return ret;
	}

	/// <summary>
	/// Returns true whenever PolBezW comes back without throwing, so failures reach the caller only
	/// as exceptions. Int32 and DateTime values are sized 4, strings by their Length and nulls by
	/// 1.
	/// </summary>
	public bool Dopisz()
	{
		bool ret = false;
		baza.PolBezW("insert into XKOPDokId(NrEwid, SySlow, TypDokum, NrDokum, DataWyd, OrganWyd, MiejsceWyd, DataWazn, SyKraj, DoUrzSkarbowego, Oper"
				+ ", DataCzas"
				+ ") values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())"
				, (object)nrEwid != null ? nrEwid : (object)System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, (object)sySlow != null ? sySlow : (object)System.DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)typDokum != null ? typDokum : (object)System.DBNull.Value, DbType.AnsiString, typDokum == null ? 1 : typDokum.Length, (object)nrDokum != null ? nrDokum : (object)System.DBNull.Value, DbType.AnsiString, nrDokum == null ? 1 : nrDokum.Length, (object)dataWyd != null ? dataWyd : (object)System.DBNull.Value, DbType.DateTime, (object)dataWyd != null ? 4 : 1, (object)organWyd != null ? organWyd : (object)System.DBNull.Value, DbType.AnsiString, organWyd == null ? 1 : organWyd.Length, (object)miejsceWyd != null ? miejsceWyd : (object)System.DBNull.Value, DbType.AnsiString, miejsceWyd == null ? 1 : miejsceWyd.Length, (object)dataWazn != null ? dataWazn : (object)System.DBNull.Value, DbType.DateTime, (object)dataWazn != null ? 4 : 1, (object)syKraj != null ? syKraj : (object)System.DBNull.Value, DbType.AnsiString, syKraj == null ? 1 : syKraj.Length, (object)doUrzSkarbowego != null ? doUrzSkarbowego : (object)System.DBNull.Value, DbType.Boolean, (object)doUrzSkarbowego != null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
		ret = true;
		return ret;
	}

	public bool Modyfikuj()
	{
		bool ret = false;
		// The WHERE clause uses the object's current key fields, so the key columns are simply
		// rewritten with themselves. If a key field was changed on the object, the update targets
		// the new key: changing nrDokum from "A" to "B" updates the row keyed "B", not "A".
		baza.PolBezW("update XKOPDokId set"
				+ " NrEwid=@0, SySlow=@1, TypDokum=@2, NrDokum=@3, DataWyd=@4, OrganWyd=@5, MiejsceWyd=@6, DataWazn=@7, SyKraj=@8, DoUrzSkarbowego=@9, Oper=@10, DataCzas=GetDate() where SySlow=@11 and NrEwid=@12 and TypDokum=@13 and NrDokum=@14"
				, (object)nrEwid != null ? nrEwid : (object)System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, (object)sySlow != null ? sySlow : (object)System.DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)typDokum != null ? typDokum : (object)System.DBNull.Value, DbType.AnsiString, typDokum == null ? 1 : typDokum.Length, (object)nrDokum != null ? nrDokum : (object)System.DBNull.Value, DbType.AnsiString, nrDokum == null ? 1 : nrDokum.Length, (object)dataWyd != null ? dataWyd : (object)System.DBNull.Value, DbType.DateTime, (object)dataWyd != null ? 4 : 1, (object)organWyd != null ? organWyd : (object)System.DBNull.Value, DbType.AnsiString, organWyd == null ? 1 : organWyd.Length, (object)miejsceWyd != null ? miejsceWyd : (object)System.DBNull.Value, DbType.AnsiString, miejsceWyd == null ? 1 : miejsceWyd.Length, (object)dataWazn != null ? dataWazn : (object)System.DBNull.Value, DbType.DateTime, (object)dataWazn != null ? 4 : 1, (object)syKraj != null ? syKraj : (object)System.DBNull.Value, DbType.AnsiString, syKraj == null ? 1 : syKraj.Length, (object)doUrzSkarbowego != null ? doUrzSkarbowego : (object)System.DBNull.Value, DbType.Boolean, (object)doUrzSkarbowego != null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, (object)sySlow != null ? sySlow : (object)System.DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)nrEwid != null ? nrEwid : (object)System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, (object)typDokum != null ? typDokum : (object)System.DBNull.Value, DbType.AnsiString, typDokum == null ? 1 : typDokum.Length, (object)nrDokum != null ? nrDokum : (object)System.DBNull.Value, DbType.AnsiString, nrDokum == null ? 1 : nrDokum.Length);
		ret = true;
		return ret;
	}

	public bool Usun()
    {
       
        // par is the result of OtworzTransakcje. Commit, rollback and closing below run only when
        // par is true; when it is false they are left to whoever holds the open transaction.
        baza.OtworzPolaczenie();
        bool par = baza.OtworzTransakcje();
        // These assignments change only the object; Modyfikuj still stores upr.Login and the
        // server's GetDate() in the row.
        this.oper = upr.Login;
        this.dataCzas = DateTime.Now;

        try
        {
            // Stamps the row with the deleting login and server time, then deletes it. When par is
            // true, both steps commit or roll back together.
            this.Modyfikuj();
            baza.PolBezW("delete from XKOPDokId where SySlow=@0 and NrEwid=@1 and TypDokum=@2 and NrDokum=@3 "
                    , (object)sySlow != null ? sySlow : (object)System.DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)nrEwid != null ? nrEwid : (object)System.DBNull.Value, DbType.Int32, (object)nrEwid != null ? 4 : 1, (object)typDokum != null ? typDokum : (object)System.DBNull.Value, DbType.AnsiString, typDokum == null ? 1 : typDokum.Length, (object)nrDokum != null ? nrDokum : (object)System.DBNull.Value, DbType.AnsiString, nrDokum == null ? 1 : nrDokum.Length);

            if (par)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
           
        }
        catch (Exception e)
        {
            // Rolls back only a transaction opened here, then rethrows so the caller sees the
            // failure.
            if (par)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }
           throw e;      	
        }
        return true; 
	}   
	/// <summary>
	/// Each field is parsed in its own try, so a missing column or an unparsable value leaves only
	/// that field null and the rest still filled. Values go through ToString and Parse, so
	/// DateTime.Parse uses the current culture. A bit column yields "True" or "False", which
	/// Boolean.Parse accepts.
	/// </summary>
	public static XKOPDokId DataRow2XKOPDokId(DataRow dr)
	{
		try
		{
			XKOPDokId ret = new XKOPDokId();
			try{ ret.nrEwid = dr.IsNull("NrEwid") ? (Nullable<Int32>)null : (Nullable<Int32>)Int32.Parse(dr["NrEwid"].ToString()); }catch{}
      		try{ ret.sySlow = dr.IsNull("SySlow") ? (String)null : dr["SySlow"].ToString(); }catch{}
      		try{ ret.typDokum = dr.IsNull("TypDokum") ? (String)null : dr["TypDokum"].ToString(); }catch{}
      		try{ ret.nrDokum = dr.IsNull("NrDokum") ? (String)null : dr["NrDokum"].ToString(); }catch{}
      		try{ ret.dataWyd = dr.IsNull("DataWyd") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DataWyd"].ToString()); }catch{}
      		try{ ret.organWyd = dr.IsNull("OrganWyd") ? (String)null : dr["OrganWyd"].ToString(); }catch{}
      		try{ ret.miejsceWyd = dr.IsNull("MiejsceWyd") ? (String)null : dr["MiejsceWyd"].ToString(); }catch{}
      		try{ ret.dataWazn = dr.IsNull("DataWazn") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DataWazn"].ToString()); }catch{}
      		try{ ret.syKraj = dr.IsNull("SyKraj") ? (String)null : dr["SyKraj"].ToString(); }catch{}
      		try{ ret.doUrzSkarbowego = dr.IsNull("DoUrzSkarbowego") ? (Nullable<Boolean>)null : (Nullable<Boolean>)Boolean.Parse(dr["DoUrzSkarbowego"].ToString()); }catch{}
      		try{ ret.oper = dr.IsNull("Oper") ? (String)null : dr["Oper"].ToString(); }catch{}
      		try{ ret.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : (Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()); }catch{}
			return ret;
		}
		catch
		{
			return null;
		}
	}
  	/// <summary>
  	/// Scans rows in order and compares the string forms of the four key columns, returning the
  	/// first matching index or -1; a null x also gives -1. A null nrEwid prints as "", the same as
  	/// a DBNull cell, so the two match. A null string key field in x throws instead.
  	/// </summary>
  	public static int SzukajPozWDT(XKOPDokId x, System.Data.DataTable dt)
	{
		if (x != null)
		{
			int i = 0;
			while (i < dt.Rows.Count && !(dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString() && (dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() && (dt.Rows[i]["TypDokum"].ToString() == x.typDokum.ToString() && dt.Rows[i]["NrDokum"].ToString() == x.nrDokum.ToString()))))
				i++;
			if (i != dt.Rows.Count)
				return i;
		}
		return -1;
	}
		
	/// <summary>
	/// Returns the first row whose named column, as a string, equals wartKolumny, converted by
	/// DataRow2XKOPDokId. It returns null when no row matches or on any exception, such as an
	/// unknown column name.
	/// </summary>
	public static XKOPDokId SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
	{			
		try
		{
			int i = 0;
			while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
				i++;
			if (i == dt.Rows.Count) return null;
			return DataRow2XKOPDokId(dt.Rows[i]);
		}
		catch
		{
			return null;
		}
	}

    #region IKlasaDziedzinowa Members

    /// <summary>
    /// These interface members ignore klucz and return fixed values: null, false, "" and "".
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
}
}
