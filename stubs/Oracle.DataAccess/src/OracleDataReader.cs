// Stand-in for Oracle.DataAccess.Client.OracleDataReader (ODP.NET, not served): reads the rows of
// the NpgsqlDataReader behind it; with CommandBehavior.CloseConnection, closing it closes the
// OracleConnection.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleDataReader : DbDataReader
    {
        private readonly NpgsqlDataReader m_objReader;
        private readonly NpgsqlCommand m_objCommand;
        private OracleConnection m_objCloseConnection;

        internal OracleDataReader(NpgsqlDataReader p_objReader, NpgsqlCommand p_objCommand, OracleConnection p_objCloseConnection)
        {
            m_objReader = p_objReader;
            m_objCommand = p_objCommand;
            m_objCloseConnection = p_objCloseConnection;
        }

        public override void Close()
        {
            if (!m_objReader.IsClosed)
            {
                m_objReader.Close();
            }
            if (m_objCommand != null)
            {
                m_objCommand.Dispose();
            }
            if (m_objCloseConnection != null)
            {
                OracleConnection objConn = m_objCloseConnection;
                m_objCloseConnection = null;
                objConn.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public override DataTable GetSchemaTable()
        {
            return m_objReader.GetSchemaTable();
        }

        public override int Depth { get { return m_objReader.Depth; } }
        public override int FieldCount { get { return m_objReader.FieldCount; } }
        public override bool HasRows { get { return m_objReader.HasRows; } }
        public override bool IsClosed { get { return m_objReader.IsClosed; } }
        public override int RecordsAffected { get { return m_objReader.RecordsAffected; } }
        public override object this[int ordinal] { get { return m_objReader[ordinal]; } }
        public override object this[string name] { get { return m_objReader[name]; } }
        public override bool GetBoolean(int ordinal) { return m_objReader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return m_objReader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return m_objReader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return m_objReader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return m_objReader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return m_objReader.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return m_objReader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return m_objReader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return m_objReader.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override Type GetFieldType(int ordinal) { return m_objReader.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return m_objReader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return m_objReader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return m_objReader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return m_objReader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return m_objReader.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return m_objReader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return m_objReader.GetOrdinal(name); }
        public override string GetString(int ordinal) { return m_objReader.GetString(ordinal); }
        public override object GetValue(int ordinal) { return m_objReader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return m_objReader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return m_objReader.IsDBNull(ordinal); }
        public override bool NextResult() { return m_objReader.NextResult(); }
        public override bool Read() { return m_objReader.Read(); }
    }
}
