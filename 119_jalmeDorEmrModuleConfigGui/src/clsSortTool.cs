using System;
using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// ListView 点击列头排序(再次点击同一列则反序)
    /// </summary>
    public class clsSortTool
    {
        /// <summary>
        /// 使ListView可按列排序
        /// </summary>
        /// <param name="p_lsvList"></param>
        public void m_mthSetListViewSortable(ListView p_lsvList)
        {
            if (p_lsvList == null) return;
            p_lsvList.ColumnClick += new ColumnClickEventHandler(m_lsvList_ColumnClick);
        }

        private void m_lsvList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView l_lsvList = (ListView)sender;
            clsItemComparer l_objOld = l_lsvList.ListViewItemSorter as clsItemComparer;
            bool l_blnAsc = !(l_objOld != null && l_objOld.m_intColumn == e.Column && l_objOld.m_blnAsc);
            l_lsvList.ListViewItemSorter = new clsItemComparer(e.Column, l_blnAsc);
            l_lsvList.Sort();
        }

        private class clsItemComparer : IComparer
        {
            internal int m_intColumn;
            internal bool m_blnAsc;

            internal clsItemComparer(int p_intColumn, bool p_blnAsc)
            {
                m_intColumn = p_intColumn;
                m_blnAsc = p_blnAsc;
            }

            public int Compare(object x, object y)
            {
                string l_strX = m_strGetText((ListViewItem)x);
                string l_strY = m_strGetText((ListViewItem)y);
                int l_intRes;
                decimal l_decX, l_decY;
                if (decimal.TryParse(l_strX, out l_decX) && decimal.TryParse(l_strY, out l_decY))
                    l_intRes = l_decX.CompareTo(l_decY);
                else
                    l_intRes = string.Compare(l_strX, l_strY, StringComparison.CurrentCulture);
                return m_blnAsc ? l_intRes : -l_intRes;
            }

            private string m_strGetText(ListViewItem p_lviItem)
            {
                return m_intColumn < p_lviItem.SubItems.Count ? p_lviItem.SubItems[m_intColumn].Text : string.Empty;
            }
        }
    }
}
