using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.AssistantTool.Gui.Interface
{
    /// <summary>
    /// 检查申请单编辑:病情摘要、查体、入院诊断(clsEMRPublicInfo.m_lngModifyEMRCaseForCheckRequisition)
    /// </summary>
    public class frmCheckRequisitionEdit : Form
    {
        private clsEMR_HIS_CheckRequisitionValue m_objValue;
        private TextBox m_txtCaseSummary;
        private TextBox m_txtPhysExam;
        private TextBox m_txtDiagnosis;

        public frmCheckRequisitionEdit(clsEMR_HIS_CheckRequisitionValue p_objValue)
        {
            m_objValue = p_objValue;
            this.Text = "检查申请单";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(520, 380);
            m_txtCaseSummary = m_txtAdd("病情摘要", 10, 110, p_objValue.m_strCASESUMMARY_VCHR);
            m_txtPhysExam = m_txtAdd("查体", 130, 90, p_objValue.m_strPHYSEXAM_VCHR);
            m_txtDiagnosis = m_txtAdd("入院诊断", 230, 90, p_objValue.m_strADMISSIONDIAGNOSIS_VCHR);
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Location = new Point(330, 340);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(420, 340);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private TextBox m_txtAdd(string p_strTitle, int p_intTop, int p_intHeight, string p_strText)
        {
            Label lblTitle = new Label();
            lblTitle.Text = p_strTitle;
            lblTitle.Location = new Point(10, p_intTop + 3);
            lblTitle.AutoSize = true;
            TextBox txtBox = new TextBox();
            txtBox.Multiline = true;
            txtBox.ScrollBars = ScrollBars.Vertical;
            txtBox.Location = new Point(80, p_intTop);
            txtBox.Size = new Size(430, p_intHeight);
            txtBox.Text = p_strText;
            this.Controls.Add(lblTitle);
            this.Controls.Add(txtBox);
            return txtBox;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_objValue.m_strCASESUMMARY_VCHR = m_txtCaseSummary.Text;
            m_objValue.m_strPHYSEXAM_VCHR = m_txtPhysExam.Text;
            m_objValue.m_strADMISSIONDIAGNOSIS_VCHR = m_txtDiagnosis.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
