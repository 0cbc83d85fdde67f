namespace Infra.Konwersje
{
    /// <summary>
    /// Konwersje i porządkowanie tekstów.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Obcina z obu stron tekstu białe znaki i znaki zerowe (dopełnienie bloku po odszyfrowaniu);
        /// null daje pusty tekst.
        /// </summary>
        public static string Obetnij(string tekst)
        {
            if (tekst == null)
                return "";
            return tekst.Trim().Trim('\0').Trim();
        }
    }
}
