/*
 * A department picker whose Return key runs a search itself instead of passing the key to the base
 * class: it copies the current text into the search text and opens the item view. The inherited
 * flag m_blnIsRaseEnterEvent is cleared at construction, on entering the control, and in
 * m_mthFocus, so every path by which focus arrives leaves it false.
 */
using System;
using System.Windows.Forms;


namespace jalmeDor.Ana.Control.Gui
{
    public class ctlDeptSelected_EnterKeyActive : ctlDeptSelected
    {
        private System.ComponentModel.IContainer components;

        public ctlDeptSelected_EnterKeyActive()
        {
            InitializeComponent();
            m_blnIsRaseEnterEvent = false;
        }

        #region 接口实现

        /// <summary>
        /// 聚焦。
        /// </summary>
        /// <param name="p_blnIsShowSelection">Boolean，是否显示选择，目前没有使用该参数。</param>
        public void m_mthFocus(bool p_blnIsShowSelection)
        {
            m_blnIsRaseEnterEvent = false;
            this.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Return never reaches base.OnKeyDown; every other key keeps the inherited handling.
            if (e.KeyCode == Keys.Return)
            {
                //设置被搜索的文本
                this.m_mthSetSearchText(this.Text);
                m_mthShowItemView();
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // The flag is cleared after base.OnEnter, so any value the base sets during Enter is
            // overwritten.
            m_blnIsRaseEnterEvent = false;
        } 
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
