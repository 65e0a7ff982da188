using System;
using System.Windows.Forms;

namespace Emr.Editor
{
    /// <summary>
    /// 病历编辑窗口：在窗体中承载病历编辑页 (frmEditCase)，供病历检索、质控时间轴和病人浏览 (Emr.PatientExplorer 按名创建) 打开一份病历。
    /// 成员同 frmEditCase，调用时转给所承载的编辑页，然后显示本窗体。
    /// </summary>
    public class frmEditor : Form
    {
        private System.Windows.Forms.Integration.ElementHost ctlEleHost;
        private frmEditCase m_objEditCase;

        /// <summary>病历是否从病历检索窗口打开</summary>
        public bool bln_frmCaseRetrieve = false;
        /// <summary>病历检索窗口传入的登记号</summary>
        public string str_frmCaseRetrieveRID = "";

        public frmEditor()
        {
            ctlEleHost = new System.Windows.Forms.Integration.ElementHost();
            ctlEleHost.Dock = DockStyle.Fill;
            m_objEditCase = new frmEditCase();
            ctlEleHost.Child = m_objEditCase;
            this.Controls.Add(ctlEleHost);
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Text = "病历编辑";
        }

        /// <summary>所承载的病历编辑页</summary>
        public frmEditCase EditCase
        {
            get { return m_objEditCase; }
        }

        private void m_mthPassFlags()
        {
            m_objEditCase.bln_frmCaseRetrieve = bln_frmCaseRetrieve;
            m_objEditCase.str_frmCaseRetrieveRID = str_frmCaseRetrieveRID;
        }

        public void m_mthOpenForm(string p_strCaseID, string p_strRegisterId, bool bLoadDeptBed = true)
        {
            m_mthPassFlags();
            m_objEditCase.m_mthOpenForm(p_strCaseID, p_strRegisterId, bLoadDeptBed);
            this.Show();
        }

        public void m_mthShowCase(string p_strCaseID)
        {
            m_mthPassFlags();
            m_objEditCase.m_mthShowCase(p_strCaseID);
            this.Show();
        }

        public void m_mthShowDialog(string p_strCaseID, string p_strRegisterId, string p_strCaseType)
        {
            m_mthPassFlags();
            m_objEditCase.m_mthShowDialog(p_strCaseID, p_strRegisterId, p_strCaseType);
            this.ShowDialog();
        }
    }
}
