using System;
using System.Reflection;
using QuabeVo.Database;

namespace QuabeVo.Prod
{
    /// <summary>
    /// Bazy danych aplikacji: sprawdzanie, czy tabela istnieje, i kontrola struktury przy starcie
    /// (ustawienie ValidateDB).
    /// </summary>
    public static class Databases
    {
        /// <summary>
        /// Nazwa połączenia bazy o podanym numerze: 0 to baza domyślna (DataEngine.DefaultDatabaseName),
        /// inny numer to połączenie nazwane tym numerem (DataEngine sięga po domyślne, gdy takiego nie ma).
        /// </summary>
        private static string DatabaseName(int database)
        {
            return database == 0 ? DataEngine.DefaultDatabaseName : database.ToString();
        }

        /// <summary>
        /// Czy w bazie o podanym numerze jest tabela (lub widok) o tej nazwie. Nawiasy [ ] wokół
        /// nazwy są pomijane. Błąd dostępu do bazy daje fałsz.
        /// </summary>
        public static bool TableExists(int database, string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
                return false;
            return TableExists(DatabaseName(database), tableName);
        }

        private static bool TableExists(string database, string tableName)
        {
            string name = tableName.Trim();
            if (name.StartsWith("[") && name.EndsWith("]"))
                name = name.Substring(1, name.Length - 2).Replace("]]", "]");
            DataEngine engine = new DataEngine(database,
                "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@TableName");
            engine.AddKnown("TableName", name);
            if (!engine.InitSource() || engine.RowCount() != 1)
                return false;
            return Convert.ToInt32(engine.ReadRow(0)[0]) > 0;
        }

        /// <summary>
        /// Przegląda tabele aplikacji (klasy ISqlTable z konstruktorem bez parametrów w załadowanych
        /// bibliotekach) i zakłada brakujące ich metodą CreateTable; tabela bez takiej metody jest
        /// tylko zgłaszana na konsoli.
        /// </summary>
        public static void ValidateDatabases()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type type in types)
                {
                    if (type == null || type.IsAbstract || type.IsInterface || !typeof(ISqlTable).IsAssignableFrom(type)
                        || type.GetConstructor(Type.EmptyTypes) == null)
                        continue;
                    ISqlTable table = (ISqlTable)Activator.CreateInstance(type);
                    if (TableExists(table.GetDatabase(), table.GetName()))
                        continue;
                    MethodInfo create = type.GetMethod("CreateTable", Type.EmptyTypes);
                    if (create != null)
                        create.Invoke(table, null);
                    else
                        Console.WriteLine("Missing table " + table.GetName() + " in database " + table.GetDatabase());
                }
            }
        }
    }
}
