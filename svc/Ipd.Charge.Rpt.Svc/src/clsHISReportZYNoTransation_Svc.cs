using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院报表查询(225 Inf_clsHISReportZYNoTransation_Svc, 225 clsDCL_ReportZY): 公费医疗报表, 病区, 血液透析与门诊医生收治的病人
    /// (交给 Ipd.Patient.Rpt.Svc 的同名查询)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHISReportZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 区公费医疗汇总: 结算时间段内公费医疗费别、住址在所选行政区的结算病人与费用明细
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAreaSocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate,
            string[] p_strAreaArr, out DataTable p_dtDate, out DataTable p_dtDateDetial, string p_strHjalririaID)
        {
            return clsRptCollectSocializedMedicineSvc.s_lngQuerySettled(p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, p_strAreaArr, null,
                out p_dtDate, out p_dtDateDetial, p_strHjalririaID);
        }

        /// <summary>
        /// 公费医保住院报销明细: 结算时间段内这些费别的结算病人, 费用按报表 strRptID 的分组
        /// </summary>
        [AutoComplete]
        public long m_lngQueryProvinceSocialized(IPrincipal p_objPrincipal, string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate,
            out DataTable p_dtDate, out DataTable p_dtDateDetial, string strRptID, string p_strHjalririaID)
        {
            return clsRptCollectSocializedMedicineSvc.s_lngQuerySettled(p_strProvinceSocializedIDArr, p_strStartDate, p_strEndDate, null, strRptID,
                out p_dtDate, out p_dtDateDetial, p_strHjalririaID);
        }

        /// <summary>
        /// 市公费医疗汇总
        /// </summary>
        [AutoComplete]
        public long m_lngQueryCityCollectSocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate,
            out DataTable p_dtDate, out DataTable p_dtDateDetial, string p_strHjalririaID)
        {
            return new clsRptCollectSocializedMedicineSvc().m_lngQueryCityCollectSocialized(p_objPrincipal, p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate,
                out p_dtDate, out p_dtDateDetial, p_strHjalririaID);
        }

        /// <summary>
        /// 市公费医疗报表
        /// </summary>
        [AutoComplete]
        public long m_lngQueryCitySocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate,
            out DataTable p_dtDate, out DataTable p_dtDateDetial, out DataTable p_dtbBedInfo, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID)
        {
            return new clsRptCollectSocializedMedicineSvc().m_lngQueryCitySocialized(p_objPrincipal, p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate,
                out p_dtDate, out p_dtDateDetial, out p_dtbBedInfo, m_bolFylb, m_strPIdentity, m_strTxcwf, p_strHjalririaID);
        }

        /// <summary>
        /// 病区(护理单元)列表
        /// </summary>
        [AutoComplete]
        public long m_lngGetsickArea(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetDeptArea(p_objPrincipal, out p_dtbResult, 2, p_strHjalririaID);
        }

        /// <summary>
        /// 编码、拼音码或名称含 strCode 的病区
        /// </summary>
        [AutoComplete]
        public long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID)
        {
            DataTable dtbArea;
            long lngRes = m_lngGetsickArea(p_objPrincipal, out dtbArea, p_strHjalririaID);
            List<jalmeDor.Ipd.ValueObject.clsBIHArea> lstArea = new List<jalmeDor.Ipd.ValueObject.clsBIHArea>();
            string strFind = (strCode ?? "").Trim().ToLower();
            foreach (DataRow dr in dtbArea.Rows)
            {
                if (strFind == "" || (dr["code_vchr"] + "|" + dr["pycode_chr"] + "|" + dr["deptname_vchr"]).ToLower().Contains(strFind))
                {
                    lstArea.Add(new jalmeDor.Ipd.ValueObject.clsBIHArea { m_strAreaID = dr["deptid_chr"].ToString(), m_strAreaName = dr["deptname_vchr"].ToString(), code = dr["code_vchr"].ToString() });
                }
            }
            arrArea = lstArea.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 血液透析患者汇总
        /// </summary>
        [AutoComplete]
        public long m_lngHemodialysisReport(IPrincipal p_objPrincipal, string p_strBeginYear, string p_strEndYear, string p_strBeginDate, string p_strEndDate, int p_intDateType,
            int p_intDiagnoseType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc().m_lngHemodialysisReport(p_objPrincipal, p_strBeginYear, p_strEndYear, p_strBeginDate,
                p_strEndDate, p_intDateType, p_intDiagnoseType, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 门诊医生收治的入院与出院人数
        /// </summary>
        [AutoComplete]
        public long m_lngMZDoctorInpatientCount(IPrincipal p_objPrincipal, string p_strSartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Rpt.Svc.clsHISReportZy_Supported_Svc().m_lngMZDoctorInpatientCount(p_objPrincipal, p_strSartDate, p_strEndDate, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsStatCollectionsSvc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngGetAllDeptByEmpid(IPrincipal p_objPrincipal, string strEmpid, string[] arrDept, out List<clsDepartmentVO> p_lstAllDept, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc().m_lngGetAllDeptByEmpid(p_objPrincipal, strEmpid, arrDept, out p_lstAllDept, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsStatCollectionsSvc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngGetAllDeptByEmpid(IPrincipal p_objPrincipal, string[] arrDept, out List<clsDepartmentVO> p_lstAllDept, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc().m_lngGetAllDeptByEmpid(p_objPrincipal, arrDept, out p_lstAllDept, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsHISReportZy_Supported_Svc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngGetParm(IPrincipal p_objPrincipal, out string p_strExecDeptId, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc().m_lngGetParm(p_objPrincipal, out p_strExecDeptId, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsHISReportZy_Supported_Svc (Ipd.Charge.Rpt.Detail.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngGetTableDetailsSurgeryCosts(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc().m_lngGetTableDetailsSurgeryCosts(p_objPrincipal, p_dtmStartTime, p_dtmEndTime, p_intFlag, p_strDeptID, p_intStatus, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsHISDoctorAdviceNoTransation_Svc (Ipd.Nurse.Rpt.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngOrderSelectPatientWithCreatDate(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, string p_strStatus, out DataTable p_dtbResutl, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc().m_lngOrderSelectPatientWithCreatDate(p_objPrincipal, p_strStart, p_strEnd, p_strStatus, out p_dtbResutl, p_strHjalririaID);
        }

        /// <summary>
        /// 收费项目明细统计(clsDCL_ReportZY), 不分执行科室: 交给 clsRptItemDetailStatQuerySvc
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngRptItemDetailStat(IPrincipal p_objPrincipal, string CodeNo, string BeginDate, string EndDate, System.Collections.ArrayList DeptIDArr, out DataTable dt, string p_strHjalririaID)
        {
            return new clsRptItemDetailStatQuerySvc().m_lngRptItemDetailStat(p_objPrincipal, CodeNo, BeginDate, EndDate, DeptIDArr, null, 0, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 病人住院费用统计(已出院)(225 clsCtl_OutHjalririaPatientCharge.m_mthSelect): 出院时间在段内、已结算出院的病人已结费用按发票分类,
        /// 同控制器 m_mthSelectCross 的 SQL
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngOutHjalririaPatientCharge(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select sum(t1.totalmoney_dec) as totalmoney_dec, t1.calccateid_chr, t2.typename_vchr, t3.deptname_vchr,
       t4.inpatientid_chr, t5.lastname_vchr, t6.outhjalriria_dat
  from t_opr_bih_patientcharge t1
  join t_bse_chargeitemextype t2 on t2.typeid_chr = t1.invcateid_chr and t2.flag_int = 4
  join t_opr_bih_register t4 on t4.registerid_chr = t1.registerid_chr
  left join t_bse_deptdesc t3 on t3.deptid_chr = t4.deptid_chr
  left join t_opr_bih_registerdetail t5 on t5.registerid_chr = t4.registerid_chr
  join t_opr_bih_leave t6 on t6.registerid_chr = t4.registerid_chr
 where t4.pstatus_int = 3
   and t1.pstatus_int = 2
   and t6.pstatus_int = 1
   and t1.hjalririaid_chr = ?
   and t6.outhjalriria_dat between ? and ?
 group by t1.calccateid_chr, t2.typename_vchr, t3.deptname_vchr, t4.inpatientid_chr, t5.lastname_vchr, t6.outhjalriria_dat
 order by t3.deptname_vchr, t4.inpatientid_chr, t6.outhjalriria_dat", out p_dtbResult, p_strHjalririaID, Convert.ToDateTime(p_strStartDate), Convert.ToDateTime(p_strEndDate));
        }

        /// <summary>
        /// 医技科室收入(223 clsCtl_YJDeptIncome over clsDcl_ReportZY): 执行科室(clacarea_chr)在 p_lstDeptID 中、生效时间在段内的有效费用,
        /// 连同病人、所在病区与床位; p_strInhosptalNo 非空时只取该住院号; p_blnOrder 为真时只取医嘱的费用(带医嘱项目 orderdicid_chr)
        /// </summary>
        private static long s_lngSearchResultData(List<string> p_lstDeptID, string p_strInhosptalNo, DateTime p_dtmStart, DateTime p_dtmEnd, bool p_blnOrder,
            out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtmStart, p_dtmEnd };
            List<string> lstMark = new List<string>();
            foreach (string strDept in p_lstDeptID ?? new List<string>())
            {
                lstMark.Add("?");
                lstValue.Add(strDept);
            }
            string strFilter = lstMark.Count == 0 ? " and 1 = 0" : " and g.clacarea_chr in (" + string.Join(", ", lstMark.ToArray()) + ")";
            if (!string.IsNullOrEmpty(p_strInhosptalNo))
            {
                strFilter += " and r.inpatientid_chr = ?";
                lstValue.Add(p_strInhosptalNo);
            }
            if (p_blnOrder)
            {
                strFilter += " and o.orderdicid_chr is not null";
            }
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select g.pchargeid_chr, g.registerid_chr, r.inpatientid_chr, rd.lastname_vchr, rd.sex_chr,
       to_char(trunc(months_between(sysdate, rd.birth_dat) / 12)) as age, g.curareaid_chr, a.deptname_vchr as curarea, b.code_chr, b.bed_no,
       g.clacarea_chr, e.deptname_vchr as clacarea, g.chargeitemid_chr, g.chargeitemname_chr, g.invcateid_chr as typeid_chr, g.unit_vchr, g.unitprice_dec,
       g.amount_dec, g.totalmoney_dec, g.chargeactive_dat, trunc(g.chargeactive_dat) as activedate, o.orderdicid_chr
  from t_opr_bih_patientcharge g
  join t_opr_bih_register r on r.registerid_chr = g.registerid_chr
  left join t_opr_bih_registerdetail rd on rd.registerid_chr = r.registerid_chr
  left join t_bse_deptdesc a on a.deptid_chr = g.curareaid_chr
  left join t_bse_deptdesc e on e.deptid_chr = g.clacarea_chr
  left join t_bse_bed b on b.bedid_chr = g.curbedid_chr
  left join t_opr_bih_order o on o.orderid_chr = g.orderid_chr
 where g.status_int = 1
   and g.hjalririaid_chr = ?
   and g.chargeactive_dat between ? and ?" + strFilter + @"
 order by g.curareaid_chr, b.bed_no, r.inpatientid_chr, g.chargeactive_dat", out p_dtbResult, lstValue.ToArray());
        }

        [AutoComplete]
        public System.Int64 m_lngSearchResultData(IPrincipal p_objPrincipal, List<string> p_lstDeptID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngSearchResultData(p_lstDeptID, null, p_dtmStart, p_dtmEnd, false, out p_dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public System.Int64 m_lngSearchResultData(IPrincipal p_objPrincipal, List<string> p_lstDeptID, String p_strInhosptalNo, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngSearchResultData(p_lstDeptID, p_strInhosptalNo, p_dtmStart, p_dtmEnd, false, out p_dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public System.Int64 m_lngSearchResultDataForOrderic(IPrincipal p_objPrincipal, List<string> p_lstDeptID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngSearchResultData(p_lstDeptID, null, p_dtmStart, p_dtmEnd, true, out p_dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public System.Int64 m_lngSearchResultDataForOrderic(IPrincipal p_objPrincipal, List<string> p_lstDeptID, String p_strInhosptalNo, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngSearchResultData(p_lstDeptID, p_strInhosptalNo, p_dtmStart, p_dtmEnd, true, out p_dtbResult, p_strHjalririaID);
        }
    }
}
