/*
 * Lets the user build a cell's bound text as an ordered sequence of elements, each a user-typed
 * description plus either a patient-info type or a run of spaces. The elements live in two
 * parallel lists, FirstDisplay and SecondTypes, that always grow and shrink together. The panel's
 * Paint handler lays the elements out as coloured blocks and records their rectangles in AllRet.
 * MouseDown hit-tests AllRet to pick the selection that Delete removes. OK writes the combined
 * text and copies of both lists back to the cell, while Cancel discards the edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevAge.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Editors;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmUserInfoBindingSetting : Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// The cell being edited; it supplies the starting lists and font, and receives the result
        /// in btnOk_Click.
        /// </summary>
        public DrawCell cell;
        /// <summary>
        /// Font used for both measuring and drawing the blocks, so measured widths match the drawn
        /// text.
        /// </summary>
        Font defautFont = SystemFonts.DefaultFont;

        #region 绘制界面及互动效果所需变量

        /// <summary>
        /// Type code chosen in cboType; 0 means nothing chosen yet, and 999 marks a space element.
        /// </summary>
        int type_int = 0;

        /// <summary>
        /// Description text of each element; index i pairs with secondTypes[i].
        /// </summary>
        List<string> firstDisplay = new List<string>();
        int lastFCount = 0;

        /// <summary>
        /// Type code of each element, parallel to firstDisplay.
        /// </summary>
        List<int> secondTypes = new List<int>();
        int lastScount = 0;

        bool change = false;

        #region 类 SelectT

        /// <summary>
        /// Hit-test record for one painted element: the description block, the sample block, and
        /// the list index both refer to.
        /// </summary>
        class SelectT
        {
            public Rectangle rectf;
            public Rectangle rects;
            public int fisrtIndex = -1;
            public int secondIndex = -1;

            public SelectT(Rectangle _rectf, Rectangle _rects, int _fisrtIndex, int _secondIndex)
            {
                rectf = _rectf;
                rects = _rects;
                fisrtIndex = _fisrtIndex;
                secondIndex = _secondIndex;
            }

            /// <summary>
            /// Used for space elements, which have a single block; rects keeps its default empty
            /// value, and Paint checks IsEmpty to skip its outline.
            /// </summary>
            public SelectT(Rectangle _rectf, int _fisrtIndex, int _secondIndex)
            {
                rectf = _rectf;
                fisrtIndex = _fisrtIndex;
                secondIndex = _secondIndex;
            }
        }
        #endregion
        /// <summary>
        /// Rebuilt on every paint, so it always matches the current layout used by MouseDown.
        /// </summary>
        List<SelectT> AllRet = new List<SelectT>();

        SelectT select;

        /// <summary>
        /// Sample text shown for type code n sits at index n - 1; space elements (999) never index
        /// this array.
        /// </summary>
        string[] simple = new string[] { "XX床", "XXX病区", "男", "xx", "xxxxxxxx", "XXXX科", "XXX", "xxxx-xx-xx", "xxxxxxxxxxxxxxxxxxxxxxxx", "xxxx-xx-xx" };

        Color firstDisColor = Color.AliceBlue;
        Color secondDisColor = Color.LightGreen;
        Color SpaceColor = Color.LightYellow;
        Color fontColor = Color.DarkGray;
        Color SelectColor = Color.FromArgb(25, 171, 255);
        #endregion

        #region 构造函数和加载方法

        /// <summary>
        /// The lists are assigned by reference here; Load replaces them with copies before the user
        /// can edit.
        /// </summary>
        public frmUserInfoBindingSetting(DrawCell Cell)
        {
            cell = Cell;
            InitializeComponent();

            this.FirstDisplay = cell.FirstDisplayS;
            this.SecondTypes = cell.SecondDisplayType;
        }

        private void frmUserInfoBindingSetting_Load(object sender, EventArgs e)
        {
            if (cell.SelectionFont != null)
                defautFont = cell.SelectionFont;

            // Copies the cell's lists, so edits only reach the cell when OK copies them back.
            this.FirstDisplay = new List<string>(cell.FirstDisplayS);
            this.SecondTypes = new List<int>(cell.SecondDisplayType);

            this.pnlMain.Invalidate();
        }
        #endregion
        #region 按钮事件的方法

        #region 添加
        private void btnAdd_Click(object sender, EventArgs e)
        {
            select = null;
            // An element needs both a description and a chosen type; the two lists are appended
            // together to stay parallel.
            if (this.txtForward.Text == "")
            {
                MessageBox.Show("请输入描述");
            }
            else if (type_int == 0)
            {
                MessageBox.Show("请选择类别");
            }
            else
            {
                FirstDisplay.Add(this.txtForward.Text);
                SecondTypes.Add(type_int);
                this.pnlMain.Invalidate();
            }
        }
        #endregion

        private bool Change
        {
            get { return change; }
            set { change = value; select = null; }
        }

        public List<string> FirstDisplay
        {
            get { return firstDisplay; }
            set { firstDisplay = value; }
        }

        public List<int> SecondTypes
        {
            get { return secondTypes; }
            set { secondTypes = value; }
        }
        #region 信息类别选择变化的方法

        /// <summary>
        /// Maps the combo text to a type code by comparing text, not position, so item order in the
        /// designer does not matter. Text with no match leaves the previous code in place.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboType.Text.Trim() == "床位号") type_int = 1;
            if (cboType.Text.Trim() == "病区/护理单元") type_int = 2;
            if (cboType.Text.Trim() == "性别") type_int = 3;
            if (cboType.Text.Trim() == "年龄") type_int = 4;
            if (cboType.Text.Trim() == "住院号") type_int = 5;
            if (cboType.Text.Trim() == "科室") type_int = 6;
            if (cboType.Text.Trim() == "姓名") type_int = 7;
            if (cboType.Text.Trim() == "入院日期") type_int = 8;
            if (cboType.Text.Trim() == "诊断") type_int = 9;
            if (cboType.Text.Trim() == "入院日期[纯日期]") type_int = 10;
            if (cboType.Text.Trim() == "空格") type_int = 999;
        }
        #endregion

        #region 清空按钮
        /// <summary>
        /// Clears both lists and the selection, since any held selection indexes would no longer
        /// exist.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            select = null;
            FirstDisplay.Clear();
            SecondTypes.Clear();
            this.pnlMain.Invalidate();
        }
        #endregion

        #region 刷新显示界面的函数

        /// <summary>
        /// Lays elements out left to right with flow wrapping, starting at x 40, y 20, with a right
        /// limit 40 pixels inside the panel. Each block is 30 high and its measured text width
        /// times 1.3 wide. Example: with the panel 842 wide the limit is 802; at left 760 a 65-wide
        /// block gives 825 &gt; 802, so it moves to a new row at left 40, 32 pixels lower.
        /// </summary>
        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {
            AllRet = new List<SelectT>();
            int left = 40;
            int top = 20;
            int tag = pnlMain.Width - 40;
            StringFormat strF = new StringFormat();
            strF.Alignment = StringAlignment.Center;
            strF.LineAlignment = System.Drawing.StringAlignment.Center;

            for (int i = 0; i < FirstDisplay.Count; i++)
            {
                Rectangle rectf;
                Rectangle rects;

                // Type 999 draws one yellow block showing the space count; other types draw the
                // description block followed by the sample-text block.
                int tempCount = this.SecondTypes[i];
                if (tempCount != 999)
                {
                    string strForDis = FirstDisplay[i];
                    string StrSecondDisplay = simple[SecondTypes[i] - 1];

                    int counMark = Convert.ToInt32(this.getStrPaintWidth(strForDis, defautFont, e.Graphics) * 1.3);
                    // Each block is wrap-checked on its own, so a description and its sample can
                    // end up on different rows.
                    if (left + counMark > tag)
                    {
                        top += 32;
                        left = 40;
                    }
                    rectf = new Rectangle(left, top, counMark, 30);
                    left += counMark;
                    e.Graphics.FillRectangle(new SolidBrush(firstDisColor), rectf);
                    e.Graphics.DrawString(strForDis, defautFont, new SolidBrush(fontColor), rectf, strF);

                    int counmark01 = Convert.ToInt32(this.getStrPaintWidth(StrSecondDisplay, defautFont, e.Graphics) * 1.3);
                    if (left + counmark01 > tag)
                    {
                        top += 32;
                        left = 40;
                    }

                    rects = new Rectangle(left, top, counmark01, 30);
                    // Both rectangles are recorded with index i, so a click on either block
                    // selects the same element.
                    AllRet.Add(new SelectT(rectf, rects, i, i));
                    left += counmark01;
                    e.Graphics.FillRectangle(new SolidBrush(secondDisColor), rects);
                    e.Graphics.DrawString(StrSecondDisplay, defautFont, new SolidBrush(fontColor), rects, strF);
                }
                else
                {
                    string str = FirstDisplay[i];
                    // The block shows the number of spaces in the description rather than the
                    // spaces themselves.
                    int spaceCount = getSpaceNumber(str);
                    string strSpace = "  " + spaceCount.ToString() + "个空格  ";
                    int spaceCountMark = Convert.ToInt32(this.getStrPaintWidth(strSpace, defautFont, e.Graphics) * 1.3);
                    if (left + spaceCountMark > tag)
                    {
                        top += 32;
                        left = 40;
                    }
                    Rectangle rectFromSpace = new Rectangle(left, top, spaceCountMark, 30);
                    left += spaceCountMark;
                    AllRet.Add(new SelectT(rectFromSpace, i, i));
                    e.Graphics.FillRectangle(new SolidBrush(SpaceColor), rectFromSpace);
                    e.Graphics.DrawString(strSpace, defautFont, new SolidBrush(fontColor), rectFromSpace, strF);
                }
            }
            // The selection outline is drawn after all blocks so it sits on top of them.
            if (select != null)
            {
                e.Graphics.DrawRectangle(new Pen(new SolidBrush(SelectColor), 3), select.rectf);
                if (!select.rects.IsEmpty)
                    e.Graphics.DrawRectangle(new Pen(new SolidBrush(SelectColor), 3), select.rects);
            }
            change = false;
        }
        #endregion

        #region 获取字符串绘制时候的长度

        /// <summary>
        /// Measured width is rounded to whole pixels; callers then scale it by 1.3 for padding.
        /// </summary>
        int getStrPaintWidth(string str, Font font, Graphics e)
        {
            SizeF a = e.MeasureString(str, font);
            return Convert.ToInt32(a.Width);
        }
        #endregion

        #region 统计字符串中空格的数量

        /// <summary>
        /// Counts spaces by length difference: "a b  c" is 6 long, and 3 long with spaces removed,
        /// giving 3.
        /// </summary>
        int getSpaceNumber(string str)
        {
            return str.Length - str.Replace(" ", "").Length;
        }
        #endregion

        #region 确认按钮发送出去

        /// <summary>
        /// Concatenates each description with its type's sample text. Space elements add only their
        /// description, e.g. "床号:" with type 1 gives "床号:XX床".
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string str = "";
            for (int i = 0; i < FirstDisplay.Count; i++)
            {
                str += FirstDisplay[i];
                if (SecondTypes[i] != 999)
                    str += simple[SecondTypes[i] - 1];
            }
            // An existing value has its rich text passed along with the new string; otherwise a
            // new rich text is built from the string alone.
            if (cell.Value != null)
                cell.Value = PublicMethod.TurnToRichText(((cell.Value as RichText).Rtf), str);
            else
            {
                cell.Value = PublicMethod.TurnToRichText(str);
            }

            // Copies are stored so the cell does not share lists with this form.
            cell.FirstDisplayS = new List<string>(this.FirstDisplay);
            cell.SecondDisplayType = new List<int>(this.SecondTypes);
            this.Close();
            this.Dispose();
        }
        #endregion
        #region 取消按钮

        /// <summary>
        /// Closes without touching the cell, so edits to the copied lists are dropped.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
        #endregion
        #region 回退一个信息元素
        /// <summary>
        /// Removes the last element from both lists and clears the selection, whose indexes may
        /// point past the new end.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (this.FirstDisplay.Count > 0 && this.SecondTypes.Count > 0)
            {
                this.FirstDisplay.RemoveAt(FirstDisplay.Count - 1);
                this.SecondTypes.RemoveAt(SecondTypes.Count - 1);
                select = null;
                pnlMain.Invalidate();
            }
        }
        #endregion

        #region 删除当前选中元素
        /// <summary>
        /// Removes the selected index from both lists. The selection is then cleared because later
        /// indexes have shifted.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (select != null)
            {
                this.FirstDisplay.RemoveAt(select.fisrtIndex);
                this.secondTypes.RemoveAt(select.secondIndex);
                select = null;
                pnlMain.Invalidate();
            }
        }
        #endregion

        #endregion

        #region 鼠标按下事件

        /// <summary>
        /// Uses the rectangles from the last paint; the first element containing the point wins,
        /// and the selection is redrawn.
        /// </summary>
        private void pnlMain_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (SelectT temp in AllRet)
            {
                if (temp.rectf.Contains(e.Location))
                {
                    select = temp;
                    pnlMain.Invalidate();
                    return;
                }
                if (temp.rects != null)
                {
                    if (temp.rects.Contains(e.Location))
                    {
                        select = temp;
                        pnlMain.Invalidate();
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
