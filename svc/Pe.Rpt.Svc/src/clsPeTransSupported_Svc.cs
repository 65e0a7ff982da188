using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 体检报表的公共查询(327 的统计报表): 体检单位、疾病、工种, 按工种的疾病人数, 单位体检人数, 按体检类别(套餐的 classcode_chr,
    /// 体检人经 t_pe_patientser 选用套餐)的人数; 均按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeTransSupported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 体检单位列表: entcode_chr, entname_vchr, pycode_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetEnterpriseList2(out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select entcode_chr, entname_vchr, pycode_vchr from t_pe_enterprise where hjalririaid_chr = ? order by entcode_chr",
                out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 疾病字典: deacode_vchr, deaname_vchr, pycode_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalDisease(out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select deacode_vchr, deaname_vchr, pycode_vchr from t_pe_disease where hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by deacode_vchr",
                out m_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 职业工种: wtcode_chr, wtname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetWorktypeTable(out DataTable m_dtWork, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select wtcode_chr, wtname_vchr from t_pe_worktype where hjalririaid_chr = ? order by wtcode_chr", out m_dtWork, p_strHjalririaID);
        }

        /// <summary>
        /// 工种疾病统计: 该工种(为空串时全部工种)体检人的各疾病人数 deaname_vchr, count
        /// </summary>
        [AutoComplete]
        public long m_lngGetWorktypeDeaTable(string p_strEntCode, string p_strWtCode, string p_strRegBegDate, string p_strRegEndDate, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select nvl(s.deaname_vchr, d.deaname_vchr) as deaname_vchr, count(distinct r.regno_chr) as count
  from t_pe_register r
  join t_pe_dearecord d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_disease s on s.deacode_vchr = d.deacode_vchr and s.hjalririaid_chr = d.hjalririaid_chr
 where" + clsReportSvc.c_strRegister + " and (? = '*' or r.wtcode_chr = ?) group by nvl(s.deaname_vchr, d.deaname_vchr) order by 2 desc, 1",
                out dtbResult, clsReportSvc.s_objRegister(p_strHjalririaID, p_strRegBegDate, p_strRegEndDate, p_strEntCode, clsReportSvc.s_strAll(p_strWtCode), clsReportSvc.s_strAll(p_strWtCode)));
        }

        /// <summary>
        /// 期间内单位的体检人数(一行一列)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEntPyexamCount(string strEntCode, string strRegBegDate, string strRegEndDate, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return new clsReportSvc().m_lngGetPyExamEntCount(strEntCode, strRegBegDate, strRegEndDate, out m_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 招工体检人员统计: 各体检类别的人数 classname_vchr, count
        /// </summary>
        [AutoComplete]
        public long m_lngGetDatatablePetypeCount(string strEntCode, string strRegBegDate, string strRegEndDate, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select decode(s.classcode_chr, '1', '门诊体检', '2', '职业体检', '3', '团体体检', '4', '个人体检', '未分类别') as classname_vchr,
       count(distinct r.regno_chr) as count
  from t_pe_register r
  left join t_pe_patientser ps on ps.regno_chr = r.regno_chr and ps.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_itemseries s on s.sercode_chr = ps.sercode_chr and s.hjalririaid_chr = ps.hjalririaid_chr
 where" + clsReportSvc.c_strRegister + " group by s.classcode_chr order by s.classcode_chr",
                out m_dtResult, clsReportSvc.s_objRegister(p_strHjalririaID, strRegBegDate, strRegEndDate, strEntCode));
        }

        /// <summary>
        /// 单位: entcode_chr, entname_vchr, pycode_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetEnterprise(out DataTable dt, string p_strHjalririaID)
        {
            return m_lngGetEnterpriseList2(out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 体检人的疾病: regno_chr, deacode_vchr, deaname_vchr, classcode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseByRegNo(string p_strRegNo, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.regno_chr, a.deacode_vchr, nvl(a.deaname_vchr, d.deaname_vchr) as deaname_vchr, a.classcode_chr
  from t_pe_dearecord a left join t_pe_disease d on d.deacode_vchr = a.deacode_vchr and d.hjalririaid_chr = a.hjalririaid_chr
 where a.regno_chr = ? and a.hjalririaid_chr = ? order by a.deacode_vchr", out p_dtbResult, p_strRegNo, p_strHjalririaID);
        }

        /// <summary>
        /// 体检人的项目结果, 不含 p_strUnGroupCode 组合的(空为全部)
        /// </summary>
        [AutoComplete]
        public long m_lngGetResult(string p_strRegNo, string p_strUnGroupCode, out clsPEItemResult_VO[] objResultArr, string p_strHjalririaID)
        {
            objResultArr = new clsPEItemResult_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.recordid_int, e.deptid_chr, e.groupcode_chr, e.itemid_chr, e.result_vchr, e.reflower_vchr, e.refupper_vchr, e.hint_vchr,
       e.diporder_int, e.resultdoctid_chr, e.resultdate_dat, i.refresult_vchr
  from t_pe_record d
  join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = e.itemid_chr and i.hjalririaid_chr = e.hjalririaid_chr
 where d.regno_chr = ? and d.hjalririaid_chr = ? and (? = '*' or nvl(e.groupcode_chr, ' ') <> ?)
 order by e.groupcode_chr, e.diporder_int", out dtbResult, p_strRegNo, p_strHjalririaID, clsReportSvc.s_strAll(p_strUnGroupCode), clsReportSvc.s_strAll(p_strUnGroupCode));
            if (lngRes > 0)
            {
                List<clsPEItemResult_VO> lstResult = new List<clsPEItemResult_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstResult.Add(new clsPEItemResult_VO
                    {
                        m_strRegNo = p_strRegNo, RecordID = dr["recordid_int"].ToString(), DeptID = dr["deptid_chr"].ToString(), GroupCode = dr["groupcode_chr"].ToString(),
                        ItemID = dr["itemid_chr"].ToString(), Result = dr["result_vchr"].ToString(), RefLower = dr["reflower_vchr"].ToString(), RefUpper = dr["refupper_vchr"].ToString(),
                        Hint = dr["hint_vchr"].ToString(), Disporder = dr["diporder_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["diporder_int"]),
                        ResultDoctID = dr["resultdoctid_chr"].ToString(), ResultDate = dr["resultdate_dat"].ToString(), RefRelult = dr["refresult_vchr"].ToString()
                    });
                }
                objResultArr = lstResult.ToArray();
            }
            return lngRes;
        }
    }
}
