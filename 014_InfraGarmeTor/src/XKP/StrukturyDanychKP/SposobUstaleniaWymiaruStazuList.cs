using System.Collections;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Lista obsługiwanych sposobów ustalania wymiaru stażu
    /// </summary>
    public class SposobUstaleniaWymiaruStazuList:ArrayList
    {
        /// <summary>
        /// Wywołanie wszystkich elementów listy wymiaru stażu
        /// </summary>
        public SposobUstaleniaWymiaruStazuList()
            : base()
        {
            // The order of Add calls is the order of the iif terms in WyrazenieColumnExpression
            // and of the entries shown from this list.
            Add(SposobUstaleniaWymiaruStazu.PierwszyDzienMiesiaca);
            Add(SposobUstaleniaWymiaruStazu.OstatniDzienMiesiaca);
            Add(SposobUstaleniaWymiaruStazu.DzienZmiany);
        }//SposobUstaleniaWymiaruStazuList_

        /// <summary>
        /// Wyrażenie formuły columnexpression dla wyzwalacza c1FlexGrid
        /// </summary>
        /// <param name="nazwakolumny">Nazwa kolumny na c1FlexGrid </param>
        /// <returns>Wyrażenie formuły do przypisania w FlexGrid.Column.ColumnExpression</returns>
        public string WyrazenieColumnExpression(string nazwakolumny)
        {
            string iluzw = "";
            int i = 0;
            foreach (SposobUstaleniaWymiaruStazu element in this)
            {
                // Each term yields the description when the column equals the symbol and an empty
                // string otherwise, so adding the terms gives exactly one description. Symbol and
                // description are inserted inside quotes as they stand.
                iluzw += "iif ( " + nazwakolumny + "='" + element.Symbol.ToString() + "','" + element.Opis + "','')";
                // The plus sign joins terms and is left off after the last one. An empty list
                // returns an empty string.
                if ((i + 1) < this.Count) iluzw += "+";
                i++;
            };

            return iluzw;
        }//WyrazenieColumnExpression_
        // SposobUstaleniaWymiaruStazuList
    }
}
