/*
 * Wraps three extension-column operations: two queries, which fill a DataTable, and a delete by
 * primary keys. Each method creates a new Inf_clsTabColumnExtendDataList proxy from
 * clsServiceProxyFactory for that one call and forwards its arguments, with the current global
 * hjalriria ID in front. The global is read inside the try, so if it is missing, the error is
 * logged rather than thrown. Any exception is caught and logged, and the method then returns its
 * starting result code. The class holds no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace Base.TableColumnExtend.Gui.DomainController
{
    /// <summary>
    /// 字段扩展右键查询客户端域控制
    /// </summary>
    public class clsDcl_TabColumnExtendDataList : clsDomainController_Base
    {
        /// <summary>
        /// 根据来源表名查询扩展的字段
        /// </summary>
        /// <param name="p_strTableBelong">来源表名</param>
        /// <param name="p_lstTabColumnExtend">扩展字段名称集合</param>
        /// <param name="p_strSearchKey">显示字段过滤条件</param>
        /// <param name="p_dtbTabColumnExtendValueDataList">扩展字段名称的数据集合</param>
        /// <returns>0,失败；1,成功；</returns>
        public Int64 m_lngGetTabColumnExtendValueDataList(string p_strTableBelong, List<string> p_lstTabColumnExtend, string p_strSearchKey, out DataTable p_dtbTabColumnExtendValueDataList)
        {
            // Starts at 0, the documented failure value, so an exception anywhere in the try
            // returns 0.
            Int64 m_lngRes = 0;            
            // Gives the caller a non-null, empty table if the proxy can't be created or the call
            // throws before assigning the out argument.
            p_dtbTabColumnExtendValueDataList = new DataTable();
            Inf_clsTabColumnExtendDataList m_objService = null;
            try
            {
                m_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTabColumnExtendDataList>();
                // The service's return code is passed back unchanged, and the out argument is the
                // caller's own variable, so the service's table replaces the empty one.
                m_lngRes = m_objService.m_lngGetTabColumnExtendValueDataList(
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                    p_strTableBelong,
                    p_lstTabColumnExtend,
                    p_strSearchKey, 
                    out p_dtbTabColumnExtendValueDataList);
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller sees just the 0 result and whatever table
                // the out argument holds.
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsTabColumnExtendDataList.m_lngGetTabColumnExtendValueDataList操作异常，" + ex.Message);
            }
            finally
            {
                // This only drops the local reference; the proxy is not disposed here.
                m_objService = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据来源表名查询扩展的字段
        /// </summary>
        /// <param name="p_strTableBelong">来源表名</param>
        /// <param name="p_lstTabColumnExtend">扩展字段名称集合</param>
        /// <param name="p_strPrimaryKey">主键</param>
        /// <param name="p_dtbTabColumnExtendValue">扩展字段名称的数据集合</param>
        /// <returns>0,失败；1,成功；</returns>
        public Int64 m_lngQueryTabColumnExtendValue(string p_strTableBelong, List<string> p_lstTabColumnExtend, string p_strPrimaryKey, out DataTable p_dtbTabColumnExtendValue)
        {
            // This method follows the same pattern as the search above, but narrows the query by
            // one primary key instead of a search key.
            Int64 m_lngRes = 0;
            p_dtbTabColumnExtendValue = new DataTable();
            Inf_clsTabColumnExtendDataList m_objService = null;
            try
            {
                m_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTabColumnExtendDataList>();
                m_lngRes = m_objService.m_lngQueryTabColumnExtendValue(
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strTableBelong,
                    p_lstTabColumnExtend,
                    p_strPrimaryKey,
                    out p_dtbTabColumnExtendValue);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsTabColumnExtendDataList.m_lngQueryTabColumnExtendValue操作异常，" + ex.Message);
            }
            finally
            {
                m_objService = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据来源表名删除扩展的字段
        /// </summary>
        /// <param name="strTableBelong">扩展字段所属对象名称</param>
        /// <param name="m_lstPrimaryKey">扩展字段所属对象主键集合</param>
        /// <returns>-1,失败；1,成功；</returns>
        public Int64 m_mthDeleteTabColumnExtendValue(string strTableBelong, List<string> m_lstPrimaryKey)
        {
            // Rejects the input before any proxy is created: a null, empty or whitespace table
            // name such as "  ", or a null or empty key list, returns -1 at once.
            if (string.IsNullOrWhiteSpace(strTableBelong) || m_lstPrimaryKey == null || m_lstPrimaryKey.Count <= 0)
            {
                return -1;
            }
            // Starts at -1 rather than 0, so the guard and the exception path both report the
            // documented failure value -1.
            Int64 m_lngRes = -1;
            Inf_clsTabColumnExtendDataList m_objService = null;
            try
            {
                m_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTabColumnExtendDataList>();
                // Besides the current hjalriria ID, the ID of the current global employee is sent
                // with the delete.
                m_lngRes = m_objService.m_mthDeleteTabColumnExtendValue(
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                    strTableBelong,
                    m_lstPrimaryKey,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            }
            catch (Exception ex)
            {
                // After logging, -1 is returned, so the caller can't tell a failed connection from
                // a failed delete.
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsTabColumnExtendDataList.m_mthDeleteTabColumnExtendValue操作异常，" + ex.Message);
            }
            finally
            {
                m_objService = null;
            }
            return m_lngRes;
        }
    }
}
