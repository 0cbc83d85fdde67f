/*
 * Maps rows of table XTabKonwWyk, keyed by OkresO and SyTabKonw, to instances of this class and
 * back. Every method reaches the database through the static baza, and the writes stamp the
 * operator from the static upr, so SetBaza and SetUprawnienia must run before anything else. Reads
 * either fill a DataSet table named XTabKonwWyk and set its two-column primary key, or turn one
 * row into an object through DataRow2XTabKonwWyk. Several reads take the accounting period from
 * CntrlXOkresy.okresFirmy.okresO. Usun runs Modyfikuj and then the delete inside one transaction.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.Typy;
using Infra.Drukowanie;
using Infra.Wydruki;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Init;
using C1.Win.C1Report;
using SyvaTia;


namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XTabKonwWyk : IKlasaDziedzinowa
    {
        /// <summary>
        /// The public fields mirror the table's columns one for one; nullable types let a database
        /// NULL survive the round trip.
        /// </summary>
        public int? okresO;
        public string syTabKonw;
        public string sySlow;
        public string nzTabKonw;
        public char? algKonw;
        public int? okresODocelowy;
        public string sySlowAnal;
        public string opis255;
        public string operZaloz;
        public DateTime? dataCzasZaloz;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and static method; nothing here checks them for null.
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

        /// <summary>
        /// Copies each argument into its field without any validation.
        /// </summary>
        public XTabKonwWyk(
        int? okresO ,
        string syTabKonw , 
        string sySlow ,
        string nzTabKonw ,
        char? algKonw ,
        int? okresODocelowy ,
        string sySlowAnal ,
        string opis255 ,
        string operZaloz ,
        DateTime? dataCzasZaloz ,
        string oper ,
        DateTime? dataCzas 
        )
        {
            this.okresO = okresO;
            this.syTabKonw = syTabKonw;
            this.sySlow = sySlow;
            this.nzTabKonw = nzTabKonw;
            this.algKonw = algKonw;
            this.okresODocelowy = okresODocelowy;
            this.sySlowAnal = sySlowAnal;
            this.opis255 = opis255;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// DataRow2XTabKonwWyk builds instances through this constructor and then fills the fields
        /// one at a time.
        /// </summary>
        public XTabKonwWyk()
        {


        }

        //czytanie
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select okresO, syTabKonw, sySlow, nzTabKonw, algKonw, okresODocelowy, sySlowAnal, opis255, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwWyk", 
             "XTabKonwWyk", ds);
            // Setting the key after the fill makes DataTable.Rows.Find usable on OkresO plus
            // SyTabKonw.
            ds.Tables["XTabKonwWyk"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKonwWyk"].Columns["OkresO"], ds.Tables["XTabKonwWyk"].Columns["SyTabKonw"],  };
            return ds;
        }
        

        public static XTabKonwWyk DajObiekt(int? okresO , string syTabKonw )
        {
              // Parameters are passed as triples of value, DbType and size; a null becomes DBNull
              // with size 1, an Int16 takes size 2, and a string takes its length, so "AB" gives
              // size 2.
              DataTable dt = baza.PolDajDT_DA(@"select okresO, syTabKonw, sySlow, nzTabKonw, algKonw, okresODocelowy, sySlowAnal, opis255, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwWyk where OkresO=@0 AND SyTabKonw=@1",
                              okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
              syTabKonw == null ? (object)DBNull.Value : syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length
              );
            XTabKonwWyk x = null;
            // When no row matches, the method returns null instead of throwing.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XTabKonwWyk(dt.Rows[0]);
            }
            return x;
        }
        public static bool CzyIstnieje(int? okresO , string syTabKonw )
        {
            // Any count above zero gives true; the key pair should match at most one row.
            return baza.PolDajInt(@"select count(*) from XTabKonwWyk where OkresO=@0 AND SyTabKonw=@1",
                              okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
              syTabKonw == null ? (object)DBNull.Value : syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length
              ) > 0;
        }

        //zapisywanie
        public bool Dopisz()
        {
            // The instance's operZaloz, oper and timestamps are ignored: both operator columns get
            // upr.Login, and both time columns get the server's GetDate(). An empty sySlowAnal is
            // stored as NULL here.
            baza.PolBezW(@"insert into XTabKonwWyk(OkresO, SyTabKonw, SySlow, NzTabKonw, AlgKonw, OkresODocelowy, SySlowAnal, Opis255, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate(), @9, GetDate())",
                okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
              syTabKonw == null ? (object)DBNull.Value : syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, 
              sySlow == null ? (object)DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, 
              nzTabKonw == null ? (object)DBNull.Value : nzTabKonw, DbType.AnsiString, nzTabKonw == null ? 1 : nzTabKonw.Length, 
              algKonw == null ? (object)DBNull.Value : algKonw, DbType.StringFixedLength, algKonw == null ? 1 : 1, 
              okresODocelowy == null ? (object)DBNull.Value : okresODocelowy, DbType.Int16, okresODocelowy == null ? 1 : 2, 
              string.IsNullOrEmpty(sySlowAnal) ? (object)DBNull.Value : sySlowAnal, DbType.AnsiString, string.IsNullOrEmpty(sySlowAnal) ? 1 : sySlowAnal.Length, 
              opis255 == null ? (object)DBNull.Value : opis255, DbType.AnsiString, opis255 == null ? 1 : opis255.Length, 
              upr.Login, DbType.AnsiString, upr.Login.Length, 
              upr.Login, DbType.AnsiString, upr.Login.Length
              );
            // Returns true whenever PolBezW returns; an error can only surface as an exception.
            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause uses the same key fields as the SET clause, so the key cannot be
            // changed through this method. OperZaloz and DataCzasZaloz are written from the
            // fields, so the object must hold the values it was loaded with, or the creation stamp
            // is overwritten.
            baza.PolBezW("update XTabKonwWyk set OkresO=@0, SyTabKonw=@1, SySlow=@2, NzTabKonw=@3, AlgKonw=@4, OkresODocelowy=@5, SySlowAnal=@6, Opis255=@7, OperZaloz=@8, DataCzasZaloz=@9, Oper=@10, DataCzas=GetDate() where OkresO=@11 and SyTabKonw=@12",
                okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
              syTabKonw == null ? (object)DBNull.Value : syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length, 
              sySlow == null ? (object)DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, 
              nzTabKonw == null ? (object)DBNull.Value : nzTabKonw, DbType.AnsiString, nzTabKonw == null ? 1 : nzTabKonw.Length, 
              algKonw == null ? (object)DBNull.Value : algKonw, DbType.StringFixedLength, algKonw == null ? 1 : 1, 
              okresODocelowy == null ? (object)DBNull.Value : okresODocelowy, DbType.Int16, okresODocelowy == null ? 1 : 2, 
              sySlowAnal == null ? (object)DBNull.Value : sySlowAnal, DbType.AnsiString, sySlowAnal == null ? 1 : sySlowAnal.Length, 
              opis255 == null ? (object)DBNull.Value : opis255, DbType.AnsiString, opis255 == null ? 1 : opis255.Length, 
              operZaloz == null ? (object)DBNull.Value : operZaloz, DbType.AnsiString, operZaloz == null ? 1 : operZaloz.Length, 
              dataCzasZaloz == null ? (object)DBNull.Value : dataCzasZaloz, DbType.DateTime, dataCzasZaloz == null ? 1 : 4, 
              upr.Login, DbType.AnsiString, upr.Login.Length,
              okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
              syTabKonw == null ? (object)DBNull.Value : syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length
              );
            return true;
        }

        public bool Usun()
        {
            // The connection is opened first so that Modyfikuj and the delete share the
            // transaction.
            baza.OtworzPolaczenie();
            bool otransakcja = baza.OtworzTransakcje();
            // Setting these before Modyfikuj stamps the row with the deleting operator just before
            // it is removed.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XTabKonwWyk where OkresO=@0 and SyTabKonw=@1 ",
                okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, 
              syTabKonw == null ? (object)DBNull.Value : syTabKonw, DbType.AnsiString, syTabKonw == null ? 1 : syTabKonw.Length
              );
                // Commit and close happen only when this call opened the transaction; otherwise
                // both are left open here.
                if (otransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On failure the transaction is rolled back under the same condition, and the
                // exception is raised again.
                if (otransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static XTabKonwWyk DataRow2XTabKonwWyk(DataRow dr)
        {
            try
            {
                XTabKonwWyk x = new XTabKonwWyk();
                // Each column sits in its own try, so a value that fails to convert leaves that
                // field null while the others still map. For example, an OkresO of "12" parses to
                // 12.
                try { x.okresO = dr.IsNull("OkresO") ? (int?)null : int.Parse(dr["OkresO"].ToString()); } catch { }
              try { x.syTabKonw = dr.IsNull("SyTabKonw") ? null : dr["SyTabKonw"].ToString(); } catch { }
              try { x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); } catch { }
              try { x.nzTabKonw = dr.IsNull("NzTabKonw") ? null : dr["NzTabKonw"].ToString(); } catch { }
              // Only the first character is kept; an empty string throws inside the try and leaves
              // algKonw null.
              try { x.algKonw = dr.IsNull("AlgKonw") ? (char?)null : dr["AlgKonw"].ToString()[0]; } catch { }
              try { x.okresODocelowy = dr.IsNull("OkresODocelowy") ? (int?)null : int.Parse(dr["OkresODocelowy"].ToString()); } catch { }
              try { x.sySlowAnal = dr.IsNull("SySlowAnal") ? null : dr["SySlowAnal"].ToString(); } catch { }
              try { x.opis255 = dr.IsNull("Opis255") ? null : dr["Opis255"].ToString(); } catch { }
              try { x.operZaloz = dr.IsNull("OperZaloz") ? null : dr["OperZaloz"].ToString(); } catch { }
              try { x.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? (DateTime?)null : Convert.ToDateTime(dr["DataCzasZaloz"]); } catch { }
              try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
              try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }
        

        public static int SzukajPozWDT(XTabKonwWyk x, DataTable dt)
        {
                // Linear scan that compares string forms of both key columns. It returns the first
                // matching index, or -1 when x is null or nothing matches.
                if (x == null) return -1;
                int i = 0;
                while ((i < dt.Rows.Count) && 
                    (( dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() )
                    || ( dt.Rows[i]["SyTabKonw"].ToString() != x.syTabKonw.ToString() ))
                    ) i++;
                if (i != dt.Rows.Count) return i;
                else return -1;
        }

        public static XTabKonwWyk SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                // Returns the first row whose column text equals wartKolumny exactly. Any
                // exception, such as an unknown column name, gives null.
                int i = 0;
                while ((i < dt.Rows.Count) &&
                    (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2XTabKonwWyk(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return constants and use neither the key nor the instance.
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

        #region Funkcje dodatkowe
        //czytanie dla okresu obrachunkowego
        public static DataSet DajWszystkoOkresO(DataSet ds, int okresO)
        {
            baza.PolDajDS_DA(@"select okresO, syTabKonw, sySlow, nzTabKonw, algKonw, okresODocelowy, sySlowAnal, opis255, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwWyk where OkresO=@0",
              "XTabKonwWyk", ds, okresO, DbType.Int32, 4);
            ds.Tables["XTabKonwWyk"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKonwWyk"].Columns["OkresO"], ds.Tables["XTabKonwWyk"].Columns["SyTabKonw"] };
            return ds;
        }

        public static DataSet DajWszystkoFrmTabKonwObKonto(DataSet ds)
        {
            // Joins XNagObEw twice: an inner join on SySlow supplies NzSlow, and a left join on
            // SySlowAnal supplies the analytic name. RodzKonw is a description text for AlgKonw
            // 'A' or 'K' and is empty for any other value.
            baza.PolDajDS_DA(@"select 
t.okresO, 
t.syTabKonw, 
t.sySlow, 
x.NzSlow,
CASE(t.AlgKonw)
    WHEN 'A' THEN 'Słownik '+t.SySlow+' - analityka '+t.SySlowAnal+' '+x2.NzSlow
	WHEN 'K' THEN 'Słownik '+t.SySlow+' - konta'
	ELSE ''
END as RodzKonw, 
t.okresODocelowy,
t.nzTabKonw, 
t.algKonw, 
t.sySlowAnal, 
t.opis255, 
t.operZaloz, 
t.dataCzasZaloz, 
t.oper, 
t.dataCzas 
from XTabKonwWyk t LEFT OUTER JOIN XNagObEw x2 ON t.SySlowAnal=x2.SySlow, XNagObEw x where t.OkresO=@0 and t.SySlow=x.SySlow",
              "XTabKonwWyk", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2);
            ds.Tables["XTabKonwWyk"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKonwWyk"].Columns["OkresO"], ds.Tables["XTabKonwWyk"].Columns["SyTabKonw"] };
            return ds;
        }

        public static int DajNumerKolejny(string sySlow, char algKonw)
        {
            try
            {
                // The next number counts the existing rows of the current period with the same
                // algKonw and sySlow, then adds one, so three rows give 4. Any failure, including
                // a null sySlow whose Length throws, gives 1.
                return baza.PolDajInt("Select COUNT(*) from XTabKonwWyk where OkresO=@0 and AlgKonw=@1 and SySlow=@2", CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, algKonw,
                    DbType.StringFixedLength, 1, sySlow, DbType.String, sySlow.Length) + 1;
            }
            catch
            {
                return 1;
            }
        }

        //czytanie dla okresu obrachunkowego
        public static DataSet DajWszystkoOkresO(DataSet ds)
        {
            baza.PolDajDS_DA(@"select okresO, syTabKonw, sySlow, nzTabKonw, algKonw, okresODocelowy, sySlowAnal, opis255, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwWyk where OkresO=@0",
              "XTabKonwWyk", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2);
            ds.Tables["XTabKonwWyk"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKonwWyk"].Columns["OkresO"], ds.Tables["XTabKonwWyk"].Columns["SyTabKonw"] };
            return ds;
        }

        public static DataSet DajWszystkoOkresOAlgKonw(char algKonw, DataSet ds)
        {
            // Delegates using the current period of the firm.
            return DajWszystkoOkresOAlgKonw(algKonw, CntrlXOkresy.okresFirmy.okresO, ds);
        }

        //czytanie dla okresu obrachunkowego
        public static DataSet DajWszystkoOkresOAlgKonw(char algKonw, int okresO, DataSet ds)
        {
            // Same columns as DajWszystko, limited to one period and one algKonw value.
            baza.PolDajDS_DA(@"select okresO, syTabKonw, sySlow, nzTabKonw, algKonw, okresODocelowy, sySlowAnal, opis255, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKonwWyk where OkresO=@0 AND AlgKonw = @1",
              "XTabKonwWyk", ds, okresO, DbType.Int16, 2, algKonw, DbType.AnsiStringFixedLength, 1);
            ds.Tables["XTabKonwWyk"].PrimaryKey = new DataColumn[] { ds.Tables["XTabKonwWyk"].Columns["OkresO"], ds.Tables["XTabKonwWyk"].Columns["SyTabKonw"] };
            return ds;
        }


        public static KodOpis[] DajTabliceKonwersjiDlaSlownikow(int okresO, string sySlow, string sySlowAnal)
        {
            string sqlStr = "SELECT	SyTabKonw, NzTabKonw " +
                            "FROM	XTabKonwWyk " +
                            "WHERE	OkresO = @0 " +
                            "	AND	SySlow = @1 " +
                            "    AND SySlowAnal = @2";

            List<KodOpis> tt = new List<KodOpis>();
            // Both sySlow and sySlowAnal must be non-null, because their Length is read before the
            // query runs.
            using (IDataReader reader = baza.PolDajDataReader(sqlStr, okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, sySlowAnal, DbType.AnsiString, sySlowAnal.Length))
            {
                while (reader.Read())
                {
                    // Only the code and the name are read, in the order of the SELECT list.
                    tt.Add(new KodOpis(reader.GetString(0), reader.GetString(1)));
                }
            }

            // Returns an empty array when no row matches.
            return tt.ToArray();
        }

        #endregion
    }
}
