using System.Collections;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP {

    /// <summary>
    /// Rodzaj systemu czasu pracy - symbol i opis
    /// </summary>
    public class SystemCzasuPracy:SymbolOpis
    {

        /// <summary>
        /// The constructor is private, so the eight fields are the full set of working-time
        /// systems.
        /// </summary>
        private SystemCzasuPracy(string symbol,string opis):base(symbol,opis){return;}

        /// <summary>
        /// Ciągły
        /// </summary>
        static public readonly SystemCzasuPracy Ciagly = new SystemCzasuPracy("C","ciągły");

        /// <summary>
        /// Normalny
        /// </summary>
        static public readonly SystemCzasuPracy Normalny = new SystemCzasuPracy("N","normalny");
        
        /// <summary>
        /// Przerywany
        /// </summary>
        static public readonly SystemCzasuPracy Przerywany = new SystemCzasuPracy("P","przerywany");

        /// <summary>
        /// Równoważny
        /// </summary>
        static public readonly SystemCzasuPracy Rownowazny = new SystemCzasuPracy("R","równoważny");

        /// <summary>
        /// Skrócony
        /// </summary>
        static public readonly SystemCzasuPracy Skrocony = new SystemCzasuPracy("S","skrócony");

        /// <summary>
        /// Skrócony tydzień
        /// </summary>
        static public readonly SystemCzasuPracy SkroconyTydzien= new SystemCzasuPracy("T","skrócony tydzień");

        /// <summary>
        /// Weekendowy
        /// </summary>
        static public readonly SystemCzasuPracy Weekendowy= new SystemCzasuPracy("W","weekendowy");

        /// <summary>
        /// Zadaniowy
        /// </summary>
        static public readonly SystemCzasuPracy Zadaniowy= new SystemCzasuPracy("Z","zadaniowy");




    }// SystemCzasuPracy_

    /// <summary>
    /// Lista systemów czasu pracy
    /// </summary>
    public class SystemCzasuPracyList:ArrayList
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SystemCzasuPracyList()
        { 
            // The list holds every system, in alphabetical order of symbol.
            Add(SystemCzasuPracy.Ciagly);
            Add(SystemCzasuPracy.Normalny);
            Add(SystemCzasuPracy.Przerywany);
            Add(SystemCzasuPracy.Rownowazny);
            Add(SystemCzasuPracy.Skrocony);
            Add(SystemCzasuPracy.SkroconyTydzien);
            Add(SystemCzasuPracy.Weekendowy);
            Add(SystemCzasuPracy.Zadaniowy);
        }//SystemCzasuPracyList_

        /// <summary>
        /// Wyrażenie formuły columnexpression dla c1flexgrid
        /// </summary>
        /// <returns>Wyrażenie tej formuły odpowietne dla przypisania do pola &lt;i&gt;C1FlexGrid.Column.ColumnExpression&lt;/i&gt;.</returns>
        public string WyrazenieColumnExpression()
        {
            string iluzw = "";
            int i = 0;
            foreach (SystemCzasuPracy element in this)
            {
                // The column name SystemCzasuPracy is fixed in the expression text.
                iluzw += "iif ( SystemCzasuPracy='" + element.Symbol.ToString() + "','" +
                        element.Opis + "','')";
                if ((i + 1) < this.Count)
                    iluzw += "+";
                i++;
            };

            return iluzw;
        }//WyrazenieColumnExpression_
    }//SystemCzasuPracyList_
}
