/*
 * Maps rows of the XZaklady table, keyed by period and symbol, to XZaklady objects and back. All
 * queries go through a static database accessor and a static permissions object, which SetBaza and
 * SetUprawnienia must set before any query runs. Reads either fill a caller's DataSet table named
 * XZaklady, keyed on OkresO and SyZak, or return single objects built by DataRow2XZaklady. Writes
 * stamp the operator from the permissions login and the time from the server. Usun opens its own
 * connection and transaction, then runs Modyfikuj and the delete inside it, and the
 * IKlasaDziedzinowa members turn text keys into a period and a symbol.
 */
using System;
using System.Text;
using Infra.GarmeTor;
using System.Data;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.GarmeTor.Refleksja;
using Infra.GarmeTor.XKP;


namespace Infra.GarmeTor
{
    [Formy.InitDb]
    [Formy.InitUpr]
    public class XZaklady : IKlasaDziedzinowa, INazwaPelna, INazwaSkr, IDajWszystko
    {
        /// <summary>
        /// Period number, which with syZak forms the key used by every lookup, update and delete.
        /// </summary>
        public Int32? okresO;
        public String sySlow;
        public String syZak;
        public String grZak;
        public String naZak;
        public String lokalizacja;
        public String opis;
        /// <summary>
        /// Writes take the operator from upr.Login rather than this field.
        /// </summary>
        public String oper;
        /// <summary>
        /// Reads fill this from the row, but every write stores the server's GetDate() instead.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and static methods, so it is set once for the whole program, and
        /// every query method needs it to be non-null.
        /// </summary>
        private static Bazy.DostepBd baza;
        /// <summary>
        /// Supplies the login stamped into Oper on each write and the database access used to close
        /// Modyfikuj's transaction.
        /// </summary>
        private static Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Only copies the values into fields and touches no database.
        /// </summary>
        public XZaklady(Int32? okresO, String sySlow, String syZak,
            String grZak, String naZak, String lokalizacja, String opis,
            String oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.sySlow = sySlow;
            this.syZak = syZak;
            this.grZak = grZak;
            this.naZak = naZak;
            this.lokalizacja = lokalizacja;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null, and DataRow2XZaklady fills the fields one by one.
        /// </summary>
        public XZaklady()
        {
        }

        /// <summary>
        /// Loads every row of every period into the table XZaklady of the given DataSet and returns
        /// that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, sySlow, syZak, grZak, naZak, "
                             + "lokalizacja, "
                             + "opis, oper, dataCzas from XZaklady",
                             "XZaklady", ds);

            // The composite key lets callers use Rows.Find with a period and a symbol, and the
            // DataTable rejects two rows with the same pair. Column lookup by name is
            // case-insensitive, so "OkresO" finds the selected "okresO".
            ds.Tables["XZaklady"].PrimaryKey = new DataColumn[] {
                ds.Tables["XZaklady"].Columns["OkresO"],
                ds.Tables["XZaklady"].Columns["SyZak"] };

            return ds;
        }

        public static XZaklady DajObiekt(Int32? okresO, String syZak)
        {
            // Each parameter is passed as value, DbType and size; a null becomes DBNull.Value with
            // size 1, and a string's size is its length.
            DataTable dt = baza.PolDajDT_DA("select okresO, sySlow, syZak, grZak, "
                                + "naZak, lokalizacja, "
                                + "opis, oper, dataCzas"
                               + " from XZaklady"
                                + " where " + "OkresO=@0" + " AND " + "SyZak=@1",
                                okresO == null ? DBNull.Value : (Object)okresO,
                                DbType.Int16,
                                okresO == null ? 1 : 2,
                                syZak == null ? DBNull.Value : (Object)syZak,
                                DbType.AnsiString,
                                syZak == null ? 1 : syZak.Length);

            // Stays null when no row matches; if several match, only the first is used.
            XZaklady oo = null;
            if (dt.Rows.Count > 0)
            {
                oo = DataRow2XZaklady(dt.Rows[0]);
            }
            return oo;
        }

