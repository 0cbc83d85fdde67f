/*
 * Holds one row of the Typy table and reads or inserts rows through a static DostepBd, which
 * SetBaza must provide before any query. DajObiekt builds an object from the first matching row.
 * Dopisz inserts the fields as they stand, sizing each text parameter to the length of its string.
 */
using System;
using System.Data;
using Infra.Bazy;

namespace SyvaTia
{
    /// <summary>
    /// Typ dokumentów w kategorii (tabela Typy: kategoria, typ, opis, lp).
    /// </summary>
    public class Typy
    {
        /// <summary>
        /// Shared by every instance and by the static lookup; Start.UstawSrodowisko sets it
        /// together with the other SyvaTia classes.
        /// </summary>
        private static DostepBd baza;
        public string kategoria = "";
        public string typ = "";
        public string opis = "";
        public int lp;

        public static void SetBaza(DostepBd pBaza)
        {
            baza = pBaza;
        }

        public Typy(string pKategoria, string pTyp, string pOpis, int pLp)
        {
            kategoria = pKategoria;
            typ = pTyp;
            opis = pOpis;
            lp = pLp;
        }

        public Typy()
        {
        }

        /// <summary>
        /// Typ o podanej kategorii i kodzie albo null, gdy go nie ma.
        /// </summary>
        public static Typy DajObiekt(string pKategoria, string pTyp)
        {
            // Both arguments must be non-null, because their Length gives the parameter sizes.
            DataTable dt = baza.PolDajDT_DA("select kategoria, typ, opis, lp from Typy where kategoria=@0 and typ=@1",
                (object)pKategoria, DbType.AnsiString, pKategoria.Length, pTyp, DbType.AnsiString, pTyp.Length);
            // No matching row yields null rather than an empty object.
            if (dt.Rows.Count == 0)
                return null;
            Typy ent = new Typy();
            ent.kategoria = dt.Rows[0]["kategoria"].ToString();
            ent.typ = dt.Rows[0]["typ"].ToString();
            ent.opis = dt.Rows[0]["opis"].ToString();
            // An lp that cannot be parsed, including a database null (which ToString turns into an
            // empty string), leaves ent.lp at 0.
            int.TryParse(dt.Rows[0]["lp"].ToString(), out ent.lp);
            return ent;
        }

        public bool Dopisz()
        {
            // kategoria, typ and opis must be non-null, because their Length is read for the
            // parameter sizes; lp is passed as a 4-byte Int32.
            baza.PolBezW("insert into Typy(kategoria, typ, opis, lp) values (@0, @1, @2, @3)",
                kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                opis, DbType.AnsiString, opis.Length, lp, DbType.Int32, 4);
            // Returns true whenever PolBezW returns without throwing.
            return true;
        }
    }
}
