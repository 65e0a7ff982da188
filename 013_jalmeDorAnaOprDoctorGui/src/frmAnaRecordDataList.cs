/*
 * Hosts three read-only grids (dgvUseMedList, dgvEventList, dgvLifeDataList) and hands their
 * filling to a clsCtl_AnaRecordDataList controller, whose m_mthInit runs on Load and again on
 * every key press in textBox1, after the box's trimmed text is stored in m_strAnaId. Each group
 * box's button toggles between showing that box alone and restoring the designer layout, and the
 * button's Tag records which state it is in. All three grids suppress default cell painting and
 * draw their own borders and text. dgvUseMedList also merges consecutive rows that share a
 * "drugseq" value into one visual block.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Ana.Control;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉记录单数据一览表
    /// </summary>
    public partial class frmAnaRecordDataList : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Starts empty and is set only by textBox1_KeyDown, just before the controller is
        /// re-initialised.
        /// </summary>
        public string m_strAnaId = "";

        public frmAnaRecordDataList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controller is created and bound to this form before the base call. The Load and
        /// KeyDown handlers cast objController to clsCtl_AnaRecordDataList, so a different
        /// controller type here would make those casts fail.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_AnaRecordDataList();
            objController.Set_GUI_Apperance(this);
            base.CreateController();
        }
        
        /// <summary>
        /// 最大化指定的所列表
        /// </summary>
        private void m_mthMaximize(Button btn)
        {
            // The designer gives the three buttons the Tags "LifeData", "Event" and "UseMed"; a
            // button without a Tag leaves the layout untouched.
            if ( btn.Tag == null)
                return;

            // Appended to the Tag while a box is maximised. For example, "Event" becomes
            // "Event_Reset" after maximising, and the restore path strips the suffix back to
            // "Event".
            string strReset = "_Reset";

            string strTag = btn.Tag.ToString();
            // While one box is maximised, the other boxes and their buttons are hidden, so only
            // the clicked button can carry the suffix.
            if ( strTag.Contains(strReset) == true )
            {
                //恢复
                gpbUseMedList.Visible = true;
                pnlBottom.Visible = true;
                gpbLifeDataList.Visible = true;
                gpbEventList.Visible = true;

                // These are the designer's docking values. gpbEventList goes back to Right and
                // pnlBottom to Bottom, which undoes the Fill set by the maximise cases.
                gpbUseMedList.Dock = DockStyle.Fill;
                pnlBottom.Dock = DockStyle.Bottom;
                gpbLifeDataList.Dock = DockStyle.Fill;
                gpbEventList.Dock = DockStyle.Right;

                btn.Tag = strTag.Replace(strReset, "");
                btn.Text = "最大化";
            }
            else
            {
                bool isHandle = false;
                switch (strTag)
                {
                    case "LifeData": //体征数据
                        gpbUseMedList.Visible = false;
                        pnlBottom.Visible = true;
                        gpbLifeDataList.Visible = true;
                        gpbEventList.Visible = false;

                        // gpbUseMedList is hidden, so filling pnlBottom gives the lower panel the
                        // whole client area. gpbLifeDataList is already Fill inside it, and
                        // gpbEventList is hidden beside it.
                        pnlBottom.Dock = DockStyle.Fill;
                        gpbLifeDataList.Dock = DockStyle.Fill;
                        isHandle = true;
                        break;
                    case "Event": //事件一览表
                        gpbUseMedList.Visible = false;
                        pnlBottom.Visible = true;
                        gpbLifeDataList.Visible = false;
                        gpbEventList.Visible = true;

                        // gpbEventList is normally docked Right, so it is switched to Fill to take
                        // the whole panel; the restore branch sets it back to Right.
                        pnlBottom.Dock = DockStyle.Fill;
                        gpbEventList.Dock = DockStyle.Fill;
                        isHandle = true;
                        break;
                    case "UseMed":  //用药一览表
                        gpbUseMedList.Visible = true;
                        pnlBottom.Visible = false;
                        gpbLifeDataList.Visible = false;
                        gpbEventList.Visible = false;

                        // Hiding pnlBottom is what lets this Fill box cover the form; its Dock
                        // value is the same as the designer's.
                        gpbUseMedList.Dock = DockStyle.Fill;

                        isHandle = true;
                        break;
                }

                // For a Tag that matches no case, nothing above changes layout, and the Tag and
                // Text stay as they were.
                if (isHandle == true)
                {
                    btn.Tag = strTag + strReset;
                    btn.Text = "还原";
                }
            }
        }

        private void btnMaximize_LifeData_Click(object sender, EventArgs e)
        {//体征数据最大化
            m_mthMaximize(btnMaximize_LifeData);      
        }

        private void btnMaximize_Event_Click(object sender, EventArgs e)
        {//事件一览表
            m_mthMaximize(btnMaximize_Event);
        }

        private void btnMaximize_UseMed_Click(object sender, EventArgs e)
        {//用药一览表
            m_mthMaximize(btnMaximize_UseMed);
        }

        private void frmAnaRecordDataList_Load(object sender, EventArgs e)
        {
            ((clsCtl_AnaRecordDataList)objController).m_mthInit();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on every KeyDown, whatever the key, so the controller is re-initialised once
            // per key press with the text present before that key is applied.
            m_strAnaId = textBox1.Text.Trim();
            ((clsCtl_AnaRecordDataList)objController).m_mthInit();
        }

        /// <summary>
        /// Draws dgvUseMedList cells so that rows with equal trimmed "drugseq" values look like one
        /// merged block. Header cells (row index -1) are left to default painting by the early
        /// return.
        /// </summary>
        private void dgvUseMedList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = this.dgvUseMedList;

            int iRow = e.RowIndex;
            int iColumn = e.ColumnIndex;
            if (iRow < 0 || iRow > dgv.Rows.Count - 1)
                return;

            Brush brushBackGround = new System.Drawing.SolidBrush(e.CellStyle.BackColor);
            Brush brushForeGround = new System.Drawing.SolidBrush(e.CellStyle.ForeColor);
            Brush brushGridColor = new System.Drawing.SolidBrush(dgv.GridColor);

            e.Graphics.FillRectangle(brushBackGround, e.CellBounds);


            // Each row's Tag is read as a DataRow, and the grouping below compares its "drugseq"
            // column with the neighbouring rows.
            DataRow thisDr = dgv.Rows[(int)(e.RowIndex)].Tag as DataRow;
            DataRow upperDr = null;
            DataRow downerDr = null;
            if (iRow - 1 > -1)
            {
                upperDr = dgv.Rows[iRow - 1].Tag as DataRow;
            }
            if (iRow + 1 < dgv.Rows.Count)
            {
                downerDr = dgv.Rows[iRow + 1].Tag as DataRow;
            }


            // A row is the top of a group unless the row above shares its drugseq, and the bottom
            // unless the row below does. For example, if rows 3, 4 and 5 share "7": row 3 is top
            // only, row 4 is neither, and row 5 is bottom only. A row whose neighbours both differ
            // is both top and bottom.
            bool isTop = true;
            bool isBottom = true;
            if (upperDr != null && upperDr["drugseq"].ToString().Trim() == thisDr["drugseq"].ToString().Trim())
            {
                isTop = false;
            }
            if (downerDr != null && downerDr["drugseq"].ToString().Trim() == thisDr["drugseq"].ToString().Trim())
            {
                isBottom = false;
            }

            // Converts the column's middle-left, middle-centre or middle-right alignment into
            // horizontal and vertical string alignment. Any other alignment keeps the format's
            // existing settings.
            StringFormat strFormat = StringFormat.GenericDefault;
            switch (dgv.Columns[iColumn].DefaultCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.MiddleLeft:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Near;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Center;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Far;
                    break;
            }


            // Columns colDrug_No, colDrug_UseType, colDrug_Name and colDrug_Usage show text only
            // in the first row of a group. The remaining columns show text on every row.
            bool isShowText = !(iColumn == this.colDrug_No.Index || iColumn == this.colDrug_UseType.Index || iColumn == this.colDrug_Name.Index ||
                 iColumn == this.colDrug_Usage.Index);
            // One pixel is taken off the width so that a line drawn at bounds.Right stays inside
            // this cell.
            Rectangle bounds = new Rectangle(e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Width - 1, e.CellBounds.Height);
            using (Pen gridPen = new Pen(brushGridColor))
            {
                // Every column draws its top border and text only on the first row of a group,
                // which makes a group read as one tall cell.
                if (isTop)
                {
                    e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, brushForeGround, bounds, strFormat);
                }
                // The bottom border is drawn only on the last row of a group, so no solid line
                // separates rows within a group.
                if (isBottom)
                {
                    e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                }


                if (isShowText)
                {
                    // Inside a group, the per-row columns separate rows with a dashed line in a
                    // lighter colour and draw their own value again. The merged columns stay blank
                    // on these rows.
                    if (!isTop)
                    {
                        gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        gridPen.Color = System.Drawing.Color.FromArgb(210, 250, 254);
                        e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);

                        gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        gridPen.Color = dgv.GridColor;
                        e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, brushForeGround, bounds, strFormat);
                    }
                }

                // Only the grid's outer left and right edges get vertical lines; borders between
                // columns are not drawn.
                if (iColumn == 0)
                {
                    e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                }
                if (iColumn == dgv.Columns.Count - 1)
                {
                    e.Graphics.DrawLine(gridPen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }

            // Marks the cell as painted so the grid does not draw its own background, text or
            // borders over this drawing.
            e.Handled = true;
            
        }

        /// <summary>
        /// Paints every dgvEventList row with full top and bottom borders and no merging. Bitmap
        /// values are drawn as images and all other values as text.
        /// </summary>
        private void dgvEventList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = this.dgvEventList;

            int iRow = e.RowIndex;
            int iColumn = e.ColumnIndex;
            if (iRow < 0 || iRow > dgv.Rows.Count - 1)
                return;

            Brush brushBackGround = new System.Drawing.SolidBrush(e.CellStyle.BackColor);
            Brush brushForeGround = new System.Drawing.SolidBrush(e.CellStyle.ForeColor);
            Brush brushGridColor = new System.Drawing.SolidBrush(dgv.GridColor);

            e.Graphics.FillRectangle(brushBackGround, e.CellBounds);

            StringFormat strFormat = StringFormat.GenericDefault;
            switch (dgv.Columns[iColumn].DefaultCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.MiddleLeft:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Near;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Center;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Far;
                    break;
            }

            Rectangle bounds = new Rectangle(e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Width - 1, e.CellBounds.Height);
            using (Pen gridPen = new Pen(brushGridColor))
            {
                e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);

                if (e.Value is Bitmap)
                {
                    // The image is stretched into the cell's bounds. Because default painting is
                    // suppressed, the column's Zoom layout does not apply here.
                    e.Graphics.DrawImage(((Bitmap)e.Value), bounds);
                }
                else
                {
                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, brushForeGround, bounds, strFormat);
                }
                
                e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                if (iColumn == 0)
                {
                    e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                }
                if (iColumn == dgv.Columns.Count - 1)
                {
                    e.Graphics.DrawLine(gridPen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Same drawing as dgvEventList, except that every value is rendered through ToString, so
        /// image values are not drawn as pictures.
        /// </summary>
        private void dgvLifeDataList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = this.dgvLifeDataList;

            int iRow = e.RowIndex;
            int iColumn = e.ColumnIndex;
            if (iRow < 0 || iRow > dgv.Rows.Count - 1)
                return;

            Brush brushBackGround = new System.Drawing.SolidBrush(e.CellStyle.BackColor);
            Brush brushForeGround = new System.Drawing.SolidBrush(e.CellStyle.ForeColor);
            Brush brushGridColor = new System.Drawing.SolidBrush(dgv.GridColor);

            e.Graphics.FillRectangle(brushBackGround, e.CellBounds);

            StringFormat strFormat = StringFormat.GenericDefault;
            switch (dgv.Columns[iColumn].DefaultCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.MiddleLeft:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Near;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Center;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    strFormat.LineAlignment = StringAlignment.Center;
                    strFormat.Alignment = StringAlignment.Far;
                    break;
            }

            Rectangle bounds = new Rectangle(e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Width - 1, e.CellBounds.Height);
            using (Pen gridPen = new Pen(brushGridColor))
            {
                e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);

                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, brushForeGround, bounds, strFormat);

                e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                if (iColumn == 0)
                {
                    e.Graphics.DrawLine(gridPen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                }
                if (iColumn == dgv.Columns.Count - 1)
                {
                    e.Graphics.DrawLine(gridPen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }

            e.Handled = true;
        }
    }
}
