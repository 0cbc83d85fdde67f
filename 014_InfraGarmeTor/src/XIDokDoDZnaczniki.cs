/*
 * Maps rows of the XIDokDoDZnaczniki table to objects and back, through a DostepBd connection and
 * an Uprawnienia login that must be set with SetBaza and SetUprawnienia before any query runs. A
 * row is identified by twelve columns, Rok through ZnacznikiSymb, and every single-row query
 * filters on all twelve, passing each as a value, DbType and size triple. Static methods load the
 * whole table or filtered subsets into a DataSet, fetch or test one row, and search an already
 * loaded DataTable, with DataRow2XIDokDoDZnaczniki turning rows into objects. Instance methods
 * Dopisz, Modyfikuj and Usun write the object's own fields, and Usun stamps the row through
 * Modyfikuj before deleting it inside a transaction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Data;
using C1.Win.C1List;

namespace Infra.GarmeTor {
    [InitDb]
    [InitUpr]
    public class XIDokDoDZnaczniki : IKlasaDziedzinowa {
        /// <summary>
        /// Shared by every instance and static method; it stays null until SetBaza is called, so
        /// any query before that throws a NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Its Login is written into Oper by Dopisz and Modyfikuj and copied into oper by Usun; it
        /// must be set before any write.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        
        /// <summary>
        /// These defaults stay in place when the parameterless constructor is used, and also when
        /// DataRow2XIDokDoDZnaczniki cannot read a column. A null field is sent to the database as
        /// DBNull rather than as the default.
        /// </summary>
        public int? rok = 0;
        public char? rodzajDokumentow = '\0';
        public char? nrSystemu = '\0';
        public bool? czyZaksFK = false;
        public string info1 = "";
        public string info2 = "";
        public string info3 = "";
        public string nrDokumentu = "";
        public string analityka = "";
        public string kluczGlowny = "";
        public string znacznikiGrupa = "";
        public string znacznikiSymb = "";
        /// <summary>
        /// Dopisz and Modyfikuj do not send these two fields; they write upr.Login and the server's
        /// GetDate() instead. Only DataRow2XIDokDoDZnaczniki and Usun fill them.
        /// </summary>
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        /// <summary>
        /// Copies all fourteen values as given, nulls included; no value is checked here.
        /// </summary>
        public XIDokDoDZnaczniki(int? rok, char? rodzajDokumentow, char? nrSystemu, bool? czyZaksFK, string info1, string info2, string info3, string nrDokumentu, string analityka, string kluczGlowny, string znacznikiGrupa, string znacznikiSymb, string oper, DateTime? dataCzas) {
            this.rok = rok;
            this.rodzajDokumentow = rodzajDokumentow;
            this.nrSystemu = nrSystemu;
            this.czyZaksFK = czyZaksFK;
            this.info1 = info1;
            this.info2 = info2;
            this.info3 = info3;
            this.nrDokumentu = nrDokumentu;
            this.analityka = analityka;
            this.kluczGlowny = kluczGlowny;
            this.znacznikiGrupa = znacznikiGrupa;
            this.znacznikiSymb = znacznikiSymb;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Leaves every field at its declared default; DataRow2XIDokDoDZnaczniki starts from this
        /// and overwrites what it can read.
        /// </summary>
        public XIDokDoDZnaczniki() {}

        /// <summary>
        /// Loads every row, all fourteen columns, into the table named XIDokDoDZnaczniki in the
        /// given DataSet and returns that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds) {
            baza.PolDajDS_DA(@"select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, analityka, kluczGlowny, znacznikiGrupa, znacznikiSymb, oper, dataCzas from XIDokDoDZnaczniki", "XIDokDoDZnaczniki", ds);
            // The key is every column except Oper and DataCzas. The lookups use capitalised names
            // against lower-case select aliases, which works because DataColumnCollection falls
            // back to a case-insensitive match. Setting PrimaryKey makes DataTable enforce
            // uniqueness and non-null values on these columns, so loaded rows with duplicate keys
            // or a NULL in any key column make this assignment throw.
            ds.Tables["XIDokDoDZnaczniki"].PrimaryKey = new DataColumn[]{ds.Tables["XIDokDoDZnaczniki"].Columns["Rok"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["RodzajDokumentow"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["NrSystemu"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["CzyZaksFK"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["Info1"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["Info2"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["Info3"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["NrDokumentu"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["Analityka"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["KluczGlowny"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["ZnacznikiGrupa"]
                                                                    , ds.Tables["XIDokDoDZnaczniki"].Columns["ZnacznikiSymb"]};
            return ds;
        }


        /// <summary>
        /// Returns the row matching all twelve key values as an object, or null when no row
        /// matches. Each key part is compared with =, so a null argument becomes DBNull and, under
        /// standard SQL null comparison, matches no row.
        /// </summary>
        public static XIDokDoDZnaczniki DajObiekt(int? rok, char? rodzajDokumentow, char? nrSystemu, bool? czyZaksFK, string info1, string info2, string info3, string nrDokumentu, string analityka, string kluczGlowny, string znacznikiGrupa, string znacznikiSymb) {
            // Each parameter is a triple of value, DbType and size. Rok is Int16 with size 2, the
            // single characters and the flag have size 1, and strings are AnsiString sized to
            // their length. For example, info1 = "AB" gives ("AB", AnsiString, 2), and a null
            // string gives (DBNull, AnsiString, 1).
            DataTable dt = baza.PolDajDT_DA(@"select rok, rodzajDokumentow, nrSystemu, czyZaksFK, info1, info2, info3, nrDokumentu, analityka, kluczGlowny, znacznikiGrupa, znacznikiSymb, oper, dataCzas from XIDokDoDZnaczniki where Rok=@0 AND RodzajDokumentow=@1 AND NrSystemu=@2 AND CzyZaksFK=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6 AND NrDokumentu=@7 AND Analityka=@8 AND KluczGlowny=@9 AND ZnacznikiGrupa=@10 AND ZnacznikiSymb=@11"
                                           , rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2
                                           , rodzajDokumentow == null ? DBNull.Value: (object)rodzajDokumentow, DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1
                                           , nrSystemu == null ? DBNull.Value: (object)nrSystemu, DbType.StringFixedLength, nrSystemu == null ? 1 : 1
                                           , czyZaksFK == null ? DBNull.Value: (object)czyZaksFK, DbType.Boolean, czyZaksFK == null ? 1 : 1
                                           , info1 == null ? DBNull.Value: (object)info1, DbType.AnsiString, info1 == null ? 1 : info1.Length
                                           , info2 == null ? DBNull.Value: (object)info2, DbType.AnsiString, info2 == null ? 1 : info2.Length
                                           , info3 == null ? DBNull.Value: (object)info3, DbType.AnsiString, info3 == null ? 1 : info3.Length
                                           , nrDokumentu == null ? DBNull.Value: (object)nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length
                                           , analityka == null ? DBNull.Value: (object)analityka, DbType.AnsiString, analityka == null ? 1 : analityka.Length
                                           , kluczGlowny == null ? DBNull.Value: (object)kluczGlowny, DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length
                                           , znacznikiGrupa == null ? DBNull.Value: (object)znacznikiGrupa, DbType.AnsiString, znacznikiGrupa == null ? 1 : znacznikiGrupa.Length
                                           , znacznikiSymb == null ? DBNull.Value: (object)znacznikiSymb, DbType.AnsiString, znacznikiSymb == null ? 1 : znacznikiSymb.Length
                                          );
            XIDokDoDZnaczniki objReturn = null;

            // When several rows come back, only the first is converted.
            if (dt.Rows.Count > 0) {
                objReturn = DataRow2XIDokDoDZnaczniki(dt.Rows[0]);
            }
            return objReturn;
        }

        /// <summary>
        /// Counts rows matching the same twelve-column filter as DajObiekt and returns true when
        /// the count is above zero. Null arguments follow the same DBNull binding, so they do not
        /// match NULL cells.
        /// </summary>
        public static Boolean CzyIstnieje(int? rok, char? rodzajDokumentow, char? nrSystemu, bool? czyZaksFK, string info1, string info2, string info3, string nrDokumentu, string analityka, string kluczGlowny, string znacznikiGrupa, string znacznikiSymb) {
            return baza.PolDajInt(@"select count(*) from XIDokDoDZnaczniki where Rok=@0 AND RodzajDokumentow=@1 AND NrSystemu=@2 AND CzyZaksFK=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6 AND NrDokumentu=@7 AND Analityka=@8 AND KluczGlowny=@9 AND ZnacznikiGrupa=@10 AND ZnacznikiSymb=@11"
                                           , rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2
                                           , rodzajDokumentow == null ? DBNull.Value: (object)rodzajDokumentow, DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1
                                           , nrSystemu == null ? DBNull.Value: (object)nrSystemu, DbType.StringFixedLength, nrSystemu == null ? 1 : 1
                                           , czyZaksFK == null ? DBNull.Value: (object)czyZaksFK, DbType.Boolean, czyZaksFK == null ? 1 : 1
                                           , info1 == null ? DBNull.Value: (object)info1, DbType.AnsiString, info1 == null ? 1 : info1.Length
                                           , info2 == null ? DBNull.Value: (object)info2, DbType.AnsiString, info2 == null ? 1 : info2.Length
                                           , info3 == null ? DBNull.Value: (object)info3, DbType.AnsiString, info3 == null ? 1 : info3.Length
                                           , nrDokumentu == null ? DBNull.Value: (object)nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length
                                           , analityka == null ? DBNull.Value: (object)analityka, DbType.AnsiString, analityka == null ? 1 : analityka.Length
                                           , kluczGlowny == null ? DBNull.Value: (object)kluczGlowny, DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length
                                           , znacznikiGrupa == null ? DBNull.Value: (object)znacznikiGrupa, DbType.AnsiString, znacznikiGrupa == null ? 1 : znacznikiGrupa.Length
                                           , znacznikiSymb == null ? DBNull.Value: (object)znacznikiSymb, DbType.AnsiString, znacznikiSymb == null ? 1 : znacznikiSymb.Length
                                          ) > 0;
        }


        /// <summary>
        /// Inserts the object's twelve key fields as a new row. It returns true whenever PolBezW
        /// returns without throwing; a duplicate or rejected row surfaces only as an exception.
        /// </summary>
        public Boolean Dopisz (){
            // @12 is bound to upr.Login, so upr.Login must not be null, and DataCzas comes from
            // the server clock through GetDate(). The object's own oper and dataCzas are ignored.
            baza.PolBezW(@"insert into XIDokDoDZnaczniki(Rok, RodzajDokumentow, NrSystemu, CzyZaksFK, Info1, Info2, Info3, NrDokumentu, Analityka, KluczGlowny, ZnacznikiGrupa, ZnacznikiSymb, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())"
                                           , rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2
                                           , rodzajDokumentow == null ? DBNull.Value: (object)rodzajDokumentow, DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1
                                           , nrSystemu == null ? DBNull.Value: (object)nrSystemu, DbType.StringFixedLength, nrSystemu == null ? 1 : 1
                                           , czyZaksFK == null ? DBNull.Value: (object)czyZaksFK, DbType.Boolean, czyZaksFK == null ? 1 : 1
                                           , info1 == null ? DBNull.Value: (object)info1, DbType.AnsiString, info1 == null ? 1 : info1.Length
                                           , info2 == null ? DBNull.Value: (object)info2, DbType.AnsiString, info2 == null ? 1 : info2.Length
                                           , info3 == null ? DBNull.Value: (object)info3, DbType.AnsiString, info3 == null ? 1 : info3.Length
                                           , nrDokumentu == null ? DBNull.Value: (object)nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length
                                           , analityka == null ? DBNull.Value: (object)analityka, DbType.AnsiString, analityka == null ? 1 : analityka.Length
                                           , kluczGlowny == null ? DBNull.Value: (object)kluczGlowny, DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length
                                           , znacznikiGrupa == null ? DBNull.Value: (object)znacznikiGrupa, DbType.AnsiString, znacznikiGrupa == null ? 1 : znacznikiGrupa.Length
                                           , znacznikiSymb == null ? DBNull.Value: (object)znacznikiSymb, DbType.AnsiString, znacznikiSymb == null ? 1 : znacznikiSymb.Length
                                           , upr.Login, DbType.AnsiString, upr.Login.Length
                                          );
            // The result does not depend on how many rows were inserted.
            return true;
        }
        /// <summary>
        /// Locates the row by the object's twelve key fields and writes those same values back. In
        /// effect only Oper, set to upr.Login, and DataCzas, set to GetDate(), change, so this
        /// cannot move a row to a different key.
        /// </summary>
        public Boolean Modyfikuj () {
            // Parameters @0 to @12 are the SET values, the twelve key fields followed by the
            // login, and @13 to @24 repeat the twelve key fields for the WHERE clause. The
            // argument list must keep this order because the placeholders are positional.
            baza.PolBezW(@"update XIDokDoDZnaczniki set Rok=@0, RodzajDokumentow=@1, NrSystemu=@2, CzyZaksFK=@3, Info1=@4, Info2=@5, Info3=@6, NrDokumentu=@7, Analityka=@8, KluczGlowny=@9, ZnacznikiGrupa=@10, ZnacznikiSymb=@11, Oper=@12, DataCzas=GetDate() where Rok=@13 and RodzajDokumentow=@14 and NrSystemu=@15 and CzyZaksFK=@16 and Info1=@17 and Info2=@18 and Info3=@19 and NrDokumentu=@20 and Analityka=@21 and KluczGlowny=@22 and ZnacznikiGrupa=@23 and ZnacznikiSymb=@24"
                                           , rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2
                                           , rodzajDokumentow == null ? DBNull.Value: (object)rodzajDokumentow, DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1
                                           , nrSystemu == null ? DBNull.Value: (object)nrSystemu, DbType.StringFixedLength, nrSystemu == null ? 1 : 1
                                           , czyZaksFK == null ? DBNull.Value: (object)czyZaksFK, DbType.Boolean, czyZaksFK == null ? 1 : 1
                                           , info1 == null ? DBNull.Value: (object)info1, DbType.AnsiString, info1 == null ? 1 : info1.Length
                                           , info2 == null ? DBNull.Value: (object)info2, DbType.AnsiString, info2 == null ? 1 : info2.Length
                                           , info3 == null ? DBNull.Value: (object)info3, DbType.AnsiString, info3 == null ? 1 : info3.Length
                                           , nrDokumentu == null ? DBNull.Value: (object)nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length
                                           , analityka == null ? DBNull.Value: (object)analityka, DbType.AnsiString, analityka == null ? 1 : analityka.Length
                                           , kluczGlowny == null ? DBNull.Value: (object)kluczGlowny, DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length
                                           , znacznikiGrupa == null ? DBNull.Value: (object)znacznikiGrupa, DbType.AnsiString, znacznikiGrupa == null ? 1 : znacznikiGrupa.Length
                                           , znacznikiSymb == null ? DBNull.Value: (object)znacznikiSymb, DbType.AnsiString, znacznikiSymb == null ? 1 : znacznikiSymb.Length
                                           , upr.Login, DbType.AnsiString, upr.Login.Length
                                           , rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2
                                           , rodzajDokumentow == null ? DBNull.Value: (object)rodzajDokumentow, DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1
                                           , nrSystemu == null ? DBNull.Value: (object)nrSystemu, DbType.StringFixedLength, nrSystemu == null ? 1 : 1
                                           , czyZaksFK == null ? DBNull.Value: (object)czyZaksFK, DbType.Boolean, czyZaksFK == null ? 1 : 1
                                           , info1 == null ? DBNull.Value: (object)info1, DbType.AnsiString, info1 == null ? 1 : info1.Length
                                           , info2 == null ? DBNull.Value: (object)info2, DbType.AnsiString, info2 == null ? 1 : info2.Length
                                           , info3 == null ? DBNull.Value: (object)info3, DbType.AnsiString, info3 == null ? 1 : info3.Length
                                           , nrDokumentu == null ? DBNull.Value: (object)nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length
                                           , analityka == null ? DBNull.Value: (object)analityka, DbType.AnsiString, analityka == null ? 1 : analityka.Length
                                           , kluczGlowny == null ? DBNull.Value: (object)kluczGlowny, DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length
                                           , znacznikiGrupa == null ? DBNull.Value: (object)znacznikiGrupa, DbType.AnsiString, znacznikiGrupa == null ? 1 : znacznikiGrupa.Length
                                           , znacznikiSymb == null ? DBNull.Value: (object)znacznikiSymb, DbType.AnsiString, znacznikiSymb == null ? 1 : znacznikiSymb.Length
                                           );
            // Returns true even when no row matched, because the number of affected rows is not
            // examined.
            return true;
        }

        /// <summary>
        /// Stamps the row with the current login and server time through Modyfikuj and then deletes
        /// it by its twelve key fields. Both statements run in one transaction when this call
        /// opened one. Any exception is rethrown after the rollback.
        /// </summary>
        public Boolean Usun (){
            baza.OtworzPolaczenie();
            // Only when this returns true does the method itself commit or roll back and close the
            // connection. Otherwise those steps are left to whatever owns the outer transaction.
            var czyTransakcja = baza.OtworzTransakcje();
            // These lines keep the object's fields in step with the stamp. dataCzas takes the
            // client's DateTime.Now, while the row receives the server's GetDate() through
            // Modyfikuj.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try{
                // This must run before the delete so the stamp lands on the row while it still
                // exists. If the delete then fails, the stamp is rolled back with it whenever this
                // method owns the transaction.
                Modyfikuj();
                 baza.PolBezW(@"delete from XIDokDoDZnaczniki where Rok=@0 and RodzajDokumentow=@1 and NrSystemu=@2 and CzyZaksFK=@3 and Info1=@4 and Info2=@5 and Info3=@6 and NrDokumentu=@7 and Analityka=@8 and KluczGlowny=@9 and ZnacznikiGrupa=@10 and ZnacznikiSymb=@11 "
                                             , rok == null ? DBNull.Value : (object)rok, DbType.Int16, rok == null ? 1 : 2
                                             , rodzajDokumentow == null ? DBNull.Value: (object)rodzajDokumentow, DbType.StringFixedLength, rodzajDokumentow == null ? 1 : 1
                                             , nrSystemu == null ? DBNull.Value: (object)nrSystemu, DbType.StringFixedLength, nrSystemu == null ? 1 : 1
                                             , czyZaksFK == null ? DBNull.Value: (object)czyZaksFK, DbType.Boolean, czyZaksFK == null ? 1 : 1
                                             , info1 == null ? DBNull.Value: (object)info1, DbType.AnsiString, info1 == null ? 1 : info1.Length
                                             , info2 == null ? DBNull.Value: (object)info2, DbType.AnsiString, info2 == null ? 1 : info2.Length
                                             , info3 == null ? DBNull.Value: (object)info3, DbType.AnsiString, info3 == null ? 1 : info3.Length
                                             , nrDokumentu == null ? DBNull.Value: (object)nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length
                                             , analityka == null ? DBNull.Value: (object)analityka, DbType.AnsiString, analityka == null ? 1 : analityka.Length
                                             , kluczGlowny == null ? DBNull.Value: (object)kluczGlowny, DbType.AnsiString, kluczGlowny == null ? 1 : kluczGlowny.Length
                                             , znacznikiGrupa == null ? DBNull.Value: (object)znacznikiGrupa, DbType.AnsiString, znacznikiGrupa == null ? 1 : znacznikiGrupa.Length
                                             , znacznikiSymb == null ? DBNull.Value: (object)znacznikiSymb, DbType.AnsiString, znacznikiSymb == null ? 1 : znacznikiSymb.Length
                                            );

                // Commits and closes only when the transaction was opened here.
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception ex){
                // On failure, rolls back the stamp and the delete together, but only for a
                // transaction opened here; the exception is then passed on.
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }


        /// <summary>
        /// Builds an object from a DataRow by column name. Each column is read in its own try
        /// block, so a missing column or a value that fails to parse leaves that field at its
        /// declared default instead of losing the whole row. A DBNull cell becomes null.
        /// </summary>
        public static XIDokDoDZnaczniki DataRow2XIDokDoDZnaczniki(DataRow dr) {
            try {
                XIDokDoDZnaczniki o = new XIDokDoDZnaczniki();
                // Parses the text form of the cell, so "12" gives 12. Non-numeric text leaves rok
                // at 0.
                try { o.rok = dr.IsNull("Rok") ? (int?)null : int.Parse(dr["Rok"].ToString()); } catch {}
                // Takes the first character of the cell text. An empty string throws on [0] and is
                // caught, so rodzajDokumentow stays '\0'.
                try { o.rodzajDokumentow = dr.IsNull("RodzajDokumentow") ? (char?)null : dr["RodzajDokumentow"].ToString()[0]; } catch {}
                try { o.nrSystemu = dr.IsNull("NrSystemu") ? (char?)null : dr["NrSystemu"].ToString()[0]; } catch {}
                // bool.Parse accepts the "True" and "False" text that a boolean cell produces; any
                // other text leaves czyZaksFK at false.
                try { o.czyZaksFK = dr.IsNull("CzyZaksFK") ? (bool?)null : bool.Parse(dr["CzyZaksFK"].ToString()); } catch {}
                try { o.info1 = dr.IsNull("Info1") ? (string)null : dr["Info1"].ToString(); } catch {}
                try { o.info2 = dr.IsNull("Info2") ? (string)null : dr["Info2"].ToString(); } catch {}
                try { o.info3 = dr.IsNull("Info3") ? (string)null : dr["Info3"].ToString(); } catch {}
                try { o.nrDokumentu = dr.IsNull("NrDokumentu") ? (string)null : dr["NrDokumentu"].ToString(); } catch {}
                try { o.analityka = dr.IsNull("Analityka") ? (string)null : dr["Analityka"].ToString(); } catch {}
                try { o.kluczGlowny = dr.IsNull("KluczGlowny") ? (string)null : dr["KluczGlowny"].ToString(); } catch {}
                try { o.znacznikiGrupa = dr.IsNull("ZnacznikiGrupa") ? (string)null : dr["ZnacznikiGrupa"].ToString(); } catch {}
                try { o.znacznikiSymb = dr.IsNull("ZnacznikiSymb") ? (string)null : dr["ZnacznikiSymb"].ToString(); } catch {}
                try { o.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString(); } catch {}
                // Round-trips through text in the current culture. If parsing fails, dataCzas
                // stays at DateTime.MinValue.
                try { o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
                return o;
            }
            catch { return null; }
        }

        /// <summary>
        /// Linear search of a loaded DataTable for the row whose twelve key columns, compared as
        /// text, equal the object's fields. Returns that row's index, or -1 when x is null or
        /// nothing matches.
        /// </summary>
        public static int SzukajPozWDT(XIDokDoDZnaczniki x
                                      , DataTable dt
                                      ) {
            if (x != null) {
                int dtrx;
                // The loop stops at the first row where no comparison differs. Text comparison
                // lets NULL cells match null fields, since DBNull and an empty nullable both print
                // as "", and null strings are turned into "". For example, rok = 7 matches a cell
                // printing "7", and czyZaksFK = true matches "True". The comparison is ordinal and
                // case-sensitive, and a '\0' char prints as a one-character string, so it does not
                // match a NULL or empty cell.
                for (dtrx = 0; dtrx < dt.Rows.Count && 
                              ((dt.Rows[dtrx]["Rok"].ToString() != x.rok.ToString()) ||
                               (dt.Rows[dtrx]["RodzajDokumentow"].ToString() != x.rodzajDokumentow.ToString()) ||
                               (dt.Rows[dtrx]["NrSystemu"].ToString() != x.nrSystemu.ToString()) ||
                               (dt.Rows[dtrx]["CzyZaksFK"].ToString() != x.czyZaksFK.ToString()) ||
                               (dt.Rows[dtrx]["Info1"].ToString() != (x.info1 ?? "")) ||
                               (dt.Rows[dtrx]["Info2"].ToString() != (x.info2 ?? "")) ||
                               (dt.Rows[dtrx]["Info3"].ToString() != (x.info3 ?? "")) ||
                               (dt.Rows[dtrx]["NrDokumentu"].ToString() != (x.nrDokumentu ?? "")) ||
                               (dt.Rows[dtrx]["Analityka"].ToString() != (x.analityka ?? "")) ||
                               (dt.Rows[dtrx]["KluczGlowny"].ToString() != (x.kluczGlowny ?? "")) ||
                               (dt.Rows[dtrx]["ZnacznikiGrupa"].ToString() != (x.znacznikiGrupa ?? "")) ||
                               (dt.Rows[dtrx]["ZnacznikiSymb"].ToString() != (x.znacznikiSymb ?? ""))
                              )
                    ; dtrx++);
                // Reaching Rows.Count means the loop ran past the last row without a match.
                if (dtrx != dt.Rows.Count) {
                    return dtrx;
                }
              else  {
                    return -1;
                }
            }
            else {
                    return -1;
            }
        }


        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
        /// object. Returns null when nothing matches or when anything throws, such as an unknown
        /// column name or a null table.
        /// </summary>
        public static XIDokDoDZnaczniki SzukajPozWDTPoKolumnie(string nazwaKolumny
                                                          , string wartKolumny
                                                          , DataTable dt)
        {
            try
            {
                int i;
                // Cell text is never null, so a null wartKolumny matches no row and the method
                // returns null.
                for (i = 0; (i < dt.Rows.Count) && ((dt.Rows[i][nazwaKolumny]).ToString() != wartKolumny); i++) ;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return XIDokDoDZnaczniki.DataRow2XIDokDoDZnaczniki(dt.Rows[i]);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null for any key; callers through IKlasaDziedzinowa get no object from this
        /// class.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }


        /// <summary>
        /// Reports every key as invalid by returning false.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Returns an empty description for any key.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty key whatever the object's fields hold.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }

        public static DataSet DajRokRodzDokumNrSystInfo123NrDokumKluczAnalityka(int pRok, char pRodzDokum, char pNrSystemu, string pInfo1, string pInfo2, string pInfo3, string pNrDokum, string pKluczGlowny, string pAnalityka, string pZnacznikiGrupa,
                                                                                DataSet ds)
        {
            // Unlike the single-row queries, strings are bound as DbType.String sized to their
            // length. Calling .Length on a null argument throws a NullReferenceException before
            // the query runs, so no argument may be null.
            baza.PolDajDS_DA(@"select * from XIDokDoDZnaczniki where rok=@0 and rodzajDokumentow=@1 and nrSystemu=@2 and info1=@3 and info2=@4 and info3=@5 and 
                                                                     nrDokumentu=@6 and analityka=@7 and kluczGlowny=@8 and znacznikiGrupa=@9"
                                            , "XIDokDoDZnaczniki", ds
                                            , new object[]
                                            {
                                                 pRok,DbType.Int16,16
                                                ,pRodzDokum, DbType.StringFixedLength, 1
                                                ,pNrSystemu, DbType.StringFixedLength, 1
                                                ,pInfo1, DbType.String, pInfo1.Length
                                                ,pInfo2, DbType.String, pInfo2.Length
                                                ,pInfo3, DbType.String, pInfo3.Length
                                                ,pNrDokum, DbType.String, pNrDokum.Length
                                                ,pAnalityka, DbType.String, pAnalityka.Length
                                                ,pKluczGlowny, DbType.String, pKluczGlowny.Length
                                                ,pZnacznikiGrupa, DbType.String, pZnacznikiGrupa.Length
                                            });
            return ds;
        }

        /// <summary>
        /// Same as the previous query, but it filters on CzyZaksFK in place of ZnacznikiGrupa. Rows
        /// that differ only in ZnacznikiGrupa or ZnacznikiSymb all come back, and the results go
        /// into the same XIDokDoDZnaczniki table of ds.
        /// </summary>
        public static DataSet DajRokRodzDokumNrSystCzyZaksInfo123NrDokumKluczAnalityka(int pRok, char pRodzDokum, char pNrSystemu, bool pCzyZaksFK, string pInfo1, string pInfo2, string pInfo3, string pNrDokum, string pKluczGlowny, string pAnalityka,
                                       DataSet ds)
        {
            // As above, the array order must follow @0 to @9: pAnalityka is bound to @8 and
            // pKluczGlowny to @9. Any null string argument throws a NullReferenceException on
            // .Length.
            baza.PolDajDS_DA(@"select * from XIDokDoDZnaczniki where rok=@0 and rodzajDokumentow=@1 and nrSystemu=@2 and czyZaksFK = @3 AND Info1=@4 AND Info2=@5 AND Info3=@6 AND NrDokumentu=@7 AND Analityka=@8 AND KluczGlowny=@9"
                                            , "XIDokDoDZnaczniki", ds
                                            , new object[]
                                            {
                                                 pRok,DbType.Int16,16
                                                ,pRodzDokum, DbType.StringFixedLength, 1
                                                ,pNrSystemu, DbType.StringFixedLength, 1
                                                ,pCzyZaksFK, DbType.Boolean,1
                                                ,pInfo1, DbType.String, pInfo1.Length
                                                ,pInfo2, DbType.String, pInfo2.Length
                                                ,pInfo3, DbType.String, pInfo3.Length
                                                ,pNrDokum, DbType.String, pNrDokum.Length
                                                ,pAnalityka, DbType.String, pAnalityka.Length
                                                ,pKluczGlowny, DbType.String, pKluczGlowny.Length
                                            });
            return ds;
        }

    }
    

}
