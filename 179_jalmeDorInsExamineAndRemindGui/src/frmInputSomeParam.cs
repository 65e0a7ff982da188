using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    /// <summary>
    /// 医保审核就诊参数录入: 显示病人姓名/性别/身份证/年龄/身份, 选医疗类别与险种类型后确定.
    /// (clsInsExamineAndRemindPublic 国标审核前弹出; 调用方只读回 medType / insutype.)
    /// </summary>
    public class frmInputSomeParam : Form
    {
        internal TextBox txtXM;
        internal TextBox txtXB;
        internal TextBox txtSFZ;
        internal TextBox txtNL;
        internal TextBox txtPaytype;
        internal UCYBDictItemSelect medType;
        internal UCYBDictItemSelect insutype;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 默认医疗类别编码
        /// </summary>
        public string strDefalutMedTypeCode = string.Empty;

        public frmInputSomeParam()
        {
            m_mthInitLayout();
        }

        private TextBox m_txtNew(string p_strTitle, int p_intX, int p_intY, int p_intWidth)
        {
            Label lbl = new Label();
            lbl.Text = p_strTitle;
            lbl.AutoSize = true;
            lbl.Location = new Point(p_intX, p_intY + 4);
            TextBox txt = new TextBox();
            txt.ReadOnly = true;
            txt.Location = new Point(p_intX + 70, p_intY);
            txt.Width = p_intWidth;
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private void m_mthInitLayout()
        {
            this.SuspendLayout();
            this.Text = "医保审核就诊参数";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(560, 190);
            txtXM = m_txtNew("姓名：", 12, 12, 180);
            txtXB = m_txtNew("性别：", 282, 12, 180);
            txtSFZ = m_txtNew("身份证：", 12, 44, 180);
            txtNL = m_txtNew("年龄：", 282, 44, 180);
            txtPaytype = m_txtNew("身份：", 12, 76, 180);
            medType = new UCYBDictItemSelect();
            medType.Name = "medType";
            medType.LeftTitle = "医疗类别：";
            medType.LeftTitleWidth = 70;
            medType.YBDictType = "MED_TYPE";
            medType.Location = new Point(12, 108);
            medType.Size = new Size(252, 29);
            insutype = new UCYBDictItemSelect();
            insutype.Name = "insutype";
            insutype.LeftTitle = "险种类型：";
            insutype.LeftTitleWidth = 70;
            insutype.YBDictType = "insutype";
            insutype.Location = new Point(282, 108);
            insutype.Size = new Size(252, 29);
            btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Location = new Point(368, 150);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(455, 150);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(medType);
            this.Controls.Add(insutype);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Load += new EventHandler(frmInputSomeParam_Load);
            this.ResumeLayout(false);
        }

        private void frmInputSomeParam_Load(object sender, EventArgs e)
        {
            medType.SelectItemCode = strDefalutMedTypeCode;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(medType.SelectItemCode))
            {
                UtilHelper.ShowWarn("请选择医疗类别", "医保智能监管系统提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
