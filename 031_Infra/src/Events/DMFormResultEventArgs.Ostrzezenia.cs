using Infra.Enums;
using System;
using System.Collections.Generic;

namespace Infra.Events
{
    /// <summary>
    /// Result of closing a window together with the errors or warnings reported at closing.
    /// </summary>
    public partial class DMFormResultEventArgs : EventArgs
    {
        /// <param name="result">Wynik zamknięcia okna</param>
        /// <param name="warnings">Błędy lub ostrzeżenia zgłoszone przy zamknięciu okna</param>
        public DMFormResultEventArgs(WindowResultEnum result, List<string> warnings)
        {
            Result = result;
            // The list is stored as given, not copied, so later changes to it are visible here.
            WarningsList = warnings;
        }

        public List<string> WarningsList { get; set; }
    }
}
