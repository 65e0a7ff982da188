/*
 * Turns a SourceGrid grid into an editable table of REsizableCell rich-text cells that sizes
 * itself to its content, can keep itself centred in its parent, and pushes the clicked cell's
 * settings into whichever editor form hosts it. Construction runs InitializeComponent. That sets
 * up a 4-column grid through Load, attaches handlers for column width, row height, size, click and
 * selection changes, and starts a 2-second timer that recomputes page-break indexes and repaints.
 * Undo and redo both read the GridCancel entry at StepForCancel and apply it by Status code.
 * FixedGridWidthHeight stops the width and height handlers from auto-resizing, and GridMiddle
 * turns on re-centring after every window message.
 */
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Virtual;
using SourceGrid.Cells.Views;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;


namespace jalmeDor.Pub.CustomForm.Gui
{
    #region ctlSourceGrid

    public partial class ctlSourceGrid : SourceGrid.Grid, infPublicFuntion
    {
        private int defaultTop;
        public int DefaultTop
        {
            get
            {
                return defaultTop;
            }
            set
            {
                defaultTop = value;
            }
        }
        
        private int defaultHeight;
        public int DefaultHeight
        {
            get
            {
                return defaultHeight;
            }
            set
            {
                defaultHeight = value;
            }
        }

        /// <summary>
        /// Built by m_mthInitContext during InitializeComponent and then attached as the grid's
        /// ContextMenu.
        /// </summary>
        private System.Windows.Forms.ContextMenu m_ctmContext;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        /// <summary>
        /// When these are set, a click copies the first selected cell's properties and its 1-based
        /// row and column into their fields.
        /// </summary>
        private SetGrid newform;
        private frmAdduceTempCharData charData;
        private SourceGrid.GridVirtual m_Grid;
        private SourceGrid.Cells.Views.RichTextBox m_CellPrintView;
        /// <summary>
        /// The rich edit message IDs are offsets from WM_USER: 1085 is WM_USER + 61 and 1095 is
        /// WM_USER + 71.
        /// </summary>
        public const int WM_USER = 1024;
        public const int EM_GETPARAFORMAT = 1085;
        public const int EM_SETPARAFORMAT = 1095;
        public const long MAX_TAB_STOPS = 32L;
        public const uint PFM_LINESPACING = 256u;
        public string Xml;
        public int FirstLoadColumnCount;
        public int FirstLoadRowCount;
        private SignType SignIntType;
        /// <summary>
        /// EM_GETLINE returns the line's text into a caller-supplied buffer, which is the shape of
        /// the StringBuilder overload SendMessageBuffer.
        /// </summary>
        private const int EM_GETLINECOUNT = 186;
        private const int EM_GETLINE = 196;

        /// <summary>
        /// Passes PARAFORMAT2 by reference so the rich edit control can fill it or read paragraph
        /// formatting from it, such as line spacing selected with PFM_LINESPACING.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, ref PARAFORMAT2 lParam);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageBuffer(IntPtr hWnd, uint Msg, int wParam, StringBuilder lParam);

        #region Grid Info Cancel

        /// <summary>
        /// Index into GridCanelClipboard of the entry that CancelGrid and ReCancelGrid apply.
        /// Neither method changes it, so the caller has to move it between calls.
        /// </summary>
        public int StepForCancel = 0;
        /// <summary>
        /// Each GridCancel holds a Status code (1 to 8 are handled below), the rows or columns it
        /// affects, and saved cells with their positions.
        /// </summary>
        public List<GridCancel> GridCanelClipboard = new List<GridCancel>();

