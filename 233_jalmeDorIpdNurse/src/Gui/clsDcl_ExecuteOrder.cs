/*
 * Forwards nurse order-execution requests from the client to remote middleware services and passes
 * their results back through out parameters. Each method except m_pclGet creates a proxy with
 * clsServiceProxyFactory and calls one service operation. It passes the principal inherited from
 * clsDomainController_Base and the hjalriria ID read from clsGlobalValueTool, and returns the
 * service's long code. The class keeps no fields of its own, so the principal and the global
 * hjalriria object are the only shared inputs. In every method except m_lngDellORDERCHARGEDEPT,
 * exceptions are caught, logged through clsLogText and leave the return value at 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using System.Collections;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui {
    ///<summary>
    ///護理執行醫囑，領取/發送藥品資料的DCL。
    ///</summary>
    public class clsDcl_ExecuteOrder : clsDomainController_Base {

        /// <summary>
        /// 获取当前用户对象(Princial)
        /// HIS服务调用时,需初始化Princial；通过Princial中的当前登录ID和IP等得到当前用户
        /// </summary>
        public IPrincipal m_pclGet() {
            // Returns the inherited principal object. It is the same object that the service calls
            // in this class pass as their first argument.
            return base.objPrincipal;
        }

        /// <summary>
        /// 查询特殊医嘱类型
        /// </summary>
        /// <param name="m_objSpecateVo">查询出来的结果(TCM/体温 rn:292)</param>
        /// <returns>错误代码</returns>
        internal long m_lngAddGetSPECORDERCATE(out clsSPECORDERCATE m_objSpecateVo) {
            // lngRes starts at 0 and changes only when the service returns. A caught exception
            // therefore also yields 0, the same code the initial value gives.
            long lngRes = 0;
            // The out parameter is assigned before the try because C# requires it to be assigned
            // on every path. That includes the catch path, where the service never ran.
            m_objSpecateVo = null;
            Inf_clsBIHSPM_Svc proxy = null;
            try {
                // A new proxy is created on each call. None is cached on the controller, so
                // nothing carries over between calls.
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHSPM_Svc>();
                // The hjalriria ID is read from the global object at each call, so changing it
                // takes effect on the next call without rebuilding this controller.
                lngRes = proxy.m_lngAddGetSPECORDERCATE(base.objPrincipal, out m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                // Only err.Message is written to the log. The exception is not rethrown, so
                // control returns to the caller with lngRes still 0.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHSPM_Svc.m_lngAddGetSPECORDERCATE)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            // The service's code is returned without being checked. Interpreting it is left to the
            // caller.
            return lngRes;
        }

        /// <summary>
        /// Loads order category value objects through Inf_clsOrderNurseConfirmSvc. Unlike the other
        /// readers here, it presets its out value to a zero-length array rather than null. A caller
        /// that skips the return code then gets an empty array when the proxy cannot be created.
        /// </summary>
        public long m_lngGetAidOrderCate(out clsT_aid_bih_ordercate_VO[] p_objResultArr) {
            // This empty array remains only if the service never assigns p_objResultArr, for
            // example when Create throws.
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            long lngRes = 0;
            Inf_clsOrderNurseConfirmSvc proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // The null and 0 passed to m_lngGetOrderCateVO are fixed in this wrapper. Callers
                // have no way to send other values for those two arguments.
                lngRes = proxy.m_lngGetOrderCateVO(base.objPrincipal, null, 0, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                // The log text names this wrapper's method, m_lngGetAidOrderCate, rather than the
                // service operation m_lngGetOrderCateVO. Search both names when matching a log
                // entry to code.
                objLogger.LogError("连接中间件(Inf_clsOrderNurseConfirmSvc.m_lngGetAidOrderCate)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        internal long LoadThePARMVALUE(System.Collections.ArrayList PARMCODE_CHR, out DataTable m_dtPARMVALUE_VCHR) {
            // Same pattern as the methods around it: the code starts at 0, the out value starts
            // null, and a new proxy is created per call.
            long lngRes = 0;
            m_dtPARMVALUE_VCHR = null;
            Inf_clsBIHOrderInterface proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                // PARMCODE_CHR is a non-generic ArrayList and is forwarded as given. The compiler
                // does not check its element types, so the service decides what each entry must be
                // and what columns the returned DataTable has.
                lngRes = proxy.LoadThePARMVALUE(base.objPrincipal,PARMCODE_CHR, out m_dtPARMVALUE_VCHR,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                // The log names clsBIHOrderInterface, while the proxy type is
                // Inf_clsBIHOrderInterface.
                objLogger.LogError("连接中间件(clsBIHOrderInterface.LoadThePARMVALUE)操作异常，" + err.Message);
            }
            finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据挂号ID,获取病人信息
        /// </summary>
        /// <param name="p_blnShare">是否共享，共享取结算记录</param>
        /// <param name="p_intOverDraftMode">透支方式，0不透支，1当天透支，2每日透支</param>
        /// <param name="p_lstOrderCateIDFor3035">口服药类型医嘱</param>
        /// <param name="p_intMedicineOnly">是否只包含药品信息</param>
        /// <param name="p_lstOrderCateIDFor3036">注射药类型医嘱</param>       
        /// <param name="p_dtnPatientInfo">病人信息</param>
        public long m_lngGetPatientChargeByRegID(bool p_blnShare, int p_intOverDraftMode, List<string> p_lstOrderCateIDFor3035, int p_intMedicineOnly,
     List<string> p_lstOrderCateIDFor3036, List<string> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo) {
            // The dictionary starts null and keeps that value if the proxy cannot be created.
            p_dtnPatientInfo = null;
            long lngRes = 0;
            Inf_clsOrderExec_Supported_Svc proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // The three lists and the share, overdraft and medicine-only values go to the
                // service unchanged and without checks. Besides the hjalriria string, this call
                // also sends the global hjalriria enum.
                lngRes = proxy.m_lngGetPatientChargeByRegID(objPrincipal, p_blnShare, p_intOverDraftMode, p_lstOrderCateIDFor3035, p_intMedicineOnly,
                    p_lstOrderCateIDFor3036, p_lstRegisterID, out p_dtnPatientInfo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                // The exception is swallowed here, so a caller that uses p_dtnPatientInfo without
                // checking for null after a failure will meet a null dictionary.
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetPatientChargeByRegID)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取得麻醉级别
        /// </summary>
        /// <param name="p_strAnesthesia">麻醉级别</param>
        public long m_lngGetAnesthesia(out string p_strAnesthesia) {
            // p_strAnesthesia stays null when the proxy cannot be created. A caller that reads it
            // without checking lngRes has to handle null.
            p_strAnesthesia = null;
            long lngRes = 0;
            Inf_clsOrderExec_Supported_Svc proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // This method reads a single string value. No input besides the principal and the
                // hjalriria ID reaches the service.
                lngRes = proxy.m_lngGetAnesthesia(objPrincipal, out p_strAnesthesia, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetAnesthesia)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取得时间段设置
        /// </summary>
        /// <param name="p_gDicDeptDefTS">医嘱类型及时间设置</param>
        public long m_lngGetTimeSpan(out Dictionary<string, TimeSpan> p_gDicDeptDefTS) {
            long lngRes = 0;
            // The out dictionary starts null. On success it holds whatever the service assigned.
            p_gDicDeptDefTS = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The Dictionary<string, TimeSpan> returned here has the same type as the
                // m_gDicDeptDefTS argument of m_lngGetExecOrderAndPatientByArea. It can be loaded
                // once and handed there.
                lngRes = proxy.m_lngGetTimeSpan(objPrincipal, out p_gDicDeptDefTS, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetTimeSpan)操作异常，" + err.Message);
            }
            finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取概要信息，根据病区
        /// </summary>
        /// <param name="m_strAreaid_chr">病区编号</param>
        /// <param name="m_intTempPOTimeLimit">临嘱时间界限</param>
        /// <param name="m_blPutMedicineFormDic">是否区分药房</param>
        /// <param name="p_glsOrder">要处理的医嘱集合</param>
        /// <param name="p_gDicReExecute">需要二次执行的药品医嘱集合</param>
        /// <param name="p_gDicChargeList">费用集合</param>
        /// <param name="m_gDicDeptDefTS">护理医嘱时间段</param> 
        /// <param name="p_lstOrderDicIDFor3053">临时医嘱可以当日执行且重复给药的医嘱类型集合</param>
        public long m_lngGetExecOrderAndPatientByArea(string m_strAreaid_chr, int m_intTempPOTimeLimit, bool m_blPutMedicineFormDic, int p_int1126, out List<clsBIHCanExecOrder> p_glsOrder, 
            out Dictionary<string, int> p_gDicReExecute, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, Dictionary<string, TimeSpan> m_gDicDeptDefTS, List<string> p_lstOrderDicIDFor3053) {
            // All three out values start null, and each is left as the service sets it. A partial
            // result on one out value is not detected here.
            p_gDicChargeList = null;
            p_glsOrder = null;
            p_gDicReExecute = null;
            long lngRes = 0;
            Inf_clsOrderExec_Supported_Svc proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // The service argument order differs from this method's parameter order. The
                // outputs come before m_gDicDeptDefTS and p_lstOrderDicIDFor3053, and the
                // hjalriria string is last. Unlike m_lngGetPatientChargeByRegID, this call does
                // not send the hjalriria enum.
                lngRes = proxy.m_lngGetExecOrderAndPatientByArea(objPrincipal, m_strAreaid_chr, m_intTempPOTimeLimit,
                    m_blPutMedicineFormDic, p_int1126, out p_glsOrder, out p_gDicReExecute,out p_gDicChargeList,m_gDicDeptDefTS, p_lstOrderDicIDFor3053,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                // The log names Inf_clsBIHOrderExecuteService, but this proxy is
                // Inf_clsOrderExec_Supported_Svc. Follow the proxy type when tracing a logged
                // error.
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetExecOrderAndPatientByArea)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据挂号ID,判断病人有否办理孕产妇或者医保病人或者特病病人手续
        /// 没有办理的医保或者没有办理孕产妇,医嘱不能执行
        /// </summary>
        public long m_lngCheckPatientStatus(List<string> p_glsRegisterID, out Dictionary<string, string> p_glstResult) {
            // p_glstResult starts null. After a successful call it is a string-to-string
            // dictionary built by the service.
            long lngRes = 0;
            p_glstResult = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The register ID list is forwarded without checks. Nothing here verifies that
                // every ID gets an entry in the result.
                lngRes = proxy.m_lngCheckPatientStatus(objPrincipal, p_glsRegisterID, out p_glstResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngCheckPatientStatus)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获得医保的折扣率
        ///  ,根据费用表的医保折扣率                                                    
        /// </summary>
        /// <param name="p_lstRegisterID">挂号ID</param>
        /// <param name="p_dtnDiscount">病人医保对应的折扣率</param>                     
        public long m_lngGetInsChargeitem(List<string> p_lstRegisterID, out Dictionary<string, decimal> p_dtnDiscount) {
            // The discount dictionary starts null and stays null if the proxy cannot be created.
            long lngRes = 0;
            p_dtnDiscount = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The discount rates come back as decimal, so this wrapper adds no binary
                // floating-point rounding of its own.
                lngRes = proxy.m_lngGetInsChargeitem(objPrincipal, p_lstRegisterID, out p_dtnDiscount, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetInsChargeitem)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 确认执行医嘱_已暂停
        /// </summary>
        /// <param name="m_glstORDERID">需要执行的医嘱</param>
        /// <param name="m_dtOrder">执行操作返回医嘱状态</param>
        internal long m_lngConfirmCurrentOrder(List<string> m_glstORDERID, out DataTable m_dtOrder) {
            // This overload and the next have the same name and input. They differ only in the out
            // type: DataTable here, Dictionary<string, clsOrderStatusVO> there.
            long lngRes = 0;
            m_dtOrder = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // C# picks the overload from the declared type of the variable passed with out. A
                // call site written with out var is ambiguous between the two and will not
                // compile.
                lngRes = proxy.m_lngConfirmCurrentOrder(objPrincipal, m_glstORDERID, out m_dtOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngConfirmCurrentOrder)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 确认执行医嘱_已暂停
        /// </summary>
        /// <param name="m_glstORDERID">需要执行的医嘱</param>
        /// <param name="p_dtnOrderStatus">执行操作返回医嘱状态</param>
        internal long m_lngConfirmCurrentOrder(List<string> m_glstORDERID, out Dictionary<string, clsOrderStatusVO> p_dtnOrderStatus) {
            long lngRes = 0;
            // The dictionary form of the status result starts null, in the same way the DataTable
            // form does in the previous overload.
            p_dtnOrderStatus = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The proxy call is resolved the same way, by the out type, so the service
                // interface must offer a matching dictionary overload of m_lngConfirmCurrentOrder.
                lngRes = proxy.m_lngConfirmCurrentOrder(objPrincipal, m_glstORDERID, out p_dtnOrderStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngConfirmCurrentOrder)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// ITEM_CLASS='3062'，的医嘱的获取使用天数、单次计量、用药数量
        /// </summary>
        /// <param name="p_glst3062Info">3062医嘱信息列表</param>
        /// <param name="p_objPatientChargeVoArr">结果</param>
        /// <param name="p_strParmArr">已经可以直接用的关于3062医嘱的参数设定</param>
        /// <returns>错误代码</returns>
        public long m_lngGetUsageInfo(List<string> p_glst3062Info, out clsBihPatientCharge_VO[] p_objPatientChargeVoArr, out string[][] p_strParmArr) {
            // Both outputs start null. p_strParmArr has the same string[][] type as the
            // p_str3062ParmArr input of m_lngGetPatientTodayUsageInfo and can be passed straight
            // there.
            p_objPatientChargeVoArr = null;
            p_strParmArr = null;
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // This overload returns charge value objects as an array. The next one returns the
                // same kind of objects keyed by string in a dictionary.
                lngRes = proxy.m_lngGetUsageInfo(objPrincipal, p_glst3062Info, out p_objPatientChargeVoArr, out p_strParmArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetUsageInfo)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// ITEM_CLASS='3062'，的医嘱的获取使用天数、单次计量、用药数量
        /// </summary>
        /// <param name="p_glst3062Info">3062医嘱信息列表</param>
        /// <param name="p_dtnPatientChargeVo">结果</param>
        /// <param name="p_strParmArr">已经可以直接用的关于3062医嘱的参数设定</param>
        /// <returns>错误代码</returns>
        public long m_lngGetUsageInfo(List<string> p_glst3062Info, out Dictionary<string, clsBihPatientCharge_VO> p_dtnPatientChargeVo, out string[][] p_strParmArr) {
            // As with m_lngConfirmCurrentOrder, the two m_lngGetUsageInfo overloads differ only in
            // the type of the first out argument. The caller's variable type selects one.
            long lngRes = 0;
            p_strParmArr = null;
            p_dtnPatientChargeVo = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // Argument order mirrors the first overload: the principal, the list, both
                // outputs, then the hjalriria string.
                lngRes = proxy.m_lngGetUsageInfo(objPrincipal, p_glst3062Info, out p_dtnPatientChargeVo, out p_strParmArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetUsageInfo)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 判断3062医嘱_是否已用药
        /// </summary>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_str3062ParmArr">需要判断的药品ID列表</param>
        /// <param name="p_blnHaveArr">0为没用药，1为已用药</param>
        /// <returns>错误代码</returns>
        public long m_lngGetPatientTodayUsageInfo(string p_strRegisterId, string[][] p_str3062ParmArr, out bool[] p_blnHaveArr) {
            // p_blnHaveArr starts null and stays null if the proxy cannot be created.
            long lngRes = 0;
            p_blnHaveArr = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The jagged array is forwarded as given. Nothing here checks that the returned
                // bool array has one entry per element of p_str3062ParmArr.
                lngRes = proxy.m_lngGetPatientTodayUsageInfo(objPrincipal, p_strRegisterId, p_str3062ParmArr, out p_blnHaveArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetPatientTodayUsageInfo)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 执行医嘱完，整体执行
        /// </summary>
        /// <param name="m_glstExecutablePhysicianOrderList">要执行的医嘱信息集</param>
        /// <param name="glstNurseVO">护士信息集合</param>
        /// <param name="objLis">检验检查发送接口1133=1情况下</param>
        /// <param name="p_dtnStorageVO">库存药品信息</param>
        /// <returns>错误代码</returns>
        internal long m_lngUpdateBihOrderExecConfirmer(List<clsExecOrderVO> m_glstExecutablePhysicianOrderList, List<clsPatientNurseVO> glstNurseVO,
            Dictionary<int, clsLisInpatientInterface_VO> objLis, Dictionary<int, clsPacsInpatientInterface_VO> objPacs,
            Dictionary<string, clsDsStorageVO> p_dtnStorageVO,int autoFlag = 0) {
            // There are no out values, so the return code is the only result. After a caught
            // exception the method returns 0, and this side cannot tell whether any execution was
            // stored.
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                // The collections are passed as references to the proxy. objLis and objPacs are
                // keyed by int and go in without checks.
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // autoFlag defaults to 0, so callers that omit it send 0. It goes last, after the
                // hjalriria ID, and that order must match the service signature.
                lngRes = proxy.m_lngUpdateBihOrderExecConfirmer(objPrincipal, m_glstExecutablePhysicianOrderList, glstNurseVO, objLis, objPacs, p_dtnStorageVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, autoFlag);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                // A failure in this call is logged the same way as in the read-only methods, with
                // the message only.
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngUpdateBihOrderExecConfirmer)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        ///停止状态的医嘱_暂时无效
        /// </summary>
        /// <param name="p_glsOrderList">医嘱集合</param>
        /// <param name="p_glsStopOrderIDs">暂时无效</param>
        public long m_lngGetOrderStopSign(List<string> p_glsOrderList, bool m_blStopControl, bool m_blDeableMedControl, out List<string> p_glsStopOrderIDs) {
            // p_glsStopOrderIDs starts null. On success the service decides which order IDs are in
            // it.
            long lngRes = 0;
            p_glsStopOrderIDs = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The two bool flags are positional and of the same type. Swapping them at a call
                // site still compiles but sends each value in the other's place.
                lngRes = proxy.m_lngGetOrderStopSign(objPrincipal, p_glsOrderList, m_blStopControl, m_blDeableMedControl, out p_glsStopOrderIDs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetOrderStopSign)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取一组医嘱的停执状态(含设定时间范围的单次临嘱)
        /// </summary>
        public long m_lngGetOrderStopSign(string[] m_arrOrders, out DataTable m_dtOrderSign) {
            // This overload takes a string array and returns a DataTable, and it has no control
            // flags. The compiler picks between the two overloads by the argument types.
            long lngRes = 0;
            m_dtOrderSign = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The DataTable starts null, and its columns are defined by the service.
                lngRes = proxy.m_lngGetOrderStopSign(objPrincipal, m_arrOrders, out m_dtOrderSign, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetOrderStopSign)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 1173 暂时无效
        /// </summary>
        internal long m_lngGetMedicineKC(Dictionary<string, List<string>> p_dtnMedID,int p_int1131, out Dictionary<string, double> p_dtnKCL, out clsDsStorageVO[] p_objDsStorageVOArr) {
            // Both outputs start null: a string-to-double dictionary and a clsDsStorageVO array.
            p_objDsStorageVOArr = null;
            p_dtnKCL = null;
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // p_dtnMedID maps a string key to a list of strings and goes to the service
                // unchanged, as does p_int1131.
                lngRes = proxy.m_lngGetMedicineKC(objPrincipal, p_dtnMedID, p_int1131, out p_dtnKCL, out p_objDsStorageVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetMedicineKC)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病区重新汇总计费
        /// </summary>
        /// <param name="m_strAreaid_chr">病区编号</param>
        /// <param name="m_blPutMedicineFormDic">是否区分药房</param>
        /// <param name="p_gDicChargeList">费用集合</param> 
        public long m_lngrefreshTheChargeDate(string m_strAreaid_chr, bool m_blPutMedicineFormDic, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList) {
            // The charge dictionary starts null. Its type matches p_gDicChargeList from
            // m_lngGetExecOrderAndPatientByArea, so a caller can replace an earlier charge list
            // with this result.
            long lngRes = 0;
            p_gDicChargeList = null;
            Inf_clsOrderExec_Supported_Svc proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // The literal 3 is fixed in this wrapper. Callers cannot choose another value for
                // that service argument.
                lngRes = proxy.m_lngrefreshTheChargeDate(objPrincipal, m_strAreaid_chr, 3, m_blPutMedicineFormDic, out p_gDicChargeList, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                // This log text gives no service operation name, so it cannot be told apart from
                // other entries that use the same text, such as the one in
                // m_lngGetOrderColorConfig.
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Unlike the other service wrappers here, this method has no try/catch. An exception from
        /// Create or from the service call reaches the caller instead of being logged, and no 0 is
        /// returned in that case.
        /// </summary>
        internal long m_lngDellORDERCHARGEDEPT(string m_strSeq_int) {
            long lngRes = 0;
            // The proxy is created in its declaration, outside any try. A failure to build it is
            // not caught in this method.
            Inf_clsBIHOrderExecuteService proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
            // m_strSeq_int is forwarded as given, and the service's code is returned directly.
            lngRes = proxy.m_lngDellORDERCHARGEDEPT(objPrincipal, m_strSeq_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// 获取颜色配置
        /// </summary>
        /// <param name="p_objColorResultArr">返回结果数组</param>
        /// <returns>错误代码</returns>
        public long m_lngGetOrderColorConfig(out clsOrderColorSetVO[] p_objColorResultArr) {
            // The color array starts null. Unlike m_lngGetAidOrderCate, no empty array is preset.
            p_objColorResultArr = null;
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // Only the principal and the hjalriria ID are sent. The configuration array is
                // built by the service.
                lngRes = proxy.m_lngGetOrderColorConfig(objPrincipal, out p_objColorResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Loads a string-to-string pharmacy dictionary through Inf_clsBIHOrderExecuteService. On
        /// failure the dictionary stays null, the error is logged and 0 is returned.
        /// </summary>
        public long m_lngGetPharmacyInfo(out Dictionary<string, string> p_dtnPharmacy) {
            p_dtnPharmacy = null;
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The principal and the hjalriria ID are the only inputs. Nothing is filtered by
                // ward or patient here.
                lngRes = proxy.m_lngGetPharmacyInfo(objPrincipal, out p_dtnPharmacy,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetPharmacyInfo)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 执行抽血医嘱
        /// </summary>
        /// <param name="m_arrExecOrder">要执行的学嘱</param>
        internal long m_lngExecDrawOrderByOrderID(ArrayList m_arrExecOrder) {
            // There are no out values, so the return code is the only sign of how the call went.
            long lngRes = 0;

            Inf_clsBIHOrderExecuteService proxy = null;

            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // m_arrExecOrder is a non-generic ArrayList. Element types are not checked at
                // compile time, so any item the service cannot handle surfaces there rather than
                // here.
                lngRes = proxy.m_lngExecDrawOrderByOrderID(objPrincipal, m_arrExecOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngExecDrawOrderByOrderID)操作异常，" + err.Message);
            }
            finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病区中的需要二次执行医嘱
        /// </summary>
        internal long m_lngGetReExecute(string m_strAreaid_chr, out DataTable m_dtReExecute) {
            // The DataTable starts null and stays null if the proxy cannot be created.
            long lngRes = 0;
            m_dtReExecute = null;
            Inf_clsOrderExec_Supported_Svc proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // This read goes through Inf_clsOrderExec_Supported_Svc, the same interface as the
                // ward order loader, not the execute service.
                lngRes = proxy.m_lngGetReExecute(objPrincipal, m_strAreaid_chr, out m_dtReExecute, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetReExecute)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 是否病区内所要查询的医嘱执行者
        /// </summary>
        /// <param name="ifAll">ifAll= 1:全部     0:不全</param>
        internal long IsAllPatSend(string m_strAreaid_chr, out bool ifAll) {
            // ifAll starts false. A failed call therefore leaves the same value as a real false,
            // and only lngRes separates the two cases.
            long lngRes = 0;
            ifAll = false;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The area code is forwarded unchanged, and ifAll is whatever the service assigns.
                lngRes = proxy.IsAllPatSend(objPrincipal, m_strAreaid_chr, out ifAll, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); 
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.IsAllPatSend)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 检查病区内当天所有长嘱，和当天已执行与未执行临嘱中是否存在药品与库存不一致的情况
        /// </summary>
        /// <param name="p_strArea">病区编码</param>
        /// <param name="p_dtbResult">信息表</param>
        public long m_lngCheckAreaTodayNoPutMedOrderInfo(string p_strArea, out DataTable p_dtbResult) {
            // p_dtbResult starts null. Only the area code comes from the caller.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The third service argument is fixed in this wrapper, and callers cannot supply
                // another value for it.
                lngRes = proxy.m_lngCheckAreaTodayNoPutMedOrderInfo(objPrincipal, p_strArea, "", out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngCheckAreaTodayNoPutMedOrderInfo)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 设置为无药医嘱
        /// </summary>
        /// <param name="p_strOrderIdArr">医嘱集合</param>
        public long m_lngSetNoDrug(string[] p_strOrderIdArr) { 
            // There is no out value, so the return code alone reports the outcome.
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The service operation called is m_lngUpdateNoDrug, not m_lngSetNoDrug. Use that
                // name when tracing into the service.
                lngRes = proxy.m_lngUpdateNoDrug(objPrincipal, p_strOrderIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngSetNoDrug)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取医嘱的耗材比率
        /// </summary>
        /// <returns>错误代码</returns>
        public long m_lngGetOrderRateByOrderId(string strOrderID, out string p_strCateId, out string p_strCateName, out int p_intRate) {
            // The three outputs are preset to empty strings and -1. They keep those values if the
            // proxy cannot be created.
            p_strCateId = "";
            p_strCateName = "";
            p_intRate = -1;

            long lngRes = 0;

            Inf_clsOrderNurseConfirmSvc proxy = null;

            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();

                // This call goes through Inf_clsOrderNurseConfirmSvc, the same interface
                // m_lngGetAidOrderCate uses. A single order ID is sent.
                lngRes = proxy.m_lngGetOrderRateByOrderId(objPrincipal, strOrderID, out p_strCateId, out p_strCateName, out p_intRate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsOrderNurseConfirmSvc.m_lngGetOrderRateByOrderId)操作异常，" + err.Message);
            }

            finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 检查病区当天所有药品医嘱和库存的一致性,1173=1时起作用
        /// </summary>
        /// <param name="p_gdicDeptDefMedID">病区药品医嘱</param>
        /// <param name="p_gdicStroage">药品库存</param>
        /// <param name="p_dtMedCodeInfo">药品信息</param>
        public long m_lngCheckMediniceGross(Dictionary<string, List<string>> p_gdicDeptDefMedID, int p_int1131, out Dictionary<string, List<clsDsStorageVO>> p_gdicStroage,out Dictionary<string, clsMedChange_VO> p_gdicNewMed, out DataTable p_dtMedCodeInfo) {
            // The three outputs start null: the storage dictionary, the clsMedChange_VO dictionary
            // and the DataTable.
            p_gdicStroage = null;
            long lngRes = 0;
            p_dtMedCodeInfo = null;
            p_gdicNewMed = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // p_gdicDeptDefMedID and p_int1131 go in unchanged, and all three outputs are
                // filled by the service in one call.
                lngRes = proxy.m_lngCheckMediniceGross(objPrincipal, p_gdicDeptDefMedID, p_int1131, out p_gdicStroage,out p_gdicNewMed, out p_dtMedCodeInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngCheckMediniceGross)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取药品的准备方式
        /// </summary>
        /// <param name="m_strOrderdicid_chr">药品ID</param>
        /// <param name="m_objMEDICINEPREPTYPE">药品准备方式</param>
        public long m_lngGetPrepTypeP(string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE) {
            // The prep-type object starts null and stays null if the proxy cannot be created.
            m_objMEDICINEPREPTYPE = null;
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // One dictionary ID is sent per call, so looking up several medicines takes one
                // round trip each.
                lngRes = proxy.m_lngGetPrepTypeP(objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngGetPrepTypeP)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 通过病区编号获得患者列表
        /// </summary>
        /// <param name="m_strAreaid_chr">病区编号</param>
        /// <param name="m_dtPatients">患者列表</param>
        internal long m_lngGetPersonListByArea(string m_strAreaid_chr, out DataTable m_dtPatients) {
            // The patient DataTable starts null. Its columns are defined by the service.
            m_dtPatients = null;
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // The area code is forwarded unchanged, with no local filtering of the returned
                // rows.
                lngRes = proxy.m_lngGetPersonListByArea(objPrincipal, m_strAreaid_chr, out m_dtPatients, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetPersonListByArea)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新检查预约表
        /// </summary>
        /// <param name="p_glstOrderBooking">检查预约表列表</param>
        internal long m_lngUpdateBookingAndAttachRelation(List<clsOrderBooking> p_glstOrderBooking, List<clsATTACHRELATION_VO> p_glstATTACHRELATION) {
            // There is no out value, so the return code is the only result.
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // Both lists go to the service in a single call. Whether they are stored together
                // is up to the service.
                lngRes = proxy.m_lngUpdateBookingAndAttachRelation(objPrincipal, p_glstOrderBooking, p_glstATTACHRELATION, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); 
            }
            catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngUpdateBookingAndAttachRelation)操作异常，" + err.Message);
            }
            finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据orderdicid查询执行科室
        /// </summary>
        /// <param name="strOrderDicID">医嘱字典ID</param>
        /// <param name="strExecDeptId">执行科室</param>
        internal long m_lngGetExecDeptID(string strOrderDicID, out string strExecDeptId) {
            // This overload takes a dictionary ID and returns only the department. The next one
            // takes an order ID and also returns the dictionary ID. C# picks between them by the
            // number of out arguments.
            long lngRes = 0;
            // strExecDeptId starts null and stays null when the proxy cannot be created.
            strExecDeptId = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // In this call the hjalriria ID comes before the out parameter, not last as in most
                // calls here. Keep that position if either signature changes.
                lngRes = proxy.m_lngGetExecDeptID(objPrincipal, strOrderDicID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out strExecDeptId);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetExecDeptID)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据医嘱ID查询医嘱字典ID及执行科室
        /// </summary>
        /// <param name="strOrderID">医嘱ID</param>
        /// <param name="strOrderDicID">医嘱字典ID</param>
        /// <param name="strExecDeptId">执行科室</param>
        internal long m_lngGetExecDeptID(string strOrderID, out string strOrderDicID, out string strExecDeptId) {
            // Both outputs start null, so after a failed call the caller sees null for the
            // dictionary ID and for the department.
            long lngRes = 0;
            strOrderDicID = null;
            strExecDeptId = null;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // In the service call the hjalriria ID sits between the two out parameters,
                // although this method's own signature has both outs at the end.
                lngRes = proxy.m_lngGetExecDeptID(objPrincipal, strOrderID, out strOrderDicID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strExecDeptId);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngGetExecDeptID)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取概要信息，根据病区
        /// </summary>
        /// <param name="m_strAreaid_chr">病区编号</param>
        /// <param name="m_blPutMedicineFormDic">是否区分药房</param>
        /// <param name="p_glsOrder">要处理的医嘱集合</param>
        /// <param name="p_gDicChargeList">费用集合</param> 
        /// <param name="p_lstOrderDicIDFor3053">临时医嘱可以当日执行且重复给药的医嘱类型集合</param>
        public long m_lngAutoGetExecOrderAndPatientByArea(string m_strAreaid_chr, bool m_blPutMedicineFormDic, out Dictionary<string, List<clsBIHCanExecOrder>> p_glsOrder,
            out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, List<string> p_lstOrderDicIDFor3053) {
            // Both outputs start null. Unlike m_lngGetExecOrderAndPatientByArea, orders come back
            // grouped as lists in a dictionary, and there is no re-execute output, time limit or
            // time-span input.
            p_gDicChargeList = null;
            p_glsOrder = null;
            long lngRes = 0;
            Inf_clsOrderExec_Supported_Svc proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // p_lstOrderDicIDFor3053 comes before the out arguments here, while in
                // m_lngGetExecOrderAndPatientByArea it follows them.
                lngRes = proxy.m_lngAutoGetExecOrderAndPatientByArea(objPrincipal, m_strAreaid_chr,  m_blPutMedicineFormDic, p_lstOrderDicIDFor3053, out p_glsOrder, out p_gDicChargeList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngAutoGetExecOrderAndPatientByArea)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据挂号ID,获取病人信息
        /// </summary>
        public long m_lngAutoGetPatientChargeByRegID(List<string> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo) {
            // The dictionary starts null. Only the register IDs are sent, with none of the share,
            // overdraft or category inputs of m_lngGetPatientChargeByRegID.
            long lngRes = 0;
            Inf_clsOrderExec_Supported_Svc proxy = null;
            p_dtnPatientInfo = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // As in m_lngGetPatientChargeByRegID, both the hjalriria enum and the hjalriria
                // string are sent.
                lngRes = proxy.m_lngAutoGetPatientChargeByRegID(objPrincipal, p_lstRegisterID, out p_dtnPatientInfo,clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(Inf_clsBIHOrderExecuteService.m_lngAutoGetPatientChargeByRegID)操作异常，" + err.Message);
            } finally {
                proxy = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 麻精药品医嘱确认
        /// </summary>
        /// <param name="strMess">需要验证的药品ID_医嘱ID（验证方ID）</param>
        public long m_lngCPCheckGZ(string strMess) {
            // There is no out value. The return code is the only result of the check.
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // This is the only call here that sends no principal. Only strMess and the
                // hjalriria ID reach the service.
                lngRes = proxy.m_lngCPCheckGZ(strMess, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngCPCheckGZ)操作异常，" + err.Message);
            } finally {
                proxy = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 执行医嘱完，整体执行
        /// </summary>
        /// <param name="m_glstExecutablePhysicianOrderList">要执行的医嘱信息集</param>
        /// <param name="glstNurseVO">护士信息集合</param>
        /// <param name="objLis">检验检查发送接口1133=1情况下</param>
        /// <param name="p_dtnStorageVO">库存药品信息</param>
        /// <returns>错误代码</returns>
        internal long m_lngUpdateBihOrderExecConfirmer_NEW(List<clsExecOrderVO> m_glstExecutablePhysicianOrderList, List<clsPatientNurseVO> glstNurseVO,
            Dictionary<int, clsLisInpatientInterface_VO> objLis, Dictionary<int, clsPacsInpatientInterface_VO> objPacs,
            Dictionary<string, clsDsStorageVO> p_dtnStorageVO, clsBihSendMed_VO SendMedVO, clsSPECORDERCATE SpecateVo,
            List<clsCommitOrder> SendCheckArr, Dictionary<string, List<clsCommitOrder>> dtnLisVOInfo,
            bool m_blSendLisBill, bool m_blnLisInterFace1147, bool m_blnLisInterFace, ArrayList p_arrUrgent,
            jalmeDor.Base.Global.Data.enmHjalriria m_enmHjalriria) {
            // This is a single call that carries everything m_lngUpdateBihOrderExecConfirmer sends
            // plus send-medicine, special category, check, LIS and urgent inputs. It has no
            // autoFlag parameter.
            long lngRes = 0;
            Inf_clsBIHOrderExecuteService proxy = null;
            try {
                proxy = clsServiceProxyFactory.Create<Inf_clsBIHOrderExecuteService>();
                // Here the hjalriria ID goes second, right after the principal, not last. Both the
                // global hjalriria enum and the caller's m_enmHjalriria are sent as separate
                // arguments, and the code does not require them to match.
                lngRes = proxy.m_lngUpdateBihOrderExecConfirmer_NEW(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                    m_glstExecutablePhysicianOrderList, glstNurseVO, objLis, objPacs, p_dtnStorageVO, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, SendMedVO, SpecateVo,
                    SendCheckArr, dtnLisVOInfo, m_blSendLisBill, m_blnLisInterFace1147, m_blnLisInterFace, p_arrUrgent, m_enmHjalriria);
            } catch (Exception err) {
                clsLogText objLogger = new clsLogText();
                // The message is the only thing logged. The method then returns 0, so a caller
                // cannot tell from the code alone whether any part of this combined update took
                // effect.
                objLogger.LogError("连接中间件Inf_clsBIHOrderExecuteService.m_lngUpdateBihOrderExecConfirmer_NEW)操作异常，" + err.Message);
            } finally {
                if (proxy != null) {
                    proxy = null;
                }
            }
            return lngRes;
        }

    }
}
