// 两个费用明细窗体不在树中, 按调用处 (frmYB_GZRailway, frmYB_NewGZRailway_MZ_Main 的 "明细") 写出:
// 列出结算返回的基金支付 dtFee (col1 基金编码, col2 基金名称, col3 支付金额, col4 交易流水号).
// 新铁路医保的明细与之相同, 由它派生.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广铁医保结算基金支付明细
    /// </summary>
    public class frmYB_GZRailway_FeeDetail : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal DataGridView dgvFee;
        internal Label lblTotal;
        internal Button btnClose;

        public frmYB_GZRailway_FeeDetail(DataTable p_dtbFee)
        {
            InitializeComponent();
            DataTable dtbShow = new DataTable();
            dtbShow.Columns.Add("基金编码");
            dtbShow.Columns.Add("基金名称");
            dtbShow.Columns.Add("支付金额");
            dtbShow.Columns.Add("交易流水号");
            decimal decTotal = 0;
            if (p_dtbFee != null)
            {
                foreach (DataRow dr in p_dtbFee.Rows)
                {
                    DataRow drNew = dtbShow.NewRow();
                    for (int i = 0; i < 4 && i < p_dtbFee.Columns.Count; i++)
                    {
                        drNew[i] = dr[i];
                    }
                    dtbShow.Rows.Add(drNew);
                    decTotal += jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(drNew[2]);
                }
            }
            dgvFee.DataSource = dtbShow;
            lblTotal.Text = "合计: " + decTotal.ToString("0.00");
        }

        private void InitializeComponent()
        {
            this.dgvFee = new DataGridView();
            this.lblTotal = new Label();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFee)).BeginInit();
            this.SuspendLayout();
            this.dgvFee.Location = new Point(12, 12);
            this.dgvFee.Size = new Size(520, 260);
            this.dgvFee.AllowUserToAddRows = false;
            this.dgvFee.AllowUserToDeleteRows = false;
            this.dgvFee.ReadOnly = true;
            this.dgvFee.RowHeadersVisible = false;
            this.dgvFee.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.lblTotal.Location = new Point(12, 284);
            this.lblTotal.Size = new Size(300, 20);
            this.btnClose.Location = new Point(452, 280);
            this.btnClose.Size = new Size(80, 30);
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(544, 320);
            this.Controls.Add(this.dgvFee);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "医保结算明细";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFee)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 新铁路医保结算基金支付明细
    /// </summary>
    public class frmYB_NewGZRailway_FeeDetail : frmYB_GZRailway_FeeDetail
    {
        public frmYB_NewGZRailway_FeeDetail(DataTable p_dtbFee)
            : base(p_dtbFee)
        {
        }
    }
}
