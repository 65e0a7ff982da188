/*
 * Client for the department income service. m_lngRptAllDeptIncome returns four tables from one
 * call and lets any exception reach the caller. m_lngGetDclNurseIdHaveOneMoreDept catches and logs
 * exceptions, returning -1 and a null list unless the service set it.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public class clsDcl_DeptIncome : clsDomainController_Base 
    {
        public long m_lngRptAllDeptIncome(string BeginDate, string EndDate, int Type,out DataTable dtGroup,out DataTable dtRecNums,out DataTable dtMz, out DataTable dtZy)
        {

            // No try/catch here, so a failing proxy or call throws to the caller; this method
            // assigns none of the four out tables itself.
            global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsSvc_DeptIncomecs objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsSvc_DeptIncomecs>();
            return objSvc.m_lngRptAllDeptIncome(objPrincipal,BeginDate,EndDate,Type,out dtGroup,out dtRecNums,out dtMz,out dtZy, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// 获取多科室护士编码
        /// </summary>
        /// <param name="p_lstNurseIdHaveOneMoreDept">out 护士编码列表</param>
        /// <returns></returns>
        public long m_lngGetDclNurseIdHaveOneMoreDept(out List<String> p_lstNurseIdHaveOneMoreDept) 
        {
            p_lstNurseIdHaveOneMoreDept = null;
            global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsSvc_DeptIncomecs objService =null;
            // -1 is returned when proxy creation or the call throws.
            long lngRes = -1L;
            try
            {
                objService = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsSvc_DeptIncomecs>();
                lngRes = objService.m_lngGetNurseIdHaveOneMoreDept(objPrincipal,out p_lstNurseIdHaveOneMoreDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception myExp)
            {
                // Logs the whole exception object rather than only its message, unlike the
                // prepayment and arrears clients.
                new clsLogText().LogError(myExp);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
    }
}
