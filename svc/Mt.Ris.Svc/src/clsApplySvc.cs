using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Svc
{
    /// <summary>
    /// 病理(GTPacs)申请单服务: 按诊疗卡号查申请单, 修改申请单内容, 生成申请单 (表 t_gtpacs_apply)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsApplySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 申请单列表所读的列: 表的各列, 加上申请日期、来源、收费状态、申请状态的显示文字
        /// </summary>
        internal const string c_strApplyColumns = @"t.*, to_char(t.applydate_dat, 'yyyy-mm-dd hh24:mi') as applydate,
                       case t.sysfrom_int when 1 then '门诊' when 2 then '住院' else '' end as sysfrom,
                       case t.coststatus_int when 1 then '已收费' when 2 then '已退费' else '未收费' end as chargestatus,
                       case t.applystatus_int when 1 then '已申请' else '已作废' end as applystatus";

        /// <summary>
        /// 通过诊疗卡号获取病理申请单 (未删除的, 新的在前)
        /// </summary>
        [AutoComplete]
        public long m_lngGetGTPacsApply_talrara(string p_strCardID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select " + c_strApplyColumns + @"
                  from t_gtpacs_apply t
                 where t.cardno_vchr = ? and t.deleted_int = 0
                 order by t.applydate_dat desc, t.applyid_int desc", out p_dtResult, p_strCardID);
        }

        /// <summary>
        /// 修改病理申请单的填写内容; 返回 &gt;0 成功
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateGTPacsApply_talrara(clsGTPacsApply_VO p_objGTPacsApply_VO)
        {
            clsGTPacsApply_VO v = p_objGTPacsApply_VO;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_gtpacs_apply
                   set testsubstance_vchr = ?, bodyparts_vchr = ?, invitrotime_hour_int = ?, invitrotime_minute_int = ?,
                       fixedtime_hour_int = ?, fixedtime_minute_int = ?, deliverytime_hour_int = ?, deliverytime_minute_int = ?,
                       casesummary_vchr = ?, oldnoanddiag_vchr = ?, childbearinghistory_vchr = ?, menstrualhistory_vchr = ?,
                       medicationhistory_vchr = ?, clinicalfindings_vchr = ?, surgicalfindings_vchr = ?, clinicaldiagnosis_vchr = ?,
                       purposeandrequirements_vchr = ?, hepatitis_int = ?, tuberculosis_int = ?, hiv_int = ?,
                       submissiondate_dat = ?, qcfs_vchr = ?, jianshu_vchr = ?
                 where applyid_int = ? and deleted_int = 0", out lngAffected,
                v.strTestsubstance, v.strBodyparts, v.intInvitrotime_Hour, v.intInvitrotime_Minute,
                v.intFixedtime_Hour, v.intFixedtime_Minute, v.intDeliverytime_Hour, v.intDeliverytime_Minute,
                v.strCasesummary, v.strOldnoanddiag, v.strChildbearinghistory, v.strMenstrualhistory,
                v.strMedicationhistory, v.strClinicalfindings, v.strSurgicalfindings, v.strClinicaldiagnosis,
                v.strPurposeandrequirements, v.intHepatitis, v.intTuberculosis, v.intHiv,
                v.datSubmissiondate, v.strQcfs, v.strJianshu, v.intApplyid);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        /// <summary>
        /// 生成病理申请单: 每个字典是一张申请单, 键为 t_gtpacs_apply 的列名; 没有 applyid_int 时取下一个号,
        /// 没有 applydate_dat 时为当前时间。返回 &gt;0 成功
        /// </summary>
        [AutoComplete]
        public long m_lngCreateGTPacsApply_talrara(List<Dictionary<string, string>> p_lstGTPacsApply)
        {
            DataTable dtbCols;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select column_name, data_type from information_schema.columns
                     where table_schema = 'public' and table_name = 't_gtpacs_apply'", out dtbCols);
            foreach (Dictionary<string, string> dicApply in p_lstGTPacsApply)
            {
                Dictionary<string, string> dicRow = new Dictionary<string, string>(dicApply, StringComparer.OrdinalIgnoreCase);
                if (!dicRow.ContainsKey("applyid_int"))
                {
                    DataTable dtbID;
                    clsParameterSqlTool.s_lngQuery("select nvl(max(applyid_int), 0) + 1 from t_gtpacs_apply", out dtbID);
                    dicRow["applyid_int"] = Convert.ToString(dtbID.Rows[0][0]);
                }
                List<string> lstCols = new List<string>();
                List<object> lstValues = new List<object>();
                foreach (DataRow drCol in dtbCols.Rows)
                {
                    string strCol = drCol[0].ToString();
                    string strValue;
                    if (dicRow.TryGetValue(strCol, out strValue))
                    {
                        lstCols.Add(strCol);
                        string strType = drCol[1].ToString();
                        if (string.IsNullOrEmpty(strValue) && strType != "character varying")
                        {
                            lstValues.Add(null);
                        }
                        else
                        {
                            lstValues.Add(strType == "numeric" ? (object)decimal.Parse(strValue) : strType.StartsWith("timestamp") ? (object)DateTime.Parse(strValue) : strValue);
                        }
                    }
                }
                if (!dicRow.ContainsKey("applydate_dat"))
                {
                    lstCols.Add("applydate_dat");
                    lstValues.Add(DateTime.Now);
                }
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_gtpacs_apply (" + string.Join(", ", lstCols) + ") values ("
                    + string.Join(", ", lstCols.ConvertAll(c => "?")) + ")", lstValues.ToArray());
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }
    }
}
