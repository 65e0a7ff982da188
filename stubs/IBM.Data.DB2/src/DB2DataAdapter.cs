// Stand-in for IBM.Data.DB2.DB2DataAdapter (IBM DB2 client, not served): a DbDataAdapter over
// DB2Command (filling needs a DB2 connection, which this stand-in never opens).
using System.Data.Common;

namespace IBM.Data.DB2
{
    public sealed class DB2DataAdapter : DbDataAdapter
    {
        public new DB2Command SelectCommand
        {
            get { return (DB2Command)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
