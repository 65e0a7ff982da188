using System;
using System.Data;
using System.Windows.Forms;
namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 医保住院结算窗体
    /// </summary>
    public partial class frmYBIpdCharge_SYDYB : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// 医保住院结算窗体
        /// </summary>
        public frmYBIpdCharge_SYDYB()
        {
            InitializeComponent();
        }

        #region Method
        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_SYDYBIpdCharge();
            this.objController.Set_GUI_ApperanceEx(this);
        }
        #endregion

        #region 窗体
        /// <summary>
        /// 住院医保窗体加载
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void frmYBIpdCharge_SYDYB_Load(object sender, EventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthInit();
        }
        /// <summary>
        /// 住院医保窗体显示完成
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void frmYBIpdCharge_SYDYB_Shown(object sender, EventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthLoadInfo();
        }
        #endregion

        #region 功能按钮事件
        /// <summary>
        /// 入院登记
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void btnYBReg_Click(object sender, EventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthOpenRegisterForm();
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult makes a modal caller see Cancel. The amount and
            // registration fields then keep whatever values they held before.
            this.Close();
        }
        /// <summary>
        /// 出院登记
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ucButtonEx2_Click(object sender, EventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthYBCydj();
        }
        /// <summary>
        /// 撤销出院登记
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void linkCancelCYDJ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthCancelCYDJ();
        }
        /// <summary>
        /// 预结算
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ucButtonEx3_Click(object sender, EventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthPreCharge();
        }
        /// <summary>
        /// 结算
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ucButtonEx4_Click(object sender, EventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthCharge();
        }
        /// <summary>
        /// 撤销医保结算
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void linkCancelYBCharge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthCancelYBCharge();
        }
        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The amounts are read from the read-only boxes exactly as they last show. The form
            // does no check of its own here, so pressing Done at any step returns whatever those
            // boxes hold.
            this.m_decAccMny = clsPublic.m_decConvertObjToDecimal(this.txtAccMny.Text);
            this.m_decSbMny = clsPublic.m_decConvertObjToDecimal(this.txtSbMny.Text);
            // The registration number is trimmed so stray spaces from the box are not passed back
            // to the caller.
            this.m_strJYDJH = this.txtJYDJH.Text.Trim();

            // Setting DialogResult closes the modal form and returns OK to the caller. The three
            // fields above must be assigned before this line, because the caller reads them once
            // the dialog returns.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 费用上传
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ucButtonEx1_Click(object sender, EventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthYBUploadFee();
        }
        /// <summary>
        /// 撤销上传
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void linkCancleUpload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((clsCtl_SYDYBIpdCharge)this.objController).m_mthYBCancelUploadFee();
        }
        /// <summary>
        /// ICD
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void txtICD_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts the ICD lookup, so typing in the box does not trigger a search on
            // every key.
            if (e.KeyCode == Keys.Enter)
            {
                ((clsCtl_SYDYBIpdCharge)this.objController).m_mthSelectICD();
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 费用明细
        /// </summary>
        internal DataTable m_dtChargeFeeDetail
        {
            // Neither part of this form sets or reads this value; the form only carries it.
            get;
            set;
        }
        /// <summary>
        /// InsPatient实体
        /// </summary>
        internal ValueObject.clsInsPatient_VO m_objInsPatientVO
        {
            // Neither part of this form sets or reads this value; the form only carries it.
            get;
            set;
        }
        /// <summary>
        /// InsOutCharge实体
        /// </summary>
        internal ValueObject.clsInsOutCharge_VO m_objInsOutChargeVO
        {
            // Neither part of this form sets or reads this value; the form only carries it.
            get;
            set;
        }
        #endregion

        #region 字段
        //就医登记号
        internal string m_strJYDJH = string.Empty;
        internal string m_strCBD = string.Empty;
        //记账金额
        internal decimal m_decAccMny = 0;
        //自费金额
        internal decimal m_decSbMny = 0;
        //出院登记交易唯一码
        internal string m_strCYDJ_Transid = string.Empty;
        //医保结算交易唯一码
        internal string m_strYBJS_Transid = string.Empty;
        //医保结算发票号
        internal string m_strYBJS_InvoNo = string.Empty;
        internal string m_strYBJS_ykc618 = string.Empty;
        #endregion
    }
}
