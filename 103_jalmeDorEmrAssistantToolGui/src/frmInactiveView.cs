/*
 * Shows the voided records of a patient. The user picks a patient in the selector at the top and a
 * form in the tree on the left; the voided records then appear in the list, and the reuse and
 * preview buttons act on the selected list item. The form's handlers do nothing themselves beyond
 * passing the event on to clsCtl_InactiveView, which CreateController stores and the Load handler
 * initialises. Any change of area, bed or patient clears the view through the controller. A
 * patient change also re-runs the tree query, except while the single-form constructor is setting
 * the patient.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.AssistantTool.Gui
{
    public partial class frmInactiveView :frmMDI_Child_Base
    {
        /// <summary>
        /// 当前选择的表单
        /// </summary>
        internal infInactiveRecord m_infSelectedForm;
        //记录是否在单体表单中进入
        internal bool m_blnIsSingleForm = false;

        /// <summary>
        /// 控制类
        /// </summary>
        private clsCtl_InactiveView m_objController;

        //阻止当病人选择控件加载病人时触发一次处理
        private bool m_blnCanDo = true;

        /// <summary>
        /// 默认设计器构造函数
        /// </summary>
        public frmInactiveView()
        {
            InitializeComponent();
            if (!this.DesignMode && this.Site == null)//在设计器环境中运行时，禁止调用该方法
            {
                //加载选择病人的区域信息
                this.m_ctlAreaPatientSelected.m_mthInit();
            }
        }
        /// <summary>
        /// 构造函数，用于单体表单
        /// </summary>
        /// <param name="p_objSessionInfo">病人的session基本信息</param>
        /// <param name="p_infSelectedForm">选择的表单</param>
        public frmInactiveView(clsEmrPatientSessionInfo_VO p_objSessionInfo, infInactiveRecord p_infSelectedForm)
            : this()
        {
            // These fields are set before the patient is pushed into the selector, so they already
            // hold their values in any handler that runs during that call.
            this.m_infSelectedForm = p_infSelectedForm;

            this.m_blnIsSingleForm = true;

            // m_mthSetPatient can raise evtSelectedSessionChanged. While m_blnCanDo is false, that
            // handler only clears the view and skips the tree query, and the flag is set back to
            // true right afterwards.
            m_blnCanDo = false;
            this.m_ctlAreaPatientSelected.m_mthSetPatient(p_objSessionInfo.m_strAreaId, p_objSessionInfo.m_strPatientID, p_objSessionInfo.m_strRegisterId);
            m_blnCanDo = true;

        }

        /// <summary>
        /// 创建Controller
        /// </summary>
        public override void CreateController()
        {
            // The controller is kept in two places. The typed field is what every handler here
            // calls, and the base class's objController is also set; Set_GUI_Apperance then hands
            // this form to it.
            this.m_objController = new clsCtl_InactiveView();

            base.objController = this.m_objController;

            base.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInactiveView_Load(object sender, EventArgs e)
        {
            // All set-up of the form's contents is left to the controller.
            this.m_objController.m_mthInitForm();
        }

        /// <summary>
        /// 作废记录选择显示对应的信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With MultiSelect off there is at most one selected item. Null is passed when the
            // selection becomes empty, so the controller is also told about deselection.
            if (this.m_lsvRecord.SelectedItems.Count > 0)
            {
                this.m_objController.m_mthInactiveRecordSelected(this.m_lsvRecord.SelectedItems[0]);
            }
            else
            {
                this.m_objController.m_mthInactiveRecordSelected(null);
            }
        }

        /// <summary>
        /// 复用表单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdReuse_Click(object sender, EventArgs e)
        {
            // Unlike a selection change, reuse and preview do nothing at all when no record is
            // selected.
            if (this.m_lsvRecord.SelectedItems.Count > 0)
            {
                this.m_objController.m_mthReuse(this.m_lsvRecord.SelectedItems[0]);
            }
        }

        /// <summary>
        /// 预览表单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdPreview_Click(object sender, EventArgs e)
        {
            if (this.m_lsvRecord.SelectedItems.Count > 0)
            {
                this.m_objController.m_mthPreviewInactiveRecord(this.m_lsvRecord.SelectedItems[0]);
            }
        }

        /// <summary>
        /// 更改查询的病人区域源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ctlAreaPatientSelected_evtAreaChanged(object sender, jalmeDor.Emr.Control.clsAreaDataEventArg e)
        {
            this.m_objController.m_mthClear();
        }

        /// <summary>
        /// 更改查询的病人床位源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ctlAreaPatientSelected_evtBedChanged(object sender, jalmeDor.Emr.Control.clsBedDataEventArg e)
        {
            this.m_objController.m_mthClear();
        }

        /// <summary>
        /// 病人改变后，清空右侧的作废记录，并改变状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ctlAreaPatientSelected_evtSelectedSessionChanged(object sender, jalmeDor.Emr.Control.clsSelectedSessionChangeEventArg e)
        {
            // The view is cleared on every patient change, but the query for the currently
            // selected tree node runs only when m_blnCanDo is true. SelectedNode is passed as it
            // is, and it may be null.
            this.m_objController.m_mthClear();
            if (m_blnCanDo)
                this.m_objController.m_mthTreeSelect(this.m_trvForm.SelectedNode);
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 树形结构的节点双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_trvForm_DoubleClick(object sender, EventArgs e)
        {
            // The node is taken from SelectedNode, not from the mouse position, and is passed on
            // even if it is null.
            this.m_objController.m_mthTreeSelect(this.m_trvForm.SelectedNode);
        }

        /// <summary>
        /// 树菜单需要查询的节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Searching runs only once the tree's Tag holds a List<TreeNode>, so text typed before
            // then is ignored. The text is trimmed, so leading and trailing spaces do not change
            // the search.
            if (this.m_trvForm.Tag is List<TreeNode>)
            {
                this.m_objController.m_mthSeachForm(this.m_txtSearch.Text.Trim());
            }
           
        }

       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A selected form passed in through the single-form constructor is disposed together
            // with this window when it is a Form, whatever the value of disposing. Callers must
            // not use it after this window is disposed.
            if (this.m_infSelectedForm is Form)
            {
                (this.m_infSelectedForm as Form).Dispose();
            }
            //释放controller.
            this.m_objController = null;
            base.Dispose(disposing);
        }

       
    }
}
