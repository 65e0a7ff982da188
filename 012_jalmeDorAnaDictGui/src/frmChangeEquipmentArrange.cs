/*
 * A docked form lists equipment on the left, and operating rooms and recovery-room beds in a
 * right-hand panel, so equipment can be assigned by dragging it from the equipment list onto a
 * room or a bed. The form only routes UI events. Loading, drag steps and deletes go to a
 * clsChangeEquipmentDomain built around this form. Adding or editing opens a modal dialog, and
 * when it returns OK, m_mthFormLoad rebuilds the lists from scratch instead of patching one row.
 */
namespace jalmeDor.Ana.Dict.Gui
{
    using jalmeDor.Ana.Control.Docking;
    using jalmeDor.Ana.ValueObject;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmChangeEquipmentArrange : DockContent
    {
        private IContainer components;
        /// <summary>
        /// Created in the constructor after InitializeComponent, so the controls already exist when
        /// the domain is handed this form.
        /// </summary>
        private clsChangeEquipmentDomain m_objDomain;
        /// <summary>
        /// When true, the handlers that check it ignore drag starts from the equipment list and do
        /// not set a copy effect on drag enter.
        /// </summary>
        private bool m_blnReadOnly = false;
        internal ListView m_lsvOperationRoom;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        internal ListView m_lsvMonitor;
        private ContextMenuStrip m_mnuEquiment;
        private ToolStripMenuItem m_mniAddEquiment;
        private ToolStripMenuItem m_mniModifyEquiment;
        private ToolStripMenuItem m_mniDeleteEquiment;
        private ContextMenuStrip m_mnuOperationRoom;
        private ToolStripMenuItem m_mniAddOperationRoom;
        private ToolStripMenuItem m_mniModifyOperationRoom;
        private ToolStripMenuItem m_mniDeleteOperationRoom;
        internal ListView m_lsvPACURoom;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ContextMenuStrip m_mnuPACURoom;
        private ToolStripMenuItem m_mniAddBed;
        private ToolStripMenuItem m_mniModifyBed;
        private ToolStripMenuItem m_mniDeleteBed;
        private Panel panel1;

        public frmChangeEquipmentArrange()
        {
            this.Dock = DockStyle.Fill;
            this.InitializeComponent();
            this.m_objDomain = new clsChangeEquipmentDomain(this);
        }

        /// <summary>
        /// The operation-room list gets focus only after the domain has filled the lists.
        /// </summary>
        private void frmChangeEquipmentArrange_Load(object sender, EventArgs e)
        {
            this.m_objDomain.m_mthFormLoad();
            this.m_lsvOperationRoom.Focus();
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Each row's Tag holds its clsDevice. The Modify menu item calls this handler with null
        /// arguments, which works because neither argument is read. With no selection, nothing
        /// happens.
        /// </summary>
        private void m_lsvMonitor_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_lsvMonitor.SelectedItems.Count > 0)
            {
                clsDevice tag = (clsDevice) this.m_lsvMonitor.SelectedItems[0].Tag;
                frmEquipmentManager manager = new frmEquipmentManager(tag);
                if (manager.ShowDialog() == DialogResult.OK)
                {
                    this.m_objDomain.m_mthFormLoad();
                }
            }
        }

