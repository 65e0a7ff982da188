/*
 * Drives a form where each doctor gets one reservation-number text per reserve company. The grid's
 * column 0 holds the doctor's name, with the employee id in the cell Tag, and each further column
 * is one company, with the company id in the column Tag and Name. m_mthRefresh loads the saved
 * settings into m_dtbDoctFeeSetting, rebuilds the company columns, adds one row per doctor and
 * then fills every cell from the table. Add, delete and save go through m_objDomain and then patch
 * m_dtbDoctFeeSetting, so that the next save can tell existing cells (sent as updates) from new
 * ones (sent as inserts). Reservation text is written as period blocks in braces holding comma
 * lists and dash ranges, which m_strReserveNoConvert expands into a sorted number list used to
 * check a cell against the other cells of its row.
 */
#region

using jalmeDor;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

#endregion




namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// 预约号源设置功能控制者
    /// </summary>
    public class clsCtl_AppointmentNoSetting : jalmeDor.Base.Gui.clsController_Base
    {

        #region 界面和业务层操作对象声明
        /// <summary>
        /// 操作界面定义
        /// </summary>
        private frmAppointmentNoSetting m_objViewer;

        /// <summary>
        /// 操作处理定义
        /// </summary>
        private clsDcl_AppointmentNoSetting m_objDomain = null;

        /// <summary>
        /// 专家门诊号源设置数据表
        /// </summary>
        private DataTable m_dtbDoctFeeSetting = null;
        #endregion

        /// <summary>
        /// 构造：功能初始化
        /// </summary>
        public clsCtl_AppointmentNoSetting()
        {
            // The domain object is created once and kept for the controller's lifetime; every data
            // read and write below goes through it.
            m_objDomain = new clsDcl_AppointmentNoSetting();
        }


        /// <summary>
        /// 设置窗口显示风格
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">要设置的窗口</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The form must be a frmAppointmentNoSetting or this cast throws; m_objViewer stays
            // null until this runs, and every grid and picker method below reads it.
            m_objViewer = (frmAppointmentNoSetting)frmMDI_Child_Base_in;
        }


        #region 通用组件和主界面控制
        /// <summary>
        /// 刷新数据
        /// </summary>
        internal void m_mthRefresh()
        {
            // The progress window is hidden in the finally block, so it closes even if a load step
            // throws.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("数据刷新", "正在刷新数据，请稍候...");
            // The order of the four steps matters: m_mthSetFeeType clears the rows and rebuilds
            // the company columns, m_mthSetDoct then adds the doctor rows, and m_mthShowFeeSetting
            // needs both plus the table loaded in step one.
            try
            {
                //1、获取预约号源设置数据
                m_objDomain.m_lngGetDoctReserveNoSetting(out m_dtbDoctFeeSetting);

                //2、设置费别
                m_mthSetFeeType();

                //3、设置医生
                m_mthSetDoct();

                //4、显示号源设置
                m_mthShowFeeSetting();
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }


        /// <summary>
        /// 指出出诊医生
        /// </summary>
        internal void m_mthInitDoct()
        {
            // Fills the doctor picker used by m_mthAdd and m_mthFind; its SelectedValue comes from
            // empid_chr and its visible text from lastname_vchr.
            DataTable dtbDoc = null;
            //设置门诊医生信息参照
            m_objDomain.m_lngGetOutPatDoct(out dtbDoc);
            // When no doctor table comes back, the picker is left without columns or a data
            // source.
            if (dtbDoc != null)
            {
                // The ID column has width 0, so the id drives selection without taking visible
                // space beside the name and pycode_chr columns.
                m_objViewer.ctbDoc.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0));
                m_objViewer.ctbDoc.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "医生姓名", 120));
                m_objViewer.ctbDoc.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80));
                m_objViewer.ctbDoc.ValueMember = "empid_chr";
                m_objViewer.ctbDoc.DisplayMember = "lastname_vchr";
                m_objViewer.ctbDoc.DataSource = dtbDoc;
            }
        }

        /// <summary>
        /// 设置费别
        /// </summary>
        private void m_mthSetFeeType()
        {
            //本方法执行时间比较长，设置AutoGenerateColumns为false可以提高运行效率，缺点是列头不会随着数据填充后长短而改变。
            this.m_objViewer.m_dgvDoctRegFeeDetail.AutoGenerateColumns = true;
            // Columns are removed from the end until only the doctor column is left, so the
            // company columns are rebuilt from current data on each refresh.
            while (this.m_objViewer.m_dgvDoctRegFeeDetail.Columns.Count > 1)
            {
                this.m_objViewer.m_dgvDoctRegFeeDetail.Columns.RemoveAt(this.m_objViewer.m_dgvDoctRegFeeDetail.Columns.Count - 1);
            }

            DataTable dtbReserveCompany = null;
            m_objDomain.m_lngGetReserveCompany(false, out dtbReserveCompany);
            DataGridViewTextBoxColumn clmColumn = null;
            // With no companies the grid keeps only the doctor column, and the loops over columns
            // 1 and up in the display, save and add code do nothing.
            if (dtbReserveCompany != null && dtbReserveCompany.Rows.Count > 0)
            {
                DataGridViewCellStyle dgvStyleColumns = new DataGridViewCellStyle();
                dgvStyleColumns.BackColor = System.Drawing.Color.Snow;
                foreach (DataRow drowFeeType in dtbReserveCompany.Rows)
                {
                    clmColumn = new DataGridViewTextBoxColumn();
                    clmColumn.Width = 250;
                    // Name and Tag both carry the company id; the display, save and add code read
                    // it back from Tag.
                    clmColumn.Name = drowFeeType["companyid_chr"].ToString().Trim();
                    clmColumn.HeaderText = drowFeeType["companyname_vchr"].ToString().Trim();

                    clmColumn.Tag = drowFeeType["companyid_chr"].ToString().Trim();
                    clmColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    // Sorting is switched off on company columns, so clicking a header does not
                    // reorder the doctor rows.
                    clmColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    DataGridViewCellStyle dgvStyleHeader = new DataGridViewCellStyle();
                    dgvStyleHeader.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvStyleHeader.BackColor = System.Drawing.Color.White;
                    clmColumn.DefaultCellStyle = dgvStyleHeader;

                    this.m_objViewer.m_dgvDoctRegFeeDetail.Columns.AddRange(new DataGridViewColumn[] {
                        clmColumn});
                }
            }

            // AutoGenerateColumns is turned off before rows are added so the grid adds no columns
            // of its own; Rows.Clear drops the old doctor rows so m_mthSetDoct starts from an
            // empty grid.
            this.m_objViewer.m_dgvDoctRegFeeDetail.AutoGenerateColumns = false;
            this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Clear();

        }

        /// <summary>
        /// 设置医生
        /// </summary>
        private void m_mthSetDoct()
        {

            jalmeDor.Base.ValueObject.clsEmployee[] objDoct = null;
            m_objDomain.m_lngGetReserveNoSettingDoct(out objDoct);
            // If the domain returns no doctors, no rows are added and the grid stays empty after
            // refresh.
            if (objDoct != null && objDoct.Length > 0)
            {
                int intRowCount = objDoct.Length;
                jalmeDor.Base.ValueObject.clsEmployee objEmployee = null;
                // All rows are created at once, so doctor i in the array maps straight to grid row
                // i.
                this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Add(intRowCount);
                for (int i = 0; i < intRowCount; i++)
                {
                    objEmployee = objDoct[i];

                    this.m_objViewer.m_dgvDoctRegFeeDetail[0, i].Value = objEmployee.m_strEmpName;
                    // The employee id in the cell Tag is the row's key for the display, save,
                    // delete, add and find code; Value only shows the name.
                    this.m_objViewer.m_dgvDoctRegFeeDetail[0, i].Tag = objEmployee.m_strEmpID;
                }
            }
        }

        /// <summary>
        /// 显示费用设置
        /// </summary>
        private void m_mthShowFeeSetting()
        {

            string strDoctID = string.Empty;
            string strFeeTypeID = string.Empty;

            int intRegDoctCount = this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Count;
            int intFeeTypeCount = this.m_objViewer.m_dgvDoctRegFeeDetail.Columns.Count;

            string strRowFilter = string.Empty;
            // Each cell (doctor i, company j) takes its text from the first table row matching
            // both ids, or is blanked when none matches; for doctor D1 and company C2 the filter
            // reads empid_chr = 'D1' and companyid_chr = 'C2'.
            for (int i = 0; i < intRegDoctCount; i++)
            {

                strDoctID = this.m_objViewer.m_dgvDoctRegFeeDetail[0, i].Tag as string;
                for (int j = 1; j < intFeeTypeCount; j++)
                {
                    strFeeTypeID = this.m_objViewer.m_dgvDoctRegFeeDetail.Columns[j].Tag as string;
                    strRowFilter = "empid_chr = '" + strDoctID + "' and companyid_chr = '" + strFeeTypeID + "'";
                    // CurrentRows leaves out rows that m_mthDelete marked deleted, so a removed
                    // doctor's old settings are not matched.
                    DataView dtvFeeSetting = new DataView(m_dtbDoctFeeSetting, strRowFilter, "", DataViewRowState.CurrentRows);
                    if (dtvFeeSetting.Count > 0)
                    {
                        this.m_objViewer.m_dgvDoctRegFeeDetail[j, i].Value = dtvFeeSetting[0]["reserveno_vchr"].ToString().Trim();
                    }
                    else
                    {
                        this.m_objViewer.m_dgvDoctRegFeeDetail[j, i].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// 保存号源设置
        /// </summary>
        internal void m_mthSaveSetting()
        {
            string strDoctID = string.Empty;
            string strFeeTypeID = string.Empty;
            string strRowFilter = string.Empty;
            int intRegDoctCount = this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Count;
            int intFeeTypeCount = this.m_objViewer.m_dgvDoctRegFeeDetail.Columns.Count;


            // Each grid cell goes into one of two tables with the schema of m_dtbDoctFeeSetting:
            // cells that already have a row there go to the update table, the rest to the insert
            // table, and both go to the domain in one call.
            DataTable dtbNewDoctFeeSetting = m_dtbDoctFeeSetting.Clone();
            DataTable dtbUpdateDoctFeeSetting = m_dtbDoctFeeSetting.Clone();
            DataView dtvFeeSetting = null;
            DataRow drowInsert = null;
            long lngRes = 0;
            for (int i = 0; i < intRegDoctCount; i++)
            {

                strDoctID = this.m_objViewer.m_dgvDoctRegFeeDetail[0, i].Tag as string;

                for (int j = 1; j < intFeeTypeCount; j++)
                {
                    strFeeTypeID = this.m_objViewer.m_dgvDoctRegFeeDetail.Columns[j].Tag as string;
                    strRowFilter = "empid_chr = '" + strDoctID + "' and companyid_chr = '" + strFeeTypeID + "'";
                    dtvFeeSetting = new DataView(m_dtbDoctFeeSetting, strRowFilter, "", DataViewRowState.CurrentRows);

                    if (dtvFeeSetting.Count > 0)
                    {
                        // The matched row belongs to m_dtbDoctFeeSetting, so it is edited in place
                        // and only a copy of its values is added to the update table, because a
                        // DataRow cannot be added to a second table.
                        drowInsert = dtvFeeSetting[0].Row;
                        drowInsert["empid_chr"] = strDoctID;
                        drowInsert["companyid_chr"] = strFeeTypeID;
                        // EditedFormattedValue is read instead of Value, so a cell still being
                        // edited is saved with the text the user typed.
                        drowInsert["reserveno_vchr"] = this.m_objViewer.m_dgvDoctRegFeeDetail[j, i].EditedFormattedValue.ToString().Trim();
                        drowInsert.EndEdit();
                        dtbUpdateDoctFeeSetting.Rows.Add(drowInsert.ItemArray);
                    }
                    else
                    {
                        // New rows come from the insert table's own NewRow, so they can be added
                        // to it directly.
                        drowInsert = dtbNewDoctFeeSetting.NewRow();
                        drowInsert["empid_chr"] = strDoctID;
                        drowInsert["companyid_chr"] = strFeeTypeID;
                        drowInsert["reserveno_vchr"] = this.m_objViewer.m_dgvDoctRegFeeDetail[j, i].EditedFormattedValue.ToString().Trim();
                        drowInsert.EndEdit();
                        dtbNewDoctFeeSetting.Rows.Add(drowInsert);
                    }

                }
            }

            // AcceptChanges marks every row in all three tables unchanged before the domain call,
            // so the in-place edits stay in m_dtbDoctFeeSetting whether the save succeeds or not;
            // it also finally removes rows that m_mthDelete marked deleted.
            dtbNewDoctFeeSetting.AcceptChanges();
            dtbUpdateDoctFeeSetting.AcceptChanges();
            m_dtbDoctFeeSetting.AcceptChanges();


            // Only a result above zero counts as success; any other value shows the failure
            // message.
            lngRes = m_objDomain.m_lngSaveDoctReserveNoSetting(dtbNewDoctFeeSetting, dtbUpdateDoctFeeSetting);
            if (lngRes > 0)
            {
                MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Merging the inserted rows into m_dtbDoctFeeSetting lets the next save find them
                // by filter and send them as updates rather than inserting them again.
                m_dtbDoctFeeSetting.Merge(dtbNewDoctFeeSetting);
                m_dtbDoctFeeSetting.AcceptChanges();
            }
            else 
            {
                MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// 删除某医生
        /// </summary>
        internal void m_mthDelete()
        {
            // Without a current cell there is no row to delete.
            if (m_objViewer.m_dgvDoctRegFeeDetail.CurrentCell == null)
            {
                return;
            }


            int intCurRowIndex = m_objViewer.m_dgvDoctRegFeeDetail.CurrentCell.RowIndex;//当前行
            // A row index outside the grid's rows also ends the method without asking.
            if (intCurRowIndex < 0 || intCurRowIndex > this.m_objViewer.m_dgvDoctRegFeeDetail.RowCount - 1)
            {
                return ;

            }
            // Button2 makes No the default, so pressing Enter cancels; the prompt shows the
            // doctor's name as currently displayed.
            if (MessageBox.Show("是否删除医生{" + this.m_objViewer.m_dgvDoctRegFeeDetail[0, intCurRowIndex].EditedFormattedValue.ToString().Trim() + "}", "操作询问", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return ;
            }

            string strDoctID = this.m_objViewer.m_dgvDoctRegFeeDetail[0, intCurRowIndex].Tag as string;
            // The server rows for this doctor are deleted first; the grid and the local table
            // change only when the domain reports a result above zero.
            long lngRes = m_objDomain.m_lngDeleteDoctReserveSetting(strDoctID);

            if (lngRes > 0)
            {

                // Matching local rows are only marked deleted here; DataView queries with
                // CurrentRows skip them, and the next AcceptChanges in m_mthSaveSetting removes
                // them.
                DataRow[] drowDelete = m_dtbDoctFeeSetting.Select("empid_chr = '" + strDoctID + "'");
                if (drowDelete != null)
                {
                    foreach (DataRow drowTemp in drowDelete)
                    {
                        drowTemp.Delete();
                    }
                }


                this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.RemoveAt(intCurRowIndex);
                if (this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Count > 0)
                {
                    // The previous row becomes current; for example, deleting row 0 of three gives
                    // -1, clamped to 0, which is the doctor that was in row 1.
                    intCurRowIndex--;
                    if (intCurRowIndex < 0)
                    {
                        intCurRowIndex = 0;
                    }
                    this.m_objViewer.m_dgvDoctRegFeeDetail.CurrentCell = this.m_objViewer.m_dgvDoctRegFeeDetail[0, intCurRowIndex];
                }
            }
        }

        /// <summary>
        /// 添加医生
        /// </summary>
        internal void m_mthAdd()
        {
            // SelectedValue comes from the picker's empid_chr column; with nothing chosen the
            // method does nothing.
            if (m_objViewer.ctbDoc.SelectedValue == null)
            {
                return;
            }
            string strDoctID = m_objViewer.ctbDoc.SelectedValue.Trim();
            // The name is the picker's displayed text, which is lastname_vchr as set in
            // m_mthInitDoct.
            string strDoctName = m_objViewer.ctbDoc.Text.Trim();

            if (string.IsNullOrEmpty(strDoctID))
            {
                return;
            }

            int intDoctCount = this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Count;
            // A doctor already in the grid, matched by the id in column 0's Tag, is refused with a
            // message and no domain call.
            for (int i = 0; i < intDoctCount; i++)
            {
                if (this.m_objViewer.m_dgvDoctRegFeeDetail[0, i].Tag != null && this.m_objViewer.m_dgvDoctRegFeeDetail[0, i].Tag.ToString().Trim() == strDoctID)
                {
                    MessageBox.Show("已存在此医生！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // The grid row is added only after the domain call reports a result above zero.
            long lngRes = m_objDomain.m_lngAddDoctReserveNoSetting(strDoctID);
            if (lngRes > 0)
            {
                int intAddIndex = this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Add();
                int intColumnCount = this.m_objViewer.m_dgvDoctRegFeeDetail.Columns.Count;
                this.m_objViewer.m_dgvDoctRegFeeDetail[0, intAddIndex].Value = strDoctName;
                this.m_objViewer.m_dgvDoctRegFeeDetail[0, intAddIndex].Tag = strDoctID;
                List<string> lstFeeType = new List<string>();
                // Each company cell starts blank, and the company ids are collected for the local
                // rows added below.
                for (int i = 1; i < intColumnCount; i++)
                {
                    lstFeeType.Add(this.m_objViewer.m_dgvDoctRegFeeDetail.Columns[i].Tag as string);
                    this.m_objViewer.m_dgvDoctRegFeeDetail[i, intAddIndex].Value = "";
                }
                this.m_objViewer.m_dgvDoctRegFeeDetail.CurrentCell = this.m_objViewer.m_dgvDoctRegFeeDetail[0, intAddIndex];
                foreach (string strFeeType in lstFeeType)
                {
                    if (strFeeType != string.Empty)
                    {
                        // Values are passed by position, so this relies on the first three columns
                        // of m_dtbDoctFeeSetting being empid_chr, companyid_chr and reserveno_vchr
                        // in that order.
                        m_dtbDoctFeeSetting.Rows.Add(new string[] { strDoctID, strFeeType ,""});
                    }
                }
                // AcceptChanges marks these rows unchanged, so m_mthSaveSetting finds them by
                // filter and sends the new doctor's cells as updates rather than inserts.
                m_dtbDoctFeeSetting.AcceptChanges();
                this.m_objViewer.m_dgvDoctRegFeeDetail.Focus();
            }
        }

        /// <summary>
        /// 查找医生
        /// </summary>
        internal void m_mthFind()
        {

            if (m_objViewer.ctbDoc.SelectedValue == null)
            {
                return;
            }
            string strDoctID = m_objViewer.ctbDoc.SelectedValue.Trim();

            if (string.IsNullOrEmpty(strDoctID))
            {
                return;
            }

            int intDoctCount = this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Count;
            bool blnIsFind = false;
            for (int i = 0; i < intDoctCount; i++)
            {
                // A match makes the doctor's first company column current and opens it for editing
                // with its text selected.
                if (this.m_objViewer.m_dgvDoctRegFeeDetail[0, i].Tag != null && this.m_objViewer.m_dgvDoctRegFeeDetail[0, i].Tag.ToString().Trim() == strDoctID)
                {
                    this.m_objViewer.m_dgvDoctRegFeeDetail.CurrentCell = this.m_objViewer.m_dgvDoctRegFeeDetail[1, i];
                    m_objViewer.m_dgvDoctRegFeeDetail.BeginEdit(true);
                    blnIsFind = true;
                    break;
                }
            }

            if (!blnIsFind)
            {
                // No is the default; Yes runs m_mthAdd, which reads the same picker selection
                // again, and No returns focus to the picker.
                if (MessageBox.Show("不存在此医生，是否添加！", "操作询问", MessageBoxButtons.YesNo,
              MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.m_mthAdd();
                }
                else
                    this.m_objViewer.ctbDoc.Focus(); 
            }
        }

        /// <summary>
        /// 检测窗体是否已打开，打开后激活，没打开则打开且显示
        /// </summary>
        /// <param name="p_strNamespaceAndClassName">窗体的命名空间和类名</param>
        public void m_mthFormEnsureVisible(Form objMdiParent, string p_strNamespaceAndClassName)
        {
            // With no MDI parent nothing happens.
            if (objMdiParent != null)
            {
                if (objMdiParent.MdiChildren != null)
                {
                    bool blnIsFind = false;
                    // An open child whose full type name equals the given text is activated
                    // instead of creating another form.
                    foreach (Form frmTemp in objMdiParent.MdiChildren)
                    {
                        if (frmTemp.GetType().FullName == p_strNamespaceAndClassName)
                        {
                            frmTemp.Activate();
                            blnIsFind = true;
                            break;
                        }
                    }
                    if (!blnIsFind)
                    {
                        // The type is looked up only in the assembly running this code, so the
                        // name must include the namespace of a form defined there.
                        System.Reflection.Assembly asmTemp = System.Reflection.Assembly.GetExecutingAssembly();
                        Type typeFrm = asmTemp.GetType(p_strNamespaceAndClassName);
                        // CreateInstance with a null member name calls the type's parameterless
                        // constructor, public or non-public.
                        object objFormInstance = typeFrm.InvokeMember(null,
                                             System.Reflection.BindingFlags.DeclaredOnly |
                                             System.Reflection.BindingFlags.Public |
                                             System.Reflection.BindingFlags.NonPublic |
                                             System.Reflection.BindingFlags.Instance |
                                             System.Reflection.BindingFlags.CreateInstance, null,
                                             null, null);

                        if (objFormInstance != null)
                        {
                            Form frmTemp = objFormInstance as Form;
                            frmTemp.MdiParent = objMdiParent;
                            // Exceptions thrown while showing or focusing the new form are
                            // swallowed, and the method goes on to maximize the children.
                            try
                            {
                                frmTemp.Show();
                                frmTemp.Focus();
                            }
                            catch
                            {
                            }
                            // Every MDI child is maximized, not only the new one, and then the
                            // parent is redrawn.
                            foreach (Form frm in objMdiParent.MdiChildren)
                            {
                                frm.WindowState = FormWindowState.Maximized;
                            }
                            objMdiParent.Refresh();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 号源输入的验证
        /// </summary>
        /// <param name="p_strDateSpace">时间段</param>
        /// <param name="p_intRowIndex">行索引</param>
        /// <param name="p_intColumnIndex">列索引</param>
        /// <returns>0--不重复 -1--重复 -2--与其它重复</returns>
        internal int m_intReserveNoValidate(string p_strDateSpace, int p_intRowIndex, int p_intColumnIndex)
        {
            // Returns 0 when the row index is outside the grid or the edited cell yields no
            // numbers, -1 when its text could not be fully parsed, and -2 when one of its numbers
            // also appears in another company column of the same row.
            int intRes = 0;
            if (p_intRowIndex < 0 || p_intRowIndex > this.m_objViewer.m_dgvDoctRegFeeDetail.Rows.Count - 1)
            {
                return intRes;
            }

            bool blnIsPassed = true;
            List<string> lstReserveNo = new List<string>();
            // EditedFormattedValue gives the text as typed, so the check works while the cell is
            // still being edited.
            string strReserveNoValue = this.m_objViewer.m_dgvDoctRegFeeDetail[p_intColumnIndex, p_intRowIndex].EditedFormattedValue.ToString().Trim();
            // Numbers are compared as text after m_strReserveNoConvert has turned each into a
            // plain integer, so '01' and '1' both become '1'.
            string[] strReserveNoArr = m_strReserveNoConvert(p_strDateSpace, strReserveNoValue,out blnIsPassed).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (strReserveNoArr != null && strReserveNoArr.Length > 0)
            {
                lstReserveNo.AddRange(strReserveNoArr);
            }

            
            // A cell with no numbers returns 0 here, before the parse flag is checked, so text in
            // which every piece fails to parse also returns 0.
            if (lstReserveNo.Count == 0)
            {
                return intRes;
            }

            if (!blnIsPassed)
            {
                intRes = -1;
            }
            int intColumnCount = this.m_objViewer.m_dgvDoctRegFeeDetail.Columns.Count;
            // Column 0 and the edited column are skipped, and each other company column is
            // expanded with the same period and searched; for example, if the edited cell expands
            // to 1,2,3 and another to 3,5, the shared 3 gives -2.
            for (int i = 1; i < intColumnCount; i++)
            {
                if (i == p_intColumnIndex)
                {
                    continue;
                }
                string strCurColumnValue = this.m_objViewer.m_dgvDoctRegFeeDetail[i, p_intRowIndex].EditedFormattedValue.ToString().Trim();
                string[] strCurColumnArr = m_strReserveNoConvert(p_strDateSpace, strCurColumnValue, out blnIsPassed).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (strCurColumnArr != null && strCurColumnArr.Length > 0)
                {
                    foreach (string strReserveNo in strCurColumnArr)
                    {
                        if (lstReserveNo.Contains(strReserveNo))
                        {
                            intRes = -2;
                            break;
                        }
                    }
                }
                // When the edited cell failed to parse, the loop stops after the first column it
                // compares, so -1 is returned unless that column already clashed, which gives -2.
                if (intRes == -2)
                {
                    break;
                }
                else if (intRes == -1)
                {
                    break;
                }
            }
            return intRes;
        }

        #endregion


        #region 导入导出

        /// <summary>
        /// 导出指定诊室的号表
        /// </summary>
        /// <param name="p_intType">类型：１、(查询医生出诊信息，参数为医生id，起始日期、截至日期)，２、(查询科室诊室信息)，３、(查询医生信息)</param>
        /// <param name="p_strEmpId">员工ID</param>
        /// <param name="p_dtStart">起始时间</param>
        /// <param name="p_dtEnd">截至时间</param>
        public void m_mthExport(int p_intType, string p_strEmpId, DateTime p_dtStart, DateTime p_dtEnd)
        {
            // The type picks one of three domain queries; any other value leaves the table null
            // and nothing is exported.
            DataTable dtbData = null;
            switch (p_intType)
            {
                case 1:
                    m_objDomain.m_lngGetPlanDictForExport(p_strEmpId, p_dtStart, p_dtEnd, out dtbData);
                    break;
                case 2:
                    m_objDomain.m_lngGetDeptDictForExport(out dtbData);
                    break;
                case 3:
                    m_objDomain.m_lngGetDocDictForExport(out dtbData);
                    break;
            }

            if (dtbData != null)
            {
                m_mthExport(dtbData);
            }

        }


        /// <summary>
        /// 导出号表
        /// </summary>
        /// <param name="p_dtbSource"></param>
        private void m_mthExport(DataTable p_dtbSource)
        {
            if (p_dtbSource == null)
            {
                return;
            }
            //验证、提示将号表导入到哪个文件
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();


            //验证、提示将号表导入到哪个文件
            saveFileDialog1.Filter = "XML文件|*.xml|EXCEL文件|*.xls";
            saveFileDialog1.Title = "数据导出";
            saveFileDialog1.FileName = "";
            // Cancelling the dialog ends the export with no message.
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }


            bool blnSaveSuccess = false;

            // The progress window is hidden in the finally block, and the result message is shown
            // only after it closes.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("数据导出", "正在导出数据，请稍候...");
            try
            {

                //取保存文件的名称
                if (p_dtbSource != null && p_dtbSource.Rows.Count > 0)
                {
                    // The file name's ending, ignoring case, picks the converter: xml writes an
                    // XML file and xls an Excel file; any other ending, or a table with no rows,
                    // leaves blnSaveSuccess false and shows the failure message.
                    string strFileName = saveFileDialog1.FileName;
                    if (strFileName.ToLower().EndsWith("xml"))
                    {
                        if (jalmeDor.Pub.Utility.clsXmlConverter.DataTableToXmlFile(p_dtbSource, strFileName))
                        {
                            blnSaveSuccess = true;
                        }
                    }
                    else if (strFileName.ToLower().EndsWith("xls"))
                    {
                        if (jalmeDor.Pub.Utility.clsExcelConverter.DataTableToExcelFile(p_dtbSource, strFileName))
                        {
                            blnSaveSuccess = true;
                        }
                    }
                }
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }


            if (blnSaveSuccess)
            {
                MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("导出失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// 根据时间段转换号源
        /// </summary>
        /// <param name="p_strDateSpace">时间段</param>
        /// <param name="p_strSource">源号源</param>
        /// <param name="p_blnIsPassed">是否合法</param>
        /// <returns>号码源,格式：1,2,3,4,5,6</returns>
        public static string m_strReserveNoConvert(string p_strDateSpace, string p_strSource,out bool p_blnIsPassed)
        {
            // The flag starts true and is cleared only when a piece fails to parse; pieces that
            // parse to zero or less are dropped without clearing it.
            p_blnIsPassed = true;
            string strResult = string.Empty;
            string strTemp = string.Empty;
            p_strSource = p_strSource.Replace(" ", "");
            // A period key from the switch takes only that block; any other value joins all three
            // blocks in the order shown, with a comma added only when text is already present.
            switch (p_strDateSpace)
            {
                case "上午":
                case "下午":
                case "晚上":
                    strTemp = m_strFindReserveNoByDateSpace(p_strDateSpace, p_strSource);
                    break;
                default:
                    // For example, if the first period's block is '3,1-2', the second's is '5' and
                    // no third block exists, strTemp becomes '3,1-2,5,', and the trailing comma
                    // vanishes when split with RemoveEmptyEntries.
                    strTemp += m_strFindReserveNoByDateSpace("上午", p_strSource);
                    if (strTemp != string.Empty)
                    {
                        strTemp += ",";
                    }
                    strTemp += m_strFindReserveNoByDateSpace("下午", p_strSource);
                    if (strTemp != string.Empty)
                    {
                        strTemp += ",";
                    }

                    strTemp += m_strFindReserveNoByDateSpace("晚上", p_strSource);
                    break;
            }
            char chSplit = ',';
            char chDown = '-';
            List<int> lstReserveNo = new List<int>();
            string[] strSourceArr = strTemp.Split(new char[] { chSplit }, StringSplitOptions.RemoveEmptyEntries);
            if (strSourceArr != null && strSourceArr.Length > 0)
            {
                foreach (string strSingleReserveSource in strSourceArr)
                {
                    if (!string.IsNullOrEmpty(strSingleReserveSource))
                    {
                        // Splitting on '-' with empty entries removed makes '1-3' a range and a
                        // lone '5' or '-5' a single number; in '1-2-4' only the first and last
                        // parts count.
                        string[] strReserveNoArr = strSingleReserveSource.Split(new char[] { chDown }, StringSplitOptions.RemoveEmptyEntries);
                        if (strReserveNoArr.Length > 1)
                        {
                            int intStart = 0;
                            int intEnd = 0;
                            try
                            {
                                intStart = Convert.ToInt32(strReserveNoArr[0]);
                                intEnd = Convert.ToInt32(strReserveNoArr[strReserveNoArr.Length - 1]);
                            }
                            catch
                            {
                                intStart = 0;
                                intEnd = 0;
                                p_blnIsPassed = false;
                            }

                            // A range is added only when both ends are above zero; reversed ends
                            // are swapped, so '5-3' yields 3,4,5.
                            if (intStart > 0 && intEnd > 0)
                            {
                                if (intStart > intEnd)
                                {
                                    int intTemp = intStart;
                                    intStart = intEnd;
                                    intEnd = intTemp;
                                }
                                for (int intInde = intStart; intInde <= intEnd; intInde++)
                                {
                                    lstReserveNo.Add(intInde);
                                }
                            }
                        }
                        else
                        {
                            int intResNo = 0;
                            try
                            {
                                // A piece made only of dashes leaves an empty array, so reading
                                // element 0 throws inside the try and counts as a parse failure,
                                // as a non-number or an overflow does.
                                intResNo = Convert.ToInt32(strReserveNoArr[0]);
                            }
                            catch
                            {
                                intResNo = 0;

                                p_blnIsPassed = false;
                            }
                            if (intResNo > 0)
                            {
                                lstReserveNo.Add(intResNo);
                            }

                        }
                    }
                }
                // Numbers are sorted ascending but duplicates are kept, so '2,1-2' gives '1,2,2'.
                lstReserveNo.Sort();
                System.Text.StringBuilder strTempBuilder = new System.Text.StringBuilder(256);
                foreach (int intReserveNo in lstReserveNo)
                {
                    strTempBuilder.Append(intReserveNo.ToString()).Append(chSplit.ToString());
                }

                // The trailing separator is trimmed; when no piece yields a number, the result is
                // empty.
                strResult = strTempBuilder.ToString().Trim().TrimEnd(new char[] { chSplit });

            }
            return strResult;
        }


        /// <summary>
        /// Returns the text between the first occurrence of the period key followed by '{' and the
        /// next '}' after it, or an empty string when either marker is missing; later blocks for
        /// the same period are ignored.
        /// </summary>
        private static string m_strFindReserveNoByDateSpace(string p_strDateSpace, string p_strSource)
        {
            string strResult = string.Empty;
            // Spaces are removed again so the markers match even when the caller passes text that
            // still has spaces.
            p_strSource = p_strSource.Replace(" ","");
            string strStartIdentify = p_strDateSpace + "{";

            //上午{  1,2  }

            int intIndex = p_strSource.IndexOf(strStartIdentify);
            if (intIndex > -1)
            {
                string strCurSource = p_strSource.Substring(strStartIdentify.Length + intIndex);
                intIndex = strCurSource.IndexOf("}");
                if (intIndex > -1)
                {
                    strResult = strCurSource.Substring(0, intIndex);
                }
            }
            return strResult;

        }
    }
}
