/*
 * Keeps a set of DataTable results for each instance, keyed by table, query text and parameter
 * values. Each entry carries the stamp of the shared static counter taken when it was stored. A
 * lookup returns the stored table only while that table's modification marker, also static and
 * shared by every instance, is older than the entry's stamp. A modification clears every entry of
 * the instance that registers it and marks the table for all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace QuabeVo.Database.Cache
{
    public class MultipleRowsDataCache : IDataCacheStrategy
    {
        private static long StatsSQLQueriesPerformed = 0;
        private static long StatsSQLQueriesDiscarded = 0;
        
        private IDictionary<String, DataTable> cachedData = new Dictionary<String,DataTable>();
        private IDictionary<String, long> cacheTimestamps = new Dictionary<String, long>();
        
        private static long CacheGlobalQueryCounter = 0;
        private static IDictionary<String, long> CacheGlobalUpdateMarker = new Dictionary<String, long>();
        
        public MultipleRowsDataCache()
        {
        }

        private String BuildCacheString(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tableName);
            sb.Append(";");
            sb.Append(sqlQuery);
            sb.Append(";");
            // Key example: table T, query Q and parameters a=1 and b=null give "T;Q;a=1;b;".
            // Values go through ToString, so int 1 and string "1" give the same key, while a null
            // value and an empty string differ ("b;" against "b=;"). Parameters are written in the
            // order the dictionary yields them.
            foreach (String p in sqlParameters.Keys)
            {
                sb.Append(p);
                sb.Append(sqlParameters[p] == null ? "" : "=");
                sb.Append(sqlParameters[p]);
                sb.Append(";");
            }

            return sb.ToString();
        }
        
        private void CacheCurrentSQLQuery(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters, DataTable dataTable)
        {
            String cacheKey = BuildCacheString(tableName, sqlQuery, sqlParameters);
            // The same DataTable object is stored and later returned, so changes a caller makes to
            // it show up in later hits.
            cachedData[cacheKey] = dataTable;
            // The stamp is the counter value before RegisterDataQuery advances it.
            cacheTimestamps[cacheKey] = CacheGlobalQueryCounter;
        }

        private void ResetCachedSQLQuery()
        {
            cachedData.Clear();
            cacheTimestamps.Clear();
        }

        public void RegisterModificationQuery(String tableName)
        {
            // Example: with the counter at 4 the table is marked 4 and the counter becomes 5, so
            // entries on that table stamped 4 or lower now fail the check.
            CacheGlobalUpdateMarker[tableName] = CacheGlobalQueryCounter;
            CacheGlobalQueryCounter++;
            
            // Clears all entries of this instance, not only those for tableName.
            ResetCachedSQLQuery();
        }

        public void RegisterDataQuery(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters, DataTable dataTable)
        {
            CacheCurrentSQLQuery(tableName, sqlQuery, sqlParameters, dataTable);
            CacheGlobalQueryCounter++;
            StatsSQLQueriesPerformed++;
        }

        private DataTable CheckCache(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters)
        {
            String cacheKey = BuildCacheString(tableName, sqlQuery, sqlParameters);
            
            if (!cachedData.ContainsKey(cacheKey))
                return null;

            // A table that was never modified counts as marker 0.
            long globalCounter = CacheGlobalUpdateMarker.ContainsKey(tableName) ? CacheGlobalUpdateMarker[tableName] : 0;
            long cachedTimestamp = cacheTimestamps[cacheKey];
            
            if (globalCounter >= cachedTimestamp)
                return null;

            return cachedData[cacheKey];
        }

        public bool ReadCache(String tableName, String sqlQuery, IDictionary<string, object> sqlParameters, out DataTable dataTable)
        {
            dataTable = CheckCache(tableName, sqlQuery, sqlParameters);
            if (dataTable != null)
            {
                StatsSQLQueriesDiscarded++;
                Console.WriteLine("SQL Query Cache: " + StatsSQLQueriesDiscarded + " / " + StatsSQLQueriesPerformed);
                return true;
            }
            return false;
        }
    }
}
