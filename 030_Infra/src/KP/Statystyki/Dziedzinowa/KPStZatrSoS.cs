/*
 * Maps rows of the KPStZatrSoS table to objects of this class and back. A row is identified by
 * eight columns: SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, NrDef and LpPrez.
 * SetBaza and SetUprawnienia fill two static fields that every database method reads, so both must
 * run before any query; the writing methods also need the permissions object for its Login. Static
 * readers fill a DataSet or DataTable, or turn the first found row into an object through
 * DataRow2KPStZatrSoS. Instance writers send the object's own fields as parameters and stamp the
 * operator login and server time on the row, and Usun and UsunNaliczenia stamp rows before
 * deleting them inside one transaction.
 */
using paar = Infra.Asn1;
using c = System.Console;
using f = Infra.Bazy;
using g = Infra.Bezpieczenstwo;
using i = Infra.Dziedzinowa;
using j = Infra.Standardy;
using n = System;
using o = System.Collections;
using q = System.ComponentModel;
using u = System.Data;
using v = System.Diagnostics;
using w = System.Globalization;
using x = System.IO;
using y = System.Text;
using z = System.Threading;
using ab = System.Text.RegularExpressions;
using bh = System.Reflection;
using bi = Infra.Komunikacja;
using bj = System.Drawing;
using bk = System.Windows.Forms;
using bq = System.Data.SqlClient;

