/*
 * Maps rows of the XIPozDoD table to objects with public fields and back. It uses the static
 * DostepBd and Uprawnienia objects, which SetBaza and SetUprawnienia must store before any query
 * or write runs. Rows are identified by a twelve-column key: Rok, RodzajDokumentow, NrSystemu,
 * CzyZaksFK, Info1, Info2, Info3, NrDokumentu, Indeks, LpPozDok, KluczGlowny and Analityka. The
 * writes use that key in their WHERE clauses, and the DataSet loaders set it as the DataTable
 * primary key. Reads either fill a caller's DataSet table named "XIPozDoD" or turn one DataRow
 * into an object through DataRow2XIPozDoD. Each write sends every value as three array slots
 * (value, DbType, length figure), stamps Oper from the logged-in user and DataCzas from the server
 * clock, and the delete paths update that stamp before deleting inside a transaction.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Narzedzia;

namespace Infra.GarmeTor
{
	/// <summary>
	/// One object holds one row, with every column as a public field. Callers set the fields
	/// directly before Dopisz or Modyfikuj, and read them after DajObiekt or DataRow2XIPozDoD.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class XIPozDoD: IKlasaDziedzinowa
	{
        /// <summary>
        /// The initializers give zero, empty-string or '\0' defaults. The parameterless constructor
        /// leaves them as they are, and DataRow2XIPozDoD keeps them for any column it cannot read.
        /// A database NULL becomes null, not the default.
        /// </summary>
        public Int32? rok = 0;
	    public Char? rodzajDokumentow = '\0';
        public Char? nrSystemu = '\0';
        public Boolean? czyZaksFK = false;
        public String info1 = "";
        public String info2 = "";
        public String info3 = "";
	    public String nrDokumentu ="";
	    public String indeks = "";
        public Int32? lpPozDok = 0;
        public Decimal? kwota1 = 0;
        public Decimal? kwota2 = 0;
        public Decimal? kwota3 = 0;
        public Decimal? kwota4 = 0;
        public Decimal? kwota5 = 0;
        public Decimal? kwota6 = 0;
        public Decimal? kwota7 = 0;
        public Decimal? kwota8 = 0;
        public Decimal? kwota9 = 0;
        public Decimal? kwota10 = 0;
        public Decimal? kwota11 = 0;
	    public Int32? nrPartii = 0;
	    public String nrPary="";
	    public String tresc1="";
	    public String tresc2="";
        public String syRejestru = "";
	    public String kontoWN="";
	    public String kontoMA="";
        /// <summary>
        /// This is a Double, unlike the Decimal amounts. Writes send it as DbType.Double wrapped in
        /// a DbParameterPacket with 24 and 0.
        /// </summary>
        public Double? procVat = 0;
	    public String pozVat="";
        /// <summary>
        /// The four date fields start as null, and WypełnijXIPozDoDDomyslnie leaves them untouched.
        /// </summary>
        public DateTime? dataDostawy = null;
        public DateTime? dataKursu = null;
        /// <summary>
        /// Writes wrap this in a DbParameterPacket with 16 and 5, while every other Decimal uses 16
        /// and 2.
        /// </summary>
        public Decimal? kurs = 0;
        public Decimal? kwotaPozNettoWal = 0;
        public DateTime? dataObVATNalezny = null;
        public DateTime? dataObVATNaliczony = null;
        public String syFunKwVAT = "";
	    public String kluczGlowny = "";
	    public String analityka = "";
	    /// <summary>
	    /// Dopisz and Modyfikuj do not send this field. The Oper column always receives upr.Login
	    /// instead.
	    /// </summary>
	    public String oper ="";
	    /// <summary>
	    /// This field is never sent. Insert and update fill DataCzas from the server's GetDate(),
	    /// so a value set here only lives in memory.
	    /// </summary>
	    public DateTime? dataCzas = DateTime.MinValue;
        /// <summary>
        /// Static and shared by every instance. Every query and write dereferences it, so calling
        /// any of them before SetBaza throws NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Each write reads Login from this object and sends it into Oper, calling .Length on it. A
        /// null upr or a null Login therefore throws before any SQL runs.
        /// </summary>
        static Uprawnienia upr;

        /// <summary>
        /// Replaces the connection object for all instances and static methods at once.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Replaces the user object for all later writes by every instance.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

		/// <summary>
		/// Copies each argument into the field of the same name without checks. A null argument
		/// stays null instead of taking the initializer default, and writes then send DBNull for
		/// it.
		/// </summary>
		public XIPozDoD(Int32? rok, Char? rodzajDokumentow, Char? nrSystemu, Boolean? czyZaksFK, String info1, String info2, String info3, String nrDokumentu, String indeks, Int32? lpPozDok, Decimal? kwota1, Decimal? kwota2, Decimal? kwota3, Decimal? kwota4, Decimal? kwota5, Decimal? kwota6, Decimal? kwota7, Decimal? kwota8, Decimal? kwota9, Decimal? kwota10, Decimal? kwota11, Int32? nrPartii, String nrPary, String tresc1, String tresc2,
			String syRejestru, String kontoWN, String kontoMA, Double? procVat, String pozVat, DateTime? dataDostawy, DateTime? dataKursu, Decimal? kurs, Decimal? kwotaPozNettoWal, DateTime? dataObVATNalezny, DateTime? dataObVATNaliczony, String syFunKwVAT, String kluczGlowny, String analityka, String oper, DateTime? dataCzas) 
		{
			this.rok = rok;
			this.rodzajDokumentow = rodzajDokumentow;
			this.nrSystemu = nrSystemu;
			this.czyZaksFK = czyZaksFK;
			this.info1 = info1;
			this.info2 = info2;
			this.info3 = info3;
			this.nrDokumentu = nrDokumentu;
			this.indeks = indeks;
			this.lpPozDok = lpPozDok;
			this.kwota1 = kwota1;
			this.kwota2 = kwota2;
			this.kwota3 = kwota3;
			this.kwota4 = kwota4;
			this.kwota5 = kwota5;
			this.kwota6 = kwota6;
			this.kwota7 = kwota7;
			this.kwota8 = kwota8;
			this.kwota9 = kwota9;
			this.kwota10 = kwota10;
			this.kwota11 = kwota11;
			this.nrPartii = nrPartii;
			this.nrPary = nrPary;
			this.tresc1 = tresc1;
			this.tresc2 = tresc2;
            this.syRejestru = syRejestru;
			this.kontoWN = kontoWN;
			this.kontoMA = kontoMA;
			this.procVat = procVat;
			this.pozVat = pozVat;
            this.dataDostawy = dataDostawy;
            this.dataKursu = dataKursu;
            this.kurs = kurs;
            this.kwotaPozNettoWal = kwotaPozNettoWal;
            this.dataObVATNalezny = dataObVATNalezny;
            this.dataObVATNaliczony = dataObVATNaliczony;
            this.syFunKwVAT = syFunKwVAT;
			this.kluczGlowny = kluczGlowny;
			this.analityka = analityka;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

        /// <summary>
        /// Keeps the initializer defaults. DataRow2XIPozDoD starts from this state.
        /// </summary>
        public XIPozDoD()
        {
        }

		/// <summary>
		/// Loads every row of the table into the caller's DataSet under the table name "XIPozDoD"
		/// and returns the same DataSet.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, indeks, lpPozDok, kwota1, kwota2, kwota3, kwota4, kwota5, kwota6, kwota7, kwota8, kwota9, kwota10, kwota11, nrPartii, nrPary, tresc1, tresc2, syRejestru, kontoWN, kontoMA, procVat, pozVat, dataDostawy, dataKursu, kurs, kwotaPozNettoWal, dataObVATNalezny, dataObVATNaliczony, syFunKwVAT, kluczGlowny, analityka, oper, dataCzas from XIPozDoD", "XIPozDoD", ds);
			// ADO.NET finds these columns by name even though the SELECT spells them in lower
			// case, because the column lookup falls back to a case-insensitive match. Setting the
			// key throws if loaded rows hold duplicate or null values in these twelve columns.
			// Once it is set, Rows.Find works with twelve key values in this order.
			ds.Tables["XIPozDoD"].PrimaryKey = new DataColumn[] { ds.Tables["XIPozDoD"].Columns["Rok"], ds.Tables["XIPozDoD"].Columns["RodzajDokumentow"], ds.Tables["XIPozDoD"].Columns["NrSystemu"], ds.Tables["XIPozDoD"].Columns["CzyZaksFK"], ds.Tables["XIPozDoD"].Columns["Info1"], ds.Tables["XIPozDoD"].Columns["Info2"], ds.Tables["XIPozDoD"].Columns["Info3"], ds.Tables["XIPozDoD"].Columns["NrDokumentu"], ds.Tables["XIPozDoD"].Columns["Indeks"], ds.Tables["XIPozDoD"].Columns["LpPozDok"], ds.Tables["XIPozDoD"].Columns["KluczGlowny"], ds.Tables["XIPozDoD"].Columns["Analityka"] };
			return ds;
		}

		/// <summary>
		/// Looks up one row by the full twelve-field key and turns it into an object.
		/// </summary>
		public static XIPozDoD DajObiekt(Int32? rok, Char? rodzajDokumentow, Char? nrSystemu, Boolean? czyZaksFK, String info1, String info2, String info3, String nrDokumentu, String indeks, Int32? lpPozDok, String kluczGlowny, String analityka) 
		{
			// Each key value becomes a triple. For example, rok 7 becomes 7, Int16, 2; info1 "AB"
			// becomes "AB", AnsiString, 2; a null info1 becomes DBNull.Value, AnsiString, 1. A
			// null key value compares with '=' against NULL, which SQL never treats as true, so it
			// matches no row.
			DataTable dt = baza.PolDajDT_DA("select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, indeks, lpPozDok, kwota1, kwota2, kwota3, kwota4, kwota5, kwota6, kwota7, kwota8, kwota9, kwota10, kwota11, nrPartii, nrPary, tresc1, tresc2, syRejestru, kontoWN, kontoMA, procVat, pozVat, dataDostawy, dataKursu, kurs, kwotaPozNettoWal, dataObVATNalezny, dataObVATNaliczony, syFunKwVAT, kluczGlowny, analityka, oper, dataCzas from XIPozDoD where Rok=@0 AND RodzajDokumentow=@1 AND NrSystemu=@2 AND CzyZaksFK=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6 AND NrDokumentu=@7 AND Indeks=@8 AND LpPozDok=@9 AND KluczGlowny=@10 AND Analityka=@11", new object[] { rok == null ? (Object)DBNull.Value : rok, System.Data.DbType.Int16, rok == null ? 1 : 2, rodzajDokumentow == null ? (Object)DBNull.Value : rodzajDokumentow, System.Data.DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1, nrSystemu == null ? (Object)DBNull.Value : nrSystemu, System.Data.DbType.StringFixedLength, nrSystemu == null ? 1 : 1, czyZaksFK == null ? (Object)DBNull.Value : czyZaksFK, System.Data.DbType.Boolean, czyZaksFK == null ? 1 : 1, info1 == null ? (Object)DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (Object)DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (Object)DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, nrDokumentu == null ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, indeks == null ? (Object)DBNull.Value : indeks, System.Data.DbType.AnsiString, indeks == null ? 1 : indeks.Length, lpPozDok == null ? (Object)DBNull.Value : lpPozDok, System.Data.DbType.Int32, lpPozDok == null ? 1 : 4, kluczGlowny == null ? (Object)DBNull.Value : kluczGlowny, System.Data.DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length, analityka == null ? (Object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length });
			XIPozDoD xipozdod = null;
			// Only the first returned row is used. With no match the method returns null, and a
			// row that fails conversion also gives null.
			if(dt.Rows.Count > 0) xipozdod = DataRow2XIPozDoD(dt.Rows[0]);
			return xipozdod;
		}

		/// <summary>
		/// Counts the rows matching all twelve key fields and returns true for one or more. It uses
		/// the same parameter triples and NULL rule as DajObiekt.
		/// </summary>
		public static Boolean CzyIstnieje(Int32? rok, Char? rodzajDokumentow, Char? nrSystemu, Boolean? czyZaksFK, String info1, String info2, String info3, String nrDokumentu, String indeks, Int32? lpPozDok, String kluczGlowny, String analityka) 
		{
			return baza.PolDajInt("select count(*) from XIPozDoD where Rok=@0 AND RodzajDokumentow=@1 AND NrSystemu=@2 AND CzyZaksFK=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6 AND NrDokumentu=@7 AND Indeks=@8 AND LpPozDok=@9 AND KluczGlowny=@10 AND Analityka=@11", new object[] { rok == null ? (Object)DBNull.Value : rok, System.Data.DbType.Int16, rok == null ? 1 : 2, rodzajDokumentow == null ? (Object)DBNull.Value : rodzajDokumentow, System.Data.DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1, nrSystemu == null ? (Object)DBNull.Value : nrSystemu, System.Data.DbType.StringFixedLength, nrSystemu == null ? 1 : 1, czyZaksFK == null ? (Object)DBNull.Value : czyZaksFK, System.Data.DbType.Boolean, czyZaksFK == null ? 1 : 1, info1 == null ? (Object)DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (Object)DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (Object)DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, nrDokumentu == null ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, indeks == null ? (Object)DBNull.Value : indeks, System.Data.DbType.AnsiString, indeks == null ? 1 : indeks.Length, lpPozDok == null ? (Object)DBNull.Value : lpPozDok, System.Data.DbType.Int32, lpPozDok == null ? 1 : 4, kluczGlowny == null ? (Object)DBNull.Value : kluczGlowny, System.Data.DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length, analityka == null ? (Object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length }) > 0;
		}

		/// <summary>
		/// Inserts the current fields as a new row and returns true once PolBezW returns.
		/// </summary>
		public Boolean Dopisz() 
		{
			// The array lists triples in @ order, @0 to @39, for 41 columns, because DataCzas
			// comes from GetDate(). Decimals are wrapped in DbParameterPacket with length 5, and
			// set dates use length 4. Adding a column means adding its triple in the same position
			// as its @ number, or every later value shifts to the wrong column.
			baza.PolBezW("insert into XIPozDoD(Rok, RodzajDokumentow, NrSystemu, CzyZaksFK, Info1, Info2, Info3, NrDokumentu, Indeks, LpPozDok, Kwota1, Kwota2, Kwota3, Kwota4, Kwota5, Kwota6, Kwota7, Kwota8, Kwota9, Kwota10, Kwota11, NrPartii, NrPary, Tresc1, Tresc2, SyRejestru, KontoWN, KontoMA, ProcVat, PozVat, DataDostawy, DataKursu, Kurs, KwotaPozNettoWal, DataObVATNalezny, DataObVATNaliczony, SyFunKwVAT, KluczGlowny, Analityka, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, GetDate())", new object[] { rok == null ? (Object)DBNull.Value : rok, System.Data.DbType.Int16, rok == null ? 1 : 2, rodzajDokumentow == null ? (Object)DBNull.Value : rodzajDokumentow, System.Data.DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1, nrSystemu == null ? (Object)DBNull.Value : nrSystemu, System.Data.DbType.StringFixedLength, nrSystemu == null ? 1 : 1, czyZaksFK == null ? (Object)DBNull.Value : czyZaksFK, System.Data.DbType.Boolean, czyZaksFK == null ? 1 : 1, info1 == null ? (Object)DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (Object)DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (Object)DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, nrDokumentu == null ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, indeks == null ? (Object)DBNull.Value : indeks, System.Data.DbType.AnsiString, indeks == null ? 1 : indeks.Length, lpPozDok == null ? (Object)DBNull.Value : lpPozDok, System.Data.DbType.Int32, lpPozDok == null ? 1 : 4, new DbParameterPacket(kwota1 == null ? (Object)DBNull.Value : kwota1, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota2 == null ? (Object)DBNull.Value : kwota2, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota3 == null ? (Object)DBNull.Value : kwota3, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota4 == null ? (Object)DBNull.Value : kwota4, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota5 == null ? (Object)DBNull.Value : kwota5, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota6 == null ? (Object)DBNull.Value : kwota6, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota7 == null ? (Object)DBNull.Value : kwota7, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota8 == null ? (Object)DBNull.Value : kwota8, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota9 == null ? (Object)DBNull.Value : kwota9, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota10 == null ? (Object)DBNull.Value : kwota10, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota11 == null ? (Object)DBNull.Value : kwota11, 16, 2), System.Data.DbType.Decimal, 5, nrPartii == null ? (Object)DBNull.Value : nrPartii, System.Data.DbType.Int32, nrPartii == null ? 1 : 4, nrPary == null ? (Object)DBNull.Value : nrPary, System.Data.DbType.AnsiString, nrPary == null ? 1 : nrPary.Length, tresc1 == null ? (Object)DBNull.Value : tresc1, System.Data.DbType.AnsiString, tresc1 == null ? 1 : tresc1.Length, tresc2 == null ? (Object)DBNull.Value : tresc2, System.Data.DbType.AnsiString, tresc2 == null ? 1 : tresc2.Length, syRejestru == null ? (Object)DBNull.Value : syRejestru, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, kontoWN == null ? (Object)DBNull.Value : kontoWN, System.Data.DbType.AnsiString, kontoWN == null ? 1 : kontoWN.Length, kontoMA == null ? (Object)DBNull.Value : kontoMA, System.Data.DbType.AnsiString, kontoMA == null ? 1 : kontoMA.Length, new DbParameterPacket(procVat == null ? (Object)DBNull.Value : procVat, 24, 0), System.Data.DbType.Double, 5, pozVat == null ? (Object)DBNull.Value : pozVat, System.Data.DbType.AnsiString, pozVat == null ? 1 : pozVat.Length, dataDostawy == null ? (Object)DBNull.Value : dataDostawy, System.Data.DbType.DateTime, dataDostawy == null ? 1 : 4, dataKursu == null ? (Object)DBNull.Value : dataKursu, System.Data.DbType.DateTime, dataKursu == null ? 1 : 4, new DbParameterPacket(kurs == null ? (Object)DBNull.Value : kurs, 16, 5), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwotaPozNettoWal == null ? (Object)DBNull.Value : kwotaPozNettoWal, 16, 2), System.Data.DbType.Decimal, 5, dataObVATNalezny == null ? (Object)DBNull.Value : dataObVATNalezny, System.Data.DbType.DateTime, dataObVATNalezny == null ? 1 : 4, dataObVATNaliczony == null ? (Object)DBNull.Value : dataObVATNaliczony, System.Data.DbType.DateTime, dataObVATNaliczony == null ? 1 : 4, syFunKwVAT == null ? (Object)DBNull.Value : syFunKwVAT, System.Data.DbType.AnsiString, syFunKwVAT == null ? 1 : syFunKwVAT.Length, kluczGlowny == null ? (Object)DBNull.Value : kluczGlowny, System.Data.DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length, analityka == null ? (Object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length });
			return true;
		}
		
		/// <summary>
		/// Writes every column, the key columns included, from the current fields and finds the row
		/// by those same field values. The object's key is therefore both the old and the new key.
		/// After a key field is changed, the update targets the row with the new key, not the old
		/// one. If no row matches, nothing changes and true is still returned.
		/// </summary>
		public Boolean Modyfikuj() 
		{
			// The twelve triples after upr.Login fill @40 to @51 for the WHERE clause. They must
			// stay in the same order as the twelve key conditions.
			baza.PolBezW("update XIPozDoD set Rok=@0, RodzajDokumentow=@1, NrSystemu=@2, CzyZaksFK=@3, Info1=@4, Info2=@5, Info3=@6, NrDokumentu=@7, Indeks=@8, LpPozDok=@9, Kwota1=@10, Kwota2=@11, Kwota3=@12, Kwota4=@13, Kwota5=@14, Kwota6=@15, Kwota7=@16, Kwota8=@17, Kwota9=@18, Kwota10=@19, Kwota11=@20, NrPartii=@21, NrPary=@22, Tresc1=@23, Tresc2=@24, SyRejestru=@25, KontoWN=@26, KontoMA=@27, ProcVat=@28, PozVat=@29, DataDostawy=@30, DataKursu=@31, Kurs=@32, KwotaPozNettoWal=@33, DataObVATNalezny=@34, DataObVATNaliczony=@35, SyFunKwVAT=@36, KluczGlowny=@37, Analityka=@38, Oper=@39, DataCzas=GetDate() where Rok=@40 and RodzajDokumentow=@41 and NrSystemu=@42 and CzyZaksFK=@43 and Info1=@44 and Info2=@45 and Info3=@46 and NrDokumentu=@47 and Indeks=@48 and LpPozDok=@49 and KluczGlowny=@50 and Analityka=@51", new object[] { rok == null ? (Object)DBNull.Value : rok, System.Data.DbType.Int16, rok == null ? 1 : 2, rodzajDokumentow == null ? (Object)DBNull.Value : rodzajDokumentow, System.Data.DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1, nrSystemu == null ? (Object)DBNull.Value : nrSystemu, System.Data.DbType.StringFixedLength, nrSystemu == null ? 1 : 1, czyZaksFK == null ? (Object)DBNull.Value : czyZaksFK, System.Data.DbType.Boolean, czyZaksFK == null ? 1 : 1, info1 == null ? (Object)DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (Object)DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (Object)DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, nrDokumentu == null ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, indeks == null ? (Object)DBNull.Value : indeks, System.Data.DbType.AnsiString, indeks == null ? 1 : indeks.Length, lpPozDok == null ? (Object)DBNull.Value : lpPozDok, System.Data.DbType.Int32, lpPozDok == null ? 1 : 4, new DbParameterPacket(kwota1 == null ? (Object)DBNull.Value : kwota1, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota2 == null ? (Object)DBNull.Value : kwota2, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota3 == null ? (Object)DBNull.Value : kwota3, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota4 == null ? (Object)DBNull.Value : kwota4, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota5 == null ? (Object)DBNull.Value : kwota5, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota6 == null ? (Object)DBNull.Value : kwota6, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota7 == null ? (Object)DBNull.Value : kwota7, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota8 == null ? (Object)DBNull.Value : kwota8, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota9 == null ? (Object)DBNull.Value : kwota9, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota10 == null ? (Object)DBNull.Value : kwota10, 16, 2), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwota11 == null ? (Object)DBNull.Value : kwota11, 16, 2), System.Data.DbType.Decimal, 5, nrPartii == null ? (Object)DBNull.Value : nrPartii, System.Data.DbType.Int32, nrPartii == null ? 1 : 4, nrPary == null ? (Object)DBNull.Value : nrPary, System.Data.DbType.AnsiString, nrPary == null ? 1 : nrPary.Length, tresc1 == null ? (Object)DBNull.Value : tresc1, System.Data.DbType.AnsiString, tresc1 == null ? 1 : tresc1.Length, tresc2 == null ? (Object)DBNull.Value : tresc2, System.Data.DbType.AnsiString, tresc2 == null ? 1 : tresc2.Length, syRejestru == null ? (Object)DBNull.Value : syRejestru, System.Data.DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, kontoWN == null ? (Object)DBNull.Value : kontoWN, System.Data.DbType.AnsiString, kontoWN == null ? 1 : kontoWN.Length, kontoMA == null ? (Object)DBNull.Value : kontoMA, System.Data.DbType.AnsiString, kontoMA == null ? 1 : kontoMA.Length, new DbParameterPacket(procVat == null ? (Object)DBNull.Value : procVat, 24, 0), System.Data.DbType.Double, 5, pozVat == null ? (Object)DBNull.Value : pozVat, System.Data.DbType.AnsiString, pozVat == null ? 1 : pozVat.Length, dataDostawy == null ? (Object)DBNull.Value : dataDostawy, System.Data.DbType.DateTime, dataDostawy == null ? 1 : 4, dataKursu == null ? (Object)DBNull.Value : dataKursu, System.Data.DbType.DateTime, dataKursu == null ? 1 : 4, new DbParameterPacket(kurs == null ? (Object)DBNull.Value : kurs, 16, 5), System.Data.DbType.Decimal, 5, new DbParameterPacket(kwotaPozNettoWal == null ? (Object)DBNull.Value : kwotaPozNettoWal, 16, 2), System.Data.DbType.Decimal, 5, dataObVATNalezny == null ? (Object)DBNull.Value : dataObVATNalezny, System.Data.DbType.DateTime, dataObVATNalezny == null ? 1 : 4, dataObVATNaliczony == null ? (Object)DBNull.Value : dataObVATNaliczony, System.Data.DbType.DateTime, dataObVATNaliczony == null ? 1 : 4, syFunKwVAT == null ? (Object)DBNull.Value : syFunKwVAT, System.Data.DbType.AnsiString, syFunKwVAT == null ? 1 : syFunKwVAT.Length, kluczGlowny == null ? (Object)DBNull.Value : kluczGlowny, System.Data.DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length, analityka == null ? (Object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, rok == null ? (Object)DBNull.Value : rok, System.Data.DbType.Int16, rok == null ? 1 : 2, rodzajDokumentow == null ? (Object)DBNull.Value : rodzajDokumentow, System.Data.DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1, nrSystemu == null ? (Object)DBNull.Value : nrSystemu, System.Data.DbType.StringFixedLength, nrSystemu == null ? 1 : 1, czyZaksFK == null ? (Object)DBNull.Value : czyZaksFK, System.Data.DbType.Boolean, czyZaksFK == null ? 1 : 1, info1 == null ? (Object)DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (Object)DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (Object)DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, nrDokumentu == null ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, indeks == null ? (Object)DBNull.Value : indeks, System.Data.DbType.AnsiString, indeks == null ? 1 : indeks.Length, lpPozDok == null ? (Object)DBNull.Value : lpPozDok, System.Data.DbType.Int32, lpPozDok == null ? 1 : 4, kluczGlowny == null ? (Object)DBNull.Value : kluczGlowny, System.Data.DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length, analityka == null ? (Object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length });
			return true;
		}

		/// <summary>
		/// Deletes this object's row by the twelve-field key after first restamping it through
		/// Modyfikuj, all under one transaction.
		/// </summary>
		public Boolean Usun() 
		{
			// The connection is opened on every call but closed only when czyTran is true.
			// Otherwise closing is left to whoever opened the outer transaction.
			baza.OtworzPolaczenie();
			// Only when OtworzTransakcje returns true does this method commit or roll back. When
			// it returns false, the surrounding work decides the outcome of the update and the
			// delete.
			Boolean czyTran = baza.OtworzTransakcje();
			// These two assignments only change the in-memory object. Modyfikuj sends upr.Login
			// and GetDate() for Oper and DataCzas regardless.
			oper = upr.Login;
            dataCzas = DateTime.Now;
			try 
			{
				// Rewrites the row with the object's current field values and a fresh
				// Oper/DataCzas stamp just before the delete, inside the same transaction.
				Modyfikuj();
				baza.PolBezW("delete from XIPozDoD where Rok=@0 and RodzajDokumentow=@1 and NrSystemu=@2 and CzyZaksFK=@3 and Info1=@4 and Info2=@5 and Info3=@6 and NrDokumentu=@7 and Indeks=@8 and LpPozDok=@9 and KluczGlowny=@10 and Analityka=@11 ", new object[] { rok == null ? (Object)DBNull.Value : rok, System.Data.DbType.Int16, rok == null ? 1 : 2, rodzajDokumentow == null ? (Object)DBNull.Value : rodzajDokumentow, System.Data.DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1, nrSystemu == null ? (Object)DBNull.Value : nrSystemu, System.Data.DbType.StringFixedLength, nrSystemu == null ? 1 : 1, czyZaksFK == null ? (Object)DBNull.Value : czyZaksFK, System.Data.DbType.Boolean, czyZaksFK == null ? 1 : 1, info1 == null ? (Object)DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (Object)DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (Object)DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, nrDokumentu == null ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, indeks == null ? (Object)DBNull.Value : indeks, System.Data.DbType.AnsiString, indeks == null ? 1 : indeks.Length, lpPozDok == null ? (Object)DBNull.Value : lpPozDok, System.Data.DbType.Int32, lpPozDok == null ? 1 : 4, kluczGlowny == null ? (Object)DBNull.Value : kluczGlowny, System.Data.DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length, analityka == null ? (Object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length });
				// The commit happens only after both statements ran without an exception.
				if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			} 
			catch (Exception e) 
			{
				// Rolls back both the restamp and the delete when this call owns the transaction,
				// then passes the exception to the caller.
				if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
				throw e;
			}
			return true;
		}

		/// <summary>
		/// Builds an object from a DataRow, one column at a time. It works with rows from the
		/// full-column queries and also with rows that lack some columns.
		/// </summary>
		public static XIPozDoD DataRow2XIPozDoD(DataRow dr) 
		{
		    try
		    {
		        XIPozDoD wynik = new XIPozDoD();
		        // Each field has its own try with an empty catch. A missing column makes IsNull
		        // throw, and a failed parse throws too; either way only that field is skipped and
		        // keeps its initializer default. For example, rows from ExportIPozDod have no
		        // SyRejestru column, so syRejestru stays "".
		        try {wynik.rok = dr.IsNull("Rok") == true ? (Int32?)null : Int32.Parse(dr["Rok"].ToString());} catch { }
                // A char field takes the first character of the cell text. An empty string throws
                // IndexOutOfRangeException, which is caught, so the field stays '\0'.
                try { wynik.rodzajDokumentow = dr.IsNull("RodzajDokumentow") == true ? (Char?)null : dr["RodzajDokumentow"].ToString()[0]; } catch { }
                try { wynik.nrSystemu = dr.IsNull("NrSystemu") == true ? (Char?)null : dr["NrSystemu"].ToString()[0]; } catch { }
                // Boolean.Parse accepts the "True"/"False" text that a bool cell produces through
                // ToString.
                try { wynik.czyZaksFK = dr.IsNull("CzyZaksFK") == true ? (Boolean?)null : Boolean.Parse(dr["CzyZaksFK"].ToString()); } catch { }
                try { wynik.info1 = dr.IsNull("Info1") == true ? null : dr["Info1"].ToString(); } catch { }
                try { wynik.info2 = dr.IsNull("Info2") == true ? null : dr["Info2"].ToString(); } catch { }
                try { wynik.info3 = dr.IsNull("Info3") == true ? null : dr["Info3"].ToString(); } catch { }
                try { wynik.nrDokumentu = dr.IsNull("NrDokumentu") == true ? null : dr["NrDokumentu"].ToString(); } catch { }
                try { wynik.indeks = dr.IsNull("Indeks") == true ? null : dr["Indeks"].ToString(); } catch { }
                try { wynik.lpPozDok = dr.IsNull("LpPozDok") == true ? (Int32?)null : Int32.Parse(dr["LpPozDok"].ToString()); } catch { }
                // ToString and Decimal.Parse both use the current culture, so the round trip
                // holds. For example, 12.50 becomes "12,50" under a comma-decimal culture and
                // parses back to 12.50.
                try { wynik.kwota1 = dr.IsNull("Kwota1") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota1"].ToString()); } catch { }
                try { wynik.kwota2 = dr.IsNull("Kwota2") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota2"].ToString()); } catch { }
                try { wynik.kwota3 = dr.IsNull("Kwota3") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota3"].ToString()); } catch { }
                try { wynik.kwota4 = dr.IsNull("Kwota4") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota4"].ToString()); } catch { }
                try { wynik.kwota5 = dr.IsNull("Kwota5") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota5"].ToString()); } catch { }
                try { wynik.kwota6 = dr.IsNull("Kwota6") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota6"].ToString()); } catch { }
                try { wynik.kwota7 = dr.IsNull("Kwota7") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota7"].ToString()); } catch { }
                try { wynik.kwota8 = dr.IsNull("Kwota8") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota8"].ToString()); } catch { }
                try { wynik.kwota9 = dr.IsNull("Kwota9") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota9"].ToString()); } catch { }
                try { wynik.kwota10 = dr.IsNull("Kwota10") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota10"].ToString()); } catch { }
                try { wynik.kwota11 = dr.IsNull("Kwota11") == true ? (Decimal?)null : Decimal.Parse(dr["Kwota11"].ToString()); } catch { }
                try { wynik.nrPartii = dr.IsNull("NrPartii") == true ? (Int32?)null : Int32.Parse(dr["NrPartii"].ToString()); } catch { }
                try { wynik.nrPary = dr.IsNull("NrPary") == true ? null : dr["NrPary"].ToString(); } catch { }
                try { wynik.tresc1 = dr.IsNull("Tresc1") == true ? null : dr["Tresc1"].ToString(); } catch { }
                try { wynik.tresc2 = dr.IsNull("Tresc2") == true ? null : dr["Tresc2"].ToString(); } catch { }
                try { wynik.syRejestru = dr.IsNull("SyRejestru") == true ? null : dr["SyRejestru"].ToString(); } catch { }
                try { wynik.kontoWN = dr.IsNull("KontoWN") == true ? null : dr["KontoWN"].ToString(); } catch { }
                try { wynik.kontoMA = dr.IsNull("KontoMA") == true ? null : dr["KontoMA"].ToString(); } catch { }
                try { wynik.procVat = dr.IsNull("ProcVat") == true ? (Double?)null : Double.Parse(dr["ProcVat"].ToString()); } catch { }
                try { wynik.pozVat = dr.IsNull("PozVat") == true ? null : dr["PozVat"].ToString(); } catch { }
                // Dates go through ToString and DateTime.Parse in the current culture. The default
                // text keeps whole seconds only, so fractions of a second are lost.
                try { wynik.dataDostawy = dr.IsNull("DataDostawy") == true ? (DateTime?)null : DateTime.Parse(dr["DataDostawy"].ToString()); } catch { }
                try { wynik.dataKursu = dr.IsNull("DataKursu") == true ? (DateTime?)null : DateTime.Parse(dr["DataKursu"].ToString()); } catch { }
                try { wynik.kurs = dr.IsNull("Kurs") == true ? (Decimal?)null : Decimal.Parse(dr["Kurs"].ToString()); } catch { }
                try { wynik.kwotaPozNettoWal = dr.IsNull("KwotaPozNettoWal") == true ? (Decimal?)null : Decimal.Parse(dr["KwotaPozNettoWal"].ToString()); } catch { }
                try { wynik.dataObVATNalezny = dr.IsNull("DataObVATNalezny") == true ? (DateTime?)null : DateTime.Parse(dr["DataObVATNalezny"].ToString()); } catch { }
                try { wynik.dataObVATNaliczony = dr.IsNull("DataObVATNaliczony") == true ? (DateTime?)null : DateTime.Parse(dr["DataObVATNaliczony"].ToString()); } catch { }
                try { wynik.syFunKwVAT = dr.IsNull("SyFunKwVAT") == true ? null : dr["SyFunKwVAT"].ToString(); } catch { }
                try { wynik.kluczGlowny = dr.IsNull("KluczGlowny") == true ? null : dr["KluczGlowny"].ToString(); } catch { }
                try { wynik.analityka = dr.IsNull("Analityka") == true ? null : dr["Analityka"].ToString(); } catch { }
                try { wynik.oper = dr.IsNull("Oper") == true ? null : dr["Oper"].ToString(); } catch { }
                // dataCzas ends up null for a NULL cell. It keeps DateTime.MinValue only when the
                // column is missing or unparsable.
                try { wynik.dataCzas = dr.IsNull("DataCzas") == true ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
		        return wynik;
		    }
            catch
            {
                // Reached only if something outside the per-field catches fails; the caller then
                // gets null instead of a partial object.
                return null;
            }
	    }

        /// <summary>
        /// Returns the index of the first DataTable row whose twelve key columns match x. It
        /// returns -1 when nothing matches or when x is null.
        /// </summary>
        public static int SzukajPozWDT(XIPozDoD x, DataTable dt)
        {
            if(x != null)
            {
                int i = 0;

                // The loop has an empty body and stops at the first match, comparing text. A null
                // string field is compared as "". A null nullable field turns into "" through
                // ToString, the same text a DBNull cell gives, so null matches NULL here. For
                // example, rok 7 matches cell text "7". A '\0' char becomes a one-character
                // string, which never equals an empty cell.
                for (;
                    i < dt.Rows.Count &&
                    !(
                    dt.Rows[i]["Rok"].ToString() == x.rok.ToString() &&
                    dt.Rows[i]["RodzajDokumentow"].ToString() == x.rodzajDokumentow.ToString() &&
                    dt.Rows[i]["NrSystemu"].ToString() == x.nrSystemu.ToString() &&
                    dt.Rows[i]["CzyZaksFK"].ToString() == x.czyZaksFK.ToString() &&
                    dt.Rows[i]["Info1"].ToString() == (x.info1 ?? "") &&
                    dt.Rows[i]["Info2"].ToString() == (x.info2 ?? "") &&
                    dt.Rows[i]["Info3"].ToString() == (x.info3 ?? "") &&
                    dt.Rows[i]["NrDokumentu"].ToString() == (x.nrDokumentu ?? "") &&
                    dt.Rows[i]["Indeks"].ToString() == (x.indeks ?? "") &&
                    dt.Rows[i]["LpPozDok"].ToString() == x.lpPozDok.ToString() &&
                    dt.Rows[i]["KluczGlowny"].ToString() == (x.kluczGlowny ?? "") &&
                    dt.Rows[i]["Analityka"].ToString() == (x.analityka ?? "")
                    );
                    i++) ;

                // An index equal to Rows.Count means the loop ran past the end without a match.
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row, converted to an object, whose named column's text equals
        /// wartKolumny exactly.
        /// </summary>
        public static XIPozDoD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;

                // String == compares ordinally and case-sensitively, and cell values are compared
                // through ToString in the current culture. A DBNull cell matches only "".
                for (;
                    i < dt.Rows.Count &&
                    !(
                    dt.Rows[i][nazwaKolumny].ToString() == wartKolumny
                    );
                    i++) ;

                // With no match the result is null, the same as for a failed conversion.
                if (i == dt.Rows.Count) return null;
                else return DataRow2XIPozDoD(dt.Rows[i]);
            }
            catch
            {
                // An unknown column name throws inside the loop and also lands here. It gives
                // null, which cannot be told apart from "not found".
                return null;
            }
        }

		#region IKlasaDziedzinowa Members
		public IKlasaDziedzinowa I_PobierzObiekt(String klucz) 
		{
			return null;
		}
		
		public Boolean I_SprawdzPoprawnosc(String klucz) 
		{
			return false;
		}

		public String I_PobierzOpis(String klucz) 
		{
			return "";
		}

		public String I_DajKlucz() 
		{
			return "";
		}
		#endregion

        #region inicjalizacja domyślna

        /// <summary>
        /// Resets the given object's fields to zeros, empty strings and '\0', sets dataCzas to the
        /// local clock, and returns the same instance. The four delivery, rate and VAT dates keep
        /// their values. A null argument throws NullReferenceException.
        /// </summary>
        public static XIPozDoD WypełnijXIPozDoDDomyslnie(
            XIPozDoD dod)
        {

            dod.czyZaksFK = false;
            dod.dataCzas = DateTime.Now;
            dod.indeks = "";
            dod.lpPozDok = 0;
            dod.info1 = "";
            dod.info2 = "";
            dod.info3 = "";
            dod.kwota1 = 0; 
            dod.kwota10 = 0; 
            dod.kwota11 = 0; 
            dod.kwota2 = 0; 
            dod.kwota3 = 0; 
            dod.kwota4 = 0; 
            dod.kwota5 = 0; 
            dod.kwota6 = 0; 
            dod.kwota7 = 0; 
            dod.kwota8 = 0; 
            dod.kwota9 = 0; 
            dod.nrDokumentu = "";
            dod.nrPartii = 0;
            dod.nrPary = ""; 
            dod.nrSystemu = '\0'; 
            dod.oper = ""; 
            dod.rodzajDokumentow = '\0'; 
            dod.rok = 0; 
            dod.tresc1 = ""; 
            dod.tresc2 = "";
            dod.kontoMA = "";
            dod.kontoWN = "";
            dod.syRejestru = "";
            dod.procVat = 0;
            dod.pozVat = "";
            dod.kurs = 0;
            dod.kwotaPozNettoWal = 0;
            dod.syFunKwVAT = "";
            dod.kluczGlowny = "";
            dod.analityka = "";

            return dod;
        }

        #endregion

        #region Usuwanie

            /// <summary>
            /// Static overload, unlike the instance Usun. It removes every line with this document
            /// kind, system number and document number.
            /// Transaction ownership follows the same czyTran rule as the instance Usun.
            /// </summary>
            public static Boolean Usun(Char rodzajDokumentow, Int32 nrSystemu, string nrDokumentu)
            {
                // Uses the same ownership rule as the instance Usun. The connection is always
                // opened but only closed and committed or rolled back here when czyTran is true.
                baza.OtworzPolaczenie();
                Boolean czyTran = baza.OtworzTransakcje();
               
                try
                {
                    // Restamps Oper and DataCzas on every row matching the three values before
                    // they are deleted. There is no Rok filter, so rows of every year are
                    // included. The Int32 system number is sent as text; for example, 3 becomes
                    // "3".
                    baza.PolBezW("update XIPozDoD set Oper=@0, DataCzas=GetDate() where RodzajDokumentow=@1 and NrSystemu=@2 and NrDokumentu=@3",
                        new object[] 
                        { 
                            upr.Login, System.Data.DbType.AnsiStringFixedLength, upr.Login.Length, 
                            rodzajDokumentow.ToString() , System.Data.DbType.StringFixedLength, 1,
                            nrSystemu.ToString() , System.Data.DbType.StringFixedLength, 1,
                            (nrDokumentu == null) ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, 
                            (nrDokumentu == null) ? 1 : nrDokumentu.Length
                        });
                    

                    // Deletes the same set of rows that the previous update stamped. A null
                    // nrDokumentu becomes DBNull and matches no row.
                    baza.PolBezW("delete from XIPozDoD where RodzajDokumentow=@0 and NrSystemu=@1 and NrDokumentu=@2 ", 
                        new object[] 
                        { 
                            rodzajDokumentow.ToString() , System.Data.DbType.StringFixedLength, 1,
                            nrSystemu.ToString() , System.Data.DbType.StringFixedLength, 1,
                            (nrDokumentu == null) ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, 
                            (nrDokumentu == null) ? 1 : nrDokumentu.Length
                        });
                    // The commit covers both the stamp and the delete, so other sessions see
                    // neither without the other.
                    if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
                }
                catch (Exception e)
                {
                    // Undoes the stamp and the delete together when this call owns the
                    // transaction, then hands the exception on.
                    if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                    throw e;
                }
                return true;
            }    

        #endregion


        /// <summary>
        /// Fills the caller's DataSet with one document's rows for one year. There is no
        /// RodzajDokumentow filter.
        /// </summary>
        public static DataSet ExportIPozDod(DataSet ds, Int32 rok, String nrDokumentu, Char nrSystemu)
        {
            // Returns rows whose NrSystemu is the given char or '9'; for example, '2' returns rows
            // with '2' and with '9'. The SELECT leaves out SyRejestru, KontoWN, KontoMA, ProcVat,
            // PozVat, Kurs, KwotaPozNettoWal, SyFunKwVAT and the four dates. Objects built from
            // these rows keep defaults for those fields. A null nrDokumentu throws at .Length
            // before the query runs.
            baza.PolDajDS_DA("select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, indeks, lpPozDok, kwota1, kwota2, kwota3, kwota4, kwota5, kwota6, kwota7, kwota8, kwota9, kwota10, kwota11, nrPartii, nrPary, tresc1, tresc2, oper, dataCzas, kluczglowny, analityka from XIPozDoD where Rok=@0 AND NrDokumentu=@1 and (NrSystemu=@2 OR NrSystemu='9')", "XIPozDoD", ds, new object[]{ rok, DbType.Int32, 4, nrDokumentu, DbType.String, nrDokumentu.Length, nrSystemu.ToString(), System.Data.DbType.StringFixedLength, 1 });
            // Rows from both system numbers sit in one table, and they stay distinct under this
            // key because NrSystemu is one of its columns.
            ds.Tables["XIPozDoD"].PrimaryKey = new DataColumn[] { ds.Tables["XIPozDoD"].Columns["Rok"], ds.Tables["XIPozDoD"].Columns["RodzajDokumentow"], ds.Tables["XIPozDoD"].Columns["NrSystemu"], ds.Tables["XIPozDoD"].Columns["CzyZaksFK"], ds.Tables["XIPozDoD"].Columns["Info1"], ds.Tables["XIPozDoD"].Columns["Info2"], ds.Tables["XIPozDoD"].Columns["Info3"], ds.Tables["XIPozDoD"].Columns["NrDokumentu"], ds.Tables["XIPozDoD"].Columns["Indeks"], ds.Tables["XIPozDoD"].Columns["LpPozDok"], ds.Tables["XIPozDoD"].Columns["KluczGlowny"], ds.Tables["XIPozDoD"].Columns["Analityka"] };
            return ds;
        }

        /// <summary>
        /// Fills the caller's DataSet with rows matching all eight filters exactly. Every string
        /// argument has .Length read, so a null one throws NullReferenceException before the query.
        /// The char and the strings are all sent as DbType.String.
        /// </summary>
        public static DataSet DajWszystkoRokRodzajDokumentowNrSystemuNrDokumentuInfo1Info2Info3CzyZaks(int rok, char rodzajDokumentow, string nrSystemu, string nrDokumentu, string info1, string info2, string info3, bool czyZaks, DataSet ds)
        {
            // The char is sent raw with length 1, while nrSystemu here is a string whose own
            // length is passed.
            baza.PolDajDS_DA("select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, indeks, lpPozDok, kwota1, kwota2, kwota3, kwota4, kwota5, kwota6, kwota7, kwota8, kwota9, kwota10, kwota11, nrPartii, nrPary, tresc1, tresc2, syRejestru, kontoWN, kontoMA, procVat, pozVat, dataDostawy, dataKursu, kurs, kwotaPozNettoWal, dataObVATNalezny, dataObVATNaliczony, syFunKwVAT, kluczglowny, analityka, oper, dataCzas from XIPozDoD where rok=@0 AND rodzajDokumentow=@1 AND nrSystemu=@2 AND nrDokumentu=@3 AND Info1=@4 AND info2=@5 AND info3=@6 AND czyZaksFK=@7", "XIPozDoD", ds, new object[] { rok, DbType.Int32, 4, rodzajDokumentow, DbType.String, 1, nrSystemu, DbType.String, nrSystemu.Length, nrDokumentu, DbType.String, nrDokumentu.Length, info1, DbType.String, info1.Length, info2, DbType.String, info2.Length, info3, DbType.String, info3.Length, czyZaks, DbType.Boolean, 1 });
            ds.Tables["XIPozDoD"].PrimaryKey = new DataColumn[] { ds.Tables["XIPozDoD"].Columns["Rok"], ds.Tables["XIPozDoD"].Columns["RodzajDokumentow"], ds.Tables["XIPozDoD"].Columns["NrSystemu"], ds.Tables["XIPozDoD"].Columns["CzyZaksFK"], ds.Tables["XIPozDoD"].Columns["Info1"], ds.Tables["XIPozDoD"].Columns["Info2"], ds.Tables["XIPozDoD"].Columns["Info3"], ds.Tables["XIPozDoD"].Columns["NrDokumentu"], ds.Tables["XIPozDoD"].Columns["Indeks"], ds.Tables["XIPozDoD"].Columns["LpPozDok"], ds.Tables["XIPozDoD"].Columns["KluczGlowny"], ds.Tables["XIPozDoD"].Columns["Analityka"] };
            return ds;
        }

        /// <summary>
        /// Works like the previous method but without the CzyZaksFK filter, so rows with either
        /// flag value come back together.
        /// </summary>
        public static DataSet DajWszystkoRokRodzajDokumentowNrSystemuNrDokumentuInfo1Info2Info3(int rok, char rodzajDokumentow, string nrSystemu, string nrDokumentu, string info1, string info2, string info3, DataSet ds)
        {
            baza.PolDajDS_DA("select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, indeks, lpPozDok, kwota1, kwota2, kwota3, kwota4, kwota5, kwota6, kwota7, kwota8, kwota9, kwota10, kwota11, nrPartii, nrPary, tresc1, tresc2, syRejestru, kontoWN, kontoMA, procVat, pozVat, dataDostawy, dataKursu, kurs, kwotaPozNettoWal, dataObVATNalezny, dataObVATNaliczony, syFunKwVAT, kluczglowny, analityka, oper, dataCzas from XIPozDoD where rok=@0 AND rodzajDokumentow=@1 AND nrSystemu=@2 AND nrDokumentu=@3 AND Info1=@4 AND info2=@5 AND info3=@6", "XIPozDoD", ds, new object[] { rok, DbType.Int32, 4, rodzajDokumentow, DbType.String, 1, nrSystemu, DbType.String, nrSystemu.Length, nrDokumentu, DbType.String, nrDokumentu.Length, info1, DbType.String, info1.Length, info2, DbType.String, info2.Length, info3, DbType.String, info3.Length});
            ds.Tables["XIPozDoD"].PrimaryKey = new DataColumn[] { ds.Tables["XIPozDoD"].Columns["Rok"], ds.Tables["XIPozDoD"].Columns["RodzajDokumentow"], ds.Tables["XIPozDoD"].Columns["NrSystemu"], ds.Tables["XIPozDoD"].Columns["CzyZaksFK"], ds.Tables["XIPozDoD"].Columns["Info1"], ds.Tables["XIPozDoD"].Columns["Info2"], ds.Tables["XIPozDoD"].Columns["Info3"], ds.Tables["XIPozDoD"].Columns["NrDokumentu"], ds.Tables["XIPozDoD"].Columns["Indeks"], ds.Tables["XIPozDoD"].Columns["LpPozDok"], ds.Tables["XIPozDoD"].Columns["KluczGlowny"], ds.Tables["XIPozDoD"].Columns["Analityka"] };
            return ds;
        }

        /// <summary>
        /// This overload has no czyZaksFK, so rows with either flag value count. Here analityka
        /// comes before kluczGlowny, the reverse of the twelve-argument overload. Both are strings,
        /// so swapped arguments still compile and simply search for the wrong values.
        /// </summary>
        public static Boolean CzyIstnieje(Int32? rok, Char? rodzajDokumentow, Char? nrSystemu, String info1, String info2, String info3,
            String nrDokumentu, String indeks, Int32? lpPozDok, String analityka, String kluczGlowny)
        {
            // The array still puts kluczGlowny at @9 and analityka at @10, matching the SQL
            // conditions in the same order. Null arguments match nothing, as in the other
            // overload.
            return baza.PolDajInt("select count(*) from XIPozDoD where Rok=@0 AND RodzajDokumentow=@1 AND NrSystemu=@2 AND Info1=@3 AND Info2=@4 AND Info3=@5 AND NrDokumentu=@6 AND Indeks=@7 AND LpPozDok=@8 and kluczglowny = @9 and analityka = @10", new object[] { rok == null ? (Object)DBNull.Value : rok, System.Data.DbType.Int16, rok == null ? 1 : 2, rodzajDokumentow == null ? (Object)DBNull.Value : rodzajDokumentow, System.Data.DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1, nrSystemu == null ? (Object)DBNull.Value : nrSystemu, System.Data.DbType.StringFixedLength, nrSystemu == null ? 1 : 1, info1 == null ? (Object)DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (Object)DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (Object)DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, nrDokumentu == null ? (Object)DBNull.Value : nrDokumentu, System.Data.DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, indeks == null ? (Object)DBNull.Value : indeks, System.Data.DbType.AnsiString, indeks == null ? 1 : indeks.Length, lpPozDok == null ? (Object)DBNull.Value : lpPozDok, System.Data.DbType.Int32, lpPozDok == null ? 1 : 4, kluczGlowny == null ? (Object)DBNull.Value : kluczGlowny, System.Data.DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length, analityka == null ? (Object)DBNull.Value : analityka, System.Data.DbType.AnsiString, analityka == null ? 1 : analityka.Length }) > 0;
        }
    }
}