        /// <summary>
        /// 撤销修改
        /// </summary>
        public void CancelGrid()
        {
            // Nothing happens when the list is empty or StepForCancel is at or past its end. A
            // negative StepForCancel still throws on the index.
            if (this.GridCanelClipboard.Count > 0)
            {
                if (this.StepForCancel >= this.GridCanelClipboard.Count) return;
                GridCancel gc = GridCanelClipboard[StepForCancel];
                if (gc.Status == 1)
                {
                    // The recorded rows are removed as one block that starts at the first recorded
                    // index and spans Rows.Count rows. The recorded rows are therefore treated as
                    // a contiguous run, and an empty Rows list throws.
                    base.Rows.RemoveRange(gc.Rows[0].rowIndex, gc.Rows.Count);
                }
                else if (gc.Status == 2)
                {
                    base.Columns.RemoveRange(gc.Columns[0].columnIndex, gc.Columns.Count);
                }
                else if (gc.Status == 3)
                {
                    // The rows are re-inserted before the cells are restored, so every saved
                    // position exists again when it is written.
                    base.Rows.InsertRange(gc.Rows[0].rowIndex, gc.Rows.Count);
                    foreach (CellCancel cancel in gc.CellCollection)
                    {
                        // This swaps rather than overwrites. temp takes a copy of the saved cell,
                        // the saved cell takes a copy of what the grid holds now, and temp
                        // replaces the grid cell. Applying the same entry again therefore flips
                        // the content back.
                        REsizableCell temp = new REsizableCell(richText
                        , this, true);
                        copyCell(temp, cancel.cell);
                        copyCell(cancel.cell, this[cancel.positon] as REsizableCell);
                        // Setting null first clears the position, and then temp is placed there.
                        this[cancel.positon] = null; this[cancel.positon] = temp;
                    }
                }
                else if (gc.Status == 4)
                {
                    // Column version of status 3: the block of columns is re-inserted, then the
                    // saved cells are swapped back in.
                    base.Columns.InsertRange(gc.Columns[0].columnIndex, gc.Columns.Count);

                    foreach (CellCancel cancel in gc.CellCollection)
                    {
                        REsizableCell temp = new REsizableCell(richText
                        , this, true);
                        copyCell(temp, cancel.cell);
                        copyCell(cancel.cell, this[cancel.positon] as REsizableCell);
                        this[cancel.positon] = null; this[cancel.positon] = temp;
                    }
                }
                else if (gc.Status == 5)
                {
                    // Status 5 changes no structure and only exchanges the saved cells with the
                    // grid's current ones.
                    foreach (CellCancel cancel in gc.CellCollection)
                    {
                        REsizableCell temp = new REsizableCell(richText
                        , this, true);
                        copyCell(temp, cancel.cell);
                        copyCell(cancel.cell, this[cancel.positon] as REsizableCell);
                        this[cancel.positon] = null; this[cancel.positon] = temp;
                    }
                }
                else if (gc.Status == 6)
                {
                    // Status 6 performs the same cell swap as status 5.
                    foreach (CellCancel cancel in gc.CellCollection)
                    {
                        REsizableCell temp = new REsizableCell(richText
                        , this, true);
                        copyCell(temp, cancel.cell);
                        copyCell(cancel.cell, this[cancel.positon] as REsizableCell);
                        this[cancel.positon] = null; this[cancel.positon] = temp;
                    }
                }

                else if (gc.Status == 7)
                {
                    //collect cell
                    foreach (RowInfo r in gc.Rows)
                    {
                        foreach (ICellVirtual cv in this.GetCellsAtRow(r.rowIndex))
                        {
                            REsizableCell cr = cv as REsizableCell;
                            CellCancel cell = new CellCancel();
                            cell.positon = cr.Range.Start; ;
                            cell.cell = new REsizableCell(richText
                        , this, true);
                            copyCell(cell.cell, cr);
                        }
                    }
                    // Status 7 ends by removing the recorded block of rows, and ReCancelGrid does
                    // the same for this code.
                    base.Rows.RemoveRange(gc.Rows[0].rowIndex, gc.Rows.Count);
                }
                else if (gc.Status == 8)
                {
                    //collect cell
                    foreach (ColumnInfo c in gc.Columns)
                    {
                        foreach (ICellVirtual cv in this.GetCellsAtColumn(c.columnIndex))
                        {
                            REsizableCell cr = cv as REsizableCell;
                            CellCancel cell = new CellCancel();
                            cell.positon = cr.Range.Start;
                            cell.cell = new REsizableCell(richText
                        , this, true);
                            copyCell(cell.cell, cr);
                        }
                    }
                    // Status 8 is the column counterpart and removes the recorded block of
                    // columns.
                    base.Columns.RemoveRange(gc.Columns[0].columnIndex, gc.Columns.Count);
                }
            }
        }
        /// <summary>
        /// 重做更改
        /// </summary>
        public void ReCancelGrid()
        {
            if (this.GridCanelClipboard.Count > 0)
            {
                if (this.StepForCancel >= this.GridCanelClipboard.Count) return;
                GridCancel gc = GridCanelClipboard[StepForCancel];
                if (gc.Status == 1)
                {
                    // Redoing status 1 re-inserts the block and fills every column of each new row
                    // with a blank REsizableCell, so the rows come back empty rather than with
                    // earlier content.
                    base.Rows.InsertRange(gc.Rows[0].rowIndex, gc.Rows.Count);
                    foreach (RowInfo row in gc.Rows)
                    {
                        for (int i = 0; i < base.ColumnsCount; i++)
                            this[row.rowIndex, i] = new REsizableCell(richText
                                , this, true);
                        // Height is recomputed once per row inside the loop, and only the value
                        // after the last row remains.
                        this.Height = getHeight();
                    }
                }
                else if (gc.Status == 2)
                {
                    // Redoing status 2 re-inserts the column block and fills every row of each new
                    // column with a blank cell.
                    base.Columns.InsertRange(gc.Columns[0].columnIndex, gc.Columns.Count);

                    foreach (ColumnInfo column in gc.Columns)
                    {
                        for (int i = 0; i < base.RowsCount; i++)
                            this[i, column.columnIndex] = new REsizableCell(richText
                                , this, true);
                        // Width is recomputed once per column, and the last assignment is the one
                        // that remains.
                        this.Width = getWidth();
                    }
                }
                else if (gc.Status == 3)
                {
                    // Statuses 3 and 4 redo by removing the block that undo re-inserted. The saved
                    // cells stay in the entry, already swapped with what the grid held.
                    base.Rows.RemoveRange(gc.Rows[0].rowIndex, gc.Rows.Count);
                }
                else if (gc.Status == 4)
                {
                    base.Columns.RemoveRange(gc.Columns[0].columnIndex, gc.Columns.Count);
                }
                else if (gc.Status == 5)
                {
                    // Cell-only entries use the same swap as undo, so undo and redo of statuses 5
                    // and 6 are one operation. Each application exchanges the grid content with
                    // the stored copy.
                    foreach (CellCancel cancel in gc.CellCollection)
                    {
                        REsizableCell temp = new REsizableCell(richText
                        , this, true);
                        copyCell(temp, cancel.cell);
                        copyCell(cancel.cell, this[cancel.positon] as REsizableCell);
                        this[cancel.positon] = null; this[cancel.positon] = temp;
                    }
                }
                else if (gc.Status == 6)
                {
                    foreach (CellCancel cancel in gc.CellCollection)
                    {
                        REsizableCell temp = new REsizableCell(richText
                        , this, true);
                        copyCell(temp, cancel.cell);
                        copyCell(cancel.cell, this[cancel.positon] as REsizableCell);
                        this[cancel.positon] = null; this[cancel.positon] = temp;
                    }
                }
                else if (gc.Status == 7)
                {
                    base.Rows.RemoveRange(gc.Rows[0].rowIndex, gc.Rows.Count);
                }

                else if (gc.Status == 8)
                {
                    base.Columns.RemoveRange(gc.Columns[0].columnIndex, gc.Columns.Count);
                }
            }
        }

