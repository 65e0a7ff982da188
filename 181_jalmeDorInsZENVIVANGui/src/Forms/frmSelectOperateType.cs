using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 医保费用操作选择: 上传费用 / 已上传(直接取结算) / 删除已上传费用
    /// </summary>
    public class frmSelectOperateType : Form
    {
        private RadioButton rdoUpload;
        private RadioButton rdoUploaded;
        private RadioButton rdoDelete;

        /// <summary>
        /// 所选操作; 取消时为 e_None
        /// </summary>
        public frmSelectOperateTypeEnum SelectTypeEnum { get; set; } = frmSelectOperateTypeEnum.e_None;

        public frmSelectOperateType()
        {
            this.Text = "选择医保操作";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(300, 170);
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(16) };
            rdoUpload = new RadioButton { Text = "上传费用并结算", AutoSize = true, Checked = true };
            rdoUploaded = new RadioButton { Text = "费用已上传,接收结算数据", AutoSize = true };
            rdoDelete = new RadioButton { Text = "删除已上传费用", AutoSize = true };
            pnl.Controls.AddRange(new Control[] { rdoUpload, rdoUploaded, rdoDelete });
            this.Controls.Add(pnl);
            FlowLayoutPanel bar = clsFormLayout.m_objBar(this, DockStyle.Bottom, 38);
            bar.FlowDirection = FlowDirection.RightToLeft;
            clsFormLayout.m_objButton(bar, "取消", (s, e) => { this.DialogResult = DialogResult.Cancel; });
            clsFormLayout.m_objButton(bar, "确定", btnOk_Click);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rdoUpload.Checked) SelectTypeEnum = frmSelectOperateTypeEnum.e_UploadFee;
            else if (rdoUploaded.Checked) SelectTypeEnum = frmSelectOperateTypeEnum.e_UploadedBefore;
            else SelectTypeEnum = frmSelectOperateTypeEnum.e_DeleteUploadFee;
            this.DialogResult = DialogResult.OK;
        }
    }
}
