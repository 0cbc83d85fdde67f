/*
 * Maps rows of the XIDokObceRejestrySchematy table to objects of this class and back, with reads,
 * existence checks, insert, update and delete keyed on seven columns: OkresO, GrupaDokRodzSystemu,
 * PodgrupaNrSystemu, OdDnia, Info1, Info2 and Info3. All database work goes through the static
 * baza object and the static upr object, which every instance shares and which SetBaza and
 * SetUprawnienia must set before any other member touches the database. Queries either fill a
 * named table in a caller's DataSet and set the seven-column primary key on it, or build one
 * object from the first result row through DataRow2XIDokObceRejestrySchematy. Writes take Oper
 * from upr.Login and DataCzas from the server's GetDate(). Usun runs that stamping update and then
 * the delete in one transaction, and commits or rolls back only when its own OtworzTransakcje call
 * returned true.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.GarmeTor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class XIDokObceRejestrySchematy : IKlasaDziedzinowa
    {
        // pola obiektu
        public int? okresO;
        /// <summary>
        /// With okresO, podgrupaNrSystemu, odDnia and info1 to info3, this forms the seven-part key
        /// matched by the full-key lookup, update and delete. The two char fields are sent as
        /// fixed-length strings of size 1.
        /// </summary>
        public char? grupaDokRodzSystemu;
        public char? podgrupaNrSystemu;
        public DateTime? odDnia;
        public string info1;
        public string info2;
        public string info3;
        /// <summary>
        /// syRejestruFK and sySchematu are the non-key values.
        /// DajPusteSyRejPusteSySchemWOkresieGrupaPodgrupa and the pTylkoNowe filter select rows
        /// where either one is null or empty.
        /// </summary>
        public string syRejestruFK;
        public string sySchematu;
        /// <summary>
        /// oper and dataCzas are filled when a row is read, but writes never send them: Dopisz and
        /// Modyfikuj write upr.Login and the server's GetDate() in their place.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and every static method. It stays null until SetBaza runs, so
        /// any query made earlier throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies the Login that Dopisz, Modyfikuj and Usun write into Oper. They dereference it
        /// without a check, so SetUprawnienia must run before any of them.
        /// </summary>
        private static Uprawnienia upr;
        /// <summary>
        /// Replaces the connection for every later call, including calls on objects created before
        /// the switch.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        // konstruktor
        public XIDokObceRejestrySchematy(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, string info1, string info2, string info3, string syRejestruFK, string sySchematu, string oper, DateTime? dataCzas)
        {
            // Copies the arguments as given and checks nothing. A null key part later becomes
            // DBNull, and under standard SQL null comparison an = test against DBNull matches no
            // row.
            this.okresO = okresO;
            this.grupaDokRodzSystemu = grupaDokRodzSystemu;
            this.podgrupaNrSystemu = podgrupaNrSystemu;
            this.odDnia = odDnia;
            this.info1 = info1;
            this.info2 = info2;
            this.info3 = info3;
            this.syRejestruFK = syRejestruFK;
            this.sySchematu = sySchematu;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        // default constructor
        public XIDokObceRejestrySchematy()
        {
        }


        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads the whole table, with no filter, into the DataSet table of this name. The
            // caller's DataSet is filled and the same instance is returned.
            baza.PolDajDS_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy",
                           "XIDokObceRejestrySchematy", ds);

            // Setting the seven key columns as PrimaryKey lets callers use Rows.Find and makes
            // ADO.NET reject duplicate or null key values. It throws if the loaded rows already
            // break that rule. The mixed-case names such as OkresO resolve against the lower-case
            // select aliases because DataColumnCollection falls back to a case-insensitive match
            // when no exact name exists.
            ds.Tables["XIDokObceRejestrySchematy"].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceRejestrySchematy"].Columns["OkresO"], ds.Tables["XIDokObceRejestrySchematy"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["OdDnia"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info1"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info2"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info3"] };

            return ds;

        }

        public static XIDokObceRejestrySchematy DajObiekt(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, string info1, string info2, string info3)
        {
            // Parameters go as triples of value, DbType and size, in @0, @1 order. A null becomes
            // DBNull.Value with size 1. Otherwise the size is 2 for the Int16 period, 1 for each
            // char, 4 for the date and the string length for Info columns, so info1 = "AB" is sent
            // as an AnsiString of size 2.
            DataTable dt =
            baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (object)System.DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length
                      );

            XIDokObceRejestrySchematy x = null;
            // Only the first row is turned into an object and any further rows are ignored. When
            // no row matches, the method returns null.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XIDokObceRejestrySchematy(dt.Rows[0]);
            }

            return x;
        }

        public static bool CzyIstnieje(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, string info1, string info2, string info3)
        {
            // Counts rows matching all seven key parts and returns true for a count of one or
            // more. It sends the same parameter triples as the seven-part DajObiekt.
            return baza.PolDajInt("select count(*) from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (object)System.DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length
                ) > 0;
        }


        public bool Dopisz()
        {
            // Inserts one row. Oper comes from upr.Login and DataCzas from the server's GetDate(),
            // so the object's own oper and dataCzas are ignored. The true it returns only means
            // the call returned; errors raised by PolBezW reach the caller.
            baza.PolBezW("insert into XIDokObceRejestrySchematy(OkresO, GrupaDokRodzSystemu, PodgrupaNrSystemu, OdDnia, Info1, Info2, Info3, SyRejestruFK, SySchematu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
                                                okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (object)System.DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, syRejestruFK == null ? (object)System.DBNull.Value : syRejestruFK, System.Data.DbType.AnsiString, syRejestruFK == null ? 1 : syRejestruFK.Length, sySchematu == null ? (object)System.DBNull.Value : sySchematu, System.Data.DbType.AnsiString, sySchematu == null ? 1 : sySchematu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
            );

            return true;

        }
        public bool Modyfikuj()
        {
            // The SET list writes the same seven key values that the WHERE clause (@10 to @16)
            // matches on. So the statement changes only SyRejestruFK, SySchematu, Oper and
            // DataCzas of the row named by the current key and cannot move a row to a new key. The
            // key triples are listed twice, first for @0 to @6 and again for @10 to @16.
            baza.PolBezW("update XIDokObceRejestrySchematy set OkresO=@0, GrupaDokRodzSystemu=@1, PodgrupaNrSystemu=@2, OdDnia=@3, Info1=@4, Info2=@5, Info3=@6, SyRejestruFK=@7, SySchematu=@8, Oper=@9, DataCzas=GetDate() where OkresO=@10 and GrupaDokRodzSystemu=@11 and PodgrupaNrSystemu=@12 and OdDnia=@13 and Info1=@14 and Info2=@15 and Info3=@16",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (object)System.DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length, syRejestruFK == null ? (object)System.DBNull.Value : syRejestruFK, System.Data.DbType.AnsiString, syRejestruFK == null ? 1 : syRejestruFK.Length, sySchematu == null ? (object)System.DBNull.Value : sySchematu, System.Data.DbType.AnsiString, sySchematu == null ? 1 : sySchematu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (object)System.DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length
            );

            return true;

        }

        public bool Usun()
        {
            // Opens the connection and tries to start a transaction. czyt records what
            // OtworzTransakcje returned, and only when it is true does Usun commit or roll back
            // and close the connection below.
            baza.OtworzPolaczenie();
            bool czyt = baza.OtworzTransakcje();
            // These two assignments change only this object, because Modyfikuj sends upr.Login and
            // GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first and writes the current login into Oper and a fresh server
                // time into DataCzas. The delete then removes the same row by the same key, within
                // the same transaction when this call opened it.
                Modyfikuj();
                baza.PolBezW("delete from XIDokObceRejestrySchematy where OkresO=@0 and GrupaDokRodzSystemu=@1 and PodgrupaNrSystemu=@2 and OdDnia=@3 and Info1=@4 and Info2=@5 and Info3=@6 ",
                                                    okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (object)System.DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length
                        );
                // Commits and closes only when this call opened the transaction. Otherwise the
                // connection and transaction stay open for whoever opened them.
                if (czyt)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure in the update or the delete, a transaction opened here is rolled
                // back and the connection closed, and the exception is rethrown to the caller.
                if (czyt)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static XIDokObceRejestrySchematy DataRow2XIDokObceRejestrySchematy(DataRow dr)
        {
            try
            {
                // Each field is read in its own try block. A missing column or a value that fails
                // to parse therefore leaves just that field null and does not stop the others. The
                // outer catch returns null only if something outside those blocks fails.
                XIDokObceRejestrySchematy x = new XIDokObceRejestrySchematy();

                // Values are turned into text with ToString and parsed back. int.Parse and
                // DateTime.Parse therefore rely on the current culture reading what ToString
                // wrote; the same holds for DataCzas below.
                try { x.okresO = dr.IsNull("OkresO") ? (int?)null : int.Parse(dr["OkresO"].ToString()); } catch { }
                // Only the first character is kept, so a stored "AB" gives 'A'. An empty string
                // makes the index throw inside the try, which leaves the field null; the same
                // applies to PodgrupaNrSystemu.
                try { x.grupaDokRodzSystemu = dr.IsNull("GrupaDokRodzSystemu") ? (char?)null : dr["GrupaDokRodzSystemu"].ToString()[0]; } catch { }
                try { x.podgrupaNrSystemu = dr.IsNull("PodgrupaNrSystemu") ? (char?)null : dr["PodgrupaNrSystemu"].ToString()[0]; } catch { }
                try { x.odDnia = dr.IsNull("OdDnia") ? (DateTime?)null : DateTime.Parse(dr["OdDnia"].ToString()); } catch { }
                try { x.info1 = dr.IsNull("Info1") ? null : dr["Info1"].ToString(); } catch { }
                try { x.info2 = dr.IsNull("Info2") ? null : dr["Info2"].ToString(); } catch { }
                try { x.info3 = dr.IsNull("Info3") ? null : dr["Info3"].ToString(); } catch { }
                try { x.syRejestruFK = dr.IsNull("SyRejestruFK") ? null : dr["SyRejestruFK"].ToString(); } catch { }
                try { x.sySchematu = dr.IsNull("SySchematu") ? null : dr["SySchematu"].ToString(); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }

                return x;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Returns the index of the first row in dt whose seven key columns match x by their string
        /// forms. It returns -1 when x is null or no row matches.
        /// </summary>
        public static int SzukajPozWDT(XIDokObceRejestrySchematy x, DataTable dt)
        {
            if (x == null) return -1;

            int i;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // Values are compared by their ToString output. A null nullable field and a DBNull
                // cell both print as "", so null matches null, and an okresO of 5 matches a cell
                // holding 5 because both print as "5".
                if (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()) continue;
                if (dt.Rows[i]["GrupaDokRodzSystemu"].ToString() != x.grupaDokRodzSystemu.ToString()) continue;
                if (dt.Rows[i]["PodgrupaNrSystemu"].ToString() != x.podgrupaNrSystemu.ToString()) continue;
                // Both sides print through the current culture's default date format. The stored
                // date and the object's date must therefore agree to the second, which that format
                // shows.
                if (dt.Rows[i]["OdDnia"].ToString() != x.odDnia.ToString()) continue;
                // A null Info string is compared as "", so it matches both a DBNull cell and an
                // empty cell.
                if (dt.Rows[i]["Info1"].ToString() != (x.info1 ?? "")) continue;
                if (dt.Rows[i]["Info2"].ToString() != (x.info2 ?? "")) continue;
                if (dt.Rows[i]["Info3"].ToString() != (x.info3 ?? "")) continue;

                break;
            }
            // i equals dt.Rows.Count only when the loop ran to the end without reaching break,
            // which means no row matched.
            if (i != dt.Rows.Count) return i;

            return -1;
        }

        /// <summary>
        /// Returns the object built from the first row whose named column, as a string, equals
        /// wartKolumny exactly and with case. It returns null when no row matches, when dt is
        /// empty, or when anything throws, such as an unknown column name or a null dt.
        /// </summary>
        public static XIDokObceRejestrySchematy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) continue;
                    break;
                }
                if (i == dt.Rows.Count) return null;


                return DataRow2XIDokObceRejestrySchematy(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The members of this region return fixed values whatever klucz is: null here, false from
        /// I_SprawdzPoprawnosc and empty strings from the other two.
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
            string opis = "";
            return opis;
        }

        public string I_DajKlucz()
        {
            string klucz = "";
            return klucz;
        }
        #endregion

        /// <summary>
        /// Runs the same query and sets the same key as DajWszystkoWOkresie, restricted to one
        /// OkresO. Here the period is sent as Int32 of size 4, while DajWszystkoWOkresie sends it
        /// as Int16 of size 2.
        /// </summary>
        public static DataSet DajWszystkoOkresO(DataSet ds, int okresO)
        {
            baza.PolDajDS_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy where OkresO=@0",
                           "XIDokObceRejestrySchematy", ds, okresO, System.Data.DbType.Int32,4);

            ds.Tables["XIDokObceRejestrySchematy"].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceRejestrySchematy"].Columns["OkresO"], ds.Tables["XIDokObceRejestrySchematy"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["OdDnia"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info1"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info2"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info3"] };

            return ds;

        }

        /// <summary>
        /// Takes the DataSet as its last argument, fills the same named table and sets the same
        /// seven-column primary key as DajWszystko.
        /// </summary>
        public static DataSet DajWszystkoWOkresie(int okresO, DataSet ds)
        {
            baza.PolDajDS_DA(
                @"select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy
            WHERE okresO = @0", "XIDokObceRejestrySchematy", ds,
            okresO, DbType.Int16, 2);

            ds.Tables["XIDokObceRejestrySchematy"].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceRejestrySchematy"].Columns["OkresO"], ds.Tables["XIDokObceRejestrySchematy"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["OdDnia"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info1"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info2"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info3"] };

            return ds;

        }
        /// <summary>
        /// Selects rows of one period, group and subgroup, across all OdDnia values, where
        /// SyRejestruFK or SySchematu is null or an empty string. A row with both values filled is
        /// left out.
        /// </summary>
        public static DataSet DajPusteSyRejPusteSySchemWOkresieGrupaPodgrupa(int okresO,char grupa,char podgrupa, DataSet ds)
        {
            baza.PolDajDS_DA(
                @"select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy
            WHERE okresO = @0 and grupaDokRodzSystemu=@1 and podgrupaNrSystemu=@2 AND ((syRejestruFK is NULL OR syRejestruFK='') OR (sySchematu is NULL OR sySchematu=''))", "XIDokObceRejestrySchematy", ds,
            okresO, DbType.Int16, 2, grupa, DbType.StringFixedLength, 1, podgrupa, DbType.StringFixedLength, 1);

            ds.Tables["XIDokObceRejestrySchematy"].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceRejestrySchematy"].Columns["OkresO"], ds.Tables["XIDokObceRejestrySchematy"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["OdDnia"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info1"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info2"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info3"] };

            return ds;
        }
        public static DataSet DajWszystkoDlaGrupy(XIDokObceGrupy pGrupa, DataSet ds, bool pTylkoNowe = false)
        {
            // Each .Value throws InvalidOperationException when that part of pGrupa is null, so an
            // incomplete group fails here before any query is sent.
            var okresO = pGrupa.okresO.Value;
            var grupa = pGrupa.grupaDokRodzSystemu.Value;
            var podgrupa = pGrupa.podgrupaNrSystemu.Value;
            var odDnia = pGrupa.FromDate.Value;

            // Appended only when pTylkoNowe is true. It repeats the null-or-empty test of
            // DajPusteSyRejPusteSySchemWOkresieGrupaPodgrupa; the text is constant, and all values
            // still travel as parameters.
            string dodatNowe = " AND (ISNULL(SyRejestruFK, '') = '' OR ISNULL(sySchematu, '') = '') ";
            baza.PolDajDS_DA(
                @"select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy
            WHERE okresO = @0 AND grupaDokRodzSystemu = @1 AND podgrupaNrSystemu = @2 AND odDnia = @3" + (pTylkoNowe ? dodatNowe : ""), "XIDokObceRejestrySchematy", ds,
            okresO, DbType.Int16, 2, grupa, DbType.StringFixedLength, 1, podgrupa, DbType.StringFixedLength, 1, odDnia, DbType.DateTime, 4);

            ds.Tables["XIDokObceRejestrySchematy"].PrimaryKey = new DataColumn[] { ds.Tables["XIDokObceRejestrySchematy"].Columns["OkresO"], ds.Tables["XIDokObceRejestrySchematy"].Columns["GrupaDokRodzSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["PodgrupaNrSystemu"], ds.Tables["XIDokObceRejestrySchematy"].Columns["OdDnia"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info1"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info2"], ds.Tables["XIDokObceRejestrySchematy"].Columns["Info3"] };

            return ds;
        }

        /// <summary>
        /// Matches only the first five key parts, so rows with any Info2 and Info3 count. okresO
        /// goes as given, with size 2 and without the DBNull mapping used by the other overloads.
        /// </summary>
        public static bool CzyIstnieje(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, string info1)
        {
            return baza.PolDajInt("select count(*) from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND Info1=@4",
                              okresO, System.Data.DbType.Int16, 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length
                ) > 0;
        }

        /// <summary>
        /// Matches the first six key parts and accepts any Info3, so several rows can add to the
        /// count and still give true.
        /// </summary>
        public static bool CzyIstnieje(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, string info1, string info2)
        {
            return baza.PolDajInt("select count(*) from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND Info1=@4 AND Info2=@5",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length
                ) > 0;
        }

        /// <summary>
        /// With Info2 and Info3 left out, several rows can match. The first row returned is used,
        /// and without ORDER BY the database decides which row that is.
        /// </summary>
        public static XIDokObceRejestrySchematy DajObiekt(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, string info1)
        {
            DataTable dt =
            baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND Info1=@4",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length
                      );

            XIDokObceRejestrySchematy x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XIDokObceRejestrySchematy(dt.Rows[0]);
            }

            return x;
        }

        /// <summary>
        /// Leaves Info3 out of the filter, so when several rows share the first six key parts the
        /// unordered first one is returned.
        /// </summary>
        public static XIDokObceRejestrySchematy DajObiekt(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? odDnia, string info1, string info2)
        {
            DataTable dt =
            baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia=@3 AND Info1=@4 AND Info2=@5",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, odDnia == null ? (object)System.DBNull.Value : odDnia, System.Data.DbType.DateTime, odDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length
                      );

            XIDokObceRejestrySchematy x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XIDokObceRejestrySchematy(dt.Rows[0]);
            }

            return x;
        }

        /// <summary>
        /// Leaves OdDnia out of the filter and sorts on it descending. The row with the latest
        /// OdDnia for that period, group, subgroup and Info1 is therefore the one returned.
        /// </summary>
        public static XIDokObceRejestrySchematy DajObiekt(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu,string info1)
        {
            DataTable dt =
            baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND Info1=@3 order by odDnia desc",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length
                      );

            XIDokObceRejestrySchematy x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XIDokObceRejestrySchematy(dt.Rows[0]);
            }

            return x;
        }

        /// <summary>
        /// Returns the latest row whose OdDnia is on or before maxOdDnia. With rows for day 1, 10
        /// and 20 and a limit of day 15, the descending sort puts the day-10 row first and that row
        /// is returned. A null limit compared with &lt;= matches nothing under standard SQL null
        /// comparison.
        /// </summary>
        public static XIDokObceRejestrySchematy DajObiektPrzedData(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? maxOdDnia, string info1)
        {
            DataTable dt =
            baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia<=@3 AND Info1=@4 order by OdDnia DESC",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, maxOdDnia == null ? (object)System.DBNull.Value : maxOdDnia, System.Data.DbType.DateTime, maxOdDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length
                      );

            XIDokObceRejestrySchematy x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XIDokObceRejestrySchematy(dt.Rows[0]);
            }

            return x;
        }

        /// <summary>
        /// Like the five-part DajObiektPrzedData but also requires Info2 to match. The latest row
        /// on or before maxOdDnia is returned, and Info3 can be anything.
        /// </summary>
        public static XIDokObceRejestrySchematy DajObiektPrzedData(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? maxOdDnia, string info1, string info2)
        {
            DataTable dt =
            baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia<=@3 AND Info1=@4 AND Info2=@5 order by OdDnia DESC",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, maxOdDnia == null ? (object)System.DBNull.Value : maxOdDnia, System.Data.DbType.DateTime, maxOdDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length
                      );

            XIDokObceRejestrySchematy x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XIDokObceRejestrySchematy(dt.Rows[0]);
            }

            return x;
        }

        /// <summary>
        /// Applies all key parts except an exact date. OdDnia only has to be on or before
        /// maxOdDnia, and the latest such row with matching Info1, Info2 and Info3 is returned, or
        /// null if there is none.
        /// </summary>
        public static XIDokObceRejestrySchematy DajObiektPrzedData(int? okresO, char? grupaDokRodzSystemu, char? podgrupaNrSystemu, DateTime? maxOdDnia, string info1, string info2, string info3)
        {
            DataTable dt =
            baza.PolDajDT_DA("select okresO, grupaDokRodzSystemu, podgrupaNrSystemu, odDnia, info1, info2, info3, syRejestruFK, sySchematu, oper, dataCzas from XIDokObceRejestrySchematy where OkresO=@0 AND GrupaDokRodzSystemu=@1 AND PodgrupaNrSystemu=@2 AND OdDnia<=@3 AND Info1=@4 AND Info2=@5 AND Info3=@6 order by OdDnia DESC",
                              okresO == null ? (object)System.DBNull.Value : okresO, System.Data.DbType.Int16, okresO == null ? 1 : 2, grupaDokRodzSystemu == null ? (object)System.DBNull.Value : grupaDokRodzSystemu, System.Data.DbType.StringFixedLength, grupaDokRodzSystemu == null ? 1 : 1, podgrupaNrSystemu == null ? (object)System.DBNull.Value : podgrupaNrSystemu, System.Data.DbType.StringFixedLength, podgrupaNrSystemu == null ? 1 : 1, maxOdDnia == null ? (object)System.DBNull.Value : maxOdDnia, System.Data.DbType.DateTime, maxOdDnia == null ? 1 : 4, info1 == null ? (object)System.DBNull.Value : info1, System.Data.DbType.AnsiString, info1 == null ? 1 : info1.Length, info2 == null ? (object)System.DBNull.Value : info2, System.Data.DbType.AnsiString, info2 == null ? 1 : info2.Length, info3 == null ? (object)System.DBNull.Value : info3, System.Data.DbType.AnsiString, info3 == null ? 1 : info3.Length
                      );

            XIDokObceRejestrySchematy x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XIDokObceRejestrySchematy(dt.Rows[0]);
            }

            return x;
        }

    }
}
