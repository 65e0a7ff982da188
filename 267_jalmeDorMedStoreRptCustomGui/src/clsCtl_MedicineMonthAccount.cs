/*
 * Controller for the monthly account report. It fills the account-period combo and the storeroom
 * combo; the storeroom combo gets an extra first entry with ID "0000". It then queries by the two
 * selected values, appends a totals row and feeds the data window. m_dtResult is shared by the
 * query and the Excel export, so the export sees the totals row too. Both combos must be filled
 * before querying, because their SelectedValue is read directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Med.Store.Rpt.Custom.DclServices;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsCtl_MedicineMonthAccount : jalmeDor.Base.Gui.clsController_Base
    {
        private frmMedicineMonthAccount m_objViewer;
        private clsDcl_MedicineMonthAccount m_objDomain;
        private DataTable m_dtResult;

        public clsCtl_MedicineMonthAccount()
            : base()
        {
            m_objDomain = new clsDcl_MedicineMonthAccount();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMedicineMonthAccount)frmMDI_Child_Base_in;
        }

        internal void m_mthAccount()
        {
            DataTable dtbData = null;
            // The combo is bound only when the domain returns a positive code and a table;
            // otherwise it is left unchanged.
            if (m_objDomain.m_lngGetAccountPeriod(out dtbData) > 0 && dtbData != null)
            {
                m_objViewer.m_cbkAccount.DataSource = dtbData;
                // The same column is used for display and value, so SelectedValue is the period ID
                // text itself.
                m_objViewer.m_cbkAccount.DisplayMember = "accountid_chr";
                m_objViewer.m_cbkAccount.ValueMember = "accountid_chr";
            }
        }

        internal void m_mthGetStoreRoomName()
        {
            DataTable dtbData = null;
            if (m_objDomain.m_lngGetStoreRoomName(out dtbData) > 0 && dtbData != null)
            {
                // Inserting at index 0 makes the "全部" entry first, and its "0000" ID is what the
                // query receives when it is chosen.
                DataRow dttNews = dtbData.NewRow();
                dttNews["medicineroomid"] = "0000";
                dttNews["medicineroomname"] = "全部";
                dtbData.Rows.InsertAt(dttNews, 0);
                m_objViewer.m_cbkStoreId.DataSource = dtbData;
                m_objViewer.m_cbkStoreId.DisplayMember = "medicineroomname";
                m_objViewer.m_cbkStoreId.ValueMember = "medicineroomid";
            }
        }

        internal void m_mthQueryAccountMonth()
        {
            // SelectedValue.ToString throws NullReferenceException if either combo has no
            // selection.
            string strAccount = m_objViewer.m_cbkAccount.SelectedValue.ToString();
            string strStoreName = m_objViewer.m_cbkStoreId.SelectedValue.ToString();
            if (m_objDomain.m_lngQueryAccountMonth(strAccount, strStoreName, out m_dtResult) > 0 && m_dtResult != null && m_dtResult.Rows.Count > 0)
            {
                m_objViewer.m_dwcData.Modify("t_medstore.text='" + m_objViewer.m_cbkStoreId.Text + "'");
                m_objViewer.m_dwcData.Modify("t_men.text='" + m_objViewer.LoginInfo.m_strEmpName + "'");
                // The totals row sums each retail-figure column with DataTable.Compute over the
                // existing rows. It is added only afterwards, so it doesn't count itself, e.g.
                // beginning figures of 100 and 250 give 350.
                DataRow drNews = m_dtResult.NewRow();
                drNews["medicinetypename_vchr"] = "合计";
                drNews["beginretailfigure_int"] = m_dtResult.Compute("sum(beginretailfigure_int)", "");
                drNews["instorageretailfigure_int"] = m_dtResult.Compute("sum(instorageretailfigure_int)", "");
                drNews["outstorageretailfigure_int"] = m_dtResult.Compute("sum(outstorageretailfigure_int)", "");
                drNews["repealretailfigure_int"] = m_dtResult.Compute("sum(repealretailfigure_int)", "");
                drNews["checkretailfigure_int"] = m_dtResult.Compute("sum(checkretailfigure_int)", "");
                drNews["adjustretailfigure_int"] = m_dtResult.Compute("sum(adjustretailfigure_int)", "");
                drNews["endretailfigure_int"] = m_dtResult.Compute("sum(endretailfigure_int)", "");
                m_dtResult.Rows.Add(drNews);
                m_objViewer.m_dwcData.Retrieve(m_dtResult);
                m_objViewer.m_dwcData.Refresh();
            }
            else
            {
                // With no data the data window still gets m_dtResult, which may be null or empty,
                // so the previous result is replaced.
                m_objViewer.m_dwcData.Retrieve(m_dtResult);
            }
        }

        internal void m_mthExportExcel()
        {
            // Export does nothing before a query or when the result has no rows.
            if (m_dtResult != null)
            {
                if (m_dtResult.Rows.Count <= 0)
                    return;
                // The logged-in employee's ID decides whether export is allowed; without
                // permission an error box is shown instead.
                if(clsPublic.s_mthExcelPopedom(m_objViewer.LoginInfo.m_strEmpID))
                {
                    // Works on a copy, so dropping storageid_chr and renaming columns to display
                    // headings leave the table shown in the data window untouched.
                    DataTable dtbResult = m_dtResult.Copy();
                    dtbResult.Columns.Remove("storageid_chr");
                    dtbResult.Columns["medicineroomname"].ColumnName = "药库";
                    dtbResult.Columns["medicinetypename_vchr"].ColumnName = "药品类别";
                    dtbResult.Columns["beginretailfigure_int"].ColumnName = "期初结存";
                    dtbResult.Columns["instorageretailfigure_int"].ColumnName = "本期入库";
                    dtbResult.Columns["outstorageretailfigure_int"].ColumnName = "本期出库";
                    dtbResult.Columns["repealretailfigure_int"].ColumnName = "本期报损";
                    dtbResult.Columns["checkretailfigure_int"].ColumnName = "本期盘存";
                    dtbResult.Columns["adjustretailfigure_int"].ColumnName = "本期调价";
                    dtbResult.Columns["endretailfigure_int"].ColumnName = "期末结存";
                    clsPublic.m_mthExportDataTable(dtbResult);
                    dtbResult.Dispose();
                }
                else
                {
                    MessageBox.Show("导出失败,权限不足,请与管理员联系!", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
