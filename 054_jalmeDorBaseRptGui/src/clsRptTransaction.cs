/*
 * Builds a DataWindow ODBC transaction from the data source, user ID and password that
 * m_mthGetJalmeDorParm supplies, filled from the secured configuration file when it exists, where
 * the password is stored TripleDES-encrypted. m_objGetDwcTransaction copies those three out values
 * onto a new Transaction and returns it without connecting.
 */
using Sybase.DataWindow;
using System.Windows.Forms;
using jalmeDor.Pub.CryptographyLib;

namespace jalmeDor.Base.Rpt.Gui
{
    public class clsRptTransaction
    {
        /// <summary>
        /// ServerName keeps its default on every path; only UserID and Pwd are replaced from the
        /// configuration file when it exists.
        /// </summary>
        static void m_mthGetJalmeDorParm(out string ServerName,out string UserID,out string Pwd)
        {
            // Defaults hold when the secured configuration file is missing: data source "jalmedor"
            // with an empty user ID and password.
            ServerName = "jalmedor"; UserID = ""; Pwd = ""; string _strSymEncryted;

            //檢查登錄檔配置是否存在
            if (clsSecurityFileTool.s_blnCheckConfigExists() == true)
            {
                //讀取配置檔中資料配置用戶ID
                UserID = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "userid", clsSymmetricAlgorithm.enmSecurityStringType.MD5);
                //'讀取配置檔中資料配置用戶密碼字串
                _strSymEncryted = clsSecurityFileTool.s_strReadSecurityString("", "bytJalmeDor", "password", clsSymmetricAlgorithm.enmSecurityStringType.MD5);
                clsSymmetricAlgorithm _objAlg = new clsSymmetricAlgorithm();
                _objAlg.m_strKey = "YOUR_SYMMETRIC_KEY";
                // The stored password string is decrypted with TripleDES under the key set just
                // above, while the user ID is used as read.
                Pwd = _objAlg.m_strDecrypt(_strSymEncryted, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.TripleDES);
            }
        }

        public static Transaction m_objGetDwcTransaction()
        {
            string _strDataSource;
            string _strUserID; string _strPwd;

            m_mthGetJalmeDorParm(out _strDataSource,out _strUserID, out _strPwd);

            Transaction _objTrans = new Transaction();
            _objTrans.Dbms = DbmsType.Odbc;
            _objTrans.ServerName = _strDataSource;
            _objTrans.UserId = _strUserID;
            _objTrans.Password = _strPwd;
            _objTrans.AutoCommit = true;
            // The later assignment wins, so the returned transaction has AutoCommit off.
            _objTrans.AutoCommit = false;
            return _objTrans;
        }


    }
}
