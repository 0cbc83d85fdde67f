using System.Collections.Generic;

namespace QuabeVo.Database
{
    /// <summary>
    /// Classe di astrazione per consentire di generare codice SQL
    /// da campi generici
    /// </summary>
    public interface ISqlTable
    {
		/// <summary>
		/// Indica il database a cui la tabella stessa appartiene
		/// </summary>
        string GetDatabase();

		/// <summary>
		/// Nome della tabella
		/// </summary>
        string GetName();

		/// <summary>
		/// Lista dei campi della tabella
		/// </summary>
        List<SqlColumn> GetStructure();

		/// <summary>
		/// Chiave indicata da keyNumber
		/// </summary>
        string GetKey(int keyNumber, bool normalOrder);

		/// <summary>
		/// Numero di chiavi disponibili
		/// </summary>
        int KeyCount();
    }
}
