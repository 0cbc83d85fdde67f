/*
 * Removes the first PROVIDER segment, found case-insensitively, from a connection string and keeps
 * the text around it; other strings come back unchanged.
 */
using Infra.FrameworkExtensions.StringExtensions;
using System;

namespace Infra.Bazy
{
    public class ConnectionStringHelper
    {
        public static string ConvertToSQLConnectionString(string cnstr)
        {
            string cn;
            if (cnstr.ToUpper().Contains("PROVIDER"))
            {
                int p = cnstr.ToUpper().IndexOf("PROVIDER");
                int km = cnstr.IndexOf(';', p);
                cn = cnstr.Left(p);
                // With "Provider=X;Data Source=S" this gives "Data Source=S"; with no later ';',
                // everything from PROVIDER onward is dropped.
                if (km >= 0 && km < cnstr.Length - 1)
                {
                    cn += cnstr.Substring(km + 1);
                }
            }
            else
            {
                cn = cnstr;
            }
            return cn;
        }
    }
}
