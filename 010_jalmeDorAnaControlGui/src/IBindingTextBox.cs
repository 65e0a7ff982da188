using System.Windows.Forms;
namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 使具有数据绑定功能的控件Text属性的Tag属性生效功能的接口
    /// </summary>
    public interface IBindingTextBox
    {
        /// <summary>
        /// 一般为编辑框实际的Tag属性
        /// </summary>
        object m_objTag
        {
            // The tag stays readable and writable, so callers can keep the bound value here
            // whatever the displayed text is.
            get;
            set;
        }
        /// <summary>
        /// 编辑框的Text属性
        /// </summary>
        string m_strText
        {
            // Text is write-only through this interface. A caller that needs the current text must
            // keep its own copy or read it from the control itself.
            set;
        }
        /// <summary>
        /// 是否可让其获得焦点
        /// </summary>
        bool m_blnCanFocus { get;}

        /// <summary>
        /// 获得焦点
        /// </summary>
        void m_mthFocus(bool p_blnIsShowSelection);

        /// <summary>
        /// 获得焦点
        /// </summary>
        void m_mthFocusNextControl();


    }
}
