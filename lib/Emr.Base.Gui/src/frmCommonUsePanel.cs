using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 常用人员面板: 为病历上的一个签名框(目标控件)选员工(常用类别 -5 为员工签名). 输入员工号后确定:
    /// 目标控件的文本为职称+姓名, Tag 为该员工(clsEmrEmployeeBase_VO), 面板以 DialogResult.OK 关闭.
    /// 调用者在 FormClosed 中读 m_objSelectedControl.
    /// </summary>
    public class frmCommonUsePanel : Form
    {
        private TextBox m_txtEmpNo;
        private Label m_lblEmpNo;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        private System.Windows.Forms.Control m_ctlTarget;
        private bool m_blnKeepParent;
        private int m_intCommonUseType;

        /// <summary>
        /// 部门(空为全院)
        /// </summary>
        public string m_StrDeptID { get; set; }
        /// <summary>
        /// 当前员工(默认填入的员工号对应的员工ID)
        /// </summary>
        public string m_StrEmployeeID { get; set; }
        /// <summary>
        /// 多人签名且不记 Tag
        /// </summary>
        public bool m_BlnIsMultiSignAndNoTag { get; set; }

        public frmCommonUsePanel()
        {
            m_lblEmpNo = new Label();
            m_txtEmpNo = new TextBox();
            m_cmdOK = new Button();
            m_cmdCancel = new Button();
            m_lblEmpNo.Text = "员工号：";
            m_lblEmpNo.AutoSize = true;
            m_lblEmpNo.Location = new Point(12, 18);
            m_txtEmpNo.Location = new Point(80, 14);
            m_txtEmpNo.Size = new Size(180, 21);
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(104, 52);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(185, 52);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(m_lblEmpNo);
            this.Controls.Add(m_txtEmpNo);
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(276, 88);
            this.Text = "选择人员";
            this.Load += new EventHandler(frmCommonUsePanel_Load);
        }

        /// <summary>
        /// 选定的目标控件(确定后其 Text/Tag 为所选员工)
        /// </summary>
        public System.Windows.Forms.Control m_objSelectedControl
        {
            get { return m_ctlTarget; }
        }

        /// <summary>
        /// 设置目标控件
        /// </summary>
        public void m_mthSetParentForm(System.Windows.Forms.Control p_ctlTarget, bool p_blnKeepParent)
        {
            m_ctlTarget = p_ctlTarget;
            m_blnKeepParent = p_blnKeepParent;
        }

        /// <summary>
        /// 常用类别(-5 员工签名)
        /// </summary>
        public void m_mthSetCommonUserType(int p_intType)
        {
            m_intCommonUseType = p_intType;
        }

        private void frmCommonUsePanel_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_StrEmployeeID))
            {
                clsEmrEmployeeBase_VO objEmp = clsEmrPublicMethod.s_objGetEmrEmployee(m_StrEmployeeID);
                if (objEmp != null)
                {
                    m_txtEmpNo.Text = objEmp.m_strEMPNO_CHR;
                }
            }
            m_txtEmpNo.SelectAll();
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            clsEmrEmployeeBase_VO objEmp = clsEmrPublicMethod.s_objGetEmrEmployee(m_txtEmpNo.Text.Trim());
            if (objEmp == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("找不到该员工！");
                m_txtEmpNo.Focus();
                return;
            }
            if (m_ctlTarget != null)
            {
                m_ctlTarget.Text = objEmp.m_strGetTechnicalRankAndName.Trim();
                m_ctlTarget.Tag = m_BlnIsMultiSignAndNoTag ? null : objEmp;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
