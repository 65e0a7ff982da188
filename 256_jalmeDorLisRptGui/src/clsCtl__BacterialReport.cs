/*
 * Builds a two-rows-per-sample layout of sample results over a whole-day date range and shows it
 * in the form's DataWindow. The constructor fixes the column set once, and m_mthQuery clears and
 * refills that same table on each run. For each sample row it adds a row of patient fields with
 * item names in r_1 onward. If results exist for that application id, it then adds a second row
 * with the same fields and the matching result values. Set_GUI_Apperance must run first, because
 * m_mthQuery reads the date pickers and DataWindow from the stored form.
 */
namespace jalmeDor.Lis.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using System;
    using System.Data;
    using System.Windows.Forms;

    internal class clsCtl__BacterialReport : clsController_Base
    {
        private clsDcl__BacterialReport m_objDomain;
        /// <summary>
        /// Reused across queries. It keeps its fixed columns and is handed to the DataWindow as the
        /// retrieval argument.
        /// </summary>
        private DataTable m_dtBatcteriaInfo;
        private frmLis_BacterialReport m_objViewer;

        public clsCtl__BacterialReport()
        {
            this.m_objDomain = new clsDcl__BacterialReport();
            this.m_dtBatcteriaInfo = new DataTable();
            // Result pairs go into r_1 through r_20. There is no column beyond r_20, so results
            // past twenty slots for an application are not shown.
            DataColumn[] columns = new DataColumn[] { new DataColumn("patient_name_vchr", typeof(string)), new DataColumn("sex", typeof(string)), new DataColumn("age", typeof(string)), new DataColumn("inpatientid_chr", typeof(string)), new DataColumn("check_item_name_vchr", typeof(string)), new DataColumn("result_vchr", typeof(string)), new DataColumn("confirm_dat", typeof(string)), new DataColumn("deptname", typeof(string)), new DataColumn("appname", typeof(string)), new DataColumn("r_1", typeof(string)), new DataColumn("r_2", typeof(string)), new DataColumn("r_3", typeof(string)), new DataColumn("r_4", typeof(string)), new DataColumn("r_5", typeof(string)), new DataColumn("r_6", typeof(string)), new DataColumn("r_7", typeof(string)), new DataColumn("r_8", typeof(string)), new DataColumn("r_9", typeof(string)), new DataColumn("r_10", typeof(string)), new DataColumn("r_11", typeof(string)), new DataColumn("r_12", typeof(string)), new DataColumn("r_13", typeof(string)), new DataColumn("r_14", typeof(string)),
                new DataColumn("r_15", typeof(string)), new DataColumn("r_16", typeof(string)), new DataColumn("r_17", typeof(string)), new DataColumn("r_18", typeof(string)), new DataColumn("r_19", typeof(string)), new DataColumn("r_20", typeof(string))
             };
            this.m_dtBatcteriaInfo.Columns.AddRange(columns);
        }

        internal void m_mthQuery()
        {
            // Clearing first stops rows from the previous query from being shown again.
            this.m_dtBatcteriaInfo.Rows.Clear();
            // The start is set to 00:00:00 and the end to 23:59:59, so both end days are covered
            // in full.
            string str = this.m_objViewer.m_dtDateFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            string str2 = this.m_objViewer.m_dtDateTo.Value.ToString("yyyy-MM-dd 23:59:59");
            DataTable dtSample = null;
            DataTable dtResult = null;
            // The return value is not checked; only the contents of the two tables decide what
            // happens next.
            this.m_objDomain.m_lngQueryBatcterialResult(str, str2, out dtSample, out dtResult);
            // If either table is empty the DataWindow is reset, so nothing from before stays on
            // screen.
            if (((dtSample != null) && (dtSample.Rows.Count > 0)) && ((dtResult != null) && (dtResult.Rows.Count > 0)))
            {
                DataRow row;
                DataRow row2 = null;
                DataRow row3 = null;
                string str3 = null;
                // One view over the results is reused, and its row filter is replaced for each
                // sample.
                DataView defaultView = dtResult.DefaultView;
                for (int i = 0; i < dtSample.Rows.Count; i++)
                {
                    row2 = dtSample.Rows[i];
                    str3 = row2["application_id_chr"].ToString().Trim();
                    row3 = this.m_dtBatcteriaInfo.NewRow();
                    row3["patient_name_vchr"] = row2["patient_name_vchr"].ToString().Trim();
                    row3["sex"] = row2["sex"].ToString().Trim();
                    row3["age"] = row2["age"].ToString().Trim();
                    row3["inpatientid_chr"] = row2["inpatientid_chr"].ToString().Trim();
                    row3["check_item_name_vchr"] = row2["check_item_name_vchr"].ToString().Trim();
                    row3["result_vchr"] = row2["result_vchr"].ToString().Trim();
                    row3["confirm_dat"] = row2["confirm_dat"].ToString().Trim();
                    row3["deptname"] = row2["deptname"].ToString().Trim();
                    row3["appname"] = row2["appname"].ToString().Trim();
                    // Narrows the view to the results whose application id matches this sample's.
                    defaultView.RowFilter = "application_id_chr='" + str3 + "'";
                    if ((defaultView != null) && (defaultView.Count > 0))
                    {
                        row = this.m_dtBatcteriaInfo.NewRow();
                        // The loop stops at the view's count or at the first missing r_ column.
                        // Example: with 3 matching results, r_1 to r_3 of the first row get item
                        // names and r_1 to r_3 of the second row get result values, while r_4 to
                        // r_20 stay unset.
                        for (int j = 0; (j < defaultView.Count) && this.m_dtBatcteriaInfo.Columns.Contains("r_" + (j + 1)); j++)
                        {
                            row3["r_" + (j + 1)] = defaultView[j]["check_item_name_vchr"].ToString().Trim();
                            row["r_" + (j + 1)] = defaultView[j]["result_vchr"].ToString().Trim();
                        }
                        row["patient_name_vchr"] = row2["patient_name_vchr"].ToString().Trim();
                        row["sex"] = row2["sex"].ToString().Trim();
                        row["age"] = row2["age"].ToString().Trim();
                        row["inpatientid_chr"] = row2["inpatientid_chr"].ToString().Trim();
                        row["check_item_name_vchr"] = row2["check_item_name_vchr"].ToString().Trim();
                        row["result_vchr"] = row2["result_vchr"].ToString().Trim();
                        row["confirm_dat"] = row2["confirm_dat"].ToString().Trim();
                        row["deptname"] = row2["deptname"].ToString().Trim();
                        row["appname"] = row2["appname"].ToString().Trim();
                        // The names row is added before the values row, so each pair appears in
                        // that order.
                        this.m_dtBatcteriaInfo.Rows.Add(row3);
                        this.m_dtBatcteriaInfo.Rows.Add(row);
                    }
                    else
                    {
                        // With no matching results, only the sample row is added, and its r_
                        // columns stay empty.
                        this.m_dtBatcteriaInfo.Rows.Add(row3);
                    }
                }
                if (this.m_dtBatcteriaInfo.Rows.Count > 0)
                {
                    // Exceptions from the DataWindow calls below are swallowed and no message is
                    // shown.
                    try
                    {
                        this.m_objViewer.DataWindowControl.SetRedrawOff();
                        this.m_objViewer.DataWindowControl.Reset();
                        // The header shows the full from and to strings, times included.
                        this.m_objViewer.DataWindowControl.Modify("t_form_date.text='" + str + "'");
                        this.m_objViewer.DataWindowControl.Modify("t_to_date.text='" + str2 + "'");
                        this.m_objViewer.DataWindowControl.Retrieve(new object[] { this.m_dtBatcteriaInfo });
                        this.m_objViewer.DataWindowControl.SetRedrawOn();
                        this.m_objViewer.DataWindowControl.Refresh();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                this.m_objViewer.DataWindowControl.Reset();
            }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Only stores the form for m_mthQuery; the cast requires a frmLis_BacterialReport.
            this.m_objViewer = (frmLis_BacterialReport)frmMDI_Child_Base_in;
        }
    }
}
