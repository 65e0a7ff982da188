/*
 * Loads the remark (annotation) settings for the current hjalriria from a service and binds them
 * to the grid of a remark-setting form. Set_GUI_Apperance must run before m_mthInitView, because
 * it stores the form whose grid m_mthInitView fills. The data goes from a service proxy, to a
 * DataTable, to the grid's DataSource. A service failure is logged and leaves the grid bound to
 * null rather than raising an error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Base.RecordMark.Gui
{
    public class clsCtl_RemarkSetting : clsController_Base
    {
        private frmRemarkSetting m_objViewer;
        public clsCtl_RemarkSetting()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if the form passed in is not a
            // frmRemarkSetting.
            m_objViewer = (frmRemarkSetting)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// 初始化界面显示
        /// </summary>
        internal void m_mthInitView()
        {
            System.Data.DataTable dtbLocalTable;
            dtbLocalTable = this.m_dtbGetRemarkSetting();
            // If the lookup failed, dtbLocalTable is null and the grid is bound to null.
            m_objViewer.m_dgvRemarkSetting.DataSource = dtbLocalTable;
        }

        /// <summary>
        /// 查询批注
        /// </summary>
        private System.Data.DataTable m_dtbGetRemarkSetting()
        {
            DataTable dtbRemarkSetting = null;
            global::Base.RecordMark.Svc.Inf_clsRemarkSetting objRemarkService = null;
            try
            {
                // Any exception from creating the proxy or from the call is logged and swallowed,
                // so the method then returns null.
                objRemarkService = clsServiceProxyFactory.Create<global::Base.RecordMark.Svc.Inf_clsRemarkSetting>();
                // Settings are looked up for the current hjalriria only.
                objRemarkService.m_lngGetRemarkSetting(out dtbRemarkSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception SysEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRemarkSetting)操作异常，" + SysEx.Message);
            }
            finally
            {
                if (objRemarkService != null)
                    objRemarkService = null;
            }
            objRemarkService = null;
            return dtbRemarkSetting;
        }
    }
}
