/*
 * Handles review of flagged medical-fee items. m_mthInitInfo binds the business-type and
 * insurance-type dictionaries. m_mthGetBussiness lists business records for a date range,
 * m_mthGetDoubt lists the flagged items of the selected record, and m_mthFeedback sends appeal
 * text for the current flagged item. Each later step reads grid cells by the Chinese column names
 * the step before it assigned, so those renames and reads must change together. Every call waits
 * on the insurance interface in a wait dialog and reads the result after WaittingForWork returns.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
namespace jalmeDor.Ins.GALLAREL.Gui.Controller
{
    class clsCtl_CostAppeal : clsController_Base
    {
        clsDcl_InsMain objDomain = null;
        /// <summary>
        /// 交易登记号
        /// </summary>
        public string strJYDJH = string.Empty;

        clsYBInterface ybInterface = null;

        #region 成员变量
        private frmCostAppeal m_objViewer = null;
        #endregion
        public clsCtl_CostAppeal()
        {
            objDomain = new clsDcl_InsMain();
            ybInterface = new clsYBInterface();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the form passed in to be a frmCostAppeal.
            m_objViewer = (frmCostAppeal)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化业务数据和业务类型
        /// </summary>
        public void m_mthInitInfo()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            this.objDomain.m_lngGetInterfaceDic("022", "ServiceType", out dt);
            if (dt.Rows.Count > 0)
            {
                // These combo boxes show name_vchr and yield code_vchr as SelectedValue, and the
                // queries send that code.
                m_objViewer.m_cmbService.DisplayMember = "name_vchr";
                m_objViewer.m_cmbService.ValueMember = "code_vchr";
                m_objViewer.m_cmbService.DataSource = dt;
            }
            System.Data.DataTable dt1 = new System.Data.DataTable();
            // The same dictionary lookup, keyed by "aae140", supplies the insurance types.
            this.objDomain.m_lngGetInterfaceDic("022", "aae140", out dt1);
            if (dt1.Rows.Count > 0)
            {
                m_objViewer.m_cmbInsurance.DisplayMember = "name_vchr";
                m_objViewer.m_cmbInsurance.ValueMember = "code_vchr";
                m_objViewer.m_cmbInsurance.DataSource = dt1;
            }
        }
        /// <summary>
        /// 获取业务数据
        /// </summary>
        public void m_mthGetBussiness()
        {
            BIZH200202_vo modelVO = new BIZH200202_vo();
            modelVO.akb020 = ybInterface.GetOrganCode();
            modelVO.aae030 = m_objViewer.m_timeStart.Value.ToString("yyyyMMdd");
            modelVO.aae031 = m_objViewer.m_timeStop.Value.ToString("yyyyMMdd");
            // With nothing selected, SelectedValue is null and ?. leaves aae140 (and aka130 below)
            // null in the request.
            modelVO.aae140 = m_objViewer.m_cmbInsurance.SelectedValue?.ToString();
            modelVO.aka130 = m_objViewer.m_cmbService.SelectedValue?.ToString();
            OperateResult<DataTable> result = new OperateResult<DataTable>();
            // result is assigned inside the callback but read after WaittingForWork returns, so
            // this relies on the call returning only once the callback has finished.
            WaittingUI.WaittingForWork(o =>
            {
                result = ybInterface.YB_DT_Invoke(modelVO);
            }, null, "正在调用接口获取业务数据，请稍候...");
            if (result.IsSuccess)
            {
                DataTable dtResult = result.Content;
                // These renames set the headers that m_mthGetDoubt depends on: it reads the 就医登记号
                // cell, so that name cannot change on its own. A missing source column makes the
                // lookup return null and the rename throw.
                dtResult.Columns["akb020"].ColumnName = "医疗机构编号";
                dtResult.Columns["aaz218"].ColumnName = "就医登记号";
                dtResult.Columns["akb021"].ColumnName = "医院名称";
                dtResult.Columns["aac001"].ColumnName = "个人编号";
                dtResult.Columns["aac003"].ColumnName = "姓名";
                dtResult.Columns["aac004"].ColumnName = "性别";
                dtResult.Columns["aka130"].ColumnName = "业务类型";
                dtResult.Columns["bka004"].ColumnName = "人员类别";
                dtResult.Columns["bka017"].ColumnName = "开始日期";
                dtResult.Columns["bka032"].ColumnName = "结束日期";
                m_objViewer.m_gridBussiness.DataSource = dtResult;
            }
            else
            {
                UtilTools.ShowWarn(result.ErrorMessage);
            }
        }
        /// <summary>
        /// 获取医疗疑点
        /// </summary>
        public void m_mthGetDoubt()
        {
            BIZH200201_vo modelVO = new BIZH200201_vo();
            modelVO.akb020 = ybInterface.GetOrganCode();
            // This needs at least one selected row in m_gridBussiness; with none, SelectedRows[0]
            // throws. A null cell value gives a null aaz218.
            modelVO.aaz218 = m_objViewer.m_gridBussiness.SelectedRows[0].Cells["就医登记号"].Value?.ToString();
            OperateResult<DataTable> result = new OperateResult<DataTable>();
            WaittingUI.WaittingForWork(o =>
            {
                result = ybInterface.YB_DT_Invoke(modelVO);
            }, null, "正在调用医疗费用业务疑点接口，请稍候...", m_objViewer);
            if (result.IsSuccess)
            {
                DataTable dtResult = result.Content;
                // m_mthFeedback reads eight of these headers back from the current row: 就医登记号,
                // 风险流水号, 风险级别, 风险主体类别 and the four drug item columns. Renaming any of them here
                // breaks it.
                dtResult.Columns["akb020"].ColumnName = "医疗机构编号";
                dtResult.Columns["aaz218"].ColumnName = "就医登记号";
                dtResult.Columns["aaa027"].ColumnName = "风险流水号";
                dtResult.Columns["bpd402"].ColumnName = "风险级别";
                dtResult.Columns["aaz319"].ColumnName = "规则id";
                dtResult.Columns["aaa167"].ColumnName = "规则名称";
                dtResult.Columns["ape145"].ColumnName = "风险主体类别";
                dtResult.Columns["ape172"].ColumnName = "风险说明";
                dtResult.Columns["bka070"].ColumnName = "处方号";
                dtResult.Columns["aaz213"].ColumnName = "费用序列号";
                dtResult.Columns["ake001"].ColumnName = "中心药品项目编码";
                dtResult.Columns["ake002"].ColumnName = "中心药品项目名称";
                dtResult.Columns["ake005"].ColumnName = "医院药品项目编码";
                dtResult.Columns["ake006"].ColumnName = "医院药品项目名";
                dtResult.Columns["bka043"].ColumnName = "备注";
                m_objViewer.m_gridDoubt.DataSource = dtResult;
            }
            else
            {
                UtilTools.ShowWarn(result.ErrorMessage);
            }
        }
        /// <summary>
        /// 申诉反馈
        /// </summary>
        public void m_mthFeedback()
        {
            // With no selected row in the flagged-item grid, the method does nothing and shows
            // nothing.
            if (m_objViewer.m_gridDoubt.SelectedRows.Count > 0)
            {
                BIZH200203_vo modelVO = new BIZH200203_vo();
                modelVO.akb020 = ybInterface.GetOrganCode();
                modelVO.aaz218 = m_objViewer.m_gridDoubt.CurrentRow.Cells["就医登记号"].Value?.ToString();
                modelVO.aaa027 = m_objViewer.m_gridDoubt.CurrentRow.Cells["风险流水号"].Value?.ToString();
                modelVO.bpd402 = m_objViewer.m_gridDoubt.CurrentRow.Cells["风险级别"].Value?.ToString();
                modelVO.ape145 = m_objViewer.m_gridDoubt.CurrentRow.Cells["风险主体类别"].Value?.ToString();
                modelVO.ake001 = m_objViewer.m_gridDoubt.CurrentRow.Cells["中心药品项目编码"].Value?.ToString();
                modelVO.ake002 = m_objViewer.m_gridDoubt.CurrentRow.Cells["中心药品项目名称"].Value?.ToString();
                modelVO.ake005 = m_objViewer.m_gridDoubt.CurrentRow.Cells["医院药品项目编码"].Value?.ToString();
                modelVO.ake006 = m_objViewer.m_gridDoubt.CurrentRow.Cells["医院药品项目名"].Value?.ToString();
                // The feedback text is trimmed but not checked, so an empty appeal is still sent.
                modelVO.ape138 = m_objViewer.m_textFeedback.Text.Trim();
                OperateResult<DataTable> result = new OperateResult<DataTable>();
                WaittingUI.WaittingForWork(o =>
                {
                    result = ybInterface.YB_DT_Invoke(modelVO);
                }, null, "正在调用医疗费用申诉反馈接口，请稍候...", m_objViewer);
                if (result.IsSuccess)
                {
                    // Success is reported through the same warning helper that is used for errors.
                    UtilTools.ShowWarn("申诉反馈成功");
                }
                else
                {
                    UtilTools.ShowWarn(result.ErrorMessage);
                }
            }
        }
    }
}
