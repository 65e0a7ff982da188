using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Emr.PatientManage.Svc
{
    /// <summary>
    /// 病历时限提示消息 (128 病人一览给有提示的床位作标记): 科室或病区在床病人尚未写的有时限病历 (时限见 115 病历字典, Emr.EditorTool.Svc 算截止时间);
    /// 消息即时算出, 故当天总有; cuemessage_vchr 中的 {0} 为剩余小时数 surplushour_int, 已过时限的为 -1
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCaseMessageServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngCheckMessageExist(string p_strHjalririaID, string p_strDeptId, ref int p_intCount)
        {
            p_intCount = 1;
            return 1;
        }

        private static long s_lngGetMessages(string p_strHjalririaID, string p_strDeptId, bool p_blnOnlyOverdue, out DataTable p_dtbMessages)
        {
            p_dtbMessages = new DataTable();
            p_dtbMessages.Columns.Add("cueid_int", typeof(int));
            p_dtbMessages.Columns.Add("registerid_chr");
            p_dtbMessages.Columns.Add("casename_vchr");
            p_dtbMessages.Columns.Add("cuemessage_vchr");
            p_dtbMessages.Columns.Add("surplushour_int", typeof(int));
            p_dtbMessages.Columns.Add("deadline_dat", typeof(DateTime));
            DataTable dtbPatient;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr from t_bse_bed b
  join t_opr_bih_register r on r.registerid_chr = b.bihregisterid_chr and r.hjalririaid_chr = b.hjalririaid_chr
 where b.hjalririaid_chr = ? and (r.deptid_chr = ? or r.areaid_chr = ?) order by b.code_chr", out dtbPatient, p_strHjalririaID, p_strDeptId, p_strDeptId);
            DateTime dtmNow = DateTime.Now;
            foreach (DataRow dr in dtbPatient.Rows)
            {
                foreach (KeyValuePair<string, DateTime> objDue in global::Emr.EditorTool.Svc.clsQuanlityControlSvc.s_lstUnwrittenDeadlines(p_strHjalririaID, dr["registerid_chr"].ToString()))
                {
                    bool blnOverdue = objDue.Value <= dtmNow;
                    if (p_blnOnlyOverdue && !blnOverdue)
                        continue;
                    p_dtbMessages.Rows.Add(p_dtbMessages.Rows.Count + 1, dr["registerid_chr"], objDue.Key,
                        blnOverdue ? objDue.Key + "已超过书写时限" : "请在{0}小时内完成" + objDue.Key,
                        blnOverdue ? -1 : (int)Math.Ceiling((objDue.Value - dtmNow).TotalHours), objDue.Value);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 科室或病区在床病人的时限提示
        /// </summary>
        [AutoComplete]
        public long m_lngGetTodayMessage(string p_strHjalririaID, string p_strDeptId, bool p_blnIsProcessDepartmentNow, ref DataTable p_dtbMessages)
        {
            return s_lngGetMessages(p_strHjalririaID, p_strDeptId, false, out p_dtbMessages);
        }

        /// <summary>
        /// 其中已过时限的
        /// </summary>
        [AutoComplete]
        public long m_lngProcessCueDeadTable(string p_strHjalririaID, string p_strDeptId, bool p_blnIsProcessDepartmentNow, ref DataTable p_dtbMessages)
        {
            return s_lngGetMessages(p_strHjalririaID, p_strDeptId, true, out p_dtbMessages);
        }
    }
}
