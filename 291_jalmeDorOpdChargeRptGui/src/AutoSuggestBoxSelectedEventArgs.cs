using System;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// AutoSuggestBox 选中事件参数: 列表中选中的项
    /// </summary>
    public class AutoSuggestBoxSelectedEventArgs : EventArgs
    {
        public AutoSuggestBoxSelectedEventArgs(object p_objSelectedItem)
        {
            this.SelectedItem = p_objSelectedItem;
        }

        /// <summary>
        /// 选中的项
        /// </summary>
        public object SelectedItem { get; private set; }
    }
}
