/*
 * Forwards inpatient charging requests from the client to remote service interfaces, covering
 * lookups, settlement, refunds, day accounts, discounts, drug returns, bed and material fees, and
 * insurance data. Most methods get a new proxy from clsServiceProxyFactory, pass the inherited
 * objPrincipal and the hjalriria ID held in clsGlobalValueTool, and return the service's result
 * and out values unchanged. Many catch exceptions, log e.Message through clsLogText and return
 * defaults (0, -1, false, "" or null outputs). The rest let exceptions reach the caller. Several
 * insurance methods call clsZyYB or clsGZZY directly instead. The class declares no fields, so its
 * methods impose no call order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Charge.Svc;
using jalmeDor.Ipd.Base.Svc;
using clsGTCharge_VO = jalmeDor.Ins.ValueObject.clsGTCharge_VO;
using clsYBCharge_VO = jalmeDor.Ins.ValueObject.clsYBCharge_VO;
using clsBihInvoiceCat_VO = jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO;
using Inf_clsCommonQuery = jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery;
using Inf_clsAutoCharge = jalmeDor.Ipd.Bed.Svc.Inf_clsAutoCharge;


namespace jalmeDor.Ipd.Charge.Assist
{
    using jalmeDor.Base.Global.Info;

    /// <summary>
    /// 定义收费组件领域控制器
    /// </summary>
    public class clsDcl_Charge : clsDomainController_Base
    {
        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsDcl_Charge()
        {
        }

        #endregion
        #region 获取缺省的收费小项列表
        /// <summary>
        /// 获取缺省的收费小项列表
        /// </summary>
        public long m_lngGetDefChargeCat(string Scope, string Status, out DataTable dt)
        {
            // The out table is cleared before the try because the catch below swallows the
            // exception and the method then returns normally. C# requires every out parameter to
            // be definitely assigned on that path, so without this line the method would not
            // compile. A caller that gets 0 back can test dt for null to see that no table
            // arrived.
            dt = null;
            // Result stays 0 unless the proxy call returns. The catch does not rethrow, so 0 is
            // what a connection or service failure produces. The return value alone cannot
            // separate that case from a service that itself answered 0.
            long Result = 0;

            // Declared outside the try so that the finally block can reach it. It holds the proxy
            // only for the length of this one call.
            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                // A fresh proxy is requested on every call and never stored in a field, so no
                // proxy is shared between methods of this class or between calls. If the factory
                // itself throws, control goes straight to the catch with Result still 0 and dt
                // still null.
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // Every call passes the current principal and reads the hjalriria ID from the
                // global hjalriria object at call time. The query is therefore scoped to whichever
                // hjalriria is current at that moment.
                Result = Svc.m_lngGetDefChargeCat(objPrincipal, Scope, Status, out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);                
            }
            catch(Exception e)
            {
                // A new logger object is built for each failure. The entry carries only e.Message,
                // so the exception type and stack trace are not recorded anywhere by this method.
                clsLogText objLogInfo = new clsLogText();
                // The message prefix names the service interface. That prefix is the only thing
                // that tells log entries from the many near-identical wrappers in this class
                // apart, so it must stay in step if the call is moved to another interface.
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                // Dropping the local reference does not change the outcome. The proxy is not
                // closed or disposed here, and the variable leaves scope when the method returns.
                Svc = null;
            }
            // On success this is the service's own code. After a logged failure it is the 0 set
            // above, and dt is still the null set at the top.
            return Result;
        }
        #endregion

        #region 获取收费信息

        #region 获取支付方式信息
        /// <summary>
        /// 获取支付方式信息
        /// </summary>
        /// <returns></returns>
        public long m_lngGetPayTypeInfo(out DataTable dt)
        {
            // Cleared for the out-parameter rule, as in m_lngGetDefChargeCat. A caller that
            // receives 0 will find dt null.
            dt = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                // Pay types come from Inf_clsCommonQuery, not from Inf_clsHISZYNoTransation_Svc.
                // The two interfaces are obtained separately, and neither proxy is reused by any
                // other method.
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
 
                // Usual argument pattern for this class: principal first, method-specific values
                // next, hjalriria ID last. The few methods that depart from it are marked where
                // they occur.
                Result = Svc.m_lngGetPayTypeInfo(
                    this.objPrincipal,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                // The prefix names iCare.Ipd.Charge.Svc.Inf_clsCommonQuery, which differs from the
                // interface type written in this file. Searching logs needs that exact text.
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // The service's code on success, 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 获取收费员
        /// <summary>
        /// This is the first of three m_lngGetEmployee overloads. This one returns the employee
        /// list as a DataTable, the next one as a dictionary, and the third looks up one employee
        /// by code. All three go to Inf_clsHISZYNoTransation_Svc, and only the argument types
        /// decide which overload a call site binds to.
        /// </summary>
        public long m_lngGetEmployee(out DataTable dt)
        {
            // Null after a failure. The service, not this method, decides which columns the table
            // has.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // The service-side overload is chosen by the out DataTable argument type. Changing
                // it to another type would bind to a different service method.
                Result = Svc.m_lngGetEmployee(
                    this.objPrincipal,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            return Result;
        }

        /// <summary>
        /// Dictionary form of the employee list. What the keys and values hold is decided by the
        /// service; this method only forwards the dictionary it receives.
        /// </summary>
        public long m_lngGetEmployee(out Dictionary<string, string> m_DicEmployee)
        {
            // Null, not an empty dictionary, after a failure. Callers that enumerate the result
            // must check for null first.
            m_DicEmployee = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // Same call as the DataTable overload except for the out argument type, which
                // selects the dictionary variant on the service.
                Result = Svc.m_lngGetEmployee(
                    this.objPrincipal,
                    out m_DicEmployee, 
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            return Result;
        }
        /// <summary>
        /// 获取收费员
        /// </summary>
        /// <param name="EmpCode"></param>
        /// <param name="EmpID"></param>
        /// <param name="EmpName"></param>
        /// <returns></returns>
        public long m_lngGetEmployee(string EmpCode, out string EmpID, out string EmpName)
        {
            // Unlike the two list overloads, this one has no try/catch. A failure in the factory
            // or in the call propagates to the caller, nothing is logged, and EmpID and EmpName
            // receive nothing.
            Inf_clsHISZYNoTransation_Svc Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

            // EmpID and EmpName are exactly what the service writes. This method does not check
            // them for null or empty when EmpCode matches no one.
            long Result = Svc.m_lngGetEmployee(
                this.objPrincipal,
                EmpCode,
                out EmpID,
                out EmpName,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Returned untouched. No default is substituted on this path.
            return Result;
        }

        public long m_lngGetEmpRole(string EmpID, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            // Lowercase result plays the same part as Result in the other methods: it stays 0 if
            // the call throws.
            long result = 0;
            //获取角色
            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // EmpID is forwarded without a null or empty check. Whatever role rows the service
                // finds for it come back in dt.
                result = Svc.m_lngGetEmpRole(
                    this.objPrincipal,
                    EmpID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure, with dt still null.
            return result;
        }
        #endregion

        #region 查询病区、科室

        /// <summary>
        /// 查询病区、科室
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        public long m_lngGetDeptArea(out DataTable dt, int Flag)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                // Flag sits between the out table and the hjalriria ID, matching the service
                // overload. Flag is passed through unchanged; which departments or areas each
                // value selects is decided by the service.
                Result = Svc.m_lngGetDeptArea(
                    this.objPrincipal,
                    out dt, 
                    Flag, 
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            return Result;
        }

        /// <summary>
        /// Dictionary form of the same lookup. Flag again follows the out argument, so the two
        /// overloads differ only in the out type.
        /// </summary>
        public long m_lngGetDeptArea(out Dictionary<string, string> m_DicDeptArea, int Flag)
        {
            // Null, not an empty dictionary, after a failure.
            m_DicDeptArea = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();


                // The service overload here is chosen by the out Dictionary argument.
                Result = Svc.m_lngGetDeptArea(
                    this.objPrincipal, 
                    out m_DicDeptArea,
                    Flag, 
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        #endregion

        #region 查询患者基本信息

        /// <summary>
        /// 查询患者基本信息
        /// </summary>
        /// <param name="no"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetPatientinfoByNO(string no, out DataTable dt, int flag, int type)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                // flag and type travel side by side as two ints. Swapping them at a call site
                // still compiles but sends the service different values. The patient number no is
                // forwarded as given.
                Result = Svc.m_lngGetPatientinfoByNO(
                    this.objPrincipal,
                    no, 
                    out dt, 
                    flag,
                    type,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            return Result;
        }
        #region 查询床号

        /// <summary>
        /// 查询床号
        /// </summary>
        /// <param name="regid"></param>
        /// <returns></returns>
        public long m_lngGetDedNo(string no, ref string p_strBedNo)
        {
            // No out argument needs clearing here, because p_strBedNo is ref. The caller's value
            // is sent to the service and is not reset by this method if the call fails.
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                // The ref argument lets the service both read the incoming bed number and replace
                // it. On success the caller sees the service's value.
                Result = Svc.m_lngGetDedNo(this.objPrincipal, no, ref p_strBedNo,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询可用日结账单
        /// <summary>
        /// 查询日结账单
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public long m_lngGetPatientDayaccountsByRegID(string RegID, out DataTable dt)
        {
            // This forwarder is a single expression with no try/catch. A proxy or service
            // exception reaches the caller, no log entry is written, and dt receives nothing.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetPatientDayaccountsByRegID(
                this.objPrincipal,
                RegID,
                out dt,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 查询收费项目小项目录
        /// <summary>
        /// 查询收费项目小项目录
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetChargeItemCat(int flag, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // This overload sends flag first and then the out table. The dictionary overload
                // below lists its parameters the other way round but calls the service in the same
                // order.
                result = Svc.m_lngGetChargeItemCat(
                    this.objPrincipal,
                    flag,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    );
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            return result;
        }

        /// <summary>
        /// Dictionary overload. Its own parameter order is (out dictionary, Flag), yet the service
        /// receives Flag before the out argument. Callers must follow this method's order, not the
        /// service's.
        /// </summary>
        public long m_lngGetChargeItemCat(out Dictionary<string, string> m_DicItemCat, int Flag)
        {
            // Null after a failure.
            m_DicItemCat = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // The out Dictionary argument picks the dictionary variant of
                // m_lngGetChargeItemCat on the service.
                Result = Svc.m_lngGetChargeItemCat(
                    this.objPrincipal,
                    Flag,
                    out m_DicItemCat,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            return Result;
        }
        #endregion

        #region 查询患者收费记录
        /// <summary>
        /// 查询患者收费记录
        /// </summary>
        /// <param name="p_intFlag">0查询未审核的费用，1查询已审核费用</param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool m_blnCheckChargeItemStatus(string RegID, int status)
        {
            // Starts false, so a connection failure reads as false to the caller. From the return
            // value alone that cannot be told apart from a negative answer by the service.
            bool result = false;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // status is forwarded without any range check here. RegID is not checked for null
                // either.
                result = Svc.m_blnCheckChargeItemStatus(
                    this.objPrincipal,
                    RegID,
                    status,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    );
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // false after a logged failure. Otherwise this is the service's answer.
            return result;
        }
        #endregion

 

        #region 获取费用记录

        /// <summary>
        /// 查询患者收费记录
        /// </summary>
        /// <param name="p_intFlag">0查询未审核的费用，1查询已审核费用</param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetChargeItemFee(string RegID, int status, out DataTable dt)
        {
            // Null after a failure. RegID and status go to the service in that order, ahead of the
            // out table.
            dt = null;
            long result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                result = Svc.m_lngGetChargeItemFee(
                    this.objPrincipal,
                    RegID,
                    status,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return result;
        }
        #endregion

        #region 检查发票号是否已被使用

        /// <summary>
        /// Asks the service whether CurrNo is already in use. There is no try/catch, so a failure
        /// propagates instead of being reported as false. A false result here can therefore only
        /// come from the service.
        /// </summary>
        public bool m_blnCheckInvoiceNo(string CurrNo)
        {
            // A fresh Inf_clsHISZYNoTransation_Svc proxy is created, outside any try.
            Inf_clsHISZYNoTransation_Svc Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

            bool result = Svc.m_blnCheckInvoiceNo(
                this.objPrincipal,
                CurrNo,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                );

            // true or false exactly as the service answered.
            return result;
        }
        #endregion

        #region 获取最后诊断费用发生日期

        /// <summary>
        /// 获取最后诊断费用发生日期
        /// </summary>
        /// <param name="RegID">登记号</param>
        /// <param name="FinallyDate">最后诊断费用发生日期</param>
        /// <returns></returns>
        public long m_lngGetFinallyDiagFeeDateByRegID(string RegID, out string FinallyDate)
        {
            // The date comes back as a string, not a DateTime, so any parsing is up to the caller.
            // It is null after a failure, and its format is whatever the service produces.
            FinallyDate = null;
            long result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // RegID is forwarded without a null check.
                result = Svc.m_lngGetFinallyDiagFeeDateByRegID(
                    this.objPrincipal,
                    RegID,
                    out FinallyDate,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return result;
        }
        #endregion

        #region 获取最后护理收费日期
        /// <summary>
        /// 获取最后护理收费日期
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="PrepDate"></param>
        /// <returns></returns>
        public long m_lngGetPrepLHDateByRegID(string RegID, out string PrepDate)
        {
            // Same shape as the diagnosis-date lookup above: the date is a string and is null
            // after a failure.
            PrepDate = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // Served by Inf_clsHISZYNoTransation_Svc, like the diagnosis-date lookup.
                Result = Svc.m_lngGetPrepLHDateByRegID(
                    this.objPrincipal,
                    RegID,
                    out PrepDate,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #endregion

        #region 划价功能类接口
        /// <summary>
        /// 保存划价信息
        /// </summary>
        #region 保存划价信息
        /// <summary>
        /// 保存划价信息
        /// </summary>
        /// <param name="dtSource"></param>
        /// <param name="DayChrgType"></param>
        /// <param name="DayAccountsArr"></param>
        /// <param name="Charge_VO"></param>
        /// <param name="ChargeCatArr"></param>
        /// <param name="Invoice_VO"></param>
        /// <param name="InvoCatArr"></param>
        /// <param name="PaymentArr"></param>
        /// <param name="PrePayDeal"></param>
        /// <param name="PrePayIDArr"></param>
        /// <param name="ChargeType"></param>
        /// <param name="Confirm_VO"></param>
        /// <param name="PrePay_VO"></param>
        /// <param name="p_blnPrePayFlag"></param>
        /// <param name="ChargeNo"></param>
        /// <param name="p_strPrePayID"></param>
        /// <returns></returns>
        public long m_lngReckoning(DataTable dtSource,
            int DayChrgType, ArrayList DayAccountsArr,
            clsBihCharge_VO Charge_VO, ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO, List<clsBihInvoiceCat_VO> InvoCatArr,
            ArrayList PaymentArr, int PrePayDeal, ArrayList PrePayIDArr,
            int ChargeType, clsBihConfirm_VO Confirm_VO,
            clsBihPrePay_VO PrePay_VO, bool p_blnPrePayFlag,
            out string ChargeNo, out string p_strPrePayID)
        {
            // Main settlement call with no try/catch: exceptions from the proxy or service
            // propagate, and ChargeNo and p_strPrePayID are set only by the service. Both the
            // hjalriria enum and the hjalriria ID string are passed, with the enum first, so both
            // must stay in this order to match the service signature.
            Inf_clsCharge ServiceInstance = clsServiceProxyFactory.Create<Inf_clsCharge>();
            // The argument list mirrors this method's own parameters one for one. A new parameter
            // must be inserted at the same position on both sides. Several adjacent ints
            // (DayChrgType, then PrePayDeal and ChargeType further on) would still compile if
            // misplaced.
            return ServiceInstance.m_lngReckoning(
                this.objPrincipal,
                dtSource,
                DayChrgType,
                DayAccountsArr,
                Charge_VO,
                ChargeCatArr,
                Invoice_VO,
                InvoCatArr,
                PaymentArr,
                PrePayDeal,
                PrePayIDArr,
                ChargeType,
                Confirm_VO,
                PrePay_VO,
                p_blnPrePayFlag,
                out ChargeNo,
                out p_strPrePayID,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        #region 退费
        /// <summary>
        /// 退费
        /// </summary>
        /// <param name="ChargeNo"></param>
        /// <param name="EmpID"></param>
        /// <returns></returns>
        public long m_lngRefundment(string ChargeNo, string Invono,string EmpID, int ChargeType,int PayMode,int p_intType)
        {
            // 0 after a failure. There is no out value, so the caller learns the outcome only from
            // this code.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // ChargeType, PayMode and p_intType are three ints in a row. Because their types
                // match, swapping any two compiles but sends the service different values.
                // ChargeNo, Invono and EmpID are likewise three adjacent strings.
                Result = Svc.m_lngRefundment(
                    this.objPrincipal,
                    ChargeNo,
                    Invono,
                    EmpID,
                    ChargeType,
                    PayMode, 
                    p_intType,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        #endregion

        #region 通过收费单号查询发票
        /// <summary>
        /// 通过收费单号查询发票
        /// </summary>
        /// <param name="ChargeNo"></param>
        /// <param name="dtMain"></param>
        /// <param name="dtDet"></param>
        /// <param name="dtPrepay"></param>
        /// <param name="dtPayMode"></param>
        /// <param name="dtItemDate"></param>
        /// <returns></returns>
        public long m_lngGetInvoiceByChargeNo(string ChargeNo,
            out DataTable dtMain, out DataTable dtDet, out DataTable dtPrepay,
            out DataTable dtPayMode, out DataTable dtItemDate)
        {
            // All five out tables are cleared before the try so that each is definitely assigned
            // on the failure path. A caller that gets 0 sees all five as null.
            dtDet = null;
            dtItemDate = null;
            dtPayMode = null;
            dtPrepay = null;
            dtMain = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // The tables come back in the order main, detail, prepay, pay mode, item date.
                // That order matches this method's own parameters. A separate one-table overload
                // with the same name appears further down.
                Result = Svc.m_lngGetInvoiceByChargeNo(this.objPrincipal,
                    ChargeNo,
                    out dtMain,
                    out dtDet,
                    out dtPrepay,
                    out dtPayMode,
                    out dtItemDate,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 住院号查询并重印发票
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="Type"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetInvoiceInfoByRegID(string RegID, int Type, out DataTable dt)
        {
            // Null after a failure.
            dt = null;

            long Result = 0;
            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // Forwards to the service method m_lngGetInvoiceByRegID. The wrapper's name
                // differs, which matters when searching for callers of either one. Type is passed
                // unchanged.
                Result = Svc.m_lngGetInvoiceByRegID(this.objPrincipal, RegID, Type, out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        #endregion

        #endregion

        #region 医嘱费用查询
        /// <summary>
        /// 发票计费：门诊
        /// </summary>
        #region 发票计费：门诊（分页）
        /// <summary>
        /// 通过医嘱ID查找记录
        /// </summary>
        /// <param name="ID">医嘱ID</param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngFindChargeItem(string FindStr, string PatType, out DataTable dt)
        {
            // There is no try/catch in this overload. Failures propagate and dt receives nothing.
            // The two-argument overload below catches and logs instead.
            Inf_clsHISZYNoTransation_Svc Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
            // FindStr and PatType are forwarded as given. An empty search string is not filtered
            // out or replaced here.
            return Svc.m_lngFindChargeItem(
                this.objPrincipal,
                FindStr,
                PatType,
                out dt,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 通过医嘱ID查找记录
        /// </summary>
        /// <param name="ItemID">医嘱ID</param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngFindChargeItem(string ItemID, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // This overload looks up a single ItemID with no pattern type. It binds to a
                // different service overload than the one above, chosen by the argument count.
                Result = Svc.m_lngFindChargeItem(
                    this.objPrincipal,
                    ItemID, 
                    out dt, 
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #region 发票计费：住院
        /// <summary>
        /// 根据医嘱记录和收费记录，生成收费记录。主要用于医嘱程序开立医嘱后，除生成医嘱记录外，
        /// 还需同时生成对应的费用记录。
        /// </summary>
        /// <param name="OrderDicArr"></param>
        /// <param name="PatientChargeArr"></param>
        /// <returns></returns>
        public long m_lngGenPatientChargeByDir(ArrayList OrderDicArr,
            ArrayList PatientChargeArr, int Type, ref string OrderID)
        {
            Inf_clsCharge Svc = null;
            // 0 after a failure. OrderID is ref and is not reset here, so the caller's value goes
            // to the service and is not overwritten by this method on failure.
            long Result = 0;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // OrderDicArr and PatientChargeArr are untyped ArrayLists. Their element types are
                // not checked here. Type sits between the lists and the ref OrderID.
                Result = Svc.m_lngGenPatientChargeByDir(
                    this.objPrincipal,
                    OrderDicArr,
                    PatientChargeArr,
                    Type,
                    ref OrderID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #endregion

        #region 费用类接口

        #region 查询费用信息
        /// <summary>
        /// 查询指定项目类型（计划性质）的费用
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="ActiveType"></param>
        /// <param name="Pstatus"></param>
        /// <param name="AreaID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetFeeItemByActiveType(string RegID, int ActiveType,
            string Pstatus, string AreaID, string strExecAreaID, string BeginDate, string EndDate, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // Seven inputs precede the out table: RegID, ActiveType, Pstatus, AreaID,
                // strExecAreaID, BeginDate and EndDate. Six of them are strings, so a misordered
                // call site still compiles. The dates travel as strings with no parsing on this
                // side.
                Result = Svc.m_lngGetFeeItemByActiveType(
                    this.objPrincipal,
                    RegID,
                    ActiveType,
                    Pstatus,
                    AreaID,
                    strExecAreaID,
                    BeginDate,
                    EndDate,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        /// <summary>
        /// 获取补费用费
        /// </summary>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetFeeItemOfSupplement(string p_strRegID, out DataTable p_dtbReulst)
        {
            // No try/catch and no log: failures propagate. This query uses
            // Inf_clsHISZYNoTransation_Svc, while the two _patch variants below use Inf_clsCharge.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetFeeItemOfSupplement(objPrincipal,
                p_strRegID, out p_dtbReulst, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Same inputs as m_lngGetFeeItemOfSupplement but served by Inf_clsCharge. It also has no
        /// try/catch.
        /// </summary>
        public long m_lngGetFeeItemOfSupplement_patch(string p_strRegID, out DataTable p_dtbReulst)
        {
            // The parentheses around objPrincipal have no effect on the call.
            return clsServiceProxyFactory.Create<Inf_clsCharge>().m_lngGetFeeItemOfSupplement_patch
                   ((objPrincipal), p_strRegID, out p_dtbReulst, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Adds an order ID to the register ID before the out table. Exceptions propagate, as in
        /// its two siblings.
        /// </summary>
        public long m_lngGetFeeItemOfSupplement_patchDetail(string p_strRegID, string p_strOrderID, out DataTable p_dtbReulst)
        {
            return clsServiceProxyFactory.Create<Inf_clsCharge>().
                m_lngGetFeeItemOfSupplement_patchDetail(objPrincipal, p_strRegID, p_strOrderID, out p_dtbReulst,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 通过主键查询收费记录
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public long m_lngGetPatientChargeByID(string ID, out DataTable dt)
        {
            // Null after a failure. ID is sent unchanged.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // Served by Inf_clsHISZYNoTransation_Svc with the usual trailing hjalriria ID.
                Result = Svc.m_lngGetPatientChargeByID(
                    this.objPrincipal, 
                    ID, 
                    out dt, 
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 获取项目的执行科室（对于到病区的，还需跟病人当前科室组合，以便确定最后执行科室）。
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="ApplyAreaID"></param>
        /// <param name="ExecAreaName"></param>
        /// <returns>执行科室ID</returns>
        public string m_strGetChargeItemDefaultExecAreaID(string ItemID, string ApplyAreaID, out string ExecAreaName)
        {
            // ExecAreaName is null after a failure.
            ExecAreaName = null;
            // Result is a string in this method. An empty string comes back after a failure, so
            // callers should treat "" as no department rather than as an ID.
            string Result = "";
            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // ApplyAreaID is passed alongside the item ID. Combining them into a final
                // department is left entirely to the service; this method does no combining.
                Result = Svc.m_strGetChargeItemDefaultExecAreaID(
                    this.objPrincipal, 
                    ItemID, 
                    ApplyAreaID, 
                    out ExecAreaName,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // The service's department ID, or "" after a logged failure.
            return Result;
        }

        /// <summary>
        /// 确认提费用
        /// </summary>
        /// <param name="OrderID">确认的医嘱组号</param>
        /// <param name="RegID">登记号</param>
        /// <param name="OperID">操作者id</param>
        /// <param name="Type">计费类型（门诊和住院）</param>
        /// <returns></returns>
        public long m_lngCommitPatchCharge(string OrderID, string RegID, string OperID, int Type,bool p_blnCheckStatus)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // OrderID, RegID and OperID are three adjacent strings, so their order at call
                // sites matters and is not checked. Type and p_blnCheckStatus follow them, then
                // the hjalriria ID.
                Result = Svc.m_lngCommitPatchCharge(
                    this.objPrincipal,
                    OrderID,
                    RegID,
                    OperID,
                    Type,
                    p_blnCheckStatus,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        #endregion

        #region 查询续费必要信息

        #region 自动提取并计费日常医嘱费用   
        /// <summary>
        /// 查询续费必要信息
        /// </summary>
        /// <param name="ExecDate"></param>
        /// <param name="FeeDate"></param>
        /// <param name="RegID"></param>
        /// <param name="ExecType"></param>
        /// <returns></returns>
        public long AutoCharge(string ExecDate, string FeeDate, string OperID, string RegID, int ExecType)
        {
               // Returns 0 without creating a proxy or reading any of its arguments. AutoChargeNew
               // below is the method in this file that reaches the charging service.
               return 0;
        }
        /// <summary>
        /// Charges routine orders through Inf_clsCharge. It first reads two system settings that
        /// are passed on as extra numbers. With no try/catch, a failure in the settings lookup or
        /// in the call propagates.
        /// </summary>
        public long AutoChargeNew(string ExecDate, string FeeDate, string OperID, string RegID, int ExecType, DateTime dt, int intdays)
        {
            // The proxy is created before the settings are read. If the settings lookup throws,
            // the proxy is dropped unused.
            Inf_clsCharge ServiceInstance = clsServiceProxyFactory.Create<Inf_clsCharge>();
            // 0 is what the service receives when a setting is missing or not an integer, because
            // int.TryParse leaves the out value at 0 on failure.
            int intMaxres = 0;
            int intOldres = 0;
            // Setting "1013" becomes intMaxres. int.TryParse gives 0 when the text is null, empty
            // or not a whole number. For example, "15" gives 15, " 7 " gives 7 because surrounding
            // spaces are allowed, and "abc" or "1.5" gives 0.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1013",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intMaxres);
            // Setting "1014" follows the same rule and becomes intOldres. Both settings are looked
            // up on each call with the current hjalriria ID, so a changed value is used on the next
            // call. The two parsed values are positional in the service call, so swapping the
            // variables would quietly swap what the service receives.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1014", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intOldres);
            // After OperID the order is intMaxres, intOldres, RegID, ExecType, dt and intdays.
            // Here dt is a DateTime passed through, not a table, and intdays is forwarded without
            // a range check.
            return ServiceInstance.AutoCharge(
                this.objPrincipal,
                ExecDate,
                FeeDate,
                OperID,
                intMaxres,
                intOldres,
                RegID,
                ExecType,
                dt,
                intdays,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);          
        }
        #region 自动生成持续性医嘱计费记录
        /// <summary>
        /// 自动生成持续性医嘱计费记录
        /// </summary>
        /// <param name="satrtDate">开始计费时间</param>
        /// <param name="endDate">结束计费时间</param>
        /// <param name="operaID">持续医嘱操作者</param>
        /// <param name="chargeID">收费记录ID</param>
        /// <param name="OrderdicArr">医嘱数据集</param>
        /// <param name="regID">登记号</param>
        /// <returns></returns>
        public long AutoChargeContinueItem(string FeeDate, string OperID, string RegID)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsAutoCharge Svc = null;
            try
            {
                // Served by Inf_clsAutoCharge. A using alias at the top of the file takes this
                // interface from the Bed service namespace, not the Charge one.
                Svc = clsServiceProxyFactory.Create<Inf_clsAutoCharge>();
                // FeeDate is a string and is neither parsed nor range-checked here.
                Result = Svc.AutoChargeContinueItem(this.objPrincipal,
                    FeeDate,
                    OperID,
                    RegID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件clsAutoCharge )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #endregion

        #region Dayaccount（查询日结信息，取得日结账单的收费记录）
        /// <summary>
        /// 查询日结信息
        /// </summary>
        /// <returns></returns>
        public long GetDayAccountsInfo(out DataTable dt)
        {
            // Null after a failure. There is no filter input, so the service alone decides which
            // day-account rows come back.
            dt = null;
            long Result = 0;

            Inf_clsAutoCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsAutoCharge>();
                // Same Inf_clsAutoCharge interface as AutoChargeContinueItem.
                Result = Svc.GetDayAccountsInfo(this.objPrincipal, out dt,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件clsAutoCharge )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 取得病人生成的最大日结时间
        /// <summary>
        /// 取得病人生成的最大日结时间
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public string GetDayAccountsMaxDate(string RegID)
        {
            // The maximum date is returned as a string. It is empty after a failure, so callers
            // should treat "" as no date rather than try to parse it.
            string Result = "";

            Inf_clsAutoCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsAutoCharge>();

                // RegID is forwarded without a null check.
                Result = Svc.GetDayAccountsMaxDate(this.objPrincipal, RegID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件clsAutoCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // The service's string, or "" after a logged failure.
            return Result;
        }
        #endregion

        #region 生成日结账单
        /// <summary>
        /// 生成日结账单
        /// </summary>
        /// <param name="DayAccounts_VO"></param>
        /// <param name="FinanceDailyTran"></param>
        /// <returns></returns>
        public long m_lngBuildDayAccounts(clsBihDayAccounts_VO DayAccounts_VO, string EmpID, int ChargeType)
        {
            // No try/catch, unlike m_lngPatchDayAccount below. Any failure while building the day
            // account propagates to the caller.
            Inf_clsCharge ServiceInstance = clsServiceProxyFactory.Create<Inf_clsCharge>();
            // DayAccounts_VO is passed as is, followed by EmpID and ChargeType.
            return ServiceInstance.m_lngBuildDayAccounts(
                this.objPrincipal,
                DayAccounts_VO,
                EmpID,
                ChargeType,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 补录日结账单
        /// <summary>
        /// 补录日结账单
        /// </summary>
        /// <param name="PatientChargeArr">收费记录Arr</param>
        /// <param name="FinanceDailyTran">事务</param>
        /// <param name="DayAccountID">日结账单ID</param>
        /// <returns></returns>
        public long m_lngPatchDayAccount(ArrayList PatientChargeArr, string DayAccountID)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // PatientChargeArr is an untyped ArrayList and DayAccountID is a string. Neither
                // is checked for null or empty here.
                Result = Svc.m_lngPatchDayAccount(
                    this.objPrincipal,
                    PatientChargeArr,
                    DayAccountID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 设置发票小项使用分类
        /// <summary>
        /// 设置发票小项使用分类
        /// </summary>
        /// <param name="ChargeItemCatArr"></param>
        /// <param name="Scope"></param>
        /// <returns></returns>
        public long m_lngSaveInvoiceSet(ArrayList ChargeItemCatArr, string Scope)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // ChargeItemCatArr is sent whole, with Scope after it. Whether the service
                // replaces or adds to a saved set is not decided in this method.
                Result = Svc.m_lngSaveInvoiceSet(
                    this.objPrincipal,
                    ChargeItemCatArr,
                    Scope,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 日记账操作

        #region 日结算
        /// <summary>
        /// 日结算类型(收费合并查询)
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="RecDate"></param>
        /// <param name="RemarkInfo"></param>
        /// <param name="RecType">结算方式</param>
        /// <returns></returns>
        public long m_lngDayReckoningUnion(string EmpID, string RecDate, string RemarkInfo, int RecType)
        {
            // No try/catch, while m_lngDayReckoning and m_lngDayReckoningPre below catch and log.
            // Exceptions from this one reach the caller.
            Inf_clsCharge Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
            // RecType is the only int and comes last before the hjalriria ID. RecDate is a string,
            // not a DateTime.
            return Svc.m_lngDayReckoningUnion(
                this.objPrincipal,
                EmpID,
                RecDate,
                RemarkInfo,
                RecType,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 保存日结信息
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="RecDate"></param>
        /// <param name="RemarkInfo"></param>
        /// <returns></returns>
        public long m_lngDayReckoning(string EmpID, string RecDate, string RemarkInfo)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Takes the same three inputs as m_lngDayReckoningPre and m_lngUpdateDayRecRemark.
                // Only the service method differs, so calling the wrong wrapper compiles without
                // complaint.
                Result = Svc.m_lngDayReckoning(
                    this.objPrincipal,
                    EmpID,
                    RecDate,
                    RemarkInfo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }


        #endregion

        #region 预结算
        /// <summary>
        /// 预结算（用于作为中途结算）
        /// </summary>
        /// <param name="dtMain"></param>
        /// <returns></returns>
        public long m_lngDayReckoningPre(string EmpID, string RecDate, string RemarkInfo)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Same argument list as m_lngDayReckoning. The service method name alone separates
                // the preliminary run from the full one.
                Result = Svc.m_lngDayReckoningPre(
                    this.objPrincipal,
                    EmpID,
                    RecDate,
                    RemarkInfo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        /// <summary>
        /// 查询结账时间
        /// </summary>
        /// <param name="EmpID">收费员id</param>
        /// <param name="BeginDate">查询时间段的起始时间</param>
        /// <param name="EndDate">查询时间段的结束时间</param>
        /// <returns></returns>
        public long m_lngGetDayReckoningTime(string EmpID, string BeginDate, string EndDate, int p_intType,out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // BeginDate and EndDate are strings forwarded unparsed. p_intType sits between
                // them and the out table.
                Result = Svc.m_lngGetDayReckoningTime(
                    this.objPrincipal,
                    EmpID,
                    BeginDate,
                    EndDate,
                    p_intType,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 保存结账备注信息
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="RecDate"></param>
        /// <param name="RemarkInfo"></param>
        /// <returns></returns>
        public long m_lngUpdateDayRecRemark(string EmpID, string RecDate, string RemarkInfo)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // The remark is sent as given. EmpID and RecDate select what it is attached to on
                // the service side.
                Result = Svc.m_lngUpdateDayRecRemark(
                    this.objPrincipal,
                    EmpID,
                    RecDate,
                    RemarkInfo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 医保中心发送医保数据方法
        #region 发送数据
        #region 武汉医保
        /// <summary>
        /// 发送医保数据
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="objYBArr"></param>
        /// <returns></returns>
        public long m_lngSendybdata(String DSN, ArrayList objYBArr)
        {
            // clsZyYB is created locally and called directly, not through clsServiceProxyFactory.
            // No principal or hjalriria ID is passed, nothing is logged, and any exception reaches
            // the caller.
            clsZyYB objZyYB = new clsZyYB();
            // The return value comes straight from clsZyYB. DSN and objYBArr are passed without
            // checks.
            return objZyYB.m_lngSendybdata(DSN, objYBArr);
        }

        /// <summary>
        /// 发送医保数据
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="objYBArr"></param>
        /// <returns></returns>
        public long m_lngSendybdata_jm(String DSN, ArrayList objYBArr)
        {
            // The _jm variant uses the same inputs and the same local clsZyYB construction but
            // calls a different clsZyYB method. It passes no principal or hjalriria ID and has no
            // catch.
            clsZyYB objZyYB = new clsZyYB();
            // Exceptions from clsZyYB propagate unchanged.
            return objZyYB.m_lngSendybdata_jm(DSN, objYBArr);
        }

        /// <summary>
        /// 查询医保发送情况
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="Hospcode"></param>
        /// <param name="ZYNo"></param>
        /// <param name="ZYSno"></param>
        /// <returns></returns>
        public bool m_blnCheckSendRes(string DSN,string Hospcode,string ZYNo,string ZYSno)
        {
            // Returns clsZyYB's bool directly. An exception inside it is not turned into false
            // here.
            clsZyYB objZyYB = new clsZyYB();
            return objZyYB.m_blnCheckSendRes(DSN,Hospcode,ZYNo,ZYSno);
        }

        /// <summary>
        /// 查询医保发送情况
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="Hospcode"></param>
        /// <param name="ZYNo"></param>
        /// <param name="ZYSno"></param>
        /// <returns></returns>
        public bool m_blnCheckSendRes_jm(string DSN, string Hospcode, string ZYNo, string ZYSno)
        {
            // _jm counterpart of m_blnCheckSendRes, with identical parameters and the same direct
            // call.
            clsZyYB objZyYB = new clsZyYB();
            return objZyYB.m_blnCheckSendRes_jm(DSN, Hospcode, ZYNo, ZYSno);
        }
        #endregion

        #region 锦门医保

        /// <summary>
        /// 删除医保发送数据
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="ZYNo"></param>
        /// <param name="ZYSno"></param>
        /// <returns></returns>
        public long m_lngDelybdata(string DSN,string ZYNo,string ZYSno)
        {
            // Deletes sent insurance data through a new clsZyYB. No principal or logging is added,
            // and exceptions propagate.
            clsZyYB objZyYB = new clsZyYB();
            return objZyYB.m_lngDelybdata(DSN,ZYNo,ZYSno);
        }

        /// <summary>
        /// 删除医保发送数据
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="ZYNo"></param>
        /// <param name="ZYSno"></param>
        /// <returns></returns>
        public long m_lngDelybdata_jm(string DSN,string ZYNo,string ZYSno)
        {
            // _jm counterpart of m_lngDelybdata.
            clsZyYB objZyYB = new clsZyYB();
            return objZyYB.m_lngDelybdata_jm(DSN,ZYNo,ZYSno);
        }

        /// <summary>
        /// 查询医保结算明细
        /// </summary>
        /// <param name="DSN">数据源</param>
        /// <param name="Hospcode">医院代码</param>
        /// <param name="ZYNo">住院号</param>
        /// <param name="ZYSno">住院次数</param>
        /// <param name="dtRecord">ds_yblog_jsmx数据集</param>
        /// <param name="YbType">医保明细来源（0He 本地、1 中心）</param>
        /// <returns></returns>
        public long m_lngGetybjsmx(string DSN, string Hospcode, string ZYNo, string ZYSno, out DataTable dtRecord, out int YbType)
        {
            // dtRecord and YbType are both set by clsZyYB. This method adds nothing and gives them
            // no default.
            clsZyYB objZyYB = new clsZyYB();
            return objZyYB.m_lngGetybjsmx(DSN, Hospcode, ZYNo, ZYSno, out dtRecord,out YbType);
        }

        /// <summary>
        /// 查询医保结算明细
        /// </summary>
        /// <param name="DSN">数据源</param>
        /// <param name="Hospcode">医院代码</param>
        /// <param name="ZYNo">住院号</param>
        /// <param name="ZYSno">住院次数</param>
        /// <param name="dtRecord">ds_yblog_jsmx数据集</param>
        /// <param name="YbType">医保明细来源（0He 本地、1 中心）</param>
        /// <returns></returns>
        public long m_lngGetybjsmx_jm(string DSN, string Hospcode, string ZYNo, string ZYSno,out DataTable dtRecord,out int YbType)
        {
            // _jm counterpart of m_lngGetybjsmx. A fresh clsZyYB instance is made for this call,
            // as in every method of this group.
            clsZyYB objZyYB = new clsZyYB();
            return objZyYB.m_lngGetybjsmx_jm(DSN, Hospcode, ZYNo, ZYSno, out dtRecord, out YbType);
        }
        #endregion

        #region 患者入出院登记上传

        /// <summary>
        /// 发送医保数据
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_objYBChargeVo"></param>
        /// <returns></returns>
		public long m_lngReceiveData(string p_strDSN, string p_strJYDJH, out clsYBCharge_VO p_objYBChargeVo)
        {
            // clsGZZY is created locally, so this bypasses the service proxy, the principal and
            // the hjalriria ID. The out VO is set only by clsGZZY.
            clsGZZY InstanceYB = new clsGZZY();
            return InstanceYB.m_lngReceiveData(p_strDSN,p_strJYDJH, out p_objYBChargeVo);
        }

        /// <summary>
        /// 预算医保发送数据
        /// </summary>
        /// <param name="p_strDSN">数据源</param>
        /// <param name="HospCode">医院编码</param>
        /// <param name="RegID">登记号</param>
        /// <param name="p_intMode">0发送数据，1查询数据</param>
        /// <returns></returns>
        public long m_lngBudgetSendData(string HospCode, string RegID, int Mode)
        {
            // HospCode from the caller and the global hjalriria ID are sent as two separate
            // arguments. Changing one does not change the other.
            long Result = 0;

            // Unlike the clsZyYB methods above, this insurance call goes through the proxy factory
            // and Inf_clsCharge.
            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Mode is forwarded unchanged; the values it may take are decided by the service.
                // RegID follows HospCode.
                Result = Svc.m_lngBudgetSendData(
                    this.objPrincipal,
                    HospCode,
                    RegID,
                    Mode,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 查询预算数据
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="dtMain"></param>
        /// <param name="dtDet"></param>
        /// <returns></returns>
        public long m_lngBudgetGetData(string RegID, out DataTable dtMain, out DataTable dtDet)
        {
            // Both tables are cleared before the try. A caller that gets 0 sees both as null.
            dtDet = null;
            dtMain = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // The main table comes first and the detail table second, matching this method's
                // own parameter order.
                Result = Svc.m_lngBudgetGetData(
                    this.objPrincipal,
                    RegID,
                    out dtMain,
                    out dtDet,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        #endregion
        #endregion
        #region 查询医保目录数据
        /// <summary>
        /// 查询医保明细目录（ybItem表）数据集
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetItemCodeDate(string p_strDSN, out Dictionary<string, string> p_DicnyItem)
        {
            // Uses a local clsGZZY instead of a proxy, like m_lngReceiveData. There is no
            // principal, no hjalriria ID and no catch.
            clsGZZY InstanceYB = new clsGZZY();

            // The dictionary is produced entirely by clsGZZY and comes back without a default.
            return InstanceYB.m_lngGetItemCodeDate(p_strDSN, out p_DicnyItem);
        }
        #endregion

        #region 医保数据生成和上传
        #region 门诊医保使用
        /// <summary>
        /// 查询账单医保数据
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="Hospcode"></param>
        /// <param name="ZYNo"></param>
        /// <param name="ZYSno"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngDownloadYBData(string DSN, string Hospcode, string ZYNo, string ZYSno, out DataTable dt)
        {
            // Five-argument overload backed by a local clsZyYB. The one-argument overload below
            // has the same name but sends a table to Inf_clsCharge through the proxy. The argument
            // list alone decides which path runs.
            clsZyYB InstanceYB = new clsZyYB();
            // dt comes out of clsZyYB, and no default is set here.
            return InstanceYB.m_lngDownloadYBData(DSN, Hospcode, ZYNo, ZYSno, out dt);
        }


        /// <summary>
        /// 查询账单医保数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngDownloadYBData(DataTable dt)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // dt is an input here, not an out argument: the caller's table is sent to the
                // service.
                Result = Svc.m_lngDownloadYBData(
                    this.objPrincipal,
                    dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 删除医保数据
        /// </summary>
        /// <param name="Zyh"></param>
        /// <param name="Zycs"></param>
        /// <returns></returns>
        public long m_lngDelDownloadYBData(string Zyh, int Zycs)
        {
            Inf_clsCharge Svc = null;
            // 0 after a failure. Zyh and Zycs are forwarded unchecked.
            long Result = 0;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Served by Inf_clsCharge, unlike the clsGZZY-based m_lngDeleteYbData below.
                Result = Svc.m_lngDelDownloadYBData(
                    this.objPrincipal,
                    Zyh,
                    Zycs,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }


        /// <summary>
        /// 删除医保数据
        /// </summary>
        /// <returns></returns>
        public long m_lngDeleteYbData(string p_strDSN, string p_strJYDJH)
        {
            // Another local clsGZZY call: no proxy, principal, hjalriria ID or catch.
            clsGZZY InstanceYB = new clsGZZY();
            // p_strJYDJH follows the DSN, in the same order as m_lngReceiveData.
            return InstanceYB.m_lngDeleteYbData(p_strDSN,p_strJYDJH);
        }
        #endregion
        #region 门诊、住院医保使用（查询账单医保数据）

        /// <summary>
        /// 查询账单医保数据
        /// </summary>
        /// <param name="Zyh"></param>
        /// <param name="Zycs"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetDownloadYBData(string Zyh, int Zycs, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Takes the same Zyh and Zycs pair as m_lngDelDownloadYBData.
                Result = Svc.m_lngGetDownloadYBData(
                    this.objPrincipal,
                    Zyh,
                    Zycs,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion
        #region 查询缺省医保目录类型
        /// <summary>
        /// 查询缺省医保目录类型
        /// </summary>
        /// <param name="p_strCityCode"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetYbDefCategory(string p_strCityCode, out DataTable p_dtbReulst)
        {
            // No try/catch. p_strCityCode is forwarded as given and the table is set only by the
            // service.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetYbDefCategory(
                this.objPrincipal,
                p_strCityCode,
                out p_dtbReulst,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region 查询排药审核信息
        /// <summary>
        /// 查询医嘱信息（查询药品是否停止、药品是否确定分配药库与否；后续查询退费审核信息）
        /// </summary>
        /// <param name="ID">医嘱ID</param>
        /// <param name="dt">DataTable</param>
        /// <returns></returns>
        public long m_lngFindOrderByID(string ID, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                // Served by Inf_clsCommonQuery. m_lngFindOrderByOrderdicID below has the same
                // shape but calls a different service method.
                Result = Svc.m_lngFindOrderByID(
                    this.objPrincipal,
                    ID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }


        /// <summary>
        /// 查询医嘱信息
        /// </summary>
        /// <param name="ID">医嘱表ID</param>
        /// <param name="dt">返回数据集</param>
        /// <returns></returns>
        public long m_lngFindOrderByOrderdicID(string ID, out DataTable dt)
        {
            // Null after a failure. The parameter types match m_lngFindOrderByID, so passing the
            // wrong kind of ID to either method still compiles.
            dt = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                Result = Svc.m_lngFindOrderByOrderdicID(
                    this.objPrincipal,
                    ID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 查询药品信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="dt">返回数据集</param>
        /// <returns></returns>
        public long m_getMedicineInfo(string ID, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                // ID is forwarded without checks. The columns of the table are set by the service.
                Result = Svc.m_getMedicineInfo(
                    this.objPrincipal,
                    ID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

      
        #endregion
        #region 查询门诊医嘱患者的基本信息
        /// <summary>
        /// 查询门诊医嘱患者的基本信息
        /// </summary>
        /// <param name="OrderID"></param>
        /// <param name="dtRecord"></param>
        /// <returns></returns>
        public long m_lngGetBasicInfo(string Registerid, out DataTable dtRecord)
        {
            // dtRecord is null after a failure. Registerid is forwarded unchecked.
            dtRecord = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                Result = Svc.m_lngGetBasicInfo(
                    this.objPrincipal,
                    Registerid,
                    out dtRecord,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询药品相关信息

        #region 查询药品用法类型
        /// <summary>
        /// 查询药品用法
        /// </summary>
        /// <param name="p_strFindString"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetUsageType(string p_strFindString, out clsBSEUsageType[] p_objResultArr)
        {
            // The array is null after a failure, not empty. Callers reading Length must check for
            // null first.
            p_objResultArr = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                // p_strFindString is passed as the filter. An empty string is forwarded without
                // substitution.
                Result = Svc.m_lngGetUsageType(
                    this.objPrincipal,
                    p_strFindString,
                    out p_objResultArr,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 查询药品频次类型
        /// <summary>
        /// 查询药品频次类型
        /// </summary>
        /// <param name="strCode"></param>
        /// <param name="arrFreq"></param>
        /// <returns></returns>
        public long m_lngGetRecipeFreq(string strCode, out clsAIDRecipeFreq[] arrFreq)
        {
            // A null array after a failure.
            arrFreq = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The out keyword and its argument are split across two lines; this does not
                // change the call.
                Result = Svc.m_lngGetRecipeFreq(this.objPrincipal, strCode, out
                    arrFreq, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #region 查询项目信息
        /// <summary>
        /// 查询指定医嘱对应的收费项目数据集
        /// </summary>
        /// <param name="OrderID">医嘱</param>
        /// <param name="dt">项目数据集</param>
        /// <returns></returns>
        public long m_lngGetChargeItemByOrderID(string OrderID, string PayTypeID, out DataTable dt)
        {
            // Null after a failure. PayTypeID is forwarded together with the order ID.
            dt = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                Result = Svc.m_lngGetChargeItemByOrderID(
                    this.objPrincipal,
                    OrderID,
                    PayTypeID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 查询医嘱属性信息
        /// <summary>
        /// 是否折扣医嘱
        /// </summary>
        /// <param name="OrderID">医嘱ID</param>
        /// <param name="Catid">发票小项id</param>
        /// <returns></returns>
        public bool m_blnCheckOrderDiscount(string OrderID, ArrayList InvoCatArr, int SysType,int ItemNums)
        {
            // No try/catch, so exceptions propagate instead of becoming false. A false result
            // always comes from the service.
            Inf_clsCommonQuery Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

            // SysType and ItemNums are two adjacent ints. InvoCatArr is an untyped ArrayList whose
            // contents are not checked here.
            return Svc.m_blnCheckOrderDiscount(
                this.objPrincipal,
                OrderID,
                InvoCatArr,
                SysType,
                ItemNums,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }



        /// <summary>
        /// 查询指定医嘱Lis模块中的医嘱组号以及医嘱的属性、子医嘱属性、住院科室id以及病人科室id
        /// </summary>
        /// <param name="OrderID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetOrderDic(string OrderID, out DataTable dt, bool p_blInhjalriria)
        {
            // p_blInhjalriria goes after the out table, matching the service signature. The table
            // is null on failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // Served by Inf_clsHISZYNoTransation_Svc. m_lngGetmaterial has the same parameter
                // list but goes to Inf_clsMaterial.
                Result = Svc.m_lngGetOrderDic(
                    this.objPrincipal,
                    OrderID,
                    out dt,
                    p_blInhjalriria,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 生成住院医保计费记录
        /// <summary>
        /// 生成住院医保计费记录
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="InsuredSum"></param>
        /// <returns></returns>
        public long m_lngUpdateInsuredSum(string RegID, decimal InsuredSum)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // InsuredSum is a decimal forwarded without rounding or sign checks.
                Result = Svc.m_lngUpdateInsuredSum(
                    this.objPrincipal
                    , RegID
                    , InsuredSum
                    , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 通过登记号清除住院记录的床号
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public long m_lngClearBed(string RegID)
        {
            // No try/catch: a failure to clear the bed propagates instead of returning 0.
            Inf_clsCharge Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

            // RegID is the only input besides the principal and hjalriria ID.
            return Svc.m_lngClearBed(
                this.objPrincipal,
                RegID,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 更新操作者当日发票号
        /// <summary>
        /// 更新操作者当日发票号
        /// </summary>
        /// <param name="OperID">操作者ID</param>
        /// <param name="InvoNo">发票号</param>
        /// <param name="Type">0门诊取号,1住院取号</param>
        /// <returns></returns>
        public long m_lngRegOperInvoNO(string OperID, string InvoNo, int Type)
        {
            Inf_clsCharge Svc = null;

            // 0 after a failure.
            long Result = 0;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Type is forwarded unchanged. The documented values are 0 and 1, but nothing here
                // rejects other values.
                Result =  Svc.m_lngRegOperInvoNO(
                    this.objPrincipal,
                    OperID, 
                    InvoNo, 
                    Type,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();                
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #region 获取操作员当日发票号
        /// <summary>
        /// 获取操作员当日发票号
        /// </summary>
        /// <param name="OperID">操作者ID</param>
        /// <param name="Type">0门诊取号,1住院取号</param>
        /// <param name="InvoNo">发票号</param>
        /// <returns></returns>
        public long m_lngGetOperInvoNO(string OperID, int Type, out string InvoNo)
        {
            // InvoNo is null after a failure.
            InvoNo = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
            
                // Takes the same OperID and Type as m_lngRegOperInvoNO, with Type placed before
                // the out number.
                Result = Svc.m_lngGetOperInvoNO(
                    this.objPrincipal
                    , OperID
                    , Type
                    , out InvoNo
                    , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion
        #endregion

        #region 床位计费
        #region 检查宝宝计费情况
        /// <summary>
        /// 检查宝宝计费情况
        /// </summary>
        /// <param name="Zyh">住院号</param>
        /// <param name="dt">宝宝数据集</param>
        /// <returns></returns>
        public long m_lngCheckBaby(string Zyh, out DataTable dt)
        {
            // Null after a failure.
            dt = null;

            long Result = 0;
            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                // Zyh is forwarded without checks.
                Result = Svc.m_lngCheckBaby(
                    this.objPrincipal,
                    Zyh,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        public long m_lngCheckBabyNoPayCharge(string p_strRelateRegisterId, out DataTable p_dtbResult)
        {
            // No try/catch. The related register ID is forwarded unchecked and the table is set
            // only by the service.
            return clsServiceProxyFactory.Create<Inf_clsCommonQuery>().m_lngCheckBabyNoPayCharge(objPrincipal, p_strRelateRegisterId, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 获取宝宝登记号
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dtbBabyInfo"></param>
        /// <returns></returns>
        public long m_lngGetBabyRegisterId(string p_strRegisterId, out DataTable p_dtbBabyInfo)
        {
            // Null after a failure.
            p_dtbBabyInfo = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                Result = Svc.m_lngGetBabyRegisterId(
                    this.objPrincipal,
                    p_strRegisterId,
                    out p_dtbBabyInfo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #region 退药操作

        #region 指定退药接口

        /// <summary>
        /// 指定退药接口
        /// </summary>
        /// <param name="p_glstChargeID">需要退药的收费记录ID</param>
        /// <param name="p_strRegisterId">登记号</param>
        /// <param name="p_strCurrentDeptId">当前科室</param>
        /// <param name="p_strEmpID">操作员id</param>
        /// <param name="p_glsProviderID">返回发药记录</param>
        /// <param name="p_blnFlag">提示自备药</param>
        /// <returns></returns>
        public long m_lngPatchRefundment_Obverex(ArrayList ChargeIDArr, string p_strRegisterId, string p_strExecDeptId,
            string p_strCurrentDeptId, string p_strAreaId,
            string EmpID, string EmpName
            , List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnFlag, out List<string> p_glstRefPChargeID, out string p_strReturnmedbillno2)
        {
            // All three out values are cleared first for the definite-assignment rule. After a
            // failure the caller sees null lists and a null bill number.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            p_strReturnmedbillno2 = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Nine inputs precede the first out argument, and blnFlag sits between two outs.
                // The long run of strings (register, exec department, current department, area,
                // employee ID and name) means a misordered call site still compiles.
                Result = Svc.m_lngPatchRefundment_Obverex(this.objPrincipal, ChargeIDArr, p_strRegisterId, p_strExecDeptId,
            p_strCurrentDeptId, p_strAreaId, EmpID, EmpName,
           p_glsApplyID, p_glsRelationID, out p_glsErrorPchargeID, blnFlag, out p_glstRefPChargeID, out p_strReturnmedbillno2,
           jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 指定退药接口
        /// </summary>
        /// <param name="p_glstChargeID">需要退药的收费记录ID</param>
        /// <param name="p_strRegisterId">登记号</param>
        /// <param name="p_strCurrentDeptId">当前科室</param>
        /// <param name="p_strEmpID">操作员id</param>
        /// <param name="p_glsProviderID">返回发药记录</param>
        /// <param name="p_blnFlag">提示自备药</param>
        /// <returns></returns>
        public long m_lngPatchRefundment_Obverex(ArrayList ChargeIDArr
            , string EmpID, string EmpName
            , List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnFlag, out List<string> p_glstRefPChargeID,
            bool p_blnIsApplyComfirm, DataTable p_dtbApplyComfirm)
        {
            // A shorter overload with no register, department or area IDs. It adds the
            // apply-confirm flag and table and has only two outs.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // p_dtbApplyComfirm is sent as an input table. This method does not check it
                // against p_blnIsApplyComfirm.
                Result = Svc.m_lngPatchRefundment_Obverex(this.objPrincipal, ChargeIDArr, EmpID, EmpName
            , p_glsApplyID, p_glsRelationID, out p_glsErrorPchargeID, blnFlag, out p_glstRefPChargeID,
                    p_blnIsApplyComfirm, p_dtbApplyComfirm,
           jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        #endregion
        #region 指定退药

        /// <summary>
        /// 指定退药
        /// </summary>
        /// <param name="ChargeIDArr"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strOperID"></param>
        /// <param name="p_strExecDeptId"></param>
        /// <param name="p_strCurrentDeptId"></param>
        /// <param name="p_strAreaId"></param>
        /// <returns></returns>
        public long m_lngPatchRefundment(ArrayList ChargeIDArr, string p_strRegisterId, string p_strExecDeptId,
            string strCurrentDeptId, string strAreaId,
            string EmpID, string EmpName
            , List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnFlag, out List<string> p_glstRefPChargeID, out string p_strReturnmedbillno2)
        {
            // This overload takes the same arguments as the first m_lngPatchRefundment_Obverex but
            // has no try/catch. Its failures propagate, and all three out values are set only by
            // the service.
            return clsServiceProxyFactory.Create<Inf_clsCharge>().m_lngPatchRefundment(this.objPrincipal, ChargeIDArr, p_strRegisterId, p_strExecDeptId,
            strCurrentDeptId, strAreaId, EmpID, EmpName,
           p_glsApplyID, p_glsRelationID, out p_glsErrorPchargeID, blnFlag, out p_glstRefPChargeID, out p_strReturnmedbillno2,
           jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 指定退药
        /// </summary>
        /// <param name="ChargeIDArr"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strOperID"></param>
        /// <param name="p_strExecDeptId"></param>
        /// <param name="p_strCurrentDeptId"></param>
        /// <param name="p_strAreaId"></param>
        /// <returns></returns>
        public long m_lngPatchRefundment(ArrayList ChargeIDArr
            , string EmpID, string EmpName
            , List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnFlag, out List<string> p_glstRefPChargeID,
            bool p_blnIsApplyComfirm, DataTable p_dtbApplyComfirm)
        {
            // Same failure rule as the _Obverex overload with the same arguments: null lists and 0
            // when the call throws.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Goes to the service method m_lngPatchRefundment, not the _Obverex one, even
                // though the argument lists match.
                Result = Svc.m_lngPatchRefundment(this.objPrincipal, ChargeIDArr, EmpID, EmpName
            , p_glsApplyID, p_glsRelationID, out p_glsErrorPchargeID, blnFlag, out p_glstRefPChargeID,
                    p_blnIsApplyComfirm, p_dtbApplyComfirm,
           jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #region 退费
        #region 两种退费方式，退费操作相关接口

        #region 查询病区药房发药信息
        /// <summary>
        /// 查询病区药房发药信息
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="PayTypeID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetPatientFeeDetByPayType(string RegID, string PayTypeID, out DataTable dt)
        {
            // Null after a failure. RegID and PayTypeID are forwarded as given.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                Result = Svc.m_lngGetPatientFeeDetByPayType(
                    this.objPrincipal,
                    RegID,
                    PayTypeID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询药剂信息按执行科室

        /// <summary>
        /// 查询药剂信息按执行科室
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="ActiveType"></param>
        /// <param name="Pstatus"></param>
        /// <param name="AreaID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetFeeDiagItem(string RegID, int ActiveType, string Pstatus, string AreaID, string BeginDate, string EndDate, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // Same inputs as the first m_lngGetFeeItemByActiveType minus strExecAreaID. The
                // string dates are forwarded unparsed.
                Result = Svc.m_lngGetFeeDiagItem(
                    this.objPrincipal,
                    RegID,
                    ActiveType,
                    Pstatus,
                    AreaID,
                    BeginDate,
                    EndDate,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
          
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 门诊退药接口（非划价退费、区药房退药）

        #region 查询医嘱未退药入池记录

        /// <summary>
        /// 查询医嘱未退药入池记录
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetFeeItemByNotAcceptRefundMed(string RegID, string BeginDate, string EndDate, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // BeginDate and EndDate are strings passed without parsing or order checks.
                Result = Svc.m_lngGetFeeItemByNotAcceptRefundMed(
                    this.objPrincipal,
                    RegID,
                    BeginDate,
                    EndDate,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        /// <summary>
        /// 按医嘱查询
        /// </summary>
        /// <param name="ActiveType"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetFeeItemByActiveType(ArrayList DiagArr, out DataTable dtNormal, out DataTable dtRefundment)
        {
            // Both tables are null after a failure.
            dtRefundment = null;
            dtNormal = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // Shares its name with the eight-parameter query above but sends only DiagArr. The
                // compiler picks between the two by argument types, so a call with one ArrayList
                // and two out tables lands here.
                Result = Svc.m_lngGetFeeItemByActiveType(
                    this.objPrincipal,
                    DiagArr,
                    out dtNormal,
                    out dtRefundment,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }


        /// <summary>
        /// 通过收费ID查询项目信息
        /// </summary>
        /// <param name="DiagArr"></param>
        /// <param name="glsRefund"></param>
        /// <param name="p_DicRefCharge"></param>
        /// <param name="p_DicRefPChargeID"></param>
        /// <returns></returns>
        public long m_lngGetFeeItemByExecID(List<string> DiagArr, out List<clsRefundOrder_VO> p_glsRefund,
            out Dictionary<string, decimal> p_DicRefCharge, out Dictionary<string, List<string>> p_DicRefPChargeID)
        {
            // No try/catch: the three outs are set only by the service, and exceptions reach the
            // caller. DiagArr here is a List<string>, not the ArrayList taken by the overload
            // above.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetFeeItemByExecID(
                this.objPrincipal,
                DiagArr,
                out p_glsRefund,
                out p_DicRefCharge,
                out p_DicRefPChargeID,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
      
        #region 获取限制药品提示

        /// <summary>
        /// 获取限制药品提示
        /// </summary>
        /// <param name="p_strInjection"></param>
        /// <returns></returns>
        public long m_lngGetParm(out string p_strInjection)
        {
            // Null after a failure. The string comes back exactly as the service gives it.
            p_strInjection = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                Result = Svc.m_lngGetParm(
                    this.objPrincipal,
                    out p_strInjection,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #endregion


        #endregion
        #region 查询项目

        /// <summary>
        /// 查询项目小类（调取中间件）
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="DeptClass"></param>
        /// <param name="Status"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetFeeCatByDeptClass(string RegID, int DeptClass, int Status, out DataTable dt)
        {
            // Null after a failure. DeptClass and Status are two adjacent ints, so their order at
            // call sites matters.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngGetFeeCatByDeptClass(
                    this.objPrincipal,
                    RegID,
                    DeptClass,
                    Status,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }


        /// <summary>
        /// 查询项目小类（调取中间件）午别名称
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="DeptClass"></param>
        /// <param name="Status"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetFeeCatByDeptClassForMortherBaby(string RegID, int DeptClass, int Status, out DataTable dt)
        {
            // Same inputs as m_lngGetFeeCatByDeptClass but with no try/catch, so exceptions
            // propagate.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetFeeCatByDeptClassForMortherBaby(
                this.objPrincipal,
                RegID,
                DeptClass,
                Status,
                out dt,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }



        #endregion

        #region 重结取费
        #region   重结取费

        #region 重结取费（多收费记录）
        /// <summary>
        /// 发票计费：住院
        /// </summary>
        /// <returns></returns>
        public long m_lngBadCharge(clsBihCharge_VO Charge_VO, ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO, ArrayList InvoCatArr, ArrayList PaymentArr,
            decimal FactTotalMoney, decimal FactPreMoney, string DiffValDeptID,
            string DiffValCatID, bool IsHavePrepayMoney, out string ChargeNo)
        {
            // ChargeNo is null after a failure. A caller must not treat a null charge number as a
            // completed settlement.
            ChargeNo = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // FactTotalMoney and FactPreMoney are adjacent decimals, and DiffValDeptID and
                // DiffValCatID are adjacent strings, so each pair must keep its order. The amounts
                // go through with no rounding here.
                Result = Svc.m_lngBadCharge(
                    this.objPrincipal,
                    Charge_VO,
                    ChargeCatArr,
                    Invoice_VO,
                    InvoCatArr,
                    PaymentArr,
                    FactTotalMoney,
                    FactPreMoney,
                    DiffValDeptID,
                    DiffValCatID,
                    IsHavePrepayMoney,
                    out
                    ChargeNo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 发票计费：住院
        /// </summary>
        /// <returns></returns>
        public long m_lngBadCharge(clsBihCharge_VO[] Charge_VO, System.Collections.ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO, System.Collections.ArrayList InvoCatArr, System.Collections.ArrayList PaymentArr,
            decimal FactTotalMoney, decimal FactPreMoney, string DiffValDeptID,
            string DiffValCatID, bool IsHavePrepayMoney, out string ChargeNo)
        {
            // Array overload with the same behaviour, taking a clsBihCharge_VO[] instead of one
            // VO. Which overload runs depends only on the static type of the first argument.
            ChargeNo = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // The fully qualified ArrayList types in this signature are the same
                // System.Collections.ArrayList used elsewhere.
                Result = Svc.m_lngBadCharge(
                    this.objPrincipal,
                    Charge_VO,
                    ChargeCatArr,
                    Invoice_VO,
                    InvoCatArr,
                    PaymentArr,
                    FactTotalMoney,
                    FactPreMoney,
                    DiffValDeptID,
                    DiffValCatID,
                    IsHavePrepayMoney,
                    out
                    ChargeNo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 获取重结所需费用
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetBadChargeFeeInfo(string RegID, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngGetBadChargeFeeInfo(
                    this.objPrincipal,
                    RegID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 获取母子合并的重解结费用
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetBadChargeFeeInfoMotherBaby(string RegID, out DataTable dt)
        {
            // Mother-and-baby variant with no try/catch, so exceptions propagate.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetBadChargeFeeInfoMotherBaby(this.objPrincipal, RegID, out dt,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion
        #region 重结取费（结算）

        /// <summary>
        /// 发票计费：住院
        /// </summary>
        /// <returns></returns>
        public long m_lngReckoning(clsBihCharge_VO Charge_VO, out string ChargeNo)
        {
            // Short overload of m_lngReckoning: one charge VO in, one charge number out. ChargeNo
            // is null after a failure.
            ChargeNo = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // No hjalriria enum is sent here, unlike the long m_lngReckoning overload.
                Result = Svc.m_lngReckoning(
                    this.objPrincipal,
                    Charge_VO,
                    out ChargeNo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 发票计费：住院
        /// </summary>
        /// <returns></returns>
        public long m_lngReckoning(clsBihCharge_VO[] Charge_VO, out string ChargeNo)
        {
            // Array form with no try/catch. Unlike the single-VO overload above, failures
            // propagate and ChargeNo receives nothing.
            return clsServiceProxyFactory.Create<Inf_clsCharge>().m_lngReckoning(
                this.objPrincipal, Charge_VO, out ChargeNo,
            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion
        #endregion
        #endregion

        #region 清领药
        #region 查询清领药数据允许发生日期范围
        /// <summary>
        /// 查询清领药数据允许发生日期范围
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngMzGetAcctRecipeID(string BeginDate, string EndDate, out DataTable dt)
        {
            // Null after a failure. BeginDate and EndDate are strings forwarded without parsing or
            // ordering checks.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngMzGetAcctRecipeID(
                    this.objPrincipal,
                    BeginDate,
                    EndDate,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        #endregion
        #region 查询处方应收信息
        /// <summary>
        /// 查询处方应收信息
        /// </summary>
        /// <param name="RecipeID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngMzGetRecipeCat(string RecipeID, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                Result = Svc.m_lngMzGetRecipeCat(
                    this.objPrincipal,
                    RecipeID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询费用分类信息
        /// <summary>
        /// 查询费用分类信息
        /// </summary>
        /// <param name="SeqID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngMzGetChargeCat(string SeqID, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngMzGetChargeCat(
                    this.objPrincipal,
                    SeqID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 保存修改项目类别和金额
        /// <summary>
        /// 保存修改项目类别和金额
        /// </summary>
        /// <param name="SeqID"></param>
        /// <param name="CatIDArr"></param>
        /// <param name="CatSumArr"></param>
        /// <param name="PStatus"></param>
        /// <returns></returns>
        public long m_lngMzUpdateChargeCat(string SeqID, ArrayList CatIDArr, ArrayList CatSumArr, string PStatus)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // CatIDArr and CatSumArr are separate ArrayLists. Nothing here checks that they
                // hold the same number of entries.
                Result = Svc.m_lngMzUpdateChargeCat(
                    this.objPrincipal,
                    SeqID,
                    CatIDArr,
                    CatSumArr,
                    PStatus,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询处方项目列表
        /// <summary>
        /// 查询处方项目列表
        /// </summary>
        /// <param name="RecipeID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngMzGetSeqIDList(string RecipeID, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngMzGetSeqIDList(
                    this.objPrincipal,
                    RecipeID,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion 
        #endregion
        #region 优惠/减免操作
        #region 查询优惠方案信息
        /// <summary>
        /// 查询优惠方案信息
        /// </summary>
        /// <param name="glstEID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        /// <Serial>1122  </Serial>
        public long m_lngEditPreferential(List<string> p_glstPcID, out DataTable dtResult)
        {
            // Null after a failure.
            dtResult = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // The hjalriria enum is passed between the out table and the hjalriria ID, so
                // argument order must match this service overload.
                Result = Svc.m_lngEditPreferential(this.objPrincipal, p_glstPcID, out  dtResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion


        #region 优惠或免除费用信息(医嘱模块)
        #region 优惠或免除费用信息
        /// <summary>
        /// 优惠或免除费用信息
        /// </summary>
        /// <param name="OrderID">医嘱ID</param>
        /// <param name="DiscountedPrice">折扣价格</param>
        /// <param name="DiscountReason">折扣原因</param>
        /// <param name="DoctNo">折扣医生</param>
        /// <param name="D">折扣时间</param>
        /// <returns></returns>
        public long m_lngUpdateNewDiscount(List<clsBihPreOrderDic> p_glstOrder, string strEmpID)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // The order list is sent whole. An empty list is forwarded without a short-cut.
                Result = Svc.m_lngUpdateNewDiscount(
                    this.objPrincipal,
                    p_glstOrder,
                    strEmpID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 优惠或免除费用信息
        /// </summary>
        /// <param name="p_glstOrder">医嘱对象</param>
        /// <param name="strEmpID">折扣医生</param>
        /// <returns></returns>
        public long m_lngUpdateNewDiscount_gy(List<clsBihPreOrderDic> p_glstOrder, string strEmpID)
        {
            // Same inputs and failure handling as m_lngUpdateNewDiscount; only the service method
            // differs.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                Result = Svc.m_lngUpdateNewDiscount_gy(
                    this.objPrincipal,
                    p_glstOrder,
                    strEmpID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询优惠额度信息(医嘱模块调用)
        /// <summary>
        /// 查询优惠额度信息
        /// </summary>
        /// <param name="glstPCID"></param>
        /// <param name="dtResult"></param>
        /// <returns>序号1122</returns>
        public long m_lngGetFeeItemByPCID(List<string> p_glstPcid, out DataTable p_dtResult)
        {
            // Null after a failure.
            p_dtResult = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
     
                // Here the hjalriria enum sits before the out table, a different position than in
                // m_lngEditPreferential.
                Result = Svc.m_lngGetFeeItemByPCID(this.objPrincipal, p_glstPcid,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_dtResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion
        #endregion
        #region 费用计费中累计欠费提示，反之则反
        /// <summary>
        /// 费用计费中累计欠费提示，反之则反
        /// </summary>
        /// <param name="RegID"></param>
        /// <param name="OverDraftMny"></param>
        /// <returns></returns>
        public long m_lngSetOverDraftMNY(string RegID, double OverDraftMny, string Operater, string Detail, string Note, string noteMark)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // OverDraftMny is a double here, while the other amounts in this class are
                // decimal; it is forwarded without conversion. Operater, Detail, Note and noteMark
                // are four adjacent strings.
                Result = Svc.m_lngSetOverDraftMNY(
                    this.objPrincipal,
                    RegID,
                    OverDraftMny,
                    Operater,
                    Detail,
                    Note,
                    noteMark,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 病人是否停费
        /// <summary>
        /// 病人是否停费
        /// </summary>
        /// <param name="RegisterID"></param>
        /// <param name="CheckStatus"></param>
        /// <returns></returns>
        public long m_lngUpdatePatientChargeCheckStatus(string RegisterID, string CheckStatus)
        {
            // 0 after a failure. CheckStatus is a string here, while m_lngSetSecondCommitStatus
            // takes its status as an int.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                Result = Svc.m_lngUpdatePatientChargeCheckStatus(
                    this.objPrincipal,
                    RegisterID,
                    CheckStatus,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 记录日志
        /// <summary>
        /// Forwards the hashtable to the service method m_lngGetCheck. The wrapper's name differs,
        /// which matters when searching for it.
        /// </summary>
        public long m_lngChecklog(System.Collections.Hashtable ht_Check)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // ht_Check is sent as is, and its keys and values are not inspected here.
                Result = Svc.m_lngGetCheck(this.objPrincipal, ht_Check,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 查询医嘱执行状态
        /// <summary>
        /// 查询医嘱执行状态
        /// </summary>
        /// <param name="p_glsOrderID"></param> 
        /// <param name="p_strApplyArr"></param>
        /// <param name="p_strAttarelaArr"></param>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_blnIsObdatixReturn"></param>
        public long m_lngCheckOrderStatus(List<string> p_glsOrderID, out List<string>
            p_strApplyArr, out List<string> p_strAttarelaArr, out List<string> p_strOrderID, bool p_blnIsObdatixReturn = false)
        {
            // Created outside any try, and the method has no catch. Failures propagate, and on
            // that path none of the three out lists is delivered.
            Inf_clsHISZYNoTransation_Svc instance = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
            // Assigned in both branches below, so this initial 0 never reaches the caller.
            long result = 0;

            // The optional flag picks between two service methods with the same parameter list.
            // Callers that omit it always get m_lngCheckOrderStatus and never the _Obdatix variant.
            if (p_blnIsObdatixReturn)
            {
                result = instance.m_lngCheckOrderStatus_Obdatix(this.objPrincipal, p_glsOrderID, out p_strApplyArr, out p_strAttarelaArr, out p_strOrderID,
             jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                result = instance.m_lngCheckOrderStatus(this.objPrincipal, p_glsOrderID, out p_strApplyArr, out p_strAttarelaArr, out p_strOrderID,
             jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            // The chosen service method's code, unchanged.
            return result;
        }

        /// <summary>
        /// 得到Lis模块医嘱属性中lis项目医嘱分类的id
        /// </summary>
        /// <param name="lngLisOrderCateID"></param>
        /// <returns></returns>
        public long m_lngGetLisOrderCateID(out string m_strLisOrderCateID)
        {
            // If the call throws, the caller gets this null back.
            m_strLisOrderCateID = null;
            // 0 after a failure.
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // Whatever the service writes into the out argument is what the caller receives. A
                // null after a call that returned normally means the service left it unset.
                Result = Svc.m_lngGetLisOrderCateID(this.objPrincipal, out m_strLisOrderCateID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            return Result;
        }
        #endregion
        #region 查询病人的床位信息
        /// <summary>
        /// 查询病人的床位信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientBedInfo(string p_strRegisterID, out DataTable p_dtbResult)
        {
            // Null after a failure.
            p_dtbResult = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngGetPatientBedInfo(this.objPrincipal, p_strRegisterID, out p_dtbResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 药品优惠
        /// <summary>
        /// 药品优惠
        /// </summary>
        /// <param name="p_lstBihPreOrderDic"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dmlQuotaMny"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        public long m_lngUpdateMedinceDiscount(List<clsBihPreOrderDic> p_lstBihPreOrderDic, string p_strEmpID, string p_strRegisterID, decimal p_dmlQuotaMny, string p_strType)
        {
            // p_strType goes last before the hjalriria ID. 0 is returned on failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // p_dmlQuotaMny is a decimal passed unchanged. p_strEmpID and p_strRegisterID are
                // adjacent strings, so their order at call sites matters.
                Result = Svc.m_lngUpdateMedinceDiscount(
                    this.objPrincipal,
                    p_lstBihPreOrderDic,
                    p_strEmpID,
                    p_strRegisterID,
                    p_dmlQuotaMny,
                    p_strType,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            return Result;
        }
        #endregion

        #region 分离费用
        #region 分离药品
        /// <summary>
        /// 分离药品
        /// </summary>
        /// <param name="p_lstAcctDicArr"></param>
        /// <param name="p_lstSbDicArr"></param>
        /// <param name="p_dmlBalance"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_intType"></param>
        /// <returns></returns>
        public long m_lngSplitMedince(List<clsBihPreOrderDic> p_lstAcctDicArr, List<clsBihPreOrderDic> p_lstSbDicArr, decimal p_dmlBalance, string p_strEmpID, int p_intType, List<string> p_lstInvcateArr)
        {
            // No try/catch, while m_lngSplitBed and m_lngSplitDiagnosis below catch and log, so
            // failures of this split propagate. p_intType sits between the employee ID and the
            // category list.
            return clsServiceProxyFactory.Create<Inf_clsCharge>().m_lngSplitMedince(this.objPrincipal, p_lstAcctDicArr, p_lstSbDicArr, p_dmlBalance, p_strEmpID, p_intType, p_lstInvcateArr,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region 分离卧床费
        /// <summary>
        /// 分离卧床费
        /// </summary>
        /// <param name="p_lstAcctDicArr"></param>
        /// <param name="p_lstSbDicArr"></param>
        /// <param name="p_dmlBalance"></param>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public long m_lngSplitBed(List<clsBihPreOrderDic> p_lstAcctDicArr, List<clsBihPreOrderDic> p_lstSbDicArr, decimal p_dmlBalance, string p_strEmpID, List<string> p_lstInvcateArr)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Two order lists come in a row, account list first. Both are
                // List<clsBihPreOrderDic>, so swapping them still compiles.
                Result = Svc.m_lngSplitBed(
                    this.objPrincipal,
                    p_lstAcctDicArr,
                    p_lstSbDicArr,
                    p_dmlBalance,
                    p_strEmpID,
                    p_lstInvcateArr,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 分离诊疗
        /// <summary>
        /// 分离诊疗
        /// </summary>
        /// <param name="p_lstAcctDicArr"></param>
        /// <param name="p_lstSbDicArr"></param>
        /// <param name="p_dmlBalance"></param>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public long m_lngSplitDiagnosis(List<clsBihPreOrderDic> p_lstAcctDicArr, decimal p_dmlBalance, string p_strEmpID, List<string> p_lstInvcateArr)
        {
            // 0 after a failure. Takes only one order list, unlike m_lngSplitBed.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                Result = Svc.m_lngSplitDiagnosis(
                    this.objPrincipal,
                    p_lstAcctDicArr,
                    p_dmlBalance,
                    p_strEmpID,
                    p_lstInvcateArr,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion


        #region 分费操作
        /// <summary>
        /// 保存分费中非手术操作以及营养费的收费记录
        /// </summary>
        /// <param name="p_lstOrderDic"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_lstInvcateArr"></param>
        /// <returns></returns>
        public long m_lngSaveOtherChargeInfo(List<clsBihPreOrderDic> p_lstOrderDicArr, string p_strEmpID, List<string> p_lstInvcateArr)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // The order list, employee ID and category list are sent unchecked.
                Result = Svc.m_lngSaveOtherChargeInfo(
                    this.objPrincipal,
                    p_lstOrderDicArr,
                    p_strEmpID,
                    p_lstInvcateArr,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        /// <summary>
        /// 获取病人的费用项目
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_lstObjBihChargeVoArr"></param>
        /// <returns></returns>
        public long m_lngGetChargeItemByPatientID(string p_strPatientID, out List<clsBihPatientCharge_VO> p_lstObjBihChargeVoArr)
        {
            // Null after a failure, not an empty list.
            p_lstObjBihChargeVoArr = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = Svc.m_lngGetChargeItemByPatientID(this.objPrincipal, p_strPatientID, out p_lstObjBihChargeVoArr,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 获取病人医嘱费用总额
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_dmlTotalMny"></param>
        /// <param name="p_dmlAcctMny"></param>
        /// <returns></returns>
        public long m_lngGetChargeTotalMnyByPatientID(string p_strPatientID, out decimal p_dmlTotalMny, out decimal p_dmlAcctMny)
        {
            // Both amounts start at 0, so after a failure the caller sees zero totals. Use the
            // return code, not the amounts, to detect a failure.
            p_dmlTotalMny = 0;
            p_dmlAcctMny = 0;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = Svc.m_lngGetChargeTotalMnyByPatientID(this.objPrincipal, p_strPatientID, out p_dmlTotalMny, out p_dmlAcctMny,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        /// <summary>
        /// 检查病人收费状态是否已分
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_lstInvcateArr"></param>
        /// <param name="blSplitFlag"></param>
        /// <returns></returns>
        public long m_lngCheckIsSplit(string p_strPatientID, List<string> p_lstInvcateArr, out bool blSplitFlag)
        {
            // No try/catch: blSplitFlag is set only by the service, and exceptions propagate
            // instead of reading as not split.
            return clsServiceProxyFactory.Create<Inf_clsCommonQuery>().m_lngCheckIsSplit(this.objPrincipal, p_strPatientID, p_lstInvcateArr, out  blSplitFlag,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 查询需要停止的药品
        /// <summary>
        /// 查询需要停止的药品
        /// </summary>
        /// <param name="p_arrDeptID"></param>
        /// <param name="m_tsPutMedTime"></param>
        /// <param name="p_objStopVo"></param>
        /// <returns></returns>
        public long m_lngGetStopOrder(ArrayList p_arrDeptID, TimeSpan m_tsPutMedTime, string m_strRegID, List<string> p_glsDeptID, out List<clsStopOrder_VO> p_objStopVo)
        {
            // Null after a failure.
            p_objStopVo = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // Department IDs arrive in two forms, an ArrayList and a List<string>, and both
                // are forwarded. m_tsPutMedTime is a TimeSpan, not a date.
                Result = Svc.m_lngGetStopOrder(
                    this.objPrincipal,
                    p_arrDeptID,
                    m_tsPutMedTime,
                    m_strRegID,
                    p_glsDeptID,
                    out p_objStopVo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 发票打印超链接

        #region 包含保险的票据打印

        /// <summary>
        /// 通过收费单号查询项目支付方式
        /// </summary>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_strPayType"></param>
        /// <returns></returns>
        public long m_lngGetPayTypeByChargeNo(string p_strChargeNo, out string p_strPayType)
        {
            // No try/catch. p_strPayType is set only by the service.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetPayTypeByChargeNo(this.objPrincipal, p_strChargeNo, out p_strPayType,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 住院号查询并重印发票
        /// </summary>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_dtbInvoiceDate"></param>
        /// <returns></returns>
        public long m_lngGetInvoiceByChargeNo(string p_strChargeNo, out DataTable p_dtbInvoiceDate)
        {
            // One-table overload of the invoice lookup, with no try/catch, unlike the five-table
            // overload earlier. The compiler picks the overload by the number of out arguments.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetInvoiceByChargeNo(this.objPrincipal, p_strChargeNo, out p_dtbInvoiceDate,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 通过传入ID查找住院发票
        /// </summary>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_dtbInvoiceDate"></param>
        /// <returns></returns>
        public long m_lngGetInvoiceByChargeNo_tornevel(string p_strChargeNo, out DataTable p_dtbInvoiceDate)
        {
            // Null after a failure.
            p_dtbInvoiceDate = null;
            long Result = 0;
            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                Result = Svc.m_lngGetInvoiceByChargeNo_tornevel(
                    this.objPrincipal,
                    p_strChargeNo,
                    out p_dtbInvoiceDate,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        /// <summary>
        /// 通过传入ID查找保险费用分层
        /// </summary>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_dtbFloor"></param>
        /// <returns></returns>
        public long m_lngGetYBFloorLevel_tornevel(string p_strChargeNo, out DataTable p_dtbFloor)
        {
            // No try/catch. The layered table is set only by the service.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetYBFloorLevel_tornevel(this.objPrincipal, p_strChargeNo, out p_dtbFloor,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        #endregion

        #region 计费
        /// <summary>
        /// 查询医嘱中心医嘱记录及费用
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_glsOrderCateID"></param>
        /// <param name="p_glsDeptID"></param>
        /// <param name="p_glstUsageType"></param>
        /// <param name="dtmBegin"></param>
        /// <param name="dtmEnd"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetMedOrderCharge(string p_strEmpID, string m_strRegisterID, List<string> p_glsOrderCateID,
            List<string> p_glsDeptID, List<string> p_glstUsageType, DateTime dtmBegin, DateTime dtmEnd, out DataTable dtDiag, out DataTable dtCharge)
        {
            // Both tables are null after a failure.
            dtCharge = null;
            dtDiag = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // dtmBegin and dtmEnd are DateTime values here, unlike the string dates elsewhere
                // in this class, and are passed unchanged. The diagnosis table comes before the
                // charge table.
                Result = Svc.m_lngGetMedOrderCharge(
                    this.objPrincipal,
                    p_strEmpID,
                    m_strRegisterID,
                    p_glsOrderCateID,
                    p_glsDeptID,
                    p_glstUsageType,
                    dtmBegin,
                    dtmEnd,
                    out dtDiag,
                    out dtCharge,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询发票状态
        /// <summary>
        /// 查询发票状态
        /// </summary>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_intResult"></param>
        /// <returns></returns>
        public long m_lngCheckBillStatus(string p_strChargeNo, string p_strEmpID, out int p_intResult)
        {
            // 0 after a failure. A caller cannot tell from p_intResult alone whether the service
            // answered 0 or the call failed.
            p_intResult = 0;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                Result = Svc.m_lngCheckBillStatus(
                    this.objPrincipal,
                    p_strChargeNo,
                    p_strEmpID,
                    out p_intResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 发票匹配
        /// <summary>
        /// 发票匹配
        /// </summary>
        /// <param name="p_strPchargeid"></param>
        /// <param name="p_strItemID"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dmlQnt"></param>
        /// <param name="p_strPchargeidorg"></param>
        /// <returns></returns>
        public long m_lngGetChargeItemID(string p_strPchargeid, string p_strItemID, string p_strRegisterID, decimal p_dmlQnt, out string p_strPchargeidorg)
        {
            // Null after a failure.
            p_strPchargeidorg = null;
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // p_dmlQnt is a decimal forwarded without rounding. Three adjacent strings precede
                // it.
                Result = Svc.m_lngGetChargeItemID(
                    this.objPrincipal,
                    p_strPchargeid,
                    p_strItemID,
                    p_strRegisterID,
                    p_dmlQnt,
                    out p_strPchargeidorg,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 保存I模块护理费
        /// <summary>
        /// 保存I模块护理费
        /// </summary>
        /// <param name="p_objChargeVo"></param>
        /// <returns></returns>
        public long m_lngSaveGTChargeInfo(clsGTCharge_VO p_objChargeVo)
        {
            // 0 after a failure. The VO is clsGTCharge_VO from the Ins.ValueObject namespace,
            // brought in by a using alias.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                Result = Svc.m_lngSaveGTChargeInfo(
                    this.objPrincipal,
                    p_objChargeVo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        /// <summary>
        /// 获取护理数据
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_objChargeVO"></param>
        /// <returns></returns>
        public long m_lngGetGTChaegeInfo(string p_strRegisterId, out clsGTCharge_VO p_objChargeVO)
        {
            // The VO is null after a failure. This read goes through Inf_clsCommonQuery, while the
            // save above uses Inf_clsCharge.
            p_objChargeVO = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = Svc.m_lngGetGTChaegeInfo(this.objPrincipal, p_strRegisterId, out p_objChargeVO,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #region 床位费操作
        /// <summary>
        /// 生成一条床位费记录
        /// </summary>
        /// <param name="p_strRegID"></param>
        /// <param name="p_strOperator"></param>
        /// <returns></returns>
        public long m_lngLeaveBed(string p_strRegID, string p_strOperator)
        {
            // No try/catch, so failures propagate.
            return clsServiceProxyFactory.Create<Inf_clsCharge>().m_lngLeaveBed(this.objPrincipal, p_strRegID, p_strOperator,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 计费前医嘱预处理
        /// <summary>
        /// 计费前医嘱预处理
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        public long m_lngCheckContinuousPO(string p_strRegisterID, out string p_strMessage, out bool p_blnExist)
        {
            // After a failure the message is null and the flag false.
            p_strMessage = null;
            p_blnExist = false;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngCheckContinuousPO(this.objPrincipal, p_strRegisterID, out p_strMessage, out p_blnExist,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 是否存在未执行的医嘱
        /// <summary>
        /// 是否存在未执行的医嘱
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strRegID"></param>
        /// <returns></returns>
        public long m_lngChargeInvestigative(string p_strEmpID, string p_strRegID)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                Result = Svc.m_lngChargeInvestigative(this.objPrincipal, p_strEmpID, p_strRegID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 借床宝作业
        /// <summary>
        /// 保存借床信息
        /// </summary>
        /// <param name="p_objLendBedInfoVo"></param>
        /// <param name="p_strIndex"></param>
        /// <returns></returns>
        public long m_lngSaveLendBedInfo(clsLendBedRecord_VO p_objLendBedInfo, out string p_strIndex)
        {
            // No try/catch. p_strIndex is set only by the service.
            return clsServiceProxyFactory.Create<Inf_clsCharge>().m_lngSaveLendBedInfo(this.objPrincipal, p_objLendBedInfo, out p_strIndex,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 修改借床信息
        /// </summary>
        /// <param name="p_objLendBedInfoVo"></param>
        /// <returns></returns>
        public long m_lngModifyLendBedInfo(clsLendBedRecord_VO p_objLendBedInfo)
        {
            // 0 after a failure.
            long Result = 0;
            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                Result = Svc.m_lngModifyLendBedInfo(this.objPrincipal, p_objLendBedInfo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        /// <summary>
        /// 删除借床信息
        /// </summary>
        /// <param name="p_objLendBedInfoVo"></param>
        /// <returns></returns>
        public long m_lngdeleteLendBedInfo(clsLendBedRecord_VO p_objLendBedInfo)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                Result = Svc.m_lngdeleteLendBedInfo(
                    this.objPrincipal,
                    p_objLendBedInfo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 查询病区借床记录
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_lstObjLendBedArr"></param>
        /// <returns></returns>
        public long m_lngSelectLendBedInfo(string p_strDeptID, string p_strStartDate, string p_strEndDate, out List<clsLendBedRecord_VO> p_lstObjLendBedArr)
        {
            // No try/catch. p_strStartDate and p_strEndDate are strings, and the list is set only
            // by the service.
            return clsServiceProxyFactory.Create<Inf_clsCommonQuery>().m_lngSelectLendBedInfo(this.objPrincipal, p_strDeptID, p_strStartDate, p_strEndDate, out p_lstObjLendBedArr,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion 

        #region 保存患者医保划价信息
        /// <summary>
        /// 保存患者医保划价信息
        /// </summary>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_objChargeCat"></param>
        /// <returns></returns>
        public long m_lngSaveYbCharge(string p_strEmpId, List<clsBihPatient_VO> p_lstBihPatientArr)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // p_lstBihPatientArr is sent whole after the employee ID.
                Result = Svc.m_lngSaveYbCharge(
                    this.objPrincipal,
                    p_strEmpId,
                    p_lstBihPatientArr,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 获取病人退药数据
        /// <summary>
        /// 获取病人退药数据
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dtbRefundMedDoc"></param>
        /// <returns></returns>
        public long m_lngGetRefundMedInfo(string p_strRegisterId, out DataTable p_dtbRefundMedDoc)
        {
            // Null after a failure.
            p_dtbRefundMedDoc = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngGetRefundMedInfo(
                    this.objPrincipal,
                    p_strRegisterId,
                    out p_dtbRefundMedDoc,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 撤销退药

        /// <summary>
        /// 撤销退药
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_dtRepealData"></param>
        /// <returns></returns>
        public long m_lngRepealRefundMed(string p_strEmpID, string[] strPchargeArr, string p_strReturnmedbillno2)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // strPchargeArr is a string array forwarded as is. p_strReturnmedbillno2 has the
                // same name as the last out argument of m_lngPatchRefundment and
                // m_lngPatchRefundment_Obverex.
                Result = Svc.m_lngRepealRefundMed(
                    this.objPrincipal,
                    p_strEmpID,
                    strPchargeArr,
                    p_strReturnmedbillno2,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 获取收费单状态
        /// <summary>
        /// 获取收费单状态
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strCalculate"></param>
        /// <returns></returns>
        public long m_lngNewChargeItemInfo(string p_strPchargeId, out int p_intPstatus)
        {
            // No try/catch. p_intPstatus is set only by the service.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngNewChargeItemInfo(this.objPrincipal, p_strPchargeId, out p_intPstatus,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        #region 查询病人医保有关信息
        /// <summary>
        /// 查询病人医保有关信息
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dbtPatient"></param>
        /// <param name="p_dtbPatientPaymentDepts"></param>
        /// <returns></returns>
        public long m_lngPatientYBInfo(string p_strRegisterId, out clsBIHpatientYbInfo_VO p_PatientYB_VO)
        {
            // The VO is null after a failure.
            p_PatientYB_VO = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();

                Result = Svc.m_lngPatientYBInfo(
                    this.objPrincipal,
                    p_strRegisterId,
                    out p_PatientYB_VO,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 通过支付方式获取医保项目
        /// <summary>
        /// 通过支付方式获取医保项目
        /// </summary>
        /// <param name="p_strPayTypeID"></param>
        /// <param name="p_dtbInsChargeItme"></param>
        /// <returns></returns>
        public long m_lngGetInsChargeitem(string p_strPayTypeID, out DataTable p_dtbInsChargeItme)
        {
            // Null after a failure.
            p_dtbInsChargeItme = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngGetInsChargeitem(this.objPrincipal, p_strPayTypeID, out p_dtbInsChargeItme,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 查询医嘱开立信息（抽血状态合计状态）
        /// <summary>
        /// 查询医嘱开立信息（抽血状态合计状态）
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_dtbOrder"></param>
        /// <returns></returns>
        public long m_lngCheckOrderStatus(string p_strOrderId, out DataTable p_dtbOrder)
        {
            // Null after a failure. This overload takes one order ID and returns a table, while
            // the list overload earlier returns three lists and has no catch.
            p_dtbOrder = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngCheckOrderStatus(this.objPrincipal, p_strOrderId, out p_dtbOrder,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 查询医保病人类型
        /// <summary>
        /// 查询医保病人类型
        /// </summary>
        /// <param name="p_strAloneEntityCode"></param>
        /// <param name="p_strSelectType"></param>
        /// <param name="p_strPatientAloneName"></param>
        /// <returns></returns>
        public long m_lngBoolYBType(string p_strAloneEntityCode, string p_strSelectType, out string p_strPatientAloneName)
        {
            // No try/catch. The method returns the service's long code, and the name comes back
            // through p_strPatientAloneName.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngBoolYBType(this.objPrincipal, p_strAloneEntityCode, p_strSelectType, out p_strPatientAloneName,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 农行统一支付接口
        #region 查询农行统一支付交易信息
        /// <summary>
        /// 查询农行统一支付交易信息
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_objCCBUNIONPAY"></param>
        /// <returns></returns>
        public long m_lngGetCcbunionpay(int p_intType, string p_strChargeNo, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY)
        {
            // The VO is null after a failure.
            p_objCCBUNIONPAY = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // p_intType comes first, before the charge number.
                Result = Svc.m_lngGetCcbunionpay(this.objPrincipal, p_intType, p_strChargeNo, out p_objCCBUNIONPAY,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #region 查询工行支付交易信息
        /// <summary>
        /// 查询工行支付交易信息
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_objICBC"></param>
        /// <returns></returns>
        public long m_lngGetICBCPayInfo(int p_intType, string p_strChargeNo, out clsYYTVO_ICBC p_objICBC)
        {
            // Same shape as m_lngGetCcbunionpay but with a different VO type. The VO is null after
            // a failure.
            p_objICBC = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                Result = Svc.m_lngGetICBCPayInfo(this.objPrincipal, p_intType, p_strChargeNo, out p_objICBC,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #region 自费项目类别

        #region 判断收费项目是否有变成自费项目

        /// <summary>
        /// Sends a dictionary of item IDs with int values and receives a string-to-string
        /// dictionary. The service interprets the values in both.
        /// </summary>
        public long m_lngCheckChangeSFLB(Dictionary<string, int> p_gdicItemIDs, out Dictionary<string, string> p_gdicItemIDResult)
        {
            // Null after a failure.
            p_gdicItemIDResult = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = Svc.m_lngCheckChangeSFLB(this.objPrincipal, p_gdicItemIDs, out p_gdicItemIDResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询自费项目类别信息

        /// <summary>
        /// No filter input: the service decides which rows come back.
        /// </summary>
        public long m_lngGetSFLB_ForZjwsy(out DataTable dtResult)
        {
            // Null after a failure.
            dtResult = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = Svc.m_lngGetSFLB_ForZjwsy(this.objPrincipal, out dtResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            return Result;
        }
        #endregion

        #region 获取已记过账的收费项目的自费项目信息
        /// <summary>
        /// 获取已记过账的收费项目的自费项目信息
        /// </summary>
        /// <param name="m_glstPChargeID">收费记录ID</param>
        /// <param name="p_gdicItemIDResult">字典【项目ID，自费标志（0自费，1部分自费，2甲类）】</param>
        /// <param name="p_gdicPatchAmount">字典【项目ID，已记过账的残数】</param>
        /// <param name="p_gdicPatchList">字典【项目ID，收费记录ID集合】-】</param>
        /// <returns></returns>
        public long m_lngGetPatientChargeSFLB(List<string> m_glstPChargeID,
            out Dictionary<string, string> p_gdicItemIDResult, out Dictionary<string, decimal> p_gdicPatchAmount, out Dictionary<string, List<string>> p_gdicPatchList)
        {
            // The service overload used here takes no hjalriria ID. There is also no try/catch, so
            // exceptions reach the caller and the three dictionaries are set only by the service.
            return clsServiceProxyFactory.Create<Inf_clsCommonQuery>().m_lngGetPatientChargeSFLB(this.objPrincipal, m_glstPChargeID,
                out p_gdicItemIDResult, out p_gdicPatchAmount, out p_gdicPatchList);
        }

        #endregion

        #region 保存自费项目类别
        /// <summary>
        /// 保存自费项目类别
        /// </summary>
        /// <param name="m_glstSFLB"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strEmpName"></param>
        /// <returns></returns>
        public long m_lngSetChargeSFLB_Zjwsy(List<clsSFLB_log> m_glstSFLB, string p_strEmpID, string p_strEmpName)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // Employee ID and name are passed separately, and nothing here checks that they
                // belong together.
                Result = Svc.m_lngSetChargeSFLB_Zjwsy(this.objPrincipal, m_glstSFLB, p_strEmpID,
                    p_strEmpName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            return Result;
        }
        #endregion

        #region 获取病人支付方式的入账单号
        /// <summary>
        /// 获取病人支付方式的入账单号
        /// </summary>
        /// <param name="p_strPayType"></param>
        /// <param name="p_strPayNo"></param>
        /// <returns></returns>
        public long m_lngGetPatientPayTypeSFLBBH(string p_strPayType, out string p_strPayNo)
        {
            // Null after a failure.
            p_strPayNo = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = Svc.m_lngGetPatientPayTypeSFLBBH(this.objPrincipal,  p_strPayType, out p_strPayNo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #endregion


        #region 医生站医嘱计费
        /// <summary>
        /// 检查床位是否无效
        /// </summary>
        /// <param name="p_strRegId"></param>
        /// <returns></returns>
        public bool m_blnCheckPatientBedStatus(string p_strRegId)
        {
            // No try/catch, so the bool comes only from the service and a failure propagates.
            return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_blnCheckPatientBedStatus(this.objPrincipal, p_strRegId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 查询是否预出院状态
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <returns>如果有预出院状态返回时预出院状态</returns>
        public bool m_blnIsPreOutState(string p_strRegisterId)
        {
            // The answer comes from the out flag, not from a return code. It is false both when
            // the service reports no pre-discharge state and when the call throws.
            bool p_blnIsPreOut = false;
            Inf_clsCommonQuery instance = null;
            try
            {
                instance = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The service's long return value is discarded; only the out flag is used.
                instance.m_blnIsPreOutState(this.objPrincipal, p_strRegisterId, out p_blnIsPreOut,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                instance = null;
            }
            // The flag the service wrote, or false after a logged failure.
            return p_blnIsPreOut;
        }
        #endregion

        #region 住院保险
        #region 保险划价保存数据
        /// <summary>
        /// 保险划价保存数据
        /// </summary>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_lstPCIDArr"></param>
        /// <returns></returns>
        public long m_lngCheckCharge(string p_strEmpId, List<string> p_lstPCIDArr)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                Result = Svc.m_lngCheckCharge(
                    this.objPrincipal,
                    p_strEmpId,
                    p_lstPCIDArr,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 保险处理方法
        /// <summary>
        /// 保存保险信息
        /// </summary>
        /// <param name="p_strRegState"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_objPatient"></param>
        /// <param name="p_objYBFliedHY"></param>
        /// <param name="p_objYBDetail_HY"></param>
        /// <returns></returns>
        public long m_lngSaveYBInfo_hy(string p_strRegid, string p_strEmpId, clsYBFliedHY_VO p_objYBFliedHY
            , clsYBChargeDetail_HY_VO p_objYBDetail_HY)
        {
            // 0 after a failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // Two insurance VOs follow the register and employee IDs, and neither is
                // null-checked here.
                Result = Svc.m_lngSaveYBInfo_hy(
                    this.objPrincipal,
                    p_strRegid,
                    p_strEmpId,
                    p_objYBFliedHY,
                    p_objYBDetail_HY,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #region 注入卡计费
        /// <summary>
        /// 获取病人注入卡信息
        /// </summary>
        /// <param name="p_glstEmployees">人员列表</param>
        /// <param name="p_glstOrderDic"></param>
        /// <param name="p_dtEmployee"></param>
        /// <param name="p_dtOrderDic"></param>
        /// <returns></returns>
        public long m_lngGetPatchSubInfo(List<string> p_glstEmployees, List<string> p_glstOrderDic, out DataTable p_dtEmployee, out DataTable p_dtOrderDic)
        {
            // Both tables are null after a failure.
            p_dtEmployee = null;
            p_dtOrderDic = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // Two List<string> inputs come in a row, employees first and then order entries.
                // Their types match, so swapping them still compiles.
                Result = Svc.m_lngGetPatchSubInfo(
                    this.objPrincipal,
                    p_glstEmployees,
                    p_glstOrderDic,
                    out p_dtEmployee,
                    out p_dtOrderDic,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 卡消费入账
        #region 增加卡消费入账调用接口
        /// <summary>
        /// 定义方法：增加卡消费入账调用接口
        /// </summary>
        /// <param name="objPrePay_VO">卡信息</param>
        /// <param name="PrePayID">卡ID</param>
        /// <returns></returns>
        public long m_lngAddPrePay(jalmeDor.Ipd.ValueObject.clsBihPrePay_VO PrePay_VO, out string PrePayID)
        {
            PrePayID = null;
            // 0 after a failure.
            long Result = 0;

            Inf_clsPrePay Svc = null;
            try
            {
                // This is the only use of Inf_clsPrePay in this class.
                Svc = clsServiceProxyFactory.Create<Inf_clsPrePay>();

                // Served by Inf_clsPrePay and passes the hjalriria enum as well as the ID. PrePayID
                // stays null if the call throws.
                Result = Svc.m_lngAddPrePay(
                    this.objPrincipal,
                    PrePay_VO,
                    out PrePayID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件clsPrePay)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion

        #region 护理费计费查询
        /// <summary>
        /// 获取护理费项目
        /// </summary>
        /// <param name="ID">登记号/收费项目/收费id</param>
        /// <param name="type">0、登记号登记号 1、收费项目/fsywlog   2收费id/收费id</param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetChargeInfoByID(string ID, int type, int p_intSearchType, out DataTable dt)
        {
            // Null after a failure. type and p_intSearchType are adjacent ints. The three-argument
            // overload below fixes p_intSearchType at 0.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                Result = Svc.m_lngGetChargeInfoByID(
                    this.objPrincipal,
                    ID,
                    type,
                    p_intSearchType,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 护理费自动计费
        /// <summary>
        /// 护理费自动计费
        /// </summary>
        public long m_lngGetChargeInfoByID(string ID, int type, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsHISZYNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // The literal 0 fills p_intSearchType. m_lngGetChargeInfoByID(id, t, out dt)
                // therefore sends the same request as the four-argument overload called with 0 as
                // its third argument.
                Result = Svc.m_lngGetChargeInfoByID(
                    this.objPrincipal,
                    ID,
                    type,
                    0,
                    out dt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        /// <summary>
        /// Served by Inf_clsContinuousChargeSvc, which no other method here uses. With no
        /// try/catch, blnSuss and p_strMessage are set only by the service.
        /// </summary>
        public long m_lngChargeContinueItem(string p_strEmpID, string p_strRegID, out bool blnSuss, out string p_strMessage)
        {
            return clsServiceProxyFactory.Create<Inf_clsContinuousChargeSvc>().m_lngChargeContinueItem(this.objPrincipal,
               p_strEmpID, p_strRegID, out  blnSuss, out  p_strMessage,
          jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 设置计费是否二次提交
        /// <summary>
        /// 设置计费是否二次提交
        /// </summary>
        /// <param name="p_strRegisterid">登记号</param>
        /// <param name="p_intCheckStatus">确认状态</param>
        /// <returns></returns>
        public long m_lngSetSecondCommitStatus(string p_strRegisterid, int p_intCheckStatus)
        {
            // 0 after a failure. p_intCheckStatus is forwarded unchanged.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                Result = Svc.m_lngSetSecondCommitStatus(
                    this.objPrincipal,
                    p_strRegisterid,
                    p_intCheckStatus,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 获取计费提交状态
        /// <summary>
        /// 获取计费提交状态
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        /// <param name="p_strCheckStatus">确认状态</param>
        /// <returns></returns>
        public long m_lngGetCheckStatus(string p_strRegisterID, out string p_strCheckStatus)
        {
            // An empty string rather than null after a failure. Callers comparing it with a status
            // code get no match instead of a null reference.
            p_strCheckStatus = string.Empty;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = Svc.m_lngGetCheckStatus(this.objPrincipal, p_strRegisterID, out p_strCheckStatus,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 重解结
        /// <summary>
        /// 重结
        /// </summary>
        public long m_lngReckoningBadCP(List<clsBihPatientCharge_VO> lstPatientChargeVo, DataTable dtSource,
            int DayChrgType, System.Collections.ArrayList DayAccountsArr, clsBihCharge_VO Charge_VO, System.Collections.ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO, List<clsBihInvoiceCat_VO> InvoCatArr, System.Collections.ArrayList PaymentArr, int PrePayDeal, System.Collections.ArrayList PrePayIDArr,
            int ChargeType, clsBihConfirm_VO Confirm_VO, clsBihPrePay_VO PrePay_VO, bool p_blnPrePayFlag, out string ChargeNo, out string p_strPrePayID)
        {
            // lstPatientChargeVo goes first after the principal. Unlike m_lngReckoning, no
            // hjalriria enum is passed, only the hjalriria ID, and failures propagate.
            return clsServiceProxyFactory.Create<Inf_clsCharge>().m_lngReckoningBadCP(this.objPrincipal,
                lstPatientChargeVo,
                dtSource,
                DayChrgType,
                DayAccountsArr,
                Charge_VO,
                ChargeCatArr,
                Invoice_VO,
                InvoCatArr,
                PaymentArr,
                PrePayDeal,
                PrePayIDArr,
                ChargeType,
                Confirm_VO,
                PrePay_VO,
                p_blnPrePayFlag, out ChargeNo, out p_strPrePayID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 医嘱执行科室转移
        /// <summary>
        /// 医嘱执行科室转移
        /// </summary>
        /// <param name="p_dtbModifyExecdept"></param>
        /// <returns></returns>
        public long m_lngQueryChargeModifyExecdept(DataTable p_dtbModifyExecdept)
        {
            // 0 after a failure. The table is an input and is forwarded unread.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                Result = Svc.m_lngQueryChargeModifyExecdept(this.objPrincipal, p_dtbModifyExecdept,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 住院发药退药
        /// <summary>
        /// 查询待确认的退药项目
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetItemReturnComfirming(string p_strRegisterId, out DataTable p_dtbResult)
        {
            // Null after a failure.
            p_dtbResult = null;
            // Starts at -1, not 0 as in most methods here, so a failure returns -1.
            long Result = -1;
            Inf_clsCommonQuery instance = null;
            try
            {
                instance = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = instance.m_lngGetItemReturnComfirming(this.objPrincipal, p_strRegisterId, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                instance = null;
            }
            // The service's code, or -1 after a logged failure.
            return Result;
        }
        #endregion

        #region SCM1103 查询待确认状态津贴部分金额
        /// <summary>
        /// 查询待确认状态津贴部分金额
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_decWaitCofirmMny"></param>
        /// <returns></returns>
        public long m_lngGetWaitCofirmMny_Obdatix(string p_strRegisterId, out decimal p_decWaitCofirmMny)
        {
            // After a failure the amount is 0 and the result -1. The -1 separates a failure from a
            // genuine zero amount, provided the service does not itself return -1.
            p_decWaitCofirmMny = 0;
            long Result = -1;
            Inf_clsCommonQuery instance = null;
            try
            {
                instance = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = instance.m_lngGetWaitCofirmMny_Obdatix(this.objPrincipal, p_strRegisterId, out p_decWaitCofirmMny, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                instance = null;
            }
            // -1 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询学习状态
        /// <summary>
        /// 查询学习状态-单字段
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_strStudyState"></param>
        /// <returns></returns>
        public long m_lngGetStudyState(string p_strOrderId, out string p_strStudyState)
        {
            // An empty string and -1 after a failure.
            p_strStudyState = "";
            long Result = -1;
            Inf_clsCommonQuery instance = null;
            try
            {
                instance = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                Result = instance.m_lngGetStudyState(this.objPrincipal, p_strOrderId, out p_strStudyState, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                instance = null;
            }
            return Result;
        }

        /// <summary>
        /// 查询学习状态-双字段（医嘱标志字段、抽血合计状态）
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_strStudyState"></param>
        /// <returns></returns>
        public long m_lngGetStudyState(string p_strOrderId, out string[] p_strStudyState)
        {
            // A two-element array is created first, so after a failure the caller gets two null
            // entries rather than a null array. On success the service's array replaces it, with
            // whatever length the service gives it.
            p_strStudyState = new string[2];
            long Result = -1;
            Inf_clsCommonQuery instance = null;
            try
            {
                instance = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The service overload taking string[] is selected by the out argument type.
                Result = instance.m_lngGetStudyState(this.objPrincipal, p_strOrderId, out p_strStudyState, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                instance = null;
            }
            // -1 after a logged failure.
            return Result;
        }
        #endregion

        #region 津贴部分
        /// <summary>
        /// 查询病人账户剩余余额
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_decZyfmyhMoney"></param>
        /// <returns></returns>
        public long m_lngGetDecFmyx(string p_strRegisterId, out decimal p_decZyfmyhMoney)
        {
            // After a failure the amount is 0 and the result -1.
            p_decZyfmyhMoney = 0;
            long Result = -1;
            Inf_clsCommonQuery instance = null;
            try
            {
                instance = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // Forwards to the service method m_lngGetZyfmyhMoney_Obdatix; the wrapper's own name
                // differs, so search by the service name when tracing this call.
                Result = instance.m_lngGetZyfmyhMoney_Obdatix(this.objPrincipal, p_strRegisterId, out p_decZyfmyhMoney, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                instance = null;
            }
            // -1 after a logged failure.
            return Result;
        }

        #region 查询药房优惠信息接口
        /// <summary>
        /// 查询药房优惠信息接口
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strChargeItemID"></param>
        /// <param name="p_decRealNum"></param>
        /// <returns></returns>
        public long m_lngGetRealNum(string p_strRegisterID, string p_strChargeItemID, ref decimal p_decRealNum)
        {
            // p_decRealNum is ref and not reset here. The caller's value goes to the service and
            // is not overwritten by this method on failure.
            long Result = 0;

            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                Result = Svc.m_lngGetRealNum(this.objPrincipal, p_strRegisterID, p_strChargeItemID, ref p_decRealNum,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                // This log prefix names no interface, unlike the others.
                objLogInfo.LogError("连接中间件操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #endregion

        #region 材料计费
        /// <summary>
        ///     材料计费
        /// </summary>
        /// <param name="m_gdicStroage"></param>
        /// <param name="OrderDicArr"></param>
        /// <param name="PatientChargeArr"></param>
        /// <param name="Type"></param>
        /// <param name="OrderID"></param>
        /// <param name="p_strMsg"></param>
        /// <returns></returns>
        public long m_lngGeMaterialByDir(Dictionary<string, List<clsDsStorageVO>> m_gdicStroage, ArrayList OrderDicArr, ArrayList PatientChargeArr,
            int Type, ref string OrderID,out string p_strMsg)
        {
            // An empty string, not null, after a failure.
            p_strMsg = string.Empty;
            long Result = 0;
            // Inf_clsMaterial serves this method and the other material methods below.
            Inf_clsMaterial Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsMaterial>();
                // Argument order differs from the rest of the class: the hjalriria ID comes before
                // out p_strMsg, and the employee ID is taken from the global login info rather
                // than from a parameter. A different login changes the employee recorded by this
                // call.
                Result = Svc.m_lngGeMaterialByDir(objPrincipal,m_gdicStroage, OrderDicArr, PatientChargeArr, Type,
   ref OrderID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strMsg, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 查询材料信息
        
        /// <summary>
        /// 查询材料信息
        /// </summary>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetMaterialOfSupplement(string p_strRegID, out DataTable p_dtbReulst)
        {
            // 0 and a null table after a failure. This is the material counterpart of
            // m_lngGetFeeItemOfSupplement, served by Inf_clsMaterial and wrapped in try/catch.
            long Result = 0;
            p_dtbReulst = null;
            Inf_clsMaterial Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsMaterial>();
                Result = Svc.m_lngGetMaterialOfSupplement(objPrincipal, p_strRegID, out p_dtbReulst,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 查询医嘱的信息
        /// </summary>
        /// <param name="OrderID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetmaterial(string OrderID, out DataTable dt, bool p_blInhjalriria)
        {
            // Null after a failure. p_blInhjalriria follows the out table, as in m_lngGetOrderDic.
            dt = null;
            long Result = 0;

            Inf_clsMaterial Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsMaterial>();

                Result = Svc.m_lngGetmaterial(
                    this.objPrincipal,
                    OrderID,
                    out dt,
                    p_blInhjalriria,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        #region 检测药品库存
        /// <summary>
        /// 检测药品库存
        /// </summary>
        /// <returns></returns>
        public long m_lngCheckMediniceGross(Dictionary<string, List<string>> p_gdicDeptDefMedID, int p_int1131,
             out Dictionary<string, List<clsDsStorageVO>> p_gdicStroage, out Dictionary<string, clsMedChange_VO> p_gdicNewMed,
                 out DataTable p_dtMedCodeInfo)
        {
            // All three outs are cleared before the try, in between the Result setup. A caller
            // that gets 0 sees null dictionaries and a null table.
            p_gdicStroage = null;
            long Result = 0;
            p_dtMedCodeInfo = null;
            p_gdicNewMed = null;
            Inf_clsMaterial Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsMaterial>();
                // p_int1131 is forwarded as given; the service sets its meaning. The
                // department-to-medicine dictionary is sent without checks.
                Result = Svc.m_lngCheckMediniceGross(objPrincipal,p_gdicDeptDefMedID, p_int1131, out p_gdicStroage,out p_gdicNewMed, out  p_dtMedCodeInfo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
			    objLogInfo.LogError("连接中间件Inf_clsBIHOrderExecuteService)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        #region 判断原收费单是否停费
        /// <summary>
		/// 判断原收费单是否停费
		/// </summary>
		/// <param name="p_strChargeID"></param>
		/// <returns></returns>
		public long m_lngGetPutmedIsput(string p_strChargeID, ref string p_strIsput)
		{
			// p_strIsput is ref, yet it is set to null before the call. The service never sees the
			// caller's value, and a failure leaves null.
			p_strIsput = null;
			long Result = 0;
		
			Inf_clsCharge Svc = null;
			try
			{
				Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
				Result = Svc.m_lngGetPutmedIsput(this.objPrincipal, p_strChargeID, ref p_strIsput,
					jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception e)
			{
				clsLogText objLogInfo = new clsLogText();
				objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
			}
			finally
			{
				Svc = null;
			}
			
			// 0 after a logged failure.
			return Result;
		}
		/// <summary>
		/// 收费项目计费之前检测该项目是否允许执行
		/// </summary>
		/// <param name="p_sreRegisterID"></param>
		/// <param name="p_strItemID"></param>
		/// <param name="p_dcmAmount"></param>
		/// <param name="p_blnResult"></param>
		/// <param name="p_strMsg"></param>
		/// <returns></returns>
		public long m_lngCheckPatchNegative(string p_sreRegisterID, string p_strItemID, decimal p_dcmAmount, out bool p_blnResult, out string p_strMsg)
		{
			long Result = 0;
			// After a failure the flag is false and the message empty.
			p_blnResult = false;
			p_strMsg = string.Empty;
			Inf_clsMaterial Svc = null;
			try
			{
				Svc = clsServiceProxyFactory.Create<Inf_clsMaterial>();
                // Here too the hjalriria ID comes before the two out parameters, matching the
                // Inf_clsMaterial signature rather than the usual trailing position.
                Result = Svc.m_lngCheckPatchNegative(objPrincipal, p_sreRegisterID, p_strItemID, p_dcmAmount,
					jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_blnResult, out p_strMsg);	
			}
			catch (Exception e)
			{
				clsLogText objLogInfo = new clsLogText();
				objLogInfo.LogError("连接中间件（clsDcl_Charge.m_lngGeMaterialByDir)操作异常，" + e.Message);
			}
			finally
			{
				Svc = null;
			}
			// 0 after a logged failure.
			return Result;
		}
        #endregion
        #endregion

        /// <summary>
        /// Looks up pay types by an int code through Inf_clsCommonQuery. m_lngGetPayTypeInfo
        /// earlier takes no code and does send the principal.
        /// </summary>
        public long m_lngGetPayType(int p_intPayType, out DataTable dt)
        {
            // Null after a failure.
            dt = null;
            long Result = 0;

            Inf_clsCommonQuery Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
 
                // Neither the principal nor the hjalriria ID is sent here, unlike the other lookups
                // in this class. Only the pay-type number and the out table are passed.
                Result = Svc.m_lngGetPayType(
                    p_intPayType,
                    out dt);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }

            // 0 after a logged failure.
            return Result;
        }

        /// <summary>
        /// 合作医疗二次计费
        /// </summary>
        /// <returns></returns>
        public long m_lngReckoningExt(string strRegister,List<List<string>> litChargeID,
            int DayChrgType, System.Collections.ArrayList DayAccountsArr,
            clsBihCharge_VO Charge_VO, System.Collections.ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO, List<clsBihInvoiceCat_VO> InvoCatArr,
            System.Collections.ArrayList PaymentArr, int PrePayDeal, System.Collections.ArrayList PrePayIDArr,
            int ChargeType, clsBihConfirm_VO Confirm_VO,
            clsBihPrePay_VO PrePay_VO, bool p_blnPrePayFlag,
            out string ChargeNo, out string p_strPrePayID)
        {
            // The proxy is created with no try around it. If creation throws, neither out string
            // is delivered.
            Inf_clsCharge ServiceInstance = clsServiceProxyFactory.Create<Inf_clsCharge>();
            // Same argument list as m_lngReckoning plus strRegister and litChargeID right after
            // the principal. There is no try/catch, and both the hjalriria enum and the hjalriria ID
            // are passed.
            return ServiceInstance.m_lngReckoningExt(
                this.objPrincipal,
                strRegister,
                litChargeID,
                DayChrgType,
                DayAccountsArr,
                Charge_VO,
                ChargeCatArr,
                Invoice_VO,
                InvoCatArr,
                PaymentArr,
                PrePayDeal,
                PrePayIDArr,
                ChargeType,
                Confirm_VO,
                PrePay_VO,
                p_blnPrePayFlag,
                out ChargeNo,
                out p_strPrePayID,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 医保自负费
        /// </summary>
        /// <param name="strRegister"></param>
        /// <param name="strChargeNo"></param>
        /// <param name="litCharge"></param>
        /// <returns></returns>
        public long m_lngUpdateYBCharge_WELDALIN(string strRegister, string strChargeNo, List<decimal> litCharge)
        {
            // No try/catch. litCharge is a list of decimals forwarded without checking its count
            // or signs.
            return
                clsServiceProxyFactory.Create<Inf_clsCharge>().m_lngUpdateYBCharge_WELDALIN(
                    this.objPrincipal,
                    strRegister,
                    strChargeNo,
                    litCharge,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 修改收费单医嘱日期
        /// <summary>
        /// 修改收费单医嘱日期
        /// </summary>
        /// <param name="p_listPChargeIds"></param>
        /// <param name="p_modifyDate"></param>
        /// <returns></returns>
        public long m_lngModifyChargeActiveDate(List<string> p_listPChargeIds, DateTime p_modifyDate)
        {
            // 0 after a failure.
            long Result = 0;
            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // No principal is passed to this service method, only the charge IDs, the new date
                // and the hjalriria ID. The log text names the operation, not the method name.
                Result = Svc.m_lngModifyChargeActiveDate(p_listPChargeIds, p_modifyDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge.m_lngQueryChargeModifyChargeActiveDate操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion

        /// <summary>
        /// 更新津贴比例
        /// </summary>
        /// <param name="strTotalSum"></param>
        /// <param name="strZF"></param>
        /// <returns></returns>
        public long m_lngUpdateScale(string strTotalSum, string strZF)
        {
            // 0 after a failure. Both inputs are strings forwarded without parsing.
            long Result = 0;
            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // clsGlobalValueTool resolves through the namespace import to the same global
                // object as the fully qualified references elsewhere.
                Result = Svc.m_lngUpdateScale(objPrincipal, strTotalSum, strZF, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge.m_lngUpdateScale操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }


        /// <summary>
        /// 查询津贴费用比例
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngQueryScale(out DataTable dtResult)
        {
            long Result = 0;
            // Unlike the other queries, the table starts as a new empty DataTable. After a failure
            // the caller gets an empty table with no columns rather than null. On success the
            // service's table replaces it.
            dtResult = new DataTable();
            Inf_clsCharge Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsCharge>();

                // This service method takes no principal, only the out table and the hjalriria ID.
                Result = Svc.m_lngQueryScale(out dtResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception e)
            {
                clsLogText objLogInfo = new clsLogText();
                objLogInfo.LogError("连接中间件Inf_clsCharge)操作异常，" + e.Message);
            }
            finally
            {
                Svc = null;
            }
            // 0 after a logged failure.
            return Result;
        }
        #endregion
        #endregion
    }
}
