namespace Infra.Formy
{
    /// <summary>
    /// Wiersz filtra siatki InfraFlexGrid: stały wiersz pod nagłówkiem, w którym wpisuje się
    /// początki wartości kolumn. RowNumber to jego numer w siatce (-1, gdy wiersz jest ukryty),
    /// originalFilter - filtr danych nakładany niezależnie od wpisów (to samo co
    /// InfraFlexGrid.OriginalFilter).
    /// </summary>
    public class FilterRow
    {
        private readonly InfraFlexGrid siatka;

        internal FilterRow(InfraFlexGrid siatka)
        {
            this.siatka = siatka;
        }

        /// <summary>Numer wiersza filtra w siatce; -1, gdy wiersza nie ma.</summary>
        public int RowNumber
        {
            get { return siatka.NumerWierszaFiltra; }
        }

        /// <summary>Filtr danych sprzed wiersza filtra.</summary>
        public string originalFilter
        {
            get { return siatka.OriginalFilter; }
            set { siatka.OriginalFilter = value; }
        }
    }
}
