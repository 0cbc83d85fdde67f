/*
 * Reads and writes rows of the KPObcyPracStaz table and maps each row to an object with one public
 * field per column. Every query goes through the static DostepBd object set by SetBaza, and
 * inserts, updates and deletes take the operator name from the static Uprawnienia object set by
 * SetUprawnienia, so both setters must run before any data method. A single row is identified by
 * five columns: NrEwid, LpZapisu, RodzStazu, PodstDodat and ZaOkrOd. Rows come back either as
 * DataSets or DataTables, or as objects built by DataRow2KPObcyPracStaz. Objects are written back
 * with Dopisz, Modyfikuj and Usun, and removed in bulk with the UsunWszystkie methods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Tekst;
using Infra.KP.Szukajki;
using Infra.Listy;
using Infra.Narzedzia;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPObcyPracStaz : IKlasaDziedzinowa
    {
        /// <summary>
        /// This field, lpZapisu, rodzStazu, podstDodat and zaOkrOd form the key that every
        /// single-row query and write in this class filters on.
        /// </summary>
        public int? nrEwid;
        public int? lpZapisu;
        public int? rodzStazu;
        public char? podstDodat;
        public DateTime? zaOkrOd;
        public DateTime? zaOkrDo;
        public char? zalicz;
        public String lLMMDD;
        /// <summary>
        /// Filled from the row when reading; Dopisz and Modyfikuj ignore this field and dataCzas,
        /// and write the current login and the server time instead.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;        
 
    
        /// <summary>
        /// Shared by all instances and all static methods; until SetBaza is called, any data method
        /// fails with a null reference.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Read for its Login in every insert and update, so a login must be present before Dopisz,
        /// Modyfikuj or Usun run.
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
        /// Copies every column value, including oper and dataCzas, although the write methods do
        /// not send those two fields.
        /// </summary>
        public KPObcyPracStaz(int? nrEwid, int? lpZapisu, int? rodzStazu, char? podstDodat, DateTime? zaOkrOd, DateTime? zaOkrDo, char? zalicz, String lLMMDD, String oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.lpZapisu = lpZapisu;
            this.rodzStazu = rodzStazu;
            this.podstDodat = podstDodat;
            this.zaOkrOd = zaOkrOd;
            this.zaOkrDo = zaOkrDo;
            this.zalicz = zalicz;
           
            this.lLMMDD = lLMMDD;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
    
        /// <summary>
        /// Used by DataRow2KPObcyPracStaz, which fills the fields one by one after construction.
        /// </summary>
        public KPObcyPracStaz()
        {
        }
        public static DataSet DajWszystko(DataSet ds)
        {
            KPObcyPracStaz.baza.PolDajDS_DA("select nrEwid, lpZapisu, rodzStazu, podstDodat, zaOkrOd, zaOkrDo, zalicz, lLMMDD, oper, dataCzas from KPObcyPracStaz", "KPObcyPracStaz", ds);
            // Setting the five-column key on the loaded table lets callers use Rows.Find on it and
            // makes a later fill into the same DataSet update matching rows rather than adding
            // them.
            ds.Tables["KPObcyPracStaz"].PrimaryKey = new DataColumn[] {ds.Tables["KPObcyPracStaz"].Columns["NrEwid"], ds.Tables["KPObcyPracStaz"].Columns["LpZapisu"], ds.Tables["KPObcyPracStaz"].Columns["RodzStazu"], ds.Tables["KPObcyPracStaz"].Columns["PodstDodat"], ds.Tables["KPObcyPracStaz"].Columns["ZaOkrOd"], };
            return ds;
        }
        public static KPObcyPracStaz DajObiekt(int? nrEwid, int? lpZapisu, int? rodzStazu, char? podstDodat, DateTime? zaOkrOd)
        {
            // Each parameter is passed as value, DbType and size; a null key part is sent as
            // DBNull with size 1, and the fixed sizes are 4 for Int32, 2 for Int16 and 1 for the
            // char columns.
            DataTable dt=KPObcyPracStaz.baza.PolDajDT_DA("select nrEwid, lpZapisu, rodzStazu, podstDodat, zaOkrOd, zaOkrDo, zalicz, lLMMDD, oper, dataCzas from KPObcyPracStaz where "+"NrEwid=@0 AND LpZapisu=@1 AND RodzStazu=@2 AND PodstDodat=@3 AND ZaOkrOd=@4", 
                                               (nrEwid == null ? System.DBNull.Value : (Object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4), 
                                               (lpZapisu == null ? System.DBNull.Value : (Object)lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4), 
                                               (rodzStazu == null ? System.DBNull.Value : (Object)rodzStazu), DbType.Int16, (rodzStazu == null ? 1 : 2), 
                                               (podstDodat == null ? System.DBNull.Value : (Object)podstDodat), DbType.StringFixedLength, (podstDodat == null ? 1 : 1), 
                                               (zaOkrOd == null ? System.DBNull.Value : (Object)zaOkrOd), DbType.DateTime, (zaOkrOd == null ? 1 : 4) 
                                              );
            KPObcyPracStaz wys = null;
            // Returns null when no row matches; otherwise only the first row is mapped.
            if (dt.Rows.Count > 0)
            {
                wys = KPObcyPracStaz.DataRow2KPObcyPracStaz(dt.Rows[0]);
            }
            return wys;
        }
        public static bool CzyIstnieje(int? nrEwid, int? lpZapisu, int? rodzStazu, char? podstDodat, DateTime? zaOkrOd)
        {
             // The key match is turned into a count, and the method returns true when that count
             // is above zero.
             return (Convert.ToInt32 (KPObcyPracStaz.baza.PolDajInt("select count(*) from KPObcyPracStaz where "+"NrEwid=@0 AND LpZapisu=@1 AND RodzStazu=@2 AND PodstDodat=@3 AND ZaOkrOd=@4",
                                               (nrEwid == null ? System.DBNull.Value : (Object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4),
                                               (lpZapisu == null ? System.DBNull.Value : (Object)lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4),
                                               (rodzStazu == null ? System.DBNull.Value : (Object)rodzStazu), DbType.Int16, (rodzStazu == null ? 1 : 2),
                                               (podstDodat == null ? System.DBNull.Value : (Object)podstDodat), DbType.StringFixedLength, (podstDodat == null ? 1 : 1),
                                               (zaOkrOd == null ? System.DBNull.Value : (Object)zaOkrOd), DbType.DateTime, (zaOkrOd == null ? 1 : 4)
                                           )) > 0);
            
           
        }
        public bool Dopisz()
        {            
            // DataCzas comes from the server's GetDate() and Oper from upr.Login, so the values in
            // the object's oper and dataCzas fields never reach the table.
            KPObcyPracStaz.baza.PolBezW("insert into KPObcyPracStaz(NrEwid, LpZapisu, RodzStazu, PodstDodat, ZaOkrOd, ZaOkrDo, Zalicz, LLMMDD, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", 
                                                 (nrEwid == null ? System.DBNull.Value : (Object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4), 
                                                 (lpZapisu == null ? System.DBNull.Value : (Object)lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4), 
                                                 (rodzStazu == null ? System.DBNull.Value : (Object)rodzStazu), DbType.Int16, (rodzStazu == null ? 1 : 2), 
                                                 (podstDodat == null ? System.DBNull.Value : (Object)podstDodat), DbType.StringFixedLength, (podstDodat == null ? 1 : 1), 
                                                 (zaOkrOd == null ? System.DBNull.Value : (Object)zaOkrOd), DbType.DateTime, (zaOkrOd == null ? 1 : 4), 
                                                 (zaOkrDo == null ? System.DBNull.Value : (Object)zaOkrDo), DbType.DateTime, (zaOkrDo == null ? 1 : 4), 
                                                 (zalicz == null ? System.DBNull.Value : (Object)zalicz), DbType.StringFixedLength, (zalicz == null ? 1 : 1), 
                                                 (lLMMDD==null ? System.DBNull.Value : (Object)lLMMDD), DbType.AnsiString, (lLMMDD == null ? 1 : lLMMDD.Length), 
                                                 upr.Login, DbType.AnsiString, upr.Login.Length
                                           );

            // Returns true unconditionally; a failure in the insert surfaces as an exception from
            // PolBezW, not as false.
            return true;
        }
        public bool Modyfikuj()
        {
            // The key columns are both set and matched with the object's current field values, so
            // they are rewritten unchanged. If a key field was changed on the object, the update
            // targets the row with the new key, not the row the object was read from.
            KPObcyPracStaz.baza.PolBezW("update KPObcyPracStaz set NrEwid=@0, LpZapisu=@1, RodzStazu=@2, PodstDodat=@3, ZaOkrOd=@4, ZaOkrDo=@5, Zalicz=@6, LLMMDD=@7, Oper=@8, DataCzas=GetDate() where NrEwid=@9 and LpZapisu=@10 and RodzStazu=@11 and PodstDodat=@12 and ZaOkrOd=@13",
                                                 (nrEwid == null ? System.DBNull.Value : (Object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4), 
                                                 (lpZapisu == null ? System.DBNull.Value : (Object)lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4), 
                                                 (rodzStazu == null ? System.DBNull.Value : (Object)rodzStazu), DbType.Int16, (rodzStazu == null ? 1 : 2), 
                                                 (podstDodat == null ? System.DBNull.Value : (Object)podstDodat), DbType.StringFixedLength, (podstDodat == null ? 1 : 1), 
                                                 (zaOkrOd == null ? System.DBNull.Value : (Object)zaOkrOd), DbType.DateTime, (zaOkrOd == null ? 1 : 4), 
                                                 (zaOkrDo == null ? System.DBNull.Value : (Object)zaOkrDo), DbType.DateTime, (zaOkrDo == null ? 1 : 4), 
                                                 (zalicz == null ? System.DBNull.Value : (Object)zalicz), DbType.StringFixedLength, (zalicz == null ? 1 : 1), 
                                                 (lLMMDD==null ? System.DBNull.Value : (Object)lLMMDD), DbType.AnsiString, (lLMMDD == null ? 1 : lLMMDD.Length), 
                                                 upr.Login, DbType.AnsiString, upr.Login.Length, 
                                                 (nrEwid == null ? System.DBNull.Value : (Object)nrEwid), DbType.Int32, (nrEwid == null ? 1 : 4), 
                                                 (lpZapisu == null ? System.DBNull.Value : (Object)lpZapisu), DbType.Int32, (lpZapisu == null ? 1 : 4), 
                                                 (rodzStazu == null ? System.DBNull.Value : (Object)rodzStazu), DbType.Int16, (rodzStazu == null ? 1 : 2), 
                                                 (podstDodat == null ? System.DBNull.Value : (Object)podstDodat), DbType.StringFixedLength, (podstDodat == null ? 1 : 1), 
                                                 (zaOkrOd == null ? System.DBNull.Value : (Object)zaOkrOd), DbType.DateTime, (zaOkrOd == null ? 1 : 4) 
                                            );

            return true;
        }
        public bool Usun()
        {
            // OtworzTransakcje reports whether this call opened the transaction. Only then does
            // this method commit or roll back and close the connection; otherwise both are left to
            // the caller.
            KPObcyPracStaz.baza.OtworzPolaczenie();
            Boolean czyTransOtwarta=KPObcyPracStaz.baza.OtworzTransakcje();
            // These two assignments change only the in-memory object, because Modyfikuj writes
            // upr.Login and GetDate() itself.
            this.oper = upr.Login;
            this.dataCzas =DateTime.Now;
            try
            {

                // Rewrites the row first, so that its Oper and DataCzas carry the current login
                // and server time inside the same transaction as the delete that follows.
                this.Modyfikuj();
                KPObcyPracStaz.baza.PolBezW("delete from KPObcyPracStaz where NrEwid=@0 and LpZapisu=@1 and RodzStazu=@2 and PodstDodat=@3 and ZaOkrOd=@4 ",
                                                 (this.nrEwid == null ? System.DBNull.Value : (Object)this.nrEwid), DbType.Int32, (this.nrEwid == null ? 1 : 4), 
                                                 (this.lpZapisu == null ? System.DBNull.Value : (Object)this.lpZapisu), DbType.Int32, (this.lpZapisu == null ? 1 : 4), 
                                                 (this.rodzStazu == null ? System.DBNull.Value : (Object)this.rodzStazu), DbType.Int16, (this.rodzStazu == null ? 1 : 2), 
                                                 (this.podstDodat == null ? System.DBNull.Value : (Object)this.podstDodat), DbType.StringFixedLength, (this.podstDodat == null ? 1 : 1), 
                                                 (this.zaOkrOd == null ? System.DBNull.Value : (Object)this.zaOkrOd), DbType.DateTime, (this.zaOkrOd == null ? 1 : 4) 
                                         );
                if (czyTransOtwarta)
                {
                    KPObcyPracStaz.baza.ZamknijTransakcje(true);
                    KPObcyPracStaz.baza.ZamknijPolaczenie();
                }
            }
            catch(Exception e)
            {
                if (czyTransOtwarta)
                {
                    // Rolls back both the stamping update and the delete before the exception is
                    // rethrown.
                    KPObcyPracStaz.baza.ZamknijTransakcje(false);
                    KPObcyPracStaz.baza.ZamknijPolaczenie();
                }
                throw e;
                
            }

            return true;
        }

        /// <summary>
        /// Each column is converted in its own try block with an empty catch, so a missing column
        /// or a failed parse leaves only that field null, and the other fields are still filled.
        /// Even a null dr gives an object with all fields null, because every dr.IsNull call throws
        /// inside an inner block.
        /// </summary>
        public static KPObcyPracStaz DataRow2KPObcyPracStaz(DataRow dr)
        {
            try
            {
                KPObcyPracStaz pom = new KPObcyPracStaz();
                try
                {
                    // Numbers go through their string form. For example, a column value of 1024
                    // becomes "1024", which Int32.Parse turns back into 1024.
                    pom.nrEwid = (dr.IsNull("NrEwid") ? (int?)null : Int32.Parse(dr["NrEwid"].ToString()));
                }
                catch { };
                try
                {
                    pom.lpZapisu = (dr.IsNull("LpZapisu") ? (int?)null : Int32.Parse(dr["LpZapisu"].ToString()));
                }
                catch { };
                try
                {
                    pom.rodzStazu = (dr.IsNull("RodzStazu") ? (int?)null : Int32.Parse(dr["RodzStazu"].ToString()));
                }
                catch { };
                try
                {
                    // Only the first character of the text is kept, and an empty string throws
                    // here, leaving the field null.
                    pom.podstDodat = (dr.IsNull("PodstDodat") ? (char?)null : dr["PodstDodat"].ToString()[0]);
                }
                catch { };
                try
                {
                    // DateTime.Parse reads the string produced by ToString, so both conversions
                    // use the current culture.
                    pom.zaOkrOd = (dr.IsNull("ZaOkrOd") ? (DateTime?)null : DateTime.Parse(dr["ZaOkrOd"].ToString()));
                }
                catch { };
                try
                {
                    pom.zaOkrDo = (dr.IsNull("ZaOkrDo") ? (DateTime?)null : DateTime.Parse(dr["ZaOkrDo"].ToString()));
                }
                catch { };
                try
                {
                    pom.zalicz = (dr.IsNull("Zalicz") ? (char?)null : dr["Zalicz"].ToString()[0]);
                }
                catch { };
                try
                {
                    pom.lLMMDD = dr.IsNull("LLMMDD") ? null : dr["LLMMDD"].ToString();
                }
                catch { };
                try
                {
                    pom.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { };
                try
                {
                    pom.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()));
                }
                catch { };

                return pom;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Scans the rows in order and compares the string forms of the five key columns. A null
        /// key field and a DBNull cell both become "", so they match each other.
        /// </summary>
        public static int SzukajPozWDT(KPObcyPracStaz x, DataTable dt)
        {
            if (x == null)
                return -1;
            int pom;
            // Dates are compared through their default ToString format, which has no milliseconds,
            // so two times that differ only in milliseconds count as equal.
            for (pom = 0; ((pom < dt.Rows.Count)) && (
                            (dt.Rows[pom]["NrEwid"].ToString() != x.nrEwid.ToString()) ||
                            (dt.Rows[pom]["LpZapisu"].ToString() != x.lpZapisu.ToString()) ||
                            (dt.Rows[pom]["RodzStazu"].ToString() != x.rodzStazu.ToString()) ||
                            (dt.Rows[pom]["PodstDodat"].ToString() != x.podstDodat.ToString()) ||
                            (dt.Rows[pom]["ZaOkrOd"].ToString() != x.zaOkrOd.ToString()) 
                            ); pom++);
            // If the loop ran to the end without a match, pom equals Rows.Count. For example, with
            // 3 rows and no match, pom is 3 and the method returns -1; a match at the second row
            // returns 1.
            if (pom != dt.Rows.Count)
            {
                return pom;
            }
            return -1;
        }
        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny, mapped to an
        /// object. It returns null when no row matches, and also when any exception occurs, such as
        /// an unknown column name.
        /// </summary>
        public static KPObcyPracStaz SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int pom;
                for (pom = 0; ((pom < dt.Rows.Count)) && (dt.Rows[pom][nazwaKolumny].ToString() != wartKolumny); pom++) ;
                if (pom == dt.Rows.Count)
                    return null;
                return DataRow2KPObcyPracStaz(dt.Rows[pom]);
            }
            catch
            {
                return null;
            }
        }

        //----------------------------------------------------------------------------Implementacja Interfejsu IKlasaDziedzinowa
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
        /// <summary>
        /// Deletes every row for this pair of NrEwid and LpZapisu in one statement. Unlike Usun, it
        /// neither stamps Oper and DataCzas first nor opens a transaction.
        /// </summary>
        public static void UsunWszystkieDlaKPObcyPrac(int nrEwid, int lpZapisu)
        {
            String select = @"DELETE    FROM KPObcyPracStaz
WHERE   NrEwid = @0
    AND LpZapisu = @1";
            baza.PolBezW(select,
                nrEwid, DbType.Int32, 4, 
                lpZapisu, DbType.Int32, 4
                );
        }
        /// <summary>
        /// Deletes every row with this NrEwid, whatever its LpZapisu.
        /// </summary>
        public static void UsunWszystkieDlaPrac(int nrEwid)
        {
            String select = @"DELETE    FROM KPObcyPracStaz
WHERE   NrEwid = @0";
            baza.PolBezW(select,
                nrEwid, DbType.Int32, 4 
                
                );
        }

        public static KPObcyPracStaz[] DajWszystkoDlaKPObcyPrac(int nrEwid, int lpZapisu)
        {
            String select = @"SELECT    nrEwid, lpZapisu, rodzStazu, podstDodat, zaOkrOd, zaOkrDo, zalicz, lLMMDD, oper, dataCzas 
FROM    KPObcyPracStaz
WHERE   NrEwid = @0
    AND LpZapisu = @1";
            DataTable dt = baza.PolDajDT_DA(select,
                nrEwid, DbType.Int32, 4, 
                lpZapisu, DbType.Int32, 4
                );
            // The array has one entry per returned row, in the order the table returned them. When
            // nothing matches, it is empty, not null.
            KPObcyPracStaz[] ret = new KPObcyPracStaz[dt.Rows.Count];
            for (int pomk = 0; pomk < ret.Length; pomk++)
            {
                DataRow dr = dt.Rows[pomk];
                ret[pomk] = KPObcyPracStaz.DataRow2KPObcyPracStaz(dr);
            }
            return ret;
        }

        /// <summary>
        /// The two flags add optional columns. RodzStazuOpis is taken from KPStazNaglowki, and
        /// ZaliczBool is 1 when zalicz is 'T' and 0 for any other value, including null. The result
        /// is filled into ds under the table name KPObcyPracStaz.
        /// </summary>
        public static DataSet DajWszystkoDlaKPObcyPrac(int nrEwid, int lpZapisu, bool kolumnaZaliczBool, bool kolumnaRodzStazuOpis, DataSet ds)
        {
            String select = @"SELECT    k.nrEwid, k.lpZapisu, k.rodzStazu,"
                + (kolumnaRodzStazuOpis ? @" n.NazwaSkr RodzStazuOpis, " : "")
                + @" k.podstDodat, k.zaOkrOd, k.zaOkrDo, k.zalicz,"
                + (kolumnaZaliczBool ? "(case k.zalicz when 'T' then 1 else 0 end) ZaliczBool," : "")
                + @" k.lLMMDD, k.oper, k.dataCzas 
FROM    KPObcyPracStaz k" + (kolumnaRodzStazuOpis ? ", KPStazNaglowki n" : " ") + @"
WHERE   k.NrEwid = @0
    AND k.LpZapisu = @1"
    + (kolumnaRodzStazuOpis ? " AND n.RodzStazu=k.RodzStazu":"");
            return baza.PolDajDS_DA(select, "KPObcyPracStaz", ds,
                nrEwid, DbType.Int32, 4,
                lpZapisu, DbType.Int32, 4
                );
            
        }

        /// <summary>
        /// Same mapping as DajWszystkoDlaKPObcyPrac, but it covers every LpZapisu of one NrEwid.
        /// </summary>
        public static KPObcyPracStaz[] DajWszystkoDlaPrac(int nrEwid)
        {
            String select = @"SELECT    nrEwid, lpZapisu, rodzStazu, podstDodat, zaOkrOd, zaOkrDo, zalicz, lLMMDD, oper, dataCzas 
FROM    KPObcyPracStaz
WHERE   NrEwid = @0";
            DataTable dt = baza.PolDajDT_DA(select,
                nrEwid, DbType.Int32, 4 
                
                );
            KPObcyPracStaz[] ret = new KPObcyPracStaz[dt.Rows.Count];
            for (int pomk = 0; pomk < ret.Length; pomk++)
            {
                DataRow dr = dt.Rows[pomk];
                ret[pomk] = KPObcyPracStaz.DataRow2KPObcyPracStaz(dr);
            }
            return ret;
        }

        public static KPObcyPracStaz[] DajWszystkoDlaPracIStazu(int nrEwid, int rodzStazu)
        {
            // The rows are sorted by zaOkrOd, so the returned array lists the periods of one type
            // in order of their start date.
            String select = @"SELECT    nrEwid, lpZapisu, rodzStazu, podstDodat, zaOkrOd, zaOkrDo, zalicz, lLMMDD, oper, dataCzas 
FROM    KPObcyPracStaz
WHERE   NrEwid = @0
    AND RodzStazu = @1 order by zaOkrOd";
            // Here rodzStazu is sent as Int32 with size 4, while the single-row methods send it as
            // Int16 with size 2.
            DataTable dt = baza.PolDajDT_DA(select,
                nrEwid, DbType.Int32, 4, 
                rodzStazu, DbType.Int32, 4
                );
            KPObcyPracStaz[] ret = new KPObcyPracStaz[dt.Rows.Count];
            for (int pomk = 0; pomk < ret.Length; pomk++)
            {
                DataRow dr = dt.Rows[pomk];
                ret[pomk] = KPObcyPracStaz.DataRow2KPObcyPracStaz(dr);
            }
            return ret;
        }
    
    }
}
