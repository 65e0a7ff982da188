// Stand-in for IBM.Data.DB2.DB2Command (IBM DB2 client, not served): holds text, timeout and
// parameters; executing needs an open DB2Connection, which this stand-in never has.
using System;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2
{
    public sealed class DB2Command : DbCommand
    {
        private readonly DB2ParameterCollection m_objParameters = new DB2ParameterCollection();

        public DB2Command()
        {
        }

        public DB2Command(string cmdText, DB2Connection conn)
        {
            this.CommandText = cmdText;
            this.DbConnection = conn;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        public new DB2ParameterCollection Parameters
        {
            get { return m_objParameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return m_objParameters; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
            throw new NotSupportedException("IBM DB2 is not available here.");
        }

        protected override DbParameter CreateDbParameter()
        {
            return new DB2Parameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            throw new NotSupportedException("IBM DB2 is not available here.");
        }

        public override int ExecuteNonQuery()
        {
            throw new NotSupportedException("IBM DB2 is not available here.");
        }

        public override object ExecuteScalar()
        {
            throw new NotSupportedException("IBM DB2 is not available here.");
        }
    }
}
