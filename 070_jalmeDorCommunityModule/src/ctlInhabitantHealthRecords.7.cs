/*
 * Handles the look and expandable sections of the inhabitant health-record control. Paint handlers
 * draw light-gray borders on panels and a custom header for list views. The list-view width
 * handlers stretch the last column so the columns fill the view. Six header panels only expand
 * their section, and six others toggle it. The toggling handlers also copy the rows of a section's
 * list into a summary label when the list has one to three rows. Resize logic places two scroll
 * bars relative to the tab controls and the parent's height.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using System.Drawing.Drawing2D;
using jalmeDor.CommunityModule.Properties;

namespace jalmeDor.CommunityModule
{
    public partial class ctlInhabitantHealthRecords : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        /// <summary>
        /// Draws the left, top and right edges of the sending panel and leaves the bottom open, so
        /// the panel can join whatever sits below it.
        /// </summary>
        public void m_PaintPanel_nobottom(object sender, PaintEventArgs e)
        {
            Panel pnl_sender = (Panel)sender;
            Graphics graphics_Sender = e.Graphics;
            graphics_Sender.DrawLine(Pens.LightGray, 0, 0, 0, pnl_sender.Height);
            graphics_Sender.DrawLine(Pens.LightGray, 0, 0, pnl_sender.Width, 0);
            // The right edge is drawn at Width - 1 because pixel columns run from 0 to Width - 1;
            // a line at Width would fall outside the panel and not show.
            graphics_Sender.DrawLine(Pens.LightGray, pnl_sender.Width - 1, pnl_sender.Height - 1, pnl_sender.Width - 1, 0);
        }
        private void ctlInhabitantHealthRecords_SizeChanged(object sender, EventArgs e)
        {
            // this.Right is in the parent's coordinates, so the outer scroll-bar background sits
            // flush with the control's right edge, 77 pixels below tabControl2's top.
            m_pnlScrollBarBg.Location = new Point(this.Right - m_pnlScrollBarBg.Width, tabControl2.Top + 77);
            // Reads this.Parent, so the control must already be placed in a parent when it is
            // resized; the bar runs from 77 pixels below tabControl2's top to the parent's height.
            m_scrobScrollBar.Height = (this.Parent.Height - tabControl2.Top) - 77;
            m_pnlScrollBarBgIn.Location = new Point(this.Right - m_pnlScrollBarBgIn.Width - 7, TabControl1.Top + 200);
            // For example, with a parent height of 800 and TabControl1.Top of 50, the inner bar
            // becomes 800 - 50 - 210 = 540 pixels tall.
            m_scrobScrollBarin.Height = (this.Parent.Height - TabControl1.Top) - 210;
            // The inner background panel is given the bar's height so the two stay the same size
            // after every resize.
            m_pnlScrollBarBgIn.Height = m_scrobScrollBarin.Height;
        }

        /// <summary>
        /// 列表表头重绘
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Each header cell is filled with a light gray taken from an HTML hex string, and its
            // text is centred both ways in black.
            Color myColor = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush bgBrush = new SolidBrush(myColor);
            SolidBrush fontBrush = new SolidBrush(Color.Black);
            StringFormat formatTitle = new StringFormat();
            formatTitle.Alignment = StringAlignment.Center;
            formatTitle.LineAlignment = StringAlignment.Center;


            e.Graphics.FillRectangle(bgBrush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11f), fontBrush, e.Bounds, formatTitle);

            Pen p = new Pen(Color.Gray, 1);
            // The border is one pixel shorter than the bounds so its bottom line stays inside the
            // header cell and is not clipped.
            e.Graphics.DrawRectangle(p, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// 调整内容列宽
        /// </summary>

        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Sums the widths of every column except the last, then of all columns, and widens the
            // last column so the total is the view's width minus 4. Columns are only ever widened,
            // never shrunk, and the view is assumed to have at least one column.
            ListView myListview = (ListView)sender;

            int WidthLV = myListview.Width;
            int WidthColBack = 0;
            for (int i = 0; i < myListview.Columns.Count - 1; i++)
            {
                WidthColBack += myListview.Columns[i].Width;
            }

            int WidthCol = 0;
            for (int k = 0; k < myListview.Columns.Count; k++)
            {
                WidthCol += myListview.Columns[k].Width; ;
            }

            // For example, a 500-pixel view with columns 100, 150 and 120 gives a total of 370,
            // which is under 496, so the last column becomes 500 - 250 - 4 = 246. Setting that
            // width raises this event again, but the total is then 496 and the test fails, which
            // ends the repeat.
            if ((WidthCol != WidthLV - 4) && ((WidthCol + 4) < WidthLV))
            {
                myListview.Columns[myListview.Columns.Count - 1].Width = WidthLV - WidthColBack - 4;
            }

        }
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Only the column headers are custom-drawn; setting DrawDefault leaves rows to the
            // system's own drawing.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Sub-items also use default drawing, so only the header handler changes how the list
            // looks.
            e.DrawDefault = true;
        }
        /// <summary>
        /// Applies the same last-column stretch as the width-changed handler whenever the list view
        /// itself is resized.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView myListview = (ListView)sender;

            int WidthLV = myListview.Width;
            int WidthColBack = 0;
            for (int i = 0; i < myListview.Columns.Count - 1; i++)
            {
                WidthColBack += myListview.Columns[i].Width;
            }


            int WidthCol = 0;
            for (int k = 0; k < myListview.Columns.Count; k++)
            {
                WidthCol += myListview.Columns[k].Width; ;
            }

            if ((WidthCol != WidthLV - 4) && ((WidthCol + 4) < WidthLV))
            {
                myListview.Columns[myListview.Columns.Count - 1].Width = WidthLV - WidthColBack - 4;
            }
        }
        /// <summary>
        /// 鼠标移动到按钮，背景色改为橙色；
        /// 文本颜色改为白色；
        /// 
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        } /// <summary> 
        /// 鼠标离开按钮，背景色变回白色；
        /// 文本颜色恢复灰色
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;

        }
        /// <summary>
        /// 按钮按下时改为橙色
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }


        /// <summary>
        /// Expands the section only: if panel_GMYW is already visible, nothing changes. Expanding
        /// sets the label to "收起" and the picture to the fold image.
        /// </summary>
        private void panel23_Click(object sender, EventArgs e)
        {
            if (this.panel_GMYW.Visible == false)
            {
                this.panel_GMYW.Visible = true;
                label46.Text = "收起";
                pictureBox1.Image = Resources.fold;
            }
        }

        /// <summary>
        /// Same expand-only rule as panel23_Click, applied to panel_JB, label124 and pictureBox2.
        /// </summary>
        private void panel26_Click(object sender, EventArgs e)
        {
            if (this.panel_JB.Visible == false)
            {
                this.panel_JB.Visible = true;
                label124.Text = "收起";
                pictureBox2.Image = Resources.fold;
            }
        }

        /// <summary>
        /// Expand-only handler for panel_SS with label7 and pictureBox3.
        /// </summary>
        private void panel8_Click(object sender, EventArgs e)
        {
            if (this.panel_SS.Visible == false)
            {
                this.panel_SS.Visible = true;
                label7.Text = "收起";
                pictureBox3.Image = Resources.fold;
            }
        }

        /// <summary>
        /// Expand-only handler for panel_WS with label22 and pictureBox4.
        /// </summary>
        private void panel28_Click(object sender, EventArgs e)
        {
            if (this.panel_WS.Visible == false)
            {
                this.panel_WS.Visible = true;
                label22.Text = "收起";
                pictureBox4.Image = Resources.fold;
            }
        }

        /// <summary>
        /// Expand-only handler for panel44 with label113 and pictureBox5.
        /// </summary>
        private void panel29_Click(object sender, EventArgs e)
        {
            if (this.panel44.Visible == false)
            {
                this.panel44.Visible = true;
                label113.Text = "收起";
                pictureBox5.Image = Resources.fold;
            }
        }

        /// <summary>
        /// Expand-only handler for panel_JZS with label122 and pictureBox6.
        /// </summary>
        private void panel31_Click(object sender, EventArgs e)
        {
            if (this.panel_JZS.Visible == false)
            {
                this.panel_JZS.Visible = true;
                label122.Text = "收起";
                pictureBox6.Image = Resources.fold;
            }
        }


        /// <summary>
        /// Toggles panel_GMYW and swaps the label text and fold image to match. It then refreshes
        /// label38 from m_listAllergic.
        /// </summary>
        private void panel14_Click(object sender, EventArgs e)
        {
            if (this.panel_GMYW.Visible == true)
            {
                label46.Text = "编辑";
                pictureBox1.Image = Resources.unfold;
                this.panel_GMYW.Visible = false;
            }
            else if (this.panel_GMYW.Visible == false)
            {
                this.panel_GMYW.Visible = true;
                label46.Text = "收起";
                pictureBox1.Image = Resources.fold;
            }
            // The summary is rewritten only when the list has one to three rows; with no rows or
            // more than three, label38 keeps its previous text.
            if (m_listAllergic.Items.Count != 0)
            {
                if (m_listAllergic.Items.Count <= 3)
                {
                    string strContent = string.Empty;
                    for (int i = 0; i < m_listAllergic.Items.Count; i++)
                    {
                        // This list takes the second column (SubItems[1]), while the other
                        // sections take the first. Two rows "A" and "B" give "A B ", with a
                        // trailing space.
                        strContent = strContent + m_listAllergic.Items[i].SubItems[1].Text + " ";
                    }
                    label38.Text = strContent;
                }
            }
        }

        /// <summary>
        /// Toggles panel_JB and writes the first column of m_lvMemberMR into label123 when the list
        /// has one to three rows.
        /// </summary>
        private void panel27_Click(object sender, EventArgs e)
        {
            if (this.panel_JB.Visible == true)
            {
                label124.Text = "编辑";
                pictureBox2.Image = Resources.unfold;
                this.panel_JB.Visible = false;
            }
            else if (this.panel_JB.Visible == false)
            {
                this.panel_JB.Visible = true;
                label124.Text = "收起";
                pictureBox2.Image = Resources.fold;
            }

            if (m_lvMemberMR.Items.Count != 0)
            {
                if (m_lvMemberMR.Items.Count <= 3)
                {
                    string strContent = string.Empty;
                    for (int i = 0; i < m_lvMemberMR.Items.Count; i++)
                    {
                        // Joins entries with two spaces rather than one, so two rows "A" and "B"
                        // give "A  B  ".
                        strContent = strContent + m_lvMemberMR.Items[i].SubItems[0].Text + "  ";
                    }
                    label123.Text = strContent;
                }
            }
        }

        /// <summary>
        /// Toggles panel_SS and summarises m_lsvOperationHistory into label125 under the same
        /// one-to-three-row rule.
        /// </summary>
        private void panel33_Click(object sender, EventArgs e)
        {
            if (this.panel_SS.Visible == true)
            {
                label7.Text = "编辑";
                pictureBox3.Image = Resources.unfold;
                this.panel_SS.Visible = false;
            }
            else if (this.panel_SS.Visible == false)
            {
                this.panel_SS.Visible = true;
                label7.Text = "收起";
                pictureBox3.Image = Resources.fold;
            }

            if (m_lsvOperationHistory.Items.Count != 0)
            {
                if (m_lsvOperationHistory.Items.Count <= 3)
                {
                    string strContent = string.Empty;
                    for (int i = 0; i < m_lsvOperationHistory.Items.Count; i++)
                    {
                        strContent = strContent + m_lsvOperationHistory.Items[i].SubItems[0].Text + " ";
                    }
                    label125.Text = strContent;
                }
            }


        }

        /// <summary>
        /// Toggles panel_WS and summarises m_lsvWoundHistory into label127 under the same
        /// one-to-three-row rule.
        /// </summary>
        private void panel34_Click(object sender, EventArgs e)
        {
            if (this.panel_WS.Visible == true)
            {
                label22.Text = "编辑";
                pictureBox4.Image = Resources.unfold;
                this.panel_WS.Visible = false;
            }
            else if (this.panel_WS.Visible == false)
            {
                this.panel_WS.Visible = true;
                label22.Text = "收起";
                pictureBox4.Image = Resources.fold;
            }
            if (m_lsvWoundHistory.Items.Count != 0)
            {
                if (m_lsvWoundHistory.Items.Count <= 3)
                {
                    string strContent = string.Empty;
                    for (int i = 0; i < m_lsvWoundHistory.Items.Count; i++)
                    {
                        strContent = strContent + m_lsvWoundHistory.Items[i].SubItems[0].Text + " ";
                    }
                    label127.Text = strContent;
                }
            }
        }

        /// <summary>
        /// Tests the hidden case first, unlike the other toggles, but the result is the same: the
        /// visibility of panel44 flips. label126 is then summarised from m_lsvBloodHistory.
        /// </summary>
        private void panel35_Click(object sender, EventArgs e)
        {
            if (this.panel44.Visible == false)
            {
                this.panel44.Visible = true;
                label113.Text = "收起";
                pictureBox5.Image = Resources.fold;
            }
            else if (this.panel44.Visible == true)
            {
                this.panel44.Visible = false;
                label113.Text = "编辑";
                pictureBox5.Image = Resources.unfold;
            }
            if (m_lsvBloodHistory.Items.Count != 0)
            {
                if (m_lsvBloodHistory.Items.Count <= 3)
                {
                    string strContent = string.Empty;
                    for (int i = 0; i < m_lsvBloodHistory.Items.Count; i++)
                    {
                        strContent = strContent + m_lsvBloodHistory.Items[i].SubItems[0].Text + " ";
                    }
                    label126.Text = strContent;
                }
            }
        }

        /// <summary>
        /// Toggles panel_JZS and summarises m_lsvFamilyHistory into label128 when it has one to
        /// three rows.
        /// </summary>
        private void panel36_Click(object sender, EventArgs e)
        {
            if (this.panel_JZS.Visible == true)
            {
                this.panel_JZS.Visible = false;
                // The collapsed text here has a trailing space, so it differs from the "编辑" set by
                // the other handlers.
                label122.Text = "编辑 ";
                pictureBox6.Image = Resources.unfold;
            }
            else if (this.panel_JZS.Visible == false)
            {
                this.panel_JZS.Visible = true;
                label122.Text = "收起";
                pictureBox6.Image = Resources.fold;
            }
            if (m_lsvFamilyHistory.Items.Count != 0)
            {
                if (m_lsvFamilyHistory.Items.Count <= 3)
                {
                    string strContent = string.Empty;
                    for (int i = 0; i < m_lsvFamilyHistory.Items.Count; i++)
                    {
                        strContent = strContent + m_lsvFamilyHistory.Items[i].SubItems[0].Text + " ";
                    }
                    label128.Text = strContent;
                }
            }
        }

        /// <summary>
        /// Clicking pictureBox7 shows panel_DATJ if it is hidden and hides it otherwise.
        /// </summary>
        private void pictureBox7_Click(object sender, EventArgs e)
        {
            if (this.panel_DATJ.Visible == false)
            {
                this.panel_DATJ.Visible = true;
            }
            else
            {
                this.panel_DATJ.Visible = false;
            }
        }

        /// <summary>
        /// pictureBox8 only hides panel_DATJ; it never shows it.
        /// </summary>
        private void pictureBox8_Click(object sender, EventArgs e)
        {
            this.panel_DATJ.Visible = false;
        }

        /// <summary>
        /// Draws all four edges, unlike m_PaintPanel_nobottom. The bottom and right lines sit at
        /// Height - 1 and Width - 1 so they stay inside the panel.
        /// </summary>
        private void textboxBorder_Paint(object sender, PaintEventArgs e)
        {
            Panel pnl_sender = (Panel)sender;
            Graphics graphics_Sender = e.Graphics;
            graphics_Sender.DrawLine(Pens.LightGray, 0, 0, 0, pnl_sender.Height);
            graphics_Sender.DrawLine(Pens.LightGray, 0, 0, pnl_sender.Width, 0);
            graphics_Sender.DrawLine(Pens.LightGray, pnl_sender.Width - 1, pnl_sender.Height - 1, 0, pnl_sender.Height - 1);
            graphics_Sender.DrawLine(Pens.LightGray, pnl_sender.Width - 1, pnl_sender.Height - 1, pnl_sender.Width - 1, 0);
        }


        #region 控件代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds what the designer created for this control; it is disposed only on
            // an explicit dispose. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

  
        #endregion

       

        
    }
}
