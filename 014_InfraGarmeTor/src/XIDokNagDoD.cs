/*
 * Maps rows of the XIDokNagDoD table to objects of the class below and back, sending every read
 * and write through the static DostepBd and stamping changes with the static Uprawnienia login.
 * Reads either fill a caller's DataSet table named XIDokNagDoD and give it a nine-column key, or
 * build one object from the first matching row with DataRow2XIDokNagDoD. Dopisz, Modyfikuj and
 * Usun write the object's current fields back, and the database server's GetDate() supplies the
 * change time. SetBaza and SetUprawnienia must be called before any of these, because both statics
 * start null. Rows are addressed by the composite key OkresO, Rok, Mies, SyDokumentu, SyRejestru,
 * DokNr, DowodNr, SySlow and Analityka.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Each object holds one row in its public fields, while the static members run the queries.
    /// Every SQL parameter is passed as a triple of value, DbType and length: a null value becomes
    /// DBNull.Value with length 1, ints are Int16 with length 2, dates are DateTime with length 4,
    /// and strings are AnsiString with their own length. For example, dokNr "FV/12" is sent as
    /// ("FV/12", AnsiString, 5).
    /// </summary>
    [InitUpr, InitDb]
    public class XIDokNagDoD:Standardy.IKlasaDziedzinowa
    {
        #region inicjalizacja
        /// <summary>
        /// Has no initializer, so it is null on a new object and is written as DBNull by Dopisz and
        /// Modyfikuj unless it is set. It is not part of the row key.
        /// </summary>
        public DateTime? dokDtWys;

        /// <summary>
        /// Shared by every instance and static method, and it starts as null until SetBaza is
        /// called.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Only its Login is read here: Dopisz and both Modyfikuj overloads write it into the Oper
        /// column, and Usun copies it into oper.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Replaces the connection for all later calls, so objects created earlier also use the new
        /// one.
        /// </summary>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        #endregion
        #region DaneObiektu
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public int? okresO = 0;
        public int? rok = 0;
        public int? mies = 0;
        /// <summary>
        /// The string key fields default to "" rather than null. A new object therefore sends empty
        /// strings to the key columns and can be passed to SzukajPozWDT without a null string.
        /// </summary>
        public String syDokumentu = "";
        public String syRejestru = "";
        public String dokNr = "";
        public String dowodNr = "";
        public String tresc = "";
        public String sySlow = "";
        public String analityka = "";
        public String operWczytuje = "";
        /// <summary>
        /// dataCzasWczytania defaults to the SQL datetime minimum and dataCzas to MinValue, rather
        /// than null, so a new object sends a real date unless it is set to null. DateTime.MinValue
        /// is below the SQL datetime range.
        /// </summary>
        public DateTime? dataCzasWczytania = SqlDateTime.MinValue.Value;
        public String oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
        #endregion
        #region Konstruktory
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public XIDokNagDoD(int? okresO, int? rok, int? mies, String syDokumentu, String syRejestru, String dokNr, String dowodNr, DateTime? dokDtWys, String tresc, String sySlow, String analityka, String operWczytuje, DateTime? dataCzasWczytania, String oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.rok = rok;
            this.mies = mies;
            this.syDokumentu = syDokumentu;
            this.syRejestru = syRejestru;
            this.dokNr = dokNr;
            this.dowodNr = dowodNr;
            this.dokDtWys = dokDtWys;
            this.tresc = tresc;
            this.sySlow = sySlow;
            this.analityka = analityka;
            this.operWczytuje = operWczytuje;
            this.dataCzasWczytania = dataCzasWczytania;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Leaves every field at its declared default: ints at 0, strings at "" and the audit dates
        /// at their minimum values. dokDtWys stays null.
        /// </summary>
        public XIDokNagDoD() {}
        #endregion
        #region FunkcjePubliczne
        //Standardy.IKlasaDziedzinowa
        public Standardy.IKlasaDziedzinowa I_PobierzObiekt(String klucz) { return null; }
        /// <summary>
        /// The four interface members ignore klucz and return constants: null, false, "" and "".
        /// </summary>
        public Boolean I_SprawdzPoprawnosc(String klucz) { return false; }
        public String I_PobierzOpis(String klucz) { return ""; }
        public String I_DajKlucz() { return ""; }
        /// <summary>
        /// Loads every row of the table into ds under the table name XIDokNagDoD, then sets the
        /// nine key columns as the DataTable primary key so that Rows.Find and merges can use them.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
            baza.PolDajDS_DA("select okresO, rok, mies, syDokumentu, syRejestru, dokNr, dowodNr, dokDtWys, tresc, sySlow, analityka, operWczytuje, dataCzasWczytania, oper, dataCzas from XIDokNagDoD", "XIDokNagDoD", ds);
            // The column names here are capitalised differently from the SELECT list. They still
            // resolve because DataColumnCollection falls back to a case-insensitive name match. If
            // two loaded rows share the same nine values, setting PrimaryKey throws.
            ds.Tables["XIDokNagDoD"].PrimaryKey = new DataColumn[] {ds.Tables["XIDokNagDoD"].Columns["OkresO"], ds.Tables["XIDokNagDoD"].Columns["Rok"], ds.Tables["XIDokNagDoD"].Columns["Mies"], ds.Tables["XIDokNagDoD"].Columns["SyDokumentu"], ds.Tables["XIDokNagDoD"].Columns["SyRejestru"], ds.Tables["XIDokNagDoD"].Columns["DokNr"], ds.Tables["XIDokNagDoD"].Columns["DowodNr"], ds.Tables["XIDokNagDoD"].Columns["SySlow"], ds.Tables["XIDokNagDoD"].Columns["Analityka"]};
            return ds;
        }
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public static XIDokNagDoD DajObiekt(int? okresO, int? rok, int? mies, String syDokumentu, String syRejestru, String dokNr, String dowodNr, String sySlow, String analityka)
        {
            // Matches all nine key columns with the same triples used elsewhere. A null argument
            // is bound as DBNull, and "col = NULL" is never true in SQL, so any null key part
            // finds no row and the method returns null.
            DataTable dt = baza.PolDajDT_DA("select okresO, rok, mies, syDokumentu, syRejestru, dokNr, dowodNr, dokDtWys, tresc, sySlow, analityka, operWczytuje, dataCzasWczytania, oper, dataCzas from XIDokNagDoD where OkresO=@0 AND Rok=@1 AND Mies=@2 AND SyDokumentu=@3 AND SyRejestru=@4 AND DokNr=@5 AND DowodNr=@6 AND SySlow=@7 AND Analityka=@8"
            , new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length, dowodNr!=null ? (Object)dowodNr : DBNull.Value,DbType.AnsiString,dowodNr==null ? 1 : dowodNr.Length, sySlow!=null ? (Object)sySlow : DBNull.Value,DbType.AnsiString,sySlow==null ? 1 : sySlow.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length});
            XIDokNagDoD x = null;
            // With no matching row, x stays null and null is returned. Otherwise only the first
            // row is converted.
            if (dt.Rows.Count > 0) x = DataRow2XIDokNagDoD(dt.Rows[0]);
            return x;
        }
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public static Boolean CzyIstnieje(int? okresO, int? rok, int? mies, String syDokumentu, String syRejestru, String dokNr, String dowodNr, String sySlow, String analityka)
        {
            // Counts rows matching the full key, and any count above zero means true. As in
            // DajObiekt, a null key argument makes the count 0.
            return baza.PolDajInt("select count(*) from XIDokNagDoD where OkresO=@0 AND Rok=@1 AND Mies=@2 AND SyDokumentu=@3 AND SyRejestru=@4 AND DokNr=@5 AND DowodNr=@6 AND SySlow=@7 AND Analityka=@8"
            , new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length, dowodNr!=null ? (Object)dowodNr : DBNull.Value,DbType.AnsiString,dowodNr==null ? 1 : dowodNr.Length, sySlow!=null ? (Object)sySlow : DBNull.Value,DbType.AnsiString,sySlow==null ? 1 : sySlow.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length}) > 0;
        }
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public bool Dopisz()
        {
            // Inserts 14 bound values, @0 to @13, plus GetDate() for DataCzas. The Oper column
            // takes upr.Login, not the oper field, and the dataCzas field is not sent at all. If
            // dataCzasWczytania is left at its SqlDateTime.MinValue default, that date is stored.
            // The method returns true whenever PolBezW returns without throwing.
            baza.PolBezW("insert into XIDokNagDoD(OkresO, Rok, Mies, SyDokumentu, SyRejestru, DokNr, DowodNr, DokDtWys, Tresc, SySlow, Analityka, OperWczytuje, DataCzasWczytania, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, GetDate())", new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length, dowodNr!=null ? (Object)dowodNr : DBNull.Value,DbType.AnsiString,dowodNr==null ? 1 : dowodNr.Length, dokDtWys==null ? DBNull.Value : (Object)dokDtWys, DbType.DateTime,dokDtWys==null ? 1 : 4, tresc!=null ? (Object)tresc : DBNull.Value,DbType.AnsiString,tresc==null ? 1 : tresc.Length, sySlow!=null ? (Object)sySlow : DBNull.Value,DbType.AnsiString,sySlow==null ? 1 : sySlow.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length, operWczytuje!=null ? (Object)operWczytuje : DBNull.Value,DbType.AnsiString,operWczytuje==null ? 1 : operWczytuje.Length, dataCzasWczytania==null ? DBNull.Value : (Object)dataCzasWczytania, DbType.DateTime,dataCzasWczytania==null ? 1 : 4,upr.Login,DbType.AnsiString,upr.Login.Length});
            return true;
        }
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public bool Modyfikuj()
        {
            // Binds 23 parameters. @0 to @13 are the new column values with upr.Login as Oper, and
            // @14 to @22 repeat the current key fields for the WHERE clause. Because both halves
            // come from the same fields, the key columns are set to the values they already match,
            // so this overload cannot move a row to a new key. Use Modyfikuj(staryDowodNr) to
            // change DowodNr.
            baza.PolBezW("update XIDokNagDoD set OkresO=@0, Rok=@1, Mies=@2, SyDokumentu=@3, SyRejestru=@4, DokNr=@5, DowodNr=@6, DokDtWys=@7, Tresc=@8, SySlow=@9, Analityka=@10, OperWczytuje=@11, DataCzasWczytania=@12, Oper=@13, DataCzas=GetDate() where OkresO=@14 and Rok=@15 and Mies=@16 and SyDokumentu=@17 and SyRejestru=@18 and DokNr=@19 and DowodNr=@20 and SySlow=@21 and Analityka=@22", new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length, dowodNr!=null ? (Object)dowodNr : DBNull.Value,DbType.AnsiString,dowodNr==null ? 1 : dowodNr.Length, dokDtWys==null ? DBNull.Value : (Object)dokDtWys, DbType.DateTime,dokDtWys==null ? 1 : 4, tresc!=null ? (Object)tresc : DBNull.Value,DbType.AnsiString,tresc==null ? 1 : tresc.Length, sySlow!=null ? (Object)sySlow : DBNull.Value,DbType.AnsiString,sySlow==null ? 1 : sySlow.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length, operWczytuje!=null ? (Object)operWczytuje : DBNull.Value,DbType.AnsiString,operWczytuje==null ? 1 : operWczytuje.Length, dataCzasWczytania==null ? DBNull.Value : (Object)dataCzasWczytania, DbType.DateTime,dataCzasWczytania==null ? 1 : 4,upr.Login,DbType.AnsiString,upr.Login.Length,okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length, dowodNr!=null ? (Object)dowodNr : DBNull.Value,DbType.AnsiString,dowodNr==null ? 1 : dowodNr.Length, sySlow!=null ? (Object)sySlow : DBNull.Value,DbType.AnsiString,sySlow==null ? 1 : sySlow.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length});
            return true;
        }
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public bool Usun()
        {
            // The update and the delete run in one transaction, so a failed delete also undoes the
            // audit update.
            baza.OtworzPolaczenie();
            // Only when OtworzTransakcje returns true does this method commit and close below.
            // When it returns false, the transaction and connection are left for whoever holds
            // them.
            Boolean t = baza.OtworzTransakcje();
            // These only change the in-memory object. The row's Oper comes from upr.Login and its
            // DataCzas from GetDate() inside Modyfikuj.
            oper=upr.Login;
            dataCzas=DateTime.Now;
            try
            {
                // Writes the current login and server time onto the row before it is deleted, so
                // the row carries who removed it and when at the moment of deletion.
                Modyfikuj();
                // Deletes by the full nine-column key of the object's current fields.
                baza.PolBezW("delete from XIDokNagDoD where OkresO=@0 and Rok=@1 and Mies=@2 and SyDokumentu=@3 and SyRejestru=@4 and DokNr=@5 and DowodNr=@6 and SySlow=@7 and Analityka=@8 ", new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length, dowodNr!=null ? (Object)dowodNr : DBNull.Value,DbType.AnsiString,dowodNr==null ? 1 : dowodNr.Length, sySlow!=null ? (Object)sySlow : DBNull.Value,DbType.AnsiString,sySlow==null ? 1 : sySlow.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length});
                if (t)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception ex)
            {
                // Rolls back the update and the delete together, then rethrows. When t is false,
                // nothing is rolled back here.
                if (t)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }
		//Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public static XIDokNagDoD DataRow2XIDokNagDoD(DataRow dr)
        {
            // Builds an object from one row by column name, with each field in its own try. A
            // missing column or a value that fails to parse leaves that field at its constructor
            // default (0, "", the minimum dates, or null for dokDtWys) instead of failing the
            // whole object. A DBNull cell sets the field to null.
            try
            {
                XIDokNagDoD x = new XIDokNagDoD();
                // The integer goes through text: a cell holding 3 gives "3" and then int.Parse
                // gives 3. A non-integer value such as "3.5" throws and is swallowed, keeping 0.
                try{x.okresO=dr.IsNull("OkresO") ? (int?)null : int.Parse(dr["OkresO"].ToString());}catch{}
                try{x.rok=dr.IsNull("Rok") ? (int?)null : int.Parse(dr["Rok"].ToString());}catch{}
                try{x.mies=dr.IsNull("Mies") ? (int?)null : int.Parse(dr["Mies"].ToString());}catch{}
                try{x.syDokumentu=dr.IsNull("SyDokumentu") ? null : dr["SyDokumentu"].ToString();}catch{}
                try{x.syRejestru=dr.IsNull("SyRejestru") ? null : dr["SyRejestru"].ToString();}catch{}
                try{x.dokNr=dr.IsNull("DokNr") ? null : dr["DokNr"].ToString();}catch{}
                try{x.dowodNr=dr.IsNull("DowodNr") ? null : dr["DowodNr"].ToString();}catch{}
                // The date is round-tripped through ToString and DateTime.Parse, so it relies on
                // the current culture reading back its own format. dataCzasWczytania below uses
                // Convert.ToDateTime on the cell directly.
                try{x.dokDtWys=dr.IsNull("DokDtWys") ? (DateTime?)null : DateTime.Parse(dr["DokDtWys"].ToString());}catch{}
                try{x.tresc=dr.IsNull("Tresc") ? null : dr["Tresc"].ToString();}catch{}
                try{x.sySlow=dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();}catch{}
                try{x.analityka=dr.IsNull("Analityka") ? null : dr["Analityka"].ToString();}catch{}
                try{x.operWczytuje=dr.IsNull("OperWczytuje") ? null : dr["OperWczytuje"].ToString();}catch{}
                try{x.dataCzasWczytania=dr.IsNull("DataCzasWczytania") ? (DateTime?)null : Convert.ToDateTime(dr["DataCzasWczytania"]);}catch{}
                try{x.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString();}catch{}
                try{x.dataCzas=dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());}catch{}
                return x;
            }
            catch
            {
                // Reached only if creating the object itself throws, since each field assignment
                // catches its own errors.
                return null;
            }
        }
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public static int SzukajPozWDT(XIDokNagDoD x, DataTable dt)
        {
            // A null x gives -1, the same value as "not found".
            if (x == null)
                return -1;
            int i = 0;
            // Linear scan that stops at the first row whose nine key cells match the object's
            // fields, comparing both as text. A null int? field gives "" from ToString, and so
            // does a DBNull cell, so a null key part matches a DBNull cell. Example: okresO 3
            // matches a cell of 3 because both give "3".
            for (; i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["Mies"].ToString() != x.mies.ToString() || dt.Rows[i]["SyDokumentu"].ToString() != x.syDokumentu.ToString() || dt.Rows[i]["SyRejestru"].ToString() != x.syRejestru.ToString() || dt.Rows[i]["DokNr"].ToString() != x.dokNr.ToString() || dt.Rows[i]["DowodNr"].ToString() != x.dowodNr.ToString() || dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[i]["Analityka"].ToString() != x.analityka.ToString()); i++) ;
            // If the loop ran to the end, no row matched and -1 is returned. Otherwise i is the
            // index of the matching row.
            if (i != dt.Rows.Count)
                return i;
            return -1;
        }
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public static XIDokNagDoD SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Compares the named column's text with wartKolumny exactly and case-sensitively,
                // and the first match wins. A DBNull cell matches "".
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2XIDokNagDoD(dt.Rows[i]);
            }
            catch { return null; }
        }
        /// <summary>
        /// Loads one month's rows for a single SyDokumentu into ds, ordered and keyed like
        /// DajWszystko.
        /// </summary>
        public static DataSet DajWszystkoRokMc(int? okresO, int? rok, int? mies, String syDokumentu, DataSet ds, Boolean niezadekretowane)
        {
            String zapyt = "select okresO, rok, mies, syDokumentu, syRejestru, dokNr, dowodNr, dokDtWys, tresc, sySlow, analityka, operWczytuje, dataCzasWczytania, oper, dataCzas from XIDokNagDoD  where OkresO=@0 AND Rok=@1 AND Mies=@2 AND syDokumentu = @3";
            // When niezadekretowane is true, only rows with DowodNr exactly '' are kept, and
            // otherwise only rows with a non-empty DowodNr. A NULL DowodNr fails both comparisons
            // in SQL, so such rows are returned in neither case.
            if (niezadekretowane)
                zapyt += " AND dowodNr = ''";
            else
                zapyt += " AND dowodNr <> ''";
            // Appended after the DowodNr condition so that ORDER BY stays last in the statement.
            zapyt += " ORDER BY rok, mies, syRejestru, syDokumentu, DokDtWys";
            // Only @0 to @3 are bound, since the DowodNr condition is a literal, not a parameter.
            baza.PolDajDS_DA(zapyt, "XIDokNagDoD", ds, new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length});
            ds.Tables["XIDokNagDoD"].PrimaryKey = new DataColumn[] {ds.Tables["XIDokNagDoD"].Columns["OkresO"], ds.Tables["XIDokNagDoD"].Columns["Rok"], ds.Tables["XIDokNagDoD"].Columns["Mies"], ds.Tables["XIDokNagDoD"].Columns["SyDokumentu"], ds.Tables["XIDokNagDoD"].Columns["SyRejestru"], ds.Tables["XIDokNagDoD"].Columns["DokNr"], ds.Tables["XIDokNagDoD"].Columns["DowodNr"], ds.Tables["XIDokNagDoD"].Columns["SySlow"], ds.Tables["XIDokNagDoD"].Columns["Analityka"]};
            return ds;
        }
        //Klasa wygenerowana automatycznie. Nie nalezy modyfikowac.
        public static DataSet DajWszystkoNiezadekretowane(int? okresO, DataSet ds)
        {
            // Unlike DajWszystkoRokMc, this filters only by OkresO and always takes the rows with
            // DowodNr equal to ''. It orders by six of the key columns.
            String zapyt = "select okresO, rok, mies, syDokumentu, syRejestru, dokNr, dowodNr, dokDtWys, tresc, sySlow, analityka, operWczytuje, dataCzasWczytania, oper, dataCzas from XIDokNagDoD  where OkresO=@0 AND dowodNr = '' ORDER BY okreso, rok, mies, sydokumentu, syrejestru, doknr";
            baza.PolDajDS_DA(zapyt, "XIDokNagDoD", ds, new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2});
            ds.Tables["XIDokNagDoD"].PrimaryKey = new DataColumn[] {ds.Tables["XIDokNagDoD"].Columns["OkresO"], ds.Tables["XIDokNagDoD"].Columns["Rok"], ds.Tables["XIDokNagDoD"].Columns["Mies"], ds.Tables["XIDokNagDoD"].Columns["SyDokumentu"], ds.Tables["XIDokNagDoD"].Columns["SyRejestru"], ds.Tables["XIDokNagDoD"].Columns["DokNr"], ds.Tables["XIDokNagDoD"].Columns["DowodNr"], ds.Tables["XIDokNagDoD"].Columns["SySlow"], ds.Tables["XIDokNagDoD"].Columns["Analityka"]};
            return ds;
        }
        /// <summary>
        /// Finds the row by the current key fields but with staryDowodNr in place of the DowodNr
        /// field, and without SySlow in the WHERE clause. It then writes all columns, so the row's
        /// DowodNr changes from staryDowodNr to the current dowodNr. For example, staryDowodNr ""
        /// with dowodNr "PK/7" moves a row out of the DowodNr = '' set. If several rows differ only
        /// in SySlow, all of them are updated.
        /// </summary>
        public bool Modyfikuj(string staryDowodNr)
        {
            // The WHERE order here is analityka at @20 and DowodNr at @21, which matches the last
            // two triples in the array. Reordering one without the other swaps the values.
            baza.PolBezW("update XIDokNagDoD set OkresO=@0, Rok=@1, Mies=@2, SyDokumentu=@3, SyRejestru=@4, DokNr=@5, DowodNr=@6, DokDtWys=@7, Tresc=@8, SySlow=@9, Analityka=@10, OperWczytuje=@11, DataCzasWczytania=@12, Oper=@13, DataCzas=GetDate() where OkresO=@14 and Rok=@15 and Mies=@16 and SyDokumentu=@17 and SyRejestru=@18 and DokNr=@19 and analityka = @20 and DowodNr=@21", new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length, dowodNr!=null ? (Object)dowodNr : DBNull.Value,DbType.AnsiString,dowodNr==null ? 1 : dowodNr.Length, dokDtWys==null ? DBNull.Value : (Object)dokDtWys, DbType.DateTime,dokDtWys==null ? 1 : 4, tresc!=null ? (Object)tresc : DBNull.Value,DbType.AnsiString,tresc==null ? 1 : tresc.Length, sySlow!=null ? (Object)sySlow : DBNull.Value,DbType.AnsiString,sySlow==null ? 1 : sySlow.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length, operWczytuje!=null ? (Object)operWczytuje : DBNull.Value,DbType.AnsiString,operWczytuje==null ? 1 : operWczytuje.Length, dataCzasWczytania==null ? DBNull.Value : (Object)dataCzasWczytania, DbType.DateTime,dataCzasWczytania==null ? 1 : 4,upr.Login,DbType.AnsiString,upr.Login.Length,okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length, staryDowodNr!=null ? (Object)staryDowodNr : DBNull.Value, DbType.AnsiString, staryDowodNr == null ? 1 : staryDowodNr.Length});
            return true;
        }
        /// <summary>
        /// Finds a row without DowodNr and SySlow, so it can locate a row whose DowodNr has
        /// changed. The query has no ORDER BY, so if several rows match, which one becomes the
        /// object is not fixed.
        /// </summary>
        public static XIDokNagDoD DajObiekt(int? okresO, int? rok, int? mies, string syDokumentu, string syRejestru, string dokNr, string analityka)
        {
            // In this query analityka is @5 and DokNr is @6, so the last two triples are in that
            // order, unlike the method's parameter list.
            DataTable dt = baza.PolDajDT_DA("select okresO, rok, mies, syDokumentu, syRejestru, dokNr, dowodNr, dokDtWys, tresc, sySlow, analityka, operWczytuje, dataCzasWczytania, oper, dataCzas from XIDokNagDoD where OkresO=@0 AND Rok=@1 AND Mies=@2 AND SyDokumentu=@3 AND SyRejestru=@4 and analityka = @5 AND DokNr=@6"
            , new object[]{okresO==null ? DBNull.Value : (Object)okresO, DbType.Int16,okresO==null ? 1 : 2, rok==null ? DBNull.Value : (Object)rok, DbType.Int16,rok==null ? 1 : 2, mies==null ? DBNull.Value : (Object)mies, DbType.Int16,mies==null ? 1 : 2, syDokumentu!=null ? (Object)syDokumentu : DBNull.Value,DbType.AnsiString,syDokumentu==null ? 1 : syDokumentu.Length, syRejestru!=null ? (Object)syRejestru : DBNull.Value,DbType.AnsiString,syRejestru==null ? 1 : syRejestru.Length, analityka!=null ? (Object)analityka : DBNull.Value,DbType.AnsiString,analityka==null ? 1 : analityka.Length, dokNr!=null ? (Object)dokNr : DBNull.Value,DbType.AnsiString,dokNr==null ? 1 : dokNr.Length});
            XIDokNagDoD x = null;
            if (dt.Rows.Count > 0) x = DataRow2XIDokNagDoD(dt.Rows[0]);
            return x;
        }
        #endregion
    }
}
