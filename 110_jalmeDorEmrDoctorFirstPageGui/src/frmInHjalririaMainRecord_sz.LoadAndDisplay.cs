/*
 * This partial form class prepares the data tables behind the diagnosis and operation grids, and
 * loads a patient's front-page record into the form. m_mthInitDataTable builds the tables, binds
 * them to the grids and places combo boxes and a date picker inside grid cells. The combos share
 * one commit handler, and each Enter handler sets strControl first so the handler knows which grid
 * to update. m_mthDiaplayDetail checks for a saved record with m_mthCheckIfHasSave. If one exists,
 * it loads the record read-only; if not, it pre-fills an editable form from operation, diagnosis,
 * nursing, allergy and default data.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using System.Collections.Generic;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        #region 初始化函数

        //初始化DataTable
        private void m_mthInitDataTable()
        {
            // Other-diagnosis table bound to dgDiagnosis3: column 0 diagnosis text, 1 ICD code, 2
            // admission condition, each defaulting to an empty string so new rows never start as
            // DBNull.
            m_dtbOtherDiagnosis = new DataTable("OtherDiagnosis");
            DataColumn dc1 = m_dtbOtherDiagnosis.Columns.Add("诊断内容");
            dc1.DefaultValue = "";
            DataColumn dc2 = m_dtbOtherDiagnosis.Columns.Add("ICD码");
            dc2.DefaultValue = "";
            DataColumn dc3 = new DataColumn("入院病情");
            dc3.DefaultValue = "";
            m_dtbOtherDiagnosis.Columns.Add(dc3);
            // Key and double-click handlers go on the text boxes that the grid columns host,
            // because those text boxes, not the grid itself, receive the typing during an edit.
            m_dgtbOtherDia.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dgtbOtherDiaICD.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dgtbOtherDia.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            m_dgtbOtherDiaICD.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            dgDiagnosis3.DataSource = m_dtbOtherDiagnosis;

            // The admission-condition drop-down is placed inside the condition column's text box.
            // DropDownList style limits the value to the four listed items, and the shared commit
            // handler writes the chosen item into column 2 of the current row.
            ComboBox cbxtmp = new ComboBox();
            cbxtmp.Items.AddRange(new object[] { "有", "临床未确定", "情况不明", "无" });
            cbxtmp.Cursor = System.Windows.Forms.Cursors.Arrow;
            cbxtmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxtmp.Dock = System.Windows.Forms.DockStyle.Fill;
            cbxtmp.Name = "cmbFunctionArea";
            cbxtmp.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            cbxtmp.Enter += new EventHandler(cmbFunctionArea_Enter);
            m_dtcOtherDiaResult.TextBox.Controls.Add(cbxtmp);

            // Infection-diagnosis table with the same three columns. Unlike the other-diagnosis
            // table, the diagnosis column has no default, so new rows hold DBNull there.
            m_dtbInfectionDiagnosis = new DataTable("InfectionDiagnosis");
            m_dtbInfectionDiagnosis.Columns.Add("诊断内容");
            DataColumn colInfectionICD = m_dtbInfectionDiagnosis.Columns.Add("ICD码");
            colInfectionICD.DefaultValue = "";
            DataColumn colInfection = new DataColumn("入院病情");
            colInfection.DefaultValue = "";
            m_dtbInfectionDiagnosis.Columns.Add(colInfection);

            // Operation table layout: 0 code, 1 date, 2 surgery level, 3 name, 4 surgeon, 5 first
            // assistant, 6 second assistant, 7 incision healing grade, 8 anaesthesia mode, 9
            // anaesthetist. Columns 10 to 14 hold the IDs that match the named people and mode.
            // m_mthLoadOperationInfo and the commit handler address these columns by index, so
            // their order must not change.
            m_dtbOperationDetail = new DataTable("OperationDetail");
            DataColumn dcOperationID = new DataColumn("手术及操作编码");
            dcOperationID.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(dcOperationID);

            DataColumn dc = new DataColumn("手术及操作日期");
            dc.DataType = typeof(DateTime);
            // DateTime.Now is read once, when the table is built, so every new row gets this same
            // initialisation time as its default, not the time the row was added.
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

            // The ID columns have no default value, so a row added without them holds DBNull
            // there.
            m_dtbOperationDetail.Columns.Add("AnesthesiaModeID");
            m_dtbOperationDetail.Columns.Add("OperatorID");
            m_dtbOperationDetail.Columns.Add("Assistant1ID");
            m_dtbOperationDetail.Columns.Add("Assistant2ID");
            m_dtbOperationDetail.Columns.Add("AnesthetistID");
            dtgOperation.DataSource = m_dtbOperationDetail;

            // The picker is hosted inside the date cell's text box. TextChanged and CloseUp copy
            // its value into whichever grid cell is current; GotFocus and MouseHover load the
            // cell's date into the picker.
            DateTimePicker dtp = new DateTimePicker();
            dtp.Dock = System.Windows.Forms.DockStyle.Fill;
            dtp.Name = "dtpOperationDate";
            dtp.TextChanged += new EventHandler(dtp_OperationDateValueChanged);
            dtp.CloseUp += new EventHandler(dtp_OperationDateValueChanged);
            dtp.GotFocus += new EventHandler(dtp_OperationDateSync);
            dtp.MouseHover += new EventHandler(dtp_OperationDateSync);
            m_dtcOperationDate.TextBox.Controls.Add(dtp);

            // Surgery-level drop-down placed in column 2's text box. Its Enter handler sets
            // strControl to "dtgOperation" so the shared commit handler updates the operation
            // table.
            ComboBox cmbLevel = new ComboBox();
            cmbLevel.Items.AddRange(new object[] { "一级手术", "二级手术", "三级手术", "四级手术" });
            cmbLevel.Cursor = System.Windows.Forms.Cursors.Arrow;
            cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbLevel.Name = "cmbOperationLevel";
            cmbLevel.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            cmbLevel.Enter += new EventHandler(cmbOperationLevel_Enter);
            m_dtcOperationLevel.TextBox.Controls.Add(cmbLevel);

            // Incision-healing-grade drop-down for column 7, with items that pair a grade with a
            // result. It shares the commit handler, which sends any column other than 2 to column
            // 7.
            ComboBox cmbLevel1 = new ComboBox();
            cmbLevel1.Items.AddRange(new object[] { "Ⅰ/甲", "Ⅰ/乙", "Ⅰ/丙", "Ⅰ/其他", "Ⅱ/甲", "Ⅱ/乙", "Ⅱ/丙", "Ⅱ/其他", "Ⅲ/甲", "Ⅲ/乙", "Ⅲ/丙", "Ⅲ/其他" });
            cmbLevel1.Cursor = System.Windows.Forms.Cursors.Arrow;
            cmbLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbLevel1.Name = "cmbLevel";
            cmbLevel1.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            cmbLevel1.Enter += new EventHandler(cmbLevel_Enter);
            m_dtcCutLevel.TextBox.Controls.Add(cmbLevel1);

            // Typing keys in the free-text operation columns go to m_mthEvent_KeyDown. The date,
            // level and healing-grade columns are left out because their hosted controls take the
            // input.
            m_dtcOperationID.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcOperationName.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcAnaesthesiaMode.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcOperator.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcAssistant1.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcAssistant2.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);
            m_dtcAnaesthetist.TextBox.KeyDown += new KeyEventHandler(m_mthEvent_KeyDown);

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
            // A new, empty Hashtable on every call, so anything stored from an earlier
            // initialisation is dropped.
            m_hasAanaesthesiaMode = new Hashtable();
        }
        #endregion

        //手术时间点击事件
        private void dtp_OperationDateValueChanged(object sender, EventArgs e)
        {
            // When dtp_OperationDateSync is loading a cell's value into the picker, any change
            // event raised during that load is ignored. Without this check, the value would be
            // written straight back into the cell.
            if (m_blnOperationDateSyncing)
            {
                return;
            }
            // Only the date part is written, e.g. a picker value of 2:30 pm on the 5th becomes
            // "yyyy-MM-dd" text with no time. The target is whatever cell is current in
            // dtgOperation.
            this.dtgOperation[this.dtgOperation.CurrentCell] = ((DateTimePicker)sender).Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// True only inside the try block of dtp_OperationDateSync. It lets the value-changed
        /// handler tell a programmatic load apart from a user's pick.
        /// </summary>
        private bool m_blnOperationDateSyncing = false;

        //手术时间载入当前单元格
        private void dtp_OperationDateSync(object sender, EventArgs e)
        {
            // Only a real DateTime in the cell is copied into the picker. DBNull or any other
            // value leaves the picker showing its previous date.
            object objValue = this.dtgOperation[this.dtgOperation.CurrentCell];
            if (objValue is DateTime)
            {
                m_blnOperationDateSyncing = true;
                try
                {
                    ((DateTimePicker)sender).Value = (DateTime)objValue;
                }
                finally
                {
                    // The flag is reset in finally, so an exception from the Value setter, such as
                    // a date outside the picker's range, cannot leave later user picks ignored.
                    m_blnOperationDateSyncing = false;
                }
            }
        }

        //诊断区点击事件
        private void cmbFunctionArea_Enter(object sender, EventArgs e)
        {
            // strControl is the only thing that tells the shared commit handler which grid and
            // table a combo belongs to, so it must be set on Enter, before any selection is
            // committed.
            this.strControl = "dgDiagnosis3";
        }

        //手术切口愈合等级
        private void cmbLevel_Enter(object sender, EventArgs e)
        {
            // The healing-grade and surgery-level combos both route to the operation grid. The
            // commit handler then tells them apart by the current column number.
            this.strControl = "dtgOperation";
        }

        //手术级别
        private void cmbOperationLevel_Enter(object sender, EventArgs e)
        {
            this.strControl = "dtgOperation";
        }

        //诊断区下拉选项事件
        private void cmbFunctionArea_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Writes the committed combo item into the bound table. If the grid's current row is
            // past the last table row (the new-row line), a new DataRow is built from the grid
            // cells and added. Otherwise the existing row at that index is updated in place.
            if (strControl == "dgDiagnosis3")
            {
                int currentCount = this.m_dtbOtherDiagnosis.Rows.Count;
                int rowIndex = this.dgDiagnosis3.CurrentRowIndex;
                // If any row in the table is marked Deleted, AcceptChanges removes it so table row
                // indices line up with grid row indices again. AcceptChanges also resets every
                // remaining row's state to Unchanged.
                if (currentCount >= dgDiagnosis3.CurrentRowIndex)
                {
                    for (int xx = 0; xx < currentCount; xx++)
                    {
                        drCurrent1 = this.m_dtbOtherDiagnosis.Rows[xx];
                        if (drCurrent1.RowState == DataRowState.Deleted || drCurrent1.RowState == DataRowState.Detached)
                        {
                            this.m_dtbOtherDiagnosis.AcceptChanges();
                            break;
                        }
                    }
                }
                // EndCurrentEdit commits any edit still pending in the grid, so the row count
                // compared next already includes it.
                this.dgDiagnosis3.BindingContext[this.dgDiagnosis3.DataSource, this.dgDiagnosis3.DataMember].EndCurrentEdit();
                // Example: with 2 rows in the table and the cursor on grid row 2 (the new-row
                // line), 2 >= 2 and a new row is added. The first two cells come from the grid and
                // column 2 comes from the combo.
                if (this.dgDiagnosis3.CurrentRowIndex >= this.m_dtbOtherDiagnosis.Rows.Count)
                {
                    DataRow drCurrent = this.m_dtbOtherDiagnosis.NewRow();
                    drCurrent[0] = this.dgDiagnosis3[this.dgDiagnosis3.CurrentRowIndex, 0].ToString();
                    drCurrent[1] = this.dgDiagnosis3[this.dgDiagnosis3.CurrentRowIndex, 1].ToString();
                    drCurrent[2] = ((ComboBox)sender).SelectedItem.ToString();
                    this.m_dtbOtherDiagnosis.Rows.Add(drCurrent);
                }
                else
                {
                    this.m_dtbOtherDiagnosis.Rows[this.dgDiagnosis3.CurrentRowIndex][2] = ((ComboBox)sender).SelectedItem.ToString();
                }

            }
            else if (strControl == "dtgOperation")
            {
                // Same deleted-row cleanup as the diagnosis branch, applied to the operation
                // table.
                if (this.m_dtbOperationDetail.Rows.Count >= dtgOperation.CurrentRowIndex)
                {
                    for (int xx = 0; xx < this.m_dtbOperationDetail.Rows.Count; xx++)
                    {
                        drCurrent1 = this.m_dtbOperationDetail.Rows[xx];
                        if (drCurrent1.RowState == DataRowState.Deleted || drCurrent1.RowState == DataRowState.Detached)
                        {
                            this.m_dtbOperationDetail.AcceptChanges();
                            break;
                        }
                    }
                }
                this.dtgOperation.BindingContext[this.dtgOperation.DataSource, this.dtgOperation.DataMember].EndCurrentEdit();
                if (this.dtgOperation.CurrentRowIndex >= this.m_dtbOperationDetail.Rows.Count)
                {
                    DataRow drCurrent = this.m_dtbOperationDetail.NewRow();
                    drCurrent[0] = this.dtgOperation[this.dtgOperation.CurrentRowIndex, 0].ToString();
                    drCurrent[1] = this.dtgOperation[this.dtgOperation.CurrentRowIndex, 1].ToString();
                    // Column 2 takes the combo value only when the level combo's column is
                    // current. Otherwise it keeps whatever the grid cell shows.
                    drCurrent[2] = this.dtgOperation.CurrentCell.ColumnNumber == 2 ? ((ComboBox)sender).SelectedItem.ToString() : this.dtgOperation[this.dtgOperation.CurrentRowIndex, 2].ToString();
                    drCurrent[3] = this.dtgOperation[this.dtgOperation.CurrentRowIndex, 3].ToString();
                    drCurrent[4] = this.dtgOperation[this.dtgOperation.CurrentRowIndex, 4].ToString();
                    drCurrent[5] = this.dtgOperation[this.dtgOperation.CurrentRowIndex, 5].ToString();
                    drCurrent[6] = this.dtgOperation[this.dtgOperation.CurrentRowIndex, 6].ToString();
                    // The reverse test: any current column other than 2 puts the combo value into
                    // column 7. Columns 10 to 14 (the IDs) are not set and stay DBNull.
                    drCurrent[7] = this.dtgOperation.CurrentCell.ColumnNumber != 2 ? ((ComboBox)sender).SelectedItem.ToString() : this.dtgOperation[this.dtgOperation.CurrentRowIndex, 7].ToString();
                    drCurrent[8] = this.dtgOperation[this.dtgOperation.CurrentRowIndex, 8].ToString();
                    drCurrent[9] = this.dtgOperation[this.dtgOperation.CurrentRowIndex, 9].ToString();
                    this.m_dtbOperationDetail.Rows.Add(drCurrent);
                }
                else
                {
                    // For an existing row, the current column decides the target: column 2 gets
                    // the surgery level, and any other column writes to column 7, the healing
                    // grade.
                    if (this.dtgOperation.CurrentCell.ColumnNumber==2)
                    {
                        this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][2] = ((ComboBox)sender).SelectedItem.ToString();
                    }
                    else
                    {
                        this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][7] = ((ComboBox)sender).SelectedItem.ToString();
                    }
                }
            }
        }
        //窗体加载
        private void frmInHjalririaMainRecord_sz_Load(object sender, EventArgs e)
        {
            // The rich-text template context menu is added only when m_BlnNeedContextMenu is set.
            // The remaining setup runs on every load.
            if (m_BlnNeedContextMenu)
            {
                m_mthAddRichTemplateInContainer(this);
            }
            m_mthSetQuickKeys();
            m_mthInitGroupBoxTagValue();//初始化分组控件
            this.m_mthfrmLoad();
            //光标自动定位在诊断区
            this.txtDiagnosis.Focus();
            // Fills the province combo by calling m_mthGetDistrict with "0". The first entry is
            // selected only if the list is not empty.
            m_mthGetDistrict("0", ref m_cboProvince);
            if (this.m_cboProvince.GetItemsCount() != 0)
            {
                this.m_cboProvince.SelectedIndex = 0;
            }
            // Index 0 is set with no count check, so m_cboMainInStateseq must already contain
            // items at this point.
            this.m_cboMainInStateseq.SelectedIndex = 0;
            this.m_mthAssociateComboBoxItemEvent(this.m_cboModeOfPayment);
            // Focus is set again after the combo boxes are filled, so the cursor ends up in the
            // diagnosis box.
            this.txtDiagnosis.Focus();
        }
        #region 保存
        #region 数据库存取操作
        //读取当前病人的病案首页基本信息
        private void m_mthLoadOperationInfo()
        {
            if (this.m_ObjCurrentEmrPatientSession != null)
            {
                #region 手术及操作情况
                clsOperationRecordDoctorShareDomain.stuBaseOperationValue[] stuOperation;
                // Reads the operation records for the current registration. A result of 0 or less,
                // or a null array, adds no rows.
                long m_lngrtn = m_objShareDomain.m_lngGetBaseOperationValueArr(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, out stuOperation);
                if (m_lngrtn > 0 && stuOperation != null)
                {
                    for (int s = 0; s < stuOperation.Length; s++)
                    {
                        // Maps each operation record onto the fifteen columns. Code, level, and
                        // the anaesthesia-mode and anaesthetist IDs are empty; healing grade is
                        // "/"; columns 11 to 13 take the surgeon and assistant IDs. Rows are added
                        // to whatever the table already holds.
                        object[] objOperation ={
                                              "",
                                              stuOperation[s].m_strOperationBeginDate,
                                              "",
                                              stuOperation[s].m_strOperationName,
                                              stuOperation[s].m_strOperationDoctorName,
                                              stuOperation[s].m_strFirstAssistantName,
                                              stuOperation[s].m_strSecondAssistantName,
                                              "/",
                                              stuOperation[s].m_strAnaesthesiaCategoryDosage,
                                              stuOperation[s].m_strAnaesther,
                                              "",
                                              stuOperation[s].m_strOperationDoctorID,
                                              stuOperation[s].m_strFirstAssistantID,
                                              stuOperation[s].m_strSecondAssistantID,
                                              ""
                                          };
                        m_dtbOperationDetail.Rows.Add(objOperation);
                    }
                }
                #endregion
            }
        }

        //检查是有保存有表格记录
        private void m_mthCheckIfHasSave()
        {
            // With no patient session there is no saved record to look for, so the flag is cleared
            // and no query runs.
            if (this.m_ObjCurrentEmrPatientSession == null)
            {
                this.m_bolIfHasSave = false;
                return;
            }
            // m_strOpenDate is cleared before the query, so a value from an earlier patient cannot
            // be mistaken for this one's.
            this.m_strOpenDate = null;
            long m_lngRes = this.m_objDomain.m_lngGetOpenDateInfo(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, out this.m_strOpenDate);
            // On a failed query only an error is shown. m_bolIfHasSave keeps its earlier value.
            if (m_lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }
            // A null or empty open date means nothing is saved. A non-empty one is the key used by
            // every later load in m_mthDiaplayDetail.
            if (this.m_strOpenDate == null || this.m_strOpenDate == "")
            {
                this.m_bolIfHasSave = false;
                return;
            }
            this.m_bolIfHasSave = true;
        }

        //调入明细记录
        private void m_mthDiaplayDetail()
        {
            // m_mthCheckIfHasSave sets m_bolIfHasSave and m_strOpenDate, and the choice of branch
            // below depends on them.
            this.m_mthCheckIfHasSave();
            long m_lngRes = 0;
            if (this.m_bolIfHasSave)
            {
                m_lngRes = this.m_objDomain.m_lngGetMainInfo(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out this.m_objCollection.m_objMain);
                // m_blSaved follows only whether a main record came back, and is set before the
                // result code is checked.
                if (this.m_objCollection.m_objMain != null)
                {
                    this.m_blSaved = true;
                }
                else
                {
                    this.m_blSaved = false;
                }
                // Each of the six reads (main, content, diagnoses, operations, babies,
                // chemotherapy) stops the whole load on failure. Later parts stay as they were,
                // and m_mthAddFormStatusForClosingSave at the end is skipped.
                if (m_lngRes < 1)
                {
                    this.m_mthShowDBError();
                    return;
                }

                m_lngRes = this.m_objDomain.m_lngGetContentInfo(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out this.m_objCollection.m_objContent);
                if (m_lngRes < 1)
                {
                    this.m_mthShowDBError();
                    return;
                }

                m_lngRes = this.m_objDomain.m_lngGetDiagnosisArr(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out this.m_objCollection.m_objDiagnosisArr);
                if (m_lngRes < 1)
                { this.m_mthShowDBError(); return; }

                m_lngRes = this.m_objDomain.m_lngGetOperationArr(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out this.m_objCollection.m_objOperationArr);
                if (m_lngRes < 1)
                { this.m_mthShowDBError(); return; }

                m_lngRes = this.m_objDomain.m_lngGetBabyArr(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out this.m_objCollection.m_objBabyArr);
                if (m_lngRes < 1)
                { this.m_mthShowDBError(); return; }

                m_lngRes = this.m_objDomain.m_lngGetChemotherapyArr(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, m_strOpenDate, out this.m_objCollection.m_objChemotherapyArr);
                if (m_lngRes < 1)
                { this.m_mthShowDBError(); return; }
                // m_bolIfChange is off while the three m_mthSet* calls fill the controls and on
                // again afterwards. m_mthLoadChargeInfo therefore runs with it on.
                this.m_bolIfChange = false;
                this.m_mthSetMainInfo(this.m_objCollection.m_objMain, this.m_objCollection.m_objContent);
                this.m_mthSetDiagnosisInfo(this.m_objCollection.m_objDiagnosisArr);
                this.m_mthSetOperationInfo(this.m_objCollection.m_objOperationArr);
                this.m_bolIfChange = true;
                this.m_mthLoadChargeInfo();
                // A saved record opens in the not-editable state, and the form text is updated to
                // match.
                m_mthChangeFormText(this, jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.enmFormEditStatus.不可编辑);
                this.m_EnmFormEditStatus = jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.enmFormEditStatus.不可编辑;
            }
            else
            {
                // No saved record, so the form is pre-filled from operation records, the admission
                // diagnosis, nursing data and defaults. The result opens in the editable state.
                this.m_mthLoadOperationInfo();
                //主诊断
                Assembly objAssembly = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + @"\Emr.Doctor.Intohjalriria.Gui.dll");
                // CreateInstance returns null if the type name is not found in the assembly. The
                // dynamic call below is then made on null and throws at run time.
                dynamic objOutHosp = objAssembly.CreateInstance("jalmeDor.Emr.Doctor.Intohjalriria.Gui.clsOutHjalririaDomain");
                string pstrDiseaseCode = "";
                string strDiagnosisName = "";
                long m_l_lngRes = objOutHosp.m_lngGetDisnoseContent(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, out pstrDiseaseCode,out strDiagnosisName);
                if (m_l_lngRes > 0)
                {
                    // The diagnosis text is split on newlines. Example: "A\nB\nC" puts A in
                    // txtMainDiagnosis and adds B and C as other-diagnosis rows. An empty string
                    // yields one empty element, giving an empty main diagnosis and no rows.
                    String[] spliter = { "\n" };
                    String[] strOperations = null; strOperations= strDiagnosisName.Split(spliter, System.StringSplitOptions.None);
                    if (strOperations != null && strOperations.Length > 0)
                    {
                        this.txtMainDiagnosis.Text = strOperations[0];
                        if (strOperations.Length > 1)
                        {
                            object[] objDiagnosis = null;
                            for (int s = 1; s < strOperations.Length; ++s)
                            {
                                objDiagnosis = new object[] { strOperations[s], System.DBNull.Value, string.Empty };
                                // With no primary key on the table, LoadDataRow adds a new row and
                                // accepts it, so the row starts as Unchanged. ICD is DBNull and
                                // admission condition is empty.
                                m_dtbOtherDiagnosis.LoadDataRow(objDiagnosis, true);
                            }
                        }
                    }
                }
                #region 取护理级别的数据
                // Nursing-level data goes into m_objCollection.m_objContent. A failure here stops
                // the load before charges, defaults and the edit status are applied.
                m_lngRes = this.m_objDomain.m_lngGetNurseInfo(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, out this.m_objCollection.m_objContent);
                if (m_lngRes < 1)
                { this.m_mthShowDBError(); return; }
                if (m_lngRes > 0 && this.m_objCollection.m_objContent != null)
                {
                    this.txtTOPLevel.Text = this.m_objCollection.m_objContent.m_strTOPLevel;
                    this.txtNurseLevelI.Text = this.m_objCollection.m_objContent.m_strNurseLevelI;
                    this.txtNurseLevelII.Text = this.m_objCollection.m_objContent.m_strNurseLevelII;
                    this.txtNurseLevelIII.Text = this.m_objCollection.m_objContent.m_strNurseLevelIII;
                    this.txtICU.Text = this.m_objCollection.m_objContent.m_strICU;
                }
                #endregion

                // The charge info, default values and editable status are applied only after every
                // earlier read in this branch has succeeded.
                this.m_mthLoadChargeInfo();
                m_mthSetDefaultValue(this.m_ObjCurrentEmrPatient);
                m_mthChangeFormText(this, jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.enmFormEditStatus.可编辑);
                this.m_EnmFormEditStatus = jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.enmFormEditStatus.可编辑;
            }
            // Reached only when no read failed. Each early return above skips this registration.
            this.m_mthAddFormStatusForClosingSave();
        }

        private void m_mthSetDefaultValue(clsEmrPatient_VO p_objPatient)
        {
            // The patient is cast to clsEmrInBedPatient_VO to read the HIS admission time, and
            // this happens before the null check that follows.
            string time = ((clsEmrInBedPatient_VO)p_objPatient).m_dtmHISInDate.ToString("yyyy-MM-dd HH:mm:ss");
            clsInPatientCaseHisoryDefaultDomain objInPatientDomain = new clsInPatientCaseHisoryDefaultDomain();
            clsInPatientCaseHisoryDefaultValue[] arrDefaultValue = null;
            if (p_objPatient != null)
            {
                // Only the first default record's primary diagnosis is used, and it goes into
                // txtDiagnosis.
                arrDefaultValue = objInPatientDomain.lngGetAllInPatientCaseHisoryDefault(p_objPatient.m_strREGISTERID_CHR);
                if (arrDefaultValue != null && arrDefaultValue.Length > 0)
                {
                    this.txtDiagnosis.Text = arrDefaultValue[0].m_strPrimaryDiagnose;
                }
            }
            clsPatientAllergicInfo[] objAllersValues = null;
            // Allergies are looked up by m_ObjCurrentEmrPatient, not by the p_objPatient argument.
            this.m_objDomain.m_lngGetAllergicInfo(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out objAllersValues);
            if (objAllersValues != null && objAllersValues.Length > 0)
            {
                // The 2 is only the starting capacity, and the builder grows as needed. Each drug
                // name is followed by a space, so "X" and "Y" become "X Y ".
                StringBuilder sbCurrentAllersHistory = new StringBuilder(2);
                for (int i = 0; i < objAllersValues.Length; i++)
                {
                    sbCurrentAllersHistory.Append(objAllersValues[i].m_strMedicinestdName);
                    sbCurrentAllersHistory.Append(" ");                  
                }
                this.txtSensitive.Text = sbCurrentAllersHistory.ToString();
                m_rdbYes.Checked = true;
                m_rdbNo.Checked = false;
                // If the only text is "-", the answer is set to No even though a record came back.
                // Any other non-empty list sets Yes.
                if (this.txtSensitive.Text.Trim() == "-")
                {
                    m_rdbNo.Checked = true;
                    m_rdbYes.Checked = false;
                }
            }
            else
            {
                // No allergy records, or a null array, sets the answer to No.
                m_rdbNo.Checked = true;
                m_rdbYes.Checked = false;
            }

            //出生地点
            this.m_cboProvince.Text = "重庆市";
            // Birthplace is set to fixed text values, not taken from the patient.
            this.m_cboCity.Text = "县";
            this.m_cboCounty.Text = "石柱土家族";
        }

        //取得已删除的主记录
        private void m_mthGetDeletedDetail(string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Collection p_objCollection)
        {
            long m_lngRes = 0;
            // Fills the passed collection with the deleted record's parts, keyed by registration
            // ID and open date. The first failed read shows an error and stops, so later parts
            // keep their earlier contents.
            m_lngRes = this.m_objDomain.m_lngGetDeletedMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            if (m_lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }

            m_lngRes = this.m_objDomain.m_lngGetDeletedContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
            if (m_lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }

            m_lngRes = this.m_objDomain.m_lngGetDeleteDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
            if (m_lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }

            m_lngRes = this.m_objDomain.m_lngGetDeletedOperationArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objOperationArr);
            if (m_lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }

            // The baby array is read with m_lngGetBabyArr, the same call the live load uses, and
            // that read appears twice in this sequence.
            m_lngRes = this.m_objDomain.m_lngGetBabyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objBabyArr);
            if (m_lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }

            m_lngRes = this.m_objDomain.m_lngGetDeletedChemotherapyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objChemotherapyArr);
            if (m_lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }

            m_lngRes = this.m_objDomain.m_lngGetBabyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objBabyArr);
            if (m_lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }
        }

        //显示已删除的明显记录内容
        private void m_mthDiaplayDeletedDetail(string p_strRegisterID, string p_strOpenDate)
        {
            // Runs m_mthGetDeletedDetail, then fills the form from the collection whether or not
            // every read succeeded, so a partial fetch shows a mix of old and new data.
            this.m_mthGetDeletedDetail(p_strRegisterID, p_strOpenDate, ref this.m_objCollection);
            // As in m_mthDiaplayDetail, m_bolIfChange is off only while the three setters fill the
            // controls.
            this.m_bolIfChange = false;
            this.m_mthSetMainInfo(this.m_objCollection.m_objMain, this.m_objCollection.m_objContent);
            this.m_mthSetDiagnosisInfo(this.m_objCollection.m_objDiagnosisArr);
            this.m_mthSetOperationInfo(this.m_objCollection.m_objOperationArr);
            this.m_bolIfChange = true;
        }
        #endregion
        #endregion

    }
}
