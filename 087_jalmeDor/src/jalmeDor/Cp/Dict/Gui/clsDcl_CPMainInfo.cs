/*
 * Wraps calls to middle-tier services for a clinical-pathway dictionary screen: order groups,
 * order dictionaries with charges, frequencies, usages, departments, pathway nodes and case
 * templates. Each method builds a fresh proxy with clsServiceProxyFactory, forwards its arguments
 * plus the global m_strHJALRIRIAID_CHR (and, for some services, objPrincipal), and hands back the
 * service's long code with its out results. No state is shared between calls beyond those globals,
 * so the methods can be called in any order. Most methods catch any exception, log it with
 * clsLogText and return their starting code (0 or -1) with outputs possibly still null. The four
 * Inf_clsCpOprDalvariaSupported_Svc wrappers have no try block and let exceptions reach the
 * caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Cp.Dict.Svc;
using Cp.Opr.Svc;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Dict.Svc;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Svc;
using System.EnterpriseServices;
using jalmeDor.Ipd.Doctor.Svc;
using Inf_clsDoctorAdviceSvc = jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsDoctorAdviceSvc;

namespace jalmeDor.Cp.Dict.Gui
{
    public class clsDcl_CPMainInfo : clsDomainController_Base
    {
        #region 医嘱组套相关
        /// <summary>
        /// 根据对该医生操作医嘱的权限来查询医嘱组信息
        /// 现在可查询成员医生创建的共享的医嘱组。以及自己创建的医嘱组
        /// </summary>
        /// <param name="strFindString"></param>
        /// <param name="strEmpID"></param>
        /// <param name="strDeptID"></param>
        /// <param name="m_intClass"></param>
        /// <param name="arrGroup"></param>
        /// <param name="m_dtGroupDetail"></param>
        /// <returns></returns>
        internal long m_lngFindGroupAndDetail(string p_strFindString, string strEmpID, string strDeptID, int m_intClass, out clsT_aid_bih_ordergroup_VO[] arrGroup, out DataTable m_dtGroupDetail)
        {
            // Starts at 0 and is only overwritten by the service's return, so a failed proxy
            // creation or call also yields 0; callers cannot tell a failure from a service result
            // of 0 by the code alone.
            long lngRes = 0;
            // Both outputs are set before the try because C# requires out parameters to be
            // assigned on every path, and so that a failure before the call leaves them null.
            arrGroup = null;
            m_dtGroupDetail = null;
            Inf_clsGroupManagerSvc m_pobjSvc = null;
            try
            {
                // A new proxy is created on every call; nothing is cached on the controller, so
                // each method is independent of any earlier call.
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // Passes objPrincipal, the search text, employee, department and class values
                // unchanged, with the global id always last; arrGroup and m_dtGroupDetail come
                // back together from this single round trip.
                lngRes = m_pobjSvc.m_lngFindGroupAndDetail(objPrincipal, p_strFindString, strEmpID, strDeptID, m_intClass, out arrGroup, out m_dtGroupDetail, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, not rethrown, so the UI keeps running and
                // sees only lngRes and the outputs.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Only the local reference is cleared here; no other cleanup is done on the proxy.
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// Looks up order dictionary entries and their charge data in one call; the med flag, med
        /// id array and med department list are forwarded as given, including null.
        /// </summary>
        public long m_lngGetOrderDicCharge(string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, bool m_blLessMedControl, int p_intMedFlag, string[] m_strMedIDArr, List<string> p_glsMedDeptID, out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet)
        {
            // Outputs start null so a thrown exception leaves the caller with null, not a partial
            // result.
            arrDic = null;
            m_dsDicChargeSet = null;

            long lngRes = 0;

            Inf_clsGroupManagerSvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // The two branches differ only in the string literal passed just before the global
                // id; the choice depends solely on whether the global m_enmHjalriria equals
                // dravivik.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.dravivik)
                {
                    // Note the argument order to the service differs from this method's signature:
                    // m_strMedIDArr is passed before p_intMedFlag.
                    lngRes = m_pobjSvc.m_lngGetOrderDicCharge(objPrincipal, p_strFindString, m_intClass, m_strORDERCATEID_CHR, m_blLessMedControl, m_strMedIDArr, p_intMedFlag, p_glsMedDeptID, out arrDic, out m_dsDicChargeSet, "0000297",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    // Every enm value other than dravivik takes this branch, with the other
                    // literal.
                    lngRes = m_pobjSvc.m_lngGetOrderDicCharge(objPrincipal, p_strFindString, m_intClass, m_strORDERCATEID_CHR, m_blLessMedControl, m_strMedIDArr, p_intMedFlag, p_glsMedDeptID, out arrDic, out m_dsDicChargeSet, "00000",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches the preparation-type record for one order id through the group manager service;
        /// m_objMEDICINEPREPTYPE stays null if the call throws.
        /// </summary>
        internal long m_lngGetPrepTypeP(string m_strOrderId, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE)
        {
            // Returns 0 on failure as well, matching the other group-manager wrappers.
            long lngRes = 0;
            m_objMEDICINEPREPTYPE = null;
            Inf_clsGroupManagerSvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                lngRes = m_pobjSvc.m_lngGetPrepTypeP(objPrincipal, m_strOrderId, out m_objMEDICINEPREPTYPE,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up frequency entries matching strFindCode; arrFreq is null if the call fails.
        /// </summary>
        internal long m_lngGetRecipeFreq(string strFindCode, out clsAIDRecipeFreq[] arrFreq)
        {
            long lngRes = 0;
            arrFreq = null;
            Inf_clsGroupManagerSvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // The find code is forwarded unchanged, so any filtering by it is done in the
                // service.
                lngRes = m_pobjSvc.m_lngGetRecipeFreq(objPrincipal, strFindCode, out arrFreq,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up usage types matching strFindCode, returning them in arrType; on failure arrType
        /// stays null and the result is 0.
        /// </summary>
        internal long m_lngGetUsageType(string strFindCode, out clsBSEUsageType[] arrType)
        {
            // Output is set first here, but the effect is the same as in the sibling methods.
            arrType = null;
            long lngRes = 0;
            Inf_clsGroupManagerSvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                lngRes = m_pobjSvc.m_lngGetUsageType(objPrincipal, strFindCode, out arrType,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        #region 医嘱模板相关

        /// <summary>
        /// 按查询代码查询得到医嘱模板列表
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="m_dtTemArr"></param>
        /// <returns></returns>
        internal long m_lngFindGroupAndDetail(string strFindCode, out DataTable m_dtTemArr)
        {
            long lngRes = 0;
            m_dtTemArr = null;
            Inf_clsGroupManagerSvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // Only the find code and principal go to the service; the table comes back through
                // m_dtTemArr.
                lngRes = m_pobjSvc.m_lngGetCheckByFindString(objPrincipal, strFindCode, out m_dtTemArr,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same shape as the overload above but calls m_lngGetSampleByFindString, returning a
        /// sample list table for the find code.
        /// </summary>
        internal long m_lngGetSampleByFindString(string strFindCode, out DataTable m_dtTemArr)
        {
            long lngRes = 0;
            m_dtTemArr = null;
            Inf_clsGroupManagerSvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                lngRes = m_pobjSvc.m_lngGetSampleByFindString(objPrincipal, strFindCode, out m_dtTemArr,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Takes no input apart from the principal and global id; the service builds and returns a
        /// clsSPECORDERCATE through the out parameter.
        /// </summary>
        internal long m_lngAddGetSPECORDERCATE(out clsSPECORDERCATE m_objSpecateVo)
        {
            long lngRes = 0;
            m_objSpecateVo = null;
            Inf_clsGroupManagerSvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // The out value comes straight from the service; this wrapper does not inspect or
                // change it.
                lngRes = m_pobjSvc.m_lngAddGetSPECORDERCATE(objPrincipal, out m_objSpecateVo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 医嘱项目
        /// <summary>
        /// 得到项目分类
        /// </summary>
        /// <returns></returns>
        public long m_lngGetAidOrderCate(out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Unlike the other lookups, the output starts as an empty array rather than null.
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];

            long lngRes = 0;
            Inf_clsGroupManagerSvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();

                // The second argument is a fixed empty string, so the caller cannot narrow the
                // category list through this wrapper.
                lngRes = m_pobjSvc.m_lngGetAidOrderCate(objPrincipal, "", out p_objResultArr,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到项目分类
        /// </summary>
        /// <returns></returns>
        public long m_lngGetOrderClass(string p_strDeptID, out DataTable p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            Inf_clsCpDictQuerySvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictQuerySvc>();

                // This service does not take objPrincipal; only the department id and global id
                // are sent.
                lngRes = m_pobjSvc.m_lngGetOrderClass(p_strDeptID, out p_objResultArr,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Loads the explanation descriptions table with no filter; the result arrives in
        /// p_objResultArr.
        /// </summary>
        public long m_lngGetExplainDes(out DataTable p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            Inf_clsCpDictQuerySvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictQuerySvc>();

                // As with other Inf_clsCpDictQuerySvc calls, no principal is passed.
                lngRes = m_pobjSvc.m_lngGetExplainDes(out p_objResultArr,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 医嘱的频次，用法的设置
        /// <summary>
        /// 得到执行时间设置
        /// </summary>
        /// <param name="p_strFreqID"></param>
        /// <param name="p_strUsageID"></param>
        /// <param name="p_strExeTime"></param>
        /// <returns></returns>
        internal long m_lngGetExeTimeSetting(string p_strFreqID, string p_strUsageID, out string p_strExeTime)
        {
            // p_strExeTime is null if the call throws, so callers should check it before parsing.
            p_strExeTime = null;
            long lngRes = 0;
            Inf_clsBIHOrderServiceNoTransation_Svc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();

                // Both ids are forwarded as given; the pairing of frequency and usage is resolved
                // by the service.
                lngRes = m_pobjSvc.m_lngGetExeTimeSetting(objPrincipal, p_strFreqID,
                    p_strUsageID, out p_strExeTime,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsBIHOrderServiceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 医嘱时间设置

        /// <summary>
        /// 根据医生的id得到医生的医嘱时间设置
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_objUserSetting"></param>
        /// <returns></returns>
        internal long m_lngGetUserSetting(string p_strEmpID, out clsStorageUserSettingVO p_objUserSetting)
        {
            p_objUserSetting = null;

            long lngRes = 0;
            Inf_clsBIHOrderServiceNoTransation_Svc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();

                // The object arrives through the out parameter; null is left on failure.
                lngRes = m_pobjSvc.m_lngGetUserSetting(objPrincipal, p_strEmpID,
                    out p_objUserSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件" + " jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 判断此卫生人员是否具有“医嘱操作的责任”和“跨科”的权限

        /// <summary>
        /// Reports through m_blSystemRole whether the given employee holds the role checked by the
        /// service.
        /// </summary>
        public long GetTheSystemRole(string m_strEmpID, out bool m_blSystemRole)
        {
            // Defaults to false, so any failure reads as the role being absent rather than
            // present.
            m_blSystemRole = false;
            long lngRes = 0;
            Inf_clsGroupManagerSvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // The flag is set by the service; this wrapper does not change it.
                lngRes = m_pobjSvc.GetTheSystemRole(objPrincipal, m_strEmpID, out m_blSystemRole,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 医嘱可选科室

        /// <summary>
        /// 根据查询代码查询科室
        /// </summary>
        /// <param name="strCode"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngFindArea(string strCode, out clsBIHArea[] p_objResultArr)
        {
            p_objResultArr = null;

            long lngRes = 0;
            Inf_clsGroupManagerSvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // The code is passed unchanged to m_lngFindArea on the group manager service.
                lngRes = m_pobjSvc.m_lngFindArea(objPrincipal, strCode, out p_objResultArr,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }

        #endregion

        #region 医嘱组套相关

        /// <summary>
        /// Sends one group header VO and its detail array to the doctor-advice service in a single
        /// call, so header and details are saved together by that service.
        /// </summary>
        public long m_lngSaveOrderGroupDetailNew(clsT_aid_bih_ordergroup_VO dtResult, clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVoList)
        {
            long lngRes = 0;
            // The type here is the aliased Inf_clsDoctorAdviceSvc, fixed by the using alias at the
            // top to the jalmeDor.Ipd.Doctor.Dict.Svc namespace.
            Inf_clsDoctorAdviceSvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsDoctorAdviceSvc>();

                // The array is forwarded as given; empty or null arrays are passed on to the
                // service.
                lngRes = m_pobjSvc.m_lngSaveOrderGroupDetailNew(objPrincipal, dtResult,
                    m_objGroupVoList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDoctorAdviceSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Deletes an order group by its id through the doctor-advice service; the result code is
        /// the only feedback.
        /// </summary>
        public long m_lngDeleteOrderGroup(string m_strGROUPID_CHR)
        {
            // Returns 0 if the proxy or the call throws.
            long lngRes = 0;
            Inf_clsDoctorAdviceSvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsDoctorAdviceSvc>();

                lngRes = m_pobjSvc.m_lngDeleteOrderGroup(objPrincipal, m_strGROUPID_CHR,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDoctorAdviceSvc操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// Returns departments matching a find code for one employee, using m_lngGetDeptInfo on
        /// Inf_clsHISZYNoTransation_Svc.
        /// </summary>
        public long m_lngGetDept(string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr)
        {
            p_objAreaArr = null;

            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();

                // Both the find code and employee id go to the service; p_objAreaArr is null on
                // failure.
                lngRes = m_pobjSvc.m_lngGetDeptInfo(objPrincipal, p_strFindCode, p_strEmpID,
                    out p_objAreaArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsHISZYNoTransation_Svc操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Asks whether an order group name is already in use for the given employee; the answer
        /// comes back in m_blSame.
        /// </summary>
        internal long m_lngGetTheOrderGroupName(string m_strNAME_CHR, string p_strEmpID, out bool m_blSame)
        {
            long lngRes = 0;
            // Starts false, so a failed call reports no match and a caller using it to block
            // duplicate names would let the name through.
            m_blSame = false;
            Inf_clsGroupManagerSvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();

                lngRes = m_pobjSvc.m_lngGetTheOrderGroupName(objPrincipal, m_strNAME_CHR,
                    p_strEmpID, out m_blSame, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGroupManagerSvc操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the same kind of outputs as m_lngGetOrderDicCharge, but through
        /// Inf_clsCpDictQuerySvc by code, without the principal, med flag, med ids, med departments
        /// or the literal.
        /// </summary>
        internal long m_lngGetOrderDicChargeByCode(string strFindCode, int m_intClass, string m_strORDERCATEID_CHR, bool m_blLessMedControl, out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet)
        {
            arrDic = null;
            m_dsDicChargeSet = null;
            long lngRes = 0;
            Inf_clsCpDictQuerySvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictQuerySvc>();
                // Order of arguments matches this method's signature, with the global id last.
                lngRes = m_pobjSvc.m_lngGetOrderDicChargeByCode(strFindCode, m_intClass,
                    m_strORDERCATEID_CHR, m_blLessMedControl, out arrDic, out m_dsDicChargeSet,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsOrderExec_Supported_Svc)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The following Inf_clsCpDictSupportedSvc_Dalvaria wrappers all take no principal and
        /// return one DataTable each; this one fetches order dictionary categories.
        /// </summary>
        public long m_lngGetOrderDicCat(out DataTable dtOrderDicCat)
        {
            long lngRes = 0;
            dtOrderDicCat = null;
            Inf_clsCpDictSupportedSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // dtOrderDicCat is null if the call throws.
                lngRes = m_pobjSvc.m_lngGetOrderDicCat(out dtOrderDicCat,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists order names belonging to the given class value, as a DataTable from the same
        /// supported service.
        /// </summary>
        public long m_lngGetOrderByOrderClass(string strClass, out DataTable dtOrderName)
        {
            long lngRes = 0;
            dtOrderName = null;
            Inf_clsCpDictSupportedSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                // strClass is forwarded unchanged.
                lngRes = m_pobjSvc.m_lngGetOrderByOrderClass(strClass, out dtOrderName,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Fetches spec rows for an order code passed in str; dtDos is null on failure.
        /// </summary>
        public long m_lngGetSpecByOrderCode(string str, out DataTable dtDos)
        {
            long lngRes = 0;
            dtDos = null;
            Inf_clsCpDictSupportedSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = m_pobjSvc.m_lngGetSpecByOrderCode(str, out dtDos,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Loads the dosage unit table with no filter.
        /// </summary>
        public long m_lngGetDosage_units(out DataTable dtDosageunits)
        {
            long lngRes = 0;
            dtDosageunits = null;
            Inf_clsCpDictSupportedSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = m_pobjSvc.m_lngGetDosage_units(out dtDosageunits,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Loads the dosage table with no filter.
        /// </summary>
        public long m_lngGetDosage(out DataTable dtDosage)
        {
            long lngRes = 0;
            dtDosage = null;
            Inf_clsCpDictSupportedSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = m_pobjSvc.m_lngGetDosage(out dtDosage,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Loads the frequency table with no filter; compare m_lngGetRecipeFreq, which filters by a
        /// find code through the group manager service.
        /// </summary>
        public long m_lngGetFreq(out DataTable dtFreq)
        {
            long lngRes = 0;
            dtFreq = null;
            Inf_clsCpDictSupportedSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictSupportedSvc_Dalvaria>();
                lngRes = m_pobjSvc.m_lngGetFreq(out dtFreq,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Deletes one order by its sequence value through Inf_clsCpDictRequireSvc_Dalvaria; the
        /// result code is the only feedback.
        /// </summary>
        public long m_lngDelOrder(string p_strOrderSeq)
        {
            long lngRes = 0;
            Inf_clsCpDictRequireSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                lngRes = m_pobjSvc.m_lngDelOrder(p_strOrderSeq,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Updates one order for a pathway id, node number and recipe number, identified by
        /// p_strOrderSeq, with values from objOrderVo.
        /// </summary>
        public long m_lngUpdateOrder(string p_strCpId, int p_intOrderNode, int p_intRecipeNo, string p_strOrderSeq, clsCpOrderDict_VO objOrderVo)
        {
            long lngRes = 0;
            Inf_clsCpDictRequireSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                // All keys and the VO go in one call, so the update is done entirely by the
                // service.
                lngRes = m_pobjSvc.m_lngUpdateOrder(p_strCpId, p_intOrderNode, p_intRecipeNo,
                    p_strOrderSeq, objOrderVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Updates a child order of the order with the given sequence; intChild is forwarded
        /// unchanged to the service.
        /// </summary>
        public long m_lngUpdateChildOrder(string p_strOrderSeq, clsCpOrderDict_VO objOrderVo, int intChild)
        {
            long lngRes = 0;
            Inf_clsCpDictRequireSvc_Dalvaria m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc_Dalvaria>();
                lngRes = m_pobjSvc.m_lngUpdateChildOrder(p_strOrderSeq, objOrderVo,
                    intChild, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictSvc_Dalvaria)操作异常，" + objE.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Passes the SQL text unchanged to the service and returns its code; there is no try
        /// block, so proxy or service exceptions propagate to the caller.
        /// </summary>
        public long m_lngGetData(string p_strSQL, out DataTable p_dtbResult)
        {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetData(p_strSQL, out p_dtbResult);
        }

        /// <summary>
        /// Same pattern as m_lngGetData: one call, no exception handling, no global id.
        /// </summary>
        public long m_lngGetPerformFreq(out DataTable p_dtbResult)
        {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetPerformFreq(out p_dtbResult);
        }

        /// <summary>
        /// Loads the time unit table; exceptions propagate to the caller.
        /// </summary>
        public long m_lngGetTimeUnit(out DataTable p_dtbResult)
        {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetTimeUnit(out p_dtbResult);
        }

        /// <summary>
        /// Loads the type name table; exceptions propagate to the caller.
        /// </summary>
        public long m_lngGetTypeName(out DataTable p_dtbResult)
        {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetTypeName(out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGetCpQuantity(out int p_intTotalCp)
        {
            // -1 is returned only when the proxy or the call throws, since success returns from
            // the try.
            long lngRes = -1;
            // p_intTotalCp is 0 if the call fails.
            p_intTotalCp = 0;

            Inf_clsCpDictQuerySvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictQuerySvc>();

                return m_pobjSvc.m_lngGetCpQuantity(out p_intTotalCp,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                string m_strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // finally runs on both the early return and the exception path.
                m_pobjSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Loads the EMR module dictionary entries into p_arrCpEmrVo.
        /// </summary>
        public long m_lngGetEmrModule(out clsCpEmrDic_VO[] p_arrCpEmrVo)
        {
            // Starts at -1, so a thrown exception returns -1 rather than 0.
            long lngRes = -1;
            p_arrCpEmrVo = null;
            Inf_clsCpDictQuerySvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictQuerySvc>();

                lngRes = m_pobjSvc.m_lngGetEmrModule(out p_arrCpEmrVo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // The reference is cleared in the try on success; the finally check only matters
                // when the call throws.
                m_pobjSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictQuerySvc操作异常，m_lngGetEmrModule" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Saves nurse, treatment, order and EMR lists for one pathway node in a single service
        /// call.
        /// </summary>
        public long m_lngSaveCpAllInfo(string p_strCpId, int p_intNode, List<clsCpNurseDic_VO> p_lstCpNurseVO, List<clsCpTreatDic_VO> p_lstCptreatVO, List<clsCpOrderDict_VO> p_lstCpOrderVO, List<clsCpEmrDic_VO> p_lstCpEmrVo)
        {
            long lngRes = -1;
            // Guard: an empty pathway id or node 0 returns -1 without creating a proxy. For
            // example p_strCpId "" with p_intNode 3 gives -1. A null id is not equal to "" and so
            // passes this check.
            if (p_strCpId == "" || p_intNode == 0)
            {
                return -1;
            }

            Inf_clsCpDictRequireSvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictRequireSvc>();

                // The four lists are passed as given, including null or empty lists, so how those
                // are treated is up to the service.
                lngRes = m_pobjSvc.m_lngSaveCpAllInfo(p_strCpId, p_intNode, p_lstCpNurseVO,
                    p_lstCptreatVO, p_lstCpOrderVO, p_lstCpEmrVo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {

                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictRequireSvc操作异常，m_lngSaveCpAllInfo" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngCpGetAllInfoByNode(string p_strCpId, int p_intCpNode, out DataTable p_dtTreat, out DataTable p_dtOrder, out List<clsBIHOrder> p_lstBihOrderVO, out DataTable p_dtNurse, out DataTable p_dtEmr)
        {
            // -1 is returned both for the guard below and for a thrown exception.
            long lngRes = -1;
            // All five outputs are assigned before the guard because the early return at the guard
            // must still leave every out parameter assigned.
            p_dtTreat = null;
            p_dtOrder = null;
            p_dtNurse = null;
            p_lstBihOrderVO = null;
            p_dtEmr = null;
            // Same guard as m_lngSaveCpAllInfo: empty id or node 0 returns -1 with all outputs
            // null and no service call.
            if (p_strCpId == "" || p_intCpNode == 0)
            {
                return lngRes;
            }
            Inf_clsCpDictQuerySvc m_pobjSvc = null;
            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictQuerySvc>();
                // The five outputs are filled by the one service call; this wrapper does not check
                // them.
                lngRes = m_pobjSvc.m_lngCpGetAllInfoByNode(p_strCpId, p_intCpNode, out p_dtTreat, out p_dtOrder, out p_lstBihOrderVO, out p_dtNurse, out p_dtEmr
                     , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                m_pobjSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictQuerySvc操作异常，m_lngCpGetAllInfoByNode" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询全部病例模块
        /// </summary>
        /// <param name="p_ArrCaseTemplates">传出参数</param>
        /// <returns></returns>
        public long m_lngGetCaseTemplateAll(out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll = true)
        {
            // Returns 0 on a thrown exception, unlike the -1 of the pathway-node methods above.
            long lngRes = 0;
            p_ArrCaseTemplates = null;
            Inf_clsCpDictQuerySvc m_pobjSvc = null;

            try
            {
                m_pobjSvc = clsServiceProxyFactory.Create<Inf_clsCpDictQuerySvc>();

                // Here the global id is the first argument instead of the last, ahead of the out
                // array and the flag.
                lngRes = m_pobjSvc.m_lngGetCaseTemplateListAll(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out p_ArrCaseTemplates, p_blnGetAll);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCpDictQuerySvc操作异常，" + ex.Message);
            }
            finally
            {
                if (m_pobjSvc != null)
                {
                    m_pobjSvc = null;
                }
            }

            return lngRes;
        }
    }
}
