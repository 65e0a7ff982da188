using System;
using System.Data;
using System.EnterpriseServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.DataEngine.Svc
{
    /// <summary>
    /// 数据共享 (医生记录): 会诊记录为此次住院在用的会诊申请 (111 会诊申请单, t_emr_consultationcp, 内容为申请单对象)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOperationRecordDoctorShareService : clsMiddleTierBase
    {
        private static string s_strRightOr(string p_strRight, string p_strText)
        {
            return string.IsNullOrEmpty(p_strRight) ? p_strText : p_strRight;
        }

        /// <summary>
        /// 会诊记录: 列 CREATEDATE, CASEHISTORY_RIGHT (简要病历及会诊目的), CONSULTATIONORDER_RIGHT (目前诊断), consultationidea_right (会诊回复), 按建立时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllConsultation(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select createdate_dat, opendate_dat, content_txt from t_emr_consultationcp
 where hjalririaid_chr = ? and registerid_chr = ? and status_int = 0 order by coalesce(createdate_dat, opendate_dat)", out dtbValue, p_strHjalririaID, p_strRegisterID);
            p_dtbResult = new DataTable();
            p_dtbResult.Columns.Add("CREATEDATE", typeof(DateTime));
            p_dtbResult.Columns.Add("CASEHISTORY_RIGHT");
            p_dtbResult.Columns.Add("CONSULTATIONORDER_RIGHT");
            p_dtbResult.Columns.Add("consultationidea_right");
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsConsultationCPRecordContent objContent;
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dr["content_txt"].ToString())))
                    objContent = new BinaryFormatter().Deserialize(ms) as clsConsultationCPRecordContent;
                if (objContent == null)
                    continue;
                p_dtbResult.Rows.Add(dr["createdate_dat"] == DBNull.Value ? dr["opendate_dat"] : dr["createdate_dat"],
                    s_strRightOr(objContent.m_strCaseHistory_Right, objContent.m_strCaseHistory), s_strRightOr(objContent.m_strConsultationOrder_Right, objContent.m_strConsultationOrder),
                    s_strRightOr(objContent.m_strConsultationIdea_Right, objContent.m_strConsultationIdea));
            }
            return lngRes;
        }
    }
}
