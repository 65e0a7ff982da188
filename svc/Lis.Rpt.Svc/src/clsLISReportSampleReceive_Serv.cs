using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Rpt.Svc
{
    /// <summary>
    /// 标本核收统计(256 Inf_clsLISReportSampleReceive_Serv, clsDcl_LISReportSampleReceive): 核收日期段内的标本及其申请单元
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISReportSampleReceive_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 病人类型(同 clsReportQuery_Serv), 检验类别, 申请单元
        /// </summary>
        [AutoComplete]
        public long m_lngInitInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtPatientResult, out DataTable p_dtCheckCategoryResult, out DataTable p_dtAppUnitResult)
        {
            p_dtCheckCategoryResult = null;
            p_dtAppUnitResult = null;
            clsReportQuery_Serv objQuery = new clsReportQuery_Serv();
            long lngRes = objQuery.m_lngQueryPatientType(p_objPrincipal, p_strHjalririaID, out p_dtPatientResult);
            if (lngRes > 0)
            {
                lngRes = objQuery.m_lngGetLISCheck_Category(p_objPrincipal, p_strHjalririaID, out p_dtCheckCategoryResult);
            }
            if (lngRes > 0)
            {
                lngRes = objQuery.m_lngGetApplyUnit(p_objPrincipal, p_strHjalririaID, out p_dtAppUnitResult);
            }
            return lngRes;
        }

        /// <summary>
        /// 核收日期段内的标本: 病人类型、申请单元、急诊、检验类别为空时不限
        /// </summary>
        [AutoComplete]
        public long m_lngQuerySampleReceiveReport(IPrincipal p_objPrincipal, clsReportSampleReceivce_VO p_objSampleReceivceVO, string p_strHjalririaID, out DataTable p_dtResult)
        {
            clsReportSampleReceivce_VO q = p_objSampleReceivceVO;
            DateTime dtmTo = Convert.ToDateTime(q.m_strDataTo);
            List<object> lstParm = new List<object> { p_strHjalririaID, Convert.ToDateTime(q.m_strDataFrom), dtmTo.TimeOfDay == TimeSpan.Zero ? dtmTo.AddDays(1) : dtmTo.AddSeconds(1) };
            string strSql = @"select s.sample_id_chr, s.barcode_vchr, s.check_no_chr, s.patient_name_vchr, s.sex_chr, s.age_chr, s.patient_type_chr, s.emergency_int,
       s.accept_dat, k.lastname_vchr as acceptor_name, d.deptname_vchr, w.apply_unit_id_chr, u.apply_unit_name_vchr, t.sample_type_desc_vchr
  from t_opr_lis_sample s
  join t_opr_lis_app_sample_relation r on r.sample_id_chr = s.sample_id_chr and r.hjalririaid_chr = s.hjalririaid_chr
  join t_opr_lis_app_apply_unit w on w.application_id_chr = r.application_id_chr and w.hjalririaid_chr = r.hjalririaid_chr
  left join t_aid_lis_apply_unit u on u.apply_unit_id_chr = w.apply_unit_id_chr and u.hjalririaid_chr = w.hjalririaid_chr
  left join t_aid_lis_sampletype t on t.sample_type_id_chr = s.sample_type_id_chr and t.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = s.appl_deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee k on k.empid_chr = s.acceptor_id_chr and k.hjalririaid_chr = s.hjalririaid_chr
 where s.hjalririaid_chr = ? and s.status_int >= 3 and s.accept_dat >= ? and s.accept_dat < ?";
            if (!string.IsNullOrEmpty(q.m_strPatientTypeId))
            {
                strSql += " and s.patient_type_chr = ?";
                lstParm.Add(q.m_strPatientTypeId);
            }
            if (!string.IsNullOrEmpty(q.m_strEmergency))
            {
                strSql += " and nvl(s.emergency_int, 0) = ?";
                lstParm.Add(Convert.ToInt32(q.m_strEmergency));
            }
            if (!string.IsNullOrEmpty(q.m_strCheckCategory))
            {
                strSql += @" and exists (select 1 from t_aid_lis_apply_unit_detail e join t_bse_lis_check_item i on i.check_item_id_chr = e.check_item_id_chr and i.hjalririaid_chr = e.hjalririaid_chr
   where e.apply_unit_id_chr = w.apply_unit_id_chr and e.hjalririaid_chr = w.hjalririaid_chr and i.check_category_id_chr = ?)";
                lstParm.Add(q.m_strCheckCategory);
            }
            if (q.m_strAppUnitIdArr != null && q.m_strAppUnitIdArr.Length > 0)
            {
                List<string> lstMark = new List<string>();
                foreach (string strUnit in q.m_strAppUnitIdArr)
                {
                    lstMark.Add("?");
                    lstParm.Add(strUnit);
                }
                strSql += " and w.apply_unit_id_chr in (" + string.Join(", ", lstMark.ToArray()) + ")";
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by s.accept_dat, s.sample_id_chr", out p_dtResult, lstParm.ToArray());
        }
    }

    /// <summary>
    /// 标本核收统计(非实时, 256 Inf_clsLISReportSampleReveive_NotRealTime_Serv): 同 clsLISReportSampleReceive_Serv
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLISReportSampleReveive_NotRealTime_Serv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngInitInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtPatientResult, out DataTable p_dtCheckCategoryResult, out DataTable p_dtAppUnitResult)
        {
            return new clsLISReportSampleReceive_Serv().m_lngInitInfo(p_objPrincipal, p_strHjalririaID, out p_dtPatientResult, out p_dtCheckCategoryResult, out p_dtAppUnitResult);
        }

        [AutoComplete]
        public long m_lngQuerySampleReceiveReport(IPrincipal p_objPrincipal, string p_strHjalririaID, clsReportSampleReceivce_VO p_objSampleReceivceVO, out DataTable p_dtResult)
        {
            return new clsLISReportSampleReceive_Serv().m_lngQuerySampleReceiveReport(p_objPrincipal, p_objSampleReceivceVO, p_strHjalririaID, out p_dtResult);
        }
    }

    /// <summary>
    /// 药敏学术统计(256 frmLis_BacterialReport, Inf_clsBatcterialReportQuerySvc): 日期段内记下的细菌培养结果(t_opr_lis_bacterial_result:
    /// 每张申请单的培养项目与检出细菌, 及各抗生素的药敏结果)。p_dtPatintInfo 一张申请单一行, p_dtBatcterialResult 一个抗生素一行
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBatcterialReportQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngQueryBatcterialResult(string p_strDataFrom, string p_strDataTo, string p_strHjalririaID, out DataTable p_dtPatintInfo, out DataTable p_dtBatcterialResult)
        {
            p_dtBatcterialResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct b.application_id_chr, s.patient_name_vchr, s.sex_chr as sex, s.age_chr as age, s.inpatientid_chr,
       b.culture_name_vchr as check_item_name_vchr, b.bacteria_name_vchr as result_vchr, to_char(nvl(p.confirm_dat, b.check_dat), 'yyyy-mm-dd') as confirm_dat,
       d.deptname_vchr as deptname, e.lastname_vchr as appname
  from t_opr_lis_bacterial_result b
  join t_opr_lis_app_sample_relation r on r.application_id_chr = b.application_id_chr and r.hjalririaid_chr = b.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_lis_app_report p on p.application_id_chr = b.application_id_chr and p.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = s.appl_deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = s.appl_empid_chr and e.hjalririaid_chr = s.hjalririaid_chr
 where b.hjalririaid_chr = ? and b.check_dat between cast(? as timestamp) and cast(? as timestamp)
 order by b.application_id_chr", out p_dtPatintInfo, p_strHjalririaID, p_strDataFrom, p_strDataTo);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select application_id_chr, antibiotic_name_vchr as check_item_name_vchr, result_vchr
  from t_opr_lis_bacterial_result
 where hjalririaid_chr = ? and check_dat between cast(? as timestamp) and cast(? as timestamp)
 order by application_id_chr, seq_int", out p_dtBatcterialResult, p_strHjalririaID, p_strDataFrom, p_strDataTo);
            }
            return lngRes;
        }
    }
}
