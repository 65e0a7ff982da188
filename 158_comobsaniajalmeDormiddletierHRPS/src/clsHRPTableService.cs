/*
 * Builds database connection strings and runs SQL, stored procedures, ID generation and record
 * checks against one of several database providers. Each call first resolves the provider: the
 * per-instance override wins, otherwise the process-wide default applies. GetDBConnDesc then turns
 * that provider and the instance's target database byte into a connection string. GetDataServ
 * returns the matching IDataService implementation, which executes the command. Connection strings
 * come from built-in literals when the security configuration file is absent, or from values read
 * from that file with the password decrypted; once built they are cached in static fields shared
 * by every instance. Callers pick the target with m_bytSetOtherDSN or m_mthSetDataBase_Selector
 * before calling the query methods, because every method reads that state at call time.
 */
using System;
using System.Data;

using System.Data.SqlClient;
using System.Data.Odbc;
using Oracle.DataAccess.Client;
using System.Text;

using com.obsania.Utility;
using System.Xml;
using System.Collections.Generic;

using com.obsania.jalmeDor.middletier.DataService;

using com.obsania.jalmeDor.ValueObject;
using CryptographyLib = jalmeDor.Pub.CryptographyLib;


namespace com.obsania.jalmeDor.middletier.HRPService
{
	using IDataService = com.obsania.IDataService.IDataService;


	/// <summary>
	/// Instances are light: they hold only the target database byte, an optional provider override
	/// and lazily built per-instance SQL Server strings. The costly work of reading the security
	/// file and decrypting passwords is cached in statics that every instance shares.
	/// </summary>
	public class clsHRPTableService
	{


        #region new 
        /// <summary>
        /// Symmetric key assigned to each decryptor below before it decrypts a password read from
        /// the security file.
        /// </summary>
        private const string KEY = "<encryption-key>";
        /// <summary>
        /// Passed with every m_strDecrypt call, so passwords stored in the security file must have
        /// been encrypted with AES under the same key.
        /// </summary>
        private const CryptographyLib.clsSymmetricAlgorithm.enmSymmetricAlgorithmType symmetricAlgorithmType = CryptographyLib.clsSymmetricAlgorithm.enmSymmetricAlgorithmType.aes;
        /// <summary>
        /// 数据库类型
        /// </summary>
        public enum enumDatabase : byte
		{
			/// <summary>
			/// 主数据库
			/// </summary>
			bytJalmeDor = 0,
			/// <summary>
			/// 检查库
			/// </summary>
			bytPACS = 1,
			/// <summary>
			/// 病案首页
			/// </summary>
			bytGDCASE = 2,
            /// <summary>
            /// Resolves to a connection string only in the Oracle branch of GetDBConnDesc; the ODBC
            /// and SQL Server branches give null for it, and DB2 ignores the target entirely.
            /// </summary>
            bytUltraSound = 3,
            /// <summary>
            /// Like bytUltraSound, bytReport and bytStorage map to a string only under Oracle, each
            /// read from its own section with its own servername as Data Source.
            /// </summary>
            bytReport = 4,
            bytStorage = 5,
            /// <summary>
            /// Handled under Oracle through its own section and under SQL Server through
            /// m_StrSQLServerLISDNS; the ODBC branch has no case for it and yields null.
            /// </summary>
            bytLIS = 6,
            /// <summary>
            /// Under ODBC this maps to a fixed DSN entry and under SQL Server to m_StrXJJKDSN; the
            /// Oracle branch has no case for it.
            /// </summary>
            bytUrumqiYiTong = 7,

            /// <summary>
            /// 病理报告质控表
            /// </summary>
            byPathologyReport = 8,

            /// <summary>
            /// 乌鲁木齐病案首页
            /// </summary>
            bytUrumqiYiTongBA = 9,
            /// <summary>
            /// Used only by the SQL Server branch, which returns m_StrXJJKCSDSN; the TestZJ and 65
            /// entries below likewise map to m_StrXJJKCSZJDSN and m_StrXJJKDSN65.
            /// </summary>
            bytUrumqiYiTongTest =10,

            bytUrumqiYiTongTestZJ =11,

            bytUrumqiYiTong65=12,
            /// <summary>
            /// SQL Server only, built from the bytYZ_LIS section, whose database name is read from
            /// the file rather than fixed in code.
            /// </summary>
            bytYZ_LIS = 13,
            /// <summary>
            /// Med, Drug and Sync resolve only under Oracle, each from a section of the same name
            /// with its own servername.
            /// </summary>
            bytMed = 14,
            bytDrug = 15,

            /// <summary>
            /// The Oracle string built for bytSync omits enlist=false, as the bytJalmeDor one does;
            /// the other Oracle targets append it.
            /// </summary>
            bytSync = 16
		}

		/// <summary>
		/// 现在使用的数据库服务器类型
		/// </summary>
		public enum enumDatabase_Selector : byte
		{
			/// <summary>
			/// ODBC连接方式
			/// </summary>
            bytODBC = 0,
			/// <summary>
			/// SQL-Server连接方式
			/// </summary>
			bytSQL_Server = 1,
            /// <summary>
            /// Oracle连接方式
            /// </summary>
            bytOracle=2,
            /// <summary>
            /// No branch of GetDBConnDesc builds a string for Sybase, so it yields null, and
            /// GetDataServ falls through to the DB2 service for it.
            /// </summary>
            bytSybase = 3,
            /// <summary>
            /// DB2 ignores the target database byte: every target gets the same DB2 connection
            /// string.
            /// </summary>
            bytDB2 = 4,
			/// <summary>
			/// Marks the per-instance override as unset; m_bytCurrentDatabase_Selector then falls
			/// back to the static default.
			/// </summary>
			none = 255    //2011-11-30 新增none
		}

		/// <summary>
		/// Process-wide provider default shared by all instances. It starts as Oracle and has no
		/// setter here, so per-instance changes go through m_mthSetDataBase_Selector instead.
		/// </summary>
		public static byte bytDatabase_Selector
		{
			get
			{
				return s_bytDatabase_Selector;
			}
		}
		#region SQL Server
        public bool blnIsBA = false;
        /// <summary>
        /// Per-instance caches for the SQL Server strings built by the internal properties below.
        /// An empty value means not yet built, so each new instance builds its own on first use.
        /// </summary>
        private string m_strGDCASEDSN = string.Empty;
        private string m_strXJCASEDSN = string.Empty;
        private string m_strXJJKDSN = string.Empty;
        private string m_strXJJKCSDSN = string.Empty;
        private string m_strXJJKCSZJDSN = string.Empty;
        private string m_strXJJKDSN65 = string.Empty;
        private string m_strSQLServerLISDNS = string.Empty;
        /// <summary>
        /// Static caches, one per provider and target, holding the finished connection string built
        /// from the security file. Null means not yet read; once set, the file is not read again
        /// for that target for the life of the process.
        /// </summary>
        private static string strbytDB2 = null;
        private static string strbytODBCbytJalmeDor = null;
        private static string strbytODBCbytPACS = null;
        private static string strbytODBCbytGDCASE = null;
        private static string strbytODBCbytUrumqiYiTong = null;
        private static string strbytODBCbytUrumqiYiTongBA = null;
        private static string strbytODBCbyPathologyReport = null;
        /// <summary>
        /// Public, unlike its siblings, so code outside the class can read or preset the Oracle
        /// main-database string that GetDBConnDesc otherwise builds.
        /// </summary>
        public static string strbytOracleJalmeDor = null;
        private static string strbytOraclePACS = null;
        private static string strbytOracleUltraSound = null;
        private static string strbytOracleReport = null;
        private static string strbytOracleStorage = null;
        private static string strbytOracleLIS = null;
        private static string strbytOracleMed = null;
        private static string strbytOracleDrug = null;
        private static string strbytOracleSync = null;
        private static string strbytSQL_ServerJalmeDor = null;
        private static string strbytSQL_ServerPACS = null;
        private static string strbytSQL_ServerGDCASE = null;
        private static string strbytSQL_ServerXJCASE = null;
        private static string strbytSQL_ServerLIS = null;
        private static string strbytSQL_ServerLIS_YZ = null;
        /// <summary>
        /// Tri-state: -1 before the first GetDBConnDesc call, 0 when the security configuration
        /// file is absent and built-in strings are used, 1 when it exists and values are read from
        /// it.
        /// </summary>
        static int s_intIsCheckedCfg = -1;
        /// <summary>
        /// Static cache for m_intCheckLogFileSetting; -1 means not yet read, and the value is
        /// shared by all instances.
        /// </summary>
        private static int m_intLogFileSetting = -1;

        /// <summary>
        /// Starting provider default, so with no override every instance uses Oracle.
        /// </summary>
        static byte s_bytDatabase_Selector = (byte)enumDatabase_Selector.bytOracle;
        #endregion SQL Server
		#region ODBC

		/// <summary>
		/// Builds the SQL Server string for bytGDCASE once per instance. Without the config file it
		/// uses the built-in string; otherwise it uses the static cache, or else reads server,
		/// user, password and database from the bytGDCASE section. A freshly read result is stored
		/// in both the static and the instance cache.
		/// </summary>
		internal string m_StrGDCaseDSN
		{
			get
			{
                // IsNullOrEmpty rather than a null test, because the backing field starts as
                // string.Empty.
                if (string.IsNullOrEmpty(m_strGDCASEDSN))
				{
                    // A decryptor is created on every first build per instance, even when the
                    // static cache then supplies the string.
                    CryptographyLib.clsSymmetricAlgorithm _objClsSymmetricAlgorithm = new CryptographyLib.clsSymmetricAlgorithm();
                    _objClsSymmetricAlgorithm.m_strKey = KEY;

                    string dSN = string.Empty;
                    // Reads the shared flag without setting it; if GetDBConnDesc has not run yet
                    // the flag is still -1 and the file branch is taken.
                    if (s_intIsCheckedCfg == 0)
                        dSN = "server=baserver;database=bagl_java;User ID=emr;password=<password>;Enlist=false";
                    else if (strbytSQL_ServerGDCASE != null)
                        dSN = strbytSQL_ServerGDCASE;
                    else
                    {
                        string strServer = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "server", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strDBase = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "database", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        // Only the password goes through m_strDecrypt; server, user and database
                        // are used as the reader returns them.
                        string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                        // Example: server s, database d, user u and password p give
                        // server=s;database=d;User ID=u;password=p;Enlist=false.
                        dSN = "server=" + strServer + ";database=" + strDBase + ";User ID=" + strUID + ";password=" + dPWD + ";Enlist=false";
                        strbytSQL_ServerGDCASE = dSN;
                    }
					m_strGDCASEDSN = dSN;
				}

                return m_strGDCASEDSN;
			}
		}
		/// <summary>
		/// Same pattern for the bytUrumqiYiTongBA section, but the database name is fixed in code
		/// rather than read, and the result is cached statically in strbytSQL_ServerXJCASE.
		/// </summary>
		internal string m_StrXJCaseDSN
		{
			get
			{
                if (string.IsNullOrEmpty(m_strXJCASEDSN))
				{
                    CryptographyLib.clsSymmetricAlgorithm _objClsSymmetricAlgorithm = new CryptographyLib.clsSymmetricAlgorithm();
                    _objClsSymmetricAlgorithm.m_strKey = KEY;

                    string dSN = string.Empty;
                    if (s_intIsCheckedCfg == 0)
                        dSN = "server=192.168.1.18;database=hisys65;User ID=sa;password=<password>;Enlist=false";
                    else if (strbytSQL_ServerXJCASE != null)
                        dSN = strbytSQL_ServerXJCASE;
                    else
                    {
                        string strServer = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongBA", "server", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongBA", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongBA", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                        dSN = "server=" + strServer + ";database=hisys65;User ID=" + strUID + ";password=" + dPWD + ";Enlist=false";
                        strbytSQL_ServerXJCASE = dSN;
                    }
					m_strXJCASEDSN = dSN;
				}

                return m_strXJCASEDSN;
			}
		}
		/// <summary>
		/// Unlike the two properties above, this one and the next two have no static cache. Every
		/// new instance rereads the section and decrypts the password again on first use.
		/// </summary>
		internal string m_StrXJJKDSN
		{
			get
			{
                if (string.IsNullOrEmpty(m_strXJJKDSN))
				{
                    CryptographyLib.clsSymmetricAlgorithm _objClsSymmetricAlgorithm = new CryptographyLib.clsSymmetricAlgorithm();
                    _objClsSymmetricAlgorithm.m_strKey = KEY;

                    string dSN = string.Empty;
                    if (s_intIsCheckedCfg == 0)
                        dSN = "server=192.168.1.18;database=his_cis;User ID=hiscis;password=<password>;Enlist=false";
                    else
                    {
                        string strServer = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTong", "server", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTong", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTong", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                        dSN = "server=" + strServer + ";database=his_cis;User ID=" + strUID + ";password=" + dPWD + ";Enlist=false";
                    }
					m_strXJJKDSN = dSN;
				}

                return m_strXJJKDSN;
			}
		}

