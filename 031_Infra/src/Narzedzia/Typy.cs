/*
 * Holds one Typy row, a document type within a category. CzyIstnieje checks the category-and-type
 * pair and Dopisz inserts it with opis and lp, both through the static connection SetBaza must set
 * first.
 */
using System.Data;
using Infra.Bazy;

namespace Infra.Narzedzia
{
    /// <summary>Typ dokumentu w kategorii znaczników, np. FAKTURA/GAZETY. Tabela Typy.</summary>
    public class Typy
    {
        private static DostepBd baza;

        public string kategoria = "";
        public string typ = "";
        public string opis = "";
        public int lp;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public Typy(string kategoria, string typ, string opis, int lp)
        {
            this.kategoria = kategoria;
            this.typ = typ;
            this.opis = opis;
            this.lp = lp;
        }

        public static bool CzyIstnieje(string kategoria, string typ)
        {
            // Both parts must match, so the same type name in another category counts as absent.
            return baza.PolDajInt("select count(*) from Typy where kategoria=@0 and typ=@1",
                kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length) > 0;
        }

        public bool Dopisz()
        {
            baza.PolBezW("insert into Typy(kategoria, typ, opis, lp) values (@0, @1, @2, @3)",
                kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                opis, DbType.AnsiString, opis.Length, lp, DbType.Int32, 4);
            // Returns true whenever the insert call returns.
            return true;
        }
    }
}
