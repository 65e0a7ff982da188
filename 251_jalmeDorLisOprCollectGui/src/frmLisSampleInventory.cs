using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// 标本入库（库存）
    /// 扫描标本条码加入当前库存批次，入库生成库存条码；按日期查询库存批次并打印库存条码；
    /// 数据处理都在 clsCtl_SampleInventory 中。
    /// </summary>
    public partial class frmLisSampleInventory : frmMDI_Child_Base
    {
        private clsCtl_SampleInventory m_objController;

        /// <summary>
        /// 操作员ID（当前登录员工）
        /// </summary>
        internal string m_strEmpID;
        /// <summary>
        /// 操作员姓名（当前登录员工）
        /// </summary>
        internal string m_strEmpName;

        public frmLisSampleInventory()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_SampleInventory();
            this.m_objController.Set_GUI_Apperance(this);
            base.objController = this.m_objController;
        }

        private void frmLisSampleInventory_Load(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.m_ObjGlobalEmployee != null)
            {
                m_strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                m_strEmpName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            }
            this.m_dtDateFrom.Value = DateTime.Today;
            this.m_dtDateTo.Value = DateTime.Today;
            this.m_dgInventory.DataSource = m_objController.m_dtSampleInven;
            this.m_txtSampleBarcode.Focus();
        }

        #region 标本条码、入库
        private void m_txtSampleBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string strBarcode = this.m_txtSampleBarcode.Text.Trim();
                if (string.IsNullOrEmpty(strBarcode))
                {
                    return;
                }
                m_mthRun(delegate { m_objController.m_mthSampleInfoByBarcode(strBarcode); });
                this.m_txtSampleBarcode.Clear();
                this.m_txtSampleBarcode.Focus();
            }
        }

        private void m_btnInsert_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate { m_objController.m_mthInsertInventory(); });
            this.m_lblInvenBarcode.Text = m_objController.m_strInvenBarcode;
        }

        /// <summary>
        /// 新批次：清空当前库存条码和标本列表，下次入库生成新的库存条码
        /// </summary>
        private void m_btnNew_Click(object sender, EventArgs e)
        {
            m_objController.m_strInvenBarcode = null;
            m_objController.m_dictSample.Clear();
            this.m_lstSampleBarcode.Items.Clear();
            this.m_lblInvenBarcode.Text = "";
            this.m_txtSampleBarcode.Focus();
        }
        #endregion

        #region 查询
        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate { m_objController.m_mthQueryInventoryInfo(); });
        }

        private void m_dgInventory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            m_mthRun(delegate { m_objController.m_mthQueyInventoryBarcodeInfo(); });
            this.m_lblInvenBarcode.Text = m_objController.m_strInvenBarcode;
        }
        #endregion

        #region 打印
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate { m_objController.m_mthReport(0, ""); });
        }

        private void m_btnPreview_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate { m_objController.m_mthReport(1, ""); });
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 执行控制器操作，异常（如中间件不可用）提示后返回界面
        /// </summary>
        private void m_mthRun(MethodInvoker p_mthAction)
        {
            try
            {
                p_mthAction();
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
                MessageBox.Show(ex.Message, "标本入库", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
