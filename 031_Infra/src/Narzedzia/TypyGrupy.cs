/*
 * Links a function group to a document type of a category in the TypyGrupy table. CzyIstnieje
 * looks for the exact triple and Dopisz inserts it, through the connection SetBaza stores for all
 * instances.
 */
using System.Data;
using Infra.Bazy;

namespace Infra.Narzedzia
{
    /// <summary>Przypisanie grupy funkcji do typu dokumentu kategorii. Tabela TypyGrupy.</summary>
    public class TypyGrupy
    {
        private static DostepBd baza;

        public string kategoria = "";
        public string typ = "";
        public string grupa = "";

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public TypyGrupy(string kategoria, string typ, string grupa)
        {
            this.kategoria = kategoria;
            this.typ = typ;
            this.grupa = grupa;
        }

        public static bool CzyIstnieje(string kategoria, string typ, string grupa)
        {
            // All three names must match, so a group already linked to another type of the same
            // category counts as absent here.
            return baza.PolDajInt("select count(*) from TypyGrupy where kategoria=@0 and typ=@1 and grupa=@2",
                kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                grupa, DbType.AnsiString, grupa.Length) > 0;
        }

        public bool Dopisz()
        {
            baza.PolBezW("insert into TypyGrupy(kategoria, typ, grupa) values (@0, @1, @2)",
                kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                grupa, DbType.AnsiString, grupa.Length);
            // Returns true whenever the insert call returns.
            return true;
        }
    }
}
