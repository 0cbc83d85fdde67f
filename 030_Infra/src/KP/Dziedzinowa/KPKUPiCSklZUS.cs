/*
 * Reads, checks, inserts, updates and deletes rows of the KPKUPiCSklZUS table and maps each row to
 * an object of this class and back. Every database call goes through the static baza, and every
 * write takes the operator name from the static upr, so SetBaza and SetUprawnienia must run before
 * any other member is used. A row is identified by the seven columns NrEwid through DataZmiany;
 * DajWszystko makes them the DataSet key, and the keyed queries bind them as @0 to @6. Each
 * fetched row becomes an object through DataRow2KPKUPiCSklZUS. Several lookups take the first row
 * of an ordered query to pick the entry nearest to a given date.
 */
using System;
using System.Linq;
using Infra.Bazy;
using System.Data;
using Infra.Tablice;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.Dziedzinowa
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class KPKUPiCSklZUS : IKlasaDziedzinowa
    {
        /// <summary>
        /// The first seven fields, nrEwid through dataZmiany, form the row key that every keyed
        /// query and the update and delete filter on. Writes never use the values of oper and
        /// dataCzas: the SQL fills them from upr.Login and the server's GetDate().
        /// </summary>
        public int? nrEwid;
        public char? typUmowy;
        public string nrUmowy;
        public string kodUbZUS;
        public DateTime? okresOd;
        public string typSkladki;
        public DateTime? dataZmiany;
        public char? obowUbezp;
        public char? obowPlatnik;
        public char? typZapisu;
        public DateTime? dataWaznosci;
        public string oper;
        public DateTime? dataCzas;

        
        /// <summary>
        /// Shared by all instances and set once through SetBaza; every query method dereferences
        /// it, so calling any of them before SetBaza throws a NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Set through SetUprawnienia; Dopisz, Modyfikuj and Usun read upr.Login, and its Length,
        /// so both upr and its Login must be non-null before any write.
        /// </summary>
        static Uprawnienia upr;
                
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        
        /// <summary>
        /// Copies every column value as given, with no checks; nulls are kept and later sent to the
        /// database as DBNull.
        /// </summary>
        public KPKUPiCSklZUS (int? nrEwid, char? typUmowy, string nrUmowy, string kodUbZUS, DateTime? okresOd, string typSkladki, DateTime? dataZmiany, char? obowUbezp, char? obowPlatnik, char? typZapisu, DateTime? dataWaznosci, string oper, DateTime? dataCzas)
        {
            
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.kodUbZUS = kodUbZUS;
            this.okresOd = okresOd;
            this.typSkladki = typSkladki;
            this.dataZmiany = dataZmiany;
            this.obowUbezp = obowUbezp;
            this.obowPlatnik = obowPlatnik;
            this.typZapisu = typZapisu;
            this.dataWaznosci = dataWaznosci;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2KPKUPiCSklZUS uses it and then fills the fields one by
        /// one.
        /// </summary>
        public KPKUPiCSklZUS()
        {
        }
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills or adds the table named KPKUPiCSklZUS in the caller's DataSet with every row,
            // with no filter.
            baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, kodUbZUS, okresOd, typSkladki, dataZmiany, obowUbezp, obowPlatnik, typZapisu, dataWaznosci, oper, dataCzas from KPKUPiCSklZUS", "KPKUPiCSklZUS", ds);
            // Makes the seven identifying columns the table key, so the DataTable rejects a second
            // row with the same seven values. The lookups use capitalised names while the SELECT
            // lists lowercase ones, which works because DataColumnCollection matches names without
            // regard to case when only one column fits.
            ds.Tables["KPKUPiCSklZUS"].PrimaryKey = new DataColumn[] { ds.Tables["KPKUPiCSklZUS"].Columns["NrEwid"], ds.Tables["KPKUPiCSklZUS"].Columns["TypUmowy"], ds.Tables["KPKUPiCSklZUS"].Columns["NrUmowy"], ds.Tables["KPKUPiCSklZUS"].Columns["KodUbZUS"], ds.Tables["KPKUPiCSklZUS"].Columns["OkresOd"], ds.Tables["KPKUPiCSklZUS"].Columns["TypSkladki"], ds.Tables["KPKUPiCSklZUS"].Columns["DataZmiany"] };
            return ds;
        }
        public static KPKUPiCSklZUS DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, string kodUbZUS, DateTime? okresOd, string typSkladki, DateTime? dataZmiany)
        {
            // Parameters are passed as triplets of value, DbType and size. A null value becomes
            // DBNull.Value with size 1; strings use their own length, so the size follows each
            // call's input. Returns the first matching row, or null when none match.
            DataTable dt = baza.PolDajDT_DA(
                        "select nrEwid, typUmowy, nrUmowy, kodUbZUS, okresOd, typSkladki, dataZmiany, obowUbezp, obowPlatnik, typZapisu, dataWaznosci, oper, dataCzas from KPKUPiCSklZUS where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd=@4 AND TypSkladki=@5 AND DataZmiany=@6",
                        nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, okresOd == null ? DBNull.Value : (object)okresOd, DbType.DateTime, okresOd == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);

            KPKUPiCSklZUS el = null;
            if (dt.Rows.Count > 0)
                el = DataRow2KPKUPiCSklZUS(dt.Rows[0]);
            return el;
        }
        public static bool CzyIstnieje(int? nrEwid, char? typUmowy, string nrUmowy, string kodUbZUS, DateTime? okresOd, string typSkladki, DateTime? dataZmiany)
        {
            // Counts the rows matching all seven key values and reports whether there is at least
            // one; the table is not read.
            return baza.PolDajInt(
                        "select count(*) from KPKUPiCSklZUS where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd=@4 AND TypSkladki=@5 AND DataZmiany=@6",
                        nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, okresOd == null ? DBNull.Value : (object)okresOd, DbType.DateTime, okresOd == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4) > 0;
        }
        
        public bool Dopisz()
        {
            // Inserts all fields except oper and dataCzas: Oper is bound from upr.Login as @11 and
            // DataCzas comes from the server clock. Returns true whenever PolBezW returns without
            // throwing.
            baza.PolBezW("insert into KPKUPiCSklZUS(NrEwid, TypUmowy, NrUmowy, KodUbZUS, OkresOd, TypSkladki, DataZmiany, ObowUbezp, ObowPlatnik, TypZapisu, DataWaznosci, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, okresOd == null ? DBNull.Value : (object)okresOd, DbType.DateTime, okresOd == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, obowUbezp == null ? DBNull.Value : (object)obowUbezp, DbType.StringFixedLength, obowUbezp == null ? 1 : 1, obowPlatnik == null ? DBNull.Value : (object)obowPlatnik, DbType.StringFixedLength, obowPlatnik == null ? 1 : 1, typZapisu == null ? DBNull.Value : (object)typZapisu, DbType.StringFixedLength, typZapisu == null ? 1 : 1, dataWaznosci == null ? DBNull.Value : (object)dataWaznosci, DbType.DateTime, dataWaznosci == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }
        
        public bool Modyfikuj()
        {
            // The WHERE clause binds the same current field values as the SET clause, so the key
            // columns are written back unchanged and only the other columns, Oper (from upr.Login)
            // and DataCzas (from GetDate()) change. The key fields of this object must therefore
            // still hold the stored row's key.
            baza.PolBezW("update KPKUPiCSklZUS set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, KodUbZUS=@3, OkresOd=@4, TypSkladki=@5, DataZmiany=@6, ObowUbezp=@7, ObowPlatnik=@8, TypZapisu=@9, DataWaznosci=@10, Oper=@11, DataCzas=GetDate() where NrEwid=@12 and TypUmowy=@13 and NrUmowy=@14 and KodUbZUS=@15 and OkresOd=@16 and TypSkladki=@17 and DataZmiany=@18", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, okresOd == null ? DBNull.Value : (object)okresOd, DbType.DateTime, okresOd == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, obowUbezp == null ? DBNull.Value : (object)obowUbezp, DbType.StringFixedLength, obowUbezp == null ? 1 : 1, obowPlatnik == null ? DBNull.Value : (object)obowPlatnik, DbType.StringFixedLength, obowPlatnik == null ? 1 : 1, typZapisu == null ? DBNull.Value : (object)typZapisu, DbType.StringFixedLength, typZapisu == null ? 1 : 1, dataWaznosci == null ? DBNull.Value : (object)dataWaznosci, DbType.DateTime, dataWaznosci == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, okresOd == null ? DBNull.Value : (object)okresOd, DbType.DateTime, okresOd == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);            
            return true;
        }
        
        public bool Usun()
        {
            // The connection and transaction are opened before the stamping update, so the update
            // and the delete run together.
            baza.OtworzPolaczenie();
            // Only when OtworzTransakcje returns true does this method end the transaction and
            // close the connection, with true after success and false after a failure; otherwise
            // both are left to the caller.
            bool czyBylyTransakcje = baza.OtworzTransakcje();
            // Stamps the object before Modyfikuj. The SQL takes Oper from upr.Login and DataCzas
            // from GetDate() anyway, so the row's last state before deletion records who deleted
            // it and when.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // Writes the operator stamp onto the stored row first, then deletes it by the same
                // seven key values.
                this.Modyfikuj();
                baza.PolBezW("delete from KPKUPiCSklZUS where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and KodUbZUS=@3 and OkresOd=@4 and TypSkladki=@5 and DataZmiany=@6 ", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, okresOd == null ? DBNull.Value : (object)okresOd, DbType.DateTime, okresOd == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);
                if (czyBylyTransakcje)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception exc)
            {
                // On any failure the transaction is ended with false when this call opened it, and
                // the exception is thrown again to the caller.
                if (czyBylyTransakcje) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw exc;
            }
            return true;
        }

        /// <summary>
        /// Each column is read inside its own try, so a missing or unparsable column leaves only
        /// that field null and the others are still filled. A char field takes the first character
        /// of the column text; an empty text throws inside its try and leaves the field null. Dates
        /// round-trip through ToString and DateTime.Parse under the current culture. The outer
        /// catch returns null.
        /// </summary>
        public static KPKUPiCSklZUS DataRow2KPKUPiCSklZUS(System.Data.DataRow dr)
        {
            try
            {
                KPKUPiCSklZUS el = new KPKUPiCSklZUS();
                try { el.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { el.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0]; }
                catch { }
                try { el.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); } catch { }
                try { el.kodUbZUS = dr.IsNull("KodUbZUS") ? null : dr["KodUbZUS"].ToString(); } catch { }
                try { el.okresOd = dr.IsNull("OkresOd") ? (DateTime?)null : DateTime.Parse(dr["OkresOd"].ToString()); }
                catch { }
                try { el.typSkladki = dr.IsNull("TypSkladki") ? null : dr["TypSkladki"].ToString(); } catch { }
                try { el.dataZmiany = dr.IsNull("DataZmiany") ? (DateTime?)null : DateTime.Parse(dr["DataZmiany"].ToString()); }
                catch { }
                try { el.obowUbezp = dr.IsNull("ObowUbezp") ? (char?)null : dr["ObowUbezp"].ToString()[0]; }
                catch { }
                try { el.obowPlatnik = dr.IsNull("ObowPlatnik") ? (char?)null : dr["ObowPlatnik"].ToString()[0]; }
                catch { }
                try { el.typZapisu = dr.IsNull("TypZapisu") ? (char?)null : dr["TypZapisu"].ToString()[0]; }
                catch { }
                try { el.dataWaznosci = dr.IsNull("DataWaznosci") ? (DateTime?)null : DateTime.Parse(dr["DataWaznosci"].ToString()); }
                catch { }
                try { el.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { el.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return el;
            }
            catch { return null; }


        }
        public static int SzukajPozWDT(KPKUPiCSklZUS x, DataTable dt)
        {
            if (x != null)
            {
                // Scans rows from the top and stops at the first one whose seven key columns,
                // compared as strings, all equal x's key. A null nullable and DBNull both give an
                // empty string, so null matches null. Dates compare equal only when both sides
                // format the same way in the current culture. Example: for x.nrEwid 5, a row needs
                // NrEwid text "5".
                int i; for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != (x.nrEwid.ToString()) || dt.Rows[i]["TypUmowy"].ToString() != (x.typUmowy.ToString()) || dt.Rows[i]["NrUmowy"].ToString() != (x.nrUmowy.ToString()) || dt.Rows[i]["KodUbZUS"].ToString() != (x.kodUbZUS.ToString()) || dt.Rows[i]["OkresOd"].ToString() != (x.okresOd.ToString()) || dt.Rows[i]["TypSkladki"].ToString() != (x.typSkladki.ToString()) || dt.Rows[i]["DataZmiany"].ToString() != (x.dataZmiany.ToString())); i++) ;
                // The loop ends at Rows.Count only when no row matched, so any smaller index is
                // the match; an empty table gives -1.
                if (i != dt.Rows.Count)
                    return i;
                return -1;
            }
            return -1;
        }
        public static KPKUPiCSklZUS SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                // Returns the first row whose column text equals wartKolumny exactly. A missing
                // column or a null table throws, and the catch turns that into null, the same
                // result as no match.
                int i; for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != (wartKolumny); i++) ;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2KPKUPiCSklZUS(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same count query as the static CzyIstnieje, bound from this object's seven key fields.
        /// </summary>
        public bool CzyIstnieje(){
            return baza.PolDajInt("select count(*) from KPKUPiCSklZUS where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd=@4 AND TypSkladki=@5 AND DataZmiany=@6", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, okresOd == null ? DBNull.Value : (object)okresOd, DbType.DateTime, okresOd == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4) > 0;}
        /// <summary>
        /// Matches on six key columns, leaving DataZmiany out. With no ORDER BY, the database
        /// decides which of several matching rows comes first, and that row is returned.
        /// </summary>
        public static KPKUPiCSklZUS DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, string kodUbZUS, DateTime? okresOd, string typSkladki)
        {
            DataTable dt = baza.PolDajDT_DA(
                        "select nrEwid, typUmowy, nrUmowy, kodUbZUS, okresOd, typSkladki, dataZmiany, obowUbezp, obowPlatnik, typZapisu, dataWaznosci, oper, dataCzas from KPKUPiCSklZUS where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd=@4 AND TypSkladki=@5",
                        nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, okresOd == null ? DBNull.Value : (object)okresOd, DbType.DateTime, okresOd == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length);

            KPKUPiCSklZUS el = null;
            if (dt.Rows.Count > 0)
                el = DataRow2KPKUPiCSklZUS(dt.Rows[0]);
            return el;
        }
        /// <summary>
        /// The parameter named dataZmiany is compared with OkresOd, and kodUbZUS is not filtered.
        /// Sorting by OkresOd descending makes the first row the latest period starting on or
        /// before the date. Example: periods starting at T1 &lt; T2 and a date between them return
        /// the T1 row; a date before T1 returns null.
        /// </summary>
        public static KPKUPiCSklZUS DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataZmiany, string typSkladki) {
            DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, kodUbZUS, okresOd, typSkladki, dataZmiany, obowUbezp, obowPlatnik, typZapisu, dataWaznosci, oper, dataCzas from KPKUPiCSklZUS where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND OkresOd<=@3 AND TypSkladki=@4 order by OkresOd desc", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length);
            KPKUPiCSklZUS el = null;
            if (dt.Rows.Count > 0)
                el = DataRow2KPKUPiCSklZUS(dt.Rows[0]);
            return el;
        }
        /// <summary>
        /// Keeps only periods starting strictly after the date, still sorted descending, so the
        /// first row is the latest such period, not the nearest. Example: T1 &lt; date &lt; T2 &lt;
        /// T3 returns the T3 row.
        /// </summary>
        public static KPKUPiCSklZUS DajObiektDataZmianyWiekszaOd(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataZmiany, string typSkladki) {
            DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, kodUbZUS, okresOd, typSkladki, dataZmiany, obowUbezp, obowPlatnik, typZapisu, dataWaznosci, oper, dataCzas from KPKUPiCSklZUS where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND OkresOd>@3 AND TypSkladki=@4 order by OkresOd desc", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length);
            KPKUPiCSklZUS el = null;
            if (dt.Rows.Count > 0)
                el = DataRow2KPKUPiCSklZUS(dt.Rows[0]);
            return el;
        }
        
        /// <summary>
        /// Takes non-nullable values, so no DBNull is ever bound; nrUmowy and kodUbZUS must be
        /// non-null because their Length is read. Returns every row for the five keys, across all
        /// TypSkladki and DataZmiany values, with all table columns.
        /// </summary>
        public static DataTable DajWiersze(int nrEwid, char typUmowy, string nrUmowy, string kodUbZUS, DateTime okresOd)
        {
            return baza.PolDajDT_DA("select * from KPKUPiCSklZUS where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd=@4", nrEwid, DbType.Int32, 32, typUmowy, DbType.StringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, kodUbZUS, DbType.AnsiString, kodUbZUS.Length, okresOd, DbType.DateTime, 10);
        }


        // interfejs dla slownikow
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            // The dictionary-interface members ignore the key and return fixed results, so none of
            // them reads the database.
            return null;
        }

        public bool I_SprawdzPoprawnosc(String klucz)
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

        // inne metody zausługujące na uwagę
        public static KPKUPiCSklZUS DajObiekt_EksportZus(int? nrEwid, char? typUmowy, string nrUmowy, string kodUbZUS, DateTime? okresOd, string typSkladki, DateTime? dataZmiany)
        {
            // For the given six key values, sorting by DataZmiany descending and taking the first
            // row picks the latest change dated on or before @6. Example: changes at D1 < D2 < D3
            // and a date between D2 and D3 return the D2 row; a date before D1 returns null.
            String zap = @"SELECT nrEwid, typUmowy, nrUmowy, kodUbZUS, okresOd, typSkladki, dataZmiany, obowUbezp, obowPlatnik, typZapisu, dataWaznosci, oper, dataCzas 
                         FROM KPKUPiCSklZUS 
                         WHERE NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND KodUbZUS=@3 AND OkresOd=@4 AND TypSkladki=@5
                               AND DataZmiany <= @6
                         ORDER BY DataZmiany DESC";

            DataTable dt = baza.PolDajDT_DA
                (zap, 
                        nrEwid == null   ? DBNull.Value : (object)nrEwid,
                        DbType.Int32,    nrEwid == null   ? 1 : 4,
                        typUmowy == null ? DBNull.Value : (object)typUmowy,
                        DbType.StringFixedLength, typUmowy == null ? 1 : 1,
                        nrUmowy == null  ? DBNull.Value : (object)nrUmowy,
                        DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length,
                        kodUbZUS == null ? DBNull.Value : (object)kodUbZUS,
                        DbType.AnsiString,kodUbZUS == null ? 1 : kodUbZUS.Length,
                        okresOd == null  ? DBNull.Value : (object)okresOd,
                        DbType.DateTime, okresOd == null ? 1 : 4,
                        typSkladki == null ? DBNull.Value : (object)typSkladki,
                        DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length,
                        dataZmiany == null ? DBNull.Value : (object)dataZmiany,
                        DbType.DateTime, dataZmiany == null ? 1 : 4);

            KPKUPiCSklZUS el = null;
            if (dt.Rows.Count > 0)
                el = DataRow2KPKUPiCSklZUS(dt.Rows[0]);
            return el;
        }
    }
}
