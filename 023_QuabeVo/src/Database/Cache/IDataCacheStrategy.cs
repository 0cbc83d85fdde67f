/*
 * Contract for caching query results per table: data queries store a DataTable with their SQL and
 * parameters, ReadCache returns one through an out parameter, and modification queries register a
 * table name.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeVo.Database.Cache
{
    public interface IDataCacheStrategy
    {
        void RegisterModificationQuery(String tableName);
        void RegisterDataQuery(String tableName, String sqlQuery, IDictionary<String,Object> sqlParameters, DataTable dataTable);
        bool ReadCache(String tableName, String sqlQuery, IDictionary<String,Object> sqlParameters, out DataTable dataTable);
        
    }
}
