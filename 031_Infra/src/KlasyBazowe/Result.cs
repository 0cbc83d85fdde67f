/*
 * Carries the outcome of an operation as either a value or an error description. HasErrors is the
 * only stored flag, and OK is derived from it. The Success and Error factories fill the matching
 * fields.
 */
using System;

namespace Infra.KlasyBazowe
{
    /// <summary>
    /// Wynik operacji modelu: wartość albo błąd (tekst, kod, wyjątek).
    /// </summary>
    public class Result<T>
    {
        public T Value { get; set; }
        public bool HasErrors { get; set; }
        public bool OK { get { return !HasErrors; } }
        public string Message { get; set; }
        public string ErrorText { get; set; }
        public string ErrorExtra { get; set; }
        /// <summary>
        /// Json.NET skips Exception, so after a JSON round trip only the text fields describe the
        /// error.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Exception Exception { get; set; }

        /// <summary>
        /// Tekst błędu z kodem i komunikatem wyjątku, gdy się od niego różni.
        /// </summary>
        public string CombinedErrorMessage
        {
            get
            {
                string s = ErrorText ?? "";
                if (!string.IsNullOrEmpty(ErrorExtra)) s += (s == "" ? "" : "\n") + ErrorExtra;
                // Each part after the first is preceded by a newline. The exception message is
                // left out when it equals ErrorText, so ErrorText "Disk full" with an exception
                // whose message is "Disk full" gives just "Disk full". A Success result gives an
                // empty string.
                if (Exception != null && Exception.Message != ErrorText) s += (s == "" ? "" : "\n") + Exception.Message;
                return s;
            }
        }

        public static Result<T> Success(T value, string message = "")
        {
            return new Result<T> { Value = value, Message = message };
        }

        public static Result<T> Error(string errorText, string errorExtra = "", Exception exception = null)
        {
            return new Result<T> { HasErrors = true, ErrorText = errorText, ErrorExtra = errorExtra, Exception = exception };
        }
    }
}
