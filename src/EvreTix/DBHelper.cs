/*
 * Opens a connection from the "EvreTix" connection string using the provider it names, runs one
 * query with a single bound value, and maps each row into a list with a caller-supplied reader.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace EvreTix.BLL {
    static class DBHelper {
        // Runs sql with its one parameter @value and reads each row it returns.
        public static List<T> Query<T>(string sql, object value, Func<IDataRecord, T> read) {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["EvreTix"];
            List<T> list = new List<T>();
            // The using blocks close the reader and the connection even when the read delegate
            // throws.
            using (DbConnection conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection()) {
                conn.ConnectionString = setting.ConnectionString;
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                DbParameter param = cmd.CreateParameter();
                // Callers' SQL must refer to @value, since it is the only parameter bound.
                param.ParameterName = "@value";
                param.Value = value;
                cmd.Parameters.Add(param);
                using (DbDataReader reader = cmd.ExecuteReader()) {
                    while (reader.Read()) {
                        list.Add(read(reader));
                    }
                }
            }
            // An empty list means no rows matched.
            return list;
        }
    }
}
