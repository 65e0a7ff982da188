/*
 * Shows a two-column pop-up pick list on the form that owns a given control and writes the chosen
 * entry back into that control. The constructor builds, fills, positions and focuses the list, and
 * links the list and the control to each other through their Tag properties. Double-click or Enter
 * copies one column of the selected row into the control, returns focus, sends Tab and removes the
 * list. Up on the top row only returns focus, and losing focus only hides the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 辅助输入列表
    /// </summary>
    public class clsAssisInputList
    {
        private ListView m_lstItemList;
        /// <summary>
        /// Sub-item index copied back on selection: 0 takes the ID column (the item text), 1 takes
        /// the NAME column.
        /// </summary>
        private int m_intType;

        public clsAssisInputList(System.Windows.Forms.Control p_ctlSender, string[,] p_strValueArr, int p_intType, Point p_potLocation)
        {
            // With no control or no values the constructor returns at once, nothing is shown and
            // the list field stays null.
            if (p_ctlSender == null || p_strValueArr == null || p_strValueArr.Length == 0)
            {
                return;
            }
            this.m_intType = p_intType;
            this.m_lstItemList = null;
            this.m_lstItemList = new ListView();
            this.m_lstItemList.Size = new Size(180, 200);
            this.m_lstItemList.View = View.Details;
            this.m_lstItemList.FullRowSelect = true;
            this.m_lstItemList.MultiSelect = false;
            this.m_lstItemList.GridLines = true;
            this.m_lstItemList.HeaderStyle = ColumnHeaderStyle.None;
            this.m_lstItemList.Columns.Add("ID", 50, HorizontalAlignment.Left);
            this.m_lstItemList.Columns.Add("NAME", 110, HorizontalAlignment.Left);
            this.m_lstItemList.DoubleClick += new EventHandler(this.m_mth_DoubleClick_1);
            this.m_lstItemList.LostFocus += new EventHandler(this.m_lstItemList_Leave);
            this.m_lstItemList.KeyDown += new KeyEventHandler(this.m_mth_KeyDown_1);
            // The list and the control point at each other through Tag; the handlers find the
            // target control from the list's Tag.
            this.m_lstItemList.Tag = p_ctlSender;
            // Rows are read as two-column pairs: a [3,2] array has Length 6, so i runs 0 to 2 and
            // three items are added.
            for (int i = 0; i < p_strValueArr.Length / 2; i++)
            {
                Application.DoEvents();
                this.m_lstItemList.Items.Add(p_strValueArr[i, 0]).SubItems.Add(p_strValueArr[i, 1]);
            }
            p_ctlSender.Tag = this.m_lstItemList;
            p_ctlSender.FindForm().Controls.Add(this.m_lstItemList);
            // Keeps the 180-pixel-wide list inside the form: with form width 500 and X 400,
            // 400+180 exceeds 500, so X moves left by 80 to 320.
            if (p_ctlSender.FindForm().Width >= p_potLocation.X + this.m_lstItemList.Width)
            {
                this.m_lstItemList.Location = p_potLocation;
            }
            else
            {
                Point objLocation = p_potLocation;
                objLocation.X -= p_potLocation.X + this.m_lstItemList.Width - p_ctlSender.FindForm().Width;
                this.m_lstItemList.Location = objLocation;
            }
            this.m_lstItemList.BringToFront();
            this.m_lstItemList.Visible = true;
            this.m_lstItemList.Show();
            if (this.m_lstItemList.Items.Count > 0)
            {
                this.m_lstItemList.Focus();
                // Selecting the top item lets Enter pick it at once without the mouse.
                this.m_lstItemList.TopItem.Selected = true;
            }
        }

        private void m_mth_DoubleClick_1(object sender, EventArgs e)
        {
            ListView lsvList = sender as ListView;
            if (lsvList.SelectedItems.Count > 0)
            {
                System.Windows.Forms.Control ctlSender = lsvList.Tag as System.Windows.Forms.Control;
                if (ctlSender == null)
                {
                    return;
                }
                // Copies column m_intType of the selected row into the control.
                ctlSender.Text = lsvList.SelectedItems[0].SubItems[this.m_intType].Text;
                lsvList.Visible = false;
                ctlSender.Focus();
                // Tab moves focus from the control to the next one in tab order; the list is
                // hidden first and removed from the form after.
                SendKeys.Send("{tab}");
                lsvList.Parent.Controls.Remove(lsvList);
            }
        }

        private void m_mth_KeyDown_1(object sender, KeyEventArgs e)
        {
            ListView lsvList = sender as ListView;
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Enter reuses the double-click path, which ignores its EventArgs, so null is
                    // passed.
                    this.m_mth_DoubleClick_1(sender, null);
                    return;
                case Keys.Up:
                    // Up on the top visible row gives focus back to the control instead of moving
                    // inside the list.
                    if (lsvList.Items.Count > 0 && lsvList.TopItem.Selected)
                    {
                        System.Windows.Forms.Control ctlSender = lsvList.Tag as System.Windows.Forms.Control;
                        if (ctlSender != null)
                        {
                            ctlSender.Focus();
                        }
                    }
                    return;
            }
        }

        /// <summary>
        /// Losing focus only hides the list; it stays in the form's Controls and in the control's
        /// Tag.
        /// </summary>
        private void m_lstItemList_Leave(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)sender).Visible = false;
        }
    }
}
