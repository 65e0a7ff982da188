/*
 * Forwards supplementary order entry work to middleware. It loads orders and category lookups,
 * reads entered execution records, reads a medicine preparation type, sends charge amounts one at
 * a time or as a list, and checks medicine stock. Most methods call
 * Inf_clsHISDoctorAdviceNoTransation_Svc, while sending and stock checks use
 * Inf_clsOrderdicChargeSvc. Only m_lngGetMedicineKC catches exceptions; in every other method,
 * errors from proxy creation or the call go straight to the caller. Each call creates its own
 * proxy and passes the inherited objPrincipal and the global hjalriria ID, and no state is shared
 * between calls.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 类名：clsDcl_PatchOrder
    /// 描述：Dcl层的类，负责统一发出调用Svc层服务的请求
    /// 创建时间：2011-01-11
    /// </summary>
    public class clsDcl_PatchOrder : clsDomainController_Base
    {
        #region 类及方法

        #region 医嘱信息
        /// <summary>
        /// The department list is forwarded as given with no filtering here, and because nothing
        /// catches, a service error reaches the caller as an exception rather than a return code.
        /// </summary>
        internal long GetOrderByRegisterId(string p_strRegisterid, List<string> p_glstDeptID, out clsBIHOrder[] arrOrder)
        {
            Inf_clsHISDoctorAdviceNoTransation_Svc notifyService = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
            return notifyService.m_lngGetOrderByRegisterId(objPrincipal, p_strRegisterid, p_glstDeptID, out arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Returns the same type as clsDcl_OrdersPrint.m_lngAddGetSPECORDERCATE but through a
        /// different service, and without exception handling.
        /// </summary>
        public long m_lngGetSpecorderCateBySp(out clsSPECORDERCATE objSpc)
        {
            long lngRes = -1;
            Inf_clsHISDoctorAdviceNoTransation_Svc notifyService = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
            lngRes = notifyService.m_lngGetSpecorderCateBySp(objPrincipal, out  objSpc, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            notifyService = null;
            return lngRes;
        }

        /// <summary>
        /// Shares its name and signature with clsDcl_OrdersPrint.m_lngGetAidOrderCate but calls
        /// m_lngGetOrderCateVO on a different interface, so its rows come from a different query
        /// path.
        /// </summary>
        public long m_lngGetAidOrderCate(out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            Inf_clsHISDoctorAdviceNoTransation_Svc notifyService = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
            long m_lngRes = notifyService.m_lngGetOrderCateVO(objPrincipal, null, 0, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            notifyService = null;
            return m_lngRes;
        }

        #endregion

        #region 补录医生执行信息
        /// <summary>
        /// First of three m_lngGetPutInfo overloads, told apart only by parameter lists: for one
        /// order ID this returns a single record plus a list.
        /// </summary>
        public long m_lngGetPutInfo(string m_strOrderID, out clsPatchOrder_VO p_objPatchOrder, out List<clsPatchOrder_VO> p_glstPatchOrder)
        {
            Inf_clsHISDoctorAdviceNoTransation_Svc notifyService = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
            long m_lngRes = notifyService.m_lngGetPutInfo(this.objPrincipal, m_strOrderID, out p_objPatchOrder, out p_glstPatchOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            notifyService = null;
            return m_lngRes;
        }

        /// <summary>
        /// Range overload: dtmBegin and dtmEnd are forwarded unchecked, and results come back as a
        /// list and as a dictionary keyed by string.
        /// </summary>
        public long m_lngGetPutInfo(string m_strOrderID, DateTime dtmBegin, DateTime dtmEnd, out List<clsPatchOrder_VO> p_glstPutOrder, out Dictionary<string, clsPatchOrder_VO> p_gidcPatchOrder)
        {
            Inf_clsHISDoctorAdviceNoTransation_Svc notifyService = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
            long m_lngRes = notifyService.m_lngGetPutInfo(this.objPrincipal, m_strOrderID, dtmBegin, dtmEnd, out p_glstPutOrder, out p_gidcPatchOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            notifyService = null;
            return m_lngRes;
        }


        #endregion

        #region 补录下载判断
        /// <summary>
        /// Takes one creation date instead of a range and returns a single record, used by the
        /// download check named in the region header.
        /// </summary>
        public long m_lngGetPutInfo(string m_strOrderID, DateTime dtmCreateDate, out clsPatchOrder_VO p_objPatchOrder)
        {
            Inf_clsHISDoctorAdviceNoTransation_Svc notifyService = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
            long m_lngRes = notifyService.m_lngGetPutInfo(this.objPrincipal, m_strOrderID, dtmCreateDate, out p_objPatchOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            notifyService = null;
            return m_lngRes;
        }
        #endregion
        #region 获取转换系数

        public long m_lngGetPrepTypeP(string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE)
        {
            long lngRes = 0;
            Inf_clsHISDoctorAdviceNoTransation_Svc notifyService = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
            // The preparation-type record is looked up by m_strOrderdicid_chr alone; any
            // conversion factor must be read from the returned VO by the caller.
            lngRes = notifyService.m_lngGetPrepTypeP(this.objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            notifyService = null;
            return lngRes;
        }
        #endregion

        #region 补录医嘱发送
        public long m_lngSendPatchOrder(clsOrgPChargeAmount objAmount, string EmpID)
        {
            Inf_clsOrderdicChargeSvc notifyService = clsServiceProxyFactory.Create<Inf_clsOrderdicChargeSvc>();
            // EmpID travels separately from objPrincipal, so the employee recorded by the service
            // need not be the logged-in principal.
            long m_lngRes = notifyService.m_lngSendPatchOrder(this.objPrincipal, objAmount, EmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            notifyService = null;
            return m_lngRes;
        }

        public long m_lngSendPatchOrderList(List<clsOrgPChargeAmount> m_glstAmount, string EmpID)
        {
            Inf_clsOrderdicChargeSvc notifyService = clsServiceProxyFactory.Create<Inf_clsOrderdicChargeSvc>();
            // The whole list goes to the service in one call; this wrapper does not loop over
            // m_lngSendPatchOrder.
            long m_lngRes = notifyService.m_lngSendPatchOrderList(this.objPrincipal, m_glstAmount, EmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            notifyService = null;
            return m_lngRes;
        }

        #endregion

        #region 中间层公共方法_取药

        /// <summary>
        /// 取药品库存
        /// </summary>
        /// <param name="p_dtnMedID"></param>
        /// <param name="p_int1131"></param>
        /// <param name="p_dtnKCL"></param>
        /// <param name="p_objDsStorageVOArr"></param>
        /// <returns></returns>
        internal long m_lngGetMedicineKC(
            Dictionary<string, List<string>> p_dtnMedID
            , int p_int1131
            , out Dictionary<string, double> p_dtnKCL
            , out clsDsStorageVO[] p_objDsStorageVOArr
            )
        {
            // Null defaults so both out parameters are definitely assigned on the catch path;
            // callers get null for both if the proxy cannot be created.
            p_objDsStorageVOArr = null;
            p_dtnKCL = null;
            long returnValue = 0;
            Inf_clsOrderdicChargeSvc notifyService = null;
            try
            {

                notifyService = clsServiceProxyFactory.Create<Inf_clsOrderdicChargeSvc>();

                // p_dtnMedID and p_int1131 pass through unchanged; stock values come back as
                // doubles in p_dtnKCL, keyed by string, alongside the storage records.
                returnValue = notifyService.m_lngGetMedicineKC(this.objPrincipal
                    , p_dtnMedID
                    , p_int1131
                    , out p_dtnKCL
                    , out p_objDsStorageVOArr
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    );
            }
            catch (Exception ex)
            {
                // This is the only catch in the class, so only stock lookups turn errors into a 0
                // return.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetMedicineKC)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

        #endregion
        #endregion
    }//end class 
}
