/*
 * Shows a popup form holding a UCListBox that lists ListBoxItem objects by Name and reports picks
 * through OnListBoxDoubleClick. DataSource binds the items and resizes the form to fit them.
 * MoveNextItem and MovePreItem let the owning text box move the selection, and ListBox exposes the
 * list so the owner can read the selected item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace SelsaTra.Forms.Controls
{
    public partial class UCPopupListBox : PopupForm
    {
        public delegate void ListBoxDoubleClick();
        /// <summary>
        /// 双击列表的事件
        /// </summary>
        public event ListBoxDoubleClick OnListBoxDoubleClick;
        private int defaultWidth = 200;
        public UCPopupListBox()
        {
            InitializeComponent();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Closes as soon as the form loses focus; because Dispose only hides, the instance
            // remains usable by its owner.
            Close();
        }
        /// <summary>
        /// 设置或获得默认的初始化宽度
        /// </summary>
        public int DefautlWidth
        {
            get { return defaultWidth; }
            set { defaultWidth = value; }
        }
        /// <summary>
        /// 绑定数据源
        /// </summary>
        /// <param name="items"></param>
        public void DataSource(List<ListBoxItem> items)
        {
            // A null list leaves the current items and size unchanged.
            if (items == null) return;
            listBox1.DisplayMember = "Name";
            listBox1.ValueMember = "Code";
            listBox1.DataSource = items;
            //重新选择列表框的最佳高度，总高保持不变。
            //如果查询结果为空，让列表框保持高度为26个像素，只显示暂无数据的文本 
            //如果查询结果 <= 7行，让列表框的高度刚好能显示下所有项目内容为止。
            //如果查询结果超过7行，保持列表框的高度，让它显示的项目内容数量由滚动条来控制
            if (items.Count > 0 && items?.Count <= 7)//7行的情况下列表框高度调整为刚好够7行显示的范围
            {
                // The height difference between the form and the list is preserved, so only the
                // list's height varies. Three items give a 78-pixel list, no items give 26, and
                // more than 7 give 208 with scrolling.
                int this_distance = this.Height - listBox1.Height;
                listBox1.Height = 26 * items.Count;
                this.Height = listBox1.Height + this_distance;
            }
            else if (items.Count == 0)//空的查询结果情况下，让列表框保持高度为默认的26个像素，只显示暂无数据的文本
            {
                int this_distance = this.Height - listBox1.Height;
                listBox1.Height = 26;
                this.Height = listBox1.Height + this_distance;
            }
            else//超过7行的情况下，让列表框保持高度，让它显示的项目内容数量由滚动条来控制
            {
                int this_distance = this.Height - listBox1.Height;
                listBox1.Height = 208;
                this.Height = listBox1.Height + this_distance;
            }
            this.Width = ReCalcFormWidth(items);
        }

        /// <summary>
        /// 重新计算窗体宽度，重设窗体宽度为DefautlWidth指定的宽度为基础
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private int ReCalcFormWidth(List<ListBoxItem> items)
        {
            using (Graphics g = listBox1.CreateGraphics())
            {
                // The width starts at DefautlWidth and grows to the widest measured Name plus 5
                // pixels, with 20 more added when over 7 items need a scroll bar. For example, a
                // 180.4-pixel name among 10 items gives 205.
                int max = defaultWidth;
                //最佳宽度为匹配的名称中最长的名字为宽度
                for (int i = 0; i < items?.Count; i++)
                {
                    g.PageUnit = GraphicsUnit.Pixel;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                    SizeF sizeF = g.MeasureString(items[i].Name, listBox1.Font);

                    if (items.Count > 7)
                    {
                        sizeF.Width += 20;
                    }

                    if (sizeF.Width > max)
                    {
                        max = (int)(sizeF.Width + 5);
                    }
                }

                return max;
            }


        }


        /// <summary>
        /// 放方向键下来的时候，光标定位在下一个项目上
        /// </summary>
        public void MoveNextItem()
        {
            int topIndex = listBox1.SelectedIndex;
            // Stops at the last item. With no selection (index -1) it moves to the first item,
            // while an empty list stays at -1 because -1 equals Count-1.
            if (topIndex == listBox1.Items.Count - 1)
            {
            }
            else
                listBox1.SelectedIndex++;
        }

        /// <summary>
        /// 放方向键上箭头的时候，光标定位在上一个项目上
        /// </summary>
        public void MovePreItem()
        {
            int topIndex = listBox1.SelectedIndex;
            // Stops at the first item and does nothing when no item is selected.
            if (topIndex <= 0)
            {
            }
            else
                listBox1.SelectedIndex--;
        }

        public UCListBox ListBox
        {
            get { return listBox1; }
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBox1.SelectedItems.Count > 0)
            {
                OnListBoxDoubleClick?.Invoke();
            }
        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (listBox1.SelectedItems.Count > 0)
                {
                    OnListBoxDoubleClick?.Invoke();
                }
            }
        }

        /// <summary>
        /// A single click raises the same event as a double-click, so one click commits the
        /// selection in the owner.
        /// </summary>
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (listBox1.SelectedItems.Count > 0)
            {
                OnListBoxDoubleClick?.Invoke();
            }
        }

        /// <summary>
        /// Only hides the form and does not call the base Dispose, so Close leaves the instance
        /// undisposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.Hide();
        }
    }
}