        public static bool CzyIstnieje(Int32? okresO, String syZak)
        {
            Int32 r = baza.PolDajInt("select count(*) from XZaklady where " + "OkresO=@0" +
                                     " AND " + "SyZak=@1",
                                     okresO == null ? DBNull.Value : (Object)okresO,
                                     DbType.Int16,
                                     okresO == null ? 1 : 2,
                                     syZak == null ? DBNull.Value : (Object)syZak,
                                     DbType.AnsiString,
                                     syZak == null ? 1 : syZak.Length);

            // True for one or more matching rows.
            return r > 0;
        }

        /// <summary>
        /// Inserts the current fields as a new row, with Oper set to the login and DataCzas to the
        /// server time. It returns true once PolBezW returns.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into XZaklady(OkresO, SySlow, SyZak, GrZak, NaZak, "
                         + "Lokalizacja, "
                         + "Opis, Oper, DataCzas)"
                         + " values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())",
                         okresO == null ? DBNull.Value : (Object)okresO,
                         DbType.Int16,
                         okresO == null ? 1 : 2,
                         sySlow == null ? DBNull.Value : (Object)sySlow,
                         DbType.AnsiString,
                         sySlow == null ? 1 : sySlow.Length,
                         syZak == null ? DBNull.Value : (Object)syZak,
                         DbType.AnsiString,
                         syZak == null ? 1 : syZak.Length,
                         grZak == null ? DBNull.Value : (Object)grZak,
                         DbType.AnsiString,
                         grZak == null ? 1 : grZak.Length,
                         naZak == null ? DBNull.Value : (Object)naZak,
                         DbType.AnsiString,
                         naZak == null ? 1 : naZak.Length,
                         lokalizacja == null ? DBNull.Value : (Object)lokalizacja,
                         DbType.AnsiString,
                         lokalizacja == null ? 1 : lokalizacja.Length,
                         opis == null ? DBNull.Value : (Object)opis,
                         DbType.AnsiString,
                         opis == null ? 1 : opis.Length,
                         upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Updates the row found by this object's okresO and syZak. Because the SET and WHERE take
        /// the key values from the same fields, the key columns are written back unchanged.
        /// </summary>
        public bool Modyfikuj()
        {
            Boolean ot = false;
            try
            {
                // When a caller such as Usun already holds an open connection, the update joins
                // that work, and ot stays false so this method neither commits nor closes.
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    ot = true;
                }
                baza.PolBezW("update XZaklady"
                             + " set OkresO=@0, SySlow=@1, SyZak=@2, GrZak=@3, NaZak=@4, "
                             + "Lokalizacja=@5, "
                             + "Opis=@6, Oper=@7, DataCzas=GetDate()"
                             + " where OkresO=@8 and SyZak=@9",
                             okresO == null ? DBNull.Value : (Object)okresO,
                             DbType.Int16,
                             okresO == null ? 1 : 2,
                             sySlow == null ? DBNull.Value : (Object)sySlow,
                             DbType.AnsiString,
                             sySlow == null ? 1 : sySlow.Length,
                             syZak == null ? DBNull.Value : (Object)syZak,
                             DbType.AnsiString,
                             syZak == null ? 1 : syZak.Length,
                             grZak == null ? DBNull.Value : (Object)grZak,
                             DbType.AnsiString,
                             grZak == null ? 1 : grZak.Length,
                             naZak == null ? DBNull.Value : (Object)naZak,
                             DbType.AnsiString,
                             naZak == null ? 1 : naZak.Length,
                             lokalizacja == null ? DBNull.Value : (Object)lokalizacja,
                             DbType.AnsiString,
                             lokalizacja == null ? 1 : lokalizacja.Length,
                             opis == null ? DBNull.Value : (Object)opis,
                             DbType.AnsiString,
                             opis == null ? 1 : opis.Length,
                             upr.Login, DbType.AnsiString, upr.Login.Length,
                             okresO == null ? DBNull.Value : (Object)okresO,
                             DbType.Int16,
                             okresO == null ? 1 : 2,
                             syZak == null ? DBNull.Value : (Object)syZak,
                             DbType.AnsiString,
                             syZak == null ? 1 : syZak.Length
                             );

                // A parameter loaded by reflection decides whether the analytic name that follows
                // this row is refreshed too.
                CntrlRefleksja cRef = new CntrlRefleksja(upr);
                IParametr p = cRef.DajParametr("NFK.dll",
                            "Infra.NFK.FKParGlob",
                            "05AktTPK",
                            CntrlXOkresy.okresFirmy.okresO);

                // aktualizacja nazwy analityki
                if (p != null )
                {
                    // The check is an exact, case-sensitive string match with "True", so a value
                    // of "true" leaves the analytic name unchanged.
                    if (p.DajWartosc() == Boolean.TrueString)
                    { 
                    // Passes the current company period, not this object's okresO, with the names
                    // built by DajNazweSkr and DajNazwePelna.
                    XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO,
                                                    this.sySlow, this.syZak,
                                                    this.DajNazweSkr(), this.DajNazwePelna());
                    }
                }

