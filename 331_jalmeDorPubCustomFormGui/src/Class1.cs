/*
 * Edits a form-designer grid and records undo and redo history for designer controls. The editor's
 * handlers act on SelectGrid, the grid currently selected. They paste rows, columns and cells,
 * resize selected rows and columns, give selected cells a type with an item list or min/max
 * limits, and change fonts. The paste and resize handlers call Control_OnPropertyChange first, as
 * the log step. On the history side, clsMementoFactory picks a snapshot class by the control's
 * runtime type name, and clsCareTaker keeps undo and redo lists of memento batches. Each undo or
 * redo snapshots the present state into the opposite list before restoring; add/remove mementos
 * toggle a control's membership in its container, so one object serves both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Data.SqlClient;
using DevAge.Windows.Forms;
using DevAge.Windows;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design;
using System.Drawing.Imaging;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using Microsoft.CSharp.RuntimeBinder;

using System.Data.Common;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using System.Drawing.Design;


namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class frmUserDefinedEditor : frmMDI_Child_Base
    {
        //视图
        #region 视图
        #region 辅助方法
        private void CopyRows(CellsClipboard Clipboard, PositionCollection poss)       //复制行
        {

            // Inserts copies of the clipboard's rows directly below the first position in poss.
            // Cells are collected before any row is inserted, so an abort on a merged cell leaves
            // the grid untouched. Example: a clipboard starting at row 2 with 3 rows and an anchor
            // at row 5 inserts rows 6 to 8, and a cell starting at source row 3, column 4 lands at
            // row 7, column 4.
            Position pos = poss[0];         //开始粘贴的位置

            // Spans every column of the copied rows, from the clipboard's start row through
            // SelectRows - 1 rows further down.
            Range ClipboardRange = new Range(new Position(Clipboard.StartPosition.Row, 0),
                      new Position(Clipboard.StartPosition.Row + Clipboard.SelectRows - 1, this.SelectGrid.ColumnsCount - 1));
            //检查需要复制的行中是否存在多行合并的单元格,如果存在,给出提示， 并退出
            if (ClipboardRange.RowsCount > Clipboard.SelectRows)
            {
                MessageBox.Show("存在多行合并的单元格，无法复制");
                return;
            }
            // Holds only the origin cell of each merge. A merged cell appears at several
            // positions, and the check below keeps it just where its range starts at its own row
            // and column, so it is copied once.
            List<ctlSourceGrid.REsizableCell> tempCells = new List<ctlSourceGrid.REsizableCell>();
            for (int i = 0; i < Clipboard.SelectRows; i++)
            {
                foreach (var item in SelectGrid.GetCellsAtRow(Clipboard.StartPosition.Row + i))
                {
                    ctlSourceGrid.REsizableCell cell = item as ctlSourceGrid.REsizableCell;
                    // A cell is taken only when its range starts inside the copied rows. One
                    // spanning more rows than the whole copied block cannot be reproduced, so the
                    // copy stops with a message before any row is inserted.
                    if (ClipboardRange.Contains(cell.Range.Start))
                        if (cell.RowSpan <= Clipboard.SelectRows)
                        {
                            if (cell.Range.Start == new Position(cell.Row.Index, cell.Column.Index))
                                tempCells.Add(cell);
                        }
                        else
                        {
                            MessageBox.Show("存在多行合并的单元格，无法复制");
                            return;
                        }


                }
            }
            // Inserting SelectRows times at the same index stacks the new empty rows directly
            // below the anchor row.
            for (int i = 0; i < Clipboard.SelectRows; i++)
            {
                SelectGrid.Rows.Insert(pos.Row + 1);
            }
            foreach (ctlSourceGrid.REsizableCell item in tempCells)
            {
                // Offset of the cell within the copied block; the column index is kept unchanged.
                int nRow = item.Range.Start.Row - Clipboard.StartPosition.Row;
                int nCell = item.Range.Start.Column;
                ctlSourceGrid.REsizableCell newCell = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
                SelectGrid.copyCell(newCell, item, true);
                // If placing the copy fails, a blank cell is placed instead so the target position
                // is still filled.
                try
                {

                    SelectGrid[pos.Row + 1 + nRow, nCell] = newCell;
                }
                catch { SelectGrid[pos.Row + 1 + nRow, nCell] = new ctlSourceGrid.REsizableCell(richText
                    , SelectGrid, true); }
                // Cell type and the autograph flag come from the cell one row above the target,
                // not from the source; for the first copied row that is the anchor row itself. Any
                // failure here, such as no resizable cell above, is ignored and leaves those two
                // values as copyCell set them.
                try
                {
                    ctlSourceGrid.REsizableCell s1 = SelectGrid[pos.Row + 1 + nRow - 1, nCell] as ctlSourceGrid.REsizableCell;

                    newCell.CellsType = s1.CellsType;
                    newCell.IsAutographCell = s1.IsAutographCell;
                }
                catch
                {

                }
            }


            // Any position of the new block still holding no cell gets a blank one, so every
            // position in the inserted rows has a cell.
            Range ClipboardRange2 = new Range(new Position(pos.Row + 1, 0),
                    new Position(pos.Row + 1 + Clipboard.SelectRows - 1, this.SelectGrid.ColumnsCount - 1));
            foreach (Position pos3 in ClipboardRange2.GetCellsPositions())
            {
                if (SelectGrid[pos3] == null)
                    SelectGrid[pos3] = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
            }
            //设置行高
            for (int i = 0; i < Clipboard.SelectRows; i++)
            {
                // Each new row takes the height of the source row at the same offset from the
                // clipboard's start row.
                SelectGrid.Rows[pos.Row + i + 1].Height = SelectGrid.Rows[Clipboard.StartPosition.Row + i].Height;

            }
        }
        #endregion


        //复制单列
        private void m_btnAddCopyColumns_Click(object sender, EventArgs e)                        //添加列
        {
            if (SelectGrid == null) { return; }
            Control_OnPropertyChange(SelectGrid, null);   //自动保留日志
            // The grid does the pasting itself; this handler only logs and forwards.
            SelectGrid.PasteSelectColumns(null, null);
        }

        //复制多列
        private void m_btnPasteCells_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) { return; }

            Control_OnPropertyChange(SelectGrid, null);   //自动保留日志
            SelectGrid.PasteSelectCells(null, null);
        }

        /// <summary>
        /// Keeps the side panel just under the form's height and its toggle button near mid-height.
        /// Example: a form 600 high gives a panel 565 high and a button at Y = (570 / 2) - 40 =
        /// 245, using integer division.
        /// </summary>
        private void frmUserDefinedEditor_SizeChanged(object sender, EventArgs e)
        {

            ctlPanelForGrid2.Height = this.Height - 35;
            ctlPanelForGrid2.OpenCloseButtonPoint =
                new Point(ctlPanelForGrid2.OpenCloseButtonPoint.X, Convert.ToInt32((this.Height - 30) / 2 - 40));
            ctlPanelForGrid2.Dock = DockStyle.Right;
        }

        //设置行的高度
        private void m_btnSetRowHeight_Click(object sender, System.EventArgs e)
        {
            // Empty text does nothing, not even logging.
            if (m_txtRowHeight.Text == "")
            {
                return;
            }
            // Logging runs before validation, so a value that is then rejected still leaves a log
            // entry.
            Control_OnPropertyChange(SelectGrid, null);   //自动保留日志
            // The length test runs first and short-circuits, so trimmed text of five or more
            // characters is rejected without being converted. Otherwise the value must lie from 1
            // to 5000: 4500 passes, while 9999 and 0 are rejected.
            if (!(m_txtRowHeight.Text.Trim().Length <= 4) || Convert.ToInt32(m_txtRowHeight.Text) > 5000 || Convert.ToInt32(m_txtRowHeight.Text) < 1)
            {
                MessageBox.Show("请输入1-5000以内的数值。");
            }
            else
            {
                if (SelectGrid == null) { return; }
                RangeRegion selectedHeadRows = SelectGrid.Selection.GetSelectionRegion();
                // Every row that holds a selected cell gets the same height.
                int[] iRowsNo = selectedHeadRows.GetRowsIndex();                       //当前网格中Cell的行
                foreach (var cRow in iRowsNo)
                {
                    SelectGrid.Rows[cRow].Height = Convert.ToInt32(m_txtRowHeight.Text);    //设定行的高度
                }
            }


        }

        //设置列的宽度
        private void m_btnSetColumnWidth_Click(object sender, System.EventArgs e)
        {
            if (m_txtColumnWidth.Text == "")
            {
                return;
            }
            Control_OnPropertyChange(SelectGrid, null);   //自动保留日志
            // Same order of checks and the same 1 to 5000 range as for row height.
            if (!(m_txtColumnWidth.Text.Trim().Length <= 4) || Convert.ToInt32(m_txtColumnWidth.Text) > 5000 || Convert.ToInt32(m_txtColumnWidth.Text) < 1)
            {
                MessageBox.Show("请输入1-5000以内的数值。");
            }
            else
            {
                if (SelectGrid == null) { return; }
                RangeRegion selectedCell = SelectGrid.Selection.GetSelectionRegion();
                // Every column that holds a selected cell gets the same width.
                int[] selectColumnsNo = selectedCell.GetColumnsIndex();//当前网格中Cell的列
                foreach (var cColumn in selectColumnsNo)
                {
                    SelectGrid.Columns[cColumn].Width = Convert.ToInt32(m_txtColumnWidth.Text);//设定列的宽度
                }
            }
        }

        private void m_txtRowHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character code 8) reach the box; every other key is
            // swallowed by marking the event handled.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
                e.Handled = true;
        }

        private void m_txtColumnWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-and-backspace filter as the row height box.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
                e.Handled = true;
        }


        #region 内部事件
        /// <summary>
        /// Applies the type chosen in comboBox1 to every selected cell. It then shows the editing
        /// controls that fit the first selected cell: the item list for single choice, the min/max
        /// boxes for range control, and neither otherwise.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (SelectGrid == null) { return; }

            PositionCollection posList = SelectGrid.Selection.GetSelectionRegion().GetCellsPositions();
            if (posList.Count <= 0) return;
            else
            {
                // Text that matches none of the four choices leaves this enum value at zero.
                ctlSourceGrid.REsizableCell.CellType selectType = 0;
                if (comboBox1.Text.Trim() == "只读")
                {
                    selectType = ctlSourceGrid.REsizableCell.CellType.OnlyRead;
                }
                if (comboBox1.Text.Trim() == "读\\写")
                {
                    selectType = ctlSourceGrid.REsizableCell.CellType.ReadAndWrite;
                }
                if (comboBox1.Text.Trim() == "范围控制")
                {
                    selectType = ctlSourceGrid.REsizableCell.CellType.Range;
                }
                if (comboBox1.Text.Trim() == "单选")
                {
                    selectType = ctlSourceGrid.REsizableCell.CellType.Item;
                }
                //设置格子的类型
                foreach (var item in posList)
                {
                    ctlSourceGrid.REsizableCell cell = SelectGrid[item] as ctlSourceGrid.REsizableCell;

                    cell.CellsType = selectType;


                }
                // Only the first selected position decides which controls are shown and supplies
                // their items or limits.
                ctlSourceGrid.REsizableCell cell2 = SelectGrid[posList[0]] as ctlSourceGrid.REsizableCell;
                if (cell2.CellsType == ctlSourceGrid.REsizableCell.CellType.Item)  //只要获取开始位置的格子类型为单选框
                {
                    this.cboItem.Items.Clear();
                    foreach (var item in cell2.Items)
                        this.cboItem.Items.Add(item);
                    this.cboItem.Visible = true;
                    this.txtAddItem.Visible = true;
                    this.btnAddItem.Visible = true;
                    this.btnClearItem.Visible = true;
                    this.cboItem.Items.Clear();
                    foreach (var item in cell2.Items)
                        this.cboItem.Items.Add(item);
                    this.txtAddItem.Text = "";
                    txtmax.Visible = false; txtmin.Visible = false;
                    lblmax.Visible = false; lblmin.Visible = false;
                }
                else if (cell2.CellsType == ctlSourceGrid.REsizableCell.CellType.Range)  //只要获取开始位置的格子类型为范围设置框
                {
                    // The old text is cleared before the first selected cell's stored limits are
                    // shown.
                    this.txtmin.Text = "";
                    this.txtmax.Text = "";

                    this.cboItem.Visible = false;
                    this.txtAddItem.Visible = false;
                    this.btnAddItem.Visible = false;
                    this.btnClearItem.Visible = false;
                    txtmax.Visible = true; txtmax.Text = cell2.max.ToString();
                    txtmin.Visible = true; txtmin.Text = cell2.min.ToString();
                    lblmax.Visible = true; lblmin.Visible = true;

                }
                else
                {
                    this.cboItem.Visible = false;
                    this.txtAddItem.Visible = false;
                    this.btnAddItem.Visible = false;
                    this.btnClearItem.Visible = false;
                    txtmax.Visible = false; txtmin.Visible = false;
                    lblmax.Visible = false; lblmin.Visible = false;
                }

            }
        }
        #endregion

        #region 自定义控件类型
        /// <summary>
        /// Adds the trimmed text to the item list of the first selected cell only and mirrors it in
        /// cboItem; other selected cells keep their lists.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) { return; }
            PositionCollection posList = SelectGrid.Selection.GetSelectionRegion().GetCellsPositions();
            if (posList.Count <= 0) return;
            else
            {
                ctlSourceGrid.REsizableCell cell = SelectGrid[posList[0]] as ctlSourceGrid.REsizableCell;
                cell.Items.Add(txtAddItem.Text.Trim());
                this.cboItem.Items.Add(txtAddItem.Text.Trim());
                this.txtAddItem.Text = "";
            }
        }
        /// <summary>
        /// Clears the first selected cell's items and the visible list together, keeping the two in
        /// step.
        /// </summary>
        private void btnClearItem_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) { return; }
            PositionCollection posList = SelectGrid.Selection.GetSelectionRegion().GetCellsPositions();
            if (posList.Count <= 0) return;
            else
            {
                ctlSourceGrid.REsizableCell cell = SelectGrid[posList[0]] as ctlSourceGrid.REsizableCell;
                cell.Items.Clear();
                this.cboItem.Items.Clear();
            }
        }

        /// <summary>
        /// Runs on every change of the min box and stores a parsed value on the first selected cell
        /// at once. Text that is not a number shows a message unless it is blank, and the stored
        /// minimum is left as it was. The check against the max box runs after the store, so a
        /// minimum above the maximum is kept and only warned about. Example: with max 12, typing 15
        /// first stores 1, then stores 15 and warns.
        /// </summary>
        private void txtmin_TextChanged(object sender, EventArgs e)
        {
            if (SelectGrid == null) { return; }
            PositionCollection posList = SelectGrid.Selection.GetSelectionRegion().GetCellsPositions();
            if (posList.Count <= 0) return;
            else
            {
                ctlSourceGrid.REsizableCell cell = SelectGrid[posList[0]] as ctlSourceGrid.REsizableCell;
                float i = 0;
                if (float.TryParse(txtmin.Text, out i))
                {
                    cell.min = i;
                }
                else
                {
                    if (txtmin.Text.Trim() != "")
                    {
                        MessageBox.Show("请输入数字");
                    }
                }
                // If the min text did not parse, TryParse has left i at 0, so the comparison uses
                // 0 as the minimum.
                float j = 0;
                if (float.TryParse(txtmax.Text, out j))
                {
                    if (j < i)
                    {
                        MessageBox.Show("配置不成功,输入的最小值大于最大值");
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of txtmin_TextChanged for the maximum. It stores a parsed value on the first
        /// selected cell, then warns when that value is below a parsed minimum, without undoing the
        /// store.
        /// </summary>
        private void txtmax_TextChanged(object sender, EventArgs e)
        {
            if (SelectGrid == null) { return; }
            PositionCollection posList = SelectGrid.Selection.GetSelectionRegion().GetCellsPositions();
            if (posList.Count <= 0) return;
            else
            {
                ctlSourceGrid.REsizableCell cell = SelectGrid[posList[0]] as ctlSourceGrid.REsizableCell;
                float i = 0;
                if (float.TryParse(txtmax.Text, out i))
                {
                    cell.max = i;
                }
                else
                {
                    if (txtmax.Text.Trim() != "")
                    {
                        MessageBox.Show("请输入数字");
                    }
                }
                float j = 0;
                if (float.TryParse(txtmin.Text, out j))
                {
                    if (i < j)
                    {
                        MessageBox.Show("配置不成功,输入的最小值大于最大值");
                    }
                }
            }
        }

        /// <summary>
        /// Enter (character code 13) adds the item exactly as btnAddItem_Click does; other keys
        /// pass through untouched.
        /// </summary>
        private void txtAddItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (SelectGrid == null) { return; }
                PositionCollection posList = SelectGrid.Selection.GetSelectionRegion().GetCellsPositions();
                if (posList.Count <= 0) return;
                else
                {
                    ctlSourceGrid.REsizableCell cell = SelectGrid[posList[0]] as ctlSourceGrid.REsizableCell;
                    cell.Items.Add(txtAddItem.Text.Trim());
                    this.cboItem.Items.Add(txtAddItem.Text.Trim());
                    this.txtAddItem.Text = "";
                }
            }
        }

        /// <summary>
        /// Forwards to the grid's setColnumToSign with the same sender and arguments.
        /// </summary>
        private void ctlCustomButton1_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) { return; }
            SelectGrid.setColnumToSign(sender, e);
        }
        #endregion
        #region 设置字体大小
        /// <summary>
        /// Builds a font from the chosen face name and from the FontSize entry at the size box's
        /// index. It makes that font the grid's Sfont and applies it, through the rich text box, to
        /// each selected position that holds a Cell.
        /// </summary>
        private void cboSelectFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSelectFont.SelectedItem == null)
                return;
            string fontName = "";
            Font ft = new Font("", 1);
            RangeRegion region = new RangeRegion();
            PositionCollection posList = new PositionCollection();
            // The selection is read last inside the try. Any failure before it, such as no size
            // chosen (index -1) or no grid, leaves posList empty, and the method returns without
            // touching any cell.
            try
            {
                fontName = cboSelectFont.Text.Trim();
                float size = FontSize[cboSelectFontSize.SelectedIndex];
                ft = new Font(fontName, size);
                SelectGrid.Sfont = ft;
                region = SelectGrid.Selection.GetSelectionRegion();
                posList = region.GetCellsPositions();
            }
            catch { }


            if (posList.Count == 0)
                return;
            for (int i = 0; i < posList.Count; i++)
            {
                // Positions whose cell is null or not a Cell are skipped.
                if (SelectGrid.GetCell(posList[i]) as Cell != null)
                {
                    getRichTextBoxCell(SelectGrid, posList[i]).SelectionFont = ft;
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// One static RichText instance, shared by every editor instance, is handed to each cell
        /// created in CopyRows.
        /// </summary>
        private static RichText richText = new RichText("", false);
    }

    #region 日志管理器 MementoManager
    #region 备忘录接口
    /// <summary>
    /// Common contract for both memento kinds, so the caretaker can handle either through
    /// infMemento[] and use i_blnAddRemove to tell add/remove batches from property batches.
    /// </summary>
    public interface infMemento
    {
        void i_mthRestore();//将备忘录对象装入节点类
        Control i_ctlGetControl();//从备忘录对象获取状态，并返回备忘录节点类型的对象
        bool i_blnAddRemove();//是否为添加或删除
    }
    #endregion

    #region 添加或删除备忘录类clsAddRemoveMemento
    /// <summary>
    /// Records a control and the container it belongs to. Restoring toggles membership, removing
    /// the control if the container has it and adding it back otherwise, so the same object both
    /// undoes and redoes an add or a remove.
    /// </summary>
    public class clsAddRemoveMemento : infMemento
    {
        Control m_ctlContainer, m_ctlSender;
        public clsAddRemoveMemento(Control p_ctlContainer, Control p_ctlObj)
        {
            this.m_ctlContainer = p_ctlContainer;
            this.m_ctlSender = p_ctlObj;
        }
        /// <summary>
        /// Takes the container from the control's current Parent, so it must be built while the
        /// control is still attached; with no parent, restoring fails on the null container.
        /// </summary>
        public clsAddRemoveMemento(Control p_ctlSender)
        {
            this.m_ctlContainer = p_ctlSender.Parent;
            this.m_ctlSender = p_ctlSender;
        }

        public void i_mthRestore()
        {
            if (m_ctlContainer.Controls.Contains(m_ctlSender)) m_ctlContainer.Controls.Remove(m_ctlSender);
            else m_ctlContainer.Controls.Add(m_ctlSender);
        }
        public Control i_ctlGetControl()
        {
            return m_ctlSender;
        }
        /// <summary>
        /// Always true; clsCareTaker reads this to choose the add/remove branch.
        /// </summary>
        public bool i_blnAddRemove()
        {
            return true;
        }
    }
    #endregion

    #region 备忘录对象工厂MementoFactory
    public class clsMementoFactory
    {
        public clsMementoFactory() { }
        /// <summary>
        /// Chooses a snapshot class by the runtime type's simple name only, so a class with any
        /// other name, subclasses included, gets null. Unlike m_objGenerateMemento, this method
        /// also maps ctlSourceGrid.
        /// </summary>
        public clsControlMemento m_objGenerateControlMemento(Control p_ctlSender)
        {
            switch (p_ctlSender.GetType().Name)
            {
                case "ctlCheckBox": return new clsCheckBoxMemento(p_ctlSender);
                case "ctlDateTimePicker": return new clsDateTimePickerMemento(p_ctlSender);
                case "ctlHGroupBox": return new clsHGroupBoxMemento(p_ctlSender);
                case "ctlLabel": return new clsLabelMemento(p_ctlSender);
                case "ctlRichTextBox": return new clsRichTextBoxMemento(p_ctlSender);
                case "ctlVGroupBox": return new clsVGroupBoxMemento(p_ctlSender);
                case "ctlComboBox": return new clsComboBoxMemento(p_ctlSender);
                case "ctlSourceGrid": return new clsSourceGridMemento(p_ctlSender);
                default: return null;
            }
        }
        /// <summary>
        /// With the flag set, returns a toggle memento for the control and its current parent.
        /// Otherwise it maps the type name as m_objGenerateControlMemento does, but without the
        /// grid case.
        /// </summary>
        public infMemento m_objGenerateMemento(Control p_ctlSender, bool p_blnAddRemove)
        {
            if (p_blnAddRemove) return new clsAddRemoveMemento(p_ctlSender);
            else
            {
                switch (p_ctlSender.GetType().Name)
                {
                    case "ctlCheckBox": return new clsCheckBoxMemento(p_ctlSender);
                    case "ctlDateTimePicker": return new clsDateTimePickerMemento(p_ctlSender);
                    case "ctlHGroupBox": return new clsHGroupBoxMemento(p_ctlSender);
                    case "ctlLabel": return new clsLabelMemento(p_ctlSender);
                    case "ctlRichTextBox": return new clsRichTextBoxMemento(p_ctlSender);
                    case "ctlVGroupBox": return new clsVGroupBoxMemento(p_ctlSender);
                    case "ctlComboBox": return new clsComboBoxMemento(p_ctlSender);
                    default: return null;
                }
            }
        }
    }
    #endregion

    #region 日志管理类 CareTaker
    /// <summary>
    /// Keeps two ArrayLists used as stacks whose last entry is the top. Each entry is an array of
    /// mementos, one batch per recorded action.
    /// </summary>
    public class clsCareTaker
    {
        ArrayList m_arlUndo;
        ArrayList m_arlRedo;
        clsMementoFactory m_objMementoFactory = new clsMementoFactory();
        Control m_ctlContainer;
        public clsCareTaker(Control p_ctlContainer)
        {
            m_arlUndo = new ArrayList();
            m_arlRedo = new ArrayList();
            m_ctlContainer = p_ctlContainer;
        }

        /// <summary>
        /// 控件属性改变触发的函数
        /// </summary>
        /// <param name="p_ctlSenders"></param>
        public void m_mthRememberControlState(Control[] p_ctlSenders)
        {
            // Snapshots every control of one action into one batch; types the factory does not
            // know leave null slots, which undo and redo skip. A new batch clears the redo list,
            // so redo can only follow an undo.
            int intLenth = p_ctlSenders.Length;
            clsControlMemento[] objControlMemento = new clsControlMemento[intLenth];
            for (int count = 0; count < intLenth; count++)
            {
                objControlMemento[count] = (clsControlMemento)m_objMementoFactory.m_objGenerateControlMemento(p_ctlSenders[count]);
            }
            m_arlUndo.Add(objControlMemento);
            m_arlRedo.Clear();
        }
        //对将控件添加或删除进行自动保存
        /// <summary>
        /// 控件添加或删除触发的函数
        /// </summary>
        /// <param name="p_ctlSenders"></param>
        public void m_mthRememberAddOrRemove(Control[] p_ctlSenders)
        {
            // Records one toggle per control against the caretaker's own container, not each
            // control's parent, and clears the redo list.
            int intLenth = p_ctlSenders.Length;
            clsAddRemoveMemento[] objAddRemoveMemento = new clsAddRemoveMemento[intLenth];
            for (int count = 0; count < intLenth; count++)
            {
                objAddRemoveMemento[count] = new clsAddRemoveMemento(m_ctlContainer, p_ctlSenders[count]);
            }
            m_arlUndo.Add(objAddRemoveMemento);
            m_arlRedo.Clear();
        }
        public void m_mthUndo()
        {
            // Takes the newest undo batch. The list must not be empty, because indexing Count - 1
            // of an empty ArrayList throws, and the batch needs at least one slot, because slot 0
            // decides its kind.
            Object objThisForward = m_arlUndo[m_arlUndo.Count - 1];
            // Stored arrays are clsControlMemento[] or clsAddRemoveMemento[]; array covariance
            // lets both be read as infMemento[].
            infMemento[] objMementoForward = (infMemento[])objThisForward;
            m_arlUndo.Remove(objThisForward);
            infMemento[] objMementoRedo;
            // A null first slot, left by an unmapped control type, sends the batch down the
            // property branch.
            if (objMementoForward[0] != null && objMementoForward[0].i_blnAddRemove())
            {
                // The redo batch is built from the controls' present state before anything is
                // restored, so redo returns to the state this undo is about to leave. Add/remove
                // batches get fresh toggles, and property batches get fresh snapshots from the
                // factory.
                objMementoRedo = new clsAddRemoveMemento[objMementoForward.Length];
                for (int count = 0; count < objMementoRedo.Length; count++)
                    if (objMementoForward[count] != null) objMementoRedo[count] = new clsAddRemoveMemento(m_ctlContainer, objMementoForward[count].i_ctlGetControl());
            }
            else
            {
                objMementoRedo = new clsControlMemento[objMementoForward.Length];
                for (int count = 0; count < objMementoRedo.Length; count++)
                    if (objMementoForward[count] != null) objMementoRedo[count] = (clsControlMemento)m_objMementoFactory.m_objGenerateControlMemento(objMementoForward[count].i_ctlGetControl());
            }
            m_arlRedo.Add(objMementoRedo);
            // Restoring runs only after the opposite batch has been pushed.
            for (int count = 0; count < objMementoForward.Length; count++)
                if (objMementoForward[count] != null)
                {
                    objMementoForward[count].i_mthRestore();
                }
        }
        public void m_mthRedo()
        {
            // Same steps as m_mthUndo with the lists swapped: the newest redo batch is taken, the
            // present state goes onto the undo list, and then the batch is restored. An empty redo
            // list throws here.
            Object objThisForward = m_arlRedo[m_arlRedo.Count - 1];
            infMemento[] objMementoForward = (infMemento[])objThisForward;
            m_arlRedo.Remove(objThisForward);
            infMemento[] objMementoRedo;
            if (objMementoForward[0] != null && objMementoForward[0].i_blnAddRemove())
            {
                objMementoRedo = new clsAddRemoveMemento[objMementoForward.Length];
                for (int count = 0; count < objMementoForward.Length; count++)
                    if (objMementoForward[count] != null) objMementoRedo[count] = new clsAddRemoveMemento(m_ctlContainer, objMementoForward[count].i_ctlGetControl());
            }
            else
            {
                objMementoRedo = new clsControlMemento[objMementoForward.Length];
                for (int count = 0; count < objMementoForward.Length; count++)
                    if (objMementoForward[count] != null) objMementoRedo[count] = (clsControlMemento)m_objMementoFactory.m_objGenerateControlMemento(objMementoForward[count].i_ctlGetControl());
            }
            m_arlUndo.Add(objMementoRedo);
            for (int count = 0; count < objMementoForward.Length; count++)
            {
                if (objMementoForward[count] != null) objMementoForward[count].i_mthRestore();
            }
        }
        //外部接口：检查撤销列表count是否为0、检查反撤销列表count是否为0
        public bool m_blnCanUndo()
        {
            // Returns true when the undo list is empty, that is, when there is nothing to undo.
            return m_arlUndo.Count == 0;
        }
        public bool m_blnCanRedo()
        {
            // Likewise returns true when the redo list is empty.
            return m_arlRedo.Count == 0;
        }
    }
    #endregion

    #region 空间备忘录基类clsControlMemento

    /// <summary>
    /// Base snapshot taken at construction of font size, width, height, tab index and location;
    /// subclasses add their own settings and call this restore first.
    /// </summary>
    public class clsControlMemento : infMemento
    {
        protected Control m_ctlSender;
        protected float m_fltFontSize;
        protected int m_intWidth, m_intHeight, m_intTabindex;
        protected Point m_ptLocation;

        /// <summary>
        /// Leaves the control null, so an object built this way fails on the first property read
        /// when restored.
        /// </summary>
        public clsControlMemento() { }
        public clsControlMemento(Control p_ctlSender)
        {
            m_ctlSender = p_ctlSender;
            m_fltFontSize = m_ctlSender.Font.Size;
            m_intWidth = m_ctlSender.Width;
            m_intHeight = m_ctlSender.Height;
            m_intTabindex = m_ctlSender.TabIndex;
            m_ptLocation = m_ctlSender.Location;
        }
        public virtual void i_mthRestore()
        {
            // Only the size is stored, so the rebuilt font keeps the control's current family and
            // takes the default style and unit of the Font(FontFamily, float) constructor. Each
            // property is written only when it differs from the stored value.
            if (m_ctlSender.Font.Size != m_fltFontSize)
                m_ctlSender.Font = new Font(m_ctlSender.Font.FontFamily, m_fltFontSize);

            if (m_ctlSender.Width != m_intWidth)
                m_ctlSender.Width = m_intWidth;
            if (m_ctlSender.Height != m_intHeight)
                m_ctlSender.Height = m_intHeight;
            if (m_ctlSender.TabIndex != m_intTabindex)
                m_ctlSender.TabIndex = m_intTabindex;
            if (m_ctlSender.Location != m_ptLocation)
                m_ctlSender.Location = m_ptLocation;
        }
        public Control i_ctlGetControl() { return m_ctlSender; }
        /// <summary>
        /// False marks a property snapshot for clsCareTaker.
        /// </summary>
        public bool i_blnAddRemove()
        {
            return false;
        }
    }
    #endregion

    #region 具体控件的备忘录基类 clsRichTextBoxMemento
    /// <summary>
    /// Adds the rich text box's own settings to the base snapshot; the constructor casts, so it
    /// accepts only a ctlRichTextBox.
    /// </summary>
    public class clsRichTextBoxMemento : clsControlMemento
    {
        string m_strDescription;
        bool m_blnMultiLine;
        ctlRichTextBox.enmBool m_enmUnderLine, m_enmIsDashed;
        int m_intMaxLength;
        bool m_blnIsRange;
        double m_fltTopRange, m_fltDownRange;
        public clsRichTextBoxMemento(Control p_ctlSender)
            : base(p_ctlSender)
        {
            ctlRichTextBox ctlControl = (ctlRichTextBox)p_ctlSender;
            this.m_strDescription = ctlControl.名称;
            this.m_blnMultiLine = ctlControl.Multiline;
            this.m_enmUnderLine = ctlControl.是否加下划线;
            this.m_enmIsDashed = ctlControl.下划线是否虚线;
            this.m_intMaxLength = ctlControl.最大字符数;
            this.m_blnIsRange = ctlControl.是否设置输入范围;
            this.m_fltTopRange = ctlControl.范围上限;
            this.m_fltDownRange = ctlControl.范围下限;
        }
        public override void i_mthRestore()
        {
            base.i_mthRestore();
            ctlRichTextBox ctlControl = (ctlRichTextBox)m_ctlSender;
            if (ctlControl.名称 != m_strDescription) ctlControl.名称 = m_strDescription;
            if (ctlControl.Multiline != m_blnMultiLine) ctlControl.Multiline = m_blnMultiLine;
            if (ctlControl.是否加下划线 != m_enmUnderLine) ctlControl.是否加下划线 = m_enmUnderLine;
            if (ctlControl.下划线是否虚线 != m_enmIsDashed) ctlControl.下划线是否虚线 = m_enmIsDashed;
            if (ctlControl.最大字符数 != m_intMaxLength) ctlControl.最大字符数 = m_intMaxLength;
            // The three range settings are restored inside a try whose failure is swallowed. A
            // failure on one skips those after it, while every setting before it stays restored.
            try
            {
                if (ctlControl.是否设置输入范围 != m_blnIsRange) ctlControl.是否设置输入范围 = m_blnIsRange;
                if (ctlControl.范围上限 != m_fltTopRange) ctlControl.范围上限 = m_fltTopRange;
                if (ctlControl.范围下限 != m_fltDownRange) ctlControl.范围下限 = m_fltDownRange;
            }
            catch { }
        }
    }
    #endregion

    #region 具体控件的备忘录基类 clsComboBoxMemento

    /// <summary>
    /// Like the rich text box snapshot without the multiline and underline settings; its range
    /// limits are held as float.
    /// </summary>
    public class clsComboBoxMemento : clsControlMemento
    {
        string m_strDescription;
        bool m_blnIsRange;
        float m_fltTopRange, m_fltDownRange;
        int m_intMaxLength;

        public clsComboBoxMemento(Control p_ctlSender)
            : base(p_ctlSender)
        {
            ctlComboBox ctlControl = (ctlComboBox)p_ctlSender;
            this.m_strDescription = ctlControl.名称;
            this.m_intMaxLength = ctlControl.最大字符数;
            this.m_blnIsRange = ctlControl.是否设置输入范围;
            this.m_fltTopRange = ctlControl.范围上限;
            this.m_fltDownRange = ctlControl.范围下限;
        }
        public override void i_mthRestore()
        {
            base.i_mthRestore();
            ctlComboBox ctlControl = (ctlComboBox)m_ctlSender;
            if (ctlControl.名称 != m_strDescription) ctlControl.名称 = m_strDescription;

            if (ctlControl.最大字符数 != m_intMaxLength) ctlControl.最大字符数 = m_intMaxLength;
            // Same swallowed-failure rule for the range settings as in the rich text box snapshot.
            try
            {
                if (ctlControl.是否设置输入范围 != m_blnIsRange) ctlControl.是否设置输入范围 = m_blnIsRange;
                if (ctlControl.范围上限 != m_fltTopRange) ctlControl.范围上限 = m_fltTopRange;
                if (ctlControl.范围下限 != m_fltDownRange) ctlControl.范围下限 = m_fltDownRange;
            }
            catch { }
        }
    }
    #endregion

    #region 具体控件的备忘录类clsCheckBoxMemento
    /// <summary>
    /// Adds the control's Text, read through Control, so no cast is needed.
    /// </summary>
    public class clsCheckBoxMemento : clsControlMemento
    {
        string m_strText;
        public clsCheckBoxMemento(Control p_ctlSender)
            : base(p_ctlSender)
        {
            this.m_strText = p_ctlSender.Text;
        }
        public override void i_mthRestore()
        {
            base.i_mthRestore();
            if (m_ctlSender.Text != this.m_strText) m_ctlSender.Text = this.m_strText;
        }
    }
    #endregion

    #region 具体控件的备忘录类clsHGroupBoxMemento
    /// <summary>
    /// Adds the group box's 是否虚线 value, which is written back only when it differs.
    /// </summary>
    public class clsHGroupBoxMemento : clsControlMemento
    {
        ctlHGroupBox.enmBool m_enmIsDashed;
        public clsHGroupBoxMemento(Control p_ctlSender)
            : base(p_ctlSender)
        {
            this.m_enmIsDashed = ((ctlHGroupBox)p_ctlSender).是否虚线;
        }
        public override void i_mthRestore()
        {
            base.i_mthRestore();
            if (((ctlHGroupBox)m_ctlSender).是否虚线 != this.m_enmIsDashed)
                ((ctlHGroupBox)m_ctlSender).是否虚线 = this.m_enmIsDashed;
        }
    }
    #endregion

    #region 具体控件的备忘录类 clsLabelMemento
    /// <summary>
    /// Same Text snapshot as the check box memento.
    /// </summary>
    public class clsLabelMemento : clsControlMemento
    {
        string m_strText;
        public clsLabelMemento(Control p_ctlSender)
            : base(p_ctlSender)
        {
            this.m_strText = p_ctlSender.Text;
        }
        public override void i_mthRestore()
        {
            base.i_mthRestore();
            if (m_ctlSender.Text != this.m_strText) m_ctlSender.Text = this.m_strText;
        }
    }
    #endregion

    #region 具体控件的备忘录类 clsDateTimePickerMemento
    /// <summary>
    /// Adds the picker's 显示格式 value; the cast requires a ctlDateTimePicker.
    /// </summary>
    public class clsDateTimePickerMemento : clsControlMemento
    {
        ctlDateTimePicker.enmDateTimeFlag m_enmDateTimeFlag;
        public clsDateTimePickerMemento(Control p_ctlSender)
            : base(p_ctlSender)
        {
            this.m_enmDateTimeFlag = ((ctlDateTimePicker)p_ctlSender).显示格式;
        }
        public override void i_mthRestore()
        {
            base.i_mthRestore();
            if (((ctlDateTimePicker)m_ctlSender).显示格式 != this.m_enmDateTimeFlag)
                ((ctlDateTimePicker)m_ctlSender).显示格式 = this.m_enmDateTimeFlag;
        }
    }
    #endregion
    #endregion
}
