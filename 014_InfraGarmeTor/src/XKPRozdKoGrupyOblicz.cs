/*
 * Maps rows of the XKPRozdKoGrupyOblicz table to objects and back. Each row is keyed by register,
 * group number and cost key, and carries a calculation order plus an operator/time stamp. SetBaza
 * and SetUprawnienia must run before any other member, because every query goes through the static
 * baza and every write reads upr.Login. Static methods read rows, count them or change the
 * calculation order within one register and group. Instance methods write the object's current
 * field values, and DataRow2XKPRozdKoGrupyOblicz turns a fetched row back into an object.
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
    public class XKPRozdKoGrupyOblicz: IKlasaDziedzinowa
    {  //----------------------------------------------------------
        // baza danych, uprawnienia / Database, permissions 
        //----------------------------------------------------------
        private static DostepBd baza;
        /// <summary>
        /// Both static fields are shared by all instances and stay null until their setters run, so
        /// a query or write made earlier fails with a NullReferenceException on the first member
        /// access.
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
        /// Fields start with non-null placeholders ('\0', 0, empty string, DateTime.MinValue); only
        /// the full constructor or DataRow2XKPRozdKoGrupyOblicz can leave them null.
        /// </summary>
        public int? lpGrupy = 0;
        public string kluczKosztow="";
        public int? kolejnoscObliczania = 0;
        public string oper = "";
        /// <summary>
        /// Writes never send this field: Dopisz and Modyfikuj stamp DataCzas with the server's
        /// GetDate() and Oper with upr.Login, so both values matter only after a read.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;
        //----------------------------------------------------------
        // konstruktory / Constructors
        //----------------------------------------------------------
		public XKPRozdKoGrupyOblicz(
            char? rejestrLp,
            int? lpGrupy,
            string kluczKosztow,
            int? kolejnoscObliczania,
            string oper,
            DateTime? dataCzas)
        {
            // Values are stored as given, with no checks; a null key part is later sent to SQL as
            // DBNull.
            this.rejestrLp = rejestrLp;
            this.lpGrupy = lpGrupy;
            this.kluczKosztow = kluczKosztow;
            this.kolejnoscObliczania = kolejnoscObliczania;
            this.oper = oper;
            this.dataCzas = dataCzas;
		}
        
        public XKPRozdKoGrupyOblicz()
		{
		}
        //----------------------------------------------------------
        // operacje statyczne / Static operation
        //----------------------------------------------------------
        public static DataSet DajWszystko(DataSet ds)
        {
            // The whole table is loaded into ds under its own name. The three-column primary key
            // then lets callers use Rows.Find, and setting it throws if the loaded rows hold a
            // duplicate key.
            baza.PolDajDS_DA(@"select rejestrLp, lpGrupy, kluczKosztow, kolejnoscObliczania, oper, dataCzas from XKPRozdKoGrupyOblicz", "XKPRozdKoGrupyOblicz", ds);
            ds.Tables["XKPRozdKoGrupyOblicz"].PrimaryKey = 
                new DataColumn[] { ds.Tables["XKPRozdKoGrupyOblicz"].Columns["RejestrLp"],
                ds.Tables["XKPRozdKoGrupyOblicz"].Columns["LpGrupy"],
                ds.Tables["XKPRozdKoGrupyOblicz"].Columns["KluczKosztow"] };
            return ds;
        }

        public static XKPRozdKoGrupyOblicz DajObiekt(
            char? rejestrLp, 
            int? lpGrupy, 
            string kluczKosztow)
        {
            // The query arguments come in triples: the value (or DBNull when absent), its DbType
            // and a size; for kluczKosztow the size is the string length, or 1 when it is null.
            DataTable dt =
              baza.PolDajDT_DA("select rejestrLp, lpGrupy, kluczKosztow, kolejnoscObliczania, oper, dataCzas from XKPRozdKoGrupyOblicz where RejestrLp=@0 AND LpGrupy=@1 AND KluczKosztow=@2"
                , rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
, kluczKosztow??(object)System.DBNull.Value, System.Data.DbType.AnsiString, kluczKosztow==null?1:kluczKosztow.Length
);
            XKPRozdKoGrupyOblicz o = null;
            // Only the first matching row is converted; no match gives null rather than an empty
            // object.
            if (dt.Rows.Count > 0)
                o = DataRow2XKPRozdKoGrupyOblicz(dt.Rows[0]);

            return o;
        }

        public static bool CzyIstnieje(
            char? rejestrLp, 
            int? lpGrupy, 
            string kluczKosztow)
        {
            // Returns true as soon as the count of rows with this exact key is at least one.
            return baza.PolDajInt("select count(*) from XKPRozdKoGrupyOblicz where RejestrLp=@0 AND LpGrupy=@1 AND KluczKosztow=@2"
                , rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
, kluczKosztow??(object)System.DBNull.Value, System.Data.DbType.AnsiString, kluczKosztow==null?1:kluczKosztow.Length
                ) > 0;
        }
        //----------------------------------------------------------
        // metody / Methods
        //----------------------------------------------------------
        public bool Dopisz() 
        {
            // Inserts the object's key and calculation order. The caller's kolejnoscObliczania is
            // stored unchecked; CzyKolejnoscZajeta and DajNastKolejnoscObliczania exist to pick a
            // free value first. The method returns true whenever PolBezW returns.
            baza.PolBezW(
            "insert into XKPRozdKoGrupyOblicz(RejestrLp, LpGrupy, KluczKosztow, KolejnoscObliczania, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
, kluczKosztow??(object)System.DBNull.Value, System.Data.DbType.AnsiString, kluczKosztow==null?1:kluczKosztow.Length
, kolejnoscObliczania.HasValue?(object)kolejnoscObliczania:System.DBNull.Value, System.Data.DbType.Int16, kolejnoscObliczania.HasValue?1:2
, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            );
            return true;
        }

        public bool Modyfikuj() 
        {
            // The SET list writes the key columns back with the same values used in WHERE, so the
            // key cannot be changed this way. In practice only KolejnoscObliczania and the stamp
            // change: key ('A', 3, "K1") with order 5 sets order 5 on that one row.
            baza.PolBezW(
            "update XKPRozdKoGrupyOblicz set RejestrLp=@0, LpGrupy=@1, KluczKosztow=@2, KolejnoscObliczania=@3, Oper=@4, DataCzas=GetDate() where RejestrLp=@5 and LpGrupy=@6 and KluczKosztow=@7"
            , rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
, kluczKosztow??(object)System.DBNull.Value, System.Data.DbType.AnsiString, kluczKosztow==null?1:kluczKosztow.Length
, kolejnoscObliczania.HasValue?(object)kolejnoscObliczania:System.DBNull.Value, System.Data.DbType.Int16, kolejnoscObliczania.HasValue?1:2
, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
, rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
, kluczKosztow??(object)System.DBNull.Value, System.Data.DbType.AnsiString, kluczKosztow==null?1:kluczKosztow.Length
            );
            return true;
        }

        public bool Usun() 
        {
            bool ot;
            // The transaction is committed or rolled back and the connection closed only when ot
            // is true; otherwise both are left as they are.
            baza.OtworzPolaczenie();
            ot = baza.OtworzTransakcje();
            // These assignments change only the object in memory, because Modyfikuj writes
            // upr.Login and GetDate() rather than these fields.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try{
                // The update that stamps the row and the delete share one transaction, so a
                // failing delete also rolls back the stamp.
                Modyfikuj();
                baza.PolBezW(
                  "delete from XKPRozdKoGrupyOblicz where RejestrLp=@0 and LpGrupy=@1 and KluczKosztow=@2 "
                  , rejestrLp.HasValue?(object)rejestrLp:System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue?1:1
, lpGrupy.HasValue?(object)lpGrupy:System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue?1:2
, kluczKosztow??(object)System.DBNull.Value, System.Data.DbType.AnsiString, kluczKosztow==null?1:kluczKosztow.Length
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
        public static XKPRozdKoGrupyOblicz DataRow2XKPRozdKoGrupyOblicz(DataRow dr)
        {
            try
            {
                XKPRozdKoGrupyOblicz o = new XKPRozdKoGrupyOblicz();
                // Each column is read in its own try with an empty catch, so a missing or
                // unparsable column leaves that field at its placeholder instead of losing the
                // row. An empty RejestrLp string throws on [0] and keeps '\0'.
                try { o.rejestrLp = dr.IsNull("RejestrLp") ? (char?)null : dr["RejestrLp"].ToString()[0]; } catch { }
                // The value goes through its string form, so a smallint 7 becomes "7" and then 7;
                // a value that does not fit in int keeps the placeholder 0.
                try { o.lpGrupy = dr.IsNull("LpGrupy") ? (int?)null : int.Parse(dr["LpGrupy"].ToString()); } catch { }
                try { o.kluczKosztow = dr.IsNull("KluczKosztow") ? null : dr["KluczKosztow"].ToString(); } catch { }
                try { o.kolejnoscObliczania = dr.IsNull("KolejnoscObliczania") ? (int?)null : int.Parse(dr["KolejnoscObliczania"].ToString()); } catch { }
                try { o.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                // The round trip through ToString and Parse uses the current culture on both
                // sides.
                try { o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return o;
            }catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(XKPRozdKoGrupyOblicz x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // Linear scan on string forms of the three key columns, stopping at the first row
                // where all three match. A null rejestrLp renders as "", as does a DBNull cell, so
                // the two match.
                for (i = 0; i < dt.Rows.Count &&
                   (dt.Rows[i]["RejestrLp"].ToString() != x.rejestrLp.ToString() ||
                    (dt.Rows[i]["LpGrupy"].ToString() != x.lpGrupy.ToString() ||
                    dt.Rows[i]["KluczKosztow"].ToString() != x.kluczKosztow.ToString())
                    );
                i++) ;
                // The loop ends at Rows.Count only when no row matched, so that case gives -1, the
                // same result as a null x.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        public static XKPRozdKoGrupyOblicz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try{
                int i;
                // Finds the first row whose named column, in string form, equals wartKolumny.
                for (i = 0;
                    i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny;
                    i++) ;
                // Any exception, such as an unknown column name, lands in the catch and also gives
                // null, so callers cannot tell it apart from "not found".
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XKPRozdKoGrupyOblicz(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// All four IKlasaDziedzinowa members return fixed values whatever klucz is: null here,
        /// false from I_SprawdzPoprawnosc and empty strings from the two others.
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
        /// <summary>
        /// Tells whether some row in the same register and group already holds this calculation
        /// order.
        /// </summary>
        public static bool CzyKolejnoscZajeta(char? rejestrLp, int? lpGrupy, int kolejnosc)
        {
            return baza.PolDajInt("select count(*) from XKPRozdKoGrupyOblicz where RejestrLp=@0 AND LpGrupy=@1 AND kolejnoscObliczania=@2"
                , rejestrLp.HasValue ? (object)rejestrLp : System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue ? 1 : 1
, lpGrupy.HasValue ? (object)lpGrupy : System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue ? 1 : 2
, kolejnosc, System.Data.DbType.Int32, 4
                ) > 0;
        }
        public static void Przenumeruj(char? rejestrLp, int? lpGrupy, int kolejnosc)
        {
            // Only rows whose order equals kolejnosc move up by one, not the rows after them: with
            // orders 1, 2 and 3 and kolejnosc 2, the result is 1, 3, 3.
            baza.PolBezW("update XKPRozdKoGrupyOblicz set kolejnoscObliczania=kolejnoscObliczania+1 where RejestrLp=@0 AND LpGrupy=@1 AND kolejnoscObliczania=@2"
                , rejestrLp.HasValue ? (object)rejestrLp : System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue ? 1 : 1
, lpGrupy.HasValue ? (object)lpGrupy : System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue ? 1 : 2
, kolejnosc, System.Data.DbType.Int32, 4
            );
        }
        public static bool CzySaKosztyWGrupie(char? rejestrLp, int? lpGrupy)
        {
            // True when the register and group hold at least one cost row.
            return baza.PolDajInt("select count(*) from XKPRozdKoGrupyOblicz where RejestrLp=@0 AND LpGrupy=@1"
                , rejestrLp.HasValue ? (object)rejestrLp : System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue ? 1 : 1
, lpGrupy.HasValue ? (object)lpGrupy : System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue ? 1 : 2
                ) > 0;
        }
        public static int DajNastKolejnoscObliczania(char? rejestrLp, int? lpGrupy)
        {
            try
            {
                // With orders 1, 2 and 4 in the group the result is 5. Any exception from the
                // query is caught and gives 1.
                return baza.PolDajInt("select MAX(KolejnoscObliczania) from XKPRozdKoGrupyOblicz where RejestrLp=@0 AND LpGrupy=@1"
                                        , rejestrLp.HasValue ? (object)rejestrLp : System.DBNull.Value, System.Data.DbType.StringFixedLength, rejestrLp.HasValue ? 1 : 1
, lpGrupy.HasValue ? (object)lpGrupy : System.DBNull.Value, System.Data.DbType.Int16, lpGrupy.HasValue ? 1 : 2
                                        ) + 1;
            }
            catch
            {
                return 1;
            }
        }
    }
}
