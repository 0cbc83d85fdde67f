using System.Collections;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Tryb udzielenia zezwolenia zatrudnionemu
    /// </summary>
    public class TrybUdzielenia:SymbolOpis
    {
        /// <summary>
        /// The constructor is private, so the five fields are the only modes.
        /// </summary>
        private TrybUdzielenia(string symbol,string opis):base(symbol,opis){return;}

        /// <summary>
        /// Tryb udzielenia pustego wypełnienia
        /// </summary>
        static public readonly TrybUdzielenia Pusty = new TrybUdzielenia(" ", "");
        /// <summary>
        /// Tryb udzielenia: w wyniku oddelegowania zatrudnionego
        /// </summary>
        static public readonly TrybUdzielenia Oddelegowanie = new TrybUdzielenia("O", "oddelegowanie");

        /// <summary>
        /// Tryb udzielenia: w wyniku zaplanowania tego zatrudnionemu bez wniosku
        /// </summary>
        static public readonly TrybUdzielenia Plan = new TrybUdzielenia("P", "plan");
        
        /// <summary>
        /// Tryb udzielenia: w wyniku wniosku pracownika
        /// </summary>
        static public readonly TrybUdzielenia Wniosek= new TrybUdzielenia("W","wniosek pracownika");

        /// <summary>
        /// Tryb udzielenia: na żądanie pracownika
        /// </summary>
        static public readonly TrybUdzielenia TelZadanie = new TrybUdzielenia("T", "żądanie");

        /// <summary>
        /// Zakłada symbol trybu udzielenia i zwraca jego opis
        /// </summary>
        /// <param name="symbol"> Symbol trybu udzielania w postacin UNICODE</param>
        /// <returns>Opis udzielenia</returns>
        static public string OpisSymbolu(char symbol)
        {
            // The comparison uses the first character of each Symbol, so every symbol must be
            // exactly one character long. Pusty uses a space, not an empty string.
            if (symbol == Pusty.Symbol[0]) return Pusty.Opis;
            if (symbol == Oddelegowanie.Symbol[0]) return Oddelegowanie.Opis;
            if (symbol == Plan.Symbol[0]) return Plan.Opis;
            if (symbol == Wniosek.Symbol[0]) return Wniosek.Opis;
            if (symbol == TelZadanie.Symbol[0]) return TelZadanie.Opis;
            // A character with no matching mode gives an empty description, the same as Pusty.
            return "";
        }//OpisSymbolu_

    }//TrybUdzielenia_

    /// <summary>
    /// Lista trybów udzielenia
    /// </summary>
    public class TrybUdzieleniaList:ArrayList
    {
        /// <summary>
        /// Wywołanie listy 
        /// </summary>
        public TrybUdzieleniaList()
        {
            // Pusty is left out of the list, so a blank symbol gets no term in the grid
            // expression.
            Add(TrybUdzielenia.Oddelegowanie);
            Add(TrybUdzielenia.Plan);
            Add(TrybUdzielenia.Wniosek);
            Add(TrybUdzielenia.TelZadanie);
        }//TrybUdzieleniaList__

        /// <summary>
        /// Wyrażenie formuły ColumnExpression dla C1FlexGrid
        /// </summary>
        /// <param name="columnname">Nazwa kolumny danych z trybem udzielenia</param>
        /// <returns>Wyrażenie dla przypisania do formuły C1FlexGrid.Column.ColumnExpression</returns>
        public string WyrazenieColumnExpression(string columnname)
        {
            string iluzw = "";
            int i = 0;
            foreach (TrybUdzielenia element in this)
            {
                // Unlike most lists here, this one takes the column name as a parameter and writes
                // iif with no space after it.
                iluzw += "iif(" + columnname+ "='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    iluzw += "+";
                i++;
            };

            return iluzw;
        } // WyrazenieColumnExpression_
    }// TrybUdzieleniaList_
}
