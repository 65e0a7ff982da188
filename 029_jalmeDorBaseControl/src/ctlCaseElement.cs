using System;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 选中了病历元素值, p_txtCurrent为输入框
    /// </summary>
    public delegate void CaseElementSelectedEventHandler(System.Windows.Forms.Control p_txtCurrent, string p_strValue);

    /// <summary>
    /// 病历元素值的弹出列表: 回车或双击选中, Esc或失去焦点时隐藏
    /// </summary>
    public class ctlCaseElement : ListBox
    {
        private System.Windows.Forms.Control m_txtCurrent;

        /// <summary>
        /// 选中了一个值
        /// </summary>
        public event CaseElementSelectedEventHandler CaseElementSelected;

        public ctlCaseElement()
        {
            this.Width = 200;
            this.Height = 120;
            this.IntegralHeight = false;
        }

        /// <summary>
        /// 显示的元素值
        /// </summary>
        public void m_mthSetValue(clsCaseElementValue[] p_objValues)
        {
            this.BeginUpdate();
            this.Items.Clear();
            if (p_objValues != null)
            {
                foreach (clsCaseElementValue objValue in p_objValues)
                {
                    if (objValue != null) this.Items.Add(objValue);
                }
            }
            this.EndUpdate();
            if (this.Items.Count > 0) this.SelectedIndex = 0;
        }

        /// <summary>
        /// 选中值要填入的输入框
        /// </summary>
        public void m_mthSetCurrentTextBox(System.Windows.Forms.Control p_txtCurrent)
        {
            m_txtCurrent = p_txtCurrent;
        }

        private void m_mthSelect()
        {
            clsCaseElementValue objValue = this.SelectedItem as clsCaseElementValue;
            this.Visible = false;
            if (objValue != null && CaseElementSelected != null)
            {
                CaseElementSelected(m_txtCurrent, objValue.m_strVALUENAME_VCHR);
            }
            if (m_txtCurrent != null) m_txtCurrent.Focus();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                m_mthSelect();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.Visible = false;
                if (m_txtCurrent != null) m_txtCurrent.Focus();
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            m_mthSelect();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.Visible = false;
        }
    }
}
