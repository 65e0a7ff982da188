/*
 * Connects the common-use orders screen controller to the remote order-dictionary services,
 * turning each request into one proxied call. The controller's load, refresh, search and save
 * methods each call one method here and test the returned code. Tables come back through out
 * parameters, which the controller binds to its grids. Each out value is set before the call:
 * m_lngGetOrderCate starts from null, m_lngGetAidOrderCate from an empty array, and the others
 * from a new empty DataTable.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.Doctor.Dict.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    /// <summary>
    /// Wraps calls to the order-dictionary services. Every method creates a proxy and passes the
    /// current principal and the global hjalriria ID. On any exception it logs the message and
    /// returns 0, and callers treat only values above 0 as success.
    /// </summary>
    public class clsDcl_CommonUseOrders:clsDomainController_Base
    {
        /// <summary>
        /// objPrincipal, used in every call below, is not declared here and comes from
        /// clsDomainController_Base.
        /// </summary>
        public clsDcl_CommonUseOrders()
            : base()
        { }
        #region 医嘱方面的处理
        /// <summary>
        /// 获取医嘱大类信息
        /// </summary>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderCate(out DataTable dtbResult)
        {
            long m_lngRes = 0;
            // Starts as null, unlike the other table methods, so callers check the return code
            // before reading rows, as m_mthInitializationOrderCate does.
            dtbResult = null;
            Inf_clsCommonUseOrdersSvc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsCommonUseOrdersSvc>();
                // The service's return value is passed back unchanged. 0 is also what a caught
                // exception produces.
                m_lngRes = svcObject.m_lngGetOrderCate(this.objPrincipal, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Only the exception message is logged, and the caller sees nothing but the 0
                // result.
                objLogger.LogError("连接中间件clsCommonUseOrdersSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Only clears the local reference to the proxy.
                if (svcObject != null)
                    svcObject = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 获取医嘱项目信息
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetAidOrderCate(out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Set to an empty array rather than null.
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            long m_lngRes = 0;
            Inf_clsGroupManagerSvc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // Uses the group manager service rather than the common-use orders service, and
                // passes an empty search text.
                m_lngRes = svcObject.m_lngGetAidOrderCate(this.objPrincipal, "", out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcObject != null)
                    svcObject = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 获取医嘱目录数据
        /// </summary>
        /// <param name="m_objTableResult"></param>
        /// <returns></returns>
        public long m_lngGetAidOrderDic(out DataTable m_objTableResult, int m_intType)
        {
            m_objTableResult = new DataTable();
            long m_lngRes = 0;
            Inf_clsCommonUseOrdersSvc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsCommonUseOrdersSvc>();
                // m_intType is passed on unchanged. The controller passes 1 on first load and 0
                // when refreshing with no category.
                m_lngRes = svcObject.m_lngGetOrderdic(this.objPrincipal, out m_objTableResult, m_intType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsCommonUseOrdersSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcObject != null)
                    svcObject = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 保存常用医嘱目录
        /// </summary>
        /// <param name="m_objDtSource"></param>
        /// <param name="m_objDtDelete"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public long m_lngSaveCommonUseOrder(DataTable m_objDtSource, DataTable m_objDtDelete, string strType)
        {
            long m_lngRes = 0;
            Inf_clsCommonUseOrdersSvc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsCommonUseOrdersSvc>();
                // The source and delete tables go out in one call, and the delete table may be
                // null. strType is passed on unchanged, and the controller supplies "0".
                m_lngRes = svcObject.m_lngSaveCommonUseOrder(objPrincipal, m_objDtSource, m_objDtDelete, strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsCommonUseOrdersSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcObject != null)
                    svcObject = null;
            }
            return m_lngRes;
        }
        #endregion
        /// <summary>
        /// 查询医嘱目录数据(按医嘱类型查询)
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="m_objTableResult"></param>
        /// <returns></returns>
        public long m_lngGetAidOrderDicByName(string p_strName, out DataTable m_objTableResult)
        {
            m_objTableResult = new DataTable();
            long m_lngRes = 0;
            Inf_clsCommonUseOrdersSvc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsCommonUseOrdersSvc>();
                // The controller passes an ORDERCATEID_CHR value here as p_strName.
                m_lngRes = svcObject.m_lngGetOrderdicByName(objPrincipal, p_strName, out m_objTableResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsCommonUseOrdersSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcObject != null)
                    svcObject = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 查询医嘱目录数据(输入条件查询)
        /// </summary>
        /// <param name="p_strCondition"></param>
        /// <param name="m_objTableResult"></param>
        /// <returns></returns>
        public long  m_lngGetAidOrderDicByCondition(string ORDERCATEID_CHR,string p_strCondition, string p_strContent, out DataTable m_objTableResult)
        {
            m_objTableResult = new DataTable();
            long m_lngRes = 0;
            Inf_clsCommonUseOrdersSvc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsCommonUseOrdersSvc>();
                // p_strCondition is a column name chosen by the controller, such as NAME_CHR or
                // PYCODE_CHR. p_strContent is the trimmed search text, and the category ID is
                // empty when no category is chosen.
                m_lngRes = svcObject.m_lngGetOrderdicByCondtion(objPrincipal,ORDERCATEID_CHR,p_strCondition, p_strContent, out m_objTableResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsCommonUseOrdersSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcObject != null)
                    svcObject = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 查询常用医嘱
        /// </summary>
        /// <param name="m_strEmpID"></param>
        /// <param name="m_objTableResult"></param>
        /// <returns></returns>
        public long m_lngGetCommonUseOrderDic(string m_strEmpID, out DataTable m_objTableResult)
        {
            m_objTableResult = new DataTable();
            long m_lngRes = 0;
            Inf_clsCommonUseOrdersSvc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsCommonUseOrdersSvc>();
                // m_strEmpID is the logged-in employee ID, which the controller takes from the
                // form's LoginInfo.
                m_lngRes = svcObject.m_lngGetCommonUseOrderdic(objPrincipal, m_strEmpID, out m_objTableResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsCommonUseOrdersSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svcObject != null)
                    svcObject = null;
            }
            return m_lngRes;
        }
    }
}
