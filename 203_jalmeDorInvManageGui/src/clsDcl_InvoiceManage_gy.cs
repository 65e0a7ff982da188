/*
 * Client-side wrapper around the invoice-issuing services, covering the applying-unit lookup,
 * employee lookup by number, the check that an invoice number range is unused, and adding an
 * issuing record. Each method creates a service proxy, passes the base class's objPrincipal along
 * with its arguments, returns the service's result code, and drops the proxy afterwards.
 * Exceptions from the proxy are logged and never rethrown, so the caller gets 0 and the out values
 * set before the call. The query methods add the current hjalriria ID themselves; the add method
 * takes it as a parameter.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Inv.Manage.Gui
{
    /// <summary>
    /// 领域控制层 ：数据库交互 
    /// </summary>
    internal class clsDcl_InvoiceManage_gy : clsDomainController_Base
    {
        #region 发票领用 方式1添加
        /**
      * 
      * 获取发票申请单位
      *        
      * <returns>
      * @param p_objResultArr 结果集
      * @param p_strClass 发票类型
      * @param p_strAppuserid_chr 查询者
      * </returns>
      * @return long 0:无记录，1：成功
      */
        public long m_lngGetApplyInvoice(string p_strClass, string p_strAppuserid_chr, out DataTable p_objResultArr)
        {
            // Stays 0 if the proxy cannot be created or the call throws, so the caller cannot tell
            // a failure from an empty result.
            long lngRes = 0;
            // Preset because an out parameter must be assigned even when the call throws before
            // the service sets it.
            p_objResultArr = null;
            Inf_clsSvc_InvoiceManage_Query_gy CVitFun_AppForm = null;
            try
            {
                CVitFun_AppForm = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query_gy>();
                // p_strClass selects the invoice type and p_strAppuserid_chr is the querying user;
                // both are passed on unchanged.
                lngRes = CVitFun_AppForm.m_lngGetApplyInvoice(objPrincipal, p_strClass, p_strAppuserid_chr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
            }
            catch (Exception ex)
            {
                // The log text names the query service but not which method failed.
                clsLogText LogPro = new clsLogText();
                LogPro.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (CVitFun_AppForm != null)
                    CVitFun_AppForm = null;
            }
            return lngRes;
        }

        /**
      * 
      * 根据员工工号获取员工id和姓名
      *        
      * <returns>
      * @param p_strEmpNo 员工工号
      * @param p_strEmpId 返回员工id
      * @param p_strEmpName 返回员工姓名
      * </returns>
      * @return long 0:无记录，1：成功
      */
        public long m_lngGetEmployeeByNO(string p_strEmpNo, out string p_strEmpId, out string p_strEmpName)
        {
            long lngRes = 0;
            // Both out values stay null on failure, so callers should check them as well as the
            // return code.
            p_strEmpId = null;
            p_strEmpName = null;
            Inf_clsSvc_InvoiceManage_Query_gy CVitFun_AppForm = null;
            try
            {
                CVitFun_AppForm = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query_gy>();
                lngRes = CVitFun_AppForm.m_lngGetEmployeeByNO(objPrincipal, p_strEmpNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strEmpId, out p_strEmpName);
            }
            catch (Exception ex)
            {
                clsLogText LogPro = new clsLogText();
                LogPro.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (CVitFun_AppForm != null)
                    CVitFun_AppForm = null;
            }
            return lngRes;
        }

        /**
      * 
      * 根据员工工号获取员工id和姓名
      *        
      * <returns>
      * @param p_strEmpNo 员工工号
      * @param p_strEmpId 返回员工id
      * @param p_strEmpName 返回员工姓名
      * </returns>
      * @return long 0:无记录，1：成功
      */
        public long m_lngGetEmployeeNameByNO(string p_strEmpNo, out string p_strEmpId, out string p_strEmpName)
        {
            // Same pattern as m_lngGetEmployeeByNO, but calls the service's name lookup for the
            // employee number.
            long lngRes = 0;
            p_strEmpId = null;
            p_strEmpName = null;
            Inf_clsSvc_InvoiceManage_Query_gy CVitFun_AppForm = null;
            try
            {
                CVitFun_AppForm = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query_gy>();
                lngRes = CVitFun_AppForm.m_lngGetEmployeeNameByNO(objPrincipal, p_strEmpNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strEmpId, out p_strEmpName);
            }
            catch (Exception ex)
            {
                clsLogText LogPro = new clsLogText();
                LogPro.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (CVitFun_AppForm != null)
                    CVitFun_AppForm = null;
            }
            return lngRes;
        }

        /**
      * 
      * 发票录入：验证发票号必须是未用的
      *        
      * <returns>
      * @param p_strMinInvoiceNo 发票最小号
      * @param p_strMaxInvoiceNo 发票最大号
      * @param p_blnIsUsed 返回是否使用过的标识
      * </returns>
      * @return long 0:无记录，1：成功
      */
        public long m_lngCheckInvoiceNOIsUsed(string p_strEmpID, string strType, string p_strMinInvoiceNo, string p_strMaxInvoiceNo, out bool p_blnIsUsed)
        {
            // Defaults to "used", so a skipped or failed check never reports a range as free.
            p_blnIsUsed = true;
            long lngRes = 0;
            // An empty invoice type returns 0 at once without calling the service.
            if (strType == "") return 0;
            Inf_clsSvc_InvoiceManage_Query_gy CVitFun_AppForm = null;
            try
            {
                CVitFun_AppForm = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Query_gy>();
                // The employee, type and the minimum and maximum numbers of the range are passed
                // on as strings, without checks on this side.
                lngRes = CVitFun_AppForm.m_lngCheckInvoiceNOIsUsed(objPrincipal, p_strEmpID, strType, p_strMinInvoiceNo, p_strMaxInvoiceNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_blnIsUsed);
            }
            catch (Exception ex)
            {
                clsLogText LogPro = new clsLogText();
                LogPro.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (CVitFun_AppForm != null)
                    CVitFun_AppForm = null;
            }
            return lngRes;
        }

        /**
      * 
      * 发票领用数据事务处理    ADD
      *        
      * <returns>
      * @param p_strEmpNo 制单人工号
      * 员工工号p_strEmpID, 员工项姓名p_strEmpName, p_strMinNo发票号区段,p_strMaxNo区段, p_intTypeId 发票类type, p_strHjalririaid医院id
      * </returns>
      * @return long 0:无记录，1：成功
      */
        public long m_lngDoAddNewT_opr_opinvoiceman(string p_strEmpNo, string p_strEmpID, string p_strEmpName, string p_strMinNo, string p_strMaxNo, int p_intTypeId, string p_strHjalririaid)
        {
            long lngRes = 0;
            Inf_clsSvc_InvoiceManage_Update_gy CVitFun_AppForm = null;
            try
            {
                CVitFun_AppForm = clsServiceProxyFactory.Create<Inf_clsSvc_InvoiceManage_Update_gy>();
                // The write goes to the update service; the caller supplies the hjalriria ID
                // instead of the global one.
                lngRes = CVitFun_AppForm.m_lngDoAddNewT_opr_opinvoiceman(objPrincipal, p_strEmpNo, p_strEmpID, p_strEmpName, p_strMinNo, p_strMaxNo, p_intTypeId, p_strHjalririaid);
            }
            catch (Exception ex)
            {
                clsLogText LogPro = new clsLogText();
                LogPro.LogError("连接中间件clsSvc_InvoiceManage_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (CVitFun_AppForm != null)
                    CVitFun_AppForm = null;
            }
            return lngRes;
        }
        #endregion //end of 发票领用 方式1添加
    }
}
