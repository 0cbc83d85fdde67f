/*
 * Maps rows of the KPKUPiCStKosz table to objects and back, using a static DostepBd and
 * Uprawnienia that SetBaza and SetUprawnienia must supply before any other call. A row is
 * identified by five columns (NrEwid, TypUmowy, NrUmowy, OkresO, DataZmiany). The static readers
 * fill a DataSet or DataTable and turn rows into objects through DataRow2KPKUPiCStKosz. The
 * instance methods insert, update or delete the row matching the object's own key, stamping it
 * with the current login and server time. Two further queries return the latest cost row up to a
 * date and a report joining contracts with their cost rows, names and position history.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPKUPiCStKosz : IKlasaDziedzinowa
    {

        /// <summary>
        /// nrEwid, typUmowy, nrUmowy, okresO and dataZmiany form the five-part key used by every
        /// WHERE clause and by the DataSet primary key; the remaining fields are the row's payload.
        /// </summary>
        public int? nrEwid;
        public char? typUmowy;
        public string nrUmowy;
        public int? okresO;
        public DateTime? dataZmiany;
        public string kontoKosztow;
        public string syZak;
        public string syStan;
        public string syZlec;
        /// <summary>
        /// Dopisz and Modyfikuj ignore oper and dataCzas: the row always gets upr.Login and the
        /// server's GetDate().
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances; every data method dereferences these, so both setters must run
        /// first.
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

        public KPKUPiCStKosz(int? nrEwid, char? typUmowy, string nrUmowy,
        int? okresO, DateTime? dataZmiany, string kontoKosztow, string syZak, string syStan,
        string syZlec, string oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.okresO = okresO;
            this.dataZmiany = dataZmiany;
            this.kontoKosztow = kontoKosztow;
            this.syZak = syZak;
            this.syStan = syStan;
            this.syZlec = syZlec;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2KPKUPiCStKosz fills it afterwards.
        /// </summary>
        public KPKUPiCStKosz()
        {

        }

        public static DataSet DajWszystko(DataSet ds)
        {

            baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, okresO, dataZmiany, kontoKosztow, syZak, syStan, syZlec, oper, dataCzas from KPKUPiCStKosz", "KPKUPiCStKosz", ds);
            // The SELECT names columns in lower camel case, and the lookups by "NrEwid" and the
            // others still resolve because DataColumnCollection falls back to a case-insensitive
            // match. ADO.NET rejects the key if the loaded rows repeat a key combination.
            ds.Tables["KPKUPiCStKosz"].PrimaryKey = new DataColumn[] {ds.Tables["KPKUPiCStKosz"].Columns["NrEwid"], ds.Tables["KPKUPiCStKosz"].Columns["TypUmowy"], ds.Tables["KPKUPiCStKosz"].Columns["NrUmowy"], ds.Tables["KPKUPiCStKosz"].Columns["OkresO"], ds.Tables["KPKUPiCStKosz"].Columns["DataZmiany"]};

            return ds;

        }

        public static KPKUPiCStKosz DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy,
        int? okresO, DateTime? dataZmiany)
        {

            // Parameters go as flat triples of value, DbType and size. A null part becomes DBNull
            // with size 1. Otherwise the size is the type width (Int32 4, Int16 2) or the string
            // length. Under SQL Server's default ANSI_NULLS, a null key part matches no row.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, okresO, dataZmiany, kontoKosztow, syZak, syStan, syZlec, oper, dataCzas from KPKUPiCStKosz where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND OkresO=@3 AND DataZmiany=@4", new object[] { !nrEwid.HasValue ? (object)DBNull.Value : nrEwid, DbType.Int32, !nrEwid.HasValue ? 1 : 4, !typUmowy.HasValue ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1, nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy != null ? nrUmowy.Length : 1), !okresO.HasValue ? (object)DBNull.Value : okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !dataZmiany.HasValue ? (object)DBNull.Value : dataZmiany, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4 });
            KPKUPiCStKosz x = null;
            // Only the first row is used; no match yields null.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2KPKUPiCStKosz(dt.Rows[0]);
            }

            return x;
        }

        public static bool CzyIstnieje(int? nrEwid, char? typUmowy, string nrUmowy,
        int? okresO, DateTime? dataZmiany)
        {

            // True when at least one row carries the full key; the same null rule as in DajObiekt
            // applies.
            return baza.PolDajInt("select count(*) from KPKUPiCStKosz where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND OkresO=@3 AND DataZmiany=@4", new object[] { !nrEwid.HasValue ? (object)DBNull.Value : nrEwid, DbType.Int32, !nrEwid.HasValue ? 1 : 4, !typUmowy.HasValue ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1, nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy != null ? nrUmowy.Length : 1), !okresO.HasValue ? (object)DBNull.Value : okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !dataZmiany.HasValue ? (object)DBNull.Value : dataZmiany, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4 }) > 0;

        }
        public Boolean Dopisz()
        {

            // upr.Login must be non-null, since its Length sets the parameter size.
            baza.PolBezW("insert into KPKUPiCStKosz(NrEwid, TypUmowy, NrUmowy, OkresO, DataZmiany, KontoKosztow, SyZak, SyStan, SyZlec, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())", new object[] { !nrEwid.HasValue ? (object)DBNull.Value : nrEwid, DbType.Int32, !nrEwid.HasValue ? 1 : 4, !typUmowy.HasValue ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1, nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy != null ? nrUmowy.Length : 1), !okresO.HasValue ? (object)DBNull.Value : okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !dataZmiany.HasValue ? (object)DBNull.Value : dataZmiany, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, kontoKosztow ?? (object)DBNull.Value, DbType.AnsiString, (kontoKosztow != null ? kontoKosztow.Length : 1), syZak ?? (object)DBNull.Value, DbType.AnsiString, (syZak != null ? syZak.Length : 1), syStan ?? (object)DBNull.Value, DbType.AnsiString, (syStan != null ? syStan.Length : 1), syZlec ?? (object)DBNull.Value, DbType.AnsiString, (syZlec != null ? syZlec.Length : 1), upr.Login, DbType.AnsiString, upr.Login.Length });

            // Returns true unconditionally; the result does not say whether a row was written.
            return true;
        }

        public Boolean Modyfikuj()
        {

            // The SET key values are the same fields as the WHERE key, so a matched row keeps its
            // key. If no row matches, nothing changes and the method still returns true.
            baza.PolBezW("update KPKUPiCStKosz set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, OkresO=@3, DataZmiany=@4, KontoKosztow=@5, SyZak=@6, SyStan=@7, SyZlec=@8, Oper=@9, DataCzas=GetDate() where NrEwid=@10 and TypUmowy=@11 and NrUmowy=@12 and OkresO=@13 and DataZmiany=@14", new object[] { !nrEwid.HasValue ? (object)DBNull.Value : nrEwid, DbType.Int32, !nrEwid.HasValue ? 1 : 4, !typUmowy.HasValue ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1, nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy != null ? nrUmowy.Length : 1), !okresO.HasValue ? (object)DBNull.Value : okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !dataZmiany.HasValue ? (object)DBNull.Value : dataZmiany, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4, kontoKosztow ?? (object)DBNull.Value, DbType.AnsiString, (kontoKosztow != null ? kontoKosztow.Length : 1), syZak ?? (object)DBNull.Value, DbType.AnsiString, (syZak != null ? syZak.Length : 1), syStan ?? (object)DBNull.Value, DbType.AnsiString, (syStan != null ? syStan.Length : 1), syZlec ?? (object)DBNull.Value, DbType.AnsiString, (syZlec != null ? syZlec.Length : 1), upr.Login, DbType.AnsiString, upr.Login.Length, !nrEwid.HasValue ? (object)DBNull.Value : nrEwid, DbType.Int32, !nrEwid.HasValue ? 1 : 4, !typUmowy.HasValue ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1, nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy != null ? nrUmowy.Length : 1), !okresO.HasValue ? (object)DBNull.Value : okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !dataZmiany.HasValue ? (object)DBNull.Value : dataZmiany, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4 });

            return true;
        }

        public Boolean Usun()
        {

            baza.OtworzPolaczenie();
            // Commit, rollback and closing happen here only when OtworzTransakcje returns true;
            // otherwise the transaction and connection are left as they are.
            Boolean czyJest = baza.OtworzTransakcje();

            // These only update the in-memory object; the row itself receives the login and the
            // server time from Modyfikuj.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first, inside the same transaction, so the row carries the
                // deleting login and time at the moment it is removed.
                this.Modyfikuj();
                baza.PolBezW("delete from KPKUPiCStKosz where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and OkresO=@3 and DataZmiany=@4 ", new object[] { !nrEwid.HasValue ? (object)DBNull.Value : nrEwid, DbType.Int32, !nrEwid.HasValue ? 1 : 4, !typUmowy.HasValue ? (object)DBNull.Value : typUmowy, DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1, nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy != null ? nrUmowy.Length : 1), !okresO.HasValue ? (object)DBNull.Value : okresO, DbType.Int16, !okresO.HasValue ? 1 : 2, !dataZmiany.HasValue ? (object)DBNull.Value : dataZmiany, DbType.DateTime, !dataZmiany.HasValue ? 1 : 4 });

                if (czyJest)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }

            }
            catch (Exception ex)
            {
                // The update and the delete are rolled back together, and the exception is
                // rethrown.
                if (czyJest)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }

            return true;
        }

        public static KPKUPiCStKosz DataRow2KPKUPiCStKosz(DataRow dr)
        {

            try
            {
                KPKUPiCStKosz x = new KPKUPiCStKosz();

                // Each column is read in its own try, so a missing column or a bad value leaves
                // just that field null and the rest still load.
                try { x.nrEwid = !dr.IsNull("NrEwid") ? int.Parse(dr["NrEwid"].ToString()) : (int?)null; }
                catch { }
                // Keeps only the first character; an empty string throws inside the try and leaves
                // typUmowy null.
                try { x.typUmowy = !dr.IsNull("TypUmowy") ? dr["TypUmowy"].ToString()[0] : (char?)null; }
                catch { }
                try { x.nrUmowy = !dr.IsNull("NrUmowy") ? dr["NrUmowy"].ToString() : null; }
                catch { }
                try { x.okresO = !dr.IsNull("OkresO") ? int.Parse(dr["OkresO"].ToString()) : (int?)null; }
                catch { }
                // Dates round-trip through ToString and DateTime.Parse in the current culture.
                try { x.dataZmiany = !dr.IsNull("DataZmiany") ? DateTime.Parse(dr["DataZmiany"].ToString()) : (DateTime?)null; }
                catch { }
                try { x.kontoKosztow = !dr.IsNull("KontoKosztow") ? dr["KontoKosztow"].ToString() : null; }
                catch { }
                try { x.syZak = !dr.IsNull("SyZak") ? dr["SyZak"].ToString() : null; }
                catch { }
                try { x.syStan = !dr.IsNull("SyStan") ? dr["SyStan"].ToString() : null; }
                catch { }
                try { x.syZlec = !dr.IsNull("SyZlec") ? dr["SyZlec"].ToString() : null; }
                catch { }
                try { x.oper = !dr.IsNull("Oper") ? dr["Oper"].ToString() : null; }
                catch { }
                try { x.dataCzas = !dr.IsNull("DataCzas") ? DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null; }
                catch { }

                return x;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(KPKUPiCStKosz x, DataTable dt)
        {

            if (x != null)
            {
                int i;
                // Scans linearly for the first row whose five key columns match as strings. A null
                // int? gives "", the same as DBNull, and a null nrUmowy is compared as "". For
                // example, nrEwid 125 matches a cell whose text is "125". The date must format
                // identically on both sides.
                for (i = 0;
                i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString() || dt.Rows[i]["NrUmowy"].ToString() != (x.nrUmowy ?? "") || dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["DataZmiany"].ToString() != x.dataZmiany.ToString()); i++) ;
                // Returns the row index, or -1 when nothing matches or x is null.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        public static KPKUPiCStKosz SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                // Takes the first row whose column text equals wartKolumny exactly.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++)
                    ;

                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPKUPiCStKosz(dt.Rows[i]);
            }
            catch
            {
                // An unknown column name or any other failure yields null, the same as no match.
                return null;
            }
        }

        /// <summary>
        /// These four members return fixed values (null, false, "", "") whatever the key passed in.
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
        public static KPKUPiCStKosz DajObiektNajstarszyDoDaty(UmowaIdentyfikator umowaId, DateTime dataMax)
        {
            // The contract type is reduced to the first character of its code from DajKod.
            return DajObiektNajstarszyDoDaty(umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrUmowy, dataMax);
        }
        public static KPKUPiCStKosz DajObiektNajstarszyDoDaty(int nrEwid, char typUmowy, string nrUmowy, DateTime dataMax)
        {

            // TOP(1) with descending DataZmiany picks the most recent change on or before dataMax,
            // with OkresO not filtered. For example, with changes on days 10 and 40 and dataMax on
            // day 25, the day-10 row is returned.
            string sql = @"SELECT	TOP(1) *
FROM	KPKUPiCStKosz
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2
	AND	DataZmiany <= @3
ORDER BY DataZmiany DESC";

            // nrUmowy must be non-null, since its Length is read to size the parameter.
            DataTable dt = baza.PolDajDT_DA(sql,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                dataMax, DbType.DateTime, 4
                );
            KPKUPiCStKosz st = null;
            // No row before dataMax gives null.
            if (dt.Rows.Count == 1)
            {
                st = DataRow2KPKUPiCStKosz(dt.Rows[0]);
            }
            return st;
        }

        /// <summary>
        /// Fills table "KPKUPiCStKosz" in ds with one report row per contract. When wszystkie is
        /// true, a contract instead gets one row for each of its cost rows.
        /// </summary>
        public static DataSet DajUmowySTKosz(DataSet ds, DateTime dataZmiany, bool tylkoTypUmowy1, bool tylkoBrakujace, bool wszystkie)
        {


            // The SQL is built from the flags. Without wszystkie, only the cost row with the
            // highest DataZmiany joins. tylkoTypUmowy1 keeps TypUmowy '1' or excludes it.
            // tylkoBrakujace keeps contracts with no cost row. Only contracts not ended by
            // dataZmiany (@0) are kept. KPKHP is joined on the latest U or A entry dated no later
            // than the cost row, or the latest overall when there is none. Contracts without such
            // an entry, or without a name row for 'XKP', drop out. ImieNazwisko omits a blank
            // Imie2.
            baza.PolDajDS_DA(@"
select 
        kp.NrEwid,
        kp.TypUmowy,
        kp.NrUmowy,
        kp.KodUmowy,
        kp.DataUmowyOd,
        xk.Nazwisko+' '+xk.Imie1+case xk.Imie2 when '' then '' else ' '+xk.Imie2 end as ImieNazwisko,
        st.DataZmiany as DataZmianyST,
        st.KontoKosztow,
        st.SyZak + '/' + st.SyStan + ' - ' + xs.NaStan as KodNazwaStan,
        kpk.DataZmiany as DataZmianyKPK,
        kpk.Komorka,
        kpk.StanowPr
    from
		KPKUPiC kp
			LEFT OUTER JOIN KPKUPiCStKosz st
			ON
				kp.NrEwid=st.NrEwid
				and kp.TypUmowy=st.TypUmowy
				and kp.NrUmowy=st.NrUmowy" + 
				(wszystkie?"":@"
				and st.DataZmiany=(select 
						MAX(stMax.DataZmiany) 
                    from 
                        KPKUPiCStKosz stMax 
                    where 
                        stMax.NrEwid=st.NrEwid 
                        and stmax.TypUmowy=st.TypUmowy 
                        and stmax.NrUmowy=st.NrUmowy)") + @"
				LEFT OUTER JOIN XStanKosz xs
				ON
					xs.SyStan=st.SyStan
					and xs.OkresO=st.OkresO,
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
                            and (st.DataZmiany IS NULL 
								OR kpkmax.DataZmiany<=st.DataZmiany))
        and kpk.NrEwid=kp.NrEwid
        and kpk.TypUmowy=kp.TypUmowy
        and kpk.NrUmowy=kp.NrUmowy
        and kp.TypUmowy"+(tylkoTypUmowy1?"='1'":"<>1")+@"
        and (kp.DataZakoncz IS null or kp.DataZakoncz>@0)"
        + (tylkoBrakujace ? " and st.DataZmiany is null" : ""), "KPKUPiCStKosz", ds, dataZmiany, DbType.DateTime, 4);

            return ds;
        }
    }
}
