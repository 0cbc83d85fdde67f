using System.Data;
using Infra.Bazy;

namespace SyvaTia
{
    /// <summary>
    /// Przypisanie grupy funkcji do typu dokumentów (tabela TypyGrupy: kategoria, typ, grupa).
    /// </summary>
    public static class TypyGrupy
    {
        private static DostepBd baza;

        public static void SetBaza(DostepBd pBaza)
        {
            baza = pBaza;
        }

        public static bool CzyIstnieje(string kategoria, string typ, string grupa)
        {
            return baza.PolDajInt("select count(*) from TypyGrupy where kategoria=@0 and typ=@1 and grupa=@2",
                kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                grupa, DbType.AnsiString, grupa.Length) > 0;
        }

        /// <summary>
        /// Dopisuje przypisanie. Gdy pomijajIstniejace, istniejące przypisanie zostaje bez zmian;
        /// inaczej powtórne dopisanie kończy się błędem klucza w bazie.
        /// </summary>
        public static bool Dopisz(string kategoria, string typ, string grupa, bool pomijajIstniejace)
        {
            if (pomijajIstniejace && CzyIstnieje(kategoria, typ, grupa))
                return false;
            baza.PolBezW("insert into TypyGrupy(kategoria, typ, grupa) values (@0, @1, @2)",
                kategoria, DbType.AnsiString, kategoria.Length, typ, DbType.AnsiString, typ.Length,
                grupa, DbType.AnsiString, grupa.Length);
            return true;
        }
    }
}
