// Stand-in for Oracle.DataAccess.Client.OracleConnection (ODP.NET, not served).
// Takes the Oracle connection string the code builds ("User Id=U;Password=P;Data Source=NAME")
// and opens an Npgsql connection to PostgreSQL 15 + orafce instead:
//   Host     = the string's "Host" key, else the environment variable JALMEDOR_PGHOST, else 127.0.0.1
//   Port     = the string's "Port" key, else JALMEDOR_PGPORT, else 5432
//   Database = Data Source ("host[:port]/name" is taken apart as well)
//   Username = User Id, Password = Password
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleConnection : DbConnection, ICloneable
    {
        private string m_strConnectionString = string.Empty;
        private NpgsqlConnection m_objConn;
        /// <summary>
        /// 为读取引用游标而隐式开启的事务(Close时提交)
        /// </summary>
        internal NpgsqlTransaction m_objImplicitTransaction;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return m_strConnectionString; }
            set
            {
                if (m_objConn != null && m_objConn.State != ConnectionState.Closed)
                {
                    throw new InvalidOperationException("The connection is open.");
                }
                m_strConnectionString = value ?? string.Empty;
                if (m_objConn != null)
                {
                    m_objConn.Dispose();
                    m_objConn = null;
                }
            }
        }

        /// <summary>
        /// 底层的Npgsql连接
        /// </summary>
        internal NpgsqlConnection NpgsqlConnection
        {
            get
            {
                if (m_objConn == null)
                {
                    m_objConn = new NpgsqlConnection(s_strToNpgsql(m_strConnectionString));
                }
                return m_objConn;
            }
        }

        /// <summary>
        /// Oracle连接串 -> Npgsql连接串
        /// </summary>
        internal static string s_strToNpgsql(string p_strOracle)
        {
            DbConnectionStringBuilder objOra = new DbConnectionStringBuilder();
            objOra.ConnectionString = p_strOracle ?? string.Empty;

            string strHost = s_strGet(objOra, "Host") ?? Environment.GetEnvironmentVariable("JALMEDOR_PGHOST");
            string strPort = s_strGet(objOra, "Port") ?? Environment.GetEnvironmentVariable("JALMEDOR_PGPORT");
            string strDataSource = s_strGet(objOra, "Data Source") ?? s_strGet(objOra, "DataSource") ?? string.Empty;
            string strDatabase = strDataSource.Trim();

            // EZConnect 形式 "host[:port]/name"
            int intSlash = strDatabase.LastIndexOf('/');
            if (intSlash >= 0)
            {
                string strAddress = strDatabase.Substring(0, intSlash).TrimStart('/');
                strDatabase = strDatabase.Substring(intSlash + 1);
                if (strAddress.Length > 0)
                {
                    int intColon = strAddress.LastIndexOf(':');
                    if (string.IsNullOrEmpty(strHost))
                    {
                        strHost = intColon > 0 ? strAddress.Substring(0, intColon) : strAddress;
                    }
                    if (string.IsNullOrEmpty(strPort) && intColon > 0)
                    {
                        strPort = strAddress.Substring(intColon + 1);
                    }
                }
            }

            NpgsqlConnectionStringBuilder objPg = new NpgsqlConnectionStringBuilder();
            objPg.Host = string.IsNullOrEmpty(strHost) ? "127.0.0.1" : strHost;
            objPg.Port = string.IsNullOrEmpty(strPort) ? 5432 : int.Parse(strPort);
            objPg.Database = strDatabase;
            objPg.Username = s_strGet(objOra, "User Id") ?? s_strGet(objOra, "UserId") ?? s_strGet(objOra, "User");
            objPg.Password = s_strGet(objOra, "Password");
            // 同 Oracle 客户端: 在一个 TransactionScope 里打开的连接都加入这个事务 (没有环境事务时无影响)
            objPg.Enlist = true;
            return objPg.ConnectionString;
        }

        private static string s_strGet(DbConnectionStringBuilder p_objBuilder, string p_strKey)
        {
            object objValue;
            if (p_objBuilder.TryGetValue(p_strKey, out objValue) && objValue != null && objValue.ToString().Length > 0)
            {
                return objValue.ToString();
            }
            return null;
        }

        public override string Database
        {
            get { return NpgsqlConnection.Database; }
        }

        public override string DataSource
        {
            get { return NpgsqlConnection.DataSource; }
        }

        public override string ServerVersion
        {
            get { return NpgsqlConnection.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return m_objConn == null ? ConnectionState.Closed : m_objConn.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            NpgsqlConnection.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            NpgsqlConnection.Open();
        }

        public override void Close()
        {
            if (m_objConn == null)
            {
                return;
            }
            if (m_objImplicitTransaction != null)
            {
                try
                {
                    if (m_objConn.State == ConnectionState.Open)
                    {
                        m_objImplicitTransaction.Commit();
                    }
                }
                finally
                {
                    m_objImplicitTransaction = null;
                }
            }
            m_objConn.Close();
        }

        public new OracleTransaction BeginTransaction()
        {
            return (OracleTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public new OracleTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (OracleTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            NpgsqlTransaction objTran = isolationLevel == IsolationLevel.Unspecified
                ? NpgsqlConnection.BeginTransaction()
                : NpgsqlConnection.BeginTransaction(isolationLevel);
            return new OracleTransaction(this, objTran);
        }

        public new OracleCommand CreateCommand()
        {
            return new OracleCommand(string.Empty, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public object Clone()
        {
            return new OracleConnection(m_strConnectionString);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_objConn != null)
            {
                Close();
                m_objConn.Dispose();
                m_objConn = null;
            }
            base.Dispose(disposing);
        }
    }
}
