/*
 * The enum's own numbers run in declaration order, from 0 (malzonek) to 11 (pozostaleosoby).
 * Inserting a member shifts every later number.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Stopień pokrewieństwa (kody ZUS, KPEnumRozszerzenia.DajKod).
    /// </summary>
    public enum PokrewienstwoEnum
    {
        malzonek,
        dziecko,
        wnuk,
        matka,
        ojciec,
        macocha,
        ojczym,
        babka,
        dziadek,
        osobyprzysposabiajace,
        innikrewni,
        pozostaleosoby
    }
}
