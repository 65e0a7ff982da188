/*
 * Defines the SourceGrid rich-text cell types that the chart tool's grids are built from. DrawCell
 * holds border, colour, slash, status and data-binding flags, and its EditorEnd controller records
 * the editor's selection when editing ends, marks HadEdit and raises CellValueChanged. EditCell
 * can check numeric input against an inclusive min/max range, copies accepted text into
 * DisplayString, and raises ValueChanged when that string changes. EditDelFuctionCell,
 * ClassDrawCell, ChooseColor and DrawAddCell turn editing off in their constructors and only hold
 * state such as hit rectangles, a colour or a mark. Setting CanEdit on several of them invalidates
 * the cell so the grid repaints it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SourceGrid.Cells.Virtual;
using DevAge.Windows.Forms;
using DevAge.Drawing;
using System.Windows.Forms;
namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 单元格类,是整个soureGrid控件的最核心单元
    /// </summary>
    public class DrawCell : SourceGrid.Cells.RichTextBox
    {
        public SourceGrid.Range TempRange;
        /// <summary>
        /// Cached plain text and the editor rtf it was read from, so Text only re-reads DisplayText
        /// when the editor's rtf has changed since the last read.
        /// </summary>
        private string text = "";
        private string textRtf = "";
        #region 属性
        public string Text
        {
            get
            {
                // Relies on Editor being the SourceGrid RichTextBox editor assigned in the
                // constructor. When the rtf differs from the cached copy, both cache fields are
                // refreshed before returning.
                if (textRtf != (Editor as SourceGrid.Cells.Editors.RichTextBox).rtf)
                {
                    textRtf = (Editor as SourceGrid.Cells.Editors.RichTextBox).rtf;
                    text = DisplayText;
                    return text;
                }
                else
                    return text;
            }

        }
        /// <summary>
        /// 左边的Boder颜色
        /// </summary>
        private int leftBoth = 1; public int LeftBoth { get { return leftBoth; } set { leftBoth = value; } }
        /// <summary>
        /// 右边的Boder颜色
        /// </summary>
        private int rightBoth = 1; public int RightBoth { get { return rightBoth; } set { rightBoth = value; } }
        /// <summary>
        /// 上面的Boder颜色
        /// </summary>
        private int topBoth = 1; public int TopBoth { get { return topBoth; } set { topBoth = value; } }
        /// <summary>
        /// 下面的Boder颜色
        /// </summary>
        private int botBoth = 1; public int BotBoth { get { return botBoth; } set { botBoth = value; } }
        /// <summary>
        /// 保存第一次显示的参数
        /// </summary>
        public List<string> FirstDisplayS = new List<string>();
        /// <summary>
        /// 保存第二次显示的类型(红色、蓝色、绿色等)
        /// </summary>
        public List<int> SecondDisplayType = new List<int>();
        /// <summary>
        /// 是否有左边框，默认无
        /// </summary>
        private bool drawLeft = false; public bool DrawLeft { get { return drawLeft; } set { drawLeft = value; } }
        /// <summary>
        /// 是否有上边框，默认无
        /// </summary>
        private bool drawTop = false; public bool DrawTop { get { return drawTop; } set { drawTop = value; } }
        /// <summary>
        /// 是否有右边框，默认无
        /// </summary>
        private bool drawRight = false; public bool DrawRight { get { return drawRight; } set { drawRight = value; } }
        /// <summary>
        /// 类型
        /// 0：长期执行
        /// 1：临时执行
        /// </summary>
        private int type = 0; public int Type { get { return type; } set { type = value; } }
        /// <summary>
        /// 是否已绑定过数据
        /// </summary>
        private bool isBindingData = false; public bool IsBindingData { get { return isBindingData; } set { isBindingData = value; } }
        /// <summary>
        /// 是否应为时间单元格
        /// </summary>
        private bool isDateCell = false; public bool IsDateCell { get { return isDateCell; } set { isDateCell = value; } }
        /// <summary>
        /// 以上属于随病情变化的单元格
        /// </summary>
        public bool isStatusPaintCell = false;
        /// <summary>
        /// 病情的文字显示
        /// </summary>
        public List<string> StatusStr = new List<string>();
        /// <summary>
        /// 单元格斜线类型
        /// </summary>
        private int slashType = 0; public int SlashType { get { return slashType; } set { slashType = value; } }
        /// <summary>
        /// 是否可编辑
        /// </summary>
        private bool canEdit = false;
        /// <summary>
        /// Switches the editor between Focus, DoubleClick and AnyKey editing and no editing. The
        /// constructor already turns these modes on, so a new cell can be edited even though
        /// canEdit starts false; editing is only turned off once this setter runs with false.
        /// </summary>
        public bool CanEdit
        {
            get { return canEdit; }
            set
            {
                canEdit = value;
                if (value)
                    this.Editor.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.AnyKey;
                else
                    this.Editor.EditableMode = SourceGrid.EditableMode.None;
            }
        }
        /// <summary>
        /// 是否有编辑记录
        /// </summary>
        public bool HadEdit = false;
        private bool drawDown = false;
        /// <summary>
        /// 是否有下边框，默认无
        /// </summary>
        public bool DrawDown { get { return drawDown; } set { drawDown = value; } }
        /// <summary>
        /// Each border colour defaults to black and is only stored by this class.
        /// </summary>
        private Color drawLeftColor = Color.Black;
        /// <summary>
        /// 左边框的颜色
        /// </summary>
        public Color DrawLeftColor { get { return drawLeftColor; } set { drawLeftColor = value; } }
        private Color drawRightColor = Color.Black;
        /// <summary>
        /// 右边框的颜色
        /// </summary>
        public Color DrawRightColor { get { return drawRightColor; } set { drawRightColor = value; } }
        private Color drawDownColor = Color.Black;
        /// <summary>
        /// 下边框的颜色
        /// </summary>
        public Color DrawDownColor { get { return drawDownColor; } set { drawDownColor = value; } }
        private Color drawTopColor = Color.Black;
        /// <summary>
        /// 上边框的颜色
        /// </summary>
        public Color DrawTopColor { get { return drawTopColor; } set { drawTopColor = value; } }
        /// <summary>
        /// 是否是默认数据处理的起始单元
        /// </summary>
        private bool isDefautDataStart = false;
        /// <summary>
        /// 是否是默认数据处理的起始单元
        /// </summary>
        public bool IsDefautDataStart { get { return isDefautDataStart; } set { isDefautDataStart = value; if (value && (Grid as TestGrid) != null) { (Grid as TestGrid).StartCell = new SourceGrid.Position(Row.Index, Column.Index); } } }
        #endregion

        /// <summary>
        /// 单元格内容改变事件代理
        /// </summary>
        public delegate void CellValueChangedHandler(object sender, EventArgs e);
        /// <summary>
        /// 单元格内容改变事件
        /// </summary>
        public event CellValueChangedHandler CellValueChanged;

        /// <summary>
        /// Baseline rtf. When editing ends, HadEdit is set if the cell's rich-text Rtf differs from
        /// this string.
        /// </summary>
        public string strRtf = "";
        /// <summary>
        /// Gives the cell its own RichTextBox editor with focus, double-click and any-key editing,
        /// wraps text, and attaches EditorEnd so each finished edit is tracked.
        /// </summary>
        public DrawCell(SourceGrid.GridVirtual grid)
            : base(grid)
        {
            SourceGrid.Cells.Editors.RichTextBox edit = new SourceGrid.Cells.Editors.RichTextBox(grid);
            edit.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.AnyKey;
            View.WordWrap = true;
            // Editor must be set here before Text or CanEdit are used, because both dereference
            // it.
            this.Editor = edit;
            AddController(new EditorEnd());
        }
        /// <summary>
        /// Snapshot of the editor control's selection, taken when editing ends. If reading it
        /// fails, the previous values are kept.
        /// </summary>
        public string SelectText = string.Empty;
        public int SelectStart = 0;
        public int SelectLength = 0;
        class EditorEnd : SourceGrid.Cells.Controllers.ControllerBase
        {
            public override void OnEditStarted(SourceGrid.CellContext sender, EventArgs e)
            {
                base.OnEditStarted(sender, e);
                DrawCell d = sender.Cell as DrawCell;
            }
            public override void OnEditStarting(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e)
            {
                base.OnEditStarting(sender, e);
            }
            public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
            {
                // The selection is read before the base handler runs. Any exception from the casts
                // or the control is swallowed, so a failed read leaves SelectText, SelectStart and
                // SelectLength unchanged.
                DrawCell d = sender.Cell as DrawCell;
                try
                {
                    d.SelectText = ((d.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as System.Windows.Forms.TextBoxBase).SelectedText;
                    d.SelectStart = ((d.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as System.Windows.Forms.TextBoxBase).SelectionStart;
                    d.SelectLength = ((d.Editor as SourceGrid.Cells.Editors.RichTextBox).Control as System.Windows.Forms.TextBoxBase).SelectionLength;
                }
                catch
                { }
                base.OnEditEnded(sender, e);
                // Value is expected to be DevAge RichText. HadEdit is only ever set to true here
                // and is never cleared, so one changed edit keeps the flag set.
                if (sender.Value != null)
                {
                    if ((sender.Value as DevAge.Windows.Forms.RichText).Rtf != d.strRtf)
                        d.HadEdit = true;
                }
                // CellValueChanged is raised only when the cell belongs to a TestGrid and has a
                // subscriber. The sender passed on is the CellContext, not the cell.
                if (d.Grid as TestGrid != null)
                {
                    TestGrid test = d.Grid as TestGrid;
                    if (d.CellValueChanged != null)
                        d.CellValueChanged(sender, new EventArgs());
                }
            }
        }

    }
    /// <summary>
    /// 编辑删除功能单元格
    /// </summary>
    public class EditDelFuctionCell : SourceGrid.Cells.RichTextBox
    {
        /// <summary>
        /// 事件代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ValueChangeHandler(object sender, EventArgs e);
        /// <summary>
        /// 值改变事件
        /// </summary>
        public event ValueChangeHandler ValueChange;
        /// <summary>
        /// 编辑图标的矩形区域
        /// </summary>
        private RectangleF editRect;
        /// <summary>
        /// Hit rectangles for the edit and delete icons. This class only stores them and never
        /// computes them.
        /// </summary>
        public RectangleF EditRect { get { return editRect; } set { editRect = value; } }
        /// <summary>
        /// 删除图标的矩形区域
        /// </summary>
        private RectangleF delRect;
        public RectangleF DelRect { get { return delRect; } set { delRect = value; } }
        /// <summary>
        /// 是否可编辑
        /// </summary>
        private bool canEdit = false;
        /// <summary>
        /// Going from editable to not editable inside a ConfigGrid whose Stlye is 1 raises
        /// ValueChange before the flag changes. A pending BlState then overrides the requested
        /// value once. For example, with canEdit true and BlState true, setting false fires
        /// ValueChange, keeps canEdit true and clears BlState. A second call with false fires
        /// ValueChange again and finally stores false.
        /// </summary>
        public bool CanEdit
        {
            get { return canEdit; }
            set
            {
                if (value == false && canEdit == true)
                {
                    if (Grid as ConfigGrid != null)
                    {
                        ConfigGrid config = Grid as ConfigGrid;
                        if (config.Stlye == 1)
                        {
                            if (ValueChange != null)
                                ValueChange(this, new EventArgs());
                        }
                    }
                }
                if (blState == true)
                {
                    canEdit = true;
                    blState = false;
                }
                else
                    canEdit = value;
                // Repaints the cell so its drawn state follows canEdit. This setter does not
                // change the editor's EditableMode.
                Grid.InvalidateCell(this);
            }
        }
        /// <summary>
        /// One-shot flag: the next CanEdit assignment forces true and resets this to false.
        /// </summary>
        private bool blState = false;
        public bool BlState { get { return blState; } set { blState = value; } }

        #region 鼠标单击事件
        /// <summary>
        /// Forwards clicks to the base controller unchanged.
        /// </summary>
        class cellClick : SourceGrid.Cells.Controllers.ControllerBase
        {
            public override void OnClick(SourceGrid.CellContext sender, EventArgs e)
            {
                base.OnClick(sender, e);
            }
        }
        #endregion

        public EditDelFuctionCell(SourceGrid.GridVirtual grid)
            : base(grid)
        {
            // Text editing is always off. CanEdit here only affects ValueChange and repainting.
            this.Editor.EditableMode = SourceGrid.EditableMode.None;
            cellClick cellClick = new cellClick();
            Controller.AddController(cellClick);
        }

    }

    /// <summary>
    /// 颜色区分子弹出窗口
    /// </summary>
    public class ClassDrawCell : SourceGrid.Cells.RichTextBox
    {

        private bool canEdit = false;
        /// <summary>
        /// Stores the flag and repaints. Unlike DrawCell and EditCell, this does not change the
        /// EditableMode.
        /// </summary>
        public bool CanEdit
        {
            get { return canEdit; }
            set
            {
                canEdit = value;
                Grid.InvalidateCell(this);
            }
        }
        /// <summary>
        /// Integer mark kept for whoever draws the cell. Nothing in this class reads it.
        /// </summary>
        private int drawMark = 0;
        public int DrawMark
        {
            get { return drawMark; }
            set { drawMark = value; }
        }
        public ClassDrawCell(SourceGrid.GridVirtual grid)
            : base(grid)
        {
            this.Editor.EditableMode = SourceGrid.EditableMode.None;
        }
    }

    /// <summary>
    /// 颜色选择单元格
    /// </summary>
    public class ChooseColor : SourceGrid.Cells.RichTextBox
    {
        /// <summary>
        /// Selected colour; defaults to AliceBlue until a caller sets it.
        /// </summary>
        private Color selectColor = Color.AliceBlue;
        public Color SelectColor
        {
            get { return selectColor; }
            set { selectColor = value; }
        }
        private bool canEdit = false;
        /// <summary>
        /// 是否可编辑 默认false
        /// </summary>
        public bool CanEdit
        {
            get { return canEdit; }
            set
            {
                canEdit = value;
                Grid.InvalidateCell(this);
            }
        }
        public ChooseColor(SourceGrid.GridVirtual grid)
            : base(grid)
        {
            this.Editor.EditableMode = SourceGrid.EditableMode.None;
        }
        class cellClick : SourceGrid.Cells.Controllers.ControllerBase
        {
            public override void OnClick(SourceGrid.CellContext sender, EventArgs e)
            {
                base.OnClick(sender, e);
            }
        }
    }

    /// <summary>
    /// 添加按钮单元格(+)
    /// </summary>
    public class DrawAddCell : SourceGrid.Cells.RichTextBox
    {
        /// <summary>
        /// Clickable area of the add button. It is stored only; callers set it and test against it.
        /// </summary>
        private RectangleF clickRect;
        public RectangleF ClickRect
        {
            get
            {
                return clickRect;
            }
            set
            {
                clickRect = value;
            }
        }
        public DrawAddCell(SourceGrid.GridVirtual grid)
            : base(grid)
        {
            this.Editor.EditableMode = SourceGrid.EditableMode.None;
        }

    }
    /// <summary>
    /// Input cell whose editing starts on double-click only when CanEdit is true. On edit end it
    /// either range-checks a number or accepts any text, keeping DisplayString and IsClear up to
    /// date.
    /// </summary>
    public class EditCell : SourceGrid.Cells.RichTextBox
    {
        class EditorEnd : SourceGrid.Cells.Controllers.ControllerBase
        {
            /// <summary>
            /// Flags the owning ConfigGrid or RecordInfoGird as editing and stores the active
            /// context. The two checks are independent of each other.
            /// </summary>
            public override void OnEditStarted(SourceGrid.CellContext sender, EventArgs e)
            {
                base.OnEditStarted(sender, e);
                ConfigGrid grid = sender.Grid as ConfigGrid;
                if (grid != null)
                {
                    grid.isEditing = true;
                    grid.editingContext = sender;
                }
                RecordInfoGird grid1 = sender.Grid as RecordInfoGird;
                if (grid1 != null)
                {
                    grid1.isEditing = true;
                    grid1.editingContext = sender;
                }
            }
            public override void OnEditStarting(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e)
            {
                base.OnEditStarting(sender, e);
            }
            public override void OnKeyPress(SourceGrid.CellContext sender, KeyPressEventArgs e)
            {
                base.OnKeyPress(sender, e);
            }

            /// <summary>
            /// The base handler runs first, then the text is validated. When isPanduan is set,
            /// blank text sets IsClear and leaves DisplayString alone. Text that is not a number,
            /// or a number outside min..max inclusive, clears the cell and shows a message. For
            /// example, with min 35 and max 42, "36.5" is accepted and "43" is rejected. With both
            /// bounds left at 0, only 0 passes.
            /// </summary>
            public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
            {
                base.OnEditEnded(sender, e);
                EditCell p = sender.Cell as EditCell;
                // Assumes the controller is only attached to EditCell instances, so p is not null.
                if (p.isPanduan)
                {
                    float value = 0;
                    if (sender.DisplayText.Trim() != "")
                    {
                        bool r = float.TryParse(sender.DisplayText, out value);
                        if (!r)
                        {
                            // Goes through EditCell.Value, which also resets the cached text.
                            // Setting DisplayString to an empty string may raise ValueChanged.
                            p.Value = null;
                            p.DisplayString = "";
                            MessageBox.Show("请输入数字!");
                        }
                        else
                        {
                            if (value < p.min || value > p.max)
                            {
                                MessageBox.Show("超出范围!请输入(" + p.min.ToString() + "-" + p.max.ToString() + ")范围的值");
                                p.Value = null;
                                p.DisplayString = "";
                            }
                            else
                                p.DisplayString = sender.DisplayText;
                        }
                    }
                    else
                    {
                        // IsClear is only set here, never reset; blank input does not touch Value
                        // or DisplayString.
                        p.IsClear = true;
                    }
                }
                else
                {
                    // Without range checking, any text is accepted, and empty text also flags
                    // IsClear.
                    p.DisplayString = sender.DisplayText;
                    if (string.IsNullOrEmpty(p.DisplayString))
                    {
                        p.IsClear = true;
                    }
                }
            }

        }

        //事件代理
        public delegate void ValueHandler(int index);
        //值改变事件
        public event EditCell.ValueHandler ValueChanged;

        public object Tag;
        /// <summary>
        /// Same rtf-keyed cache as DrawCell.Text, except it yields an empty string while Value is
        /// null.
        /// </summary>
        public string Text
        {
            get
            {
                if (textRtf != (Editor as SourceGrid.Cells.Editors.RichTextBox).rtf)
                {
                    textRtf = (Editor as SourceGrid.Cells.Editors.RichTextBox).rtf;
                    if (Value != null)
                        text = DisplayText;
                    else
                        text = "";
                    return text;
                }
                else
                    return text;
            }
        }
        /// <summary>
        /// Hides the base Value, so only assignments typed as EditCell reset the text cache. Writes
        /// made through a base-class reference skip the reset.
        /// </summary>
        public object Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
                text = "";
                textRtf = "";
            }
        }
        public float FastDownValue = -999;
        private string text = "";
        private string textRtf = "";
        /// <summary>
        /// Set when an edit ends with empty text; nothing in this class clears it.
        /// </summary>
        public bool IsClear = false;
        private bool canEdit = false;
        //是否判断范围
        public bool isPanduan = false;
        //如果要判断范围 默认值
        public float min = 0;
        /// <summary>
        /// Inclusive upper bound, used with min only when isPanduan is true. Both bounds start at
        /// 0.
        /// </summary>
        public float max = 0;
        /// <summary>
        /// The end field initializer runs before this body, so the controller exists when
        /// AddController is called. Editing starts disabled, and the initial rich-text value goes
        /// through the hiding Value setter.
        /// </summary>
        public EditCell(SourceGrid.GridVirtual grid)
            : base(grid)
        {
            this.Editor.EditableMode = SourceGrid.EditableMode.None;
            Value = PublicMethod.TurnToRichText("");
            View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            AddController(end);
        }
        /// <summary>
        /// 是否可编辑 默认false
        /// </summary>
        public bool CanEdit
        {
            get { return canEdit; }
            // Enables double-click editing only; typing or focus alone does not start an edit.
            set
            {
                canEdit = value;
                Grid.InvalidateCell(this);
                if (value)
                {
                    this.Editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
                }
                else
                {
                    this.Editor.EditableMode = SourceGrid.EditableMode.None;
                }
            }
        }
        private string displayString = "";
        /// <summary>
        /// ValueChanged fires before the new string is stored, so a handler reading DisplayString
        /// still sees the old value. It fires only when the value differs, and the index passed is
        /// always 0.
        /// </summary>
        public string DisplayString
        {
            get { return displayString; }
            set
            {
                if (displayString != value)
                    if (ValueChanged != null)
                    {
                        ValueChanged(0);
                    }
                displayString = value;
            }
        }


        /// <summary>
        /// Single controller instance per cell, created by the field initializer before the
        /// constructor body.
        /// </summary>
        EditorEnd end = new EditorEnd();

    }

}
