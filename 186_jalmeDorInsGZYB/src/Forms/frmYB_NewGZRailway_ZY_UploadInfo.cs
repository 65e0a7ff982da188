// 本窗体不在树中, 按调用处 (clsCtl_NewGZRailWay_ZY.m_mthGetHasSendData) 写出: 新铁路医保已上传的住院费用.
// 列出中心返回的已上传明细 (10 列, 第 9 列为 HIS 费用流水号), "删除" 以 objSvc.m_mthDeleteYbData 删除本次登记的全部上传并把这些流水设为未上传.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 铁路医保已上传费用
    /// </summary>
    public class frmYB_NewGZRailway_ZY_UploadInfo : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal IntPtr pInterface = IntPtr.Zero;
        internal clsCtl_NewGZRailWay_ZY objSvc = null;

        internal DataGridView m_gdvChargeDetail;
        internal Label lblTotalMny;
        internal Label lblTotalMnyRe;
        internal Button btnDelete;
        internal Button btnClose;

        public frmYB_NewGZRailway_ZY_UploadInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.m_gdvChargeDetail = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvChargeDetail)).BeginInit();
            this.m_gdvChargeDetail.Location = new Point(12, 12);
            this.m_gdvChargeDetail.Size = new Size(860, 400);
            this.m_gdvChargeDetail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.m_gdvChargeDetail.AllowUserToAddRows = false;
            this.m_gdvChargeDetail.AllowUserToDeleteRows = false;
            this.m_gdvChargeDetail.ReadOnly = true;
            this.m_gdvChargeDetail.RowHeadersVisible = false;
            string[] arrHeader = new string[] { "序号", "项目编码", "项目名称", "规格", "单位", "金额", "费用日期", "备注", "费用流水号", "上传日期" };
            for (int i = 0; i < arrHeader.Length; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "col" + i.ToString();
                col.HeaderText = arrHeader[i];
                col.Width = (i == 2) ? 180 : 80;
                this.m_gdvChargeDetail.Columns.Add(col);
            }
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvChargeDetail)).EndInit();
            this.Controls.Add(this.m_gdvChargeDetail);

            Label lbl1 = new Label();
            lbl1.Text = "中心金额合计:";
            lbl1.Location = new Point(12, 424);
            lbl1.Size = new Size(90, 20);
            lbl1.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(lbl1);
            this.lblTotalMny = new Label();
            this.lblTotalMny.Location = new Point(104, 424);
            this.lblTotalMny.Size = new Size(100, 20);
            this.lblTotalMny.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(this.lblTotalMny);
            Label lbl2 = new Label();
            lbl2.Text = "减免金额合计:";
            lbl2.Location = new Point(214, 424);
            lbl2.Size = new Size(90, 20);
            lbl2.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(lbl2);
            this.lblTotalMnyRe = new Label();
            this.lblTotalMnyRe.Location = new Point(306, 424);
            this.lblTotalMnyRe.Size = new Size(100, 20);
            this.lblTotalMnyRe.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(this.lblTotalMnyRe);

            this.btnDelete = new Button();
            this.btnDelete.Text = "删除上传(&D)";
            this.btnDelete.Location = new Point(686, 420);
            this.btnDelete.Size = new Size(90, 28);
            this.btnDelete.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.Controls.Add(this.btnDelete);
            this.btnClose = new Button();
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Location = new Point(782, 420);
            this.btnClose.Size = new Size(90, 28);
            this.btnClose.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);

            this.ClientSize = new Size(884, 460);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "铁路医保已上传费用";
            this.ResumeLayout(false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (m_gdvChargeDetail.Rows.Count == 0 || objSvc == null)
            {
                return;
            }
            if (MessageBox.Show("是否删除本次住院已上传的全部费用?", "铁路医保", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            List<string> lstItemID = new List<string>();
            foreach (DataGridViewRow row in m_gdvChargeDetail.Rows)
            {
                object objValue = row.Cells[8].Value;
                if (objValue != null && objValue.ToString().Trim() != string.Empty)
                {
                    lstItemID.Add(objValue.ToString().Trim());
                }
            }
            objSvc.m_mthDeleteYbData(pInterface, lstItemID);
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
