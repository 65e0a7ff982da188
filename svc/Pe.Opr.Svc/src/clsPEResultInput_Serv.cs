using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Opr.Svc
{
    /// <summary>
    /// 体检结果录入(253 检验报告保存后转体检): 体检人样本的检验结果按体检项目与检验参数对照(t_pe_deflisitem)取为体检项目结果,
    /// 写回体检记录(Pe.Rpt.Svc), 按组合生成小结(t_pe_summary)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsPEResultInput_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 体检人(体检号)的检验结果: 每个对照到检验参数的体检项目取其最新结果, 组合取体检记录中的或所登记组合中含此项目的;
        /// 提示按参考上下限 H/L, 无数值时取检验的异常标志。检查结果为其登记后的超声与影像报告
        /// </summary>
        [AutoComplete]
        public long m_lngGetResultReport(List<clsPE_PatientInfVo> p_lstPatient, string p_strHjalririaID, out List<clsPECheckResult_VO> p_lstCheckResult,
            out List<clsPEItemResult_VO> p_lstItemResult)
        {
            p_lstCheckResult = new List<clsPECheckResult_VO>();
            p_lstItemResult = new List<clsPEItemResult_VO>();
            long lngRes = 1;
            foreach (clsPE_PatientInfVo objPatient in p_lstPatient)
            {
                DataTable dtbResult;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select dl.peitemid_chr, cr.result_vchr, cr.min_val_dec, cr.max_val_dec, cr.abnormal_flag_chr, cr.modify_dat,
       d.recordid_int, nvl(en.groupcode_chr, ge.groupcode_chr) as groupcode_chr, nvl(en.diporder_int, ge.disporder_int) as disporder_int, i.deptid_chr
  from t_opr_lis_sample s
  join t_opr_lis_app_sample_relation r on r.sample_id_chr = s.sample_id_chr and r.hjalririaid_chr = s.hjalririaid_chr
  join t_opr_lis_check_result cr on cr.application_id_chr = r.application_id_chr and cr.hjalririaid_chr = r.hjalririaid_chr and cr.status_int = 1
  join t_pe_deflisitem dl on dl.lisitemid_vchr = cr.check_item_id_chr and dl.hjalririaid_chr = cr.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = dl.peitemid_chr and i.hjalririaid_chr = dl.hjalririaid_chr
  left join t_pe_record d on d.regno_chr = s.pepatientid_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_pe_record_entry en on en.recordid_int = d.recordid_int and en.itemid_chr = dl.peitemid_chr and en.hjalririaid_chr = d.hjalririaid_chr
  left join (select g.groupcode_chr, g.itemid_chr, g.disporder_int, p.regno_chr, g.hjalririaid_chr
               from t_pe_itemgroup_entry g join t_pe_patientitem p on p.itemcode_vchr = g.groupcode_chr and p.hjalririaid_chr = g.hjalririaid_chr) ge
         on ge.regno_chr = s.pepatientid_chr and ge.itemid_chr = dl.peitemid_chr and ge.hjalririaid_chr = s.hjalririaid_chr
 where s.pepatientid_chr = ? and s.hjalririaid_chr = ?
 order by cr.modify_dat", out dtbResult, objPatient.m_strRegNo, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                Dictionary<string, clsPEItemResult_VO> dicItem = new Dictionary<string, clsPEItemResult_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsPEItemResult_VO objItem = new clsPEItemResult_VO();
                    objItem.m_strRegNo = objPatient.m_strRegNo;
                    objItem.RecordID = dr["recordid_int"].ToString();
                    objItem.ItemID = dr["peitemid_chr"].ToString().Trim();
                    objItem.GroupCode = dr["groupcode_chr"].ToString().Trim();
                    objItem.DeptID = dr["deptid_chr"].ToString().Trim();
                    objItem.Disporder = dr["disporder_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["disporder_int"]);
                    objItem.Result = dr["result_vchr"].ToString().Trim();
                    objItem.RefLower = dr["min_val_dec"] == DBNull.Value ? "" : Convert.ToDecimal(dr["min_val_dec"]).ToString("0.####");
                    objItem.RefUpper = dr["max_val_dec"] == DBNull.Value ? "" : Convert.ToDecimal(dr["max_val_dec"]).ToString("0.####");
                    objItem.Hint = s_strHint(objItem.Result, objItem.RefLower, objItem.RefUpper, dr["abnormal_flag_chr"].ToString().Trim());
                    objItem.AbnormalFlag = objItem.Hint == "" ? "0" : "1";
                    objItem.ReceiveFlag = "1";
                    objItem.ResultDate = Convert.ToDateTime(dr["modify_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
                    dicItem[objItem.ItemID] = objItem;
                }
                p_lstItemResult.AddRange(dicItem.Values);
                DataTable dtbReports;
                lngRes = clsWxPeReportSvc.s_lngGetImagingReports(objPatient.m_strRegNo, p_strHjalririaID, out dtbReports);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                foreach (DataRow dr in dtbReports.Rows)
                {
                    p_lstCheckResult.Add(new clsPECheckResult_VO
                    {
                        strRegNo = objPatient.m_strRegNo, strReportID = dr["reportid"].ToString(), strEquipmentType = Convert.ToInt32(dr["m_intdatetype"]) == 0 ? "超声" : "影像",
                        strCheckPark = dr["chargedetail_vchr"].ToString(), strCheckShow = dr["m_strexaminedesc"].ToString(), strDiagnose = dr["strcheckcontent"].ToString(),
                        strCheckDoctor = dr["m_stroprdoctorname"].ToString()
                    });
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 结果超出参考上下限为 H/L, 结果或上下限不是数值时为检验的异常标志
        /// </summary>
        internal static string s_strHint(string p_strResult, string p_strLower, string p_strUpper, string p_strAbnormal)
        {
            decimal decResult, decBound;
            if (!decimal.TryParse(p_strResult, out decResult))
            {
                return p_strAbnormal;
            }
            if (decimal.TryParse(p_strUpper, out decBound) && decResult > decBound)
            {
                return "H";
            }
            if (decimal.TryParse(p_strLower, out decBound) && decResult < decBound)
            {
                return "L";
            }
            return "";
        }

        /// <summary>
        /// 检验结果写回体检记录(同 Pe.Rpt.Svc 结果录入的回写)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLisResult(string p_strRegNo, ArrayList p_arlItemResult, string p_strHjalririaID)
        {
            return new jalmeDor.Pe.Rpt.Svc.clsResultRequired_Svc().m_lngUpdateLisResult(p_strRegNo, p_arlItemResult, p_strHjalririaID);
        }

        /// <summary>
        /// 组合的小结: 该组合已有结果的项目中偏高、偏低的(项目名 + 偏高/偏低, 以"；"相隔), 都正常为"未见异常"; 存为体检人该组合的小结一(type 1),
        /// 科室取组合的。体检号无体检记录或组合无结果返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngAutoCreateSummaryAndSubmit(string p_strGroupCode, string p_strRegNo, List<clsPEItemResult_VO> p_lstItemResult, string p_strEmpID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select i.itemname_vchr, e.result_vchr, e.reflower_vchr, e.refupper_vchr, e.hint_vchr, g.deptid_chr
  from t_pe_record d
  join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = e.itemid_chr and i.hjalririaid_chr = e.hjalririaid_chr
  left join t_pe_itemgroup g on g.groupcode_chr = e.groupcode_chr and g.hjalririaid_chr = e.hjalririaid_chr
 where d.regno_chr = ? and d.hjalririaid_chr = ? and e.groupcode_chr = ? and nvl(e.result_vchr, ' ') <> ' '
 order by e.diporder_int, i.itemcode_vchr", out dtbResult, p_strRegNo, p_strHjalririaID, p_strGroupCode);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            List<string> lstAbnormal = new List<string>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                string strHint = s_strHint(dr["result_vchr"].ToString().Trim(), dr["reflower_vchr"].ToString().Trim(), dr["refupper_vchr"].ToString().Trim(),
                    dr["hint_vchr"].ToString().Trim());
                if (strHint == "H" || strHint == "L")
                {
                    lstAbnormal.Add(dr["itemname_vchr"].ToString().Trim() + (strHint == "H" ? "偏高" : "偏低"));
                }
            }
            string strSummary = lstAbnormal.Count == 0 ? "未见异常" : string.Join("；", lstAbnormal.ToArray());
            long lngAffected;
            lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_summary set itemrecord_chr = ?, deptid_chr = ?, type_int = 1 where regno_chr = ? and itemcode_vchr = ? and hjalririaid_chr = ?",
                out lngAffected, strSummary, dtbResult.Rows[0]["deptid_chr"].ToString(), p_strRegNo, p_strGroupCode, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_summary (regno_chr, itemcode_vchr, hjalririaid_chr, deptid_chr, itemrecord_chr, type_int) values (?, ?, ?, ?, ?, 1)",
                    p_strRegNo, p_strGroupCode, p_strHjalririaID, dtbResult.Rows[0]["deptid_chr"].ToString(), strSummary);
            }
            return lngRes;
        }
    }
}
