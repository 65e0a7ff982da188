/*
 * Acts as a client-side controller for insurance work. Each public method creates a service proxy
 * for either Inf_clsInsGZYBQuery or Inf_clsInsGZYBUpdate through clsServiceProxyFactory, forwards
 * its arguments, and hands back the proxy's result code along with any out or ref data. The class
 * declares no fields, so the methods share no state, and nothing here requires them to be called
 * in a particular order. Every method gets a fresh proxy, catches any exception from creating or
 * calling it, writes the exception to a text log, and returns its starting value: 0 for the
 * long-returning methods and string.Empty for the single string-returning one. Out parameters are
 * given a default before the call, so callers always receive a defined value even when the call
 * fails.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Data;
using jalmeDor.Base;
using jalmeDor.Base.Gui;
using jalmeDor.Pub;
using jalmeDor.Pub.Gui;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Ipd.ValueObject;
using System.Collections;
using jalmeDor.Ins.ValueObject;


namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// Derives from clsDomainController_Base and inherits objPrincipal from it. Some methods pass
    /// objPrincipal as the first argument of the proxy call and others do not, so a maintainer
    /// adding a method must copy whichever signature the matching service method has.
    /// </summary>
    public class clsDcl_InsGZYB : clsDomainController_Base
    {
          

        /// <summary>
        /// 获取处方药品铁路医保药品类别
        /// </summary>
        /// <param name="p_lstItemID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_hasYBCatCode"></param>
        /// <returns></returns>
        public long m_lngGetItemRailwayCatCode(List<string> p_lstItemID, string p_strHjalririaID, ref Hashtable p_hasYBCatCode)
        {
            // Stays 0 when the proxy cannot be created or the call throws. A 0 result therefore
            // covers both a caught exception and any case where the service itself returns 0, and
            // only the log tells them apart.
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                // A new proxy is created on every call to this method. No proxy is cached or
                // reused between calls or between methods.
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // The caller's Hashtable is passed by ref, so the category codes come back in that
                // same variable rather than in the return value, which carries only the status
                // code.
                lngRes = objHISQuery.m_lngGetItemRailwayCatCode(objPrincipal, p_lstItemID, p_strHjalririaID, ref p_hasYBCatCode);

            }
            catch (Exception err)
            {
                // Failures are logged and swallowed rather than rethrown, so the caller sees only
                // the 0 return. Because err.ToString() is used, the entry includes the exception
                // type, message and stack trace.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用Inf_clsInsGZYBQuery.m_lngGetItemRailwayCatCode操作异常，" + err.ToString());
            }
            finally
            {
                // Only the local reference is cleared here; the proxy gets no close or dispose
                // call. The same finally block appears in every method of the class.
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            // Returns the service's status code on success, or 0 after a caught exception.
            return lngRes;
        }


        #region 处方修正
        /// <summary>
        /// 更新处方医保
        /// </summary>
        /// <param name="RecipeID"></param>
        /// <param name="YBSum"></param>
        /// <param name="p_strYBType"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngUpdateRecipeYBSum(string RecipeID, decimal YBSum, string p_strYBType, string p_strHjalririaID)
        {
            // Goes through the update interface, not the query interface. RecipeID, YBSum,
            // p_strYBType and p_strHjalririaID reach the service unchanged.
            long lngRes = 0;
            Inf_clsInsGZYBUpdate objHISUpdate = null;
            try
            {
                objHISUpdate = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // No check is made here on the decimal amount. A negative, zero or very large
                // YBSum is forwarded exactly as given.
                lngRes = objHISUpdate.m_lngUpdateRecipeYBSum(objPrincipal, RecipeID, YBSum, p_strYBType, p_strHjalririaID);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用Inf_clsInsGZYBUpdate.m_lngUpdateRecipeYBSum操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISUpdate != null)
                {
                    objHISUpdate = null;
                }
            }

            return lngRes;
        }

        #region 铁路医保就诊时慢病取得的ICD10特殊处理

        /// <summary>
        /// 铁路医保就诊时慢病取得的ICD10特殊处理
        /// </summary>
        /// <param name="intFlag">就诊类型 门诊，急诊，住院</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetRailwayDisease(int intFlag, string p_strHjalririaID, out DataTable dt)
        {
            // Set before the try because C# requires an out parameter to be assigned on every
            // path, including the path through the catch block. The caller therefore reads null
            // when the call fails.
            dt = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // intFlag is forwarded without a range check, so any integer value reaches the
                // service.
                lngRes = objHISQuery.m_lngGetRailwayDisease(objPrincipal, intFlag, p_strHjalririaID, out dt);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用Inf_clsInsGZYBQuery.m_lngGetRailwayDisease操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }

        #endregion

        #region 获取处方主表诊断信息
        /// <summary>
        /// 获取处方主表诊断信息
        /// </summary>
        /// <param name="RecipeID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetOPRecipeDiagICD10(string RecipeID, string p_strHjalririaID, out DataTable dt)
        {
            // Same pattern as the other DataTable lookups. The table comes back through dt, and
            // the long return is only the status code.
            dt = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // RecipeID is passed as given, with no null or empty check.
                lngRes = objHISQuery.m_lngGetOPRecipeDiagICD10(objPrincipal, RecipeID, p_strHjalririaID, out dt);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                // This log text omits the word 调用 that appears in the first few messages. Log
                // searches should therefore match on the interface and method name rather than the
                // full wording.
                objLog.LogError("连接中间件Inf_clsInsGZYBQuery.m_lngGetOPRecipeDiagICD10操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }
        #endregion

        #endregion

        #region 【铁路医保】

        #region 判断患者是否是住院患者
        /// <summary>
        /// 判断患者是否是住院患者
        /// </summary>
        /// <param name="p_strAloneEntityCode"></param>
        /// <param name="p_strSelectType"></param>
        /// <param name="p_strPatientAloneName"></param>
        /// <returns></returns>
        public long m_lngBoolYBType(string p_strAloneEntityCode, string p_strSelectType, string p_strHjalririaID, out string p_strPatientAloneName)
        {
            // p_strPatientAloneName starts as null and stays null if the call throws. Callers
            // should check it before use, even when they ignore the return code.
            p_strPatientAloneName = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // The result is the service's long code, not a bool. The second output comes back
                // separately through p_strPatientAloneName, after p_strAloneEntityCode,
                // p_strSelectType and p_strHjalririaID have been forwarded in that order.
                lngRes = objHISQuery.m_lngBoolYBType(objPrincipal, p_strAloneEntityCode, p_strSelectType, p_strHjalririaID, out p_strPatientAloneName);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBQuery.m_lngBoolYBType操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }

        #endregion


        #region 费用上传

        /// <summary>
        /// 保存铁路医保收费明细
        /// </summary>
        /// <param name="p_objChargeVo"></param>
        /// <returns></returns>
        public long m_lngSaveGTChargeInfo(clsGTCharge_VO p_objChargeVo, string p_strHjalririaID)
        {
            // The whole clsGTCharge_VO is handed to the update interface together with
            // objPrincipal and p_strHjalririaID. This method neither reads nor changes any field
            // of the value object.
            long lngRes = 0;
            Inf_clsInsGZYBUpdate objHISUpdate = null;
            try
            {
                objHISUpdate = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // Whatever the service returns is passed straight back. A null p_objChargeVo is
                // not caught here and goes to the service as null.
                lngRes = objHISUpdate.m_lngSaveGTChargeInfo(objPrincipal, p_objChargeVo, p_strHjalririaID);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngSaveGTChargeInfo操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISUpdate != null)
                {
                    objHISUpdate = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 保存铁路医保收费明细
        /// </summary>
        /// <param name="p_strSerialNo"></param>
        /// <returns></returns>
        public long m_lngSaveGTChargeInfoRe(string p_strSerialNo, string p_strHjalririaID)
        {
            // Same summary as m_lngSaveGTChargeInfo, but it takes only a serial number string
            // instead of a value object.
            long lngRes = 0;
            Inf_clsInsGZYBUpdate objHISUpdate = null;
            try
            {
                objHISUpdate = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // p_strSerialNo is forwarded unchecked, so an empty or null serial number reaches
                // the service unchanged.
                lngRes = objHISUpdate.m_lngSaveGTChargeInfoRe(objPrincipal, p_strSerialNo, p_strHjalririaID);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngSaveGTChargeInfoRe操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISUpdate != null)
                {
                    objHISUpdate = null;
                }
            }

            return lngRes;
        }

        #endregion
        /// <summary>
        /// 医保收费
        /// </summary>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_lstBihPatientArr"></param>
        /// <returns></returns>
        public long m_lngSaveYbCharge(string p_strEmpId, List<clsBihPatient_VO> p_lstBihPatientArr, string p_strHjalririaID)
        {
            // Unlike the save methods above, this call does not pass objPrincipal; p_strEmpId is
            // passed first in its place.
            long lngRes = 0;
            Inf_clsInsGZYBUpdate objHISUpdate = null;
            try
            {
                objHISUpdate = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // The whole list of clsBihPatient_VO goes to the service in one call. An empty or
                // null list is not checked here.
                lngRes = objHISUpdate.m_lngSaveYbCharge(p_strEmpId, p_lstBihPatientArr, p_strHjalririaID);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngSaveYbCharge操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISUpdate != null)
                {
                    objHISUpdate = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 获取铁路医保明细
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <returns></returns>
        public long m_lngGetGTChaegeInfo(string p_strRegisterId, string p_strHjalririaID, out clsGTCharge_VO p_objChargeVO)
        {
            // Looks up by p_strRegisterId and returns one clsGTCharge_VO rather than a table.
            // p_objChargeVO is null after a caught exception.
            p_objChargeVO = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // objPrincipal is passed ahead of the register ID, matching the query interface's
                // signature for this method.
                lngRes = objHISQuery.m_lngGetGTChaegeInfo(objPrincipal, p_strRegisterId, p_strHjalririaID, out p_objChargeVO);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBQuery.m_lngGetGTChaegeInfo操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 获取铁路医保明细
        /// </summary>
        /// <param name="p_strSerialno"></param>
        /// <returns></returns>
        public long m_lngGetGTChaegeInfoBySerialno(string p_strSerialno, string p_strHjalririaID, out clsGTCharge_VO p_objChargeVO)
        {
            // Same lookup as m_lngGetGTChaegeInfo, but keyed on a serial number instead of a
            // register ID. The two methods differ only in the key and the service method they
            // call.
            p_objChargeVO = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // A null p_objChargeVO after a zero return points to a caught exception, so the
                // log should be checked.
                lngRes = objHISQuery.m_lngGetGTChaegeInfoBySerialno(objPrincipal, p_strSerialno, p_strHjalririaID, out p_objChargeVO);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBQuery.m_lngGetGTChaegeInfoBySerialno操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取铁路医保上传信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="type">1 门诊，2：处方，3：就诊流水号</param>
        /// <returns></returns>
        public long m_lngGetChargeInfoByID(string ID, int type, string p_strHjalririaID, out DataTable dt)
        {
            // dt starts as null, so a failed call leaves the caller with null rather than an empty
            // table.
            dt = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // type is forwarded as the second argument, and a literal 0 is always passed as
                // the third, so callers of this method cannot set that third value. For example,
                // ID "R1" with type 2 reaches the service as ("R1", 2, 0, p_strHjalririaID, out
                // dt). No objPrincipal is passed.
                lngRes = objHISQuery.m_lngGetChargeInfoByID(ID, type, 0, p_strHjalririaID, out dt);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBQuery.m_lngGetChargeInfoByID操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 根据城市编码查询医保类别
        /// </summary>
        /// <param name="p_strCityCode"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetYbDefCategory(string p_strCityCode, string p_strHjalririaID, out DataTable p_dtbReulst)
        {
            // p_dtbReulst is null after a caught exception.
            p_dtbReulst = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // The query receives only the city code and p_strHjalririaID; no objPrincipal is
                // passed.
                lngRes = objHISQuery.m_lngGetYbDefCategory(p_strCityCode, p_strHjalririaID, out p_dtbReulst);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBQuery.m_lngGetYbDefCategory操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 根据编码查询医保ID
        /// </summary>
        /// <param name="p_strPchargeid"></param>
        /// <param name="p_strItemID"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dmlQnt"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strPchargeidorg"></param>
        /// <returns></returns>
        public long m_lngGetChargeItemID(string p_strPchargeid, string p_strItemID, string p_strRegisterID, decimal p_dmlQnt, string p_strHjalririaID, out string p_strPchargeidorg)
        {
            // p_strPchargeidorg starts as null and stays null if the proxy call throws.
            p_strPchargeidorg = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // Five inputs are forwarded in their declared order, with p_dmlQnt as a decimal.
                // Because the first three are all strings, swapping p_strPchargeid, p_strItemID
                // and p_strRegisterID at a call site would compile without error.
                lngRes = objHISQuery.m_lngGetChargeItemID(p_strPchargeid, p_strItemID, p_strRegisterID, p_dmlQnt, p_strHjalririaID, out p_strPchargeidorg);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBQuery.m_lngGetChargeItemID操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }

        #region 收费结算补上传接口
        /// <summary>
        /// 获取未上传收费结算的病人信息
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_lstPayTypeArr"></param>
        /// <param name="p_dnyParm"></param>
        /// <param name="p_lstBihPatientArr"></param>
        /// <returns></returns>
        public long m_lngGetNoChargePatient(string p_strStartDate, string p_strEndDate, List<string> p_lstPayTypeArr, Dictionary<string, string> p_dnyParm, string p_strHjalririaID, out List<clsBihPatient_VO> p_lstBihPatientArr)
        {
            // The out list is null, not empty, after a caught exception, so callers must test for
            // null before iterating it.
            p_lstBihPatientArr = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // The start and end dates are passed as strings, so their format must be one the
                // service accepts; this method does no parsing and no check that the start
                // precedes the end.
                lngRes = objHISQuery.m_lngGetNoChargePatient(p_strStartDate, p_strEndDate, p_lstPayTypeArr, p_dnyParm, p_strHjalririaID, out p_lstBihPatientArr);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBQuery.m_lngGetNoChargePatient操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 补传收费结算
        /// </summary>
        /// <param name="p_lstPChargeIdArr"></param>
        /// <param name="p_strFlag"></param>
        /// <returns></returns>
        public long m_lngUpdateSendFlag(List<string> p_lstPChargeIdArr, string p_strFlag, string p_strHjalririaID)
        {
            // The whole ID list and a single p_strFlag value go to the service in one call.
            long lngRes = 0;
            Inf_clsInsGZYBUpdate objHISUpdate = null;
            try
            {
                objHISUpdate = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // An empty or null p_lstPChargeIdArr is forwarded without a check, and this call
                // passes no objPrincipal.
                lngRes = objHISUpdate.m_lngUpdateSendFlag(p_lstPChargeIdArr, p_strFlag, p_strHjalririaID);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngUpdateSendFlag操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISUpdate != null)
                {
                    objHISUpdate = null;
                }
            }

            return lngRes;
        }

        #endregion
        #endregion


        #region 【国家医保】

        #region 获取国家医保业务类型信息
        /// <summary>
        /// 获取国家医保业务类型信息
        /// </summary>
        /// <param name="p_dtbBizType"></param>
        /// <returns></returns>
        public long m_lngGetPJ3MZBizTypeInfo(string p_strHjalririaID, out DataTable p_dtbBizType)
        {
            // Here lngRes and the proxy variable are declared before the out table is reset. The
            // order makes no difference, because nothing between these lines can throw.
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            p_dtbBizType = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // Only p_strHjalririaID is sent, so the result depends on nothing else the caller
                // supplies.
                lngRes = objHISQuery.m_lngGetPJ3MZBizTypeInfo(p_strHjalririaID, out p_dtbBizType);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件（Inf_clsInsGZYBQuery.m_lngGetPJ3MZBizTypeInfo）操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获取国家医保就诊类型信息
        /// <summary>
        /// 获取国家医保就诊类型信息
        /// </summary>
        /// <param name="p_strBizTypeCode"></param>
        /// <param name="p_dtbTreatmentType"></param>
        /// <returns></returns>
        public long m_lngGetPJ3MZTreatmentTypeInfo(string p_strBizTypeCode, string p_strHjalririaID, out DataTable p_dtbTreatmentType)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // p_dtbTreatmentType is null after a caught exception.
            p_dtbTreatmentType = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // p_strBizTypeCode is forwarded unchecked, so a null or empty code reaches the
                // service as is.
                lngRes = objHISQuery.m_lngGetPJ3MZTreatmentTypeInfo(p_strBizTypeCode, p_strHjalririaID, out p_dtbTreatmentType);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                // Logs only err.Message, so unlike most methods in this class the entry has no
                // exception type or stack trace.
                objLog.LogError("连接中间件（Inf_clsInsGZYBQuery.m_lngGetPJ3MZTreatmentTypeInfo）操作异常，" + err.Message);
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获取处方、明细及诊断信息
        /// <summary>
        /// 获取处方、明细及诊断信息
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbRecipe"></param>
        /// <param name="p_dtbICD"></param>
        /// <returns></returns>
        public long m_lngGetRecipeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbRecipe, out DataTable p_dtbICD)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // Both out tables are cleared before the call, so after a caught exception the caller
            // sees null for the recipe table and the ICD table alike.
            p_dtbRecipe = null;
            p_dtbICD = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // Both tables come from a single service call, so on success they belong to the
                // same p_strRecipeID.
                lngRes = objHISQuery.m_lngGetRecipeInfo(p_strRecipeID, p_strHjalririaID, out p_dtbRecipe, out p_dtbICD);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件（Inf_clsInsGZYBQuery.m_lngGetRecipeInfo）操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 保存国家医保收费明细
        /// <summary>
        /// 保存国家医保收费明细
        /// </summary>
        /// <param name="p_objChargeVo"></param>
        /// <returns></returns>
        public long m_lngSavePJ3MZChargeInfo(clsGZPJ3MZCharge_VO p_objChargeVo, List<clsGZPJ3MZChargeDetail_VO> p_lstChargeItemVoArr, string p_strHjalririaID)
        {
            // Stays 0 when the save throws, which is the same value as a service-side 0.
            long lngRes = 0;
            Inf_clsInsGZYBUpdate objHISUpdate = null;
            try
            {
                objHISUpdate = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // Header and detail rows travel together in one call, with objPrincipal passed
                // first. The neighbouring PJ3MZ queries do not pass it.
                lngRes = objHISUpdate.m_lngSavePJ3MZChargeInfo(objPrincipal, p_objChargeVo, p_lstChargeItemVoArr, p_strHjalririaID);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                // Logs only err.Message, so the stack trace of a failed save is not recorded.
                objLog.LogError("连接中间件(Inf_clsInsGZYBUpdate.m_lngSavePJ3MZChargeInfo)操作异常，" + err.Message);
            }
            finally
            {
                if (objHISUpdate != null)
                {
                    objHISUpdate = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 获取国家医保收费信息Start
        /// <summary>
        /// 获取国家医保收费信息
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbCharge"></param>
        /// <returns></returns>
        public long m_lngGetPJ3MZChargeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbCharge)
        {
            // Initial value of 0 is returned if the lookup throws.
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            p_dtbCharge = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // This is one of two overloads named m_lngGetPJ3MZChargeInfo. This one looks up by
                // recipe ID; the other takes a value object and two dates.
                lngRes = objHISQuery.m_lngGetPJ3MZChargeInfo(p_strRecipeID, p_strHjalririaID, out p_dtbCharge);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsInsGZYBQuery.m_lngGetPJ3MZChargeInfo)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据退费流水号获取医保类别
        /// </summary>
        /// <param name="p_strSerialNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strBizType"></param>
        /// <returns></returns>
        public long m_lngGetPJ3MZBizTypeBySerialNo(string p_strSerialNo, string p_strHjalririaID, out string p_strBizType)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // Defaults to an empty string rather than null, unlike most out values in this class,
            // so a failed call still gives the caller a string it can compare without a null
            // check.
            p_strBizType = "";
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // The serial number goes to the service as given; its result replaces the empty
                // default on success.
                lngRes = objHISQuery.m_lngGetPJ3MZBizTypeBySerialNo(p_strSerialNo, p_strHjalririaID, out p_strBizType);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsInsGZYBQuery.m_lngGetPJ3MZBizTypeBySerialNo)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据退费流水号获取处方ID
        /// </summary>
        /// <param name="p_strSerialNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strRecipeID"></param>
        /// <returns></returns>
        public long m_lngGetPJ3MZRecipeIDBySerialNo(string p_strSerialNo, string p_strHjalririaID, out string p_strRecipeID)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // Also defaults to an empty string, so a failed call returns "" in p_strRecipeID
            // rather than null.
            p_strRecipeID = "";
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // Paired with m_lngGetPJ3MZBizTypeBySerialNo: both take the same serial number,
                // and each returns one string from its own service method.
                lngRes = objHISQuery.m_lngGetPJ3MZRecipeIDBySerialNo(p_strSerialNo, p_strHjalririaID, out p_strRecipeID);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsInsGZYBQuery.m_lngGetPJ3MZRecipeIDBySerialNo)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取国家医保收费信息
        /// </summary>
        /// <param name="p_objChargeVo"></param>
        /// <param name="p_dtbCharge"></param>
        /// <returns></returns>
        public long m_lngGetPJ3MZChargeInfo(clsGZPJ3MZCharge_VO p_objChargeVo, DateTime p_datOPDate1, DateTime p_datOPDate2, string p_strHjalririaID, out DataTable p_dtbCharge)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // p_dtbCharge is null after a caught exception.
            p_dtbCharge = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // This overload passes the value object and both DateTime values to the service.
                // Their order is kept as given, with no check that p_datOPDate1 is earlier than
                // p_datOPDate2.
                lngRes = objHISQuery.m_lngGetPJ3MZChargeInfo(p_objChargeVo, p_datOPDate1, p_datOPDate2, p_strHjalririaID, out p_dtbCharge);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsInsGZYBQuery.m_lngGetPJ3MZChargeInfo)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }

        #endregion 获取国家医保收费信息End

        #endregion

        #region 获取国家医保收费明细信息
        /// <summary>
        /// 获取国家医保收费明细信息
        /// </summary>
        /// <param name="p_strChargeid"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbChargeItem"></param>
        /// <returns></returns>
        public long m_lngGetPJ3MZChargeItem(string p_strChargeid, string p_strHjalririaID, out DataTable p_dtbChargeItem)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // p_dtbChargeItem starts as null and stays null if the proxy call throws.
            p_dtbChargeItem = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // The charge ID is forwarded unchecked and the detail rows come back in
                // p_dtbChargeItem.
                lngRes = objHISQuery.m_lngGetPJ3MZChargeItem(p_strChargeid, p_strHjalririaID, out p_dtbChargeItem);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsInsGZYBQuery.m_lngGetPJ3MZChargeItem)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 铁路医保门诊接口

        #region 获取ICD-10
        /// <summary>
        /// 获取ICD-10
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbICDInfo"></param>
        /// <returns></returns>
        public long m_lngGetPJ3ICDInfo(string p_strICDCode, string p_strHjalririaID, out DataTable p_dtbICDInfo)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // p_dtbICDInfo is null after a caught exception.
            p_dtbICDInfo = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // p_strICDCode is passed on unchanged; this method does no trimming or empty check
                // on it.
                lngRes = objHISQuery.m_lngGetPJ3ICDInfo(p_strICDCode, p_strHjalririaID, out p_dtbICDInfo);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsInsGZYBQuery.m_lngGetPJ3ICDInfo)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获取铁路ICD-10
        /// <summary>
        /// 获取铁路ICD-10
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbICDInfo"></param>
        /// <returns></returns>
        public long m_lngGetGZRailwayICDInfo(string p_strICDCode, string p_strHjalririaID, out DataTable p_dtbICDInfo)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // Reset to null before the call, as in m_lngGetPJ3ICDInfo.
            p_dtbICDInfo = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // Same shape as m_lngGetPJ3ICDInfo but calls m_lngGetGZRailwayICDInfo on the
                // service. The two lookups differ only in the service method used.
                lngRes = objHISQuery.m_lngGetGZRailwayICDInfo(p_strICDCode, p_strHjalririaID, out p_dtbICDInfo);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsInsGZYBQuery.m_lngGetGZRailwayICDInfo)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获取业务类型
        /// <summary>
        /// 获取业务类型
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbBizType"></param>
        /// <returns></returns>
        public long m_lngGetGZRailwayBizType(out DataTable p_dtbBizType, int p_intFlag, string p_strHjalririaID)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // In this method the out table is the first parameter, ahead of the flag and the
            // hjalriria ID, unlike the other lookups.
            p_dtbBizType = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // p_intFlag is forwarded without a range check.
                lngRes = objHISQuery.m_lngGetGZRailwayBizType(out p_dtbBizType, p_intFlag, p_strHjalririaID);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                // Logs only err.Message, so no stack trace is written for this lookup.
                objLog.LogError("连接中间件（Inf_clsInsGZYBQuery.m_lngGetGZRailwayBizType）操作异常，" + err.Message);
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获取铁路门诊费用类别

        /// <summary>
        /// 获取铁路门诊费用类别
        /// </summary>
        /// <param name="p_intFlag">0主页，1门诊</param>
        /// <returns></returns>
        public long m_lngGetGZRailwayChargeTypeInfo(int p_intFlag,
                                                     string p_strHjalririaID,
                                                    out DataTable p_dtbChargeType)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // Starts from an empty DataTable instead of null, so after a caught exception the
            // caller gets a table with no rows or columns. On success the out argument is replaced
            // by the table the service assigns.
            p_dtbChargeType = new DataTable();
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // p_intFlag is forwarded as is, so values other than the two documented ones are
                // not stopped here.
                lngRes = objHISQuery.m_lngGetGZRailwayChargeTypeInfo(p_intFlag, p_strHjalririaID, out p_dtbChargeType);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件（Inf_clsInsGZYBQuery.m_lngGetGZRailwayChargeTypeInfo）操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 保存铁路医保收费明细
        /// <summary>
        /// 保存铁路医保收费明细
        /// </summary>
        /// <param name="p_objChargeVo"></param>
        /// <returns></returns>
        public long m_lngSaveGZRailwayMZChargeInfo(clsGZRailwayMZCharge_VO p_objChargeVo, string p_strHjalririaID)
        {
            // Stays 0 when the save throws.
            long lngRes = 0;
            Inf_clsInsGZYBUpdate objHISUpdate = null;
            try
            {
                objHISUpdate = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // objPrincipal goes first, followed by the clsGZRailwayMZCharge_VO and
                // p_strHjalririaID. The value object is neither read nor changed by this method.
                lngRes = objHISUpdate.m_lngSaveGZRailwayMZChargeInfo(objPrincipal, p_objChargeVo, p_strHjalririaID);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件（Inf_clsInsGZYBUpdate.m_lngSaveGZRailwayMZChargeInfo）操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISUpdate != null)
                {
                    objHISUpdate = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 获取铁路医保收费信息
        /// <summary>
        /// 获取铁路医保收费信息
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbCharge"></param>
        /// <returns></returns>
        public long m_lngGetRailwayMZChargeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbCharge)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // p_dtbCharge is null after a caught exception.
            p_dtbCharge = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // Same recipe-ID lookup shape as the first m_lngGetPJ3MZChargeInfo, but it calls
                // the railway service method.
                lngRes = objHISQuery.m_lngGetRailwayMZChargeInfo(p_strRecipeID, p_strHjalririaID, out p_dtbCharge);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsInsGZYBQuery.m_lngGetRailwayMZChargeInfo)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 保存铁路医保收费退费信息
        /// <summary>
        /// 保存铁路医保收费退费信息
        /// </summary>
        /// <param name="p_strSerialno"></param>
        /// <param name="p_strEmpNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngSaveGZRailwayMZReCharge(string p_strSerialno, string p_strEmpNo, string p_strHjalririaID)
        {
            // Returns this starting 0 if the refund save throws.
            long lngRes = 0;
            Inf_clsInsGZYBUpdate objHISUpdate = null;
            try
            {
                objHISUpdate = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // p_strSerialno and p_strEmpNo are forwarded in that order after objPrincipal.
                // Because both are strings, swapping them at a call site would compile and send
                // the wrong values.
                lngRes = objHISUpdate.m_lngSaveGZRailwayMZReCharge(objPrincipal, p_strSerialno, p_strEmpNo, p_strHjalririaID);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件（Inf_clsInsGZYBUpdate.m_lngSaveGZRailwayMZReCharge）操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISUpdate != null)
                {
                    objHISUpdate = null;
                }
            }
            return lngRes;
        }
        
        #endregion

        #endregion

        #region 获取配置信息【通用】

        /// <summary>
        /// Returns the configuration value itself as a string rather than a status code, despite
        /// the m_lng prefix. A failed call yields string.Empty.
        /// </summary>
        public string m_lngGetSystemConfig(string p_strType, string p_strCode, string p_strHjalririaID)
        {
            // string.Empty is what a caller gets after a caught exception, and it matches an empty
            // value from the service, so the two cannot be told apart from the result.
            string strRes = string.Empty;
            Inf_clsInsGZYBQuery objHISQuery = null;
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // Calls m_strGetSystemConfig on the service and returns its string directly. A
                // null from the service is passed through as null.
                strRes = objHISQuery.m_strGetSystemConfig(p_strType, p_strCode, p_strHjalririaID);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                // The full exception text is logged before string.Empty is returned.
                objLog.LogError("连接中间件调用(Inf_clsInsGZYBQuery.m_lngGetSystemConfig)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            return strRes;
        }

        /// <summary>
        /// Unlike m_lngGetSystemConfig, this method returns a status code and delivers the
        /// configuration in the out Hashtable.
        /// </summary>
        public long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig)
        {
            long lngRes = 0;
            Inf_clsInsGZYBQuery objHISQuery = null;
            // Starts with an empty Hashtable, so a caught exception leaves the caller with an
            // empty table rather than null. A successful call replaces it with the table the
            // service assigns.
            p_htConfig = new Hashtable();
            try
            {
                objHISQuery = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // p_strTypes is a single string, so several configuration types must be packed
                // into it in whatever form the service reads; no splitting happens here.
                lngRes = objHISQuery.m_lngGetSystemConfigForHashTable(p_strTypes, p_strHjalririaID, out p_htConfig);

            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_clsInsGZYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + err.ToString());
            }
            finally
            {
                if (objHISQuery != null)
                {
                    objHISQuery = null;
                }
            }
            // Returns the service's status code, or 0 when the call throws.
            return lngRes;
        }
        #endregion
    }
}
