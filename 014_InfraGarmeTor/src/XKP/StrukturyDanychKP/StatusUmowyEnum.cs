namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>Grupa osób wg statusu umowy (kody w KpEnumRozszerzenia.DajKod: "", P, U, T, S, O).</summary>
    public enum StatusUmowyEnum
    {
        /// <summary>Wszyscy</summary>
        Wszyscy,
        /// <summary>Pracownicy</summary>
        Pracownicy,
        /// <summary>Uczniowie</summary>
        Uczniowie,
        /// <summary>Pracownicy tymczasowi</summary>
        Tymczasowi,
        /// <summary>Stażyści</summary>
        Stazysci,
        /// <summary>Osoby obce</summary>
        OsobyObce
    }
}
