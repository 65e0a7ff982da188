/*
 * Sets up the in-memory tables behind three editable grids (two lists of other diagnoses and a
 * list of operations) and fills the form when it opens. Drop-down combos and a date picker are
 * placed inside grid column text boxes so those cells take fixed choices or dates. Each hosted
 * combo's Enter handler writes a grid name into the shared field strControl. The single
 * SelectionChangeCommitted handler reads that name to pick the table, so a combo must be entered
 * before its choice is committed. m_mthDiaplayDetail either reloads a saved record for the current
 * registration or seeds a new one from operation records, diagnoses from another assembly, and
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 病案首页
    /// </summary>
    public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// 初始化表格数据源，具体包括初始化表格中可切换列
        /// 添加表格数据改变事件，添加TextBox的双击点击
        /// 添加表格DataSource
        /// </summary>
        private void m_mthInitDataTable()
        {
            //初始化datatable
            //其他诊断
            m_dtbOtherDiagnosis = new DataTable("OtherDiagnosis");
            // The other-diagnosis table has three text columns in a fixed order: diagnosis, ICD
            // code and admission condition. Each defaults to an empty string, so new rows hold ""
            // rather than DBNull. The commit handler copies indices 0 and 1 from the grid and
            // writes the combo choice into index 2, so this order must not change.
            DataColumn dc = m_dtbOtherDiagnosis.Columns.Add("诊断内容");
            dc.DefaultValue = "";
            DataColumn dcIDC = m_dtbOtherDiagnosis.Columns.Add("ICD码");
            dcIDC.DefaultValue = "";
            // The third column is built on its own and then added, which keeps it at index 2,
            // where the admission-condition choice is stored.
            dc = new DataColumn("入院病情");
            dc.DefaultValue = "";
            m_dtbOtherDiagnosis.Columns.Add(dc);

            //其他诊断绑定KeyDown事件
            m_dgtbOtherDia.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            // Both the diagnosis and ICD editors send keys to m_mthEvent_KeyDown, the same handler
            // the operation text columns use.
            m_dgtbOtherDiaICD.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);

            //其他诊断绑定双击事件
            m_dgtbOtherDia.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            // Double-clicking either editor runs m_mthEvent_KeyDown's sibling handler
            // m_dtgRecord_DoubleClick, which every text column in the three grids shares.
            m_dgtbOtherDiaICD.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);

            // Binding makes grid edits land in m_dtbOtherDiagnosis. The commit handler compares
            // dgDiagnosis3.CurrentRowIndex with this table's row count.
            dgDiagnosis3.DataSource = m_dtbOtherDiagnosis;

            // A combo placed inside the admission-condition column's editor lets the user pick one
            // of four fixed values instead of typing.
            ComboBox cmbFunctionArea = new ComboBox();
            //添加ComboBox的选项
            cmbFunctionArea.Items.AddRange(new object[] { 
                                                      "有" ,
                                                      "临床未确定",
                                                      "情况不明",
                                                      "无"
                                                      });

            cmbFunctionArea.Cursor = Cursors.Arrow;
            // DropDownList rules out free text, so a committed value is one of the listed items.
            // Dock Fill stretches the combo over the cell editor.
            cmbFunctionArea.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunctionArea.Dock = DockStyle.Fill;

            //添加ComboBox的SelectionChangeCommitted事件调用此方法时，表格控件的事件会被触发   
            cmbFunctionArea.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            // Entering this combo sets strControl to "dgDiagnosis3". Without it, the shared commit
            // handler would write into whichever table was named last.
            cmbFunctionArea.Enter += new EventHandler(cmbFunctionArea_Enter);

            //在自定义DataGridTextBox的中添加操作控件
            m_dtcOtherDiaResult.TextBox.Controls.Add(cmbFunctionArea);
            //初始化datatable
            //院内感油
            m_dtbInfectionDiagnosis = new DataTable("InfectionDiagnosis");
            // The infection-diagnosis table has the same three columns. Unlike the other two
            // tables, its diagnosis-text column gets no default, so that cell starts as DBNull on
            // new rows.
            m_dtbInfectionDiagnosis.Columns.Add("诊断内容");
            dcIDC = m_dtbInfectionDiagnosis.Columns.Add("ICD码");
            dcIDC.DefaultValue = "";
            dc = new DataColumn("入院病情");
            dc.DefaultValue = "";
            m_dtbInfectionDiagnosis.Columns.Add(dc);

            // The second other-diagnosis table copies the first one's three-column layout. It gets
            // its own grid, text-box handlers and condition combo.
            m_dtbOtherDiagnosisz = new DataTable("OtherDiagnosisz");
            dc = m_dtbOtherDiagnosisz.Columns.Add("诊断内容");
            dc.DefaultValue = "";
            dcIDC = m_dtbOtherDiagnosisz.Columns.Add("ICD码");
            dcIDC.DefaultValue = "";
            dc = new DataColumn("入院病情");
            dc.DefaultValue = "";
            m_dtbOtherDiagnosisz.Columns.Add(dc);

            //其他诊断绑定KeyDown事件
            m_dgtbOtherDiaz.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dgtbOtherDiaICDz.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);

            //其他诊断绑定双击事件
            m_dgtbOtherDiaz.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dgtbOtherDiaICDz.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);

            dgDiagnosis3zhongyi.DataSource = m_dtbOtherDiagnosisz;

            // This combo offers the same four choices and commits through the same handler. Its
            // Enter handler sets strControl to "dgDiagnosis3zhongyi", so the choice goes to
            // m_dtbOtherDiagnosisz.
            ComboBox cmbFunctionAreaz = new ComboBox();
            //添加ComboBox的选项
            cmbFunctionAreaz.Items.AddRange(new object[] { 
                                                      "有" ,
                                                      "临床未确定",
                                                      "情况不明",
                                                      "无"
                                                      });

            cmbFunctionAreaz.Cursor = Cursors.Arrow;
            cmbFunctionAreaz.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunctionAreaz.Dock = DockStyle.Fill;

            //添加ComboBox的SelectionChangeCommitted事件调用此方法时，表格控件的事件会被触发   
            cmbFunctionAreaz.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            cmbFunctionAreaz.Enter += new EventHandler(cmbFunctionAreaz_Enter);

            //在自定义DataGridTextBox的中添加操作控件
            m_dtcOtherDiaResultz.TextBox.Controls.Add(cmbFunctionAreaz);

            //初始化datatable
            //手术记录

            m_dtbOperationDetail = new DataTable("OperationDetail");

            // The operation table's first ten columns are, in order: code, date, level, name,
            // operator, first assistant, second assistant, incision healing grade, anesthesia mode
            // and anesthetist. The commit handler and m_mthLoadOperationInfo both write these by
            // position.
            dc = new DataColumn("手术及操作编码");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("手术及操作日期");
            // The type is set before the default, so the default text is converted to a DateTime.
            // New rows therefore default to the minute this method ran, not the moment the row is
            // added.
            dc.DataType = typeof(DateTime);
            dc.DefaultValue = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("手术级别");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("手术及操作名称");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("术者");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("Ⅰ助");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("Ⅱ助");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("切口愈合等级");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("麻醉方式");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            dc = new DataColumn("麻醉医师");
            dc.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dc);

            // Five ID columns without defaults fill indices 10 to 14, giving 15 columns in all.
            // This matches the object[15] rows added in m_mthLoadOperationInfo.
            m_dtbOperationDetail.Columns.Add("AnesthesiaModeID");
            m_dtbOperationDetail.Columns.Add("OperatorID");
            m_dtbOperationDetail.Columns.Add("Assistant1ID");
            m_dtbOperationDetail.Columns.Add("Assistant2ID");
            m_dtbOperationDetail.Columns.Add("AnesthetistID");

            dtgOperation.DataSource = m_dtbOperationDetail;

            //创建手术日期时间控件
            DateTimePicker dtpOperationDate = new DateTimePicker();
            // The picker fills the date column's editor the same way the combos fill theirs.
            dtpOperationDate.Dock = DockStyle.Fill;
            dtpOperationDate.Name = "dtpOperationDate";

            // TextChanged and CloseUp copy the picker's date into whatever cell is current.
            // GotFocus and MouseHover load the cell's date into the picker.
            dtpOperationDate.TextChanged += new EventHandler(dtp_OperationDateValueChanged);
            dtpOperationDate.CloseUp += new EventHandler(dtp_OperationDateValueChanged);
            dtpOperationDate.GotFocus += new EventHandler(dtp_OperationDateSync);
            dtpOperationDate.MouseHover += new EventHandler(dtp_OperationDateSync);
            // Placing the picker in m_dtcOperationDate's text box means its handlers act on
            // dtgOperation.CurrentCell, whichever column that is.
            m_dtcOperationDate.TextBox.Controls.Add(dtpOperationDate);

            // The level combo offers four fixed levels. While its cell is current, a commit writes
            // to column 2.
            ComboBox cmbOperationLevel = new ComboBox();

            //添加ComboBox的选项
            cmbOperationLevel.Items.AddRange(new object[] { 
                                                      "一级手术" ,
                                                      "二级手术",
                                                      "三级手术",
                                                      "四级手术"
                                                      });
            cmbOperationLevel.Cursor = Cursors.Arrow;
            cmbOperationLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOperationLevel.Dock = DockStyle.Fill;
            cmbOperationLevel.Name = "cmbOperationLevel";

            //添加ComboBox的SelectionChangeCommitted事件调用此方法时，表格控件的事件会被触发   
            cmbOperationLevel.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            // Entering sets strControl to "dtgOperation", exactly as the incision-grade combo
            // does. The commit handler then tells the two combos apart only by the current cell's
            // column number.
            cmbOperationLevel.Enter += new EventHandler(cmbOperationLevel_Enter);


            //在自定义DataGridTextBox的中添加操作控件
            m_dtcOperationLevel.TextBox.Controls.Add(cmbOperationLevel);

            // The incision combo lists twelve grade/healing combinations. A commit made while any
            // cell other than column 2 is current stores the value in column 7.
            ComboBox cmbCutLevel = new ComboBox();

            //添加ComboBox的选项
            cmbCutLevel.Items.AddRange(new object[] { 
                                                      "Ⅰ/甲" ,
                                                      "Ⅰ/乙",
                                                      "Ⅰ/丙",
                                                      "Ⅰ/其他",
                                                      "Ⅱ/甲" ,
                                                      "Ⅱ/乙",
                                                      "Ⅱ/丙",
                                                      "Ⅱ/其他",
                                                      "Ⅲ/甲" ,
                                                      "Ⅲ/乙",
                                                      "Ⅲ/丙",
                                                      "Ⅲ/其他"
                                                      });
            cmbCutLevel.Cursor = Cursors.Arrow;
            cmbCutLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCutLevel.Dock = DockStyle.Fill;
            cmbCutLevel.Name = "cmbLevel";

            //添加ComboBox的SelectionChangeCommitted事件调用此方法时，表格控件的事件会被触发   
            cmbCutLevel.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            cmbCutLevel.Enter += new EventHandler(cmbLevel_Enter);

            //在自定义DataGridTextBox的中添加操作控件
            m_dtcCutLevel.TextBox.Controls.Add(cmbCutLevel);


            // Only these seven free-text operation columns get the KeyDown handler. The date,
            // level and grade columns take their input through hosted controls.
            m_dtcOperationID.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcOperationName.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcAnaesthesiaMode.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcOperator.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcAssistant1.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcAssistant2.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcAnaesthetist.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);


            // The double-click handler is attached to all ten display columns, including those
            // holding hosted controls.
            m_dtcOperationID.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcOperationDate.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcOperationLevel.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcOperationName.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcOperator.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcAssistant2.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcAssistant1.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcCutLevel.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcAnaesthesiaMode.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dtcAnaesthetist.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);

            dtgOperation.DataSource = m_dtbOperationDetail;

            // The hashtable starts empty here. Nothing in this file fills it.
            m_hasAanaesthesiaMode = new System.Collections.Hashtable();
        }

        /// <summary>
        /// Writes the picker's date as "yyyy-MM-dd" into the current cell, returning early while
        /// dtp_OperationDateSync is pushing a value the other way. The date column turns the text
        /// back into a DateTime, so the time of day is lost. An afternoon operation time is stored
        /// as midnight of the same day.
        /// </summary>
        private void dtp_OperationDateValueChanged(object sender, EventArgs e)
        {
            if (m_blnOperationDateSyncing)
            {
                return;
            }
            dtgOperation[dtgOperation.CurrentCell] = ((DateTimePicker)sender).Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// This flag is true only while dtp_OperationDateSync assigns the picker's Value. Without
        /// it, the TextChanged raised by that assignment would write the date straight back into
        /// the cell.
        /// </summary>
        private bool m_blnOperationDateSyncing = false;

        /// <summary>
        /// Loads the current cell into the picker only when the cell holds a DateTime. DBNull or
        /// text leaves the picker as it is. Setting Value throws when the date is outside the
        /// picker's MinDate/MaxDate range; the finally block still clears the flag, so later edits
        /// are not blocked.
        /// </summary>
        private void dtp_OperationDateSync(object sender, EventArgs e)
        {
            object objValue = dtgOperation[dtgOperation.CurrentCell];
            if (objValue is DateTime)
            {
                m_blnOperationDateSyncing = true;
                try
                {
                    ((DateTimePicker)sender).Value = (DateTime)objValue;
                }
                finally
                {
                    m_blnOperationDateSyncing = false;
                }
            }
        }
        /// <summary>
        /// Each Enter handler stores a grid name that the commit handler compares against
        /// literally. The names must match the strings tested there.
        /// </summary>
        private void cmbFunctionAreaz_Enter(object sender, EventArgs e)
        {
            strControl = "dgDiagnosis3zhongyi";
        }
        /// <summary>
        /// The first diagnosis combo's name is "dgDiagnosis3", the grid bound to
        /// m_dtbOtherDiagnosis.
        /// </summary>
        private void cmbFunctionArea_Enter(object sender, EventArgs e)
        {
            strControl = "dgDiagnosis3";
        }
        /// <summary>
        /// 手术级别ComboBox输入时获取焦点事件
        /// </summary>
        private void cmbLevel_Enter(object sender, EventArgs e)
        {
            strControl = "dtgOperation";
        }
        /// <summary>
        /// Both operation combos store the same name, so column selection happens later by
        /// ColumnNumber.
        /// </summary>
        private void cmbOperationLevel_Enter(object sender, EventArgs e)
        {
            strControl = "dtgOperation";
        }
        /// <summary> 
        /// ComboBox事件：SelectionChangeCommitted
        /// </summary>
        private void cmbFunctionArea_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //onSelectionChangeCommitted事件调用的时候判断当前页面所需使用的DataTable，将相应DataTable赋值数据
            if (strControl == "dgDiagnosis3")
            {
                // If the table has at least as many rows as the current row index, the loop looks
                // for a row in Deleted or Detached state. On the first match, AcceptChanges
                // removes deleted rows so that table indices line up with grid rows again. It also
                // marks every Added or Modified row as Unchanged.
                int intRows = m_dtbOtherDiagnosis.Rows.Count;
                int intCurrentRowIndex = dgDiagnosis3.CurrentRowIndex;
                if (intRows >= intCurrentRowIndex)
                {
                    for (int i = 0; i < intRows; i++)
                    {
                        drCurrent1 = m_dtbOtherDiagnosis.Rows[i];
                        if (drCurrent1.RowState == DataRowState.Deleted || drCurrent1.RowState == DataRowState.Detached)
                        {
                            m_dtbOtherDiagnosis.AcceptChanges();
                            break;
                        }
                    }
                }
                // EndCurrentEdit pushes the grid's pending cell edit into the bound row before the
                // row count is compared. This includes a row the grid is still adding.
                dgDiagnosis3.BindingContext[dgDiagnosis3.DataSource, dgDiagnosis3.DataMember].EndCurrentEdit();
                // If the current row is still beyond the table's last row, it is the grid's
                // new-row line. A row is then built from the grid's first two cells plus the
                // chosen item and appended. Otherwise only column 2 of the existing row changes.
                // With 3 rows, index 3 appends and index 1 updates row 1.
                if (dgDiagnosis3.CurrentRowIndex >= m_dtbOtherDiagnosis.Rows.Count)
                {
                    DataRow drRow = m_dtbOtherDiagnosis.NewRow();
                    drRow[0] = dgDiagnosis3[dgDiagnosis3.CurrentRowIndex, 0].ToString();
                    drRow[1] = dgDiagnosis3[dgDiagnosis3.CurrentRowIndex, 1].ToString();
                    drRow[2] = ((ComboBox)sender).SelectedItem.ToString();
                    m_dtbOtherDiagnosis.Rows.Add(drRow);
                }
                else
                {
                    m_dtbOtherDiagnosis.Rows[dgDiagnosis3.CurrentRowIndex][2] = ((ComboBox)sender).SelectedItem.ToString();
                }
            }
            else if (strControl == "dgDiagnosis3zhongyi")
            {
                // The second diagnosis grid follows the same steps against m_dtbOtherDiagnosisz
                // and dgDiagnosis3zhongyi.
                if (m_dtbOtherDiagnosisz.Rows.Count >= dgDiagnosis3zhongyi.CurrentRowIndex)
                {
                    for (int i = 0; i < m_dtbOtherDiagnosisz.Rows.Count; i++)
                    {
                        drCurrent1 = m_dtbOtherDiagnosisz.Rows[i];
                        if (drCurrent1.RowState == DataRowState.Deleted || drCurrent1.RowState == DataRowState.Detached)
                        {
                            m_dtbOtherDiagnosisz.AcceptChanges();
                            break;
                        }
                    }
                }
                dgDiagnosis3zhongyi.BindingContext[dgDiagnosis3zhongyi.DataSource, dgDiagnosis3zhongyi.DataMember].EndCurrentEdit();
                // Here too, an index at or past the row count appends a row built from the grid,
                // and any other index updates column 2.
                if (dgDiagnosis3zhongyi.CurrentRowIndex >= m_dtbOtherDiagnosisz.Rows.Count)
                {
                    DataRow drRow = m_dtbOtherDiagnosisz.NewRow();
                    drRow[0] = dgDiagnosis3zhongyi[dgDiagnosis3zhongyi.CurrentRowIndex, 0].ToString();
                    drRow[1] = dgDiagnosis3zhongyi[dgDiagnosis3zhongyi.CurrentRowIndex, 1].ToString();
                    drRow[2] = ((ComboBox)sender).SelectedItem.ToString();
                    m_dtbOtherDiagnosisz.Rows.Add(drRow);
                }
                else
                {
                    m_dtbOtherDiagnosisz.Rows[dgDiagnosis3zhongyi.CurrentRowIndex][2] = ((ComboBox)sender).SelectedItem.ToString();
                }
            }

            else if (strControl == "dtgOperation")
            {
                // The operation grid follows the same cleanup and EndCurrentEdit steps as the
                // diagnosis branches before deciding between append and update.
                if (m_dtbOperationDetail.Rows.Count >= dtgOperation.CurrentRowIndex)
                {
                    for (int i = 0; i < m_dtbOperationDetail.Rows.Count; i++)
                    {
                        drCurrent1 = m_dtbOperationDetail.Rows[i];
                        if (drCurrent1.RowState == DataRowState.Deleted || drCurrent1.RowState == DataRowState.Detached)
                        {
                            m_dtbOperationDetail.AcceptChanges();
                            break;
                        }
                    }
                }
                dtgOperation.BindingContext[dtgOperation.DataSource, dtgOperation.DataMember].EndCurrentEdit();
                // The new row copies grid columns 0 to 9. The combo choice replaces column 2 when
                // the current cell is column 2, and column 7 otherwise. ID columns 10 to 14 stay
                // unset.
                if (dtgOperation.CurrentRowIndex >= m_dtbOperationDetail.Rows.Count)
                {
                    DataRow dr = m_dtbOperationDetail.NewRow();
                    dr[0] = dtgOperation[dtgOperation.CurrentRowIndex, 0].ToString();
                    dr[1] = dtgOperation[dtgOperation.CurrentRowIndex, 1].ToString();
                    dr[2] = dtgOperation.CurrentCell.ColumnNumber == 2 ? ((ComboBox)sender).SelectedItem.ToString() : dtgOperation[dtgOperation.CurrentRowIndex, 2].ToString();
                    dr[3] = dtgOperation[dtgOperation.CurrentRowIndex, 3].ToString();
                    dr[4] = dtgOperation[dtgOperation.CurrentRowIndex, 4].ToString();
                    dr[5] = dtgOperation[dtgOperation.CurrentRowIndex, 5].ToString();
                    dr[6] = dtgOperation[dtgOperation.CurrentRowIndex, 6].ToString();
                    dr[7] = dtgOperation.CurrentCell.ColumnNumber == 2 ? dtgOperation[dtgOperation.CurrentRowIndex, 7].ToString() : ((ComboBox)sender).SelectedItem.ToString();
                    dr[8] = dtgOperation[dtgOperation.CurrentRowIndex, 8].ToString();
                    dr[9] = dtgOperation[dtgOperation.CurrentRowIndex, 9].ToString();
                    m_dtbOperationDetail.Rows.Add(dr);
                }
                else
                {
                    // For an existing row, only one cell changes. Current column 2 receives the
                    // level, and any other current column sends the value to column 7.
                    if (dtgOperation.CurrentCell.ColumnNumber == 2)
                    {
                        m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][2] = ((ComboBox)sender).SelectedItem.ToString();
                    }
                    else
                    {
                        m_dtbOperationDetail.Rows[dtgOperation.CurrentRowIndex][7] = ((ComboBox)sender).SelectedItem.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Loading adds the template context menu when m_BlnNeedContextMenu is set. It then sets
        /// quick keys and group box tags and runs m_mthfrmLoad before focusing the diagnosis box.
        /// </summary>
        private void frmInHjalririaMainRecord_cydavan_Load(object sender, EventArgs e)
        {
            if (m_BlnNeedContextMenu)
            {
                m_mthAddRichTemplateInContainer(this);
            }

            m_mthSetQuickKeys(); //设置快捷方式
            //进入界面后自动将光标置入第一个输入框
            m_mthInitGroupBoxTagValue();
            m_mthfrmLoad();
            txtDiagnosis.Focus();

            // m_cboProvince is filled through m_mthGetDistrict with the code "0". Its first entry
            // is selected only when the list is not empty.
            m_mthGetDistrict("0", ref  m_cboProvince);
            if (m_cboProvince.GetItemsCount() != 0)
            {
                m_cboProvince.SelectedIndex = 0;
            }
            // Index -1 leaves these six sequence combos blank instead of showing their first item.
            m_cboMainSeqZYIn.SelectedIndex = -1;
            m_cboMainInStateseq.SelectedIndex = -1;
            m_cboMainSeqZYZZIn.SelectedIndex = -1;
            m_cboZYZBOutSeq.SelectedIndex = -1;
            m_cboZYZZOutSeq.SelectedIndex = -1;
            m_cboMainSeq.SelectedIndex = -1;
            m_mthAssociateComboBoxItemEvent(m_cboModeOfPayment);
        }
        /// <summary>
        /// 截取手术情况中的信息（手术基本信息、麻醉信息）展现到窗体
        /// </summary>
        private void m_mthLoadOperationInfo()
        {
            // Nothing is loaded without a patient session. Rows are added only when the lookup
            // returns above 0 and the array is not null.
            if (m_ObjCurrentEmrPatientSession != null)
            {
                clsOperationRecordDoctorShareDomain.stuBaseOperationValue[] p_objRes;
                long lngRes = m_objShareDomain.m_lngGetBaseOperationValueArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, out p_objRes);

                if (lngRes > 0 && p_objRes != null)
                {
                    for (int i = 0; i < p_objRes.Length; i++)
                    {
                        // Each record becomes one Added row. Code, level and the ID columns 10 and
                        // 14 are left empty, and the incision grade is set to "/". The begin-date
                        // string goes into the DateTime column, so the table must be able to parse
                        // it.
                        m_dtbOperationDetail.Rows.Add(new object[15] {
                            "",
                            p_objRes[i].m_strOperationBeginDate,
                            "",
                            p_objRes[i].m_strOperationName,
                            p_objRes[i].m_strOperationDoctorName,
                            p_objRes[i].m_strFirstAssistantName,
                            p_objRes[i].m_strSecondAssistantName,
                            "/",
                            p_objRes[i].m_strAnaesthesiaCategoryDosage,
                            p_objRes[i].m_strAnaesther,
                            "",
                            p_objRes[i].m_strOperationDoctorID,
                            p_objRes[i].m_strFirstAssistantID,
                            p_objRes[i].m_strSecondAssistantID,
                            ""
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Sets m_bolIfHasSave from the stored open date for the current registration. There is no
        /// session, the flag is false. If the lookup fails, the error is shown and the flag keeps
        /// its earlier value.
        /// </summary>
        private void m_mthCheckIfHasSave()
        {
            if (m_ObjCurrentEmrPatientSession == null)
            {
                m_bolIfHasSave = false;
                return;
            }
            m_strOpenDate = null;
            long lngRes = m_objDomain.m_lngGetOpenDateInfo(m_ObjCurrentEmrPatientSession.m_strRegisterId, out m_strOpenDate);
            if (lngRes < 1)
            {
                m_mthShowDBError();
                return;
            }

            // A null or empty open date means nothing is saved yet. Any other value means a saved
            // record exists and m_strOpenDate identifies it.
            if (m_strOpenDate == null || m_strOpenDate == "")
            {
                m_bolIfHasSave = false;
            }
            else
            {
                m_bolIfHasSave = true;
            }
        }

        /// <summary>
        /// check是否存在已保存的数据
        /// 是=》列表&表单=》更新
        /// 否=》表单=》插入
        /// * 列表：首页手术记录DataTable
        /// * 表单：病案首页（本页）所有控件
        /// </summary>
        private void m_mthDiaplayDetail()
        {
            // The saved/new decision depends on m_mthCheckIfHasSave having just set m_bolIfHasSave
            // and m_strOpenDate.
            m_mthCheckIfHasSave();
            long lngRes = 0;
            //存在
            if (m_bolIfHasSave == true)
            {
                //获取主表相关数据
                lngRes = m_objDomain.m_lngGetMainInfo(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out m_objCollection.m_objMain);
                // m_blSaved is set from whether main data came back, before lngRes is checked. A
                // failed read that still returned an object leaves it true.
                if (m_objCollection.m_objMain != null)
                {
                    m_blSaved = true;
                }
                else
                {
                    m_blSaved = false;
                }
                // Every read below uses the registration ID and open date. The first result below
                // 1 shows a DB error and leaves the method, so later parts stay unloaded and
                // m_mthAddFormStatusForClosingSave is not reached.
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }

                //获取正文相关数据
                lngRes = m_objDomain.m_lngGetContentInfo(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out m_objCollection.m_objContent);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }

                lngRes = m_objDomain.m_lngGetDiagnosisArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out m_objCollection.m_objDiagnosisArr);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }
                lngRes = m_objDomain.m_lngGetOperationArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out m_objCollection.m_objOperationArr);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }
                lngRes = m_objDomain.m_lngGetBabyArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out m_objCollection.m_objBabyArr);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }
                lngRes = m_objDomain.m_lngGetChemotherapyArr(m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out m_objCollection.m_objChemotherapyArr);
                if (lngRes < 1)
                {
                    m_mthShowDBError();
                    return;
                }
                // m_bolIfChange is cleared while saved data is written into controls and set again
                // afterwards. Baby and chemotherapy arrays are stored in m_objCollection but are
                // not passed to a setter here.
                m_bolIfChange = false;
                m_mthSetMainInfo(m_objCollection.m_objMain, m_objCollection.m_objContent);
                m_mthSetDiagnosisInfo(m_objCollection.m_objDiagnosisArr);
                m_mthSetOperationInfo(m_objCollection.m_objOperationArr);
                m_bolIfChange = true;

                // For a saved record, charge info is loaded only when m_intISHANDIN is not 1. A
                // new record always loads it.
                if (m_objCollection.m_objMain.m_intISHANDIN != 1)
                {
                    m_mthLoadChargeInfo();
                }

                // The form title and m_EnmFormEditStatus are both set to EditOrNew for a record
                // that already exists.
                frmHRPBaseForm.m_mthChangeFormText(this, clsEmrPublicMethod.enmFormEditStatus.EditOrNew);
                m_EnmFormEditStatus = clsEmrPublicMethod.enmFormEditStatus.EditOrNew;
            }
            //不存在
            else
            {
                //加载住院手术记录中的基本情况
                m_mthLoadOperationInfo();

                //带出医师诊断
                System.Reflection.Assembly dllnew = System.Reflection.Assembly.LoadFrom(Application.StartupPath + @"\Emr.Doctor.Intohjalriria.Gui.dll");
                // The type is created by name from an assembly loaded from the startup folder and
                // called through dynamic. A wrong name returns null and a wrong signature fails at
                // run time. Only the second out value, strValue, is used.
                dynamic objdll = dllnew.CreateInstance("jalmeDor.Emr.Doctor.Intohjalriria.Gui.clsOutHjalririaDomain");
                string diagnoseContent = "";
                string strValue = "";
                long searchresult1 = objdll.m_lngGetDisnoseContent(m_ObjCurrentEmrPatientSession.m_strRegisterId, out diagnoseContent, out strValue);
                if (searchresult1 > 0)
                {
                    // The text is split on "\n". The first line becomes the main diagnosis, and
                    // each later line becomes an other-diagnosis row with ICD DBNull and an empty
                    // condition. "A\nB\nC" gives main "A" plus rows B and C, and a trailing
                    // newline adds an empty row.
                    string[] strSplitValue = { "\n" };
                    string[] strcontent = null;
                    strcontent = strValue.Split(strSplitValue, StringSplitOptions.None);
                    if (strcontent != null && strcontent.Length > 0)
                    {
                        txtMainDiagnosis.Text = strcontent[0];
                        if (strcontent.Length > 1)
                        {
                            object[] obj = null;
                            for (int i = 1; i < strcontent.Length; i++)
                            {
                                obj = new object[3] { strcontent[i], DBNull.Value, string.Empty };
                                // The table has no primary key, so each LoadDataRow call appends.
                                // Passing true marks these rows Unchanged rather than Added.
                                m_dtbOtherDiagnosis.LoadDataRow(obj, true);
                            }
                        }
                    }
                }
                //获取个人负担相关数据
                m_mthLoadChargeInfo();

                //设置病案首页默认值
                m_mthSetDefaultValue(m_ObjCurrentEmrPatient);

                // A new record sets the title and m_EnmFormEditStatus to New.
                frmHRPBaseForm.m_mthChangeFormText(this, clsEmrPublicMethod.enmFormEditStatus.New);
                m_EnmFormEditStatus = clsEmrPublicMethod.enmFormEditStatus.New;
            }
            // Both branches reach this call only when no database read failed earlier.
            m_mthAddFormStatusForClosingSave();//记录编辑状态
        }
        /// <summary>
        /// 设置病案首页默认值（诊治情况）
        /// </summary> 
        private void m_mthSetDefaultValue(clsEmrPatient_VO p_objPatient)
        {
            DateTime dt = p_objPatient.m_dtmHISInDate;
            dt.ToString("yyyy-MM-dd HH:mm:ss");

            clsInPatientCaseHisoryDefaultDomain domain = new clsInPatientCaseHisoryDefaultDomain();
            clsInPatientCaseHisoryDefaultValue[] valueArr = null;
            //绑定初步诊断
            if (p_objPatient != null)
            {
                // The primary diagnosis is taken from the first default record returned for the
                // patient's registration ID. An empty result leaves txtDiagnosis unchanged.
                valueArr = domain.lngGetAllInPatientCaseHisoryDefault(p_objPatient.m_strREGISTERID_CHR);
                if (valueArr != null && valueArr.Length > 0)
                {
                    txtDiagnosis.Text = valueArr[0].m_strPrimaryDiagnose;
                }
            }
            //绑定药物过敏
            clsPatientAllergicInfo[] p_arr_objPatientAllergicInfo;
            // The allergy lookup uses m_ObjCurrentEmrPatient, not the p_objPatient argument.
            m_objDomain.m_lngGetAllergicInfo(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out p_arr_objPatientAllergicInfo);
            if (p_arr_objPatientAllergicInfo != null && p_arr_objPatientAllergicInfo.Length > 0)
            {
                // Every allergic drug name is followed by a space, so names "X" and "Y" give "X Y
                // ". The capacity 2 is only a starting size. Any allergy checks Yes; none checks
                // No.
                StringBuilder strAllergM = new StringBuilder(2);
                for (int i = 0; i < p_arr_objPatientAllergicInfo.Length; i++)
                {
                    strAllergM.Append(p_arr_objPatientAllergicInfo[i].m_strMedicinestdName);
                    strAllergM.Append(" ");
                }
                txtSensitive.Text = strAllergM.ToString();
                m_rdbYes.Checked = true;
                m_rdbNo.Checked = false;
            }
            else
            {
                m_rdbNo.Checked = true;
                m_rdbYes.Checked = false;
            }
            // Province, city and county defaults are set through Text, not SelectedIndex. Later
            // district lookups driven by these combos do not appear in this method.
            m_cboProvince.Text = "重庆市";
            m_cboCity.Text ="县" ;
            m_cboCounty.Text = "石柱土家族";

        }
    }
}
