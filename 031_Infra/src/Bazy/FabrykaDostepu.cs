using System;
using System.Configuration;

namespace Infra.Bazy
{
    /// <summary>
    /// Not instantiable; use the static DajDostepBd.
    /// </summary>
    public class FabrykaDostepu
    {

        private FabrykaDostepu()
        {

        }

        public static DostepBd DajDostepBd(string szConnectionString)
        {
            
                // Builds the DostepBd type that the application setting "DostepBd" names (e.g.
                // "Infra.Bazy.SqliteDostepBd, SqliteDostepBd"), else the SQL Server implementation; the
                // string is first converted by ConnectionStringHelper before reaching it.
                string typ = ConfigurationManager.AppSettings["DostepBd"];
                if (!string.IsNullOrEmpty(typ))
                    return (DostepBd)Activator.CreateInstance(Type.GetType(typ, true), ConnectionStringHelper.ConvertToSQLConnectionString(szConnectionString));
                return new SqlServSQL(ConnectionStringHelper.ConvertToSQLConnectionString(szConnectionString));
          
        }
    }
}
