/*
 * Maps rows of the rdpotrpm table to RdPotrPM objects and back. Static readers load the whole
 * table, one row by its Rok and NrDyspozycji key, or the rows whose DataSplatyOd falls in a date
 * range, and each DataRow becomes an object through DataRow2RdPotrPM. The instance methods Dopisz,
 * Modyfikuj and Usun write the fields as positional parameters, stamping Oper with the current
 * login and DataCzas with the server clock. Every method works through the static baza and upr
 * fields, which all instances share and which SetBaza and SetUprawnienia must fill before the
 * first call.
 */
using System;
using System.Data;

#pragma warning disable 1591

namespace Infra.KP.DziedzinowePS
{
    using Infra.Bazy;
    using Infra.Formy;
    using Infra.Bezpieczenstwo;
    using Infra.Standardy;

    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class RdPotrPM: IKlasaDziedzinowa 
    {
        /// <summary>
        /// The public fields mirror the table's columns one to one, and nullable value types let a
        /// database NULL come back as null.
        /// </summary>
        public int? rok;
        public int? nrDyspozycji;
        public string typPozyczkiPlace;
        public string dataSplatyOd;
        public string dataSplatyDo;
        public string dataUtworzenia;
        public string operatorUtworzyl;
        public string dataAkceptacji;
        public string operatorAkceptujacy;
        /// <summary>
        /// Single characters, written as fixed-length strings of size 1 and read back as the first
        /// character of the column's text.
        /// </summary>
        public char? a1;
        public char? a2;
        public char? a3;
        public char? a4;
        public char? a5;
        public string a10_1;
        public string a10_2;
        public string a10_3;
        public string a10_4;
        public string a10_5;
        public string d1;
        public string d2;
        public string d3;
        public string d4;
        /// <summary>
        /// Oper and dataCzas are filled when reading, but Dopisz and Modyfikuj ignore them and
        /// write upr.Login and GetDate() instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
        #region "Komponent bazodanowy i uprawnienia"
        /// <summary>
        /// Shared by every instance and static method; any call made before SetBaza fails with a
        /// NullReferenceException on this field.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login for the Oper column, so it must be set through SetUprawnienia before any
        /// write.
        /// </summary>
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1)
        { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1)
        { upr = upr1; }
        #endregion

