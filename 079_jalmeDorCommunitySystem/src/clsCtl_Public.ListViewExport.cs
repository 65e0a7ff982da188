using System.Data;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 公共方法(综合查询所用): no file held this member; written from its caller in CommunityModule_HealthRecord
    /// (ctlInhabitantIntegrateSelect.m_mthExportToExecl: 把查询结果列表导出为Excel文件), as m_mthDGViewExport does for a DataGridView.
    /// </summary>
    public partial class clsCtl_Public
    {
        /// <summary>
        /// 把ListView的列头和各行显示内容导出为Excel文件
        /// </summary>
        public void m_mthListViewExport(ListView p_lsvData, string p_strFileName)
        {
            DataTable dtbExport = new DataTable(string.IsNullOrEmpty(p_lsvData.Name) ? "Sheet1" : p_lsvData.Name);
            foreach (ColumnHeader col in p_lsvData.Columns)
            {
                string strHeader = col.Text;
                while (dtbExport.Columns.Contains(strHeader))
                    strHeader += " ";
                dtbExport.Columns.Add(strHeader, typeof(string));
            }
            foreach (ListViewItem item in p_lsvData.Items)
            {
                DataRow dr = dtbExport.NewRow();
                for (int i = 0; i < dtbExport.Columns.Count && i < item.SubItems.Count; i++)
                {
                    dr[i] = item.SubItems[i].Text;
                }
                dtbExport.Rows.Add(dr);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dtbExport);
            // 写文件失败时导出器自己提示
            new jalmeDor.Pub.Utility.clsExcelExporterNPOI(ds).m_mthExport(p_strFileName);
        }
    }
}
