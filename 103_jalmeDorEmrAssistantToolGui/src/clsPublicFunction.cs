using System;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.AssistantTool.Gui
{
    /// <summary>
    /// 作废记录查询的公共方法: 创建可查询作废记录的窗体实例 (clsCtl_InactiveView)
    /// </summary>
    internal static class clsPublicFunction
    {
        /// <summary>
        /// 按定义(程序集 m_StrDll, 类型 m_StrFormType)创建窗体实例; 失败或不实现 infInactiveRecord 时为null
        /// </summary>
        internal static infInactiveRecord m_objGetFormInstance(clsInactiveFormInfo_VO p_objView)
        {
            if (p_objView == null || string.IsNullOrEmpty(p_objView.m_StrDll) || string.IsNullOrEmpty(p_objView.m_StrFormType))
            {
                return null;
            }
            try
            {
                Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\" + p_objView.m_StrDll);
                return objAssembly.CreateInstance(p_objView.m_StrFormType) as infInactiveRecord;
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogDetailError(ex);
                return null;
            }
        }

        /// <summary>
        /// 缓存的窗体已关闭(释放)时, 换成同类型的新实例
        /// </summary>
        /// <param name="p_infRecord">窗体实例, 可被替换</param>
        /// <param name="p_strRegisterId">当前病人登记号</param>
        internal static void m_mthCheckFormAndPatientExists(ref infInactiveRecord p_infRecord, string p_strRegisterId)
        {
            Form frmRecord = p_infRecord as Form;
            if (frmRecord != null && frmRecord.IsDisposed)
            {
                p_infRecord = Activator.CreateInstance(frmRecord.GetType()) as infInactiveRecord;
            }
        }
    }
}
