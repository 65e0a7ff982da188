/*
 * Runs the outpatient work-log report form. On load it sets today's full-day range, picks a
 * DataWindow layout and title, and binds department and doctor lists through the clsCtl_OPLog
 * controller; which lists depends on whether department-wide querying was enabled. Queries go
 * through the controller's m_mthLogData, started by the query button, by Enter in the card-number
 * box, or during load when DoctorID was set. Sorting, row locating, Excel export and double-click
 * drill-down all work on the rows already in DataWindowControl. m_mthShow, m_mthShowA and DoctorID
 * must be called before the form loads, because Load reads the state they set.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// frmOPLog 的摘要说明。
    /// </summary>
    public class frmOPLog : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        /// <summary>
        /// Set only by m_mthShow; it stays "0" when the form is opened another way.
        /// </summary>
        internal string str_parmval = "0";
        /// <summary>
        /// When true, Load binds the all-department and doctor lists; when false, the doctor field
        /// is locked to the logged-in employee.
        /// </summary>
        internal bool m_blnEnalbeToQueryDept = false;
        //Flag_All 标记sender的文本是 1所有、0个人
        internal int Flag_All = 0;
        /// <summary>
        /// Filled through DoctorID; a non-empty value makes Load run a query at once.
        /// </summary>
        private string strDoctorID = "";
        private System.ComponentModel.IContainer components = null;
        #region 加载查询
        internal System.Windows.Forms.ListView lsvSort;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDepartment;
        internal System.Windows.Forms.LinkLabel lblSort;
        internal jalmeDor.Base.Control.UCButtonEx buttonXP1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        internal jalmeDor.Base.Control.UCTextBoxEx txtCardno;
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Base.Control.UCTextBoxEx txtICD;
        internal jalmeDor.Base.Control.UCTextBoxEx txtDiag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal jalmeDor.Base.Control.UCTextBoxEx txtName;
        private System.Windows.Forms.Label label4;
        internal jalmeDor.Base.Control.UCDateTimePickerEx dtpTo;
        internal jalmeDor.Base.Control.UCDateTimePickerEx dtpFrom;
        internal System.Windows.Forms.Label lblFrom;
        internal jalmeDor.Base.Control.UCComboBoxEx m_cboStatType;
        internal System.Windows.Forms.Label lblTo;
        internal jalmeDor.Base.Control.UCCheckBoxEx chkCheckDate;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtReportDoctor;
        private jalmeDor.Base.Control.UCCheckBoxEx chkPatientCard;
        #endregion

        #region 加载前屏蔽
        /// <summary>
        /// 显示报表
        /// </summary>
        public void m_mthShow(string ParmVal)
        {
            this.str_parmval = ParmVal; //记录
            this.Show();
        }

        /// <summary>
        /// 显示报表
        /// </summary>
        public void m_mthShowA(string p_strEnalbeToQueryDept)
        {
            // Trace: "1" or " 1 " gives true with Flag_All left at 0. "2" gives true with Flag_All
            // = 1. Any other value gives false. The "2" check does not trim, so " 2" gives false.
            this.m_blnEnalbeToQueryDept = p_strEnalbeToQueryDept.Trim() == "1";

            if (p_strEnalbeToQueryDept == "2")
            {
                this.m_blnEnalbeToQueryDept = true;
                this.Flag_All = 1;
            }
            this.Show();
        }
        #endregion

        public frmOPLog()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        public override void CreateController()
        {
            // Set_GUI_Apperance hands this form to the controller. Every later cast in this class
            // assumes objController is a clsCtl_OPLog.
            objController = new jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog();
            objController.Set_GUI_Apperance(this);
        }

        private void frmOPLog_Load(object sender, System.EventArgs e)
        {
            // Builds 00:00:00 through 23:59:59 of today by formatting today's date with the 年月日
            // markers, appending a time, and parsing the text back. The round trip depends on the
            // current culture accepting that pattern.
            dtpFrom.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分00秒");
            dtpTo.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分59秒");
            LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.doctor");
            // This hjalriria uses its own DataWindow layout.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.chshhc)
            {
                base.DataWindowObject = "d_opr_workdayhistory_cp";
            }
            else
            {
                base.DataWindowObject = "d_opr_workdayhistory";
            }
            // Runs after DataWindowObject is assigned, so the title goes onto whichever layout was
            // chosen. The title is the name looked up from the login hjalriria id, followed by
            // 门诊工作日志报表.
            this.DataWindowControl.Modify("t_title.text='" + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId) + "门诊工作日志报表'");
            if (this.LoginInfo.m_strDepartmentID != string.Empty)
                this.txtDepartment.SelectedValue = this.LoginInfo.m_strDepartmentID;
            // In personal mode the doctor is forced to the login employee and the field is
            // disabled. This also replaces any doctor passed in through DoctorID, while
            // strDoctorID still triggers the load-time query.
            if (!this.m_blnEnalbeToQueryDept)
            {
                this.txtReportDoctor.SelectedText = LoginInfo.m_strEmpName;
                this.txtReportDoctor.SelectedValue = LoginInfo.m_strEmpID;
                this.txtReportDoctor.Enabled = false;
                this.m_cboStatType.SelectedIndex = 0;
                ((jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog)objController).m_mthBindDeptData();
            }
            else
            {
                // Both branches select index 0 of m_cboStatType, which is 就诊日期 in the designer
                // item list.
                this.m_cboStatType.SelectedIndex = 0;
                ((jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog)objController).m_mthBindDeptDataany();
                ((jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog)objController).m_mthBindDocData();
            }
            // Runs after the lists are bound, so the query sees the selected department and
            // doctor.
            if (strDoctorID != "")
            {
                ((jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog)objController).m_mthLogData();
            }
            // There are 23 sort choices. The Tag assigned to each item below, matched by array
            // index, is the DataWindow column name passed to SetSort, so captions and tags must
            // stay aligned.
            ListViewItem[] arrySort = new ListViewItem[] { 
                new ListViewItem("科室名称") ,new ListViewItem("医生名称") ,
                 new ListViewItem("就诊日期") , new ListViewItem("发病日期"), 
                new ListViewItem("医生名称") ,  new ListViewItem("姓名")  , 
                 new ListViewItem("年龄") , new ListViewItem("男")  , new ListViewItem("女") , 
                 new ListViewItem("职业") , new ListViewItem("家长姓名") ,new ListViewItem("住址"), 
                 new ListViewItem("诊断") , new ListViewItem("ICU10")  ,new ListViewItem("急诊")  , 
                 new ListViewItem("初诊") , new ListViewItem("复诊")  ,new ListViewItem("血压") , 
                 new ListViewItem("血糖"), new ListViewItem("联系电话") ,new ListViewItem("诊断2"), 
                 new ListViewItem("中医诊断") ,new ListViewItem("中医辨证")
            };

            arrySort[0].Tag = "deptname_vchr"; arrySort[1].Tag = "lastname";
            arrySort[2].Tag = "recorddate_dat"; arrySort[3].Tag = "changdate_dat";
            arrySort[4].Tag = "lastname"; arrySort[5].Tag = "lastname_vchr";
            arrySort[6].Tag = "age"; arrySort[7].Tag = "man";
            arrySort[8].Tag = "woman"; arrySort[9].Tag = "occupation_vchr";
            arrySort[10].Tag = "contactpersonfirstname_vchr"; arrySort[11].Tag = "homeaddress_vchr";
            arrySort[12].Tag = "diag_vchr"; arrySort[13].Tag = "icdcode";
            arrySort[14].Tag = "exigencetype"; arrySort[15].Tag = "starttype";
            arrySort[16].Tag = "secondtype"; arrySort[17].Tag = "pressure_chr";
            arrySort[18].Tag = "suger_chr"; arrySort[19].Tag = "homephone_vchr";
            arrySort[20].Tag = "diag_vchr_two"; arrySort[21].Tag = "Tcm_diag_vchr";
            arrySort[22].Tag = "Tcm_Dialectics";
            this.lsvSort.Items.AddRange(arrySort);
            // Stays hidden until lblSort is clicked.
            this.lsvSort.Visible = false;

            // When system setting "1711" for the current hjalriria is "1", the card checkbox
            // appears checked. Visible is set before Checked, so the CheckedChanged handler that
            // fires next passes its Visible test and applies the card-tool max length.
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1711",
            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                this.chkPatientCard.Visible = true;
                this.chkPatientCard.Checked = true;
            }
            // Subscribed in Load, so export only responds once the form has loaded.
            base.Export_Click += new EventHandler(frmOPLog_Export_Click);
        }
        private void frmOPLog_Export_Click(object sender, EventArgs e)
        {
            // Export needs a non-empty DataTable in DataWindowControl.Tag. A missing Tag, a Tag of
            // another type, or zero rows shows the same prompt and stops.
            if (this.DataWindowControl.Tag == null)
            {
                clsMessageBox.Show("未有费用数据，请先查询！");
                return;
            }
            DataTable dtbReport = this.DataWindowControl.Tag as DataTable;
            if (dtbReport == null || dtbReport.Rows.Count == 0)
            {
                clsMessageBox.Show("未有费用数据，请先查询！");
                return;
            }

            // The controller reshapes the table before export. The workbook title is the hjalriria
            // name plus the report name, with extra header lines from ExcelTitleAddInfoArr.
            dtbReport = ((clsCtl_OPLog)this.objController).m_dtbGetExport_Obdatix(dtbReport);
            clsExcelConverter.m_mthExportToExcel(true, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "门诊工作日志报表", ExcelTitleAddInfoArr, "", dtbReport);

        }
        private void btFind_Click(object sender, System.EventArgs e)
        {
            // The finally block hides the progress window even when m_mthLogData throws.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            try
            {
                ((jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog)objController).m_mthLogData();
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        #region 添加

        public string DoctorID
        {
            set
            {
                // Write-only property. It must be set after construction, because it touches
                // txtReportDoctor, and before Load for the automatic query to run.
                strDoctorID = value;
                txtReportDoctor.SelectedValue = value;
                txtReportDoctor.Enabled = false;
            }
        }

        #endregion

        #region 查找
        private void buttonXP1_Click(object sender, EventArgs e)
        {
            // The dialog returns m_intType and m_strValue. Type 0 matches patientcardno and type 1
            // matches lastname_vchr. Only an exact match against the trimmed cell counts, and the
            // first matching row wins.
            frmFindPatientByCardNo frmIntance = new frmFindPatientByCardNo();
            if (frmIntance.ShowDialog() == DialogResult.OK)
            {
                int intFindResult;
                // DataWindow rows are 1-based, and 1 means "no move". Only a match beyond row 1
                // changes the view; a match in row 1 leaves all rows unselected after the clear
                // below.
                int intDataRow = 1;
                string strFindValue;
                intFindResult = frmIntance.m_intType;
                strFindValue = frmIntance.m_strValue;
                if (strFindValue == "")
                {
                    MessageBox.Show("请输入查找条件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.DataWindowControl.RowCount == 0)
                {
                    MessageBox.Show("当前无数据可查询！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Clears every existing selection before searching.
                this.DataWindowControl.SelectRow(0, false);
                if (intFindResult == 0)
                {
                    for (int intIndex = 1; intIndex <= this.DataWindowControl.RowCount; intIndex++)
                    {
                        if (strFindValue == this.DataWindowControl.GetItemString(intIndex, "patientcardno").Trim())
                        {
                            intDataRow = intIndex;
                            break;
                        }
                    }
                }
                else if (intFindResult == 1)
                {
                    for (int intIndex = 1; intIndex <= this.DataWindowControl.RowCount; intIndex++)
                    {
                        // Rows with a null name are skipped before GetItemString is called.
                        if (!this.DataWindowControl.IsItemNull(intIndex, "lastname_vchr"))
                        {
                            if (strFindValue == this.DataWindowControl.GetItemString(intIndex, "lastname_vchr").Trim())
                            {
                                intDataRow = intIndex;
                                break;
                            }
                        }
                    }
                }
                if (intDataRow > 1)
                {
                    this.DataWindowControl.SelectRow(0, false);
                    // Trace: a match in row 5 calls SetRow(4), scrolls one page down, then
                    // highlights row 5.
                    this.DataWindowControl.SetRow(intDataRow - 1);
                    this.DataWindowControl.Scroll(Sybase.DataWindow.ScrollAction.PageDown);
                    this.DataWindowControl.SelectRow(intDataRow, true);
                }
                intDataRow = 1;
            }
        }
        #endregion

        private void lsvSort_Leave(object sender, System.EventArgs e)
        {
            // Fires when either lsvSort or lblSort loses focus. Checked tags are joined in list
            // order, so checking 科室名称 and 年龄 gives "deptname_vchr,age" after trimming the trailing
            // comma. With nothing checked, an empty string is passed to SetSort.
            this.lsvSort.Visible = false;
            if (this.DataWindowControl.RowCount > 0)
            {
                string strSort = "";
                foreach (ListViewItem _objLvi in this.lsvSort.Items)
                {
                    if (_objLvi.Checked)
                    {
                        strSort = strSort + _objLvi.Tag.ToString() + ",";
                    }
                }
                strSort = strSort.Trim(',');
                DataWindowControl.SetSort(strSort);
                this.DataWindowControl.Sort();
            }
        }
        private void lblSort_Click(object sender, System.EventArgs e)
        {
            // Focus moves to the list, so leaving it later triggers lsvSort_Leave, which applies
            // the sort.
            this.lsvSort.Visible = true;
            this.lsvSort.BringToFront();
            if (lsvSort.Items.Count > 0)
                lsvSort.Items[0].Selected = true;
            lsvSort.Focus();
        }

        private void chkCheckDate_CheckedChanged(object sender, System.EventArgs e)
        {
            // The date checkbox turns the statistic type and both pickers on or off together; the
            // designer starts it checked.
            m_cboStatType.Enabled = chkCheckDate.Checked;
            dtpFrom.Enabled = chkCheckDate.Checked;
            dtpTo.Enabled = chkCheckDate.Checked;
        }

        private void frmOPLog_DataWindowControl_DoubleClick(object sender, System.EventArgs e)
        {
            // A negative CurrentRow means no row is current. Otherwise the patient report form is
            // created by reflection from a DLL in the startup folder, receives the row's card
            // number as its single constructor argument, and is shown modally.
            int intCurrentRow = DataWindowControl.CurrentRow;
            if (intCurrentRow < 0)
                return;
            Assembly assem = Assembly.LoadFrom(Application.StartupPath + "\\Base.PatientReport.Gui.dll");
            object objForm = assem.CreateInstance(
                "jalmeDor.Base.PatientReport.Gui.frmShowReports",
                true,
                System.Reflection.BindingFlags.CreateInstance,
                null,
                new object[1] { DataWindowControl.GetItemString(intCurrentRow, "patientcardno") }, null, null);
            ((dynamic)objForm).ShowDialog();
            objForm = null;
        }

        private void chkPatientCard_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only while the checkbox is visible, which happens when setting "1711" is "1".
            // Checked uses the card tool's length and unchecked uses 16. When hidden, the designer
            // value of 20 stays.
            if (this.chkPatientCard.Visible && this.chkPatientCard.Checked)
            {
                this.txtCardno.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            }
            else if (this.chkPatientCard.Visible && !this.chkPatientCard.Checked)
            {
                this.txtCardno.MaxLength = 16;
            }
        }

        private void txtCardno_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with non-empty text runs a query. When setting "1711" is "1" and the card box
            // is unchecked, the text is used as typed; in every other case it is first normalized
            // through m_strGetPatientCard.
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtCardno.Text.Trim().Length > 0)
                {
                    if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1711",
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"
                        && !this.chkPatientCard.Checked)
                    {
                    }
                    else
                    {
                        this.txtCardno.Text = jalmeDor.Base.Global.Info.clsPatientCardTool.m_strGetPatientCard(this.txtCardno.Text.Trim());
                    }
                    ((jalmeDor.Opd.Doctor.Rpt.Gui.clsCtl_OPLog)objController).m_mthLogData();
                }
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components before the base form releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires btnQuery to btFind_Click, routes both lsvSort.Leave and
        /// lblSort.Leave to lsvSort_Leave, and hooks Load and DataWindowControl_DoubleClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOPLog));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.lsvSort = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.txtDepartment = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lblSort = new System.Windows.Forms.LinkLabel();
            this.buttonXP1 = new jalmeDor.Base.Control.UCButtonEx();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtReportDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCardno = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.txtICD = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtDiag = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.dtpFrom = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.lblFrom = new System.Windows.Forms.Label();
            this.m_cboStatType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.lblTo = new System.Windows.Forms.Label();
            this.chkCheckDate = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.chkPatientCard = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.chkPatientCard);
            this.pnlQueryBox.Controls.Add(this.txtReportDoctor);
            this.pnlQueryBox.Controls.Add(this.label19);
            this.pnlQueryBox.Controls.Add(this.txtName);
            this.pnlQueryBox.Controls.Add(this.dtpTo);
            this.pnlQueryBox.Controls.Add(this.txtDepartment);
            this.pnlQueryBox.Controls.Add(this.dtpFrom);
            this.pnlQueryBox.Controls.Add(this.label20);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.lblFrom);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.m_cboStatType);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.lblSort);
            this.pnlQueryBox.Controls.Add(this.txtCardno);
            this.pnlQueryBox.Controls.Add(this.lblTo);
            this.pnlQueryBox.Controls.Add(this.txtDiag);
            this.pnlQueryBox.Controls.Add(this.buttonXP1);
            this.pnlQueryBox.Controls.Add(this.txtICD);
            this.pnlQueryBox.Controls.Add(this.chkCheckDate);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.lsvSort);
            this.pnlQueryBox.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pnlQueryBox.Location = new System.Drawing.Point(5, 4);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(201, 624);
            this.pnlQueryBox.Controls.SetChildIndex(this.lsvSort, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.chkCheckDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtICD, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.buttonXP1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtDiag, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.lblTo, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtCardno, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.lblSort, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_cboStatType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.lblFrom, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label20, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpFrom, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtDepartment, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpTo, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtName, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label19, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtReportDoctor, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.chkPatientCard, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ButtonLineTB;
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.ImageNameDefalut = "查询_白色";
            this.btnQuery.Location = new System.Drawing.Point(7, 510);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnQuery.Size = new System.Drawing.Size(187, 32);
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.Click += new System.EventHandler(this.btFind_Click);
            // 
            // lsvSort
            // 
            this.lsvSort.CheckBoxes = true;
            this.lsvSort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lsvSort.FullRowSelect = true;
            this.lsvSort.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvSort.HideSelection = false;
            this.lsvSort.Location = new System.Drawing.Point(1, 34);
            this.lsvSort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lsvSort.Name = "lsvSort";
            this.lsvSort.Size = new System.Drawing.Size(198, 196);
            this.lsvSort.TabIndex = 346;
            this.lsvSort.UseCompatibleStateImageBehavior = false;
            this.lsvSort.View = System.Windows.Forms.View.Details;
            this.lsvSort.Visible = false;
            this.lsvSort.Leave += new System.EventHandler(this.lsvSort_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "选择需排序的列";
            this.columnHeader1.Width = 194;
            // 
            // txtDepartment
            // 
            this.txtDepartment.blEmptyDefaultString = true;
            this.txtDepartment.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepartment.BorderWidth = 1;
            this.txtDepartment.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDepartment.DisplayMember = "";
            this.txtDepartment.EmptyTextTip = null;
            this.txtDepartment.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDepartment.IsEnterShow = true;
            this.txtDepartment.Location = new System.Drawing.Point(7, 257);
            this.txtDepartment.m_objTag = listViewItem1;
            this.txtDepartment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.SelectedValue = "";
            this.txtDepartment.Size = new System.Drawing.Size(187, 25);
            this.txtDepartment.TabIndex = 349;
            this.txtDepartment.Tag = listViewItem1;
            // 
            // lblSort
            // 
            this.lblSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSort.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblSort.Image = ((System.Drawing.Image)(resources.GetObject("lblSort.Image")));
            this.lblSort.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSort.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lblSort.Location = new System.Drawing.Point(99, 7);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(103, 21);
            this.lblSort.TabIndex = 345;
            this.lblSort.Text = "选排序条件";
            this.lblSort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSort.Click += new System.EventHandler(this.lblSort_Click);
            this.lblSort.Leave += new System.EventHandler(this.lsvSort_Leave);
            // 
            // buttonXP1
            // 
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.buttonXP1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ButtonRect;
            this.buttonXP1.ConerRadius = 5;
            this.buttonXP1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonXP1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.buttonXP1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.buttonXP1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonXP1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.buttonXP1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.buttonXP1.ImageNameDefalut = "";
            this.buttonXP1.ImageNameMouseMove = "";
            this.buttonXP1.IsRadius = true;
            this.buttonXP1.IsShowRect = true;
            this.buttonXP1.Location = new System.Drawing.Point(7, 551);
            this.buttonXP1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonXP1.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.buttonXP1.RectWidth = 1;
            this.buttonXP1.Size = new System.Drawing.Size(187, 32);
            this.buttonXP1.TabIndex = 340;
            this.buttonXP1.Text = "定位(&Q)";
            this.buttonXP1.UseVisualStyleBackColor = false;
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 181);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 20);
            this.label20.TabIndex = 335;
            this.label20.Text = "就诊医生:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 233);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 20);
            this.label19.TabIndex = 334;
            this.label19.Text = "就诊科室:";
            // 
            // txtReportDoctor
            // 
            this.txtReportDoctor.blEmptyDefaultString = true;
            this.txtReportDoctor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtReportDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReportDoctor.BorderWidth = 1;
            this.txtReportDoctor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReportDoctor.DisplayMember = "";
            this.txtReportDoctor.EmptyTextTip = null;
            this.txtReportDoctor.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtReportDoctor.IsEnterShow = true;
            this.txtReportDoctor.Location = new System.Drawing.Point(7, 202);
            this.txtReportDoctor.m_objTag = listViewItem2;
            this.txtReportDoctor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReportDoctor.Name = "txtReportDoctor";
            this.txtReportDoctor.SelectedValue = "";
            this.txtReportDoctor.Size = new System.Drawing.Size(187, 25);
            this.txtReportDoctor.TabIndex = 359;
            this.txtReportDoctor.Tag = listViewItem2;
            // 
            // txtName
            // 
            this.txtName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.BorderWidth = 1;
            this.txtName.EmptyTextTip = null;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtName.Location = new System.Drawing.Point(7, 477);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(187, 25);
            this.txtName.TabIndex = 358;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 452);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 357;
            this.label4.Text = "病人姓名:";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // txtCardno
            // 
            this.txtCardno.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtCardno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCardno.BorderWidth = 1;
            this.txtCardno.EmptyTextTip = null;
            this.txtCardno.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCardno.Location = new System.Drawing.Point(7, 318);
            this.txtCardno.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCardno.MaxLength = 20;
            this.txtCardno.Name = "txtCardno";
            this.txtCardno.Size = new System.Drawing.Size(187, 25);
            this.txtCardno.TabIndex = 356;
            this.txtCardno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardno_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 290);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 355;
            this.label3.Text = "诊疗卡号:";
            // 
            // txtICD
            // 
            this.txtICD.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtICD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtICD.BorderWidth = 1;
            this.txtICD.EmptyTextTip = null;
            this.txtICD.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtICD.Location = new System.Drawing.Point(7, 423);
            this.txtICD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtICD.Name = "txtICD";
            this.txtICD.Size = new System.Drawing.Size(187, 25);
            this.txtICD.TabIndex = 354;
            // 
            // txtDiag
            // 
            this.txtDiag.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtDiag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiag.BorderWidth = 1;
            this.txtDiag.EmptyTextTip = null;
            this.txtDiag.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDiag.Location = new System.Drawing.Point(7, 370);
            this.txtDiag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDiag.Name = "txtDiag";
            this.txtDiag.Size = new System.Drawing.Size(187, 25);
            this.txtDiag.TabIndex = 353;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 399);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 20);
            this.label2.TabIndex = 352;
            this.label2.Text = "ICD码包含:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 347);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 351;
            this.label1.Text = "诊断包含:";
            // 
            // dtpTo
            // 
            this.dtpTo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dtpTo.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpTo.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpTo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(7, 151);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(187, 25);
            this.dtpTo.TabIndex = 352;
            // 
            // dtpFrom
            // 
            this.dtpFrom.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dtpFrom.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpFrom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(6, 97);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(187, 25);
            this.dtpFrom.TabIndex = 351;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblFrom.Location = new System.Drawing.Point(3, 72);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(68, 20);
            this.lblFrom.TabIndex = 350;
            this.lblFrom.Text = "开始时间:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_cboStatType
            // 
            this.m_cboStatType.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_cboStatType.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.m_cboStatType.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.m_cboStatType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboStatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStatType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cboStatType.FormattingEnabled = true;
            this.m_cboStatType.Items.AddRange(new object[] {
            "就诊日期",
            "收费日期"});
            this.m_cboStatType.Location = new System.Drawing.Point(6, 41);
            this.m_cboStatType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboStatType.Name = "m_cboStatType";
            this.m_cboStatType.Size = new System.Drawing.Size(187, 26);
            this.m_cboStatType.TabIndex = 351;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTo.Location = new System.Drawing.Point(3, 129);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(68, 20);
            this.lblTo.TabIndex = 349;
            this.lblTo.Text = "结束时间:";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkCheckDate
            // 
            this.chkCheckDate.AutoSize = true;
            this.chkCheckDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(241)))));
            this.chkCheckDate.Checked = true;
            this.chkCheckDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheckDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.chkCheckDate.Location = new System.Drawing.Point(4, 6);
            this.chkCheckDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCheckDate.Name = "chkCheckDate";
            this.chkCheckDate.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.chkCheckDate.Size = new System.Drawing.Size(84, 24);
            this.chkCheckDate.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.chkCheckDate.TabIndex = 333;
            this.chkCheckDate.Text = "日期方式";
            this.chkCheckDate.UseVisualStyleBackColor = false;
            this.chkCheckDate.CheckedChanged += new System.EventHandler(this.chkCheckDate_CheckedChanged);
            // 
            // chkPatientCard
            // 
            this.chkPatientCard.AutoSize = true;
            this.chkPatientCard.BackColor = System.Drawing.Color.Transparent;
            this.chkPatientCard.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkPatientCard.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chkPatientCard.Location = new System.Drawing.Point(86, 290);
            this.chkPatientCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPatientCard.Name = "chkPatientCard";
            this.chkPatientCard.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.chkPatientCard.Size = new System.Drawing.Size(87, 21);
            this.chkPatientCard.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.chkPatientCard.TabIndex = 360;
            this.chkPatientCard.Text = "使用诊疗卡";
            this.chkPatientCard.UseVisualStyleBackColor = true;
            this.chkPatientCard.Visible = false;
            this.chkPatientCard.CheckedChanged += new System.EventHandler(this.chkPatientCard_CheckedChanged);
            // 
            // frmOPLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(210, 643);
            this.FooterPanelSize = new System.Drawing.Size(878, 0);
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.Name = "frmOPLog";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "门诊工作日志";
            this.DataWindowControl_DoubleClick += new System.EventHandler(this.frmOPLog_DataWindowControl_DoubleClick);
            this.Load += new System.EventHandler(this.frmOPLog_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
