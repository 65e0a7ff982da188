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
    }
}