        /// <summary>
        /// The domain decides what is dragged; this handler only applies the read-only gate.
        /// </summary>
        private void m_lsvMonitor_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (!this.m_blnReadOnly)
            {
                this.m_objDomain.m_mthMonitorItemDrag();
            }
        }

        private void m_lsvOperationRoom_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_lsvOperationRoom.SelectedItems.Count > 0)
            {
                // The cast assumes every row in this list was tagged with a clsOperationRoom when
                // it was filled.
                clsOperationRoom tag = (clsOperationRoom) this.m_lsvOperationRoom.SelectedItems[0].Tag;
                if (new frmOperationRoomInfo(tag).ShowDialog() == DialogResult.OK)
                {
                    this.m_objDomain.m_mthFormLoad();
                }
            }
        }

        private void m_lsvOperationRoom_DragDrop(object sender, DragEventArgs e)
        {
            if (!this.m_blnReadOnly)
            {
                this.m_objDomain.m_mthOperationRoomDragDrop(e);
            }
        }

        /// <summary>
        /// A drop event is only raised when the effect is not None, so setting Copy here is what
        /// lets a drop through.
        /// </summary>
        private void m_lsvOperationRoom_DragEnter(object sender, DragEventArgs e)
        {
            if (!this.m_blnReadOnly)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void m_lsvOperationRoom_DragOver(object sender, DragEventArgs e)
        {
            if (!this.m_blnReadOnly)
            {
                this.m_objDomain.m_mthOperationRoomDragOver(e);
            }
        }

        private void m_lsvPACURoom_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_lsvPACURoom.SelectedItems.Count > 0)
            {
                clsPACUBed tag = (clsPACUBed) this.m_lsvPACURoom.SelectedItems[0].Tag;
                if (new frmPACUBedInfo(tag).ShowDialog() == DialogResult.OK)
                {
                    this.m_objDomain.m_mthFormLoad();
                }
            }
        }

        /// <summary>
        /// Unlike the operation-room drop and drag-over handlers, this handler and PACU drag-over
        /// call the domain without checking m_blnReadOnly.
        /// </summary>
        private void m_lsvPACURoom_DragDrop(object sender, DragEventArgs e)
        {
            this.m_objDomain.m_mthPACUBedDragDrop(e);
        }

        private void m_lsvPACURoom_DragEnter(object sender, DragEventArgs e)
        {
            if (!this.m_blnReadOnly)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void m_lsvPACURoom_DragOver(object sender, DragEventArgs e)
        {
            this.m_objDomain.m_mthPACUBedDragOver(e);
        }

        /// <summary>
        /// The parameterless dialog is the add path; the modify path passes the selected
        /// clsPACUBed.
        /// </summary>
        private void m_mniAddBed_Click(object sender, EventArgs e)
        {
            if (new frmPACUBedInfo().ShowDialog() == DialogResult.OK)
            {
                this.m_objDomain.m_mthFormLoad();
            }
        }

        private void m_mniDeleteBed_Click(object sender, EventArgs e)
        {
            this.m_objDomain.m_mthDeleteBed();
        }

        private void m_mniModifyBed_Click(object sender, EventArgs e)
        {
            this.m_lsvPACURoom_DoubleClick(null, null);
        }

        /// <summary>
        /// Items are told apart by comparing their display Text, so the three items' texts must
        /// stay distinct. Renaming one without the others could send a click to the wrong branch,
        /// or to none.
        /// </summary>
        private void m_mnuEquiment_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == this.m_mniAddEquiment.Text)
            {
                if (new frmEquipmentManager(null).ShowDialog() == DialogResult.OK)
                {
                    this.m_objDomain.m_mthFormLoad();
                }
            }
            else if (e.ClickedItem.Text == this.m_mniDeleteEquiment.Text)
            {
                this.m_objDomain.m_mthDeleteEquiment();
            }
            else if (e.ClickedItem.Text == this.m_mniModifyEquiment.Text)
            {
                this.m_lsvMonitor_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// This uses the same text-based dispatch as the equipment menu. The bed menu instead wires
        /// each item's Click event directly.
        /// </summary>
        private void m_mnuOperationRom_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text == this.m_mniAddOperationRoom.Text)
            {
                if (new frmOperationRoomInfo().ShowDialog() == DialogResult.OK)
                {
                    this.m_objDomain.m_mthFormLoad();
                }
            }
            else if (e.ClickedItem.Text == this.m_mniDeleteOperationRoom.Text)
            {
                this.m_objDomain.m_mthDeleteOperationRoom();
            }
            else if (e.ClickedItem.Text == this.m_mniModifyOperationRoom.Text)
            {
                this.m_lsvOperationRoom_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// components owns the three context menus, so disposing it releases them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is processed from the back of the z-order, and the first control added sits in
        /// front. The equipment list, set to Fill, is added before the right-docked panel, and
        /// inside the panel the bed list, set to Fill, is added before the top-docked room list.
        /// That order lets each Fill control take only the space left over. The bed menu's
        /// ItemClicked event is not wired; its items use Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmChangeEquipmentArrange));
            this.m_lsvOperationRoom = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.m_mnuOperationRoom = new ContextMenuStrip(this.components);
            this.m_mniAddOperationRoom = new ToolStripMenuItem();
            this.m_mniModifyOperationRoom = new ToolStripMenuItem();
            this.m_mniDeleteOperationRoom = new ToolStripMenuItem();
            this.m_lsvMonitor = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.m_mnuEquiment = new ContextMenuStrip(this.components);
            this.m_mniAddEquiment = new ToolStripMenuItem();
            this.m_mniModifyEquiment = new ToolStripMenuItem();
            this.m_mniDeleteEquiment = new ToolStripMenuItem();
            this.m_lsvPACURoom = new ListView();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.m_mnuPACURoom = new ContextMenuStrip(this.components);
            this.m_mniAddBed = new ToolStripMenuItem();
            this.m_mniModifyBed = new ToolStripMenuItem();
            this.m_mniDeleteBed = new ToolStripMenuItem();
            this.panel1 = new Panel();
            this.m_mnuOperationRoom.SuspendLayout();
            this.m_mnuEquiment.SuspendLayout();
            this.m_mnuPACURoom.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.m_lsvOperationRoom.AllowDrop = true;
            this.m_lsvOperationRoom.BackColor = SystemColors.Info;
            this.m_lsvOperationRoom.BorderStyle = BorderStyle.FixedSingle;
            this.m_lsvOperationRoom.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader3 });
            this.m_lsvOperationRoom.ContextMenuStrip = this.m_mnuOperationRoom;
            this.m_lsvOperationRoom.Dock = DockStyle.Top;
            this.m_lsvOperationRoom.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_lsvOperationRoom.ForeColor = SystemColors.WindowText;
            this.m_lsvOperationRoom.FullRowSelect = true;
            this.m_lsvOperationRoom.GridLines = true;
            this.m_lsvOperationRoom.HideSelection = false;
            this.m_lsvOperationRoom.Location = new Point(0, 0);
            this.m_lsvOperationRoom.MultiSelect = false;
            this.m_lsvOperationRoom.Name = "m_lsvOperationRoom";
            this.m_lsvOperationRoom.Size = new Size(0x100, 0x158);
            this.m_lsvOperationRoom.TabIndex = 0x1de;
            this.m_lsvOperationRoom.UseCompatibleStateImageBehavior = false;
            this.m_lsvOperationRoom.View = View.Details;
            this.m_lsvOperationRoom.DragDrop += new DragEventHandler(this.m_lsvOperationRoom_DragDrop);
            this.m_lsvOperationRoom.DragEnter += new DragEventHandler(this.m_lsvOperationRoom_DragEnter);
            this.m_lsvOperationRoom.DragOver += new DragEventHandler(this.m_lsvOperationRoom_DragOver);
            this.m_lsvOperationRoom.DoubleClick += new EventHandler(this.m_lsvOperationRoom_DoubleClick);
            this.columnHeader1.Text = "手术室";
            this.columnHeader1.Width = 0x4e;
            this.columnHeader3.Text = "仪   器";
            this.columnHeader3.Width = 100;
            this.m_mnuOperationRoom.Items.AddRange(new ToolStripItem[] { this.m_mniAddOperationRoom, this.m_mniModifyOperationRoom, this.m_mniDeleteOperationRoom });
            this.m_mnuOperationRoom.Name = "m_mnuOperationRoom";
            this.m_mnuOperationRoom.Size = new Size(0x99, 0x5c);
            this.m_mnuOperationRoom.ItemClicked += new ToolStripItemClickedEventHandler(this.m_mnuOperationRom_ItemClicked);
            this.m_mniAddOperationRoom.Name = "m_mniAddOperationRoom";
            this.m_mniAddOperationRoom.Size = new Size(0x98, 0x16);
            this.m_mniAddOperationRoom.Text = "添加手术室";
            this.m_mniModifyOperationRoom.Name = "m_mniModifyOperationRoom";
            this.m_mniModifyOperationRoom.Size = new Size(0x98, 0x16);
            this.m_mniModifyOperationRoom.Text = "修改手术室";
            this.m_mniDeleteOperationRoom.Name = "m_mniDeleteOperationRoom";
            this.m_mniDeleteOperationRoom.Size = new Size(0x98, 0x16);
            this.m_mniDeleteOperationRoom.Text = "删除手术室";
            this.m_lsvMonitor.AllowDrop = true;
            this.m_lsvMonitor.BackColor = SystemColors.Info;
            this.m_lsvMonitor.BorderStyle = BorderStyle.FixedSingle;
            this.m_lsvMonitor.Columns.AddRange(new ColumnHeader[] { this.columnHeader2, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7 });
            this.m_lsvMonitor.ContextMenuStrip = this.m_mnuEquiment;
            this.m_lsvMonitor.Dock = DockStyle.Fill;
            this.m_lsvMonitor.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_lsvMonitor.ForeColor = SystemColors.WindowText;
            this.m_lsvMonitor.FullRowSelect = true;
            this.m_lsvMonitor.GridLines = true;
            this.m_lsvMonitor.HideSelection = false;
            this.m_lsvMonitor.Location = new Point(0, 0);
            this.m_lsvMonitor.MultiSelect = false;
            this.m_lsvMonitor.Name = "m_lsvMonitor";
            this.m_lsvMonitor.Size = new Size(0x2ec, 0x2d2);
            this.m_lsvMonitor.TabIndex = 0x1df;
            this.m_lsvMonitor.UseCompatibleStateImageBehavior = false;
            this.m_lsvMonitor.View = View.Details;
            this.m_lsvMonitor.ItemDrag += new ItemDragEventHandler(this.m_lsvMonitor_ItemDrag);
            this.m_lsvMonitor.DoubleClick += new EventHandler(this.m_lsvMonitor_DoubleClick);
            this.columnHeader2.Text = "编号";
            this.columnHeader2.Width = 50;
            this.columnHeader4.Text = "仪器类型";
            this.columnHeader4.Width = 100;
            this.columnHeader5.Text = "      型    号";
            this.columnHeader5.Width = 200;
            this.columnHeader6.Text = "序列号";
            this.columnHeader6.Width = 150;
            this.columnHeader7.Text = "IP 地 址";
            this.columnHeader7.Width = 150;
            this.m_mnuEquiment.Items.AddRange(new ToolStripItem[] { this.m_mniAddEquiment, this.m_mniModifyEquiment, this.m_mniDeleteEquiment });
            this.m_mnuEquiment.Name = "m_mnuEquiment";
            this.m_mnuEquiment.Size = new Size(0x7d, 70);
            this.m_mnuEquiment.ItemClicked += new ToolStripItemClickedEventHandler(this.m_mnuEquiment_ItemClicked);
            this.m_mniAddEquiment.Name = "m_mniAddEquiment";
            this.m_mniAddEquiment.Size = new Size(0x7c, 0x16);
            this.m_mniAddEquiment.Text = "添加仪器";
            this.m_mniModifyEquiment.Name = "m_mniModifyEquiment";
            this.m_mniModifyEquiment.Size = new Size(0x7c, 0x16);
            this.m_mniModifyEquiment.Text = "修改仪器";
            this.m_mniDeleteEquiment.Name = "m_mniDeleteEquiment";
            this.m_mniDeleteEquiment.Size = new Size(0x7c, 0x16);
            this.m_mniDeleteEquiment.Text = "删除仪器";
            this.m_lsvPACURoom.AllowDrop = true;
            this.m_lsvPACURoom.BackColor = SystemColors.Info;
            this.m_lsvPACURoom.BorderStyle = BorderStyle.FixedSingle;
            this.m_lsvPACURoom.Columns.AddRange(new ColumnHeader[] { this.columnHeader8, this.columnHeader9 });
            this.m_lsvPACURoom.ContextMenuStrip = this.m_mnuPACURoom;
            this.m_lsvPACURoom.Dock = DockStyle.Fill;
            this.m_lsvPACURoom.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_lsvPACURoom.ForeColor = SystemColors.WindowText;
            this.m_lsvPACURoom.FullRowSelect = true;
            this.m_lsvPACURoom.GridLines = true;
            this.m_lsvPACURoom.HideSelection = false;
            this.m_lsvPACURoom.Location = new Point(0, 0x158);
            this.m_lsvPACURoom.MultiSelect = false;
            this.m_lsvPACURoom.Name = "m_lsvPACURoom";
            this.m_lsvPACURoom.Size = new Size(0x100, 378);
            this.m_lsvPACURoom.TabIndex = 0x1e1;
            this.m_lsvPACURoom.UseCompatibleStateImageBehavior = false;
            this.m_lsvPACURoom.View = View.Details;
            this.m_lsvPACURoom.DragDrop += new DragEventHandler(this.m_lsvPACURoom_DragDrop);
            this.m_lsvPACURoom.DragEnter += new DragEventHandler(this.m_lsvPACURoom_DragEnter);
            this.m_lsvPACURoom.DragOver += new DragEventHandler(this.m_lsvPACURoom_DragOver);
            this.m_lsvPACURoom.DoubleClick += new EventHandler(this.m_lsvPACURoom_DoubleClick);
            this.columnHeader8.Text = "恢复室床位";
            this.columnHeader8.Width = 0x4e;
            this.columnHeader9.Text = "仪   器";
            this.columnHeader9.Width = 100;
            this.m_mnuPACURoom.Items.AddRange(new ToolStripItem[] { this.m_mniAddBed, this.m_mniModifyBed, this.m_mniDeleteBed });
            this.m_mnuPACURoom.Name = "m_mnuOperationRoom";
            this.m_mnuPACURoom.Size = new Size(0x7d, 70);
            this.m_mniAddBed.Name = "m_mniAddBed";
            this.m_mniAddBed.Size = new Size(0x7c, 0x16);
            this.m_mniAddBed.Text = "添加床位";
            this.m_mniAddBed.Click += new EventHandler(this.m_mniAddBed_Click);
            this.m_mniModifyBed.Name = "m_mniModifyBed";
            this.m_mniModifyBed.Size = new Size(0x7c, 0x16);
            this.m_mniModifyBed.Text = "修改床位";
            this.m_mniModifyBed.Click += new EventHandler(this.m_mniModifyBed_Click);
            this.m_mniDeleteBed.Name = "m_mniDeleteBed";
            this.m_mniDeleteBed.Size = new Size(0x7c, 0x16);
            this.m_mniDeleteBed.Text = "删除床位";
            this.m_mniDeleteBed.Click += new EventHandler(this.m_mniDeleteBed_Click);
            this.panel1.Controls.Add(this.m_lsvPACURoom);
            this.panel1.Controls.Add(this.m_lsvOperationRoom);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(0x2ec, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x100, 0x2d2);
            this.panel1.TabIndex = 0x1e2;
            base.AutoScaleBaseSize = new Size(6, 0x10);
            base.ClientSize = new Size(0x3ec, 0x2d2);
            base.Controls.Add(this.m_lsvMonitor);
            base.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "frmChangeEquipmentArrange";
            this.Text = "设备安排";
            this.Load += new EventHandler(this.frmChangeEquipmentArrange_Load);
            this.m_mnuOperationRoom.ResumeLayout(false);
            this.m_mnuEquiment.ResumeLayout(false);
            this.m_mnuPACURoom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
