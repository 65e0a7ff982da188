/*
 * Runs the doctor intake count through the same Inf_clsDoctorInceptPatientQuerySvc that
 * clsDcl_DoctorInceptPatient uses. It calls that service's m_lngGetInceptPatientData with a date
 * range, a type and the p_blnIns flag, but no status or department filter. A new proxy is made per
 * call, and the hjalriria ID is appended last. Any exception is logged with its message and
 * becomes a return of 0, with p_dtbDate left null if the proxy cannot be created.
 */
using System;
using System.Data;
using jalmeDor;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsDcl_InceptPatient :jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 查询医生接诊人数
        public long m_lngGetInceptPatientData(string p_strStartDate, string p_strEndDate, string p_strType,bool p_blnIns, out DataTable p_dtbDate)
        {
            p_dtbDate = null;
            long lngRes = 0;

            Inf_clsDoctorInceptPatientQuerySvc svcQuery = null;

            try
            {
                svcQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDoctorInceptPatientQuerySvc>();
                lngRes = svcQuery.m_lngGetInceptPatientData(objPrincipal, p_strStartDate, p_strEndDate, p_strType,p_blnIns, out p_dtbDate,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDoctorInceptPatientQuerySvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcQuery != null)
                {
                    svcQuery = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
