/*
 * Reads and writes rows of the CRMGrupyProduktow_XSlKth table, each keyed by sySlow, syKth and
 * kodGrupy and carrying a discount percentage. All queries go through a database handle, and all
 * writes take the login from a permissions object; both are held in static fields. SetBaza and
 * SetUprawnienia must therefore run before any other member touches the database. Rows come back
 * either as DataSets with a three-column primary key or as objects built by
 * DataRow2CRMGrupyProduktow_XSlKth. Usun chains Modyfikuj and a delete, closing the transaction
 * itself only when it opened one.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;

namespace CRM
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class CRMGrupyProduktow_XSlKth : Infra.Standardy.IKlasaDziedzinowa
    {
        public string sySlow;
        public string syKth;
        public string kodGrupy;
        public decimal? upustProcent;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and null until SetBaza runs, so any query made before that
        /// throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

		public static void SetBaza(DostepBd baza1) {
			baza = baza1;
		}
		
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) {
			upr = upr1;
		}
		
		public CRMGrupyProduktow_XSlKth(string sySlow, string syKth, string kodGrupy, decimal? upustProcent, string oper, DateTime? dataCzas) {
			this.sySlow = sySlow;
			this.syKth = syKth;
			this.kodGrupy = kodGrupy;
			this.upustProcent = upustProcent;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		
		public CRMGrupyProduktow_XSlKth() {
		}

		public static DataSet DajWszystko(DataSet ds) {
			baza.PolDajDS_DA("select sySlow, syKth, kodGrupy, upustProcent, oper, dataCzas from CRMGrupyProduktow_XSlKth", "CRMGrupyProduktow_XSlKth", ds);
			// Column lookup by name falls back to a case-insensitive match, so "SySlow" finds the
			// sySlow column the query returned. The key lets callers use Rows.Find with the three
			// key values.
			ds.Tables["CRMGrupyProduktow_XSlKth"].PrimaryKey = new DataColumn[] { ds.Tables["CRMGrupyProduktow_XSlKth"].Columns["SySlow"], ds.Tables["CRMGrupyProduktow_XSlKth"].Columns["SyKth"], ds.Tables["CRMGrupyProduktow_XSlKth"].Columns["KodGrupy"] };
			return ds;
		}
		
		public static CRMGrupyProduktow_XSlKth DajObiekt(string sySlow, string syKth, string kodGrupy) {
			// Each key part is passed as value, type and size. A null part becomes DBNull with
			// size 1, and an = comparison never matches NULL under standard SQL rules, so a null
			// key part yields no row and a null result.
			DataTable dt = baza.PolDajDT_DA("select sySlow, syKth, kodGrupy, upustProcent, oper, dataCzas from CRMGrupyProduktow_XSlKth where SySlow=@0 AND SyKth=@1 AND KodGrupy=@2", sySlow == null ? (object)System.DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKth == null ? (object)System.DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, kodGrupy == null ? (object)System.DBNull.Value : kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length);
			CRMGrupyProduktow_XSlKth crmGrupyProduktow_XSlKth = null;
			if (dt.Rows.Count > 0) {
				crmGrupyProduktow_XSlKth = DataRow2CRMGrupyProduktow_XSlKth(dt.Rows[0]);
			}
			return crmGrupyProduktow_XSlKth;
		}
		
		public static bool CzyIstnieje(string sySlow, string syKth, string kodGrupy) {
			// Null key parts behave as in DajObiekt, so a null part gives false.
			return baza.PolDajInt("select count(*) from CRMGrupyProduktow_XSlKth where SySlow=@0 AND SyKth=@1 AND KodGrupy=@2", sySlow == null ? (object)System.DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKth == null ? (object)System.DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, kodGrupy == null ? (object)System.DBNull.Value : kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length) > 0;
		}
		
		public bool Dopisz() {
			// Oper always comes from upr.Login and DataCzas from the server clock, so the object's
			// oper and dataCzas fields are ignored. The 6 and 4 passed to Paczka match the
			// decimal(6,4) cast in DajWszystkoNazwaGrupy.
			baza.PolBezW("insert into CRMGrupyProduktow_XSlKth(SySlow, SyKth, KodGrupy, UpustProcent, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", sySlow == null ? (object)System.DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKth == null ? (object)System.DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, kodGrupy == null ? (object)System.DBNull.Value : kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, new Paczka(upustProcent.HasValue ? (object)upustProcent : System.DBNull.Value, 6, 4), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}
		
		public bool Modyfikuj() {
			// The WHERE clause uses the same current field values as the SET clause, so the key
			// columns are rewritten with themselves and a key cannot be changed here.
			baza.PolBezW("update CRMGrupyProduktow_XSlKth set SySlow=@0, SyKth=@1, KodGrupy=@2, UpustProcent=@3, Oper=@4, DataCzas=GetDate() where SySlow=@5 and SyKth=@6 and KodGrupy=@7", sySlow == null ? (object)System.DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKth == null ? (object)System.DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, kodGrupy == null ? (object)System.DBNull.Value : kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, new Paczka(upustProcent.HasValue ? (object)upustProcent : System.DBNull.Value, 6, 4), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length, sySlow == null ? (object)System.DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKth == null ? (object)System.DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, kodGrupy == null ? (object)System.DBNull.Value : kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length);
			return true;
		}
		
		public bool Usun() {
			baza.OtworzPolaczenie();
			// Only when OtworzTransakcje returns true does this method close the transaction and
			// the connection itself; otherwise both stay open for the caller.
			bool transOtw = baza.OtworzTransakcje();
			// These assignments change only the in-memory object, since the SQL in Modyfikuj
			// stamps Oper and DataCzas from upr.Login and GetDate() itself.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try {
				// The update runs first so the row carries the deleting login and the server time
				// just before removal. If either statement throws, the catch rolls back when
				// transOtw is set.
				Modyfikuj();
				baza.PolBezW("delete from CRMGrupyProduktow_XSlKth where SySlow=@0 and SyKth=@1 and KodGrupy=@2 ", sySlow == null ? (object)System.DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKth == null ? (object)System.DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, kodGrupy == null ? (object)System.DBNull.Value : kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length);
				if (transOtw) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch (Exception e) {
				if (transOtw) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

        public static CRMGrupyProduktow_XSlKth DataRow2CRMGrupyProduktow_XSlKth(DataRow dr)
        {
            try
            {
                CRMGrupyProduktow_XSlKth crmGrupyProduktow_XSlKth = new CRMGrupyProduktow_XSlKth();

                // Each field is read in its own try, so a missing column or an unparsable value
                // leaves only that field null instead of failing the whole row.
                try { crmGrupyProduktow_XSlKth.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); } catch { }
                try { crmGrupyProduktow_XSlKth.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString(); } catch { }
                try { crmGrupyProduktow_XSlKth.kodGrupy = dr.IsNull("KodGrupy") ? null : dr["KodGrupy"].ToString(); } catch { }
                try { crmGrupyProduktow_XSlKth.upustProcent = dr.IsNull("UpustProcent") ? new decimal?() : decimal.Parse(dr["UpustProcent"].ToString()); } catch { }
                try { crmGrupyProduktow_XSlKth.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { crmGrupyProduktow_XSlKth.dataCzas = dr.IsNull("DataCzas") ? new DateTime?() : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return crmGrupyProduktow_XSlKth;
            }
            catch
            {
                return null;
            }
        }
        		
		public static int SzukajPozWDT(CRMGrupyProduktow_XSlKth x, DataTable dt) {
			// Scans for the first row whose three key cells, compared as text, equal x's fields.
			// With keys A/1/G1 and A/1/G2 and x at A/1/G2 it returns 1; a null x or no match
			// returns -1. A DBNull cell reads as "" and never equals a null field.
			if(x == null) return -1;
			int i = 0;
			while (i < dt.Rows.Count 
				&& !(dt.Rows[i]["SySlow"].ToString() == x.sySlow 
				&& dt.Rows[i]["SyKth"].ToString() == x.syKth 
				&& dt.Rows[i]["KodGrupy"].ToString() == x.kodGrupy)) i = i + 1;
			if (i != dt.Rows.Count)
				return i;
			else
				return -1;
		}
		
		/// <summary>
		/// An unknown column name throws inside the try and gives null, the same result as no
		/// match.
		/// </summary>
		public static CRMGrupyProduktow_XSlKth SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
			try {
				int i = 0;
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny ) i = i + 1;
				if (i == dt.Rows.Count) return null;
				return DataRow2CRMGrupyProduktow_XSlKth(dt.Rows[i]);
			} catch	{
				return null;
			}
		}

		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
			return null;
		}
		
		public bool I_SprawdzPoprawnosc(string klucz) {
			return false;
		}
		
		public string I_PobierzOpis(string klucz) {
			return "";
		}
		
		public string I_DajKlucz() {
			return "";
		}
 		/// <summary>
 		/// Builds one row per pairing of an XSlKth row with a product group, whether or not a
 		/// discount is stored. For 2 XSlKth rows and 3 groups that is 6 rows, and a pair with no
 		/// stored row gets UpustProcent 0. Oper and DataCzas come from XSlKth, and Nazwa comes from
 		/// the group.
 		/// </summary>
 		public static DataSet DajWszystkoNazwaGrupy(DataSet ds)
        {
            string sql = @"
SELECT XSlKth.SySlow, XSlKth.SyKth, CRMGrupyProduktow.Kod KodGrupy, convert(decimal(6,4), coalesce(GrupyKth.UpustProcent,0)) UpustProcent, 
       XSlKth.Oper, XSlKth.DataCzas, CRMGrupyProduktow.Nazwa
FROM	XSlKth
 CROSS JOIN CRMGrupyProduktow
 LEFT OUTER JOIN CRMGrupyProduktow_XSlKth GrupyKth
	ON	XSlKth.SySlow = GrupyKth.SySlow
	AND	XSlKth.SyKth = GrupyKth.SyKth
	AND GrupyKth.KodGrupy = CRMGrupyProduktow.Kod
order by XSlKth.SySlow, XSlKth.SyKth, CRMGrupyProduktow.Kod";


            baza.PolDajDS_DA(sql, "CRMGrupyProduktow_XSlKth", ds);

            // Setting this key throws if the joined result holds the same SySlow, SyKth and Kod
            // combination twice.
            ds.Tables["CRMGrupyProduktow_XSlKth"].PrimaryKey =
               new DataColumn[] { ds.Tables["CRMGrupyProduktow_XSlKth"].Columns["SySlow"], 
                                   ds.Tables["CRMGrupyProduktow_XSlKth"].Columns["SyKth"], 
                                   ds.Tables["CRMGrupyProduktow_XSlKth"].Columns["KodGrupy"] };
            return ds;
        }
    }
}