        #endregion
      
        #region 表格宽度、高度、位置、下拉面板属性、居中属性
        /// <summary>
        /// When true, WndProc re-centres the grid horizontally after every message it handles.
        /// </summary>
        public bool 是否表格自动居中
        {
            get { return this.GridMiddle; }
            set { this.GridMiddle = value; }
        }
        private bool GridMiddle = false;
        /// <summary>
        /// Uses integer division: a parent 800 wide and a grid 480 wide give Left 160. A grid wider
        /// than its parent gets a negative Left.
        /// </summary>
        private void SetThisMiddle()
        {

            if (this.Parent != null)
            {
                // Left is assigned only when it differs, so the frequent calls from WndProc leave
                // an already centred grid alone.
                if (this.Left != Convert.ToInt32((this.Parent.Width - this.Width) / 2))
                    this.Left = Convert.ToInt32((this.Parent.Width - this.Width) / 2);
            }
        }
        #endregion

        #region Grid 属性定义
        /// <summary>
        /// These are the column width and row height that Load gives every column and row (120 and
        /// 40). Load runs in the constructor, so changing them afterwards only affects later Load
        /// calls.
        /// </summary>
        public int WidthDefault1
        {
            get { return this.WidthDefault; }
            set { this.WidthDefault = value; }
        }

        public int HeightDefault1
        {
            get { return this.HeightDefault; }
            set { this.HeightDefault = value; }
        }

