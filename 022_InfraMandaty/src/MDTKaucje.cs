/*
 * Maps rows of the MDTKaucje table to objects and back, keyed by the protocol number column
 * NumerProtokolu. All database work goes through one static DostepBd and one static Uprawnienia,
 * so SetBaza and SetUprawnienia must be called before any query or write. Reads fill a DataSet or
 * DataTable, and DataRow2MDTKaucje turns rows into objects. Writes send the instance fields as
 * parameters, while Oper and DataCzas come from the current login and the server clock. Usun wraps
 * an update and a delete in one transaction, and DodajKolumne adds the Uwagi column to three
 * tables and records that in a UtilParams entry.
 */
using System;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using System.Data;
using Infra.Automaty;
using C1.Win.C1Report;

using Infra.Formy;
namespace Infra.Mandaty
{
    [InitDb()]
    [InitUpr()]
    public class MDTKaucje:IKlasaDziedzinowa
    {
        // pola klasy
        public String decyzja;
        public DateTime? dataWplaty;
        public String dokumentWplaty;
        /// <summary>
        /// Stored in and read from the column WB. The constructor fills it from its wB argument.
        /// </summary>
        public String PaymentReference;
        public String numerProtokolu;
        public Decimal? kwota;
        public DateTime? dataPrzeksiegowania;
        public int? dluznik;
        public String uwagi;
        /// <summary>
        /// Values set in oper and dataCzas are never sent to the database: Dopisz and both
        /// Modyfikuj overloads write upr.Login and GetDate() instead.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;

        // zmienne statyczne 
        static DostepBd baza; // obiekt dostepu do bazy danych
        /// <summary>
        /// Null until SetUprawnienia runs. Dopisz, Modyfikuj and Usun read upr.Login from it and
        /// send its length as the parameter size.
        /// </summary>
        static Infra.Bezpieczenstwo.Uprawnienia upr;// uprawnienia
        
