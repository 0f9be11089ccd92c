using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace Welririx.Core.Data
{
    /// <summary>Named parameters of a statement: @name in the SQL, its value here (null is NULL).</summary>
    public class DBParameterCollection : Dictionary<string, object>
    {
    }

    /// <summary>Runs SQL on a provider's connection, inside its open transaction.</summary>
    public static class DataServices
    {
        /// <summary>
        /// Fills ds with the rows of the query. No rows still gives the table, and a Result that says
        /// IsNoDataFound; a database error comes back as a failed Result.
        /// </summary>
        public static Result ExecSQL(CDBProvider provider, string sql, DBParameterCollection prms, ref DataSet ds)
        {
            try
            {
                DataSet filled = new DataSet();
                using (NpgsqlCommand command = Command(provider, sql, prms))
                using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                {
                    adapter.Fill(filled);
                }
                if (filled.Tables.Count == 0)
                {
                    filled.Tables.Add();
                }
                ds = filled;
                return filled.Tables[0].Rows.Count == 0
                    ? new Result(Result.NoDataFoundCode, ResultSeverity.Info, "No data found")
                    : Result.Success;
            }
            catch (Exception e)
            {
                return new Result(2036, ResultSeverity.Error, e.Message, e);
            }
        }

        /// <summary>Runs a statement that returns no rows.</summary>
        public static Result ExecNonQuery(CDBProvider provider, string sql, DBParameterCollection prms)
        {
            try
            {
                using (NpgsqlCommand command = Command(provider, sql, prms))
                {
                    command.ExecuteNonQuery();
                }
                return Result.Success;
            }
            catch (Exception e)
            {
                return new Result(2036, ResultSeverity.Error, e.Message, e);
            }
        }

        private static NpgsqlCommand Command(CDBProvider provider, string sql, DBParameterCollection prms)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, provider.Connection, provider.Transaction);
            if (prms != null)
            {
                foreach (KeyValuePair<string, object> p in prms)
                {
                    command.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                }
            }
            return command;
        }
    }
}
