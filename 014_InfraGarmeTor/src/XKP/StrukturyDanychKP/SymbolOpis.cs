using System;
using Infra.Typy;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Klasa: symbol(symbol typu string, opis typu string)
    /// </summary>
    public class SymbolOpis
    {
        /// <summary>
        /// Fields start as "" but the constructor can set them to null, which ToString treats as
        /// having no symbol.
        /// </summary>
        protected string symbol = "";
        protected string opis = "";

        public string Symbol
        {
            get
            {
                return symbol;
            }
        }

        public string Opis
        {
            get
            {
                return opis;
            }
        }

        /// <summary>
        /// Konstruktor obiektu klasy SymbolOpis
        /// </summary>
        /// <param name="symbol">Symbol obiektu</param>
        /// <param name="opis">Opis obiektu</param>
        public SymbolOpis(string symbol, string opis)
        {
            this.symbol = symbol;
            this.opis = opis;
        }

        /// <summary>
        /// Sprawdza czy obiekt klasy SymbolOpis posiada symbol - jeżeli tak to wpisuje
        /// na pierwszą pozycję symbol - potem wpisuje opis  
        /// </summary>
        /// <returns>Symbol - opis albo opis</returns>
        public override string ToString()
        {
            // With a symbol the result is "Pn - Poniedziałek". With an empty symbol only the
            // description is shown, as for "brak stałego dnia".
            if (!String.IsNullOrEmpty(symbol))
            {
                return symbol + " - " + opis;
            }
            return opis;
        }

        //konwersja niejawna do KodOpis
        public static implicit operator KodOpis(SymbolOpis obj)
        {
            // A null SymbolOpis converts to null, not to an empty KodOpis.
            KodOpis result = null;
            if (obj != null)
            {
                result = new KodOpis(obj.symbol, obj.opis);
            }
            return result;
        }
    }

    /// <summary>
    /// Klasa: indeks-symbol-opis
    /// </summary>
    public class IndeksSymbolOpis : SymbolOpis
    {
        private readonly int symbolindex;

        public int SymbolIndex
        {
            get
            {
                return symbolindex;
            }
        }

        /// <summary>
        /// Konstruktor dla IndeksSymbolOpis
        /// </summary>
        /// <param name="indeks">Indeks</param>
        /// <param name="symbol">Symbol</param>
        /// <param name="opis">Opis</param>
        public IndeksSymbolOpis(int indeks,string symbol,string opis) :base(symbol,opis)
        {
            symbolindex = indeks;
        }
    }
}
