using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 体检报告打印(327 frmReport)的读取: 体检人(t_pe_register, 病人与诊疗卡), 体检记录(t_pe_record)及其项目结果(t_pe_record_entry),
    /// 结论模板(t_pe_resulttemplate), 均按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsResultInput : clsMiddleTierBase
    {
        /// <summary>
        /// 体检人的条件: Flag 1 按体检号, 2 按诊疗卡号
        /// </summary>
        private static string s_strNoCondition(int Flag)
        {
            return Flag == 2 ? "c.patientcardid_chr = ?" : "r.regno_chr = ?";
        }

        /// <summary>
        /// 结论模板: ctcode_chr, ctname_vchr, ctcontent_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetResultTemplate(ref DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select ctcode_chr, ctname_vchr, ctcontent_vchr from t_pe_resulttemplate where hjalririaid_chr = ? order by ctcode_chr",
                out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 体检人是否有身份证号: 无则 0, 有则 1, 查不到体检人 -1
        /// </summary>
        [AutoComplete]
        public long m_lngGetIDcard(string p_strRegNO, int Flag, string p_strHjalririaID)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select p.idcard_chr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientcard c on c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr
 where " + s_strNoCondition(Flag) + " and r.hjalririaid_chr = ? and r.regstatus_int <> -1", out dtbResult, p_strRegNO, p_strHjalririaID);
            if (dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            return dtbResult.Rows[0]["idcard_chr"].ToString().Trim() == "" ? 0 : 1;
        }

        /// <summary>
        /// 已有体检记录(结果已接收)的体检人: regno_chr, regstatus_int, lastname_vchr, patientcardid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngResultByNo(string No, int Flag, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, r.regstatus_int, p.lastname_vchr, c.patientcardid_chr
  from t_pe_register r
  join t_pe_record d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientcard c on c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr
 where " + s_strNoCondition(Flag) + " and r.hjalririaid_chr = ? and r.regstatus_int <> -1", out dt, No, p_strHjalririaID);
        }

        /// <summary>
        /// 报告是否全出: 登记的组合项目(t_pe_patientitem)都有结果为 1, 尚有未出结果的为 -1
        /// </summary>
        [AutoComplete]
        public long lngFullReportFlag(string RegNo, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) as cnt
  from t_pe_patientitem i
 where i.regno_chr = ? and i.hjalririaid_chr = ?
   and not exists (select 1 from t_pe_record d join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
                    where d.regno_chr = i.regno_chr and d.hjalririaid_chr = i.hjalririaid_chr and e.groupcode_chr = i.itemcode_vchr
                      and nvl(e.result_vchr, ' ') <> ' ')", out dtbResult, RegNo, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return Convert.ToInt32(dtbResult.Rows[0]["cnt"]) == 0 ? 1 : -1;
        }

        /// <summary>
        /// 报告数据: 体检人(卡号、姓名、性别、年龄、身份证、单位、工种、登记日期、总检意见与建议)与其有结果的项目(项目、结果、单位、参考范围、提示、粗体)
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportData(string RegNo, out DataTable dtPatient, out DataTable dtResult, string strCommName, string p_strHjalririaID)
        {
            dtResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.patientcardid_chr, p.lastname_vchr, p.sex_chr, r.patage_vchr, p.idcard_chr, n.entname_vchr, w.wtname_vchr,
       r.regdate_dat, d.audition_vchr, d.suggestion_vchr
  from t_pe_register r
  join t_pe_record d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientcard c on c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_enterprise n on n.entcode_chr = r.entcode_chr and n.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_worktype w on w.wtcode_chr = r.wtcode_chr and w.hjalririaid_chr = r.hjalririaid_chr
 where r.regno_chr = ? and r.hjalririaid_chr = ?", out dtPatient, RegNo, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngQuery(@"select e.itemid_chr, i.itemname_vchr, e.result_vchr, i.itemunit_vchr, e.reflower_vchr, e.refupper_vchr, e.hint_vchr, i.boldflag_chr
  from t_pe_record d
  join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = e.itemid_chr and i.hjalririaid_chr = e.hjalririaid_chr
 where d.regno_chr = ? and d.hjalririaid_chr = ?
 order by e.groupcode_chr, e.diporder_int, i.itemcode_vchr", out dtResult, RegNo, p_strHjalririaID);
        }
    }
}
