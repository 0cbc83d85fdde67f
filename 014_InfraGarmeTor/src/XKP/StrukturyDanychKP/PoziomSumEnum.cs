/*
 * Numbered 0 (BrakSum) to 7 (Symbol) in declaration order.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Poziom sum w zestawieniach.
    /// </summary>
    public enum PoziomSumEnum
    {
        BrakSum,
        Ogolem,
        WgKomorekOrg,
        Zbiorcze,
        KomorkaOrg,
        WgKomorek,
        Komorka,
        Symbol,
        /// <summary>
        /// Lower-case aliases carry the same codes: 1 and 5.
        /// </summary>
        ogolem = Ogolem,
        wgKomorek = WgKomorek
    }
}
