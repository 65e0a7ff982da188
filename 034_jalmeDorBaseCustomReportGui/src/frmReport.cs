/*
 * Builds a report window at run time from stored report and control records. m_mthAddControl
 * creates the query controls, places and sizes each one from its stored comma-separated text, and
 * wires the buttons to load, export or close. When data is requested, m_mthCreatSQL takes the
 * report's stored SQL and replaces each control's name inside it with that control's current
 * value. m_mthLoadReprotData then runs that SQL through clsDclDesignForm and passes the resulting
 * DataTable to a DataWindow. m_objReportVO must be set before controls are added, because the
 * window title and every later load read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using jalmeDor;
using Sybase.DataWindow;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Base.CustomReport.Gui
{
    /// <summary>
    /// 报表格式类
    /// </summary>
    public class frmReport : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region  属性

        /// <summary>
        /// Does the database work for this form: it loads the report definition, runs the generated
        /// SQL and fills the area and doctor pick lists.
        /// </summary>
        clsDclDesignForm m_objManage;
        /// <summary>
        /// Report record: title, stored SQL with control-name placeholders, DataWindow library and
        /// object name, and preview percentages. Set by m_mthPreviewReprot or ShowReport before
        /// controls are built.
        /// </summary>
        clsPbreportVO m_objReportVO;
        /// <summary>
        /// Non-null only when the control list contains a UCtlDwPrtPreview; loading and export then
        /// go through this control instead of the plain DataWindow.
        /// </summary>
        UCtlDwPrtPreview m_objUserDataWinDowControl;
        DataWindowControl m_objDateWindowControl;
        /// <summary>
        /// Holds the SQL that m_mthCreatSQL builds last, which m_mthLoadReprotData then passes to
        /// m_lngGetReportData.
        /// </summary>
        private String m_strSQL = "";
        #region IContainer 成员

        private System.ComponentModel.IContainer components;

        #endregion

        #endregion
        #region 构造函数
        public frmReport()
        {
            InitializeComponent();

            // Created after InitializeComponent and before either public loader runs, because both
            // of them call into it.
            m_objManage = new clsDclDesignForm();
        }

        /// <summary>
        /// 预览报表，统计功能调用。
        /// </summary>
        /// <param name="p_objReportVO">报表在数据库中的物理信息</param>
        public void m_mthPreviewReprot(clsPbreportVO p_objReportVO, clsPbreport_ctlVO[] p_objControlArr)
        {
            // The form is shown first, so a load failure appears as a message over a visible
            // window.
            this.Show();

            try
            {

                this.Cursor = Cursors.WaitCursor;

                m_objReportVO = p_objReportVO;
                // m_mthAddControl reads m_objReportVO for the title, so the report record must be
                // stored on the line above first.
                m_mthAddControl(p_objControlArr);

                //获取数据（数据为空时以初始化加载，非空时为查询加载）
                this.m_mthGetReportData(null, null);
            }
            catch (Exception ex)
            {
                // Any failure while building controls or loading data is reported here and not
                // rethrown, so the form stays open.
                MessageBox.Show(ex.Message, "加载报表失败");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 通过报表ID查询报表信息，并展示出来
        /// </summary>
        /// <param name="p_strReportID"></param>
        public void ShowReport(string p_strReportID)
        {
            this.Show();

            Int32 intReportID = 0;
            try
            {
                // Text that Convert.ToInt16 cannot parse goes to the catch below, which shows a
                // message and returns without loading anything.
                intReportID = Convert.ToInt16(p_strReportID);
            }
            catch
            {
                MessageBox.Show("报表索引ID必须为整数！", "加载报表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Show();

                return;
            }

            try
            {

                // Unlike m_mthPreviewReprot, this path only builds the controls; data loads later,
                // when a button whose stored value is GetData is clicked.
                clsPbreport_ctlVO[] p_objControlArr;
                // 获取报表相应基本信息
                m_objManage.m_lngLoadReport(intReportID, out m_objReportVO, out p_objControlArr);

                //添加报表选择条件Control
                m_mthAddControl(p_objControlArr);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "加载报表失败");
            }
        }

        /// <summary>
        /// 添加查询界面的Control
        /// </summary>
        /// <param name="p_objResultArr"></param>
        public void m_mthAddControl(clsPbreport_ctlVO[] p_objResultArr)
        {
            this.Text = m_objReportVO.m_strREPORTNAME_VCHR;
            // The array has one slot per record and is filled from index 0 through intIndex, which
            // starts at -1 and is pre-incremented.
            System.Windows.Forms.Control[] control = new System.Windows.Forms.Control[p_objResultArr.Length];
            Int32 intIndex = -1;
            System.Windows.Forms.Control objControl = null;
            foreach (clsPbreport_ctlVO objCtlInfo in p_objResultArr)
            {
                switch (objCtlInfo.m_strCTLCLASSNAME_VCHR)
                {
                    case "Button":
                        Button btnTemp = new Button();
                        // Alpha is 0 in this colour, so the button background is fully
                        // transparent.
                        btnTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
                        btnTemp.DialogResult = System.Windows.Forms.DialogResult.None;
                        objControl = btnTemp;
                        objControl.Text = objCtlInfo.m_strTEXT_VCHR;

                        // The stored value selects the click handler: GetData loads the report,
                        // Exit closes the form and Export saves the data. Any other value leaves
                        // the button with no handler.
                        if (objCtlInfo.m_strVALUE_VCHR == "GetData")
                            btnTemp.Click += new EventHandler(m_mthGetReportData);
                        else if (objCtlInfo.m_strVALUE_VCHR == "Exit")
                            btnTemp.Click += new EventHandler(m_mthExit);
                        else if (objCtlInfo.m_strVALUE_VCHR == "Export")
                            btnTemp.Click += new EventHandler(m_mthExport);
                        break;

                    case "DataWindowControl":
                        m_objDateWindowControl = new DataWindowControl();
                        objControl = m_objDateWindowControl;
                        objControl.Text = objCtlInfo.m_strTEXT_VCHR;
                        break;

                    case "UCtlDwPrtPreview":
                        //初始化用户控件
                        m_objDateWindowControl = new DataWindowControl();
                        m_objDateWindowControl.Location = new System.Drawing.Point(20, 20);
                        m_objDateWindowControl.Name = "m_objDateWindowControl";
                        m_objDateWindowControl.Size = new System.Drawing.Size(200, 200);
                        m_objDateWindowControl.Visible = false;
                        this.Controls.Add(m_objDateWindowControl);

                        m_objUserDataWinDowControl = new UCtlDwPrtPreview();
                        m_objUserDataWinDowControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        objControl = m_objUserDataWinDowControl;
                        objControl.Text = objCtlInfo.m_strTEXT_VCHR;
                        break;

                    case "Label":
                        Label lblTemp = new Label();
                        lblTemp.AutoSize = true;
                        objControl = lblTemp;
                        objControl.Text = objCtlInfo.m_strTEXT_VCHR;
                        break;

                    case "TextBox":
                        TextBox txtBox = new TextBox();
                        objControl = txtBox;
                        objControl.Text = objCtlInfo.m_strTEXT_VCHR;
                        break;

                    case "ComboBox":
                        ComboBox cmbBox = new ComboBox();
                        objControl = cmbBox;
                        objControl.Text = objCtlInfo.m_strTEXT_VCHR;
                        break;

                    case "DateTimePicker":
                        DateTimePicker objDateTime = new DateTimePicker();
                        // The stored value is kept in Tag as a .NET date format string;
                        // m_mthCreatSQL later formats the picked date with it before substituting
                        // it into the SQL.
                        objDateTime.Tag = objCtlInfo.m_strVALUE_VCHR;
                        objControl = objDateTime;
                        break;

                    case "ctlTextBoxItemSelected":
                        ctlTextBoxItemSelected objTextItemSelected = new ctlTextBoxItemSelected();

                        // The stored value Doctor selects the staff list. Any other value is
                        // passed on as the list type, where RightArea means areas the logged-in
                        // employee has rights to and anything else means all areas.
                        if (objCtlInfo.m_strVALUE_VCHR == "Doctor")
                        {
                            m_mthGetDoctorList(objTextItemSelected);
                        }
                        else
                        {
                            m_mthGetAreaList(objTextItemSelected, objCtlInfo.m_strVALUE_VCHR);
                        }

                        objControl = objTextItemSelected;
                        break;
                }
                if (objControl != null)
                {
                    // Location and size are stored as "x,y" and "w,h"; for example "20,40" puts
                    // the control at x 20, y 40. The name also becomes the placeholder text that
                    // m_mthCreatSQL replaces in the SQL.
                    String[] strLocal = objCtlInfo.m_strLOCATION_VCHR.Split(',');
                    objControl.Location = new System.Drawing.Point(Convert.ToInt16(strLocal[0]), Convert.ToInt16(strLocal[1]));
                    objControl.Name = objCtlInfo.m_strCTLNAME_VCHR;

                    String[] strSize = objCtlInfo.m_strSIZE_VCHR.Split(',');
                    objControl.Size = new System.Drawing.Size(Convert.ToInt16(strSize[0]), Convert.ToInt16(strSize[1]));
                    // Tab order follows the stored control order number.
                    objControl.TabIndex = objCtlInfo.m_intCTLORDER_INT;

                    control[++intIndex] = objControl;
                }
            }
            // All created controls are added in one call after the loop.
            this.Controls.AddRange(control);
        }

        /// <summary>
        /// 获取当前用户有权限的病区列表
        /// </summary>
        /// <param name="p_objControl"></param>
        private void m_mthGetAreaList(ctlTextBoxItemSelected p_objControl, String p_strListType)
        {
            DataTable dtbValue = null;
            // The list type comes from the control's stored value; only the exact string RightArea
            // restricts the list to the login employee's areas.
            if (p_strListType == "RightArea")
            {
                //获取当前登录人员有权限的病区列表
                this.m_objManage.m_lngGetOwnerAreaList(this.LoginInfo.m_strEmpID, out dtbValue);
            }
            else
            {
                this.m_objManage.m_lngGetAreaList(out dtbValue);
            }
            // A null or empty table leaves the control with no columns or data source.
            if ((dtbValue != null) && (dtbValue.Rows.Count > 0))
            {

                p_objControl.Columns.Clear();
                // The ID column has width 0, so its value is used as ValueMember while the visible
                // columns are code, name and pinyin code.
                p_objControl.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0));
                p_objControl.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 80));
                p_objControl.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "病区名称", 120));
                p_objControl.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80));

                p_objControl.ValueMember = "deptid_chr";
                p_objControl.DisplayMember = "deptname_vchr";

                p_objControl.DataSource = dtbValue;
            }
        }

        /// <summary>
        /// 获取医护人员列表
        /// </summary>
        /// <param name="p_objControl">页面Control</param>
        private void m_mthGetDoctorList(ctlTextBoxItemSelected p_objControl)
        {

            DataTable dtbValue = null;

            m_objManage.m_lngGetDoctorList(out dtbValue);
            // Unlike the area list, this list is bound whenever the table is non-null, even if it
            // has no rows.
            if (dtbValue != null)
            {

                p_objControl.Columns.Clear();
                p_objControl.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0));
                p_objControl.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "编号", 80));
                p_objControl.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("doctorname", "病区名称", 120));
                p_objControl.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80));

                p_objControl.ValueMember = "empid_chr";
                p_objControl.DisplayMember = "doctorname";

                p_objControl.DataSource = dtbValue;
                // Clears the selection after binding, so no staff member starts out selected and
                // the placeholder is replaced by an empty value until the user picks one.
                p_objControl.SelectedValue = "";
                p_objControl.SelectedText = "";
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// 根据拼装成完整的SQL语句
        /// </summary>
        /// <returns></returns>
        private Boolean m_mthCreatSQL()
        {
            // Each call starts again from the stored SQL, so placeholders replaced in an earlier
            // run are available again.
            m_strSQL = m_objReportVO.m_strSQLDESC_VCHR;

            //遍历Control控件，获取需要修改或替换的条件
            foreach (System.Windows.Forms.Control controlItem in this.Controls)
            {
                if ((controlItem is ctlTextBoxItemSelected))
                {
                    Boolean isDoctorSQL = false;
                    // The selected value is substituted directly only when Tag holds a
                    // clsPbreport_ctlVO whose value is not RightArea; otherwise an empty selection
                    // triggers the 1=1 rewrite below.
                    if (controlItem != null && controlItem.Tag != null && controlItem.Tag is clsPbreport_ctlVO)
                    {
                        clsPbreport_ctlVO objPbreport_ctl = controlItem.Tag as clsPbreport_ctlVO;
                        if (objPbreport_ctl.m_strVALUE_VCHR != "RightArea")
                        {
                            isDoctorSQL = true;
                        }
                    }

                    if (isDoctorSQL)
                    {
                        m_strSQL = m_strSQL.Replace(controlItem.Name, ((ctlTextBoxItemSelected)controlItem).SelectedValue);
                    }
                    else
                    {
                        //如果值为空的时候则应该将Control的前面的关键词换成判断永真条件（1=1），不然SQL不合法
                        String strControl = ((ctlTextBoxItemSelected)controlItem).SelectedValue;
                        if (String.IsNullOrEmpty(strControl) || strControl.Trim() == "")
                        {
                            String strReplaceString = controlItem.Name;

                            //替换成1=1的条件
                            String[] strArray = Regex.Split(m_strSQL, @"\b(?:where|and|or|group|order|having|union)\b", RegexOptions.IgnoreCase);
                            if (strArray != null && strArray.Length > 0)
                            {
                                foreach (String strTemp in strArray)
                                {
                                    if (strTemp.Contains(strReplaceString))
                                    {
                                        // Replace changes every occurrence of that piece in the
                                        // SQL, not just the one found by the split.
                                        m_strSQL = m_strSQL.Replace(strTemp, " 1=1 ");
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_strSQL = m_strSQL.Replace(controlItem.Name, ((ctlTextBoxItemSelected)controlItem).SelectedValue);
                        }
                    }
                }
                else if (controlItem is TextBox)
                {
                    // Single quotes are doubled before substitution, so O'Neil goes in as O''Neil
                    // and a placeholder inside quotes stays a single SQL string literal.
                    m_strSQL = m_strSQL.Replace(controlItem.Name, controlItem.Text.Replace("'", "''"));
                }
                else if (controlItem is DateTimePicker)
                {
                    DateTimePicker objDtp = (DateTimePicker)controlItem;
                    // The format string comes from the Tag set in m_mthAddControl; a null Tag
                    // gives DateTime's default format.
                    String strValue = objDtp.Value.ToString((String)objDtp.Tag);
                    m_strSQL = m_strSQL.Replace(objDtp.Name, strValue);
                }
            }

            // Returns true on every path, so the check in m_mthLoadReprotData stops a load only
            // when the view is null.
            return true;
        }

        /// <summary>
        /// Used both as the GetData click handler and directly with null arguments from
        /// m_mthPreviewReprot. It loads into the preview control when one exists and otherwise into
        /// the plain DataWindow.
        /// </summary>
        private void m_mthGetReportData(object sender, EventArgs e)
        {

            if (m_objUserDataWinDowControl != null)
            {
                this.m_mthLoadUserDataWindowControl();
            }
            else if (m_objDateWindowControl != null)
            {
                this.m_mthLoadDataWindowControl();
            }
        }

        /// <summary>
        /// 导出到Excel文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthExport(object sender, EventArgs e)
        {
            // Saves to Excel directly only when there is a plain DataWindow and no preview
            // control. With a preview control the export is delegated to it, and with neither,
            // clicking does nothing.
            if (m_objDateWindowControl != null && m_objUserDataWinDowControl == null)
            {
                SaveFileDialog PathDialog = new SaveFileDialog();
                PathDialog.Filter = "Excel files (*.xls)|*.xls";
                PathDialog.FilterIndex = 0;
                PathDialog.RestoreDirectory = true;
                PathDialog.CreatePrompt = true;
                PathDialog.Title = "导出Excel文件到";

                if (PathDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Writes the Excel file in UTF-8, with the third argument set to true.
                    m_objDateWindowControl.SaveAs(PathDialog.FileName, FileSaveAsType.Excel, true, FileSaveAsEncoding.UTF8);
                }
            }
            else if (m_objUserDataWinDowControl != null)
            {
                this.m_objUserDataWinDowControl.m_mthExport();
            }
        }

        private void m_mthLoadReprotData(DataWindowControl p_dwcView)
        {
            if (p_dwcView == null || this.m_mthCreatSQL() == false) return;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Path and library name are joined with no separator added, so the stored path
                // must already end with one.
                p_dwcView.LibraryList = m_objReportVO.m_strPBLPATH_VCHR + m_objReportVO.m_strPBLNAME_VCHR;
                p_dwcView.DataWindowObject = null;

                // The DataWindow object is cleared and then set by name from the report record
                // before any data is retrieved.
                p_dwcView.DataWindowObject = m_objReportVO.m_strDWOBJNAME_VCHR;

                DataTable dtbValue = null;

                ///数据取出
                this.m_objManage.m_lngGetReportData(this.m_strSQL, out dtbValue);

                //特殊处理 医嘱表
                if (m_objReportVO.m_strDWOBJNAME_VCHR.Trim() == "d_new_order_list1")
                {
                    String value1 = "";
                    String value2 = "";
                    foreach (System.Windows.Forms.Control item in this.Controls)
                    {
                        if (item is DateTimePicker)
                        {
                            if (item.Name.Trim() == "dateTimePicker0")
                            {
                                DateTimePicker itemTmp = (DateTimePicker)item;

                                // The date is prepended and the text box value appended, so the
                                // result is "yyyy-MM-dd text" whichever of the two controls comes
                                // first in Controls.
                                value1 = itemTmp.Value.ToString("yyyy-MM-dd") + value1;
                            }
                            if (item.Name.Trim() == "dateTimePicker1")
                            {
                                DateTimePicker itemTmp = (DateTimePicker)item;

                                value2 = itemTmp.Value.ToString("yyyy-MM-dd") + value2;
                            }
                        }
                        else if (item is TextBox)
                        {
                            if (item.Name.Trim() == "textBox0")
                            {
                                value1 = value1 + " " + item.Text;
                            }

                            if (item.Name.Trim() == "textBox1")
                            {
                                value2 = value2 + " " + item.Text;
                            }
                        }
                    }
                    // The begin and end values are written into the DataWindow's t_begintime and
                    // t_endtime text objects through Modify.
                    p_dwcView.Modify("t_begintime.text='" + value1 + "'");
                    p_dwcView.Modify("t_endtime.text='" + value2 + "'");
                }

                // Fills the DataWindow from the DataTable returned by m_lngGetReportData, after
                // any header text has been set above.
                p_dwcView.Retrieve(dtbValue);
            }
            catch (Exception ex)
            {
                // Load errors are shown here and not rethrown, and the finally block always
                // restores the cursor.
                MessageBox.Show(ex.Message, "加载DataWindow报表出错", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 加载DataWindowControl，展示报表
        /// </summary>
        private void m_mthLoadDataWindowControl()
        {
            this.m_mthLoadReprotData(m_objDateWindowControl);
        }

        private void m_mthLoadUserDataWindowControl()
        {
            // Data goes into the preview control's inner DataWindow first; ResetContol then
            // applies the report's stored text and page percentages to the loaded view.
            m_mthLoadReprotData(this.m_objUserDataWinDowControl.SouceDatewindow);

            this.m_objUserDataWinDowControl.ResetContol(this.m_objReportVO.m_intTEXTPERCENT_VCHR, this.m_objReportVO.m_intPAGEPERCENT_VCHR);

        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthExit(object sender, EventArgs e)
        {
            // Wired to buttons whose stored value is Exit.
            this.Close();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; dynamically created controls are in
            // Controls and are left to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the Method contents inside the source code editor. The Form Editor is always regenerating it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 417);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自定义报表";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
