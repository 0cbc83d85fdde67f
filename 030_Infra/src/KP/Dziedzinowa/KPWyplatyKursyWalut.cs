/*
 * Reads and writes rows of the KPWyplatyKursyWalut table, where each row holds a rate to the
 * balance currency for one list, identified by six key parts: OkresO, RejestrLP, RokObrach,
 * McObrach, NrListy and SyWaluty. SetBaza and SetUprawnienia must fill the shared static DostepBd
 * and Uprawnienia before any other member runs, since every query goes through baza and every
 * write takes the login from upr. Single-row reads turn a DataRow into an instance through
 * DataRow2KPWyplatyKursyWalut, while Dopisz, Modyfikuj and Usun work from the instance's fields.
 * Two helpers search an already loaded DataTable, either by the full key or by one column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;

using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPWyplatyKursyWalut : IKlasaDziedzinowa
    {
        /// <summary>
        /// The first six fields, okresO through syWaluty, form the row key used in every WHERE
        /// clause and in the primary key set by DajWszystko.
        /// </summary>
        public Nullable<int> okresO;
        public Nullable<Char> rejestrLP;
        public Nullable<int> rokObrach;
        public Nullable<int> mcObrach;
        public Nullable<int> nrListy;
        public string syWaluty;
        public Nullable<decimal> kursDoWalutyBilansowej;
        public Nullable<DateTime> dataKursu;
        public string tKursowBank;
        public Nullable<Char> rodzTabeli;
        /// <summary>
        /// oper and dataCzas are read back from the table, but Dopisz and Modyfikuj ignore them and
        /// write upr.Login and the server's GetDate() instead.
        /// </summary>
        public string oper;
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Shared by all instances and static methods; both stay null until the setters below are
        /// called.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public KPWyplatyKursyWalut (Nullable<int> okresO, Nullable<Char> rejestrLP, Nullable<int> rokObrach, Nullable<int> mcObrach, Nullable<int> nrListy, string syWaluty, Nullable<decimal> kursDoWalutyBilansowej, Nullable<DateTime> dataKursu, string tKursowBank, Nullable<Char> rodzTabeli, string oper, Nullable<DateTime> dataCzas) {
           this.okresO = okresO;
           this.rejestrLP = rejestrLP;
           this.rokObrach = rokObrach;
           this.mcObrach = mcObrach;
           this.nrListy = nrListy;
           this.syWaluty = syWaluty;
           this.kursDoWalutyBilansowej = kursDoWalutyBilansowej;
           this.dataKursu = dataKursu;
           this.tKursowBank = tKursowBank;
           this.rodzTabeli = rodzTabeli;
           this.oper = oper;
           this.dataCzas = dataCzas;
        }

        public KPWyplatyKursyWalut () {
        }

        /// <summary>
        /// Fills the table named KPWyplatyKursyWalut inside the caller's DataSet with every row and
        /// returns the same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, syWaluty, kursDoWalutyBilansowej, dataKursu, tKursowBank, rodzTabeli, oper, dataCzas from KPWyplatyKursyWalut", "KPWyplatyKursyWalut", ds);
            // The primary key on the six key columns lets the caller look rows up by key, for
            // example through Rows.Find; rows with a duplicate key would make setting it throw.
            ds.Tables["KPWyplatyKursyWalut"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["KPWyplatyKursyWalut"].Columns["OkresO"], ds.Tables["KPWyplatyKursyWalut"].Columns["RejestrLP"], ds.Tables["KPWyplatyKursyWalut"].Columns["RokObrach"], ds.Tables["KPWyplatyKursyWalut"].Columns["McObrach"], ds.Tables["KPWyplatyKursyWalut"].Columns["NrListy"], ds.Tables["KPWyplatyKursyWalut"].Columns["SyWaluty"]};
            return ds;
        }

        /// <summary>
        /// Returns the instance for one key, or null when no row matches.
        /// </summary>
        public static KPWyplatyKursyWalut DajObiekt(Nullable<int> okresO, Nullable<Char> rejestrLP, Nullable<int> rokObrach, Nullable<int> mcObrach, Nullable<int> nrListy, string syWaluty)
        {
            // Each SQL parameter is passed as a triple of value, DbType and size; a null argument
            // becomes DBNull.Value with size 1, integers go as Int16 with size 2, and strings use
            // their own length.
            DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, syWaluty, kursDoWalutyBilansowej, dataKursu, tKursowBank, rodzTabeli, oper, dataCzas from KPWyplatyKursyWalut where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND SyWaluty=@5", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? DBNull.Value : (object)rokObrach, DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? DBNull.Value : (object)mcObrach, DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? DBNull.Value : (object)nrListy, DbType.Int16, nrListy == null ? 1 : 2, syWaluty == null ? DBNull.Value : (object)syWaluty, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length);
            KPWyplatyKursyWalut x = null;
            // Only the first row is mapped; with a full key at most one row is expected.
            if (dt.Rows.Count > 0)
                x = DataRow2KPWyplatyKursyWalut(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Runs a count with the same six-part key filter and reports whether it is above zero.
        /// </summary>
        public static bool CzyIstnieje(Nullable<int> okresO, Nullable<Char> rejestrLP, Nullable<int> rokObrach, Nullable<int> mcObrach, Nullable<int> nrListy, string syWaluty)
        {
            return baza.PolDajInt("select count(*) from KPWyplatyKursyWalut where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND SyWaluty=@5", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? DBNull.Value : (object)rokObrach, DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? DBNull.Value : (object)mcObrach, DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? DBNull.Value : (object)nrListy, DbType.Int16, nrListy == null ? 1 : 2, syWaluty == null ? DBNull.Value : (object)syWaluty, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length) > 0;
        }

        /// <summary>
        /// Inserts the instance as a new row; database errors surface as exceptions from PolBezW,
        /// so the true result carries no extra information.
        /// </summary>
        public bool Dopisz()
        {
            // The rate is wrapped in Paczka with 10 and 4 and sent as Decimal with size 5; Oper
            // comes from upr.Login and DataCzas from GetDate(), whatever the fields hold.
            baza.PolBezW("insert into KPWyplatyKursyWalut(OkresO, RejestrLP, RokObrach, McObrach, NrListy, SyWaluty, KursDoWalutyBilansowej, DataKursu, TKursowBank, RodzTabeli, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? DBNull.Value : (object)rokObrach, DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? DBNull.Value : (object)mcObrach, DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? DBNull.Value : (object)nrListy, DbType.Int16, nrListy == null ? 1 : 2, syWaluty == null ? DBNull.Value : (object)syWaluty, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length, new Infra.Bazy.Paczka(kursDoWalutyBilansowej == null ? DBNull.Value : (object)kursDoWalutyBilansowej, 10, 4), DbType.Decimal, 5, dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4, tKursowBank == null ? DBNull.Value : (object)tKursowBank, DbType.AnsiString, tKursowBank == null ? 1 : tKursowBank.Length, rodzTabeli == null ? DBNull.Value : (object)rodzTabeli, DbType.StringFixedLength, rodzTabeli == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Rewrites every column of the row whose key equals this instance's key fields.
        /// </summary>
        public bool Modyfikuj()
        {
            // The key fields are bound both in SET (@0 to @5) and in WHERE (@11 to @16) from the
            // same values, so this method cannot move a row to a new key; only the rate, date,
            // bank table, table kind, operator and timestamp change.
            baza.PolBezW("update KPWyplatyKursyWalut set OkresO=@0, RejestrLP=@1, RokObrach=@2, McObrach=@3, NrListy=@4, SyWaluty=@5, KursDoWalutyBilansowej=@6, DataKursu=@7, TKursowBank=@8, RodzTabeli=@9, Oper=@10, DataCzas=GetDate() where OkresO=@11 and RejestrLP=@12 and RokObrach=@13 and McObrach=@14 and NrListy=@15 and SyWaluty=@16", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? DBNull.Value : (object)rokObrach, DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? DBNull.Value : (object)mcObrach, DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? DBNull.Value : (object)nrListy, DbType.Int16, nrListy == null ? 1 : 2, syWaluty == null ? DBNull.Value : (object)syWaluty, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length, new Infra.Bazy.Paczka(kursDoWalutyBilansowej == null ? DBNull.Value : (object)kursDoWalutyBilansowej, 10, 4), DbType.Decimal, 5, dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4, tKursowBank == null ? DBNull.Value : (object)tKursowBank, DbType.AnsiString, tKursowBank == null ? 1 : tKursowBank.Length, rodzTabeli == null ? DBNull.Value : (object)rodzTabeli, DbType.StringFixedLength, rodzTabeli == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? DBNull.Value : (object)rokObrach, DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? DBNull.Value : (object)mcObrach, DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? DBNull.Value : (object)nrListy, DbType.Int16, nrListy == null ? 1 : 2, syWaluty == null ? DBNull.Value : (object)syWaluty, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length);
            return true;
        }

        /// <summary>
        /// Deletes the row for this instance's key inside a transaction, first stamping it with the
        /// current operator and time.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // r is the result of OtworzTransakcje; commit, rollback and closing the connection
            // below run only when r is true, otherwise they are left to whoever opened the outer
            // transaction.
            bool r = baza.OtworzTransakcje();
            // These assignments update the in-memory object; the row itself is stamped by
            // Modyfikuj, which writes upr.Login and GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Running the update before the delete in the same transaction records who removed
                // the row and when, for anything that observes the update.
                Modyfikuj();
                baza.PolBezW("delete from KPWyplatyKursyWalut where OkresO=@0 and RejestrLP=@1 and RokObrach=@2 and McObrach=@3 and NrListy=@4 and SyWaluty=@5 ", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, rokObrach == null ? DBNull.Value : (object)rokObrach, DbType.Int16, rokObrach == null ? 1 : 2, mcObrach == null ? DBNull.Value : (object)mcObrach, DbType.Int16, mcObrach == null ? 1 : 2, nrListy == null ? DBNull.Value : (object)nrListy, DbType.Int16, nrListy == null ? 1 : 2, syWaluty == null ? DBNull.Value : (object)syWaluty, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length);
                // Commits and closes only on success; on failure the catch block rolls back
                // instead.
                if (r) {
                   baza.ZamknijTransakcje(true);
                   baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
               // Rolls back both the stamping update and the delete, then rethrows so the caller
               // sees the failure.
               if (r) { 
                   baza.ZamknijTransakcje(false);
                   baza.ZamknijPolaczenie();
                }
               throw e;
            }
            return true;
        }

        /// <summary>
        /// Builds an instance from a DataRow by converting each column through its string form; a
        /// DBNull column becomes null.
        /// </summary>
        public static KPWyplatyKursyWalut DataRow2KPWyplatyKursyWalut(DataRow dr){
            try
            {
                KPWyplatyKursyWalut kPWyplatyKursyWalut = new KPWyplatyKursyWalut();
                // Each column has its own empty catch, so one unparsable or missing column leaves
                // only that field null and the others are still filled.
                try { kPWyplatyKursyWalut.okresO = dr.IsNull("OkresO") ? (Nullable<int>)(null) : (Nullable<int>)(int.Parse(dr["OkresO"].ToString())); } catch { }
                // A char field takes the first character of the text; an empty string throws
                // inside the try and leaves the field null.
                try { kPWyplatyKursyWalut.rejestrLP = dr.IsNull("RejestrLP") ? (Nullable<Char>)(null) : (Nullable<Char>)(dr["RejestrLP"].ToString()[0]); } catch { }
                try { kPWyplatyKursyWalut.rokObrach = dr.IsNull("RokObrach") ? (Nullable<int>)(null) : (Nullable<int>)(int.Parse(dr["RokObrach"].ToString())); } catch { }
                try { kPWyplatyKursyWalut.mcObrach = dr.IsNull("McObrach") ? (Nullable<int>)(null) : (Nullable<int>)(int.Parse(dr["McObrach"].ToString())); } catch { }
                try { kPWyplatyKursyWalut.nrListy = dr.IsNull("NrListy") ? (Nullable<int>)(null) : (Nullable<int>)(int.Parse(dr["NrListy"].ToString())); } catch { }
                try { kPWyplatyKursyWalut.syWaluty = dr.IsNull("SyWaluty") ? (string)(null) : (string)(dr["SyWaluty"].ToString()); } catch { }
                // decimal.Parse and DateTime.Parse use the current culture, so the text produced
                // by ToString is parsed back under the same culture settings.
                try { kPWyplatyKursyWalut.kursDoWalutyBilansowej = dr.IsNull("KursDoWalutyBilansowej") ? (Nullable<decimal>)(null) : (Nullable<decimal>)(decimal.Parse(dr["KursDoWalutyBilansowej"].ToString())); } catch { }
                try { kPWyplatyKursyWalut.dataKursu = dr.IsNull("DataKursu") ? (Nullable<DateTime>)(null) : (Nullable<DateTime>)(DateTime.Parse(dr["DataKursu"].ToString())); } catch { }
                try { kPWyplatyKursyWalut.tKursowBank = dr.IsNull("TKursowBank") ? (string)(null) : (string)(dr["TKursowBank"].ToString()); } catch { }
                try { kPWyplatyKursyWalut.rodzTabeli = dr.IsNull("RodzTabeli") ? (Nullable<Char>)(null) : (Nullable<Char>)(dr["RodzTabeli"].ToString()[0]); } catch { }
                try { kPWyplatyKursyWalut.oper = dr.IsNull("Oper") ? (string)(null) : (string)(dr["Oper"].ToString()); } catch { }
                try { kPWyplatyKursyWalut.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)(null) : (Nullable<DateTime>)(DateTime.Parse(dr["DataCzas"].ToString())); } catch { }
                return kPWyplatyKursyWalut;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row in dt whose six key columns match x, or -1 when x is
        /// null or no row matches.
        /// </summary>
        public static int SzukajPozWDT(KPWyplatyKursyWalut x, DataTable dt)
        {
            if (x != null) {
               int i = 0;
               // Comparison is by string form: for okresO = 5 the cell must print as "5"; a null
               // Nullable prints as "" and a DBNull cell also prints as "", so they match each
               // other. syWaluty is called with ToString directly, so it must be non-null here.
               while ((i < dt.Rows.Count) 
                  && ((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString())
                  || (dt.Rows[i]["RejestrLP"].ToString() != x.rejestrLP.ToString())
                  || (dt.Rows[i]["RokObrach"].ToString() != x.rokObrach.ToString())
                  || (dt.Rows[i]["McObrach"].ToString() != x.mcObrach.ToString())
                  || (dt.Rows[i]["NrListy"].ToString() != x.nrListy.ToString())
                  || (dt.Rows[i]["SyWaluty"].ToString() != x.syWaluty.ToString())))
                  i++;
                // Stopping before the end means every key column matched at index i.
                if (i != dt.Rows.Count) return i;
                return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose column nazwaKolumny prints exactly as wartKolumny, mapped to
        /// an instance, or null when nothing matches.
        /// </summary>
        public static KPWyplatyKursyWalut SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2KPWyplatyKursyWalut(dt.Rows[i]);
            }
            catch
            {
                // Any error, such as a column name not in dt, also yields null, the same as no
                // match.
                return null;
            }
        }
        /// <summary>
        /// The IKlasaDziedzinowa members are fixed stubs: no object, always invalid, and an empty
        /// description and key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz){ return null; }
        public bool I_SprawdzPoprawnosc(string klucz){ return false; }
        public string I_PobierzOpis(string klucz){ return ""; }
        public string I_DajKlucz(){ return ""; }

        /// <summary>
        /// Reads only the rate for one key; the year and month come from rokMiesiac.Rok and
        /// rokMiesiac.Miesiac, and syWaluty must be non-null because its Length sets the parameter
        /// size.
        /// </summary>
        public static decimal DajKursDoWalutyBilansowej(int okresO, char rejestr, Infra.Typy.RokMiesiac rokMiesiac, int nrListy,
            string syWaluty)
        {
            const string sqlExpr =
"SELECT\tKursDoWalutyBilansowej\r\nFROM\tKPWyplatyKursyWalut\r\nWHERE\tOkresO = @0\r\n\tAND\tRejestrLP = @1\r\n\tAND\tRokObrach = @2\r\n\tAND\tMcObrach = @3\r\n\tAND\tNrListy = @4\r\n\tAND\tSyWaluty = @5";

            // Starts at zero, which is the result when no row is found or the stored rate is NULL.
            decimal result = new decimal();

            // The using block disposes the reader even if reading throws.
            using (IDataReader dr =
                KPWyplatyKursyWalut.baza.PolDajDataReader(
                    sqlExpr,
                    okresO, DbType.Int16, 2,
                    rejestr, DbType.AnsiStringFixedLength, 1,
                    rokMiesiac.Rok, DbType.Int16, 2,
                    rokMiesiac.Miesiac, DbType.Int16, 2,
                    nrListy, DbType.Int16, 2,
                    syWaluty, DbType.AnsiString, syWaluty.Length))
            {
                // Only the first row is read; a NULL rate keeps the zero default instead of
                // throwing in GetDecimal.
                if (dr.Read())
                    if (!dr.IsDBNull(0))
                        result = dr.GetDecimal(0);
            }

            return result;
        }
    }//KPWyplatyKursyWalut
}//namespace
