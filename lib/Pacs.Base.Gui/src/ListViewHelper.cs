using System.Windows.Forms;
using jalmeDor.CommunitySystem;

namespace jalmeDor.Pacs.Base.Gui
{
    /// <summary>
    /// 列表点击列头排序: 列表的 ListViewItemSorter 须为 ListViewColumnSorter;
    /// 点同一列切换升/降序, 点另一列按该列升序
    /// </summary>
    public static class ListViewHelper
    {
        public static void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView lsv = sender as ListView;
            if (lsv == null)
            {
                return;
            }
            ListViewColumnSorter objSorter = lsv.ListViewItemSorter as ListViewColumnSorter;
            if (objSorter == null)
            {
                return;
            }
            if (e.Column == objSorter.SortColumn)
            {
                objSorter.Order = objSorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                objSorter.SortColumn = e.Column;
                objSorter.Order = SortOrder.Ascending;
            }
            lsv.Sort();
        }
    }
}
