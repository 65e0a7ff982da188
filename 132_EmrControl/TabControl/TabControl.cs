using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EmrControl.TabControl
{
    /// <summary>
    /// 页签事件参数: 被添加/关闭的页签
    /// </summary>
    public class TabItemEventArgs : EventArgs
    {
        public TabItemEventArgs(TabItem p_objTabItem)
        {
            this.TabItem = p_objTabItem;
        }
        public TabItem TabItem { get; private set; }
    }

    /// <summary>
    /// 页签关闭前事件参数: Cancel 为 true 时不关闭
    /// </summary>
    public class TabItemCancelEventArgs : TabItemEventArgs
    {
        public TabItemCancelEventArgs(TabItem p_objTabItem)
            : base(p_objTabItem)
        {
        }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 可关闭的页签: 右键菜单"关闭"或鼠标中键关闭, 交由所在的 TabControl 处理
    /// </summary>
    public class TabItem : System.Windows.Controls.TabItem
    {
        public TabItem()
        {
            ContextMenu menu = new ContextMenu();
            MenuItem mniClose = new MenuItem();
            mniClose.Header = "关闭";
            mniClose.Click += (s, e) => this.Close();
            menu.Items.Add(mniClose);
            this.ContextMenu = menu;
        }

        /// <summary>
        /// 是否允许关闭
        /// </summary>
        public bool AllowDelete { get; set; } = true;

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.ChangedButton == MouseButton.Middle)
                this.Close();
        }

        /// <summary>
        /// 关闭本页签
        /// </summary>
        public void Close()
        {
            TabControl objParent = ItemsControl.ItemsControlFromItemContainer(this) as TabControl;
            if (objParent != null)
                objParent.RemoveTabItem(this);
        }
    }

    /// <summary>
    /// 电子病历的多页签控件: 添加页签时发 TabItemAdded, 关闭前发 TabItemClosing (sender 为页签, 可取消), 关闭后发 TabItemClosed
    /// </summary>
    public class TabControl : System.Windows.Controls.TabControl
    {
        public event EventHandler<TabItemEventArgs> TabItemAdded;
        public event EventHandler<TabItemCancelEventArgs> TabItemClosing;
        public event EventHandler<TabItemEventArgs> TabItemClosed;

        /// <summary>
        /// 添加页签并选中
        /// </summary>
        public void AddTabItem(TabItem p_objTabItem)
        {
            this.Items.Add(p_objTabItem);
            this.SelectedItem = p_objTabItem;
            if (TabItemAdded != null)
                TabItemAdded(this, new TabItemEventArgs(p_objTabItem));
        }

        /// <summary>
        /// 关闭页签; TabItemClosing 中取消时保留
        /// </summary>
        /// <returns>是否已关闭</returns>
        public bool RemoveTabItem(TabItem p_objTabItem)
        {
            if (p_objTabItem == null || !p_objTabItem.AllowDelete)
                return false;
            TabItemCancelEventArgs objArgs = new TabItemCancelEventArgs(p_objTabItem);
            if (TabItemClosing != null)
                TabItemClosing(p_objTabItem, objArgs);
            if (objArgs.Cancel)
                return false;
            this.Items.Remove(p_objTabItem);
            if (TabItemClosed != null)
                TabItemClosed(this, new TabItemEventArgs(p_objTabItem));
            return true;
        }
    }
}
