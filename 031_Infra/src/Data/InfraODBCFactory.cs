using System.Data.Odbc;

namespace Infra.Data
{
    /// <summary>
    /// Fabryka połączeń ODBC (parametry pozycyjne "?"), wspólna dla całego programu.
    /// </summary>
    public static class InfraODBCFactory
    {
        public static OdbcFactory Instance
        {
            get { return OdbcFactory.Instance; }
        }
    }
}