        // funkcje statyczne do ustawienia parametrow klasy
        public static void SetBaza(DostepBd baza1)
        {
            // Shared by every instance and static method, so it must be set before any of them
            // touches the database.
            baza = baza1;
        }

        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }
        // konstruktory
        public MDTKaucje(String decyzja, DateTime? dataWplaty, String dokumentWplaty, String wB, String numerProtokolu, Decimal? kwota, DateTime? dataPrzeksiegowania, int? dluznik, String uwagi, String oper, DateTime? dataCzas)
        {
            // Defaults are assigned first and then all replaced by the arguments, so a null
            // argument leaves its field null. The argument wB ends up in PaymentReference.
            this.dokumentWplaty = "";
            this.PaymentReference = "";
            this.numerProtokolu = "";
            this.kwota = new Decimal();
            this.uwagi = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
            
            this.decyzja = decyzja;
            this.dataWplaty = dataWplaty;
            this.dokumentWplaty = dokumentWplaty;
            this.PaymentReference = wB;
            this.numerProtokolu = numerProtokolu;
            this.kwota = kwota;
            this.dataPrzeksiegowania = dataPrzeksiegowania;
            this.dluznik = dluznik;
            this.uwagi = uwagi;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public MDTKaucje()
        {
            // A new object has empty strings, a kwota of 0 and a dataCzas of DateTime.MinValue,
            // while decyzja, dataWplaty, dataPrzeksiegowania and dluznik stay null.
            // DataRow2MDTKaucje keeps these values for any column it cannot read.
            this.dokumentWplaty = "";
            this.PaymentReference = "";
            this.numerProtokolu = "";
            this.kwota = new Decimal();
            this.uwagi = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
        }
        // funkcje finkcji statycznych
        // funkcja zwraca wszystkie dokumenty z bazy danych
        public static DataSet DajWszystko(DataSet ds)
        {
            // zwraca wszystkie dane 
            baza.PolDajDS_DA("select decyzja, dataWplaty, dokumentWplaty, wB, numerProtokolu, kwota, dataPrzeksiegowania, dluznik, uwagi, oper, dataCzas from MDTKaucje", "MDTKaucje", ds);
            // ustawienie klucza
            ds.Tables["MDTKaucje"].PrimaryKey = new DataColumn[1] { ds.Tables["MDTKaucje"].Columns["NumerProtokolu"] };
            // The table in ds is named MDTKaucje and keyed on NumerProtokolu, so Rows.Find by
            // protocol number works on the result. Duplicate numbers in the data make setting the
            // key throw.
            return ds;
        }
        // metoda zwraca obiekt o podanym numerze protokolu
        public static MDTKaucje DajObiekt(String numerProtokolu)
        {
            // Parameters are passed as groups of three: value, DbType and size. A null value goes
            // as DBNull with size 1, and a string's size is its length. The selected column names
            // differ in case from those DataRow2MDTKaucje reads, which DataRow lookup accepts
            // because it ignores case when there is no exact match.
            DataTable dt = baza.PolDajDT_DA("select decyzja, dataWplaty, dokumentWplaty, wB, numerProtokolu, kwota, dataPrzeksiegowania, dluznik, uwagi, oper, dataCzas from MDTKaucje where NumerProtokolu=@0", new object[] { numerProtokolu ?? (object)DBNull.Value, DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length });
            // Only the first row is mapped, and with no matching row the result is null.
            if (dt.Rows.Count > 0)
                return DataRow2MDTKaucje(dt.Rows[0]);
            else
                return null;
        }
        // funkcja sprawdza obecinosc rekordow
        public static bool CzyIstnieje(String numerProtokolu)
        {
            // sprawdza czy istnieje rekord
            if (baza.PolDajInt("select count(*) from MDTKaucje where NumerProtokolu=@0", new object[] { numerProtokolu ?? (object)DBNull.Value, DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length }) > 0)
                return true;
            return false;
        }
        // funkcje finkcji dziedziczacych z bazowej
        // funkcja dopisuje dzkument do bazy danych
        public bool Dopisz()
        {
            // Ten parameter groups fill @0 to @9. @9 is the current login, not the oper field, and
            // DataCzas is stamped with the server's GetDate(). Dates and dluznik are sent with
            // size 4, and kwota is wrapped in DecimalParameter with 10 and 2 and sent with size 5.
            // True is returned whenever PolBezW returns without throwing.
            baza.PolBezW("insert into MDTKaucje(Decyzja, DataWplaty, DokumentWplaty, WB, NumerProtokolu, Kwota, DataPrzeksiegowania, Dluznik, Uwagi, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())", new object[] { decyzja ?? (object)DBNull.Value, DbType.AnsiString, decyzja == null ? 1 : decyzja.Length, dataWplaty == null ? (object)DBNull.Value : dataWplaty, DbType.DateTime, dataWplaty == null ? 1 : 4, dokumentWplaty ?? (object)DBNull.Value, DbType.AnsiString, dokumentWplaty == null ? 1 : dokumentWplaty.Length, PaymentReference ?? (object)DBNull.Value, DbType.AnsiString, PaymentReference == null ? 1 : PaymentReference.Length, numerProtokolu ?? (object)DBNull.Value, DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length, new DecimalParameter(kwota == null ? (object)DBNull.Value : kwota, 10, 2), DbType.Decimal, 5, dataPrzeksiegowania == null ? (object)DBNull.Value : dataPrzeksiegowania, DbType.DateTime, dataPrzeksiegowania == null ? 1 : 4, dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, uwagi ?? (object)DBNull.Value, DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, upr.Login, DbType.AnsiString, upr.Login.Length });
            return true;
        }
        // funkcja modyfikuje dokumentw bazie danych
        public bool Modyfikuj()
        {
            // uaktualnia dane
            baza.PolBezW("update MDTKaucje set Decyzja=@0, DataWplaty=@1, DokumentWplaty=@2, WB=@3, NumerProtokolu=@4, Kwota=@5, DataPrzeksiegowania=@6, Dluznik=@7, Uwagi=@8, Oper=@9, DataCzas=GetDate() where NumerProtokolu=@10", new object[] { decyzja ?? (object)DBNull.Value, DbType.AnsiString, decyzja == null ? 1 : decyzja.Length, dataWplaty == null ? (object)DBNull.Value : dataWplaty, DbType.DateTime, dataWplaty == null ? 1 : 4, dokumentWplaty ?? (object)DBNull.Value, DbType.AnsiString, dokumentWplaty == null ? 1 : dokumentWplaty.Length, PaymentReference ?? (object)DBNull.Value, DbType.AnsiString, PaymentReference == null ? 1 : PaymentReference.Length, numerProtokolu ?? (object)DBNull.Value, DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length, new DecimalParameter(kwota == null ? (object)DBNull.Value : kwota, 10, 2), DbType.Decimal, 5, dataPrzeksiegowania == null ? (object)DBNull.Value : dataPrzeksiegowania, DbType.DateTime, dataPrzeksiegowania == null ? 1 : 4, dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, uwagi ?? (object)DBNull.Value, DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, upr.Login, DbType.AnsiString, upr.Login.Length, numerProtokolu ?? (object)DBNull.Value, DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length });
            // The row is found through @10, which is this object's own numerProtokolu, so this
            // overload cannot change the protocol number. If no row has that number, nothing is
            // updated and true is still returned.
            return true;
        }
        // funkcja usuwa rekord z bazy danych
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // wTrans tells whether this call started the transaction. Only then does this method
            // commit or roll back and close the connection; otherwise both stay open after it
            // returns.
            bool wTrans = baza.OtworzTransakcje();
            // These assignments change only this object, because the update below writes upr.Login
            // and GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is updated before it is deleted, inside the same transaction, so its
                // last stored state carries the deleting login and time.
                this.Modyfikuj();

                // The delete is keyed on the same numerProtokolu that the update used.
                baza.PolBezW("delete from MDTKaucje where NumerProtokolu=@0 ", new Object[]{
                        numerProtokolu ?? (object)DBNull.Value, DbType.AnsiString,
                        numerProtokolu == null ? 1 : numerProtokolu.Length
                    });

                if (wTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure, a transaction started here is rolled back, the connection is
                // closed and the exception goes to the caller.
                if (wTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }
        // konwersja datarow do obiektu klasy
        public static MDTKaucje DataRow2MDTKaucje(DataRow dr)
        {
            // Each column is read in its own try block. A missing column or a value that fails to
            // parse therefore leaves that field at the parameterless constructor's default, and
            // the other fields are still filled. For example, a row without a DataCzas column
            // yields dataCzas = DateTime.MinValue. Values go through ToString and Parse, so dates
            // and decimals rely on the current culture for both steps.
            try
            {
                MDTKaucje x = new MDTKaucje();
                // nazwa kolumny w tabeli: "Decyzja"
                try
                {
                    x.decyzja = dr.IsNull("Decyzja") ? null : (String)dr["Decyzja"].ToString();
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "DataWplaty"
                try
                {
                    x.dataWplaty = dr.IsNull("DataWplaty") ? null : (DateTime?)DateTime.Parse(dr["DataWplaty"].ToString());
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "DokumentWplaty"
                try
                {
                    x.dokumentWplaty = dr.IsNull("DokumentWplaty") ? null : (String)dr["DokumentWplaty"].ToString();
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "WB"
                try
                {
                    // The WB column feeds PaymentReference.
                    x.PaymentReference = dr.IsNull("WB") ? null : (String)dr["WB"].ToString();
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "NumerProtokolu"
                try
                {
                    x.numerProtokolu = dr.IsNull("NumerProtokolu") ? null : (String)dr["NumerProtokolu"].ToString();
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "Kwota"
                try
                {
                    // Example: a Kwota of 12.50 is turned into text in the current culture and
                    // parsed back with that same culture to 12.50.
                    x.kwota = dr.IsNull("Kwota") ? null : (Decimal?)Decimal.Parse(dr["Kwota"].ToString());
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "DataPrzeksiegowania"
                try
                {
                    x.dataPrzeksiegowania = dr.IsNull("DataPrzeksiegowania") ? null : (DateTime?)DateTime.Parse(dr["DataPrzeksiegowania"].ToString());
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "Dluznik"
                try
                {
                    // Dluznik must parse as an int. Text that is not an integer leaves dluznik
                    // null.
                    x.dluznik = dr.IsNull("Dluznik") ? null : (int?)int.Parse(dr["Dluznik"].ToString());
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "Uwagi"
                try
                {
                    x.uwagi = dr.IsNull("Uwagi") ? null : (String)dr["Uwagi"].ToString();
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "Oper"
                try
                {
                    x.oper = dr.IsNull("Oper") ? null : (String)dr["Oper"].ToString();
                }
                catch
                {
                }
                // nazwa kolumny w tabeli: "DataCzas"
                try
                {
                    x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }
                return x;
            }
            catch
            {
                // Reached only if constructing the object throws. Even a null row yields an object
                // with default fields, because each inner block swallows its own error.
                return null;
            }
        }
        /// <summary>
        /// This is a linear scan by protocol number that returns the row index or -1. A null
        /// numerProtokolu in x matches no row.
        /// </summary>
        public static int SzukajPozWDT(MDTKaucje x, DataTable dt)
        {
            if (x != null)
            {
                int poz = 0;
                // DBNull.ToString() is an empty string, so a row with a null protocol number
                // matches an object whose numerProtokolu is empty. Example: with rows A, B, C and
                // x.numerProtokolu = C, the loop stops at poz = 2 and 2 is returned. With D it
                // runs to poz = 3, which equals Rows.Count.
                while (poz < dt.Rows.Count && dt.Rows[poz]["NumerProtokolu"].ToString() != x.numerProtokolu)
                    ++poz;
                if (poz != dt.Rows.Count)
                    return poz;
                else
                    return -1;
            }
            else
                return -1;
        }
        /// <summary>
        /// Works like SzukajPozWDT but on any column given by name, and returns the first matching
        /// row as an object instead of its index. The comparison is ordinal on the cell's
        /// ToString(), so a date or number cell must match its text exactly. An unknown column name
        /// or a null dt ends in the catch and gives null, the same result as no match.
        /// </summary>
        public static MDTKaucje SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
                    ++poz;
                if (poz != dt.Rows.Count)
                    return DataRow2MDTKaucje(dt.Rows[poz]);
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The IKlasaDziedzinowa members ignore the key and return fixed values: null, false and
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

        #endregion
        /// <summary>
        /// Like DajWszystko, but joins MDTDluznicy on Symbol to add its NzSkr as DluznikNazwa. The
        /// left join keeps rows whose Dluznik has no match, with DluznikNazwa null. When dl is
        /// given, the filter keeps rows with no dluznik or with dl.symbol; for example, symbol 7
        /// appends "where dluznik is null or dluznik=7".
        /// </summary>
        public static DataSet DajWszystkoDluznikOpis(DataSet ds, MDTDluznicy dl)
        {
            // zwraca wszystkie dane 
            baza.PolDajDS_DA("select k.decyzja, k.dataWplaty, k.dokumentWplaty, k.WB, k.numerProtokolu, k.kwota, k.dataPrzeksiegowania, k.dluznik, d.NzSkr DluznikNazwa, k.Uwagi, k.oper, k.dataCzas from MDTKaucje k left outer join MDTDluznicy d on k.Dluznik=d.Symbol " + (dl == null ? "" : "where dluznik is null or dluznik=" + dl.symbol.ToString()), "MDTKaucje", ds);
            // ustawienie klucza
            ds.Tables["MDTKaucje"].PrimaryKey = new DataColumn[1] { ds.Tables["MDTKaucje"].Columns["NumerProtokolu"] };
            return ds;
        }


        // funkcja modyfikuje dokumentw bazie danych
        public bool Modyfikuj(String staryNumerProtokolu)
        {
            // uaktualnia dane
            baza.PolBezW("update MDTKaucje set Decyzja=@0, DataWplaty=@1, DokumentWplaty=@2, WB=@3, NumerProtokolu=@4, Kwota=@5, DataPrzeksiegowania=@6, Dluznik=@7, Uwagi=@8, Oper=@9, DataCzas=GetDate() where NumerProtokolu=@10", new object[] { decyzja ?? (object)DBNull.Value, DbType.AnsiString, decyzja == null ? 1 : decyzja.Length, dataWplaty == null ? (object)DBNull.Value : dataWplaty, DbType.DateTime, dataWplaty == null ? 1 : 4, dokumentWplaty ?? (object)DBNull.Value, DbType.AnsiString, dokumentWplaty == null ? 1 : dokumentWplaty.Length, PaymentReference ?? (object)DBNull.Value, DbType.AnsiString, PaymentReference == null ? 1 : PaymentReference.Length, numerProtokolu ?? (object)DBNull.Value, DbType.AnsiString, numerProtokolu == null ? 1 : numerProtokolu.Length, new DecimalParameter(kwota == null ? (object)DBNull.Value : kwota, 10, 2), DbType.Decimal, 5, dataPrzeksiegowania == null ? (object)DBNull.Value : dataPrzeksiegowania, DbType.DateTime, dataPrzeksiegowania == null ? 1 : 4, dluznik == null ? (object)DBNull.Value : dluznik, DbType.Int32, dluznik == null ? 1 : 4, uwagi ?? (object)DBNull.Value, DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, upr.Login, DbType.AnsiString, upr.Login.Length, staryNumerProtokolu ?? (object)DBNull.Value, DbType.AnsiString, staryNumerProtokolu == null ? 1 : staryNumerProtokolu.Length });
            // The WHERE uses staryNumerProtokolu while @4 sets the new numerProtokolu, so this
            // overload can move a row to a new protocol number. Passing the current number makes
            // it behave like Modyfikuj().
            return true;
        }
        public static MDTKaucje DajObiektDecyzja(String decyzja)
        {
            // Several rows may share a decyzja. Only the first one returned is mapped, and without
            // ORDER BY which row comes first is not fixed.
            DataTable dt = baza.PolDajDT_DA("select decyzja, dataWplaty, dokumentWplaty, wB, numerProtokolu, kwota, dataPrzeksiegowania, dluznik, Uwagi, oper, dataCzas from MDTKaucje where decyzja=@0", new object[] { decyzja ?? (object)DBNull.Value, DbType.AnsiString, decyzja == null ? 1 : decyzja.Length });
            if (dt.Rows.Count > 0)
                return DataRow2MDTKaucje(dt.Rows[0]);
            else
                return null;
        }
        #region obsluga kaucji
        public static void DodajKolumne()
        {
            // The MANDATY/KAUCKOL parameter records whether the Uwagi column has been added. When
            // it already holds Boolean.TrueString, nothing is done.
            UtilParams upu = UtilParams.DajObiekt("MANDATY", "KAUCKOL");
            // jezel istnieje parametr i mozna z niego korzystac to znaczy ze
            // dodano nowa kolumne "Uawgi" do wszystkich potrzebnych tabel w bazie danych
            // przechowujacych informacje o wplatach kaucji
            if (upu == null || upu.wartosc == Boolean.FalseString)
            {
                // sprwdza czy istnieje juz ta kolumna
                try
                {
                    // This probe throws when MDTKaucje has no Uwagi column, which sends control to
                    // the catch. If it succeeds, the column is taken as present in all three
                    // tables and only the parameter is written.
                    baza.PolDajInt("select count(*) from MDTKaucje WHERE Uwagi<>''");
                    // tu by dotarl gdyby wykonalo sie poprawnie to co powyzej
                    // tworzy lub uaktualnia parametr
                    if (upu == null)
                    {
                        // A missing parameter is created with TrueString, and an existing one
                        // holding FalseString is switched to TrueString.
                        upu = new UtilParams("MANDATY", "KAUCKOL", Boolean.TrueString, "MANDATY", DateTime.Now);
                        upu.Dopisz();
                    }
                    else
                    {
                        upu.wartosc = Boolean.TrueString;
                        upu.Modyfikuj();
                    }
                }
                catch  // jezeli nie istnieje
                {
                    // dodaje kolumnę "Uwagi" do wszystkich potrzebnych tabel
                    baza.PolBezW("ALTER TABLE MDTKaucje ADD Uwagi VARCHAR(2048) NOT NULL DEFAULT('')");
                    // The column is added to MDTKaucje, MDTKaucjeW and MDTKaucjeWITD in turn. If
                    // any ALTER throws, the exception leaves this method before the parameter is
                    // written, so the next call probes again.
                    baza.PolBezW("ALTER TABLE MDTKaucjeW ADD Uwagi VARCHAR(2048) NOT NULL DEFAULT('')");
                    baza.PolBezW("ALTER TABLE MDTKaucjeWITD ADD Uwagi VARCHAR(2048) NOT NULL DEFAULT('')");
                    if (upu == null)
                    {
                        // Recording TrueString here means later calls skip both the probe and the
                        // ALTER statements.
                        upu = new UtilParams("MANDATY", "KAUCKOL", Boolean.TrueString, "MANDATY", DateTime.Now);
                        upu.Dopisz();
                    }
                    else
                    {
                        upu.wartosc = Boolean.TrueString;
                        upu.Modyfikuj();
                    }
                }
            }

        }
        #endregion
    }
}
