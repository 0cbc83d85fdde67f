using System;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.Wspolne.DostepDoDanych
{
    /// <summary>
    /// Dostęp do danych wspólnych modułu kadrowo-płacowego (rejestrowany w IoC przez RejestracjaInstancjiIoC).
    /// </summary>
    public interface IDaneWspolne
    {
        /// <summary>Wypełnia tabelę parametrami globalnymi KP.</summary>
        void DajParametryGlobalneKP(DSXParGlob.XParGlobDataTable dt);
        /// <summary>Data i czas serwera bazy danych.</summary>
        DateTime DajDateCzasSerwera();
    }
}
