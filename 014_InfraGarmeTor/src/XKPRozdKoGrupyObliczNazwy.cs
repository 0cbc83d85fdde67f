/*
 * Maps the XKPRozdKoGrupyObliczNazwy table, which holds one named group per register and group
 * number, to objects and back. Reads, writes and row conversion follow the same pattern as the
 * cost-row class, with a two-column key. SetBaza and SetUprawnienia must run first, and these
 * statics are separate from the other class's, so each class needs its own setup. DajNastLpGrupy
 * proposes the next free group number, and DajGrupyIKoszty_KPFK_Obiekty_Dekretacji builds a
 * combined listing of groups and their costs from this table, XKPRozdKoGrupyOblicz and KPSlKlZal.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;
using Infra;
using Infra.Narzedzia;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb][InitUpr]
    public class XKPRozdKoGrupyObliczNazwy: IKlasaDziedzinowa
    {  //----------------------------------------------------------
        // baza danych, uprawnienia / Database, permissions 
        //----------------------------------------------------------
        private static DostepBd baza;
        /// <summary>
        /// Stays null until SetUprawnienia runs; Dopisz, Modyfikuj and Usun read upr.Login and fail
        /// before that.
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
        //----------------------------------------------------------
        // wlasnosci obiektu / Object properties
        //----------------------------------------------------------
        public char? rejestrLp = '\0';
        /// <summary>
        /// Placeholder defaults stay non-null; only the full constructor or
        /// DataRow2XKPRozdKoGrupyObliczNazwy can set nulls.
        /// </summary>
        public int? lpGrupy = 0;
        public string nazwaGrupyOblicz="";
        public string oper = "";
        /// <summary>
        /// Never written back: the stored DataCzas comes from the server's GetDate() on insert and
        /// update.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;
        //----------------------------------------------------------
        // konstruktory / Constructors
        //----------------------------------------------------------
		public XKPRozdKoGrupyObliczNazwy(
            char? rejestrLp,
            int? lpGrupy,
            string nazwaGrupyOblicz,
            string oper,
            DateTime? dataCzas)
        {
            this.rejestrLp = rejestrLp;
            this.lpGrupy = lpGrupy;
            this.nazwaGrupyOblicz = nazwaGrupyOblicz;
            this.oper = oper;
            this.dataCzas = dataCzas;
		}
        
        public XKPRozdKoGrupyObliczNazwy()
		{
		}
        //----------------------------------------------------------
        // operacje statyczne / Static operation
        //----------------------------------------------------------
        public static DataSet DajWszystko(DataSet ds)
        {
            // After the table is loaded, its primary key is set to register plus group number,
            // matching the WHERE clauses below; duplicate pairs in the loaded rows make this
            // assignment throw.
            baza.PolDajDS_DA(@"select rejestrLp, lpGrupy, nazwaGrupyOblicz, oper, dataCzas from XKPRozdKoGrupyObliczNazwy", "XKPRozdKoGrupyObliczNazwy", ds);
            ds.Tables["XKPRozdKoGrupyObliczNazwy"].PrimaryKey = 
                new DataColumn[] { ds.Tables["XKPRozdKoGrupyObliczNazwy"].Columns["RejestrLp"],
                ds.Tables["XKPRozdKoGrupyObliczNazwy"].Columns["LpGrupy"] };
            return ds;
        }

        public static XKPRozdKoGrupyObliczNazwy DajObiekt(
            char? rejestrLp, 
            int? lpGrupy)
        {
            // Arguments follow the value, DbType, size triple layout, with DBNull for a missing
            // key part; only the first returned row is converted, and no row gives null.
            DataTable dt =
              baza.PolDajDT_DA("select rejestrLp, lpGrupy, nazwaGrupyOblicz, oper, dataCzas from XKPRozdKoGrupyObliczNazwy where RejestrLp=@0 AND LpGrupy=@1"
                , rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
);
            XKPRozdKoGrupyObliczNazwy o = null;
            if (dt.Rows.Count > 0)
                o = DataRow2XKPRozdKoGrupyObliczNazwy(dt.Rows[0]);

            return o;
        }

        public static bool CzyIstnieje(
            char? rejestrLp, 
            int? lpGrupy)
        {
            // True when at least one row has this register and group number.
            return baza.PolDajInt("select count(*) from XKPRozdKoGrupyObliczNazwy where RejestrLp=@0 AND LpGrupy=@1"
                , rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
                ) > 0;
        }
        //----------------------------------------------------------
        // metody / Methods
        //----------------------------------------------------------
        public bool Dopisz() 
        {
            // The group number is taken from the object as is; DajNastLpGrupy is the shown way to
            // get an unused one.
            baza.PolBezW(
            "insert into XKPRozdKoGrupyObliczNazwy(RejestrLp, LpGrupy, NazwaGrupyOblicz, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())", rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
, nazwaGrupyOblicz??(object)System.DBNull.Value, System.Data.DbType.AnsiString, nazwaGrupyOblicz==null?1:nazwaGrupyOblicz.Length
, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            );
            return true;
        }

        public bool Modyfikuj() 
        {
            // The key columns are rewritten with their own values, so only NazwaGrupyOblicz and
            // the Oper/DataCzas stamp actually change.
            baza.PolBezW(
            "update XKPRozdKoGrupyObliczNazwy set RejestrLp=@0, LpGrupy=@1, NazwaGrupyOblicz=@2, Oper=@3, DataCzas=GetDate() where RejestrLp=@4 and LpGrupy=@5"
            , rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
, nazwaGrupyOblicz??(object)System.DBNull.Value, System.Data.DbType.AnsiString, nazwaGrupyOblicz==null?1:nazwaGrupyOblicz.Length
, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
, rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
            );
            return true;
        }

        public bool Usun() 
        {
            bool ot;
            // Only the name row is removed; rows in XKPRozdKoGrupyOblicz with the same register
            // and group are not touched here. The commit, rollback and close happen only when ot
            // is true.
            baza.OtworzPolaczenie();
            ot = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try{
                // The stamp and the delete run in the same transaction, so both are committed or
                // rolled back together.
                Modyfikuj();
                baza.PolBezW(
                  "delete from XKPRozdKoGrupyObliczNazwy where RejestrLp=@0 and LpGrupy=@1 "
                  , rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
);
                if (ot) {baza.ZamknijTransakcje(true);baza.ZamknijPolaczenie();}
            }catch(Exception ex){
               if (ot) {baza.ZamknijTransakcje(false);baza.ZamknijPolaczenie();}
               throw ex;
            }
            return true;
        }
        //----------------------------------------------------------
        // static methods
        //----------------------------------------------------------
        public static XKPRozdKoGrupyObliczNazwy DataRow2XKPRozdKoGrupyObliczNazwy(DataRow dr)
        {
            try
            {
                XKPRozdKoGrupyObliczNazwy o = new XKPRozdKoGrupyObliczNazwy();
                // Per-field try blocks keep a bad or missing column from discarding the row; that
                // field keeps its placeholder.
                try { o.rejestrLp = dr.IsNull("RejestrLp") ? (char?)null : dr["RejestrLp"].ToString()[0]; }catch{}
                try { o.lpGrupy = dr.IsNull("LpGrupy") ? (int?)null : int.Parse(dr["LpGrupy"].ToString()); }catch{}
                try { o.nazwaGrupyOblicz = dr.IsNull("NazwaGrupyOblicz") ? null : dr["NazwaGrupyOblicz"].ToString(); }catch{}
                try { o.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }catch{}
                try { o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }catch{}
                return o;
            }catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(XKPRozdKoGrupyObliczNazwy x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // Stops at the first row whose register and group number, compared as strings,
                // both match; a null lpGrupy renders as "" and so matches a DBNull cell.
                for (i = 0; i < dt.Rows.Count &&
                   (dt.Rows[i]["RejestrLp"].ToString() != x.rejestrLp.ToString() ||
                    dt.Rows[i]["LpGrupy"].ToString() != x.lpGrupy.ToString()
                    );
                i++) ;
                // Reaching Rows.Count means no row matched, so the result is -1.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        public static XKPRozdKoGrupyObliczNazwy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try{
                int i;
                // The comparison is on string forms, so the caller passes wartKolumny as the cell
                // would print, e.g. "3" for a group number.
                for (i = 0;
                    i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny;
                    i++) ;
                // A missing row and any exception, such as an unknown column, both give null.
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XKPRozdKoGrupyObliczNazwy(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The four interface members return fixed values regardless of klucz: null, false and two
        /// empty strings.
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

        //Dodatkowe metody / Additional methods
        public static int DajNastLpGrupy(char rejestrLP)
        {
            // MAX over no rows gives NULL, which ISNULL turns into 0, so an empty register
            // starts at 1. With groups 1, 2 and 5 the result is 6.
            return baza.PolDajInt(@"select isnull(max(LpGrupy),0) from XKPRozdkoGrupyObliczNazwy where RejestrLP=@0", rejestrLP.ToString(), System.Data.DbType.String, 1) + 1;
        }

        /// <summary>
        /// The first SELECT gives one header row per group, with LpObliczen -1 and empty cost
        /// fields. The second gives one row per cost with its group name and the short name from
        /// KPSlKlZal, so a cost whose key has no entry there is left out. Sorting by LpGrupy and
        /// LpObliczen puts each header before its costs: group 1 with K1 at order 2 and K2 at order
        /// 1 yields (1, -1), (1, 1, K2), (1, 2, K1). The result fills the tabela table in ds.
        /// </summary>
        public static DataSet DajGrupyIKoszty_KPFK_Obiekty_Dekretacji(char RejestrLP, DataSet ds, string tabela)
        {
            return baza.PolDajDS_DA(
@"SELECT 
	RejestrLP, 
	LpGrupy,
	Grupa,
	NazwaGrupy, 
	LpObliczen, 
	RodzajKosztow, 
	Nazwa
FROM
(SELECT RejestrLP, LpGrupy, LpGrupy Grupa, NazwaGrupyOblicz NazwaGrupy, -1 LpObliczen, '' RodzajKosztow, '' Nazwa 
FROM XKPRozdkoGrupyObliczNazwy 
WHERE RejestrLP=@0
UNION
SELECT k.RejestrLP, k.LpGrupy, k.LpGrupy Grupa, g.NazwaGrupyOblicz NazwaGrupy, k.KolejnoscObliczania LpObliczen, k.kluczKosztow RodzajKosztow, n.NazwaSkr Nazwa
FROM XKPRozdkoGrupyOblicz k, XKPRozdkoGrupyObliczNazwy g, KPSlKlZal n
WHERE k.RejestrLp=g.RejestrLp AND k.LpGrupy=g.LpGrupy AND k.RejestrLP=@0 AND k.KluczKosztow=n.KodKlucza) t 
GROUP BY RejestrLP, LpGrupy, Grupa, NazwaGrupy, LpObliczen, RodzajKosztow, Nazwa
ORDER BY LpGrupy, Grupa, LpObliczen"
, tabela, ds
, RejestrLP.ToString(), System.Data.DbType.String, 1
, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int32, 4
);
        }
    }
}
