/*
 * Forwards insurance registration, settlement, charge, recipe and dictionary requests from the GUI
 * to remote services: Inf_InsRENNERO_Query for reads, Inf_InsRENNERO_Update for writes, and
 * Inf_clsHISZYNoTransation_Svc and Inf_clsCommonQuery for employee and DeptArea data. All methods
 * but m_lngGetOrderPenoByRegID follow one pattern. They give any out parameters a start value,
 * obtain a proxy from clsServiceProxyFactory inside the try, call the same-named remote method
 * with the hjalriria ID read from clsGlobalValueTool, and hand back that call's long status. On
 * any exception those methods log through clsLogText and return whatever lngRes held. Where the
 * hjalriria ID and objPrincipal sit in the argument list differs from one service method to the
 * next. The class keeps no fields of its own and imposes no call order.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Global.Info;
using System.Data;
using System.IO;
using System.Security.Principal;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// Client controller over the work-injury and commercial insurance services. Each method
    /// creates a fresh service proxy, sends the current hjalriria ID with the request, logs any
    /// exception instead of rethrowing it, and returns the service's status code. Exceptions end up
    /// in the log, not with the caller.
    /// </summary>
    public class clsDcl_Common : jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// 取得数据库挂号嵌套医保登录信息
        /// </summary>
        /// <param name="p_strTypes"> 查询类型</param>
        /// <param name="p_dtConfig">接口信息</param>
        /// <returns>方法执行状态：无异常—0   有异常—大于0</returns>
        public long m_lngGetYBConfig(string p_strTypes,out DataTable p_dtConfig)
        {           
            // An out parameter must be assigned on every path, so it starts as null. If proxy
            // creation throws, the caller receives null rather than a table.
            p_dtConfig = null;
            long lngRes = 0;
            Inf_InsRENNERO_Query objQuery = null;
            try
            {
                // Proxy creation sits inside the try, so a factory failure is logged just like a
                // failed remote call.
                objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // The hjalriria ID comes from the global hjalriria object, which must be set before
                // any method here is used. If that object is null, the access throws inside the
                // try and is logged like any other failure.
                lngRes = objQuery.m_lngGetYBConfig(p_strTypes, out p_dtConfig, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Only ex.Message is written, with the service name, so the stack trace does not
                // reach the log.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件 Inf_InsRENNERO_Query 操作异常，" + ex.Message);
                // Returning from inside catch still runs the finally block before the method
                // exits.
                return lngRes;
            }
            finally
            {
                if (objQuery != null)
                {
                    objQuery = null;
                }
            }

            // Reached when the call completes. The service's status is returned unchanged, and its
            // value is not checked here.
            return lngRes;
        }

        /// <summary>
        /// 保存医保接口的sessionid
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        public long m_lngSaveYBSessionId(string p_strValue)
        {
            // Nothing is validated here: a null or empty session value is sent to the service as
            // given.
            long lngRes = 0;
            Inf_InsRENNERO_Update objVo = null;
            try
            {
                // Session IDs are written through the Update service, while m_lngGetYBConfig reads
                // configuration through the Query service.
                objVo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // The session ID is sent together with the current hjalriria ID, so each hjalriria
                // has its own stored session.
                lngRes = objVo.m_lngSaveYBSessionId(p_strValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Update操作异常，" + ex.Message);
                // The early return and the final return yield the same lngRes, and the finally
                // block runs in both cases.
                return lngRes;
            }
            finally
            {
                if (objVo != null)
                {
                    objVo = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 更新收费单医保类型和医保ID到对应的数据库表里( 处方表t_opr_seekdoctor )
        /// RecipeID 处方ID
        /// serialNO 医保包ID
        /// indiID 如果有就传医保ID，如果没有就传null
        /// </summary>
        /// <param name="RecipeID">处方ID</param>
        /// <param name="serialNO">医保包ID</param>
        /// <param name="indiID">医保患者ID 如果有就传医保ID，如果没有就传null</param>
        /// <returns></returns>
        public long m_lngUpdateRecipeInsSerialNO(string RecipeID, string serialNO, string indiID)
        {
            // new long() is simply 0, the same start value the other methods write as a literal.
            long lngRes = new long();
            Inf_InsRENNERO_Update objVo = null;
            try
            {
                // This recipe update uses the Update proxy but, unlike the other Update calls
                // here, also sends the caller's principal.
                objVo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // objPrincipal, taken from the base controller, is the first argument. A null
                // indiID is forwarded unchanged, as the summary allows.
                lngRes = objVo.m_lngUpdateRecipeInsSerialNO(objPrincipal, RecipeID, serialNO, indiID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Update操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objVo != null)
                {
                    objVo = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 院外取消时调用
        /// </summary>
        /// <param name="p_strBizTypeCode">本地业务类型代码</param>
        /// <param name="p_intTypeFrom">业务来源：1.取消结费，2.取消医保处方，3.登记取消，4.登记取消结算(预结算回滚)，5.登记取消结算(修改医保预结算多出了取消结算)，-5.修改预结算时使用(特殊) </param>
        /// <returns></returns>
        public long m_lngSaveGDSGSApiChargeInfo(string p_strRegisterId, int p_intTypeFrom, DataTable dtPayInfo, string p_strBizTypeCode, string p_strTreatMentCode, string p_strIndiid)
        {
            // No argument is checked here, so every p_intTypeFrom value, including the special -5,
            // reaches the service as given.
            long lngRes = new long();
            Inf_InsRENNERO_Update objVo = null;
            try
            {
                objVo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // The hjalriria ID is appended after the six caller arguments, so the service
                // method takes seven arguments in this order.
                lngRes = objVo.m_lngSaveGDSGSApiChargeInfo(p_strRegisterId, p_intTypeFrom, dtPayInfo, p_strBizTypeCode, 
                    p_strTreatMentCode,p_strIndiid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The log text names the exact service method, which sets this entry apart from
                // the shorter messages of the other Update calls.
                objLog.LogError("连接中间件Inf_InsRENNERO_Update.m_lngSaveGDSGSApiChargeInfo操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objVo != null)
                {
                    objVo = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 更新医保的取消结算
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <returns></returns>
        public long m_mthUpdateCancelCharge(string p_strRegisterId)
        {
            long lngRes = new long();
            Inf_InsRENNERO_Update objVo = null;
            try
            {
                objVo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // The cancellation is identified only by the registration ID and the current
                // hjalriria.
                lngRes = objVo.m_mthUpdateCancelCharge(p_strRegisterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Update操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objVo != null)
                {
                    objVo = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取地区
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetArea(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = new long();
            Inf_InsRENNERO_Query objVo = null;
            try
            {
                // For this query the hjalriria ID is the first argument and the out table the
                // second. The registration lookups use the reverse order, with their key first.
                objVo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // Only the hjalriria ID is sent, so the area list is not narrowed by any other
                // argument.
                lngRes = objVo.m_lngGetArea(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The message names only the interface, so entries from this method and the other
                // Query calls differ only in the exception text.
                objLog.LogError("连接中间件Inf_InsRENNERO_Query操作异常，" + ex.Message );
                return lngRes;
            }
            finally
            {
                if (objVo != null)
                {
                    objVo = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取科室信息
        /// </summary>
        /// <param name="m_dtDept"></param>
        public long m_lngGetDeptInfo(out DataTable m_dtDept)
        {            
            m_dtDept = null;
            long lngRes = 0;
            Inf_InsRENNERO_Query objVo = null;
            try
            {
                objVo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // The hjalriria ID is the only input, and the department table comes back through
                // the out parameter as the service fills it.
                lngRes = objVo.m_lngGetDeptInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtDept);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // This catch has no return of its own. Control falls through the finally block to
                // the final return with the same lngRes.
                objLog.LogError("连接中间件Inf_InsRENNERO_Query.m_lngGetDeptInfo操作异常，" + ex.Message);
            }
            finally
            {
                if (objVo != null)
                {
                    objVo = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取所有的床位信息
        /// </summary>
        /// <param name="m_dtBedno"></param>
        public long m_lngGetBednoInfo(out DataTable m_dtBedno)
        {
            m_dtBedno = null;
            long lngRes = 0;
            Inf_InsRENNERO_Query objVo = null;
            try
            {
                objVo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // Same shape as m_lngGetDeptInfo: the hjalriria ID goes in and the bed rows come
                // out, with no department or ward argument to narrow them.
                lngRes = objVo.m_lngGetBednoInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtBedno);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // As in m_lngGetDeptInfo, the catch falls through instead of returning, which
                // gives the same result.
                objLog.LogError("连接中间件Inf_InsRENNERO_Query.m_lngGetBednoInfo操作异常，" + ex.Message);
            }
            finally
            {
                if (objVo != null)
                {
                    objVo = null;
                }
            }

            return lngRes;
        }
        
        /// <summary>
        /// 取得医保登记信息
        /// </summary>
        /// <param name="strRegisterId">登记ID</param>
        /// <returns></returns>
        public long m_lngGetZYYBRegister(string strRegisterId, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            Inf_InsRENNERO_Query objQuery = null;
            try
            {
                objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // The registration ID comes first, then the out table, then the hjalriria ID. This
                // matches m_lngGetGSApiRegisterRecord but not m_lngGetArea.
                lngRes = objQuery.m_lngGetZYYBRegister(strRegisterId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Query操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objQuery != null)
                {
                    objQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 院外,插入一条YB_ZYREGISTER记录（保存住院登记信息）
        /// </summary>
        /// <returns> 保存操作是否成功 成功：0，失败：1</returns>
        public long m_lngSaveYBRegisterInfo(string p_strRegisterId, DataTable dtYbInfo)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Update objUpdate = null;
            try
            {
                objUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // The whole DataTable of registration values is handed over with the registration
                // ID. Nothing here reads its columns, so which ones it must hold is decided by the
                // service.
                lngRes = objUpdate.m_lngSaveYBRegisterInfo(p_strRegisterId,dtYbInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Query操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objUpdate != null)
                {
                    objUpdate = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取处方信息
        /// </summary>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="p_dtbRecipe">处方信息内容</param>
        /// <param name="p_dtbICD">诊断信息</param>
        /// <returns>结果是否正确 正确：0 错误：1 无信息：2</returns>
        internal long m_lngGetRecipeInfo(string p_strRecipeID,out DataTable p_dtbRecipe, out DataTable p_dtbICD)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Query objBllGZ = null;
            // Both out tables are cleared before the call, so each is null if the proxy cannot be
            // created.
            p_dtbRecipe = null;
            p_dtbICD = null;
            try
            {
                objBllGZ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // One call returns two tables: the recipe rows in p_dtbRecipe and the diagnosis
                // rows in p_dtbICD. Being internal, this method can be called only from within the
                // same assembly.
                lngRes = objBllGZ.m_lngGetRecipeInfo(p_strRecipeID, out p_dtbRecipe, out p_dtbICD, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件（clsSvc_GZSZYB_Query）操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objBllGZ != null)
                {
                    objBllGZ = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 从商保取ICD信息、PJ3类型字典
        /// </summary>
        /// <param name="p_strICDCode">ICD</param>
        /// <param name="p_dtbICDInfo">ICD信息</param>
        /// <returns>方法执行状态：无异常—0   有异常—大于0</returns>
        internal long m_lngGetPJ3ICDInfo(string p_strICDCode, out DataTable p_dtbICDInfo)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Query objBllGZ = null;
            p_dtbICDInfo = null;
            try
            {
                objBllGZ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // The ICD code is forwarded as given. A null or empty code is not rejected here,
                // so its effect depends on the service.
                lngRes = objBllGZ.m_lngGetPJ3ICDInfo(p_strICDCode, out p_dtbICDInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsSvc_GZSZYB_Query操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objBllGZ != null)
                {
                    objBllGZ = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 挂失商保获取医保业务类型类别
        /// </summary>
        /// <param name="p_dtbBizType">业务类型类别</param>
        /// <returns>方法执行状态：无异常—0   有异常—大于0</returns>
        public long m_lngGetGSBizTypeInfo(out DataTable p_dtbBizType)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Query objBllGZ = null;
            p_dtbBizType = null;
            try
            {
                objBllGZ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // This method takes no caller input, so the business-type list is selected only by
                // the current hjalriria. Here the hjalriria ID comes before the out table.
                lngRes = objBllGZ.m_lngGetGSBizTypeInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbBizType);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsSvc_GZSZYB_Query操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objBllGZ != null)
                {
                    objBllGZ = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 挂失商保获取医保业务类型
        /// </summary>
        /// <param name="p_strBizTypeCode">本地业务类型代码</param>
        /// <param name="p_dtbTreatmentType">业务类型</param>
        /// <returns></returns>
        public long m_lngGetGSTreatmentTypeInfo(string p_strBizTypeCode,out DataTable p_dtbTreatmentType)
        {
            p_dtbTreatmentType = null;
            long lngRes = 0;
            Inf_InsRENNERO_Query objBllGZ = null;
            try
            {
                objBllGZ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // p_strBizTypeCode is the only filter sent besides the hjalriria ID. It goes
                // first, before the out table, with the hjalriria ID last, the reverse of
                // m_lngGetGSBizTypeInfo's hjalriria-first order.
                lngRes = objBllGZ.m_lngGetGSTreatmentTypeInfo(p_strBizTypeCode, out p_dtbTreatmentType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Query操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objBllGZ != null)
                {
                    objBllGZ = null;
                }
            }

            return lngRes;            
        }

        /// <summary>
        /// 取得门诊商保发药信息
        /// </summary>
        /// <param name="p_strRecipeID">处方号</param>
        /// <param name="p_dtbCharge">发药信息</param>
        /// <returns>方法执行状态：无异常—0   有异常—大于0</returns>
        public long m_lngGetGSMZChargeInfo(string p_strRecipeID, out DataTable p_dtbCharge)
        {
            p_dtbCharge = null;
            long lngRes = 0;
            Inf_InsRENNERO_Query objBllGZ = null;
            try
            {
                objBllGZ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // The lookup is by recipe ID. The rows arrive in p_dtbCharge, which stays null if
                // the proxy cannot be created.
                lngRes = objBllGZ.m_lngGetGSMZChargeInfo(p_strRecipeID, out p_dtbCharge, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Query操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objBllGZ != null)
                {
                    objBllGZ = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 更新医保费用(单据，门诊)
        /// </summary>
        /// <param name="RecipeID"></param>
        /// <param name="YBSum"></param>
        /// <returns></returns>
        public long m_lngUpdateRecipeYBSum(string RecipeID, decimal YBSum,string p_strYBType)
        {
            long lngRes = new long();
            Inf_InsRENNERO_Update objBllGZ = null;
            try
            {
                objBllGZ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // YBSum is passed as a decimal, unlike the string amounts in the BIZH VOs, and
                // p_strYBType goes with it unchanged; neither is range-checked here.
                lngRes = objBllGZ.m_lngUpdateRecipeYBSum(RecipeID, YBSum, p_strYBType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Update操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objBllGZ != null)
                {
                    objBllGZ = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取得医保登记信息
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="dtResult"></param>
        /// <returns>方法执行状态：无异常—0   有异常—大于0</returns>
        public long m_lngGetGSApiRegisterRecord(string p_strRegisterId, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_InsRENNERO_Query objQuery = null;
            try
            {
                objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // Same argument order as m_lngGetZYYBRegister, but this calls the service's
                // m_lngGetGSApiRegisterRecord instead.
                lngRes = objQuery.m_lngGetGSApiRegisterRecord(p_strRegisterId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The log text names the method, unlike the generic message in
                // m_lngGetZYYBRegister.
                objLog.LogError("连接中间件Inf_InsRENNERO_Query.m_lngGetGSApiRegisterRecord操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objQuery != null)
                {
                    objQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 院外, 更新YB_ZYREGISTER的状态
        /// </summary>
        /// <param name="p_strRegisterId">登记ID</param>
        /// <param name="p_strJYDJH">交易登记号</param>
        /// <param name="p_strStatus">状态 1在院，9出院，-1注销，-2封存</param>
        /// <returns>方法执行状态：无异常—0   有异常—大于0</returns>
        public long m_lngModifyZYYBRegisterStatus(string p_strRegisterId, string p_strJYDJH, string p_strStatus)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Update objUpdate = null;
            try
            {
                objUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // The status is a string, so a discharge is sent as "9" and a cancellation as
                // "-1". p_strJYDJH is passed alongside it, and nothing is checked against the
                // listed states here.
                lngRes = objUpdate.m_lngModifyZYYBRegisterStatus(p_strRegisterId, p_strJYDJH, p_strStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Update操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objUpdate != null)
                {
                    objUpdate = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 修改医保登记信息
        /// </summary>
        /// <param name="p_strRegisterId">登记ID</param>
        /// <param name="dtYbInfo">修改信息</param>
        /// <returns>
        ///         0: 成功
        ///         1：失败
        /// </returns>
        public long m_lngModifyYBRegisterInfo(string p_strRegisterId, DataTable dtYbInfo)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Update objUpdate = null;
            try
            {
                objUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // Takes the same arguments as m_lngSaveYBRegisterInfo, but they go to the
                // service's modify method instead of its save method.
                lngRes = objUpdate.m_lngModifyYBRegisterInfo(p_strRegisterId, dtYbInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Update操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objUpdate != null)
                {
                    objUpdate = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 修改医保出院登记
        /// </summary>
        /// <param name="p_strRegisterId">登记ID</param>
        /// <param name="dtYbInfo">修改信息</param>
        /// <returns>
        ///         0: 成功
        ///         1：失败
        /// </returns>
        public long m_lngModifyYBCydj(string p_strRegisterId, DataTable dtYbInfo)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Update objUpdate = null;
            try
            {
                objUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // This also takes a registration ID and a DataTable but calls m_lngModifyYBCydj on
                // the service. The table therefore holds whatever that method reads.
                lngRes = objUpdate.m_lngModifyYBCydj(p_strRegisterId,dtYbInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Update操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objUpdate != null)
                {
                    objUpdate = null;
                }
            }

            return lngRes;
        }
        
        /// <summary>
        /// 获取所有Emp信息
        /// </summary>
        /// <param name="dt"> Dt </param>
        /// <returns>SUCCESS</returns>
        public long m_lngGetEmployee(out System.Data.DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objBLL = null;
            try
            {
                // Employee data comes from Inf_clsHISZYNoTransation_Svc, a different service from
                // the insurance interfaces used above.
                objBLL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // objPrincipal goes first here. The overload below differs only in returning a
                // string-to-string dictionary instead of a table.
                lngRes = objBLL.m_lngGetEmployee(objPrincipal,out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // This catch falls through to the final return, so dt keeps the value it had when
                // the exception was raised, which is null if proxy creation failed.
                objLog.LogError("连接中间件clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBLL != null)
                {
                    objBLL = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取Emp字典信息
        /// </summary>
        /// <param name="m_DicEmployee"> Dictionary&lt;string,string&gt; </param>
        /// <returns>SUCCESS</returns>
        public long m_lngGetEmployee(out System.Collections.Generic.Dictionary<string, string> m_DicEmployee)
        {
            // C# picks this overload when the argument is an out Dictionary<string,string>, and
            // the one above for an out DataTable.
            m_DicEmployee = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objBLL = null;
            try
            {
                objBLL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // This wrapper neither creates nor fills the dictionary. It stays null unless the
                // service assigns it.
                lngRes = objBLL.m_lngGetEmployee(objPrincipal, out m_DicEmployee, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBLL != null)
                {
                    objBLL = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取DeptArea信息
        /// </summary>
        /// <param name="dt"> Dt </param>
        /// <returns>SUCCESS</returns>
        public long m_lngGetDeptArea(out System.Data.DataTable dt, int Flag)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsCommonQuery objBLL = null;
            try
            {
                // DeptArea data comes from a third service, Inf_clsCommonQuery.
                objBLL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // Flag is forwarded unchanged between the out table and the hjalriria ID; this
                // wrapper gives it no meaning and checks no range.
                lngRes = objBLL.m_lngGetDeptArea(objPrincipal, out dt, Flag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBLL != null)
                {
                    objBLL = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取DeptArea字典信息
        /// </summary>
        /// <param name="m_DicDeptArea"> Dictionary&lt;string,string&gt; </param>
        /// <returns>SUCCESS</returns>
        public long m_lngGetDeptArea(out System.Collections.Generic.Dictionary<string, string> m_DicDeptArea, int Flag)
        {
            // Flag is handled as in the table overload. Since Flag sits in the same position in
            // both, the overload is chosen only by the type of the out argument.
            m_DicDeptArea = null;
            long lngRes = 0;
            Inf_clsCommonQuery objBLL = null;
            try
            {
                objBLL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The dictionary is passed straight through as an out argument, so its entries are
                // whatever the service builds.
                lngRes = objBLL.m_lngGetDeptArea(objPrincipal, out m_DicDeptArea, Flag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (objBLL != null)
                {
                    objBLL = null;
                }
            }

            return lngRes;
        }
       
      

        ///<summary>
        /// 获取挂号信息
        /// </summary>
        /// <param name="ID">编码 类型：0 住院号 1 门诊号band 2 登记ID  4费用ID</param>
        /// <param name="type">类型：0 住院号 1 门诊号band 2 登记ID  4费用ID</param>
        /// <param name="searchType"> 查询类型： 获取生效且未作废的费用明细，传0；获取生效且有效的费用明细，传非0</param>
        /// <param name="dtResult">数据</param>
        /// <returns></returns>
        public long m_lngGetChargeInfoByID(string ID, int type, int searchType, out System.Data.DataTable dtResult)
        {
            // Starts at -1 rather than the 0 used elsewhere. If proxy creation or the call throws,
            // -1 is returned; a completed call returns whatever status the service gave.
            long lngRes = -1;

            Inf_InsRENNERO_Query objLVO = null;
            // The out table starts as an empty DataTable, not null, so if the factory throws the
            // caller gets this empty table.
            dtResult = new System.Data.DataTable();
            try
            {
                // This uses the insurance Query service but, like the HIS calls, adds
                // objPrincipal.
                objLVO = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Query>();
                // ID is always passed as a string and is read according to type, so the same text
                // can name a different record for each type. objPrincipal and the hjalriria ID
                // come before the out table.
                lngRes = objLVO.m_lngGetChargeInfoByID(objPrincipal, ID, type, searchType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);

            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // This catch logs the whole exception object through the LogError overload that
                // takes an Exception, not just its message.
                objLog.LogError(ex);
                return lngRes;
            }
            finally
            {
                if (objLVO != null)
                {
                    objLVO = null;
                }
            }
            // The service status is returned as is; only the exception path is fixed at -1.
            return lngRes;
        }
       

        /// <summary>
        /// 保存临时表中的发送标志
        /// </summary>
        /// <param name="p_strRegisterId">登记编号</param>
        /// <param name="p_lstPChargeId">费用编号列表</param>
        /// <param name="p_intSendFlag">发送标志,1为未发送,5为发送中,9为已发送.</param>
        /// <returns></returns>
        public long m_lngUpdatePChargeSendflag(string p_strRegisterId, List<string> p_lstPChargeId, int p_intSendFlag)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Update objUpdate = null;
            try
            {
                objUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // The list of charge IDs is sent as one batch with a single flag: IDs A and B with
                // 5 mark both as sending, and a later call with 9 marks both as sent. An empty or
                // null list is forwarded without a check.
                lngRes = objUpdate.m_lngUpdatePChargeSendflag(p_strRegisterId, p_lstPChargeId, p_intSendFlag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The log text names the exact service method, so these entries can be told apart
                // from the injury-flag update below.
                objLog.LogError("连接中间件Inf_InsRENNERO_Update.m_lngUpdatePChargeSendflag操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objUpdate != null)
                {
                    objUpdate = null;
                }
            }

            // One status covers the whole batch; no per-ID result reaches the caller.
            return lngRes;
        }

        /// <summary>
        /// 取得明细处方ID
        /// </summary>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbOrder"></param>
        /// <returns>方法执行状态：无异常—0   有异常—大于0</returns>
        public long m_lngGetOrderPenoByRegID(string p_strRegID, out System.Data.DataTable p_dtbOrder)
        {
            // Unlike the other methods, this one has no try block. A failure creating the proxy or
            // in the call reaches the caller as an exception and is not logged here.
            Inf_clsHISZYNoTransation_Svc objBLL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
            // Forwarding the out table directly satisfies C#'s definite-assignment rule without
            // setting it to null first.
            return objBLL.m_lngGetOrderPenoByRegID(objPrincipal, p_strRegID, out p_dtbOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 保存临时表中的工伤发送标志
        /// </summary>
        /// <param name="p_strRegisterId">登记编号</param>
        /// <param name="p_lstPChargeId">费用编号列表</param>
        /// <param name="p_intSendFlag">工伤发送标志,1为未发送,5为发送中,9为已发送.</param>
        /// <returns></returns>
        public long m_lngUpdateInjuriesflag(string p_strRegisterId, List<string> p_lstPChargeId, string p_intSendFlag)
        {
            long lngRes = 0;
            Inf_InsRENNERO_Update objUpdate = null;
            try
            {
                objUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_InsRENNERO_Update>();
                // Mirrors m_lngUpdatePChargeSendflag with the same registration ID and charge
                // list. Here the flag is a string, e.g. "9" rather than 9, and goes to the
                // service's separate m_lngUpdateInjuriesflag method.
                lngRes = objUpdate.m_lngUpdateInjuriesflag(p_strRegisterId, p_lstPChargeId, p_intSendFlag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_InsRENNERO_Update.m_lngUpdateInjuriesflag操作异常，" + ex.Message);
                return lngRes;
            }
            finally
            {
                if (objUpdate != null)
                {
                    objUpdate = null;
                }
            }

            // As in m_lngUpdatePChargeSendflag, one status covers the whole charge list.
            return lngRes;
        }
    }        
}
