namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ umowy. Wartość liczbowa to cyfra zapisywana w kolumnach TypUmowy ('1' - umowa o pracę ...),
    /// zgodnie z KpEnumRozszerzenia.DajKod i TypUmowy.Symbol.
    /// </summary>
    public enum TypUmowyEnum
    {
        /// <summary>Umowa o pracę</summary>
        UmowaOPrace = 1,
        /// <summary>Umowa zlecenie</summary>
        UmowaZlecenie = 2,
        /// <summary>Umowa o dzieło</summary>
        UmowaODzielo = 3,
        /// <summary>Inne umowy</summary>
        Inne = 4,
        /// <summary>Umowa cywilnoprawna</summary>
        UmowaCywilnoprawna = 5
    }
}
