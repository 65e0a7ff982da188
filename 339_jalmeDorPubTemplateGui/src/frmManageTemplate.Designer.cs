using jalmeDor.Base.Control;

namespace jalmeDor.Pub.Template.Gui
{
    partial class frmManageTemplate
    {
        private UCTextBoxEx DeptNames;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList m_imgIcons;
        protected UCRadioButtonEx m_rdbDepartment;
        protected UCRadioButtonEx m_rdbPublic;
        protected UCRadioButtonEx m_rdbPrivate;
        private UCCheckBoxEx m_chkPauseTemplate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_lblCurUser;
        private UCButtonEx m_cmdExit;
        private UCPanelEx panel2;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label m_cmdSetTemplateDept;
        private System.Windows.Forms.Panel m_pnlDeptList;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckedListBox m_lstDept;
        private System.Windows.Forms.Label m_lblMessage;
        private System.Windows.Forms.Timer m_timMessage;
        private UCButtonEx btnMoveUp;
        private UCButtonEx btnMoveDown;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label6;
        private UCTextBoxEx m_lblCreator;
        private System.Windows.Forms.Label label11;
        private UCPanelEx panel4;
        private UCTextBoxEx m_txtTemplateSetName;
        private UCTextBoxEx m_txtTemplateSetPath;
        private UCTreeViewEx m_tvwForm;
        private UCTreeViewEx m_tvwTemplateSet;
        private UCButtonEx m_cmdDelete;
        private UCButtonEx m_cmdSave;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private UCPanelEx panel1;
        private System.Windows.Forms.Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManageTemplate));
            this.m_tvwForm = new UCTreeViewEx();
            this.m_tvwTemplateSet = new UCTreeViewEx();
            this.m_imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.m_cmdDelete = new UCButtonEx();
            this.m_cmdSave = new UCButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtTemplateSetName = new UCTextBoxEx();
            this.m_txtTemplateSetPath = new UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new UCPanelEx();
            this.m_pnlDeptList = new System.Windows.Forms.Panel();
            this.m_lstDept = new System.Windows.Forms.CheckedListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.m_cmdExit = new UCButtonEx();
            this.m_rdbDepartment = new UCRadioButtonEx();
            this.m_rdbPublic = new UCRadioButtonEx();
            this.m_rdbPrivate = new UCRadioButtonEx();
            this.m_chkPauseTemplate = new UCCheckBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblCurUser = new System.Windows.Forms.Label();
            this.panel2 = new UCPanelEx();
            this.m_lblCreator = new UCTextBoxEx();
            this.m_cmdSetTemplateDept = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_timMessage = new System.Windows.Forms.Timer(this.components);
            this.btnMoveUp = new UCButtonEx();
            this.btnMoveDown = new UCButtonEx();
            this.DeptNames = new UCTextBoxEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new UCPanelEx();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.m_pnlDeptList.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tvwForm
            // 
            this.m_tvwForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_tvwForm.BackColor = System.Drawing.Color.White;
            this.m_tvwForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tvwForm.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.m_tvwForm.Font = new System.Drawing.Font("微软雅黑", 9.7F);
            this.m_tvwForm.FullRowSelect = true;
            this.m_tvwForm.HideSelection = false;
            this.m_tvwForm.HotTracking = true;
            this.m_tvwForm.ImageIndex = 0;
            this.m_tvwForm.ItemHeight = 25;
            this.m_tvwForm.Location = new System.Drawing.Point(12, 55);
            this.m_tvwForm.Name = "m_tvwForm";
            this.m_tvwForm.SelectedImageIndex = 0;
            this.m_tvwForm.Size = new System.Drawing.Size(310, 481);
            this.m_tvwForm.TabIndex = 0;
            this.m_tvwForm.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvwForm_AfterSelect);
            // 
            // m_tvwTemplateSet
            // 
            this.m_tvwTemplateSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_tvwTemplateSet.BackColor = System.Drawing.Color.White;
            this.m_tvwTemplateSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tvwTemplateSet.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.m_tvwTemplateSet.Font = new System.Drawing.Font("微软雅黑", 9.7F);
            this.m_tvwTemplateSet.FullRowSelect = true;
            this.m_tvwTemplateSet.HideSelection = false;
            this.m_tvwTemplateSet.HotTracking = true;
            this.m_tvwTemplateSet.ImageIndex = 0;
            this.m_tvwTemplateSet.ImageList = this.m_imgIcons;
            this.m_tvwTemplateSet.ItemHeight = 25;
            this.m_tvwTemplateSet.Location = new System.Drawing.Point(338, 55);
            this.m_tvwTemplateSet.Name = "m_tvwTemplateSet";
            this.m_tvwTemplateSet.SelectedImageIndex = 0;
            this.m_tvwTemplateSet.Size = new System.Drawing.Size(328, 481);
            this.m_tvwTemplateSet.TabIndex = 1;
            this.m_tvwTemplateSet.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_tvwTemplateSet_BeforeSelect);
            // 
            // m_imgIcons
            // 
            this.m_imgIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgIcons.ImageStream")));
            this.m_imgIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgIcons.Images.SetKeyName(0, "");
            this.m_imgIcons.Images.SetKeyName(1, "");
            this.m_imgIcons.Images.SetKeyName(2, "");
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdDelete.ButtonStyle = UCButtonEx.ButtonStyleMenu.White;
            this.m_cmdDelete.ConerRadius = 5;
            this.m_cmdDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_cmdDelete.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDelete.ImageNameDefalut = "";
            this.m_cmdDelete.ImageNameMouseMove = "";
            this.m_cmdDelete.IsRadius = true;
            this.m_cmdDelete.IsShowRect = true;
            this.m_cmdDelete.Location = new System.Drawing.Point(1031, 15);
            this.m_cmdDelete.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdDelete.RectWidth = 1;
            this.m_cmdDelete.Size = new System.Drawing.Size(92, 34);
            this.m_cmdDelete.TabIndex = 2;
            this.m_cmdDelete.Text = "删除";
            this.m_cmdDelete.UseVisualStyleBackColor = false;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdSave.ButtonStyle = UCButtonEx.ButtonStyleMenu.Blue;
            this.m_cmdSave.ConerRadius = 5;
            this.m_cmdSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.White;
            this.m_cmdSave.ImageNameDefalut = "";
            this.m_cmdSave.ImageNameMouseMove = "";
            this.m_cmdSave.IsRadius = true;
            this.m_cmdSave.IsShowRect = true;
            this.m_cmdSave.Location = new System.Drawing.Point(926, 15);
            this.m_cmdSave.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.m_cmdSave.RectWidth = 1;
            this.m_cmdSave.Size = new System.Drawing.Size(98, 34);
            this.m_cmdSave.TabIndex = 3;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = false;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(41, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "模板名称:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(41, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 24);
            this.label2.TabIndex = 5;
            this.label2.Text = "模板分类:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(41, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "使用范围:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtTemplateSetName
            // 
            this.m_txtTemplateSetName.BackColor = System.Drawing.Color.White;
            this.m_txtTemplateSetName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtTemplateSetName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTemplateSetName.BorderWidth = 1;
            this.m_txtTemplateSetName.EmptyTextTip = null;
            this.m_txtTemplateSetName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtTemplateSetName.Location = new System.Drawing.Point(122, 26);
            this.m_txtTemplateSetName.Name = "m_txtTemplateSetName";
            this.m_txtTemplateSetName.Size = new System.Drawing.Size(192, 25);
            this.m_txtTemplateSetName.TabIndex = 8;
            this.m_txtTemplateSetName.TextChanged += new System.EventHandler(this.m_txtTemplateSetName_TextChanged);
            this.m_txtTemplateSetName.Enter += new System.EventHandler(this.m_txtTemplateSetName_Enter);
            this.m_txtTemplateSetName.Leave += new System.EventHandler(this.m_txtTemplateSetName_Leave);
            // 
            // m_txtTemplateSetPath
            // 
            this.m_txtTemplateSetPath.BackColor = System.Drawing.Color.White;
            this.m_txtTemplateSetPath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtTemplateSetPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTemplateSetPath.BorderWidth = 1;
            this.m_txtTemplateSetPath.EmptyTextTip = null;
            this.m_txtTemplateSetPath.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtTemplateSetPath.Location = new System.Drawing.Point(122, 68);
            this.m_txtTemplateSetPath.Name = "m_txtTemplateSetPath";
            this.m_txtTemplateSetPath.ReadOnly = true;
            this.m_txtTemplateSetPath.Size = new System.Drawing.Size(192, 25);
            this.m_txtTemplateSetPath.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(47, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 23);
            this.label4.TabIndex = 10;
            this.label4.Text = "创 建 者:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.panel1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel1.Location = new System.Drawing.Point(679, 283);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(525, 253);
            this.panel1.TabIndex = 11;
            // 
            // m_pnlDeptList
            // 
            this.m_pnlDeptList.Controls.Add(this.m_lstDept);
            this.m_pnlDeptList.Controls.Add(this.label15);
            this.m_pnlDeptList.Location = new System.Drawing.Point(967, 250);
            this.m_pnlDeptList.Name = "m_pnlDeptList";
            this.m_pnlDeptList.Size = new System.Drawing.Size(233, 225);
            this.m_pnlDeptList.TabIndex = 3033;
            this.m_pnlDeptList.Visible = false;
            // 
            // m_lstDept
            // 
            this.m_lstDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstDept.Location = new System.Drawing.Point(1, 30);
            this.m_lstDept.Name = "m_lstDept";
            this.m_lstDept.Size = new System.Drawing.Size(231, 194);
            this.m_lstDept.TabIndex = 101;
            this.m_lstDept.Leave += new System.EventHandler(this.m_lstDept_Leave);
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label15.Location = new System.Drawing.Point(1, 1);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(231, 29);
            this.label15.TabIndex = 100;
            this.label15.Text = " 指定科室:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdExit.ButtonStyle = UCButtonEx.ButtonStyleMenu.White;
            this.m_cmdExit.ConerRadius = 5;
            this.m_cmdExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdExit.ImageNameDefalut = "";
            this.m_cmdExit.ImageNameMouseMove = "";
            this.m_cmdExit.IsRadius = true;
            this.m_cmdExit.IsShowRect = true;
            this.m_cmdExit.Location = new System.Drawing.Point(1129, 15);
            this.m_cmdExit.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdExit.RectWidth = 1;
            this.m_cmdExit.Size = new System.Drawing.Size(82, 34);
            this.m_cmdExit.TabIndex = 30;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = false;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_rdbDepartment
            // 
            this.m_rdbDepartment.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbDepartment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDepartment.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdbDepartment.Location = new System.Drawing.Point(333, 114);
            this.m_rdbDepartment.Name = "m_rdbDepartment";
            this.m_rdbDepartment.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbDepartment.Size = new System.Drawing.Size(98, 23);
            this.m_rdbDepartment.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbDepartment.TabIndex = 1203;
            this.m_rdbDepartment.Text = "科室使用";
            this.m_rdbDepartment.UseVisualStyleBackColor = false;
            this.m_rdbDepartment.CheckedChanged += new System.EventHandler(this.m_rdbDepartment_CheckedChanged);
            // 
            // m_rdbPublic
            // 
            this.m_rdbPublic.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbPublic.Checked = true;
            this.m_rdbPublic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPublic.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdbPublic.Location = new System.Drawing.Point(230, 114);
            this.m_rdbPublic.Name = "m_rdbPublic";
            this.m_rdbPublic.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbPublic.Size = new System.Drawing.Size(118, 23);
            this.m_rdbPublic.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbPublic.TabIndex = 1202;
            this.m_rdbPublic.TabStop = true;
            this.m_rdbPublic.Text = "公用";
            this.m_rdbPublic.UseVisualStyleBackColor = false;
            this.m_rdbPublic.CheckedChanged += new System.EventHandler(this.m_rdbDepartment_CheckedChanged);
            // 
            // m_rdbPrivate
            // 
            this.m_rdbPrivate.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbPrivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPrivate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdbPrivate.Location = new System.Drawing.Point(129, 114);
            this.m_rdbPrivate.Name = "m_rdbPrivate";
            this.m_rdbPrivate.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_rdbPrivate.Size = new System.Drawing.Size(118, 23);
            this.m_rdbPrivate.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_rdbPrivate.TabIndex = 1201;
            this.m_rdbPrivate.Text = "自用";
            this.m_rdbPrivate.UseVisualStyleBackColor = false;
            this.m_rdbPrivate.CheckedChanged += new System.EventHandler(this.m_rdbDepartment_CheckedChanged);
            // 
            // m_chkPauseTemplate
            // 
            this.m_chkPauseTemplate.BackColor = System.Drawing.Color.Transparent;
            this.m_chkPauseTemplate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_chkPauseTemplate.Location = new System.Drawing.Point(334, 149);
            this.m_chkPauseTemplate.Name = "m_chkPauseTemplate";
            this.m_chkPauseTemplate.Periphercolor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_chkPauseTemplate.Size = new System.Drawing.Size(133, 30);
            this.m_chkPauseTemplate.Stipplecolor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(137)))), ((int)(((byte)(33)))));
            this.m_chkPauseTemplate.TabIndex = 1205;
            this.m_chkPauseTemplate.Text = "暂停使用";
            this.m_chkPauseTemplate.UseVisualStyleBackColor = false;
            this.m_chkPauseTemplate.CheckedChanged += new System.EventHandler(this.m_chkPauseTemplate_CheckedChanged);
            this.m_chkPauseTemplate.Click += new System.EventHandler(this.m_chkPauseTemplate_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(22, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 25);
            this.label5.TabIndex = 1207;
            this.label5.Text = "当前用户:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblCurUser
            // 
            this.m_lblCurUser.Location = new System.Drawing.Point(103, 18);
            this.m_lblCurUser.Name = "m_lblCurUser";
            this.m_lblCurUser.Size = new System.Drawing.Size(118, 25);
            this.m_lblCurUser.TabIndex = 1208;
            this.m_lblCurUser.Text = "m_lblCurUser";
            this.m_lblCurUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.m_lblCreator);
            this.panel2.Controls.Add(this.m_cmdSetTemplateDept);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.m_txtTemplateSetPath);
            this.panel2.Controls.Add(this.m_txtTemplateSetName);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.m_rdbDepartment);
            this.panel2.Controls.Add(this.m_rdbPublic);
            this.panel2.Controls.Add(this.m_rdbPrivate);
            this.panel2.Controls.Add(this.m_chkPauseTemplate);
            this.panel2.Location = new System.Drawing.Point(679, 55);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(525, 189);
            this.panel2.TabIndex = 3028;
            // 
            // m_lblCreator
            // 
            this.m_lblCreator.BackColor = System.Drawing.Color.White;
            this.m_lblCreator.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblCreator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblCreator.BorderWidth = 1;
            this.m_lblCreator.EmptyTextTip = null;
            this.m_lblCreator.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_lblCreator.Location = new System.Drawing.Point(122, 150);
            this.m_lblCreator.Name = "m_lblCreator";
            this.m_lblCreator.ReadOnly = true;
            this.m_lblCreator.Size = new System.Drawing.Size(185, 25);
            this.m_lblCreator.TabIndex = 1211;
            // 
            // m_cmdSetTemplateDept
            // 
            this.m_cmdSetTemplateDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cmdSetTemplateDept.Enabled = false;
            this.m_cmdSetTemplateDept.Location = new System.Drawing.Point(432, 112);
            this.m_cmdSetTemplateDept.Name = "m_cmdSetTemplateDept";
            this.m_cmdSetTemplateDept.Size = new System.Drawing.Size(64, 23);
            this.m_cmdSetTemplateDept.TabIndex = 1210;
            this.m_cmdSetTemplateDept.Text = "(设置)";
            this.m_cmdSetTemplateDept.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdSetTemplateDept.Click += new System.EventHandler(this.m_cmdSetTemplateDept_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(14, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(276, 29);
            this.label7.TabIndex = 3029;
            this.label7.Text = " 表单";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(343, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 29);
            this.label8.TabIndex = 3030;
            this.label8.Text = " 模板";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(684, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(285, 29);
            this.label9.TabIndex = 3031;
            this.label9.Text = " 基本信息";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(687, 248);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 27);
            this.label10.TabIndex = 3032;
            this.label10.Text = "模板内容";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.m_lblMessage.Location = new System.Drawing.Point(564, 734);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(231, 30);
            this.m_lblMessage.TabIndex = 3034;
            this.m_lblMessage.Text = "Message";
            this.m_lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblMessage.Visible = false;
            // 
            // m_timMessage
            // 
            this.m_timMessage.Interval = 1000;
            this.m_timMessage.Tick += new System.EventHandler(this.m_timMessage_Tick);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnMoveUp.ButtonStyle = UCButtonEx.ButtonStyleMenu.White;
            this.btnMoveUp.ConerRadius = 5;
            this.btnMoveUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnMoveUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUp.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnMoveUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnMoveUp.ImageNameDefalut = "";
            this.btnMoveUp.ImageNameMouseMove = "";
            this.btnMoveUp.IsRadius = true;
            this.btnMoveUp.IsShowRect = true;
            this.btnMoveUp.Location = new System.Drawing.Point(400, 15);
            this.btnMoveUp.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnMoveUp.RectWidth = 1;
            this.btnMoveUp.Size = new System.Drawing.Size(97, 34);
            this.btnMoveUp.TabIndex = 3035;
            this.btnMoveUp.Text = "上移";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnMoveDown.ButtonStyle = UCButtonEx.ButtonStyleMenu.White;
            this.btnMoveDown.ConerRadius = 5;
            this.btnMoveDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnMoveDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnMoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveDown.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnMoveDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnMoveDown.ImageNameDefalut = "";
            this.btnMoveDown.ImageNameMouseMove = "";
            this.btnMoveDown.IsRadius = true;
            this.btnMoveDown.IsShowRect = true;
            this.btnMoveDown.Location = new System.Drawing.Point(508, 15);
            this.btnMoveDown.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnMoveDown.RectWidth = 1;
            this.btnMoveDown.Size = new System.Drawing.Size(97, 34);
            this.btnMoveDown.TabIndex = 3035;
            this.btnMoveDown.Text = "下移";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // DeptNames
            // 
            this.DeptNames.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.DeptNames.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DeptNames.BorderWidth = 1;
            this.DeptNames.EmptyTextTip = null;
            this.DeptNames.Enabled = false;
            this.DeptNames.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.DeptNames.Location = new System.Drawing.Point(70, 19);
            this.DeptNames.Name = "DeptNames";
            this.DeptNames.Size = new System.Drawing.Size(166, 25);
            this.DeptNames.TabIndex = 3036;
            this.DeptNames.Visible = false;
            this.DeptNames.Click += new System.EventHandler(this.DeptNames_Click);
            this.DeptNames.TextChanged += new System.EventHandler(this.DeptNames_TextChanged);
            this.DeptNames.DoubleClick += new System.EventHandler(this.DeptNames_DoubleClick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.m_pnlDeptList);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.m_tvwTemplateSet);
            this.panel3.Controls.Add(this.DeptNames);
            this.panel3.Controls.Add(this.m_tvwForm);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.panel3.Location = new System.Drawing.Point(1, 33);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1225, 609);
            this.panel3.TabIndex = 3037;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.panel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.panel4.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.panel4.Controls.Add(this.m_cmdExit);
            this.panel4.Controls.Add(this.m_cmdSave);
            this.panel4.Controls.Add(this.btnMoveDown);
            this.panel4.Controls.Add(this.m_cmdDelete);
            this.panel4.Controls.Add(this.btnMoveUp);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.m_lblCurUser);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 553);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1225, 56);
            this.panel4.TabIndex = 3041;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label11.Location = new System.Drawing.Point(681, 261);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(6, 11);
            this.label11.TabIndex = 3040;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label16.Location = new System.Drawing.Point(680, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(6, 11);
            this.label16.TabIndex = 3039;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label6.Location = new System.Drawing.Point(341, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(6, 12);
            this.label6.TabIndex = 3038;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label20.Location = new System.Drawing.Point(13, 27);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(6, 12);
            this.label20.TabIndex = 3037;
            // 
            // frmManageTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(1227, 643);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.m_lblMessage);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximumSize = new System.Drawing.Size(1920, 1030);
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmManageTemplate";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "模板维护";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManageTemplate_FormClosing);
            this.Load += new System.EventHandler(this.frmManageTemplate_Load);
            this.m_pnlDeptList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
