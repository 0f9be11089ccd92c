/*
 * Holds one lazily opened Npgsql connection and at most one transaction on it, which DataServices
 * reads through Connection and Transaction when it builds commands. A stack of savepoint names
 * tracks nesting: BeginTransaction pushes, and CommitTransaction or RollBackTransaction must name
 * the top entry. The last entry to pop commits or rolls back the real transaction and disposes it.
 * Failures come back as Result objects rather than exceptions.
 */
using System;
using System.Collections.Generic;
using Npgsql;

namespace Welririx.Core.Data
{
    /// <summary>
    /// One PostgreSQL connection, made from a connection string, and the transaction open on it:
    /// the outermost BeginTransaction begins it, nested ones set savepoints.
    /// </summary>
    public class CDBProvider : IDisposable
    {
        private readonly NpgsqlConnection _connection;
        private readonly Stack<string> _savePoints = new Stack<string>();

        public CDBProvider(string connectionString)
            : this(connectionString, null)
        {
        }

        public CDBProvider(string connectionString, uint? agencyKey)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(connectionString);
            _connection = new NpgsqlConnection(connectionString);
            // For example, Host db1 and Database sales give the Name db1/sales.
            Name = builder.Host + "/" + builder.Database;
            UserName = builder.Username;
            AgencyKey = agencyKey;
        }

        /// <summary>The database: host and database name.</summary>
        public string Name { get; private set; }

        /// <summary>The database user.</summary>
        public string UserName { get; private set; }

        /// <summary>The agency key of this connection's licences, when it has its own.</summary>
        public uint? AgencyKey { get; private set; }

        internal NpgsqlTransaction Transaction { get; private set; }

        /// <summary>The open connection.</summary>
        internal NpgsqlConnection Connection
        {
            get
            {
                // Opens on first access, and again whenever the state is anything but Open.
                if (_connection.State != System.Data.ConnectionState.Open)
                {
                    _connection.Open();
                }
                return _connection;
            }
        }

        /// <summary>A cell as an int; DBNull is 0.</summary>
        public int GetInt(object cell)
        {
            return cell == null || cell is DBNull ? 0 : Convert.ToInt32(cell);
        }

        public Result BeginTransaction(string savePoint)
        {
            return Run(() =>
            {
                // An empty stack means no transaction is open. The outermost name is only pushed,
                // while nested names become database savepoints.
                if (_savePoints.Count == 0)
                {
                    Transaction = Connection.BeginTransaction();
                }
                else
                {
                    Transaction.Save(savePoint);
                }
                // The name is pushed last, so a begin that throws leaves the stack as it was.
                _savePoints.Push(savePoint);
            });
        }

        public Result CommitTransaction(string savePoint)
        {
            return End(savePoint, () => Transaction.Commit(), () => Transaction.Release(savePoint));
        }

        public Result RollBackTransaction(string savePoint)
        {
            return End(savePoint, () => Transaction.Rollback(), () => Transaction.Rollback(savePoint));
        }

        private Result End(string savePoint, Action outermost, Action nested)
        {
            // Ends must come in reverse order. After BeginTransaction("A") and
            // BeginTransaction("B"), CommitTransaction("A") returns code 2034 and changes nothing.
            if (_savePoints.Count == 0 || _savePoints.Peek() != savePoint)
            {
                return new Result(2034, ResultSeverity.Error, "No open transaction " + savePoint);
            }
            return Run(() =>
            {
                // The entry is popped before the database call, so a commit, release or rollback
                // that throws still ends that level.
                _savePoints.Pop();
                if (_savePoints.Count == 0)
                {
                    try
                    {
                        outermost();
                    }
                    finally
                    {
                        // Runs even when Commit or Rollback throws, so the next BeginTransaction
                        // starts a new transaction.
                        Transaction.Dispose();
                        Transaction = null;
                    }
                }
                else
                {
                    nested();
                }
            });
        }

        /// <summary>
        /// Turns any exception into an error Result with code 2035, the exception's message and the
        /// exception itself.
        /// </summary>
        private static Result Run(Action action)
        {
            try
            {
                action();
                return Result.Success;
            }
            catch (Exception e)
            {
                return new Result(2035, ResultSeverity.Error, e.Message, e);
            }
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
