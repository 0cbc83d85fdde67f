namespace QuabeVo.Database.Sql.CSharp
{
    /// <summary>
    /// Numery kluczy tabel do ISqlTable.GetKey (klucze liczone od 1).
    /// </summary>
    public static class eIndexType
    {
        /// <summary>Klucz główny tabeli.</summary>
        public const int Primary = 1;
    }
}
