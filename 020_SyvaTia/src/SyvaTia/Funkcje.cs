/*
 * Reads and writes rows of the Funkcje database table through one static DostepBd connection,
 * which SetBaza must store before any other member runs. Static methods load all rows into a
 * DataSet keyed on funkcja, load one row as an object or a group's rows as a table, and answer
 * existence checks, with DataRow2Funkcje turning each fetched row into an object. Instance methods
 * Dopisz, Modyfikuj and Usun insert, update or delete the row named by the object's funkcja field.
 * The I_ methods serve IKlasaDziedzinowa and look keys up only among rows with tablica set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bazy;

namespace SyvaTia
{
    public class Funkcje : IKlasaDziedzinowa 
    {          
        public bool tablica;
        public bool parametr;
        public bool kodKreskowy;
        public int lp;
        /// <summary>
        /// Shared by every instance and static method; it stays null until SetBaza is called, so
        /// each query before that throws.
        /// </summary>
        static DostepBd baza;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        /// <summary>
        /// Static: the group that new functions are written to. A function read by
        /// DataRow2Funkcje keeps the group of its row (grupaWiersza) when it is saved.
        /// </summary>
        public static string grupa = "";
        /// <summary>
        /// Stays null for objects built by the constructors, so Grupa falls back to the static
        /// grupa; a row whose grupa is DBNull gives "" here, not null, and that empty group is then
        /// written back.
        /// </summary>
        private string grupaWiersza;
        /// <summary>
        /// The null-coalescing choice means a row's own group, even an empty one, wins over the
        /// static default.
        /// </summary>
        private string Grupa { get { return grupaWiersza ?? grupa; } }
        
        public string funkcja = "";
        public string funkcjaNazwa = "";
        public string opis = "";

        public Funkcje(string funkcja, string funkcjaNazwa, string opis, bool tablica, bool parametr, bool kodKreskowy, int lp)
        {
            this.funkcja = funkcja;
            this.funkcjaNazwa = funkcjaNazwa;
            this.opis = opis;
            this.tablica = tablica;
            this.parametr = parametr;
            this.kodKreskowy = kodKreskowy;
            this.lp = lp;
        }

        public Funkcje()
        {
        }

        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            // Fills or creates the table named "Funkcje" in the given DataSet; the primary key set
            // below lets callers use Rows.Find with a funkcja value.
            baza.PolDajDS_DA(@"select funkcja, funkcjaNazwa, opis, grupa, tablica, parametr, kodKreskowy, lp from Funkcje"
                , "Funkcje", ds);

            //ustaw klucz główny w DataSet
            ds.Tables["Funkcje"].PrimaryKey = new DataColumn[] { ds.Tables["Funkcje"].Columns["funkcja"] };
            return ds;
        }

        /// <summary>
        /// Metoda zwraca obiekt klasy Funkcje o poszukiwanym  kluczu obcym (np. endpoint menu)
        /// </summary>
        /// <param name="funkcja">Endpoint menu</param>
        /// <returns></returns>
        public static Funkcje DajObiekt(string funkcja)
        {
            // The key is bound to @0 as an AnsiString sized to its length, and only the first
            // returned row is converted, so the result is null when nothing matches.
            DataTable dt = baza.PolDajDT_DA("select funkcja, funkcjaNazwa, opis,grupa, tablica, parametr, kodKreskowy, lp from Funkcje where funkcja=@0"
                , funkcja, System.Data.DbType.AnsiString, funkcja.Length);

            Funkcje fun = null;

            if (dt.Rows.Count > 0)
            {
                fun = DataRow2Funkcje(dt.Rows[0]);
            }
            return fun;
        }


        public static Funkcje DajObiektTablica(string funkcja)
        {
            // Same lookup as DajObiekt but limited to rows with tablica=1, so a function without
            // that flag yields null.
            DataTable dt = baza.PolDajDT_DA("select funkcja, funkcjaNazwa, opis,grupa, tablica, parametr, kodKreskowy, lp from Funkcje where funkcja=@0 and tablica=1", 
                funkcja, System.Data.DbType.AnsiString, funkcja.Length);

            Funkcje fun = null;

            if (dt.Rows.Count > 0)
            {
                fun = DataRow2Funkcje(dt.Rows[0]);
            }
            return fun;
        }

        public static DataTable DajFunkcjeGrupy(string grupa)
        {
            // Rows come back ordered by lp, and by funkcjaNazwa where lp ties.
            DataTable dt = baza.PolDajDT_DA("select funkcja, funkcjaNazwa, opis,grupa, tablica, parametr, kodKreskowy, lp from Funkcje where grupa=@0 order by lp, funkcjaNazwa",
                grupa, System.Data.DbType.AnsiString, grupa.Length);
            return dt;
        }

        public static bool CzyIstnieje(string funkcja)
        {
            // An exact key match is checked first and is enough on its own.
            if ((int)baza.PolDajInt("select count(*) from Funkcje where funkcja=@0",
                funkcja, System.Data.DbType.AnsiString, funkcja.Length) > 0) return true;

            // Fallback for suffixed keys: "ABC_12" with no row of its own is accepted when "ABC",
            // the text before the last underscore, exists with parametr=1; for "A_B_C" the base is
            // "A_B".
            if (funkcja.IndexOf("_") >= 0)
            {
                string funkcjaBazowa = funkcja.Substring(0, funkcja.LastIndexOf("_"));
                return (int)baza.PolDajInt("select count(*) from Funkcje where funkcja=@0 and parametr=1",
                      funkcjaBazowa, System.Data.DbType.AnsiString, funkcjaBazowa.Length) > 0;
            }
            return false;
        }

        public static bool CzyIstniejeTablica(string funkcja)
        {
            if ((int)baza.PolDajInt("select count(*) from Funkcje where funkcja=@0 and tablica=1", funkcja, System.Data.DbType.AnsiString, funkcja.Length) > 0) return true;
            return false;
        }

        public static bool CzyFukcjaMaParametr(string funkcja)
        {
            DataTable dt = baza.PolDajDT_DA("select * from Funkcje where funkcja=@0",
               funkcja, System.Data.DbType.AnsiString, funkcja.Length);
            if (dt.Rows.Count == 0) return false;

            // The column value is parsed from its string form ("True"/"False"); an unknown key
            // gives false instead of throwing.
            return Boolean.Parse(dt.Rows[0]["parametr"].ToString());
        }

        public static bool CzyFunkcjaJestKodemKreskowym(string funkcja)
        {
            DataTable dt = baza.PolDajDT_DA("select * from Funkcje where funkcja=@0",
                funkcja, System.Data.DbType.AnsiString, funkcja.Length);
            if (dt.Rows.Count == 0) return false;

            return bool.Parse(dt.Rows[0]["kodKreskowy"].ToString());
        }

        public bool Dopisz()
        {
            // Each value, DbType and size triple binds to @0..@7 in argument order; booleans are
            // sized 1 and lp 4.
            baza.PolBezW("insert into Funkcje(funkcja, funkcjaNazwa, opis, grupa, tablica, parametr, kodKreskowy, lp) values (@0, @1, @2, @3, @4, @5, @6, @7)",
                funkcja, System.Data.DbType.AnsiString, funkcja.Length,
                funkcjaNazwa, System.Data.DbType.AnsiString, funkcjaNazwa.Length,
                opis, System.Data.DbType.AnsiString, opis.Length,
                Grupa, System.Data.DbType.AnsiString, Grupa.Length,
                tablica, System.Data.DbType.Boolean, 1,
                parametr, System.Data.DbType.Boolean, 1,
                kodKreskowy, System.Data.DbType.Boolean, 1,
                lp, System.Data.DbType.Int32, 4);

            return true;
        }

        public bool Modyfikuj()
        {
            // Triples bind to @0..@8 by position, so the key for the where clause is the seventh
            // triple (@6) and kodKreskowy, lp are @7, @8; funkcja is both set and matched, so the
            // row is found by the object's current key and that key keeps its value.
            baza.PolBezW("update Funkcje set funkcja=@0, funkcjaNazwa=@1, opis=@2, grupa=@3, tablica=@4, parametr=@5, kodKreskowy=@7, lp = @8 where funkcja=@6",
                funkcja, System.Data.DbType.AnsiString, funkcja.Length,
                funkcjaNazwa, System.Data.DbType.AnsiString, funkcjaNazwa.Length,
                opis, System.Data.DbType.AnsiString, opis.Length,
                Grupa, System.Data.DbType.AnsiString, Grupa.Length,
                tablica, System.Data.DbType.Boolean, 1,
                parametr, System.Data.DbType.Boolean, 1,
                funkcja, System.Data.DbType.AnsiString, funkcja.Length,
                kodKreskowy, System.Data.DbType.Boolean, 1,
                lp, System.Data.DbType.Int32, 4);

            return true;
        }

        public bool Usun()
        {
            baza.PolBezW("delete from Funkcje where funkcja=@0 ",
                funkcja, System.Data.DbType.AnsiString, funkcja.Length);

            return true;
        }

        /// <summary>
        /// Metoda zamienia wiersz tablicy DataRow na obiekt klasy funkcje
        /// </summary>
        /// <param name="dr">Wiersz tabeli</param>
        /// <returns> Obiekt klasy Funkcje, jeżeli nie uda się skonwertować - zwracany jest null</returns>
        public static Funkcje DataRow2Funkcje(DataRow dr)
        {
            try
            {
                Funkcje po = new Funkcje();

                // Every field has its own try, so a missing column or an unparsable value leaves
                // that field at its default; for example a DBNull lp gives "", int.Parse throws,
                // and lp stays 0.
                try { po.funkcja = dr["funkcja"].ToString(); } catch { }
                try { po.funkcjaNazwa = dr["funkcjaNazwa"].ToString(); } catch { }
                try { po.opis = dr["opis"].ToString(); } catch { }
                // Setting grupaWiersza here makes a later Dopisz or Modyfikuj write back the row's
                // own group instead of the static one.
                try { po.grupaWiersza = dr["grupa"].ToString(); } catch { }
                try { po.tablica = Boolean.Parse(dr["tablica"].ToString()); } catch { }
                try { po.parametr = Boolean.Parse(dr["parametr"].ToString()); } catch { }
                try { po.kodKreskowy = Boolean.Parse(dr["kodKreskowy"].ToString()); } catch { }
                try { po.lp = int.Parse(dr["lp"].ToString()); } catch { }

                return po;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(Funkcje x, DataTable dt)
        {
            if (x != null)
            {
                // Linear scan comparing funkcja as strings; returns the index of the first match,
                // or -1 when there is none or x is null.
                int i = 0;

                while ((i < dt.Rows.Count) && (dt.Rows[i]["funkcja"].ToString() != x.funkcja.ToString())) i++;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        public static Funkcje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Compares the string form of the named column with wartKolumny; an unknown column
            // name throws inside the try and yields null, as does no match.
            try
            {

                int i = 0;


                while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) i++;
                if (i != dt.Rows.Count) return DataRow2Funkcje(dt.Rows[i]);
                else return null;
            }
            catch
            {
                return null;
            }
        }

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Only rows with tablica=1 can be fetched through the interface.
            return DajObiektTablica(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstniejeTablica(klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            // Expects a key for which I_SprawdzPoprawnosc is true, since DajObiektTablica returns
            // null for any other key.
            return DajObiektTablica(klucz).opis;
        }

        public string I_DajKlucz()
        {
            return funkcja;
        }

        public static System.Data.DataSet DajWszystkoSortFunkcja (System.Data.DataSet ds)
        {
            // Same load as DajWszystko, ordered by grupa, then lp, then funkcja.
            baza.PolDajDS_DA(@"select funkcja, funkcjaNazwa, opis, grupa, tablica, parametr, kodKreskowy, lp from Funkcje order by grupa, lp, funkcja"
                , "Funkcje", ds);

            ds.Tables["Funkcje"].PrimaryKey = new DataColumn[] { ds.Tables["Funkcje"].Columns["funkcja"] };
            return ds;
        }

        /// <summary>
        /// Metoda sprawdza czy funkcja o podanym kluzcu należy do podanej grupy
        /// </summary>
        /// <param name="funkcja">Endpoint menu klasy MenuFunkcja</param>
        /// <param name="grupa">Endpoint menu klasy MenuGrupa</param>
        /// <returns></returns>
        public static bool CzyFunkcjaNalezyDoGrupy (string funkcja, string grupa)
        {
            // Both the key and the group must match the same row for the count to be positive.
            if ((int)baza.PolDajInt("select count(*) from Funkcje where funkcja=@0 and grupa=@1",
              funkcja, System.Data.DbType.AnsiString, funkcja.Length, grupa, System.Data.DbType.AnsiString, grupa.Length) > 0) return true;

            return false;
        }

    }
}
