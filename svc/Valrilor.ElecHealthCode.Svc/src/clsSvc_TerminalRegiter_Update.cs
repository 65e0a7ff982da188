using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.ElecHealthCode.Svc
{
    /// <summary>
    /// 电子健康卡用卡终端注册(t_bse_elechealth_terminal)：终端信息、本机MAC与终端对应
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_TerminalRegiter_Update : clsSvc_ElecHealthCodeBase
    {
        private const string c_strColumns = "terminalcode, terminalname, terminaltype, serialnumber, departmentcode, departmentname, installationpositior, remark, terminalunit, machinename, terminalmodelnum";

        public clsSvc_TerminalRegiter_Update()
            : base()
        {
            this.strObjectName = "clsSvc_TerminalRegiter_Update";
        }

        private object[] m_objTerminalValues(DataRow dr)
        {
            return new object[] {
                m_strValue(dr, "TERMINALCODE"), m_strValue(dr, "TERMINALNAME"), m_strValue(dr, "TERMINALTYPE"),
                m_strValue(dr, "SERIALNUMBER"), m_strValue(dr, "DEPARTMENTCODE"), m_strValue(dr, "DEPARTMENTNAME"),
                m_strValue(dr, "INSTALLATIONPOSITIOR"), m_strValue(dr, "REMARK"), m_strValue(dr, "TERMINALUNIT"),
                m_strValue(dr, "MACHINENAME"), m_strValue(dr, "TERMINALMODELNUM") };
        }

        /// <summary>
        /// 新增终端（terminal 第一行）
        /// </summary>
        [AutoComplete]
        public long SaveTerminalRegisteredInfo(string hjalririaID, DataTable terminal)
        {
            if (terminal == null || terminal.Rows.Count == 0)
            {
                return -1;
            }
            object[] objValues = m_objTerminalValues(terminal.Rows[0]);
            object[] objParams = new object[objValues.Length + 1];
            objValues.CopyTo(objParams, 0);
            objParams[objValues.Length] = hjalririaID;
            return m_lngExecute("insert into t_bse_elechealth_terminal (" + c_strColumns + ", hjalririaid_chr) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", objParams);
        }

        /// <summary>
        /// 修改终端（按原终端编码）
        /// </summary>
        [AutoComplete]
        public long ModifyTerminalRegisteredInfo(string orgTerminalCode, string hjalririaID, DataTable terminal)
        {
            if (terminal == null || terminal.Rows.Count == 0)
            {
                return -1;
            }
            object[] objValues = m_objTerminalValues(terminal.Rows[0]);
            object[] objParams = new object[objValues.Length + 2];
            objValues.CopyTo(objParams, 0);
            objParams[objValues.Length] = orgTerminalCode;
            objParams[objValues.Length + 1] = hjalririaID;
            return m_lngExecute(@"update t_bse_elechealth_terminal
                                     set terminalcode = ?, terminalname = ?, terminaltype = ?, serialnumber = ?, departmentcode = ?,
                                         departmentname = ?, installationpositior = ?, remark = ?, terminalunit = ?, machinename = ?,
                                         terminalmodelnum = ?
                                   where terminalcode = ? and hjalririaid_chr = ?", objParams);
        }

        /// <summary>
        /// 查询本院全部终端
        /// </summary>
        [AutoComplete]
        public long QueryTerminalRegisteredInfo(string hjalririaID, out DataTable terminal)
        {
            return m_lngQuery("select " + c_strColumns + " from t_bse_elechealth_terminal where hjalririaid_chr = ? order by terminalcode", out terminal, hjalririaID);
        }

        /// <summary>
        /// 根据本机标识(MAC)查询终端编码与科室编码
        /// </summary>
        [AutoComplete]
        public long QueryMachineCodeByName(string name, string hjalririaID, out string terminalcode, out string deptCode)
        {
            terminalcode = string.Empty;
            deptCode = string.Empty;
            DataTable dt;
            long lngRes = m_lngQuery(@"select terminalcode, departmentcode
                                         from t_bse_elechealth_terminal
                                        where machinename = ? and hjalririaid_chr = ?", out dt, name, hjalririaID);
            if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
            {
                terminalcode = dt.Rows[0]["terminalcode"].ToString();
                deptCode = dt.Rows[0]["departmentcode"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 本机(MAC)对应到终端：先清除该MAC原有对应，再写到所选终端
        /// </summary>
        [AutoComplete]
        public long SaveMachineCodeByTerminalCode(string mac, string terminalCode, string hjalririaID)
        {
            long lngRes = m_lngExecute(@"update t_bse_elechealth_terminal set machinename = null
                                          where machinename = ? and hjalririaid_chr = ?", mac, hjalririaID);
            if (lngRes < 0)
            {
                return lngRes;
            }
            return m_lngExecute(@"update t_bse_elechealth_terminal set machinename = ?
                                   where terminalcode = ? and hjalririaid_chr = ?", mac, terminalCode, hjalririaID);
        }

        /// <summary>
        /// 删除终端
        /// </summary>
        [AutoComplete]
        public long DeleteTerminalRegisteredInfo(string terminalCode, string hjalririaID)
        {
            return m_lngExecute("delete from t_bse_elechealth_terminal where terminalcode = ? and hjalririaid_chr = ?", terminalCode, hjalririaID);
        }
    }
}
