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
            
                // Always builds the SQL Server implementation; the string is first converted by
                // ConnectionStringHelper before reaching it.
                return new SqlServSQL(ConnectionStringHelper.ConvertToSQLConnectionString(szConnectionString));
          
        }
    }
}
