/*
 * Reads the anesthesia id held by the form and asks the domain object for three DataTables:
 * vital-sign data with its list of visible columns, events, and medication use. Each table is
 * bound to its own grid on the form. Set_GUI_Apperance must run before m_mthInit, because every
 * binding step dereferences m_objViewer. Each binder clears its grid, sorts the table's
 * DefaultView, adds all rows at once, fills them by index, shades alternate rows, and stores the
 * source DataRow in each grid row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ana.Opr.Doctor.Gui {
    class clsCtl_AnaRecordDataList : jalmeDor.Base.Gui.clsController_Base {

        #region 定义变量

        /// <summary>
        /// 界面对象
        /// </summary>
        private frmAnaRecordDataList m_objViewer = null;

        /// <summary>
        /// 域对象
        /// </summary>
        private clsDcl_AnaRecordDataList m_objDomain = null;

        #endregion
        #region 初始化
        /// <summary>
        /// 初始化域对象
        /// </summary>
        public clsCtl_AnaRecordDataList() {
            // The domain object is created here, so it already exists when m_mthInit runs after
            // the form is attached.
            m_objDomain = new clsDcl_AnaRecordDataList();
        }

        /// <summary>
        /// 初始化界面对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">界面对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in) {
            // The cast throws InvalidCastException if any other form type is passed in.
            m_objViewer = (frmAnaRecordDataList)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion

        #region 方法
        public void m_mthInit() {
            // Loading happens only when this is called; nothing reloads the grids on its own.
            m_mthGetAnaRecData();
        }

        /// <summary>
        /// 获取麻醉资料数据
        /// </summary>
        private void m_mthGetAnaRecData() {
            // With no id, the method returns without clearing any grid, so earlier contents stay
            // visible.
            if(string.IsNullOrEmpty(m_objViewer.m_strAnaId)) {
                return;
            }

            DataTable dtbRecLifeData = null;
            List<string> showColumns = null;
            // The domain call's return value is ignored; the binders handle a null or empty table
            // themselves.
            m_objDomain.m_lngGetAnaRecData_LifeDataList(m_objViewer.m_strAnaId,out dtbRecLifeData,out showColumns);
            m_mthBindLifeDataList(dtbRecLifeData,showColumns);

            DataTable dtbRecEvent = null;
            m_objDomain.m_lngGetAnaRecData_EventList(m_objViewer.m_strAnaId,out dtbRecEvent);
            m_mthBindEventList(dtbRecEvent);

            DataTable dtbRecUseMed = null;
            m_objDomain.m_lngGetAnaRecData_UseMedList(m_objViewer.m_strAnaId,out dtbRecUseMed);
            m_mthBindUseMedList(dtbRecUseMed);
        }

        /// <summary>
        /// 绑定生命体征数据列表
        /// </summary>
        /// <param name="p_dtbLifeDataList">生命体征</param>
        private void m_mthBindLifeDataList(DataTable p_dtbLifeDataList,List<string> p_lstShowColumns) {
            // Columns are cleared as well as rows, because the columns are rebuilt from the
            // table's columns on every load.
            m_objViewer.dgvLifeDataList.Rows.Clear();
            m_objViewer.dgvLifeDataList.Columns.Clear();
            // With no visible-column list, the grid stays empty even if the table holds data.
            if((p_lstShowColumns == null) || (p_lstShowColumns.Count == 0)) {
                return;
            }
            else if((p_dtbLifeDataList != null) && (p_dtbLifeDataList.Columns.Count > 0) && (p_dtbLifeDataList.Rows.Count > 0)) {
                DataView dvDate = p_dtbLifeDataList.DefaultView;
                // Sorting needs a param_id column in the table; the grid rows then follow param_id
                // order.
                dvDate.Sort = "param_id";

                // One leading column is added for the row number. For example, a table with 5
                // columns gives 6 grid columns, and grid column i shows table column i-1.
                int colCount = p_dtbLifeDataList.Columns.Count+1;
                DataGridViewTextBoxColumn[] glColumns = new DataGridViewTextBoxColumn[colCount];

                glColumns[0] = new System.Windows.Forms.DataGridViewTextBoxColumn();
                glColumns[0].Name = "colLifeData0";
                glColumns[0].HeaderText = "";
                glColumns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                glColumns[0].ReadOnly = true;
                glColumns[0].DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                glColumns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                glColumns[0].Width = 35;
                glColumns[0].Frozen = true;

                int rowCount = 0;

                for(int i = 1;i < colCount;i++) {
                    DataColumn dcColInfo = p_dtbLifeDataList.Columns[i-1];
                    glColumns[i] = new System.Windows.Forms.DataGridViewTextBoxColumn();
                    glColumns[i].Name = "colLifeData"+i.ToString();
                    // Column names are matched in lower case, so "PARAM_IMAGE" is also treated as
                    // the icon column.
                    if(dcColInfo.ColumnName.ToLower() == "param_image") {
                        glColumns[i].HeaderText = "图标";
                        glColumns[i].Width = 45;
                        glColumns[i].Frozen = true;
                    }
                    else if(dcColInfo.ColumnName.ToLower() == "param_name") {
                        glColumns[i].HeaderText = "参数";
                        glColumns[i].Width = 150;
                        glColumns[i].Frozen = true;
                    }
                    else {
                        // Any other column keeps its table column name as its header and gets a
                        // fixed width of 80.
                        glColumns[i].HeaderText = dcColInfo.ColumnName;
                        glColumns[i].Width = 80;
                        glColumns[i].Frozen = false;
                    }
                    glColumns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    glColumns[i].ReadOnly = true;
                    glColumns[i].DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                    glColumns[i].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    // Tag keeps the column name with its original casing, while the header text
                    // may have been replaced.
                    glColumns[i].Tag = dcColInfo.ColumnName;
                    // Only the table's column name is lowercased before the lookup, so entries in
                    // p_lstShowColumns must be lowercase to match. A column "HR" is shown only if
                    // the list holds "hr". Columns not in the list still get filled but are
                    // hidden.
                    if(!p_lstShowColumns.Contains(dcColInfo.ColumnName.ToLower())) {
                        glColumns[i].Visible = false;
                    }
                    else {
                        glColumns[i].Visible = true;
                    }
                }
                m_objViewer.dgvLifeDataList.Columns.AddRange(glColumns);

                rowCount = dvDate.Count;
                // Rows.Add(count) creates empty rows that the loop below fills by index, in the
                // view's sorted order.
                m_objViewer.dgvLifeDataList.Rows.Add(rowCount);
                for(int i = 0;i < rowCount;i++) {
                    DataRowView drvRowInfo = dvDate[i];
                    DataGridViewRow datRowInfo = m_objViewer.dgvLifeDataList.Rows[i];
                    // The number counts positions in the sorted view, starting at 1, not the row's
                    // original index.
                    datRowInfo.Cells[0].Value = (i+1).ToString();
                    for(int j = 1;j < colCount;j++) {
                        datRowInfo.Cells[j].Value = drvRowInfo[j-1].ToString();
                    }

                    // Even positions get the window color and odd positions get a fixed light
                    // tint.
                    if(i%2 == 0) {
                        datRowInfo.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else {
                        datRowInfo.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(233,243,255);
                    }
                    // The table must have a param_color column. A blank value leaves the default
                    // text color.
                    if(drvRowInfo["param_color"].ToString().Trim() != "") {
                        // Any exception from the color lookup is swallowed, so a bad value leaves
                        // the row's default text color.
                        try {
                            datRowInfo.DefaultCellStyle.ForeColor = System.Drawing.Color.FromName(drvRowInfo["param_color"].ToString().Trim());
                        }
                        catch {
                        }
                    }
                    // Keeping the underlying DataRow lets code that holds a grid row get back to
                    // its source data.
                    datRowInfo.Tag = drvRowInfo.Row;
                }
            }
        }

        /// <summary>
        /// 绑定事件列表
        /// </summary>
        /// <param name="p_dtbEventList">事件记录</param>
        private void m_mthBindEventList(DataTable p_dtbEventList) {
            // Only rows are cleared; this grid's columns are fixed and addressed by name below.
            m_objViewer.dgvEventList.Rows.Clear();

            if((p_dtbEventList != null) && (p_dtbEventList.Rows.Count > 0)) {
                DataView dvEvent = p_dtbEventList.DefaultView;
                // Events appear in eventdate order, using the comparison for that column's data
                // type.
                dvEvent.Sort = "eventdate";

                int rowCount = dvEvent.Count;

                m_objViewer.dgvEventList.Rows.Add(rowCount);
                for(int i = 0;i < rowCount;i++) {
                    DataRowView drvRowInfo = dvEvent[i];
                    DataGridViewRow datRowInfo = m_objViewer.dgvEventList.Rows[i];
                    datRowInfo.Cells["colEvent_No"].Value = (i+1).ToString();
                    // Every row must hold a byte array in event_image; any other value fails the
                    // cast before the image is converted.
                    datRowInfo.Cells["colEvent_Image"].Value = jalmeDor.Pub.Utility.clsCommon.m_mthConvertByte2Image((byte[])drvRowInfo["event_image"]);
                    datRowInfo.Cells["colEvent_Name"].Value = drvRowInfo["event_desc"].ToString().Trim();
                    datRowInfo.Cells["colEvent_Date"].Value = drvRowInfo["eventdate"].ToString().Trim();
                    if(i%2 == 0) {
                        datRowInfo.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else {
                        datRowInfo.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(233,243,255);
                    }
                    // Text color is set to black on every row, unlike the vital-sign grid, which
                    // reads its color from the data.
                    datRowInfo.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;

                    datRowInfo.Tag = drvRowInfo.Row;
                }
            }
        }

        /// <summary>
        /// 绑定用药列表
        /// </summary>
        /// <param name="p_dtbUseMedList">用药记录</param>
        private void m_mthBindUseMedList(DataTable p_dtbUseMedList) {
            m_objViewer.dgvUseMedList.Rows.Clear();

            if((p_dtbUseMedList != null) && (p_dtbUseMedList.Rows.Count > 0)) {
                DataView dvUseMed = p_dtbUseMedList.DefaultView;
                // Sorting by drugseq and then seq_drug keeps the rows of one drug group next to
                // each other, which the grouping below depends on.
                dvUseMed.Sort = "drugseq,seq_drug";

                int rowCount = dvUseMed.Count;
                // The empty start value differs from any non-empty drugseq, so the first such row
                // opens group 1.
                string strDrug_Seq = "";
                int intDrug_No = 0;

                m_objViewer.dgvUseMedList.Rows.Add(rowCount);
                for(int i = 0;i < rowCount;i++) {
                    DataRowView drvRowInfo = dvUseMed[i];
                    DataGridViewRow datRowInfo = m_objViewer.dgvUseMedList.Rows[i];

                    // A new drugseq opens a group and shows the drug details on that row only. For
                    // example, drugseq values A, A, B give numbers 1, blank, 2, and the second A
                    // row has blank details.
                    if(strDrug_Seq != drvRowInfo["drugseq"].ToString().Trim()) {
                        intDrug_No++;
                        strDrug_Seq = drvRowInfo["drugseq"].ToString().Trim();
                        datRowInfo.Cells["colDrug_No"].Value = intDrug_No;
                        datRowInfo.Cells["colDrug_UseType"].Value = drvRowInfo["drug_usetype"].ToString().Trim();
                        datRowInfo.Cells["colDrug_Name"].Value = drvRowInfo["drug_name"].ToString().Trim();
                        datRowInfo.Cells["colDrug_Usage"].Value = drvRowInfo["drug_usage"].ToString().Trim();
                    }
                    else {
                        datRowInfo.Cells["colDrug_No"].Value = "";
                        datRowInfo.Cells["colDrug_UseType"].Value = "";
                        datRowInfo.Cells["colDrug_Name"].Value = "";
                        datRowInfo.Cells["colDrug_Usage"].Value = "";
                    }
                    // Time, dosage, unit and stop time belong to each use, so they are filled on
                    // every row, including repeats within a group.
                    datRowInfo.Cells["colDrug_UseTime"].Value = drvRowInfo["drug_usetime"].ToString().Trim();
                    datRowInfo.Cells["colDrug_Dosage"].Value = drvRowInfo["drug_dosage"].ToString().Trim();
                    datRowInfo.Cells["colDrug_DosageUnit"].Value = drvRowInfo["drug_dosageunit"].ToString().Trim();
                    datRowInfo.Cells["colDrug_StopTime"].Value = drvRowInfo["drug_stoptime"].ToString().Trim();

                    // Shading follows the group number rather than the row position, so all rows
                    // of a group share one color. Group 1 is tinted and group 2 uses the window
                    // color.
                    if(intDrug_No % 2 == 0) {
                        datRowInfo.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else {
                        datRowInfo.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(233,243,255);
                    }
                    // A flag other than "0", "1" or "2" leaves the row's text color unchanged.
                    switch(drvRowInfo["drug_usetype_flag"].ToString().Trim()) {
                        case "0":
                            datRowInfo.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                            break;
                        case "1":
                            datRowInfo.DefaultCellStyle.ForeColor = System.Drawing.Color.SteelBlue;
                            break;
                        case "2":
                            datRowInfo.DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGreen;
                            break;
                    }

                    datRowInfo.Tag = drvRowInfo.Row;
                }
            }
        }
        #endregion
    }
}