        /// <summary>
        /// Reads the bytUrumqiYiTongTest section; only server, user and password come from the
        /// file, and the database name is fixed in code.
        /// </summary>
        internal string m_StrXJJKCSDSN
        {
            get
            {
                if (string.IsNullOrEmpty(m_strXJJKCSDSN))
                {
                    CryptographyLib.clsSymmetricAlgorithm _objClsSymmetricAlgorithm = new CryptographyLib.clsSymmetricAlgorithm();
                    _objClsSymmetricAlgorithm.m_strKey = KEY;

                    string dSN = string.Empty;
                    if (s_intIsCheckedCfg == 0)
                        dSN = "server=192.168.1.54;database=hisys65;User ID=sa;password=<password>;Enlist=false";
                    else
                    {
                        string strServer = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongTest", "server", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongTest", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongTest", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                        dSN = "server=" + strServer + ";database=hisys65;User ID=" + strUID + ";password=" + dPWD + ";Enlist=false";
                    }
                    m_strXJJKCSDSN = dSN;
                }

                return m_strXJJKCSDSN;
            }
        }
        /// <summary>
        /// Reads the bytUrumqiYiTongTestZJ section, with the database name fixed in code as in
        /// m_StrXJJKDSN.
        /// </summary>
        internal string m_StrXJJKCSZJDSN
        {
            get
            {
                if (string.IsNullOrEmpty(m_strXJJKCSZJDSN))
                {
                    CryptographyLib.clsSymmetricAlgorithm _objClsSymmetricAlgorithm = new CryptographyLib.clsSymmetricAlgorithm();
                    _objClsSymmetricAlgorithm.m_strKey = KEY;

                    string dSN = string.Empty;
                    if (s_intIsCheckedCfg == 0)
                        dSN = "server=192.168.1.54;database=his_cis;User ID=sa;password=<password>;Enlist=false";
                    else
                    {
                        string strServer = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongTestZJ", "server", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongTestZJ", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongTestZJ", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                        dSN = "server=" + strServer + ";database=his_cis;User ID=" + strUID + ";password=" + dPWD + ";Enlist=false";
                    }
                    m_strXJJKCSZJDSN = dSN;
                }

                return m_strXJJKCSZJDSN;
            }
        }
        /// <summary>
        /// Reads the bytUrumqiYiTong65 section and has the same shape as m_StrXJJKCSDSN, including
        /// the fixed database name.
        /// </summary>
        internal string m_StrXJJKDSN65
        {
            get
            {
                if (string.IsNullOrEmpty(m_strXJJKDSN65))
                {
                    CryptographyLib.clsSymmetricAlgorithm _objClsSymmetricAlgorithm = new CryptographyLib.clsSymmetricAlgorithm();
                    _objClsSymmetricAlgorithm.m_strKey = KEY;

                    string dSN = string.Empty;
                    if (s_intIsCheckedCfg == 0)
                        dSN = "server=192.168.1.18;database=hisys65;User ID=sa;password=<password>;Enlist=false";
                    else
                    {
                        string strServer = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTong65", "server", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTong65", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTong65", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                        dSN = "server=" + strServer + ";database=hisys65;User ID=" + strUID + ";password=" + dPWD + ";Enlist=false";
                    }
                    m_strXJJKDSN65 = dSN;
                }

                return m_strXJJKDSN65;
            }
        }
		/// <summary>
		/// SQL Server string for bytLIS, cached statically in strbytSQL_ServerLIS; the file
		/// supplies server, user and password, while the database name is fixed in code.
		/// </summary>
		internal string m_StrSQLServerLISDNS
		{
			get
			{
                if (string.IsNullOrEmpty(m_strSQLServerLISDNS))
				{
                    CryptographyLib.clsSymmetricAlgorithm _objClsSymmetricAlgorithm = new CryptographyLib.clsSymmetricAlgorithm();
                    _objClsSymmetricAlgorithm.m_strKey = KEY;

                    string dSN = string.Empty;
					if(s_intIsCheckedCfg == 0)
						dSN = "server=baserver;database=lis;User ID=sa;password=<password>;Enlist=false";
                    else if (strbytSQL_ServerLIS != null)
                        dSN = strbytSQL_ServerLIS;
                    else
                    {
                        string strServer = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "server", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                        string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                        dSN = "server=" + strServer + ";database=lis2002;User ID=" + strUID + ";password=" + dPWD + ";Enlist=false";
                        strbytSQL_ServerLIS = dSN;
                    }
                    m_strSQLServerLISDNS = dSN;
				}

                return m_strSQLServerLISDNS;
			}
		}
		#endregion ODBC
		#endregion
		/// <summary>
		/// Target database within the current provider, an enumDatabase value held as a byte; which
		/// string it selects depends on the provider branch taken in GetDBConnDesc.
		/// </summary>
		private byte bytDatabase = (byte)0;
		public clsHRPTableService()
		{
			// 0 is bytJalmeDor, so a fresh instance targets the main database.
			this.bytDatabase = (byte)0;

		}
        /// <summary>
        /// 事先確定需要哪個 Server，暫時對DSN有效
        /// </summary>
        public byte m_bytSetOtherDSN
		{
			// Changes only the target database; the provider stays whatever
			// m_bytCurrentDatabase_Selector resolves.
			set
			{
				this.bytDatabase = value;
			}
		}


        private byte m_bytDatabase_Selector = (byte)enumDatabase_Selector.none;

        /// <summary>
        /// 临时改变默认数据库
        /// 2011-11-30 新增
        /// </summary>
        /// <param name="p_bytDataBase_Selector"></param>
        /// <param name="p_bytDatabase"></param>
        public void m_mthSetDataBase_Selector(byte p_bytDataBase_Selector, byte p_bytDatabase)
        {
            // Both values are raw bytes and are not range-checked; passing 255 (none) as the
            // selector clears the override.
            m_bytDatabase_Selector = p_bytDataBase_Selector;
            this.bytDatabase = p_bytDatabase;
        }


        /// <summary>
        /// 获取当前使用的默认数据库
        /// 2011-11-30 新增
        /// </summary>
        /// <returns></returns>
        private byte m_bytCurrentDatabase_Selector()
        {
            // Example: with no override the static default, Oracle (2), is returned; after
            // m_mthSetDataBase_Selector(1, 0) every later call on this instance uses SQL Server
            // (1).
            byte l_bytDatabase_Selector = bytDatabase_Selector;
            if (m_bytDatabase_Selector != (byte)enumDatabase_Selector.none)
            {
                l_bytDatabase_Selector = m_bytDatabase_Selector;
            }
            return l_bytDatabase_Selector;
        }



		/// <summary>
		/// Returns the connection string for the current provider and target, or null when that
		/// pair has no case. Every query method passes the result straight to the data service.
		/// </summary>
		protected string GetDBConnDesc()
		{
			string strResult = null;

            // The file-existence check runs once per process; later calls reuse the stored 0 or 1,
            // so a file added or removed afterwards is not noticed.
            if(s_intIsCheckedCfg == -1)
                s_intIsCheckedCfg = CryptographyLib.clsSecurityFileTool.s_blnCheckConfigExists() ? 1 : 0;


            // Created on every call, even when the result then comes from a static cache.
            CryptographyLib.clsSymmetricAlgorithm _objClsSymmetricAlgorithm = new CryptographyLib.clsSymmetricAlgorithm();
            _objClsSymmetricAlgorithm.m_strKey = KEY;

			switch(m_bytCurrentDatabase_Selector())
			{
				// DB2 uses one string for every target, read from the strbytDB2 section with the
				// DB2 security string type.
				case (byte)enumDatabase_Selector.bytDB2:
					if (s_intIsCheckedCfg == 0)
						{
							strResult = " Database=jalmedor;UID=jalmedor;PWD=<password>;";
						}
						else
						{
							if(strbytDB2 != null)
							{
								strResult = strbytDB2;
							}
							else
							{
								string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","strbytDB2","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.DB2);
					
								string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","strbytDB2","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.DB2);
								string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
								// Only the user and the decrypted password come from the file; the
								// database name is fixed in code.
								strResult = "Database=jalmedor;UID="+strUID+";PWD="+dPWD;
								strbytDB2 = strResult;
							}
						}
					break;
				case (byte)enumDatabase_Selector.bytODBC:
					// Each ODBC target uses a DSN name fixed in code; the file supplies the user
					// and password.
					switch(this.bytDatabase)
					{
						case (byte)enumDatabase.bytJalmeDor:
							if (s_intIsCheckedCfg == 0)
							strResult = "DSN=HRPGZNO1;DATABASE=HRPGZNO1;UID=emr;PWD=<password>;";
							else
							{
                                if (strbytODBCbytJalmeDor != null)
                                {
                                    strResult = strbytODBCbytJalmeDor;
                                }
                                else
                                {
                                    // Same section name as the Oracle and SQL Server branches use,
                                    // but read with the ODBC security string type.
                                    string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);

                                    string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
                                    string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                                    strResult = "DSN=HRPGZNO1;DATABASE=HRPGZNO1;UID=" + strUID + ";PWD=" + dPWD;
                                    strbytODBCbytJalmeDor = strResult;
                                }
							}
							break;
						case (byte)enumDatabase.bytPACS:

                            if (s_intIsCheckedCfg == 0)
                                strResult = "DSN=dicom;UID=jalmedor;PWD=<password>;";
							else
							{
								// Cached strings are returned as they are, without checking the
								// config flag again.
								if (strbytODBCbytPACS != null)
								{
									strResult=strbytODBCbytPACS;
								}
								else
								{
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytPACS","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytPACS","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "DSN=dicom;UID="+strUID+";PWD="+dPWD;
									strbytODBCbytPACS = strResult;
								}
							}

