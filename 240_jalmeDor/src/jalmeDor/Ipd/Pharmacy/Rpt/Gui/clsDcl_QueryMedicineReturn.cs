/*
 * Forwards two pharmacy report queries to a remote report service: medicine returns within a date
 * range, and a drug-store lookup. Each method creates a new service proxy per call and passes the
 * controller's inherited objPrincipal with the caller's filters. The service's result code and
 * table go straight back to the caller. Neither method rethrows: failures are logged and end in a
 * return of 0.
 */
namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Pub.Utility;
    using global::Ipd.Pharmacy.Rpt.Svc;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class clsDcl_QueryMedicineReturn : clsDomainController_Base
    {
        public long m_lngQueryMedicineReturn(DateTime p_dtBegin, DateTime p_dtEnd, string p_strEmpId, string p_strUintContent, int p_intType, string p_strDrugStore, int p_intDrugStore, out DataTable p_dtResult)
        {
            // A caller gets 0 both when the call fails and when the service itself returns 0, so
            // the two cases look the same.
            long num = 0;
            // Assigned first so the out parameter holds null if proxy creation throws.
            p_dtResult = null;
            Inf_clsPutMedicineReport_SVC inf_clspminfreport_svc = null;
            try
            {
                inf_clspminfreport_svc = clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                // Returns the service's own result code; the hjalriria id comes from global
                // settings, not the caller.
                return inf_clspminfreport_svc.m_lngQueryMedicineRetrun(objPrincipal, p_dtBegin, p_dtEnd, p_strEmpId, p_strUintContent, p_intType, p_strDrugStore, p_intDrugStore, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exception.Message);
            }
            finally
            {
                // This only clears the local reference; nothing else is released here.
                if (inf_clspminfreport_svc != null)
                {
                    inf_clspminfreport_svc = null;
                }
            }
            return num;
        }

        /// <summary>
        /// The store list goes to the service unchanged, and the service decides what it matches.
        /// </summary>
        public long m_mthQueryDrugStore(List<string> p_lstDstore, out DataTable p_dtResult)
        {
            long num = 0;
            p_dtResult = null;
            Inf_clsPutMedicineReport_SVC inf_clspminfreport_svc = null;
            try
            {
                inf_clspminfreport_svc = clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                return inf_clspminfreport_svc.m_lngQueryDrugStore(objPrincipal, p_lstDstore, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                // Same handling as the return query: the message is logged and control falls
                // through to return 0.
                new clsLogText().LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exception.Message);
            }
            finally
            {
                if (inf_clspminfreport_svc != null)
                {
                    inf_clspminfreport_svc = null;
                }
            }
            return num;
        }
    }
}
