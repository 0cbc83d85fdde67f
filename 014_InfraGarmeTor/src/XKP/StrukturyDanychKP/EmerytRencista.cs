using System.Collections;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Status Naliczania Składek Czasowych dla zatrudnionego : Suma emerytów i rencistów
    /// </summary>
    public class EmerytRencista:SymbolOpis
    {
        /// <summary>
        /// Every static getter returns a new object, so comparing by reference never matches.
        /// Compare by Symbol.
        /// </summary>
        private EmerytRencista(string symbol, string opis) : base(symbol, opis) { return; }

        /// <summary>
        /// Status pusty - zatrudniony nie jest emerytem ani rencistą
        /// </summary>
        static public EmerytRencista Pusty { get{return new EmerytRencista(" ", " ");}}

        /// <summary>
        /// Status emeryta - zatrudniony jest emerytem
        /// </summary>
        static public EmerytRencista Emeryt { get { return new EmerytRencista("E", "emeryt");}} 

        /// <summary>
        /// Status rencisty - zatrudniony jest rencistą
        /// </summary>
        static public EmerytRencista Rencista { get { return new EmerytRencista("R", "rencista");}}

        /// <summary>
        /// Zwraca lokalną listę wszystkich obsługiwanych statusów składek czasowych
        /// </summary>
        static public ArrayList EmerytRencistaIList { get { return new ArrayList(3) { Pusty, Emeryt, Rencista }; } }
    }
}
