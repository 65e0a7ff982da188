/*
 * Controller for the outbound detail report. It validates the date range and queries by storage,
 * medicine type and destination department, then appends a totals row. The same table is bound to
 * the grid and loaded into the data window, whose header texts are filled from the login, the
 * store name and the print time. m_mthGetExportDept passes the department list straight through
 * from the domain.
 */
using System;
using System.Windows.Forms;

using jalmeDor.Med.Control;

using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Store.Rpt.Custom.DclServices;
using System.Data;


using jalmeDor.Dao.Eop.RulePublic.VO;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsCtl_OutStorageDetail : clsController_Base
    {
        private clsDcl_OutStorageDetail m_objDomain;
        private frmOutStorageDetail m_objViewer;
        private DataTable m_dtbVendor;

        public clsCtl_OutStorageDetail()
            : base()
        {
            m_objDomain = new clsDcl_OutStorageDetail();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmOutStorageDetail)frmMDI_Child_Base_in;
        }

        internal void m_mthGetExportDept(out DataTable p_dtbExportDept)
        {
            m_objDomain.m_lngGetExportDept(out p_dtbExportDept);
        }

        internal void m_mthOutStorageDetail()
        {
            DateTime datBeginDate;
            // Each failed date parse shows a message, focuses that picker and stops the query.
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchBeginDate.Text, out datBeginDate))
            {
                MessageBox.Show("请输入开始时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.m_dtpSearchBeginDate.Focus();
                return;
            }

            DateTime datEndDate;
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchEndDate.Text, out datEndDate))
            {
                MessageBox.Show("请输入结束时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.m_dtpSearchEndDate.Focus();
                return;
            }

            // Only the date parts are compared, so a begin time later than the end time on the
            // same day is accepted.
            if (datBeginDate.Date > datEndDate.Date)
            {
                MessageBox.Show("起始时间不能超过结束时间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable dtbResult = null;
            if (m_objViewer.m_txtExportDept.Text.Trim() == string.Empty)
            {
                m_objViewer.m_txtExportDept.Tag = "";
            }
            long lngRes;
            // Only a negative return counts as failure; zero or positive goes on to totals and
            // binding.
            if ((lngRes = m_objDomain.m_lngGetOutStorageDetail(m_objViewer.m_strStorageID, m_objViewer.m_strmedicinetypeid, m_objViewer.m_txtExportDept.StrItemId, datBeginDate, datEndDate, out dtbResult)) < 0)
            {
                MessageBox.Show("获取报表内容失败", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The totals row is added before binding, so the grid and the data window show the
            // same table with it.
            m_mthAddTotalSumRow(dtbResult);
            m_objViewer.m_dgvOutstorageDetail.DataSource = dtbResult;

            string strStoreName;
            m_objDomain.m_lngGetStoreName(m_objViewer.m_strStorageID, out strStoreName);
            m_objViewer.datWindow.Modify("t_6.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            m_objViewer.datWindow.Modify("t_4.text='制表人：" + m_objViewer.LoginInfo.m_strEmpName + "'");
            m_objViewer.datWindow.Modify("t_2.text='库房：" + strStoreName + "'");
            m_objViewer.datWindow.Modify("t_3.text='日期：" + Convert.ToDateTime(m_objViewer.m_dtpSearchBeginDate.Text).ToString("yyyy-MM-dd") + " － " + Convert.ToDateTime(m_objViewer.m_dtpSearchEndDate.Text).ToString("yyyy-MM-dd") + "'");
            m_objViewer.datWindow.Modify("t_10.text='出库去向：" + m_objViewer.m_txtExportDept.Text + "'");
            m_objViewer.datWindow.Modify("t_11.text='打印日期：" + clsPublic.CurrentDateTimeNow.ToString("yyyy-MM-dd") + "'");
            m_objViewer.datWindow.Modify("t_12.text='打印时间：" + clsPublic.CurrentDateTimeNow.ToString("HH:mm:ss") + "'");
            // Redraw stays off during Retrieve so the data window repaints once, at Refresh.
            m_objViewer.datWindow.SetRedrawOff();
            m_objViewer.datWindow.Retrieve(dtbResult);
            m_objViewer.datWindow.SetRedrawOn();
            m_objViewer.datWindow.Refresh();
        }

        /// <summary>
        /// Adds one totals row, only when the table has rows; an empty table is left as is. Column
        /// names are matched case-insensitively: deptname_vchr gets the label, wholesalesum and
        /// retailsum are summed, and other columns stay empty. For example, retailsum values 10.5
        /// and 4.5 give 15. AcceptChanges then marks every row unchanged.
        /// </summary>
        internal void m_mthAddTotalSumRow(DataTable p_dtbResult)
        {
            if (p_dtbResult.Rows.Count > 0)
            {
                double dou_value = 0;
                DataRow drowTotalSum = p_dtbResult.NewRow();
                for (int colIndex = 0; colIndex < p_dtbResult.Columns.Count; colIndex++)
                {
                    dou_value = 0;
                    if (p_dtbResult.Columns[colIndex].ColumnName.ToLower() == "deptname_vchr")
                    {
                        drowTotalSum[colIndex] = "合计";
                        continue;
                    }
                    else
                    {
                        if (p_dtbResult.Columns[colIndex].ColumnName.ToLower() != "wholesalesum" && p_dtbResult.Columns[colIndex].ColumnName.ToLower() != "retailsum")
                        {
                            continue;
                        }
                        else
                        {
                            for (int rowIndex = 0; rowIndex < p_dtbResult.Rows.Count; rowIndex++)
                            {
                                dou_value += Convert.ToDouble(p_dtbResult.Rows[rowIndex][colIndex]);
                            }
                            drowTotalSum[colIndex] = dou_value;
                        }
                    }
                }

                p_dtbResult.Rows.Add(drowTotalSum);
                p_dtbResult.AcceptChanges();
            }
        }

    }
}
