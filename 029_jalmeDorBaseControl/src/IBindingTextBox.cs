using System;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 选择项目弹出框(ctlItemSelection)所绑定的文本框
    /// The list writes the chosen item back through these members and asks the box to move focus on.
    /// </summary>
    public interface IBindingTextBox
    {
        /// <summary>
        /// 当前选择项(ListViewItem)
        /// </summary>
        object m_objTag { get; set; }

        /// <summary>
        /// 显示文本
        /// </summary>
        string m_strText { set; }

        /// <summary>
        /// 选择项对应的ID
        /// </summary>
        string m_strTextID { set; }

        /// <summary>
        /// 显示列名, 空时显示第一显示列
        /// </summary>
        string DisplayMember { get; }

        /// <summary>
        /// 焦点移到下一控件
        /// </summary>
        void m_mthFocusNextControl();
    }

    /// <summary>
    /// 选择项改变事件, e.Cancel为true时撤消选择
    /// </summary>
    public delegate void ItemSelectedEventHandler(object sender, clsItemDataEventArg e);

    /// <summary>
    /// 查询文本改变事件
    /// </summary>
    public delegate void SearchTextChangedHandler(object sender, string p_strText);

    /// <summary>
    /// 焦点回退事件(Shift+Tab)
    /// </summary>
    public delegate void FocusBackEventHandle(object sender, clsFocusEventArgs e);
}