        /// <summary>
        /// Copies each argument into the field of the same name without any checks.
        /// </summary>
        public RdPotrPM(int? rok, int? nrDyspozycji, string typPozyczkiPlace, string dataSplatyOd, string dataSplatyDo, string dataUtworzenia, string operatorUtworzyl, string dataAkceptacji, string operatorAkceptujacy, char? a1, char? a2, char? a3, char? a4, char? a5, string a10_1, string a10_2, string a10_3, string a10_4, string a10_5, string d1, string d2, string d3, string d4, string oper, DateTime? dataCzas)
        { 
            this.rok = rok; 
            this.nrDyspozycji = nrDyspozycji; 
            this.typPozyczkiPlace = typPozyczkiPlace; 
            this.dataSplatyOd = dataSplatyOd; 
            this.dataSplatyDo = dataSplatyDo; 
            this.dataUtworzenia = dataUtworzenia; 
            this.operatorUtworzyl = operatorUtworzyl; 
            this.dataAkceptacji = dataAkceptacji; 
            this.operatorAkceptujacy = operatorAkceptujacy; 
            this.a1 = a1; 
            this.a2 = a2; 
            this.a3 = a3; 
            this.a4 = a4; 
            this.a5 = a5; 
            this.a10_1 = a10_1; 
            this.a10_2 = a10_2; 
            this.a10_3 = a10_3; 
            this.a10_4 = a10_4; 
            this.a10_5 = a10_5; 
            this.d1 = d1; 
            this.d2 = d2; 
            this.d3 = d3; 
            this.d4 = d4; 
            this.oper = oper; 
            this.dataCzas = dataCzas; 
        }
        /// <summary>
        /// Used by DataRow2RdPotrPM, which fills the fields one at a time; until then every field
        /// is null.
        /// </summary>
        public RdPotrPM()
        { }
        #region "Metody"
        /// <summary>
        /// Loads every row into the table named RdPotrPM in the given DataSet and returns that same
        /// DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rok, nrDyspozycji, typPozyczkiPlace, dataSplatyOd, dataSplatyDo, dataUtworzenia, operatorUtworzyl, dataAkceptacji, operatorAkceptujacy, a1, a2, a3, a4, a5, a10_1, a10_2, a10_3, a10_4, a10_5, d1, d2, d3, d4, oper, dataCzas from rdpotrpm", "RdPotrPM", ds);
            // The key lets Rows.Find locate a row by Rok and NrDyspozycji; Columns["Rok"] finds
            // the column returned as rok because the DataTable lookup falls back to a
            // case-insensitive match.
            ds.Tables["RdPotrPM"].PrimaryKey = new DataColumn[] { ds.Tables["RdPotrPM"].Columns["Rok"], ds.Tables["RdPotrPM"].Columns["NrDyspozycji"] };
            return ds;
        }
        public static RdPotrPM DajObiekt(int? rok, int? nrDyspozycji)
        {
            // Each parameter is passed as a triple of value, DbType and size: a null key becomes
            // DBNull with size 1, and an int gets size 4.
            DataTable dt1 = baza.PolDajDT_DA("select rok, nrDyspozycji, typPozyczkiPlace, dataSplatyOd, dataSplatyDo, dataUtworzenia, operatorUtworzyl, dataAkceptacji, operatorAkceptujacy, a1, a2, a3, a4, a5, a10_1, a10_2, a10_3, a10_4, a10_5, d1, d2, d3, d4, oper, dataCzas from rdpotrpm where Rok=@0 AND NrDyspozycji=@1", rok as Object ?? DBNull.Value, System.Data.DbType.Int32, rok == null ? 1 : 4, nrDyspozycji as Object ?? DBNull.Value, System.Data.DbType.Int32, nrDyspozycji == null ? 1 : 4);
            RdPotrPM x = null;
            // Returns null when no row matches; otherwise only the first row is converted.
            if (dt1.Rows.Count > 0)
            {
                x = DataRow2RdPotrPM(dt1.Rows[0]);
            }
            return x;
        }
        public static bool CzyIstnieje( int? rok, int? nrDyspozycji)
        {
            // Any count above zero means the record exists. A null key is sent as NULL, and under
            // standard SQL null rules the equality test never matches it, so the result is false.
            return baza.PolDajInt("select count(*) from rdpotrpm where Rok=@0 AND NrDyspozycji=@1", rok as Object ?? DBNull.Value, System.Data.DbType.Int32, rok == null ? 1 : 4, nrDyspozycji as Object ?? DBNull.Value, System.Data.DbType.Int32, nrDyspozycji == null ? 1 : 4) > 0;
        }
        public bool Dopisz()
        {
            // Parameters @0 to @22 follow the field order. Strings are sized by their length (a
            // 6-character value gives size 6), chars by 1, and nulls go as DBNull with size 1. @23
            // is upr.Login, and DataCzas comes from the server's GetDate(). The method returns
            // true without inspecting the statement's outcome.
            baza.PolBezW("insert into rdpotrpm(Rok, NrDyspozycji, TypPozyczkiPlace, DataSplatyOd, DataSplatyDo, DataUtworzenia, OperatorUtworzyl, DataAkceptacji, OperatorAkceptujacy, A1, A2, A3, A4, A5, A10_1, A10_2, A10_3, A10_4, A10_5, D1, D2, D3, D4, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, GetDate())", rok as Object ?? DBNull.Value, System.Data.DbType.Int32, rok == null ? 1 : 4, nrDyspozycji as Object ?? DBNull.Value, System.Data.DbType.Int32, nrDyspozycji == null ? 1 : 4, typPozyczkiPlace as Object ?? DBNull.Value, System.Data.DbType.AnsiString, typPozyczkiPlace == null ? 1 : typPozyczkiPlace.Length, dataSplatyOd as Object ?? DBNull.Value, System.Data.DbType.AnsiString, dataSplatyOd == null ? 1 : dataSplatyOd.Length, dataSplatyDo as Object ?? DBNull.Value, System.Data.DbType.AnsiString, dataSplatyDo == null ? 1 : dataSplatyDo.Length, dataUtworzenia as Object ?? DBNull.Value, System.Data.DbType.AnsiString, dataUtworzenia == null ? 1 : dataUtworzenia.Length, operatorUtworzyl as Object ?? DBNull.Value, System.Data.DbType.AnsiString, operatorUtworzyl == null ? 1 : operatorUtworzyl.Length, dataAkceptacji as Object ?? DBNull.Value, System.Data.DbType.AnsiString, dataAkceptacji == null ? 1 : dataAkceptacji.Length, operatorAkceptujacy as Object ?? DBNull.Value, System.Data.DbType.AnsiString, operatorAkceptujacy == null ? 1 : operatorAkceptujacy.Length, a1 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a1 == null ? 1 : 1, a2 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a2 == null ? 1 : 1, a3 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a3 == null ? 1 : 1, a4 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a4 == null ? 1 : 1, a5 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a5 == null ? 1 : 1, a10_1 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_1 == null ? 1 : a10_1.Length, a10_2 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_2 == null ? 1 : a10_2.Length, a10_3 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_3 == null ? 1 : a10_3.Length, a10_4 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_4 == null ? 1 : a10_4.Length, a10_5 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_5 == null ? 1 : a10_5.Length, d1 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, d1 == null ? 1 : d1.Length, d2 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, d2 == null ? 1 : d2.Length, d3 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, d3 == null ? 1 : d3.Length, d4 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, d4 == null ? 1 : d4.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }
        public bool Modyfikuj()
        {
            // Sets every column, the key columns included, from the fields, and finds the row with
            // @24 and @25 taken from the same rok and nrDyspozycji. In effect the key cannot be
            // changed through this method. Oper and DataCzas are stamped as in Dopisz.
            baza.PolBezW("update rdpotrpm set Rok=@0, NrDyspozycji=@1, TypPozyczkiPlace=@2, DataSplatyOd=@3, DataSplatyDo=@4, DataUtworzenia=@5, OperatorUtworzyl=@6, DataAkceptacji=@7, OperatorAkceptujacy=@8, A1=@9, A2=@10, A3=@11, A4=@12, A5=@13, A10_1=@14, A10_2=@15, A10_3=@16, A10_4=@17, A10_5=@18, D1=@19, D2=@20, D3=@21, D4=@22, Oper=@23, DataCzas=GetDate() where Rok=@24 and NrDyspozycji=@25", rok as Object ?? DBNull.Value, System.Data.DbType.Int32, rok == null ? 1 : 4, nrDyspozycji as Object ?? DBNull.Value, System.Data.DbType.Int32, nrDyspozycji == null ? 1 : 4, typPozyczkiPlace as Object ?? DBNull.Value, System.Data.DbType.AnsiString, typPozyczkiPlace == null ? 1 : typPozyczkiPlace.Length, dataSplatyOd as Object ?? DBNull.Value, System.Data.DbType.AnsiString, dataSplatyOd == null ? 1 : dataSplatyOd.Length, dataSplatyDo as Object ?? DBNull.Value, System.Data.DbType.AnsiString, dataSplatyDo == null ? 1 : dataSplatyDo.Length, dataUtworzenia as Object ?? DBNull.Value, System.Data.DbType.AnsiString, dataUtworzenia == null ? 1 : dataUtworzenia.Length, operatorUtworzyl as Object ?? DBNull.Value, System.Data.DbType.AnsiString, operatorUtworzyl == null ? 1 : operatorUtworzyl.Length, dataAkceptacji as Object ?? DBNull.Value, System.Data.DbType.AnsiString, dataAkceptacji == null ? 1 : dataAkceptacji.Length, operatorAkceptujacy as Object ?? DBNull.Value, System.Data.DbType.AnsiString, operatorAkceptujacy == null ? 1 : operatorAkceptujacy.Length, a1 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a1 == null ? 1 : 1, a2 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a2 == null ? 1 : 1, a3 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a3 == null ? 1 : 1, a4 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a4 == null ? 1 : 1, a5 as Object ?? DBNull.Value, System.Data.DbType.StringFixedLength, a5 == null ? 1 : 1, a10_1 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_1 == null ? 1 : a10_1.Length, a10_2 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_2 == null ? 1 : a10_2.Length, a10_3 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_3 == null ? 1 : a10_3.Length, a10_4 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_4 == null ? 1 : a10_4.Length, a10_5 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, a10_5 == null ? 1 : a10_5.Length, d1 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, d1 == null ? 1 : d1.Length, d2 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, d2 == null ? 1 : d2.Length, d3 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, d3 == null ? 1 : d3.Length, d4 as Object ?? DBNull.Value, System.Data.DbType.AnsiString, d4 == null ? 1 : d4.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, rok as Object ?? DBNull.Value, System.Data.DbType.Int32, rok == null ? 1 : 4, nrDyspozycji as Object ?? DBNull.Value, System.Data.DbType.Int32, nrDyspozycji == null ? 1 : 4);
            return true;
        }
        public bool Usun()
        {
            // The stamping update and the delete run in one transaction, so a commit covers both
            // statements together.
            baza.OtworzPolaczenie();
            // lok records whether this call opened the transaction. Only then does Usun commit or
            // roll back and close the connection; otherwise it leaves both to the code that opened
            // them.
            bool lok = baza.OtworzTransakcje();
            // These assignments change only the in-memory object; the update below writes
            // upr.Login and GetDate() regardless.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Stamps the row with the deleting operator and the server time just before the
                // row is removed.
                Modyfikuj();
                baza.PolBezW("delete from rdpotrpm where Rok=@0 and NrDyspozycji=@1 ", rok as Object ?? DBNull.Value, System.Data.DbType.Int32, rok == null ? 1 : 4, nrDyspozycji as Object ?? DBNull.Value, System.Data.DbType.Int32, nrDyspozycji == null ? 1 : 4);
                if (lok)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception lokEx)
            {
                // On any failure the transaction is rolled back if it was opened here, and the
                // exception is passed on to the caller.
                if (lok)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw lokEx;
            }
            return true;
        }
        /// <summary>
        /// Each column is read in its own try block, so a missing column or an unparsable value
        /// leaves only that field null while the rest are still filled. Integers and the timestamp
        /// are parsed from the column's text: a Rok cell holding 2024 prints as "2024" and parses
        /// back to 2024.
        /// </summary>
        public static RdPotrPM DataRow2RdPotrPM(DataRow dr)
        {
            try
            {
                RdPotrPM lok = new RdPotrPM();
                try { lok.rok = dr.IsNull("Rok") ? null : (Int32?)int.Parse(dr["Rok"].ToString()); }
                catch { }
                try { lok.nrDyspozycji = dr.IsNull("NrDyspozycji") ? null : (Int32?)int.Parse(dr["NrDyspozycji"].ToString()); }
                catch { }
                try { lok.typPozyczkiPlace = dr.IsNull("TypPozyczkiPlace") ? null : dr["TypPozyczkiPlace"].ToString(); }
                catch { }
                try { lok.dataSplatyOd = dr.IsNull("DataSplatyOd") ? null : dr["DataSplatyOd"].ToString(); }
                catch { }
                try { lok.dataSplatyDo = dr.IsNull("DataSplatyDo") ? null : dr["DataSplatyDo"].ToString(); }
                catch { }
                try { lok.dataUtworzenia = dr.IsNull("DataUtworzenia") ? null : dr["DataUtworzenia"].ToString(); }
                catch { }
                try { lok.operatorUtworzyl = dr.IsNull("OperatorUtworzyl") ? null : dr["OperatorUtworzyl"].ToString(); }
                catch { }
                try { lok.dataAkceptacji = dr.IsNull("DataAkceptacji") ? null : dr["DataAkceptacji"].ToString(); }
                catch { }
                try { lok.operatorAkceptujacy = dr.IsNull("OperatorAkceptujacy") ? null : dr["OperatorAkceptujacy"].ToString(); }
                catch { }
                // Takes the first character of the text; an empty string throws inside the try and
                // leaves a1 null.
                try { lok.a1 = dr.IsNull("A1") ? null : (Char?)dr["A1"].ToString()[0]; }
                catch { }
                try { lok.a2 = dr.IsNull("A2") ? null : (Char?)dr["A2"].ToString()[0]; }
                catch { }
                try { lok.a3 = dr.IsNull("A3") ? null : (Char?)dr["A3"].ToString()[0]; }
                catch { }
                try { lok.a4 = dr.IsNull("A4") ? null : (Char?)dr["A4"].ToString()[0]; }
                catch { }
                try { lok.a5 = dr.IsNull("A5") ? null : (Char?)dr["A5"].ToString()[0]; }
                catch { }
                try { lok.a10_1 = dr.IsNull("A10_1") ? null : dr["A10_1"].ToString(); }
                catch { }
                try { lok.a10_2 = dr.IsNull("A10_2") ? null : dr["A10_2"].ToString(); }
                catch { }
                try { lok.a10_3 = dr.IsNull("A10_3") ? null : dr["A10_3"].ToString(); }
                catch { }
                try { lok.a10_4 = dr.IsNull("A10_4") ? null : dr["A10_4"].ToString(); }
                catch { }
                try { lok.a10_5 = dr.IsNull("A10_5") ? null : dr["A10_5"].ToString(); }
                catch { }
                try { lok.d1 = dr.IsNull("D1") ? null : dr["D1"].ToString(); }
                catch { }
                try { lok.d2 = dr.IsNull("D2") ? null : dr["D2"].ToString(); }
                catch { }
                try { lok.d3 = dr.IsNull("D3") ? null : dr["D3"].ToString(); }
                catch { }
                try { lok.d4 = dr.IsNull("D4") ? null : dr["D4"].ToString(); }
                catch { }
                try { lok.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // DateTime.Parse reads the text form of the timestamp using the current culture.
                try { lok.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return lok;
            }
            catch
            {
                // Reached only if creating the object itself fails, since the per-field catches
                // absorb every other error.
                return null;
            }
        }
        /// <summary>
        /// Returns the index of the first row whose Rok and NrDyspozycji match x as text, or -1
        /// when x is null or no row matches. For rok 2024 and nrDyspozycji 7, a row matches when
        /// its cells print as "2024" and "7". A null field prints as "", as does a DBNull cell, so
        /// nulls match nulls.
        /// </summary>
        public static int SzukajPozWDT(RdPotrPM x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // The loop body is empty and all the work is in the condition; i stops at the
                // first match or at Rows.Count.
                for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["NrDyspozycji"].ToString() != x.nrDyspozycji.ToString()); i++) ;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }
		
		
		
		
		
		/// <summary>
		/// Converts the first row whose given column prints as wartKolumny. It returns null when no
		/// row matches or when anything throws, such as an unknown column name.
		/// </summary>
		public static RdPotrPM SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny, DataTable dt)
        {
            try {
                int i;
                for( i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
                if( i == dt.Rows.Count) return null;    
                return DataRow2RdPotrPM(dt.Rows[i]);   
                }
            catch  {
                return null;}
        }
        #endregion
        #region "Implementacja IKlasaDzied"
        /// <summary>
        /// The interface members return fixed values whatever the key: a null object, false, and
        /// empty strings.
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
            return "";
        }
        #endregion
        
        /// <summary>
        /// Selects the rows whose DataSplatyOd lies between the two dates, both ends included, and
        /// converts each one. It returns null rather than an empty array when nothing is found, so
        /// callers must check for null.
        /// </summary>
        public static RdPotrPM[] DajDataSplatyOdWPrzedziale(DateTime pDataOd, DateTime pdataDo)
		{
			// select * is safe to convert here because DataRow2RdPotrPM reads columns by name, not
			// by position.
			DataTable dt = baza.PolDajDT_DA("select * from rdpotrpm where DataSplatyOd>=@0 and DataSplatyOd<=@1", pDataOd, DbType.DateTime, 10, pdataDo, DbType.DateTime, 10);
            if ( dt == null || dt.Rows.Count == 0) return null;
            RdPotrPM[] tabObiekty = new RdPotrPM[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // An element is null only if DataRow2RdPotrPM fails to create the object itself.
                tabObiekty[i] = DataRow2RdPotrPM(dt.Rows[i]);
            }
            return tabObiekty;

        }
    }
}
