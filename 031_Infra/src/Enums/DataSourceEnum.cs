namespace Infra.Enums
{
    /// <summary>
    /// Typ źródła danych używany w pozycji MENU
    /// </summary>
    public enum DataSourceEnum
    {
        /// <summary>
        /// Data comes from the network rather than directly from the database.
        /// </summary>
        Network,
        DataBase
    }
}
