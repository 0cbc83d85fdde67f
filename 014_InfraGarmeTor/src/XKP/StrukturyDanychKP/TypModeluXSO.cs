namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ modelu rozliczania składników podstawowych lub alternatywnych dan absencji
    /// </summary>
    public class TypModeluXSO:SymbolOpis
    {
        /// <summary>
        /// Each getter returns a new instance, so Podstawowy and Alternatywny must be compared by
        /// Symbol.
        /// </summary>
        private TypModeluXSO(string symbol, string opis) : base(symbol,opis) { return; }
        /// <summary>
        /// Model podstawowy
        /// </summary>
        static public TypModeluXSO Podstawowy{get{ return new TypModeluXSO("0","podstawowy");}}
        /// <summary>
        /// Model alternatywny
        /// </summary>
        static public TypModeluXSO Alternatywny { get { return new TypModeluXSO("1", "alternatywny");}} 

    }
}
