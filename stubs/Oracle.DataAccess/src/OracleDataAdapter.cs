// Stand-in for Oracle.DataAccess.Client.OracleDataAdapter (ODP.NET, not served): fills DataTables
// and DataSets through an OracleCommand (System.Data.Common.DbDataAdapter does the work).
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter()
        {
        }

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            this.SelectCommand = selectCommand;
        }

        public new OracleCommand SelectCommand
        {
            get { return (OracleCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
