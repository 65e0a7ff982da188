using System.Configuration;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 病案系统(SQL Server)连接串: 取应用设置 GDSBA_SQLConnection, 未设时指向本机.
    /// </summary>
    public partial class clsIns_sqlSend
    {
        private string m_strConnection
        {
            get
            {
                string strConn = ConfigurationManager.AppSettings["GDSBA_SQLConnection"];
                if (string.IsNullOrEmpty(strConn))
                    strConn = "Data Source=127.0.0.1;Initial Catalog=BA;Integrated Security=False;User ID=sa;Password=;Connect Timeout=5";
                return strConn;
            }
        }

        /// <summary>
        /// 病案系统连接串(查询窗用)
        /// </summary>
        internal string m_strConnectionString
        {
            get { return m_strConnection; }
        }
    }
}
