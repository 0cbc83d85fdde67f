/*
 * Maps rows of the DefPK database table to DefPK objects and back, through one DostepBd shared by
 * the whole class that SetBaza must supply before any query runs. Reads come in three shapes:
 * DajWszystko fills a DataSet table keyed on seven columns, the DajObiekt overloads fetch one row,
 * and CzyIstnieje counts matches, with single rows turned into objects by DataRow2DefPK. Dopisz,
 * Modyfikuj and Usun write the current field values back with parameterized SQL, each parameter
 * passed as a value, DbType and size triple. The two SzukajPozWDT helpers search an already loaded
 * DataTable in memory without touching the database.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
namespace Faktura
{
	/// <summary>
	/// Satisfies IKlasaDziedzinowa only through the four I_ methods near the end, which return
	/// fixed values; the real work is done by the static query methods and the instance write
	/// methods.
	/// </summary>
	public class DefPK : IKlasaDziedzinowa
	{
		/// <summary>
		/// Each field mirrors one column; syZak, syMag, syDok, roAs, konto1, konto2 and konto3
		/// together form the key that every lookup, update and delete matches on.
		/// </summary>
		public System.Nullable<int> syZak;
    public System.Nullable<int> syMag;
    public string syDok;
    public string roAs;
    public System.Nullable<bool> wgTran;
    /// <summary>
    /// Maps to the column written [Wg%VAT] in SQL and looked up as Wg%VAT in a DataRow; the
    /// brackets delimit the % in the name.
    /// </summary>
    public System.Nullable<bool> wgProcVAT;
    public System.Nullable<bool> dziennie;
    public string rejestr;
    public System.Nullable<int> konto1;
    public System.Nullable<int> konto2;
    /// <summary>
    /// Unlike konto1 and konto2, which go out as Int32 with size 4, this one goes out as Int64 with
    /// size 8 and is read back with Int64.Parse.
    /// </summary>
    public System.Nullable<long> konto3;
    /// <summary>
    /// The numeric_ fields go out wrapped in a Paczka built with the numbers 18 and 2, typed
    /// DbType.Decimal with size 5, and come back through Decimal.Parse of the cell text.
    /// </summary>
    public System.Nullable<decimal> numeric_12;
    public System.Nullable<decimal> numeric_13;
    public System.Nullable<decimal> numeric_14;
    /// <summary>
    /// The date_ fields are plain strings: written as AnsiString of their own length and read back
    /// as the cell's ToString text, so a DateTime cell would arrive in the current culture's
    /// format.
    /// </summary>
    public string date_15;
    public string date_16;
    public string date_17;
    public System.Nullable<bool> logical_18;
    public System.Nullable<bool> logical_19;
    public System.Nullable<bool> logical_20;
    /// <summary>
    /// The char fields go out as StringFixedLength of size 1 and are read back as the first
    /// character of the cell text.
    /// </summary>
    public System.Nullable<char> alpha_21;
    public System.Nullable<char> alpha_22;
    public System.Nullable<char> alpha_23;
    public string alpha_24;
    public string alpha_25;
    public string alpha_26;
    public string alpha_27;
    public string alpha_28;
    public string alpha_29;
    public string alpha_30;
    public string alpha_31;
    public string alpha_32;
    public string alpha_33;

		/// <summary>
		/// Static, so every instance and every static method shares the one connection object; it
		/// stays null until SetBaza is called.
		/// </summary>
		private static DostepBd baza;
		
		/// <summary>
		/// Swaps the connection for all DefPK methods at once; any query or write made before this
		/// call dereferences a null baza and throws NullReferenceException.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		
		// Konstruktor, ustawiajacy wszystkie wartosci klasy

		public DefPK(System.Nullable<int> syZak, System.Nullable<int> syMag, string syDok, string roAs, System.Nullable<bool> wgTran, System.Nullable<bool> wgProcVAT, System.Nullable<bool> dziennie, string rejestr, System.Nullable<int> konto1, System.Nullable<int> konto2, System.Nullable<long> konto3, System.Nullable<decimal> numeric_12, System.Nullable<decimal> numeric_13, System.Nullable<decimal> numeric_14, string date_15, string date_16, string date_17, System.Nullable<bool> logical_18, System.Nullable<bool> logical_19, System.Nullable<bool> logical_20, System.Nullable<char> alpha_21, System.Nullable<char> alpha_22, System.Nullable<char> alpha_23, string alpha_24, string alpha_25, string alpha_26, string alpha_27, string alpha_28, string alpha_29, string alpha_30, string alpha_31, string alpha_32, string alpha_33)
		{
			// Copies each argument into the field of the same name with no checks; nulls are kept
			// and later written as DBNull.
			this.syZak = syZak;
      this.syMag = syMag;
      this.syDok = syDok;
      this.roAs = roAs;
      this.wgTran = wgTran;
      this.wgProcVAT = wgProcVAT;
      this.dziennie = dziennie;
      this.rejestr = rejestr;
      this.konto1 = konto1;
      this.konto2 = konto2;
      this.konto3 = konto3;
      this.numeric_12 = numeric_12;
      this.numeric_13 = numeric_13;
      this.numeric_14 = numeric_14;
      this.date_15 = date_15;
      this.date_16 = date_16;
      this.date_17 = date_17;
      this.logical_18 = logical_18;
      this.logical_19 = logical_19;
      this.logical_20 = logical_20;
      this.alpha_21 = alpha_21;
      this.alpha_22 = alpha_22;
      this.alpha_23 = alpha_23;
      this.alpha_24 = alpha_24;
      this.alpha_25 = alpha_25;
      this.alpha_26 = alpha_26;
      this.alpha_27 = alpha_27;
      this.alpha_28 = alpha_28;
      this.alpha_29 = alpha_29;
      this.alpha_30 = alpha_30;
      this.alpha_31 = alpha_31;
      this.alpha_32 = alpha_32;
      this.alpha_33 = alpha_33;
		}

		// Konstruktor bezparametryczny

		public DefPK()
		{
		}
		
    // Deklaracja funkcji zwracających klasę danych
    
    public static DataSet DajWszystko(DataSet ds)
    {
      // Loads the whole table into a DataTable named DefPK inside the caller's DataSet; the select
      // lists columns in lower case, which the name lookups below still find because
      // DataColumnCollection falls back to a case-insensitive match.
      baza.PolDajDS_DA("select syZak, syMag, syDok, roAs, wgTran, [wg%VAT], dziennie, rejestr, konto1, konto2, konto3, numeric_12, numeric_13, numeric_14, date_15, date_16, date_17, logical_18, logical_19, logical_20, alpha_21, alpha_22, alpha_23, alpha_24, alpha_25, alpha_26, alpha_27, alpha_28, alpha_29, alpha_30, alpha_31, alpha_32, alpha_33 from DefPK", "DefPK", ds);
      // Setting this key requires the loaded rows to be unique and non-null across the seven
      // columns; DataTable throws if they are not. It also lets later Rows.Find calls use the key.
      ds.Tables["DefPK"].PrimaryKey = new DataColumn[]
      {ds.Tables["DefPK"].Columns["SyZak"], ds.Tables["DefPK"].Columns["SyMag"], ds.Tables["DefPK"].Columns["SyDok"], ds.Tables["DefPK"].Columns["RoAs"], ds.Tables["DefPK"].Columns["Konto1"], ds.Tables["DefPK"].Columns["Konto2"], ds.Tables["DefPK"].Columns["Konto3"]};
    	// Returns the same DataSet that was passed in, now holding the filled and keyed table.
    	return ds;
    }
    
    public static DefPK DajObiekt(System.Nullable<int> syZak, System.Nullable<int> syMag, string syDok, string roAs, System.Nullable<int> konto1, System.Nullable<int> konto2, System.Nullable<long> konto3)
    {
			// The argument array holds one triple per @n in order: value or DBNull.Value, DbType,
			// and size, where null gives size 1, int 4, long 8 and a string its Length. Under
			// standard SQL a null key part compares as unknown with =, so it matches no row.
			DataTable dt = baza.PolDajDT_DA("select syZak, syMag, syDok, roAs, wgTran, [wg%VAT], dziennie, rejestr, konto1, konto2, konto3, numeric_12, numeric_13, numeric_14, date_15, date_16, date_17, logical_18, logical_19, logical_20, alpha_21, alpha_22, alpha_23, alpha_24, alpha_25, alpha_26, alpha_27, alpha_28, alpha_29, alpha_30, alpha_31, alpha_32, alpha_33 from DefPK where SyZak=@0 AND SyMag=@1 AND SyDok=@2 AND RoAs=@3 AND Konto1=@4 AND Konto2=@5 AND Konto3=@6",  new object[]{syZak==null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, (syZak==null ? 1 : 4), syMag==null ? System.DBNull.Value : (object)syMag, System.Data.DbType.Int32, (syMag==null ? 1 : 4), syDok==null ? System.DBNull.Value : (object)syDok, System.Data.DbType.AnsiString, syDok==null ? 1 : syDok.Length, roAs==null ? System.DBNull.Value : (object)roAs, System.Data.DbType.AnsiString, roAs==null ? 1 : roAs.Length, konto1==null ? System.DBNull.Value : (object)konto1, System.Data.DbType.Int32, (konto1==null ? 1 : 4), konto2==null ? System.DBNull.Value : (object)konto2, System.Data.DbType.Int32, (konto2==null ? 1 : 4), konto3==null ? System.DBNull.Value : (object)konto3, System.Data.DbType.Int64, (konto3==null ? 1 : 8)});
			DefPK x = null;
			// Only the first returned row is converted; with no rows the method returns null.
			if(dt.Rows.Count>0)
			    x = DataRow2DefPK(dt.Rows[0]);
			return x;
    }
    
    //Sprawdzanie poprzez podanie argumentów
    
    public static Boolean CzyIstnieje(System.Nullable<int> syZak, System.Nullable<int> syMag, string syDok, string roAs, System.Nullable<int> konto1, System.Nullable<int> konto2, System.Nullable<long> konto3)
    {
      // Uses the same seven-part parameter layout as DajObiekt and reports true when the count is
      // at least 1, so a null key part gives false.
      return (int)baza.PolDajInt("select count(*) from DefPK where SyZak=@0 AND SyMag=@1 AND SyDok=@2 AND RoAs=@3 AND Konto1=@4 AND Konto2=@5 AND Konto3=@6",  new object[]{syZak==null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, (syZak==null ? 1 : 4), syMag==null ? System.DBNull.Value : (object)syMag, System.Data.DbType.Int32, (syMag==null ? 1 : 4), syDok==null ? System.DBNull.Value : (object)syDok, System.Data.DbType.AnsiString, syDok==null ? 1 : syDok.Length, roAs==null ? System.DBNull.Value : (object)roAs, System.Data.DbType.AnsiString, roAs==null ? 1 : roAs.Length, konto1==null ? System.DBNull.Value : (object)konto1, System.Data.DbType.Int32, (konto1==null ? 1 : 4), konto2==null ? System.DBNull.Value : (object)konto2, System.Data.DbType.Int32, (konto2==null ? 1 : 4), konto3==null ? System.DBNull.Value : (object)konto3, System.Data.DbType.Int64, (konto3==null ? 1 : 8)})>0;
    }
		/// <summary>
		/// Inserts the current field values as a new row and returns true whenever PolBezW returns
		/// normally; it does no existence check, so CzyIstnieje is the way to test for the key
		/// first.
		/// </summary>
		public bool Dopisz()
		{
			// The 33 triples follow the column list exactly, so @5 carries wgProcVAT into
			// [Wg%VAT]; adding a column means inserting its triple at the matching position.
			baza.PolBezW("insert into DefPK(SyZak, SyMag, SyDok, RoAs, WgTran, [Wg%VAT], Dziennie, Rejestr, Konto1, Konto2, Konto3, Numeric_12, Numeric_13, Numeric_14, Date_15, Date_16, Date_17, Logical_18, Logical_19, Logical_20, Alpha_21, Alpha_22, Alpha_23, Alpha_24, Alpha_25, Alpha_26, Alpha_27, Alpha_28, Alpha_29, Alpha_30, Alpha_31, Alpha_32, Alpha_33) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32)", new object[]{syZak==null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, (syZak==null ? 1 : 4), syMag==null ? System.DBNull.Value : (object)syMag, System.Data.DbType.Int32, (syMag==null ? 1 : 4), syDok==null ? System.DBNull.Value : (object)syDok, System.Data.DbType.AnsiString, syDok==null ? 1 : syDok.Length, roAs==null ? System.DBNull.Value : (object)roAs, System.Data.DbType.AnsiString, roAs==null ? 1 : roAs.Length, wgTran==null ? System.DBNull.Value : (object)wgTran, System.Data.DbType.Boolean, (wgTran==null ? 1 : 1), wgProcVAT==null ? System.DBNull.Value : (object)wgProcVAT, System.Data.DbType.Boolean, (wgProcVAT==null ? 1 : 1), dziennie==null ? System.DBNull.Value : (object)dziennie, System.Data.DbType.Boolean, (dziennie==null ? 1 : 1), rejestr==null ? System.DBNull.Value : (object)rejestr, System.Data.DbType.AnsiString, rejestr==null ? 1 : rejestr.Length, konto1==null ? System.DBNull.Value : (object)konto1, System.Data.DbType.Int32, (konto1==null ? 1 : 4), konto2==null ? System.DBNull.Value : (object)konto2, System.Data.DbType.Int32, (konto2==null ? 1 : 4), konto3==null ? System.DBNull.Value : (object)konto3, System.Data.DbType.Int64, (konto3==null ? 1 : 8), new Paczka(numeric_12==null ? System.DBNull.Value : (object)numeric_12, 18, 2), System.Data.DbType.Decimal, 5, new Paczka(numeric_13==null ? System.DBNull.Value : (object)numeric_13, 18, 2), System.Data.DbType.Decimal, 5, new Paczka(numeric_14==null ? System.DBNull.Value : (object)numeric_14, 18, 2), System.Data.DbType.Decimal, 5, date_15==null ? System.DBNull.Value : (object)date_15, System.Data.DbType.AnsiString, date_15==null ? 1 : date_15.Length, date_16==null ? System.DBNull.Value : (object)date_16, System.Data.DbType.AnsiString, date_16==null ? 1 : date_16.Length, date_17==null ? System.DBNull.Value : (object)date_17, System.Data.DbType.AnsiString, date_17==null ? 1 : date_17.Length, logical_18==null ? System.DBNull.Value : (object)logical_18, System.Data.DbType.Boolean, (logical_18==null ? 1 : 1), logical_19==null ? System.DBNull.Value : (object)logical_19, System.Data.DbType.Boolean, (logical_19==null ? 1 : 1), logical_20==null ? System.DBNull.Value : (object)logical_20, System.Data.DbType.Boolean, (logical_20==null ? 1 : 1), alpha_21==null ? System.DBNull.Value : (object)alpha_21, System.Data.DbType.StringFixedLength, (alpha_21==null ? 1 : 1), alpha_22==null ? System.DBNull.Value : (object)alpha_22, System.Data.DbType.StringFixedLength, (alpha_22==null ? 1 : 1), alpha_23==null ? System.DBNull.Value : (object)alpha_23, System.Data.DbType.StringFixedLength, (alpha_23==null ? 1 : 1), alpha_24==null ? System.DBNull.Value : (object)alpha_24, System.Data.DbType.AnsiString, alpha_24==null ? 1 : alpha_24.Length, alpha_25==null ? System.DBNull.Value : (object)alpha_25, System.Data.DbType.AnsiString, alpha_25==null ? 1 : alpha_25.Length, alpha_26==null ? System.DBNull.Value : (object)alpha_26, System.Data.DbType.AnsiString, alpha_26==null ? 1 : alpha_26.Length, alpha_27==null ? System.DBNull.Value : (object)alpha_27, System.Data.DbType.AnsiString, alpha_27==null ? 1 : alpha_27.Length, alpha_28==null ? System.DBNull.Value : (object)alpha_28, System.Data.DbType.AnsiString, alpha_28==null ? 1 : alpha_28.Length, alpha_29==null ? System.DBNull.Value : (object)alpha_29, System.Data.DbType.AnsiString, alpha_29==null ? 1 : alpha_29.Length, alpha_30==null ? System.DBNull.Value : (object)alpha_30, System.Data.DbType.AnsiString, alpha_30==null ? 1 : alpha_30.Length, alpha_31==null ? System.DBNull.Value : (object)alpha_31, System.Data.DbType.AnsiString, alpha_31==null ? 1 : alpha_31.Length, alpha_32==null ? System.DBNull.Value : (object)alpha_32, System.Data.DbType.AnsiString, alpha_32==null ? 1 : alpha_32.Length, alpha_33==null ? System.DBNull.Value : (object)alpha_33, System.Data.DbType.AnsiString, alpha_33==null ? 1 : alpha_33.Length});
			return true;
		}

		/// <summary>
		/// Rewrites every column of the row whose key equals this object's current key fields,
		/// returning true once PolBezW returns.
		/// </summary>
		public bool Modyfikuj()
		{
			// Values @33 to @39 repeat the seven key fields, so the key columns are set to the
			// same values used to find the row; changing a key field before calling this targets
			// the row with the new key rather than renaming the old one.
			baza.PolBezW("update DefPK set SyZak=@0, SyMag=@1, SyDok=@2, RoAs=@3, WgTran=@4, [Wg%VAT]=@5, Dziennie=@6, Rejestr=@7, Konto1=@8, Konto2=@9, Konto3=@10, Numeric_12=@11, Numeric_13=@12, Numeric_14=@13, Date_15=@14, Date_16=@15, Date_17=@16, Logical_18=@17, Logical_19=@18, Logical_20=@19, Alpha_21=@20, Alpha_22=@21, Alpha_23=@22, Alpha_24=@23, Alpha_25=@24, Alpha_26=@25, Alpha_27=@26, Alpha_28=@27, Alpha_29=@28, Alpha_30=@29, Alpha_31=@30, Alpha_32=@31, Alpha_33=@32 where SyZak=@33 and SyMag=@34 and SyDok=@35 and RoAs=@36 and Konto1=@37 and Konto2=@38 and Konto3=@39", new object[]{syZak==null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, (syZak==null ? 1 : 4), syMag==null ? System.DBNull.Value : (object)syMag, System.Data.DbType.Int32, (syMag==null ? 1 : 4), syDok==null ? System.DBNull.Value : (object)syDok, System.Data.DbType.AnsiString, syDok==null ? 1 : syDok.Length, roAs==null ? System.DBNull.Value : (object)roAs, System.Data.DbType.AnsiString, roAs==null ? 1 : roAs.Length, wgTran==null ? System.DBNull.Value : (object)wgTran, System.Data.DbType.Boolean, (wgTran==null ? 1 : 1), wgProcVAT==null ? System.DBNull.Value : (object)wgProcVAT, System.Data.DbType.Boolean, (wgProcVAT==null ? 1 : 1), dziennie==null ? System.DBNull.Value : (object)dziennie, System.Data.DbType.Boolean, (dziennie==null ? 1 : 1), rejestr==null ? System.DBNull.Value : (object)rejestr, System.Data.DbType.AnsiString, rejestr==null ? 1 : rejestr.Length, konto1==null ? System.DBNull.Value : (object)konto1, System.Data.DbType.Int32, (konto1==null ? 1 : 4), konto2==null ? System.DBNull.Value : (object)konto2, System.Data.DbType.Int32, (konto2==null ? 1 : 4), konto3==null ? System.DBNull.Value : (object)konto3, System.Data.DbType.Int64, (konto3==null ? 1 : 8), new Paczka(numeric_12==null ? System.DBNull.Value : (object)numeric_12, 18, 2), System.Data.DbType.Decimal, 5, new Paczka(numeric_13==null ? System.DBNull.Value : (object)numeric_13, 18, 2), System.Data.DbType.Decimal, 5, new Paczka(numeric_14==null ? System.DBNull.Value : (object)numeric_14, 18, 2), System.Data.DbType.Decimal, 5, date_15==null ? System.DBNull.Value : (object)date_15, System.Data.DbType.AnsiString, date_15==null ? 1 : date_15.Length, date_16==null ? System.DBNull.Value : (object)date_16, System.Data.DbType.AnsiString, date_16==null ? 1 : date_16.Length, date_17==null ? System.DBNull.Value : (object)date_17, System.Data.DbType.AnsiString, date_17==null ? 1 : date_17.Length, logical_18==null ? System.DBNull.Value : (object)logical_18, System.Data.DbType.Boolean, (logical_18==null ? 1 : 1), logical_19==null ? System.DBNull.Value : (object)logical_19, System.Data.DbType.Boolean, (logical_19==null ? 1 : 1), logical_20==null ? System.DBNull.Value : (object)logical_20, System.Data.DbType.Boolean, (logical_20==null ? 1 : 1), alpha_21==null ? System.DBNull.Value : (object)alpha_21, System.Data.DbType.StringFixedLength, (alpha_21==null ? 1 : 1), alpha_22==null ? System.DBNull.Value : (object)alpha_22, System.Data.DbType.StringFixedLength, (alpha_22==null ? 1 : 1), alpha_23==null ? System.DBNull.Value : (object)alpha_23, System.Data.DbType.StringFixedLength, (alpha_23==null ? 1 : 1), alpha_24==null ? System.DBNull.Value : (object)alpha_24, System.Data.DbType.AnsiString, alpha_24==null ? 1 : alpha_24.Length, alpha_25==null ? System.DBNull.Value : (object)alpha_25, System.Data.DbType.AnsiString, alpha_25==null ? 1 : alpha_25.Length, alpha_26==null ? System.DBNull.Value : (object)alpha_26, System.Data.DbType.AnsiString, alpha_26==null ? 1 : alpha_26.Length, alpha_27==null ? System.DBNull.Value : (object)alpha_27, System.Data.DbType.AnsiString, alpha_27==null ? 1 : alpha_27.Length, alpha_28==null ? System.DBNull.Value : (object)alpha_28, System.Data.DbType.AnsiString, alpha_28==null ? 1 : alpha_28.Length, alpha_29==null ? System.DBNull.Value : (object)alpha_29, System.Data.DbType.AnsiString, alpha_29==null ? 1 : alpha_29.Length, alpha_30==null ? System.DBNull.Value : (object)alpha_30, System.Data.DbType.AnsiString, alpha_30==null ? 1 : alpha_30.Length, alpha_31==null ? System.DBNull.Value : (object)alpha_31, System.Data.DbType.AnsiString, alpha_31==null ? 1 : alpha_31.Length, alpha_32==null ? System.DBNull.Value : (object)alpha_32, System.Data.DbType.AnsiString, alpha_32==null ? 1 : alpha_32.Length, alpha_33==null ? System.DBNull.Value : (object)alpha_33, System.Data.DbType.AnsiString, alpha_33==null ? 1 : alpha_33.Length, syZak==null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, (syZak==null ? 1 : 4), syMag==null ? System.DBNull.Value : (object)syMag, System.Data.DbType.Int32, (syMag==null ? 1 : 4), syDok==null ? System.DBNull.Value : (object)syDok, System.Data.DbType.AnsiString, syDok==null ? 1 : syDok.Length, roAs==null ? System.DBNull.Value : (object)roAs, System.Data.DbType.AnsiString, roAs==null ? 1 : roAs.Length, konto1==null ? System.DBNull.Value : (object)konto1, System.Data.DbType.Int32, (konto1==null ? 1 : 4), konto2==null ? System.DBNull.Value : (object)konto2, System.Data.DbType.Int32, (konto2==null ? 1 : 4), konto3==null ? System.DBNull.Value : (object)konto3, System.Data.DbType.Int64, (konto3==null ? 1 : 8)});

			return true;
		}
		
		/// <summary>
		/// Runs Modyfikuj and then the delete of the same key inside one transaction, so either
		/// both statements take effect or, on an exception with ttm true, both are closed with
		/// false.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// ttm decides whether this method also closes the transaction and the connection
			// below; when it is false they are left open for whoever opened them.
			bool ttm = baza.OtworzTransakcje();
			try 
			{
				// Writes the current field values to the row before it is removed, within the same
				// transaction as the delete.
				Modyfikuj();
				baza.PolBezW("delete from DefPK where SyZak=@0 and SyMag=@1 and SyDok=@2 and RoAs=@3 and Konto1=@4 and Konto2=@5 and Konto3=@6 ", new object[]{syZak==null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, (syZak==null ? 1 : 4), syMag==null ? System.DBNull.Value : (object)syMag, System.Data.DbType.Int32, (syMag==null ? 1 : 4), syDok==null ? System.DBNull.Value : (object)syDok, System.Data.DbType.AnsiString, syDok==null ? 1 : syDok.Length, roAs==null ? System.DBNull.Value : (object)roAs, System.Data.DbType.AnsiString, roAs==null ? 1 : roAs.Length, konto1==null ? System.DBNull.Value : (object)konto1, System.Data.DbType.Int32, (konto1==null ? 1 : 4), konto2==null ? System.DBNull.Value : (object)konto2, System.Data.DbType.Int32, (konto2==null ? 1 : 4), konto3==null ? System.DBNull.Value : (object)konto3, System.Data.DbType.Int64, (konto3==null ? 1 : 8)});
				// On success the transaction is closed with true and the connection closed, but
				// only when ttm is true.
				if(ttm)
				{
				    baza.ZamknijTransakcje(true);
				    baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				// On failure the transaction is closed with false before the exception is rethrown
				// to the caller.
				if(ttm)
				{
				    baza.ZamknijTransakcje(false);
				    baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}
		
		/// <summary>
		/// Builds a DefPK from a row, each field in its own try so one missing column or unparsable
		/// value leaves just that field null. A null dr makes every IsNull call throw inside its
		/// own try, so the result is an all-null object, not null.
		/// </summary>
		public static DefPK DataRow2DefPK(DataRow dr)
		{
		    try 
		    {
			DefPK temp = new DefPK ();
			// Column names here are in mixed case while the selects use lower case; DataRow lookup
			// by name finds them case-insensitively. Values round-trip through text: a cell
			// holding 42 gives "42", then 42.
			try{temp.syZak = dr.IsNull("SyZak") ? (System.Nullable<int>)null : System.Int32.Parse(dr["SyZak"].ToString());}catch{}
			try{temp.syMag = dr.IsNull("SyMag") ? (System.Nullable<int>)null : System.Int32.Parse(dr["SyMag"].ToString());}catch{}
			try{temp.syDok = dr.IsNull("SyDok") ? null : dr["SyDok"].ToString();}catch{}
			try{temp.roAs = dr.IsNull("RoAs") ? null : dr["RoAs"].ToString();}catch{}
			// Boolean.Parse accepts only "True" or "False" text, so a bool cell converts but a
			// cell holding the integer 1 gives "1", throws, and leaves the field null.
			try{temp.wgTran = dr.IsNull("WgTran") ? (System.Nullable<bool>)null : System.Boolean.Parse(dr["WgTran"].ToString());}catch{}
			try{temp.wgProcVAT = dr.IsNull("Wg%VAT") ? (System.Nullable<bool>)null : System.Boolean.Parse(dr["Wg%VAT"].ToString());}catch{}
			try{temp.dziennie = dr.IsNull("Dziennie") ? (System.Nullable<bool>)null : System.Boolean.Parse(dr["Dziennie"].ToString());}catch{}
			try{temp.rejestr = dr.IsNull("Rejestr") ? null : dr["Rejestr"].ToString();}catch{}
			try{temp.konto1 = dr.IsNull("Konto1") ? (System.Nullable<int>)null : System.Int32.Parse(dr["Konto1"].ToString());}catch{}
			try{temp.konto2 = dr.IsNull("Konto2") ? (System.Nullable<int>)null : System.Int32.Parse(dr["Konto2"].ToString());}catch{}
			try{temp.konto3 = dr.IsNull("Konto3") ? (System.Nullable<long>)null : System.Int64.Parse(dr["Konto3"].ToString());}catch{}
			// Decimal.Parse and the cell's ToString both use the current culture, so 12.50 turns
			// into text and back to the same value.
			try{temp.numeric_12 = dr.IsNull("Numeric_12") ? (System.Nullable<decimal>)null : System.Decimal.Parse(dr["Numeric_12"].ToString());}catch{}
			try{temp.numeric_13 = dr.IsNull("Numeric_13") ? (System.Nullable<decimal>)null : System.Decimal.Parse(dr["Numeric_13"].ToString());}catch{}
			try{temp.numeric_14 = dr.IsNull("Numeric_14") ? (System.Nullable<decimal>)null : System.Decimal.Parse(dr["Numeric_14"].ToString());}catch{}
			try{temp.date_15 = dr.IsNull("Date_15") ? null : dr["Date_15"].ToString();}catch{}
			try{temp.date_16 = dr.IsNull("Date_16") ? null : dr["Date_16"].ToString();}catch{}
			try{temp.date_17 = dr.IsNull("Date_17") ? null : dr["Date_17"].ToString();}catch{}
			try{temp.logical_18 = dr.IsNull("Logical_18") ? (System.Nullable<bool>)null : System.Boolean.Parse(dr["Logical_18"].ToString());}catch{}
			try{temp.logical_19 = dr.IsNull("Logical_19") ? (System.Nullable<bool>)null : System.Boolean.Parse(dr["Logical_19"].ToString());}catch{}
			try{temp.logical_20 = dr.IsNull("Logical_20") ? (System.Nullable<bool>)null : System.Boolean.Parse(dr["Logical_20"].ToString());}catch{}
			// An empty string cell makes [0] throw IndexOutOfRangeException, which the inner catch
			// swallows, leaving the field null.
			try{temp.alpha_21 = dr.IsNull("Alpha_21") ? (System.Nullable<char>)null : dr["Alpha_21"].ToString()[0];}catch{}
			try{temp.alpha_22 = dr.IsNull("Alpha_22") ? (System.Nullable<char>)null : dr["Alpha_22"].ToString()[0];}catch{}
			try{temp.alpha_23 = dr.IsNull("Alpha_23") ? (System.Nullable<char>)null : dr["Alpha_23"].ToString()[0];}catch{}
			try{temp.alpha_24 = dr.IsNull("Alpha_24") ? null : dr["Alpha_24"].ToString();}catch{}
			try{temp.alpha_25 = dr.IsNull("Alpha_25") ? null : dr["Alpha_25"].ToString();}catch{}
			try{temp.alpha_26 = dr.IsNull("Alpha_26") ? null : dr["Alpha_26"].ToString();}catch{}
			try{temp.alpha_27 = dr.IsNull("Alpha_27") ? null : dr["Alpha_27"].ToString();}catch{}
			try{temp.alpha_28 = dr.IsNull("Alpha_28") ? null : dr["Alpha_28"].ToString();}catch{}
			try{temp.alpha_29 = dr.IsNull("Alpha_29") ? null : dr["Alpha_29"].ToString();}catch{}
			try{temp.alpha_30 = dr.IsNull("Alpha_30") ? null : dr["Alpha_30"].ToString();}catch{}
			try{temp.alpha_31 = dr.IsNull("Alpha_31") ? null : dr["Alpha_31"].ToString();}catch{}
			try{temp.alpha_32 = dr.IsNull("Alpha_32") ? null : dr["Alpha_32"].ToString();}catch{}
			try{temp.alpha_33 = dr.IsNull("Alpha_33") ? null : dr["Alpha_33"].ToString();}catch{}
			return temp;
		    }
		    catch
		    {
			// Reached only if something outside the per-field tries throws, such as constructing
			// the object.
			return null;
		    }
		}

		//Szukanie pozycji w przekazywanej tablicy

		public static int SzukajPozWDT(DefPK x, DataTable dt)
		{
			// A null target counts as not found.
			if (x==null) return -1;
		        // i lives outside the loop so its value after break gives the matched index.
		        int i = 0;
		        // Compares as text: each key column's ToString against the field's ToString. A
		        // null Nullable field or a null syDok or roAs gives "" and a DBNull cell gives "", so
		        // those match.
		        for (; i<dt.Rows.Count; i++)
		             if (
		                    dt.Rows[i]["SyZak"].ToString() == x.syZak.ToString() &&
		                    dt.Rows[i]["SyMag"].ToString() == x.syMag.ToString() &&
		                    dt.Rows[i]["SyDok"].ToString() == (x.syDok ?? "") &&
		                    dt.Rows[i]["RoAs"].ToString() == (x.roAs ?? "") &&
		                    dt.Rows[i]["Konto1"].ToString() == x.konto1.ToString() &&
		                    dt.Rows[i]["Konto2"].ToString() == x.konto2.ToString() &&
		                    dt.Rows[i]["Konto3"].ToString() == x.konto3.ToString())
		                    break;

		            // With three rows and a match at index 1 the loop breaks with i = 1 and
		            // returns 1; with no match i ends at 3, equal to Count, and -1 is returned. An
		            // empty table returns -1 at once.
		            if (i!=dt.Rows.Count) return i;
		            return -1;
		}


		//Szukanie pozycji w przekazywanej tablicy po danej kolumnie
		
		public static DefPK SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			// Any exception, such as a column name the table lacks or a null dt, is caught below
			// and turned into a null result.
			try 
			{
			int i=0;
			// Compares the text of one named column with wartKolumny and stops at the first equal
			// row; a DBNull cell gives "", so passing "" matches empty cells.
			for (; i<dt.Rows.Count; i++)
		             if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
		             	break;
		        // Getting through the whole table without a break means no row matched.
		        if (i==dt.Rows.Count) return null;
			// Only the first matching row is converted, even if later rows hold the same value.
			return DataRow2DefPK(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		//Wymagane przez interfejs metody
		
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
        	// Returns null for any klucz; like the three I_ methods below, it reads no field and
        	// runs no query.
        	return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
        	// Returns false for any klucz.
        	return false;
        }

        public string I_PobierzOpis(string klucz)
        {
        	// Returns an empty description for any klucz.
        	return "";
        }

      	public string I_DajKlucz()
      	{
      		// Returns an empty key whatever the field values.
      		return "";
      	}
      	
		//Dodatkowe funkcje
		
	    public static DefPK DajObiekt(int syZak, int syMag, string syDok, string roAs)
    	{
			// Matches on only four of the seven key columns, passing the two ints with size 32 and
			// each string with its Length; syDok.Length and roAs.Length throw
			// NullReferenceException when either string is null, before any query runs.
			DataTable dt = baza.PolDajDT_DA("select syZak, syMag, syDok, roAs, wgTran, [wg%VAT], dziennie, rejestr, konto1, konto2, konto3, numeric_12, numeric_13, numeric_14, date_15, date_16, date_17, logical_18, logical_19, logical_20, alpha_21, alpha_22, alpha_23, alpha_24, alpha_25, alpha_26, alpha_27, alpha_28, alpha_29, alpha_30, alpha_31, alpha_32, alpha_33 from DefPK where SyZak=@0 AND SyMag=@1 AND SyDok=@2 AND RoAs=@3",  new object[]{syZak, System.Data.DbType.Int32, 32, syMag, System.Data.DbType.Int32, 32, syDok, System.Data.DbType.AnsiString,syDok.Length,roAs, System.Data.DbType.AnsiString,roAs.Length});
			DefPK x = null;
			// If several rows share these four values and differ in konto1, konto2 or konto3, the
			// row returned is whichever comes first in the query's row order; with no rows the
			// result is null.
			if(dt.Rows.Count>0)
			    x = DataRow2DefPK(dt.Rows[0]);
			return x;    	
	    }
	    
	}
}
