/*
 * Builds connection strings for many logical databases over SQL Server, Oracle, DB2, ODBC and
 * OleDb, and forwards SQL, stored-procedure and batch calls to a data-service object chosen by the
 * same provider selector. Every public data method calls GetDBConnDesc and then GetDataServ, so
 * both follow this instance's selector (or the static default, Oracle) and its logical database
 * id, which must be set before the call. Connection strings read from config are cached in static
 * fields shared by all instances, and a once-per-process check decides whether config exists or
 * built-in strings are used. On top of these sit id generators using t_aid_table_sequence_id,
 * MAX-plus-one helpers, database sequences, system-setting lookups and year-split queries handed
 * to clsDataPartitionHandleSvc.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using jalmeDor.Base.IDataService;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.CryptographyLib;
using Oracle.DataAccess.Client;
using IBM.Data.DB2;
using CryptographyLib = jalmeDor.Pub.CryptographyLib;
namespace jalmeDor.Base.HRPService {
    /// <summary>
    /// Each instance keeps its own provider selector and logical database id, while finished
    /// connection strings live in static fields shared by every instance. Two instances with the
    /// same target therefore reuse one string, and nothing in this class clears those fields once
    /// filled. The instance holds no connection: each call builds a fresh data-service object and
    /// passes it the connection string, so an instance can be retargeted between calls with
    /// m_mthSetDataBase_Selector or m_bytSetOtherDSN.
    /// </summary>
    public class clsHRPTableService : IDisposable {
        /// <summary>
        /// Assigned to m_strKey on every decryptor this class creates, before any stored password
        /// is passed to m_strDecrypt; each config path that decrypts a password depends on it.
        /// </summary>
        private const string KEY = "<symmetric-key>";
        /// <summary>
        /// Passed to every m_strDecrypt call in the class, so all passwords read from config are
        /// decrypted as Blowfish whatever section they come from; only the bytSZMedicalRecord
        /// branch bypasses it and Base64-decodes its password instead.
        /// </summary>
        private const jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm.enmSymmetricAlgorithmType symmetricAlgorithmType = jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm.enmSymmetricAlgorithmType.enmSymBlowfish;

        public bool blnIsBA = false;
        /// <summary>
        /// Static caches of finished connection strings, one per provider-and-target pair, with a
        /// single one for DB2 because that branch ignores the target. Null means not built yet. A
        /// branch fills its field the first time it builds the string from config and returns the
        /// cached text on every later call from any instance. The built-in strings used when no
        /// config exists are never stored here.
        /// </summary>
        private static string strbytDB2 = null;
        private static string strbytODBCbytJalmeDor = null;
        private static string strbytODBCbytPACS = null;
        private static string strbytODBCbytGDCASE = null;
        private static string strbytODBCbytAlvaTix = null;
        private static string strbytODBCbytAlvaTixBA = null;
        private static string strbytODBCbyPathologyReport = null;
        /// <summary>
        /// Public, so code outside the class can read or preset it; when config exists and this is
        /// non-null, the Oracle bytJalmeDor branch returns it directly without touching config.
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
        private static string strbytOracleMedMonitor = null;
        private static string strbytSQL_ServerJalmeDor = null;
        private static string strbytSQL_ServerPACS = null;
        private static string strbytSQL_ServerGDCASE = null;
        private static string strbytSQL_ServerXJCASE = null;
        private static string strbytSQL_ServerLIS = null;
        private static string strbytSQL_ServerLIS_YZ = null;
        private static string strbytSQL_ServerSZMedicalRecord = null;
        /// <summary>
        /// Tri-state config flag: -1 not checked yet, 0 no config so built-in strings are used, 1
        /// config exists so values are read from it. Only GetDBConnDesc assigns it, on its first
        /// call in the process, so a config file added or removed later is not noticed. The
        /// internal DSN properties also read it and rely on GetDBConnDesc having run first; read
        /// while still -1 they take the config path.
        /// </summary>
        private static int s_intIsCheckedCfg = -1;
        /// <summary>
        /// Default provider for every instance that has not chosen its own; 2 is
        /// enumDatabase_Selector.bytOracle. No code in this class assigns it, so the default stays
        /// Oracle.
        /// </summary>
        private static byte s_bytDatabase_Selector = 2;
        /// <summary>
        /// Cached log-file setting shared by all instances; -1 means not loaded, which makes
        /// m_intCheckLogFileSetting query the database instead of returning the cache.
        /// </summary>
        private static int m_intLogFileSetting = -1;
        /// <summary>
        /// 数据库类型，与HRPServ中标识一致
        /// </summary>
        public enum enumDatabase : byte {
            bytJalmeDor = 0,       //JalmeDor
            bytPACS = 1,        //PACS
            bytGDCASE = 2,
            bytUltraSound = 3,
            bytReport = 4,
            bytStorage = 5,
            bytLIS = 6,
            bytAlvaTix = 7,
            byPathologyReport = 8,
            bytAlvaTixBA = 9,
            bytAlvaTixTest = 10,
            bytAlvaTixTestZJ = 11,
            bytAlvaTix65=12,
            bytYZ_LIS=13,
            bytMed=14,
            bytDrug=15,
            bytSync=16,
            bytMedMonitor=17,
            bytSZMedicalRecord=18
        }
        /// <summary>
        /// 数据库操作类型，与HRPServ中标识一致
        /// </summary>
        public enum enumDatabase_Selector : byte {
            bytODBC = 0,
            bytSQL_Server = 1,
            bytOracle = 2,
            bytSybase = 3,
            bytDB2 = 4,
            bytOleDb = 5,
            none = 0xff
        }
        /// <summary>
        /// 数据库类型常量(与bytDatabase_Selector比较), 取值同enumDatabase_Selector
        /// </summary>
        public static class DataBaseType {
            public const byte ADO_NETClient = (byte)enumDatabase_Selector.bytSQL_Server;
            public const byte OralceClient = (byte)enumDatabase_Selector.bytOracle;
            public const byte Sybase = (byte)enumDatabase_Selector.bytSybase;
            public const byte IBMDB2 = (byte)enumDatabase_Selector.bytDB2;
            public const byte MySql = 6;    //enumDatabase_Selector中无MySql
        }
        /// <summary>
        /// Raw connection string read only by the OleDb branch of GetDBConnDesc when config exists;
        /// it is set by the string overload of m_mthSetDataBase_Selector and otherwise stays empty.
        /// </summary>
        private string m_strDSN = "";
        /// <summary>
        /// 0xFF means this instance has not chosen a provider, so m_bytCurrentDatabase_Selector
        /// falls back to the static default.
        /// </summary>
        private byte m_bytDatabase_Selector = 0xFF;
        /// <summary>
        /// Logical database id (an enumDatabase value) that selects the inner case in
        /// GetDBConnDesc; the constructor starts it at bytJalmeDor.
        /// </summary>
        private byte bytDatabase;
        /// <summary>
        /// Per-instance caches behind the internal DSN properties; an empty string means not built.
        /// The XJJK, XJJKCS, XJJKCSZJ and XJJKDSN65 strings have no static counterpart, so every
        /// new instance repeats the config reads and decryption the first time it needs them,
        /// whereas the GDCASE, XJCASE and LIS properties also consult a shared static cache.
        /// </summary>
        private string m_strGDCASEDSN = "";
        private string m_strXJCASEDSN = "";
        private string m_strXJJKDSN = "";
        private string m_strXJJKCSDSN = "";
        private string m_strXJJKCSZJDSN = "";
        private string m_strXJJKDSN65="";
        private string m_strSQLServerLISDNS="";
        /// <summary>
        /// A new instance targets bytJalmeDor with no provider of its own, so until changed it
        /// connects through the static default provider.
        /// </summary>
        public clsHRPTableService() {

            bytDatabase = ((byte)(enumDatabase.bytJalmeDor));
            //这个类负责选择连接哪个数据库
        }

        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="code_type">编码名称</param>
        /// <param name="code">Base64字符串</param>
        /// <returns>解码失败时返回原字符串</returns>
        public string DecodeBase64(string code_type, string code) {
            // Convert.FromBase64String runs before the try, so text that is not valid Base64
            // throws FormatException to the caller; only a failure inside the try, such as an
            // encoding name GetEncoding does not know, makes the method return the input
            // unchanged. Example: code_type "utf-8" with the Base64 form of some UTF-8 text
            // returns that text.
            string strDecode = "";
            byte[] bytDecode = Convert.FromBase64String(code);
            try {
                strDecode = Encoding.GetEncoding(code_type).GetString(bytDecode);
            } catch {
                strDecode = code;
            }
            return strDecode;
        }

        /// <summary>
        /// 安装程序中设定的数据库类型
        /// </summary>
        public static byte bytDatabase_Selector {
            // Read-only view of the static default; instances use it only while their own selector
            // is 0xFF.
            get {
                return s_bytDatabase_Selector;
            }
        }

        //DESC:保留在程序需要时设置其他数据库的设置

        internal string m_StrGDCaseDSN {
            // Lookup order: the instance field if already filled; otherwise the built-in string
            // when no config exists; otherwise the shared static string; otherwise the server,
            // userid, password and database entries of config section bytGDCASE, combined into a
            // SQL Server string with the decrypted password. Only the config path writes the
            // static cache, but every path writes the instance field, so later reads on this
            // instance skip all the checks.
            get {
                if (string.IsNullOrEmpty(m_strGDCASEDSN)) {

                    // The decryptor is created only when the instance field is empty, so cached
                    // reads cost nothing beyond the string test.
                    jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm objSymmetricAlgorithm = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
                    objSymmetricAlgorithm.m_strKey = KEY;

                    string strGDCaseDSN = string.Empty;
                    if (s_intIsCheckedCfg == 0) {
                        strGDCaseDSN = "server=baserver;database=bagl_java;User ID=emr;password=<password>;Enlist=false";

                    } else if (strbytSQL_ServerGDCASE != null) {

                        strGDCaseDSN = strbytSQL_ServerGDCASE;
                    } else {
                        string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "server",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "userid",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "password",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strDB = clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "database",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                        strGDCaseDSN = "server=" + strServer + ";database=" + strDB + ";User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                        // Cached before the instance field is set, so other instances take the
                        // static path on their first read.
                        strbytSQL_ServerGDCASE = strGDCaseDSN;
                    }

                    m_strGDCASEDSN = strGDCaseDSN;
                }
                return m_strGDCASEDSN;
            }

        }
        /// <summary>
        /// Same lookup order as m_StrGDCaseDSN, but the credentials come from config section
        /// bytAlvaTixBA and no database entry is read; the database in the string is fixed to
        /// hisys65. Its static cache strbytSQL_ServerXJCASE is separate from
        /// strbytODBCbytAlvaTixBA, which the ODBC branch fills from the same section, so the two
        /// providers never share a string.
        /// </summary>
        internal string m_StrXJCaseDSN {
            get {
                if (string.IsNullOrEmpty(m_strXJCASEDSN)) {
                    jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm objSymmetricAlgorithm = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
                    objSymmetricAlgorithm.m_strKey = KEY;

                    string strXJCaseDSN = string.Empty;
                    if (s_intIsCheckedCfg == 0) {
                        strXJCaseDSN = "server=192.168.1.18;database=hisys65;User ID=sa;password=<password>;Enlist=false";
                    } else if (strbytSQL_ServerXJCASE != null) {

                        strXJCaseDSN = strbytSQL_ServerXJCASE;
                    } else {
                        string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixBA", "server",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixBA", "userid",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixBA", "password",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                        strXJCaseDSN = "server=" + strServer + ";database=hisys65" + ";User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                        strbytSQL_ServerXJCASE = strXJCaseDSN;
                    }

                    m_strXJCASEDSN = strXJCaseDSN;
                }
                return m_strXJCASEDSN;
            }
        }
        /// <summary>
        /// Reads section bytAlvaTix and fixes the database to his_cis. There is no static-cache
        /// step, so the result lives only in this instance and each new instance reads config and
        /// decrypts again on first use.
        /// </summary>
        internal string m_StrXJJKDSN {
            get {
                if (string.IsNullOrEmpty(m_strXJJKDSN)) {
                    jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm objSymmetricAlgorithm = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
                    objSymmetricAlgorithm.m_strKey = KEY;

                    string strXJJKDSN = string.Empty;
                    if (s_intIsCheckedCfg == 0) {
                        strXJJKDSN = "server=192.168.1.18;database=his_cis;User ID=hiscis;password=<password>;Enlist=false";
                    } else {
                        string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTix", "server",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTix", "userid",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTix", "password",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                        strXJJKDSN = "server=" + strServer + ";database=" + "his_cis" + ";User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                    }

                    m_strXJJKDSN = strXJJKDSN;
                }
                return m_strXJJKDSN;
            }
        }

        /// <summary>
        /// Same pattern as m_StrXJJKDSN but from section bytAlvaTixTest with the database fixed to
        /// hisys65; only the instance field caches the result.
        /// </summary>
        internal string m_StrXJJKCSDSN {
            get {
                if (string.IsNullOrEmpty(m_strXJJKCSDSN)) {
                    jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm objSymmetricAlgorithm = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
                    objSymmetricAlgorithm.m_strKey = KEY;

                    string strXJJKDSN = string.Empty;
                    if (s_intIsCheckedCfg == 0) {
                        strXJJKDSN = "server=192.168.1.54;database=hisys65;User ID=sa;password=<password>;Enlist=false";
                    } else {
                        string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixTest", "server",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixTest", "userid",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixTest", "password",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash); ;
                        string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                        strXJJKDSN = "server=" + strServer + ";database=" + "hisys65" + ";User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                    }
                    m_strXJJKCSDSN = strXJJKDSN;
                }
                return m_strXJJKCSDSN;
            }
        }

        /// <summary>
        /// Same pattern from section bytAlvaTixTestZJ with the database fixed to his_cis; only the
        /// instance field caches it.
        /// </summary>
        internal string m_StrXJJKCSZJDSN {
            get {
                if (string.IsNullOrEmpty(m_strXJJKCSZJDSN)) {
                    jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm objSymmetricAlgorithm = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
                    objSymmetricAlgorithm.m_strKey = KEY;

                    string strXJJKDSN = string.Empty;
                    if (s_intIsCheckedCfg == 0) {
                        strXJJKDSN = "server=192.168.1.54;database=his_cis;User ID=sa;password=<password>;Enlist=false";
                    } else {
                        string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixTestZJ", "server",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixTestZJ", "userid",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixTestZJ", "password",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash); ;
                        string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                        strXJJKDSN = "server=" + strServer + ";database=" + "his_cis" + ";User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                    }
                    m_strXJJKCSZJDSN = strXJJKDSN;
                }
                return m_strXJJKCSZJDSN;
            }
        }
        /// <summary>
        /// H65服务
        /// </summary>
        internal string m_StrXJJKDSN65 {
            // Same pattern from section bytAlvaTix65 with the database fixed to hisys65; again an
            // instance-only cache.
            get {
                if (string.IsNullOrEmpty(m_strXJJKDSN65)) {
                    jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm objSymmetricAlgorithm = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
                    objSymmetricAlgorithm.m_strKey = KEY;

                    string strXJJKDSN = string.Empty;
                    if (s_intIsCheckedCfg == 0) {
                        strXJJKDSN = "server=192.168.1.18;database=hisys65;User ID=sa;password=<password>;Enlist=false";
                    } else {
                        string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTix65", "server",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTix65", "userid",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTix65", "password",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                        strXJJKDSN = "server=" + strServer + ";database=" + "hisys65" + ";User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                    }

                    m_strXJJKDSN65 = strXJJKDSN;
                }
                return m_strXJJKDSN65;
            }
        }
        /// <summary>
        /// Follows the m_StrGDCaseDSN order with static cache strbytSQL_ServerLIS. Server, user and
        /// password come from section bytLIS, but the database name is fixed to lis2002 rather than
        /// read; the server comes from the server entry, whereas the Oracle bytLIS branch reads
        /// servername.
        /// </summary>
        internal string m_StrSQLServerLISDNS {
            get {
                if (string.IsNullOrEmpty(m_strSQLServerLISDNS)) {
                    jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm objSymmetricAlgorithm = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
                    objSymmetricAlgorithm.m_strKey = KEY;

                    string strSQLServerDSN = string.Empty;
                    if (s_intIsCheckedCfg == 0) {
                        strSQLServerDSN = "server=baserver;database=lis;User ID=sa;password=<password>;Enlist=false";
                    } else if (strbytSQL_ServerLIS != null) {
                        strSQLServerDSN = strbytSQL_ServerLIS;
                    } else {
                        string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "server",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "userid",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "password",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                        string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                        strSQLServerDSN = "server=" + strServer + ";database=lis2002;User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                        strbytSQL_ServerLIS = strSQLServerDSN;
                    }

                    m_strSQLServerLISDNS = strSQLServerDSN;
                }
                return m_strSQLServerLISDNS;
            }
        }
        /// <summary>
        /// Write-only: changes the logical target while keeping the provider. The next call on this
        /// instance builds or fetches the string for the new target; cached strings for other
        /// targets are left as they are.
        /// </summary>
        public byte m_bytSetOtherDSN {
            set {
                bytDatabase = value;
            }
        }

        /// <summary>
        /// Byte overload: the first byte replaces this instance's provider (0xFF restores the
        /// static default) and the second sets the target. Neither value is checked, so a byte
        /// without a matching case ends in a null connection string.
        /// </summary>
        public void m_mthSetDataBase_Selector(byte p_bytDataBase_Selector, byte p_bytDatabase) {
            this.m_bytDatabase_Selector = p_bytDataBase_Selector;
            this.bytDatabase = p_bytDatabase;
        }


        /// <summary>
        /// 模块带入的数据库类型和安装程序中设定的数据库类型一致
        /// </summary>
        /// <returns></returns>
        private byte m_bytCurrentDatabase_Selector() {
            // Returns the instance's own selector unless it is 0xFF, in which case the static
            // default is used. Example: a new instance gets 2 (Oracle); after
            // m_mthSetDataBase_Selector(1, 0) it gets 1 (SQL Server). Every provider-dependent
            // method calls this, so SQL text, parameter types, connection string and data service
            // are all chosen from the same value.
            byte bytCurrentDatabase_Selector;
            bytCurrentDatabase_Selector = bytDatabase_Selector;
            if (this.m_bytDatabase_Selector != 0xff) {
                bytCurrentDatabase_Selector = this.m_bytDatabase_Selector;
            }
            return bytCurrentDatabase_Selector;
        }


        /// <summary>
        /// 取得数据库连接字符串（物理数据源）字符串的一部分
        /// </summary>
        /// <returns></returns>
        protected string GetDBConnDesc() {
            // Builds or fetches the connection string for the current provider and target. The
            // outer switch picks the provider and, for SQL Server, ODBC and Oracle, an inner
            // switch picks the target. Each target follows one order: the built-in string when no
            // config exists, else the cached static string, else read entries from config, decrypt
            // the password, build the string and cache it. Any unsupported pair returns null,
            // which is handed to the data service unchanged.
            string strDBDesc = null;
            // Runs once per process: the first call stores 1 or 0, and later calls skip the file
            // check altogether.
            if (s_intIsCheckedCfg == -1)
            {
                s_intIsCheckedCfg = clsSecurityFileTool.s_blnCheckConfigExists() ? 1 : 0;
            }

            // A decryptor is prepared on every call, even when the result comes from a cache; only
            // the config paths use it.
            jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm objSymmetricAlgorithm = new jalmeDor.Pub.CryptographyLib.clsSymmetricAlgorithm();
            objSymmetricAlgorithm.m_strKey = KEY;

            byte bytCurrentDatabase_Selector = m_bytCurrentDatabase_Selector();
            switch (bytCurrentDatabase_Selector) {
                case (byte)enumDatabase_Selector.bytSQL_Server:

                    // SQL Server targets. JalmeDor, PACS, bytYZ_LIS and bytSZMedicalRecord are
                    // built inline here; GDCASE, the AlvaTix variants and bytLIS delegate to the
                    // internal DSN properties, which add their own per-instance cache.
                    switch (this.bytDatabase) {
                        case (byte)enumDatabase.bytJalmeDor:

                            // The database name is fixed to SOLRIZO on both paths; config supplies
                            // only server, user and password from section bytJalmeDor.
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "server=192.168.8.54;database=SOLRIZO;User ID=emr;password=<password>;Enlist=false";
                            } else if (strbytSQL_ServerJalmeDor != null) {

                                strDBDesc = strbytSQL_ServerJalmeDor;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "server",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "server=" + strServer + ";database=SOLRIZO;User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                                // Cached only after the whole string is built, so a read or
                                // decrypt that throws leaves the field null and the next call
                                // tries config again.
                                strbytSQL_ServerJalmeDor = strDBDesc;
                            }


                            break;
                        // Without config this target uses Windows integrated security instead of a
                        // user and password; with config even the database name comes from section
                        // bytPACS.
                        case (byte)enumDatabase.bytPACS:

                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "server=192.168.0.1;database=dicom;Integrated Security=SSPI";
                            } else if (strbytSQL_ServerPACS != null) {

                                strDBDesc = strbytSQL_ServerPACS;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytPACS", "server",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);

                                string strDataBase = clsSecurityFileTool.s_strReadSecurityString("", "bytPACS", "database",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);

                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytPACS", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytPACS", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "server=" + strServer + ";database=" + strDataBase + ";User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                                strbytSQL_ServerPACS = strDBDesc;
                            }
                            break;
                        // All four parts, including the database, come from section bytYZ_LIS, and
                        // the result is cached in strbytSQL_ServerLIS_YZ, separate from the bytLIS
                        // cache used by m_StrSQLServerLISDNS.
                        case (byte)enumDatabase.bytYZ_LIS:
                            if (s_intIsCheckedCfg == 0)
                            {
                                strDBDesc = "server=192.168.11.3;database=digitlab;User ID=ptech;password=<password>;Enlist=false";
                            }
                            else if (strbytSQL_ServerLIS_YZ != null)
                            {
                                strDBDesc = strbytSQL_ServerLIS_YZ;
                            }
                            else
                            {

                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytYZ_LIS", "server",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);

                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytYZ_LIS", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytYZ_LIS", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);

                                string strDataBase = clsSecurityFileTool.s_strReadSecurityString("", "bytYZ_LIS", "database",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);

                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "server=" + strServer + ";database=" + strDataBase + ";User ID=" + strUserId + ";password=" + strPwdDecrypt + ";Enlist=false";
                                strbytSQL_ServerLIS_YZ = strDBDesc;
                            }
                            break;
                        // These targets go through the internal properties; the property fills its
                        // instance field, so repeated queries on one instance skip even the
                        // static-cache test.
                        case (byte)enumDatabase.bytGDCASE:
                            strDBDesc = m_StrGDCaseDSN;

                            break;
                        case (byte)enumDatabase.bytAlvaTixBA:
                            strDBDesc = m_StrXJCaseDSN;

                            break;
                        case (byte)enumDatabase.bytAlvaTix:
                            strDBDesc = m_StrXJJKDSN;

                            break;

                        case (byte)enumDatabase.bytAlvaTixTest:
                            strDBDesc = m_StrXJJKCSDSN;

                            break;

                        case (byte)enumDatabase.bytAlvaTixTestZJ:
                            strDBDesc = m_StrXJJKCSZJDSN;

                            break;
                        case (byte)enumDatabase.bytAlvaTix65:
                            strDBDesc = m_StrXJJKDSN65;

                            break;
                        case (byte)enumDatabase.bytLIS:
                            strDBDesc = m_StrSQLServerLISDNS;

                            break;
                        // Without config this gives the same built-in string as the PACS target.
                        case (byte)enumDatabase.bytSZMedicalRecord:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "server=192.168.0.1;database=dicom;Integrated Security=SSPI";
                            } else if (strbytSQL_ServerSZMedicalRecord != null) {
                                strDBDesc = strbytSQL_ServerSZMedicalRecord;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytSZMedicalRecord", "server",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strDataBase = clsSecurityFileTool.s_strReadSecurityString("", "bytSZMedicalRecord", "database",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytSZMedicalRecord", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytSZMedicalRecord", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmHash);
                                // This password is not passed to m_strDecrypt: it is read as
                                // Base64 of UTF-8 text, so config must store it in that form, and
                                // text that is not valid Base64 makes DecodeBase64 throw.
                                string strPwdDecode = DecodeBase64("utf-8", strPassword);
                                strDBDesc = "server=" + strServer + ";database=" + strDataBase + ";User ID=" + strUserId + ";password=" + strPwdDecode + ";Enlist=false";
                                strbytSQL_ServerSZMedicalRecord = strDBDesc;
                            }
                            break;
                        // Targets with no SQL Server case, such as bytUltraSound or bytMed, give
                        // null.
                        default:
                            strDBDesc = null;
                            break;
                    }




                    break;
                // DB2 ignores bytDatabase: every target gets the same string, built from section
                // strbytDB2 with only userid and password read (string type enmDES) and the
                // database fixed to jalmedor; no server entry is read.
                case (byte)enumDatabase_Selector.bytDB2:

                    if (s_intIsCheckedCfg == 0) {
                        strDBDesc = " Database=jalmedor;UID=jalmedor;PWD=<password>;";
                    } else if (strbytDB2 != null) {

                        strDBDesc = strbytDB2;
                    } else {
                        string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "strbytDB2", "userid",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmDES);
                        string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "strbytDB2", "password",
                            CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmDES);
                        string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                        strDBDesc = "Database=jalmedor;UID=" + strUserId  + ";PWD=" + strPwdDecrypt;
                        strbytDB2 = strDBDesc;
                    }
                    break;
                // ODBC strings name a fixed DSN per target and take user and password from config
                // with string type enmAES; only GDCASE also reads its database entry and
                // byPathologyReport its Dbq entry.
                case (byte)enumDatabase_Selector.bytODBC:
                    switch (this.bytDatabase) {
                        case (byte)enumDatabase.bytJalmeDor:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "DSN=SOLRIZO;DATABASE=SOLRIZO;UID=emr;PWD=<password>;";
                            } else if (strbytODBCbytJalmeDor != null) {
                                strDBDesc = strbytODBCbytJalmeDor;
                            } else {
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "DSN=SOLRIZO;DATABASE=SOLRIZO;UID=" + strUserId + ";PWD=" + strPwdDecrypt;
                                strbytODBCbytJalmeDor = strDBDesc;
                            }
                            break;
                        case (byte)enumDatabase.bytPACS:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "DSN=dicom;UID=jalmedor;PWD=<password>;";
                            } else if (strbytODBCbytPACS != null) {
                                strDBDesc = strbytODBCbytPACS;
                            } else {
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytPACS", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytPACS", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "DSN=dicom;UID=" + strUserId + ";PWD=" + strPwdDecrypt;
                                strbytODBCbytPACS = strDBDesc;
                            }
                            break;
                        case (byte)enumDatabase.bytGDCASE:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "DSN=JALMEDOR_BA;DATABASE=bagl_java;UID=emr;PWD=<password>;";
                            } else if (strbytODBCbytGDCASE != null) {
                                strDBDesc = strbytODBCbytGDCASE;
                            } else {
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strDataBase = clsSecurityFileTool.s_strReadSecurityString("", "bytGDCASE", "database",
                                   CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "DSN=JALMEDOR_BA;DATABASE=" + strDataBase + ";UID=" + strUserId + ";PWD=" + strPwdDecrypt;
                                strbytODBCbytGDCASE = strDBDesc;
                            }
                            break;
                        case (byte)enumDatabase.bytAlvaTix:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "DSN=JALMEDOR_Urumqi;DATABASE=his_cis;UID=his_cis;PWD=<password>;";
                            } else if (strbytODBCbytAlvaTix != null) {
                                strDBDesc = strbytODBCbytAlvaTix;
                            } else {
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTix", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTix", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);

                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "DSN=JALMEDOR_Urumqi;DATABASE=his_cis;UID=" + strUserId + ";PWD=" + strPwdDecrypt;
                                strbytODBCbytAlvaTix = strDBDesc;
                            }
                            break;
                        case (byte)enumDatabase.bytAlvaTixBA:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "DSN=JALMEDOR_UrumqiBA;DATABASE=hisys65;UID=his_cis;PWD=<password>;";
                            } else if (strbytODBCbytAlvaTixBA != null) {
                                strDBDesc = strbytODBCbytAlvaTixBA;
                            } else {
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixBA", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytAlvaTixBA", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);

                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "DSN=JALMEDOR_UrumqiBA;DATABASE=hisys65;UID=" + strUserId + ";PWD=" + strPwdDecrypt;
                                strbytODBCbytAlvaTixBA = strDBDesc;
                            }
                            break;
                        // Without config the string holds only the driver part and no Dbq; with
                        // config the Dbq entry from section byPathologyReport is appended after
                        // the credentials.
                        case (byte)enumDatabase.byPathologyReport:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "Driver={Microsoft Access Driver (*.mdb)};";
                            } else if (strbytODBCbyPathologyReport != null) {
                                strDBDesc = strbytODBCbyPathologyReport;
                            } else {
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "byPathologyReport", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "byPathologyReport", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                string strDataBase = clsSecurityFileTool.s_strReadSecurityString("", "byPathologyReport", "Dbq",
                           CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmAES);
                                strDBDesc = "Driver={Microsoft Access Driver (*.mdb)};UID=" + strUserId + ";PWD=" + strPwdDecrypt + ";Dbq=" + strDataBase + ";";
                                strbytODBCbyPathologyReport = strDBDesc;
                            }
                            break;
                        default:
                            strDBDesc = null;
                            break;
                    }
                    break;
                // Oracle reads config with string type enmNone. bytJalmeDor and bytPACS use fixed
                // data source names; every other target takes its data source from the servername
                // entry of its own section. Config-built strings get enlist=false for every target
                // except bytJalmeDor and bytSync.
                case (byte)enumDatabase_Selector.bytOracle:
                    switch (this.bytDatabase) {
                        case (byte)enumDatabase.bytJalmeDor:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;";
                            } else if (strbytOracleJalmeDor != null) {
                                strDBDesc = strbytOracleJalmeDor;
                            } else {
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=jalmedor";
                                strbytOracleJalmeDor = strDBDesc;
                            }
                            break;

                        case (byte)enumDatabase.bytPACS:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=dicom;enlist=false;";
                            } else if (strbytOraclePACS != null) {
                                strDBDesc = strbytOraclePACS;
                            } else {
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytPACS", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytPACS", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=dicom;enlist=false";
                                strbytOraclePACS = strDBDesc;
                            }

                            break;

                        case (byte)enumDatabase.bytUltraSound:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
                            } else if (strbytOracleUltraSound != null) {
                                strDBDesc = strbytOracleUltraSound;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytUltraSound", "servername",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytUltraSound", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytUltraSound", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);
                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=" + strServer + ";enlist=false";
                                strbytOracleUltraSound = strDBDesc;
                            }
                            break;
                        case (byte)enumDatabase.bytReport:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
                            } else if (strbytOracleReport != null) {
                                strDBDesc = strbytOracleReport;

                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytReport", "servername",
                                   CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytReport", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytReport", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);


                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=" + strServer + ";enlist=false";
                                strbytOracleReport = strDBDesc;
                            }


                            break;
                        case (byte)enumDatabase.bytStorage:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
                            } else if (strbytOracleStorage != null) {
                                strDBDesc = strbytOracleStorage;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytStorage", "servername",
                                   CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytStorage", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytStorage", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);


                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=" + strServer + ";enlist=false";
                                strbytOracleStorage = strDBDesc;
                            }


                            break;
                        // Reads servername, not the server entry that m_StrSQLServerLISDNS reads
                        // from the same section.
                        case (byte)enumDatabase.bytLIS:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
                            } else if (strbytOracleLIS != null) {
                                strDBDesc = strbytOracleLIS;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "servername",
                                   CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytLIS", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);


                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=" + strServer + ";enlist=false";
                                strbytOracleLIS = strDBDesc;
                            }

                            break;

                        case (byte)enumDatabase.bytMed:

                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";

                            } else if (strbytOracleMed != null) {
                                strDBDesc = strbytOracleMed;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytMed", "servername",
                                   CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytMed", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytMed", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);


                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=" + strServer + ";enlist=false";
                                strbytOracleMed = strDBDesc;


                            }
                            break;

                        case (byte)enumDatabase.bytDrug:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
                            } else if (strbytOracleDrug != null) {
                                strDBDesc = strbytOracleDrug;

                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytDrug", "servername",
                                   CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytDrug", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytDrug", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);


                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=" + strServer + ";enlist=false";
                                strbytOracleDrug = strDBDesc;

                            }
                            break;
                        // Unlike most Oracle targets, neither the built-in nor the config string
                        // for bytSync carries enlist=false.
                        case (byte)enumDatabase.bytSync:
                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;";
                            } else if (strbytOracleSync != null) {
                                strDBDesc = strbytOracleSync;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytSync", "servername",
                                   CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytSync", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytSync", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);


                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=" + strServer + ";";
                                strbytOracleSync = strDBDesc;


                            }

                            break;
                        case (byte)enumDatabase.bytMedMonitor:

                            if (s_intIsCheckedCfg == 0) {
                                strDBDesc = "User Id=jalmedor;Password=<password>;Data Source=jalmedor;enlist=false;";
                            } else if (strbytOracleMedMonitor != null) {
                                strDBDesc = strbytOracleMedMonitor;
                            } else {
                                string strServer = clsSecurityFileTool.s_strReadSecurityString("", "bytMedMonitor", "servername",
                                   CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strUserId = clsSecurityFileTool.s_strReadSecurityString("", "bytMedMonitor", "userid",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPassword = clsSecurityFileTool.s_strReadSecurityString("", "bytMedMonitor", "password",
                                    CryptographyLib.clsSymmetricAlgorithm.enmSecurityStringType.enmNone);
                                string strPwdDecrypt = objSymmetricAlgorithm.m_strDecrypt(strPassword, symmetricAlgorithmType);


                                strDBDesc = "User Id=" + strUserId + ";Password=" + strPwdDecrypt + ";Data Source=" + strServer + ";enlist=false";
                                strbytOracleMedMonitor = strDBDesc;
                            }

                            break;
                        default:
                            strDBDesc = null;
                            break;
                    }
                    break;
                // OleDb ignores bytDatabase and is never cached: with config it returns m_strDSN,
                // which is empty unless the string overload of m_mthSetDataBase_Selector set it.
                case (byte)enumDatabase_Selector.bytOleDb:
                    if (s_intIsCheckedCfg == 0) {
                        strDBDesc = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\\mydatabase.mdb;User Id=admin;Password=;";
                    } else {
                        strDBDesc = m_strDSN;
                    }
                    break;
                // Sybase and any other selector byte give null.
                default:
                    strDBDesc = null;
                    break;
            }
            return strDBDesc;
        }
        /// <summary>
        /// 与入口节点HRPServ相同,创造出一个数据库操作接口
        /// </summary>
        /// <returns>IDataService</returns>
        private jalmeDor.Base.IDataService.IDataService GetDataServ() {

            // Creates a new data-service object on every call, chosen from
            // m_bytCurrentDatabase_Selector just as GetDBConnDesc chooses its string, so both
            // follow the same selector. The catch only rethrows, so a constructor exception
            // reaches the caller unchanged.
            jalmeDor.Base.IDataService.IDataService objDataServ;
            try {
                byte bytDatabase_Selector = m_bytCurrentDatabase_Selector();
                switch (bytDatabase_Selector) {
                    case (byte)enumDatabase_Selector.bytDB2:
                        objDataServ = new DataService.clsDataService_DB2();
                        break;
                    case (byte)enumDatabase_Selector.bytOracle:
                        objDataServ = new DataService.clsDataService_Oracle();
                        break;
                    case (byte)enumDatabase_Selector.bytSQL_Server:
                        objDataServ = new DataService.clsDataService_SQLServer();
                        break;
                    case (byte)enumDatabase_Selector.bytOleDb:
                        objDataServ = new DataService.clsDataService_OleDb();
                        break;
                    // ODBC, Sybase and any other unlisted byte get the DB2 service, which then
                    // receives whatever string GetDBConnDesc built for that selector.
                    case (byte)enumDatabase_Selector.bytODBC:
                    default:
                        objDataServ = new DataService.clsDataService_DB2();
                        break;
                }
                return objDataServ;
            } catch (Exception) {

                throw;
            }
        }
        /// <summary>
        /// The body is empty; the instance owns no disposable object, since each call creates its
        /// own data service.
        /// </summary>
        public void Dispose() {

        }
        /// <summary>
        /// 生成新的序列号
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strColumnName">序列列名</param>
        /// <param name="p_strNewID">新的序列号</param>
        /// <returns></returns>
        public long m_lngGenerateNewID(string p_strTableName, string p_strColumnName, out string p_strNewID ) {
            // Advances the counter row for the table and column in t_aid_table_sequence_id, then
            // reads it back as the new id. Result codes: -1 when the update returns a negative
            // value or returns 1 with no row changed, 0 when it returns 0, and 1 after a
            // successful read; an empty or failed read throws. Example on Oracle: stored "00041"
            // becomes "00042", since lpad keeps the stored width.
            p_strNewID = null;
            string strSQL = "";
            string strSelectSQL = "";

            byte bytm_bytCurrentDatabase_Selector = this.m_bytCurrentDatabase_Selector();

            // Oracle keeps leading zeros by padding to the stored length; DB2 casts to int and
            // back to char(30), so zero padding in the stored text is not kept; the last branch
            // covers every other selector and compares the name columns without lower().
            if (bytm_bytCurrentDatabase_Selector == ((byte)enumDatabase_Selector.bytOracle)) {
                strSQL = "update t_aid_table_sequence_id\r\n" +
                    "set max_sequence_id_chr = lpad(to_char(to_number (max_sequence_id_chr) + 1),length(max_sequence_id_chr),'0')\r\n" +
                    "where lower(table_name_vchr) = ?\r\n" +
                    "and lower(col_name_vchr) = ?";
                strSelectSQL = "select max_sequence_id_chr \r\n" +
                    "from t_aid_table_sequence_id \r\n" +
                    "where lower(table_name_vchr) =?\r\n" +
                    "and lower(col_name_vchr) =?";


            } else if (bytm_bytCurrentDatabase_Selector == ((byte)enumDatabase_Selector.bytDB2)) {
                strSQL = "update t_aid_table_sequence_id\r\n" +
                                "set max_sequence_id_chr = cast( (cast(max_sequence_id_chr as int)) + 1 as char(30)) \r\n" +
                                "where lower(table_name_vchr) = ?\r\n" +
                                "and lower(col_name_vchr) = ?\r\n" +
                                "";
                strSelectSQL = "select max_sequence_id_chr \r\n" +
                                "from t_aid_table_sequence_id \r\n" +
                                "where lower(table_name_vchr) = ? \r\n" +
                                "and lower(col_name_vchr) = ?";


            } else {//数据库类型为ICare
                strSQL = "update t_aid_table_sequence_id set max_sequence_id_chr = max(cast(max_sequence_id_chr as int)) + 1 where table_name_vchr=? and col_name_vchr=? ";
                strSelectSQL = "select max_sequence_id_chr "
                    + " from t_aid_table_sequence_id where table_name_vchr = ? and col_name_vchr = ?";

            }
            IDataParameter[] arrTempParameter = null;
            this.CreateDatabaseParameter(2, out arrTempParameter);

            // Names are trimmed and lower-cased because the Oracle and DB2 statements compare
            // lower(table_name_vchr) and lower(col_name_vchr) with these parameters.
            arrTempParameter[0].Value = p_strTableName.Trim().ToLower();
            arrTempParameter[1].Value = p_strColumnName.Trim().ToLower();

            long lngReturn = 0;
            long intRecordsAffected = 0;
            lngReturn = this.lngExecuteParameterSQL(strSQL, ref intRecordsAffected, arrTempParameter);
            // Any negative result from the update is returned as -1 before the row-count checks.
            if (lngReturn < 0) {
                return -1; //返回-1表示对数据库进行操作出错
            }
            if (lngReturn == 1L) {
                if (intRecordsAffected == 0)  //如果返回的为0则表示，执行update出错
                {

                    return -1; //返回-1表示对数据库进行操作出错
                }
            }
            if (lngReturn == 0)  //没有符合的行
            {
                return 0;
            }

            DataTable dtbResult = null;
            IDataParameter[] objParamArr = null;
            // The read gets its own parameter array holding the same two values rather than
            // reusing the update's array.
            CreateDatabaseParameter(2, out objParamArr);

            objParamArr[0].Value = p_strTableName.Trim().ToLower();
            objParamArr[1].Value = p_strColumnName.Trim().ToLower();
            lngReturn = 0;
            lngReturn = this.lngGetDataTableWithParameters(strSelectSQL, ref dtbResult, objParamArr);
            // A failed read or an empty result throws a plain Exception with no message, after the
            // update has already advanced the counter.
            if (lngReturn == 1 && dtbResult != null && dtbResult.Rows.Count > 0) {
                p_strNewID = dtbResult.Rows[0]["max_sequence_id_chr"].ToString().Trim();
            } else {
                throw new Exception(); //内部错误
            }
            return 1;
        }


        /// <summary>
        /// 生成新的序列号
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strColumnName">序列列名</param>
        /// <param name="p_intNewID">新的序列号</param>
        /// <returns></returns>
        public long m_lngGenerateNewID(string p_strTableName, string p_strColumnName, out int p_intNewID)
        {
            // Same update-then-read sequence, returning the new id as an int. The Oracle statement
            // trims and lower-cases both sides in SQL, so names are passed unchanged; the DB2
            // statement lower-cases only the columns, so DB2 callers must pass lower-case names.
            // Example on Oracle: stored "00042" is updated to 43 without lpad, then read and
            // parsed to 43, so the stored padding is not kept.
            p_intNewID = 0;
            string strSQL = "";
            string strSelectSQL = "";

            byte bytm_bytCurrentDatabase_Selector = this.m_bytCurrentDatabase_Selector();

            if (bytm_bytCurrentDatabase_Selector == ((byte)enumDatabase_Selector.bytOracle))
            {
                strSQL = "update t_aid_table_sequence_id\r\n" +
                    "set max_sequence_id_chr = to_number (max_sequence_id_chr) + 1\r\n" +
                    "where lower(trim(table_name_vchr)) = lower(trim(?))\r\n" +
                    "and lower(trim(col_name_vchr)) = lower(trim(?))";
                strSelectSQL = "select max_sequence_id_chr \r\n" +
                    "from t_aid_table_sequence_id \r\n" +
                    "where lower(trim(table_name_vchr)) = lower(trim(?)) \r\n" +
                    "and lower(trim(col_name_vchr)) = lower(trim(?))";


            }
            else if (bytm_bytCurrentDatabase_Selector == ((byte)enumDatabase_Selector.bytDB2))
            {
                strSQL = "update t_aid_table_sequence_id\r\n" +
                                "set max_sequence_id_chr = cast( (cast(max_sequence_id_chr as int)) + 1 as char(30)) \r\n" +
                                "where lower(table_name_vchr) = ?\r\n" +
                                "and lower(col_name_vchr) = ?";
                strSelectSQL = "select max_sequence_id_chr \r\n" +
                                "from t_aid_table_sequence_id \r\n" +
                                "where lower(table_name_vchr) = ? \r\n" +
                                "and lower(col_name_vchr) = ?";


            }
            else
            {//数据库类型为ICare
                strSQL = "update t_aid_table_sequence_id set max_sequence_id_chr = max(cast(max_sequence_id_chr as int))+1 where table_name_vchr = ? and col_name_vchr = ? ";
                strSelectSQL = "select max_sequence_id_chr " +
                    " from t_aid_table_sequence_id where table_name_vchr = ? and col_name_vchr = ?";

            }
            IDataParameter[] arrTempParameter = null;
            this.CreateDatabaseParameter(2, out arrTempParameter);

            arrTempParameter[0].Value = p_strTableName;
            arrTempParameter[1].Value = p_strColumnName;

            long lngReturn = 0;
            long intRecordsAffected = 0;
            lngReturn = this.lngExecuteParameterSQL(strSQL, ref intRecordsAffected, arrTempParameter);
            // Here only 1 with no affected rows and 0 are mapped to return codes; other results
            // continue to the read.
            if (lngReturn == 1)
            {
                if (intRecordsAffected == 0)  //如果返回的为0则表示，执行update出错
                {

                    return -1; //返回-1表示对数据库进行操作出错
                }
            }
            if (lngReturn == 0)  //没有符合的行
            {

                return 0;
            }

            DataTable dtbResult = null;
            IDataParameter[] objParamArr = null;
            CreateDatabaseParameter(2, out objParamArr);

            objParamArr[0].Value = p_strTableName;
            objParamArr[1].Value = p_strColumnName;
            lngReturn = 0;
            lngReturn = this.lngGetDataTableWithParameters(strSelectSQL, ref dtbResult, objParamArr);
            if (lngReturn == 1 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                // int.Parse throws FormatException if the stored text is not a plain integer and
                // OverflowException when it exceeds the int range.
                p_intNewID = int.Parse(dtbResult.Rows[0]["max_sequence_id_chr"].ToString().Trim());
            }
            else
            {
                throw new Exception();
            }
            return 1;
        }


        /// <summary>
        /// 生成新的序列号
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strColumnName">序列列名</param>
        /// <param name="p_intCount">得到前p_intCount个范围之内的Max值</param>
        /// <param name="p_strNewID">新的序列号</param>
        /// <returns></returns>
        public long m_lngGenerateNewID(string p_strTableName, string p_strColumnName, int p_intCount, out string p_strNewID) {
            // Reserves p_intCount consecutive ids with one update and returns the first,
            // zero-padded to the width of the stored text. Example on Oracle: stored "00040",
            // count 5; the update writes "00045", the read returns it, 45 - 5 + 1 = 41, so the
            // result is "00041" and ids 41 to 45 belong to the caller. Only the Oracle and DB2
            // selectors get statements; for others both SQL strings stay empty.
            p_strNewID = null;
            string strSQL = "";
            string strSelectSQL = "";


            byte bytm_bytCurrentDatabase_Selector = this.m_bytCurrentDatabase_Selector();

            if (bytm_bytCurrentDatabase_Selector == ((byte)enumDatabase_Selector.bytOracle)) {
                strSQL = "update t_aid_table_sequence_id\r\n" +
                    "set max_sequence_id_chr = lpad(to_char(to_number (max_sequence_id_chr) + "+p_intCount+" ),length(max_sequence_id_chr),'0')\r\n" +
                    "where lower(table_name_vchr) = ?\r\n" +
                    "and lower(col_name_vchr) = ?\r\n" +
                    "";
                strSelectSQL = "select max_sequence_id_chr \r\n" +
                    "from t_aid_table_sequence_id \r\n" +
                    "where lower(table_name_vchr) = ? \r\n" +
                    "and lower(col_name_vchr) = ?";

            } else if (bytm_bytCurrentDatabase_Selector == ((byte)enumDatabase_Selector.bytDB2)) {
                strSQL = "update t_aid_table_sequence_id\r\n" +
                                "set max_sequence_id_chr = cast( (cast(max_sequence_id_chr as int)) + 1 as char(30)) \r\n" +
                                "where lower(table_name_vchr) = ?\r\n" +
                                "and lower(col_name_vchr) = ?";
                strSelectSQL = "select max_sequence_id_chr \r\n" +
                                "from t_aid_table_sequence_id \r\n" +
                                "where lower(table_name_vchr) = ? \r\n" +
                                "and lower(col_name_vchr) = ?";
            }
            IDataParameter[] arrTempParameter = null;
            this.CreateDatabaseParameter(2, out arrTempParameter);

            arrTempParameter[0].Value = p_strTableName.Trim().ToLower();
            arrTempParameter[1].Value = p_strColumnName.Trim().ToLower();

            long lngReturn = 0;
            long intRecordsAffected = 0;
            lngReturn = this.lngExecuteParameterSQL(strSQL, ref intRecordsAffected, arrTempParameter);
            if (lngReturn == 1) {
                if (intRecordsAffected == 0)  //如果返回的为0则表示，执行update出错
                {

                    return -1; //返回-1表示对数据库进行操作出错
                }
            }
            if (lngReturn == 0)  //没有符合的行
            {

                return 0;
            }

            DataTable dtbResult = null;
            IDataParameter[] objParamArr = null;
            this.CreateDatabaseParameter(2, out objParamArr);

            objParamArr[0].Value = p_strTableName.Trim().ToLower();
            objParamArr[1].Value = p_strColumnName.Trim().ToLower();
            lngReturn = 0;
            lngReturn = this.lngGetDataTableWithParameters(strSelectSQL, ref dtbResult, objParamArr);
            if (lngReturn == 1 && dtbResult != null && dtbResult.Rows.Count > 0) {
                string strMaxID = dtbResult.Rows[0]["max_sequence_id_chr"].ToString().Trim();
                // p_intCount 1 returns the stored value itself; PadLeft uses the length of the
                // text read back, so "00045" keeps width 5 and a block start of 41 becomes
                // "00041".
                int intNewID = int.Parse(strMaxID) - p_intCount + 1;
                p_strNewID = intNewID.ToString().PadLeft(strMaxID.Length, '0');
            } else {
                throw new Exception();
            }
            return 1;

        }

        /// <summary>
        /// 生成新的序列号
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strColumnName">序列列名</param>
        /// <param name="p_intCount">得到前p_intCount个范围之内的Max值</param>
        /// <param name="p_intNewID">新的序列号</param>
        /// <returns></returns>
        public long m_lngGenerateNewID(string p_strTableName, string p_strColumnName, int p_intCount, out int p_intNewID) {

            // One statement for every selector, using to_number in the update; reserves p_intCount
            // ids and returns the first as an int. Example: stored 100, count 10; the update
            // writes 110, the read returns 110, and 110 - 10 + 1 = 101, so ids 101 to 110 are
            // reserved. Names are lower-cased but not trimmed, so a name with surrounding spaces
            // will not match a stored name without them.
            p_intNewID = 0;
            string strSQL = "update t_aid_table_sequence_id\r\n" +
                "set max_sequence_id_chr = to_number (max_sequence_id_chr) + " + p_intCount + " where lower(table_name_vchr) = ?\r\n" +
                "and lower(col_name_vchr) = ?\r\n" +
                "";
            string strSelectSQL = "select max_sequence_id_chr \r\n" +
                "from t_aid_table_sequence_id \r\n" +
                "where lower(table_name_vchr) = ? \r\n" +
                "and lower(col_name_vchr) = ?";

            IDataParameter[] arrTempParameter = null;
            this.CreateDatabaseParameter(2, out arrTempParameter);

            arrTempParameter[0].Value = p_strTableName.ToLower();
            arrTempParameter[1].Value = p_strColumnName.ToLower();

            long lngReturn = 0;
            long intRecordsAffected = 0;
            lngReturn = this.lngExecuteParameterSQL(strSQL, ref intRecordsAffected, arrTempParameter);
            if (lngReturn == 1) {
                if (intRecordsAffected == 0)  //如果返回的为0则表示，执行update出错
                {

                    return -1; //返回-1表示对数据库进行操作出错
                }
            }
            if (lngReturn == 0)  //没有符合的行
            {

                return 0;
            }

            DataTable dtbResult = null;
            IDataParameter[] objParamArr = null;
            this.CreateDatabaseParameter(2, out objParamArr);

            objParamArr[0].Value = p_strTableName.ToLower();
            objParamArr[1].Value = p_strColumnName.ToLower();
            lngReturn = 0;
            lngReturn = this.lngGetDataTableWithParameters(strSelectSQL, ref dtbResult, objParamArr);
            if (lngReturn == 1 && dtbResult != null && dtbResult.Rows.Count > 0) {
                p_intNewID =int.Parse(dtbResult.Rows[0]["max_sequence_id_chr"].ToString().Trim());
                p_intNewID = p_intNewID - p_intCount + 1;
            } else {
                throw new Exception();
            }
            return 1;

        }


        /// <summary>
        /// Reads MAX of the field and returns it plus one, formatted with as many zero digits as
        /// the result column's MaxLength. Example: MaxLength 6 and max "000123" give "000124"; when
        /// the query returns no row or the max is empty, the all-zero pattern "000000" is returned.
        /// Field and table names are placed into the SQL text, so they must be plain identifiers.
        /// </summary>
        public string m_strGetNewID(string p_strTableName, string p_strFieldName)
        {
            string strCommand = "SELECT MAX(" + p_strFieldName + ") FROM " + p_strTableName;
            DataTable dtlDataTemp = new DataTable();
            long lngRes = this.DoGetDataTable(strCommand, ref dtlDataTemp);
            int intLen = dtlDataTemp.Columns[0].MaxLength;
            string strIDFormat = null;
            strIDFormat = "".PadLeft(intLen, '0');
            if (lngRes > 0 && dtlDataTemp.Rows.Count != 0 && dtlDataTemp.Rows[0][0].ToString() != "")
            {
                // A pattern of zeros sets a minimum width only; a value with more digits than the
                // pattern keeps all of them.
                return (int.Parse(dtlDataTemp.Rows[0][0].ToString()) + 1).ToString(strIDFormat);

            }

            return strIDFormat;

        }
        /// <summary>
        /// 获取最大的ID号
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFieldName">字段名</param>
        /// <param name="intLen">格式化长度</param>
        /// <returns></returns>
        public string m_strGetNewID(string p_strTableName, string p_strFieldName, int intLen)
        {
            string strCommand = "SELECT MAX(" + p_strFieldName + ") FROM " + p_strTableName;
            DataTable dtlDataTemp = new DataTable();
            long lngRes = this.DoGetDataTable(strCommand, ref dtlDataTemp);
            string strIDFormat = null;
            strIDFormat = "".PadLeft(intLen, '0');
            if (lngRes > 0 && dtlDataTemp.Rows.Count != 0 && dtlDataTemp.Rows[0][0].ToString() != "")
            {
                return (int.Parse(dtlDataTemp.Rows[0][0].ToString()) + 1).ToString(strIDFormat);

            }

            return strIDFormat;

        }
        #region JalmeDor3.0新加DB2需要的函数
        /// <summary>
        /// Every data method below has one shape: reject null or empty SQL with -1, build the
        /// connection string and a data service for the current selector, then forward. This one
        /// discards the affected-row count and returns the service's result code.
        /// </summary>
        public long DoExcute(string strSQLCommand) {
            if (strSQLCommand == null || strSQLCommand == "") {
                return -1;
            }
            string strDBDesc;
            strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ;
            objDataServ = this.GetDataServ();
            long lngRecordsAffected = 0;
            return objDataServ.lngExecuteSQL(strSQLCommand, strDBDesc, ref lngRecordsAffected);
        }
        /// <summary>
        /// 与Base.DataService功能类似,用来执行delete操作
        /// </summary>
        /// <param name="strSQLCommand"></param>
        /// <param name="aff">影响的行数</param>
        /// <returns></returns>
        public long DoExcuteForDelete(String strSQLCommand, ref long aff) {
            if (strSQLCommand == null || strSQLCommand == "") {
                return -1;
            }
            string strDBDesc;
            strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ;
            objDataServ = this.GetDataServ();            
            return objDataServ.lngExecuteSQL(strSQLCommand, strDBDesc, ref aff);
        }
        /// <summary>
        /// 与Base.DataService功能类似,用来返回DataTable
        /// </summary>
        /// <param name="strSQLCommand"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long DoGetDataTable(string strSQLCommand, ref DataTable dtResult) {
            if (strSQLCommand == null || strSQLCommand == "") {
                dtResult = null;
                return -1;
            }
            string strDBDesc;
            strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ;
            objDataServ = this.GetDataServ();
            return objDataServ.lngGetDataTable(strSQLCommand, strDBDesc, true, ref dtResult);
        }
        /// <summary>
        /// 带参数的dataTable
        /// </summary>
        /// <param name="strSQLCommand"></param>
        /// <param name="dtResult"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public long lngGetDataTableWithParameters(string strSQLCommand, ref DataTable dtResult, params IDataParameter[] Params) {
            if (strSQLCommand == null || strSQLCommand == "") {
                dtResult = null;
                return -1;
            }
            string strDBDesc;
            strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ;
            objDataServ = this.GetDataServ();

            return objDataServ.lngGetDataTableWithParameters(strSQLCommand, strDBDesc, true, ref dtResult, Params);
        }

        /// <summary>
        /// Same empty-name guard as the others; the service call takes the connection string before
        /// the procedure name.
        /// </summary>
        public long m_lngGetDataTableFromProc(string strProcName, ref DataTable dtlData)
        {
            if (string.IsNullOrEmpty(strProcName))
            {
                dtlData = null;
                return -1;
            }
            string strDBDesc;
            strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ;
            objDataServ = this.GetDataServ();

            return objDataServ.m_lngGetDataTableFromProc(strDBDesc, strProcName, ref dtlData);
        }

        /// <summary>
        /// 不带参数的dataTable
        /// </summary>
        /// <param name="strSQLCommand"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long lngGetDataTableWithoutParameters(string strSQLCommand, ref DataTable dtResult) {
            if (strSQLCommand == null || strSQLCommand == "") {
                dtResult = null;
                return -1;
            }

            string strDBDesc;
            strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ;
            objDataServ = this.GetDataServ();

            return objDataServ.lngGetDataTable(strSQLCommand, strDBDesc, true, ref dtResult);
        }
        /// <summary>
        /// 执行带参数的SQL
        /// </summary>
        /// <param name="strSQLCommand"></param>
        /// <param name="lngRecordsAffected"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public long lngExecuteParameterSQL(string strSQLCommand, ref long lngRecordsAffected, params IDataParameter[] Params) {

            if (strSQLCommand == null || strSQLCommand == "") {
                lngRecordsAffected = 0;

                return -1;
            }
            for (int i = 0; i < Params.Length; i++) {
                // Null values become DBNull.Value in the caller's own array, because ADO.NET
                // providers treat a null Value as not supplied rather than as SQL NULL; the caller
                // sees DBNull in those slots afterwards.
                if (Params[i].Value == null) {
                    Params[i].Value = System.DBNull.Value;
                }
            }


            string strDBDesc;
            strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ;
            objDataServ = this.GetDataServ();


            return objDataServ.lngExecuteParameterSQL(strSQLCommand, strDBDesc, ref lngRecordsAffected, Params);
        }
        //创建出相对应的Command.Parameter
        public void CreateDatabaseParameter(int intParameterNum, out IDataParameter[] objDPArr) {
            objDPArr = null;
            byte DataBase_Selector = this.m_bytCurrentDatabase_Selector();

            switch (DataBase_Selector) {
                case (byte)enumDatabase_Selector.bytSQL_Server:
                    objDPArr = new SqlParameter[intParameterNum];
                    for (int i = 0; i < intParameterNum; i++) {
                        objDPArr[i] = new SqlParameter();
                    }

                    break;
                case (byte)enumDatabase_Selector.bytOracle:
                    objDPArr = new OracleParameter[intParameterNum];
                    for (int i = 0; i < intParameterNum; i++) {
                        objDPArr[i] = new OracleParameter();

                    }

                    break;
                case (byte)enumDatabase_Selector.bytDB2:
                    objDPArr = new DB2Parameter[intParameterNum];
                    for (int i = 0; i < intParameterNum; i++) {
                        objDPArr[i] = new DB2Parameter();
                    }

                    break;
                case (byte)enumDatabase_Selector.bytOleDb:
                    objDPArr = new OleDbParameter[intParameterNum];
                    for (int i = 0; i < intParameterNum; i++) {
                        objDPArr[i] = new OleDbParameter();
                    }
                    break;
                default:
                    break;
            }

        }


        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="strProcName"></param>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        public long lngExecuteProc(String strProcName, IDataParameter[] arrParams) {
            if (strProcName == null || strProcName == "") {
                return -1;
            }

            string strDBDesc;
            strDBDesc = this.GetDBConnDesc();

            jalmeDor.Base.IDataService.IDataService objDataServ;
            objDataServ = this.GetDataServ();
            // Returns 0 if no data service is available.
            if (objDataServ == null) {
                return 0;
            }
            long lngRes = objDataServ.lngExecuteProc(strDBDesc, strProcName, arrParams);

            return lngRes;
        }

        /// <summary>
        /// Creates one named parameter typed from a name string: only "DATETIME", compared
        /// case-insensitively, maps to a date type; every other name becomes VarChar on SQL Server
        /// or Varchar2 on Oracle. Other selectors leave objParam null, and a null p_strDbType
        /// throws at ToUpper.
        /// </summary>
        public void m_mthCreateParameterWithDbType(string p_strFieldName, string p_strDbType, int intSize,
            out IDataParameter objParam) {
            objParam = null;
            byte bytDataBase_Selector = this.m_bytCurrentDatabase_Selector();
            switch (bytDataBase_Selector) {
                case (byte)enumDatabase_Selector.bytSQL_Server:
                    SqlDbType sqlDbType = System.Data.SqlDbType.VarChar;
                    switch (p_strDbType.ToUpper()) {
                        case "DATETIME":
                            sqlDbType = System.Data.SqlDbType.DateTime;
                            break;
                    }
                    objParam = new SqlParameter(p_strFieldName, sqlDbType);
                    break;
                case (byte)enumDatabase_Selector.bytOracle:
                    Oracle.DataAccess.Client.OracleDbType oraDbtype = Oracle.DataAccess.Client.OracleDbType.Varchar2;

                    switch (p_strDbType.ToUpper()) {
                        case "DATETIME":
                            oraDbtype = Oracle.DataAccess.Client.OracleDbType.Date;
                            break;
                    }
                    objParam = new OracleParameter(p_strFieldName, oraDbtype);
                    break;
                default:
                    break;
            }

        }







        /// <summary>
        /// 检查使用系统日志
        /// </summary>
        /// <param name="p_strCheckID">参数ID</param>
        /// <param name="blnRefresh">强制刷新标志</param>
        /// <returns></returns>
        public int m_intCheckLogFileSetting(string p_strCheckID, bool blnRefresh)
        {
            if (m_intLogFileSetting != -1 && !blnRefresh)
            {
                return m_intLogFileSetting;
            }
            if (string.IsNullOrEmpty(p_strCheckID))
            {
                p_strCheckID = "3000";
            }
            string strSQL = "select setstatus_int from t_sys_setting where setid_chr = ?";
            IDataParameter[] objParamArr = null;
            this.CreateDatabaseParameter(1, out objParamArr);
            objParamArr[0].Value = p_strCheckID;
            DataTable dlt = new DataTable();
            long lngRes = this.lngGetDataTableWithParameters(strSQL, ref dlt, objParamArr);
            if (lngRes > 0 && dlt.Rows.Count > 0)
            {
                try
                {
                    m_intLogFileSetting = System.Convert.ToInt32(dlt.Rows[0][0]);
                }
                catch
                {
                    m_intLogFileSetting = 0;
                }
            }
            jalmeDor.Pub.Utility.clsLogText.m_IntLogFileSetting = m_intLogFileSetting;
            return m_intLogFileSetting;
        }
        #endregion
        #region 批量操作接口
        /// <summary>
        /// 批量保存数据
        /// </summary>
        /// <returns></returns>
        public long m_lngSaveArrayWithParametersWithAffected(string strSQL, object[][] p_arlValues, ref long lngRecordsAffected, params DbType[] DbTypes)
        {
            if (string.IsNullOrEmpty(strSQL))
            {
                lngRecordsAffected = 0;
                return -1;
            }
            string strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ = this.GetDataServ();
            return objDataServ.m_lngSaveArrayWithParameters(strSQL, strDBDesc, p_arlValues, ref lngRecordsAffected, DbTypes);
        }

        /// <summary>
        /// 批量保存数据
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="p_arlValues"></param>
        /// <param name="lngRecordsAffected"></param>
        /// <param name="DbTypes"></param>
        /// <returns></returns>
        public long m_lngSaveArrayWithParametersWithAffectedExt(string strSQL, object[][] p_arlValues, ref long lngRecordsAffected, params Enum[] DbTypes)
        {
            if (string.IsNullOrEmpty(strSQL))
            {
                lngRecordsAffected = 0;
                return -1;
            }
            string strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ = this.GetDataServ();
            return objDataServ.m_lngSaveArrayWithParametersExt(strSQL, strDBDesc, p_arlValues, ref lngRecordsAffected, DbTypes);
        }

        /// <summary>
        /// 批量保存数据
        /// </summary>
        /// <returns></returns>
        public long m_lngSaveArrayWithParameters(string strSQL, object[][] p_arlValues, params DbType[] DbTypes)
        {
            if (string.IsNullOrEmpty(strSQL))
            {
                return -1;
            }
            string strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ = this.GetDataServ();
            return objDataServ.m_lngSaveArrayWithParameters(strSQL, strDBDesc, p_arlValues, DbTypes);
        }

        /// <summary>
        /// 批量保存数据
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="p_arlValues"></param>
        /// <param name="DbTypes"></param>
        /// <returns></returns>
        public long m_lngSaveArrayWithParametersExt(string strSQL, object[][] p_arlValues, params Enum[] DbTypes)
        {
            if (string.IsNullOrEmpty(strSQL))
            {
                return -1;
            }
            string strDBDesc = this.GetDBConnDesc();
            jalmeDor.Base.IDataService.IDataService objDataServ = this.GetDataServ();
            return objDataServ.m_lngSaveArrayWithParametersExt(strSQL, strDBDesc, p_arlValues, DbTypes);
        }
        #endregion
        #region SequenceHandle
        /// <summary>
        /// 获取数据库的序列号
        /// </summary>
        /// <param name="p_strSeqName">序列号名称</param>
        /// <param name="p_lngSeqNumber">返回的序列号</param>
        /// <returns>-1：出错 1：正确返回 0：没有返回记录</returns>
        public long m_lngGetSequences(string p_strSeqName, out long p_lngSeqNumber)
        {
            p_lngSeqNumber = -1;
            if (string.IsNullOrEmpty(p_strSeqName))
            {
                return -1;
            }
            string strSQL = "select " + p_strSeqName + ".nextval from dual";
            DataTable dtb = new DataTable();

            long lngRes = lngGetDataTableWithoutParameters(strSQL, ref dtb);
            if (lngRes > 0 && dtb.Rows.Count == 1)
            {
                long.TryParse(dtb.Rows[0][0].ToString(), out p_lngSeqNumber);
            }
            return lngRes;
        }
        /// <summary>
        /// 获取数据库序列号序列
        /// </summary>
        /// <param name="p_strName">数据库序列名</param>
        /// <param name="p_intNum">数量</param>
        /// <param name="p_lngReturn">返回的序列号数组</param>
        /// <returns></returns>
        public long m_lngGetSequences(string p_strName, int p_intNum, out long[] p_lngReturn)
        {

            long lngRes = -1;
            p_lngReturn = null;
            string strSQL = "select getseq(?," + p_intNum + ") from dual";
            DataTable dtb = new DataTable();
            IDataParameter[] objParamArr = null;
            this.CreateDatabaseParameter(1, out objParamArr);
            objParamArr[0].Value = p_strName;

            lngRes = lngGetDataTableWithParameters(strSQL, ref dtb, objParamArr);
            if (lngRes > 0 && dtb.Rows.Count == 1)
            {
				p_lngReturn = new long[p_intNum];
                long lngTemp = Convert.ToInt64(dtb.Rows[0][0]);
                for (int i = p_intNum - 1; i >= 0; i--)
                {
                    p_lngReturn[i] = lngTemp;
                    lngTemp -= 1;
                }
            }
            return lngRes;
        }
        #endregion
        /// <summary>
        /// 设置数据库类型
        /// </summary>
        /// <param name="p_enmDataBase_Selector">数据库连接类型</param>
        /// <param name="p_enmDatabase">数据库类型</param>
        public void m_mthSetDataBase_Selector(enumDatabase_Selector p_enmDataBase_Selector, enumDatabase p_enmDatabase)
        {
            this.m_bytDatabase_Selector = (byte)p_enmDataBase_Selector;
            this.bytDatabase = (byte)p_enmDatabase;

        }
        /// <summary>
        /// 设置连接采用OleDb连接方式时，连接字符串
        /// </summary>
        /// <param name="p_enmDataBase_Selector">数据库连接类型</param>
        /// <param name="p_strDSN">连接字符串</param>
        public void m_mthSetDataBase_Selector(enumDatabase_Selector p_enmDataBase_Selector, string p_strDSN)
        {
            this.m_bytDatabase_Selector = (byte)p_enmDataBase_Selector;
            this.m_strDSN = p_strDSN;
        }
        /// <summary>
        /// 生成最大的ID
        /// </summary>
        /// <param name="intIDLength">长度</param>
        /// <param name="strIDField">字段名</param>
        /// <param name="strIDTable">表名</param>
        /// <param name="strIDResult">返回值</param>
        /// <returns></returns>
        public long lngGenerateID(int intIDLength, string strIDField, string strIDTable, out string strIDResult) {
            long lngResult = 0;
            DataTable objDataTable = new DataTable();
            string strSQL = "Select MAX(" + strIDField + ") as Max_id From " + strIDTable;
            lngResult = this.DoGetDataTable(strSQL, ref objDataTable);
            if (lngResult != 0) {
                string strNewID;
                long lngNewID;
                try {
                    lngNewID = 0;
                    if (!objDataTable.Rows[0].ItemArray[0].Equals(System.DBNull.Value)) {
                        lngNewID = Convert.ToInt64(objDataTable.Rows[0].ItemArray[0].ToString());
                    }
                    strNewID = System.Convert.ToString(lngNewID + 1);
                } catch (Exception) {
                    strIDResult = "";
                    return 0;
                }
                int intTemp = intIDLength - strNewID.Length;
                for (int i = 0; i < intTemp; i++) {
                    strNewID = System.Convert.ToChar('0') + strNewID;
                }
                strIDResult = strNewID;
                return 1;
            } else {
                strIDResult = "";
                return 0;
            }
        }

       /// <summary>
       /// 获取数字的新ID
       /// </summary>
       /// <param name="strIDField"></param>
       /// <param name="strIDTable"></param>
       /// <returns></returns>
        public int intGetNewNumericID(string strIDField,string strIDTable) {
            long lngResult = 0;
            DataTable objDataTable = new DataTable();

            string strSQL = "SELECT MAX(" + strIDField + ") AS MAX_ID FROM " + strIDTable;
            int NewID = 0;
            lngResult = this.DoGetDataTable(strSQL, ref objDataTable);
            //判断当前的表里是否有数据，如果没有则NewID=0;否则 为最大值加1;
            if (lngResult != 0  && !objDataTable.Rows[0].ItemArray[0].Equals(System.DBNull.Value)) 
            {
                NewID = Convert.ToInt32(objDataTable.Rows[0].ItemArray[0].ToString())+1;
            }

            return NewID;
        }

        /// <summary>
        /// 获取数据库当前时间
        /// </summary>
        /// <returns>系统时间</returns>
        public DateTime m_mthGetDateCurrentTimeByDataBase()
        {
            DateTime dtmNow = DateTime.Now;
            try
            {
                string strSql = "select sysdate from dual";
                long lngRes = -1;
                DataTable dtb = new DataTable();
                lngRes = lngGetDataTableWithoutParameters(strSql, ref dtb);
                if (lngRes > 0)
                {
                    dtmNow = Convert.ToDateTime(dtb.Rows[0]["sysdate"]);
                }
                dtb = null;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText m_objClsLogSvc = new jalmeDor.Pub.Utility.clsLogText();
                m_objClsLogSvc.LogError(ex);
            }
            return dtmNow;
        }
        /// <summary>
        /// 获取t_bse_sysparm参数的值
        /// </summary>
        /// <param name="p_strID">系统参数ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        public string m_strGetSysParaValue(string p_strID, string p_strHjalririaID)
        {
            string strValue = string.Empty;
            string strSql = @"select parmcode_chr,parmvalue_vchr
                              from t_bse_sysparm
                             where parmcode_chr = ? and status_int = 1
                               and hjalririaid_chr = ?";
            try
            {
                IDataParameter[] sysParas = null;
                this.CreateDatabaseParameter(2, out sysParas);
                sysParas[0].Value = p_strID;
                sysParas[1].Value = p_strHjalririaID ?? string.Empty;
                DataTable dtbTemp = null;
                long lngRecords = lngGetDataTableWithParameters(strSql, ref dtbTemp, sysParas);
                if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    strValue = dtbTemp.Rows[0]["parmvalue_vchr"].ToString();
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText m_objClsLogSvc = new jalmeDor.Pub.Utility.clsLogText();
                m_objClsLogSvc.LogError(ex);
            }
            return strValue;
        }
        /// <summary>
        /// 获取t_sys_setting对应参数的值
        /// </summary>
        /// <param name="p_strID">Setting的Id</param>
        /// <param name="p_strHjalririaID">所属医院的ID</param>
        /// <returns></returns>
        public string m_strGetSysSettingValue(string p_strID, string p_strHjalririaID)
        {
            string strValue = string.Empty;
            string strSql = "select setid_chr,setstatus_int from t_sys_setting where setid_chr = ? and hjalririaid_chr = ?";
            try
            {
                IDataParameter[] sysParas = null;
                this.CreateDatabaseParameter(2, out sysParas);
                sysParas[0].Value = p_strID;
                sysParas[1].Value = p_strHjalririaID ?? string.Empty;
                DataTable dtbTemp = null;
                long lngRecords = lngGetDataTableWithParameters(strSql, ref dtbTemp, sysParas);
                if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    strValue = dtbTemp.Rows[0]["setstatus_int"].ToString();
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText m_objClsLogSvc = new jalmeDor.Pub.Utility.clsLogText();
                m_objClsLogSvc.LogError(ex);
            }
            return strValue;
        }

        /// <summary>
        /// 分段查询数据
        /// </summary>
        /// <param name="p_strOriginalSql">原始的Sql语句</param>
        /// <param name="p_lstTableName">原始sql中所需要的表名,这些表名用来取这些表的汇总表的数量进而来进行表的分段查询.如果这样的表不存在,则分段查询失效</param>
        /// <param name="p_dtmStartDate">分段查询条件 表示的开始时间</param>
        /// <param name="p_dtmEndDate">分段查询条件 表示的结束时间</param>
        /// <param name="p_objParamArr">条件参数</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <param name="p_blnIsAll">是否查询整个数据库内容</param>
        /// <returns></returns>
        public long m_lngQuerySegmentationData(string p_strOriginalSql, List<string> p_lstTableName, DateTime p_dtmStartDate, DateTime p_dtmEndDate, IDataParameter[] p_objParamArr, ref DataTable p_dtbResult, bool p_blnIsAll, string p_strHjalririaID)
        {
            clsDataPartitionHandleSvc objDataPartitionSvc = new clsDataPartitionHandleSvc();
            return objDataPartitionSvc.m_lngQuerySegmentationData(p_strOriginalSql, p_lstTableName, p_dtmStartDate, p_dtmEndDate, p_objParamArr, ref p_dtbResult, p_blnIsAll, p_strHjalririaID);
        }

        /// <summary>
        /// 数据查询优化
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_objParamArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_intStartYear"></param>
        /// <param name="p_intEndYear"></param>
        /// <param name="p_blnIsQueryAll"></param>
        /// <returns></returns>
        public long m_lngDataOpzimizationQuery(string p_strSql, ref DataTable p_dtbResult,
            IDataParameter[] p_objParamArr, string p_strHjalririaID, int p_intStartYear = 0, int p_intEndYear = 0, bool p_blnIsQueryAll = false)
        {
            long lngRes = -1;
            int intSwitch = 0;
            int intCurrentYear = System.DateTime.Now.Year;//当前年份
            // Read on every call, so switching the setting takes effect on the next query.
            string p_strYearDay = m_strGetSysSettingValue("1188", p_strHjalririaID);//全局开启数据库优化
            clsDataPartitionHandleSvc objDataService = null;
            int intTemp = 0;
            // Years given backwards are swapped first. Example: start 10, end 5 become start 5,
            // end 10.
            if (p_intStartYear > p_intEndYear) { //交换大小
                intTemp = p_intStartYear;
                p_intStartYear = p_intEndYear;
                p_intEndYear = intTemp;
            }
            if (p_strYearDay == "1") {//全局表示通过数据优化方案来进行实现
                if (p_blnIsQueryAll) {
                    intSwitch = 1;
                } else if (p_intStartYear > 0 && p_intEndYear > 0) {
                    intSwitch = 2;
                }

            }
            switch (intSwitch) {
                case 0://全有或全无原始sql
                    if (p_objParamArr != null && p_objParamArr.Length > 0) {
                        lngRes = lngGetDataTableWithParameters(p_strSql, ref p_dtbResult, p_objParamArr);
                    } else {
                        lngRes = lngGetDataTableWithoutParameters(p_strSql, ref p_dtbResult);
                    }
                    break;
                // All years: start at the smallest tabyear_int in t_tab_yeardatainfo and end at
                // the current year. If that value does not parse, TryParse leaves 0 and the fixed
                // 2010 is used; if the read returns nothing, the caller's start year remains
                // unless it is 0.
                case 1:
                    string strBeginYearSql = "select min(t.tabyear_int) as beginyear from t_tab_yeardatainfo t";
                    DataTable dtbBeginYear = null;
                    lngRes = lngGetDataTableWithoutParameters(strBeginYearSql, ref dtbBeginYear);
                    if (dtbBeginYear != null && dtbBeginYear.Rows.Count > 0) {
                        int.TryParse(dtbBeginYear.Rows[0]["beginyear"].ToString(), out p_intStartYear);
                    }
                    if (p_intStartYear == 0) {
                        p_intStartYear = 2010;
                    }
                    p_intEndYear = intCurrentYear;
                    objDataService = new clsDataPartitionHandleSvc();
                    lngRes = objDataService.m_lngDataOpzimizationExcute(p_strSql, p_intStartYear, p_intEndYear, ref p_dtbResult, p_objParamArr, p_strHjalririaID);
                    break;
                // Range: a start below the earliest recorded year is raised to it, a start after
                // the current year is lowered to it, and an end after the current year is lowered
                // to it. Example: earliest E, current C, a range from E-2 to C+1 becomes E to C.
                // An empty year table leaves the lower bound at 0, so the start is not raised.
                case 2:
                    int intStartYears = 0;//数据分段优化起始年
                    string strYears = "select min(t.tabyear_int) as beginyear from t_tab_yeardatainfo t";
                    DataTable dtbTemp = null;
                    lngRes = lngGetDataTableWithoutParameters(strYears, ref dtbTemp);
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0) {//除去2009年不存在数据避免最小开始年比起始年小的矛盾情况
                        int.TryParse(dtbTemp.Rows[0]["beginyear"].ToString(), out intStartYears);
                    }
                    if (p_intStartYear < intStartYears) {
                        p_intStartYear = intStartYears;
                    } else if (p_intStartYear > intCurrentYear) {
                        p_intStartYear = intCurrentYear;
                    }
                    if (p_intEndYear > intCurrentYear) {
                        p_intEndYear = intCurrentYear;
                    }
                    objDataService = new clsDataPartitionHandleSvc();
                    lngRes = objDataService.m_lngDataOpzimizationExcute(p_strSql, p_intStartYear, p_intEndYear, ref p_dtbResult, p_objParamArr, p_strHjalririaID);
                    break;
                default:
                    break;
            }
            if (objDataService != null) {
                objDataService = null;
            }
            return lngRes;

        }
    }
}
