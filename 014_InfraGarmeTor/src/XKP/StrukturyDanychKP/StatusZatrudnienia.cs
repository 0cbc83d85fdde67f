using System.Collections;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Status zatrudnienia - odnosi się do wymogów kodeksu pracy
    /// </summary>
    public class StatusZatrudnienia:SymbolOpis
    {
        /// <summary>
        /// Status zatrudnienia Agent - zleceniobiorca, zleceniodawca, etc.
        /// </summary>
        static public readonly StatusZatrudnienia StatusZatrudnieniaAgent = new StatusZatrudnienia("A", "Agent");

        /// <summary>
        /// Status zatrudnienia pracownik - standardowy status zatrudnionych
        /// </summary>
        static public readonly StatusZatrudnienia StatusZatrudnieniaPracownik = new StatusZatrudnienia("P", "Pracownik");

        /// <summary>
        /// Status zatrudnienia stażysta
        /// </summary>
        static public readonly StatusZatrudnienia StatusZatrudnieniaStazysta = new StatusZatrudnienia("S", "Stażysta");

        /// <summary>
        /// Status zatrudnienia tymczasowy
        /// </summary>
        static public readonly StatusZatrudnienia StatusZatrudnieniaTymczasowy = new StatusZatrudnienia("T", "Tymczasowy");

        /// <summary>
        /// Status zatrudnienia uczeń
        /// </summary>
        static public readonly StatusZatrudnienia StatusZatrudnieniaUczen = new StatusZatrudnienia("U", "Uczeń");

        /// <summary>
        /// Status zatrudnienia osoba obca - niebezpośrednio związana z firmą
        /// </summary>
        static public readonly StatusZatrudnienia StatusZatrudnieniaObcy = new StatusZatrudnienia("O", "Osoba obca");

        /// <summary>
        /// The constructor is private, so the six static readonly fields are the only instances and
        /// can be compared by reference.
        /// </summary>
        private StatusZatrudnienia(string symbol, string opis) : base(symbol, opis) { return; }

        /// <summary>
        /// Pobiera opis statusu zatrudnienia operującego na podstawie jego symbolu
        /// </summary>
        /// <param name="symbol">Symbol statusu zatrudnienia</param>
        /// <returns>Opis statusu zatrudnienia</returns>
        static public string OpisSymbolu(string symbol)
        {
            // A symbol that matches none of the statuses, null included, gives an empty
            // description.
            string opis = "";
            // Osoba obca is handled here but is not added to StatusZatrudnieniaPelnaLista, so it
            // has no term in that list's grid expression.
            if (symbol == StatusZatrudnieniaAgent.Symbol ) opis = StatusZatrudnieniaAgent.Opis ;
            else if (symbol == StatusZatrudnieniaPracownik.Symbol) opis = StatusZatrudnieniaPracownik.Opis;
            else if (symbol == StatusZatrudnieniaStazysta.Symbol) opis = StatusZatrudnieniaStazysta.Opis;
            else if (symbol == StatusZatrudnieniaTymczasowy.Symbol) opis = StatusZatrudnieniaTymczasowy.Opis;
            else if (symbol == StatusZatrudnieniaUczen.Symbol) opis = StatusZatrudnieniaUczen.Opis;
            else if (symbol == StatusZatrudnieniaObcy.Symbol) opis = StatusZatrudnieniaObcy.Opis;
            return opis;
        }//OpisSymbolu_
    }//StatusZatrudnienia_

    /// <summary>
    /// Lista statusów zatrudnienia
    /// </summary>
    public abstract class StatusZatrudnieniaLista : ArrayList
    {

        /// <summary>
        /// Wyrażenie columnexpression dla kolumny StatusZatrud na podstawie statusów z listy
        /// </summary>
        /// <returns>Wyrażenie dla przypisania do formuły C1FlexGrid.Column.ColumnExpression</returns>
        public string WyrazenieColumnExpression()
        {
            // The column name StatusZatrud is fixed in the expression; a grid column with another
            // name gets no description.
            string expressionliczba = "";
            int i = 0;
            foreach (StatusZatrudnienia element in this)
            {
                // Terms are joined with a plus sign. Each term is empty unless the column matches
                // its symbol, so only the matching description shows.
                expressionliczba = expressionliczba + "iif ( StatusZatrud='" + element.Symbol.ToString() + "','" + element.Opis + "','')";
                if ((i + 1) < this.Count)
                    expressionliczba += "+";

                i++;
            };

            return expressionliczba;

        }//WyrazenieColumnExpression_

        /// <summary>
        /// Konstruktor dla list pochodnych
        /// </summary>
        protected StatusZatrudnieniaLista() : base()
        {
        }

    }//StatusZatrudnieniaLista

    /// <summary>
    /// Pełna lista statusów zatrudnienia
    /// </summary>
    public class StatusZatrudnieniaPelnaLista : StatusZatrudnieniaLista
    {
        /// <summary>
        /// Lista do tabelki słowników, z jakimi podlistami będzie tabela teraz zostanie
        /// </summary>
        public StatusZatrudnieniaPelnaLista()
        {
            // The order of Add calls here sets the order of the terms in the expression built from
            // this list.
            this.Add(StatusZatrudnienia.StatusZatrudnieniaAgent);
            this.Add(StatusZatrudnienia.StatusZatrudnieniaPracownik);
            this.Add(StatusZatrudnienia.StatusZatrudnieniaStazysta);
            this.Add(StatusZatrudnienia.StatusZatrudnieniaTymczasowy);
            this.Add(StatusZatrudnienia.StatusZatrudnieniaUczen);
        }//StatusZatrudnieniaPelnaLista_
    }//StatusZatrudnieniaPelnaLista_

    /// <summary>
    /// Podlista statusu zatrudnienia tylko dla umów kp
    /// </summary>
    public class StatusZatrudnieniaUmowyKPLista : StatusZatrudnieniaLista
    {
        /// <summary>
        /// Konstruktor - dodaje statusy dla umów kp
        /// </summary>
        public StatusZatrudnieniaUmowyKPLista()
        {
            // Agent is left out of the list for labour-code contracts, so grids using this list
            // show no description for the symbol A.
            Add(StatusZatrudnienia.StatusZatrudnieniaPracownik);
            Add(StatusZatrudnienia.StatusZatrudnieniaStazysta);
            Add(StatusZatrudnienia.StatusZatrudnieniaTymczasowy);
            Add(StatusZatrudnienia.StatusZatrudnieniaUczen);
        }//StatusZatrudnieniaUmowyKPLista_
    }//StatusZatrudnieniaUmowyKPLista_
}//namespace Infra.GarmeTor.XKP.StrukturyDanychKP_
