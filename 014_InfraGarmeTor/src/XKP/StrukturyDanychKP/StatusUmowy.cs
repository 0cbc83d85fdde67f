namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Status zapisania umowy w Historii Pracy
    /// </summary>
    public class StatusUmowy:SymbolOpis
    {
        /// <summary>
        /// Getters create a new instance on every call, so two reads of the same status are
        /// different objects and must be compared by Symbol, not by reference.
        /// </summary>
        private StatusUmowy(string symbol,string opis):base(symbol,opis){return;}
        /// <summary>
        /// Status pusty
        /// </summary>
        static public StatusUmowy Pusty{get{return new StatusUmowy(" ", "pusty");}}
        /// <summary>
        /// Status zakończenia umowy - do tej umowy nie będą naliczane płace
        /// </summary>
        static public StatusUmowy ZakonczonaUmowa { get { return new StatusUmowy("Z","zakończona umowa");}}
    }//StatusUmowy_
}
