/*
 * Fetches the execution state of a patient's pathway work for the client. One query service call
 * returns treatment items and nursing items as two separate tables. Both methods take the pathway
 * and registration ID, with no node, and differ only in which service method they call. Neither
 * keeps state, so they can be called in either order.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Cp.ValueObject;
using Cp.Opr.Svc;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// This class adds only these two calls to the base controller; the principal it sends is the
    /// one held by the base class.
    /// </summary>
    public class clsDcl_CpDomainWorkingState : clsDomainController_Base
    {
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="strCpPath">路径目录</param>
        /// <param name="strRegisterId">病人ID</param>
        /// <param name="p_objCureResultArr">查询诊疗项目结果</param>
        /// <param name="p_objNurseResultArr">查询护理项目结果</param>
        /// <returns>成功或失败值</returns>
        public long m_lngGetCpWorkExcute(string strCpPath, string strRegisterId, out DataTable p_objCureResultArr, out DataTable p_objNurseResultArr)
        {
            long lngRes;
            p_objCureResultArr = null;
            // Both tables are set to null first, so after a caught exception the caller gets two
            // nulls and a return of 0.
            p_objNurseResultArr = null;
            Inf_clsCpOrderClassQuery_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                // Both out tables come from this single call, so treatment and nursing results
                // always arrive from the same service request.
                lngRes = objLayer.m_lngGetCpWorkExcute(this.objPrincipal, strCpPath, strRegisterId, out p_objCureResultArr, out p_objNurseResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                if (objLayer != null)
                    objLayer = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="strCpPath">路径目录</param>
        /// <param name="strRegisterId">病人ID</param>
        /// <param name="p_objCureResultArr">查询诊疗项目结果</param>
        /// <param name="p_objNurseResultArr">查询护理项目结果</param>
        /// <returns>成功或失败值</returns>
        public long m_lngGetCpWorkExcuteNo(string strCpPath, string strRegisterId, out DataTable p_objCureResultArr, out DataTable p_objNurseResultArr)
        {
            long lngRes;
            p_objCureResultArr = null;
            p_objNurseResultArr = null;
            Inf_clsCpOrderClassQuery_Svc objLayer = null;
            try
            {
                objLayer = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                // This has the same arguments and outputs as m_lngGetCpWorkExcute; only the
                // service method differs. A change to the parameter list must be made in both
                // wrappers and in both service methods.
                lngRes = objLayer.m_lngGetCpWorkExcuteNo(this.objPrincipal, strCpPath, strRegisterId, out p_objCureResultArr, out p_objNurseResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                if (objLayer != null)
                    objLayer = null;
            }
            return lngRes;
        }
    }
}
