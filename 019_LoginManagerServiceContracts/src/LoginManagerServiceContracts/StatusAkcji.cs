/*
 * Serializable status record: message, untyped payload, completion percentage, and finished and
 * success flags.
 */
namespace LoginManagerServiceContracts
{
    using System;

    [Serializable]
    public class StatusAkcji
    {
        public string Wiadomosc { get; set; }
        /// <summary>
        /// Typed as object, so readers must cast to the expected type.
        /// </summary>
        public object Dane { get; set; }
        public int ProcentZakonczenia { get; set; }
        public bool CzyZakonczona { get; set; }
        public bool CzyPowodzenie { get; set; }
    }
}
