/*
 * Reads and writes rows of the XSlObiektyDekretacjiKP table, each row identified by the triple
 * OkresO, RejestrLP, NrKolejny. Static query methods either fill a caller's DataSet, setting that
 * triple as the table's primary key, or build instances from rows through
 * DataRow2XSlObiektyDekretacjiKP. Instance methods Dopisz, Modyfikuj and Usun write the public
 * fields back, stamping Oper with upr.Login and DataCzas with the server's GetDate(). Every call
 * goes through the static baza, and every write reads upr, so SetBaza and SetUprawnienia must be
 * called before anything else. Query arguments are passed to baza as triples of value, DbType and
 * size, with DBNull.Value and size 1 standing for a null value.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

using System.ServiceModel;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Each public field maps to the table column of the same name. A null field is written as SQL
    /// NULL, and a NULL column is read back as null.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XSlObiektyDekretacjiKP: IKlasaDziedzinowa
    {
        #region wlasnosci
        /// <summary>
        /// Together with rejestrLP and nrKolejny this forms the row key used by every lookup,
        /// update and delete. The nullable overloads send it as DbType.Int16 with size 2. The
        /// methods taking a plain int send it as Int32 with size 4.
        /// </summary>
        public Int32? okresO;
        public Char? rejestrLP;
        public Int32? nrKolejny;
        public String kodKlucza;
        public Boolean? sumujSkladniki;
        public Boolean? sumujOsoby;
        public String syZak;
        public String kontoFKWn;
        public String kontoFKMa;
        public Boolean? rozdzielnikKosztow;
        public String kontoKosztowWNWzor;
        public String syRejestru;
        /// <summary>
        /// Filled only when a row is read. Dopisz and Modyfikuj write upr.Login to Oper and
        /// GetDate() to DataCzas, so values set in this field and in dataCzas are not stored.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;
        #endregion

        #region inicjalizacje
        /// <summary>
        /// Shared by all instances and static methods. It stays null until SetBaza is called, and
        /// any query before that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// The Login of this object supplies the Oper column on every insert, update and delete.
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
        #endregion

        /// <summary>
        /// Copies each argument into the field of the same name without checking it. Key fields may
        /// therefore be null, and such a key matches no row in the equality-based where clauses.
        /// </summary>
        public XSlObiektyDekretacjiKP(Int32? okresO, Char? rejestrLP, Int32? nrKolejny, String kodKlucza, Boolean? sumujSkladniki, Boolean? sumujOsoby, String syZak, String kontoFKWn, String kontoFKMa, Boolean? rozdzielnikKosztow, String kontoKosztowWNWzor, String syRejestru, String oper, DateTime? dataCzas)
        {
            this.okresO=okresO;
            this.rejestrLP=rejestrLP;
            this.nrKolejny=nrKolejny;
            this.kodKlucza=kodKlucza;
            this.sumujSkladniki=sumujSkladniki;
            this.sumujOsoby=sumujOsoby;
            this.syZak=syZak;
            this.kontoFKWn=kontoFKWn;
            this.kontoFKMa=kontoFKMa;
            this.rozdzielnikKosztow=rozdzielnikKosztow;
            this.kontoKosztowWNWzor=kontoKosztowWNWzor;
            this.syRejestru=syRejestru;
            this.oper=oper;
            this.dataCzas=dataCzas;
        }
        /// <summary>
        /// Used by DataRow2XSlObiektyDekretacjiKP, which then fills the fields one by one.
        /// </summary>
        public XSlObiektyDekretacjiKP()
        {
        }

        /// <summary>
        /// Loads the whole table into ds under the name XSlObiektyDekretacjiKP and returns the same
        /// ds. Columns are fetched as okresO etc. but looked up as OkresO; this works because
        /// DataColumnCollection name lookup ignores case when only one column matches. Setting
        /// PrimaryKey throws if the loaded rows contain duplicate or null key values.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, rejestrLP, nrKolejny, kodKlucza, sumujSkladniki, sumujOsoby, syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWNWzor, syRejestru, oper, dataCzas from XSlObiektyDekretacjiKP", "XSlObiektyDekretacjiKP", ds);
            ds.Tables["XSlObiektyDekretacjiKP"].PrimaryKey = new DataColumn[] {
            ds.Tables["XSlObiektyDekretacjiKP"].Columns["OkresO"],
            ds.Tables["XSlObiektyDekretacjiKP"].Columns["RejestrLP"],
            ds.Tables["XSlObiektyDekretacjiKP"].Columns["NrKolejny"]};
			return ds;
		}

        public static XSlObiektyDekretacjiKP DajObiekt(Int32? okresO,  Char? rejestrLP , Int32? nrKolejny )
		{
            // Each parameter is built as a triple. For example okresO = 5 gives (5, Int16, 2),
            // while okresO = null gives (DBNull.Value, Int16, 1). The one-character RejestrLP
            // always has size 1.
            DataTable dt = baza.PolDajDT_DA("select okresO, rejestrLP, nrKolejny, kodKlucza, sumujSkladniki, sumujOsoby, syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWNWzor, syRejestru, oper, dataCzas from XSlObiektyDekretacjiKP where OkresO=@0 AND RejestrLP=@1 AND NrKolejny=@2", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, nrKolejny == null ? DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2);
            XSlObiektyDekretacjiKP x = null;
            // Only the first row is used, and null is returned when nothing matches.
            if (dt.Rows.Count > 0)
                x = DataRow2XSlObiektyDekretacjiKP(dt.Rows[0]);
            return x;
        }

        public static bool CzyIstnieje(Int32? okresO,  Char? rejestrLP , Int32? nrKolejny )
        {
            // Returns true when the count of rows with this key is above zero. It uses the same
            // parameter triples as DajObiekt.
            return baza.PolDajInt("select count(*) from XSlObiektyDekretacjiKP where OkresO=@0 AND RejestrLP=@1 AND NrKolejny=@2", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, nrKolejny == null ? DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2) > 0;
        }

        public bool Dopisz()
		{
            // Parameters @0–@11 come from the fields. @12 is upr.Login, and DataCzas is set by the
            // server. String sizes are the current Length, or 1 for null; for example kontoFKWn
            // "201" is sent with size 3. The method returns true whenever PolBezW returns without
            // throwing.
            baza.PolBezW("insert into XSlObiektyDekretacjiKP(OkresO, RejestrLP, NrKolejny, KodKlucza, SumujSkladniki, SumujOsoby, SyZak, KontoFKWn, KontoFKMa, RozdzielnikKosztow, KontoKosztowWNWzor, SyRejestru, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, nrKolejny == null ? DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2, kodKlucza == null ? DBNull.Value : (object)kodKlucza, DbType.AnsiString, kodKlucza == null ? 1 : kodKlucza.Length, sumujSkladniki == null ? DBNull.Value : (object)sumujSkladniki, DbType.Boolean, sumujSkladniki == null ? 1 : 1, sumujOsoby == null ? DBNull.Value : (object)sumujOsoby, DbType.Boolean, sumujOsoby == null ? 1 : 1, syZak == null ? DBNull.Value : (object)syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length, kontoFKWn == null ? DBNull.Value : (object)kontoFKWn, DbType.AnsiString, kontoFKWn == null ? 1 : kontoFKWn.Length, kontoFKMa == null ? DBNull.Value : (object)kontoFKMa, DbType.AnsiString, kontoFKMa == null ? 1 : kontoFKMa.Length, rozdzielnikKosztow == null ? DBNull.Value : (object)rozdzielnikKosztow, DbType.Boolean, rozdzielnikKosztow == null ? 1 : 1, kontoKosztowWNWzor == null ? DBNull.Value : (object)kontoKosztowWNWzor, DbType.AnsiString, kontoKosztowWNWzor == null ? 1 : kontoKosztowWNWzor.Length, syRejestru == null ? DBNull.Value : (object)syRejestru, DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
            // @13–@15 repeat the key fields, so the row is found by the current key and its key is
            // set to the same values. The key itself therefore cannot be changed here; only the
            // other columns and Oper/DataCzas are rewritten. A key matching no row updates nothing
            // and still returns true.
            baza.PolBezW("update XSlObiektyDekretacjiKP set OkresO=@0, RejestrLP=@1, NrKolejny=@2, KodKlucza=@3, SumujSkladniki=@4, SumujOsoby=@5, SyZak=@6, KontoFKWn=@7, KontoFKMa=@8, RozdzielnikKosztow=@9, KontoKosztowWNWzor=@10, SyRejestru=@11, Oper=@12, DataCzas=GetDate() where OkresO=@13 and RejestrLP=@14 and NrKolejny=@15", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, nrKolejny == null ? DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2, kodKlucza == null ? DBNull.Value : (object)kodKlucza, DbType.AnsiString, kodKlucza == null ? 1 : kodKlucza.Length, sumujSkladniki == null ? DBNull.Value : (object)sumujSkladniki, DbType.Boolean, sumujSkladniki == null ? 1 : 1, sumujOsoby == null ? DBNull.Value : (object)sumujOsoby, DbType.Boolean, sumujOsoby == null ? 1 : 1, syZak == null ? DBNull.Value : (object)syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length, kontoFKWn == null ? DBNull.Value : (object)kontoFKWn, DbType.AnsiString, kontoFKWn == null ? 1 : kontoFKWn.Length, kontoFKMa == null ? DBNull.Value : (object)kontoFKMa, DbType.AnsiString, kontoFKMa == null ? 1 : kontoFKMa.Length, rozdzielnikKosztow == null ? DBNull.Value : (object)rozdzielnikKosztow, DbType.Boolean, rozdzielnikKosztow == null ? 1 : 1, kontoKosztowWNWzor == null ? DBNull.Value : (object)kontoKosztowWNWzor, DbType.AnsiString, kontoKosztowWNWzor == null ? 1 : kontoKosztowWNWzor.Length, syRejestru == null ? DBNull.Value : (object)syRejestru, DbType.AnsiString, syRejestru == null ? 1 : syRejestru.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, nrKolejny == null ? DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2);
            return true;
        }

        public bool Usun()
		{
            // Opens the connection and tries to start a transaction. Only when OtworzTransakcje
            // returns true does this method later commit or roll back and close the connection;
            // otherwise it leaves both as they are.
            baza.OtworzPolaczenie();
			bool transakcja = baza.OtworzTransakcje();

            // Updates the in-memory object to match what Modyfikuj is about to store for Oper and
            // DataCzas.
            oper = upr.Login;
            dataCzas = DateTime.Now;

			try {
				// Rewrites the row, stamping Oper and DataCzas, and only then deletes it. When
				// this call opened the transaction, both statements are committed or rolled back
				// together.
				Modyfikuj();
                    baza.PolBezW("delete from XSlObiektyDekretacjiKP where OkresO=@0 and RejestrLP=@1 and NrKolejny=@2 ", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, nrKolejny == null ? DBNull.Value : (object)nrKolejny, DbType.Int16, nrKolejny == null ? 1 : 2);
				// Commits and closes only when this method opened the transaction itself.
				if (transakcja) {
					baza.ZamknijTransakcje( true );
					baza.ZamknijPolaczenie();
				}
			} catch (Exception blad) {
				// Rolls back and closes only the transaction this method opened, then rethrows so
				// the caller sees the failure.
				if (transakcja) {
					baza.ZamknijTransakcje( false  );
					baza.ZamknijPolaczenie();
				}
				throw blad;
			}
			return true;
        }

        /// <summary>
        /// Requires a row whose column names match the table, in any case. Each field is read in
        /// its own try, so a missing column or an unparsable value leaves that field null and
        /// reading goes on. Values are converted through ToString and Parse. A bit column reads as
        /// "True"/"False" for Boolean.Parse, and DataCzas is parsed with the current culture.
        /// </summary>
        public static XSlObiektyDekretacjiKP DataRow2XSlObiektyDekretacjiKP(DataRow dr)
		{
			try {
                XSlObiektyDekretacjiKP x = new XSlObiektyDekretacjiKP();
				try { x.okresO = dr.IsNull("OkresO") ? (Int32? )null : Int32.Parse(dr["OkresO"].ToString()); } catch {}
				// Takes the first character of the text. For example "K" gives 'K'. An empty
				// string throws IndexOutOfRangeException, which is caught, so the field stays
				// null.
				try { x.rejestrLP = dr.IsNull("RejestrLP") ? (Char? )null : dr["RejestrLP"].ToString()[0]; } catch {}
				try { x.nrKolejny = dr.IsNull("NrKolejny") ? (Int32? )null : Int32.Parse(dr["NrKolejny"].ToString()); } catch {}
				try { x.kodKlucza = dr.IsNull("KodKlucza") ? null : dr["KodKlucza"].ToString(); } catch {}
				try { x.sumujSkladniki = dr.IsNull("SumujSkladniki") ? (Boolean? )null : Boolean.Parse(dr["SumujSkladniki"].ToString()); } catch {}
				try { x.sumujOsoby = dr.IsNull("SumujOsoby") ? (Boolean? )null : Boolean.Parse(dr["SumujOsoby"].ToString()); } catch {}
				try { x.syZak = dr.IsNull("SyZak") ? null : dr["SyZak"].ToString(); } catch {}
				try { x.kontoFKWn = dr.IsNull("KontoFKWn") ? null : dr["KontoFKWn"].ToString(); } catch {}
				try { x.kontoFKMa = dr.IsNull("KontoFKMa") ? null : dr["KontoFKMa"].ToString(); } catch {}
				try { x.rozdzielnikKosztow = dr.IsNull("RozdzielnikKosztow") ? (Boolean? )null : Boolean.Parse(dr["RozdzielnikKosztow"].ToString()); } catch {}
				try { x.kontoKosztowWNWzor = dr.IsNull("KontoKosztowWNWzor") ? null : dr["KontoKosztowWNWzor"].ToString(); } catch {}
				try { x.syRejestru = dr.IsNull("SyRejestru") ? null : dr["SyRejestru"].ToString(); } catch {}
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
				try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime? )null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}

                // The outer catch returns null only if an exception escapes the per-field blocks.
                return x;
            } catch {
				return null;
			}
        }

        /// <summary>
        /// Scans dt in order and returns the index of the first row whose three key columns match x
        /// by their string forms, or -1. A null nullable and DBNull both print as "", so a null key
        /// field matches a NULL column. A null x also gives -1.
        /// </summary>
        public static int SzukajPozWDT(XSlObiektyDekretacjiKP x, DataTable dt)
		{
            if (x != null)
            {
                int i = 0; while (i < dt.Rows.Count && !(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["RejestrLP"].ToString() == x.rejestrLP.ToString() && dt.Rows[i]["NrKolejny"].ToString() == x.nrKolejny.ToString())) i++;
                return i != dt.Rows.Count ? i : -1;
            }
            return -1;
        }

        public static XSlObiektyDekretacjiKP SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
				// Returns the first row whose named column, converted to a string, equals
				// wartKolumny, converted to an object. An unknown column name throws inside the
				// try and yields null, the same result as no match.
				int i = 0; while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)  i++;
				return i != dt.Rows.Count ? DataRow2XSlObiektyDekretacjiKP(dt.Rows[i]) : null;
			}
			catch { 
				return null;
			}
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members ignore klucz and return fixed values: null, false and empty
        /// strings.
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

        #region Metody niestandardowe UDane

        /// <summary>
        /// Metoda sprawdzająca czy istnieją obiekty dekretacji KP dla okresu i rejestru
        /// </summary>
        public static bool CzySaWierszeDlaOkresORejestrLP(int okresO, char rejestrLP)
		{
            // Returns true if at least one row exists for this period and register, whatever its
            // NrKolejny. The arguments here are not nullable and are sent as Int32 with size 4.
            return baza.PolDajInt("select count(*) from XSlObiektyDekretacjiKP where OkresO=@0 and RejestrLP=@1",
                okresO, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1) > 0;
		}
        
        /// <summary>
        /// Metoda dająca obiekt dekretacji
        /// </summary>
        /// <param name="okresO">Okres dekretacji</param>
        /// <param name="rejestrLP">Rejestr</param>
        /// <param name="kodKlucza">Klucz</param>
        public static XSlObiektyDekretacjiKP DajObiektKluczRozdzielnik(Int32? okresO, Char? rejestrLP, string kodKlucza)
		{
            // Keeps only rows whose rozdzielnikKosztow is set. SQL Server converts the literal
            // 'True' to 1 when comparing it with a bit column. kodKlucza must not be null, because
            // its Length is read before the query runs. Without ORDER BY, which of several
            // matching rows becomes the result is not fixed.
            DataTable dt = baza.PolDajDT_DA(
                "select okresO, rejestrLP, nrKolejny, kodKlucza, sumujSkladniki, sumujOsoby, " +
                "syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWNWzor, syRejestru, oper, dataCzas " +
                "from XSlObiektyDekretacjiKP where OkresO=@0 AND RejestrLP=@1 AND KodKlucza=@2 " +
                "AND rozdzielnikKosztow = 'True';",
                okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2,
                rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1,
                kodKlucza, DbType.String, kodKlucza.Length);

            XSlObiektyDekretacjiKP x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XSlObiektyDekretacjiKP(dt.Rows[0]);
            return x;
		}
        
        /// <summary>
        /// Metoda pobierająca zapisane obiekty dekretacji dla wskazanego okresu i rejestru
        /// </summary>
        /// <param name="ds">DataSet do którego pojdie dane</param>
        /// <param name="okresO">Okres za który generowana jest dekretacja</param>
        /// <param name="rejestrLP">Rejestr dla którego generwana jest dekretacja</param>
        /// <param name="zOpisami">Flaga ustwaina czy wyświetlać opisy</param>
        /// <param name="KontoWzorjakoKontoWNJezeliKontoWNPuste">Flaga ustwaina czy wyświetlać KontoWN ze wzoru jeżeli KnotoWN jest puste</param>
        public static DataSet DajWszystkoOkresORejestrLP(DataSet ds, int okresO, char rejestrLP, bool zOpisami, bool KontoWzorjakoKontoWNJezeliKontoWNPuste,
            string nazwaTabeliWDS= "XSlObiektyDekretacjiKP", XKPRozdKoGrupyObliczNazwy grupa = null)
        {
            // Both branches inner-join KPSlKlZal on KodKlucza, so rows whose key has no entry
            // there are left out. With zOpisami the KodKlucza column becomes the key plus " - "
            // plus NazwaSkr; for example key "A1" with NazwaSkr "X" gives "A1 - X". A DataSet
            // filled this way has the descriptive text in KodKlucza, and
            // DataRow2XSlObiektyDekretacjiKP copies that text into kodKlucza.
            if (KontoWzorjakoKontoWNJezeliKontoWNPuste == false)
            {
                // When grupa is given, this branch keeps every row with RozdzielnikKosztow = 0,
                // plus rows whose key is listed for that group in XKPRozdKoGrupyOblicz.
                // grupa.lpGrupy must have a value, since .Value throws otherwise. When grupa is
                // null, @2 is still passed as DBNull, but the SQL does not refer to it.
                baza.PolDajDS_DA("select o.okresO, o.rejestrLP, o.NrKolejny, o.kodKlucza" +
                (zOpisami == true ? " + ' - ' + k.NazwaSkr" : "") + " as KodKlucza, " +
                "o.sumujSkladniki, o.sumujOsoby, o.syZak, o.kontoFKWn, o.kontoFKMa, rozdzielnikKosztow, kontoKosztowWNWzor, " +
                "o.SyRejestru, o.oper, o.dataCzas " +
                "from XSlObiektyDekretacjiKP o, KPSlKlZal k \r\n" +
                "where k.KodKlucza=o.kodKlucza and OkresO=@0 and RejestrLP=@1" +
                (grupa != null ? " and (RozdzielnikKosztow = 0 OR\to.KodKlucza in (select KluczKosztow from XKPRozdKoGrupyOblicz ro where ro.RejestrLp=o.RejestrLP AND ro.LpGrupy=@2))" : ""),
                nazwaTabeliWDS, ds, okresO, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1, grupa == null ? DBNull.Value : (object)grupa.lpGrupy.Value, DbType.Int32, grupa == null ? 1 : 4);
                // The key columns are not renamed by either query, so the primary key stays
                // OkresO, RejestrLP, NrKolejny under the caller's nazwaTabeliWDS.
                ds.Tables[nazwaTabeliWDS].PrimaryKey = new DataColumn[] { 
                    ds.Tables[nazwaTabeliWDS].Columns["OkresO"], 
                    ds.Tables[nazwaTabeliWDS].Columns["RejestrLP"], 
                    ds.Tables[nazwaTabeliWDS].Columns["NrKolejny"] };
                return ds;
            }
            else
            {
                // The CASE replaces only an empty KontoFKWn with kontoKosztowWNWzor. For example
                // '' with pattern "501" shows "501", while a NULL KontoFKWn stays NULL. The group
                // filter here keeps only rows whose key is listed for the group, whether or not
                // RozdzielnikKosztow is set.
                baza.PolDajDS_DA("select o.okresO, o.rejestrLP, o.NrKolejny, o.kodKlucza" +
                (zOpisami == true ? " + ' - ' + k.NazwaSkr" : "") + " as KodKlucza, " + 
                "o.sumujSkladniki, o.sumujOsoby, o.syZak, case when o.kontoFKWn='' then kontoKosztowWNWzor else o.kontoFKWn end KontoFKWn, o.kontoFKMa, rozdzielnikKosztow, kontoKosztowWNWzor, " +
                "o.syRejestru, o.oper, o.dataCzas " +
                "from XSlObiektyDekretacjiKP o, KPSlKlZal k \r\n" +
                "where k.KodKlucza=o.kodKlucza and OkresO=@0 and RejestrLP=@1" +
                (grupa != null ? " and o.KodKlucza in (select KluczKosztow from XKPRozdKoGrupyOblicz ro where ro.RejestrLp=o.RejestrLP AND ro.LpGrupy=@2)" : ""),
                nazwaTabeliWDS, ds, okresO, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1, grupa == null ? DBNull.Value : (object)grupa.lpGrupy.Value, DbType.Int32, grupa == null ? 1 : 4);
                ds.Tables[nazwaTabeliWDS].PrimaryKey = new DataColumn[] { 
                    ds.Tables[nazwaTabeliWDS].Columns["OkresO"], 
                    ds.Tables[nazwaTabeliWDS].Columns["RejestrLP"], 
                    ds.Tables[nazwaTabeliWDS].Columns["NrKolejny"] };
                return ds;
            }
		}

        public static DataSet DajWszystkoOkresO(DataSet ds, int okresO)
        {
            // Loads every register's rows for one period into the fixed table name
            // XSlObiektyDekretacjiKP. It then sets the same three-column primary key as
            // DajWszystko.
            baza.PolDajDS_DA(
                "select okresO, rejestrLP, nrKolejny, kodKlucza, sumujSkladniki, sumujOsoby, " +
                "syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWNWzor, " +
                "syRejestru, oper, dataCzas from XSlObiektyDekretacjiKP where OkresO=@0",
                "XSlObiektyDekretacjiKP", ds, okresO,
                DbType.Int32, 4);

            ds.Tables["XSlObiektyDekretacjiKP"].PrimaryKey = new DataColumn[] { 
                ds.Tables["XSlObiektyDekretacjiKP"].Columns["OkresO"], 
                ds.Tables["XSlObiektyDekretacjiKP"].Columns["RejestrLP"], 
                ds.Tables["XSlObiektyDekretacjiKP"].Columns["NrKolejny"] };
            return ds;
        }

        /// <summary>
        /// Metoda dajaca pierwszy obiekt dekretacjiKP
        /// </summary>
        /// <param name="okresO">Okres dekretacji</param>
        /// <param name="rejestrLP">Rejestr dla którego robiona jest dekretacja</param>
        public static XSlObiektyDekretacjiKP DajObiekt(Int32? okresO, Char? rejestrLP )
        {
            // Returns the row with the lowest NrKolejny for the period and register, or null when
            // there is none.
            DataTable dt = baza.PolDajDT_DA(
                 "select okresO, rejestrLP, nrKolejny, kodKlucza, sumujSkladniki, sumujOsoby, " +
                    "syZak, kontoFKWn, kontoFKMa, rozdzielnikKosztow, kontoKosztowWNWzor, syRejestru, oper, dataCzas " +
                    "from XSlObiektyDekretacjiKP where OkresO=@0 AND RejestrLP=@1 ORDER BY NrKolejny asc",
                    okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, 
                    rejestrLP == null ? DBNull.Value : (object)rejestrLP, DbType.StringFixedLength, rejestrLP == null ? 1 : 1);
            XSlObiektyDekretacjiKP x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XSlObiektyDekretacjiKP(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Metoda pobierajaca następny numer kolejny dla podanego rejestru i okresu
        /// </summary>
        /// <param name="okresO">Okres dekretacji</param>
        /// <param name="rejestrLP">Rejestr dla którego robiona jest dekretacja</param>
        /// <returns>Następny numer kolejny</returns>
        public static int DajNrkolejny(int okresO, char rejestrLP)
        {
            try
            {
                // Returns one more than the highest NrKolejny for the period and register; for
                // example existing numbers 1, 2 and 5 give 6. With no rows, MAX yields NULL, and
                // the result then depends on how PolDajInt converts it. Any exception raised on
                // the way makes the method return 0.
                return baza.PolDajInt("select MAX(Nrkolejny) from XSlObiektyDekretacjiKP where OkresO=@0 and RejestrLP=@1",
                okresO, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1) + 1;

            }
            catch
            {
                return 0;
            }
        }
        #endregion
    }
    
}
