/*
 * Builds the in-memory tables behind the diagnosis, operation and chemotherapy grids of the record
 * form. It places drop-down lists and date pickers inside grid column editors and handles their
 * events. The Enter handlers of the drop-downs record in strControl which grid is being edited,
 * and one shared SelectionChangeCommitted handler reads strControl to write the chosen text into
 * the matching table row. Rows of the row being edited are matched to table rows by index, so the
 * handler first purges deleted rows and commits the grid's pending edit. Form load runs the shared
 * setup, loads the province list and clears several drop-downs. Other methods append operation
 * rows fetched for the patient's register id and set m_bolIfHasSave from whether an open date is
 * stored.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// <Description>病案首页（中医版）</Description>
    /// </summary>
    public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm,PublicFunction
    {
        /// <summary>
        /// 初始化其他诊断表格
        /// </summary>
        private void m_mthInitDataTable()
        {
            // The other-diagnosis table has three text columns: content, ICD code and admission
            // condition. Each defaults to "", so rows created through NewRow hold empty strings
            // rather than DBNull.
            m_dtbOtherDiagnosis = new System.Data.DataTable("OtherDiagnosis");
            System.Data.DataColumn colNew;
            System.Data.DataColumn colPositi = m_dtbOtherDiagnosis.Columns.Add("诊断内容");
            colPositi.DefaultValue = "";
            System.Data.DataColumn colIcd = m_dtbOtherDiagnosis.Columns.Add("ICD码");
            colIcd.DefaultValue = "";
            colNew = new System.Data.DataColumn("入院病情");
            colNew.DefaultValue = "";
            m_dtbOtherDiagnosis.Columns.Add(colNew);
            // Key presses and double-clicks in the cell editors of both diagnosis columns go to
            // the form-wide handlers, which are shared with the operation and chemotherapy grids.
            m_dgtbOtherDia.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            m_dgtbOtherDiaICD.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            this.m_dgtbOtherDia.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dgtbOtherDiaICD.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            // Binding here means edits in dgDiagnosis3 land in m_dtbOtherDiagnosis, whose row
            // indexes the combo handler later uses directly.
            this.dgDiagnosis3.DataSource = m_dtbOtherDiagnosis;
            // This drop-down is added as a child of the admission-condition column's edit TextBox
            // and docked to fill it, so it covers the text box. Its choice reaches the table only
            // through cmbFunctionArea_SelectionChangeCommitted, not through the text box.
            ComboBox cmbFunctionArea = new ComboBox();

            cmbFunctionArea.Items.AddRange(new object[] { "有", "临床未确定", "情况不明", "无" });
            cmbFunctionArea.Cursor = Cursors.Arrow;
            cmbFunctionArea.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunctionArea.Dock = DockStyle.Fill;
            cmbFunctionArea.Name = "cmbFunctionArea";
            // All drop-downs share this handler. The Enter subscription on the next line sets
            // strControl first, and that value tells the handler which table and grid to update.
            cmbFunctionArea.SelectionChangeCommitted += new EventHandler(this.cmbFunctionArea_SelectionChangeCommitted);
            cmbFunctionArea.Enter += new EventHandler(this.cmbFunctionArea_Enter);
            this.m_dtcOtherDiaResult.TextBox.Controls.Add(cmbFunctionArea);
            // The infection-diagnosis table has the same three columns, but its content column has
            // no default, so new rows hold DBNull there. It is not bound to a grid in this method.
            this.m_dtbInfectionDiagnosis = new System.Data.DataTable("InfectionDiagnosis");
            this.m_dtbInfectionDiagnosis.Columns.Add("诊断内容");
            System.Data.DataColumn colInfectionIcd = this.m_dtbInfectionDiagnosis.Columns.Add("ICD码");
            colInfectionIcd.DefaultValue = "";
            colNew = new System.Data.DataColumn("入院病情");
            colNew.DefaultValue = "";
            this.m_dtbInfectionDiagnosis.Columns.Add(colNew);
            // This second diagnosis table has the same layout as m_dtbOtherDiagnosis and is bound
            // to dgDiagnosis3zhongyi with the same key and double-click wiring.
            this.m_dtbOtherDiagnosisz = new System.Data.DataTable("OtherDiagnosisz");
            System.Data.DataColumn colPositiz = this.m_dtbOtherDiagnosisz.Columns.Add("诊断内容");
            colPositiz.DefaultValue = "";
            System.Data.DataColumn colIcdz = this.m_dtbOtherDiagnosisz.Columns.Add("ICD码");
            colIcdz.DefaultValue = "";
            colNew = new System.Data.DataColumn("入院病情");
            colNew.DefaultValue = "";
            this.m_dtbOtherDiagnosisz.Columns.Add(colNew);
            m_dgtbOtherDiaz.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            m_dgtbOtherDiaICDz.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);

            this.m_dgtbOtherDiaz.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dgtbOtherDiaICDz.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.dgDiagnosis3zhongyi.DataSource = m_dtbOtherDiagnosisz;
            ComboBox cmbFunctionAreaz = new ComboBox();
            cmbFunctionAreaz.Items.AddRange(new object[] { "有", "临床未确定", "情况不明", "无" });
            cmbFunctionAreaz.Cursor = Cursors.Arrow;
            cmbFunctionAreaz.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunctionAreaz.Dock = DockStyle.Fill;
            cmbFunctionAreaz.Name = "cmbFunctionAreaz";
            cmbFunctionAreaz.SelectionChangeCommitted += new EventHandler(this.cmbFunctionArea_SelectionChangeCommitted);
            // This Enter handler differs from the first drop-down's: it sets strControl to the
            // second diagnosis grid, so the shared handler writes into m_dtbOtherDiagnosisz.
            cmbFunctionAreaz.Enter += new EventHandler(this.cmbFunctionAreaz_Enter);
            this.m_dtcOtherDiaResultz.TextBox.Controls.Add(cmbFunctionAreaz);

            //手术及操作表
            m_dtbOperationDetail = new System.Data.DataTable("OperationDetail");
            // The operation table's column order is relied on by position elsewhere. The combo
            // handler writes level to index 2, elective to 7 and cut level to 8.
            // m_mthLoadOperationInfo passes 16 values in exactly this order: 11 visible columns,
            // then 5 ID columns.
            colNew = new System.Data.DataColumn("手术及操作编码");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("手术及操作日期");
            colNew.DataType = typeof(System.DateTime);
            // The default is the time at which this method ran, formatted to the minute and
            // converted by the column to DateTime. Rows added later without a date carry that
            // moment, not the time the row was added.
            colNew.DefaultValue = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"); 
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("手术级别");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("手术及操作名称");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("术者");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("Ⅰ助");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("Ⅱ助");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("择期手术");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("切口愈合等级");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("麻醉方式");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("麻醉医师");
            colNew.DefaultValue = "";
            m_dtbOperationDetail.Columns.Add(colNew);
            // The five ID columns get no DefaultValue, so rows made by NewRow hold DBNull in them.
            // The combo handler never fills them; only m_mthLoadOperationInfo sets operator and
            // assistant IDs.
            m_dtbOperationDetail.Columns.Add("AnesthesiaModeID");
            m_dtbOperationDetail.Columns.Add("OperatorID");
            m_dtbOperationDetail.Columns.Add("Assistant1ID");
            m_dtbOperationDetail.Columns.Add("Assistant2ID");
            m_dtbOperationDetail.Columns.Add("AnesthetistID");
            this.dtgOperation.DataSource = m_dtbOperationDetail;
            // The date picker fills the operation-date column's edit TextBox in the same way the
            // drop-downs do.
            DateTimePicker dateTimePicker = new DateTimePicker();
            dateTimePicker.Dock = DockStyle.Fill;

            dateTimePicker.Name = "dtpOperationDate";
            // TextChanged and CloseUp write the picker's value into the current cell. GotFocus and
            // MouseHover load the cell's date into the picker. Only the date part is written, with
            // no time.
            dateTimePicker.TextChanged += new EventHandler(dtp_OperationDateValueChanged);
            dateTimePicker.CloseUp += new EventHandler(dtp_OperationDateValueChanged);
            dateTimePicker.GotFocus += new EventHandler(dtp_OperationDateSync);
            dateTimePicker.MouseHover += new EventHandler(dtp_OperationDateSync);
            this.m_dtcOperationDate.TextBox.Controls.Add(dateTimePicker);
            //手术级别
            ComboBox cmbOperationLevel = new ComboBox();
            // These four operation levels are written as plain text into column 2 when chosen.
            cmbOperationLevel.Items.AddRange(new object[] {
                                                              "一级手术",
                                                              "二级手术",
                                                              "三级手术",
                                                          "四级手术"});
            cmbOperationLevel.Cursor = Cursors.Arrow;
            cmbOperationLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOperationLevel.Dock = DockStyle.Fill;
            cmbOperationLevel.Name = "cmbOperationLevel";
            cmbOperationLevel.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            cmbOperationLevel.Enter += new EventHandler(cmbOperationLevel_Enter);
            this.m_dtcOperationLevel.TextBox.Controls.Add(cmbOperationLevel);
            //切口等级
            ComboBox cmbLevel = new ComboBox();
            // Each of the 13 incision-healing entries is stored verbatim as text in column 8.
            cmbLevel.Items.AddRange(new object[] { 
                                                                "0", 
                                                                "Ⅰ/甲", 
                                                                "Ⅰ/乙",
                                                                "Ⅰ/丙", 
                                                                "Ⅰ/其他",
                                                                "Ⅱ/甲",
                                                                "Ⅱ/乙",
                                                                "Ⅱ/丙",
                                                                "Ⅱ/其他",
                                                                "Ⅲ/甲",
                                                                "Ⅲ/乙",
                                                                "Ⅲ/丙",
                                                                "Ⅲ/其他"});
            cmbLevel.Cursor = Cursors.Arrow;
            cmbLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLevel.Dock = DockStyle.Fill;
            cmbLevel.Name = "cmbLevel";
            cmbLevel.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            cmbLevel.Enter += new EventHandler(cmbLevel_Enter);
            this.m_dtcCutLevel.TextBox.Controls.Add(cmbLevel);
            //择期手术
            ComboBox cmbChooseOpr = new ComboBox();
            // Elective surgery is stored as the text of the chosen item. Rows loaded by
            // m_mthLoadOperationInfo start with "/" here instead.
            cmbChooseOpr.Items.AddRange(new object[] { "是","否" });
            cmbChooseOpr.Cursor = Cursors.Arrow;
            cmbChooseOpr.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbChooseOpr.Dock = DockStyle.Fill;
            cmbChooseOpr.Name = "cmbChooseOpr";
            cmbChooseOpr.SelectionChangeCommitted += new EventHandler(cmbFunctionArea_SelectionChangeCommitted);
            cmbChooseOpr.Enter += new EventHandler(cmbChooseOpr_Enter);
            this.m_dtcOpZheqi.TextBox.Controls.Add(cmbChooseOpr);

            // Every text column of the operation grid shares the form's KeyDown handler. The date
            // and drop-down columns also get the shared double-click handler below.
            this.m_dtcOperationID.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            this.m_dtcOperationName.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            this.m_dtcAnaesthesiaMode.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            this.m_dtcOperator.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            this.m_dtcAssistant1.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            this.m_dtcAssistant2.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            this.m_dtcAnaesthetist.TextBox.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            //双击事件
            this.m_dtcOperationID.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcOperationDate.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcOperationLevel.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcOperationName.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcOperator.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcAssistant2.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcAssistant1.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcCutLevel.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcAnaesthesiaMode.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcAnaesthetist.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            this.m_dtcOpZheqi.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);

            this.dtgOperation.DataSource = m_dtbOperationDetail;

            // Each call replaces the anaesthesia-mode Hashtable with an empty one, so any earlier
            // entries are dropped.
            m_hasAanaesthesiaMode = new Hashtable();
            // In the chemotherapy table, the date is typed DateTime with a build-time default, and
            // the drug and course columns have no default.
            m_dtbChemotherapy = new System.Data.DataTable("Chemotherapy");
            colNew = new System.Data.DataColumn("日期");
            colNew.DataType = typeof(System.DateTime);
            colNew.DefaultValue = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            m_dtbChemotherapy.Columns.Add(colNew);
            m_dtbChemotherapy.Columns.Add("药品名称（剂量）");
            m_dtbChemotherapy.Columns.Add("疗程");
            // The five response columns are bool and default to false, so new rows start with
            // every box unchecked rather than DBNull.
            colNew = new System.Data.DataColumn("疗效消失(CR)");
            colNew.DataType = typeof(bool);
            colNew.DefaultValue = false;
            m_dtbChemotherapy.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("显效(PR)");
            colNew.DataType = typeof(bool);
            colNew.DefaultValue = false;
            m_dtbChemotherapy.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("不变(SD)");
            colNew.DataType = typeof(bool);
            colNew.DefaultValue = false;
            m_dtbChemotherapy.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("恶化(PD)");
            colNew.DataType = typeof(bool);
            colNew.DefaultValue = false;
            m_dtbChemotherapy.Columns.Add(colNew);
            colNew = new System.Data.DataColumn("未定(NA)");
            colNew.DataType = typeof(bool);
            colNew.DefaultValue = false;
            m_dtbChemotherapy.Columns.Add(colNew);
            this.dtgChemotherapy.DataSource = m_dtbChemotherapy;
            dtcDate.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            dtcMedicineName.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);
            dtcPeriod.TextBox.DoubleClick += new EventHandler(m_dtgRecord_DoubleClick);

            // The variable is reused for a second picker; the first stays inside the
            // operation-date column.
            dateTimePicker = new DateTimePicker();
            dateTimePicker.Name="dtpChemotherapyDate";
            dateTimePicker.Dock = DockStyle.Fill;
            // Unlike the operation picker, this one has no sync guard and no load-from-cell
            // handler. CloseUp and leaving the picker both write its date into the current
            // chemotherapy cell.
            dateTimePicker.CloseUp += new EventHandler(dtp_ChemotherapyDateValueChanged);
            dateTimePicker.LostFocus+=new EventHandler(dtp_ChemotherapyDateValueChanged);
            dtcDate.TextBox.Controls.Add(dateTimePicker);
        }
        /// <summary>
        /// 手术日期 
        /// </summary>
        /// <param name="sender">事件源指针</param>
        /// <param name="e">事件参数</param>
        private void dtp_OperationDateValueChanged(object sender, EventArgs e)
        {
            // Set while dtp_OperationDateSync copies a cell's date into the picker. Without this
            // check, assigning Value would raise TextChanged and write the same date back to the
            // cell as a string.
            if (m_blnOperationDateSyncing)
            {
                return;
            }
            // Only "yyyy-MM-dd" is written, so any hour and minute already in the cell are
            // replaced by midnight of the chosen day once the DateTime column converts the string.
            this.dtgOperation[this.dtgOperation.CurrentCell] = ((DateTimePicker)sender).Value.ToString("yyyy-MM-dd");
        }

        private bool m_blnOperationDateSyncing = false;

        /// <summary>
        /// 手术日期 载入当前单元格
        /// </summary>
        private void dtp_OperationDateSync(object sender, EventArgs e)
        {
            // The picker is updated only when the current cell already holds a DateTime. For
            // DBNull or text it keeps whatever date it showed before.
            object objValue = this.dtgOperation[this.dtgOperation.CurrentCell];
            if (objValue is DateTime)
            {
                // The flag suppresses the write-back in dtp_OperationDateValueChanged while Value
                // changes. The finally block clears it even if the assignment throws, so later
                // user changes are still written.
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
        /// 化疗日期 
        /// </summary>
        /// <param name="sender">事件源指针</param>
        /// <param name="e">事件参数</param>
        private void dtp_ChemotherapyDateValueChanged(object sender,EventArgs e)
        {
            // The chosen date is written without a time part into whatever cell of dtgChemotherapy
            // is current.
            this.dtgChemotherapy[this.dtgChemotherapy.CurrentCell] = ((DateTimePicker)sender).Value.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// 用于判断当前COMBOBOX是中医其他诊断
        /// </summary>
        /// <param name="sender">事件源指针</param>
        /// <param name="e">事件参数</param>
        private void cmbFunctionAreaz_Enter(object sender, System.EventArgs e)
        {
            // strControl is the only thing the shared SelectionChangeCommitted handler reads to
            // pick the grid and table.
            strControl = "dgDiagnosis3zhongyi";
        }
        /// <summary>
        /// 用于判断当前COMBOBOX是其他诊断
        /// </summary>
        /// <param name="sender">事件源指针</param>
        /// <param name="e">事件参数</param>
        private void cmbFunctionArea_Enter(object sender, System.EventArgs e)
        {
            // Entering the first diagnosis drop-down routes its later selection to
            // m_dtbOtherDiagnosis.
            strControl = "dgDiagnosis3";
        }
        /// <summary>
        /// 择期手术
        /// </summary>
        /// <param name="sender">事件源指针</param>
        /// <param name="e">事件参数</param>
        private void cmbChooseOpr_Enter(object sender, EventArgs e)
        {
            // The three operation drop-downs all set the same value. The handler then tells them
            // apart by the current cell's column number: 2, 7 or 8.
            strControl = "dtgOperation";
        }

        /// <summary>
        /// 切口等级
        /// </summary>
        /// <param name="sender">事件源指针</param>
        /// <param name="e">事件参数</param>
        private void cmbLevel_Enter(object sender, EventArgs e)
        {
            // Routes a cut-level choice to the operation table; the handler writes it to column 8.
            strControl = "dtgOperation";
        }
        /// <summary>
        /// 手术级别
        /// </summary>
        /// <param name="sender">事件源指针</param>
        /// <param name="e">事件参数</param>
        private void cmbOperationLevel_Enter(object sender, EventArgs e)
        {
            // Routes an operation-level choice to the operation table; the handler writes it to
            // column 2.
            strControl = "dtgOperation";
        }
        /// <summary>
        /// 事件 当选中combox的时候 
        /// </summary>
        /// <param name="sender">事件源象</param>
        /// <param name="e">事件参数</param>
        private void cmbFunctionArea_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The three branches follow the same sequence: purge deleted rows, commit the grid
            // edit, then either append a new row or update the existing one at the grid's current
            // row index.
            if (this.strControl == "dgDiagnosis3")
            {
                // The scan runs only when the table's row count is at least the grid's current row
                // index.
                int row = this.m_dtbOtherDiagnosis.Rows.Count;
                int CurrentIndex = dgDiagnosis3.CurrentRowIndex;
                if (row >= CurrentIndex)
                {
                    for (int i = 0; i < row; i++)
                    {
                        drCurrent1 = this.m_dtbOtherDiagnosis.Rows[i];
                        // AcceptChanges physically removes rows marked Deleted, so table indexes
                        // line up with grid row indexes again. It also marks every remaining row
                        // Unchanged, which clears pending Added and Modified states. One call
                        // handles all rows, hence the break.
                        if (drCurrent1.RowState == DataRowState.Deleted || drCurrent1.RowState == DataRowState.Detached)
                        {
                            this.m_dtbOtherDiagnosis.AcceptChanges();
                            break;
                        }
                    }
                }
                // Committing the grid's pending edit pushes typed text into the table before the
                // row count is compared. The comparison below can therefore see a row the grid has
                // just added.
                this.dgDiagnosis3.BindingContext[this.dgDiagnosis3.DataSource, this.dgDiagnosis3.DataMember].EndCurrentEdit();
                // An index equal to or past the row count means the grid is on its empty new-row
                // line. For example, with 3 rows and the cursor on index 3, a new row is built. If
                // the edit commit already added that row, the count is 4 and the else branch
                // updates it instead.
                if (this.dgDiagnosis3.CurrentRowIndex >= this.m_dtbOtherDiagnosis.Rows.Count)
                {
                    System.Data.DataRow dr = this.m_dtbOtherDiagnosis.NewRow();
                    // Content and ICD code come from the grid's current cells as text; the
                    // admission condition comes from the drop-down.
                    dr[0] = this.dgDiagnosis3[this.dgDiagnosis3.CurrentRowIndex, 0].ToString();
                    dr[1] = this.dgDiagnosis3[this.dgDiagnosis3.CurrentRowIndex, 1].ToString();
                    dr[2] = ((ComboBox)(sender)).SelectedItem.ToString();
                    this.m_dtbOtherDiagnosis.Rows.Add(dr);
                }
                else
                {
                    // For an existing row only the admission-condition column (index 2) changes;
                    // content and ICD come from the grid binding.
                    this.m_dtbOtherDiagnosis.Rows[this.dgDiagnosis3.CurrentRowIndex][2] = ((ComboBox)(sender)).SelectedItem.ToString();
                }
            }
            else if (this.strControl == "dgDiagnosis3zhongyi")
            {
                // Same purge, commit and append-or-update sequence as above, applied to
                // m_dtbOtherDiagnosisz and dgDiagnosis3zhongyi.
                if (this.m_dtbOtherDiagnosisz.Rows.Count >= this.dgDiagnosis3zhongyi.CurrentRowIndex)
                {
                    for (int i = 0; i < this.m_dtbOtherDiagnosisz.Rows.Count; i++)
                    {
                        drCurrent1 = this.m_dtbOtherDiagnosisz.Rows[i];
                        if (drCurrent1.RowState == DataRowState.Deleted || drCurrent1.RowState == DataRowState.Detached)
                        {
                            this.m_dtbOtherDiagnosisz.AcceptChanges();
                            break;
                        }
                    }
                }
                this.dgDiagnosis3zhongyi.BindingContext[this.dgDiagnosis3zhongyi.DataSource, this.dgDiagnosis3zhongyi.DataMember].EndCurrentEdit();
                if (this.dgDiagnosis3zhongyi.CurrentRowIndex >= this.m_dtbOtherDiagnosisz.Rows.Count)
                {
                    System.Data.DataRow dr = this.m_dtbOtherDiagnosisz.NewRow();
                    dr[0] = this.dgDiagnosis3zhongyi[this.dgDiagnosis3zhongyi.CurrentRowIndex, 0].ToString();
                    dr[1] = this.dgDiagnosis3zhongyi[this.dgDiagnosis3zhongyi.CurrentRowIndex, 1].ToString();
                    dr[2] = ((ComboBox)(sender)).SelectedItem.ToString();
                    this.m_dtbOtherDiagnosisz.Rows.Add(dr);
                }
                else
                {
                    this.m_dtbOtherDiagnosisz.Rows[this.dgDiagnosis3zhongyi.CurrentRowIndex][2] = ((ComboBox)(sender)).SelectedItem.ToString();
                }
            }
            else if (this.strControl == "dtgOperation")
            {
                // Same purge and commit steps for the operation table before its row count is
                // compared with the grid's current row.
                if (this.m_dtbOperationDetail.Rows.Count >= this.dtgOperation.CurrentRowIndex)
                {
                    for (int i = 0; i < this.m_dtbOperationDetail.Rows.Count; i++)
                    {
                        drCurrent1 = this.m_dtbOperationDetail.Rows[i];
                        if (drCurrent1.RowState == DataRowState.Deleted || drCurrent1.RowState == DataRowState.Detached)
                        {
                            this.m_dtbOperationDetail.AcceptChanges();
                            break;
                        }
                    }
                }
                this.dtgOperation.BindingContext[this.dtgOperation.DataSource, this.dtgOperation.DataMember].EndCurrentEdit();
                // When the grid is on its new-row line, all 11 visible columns are copied from the
                // grid as text. The drop-down's item replaces only the column the current cell is
                // in.
                if (this.dtgOperation.CurrentRowIndex >= this.m_dtbOperationDetail.Rows.Count)
                {
                    System.Data.DataRow dr = this.m_dtbOperationDetail.NewRow();
                    dr[0] = this.dtgOperation[dtgOperation.CurrentRowIndex, 0].ToString();
                    dr[1] = this.dtgOperation[dtgOperation.CurrentRowIndex, 1].ToString();
                    // Each of columns 2, 7 and 8 takes the drop-down value only if the current
                    // cell is in that column; otherwise it keeps the grid text. This relies on the
                    // grid's column numbers matching the table's column order.
                    dr[2] = this.dtgOperation.CurrentCell.ColumnNumber == 2 ? ((ComboBox)(sender)).SelectedItem.ToString() : this.dtgOperation[dtgOperation.CurrentRowIndex, 2].ToString();
                    dr[3] = this.dtgOperation[dtgOperation.CurrentRowIndex, 3].ToString();
                    dr[4] = this.dtgOperation[dtgOperation.CurrentRowIndex, 4].ToString();
                    dr[5] = this.dtgOperation[dtgOperation.CurrentRowIndex, 5].ToString();
                    dr[6] = this.dtgOperation[dtgOperation.CurrentRowIndex, 6].ToString();
                    dr[7] = this.dtgOperation.CurrentCell.ColumnNumber == 7 ? ((ComboBox)(sender)).SelectedItem.ToString() : this.dtgOperation[dtgOperation.CurrentRowIndex, 7].ToString();
                    dr[8] = this.dtgOperation.CurrentCell.ColumnNumber == 8 ? ((ComboBox)(sender)).SelectedItem.ToString() : this.dtgOperation[dtgOperation.CurrentRowIndex, 8].ToString();
                    dr[9] = this.dtgOperation[dtgOperation.CurrentRowIndex, 9].ToString();
                    dr[10] = this.dtgOperation[dtgOperation.CurrentRowIndex, 10].ToString();
                    // The ID columns 11 to 15 are not set here, so an appended row holds DBNull in
                    // them.
                    this.m_dtbOperationDetail.Rows.Add(dr);
                }
                else
                {
                    // For an existing row only the one column matching the current cell is
                    // overwritten: 2, 7 or 8. A current cell in any other column changes nothing.
                    DataGridCell cell = this.dtgOperation.CurrentCell;
                    if (cell.ColumnNumber == 2)
                    {
                        this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][2] = ((ComboBox)(sender)).SelectedItem.ToString();
                    }
                    else if (this.dtgOperation.CurrentCell.ColumnNumber == 7)
                    {
                        this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][7] = ((ComboBox)(sender)).SelectedItem.ToString();

                    }
                    if (this.dtgOperation.CurrentCell.ColumnNumber == 8)
                    {
                        this.m_dtbOperationDetail.Rows[this.dtgOperation.CurrentRowIndex][8] = ((ComboBox)(sender)).SelectedItem.ToString();
                    }

                }
            }
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInHjalririaMainRecord_cydavan_Load(object sender, System.EventArgs e)
        {
            // The rich-template context menu is added only when m_BlnNeedContextMenu is set; the
            // remaining setup runs in every case.
            if (this.m_BlnNeedContextMenu)
            {
                this.m_mthAddRichTemplateInContainer(this);
            }
            // The order is quick keys, then group-box tags, then the shared form load. Focus moves
            // to the diagnosis box only after all three.
            this.m_mthSetQuickKeys();
            this.m_mthInitGroupBoxTagValue();
            this.m_mthfrmLoad();
            this.txtDiagnosis.Focus();
            //加载出生省
            this.m_mthGetDistrict("0", ref this.m_cboProvince);
            if (m_cboProvince.GetItemsCount() != 0)
            {
                m_cboProvince.SelectedIndex = 0;
            }
            #region 未选择没有时间
            // These six drop-downs are set to no selection after m_mthfrmLoad has run, so any
            // selection it made is cleared.
            this.m_cboMainSeqZYIn.SelectedIndex = -1;
            this.m_cboMainInStateseq.SelectedIndex = -1;
            this.m_cboMainSeqZYZZIn.SelectedIndex = -1;
            this.m_cboZYZBOutSeq.SelectedIndex = -1;
            this.m_cboZYZZOutSeq.SelectedIndex = -1;
            this.m_cboMainSeq.SelectedIndex = -1;
            #endregion
            // The payment-mode drop-down is wired last, after the other fields are initialised.
            this.m_mthAssociateComboBoxItemEvent(m_cboModeOfPayment);
        }

        /// <summary>
        /// 读取操作
        /// </summary>
        private void m_mthLoadOperationInfo()
        {
            // Without a current patient session nothing is loaded and the table stays as it was.
            if (this.m_ObjCurrentEmrPatientSession != null)
            {

                jalmeDor.Emr.Base.Gui.clsOperationRecordDoctorShareDomain.stuBaseOperationValue[] stuOperationValueArr;
                // Operation records are fetched by the session's register id through
                // m_objShareDomain.
                long lngRes = this.m_objShareDomain.m_lngGetBaseOperationValueArr(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, out stuOperationValueArr);
                // A non-positive result or a null array adds nothing and reports no error. An
                // empty array also adds nothing.
                if (lngRes > 0 && stuOperationValueArr != null)
                {
                    for (int i = 0; i < stuOperationValueArr.Length; i++)
                    {
                        // Rows are appended without clearing the table, so a second call adds the
                        // same operations again. The 16 values follow the column order: code,
                        // level, cut level and the anaesthesia-mode and anaesthetist IDs start as
                        // "", elective starts as "/", and the begin date string is converted by
                        // the DateTime column.
                        this.m_dtbOperationDetail.Rows.Add(new object[] {      
                                                                                  "",						//手术及操作编码
                                                                                  stuOperationValueArr[i].m_strOperationBeginDate,							//手术及操作日期
                                                                                  "",                      //手术级别
                                                                                  stuOperationValueArr[i].m_strOperationName,		    //手术及操作名称
                                                                                  stuOperationValueArr[i].m_strOperationDoctorName,		
                                                                                  stuOperationValueArr[i].m_strFirstAssistantName,		
                                                                                  stuOperationValueArr[i].m_strSecondAssistantName,		
                                                                                  "/",                                          //择期手术
                                                                                  "",                              //手术切口愈合等级
                                                                                  stuOperationValueArr[i].m_strAnaesthesiaCategoryDosage,         //麻醉方式
                                                                                  stuOperationValueArr[i].m_strAnaesther,                      //麻醉医师
                                                                                  "",                      //AnesthesiaModeID
                                                                                  stuOperationValueArr[i].m_strOperationDoctorID,                          //OperatorID
                                                                                  stuOperationValueArr[i].m_strFirstAssistantID,		
                                                                                  stuOperationValueArr[i].m_strSecondAssistantID,
                                                                                  ""        
                                                                              });
                    }
                }
            }
        }

        /// <summary>
        /// 检查是否已经保存过
        /// </summary>
        private void m_mthCheckIfHasSave()
        {
            // No session means nothing can have been saved, so the flag is cleared without a
            // query.
            if (this.m_ObjCurrentEmrPatientSession == null)
            {
                this.m_bolIfHasSave = false;
                return;
            }
            // The open date is reset first so that no value from an earlier patient survives into
            // the checks below.
            this.m_strOpenDate = null;
            long lngRes = this.m_objDomain.m_lngGetOpenDateInfo(this.m_ObjCurrentEmrPatientSession.m_strRegisterId, out this.m_strOpenDate);
            // On a failed query the database error is shown and m_bolIfHasSave keeps its previous
            // value; it is not reset here.
            if (lngRes < 1)
            {
                this.m_mthShowDBError();
                return;
            }
            // A null or empty open date means nothing has been saved; any other string sets
            // m_bolIfHasSave to true.
            if (this.m_strOpenDate == null || this.m_strOpenDate == "")
            {
                this.m_bolIfHasSave = false;
            }
            else
            {
                this.m_bolIfHasSave = true;
            }
        }
    }
}
