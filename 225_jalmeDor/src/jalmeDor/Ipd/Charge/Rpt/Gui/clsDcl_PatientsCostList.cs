/*
 * Supplies the data for printing a patient's prepayment and cost list. It fetches a department's
 * cost list up to an end date, the prepayment records for one register ID, and a department's
 * name. Each lookup goes through a new Inf_clsReport proxy with the current hjalriria ID appended.
 * The two table queries start their result at -1 and the name lookup starts at 0, so the value
 * returned after a failure differs between them. Errors are logged with their message and not
 * rethrown.
 */
using System;
using System.Data;
using jalmeDor;

using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using System.Windows.Forms;
using Ipd.Charge.Rpt.Svc;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    ///打印病人预交金与费用清单
    /// </summary>
    public class clsDcl_PatientsCostList : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 获取病人费用清单
        /// <summary>
        /// 获取病人费用清单
        /// </summary>
        public long m_lngGetPatientsCostList(string p_strDepId, DateTime p_dtmEnd, out DataTable p_dtResult)
        {
            // Because lngRes starts at -1, a failure before the service answers returns -1 here,
            // whereas m_lngGetDeptname returns 0 in the same case.
            long lngRes = -1;

            p_dtResult = null;

            Inf_clsReport svcPartIn = null;

            try
            {
                svcPartIn = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();

                // p_dtmEnd is passed as a DateTime rather than a date string, so no date text is
                // built on this side.
                lngRes = svcPartIn.m_lngGetPatientsCostList(objPrincipal, p_strDepId, p_dtmEnd, out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


            
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport)操作异常，" + exp.Message);
            }
            finally
            {
                if (svcPartIn != null)
                {
                    svcPartIn = null;
                }
            }

            return lngRes;
        }



        #endregion

        #region  取押金记录
        /// <summary>
        /// 取押金记录
        /// </summary>
        public long m_lngGetPrePay(string p_registerID, DateTime p_dtmEnd,out DataTable p_dtbResult)
        {
            // Starts at -1 like m_lngGetPatientsCostList, so a failed proxy creation or service
            // call returns -1 and leaves p_dtbResult null.
            long lngRes = -1;

            p_dtbResult=null;

            Inf_clsReport svcPartIn = null;

            try
            {
                svcPartIn = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create <Inf_clsReport>();

                // Prepayment records are requested for one register ID with the end date p_dtmEnd,
                // scoped to the current hjalriria.
                lngRes = svcPartIn.m_lngGetPrePay(objPrincipal, p_registerID, p_dtmEnd, out p_dtbResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport)操作异常，" + exp.Message);
            }
            finally 
            {
                if (svcPartIn != null)
                {
                    svcPartIn = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region Deptname
        /// <summary>
        /// Deptname
        /// </summary>
        public long m_lngGetDeptname(string p_strDepId, out string Deptname)
        {
            // This is the only method in the class that returns a string instead of a table.
            // Deptname stays null if the proxy cannot be created, and lngRes stays 0 rather than
            // -1 on failure.
            Deptname = null;
            long lngRes = 0;

            Inf_clsReport svcPartIn = null;

            try
            {
                svcPartIn = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport>();

                // The department key is forwarded as given. An unknown or empty p_strDepId gets
                // whatever name and code the service returns for it.
                lngRes = svcPartIn.m_lngGetDeptname(objPrincipal, p_strDepId,out  Deptname,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport)操作异常，" + exp.Message);
            }
            finally 
            {
                if (svcPartIn != null)
                {
                    svcPartIn = null;
                }
            }

            return lngRes;
        }       
        #endregion

    }
}
