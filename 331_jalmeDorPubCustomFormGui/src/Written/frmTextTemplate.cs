// 文本(小)模板: 列出当前员工/科室在某窗体某控件上的常用文本模板(Pub.Template.Gui 的 clsTemplateClient),
// 选定后把模板文字插入目标控件. 树中本程序集没有这个类; 按 316 frmPacsWSLeftNew 与 004 clsRightMenu 的调用
// new frmTextTemplate(目标控件, 窗体ID, 控件ID, 0, 时间).ShowDialog() 写成.
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class frmTextTemplate : Form
    {
        private Control m_ctlTarget;
        private string m_strFormID;
        private string m_strControlID;
        private int m_intIndex;
        private DateTime m_dtmTime;
        private ListBox m_lstSet = new ListBox();
        private TextBox m_txtContent = new TextBox();
        private Button m_cmdOK = new Button();
        private Button m_cmdCancel = new Button();
        private clsTemplateSet[] m_objSetArr = new clsTemplateSet[0];

        /// <param name="p_ctlTarget">写入模板文字的控件</param>
        /// <param name="p_strFormID">模板所属窗体</param>
        /// <param name="p_strControlID">模板所属控件</param>
        /// <param name="p_intIndex">文字插入位置(0 为光标处)</param>
        /// <param name="p_dtmTime">使用时间</param>
        public frmTextTemplate(Control p_ctlTarget, string p_strFormID, string p_strControlID, int p_intIndex, DateTime p_dtmTime)
        {
            m_ctlTarget = p_ctlTarget;
            m_strFormID = p_strFormID ?? string.Empty;
            m_strControlID = p_strControlID ?? string.Empty;
            m_intIndex = p_intIndex;
            m_dtmTime = p_dtmTime;
            this.Text = "文本模板";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(520, 330);
            m_lstSet.Location = new Point(8, 8);
            m_lstSet.Size = new Size(180, 280);
            m_lstSet.SelectedIndexChanged += delegate { m_txtContent.Text = m_strContentAt(m_lstSet.SelectedIndex); };
            m_lstSet.DoubleClick += new EventHandler(m_cmdOK_Click);
            m_txtContent.Location = new Point(196, 8);
            m_txtContent.Size = new Size(316, 280);
            m_txtContent.Multiline = true;
            m_txtContent.ScrollBars = ScrollBars.Vertical;
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(350, 296);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(435, 296);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { m_lstSet, m_txtContent, m_cmdOK, m_cmdCancel });
            this.CancelButton = m_cmdCancel;
            this.Load += new EventHandler(frmTextTemplate_Load);
        }

        private void frmTextTemplate_Load(object sender, EventArgs e)
        {
            string strDeptID = string.Empty;
            if (clsGlobalValueTool.m_ObjGlobalEmployee != null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept != null
                && clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept.Length > 0)
                strDeptID = clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept[0].m_strDEPTID_CHR;
            try
            {
                m_objSetArr = new clsTemplateClient().m_objCommonUseTemplateSetList(m_strFormID, m_strControlID,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, strDeptID) ?? new clsTemplateSet[0];
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("取文本模板异常，" + objEx.Message);
                m_objSetArr = new clsTemplateSet[0];
            }
            m_lstSet.Items.Clear();
            foreach (clsTemplateSet objSet in m_objSetArr)
                m_lstSet.Items.Add(objSet.m_strSetName);
            if (m_lstSet.Items.Count > 0)
                m_lstSet.SelectedIndex = 0;
        }

        /// <summary>一个模板组的全部模板文字</summary>
        private string m_strContentAt(int p_intIndex)
        {
            if (p_intIndex < 0 || p_intIndex >= m_objSetArr.Length)
                return string.Empty;
            clsTemplate[] objTemplateArr = null;
            try
            {
                objTemplateArr = new clsTemplateClient().m_objCommonUseTemplateArr(m_objSetArr[p_intIndex].m_strSetID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("取文本模板异常，" + objEx.Message);
            }
            if (objTemplateArr == null)
                return string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (clsTemplate objTemplate in objTemplateArr)
                sb.Append(objTemplate.m_strContent);
            return sb.ToString();
        }

        /// <summary>把所选文字插入目标控件</summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            string strText = m_txtContent.Text;
            if (m_ctlTarget != null && strText.Length > 0)
            {
                TextBoxBase txt = m_ctlTarget as TextBoxBase;
                if (txt != null)
                {
                    // 位置为0(调用者的缺省)时插在光标处, 替换所选文字
                    if (m_intIndex > 0 && m_intIndex <= txt.TextLength)
                        txt.Select(m_intIndex, 0);
                    txt.SelectedText = strText;
                }
                else
                {
                    m_ctlTarget.Text += strText;
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
