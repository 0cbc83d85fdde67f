/*
 * Holds one row of the Kategorie table. A static connection set through SetBaza serves both
 * DajObiekt, which looks up a category by code, and Dopisz, which inserts one, so SetBaza must
 * come first.
 */
using System;
using System.Data;
using Infra.Bazy;

namespace SyvaTia
{
    /// <summary>
    /// Kategoria dokumentów i wzorców (tabela Kategorie: kategoria, opis, lp).
    /// </summary>
    public class Kategorie
    {
        private static DostepBd baza;
        public string kategoria = "";
        public string opis = "";
        public int lp;

        public static void SetBaza(DostepBd pBaza)
        {
            baza = pBaza;
        }

        public Kategorie(string pKategoria, string pOpis, int pLp)
        {
            kategoria = pKategoria;
            opis = pOpis;
            lp = pLp;
        }

        public Kategorie()
        {
        }

        /// <summary>
        /// Kategoria o podanym kodzie albo null, gdy jej nie ma.
        /// </summary>
        public static Kategorie DajObiekt(string pKategoria)
        {
            // pKategoria.Length is evaluated for the parameter size, so a null code throws before
            // any query.
            DataTable dt = baza.PolDajDT_DA("select kategoria, opis, lp from Kategorie where kategoria=@0",
                (object)pKategoria, DbType.AnsiString, pKategoria.Length);
            // Only the first row is read when several match.
            if (dt.Rows.Count == 0)
                return null;
            Kategorie ent = new Kategorie();
            // ToString on a DBNull value gives an empty string, so null columns become "".
            ent.kategoria = dt.Rows[0]["kategoria"].ToString();
            ent.opis = dt.Rows[0]["opis"].ToString();
            // TryParse sets lp to 0 when the value is not a number, including an empty string from
            // DBNull.
            int.TryParse(dt.Rows[0]["lp"].ToString(), out ent.lp);
            return ent;
        }

        public bool Dopisz()
        {
            // Same triple layout as in the lookup; a null kategoria or opis throws at Length, and
            // the result is always true.
            baza.PolBezW("insert into Kategorie(kategoria, opis, lp) values (@0, @1, @2)",
                kategoria, DbType.AnsiString, kategoria.Length, opis, DbType.AnsiString, opis.Length, lp, DbType.Int32, 4);
            return true;
        }
    }
}
