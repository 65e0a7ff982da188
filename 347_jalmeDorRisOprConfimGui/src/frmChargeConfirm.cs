using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// 申请单确认 (登记界面的"确认"): asks to confirm the requisition, then marks it and all its
    /// attached items as taken in (status 1, as the PACS booking does when it takes a requisition in:
    /// clsPacsPbulicModfiySvc.m_lngAddNewBooking). OK when the requisition was updated.
    /// </summary>
    public class frmChargeConfirm : Form
    {
        private readonly string m_strApplyID;
        private readonly Label m_lblInfo;
        private readonly Button m_cmdOK;
        private readonly Button m_cmdCancel;

        public frmChargeConfirm(string p_strApplyID)
        {
            m_strApplyID = p_strApplyID;
            this.Text = "申请单确认";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(320, 110);
            this.Font = new Font("宋体", 10.5F);

            m_lblInfo = new Label();
            m_lblInfo.AutoSize = false;
            m_lblInfo.Bounds = new Rectangle(12, 12, 296, 48);
            m_lblInfo.Text = "确认申请单：" + p_strApplyID + " ?";

            m_cmdOK = new Button();
            m_cmdOK.Text = "确认(&O)";
            m_cmdOK.Bounds = new Rectangle(128, 70, 85, 28);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);

            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消(&C)";
            m_cmdCancel.Bounds = new Rectangle(223, 70, 85, 28);
            m_cmdCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(m_lblInfo);
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            Inf_clsRequisition_ModifySvc objSvc = clsServiceProxyFactory.Create<Inf_clsRequisition_ModifySvc>();
            long lngRes = objSvc.m_lngUpdateRequisitionStatus(m_strApplyID, 1);
            if (lngRes > 0)
            {
                objSvc.m_lngUpdateAllAttachStatus(m_strApplyID, 1);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("确认失败", this.Text);
            }
        }
    }
}
