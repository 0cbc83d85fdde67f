/*
 * Reads and writes rows of the Kolumny table, keyed by a function name plus a column number,
 * through a shared database object that SetBaza must set before any query runs. Static methods
 * load all rows into a DataSet with the composite key set, fetch or count single rows, and list
 * one function's columns; instance methods insert, update and delete the current object's row.
 * Instance writes and the next-number query take the function name from the static funkcja field,
 * so callers must set it first.
 */
using System;
using System.Data;
using InfrBD=Infra.Bazy;
namespace SyvaTia
{
    public class Kolumny
    {
        /// <summary>
        /// Shared by every instance: Dopisz, Modyfikuj, Usun and DajNastepnyNrKolumny all bind this
        /// value, not a per-object one, and DataRow2Kolumny never sets it.
        /// </summary>
        public static string funkcja = "";
        public int kolumnaNr;
        public string kolumnaNazwa = "";
        private static InfrBD.DostepBd baza;

        public static void SetBaza(InfrBD.DostepBd baza1)
        {
            baza = baza1;
        }

        public Kolumny(int pKolumnaNr, string pKolumnaNazwa)
        {
            kolumnaNr = pKolumnaNr;
            kolumnaNazwa = pKolumnaNazwa;
        }

        public Kolumny()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select " +
                " funkcja," +
                " kolumnaNr," +
                " kolumnaNazwa" +
                " from Kolumny",
                "Kolumny", ds);
            // Sets the (funkcja, kolumnaNr) composite key on the loaded table so rows can be
            // looked up with Rows.Find.
            ds.Tables["Kolumny"].PrimaryKey = new DataColumn[] {
                ds.Tables["Kolumny"].Columns["funkcja"]
                , ds.Tables["Kolumny"].Columns["kolumnaNr"]};
            return ds;
        }

        public static Kolumny DajObiekt(string funkcja, int kolumnaNr)
        {
            DataTable dt = baza.PolDajDT_DA("select " +
                " funkcja," +
                " kolumnaNr," +
                " kolumnaNazwa" +
                " from Kolumny where funkcja=@0 AND kolumnaNr=@1"
                , funkcja, DbType.AnsiString, funkcja.Length, kolumnaNr, DbType.Int16, 2);
            // Stays null when no row matches, so a missing key yields null rather than an
            // exception.
            Kolumny ent = null;
            if (dt.Rows.Count > 0) ent = DataRow2Kolumny(dt.Rows[0]);
            return ent;
        }

        public static bool CzyIstnieje(string funkcja, int kolumnaNr)
        {
            return baza.PolDajInt("select count(*) from Kolumny where funkcja=@0 AND kolumnaNr=@1"
                , funkcja, DbType.AnsiString, funkcja.Length, kolumnaNr, DbType.Int16, 2) > 0;
        }

        public bool Dopisz()
        {
            baza.PolBezW("insert into Kolumny(funkcja, kolumnaNr, kolumnaNazwa)" +
                " values (@0, @1, @2)"
                , funkcja, DbType.AnsiString, funkcja.Length,
                kolumnaNr, DbType.Int16, 2,
                kolumnaNazwa, DbType.AnsiString, kolumnaNazwa.Length
                );
            return true;
        }

        public bool Modyfikuj()
        {
            // The new values and the WHERE clause bind the same funkcja and kolumnaNr, so only
            // kolumnaNazwa of the existing row can change; the key is rewritten to itself.
            baza.PolBezW("update Kolumny set "
                + "funkcja=@0, kolumnaNr=@1, kolumnaNazwa=@2"
                + " where funkcja=@3 and kolumnaNr=@4", funkcja, DbType.AnsiString, funkcja.Length,
                kolumnaNr, DbType.Int16, 2,
                kolumnaNazwa, DbType.AnsiString, kolumnaNazwa.Length,
                funkcja, DbType.AnsiString, funkcja.Length,
                kolumnaNr, DbType.Int16, 2
                );
            return true;
        }

        public bool Usun()
        {
            baza.PolBezW("delete from Kolumny where funkcja=@0 and kolumnaNr=@1 "
                , funkcja, DbType.AnsiString, funkcja.Length,
                kolumnaNr, DbType.Int16, 2
                );
            // Closes the gap left by the deletion by shifting later columns down in order; e.g.
            // numbers 1,2,3,4 with 2 deleted leave 1,3,4, then 3 becomes 2 (nrKolNowy starts at
            // the deleted number) and 4 becomes 3.
            DataTable dt = baza.PolDajDT_DA("select kolumnaNr from Kolumny where funkcja=@0 order by kolumnaNr"
                , funkcja, DbType.AnsiString, funkcja.Length);
            int nrKol;
            int nrKolNowy = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                nrKol = int.Parse(dt.Rows[i]["kolumnaNr"].ToString());
                if (nrKol > kolumnaNr)
                {
                    if (nrKolNowy == 0) nrKolNowy = kolumnaNr;
                    else nrKolNowy++;
                    baza.PolBezW("update Kolumny set kolumnaNr=@0 where funkcja=@1 and kolumnaNr=@2 "
                     , nrKolNowy, DbType.Int32, 4,
                     funkcja, DbType.AnsiString, funkcja.Length,
                     nrKol, DbType.Int32, 4
                     );
                }
            }
            return true;
        }

        public static int DajNastepnyNrKolumny()
        {
            // Row count plus one equals the next free number only while numbering runs 1..n
            // without gaps, as Usun keeps it; e.g. 3 rows give 4.
            return baza.PolDajInt("select count(*) from Kolumny where funkcja=@0"
            , funkcja, DbType.AnsiString, funkcja.Length) + 1;
        }

        public static DataTable DajKolumnyTablicy(string funkcja)
        {
            return baza.PolDajDT_DA("select kolumnaNr, kolumnaNazwa " +
                " from Kolumny where funkcja=@0 order by kolumnaNr"
                , funkcja, DbType.AnsiString, funkcja.Length);
        }

        /// <summary>
        /// Each field is parsed on its own, so a missing or unparsable value leaves the default (0
        /// or empty string) instead of failing the whole row.
        /// </summary>
        public static Kolumny DataRow2Kolumny(DataRow dr)
        {
            try
            {
                Kolumny ent = new Kolumny();
                try
                {
                    ent.kolumnaNr = int.Parse(dr["kolumnaNr"].ToString());
                }
                catch { }
                try
                {
                    ent.kolumnaNazwa = dr["kolumnaNazwa"].ToString();
                }
                catch { }
                return ent;
            }
            catch { return null; }
        }
        public static DataSet DajWszystkoSortFunkcjaKolumnaNr(DataSet ds)
        {
            baza.PolDajDS_DA("select " +
                " funkcja," +
                " kolumnaNr," +
                " kolumnaNazwa" +
                " from Kolumny order by funkcja, kolumnaNr",
                "Kolumny", ds);
            ds.Tables["Kolumny"].PrimaryKey = new DataColumn[] {
                ds.Tables["Kolumny"].Columns["funkcja"]
                , ds.Tables["Kolumny"].Columns["kolumnaNr"]};
            return ds;
        }

        public static bool CzyTablicaMaKolumny(string funkcja)
        {
            return baza.PolDajInt("select count(*) from Kolumny where funkcja = @0",funkcja, DbType.AnsiString, funkcja.Length) > 0;
        }

    }
}