                if (ot)
                {
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
            }
            catch (Exception error)
            {
                // The rollback and close happen only for a transaction opened here, and the
                // exception is then rethrown to the caller.
                if (ot)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                throw error;
            }
            return true;
        }

        /// <summary>
        /// Deletes the row for this object's okresO and syZak. Modyfikuj runs first inside the same
        /// open transaction, so the row is stamped with the deleting login and time before it is
        /// removed.
        /// </summary>
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            Boolean ot = baza.OtworzTransakcje();
            // These set only the in-memory object; the update itself writes upr.Login and
            // GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XZaklady" +
                         " where " + "OkresO=@0" + " and " + "SyZak=@1"
                           + " ", okresO == null ? DBNull.Value : (Object)okresO,
                           DbType.Int16,
                           okresO == null ? 1 : 2,
                           syZak == null ? DBNull.Value : (Object)syZak,
                           DbType.AnsiString,
                           syZak == null ? 1 : syZak.Length);
                // ot comes from OtworzTransakcje, and only when it is true does this method commit
                // or roll back and close the connection.
                if (ot)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception error)
            {
                if (ot)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw error;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row whose columns match the select lists above, or returns null
        /// if that fails.
        /// </summary>
        public static XZaklady DataRow2XZaklady(DataRow dr)
        {
            try
            {
                XZaklady xob = new XZaklady();
                try
                {
                    // Each field has its own try block, so a missing column or an unparsable value
                    // leaves only that field null. A database null reads as "", so OkresO then
                    // stays null while text fields become "".
                    xob.okresO = Int32.Parse(dr["OkresO"].ToString());
                }
                catch { }
                try
                {
                    xob.sySlow = dr["SySlow"].ToString();
                }
                catch { }
                try
                {
                    xob.syZak = dr["SyZak"].ToString();
                }
                catch { }
                try
                {
                    xob.grZak = dr["GrZak"].ToString();
                }
                catch { }
                try
                {
                    xob.naZak = dr["NaZak"].ToString();
                }
                catch { }
                try
                {
                    xob.lokalizacja = dr["Lokalizacja"].ToString();
                }
                catch { }
                try
                {
                    xob.opis = dr["Opis"].ToString();
                }
                catch { }
                try
                {
                    xob.oper = dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    xob.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }

                return xob;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear search that compares the string forms of OkresO and SyZak and returns the first
        /// matching row index, or -1 when nothing matches or x is null.
        /// </summary>
        public static int SzukajPozWDT(XZaklady x, DataTable dt)
        {
            if (x != null)
            {
                Int32 i = 0;
                // x.syZak must not be null, since ToString is called on it. A null okresO prints
                // as "", which matches a row whose OkresO is a database null.
                while (i < dt.Rows.Count
                       && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()
                           || dt.Rows[i]["SyZak"].ToString() != x.syZak.ToString()))
                {
                    ++i;
                }
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the object for the first row whose column, as a string, equals wartKolumny, and
        /// null when no row matches or the lookup throws, for example on an unknown column name.
        /// </summary>
        public static XZaklady SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    ++i;
                }
                if (i == dt.Rows.Count) return null;
                return DataRow2XZaklady(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        public static int DajNumerKolejny(Int32 okresO)
        {
            // The maximum is taken over the numeric SyZak values of the period, compared as
            // numbers. For example, with "9" and "10" the result is 11. Non-numeric symbols are
            // skipped, and a period with no numeric symbol gives 1.
            int returned = 0, nr;
            // Trim lets padded values parse, so "12  " counts as 12.
            foreach (DataRow r in baza.PolDajDT_DA("Select SyZak from XZaklady where okresO=@0",
                               okresO, DbType.Int16, 2).Rows)
                if (int.TryParse(r[0].ToString().Trim(), out nr) && nr > returned)
                    returned = nr;
            return (returned + 1);
        }

        /// <summary>
        /// The minimum covers all periods and compares symbols as text, so between "10" and "9" it
        /// returns "10".
        /// </summary>
        public static String DajSymbolPierwszegoZaklad()
        {
            return baza.PolDajStr("select min(SyZak) from XZaklady");
        }

        /// <summary>
        /// Like DajWszystko but limited to one period, which is written into the SQL as an integer.
        /// </summary>
        public static DataSet DajWszystkoDlaOkresu(DataSet ds, int okresO)
        {
            baza.PolDajDS_DA("select okresO, sySlow, syZak, grZak, naZak, "
                             + "lokalizacja, "
                             + "opis, oper, dataCzas from XZaklady where okresO=" + okresO.ToString(),
                             "XZaklady", ds);

            ds.Tables["XZaklady"].PrimaryKey = new DataColumn[] {
                ds.Tables["XZaklady"].Columns["OkresO"],
                ds.Tables["XZaklady"].Columns["SyZak"] };

            return ds;
        }

        /// <summary>
        /// Counts the rows of one period.
        /// </summary>
        public static int DajIloscZakladow(int okresO)
        {
            return baza.PolDajInt("SELECT COUNT(*) FROM XZaklady WHERE okresO=" + okresO.ToString());
        }

        /// <summary>
        /// Fills the table Elementy with SyZak as Kod and NaZak as Nazwa for all rows of the
        /// period; sySlow is not used in the query.
        /// </summary>
        public static DataSet DajOpisyElementowDlaModelu(int okresO, string sySlow, DataSet ds)
        {
            baza.PolDajDS_DA("SELECT SyZak Kod, NaZak Nazwa FROM XZaklady WHERE okresO = @0",
                              "Elementy", ds,
                              okresO, DbType.Int16, 2);


            return ds;
        }

        /// <summary>
        /// Same as DajOpisyElementowDlaModelu but for one symbol; kod must not be null because its
        /// Length sets the parameter size.
        /// </summary>
        public static DataSet DajOpisElementuDlaModelu(int okresO, string sySlow, string kod, DataSet ds)
        {
            baza.PolDajDS_DA("SELECT SyZak Kod, NaZak Nazwa FROM XZaklady WHERE okresO = @0 AND SyZak = @1",
                              "Elementy", ds,
                              okresO, DbType.Int16, 2,
                              kod, DbType.AnsiString, kod.Length);


            return ds;
        }

        /// <summary>
        /// Returns the row with the lowest SyZak, compared as text, for the period and sySlow, or
        /// null when there is none; syslow must not be null.
        /// </summary>
        public static XZaklady PierwszyZakladWOkresie(int okreso, string syslow)
        {
            DataTable dt = baza.PolDajDT_DA("select top(1) * from XZaklady where OkresO=@0 and SySlow=@1 order by SyZak",
                                            okreso, DbType.Int16, 2,
                                            syslow, DbType.AnsiString, syslow.Length);
            if (dt.Rows.Count < 1) return null;
            return DataRow2XZaklady(dt.Rows[0]);
        }

        /// <summary>
        /// Kopiuje wszystkie pozycje z poprzednio podanego okresu dla podanego okresu
        /// </summary>
        public static int KopiujTabeleDoNowegoOkresu(Bezpieczenstwo.Uprawnienia upr, int okres, int popOkres)
        {
            StringBuilder query = new StringBuilder();
            // The left join keeps only previous-period rows whose SyZak is not yet in the new
            // period. For example, with A, B and C before and B already present, it inserts A and
            // C and returns 2, and running it again returns 0.
            query.Append("INSERT INTO XZaklady (OkresO, SySlow, SyZak, GrZak, NaZak, Lokalizacja, Opis, Oper, DataCzas)")
                .Append(" SELECT @0, t1.SySlow, t1.SyZak, t1.GrZak, t1.NaZak, t1.Lokalizacja, t1.Opis, @1, GETDATE()")
                .Append(" FROM XZaklady t1 LEFT OUTER JOIN XZaklady t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.SyZak = t2.SyZak")
                .Append(" WHERE t1.OkresO = @2 AND t2.OkresO IS NULL")
                .Append(";SELECT @@ROWCOUNT");
            // The login comes from the upr parameter, not from the static field.
            return baza.PolDajInt(query.ToString(), okres, DbType.Int16, 2, 
                upr.Login, DbType.AnsiString, upr.Login.Length,
                popOkres, DbType.Int16, 2);
        }

        /// <summary>
        /// Formats the period as plain digits with no group separator, so 7 gives "7".
        /// </summary>
        public static string CzlonPrzed(int okreso)
        {
            return okreso.ToString("0");
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The key is the symbol alone without the period, so OkresOZKlucza reads it in the current
        /// company period.
        /// </summary>
        String KluczObiektu
        {
            get { return syZak; }
        }

        Int32 OkresOZKlucza(string klucz)
        {
            // The key is split into at most 3 parts, and the first part is the period. A key of
            // one part is the symbol alone (I_DajKlucz), read in the company's current period.
            // Convert.ToInt32 throws if the period part is not numeric.
            string[] arr = klucz.Split(XKPConst.KeyPartSeparators, 3, StringSplitOptions.None);
            if (arr.Length < 2) return CntrlXOkresy.okresFirmy.okresO;
            return Convert.ToInt32(arr[0]);
        }

        /// <summary>
        /// With two or more parts it returns the second, and any third part is ignored; with one
        /// part the whole key is the symbol.
        /// </summary>
        String SyZakZKlucza(string klucz)
        {
            string[] arr = klucz.Split(XKPConst.KeyPartSeparators, 3, StringSplitOptions.None);
            if (arr.Length > 1) return arr[1];
            if (arr.Length == 0) return "";
            return arr[0];
        }

        /// <summary>
        /// Returns null when no row matches the period and symbol from the key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiekt(OkresOZKlucza(klucz), SyZakZKlucza(klucz));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(OkresOZKlucza(klucz), SyZakZKlucza(klucz));
        }

        /// <summary>
        /// Returns the name of the matching row, or "" when none exists.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            XZaklady zak = DajObiekt(OkresOZKlucza(klucz), SyZakZKlucza(klucz));
            string zw = "";
            if (zak != null) zw = zak.naZak;
            return zw;
        }

        public string I_DajKlucz()
        {
            return this.KluczObiektu;
        }

        #endregion

        /// <summary>
        /// Joins the trimmed name, a space and the location, then trims the whole; for "Plant  "
        /// and "North" it gives "Plant North", and a null location gives "Plant". A null naZak
        /// throws.
        /// </summary>
        public string DajNazwePelna()
        {
            return (naZak.Trim() + " " + lokalizacja).Trim();
        }

        public string DajNazweSkr()
        {
            return naZak.Trim();
        }

        /// <summary>
        /// Uses the current company period rather than this object's okresO; sySlow is sent as a
        /// Unicode string and must not be null.
        /// </summary>
        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            baza.PolDajDS_DA("select okresO, sySlow, syZak, grZak, naZak, "
                           + "lokalizacja, "
                           + "opis, oper, dataCzas from XZaklady WHERE " + "OkresO=@0" + " " +
                           "AND" + " " + "SySlow=@1",
                           "XZaklady", ds,
                           CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2,
                            sySlow, DbType.String, sySlow.Length);

            ds.Tables["XZaklady"].PrimaryKey = new DataColumn[] {
                ds.Tables["XZaklady"].Columns["OkresO"],
                ds.Tables["XZaklady"].Columns["SyZak"] };

            return ds;
        }

        /// <summary>
        /// Same load as DajWszystkoDlaOkresu, but the period is passed as an Int32 parameter.
        /// </summary>
        static public DataSet DajWszystkoOkresO(int okresO, DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, sySlow, syZak, grZak, naZak, "
                           + "lokalizacja, "
                           + "opis, oper, dataCzas from XZaklady WHERE " + "OkresO=@0",
                           "XZaklady", ds,
                           okresO, DbType.Int32, 4);

            ds.Tables["XZaklady"].PrimaryKey = new DataColumn[] {
                ds.Tables["XZaklady"].Columns["OkresO"],
                ds.Tables["XZaklady"].Columns["SyZak"] };

            return ds;
        }



    }
}
