using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 掩码输入框的基类: 统一的取值、设值、清空及无效值判断
    /// </summary>
    public class ctlMaskedTextBox : MaskedTextBox
    {
        /// <summary>
        /// 输入提示
        /// </summary>
        protected ToolTip m_tipMain = new ToolTip();

        /// <summary>
        /// 设置取值, 第一个参数为文本
        /// </summary>
        public virtual void m_mthSetValue(params string[] p_objValues)
        {
            this.Text = (p_objValues != null && p_objValues.Length > 0) ? p_objValues[0] : string.Empty;
        }

        /// <summary>
        /// 得到取值(文本)
        /// </summary>
        public string m_objGetValue()
        {
            return this.Text;
        }

        /// <summary>
        /// 清空取值
        /// </summary>
        public void m_mthClearValue()
        {
            this.Text = string.Empty;
        }

        /// <summary>
        /// 取值是否无效: 掩码的必填位没有填完
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool m_BlnIsInvalidValue
        {
            get { return !this.MaskCompleted; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_tipMain.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
