// 检查记录上传/撤销确认(互认平台). 树中没有这个类; 按 316 clsCtl_PacsWSLeftScreen 报告审核/退审后的调用
// new frmRecordUploadConfirm(是否撤销).m_mthSetReport(报告, 打印值); ShowDialog() 写成:
// 显示当前检查记录, 确定后经 clsInsMutualAndRecognitionPublic_Pacs 按申请单号上传(或撤销)检查记录.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
    public class frmRecordUploadConfirm : Form
    {
        private bool m_blnCancel;
        private clsImageReportInfo m_objReport;
        private clsImageReportPrintValue m_objPrintValue;
        private TextBox m_txtInfo = new TextBox();
        private Button m_cmdOK = new Button();
        private Button m_cmdCancel = new Button();

        /// <param name="p_blnCancel">true: 从互认平台撤销检查记录; false: 上传检查记录</param>
        public frmRecordUploadConfirm(bool p_blnCancel)
        {
            m_blnCancel = p_blnCancel;
            this.Text = p_blnCancel ? "撤销互认平台检查记录" : "上传检查记录到互认平台";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(460, 300);
            m_txtInfo.Location = new Point(8, 8);
            m_txtInfo.Size = new Size(444, 250);
            m_txtInfo.Multiline = true;
            m_txtInfo.ReadOnly = true;
            m_txtInfo.ScrollBars = ScrollBars.Vertical;
            m_cmdOK.Text = p_blnCancel ? "撤销" : "上传";
            m_cmdOK.Location = new Point(290, 266);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(375, 266);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { m_txtInfo, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
        }

        /// <summary>
        /// 设置要上传(撤销)的报告及其打印值
        /// </summary>
        public void m_mthSetReport(clsImageReportInfo p_objReport, clsImageReportPrintValue p_objPrintValue)
        {
            m_objReport = p_objReport;
            m_objPrintValue = p_objPrintValue;
            StringBuilder sb = new StringBuilder();
            if (p_objReport != null)
            {
                sb.AppendLine("申请单号: " + p_objReport.m_strOrderID);
                sb.AppendLine("姓名: " + p_objReport.m_strPatientName);
                sb.AppendLine("检查类别: " + p_objReport.m_strCategoryName);
            }
            if (p_objPrintValue != null)
            {
                sb.AppendLine("检查项目: " + p_objPrintValue.m_strExamineName);
                sb.AppendLine("检查日期: " + p_objPrintValue.m_strExamineDate);
                sb.AppendLine("检查所见: " + p_objPrintValue.m_strExamineDesc);
                sb.AppendLine("检查提示: " + p_objPrintValue.m_strExaminePrompt);
                sb.AppendLine("报告医师: " + p_objPrintValue.m_strReportDoctor);
            }
            m_txtInfo.Text = sb.ToString();
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_objReport == null || string.IsNullOrWhiteSpace(m_objReport.m_strOrderID))
            {
                MessageBox.Show("没有可上传的检查记录", "提示");
                return;
            }
            clsInsMutualAndRecognitionPublic_Pacs objPublic = new clsInsMutualAndRecognitionPublic_Pacs();
            if (m_blnCancel)
            {
                objPublic.m_mthCancelJCJL(m_objReport.m_strOrderID);
            }
            else
            {
                objPublic.m_mthUploadJCJL(m_objReport.m_strOrderID);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
