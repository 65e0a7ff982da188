/*
 * Gives the inpatient client synchronous calls into middleware services for outpatient
 * prescriptions, charge recalculation, order categories, admission and registration data, orders,
 * and exam and lab records. Each public method stands alone: it gets a typed proxy from
 * clsServiceProxyFactory, forwards its arguments with a principal and a hjalriria ID, and hands
 * back the service's long status plus any out or ref result. The class declares no fields and
 * needs no call order. The only shared input is the global hjalriria object, read at call time by
 * the methods that take no hjalriria ID argument. The three exam and lab methods go through
 * Inf_clsIpdInterfaceRequiredSvc instead of a Base.Svc interface.
 */
using System;
using System.Data;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;//日志类   


namespace jalmeDor.Ipd.Interface
{
    /// <summary>
    /// Client-side wrapper over middleware services. Every method follows one pattern: create a
    /// proxy per call, pass a hjalriria ID, catch and log any exception, and return the service's
    /// status code, which stays 0 when an exception is caught. Nothing is rethrown, so callers
    /// learn of a failure only through the return value and the log.
    /// </summary>
    public class clsBIHOrderInterface : clsDomainController_Base
    {
        #region 门诊接口

        #region 获取门诊处方
        /// <summary>
        /// 获取指定病人某就诊挂号单的所有处方明细
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="m_dtOutOrder">处方明细列表</param>
        /// <returns></returns>
        public long m_lngGetOutOrderByRegID(string m_strRegisterID, out DataTable m_dtOutOrder)
        {
            // Assigned before the try because an out parameter must be definitely assigned on
            // every return path, including the catch path taken when proxy creation or the call
            // throws; a caller that gets 0 and null should treat the data as absent.
            m_dtOutOrder = null;
            long m_lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface Interface = null;
            try
            {

                // A new proxy is created on every call and never kept in a field, so no proxy
                // instance is shared between calls or between methods.
                Interface = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface>();
                // A fresh clsPrincipal_VO is sent, and the hjalriria ID comes from the global
                // hjalriria object rather than from a parameter.
                m_lngRes = Interface.m_lngGetOutOrderByRegID(new clsPrincipal_VO(), m_strRegisterID, out m_dtOutOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {

                // Only the exception message is logged, without the stack trace or the register
                // ID, and the exception is swallowed here.
                new clsLogText().LogError("连接中间件iCare.Ipd.Base.Svc.clsBIHOrderInterface)操作异常，" + exp.Message);
            }
            finally
            {
                if (Interface != null)
                {
                    // Clearing the local only drops this method's reference; nothing is closed or
                    // disposed, and every finally block below repeats the same idiom.
                    Interface = null;
                }
            }


            // A result of 0 can mean either that the service itself returned 0 or that an
            // exception was caught, and the value alone does not tell the caller which.
            return m_lngRes;
        }
        #endregion
        #region 同步计算费用
        /// <summary>
        /// 同步计算费用
        /// </summary>
        /// <param name="registerId">挂号单号</param>
        /// <param name="patientId">病人编码</param>
        /// <returns></returns>
        public long m_lngSynchronizeCalcHisCharge(string registerId, string patientId)
        {
            // With no out parameter, this status code is the only result, so a failed
            // recalculation shows up to the caller only as 0 and a log line.
            long m_lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCaseHisChargeStatSvc Interface = null;
            try
            {

                Interface = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCaseHisChargeStatSvc>();
                // The other methods send a fresh clsPrincipal_VO, but this call passes
                // objPrincipal, a member this class does not declare, so the service receives
                // whatever principal the base object holds.
                m_lngRes = Interface.m_lngSynchronizeCalcHisCharge(objPrincipal, registerId, patientId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {

                new clsLogText().LogError("连接中间件 jalmeDor.Ipd.Base.Svc.clsCaseHisChargeStatSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (Interface != null)
                {
                    Interface = null;
                }
            }


            return m_lngRes;
        }
        #endregion

        #region 出院带药接口增加获取药品分类方法
        /// <summary>
        /// 出院带药接口增加获取药品分类方法
        /// </summary>
        /// <param name="p_strText">编码或拼音</param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetAidOrderCate(string p_strText, out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Starts as null, so if proxy creation fails the caller gets null rather than an empty
            // array; the parameterless overload further down starts with an empty array instead.
            p_objResultArr = null;
            long m_lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery dd = null;
            try
            {

                dd = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // p_strText is forwarded unchanged, so any matching on code or pinyin happens in
                // the service; this overload calls Inf_clsCommonQuery, while the parameterless one
                // calls a method of the same name on Inf_clsBIHOrderInterface.
                m_lngRes = dd.m_lngGetAidOrderCate(new clsPrincipal_VO(), p_strText, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {

                new clsLogText().LogError("连接中间件iCare.Ipd.Base.Svc.clsCommonQuery)操作异常，" + exp.Message);
            }
            finally
            {
                if (dd != null)
                {
                    dd = null;
                }
            }


            return m_lngRes;
        }
        #endregion
        #region  出院带药接口增加药品类型
        /// <summary>
        /// Takes no input apart from the global hjalriria ID and returns one clsSPECORDERCATE
        /// through the out parameter, which stays null if proxy creation throws.
        /// </summary>
        public long m_lngAddGetSPECORDERCATE(out jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo)
        {
            m_objSpecateVo = null;
            long m_lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHSPM_Svc dd = null;
            try
            {

                dd = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHSPM_Svc>();
                m_lngRes = dd.m_lngAddGetSPECORDERCATE(new clsPrincipal_VO(), out m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {

                new clsLogText().LogError("连接中间件iCare.Ipd.Base.Svc.clsBIHSPM_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (dd != null)
                {
                    dd = null;
                }
            }


            return m_lngRes;
        }
        #endregion
        #endregion
        #region 住院信息

        #region 获取病人入院信息
        /// <summary>
        /// 获取病人入院信息
        /// </summary>
        /// <param name="p_strPatienID">病人编码</param>
        /// <param name="p_strHjalririaId">院区代号</param>
        /// <param name="p_DtbResult"></param>
        /// <returns></returns>
        public long m_lngGetBeInHjalririaInfo(string p_strPatienID, string p_strHjalririaId, out DataTable p_DtbResult)
        {
            // p_strHjalririaId is not checked here, so a null or empty value goes to the service
            // as given.
            p_DtbResult = null;
            long m_lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface dd = null;
            try
            {

                dd = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface>();
                // The hjalriria ID here is the caller's p_strHjalririaId, not the global hjalriria
                // object used by most other methods, so the caller chooses which hjalriria area is
                // queried.
                m_lngRes = dd.m_lngGetBeInHjalririaInfo(new clsPrincipal_VO(), p_strPatienID, out p_DtbResult, p_strHjalririaId);
            }
            catch (Exception exp)
            {

                new clsLogText().LogError("连接中间件iCare.Ipd.Base.Svc.clsBIHOrderInterface)操作异常，" + exp.Message);
            }
            finally
            {
                if (dd != null)
                {
                    dd = null;
                }
            }


            return m_lngRes;
        }
        #endregion
        #region 获取病人住院登记信息
        /// <summary>
        /// 获取病人住院登记信息
        /// </summary>
        /// <param name="Registerid">住院号挂号单号</param>
        /// <param name="p_strHjalririaId">院区代号</param>
        /// <param name="p_dtbResult">返回查询结果</param>
        /// <returns></returns>
        public long m_lngGetPatientInfobyRegisterID(string Registerid, string p_strHjalririaId, ref DataTable p_dtbResult)
        {
            // No initial assignment is needed because p_dtbResult is ref: the caller must pass an
            // assigned value, and that value is left in place if proxy creation throws.
            long m_lngRes = 0;
            jalmeDor.Ipd.Patient.Gui.Inf_clsBihRegisterSvc registerSvc = null;
            try
            {
                registerSvc = clsServiceProxyFactory.Create<jalmeDor.Ipd.Patient.Gui.Inf_clsBihRegisterSvc>();
                // This proxy type comes from the Patient.Gui namespace rather than Base.Svc, and
                // the table is passed by ref, so the service may fill the caller's table or
                // replace the reference.
                m_lngRes = registerSvc.m_lngGetPatientInfobyRegisterID(new clsPrincipal_VO(), Registerid, ref p_dtbResult, p_strHjalririaId);
            }
            catch (Exception exp)
            {
                new clsLogText().LogError("连接中间件(jalmeDor.Ipd.Patient.Svc.clsBihRegisterSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (registerSvc != null)
                {
                    registerSvc = null;
                }
            }

            return m_lngRes;
        }
        #endregion
        #region 获取病人医嘱信息
        /// <summary>
        /// 获取病人医嘱信息
        /// </summary>
        /// <param name="p_strRegisterid">挂号单号</param>
        /// <param name="p_strHjalririaId">院区代号</param>
        /// <param name="arrOrder">返回查询结果</param>
        /// <returns></returns>
        public long GetOrderByRegisterId(string p_strRegisterid, string p_strHjalririaId, out jalmeDor.Ipd.ValueObject.clsBIHOrder[] arrOrder)
        {
            // arrOrder is null when proxy creation fails, so a caller that iterates it without
            // checking the status gets a NullReferenceException.
            arrOrder = null;
            long m_lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface orderSvc = null;
            try
            {
                orderSvc = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface>();
                // As in m_lngGetBeInHjalririaInfo, the hjalriria ID is the caller's argument
                // rather than the global one, even though the name lacks the m_lng prefix of the
                // other methods.
                m_lngRes = orderSvc.GetOrderByRegisterId(new clsPrincipal_VO(), p_strRegisterid, out arrOrder, p_strHjalririaId);
            }
            catch (Exception exp)
            {
                new clsLogText().LogError("连接中间件(jalmeDor.Ipd.Base.Svc.clsBIHOrderInterface)操作异常，" + exp.Message);
            }
            finally
            {
                if (orderSvc != null)
                {
                    orderSvc = null;
                }
            }

            return m_lngRes;
        }
        #endregion

        #region  获取病人检查项目
        /// <summary>
        /// 获取病人检查项目
        /// </summary>
        /// <param name="PatientID">病人ID</param>
        /// <param name="Registerid">挂号单ID</param>
        /// <param name="table">结果返回</param>
        /// <returns></returns>
        public long GetJianChaByPatientID(string PatientID, string Registerid, out DataTable table)
        {
            // Callers pass no hjalriria ID here; it is read from the global hjalriria object when
            // the call runs, so the area queried follows the global setting.
            table = null;
            long reslust = 0;
            Inf_clsIpdInterfaceRequiredSvc Interface = null;
            try
            {
                Interface = clsServiceProxyFactory.Create<Inf_clsIpdInterfaceRequiredSvc>();
                // The proxy type is bound by its ComImport attribute to the Ipd.Interface.Utility
                // assembly, so this call reaches a different service from the Base.Svc methods
                // above.
                reslust = Interface.m_lngGetJianChaByPatientID(PatientID, Registerid, out table, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {

                new clsLogText().LogError("连接中间件(jalmeDor.Ipd.Interface.Svc.clsIpdInterfaceRequiredSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (Interface != null)
                {
                    Interface = null;
                }
            }

            return reslust;
        }
        #endregion
        #endregion

        #region 连接中间件获取医技检验项目病人信息
        /// <summary>
        /// 根据病人ID 获取病人检验信息
        /// </summary>
        /// <param name="PatientID">病人Id</param>
        /// <param name="Registerid">挂号单Id</param>
        /// <param name="table">结果记录集</param>
        /// <returns></returns>
        public long GetLisByPatientID(string PatientID, string Registerid, out DataTable table)
        {
            // Same shape as GetJianChaByPatientID; only the service method differs, so the two use
            // one proxy type but each call creates its own instance.
            table = null;
            long reslust = 0;
            Inf_clsIpdInterfaceRequiredSvc Interface = null;

            try
            {
                Interface = clsServiceProxyFactory.Create<Inf_clsIpdInterfaceRequiredSvc>();
                // PatientID and Registerid are passed without any null or empty check, and table
                // stays null if proxy creation throws.
                reslust = Interface.m_lngGetLisByPatientID(PatientID, Registerid, out table, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {

                new clsLogText().LogError("连接中间件(jalmeDor.Ipd.Interface.Svc.clsIpdInterfaceRequiredSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (Interface != null)
                {
                    Interface = null;
                }
            }
            return reslust;

        }
        /// <summary>
        /// 根据申请号获取病人LIS检验项目信息
        /// </summary>
        /// <param name="SQH">申请号</param>
        /// <param name="table">返回结果记录集</param>
        /// <returns></returns>
        public long GetLisBySQH(string SQH, out DataTable table)
        {
            // SQH goes to the service with no null or empty check, and table stays null if proxy
            // creation throws.
            table = null;
            long reslust = 0;
            Inf_clsIpdInterfaceRequiredSvc Interface = null;
            try
            {
                Interface = clsServiceProxyFactory.Create<Inf_clsIpdInterfaceRequiredSvc>();
                reslust = Interface.m_lngGetLisBySQH(SQH, out table, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {

                new clsLogText().LogError("连接中间件(jalmeDor.Ipd.Interface.Svc.clsIpdInterfaceRequiredSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (Interface != null)
                {
                    Interface = null;
                }
            }


            return reslust;

        }
        #endregion

        #region 获取医嘱药品分类信息(医嘱分类用)
        /// <summary>
        /// 出院带药接口增加获取药品分类方法 
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetAidOrderCate(out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Starts as a zero-length array rather than null, so a caller that reads it after
            // proxy creation fails can still take its Length safely.
            p_objResultArr = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[0];
            long m_lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface dd = null;
            try
            {
                dd = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHOrderInterface>();

                // Passes an empty text and calls Inf_clsBIHOrderInterface, not the
                // Inf_clsCommonQuery service used by the overload above, though both return
                // clsT_aid_bih_ordercate_VO arrays.
                m_lngRes = dd.m_lngGetAidOrderCate(new clsPrincipal_VO(), "", out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {

                new clsLogText().LogError("连接中间件 jalmeDor.Ipd.Base.Svc.clsCommonQuery)操作异常，" + exp.Message);
            }
            finally
            {
                if (dd != null)
                {
                    dd = null;
                }
            }


            // A non-null empty array with status 0 can come from an exception caught before the
            // service ran, so the array being present does not show that the service was reached.
            return m_lngRes;
        }
        #endregion

    }
}
