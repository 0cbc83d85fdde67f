namespace Infra
{
    namespace NEM
    {
        using StaleNEM = Wspolne.StaleNEM;

        namespace Wspolne
        {
            /// <summary>
            /// Definicja stałych używanych w module emisji zanieczyszczeń
            /// </summary>
            class StaleNEM
            {
                //oznaczenie modułu
                public const string SymoblModulu = "NEM";

                //operacje na bazie danych
                public const string LogAkcjaInsert = "Dopisano";
                /// <summary>
                /// Action words for log entries, one per kind of database write: insert, update and
                /// delete.
                /// </summary>
                public const string LogAkcjaUpdate = "Zmieniono na";
                public const string LogAkcjaDelete = "Usunieto";
            }
        }
    }
}
