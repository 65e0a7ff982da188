// Stand-in for Oracle.DataAccess.Types.OracleRefCursor (ODP.NET, not served): the ref cursor a
// procedure hands back in an output parameter. PostgreSQL gives the cursor's name; GetDataReader
// fetches its rows on the same connection (inside the transaction the command opened for it).
using System.Data;
using Npgsql;
using Oracle.DataAccess.Client;

namespace Oracle.DataAccess.Types
{
    public sealed class OracleRefCursor
    {
        private readonly OracleConnection m_objConnection;
        private readonly string m_strCursorName;

        internal OracleRefCursor(OracleConnection p_objConnection, string p_strCursorName)
        {
            m_objConnection = p_objConnection;
            m_strCursorName = p_strCursorName;
        }

        public OracleDataReader GetDataReader()
        {
            return m_objGetDataReader(CommandBehavior.Default, false);
        }

        internal OracleDataReader m_objGetDataReader(CommandBehavior p_enmBehavior, bool p_blnCloseConnection)
        {
            NpgsqlCommand objCmd = new NpgsqlCommand("fetch all in \"" + m_strCursorName.Replace("\"", "\"\"") + "\"",
                m_objConnection.NpgsqlConnection);
            objCmd.Transaction = m_objConnection.m_objImplicitTransaction;
            return new OracleDataReader(objCmd.ExecuteReader(p_enmBehavior), objCmd,
                p_blnCloseConnection ? m_objConnection : null);
        }
    }
}
