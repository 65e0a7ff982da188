/*
 * Forwards inpatient, bed and order requests from the client to four remote services: the order,
 * bed-manage, register and stat-query services. Every method that calls a service creates its own
 * proxy through clsServiceProxyFactory and passes the inherited objPrincipal and the global
 * hjalriria ID. Exceptions are caught and logged, so callers get 0 or false rather than an
 * exception, and out values are set to null or a default before the call. Some methods reshape the
 * result: m_lngIshasAdvice turns a count into a bool, and the two charge methods collapse a result
 * code and a success flag into 0, 1 or 2. The methods share no state, so any call order works.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Bed.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Svc;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 住院病人控制器类
    /// </summary>
    public class clsDcl_Register : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 方法
        #region -------------------公共方法-----------------------------

        /// <summary>
        /// 获取该病人是否开有未停检医嘱,用于体温单中药医嘱
        /// </summary>
        /// <param name="p_strRegisterID">登记ID</param>
        /// <param name="p_blnHaveStop">结果</param>
        /// <returns></returns>
        public long m_lngGetNotStopLongOrderByRegisterID3(string p_strRegisterID, out bool p_blnHaveStop)
        {
            // The service takes this flag by ref, so it needs a value before the call. False is
            // what the caller sees if the call throws or the service leaves the flag unchanged.
            p_blnHaveStop = false;
            long lngRes = 0;
            Inf_clsBIHOrderInterface svcOrder = null;
            try
            {
                svcOrder = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                // The service result code is returned as is; only the flag tells whether such
                // orders exist.
                lngRes = svcOrder.m_lngGetNotStopLongOrderByRegisterID(this.objPrincipal, p_strRegisterID, ref p_blnHaveStop,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBIHOrderInterface)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcOrder != null) { svcOrder = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 取得护理分区
        /// </summary>
        /// <param name="p_strAreaID"></param>
        /// <returns></returns>  
        public long m_lngGetAreaInfoByID(string p_strAreaID, out clsT_BSE_DEPTDESC_VO objResult)
        {
            long lngRes = 0;
            // The out parameter is pre-set so it is assigned even when the catch path returns.
            objResult = null;
            Inf_clsBedManageSvc svcBedManage = null;
            try
            {
                svcBedManage = clsServiceProxyFactory.Create<Inf_clsBedManageSvc>();
                // Area and bed lookups both go to the bed-manage service, and objResult stays null
                // when the call throws.
                lngRes = svcBedManage.m_lngGetAreaInfoByID(this.objPrincipal, p_strAreaID, out objResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBedManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedManage != null) { svcBedManage = null; }
            }
            return lngRes;
        }


        /// <summary>
        /// 根据床位ID,获取床位
        /// </summary>
        /// <param name="p_strBedID">床位ID</param>
        /// <returns></returns>
        public long m_lngGetBedInfoByID(string p_strBedID, out clsT_Bse_Bed_VO objResult)
        {
            long lngRes = 0;
            objResult = null;
            Inf_clsBedManageSvc svcBedManage = null;

            try
            {
                svcBedManage = clsServiceProxyFactory.Create<Inf_clsBedManageSvc>();
                lngRes = svcBedManage.m_lngGetBedInfoByID(this.objPrincipal, p_strBedID, out objResult,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBedManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedManage != null) { svcBedManage = null; }
            }
            return lngRes;
        }


        /// <summary>
        /// 根据病人编号，获取病人实体对象(住院登记)
        /// </summary>
        /// <param name="p_strRegisterID">登记ID／住院登记病人编号</param>
        /// <returns></returns>
        public long m_lngGetPatientRegisterInfoByID(string p_strRegisterID, out clsT_Opr_Bih_Register_VO objResult)
        {
            long lngRes = 0;
            objResult = null;
            Inf_clsBedManageSvc svcBedManage = null;
            try
            {
                svcBedManage = clsServiceProxyFactory.Create<Inf_clsBedManageSvc>();
                // This returns the same register value object type as
                // m_lngGetBinRegisterByRegisterID, but it goes through the bed-manage service
                // rather than the register service.
                lngRes = svcBedManage.m_lngGetPatientRegisterInfoByID(this.objPrincipal, p_strRegisterID, out objResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBedManageSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedManage != null) { svcBedManage = null; }
            }
            return lngRes;
        }


        /// <summary>
        /// 获取病人的最后一次转床信息
        /// </summary>
        /// <param name="p_strRegisterID">登记ID</param>
        /// <returns></returns>
        public long m_lngGetTransferInfoByRegisterID(string p_strRegisterID, out clsT_Opr_Bih_Transfer_VO p_objResult)
        {
            long lngRes = 0;
            p_objResult = null;
            Inf_clsBihRegisterSvc svcBedRegister = null;
            try
            {
                svcBedRegister = clsServiceProxyFactory.Create<Inf_clsBihRegisterSvc>();
                // A single clsT_Opr_Bih_Transfer_VO comes back, not a list.
                lngRes = svcBedRegister.m_lngGetTransferInfoByRegisterID(this.objPrincipal, p_strRegisterID, out p_objResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Logged and swallowed: the caller gets 0 and a null p_objResult, so a connection
                // failure and a service-side 0 look the same to it.
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihRegisterSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedRegister != null) { svcBedRegister = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 停止全院某病人的所有长期医嘱
        /// </summary>
        /// <param name="p_strRegisterID">登记ID</param>
        /// <returns></returns>
        public long m_lngStopANDAuditingOrderByRegID(string p_strRegisterID, string strHandlerID, string p_strHandlerName)
        {
            long lngRes = 0;
            Inf_clsBIHOrderInterface svcOrder = null;
            try
            {
                svcOrder = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                // Both the handler ID and the handler name are forwarded as given, with no check
                // here for null or empty values.
                lngRes = svcOrder.m_lngStopANDAuditingOrderByRegID(this.objPrincipal, p_strRegisterID, strHandlerID, p_strHandlerName,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBIHOrderInterface)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcOrder != null) { svcOrder = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 判断是否有医嘱（的初次转入或转出）
        /// </summary>
        /// <param name="p_strRegisterID">登记ID</param>
        /// <returns></returns>
        public bool m_lngIshasAdvice(string p_strRegisterID)
        {
            bool isRes = false;
            // intCount starts at 0, so a failed or throwing call cannot produce true.
            int intCount = 0;
            long lngRes = 0;
            Inf_clsBihRegisterSvc svcBedRegister = null;
            try
            {
                svcBedRegister = clsServiceProxyFactory.Create<Inf_clsBihRegisterSvc>();
                lngRes = svcBedRegister.m_lngIshasAdvice(this.objPrincipal, p_strRegisterID, out intCount,
                     jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so the method continues to the check below with
                // lngRes still 0 and returns false.
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihRegisterSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedRegister != null) { svcBedRegister = null; }
            }
            // Both checks are needed. A positive result code with a count of 0 means no matching
            // order, and a count read after a failed call is not relied on. For example, result 1
            // with count 3 gives true, while result 1 with count 0 gives false, and so does result
            // 0 with count 5.
            if (lngRes > 0 && intCount > 0)
            {
                isRes = true;
            }
            return isRes;
        }

        /// <summary>
        /// 通过登记ID获得病人的流水登记信息
        /// </summary>
        /// <param name="p_strRegisterid_chr">登记ID</param>
        /// <returns></returns>
        public long m_lngGetBinRegisterByRegisterID(string p_strRegisterid_chr, out clsT_Opr_Bih_Register_VO p_objResult)
        {
            long lngRes = 0;
            p_objResult = null;
            Inf_clsBihRegisterSvc svcBedRegister = null;
            try
            {
                svcBedRegister = clsServiceProxyFactory.Create<Inf_clsBihRegisterSvc>();
                lngRes = svcBedRegister.m_lngGetBinRegisterByRegisterID(this.objPrincipal, p_strRegisterid_chr, out p_objResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihRegisterSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedRegister != null) { svcBedRegister = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 是否存在待审核的会诊申请
        /// </summary>
        /// <param name="p_strRegisterID">登记ＩＤ</param>
        /// <returns>false:不存在</returns>
        public bool m_blnExistNotCheckConfreqOrder(string p_strRegisterID)
        {
            return false;
        }

        /// <summary>
        /// 根据登记Id获取病人欠费额
        /// </summary>
        /// <param name="p_strRegisterID">登记ID</param>
        /// <returns></returns>
        public long m_lngGetPatientDebtByRegisterID(string p_strRegisterID, out string strDebt)
        {
            long lngRes = 0;
            // The debt arrives as a string, not a number. Callers that need an amount must parse
            // it, and must handle null, which is what they get when the call throws.
            strDebt = null;
            Inf_clsBihStatQuerySvc svcbihStat = null;
            try
            {
                svcbihStat = clsServiceProxyFactory.Create<Inf_clsBihStatQuerySvc>();
                lngRes = svcbihStat.m_lngGetPatientDebtByRegisterID(this.objPrincipal, p_strRegisterID, out strDebt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_Inf_clsBihStatQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcbihStat != null) { svcbihStat = null; }
            }
            return lngRes;
        }
        #endregion
        #region -------------------入院流程相关-----------------------------------

        /// <summary>
        /// 收取当日病人的床位费
        /// </summary>
        /// <param name="p_strRegisterID">登记ID</param>
        /// <returns>成功收费返回1</returns>
        public long m_lngChargeBedForTodayPatient(string p_strRegisterID)
        {
            // blnRes carries the service's own success flag for the charge, separate from the
            // result code, and it stays false if the call throws.
            bool blnRes = false;
            long lngRes = 0;
            Inf_clsBihRegisterSvc svcBedRegister = null;
            try
            {
                svcBedRegister = clsServiceProxyFactory.Create<Inf_clsBihRegisterSvc>();
                // The service reports twice, through its long return and through the out flag, and
                // both feed the mapping below.
                lngRes = svcBedRegister.m_lngChargeBedForTodayPatient(this.objPrincipal, p_strRegisterID, out blnRes,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihRegisterSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedRegister != null) { svcBedRegister = null; }
            }
            // The mapping works like this: code 2 is passed through before the flag is read, any
            // other positive code gives 1 only when the flag is true, and zero or negative codes
            // give 0. For example, code 2 with flag false gives 2, code 1 or 5 with flag true
            // gives 1, code 1 with flag false gives 0, and code -1 gives 0.
            if (lngRes > 0)
            {
                if (lngRes == 2) return 2;
                if (blnRes) return 1;
                else
                    return 0;
            }
            else
                return 0;
        }

        /// <summary>
        /// 收取当日病人的诊断费
        /// </summary>
        /// <param name="p_strRegisterID">登记ID</param>
        /// <returns>成功收费返回1</returns>
        public long m_lngChargeDiagnosisForTodayPatient(string p_strRegisterID)
        {
            bool blnRes = false;
            long lngRes = 0;
            Inf_clsBihRegisterSvc svcBedRegister = null;
            try
            {
                svcBedRegister = clsServiceProxyFactory.Create<Inf_clsBihRegisterSvc>();
                lngRes = svcBedRegister.m_lngChargeDiagnosisForTodayPatient(this.objPrincipal, p_strRegisterID, out blnRes,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihRegisterSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedRegister != null) { svcBedRegister = null; }
            }
            // This uses the same mapping as m_lngChargeBedForTodayPatient: code 2 gives 2, another
            // positive code gives 1 only with the flag set, and anything else gives 0.
            if (lngRes > 0)
            {
                if (lngRes == 2) return 2;
                if (blnRes) return 1;
                else
                    return 0;
            }
            else
                return 0;
        }

        /// <summary>
        /// 离院处理
        /// </summary>
        ///<param name="objPatientVO">病人实体</param>
        ///<returns></returns>
        public long m_lngLeaveHjalriria(clsT_Opr_Bih_Leave_VO objPatientVO)
        {
            long lngRes = 0;
            Inf_clsBihRegisterSvc svcBedRegister = null;
            try
            {
                svcBedRegister = clsServiceProxyFactory.Create<Inf_clsBihRegisterSvc>();
                // The whole leave value object goes in one call, and nothing comes back except the
                // code; a thrown exception gives 0.
                lngRes = svcBedRegister.m_lngLeaveHjalriria(this.objPrincipal, objPatientVO,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihRegisterSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBedRegister != null) { svcBedRegister = null; }
            }
            return lngRes;
        }
        #endregion
        #endregion
    }
}
