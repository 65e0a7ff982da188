/*
 * Client-side layer in the nurse GUI namespace that forwards queries and updates to six
 * middle-tier service interfaces, with Inf_clsBIHOrderExecuteService taking most of them. The
 * queries and updates cover executable orders, patient balances, drug stock, order signing and
 * execution confirmation. The class keeps no fields of its own. The only values shared between
 * calls are objPrincipal, which is read here but never assigned, and the hjalriria ID and enum
 * read from clsGlobalValueTool.m_OblGlobalHjalriria at the moment of each call. No call order is
 * enforced, but some out types match other methods' inputs, so one result can be passed on.
 * Examples are the TimeSpan dictionary from m_lngGetTimeSpan and the clsSPECORDERCATE from
 * m_lngAddGetSPECORDERCATE.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Collections;
using jalmeDor;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ipd.Nurse.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// Thin client wrapper over the middle-tier services. Each method creates a fresh proxy through
    /// clsServiceProxyFactory, sends the current principal and the global hjalriria ID, and returns
    /// the service's code unchanged. Any exception, including one thrown by Create itself, is
    /// caught. Only exp.Message is written through a new clsLogText, so the stack trace is not
    /// logged. The method then returns 0, the initial value of its result. Several doc comments
    /// here read &gt;0 as success and &lt;0 as error. A return of 0 therefore comes either from a
    /// caught exception or from a service that itself returned 0. The return value alone cannot
    /// tell these apart.
    /// </summary>
    public class clsDcl_MaterialConfirm : clsDomainController_Base
    {
        /// <summary>
        /// 获取登陆人相关信息
        /// </summary>
        /// <returns></returns>
        public System.Security.Principal.IPrincipal m_pclGet()
        {
            // Returns the objPrincipal member as is, with no service call and no exception
            // handling. It is the same object the wrappers below send as their first service
            // argument, so a caller can read the identity the services will see. This class never
            // assigns objPrincipal, so whatever it holds when this runs, null included, is what
            // comes back.
            return objPrincipal;
        }

        #region 获取收费项目
        /// <summary>
        /// 获取收费项目
        /// </summary>
        /// <param name="m_objSpecateVo"></param>
        /// <returns></returns>
        internal long m_lngAddGetSPECORDERCATE(out clsSPECORDERCATE m_objSpecateVo)
        {
            // m_objSpecateVo is set to null first because C# requires every out parameter to be
            // assigned on all paths, including the path where Create throws before the service
            // call runs. A caller that gets 0 should therefore expect null here.
            long m_lngRes = 0;
            m_objSpecateVo = null;

            Inf_clsBIHSPM_Svc objBIHSPMSvc = null;
            try
            {
                objBIHSPMSvc = clsServiceProxyFactory.Create<Inf_clsBIHSPM_Svc>();
                // This is the only method in the class that uses Inf_clsBIHSPM_Svc. The
                // clsSPECORDERCATE it returns has the same type as the SpecateVo argument of
                // m_lngUpdateBihOrderExecConfirmer_NEW, so a result fetched here can be handed on
                // to that call. A null left by a failed call would be handed on as null.
                m_lngRes = objBIHSPMSvc.m_lngAddGetSPECORDERCATE(objPrincipal, out m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHSPM_Svc.m_lngAddGetSPECORDERCATE)操作异常，" + exp.Message);
            }
            finally
            {
                if (objBIHSPMSvc != null)
                {
                    objBIHSPMSvc = null;
                }
            }
            return m_lngRes;

        }
        #endregion
        /// <summary>
        /// 获取执行类型
        /// </summary>
        /// <returns></returns>
        public long m_lngGetAidOrderCate(out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Unlike most wrappers here, the out array starts as an empty array, not null. If
            // Create throws, the caller gets a zero-length array and a return of 0, so a loop over
            // the result runs zero times instead of hitting a null reference. Whether the service
            // itself can hand back null is up to the service.
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            long lngres = 0;
            Inf_clsOrderNurseConfirmSvc OrderNurseConfirmSvc = null;
            try
            {
                OrderNurseConfirmSvc = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();

                // The service call takes two arguments this wrapper does not expose: a fixed null
                // and a fixed 0, sent right after the principal. No caller of m_lngGetAidOrderCate
                // can choose them. A caller that needs other values there has to add parameters
                // here or call the service another way. The out array from the service replaces
                // the empty array set above.
                lngres = OrderNurseConfirmSvc.m_lngGetOrderCateVO(objPrincipal, null, 0, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetAidOrderCate)操作异常，" + exp.Message);
            }
            finally
            {
                if (OrderNurseConfirmSvc != null)
                {
                    OrderNurseConfirmSvc = null;
                }
            }
            return lngres;
        }

        #region 获取系统参数
        /// <summary>
        /// 调取方法
        /// </summary>
        /// <param name="PARMCODE_CHR"></param>
        /// <param name="m_dtPARMVALUE_VCHR"></param>
        /// <returns></returns>
        internal long LoadThePARMVALUE(ArrayList PARMCODE_CHR, out System.Data.DataTable m_dtPARMVALUE_VCHR)
        {
            long m_lngRes = 0;
            // PARMCODE_CHR is an untyped ArrayList and is handed to the service with no check of
            // its element types or count. Which codes it may hold is decided by the service. The
            // DataTable stays null if Create or the call throws, so callers must test it before
            // reading rows.
            m_dtPARMVALUE_VCHR = null;
            Inf_clsBIHOrderInterface m_objBIHOrderInterface = null;
            try
            {
                m_objBIHOrderInterface = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                // This is the only use of Inf_clsBIHOrderInterface in the class. The wrapper and
                // the service method share the name LoadThePARMVALUE, so the service side can be
                // found by that name.
                m_lngRes = m_objBIHOrderInterface.LoadThePARMVALUE(objPrincipal, PARMCODE_CHR, out m_dtPARMVALUE_VCHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件clsBIHOrderInterface.LoadThePARMVALUE)操作异常，" + exp.Message);
            }
            finally
            {
                if (m_objBIHOrderInterface != null)
                {
                    m_objBIHOrderInterface = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        /// <summary>
        /// 根据登记号列表获取患者余额信息（如果登记号列表为空，则表示取科室所有患者）
        /// </summary>
        /// <param name="p_lstRegisterID">登记号列表</param>
        /// <param name="p_dtnPatientInfo">返回患者余额信息列表</param>
        /// <returns>>0正常执行， <0 执行错误</returns>
        public long m_lngGetPatientChargeByRegID(bool p_blnShare, int p_intOverDraftMode,
            List<string> p_lstOrderCateIDFor3035, int p_intMedicineOnly,
            List<string> p_lstOrderCateIDFor3036, List<string> p_lstRegisterID,
            out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo)
        {
            // The string-keyed balance dictionary starts as null and is only replaced by the
            // service's out value. The category lists, the medicine-only int and the overdraft
            // mode are passed exactly as received. This wrapper does not check the lists for null,
            // emptiness or duplicate IDs, so any such rule lives in the service.
            p_dtnPatientInfo = null;
            long lngres = 0;
            Inf_clsOrderExec_Supported_Svc objOrderExecMed = null;
            try
            {
                objOrderExecMed = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // The hjalriria enum and the hjalriria ID are both appended after the caller's
                // arguments, in that order. The other arguments keep the wrapper's order.
                lngres = objOrderExecMed.m_lngGetPatientChargeByRegID(objPrincipal, p_blnShare,
                    p_intOverDraftMode, p_lstOrderCateIDFor3035, p_intMedicineOnly, p_lstOrderCateIDFor3036,
                    p_lstRegisterID, out p_dtnPatientInfo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetPatientChargeByRegID)操作异常，" + exp.Message);
            }
            finally
            {
                if (objOrderExecMed != null)
                {
                    objOrderExecMed = null;
                }
            }
            return lngres;
        }
        #region 获取麻醉药品(服务器取七钠靓大基液剂)
        /// <summary>
        /// Asks Inf_clsOrderExec_Supported_Svc for a single string through an out parameter. The
        /// wrapper does not split, parse or cache the string, so each call makes a new round trip.
        /// The caller gets the text exactly as the service sends it, or null when the call fails.
        /// </summary>
        public long m_lngGetAnesthesia(out string p_strAnesthesia)
        {
            p_strAnesthesia = null;
            long lngres = 0;
            Inf_clsOrderExec_Supported_Svc objOrderExecMed = null;
            try
            {
                objOrderExecMed = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                lngres = objOrderExecMed.m_lngGetAnesthesia(objPrincipal, out p_strAnesthesia, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetAnesthesia)操作异常，" + exp.Message);
            }
            finally
            {
                if (objOrderExecMed != null)
                {
                    objOrderExecMed = null;
                }
            }
            return lngres;
        }
        #endregion
        /// <summary>
        /// 提供参数设置的缺省医嘱启用时间及停止时间：每日不同的医嘱时间空隙参数
        /// </summary>
        /// <param name="p_gDicDeptDefTS">医嘱时间空隙参数</param>
        /// <returns>>0正常执行， <0 执行错误</returns>
        public long m_lngGetTimeSpan(out Dictionary<string, TimeSpan> p_gDicDeptDefTS)
        {
            long lngres = 0;
            // p_gDicDeptDefTS is null until the service fills it. Its type, Dictionary<string,
            // TimeSpan>, matches the m_gDicDeptDefTS input of m_lngGetExecOrderAndPatientByArea.
            // If this call fails and the null is passed on, that method forwards the null to its
            // own service without checking it.
            p_gDicDeptDefTS = null;
            Inf_clsBIHOrderExecuteService objOrderExecMed = null;
            try
            {
                // The time spans come from Inf_clsBIHOrderExecuteService. The order query that can
                // take them goes to Inf_clsMaterialConfirm_Supported_Svc, so the two steps use
                // separate proxies and separate round trips.
                objOrderExecMed = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = objOrderExecMed.m_lngGetTimeSpan(objPrincipal, out p_gDicDeptDefTS, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetTimeSpan)操作异常，" + exp.Message);
            }
            finally
            {
                if (objOrderExecMed != null)
                {
                    objOrderExecMed = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 根据可执行区域，查询可执行医嘱及其相应病人余额
        /// </summary>
        /// <param name="m_strAreaid_chr">执行区域</param>
        /// <param name="m_intTempPOTimeLimit">执行临时医嘱的时间限制（小时），该参数为负数，表示延迟时间执行；0，表示不受时间限制；正数，表示延前时间执行</param>
        /// <param name="m_blPutMedicineFormDic">是否上药单 True上药单  False不上药单</param>
        /// <param name="p_gDicChargeList">医嘱相关费用列表</param>
        /// <param name="p_glsOrder">医嘱信息</param>
        /// <param name="p_gDicReExecute">重复执行的设备医嘱信息</param>
        /// <param name="m_gDicDeptDefTS">每天医嘱执行区隔时间</param>
        /// <param name="p_lstOrderDicIDFor3053">药物ID串</param>
        public long m_lngGetExecOrderAndPatientByArea(string m_strAreaid_chr, int m_intTempPOTimeLimit,
            bool m_blPutMedicineFormDic, int p_int1126,
            out List<clsBIHCanExecOrder> p_glsOrder, out Dictionary<string, int> p_gDicReExecute,
            out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList,
            Dictionary<string, TimeSpan> m_gDicDeptDefTS, List<string> p_lstOrderDicIDFor3053)
        {
            // All three outs are set to null first. After a failure the caller gets null for the
            // order list, the re-execute dictionary and the charge dictionary together, with a
            // return of 0. Callers must not read one of them on the assumption that the others
            // were filled.
            p_gDicChargeList = null;
            p_glsOrder = null;
            p_gDicReExecute = null;
            long m_lngRes = 0;
            Inf_clsMaterialConfirm_Supported_Svc objOrderExecMed = null;
            try
            {
                // This method and m_lngrefreshTheChargeDate are the only two that use
                // Inf_clsMaterialConfirm_Supported_Svc. The other order queries in this class go
                // to Inf_clsBIHOrderExecuteService or Inf_clsOrderExec_Supported_Svc.
                objOrderExecMed = clsServiceProxyFactory.Create<Inf_clsMaterialConfirm_Supported_Svc>();
                // The service receives its arguments in this order: the area ID, the time limit,
                // the medicine-form flag and p_int1126, then the three outs, then the two inputs
                // m_gDicDeptDefTS and p_lstOrderDicIDFor3053, then the hjalriria ID. So the outs
                // sit in the middle rather than at the end. This wrapper does not check
                // m_intTempPOTimeLimit or apply the sign rules described in its doc comment. The
                // value is sent unchanged.
                m_lngRes = objOrderExecMed.m_lngGetExecOrderAndPatientByArea(objPrincipal, m_strAreaid_chr, m_intTempPOTimeLimit,
                   m_blPutMedicineFormDic, p_int1126, out p_glsOrder, out p_gDicReExecute, out  p_gDicChargeList, m_gDicDeptDefTS, p_lstOrderDicIDFor3053, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetExecOrderAndPatientByArea)操作异常，" + exp.Message);
            }
            finally
            {
                if (objOrderExecMed != null)
                {
                    objOrderExecMed = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 判断患者是否已经出院
        /// </summary>
        /// <param name="p_glsRegisterID"></param>
        /// <param name="p_glstResult"></param>
        /// <returns></returns>
        public long m_lngCheckPatientStatus(List<string> p_glsRegisterID, out Dictionary<string, string> p_glstResult)
        {
            long m_lngRes = 0;
            // Takes a list of register IDs and fills a string-to-string dictionary. The wrapper
            // does not check the list for null or emptiness and does not remove duplicates before
            // sending. The dictionary stays null when the call fails.
            p_glstResult = null;
            Inf_clsBIHOrderExecuteService p_objOrderExecService = null;
            try
            {
                p_objOrderExecService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                m_lngRes = p_objOrderExecService.m_lngCheckPatientStatus(objPrincipal,
                    p_glsRegisterID, out p_glstResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngCheckPatientStatus)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderExecService != null)
                {
                    p_objOrderExecService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 生成医保病人打折数据
        /// </summary>
        /// <param name="p_dtnDiscount">返回生成医保打折数据</param>
        /// <returns>>0正常执行， <0 执行错误</returns>
        public long m_lngGetInsChargeitem(List<string> p_lstRegisterID, out Dictionary<string, decimal> p_dtnDiscount)
        {
            long lngres = 0;
            // The discount result maps string keys to decimal values and is null after a failure.
            // Like m_lngGetPatientChargeByRegID, the input is a List<string> of register IDs, so
            // the same list can be passed to both calls.
            p_dtnDiscount = null;
            Inf_clsBIHOrderExecuteService p_objOrderExecService = null;
            try
            {
                p_objOrderExecService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = p_objOrderExecService.m_lngGetInsChargeitem(objPrincipal,
                    p_lstRegisterID, out p_dtnDiscount, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetInsChargeitem)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderExecService != null)
                {
                    p_objOrderExecService = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 已确认医嘱【M】
        /// </summary>
        /// <param name="m_glstORDERID"></param>
        /// <param name="m_dtOrder"></param>
        /// <returns></returns>
        internal long m_lngConfirmCurrentOrder(List<string> m_glstORDERID, out DataTable m_dtOrder)
        {
            long lngres = 0;
            // This overload and the next share a name and an input list and differ only in the out
            // type: a DataTable here, a dictionary of clsOrderStatusVO below. The compiler chooses
            // by the type of the variable the caller passes as out. Each overload calls the
            // service method of the same name with the matching out type.
            m_dtOrder = null;
            Inf_clsBIHOrderExecuteService p_objOrderService = null;
            try
            {
                p_objOrderService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = p_objOrderService.m_lngConfirmCurrentOrder(objPrincipal,
                    m_glstORDERID, out m_dtOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngConfirmCurrentOrder)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderService != null)
                {
                    p_objOrderService = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 已确认医嘱【M】
        /// </summary>
        /// <param name="m_glstORDERID"></param>
        /// <param name="p_dtnOrderStatus"></param>
        /// <returns></returns>
        internal long m_lngConfirmCurrentOrder(List<string> m_glstORDERID, out Dictionary<string, clsOrderStatusVO> p_dtnOrderStatus)
        {
            long lngres = 0;
            // Dictionary overload: the result holds one clsOrderStatusVO per string key and is
            // null after a failure. Its log text is the same as the DataTable overload's, so a log
            // entry alone does not show which of the two failed.
            p_dtnOrderStatus = null;
            Inf_clsBIHOrderExecuteService p_objOrderService = null;
            try
            {
                p_objOrderService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = p_objOrderService.m_lngConfirmCurrentOrder(objPrincipal, m_glstORDERID, out p_dtnOrderStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngConfirmCurrentOrder)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderService != null)
                {
                    p_objOrderService = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 获取患者用药用法信息
        /// </summary>
        /// <param name="p_glst3062Info">3062的用药途径名称和3062的药物剂型名称</param>
        /// <param name="p_objPatientChargeVoArr">返回组套病人当前费用收费项目</param>
        /// <param name="p_strParmArr">返回用药和用法颜色信息</param>
        /// <returns>>0正常执行， <0 执行错误</returns>
        public long m_lngGetUsageInfo(List<string> p_glst3062Info, out clsBihPatientCharge_VO[] p_objPatientChargeVoArr, out string[][] p_strParmArr)
        {
            // First of two overloads. The charge items come back as an array of
            // clsBihPatientCharge_VO, along with the string[][] parameter array, and both are null
            // after a failure. The overload below returns the same kind of items as a string-keyed
            // dictionary instead. The compiler picks between them by the out variable's type.
            p_objPatientChargeVoArr = null;
            p_strParmArr = null;
            long lngres = 0;
            Inf_clsBIHOrderExecuteService p_objOrderService = null;
            try
            {
                p_objOrderService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = p_objOrderService.m_lngGetUsageInfo(objPrincipal, p_glst3062Info, out p_objPatientChargeVoArr, out p_strParmArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetUsageInfo)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderService != null)
                {
                    p_objOrderService = null;
                }
            }
            return lngres;
        }
        /// <summary>
        /// 获取患者用药用法信息
        /// </summary>
        /// <param name="p_glst3062Info">3062的用药途径名称和3062的药物剂型名称</param>
        /// <param name="p_dtnPatientChargeVo">返回以（医嘱）订单ID为KEY的组套病人当前费用收费项目</param>
        /// <param name="p_strParmArr">返回用药和用法颜色信息</param>
        public long m_lngGetUsageInfo(List<string> p_glst3062Info, out Dictionary<string, clsBihPatientCharge_VO> p_dtnPatientChargeVo, out string[][] p_strParmArr)
        {
            long lngres = 0;
            p_strParmArr = null;
            // Second overload: same input list, but the charge items come back keyed by string,
            // one clsBihPatientCharge_VO per key. A caller can look items up by key instead of
            // scanning the array of the other overload. Both outs are null after a failure, and
            // the log text matches the other overload's.
            p_dtnPatientChargeVo = null;
            Inf_clsBIHOrderExecuteService p_objOrderService = null;
            try
            {
                p_objOrderService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = p_objOrderService.m_lngGetUsageInfo(objPrincipal, p_glst3062Info, out p_dtnPatientChargeVo, out p_strParmArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetUsageInfo)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderService != null)
                {
                    p_objOrderService = null;
                }
            }
            return lngres;
        }
        /// <summary>
        /// 每日用药登记-用药【医保住院登记新】
        /// </summary>
        /// <param name="p_strRegisterId">病人登记号</param>
        /// <param name="p_str3062ParmArr">用药用法</param>
        /// <param name="p_blnHaveArr">TRUE存在，FALSE不存在数组</param>
        /// <returns></returns>
        public long m_lngGetPatientTodayUsageInfo(string p_strRegisterId, string[][] p_str3062ParmArr, out bool[] p_blnHaveArr)
        {
            long lngres = 0;
            // p_str3062ParmArr has the same string[][] type as the p_strParmArr out of
            // m_lngGetUsageInfo, so that result can be passed in directly. The bool array starts
            // null and is set only by the service. Its length and order are decided there and are
            // not checked against the input here.
            p_blnHaveArr = null;
            Inf_clsBIHOrderExecuteService p_objOrderService = null;
            try
            {
                p_objOrderService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = p_objOrderService.m_lngGetPatientTodayUsageInfo(objPrincipal, p_strRegisterId,
                    p_str3062ParmArr, out p_blnHaveArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetPatientTodayUsageInfo)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderService != null)
                {
                    p_objOrderService = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 医嘱执行确认
        /// </summary>
        /// <param name="m_glstExecutablePhysicianOrderList">执行医嘱</param>
        /// <param name="glstNurseVO">护士</param>
        /// <param name="objLis"></param>
        /// <param name="objPacs"></param>
        /// <param name="p_dtnStorageVO"></param>
        /// <returns></returns>
        internal long m_lngUpdateBihOrderExecConfirmer(List<clsExecOrderVO> m_glstExecutablePhysicianOrderList, List<clsPatientNurseVO> glstNurseVO, Dictionary<int, clsLisInpatientInterface_VO> objLis, Dictionary<int, clsPacsInpatientInterface_VO> objPacs, Dictionary<string, clsDsStorageVO> p_dtnStorageVO, int autoFlag = 0)
        {
            // All five inputs pass through untouched: the order list, the nurse list, the
            // int-keyed LIS and PACS dictionaries and the string-keyed storage dictionary.
            // m_lngGetMedicineKC returns clsDsStorageVO as an array, and m_lngCheckMediniceGross
            // returns lists per key, not this string-to-single-VO dictionary. So a caller has to
            // build p_dtnStorageVO itself.
            long lngres = 0;
            Inf_clsBIHOrderExecuteService p_objOrderService = null;
            try
            {
                p_objOrderService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // There are no out results, so the return code is the only sign of the outcome,
                // and a caught exception gives 0. autoFlag defaults to 0, so callers that omit it
                // send 0. It goes last, after the hjalriria ID.
                lngres = p_objOrderService.m_lngUpdateBihOrderExecConfirmer(objPrincipal, m_glstExecutablePhysicianOrderList, glstNurseVO, objLis, objPacs, p_dtnStorageVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, autoFlag);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngUpdateBihOrderExecConfirmer)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderService != null)
                {
                    p_objOrderService = null;
                }
            }
            return lngres;
        }
        /// <summary>
        /// 获取医嘱签署情况
        /// </summary>
        /// <param name="p_glsOrderList">医嘱串</param>
        /// <param name="m_blStopControl">是否(是否按医嘱签署控制医嘱停止)</param>
        /// <param name="m_blDeableMedControl">是否按医嘱剩余药量控制医嘱停止</param>
        /// <param name="p_glsStopOrderIDs">停止医嘱串</param>
        /// <returns></returns>
        public long m_lngGetOrderStopSign(List<string> p_glsOrderList, bool m_blStopControl, bool m_blDeableMedControl, out List<string> p_glsStopOrderIDs)
        {
            // First overload of m_lngGetOrderStopSign. It takes a list of order IDs and two
            // control flags and returns the list of stop IDs, which is null after a failure. The
            // wrapper passes both flags as received and neither checks nor combines them.
            long lngres = 0;
            p_glsStopOrderIDs = null;
            Inf_clsBIHOrderExecuteService p_objOrderExecService = null;
            try
            {
                p_objOrderExecService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = p_objOrderExecService.m_lngGetOrderStopSign(objPrincipal, p_glsOrderList, m_blStopControl,
                    m_blDeableMedControl, out p_glsStopOrderIDs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetOrderStopSign)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderExecService != null)
                {
                    p_objOrderExecService = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 获取医嘱停止签署情况
        /// </summary>
        /// <param name="m_arrOrders"></param>
        /// <param name="m_dtOrderSign"></param>
        /// <returns></returns>
        public long m_lngGetOrderStopSign(string[] m_arrOrders, out DataTable m_dtOrderSign)
        {
            // Second overload: the order IDs come as a string array and the result is a DataTable,
            // with no control flags. A caller holding a List<string> must call ToArray() to use
            // this overload, because a List matches only the four-argument overload above.
            long lngres = 0;
            m_dtOrderSign = null;
            Inf_clsBIHOrderExecuteService p_objOrderExecService = null;
            try
            {
                p_objOrderExecService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = p_objOrderExecService.m_lngGetOrderStopSign(objPrincipal, m_arrOrders, out m_dtOrderSign, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetOrderStopSign)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderExecService != null)
                {
                    p_objOrderExecService = null;
                }
            }
            return lngres;
        }

        #region 获取当前药剂库存库存量
        /// <summary>
        /// Looks up stock for medicines grouped under string keys and returns two views of the
        /// result: a double quantity per string key and an array of clsDsStorageVO. p_int1131 is
        /// forwarded unchanged. It is the same int argument that m_lngCheckMediniceGross takes, so
        /// one value can be passed to both.
        /// </summary>
        internal long m_lngGetMedicineKC(Dictionary<string, List<string>> p_dtnMedID, int p_int1131,
                                          out Dictionary<string, double> p_dtnKCL,
                                          out clsDsStorageVO[] p_objDsStorageVOArr)
        {
            // Both outs start null. After a failure the caller must not assume that either the
            // quantity dictionary or the storage array exists.
            p_dtnKCL = null;
            p_objDsStorageVOArr = null;
            long lngres = 0;
            Inf_clsBIHOrderExecuteService objOrderdsumSrv = null;
            try
            {
                objOrderdsumSrv = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // 取执行部门ID和药品ID
                lngres = objOrderdsumSrv.m_lngGetMedicineKC(objPrincipal, p_dtnMedID, p_int1131, out p_dtnKCL, out p_objDsStorageVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetMedicineKC)操作异常，" + exp.Message);
            }
            finally
            {
                if (objOrderdsumSrv != null)
                {
                    objOrderdsumSrv = null;
                }
            }
            return lngres;
        }
        #endregion

        /// <summary>
        /// 刷新费用信息
        /// </summary>
        /// <param name="m_strAreaid_chr"></param>
        /// <param name="m_blPutMedicineFormDic">上药单为空</param>
        /// <param name="p_gDicChargeList"></param>
        /// <returns></returns>
        public long m_lngrefreshTheChargeDate(string m_strAreaid_chr, bool m_blPutMedicineFormDic,
            out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList)
        {
            long lngres = 0;
            // The charge dictionary has the same type as the p_gDicChargeList out of
            // m_lngGetExecOrderAndPatientByArea, so a refreshed result can replace the earlier one
            // without conversion. It stays null on failure, so replacing the earlier dictionary
            // with it would drop the charges.
            p_gDicChargeList = null;
            Inf_clsMaterialConfirm_Supported_Svc objMaterialConfirm = null;
            try
            {
                // In the call below, the service receives a fixed 3 between the area ID and the
                // medicine-form flag. This wrapper gives no way to send another value in that
                // position.
                objMaterialConfirm = clsServiceProxyFactory.Create<Inf_clsMaterialConfirm_Supported_Svc>();
                //物资不上药单
                lngres = objMaterialConfirm.m_lngrefreshTheChargeDate(objPrincipal, m_strAreaid_chr, 3, m_blPutMedicineFormDic, out p_gDicChargeList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngrefreshTheChargeDate)操作异常，" + exp.Message);
            }
            finally
            {
                if (objMaterialConfirm != null)
                {
                    objMaterialConfirm = null;
                }
            }
            return lngres;
        }     

        /// <summary>
        ///  删除医嘱表中执行时的修改字段
        /// </summary>
        /// <param name="m_strSeq_int"></param>
        /// <returns></returns>
        internal long m_lngDellORDERCHARGEDEPT(string m_strSeq_int)
        {
            // This is the only service wrapper in the class with no try/catch. An exception from
            // Create or from the service call is not logged here and is not turned into a return
            // of 0. It propagates to the caller, who must handle it. A normal return value comes
            // straight from the service.
            long lngres = 0;
            Inf_clsBIHOrderExecuteService objbih = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
            lngres = objbih.m_lngDellORDERCHARGEDEPT(objPrincipal, m_strSeq_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngres;
        }

        /// <summary>
        /// 医嘱显示颜色属性
        /// </summary>
        /// <param name="p_objColorResultArr"></param>
        /// <returns></returns>
        public long m_lngGetOrderColorConfig(out clsOrderColorSetVO[] p_objColorResultArr)
        {
            // The colour settings array is null after a failure. Any caller that colours rows from
            // it must handle null before indexing into it.
            p_objColorResultArr = null;
            long lngres = 0;
            Inf_clsBIHOrderExecuteService objBihOrderSrv = null;
            try
            {
                objBihOrderSrv = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = objBihOrderSrv.m_lngGetOrderColorConfig(objPrincipal, out p_objColorResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetOrderColorConfig)操作异常，" + exp.Message);
            }
            finally
            {
                if (objBihOrderSrv != null)
                {
                    objBihOrderSrv = null;
                }
            }
            return lngres;
        }
        /// <summary>
        /// 获取药房ID、药房名称
        /// </summary>
        /// <param name="p_dtnPharmacy">返回药房ID、药房名称，key=药房ID，value=药房名称</param>
        /// <returns></returns>
        public long m_lngGetPharmacyInfo(out Dictionary<string, string> p_dtnPharmacy)
        {
            // The dictionary maps pharmacy ID to pharmacy name. As a Dictionary, it holds at most
            // one name per ID. It is null after a failure, so lookups by ID must test for null
            // first.
            p_dtnPharmacy = null;
            long lngres = 0;
            Inf_clsBIHOrderExecuteService objOrderService = null;
            try
            {
                objOrderService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = objOrderService.m_lngGetPharmacyInfo(objPrincipal, out p_dtnPharmacy, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetPharmacyInfo)操作异常，" + exp.Message);
            }
            finally
            {
                if (objOrderService != null)
                {
                    objOrderService = null;
                }
            }
            return lngres;
        }
        /// <summary>
        /// 已抽血执行
        /// </summary>
        /// <param name="m_arrExecOrder"></param>
        /// <returns></returns>
        internal long m_lngExecDrawOrderByOrderID(ArrayList m_arrExecOrder)
        {
            // The ArrayList of orders is sent as is, with no check of element types, and nothing
            // comes back except the code. After a return of 0, the caller cannot tell from this
            // method whether any order was updated.
            long lngres = 0;
            Inf_clsBIHOrderExecuteService objorder = null;
            try
            {
                objorder = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = objorder.m_lngExecDrawOrderByOrderID(objPrincipal, m_arrExecOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngExecDrawOrderByOrderID)操作异常，" + exp.Message);
            }
            finally
            {
                if (objorder != null)
                {
                    objorder = null;
                }
            }
            return lngres;
        }


        /// <summary>
        /// 提取需要执行仪器绑定医嘱
        /// </summary>
        /// <param name="m_strAreaid_chr"></param>
        /// <param name="m_dtReExecute"></param>
        /// <returns></returns>
        internal long m_lngGetReExecute(string m_strAreaid_chr, out DataTable m_dtReExecute)
        {
            long lngres = 0;
            // This call goes to Inf_clsOrderExec_Supported_Svc, not Inf_clsBIHOrderExecuteService,
            // so any change to m_lngGetReExecute has to be made on that interface. The DataTable
            // is null when the call fails.
            m_dtReExecute = null;
            Inf_clsOrderExec_Supported_Svc objorder = null;
            try
            {
                objorder = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                lngres = objorder.m_lngGetReExecute(objPrincipal, m_strAreaid_chr, out m_dtReExecute, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetReExecute)操作异常，" + exp.Message);
            }
            finally
            {
                if (objorder != null)
                {
                    objorder = null;
                }
            }
            return lngres;
        }
        /// <summary>
        /// 判断当前区域是否护士直接执行医嘱的区域
        /// </summary>
        /// <param name="m_strAreaid_chr">区域ID</param>
        /// <param name="ifAll">true是、false否</param>
        /// <returns></returns>
        internal long IsAllPatSend(string m_strAreaid_chr, out bool ifAll)
        {
            long lngres = 0;
            // ifAll starts false. After a caught exception the caller sees a return of 0 and
            // false, which looks the same as the service answering no. Check the return code
            // before acting on false.
            ifAll = false;
            Inf_clsBIHOrderExecuteService objorder = null;
            try
            {
                objorder = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = objorder.IsAllPatSend(objPrincipal, m_strAreaid_chr, out ifAll, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件(Inf_clsBIHOrderExecuteService.IsAllPatSend)操作异常，" + exp.Message);
            }
            finally
            {
                if (objorder != null)
                {
                    objorder = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 检查病区当天是否有未上药单医嘱
        /// </summary>
        /// <param name="p_strArea">病区ID</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns></returns>
        public long m_lngCheckAreaTodayNoPutMedOrderInfo(string p_strArea, out DataTable p_dtbResult)
        {
            long lngres = 0;
            p_dtbResult = null;
            Inf_clsBIHOrderExecuteService objorder = null;
            try
            {
                objorder = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The service takes one more string than this wrapper exposes. It is sent as a
                // fixed empty string right after the area ID, so callers cannot set it through
                // this method. p_dtbResult is null after a failure.
                lngres = objorder.m_lngCheckAreaTodayNoPutMedOrderInfo(objPrincipal, p_strArea, "", out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngCheckAreaTodayNoPutMedOrderInfo)操作异常，" + exp.Message);
            }
            finally
            {
                if (objorder != null)
                {
                    objorder = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 设置免药【M】
        /// </summary>
        /// <param name="p_strOrderIdArr"></param>
        /// <returns></returns>
        public long m_lngSetNoDrug(string[] p_strOrderIdArr)
        {
            // The wrapper is named m_lngSetNoDrug, but the service method it calls is
            // m_lngUpdateNoDrug, so search the service for that name. The array of order IDs is
            // sent as is, and a null or empty array is not checked here.
            long lngres = 0;
            Inf_clsBIHOrderExecuteService objorder = null;
            try
            {
                objorder = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = objorder.m_lngUpdateNoDrug(objPrincipal, p_strOrderIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngSetNoDrug)操作异常，" + exp.Message);
            }
            finally
            {
                if (objorder != null)
                {
                    objorder = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// 获取医嘱的给药频次
        /// </summary>
        /// <param name="strOrderID"></param>
        /// <param name="p_strCateId"></param>
        /// <param name="p_strCateName"></param>
        /// <param name="p_intRate"></param>
        /// <returns></returns>
        public long m_lngGetOrderRateByOrderId(string strOrderID, out string p_strCateId, out string p_strCateName, out int p_intRate)
        {
            // Unlike most wrappers, the outs start with set values: non-null strings and a rate of
            // -1. If Create throws, the caller gets exactly these with a return of 0. When the
            // service call runs, its own out values replace them.
            p_strCateId = "";
            p_strCateName = "";
            p_intRate = -1;
            long lngres = 0;
            Inf_clsOrderNurseConfirmSvc objNurse = null;
            try
            {
                objNurse = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                lngres = objNurse.m_lngGetOrderRateByOrderId(objPrincipal, strOrderID, out p_strCateId,
                    out p_strCateName, out p_intRate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetOrderRateByOrderId)操作异常，" + exp.Message);
            }
            finally
            {
                if (objNurse != null)
                {
                    objNurse = null;
                }
            }
            return lngres;
        }
        /// <summary>
        /// 检查药物库存
        /// </summary>
        /// <param name="p_gdicDeptDefMedID">需检查的药剂ID</param>
        /// <param name="p_int1131">库存计数方式</param>
        /// <param name="p_gdicStroage">返回药剂在此执行区域对应的可使用的药库药房信息</param>
        /// <param name="p_gdicNewMed"></param>
        /// <param name="p_dtMedCodeInfo">所有医嘱药物信息</param>
        /// <returns></returns>
        public long m_lngCheckMediniceGross(Dictionary<string, List<string>> p_gdicDeptDefMedID, int p_int1131,
            out Dictionary<string, List<clsDsStorageVO>> p_gdicStroage, 
            out Dictionary<string, clsMedChange_VO> p_gdicNewMed,
            out DataTable p_dtMedCodeInfo)
        {
            // Three outs come back together: storage lists per string key, one clsMedChange_VO per
            // string key, and a DataTable of medicine code information. All three are null after a
            // failure. p_gdicDeptDefMedID has the same Dictionary<string, List<string>> type as
            // the input of m_lngGetMedicineKC, so one map can be sent to both.
            p_gdicStroage = null;
            long lngres = 0;
            p_dtMedCodeInfo = null;
            p_gdicNewMed = null;
            Inf_clsBIHOrderExecuteService objDcl = null;
            try
            {
                objDcl = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = objDcl.m_lngCheckMediniceGross(objPrincipal, p_gdicDeptDefMedID, p_int1131, out p_gdicStroage, out p_gdicNewMed, out p_dtMedCodeInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText clsLogTextDebug = new clsLogText();
                clsLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngCheckMediniceGross)操作异常，" + exp.Message);
            }
            finally
            {
                if (objDcl != null)
                {
                    objDcl = null;
                }
            }
            return lngres;
        }


        /// <summary>
        ///  获取药物剂型信息【根据医嘱药物id获取药物剂型，并判断是否皮试药物】
        /// </summary>
        /// <param name="m_strOrderdicid_chr"></param>
        /// <param name="m_objMEDICINEPREPTYPE"></param>
        /// <returns></returns>
        public long m_lngGetPrepTypeP(string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE)
        {
            // The prep type object is null after a failure. A caller that reads it to decide
            // whether a medicine needs a skin test must handle null first.
            m_objMEDICINEPREPTYPE = null;
            long lngres = 0;
            Inf_clsBIHOrderExecuteService objOrderdsumSrv = null;
            try
            {
                objOrderdsumSrv = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = objOrderdsumSrv.m_lngGetPrepTypeP(objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetPrepTypeP)操作异常，" + exp.Message);
            }
            finally
            {
                if (objOrderdsumSrv != null)
                {
                    objOrderdsumSrv = null;
                }
            }
          
            return lngres;
        }
        /// <summary>
        /// 取得病区所有病人基本信息列表
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetPersonListByArea(string m_strAreaid_chr, out DataTable m_dtPatients)
        {
            // Returns the patients for the given area ID as a DataTable, which is null after a
            // failure. The same area ID string is the input of m_lngGetExecOrderAndPatientByArea
            // and m_lngGetReExecute.
            long m_lngRes = 0;
            m_dtPatients = null;
            Inf_clsBIHOrderExecuteService p_objOrderExecService = null;
            try
            {
                p_objOrderExecService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                m_lngRes = p_objOrderExecService.m_lngGetPersonListByArea(objPrincipal, m_strAreaid_chr, out m_dtPatients, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetPersonListByArea)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderExecService != null)
                {
                    p_objOrderExecService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 检验预约
        /// </summary>
        /// <param name="p_glstOrderBooking"></param>
        /// <param name="p_glstATTACHRELATION"></param>
        /// <returns></returns>
        internal long m_lngUpdateBookingAndAttachRelation(List<clsOrderBooking> p_glstOrderBooking, List<clsATTACHRELATION_VO> p_glstATTACHRELATION)
        {
            // Bookings and attach relations are sent together in one call, with no out results, so
            // the return code is the only outcome. Neither list is checked here for null or for
            // matching counts.
            long m_lngRes = 0;
            Inf_clsBIHOrderExecuteService p_objOrderExecService = null;
            try
            {
                p_objOrderExecService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                m_lngRes = p_objOrderExecService.m_lngUpdateBookingAndAttachRelation(objPrincipal, p_glstOrderBooking, p_glstATTACHRELATION, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngUpdateBookingAndAttachRelation)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderExecService != null)
                {
                    p_objOrderExecService = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 获得药物执行科室
        /// </summary>
        /// <param name="strOrderDicID">医嘱药剂ID</param>
        /// <param name="strExecDeptId"></param>
        /// <returns></returns>
        internal long m_lngGetExecDeptID(string strOrderDicID, out string strExecDeptId)
        {
            // This overload takes a medicine dictionary ID and returns only the dept ID. The next
            // overload takes an order ID and also returns the dictionary ID. Both start with a
            // string, so the compiler tells them apart by the number of out arguments.
            long m_lngRes = 0;
            strExecDeptId = null;
            Inf_clsBIHOrderExecuteService objSaveSrv = null;
            try
            {
                objSaveSrv = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // In this overload the hjalriria ID comes before the out argument instead of after
                // it. The order differs from the other calls and must match the service.
                m_lngRes = objSaveSrv.m_lngGetExecDeptID(objPrincipal, strOrderDicID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strExecDeptId);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetExecDeptID)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSaveSrv != null)
                {
                    objSaveSrv = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获得药物执行科室
        /// </summary>
        /// <param name="strOrderID">医嘱ID</param>
        /// <param name="strOrderDicID">医嘱药剂ID</param>
        /// <param name="strExecDeptId"></param>
        /// <returns></returns>
        internal long m_lngGetExecDeptID(string strOrderID, out string strOrderDicID, out string strExecDeptId)
        {
            // The strOrderDicID returned here has the same doc meaning as the input of the
            // overload above, so a caller that knows only an order ID can get both IDs in one
            // call.
            long m_lngRes = 0;
            strOrderDicID = null;
            strExecDeptId = null;
            Inf_clsBIHOrderExecuteService objSaveSrv = null;
            try
            {
                objSaveSrv = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // As in the other overload, the hjalriria ID sits between strOrderDicID and
                // strExecDeptId, not at the end. Both outs stay null if the call throws.
                m_lngRes = objSaveSrv.m_lngGetExecDeptID(objPrincipal, strOrderID, out strOrderDicID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strExecDeptId);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetExecDeptID)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSaveSrv != null)
                {
                    objSaveSrv = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 自动获取需要执行医嘱
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        /// <param name="m_blPutMedicineFormDic">上药单设置，若=true表示不上药单</param>
        /// <param name="p_glsOrder">医嘱信息</param>
        /// <param name="p_gDicChargeList">费用信息</param>
        /// <returns></returns>
        public long m_lngAutoGetExecOrderAndPatientByArea(string m_strAreaid_chr, bool m_blPutMedicineFormDic,
            out Dictionary<string, List<clsBIHCanExecOrder>> p_glsOrder,
            out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList,
            List<string> p_lstOrderDicIDFor3053)
        {
            // Unlike m_lngGetExecOrderAndPatientByArea, the orders come back grouped in a
            // string-keyed dictionary of lists, not one flat list. No time limit, day intervals or
            // re-execute dictionary are involved. p_lstOrderDicIDFor3053 is the wrapper's last
            // parameter but is sent before the two outs.
            long m_lngRes = 0;
            p_glsOrder = null;
            p_gDicChargeList = null;
            Inf_clsOrderExec_Supported_Svc p_objOrderExecService = null;
            try
            {
                p_objOrderExecService = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                m_lngRes = p_objOrderExecService.m_lngAutoGetExecOrderAndPatientByArea(objPrincipal, m_strAreaid_chr,
                    m_blPutMedicineFormDic, p_lstOrderDicIDFor3053, out p_glsOrder, out p_gDicChargeList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngAutoGetExecOrderAndPatientByArea)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderExecService != null)
                {
                    p_objOrderExecService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据登记号列表获取患者余额信息（如果登记号列表为空，则表示取科室所有患者）
        /// </summary>
        /// <param name="p_lstRegisterID">登记号列表</param>
        /// <param name="p_dtnPatientInfo">返回患者余额信息列表</param>
        /// <returns>>0正常执行， <0 执行错误</returns>
        public long m_lngAutoGetPatientChargeByRegID(List<string> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo)
        {
            // The out type, Dictionary<string, clsBIHPatientInfo>, is the same as in
            // m_lngGetPatientChargeByRegID, so code that reads balances can take the result of
            // either method without conversion.
            long lngres = 0;
            Inf_clsOrderExec_Supported_Svc objOrderExecMed = null;
            p_dtnPatientInfo = null;
            try
            {
                objOrderExecMed = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // Unlike m_lngGetPatientChargeByRegID, this version sends only the register list,
                // the hjalriria enum and the hjalriria ID. None of the overdraft, medicine-only or
                // order-category settings reach the service.
                lngres = objOrderExecMed.m_lngAutoGetPatientChargeByRegID(objPrincipal,
                    p_lstRegisterID, out p_dtnPatientInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngAutoGetPatientChargeByRegID)操作异常，" + exp.Message);
            }
            finally
            {
                objOrderExecMed = null;
            }
            return lngres;
        }
        /// <summary>
        /// strMess is sent unchanged and only a long comes back, so the caller learns the outcome
        /// of the service's check only from that code.
        /// </summary>
        public long m_lngCPCheckGZ(string strMess)
        {
            // Unlike every other call in this class, this one sends no principal. The service
            // receives only the message text and the hjalriria ID.
            long lngres = 0;
            Inf_clsBIHOrderExecuteService Inf_clsBIHOrderExecuteService = null;
            try
            {
                Inf_clsBIHOrderExecuteService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                lngres = Inf_clsBIHOrderExecuteService.m_lngCPCheckGZ(strMess, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngCPCheckGZ)操作异常，" + exp.Message);
            }
            finally
            {
                Inf_clsBIHOrderExecuteService = null;
            }
            return lngres;
        }
        /// <summary>
        /// 医嘱执行确认（增加进度标识）
        /// </summary>
        /// <param name="m_glstExecutablePhysicianOrderList">执行医嘱</param>
        /// <param name="glstNurseVO">护士信息</param>
        /// <param name="objLis">检验</param>
        /// <param name="objPacs">影响</param>
        /// <param name="p_dtnStorageVO">药品信息</param>
        /// <param name="SendMedVO"></param>
        /// <param name="SpecateVo"></param>
        /// <param name="SendCheckArr"></param>
        /// <param name="dtnLisVOInfo">检验的医嘱信息</param>
        /// <param name="m_blSendLisBill">检验向LIS发送收费信息</param>
        /// <param name="m_blnLisInterFace1147">检验开医嘱时不允许不做提示，到入库时判断，是否发送接口</param>
        /// <param name="m_blnLisInterFace">护士与LIS接口</param>
        /// <param name="p_arrUrgent">当前医嘱是否紧急</param>
        /// <param name="m_enmHjalriria"></param>
        /// <returns></returns>
        internal long m_lngUpdateBihOrderExecConfirmer_NEW(List<clsExecOrderVO> m_glstExecutablePhysicianOrderList,
           List<clsPatientNurseVO> glstNurseVO, Dictionary<int, clsLisInpatientInterface_VO> objLis,
           Dictionary<int, clsPacsInpatientInterface_VO> objPacs, Dictionary<string, clsDsStorageVO> p_dtnStorageVO,
           clsBihSendMed_VO SendMedVO, clsSPECORDERCATE SpecateVo, List<clsCommitOrder> SendCheckArr,
           Dictionary<string, List<clsCommitOrder>> dtnLisVOInfo, bool m_blSendLisBill, bool m_blnLisInterFace1147,
           bool m_blnLisInterFace, ArrayList p_arrUrgent, enmHjalriria m_enmHjalriria)
        {
            // Compared with m_lngUpdateBihOrderExecConfirmer, this version also takes the
            // send-medicine VO, a clsSPECORDERCATE of the type m_lngAddGetSPECORDERCATE returns,
            // the check and LIS order collections, three LIS flags and the urgent list. It has no
            // autoFlag. All of these are forwarded without checks, and only the code comes back.
            long m_lngRes = 0;
            Inf_clsBIHOrderExecuteService p_objOrderExecService = null;
            try
            {
                p_objOrderExecService = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // Here the hjalriria ID goes second, straight after the principal, instead of last
                // as in the other calls. Keep that order if the service signature changes. Two
                // hjalriria enums are sent: the global one and the caller's m_enmHjalriria. The
                // caller's value is sent in addition to the global one and does not replace it.
                m_lngRes = p_objOrderExecService.m_lngUpdateBihOrderExecConfirmer_NEW(objPrincipal,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    m_glstExecutablePhysicianOrderList, glstNurseVO, objLis, objPacs, p_dtnStorageVO,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, SendMedVO, SpecateVo, SendCheckArr,
                    dtnLisVOInfo, m_blSendLisBill, m_blnLisInterFace1147, m_blnLisInterFace,
                    p_arrUrgent, m_enmHjalriria);

            }
            catch (Exception exp)
            {
                clsLogText objLogTextDebug = new clsLogText();
                objLogTextDebug.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngUpdateBihOrderExecConfirmer_NEW)操作异常，" + exp.Message);
            }
            finally
            {
                if (p_objOrderExecService != null)
                {
                    p_objOrderExecService = null;
                }
            }
            return m_lngRes;
        }




    }

}
