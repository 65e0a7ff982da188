using System;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Common
{
    /// <summary>
    /// 手术列表选中一行时的事件参数（frmOperationGrid.ItemSelected）
    /// </summary>
    public class ItemSelectedEventArgs : EventArgs
    {
        private readonly clsOperation m_objOperation;

        public ItemSelectedEventArgs(clsOperation p_objOperation)
        {
            m_objOperation = p_objOperation;
        }

        /// <summary>选中的手术</summary>
        public clsOperation m_objOperation_Selected
        {
            get { return m_objOperation; }
        }
    }
}
