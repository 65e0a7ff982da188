namespace jalmeDor.Ana.Control.Gui
{
    partial class cltAnaHickey
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_trvEventType = new System.Windows.Forms.TreeView();
            this.m_cMenuTree = new System.Windows.Forms.ContextMenu();
            this.m_menuAdd = new System.Windows.Forms.MenuItem();
            this.m_menuEdit = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.m_menuDel = new System.Windows.Forms.MenuItem();
            this.m_lsvHickeyList = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新增器械ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改选定物品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除选定物品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdSelect2 = new System.Windows.Forms.Button();
            this.m_picImage2 = new System.Windows.Forms.PictureBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.lblHouse = new System.Windows.Forms.Label();
            this.lblAnaTime = new System.Windows.Forms.Label();
            this.lblImageDesc = new System.Windows.Forms.Label();
            this.m_txtEventTimeMinit = new System.Windows.Forms.TextBox();
            this.m_txtEventTimeSecond = new System.Windows.Forms.TextBox();
            this.m_txtEventTimeHour = new System.Windows.Forms.TextBox();
            this.m_txtHickeyName = new System.Windows.Forms.TextBox();
            this.m_cmdRetData = new System.Windows.Forms.Button();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.m_cmdSelect = new System.Windows.Forms.Button();
            this.m_picImage = new System.Windows.Forms.PictureBox();
            this.m_imgPic = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.选择物品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picImage)).BeginInit();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvEventType
            // 
            this.m_trvEventType.AllowDrop = true;
            this.m_trvEventType.BackColor = System.Drawing.Color.White;
            this.m_trvEventType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_trvEventType.ContextMenu = this.m_cMenuTree;
            this.m_trvEventType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvEventType.ForeColor = System.Drawing.Color.Black;
            this.m_trvEventType.FullRowSelect = true;
            this.m_trvEventType.HideSelection = false;
            this.m_trvEventType.LabelEdit = true;
            this.m_trvEventType.Location = new System.Drawing.Point(0, 0);
            this.m_trvEventType.Name = "m_trvEventType";
            this.m_trvEventType.Size = new System.Drawing.Size(186, 334);
            this.m_trvEventType.TabIndex = 29258;
            this.m_trvEventType.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_trvEventType_DragDrop);
            this.m_trvEventType.DragOver += new System.Windows.Forms.DragEventHandler(this.m_trvEventType_DragOver);
            this.m_trvEventType.DoubleClick += new System.EventHandler(this.m_trvEventType_DoubleClick);
            this.m_trvEventType.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_trvEventType_AfterLabelEdit);
            this.m_trvEventType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvEventType_AfterSelect);
            this.m_trvEventType.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_trvEventType_BeforeLabelEdit);
            this.m_trvEventType.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_trvEventType_ItemDrag);
            // 
            // m_cMenuTree
            // 
            this.m_cMenuTree.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuAdd,
            this.m_menuEdit,
            this.menuItem4,
            this.m_menuDel});
            // 
            // m_menuAdd
            // 
            this.m_menuAdd.Index = 0;
            this.m_menuAdd.Text = "新建器械分类";
            this.m_menuAdd.Click += new System.EventHandler(this.m_menuAdd_Click);
            // 
            // m_menuEdit
            // 
            this.m_menuEdit.Index = 1;
            this.m_menuEdit.Text = "修改器械分类";
            this.m_menuEdit.Click += new System.EventHandler(this.m_menuEdit_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "-";
            // 
            // m_menuDel
            // 
            this.m_menuDel.Index = 3;
            this.m_menuDel.Text = "删除器械分类";
            this.m_menuDel.Click += new System.EventHandler(this.m_menuDel_Click);
            // 
            // m_lsvHickeyList
            // 
            this.m_lsvHickeyList.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.m_lsvHickeyList.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvHickeyList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvHickeyList.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lsvHickeyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvHickeyList.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvHickeyList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvHickeyList.FullRowSelect = true;
            this.m_lsvHickeyList.GridLines = true;
            this.m_lsvHickeyList.HideSelection = false;
            this.m_lsvHickeyList.HoverSelection = true;
            this.m_lsvHickeyList.LabelEdit = true;
            this.m_lsvHickeyList.Location = new System.Drawing.Point(0, 0);
            this.m_lsvHickeyList.Name = "m_lsvHickeyList";
            this.m_lsvHickeyList.Size = new System.Drawing.Size(495, 334);
            this.m_lsvHickeyList.TabIndex = 29259;
            this.m_lsvHickeyList.UseCompatibleStateImageBehavior = false;
            this.m_lsvHickeyList.DoubleClick += new System.EventHandler(this.m_lsvHickeyList_DoubleClick);
            this.m_lsvHickeyList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_lsvHickeyList_AfterLabelEdit);
            this.m_lsvHickeyList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_lsvHickeyList_ItemDrag);
            this.m_lsvHickeyList.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_lsvHickeyList_BeforeLabelEdit);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新增器械ToolStripMenuItem,
            this.修改选定物品ToolStripMenuItem,
            this.删除选定物品ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.选择物品ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(147, 98);
            // 
            // 新增器械ToolStripMenuItem
            // 
            this.新增器械ToolStripMenuItem.Name = "新增器械ToolStripMenuItem";
            this.新增器械ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.新增器械ToolStripMenuItem.Text = "新增物品";
            this.新增器械ToolStripMenuItem.Click += new System.EventHandler(this.新增器械ToolStripMenuItem_Click);
            // 
            // 修改选定物品ToolStripMenuItem
            // 
            this.修改选定物品ToolStripMenuItem.Name = "修改选定物品ToolStripMenuItem";
            this.修改选定物品ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.修改选定物品ToolStripMenuItem.Text = "修改选定物品";
            this.修改选定物品ToolStripMenuItem.Click += new System.EventHandler(this.修改选定物品ToolStripMenuItem_Click);
            // 
            // 删除选定物品ToolStripMenuItem
            // 
            this.删除选定物品ToolStripMenuItem.Name = "删除选定物品ToolStripMenuItem";
            this.删除选定物品ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.删除选定物品ToolStripMenuItem.Text = "删除选定物品";
            this.删除选定物品ToolStripMenuItem.Click += new System.EventHandler(this.删除选定物品ToolStripMenuItem_Click);
            // 
            // m_cmdSelect2
            // 
            this.m_cmdSelect2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSelect2.BackColor = System.Drawing.SystemColors.Control;
            this.m_cmdSelect2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_cmdSelect2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmdSelect2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdSelect2.Location = new System.Drawing.Point(166, 309);
            this.m_cmdSelect2.Name = "m_cmdSelect2";
            this.m_cmdSelect2.Size = new System.Drawing.Size(80, 28);
            this.m_cmdSelect2.TabIndex = 29275;
            this.m_cmdSelect2.Text = "小图标...";
            this.m_cmdSelect2.UseVisualStyleBackColor = false;
            // 
            // m_picImage2
            // 
            this.m_picImage2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picImage2.BackColor = System.Drawing.SystemColors.Window;
            this.m_picImage2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_picImage2.ForeColor = System.Drawing.Color.White;
            this.m_picImage2.Location = new System.Drawing.Point(122, 293);
            this.m_picImage2.Name = "m_picImage2";
            this.m_picImage2.Size = new System.Drawing.Size(46, 44);
            this.m_picImage2.TabIndex = 29274;
            this.m_picImage2.TabStop = false;
            // 
            // lblMinute
            // 
            this.lblMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMinute.AutoSize = true;
            this.lblMinute.BackColor = System.Drawing.SystemColors.Control;
            this.lblMinute.Font = new System.Drawing.Font("宋体", 12.5F);
            this.lblMinute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblMinute.Location = new System.Drawing.Point(326, 165);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(25, 17);
            this.lblMinute.TabIndex = 29271;
            this.lblMinute.Text = "分";
            this.lblMinute.Visible = false;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.AutoSize = true;
            this.lblHouse.BackColor = System.Drawing.SystemColors.Control;
            this.lblHouse.Font = new System.Drawing.Font("宋体", 12.5F);
            this.lblHouse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblHouse.Location = new System.Drawing.Point(254, 165);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(25, 17);
            this.lblHouse.TabIndex = 29270;
            this.lblHouse.Text = "时";
            this.lblHouse.Visible = false;
            // 
            // lblAnaTime
            // 
            this.lblAnaTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnaTime.AutoSize = true;
            this.lblAnaTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblAnaTime.Font = new System.Drawing.Font("宋体", 12.5F);
            this.lblAnaTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAnaTime.Location = new System.Drawing.Point(138, 165);
            this.lblAnaTime.Name = "lblAnaTime";
            this.lblAnaTime.Size = new System.Drawing.Size(51, 17);
            this.lblAnaTime.TabIndex = 29266;
            this.lblAnaTime.Text = "时间:";
            this.lblAnaTime.Visible = false;
            // 
            // lblImageDesc
            // 
            this.lblImageDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImageDesc.AutoSize = true;
            this.lblImageDesc.BackColor = System.Drawing.SystemColors.Control;
            this.lblImageDesc.Font = new System.Drawing.Font("宋体", 12.5F);
            this.lblImageDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblImageDesc.Location = new System.Drawing.Point(184, 5);
            this.lblImageDesc.Name = "lblImageDesc";
            this.lblImageDesc.Size = new System.Drawing.Size(85, 17);
            this.lblImageDesc.TabIndex = 29262;
            this.lblImageDesc.Text = "器械名称:";
            // 
            // m_txtEventTimeMinit
            // 
            this.m_txtEventTimeMinit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtEventTimeMinit.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtEventTimeMinit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEventTimeMinit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtEventTimeMinit.Location = new System.Drawing.Point(282, 161);
            this.m_txtEventTimeMinit.MaxLength = 2;
            this.m_txtEventTimeMinit.Name = "m_txtEventTimeMinit";
            this.m_txtEventTimeMinit.Size = new System.Drawing.Size(41, 26);
            this.m_txtEventTimeMinit.TabIndex = 29269;
            this.m_txtEventTimeMinit.Visible = false;
            // 
            // m_txtEventTimeSecond
            // 
            this.m_txtEventTimeSecond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtEventTimeSecond.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEventTimeSecond.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtEventTimeSecond.Location = new System.Drawing.Point(354, 161);
            this.m_txtEventTimeSecond.MaxLength = 2;
            this.m_txtEventTimeSecond.Name = "m_txtEventTimeSecond";
            this.m_txtEventTimeSecond.Size = new System.Drawing.Size(41, 26);
            this.m_txtEventTimeSecond.TabIndex = 29268;
            this.m_txtEventTimeSecond.Visible = false;
            // 
            // m_txtEventTimeHour
            // 
            this.m_txtEventTimeHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtEventTimeHour.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtEventTimeHour.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEventTimeHour.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtEventTimeHour.Location = new System.Drawing.Point(210, 161);
            this.m_txtEventTimeHour.MaxLength = 2;
            this.m_txtEventTimeHour.Name = "m_txtEventTimeHour";
            this.m_txtEventTimeHour.Size = new System.Drawing.Size(41, 26);
            this.m_txtEventTimeHour.TabIndex = 29267;
            this.m_txtEventTimeHour.Visible = false;
            // 
            // m_txtHickeyName
            // 
            this.m_txtHickeyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtHickeyName.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtHickeyName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtHickeyName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtHickeyName.Location = new System.Drawing.Point(275, 4);
            this.m_txtHickeyName.Name = "m_txtHickeyName";
            this.m_txtHickeyName.Size = new System.Drawing.Size(166, 26);
            this.m_txtHickeyName.TabIndex = 29261;
            // 
            // m_cmdRetData
            // 
            this.m_cmdRetData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdRetData.BackColor = System.Drawing.SystemColors.Control;
            this.m_cmdRetData.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdRetData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRetData.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmdRetData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdRetData.Location = new System.Drawing.Point(25, 1);
            this.m_cmdRetData.Name = "m_cmdRetData";
            this.m_cmdRetData.Size = new System.Drawing.Size(64, 28);
            this.m_cmdRetData.TabIndex = 29265;
            this.m_cmdRetData.Text = "选 定";
            this.m_cmdRetData.UseVisualStyleBackColor = false;
            this.m_cmdRetData.Click += new System.EventHandler(this.m_cmdRetData_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmdOK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdOK.Location = new System.Drawing.Point(450, 2);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(84, 26);
            this.m_cmdOK.TabIndex = 29264;
            this.m_cmdOK.Text = "查找(&F)";
            this.m_cmdOK.UseVisualStyleBackColor = false;
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdSelect
            // 
            this.m_cmdSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSelect.BackColor = System.Drawing.SystemColors.Control;
            this.m_cmdSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_cmdSelect.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cmdSelect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdSelect.Location = new System.Drawing.Point(166, 259);
            this.m_cmdSelect.Name = "m_cmdSelect";
            this.m_cmdSelect.Size = new System.Drawing.Size(80, 28);
            this.m_cmdSelect.TabIndex = 29263;
            this.m_cmdSelect.Text = "大图标...";
            this.m_cmdSelect.UseVisualStyleBackColor = false;
            // 
            // m_picImage
            // 
            this.m_picImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picImage.BackColor = System.Drawing.SystemColors.Window;
            this.m_picImage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_picImage.ForeColor = System.Drawing.Color.White;
            this.m_picImage.Location = new System.Drawing.Point(120, 246);
            this.m_picImage.Name = "m_picImage";
            this.m_picImage.Size = new System.Drawing.Size(48, 44);
            this.m_picImage.TabIndex = 29260;
            this.m_picImage.TabStop = false;
            // 
            // m_imgPic
            // 
            this.m_imgPic.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imgPic.ImageSize = new System.Drawing.Size(32, 32);
            this.m_imgPic.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdOK);
            this.panel1.Controls.Add(this.m_cmdRetData);
            this.panel1.Controls.Add(this.lblImageDesc);
            this.panel1.Controls.Add(this.m_txtHickeyName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(679, 33);
            this.panel1.TabIndex = 29276;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // 选择物品ToolStripMenuItem
            // 
            this.选择物品ToolStripMenuItem.Name = "选择物品ToolStripMenuItem";
            this.选择物品ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.选择物品ToolStripMenuItem.Text = "选定...";
            this.选择物品ToolStripMenuItem.Click += new System.EventHandler(this.选择物品ToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 53);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.m_trvEventType);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.m_lsvHickeyList);
            this.splitContainer1.Size = new System.Drawing.Size(685, 334);
            this.splitContainer1.SplitterDistance = 186;
            this.splitContainer1.TabIndex = 29277;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(685, 53);
            this.groupBox1.TabIndex = 29278;
            this.groupBox1.TabStop = false;
            // 
            // cltAnaHickey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_txtEventTimeMinit);
            this.Controls.Add(this.m_txtEventTimeSecond);
            this.Controls.Add(this.m_txtEventTimeHour);
            this.Controls.Add(this.m_cmdSelect);
            this.Controls.Add(this.m_picImage);
            this.Controls.Add(this.m_picImage2);
            this.Controls.Add(this.m_cmdSelect2);
            this.Controls.Add(this.lblHouse);
            this.Controls.Add(this.lblAnaTime);
            this.Name = "cltAnaHickey";
            this.Size = new System.Drawing.Size(685, 387);
            this.Load += new System.EventHandler(this.cltAnaHickey_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_picImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picImage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView m_trvEventType;
        internal System.Windows.Forms.ListView m_lsvHickeyList;
        internal System.Windows.Forms.Button m_cmdSelect2;
        internal System.Windows.Forms.PictureBox m_picImage2;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblHouse;
        private System.Windows.Forms.Label lblAnaTime;
        private System.Windows.Forms.Label lblImageDesc;
        internal System.Windows.Forms.TextBox m_txtEventTimeMinit;
        internal System.Windows.Forms.TextBox m_txtEventTimeSecond;
        internal System.Windows.Forms.TextBox m_txtEventTimeHour;
        internal System.Windows.Forms.TextBox m_txtHickeyName;
        internal System.Windows.Forms.Button m_cmdRetData;
        internal System.Windows.Forms.Button m_cmdOK;
        internal System.Windows.Forms.Button m_cmdSelect;
        internal System.Windows.Forms.PictureBox m_picImage;
        private System.Windows.Forms.ContextMenu m_cMenuTree;
        private System.Windows.Forms.MenuItem m_menuAdd;
        private System.Windows.Forms.MenuItem m_menuEdit;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem m_menuDel;
        private System.Windows.Forms.ImageList m_imgPic;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 新增器械ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改选定物品ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除选定物品ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 选择物品ToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
