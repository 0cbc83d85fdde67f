/*
 * Reads and writes rows of the XBialeKontaRaport table and maps them to and from instances of this
 * class. Each row holds a date, Nip, bank account, check result and check date, tied to a
 * SySlow/SyKth pair. All database work goes through the static baza and upr fields set by SetBaza
 * and SetUprawnienia, which must be called before any other member, and every instance shares
 * them. Rows come back as DataSet tables, as objects built by DataRow2XBialeKontaRaport, or as
 * XBialeKontaKontoWynik records read with a data reader. Dopisz and Update stamp Oper with the
 * current login and DataCzas with server time, and Usun runs that stamp and the delete inside one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    [InitDb, InitUpr]
    public class XBialeKontaRaport : IKlasaDziedzinowa
    {
        /// <summary>
        /// Paired with AccountCode; the filter query matches on SySlow and SyKth only when both are
        /// given.
        /// </summary>
        public string sySlow;
        /// <summary>
        /// Holds the SyKth column under another name: the constructor's syKth argument,
        /// DataRow2XBialeKontaRaport and both write statements all map SyKth to this field.
        /// </summary>
        public string AccountCode;

        /// <summary>
        /// Shared by all instances and static methods; null until SetBaza runs, so any query before
        /// that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Source of the Login written to Oper; Dopisz, Update and Usun read it, so it must be set
        /// before any write.
        /// </summary>
        private static Uprawnienia upr;
        
        static public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        static public void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        
        /// <summary>
        /// Defaults for a fresh object; id becomes the identity assigned by the database once
        /// Dopisz runs, and DataRow2XBialeKontaRaport turns SQL NULL into null rather than into
        /// these defaults.
        /// </summary>
        public int? id = 0;
        public DateTime? data = DateTime.MinValue;
        public string nIP = "";
        public string kontoBankowe = "";
        public string wynikSprawdzenia = "";
        public DateTime? dataSprawdzenia = DateTime.MinValue;
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        /// <summary>
        /// Copies every value as given, storing syKth in AccountCode; oper and dataCzas set here
        /// are not sent by Dopisz or Update, which use the login and server time instead.
        /// </summary>
        public XBialeKontaRaport(int? id, DateTime? data, string nIP, string kontoBankowe, string wynikSprawdzenia, DateTime? dataSprawdzenia, string sySlow, string syKth, string oper, DateTime? dataCzas)
        {
            this.id = id;
            this.data = data;
            this.nIP = nIP;
            this.kontoBankowe = kontoBankowe;
            this.wynikSprawdzenia = wynikSprawdzenia;
            this.dataSprawdzenia = dataSprawdzenia;

            this.sySlow = sySlow;
            this.AccountCode = syKth;

            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        
        public XBialeKontaRaport() 
        {
        }


        /// <summary>
        /// Loads the whole table into ds under the name XBialeKontaRaport and makes Id its primary
        /// key, so callers can use Rows.Find; the column is selected as id and found by the
        /// case-insensitive column lookup.
        /// </summary>
        static public DataSet GetAll(DataSet ds)
        {            
            baza.PolDajDS_DA("select id, data, nIP, kontoBankowe, wynikSprawdzenia, dataSprawdzenia, sySlow, syKth, oper, dataCzas from XBialeKontaRaport", "XBialeKontaRaport", ds );
            ds.Tables["XBialeKontaRaport"].PrimaryKey = new DataColumn[] { ds.Tables["XBialeKontaRaport"].Columns["Id"] };
            return ds;
        }
        
        static public XBialeKontaRaport GetObject(int? id)
        {
            // Parameters go as value, DbType, size triples: a null id is sent as DBNull with size
            // 1, an int with size 4. Returns the first matching row as an object, or null if none
            // matched.
            DataTable dt = baza.PolDajDT_DA("select id, data, nIP, kontoBankowe, wynikSprawdzenia, dataSprawdzenia, sySlow, syKth, oper, dataCzas from XBialeKontaRaport where Id=@0", id.HasValue ? (object) id : DBNull.Value, DbType.Int32, (id.HasValue ? 4 : 1));
            XBialeKontaRaport resultat = null;
            if (dt.Rows.Count > 0)
            {
                resultat = DataRow2XBialeKontaRaport(dt.Rows[0]);
            }
            return resultat;
        }

        static public bool CzyIstnieje(int? id)
        {
            // True when at least one row has this Id; null ids are passed the same way as in
            // GetObject.
            return baza.PolDajInt("select count(*) from XBialeKontaRaport where Id=@0", id.HasValue ? (object) id : DBNull.Value, DbType.Int32, (id.HasValue ? 4 : 1)) > 0;
        }

        
        public bool Dopisz()
        {
            id = baza.PolDajInt ("insert into XBialeKontaRaport(Data, NIP, KontoBankowe, WynikSprawdzenia, DataSprawdzenia, SySlow, SyKth, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate()); SELECT @@IDENTITY", data.HasValue ? (object) data : DBNull.Value, DbType.DateTime, (data.HasValue ? 4 : 1), nIP != null ? nIP : (object) DBNull.Value, DbType.AnsiString, (nIP == null ? 1 : nIP.Length), kontoBankowe != null ? kontoBankowe : (object) DBNull.Value, DbType.AnsiString, (kontoBankowe == null ? 1 : kontoBankowe.Length), wynikSprawdzenia != null ? wynikSprawdzenia : (object) DBNull.Value, DbType.AnsiString, (wynikSprawdzenia == null ? 1 : wynikSprawdzenia.Length), dataSprawdzenia.HasValue ? (object) dataSprawdzenia : DBNull.Value, DbType.DateTime, (dataSprawdzenia.HasValue ? 4 : 1), sySlow != null ? sySlow : (object) DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), AccountCode != null ? AccountCode : (object) DBNull.Value, DbType.AnsiString, (AccountCode == null ? 1 : AccountCode.Length), upr.Login, DbType.AnsiString, upr.Login.Length );
            return true;
        }

        public bool Update()
        {
            baza.PolBezW("update XBialeKontaRaport set Data=@0, NIP=@1, KontoBankowe=@2, WynikSprawdzenia=@3, DataSprawdzenia=@4, SySlow=@5, SyKth=@6, Oper=@7, DataCzas=GetDate() where Id=@8", data.HasValue ? (object) data : DBNull.Value, DbType.DateTime, (data.HasValue ? 4 : 1), nIP != null ? nIP : (object) DBNull.Value, DbType.AnsiString, (nIP == null ? 1 : nIP.Length), kontoBankowe != null ? kontoBankowe : (object) DBNull.Value, DbType.AnsiString, (kontoBankowe == null ? 1 : kontoBankowe.Length), wynikSprawdzenia != null ? wynikSprawdzenia : (object) DBNull.Value, DbType.AnsiString, (wynikSprawdzenia == null ? 1 : wynikSprawdzenia.Length), dataSprawdzenia.HasValue ? (object) dataSprawdzenia : DBNull.Value, DbType.DateTime, (dataSprawdzenia.HasValue ? 4 : 1), sySlow != null ? sySlow : (object) DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), AccountCode != null ? AccountCode : (object) DBNull.Value, DbType.AnsiString, (AccountCode == null ? 1 : AccountCode.Length), upr.Login, DbType.AnsiString, upr.Login.Length, id.HasValue ? (object) id : DBNull.Value, DbType.Int32, (id.HasValue ? 4 : 1) );
            return true;
        }
        
        /// <summary>
        /// Deletes the row whose Id equals id, first rewriting it through Update within the same
        /// transaction.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // czyTrans is true only when this call started the transaction; if a caller already
            // has one open, commit, rollback and closing the connection are left to that caller.
            bool czyTrans = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Stamps the row with the current login and server time before deleting it; when
                // this call owns the transaction, a failed delete rolls the stamp back too.
                Update();
                baza.PolBezW("delete from XBialeKontaRaport where Id=@0 ", id.HasValue ? (object) id : DBNull.Value, DbType.Int32, (id.HasValue ? 4 : 1) );
                if (czyTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czyTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }
        
        /// <summary>
        /// Builds an object column by column, each in its own try, so a missing column or
        /// unparsable value leaves only that field at its default: a row without DataCzas keeps
        /// dataCzas at DateTime.MinValue, while SQL NULL gives null. The outer catch returns null.
        /// </summary>
        static public XBialeKontaRaport DataRow2XBialeKontaRaport(DataRow dr)
        {
            try
            {
                XBialeKontaRaport x = new XBialeKontaRaport();
                try   { x.id = dr.IsNull("Id") ? null : (int?) int.Parse( dr["Id"].ToString() ); } catch {}
                // Dates go through ToString and DateTime.Parse, so they round-trip through the
                // current culture's format.
                try   { x.data = dr.IsNull("Data") ? null : (DateTime?) DateTime.Parse( dr["Data"].ToString() ); } catch {}
                try   { x.nIP = dr.IsNull("NIP") ? null : dr["NIP"].ToString(); } catch {}
                try   { x.kontoBankowe = dr.IsNull("KontoBankowe") ? null : dr["KontoBankowe"].ToString(); } catch {}
                try   { x.wynikSprawdzenia = dr.IsNull("WynikSprawdzenia") ? null : dr["WynikSprawdzenia"].ToString(); } catch {}
                try   { x.dataSprawdzenia = dr.IsNull("DataSprawdzenia") ? null : (DateTime?) DateTime.Parse( dr["DataSprawdzenia"].ToString() ); } catch {}
                try   { x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); } catch {}
                try   { x.AccountCode = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString(); } catch {}
                try   { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
                try   { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?) DateTime.Parse( dr["DataCzas"].ToString() ); } catch {}
                return x;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Linear scan for the row whose Id text equals x.id's text; -1 when x is null or nothing
        /// matches. A null id renders as an empty string, as does a DBNull Id, so it matches the
        /// first row with no Id.
        /// </summary>
        static public int FindRowIndex(XBialeKontaRaport x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i]["Id"].ToString() != x.id.ToString() ) i++;
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else return -1;
            }
            else
            {
                return -1;
            }
        }

      	/// <summary>
      	/// Returns the first row whose named column, compared as text with case-sensitive ordinal
      	/// equality, equals wartKolumny, or null when none does; an unknown column name throws
      	/// inside the try and also yields null.
      	/// </summary>
      	static public XBialeKontaRaport FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try {
            int i = 0;
            while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
            if (i != dt.Rows.Count)
            {
                return DataRow2XBialeKontaRaport(dt.Rows[i]);
            }
            else return null;
			} catch {
                return null;
            }
        }
        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The interface members ignore the key and return fixed values: null here, then false, an
        /// empty description and an empty key.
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
        /// Fills ds with all columns of rows whose Data equals the given value exactly, time part
        /// included; unlike GetAll it sets no primary key.
        /// </summary>
        static public DataSet DajWszysktoDlaDatyDaty(DateTime data, DataSet ds)
        {
            string sql = @"SELECT	*
FROM	XBialeKontaRaport
WHERE	Data = @0";

            baza.PolDajDS_DA(sql, "XBialeKontaRaport", ds, data, DbType.DateTime, 4);
            return ds;
        }

        /// <summary>
        /// Fills the typed DSXBialeKontaRaport with rows matching the given filters; each filter
        /// left blank is switched off.
        /// </summary>
        static public void DajWszystkoDlaFiltrow(string sySlow, string syKth, string nip, string konto, DateTime? dataOd, DateTime? dataDo, DSXBialeKontaRaport ds)
        {
            // Blank or whitespace values become null, which the SQL treats as no filter through
            // its @n IS NULL tests.
            if(string.IsNullOrWhiteSpace(sySlow))
            {
                sySlow = null;
            }
            
            if (string.IsNullOrWhiteSpace(syKth))
            {
                syKth = null;
            }

            if (string.IsNullOrWhiteSpace(nip))
            {
                nip = null;
            }
            else
            {
                // Dashes are stripped before the exact comparison, e.g. 123-456-78-90 becomes
                // 1234567890.
                nip = nip.Replace("-", "");
            }

            if (string.IsNullOrWhiteSpace(konto))
            {
                konto = null;
            }
            else
            {
                // Account numbers lose both dashes and spaces before the exact comparison.
                konto = konto.Replace("-", "").Replace(" ", "");
            }

            // SySlow and SyKth filter only when both are given; one alone is ignored. The left
            // join adds the XSlKth short name as CustNazwaKth and keeps rows without a match. The
            // last clause drops rows whose Nip and account are both blank; NULL in both also fails
            // it, since REPLACE of NULL is NULL.
            string sql = @"SELECT	BK.*, Kth.NaSkrKth AS CustNazwaKth
FROM	XBialeKontaRaport BK
LEFT OUTER JOIN XSlKth Kth
	ON	Kth.SySlow = BK.SySlow
	AND	Kth.SyKth = BK.SyKth
WHERE	(@0 IS NULL OR @1 IS NULL OR (BK.SySlow = @0 AND BK.SyKth = @1))
	AND	(@2 IS NULL OR BK.NIP = @2)
	AND	(@3 IS NULL OR BK.KontoBankowe = @3)
	AND (@4 IS NULL OR BK.Data >= @4)
	AND (@5 IS NULL OR BK.Data <= @5)
    AND (REPLACE(BK.NIP, ' ', '') <> ''
        OR REPLACE(BK.KontoBankowe, ' ', '') <> '')";

            // dataOd is cut to midnight and dataDo moved to the last second of its day, so a
            // dataDo of 14:30 covers rows up to 23:59:59 that day; a null date sends DBNull and
            // switches that bound off.
            baza.PolDajDS_DA(sql, "XBialeKontaRaport", ds, sySlow != null ? sySlow : (object) DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                syKth != null ? syKth : (object) DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
                nip != null ? nip : (object) DBNull.Value, DbType.AnsiString, nip == null ? 1 : nip.Length,
                konto != null ? konto : (object) DBNull.Value, DbType.AnsiString, konto == null ? 1 : konto.Length,
                dataOd.HasValue ? dataOd.Value.Date : (object) DBNull.Value, DbType.DateTime, dataOd.HasValue ? 4 : 1,
                dataDo.HasValue
                    ? dataDo.Value.Date.AddDays(1).AddSeconds(-1)
                    : (object) DBNull.Value, DbType.DateTime,
                dataDo.HasValue ? 4 : 1);

        }

        /// <summary>
        /// Returns each distinct Data, Nip, account and result combination for the exact date,
        /// ordered by Nip then account; the array is empty when nothing matches.
        /// </summary>
        static public XBialeKontaKontoWynik[] DajWynikiDlaDaty(DateTime data)
        {
            string sql = @"SELECT	DISTINCT Data, NIP, KontoBankowe, WynikSprawdzenia
FROM	XBialeKontaRaport
WHERE	Data = @0
ORDER BY Data, NIP, KontoBankowe";

            List<XBialeKontaKontoWynik> items = new List<XBialeKontaKontoWynik>();

            using (IDataReader reader = baza.PolDajDataReader(sql, data, DbType.DateTime, 4))
            {
                while (reader.Read())
                {
                    // Data is read without a null check because the WHERE clause only admits rows
                    // where it equals the parameter.
                    XBialeKontaKontoWynik item = new XBialeKontaKontoWynik
                    {
                        Data = reader.GetDateTime(0),
                        Nip = reader.IsDBNull(1) ? null : reader.GetString(1),
                        KontoBakowe = reader.IsDBNull(2) ? null : reader.GetString(2),
                        WynikSprawdzenia = reader.IsDBNull(3) ? null : reader.GetString(3)
                    };
                    items.Add(item);
                }
            }

            return items.ToArray();
        }

        /// <summary>
        /// Returns the latest check by DataSprawdzenia for one date, Nip and account, or null when
        /// there is none. nip and konto must be non-null, since their Length is passed as the
        /// parameter size.
        /// </summary>
        static public XBialeKontaKontoWynik DajWynikiDlaDatyNipKonto(DateTime data, string nip, string konto)
        {
            string sql = @"SELECT	TOP(1) Data, NIP, KontoBankowe, WynikSprawdzenia
FROM	XBialeKontaRaport
WHERE	Data = @0
    AND NIP = @1
    AND KontoBankowe = @2
ORDER BY DataSprawdzenia DESC";

            XBialeKontaKontoWynik item = null;

            using (IDataReader reader = baza.PolDajDataReader(sql, data, DbType.DateTime, 4, nip, DbType.AnsiString, nip.Length, konto, DbType.AnsiString, konto.Length))
            {
                if (reader.Read())
                {
                    // Nip and account need no null check: rows pass the WHERE clause only when
                    // both equal non-null parameters.
                    item = new XBialeKontaKontoWynik
                    {
                        Data = reader.GetDateTime(0),
                        Nip = reader.GetString(1),
                        KontoBakowe = reader.GetString(2),
                        WynikSprawdzenia = reader.IsDBNull(3) ? null : reader.GetString(3)
                    };
                }
            }

            return item;
        }
    }
}
