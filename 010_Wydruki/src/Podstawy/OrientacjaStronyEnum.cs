namespace Wydruki.Podstawy
{
    /// <summary>
    /// Orientacja wydruku strony.
    /// </summary>
	public enum OrientacjaStronyEnum
	{
        /// <summary>
        /// Ustaw domyślną
        /// </summary>
        Domyslna,
        /// <summary>
        /// Ustaw pionową
        /// </summary>
		Pionowa,
        /// <summary>
        /// Ustaw poziomą
        /// </summary>
		Pozioma
	}
}
