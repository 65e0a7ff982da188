/*
 * Shows a set of record tracks in a read-only DataGrid inside a docking window, and offers create,
 * edit, delete, pagination and printing from a context menu. m_mthSetContent sorts the tracks,
 * keeps them in m_lstData and turns each one into grid rows: several content rows, the first of
 * which carries the record's metadata, then a right-aligned signature row. SelectedRecord reverses
 * this by walking up from the current row to the row that has a RecordType and matching that row
 * back to a track. Edits, deletes and pagination changes go through the clsRecordManager set in
 * m_ObjManager and then raise AfterRecordEdited; the grid itself is not reloaded here. Printing
 * and selection need m_mthSetContent to have run first, because they read m_lstData and
 * m_objContentInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Hosts the grid, the context menu and the print document, all of which are created in
    /// InitializeComponent.
    /// </summary>
    public class frmDocumentEditor : jalmeDor.Ana.Control.Docking.DockContent
    {
        private clsRecordManager m_objManager;
        protected DataTable m_dtbRecords;
        /// <summary>
        /// Holds the content of the last track processed by m_mthSetContent; m_mthPrint takes its
        /// in-patient date and open date.
        /// </summary>
        private clsRecordContentBase m_objContentInfo;
        /// <summary>
        /// Holds the sorted track list from the last m_mthSetContent call; SelectedRecord and
        /// printing both read it.
        /// </summary>
        private ICollection<clsRecordTrackInfo> m_lstData;
        /// <summary>
        /// Raised with null EventArgs only after an editor returns OK, a delete returns a positive
        /// result, or a pagination save succeeds.
        /// </summary>
        public EventHandler AfterRecordEdited;
        protected jalmeDor.Base.Control.ctlDataGrid_EnsureVisible m_dtgRecordDetail;
        private jalmeDor.Ana.Control.cltDataGridDSTRichTextBox clmContent;
        private DataGridColumnStyle GridDateColumn;
        protected DataGridTableStyle dgtsStyles;
        protected PrintDocument m_pdcPrintDocument;
        private ContextMenuStrip m_ctmMain;
        private ToolStripMenuItem m_mnuCreateNew;
        private ToolStripMenuItem m_mnuDelete;
        private ToolStripMenuItem m_mnuEdit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem m_mnuAddPagination;
        private ToolStripMenuItem m_mnuRemovePagination;
        private clsRecordTrackPrintTool m_objPrintTool = new clsRecordTrackPrintTool();
        /// <summary>
        /// Set by m_mthPrint to choose between the PrintDocument path and the print tool's own page
        /// routine.
        /// </summary>
        private bool m_blnDirectPrint = false;
        private IContainer components = null;

        public frmDocumentEditor()
        {
            m_dtbRecords = new DataTable("RecordDetail");
            //必须的，设计器支持
            InitializeComponent();
            // Grid and table setup only runs at runtime, so the designer does not bind data or
            // build styles.
            if (!DesignMode && Site == null)
            {
                // The content column is added before CreateDataGridStyle appends the PagiNation
                // column, so content comes first in the grid.
                dgtsStyles.GridColumnStyles.AddRange(new jalmeDor.Ana.Control.cltDataGridDSTRichTextBox[] {clmContent});
                m_dtgRecordDetail.TableStyles.AddRange(new DataGridTableStyle[] { dgtsStyles });
                m_dtgRecordDetail.Enabled = true;
                m_dtgRecordDetail.SizeChanged += new EventHandler(m_dtgRecordDetail_SizeChanged);
                // Scrollbars are turned off because long text is split across several grid rows
                // instead.
                clmContent.m_RtbBase.ScrollBars = RichTextBoxScrollBars.None;
                //Datatable
                m_mthInitDataTable(m_dtbRecords);
                m_dtgRecordDetail.DataSource = m_dtbRecords;
                //DataTableStyle
                CreateDataGridStyle();
                //ContextMenu
                m_mthSetControl(clmContent);
            }
        }

        public clsRecordManager m_ObjManager
        {
            set { m_objManager = value; }
        }

        private void m_dtgRecordDetail_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the content column 20 pixels narrower than the grid, for example 776 when the
            // grid is 796 wide; m_objBuildData derives the signature padding from this width.
            clmContent.Width = m_dtgRecordDetail.Width - 20;
        }

        private void frmDocumentEditor_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column order is a contract: m_objBuildData fills positions 0 to 6 in this order, index 1
        /// (RecordType) marks the first row of a record, and index 2 (OpenDate) is the lookup key
        /// in SelectedRecord.
        /// </summary>
        protected virtual void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // 初始化数据表，列与datagrid对应
            p_dtbRecordTable.Columns.Add("CreateDate");
            DataColumn dcType = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(dcType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            p_dtbRecordTable.Columns.Add("clmContent", typeof(jalmeDor.Ana.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PagiNation");
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // Content cells are display-only; changes go through the manager's editor.
            clmContent.m_RtbBase.m_BlnReadOnly = true;
        }

        private void CreateDataGridStyle()
        {
            // The style is built from the first column's property descriptor and is then remapped
            // to PagiNation, so the grid shows the pagination flag in a 10-pixel column.
            PropertyDescriptorCollection pcCollection = this.BindingContext[m_dtbRecords].GetItemProperties();
            GridDateColumn = new jalmeDor.Ana.Control.ColumnStyle(pcCollection[0]);
            GridDateColumn.NullText = "";
            GridDateColumn.HeaderText = "";
            GridDateColumn.MappingName = "PagiNation";
            GridDateColumn.Width = 10;
            dgtsStyles.GridColumnStyles.Add(GridDateColumn);
        }

        /// <summary>
        /// Returns one row per 100-byte slice of the track text plus a final signature row; only
        /// the first row gets the metadata columns, so continuation and signature rows have an
        /// empty RecordType.
        /// </summary>
        private object[][] m_objBuildData(clsRecordTrackInfo objTrackInfo)
        {
            // 强制生成换行
            int intWidth = clmContent.Width / 14 - 4;
            int intWordLength = 100;
            String strContent = "";
            String strDSTContent = "";
            strContent = objTrackInfo.m_strGetTrackText();
            strDSTContent = objTrackInfo.m_strGetTrackXml();
            String strSign = objTrackInfo.m_strGetSignText();
            String strDSTSign = objTrackInfo.m_strGetSignXml();
            String strBlank = "";
            // 获取xml内容
            string[] strTexts, strDSTTexts;
            // Pads the signature with full-width spaces up to that width so it sits at the right
            // edge; for a 49-wide line and a 5-character signature that is 44 spaces, and none
            // when the signature is longer.
            for (int i = 0; i < intWidth - strSign.Length; i++)
            {
                strBlank += "　";
            }
            strSign = strBlank + strSign;
            // Splits plain text and its XML together so each slice keeps matching formatting.
            jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(strContent, strDSTContent, intWordLength,
                    out strTexts, out strDSTTexts);
            // The extra slot holds the signature row; if the split returns no pieces, only the
            // signature row is produced.
            object[][] objResult = new object[strTexts.Length + 1][];
            for (int j = 0; j < objResult.Length - 1; j++)
            {
                objResult[j] = new object[7];
                if (j == 0)
                {
                    objResult[j][0] = objTrackInfo.m_ObjRecordContent.m_dtmCreateDate.ToString();
                    objResult[j][1] = (int)objTrackInfo.m_enmGetTrackType();
                    objResult[j][2] = objTrackInfo.m_ObjRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
                    objResult[j][3] = objTrackInfo.m_ObjRecordContent.m_dtmModifyDate.ToString("yyyy-MM-dd HH:mm:ss");
                    objResult[j][5] = objTrackInfo.m_ObjRecordContent.m_StrPagination;
                    objResult[j][6] = objTrackInfo.m_ObjRecordContent.m_strCreateUserID;
                }
                jalmeDor.Ana.Control.clsDSTRichTextBoxValue objValue = new jalmeDor.Ana.Control.clsDSTRichTextBoxValue();
                objValue.m_strText = strTexts[j];
                objValue.m_strDSTXml = strDSTTexts[j];
                objResult[j][4] = objValue;
            }
            // The signature row gets only 5 values, so LoadDataRow leaves PagiNation and
            // CreateUserID unset in it.
            objResult[objResult.Length - 1] = new object[5];
            jalmeDor.Ana.Control.clsDSTRichTextBoxValue objValueSign = new jalmeDor.Ana.Control.clsDSTRichTextBoxValue();
            objValueSign.m_strText = strSign;
            objValueSign.m_strDSTXml = strDSTSign;
            objResult[objResult.Length - 1][4] = objValueSign;
            return objResult;
        }

        /// <summary>
        /// Replaces the grid contents with the given tracks in sorted order and records them for
        /// later selection and printing.
        /// </summary>
        public virtual void m_mthSetContent(ICollection<clsRecordTrackInfo> p_lstData)
        {
            this.m_mthClear();
            // 先清除已有数据
            m_mthSortTransData(ref p_lstData);
            // 对数据源进行排序
            m_lstData = p_lstData;
            foreach (clsRecordTrackInfo objTrackInfo in p_lstData)// 遍历每个TrackInfo，为TrackText与TrackXml赋值
            {
                // Overwritten on every pass, so after the loop it refers to the last track in
                // sorted order.
                m_objContentInfo = objTrackInfo.m_ObjRecordContent;
                object[][] objResult = m_objBuildData(objTrackInfo);
                if (objResult == null)// 还 无  内容
                {
                    continue;
                }
                // 通过数据表添加行的方式赋值
                m_dtbRecords.BeginLoadData();
                for (int i = 0; i < objResult.Length; i++)
                {
                    // With no primary key on the table, each call appends a new row, and passing
                    // true accepts the change at once.
                    m_dtbRecords.LoadDataRow(objResult[i], true);
                }
                m_dtbRecords.EndLoadData();
                // Scrolls to the newest row, and DoEvents lets the grid repaint after each record
                // is loaded.
                m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
                Application.DoEvents();
            }
        }

        // 对记录排序
        protected void m_mthSortTransData(ref ICollection<clsRecordTrackInfo> p_lstData)
        {
            // Sorts a copy with the type's default comparison, so the caller's collection keeps
            // its order while the ref parameter now points to the sorted list.
            List<clsRecordTrackInfo> lstData = new List<clsRecordTrackInfo>(p_lstData);
            lstData.Sort();
            p_lstData = lstData;
        }

        public void m_mthClear()
        {
            // Moves the current cell before the rows are removed; the grid's current row is reset
            // to 0 before Clear.
            m_mthSetDataGridFirstRowFocus();
            if (m_dtgRecordDetail != null && m_dtbRecords.Rows.Count > 0)
            {
                m_dtgRecordDetail.CurrentRowIndex = 0;
                m_dtbRecords.Rows.Clear();
            }
        }

        protected void m_mthSetDataGridFirstRowFocus()
        {
            // Targets row index equal to the row count, for example row 5 when there are 5 rows,
            // and only once the window handle exists.
            if (this.IsHandleCreated) m_dtgRecordDetail.CurrentCell = new System.Windows.Forms.DataGridCell(m_dtbRecords.Rows.Count, 0);
        }

        #region 打印
        /// <summary>
        /// Prints every track that was loaded, not only the selected one, and stops with a message
        /// if no global patient is chosen.
        /// </summary>
        internal void m_mthPrint(bool p_blnDirectPrint)
        {
            if(jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient == null)
            {
                MessageBox.Show("请选择病人之后再打印");
                return;
            }
            m_blnDirectPrint = p_blnDirectPrint;
            m_objPrintTool.m_mthInitPrintTool(null);
            m_objPrintTool.m_mthSetPrintInfo(
                jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient, m_objContentInfo.m_dtmInPatientDate,
                m_objContentInfo.m_dtmOpenDate);
            // 打印内容为本次打开病历对应的所有病程记录
            clsRecordTrackInfo[] lstInfo = new clsRecordTrackInfo[m_lstData.Count];
            int i = 0;
            foreach (clsRecordTrackInfo infTrackInfo in m_lstData)
            {
                lstInfo[i] = infTrackInfo;
                i++;
            }
            m_objPrintTool.m_mthInitPrintContent(lstInfo);
            this.m_mthStartPrint();
        }

        /// <summary>
        /// Direct printing runs the PrintDocument, whose BeginPrint, PrintPage and EndPrint
        /// handlers forward to the print tool; otherwise the tool's own parameterless page routine
        /// is used.
        /// </summary>
        protected virtual void m_mthStartPrint()
        {
            if (m_blnDirectPrint)
            {
                m_pdcPrintDocument.Print();
            }
            else
            {
                m_objPrintTool.m_mthPrintPage();
            }
        }

        private void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            m_objPrintTool.m_mthPrintPage(e);
        }

        private void m_pdcPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            m_objPrintTool.m_mthBeginPrint(e);
        }

        private void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            m_objPrintTool.m_mthEndPrint(e);
        }

        #endregion
        #region 右键菜单
        /// <summary>
        /// 选定的病程记录起始行行号
        /// </summary>
        internal virtual int m_intGetRecordStartRow()
        {
            int i = m_dtgRecordDetail.CurrentCell.RowNumber;
            for (int intRow = i; intRow >= 0; intRow--)
            {
                if (m_dtbRecords.Rows[intRow][1].ToString() != "")
                {
                    return intRow;
                }
            }
            return -1;
        }

        /// <summary>
        /// Attaches the shared context menu and the double-click edit handler to a plain text
        /// column.
        /// </summary>
        protected void m_mthSetControl(DataGridTextBoxColumn p_objControl)
        {
            System.Windows.Forms.Control textBox = (DataGridTextBox)p_objControl.TextBox;
            textBox.ContextMenuStrip = this.m_ctmMain;
            textBox.DoubleClick += new EventHandler(m_mthTxtDoubleClick);
        }

        /// <summary>
        /// The rich-text cells have no DoubleClick wiring, so a MouseDown with more than one click
        /// stands in for a double click.
        /// </summary>
        protected void m_mthSetControl(jalmeDor.Ana.Control.cltDataGridDSTRichTextBox p_objControl)
        {
            p_objControl.m_RtbBase.ContextMenuStrip = m_ctmMain;
            p_objControl.m_RtbBase.MouseDown += new MouseEventHandler(cltDataGridDSTRichTextBox_MouseDown);
        }

        protected void m_mthSetControl(jalmeDor.Ana.Control.cltDataGridDSTRichTextBox[] p_objControlArr)
        {
            foreach (jalmeDor.Ana.Control.cltDataGridDSTRichTextBox objControl in p_objControlArr)
            {
                objControl.m_RtbBase.ContextMenuStrip = m_ctmMain;
                objControl.m_RtbBase.MouseDown += new MouseEventHandler(cltDataGridDSTRichTextBox_MouseDown);
            }
        }

        private void cltDataGridDSTRichTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse-down with more than one click opens the editor; any exception from it is
            // swallowed.
            if (!m_blnCheckDataGridCurrentRow()) return;
            try
            {
                if (e.Clicks > 1)
                {
                    this.m_mthModifyRecord();
                }
            }
            catch
            {
            }
        }

        protected virtual void m_mthTxtDoubleClick(object sender, EventArgs e)
        {
            if (!m_blnCheckDataGridCurrentRow()) return;
            try
            {
                this.m_mthModifyRecord();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false when the table is empty or the current row is past the last data row, such
        /// as the position set by m_mthSetDataGridFirstRowFocus.
        /// </summary>
        protected virtual bool m_blnCheckDataGridCurrentRow()
        {
            try
            {
                if (m_dtbRecords.Rows.Count <= 0) return false;
                if (m_dtgRecordDetail.CurrentCell.RowNumber >= m_dtbRecords.Rows.Count) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each item's Tag must hold a boxed int record type, which menu_Click casts; items without
        /// a Tag do nothing when clicked.
        /// </summary>
        public void m_mthBuildMenu(ToolStripMenuItem[] p_lstMenuItem)
        {
            foreach (ToolStripMenuItem objMenuItem in p_lstMenuItem)
            {
                objMenuItem.Click += new EventHandler(menu_Click);
            }
            this.m_mnuCreateNew.DropDownItems.AddRange(p_lstMenuItem);
        }

        private void menu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem objMenuItem = (ToolStripMenuItem)sender;
            if (objMenuItem.Tag != null)
            {
                m_mthCreateRecord((int)objMenuItem.Tag);
            }
        }

        /// <summary>
        /// 在编辑器中编辑选定的记录
        /// </summary>
        private void m_mthModifyRecord()
        {
            // 根据选定记录内容打开编辑器进行编辑
            if (m_objManager.m_mthOpenEditor(SelectedRecord.m_ObjRecordContent) == DialogResult.OK
                && AfterRecordEdited != null)
            {
                AfterRecordEdited(this, null);
            }
        }

        /// <summary>
        /// 在编辑器中打开一个新的记录
        /// </summary>
        /// <param name="p_intType"></param>
        public void m_mthCreateRecord(int p_intType)
        {
            if (m_objManager.m_mthOpenEditor((enmRecordTrackType)p_intType) == DialogResult.OK
                && AfterRecordEdited != null)
            {
                AfterRecordEdited(this, null);
            }
        }

        /// <summary>
        /// 删除选定记录
        /// </summary>
        public void m_mthDeleteRecord()
        {
            // Asks the manager to delete the selected record; a result greater than zero counts as
            // success.
            if (!m_blnCheckDataGridCurrentRow()) return;
            clsRecordTrackInfo objRecord = SelectedRecord;
            if (objRecord == null) return;
            long lngRes = m_objManager.m_lngDeleteRecord(objRecord.m_ObjRecordContent);
            if (lngRes > 0 && AfterRecordEdited != null)
            {
                AfterRecordEdited(this, null);
            }
        }

        /// <summary>
        /// 当前选定的病程记录
        /// </summary>
        internal clsRecordTrackInfo SelectedRecord
        {
            get
            {
                // Looks for a track whose type and open date, formatted the same way as column 2,
                // match the start row; if two tracks match, the first one in sorted order is
                // returned.
                int intRow = m_intGetRecordStartRow();
                string strKey = m_dtbRecords.Rows[intRow][2].ToString();
                int intTrackType = (int) m_dtbRecords.Rows[intRow][1];
                clsRecordTrackInfo objSelectedRecord = null;
                foreach (clsRecordTrackInfo objTrack in m_lstData)
                {
                    if ((int) objTrack.m_enmGetTrackType() == intTrackType &&
                        objTrack.m_ObjRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == strKey)
                    {
                        objSelectedRecord = objTrack;
                        break;
                    }
                }
                return objSelectedRecord;
            }
        }
        #endregion

        #region 右键菜单事件方法
        private void m_mnuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the cursor even if the delete throws.
                this.Cursor = Cursors.WaitCursor;
                this.m_mthDeleteRecord();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_mnuEdit_Click(object sender, EventArgs e)
        {
            if (!m_blnCheckDataGridCurrentRow()) return;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    m_mthModifyRecord();
                }
                catch (Exception x)
                {
                    // Unlike the double-click paths, an editor error here is shown to the user.
                    MessageBox.Show(x.Message.ToString());
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_mnuAddPagination_Click(object sender, EventArgs e)
        {
            this.m_mthSetPaginations("1");
        }

        private void m_mnuRemovePagination_Click(object sender, EventArgs e)
        {
            this.m_mthSetPaginations("0");
        }

        protected void m_mthSetPaginations(string p_strIsAddPage)
        {
            if (!m_blnCheckDataGridCurrentRow()) return;
            clsRecordTrackInfo objRecord = SelectedRecord;
            if (objRecord == null) return;
            clsRecordContentBase objContentInfo = objRecord.m_ObjRecordContent;
            if (objContentInfo == null) return;
            // Nothing is saved when the flag already has the requested value.
            if (objContentInfo.m_StrPagination == p_strIsAddPage) return;
            objContentInfo.m_StrPagination = p_strIsAddPage;
            if (m_objManager.m_blnSetPaginations(objContentInfo) && AfterRecordEdited != null)
            {
                AfterRecordEdited(this, null);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table style's MappingName "RecordDetail" matches the DataTable name, which is what
        /// makes the grid apply dgtsStyles to the bound table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dtgRecordDetail = new jalmeDor.Base.Control.ctlDataGrid_EnsureVisible();
            this.m_ctmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_mnuCreateNew = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_mnuAddPagination = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnuRemovePagination = new System.Windows.Forms.ToolStripMenuItem();
            this.clmContent = new jalmeDor.Ana.Control.cltDataGridDSTRichTextBox();
            this.dgtsStyles = new System.Windows.Forms.DataGridTableStyle();
            this.m_pdcPrintDocument = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).BeginInit();
            this.m_ctmMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.AccessibleName = "DataGrid";
            this.m_dtgRecordDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.m_dtgRecordDetail.AllowSorting = false;
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dtgRecordDetail.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.m_dtgRecordDetail.CaptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtgRecordDetail.CaptionText = "记录内容";
            this.m_dtgRecordDetail.CaptionVisible = false;
            this.m_dtgRecordDetail.ContextMenuStrip = this.m_ctmMain;
            this.m_dtgRecordDetail.DataMember = "";
            this.m_dtgRecordDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dtgRecordDetail.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtgRecordDetail.ForeColor = System.Drawing.Color.Black;
            this.m_dtgRecordDetail.GridLineColor = System.Drawing.Color.Black;
            this.m_dtgRecordDetail.HeaderFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtgRecordDetail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(0, 0);
            this.m_dtgRecordDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtgRecordDetail.Name = "m_dtgRecordDetail";
            this.m_dtgRecordDetail.ParentRowsForeColor = System.Drawing.Color.White;
            this.m_dtgRecordDetail.RowHeaderWidth = 30;
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(796, 601);
            this.m_dtgRecordDetail.TabIndex = 10000008;
            // 
            // m_ctmMain
            // 
            this.m_ctmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mnuCreateNew,
            this.m_mnuDelete,
            this.m_mnuEdit,
            this.toolStripSeparator1,
            this.m_mnuAddPagination,
            this.m_mnuRemovePagination});
            this.m_ctmMain.Name = "m_ctmMain";
            this.m_ctmMain.Size = new System.Drawing.Size(153, 142);
            // 
            // m_mnuCreateNew
            // 
            this.m_mnuCreateNew.Name = "m_mnuCreateNew";
            this.m_mnuCreateNew.Size = new System.Drawing.Size(152, 22);
            this.m_mnuCreateNew.Text = "新建(&N)";
            // 
            // m_mnuDelete
            // 
            this.m_mnuDelete.Name = "m_mnuDelete";
            this.m_mnuDelete.Size = new System.Drawing.Size(152, 22);
            this.m_mnuDelete.Text = "删除(&D)";
            this.m_mnuDelete.Click += new System.EventHandler(this.m_mnuDelete_Click);
            // 
            // m_mnuEdit
            // 
            this.m_mnuEdit.Name = "m_mnuEdit";
            this.m_mnuEdit.Size = new System.Drawing.Size(152, 22);
            this.m_mnuEdit.Text = "编辑(&E)";
            this.m_mnuEdit.Click += new System.EventHandler(this.m_mnuEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // m_mnuAddPagination
            // 
            this.m_mnuAddPagination.Name = "m_mnuAddPagination";
            this.m_mnuAddPagination.Size = new System.Drawing.Size(152, 22);
            this.m_mnuAddPagination.Text = "设置分页(&P)";
            this.m_mnuAddPagination.Click += new System.EventHandler(this.m_mnuAddPagination_Click);
            // 
            // m_mnuRemovePagination
            // 
            this.m_mnuRemovePagination.Name = "m_mnuRemovePagination";
            this.m_mnuRemovePagination.Size = new System.Drawing.Size(152, 22);
            this.m_mnuRemovePagination.Text = "取消分页(&R)";
            this.m_mnuRemovePagination.Click += new System.EventHandler(this.m_mnuRemovePagination_Click);
            // 
            // clmContent
            // 
            this.clmContent.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.clmContent.HeaderText = "记录内容";
            this.clmContent.m_BlnGobleSet = true;
            this.clmContent.m_BlnUnderLineDST = false;
            this.clmContent.MappingName = "clmContent";
            this.clmContent.NullText = "";
            this.clmContent.Width = 750;
            // 
            // dgtsStyles
            // 
            this.dgtsStyles.AllowSorting = false;
            this.dgtsStyles.DataGrid = this.m_dtgRecordDetail;
            this.dgtsStyles.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgtsStyles.MappingName = "RecordDetail";
            this.dgtsStyles.PreferredColumnWidth = 85;
            this.dgtsStyles.ReadOnly = true;
            this.dgtsStyles.RowHeadersVisible = false;
            this.dgtsStyles.RowHeaderWidth = 15;
            // 
            // m_pdcPrintDocument
            // 
            this.m_pdcPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.m_pdcPrintDocument_BeginPrint);
            this.m_pdcPrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.m_pdcPrintDocument_EndPrint);
            this.m_pdcPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_pdcPrintDocument_PrintPage);
            // 
            // frmDocumentEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 601);
            this.Controls.Add(this.m_dtgRecordDetail);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmDocumentEditor";
            this.Load += new System.EventHandler(this.frmDocumentEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            this.m_ctmMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }


}
