using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 个人体检报告数据(327 frmReport 的结果附录)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPE_GetPatientReport_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// dt1 各项目结果(科室、组合项目、结果日期与医生及其姓名、项目及其单位与参考结果、结果、参考范围、提示), dtsummary 每个组合项目的小结(itemcode_vchr 为组合项目,
        /// 无小结的为空), dtPatient 体检人(体检号、卡号、姓名、性别). 无此体检人时返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportByRegNo(string p_strRegNo, ref DataTable dt1, ref DataTable dtsummary, ref DataTable dtPatient, string strCommName, int p_intFlag, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, c.patientcardid_chr, p.lastname_vchr, p.sex_chr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientcard c on c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr
 where r.regno_chr = ? and r.hjalririaid_chr = ?", out dtPatient, p_strRegNo, p_strHjalririaID);
            if (lngRes <= 0 || dtPatient.Rows.Count == 0)
            {
                return 0;
            }
            lngRes = clsParameterSqlTool.s_lngQuery(@"select e.deptid_chr, t.deptname_vchr, e.groupcode_chr, g.groupname_vchr, e.resultdate_dat, e.resultdoctid_chr,
       m.lastname_vchr, i.itemname_vchr, i.itemunit_vchr, i.refresult_vchr, e.result_vchr, e.refupper_vchr, e.reflower_vchr, e.hint_vchr
  from t_pe_record d
  join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = e.itemid_chr and i.hjalririaid_chr = e.hjalririaid_chr
  left join t_pe_itemgroup g on g.groupcode_chr = e.groupcode_chr and g.hjalririaid_chr = e.hjalririaid_chr
  left join t_bse_deptdesc t on t.deptid_chr = e.deptid_chr and t.hjalririaid_chr = e.hjalririaid_chr
  left join t_bse_employee m on m.empid_chr = e.resultdoctid_chr
 where d.regno_chr = ? and d.hjalririaid_chr = ?
 order by e.groupcode_chr, e.diporder_int, i.itemcode_vchr", out dt1, p_strRegNo, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngQuery(@"select g.groupcode_chr as itemcode_vchr, nvl(s.itemrecord_chr, ' ') as itemrecord_chr
  from (select distinct e.groupcode_chr, e.hjalririaid_chr
          from t_pe_record d join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
         where d.regno_chr = ? and d.hjalririaid_chr = ?) g
  left join t_pe_summary s on s.regno_chr = ? and s.itemcode_vchr = g.groupcode_chr and s.hjalririaid_chr = g.hjalririaid_chr",
                out dtsummary, p_strRegNo, p_strHjalririaID, p_strRegNo);
        }

        /// <summary>
        /// 个人体检汇总: 体检人(intType 0 按体检号, 1 按诊疗卡号)历次已有体检记录的登记, 连同出生日期、姓名、性别与体检次数
        /// </summary>
        [AutoComplete]
        public long m_mthGetProperRecord(int intType, string p_strCondition, out DataTable objDtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, r.regdate_dat, p.lastname_vchr, p.sex_chr, p.birth_dat, count(*) over () as regtimes_int
  from t_pe_register r
  join t_pe_record d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.regstatus_int <> -1
   and r.patientid_chr in (select x.patientid_chr from t_pe_register x where x.regno_chr = ? and x.hjalririaid_chr = ? and ? = 0
                           union select c.patientid_chr from t_bse_patientcard c where c.patientcardid_chr = ? and c.hjalririaid_chr = ? and ? = 1)
 order by r.regdate_dat desc", out objDtResult, p_strHjalririaID, p_strCondition, p_strHjalririaID, intType, p_strCondition, p_strHjalririaID, intType);
        }

        /// <summary>
        /// 体检人的总检: audition_vchr, suggestion_vchr, 审核医生(auditorid_chr, auditor_vchr, audidate_dat), 打印人(repoperid_chr, repdate_dat)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAudition(string strRegno, out DataTable dtAudition, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select regno_chr, audition_vchr, suggestion_vchr, auditorid_chr, auditor_vchr, audidate_dat, repoperid_chr, repdate_dat
  from t_pe_record where regno_chr = ? and hjalririaid_chr = ?", out dtAudition, strRegno, p_strHjalririaID);
        }

        /// <summary>
        /// 体检人的照片(graph_img)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientPicture(string strRegNo, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select regno_chr, graph_img from t_pe_patientpicture where regno_chr = ? and hjalririaid_chr = ?", out dtbResult, strRegNo, p_strHjalririaID);
        }
    }
}
