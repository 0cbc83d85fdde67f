/*
 * Maps rows of the XSlMiast city table to XSlMiast objects and runs every query against that table
 * through the static DostepBd held in baza. Static methods fill a caller's DataSet under the table
 * name "XSlMiast" with the NrMiasta column as primary key, or return single objects built by
 * DataRow2XSlMiast. Some queries also join the commune, district, voivodeship and country tables.
 * Instance methods Dopisz, Update and Usun write the object's own fields back by number. SetBaza,
 * and SetUprawnienia before Usun, must run before any other call, because every query dereferences
 * these static fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;


namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XSlMiast : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza assigns it.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Only Usun reads it, to take the operator login; SetUprawnienia assigns it.
        /// </summary>
        private static Uprawnienia upr;

        //rekord XSlMiast
        public string nMiasta = "";
        /// <summary>
        /// Row key, written as a 2-byte Int16 parameter everywhere, so values must fit in a short.
        /// </summary>
        public int nrMiasta;
        /// <summary>
        /// Commune number, where 0 stands for no commune: Dopisz, Update and DajWszystkoLaczenie
        /// send 0 as DBNull, and DataRow2XSlMiast reads a NULL back as 0.
        /// </summary>
        public int lpGmina; 
        /// <summary>
        /// Stored in column NazwaKlucz; ComputeKeyName builds it from the name.
        /// </summary>
        public string KeyName = "";
        /// <summary>
        /// Stored in column SyKraj.
        /// </summary>
        public string CountryCode="";
        public string komentarzKodPoczt = "";
        /// <summary>
        /// Voivodeship code; an empty string is written as NULL.
        /// </summary>
        public string komentarzSyWoj               = "";
        /// <summary>
        /// A value of 'M' is what DajMiastaDlaWojNazwa and DajMiastaNazwa filter on.
        /// </summary>
        public char miastoWies;
        public string oper       = "";
        /// <summary>
        /// The default equals the earliest date a SQL Server datetime column accepts, so an unset
        /// timestamp can still be written.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Parameters nazwaKlucz and syKraj fill KeyName and CountryCode; the others fill the
        /// fields of the same name.
        /// </summary>
        public XSlMiast(int nrMiasta, string nMiasta, int lpGmina, string nazwaKlucz, string syKraj, string komentarzKodPoczt, string komentarzSyWoj, char miastoWies, 
                       string oper, DateTime dataCzas)
        {
            this.nrMiasta           = nrMiasta;
            this.nMiasta            = nMiasta;
            this.lpGmina            = lpGmina;
            this.KeyName            = nazwaKlucz;
            this.CountryCode        = syKraj;
            this.komentarzKodPoczt  = komentarzKodPoczt;
            this.komentarzSyWoj     = komentarzSyWoj;
            this.miastoWies         = miastoWies;
            this.oper               = oper;
            this.dataCzas           = dataCzas;
        }

        /// <summary>
        /// Leaves every field at its default; DataRow2XSlMiast starts from this and fills the
        /// columns it can read.
        /// </summary>
        public XSlMiast()
        {
        }

        /// <summary>Pod nazwą, którą zna moduł Mandaty (transfer danych): to samo co GetAll.</summary>
        public static DataSet DajWszystko(DataSet ds) { return GetAll(ds); }

        /// <summary>
        /// Loads every row of every country, and NrMiasta becomes the table key.
        /// </summary>
        public static DataSet GetAll(DataSet ds)
        {
            // PolDajDS_DA fills the DataSet table named by the second argument; further arguments
            // come in triples of value, DbType and size, bound in order to @0, @1, and so on.
            baza.PolDajDS_DA(
            "select nrMiasta, nMiasta, lpGmina, nazwaKlucz, syKraj, komentarzKodPoczt, komentarzSyWoj, miastoWies, oper, dataCzas from XSlMiast", "XSlMiast", ds);
            // Column lookup by name ignores case, so "NrMiasta" finds the nrMiasta column; the key
            // is refused if the table holds duplicate numbers.
            ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
            return ds;
        }

        /// <summary>
        /// Same columns as GetAll, restricted to one country code.
        /// </summary>
        public static DataSet GetAllByCountry(DataSet ds, string kraj)
        {
            baza.PolDajDS_DA(
            "select nrMiasta, nMiasta, lpGmina, nazwaKlucz, syKraj, komentarzKodPoczt, komentarzSyWoj, miastoWies, oper, dataCzas from XSlMiast "+
            "where SyKraj=@0",               
            "XSlMiast", ds
            , kraj, DbType.String, kraj.Length
            );
            ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
            return ds;
        }

        /// <summary>
        /// An empty kraj loads all countries and adds a Komentarz column; any other value loads
        /// only that country, without Komentarz.
        /// </summary>
        public static DataSet DajWszystkoDoKontrolki(DataSet ds, string kraj)
        {
            if (kraj != "")
            {
                // Left joins keep cities with no commune, district or voivodeship; those name
                // columns then come back NULL.
                baza.PolDajDS_DA(
                "SELECT m.NrMiasta, m.NMiasta, m.NazwaKlucz, m.SyKraj, g.NGmina AS Gmina, p.NPowiat AS Powiat, " +
                "w.NWojew AS Wojewodztwo " +
                "FROM   XSlMiast AS m LEFT OUTER JOIN " +
                "XSlGmin AS g ON m.LpGmina = g.LpGmina LEFT OUTER JOIN " +
                "XSlPow AS p ON g.LpPow = p.LpPow LEFT OUTER JOIN " +
                "XSlWoj AS w ON p.SyWoj = w.SyWoj " +
                "WHERE m.SyKraj=@0",                  
                "XSlMiast", ds
                , kraj, DbType.String, kraj.Length
                );
                ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
                return ds;
            }
            else
            {
                // k1 joins the table to itself on NrMiasta, so it yields the row's own postal-code
                // comment, and k2 turns the KomentarzSyWoj code into a voivodeship name; both are
                // joined with a space into Komentarz.
                baza.PolDajDS_DA(
                "SELECT m.NrMiasta, m.NMiasta, m.NazwaKlucz, m.SyKraj, g.NGmina AS Gmina, p.NPowiat AS Powiat, " +
                "w.NWojew AS Wojewodztwo, k1.Komentarz+' '+k2.Komentarz AS Komentarz " +
                "FROM XSlMiast AS m LEFT OUTER JOIN " +
                "XSlGmin AS g ON m.LpGmina = g.LpGmina LEFT OUTER JOIN " +
                "XSlPow AS p ON g.LpPow = p.LpPow LEFT OUTER JOIN " +
                "XSlWoj AS w ON p.SyWoj = w.SyWoj " +
                "LEFT OUTER JOIN (SELECT KomentarzKodPoczt as Komentarz, NrMiasta FROM XSlMiast) AS k1 ON k1.NrMiasta=m.NrMiasta " +
                "LEFT OUTER JOIN (SELECT NWojew AS Komentarz, SyWoj FROM XSlWoj) AS K2 ON k2.SyWoj=m.KomentarzSyWoj", "XSlMiast", ds);
                ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
                return ds;
            }
        }
       

        /// <summary>
        /// Keeps only cities of the given country that have at least one row in CZSlUlic whose
        /// KodMiasta equals their number, ordered by name.
        /// </summary>
        public static DataSet GetAllWithStreets(DataSet ds, string kraj)
        {
            baza.PolDajDS_DA(
            "SELECT * FROM XSlMiast AS m where exists( select 1 from CZSlUlic u where m.NrMiasta = u.KodMiasta) and "+
            "m.SyKraj=@0 order by NMiasta",     
             "XSlMiast",
             ds
            , kraj,DbType.String, kraj.Length
            );
            ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
            return ds;
        }

        /// <summary>
        /// All countries with the full administrative chain and the country name NaPL;
        /// KomentarzSyWoj here holds the voivodeship name looked up through w1, not the stored
        /// code.
        /// </summary>
        public static DataSet DajWszystkoGminaPowiatWojKraj(DataSet ds)
        {
            baza.PolDajDS_DA(
            "SELECT m.NrMiasta, m.NMiasta, m.LpGmina, m.NazwaKlucz, "+
                "m.SyKraj, "+
                "m.komentarzKodPoczt, "+
                "w1.NWojew AS KomentarzSyWoj, "+
                "m.miastoWies, "+
                "m.Oper, m.DataCzas, g.NGmina AS Gmina, p.NPowiat AS Powiat, "+
            "w.NWojew AS Wojewodztwo, k.NaPL AS Kraj, g.KodGus AS GminaKodGUS "+
            "FROM   XSlMiast AS m LEFT OUTER JOIN "+
                "XPanstwa AS k ON m.SyKraj = k.SyKraj LEFT OUTER JOIN "+
            "XSlGmin AS g ON m.LpGmina = g.LpGmina LEFT OUTER JOIN "+
            "XSlPow AS p ON g.LpPow = p.LpPow LEFT OUTER JOIN "+
            "XSlWoj AS w ON p.SyWoj = w.SyWoj "+
            "LEFT OUTER JOIN XSlWoj AS w1 ON m.KomentarzSyWoj=w1.SyWoj", "XSlMiast", ds);
            ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
            return ds;
        }

        /// <summary>
        /// Instance query that matches rows on this object's KeyName; unlike
        /// DajWszystkoGminaPowiatWojKraj it returns the raw komentarzSyWoj code.
        /// </summary>
        public DataSet DajPodobneGminaPowiatWojKraj(DataSet ds)
        {
            baza.PolDajDS_DA(
            "SELECT m.NrMiasta, m.NMiasta, m.LpGmina, m.NazwaKlucz, "+
                "m.SyKraj, "+
                "m.komentarzKodPoczt, "+
                "m.komentarzSyWoj, "+
                "m.miastoWies, "+
                "m.Oper, m.DataCzas, g.NGmina AS Gmina, p.NPowiat AS Powiat, "+
            "w.NWojew AS Wojewodztwo, k.NaPL AS Kraj, g.KodGus AS GminaKodGUS "+
            "FROM   XSlMiast AS m LEFT OUTER JOIN "+
                "XPanstwa AS k ON m.SyKraj = k.SyKraj LEFT OUTER JOIN "+
            "XSlGmin AS g ON m.LpGmina = g.LpGmina LEFT OUTER JOIN "+
            "XSlPow AS p ON g.LpPow = p.LpPow LEFT OUTER JOIN "+
                "XSlWoj AS w ON p.SyWoj = w.SyWoj "+
            "WHERE m.NazwaKlucz=@0"
            , "XSlMiast", ds
            , KeyName, DbType.String, KeyName.Length
            );
            ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
            return ds;
        }

        public static DataSet DajWszystkoLaczenie(DataSet ds, XSlMiast ent)
        {
            return baza.PolDajDS_DA(
            "select nrMiasta, nMiasta, lpGmina, nazwaKlucz, syKraj, komentarzKodPoczt, komentarzSyWoj, miastoWies, oper, dataCzas from XSlMiast " +
            "where SyKraj=@0 AND (LpGmina=@1 OR (@1 IS NULL AND LpGmina IS NULL)) AND NMiasta<>@2",
            "XSlMiast", ds
            , ent.CountryCode, DbType.String, ent.CountryCode.Length
            , ent.lpGmina == 0 ? DBNull.Value : (object)ent.lpGmina, DbType.Int16, ent.lpGmina == 0 ? 1 : 2
            , ent.nMiasta, DbType.String, ent.nMiasta.Length
            );
        }

        //zwraca dane miejscowosci scalajac
        //NrMiasta, NMiasta, NazwaKlucz, SyKraj, Gmina, Powiat, Wojewodztwo
        public static DaneMiejscowosci DajDaneMiejscowosci(int nrMiejscowosci)
        {
            // Parameter @0 is bound as Int16 by PolDajDataReader below.
            string sqlExpr = @"SELECT    m.NrMiasta, m.NMiasta, m.NazwaKlucz, m.SyKraj, g.NGmina AS Gmina, p.NPowiat AS Powiat, w.NWojew AS Wojewodztwo
FROM XSlMiast AS m 
LEFT OUTER JOIN XSlGmin AS g 
    ON  m.LpGmina = g.LpGmina 
LEFT OUTER JOIN XSlPow AS p 
    ON  g.LpPow = p.LpPow 
LEFT OUTER JOIN XSlWoj AS w 
    ON  p.SyWoj = w.SyWoj
WHERE   m.NrMiasta = @0";

            // Stays null when no row matches, so callers get null for an unknown number.
            DaneMiejscowosci dm = null;

            // używam using gdyż wymusza on zwolnienie zasobów czytnika danych (reader.Dispose())
            // nawet, gdyby nastąpił wyjątek
            using (IDataReader drReader = baza.PolDajDataReader(sqlExpr, nrMiejscowosci, DbType.Int16, 2))
            {
                // Only the first row is read; NrMiasta is the key, so there is at most one.
                if (drReader.Read())
                {
                    // Columns 1 to 3 are read without a NULL check, while commune, district and
                    // voivodeship, which the left joins can leave NULL, become "".
                    dm = new DaneMiejscowosci()
                    {
                        NrMiasta    = drReader.GetInt16(0)
                    ,   NazwaMiasta = drReader.GetString(1)
                    ,   NazwaKlucz  = drReader.GetString(2)
                    ,   SyKraj      = drReader.GetString(3)
                    ,   Gmina       = drReader.IsDBNull(4) ? "" : drReader.GetString(4)
                    ,   Powiat      = drReader.IsDBNull(5) ? "" : drReader.GetString(5)
                    ,   Wojewodztwo = drReader.IsDBNull(6) ? "" : drReader.GetString(6)
                    };
                }
            } // using

            return dm;
        }

        /// <summary>
        /// Both sides are uppercased, so the name matches regardless of case. Only rows with
        /// MiastoWies 'M' count, and woj is compared with the stored KomentarzSyWoj code.
        /// </summary>
        public static DataSet DajMiastaDlaWojNazwa(DataSet ds, string woj, string nazwa)
        {
            //wybranie wszystkiego dla miast o danej nazwie w podanym wojewodztwie
            baza.PolDajDS_DA(
            "SELECT * FROM XSlMiast where upper(NMiasta)=@0 and MiastoWies='M' and KomentarzSyWoj=@1 "
            , "XSlMiast", ds
            , nazwa.ToUpper(), DbType.String, nazwa.Length, woj, DbType.AnsiString, woj.Length
            );
            ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
            return ds;
        }

        /// <summary>
        /// Same as DajMiastaDlaWojNazwa without the MiastoWies filter, so rows of any kind match.
        /// </summary>
        public static DataSet DajMiastaWsieDlaWojNazwa(DataSet ds, string woj, string nazwa)
        {
            //wybranie wszystkiego dla miast o danej nazwie w podanym wojewodztwie
            baza.PolDajDS_DA(
            "SELECT * FROM XSlMiast where upper(NMiasta)=@0 and KomentarzSyWoj=@1 "
            , "XSlMiast", ds
            , nazwa.ToUpper(), DbType.String, nazwa.Length, woj, DbType.AnsiString, woj.Length
            );
            ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
            return ds;
        }

        /// <summary>
        /// Uses LIKE without adding wildcards, so the name matches exactly unless the caller puts %
        /// or _ into nazwa.
        /// </summary>
        public static DataSet DajMiastaNazwa(DataSet ds,  string nazwa)
        {
            //wybranie wszystkiego dla miast o danej nazwie
            baza.PolDajDS_DA(
            "SELECT * FROM XSlMiast where upper(NMiasta) like @0 and MiastoWies='M'"
            , "XSlMiast", ds
            , nazwa.ToUpper(), DbType.String, nazwa.Length
            );
            ds.Tables["XSlMiast"].PrimaryKey = new DataColumn[] { ds.Tables["XSlMiast"].Columns["NrMiasta"] };
            return ds;
        }

        //zwraca obiekt o danej nazwie w danej gminie lub null
        public static XSlMiast GetByCommuneAndName(int lpGmina, string nazwa)
        {
            // Exact, case-sensitive match on name within one commune; when several rows match, the
            // first returned row is used.
            DataTable dt = baza.PolDajDT_DA("select nrMiasta, nMiasta, lpGmina, nazwaKlucz, syKraj, komentarzKodPoczt, komentarzSyWoj, miastoWies, oper, dataCzas "
            + "from XSlMiast where lpGmina=@0 AND nMiasta=@1",
            lpGmina, DbType.Int16, 2, nazwa, DbType.String, nazwa.Length);
            XSlMiast ent = null;
            if (dt.Rows.Count > 0)
            {
                ent = DataRow2XSlMiast(dt.Rows[0]);
            }
            return ent;
        }

        // Names the modules (Faktura) use for the renamed members.
        public string nazwaKlucz { get { return KeyName; } set { KeyName = value; } }
        /// <summary>
        /// The aliases delegate to the renamed members, so both names read and write the same
        /// field.
        /// </summary>
        public string syKraj { get { return CountryCode; } set { CountryCode = value; } }
        public static String ObliczNazwaKlucz(string nazwa) { return ComputeKeyName(nazwa); }
        public bool Modyfikuj() { return Update(); }

        /// <summary>Czy w kraju syKraj jest miejscowość o kluczu nazwy nazwaKlucz.</summary>
        public static bool CzyIstniejeNazwaKluczWKraju(string nazwaKlucz, string syKraj)
        {
            // Any matching row counts; only the number column is fetched.
            DataTable dt = baza.PolDajDT_DA("select nrMiasta from XSlMiast where nazwaKlucz=@0 AND syKraj=@1",
                nazwaKlucz, DbType.String, nazwaKlucz.Length, syKraj, DbType.String, syKraj.Length);
            return dt.Rows.Count > 0;
        }

        /// <summary>Numer polskiej miejscowości o kluczu nazwy obliczonym z nazwy; 0, gdy jej nie ma.</summary>
        public static int SzukajNMiastaPLpoKluczu(string nazwa)
        {
            string klucz = ComputeKeyName(nazwa);
            // Limited to the country code 'PL'; with duplicates, ordering by number returns the
            // lowest one.
            DataTable dt = baza.PolDajDT_DA("select nrMiasta from XSlMiast where nazwaKlucz=@0 AND syKraj='PL' order by nrMiasta",
                klucz, DbType.String, klucz.Length);
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0]["nrMiasta"]) : 0;
        }

        /// <summary>Numer miejscowości o nazwie nazwa w kraju syKraj; 0, gdy jej nie ma.</summary>
        public static int SzukajNMiastaWKraj(string nazwa, string syKraj)
        {
            // Exact name match; the lowest number wins when there are several, and 0 means none.
            DataTable dt = baza.PolDajDT_DA("select nrMiasta from XSlMiast where nMiasta=@0 AND syKraj=@1 order by nrMiasta",
                nazwa, DbType.String, nazwa.Length, syKraj, DbType.String, syKraj.Length);
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0]["nrMiasta"]) : 0;
        }

        /// <summary>
        /// Must run before any query; later calls replace the connection for all instances.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Needed before Usun, which reads upr.Login.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Builds the comparison key: uppercase, replace the nine Polish diacritic capitals with
        /// plain letters, then keep only A to Z. For example, "Nowy Sącz-Zdrój 2" becomes
        /// "NOWYSACZZDROJ", because spaces, hyphens and digits are dropped.
        /// </summary>
        public static String ComputeKeyName(string nazwa)
        {
            string str = nazwa;

            // Uppercasing comes first, so the replacements below only need the capital forms.
            str = str.ToUpper();
            str = str.Replace("Ą", "A");
            str = str.Replace("Ć", "C");
            str = str.Replace("Ę", "E");
            str = str.Replace("Ł", "L");
            str = str.Replace("Ń", "N");
            str = str.Replace("Ó", "O");
            str = str.Replace("Ś", "S");
            str = str.Replace("Ź", "Z");
            str = str.Replace("Ż", "Z");

            const string WZORZEC = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string rezultat = "";
            for (int i = 0; i < str.Length; i++)
            {
                // Characters outside A to Z, including any diacritic not replaced above, are
                // skipped.
                if (WZORZEC.IndexOf(str[i]) > -1)
                {
                    rezultat += str.Substring(i,1).ToUpper();
                }
            }
            return rezultat;
        }

        /// <summary>
        /// Inserts this object as a new row; nrMiasta must already be chosen, for example with
        /// DajNumerKolejny. The method returns true whenever PolBezW does not throw.
        /// </summary>
        public bool Dopisz()
        {
            // The empty komentarzSyWoj and the zero lpGmina go in as NULL with a declared size of
            // 1. miastoWies is sent as one fixed-length character.
            baza.PolBezW(
                "insert into XSlMiast(NrMiasta, NMiasta, LpGmina, NazwaKlucz, SyKraj, komentarzKodPoczt, komentarzSyWoj, miastoWies, Oper, DataCzas) " +
                "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9)",
                nrMiasta,                            DbType.Int16,           2,
                nMiasta,                             DbType.AnsiString,      nMiasta.Length,
                lpGmina == 0 ? DBNull.Value : (object)lpGmina, DbType.Int16, lpGmina == 0 ? 1 : 2,
                KeyName,DbType.AnsiString, KeyName.Length,
                CountryCode, DbType.AnsiString, CountryCode.Length,
                komentarzKodPoczt, DbType.String, komentarzKodPoczt.Length,
                komentarzSyWoj == "" ? DBNull.Value : (object)komentarzSyWoj, DbType.String, komentarzSyWoj == "" ? 1 : komentarzSyWoj.Length,
                miastoWies, DbType.StringFixedLength, 1,
                oper,                                DbType.AnsiString,      oper.Length,
                dataCzas,                            DbType.DateTime,        4
            );
            return true;
        }

        public bool Update()
        {
            baza.PolBezW(
                "update XSlMiast set NrMiasta=@0, NMiasta=@1, LpGmina=@2, NazwaKlucz=@3, SyKraj=@4, "  +
                "komentarzKodPoczt=@5, komentarzSyWoj=@6, miastoWies=@7, Oper=@8, " +
                "DataCzas=@9 where NrMiasta=@10",
                nrMiasta, DbType.Int16, 2,
                nMiasta, DbType.AnsiString, nMiasta.Length,
                lpGmina == 0 ? DBNull.Value : (object)lpGmina, DbType.Int16, lpGmina == 0 ? 1 : 2,
                KeyName, DbType.AnsiString, KeyName.Length,
                CountryCode, DbType.AnsiString, CountryCode.Length,
                komentarzKodPoczt, DbType.String, komentarzKodPoczt.Length,
                komentarzSyWoj == "" ? DBNull.Value : (object)komentarzSyWoj, DbType.String, komentarzSyWoj == "" ? 1 : komentarzSyWoj.Length,
                miastoWies, DbType.StringFixedLength, 1,
                oper, DbType.AnsiString, oper.Length,
                dataCzas, DbType.DateTime, 4,
                nrMiasta, DbType.Int16, 2
            );
            return true;
        }

        /// <summary>
        /// Stamps the row with the current login and time through Update, then deletes it in the
        /// same transaction, so the stamp and the delete commit or roll back together.
        /// </summary>
        public bool Usun()
        {

            baza.OtworzPolaczenie();
            // Commit or rollback and closing happen only when OtworzTransakcje returned true.
            bool trans = baza.OtworzTransakcje();

            //zmiania danych o uzytkowniku, daty i czasu modyfikacji
            oper = upr.Login;
            // These fields are set before the try block, so the object keeps the new values even
            // if the delete fails.
            dataCzas = DateTime.Now;
            try
            {
                //wpisanie danych o uzytkowniku, daty i czasu modyfikacji
                Update();

                baza.PolBezW(
                    "delete from XSlMiast where NrMiasta=@0 ",
                    nrMiasta, DbType.Int16, 2
                );
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrows after rolling back, so callers see the original failure.
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Returns the highest number plus one, for example 58 when the maximum is 57. If the query
        /// throws, nr stays 0 and the result is 1.
        /// </summary>
        public int DajNumerKolejny()
        {
            int nr = 0;
            try
            {
                nr = baza.PolDajInt("Select max(NrMiasta) from XSlmiast");
            }
            catch { }
            return nr + 1;
        }

        //zwraca numer miasta w polu NrMiasta lub -1 jak nie ma takiego miasta
        public static int FindCityNumber(string nazwaNMiasta)
        {
            // With no ORDER BY, which duplicate name comes back first is up to the database.
            return baza.PolDajInt("select top 1 NrMiasta from XSlMiast where NMiasta=@0"
            , nazwaNMiasta, DbType.AnsiString, nazwaNMiasta.Length);
        }

        //zwraca numer miasta w polu NrMiasta lub 0 jak nie ma takiego miasta
        //a liczbę odpowiadającą liczbie wystąpień przy przy miastach występującxych wiele razy
        public static int SzukajNrMiastaDokladnie(string nazwaNMiasta)
        {
            // The empty table is replaced by the query result on the next statement.
            DataTable dt = new DataTable();

            dt = baza.PolDajDT_DA("select * from XSlMiast where upper(NMiasta)=@0", 
                 nazwaNMiasta.ToUpper(), DbType.AnsiString, nazwaNMiasta.Length);

            // Ambiguous names return the negated count, for example -3 for three matches, so
            // callers can tell this case from 0 (not found) and from a real number.
            if (dt.Rows.Count > 1) 
                return dt.Rows.Count * -1;

            if (dt.Rows.Count == 0)
                return 0;

            // The number is parsed from its string form to avoid depending on the column's numeric
            // type.
            return int.Parse(dt.Rows[0]["NrMiasta"].ToString());
        }

        public static int FindCityNumberInCountry(string nazwaNMiasta, string kraj)
        {
            try
            {
                // Any exception from the query becomes -1.
                return baza.PolDajInt("select top 1 NrMiasta from XSlMiast where NMiasta=@0 and syKraj=@1",
                    nazwaNMiasta, DbType.AnsiString, nazwaNMiasta.Length, kraj, DbType.String, kraj.Length);
            }
            catch
            {
                return -1;
            }
        }

        public static int FindCityNumberByKey(string nazwaNMiasta)
        {
            // Removing spaces and hyphens first gives the same key ComputeKeyName would produce on
            // its own, since it drops them too.
            string klucz = ComputeKeyName(nazwaNMiasta.ToUpper().Replace(" ", "").Replace("-", ""));
            try
            {
                // Searches keys in all countries and takes the first row the database returns; on
                // error it returns -1.
                return baza.PolDajInt("select top 1 NrMiasta from XSlMiast where NazwaKlucz=@0",                   
                   klucz, DbType.AnsiString, klucz.Length);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Despite "PL" in its name, the query has no country filter. It returns every row with the
        /// computed key, an empty list when none match, and null if the query throws.
        /// </summary>
        public static List<XSlMiast> SzukajWieluNMiastaPLpoKluczu(string nazwaNMiasta)
        {
            string klucz = ComputeKeyName(nazwaNMiasta.ToUpper().Replace(" ", "").Replace("-", ""));
            try
            {      
                return baza.PolDajDT_DA("select * from XSlMiast where NazwaKlucz=@0",
                           klucz, DbType.AnsiString, klucz.Length).AsEnumerable().Select(r => DataRow2XSlMiast(r)).ToList();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Miejscowość o numerze nrMiasta (nazwa, pod którą wołają ją moduły).</summary>
        public static XSlMiast DajObiekt(int nrMiasta)
        {
            // Alias of GetByNumber; null when the number is absent.
            return GetByNumber(nrMiasta);
        }

        //zwraca obiekt o danym kluczu
        public static XSlMiast GetByNumber(int nrMiasta)
        {
            // NrMiasta is the key, so this yields at most one object; otherwise it returns null.
            DataTable dt = baza.PolDajDT_DA("select nrMiasta, nMiasta, lpGmina, nazwaKlucz, syKraj, komentarzKodPoczt, komentarzSyWoj, miastoWies, oper, dataCzas "
              + "from XSlMiast where NrMiasta=@0",
              nrMiasta, DbType.Int16, 2);
            XSlMiast ent = null;
            if (dt.Rows.Count > 0)
            {
                ent = DataRow2XSlMiast(dt.Rows[0]);
            }
            return ent;
        }

        //zwraca obiekt dla podanego komentarzaKodu pocztowego
        public static XSlMiast DajObiektPoKomentarzKodPoczt(string kodPoczt)
        {
            // Returns the first row whose postal-code comment equals kodPoczt exactly, or null.
            DataTable dt = baza.PolDajDT_DA("select nrMiasta, nMiasta, lpGmina, nazwaKlucz, syKraj, komentarzKodPoczt, komentarzSyWoj, miastoWies, oper, dataCzas "
              + "from XSlMiast where komentarzKodPoczt=@0",
              kodPoczt, DbType.String, kodPoczt.Length);
            XSlMiast ent = null;
            if (dt.Rows.Count > 0)
            {
                ent = DataRow2XSlMiast(dt.Rows[0]);
            }
            return ent;
        }

        //test sprawdzajacy czy istnieje dany obiekt
        public static bool CzyIstnieje(int nrMiasta)
        {
            // Cheaper than GetByNumber when only existence is needed.
            return baza.PolDajInt("select count(*) from XSlMiast where NrMiasta=@0",
              nrMiasta, DbType.Int16, 2) > 0;
        }
        //test sprawdzajacy czy istnieje dany obiekt - nazwa 
        public static bool CzyIstniejeNazwaWGminie(string nazwa, int gmina)
        {
            // Case-insensitive name match within one commune.
            return baza.PolDajInt("select count (*) from XSlMiast where upper(NMiasta)=@0 and LpGmina=@1",
            nazwa.ToUpper(), DbType.AnsiString, nazwa.Length, gmina, DbType.Int16, 2) > 0;
        }

        //test sprawdzajacy czy istnieje dany obiekt - nazwaKlucz 
        public static bool CzyIstniejeNazwaKluczWGminie(string nazwaKlucz, int gmina)
        {
            // Key match within one commune; keys are already uppercase, so no case folding is
            // done.
            return baza.PolDajInt("select count (*) from XSlMiast where NazwaKlucz=@0 and LpGmina=@1",
            nazwaKlucz, DbType.AnsiString, nazwaKlucz.Length, gmina, DbType.Int16, 2) > 0;
        }

        //sprawdzanie, czy istnieje taka nazwa (klucz) w podanym kraju  
        public static bool ExistsKeyInCountry(string nazwaKlucz, string syKraj)
        {
            // Counts rows with the key in the country; any count above zero gives true.
            return baza.PolDajInt("select count (*) from XSlMiast where NazwaKlucz=@0 and syKraj=@1",
            nazwaKlucz, DbType.AnsiString, nazwaKlucz.Length, syKraj, DbType.String, syKraj.Length) > 0;
        }

        //sprawdzanie, czy istnieje taka nazwa (klucz) w podanym kraju no miasta edytowanego 
        public static bool ExistsKeyInCountryExcluding(string nazwaKlucz, string syKraj, int nrMiastaEdycji)
        {
            // Leaves out the row being edited, so saving an unchanged key for that city does not
            // count as a clash.
            return baza.PolDajInt("select count (*) from XSlMiast where NazwaKlucz=@0 and syKraj=@1 and NrMiasta<>@2",
            nazwaKlucz, DbType.AnsiString, nazwaKlucz.Length, syKraj, DbType.String, syKraj.Length,
            nrMiastaEdycji, DbType.Int16, nrMiastaEdycji) > 0;
        }

        //test sprawdzajacy czy istnieje w danym kraju dane miasto 
        public static bool TestMiasto(string miasto, string kraj)
        {
            // Note the inverted result: true means no city with that name exists in the country,
            // and false means at least one does.
            return baza.PolDajInt("select count(*) from XSlMiast where SyKraj=@0 and NMiasta=@1",
              kraj, DbType.String, kraj.Length,
              miasto, DbType.String, miasto.Length
            ) <= 0;
        }

        /// <summary>
        /// Each column is read in its own try block, so a missing column or an unparsable value
        /// leaves that field at its default and the rest still load. For example, a NULL LpGmina
        /// turns into "", int.Parse throws, and lpGmina stays 0, which matches how 0 is written as
        /// NULL.
        /// </summary>
        public static XSlMiast DataRow2XSlMiast(DataRow dr)
        {
            try
            {
                XSlMiast a = new XSlMiast();
                try { a.nrMiasta = int.Parse(dr["NrMiasta"].ToString()); }
                catch { }
                try { a.nMiasta = dr["NMiasta"].ToString(); }
                catch { }
                try { a.lpGmina = int.Parse(dr["LpGmina"].ToString()); }
                catch { }
                try { a.KeyName = dr["NazwaKlucz"].ToString(); }
                catch { }
                try { a.CountryCode = dr["SyKraj"].ToString(); }
                catch { }
                try { a.komentarzKodPoczt = dr["KomentarzKodPoczt"].ToString(); }
                catch { }
                try { a.komentarzSyWoj = dr["KomentarzSyWoj"].ToString(); }
                catch { }
                // An empty MiastoWies makes indexing throw, leaving miastoWies at '\0'.
                try { a.miastoWies = dr["MiastoWies"].ToString()[0]; }
                catch { }
                try { a.oper = dr["Oper"].ToString(); }
                catch { }
                // The date goes through its string form, so parsing uses the current culture's
                // date format.
                try { a.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return a;
            }
            catch { return null; }
        }

        /// <summary>
        /// Linear scan comparing numbers as strings; returns the row index, or -1 for a null object
        /// or when no row matches.
        /// </summary>
        public static int FindPositionInTable(XSlMiast x, DataTable dt)
        {
            if (x == null) return -1;
            int i = 0;
            while (i < dt.Rows.Count && dt.Rows[i]["NrMiasta"].ToString() != x.nrMiasta.ToString())
                i++;
            if (i != dt.Rows.Count)
                return i;
            else
                return -1;
        }

        //sczytuje wiersz do datatable na podstawie nazwy kolumny (bez LINQ)
        public static XSlMiast FindByColumnValue(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Compares the string form of each cell with wartKolumny and maps the first match. An
            // unknown column name throws inside the try block, so the caller gets null just as
            // when nothing matches.
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i != dt.Rows.Count)     
                    return DataRow2XSlMiast(dt.Rows[i]);
                else return null;
            }
            catch
            {
            }
            return null;
        }

        // IKlasaDziedzinowa member implementation

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key is the number in decimal form, as GetKey produces it; int.Parse throws on
            // anything else.
            return GetByNumber(int.Parse(klucz));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(int.Parse(klucz));
        }

        public string I_PobierzOpis(string klucz)
        {
            // Reads the name from the object that GetByNumber loads for this number.
            return GetByNumber(int.Parse(klucz)).nMiasta;
        }

        public string GetKey()
        {
            // Decimal text of the number, which the I_ methods parse back with int.Parse.
            return nrMiasta.ToString();
        }

        string IKlasaDziedzinowa.I_DajKlucz()
        {
            return GetKey();
        }
        
    }
}
