using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 患者报告查询的中间件调用（clsShowReportsSvc）：在 clsDataServer 之上加医院、住院号、
    /// 病历及心电图/脑电图/TCD 报告的查询。出错时记日志并返回 0。
    /// </summary>
    public class clsDcl_ShowReports : clsDataServer
    {
        public clsDcl_ShowReports()
            : base()
        {
        }

        private Inf_clsShowReportsSvc m_objSvc()
        {
            return clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
        }

        private void m_mthLog(Exception e)
        {
            new clsLogText().LogError("连接中间件clsShowReportsSvc)操作异常，" + e.Message);
        }

        /// <summary>
        /// 按卡号查询患者就诊过的医院（列 patientid_chr, hjalririaid_chr, hjalriria_name_chr）
        /// </summary>
        public long m_lngGetAllHjalriria(string p_strCardNo, out DataTable dt)
        {
            dt = null;
            try { return m_objSvc().m_lngGetAllHjalriria(p_strCardNo, out dt); }
            catch (Exception e) { m_mthLog(e); return 0; }
        }

        /// <summary>
        /// 按住院号取患者ID（当前登录医院）
        /// </summary>
        public string m_mthFindPatientIDByInHjalririaNo(string p_strInHjalririaNo)
        {
            try
            {
                return m_objSvc().m_mthFindPatientIDByInHjalririaNo(objPrincipal, p_strInHjalririaNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e) { m_mthLog(e); return null; }
        }

        public long m_mthGetCaseHistoryInfo2(string strCaseID, string p_strHjalririaId, out DataTable dt)
        {
            dt = null;
            try { return m_objSvc().m_mthGetCaseHistoryInfo2(strCaseID, p_strHjalririaId, out dt); }
            catch (Exception e) { m_mthLog(e); return 0; }
        }

        public long m_mthGetECGFDAxml(string p_strReportID, out string p_strFDAXML)
        {
            p_strFDAXML = null;
            try { return m_objSvc().m_mthGetECGFDAxml(p_strReportID, out p_strFDAXML); }
            catch (Exception e) { m_mthLog(e); return 0; }
        }

        public long m_mthGetCARDIOGRAMInfo(string p_strReportID, out clsRIS_CardiogramReport_VO p_objItem)
        {
            p_objItem = null;
            try { return m_objSvc().m_mthGetCARDIOGRAMInfo(p_strReportID, out p_objItem); }
            catch (Exception e) { m_mthLog(e); return 0; }
        }

        public long m_mthGetDCARDIOGRAMInfo(string p_strReportID, string p_strHjalririaId, out clsRIS_DCardiogramReport_VO p_objItem)
        {
            p_objItem = null;
            try { return m_objSvc().m_mthGetDCARDIOGRAMInfo(p_strReportID, p_strHjalririaId, out p_objItem); }
            catch (Exception e) { m_mthLog(e); return 0; }
        }

        public long m_mthGetEEGInfo(string p_strReportID, string p_strHjalririaId, out clsRIS_EEG_REPORT_VO p_objItem)
        {
            p_objItem = null;
            try { return m_objSvc().m_mthGetEEGInfo(p_strReportID, p_strHjalririaId, out p_objItem); }
            catch (Exception e) { m_mthLog(e); return 0; }
        }

        public long m_mthGetTCDInfo(string p_strReportID, string p_strHjalririaId, out clsRIS_TCD_REPORT_VO p_objItem)
        {
            p_objItem = null;
            try { return m_objSvc().m_mthGetTCDInfo(p_strReportID, p_strHjalririaId, out p_objItem); }
            catch (Exception e) { m_mthLog(e); return 0; }
        }
    }
}
