using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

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
    }
}
