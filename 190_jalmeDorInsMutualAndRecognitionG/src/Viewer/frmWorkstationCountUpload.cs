using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 工作站数量上传(互认平台): 输入工作站数量上传, 表格显示历次上传记录
    /// </summary>
    public class frmWorkstationCountUpload : frmRecordUploadBase
    {
        internal Label lblCount;
        internal TextBox txtCount;

        public frmWorkstationCountUpload()
        {
            this.Text = "工作站数量上传(互认平台)";
            // 只按上传记录查询: 关键字、日期、状态不用; 输入框放在它们的位置
            foreach (Control ctl in new Control[] { this.lblKeyword, this.txtKeyword, this.lblDate, this.dtpReportDate1, this.lblTo, this.dtpReportDate2, this.lblUploadState, this.cbUploadState, this.btnUnUpload })
                ctl.Visible = false;
            this.lblCount = new Label();
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(8, 12);
            this.lblCount.Text = "工作站数量:";
            this.txtCount = new TextBox();
            this.txtCount.Location = new Point(84, 8);
            this.txtCount.Size = new Size(100, 21);
            this.txtCount.Name = "txtCount";
            this.pnlTop.Controls.Add(this.lblCount);
            this.pnlTop.Controls.Add(this.txtCount);
            this.Load += new EventHandler(this.frmWorkstationCountUpload_Load);
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_WorkstationCountUpload();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_WorkstationCountUpload m_objCtl
        {
            get { return (clsCtl_WorkstationCountUpload)this.objController; }
        }

        private void frmWorkstationCountUpload_Load(object sender, EventArgs e)
        {
            m_mthQuery();
        }

        protected override void m_mthQuery()
        {
            m_objCtl.m_mthQuery();
        }

        protected override void m_mthUpload()
        {
            int intCount;
            if (!int.TryParse(this.txtCount.Text.Trim(), out intCount) || intCount < 0)
            {
                MessageBox.Show("请输入工作站数量。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_mthShowResult(m_objCtl.m_strUpload(intCount.ToString()), "上传");
        }
    }
}
