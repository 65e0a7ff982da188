using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 可排序的绑定列表: 绑定到 DataGridView 时点击列头按该列(属性)升序/降序排列
    /// </summary>
    public class clsSortableBindingList<T> : BindingList<T>
    {
        private bool m_blnIsSorted;
        private ListSortDirection m_enmSortDirection = ListSortDirection.Ascending;
        private PropertyDescriptor m_objSortProperty;

        public clsSortableBindingList()
        {
        }

        public clsSortableBindingList(IList<T> p_lstItems)
            : base(p_lstItems)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return m_blnIsSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return m_enmSortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return m_objSortProperty; }
        }

        protected override void ApplySortCore(PropertyDescriptor p_objProperty, ListSortDirection p_enmDirection)
        {
            List<T> lstItems = this.Items as List<T>;
            if (lstItems == null || p_objProperty == null)
            {
                return;
            }
            lstItems.Sort(delegate(T x, T y)
            {
                int intRes = Comparer.Default.Compare(p_objProperty.GetValue(x), p_objProperty.GetValue(y));
                return p_enmDirection == ListSortDirection.Ascending ? intRes : -intRes;
            });
            m_objSortProperty = p_objProperty;
            m_enmSortDirection = p_enmDirection;
            m_blnIsSorted = true;
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            m_blnIsSorted = false;
            m_objSortProperty = null;
        }
    }
}
