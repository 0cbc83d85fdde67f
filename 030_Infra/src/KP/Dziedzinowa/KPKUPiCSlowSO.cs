/*
 * Reads and writes rows of the KPKUPiCSlowSO table, which is keyed by period, record number,
 * contract type, contract number, dictionary symbol, change date and code, and maps them to and
 * from objects of this class. The static baza and upr are shared by every database method, so
 * SetBaza and SetUprawnienia must run before any query. Single-row reads go through
 * DataRow2KPKUPiCSlowSO. Writes stamp the login from upr and the server time. Usun runs Modyfikuj
 * and a delete in one transaction. Further helpers search loaded DataTables, build a contract
 * listing joined with other tables, and copy a whole period into a new one.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPKUPiCSlowSO : IKlasaDziedzinowa
    {
        /// <summary>
        /// Seven fields (okresO, nrEwid, typUmowy, nrUmowy, sySlow, dataZmiany, kod) together form
        /// the row key used by every where clause and by the DataSet primary key.
        /// </summary>
        public int? okresO, nrEwid;
        public char? typUmowy;
        public string nrUmowy;
        public string sySlow;
        public DateTime? dataZmiany;
        public string kod;
        public char? podstDodat;
        public DateTime? dataWaznosci;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Every query method dereferences this without a check, so it must be assigned through
        /// SetBaza before first use.
        /// </summary>
        static DostepBd baza;                   // Baza danych
        /// <summary>
        /// Dopisz, Modyfikuj and Usun read upr.Login to fill Oper, so this must be set through
        /// SetUprawnienia before any write.
        /// </summary>
        static Uprawnienia upr; // Uprawnienia do obsługi

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        //----------------------------------------------------
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        //----------------------------------------------------
        public KPKUPiCSlowSO(int? okresO, int? nrEwid, char? typUmowy, string nrUmowy, string sySlow, DateTime? dataZmiany,
            string kod, char podstDodat, DateTime? dataWaznosci, string oper, DateTime? dataCzas)
        {
            // The podstDodat parameter is a plain char, so an object built here always has
            // PodstDodat set; only the parameterless constructor leaves it null.
            this.okresO = okresO;
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.sySlow = sySlow;
            this.dataZmiany = dataZmiany;
            this.kod = kod;
            this.podstDodat = podstDodat;
            this.dataWaznosci = dataWaznosci;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        //----------------------------------------------------
        public KPKUPiCSlowSO()
        {
        }

        //----------------------------------------------------
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row into a table named KPKUPiCSlowSO inside the caller's DataSet and
            // returns that same DataSet; DataWaznosci is not among the selected columns.
            baza.PolDajDS_DA("select okresO, nrEwid, typUmowy, nrUmowy, sySlow, dataZmiany, podstDodat, kod, oper, "
                + "dataCzas from KPKUPiCSlowSO", "KPKUPiCSlowSO", ds);

            // Column lookups by name fall back to a case-insensitive match, so "OkresO" finds the
            // selected okresO column; setting the key fails if the loaded rows repeat a key.
            ds.Tables["KPKUPiCSlowSO"].PrimaryKey =
                new DataColumn[] {
                    ds.Tables["KPKUPiCSlowSO"].Columns["OkresO"],
                    ds.Tables["KPKUPiCSlowSO"].Columns["NrEwid"],
                    ds.Tables["KPKUPiCSlowSO"].Columns["TypUmowy"],
                    ds.Tables["KPKUPiCSlowSO"].Columns["NrUmowy"],
                    ds.Tables["KPKUPiCSlowSO"].Columns["SySlow"],
                    ds.Tables["KPKUPiCSlowSO"].Columns["DataZmiany"],
                    ds.Tables["KPKUPiCSlowSO"].Columns["Kod"]
                    };

            return ds;
        }

        //----------------------------------------------------
        public static KPKUPiCSlowSO DajObiekt(int? okresO, int? nrEwid, char? typUmowy, string nrUmowy, string sySlow,
            DateTime? dataZmiany, string kod)
        {
            // Each parameter is passed as a triple of value, DbType and size: a null becomes
            // DBNull with size 1, Int16 gets size 2, Int32 and DateTime get size 4, and strings
            // use their length, e.g. nrUmowy "A/12" gives size 4. Under standard SQL comparison, a
            // key part compared with NULL matches nothing, so any null argument yields no row.
            DataTable dt = baza.PolDajDT_DA("select okresO, nrEwid, typUmowy, nrUmowy, sySlow, dataZmiany, kod, podstDodat, "
                + "dataWaznosci, oper, dataCzas from KPKUPiCSlowSO"
                + " where OkresO=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 AND SySlow=@4 AND DataZmiany=@5 AND Kod=@6",
                okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2,
                nrEwid == null ? (object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4,
                typUmowy == null ? (object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, 
                nrUmowy == null ? (object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                dataZmiany == null ? (object)DBNull.Value : dataZmiany, 
                System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4, kod == null ? (object)DBNull.Value : kod, System.Data.DbType.AnsiString, 
                kod == null ? 1 : kod.Length);

            KPKUPiCSlowSO pKod = null;
            // When no row matches, the method returns null. Otherwise only the first row is
            // converted, since a full key identifies at most one row.
            if (dt.Rows.Count > 0)
            {
                pKod = DataRow2KPKUPiCSlowSO(dt.Rows[0]);
            }

            return pKod;
        }

        public static bool CzyIstnieje(int? okresO, int? nrEwid, char? typUmowy, string nrUmowy, string sySlow, DateTime? dataZmiany,
            string kod)
        {
            // Counts rows matching all seven key parts, bound as in DajObiekt, and reports true
            // for any count above zero.
            return
                baza.PolDajInt("select count(*) from KPKUPiCSlowSO where OkresO=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 AND SySlow=@4 AND DataZmiany=@5 AND Kod=@6",
                okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2,
                nrEwid == null ? (object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4,
                typUmowy == null ? (object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1,
                nrUmowy == null ? (object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                dataZmiany == null ? (object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4, 
                kod == null ? (object)DBNull.Value : kod, System.Data.DbType.AnsiString, 
                kod == null ? 1 : kod.Length) > 0 ;
        }

        //----------------------------------------------------
        public bool Dopisz()
        {
            // Oper is taken from the current login rather than from the oper field, and DataCzas
            // comes from the server's GetDate(), so the object's own dataCzas is never written.
            baza.PolBezW("insert into KPKUPiCSlowSO(OkresO, NrEwid, TypUmowy, NrUmowy, SySlow, DataZmiany, Kod, PodstDodat, DataWaznosci, "
                    + "Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
                    okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2,
                    nrEwid == null ? (object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4,
                    typUmowy == null ? (object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1,
                    nrUmowy == null ? (object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                    sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                    dataZmiany == null ? (object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4,
                    kod == null ? (object)DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length,
                    podstDodat == null ? (object)DBNull.Value : podstDodat, System.Data.DbType.StringFixedLength, podstDodat == null ? 1 : 1,
                    dataWaznosci == null ? (object)DBNull.Value : dataWaznosci, System.Data.DbType.DateTime, dataWaznosci == null ? 1 : 4,
                    upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            // The result is true whenever PolBezW returns; a database failure surfaces only as an
            // exception from that call.
            return true;
        }

        //----------------------------------------------------
        public bool Modyfikuj()
        {
            // Parameters @0–@9 supply the new values and @10–@16 repeat the same key fields for
            // the where clause. Because both come from the current fields, the key columns are
            // written back unchanged and only PodstDodat, DataWaznosci, Oper and DataCzas actually
            // change, which means a key cannot be altered through this method.
            baza.PolBezW("update KPKUPiCSlowSO set OkresO=@0, NrEwid=@1, TypUmowy=@2, NrUmowy=@3, SySlow=@4, DataZmiany=@5, "
                    + "Kod=@6, PodstDodat=@7, DataWaznosci=@8, Oper=@9, DataCzas=GetDate()"
                    + " where OkresO=@10 and NrEwid=@11 and TypUmowy=@12 and NrUmowy=@13 and SySlow=@14 and DataZmiany=@15 and Kod=@16",
                    okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2,
                    nrEwid == null ? (object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4,
                    typUmowy == null ? (object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1,
                    nrUmowy == null ? (object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                    sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                    dataZmiany == null ? (object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4,
                    kod == null ? (object)DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length,
                    podstDodat == null ? (object)DBNull.Value : podstDodat, System.Data.DbType.StringFixedLength, podstDodat == null ? 1 : 1,
                    dataWaznosci == null ? (object)DBNull.Value : dataWaznosci, System.Data.DbType.DateTime, dataWaznosci == null ? 1 : 4,
                    upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                    okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2,
                    nrEwid == null ? (object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4,
                    typUmowy == null ? (object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1,
                    nrUmowy == null ? (object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                    sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                    dataZmiany == null ? (object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4,
                    kod == null ? (object)DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length);
            return true;
        }

        //----------------------------------------------------
        public bool Usun()
        {
            // Only when OtworzTransakcje reports true does this method commit or roll back and
            // close the connection; when it reports false, both are left untouched.
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();

            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first, in the same transaction, so the row carries the current
                // login and server time just before it is deleted.
                Modyfikuj();
                baza.PolBezW("delete from KPKUPiCSlowSO where OkresO=@0 and NrEwid=@1 and TypUmowy=@2 and NrUmowy=@3 and "
                        + "SySlow=@4 and DataZmiany=@5 and Kod=@6 ",
                        okresO == null ? (object)DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2,
                        nrEwid == null ? (object)DBNull.Value : nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4,
                        typUmowy == null ? (object)DBNull.Value : typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1,
                        nrUmowy == null ? (object)DBNull.Value : nrUmowy, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                        sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                        dataZmiany == null ? (object)DBNull.Value : dataZmiany, System.Data.DbType.DateTime, dataZmiany == null ? 1 : 4,
                        kod == null ? (object)DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length);
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // A failure in either the update or the delete rolls back both before the
                // exception is rethrown.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        //----------------------------------------------------
        public static KPKUPiCSlowSO DataRow2KPKUPiCSlowSO(DataRow dr)
        {
            try
            {
                KPKUPiCSlowSO pKod = new KPKUPiCSlowSO();
                // Each column sits in its own try, so a missing column or an unparsable value
                // leaves only that field null while the rest still load. Numbers and dates are
                // parsed from their string form, which relies on the current culture for
                // DateTime.Parse.
                try { pKod.okresO = dr.IsNull("OkresO") ? null : (int?)int.Parse(dr["OkresO"].ToString()); }
                catch { }
                try { pKod.nrEwid = dr.IsNull("NrEwid") ? null : (int?)int.Parse(dr["NrEwid"].ToString()); }
                catch { }
                // Only the first character of the stored value is kept; an empty string throws on
                // [0], is caught, and leaves typUmowy null.
                try { pKod.typUmowy = dr.IsNull("TypUmowy") ? null : (char?)dr["TypUmowy"].ToString()[0]; }
                catch { }
                try { pKod.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
                catch { }
                try { pKod.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); }
                catch { }
                try { pKod.dataZmiany = dr.IsNull("DataZmiany") ? null : (DateTime?)DateTime.Parse(dr["DataZmiany"].ToString()); }
                catch { }
                try { pKod.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); }
                catch { }
                try { pKod.podstDodat = dr.IsNull("PodstDodat") ? null : (char?)dr["PodstDodat"].ToString()[0]; }
                catch { }
                try { pKod.dataWaznosci = dr.IsNull("DataWaznosci") ? null : (DateTime?)DateTime.Parse(dr["DataWaznosci"].ToString()); }
                catch { }
                try { pKod.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { pKod.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return pKod;
            }
            catch
            {
                // Reached only if creating the object itself fails, since every field error is
                // already swallowed above.
                return null;
            }
        }

        //----------------------------------------------------
        public static int SzukajPozWDT(KPKUPiCSlowSO x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Rows are matched by comparing string forms: a null int? or char? gives "" and a
                // null nrUmowy is compared as "". Dates match only when both sides format
                // identically under the current culture.
                while (i < dt.Rows.Count && !(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString()
                    && dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString()
                    && dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString()
                    && dt.Rows[i]["NrUmowy"].ToString() == (x.nrUmowy ?? "")
                    && dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString()
                    && dt.Rows[i]["DataZmiany"].ToString() == x.dataZmiany.ToString()
                    && dt.Rows[i]["Kod"].ToString() == x.kod.ToString()))
                {
                    ++i;
                }

                // Returns the index of the first match, e.g. 2 when the third row fits, or -1 when
                // the loop ran past the last row.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            else
            { return -1; }
        }

        //----------------------------------------------------
        public static KPKUPiCSlowSO SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Compares the string form of one named column with wartKolumny and stops at the
                // first equal row; a DBNull cell has the string form "", so an empty wartKolumny
                // finds it.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    ++i;
                }

                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return DataRow2KPKUPiCSlowSO(dt.Rows[i]);
                }
            }
            catch
            {
                // An unknown column name throws inside the loop and ends up here, giving the same
                // null as "not found".
                return null;
            }
        }
        //----------------------------------------------------
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }
        //----------------------------------------------------
        public bool I_SprawdzPoprawnosc(string klucz)

        {
            return false;
        }
        //----------------------------------------------------
        public string I_PobierzOpis(string klucz)

        {
            return "";
        }
        //----------------------------------------------------
        public string I_DajKlucz()
        {
            return "";
        }

        public static DataSet DajUmowyXSlowSO(DataSet ds, int okreso, string pSySlow, DateTime dataZmiany, bool tylkoTypUmowy1, bool tylkoBrakujace, bool wszystkie) {
            // The name column is built from surname and first name, adding the second name only
            // when it is not empty. Because XKOP and KPKHP sit in the comma join, a contract
            // without an XKOP row of symbol 'XKP', or without a qualifying KPKHP row, drops out
            // entirely. The KPKHP row chosen is the latest one of type 'U' or 'A' dated no later
            // than the joined entry, or the latest overall when no entry was joined.
            baza.PolDajDS_DA ($@"
select 
        kp.NrEwid,
        kp.TypUmowy,
        kp.NrUmowy,
        kp.KodUmowy,
        kp.DataUmowyOd, 
        kp.PodstDodat,
        xk.Nazwisko+' '+xk.Imie1+case xk.Imie2 when '' then '' else ' '+xk.Imie2 end as ImieNazwisko,
        so.DataZmiany as DataZmianySO,
        so.SySlow, 
        so.Kod as KodSO, 
        xs.NazwaSkr as NazwaSkrSO,
        kpk.DataZmiany as DataZmianyKPK,
        kpk.Komorka,
        kpk.StanowPr
    from
		KPKUPiC kp
			LEFT OUTER JOIN KPKUPiCSlowSO so
			ON
                so.SySlow=@1 
                and so.OkresO = @2
				and kp.NrEwid=so.NrEwid
				and kp.TypUmowy=so.TypUmowy
				and kp.NrUmowy=so.NrUmowy{(wszystkie?"":@"
				and so.DataZmiany=(select 
						MAX(soMax.DataZmiany) 
                    from 
                        KPKUPiCSlowSO soMax 
                    where 
                        soMax.OkresO=so.OkresO and
                        soMax.NrEwid=so.NrEwid and
                        soMax.TypUmowy=so.TypUmowy and
                        soMax.SySlow=so.SySlow and
                        soMax.NrUmowy=so.NrUmowy) ")}
				LEFT OUTER JOIN XSlowSO xs
				ON
					xs.SySlow=so.SySlow and
					xs.OkresO=so.OkresO and
                    xs.Kod=so.Kod,
        XKOP xk,
        KPKHP kpk
    where 
        xk.NrEwid=kp.NrEwid
        and xk.SySlow='XKP'
        and kpk.DataZmiany=(select 
                            MAX(kpkMax.DataZmiany) 
                        from 
                            KPKHP kpkMax 
                        where 
                            kpkMax.NrEwid=kp.NrEwid 
                            and kpkmax.TypUmowy=kp.TypUmowy 
                            and kpkmax.NrUmowy=kp.NrUmowy 
                            and kpkmax.TypZmiany IN ('U', 'A')
                            and (so.DataZmiany IS NULL 
								OR kpkmax.DataZmiany<=so.DataZmiany))
        and kpk.NrEwid=kp.NrEwid
        and kpk.TypUmowy=kp.TypUmowy
        and kpk.NrUmowy=kp.NrUmowy
        and kp.TypUmowy{(tylkoTypUmowy1?"='1'":"<>1")}
        and (kp.DataZakoncz IS null or kp.DataZakoncz>@0){(tylkoBrakujace?" and so.DataZmiany is null":"")}" 
                , "KPKUPiCSlowSO", ds , 
                dataZmiany, DbType.DateTime, 4,
                pSySlow, DbType.AnsiString, pSySlow.Length,
                okreso, DbType.Int16, 2);
                // The same DataSet passed in is returned, now holding the query result.
                return ds;
        }

        public static int KopiujTabeleDoNowegoOkresu (Uprawnienia upr, int okres, int popOkres) {
            string sql = @"INSERT INTO KPKUPiCSlowSO (OkresO, NrEwid, TypUmowy, NrUmowy, SySlow, DataZmiany, Kod, PodstDodat, DataWaznosci, Oper, DataCzas)
SELECT	@0, t1.NrEwid, t1.TypUmowy, t1.NrUmowy, t1.SySlow, t1.DataZmiany, t1.Kod, t1.PodstDodat, t1.DataWaznosci, @1, GETDATE()
FROM	KPKUPiCSlowSO t1
LEFT OUTER JOIN	KPKUPiCSlowSO t2
	ON	t1.OkresO = @2
	AND t2.OkresO = @0
	AND t1.NrEwid = t2.NrEwid
	AND	t1.TypUmowy = t2.TypUmowy
	AND	t1.NrUmowy = t2.NrUmowy
	AND	t1.SySlow = t2.SySlow
	AND t1.DataZmiany = t2.DataZmiany
	AND	t1.Kod = t2.Kod
WHERE	t1.OkresO = @2 
	AND t2.OkresO IS NULL;
SELECT @@ROWCOUNT";
            return baza.PolDajInt (sql, okres, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, 2);
        }
    
    /// <summary>
    /// Returns true when at least one row belongs to period okresO; unlike the other methods, the
    /// period is bound here as Int32 with size 4.
    /// </summary>
    public static bool CzyIstniejaWierszeWOkresie (int okresO) {
        string sql = @"SELECT	COUNT(*)
FROM	KPKUPiCSlowSO
WHERE	OkresO = @0";
        return baza.PolDajInt (sql, okresO, DbType.Int32, 4) >0;
    }
    }
}