namespace Infra.KP.Statystyki.Dziedzinowa
{
    /**
    <summary>
        Klasa KPStZatrSoS (tabela KPStZatrSoS) (opis: Klasa historii zatrudnionych – składniki brutto)
    </summary>
    */
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class KPStZatrSoS : j.IKlasaDziedzinowa
    {
       /**
        <summary>
            Symbol składnika wynagrodzenia
        </summary>
        */
        public string sySlow;

        /**
        <summary>
            Lp naliczenia
        </summary>
        */
        public System.Nullable<int> lpNaliczenia;

        /**
        <summary>
            Numer ewidencyjny
        </summary>
        */
        public System.Nullable<int> nrEwid;

        /**
        <summary>
            nr umowy
        </summary>
        */
        public string nrUmowy;

        /**
        <summary>
            typ umowy
        </summary>
        */
        public System.Nullable<char> typUmowy;

        /**
        <summary>
            data zmiany
        </summary>
        */
        public System.Nullable<n.DateTime> dataZmiany;

        /**
        <summary>
            nr definicyjny składnika brutto
        </summary>
        */
        public System.Nullable<int> nrDef;

        /**
        <summary>
            lp prezentacji składnika brutto
        </summary>
        */
        public System.Nullable<int> lpPrez;

        /**
        <summary>
            Symbol elementu 
        </summary>
        */
        public string sySlowElem;

        /**
        <summary>
            Kod elementu
        </summary>
        */
        public string kodElem;

        /**
        <summary>
            Adres pośredniej składnika brutto
        </summary>
        */
        public string adresPop;

        /**
        <summary>
            Operator
        </summary>
        */
        public string oper;

        /**
        <summary>
            Czas wprowadzenia
        </summary>
        */
        public System.Nullable<n.DateTime> dataCzas;

        /// <summary>
        /// Shared by every caller of the class; it is null until SetBaza runs, and each query
        /// method dereferences it without a check.
        /// </summary>
        private static f.DostepBd baza;

        /// <summary>
        /// Supplies the Login written into Oper by Dopisz, Modyfikuj, Usun and UsunNaliczenia; it
        /// is null until SetUprawnienia runs.
        /// </summary>
        private static g.Uprawnienia upr;

        /// <summary>
        /// Replaces the database access for the whole class; each method reads the static field
        /// when it is called.
        /// </summary>
        public static void SetBaza(f.DostepBd baza1)
        {
            KPStZatrSoS.baza = baza1;
        }

        /// <summary>
        /// Replaces the permissions object for the whole class; the writers read its Login on each
        /// call.
        /// </summary>
        public static void SetUprawnienia(g.Uprawnienia upr1)
        {
            KPStZatrSoS.upr = upr1;
        }

        /// <summary>
        /// Copies every column, including Oper and DataCzas. The writers below ignore the dataCzas
        /// field and take Oper from the permissions object rather than from the oper field.
        /// </summary>
        public KPStZatrSoS(string sySlow, System.Nullable<int> lpNaliczenia, System.Nullable<int> nrEwid, string nrUmowy, System.Nullable<char> typUmowy, System.Nullable<n.DateTime> dataZmiany, System.Nullable<int> nrDef, System.Nullable<int> lpPrez, string sySlowElem, string kodElem, string adresPop, string oper, System.Nullable<n.DateTime> dataCzas)
        {
            this.sySlow = sySlow;
            this.lpNaliczenia = lpNaliczenia;
            this.nrEwid = nrEwid;
            this.nrUmowy = nrUmowy;
            this.typUmowy = typUmowy;
            this.dataZmiany = dataZmiany;
            this.nrDef = nrDef;
            this.lpPrez = lpPrez;
            this.sySlowElem = sySlowElem;
            this.kodElem = kodElem;
            this.adresPop = adresPop;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2KPStZatrSoS starts from this object and fills in what
        /// it can read.
        /// </summary>
        public KPStZatrSoS()
        {
        }

        /**
        <summary>
            Wczytuje całą zawartość tabeli KPStZatrSoS z bazy do podanego obiektu DataSet
        </summary>
        <returns>
            Obiekt DataSet zawierający wszystkie rekordy KPStZatrSoS z bazy
        </returns>
        */
        public static u.DataSet DajWszystko(u.DataSet ds)
        {
            // Reads the whole table with no filter into a table named KPStZatrSoS inside the
            // caller's DataSet, which is also the object returned.
            baza.PolDajDS_DA("select sySlow, lpNaliczenia, nrEwid, nrUmowy, typUmowy, dataZmiany, nrDef, lpPrez, sySlowElem, kodElem, adresPop, oper, dataCzas from KPStZatrSoS", "KPStZatrSoS", ds);
            // The lookups ask for "SySlow" while the query selects "sySlow"; DataColumnCollection
            // falls back to a case-insensitive match, so they resolve. Setting the key makes the
            // table enforce unique, non-null values on the eight columns and enables Rows.Find. It
            // throws here if the loaded rows break that rule, and nothing in this method catches
            // it.
            ds.Tables["KPStZatrSoS"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["KPStZatrSoS"].Columns["SySlow"], ds.Tables["KPStZatrSoS"].Columns["LpNaliczenia"], ds.Tables["KPStZatrSoS"].Columns["NrEwid"], ds.Tables["KPStZatrSoS"].Columns["NrUmowy"], ds.Tables["KPStZatrSoS"].Columns["TypUmowy"], ds.Tables["KPStZatrSoS"].Columns["DataZmiany"], ds.Tables["KPStZatrSoS"].Columns["NrDef"], ds.Tables["KPStZatrSoS"].Columns["LpPrez"] };
            return ds;
        }

        /**
        <summary>
            Generuje obiekt spełniający podane kryteria
        </summary>
        <returns>
            Obiekt KPStZatrSoS o podanym kluczu lub null, gdy nie znaleziono
        </returns>
        */
        public static KPStZatrSoS DajObiekt(string sySlow, System.Nullable<int> lpNaliczenia, System.Nullable<int> nrEwid, string nrUmowy, System.Nullable<char> typUmowy, System.Nullable<n.DateTime> dataZmiany, System.Nullable<int> nrDef, System.Nullable<int> lpPrez)
        {
            // Copies the static field so the whole call works with one access object.
            f.DostepBd baza_ = baza;
            // Under the default SQL rule that a comparison with NULL is never true, a key part
            // sent as NULL matches no row, so any null argument makes this method return null.
            string _sql_ = "select sySlow, lpNaliczenia, nrEwid, nrUmowy, typUmowy, dataZmiany, nrDef, lpPrez, sySlowElem, kodElem, adresPop, oper, dataCzas from KPStZatrSoS where SySlow=@0 AND LpNaliczenia=@1 AND NrEwid=@2 AND NrUmowy=@3 AND TypUmowy=@4 AND DataZmiany=@5 AND NrDef=@6 AND LpPrez=@7";
            // Parameters go in triples of value, DbType and size, matched to @0..@7 by position. A
            // null becomes DBNull.Value with size 1, and strings use their length. Int32 uses 4,
            // the Int16 columns NrDef and LpPrez use 2, the date uses 4 and the TypUmowy character
            // uses 1. For example, sySlow "AB" yields the triple "AB", AnsiString, 2.
            object[] _par_ = new object[] { ((object) sySlow == null ? n.DBNull.Value : (object) sySlow), u.DbType.AnsiString, ((object) sySlow == null ? 1 : sySlow.Length), !lpNaliczenia.HasValue ? n.DBNull.Value : (object) lpNaliczenia, u.DbType.Int32, (!lpNaliczenia.HasValue ? 1 : 4), !nrEwid.HasValue ? n.DBNull.Value : (object) nrEwid, u.DbType.Int32, (!nrEwid.HasValue ? 1 : 4), ((object) nrUmowy == null ? n.DBNull.Value : (object) nrUmowy), u.DbType.AnsiString, ((object) nrUmowy == null ? 1 : nrUmowy.Length), !typUmowy.HasValue ? n.DBNull.Value : (object) typUmowy, u.DbType.StringFixedLength, (!typUmowy.HasValue ? 1 : 1), !dataZmiany.HasValue ? n.DBNull.Value : (object) dataZmiany, u.DbType.DateTime, (!dataZmiany.HasValue ? 1 : 4), !nrDef.HasValue ? n.DBNull.Value : (object) nrDef, u.DbType.Int16, (!nrDef.HasValue ? 1 : 2), !lpPrez.HasValue ? n.DBNull.Value : (object) lpPrez, u.DbType.Int16, (!lpPrez.HasValue ? 1 : 2) };

            // Runs the query and returns a new table holding the matching rows.
            u.DataTable dt = baza_.PolDajDT_DA(_sql_, _par_);

            KPStZatrSoS ret = null;
            // Only the first row is converted, so if several rows matched the rest would be
            // ignored; an empty table gives null.
            if (dt.Rows.Count > 0)
            {
                // The conversion can itself return null, and it leaves null any field whose value
                // fails to parse.
                ret = KPStZatrSoS.DataRow2KPStZatrSoS(dt.Rows[0]);
            }

            return ret;
        }

        /**
        <summary>
            Czy istnieje w bazie określony obiekt
        </summary>
        <returns>
            <c>true</c> - gdy taki obiekt istnieje, <c>false</c> - gdy nie
        </returns>
        */
        public static bool CzyIstnieje(string sySlow, System.Nullable<int> lpNaliczenia, System.Nullable<int> nrEwid, string nrUmowy, System.Nullable<char> typUmowy, System.Nullable<n.DateTime> dataZmiany, System.Nullable<int> nrDef, System.Nullable<int> lpPrez)
        {
            f.DostepBd baza_ = baza;
            // Counts rows instead of loading them; null key parts match nothing here for the same
            // reason as in DajObiekt.
            string _sql_ = "select count(*) from KPStZatrSoS where SySlow=@0 AND LpNaliczenia=@1 AND NrEwid=@2 AND NrUmowy=@3 AND TypUmowy=@4 AND DataZmiany=@5 AND NrDef=@6 AND LpPrez=@7";
            object[] _par_ = new object[] { ((object) sySlow == null ? n.DBNull.Value : (object) sySlow), u.DbType.AnsiString, ((object) sySlow == null ? 1 : sySlow.Length), !lpNaliczenia.HasValue ? n.DBNull.Value : (object) lpNaliczenia, u.DbType.Int32, (!lpNaliczenia.HasValue ? 1 : 4), !nrEwid.HasValue ? n.DBNull.Value : (object) nrEwid, u.DbType.Int32, (!nrEwid.HasValue ? 1 : 4), ((object) nrUmowy == null ? n.DBNull.Value : (object) nrUmowy), u.DbType.AnsiString, ((object) nrUmowy == null ? 1 : nrUmowy.Length), !typUmowy.HasValue ? n.DBNull.Value : (object) typUmowy, u.DbType.StringFixedLength, (!typUmowy.HasValue ? 1 : 1), !dataZmiany.HasValue ? n.DBNull.Value : (object) dataZmiany, u.DbType.DateTime, (!dataZmiany.HasValue ? 1 : 4), !nrDef.HasValue ? n.DBNull.Value : (object) nrDef, u.DbType.Int16, (!nrDef.HasValue ? 1 : 2), !lpPrez.HasValue ? n.DBNull.Value : (object) lpPrez, u.DbType.Int16, (!lpPrez.HasValue ? 1 : 2) };
            // Any positive count gives true.
            int ile = baza_.PolDajInt(_sql_, _par_);
            return (ile > 0);
        }

        /**
        <summary>
            Dopisuje wiersz identyczny z zawartością obiektu do tabeli KPStZatrSoS <br />
            Operator (login zalogowanego użytkownika) i czas wprowadzenia (czas serwera) <br />
            są ustawiane automatycznie.
        </summary>
        <returns>
            <c>true</c> - gdy insert przebiegł bez problemu
        </returns>
        */
        public bool Dopisz()
        {
            f.DostepBd baza_ = baza;
            // DataCzas comes from the server's GetDate(), not from the object's dataCzas field.
            // Oper comes from the logged-in user rather than the oper field. Neither field is
            // changed on the object.
            string _sql_ = "insert into KPStZatrSoS(SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, NrDef, LpPrez, " + "SySlowElem, KodElem, AdresPop, Oper, DataCzas) " + "values (@0, @1, @2, @3, @4, @5, @6, @7, " + "@8, @9, @10, @11, GetDate())";
            // Uses the same triple layout as DajObiekt: @0..@10 come from fields and @11 from
            // upr.Login. A null upr or Login throws here before anything is sent.
            object[] _par_ = new object[] { ((object) sySlow == null ? n.DBNull.Value : (object) sySlow), u.DbType.AnsiString, ((object) sySlow == null ? 1 : sySlow.Length), !lpNaliczenia.HasValue ? n.DBNull.Value : (object) lpNaliczenia, u.DbType.Int32, (!lpNaliczenia.HasValue ? 1 : 4), !nrEwid.HasValue ? n.DBNull.Value : (object) nrEwid, u.DbType.Int32, (!nrEwid.HasValue ? 1 : 4), ((object) nrUmowy == null ? n.DBNull.Value : (object) nrUmowy), u.DbType.AnsiString, ((object) nrUmowy == null ? 1 : nrUmowy.Length), !typUmowy.HasValue ? n.DBNull.Value : (object) typUmowy, u.DbType.StringFixedLength, (!typUmowy.HasValue ? 1 : 1), !dataZmiany.HasValue ? n.DBNull.Value : (object) dataZmiany, u.DbType.DateTime, (!dataZmiany.HasValue ? 1 : 4), !nrDef.HasValue ? n.DBNull.Value : (object) nrDef, u.DbType.Int16, (!nrDef.HasValue ? 1 : 2), !lpPrez.HasValue ? n.DBNull.Value : (object) lpPrez, u.DbType.Int16, (!lpPrez.HasValue ? 1 : 2), ((object) sySlowElem == null ? n.DBNull.Value : (object) sySlowElem), u.DbType.AnsiString, ((object) sySlowElem == null ? 1 : sySlowElem.Length), ((object) kodElem == null ? n.DBNull.Value : (object) kodElem), u.DbType.AnsiString, ((object) kodElem == null ? 1 : kodElem.Length), ((object) adresPop == null ? n.DBNull.Value : (object) adresPop), u.DbType.AnsiString, ((object) adresPop == null ? 1 : adresPop.Length), upr.Login, u.DbType.AnsiString, upr.Login.Length };

            baza_.PolBezW(_sql_, _par_);
            // Never returns false: it returns true whenever PolBezW returns, and any exception
            // from PolBezW reaches the caller.
            return true;
        }

        /**
        <summary>
            Modyfikuje w tabeli KPStZatrSoS wiersz wskazany przez pola klucza obiektu, <br />
            ustawiając wartości pozostałych pól obiektu. <br />
            Operator (login zalogowanego użytkownika) i czas modyfikacji (czas serwera) <br />
            są ustawiane automatycznie.
        </summary>
        <returns>
            <c>true</c> - gdy update przebiegł bez błędu
        </returns>
        */
        public bool Modyfikuj()
        {
            f.DostepBd baza_ = baza;
            // The WHERE clause uses the object's current key fields, the same values written back
            // in SET, so the key columns are rewritten with themselves. Changing a key field on
            // the object therefore aims the update at a different row rather than renaming the old
            // one; if no row has that key, nothing is updated.
            string _sql_ = "update KPStZatrSoS set SySlow=@0, LpNaliczenia=@1, NrEwid=@2, NrUmowy=@3, TypUmowy=@4, DataZmiany=@5, NrDef=@6, LpPrez=@7, " + "SySlowElem=@8, KodElem=@9, AdresPop=@10, Oper=@11, DataCzas=GetDate() where SySlow=@12 and LpNaliczenia=@13 and NrEwid=@14 and NrUmowy=@15 and TypUmowy=@16 and DataZmiany=@17 and NrDef=@18 and LpPrez=@19";

            // Holds twenty triples: @0..@7 are the key fields, @8..@10 the other columns, @11 the
            // login, and @12..@19 the key fields again for the WHERE clause. The order here must
            // follow the placeholders exactly.
            object[] _par_ = new object[] { ((object) sySlow == null ? n.DBNull.Value : (object) sySlow), u.DbType.AnsiString, ((object) sySlow == null ? 1 : sySlow.Length), !lpNaliczenia.HasValue ? n.DBNull.Value : (object) lpNaliczenia, u.DbType.Int32, (!lpNaliczenia.HasValue ? 1 : 4), !nrEwid.HasValue ? n.DBNull.Value : (object) nrEwid, u.DbType.Int32, (!nrEwid.HasValue ? 1 : 4), ((object) nrUmowy == null ? n.DBNull.Value : (object) nrUmowy), u.DbType.AnsiString, ((object) nrUmowy == null ? 1 : nrUmowy.Length), !typUmowy.HasValue ? n.DBNull.Value : (object) typUmowy, u.DbType.StringFixedLength, (!typUmowy.HasValue ? 1 : 1), !dataZmiany.HasValue ? n.DBNull.Value : (object) dataZmiany, u.DbType.DateTime, (!dataZmiany.HasValue ? 1 : 4), !nrDef.HasValue ? n.DBNull.Value : (object) nrDef, u.DbType.Int16, (!nrDef.HasValue ? 1 : 2), !lpPrez.HasValue ? n.DBNull.Value : (object) lpPrez, u.DbType.Int16, (!lpPrez.HasValue ? 1 : 2), ((object) sySlowElem == null ? n.DBNull.Value : (object) sySlowElem), u.DbType.AnsiString, ((object) sySlowElem == null ? 1 : sySlowElem.Length), ((object) kodElem == null ? n.DBNull.Value : (object) kodElem), u.DbType.AnsiString, ((object) kodElem == null ? 1 : kodElem.Length), ((object) adresPop == null ? n.DBNull.Value : (object) adresPop), u.DbType.AnsiString, ((object) adresPop == null ? 1 : adresPop.Length), upr.Login, u.DbType.AnsiString, upr.Login.Length, ((object) sySlow == null ? n.DBNull.Value : (object) sySlow), u.DbType.AnsiString, ((object) sySlow == null ? 1 : sySlow.Length), !lpNaliczenia.HasValue ? n.DBNull.Value : (object) lpNaliczenia, u.DbType.Int32, (!lpNaliczenia.HasValue ? 1 : 4), !nrEwid.HasValue ? n.DBNull.Value : (object) nrEwid, u.DbType.Int32, (!nrEwid.HasValue ? 1 : 4), ((object) nrUmowy == null ? n.DBNull.Value : (object) nrUmowy), u.DbType.AnsiString, ((object) nrUmowy == null ? 1 : nrUmowy.Length), !typUmowy.HasValue ? n.DBNull.Value : (object) typUmowy, u.DbType.StringFixedLength, (!typUmowy.HasValue ? 1 : 1), !dataZmiany.HasValue ? n.DBNull.Value : (object) dataZmiany, u.DbType.DateTime, (!dataZmiany.HasValue ? 1 : 4), !nrDef.HasValue ? n.DBNull.Value : (object) nrDef, u.DbType.Int16, (!nrDef.HasValue ? 1 : 2), !lpPrez.HasValue ? n.DBNull.Value : (object) lpPrez, u.DbType.Int16, (!lpPrez.HasValue ? 1 : 2) };

            baza_.PolBezW(_sql_, _par_);
            // Returns true even if the WHERE clause matched no row, since the affected count is
            // not examined.
            return true;
        }

        /**
        <summary>
            Usuwa z tabeli KPStZatrSoS wiersz wskazany przez pola klucza obiektu. <br />
            Przed usunięciem zapisuje w wierszu operatora i czas operacji. <br />
            Całość wykonywana jest w transakcji.
        </summary>
        <returns>
            <c>true</c> - gdy usunięcie przebiegło bez problemu
        </returns>
        <exception cref = "System.Exception">Rzucany ponownie po wycofaniu transakcji w przypadku błędu.</exception>
        */
        public bool Usun()
        {
            // The connection is opened before the try, so a failure here happens with no
            // transaction to roll back.
            baza.OtworzPolaczenie();
            // The result decides who ends the transaction. Only when it is true does this method
            // commit or roll back and close the connection; when it is false, the transaction and
            // the connection are left open here.
            bool transakcja = baza.OtworzTransakcje();

            // Set on the object so it shows the operator; the row itself gets the login through
            // Modyfikuj.
            this.oper = upr.Login;
            // Local client time, kept only on the object; Modyfikuj stamps the row with the
            // server's GetDate() instead.
            this.dataCzas = n.DateTime.Now;

            try
            {
                // Stamps Oper and DataCzas on the same row just before it is deleted. Both
                // statements run in the transaction, so a failed delete also undoes the stamp when
                // this call owns the transaction.
                this.Modyfikuj();                    
                f.DostepBd baza_ = baza;
                // Uses the same eight-column key as the update; with a null key part no row
                // matches and nothing is removed.
                string _sql_ = "delete from KPStZatrSoS where SySlow=@0 and LpNaliczenia=@1 and NrEwid=@2 and NrUmowy=@3 and TypUmowy=@4 and DataZmiany=@5 and NrDef=@6 and LpPrez=@7 ";
                object[] _par_ = new object[] { ((object) sySlow == null ? n.DBNull.Value : (object) sySlow), u.DbType.AnsiString, ((object) sySlow == null ? 1 : sySlow.Length), !lpNaliczenia.HasValue ? n.DBNull.Value : (object) lpNaliczenia, u.DbType.Int32, (!lpNaliczenia.HasValue ? 1 : 4), !nrEwid.HasValue ? n.DBNull.Value : (object) nrEwid, u.DbType.Int32, (!nrEwid.HasValue ? 1 : 4), ((object) nrUmowy == null ? n.DBNull.Value : (object) nrUmowy), u.DbType.AnsiString, ((object) nrUmowy == null ? 1 : nrUmowy.Length), !typUmowy.HasValue ? n.DBNull.Value : (object) typUmowy, u.DbType.StringFixedLength, (!typUmowy.HasValue ? 1 : 1), !dataZmiany.HasValue ? n.DBNull.Value : (object) dataZmiany, u.DbType.DateTime, (!dataZmiany.HasValue ? 1 : 4), !nrDef.HasValue ? n.DBNull.Value : (object) nrDef, u.DbType.Int16, (!nrDef.HasValue ? 1 : 2), !lpPrez.HasValue ? n.DBNull.Value : (object) lpPrez, u.DbType.Int16, (!lpPrez.HasValue ? 1 : 2) };
                baza_.PolBezW(_sql_, _par_);

                // The commit sits inside the try, so a commit that throws goes to the catch, which
                // then attempts a rollback.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (n.Exception e)
            {
                // Rolls back and closes only a transaction this call opened, then passes the
                // exception on to the caller.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
        }

        /**
       <summary>
            Łączy informacje z DataRow podanego jako parametr i zwraca je w postaci obiektu KPStZatrSoS
        </summary>
       <param name = "dr">DataRow tabeli KPStZatrSoS zawierający dane z bazy</param>
       <returns>
            Obiekt KPStZatrSoS wypełniony odczytanymi danymi (pola, których nie udało się odczytać, pozostają puste) lub null
        </returns>
        */
        public static KPStZatrSoS DataRow2KPStZatrSoS(u.DataRow dr)
        {
            // The outer try only guards creating the object. Each field read has its own try, so a
            // bad column leaves just that field null instead of failing the whole row.
            try
            {
                KPStZatrSoS x = new KPStZatrSoS();
                try
                {
                    // A missing column throws on lookup and is caught, which leaves the field
                    // null.
                    x.sySlow = (dr.IsNull("SySlow") ? null : (dr["SySlow"].ToString()));
                }
                catch
                {
                }
                try
                {
                    // Numbers go through ToString and int.Parse in the current culture; a cell
                    // holding 7 becomes "7" and then 7 again, while a value that does not parse
                    // leaves the field null.
                    x.lpNaliczenia = ((!dr.IsNull("LpNaliczenia"))) ? new System.Nullable<int>(int.Parse(dr["LpNaliczenia"].ToString())) : (System.Nullable<int>)null;
                }
                catch
                {
                }
                try
                {
                    x.nrEwid = ((!dr.IsNull("NrEwid"))) ? new System.Nullable<int>(int.Parse(dr["NrEwid"].ToString())) : (System.Nullable<int>)null;
                }
                catch
                {
                }
                try
                {
                    x.nrUmowy = (dr.IsNull("NrUmowy") ? null : (dr["NrUmowy"].ToString()));
                }
                catch
                {
                }
                try
                {
                    // Only the first character is kept; an empty string throws on [0], which
                    // leaves typUmowy null.
                    x.typUmowy = ((!dr.IsNull("TypUmowy"))) ? new System.Nullable<char>(dr["TypUmowy"].ToString()[0]) : (System.Nullable<char>)null;
                }
                catch
                {
                }
                try
                {
                    // A DateTime formatted by ToString and parsed back drops fractions of a
                    // second, so 12:00:00.500 comes back as 12:00:00.
                    x.dataZmiany = ((!dr.IsNull("DataZmiany"))) ? new System.Nullable<n.DateTime>(System.DateTime.Parse(dr["DataZmiany"].ToString())) : (System.Nullable<n.DateTime>)null;
                }
                catch
                {
                }
                try
                {
                    x.nrDef = ((!dr.IsNull("NrDef"))) ? new System.Nullable<int>(int.Parse(dr["NrDef"].ToString())) : (System.Nullable<int>)null;
                }
                catch
                {
                }
                try
                {
                    x.lpPrez = ((!dr.IsNull("LpPrez"))) ? new System.Nullable<int>(int.Parse(dr["LpPrez"].ToString())) : (System.Nullable<int>)null;
                }
                catch
                {
                }
                try
                {
                    x.sySlowElem = (dr.IsNull("SySlowElem") ? null : (dr["SySlowElem"].ToString()));
                }
                catch
                {
                }
                try
                {
                    x.kodElem = (dr.IsNull("KodElem") ? null : (dr["KodElem"].ToString()));
                }
                catch
                {
                }
                try
                {
                    x.adresPop = (dr.IsNull("AdresPop") ? null : (dr["AdresPop"].ToString()));
                }
                catch
                {
                }
                try
                {
                    x.oper = (dr.IsNull("Oper") ? null : (dr["Oper"].ToString()));
                }
                catch
                {
                }
                try
                {
                    x.dataCzas = ((!dr.IsNull("DataCzas"))) ? new System.Nullable<n.DateTime>(System.DateTime.Parse(dr["DataCzas"].ToString())) : (System.Nullable<n.DateTime>)null;
                }
                catch
                {
                }
                // Returned even if every field failed to read, so a non-null result does not
                // guarantee the row had usable data.
                return x;
            }
            catch
            {
                // Reached only if constructing the object fails.
                return null;
            }
        }

        /**
        <summary>
            Szuka rekordu z DataTable w którym zawarte są elementy takie same jak te w obiekcie
        </summary>
        <returns>
            Numer wiersza w którym znajduje się wiersz z DataTable odpowiadający obiektowi lub -1 gdy nie znaleziono
        </returns>
        */
        public static int SzukajPozWDT(KPStZatrSoS x, System.Data.DataTable dt)
        {
            // A null object gives -1 at once; a null dt throws.
            if (x != null)
            {
                int i;
                // Returns the index of the first matching row; when none matches, the method
                // returns -1.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // Compares text forms. A null Nullable field gives "", which equals the "" of
                    // a DBNull cell, so null matches null; sySlow and nrUmowy are strings and
                    // throw if null. Dates match only when the cell and the field format to the
                    // same text in the current culture.
                    if (
                        dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString() &&
                        dt.Rows[i]["LpNaliczenia"].ToString() == x.lpNaliczenia.ToString() &&
                        dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() &&
                        dt.Rows[i]["NrUmowy"].ToString() == x.nrUmowy.ToString() &&
                        dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString() &&
                        dt.Rows[i]["DataZmiany"].ToString() == x.dataZmiany.ToString() &&
                        dt.Rows[i]["NrDef"].ToString() == x.nrDef.ToString() &&
                        dt.Rows[i]["LpPrez"].ToString() == x.lpPrez.ToString())
                        return i;
                }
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
            {
                return -1;
            }
        }

        /**
        <summary>
            Szuka w tabeli rekordu w którym wskazana kolumna zawiera określoną wartość i 
            tworzy na podstawie tego wiersza obiekt KPStZatrSoS
        </summary>
        <param name = "nazwaKolumny">Nazwa kolumny zawierającej wartość</param>
        <param name = "wartKolumny">Wartość pola szukanego</param>
        <param name = "dt">Tabela przeszukiwana</param>
        <returns>
            Obiekt KPStZatrSoS sformatowany zgodnie ze znalezionymi danymi, w przypadku wystąpienia błędu np. niezgodności typów - lub null
        </returns>
        */
        public static KPStZatrSoS SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, u.DataTable dt)
        {
            // Any exception, such as a missing column or a null dt, becomes a null result.
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // The cell's ToString must equal wartKolumny exactly, so a DBNull cell matches
                    // "" and a numeric cell 5 matches "5".
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                }
                // No match gives null; otherwise the first matching row is converted.
                if (i == dt.Rows.Count)
                    return null;

                return DataRow2KPStZatrSoS(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }
        #region Potrzebne dla interfejsu

        /// <summary>
        /// These interface members ignore the key: lookup gives null, validation gives false, and
        /// the description and key are empty strings.
        /// </summary>
        public j.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
        /// Loads into the caller's DataSet, sorted by NrEwid, the rows with one SySlow,
        /// LpNaliczenia, NrDef and SySlowElem whose matching KPStZatrS row has the given status.
        /// </summary>
        public static u.DataSet DajNaliczeniaDlaSySlowStatZatrudnionychNrDefSySlowElem(
            string pSySlow, 
            char pStatusZatrudnionych, 
            int pLpNaliczenia,
            int pNrDef, 
            string pSySlowElem, 
            u.DataSet ds)
        {
            // The join matches on six columns, leaving out NrDef and LpPrez. Because the WHERE
            // clause tests b.StatusZatrudn, rows with no KPStZatrS match have NULL there and are
            // dropped. If several KPStZatrS rows matched one row, that row would appear more than
            // once.
            string _sql_ = "select a.sySlow, a.lpNaliczenia, a.nrEwid, a.nrUmowy, a.typUmowy, " + 
                          "a.dataZmiany, a.nrDef, a.lpPrez, a.sySlowElem, " + 
                          "a.kodElem, a.adresPop, a.oper, a.dataCzas from KPStZatrSoS a " + 
                       "left outer join KPStZatrS b " +
                          "on a.SySlow=b.SySlow and a.LpNaliczenia=b.LpNaliczenia and a.NrEwid=b.NrEwid and " +
                          "a.NrUmowy=b.NrUmowy and a.TypUmowy=b.TypUmowy and a.DataZmiany=b.DataZmiany" + 
                        " where a.SySlow=@0 and a.LpNaliczenia=@1 and b.StatusZatrudn=@2 and a.NrDef=@3 and a.SySlowElem=@4" +
                         " order by a.NrEwid";
            // Tells the catch whether the failure came before or after the rows were loaded.
            bool wczytano = false;
            try
            {
                // A null pSySlow or pSySlowElem throws on .Length. Like a failed query, this
                // exception reaches the caller.
                baza.PolDajDS_DA(_sql_, "KPStZatrSoS", ds,
                    pSySlow, u.DbType.AnsiString, pSySlow.Length, 
                    pLpNaliczenia, u.DbType.Int32, 32,
                    pStatusZatrudnionych, u.DbType.AnsiStringFixedLength, 1,
                    pNrDef, u.DbType.Int32, 32,
                    pSySlowElem, u.DbType.AnsiString, pSySlowElem.Length
                    );
                // Set before the key is applied, so a failure while setting the key is not
                // rethrown.
                wczytano = true;
                // Setting the key throws if the loaded rows have duplicate or null key values, for
                // example from repeated join rows. That exception is swallowed, and the DataSet is
                // returned with the rows but without a key.
                ds.Tables["KPStZatrSoS"].PrimaryKey = new System.Data.DataColumn[]
                {ds.Tables["KPStZatrSoS"].Columns["SySlow"],ds.Tables["KPStZatrSoS"].Columns["LpNaliczenia"],ds.Tables["KPStZatrSoS"].Columns["NrEwid"],ds.Tables["KPStZatrSoS"].Columns["NrUmowy"],ds.Tables["KPStZatrSoS"].Columns["TypUmowy"],ds.Tables["KPStZatrSoS"].Columns["DataZmiany"],ds.Tables["KPStZatrSoS"].Columns["NrDef"],ds.Tables["KPStZatrSoS"].Columns["LpPrez"]
                }
                    ;
                return ds;
            }
            catch
            {
                // Failures of the load itself are rethrown with their original stack.
                if (!wczytano)
                    throw;
            }
            return ds;
        }

        /// <summary>
        /// Returns every column of every row for one entry identified by the first six key columns,
        /// covering all its NrDef and LpPrez values. Unlike DajObiekt it returns the raw table and
        /// sets no primary key.
        /// </summary>
        public static u.DataTable DajObiektySySlowLpNaliczeniaNrEwidNrUmowyTypUmowyDataZmiany(string sySlow, System.Nullable<int> lpNaliczenia, System.Nullable<int> nrEwid, string nrUmowy, System.Nullable<char> typUmowy, System.Nullable<n.DateTime> dataZmiany)
        {
            f.DostepBd baza_ = baza;
            // Null arguments become DBNull and, under the default NULL comparison, match nothing,
            // which gives an empty table.
            string _sql_ = "select * from KPStZatrSoS where SySlow=@0 AND LpNaliczenia=@1 AND NrEwid=@2 AND NrUmowy=@3 AND TypUmowy=@4 AND DataZmiany=@5";
            object[] _par_ = new object[] { ((object) sySlow == null ? n.DBNull.Value : (object) sySlow), u.DbType.AnsiString, ((object) sySlow == null ? 1 : sySlow.Length), !lpNaliczenia.HasValue ? n.DBNull.Value : (object) lpNaliczenia, u.DbType.Int32, (!lpNaliczenia.HasValue ? 1 : 4), !nrEwid.HasValue ? n.DBNull.Value : (object) nrEwid, u.DbType.Int32, (!nrEwid.HasValue ? 1 : 4), ((object) nrUmowy == null ? n.DBNull.Value : (object) nrUmowy), u.DbType.AnsiString, ((object) nrUmowy == null ? 1 : nrUmowy.Length), !typUmowy.HasValue ? n.DBNull.Value : (object) typUmowy, u.DbType.StringFixedLength, (!typUmowy.HasValue ? 1 : 1), !dataZmiany.HasValue ? n.DBNull.Value : (object) dataZmiany, u.DbType.DateTime, (!dataZmiany.HasValue ? 1 : 4) };

            u.DataTable dt = baza_.PolDajDT_DA(_sql_, _par_);

            return dt;
        }

        /// <summary>
        /// Stamps and then deletes every row with the given SySlow and LpNaliczenia, across all
        /// employees, in one transaction. It ends the transaction under the same rule as Usun.
        /// </summary>
        public static bool UsunNaliczenia(string sySlow, int lpNaliczenia)
        {
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();

            try
            {
                // Writes Oper and DataCzas to all target rows before the delete. A null sySlow or
                // upr throws on .Length inside the try, so a transaction this call opened is
                // rolled back.
                baza.PolBezW("update KPStZatrSoS set Oper=@0, DataCzas=GETDATE() where SySlow=@1 and LpNaliczenia=@2",
                    upr.Login, u.DbType.AnsiString, upr.Login.Length,
                    sySlow, u.DbType.AnsiString, sySlow.Length,
                    lpNaliczenia, u.DbType.Int32, 4);

                // Uses the same condition as the update, so the rows just stamped are the ones
                // deleted within the transaction.
                baza.PolBezW("delete from KPStZatrSoS where SySlow=@0 and LpNaliczenia=@1",
                    sySlow, u.DbType.AnsiString, sySlow.Length,
                    lpNaliczenia, u.DbType.Int32, 4);
                // Commits and closes only when this call opened the transaction.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (n.Exception e)
            {
                // On any failure, rolls back only a transaction this call opened, then rethrows.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }

            // Returns true whenever no exception occurred, even if no rows matched.
            return true;
        }


    }
}
