/*
 * Maps rows of the KPPodstChorKwart table to objects of this class and back, and offers reads into
 * a DataSet or DataTable, single-row lookups by an eight-part key, insert, update and delete, and
 * reads or deletes that cover a whole quarter. Every SQL call goes through the static baza, and
 * the insert and update write upr.Login as the operator, so SetBaza and SetUprawnienia must both
 * run before any data method. Query parameters are passed as triples of value, DbType and size,
 * and a null field is sent as DBNull. Rows read back become objects through
 * DataRow2KPPodstChorKwart, and SzukajPozWDT and SzukajPozWDTPoKolumnie search tables that are
 * already loaded.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Procesy;
using Infra.Typy;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPPodstChorKwart : IKlasaDziedzinowa
    {
        /// <summary>
        /// The first eight fields, nrEwid through mcOLP, form the row key that every lookup, update
        /// and delete filters on; podstawaBrutto and skladkiZUS are the data.
        /// </summary>
        public int? nrEwid;
        public string kodZasilku;
        public char? typUmowy;
        public char? podstDodat;
        public int? rokNal;
        public int? kwartNal;
        public int? rokOLP;
        public int? mcOLP;
        public decimal? podstawaBrutto;
        public decimal? skladkiZUS;
        /// <summary>
        /// These two fields are filled when a row is read back, but Dopisz and Modyfikuj do not
        /// send them: they write upr.Login and the server's GetDate() instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
	
        /// <summary>
        /// Both statics are shared by all instances and start as null, so any data method called
        /// before its setter throws a NullReferenceException.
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

        /// <summary>
        /// Stores every argument as given, with no checks.
        /// </summary>
        public KPPodstChorKwart(int? nrEwid, string kodZasilku, char? typUmowy, char? podstDodat, int? rokNal, int? kwartNal, int? rokOLP, int? mcOLP, decimal? podstawaBrutto, decimal? skladkiZUS, string oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.kodZasilku = kodZasilku;
            this.typUmowy = typUmowy;
            this.podstDodat = podstDodat;
            this.rokNal = rokNal;
            this.kwartNal = kwartNal;
            this.rokOLP = rokOLP;
            this.mcOLP = mcOLP;
            this.podstawaBrutto = podstawaBrutto;
            this.skladkiZUS = skladkiZUS;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2KPPodstChorKwart starts from this and fills fields one
        /// by one.
        /// </summary>
        public KPPodstChorKwart()
        {
        }
	
        public static DataSet DajWszystko(DataSet ds)
        {
            // The table is filled into the caller's DataSet under the name KPPodstChorKwart, and
            // the same DataSet is returned.
            baza.PolDajDS_DA("select nrEwid, kodZasilku, typUmowy, podstDodat, rokNal, kwartNal, rokOLP, mcOLP, podstawaBrutto, skladkiZUS, oper, dataCzas from KPPodstChorKwart", "KPPodstChorKwart", ds);
            // DataColumnCollection lookup ignores case, so "NrEwid" finds the nrEwid column from
            // the select. Setting the eight-column key enables Rows.Find and throws if loaded rows
            // repeat a key or hold a null key part.
            ds.Tables["KPPodstChorKwart"].PrimaryKey = new DataColumn[] {ds.Tables["KPPodstChorKwart"].Columns["NrEwid"],ds.Tables["KPPodstChorKwart"].Columns["KodZasilku"],ds.Tables["KPPodstChorKwart"].Columns["TypUmowy"],ds.Tables["KPPodstChorKwart"].Columns["PodstDodat"],ds.Tables["KPPodstChorKwart"].Columns["RokNal"],ds.Tables["KPPodstChorKwart"].Columns["KwartNal"],ds.Tables["KPPodstChorKwart"].Columns["RokOLP"],ds.Tables["KPPodstChorKwart"].Columns["McOLP"]};
            return ds;
        }
	
        public static KPPodstChorKwart DajObiekt(int? nrEwid, string kodZasilku, char? typUmowy, char? podstDodat, int? rokNal, int? kwartNal, int? rokOLP, int? mcOLP)
        {
            string s;
            s = "select nrEwid, kodZasilku, typUmowy, podstDodat, rokNal, kwartNal, rokOLP, mcOLP, podstawaBrutto, skladkiZUS, oper, dataCzas from KPPodstChorKwart where NrEwid=@0 AND KodZasilku=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND RokNal=@4 AND KwartNal=@5 AND RokOLP=@6 AND McOLP=@7";
            DataTable dt;
            // Each key part is a triple of value, DbType and size. For example, nrEwid = 12 gives
            // (12, Int32, 4) and kodZasilku "ABC" gives ("ABC", AnsiString, 3). A null part is
            // sent as DBNull, and under standard SQL an equality test with NULL is not true, so
            // that lookup finds no row.
            dt = baza.PolDajDT_DA(s,nrEwid.HasValue ? (object) nrEwid: System.DBNull.Value, System.Data.DbType.Int32,nrEwid.HasValue ? 4 : 1, kodZasilku != null ? (object)kodZasilku : System.DBNull.Value, System.Data.DbType.AnsiString,kodZasilku == null ? 1 : kodZasilku.Length, typUmowy.HasValue ? (object) typUmowy: System.DBNull.Value, System.Data.DbType.StringFixedLength,typUmowy.HasValue ? 1 : 1, podstDodat.HasValue ? (object) podstDodat: System.DBNull.Value, System.Data.DbType.StringFixedLength,podstDodat.HasValue ? 1 : 1, rokNal.HasValue ? (object) rokNal: System.DBNull.Value, System.Data.DbType.Int16,rokNal.HasValue ? 2 : 1, kwartNal.HasValue ? (object) kwartNal: System.DBNull.Value, System.Data.DbType.Int16,kwartNal.HasValue ? 2 : 1, rokOLP.HasValue ? (object) rokOLP: System.DBNull.Value, System.Data.DbType.Int16,rokOLP.HasValue ? 2 : 1, mcOLP.HasValue ? (object) mcOLP: System.DBNull.Value, System.Data.DbType.Int16,mcOLP.HasValue ? 2 : 1);
            KPPodstChorKwart pb = null;
            // With no match the method returns null; otherwise only the first row is converted.
            if (dt.Rows.Count > 0)
            {
                pb = DataRow2KPPodstChorKwart(dt.Rows[0]);
            }
            return pb;
        }

        public static Boolean CzyIstnieje(int? nrEwid, string kodZasilku, char? typUmowy, char? podstDodat, int? rokNal, int? kwartNal, int? rokOLP, int? mcOLP)
        {
            string s;
            s = "select count(*) from KPPodstChorKwart where NrEwid=@0 AND KodZasilku=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND RokNal=@4 AND KwartNal=@5 AND RokOLP=@6 AND McOLP=@7";
            // The count comes from the same eight-part filter as DajObiekt, and the method returns
            // true for one or more matches.
            return baza.PolDajInt(s,nrEwid.HasValue ? (object) nrEwid: System.DBNull.Value, System.Data.DbType.Int32,nrEwid.HasValue ? 4 : 1, kodZasilku != null ? (object)kodZasilku : System.DBNull.Value, System.Data.DbType.AnsiString,kodZasilku == null ? 1 : kodZasilku.Length, typUmowy.HasValue ? (object) typUmowy: System.DBNull.Value, System.Data.DbType.StringFixedLength,typUmowy.HasValue ? 1 : 1, podstDodat.HasValue ? (object) podstDodat: System.DBNull.Value, System.Data.DbType.StringFixedLength,podstDodat.HasValue ? 1 : 1, rokNal.HasValue ? (object) rokNal: System.DBNull.Value, System.Data.DbType.Int16,rokNal.HasValue ? 2 : 1, kwartNal.HasValue ? (object) kwartNal: System.DBNull.Value, System.Data.DbType.Int16,kwartNal.HasValue ? 2 : 1, rokOLP.HasValue ? (object) rokOLP: System.DBNull.Value, System.Data.DbType.Int16,rokOLP.HasValue ? 2 : 1, mcOLP.HasValue ? (object) mcOLP: System.DBNull.Value, System.Data.DbType.Int16,mcOLP.HasValue ? 2 : 1) > 0; 
        }		
       public Boolean Dopisz()
        {
            string s;
            s = "insert into KPPodstChorKwart(" +
            "NrEwid, KodZasilku, TypUmowy, PodstDodat, RokNal, KwartNal, RokOLP, McOLP, PodstawaBrutto, SkladkiZUS, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())";
        // DataCzas comes from the server clock through GetDate(). upr.Login must be non-null
        // because its Length is read. Any exception from PolBezW reaches the caller, so the true
        // result only means no exception was thrown.
        baza.PolBezW(s,nrEwid.HasValue ? (object) nrEwid: System.DBNull.Value, System.Data.DbType.Int32,nrEwid.HasValue ? 4 : 1, kodZasilku != null ? (object)kodZasilku : System.DBNull.Value, System.Data.DbType.AnsiString,kodZasilku == null ? 1 : kodZasilku.Length, typUmowy.HasValue ? (object) typUmowy: System.DBNull.Value, System.Data.DbType.StringFixedLength,typUmowy.HasValue ? 1 : 1, podstDodat.HasValue ? (object) podstDodat: System.DBNull.Value, System.Data.DbType.StringFixedLength,podstDodat.HasValue ? 1 : 1, rokNal.HasValue ? (object) rokNal: System.DBNull.Value, System.Data.DbType.Int16,rokNal.HasValue ? 2 : 1, kwartNal.HasValue ? (object) kwartNal: System.DBNull.Value, System.Data.DbType.Int16,kwartNal.HasValue ? 2 : 1, rokOLP.HasValue ? (object) rokOLP: System.DBNull.Value, System.Data.DbType.Int16,rokOLP.HasValue ? 2 : 1, mcOLP.HasValue ? (object) mcOLP: System.DBNull.Value, System.Data.DbType.Int16,mcOLP.HasValue ? 2 : 1, new Paczka(podstawaBrutto.HasValue ? (object) podstawaBrutto: System.DBNull.Value, 10, 2), System.Data.DbType.Decimal,5, new Paczka(skladkiZUS.HasValue ? (object) skladkiZUS: System.DBNull.Value, 15, 2), System.Data.DbType.Decimal,5, upr.Login, System.Data.DbType.AnsiString,upr.Login.Length);
            return true;
        } 
		
        public Boolean Modyfikuj()
        {
            string s;
            // @0 to @10 set the values and @11 to @18 locate the row, and both come from the same
            // current fields. The key columns are therefore rewritten with their own values, and a
            // key part changed in memory makes the update match a different row or none.
            s = "update KPPodstChorKwart set NrEwid=@0, KodZasilku=@1, TypUmowy=@2, PodstDodat=@3, RokNal=@4, KwartNal=@5, RokOLP=@6, McOLP=@7, PodstawaBrutto=@8, SkladkiZUS=@9, Oper=@10, DataCzas=GetDate() where NrEwid=@11 and KodZasilku=@12 and TypUmowy=@13 and PodstDodat=@14 and RokNal=@15 and KwartNal=@16 and RokOLP=@17 and McOLP=@18";
            baza.PolBezW(s,nrEwid.HasValue ? (object) nrEwid: System.DBNull.Value, System.Data.DbType.Int32,nrEwid.HasValue ? 4 : 1, kodZasilku != null ? (object)kodZasilku : System.DBNull.Value, System.Data.DbType.AnsiString,kodZasilku == null ? 1 : kodZasilku.Length, typUmowy.HasValue ? (object) typUmowy: System.DBNull.Value, System.Data.DbType.StringFixedLength,typUmowy.HasValue ? 1 : 1, podstDodat.HasValue ? (object) podstDodat: System.DBNull.Value, System.Data.DbType.StringFixedLength,podstDodat.HasValue ? 1 : 1, rokNal.HasValue ? (object) rokNal: System.DBNull.Value, System.Data.DbType.Int16,rokNal.HasValue ? 2 : 1, kwartNal.HasValue ? (object) kwartNal: System.DBNull.Value, System.Data.DbType.Int16,kwartNal.HasValue ? 2 : 1, rokOLP.HasValue ? (object) rokOLP: System.DBNull.Value, System.Data.DbType.Int16,rokOLP.HasValue ? 2 : 1, mcOLP.HasValue ? (object) mcOLP: System.DBNull.Value, System.Data.DbType.Int16,mcOLP.HasValue ? 2 : 1, new Paczka(podstawaBrutto.HasValue ? (object) podstawaBrutto: System.DBNull.Value, 10, 2), System.Data.DbType.Decimal,5, new Paczka(skladkiZUS.HasValue ? (object) skladkiZUS: System.DBNull.Value, 15, 2), System.Data.DbType.Decimal,5, upr.Login, System.Data.DbType.AnsiString,upr.Login.Length, nrEwid.HasValue ? (object) nrEwid: System.DBNull.Value, System.Data.DbType.Int32,nrEwid.HasValue ? 4 : 1, kodZasilku != null ? (object)kodZasilku : System.DBNull.Value, System.Data.DbType.AnsiString,kodZasilku == null ? 1 : kodZasilku.Length, typUmowy.HasValue ? (object) typUmowy: System.DBNull.Value, System.Data.DbType.StringFixedLength,typUmowy.HasValue ? 1 : 1, podstDodat.HasValue ? (object) podstDodat: System.DBNull.Value, System.Data.DbType.StringFixedLength,podstDodat.HasValue ? 1 : 1, rokNal.HasValue ? (object) rokNal: System.DBNull.Value, System.Data.DbType.Int16,rokNal.HasValue ? 2 : 1, kwartNal.HasValue ? (object) kwartNal: System.DBNull.Value, System.Data.DbType.Int16,kwartNal.HasValue ? 2 : 1, rokOLP.HasValue ? (object) rokOLP: System.DBNull.Value, System.Data.DbType.Int16,rokOLP.HasValue ? 2 : 1, mcOLP.HasValue ? (object) mcOLP: System.DBNull.Value, System.Data.DbType.Int16,mcOLP.HasValue ? 2 : 1);
            // The number of affected rows is not checked, so true is returned even when no row
            // matched.
            return true;
        }
		
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // czyWew is true when this call's OtworzTransakcje began the transaction. Only then
            // does this method commit or roll back and close the connection; otherwise it leaves
            // that to the caller.
            bool czyWew = baza.OtworzTransakcje();
            // Sets oper and dataCzas on the object itself. The row is stamped by Modyfikuj below,
            // which writes upr.Login and GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The update runs before the delete, inside the same transaction, so the row is
                // stamped with the current login and server time just before it is removed.
                this.Modyfikuj();

                string s;
                s = "delete from KPPodstChorKwart where NrEwid=@0 and KodZasilku=@1 and TypUmowy=@2 and PodstDodat=@3 and RokNal=@4 and KwartNal=@5 and RokOLP=@6 and McOLP=@7 ";
                baza.PolBezW(s,nrEwid.HasValue ? (object) nrEwid: System.DBNull.Value, System.Data.DbType.Int32,nrEwid.HasValue ? 4 : 1, kodZasilku != null ? (object)kodZasilku : System.DBNull.Value, System.Data.DbType.AnsiString,kodZasilku == null ? 1 : kodZasilku.Length, typUmowy.HasValue ? (object) typUmowy: System.DBNull.Value, System.Data.DbType.StringFixedLength,typUmowy.HasValue ? 1 : 1, podstDodat.HasValue ? (object) podstDodat: System.DBNull.Value, System.Data.DbType.StringFixedLength,podstDodat.HasValue ? 1 : 1, rokNal.HasValue ? (object) rokNal: System.DBNull.Value, System.Data.DbType.Int16,rokNal.HasValue ? 2 : 1, kwartNal.HasValue ? (object) kwartNal: System.DBNull.Value, System.Data.DbType.Int16,kwartNal.HasValue ? 2 : 1, rokOLP.HasValue ? (object) rokOLP: System.DBNull.Value, System.Data.DbType.Int16,rokOLP.HasValue ? 2 : 1, mcOLP.HasValue ? (object) mcOLP: System.DBNull.Value, System.Data.DbType.Int16,mcOLP.HasValue ? 2 : 1);
                // The commit happens only after both the update and the delete succeed.
                if (czyWew)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // A failed update or delete rolls back both statements when this method owns the
                // transaction, and the exception is then rethrown to the caller.
                if (czyWew)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }
	
        public static KPPodstChorKwart DataRow2KPPodstChorKwart(DataRow dr)
        {
            try
            {
                KPPodstChorKwart pb = new KPPodstChorKwart();
                try
                {
                    // Each field has its own try, so a value that fails to convert leaves that
                    // field null and the rest still load. For example, a cell of 12 becomes "12"
                    // and parses back to 12.
                    pb.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString());
                }
                catch { }
                try
                {
                    pb.kodZasilku = dr.IsNull("KodZasilku") ? null : dr["KodZasilku"].ToString();
                }
                catch { }
                try
                {
                    // Only the first character of the text is kept. An empty string throws
                    // IndexOutOfRangeException, which is caught, so typUmowy stays null.
                    pb.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0];
                }
                catch { }
                try
                {
                    pb.podstDodat = dr.IsNull("PodstDodat") ? (char?)null : dr["PodstDodat"].ToString()[0];
                }
                catch { }
                try
                {
                    pb.rokNal = dr.IsNull("RokNal") ? (int?)null : int.Parse(dr["RokNal"].ToString());
                }
                catch { }
                try
                {
                    pb.kwartNal = dr.IsNull("KwartNal") ? (int?)null : int.Parse(dr["KwartNal"].ToString());
                }
                catch { }
                try
                {
                    pb.rokOLP = dr.IsNull("RokOLP") ? (int?)null : int.Parse(dr["RokOLP"].ToString());
                }
                catch { }
                try
                {
                    pb.mcOLP = dr.IsNull("McOLP") ? (int?)null : int.Parse(dr["McOLP"].ToString());
                }
                catch { }
                try
                {
                    // The decimal is turned into text and parsed back, and both steps use the
                    // current culture, so 3000.50 survives the round trip.
                    pb.podstawaBrutto = dr.IsNull("PodstawaBrutto") ? (decimal?)null : decimal.Parse(dr["PodstawaBrutto"].ToString());
                }
                catch { }
                try
                {
                    pb.skladkiZUS = dr.IsNull("SkladkiZUS") ? (decimal?)null : decimal.Parse(dr["SkladkiZUS"].ToString());
                }
                catch { }
                try
                {
                    pb.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    // As with the decimals, the round trip relies on ToString and DateTime.Parse
                    // using the same culture.
                    pb.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                // The inner catches stop most failures, and the outer catch returns null if
                // anything still escapes.
                return pb;
            }
            catch { return null; }
        }
	
        public static int SzukajPozWDT(KPPodstChorKwart x, DataTable dt)
        {
            // A null object never matches, so the result is -1.
            if (x == null) return -1;
            else
            {
                int poz;
                // When kodZasilku is null it is compared as "", like the other null fields.
                for (poz = 0; poz < dt.Rows.Count && (dt.Rows[poz]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[poz]["KodZasilku"].ToString() != (x.kodZasilku ?? "") || dt.Rows[poz]["TypUmowy"].ToString() != x.typUmowy.ToString() || dt.Rows[poz]["PodstDodat"].ToString() != x.podstDodat.ToString() || dt.Rows[poz]["RokNal"].ToString() != x.rokNal.ToString() || dt.Rows[poz]["KwartNal"].ToString() != x.kwartNal.ToString() || dt.Rows[poz]["RokOLP"].ToString() != x.rokOLP.ToString() || dt.Rows[poz]["McOLP"].ToString() != x.mcOLP.ToString()); poz++) { }
                // If poz reached Rows.Count, no row matched and the result is -1; otherwise it is
                // the row's index.
                if (poz != dt.Rows.Count) return poz;
                return -1;
            }
        }
	
        public static KPPodstChorKwart SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz;
                // The cell text is compared exactly, with no trimming or case folding, and the
                // first matching row wins.
                for (poz = 0; poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny; poz++) { }
                // No row matched, so no object is built.
                if (poz == dt.Rows.Count)
                    return null;
                // An unknown column name throws ArgumentException inside the try, so the result is
                // null, the same as when no row matches.
                return DataRow2KPPodstChorKwart(dt.Rows[poz]);
            }
            catch { return null; }
        }
	
        //Interfejs IKlasaDziedzinowa do uniwersalnych
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key is not read; the result is always null.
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
		/// The arguments are non-nullable, and kodZasilku must not be null because its Length is
		/// read.
		/// </summary>
		public static decimal? DajSumeBruttoMinusZus(int nrEwid, string kodZasilku, char typUmowy, char podstDodat, RokKwartal kwartalNal) {
			// The sum covers every RokOLP and McOLP row of the given quarter. A row where either
			// amount is NULL gives NULL and is skipped by SUM. For example, rows of 3000.00 −
			// 411.30 and 3200.00 − 438.72 give 2588.70 + 2761.28 = 5349.98.
			const string s1 = "SELECT\tSUM(PodstawaBrutto - SkladkiZUS)\r\nFROM\tKPPodstChorKwart\r\nWHERE\tNrEwid = @0\r\n\tAND\tKodZasilku = @1\r\n\tAND\tTypUmowy = @2\r\n\tAND\tPodstDodat = @3\r\n\tAND\tRokNal = @4\r\n\tAND\tKwartNal = @5";

			decimal? retVal = null;
			// The sizes printed at the start of a line belong to the value before them, so the
			// arguments are still the same triples of value, DbType and size.
			using (var r = baza.PolDajDataReader(
				s1
				, nrEwid, DbType.Int32, 4
				, kodZasilku, DbType.AnsiString
				, kodZasilku.Length, typUmowy, DbType.AnsiStringFixedLength
				, 1, podstDodat, DbType.AnsiStringFixedLength
				, 1, kwartalNal.Rok, DbType.Int16, 2
				, kwartalNal.Kwartal, DbType.Int16, 2)) {
				// SUM over no matching rows returns one row holding NULL, which leaves retVal null
				// instead of zero.
				if (r.Read() && (!r.IsDBNull(0))) {
					retVal = r.GetDecimal(0);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Removes every RokOLP and McOLP row of the quarter in one statement. Unlike Usun, it does
		/// not stamp Oper and DataCzas first and opens no transaction of its own.
		/// </summary>
		public static void UsunWierszeDlaKwartalu(int nrEwid, string kodZasilku, char typUmowy, char podstDodat, RokKwartal kwartalNal) {
			const string s1 = "DELETE\r\nFROM\tKPPodstChorKwart\r\nWHERE\tNrEwid = @0\r\n\tAND\tKodZasilku = @1\r\n\tAND\tTypUmowy = @2\r\n\tAND\tPodstDodat = @3\r\n\tAND\tRokNal = @4\r\n\tAND\tKwartNal = @5";
			baza.PolBezW(
				s1
				, nrEwid, DbType.Int32, 4
				, kodZasilku, DbType.AnsiString
				, kodZasilku.Length, typUmowy, DbType.AnsiStringFixedLength
				, 1, podstDodat, DbType.AnsiStringFixedLength
				, 1, kwartalNal.Rok, DbType.Int16, 2
				, kwartalNal.Kwartal, DbType.Int16, 2);
		}

		/// <summary>
		/// Loads every quarter stored for one employee key, newest first, into the caller's
		/// DataSet. Unlike DajWszystko, it sets no primary key on the table.
		/// </summary>
		public static void DajWszystkoDlaPracownikaZasilkuUmowy(int nrEwid, string kodZasilku, char typUmowy, char podstDodat, DataSet ds) {
			const string s1 = "SELECT\tNrEwid, KodZasilku, TypUmowy, PodstDodat, RokNal, KwartNal, RokOLP, McOLP, PodstawaBrutto, SkladkiZUS, Oper, DataCzas\r\nFROM\tKPPodstChorKwart\r\nWHERE\tNrEwid = @0\r\n\tAND\tKodZasilku = @1\r\n\tAND\tTypUmowy = @2\r\n\tAND\tPodstDodat = @3\r\nORDER BY RokNal DESC, KwartNal DESC";
			baza.PolDajDS_DA(
				s1
				, "KPPodstChorKwart", ds
				, nrEwid, DbType.Int32, 4
				, kodZasilku, DbType.AnsiString
				, kodZasilku.Length, typUmowy, DbType.AnsiStringFixedLength
				, 1, podstDodat, DbType.AnsiStringFixedLength
				, 1);
		}
    }
}
