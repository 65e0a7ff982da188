using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    /// <summary>
    /// 标本核收
    /// 扫描条码核收单个标本（m_txtBarCode），或按库存条码批量核收（m_txtInvenBarcode/m_txtSampleBarcode）；
    /// 数据处理都在 clsCtl_SampleReceive 中。
    /// </summary>
    public partial class frmSampleReceive : frmMDI_Child_Base
    {
        private clsCtl_SampleReceive m_objController;

        /// <summary>
        /// 核收人ID（当前登录员工）
        /// </summary>
        internal string m_strReceiveDoctorID;
        /// <summary>
        /// 核收人姓名（当前登录员工）
        /// </summary>
        internal string m_strReceiveDoctorName;

        public frmSampleReceive()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_SampleReceive();
            this.m_objController.Set_GUI_Apperance(this);
            base.objController = this.m_objController;
        }

        #region 窗体事件
        private void frmSampleReceive_Load(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.m_ObjGlobalEmployee != null)
            {
                m_strReceiveDoctorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                m_strReceiveDoctorName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            }
            this.m_txtReceiveEmp.Text = m_strReceiveDoctorName;
            this.m_dtpDatFrom.Value = DateTime.Today;
            this.m_dtpDatTo.Value = DateTime.Today;
            this.m_dtpReceiveDat.Value = DateTime.Now;
            try
            {
                m_objController.m_mthGetAllCheckCategory();
                m_objController.m_mthGetAllSampleType();
                m_objController.m_mthGetAllEmployee();
                m_objController.m_mthAppEmergency();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "标本核收提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.m_txtBarCode.Focus();
        }

        private void frmSampleReceive_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                m_btnQuery_Click(null, null);
            }
        }
        #endregion

        #region 单个核收
        private void m_txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_mthRun(delegate { m_objController.m_mthQuerySampleInfoByBarcode(); });
            }
        }

        private void m_btnReceiveSample_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate
            {
                m_objController.m_mthAcceptSample();
                m_objController.m_mthClearAll();
            });
            this.m_txtBarCode.Focus();
        }

        private void m_btnSampleBack_Click(object sender, EventArgs e)
        {
            if (m_txtBarCode.Tag == null)
            {
                return;
            }
            if (MessageBox.Show("确定回退该标本？", "回退标本提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            m_mthRun(delegate { m_objController.m_mthSampleBack(); });
        }

        private void m_btnClear_Click(object sender, EventArgs e)
        {
            m_objController.m_mthClearAll();
            this.m_txtBarCode.Focus();
        }

        private void m_lsvReceiveSampleList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lsvReceiveSampleList.SelectedItems.Count > 0)
            {
                m_mthRun(delegate { m_objController.m_mthShowLsvSampleInfo(); });
            }
        }
        #endregion

        #region 查询、打印
        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            this.m_lsvReceiveSampleList.Items.Clear();
            m_mthRun(delegate { m_objController.m_mthQueryAcceptSampleInfo(); });
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate { m_objController.m_mthReport(); });
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 批量核收（库存条码）
        private void m_txtInvenBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_txtInvenBarcode.Tag = null;
                m_mthRun(delegate { m_objController.m_mthQueyInventoryBarcodeInfo(); });
                this.m_txtSampleBarcode.Focus();
            }
        }

        private void m_txtSampleBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_txtSampleBarcode.Tag = null;
                m_mthRun(delegate { m_objController.m_mthQuerySampleInfoByBarcode(this.m_txtSampleBarcode.Text.Trim()); });
            }
        }

        private void m_btnConfim_Click(object sender, EventArgs e)
        {
            clsSampleInfo objSampleInfo = this.m_txtSampleBarcode.Tag as clsSampleInfo;
            if (objSampleInfo == null)
            {
                this.m_txtSampleBarcode.Focus();
                return;
            }
            m_mthRun(delegate { m_objController.m_mthAcceptSample(objSampleInfo); });
            this.m_txtSampleBarcode.Tag = null;
            this.m_txtSampleBarcode.Clear();
            this.m_txtSampleBarcode.Focus();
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
                MessageBox.Show(ex.Message, "标本核收提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
