using System.Collections;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Status zakończenia umowy w Historii pracy
    /// </summary>
    public class TrybZakonczUmowy:SymbolOpis
    {
        /// <summary>
        /// Every static getter builds a new object, so compare modes by Symbol.
        /// </summary>
        private TrybZakonczUmowy (string symbol, string opis) : base(symbol, opis) { return; }

        /// <summary>
        /// Tryb zakończenia.. rozwiązanie
        /// </summary>
        static public TrybZakonczUmowy TrybRozwiazanie{ get { return new TrybZakonczUmowy("R", "rozwiązanie"); } }

        /// <summary>
        /// Tryb zakończenie ... wygaśnięcie umowy
        /// </summary>
        static public TrybZakonczUmowy TrybWygasniecie{ get { return new TrybZakonczUmowy("W", "wygaśnięcie");} }

        /// <summary>
        /// Tryb zakończenia umowy ... inny
        /// </summary>
        static public TrybZakonczUmowy TrybInne { get { return new TrybZakonczUmowy("I", "inne");} }  
    }//TrybZakonczUmowy_

    /// <summary>
    /// Lista trybów rozwiązania lub wygaśnięcia umowy
    /// </summary>
    public class TrybZakonczUmowyLista:ArrayList
    {
        /// <summary>
        /// Konstruktor - uzupełnianie ARrayList <i>TrybZakonczUmowyList</i> trybami.
        /// </summary>
        public TrybZakonczUmowyLista() : base() {
            // Order here is R, W, I, and that is the order of the terms in the expression.
            Add(TrybZakonczUmowy.TrybRozwiazanie);
            Add(TrybZakonczUmowy.TrybWygasniecie);
            Add(TrybZakonczUmowy.TrybInne);
        }//TrybZakonczUmowyList_

        /// <summary>
        /// Wyrażenie formuły columnexpression dla C1FlexGrid
        /// </summary>
        /// <returns>Wyrażenie dla C1FlexGrid.Column.ColumnExpression</returns>
        public string WyrazenieColumnExpression()
        {
            string ColumnExpression = "";
            int i = 0;
            foreach (TrybZakonczUmowy element in this)
            {
                // The column name TrybZakoncz is fixed in the expression text.
                ColumnExpression += "iif ( TrybZakoncz='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    ColumnExpression += "+";
                i++;
            };

            return ColumnExpression;
        }//WyrazenieColumnExpression_
    }//TrybZakonczUmowyList_
}
