using System;

namespace QuabeVo.Lang
{
	/// <summary>
	/// Interfaccia per l’esecuzione dinamica di codice
	/// </summary>
    public interface UserProcEntry
    {
		/// <summary>
		/// Esegui la funzione di nome functionName indicato con i parametri passati per parameters.
		/// </summary>
        Object Execute(String functionName, Object[] parameters);
    }
}
