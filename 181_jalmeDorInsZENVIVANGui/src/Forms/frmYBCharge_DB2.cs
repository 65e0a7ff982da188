using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 医保(DB2 前置库)费用上传/结算接收窗体: 打开后按所选操作上传或删除费用, 接收结算数据, 确定后返回医保金额.
    /// </summary>
    public class frmYBCharge_DB2 : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        internal UCTextBoxEx txtZYH;
        internal UCTextBoxEx txtName;
        internal UCTextBoxEx txtIDCard;
        internal UCTextBoxEx txtBillNo;
        internal Label lbBillNo;
        internal UCTextBoxEx txtTotalMny;
        internal UCTextBoxEx txtSbMny;
        internal UCTextBoxEx txtAccMny;
        internal Label lblUpload_Success;
        internal WebBrowser webChargeInfo;

        /// <summary>所选操作</summary>
        internal frmSelectOperateTypeEnum SelectTypeEnum { get; set; } = frmSelectOperateTypeEnum.e_None;
        /// <summary>1 门诊, 2 住院</summary>
        internal int p_intMZorZY { get; set; }
        /// <summary>门诊费用明细</summary>
        internal List<clsInsZENVIVAN_MASMZHXM_VO> p_lstHXM_MZ { get; set; }
        /// <summary>住院费用明细</summary>
        internal List<clsInsZENVIVAN_MASHXM_VO> p_lstHXM_ZY { get; set; }
        internal clsInsOutCharge_VO p_objInsOutChargeVO { get; set; }
        internal clsInsPatient_VO p_objInsPatientVO { get; set; }
        /// <summary>医保结算单号</summary>
        internal string BillNo
        {
            get { return txtBillNo.Text.Trim(); }
            set { txtBillNo.Text = value; }
        }
        /// <summary>医保支付金额(确定时取统筹支付)</summary>
        internal decimal SBZFJE { get; set; }
        /// <summary>医保总额(确定时取医保支付)</summary>
        internal decimal SbMny { get; set; }

        public frmYBCharge_DB2()
        {
            this.Text = "医保结算";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(820, 560);
            webChargeInfo = new WebBrowser { Dock = DockStyle.Fill };
            this.Controls.Add(webChargeInfo);
            FlowLayoutPanel top = clsFormLayout.m_objBar(this, DockStyle.Top, 70);
            txtZYH = clsFormLayout.m_objAdd(top, "门诊/住院号", new UCTextBoxEx { ReadOnly = true }, 110);
            txtName = clsFormLayout.m_objAdd(top, "姓名", new UCTextBoxEx { ReadOnly = true }, 90);
            txtIDCard = clsFormLayout.m_objAdd(top, "身份证号", new UCTextBoxEx { ReadOnly = true }, 150);
            lbBillNo = new Label { Text = "医保结算单号", AutoSize = true, Visible = false, Margin = new Padding(6, 8, 0, 0) };
            top.Controls.Add(lbBillNo);
            txtBillNo = clsFormLayout.m_objAdd(top, null, new UCTextBoxEx { Visible = false }, 120);
            txtTotalMny = clsFormLayout.m_objAdd(top, "总费用", new UCTextBoxEx { ReadOnly = true }, 80);
            txtSbMny = clsFormLayout.m_objAdd(top, "医保支付", new UCTextBoxEx { ReadOnly = true }, 80);
            txtAccMny = clsFormLayout.m_objAdd(top, "统筹支付", new UCTextBoxEx { ReadOnly = true }, 80);
            FlowLayoutPanel bar = clsFormLayout.m_objBar(this, DockStyle.Bottom, 38);
            lblUpload_Success = new Label { AutoSize = true, Visible = false, ForeColor = System.Drawing.Color.Blue, Margin = new Padding(6, 8, 20, 0) };
            bar.Controls.Add(lblUpload_Success);
            clsFormLayout.m_objButton(bar, "接收结算", (s, e) => ((clsCtl_SNYBCharge)this.objController).m_mthReceiveYBChargeInfo());
            clsFormLayout.m_objButton(bar, "确定", btnOk_Click);
            clsFormLayout.m_objButton(bar, "取消", (s, e) => { this.DialogResult = DialogResult.Cancel; });
            this.Load += (s, e) => ((clsCtl_SNYBCharge)this.objController).m_mthInit();
            this.Shown += (s, e) => ((clsCtl_SNYBCharge)this.objController).m_mthYBOperationBySeletEnum();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_SNYBCharge();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SBZFJE = clsPublic.m_decConvertObjToDecimal(txtAccMny.Text);
            SbMny = clsPublic.m_decConvertObjToDecimal(txtSbMny.Text);
            this.DialogResult = DialogResult.OK;
        }
    }
}
