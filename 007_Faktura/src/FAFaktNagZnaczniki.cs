/*
 * Maps rows of the FAFaktNagZnaczniki table, keyed by six columns (register, invoice number, sale
 * year, sale month, marker group, marker symbol), to objects of this class and back. Database
 * access goes through the static baza, and the operator login through upr, so SetBaza (and, before
 * any write, SetUprawnienia) must run before other calls. Reads fill a DataSet or DataTable and
 * turn rows into objects via DataRow2FAFaktNagZnaczniki, while Dopisz, Modyfikuj and Usun write
 * the instance's own key fields. Each query passes its parameters as value, DbType and size
 * triples, in @0, @1, ... order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Bledy;
using Narzedzia;

namespace Faktura
{
    [InitDb]
    [InitUpr]
    public class FAFaktNagZnaczniki : IKlasaDziedzinowa
    {
        /// <summary>
        /// Static and shared by every instance; each database method dereferences it, so it must be
        /// set through SetBaza first.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Source of the login written to Oper by Dopisz, Modyfikuj and Usun; those calls fail
        /// while it is unset.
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
       	/// These defaults stay in place after the parameterless constructor and for any column
       	/// DataRow2FAFaktNagZnaczniki fails to read, so a missing value can show up as "", 0 or
       	/// DateTime.MinValue rather than null.
       	/// </summary>
       	public string rejestrFaktur = "";
       	public int? nrFaktury = 0;
       	public int? rokSprzedazy = 0;
       	public int? miesiacSprzedazy = 0;
       	public string znacznikiGrupa = "";
       	public string znacznikiSymb = "";
       	public string oper = "";
       	public DateTime? dataCzas = DateTime.MinValue;

        public FAFaktNagZnaczniki(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, string znacznikiGrupa, string znacznikiSymb, string oper, DateTime? dataCzas)
        {



            this.rejestrFaktur = rejestrFaktur;
            this.nrFaktury = nrFaktury;
            this.rokSprzedazy = rokSprzedazy;
            this.miesiacSprzedazy = miesiacSprzedazy;
            this.znacznikiGrupa = znacznikiGrupa;
            this.znacznikiSymb = znacznikiSymb;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public FAFaktNagZnaczniki()
        { }

        /// <summary>
        /// Loads the whole table into ds under the table name "FAFaktNagZnaczniki" and sets the six
        /// key columns as its primary key, so callers can use Rows.Find on them.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, znacznikiGrupa, znacznikiSymb, oper, dataCzas from FAFaktNagZnaczniki", "FAFaktNagZnaczniki", ds);
            // The names here differ in case from the select list; DataColumnCollection falls back
            // to a case-insensitive match when no exact name exists.
            ds.Tables["FAFaktNagZnaczniki"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNagZnaczniki"].Columns["RejestrFaktur"], ds.Tables["FAFaktNagZnaczniki"].Columns["NrFaktury"], ds.Tables["FAFaktNagZnaczniki"].Columns["RokSprzedazy"], ds.Tables["FAFaktNagZnaczniki"].Columns["MiesiacSprzedazy"], ds.Tables["FAFaktNagZnaczniki"].Columns["ZnacznikiGrupa"], ds.Tables["FAFaktNagZnaczniki"].Columns["ZnacznikiSymb"] };
            return ds;
        }

	    /// <summary>
	    /// Returns the first row matching all six key values, or null when none matches; each null
	    /// key goes in as DBNull.Value with size 1, ints with size 4 and strings with their own
	    /// length.
	    /// </summary>
	    public static FAFaktNagZnaczniki DajObiekt(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, string znacznikiGrupa, string znacznikiSymb)
        {
            DataTable dt=baza.PolDajDT_DA("select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, znacznikiGrupa, znacznikiSymb, oper, dataCzas from FAFaktNagZnaczniki where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3 AND ZnacznikiGrupa=@4 AND ZnacznikiSymb=@5",
                rejestrFaktur == null?  DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length,
 nrFaktury==null?  DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, nrFaktury==null?1:4,
 rokSprzedazy==null?  DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, rokSprzedazy==null?1:4,
 miesiacSprzedazy==null?  DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, miesiacSprzedazy==null?1:4,
 znacznikiGrupa == null?  DBNull.Value : (object)znacznikiGrupa, System.Data.DbType.AnsiString, znacznikiGrupa==null?1:znacznikiGrupa.Length,
 znacznikiSymb == null?  DBNull.Value : (object)znacznikiSymb, System.Data.DbType.AnsiString, znacznikiSymb==null?1:znacznikiSymb.Length
);
            FAFaktNagZnaczniki fa = null;
            if (dt.Rows.Count > 0)
                fa = DataRow2FAFaktNagZnaczniki(dt.Rows[0]);
            return fa;
        }

        /// <summary>
        /// Counts rows with the six given key values and reports true for a count of at least one;
        /// parameters are built the same way as in DajObiekt.
        /// </summary>
        public static bool CzyIstnieje(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, string znacznikiGrupa, string znacznikiSymb)
        {
	        return (baza.PolDajInt("select count(*) from FAFaktNagZnaczniki where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3 AND ZnacznikiGrupa=@4 AND ZnacznikiSymb=@5",
                rejestrFaktur == null?  DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length,
 nrFaktury==null?  DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, nrFaktury==null?1:4,
 rokSprzedazy==null?  DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, rokSprzedazy==null?1:4,
 miesiacSprzedazy==null?  DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, miesiacSprzedazy==null?1:4,
 znacznikiGrupa == null?  DBNull.Value : (object)znacznikiGrupa, System.Data.DbType.AnsiString, znacznikiGrupa==null?1:znacznikiGrupa.Length,
 znacznikiSymb == null?  DBNull.Value : (object)znacznikiSymb, System.Data.DbType.AnsiString, znacznikiSymb==null?1:znacznikiSymb.Length
) > 0);
        }

        /// <summary>
        /// Inserts the current key fields with upr.Login as Oper; DataCzas comes from the server's
        /// GetDate(), so the dataCzas field is not written. Returns true whenever PolBezW returns
        /// without throwing.
        /// </summary>
        public bool Dopisz()
        {
	        baza.PolBezW("insert into FAFaktNagZnaczniki(RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, ZnacznikiGrupa, ZnacznikiSymb, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
rejestrFaktur == null?  DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length,
 nrFaktury==null?  DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, nrFaktury==null?1:4,
 rokSprzedazy==null?  DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, rokSprzedazy==null?1:4,
 miesiacSprzedazy==null?  DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, miesiacSprzedazy==null?1:4,
 znacznikiGrupa == null?  DBNull.Value : (object)znacznikiGrupa, System.Data.DbType.AnsiString, znacznikiGrupa==null?1:znacznikiGrupa.Length,
 znacznikiSymb == null?  DBNull.Value : (object)znacznikiSymb, System.Data.DbType.AnsiString, znacznikiSymb==null?1:znacznikiSymb.Length,
 upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
);
            return true;
        }

        public bool Modyfikuj()
        {
	        baza.PolBezW("update FAFaktNagZnaczniki set RejestrFaktur=@0, NrFaktury=@1, RokSprzedazy=@2, MiesiacSprzedazy=@3, ZnacznikiGrupa=@4, ZnacznikiSymb=@5, Oper=@6, DataCzas=GetDate() where RejestrFaktur=@7 and NrFaktury=@8 and RokSprzedazy=@9 and MiesiacSprzedazy=@10 and ZnacznikiGrupa=@11 and ZnacznikiSymb=@12",
rejestrFaktur == null?  DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length,
 nrFaktury==null?  DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, nrFaktury==null?1:4,
 rokSprzedazy==null?  DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, rokSprzedazy==null?1:4,
 miesiacSprzedazy==null?  DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, miesiacSprzedazy==null?1:4,
 znacznikiGrupa == null?  DBNull.Value : (object)znacznikiGrupa, System.Data.DbType.AnsiString, znacznikiGrupa==null?1:znacznikiGrupa.Length,
 znacznikiSymb == null?  DBNull.Value : (object)znacznikiSymb, System.Data.DbType.AnsiString, znacznikiSymb==null?1:znacznikiSymb.Length,
 upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, 
 rejestrFaktur == null?  DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length,
 nrFaktury==null?  DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, nrFaktury==null?1:4,
 rokSprzedazy==null?  DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, rokSprzedazy==null?1:4,
 miesiacSprzedazy==null?  DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, miesiacSprzedazy==null?1:4,
 znacznikiGrupa == null?  DBNull.Value : (object)znacznikiGrupa, System.Data.DbType.AnsiString, znacznikiGrupa==null?1:znacznikiGrupa.Length,
 znacznikiSymb == null?  DBNull.Value : (object)znacznikiSymb, System.Data.DbType.AnsiString, znacznikiSymb==null?1:znacznikiSymb.Length
);
            return true;
        }

        /// <summary>
        /// Stamps the row through Modyfikuj and then deletes it, both inside one transaction opened
        /// here.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // tr gates the commit, rollback and close below; when it is false this method leaves
            // the transaction and the connection open.
            bool tr = baza.OtworzTransakcje();
            oper = upr.Login;
            // Modyfikuj takes Oper from upr.Login and the time from GetDate(), so these
            // assignments change only this object, not what is stored.
            dataCzas = DateTime.Now;

            try
            {
                Modyfikuj();
                baza.PolBezW("delete from FAFaktNagZnaczniki where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3 and ZnacznikiGrupa=@4 and ZnacznikiSymb=@5 ",
rejestrFaktur == null?  DBNull.Value : (object)rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length,
 nrFaktury==null?  DBNull.Value : (object)nrFaktury, System.Data.DbType.Int32, nrFaktury==null?1:4,
 rokSprzedazy==null?  DBNull.Value : (object)rokSprzedazy, System.Data.DbType.Int32, rokSprzedazy==null?1:4,
 miesiacSprzedazy==null?  DBNull.Value : (object)miesiacSprzedazy, System.Data.DbType.Int32, miesiacSprzedazy==null?1:4,
 znacznikiGrupa == null?  DBNull.Value : (object)znacznikiGrupa, System.Data.DbType.AnsiString, znacznikiGrupa==null?1:znacznikiGrupa.Length,
 znacznikiSymb == null?  DBNull.Value : (object)znacznikiSymb, System.Data.DbType.AnsiString, znacznikiSymb==null?1:znacznikiSymb.Length
);
                if (tr)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ee)
            {
                // Rolls back only a transaction this call opened, then rethrows so the caller sees
                // the failure.
                if (tr)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ee;
            }

            return true;
        }
        
        /// <summary>
        /// Builds an object from one row, with each column read in its own try, so a column that is
        /// absent or fails to parse keeps the field's default, for example a row without "Oper"
        /// leaves oper as "". A DBNull column becomes null. Columns are looked up
        /// case-insensitively, so both select lists above resolve.
        /// </summary>
        public static FAFaktNagZnaczniki DataRow2FAFaktNagZnaczniki(DataRow dr)
        {
            try
            {
                FAFaktNagZnaczniki fa = new FAFaktNagZnaczniki();
                try
                {
                    fa.rejestrFaktur = dr.IsNull("RejestrFaktur") ? null : (dr["RejestrFaktur"].ToString());
                }
				catch { }
                try
                {
                    // Parses through ToString, so a stored 15 becomes "15" and then 15.
                    fa.nrFaktury = dr.IsNull("NrFaktury") ? new Nullable<int> () : int.Parse(dr["NrFaktury"].ToString());
                }
				catch { }
                try
                {
                    fa.rokSprzedazy = dr.IsNull("RokSprzedazy") ? new Nullable<int> () : int.Parse(dr["RokSprzedazy"].ToString());
                }
				catch { }
                try
                {
                    fa.miesiacSprzedazy = dr.IsNull("MiesiacSprzedazy") ? new Nullable<int> () : int.Parse(dr["MiesiacSprzedazy"].ToString());
                }
				catch { }
                try
                {
                    fa.znacznikiGrupa = dr.IsNull("ZnacznikiGrupa") ? null : (dr["ZnacznikiGrupa"].ToString());
                }
				catch { }
                try
                {
                    fa.znacznikiSymb = dr.IsNull("ZnacznikiSymb") ? null : (dr["ZnacznikiSymb"].ToString());
                }
				catch { }
                try
                {
                    fa.oper = dr.IsNull("Oper") ? null : (dr["Oper"].ToString());
                }
				catch { }
                try
                {
                    fa.dataCzas = dr.IsNull("DataCzas") ? new Nullable<DateTime> () : DateTime.Parse(dr["DataCzas"].ToString());
                }
				catch { }

                return fa;
            }
		    catch { return null; };
        }

         /// <summary>
         /// Linear scan for the first row whose six key columns equal x's as strings, returning its
         /// index, or -1 when x is null or no row matches. A null int field becomes "" and so
         /// matches a DBNull cell, while the string key fields of x must be non-null because
         /// ToString is called on them.
         /// </summary>
         public static int SzukajPozWDT(FAFaktNagZnaczniki x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count && (
                    dt.Rows[i]["RejestrFaktur"].ToString() != x.rejestrFaktur.ToString() ||
                    dt.Rows[i]["NrFaktury"].ToString() != x.nrFaktury.ToString() ||
                    dt.Rows[i]["RokSprzedazy"].ToString() != x.rokSprzedazy.ToString() ||
                    dt.Rows[i]["MiesiacSprzedazy"].ToString() != x.miesiacSprzedazy.ToString() ||
                    dt.Rows[i]["ZnacznikiGrupa"].ToString() != x.znacznikiGrupa.ToString() ||
                    dt.Rows[i]["ZnacznikiSymb"].ToString() != x.znacznikiSymb.ToString()
);i++);
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny, converted to
        /// an object; no match, or any exception such as an unknown column name, gives null.
        /// </summary>
        public static FAFaktNagZnaczniki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2FAFaktNagZnaczniki(dt.Rows[i]);
            }
            catch { return null; }
        }

		// --------------------------------------------------------------
        //		INTERFEJS IKlasaDziedzinowa
		// --------------------------------------------------------------
        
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

        /// <summary>
        /// Returns every marker row of one invoice; note the argument order rok, miesiac, nr
        /// differs from the key order. pRejestrFaktur must be non-null because its Length is read,
        /// and the embedded line break and spaces are only whitespace in the SQL.
        /// </summary>
        public static DataTable DajWszystkoDlaFaktury(String pRejestrFaktur, int pRokSprzedazy, int pMiesiacSprzedazy, int pNrFaktury)
        {
            return baza.PolDajDT_DA("select * from FAFaktNagZnaczniki where RejestrFaktur=@0 and RokSprzedazy=@1 and MiesiacSprzedazy=@2 and \r\n                                                                      NrFaktury=@3", pRejestrFaktur, DbType.String, pRejestrFaktur.Length, pRokSprzedazy, DbType.Int32, 32, pMiesiacSprzedazy, DbType.Int32, 32, pNrFaktury, DbType.Int32, 32);
        }
        /// <summary>
        /// Same as DajWszystkoDlaFaktury but narrowed to one marker group; pZnacznikiGrupa must
        /// also be non-null for its Length.
        /// </summary>
        public static DataTable DajWszystkoDlaFakturyGrupy(String pRejestrFaktur, int pRokSprzedazy, int pMiesiacSprzedazy, int pNrFaktury, String pZnacznikiGrupa)
        {
            return baza.PolDajDT_DA("select * from FAFaktNagZnaczniki where RejestrFaktur=@0 and RokSprzedazy=@1 and MiesiacSprzedazy=@2 and \r\n                                                                      NrFaktury=@3 and ZnacznikiGrupa=@4", pRejestrFaktur, DbType.String, pRejestrFaktur.Length, pRokSprzedazy, DbType.Int32, 32, pMiesiacSprzedazy, DbType.Int32, 32, pNrFaktury, DbType.Int32, 32, pZnacznikiGrupa, DbType.String, pZnacznikiGrupa.Length);
        }
      
    }
}
