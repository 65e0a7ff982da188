/*
 * Edits a grid of measured values with one row per parameter and one column per time point, and
 * stores the changes through the domain object. On Load, rows come from the parameter list and
 * columns from existing records grouped by minute. Each time column gets a DateTimePicker and a
 * CheckBox laid over its header; both are kept in two dictionaries keyed by the column name.
 * CellPainting moves these overlays each time a header is painted, and horizontal Scroll shifts
 * them. Saving sorts every filled or emptied cell into add, modify or delete lists, and deleting
 * checked columns removes their stored records; both then raise SaveCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 血气分析
    /// </summary>
    public partial class frmBloodGasAnalysis : Form
    {
        #region const string

        /// <summary>
        /// 列的赋值Key
        /// </summary>
        private const string C_STR_COL_PARAMTIME = "colParamTime";

        /// <summary>
        /// 时间格式
        /// </summary>
        private const string C_STR_FORMAT_PARAMTIME = "yyyy-MM-dd HH:mm";

        #endregion

        #region event

        /// <summary>
        /// 保存完毕触发
        /// </summary>
        public event SaveCompletedHandler SaveCompleted;

        /// <summary>
        /// 保存完毕触发委托
        /// </summary>
        /// <param name="p_objAddBGAArr">新增的血气分析列表</param>
        /// <param name="p_objModifyBGAArr">修改的血气分析列表</param>
        /// <param name="p_strDeleteBGASeqIdArr">删除的血气分析主键列表</param>
        public delegate void SaveCompletedHandler(clsVO_BloodGasAnalysis[] p_objAddBGAArr, clsVO_BloodGasAnalysis[] p_objModifyBGAArr, string[] p_strDeleteBGASeqIdArr);

        #endregion

        #region variable
        /// <summary>
        /// 当前分析id
        /// </summary>
        private int m_intAnaId = 0;
        /// <summary>
        /// 领域类
        /// </summary>
        private clsDcl_BloodGasAnalysis m_objDomain = null;

        /// <summary>
        /// 时间列自动Key
        /// </summary>
        private int m_intDateTimePickerAutoKey = 0;
        /// <summary>
        /// 表格中起始列
        /// </summary>
        private int m_intGridStartIndex = -1;
        /// <summary>
        /// DateTimePicker字典
        /// </summary>
        private Dictionary<string, DateTimePicker> m_dictDateTimePicker = new Dictionary<string, DateTimePicker>();
        /// <summary>
        /// CheckBox字典
        /// </summary>
        private Dictionary<string, CheckBox> m_dictCheckBox = new Dictionary<string, CheckBox>();
        #endregion

        #region init

        /// <summary>
        /// 构造方法
        /// </summary>
        public frmBloodGasAnalysis(int p_intAnaId)
        {
            InitializeComponent();

            // The id is used later, both to load records in m_mthInit and as m_lngAnaId on each
            // new record built in btnOK_Click.
            m_intAnaId = p_intAnaId;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmBloodGasAnalysis_Load(object sender, EventArgs e)
        {
            // m_objDomain is created only here, so the button handlers that call it depend on Load
            // having run.
            m_mthInit();
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void m_mthInit()
        {
            // Scans for frozen columns. m_intGridStartIndex ends at the last frozen index, width
            // sums the frozen widths, and temp keeps the first frozen index. With the designer's
            // two 80-px frozen columns at 0 and 1, this gives start 1 (then 2 after the
            // increment), width 160 and temp 0.
            m_intGridStartIndex = -1;
            int width = 0;
            int temp = -1;

            foreach (DataGridViewColumn col in dgvBGA.Columns)
            {
                if (col.Frozen == true)
                {
                    m_intGridStartIndex = col.Index;

                    width += col.Width;

                    if (temp == -1)
                    {
                        temp = col.Index;
                    }
                }
            }
            // Moves one past the last frozen column. Time columns are inserted just before
            // colEdit, so this index is the first time column.
            m_intGridStartIndex++;

            //DataGridView固定列标题显示
            System.Drawing.Rectangle tmpRect = dgvBGA.GetCellDisplayRectangle(temp, -1, false);
            // Takes the header rectangle of the first frozen column (row -1) and offsets it by the
            // grid's position into the parent panel's coordinates. The label then spans all frozen
            // headers, 1 px further left and 2 px wider.
            tmpRect.Offset(dgvBGA.Left, dgvBGA.Top);
            lblFrozenColumnTitle.Left = tmpRect.Left - 1;
            lblFrozenColumnTitle.Top = tmpRect.Top;
            lblFrozenColumnTitle.Width = width + 2;
            lblFrozenColumnTitle.Height = tmpRect.Height;

            //执行加载动作
            m_objDomain = new clsDcl_BloodGasAnalysis();

            //获取血气分析参数列表
            clsVO_BloodGasParameter[] tmpBGParameterArr = null;
            // The return codes are ignored. If no parameters come back, the array stays null,
            // m_mthInitBGA leaves the grid with no rows, and binding then fills nothing.
            m_objDomain.m_lngGetBloodGasParameter(out tmpBGParameterArr);
            // Rows must exist before binding, because m_mthBindBGA matches records against each
            // row's Tag.
            m_mthInitBGA(tmpBGParameterArr);

            //获取当前血气分析记录
            clsVO_BloodGasAnalysis[] tmpBGAnalysisArr = null;
            m_objDomain.m_lngGetBloodGasAnalysis(m_intAnaId, out tmpBGAnalysisArr);
            m_mthBindBGA(tmpBGAnalysisArr);
        }

        /// <summary>
        /// 绑定血气分析参数
        /// </summary>
        /// <param name="p_objBGParameterArr">血气分析参数</param>
        private void m_mthInitBGA(clsVO_BloodGasParameter[] p_objBGParameterArr)
        {
            // Clears any rows left from an earlier init, because the parameter rows are rebuilt
            // from scratch.
            dgvBGA.Rows.Clear();

            if (p_objBGParameterArr != null && p_objBGParameterArr.Length > 0)
            {
                int rowCount = p_objBGParameterArr.Length;
                // Adds all blank rows in one call, then fills them by index. Row i therefore
                // matches parameter i.
                dgvBGA.Rows.Add(rowCount);

                for (int i = 0; i < rowCount; i++)
                {
                    clsVO_BloodGasParameter objCurParameter = p_objBGParameterArr[i];

                    DataGridViewRow objCurRow = dgvBGA.Rows[i];
                    objCurRow.Cells[colParamName.Index].Value = objCurParameter.m_strParamName;
                    objCurRow.Cells[colReference.Index].Value = objCurParameter.m_strReference;

                    // The row Tag holds the parameter object. Binding, saving and range validation
                    // all read it from here, and rows with no Tag are skipped by them.
                    objCurRow.Tag = objCurParameter;
                }
            }
        }

        /// <summary>
        /// 增加时间列
        /// </summary>
        /// <param name="p_objVO">血气分析记录</param>
        /// <returns>新增列的位置</returns>
        private int m_intAddTimeColumn(clsVO_BloodGasAnalysis p_objVO)
        {
            // The key is incremented before use, so the first column is "colParamTime1". The
            // counter never goes back, even after a column is deleted, so names stay unique and
            // the dictionary Add calls below cannot collide.
            m_intDateTimePickerAutoKey++;
            string colParamTime = C_STR_COL_PARAMTIME + m_intDateTimePickerAutoKey;

            DataGridViewColumn colParamTime1 = new DataGridViewTextBoxColumn();
            colParamTime1.SortMode = DataGridViewColumnSortMode.NotSortable;
            colParamTime1.Name = colParamTime;
            colParamTime1.HeaderText = "";
            colParamTime1.Width = 160;
            colParamTime1.ReadOnly = false;
            colParamTime1.DefaultCellStyle = new DataGridViewCellStyle();
            colParamTime1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Inserting at colEdit's index puts the new column just left of colEdit, which always
            // stays last. Columns created later land to the right, so this column's index does not
            // shift.
            dgvBGA.Columns.Insert(colEdit.Index, colParamTime1);

            DateTimePicker dtpParamTime = new DateTimePicker();
            dtpParamTime.Font = dgvBGA.ColumnHeadersDefaultCellStyle.Font;
            dtpParamTime.Name = "dtp" + colParamTime;
            // A null record means the user added a column or no records exist. The new time is 30
            // minutes after the latest picker value, or the database time when there are no
            // pickers. For example, pickers at 08:00 and 09:15 give 09:45.
            if (p_objVO == null)
            {
                DateTimePicker objDateTimePicker = null;
                if (m_dictDateTimePicker.Count > 0)
                {
                    foreach (DateTimePicker dtp in m_dictDateTimePicker.Values)
                    {
                        if (objDateTimePicker == null)
                        {
                            objDateTimePicker = dtp;
                        }
                        else
                        {
                            if (objDateTimePicker.Value < dtp.Value)
                            {
                                objDateTimePicker = dtp;
                            }
                        }
                    }
                }

                if (objDateTimePicker == null)
                {
                    dtpParamTime.Value = clsSystemTime.m_dtmDBNow;
                }
                else
                {
                    dtpParamTime.Value = objDateTimePicker.Value.AddMinutes(30);
                }
            }
            else
            {
                dtpParamTime.Value = p_objVO.m_dtmParamTime;
            }

            // The four leading spaces push the text right. This leaves room for the column's
            // CheckBox, which CellPainting places 2 px inside the picker's left edge.
            dtpParamTime.CustomFormat = "    " + C_STR_FORMAT_PARAMTIME;
            dtpParamTime.Format = DateTimePickerFormat.Custom;

            // The picker matches the column width (160) and the header height (30). As a result,
            // the centering offsets computed in CellPainting come out to zero.
            dtpParamTime.Width = colParamTime1.Width;
            dtpParamTime.Height = dgvBGA.ColumnHeadersHeight;
            dtpParamTime.ShowUpDown = true;
            // Both overlays are added to the grid's parent rather than the grid itself. That is
            // why every placement adds dgvBGA.Left and dgvBGA.Top to the cell bounds.
            dgvBGA.Parent.Controls.Add(dtpParamTime);
            dtpParamTime.BringToFront();

            m_dictDateTimePicker.Add(colParamTime, dtpParamTime);

            CheckBox chkParamTime = new CheckBox();
            chkParamTime.Font = dgvBGA.ColumnHeadersDefaultCellStyle.Font;
            chkParamTime.Name = "chk" + colParamTime;
            chkParamTime.Checked = false;
            chkParamTime.Width = 15;
            chkParamTime.Height = 15;
            dgvBGA.Parent.Controls.Add(chkParamTime);
            chkParamTime.BringToFront();

            m_dictCheckBox.Add(colParamTime, chkParamTime);

            // Keeps the frozen-header label above the overlays. Pickers and check boxes shifted
            // left by horizontal scrolling then slide under it instead of covering the frozen
            // titles.
            lblFrozenColumnTitle.BringToFront();

            // This index stays valid for the caller, because later columns are inserted to its
            // right.
            return colParamTime1.Index;
        }

        /// <summary>
        /// 绑定血气分析记录
        /// </summary>
        /// <param name="p_objBGAnalysisArr">血气分析记录</param>
        private void m_mthBindBGA(clsVO_BloodGasAnalysis[] p_objBGAnalysisArr)
        {
            if (p_objBGAnalysisArr != null && p_objBGAnalysisArr.Length > 0)
            {
                // The caller's array is copied and sorted by time, then by parameter id. Columns
                // are therefore created left to right in time order.
                List<clsVO_BloodGasAnalysis> tmpBGAnalysisList = new List<clsVO_BloodGasAnalysis>(p_objBGAnalysisArr);
                tmpBGAnalysisList.Sort(clsBGAByDataTimeSortter.Sortter);

                // Maps a time formatted to the minute onto its column index. Records at 08:00:10
                // and 08:00:50 share one column, and that column's picker takes the time of the
                // first record sorted into it.
                Dictionary<string, int> dictTime = new Dictionary<string, int>();

                // Every row is checked against every record. All columns get created while
                // scanning the first tagged row, so later rows only look up indices.
                foreach (DataGridViewRow objRow in dgvBGA.Rows)
                {
                    if (objRow.Tag == null) continue;

                    foreach (clsVO_BloodGasAnalysis objBGA in tmpBGAnalysisList)
                    {
                        string tmpTime = objBGA.m_dtmParamTime.ToString(C_STR_FORMAT_PARAMTIME);
                        if (!dictTime.ContainsKey(tmpTime))
                        {
                            //当计算结果的日期不在已有的列中，则增加一列
                            dictTime.Add(tmpTime, m_intAddTimeColumn(objBGA));
                        }

                        int col = dictTime[tmpTime];

                        clsVO_BloodGasParameter objPara = objRow.Tag as clsVO_BloodGasParameter;

                        // A cell is filled only when the record's parameter matches the row. A
                        // record whose parameter id matches no row still creates a column but
                        // fills no cell. Two records with the same minute and parameter leave the
                        // later one in the cell.
                        if (objPara.m_strParamId == objBGA.m_strParamId)
                        {
                            //日期相同，且参数相同的，则添加记录
                            objRow.Cells[col].Value = objBGA.m_fltParamValue.ToString();
                            // The cell Tag keeps the stored record. Save uses it to choose between
                            // modify and add, and column deletion reads its m_strSeqId.
                            objRow.Cells[col].Tag = objBGA;
                        }
                    }
                }

                dictTime.Clear();
                dictTime = null;
            }
            else
            {
                // With no records, one empty column with the default time is still created, so
                // there is always a cell to type into.
                m_intAddTimeColumn(null);
            }
            if (dgvBGA.Rows.Count > 0)
            {
                // Puts the caret in the first time column of the first row. With EditOnEnter, this
                // also opens the cell for editing.
                dgvBGA.CurrentCell = (dgvBGA.Rows[0].Cells[m_intGridStartIndex]);
            }
        }

        /// <summary>
        /// 比较类，由于使用Array.Sort方法，易发生异常，必须实现IComparer接口
        /// </summary>
        private class clsBGAByDataTimeSortter : IComparer<clsVO_BloodGasAnalysis>
        {
            private static clsBGAByDataTimeSortter m_objSortter = null;

            /// <summary>
            /// 获取比较器（只需要一个就行）
            /// </summary>
            public static clsBGAByDataTimeSortter Sortter
            {
                get
                {
                    // A single comparer instance is created on first use and reused for every
                    // sort.
                    if (m_objSortter == null) m_objSortter = new clsBGAByDataTimeSortter();

                    return m_objSortter;
                }
            }

            #region IComparer 成员

            public int Compare(clsVO_BloodGasAnalysis x, clsVO_BloodGasAnalysis y)
            {
                // Earlier time sorts first. Equal times are ordered by parameter id through
                // string.Compare. For example, two records at 08:00 with ids "B" and "A" sort as
                // "A", "B".
                if (x.m_dtmParamTime < y.m_dtmParamTime) return -1;
                else if (x.m_dtmParamTime == y.m_dtmParamTime) return string.Compare(x.m_strParamId, y.m_strParamId);
                else return 1;
            }

            #endregion
        }

        #endregion

        #region button event

        /// <summary>
        /// 增加列
        /// </summary>
        private void btnDgvAdd_Click(object sender, EventArgs e)
        {
            // Adds an empty column whose time is 30 minutes after the latest picker, or the
            // current database time if no column exists.
            m_intAddTimeColumn(null);
        }

        /// <summary>
        /// 删除列
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //获取选中列
            List<string> selectedColInfo = new List<string>();

            // Checked column names are collected first, because the loop below removes entries
            // from m_dictCheckBox. Removing them while enumerating this dictionary would not be
            // allowed.
            foreach (string colName in m_dictCheckBox.Keys)
            {
                if (m_dictCheckBox[colName].Checked)
                {
                    selectedColInfo.Add(colName);
                }
            }

            if (selectedColInfo.Count > 0)
            {
                #region 询问是否确实需要操作
                // Button2 makes Cancel the default, so pressing Enter does not delete.
                if (MessageBox.Show("确认删除选中列？", "操作询问",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                #endregion

                // Each column is handled on its own, with its own domain call, event and message
                // box. A failure in one column does not stop the others.
                foreach (string colName in selectedColInfo)
                {
                    List<string> tmpSeqIdList = new List<string>();

                    foreach (DataGridViewRow objRow in dgvBGA.Rows)
                    {
                        // Cells without a Tag were never saved, so they contribute no id.
                        if (objRow.Cells[colName].Tag == null) continue;

                        clsVO_BloodGasAnalysis tmpVO = objRow.Cells[colName].Tag as clsVO_BloodGasAnalysis;
                        tmpSeqIdList.Add(tmpVO.m_strSeqId);
                    }

                    bool isOK = false;
                    string[] tmpSeqIdArr = null;
                    // A column holding no stored records counts as success without a domain call.
                    // It is removed locally and no event is raised for it.
                    if (tmpSeqIdList.Count > 0)
                    {
                        tmpSeqIdArr = tmpSeqIdList.ToArray();
                        long result = m_objDomain.m_lngDeleteBloodGasAnalysis(tmpSeqIdArr);
                        // Only a positive result counts as success. On failure, the column, its
                        // picker and its check box all stay.
                        if (result > 0)
                        {
                            isOK = true;
                        }
                    }
                    else
                    {
                        isOK = true;
                    }

                    if (isOK)
                    {
                        if (tmpSeqIdArr != null)
                        {
                            if (SaveCompleted != null)
                            {
                                SaveCompleted(null, null, tmpSeqIdArr);
                            }
                        }

                        // The column is removed by name, so the shift in later column indices does
                        // not matter. The overlays are disposed and dropped from both
                        // dictionaries, so painting, scrolling and saving no longer see this
                        // column.
                        dgvBGA.Columns.Remove(colName);

                        m_dictCheckBox[colName].Dispose();
                        m_dictCheckBox[colName] = null;
                        m_dictCheckBox.Remove(colName);

                        m_dictDateTimePicker[colName].Dispose();
                        m_dictDateTimePicker[colName] = null;
                        m_dictDateTimePicker.Remove(colName);

                        MessageBox.Show("删除成功。", "提示");
                    }
                    else
                    {
                        MessageBox.Show("删除失败，请重试。", "提示");
                    }
                }
            }
        }

        /// <summary>
        /// 绘制表头
        /// </summary>
        private void dgvBGA_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!(sender is DataGridView)) return;

            DataGridView objGridView = sender as DataGridView;
            int RowIndex = e.RowIndex;
            int ColIndex = e.ColumnIndex;

            // Skips the row-header column (-1) and out-of-range indices. Header paints arrive with
            // row -1 and pass the row test.
            if (ColIndex >= 0 && ColIndex <= objGridView.Columns.Count - 1 &&
                RowIndex <= objGridView.Rows.Count - 1)
            {
                if (RowIndex == -1)
                {
                    #region 对表头的处理
                    // The colEdit header hosts the add button, centered in the header cell. With
                    // the designer sizes, the offsets are (55-45)/2 = 5 and (30-25)/2 = 2.
                    if (ColIndex == colEdit.Index)
                    {
                        //按钮在表头之上
                        Rectangle tmpRect = e.CellBounds;
                        System.Drawing.Point tmpPoint = tmpRect.Location;
                        int tmpLeftBlank = (tmpRect.Width - btnDgvAdd.Width) / 2;
                        int tmpTopBlank = (tmpRect.Height - btnDgvAdd.Height) / 2;
                        tmpPoint.Offset(objGridView.Left + tmpLeftBlank, objGridView.Top + tmpTopBlank);

                        btnDgvAdd.Location = tmpPoint;

                        btnDgvAdd.Visible = true;
                    }
                    else
                    {
                        string colName = objGridView.Columns[ColIndex].Name;

                        // Frozen headers are drawn onto the label that covers them, using the cell
                        // bounds shifted by the grid's offset. The drawing fills the cell, draws
                        // top, right and bottom lines in ControlDark, and centers the text in the
                        // form's font.
                        if (objGridView.Columns[colName].Frozen == true)
                        {
                            Graphics g = lblFrozenColumnTitle.CreateGraphics();

                            string tmpText = objGridView.Columns[colName].HeaderText;

                            SizeF tmpSizeF = g.MeasureString(tmpText, this.Font);

                            Rectangle tmpRect = e.CellBounds;

                            System.Drawing.Point tmpPoint = tmpRect.Location;
                            tmpPoint.Offset(objGridView.Left, objGridView.Top);

                            g.FillRectangle(SystemBrushes.Control, tmpPoint.X, tmpPoint.Y,
                                tmpRect.Width, tmpRect.Height);
                            g.DrawLine(SystemPens.ControlDark, tmpPoint.X, tmpPoint.Y,
                                tmpPoint.X + tmpRect.Width - 1, tmpPoint.Y);
                            g.DrawLine(SystemPens.ControlDark, tmpPoint.X + tmpRect.Width
                                - 1, tmpPoint.Y, tmpPoint.X + tmpRect.Width - 1,
                                tmpPoint.Y + tmpRect.Height - 1);
                            g.DrawLine(SystemPens.ControlDark, tmpPoint.X,
                                tmpPoint.Y + tmpRect.Height - 1, tmpPoint.X +
                                tmpRect.Width - 1, tmpPoint.Y + tmpRect.Height - 1);

                            // Centers the text. For an 80×30 cell and text measuring 40×20, the
                            // offset is (20, 5).
                            tmpPoint.Offset((int)((tmpRect.Width - tmpSizeF.Width) / 2f),
                                (int)((tmpRect.Height - tmpSizeF.Height) / 2f));

                            g.DrawString(tmpText, this.Font, Brushes.Black, tmpPoint);
                            g.Dispose();
                        }
                        else
                        {
                            // Only columns with a picker get overlays. For those, the picker is
                            // centered on the header cell each time the header paints, so it
                            // follows inserts, removals and scrolling.
                            if (m_dictDateTimePicker.ContainsKey(colName))
                            {
                                DateTimePicker dtpTime = m_dictDateTimePicker[colName];

                                Rectangle tmpRect = e.CellBounds;

                                System.Drawing.Point tmpPoint = tmpRect.Location;

                                int tmpLeftBlank = (tmpRect.Width - dtpTime.Width) / 2;
                                int tmpTopBlank = (tmpRect.Height - dtpTime.Height) / 2;
                                tmpPoint.Offset(objGridView.Left + tmpLeftBlank, objGridView.Top + tmpTopBlank);

                                dtpTime.Location = tmpPoint;

                                dtpTime.Visible = true;

                                CheckBox chkCol = m_dictCheckBox[colName];
                                chkCol.Left = dtpTime.Left + 2;
                                // The check box sits 2 px inside the picker's left edge and is
                                // centered vertically, at (30-15)/2 = 7 for the default sizes.
                                chkCol.Top = dtpTime.Top + (dtpTime.Height - chkCol.Height) / 2;
                                chkCol.Visible = true;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 对表内容的处理
                    if (objGridView.Columns[ColIndex].Frozen == true)
                    {
                        //冰结列的边框绘制
                        Rectangle tmpCellBounds = e.CellBounds;

                        // Body cells of frozen columns get a Control background with only bottom
                        // and right ControlDark lines. Setting Handled then skips the grid's own
                        // painting.
                        e.Graphics.FillRectangle(SystemBrushes.Control, tmpCellBounds);

                        Rectangle tmpRect = e.CellBounds;
                        tmpRect.Width -= 1;

                        Pen pen1 = SystemPens.ControlDark;
                        e.Graphics.DrawLine(pen1, tmpCellBounds.Left, tmpCellBounds.Bottom - 1,
                            tmpCellBounds.Right - 1, tmpCellBounds.Bottom - 1);
                        e.Graphics.DrawLine(pen1, tmpCellBounds.Right - 1, tmpCellBounds.Top,
                            tmpCellBounds.Right - 1, tmpCellBounds.Bottom - 1);
                        e.PaintContent(tmpCellBounds);

                        e.Handled = true;
                    }
                    else if (ColIndex == colEdit.Index)
                    {
                        // colEdit body cells are filled with the back color and drawn with only a
                        // right line. A bottom line is added only on the last row, so the column
                        // reads as one blank strip.
                        using (Brush gridBrush = new SolidBrush(objGridView.GridColor),
                                    backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                        {
                            using (Pen gridLinePen = new Pen(gridBrush))
                            {
                                e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                                if (RowIndex == objGridView.Rows.Count - 1)
                                {
                                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1,
                                        e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                }
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top,
                                    e.CellBounds.Right - 1, e.CellBounds.Bottom);
                            }
                        }
                        e.Handled = true;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存操作
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            #region 组装数据集
            // One modifier identity and one timestamp are shared by every record added or modified
            // in this save.
            string log_EMPID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            string log_LASTNAME_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            DateTime log_Time = clsSystemTime.m_dtmDBNow;

            // The lists are keyed by the grid cell, so results can be written back to the same
            // cells after saving. Each dictionary only ever receives additions, so its Keys and
            // Values enumerate in the same order.
            Dictionary<DataGridViewCell, clsVO_BloodGasAnalysis> dictBGAReadyForAdd = new Dictionary<DataGridViewCell, clsVO_BloodGasAnalysis>();
            Dictionary<DataGridViewCell, clsVO_BloodGasAnalysis> dictBGAReadyForModify = new Dictionary<DataGridViewCell, clsVO_BloodGasAnalysis>();
            Dictionary<DataGridViewCell, string> dictBGAReadyForDelete = new Dictionary<DataGridViewCell, string>();

            //1.筛选明细数据
            foreach (DataGridViewRow objRow in dgvBGA.Rows)
            {
                if (objRow.Tag == null) continue;

                clsVO_BloodGasParameter objPara = objRow.Tag as clsVO_BloodGasParameter;

                foreach (DataGridViewColumn col in dgvBGA.Columns)
                {
                    // Only time columns that have a picker are read. Frozen columns and colEdit
                    // are skipped.
                    if (col.Frozen || col.Index == colEdit.Index) continue;

                    string strKey = col.Name;

                    if (!m_dictDateTimePicker.ContainsKey(strKey)) continue;

                    // Formatting and parsing again drops the seconds, so a picker at 09:45:37
                    // stores 09:45. Changing a picker therefore moves every value in its column to
                    // the new time.
                    DateTime tmpTime = Convert.ToDateTime(
                        m_dictDateTimePicker[strKey].Value.ToString(C_STR_FORMAT_PARAMTIME));

                    string tmpValue = "";

                    // EditedFormattedValue includes text still being typed in the current cell, so
                    // an uncommitted edit is saved too.
                    if (objRow.Cells[strKey].EditedFormattedValue != null)
                    {
                        tmpValue = objRow.Cells[strKey].EditedFormattedValue.ToString();
                    }

                    // -999 marks a blank or unparsable cell. A typed value of exactly -999 is
                    // treated the same way, as empty.
                    float paraValue = -999;
                    if (tmpValue != "")
                    {
                        try
                        {
                            paraValue = Convert.ToSingle(tmpValue);
                        }
                        catch
                        {
                            paraValue = -999;
                        }
                    }

                    if (paraValue == -999)
                    {
                        //为空时，如果数据库中有记录，则删除
                        if (objRow.Cells[strKey].Tag != null)
                        {
                            // An emptied cell that holds a stored record is queued for deletion by
                            // m_strSeqId. An empty cell with no record is ignored.
                            clsVO_BloodGasAnalysis tmpVO = objRow.Cells[strKey].Tag as clsVO_BloodGasAnalysis;
                            dictBGAReadyForDelete.Add(objRow.Cells[strKey], tmpVO.m_strSeqId);
                        }
                    }
                    else
                    {
                        //有填入时
                        if (objRow.Cells[strKey].Tag != null)
                        {
                            //如果已有这个值
                            clsVO_BloodGasAnalysis tmpVO = objRow.Cells[strKey].Tag as clsVO_BloodGasAnalysis;

                            //以Tag中的数据为底，保证其他属性（如名字）不会被清空
                            tmpVO.m_fltParamValue = paraValue;
                            // The record in the cell Tag is updated in place, so its other fields
                            // carry over. Every filled, stored cell is sent as modified, whether
                            // or not its value changed.
                            tmpVO.m_dtmParamTime = tmpTime;

                            tmpVO.m_strModifyUserId = log_EMPID_CHR;
                            tmpVO.m_strModifyUserName = log_LASTNAME_VCHR;
                            tmpVO.m_dtmModifyTime = log_Time;

                            dictBGAReadyForModify.Add(objRow.Cells[strKey], tmpVO);
                        }
                        else
                        {
                            //如果没有这个值
                            clsVO_BloodGasAnalysis tmpVO = new clsVO_BloodGasAnalysis();

                            // New records start with an empty sequence id. The id is filled from
                            // the save call's output below.
                            tmpVO.m_strSeqId = "";

                            tmpVO.m_lngAnaId = m_intAnaId;
                            tmpVO.m_strParamId = objPara.m_strParamId;
                            tmpVO.m_strParamName = objPara.m_strParamName;
                            tmpVO.m_strParamSymbol = objPara.m_strParamSymbol;
                            tmpVO.m_strParamSymbolUpper = objPara.m_strParamSymbolUpper;
                            tmpVO.m_strParamSymbolLower = objPara.m_strParamSymbolLower;
                            tmpVO.m_strHexRGBValue = objPara.m_strHexRGBValue;
                            tmpVO.m_fltMaxScale = objPara.m_fltMaxScale;
                            tmpVO.m_fltMinScale = objPara.m_fltMinScale;

                            tmpVO.m_dtmParamTime = tmpTime;
                            tmpVO.m_fltParamValue = paraValue;
                            // New records are saved with status 1.
                            tmpVO.m_intStatus = 1;

                            tmpVO.m_dtmModifyTime = log_Time;
                            tmpVO.m_strModifyUserId = log_EMPID_CHR;
                            tmpVO.m_strModifyUserName = log_LASTNAME_VCHR;

                            tmpVO.m_intSort = objPara.m_intSort;

                            dictBGAReadyForAdd.Add(objRow.Cells[strKey], tmpVO);
                        }
                    }
                }
            }
            #endregion

            clsVO_BloodGasAnalysis[] tmpBGAnalysisAddArr = null;
            clsVO_BloodGasAnalysis[] tmpBGAnalysisModifyArr = null;
            string[] tmpDeleteSeqIdArr = null;
            string[] tmpConSeqIdArr = null;

            // Empty categories are passed as null rather than as empty arrays. SaveCompleted
            // receives them the same way.
            if (dictBGAReadyForAdd.Count > 0)
            {
                tmpBGAnalysisAddArr = dictBGAReadyForAdd.Values.ToArray();
            }
            if (dictBGAReadyForModify.Count > 0)
            {
                tmpBGAnalysisModifyArr = dictBGAReadyForModify.Values.ToArray();
            }
            if (dictBGAReadyForDelete.Count > 0)
            {
                tmpDeleteSeqIdArr = dictBGAReadyForDelete.Values.ToArray();
            }

            // tmpConSeqIdArr returns the ids assigned to the new records. The write-back below
            // pairs them by position with tmpBGAnalysisAddArr.
            long lngRes = m_objDomain.m_lngSaveBloodGasAnalysis(tmpBGAnalysisAddArr, tmpBGAnalysisModifyArr,
                tmpDeleteSeqIdArr, out tmpConSeqIdArr);

            // On failure, no Tag changes, so the next save builds the same lists again.
            if (lngRes < 0)
            {
                MessageBox.Show("保存失败，请重试。", "提示");
            }
            else
            {
                MessageBox.Show("保存成功。", "提示");

                // index walks the keys in the same order as the Values array. Each new cell gets
                // its returned id, and its record goes into the Tag, so the next save treats that
                // cell as a modify.
                int index = -1;
                foreach (DataGridViewCell cell in dictBGAReadyForAdd.Keys)
                {
                    index++;
                    tmpBGAnalysisAddArr[index].m_strSeqId = tmpConSeqIdArr[index];
                    cell.Tag = tmpBGAnalysisAddArr[index];
                }

                index = -1;
                foreach (DataGridViewCell cell in dictBGAReadyForModify.Keys)
                {
                    index++;
                    // The modified records are the same objects already in these Tags; they are
                    // assigned again here.
                    cell.Tag = tmpBGAnalysisModifyArr[index];
                }

                index = -1;
                foreach (DataGridViewCell cell in dictBGAReadyForDelete.Keys)
                {
                    // Clearing the Tag stops the next save from deleting the same record again, or
                    // treating the cell as a modify.
                    cell.Tag = null;
                }

                if (SaveCompleted != null)
                {
                    // Add, modify and delete arrays are passed as built; any of them may be null.
                    SaveCompleted(tmpBGAnalysisAddArr, tmpBGAnalysisModifyArr, tmpDeleteSeqIdArr);
                }
            }

            dictBGAReadyForAdd = null;
            dictBGAReadyForModify = null;
            dictBGAReadyForDelete = null;

            tmpBGAnalysisAddArr = null;
            tmpBGAnalysisModifyArr = null;
            tmpDeleteSeqIdArr = null;
            tmpConSeqIdArr = null;
        }

        #endregion

        #region datagridview event

        /// <summary>
        /// 限制输入类型为小数
        /// </summary>
        private void DecimalOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, control keys such as Backspace, and punctuation. Of the punctuation,
            // only '.' passes, and only when the text has no '.' yet. '-' is punctuation but not
            // '.', so negative values cannot be typed.
            if (!(Char.IsNumber(e.KeyChar) || Char.IsPunctuation(e.KeyChar)
                || Char.IsControl(e.KeyChar)))
            {
                //发现值不是数字、小数点和控制符时，便不继续
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                //发现单击的键是小数点时，检查是否有输入
                //是否输入值，小数点前有无数字
                if (e.KeyChar == '.')
                {
                    //获取文本框中原有的值
                    string strText = "";
                    // The sender is the grid's editing control. Its Text is the cell text before
                    // this key is applied.
                    if (sender is System.Windows.Forms.Control)
                    {
                        strText = ((System.Windows.Forms.Control)sender).Text;
                    }

                    //检查文本框中是否已有小数点
                    if (strText.LastIndexOf('.') != -1)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// DataGridView编辑某个单元格，主要用于限制输入类型
        /// </summary>
        private void dgvBGA_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvBGA.CurrentCell == null) return;

            int RowIndex = dgvBGA.CurrentCell.RowIndex;
            int ColIndex = dgvBGA.CurrentCell.ColumnIndex;

            if (RowIndex > -1 && RowIndex < dgvBGA.Rows.Count && ColIndex > -1 && ColIndex < dgvBGA.Columns.Count)
            {
                if (dgvBGA.Columns[ColIndex].Frozen == false && ColIndex != colEdit.Index)
                {
                    // The decimal filter is attached only while editing cells in time columns.
                    e.Control.KeyPress += new KeyPressEventHandler(DecimalOnly_KeyPress);
                }
            }
        }

        /// <summary>
        /// 提示超出正常阈值
        /// </summary>
        private void dgvBGA_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int ColIndex = e.ColumnIndex;

            if (ColIndex > -1 && ColIndex < dgvBGA.Columns.Count)
            {
                if (dgvBGA.Columns[ColIndex].Frozen == false && ColIndex != colEdit.Index)
                {
                    //提示OutOfRange
                    string strMsg = "";
                    // Cancelling keeps focus in the cell until its value is in range or cleared.
                    if (!m_blnCheckInputValueRange(e.RowIndex, e.ColumnIndex, out strMsg))
                    {
                        e.Cancel = true;
                        MessageBox.Show(strMsg, "提示");
                    }
                }
            }
        }

        /// <summary>
        /// 更改某个时间点数据的时候
        /// </summary>
        private bool m_blnCheckInputValueRange(int p_intRowIndex, int p_intColumnIndex, out string p_strMessage)
        {
            p_strMessage = "";

            if (p_intRowIndex > -1 && p_intRowIndex < dgvBGA.Rows.Count
                 && p_intColumnIndex > -1 && p_intColumnIndex < dgvBGA.Columns.Count)
            {
                //各个指标超过正常范围的时候，做文字提示
                clsVO_BloodGasParameter objPara = dgvBGA.Rows[p_intRowIndex].Tag as clsVO_BloodGasParameter;

                // A range of 0 to 0 means no limits are set, so the check is skipped. Blank text
                // always passes.
                if (objPara != null && (objPara.m_fltMinScale != 0 || objPara.m_fltMaxScale != 0))
                {
                    object tmpValue = dgvBGA.Rows[p_intRowIndex].Cells[p_intColumnIndex].EditedFormattedValue;
                    if (tmpValue != null && tmpValue.ToString().Trim() != "")
                    {
                        float paraValue = 0;
                        // Text that fails to parse leaves 0, which is then compared to the range.
                        // Both bounds are inclusive. For example, with 7.35–7.45, entering 7.5
                        // fails and the message shows "（7.35～7.45）".
                        float.TryParse(tmpValue.ToString().Trim(), out paraValue);
                        if (paraValue < objPara.m_fltMinScale || paraValue > objPara.m_fltMaxScale)
                        {
                            p_strMessage = string.Format("录入的值超出设定的范围（{0}～{1}）",
                            objPara.m_fltMinScale.ToString(), objPara.m_fltMaxScale.ToString());

                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 滚动时同步调整各个控件的位置
        /// </summary>
        private void dgvBGA_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal scrolling moves the header overlays, because the headers do not move
            // vertically.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Scrolling right from 0 to 40 gives -40, so every picker, check box and the add
                // button shift 40 px left, matching the columns.
                int diffX = e.OldValue - e.NewValue;

                foreach (CheckBox chk in m_dictCheckBox.Values)
                {
                    chk.Left += diffX;
                }

                foreach (DateTimePicker dtp in m_dictDateTimePicker.Values)
                {
                    dtp.Left += diffX;
                }

                btnDgvAdd.Left += diffX;
            }
        }

        #endregion
    }
}
