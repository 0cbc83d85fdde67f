/*
 * Remembers the single most recent data query of each instance and reports whether a new request
 * repeats it with nothing modified since. All instances share one static counter: each data query
 * takes the next stamp, and each modification stamps its table's marker. A cached query counts as
 * fresh only while its table's marker is older than the query's stamp. The rows themselves are not
 * kept, so a hit returns true with a null table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace QuabeVo.Database.Cache
{
    public class EqualRowDataCache : IDataCacheStrategy
    {
        /// <summary>
        /// Statistics are static, so they add up over every instance of this class.
        /// </summary>
        private static long StatsSQLQueriesPerformed = 0;
        private static long StatsSQLQueriesDiscarded = 0;
        
        private String cachedSqlTable;
        private String cachedSqlQuery;
        private long cachedSqlCounter = -1;
        private IDictionary<string, object> cachedParameters = new Dictionary<string,object>();

        private static long CacheGlobalQueryCounter = 0;
        private static IDictionary<String, long> CacheGlobalUpdateMarker = new Dictionary<String, long>();
        
        public EqualRowDataCache()
        {
        
        }

        private void CacheCurrentSQLQuery(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters)
        {        
            cachedSqlTable = tableName;
            cachedSqlQuery = sqlQuery;

            // Keys and values are copied into this instance's own dictionary, so later changes to
            // the caller's dictionary do not alter the cached query.
            cachedParameters.Clear();
            foreach (String p in sqlParameters.Keys)
                cachedParameters.Add(p, sqlParameters[p]);
        }

        private void ResetCachedSQLQuery()
        {
            cachedSqlTable = null;
            cachedSqlQuery = null;
            cachedParameters.Clear();
        }
        
        public void RegisterModificationQuery(String tableName)
        {
            // Stamp, then advance: with the counter at 7 the table is marked 7 and the counter
            // becomes 8, so any query on that table stamped 7 or lower is now stale. Only this
            // instance forgets its query; the others rely on the marker.
            CacheGlobalUpdateMarker[tableName] = CacheGlobalQueryCounter;
            CacheGlobalQueryCounter++;
            
            ResetCachedSQLQuery();
        }

        public void RegisterDataQuery(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters, DataTable dataTable)
        {
            cachedSqlCounter = CacheGlobalQueryCounter;
            CacheGlobalQueryCounter++;
            StatsSQLQueriesPerformed++;

            CacheCurrentSQLQuery(tableName, sqlQuery, sqlParameters);
        }

        private bool CheckCache(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters)
        {
            // A table with no marker counts as 0. The tableName is only used to find its marker
            // and is not matched against cachedSqlTable.
            if (((CacheGlobalUpdateMarker.ContainsKey(tableName) ? CacheGlobalUpdateMarker[tableName] : 0)) >= cachedSqlCounter)
                return false;

    	    if (cachedSqlQuery == null || cachedParameters == null)
	    	    return false;

        	if (!cachedSqlQuery.Equals(sqlQuery))
		        return false;

            if (cachedParameters.Count != sqlParameters.Count) 
                return false;

            foreach (String p in sqlParameters.Keys)
            {
                if (!cachedParameters.ContainsKey(p))
                    return false;
                // object.Equals treats two nulls as equal, but a boxed int 5 and a boxed long 5 as
                // different.
                if (!object.Equals(cachedParameters[p], sqlParameters[p]))
                    return false;
            }

            return true;
        }

        public bool ReadCache(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters, out DataTable dataTable)
        {
            // dataTable is null on every path, hits included.
            dataTable = null;
            bool isCached = CheckCache(tableName, sqlQuery, sqlParameters);
            if (isCached == true)
            {
                StatsSQLQueriesDiscarded++;
                Console.WriteLine("SQL Query Cache: " + StatsSQLQueriesDiscarded + " / " + StatsSQLQueriesPerformed);
            }
            return isCached;
        }

    }
}
