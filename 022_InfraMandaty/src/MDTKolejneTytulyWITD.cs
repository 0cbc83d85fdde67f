/*
 * Maps rows of the MDTKolejneTytulyWITD table to objects and back. The static readers fill a
 * DataSet or DataTable through the shared DostepBd and turn rows into objects with
 * DataRow2MDTKolejneTytulyWITD. The instance methods insert, update or delete the row whose
 * decision and title numbers the object holds. Every write takes Oper from the login in the shared
 * Uprawnienia and DataCzas from the server's GetDate(), not from the object's own oper and
 * dataCzas. Usun runs an update and then a delete, and commits or rolls back only a transaction it
 * opened itself.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Slowniki;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Mandaty
{
    /// <summary>
    /// One row of MDTKolejneTytulyWITD, keyed by decision number plus title number. Database access
    /// and login are static, so SetBaza and SetUprawnienia must run before any query or save.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class MDTKolejneTytulyWITD : IKlasaDziedzinowa
    {
        public String nrDec;
        public String nrTyt;

        public decimal? kwotaTytul;

        public DateTime? dataTytul;

        public String oper;

        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and every static method, so the last SetBaza call applies to
        /// all of them.
        /// </summary>
        private static DostepBd baza; 
 
        /// <summary>
        /// Supplies the login written to Oper. Dopisz and both Modyfikuj overloads read
        /// upr.Login.Length, so a login must be set before any write.
        /// </summary>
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
        /// Copies each argument as given. Unlike the parameterless constructor, a null argument
        /// stays null here.
        /// </summary>
        public MDTKolejneTytulyWITD(String nrDec, String nrTyt, decimal? kwotaTytul, DateTime? dataTytul, String oper, DateTime? dataCzas)
        {
            this.nrDec = nrDec;
            this.nrTyt = nrTyt; 
            this.kwotaTytul = kwotaTytul; 
            this.dataTytul = dataTytul; 
            this.oper = oper; 
            this.dataCzas = dataCzas; 
        }

        /// <summary>
        /// Defaults use DateTime.MinValue rather than null; DataRow2MDTKolejneTytulyWITD overwrites
        /// them, leaving a default only where a column fails to parse.
        /// </summary>
        public MDTKolejneTytulyWITD()
        {
            nrDec = "";
            nrTyt = "";
            kwotaTytul = 0;
            dataTytul = DateTime.MinValue;
            oper = "";
            dataCzas = DateTime.MinValue;
        }


        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrDec, nrTyt, kwotaTytul, dataTytul, oper, dataCzas from MDTKolejneTytulyWITD", "MDTKolejneTytulyWITD", ds);
            // The two-column primary key lets callers use Rows.Find with both numbers. The column
            // lookup ignores case, so "NrDec" matches the lower-case nrDec from the select. The
            // loaded rows must have unique, non-null key pairs for this assignment to succeed.
            ds.Tables["MDTKolejneTytulyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTKolejneTytulyWITD"].Columns["NrDec"], ds.Tables["MDTKolejneTytulyWITD"].Columns["NrTyt"] };
            return ds;
        }

        public static MDTKolejneTytulyWITD DajObiekt(String nrDec, String nrTyt)
        {
            // Each parameter is passed as a triple of value, DbType and size. A null key becomes
            // DBNull with size 1. Because NULL never equals anything in the where clause, a null
            // key finds no row and the method returns null.
            DataTable dt = baza.PolDajDT_DA("select nrDec, nrTyt, kwotaTytul, dataTytul, oper, dataCzas from MDTKolejneTytulyWITD where NrDec=@0 AND NrTyt=@1", nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? (Object)DBNull.Value : (Object)nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length);
            if (dt.Rows.Count > 0) return DataRow2MDTKolejneTytulyWITD(dt.Rows[0]);
            return null;
        }

        public static bool CzyIstnieje(String nrDec, String nrTyt)
        {
            // Counts matching rows instead of loading them; any count above zero means the key
            // exists.
            return baza.PolDajInt("select count(*) from MDTKolejneTytulyWITD where NrDec=@0 AND NrTyt=@1", nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? (Object)DBNull.Value : (Object)nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length) > 0;
        }

        public bool Dopisz()
        {
            // The amount goes through DecimalParameter with 10 and 2 as its precision and scale
            // arguments, and a non-null date is sent with size 4. DataCzas comes from the server
            // clock, so the dataCzas field is not stored. Returns true whenever PolBezW returns.
            baza.PolBezW("insert into MDTKolejneTytulyWITD(NrDec, NrTyt, KwotaTytul, DataTytul, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? (Object)DBNull.Value : (Object)nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length, new DecimalParameter(this.kwotaTytul == null ? (Object)DBNull.Value : this.kwotaTytul, 10, 2), DbType.Decimal, 5, this.dataTytul == null ? (Object)DBNull.Value : this.dataTytul, DbType.DateTime, this.dataTytul == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The key columns are set to the same values they are matched on, so this overload
            // cannot move a row to a new key. The overload taking staryNumer can change the title
            // number.
            baza.PolBezW("update MDTKolejneTytulyWITD set NrDec=@0, NrTyt=@1, KwotaTytul=@2, DataTytul=@3, Oper=@4, DataCzas=GetDate() where NrDec=@5 and NrTyt=@6", nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? (Object)DBNull.Value : (Object)nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length, new DecimalParameter(this.kwotaTytul == null ? (Object)DBNull.Value : this.kwotaTytul, 10, 2), DbType.Decimal, 5, this.dataTytul == null ? (Object)DBNull.Value : this.dataTytul, DbType.DateTime, this.dataTytul == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? (Object)DBNull.Value : (Object)nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // OtworzTransakcje reports whether this call started the transaction. Only then does
            // Usun commit or roll back and close the connection; an outer caller's transaction is
            // left to that caller.
            bool czyTransakcja = baza.OtworzTransakcje();
            // These assignments change only the object. The update below writes upr.Login and
            // GetDate() itself.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
        // Updating first leaves the deleting login and the server time on the row just before it
        // is removed, within the same transaction.
        Modyfikuj();
        baza.PolBezW("delete from MDTKolejneTytulyWITD where NrDec=@0 and NrTyt=@1 ", nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? (Object)DBNull.Value : (Object)nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length);
if (czyTransakcja) 
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
}
            }
            catch (Exception ex)
            {
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        public static MDTKolejneTytulyWITD DataRow2MDTKolejneTytulyWITD(DataRow dr) 
        {
            try 
            {
            MDTKolejneTytulyWITD ent = new MDTKolejneTytulyWITD();

            // Each column is read in its own try block, so a value that fails to parse keeps the
            // parameterless constructor's default while the other fields still load. For example,
            // KwotaTytul text that decimal.Parse rejects leaves kwotaTytul at 0. A null column
            // gives null, not the default.
            try { ent.nrDec = (dr.IsNull("NrDec") ? null : (String)dr["NrDec"].ToString()); } catch { }
            try { ent.nrTyt = (dr.IsNull("NrTyt") ? null : (String)dr["NrTyt"].ToString()); } catch { }
            try { ent.kwotaTytul = (dr.IsNull("KwotaTytul") ? null : (decimal?)decimal.Parse((String)dr["KwotaTytul"].ToString())); } catch { }
            try { ent.dataTytul = (dr.IsNull("DataTytul") ? null : (DateTime?)DateTime.Parse((String)dr["DataTytul"].ToString())); } catch { }
            try { ent.oper = (dr.IsNull("Oper") ? null : (String)dr["Oper"].ToString()); } catch { }
            try { ent.dataCzas = (dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse((String)dr["DataCzas"].ToString())); } catch { }

            return ent;
            }
            catch { return null; }
        }

        public static int SzukajPozWDT(MDTKolejneTytulyWITD x, DataTable dt)
        {
        if (x != null)
        {
        int poz = 0; 
        while (poz < dt.Rows.Count && ((String)dt.Rows[poz]["NrDec"].ToString()!=x.nrDec.ToString() || (String)dt.Rows[poz]["NrTyt"].ToString()!=x.nrTyt.ToString())) poz++;
        if (poz!=dt.Rows.Count) return poz; else return -1;
        }
        else return -1;
        }

        public static MDTKolejneTytulyWITD SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
        try
        {
        // Finds the first row whose named column, as text, equals wartKolumny. An unknown column
        // name makes the indexer throw, and the catch turns that into null, the same result as no
        // match.
        int poz = 0; 
        while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString()!=wartKolumny) poz++;
        if (poz!=dt.Rows.Count) return (MDTKolejneTytulyWITD)DataRow2MDTKolejneTytulyWITD(dt.Rows[poz]); else return null;
        }
        catch { return null; }
        }

        /// <summary>
        /// The IKlasaDziedzinowa members return fixed values: null, false and empty strings.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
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

        public bool Modyfikuj(String staryNumer)
        {
            // Matches on the object's current nrDec and on staryNumer as the old title number, so
            // a row can receive a new NrTyt. The decision number cannot change here, because the
            // where clause uses the current nrDec.
            baza.PolBezW("update MDTKolejneTytulyWITD set NrDec=@0, NrTyt=@1, KwotaTytul=@2, DataTytul=@3, Oper=@4, DataCzas=GetDate() where NrDec=@5 and NrTyt=@6", nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? (Object)DBNull.Value : (Object)nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length, new DecimalParameter(this.kwotaTytul == null ? (Object)DBNull.Value : this.kwotaTytul, 10, 2), DbType.Decimal, 5, this.dataTytul == null ? (Object)DBNull.Value : this.dataTytul, DbType.DateTime, this.dataTytul == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, staryNumer == null ? (Object)DBNull.Value : (Object)staryNumer, DbType.AnsiString, staryNumer == null ? 1 : staryNumer.Length);
            return true;
        }


        public static DataSet DajWszystko(DataSet ds, String nrDec)
        {
            // Works like the parameterless DajWszystko but limited to one decision. It uses the
            // same table name and the same key, so both fill the same table in ds.
            baza.PolDajDS_DA("select nrDec, nrTyt, kwotaTytul, dataTytul, oper, dataCzas from MDTKolejneTytulyWITD where NrDec=@0", "MDTKolejneTytulyWITD", ds, nrDec == null ? (Object)DBNull.Value : (Object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
            ds.Tables["MDTKolejneTytulyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTKolejneTytulyWITD"].Columns["NrDec"], ds.Tables["MDTKolejneTytulyWITD"].Columns["NrTyt"] };
            return ds;
        }


    }


}