        private int WidthDefault = 120;
        private int HeightDefault = 40;
        /// <summary>
        /// Public formatting state for font, colours, style flags, alignment and script position.
        /// Of the three alignment flags and the three script flags, exactly one of each starts out
        /// set.
        /// </summary>
        public System.Drawing.Font Sfont = new Font("微软雅黑", 10);
        public System.Drawing.SolidBrush FontBrush = new SolidBrush(Color.Black);
        public bool IsBold = false;
        public bool IsItalic = false;
        public bool IsUnderLine = false;
        public System.Drawing.SolidBrush BackGroupBrush = new SolidBrush(Color.White);
        public bool leftAlign = true;
        public bool midAlign = false;
        public bool rightAlign = false;
        public bool SuperScript = false;//上标
        public bool NormalTxt = true;// 正常
        public bool SubScript = false;//下标

        public bool FixedGridWidthHeight = false;//是否固定表格长宽
        public int FixedGridWidth = 0;//固定的宽度
        public int FixedGridHeight = 0;//固定的高度
        private bool boolIsValid = true;//是否有效
        public int 固定的宽度
        {
            get { return this.FixedGridWidth; }
            set { this.FixedGridWidth = value; }
        }

        public int 固定的高度
        {
            get { return this.FixedGridHeight; }
            set { this.FixedGridHeight = value; }
        }

