// Stand-in for Oracle.DataAccess.Client.OracleTransaction (ODP.NET, not served):
// a transaction of the Npgsql connection behind an OracleConnection.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection m_objConnection;
        internal readonly NpgsqlTransaction m_objTransaction;

        internal OracleTransaction(OracleConnection p_objConnection, NpgsqlTransaction p_objTransaction)
        {
            m_objConnection = p_objConnection;
            m_objTransaction = p_objTransaction;
        }

        public new OracleConnection Connection
        {
            get { return m_objConnection; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_objConnection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return m_objTransaction.IsolationLevel; }
        }

        public override void Commit()
        {
            m_objTransaction.Commit();
        }

        public override void Rollback()
        {
            m_objTransaction.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_objTransaction.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
