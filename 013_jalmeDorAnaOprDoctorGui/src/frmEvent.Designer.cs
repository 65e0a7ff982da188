namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmEvent
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEvent));
            this.m_ctlMainStrip = new System.Windows.Forms.ToolStrip();
            this.m_cmdNewEvent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdOK = new System.Windows.Forms.ToolStripButton();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.m_cmdCancel = new System.Windows.Forms.ToolStripButton();
            this.m_imgPic = new System.Windows.Forms.ImageList(this.components);
            this.m_imgPic_S = new System.Windows.Forms.ImageList(this.components);
            this.m_ctlStatusStrip = new System.Windows.Forms.StatusStrip();
            this.m_lblEventTitle = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_lblEventName = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.m_trvEventType = new System.Windows.Forms.TreeView();
            this.m_lsvImageList = new System.Windows.Forms.ListView();
            this.m_dtpDate = new System.Windows.Forms.DateTimePicker();
            this.m_ctlMainStrip.SuspendLayout();
            this.m_ctlStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlMainStrip
            // 
            this.m_ctlMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNewEvent,
            this.toolStripSeparator1,
            this.m_lblTime,
            this.toolStripSeparator2,
            this.m_cmdOK,
            this.m_cmdDelete,
            this.m_cmdCancel});
            this.m_ctlMainStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMainStrip.Name = "m_ctlMainStrip";
            this.m_ctlMainStrip.Size = new System.Drawing.Size(439, 25);
            this.m_ctlMainStrip.TabIndex = 0;
            // 
            // m_cmdNewEvent
            // 
            this.m_cmdNewEvent.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdNewEvent.Image")));
            this.m_cmdNewEvent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNewEvent.Name = "m_cmdNewEvent";
            this.m_cmdNewEvent.Size = new System.Drawing.Size(73, 22);
            this.m_cmdNewEvent.Text = "事件管理";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_lblTime
            // 
            this.m_lblTime.Name = "m_lblTime";
            this.m_lblTime.Size = new System.Drawing.Size(41, 22);
            this.m_lblTime.Text = "时间：";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdOK.Image")));
            this.m_cmdOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(49, 22);
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDelete.Image")));
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(49, 22);
            this.m_cmdDelete.Text = "删除";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdCancel.Image")));
            this.m_cmdCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(49, 22);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_imgPic
            // 
            this.m_imgPic.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imgPic.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imgPic.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_imgPic_S
            // 
            this.m_imgPic_S.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imgPic_S.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imgPic_S.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_ctlStatusStrip
            // 
            this.m_ctlStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblEventTitle,
            this.m_lblEventName});
            this.m_ctlStatusStrip.Location = new System.Drawing.Point(0, 208);
            this.m_ctlStatusStrip.Name = "m_ctlStatusStrip";
            this.m_ctlStatusStrip.Size = new System.Drawing.Size(439, 22);
            this.m_ctlStatusStrip.TabIndex = 1;
            // 
            // m_lblEventTitle
            // 
            this.m_lblEventTitle.Name = "m_lblEventTitle";
            this.m_lblEventTitle.Size = new System.Drawing.Size(113, 17);
            this.m_lblEventTitle.Text = "当前选中事件名称：";
            // 
            // m_lblEventName
            // 
            this.m_lblEventName.ForeColor = System.Drawing.Color.Blue;
            this.m_lblEventName.Name = "m_lblEventName";
            this.m_lblEventName.Size = new System.Drawing.Size(0, 17);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.m_trvEventType);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.m_lsvImageList);
            this.splitContainer1.Panel2.Controls.Add(this.m_dtpDate);
            this.splitContainer1.Size = new System.Drawing.Size(439, 183);
            this.splitContainer1.SplitterDistance = 184;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 29265;
            // 
            // m_trvEventType
            // 
            this.m_trvEventType.BackColor = System.Drawing.SystemColors.Window;
            this.m_trvEventType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvEventType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvEventType.ForeColor = System.Drawing.Color.Black;
            this.m_trvEventType.ItemHeight = 18;
            this.m_trvEventType.Location = new System.Drawing.Point(0, 0);
            this.m_trvEventType.Name = "m_trvEventType";
            this.m_trvEventType.Size = new System.Drawing.Size(184, 183);
            this.m_trvEventType.TabIndex = 29262;
            this.m_trvEventType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvEventType_AfterSelect);
            // 
            // m_lsvImageList
            // 
            this.m_lsvImageList.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvImageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvImageList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvImageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvImageList.Location = new System.Drawing.Point(0, 0);
            this.m_lsvImageList.Name = "m_lsvImageList";
            this.m_lsvImageList.Size = new System.Drawing.Size(253, 183);
            this.m_lsvImageList.TabIndex = 29263;
            this.m_lsvImageList.UseCompatibleStateImageBehavior = false;
            this.m_lsvImageList.Click += new System.EventHandler(this.m_lsvImageList_Click);
            this.m_lsvImageList.DoubleClick += new System.EventHandler(this.m_lsvImageList_DoubleClick);
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtpDate.Location = new System.Drawing.Point(138, 181);
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new System.Drawing.Size(87, 21);
            this.m_dtpDate.TabIndex = 29298;
            // 
            // frmEvent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(439, 230);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.m_ctlStatusStrip);
            this.Controls.Add(this.m_ctlMainStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEvent";
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.DockRightAutoHide;
            this.Text = "事件";
            this.Load += new System.EventHandler(this.frmEvent_Load);
            this.Enter += new System.EventHandler(this.frmEvent_Enter);
            this.m_ctlMainStrip.ResumeLayout(false);
            this.m_ctlMainStrip.PerformLayout();
            this.m_ctlStatusStrip.ResumeLayout(false);
            this.m_ctlStatusStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip m_ctlMainStrip;
        private System.Windows.Forms.ToolStripButton m_cmdNewEvent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList m_imgPic;
        private System.Windows.Forms.ImageList m_imgPic_S;
        private System.Windows.Forms.ToolStripLabel m_lblTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_cmdOK;
        private System.Windows.Forms.ToolStripButton m_cmdDelete;
        private System.Windows.Forms.ToolStripButton m_cmdCancel;
        private System.Windows.Forms.StatusStrip m_ctlStatusStrip;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView m_trvEventType;
        internal System.Windows.Forms.ListView m_lsvImageList;
        private System.Windows.Forms.DateTimePicker m_dtpDate;
        private System.Windows.Forms.ToolStripStatusLabel m_lblEventTitle;
        private System.Windows.Forms.ToolStripStatusLabel m_lblEventName;
    }
}
