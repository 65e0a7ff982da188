/*
 * Drives a form where the user picks a work unit, sees that unit's detail rows in a grid, and
 * exports an Excel template with headers only, whose columns offer drop-down lists built from
 * those rows. m_mthInit fills the unit picker from the domain object, m_mthQueryEnterPrise loads
 * the chosen unit's rows into m_dgvEnterpriseDetail, and m_mthExport reads that grid to build the
 * lists. Set_GUI_Apperance must run before the other methods, because they all use m_objViewer.
 */
#define TRACE

using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Data;
using DataTable = System.Data.DataTable;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
namespace jalmeDor.Pe.Dict.Misc.Gui
{
    public class clsCtl_ExpertEmptyExcel : clsController_Base
    {

        /// <summary>
        /// Null until Set_GUI_Apperance assigns it; every other method reads its controls.
        /// </summary>
        private frmExpertEmptyExcel m_objViewer;
        /// <summary>
        /// Created in the constructor and used for the unit list and unit detail queries.
        /// </summary>
        private clsDcl_ExpertEmptyExcel m_objDomain;

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_ExpertEmptyExcel()
        {
            m_objDomain = new clsDcl_ExpertEmptyExcel();
        }

        /// <summary>
        /// 设置界面对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException if the form passed in is not a
            // frmExpertEmptyExcel.
            m_objViewer = (frmExpertEmptyExcel)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        internal void m_mthInit()
        {
            //加载工作单位
            DataTable dtbEnterprise = null;
            // The picker is set up only when the call returns a positive value and the table has
            // rows; otherwise it stays empty.
            if (m_objDomain.m_lngGetEnterpriseList(out dtbEnterprise) > 0 && dtbEnterprise != null && dtbEnterprise.Rows.Count > 0)
            {
                // The picker shows three columns: code, name and pinyin code, at widths 80, 200
                // and 80. It stores the code as the value and shows the name.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] arrColumns = new ctlTextBoxItemSelected.TextBoxFilterColumn[3];
                arrColumns[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("entcode_chr", "单位ID", 80);
                arrColumns[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("entname_vchr", "单位名称", 200);
                arrColumns[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 80);

                m_objViewer.m_txtEnterprise.Columns.AddRange(arrColumns);
                m_objViewer.m_txtEnterprise.ValueMember = "entcode_chr";
                m_objViewer.m_txtEnterprise.DisplayMember = "entname_vchr";
                m_objViewer.m_txtEnterprise.DataSource = dtbEnterprise;

                m_objViewer.m_txtEnterprise.IsEnterShow = true; 
            }

            if (m_objViewer.m_strEntCode != "" || string.IsNullOrEmpty(m_objViewer.m_strEntCode))
            {
                m_objViewer.m_txtEnterprise.SelectedValue = m_objViewer.m_strEntCode;
                m_objViewer.m_txtEnterprise.SelectedText = m_objViewer.m_strEntName;
            }
        }

        /// <summary>
        /// 根据单位获取人员列表
        /// </summary>
        internal void m_mthQueryEnterPrise()
        {
            try
            {
                // The query runs only when the picker's Tag is set. Any exception, such as a null
                // SelectedValue, is caught below and shown in a message box.
                if (m_objViewer.m_txtEnterprise.Tag != null)
                {
                    DataTable dtbDetail = null;
                    m_objDomain.m_lngGetEnterpriseInfo(m_objViewer.m_txtEnterprise.SelectedValue.ToString(), out dtbDetail);
                    // A non-null table binds to the grid and moves focus to the export button. A
                    // null table sends focus back to the picker.
                    if (dtbDetail != null)
                    {
                        m_objViewer.m_dgvEnterpriseDetail.DataSource = dtbDetail;
                        m_objViewer.m_cmdExpert.Focus();
                    }
                    else
                    {
                        m_objViewer.m_txtEnterprise.Focus();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                
            }
        }

        internal void m_mthExport()
        {
            // An empty grid exports nothing; this return is outside the try, so focus is not moved
            // to the exit button.
            if (m_objViewer.m_dgvEnterpriseDetail.Rows.Count == 0)
                return;

            try
            {
                // The table holds column names only and never gets rows, so the sheet gets headers
                // only; their order sets sheet columns 1 to 8.
                DataTable dt = new DataTable();
                dt.Columns.Add("姓名");
                dt.Columns.Add("性别");
                dt.Columns.Add("年龄");
                dt.Columns.Add("身份证号");
                dt.Columns.Add("职业工种");
                dt.Columns.Add("工作单位");
                dt.Columns.Add("套餐名称");
                dt.Columns.Add("企业分组");

                string strSerName = String.Empty;
                string strEntGroupName = String.Empty;
                string excelSex = "男,女";
                // The work unit list for column 6 holds only the name from the first grid row.
                string excelItem = m_objViewer.m_dgvEnterpriseDetail.Rows[0].Cells["entname_vchr"].Value.ToString();

                // Each row's package and group names are joined with commas, since Excel list
                // validation takes a comma-separated source. For example, rows "A" and "B" give
                // "A,B"; duplicates are kept.
                for (int i = 0; i < m_objViewer.m_dgvEnterpriseDetail.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        strSerName = m_objViewer.m_dgvEnterpriseDetail.Rows[i].Cells["sername_vchr"].Value.ToString();
                        strEntGroupName = m_objViewer.m_dgvEnterpriseDetail.Rows[i].Cells["entgroupname_vchr"].Value.ToString();
                    }
                        
                    else
                    {
                        strSerName = strSerName + "," + m_objViewer.m_dgvEnterpriseDetail.Rows[i].Cells["sername_vchr"].Value.ToString();
                        strEntGroupName = strEntGroupName + "," + m_objViewer.m_dgvEnterpriseDetail.Rows[i].Cells["entgroupname_vchr"].Value.ToString();
                    }
                        
                }

                string FileName = "";
                SaveFileDialog saveconfig = new SaveFileDialog();
                saveconfig.DefaultExt = "xls";
                saveconfig.Filter = "Excel文件|*.xls";
                saveconfig.FileName = "";
                saveconfig.ShowDialog();
                FileName = saveconfig.FileName;
                // A cancelled dialog leaves FileName empty, so IndexOf returns -1 and the method
                // returns; the outer finally still moves focus.
                if (FileName.IndexOf(":") < 0) return; //被点了取消

                Microsoft.Office.Interop.Excel.Application excel;
                Microsoft.Office.Interop.Excel.Workbook xWorkBook;
                Microsoft.Office.Interop.Excel.Worksheet xSheet;


                excel = new Microsoft.Office.Interop.Excel.Application();
                if (excel == null)
                {
                    MessageBox.Show("无法创建Excel对象，可能您的电脑未安装Excel");
                    return;
                }

                // Excel is quit in the finally below even if building or saving the sheet throws.
                try
                {
                xWorkBook = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                xSheet = (Microsoft.Office.Interop.Excel.Worksheet)xWorkBook.Worksheets[1];

                clsExcelExporter mdlExcelExporter = new clsExcelExporter();
                mdlExcelExporter.m_mthExport(FileName);

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Excel cells are 1-based, so DataTable column i goes to row 1, column i+1.
                    xSheet.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                }

                //设置指定列的下拉选项为“男 女”
                dynamic range = xSheet.Range[xSheet.Cells[2, 2], xSheet.Cells[1000, 2]];
                // Rows 2 to 1000 of column 2 get a list validation; the stop alert style rejects
                // entries not in the list.
                range.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Type.Missing, excelSex, Type.Missing);

                // Columns 6, 7 and 8 match the 工作单位, 套餐名称 and 企业分组 headers.
                dynamic range2 = xSheet.Range[xSheet.Cells[2, 6], xSheet.Cells[1000, 6]];
                range2.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Type.Missing, excelItem, Type.Missing);

                dynamic range3 = xSheet.Range[xSheet.Cells[2, 7], xSheet.Cells[1000, 7]];
                range3.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Type.Missing, strSerName, Type.Missing);

                dynamic range4 = xSheet.Range[xSheet.Cells[2, 8], xSheet.Cells[1000, 8]];
                range4.Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, Type.Missing, strEntGroupName, Type.Missing);

                //设置列宽自动调整
                xSheet.Columns.EntireColumn.AutoFit();

                if (FileName != "")
                {
                    try
                    {
                        // Marking the workbook as saved keeps Quit from prompting; SaveCopyAs
                        // writes a copy to the chosen path. A save error is only reported, and
                        // execution then reaches the success message.
                        xWorkBook.Saved = true;
                        xWorkBook.SaveCopyAs(FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + ex.Message);
                    }
                }

                }
                finally
                {
                    excel.Quit();
                }
                // Dropping the reference and forcing a collection lets the runtime release the COM
                // wrapper for Excel.
                excel = null;
                GC.Collect();//垃圾回收

                MessageBox.Show("操作成功", "提示", MessageBoxButtons.OK);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Runs after success, after a cancelled dialog and after an error, so focus always
                // ends on the exit button once the try is entered.
                m_objViewer.btnExit.Focus();
            }
        }
    }
}
