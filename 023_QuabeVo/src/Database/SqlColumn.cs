namespace QuabeVo.Database
{
    /// <summary>
    /// Kolumna tabeli SQL: nazwa w bazie, typ SQL (np. "int not null") i opis pokazywany
    /// użytkownikowi (np. przy wyborze sortowania).
    /// </summary>
    public class SqlColumn
    {
        public SqlColumn(string name, string sqlType, string description)
        {
            Name = name;
            SqlType = sqlType;
            Description = description;
        }

        public string Name { get; private set; }

        public string SqlType { get; private set; }

        public string Description { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) ? Name : Description;
        }
    }
}