        /// <summary>
        /// Turning the flag on takes a snapshot of the current size into FixedGridWidth and
        /// FixedGridHeight, while turning it off keeps the last snapshot. While it is on, the
        /// row-height and column-width handlers stop resizing the control.
        /// </summary>
        public bool 是否固定表格长宽
        {
            get { return this.FixedGridWidthHeight; }
            set
            {
                this.FixedGridWidthHeight = value;
                if (value)
                {
                    this.FixedGridHeight = this.Height;
                    this.FixedGridWidth = this.Width;
                }
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Runs every 2000 ms from InitializeComponent onward. Each tick recomputes FillRowIndex
        /// and FillColumnIndex and repaints, and the timer is stopped and disposed when the grid is
        /// disposed.
        /// </summary>
        private System.Windows.Forms.Timer timeToReFresh = new System.Windows.Forms.Timer();
        private bool _forRowAutoCaculate = false;
        private bool _forColumnAutoCaculate = false;
        /// <summary>
        /// collectionFillRowColumn replaces these with new lists on every run, so a reference kept
        /// from before a tick still holds the old indexes.
        /// </summary>
        public List<int> FillRowIndex = new System.Collections.Generic.List<int>();
        public List<int> FillColumnIndex = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Total height of the fixed rows and total width of the fixed columns. Each page segment
        /// counted in collectionFillRowColumn starts from these values.
        /// </summary>
        private int fixRowHeight = 0;
        private int fixColumnWidth = 0;
        private bool printMode = false;

        public bool IsDesignMode = true;
        public System.Windows.Forms.RichTextBox rtbForDisPlayText = new System.Windows.Forms.RichTextBox();

        public bool PrintMode
        {
            get
            {
                return printMode;
            }
            set
            {
                printMode = value;
            }
        }
        /// <summary>
        /// All setup happens in InitializeComponent, including building the starting cells and
        /// starting the refresh timer.
        /// </summary>
        public ctlSourceGrid()
        {
            InitializeComponent();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // CompareTo(Keys.Control) == 0 holds only when Control is the sole modifier, so
            // Ctrl+Shift+C or Ctrl+Alt+V fall through to the base handler.
            if (e.Modifiers.CompareTo(Keys.Control) == 0 &&
                e.KeyCode == Keys.C)
            {
                //拷贝单元格
                CopySelectCells(null, null);
            }
            else if (e.Modifiers.CompareTo(Keys.Control) == 0 &&
              e.KeyCode == Keys.V)
            {
                //粘帖单元格
                PasteSelectCells(null, null);
            }
            else
            {
                // Only keys not handled above reach SourceGrid's own key handling, so plain Ctrl+C
                // and Ctrl+V never do.
                base.OnKeyDown(e);
            }

        }
        protected override void WndProc(ref Message m)
        {
            // The base processes the message first, so centring uses the size and position as they
            // stand after the message took effect.
            base.WndProc(ref m);
            if (this.GridMiddle)
            {
                this.SetThisMiddle();
            }
        }


        /// <summary>
        /// The container overload registers the grid with the container, so the container's
        /// disposal also disposes the grid, and then runs the same setup.
        /// </summary>
        public ctlSourceGrid(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ctmContext = new System.Windows.Forms.ContextMenu();
            this.components = new System.ComponentModel.Container();
            ((Control)this).Location = new System.Drawing.Point(100, 100);
            ((Control)this).Size = new System.Drawing.Size(480, 400);

            this.BorderStyle = BorderStyle.None;

            base.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.EnableSort = false;

            this.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.SelectionMode = SourceGrid.GridSelectionMode.Row;

            this.TabStop = true;
            this.ToolTipText = "";
            base.ColumnsCount = 4;

            this.Name = "grid1";
            this.Columns.ColumnWidthChanged += new SourceGrid.ColumnInfoEventHandler(ColumnWidthChanged);
            this.Rows.RowHeightChanged += new SourceGrid.RowInfoEventHandler(this.Rows_RowHeightChanged);
            this.SizeChanged += new EventHandler(this.ctlSourceGrid_SizeChanged);

            this.m_mthInitContext();
            base.ContextMenu = m_ctmContext;

            this.Load();

            this.BorderStyle = BorderStyle.None;
            this.Width = this.getWidth();
            this.Height = this.getHeight();
            //初始时表格的字体大小
            base.Font = new Font("宋体", 9);

            lastHeight = this.Height;
            lastWidth = this.Width;
            this.Click += new EventHandler(ctlSourceGrid_Click);
            this.ClipboardMode = SourceGrid.ClipboardMode.Paste
                | SourceGrid.ClipboardMode.Copy | SourceGrid.ClipboardMode.Cut
                | SourceGrid.ClipboardMode.Delete;
            this.FixedColumns = 0;
            this.FixedRows = 0;
            this.timeToReFresh.Interval = 2000;
            this.timeToReFresh.Start();
            this.timeToReFresh.Tick += new EventHandler(this.timeToReFresh_Tick);
            this.Disposed += new EventHandler(this.ctlSourceGrid_Disposed);
            this.Selection.SelectionChanged += new SourceGrid.RangeRegionChangedEventHandler(this.Selection_SelectionChanged);
            this.drawCellAtSameTime += new SourceGrid.GridVirtual.DrawCellAtSameTime(this.ctlSourceGrid_drawCellAtSameTime);
        }
        #endregion

        private void Selection_SelectionChanged(object sender, SourceGrid.RangeRegionChangedEventArgs e)
        {
            // Keeps the active cell visible when the grid sits in a scrolled panel on a
            // frmCustomFormBase. Active positions without an REsizableCell are ignored.
            REsizableCell sender1 = this[Selection.ActivePosition] as REsizableCell;
            if (sender1 == null)
                return;
            Rectangle rect = getRectangle(sender1);
            Control c = this.Parent;
            if (!(c.FindForm() is frmCustomFormBase)) return;
            // value is the scroll position at which the cell's bottom plus a 150-pixel margin
            // reaches the end of one LargeChange. Example: a cell at Y 600 with height 40 and
            // LargeChange 500 gives 290. The panel is the control two levels above the grid's
            // parent.
            int value = rect.Y + rect.Height + 150 - ((c.Parent.Parent as Panel).VerticalScroll.LargeChange);
            // The panel only scrolls down. A cell above the current view does not move it.
            if ((c.Parent.Parent as Panel).VerticalScroll.Value < value)
            {
                // value must exceed the current Value, which is at least 0, so the else branch is
                // taken only when value is beyond Maximum, and Maximum is used instead.
                if (value > 0 && value <= (c.Parent.Parent as Panel).VerticalScroll.Maximum)
                    (c.Parent.Parent as Panel).VerticalScroll.Value = value;
                else
                    (c.Parent.Parent as Panel).VerticalScroll.Value = (c.Parent.Parent as Panel).VerticalScroll.Maximum;
            }
        }

        private void timeToReFresh_Tick(object sender, EventArgs e)
        {
            // Recomputing before Invalidate means the repaint sees page-break indexes for the
            // current sizes.
            this.collectionFillRowColumn();
            this.Invalidate();
        }
        private void ctlSourceGrid_Disposed(object sender, EventArgs e)
        {
            this.timeToReFresh.Stop();
            this.timeToReFresh.Dispose();
        }

        /// <summary>
        /// Returning the current AutoScrollPosition keeps the view still when a child control, such
        /// as a cell editor, takes focus, instead of scrolling to that control.
        /// </summary>
        protected override Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            return new Point(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
        }
        #region 公共 属性

        /// <summary>
        /// 是否允许系统进行行自动更改（根据Grid内容）,默认为不自动计算
        /// </summary>
        public bool ForRowAutoCaculate
        {
            get
            {
                return this._forRowAutoCaculate;
            }
            set
            {
                this._forRowAutoCaculate = value;
            }
        }
        /// <summary>
        /// 是否允许系统进行列自动更改(根据Grid内容) ,默认不自动调整
        /// </summary>
        public bool ForColumnAutoCaculate
        {
            get
            {
                return this._forColumnAutoCaculate;
            }
            set
            {
                this._forColumnAutoCaculate = value;
            }
        }
        #endregion        


        protected void ctlSourceGrid_Click(object sender, EventArgs e)
        {
            // Mirrors the first selected cell into the host form's panels, then refits the grid's
            // size and fills the SetGrid and frmAdduceTempCharData fields when those forms are
            // set.
            if (this.Parent == null)
                return;
            if (this.FindForm() is frmCustomFormBase)
            {
                frmCustomFormBase sdsd = this.FindForm() as frmCustomFormBase;
                sdsd.SelectGrid = this;
                PositionCollection Plist = this.Selection.GetSelectionRegion().GetCellsPositions();
                // An empty selection on a frmCustomFormBase returns here, before the resize
                // further down.
                if (Plist.Count == 0)
                    return;
                REsizableCell cell = this[Plist[0]] as REsizableCell;
                if (cell.SelectionFont != null)
                {
                    sdsd.cboSelectFontSize.Text = cell.SelectionFont.Size.ToString();
                    sdsd.cboSelectFont.Text = cell.SelectionFont.FontFamily.Name.ToString();
                }
            }
            // frmUserDefinedEditor gets the cell type as label text and the matching controls: the
            // item list for Item, the min and max boxes for Range, and neither for the other
            // types.
            if (this.FindForm() is frmUserDefinedEditor)
            {
                frmUserDefinedEditor sdsd = this.FindForm() as frmUserDefinedEditor;
                sdsd.SelectGrid = this;
                PositionCollection Plist = this.Selection.GetSelectionRegion().GetCellsPositions();
                if (Plist.Count > 0)
                {
                    REsizableCell cell = this[Plist[0]] as REsizableCell;

                    if (cell == null) return;
                    if (cell.CellsType == REsizableCell.CellType.OnlyRead)
                        sdsd.comboBox1.Text = "只读";
                    if (cell.CellsType == REsizableCell.CellType.ReadAndWrite)
                        sdsd.comboBox1.Text = "读\\写";
                    if (cell.CellsType == REsizableCell.CellType.Range)
                        sdsd.comboBox1.Text = "范围控制";
                    if (cell.CellsType == REsizableCell.CellType.Item)
                        sdsd.comboBox1.Text = "单选";
                    // The item and range controls change only when the cell has a SelectionFont.
                    // Without one, only the type label is updated.
                    if (cell.SelectionFont != null)
                    {
                        sdsd.cboSelectFontSize.Text = cell.SelectionFont.Size.ToString();
                        sdsd.cboSelectFont.Text = cell.SelectionFont.FontFamily.Name.ToString();
                        if (cell.CellsType == REsizableCell.CellType.Item)
                        {
                            sdsd.cboItem.Items.Clear();
                            foreach (string str in cell.Items)
                                sdsd.cboItem.Items.Add(str);
                            sdsd.cboItem.Visible = true;
                            sdsd.txtAddItem.Visible = true;
                            sdsd.btnAddItem.Visible = true;
                            sdsd.btnClearItem.Visible = true;
                            sdsd.cboItem.Items.Clear();
                            foreach (string str in cell.Items)
                                sdsd.cboItem.Items.Add(str);
                            sdsd.txtAddItem.Text = "";

                            sdsd.txtmax.Visible = false;
                            sdsd.txtmin.Visible = false;
                            sdsd.lblmax.Visible = false;
                            sdsd.lblmin.Visible = false;
                        }
                        else if (cell.CellsType == REsizableCell.CellType.Range)
                        {
                            sdsd.txtmin.Text = "";
                            sdsd.txtmax.Text = "";
                            sdsd.cboItem.Visible = false;
                            sdsd.txtAddItem.Visible = false;
                            sdsd.btnAddItem.Visible = false;
                            sdsd.btnClearItem.Visible = false;

                            sdsd.txtmax.Visible = true;
                            sdsd.txtmax.Text = cell.max.ToString();
                            sdsd.txtmin.Visible = true;
                            sdsd.txtmin.Text = cell.min.ToString();
                            sdsd.lblmax.Visible = true;
                            sdsd.lblmin.Visible = true;
                        }

                        else
                        {
                            sdsd.cboItem.Visible = false;
                            sdsd.txtAddItem.Visible = false;
                            sdsd.btnAddItem.Visible = false;
                            sdsd.btnClearItem.Visible = false;

                            sdsd.txtmax.Visible = false;
                            sdsd.txtmin.Visible = false;
                            sdsd.lblmax.Visible = false;
                            sdsd.lblmin.Visible = false;
                        }

                    }


                }
                else
                {
                    // With nothing selected the editor shows a prompt, but execution continues to
                    // the resize below.
                    MessageBox.Show("请选中要操作的格子");
                }

            }
            // The resize runs for every click that gets this far, before the selection check that
            // follows.
            this.Width = getWidth();
            this.Height = getHeight();
            if (this.Selection.GetSelectionRegion().GetCellsPositions().Count == 0)
                return;
            PositionCollection Plists = this.Selection.GetSelectionRegion().GetCellsPositions();
            REsizableCell cells1 = this[Plists[0]] as REsizableCell;
            if (newform != null)
            {
                // A null or empty property leaves the panel's current text in place rather than
                // clearing it, so text from a previously clicked cell can stay visible.
                if (cells1.变量名 == null || cells1.变量名 == "") { }
                else
                    newform.txtCalBianLiang.Text = cells1.变量名;
                if (cells1.计算公式 == null || cells1.计算公式 == "") { }
                else
                    newform.txtCalCalculateEx.Text = cells1.计算公式;
                if (cells1.分组 == null || cells1.分组 == "") { }
                else
                    newform.txtCalgroup.Text = cells1.分组;
                if (cells1.控件计算值 == null || cells1.控件计算值 == "") { }
                else
                    newform.txtCalValue.Text = cells1.控件计算值;
                if (cells1.控件类型 == null || cells1.控件类型 == "") { }
                else
                    newform.cboLblCalType.Text = cells1.控件类型;
                if (cells1.SelectionFont != null)
                {
                    newform.cboSelectFontSize.Text = cells1.SelectionFont.Size.ToString();
                    newform.cboSelectFont.Text = cells1.SelectionFont.FontFamily.Name.ToString();
                }
                // Row and column are shown 1-based: row index 0, column index 2 shows as 行:1__列:3.
                newform.ForIndex.Text = "行:" + (cells1.Row.Index + 1).ToString() + "__列:" + (cells1.Column.Index + 1).ToString();
            }
            if (charData != null)
            {
                // The panel receives the cell object itself, not a copy of its values.
                charData.CurrentCell = cells1;
                charData.ForIndex.Text = "行:" + (cells1.Row.Index + 1).ToString() + "__列:" + (cells1.Column.Index + 1).ToString();
            }

        }
        /// <summary>
        /// 载入Grid内容
        /// </summary>
        public void Load()
        {
            // RowsCount is set to 2 and one row is then inserted at the top, so Load ends with
            // three rows. Calling it again trims or pads to that count and replaces every cell
            // with a blank REsizableCell. With 4 columns and the defaults, the cells span 480 by
            // 120 pixels.
            base.RowsCount = 2;
            this.Rows.Insert(0);
            //初始化Grid
            for (int i = 0; i < base.ColumnsCount; ++i)
            {
                this.Columns[i].Width = WidthDefault;
                for (int j = 0; j < base.RowsCount; j++)
                {
                    this.Rows[j].Height = HeightDefault;
                    this[j, i] = new REsizableCell(richText, this, true);
                }
            }
        }

        private void Rows_RowHeightChanged(object sender, SourceGrid.RowInfoEventArgs e)
        {
            // Height is refitted with getHeight only while the bottom edge stays within the
            // parent's height minus 80. Example: with a parent 600 high and Top 100, Height 420
            // (bottom 520) still refits but 421 does not.
            if (this.Parent == null) return;
            if (!this.FixedGridWidthHeight)
                if ((this.Height + this.Top) <= this.Parent.Height - 80)
                    this.Height = this.getHeight();
        }
        /// <summary>
        /// 计算定式区域范围
        /// </summary>
        private void collectionFillRowColumn()
        {

            int i;
            // Totals are reset on each run, because the fixed counts and sizes can change between
            // ticks.
            fixRowHeight = 0;
            fixColumnWidth = 0;
            for (i = 0; i < base.FixedRows; i++)
            {
                fixRowHeight += base.Rows[i].Height;
            }
            for (i = 0; i < base.FixedColumns; i++)
            {
                fixColumnWidth += base.Columns[i].Width;
            }
            FillColumnIndex = new System.Collections.Generic.List<int>();
            // Walks the non-fixed columns and adds widths to the fixed width. When the total
            // exceeds Width, the previous column is recorded as the last one that fits, and
            // counting restarts at the fixed width plus the current column.
            int sum = fixColumnWidth;
            for (i = base.FixedColumns; i < base.ColumnsCount; i++)
            {
                sum += base.Columns[i].Width;
                if (sum > (this.Width))
                {
                    // Example: Width 480, no fixed columns and five columns 120 wide. The totals
                    // run 120, 240, 360 and 480 (not over), then 600 at index 4, so 3 is recorded
                    // and the total restarts at 120, giving FillColumnIndex [3].
                    FillColumnIndex.Add(i - 1);
                    sum = fixColumnWidth + base.Columns[i].Width;
                }
            }
            FillRowIndex = new System.Collections.Generic.List<int>();
            sum = fixRowHeight;
            // Rows follow the same rule against Height, so each recorded index is the last row
            // that fits on its page.
            for (i = base.FixedRows; i < base.RowsCount; i++)
            {
                sum += base.Rows[i].Height;
                if (sum > (this.Height))
                {
                    FillRowIndex.Add(i - 1);
                    sum = fixRowHeight + base.Rows[i].Height;
                }
            }

        }
        /// <summary>
        /// The same calculation with an event-handler signature, so it can be attached to events
        /// that pass a sender and EventArgs.
        /// </summary>
        private void collectionFillRowColumn(object sender, EventArgs e)
        {
            this.collectionFillRowColumn();
        }

        private void ColumnWidthChanged(object sender, SourceGrid.ColumnInfoEventArgs e)
        {


            if (this.Parent == null)
                return;
            // Width refits only while the right edge stays within the parent's width minus 60.
            // Example: with a parent 800 wide and Left 100, Width 640 still refits but 641 does
            // not.
            if (!this.FixedGridWidthHeight)
                if ((this.Width + this.Left) <= this.Parent.Width - 60)
                    this.Width = this.getWidth();
        }

        #region 打印相关属性 成员


        /// <summary>
        /// Print state starts with borders on and every start index and page counter at 0. Header,
        /// footer and title text start empty with null fonts, and the print range starts empty.
        /// </summary>
        private bool printBorder = true;

        private int printBorderRowStart = 0;
        private int printBorderColumnStart = 0;
        private int printRowStart = 0;
        private int printColumnStart = 0;
        private bool starSecondPrint = false;
        private int CellTextChangedMode = 1;
        private bool CellTextChangedWhen2CanEdior = false;
        private System.Drawing.Font m_PageHeaderFont = null;
        private System.String m_PageHeaderText = String.Empty;
        private System.Drawing.Font m_PageFooterFont = null;
        private System.String m_PageFooterText = String.Empty;
        private System.Drawing.Font m_PageTitleFont = null;
        private System.String m_PageTitleText = String.Empty;
        public int m_NextRowToPrint = 0;
        private int m_NextColumnToPrint = 0;
        private float m_HeaderHeight = 0F;
        private float m_TitleHeight = 0F;
        private float m_FooterHeight = 0F;
        private int m_PageCount = 0;
        private int m_PageNo = 0;
        private SourceGrid.Range m_RangeToPrint = SourceGrid.Range.Empty;
        private System.Drawing.Pen m_BorderPen = null;

        private bool m_RepeatFixedRows = false;
        private SourceGrid.Cells.Views.Cell m_HeaderCellPrintView = new SourceGrid.Cells.Views.Cell();
        private string bandControl = "";




        #endregion


        #region 打印相关属性

        /// <summary>
        /// 计算文字占用长度
        /// </summary>
        private forCalculateRichTextBoxConTextSize richtextbox
            = new forCalculateRichTextBoxConTextSize();


        /// <summary>
        /// 控制第二页打印表头的格式显示
        /// </summary>
        /// 
        public bool needToPrintFootOtherControl = false;

        #endregion
    }


    #endregion
}
