/*
 * Wraps inpatient report queries on two services, Inf_clsHISReportZYNoTransation_Svc and
 * Inf_clsHISReportZy_Supported_Svc, plus m_lngGetYBZone on Inf_clsYBReportsSvc. Most methods
 * create a proxy, make one call with the inherited objPrincipal and the hjalriria ID, drop the
 * reference and return the result. They have no try/catch, so any exception from proxy creation or
 * from the call reaches the caller. Only m_lngGetYBZone catches and logs exceptions. m_lngDeptInt
 * yields a dictionary of the same type that the dictionary overload of m_lngDeptOccupyBecCount
 * takes as input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsDcl_DeptTransfer : clsDomainController_Base
    {
        /// <summary>
        /// p_objBIHArea comes straight from the service. With no catch here, a failed proxy or call
        /// throws to the caller instead of returning a code.
        /// </summary>
        public long m_lngGetConfigDept(out clsBIHArea[] p_objBIHArea)
        {

            Inf_clsHISReportZYNoTransation_Svc svc = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            long lngRes = svc.m_lngGetConfigDept(objPrincipal, out p_objBIHArea, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            svc = null;
            return lngRes;
        }
        /// <summary>
        /// p_strDeptseq and the two DateTime bounds are forwarded unchanged. This method does not
        /// check that p_dtmBegin comes before p_dtmEnd.
        /// </summary>
        public long m_lngGetDeptData(string p_strDeptseq, DateTime p_dtmBegin, DateTime p_dtmEnd, out clsPatientTransfer[] p_objPatientTransferArr)
        {
            Inf_clsHISReportZYNoTransation_Svc svc = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            long lngRes = svc.m_lngGetDeptData(objPrincipal, p_strDeptseq, p_dtmBegin, p_dtmEnd, out p_objPatientTransferArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            svc = null;
            return lngRes;
        }

        public long m_lngDeptInt(out Dictionary<string, clsTransferDeptCount_VO> p_objTranDeptCount)
        {
            Inf_clsHISReportZy_Supported_Svc svc = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            long lngRes = svc.m_lngDeptInt(objPrincipal, out p_objTranDeptCount, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            svc = null;
            return lngRes;
        }
        /// <summary>
        /// In this dictionary overload, the input counts go in p_dtnTranDeptCount, and the
        /// service's result comes back in the separate out dictionary p_dtnTranDeptCount_new.
        /// </summary>
        public long m_lngDeptOccupyBecCount(DateTime p_dtmBegindate, DateTime p_dtmEndDate, Dictionary<string, clsTransferDeptCount_VO> p_dtnTranDeptCount, out Dictionary<string, clsTransferDeptCount_VO> p_dtnTranDeptCount_new)
        {
            Inf_clsHISReportZy_Supported_Svc svc = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            long lngRes = svc.m_lngDeptOccupyBecCount(objPrincipal, p_dtmBegindate, p_dtmEndDate, p_dtnTranDeptCount, out p_dtnTranDeptCount_new, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            svc = null;
            return lngRes;
        }
        /// <summary>
        /// Single-record overload of the method above: it uses the same date range and flow, but
        /// takes one clsTransferDeptCount_VO instead of a dictionary.
        /// </summary>
        public long m_lngDeptOccupyBecCount(DateTime p_dtmBegindate, DateTime p_dtmEndDate, clsTransferDeptCount_VO p_objTranDeptCount, out clsTransferDeptCount_VO p_objTranDeptCount_new)
        {
            Inf_clsHISReportZy_Supported_Svc svc = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            long lngRes = svc.m_lngDeptOccupyBecCount(objPrincipal, p_dtmBegindate, p_dtmEndDate, p_objTranDeptCount, out p_objTranDeptCount_new, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            svc = null;
            return lngRes;
        }

        /// <summary>
        /// Two string date ranges are sent, the first pair before the p_strOut pair, in the order
        /// the service call lists them. All four are strings, so the compiler would not stop a
        /// caller that swaps the pairs.
        /// </summary>
        public long m_lngGetCollectorReport_PatientSource(string p_strStartDate, string p_strEndDate, string p_strOutStartDate, string p_strOutEndDate, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZy_Supported_Svc svc = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            long lngRes = svc.m_lngGetCollectorReport_PatientSource(objPrincipal, p_strStartDate, p_strEndDate, p_strOutStartDate, p_strOutEndDate, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            svc = null;
            return lngRes;
        }

        public long m_lngTransDeptPatientCharge_gy(string p_strPaytypeid, string p_strBeginDate, string p_strEndDate, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZy_Supported_Svc svc = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            long lngRes = svc.m_lngTransDeptPatientCharge_gy(objPrincipal, p_strPaytypeid, p_strBeginDate, p_strEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            svc = null;
            return lngRes;
        }

        /// <summary>
        /// All eight inputs go to the service in signature order. DeptIDArr is an untyped
        /// ArrayList, so the type of its elements is not checked at compile time.
        /// </summary>
        public long m_lngGetYBPatient1W(decimal decMoney, DateTime dtmStart, DateTime dtmEnd, System.Collections.ArrayList DeptIDArr, string strCatID, string strClfID, string strSF, out DataTable dtResult)
        {
            Inf_clsHISReportZy_Supported_Svc svc = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            long lngRes = svc.m_lngGetYBPatient1W(objPrincipal, decMoney, dtmStart, dtmEnd, DeptIDArr, strCatID, strClfID, strSF, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            svc = null;
            return lngRes;
        }
        #region 获取省市区
        public long m_lngGetYBZone(string p_strCodeValue, out DataTable p_dtbResult)
        {
            // This method starts from -1 rather than 0, so -1 is what the caller sees after a
            // caught exception. p_dtbResult stays null if proxy creation failed.
            long lngRes = -1;
            p_dtbResult = null;
            global::Ipd.Charge.Rpt.Svc.Inf_clsYBReportsSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsYBReportsSvc>();
                // This call passes only the code value and the hjalriria ID.
                lngRes = proxy.m_lngGetYBZone(p_strCodeValue, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsYBReportsSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            return lngRes;
        }


        #endregion
    }
}
