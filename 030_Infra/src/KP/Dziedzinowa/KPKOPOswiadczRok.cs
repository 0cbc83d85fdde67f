/*
 * Maps rows of the KPKOPOswiadczRok table to objects and back, through a static DostepBd and
 * Uprawnienia that SetBaza and SetUprawnienia must fill before any query runs. Readers return a
 * filled DataSet, a DataTable, a count, a minimum year or single objects, which
 * DataRow2KPKOPOswiadczRok builds from rows. Writers send the instance fields as positional
 * parameters, each given as a value, DbType and size triple, and stamp Oper with the current login
 * and DataCzas with server time. Usun updates and then deletes the row inside a transaction. Two
 * static helpers search DataTables that are already loaded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.XMLLINQ;
using C1.Win.C1FlexGrid;

namespace Infra.KP.Dziedzinowa
{
    [InitDb()]
    [InitUpr()]
    public class KPKOPOswiadczRok : IKlasaDziedzinowa
    {
        /// <summary>
        /// nrEwid, dotyczy, rokPodatkowy and nrOswiadczenia together form the four-part key used in
        /// every where clause and as the DataSet primary key.
        /// </summary>
        public int? nrEwid;
        public char? dotyczy;
        public int? rokPodatkowy;
        public int? nrOswiadczenia;
        public DateTime? dataOswiadczenia;
        public char? formatInf;
        public string tekst;
        public decimal? wartLiczba;
        public bool? wartBit;
        /// <summary>
        /// On insert and update, Oper is sent from upr.Login and DataCzas from the server's
        /// GetDate(), so values set in these two fields are not stored.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Static and shared by all instances; until SetBaza runs, every data method fails when it
        /// dereferences this null field.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Copies the arguments as given, with no checks, so a key part may be null.
        /// </summary>
        public KPKOPOswiadczRok(int? nrEwid, char? dotyczy, int? rokPodatkowy, int? nrOswiadczenia, DateTime? dataOswiadczenia, char? formatInf, string tekst, decimal? wartLiczba, bool? wartBit, string oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.dotyczy = dotyczy;
            this.rokPodatkowy = rokPodatkowy;
            this.nrOswiadczenia = nrOswiadczenia;
            this.dataOswiadczenia = dataOswiadczenia;
            this.formatInf = formatInf;
            this.tekst = tekst;
            this.wartLiczba = wartLiczba;
            this.wartBit = wartBit;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public KPKOPOswiadczRok()
        {
        }

        /// <summary>
        /// Fills or merges a table named KPKOPOswiadczRok in the caller's DataSet, then returns
        /// that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
                   baza.PolDajDS_DA
                    (
                    "select nrEwid, dotyczy, rokPodatkowy, nrOswiadczenia, dataOswiadczenia, formatInf, tekst, wartLiczba, wartBit, oper, dataCzas from KPKOPOswiadczRok"
                    , "KPKOPOswiadczRok"
                    , ds
                    );

                   // The composite key lets Rows.Find locate a row by its four key values. Column
                   // names are looked up case-insensitively, so "NrEwid" finds the selected
                   // "nrEwid". Duplicate key rows in the table would make this assignment throw.
                   ds.Tables["KPKOPOswiadczRok"].PrimaryKey = new DataColumn[] { 
        ds.Tables["KPKOPOswiadczRok"].Columns["NrEwid"],
        ds.Tables["KPKOPOswiadczRok"].Columns["Dotyczy"],
        ds.Tables["KPKOPOswiadczRok"].Columns["RokPodatkowy"],
        ds.Tables["KPKOPOswiadczRok"].Columns["NrOswiadczenia"]
                   };

            return ds;
        }

        public static KPKOPOswiadczRok DajObiekt(int? nrEwid, char? dotyczy, int? rokPodatkowy, int? nrOswiadczenia)
        {
            // A null argument is sent as DBNull with size 1. Under standard SQL null comparison,
            // `col = NULL` matches no row, so a null key part yields null. rokPodatkowy and
            // nrOswiadczenia travel as Int16 with size 2; for example, 5 is sent as a two-byte
            // integer.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, dotyczy, rokPodatkowy, nrOswiadczenia, dataOswiadczenia, formatInf, tekst, wartLiczba, wartBit, oper, dataCzas from KPKOPOswiadczRok where NrEwid=@0 AND Dotyczy=@1 AND RokPodatkowy=@2 AND NrOswiadczenia=@3",
                nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
                dotyczy == null ? DBNull.Value : (object)dotyczy, DbType.StringFixedLength, dotyczy == null ? 1 : 1,
                rokPodatkowy == null ? DBNull.Value : (object)rokPodatkowy, DbType.Int16, rokPodatkowy == null ? 1 : 2,
                nrOswiadczenia == null ? DBNull.Value : (object)nrOswiadczenia, DbType.Int16, nrOswiadczenia == null ? 1 : 2);
            KPKOPOswiadczRok o = null;
            // Only the first row is used, because the full key is expected to select at most one
            // row.
            if (dt.Rows.Count > 0) { o = DataRow2KPKOPOswiadczRok(dt.Rows[0]); }
            return o;
        }

        public static bool CzyIstnieje(int? nrEwid, char? dotyczy, int? rokPodatkowy, int? nrOswiadczenia)
        {
            // True when one or more rows carry the full key; the same null rules as DajObiekt
            // apply.
            return  baza.PolDajInt("select count(*) from KPKOPOswiadczRok where NrEwid=@0 AND Dotyczy=@1 AND RokPodatkowy=@2 AND NrOswiadczenia=@3",
                nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
                dotyczy == null ? DBNull.Value : (object)dotyczy, DbType.StringFixedLength, dotyczy == null ? 1 : 1,
                rokPodatkowy == null ? DBNull.Value : (object)rokPodatkowy, DbType.Int16, rokPodatkowy == null ? 1 : 2,
                nrOswiadczenia == null ? DBNull.Value : (object)nrOswiadczenia, DbType.Int16, nrOswiadczenia == null ? 1 : 2) > 0;
        }

        public bool Dopisz()
        {
                // Parameters @0 to @9 follow the column order. The login fills @9, and DataCzas is
                // not a parameter because GetDate() sets it. The text size equals its current
                // length, and a null text is sent as DBNull with size 1. The result is always
                // true, so failures can surface only as exceptions.
                baza.PolBezW("insert into KPKOPOswiadczRok(NrEwid, Dotyczy, RokPodatkowy, NrOswiadczenia, DataOswiadczenia, FormatInf, Tekst, WartLiczba, WartBit, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
                    nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4  ,
                    dotyczy == null ? DBNull.Value : (object)dotyczy, DbType.StringFixedLength, dotyczy == null ? 1 : 1  ,
                    rokPodatkowy == null ? DBNull.Value : (object)rokPodatkowy, DbType.Int16, rokPodatkowy == null ? 1 : 2  ,
                    nrOswiadczenia == null ? DBNull.Value : (object)nrOswiadczenia, DbType.Int16, nrOswiadczenia == null ? 1 : 2  ,
                    dataOswiadczenia == null ? DBNull.Value : (object)dataOswiadczenia, DbType.DateTime, dataOswiadczenia == null ? 1 : 4  ,
                    formatInf == null ? DBNull.Value : (object)formatInf, DbType.StringFixedLength, formatInf == null ? 1 : 1  ,
                    tekst == null ? DBNull.Value : (object)tekst, DbType.AnsiString, tekst == null ? 1 : tekst.Length  ,
                    new Paczka(wartLiczba == null ? DBNull.Value : (object)wartLiczba, 10, 3), DbType.Decimal, 5  ,
                    wartBit == null ? DBNull.Value : (object)wartBit, DbType.Boolean, wartBit == null ? 1 : 1  ,
                    upr.Login, DbType.AnsiString, upr.Login.Length
);
            return true;
        }

        public bool Modyfikuj()
        {
                // The key triples appear twice: as @0 to @3 in SET and as @10 to @13 in WHERE.
                // Both copies come from the current fields, so this method cannot move a row to a
                // new key. Changing a key field and then calling it updates the row that has the
                // new key, if one exists.
                baza.PolBezW("update KPKOPOswiadczRok set NrEwid=@0, Dotyczy=@1, RokPodatkowy=@2, NrOswiadczenia=@3, DataOswiadczenia=@4, FormatInf=@5, Tekst=@6, WartLiczba=@7, WartBit=@8, Oper=@9, DataCzas=GetDate() where NrEwid=@10 and Dotyczy=@11 and RokPodatkowy=@12 and NrOswiadczenia=@13",
                    nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
                    dotyczy == null ? DBNull.Value : (object)dotyczy, DbType.StringFixedLength, dotyczy == null ? 1 : 1,
                    rokPodatkowy == null ? DBNull.Value : (object)rokPodatkowy, DbType.Int16, rokPodatkowy == null ? 1 : 2,
                    nrOswiadczenia == null ? DBNull.Value : (object)nrOswiadczenia, DbType.Int16, nrOswiadczenia == null ? 1 : 2,
                    dataOswiadczenia == null ? DBNull.Value : (object)dataOswiadczenia, DbType.DateTime, dataOswiadczenia == null ? 1 : 4,
                    formatInf == null ? DBNull.Value : (object)formatInf, DbType.StringFixedLength, formatInf == null ? 1 : 1,
                    tekst == null ? DBNull.Value : (object)tekst, DbType.AnsiString, tekst == null ? 1 : tekst.Length,
                    new Paczka(wartLiczba == null ? DBNull.Value : (object)wartLiczba, 10, 3), DbType.Decimal, 5,
                    wartBit == null ? DBNull.Value : (object)wartBit, DbType.Boolean, wartBit == null ? 1 : 1,
                    upr.Login, DbType.AnsiString, upr.Login.Length
                    
                    , nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
                    dotyczy == null ? DBNull.Value : (object)dotyczy, DbType.StringFixedLength, dotyczy == null ? 1 : 1,
                    rokPodatkowy == null ? DBNull.Value : (object)rokPodatkowy, DbType.Int16, rokPodatkowy == null ? 1 : 2,
                    nrOswiadczenia == null ? DBNull.Value : (object)nrOswiadczenia, DbType.Int16, nrOswiadczenia == null ? 1 : 2
);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // When this returns true, this call owns the transaction and must commit or roll back
            // and close. When it returns false, an enclosing transaction is left open for its
            // holder.
            bool parzyste = baza.OtworzTransakcje();
            // The login and the local time are also copied into the object, although Modyfikuj
            // writes upr.Login and the server's GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
               // Rewrites the row with the current fields, the deleting login and a fresh time
               // before the delete, within the same transaction.
               Modyfikuj();

               baza.PolBezW("delete from KPKOPOswiadczRok where NrEwid=@0 and Dotyczy=@1 and RokPodatkowy=@2 and NrOswiadczenia=@3 ",
               nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
               dotyczy == null ? DBNull.Value : (object)dotyczy, DbType.StringFixedLength, dotyczy == null ? 1 : 1,
               rokPodatkowy == null ? DBNull.Value : (object)rokPodatkowy, DbType.Int16, rokPodatkowy == null ? 1 : 2,
               nrOswiadczenia == null ? DBNull.Value : (object)nrOswiadczenia, DbType.Int16, nrOswiadczenia == null ? 1 : 2
               );
               // Commits and closes only when this call opened the transaction.
               if (parzyste)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }

            catch (Exception ex)
            {
                // Rolls back only an owned transaction, so the update and the delete are undone
                // together before the exception reaches the caller.
                if (parzyste)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie(); 
                }
                throw ex;
            }

            return true;

        }

        /// <summary>
        /// Each field is read in its own try with an empty catch. A missing column, or a value that
        /// will not parse, leaves only that field null while the rest still load. Values go through
        /// ToString and are then parsed, so dates and decimals follow the current culture. The ni,
        /// nc, ndt, ncd and nb locals only give each conditional a typed null branch.
        /// </summary>
        public static KPKOPOswiadczRok DataRow2KPKOPOswiadczRok(DataRow dr)
        {
            try
            {
                KPKOPOswiadczRok o = new KPKOPOswiadczRok();
                int? ni;
                try { o.nrEwid = (!dr.IsNull("NrEwid") ? new int?(Int32.Parse(dr["NrEwid"].ToString())) : (ni = new int?())); }
                catch { }
                char? nc;
                // Keeps the first character. An empty string makes the indexer throw, which is
                // swallowed, so the field stays null.
                try { o.dotyczy = (!dr.IsNull("Dotyczy") ? new char?(dr["Dotyczy"].ToString()[0]) : (nc = new char?())); }
                catch { }
                try { o.rokPodatkowy = (!dr.IsNull("RokPodatkowy") ? new int?(Int32.Parse(dr["RokPodatkowy"].ToString())) : (ni = new int?())); }
                catch { }
                try { o.nrOswiadczenia = (!dr.IsNull("NrOswiadczenia") ? new int?(Int32.Parse(dr["NrOswiadczenia"].ToString())) : (ni = new int?())); }
                catch { }
                DateTime? ndt;
                try { o.dataOswiadczenia = (!dr.IsNull("DataOswiadczenia") ? new DateTime?(DateTime.Parse(dr["DataOswiadczenia"].ToString())) : (ndt = new DateTime?())); }
                catch { }
                try { o.formatInf = (!dr.IsNull("FormatInf") ? new char?(dr["FormatInf"].ToString()[0]) : (nc = new char?())); }
                catch { }
                try { o.tekst = dr.IsNull("Tekst") ? null : dr["Tekst"].ToString(); }
                catch { }
                decimal? ncd;
                try { o.wartLiczba = (!dr.IsNull("WartLiczba") ? new decimal?(Decimal.Parse(dr["WartLiczba"].ToString())) : (ncd = new decimal?())); }
                catch { }
                bool? nb;
                // A bool column converts to "True" or "False", which Boolean.Parse accepts.
                try { o.wartBit = (!dr.IsNull("WartBit") ? new bool?(Boolean.Parse(dr["WartBit"].ToString())) : (nb = new bool?())); }
                catch { }
                try { o.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { o.dataCzas = (!dr.IsNull("DataCzas") ? new DateTime?(DateTime.Parse(dr["DataCzas"].ToString())) : (ndt = new DateTime?())); }
                catch { }
                return o;
            }
            catch
            {
                // Reached only if something outside the per-field guards fails, such as a null
                // row.
                return null;
            }
        }

        public static int SzukajPozWDT(KPKOPOswiadczRok x, DataTable dt)
        {
            if(x != null)
            {
                int i = 0;
                // A linear scan that compares text forms of the four key parts and stops at the
                // first row where all four match. A null nullable prints as "" and DBNull prints
                // as "", so a null field matches a DBNull cell. For example, dotyczy 'A' compares
                // as "A". The result is the row index, or -1 when there is no match or x is null.
                for (; i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() ||dt.Rows[i]["Dotyczy"].ToString() != x.dotyczy.ToString() ||dt.Rows[i]["RokPodatkowy"].ToString() != x.rokPodatkowy.ToString() ||dt.Rows[i]["NrOswiadczenia"].ToString() != x.nrOswiadczenia.ToString()); i++) ;
                if (i != dt.Rows.Count) { return i; }
                return -1;
            }
            return -1;
        }

        public static KPKOPOswiadczRok SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
           try
           {
              int i = 0;
              // Returns the first row whose column text equals wartKolumny exactly. An unknown
              // column name throws inside the try, so the method returns null.
              for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
              if (i == dt.Rows.Count) { return null; }
              return DataRow2KPKOPOswiadczRok(dt.Rows[i]);
           }
           catch
           {
              return null;
           }
        }

        
        /// <summary>
        /// Returns null for any key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }


        /// <summary>
        /// Returns false for any key.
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
            string opis = "";
            return opis;
        }


        /// <summary>
        /// Returns an empty key.
        /// </summary>
        public string I_DajKlucz()
        {
            string klucz = "";
            return klucz;
        }


        /// <summary>
        /// Returns every row for the three-part key, one per nrOswiadczenia, with the same null
        /// handling as DajObiekt.
        /// </summary>
        public static DataTable DajTabele
        (
 int? nrEwid, char? dotyczy, int? rokPodatkowy     )
        {
            return baza.PolDajDT_DA
                   (
                    "select nrEwid, dotyczy, rokPodatkowy, nrOswiadczenia, dataOswiadczenia, formatInf, tekst, wartLiczba, wartBit, oper, dataCzas from KPKOPOswiadczRok where NrEwid=@0 AND Dotyczy=@1 AND RokPodatkowy=@2",
           nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
           dotyczy == null ? DBNull.Value : (object)dotyczy, DbType.StringFixedLength, dotyczy == null ? 1 : 1,
           rokPodatkowy == null ? DBNull.Value : (object)rokPodatkowy, DbType.Int16, rokPodatkowy == null ? 1 : 2
                   );
        }

        /// <summary>
        /// Returns the smallest rokPodatkowy in the table. Any exception from the query, for
        /// example on an empty table where MIN yields NULL, leaves the result at 0.
        /// </summary>
        public static int DajMinRok()
        {
            int i = 0;
            try
            {
                i = baza.PolDajInt
                   (
                    "select min(rokPodatkowy) from KPKOPOswiadczRok"
                   );
            }
            catch { }
            return i;
        }

		/// <summary>
		/// Matches on three key parts only, so several rows with different nrOswiadczenia can
		/// qualify. With no ORDER BY, which of them comes first, and so which one is returned, is
		/// not fixed.
		/// </summary>
		public static KPKOPOswiadczRok DajObiekt(int? nrEwid, char? dotyczy, int? rokPodatkowy)
		{
			DataTable dt = baza.PolDajDT_DA
			   (
			   "select * from KPKOPOswiadczRok where NrEwid=@0 AND Dotyczy=@1 AND RokPodatkowy=@2",
			   nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
			   dotyczy == null ? DBNull.Value : (object)dotyczy, DbType.StringFixedLength, dotyczy == null ? 1 : 1,
			   rokPodatkowy == null ? DBNull.Value : (object)rokPodatkowy, DbType.Int16, rokPodatkowy == null ? 1 : 2
			   );
			KPKOPOswiadczRok o = null;
			if (dt.Rows.Count > 0) { o = DataRow2KPKOPOswiadczRok(dt.Rows[0]); }
			return o;
		}
	}
}
