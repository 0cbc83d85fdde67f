/*
 * Data access class for rows of the KthSystemy table, keyed by the four columns RdKth, SlKth,
 * SymbolSystemu and Licencja. The static database handle and permissions have to be set through
 * SetBaza and SetUprawnienia before any query runs. Queries pass parameters to DostepBd as flat
 * object arrays of value, DbType and size triples. Rows come back as DataSets with a four-column
 * primary key, or as objects built by DataRow2KthSystemy. Inserts and updates stamp the operator
 * from the permissions and the time from the database server.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Klient
{

    /// <summary>
    /// The static baza and upr below are shared by every instance and by all static methods.
    /// </summary>
    [InitDb]
    [InitUpr]
	public class KthSystemy: IKlasaDziedzinowa
    {
		// korzystanie z bazy danych
		static DostepBd baza;
		/// <summary>
		/// Supplies Login, which Dopisz and Modyfikuj write into the Oper column and Usun copies
		/// into oper.
		/// </summary>
		static Uprawnienia upr;

		/// <summary>
		/// Sets the shared connection used by every query in the class.
		/// </summary>
		public static void SetBaza (DostepBd baza1)
			{
			baza = baza1;
			}

		public static void SetUprawnienia (Uprawnienia upr1)
			{
			upr = upr1;
			}

		/// <summary>
		/// The first four fields form the record key used in every WHERE clause.
		/// </summary>
		public string rdKth;
		public string slKth;
		public string symbolSystemu;
		public string licencja;
		public DateTime? dataZakupu;
		public int? iloscStanowisk;
		public bool? czyOplataLicencyjna;
		public bool? czyUKO;
		public bool? czyOLwUKO;
		public DateTime? oplataLicencyjnaOd;
		/// <summary>
		/// Operator and timestamp loaded from the row; Dopisz and Modyfikuj ignore these fields and
		/// write upr.Login and GetDate() instead.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Copies each argument into the field of the same name with no checks.
		/// </summary>
		public KthSystemy(string rdKth,string slKth,string symbolSystemu,string licencja,DateTime? dataZakupu,int? iloscStanowisk,bool? czyOplataLicencyjna,bool? czyUKO,bool? czyOLwUKO,DateTime? oplataLicencyjnaOd,string oper,DateTime? dataCzas)
	    {
		this.rdKth = rdKth;
		this.slKth = slKth;
		this.symbolSystemu = symbolSystemu;
		this.licencja = licencja;
		this.dataZakupu = dataZakupu;
		this.iloscStanowisk = iloscStanowisk;
		this.czyOplataLicencyjna = czyOplataLicencyjna;
		this.czyUKO = czyUKO;
		this.czyOLwUKO = czyOLwUKO;
		this.oplataLicencyjnaOd = oplataLicencyjnaOd;
		this.oper = oper;
		this.dataCzas = dataCzas;
		}


		/// <summary>
		/// Leaves every field null, ready for DataRow2KthSystemy to fill them.
		/// </summary>
		public KthSystemy()
		{}



        /// <summary>
        /// Fills or appends to the "KthSystemy" table in the given DataSet and returns that same
        /// DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
        baza.PolDajDS_DA("select rdKth, slKth, symbolSystemu, licencja, dataZakupu, iloscStanowisk, czyOplataLicencyjna, czyUKO, czyOLwUKO, oplataLicencyjnaOd, oper, dataCzas from KthSystemy", "KthSystemy", ds);
        // The composite primary key lets callers use Rows.Find with the four key values, and
        // DataRow.IsNull and Find depend on the table being named "KthSystemy".
        ds.Tables["KthSystemy"].PrimaryKey = new DataColumn[] {ds.Tables["KthSystemy"].Columns["RdKth"], ds.Tables["KthSystemy"].Columns["SlKth"], ds.Tables["KthSystemy"].Columns["SymbolSystemu"], ds.Tables["KthSystemy"].Columns["Licencja"] };
        return ds;
        }


        /// <summary>
        /// Returns the row matching all four key values as an object, or null when no row matches.
        /// </summary>
        public static KthSystemy DajObiekt(string rdKth,string slKth,string symbolSystemu,string licencja)
        {
        DostepBd baza1 = baza;
        string zapytanie = "select rdKth, slKth, symbolSystemu, licencja, dataZakupu, iloscStanowisk, czyOplataLicencyjna, czyUKO, czyOLwUKO, oplataLicencyjnaOd, oper, dataCzas from KthSystemy where RdKth=@0 AND SlKth=@1 AND SymbolSystemu=@2 AND Licencja=@3";
        // Twelve entries for four parameters: index 3k holds the value of @k, 3k+1 its DbType and
        // 3k+2 its size.
        object [] param = new object [ 12 ];
        object [] obj5 = param;
        int index = 0;
        if (rdKth != null)
        {
        obj5[index] = rdKth;
        }
        else
        {
		obj5[index] = DBNull.Value;
        }
        // A null key is sent as DBNull with size 1; otherwise the size is the string length, e.g.
        // "ABC" gives 3.
        param[1] = DbType.AnsiString;
        param[2] = ((rdKth == null) ? 1 : rdKth.Length);
        object [] objArray2 = param;
        int num2 = 3;
        if (slKth != null)
        {
        objArray2[num2] = slKth;
        }
        else
        {
		objArray2[num2] = DBNull.Value;
        }
        param[4] = DbType.AnsiString;
        param[5] = ((slKth == null) ? 1 : slKth.Length);
        object [] objArray3 = param;
        int num3 = 6;
        if (symbolSystemu != null)
        {
        objArray3[num3] = symbolSystemu;
        }
        else
        {
		objArray3[num3] = DBNull.Value;
        }
        param[7] = DbType.AnsiString;
        param[8] = ((symbolSystemu == null) ? 1 : symbolSystemu.Length);
        object [] objArray4 = param;
        int num4 = 9;
        if (licencja != null)
        {
        objArray4[num4] = licencja;
        }
        else
        {
		objArray4[num4] = DBNull.Value;
        }
        param[10] = DbType.AnsiString;
        param[11] = ((licencja == null) ? 1 : licencja.Length);
        DataTable dt = baza1.PolDajDT_DA(zapytanie, param);

        KthSystemy kthsystemy = null;
        // Only the first row is used; the composite key means at most one row should match.
        if (dt.Rows.Count > 0)
        {
        kthsystemy = DataRow2KthSystemy(dt.Rows[0]);
        }

		return kthsystemy;
        }



        /// <summary>
        /// Runs count(*) with the same four key parameters and returns true when the count is above
        /// zero.
        /// </summary>
        public static bool CzyIstnieje(string rdKth,string slKth,string symbolSystemu,string licencja)
        {
        DostepBd baza1 = baza;
        string zapytanie = "select count(*) from KthSystemy where RdKth=@0 AND SlKth=@1 AND SymbolSystemu=@2 AND Licencja=@3";
        object [] param = new object [ 12 ];
        object [] obj5 = param;
        int index = 0;
        if (rdKth != null)
        {
        obj5[index] = rdKth;
        }
        else
        {
		obj5[index] = DBNull.Value;
        }
        param[1] = DbType.AnsiString;
        param[2] = ((rdKth == null) ? 1 : rdKth.Length);
        object [] objArray2 = param;
        int num2 = 3;
        if (slKth != null)
        {
        objArray2[num2] = slKth;
        }
        else
        {
		objArray2[num2] = DBNull.Value;
        }
        param[4] = DbType.AnsiString;
        param[5] = ((slKth == null) ? 1 : slKth.Length);
        object [] objArray3 = param;
        int num3 = 6;
        if (symbolSystemu != null)
        {
        objArray3[num3] = symbolSystemu;
        }
        else
        {
		objArray3[num3] = DBNull.Value;
        }
        param[7] = DbType.AnsiString;
        param[8] = ((symbolSystemu == null) ? 1 : symbolSystemu.Length);
        object [] objArray4 = param;
        int num4 = 9;
        if (licencja != null)
        {
        objArray4[num4] = licencja;
        }
        else
        {
		objArray4[num4] = DBNull.Value;
        }
        param[10] = DbType.AnsiString;
        param[11] = ((licencja == null) ? 1 : licencja.Length);
        return (baza1.PolDajInt(zapytanie, param) > 0);
        }



        /// <summary>
        /// Inserts the current field values and always returns true; errors from PolBezW propagate
        /// to the caller.
        /// </summary>
        public bool Dopisz()
        {
        DostepBd baza1 = baza;
        // DataCzas comes from the server's GetDate(), not from the dataCzas field.
        string zapytanie = "insert into KthSystemy(RdKth, SlKth, SymbolSystemu, Licencja, DataZakupu, IloscStanowisk, CzyOplataLicencyjna, CzyUKO, CzyOLwUKO, OplataLicencyjnaOd, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())";
        // 33 entries for eleven parameters @0 to @10, three entries each; @11 does not exist
        // because DataCzas is not a parameter.
        object [] param = new object [ 33 ];
        object[] objArray1 = param;
        int num1 = 0;
        if (rdKth != null)
        {
        objArray1[num1] = rdKth;
        }
        else
        {
		objArray1[num1] = DBNull.Value;
        }
        param[1] = DbType.AnsiString;
        param[2] = ((rdKth == null) ? 1 : rdKth.Length);
        object[] objArray2 = param;
        int num2 = 3;
        if (slKth != null)
        {
        objArray2[num2] = slKth;
        }
        else
        {
		objArray2[num2] = DBNull.Value;
        }
        param[4] = DbType.AnsiString;
        param[5] = ((slKth == null) ? 1 : slKth.Length);
        object[] objArray3 = param;
        int num3 = 6;
        if (symbolSystemu != null)
        {
        objArray3[num3] = symbolSystemu;
        }
        else
        {
		objArray3[num3] = DBNull.Value;
        }
        param[7] = DbType.AnsiString;
        param[8] = ((symbolSystemu == null) ? 1 : symbolSystemu.Length);
        object[] objArray4 = param;
        int num4 = 9;
        if (licencja != null)
        {
        objArray4[num4] = licencja;
        }
        else
        {
		objArray4[num4] = DBNull.Value;
        }
        param[10] = DbType.AnsiString;
        param[11] = ((licencja == null) ? 1 : licencja.Length);
        // A nullable without a value becomes DBNull; DateTime and Int32 use size 4, and both
        // branches give 1 for the booleans.
        param[12] = ( dataZakupu.HasValue ? (object)dataZakupu : DBNull.Value );
        param[13] = DbType.DateTime;
        param[14] = ( dataZakupu.HasValue ? 4 : 1 );
        param[15] = ( iloscStanowisk.HasValue ? (object)iloscStanowisk : DBNull.Value );
        param[16] = DbType.Int32;
        param[17] = ( iloscStanowisk.HasValue ? 4 : 1 );
        param[18] = ( czyOplataLicencyjna.HasValue ? (object)czyOplataLicencyjna : DBNull.Value );
        param[19] = DbType.Boolean;
        param[20] = ( czyOplataLicencyjna.HasValue ? 1 : 1 );
        param[21] = ( czyUKO.HasValue ? (object)czyUKO : DBNull.Value );
        param[22] = DbType.Boolean;
        param[23] = ( czyUKO.HasValue ? 1 : 1 );
        param[24] = ( czyOLwUKO.HasValue ? (object)czyOLwUKO : DBNull.Value );
        param[25] = DbType.Boolean;
        param[26] = ( czyOLwUKO.HasValue ? 1 : 1 );
        param[27] = ( oplataLicencyjnaOd.HasValue ? (object)oplataLicencyjnaOd : DBNull.Value );
        param[28] = DbType.DateTime;
        param[29] = ( oplataLicencyjnaOd.HasValue ? 4 : 1 );
        // Needs upr set and Login non-null, because its Length is read for the size.
        param[30] = upr.Login;
        param[31] = DbType.AnsiString;
        param[32] = upr.Login.Length;
		baza1.PolBezW(zapytanie, param);
        return true;
        }


        /// <summary>
        /// Rewrites every column of the row found by the current key and always returns true.
        /// </summary>
        public bool Modyfikuj()
        {
        DostepBd baza1 = baza;
        // @11 to @14 repeat the current key fields, so the SET of @0 to @3 writes the same key
        // back and a key change is not possible through this method.
        string zapytanie = "update KthSystemy set RdKth=@0, SlKth=@1, SymbolSystemu=@2, Licencja=@3, DataZakupu=@4, IloscStanowisk=@5, CzyOplataLicencyjna=@6, CzyUKO=@7, CzyOLwUKO=@8, OplataLicencyjnaOd=@9, Oper=@10, DataCzas=GetDate() where RdKth=@11 and SlKth=@12 and SymbolSystemu=@13 and Licencja=@14";
        // 45 entries for fifteen parameters, three entries each.
        object [] param = new object [ 45 ];
        object[] objArray1 = param;
        int num1 = 0;
        if (rdKth != null)
        {
        objArray1[num1] = rdKth;
        }
        else
        {
		objArray1[num1] = DBNull.Value;
        }
        param[1] = DbType.AnsiString;
        param[2] = ((rdKth == null) ? 1 : rdKth.Length);
        object[] objArray2 = param;
        int num2 = 3;
        if (slKth != null)
        {
        objArray2[num2] = slKth;
        }
        else
        {
		objArray2[num2] = DBNull.Value;
        }
        param[4] = DbType.AnsiString;
        param[5] = ((slKth == null) ? 1 : slKth.Length);
        object[] objArray3 = param;
        int num3 = 6;
        if (symbolSystemu != null)
        {
        objArray3[num3] = symbolSystemu;
        }
        else
        {
		objArray3[num3] = DBNull.Value;
        }
        param[7] = DbType.AnsiString;
        param[8] = ((symbolSystemu == null) ? 1 : symbolSystemu.Length);
        object[] objArray4 = param;
        int num4 = 9;
        if (licencja != null)
        {
        objArray4[num4] = licencja;
        }
        else
        {
		objArray4[num4] = DBNull.Value;
        }
        param[10] = DbType.AnsiString;
        param[11] = ((licencja == null) ? 1 : licencja.Length);
        param[12] = ( dataZakupu.HasValue ? (object)dataZakupu : DBNull.Value );
        param[13] = DbType.DateTime;
        param[14] = ( dataZakupu.HasValue ? 4 : 1 );
        param[15] = ( iloscStanowisk.HasValue ? (object)iloscStanowisk : DBNull.Value );
        param[16] = DbType.Int32;
        param[17] = ( iloscStanowisk.HasValue ? 4 : 1 );
        param[18] = ( czyOplataLicencyjna.HasValue ? (object)czyOplataLicencyjna : DBNull.Value );
        param[19] = DbType.Boolean;
        param[20] = ( czyOplataLicencyjna.HasValue ? 1 : 1 );
        param[21] = ( czyUKO.HasValue ? (object)czyUKO : DBNull.Value );
        param[22] = DbType.Boolean;
        param[23] = ( czyUKO.HasValue ? 1 : 1 );
        param[24] = ( czyOLwUKO.HasValue ? (object)czyOLwUKO : DBNull.Value );
        param[25] = DbType.Boolean;
        param[26] = ( czyOLwUKO.HasValue ? 1 : 1 );
        param[27] = ( oplataLicencyjnaOd.HasValue ? (object)oplataLicencyjnaOd : DBNull.Value );
        param[28] = DbType.DateTime;
        param[29] = ( oplataLicencyjnaOd.HasValue ? 4 : 1 );
        param[30] = upr.Login;
        param[31] = DbType.AnsiString;
        param[32] = upr.Login.Length;
        // From index 33 on, the four key triples are rebuilt for the WHERE clause in the same
        // order as @0 to @3.
        object[] objArray26 = param;
        int num26 = 33;
        if (rdKth != null)
        {
        objArray26[num26] = rdKth;
        }
        else
        {
		objArray26[num26] = DBNull.Value;
        }
        param[34] = DbType.AnsiString;
        param[35] = ((rdKth == null) ? 1 : rdKth.Length);
        object[] objArray27 = param;
        int num27 = 36;
        if (slKth != null)
        {
        objArray27[num27] = slKth;
        }
        else
        {
		objArray27[num27] = DBNull.Value;
        }
        param[37] = DbType.AnsiString;
        param[38] = ((slKth == null) ? 1 : slKth.Length);
        object[] objArray28 = param;
        int num28 = 39;
        if (symbolSystemu != null)
        {
        objArray28[num28] = symbolSystemu;
        }
        else
        {
		objArray28[num28] = DBNull.Value;
        }
        param[40] = DbType.AnsiString;
        param[41] = ((symbolSystemu == null) ? 1 : symbolSystemu.Length);
        object[] objArray29 = param;
        int num29 = 42;
        if (licencja != null)
        {
        objArray29[num29] = licencja;
        }
        else
        {
		objArray29[num29] = DBNull.Value;
        }
        param[43] = DbType.AnsiString;
        param[44] = ((licencja == null) ? 1 : licencja.Length);
		baza1.PolBezW(zapytanie, param);
        return true;
		}


        /// <summary>
        /// Updates and then deletes the row inside one transaction, so Oper and DataCzas are
        /// written just before the row is removed.
        /// </summary>
        public bool Usun()
        {
        baza.OtworzPolaczenie();
        // otw is true only when this call opened the transaction, and only then does it commit or
        // roll back and close the connection; otherwise the outer owner decides.
        bool otw = baza.OtworzTransakcje();
        // These assignments change only the object in memory; Modyfikuj writes upr.Login and the
        // server time.
        oper = upr.Login;
        dataCzas = DateTime.Now;

        try
        {
		   // Runs first, so a failing update stops the delete and the catch rolls back.
		   Modyfikuj ();

	       DostepBd baza1 = baza;
	       string zapytanie = "delete from KthSystemy where RdKth=@0 and SlKth=@1 and SymbolSystemu=@2 and Licencja=@3 ";
	        object [] param = new object [ 12 ];
	        object [] obj5 = param;
	        int index = 0;
	        if (rdKth != null)
	        {
	        obj5[index] = rdKth;
	        }
	        else
	        {
			obj5[index] = DBNull.Value;
	        }
	        param[1] = DbType.AnsiString;
	        param[2] = ((rdKth == null) ? 1 : rdKth.Length);
	        object [] objArray2 = param;
	        int num2 = 3;
	        if (slKth != null)
	        {
	        objArray2[num2] = slKth;
	        }
	        else
	        {
			objArray2[num2] = DBNull.Value;
	        }
	        param[4] = DbType.AnsiString;
	        param[5] = ((slKth == null) ? 1 : slKth.Length);
	        object [] objArray3 = param;
	        int num3 = 6;
	        if (symbolSystemu != null)
	        {
	        objArray3[num3] = symbolSystemu;
	        }
	        else
	        {
			objArray3[num3] = DBNull.Value;
	        }
	        param[7] = DbType.AnsiString;
	        param[8] = ((symbolSystemu == null) ? 1 : symbolSystemu.Length);
	        object [] objArray4 = param;
	        int num4 = 9;
	        if (licencja != null)
	        {
	        objArray4[num4] = licencja;
	        }
	        else
	        {
			objArray4[num4] = DBNull.Value;
	        }
	        param[10] = DbType.AnsiString;
	        param[11] = ((licencja == null) ? 1 : licencja.Length);
	        baza1.PolBezW(zapytanie, param);
           // Commits only when this method opened the transaction.
           if (otw)
           {
           baza.ZamknijTransakcje(true);
           baza.ZamknijPolaczenie();
           } 
        } 
        catch (Exception e) 
        {
           // On any failure, a transaction opened here is rolled back and the exception is thrown
           // on to the caller.
           if (otw)
           {
           baza.ZamknijTransakcje(false);
           baza.ZamknijPolaczenie();
           } 
           throw e;
        }
        return true;
        }



        /// <summary>
        /// Builds an object from a row, reading each column under its own try.
        /// </summary>
        public static KthSystemy DataRow2KthSystemy(DataRow dr)
		{
       	try
      	{
		KthSystemy kthsystemy = new KthSystemy();


        // A missing column or a value that fails to parse leaves only that field null and the
        // other fields still load.
        try
        {
		kthsystemy.rdKth = dr.IsNull("RdKth") ? null : dr["RdKth"].ToString();
        }
        catch {}

        try
        {
		kthsystemy.slKth = dr.IsNull("SlKth") ? null : dr["SlKth"].ToString();
        }
        catch {}

        try
        {
		kthsystemy.symbolSystemu = dr.IsNull("SymbolSystemu") ? null : dr["SymbolSystemu"].ToString();
        }
        catch {}

        try
        {
		kthsystemy.licencja = dr.IsNull("Licencja") ? null : dr["Licencja"].ToString();
        }
        catch {}

        try
        {
        // Dates, ints and bools are parsed from ToString(), so the result depends on the current
        // culture's date format and on "True"/"False" text for bools.
        kthsystemy.dataZakupu = dr.IsNull("DataZakupu") ? (DateTime ?)null : DateTime.Parse(dr["DataZakupu"].ToString());
        }
        catch {}

        try
        {
        kthsystemy.iloscStanowisk = dr.IsNull("IloscStanowisk") ? (int ?)null : int.Parse(dr["IloscStanowisk"].ToString());
        }
        catch {}

        try
        {
        kthsystemy.czyOplataLicencyjna = dr.IsNull("CzyOplataLicencyjna") ? (bool ?)null : bool.Parse(dr["CzyOplataLicencyjna"].ToString());
        }
        catch {}

        try
        {
        kthsystemy.czyUKO = dr.IsNull("CzyUKO") ? (bool ?)null : bool.Parse(dr["CzyUKO"].ToString());
        }
        catch {}

        try
        {
        kthsystemy.czyOLwUKO = dr.IsNull("CzyOLwUKO") ? (bool ?)null : bool.Parse(dr["CzyOLwUKO"].ToString());
        }
        catch {}

        try
        {
        kthsystemy.oplataLicencyjnaOd = dr.IsNull("OplataLicencyjnaOd") ? (DateTime ?)null : DateTime.Parse(dr["OplataLicencyjnaOd"].ToString());
        }
        catch {}

        try
        {
		kthsystemy.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
        }
        catch {}

        try
        {
        kthsystemy.dataCzas = dr.IsNull("DataCzas") ? (DateTime ?)null : DateTime.Parse(dr["DataCzas"].ToString());
        }
        catch {}

        return kthsystemy;
		}
		catch
		{
		// Reached only if the outer block itself throws.
		return null;
		}
		}


		/// <summary>
		/// Linear search for the row whose four key columns, compared as strings, equal x's keys;
		/// returns its index or -1, and also -1 when x is null.
		/// </summary>
		public static int SzukajPozWDT(KthSystemy x, DataTable dt)
			{
			if (x != null)
				{
				int i = 0;

				// The loop body is empty; the condition stops at the first row where all four
				// columns match, or at Rows.Count.
				for (;
				i < dt.Rows.Count &&
					(dt.Rows[i]["RdKth"].ToString() != x.rdKth.ToString()
					||
					dt.Rows[i]["SlKth"].ToString() != x.slKth.ToString()
					||
					dt.Rows[i]["SymbolSystemu"].ToString() != x.symbolSystemu.ToString()
					||
					dt.Rows[i]["Licencja"].ToString() != x.licencja.ToString())
				; i++);

				// i equals Rows.Count only when no row matched.
				if (i != dt.Rows.Count)
					{
					return (i);
					}
				else
					{
					return (-1);
					}
				}
			else
				{
				// nic nie szukamy
				return (-1);
				}
			}


		/// <summary>
		/// Returns the first row whose named column, compared as a string, equals wartKolumny,
		/// converted to an object; returns null when no row matches or when the column lookup
		/// throws.
		/// </summary>
		public static KthSystemy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny,  DataTable dt)
			{

			try
			{
			int i = 0;
			for ( ;
			i < dt.Rows.Count &&
			dt.Rows[i][nazwaKolumny].ToString() != wartKolumny
			; i++);

			if (i == dt.Rows.Count)
				return(null);

			return (DataRow2KthSystemy(dt.Rows[i]));
			}
			catch
			{
			return null;
			}
			}




        /// <summary>
        /// The interface members return fixed values: no object, false, and empty description and
        /// key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
            string s = "";
            return s;
            }



        /// <summary>
        /// Loads the systems of one counterparty into the "KthSystemy" table with the same
        /// four-column primary key; pRdKth and pSlKth must be non-null because their Length is
        /// read.
        /// </summary>
        public static DataSet DajWszystkoDlaKth(DataSet ds, string pRdKth, string pSlKth)
        {
        // Parameters are passed inline as value, DbType and length triples for @0 and @1, the same
        // layout as the arrays built elsewhere.
        baza.PolDajDS_DA("select * from KthSystemy where RdKth=@0 and SlKth=@1", "KthSystemy", ds, pRdKth, DbType.AnsiString, pRdKth.Length, pSlKth, DbType.AnsiString, pSlKth.Length);
        ds.Tables["KthSystemy"].PrimaryKey = new DataColumn[] { ds.Tables["KthSystemy"].Columns["RdKth"], ds.Tables["KthSystemy"].Columns["SlKth"], ds.Tables["KthSystemy"].Columns["SymbolSystemu"], ds.Tables["KthSystemy"].Columns["Licencja"] };
        return ds;
        }





	}



}
