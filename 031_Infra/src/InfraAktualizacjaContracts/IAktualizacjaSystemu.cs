using System;

namespace InfraAktualizacjaContracts
{
    /// <summary>
    /// Aktualizacja systemu, którą LoginManager wywołuje (w osobnej domenie aplikacji): zmiana struktur
    /// bazy do wersji programu, dane instalacyjne i wersja bazy, której program wymaga.
    /// </summary>
    public interface IAktualizacjaSystemu
    {
        void AktualizujBaze(string connectionString);
        bool CzyWersjaLoginManagerWspierana(Version wersjaLM);
        Version DajWersjeBazy();
        void WczytajDaneInstalacyjne(string connectionString);
    }
}
