/*
 * Acts as the client-side controller for printing the inpatient settlement bill. Each public
 * method forwards one query to the Inf_clsRptBursaryChargeQuerySvc middle-tier service and returns
 * its tables or objects through out parameters. Every method follows the same steps: clear its
 * outputs, build a fresh proxy from clsServiceProxyFactory, pass the principal held by the base
 * controller along with the caller's arguments, and return the service's code unchanged. Any
 * exception from the factory or the call is written to the text log and becomes a return of 0. A
 * zero can therefore mean either a failure reported by the service or a thrown error. The calls
 * share no state, and each one builds and drops its own proxy, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 功能: 住院结帐单打印的领域控制器
    /// 描述: 该类完成住院结帐单打印的业务逻辑
    /// 创建时间: 2010-02-08
    /// </summary>
    class clsDcl_RptBursaryCharge : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 根据住院号查询最后一次就诊婴儿的信息（小计超过50元的）
        /// <summary>
        /// 根据住院号查询最后一次就诊婴儿的信息（小计超过50元的）
        /// </summary>
        /// <param name="p_strInpatientId">病人住院号</param>
        /// <param name="p_dtbData">婴儿结账单数据集</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于等于0操作失败)</returns>
        public long m_lngGetLastPatientInfo(string p_strInpatientId, out DataTable p_dtbData)
        {
            // Out values are set to null first so the catch path can return with every out
            // parameter definitely assigned. When 0 comes back after an exception, treat p_dtbData
            // as possibly null.
            p_dtbData = null;
            long m_lngRes = 0;
            // Declared outside the try so the finally block can still reach it after an exception.
            Inf_clsRptBursaryChargeQuerySvc m_objSvc = null;
            try
            {
                // Created inside the try, so a proxy-factory failure is logged and returns 0 like
                // any service error. Every call in this class adds the current hjalriria's ID as
                // the last argument.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptBursaryChargeQuerySvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetLastPatientInfo(base.objPrincipal, p_strInpatientId, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The code goes back exactly as the service produced it. Per the method's doc, a
                // value greater than 0 means success, so callers must test it before reading
                // p_dtbData.
                return m_lngRes;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without the stack trace, and nothing is
                // rethrown. The caller sees nothing but the 0 return.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptBursaryChargeQuerySvc)操作异常，" + ex.Message);
                return 0;
            }
            finally
            {
                // This only clears the local reference. Nothing in this method closes or disposes
                // the proxy.
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion

        #region 按计费分类汇总住院结帐单
        /// <summary>
        /// 按计费分类汇总住院结帐单
        /// </summary>
        /// <param name="p_strRegisterID">就诊序号</param>
        /// <param name="p_strChargeNo">单据号</param>
        /// <param name="p_intType">还是没有退？还是全部？还是只打印退费</param>
        /// <param name="p_dmlPersent">打印百分比0~1之间的小数</param>
        /// <param name="p_intChargeFlag">查询状态标记（1-正常收费，2-只查询退费费用）</param>
        /// <param name="p_objBihPatientVO">输出参数，病人结帐信息</param>
        /// <param name="p_strRecempName">输出参数，操作人员姓名</param>
        /// <param name="p_dtbDate">输出参数，收费日期</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于等于0操作失败)</returns>
        public long m_lngGetChargeClassify(string p_strRegisterID, string p_strChargeNo,
            int p_intType, decimal p_dmlPersent, int p_intChargeFlag,
            out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName, out DataTable p_dtbDate)
        {
            // All three outputs (patient VO, operator name and date table) are nulled up front so
            // the catch path can return with them assigned.
            p_objBihPatientVO = null;
            p_strRecempName = null;
            p_dtbDate = null;
            long m_lngRes = 0;
            Inf_clsRptBursaryChargeQuerySvc m_objSvc = null;
            try
            {
                // p_intType, p_dmlPersent and p_intChargeFlag are forwarded unchecked. The
                // documented 0 to 1 range for the percentage and the 1 or 2 values for the flag
                // are not enforced anywhere in this method.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptBursaryChargeQuerySvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetChargeClassify(base.objPrincipal,
                    p_strRegisterID, p_strChargeNo, p_intType, p_dmlPersent, p_intChargeFlag,
                    out p_objBihPatientVO, out p_strRecempName, out p_dtbDate,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // A positive code is the only sign that the out VO, name and table were filled by
                // the service.
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptBursaryChargeQuerySvc)操作异常，" + ex.Message);
                // A zero from the catch comes with all three outputs possibly null.
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion

        #region 明细住院结帐单
        /// <summary>
        /// 明细住院结帐单
        /// </summary>
        /// <param name="p_strRegisterID">就诊序号</param>
        /// <param name="p_strChargeNo">单据号</param>
        /// <param name="p_intType">还是没有退？还是全部？还是只打印退费</param>
        /// <param name="p_dmlPersent">打印百分比0~1之间的小数</param>
        /// <param name="p_intChargeFlag">查询状态标记（1-正常收费，2-只查询退费费用）</param>
        /// <param name="p_objBihPatientVO">输出参数，病人结帐信息</param>
        /// <param name="p_strRecempName">输出参数，操作人员姓名</param>
        /// <param name="p_lstObjBihChargeVoArr">输出参数，病人收费详细</param>
        /// <param name="p_lststrDate">输出参数，日期数组</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于等于0操作失败)</returns>
        public long m_lngGetChargeItem(string p_strRegisterID, string p_strChargeNo,
            int p_intType, decimal p_dmlPersent, int p_intChargeFlag,
            out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName,
            out List<jalmeDor.Ipd.ValueObject.clsBihPatientCharge_VO> p_lstObjBihChargeVoArr, out List<string> p_lststrDate)
        {
            // The two lists are also nulled, so on failure the caller must not iterate them
            // without a null check.
            p_strRecempName = null;
            p_objBihPatientVO = null;
            p_lststrDate = null;
            p_lstObjBihChargeVoArr = null;
            long m_lngRes = 0;
            Inf_clsRptBursaryChargeQuerySvc m_objSvc = null;
            try
            {
                // This takes the same inputs as m_lngGetChargeClassify. Only the output shape
                // differs: a list of clsBihPatientCharge_VO rows and a list of date strings
                // instead of one DataTable.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptBursaryChargeQuerySvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetChargeItem(base.objPrincipal, p_strRegisterID, p_strChargeNo,
                    p_intType, p_dmlPersent, p_intChargeFlag,
                    out p_objBihPatientVO, out p_strRecempName, out p_lstObjBihChargeVoArr, out p_lststrDate,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The service's code is returned untouched, as in the other methods.
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptBursaryChargeQuerySvc)操作异常，" + ex.Message);
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion

        #region 取病人基本信息表
        /// <summary>
        /// 取病人基本信息表
        /// </summary>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_dtbData">病人基本信息表</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于等于0操作失败)</returns>
        public long m_lngGetHistoryItem(string p_strInPatientID, out DataTable p_dtbData)
        {
            // p_dtbData may still be null when the method returns 0 through the catch.
            p_dtbData = null;
            long m_lngRes = 0;
            Inf_clsRptBursaryChargeQuerySvc m_objSvc = null;
            try
            {
                // This lookup is keyed by inpatient number. m_lngGetHistoryItemByRegId below
                // fetches the same kind of basic-information table keyed by register ID.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptBursaryChargeQuerySvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetHistoryItem(objPrincipal, p_strInPatientID, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptBursaryChargeQuerySvc)操作异常，" + ex.Message);
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }

        /// <summary>
        /// 根据就诊序号查询病人基本信息
        /// </summary>
        /// <param name="p_strRegisterID">就诊序号</param>
        /// <param name="p_dtbData">病人基本信息表</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于等于0操作失败)</returns>
        public long m_lngGetHistoryItemByRegId(string p_strRegisterID, out DataTable p_dtbData)
        {
            // p_dtbData may still be null when the method returns 0 through the catch.
            p_dtbData = null;
            long m_lngRes = 0;
            Inf_clsRptBursaryChargeQuerySvc m_objSvc = null;
            try
            {
                // Same flow as m_lngGetHistoryItem, but the key is the register ID rather than the
                // inpatient number.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptBursaryChargeQuerySvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetHistoryItemByRegId(objPrincipal, p_strRegisterID, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptBursaryChargeQuerySvc)操作异常，" + ex.Message);
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion

        #region 住院结帐单多次就诊
        /// <summary>
        /// 住院结帐单多次就诊(判断是否分娩后婴儿的就诊情况)
        /// </summary>
        /// <param name="p_strInpatientID">住院号</param>
        /// <param name="p_dtbReulst">婴儿就诊信息</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于等于0操作失败)</returns>
        public long m_lngGetHistory(string p_strInpatientID, out DataTable p_dtbReulst)
        {
            // p_dtbReulst may still be null when the method returns 0 through the catch.
            p_dtbReulst = null;
            long m_lngRes = 0;
            Inf_clsRptBursaryChargeQuerySvc m_objSvc = null;
            try
            {
                // Uses the same inpatient-number key as m_lngGetLastPatientInfo and
                // m_lngGetHistoryItem, so one ID can drive all three lookups.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptBursaryChargeQuerySvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetHistory(base.objPrincipal, p_strInpatientID, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptBursaryChargeQuerySvc)操作异常，" + ex.Message);
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion
    }
}
