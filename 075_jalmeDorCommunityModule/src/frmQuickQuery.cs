/*
 * Lets the user filter resident records in a grid and returns the code of the record they pick.
 * The constructor stores a query type. CreateController builds the clsCtl_QuickQuery that Load
 * then uses. m_mthQuickQuery reshapes the columns and criteria for that type, and for types 1 to 4
 * it calls a controller fetch method. Querying never refetches: m_mthQueryRecords validates the
 * ticked criteria, builds a RowFilter expression and applies it to the DefaultView of the
 * controller's m_dtResult. Double-clicking a row stores its inhabitantcode_chr in
 * m_strInhabitantname_vchr and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.CommunityModule;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 功能：查询
    /// </summary>
    public partial class frmQuickQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Assigned only in CreateController, while frmQuery_Load, the query, the lookup source and
        /// the grid code all dereference it. CreateController must therefore run before the form
        /// loads.
        /// </summary>
        private clsCtl_QuickQuery m_objController;
        /// <summary>
        /// Chooses the layout in m_mthQuickQuery and the filter shape in m_mthQueryRecords. Type 4
        /// filters on birth date, type 1 adds a birth-date range to the visit filters, and every
        /// other value uses the visit date, name and doctor filters. It is set once, in the
        /// constructor.
        /// </summary>
        private int m_QueryType = 0;
        /// <summary>
        /// The form's output: the trimmed inhabitantcode_chr of the double-clicked row. It is
        /// assigned nowhere else, so it stays null unless DialogResult became OK through a
        /// double-click.
        /// </summary>
        public string m_strInhabitantname_vchr;
        //构造函数
        public frmQuickQuery(int p_QueryType)
        {
            InitializeComponent();
            // Columns are not generated from the bound data, so only the designer columns appear.
            // Each one shows the source column named by its DataPropertyName.
            m_dgvQuery.AutoGenerateColumns = false;
            m_QueryType = p_QueryType;
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_QuickQuery();
            // The controller is handed this form before the base call runs.
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        #region 基本事件处理代码
        private void frmQuery_Load(object sender, EventArgs e)
        {
            #region 设置ToolStrip渲染效果
            // ToolStripManager.Renderer is static, so this replaces the renderer for every strip
            // in the application that uses the manager render mode, not only this form's strip.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new CommunitySystem.clsToolStripColorControl());
            #endregion
            // Order matters here. Dictionaries load first, then the doctor popup columns are set,
            // and only then is the type-specific layout applied and the data fetched.
            m_objController.m_mthGetDict();
            m_mthInitTextListview();

            m_mthQuickQuery(m_QueryType);
        }

        /// <summary>
        /// Adapts the form to a query type. Types 5 to 7 disable the date and doctor boxes, which
        /// leaves only the name criterion usable. Every type except 1 hides the birth-date row and
        /// shrinks the criteria box to 71 pixels high. A type outside 1 to 8 keeps the designer
        /// layout and fetches nothing.
        /// </summary>
        private void m_mthQuickQuery(int p_QueryType)
        {
            if (p_QueryType == 1)
            {
                this.Text = "新生儿访视记录查询";
                // Columns are looked up by Name, which the designer set equal to the field names.
                // Renaming a designer column breaks this lookup.
                m_dgvQuery.Columns["contactpersonlastname_vchr"].HeaderText = "母亲姓名";
                m_dgvQuery.Columns["contactpersonphone_vchr"].HeaderText = "联系电话";
                m_objController.m_mthGetNeonateRecord();
            }
            else if (p_QueryType == 2)
            {
                // Removal is by reference and lasts for this form instance. It happens before any
                // data is shown.
                m_dgvQuery.Columns.Remove(Censusregister);
                m_dgvQuery.Columns.Remove(liveAttribute);

                // The name and doctor controls move up into the first row because the birth-date
                // row below them is hidden.
                m_chkName.Location = new Point(445, 28);
                m_txtName.Location = new Point(515, 26);
                m_txtName.Size = new Size(93, 23);
                m_chkDoctor.Location = new Point(620, 28);
                m_txtDoctorName.Location = new Point(720, 28);

                gpbQueryResult.Size = new Size(990, 423);
                gbpTop.Size = new Size(990, 71);

                m_chkCSDate.Visible = false;
                m_dtpCSStartDate.Visible = false;
                label2.Visible = false;
                m_dtpCSEndDate.Visible = false;
                m_objController.m_mthGetMaternalRecord_GB();
            }
            else if (p_QueryType == 3)
            {
                // These are the same grid columns relabelled. The filter still targets
                // recorddate_dat and recorddocname_vchr.
                m_dgvQuery.Columns["recorddate_dat"].HeaderText = "登记日期";
                m_dgvQuery.Columns["recorddocname_vchr"].HeaderText = "确认医生";
                m_chkDate.Text = "按登记日期:";
                m_chkDoctor.Text = "按确认医生:";
               
                m_dgvQuery.Columns.Remove(Censusregister);
                m_dgvQuery.Columns.Remove(liveAttribute);
                m_chkName.Location = new Point(387, 24);
                m_txtName.Location = new Point(462, 22);
                m_txtName.Size = new Size(93, 23);
                m_chkDoctor.Location = new Point(566, 24);
                m_txtDoctorName.Location = new Point(670, 22);

                gpbQueryResult.Size = new Size(990, 423);
                gbpTop.Size = new Size(990, 71);

                m_chkCSDate.Visible = false;
                m_dtpCSStartDate.Visible = false;
                label2.Visible = false;
                m_dtpCSEndDate.Visible = false;

                m_objController.m_mthGetMentalRecord();
            }
            else if (p_QueryType == 4)
            {
                this.Text = "新生儿查询";
                // Type 4 drops both visit columns and the doctor filter. Its date box is
                // relabelled for birth date, and m_mthQueryRecords applies that range to
                // birth_dat.
                m_dgvQuery.Columns.Remove(recorddate_dat);
                m_dgvQuery.Columns.Remove(recorddocname_vchr);
                m_chkDate.Text = "按出生日期";
                
                m_chkDoctor.Visible = false;
                m_txtDoctorName.Visible = false;
                m_dgvQuery.Columns["contactpersonlastname_vchr"].HeaderText = "母亲姓名";
                m_dgvQuery.Columns["contactpersonphone_vchr"].HeaderText = "联系电话";

                m_chkName.Location = new Point(445, 28);
                m_txtName.Location = new Point(515, 26);
                m_txtName.Size = new Size(93, 23);
                m_chkDoctor.Location = new Point(566, 24);
                m_txtDoctorName.Location = new Point(670, 22);

                gpbQueryResult.Size = new Size(990, 423);
                gbpTop.Size = new Size(990, 71);

                m_chkCSDate.Visible = false;
                m_dtpCSStartDate.Visible = false;
                label2.Visible = false;
                m_dtpCSEndDate.Visible = false;

                m_objController.m_mthGetAllNeonatus();
            }
            else if (p_QueryType == 5)
            {
                // With these boxes disabled the user cannot tick them. The date pickers and the
                // doctor field therefore stay disabled, and only the name filter can be applied.
                m_chkDate.Enabled = false;
                m_chkDoctor.Enabled = false;
                m_dgvQuery.Columns.Remove(recorddocname_vchr);
                m_dgvQuery.Columns.Remove(recorddate_dat);
                m_dgvQuery.Columns.Remove(Censusregister);
                m_dgvQuery.Columns.Remove(liveAttribute);

                m_chkName.Location = new Point(387, 24);
                m_txtName.Location = new Point(462, 22);
                m_txtName.Size = new Size(93, 23);
                m_chkDoctor.Location = new Point(566, 24);
                m_txtDoctorName.Location = new Point(670, 22);

                gpbQueryResult.Size = new Size(990, 423);
                gbpTop.Size = new Size(990, 71);

                m_chkCSDate.Visible = false;
                m_dtpCSStartDate.Visible = false;
                label2.Visible = false;
                m_dtpCSEndDate.Visible = false;

            }
            else if (p_QueryType == 6)
            {

                m_chkDate.Enabled = false;
                m_chkDoctor.Enabled = false;
                m_dgvQuery.Columns.Remove(recorddocname_vchr);
                m_dgvQuery.Columns.Remove(recorddate_dat);
                m_dgvQuery.Columns.Remove(Censusregister);
                m_dgvQuery.Columns.Remove(liveAttribute);

                m_chkName.Location = new Point(387, 24);
                m_txtName.Location = new Point(462, 22);
                m_txtName.Size = new Size(93, 23);
                m_chkDoctor.Location = new Point(566, 24);
                m_txtDoctorName.Location = new Point(670, 22);

                gpbQueryResult.Size = new Size(990, 423);
                gbpTop.Size = new Size(990, 71);

                m_chkCSDate.Visible = false;
                m_dtpCSStartDate.Visible = false;
                label2.Visible = false;
                m_dtpCSEndDate.Visible = false;

            }
            else if (p_QueryType == 7)
            {
                m_chkDate.Enabled = false;
                m_chkDoctor.Enabled = false;
                m_dgvQuery.Columns.Remove(recorddocname_vchr);
                m_dgvQuery.Columns.Remove(recorddate_dat);
                m_dgvQuery.Columns.Remove(Censusregister);
                m_dgvQuery.Columns.Remove(liveAttribute);

                m_chkName.Location = new Point(387, 24);
                m_txtName.Location = new Point(462, 22);
                m_txtName.Size = new Size(93, 23);
                m_chkDoctor.Location = new Point(566, 24);
                m_txtDoctorName.Location = new Point(670, 22);

                gpbQueryResult.Size = new Size(990, 423);
                gbpTop.Size = new Size(990, 71);

                m_chkCSDate.Visible = false;
                m_dtpCSStartDate.Visible = false;
                label2.Visible = false;
                m_dtpCSEndDate.Visible = false;

            }
            else if (p_QueryType == 8)
            {
                // Relabels the visit columns and boxes as in type 3. Only the texts differ.
                m_dgvQuery.Columns["recorddate_dat"].HeaderText = "登记日期";
                m_dgvQuery.Columns["recorddocname_vchr"].HeaderText = "登记医生";
                m_chkDate.Text = "按登记日期:";
                m_chkDoctor.Text = "按登记医生:";

                m_dgvQuery.Columns.Remove(Censusregister);
                m_dgvQuery.Columns.Remove(liveAttribute);
                m_chkName.Location = new Point(387, 24);
                m_txtName.Location = new Point(462, 22);
                m_txtName.Size = new Size(93, 23);
                m_chkDoctor.Location = new Point(566, 24);
                m_txtDoctorName.Location = new Point(670, 22);

                gpbQueryResult.Size = new Size(990, 423);
                gbpTop.Size = new Size(990, 71);

                m_chkCSDate.Visible = false;
                m_dtpCSStartDate.Visible = false;
                label2.Visible = false;
                m_dtpCSEndDate.Visible = false;

            }
        }

        /// <summary>
        /// Sets the two columns shown in the doctor popup, work number and name. The three searched
        /// fields and the kept empid_chr are set in the designer. The rows come from
        /// m_txtDoctorName_GetListDataSource.
        /// </summary>
        private void m_mthInitTextListview()
        {
            jalmeDor.Ehr.Control.clsColumns_VO[] p_Column = {
                                                             new jalmeDor.Ehr.Control.clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left,100),new jalmeDor.Ehr.Control.clsColumns_VO("医生姓名", "lastname_vchr", HorizontalAlignment.Left,120)
                                                         };
            m_txtDoctorName.m_mthInitListView(p_Column);
        }
        #endregion

        #region 查询病人

        private void tlsQuery_Click(object sender, EventArgs e)
        {
            m_mthQueryRecords();
        }
        /// <summary>
        /// Filters in memory instead of querying again. Each ticked criterion fills its own slot of
        /// m_strFilter, m_strConcat joins the non-empty slots with " and ", and the result becomes
        /// the RowFilter. Example: only the name is ticked, with Li, giving lastname_vchr like
        /// '%Li%'. With nothing ticked the string is empty, which clears the filter and shows every
        /// row.
        /// </summary>
        private void m_mthQueryRecords()
        {
            // Validation shows its own message. A failed check stops here and leaves the previous
            // filter in place.
            if (!m_blnValidate())
            {
                return;
            }

            if (m_QueryType == 4)
            {
                string[] m_strFilter ={ "", ""};
                DateTime m_datFilter = new DateTime();
                if (m_chkDate.Checked)
                {
                    // Adding 00:00:00 to the start text and 23:59:59 to the end text makes the
                    // range span both whole days. Both values pass through the same m_datFilter,
                    // so the start is formatted into the string before the end value overwrites
                    // it.
                    jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(m_dtpStartDate.Text + " 00:00:00", ref m_datFilter);
                    m_strFilter[0] += "birth_dat >= '" + m_datFilter.ToString()+"'";
                    jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(m_dtpEndDate.Text + " 23:59:59", ref m_datFilter);
                    m_strFilter[0] += " and birth_dat < '" + m_datFilter.ToString() + "'";
                }
                if (m_chkName.Checked)
                {
                    // The text is escaped before it goes between the quotes and % wildcards, so a
                    // quote or wildcard the user types matches literally.
                    m_strFilter[1] += "lastname_vchr like '%" + m_strEscapeLike(m_txtName.Text.Trim()) + "%'";
                }
                string m_strFilterString = m_strConcat(" and ", m_strFilter);
                m_objController.m_dtResult.DefaultView.RowFilter = m_strFilterString;
            }
            else if (m_QueryType == 1)
            {
                // Slots in order: visit date, name, doctor, birth date.
                string[] m_strFilter ={ "", "", "", "" };
                DateTime m_datFilter = new DateTime();
                if (m_chkDate.Checked)
                {
                    jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(m_dtpStartDate.Text + " 00:00:00", ref m_datFilter);
                    m_strFilter[0] += "recorddate_dat >= '" + m_datFilter.ToString()+"'";
                    jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(m_dtpEndDate.Text + " 23:59:59", ref m_datFilter);
                    m_strFilter[0] += " and recorddate_dat < '" + m_datFilter.ToString() + "'";
                }
                if (m_chkName.Checked)
                {
                    m_strFilter[1] += "lastname_vchr like '%" + m_strEscapeLike(m_txtName.Text.Trim()) + "%'";
                }
                if (m_chkDoctor.Checked)
                {
                    // Matches the displayed text of the lookup box as a substring of
                    // recorddocname_vchr, not the empid_chr the box keeps.
                    m_strFilter[2] += "recorddocname_vchr like '%" + m_strEscapeLike(m_txtDoctorName.Text.Trim()) + "%'";
                }
                if (m_chkCSDate.Checked)
                {
                    jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(m_dtpCSStartDate.Text + " 00:00:00", ref m_datFilter);
                    m_strFilter[3] += "birth_dat >= '" + m_datFilter.ToString()+"'";
                    jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(m_dtpCSEndDate.Text + " 23:59:59", ref m_datFilter);
                    m_strFilter[3] += " and birth_dat < '" + m_datFilter.ToString() + "'";
                }
                string m_strFilterString = m_strConcat(" and ", m_strFilter);
                m_objController.m_dtResult.DefaultView.RowFilter = m_strFilterString;
            }
            else
            {
                // Used by every type except 1 and 4. For types 5 to 7 only slot 1, the name, can
                // be filled.
                string[] m_strFilter = { "", "", "" };
                DateTime m_datFilter = new DateTime();
                if (m_chkDate.Checked)
                {
                    jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(m_dtpStartDate.Text + " 00:00:00", ref m_datFilter);
                    m_strFilter[0] += "recorddate_dat >= '" + m_datFilter.ToString()+"'";
                    jalmeDor.CommunitySystem.clsCtl_Public.m_mthConvert(m_dtpEndDate.Text + " 23:59:59", ref m_datFilter);
                    m_strFilter[0] += " and recorddate_dat < '" + m_datFilter.ToString() + "'";
                }
                if (m_chkName.Checked)
                {
                    m_strFilter[1] += "lastname_vchr like '%" + m_strEscapeLike(m_txtName.Text.Trim()) + "%'";
                }
                if (m_chkDoctor.Checked)
                {
                    m_strFilter[2] += "recorddocname_vchr like '%" + m_strEscapeLike(m_txtDoctorName.Text.Trim()) + "%'";
                }
                string m_strFilterString = m_strConcat(" and ", m_strFilter);
                m_objController.m_dtResult.DefaultView.RowFilter = m_strFilterString;
            }
            // Shows the row count of the filtered view, not of the whole table.
            gpbQueryResult.Text = "查询结果：共 " + m_objController.m_dtResult.DefaultView.Count.ToString()+ " 条记录";
        }

        /// <summary>
        /// 转义过滤表达式中LIKE值的特殊字符
        /// </summary>
        private string m_strEscapeLike(string p_strValue)
        {
            // Escapes a value for a DataView LIKE pattern. A single quote is doubled so the string
            // literal stays closed, and [, ], * and % are wrapped in brackets so they match
            // literally. Example: O'Ne%l becomes O''Ne[%]l. Null or empty input returns an empty
            // string.
            if (string.IsNullOrEmpty(p_strValue))
            {
                return "";
            }
            StringBuilder m_buffer = new StringBuilder();
            foreach (char c in p_strValue)
            {
                if (c == '\'')
                {
                    m_buffer.Append("''");
                }
                else if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    m_buffer.Append('[').Append(c).Append(']');
                }
                else
                {
                    m_buffer.Append(c);
                }
            }
            return m_buffer.ToString();
        }
        #endregion
      

        #region 导出结果
        private void tlsExport_Click(object sender, EventArgs e)
        {
            // Asks for a target .xls file and passes the grid and that path to m_mthDGViewExport.
            // Cancelling the dialog does nothing.
            SaveFileDialog m_dlgSave = new SaveFileDialog();

            m_dlgSave.DefaultExt = "xls";
            m_dlgSave.Filter = "Excel文件(*.xls)|*.xls";

            if (m_dlgSave.ShowDialog() == DialogResult.OK)
            {
                // This local hides the form's m_objController field. Only the export helper uses
                // it.
                jalmeDor.CommunitySystem.clsCtl_Public m_objController = new jalmeDor.CommunitySystem.clsCtl_Public();
                m_objController.m_mthDGViewExport(m_dgvQuery, m_dlgSave.FileName);
            }

        }
        #endregion

        #region 数据验证

        /// <summary>
        /// Checks each ticked criterion in turn and stops at the first failure, with a message. An
        /// empty masked picker shows exactly "    年  月  日", so the text is compared with that.
        /// Convert.ToDateTime then parses both texts and throws on text it cannot parse, rather
        /// than returning false. Equal start and end dates pass.
        /// </summary>
        private bool m_blnValidate()
        {
            if (m_chkDate.Checked)
            {
                if (m_dtpStartDate.Text == "    年  月  日")
                {
                    m_mthShowMessage("请选择随访开始时间！");
                    return false;
                }
                if (m_dtpEndDate.Text == "    年  月  日")
                {
                    m_mthShowMessage("请选择随访结束时间！");
                    return false;
                }
                if (Convert.ToDateTime(m_dtpStartDate.Text) > Convert.ToDateTime(m_dtpEndDate.Text))
                {
                    m_mthShowMessage("请输入正确的时间！");
                    return false;
                }
            }
            if (m_chkName.Checked)
            {
                // Whitespace-only input counts as empty, matching the Trim applied when the filter
                // is built.
                if (string.IsNullOrEmpty(m_txtName.Text.Trim()))
                {
                    m_mthShowMessage("请输入姓名！");
                    m_txtName.Focus();
                    return false;
                }
            }
            if (m_chkDoctor.Checked)
            {
                if (string.IsNullOrEmpty(m_txtDoctorName.Text.Trim()))
                {
                    m_mthShowMessage("请输入随访医生姓名！");
                    return false;
                }
            }
            if (m_chkCSDate.Checked)
            {
                if (m_dtpCSStartDate.Text == "    年  月  日")
                {
                    m_mthShowMessage("请选择出生开始时间！");
                    return false;
                }
                if (m_dtpCSEndDate.Text == "    年  月  日")
                {
                    m_mthShowMessage("请选择出生结束时间！");
                    return false;
                }
                if (Convert.ToDateTime(m_dtpCSStartDate.Text) > Convert.ToDateTime(m_dtpCSEndDate.Text))
                {
                    m_mthShowMessage("请输入正确的时间！");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 把字符串连起来，忽略为null或empty的值，用strSplit分隔
        /// </summary>
        /// <param name="strSplit"></param>
        /// <param name="p_strValues"></param>
        /// <returns></returns>
        private string m_strConcat(string strSplit, params string[] p_strValues)
        {
            // Example: " and " with "a", "", "b" gives "a and b". The separator is added only once
            // the buffer already holds a value, so empty slots never leave stray separators. A
            // null separator joins the values with no separator.
            string strReturn = "";
            if (p_strValues == null || p_strValues.Length == 0)
            {
                return strReturn;
            }
            if (strSplit == null)
            {
                strSplit = "";
            }

            StringBuilder m_buffer = new StringBuilder(null);
            int m_intLenght = p_strValues.Length;
            for (int i = 0; i < m_intLenght; i++)
            {
                if (!string.IsNullOrEmpty(p_strValues[i]))
                {
                    if (m_buffer.Length > 0)
                    {
                        m_buffer.Append(strSplit);
                    }
                    m_buffer.Append(p_strValues[i]);
                }
            }
            strReturn = m_buffer.ToString();
            return strReturn;
        }

        #endregion

        private void m_mthShowMessage(string p_strMessage)
        {
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tlsClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private DataTable m_txtDoctorName_GetListDataSource()
        {
            // Supplies the doctor popup's rows from the employee table the controller holds. It
            // returns null while that table is null.
            if (m_objController.m_dtbEmployeeTable == null)
                return null;
            else
                return m_objController.m_dtbEmployeeTable;
        }

        private void m_chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkDate.Checked)
            {
                m_dtpStartDate.Enabled = true;
                m_dtpEndDate.Enabled = true;
            }
            else
            {
                // Unticking clears both pickers back to the empty mask before disabling them, so
                // re-ticking starts with no dates.
                m_dtpStartDate.Text = "";
                m_dtpStartDate.Enabled = false;
                m_dtpEndDate.Text = "";
                m_dtpEndDate.Enabled = false;
            }
        }

        private void m_chkName_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkName.Checked)
            {
                m_txtName.Enabled = true;
                // Focus moves to the name box so the user can type at once.
                m_txtName.Focus();
            }
            else
            {
                m_txtName.Text = "";
                m_txtName.Enabled = false;
            }
        }

        private void m_chkDoctor_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkDoctor.Checked)
            {
                m_txtDoctorName.Enabled = true;
            }
            else
            {
                m_txtDoctorName.Text = "";
                // Value is cleared as well as Text, so the lookup keeps no previously chosen
                // employee.
                m_txtDoctorName.Value = null;
                m_txtDoctorName.Enabled = false;
            }
        }

        private void frmQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form while a child control
            // has focus. The handlers ignore their arguments, which is why nulls are passed.
            if (e.KeyCode == Keys.F3)
                tlsExport_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                tlsQuery_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                tlsClose_Click(null, null);
        }

        private void m_dgvQuery_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tlsDgvDouble_Click(sender, e);
        }

        #region 单击列表的一行
        /// <summary>
        /// Needs a bound row: DataBoundItem is cast to DataRowView, so the grid must be bound to a
        /// DataTable or DataView. Setting DialogResult to OK closes the form when it is shown
        /// modally, and tells the caller to read m_strInhabitantname_vchr.
        /// </summary>
        private void tlsDgvDouble_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is off, so a count of zero means there are no data rows at all.
            if (m_dgvQuery.Rows.Count < 1)
            {
                MessageBox.Show("没有记录可以查看！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_dgvQuery.CurrentRow == null)
            {
                MessageBox.Show("请选择要查看的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow m_drvRow = ((DataRowView)m_dgvQuery.CurrentRow.DataBoundItem).Row;
            m_strInhabitantname_vchr = m_drvRow["inhabitantcode_chr"].ToString().Trim();
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        private void m_chkCSDate_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the visit-date box, ticking this one also moves focus to the start picker.
            if (m_chkCSDate.Checked)
            {
                m_dtpCSStartDate.Enabled = true;
                m_dtpCSStartDate.Focus();
                m_dtpCSEndDate.Enabled = true;
            }
            else
            {
                m_dtpCSStartDate.Text = "";
                m_dtpCSStartDate.Enabled = false;
                m_dtpCSEndDate.Text = "";
                m_dtpCSEndDate.Enabled = false;
            }
        }
    }
}
