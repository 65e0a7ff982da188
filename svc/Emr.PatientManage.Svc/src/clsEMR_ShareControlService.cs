using System;
using System.Data;
using System.EnterpriseServices;
using System.Security;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Emr.PatientManage.Svc
{
    /// <summary>
    /// 共享平台数据 (108 Emr.Control.Share 生命体征控件, 130 WpfControlLib): 病人最近一次的体温、脉搏、呼吸、血压,
    /// 取自体温单保存的生命体征概况 (Emr.EditorTool.Svc clsVitalSignQuery)。
    /// 返回 XML: &lt;PATIENT&gt;&lt;TEMP&gt;&lt;VALUE&gt;值&lt;/VALUE&gt;&lt;TIME&gt;yyyy-MM-dd HH:mm&lt;/TIME&gt;&lt;/TEMP&gt; 及 PULSE、RESP、BP, 无测量的项目不出现。
    /// 病历摘要: 此次住院最近一份入院记录 (Emr.DataEngine.Svc) 的主诉、现病史、初步诊断, &lt;PATIENT&gt;&lt;MAINDESC/&gt;&lt;CURRENT/&gt;&lt;DIAGNOSIS/&gt;&lt;/PATIENT&gt;。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEMR_ShareControlService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetPatientVitalSigns(string p_strHjalririaID, string p_strRegisterID, ref string p_strDataXML)
        {
            DataTable dtbReadings;
            long lngRes = global::Emr.EditorTool.Svc.clsVitalSignQuery.s_lngGetReadings(p_strHjalririaID, p_strRegisterID, out dtbReadings);
            if (lngRes <= 0) return lngRes;
            string[] strColumns = { "temperature", "pulse", "breath", "bp" };
            string[] strTags = { "TEMP", "PULSE", "RESP", "BP" };
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<PATIENT>");
            for (int i = 0; i < strColumns.Length; i++)
            {
                for (int r = dtbReadings.Rows.Count - 1; r >= 0; r--)
                {
                    DataRow dr = dtbReadings.Rows[r];
                    if (dr[strColumns[i]] == DBNull.Value) continue;
                    sb.Append("<").Append(strTags[i]).Append("><VALUE>").Append(SecurityElement.Escape(Convert.ToString(dr[strColumns[i]])))
                      .Append("</VALUE><TIME>").Append(Convert.ToDateTime(dr["recorddate_dat"]).ToString("yyyy-MM-dd HH:mm"))
                      .Append("</TIME></").Append(strTags[i]).Append(">");
                    break;
                }
            }
            sb.Append("</PATIENT>");
            p_strDataXML = sb.ToString();
            return 1;
        }

        [AutoComplete]
        public long m_lngGetPatientCaseSummary(string p_strHjalririaID, string p_strRegisterID, ref string p_strDataXML)
        {
            jalmeDor.Emr.ValueObject.clsInPatientCaseHisoryDefaultValue[] objCaseHistoryArr = null;
            long lngRes = new jalmeDor.Emr.DataEngine.Svc.clsInPatientCaseHisoryDefaultService().lngGetAllInPatientCaseHisoryDefault(p_strHjalririaID, null, p_strRegisterID, ref objCaseHistoryArr);
            if (lngRes <= 0) return lngRes;
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<PATIENT>");
            if (objCaseHistoryArr.Length > 0)
                sb.Append("<MAINDESC>").Append(SecurityElement.Escape(objCaseHistoryArr[0].m_strMainDescription)).Append("</MAINDESC><CURRENT>")
                  .Append(SecurityElement.Escape(objCaseHistoryArr[0].m_strCurrentStatus)).Append("</CURRENT><DIAGNOSIS>")
                  .Append(SecurityElement.Escape(objCaseHistoryArr[0].m_strPrimaryDiagnose)).Append("</DIAGNOSIS>");
            sb.Append("</PATIENT>");
            p_strDataXML = sb.ToString();
            return 1;
        }
    }
}
