/*
 * Lets the user filter prescription issues by medicine, department, prescription type and a time
 * range, and hands loading, querying and total-row building to the
 * clsCtl_RecipeByMedicineDeptReport controller created in CreateController. m_mthShow records the
 * storage id and name before Show, so the Load handler and later medicine lookups already have
 * them. Results appear in m_dgvMedDetail, which Excel export reads, while print and preview use
 * the dw DataWindow. Sorting by a column header temporarily removes the grid table's last row, the
 * total row, then renumbers SortRowNo and re-adds the total so that it stays at the bottom.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.Control;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    ///处方出库按品种科室分布
    /// </summary>
    public partial class frmRecipeByMedicineDeptReport : frmMDI_Child_Base
    {
        public frmRecipeByMedicineDeptReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// //处方出库按品种科室分布Controller类的初始化
        /// </summary>
        public override void CreateController()
        {
            // Every handler below casts objController to this controller type, so it must be this
            // class or a subclass.
            objController = new clsCtl_RecipeByMedicineDeptReport();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 窗体显示函数
        /// </summary>
        /// <param name="p_strStorageid">药库编码</param>
        public void m_mthShow(string p_strStorageid)
        {
            // Set before Show, because Show raises Load and later handlers pass this id to the
            // controller.
            m_strStorageid = p_strStorageid;
            clsPublic.m_lngGetStorageName(true, p_strStorageid, out m_strStorageName);
            ((clsCtl_RecipeByMedicineDeptReport) objController).m_lngCheckIsHjalriria(m_strStorageid, out m_blnIsHjalriria);
            Text = "处方出库按品种科室分布("+m_strStorageName+")";
            Show();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmRptInstorageStat_Load(object sender, EventArgs e)
        {
            // Index 0 is the first of the three designer items in the prescription combo.
            m_cboPrescriPtion.SelectedIndex = 0;
            // Only for this hjalriria is the purchase amount column shown. Two other columns are
            // narrowed to make room.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.HosNo1)
            {
                //要添加显示购入金额
                m_dgvMedDetail.Columns["sumcallprice"].Visible = true;
                // Narrowing these two columns makes room for the extra purchase amount column.
                m_dgvMedDetail.Columns["productorid_chr"].Width = 100;
                m_dgvMedDetail.Columns["ipamount"].Width = 125;
            }
            // Only the designer columns, bound through their DataPropertyName, are shown, so extra
            // table columns stay hidden.
            m_dgvMedDetail.AutoGenerateColumns = false;
            //time的初始化
            m_dtpSearchBeginDate.Text = clsPublic.CurrentDateTimeNow.ToString("yyyy年MM月dd日00:00:00");
            // With the line above, the default range runs from midnight today to the current time.
            m_dtpSearchEndDate.Text = clsPublic.CurrentDateTimeNow.ToString("yyyy年MM月dd日HH:mm:ss");
            ((clsCtl_RecipeByMedicineDeptReport) objController).m_mthInit();
            //科室的初始化
            ((clsCtl_RecipeByMedicineDeptReport) objController).m_mthGetDept(out m_dtbDept);
            // The selector control is filled from the department table the controller returned.
            m_txtReceiveDept.m_mthInitDeptData(m_dtbDept);
        }

        /// <summary>
        /// 查询统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSearch_Click(object sender, EventArgs e)
        {
            ((clsCtl_RecipeByMedicineDeptReport)objController).m_mthSearch();
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // Printing an empty DataWindow is skipped silently.
            if (dw.RowCount>0)
            {
                clsPublic.ChoosePrintDialog(dw, true);
            }
        }

        /// <summary>
        /// 退出窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Close();  
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExport_Click(object sender, EventArgs e)
        {

            // Permission is checked first. With permission but no rows, nothing happens and no
            // message is shown.
            if (clsPublic.s_mthExcelPopedom(LoginInfo.m_strEmpID))
            {
                if (m_dgvMedDetail.Rows.Count > 0)
                {
                    clsPublic.m_mthExportToExcel(m_dgvMedDetail);
                }
            }
            else
            {
                MessageBox.Show("导出失败,权限不足,请与管理员联系!", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdPreview_Click(object sender, EventArgs e)
        {
            // Unlike printing, preview does not check for rows first.
            clsPublic.PrintDialog(dw);
        } 

        /// <summary>
        /// 药品选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtMedicineCode_KeyDown(object sender, KeyEventArgs e)
        {
            // The medicine table is fetched only on the first Return press, or again while it is
            // null or empty. Later presses reuse it.
            if (e.KeyCode == Keys.Return)
            {
                if (m_dtMedince == null || m_dtMedince.Rows.Count == 0)
                {
                    ((clsCtl_RecipeByMedicineDeptReport) objController).m_mthGetMedBaseInfo(m_strStorageid, out m_dtMedince);
                }
                ((clsCtl_RecipeByMedicineDeptReport) objController).m_mthShowMedince(m_txtMedicineCode.Text.Trim());
            }
        }

        private void m_txtMedicineCode_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces counts as blank because of the trim.
            if (m_txtMedicineCode.Text.Trim() == "")
                m_txtMedicineCode.Tag = "";
        }

        /// <summary>
        /// 表头点击排序事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvMedDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // With no bound data or no rows there is no total row to strip, so sorting is skipped.
            if (m_dgvMedDetail.DataSource == null) return;
            DataTable dtMedDetail = m_dgvMedDetail.DataSource as DataTable;
            if (dtMedDetail.Rows.Count == 0) return;
            // The last row is taken to be the total row. It is removed so that sorting cannot mix
            // it in with the data rows.
            dtMedDetail.Rows.Remove(dtMedDetail.Rows[dtMedDetail.Rows.Count - 1]);//移除插入的合计行
            dtMedDetail.AcceptChanges();
            DataGridViewColumn clickedColumn = m_dgvMedDetail.Columns[e.ColumnIndex];
            var click = clickedColumn;
            // A column with no Tag sorts descending on its first click and then alternates, for
            // example Descending, Ascending, Descending.
            click.Tag = (click.Tag != null && (ListSortDirection) click.Tag == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            m_dgvMedDetail.Sort(clickedColumn, (ListSortDirection) clickedColumn.Tag);//列表进行排序
            // Stores the visible order in SortRowNo, for example 0, 1, 2 for three sorted rows.
            for (int i = 0; i < m_dgvMedDetail.Rows.Count; i++)//把排序序号从0开始重新排列
            {
                var o = m_dgvMedDetail.Rows[i].DataBoundItem as DataRowView;
                var row = o.Row;
                row.BeginEdit();
                row["SortRowNo"] = i;
                row.EndEdit();
            }
            //将合计行重新添加上去
            ((clsCtl_RecipeByMedicineDeptReport) objController).m_mthAddTotalSumRow(dtMedDetail);
            // The re-added total gets SortRowNo equal to the row count, for example 4 when there
            // are three data rows. This is above every data index, so the ascending sort below
            // puts it last.
            dtMedDetail.Rows[dtMedDetail.Rows.Count - 1]["SortRowNo"] = dtMedDetail.Rows.Count;
            dtMedDetail.AcceptChanges();
            //按照给定列 编号进行升序排列
            m_dgvMedDetail.Sort(m_dgvMedDetail.Columns["m_dgvSortRowNo"], ListSortDirection.Ascending);
        }
    }
}
