using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 值模板返回参数: StrValue 为选中的结果值
    /// </summary>
    public class clsValueReturnArgs : EventArgs
    {
        public string StrValue;

        public clsValueReturnArgs(string p_strValue)
        {
            StrValue = p_strValue;
        }
    }

    /// <summary>
    /// 默认值模板已改变
    /// </summary>
    public class clsDefaultValueChangeArgs : EventArgs
    {
    }

    public delegate void dlgValueReturnEventHandler(object sender, clsValueReturnArgs e);
    public delegate void dlgDefaultValueChangeEventHandler(object sender, clsDefaultValueChangeArgs e);

    /// <summary>
    /// 结果值模板: 列出当前检验项目的模板值, 双击或回车返回选中的值(evtValueReturn)
    /// </summary>
    public class frmValueTemplate : Form
    {
        /// <summary>
        /// 选中值
        /// </summary>
        public event dlgValueReturnEventHandler evtValueReturn;
        /// <summary>
        /// 默认值模板改变
        /// </summary>
        public event dlgDefaultValueChangeEventHandler evtDefaultValueChange;

        /// <summary>
        /// 主窗体关闭时置 true, 此后本窗体真正关闭; 否则关闭只是隐藏
        /// </summary>
        public bool m_blnIsClose = false;

        private ListBox m_lstValue;

        public frmValueTemplate()
        {
            m_lstValue = new ListBox();
            m_lstValue.Dock = DockStyle.Fill;
            m_lstValue.DoubleClick += new EventHandler(m_lstValue_DoubleClick);
            m_lstValue.KeyDown += new KeyEventHandler(m_lstValue_KeyDown);
            this.Controls.Add(m_lstValue);
            this.ClientSize = new Size(200, 240);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "值模板";
        }

        /// <summary>
        /// 显示模板值
        /// </summary>
        public void m_mthSetTemplate(clsLisTemplateDetail_VO[] p_objDetailArr)
        {
            m_lstValue.Items.Clear();
            if (p_objDetailArr != null)
            {
                foreach (clsLisTemplateDetail_VO objDetail in p_objDetailArr)
                {
                    m_lstValue.Items.Add(objDetail.m_strVALUE_VCHR);
                }
            }
        }

        /// <summary>
        /// 显示并把焦点移到值列表
        /// </summary>
        public void m_mthFoucsItem()
        {
            if (!this.Visible)
            {
                this.Show();
            }
            this.Activate();
            m_lstValue.Focus();
            if (m_lstValue.Items.Count > 0 && m_lstValue.SelectedIndex < 0)
            {
                m_lstValue.SelectedIndex = 0;
            }
        }

        private void m_mthReturnValue()
        {
            if (m_lstValue.SelectedItem != null && evtValueReturn != null)
            {
                evtValueReturn(this, new clsValueReturnArgs(m_lstValue.SelectedItem.ToString()));
            }
        }

        private void m_lstValue_DoubleClick(object sender, EventArgs e)
        {
            m_mthReturnValue();
        }

        private void m_lstValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_mthReturnValue();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!m_blnIsClose)
            {
                e.Cancel = true;
                this.Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
