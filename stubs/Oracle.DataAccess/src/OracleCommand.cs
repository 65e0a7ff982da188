// Stand-in for Oracle.DataAccess.Client.OracleCommand (ODP.NET, not served).
// Runs the statement through Npgsql after OracleSqlRewriter: bind variables are bound by position
// (by name when BindByName is set), ArrayBindCount runs the statement once per array element, and
// a stored procedure is called as the PostgreSQL function of that name, its output parameters
// taken from the result row (an output ref cursor is read from the cursor it names).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleCommand : DbCommand, ICloneable
    {
        private string m_strCommandText = string.Empty;
        private int m_intCommandTimeout = 30;
        private CommandType m_enmCommandType = CommandType.Text;
        private OracleConnection m_objConnection;
        private OracleTransaction m_objTransaction;
        private readonly OracleParameterCollection m_objParameters = new OracleParameterCollection();

        public OracleCommand()
        {
        }

        public OracleCommand(string cmdText)
        {
            this.CommandText = cmdText;
        }

        public OracleCommand(string cmdText, OracleConnection conn)
        {
            this.CommandText = cmdText;
            m_objConnection = conn;
        }

        /// <summary>
        /// true: 按参数名绑定; false(缺省): 按位置绑定
        /// </summary>
        public bool BindByName { get; set; }

        /// <summary>
        /// 数组绑定的行数: 每个参数的Value为数组, 语句对每个元素执行一次
        /// </summary>
        public int ArrayBindCount { get; set; }

        public override string CommandText
        {
            get { return m_strCommandText; }
            set { m_strCommandText = value ?? string.Empty; }
        }

        public override int CommandTimeout
        {
            get { return m_intCommandTimeout; }
            set { m_intCommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return m_enmCommandType; }
            set { m_enmCommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OracleConnection Connection
        {
            get { return m_objConnection; }
            set { m_objConnection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_objConnection; }
            set { m_objConnection = (OracleConnection)value; }
        }

        public new OracleParameterCollection Parameters
        {
            get { return m_objParameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return m_objParameters; }
        }

        public new OracleTransaction Transaction
        {
            get { return m_objTransaction; }
            set { m_objTransaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_objTransaction; }
            set { m_objTransaction = (OracleTransaction)value; }
        }

        public override void Cancel()
        {
        }

        /// <summary>
        /// 语句在执行时准备, 这里无需做事
        /// </summary>
        public override void Prepare()
        {
        }

        public new OracleParameter CreateParameter()
        {
            return new OracleParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public object Clone()
        {
            OracleCommand objClone = new OracleCommand(m_strCommandText, m_objConnection);
            objClone.m_intCommandTimeout = m_intCommandTimeout;
            objClone.m_enmCommandType = m_enmCommandType;
            objClone.m_objTransaction = m_objTransaction;
            objClone.BindByName = this.BindByName;
            objClone.ArrayBindCount = this.ArrayBindCount;
            foreach (OracleParameter objParam in m_objParameters)
            {
                objClone.m_objParameters.Add((OracleParameter)objParam.Clone());
            }
            return objClone;
        }

        public override int ExecuteNonQuery()
        {
            if (m_enmCommandType == CommandType.StoredProcedure)
            {
                m_mthEnsureCursorTransaction();
                using (NpgsqlCommand objCmd = m_objBuildCommand(-1))
                using (NpgsqlDataReader objReader = objCmd.ExecuteReader())
                {
                    m_mthReadOutputParameters(objReader);
                    return -1;
                }
            }
            if (this.ArrayBindCount > 0)
            {
                int intTotal = 0;
                for (int intRow = 0; intRow < this.ArrayBindCount; intRow++)
                {
                    using (NpgsqlCommand objCmd = m_objBuildCommand(intRow))
                    {
                        intTotal += objCmd.ExecuteNonQuery();
                    }
                }
                return intTotal;
            }
            using (NpgsqlCommand objCmd = m_objBuildCommand(-1))
            {
                return objCmd.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (NpgsqlCommand objCmd = m_objBuildCommand(-1))
            {
                return objCmd.ExecuteScalar();
            }
        }

        public new OracleDataReader ExecuteReader()
        {
            return (OracleDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        public new OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (OracleDataReader)ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // 关闭连接由OracleDataReader经OracleConnection.Close完成
            CommandBehavior enmBehavior = behavior & ~CommandBehavior.CloseConnection;
            bool blnCloseConnection = (behavior & CommandBehavior.CloseConnection) != 0;
            if (m_enmCommandType == CommandType.StoredProcedure && m_intCursorParameterCount() > 0)
            {
                // 过程的输出游标: 返回游标中的行
                m_mthEnsureCursorTransaction();
                using (NpgsqlCommand objCmd = m_objBuildCommand(-1))
                using (NpgsqlDataReader objReader = objCmd.ExecuteReader())
                {
                    m_mthReadOutputParameters(objReader);
                }
                foreach (OracleParameter objParam in m_objParameters)
                {
                    OracleRefCursor objCursor = objParam.Value as OracleRefCursor;
                    if (objCursor != null)
                    {
                        return objCursor.m_objGetDataReader(enmBehavior, blnCloseConnection);
                    }
                }
            }
            NpgsqlCommand objCommand = m_objBuildCommand(-1);
            return new OracleDataReader(objCommand.ExecuteReader(enmBehavior), objCommand,
                blnCloseConnection ? m_objConnection : null);
        }

        private static bool s_blnIsOutput(OracleParameter p_objParam)
        {
            return p_objParam.Direction == ParameterDirection.Output
                || p_objParam.Direction == ParameterDirection.InputOutput
                || p_objParam.Direction == ParameterDirection.ReturnValue;
        }

        private int m_intCursorParameterCount()
        {
            int intCount = 0;
            foreach (OracleParameter objParam in m_objParameters)
            {
                if (objParam.OracleDbType == OracleDbType.RefCursor && s_blnIsOutput(objParam))
                {
                    intCount++;
                }
            }
            return intCount;
        }

        /// <summary>
        /// 游标只在事务内有效: 没有事务时在连接上开启一个, 连接关闭时提交
        /// </summary>
        private void m_mthEnsureCursorTransaction()
        {
            if (m_objTransaction == null && m_objConnection.m_objImplicitTransaction == null && m_intCursorParameterCount() > 0)
            {
                m_objConnection.m_objImplicitTransaction = m_objConnection.NpgsqlConnection.BeginTransaction();
            }
        }

        /// <summary>
        /// 过程的输出参数依次取结果第一行的各列
        /// </summary>
        private void m_mthReadOutputParameters(NpgsqlDataReader p_objReader)
        {
            bool blnHasRow = p_objReader.Read();
            int intColumn = 0;
            foreach (OracleParameter objParam in m_objParameters)
            {
                if (!s_blnIsOutput(objParam))
                {
                    continue;
                }
                object objValue = DBNull.Value;
                if (blnHasRow && intColumn < p_objReader.FieldCount)
                {
                    objValue = p_objReader.GetValue(intColumn);
                }
                intColumn++;
                if (objParam.OracleDbType == OracleDbType.RefCursor && objValue is string)
                {
                    objValue = new OracleRefCursor(m_objConnection, (string)objValue);
                }
                objParam.Value = objValue;
            }
        }

        /// <summary>
        /// 生成Npgsql命令
        /// </summary>
        /// <param name="p_intArrayRow">数组绑定时的行号, 否则-1</param>
        private NpgsqlCommand m_objBuildCommand(int p_intArrayRow)
        {
            if (m_objConnection == null)
            {
                throw new InvalidOperationException("Connection must be set.");
            }
            NpgsqlCommand objCmd = new NpgsqlCommand();
            objCmd.Connection = m_objConnection.NpgsqlConnection;
            if (m_objTransaction != null)
            {
                objCmd.Transaction = m_objTransaction.m_objTransaction;
            }
            else if (m_objConnection.m_objImplicitTransaction != null)
            {
                objCmd.Transaction = m_objConnection.m_objImplicitTransaction;
            }
            objCmd.CommandTimeout = m_intCommandTimeout;

            if (m_enmCommandType == CommandType.StoredProcedure)
            {
                // 过程 -> select * from 函数(输入参数...)
                List<string> lstArgs = new List<string>();
                foreach (OracleParameter objParam in m_objParameters)
                {
                    if (objParam.Direction == ParameterDirection.Input || objParam.Direction == ParameterDirection.InputOutput)
                    {
                        string strName = "p" + lstArgs.Count;
                        objCmd.Parameters.Add(objParam.m_objToNpgsql(strName, m_objValueOf(objParam, p_intArrayRow)));
                        objCmd.Parameters[objCmd.Parameters.Count - 1].Direction = ParameterDirection.Input;
                        lstArgs.Add("@" + strName);
                    }
                }
                objCmd.CommandText = "select * from " + m_strCommandText.Trim() + "(" + string.Join(", ", lstArgs.ToArray()) + ")";
                return objCmd;
            }

            List<string> lstBindNames = new List<string>();
            objCmd.CommandText = OracleSqlRewriter.s_strRewrite(m_strCommandText, lstBindNames);
            for (int i = 0; i < lstBindNames.Count; i++)
            {
                OracleParameter objParam;
                if (this.BindByName)
                {
                    int intIndex = m_objParameters.IndexOf(lstBindNames[i]);
                    if (intIndex < 0)
                    {
                        throw new InvalidOperationException("Not all variables bound: " + lstBindNames[i]);
                    }
                    objParam = m_objParameters[intIndex];
                }
                else
                {
                    if (i >= m_objParameters.Count)
                    {
                        throw new InvalidOperationException("Not all variables bound: :" + lstBindNames[i]);
                    }
                    objParam = m_objParameters[i];
                }
                objCmd.Parameters.Add(objParam.m_objToNpgsql("p" + i, m_objValueOf(objParam, p_intArrayRow)));
            }
            return objCmd;
        }

        private static object m_objValueOf(OracleParameter p_objParam, int p_intArrayRow)
        {
            if (p_intArrayRow >= 0 && p_objParam.Value is Array && !(p_objParam.Value is byte[]))
            {
                return ((Array)p_objParam.Value).GetValue(p_intArrayRow);
            }
            return p_objParam.Value;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
