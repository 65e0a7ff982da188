// Stand-in for IBM.Data.DB2.DB2Connection (IBM DB2 client, not served). DB2 is not used at run
// time here (the database selector is Oracle, on PostgreSQL): Open throws NotSupportedException.
using System;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2
{
    public sealed class DB2Connection : DbConnection
    {
        private ConnectionState m_enmState = ConnectionState.Closed;

        public DB2Connection()
        {
        }

        public DB2Connection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        public override string Database
        {
            get { return string.Empty; }
        }

        public override string DataSource
        {
            get { return string.Empty; }
        }

        public override string ServerVersion
        {
            get { return string.Empty; }
        }

        public override ConnectionState State
        {
            get { return m_enmState; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("IBM DB2 is not available here.");
        }

        public override void Open()
        {
            throw new NotSupportedException("IBM DB2 is not available here.");
        }

        public override void Close()
        {
            m_enmState = ConnectionState.Closed;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("IBM DB2 is not available here.");
        }

        protected override DbCommand CreateDbCommand()
        {
            return new DB2Command(string.Empty, this);
        }
    }
}
