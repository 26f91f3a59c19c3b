using System;
using System.Data.SQLite;
using System.Threading;

namespace BdCore.Core
{
    /// <summary>
    /// The kind of statements a transaction batches.
    /// </summary>
    public enum SqliteTransactionType
    {
        ReplaceInto
    }

    /// <summary>
    /// A transaction on the shared connection. The opening thread holds the database until the
    /// transaction is disposed; what it did is kept only if Commit was called.
    /// </summary>
    public class DbTransaction : IDisposable
    {
        private readonly SQLiteTransaction transaction;

        private DbTransaction()
        {
            Monitor.Enter(Database.Sync);
            transaction = Database.Connection.BeginTransaction();
        }

        public static SQLiteConnection Conn
        {
            get { return Database.Connection; }
        }

        public static DbTransaction Open(SqliteTransactionType type)
        {
            return new DbTransaction();
        }

        public void Commit()
        {
            transaction.Commit();
        }

        public void Dispose()
        {
            transaction.Dispose();
            Monitor.Exit(Database.Sync);
        }
    }
}
