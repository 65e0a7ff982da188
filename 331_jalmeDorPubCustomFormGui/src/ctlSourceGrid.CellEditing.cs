/*
 * Adds cell-editing behaviour to a SourceGrid-based grid, plus the data records and interop
 * helpers it uses. When a cell enters edit, the controller saves the grid, the cell and a new
 * measuring rich text box in shared fields, then reacts by cell type: Item cells get a modal pick
 * list, and OnlyRead cells are locked. Resize, key and edit-end handlers read that shared state,
 * so OnEditStarted must run before them. At edit end, Range input is checked as a number, empty
 * grid slots are filled, and the cell's row span or last row height grows to fit its text. A Win32
 * EM_FORMATRANGE wrapper renders or measures rich text onto a Graphics.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using DevAge.Windows.Forms;

using jalmeDor;


using SourceGrid;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;


using RichTextBox = System.Windows.Forms.RichTextBox;
using RichText = DevAge.Windows.Forms.RichText;

#endregion 命名空间
namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlSourceGrid : Grid, infPublicFuntion
    {

        /// <summary>
        /// Flat, XML-serializable record of one cell's position, span, size, appearance, content
        /// and options; every member is a public field so XmlSerializer can read and write it
        /// directly.
        /// </summary>
        [Serializable]
        [XmlType(AnonymousType = true)]
        public class xmlCellStyleInfo
        {
            /// <summary>
            /// These two flags are stored as text, defaulting to the string "False", rather than as
            /// bool.
            /// </summary>
            public string IsBackSlash = "False";
            public string isHeadCell = "False";
            /// <summary>
            /// Grid coordinates and spans of the cell this record describes.
            /// </summary>
            public int cellRowIndex;
            public int cellColumnIndex;
            public int cellRowSpan;
            public int cellColumnSpan;
            public int CellHeight;
            public int CellWidth;
            public string headfontsize;
            public string brush;
            /// <summary>
            /// Numeric bounds; the Range check in OnEditEnded reads min and max from the cell
            /// itself.
            /// </summary>
            public float min;
            public float max;
            /// <summary>
            /// Option strings; on the cell, the matching Items list fills the pick list shown for
            /// Item cells.
            /// </summary>
            public List<string> items;
            public REsizableCell.CellType CellsType;
            public bool IsAutographCell;
            /// <summary>
            /// RTF markup of the cell content.
            /// </summary>
            public string rtf;
            public bool DisplayforSpan = false;
            public string str1 = "";
            public string str2 = "";
            public string str3 = "";
            public string backcolor;
            public string align;
            /// <summary>
            /// Defaults to an empty string rather than null, so XmlSerializer still writes the
            /// element when nothing is assigned.
            /// </summary>
            public string 控件计算值 = "";
            public string 分组 = "";
            public string 控件类型 = "";
            public string 计算公式 = "";
            public string 变量名 = "";
            public string Script;
            public bool IsSignForInfo;


        }
        /// <summary>
        /// Pairs a target cell position with a source position to copy from and a text value.
        /// </summary>
        public class xmlSaveStyleInfo
        {
            public int cellRowIndex;
            public int cellColumnIndex;
            public int copyRowIndex;
            public int copyColumnIndex;
            public string Value;
        }
        /// <summary>
        /// Members carry explicit, non-contiguous values (0, 1, 2, 10, 11, 20), so any stored or
        /// compared number depends on these values, not on declaration order.
        /// </summary>
        public enum SignType
        {
            所属员工部门医生 = 1,
            所属员工部门护士 = 2,
            所属员工部门主任医师 = 10,
            所属员工部门护士长 = 20,
            所属员工部门医生除实习生 = 11,
            所属员工部门所有员工 = 0
        }

        /// <summary>
        /// 自定义单元格类
        /// </summary>
        public partial class REsizableCell : SourceGrid.Cells.RichTextBox
        {
            private partial class DoubleClickEditing : SourceGrid.Cells.Controllers.RichTextBox
            {
                //监听文本框高度的变化值
                private void Control_ContentsResized(object sender, ContentsResizedEventArgs e)
                {
                    // In the unchanged-size mode, content growth never touches the grid.
                    if (vgrid.CellTextChangedMode == ctlSourceGrid.enumCellTextChangedMode.单元格大小不变化) return;
                    // Adds up the heights of all spanned rows and the widths of all spanned
                    // columns; for example, RowSpan 2 over rows of 20 and 25 gives totalHeight 45.
                    int totalWidth = 0, totalHeight = 0;
                    //计算单元格宽、高度
                    SourceGrid.CellContext ctx = vcell.GetContext();
                    for (int i = 0; i < vcell.RowSpan; i++)
                        totalHeight = totalHeight + vcell.Grid.Rows.GetHeight(ctx.Position.Row + i);
                    for (int i = 0; i < vcell.ColumnSpan; i++)
                        totalWidth = totalWidth + vcell.Grid.Columns.GetWidth(ctx.Position.Column + i);

                    // Acts only when the sending box is exactly one pixel wider than the cell's
                    // spanned width; resize events from a box of any other width are ignored.
                    if ((sender as RichTextBox).Width != totalWidth + 1)

                        return;

                    // margin is the height of every spanned row except the last, so only the last
                    // row is resized; rows 20, 25 and 30 give margin 45, and a new box height of
                    // 100 sets the last row to 55.
                    int margin = 0;
                    for (int ii = 0; ii < vcell.RowSpan - 1; ii++)
                        margin = margin + vcell.Grid.Rows.GetHeight(ctx.Position.Row + ii);

                    // Only real cell positions are handled; a negative row or column index skips
                    // all resizing.
                    if (ctx.Position.Row >= 0 && ctx.Position.Column >= 0)
                    {
                        // Content taller than the cell: grow the last row to the content height
                        // plus 10 pixels.
                        if (totalHeight < e.NewRectangle.Height)
                        {
                            if (vgrid.CellTextChangedMode == ctlSourceGrid.enumCellTextChangedMode.增加单元格大小)
                            {

                                rtb.Height = e.NewRectangle.Height + 10;
                                vcell.Grid.Rows.SetHeight(ctx.Position.Row + vcell.RowSpan - 1, rtb.Height - margin);

                            }
                        }
                        else
                        {
                            // Content no taller than the cell: recompute the row height from the
                            // estimated text heights of every rich text cell in the last spanned
                            // row.
                            if (vgrid.CellTextChangedMode == ctlSourceGrid.enumCellTextChangedMode.增加单元格大小)
                            {
                                // The two slots hold the tallest and second-tallest estimates and
                                // their column indexes; all start at 0.
                                int LongerhangHight1 = 0;
                                int LongerhangHight2 = 0;
                                int LonghiIndex1 = 0;
                                int LonghiIndex2 = 0;
                                // Covers the whole last spanned row, from column 0 to the last
                                // column.
                                SourceGrid.Range ashangege = new SourceGrid.Range(ctx.Position.Row + vcell.RowSpan - 1, 0, ctx.Position.Row + vcell.RowSpan - 1, vgrid.ColumnsCount - 1);
                                foreach (SourceGrid.Position posi in ashangege.GetCellsPositions())
                                {
                                    if (vgrid[posi].Editor is SourceGrid.Cells.Editors.RichTextBox)
                                    {
                                        // Estimates a line count: characters per line is CellWidth
                                        // divided by font height, and the text length is divided
                                        // by that; width 200 and font height 20 give 10 per line,
                                        // so 45 characters give 4 lines and a height of (4+2)*20 =
                                        // 120.
                                        int letter = (vgrid[posi].Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Text.Length / ((vgrid[posi].CellWidth / (vgrid[posi].Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Font.Height));
                                        int hangHight = (letter + 2) * (vgrid[posi].Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Font.Height;
                                        // Because of >=, a tie takes over the first slot; a new
                                        // maximum replaces the first slot without moving the old
                                        // value into the second.
                                        if (hangHight >= LongerhangHight1)
                                        {
                                            LongerhangHight1 = hangHight;
                                            LonghiIndex1 = posi.Column;
                                        }
                                        else if (hangHight > LongerhangHight2)
                                        {
                                            LongerhangHight2 = hangHight;
                                            LonghiIndex2 = posi.Column;
                                        }
                                    }
                                }
                                // When the edited cell is in the tallest column, its own new
                                // height competes with the runner-up; otherwise the tallest
                                // estimate sets the height.
                                if (ctx.Position.Column == LonghiIndex1)
                                {
                                    if (e.NewRectangle.Height > LongerhangHight2)
                                    {
                                        // The box height never drops below the grid's
                                        // HeightDefault.
                                        if (e.NewRectangle.Height + 10 < vgrid.HeightDefault)
                                            rtb.Height = vgrid.HeightDefault;
                                        else
                                            rtb.Height = e.NewRectangle.Height + 10;
                                    }
                                    else
                                    {
                                        // Below, the height is capped at the runner-up cell's
                                        // current CellHeight when the tallest estimate plus 10
                                        // exceeds it.
                                        if (LongerhangHight2 + 10 < vgrid.HeightDefault)
                                            rtb.Height = vgrid.HeightDefault;
                                        else
                                        {
                                            if (LongerhangHight1 + 10 > vgrid[ctx.Position.Row + vcell.RowSpan - 1, LonghiIndex2].CellHeight)
                                                rtb.Height = vgrid[ctx.Position.Row + vcell.RowSpan - 1, LonghiIndex2].CellHeight;
                                            else
                                                rtb.Height = LongerhangHight2 + 10;
                                        }
                                    }

                                }
                                else
                                {
                                    // For any other column, the tallest estimate decides, floored
                                    // at HeightDefault and capped at that cell's current height.
                                    if (LongerhangHight1 < vgrid.HeightDefault)
                                        rtb.Height = vgrid.HeightDefault;
                                    else
                                    {
                                        if (LongerhangHight1 + 10 > vgrid[ctx.Position.Row + vcell.RowSpan - 1, LonghiIndex1].CellHeight)
                                            rtb.Height = vgrid[ctx.Position.Row + vcell.RowSpan - 1, LonghiIndex1].CellHeight;
                                        else
                                            rtb.Height = LongerhangHight1 + 10;
                                    }
                                }

                                // As in the growing branch, only the last spanned row changes, by
                                // the box height minus the upper rows' margin.
                                vcell.Grid.Rows.SetHeight(
                                        ctx.Position.Row + vcell.RowSpan - 1, rtb.Height - margin);
                            }
                        }

                    }

                }
                /// <summary>
                /// Overwritten with the latest context by the key handlers and by OnEditEnded.
                /// </summary>
                public SourceGrid.CellContext thisCellContext = new SourceGrid.CellContext();
                /// <summary>
                /// Receives the cell's display text in OnEditStarted; the initial literal is
                /// replaced before it is read in the shown code.
                /// </summary>
                string old = "---14c";
                /// <summary>
                /// Set by btn_Click and cleared once the chosen value is applied, so each dialog
                /// starts unselected.
                /// </summary>
                bool bselect = false;



                /// <summary>
                /// Saves the grid and cell into shared fields and creates a fresh measuring box for
                /// the resize handler. It then behaves by cell type: Item cells show a modal pick
                /// list, and OnlyRead cells are made non-editable and their edit is ended at once.
                /// </summary>
                public override void OnEditStarted(SourceGrid.CellContext sender, EventArgs e)
                {
                    base.OnEditStarted(sender, e);

                    REsizableCell cell = sender.Cell as REsizableCell;
                    vgrid = cell.grid as ctlSourceGrid;
                    vcell = cell;

                    // A new box per edit; OnEditEnded disposes it and sets the field to null.
                    rtb = new forCalculateRichTextBoxConTextSize();
                    (cell.rtbEditor.Control as RichTextBox).TextChanged += new EventHandler(Control_TextChanged);
                    rtb.ContentsResized +=
                     new ContentsResizedEventHandler(
                        Control_ContentsResized);



                    //记录原值，供下面检查是否发生变化使用
                    old = sender.DisplayText;


                    // Builds a small fixed-layout dialog holding a label, a combo of the cell's
                    // Items and an OK button.
                    if (cell.CellsType == REsizableCell.CellType.Item)
                    {
                        form = new Form();
                        form.ShowIcon = false;
                        form.Text = "单选控制项";
                        form.Width = 200;
                        form.Height = 120;
                        form.MaximizeBox = false;
                        form.MinimizeBox = false;

                        form.StartPosition = FormStartPosition.CenterScreen;
                        cbo = new ComboBox();
                        cbo.Width = 140;
                        foreach (string s in cell.Items)
                            cbo.Items.Add(s);
                        // An empty Items list leaves nothing selected, so choosing yields empty
                        // text.
                        if (cell.Items.Count > 0)
                        {
                            cbo.SelectedIndex = 0;
                        }
                        lbl = new Label();
                        lbl.Text = "单选控制项：";
                        btn = new Button();
                        btn.Text = "确定";
                        btn.Width = 50;
                        form.Controls.Add(cbo);
                        form.Controls.Add(btn);
                        form.Controls.Add(lbl);
                        lbl.Left = 15;
                        lbl.Top = 10;
                        btn.Left = 112;
                        cbo.Left = 20;
                        btn.Top = 55;
                        cbo.Top = 30;
                        // SelectedIndexChanged is attached after the initial SelectedIndex = 0, so
                        // preselection does not close the dialog; any later change of selection
                        // closes it at once, just like the button.
                        cbo.SelectedIndexChanged += new EventHandler(btn_Click);
                        btn.Click += new EventHandler(btn_Click);
                        // ShowDialog blocks until the dialog closes; closing it from the title bar
                        // leaves bselect false, so the cell value stays as it was.
                        form.ShowDialog();

                        if (bselect)
                        {
                            // Writes the same RTF to the cell value and to the editor control so
                            // both show the choice, with black text and a white background entry.
                            sender.Value = new RichText(getTagRtf(select, "\\red0\\green0\\blue0;", "\\red255\\green255\\blue255;"), false);
                            (sender.Cell.Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Rtf = getTagRtf(select, "\\red0\\green0\\blue0;", "\\red255\\green255\\blue255;");

                           bselect = false;
                        }

                        // Ends editing at once; any exception thrown while ending is swallowed.
                        try
                        {
                            sender.EndEdit(false);
                        }
                        catch { }
                    }

                    #region 替换
                    // Read-only cells lose editability on the editor itself, so later edits are
                    // blocked too, and the current edit ends.
                    if (cell.CellsType == REsizableCell.CellType.OnlyRead)
                    {
                        (cell as SourceGrid.Cells.Virtual.CellVirtual).Editor.EditableMode = SourceGrid.EditableMode.None;


                        sender.EndEdit(false);
                    }
                    #endregion
                }//双击编辑单元格事件, e 系统自动传入双击数值进行编辑
                /// <summary>
                /// Wraps text in a minimal RTF document: a code page 936 header, one font, and a
                /// colour table whose first entry is empty, followed by the two given colours. The
                /// text runs at fs18, which is 9 points. It is inserted without escaping, so braces
                /// and backslashes in it are read as RTF syntax.
                /// </summary>
                private string getTagRtf(string text, string textColor, string textBgColor)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("{\\rtf1\\ansi\\ansicpg936\\deff0\\deflang1033\\deflangfe2052");
                    sb.Append("{\\fonttbl{\\f0\\fnil\\fcharset134\\'cb\\'ce\\'cc\\'e5;}}");
                    // The colour arguments must already be RTF colour entries ending in a
                    // semicolon, such as the red/green/blue strings passed by OnEditStarted.
                    sb.Append("{\\colortbl;");

                    sb.Append(textColor);
                    sb.Append(textBgColor);
                    sb.Append("}");
                    sb.Append("{\\*\\generator Msftedit 5.41.21.2500;}\\viewkind4\\uc1\\pard\\lang2052\\f0\\fs18");
                    sb.Append(text);
                    sb.Append("}");
                    return sb.ToString();
                }
                /// <summary>
                /// 把字符串转换为富文本对象
                /// </summary>
                /// <param name="strNeedToTurn"></param>
                /// <returns></returns>
                public static RichText TurnToRichText(string strNeedToTurn)
                {
                    // A throwaway WinForms RichTextBox turns plain text into RTF; it is disposed
                    // before the RichText is built.
                    RichTextBox rtb = new RichTextBox();
                    rtb.Text = strNeedToTurn;
                    string rtf = rtb.Rtf;
                    rtb.Dispose();
                    return new RichText(rtf, false);
                }

                /// <summary>
                /// Shared by the button and the combo's selection change: saves the combo text,
                /// marks a choice made and closes the dialog so ShowDialog returns.
                /// </summary>
                private void btn_Click(object sender, EventArgs e)
                {
                    select = cbo.Text;
                    bselect = true;
                    form.Close();
                }

                /// <summary>
                /// On Down or Up, scrolls the panel two levels above the grid's parent so the
                /// active cell stays in view, but only inside a frmCustomFormBase. Any exception is
                /// swallowed, including the one thrown when that ancestor is not a Panel.
                /// </summary>
                public override void OnKeyDown(CellContext sender, KeyEventArgs e)
                {

                    base.OnKeyDown(sender, e);
                    // The base handler runs first; the context is saved even for keys that do
                    // nothing here.
                    thisCellContext = sender;
                    if (e.KeyCode == Keys.Down)
                    {

                        try
                        {
                            ctlSourceGrid 当前Grid = (ctlSourceGrid)sender.Grid;
                            REsizableCell targetCell = 当前Grid[当前Grid.Selection.ActivePosition] as REsizableCell;
                            if (targetCell == null) return;
                            Rectangle rec = 当前Grid.getRectangle(targetCell);
                            Control fatherControl = 当前Grid.Parent;

                            if (fatherControl.FindForm() is frmCustomFormBase)
                            {

                                // Down target is cell bottom + 250 − LargeChange; Y 900, height 30
                                // and LargeChange 400 give 780. The panel only scrolls forward,
                                // and a target outside 1..Maximum is clamped to Maximum.
                                int value1 = rec.Y + rec.Height + 250 - ((fatherControl.Parent.Parent) as Panel).VerticalScroll.LargeChange;
                                if (((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value < value1)
                                {

                                    if (value1 > 0 && value1 <= ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Maximum)
                                        ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value = value1;
                                    else
                                        ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value = ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Maximum;

                                }


                            }
                        }
                        catch
                        {


                        }

                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        try
                        {
                            ctlSourceGrid 当前Grid = (ctlSourceGrid)sender.Grid;
                            REsizableCell targetCell = 当前Grid[当前Grid.Selection.ActivePosition] as REsizableCell;
                            if (targetCell == null) return;
                            Rectangle rec = 当前Grid.getRectangle(targetCell);
                            Control fatherControl = 当前Grid.Parent;
                            if (fatherControl.FindForm() is frmCustomFormBase)
                            {

                                // Up target is cell top − height − 600 + Maximum − LargeChange; Y
                                // 900, height 30, Maximum 2000 and LargeChange 400 give 1870. The
                                // panel only scrolls back, and a non-positive target falls to
                                // Minimum.
                                int value1 = rec.Y - rec.Height - 600 + ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Maximum - ((fatherControl.Parent.Parent) as Panel).VerticalScroll.LargeChange;
                                if (((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value > value1)
                                {

                                    if (value1 > 0 && value1 >= ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Minimum)
                                        ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value = value1;
                                    else
                                        ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value = ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Minimum;

                                }

                            }
                        }
                        catch
                        {


                        }
                    }

                }//单元格按键向下事件
                /// <summary>
                /// On Return, starts editing the cell directly below and then scrolls forward with
                /// a 400-pixel lead; any failure, such as no row below, is swallowed.
                /// </summary>
                public override void OnKeyUp(CellContext sender, KeyEventArgs e)
                {
                    base.OnKeyUp(sender, e);
                    thisCellContext = sender;
                    if (e.KeyCode == Keys.Return)
                    {
                        try
                        {
                            // The context for the cell one row down in the same column is built by
                            // hand so StartEdit can open its editor.
                            SourceGrid.CellContext ctx2 = new SourceGrid.CellContext(sender.Grid, new SourceGrid.Position(sender.Position.Row + 1, sender.Position.Column), sender.Grid.GetCell(new SourceGrid.Position(sender.Position.Row + 1, sender.Position.Column)));
                            ctx2.StartEdit();
                            ctlSourceGrid 当前Grid = (ctlSourceGrid)sender.Grid;
                            REsizableCell targetCell = 当前Grid[当前Grid.Selection.ActivePosition] as REsizableCell;
                            if (targetCell == null) return;
                            Rectangle rec = 当前Grid.getRectangle(targetCell);
                            Control fatherControl = 当前Grid.Parent;
                            if (fatherControl.FindForm() is frmCustomFormBase)
                            {

                                int value1 = rec.Y + rec.Height + 400 - ((fatherControl.Parent.Parent) as Panel).VerticalScroll.LargeChange;
                                if (((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value < value1)
                                {

                                    if (value1 > 0 && value1 <= ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Maximum)
                                        ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value = value1;
                                    else
                                        ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Value = ((fatherControl.Parent.Parent) as Panel).VerticalScroll.Maximum;

                                }


                            }
                        }
                        catch
                        {
                        }

                    }
                }//单元格按键向上事件
                /// <summary>
                /// Tidies up after an edit. It disposes the measuring box, validates Range input
                /// and fills empty grid slots. In text-driven size mode, it then makes the cell
                /// tall enough for its content.
                /// </summary>
                public override void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
                {


                    base.OnEditEnded(sender, e);
                    // Relies on OnEditStarted having created rtb for this edit.
                    rtb.Dispose();
                    rtb = null;
                    thisCellContext = sender;
                    REsizableCell cel = sender.Cell as REsizableCell;
                    // The cast with as gives null for a non-REsizableCell, so only REsizableCell
                    // senders are handled.
                    if (cel.CellsType == REsizableCell.CellType.Range)
                    {

                        float f = 0;

                        // Blank or whitespace-only input skips validation, so an empty Range cell
                        // is allowed.
                        if (sender.DisplayText.Trim() != "")
                        {
                            // Non-numeric text shows a message and clears the cell value.
                            bool b = float.TryParse(sender.DisplayText, out f);
                            if (!b)
                            {
                                MessageBox.Show("请输入数字!");
                                cel.Value = null;
                            }
                            else
                            {

                                // Reversed bounds are accepted: with min 10 and max 1, an input of
                                // 5 passes and 12 is rejected.
                                if (cel.min > cel.max)//大小位置颠倒
                                {
                                    if (f < cel.max || f > cel.min)
                                    {
                                        MessageBox.Show("超出范围!请输入(" + cel.min.ToString() + "-" + cel.max + ")范围的值");
                                        cel.Value = null;
                                    }

                                }
                                else
                                {
                                    // Normal bounds are inclusive: with min 1 and max 10, both 1
                                    // and 10 pass.
                                    if (f < cel.min || f > cel.max)
                                    {
                                        MessageBox.Show("超出范围!请输入(" + cel.min.ToString() + "-" + cel.max + ")范围的值");
                                        cel.Value = null;
                                    }
                                }


                            }
                        }


                    }

                    // Every null slot in the grid gets a new REsizableCell, so later indexing of
                    // cellGrid finds cells in the occupied area.
                    ctlSourceGrid thisGrid = (ctlSourceGrid)sender.Grid;
                    //填满空白
                    for (int rowsIndex = 0; rowsIndex < thisGrid.RowsCount; rowsIndex++)
                    {
                        for (int columnsindex = 0; columnsindex < thisGrid.ColumnsCount; columnsindex++)
                        {
                            if (thisGrid[rowsIndex, columnsindex] == null)
                                thisGrid[rowsIndex, columnsindex] = new ctlSourceGrid.REsizableCell(ctlSourceGrid.richText, thisGrid, true);
                        }
                    }

                    ((SourceGrid.Cells.Cell)cel).Grid.InvalidateCell((SourceGrid.Cells.ICell)cel);

                    ctlSourceGrid cellGrid = (ctlSourceGrid)((SourceGrid.Cells.Cell)cel).Grid;

                    // margin1 is the total height of the spanned rows and margin2 the total
                    // spanned width, which serves as the measuring width.
                    int margin1 = 0;
                    for (int ii = 0; ii < ((SourceGrid.Cells.Cell)vcell).RowSpan; ii++)
                        margin1 = margin1 + ((SourceGrid.Cells.Cell)vcell).Grid.Rows.GetHeight(sender.Position.Row + ii);

                    int margin2 = 0;
                    for (int ii = 0; ii < ((SourceGrid.Cells.Cell)vcell).ColumnSpan; ii++)
                        margin2 = margin2 + ((SourceGrid.Cells.Cell)vcell).Grid.Columns.GetWidth(sender.Position.Column + ii);
                    if (cellGrid.CellTextChangedMode == ctlSourceGrid.enumCellTextChangedMode.单元格大小随着文字变化)
                    {
                        // Measured content height plus 5, taken in a rectangle of the spanned
                        // width and fixed height 1399.
                        int newCellHeight = getCellContentHeight(sender, new RectangleF(0, 0, margin2, 1399)) + 5;
                        // While the spanned height is no more than the needed height, the cell
                        // below is absorbed into the span; with rows of 25 and a need of 70, the
                        // span grows from 1 to 3 (75 > 70) and the loop ends.
                        while (true)
                        {
                            if (margin1 <= newCellHeight)
                            {

                                // When a cell exists directly below the span, it is absorbed;
                                // otherwise the last row is resized instead.
                                if (cellGrid[sender.Position.Row + vcell.RowSpan, sender.Position.Column] != null)
                                {

                                    // With CellTextChangedWhen2CanEdior false, every cell in the
                                    // rows spanned before growth becomes non-editable.
                                    if (cellGrid.CellTextChangedWhen2CanEdior == false)
                                    {
                                        SourceGrid.Range listrect = new SourceGrid.Range(cel.Row.Index, 0, cel.Row.Index + cel.RowSpan - 1, cellGrid.ColumnsCount - 1);
                                        foreach (SourceGrid.Position thisCellpos in listrect.GetCellsPositions())
                                            ((cellGrid[thisCellpos] as ctlSourceGrid.REsizableCell) as SourceGrid.Cells.Virtual.CellVirtual).Editor.EditableMode = SourceGrid.EditableMode.None;

                                    }
                                    // The slot below must be cleared before RowSpan grows so the
                                    // span covers an empty position; FillGridNullCell then fills
                                    // any other empty slots.
                                    cellGrid[sender.Position.Row + vcell.RowSpan, sender.Position.Column] = null;
                                    vcell.RowSpan = vcell.RowSpan + 1;
                                    vcell.DisplayForSpan = true;
                                    (vcell.grid as ctlSourceGrid).FillGridNullCell();
                                    margin1 = 0;
                                    for (int ii = 0; ii < ((SourceGrid.Cells.Cell)vcell).RowSpan; ii++)
                                        margin1 = margin1 + ((SourceGrid.Cells.Cell)vcell).Grid.Rows.GetHeight(sender.Position.Row + ii);
                                }
                                else
                                {
                                    // Here margin1 leaves out the last row, and that row gets the
                                    // remaining height plus 20; with a need of 70 and a single
                                    // row, the row is set to 90.
                                    margin1 = 0;
                                    for (int ii = 0; ii < ((SourceGrid.Cells.Cell)vcell).RowSpan - 1; ii++)
                                        margin1 = margin1 + ((SourceGrid.Cells.Cell)vcell).Grid.Rows.GetHeight(sender.Position.Row + ii);


                                    cellGrid.Rows.SetHeight(
                                         sender.Position.Row + vcell.RowSpan - 1, newCellHeight - margin1 + 20);
                                    break;
                                }

                            }
                            else
                                break;
                        }
                    }

                }

               
                /// <summary>
                /// Measures how tall the cell's rich text renders inside rect. It builds a
                /// RichTextGDI from the cell value with the view's colour, alignment and font. The
                /// rectangle is shrunk step by step for border, padding, background content and
                /// anchor area, and the height is measured under a clip limited to that rectangle.
                /// </summary>
                private int getCellContentHeight(CellContext ctx, RectangleF rect)
                {
                    using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(1, 1))
                    {
                        int h = 0;
                        // Measurement uses a Graphics from the grid itself, so font metrics match
                        // on-screen drawing; it is disposed when measuring ends.
                        using (Graphics g = ctx.Grid.CreateGraphics())
                        {
                            String rtf = (ctx.Cell.Editor as SourceGrid.Cells.Editors.RichTextBox).rtf;
                            REsizableCell cell = ctx.Grid.GetCell(ctx.Position) as REsizableCell;
                            RichTextGDI re1 = new RichTextGDI(cell.Value as RichText, false, ctx.Grid);
                            // The value model's current value replaces the one taken from
                            // cell.Value, and it gets the context when not null.
                            re1.Value = ctx.Cell.Model.ValueModel.GetValue(ctx) as RichText;
                            if (re1.Value != null)
                                re1.Value.context = ctx;

                            re1.ForeColor = ctx.Cell.View.ForeColor;
                            re1.TextAlignment = (cell as SourceGrid.Cells.Virtual.CellVirtual).View.TextAlignment;
                          
                            re1.Font = (cell as SourceGrid.Cells.Virtual.CellVirtual).View.GetDrawingFont(ctx.Grid);
                           
                            re1.RotateFlipType = RotateFlipType.RotateNoneFlipNone;
                            using (MeasureHelper helper = new MeasureHelper(new GraphicsCache(g)))
                            {
                         
                                // Each adjustment below works on the previous result, so border,
                                // padding, background and anchor insets add up in this order.
                                if ((cell as SourceGrid.Cells.Virtual.CellVirtual).View.Border != null)
                                {
                                    rect = (cell as SourceGrid.Cells.Virtual.CellVirtual).View.Border.GetContentRectangle(rect);
                                }
                                if (!(((SourceGrid.Cells.Views.Cell)ctx.Cell.View)).Padding.IsEmpty)
                                {
                                    rect = ((SourceGrid.Cells.Views.Cell)ctx.Cell.View).Padding.GetContentRectangle(rect);
                                }
                                if (((SourceGrid.Cells.Views.Cell)ctx.Cell.View).Background is IBackground)
                                {
                                    rect = ((IBackground)((SourceGrid.Cells.Views.Cell)ctx.Cell.View).Background).GetBackgroundContentRectangle(helper, rect);
                                }
                                if (((SourceGrid.Cells.Views.Cell)ctx.Cell.View).AnchorArea != null &&
                                    !((SourceGrid.Cells.Views.Cell)ctx.Cell.View).AnchorArea.IsEmpty)
                                {
                                    SizeF size = ((SourceGrid.Cells.Views.Cell)ctx.Cell.View).Measure(helper, SizeF.Empty, SizeF.Empty);
                                    rect = AnchorArea.CalculateArea(rect, size, ((SourceGrid.Cells.Views.Cell)ctx.Cell.View).AnchorArea);
                                }
                                // The previous clip is saved and put back after measuring.
                                Region oldClip = g.Clip;
                                g.Clip = new Region(rect);
                                h = re1.GetDrawRenderContentHeight(new GraphicsCache(g), rect);
                                g.Clip = oldClip;
                            }
                        }

                        return h;
                    }
                }
            }

            [XmlType(AnonymousType = true)]
            [Serializable]
            public enum CellType
            {
                空 = 0,
                OnlyRead = 1,
                ReadAndWrite = 2,
                Item = 3,
                Range = 4//范围取值
            }
        }

        /// <summary>
        /// 解决打印多于1页的编辑框内容消失问题
        /// </summary>
        public static class DrawRichtTextBox
        {
            /// <summary>
            /// EM_FORMATRANGE is the rich edit message that renders or measures a range of text
            /// onto a device context.
            /// </summary>
            private const int WM_USER = 0x400;
            private const int EM_FORMATRANGE = WM_USER + 57;
            [System.Runtime.InteropServices.DllImport("USER32.dll", EntryPoint = "SendMessage")]
            private static extern int SendMessage(System.IntPtr hWnd, int msg, int wParam, System.IntPtr lParam);
            [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
            private struct STRUCT_RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }
            [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
            private struct STRUCT_CHARRANGE
            {
                /// <summary>
                /// Sequential layout makes these structs match the native layout that SendMessage
                /// passes by pointer.
                /// </summary>
                public int cpMin;    //First character of range (0 for start of doc)  
                public int cpMax;    //Last character of range (-1 for end of doc)  
            }
            [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
            private struct STRUCT_FORMATRANGE
            {
                public System.IntPtr hdc;                      //Actual DC to draw on  
                public System.IntPtr hdcTarget;                //Target DC for determining text formatting  
                public STRUCT_RECT rc;                         //Region of the DC to draw to (in twips)  
                public STRUCT_RECT rcPage;                     //Region of the whole DC (page size) (in twips)  
                public STRUCT_CHARRANGE chrg;                  //Range of text to draw (see earlier declaration)  
            }
            /// <summary>
            /// An inch is 1440 twips, so one hundredth is 14.4; 100 becomes 1440, and fractions are
            /// truncated.
            /// </summary>
            private static int HundredthInchToTwips(float n)
            {
                return (int)((double)n * 14.4);
            }
            /// <summary>
            /// Renders characters charFrom..charTo into rectangle b (in hundredths of an inch) on
            /// g, or only measures them when measureOnly is true. It returns the message result,
            /// the index of the first character that did not fit, so callers can page through long
            /// text.
            /// </summary>
            public static int FormatRange(
            bool measureOnly,
            System.Windows.Forms.RichTextBox rtb,
            RectangleF b,
            Graphics g, int charFrom, int charTo)
            {
                // cpMin and cpMax pick the character range; per the field notes, 0 to -1 covers
                // the whole document.
                STRUCT_CHARRANGE rSelection;
                rSelection.cpMin = charFrom;
                rSelection.cpMax = charTo;
                STRUCT_RECT rHDC;
                // The drawing area and the page rectangle are set to the same bounds.
                rHDC.Top = HundredthInchToTwips(b.Top);
                rHDC.Bottom = HundredthInchToTwips(b.Height + b.Top);
                rHDC.Left = HundredthInchToTwips(b.Left);
                rHDC.Right = HundredthInchToTwips(b.Width + b.Left);
                STRUCT_RECT rPage;
                rPage.Top = HundredthInchToTwips(b.Top);
                rPage.Bottom = HundredthInchToTwips(b.Height + b.Top);
                rPage.Left = HundredthInchToTwips(b.Left);
                rPage.Right = HundredthInchToTwips(b.Width + b.Left);
                // The same HDC serves for both drawing and formatting; g must not be used until
                // ReleaseHdc below.
                System.IntPtr hdc = g.GetHdc();
                STRUCT_FORMATRANGE fmtRange;
                fmtRange.chrg = rSelection;
                fmtRange.hdc = hdc;
                fmtRange.hdcTarget = hdc;
                fmtRange.rc = rHDC;
                fmtRange.rcPage = rPage;
                // wParam 1 draws and 0 only measures.
                int wParam = (measureOnly ? 0 : 1);
                // The struct is copied into unmanaged memory for the message and freed right after
                // SendMessage returns.
                System.IntPtr lParam = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(fmtRange));
                System.Runtime.InteropServices.Marshal.StructureToPtr(fmtRange, lParam, false);
                int res = SendMessage(rtb.Handle, EM_FORMATRANGE, wParam, lParam);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(lParam);
                g.ReleaseHdc(hdc);
                return res;
            }
            /// <summary>
            /// Sending EM_FORMATRANGE with a null lParam tells the control to release formatting
            /// data cached by earlier FormatRange calls; call it after paging is done.
            /// </summary>
            public static void FormatRangeDone(DevAgeRichTextBox RTB)
            {
                System.IntPtr lParam = new System.IntPtr(0);
                SendMessage(RTB.Handle, EM_FORMATRANGE, 0, lParam);
            }

        }
        /// <summary>
        /// Rich text box that saves the content rectangle from its latest ContentsResized event,
        /// exposed through ContextHeight and ContextWidth.
        /// </summary>
        public class forCalculateRichTextBoxConTextSize : DevAgeRichTextBox
        {
            public forCalculateRichTextBoxConTextSize()
                : base(false)
            {
                this.ContentsResized += new ContentsResizedEventHandler(forCalculateRichTextBoxConTextSize_ContentsResized);
            }

            /// <summary>
            /// Both stay 0 until the first ContentsResized event fires.
            /// </summary>
            private int _contextHeight = 0;
            private int _contextWidth = 0;
            private void forCalculateRichTextBoxConTextSize_ContentsResized(object sender, ContentsResizedEventArgs e)
            {
                _contextHeight = e.NewRectangle.Height;
                _contextWidth = e.NewRectangle.Width;
            }
            public int ContextHeight
            {
                get
                {
                    return _contextHeight;
                }
            }
            public int ContextWidth
            {
                get
                {
                    return _contextWidth;
                }
            }
        }
        /// <summary>
        /// Mirrors the Win32 PARAFORMAT2 paragraph-format structure field for field, in declaration
        /// order.
        /// </summary>
        private struct PARAFORMAT2
        {
            public int cbSize;
            public uint dwMask;
            public short wNumbering;
            public short wReserved;
            public int dxStartIndent;
            public int dxRightIndent;
            public int dxOffset;
            public short wAlignment;
            public short cTabCount;
            /// <summary>
            /// The tab stops are marshalled inline as exactly 32 ints, so rgxTabs must hold 32
            /// elements before marshalling.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;
            public int dySpaceBefore;
            public int dySpaceAfter;
            public int dyLineSpacing;
            public short sStyle;
            public byte bLineSpacingRule;
            public byte bOutlineLevel;
            public short wShadingWeight;
            public short wShadingStyle;
            public short wNumberingStart;
            public short wNumberingStyle;
            public short wNumberingTab;
            public short wBorderSpace;
            public short wBorderWidth;
            public short wBorders;
        }

    }
}