							break;
						case (byte)enumDatabase.bytGDCASE:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "DSN=JALMEDOR_BA;DATABASE=bagl_java;UID=emr;PWD=<password>;";
							}
							else
							{
								if(strbytODBCbytGDCASE != null)
								{
									strResult = strbytODBCbytGDCASE;
								}
								else
								{
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytGDCASE","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
					
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytGDCASE","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
									// bytGDCASE is the only ODBC target whose database name is
									// read from the file.
									string strDBase = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytGDCASE","database",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "DSN=JALMEDOR_BA;DATABASE="+strDBase+";UID="+strUID+";PWD="+dPWD;
									strbytODBCbytGDCASE = strResult;
								}
							}
							break;
                        case (byte)enumDatabase.bytUrumqiYiTong:
                            if (s_intIsCheckedCfg == 0)
                            {
                                strResult = "DSN=JALMEDOR_Urumqi;DATABASE=his_cis;UID=his_cis;PWD=<password>;";
                            }
                            else
                            {
                                if (strbytODBCbytUrumqiYiTong != null)
                                {
                                    strResult = strbytODBCbytUrumqiYiTong;
                                }
                                else
                                {
                                    string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTong", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);

                                    string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTong", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
                                    string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                                    strResult = "DSN=JALMEDOR_Urumqi;DATABASE=his_cis;UID=" + strUID + ";PWD=" + dPWD;
                                    strbytODBCbytUrumqiYiTong = strResult;
                                }
                            }
                            break;
                        //乌鲁木齐病案首页
                        case (byte)enumDatabase.bytUrumqiYiTongBA:
                            if (s_intIsCheckedCfg == 0)
                            {
                                strResult = "DSN=JALMEDOR_UrumqiBA;DATABASE=hisys65;UID=his_cis;PWD=<password>;";
                            }
                            else
                            {
                                if (strbytODBCbytUrumqiYiTongBA != null)
                                {
                                    strResult = strbytODBCbytUrumqiYiTongBA;
                                }
                                else
                                {
                                    string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongBA", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);

                                    string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytUrumqiYiTongBA", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
                                    string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                                    strResult = "DSN=JALMEDOR_UrumqiBA;DATABASE=hisys65;UID=" + strUID + ";PWD=" + dPWD;
                                    strbytODBCbytUrumqiYiTongBA = strResult;
                                }
                            }
                            break;
						//病理报告质控表
						case (byte)enumDatabase.byPathologyReport:
							if (s_intIsCheckedCfg == 0)
							{
								strResult =   "Driver={Microsoft Access Driver (*.mdb)};";
								// Without the config file this returns at once with only the
								// driver clause, which has the same effect as breaking to the
								// final return.
								return strResult;
							}
							else
							{
								if(strbytODBCbyPathologyReport != null)
								{
									strResult = strbytODBCbyPathologyReport;
								}
								else
								{
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","byPathologyReport","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
					
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","byPathologyReport","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									// Dbq is read from the file and appended after the
									// credentials, ending with a semicolon.
									string strDbq = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","byPathologyReport","Dbq",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.ODBC);
									strResult = "Driver={Microsoft Access Driver (*.mdb)};"+"UID="+strUID+";PWD="+dPWD+";Dbq="+strDbq+";";
									strbytODBCbyPathologyReport = strResult;
								}
							}
							break;
						// Targets without an ODBC case, such as bytLIS or bytMed, get null.
						default:
							strResult = null;
							break;}
					break;
				case (byte)enumDatabase_Selector.bytOracle:
					// Oracle targets use built-in strings without the file. Otherwise user and
					// password come from the section, plus servername as Data Source for every
					// target except bytJalmeDor and bytPACS, whose Data Source is fixed in code.
					switch(this.bytDatabase)
					{
						case (byte)enumDatabase.bytJalmeDor:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;";
							}
							else
							{
								if (strbytOracleJalmeDor != null)
								{
									strResult = strbytOracleJalmeDor;
								}
								else
								{
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytJalmeDor","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
					
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytJalmeDor","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "User Id="+strUID+";Password="+dPWD+";Data Source=jalmedor";
									// Cached in a public static, so any instance asking for the
									// Oracle main database after this reuses the same string.
									strbytOracleJalmeDor = strResult;
								}
							}
							break;
						case (byte)enumDatabase.bytPACS:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "User Id=jalmedor;Password=<password>;Data Source=dicom;enlist=false;";
							}
							else
							{
								if (strbytOraclePACS != null)
								{
									strResult = strbytOraclePACS;
								}
								else
								{
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytPACS","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytPACS","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "User Id="+strUID+";Password="+dPWD+";Data Source=dicom;enlist=false";
									strbytOraclePACS = strResult;
								}
							}
							break;
						case (byte)enumDatabase.bytUltraSound:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
							}
							else
							{
								if (strbytOracleUltraSound != null)
								{
									strResult = strbytOracleUltraSound;
								}
								else
								{
									// servername becomes the Data Source, so each of these targets
									// can point at a different Oracle service from the main one.
									string strServername = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytUltraSound","servername",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytUltraSound","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytUltraSound","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "User Id="+strUID+";Password="+dPWD+";Data Source="+strServername+";enlist=false";
									strbytOracleUltraSound = strResult;
								}
							}
							break;
						case (byte)enumDatabase.bytReport:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";	//由于测试用报告数据存放在icare用户里面，暂时改为icare
							}
							else
							{
								if (strbytOracleReport != null)
								{
									strResult = strbytOracleReport;
								}
								else
								{
									string strServername = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytReport","servername",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytReport","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytReport","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "User Id="+strUID+";Password="+dPWD+";Data Source="+strServername+";enlist=false";
									strbytOracleReport = strResult;
								}
							}
							break;
						case (byte)enumDatabase.bytStorage:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";	//由于测试用报告数据存放在icare用户里面，暂时改为icare
							}
							else
							{
								if (strbytOracleStorage != null)
								{
									strResult = strbytOracleStorage;
								}
								else
								{
									string strServername = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytStorage","servername",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytStorage","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytStorage","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "User Id="+strUID+";Password="+dPWD+";Data Source="+strServername+";enlist=false";
									strbytOracleStorage = strResult;
								}
							}
							break;
                        case (byte)enumDatabase.bytLIS:
                            if (s_intIsCheckedCfg == 0)
                            {
                                strResult = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
                            }
                            else
                            {
                                if (strbytOracleLIS != null)
                                {
                                    strResult = strbytOracleLIS;
                                }
                                else
                                {
                                    string strServername = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "servername", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
                                    string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
                                    string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
                                    string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);
                                    strResult = "User Id=" + strUID + ";Password=" + dPWD + ";Data Source=" + strServername + ";enlist=false";
                                    strbytOracleLIS = strResult;
                                }
                            }
							break;
						case (byte)enumDatabase.bytMed:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
							}
							else
							{
								if (strbytOracleMed != null)
								{
									strResult = strbytOracleMed;
								}
								else
								{
									string strServername = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytMed","servername",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytMed","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytMed","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "User Id="+strUID+";Password="+dPWD+";Data Source="+strServername+";enlist=false";
									strbytOracleMed = strResult;
								}
							}
							break;
						case (byte)enumDatabase.bytDrug:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
							}
							else
							{
								if (strbytOracleDrug != null)
								{
									strResult = strbytOracleDrug;
								}
								else
								{
									string strServername = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytDrug","servername",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytDrug","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytDrug","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "User Id="+strUID+";Password="+dPWD+";Data Source="+strServername+";enlist=false";
									strbytOracleDrug = strResult;
								}
							}
							break;
						case (byte)enumDatabase.bytSync:
							if (s_intIsCheckedCfg == 0)
							{
								strResult = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;";
							}
							else
							{
								if (strbytOracleSync != null)
								{
									strResult = strbytOracleSync;
								}
								else
								{
									string strServername = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytSync","servername",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytSync","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytSync","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Oracle);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "User Id="+strUID+";Password="+dPWD+";Data Source="+strServername+";";
									strbytOracleSync = strResult;
								}
							}
							break;
						// Targets without an Oracle case, such as bytGDCASE or the bytUrumqiYiTong
						// family, get null.
						default:
							strResult = null;
							break;
					}
					break;
				case (byte)enumDatabase_Selector.bytSQL_Server:
					// In SQL Server, the first three targets are built inline and the rest
					// delegate to the internal properties, which keep their own caches. There is
					// no default case, so any other target leaves the result null.
					switch(this.bytDatabase)
					{
						case (byte)enumDatabase.bytJalmeDor:
							if (s_intIsCheckedCfg  == 0)
							{
								strResult = "server=192.168.8.54;database=HRPGZNO1;User ID=emr;password=<password>;Enlist=false";
							}
							else
							{
								if (strbytSQL_ServerJalmeDor != null)
								{
									strResult = strbytSQL_ServerJalmeDor;
								}
								else
								{
									string strServer=CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytJalmeDor","server",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
					
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytJalmeDor","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytJalmeDor","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);

									strResult = "server="+strServer+";database=HRPGZNO1;User ID="+strUID+";password="+dPWD+";Enlist=false";
									strbytSQL_ServerJalmeDor = strResult;
								}
							}
							break;
						case (byte)enumDatabase.bytPACS:
							if (s_intIsCheckedCfg  == 0)
							{
								// The built-in PACS string uses integrated security, so it sets no
								// user or password; the configured string reads both from the file
								// instead.
								strResult = "server=192.168.0.1;database=dicom;Integrated Security=SSPI";
							}
							else
							{
								if (strbytSQL_ServerPACS != null)
								{
									strResult = strbytSQL_ServerPACS;
								}
								else
								{
									string strServer=CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytPACS","server",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
									string strDBase = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytPACS","database",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
									string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytPACS","userid",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
									string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("","bytPACS","password",CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
									string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD,symmetricAlgorithmType);
									strResult = "server="+strServer+";database="+strDBase+";User ID="+strUID+";password="+dPWD+";Enlist=false";
									strbytSQL_ServerPACS = strResult;
								}
							}
							break;
                        case (byte)enumDatabase.bytYZ_LIS:
                            if (s_intIsCheckedCfg == 0)
                            {
                                strResult = "server=192.168.11.3;database=digitlab;User ID=ptech;password=<password>;Enlist=false";
                            }
                            else
                            {
                                // This cache and the other inline SQL Server caches are static,
                                // like the ODBC and Oracle ones.
                                if (strbytSQL_ServerLIS_YZ != null)
                                {
                                    strResult = strbytSQL_ServerLIS_YZ;
                                }
                                else
                                {
                                    string strServer = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytYZ_LIS", "server", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);

                                    string strUID = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytYZ_LIS", "userid", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                                    string strPWD = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytYZ_LIS", "password", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                                    string strDbase = CryptographyLib.clsSecurityFileTool.s_strReadSecurityString("", "bytYZ_LIS", "database", CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.Database);
                                    string dPWD = _objClsSymmetricAlgorithm.m_strDecrypt(strPWD, symmetricAlgorithmType);

                                    strResult = "server=" + strServer + ";database=" + strDbase + ";User ID=" + strUID + ";password=" + dPWD + ";Enlist=false";
                                    strbytSQL_ServerLIS_YZ = strResult;
                                }
                            }
                            break;
						case (byte)enumDatabase.bytGDCASE:
							// These properties do their own config-flag check and caching, so
							// repeated calls on the same instance return the stored string.
							strResult = m_StrGDCaseDSN;
							break;
						case (byte)enumDatabase.bytUrumqiYiTongBA:
							strResult = m_StrXJCaseDSN;
							break;
						case (byte)enumDatabase.bytUrumqiYiTong:
							strResult = m_StrXJJKDSN;
							break;
						case (byte)enumDatabase.bytUrumqiYiTongTest:
                            strResult = m_StrXJJKCSDSN;
							break;
						case (byte)enumDatabase.bytUrumqiYiTongTestZJ:
							strResult = m_StrXJJKCSZJDSN;
							break;
						case (byte)enumDatabase.bytUrumqiYiTong65:
							strResult = m_StrXJJKDSN65;
							break;
						case (byte)enumDatabase.bytLIS:
							strResult = m_StrSQLServerLISDNS;
							break;
					}
					break;
				// Sybase has no string; the method returns null.
				case (byte)enumDatabase_Selector.bytSybase:
					break;
			}
			return strResult;
		}

		/// <summary>
		/// Maps the current provider to a new IDataService on every call; no service object is kept
		/// between calls.
		/// </summary>
		private IDataService GetDataServ()
		{
			try
			{

				switch(this.m_bytCurrentDatabase_Selector())
				{
					case (byte)enumDatabase_Selector.bytDB2: //4
						return new clsDataService_DB2();

					case (byte)enumDatabase_Selector.bytODBC: //0
						return new clsDataService_ODBC();

					case (byte)enumDatabase_Selector.bytOracle: //2
						return new clsDataService_Oracle();

					case (byte)enumDatabase_Selector.bytSQL_Server: //1
						return new clsDataService_SQLServer();

					// Sybase, and any selector value not listed, leave the switch and reach the
					// DB2 service below.
					case (byte)enumDatabase_Selector.bytSybase:
						break;
				}
			} 
			catch (Exception)
			{
				// Rethrows with the original stack trace.
				throw;
			}
			return new clsDataService_DB2();
		}

		/// <summary>
		/// Dispose function of this class .
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// Generate the maximum new ID.
		/// </summary>
		/// <param name="p_strTableName">the table name</param>
		/// <param name="p_strColumnName">the primary key column name</param>
		/// <param name="p_strNewID">the out value which is the new maximum ID.</param>
		/// <returns></returns>
		public long m_lngGenerateNewID(string p_strTableName, string p_strColumnName, out string p_strNewID)
		{
			// Counter-table ID: increments the row for this table and column in
			// t_aid_table_sequence_id, then reads it back. Returns 1 with the ID, -1 when the
			// update matched no row, and 0 when the update reported failure. It throws when the
			// read fails or finds no row.
			p_strNewID = null;

			string strSQL = "";
			string strSQL1 = "";

			byte l_bytCurrentDatabase_Selector = this.m_bytCurrentDatabase_Selector();

			// Oracle keeps the stored width by padding back to the old length with zeros. Example:
			// '0000000099' becomes 99, then 100, then '0000000100'.
			if (l_bytCurrentDatabase_Selector==(byte)enumDatabase_Selector.bytOracle)
			{
				//标准新ID生成函数，作为参照。
				//以数据库表T_AID_TABLE_SEQUENCE_ID作为幕后ID计数器,要做到配置表加载后会自动到数据库表内作一个Record的添加。
				//DataSet的一些属性值要设置好,CaseSensitive=true,EnforceConstraints=true.
				//注意：1. 要防止刷空数据库表里的ID栏后造成ID产生出错.
				//	    2. 要注意配置表里原设计者设计的ID长度和已经生成的ID长度.(常见的ID长度9101000001)
				//*************************************************************			
				//调整当前新ID
				strSQL = "update t_aid_table_sequence_id\r\n" + 
					"\t\t\t\t\t\t\t\t\t\tset max_sequence_id_chr = lpad(to_char(to_number (max_sequence_id_chr) + 1), length(max_sequence_id_chr), '0')\r\n" + 
					"\t\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ?\r\n" + 
					"\t\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?";
				//提取当前新ID	
				strSQL1 = "select max_sequence_id_chr \r\n" + 
					"\t\t\t\t\t\t\t\t\tfrom t_aid_table_sequence_id \r\n" + 
					"\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) =?\r\n" + 
					"\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) =?";
			}
            else if (l_bytCurrentDatabase_Selector == (byte)enumDatabase_Selector.bytDB2)
            {
                //标准新ID生成函数，作为参照。
                //以数据库表T_AID_TABLE_SEQUENCE_ID作为幕后ID计数器,要做到配置表加载后会自动到数据库表内作一个Record的添加。
                //DataSet的一些属性值要设置好,CaseSensitive=true,EnforceConstraints=true.
                //注意：1. 要防止刷空数据库表里的ID栏后造成ID产生出错.
                //	    2. 要注意配置表里原设计者设计的ID长度和已经生成的ID长度.(常见的ID长度9101000001)
                //*************************************************************			
                //调整当前新ID
                strSQL = "update t_aid_table_sequence_id\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tset max_sequence_id_chr = cast( (cast(max_sequence_id_chr as int)) + 1 as char(30)) \r\n" +
                    "\t\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ?\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t";
                //提取当前新ID	
                strSQL1 = "select max_sequence_id_chr \r\n" +
                    "\t\t\t\t\t\t\t\t\tfrom t_aid_table_sequence_id \r\n" +
                    "\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ? \r\n" +
                    "\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?";
            }
			else
			{
				//标准新ID生成函数，作为参照。
				//以数据库表T_AID_TABLE_SEQUENCE_ID作为幕后ID计数器,要做到配置表加载后会自动到数据库表内作一个Record的添加。
				//DataSet的一些属性值要设置好,CaseSensitive=true,EnforceConstraints=true.
				//注意：1. 要防止刷空数据库表里的ID栏后造成ID产生出错.
				//	    2. 要注意配置表里原设计者设计的ID长度和已经生成的ID长度.(常见的ID长度9101000001)
				//*************************************************************					

				//调整当前新ID
				strSQL = "update t_aid_table_sequence_id set max_sequence_id_chr = max(cast(max_sequence_id_chr as int)) + 1 where table_name_vchr=? and col_name_vchr=? ";
				//提取当前新ID
				strSQL1 = "select max_sequence_id_chr  from t_aid_table_sequence_id where table_name_vchr = ? and col_name_vchr = ?";

			}

			    //第1个参数对应生成SQL语句中的参数；
				System.Data.IDataParameter[] Params1 = null;
				// Placeholders are positional '?': the first parameter is the table name and the
				// second the column name, matching their order in both statements.
				CreateDatabaseParameter( 2, out Params1);
				// Trimmed and lowered so they match lower(table_name_vchr) in the Oracle and DB2
				// statements; the other-provider statement compares the raw columns, so its rows
				// must hold lowercase names.
				Params1[0].Value = p_strTableName.Trim().ToLower();
				Params1[1].Value = p_strColumnName.Trim().ToLower();
		
				long lngRes = 0;
				long lngRecordsAffected = 0;
				// The update runs before the select, so the value read back is the counter after
				// this increment.
				lngRes = lngExecuteParameterSQL( strSQL, ref lngRecordsAffected ,Params1);
				// 生成SQL调用失败，返回未知错误码.
				if(lngRes == 1 && lngRecordsAffected == 0)
				{
					// lngRes 1 with no row affected means the table and column pair has no counter
					// row yet.
					return -1;
				}

				if(lngRes == 0)
				{
					return 0;
				}

				//基数据量
				//数据库中需要有如下字段：table_name_vchr
				//						   col_name_vchr
				//						   max_sequence_id_chr
				//这些字段中存储的内容相当于配置表中ID求取时定义的字段
				//这个表将记录每一个产生过ID的表的ID计数。			
			
				//第1个参数对应生成SQL语句中的参数；
				System.Data.IDataParameter[] Params2 = null;
				// The read gets its own parameter array, filled the same way as for the update.
				CreateDatabaseParameter( 2, out Params2);
				Params2[0].Value = p_strTableName.Trim().ToLower();
				Params2[1].Value = p_strColumnName.Trim().ToLower();
		
				DataTable dt = null;
				lngRes = 0;
				lngRes = lngGetDataTableWithParameters( strSQL1, ref dt ,Params2);

				// 执行SQL失败，返回未知错误码.
				if(lngRes != 1 || dt==null)	
				{
					// A bare Exception carries no message; callers see only its type.
					throw new Exception();
				}
				
				
				if( dt.Rows.Count > 0)
				{
					// Returned as stored, so the Oracle path keeps leading zeros.
					p_strNewID = dt.Rows[0]["max_sequence_id_chr"].ToString().Trim();
				}
				else
				{
					throw new Exception();					
				}

				// 执行配置正常，返回1.
				return 1;
		}

        /// <summary>
        /// 获取新的Int型流水号
        /// </summary>
        /// <param name="p_strTableName"></param>
        /// <param name="p_strColumnName"></param>
        /// <param name="p_intNewID"></param>
        /// <returns></returns>
        public long m_lngGenerateNewID(string p_strTableName, string p_strColumnName, out int p_intNewID)
        {
            // Same two-step counter as the string overload, but returns the new value as an int.
            // The Oracle statements trim and lower both sides in SQL, so names are passed
            // unchanged here; the DB2 and other-provider statements compare the passed value
            // directly, so for them the caller's casing and spacing matter.
            p_intNewID = 0;

            string strSQL = "";
            string strSQL1 = "";

            byte l_bytCurrentDatabase_Selector = this.m_bytCurrentDatabase_Selector();

            // The Oracle update stores to_number(...) + 1 without padding, so leading zeros in the
            // counter are dropped once this overload has run on it.
            if (l_bytCurrentDatabase_Selector == (byte)enumDatabase_Selector.bytOracle)
            {
                //调整当前新ID
                strSQL = "update t_aid_table_sequence_id\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tset max_sequence_id_chr = to_number (max_sequence_id_chr) + 1\r\n" +
                    "\t\t\t\t\t\t\t\t\t\twhere lower(trim(table_name_vchr)) = lower(trim(?))\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tand lower(trim(col_name_vchr)) = lower(trim(?))";
                //提取当前新ID	
                strSQL1 = "select max_sequence_id_chr \r\n" +
                    "\t\t\t\t\t\t\t\t\tfrom t_aid_table_sequence_id \r\n" +
                    "\t\t\t\t\t\t\t\t\twhere lower(trim(table_name_vchr)) = lower(trim(?)) \r\n" +
                    "\t\t\t\t\t\t\t\t\tand lower(trim(col_name_vchr)) = lower(trim(?))";
            }
            else if (l_bytCurrentDatabase_Selector == (byte)enumDatabase_Selector.bytDB2)
            {
                strSQL = "update t_aid_table_sequence_id\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tset max_sequence_id_chr = cast( (cast(max_sequence_id_chr as int)) + 1 as char(30)) \r\n" +
                    "\t\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ?\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t";
                //提取当前新ID	
                strSQL1 = "select max_sequence_id_chr \r\n" +
                    "\t\t\t\t\t\t\t\t\tfrom t_aid_table_sequence_id \r\n" +
                    "\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ? \r\n" +
                    "\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?";
            }
            else
            {
                //调整当前新ID
                strSQL = "update t_aid_table_sequence_id set max_sequence_id_chr = max(cast(max_sequence_id_chr as int))+1 where table_name_vchr = ? and col_name_vchr = ? ";
                //提取当前新ID
                strSQL1 = "select max_sequence_id_chr  from t_aid_table_sequence_id where table_name_vchr = ? and col_name_vchr = ?";
            }

            //第1个参数对应生成SQL语句中的参数；
            System.Data.IDataParameter[] Params1 = null;
            CreateDatabaseParameter(2, out Params1);
            Params1[0].Value = p_strTableName;
            Params1[1].Value = p_strColumnName;

            long lngRes = 0;
            long lngRecordsAffected = 0;
            // Return codes follow the string overload: -1 for no counter row, 0 for a failed
            // update.
            lngRes = lngExecuteParameterSQL(strSQL, ref lngRecordsAffected, Params1);
            // 生成SQL调用失败，返回未知错误码.
            if (lngRes == 1 && lngRecordsAffected == 0)
            {
                return -1;
            }

            if (lngRes == 0)
            {
                return 0;
            }

            //基数据量
            //数据库中需要有如下字段：table_name_vchr
            //						   col_name_vchr
            //						   max_sequence_id_chr
            //这些字段中存储的内容相当于配置表中ID求取时定义的字段
            //这个表将记录每一个产生过ID的表的ID计数。	

            //第1个参数对应生成SQL语句中的参数；
            System.Data.IDataParameter[] Params2 = null;
            CreateDatabaseParameter(2, out Params2);
            Params2[0].Value = p_strTableName;
            Params2[1].Value = p_strColumnName;

            DataTable dt = null;
            lngRes = 0;
            // The read uses a separate parameter array filled with the same raw names.
            lngRes = lngGetDataTableWithParameters(strSQL1, ref dt, Params2);

            // 执行SQL失败，返回未知错误码.
            if (lngRes != 1 || dt == null)
            {
                throw new Exception();
            }


            if (dt.Rows.Count > 0)
            {
                // Trim removes padding such as the blanks DB2's char(30) cast leaves; int.Parse
                // then throws for non-digits or values outside int range.
                p_intNewID = int.Parse(dt.Rows[0]["max_sequence_id_chr"].ToString().Trim());
            }
            else
            {
                throw new Exception();
            }

            // 执行配置正常，返回1.
            return 1;
        }

		/// <summary>
		/// Generate the maximum new ID.
		/// </summary>
		/// <param name="p_strTableName">the table name</param>
		/// <param name="p_strColumnName">the primary key column name</param>
		/// <param name="p_intCount">stride between two IDs</param>
		/// <param name="p_strNewID">the out value which is the new maximum ID</param>
		/// <returns></returns>

		public long m_lngGenerateNewID(string p_strTableName, string p_strColumnName, int p_intCount, out string p_strNewID)
		{
			// Block allocation: advances the counter by p_intCount in one update and returns the
			// first ID of the reserved block, padded to the stored width. Only Oracle and DB2
			// statements are built. For any other provider both statements stay empty, the helpers
			// return -1, and the read step throws.
			p_strNewID = null;

			string strSQL = "";
			string strSQL1 = "";
			byte l_bytCurrentDatabase_Selector = this.m_bytCurrentDatabase_Selector();

			// p_intCount is concatenated into the SQL text as a number, not bound as a parameter.
			if (l_bytCurrentDatabase_Selector==(byte)enumDatabase_Selector.bytOracle)
			{
				// 新的一组ID区间是当前的sequence值加上步长的和，突出了批量ID生成的优势.
				//标准新ID生成函数，作为参照。
				//以数据库表T_AID_TABLE_SEQUENCE_ID作为幕后ID计数器,要做到配置表加载后会自动到数据库表内作一个Record的添加。
				//DataSet的一些属性值要设置好,CaseSensitive=true,EnforceConstraints=true.
				//注意：1. 要防止刷空数据库表里的ID栏后造成ID产生出错.
				//	    2. 要注意配置表里原设计者设计的ID长度和已经生成的ID长度.(常见的ID长度9101000001)
				//*************************************************************			
				//调整当前新ID
				strSQL = "update t_aid_table_sequence_id\r\n" +
					"\t\t\t\t\t\t\t\t\t\tset max_sequence_id_chr = lpad(to_char(to_number (max_sequence_id_chr) + "+p_intCount+" ),length(max_sequence_id_chr),'0')\r\n" +
					"\t\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ?\r\n" +
					"\t\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?\r\n" +
					"\t\t\t\t\t\t\t\t\t\t";
				//提取当前新ID	
				strSQL1 = "select max_sequence_id_chr \r\n" +
					"\t\t\t\t\t\t\t\t\tfrom t_aid_table_sequence_id \r\n" +
					"\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ? \r\n" +
					"\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?";
			}
            else if (l_bytCurrentDatabase_Selector == (byte)enumDatabase_Selector.bytDB2)
            {
                //标准新ID生成函数，作为参照。
                //以数据库表T_AID_TABLE_SEQUENCE_ID作为幕后ID计数器,要做到配置表加载后会自动到数据库表内作一个Record的添加。
                //DataSet的一些属性值要设置好,CaseSensitive=true,EnforceConstraints=true.
                //注意：1. 要防止刷空数据库表里的ID栏后造成ID产生出错.
                //	    2. 要注意配置表里原设计者设计的ID长度和已经生成的ID长度.(常见的ID长度9101000001)
                //*************************************************************			
                //调整当前新ID
                strSQL = "update t_aid_table_sequence_id\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tset max_sequence_id_chr = cast( (cast(max_sequence_id_chr as int)) + " + p_intCount + " as char(30)) \r\n" +
                    "\t\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ?\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?";
                //提取当前新ID	
                strSQL1 = "select max_sequence_id_chr \r\n" +
                    "\t\t\t\t\t\t\t\t\tfrom t_aid_table_sequence_id \r\n" +
                    "\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ? \r\n" +
                    "\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?";
            }
			//第1个参数对应生成SQL语句中的参数；
			System.Data.IDataParameter[] Params1 = null;
			// The parameter type follows the current provider through CreateDatabaseParameter.
			CreateDatabaseParameter( 2, out Params1);
			Params1[0].Value = p_strTableName.Trim().ToLower();
			Params1[1].Value = p_strColumnName.Trim().ToLower();

			long lngRes = 0;
			long lngRecordsAffected = 0;
			// A result of -1 from an empty statement passes both checks below and continues to the
			// read.
			lngRes = this.lngExecuteParameterSQL( strSQL, ref lngRecordsAffected ,Params1);
			// 生成SQL调用失败，返回未知错误码.
			if(lngRes == 1 && lngRecordsAffected == 0)
			{
				return -1;
			}

			if(lngRes == 0)
			{
				return 0;
			}

			// 基数据量
			//数据库中需要有如下字段：table_name_vchr
			//				             col_name_vchr
			//						   max_sequence_id_chr
			//这些字段中存储的内容相当于配置表中ID求取时定义的字段
			//这个表将记录每一个产生过ID的表的ID计数.
			System.Data.IDataParameter[] Params2 = null;
			//第1个参数对应生成SQL语句中的参数；
			CreateDatabaseParameter( 2, out Params2);
			Params2[0].Value = p_strTableName.Trim().ToLower();
			Params2[1].Value = p_strColumnName.Trim().ToLower();
		
			DataTable dt = null;
			lngRes = 0;
			// The read returns the counter after the block was added, that is, the block's last
			// ID.
			lngRes = lngGetDataTableWithParameters( strSQL1, ref dt ,Params2);
			// 执行SQL失败，返回未知错误码.
			if(lngRes != 1 || dt==null)	
			{
				throw new Exception();
			}

			if( dt.Rows.Count > 0)
			{
				string strOldID = dt.Rows[0]["max_sequence_id_chr"].ToString().Trim();
				// Example: stored '000120' and p_intCount 5; the update writes '000125', and maxID
				// = 125 - 5 + 1 = 121, so the caller owns 121 through 125.
				int maxID =int.Parse(strOldID) - p_intCount + 1;
				// Padding uses the length read back, so the first ID has the counter's width; a
				// longer number is not cut.
				p_strNewID = maxID.ToString().PadLeft(strOldID.Length,'0');
			}
			else
			{
				throw new Exception();					
			}
				
			// 执行配置正常，返回1.
			return 1;
		}

        /// <summary>
        /// 获取新Int型流水号
        /// </summary>
        /// <param name="p_strTableName"></param>
        /// <param name="p_strColumnName"></param>
        /// <param name="p_intCount"></param>
        /// <param name="p_intNewID"></param>
        /// <returns></returns>
        public long m_lngGenerateNewID(string p_strTableName, string p_strColumnName, int p_intCount, out int p_intNewID)
        {
            // Int block allocation with one statement pair for every provider; the to_number call
            // in the update is Oracle syntax. Names are lowered in C# but not trimmed, and
            // p_intCount is concatenated into the text.
            p_intNewID = 0;

            string strSQL = "update t_aid_table_sequence_id\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tset max_sequence_id_chr = to_number (max_sequence_id_chr) + " + p_intCount
                    + " where lower(table_name_vchr) = ?\r\n" +
                    "\t\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?\r\n" +
                    "\t\t\t\t\t\t\t\t\t\t";
            //提取当前新ID	
           string strSQL1 = "select max_sequence_id_chr \r\n" +
                    "\t\t\t\t\t\t\t\t\tfrom t_aid_table_sequence_id \r\n" +
                    "\t\t\t\t\t\t\t\t\twhere lower(table_name_vchr) = ? \r\n" +
                    "\t\t\t\t\t\t\t\t\tand lower(col_name_vchr) = ?";
            
            //第1个参数对应生成SQL语句中的参数；
            System.Data.IDataParameter[] Params1 = null;
            CreateDatabaseParameter(2, out Params1);
            Params1[0].Value = p_strTableName.ToLower();
            Params1[1].Value = p_strColumnName.ToLower();

            long lngRes = 0;
            long lngRecordsAffected = 0;
            lngRes = lngExecuteParameterSQL(strSQL, ref lngRecordsAffected, Params1);
            // 生成SQL调用失败，返回未知错误码.
            if (lngRes == 1 && lngRecordsAffected == 0)
            {
                return -1;
            }

            if (lngRes == 0)
            {
                return 0;
            }


            System.Data.IDataParameter[] Params2 = null;
            //第1个参数对应生成SQL语句中的参数；
            CreateDatabaseParameter(2, out Params2);
            Params2[0].Value = p_strTableName.ToLower();
            Params2[1].Value = p_strColumnName.ToLower();

            DataTable dt = null;
            lngRes = 0;
            lngRes = lngGetDataTableWithParameters(strSQL1, ref dt, Params2);
            // 执行SQL失败，返回未知错误码.
            if (lngRes != 1 || dt == null)
            {
                throw new Exception();
            }

            if (dt.Rows.Count > 0)
            {
                // Reads the value by column ordinal rather than by name.
                p_intNewID = int.Parse(dt.Rows[0][0].ToString().Trim());
                // Turns the block's last ID into its first: after raising 120 by 5 the row holds
                // 125, and 125 - 5 + 1 = 121 is returned.
                p_intNewID = p_intNewID - p_intCount + 1;
            }
            else
            {
                throw new Exception();
            }

            // 执行配置正常，返回1.
            return 1;
        }

        /// <summary>
        /// 将拼入SQL语句的字符串值中的单引号转义
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private static string m_strEscapeSqlValue(string p_strValue)
        {
            // Doubles single quotes, so it's becomes it''s inside a quoted literal; null stays
            // null, which concatenates as empty text.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

		/// <summary>
		/// lngSQLQueryByParam
		/// </summary>
		/// <param name="strSQL">base SQL</param>
		/// <param name="p_objSQLParamVO">parameter</param>
		/// <param name="objResult_DB_Table">result table</param>
		/// <returns></returns>
		public long lngSQLQueryByParam( string strSQL , clsSQLParamVO[] p_objSQLParamVO , ref DataTable objResult_DB_Table )
		{
			// Each VO appends ' AND alias.field' followed by its operator and value. Quoted values
			// get their quotes doubled, and unquoted ones are inserted as given. Example: alias t,
			// field name, operator '=' and quoted value a'b give " AND t.name='a''b'", so the base
			// SQL must already end in a WHERE clause.
			string strSQLParam = null;

			// A null or empty array leaves strSQLParam null, and concatenating null adds nothing
			// to strSQL.
			if (null != p_objSQLParamVO && p_objSQLParamVO.Length > 0)
			{
				for( int i = 0 ; i < p_objSQLParamVO.Length ; i ++)
				{
					strSQLParam = strSQLParam + " AND " + p_objSQLParamVO[i].strDB_Table_ShortName + "." + p_objSQLParamVO[i].strDB_Field_Name + p_objSQLParamVO[i].strDB_Operator ;
					
					if( true == p_objSQLParamVO[i].blnIs_Quoted )
					{
						strSQLParam = strSQLParam + "'" +  m_strEscapeSqlValue(p_objSQLParamVO[i].strDB_Field_Value) + "'";
					}
					else
					{
						strSQLParam = strSQLParam +  p_objSQLParamVO[i].strDB_Field_Value;	
					}
				}
			}

			strSQL = strSQL + strSQLParam;

			// Runs on a new instance with default settings, so this instance's target and provider
			// override are not applied to the query.
			clsHRPTableService objService = new clsHRPTableService();

			return objService.lngGetDataTableWithoutParameters( strSQL , ref objResult_DB_Table );
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="p_strTableName"></param>
		/// <param name="p_strFieldName"></param>
		/// <returns></returns>
		public string m_strGetNewID(string p_strTableName,string p_strFieldName)
		{
			// Next ID from MAX of the column plus one, formatted with as many zero digits as the
			// result column's MaxLength. Table and field names go into the SQL as given.
			string sql = "SELECT MAX("+p_strFieldName+") FROM "+p_strTableName;
			DataTable dt = new DataTable();
			long res = DoGetDataTable(sql,ref dt);
			// MaxLength is whatever the data service sets on the MAX column; DataColumn uses -1
			// when it is unknown, and PadLeft throws for a negative width.
			int vLen = dt.Columns[0].MaxLength;
			string vStrFormat = null;
			vStrFormat = "".PadLeft(vLen,'0');
			if(res > 0 && dt.Rows.Count!= 0 && dt.Rows[0][0].ToString() != "")
			{	
				// Example: MaxLength 6 and MAX '000041' give 41 + 1 = 42, then '000042'. An empty
				// table returns DBNull, whose text is empty, so the all-zero format itself is
				// returned as the first ID.
				return (int.Parse(dt.Rows[0][0].ToString())+1).ToString(vStrFormat);
			}
			else
			{	
				return vStrFormat;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="p_strTableName"></param>
		/// <param name="p_strFieldName"></param>
		/// <param name="intLen"></param>
		/// <returns></returns>
		public string m_strGetNewID(string p_strTableName,string p_strFieldName,int intLen)
		{
			string sql = "SELECT MAX("+p_strFieldName+") FROM "+p_strTableName;
			DataTable dt = new DataTable();
			long res = DoGetDataTable(sql,ref dt);
			string vStrFormat = null;
			vStrFormat = "".PadLeft(intLen,'0');
			if(res > 0 && dt.Rows.Count!= 0 && dt.Rows[0][0].ToString() != "")
			{	
				// Example: intLen 4 and MAX 9 give '0010'; a value wider than intLen is printed in
				// full because the zero format does not truncate.
				return (int.Parse(dt.Rows[0][0].ToString())+1).ToString(vStrFormat);
			}
			else
			{	
				return vStrFormat;
			}
		}
		/// <summary>
		/// 非查询类操作，如：insert,update,delete 
		/// </summary>
		/// <param name="strSQLCommand">SQL command</param>
		/// <returns>success:1, fail:0 or -1</returns>
		public long DoExcute(string strSQLCommand)
		{
			//参数检查
			if(strSQLCommand == null || strSQLCommand == "")	return -1;
			//获得数据库连接
			string ConnDesc = this.GetDBConnDesc();
			//获得数据库访问的Service对象
			IDataService _objDataService = GetDataServ();

			//执行SQL
			long lngRecordsAffected = 0;
			// Connection string and service are resolved on every call, so a change of provider or
			// target between calls takes effect at once.
			return _objDataService.lngExecuteSQL(strSQLCommand,ConnDesc, ref lngRecordsAffected);
		}
        /// <summary>
        /// 非查询类操作，如：insert,update,delete 
        /// </summary>
        /// <param name="strSQLCommand">SQL command</param>
        /// <returns>success:1, fail:0 or -1</returns>
        public long DoExcuteForDelete(string strSQLCommand,  ref long aff)
        {
            //参数检查
            if (strSQLCommand == null || strSQLCommand == "") return -1;
            //获得数据库连接
            string ConnDesc = this.GetDBConnDesc();
            //获得数据库访问的Service对象
            IDataService _objDataService = GetDataServ();

            //执行SQL
            
            return _objDataService.lngExecuteSQL(strSQLCommand, ConnDesc, ref aff);
        }
		/// <summary>
		/// fill the result table
		/// </summary>
		/// <param name="strSQLCommand">SQL command</param>
		/// <param name="dtResult">result table</param>
		/// <returns></returns>
        public long DoGetDataTable(string strSQLCommand, ref DataTable dtResult)
		{
			//参数检查
            if (strSQLCommand == null || strSQLCommand == "") return -1;
		
			//获得数据库连接
			string ConnDesc = this.GetDBConnDesc();
			//获得数据库访问的Service对象
			IDataService _objDataService = GetDataServ();

			// 执行SQL
			return _objDataService.lngGetDataTable(strSQLCommand, ConnDesc, true, ref dtResult);
		}
		/// <summary>
		/// 
		/// </summary>
        /// <param name="strSQLCommand"></param>
        /// <param name="dtResult"></param>
        /// <param name="Params"></param>
		/// <returns></returns>
        public long lngGetDataTableWithParameters(string strSQLCommand, ref DataTable dtResult, params IDataParameter[] Params)
		{
			//参数检查
			if(strSQLCommand == null || strSQLCommand == "")	return -1;
			//获得数据库连接
			string ConnDesc = this.GetDBConnDesc();
			//获得数据库访问的Service对象
			IDataService _objDataService = GetDataServ();
            //执行SQL
            long lngRes = _objDataService.lngGetDataTableWithParameters(strSQLCommand, ConnDesc, true, ref dtResult, Params);

            return lngRes;
		}

        /// <summary>
        /// 使用存储过程返回DataTable
        /// </summary>
        /// <param name="strProcName"></param>
        /// <param name="dtlData"></param>
        /// <returns></returns>
        public long m_lngGetDataTableFromProc(string strProcName, ref DataTable dtlData)
        {
            // Null and empty names both return -1 before any connection work.
            if (string.IsNullOrEmpty(strProcName))
            {
                return -1;
            }
            //获得数据库连接
            string ConnDesc = this.GetDBConnDesc();
            //获得数据库访问的Service对象
            IDataService _objDataService = GetDataServ();

            // The service takes the connection string before the procedure name, the reverse of
            // the SQL methods.
            long lngRes = _objDataService.m_lngGetDataTableFromProc(ConnDesc, strProcName, ref dtlData);

            return lngRes;
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="strSQLCommand"></param>
		/// <param name="dtResult"></param>
		/// <returns></returns>
		public long lngGetDataTableWithoutParameters( string strSQLCommand, ref DataTable dtResult)
		{
			//参数检查
			if(strSQLCommand == null || strSQLCommand == "")	return -1;
			//获得数据库连接
			string ConnDesc = this.GetDBConnDesc();
			//获得数据库访问的Service对象
			IDataService _objDataService = GetDataServ();
			
			//执行SQL
			long lngRes = _objDataService.lngGetDataTable(strSQLCommand, ConnDesc, true, ref dtResult);

			return lngRes;
		}
		/// <summary>
		/// 执行带参数的SQL语句
		/// </summary>
		/// <param name="strSQLCommand"></param>
		/// <param name="lngRecordsAffected"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		public long lngExecuteParameterSQL(string strSQLCommand, ref long lngRecordsAffected, params IDataParameter[] Params)
		{
			// Returns -1 for an empty command before touching the parameters.
			if (strSQLCommand == null || strSQLCommand == "") return -1;

			//参数类型dataparameter参数没有value的时候改成dbnull形式，否则出错DataParameter() invalid parameter
			for (int i = 0; i < Params.Length; i++)
			{
				// Null values become DBNull.Value in the caller's own parameter objects, so the
				// caller sees the change after the call.
				if (Params[i].Value == null)
				{
					Params[i].Value = DBNull.Value;
				}
			}
			string ConnDesc = this.GetDBConnDesc();
			IDataService _objDataService = GetDataServ();


			return _objDataService.lngExecuteParameterSQL(strSQLCommand, ConnDesc, ref lngRecordsAffected, Params);

		}


        //提供匹配任意类型DataParameter参数的弹性函数
        public long lngExecuteParameterProc(string strSQLCommand, clsSQLParamDefinitionVO[] Params)
        {
            // -1 stays the result for an empty command and for providers with no case here, such
            // as DB2.
            long lngRes = -1;

            // Params.Length is read before the command check, so Params must not be null.
            int length = Params.Length;

            if (strSQLCommand == null || strSQLCommand == "")
                return lngRes;

            for (int i = 0; i < length; i++)
            {
                if (Params[i].objParameter_Value == null)
                {
                    Params[i].objParameter_Value = DBNull.Value;
                }
            }

            string ConnDesc = this.GetDBConnDesc();
            IDataService _objDataService = GetDataServ();



            switch (this.m_bytCurrentDatabase_Selector())
            {
                // ODBC and SQL Server report 0 without executing anything.
                case (byte)enumDatabase_Selector.bytODBC:
                    {
                        lngRes = 0;

                        break;
                    }
                case (byte)enumDatabase_Selector.bytOracle:
                    {
                        OracleParameter[] Params1 = new OracleParameter[length];

                        for (int i = 0; i < length; i++)
                        {
                            Params1[i] = new OracleParameter();
                            Params1[i].ParameterName = Params[i].strParameter_Name;
                            Params1[i].Value = Params[i].objParameter_Value;
                            // Type and direction are parsed from enum member names held as
                            // strings; Enum.Parse is case-sensitive here, so 'Varchar2' parses
                            // while 'varchar2' throws ArgumentException.
                            Params1[i].OracleDbType = (OracleDbType)Enum.Parse(typeof(OracleDbType), Params[i].strParameter_Type);
                            Params1[i].Size = Params[i].intParameter_Size;
                            Params1[i].Direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), Params[i].strParameter_Direction);
                        }

                        // The Oracle parameters carry size and direction, so output parameters can
                        // be filled by the procedure.
                        lngRes = _objDataService.lngExecuteParameterProc(strSQLCommand, ConnDesc, Params1);

                        for (int i = 0; i < length; i++)
                        {
                            // Copying values back lets output and input-output results reach the
                            // caller's VOs.
                            Params[i].objParameter_Value = Params1[i].Value;
                        }

                        break;
                    }
                case (byte)enumDatabase_Selector.bytSQL_Server:
                    {
                        lngRes = 0;
                        break;
                    }
            }


            return lngRes;
        }
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strSQLCommand"></param>
		/// <param name="strRootName"></param>
		/// <param name="strElementName"></param>
		/// <param name="strXmlResult"></param>
		/// <returns></returns>
		public long XmlOutQuery(string strSQLCommand,string strRootName,string strElementName,out string strXmlResult)
		{
			strXmlResult = null;
		
			//参数检查
			if(strSQLCommand == null || strSQLCommand == "")	return -1;
		
			DataTable objDataTable = new DataTable();
			long lngRes = this.DoGetDataTable(strSQLCommand,ref objDataTable);

			// Any nonzero result, including negative failure codes from the service, triggers
			// conversion; 0 leaves strXmlResult null.
			if( lngRes != 0 )
			{
				// The caller's root and element names shape the XML produced from the table.
				strXmlResult = new com.obsania.Utility.clsXML_SQL_Converter().DataTable2Xml(objDataTable,strRootName,strElementName);
			}

			return lngRes;
		}

        public long add_new_record(string strTableName, string strFieldXML)
        {
            if (strTableName == null || strTableName == "" || strFieldXML == null || strFieldXML == "")
                return -1;

            // XML2Insert builds the INSERT; a null result means the XML could not be converted and
            // yields -1.
            string strSQL = new clsXML_SQL_Converter().XML2Insert(strTableName, strFieldXML);

            if (strSQL == null)
                return -1;

            // Checks the static default provider, not this instance's override.
            if (bytDatabase_Selector == (byte)clsHRPTableService.enumDatabase_Selector.bytDB2)
            {
                // Under DB2 every quoted '0' and '1' literal in the statement becomes a bare
                // number.
                strSQL = strSQL.Replace("'0'", "0");
                strSQL = strSQL.Replace("'1'", "1");
            }

            return DoExcute(strSQL);
        }
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strFieldXML"></param>
		/// <param name="strCardNo"></param>
		/// <returns></returns>
		public long add_new_Patient(string strFieldXML,out string strCardNo)
		{
			if(strFieldXML == null || strFieldXML == "")
			{
				strCardNo = null;
				return -1;
			}
			// The new PatientID is generated from MAX(PatientID) + 1 before the insert; a null ID
			// returns -2 and nothing is inserted.
			strCardNo = this.Generate_Patient_id();
            
			if(strCardNo == null)	return -2;
			
			StringBuilder objSQL = new StringBuilder(strFieldXML);

			// Inserts the attribute right after the first space, that is, after the element name.
			// Example: <row Name='a'/> has its first space at index 4, giving <row
			// PatientID='0000123' Name='a'/>. XML with no space gives -1, and Insert throws.
			int xh=strFieldXML.IndexOf(" ");
			objSQL.Insert(xh," PatientID='"+strCardNo+"'");
			strFieldXML = objSQL.ToString();
			// The target table name is fixed in code.
			long intRes = this.add_new_record("PatientBaseInfo",strFieldXML);
			// Any non-positive result clears the returned card number, so callers get no ID for a
			// record that was not stored.
			if(intRes<=0) strCardNo = null;
			return intRes;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strTableName"></param>
		/// <param name="strFieldXML"></param>
		/// <param name="strWhereField"></param>
		/// <returns></returns>
		public long modify_record(string strTableName,string strFieldXML,params string[] strWhereField)
		{
			//参数检查

			if(strTableName == null || strTableName == "" || strFieldXML == null || strFieldXML == "")	
				return -1;

			//获得数据库操作的SQL语句

			string strSQL = new clsXML_SQL_Converter().XML2Update(strTableName,strFieldXML,strWhereField);

			// XML2Update receives the where-field names; a null statement returns -1 without
			// executing.
			if(strSQL == null)	
				return -1;

			// EXCUTE SQL
			return DoExcute(strSQL);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strSQLWithStampField"></param>
		/// <param name="strStampFieldName"></param>
		/// <param name="strStampValue"></param>
		/// <param name="strTableName"></param>
		/// <param name="strFieldXML"></param>
		/// <param name="strWhereField"></param>
		/// <returns></returns>
		public long lngModifyWithCheck(string strSQLWithStampField, string strStampFieldName, string strStampValue, string strTableName, string strFieldXML, params string[] strWhereField)
		{
			//参数检查
			
			if(strTableName == null || strTableName == "" || strFieldXML == null || strFieldXML == "")	
				return -1;

			// The stamp check runs first: -5 means the record changed, and no update SQL is built.
			if(this.bolRecordHasModified(strSQLWithStampField, strStampFieldName, strStampValue) == true)
				return -5;

			//获得数据库操作的SQL语句

			string strSQL = new clsXML_SQL_Converter().XML2Update(strTableName, strFieldXML, strWhereField);

			if(strSQL == null)
				return -1;

			// EXCUTE SQL
			return DoExcute(strSQL);
		}
		/// <summary>
		/// 产生新的PatientID
		/// </summary>
		/// <returns></returns>
		private string Generate_Patient_id()
		{
			DataTable dt = new DataTable();
			string strSQL = "Select MAX(PatientID) as Max_id From PatientBaseInfo";
			
			// Any nonzero result, including -1, goes on to read row 0.
			long res = this.DoGetDataTable(strSQL,ref dt);
			
			string strNewID;
			if(res != 0)
			{
				try
				{
					// An empty table gives DBNull, whose text is empty; Convert.ToInt32 then
					// throws FormatException and null is returned, so this needs at least one
					// existing row.
					int intNewID = System.Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
					strNewID = System.Convert.ToString(intNewID+1);
				}
				catch(Exception ex)
				{
					string strErr = ex.Message;
					return null;
				}

				//循环产生补0
				int iii = 7 - strNewID.Length;
			
				// Left-pads to seven digits: MAX 122 becomes 123, then '0000123'; an ID of eight
				// or more digits is returned unpadded.
				for (int i = 0;i < iii;i++)
				{
					strNewID = '0' + strNewID;
				}

				return strNewID;
			}
			else return null;
		}

		/// <summary>
		/// 检查记录是否已经被修改
		/// </summary>
		/// <param name="strSQLWithStampField">要求的SQL必须返回包含stamp字段的记录</param>
		/// <param name="strStampFieldName">数据库密集特征字段名称</param>
		/// <param name="strStampValue">数据库密集特征字段值</param>
		/// <returns>True 是，记录已经被修改; False 否，记录没有被修改</returns>
		public bool bolRecordHasModified(string strSQLWithStampField, string strStampFieldName, string strStampValue)
		{
			// The stamp arrives as a decimal string; Int64.Parse throws on anything else.
			long longStampValue = System.Int64.Parse(strStampValue);
			// Eight bytes, highest first. Example: 258 gives 00 00 00 00 00 00 01 02.
			byte[] arrbytStampValue = new byte[8] {(byte)(longStampValue>>56), (byte)(longStampValue>>48), (byte)(longStampValue>>40), (byte)(longStampValue>>32), (byte)(longStampValue>>24),(byte)(longStampValue>>16), (byte)(longStampValue>>8), ((byte)longStampValue)};

			IDataParameter objDataParameter;
				// The parameter class matches the provider; DB2 and any other selector fall to
				// OracleParameter.
				switch(this.m_bytCurrentDatabase_Selector())
				{
					case (byte)enumDatabase_Selector.bytODBC:
						objDataParameter = new OdbcParameter(strStampFieldName, arrbytStampValue);
						break;
                    case (byte)enumDatabase_Selector.bytOracle:
                        objDataParameter = new OracleParameter(strStampFieldName, arrbytStampValue);
						break;
					case (byte)enumDatabase_Selector.bytSQL_Server:
						objDataParameter = new SqlParameter(strStampFieldName, arrbytStampValue);
						break;
					default:
						objDataParameter = new OracleParameter(strStampFieldName, arrbytStampValue);
						break;
				}

			DataTable objDT = new DataTable();

			//执行SQL
			lngGetDataTableWithParameters(strSQLWithStampField, ref objDT, new IDataParameter[] {objDataParameter});

			// The query's return code is not checked; only the row count decides. The SQL is
			// expected to select the record by its stamp, so zero rows count as modified.
			if (objDT.Rows.Count < 1)
			//记录已经被更改
				return true;
			else
				return false;
		}

		/// <summary>
		/// 判断记录是否存在
		/// </summary>
		/// <param name="strTableName"></param>
		/// <param name="PatientID"></param>
		/// <param name="Date"></param>
		/// <param name="PDateOfReception"></param>
		/// <returns></returns>
		public bool bolRecordExist(string strTableName,string PatientID,string Date,string PDateOfReception)
		{
			// Only empty strings are rejected; a null PatientID or Date passes and becomes empty
			// text after escaping, and PDateOfReception is not checked at all.
			if(strTableName == "" || PatientID == "" || Date == "" )
				return false;

			// The table and date-column names go into the SQL as given; only the two values have
			// their quotes doubled.
			string strSQL = "Select * from " + strTableName + " where PatientID='" + m_strEscapeSqlValue(PatientID) + "' and " + PDateOfReception + "='" + m_strEscapeSqlValue(Date)  + "'";

			DataTable dt = new DataTable();

			DoGetDataTable(strSQL,ref dt);

			if(dt.Rows.Count < 1)
				return false;
			else
				return true;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strTableName"></param>
		/// <param name="strFieldXML"></param>
		/// <param name="strWhereField"></param>
		/// <returns></returns>
		public bool bolMulRecordExist(string strTableName,string strFieldXML,params string[] strWhereField)
		{
			if(strTableName == null || strTableName == "" || strFieldXML == null || strFieldXML == "")	
				return false;

			string strSQL = "";

			try
			{
				// Builds the WHERE from the root element's attributes whose names appear in
				// strWhereField, in attribute order. Example: <r A='1' B='2'/> with where-fields
				// {A} gives " where A='1' and".
				StringBuilder strWhere = new StringBuilder(" where");
				XmlDocument doc2 =new XmlDocument();
				doc2.LoadXml(strFieldXML);						
				XmlElement elem2 =doc2.DocumentElement;
				XmlAttributeCollection elems2=elem2.Attributes;

				foreach(XmlAttribute xa in elems2)
				{
					for(int i=0;i<strWhereField.Length;i++)
					{
						// Ordinal, case-sensitive name comparison; the inner loop stops at the
						// first match.
						if(strWhereField[i].Equals(xa.Name))
						{
							strWhere.Append(" "+xa.Name+"='"+m_strEscapeSqlValue(xa.Value)+"' and");
							break;
						}
							
					}

				}
				
				// Drops the trailing 'and', leaving " where A='1' "; this relies on at least one
				// attribute matching.
				strWhere.Remove(strWhere.Length-3,3);

			
				strSQL = "Select * from " + strTableName + strWhere.ToString();
			}
			catch(Exception e)
			{
				string cc=e.Message;
				// Malformed XML lands here and yields false without querying.
				return false;
			}

			DataTable dt = new DataTable();
			DoGetDataTable(strSQL,ref dt);

			// Any row count of one or more means the record exists; the query's return code is not
			// checked.
			if (dt.Rows.Count >= 1)
				return true;
			else 
				return false;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strTableName"></param>
		/// <param name="ValueParameter"></param>
		/// <param name="FieldParameter"></param>
		/// <returns></returns>
		public bool bolRecordExist1Parameter(string strTableName,string ValueParameter,string FieldParameter)
		{
			if(strTableName == "" || ValueParameter == "" || FieldParameter == "")
				return false;

			// The field and table names are concatenated as given; the value's quotes are doubled.
			string strSQL = "Select * from " + strTableName + " where "+ FieldParameter +"='"+ m_strEscapeSqlValue(ValueParameter) + "' ";

			DataTable dt = new DataTable();

			DoGetDataTable(strSQL,ref dt);

			if(dt.Rows.Count < 1)
				return false;
			else
				return true;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strTableName"></param>
		/// <param name="ValueParameter1"></param>
		/// <param name="FieldParameter1"></param>
		/// <param name="ValueParameter2"></param>
		/// <param name="FieldParameter2"></param>
		/// <returns></returns>
		public bool bolRecordExist2Parameter(string strTableName,string ValueParameter1,string FieldParameter1,string ValueParameter2,string FieldParameter2)
		{
			if(strTableName == "" || ValueParameter1 == "" || ValueParameter2 == "" || FieldParameter1 == "" || FieldParameter2 == "")
				return false;

			// Both conditions must hold; empty strings in any of the five arguments return false
			// before querying.
			string strSQL = "Select * from " + strTableName + " where "+ FieldParameter1 +"='"+ m_strEscapeSqlValue(ValueParameter1) + "' and "+ FieldParameter2 +"='"+ m_strEscapeSqlValue(ValueParameter2) + "' ";

			DataTable dt = new DataTable();

			DoGetDataTable(strSQL,ref dt);

			if(dt.Rows.Count < 1)
				return false;
			else
				return true;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strTableName"></param>
		/// <param name="ValueParameter1"></param>
		/// <param name="ValueParameter2"></param>
		/// <param name="ValueParameter3"></param>
		/// <param name="FieldParameter2"></param>
		/// <param name="FieldParameter3"></param>
		/// <returns></returns>
		public bool bolRecordExist3Parameter(string strTableName,string ValueParameter1,string ValueParameter2,string ValueParameter3,string FieldParameter2,string FieldParameter3)
		{
			if(strTableName == "" || ValueParameter1 == "" || ValueParameter2 == "" || FieldParameter2 == ""  || ValueParameter3 == "" || FieldParameter3 == "")
				return false;

			// The first condition always uses the PatientID column; only the other two column
			// names are supplied by the caller.
			string strSQL = "Select * from " + strTableName 
				+ " where " + "PatientID" + "='"+ m_strEscapeSqlValue(ValueParameter1) + "' and "+ FieldParameter2 +"='"+ m_strEscapeSqlValue(ValueParameter2) + "' and  "+ FieldParameter3 +"='"+ m_strEscapeSqlValue(ValueParameter3) + "'";

			DataTable dt = new DataTable();

			DoGetDataTable(strSQL,ref dt);

			if(dt.Rows.Count < 1)
				return false;
			else
				return true;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="strCommand"></param>
		/// <param name="strXMLTable"></param>
		/// <param name="rows"></param>
		/// <returns></returns>
		public long lngGetXMLTable(string strCommand, ref string strXMLTable, ref int rows)
		{
			DataTable dt = new DataTable();
			
			try
			{
				// The query's result code is ignored; only an exception from the query or the XML
				// conversion returns 0.
				DoGetDataTable(strCommand,ref dt);
				// The root 'Patient' and element 'row' are fixed in code, whatever the query
				// selects.
				strXMLTable = new clsXML_SQL_Converter().DataTable2Xml(dt,"Patient","row");
				rows = dt.Rows.Count;
			}
			catch
			{
				return 0;
			}

			return 1;				
		}

        public long lngGetXMLTableWithParameter(string strCommand, ref string strXMLTable, ref int rows, params IDataParameter[] Params)
		{
			DataTable dt = new DataTable();
			
			try
			{
                // As in lngGetXMLTable, the result code is ignored and only exceptions produce 0.
                lngGetDataTableWithParameters(strCommand, ref dt, Params);
				strXMLTable = new clsXML_SQL_Converter().DataTable2Xml(dt,"Patient","row");
				rows = dt.Rows.Count;
			}
			catch
			{
				return 0;
			}

			return 1;				
		}

        #region 成药查询 
        /// <summary>
        /// 执行写好的Query语句查询并返回数据库中XML文档与总行数rows。
        /// </summary>
        /// <param name="strCommand"></param>
        /// <param name="strXMLSet"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        public long lngGetXMLLikeQuery(string strCommand, ref string strXMLSet, ref int rows)
        {
            try
            {
                DataTable dt = new DataTable();
                // rows is reset to 0 first, so a failed query reports 0 rows and leaves strXMLSet
                // as passed in.
                rows = 0;
                long lngRes = DoGetDataTable(strCommand, ref dt);
                if (lngRes < 1)
                    return 0;
                else
                    rows = dt.Rows.Count;

                // Root 'Data' and element 'Row' are fixed in code here.
                strXMLSet = new clsXML_SQL_Converter().DataTable2Xml(dt, "Data", "Row");
            }
            catch
            {
                return 0;
            }

            return 1;
        }

        #endregion
        /// <summary>
        /// 产生新的ID
        /// </summary>
        /// <param name="intIDLength">新ID的长度</param>
        /// <param name="strIDField">ID字段</param>
        /// <param name="strIDTable">ID表名</param>
        /// <param name="strIDResult">返回的新ID</param>
        /// <returns></returns>
        public long lngGenerateID(int intIDLength, string strIDField, string strIDTable, out string strIDResult)
        {
            DataTable dt = new DataTable();
            // MAX plus one, zero-padded to intIDLength; the field and table names go into the SQL
            // as given.
            string strSQL = "Select MAX(" + strIDField + ") as Max_id From " + strIDTable;

            long res = DoGetDataTable(strSQL, ref dt);

            if (res != 0)
            {
                string strNewID;
                try
                {
                    long intNewID = 0;
                    // DBNull from an empty table keeps 0, so the first ID is 1; for example,
                    // intIDLength 6 gives '000001'.
                    if (!dt.Rows[0].ItemArray[0].Equals(DBNull.Value))
                        intNewID = System.Convert.ToInt64(dt.Rows[0].ItemArray[0].ToString());

                    // Int64 parsing allows IDs beyond int range; a non-numeric MAX throws, and the
                    // catch returns 0 with an empty result.
                    strNewID = System.Convert.ToString(intNewID + 1);
                }
                catch (Exception ex)
                {
                    string strErr = ex.Message;
                    strIDResult = "";
                    return 0;
                }

                //循环产生补0
                int iii = intIDLength - strNewID.Length;

                // Padding only adds zeros; an ID already longer than intIDLength is returned in
                // full.
                for (int i = 0; i < iii; i++)
                {
                    strNewID = '0' + strNewID;
                }

                strIDResult = strNewID;
                return 1;

            }
            else
            {
                // Only a result of exactly 0 lands here; negative codes take the first branch and
                // read row 0.
                strIDResult = "";
                return 0;
            }
        }

		/// <summary>
		/// 生成新的ID号码
		/// </summary>
		/// <param name="strIDField">数字ID字段</param>
		/// <param name="strIDTable">要查询的表名</param>
		/// <returns>新ID号码，-1：失败</returns>
		public int intGetNewNumericID(string strIDField, string strIDTable)
		{
			DataTable dt = new DataTable();
			string strSQL = "SELECT MAX(" + strIDField + ") AS MAX_ID FROM " + strIDTable;
			int intResult = 0;
			long lngRes = DoGetDataTable(strSQL, ref dt);

			if(lngRes != 0)
			{
				try
				{
					// The increment sits inside the DBNull check, so an empty table returns 0
					// rather than 1; a query result of 0 also returns 0.
					if (!dt.Rows[0].ItemArray[0].Equals(DBNull.Value))
						intResult = System.Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString()) + 1;
				}
				catch(Exception e)
				{
					// Conversion failures are logged through clsLogText and reported as -1.
					clsLogText objLogText = new clsLogText();
					bool res = objLogText.LogError(e);
					intResult = -1;
				}
			}
			
			return intResult;
		}


		/// <summary>
		/// 初始化一定数量的sqlparameter.附始值为DBNull.Value.
		/// </summary>
		/// <param name="intParameterNum">要初始化的SqlParameter个数</param>
		/// <returns></returns>
		public void CreateDatabaseParameter( int intParameterNum, out IDataParameter[] objDPArr)
		{
			// Creates provider-specific parameter objects with their default values, as the ID
			// generators use them. For Sybase or any unlisted selector the array stays null.
			objDPArr = null;
			switch((this.m_bytCurrentDatabase_Selector()))
			{
                case (byte)enumDatabase_Selector.bytODBC:
					{
						objDPArr = new OdbcParameter[intParameterNum];
						for(int i=0; i<intParameterNum; i++)
							objDPArr[i] = new OdbcParameter(); 
					} 
					break;
				case (byte)enumDatabase_Selector.bytOracle:
					{
						objDPArr = new OracleParameter[intParameterNum];
						for(int i=0; i<intParameterNum; i++)
							objDPArr[i] = new OracleParameter();
					}
					break;
				case (byte)enumDatabase_Selector.bytSQL_Server:
					{
						objDPArr = new SqlParameter[intParameterNum];
						for(int i=0; i<intParameterNum; i++)
							objDPArr[i] = new SqlParameter();

					}
					break;
                case (byte)enumDatabase_Selector.bytDB2:
                    {
                        // DB2 parameters come from the DB2 data provider, referenced by full name.
                        objDPArr = new IBM.Data.DB2.DB2Parameter[intParameterNum];
                        for (int i = 0; i < intParameterNum; i++)
                            objDPArr[i] = new IBM.Data.DB2.DB2Parameter();
                    }
                    break;
			}
		}


		/// <summary>
		/// 提供一个全参数的wrapper ，所有代码改成显式的发送parameter array.
		/// </summary>
		/// <param name="strSQLCommand"></param>
		/// <param name="lngRecordsAffected"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		public long lngExecuteParameterSQL(string strSQLCommand, ref long lngRecordsAffected, clsSQLParamDefinitionVO[] Params)	
		{
			// -1 is returned for an empty command and for providers without a case, DB2 included.
			long lngRes = -1;
			// Params must be non-null, because its length is read before the command check.
			int length = Params.Length;
		
			if(strSQLCommand == null || strSQLCommand == "")
				return lngRes;

			for(int i=0; i< length; i++)
			{
				if(Params[i].objParameter_Value == null)
				{
					Params[i].objParameter_Value = DBNull.Value;
				}
			}

			string ConnDesc = this.GetDBConnDesc();
			IDataService _objDataService = GetDataServ();
			switch(this.m_bytCurrentDatabase_Selector())
			{
                case (byte)enumDatabase_Selector.bytODBC:
					{
						OdbcParameter[ ] Params1 = new OdbcParameter[length];

						for(int i=0;i<length;i++)
						{
							Params1[i] = new OdbcParameter();
							Params1[i].ParameterName = Params[i].strParameter_Name;
							Params1[i].Value = Params[i].objParameter_Value;
							// strParameter_Type must name an OdbcType member exactly, for example
							// 'VarChar', or Enum.Parse throws; the Oracle and SQL Server branches
							// parse OracleDbType and SqlDbType the same way.
							Params1[i].OdbcType = (OdbcType)Enum.Parse(typeof(OdbcType),Params[i].strParameter_Type);
						}
				
						lngRes = _objDataService.lngExecuteParameterSQL( strSQLCommand,ConnDesc, ref lngRecordsAffected , Params1 );

						break;
					}
				case (byte)enumDatabase_Selector.bytOracle:
					{
						OracleParameter[ ] Params1 = new OracleParameter[length];

						for(int i=0;i<length;i++)
						{
							Params1[i] = new OracleParameter();
							Params1[i].ParameterName = Params[i].strParameter_Name;
							Params1[i].Value = Params[i].objParameter_Value;
							Params1[i].OracleDbType = (OracleDbType)Enum.Parse(typeof(OracleDbType),Params[i].strParameter_Type);
						}
				
						// Unlike lngExecuteParameterProc, only name, value and type are copied, so
						// size and direction keep the provider defaults and no values are copied
						// back.
						lngRes = _objDataService.lngExecuteParameterSQL( strSQLCommand,ConnDesc, ref lngRecordsAffected , Params1 );

						break;
					}
				case (byte)enumDatabase_Selector.bytSQL_Server:
					{
						SqlParameter[ ] Params1 = new SqlParameter[length];

						for(int i=0;i<length;i++)
						{
							Params1[i] = new SqlParameter();
							Params1[i].ParameterName = Params[i].strParameter_Name;
							Params1[i].Value = Params[i].objParameter_Value;
							Params1[i].SqlDbType = (SqlDbType)Enum.Parse(typeof(SqlDbType),Params[i].strParameter_Type);
						}

						// lngRecordsAffected is filled by the service for every provider branch.
						lngRes = _objDataService.lngExecuteParameterSQL( strSQLCommand,ConnDesc, ref lngRecordsAffected , Params1 );

						break;
					}

			}
				
			return lngRes;
		}
		/// <summary>
		/// query data by fuzzy criteria
		/// </summary>
		/// <param name="p_strFuzzyTableName">table name</param>
		/// <param name="p_strFuzzyField">fuzzy field</param>
		/// <param name="p_strFuzzyValue">fuzzy criteria</param>
		/// <param name="p_strOrderByField">order by field</param>
		/// <param name="p_blnDesc">descending mode</param>
		/// <param name="dtbResult">result</param>
		/// <returns></returns>
		public long lngGetDataTableWithFuzzyCriteria( string p_strFuzzyTableName, 
													  string p_strFuzzyField, 
													  string p_strFuzzyValue, 
													  string p_strOrderByField, 
													  bool p_blnDesc,		  
													  out DataTable dtbResult )
		{
			// Prefix match: the value ab gives LIKE 'ab%'. Quotes in the value are doubled, but %
			// and _ in it still act as wildcards; table, field and order-by names are inserted as
			// given.
			string strSQL = "SELECT T1.* FROM " + 
							p_strFuzzyTableName + 
							" T1 WHERE T1." + 
							p_strFuzzyField + 
							" LIKE '" + 
							m_strEscapeSqlValue(p_strFuzzyValue) + 
							"%' ORDER BY " + 
							p_strOrderByField;
			
			if( true == p_blnDesc )
			{
				// DESC is appended after the single order-by field.
				strSQL += " DESC";
			}

			// An out parameter must be assigned before it is passed by ref to the query.
			dtbResult = null;

			return lngGetDataTableWithoutParameters( strSQL, ref dtbResult );
		}

		/// <summary>
		/// 执行存储过程
		/// 
		/// 调用范例：
		/// IDataService objDs = new clsDataService_SQLServer();
		/// System.Data.IDataParameter[] arrParams={
		/// 	new SqlParameter("@abc", System.Data.SqlDbType.VarChar,5,System.Data.ParameterDirection.Input,false, 0, 0, null, System.Data.DataRowVersion.Current,"abc"),
		/// 	new SqlParameter("@ghi", System.Data.SqlDbType.VarChar,5,System.Data.ParameterDirection.Output,false, 0, 0, null, System.Data.DataRowVersion.Current,"Value")};
		/// objDs.lngExecuteProc(connDesc,"uuu",arrParams);
		/// </summary>
		/// <param name="strProcName">存储过程名称</param>
		/// <param name="arrParams">存储过程参数</param>
		/// <returns>0表示：正常，非0表示：错误</returns>
		public long lngExecuteProc(string strProcName, IDataParameter[] arrParams)
		{
			//参数检查
			if(strProcName == null || strProcName == "")
				return -1;
			
			//获取链接字符串
			string ConnDesc = this.GetDBConnDesc();

			//获取数据库Service对象
			IDataService _objDataService = GetDataServ();

				if(_objDataService==null)
					return 0;

                // The service's code is returned unchanged to the caller.
                long lo = _objDataService.lngExecuteProc(ConnDesc, strProcName, arrParams);

                return lo;			
		}

		/// <summary>
		/// 创建数据库参数
		/// </summary>
		/// <param name="p_strFieldName"></param>
		/// <param name="p_strDbType"></param>
		/// <param name="intSize"></param>
		/// <param name="objParam"></param>
		public void m_mthCreateParameterWithDbType(string p_strFieldName, string p_strDbType, int intSize, out IDataParameter objParam)
		{
			objParam = null;
			// Only 'DATETIME', compared case-insensitively, changes the type; any other
			// p_strDbType gives a string type. intSize is used only for ODBC and only when not -1,
			// and DB2 or other selectors leave objParam null.
			switch(this.m_bytCurrentDatabase_Selector())
			{
				case (byte)enumDatabase_Selector.bytODBC:
					OdbcType objOdbcType = OdbcType.VarChar;
					switch(p_strDbType.ToUpper()){
						case "DATETIME":
							objOdbcType = OdbcType.DateTime;
							break;
					}
					if(intSize == -1)
						objParam = new OdbcParameter(p_strFieldName, objOdbcType);
					else
						objParam = new OdbcParameter(p_strFieldName, objOdbcType, intSize);
					break;
				case (byte)enumDatabase_Selector.bytOracle:
					OracleDbType objOracleDbType = OracleDbType.Varchar2;
					switch(p_strDbType.ToUpper()){
						case "DATETIME":
							objOracleDbType = OracleDbType.Date;
							break;
					}
					objParam = new OracleParameter(p_strFieldName, objOracleDbType);
					break;
				case (byte)enumDatabase_Selector.bytSQL_Server:
					SqlDbType objSqlDbType = SqlDbType.VarChar;
					switch(p_strDbType.ToUpper()){
						case "DATETIME":
							objSqlDbType = SqlDbType.DateTime;
							break;
					}
					objParam = new SqlParameter(p_strFieldName, objSqlDbType);
					break;
			}
		}


		/// <summary>
		/// 当前系统请求建立日志文件的实际设置
		/// </summary>
		/// <param name="p_strCheckID">取设置的编码值</param>
		/// <param name="blnRefresh">重新读取设置值</param>
		/// <returns>例： 1,9,3,4,5,6 ==> 1表示开启， 0表示关闭， 3表示开启并输出详细信息， 9表示free pool连接池扫描日志， 4标识内存变量跟踪管理， 5标识系统性能跟踪 6. 标识设置里系统性能和内存变量管理状态</returns>
		public int m_intCheckLogFileSetting(string p_strCheckID, bool blnRefresh)
		{
            // Cached in a static, so after the first read every instance gets the same value until
            // some caller passes blnRefresh.
            if (m_intLogFileSetting != -1 && !blnRefresh)
				return m_intLogFileSetting;

            // A null or empty id falls back to setting '3000'.
            if (String.IsNullOrEmpty(p_strCheckID))
                p_strCheckID = "3000";

			string strSQL = "select setstatus_int from t_sys_setting where setid_chr = '" + m_strEscapeSqlValue(p_strCheckID) +"'";
			DataTable dtlData = new DataTable();

			long lngRes = DoGetDataTable(strSQL, ref dtlData);

			// No row or a failed query keeps the previous value, which is -1 on the first call.
			if (lngRes > 0 && dtlData.Rows.Count > 0)
			{
				try
				{
					m_intLogFileSetting = Convert.ToInt32(dtlData.Rows[0][0]);
				}
				catch
				{
					// A value that does not convert to int is treated as 0.
					m_intLogFileSetting = 0;
				}
			}

			// Published to clsLogText on every read, even when unchanged, so the logger follows
			// the last value read.
			clsLogText.m_IntLogFileSetting = m_intLogFileSetting;

			return m_intLogFileSetting;
		}


		/// <summary>
		/// Passes the statement, the jagged value array and DbTypes to the service with the current
		/// connection string; this overload also returns the affected-row count by ref.
		/// </summary>
		public long m_lngSaveArrayWithParametersWithAffected(string strSQL, object[][] p_arlValues, ref long lngRecordsAffected, params DbType[] DbTypes)
		{
			if (string.IsNullOrEmpty(strSQL))
				//参数检查
				return -1;

			//获得数据库连接
			string ConnDesc = this.GetDBConnDesc();

			//获得数据库访问的Service对象
			IDataService _objDataService = GetDataServ();

			return _objDataService.m_lngSaveArrayWithParameters(strSQL, ConnDesc, p_arlValues, ref lngRecordsAffected, DbTypes);
		
		}

		/// <summary>
		/// 以SQL数组方式保存
		/// </summary>
		/// <param name="strSQL">带参数的SQL语句</param>
		/// <param name="p_arlValues">参数arraylist数组</param>
		/// <param name="DbTypes">参数数据类型列表</param>
		/// <returns>成功则返回隐含的0，失败则返回fail code</returns>
		public long m_lngSaveArrayWithParameters(string strSQL, object[][] p_arlValues, params DbType[] DbTypes)
		{
			if (string.IsNullOrEmpty(strSQL))
				//参数检查
				return -1;

			//获得数据库连接
			string ConnDesc = this.GetDBConnDesc();

			//获得数据库访问的Service对象
			IDataService _objDataService = GetDataServ();

			// Same as the overload above, without the affected-row count.
			return _objDataService.m_lngSaveArrayWithParameters(strSQL, ConnDesc, p_arlValues, DbTypes);
		
		}

        public long m_lngGetSequences(string p_strSeqName, out int p_intSeqNumber)
        {
            // -1 stays in p_intSeqNumber for an empty name, a failed query, or a result other than
            // exactly one row.
            p_intSeqNumber = -1;
            if (string.IsNullOrEmpty(p_strSeqName))
                return -1;

            // nextval from dual is Oracle syntax, and the sequence name is fixed in the text.
            string strSQL = "select seq_emr_minelement.nextval from dual";
            DataTable dtlData = new DataTable();

            long lngRes = DoGetDataTable(strSQL, ref dtlData);

            if (lngRes > 0 && dtlData.Rows.Count == 1)
            {
                // TryParse sets 0 when the value does not parse, replacing the -1.
                int.TryParse(dtlData.Rows[0][0].ToString(), out p_intSeqNumber);
            }

            // The query result code is returned, not the sequence value.
            return lngRes;
        }

        /// <summary>
        /// 使用此方法，则本次操作默认使用该数据库
        /// 2011-11-30 新增
        /// </summary>
        /// <param name="p_enmDataBase_Selector"></param>
        /// <param name="p_enmDatabase"></param>
        public void m_mthSetDataBase_Selector(enumDatabase_Selector p_enmDataBase_Selector, enumDatabase p_enmDatabase)
        {
            // Typed overload of the byte version. The override stays on this instance for every
            // later call until set again, and enumDatabase_Selector.none clears it.
            this.m_bytDatabase_Selector = (byte)p_enmDataBase_Selector;
            this.bytDatabase = (byte)p_enmDatabase;
        }
	}

}
