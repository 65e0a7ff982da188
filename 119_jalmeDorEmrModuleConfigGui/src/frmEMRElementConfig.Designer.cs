namespace jalmeDor.Emr.ModuleConfig.Gui
{
    partial class frmEMRElementConfig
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEMRElementConfig));
            this.m_txtElementColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtSubTable = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtMainTable = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_rdbSub = new System.Windows.Forms.RadioButton();
            this.m_rdbMain = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.m_cmdAddElement = new System.Windows.Forms.Button();
            this.m_txtElementName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_lsvColumns = new System.Windows.Forms.ListView();
            this.m_clmEName = new System.Windows.Forms.ColumnHeader();
            this.m_clmECloumn = new System.Windows.Forms.ColumnHeader();
            this.m_cmlETable = new System.Windows.Forms.ColumnHeader();
            this.m_clmMust = new System.Windows.Forms.ColumnHeader();
            this.m_cmsColumn = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiDeleteColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.m_txtValidSigh_Sub = new System.Windows.Forms.TextBox();
            this.m_txtValidSign_Main = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_lsvForm = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_txtFindForm = new System.Windows.Forms.TextBox();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_pnlColumn = new System.Windows.Forms.Panel();
            this.m_txtIMRFormName = new System.Windows.Forms.TextBox();
            this.m_lblIMR = new System.Windows.Forms.Label();
            this.m_chkMustHave = new System.Windows.Forms.CheckBox();
            this.m_txtRecordName = new System.Windows.Forms.TextBox();
            this.m_txtSubTableValid = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtMainTableValid = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtTimeName = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_cmsColumn.SuspendLayout();
            this.panel7.SuspendLayout();
            this.m_pnlColumn.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_txtElementColumn
            // 
            this.m_txtElementColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtElementColumn.Location = new System.Drawing.Point(263, 499);
            this.m_txtElementColumn.m_objTag = null;
            this.m_txtElementColumn.Name = "m_txtElementColumn";
            this.m_txtElementColumn.Size = new System.Drawing.Size(334, 23);
            this.m_txtElementColumn.TabIndex = 50;
            this.m_txtElementColumn.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.m_txtElementColumn_ItemSelectedChanged);
            // 
            // m_txtSubTable
            // 
            this.m_txtSubTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSubTable.Location = new System.Drawing.Point(55, 77);
            this.m_txtSubTable.m_objTag = null;
            this.m_txtSubTable.Name = "m_txtSubTable";
            this.m_txtSubTable.Size = new System.Drawing.Size(402, 23);
            this.m_txtSubTable.TabIndex = 30;
            this.m_txtSubTable.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.m_txtSubTable_ItemSelectedChanged);
            // 
            // m_txtMainTable
            // 
            this.m_txtMainTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtMainTable.Location = new System.Drawing.Point(55, 27);
            this.m_txtMainTable.m_objTag = null;
            this.m_txtMainTable.Name = "m_txtMainTable";
            this.m_txtMainTable.Size = new System.Drawing.Size(402, 23);
            this.m_txtMainTable.TabIndex = 10;
            this.m_txtMainTable.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.m_txtMainTable_ItemSelectedChanged);
            // 
            // m_rdbSub
            // 
            this.m_rdbSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_rdbSub.AutoSize = true;
            this.m_rdbSub.Location = new System.Drawing.Point(122, 504);
            this.m_rdbSub.Name = "m_rdbSub";
            this.m_rdbSub.Size = new System.Drawing.Size(53, 18);
            this.m_rdbSub.TabIndex = 34;
            this.m_rdbSub.TabStop = true;
            this.m_rdbSub.Text = "子表";
            this.m_rdbSub.UseVisualStyleBackColor = true;
            this.m_rdbSub.CheckedChanged += new System.EventHandler(this.m_rdbSub_CheckedChanged);
            // 
            // m_rdbMain
            // 
            this.m_rdbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_rdbMain.AutoSize = true;
            this.m_rdbMain.Checked = true;
            this.m_rdbMain.Location = new System.Drawing.Point(54, 504);
            this.m_rdbMain.Name = "m_rdbMain";
            this.m_rdbMain.Size = new System.Drawing.Size(53, 18);
            this.m_rdbMain.TabIndex = 35;
            this.m_rdbMain.TabStop = true;
            this.m_rdbMain.Text = "主表";
            this.m_rdbMain.UseVisualStyleBackColor = true;
            this.m_rdbMain.CheckedChanged += new System.EventHandler(this.m_rdbMain_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 506);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 14);
            this.label12.TabIndex = 33;
            this.label12.Text = "从属:";
            // 
            // m_cmdAddElement
            // 
            this.m_cmdAddElement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdAddElement.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddElement.Image")));
            this.m_cmdAddElement.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdAddElement.Location = new System.Drawing.Point(453, 525);
            this.m_cmdAddElement.Name = "m_cmdAddElement";
            this.m_cmdAddElement.Size = new System.Drawing.Size(70, 28);
            this.m_cmdAddElement.TabIndex = 70;
            this.m_cmdAddElement.Text = "添加";
            this.m_cmdAddElement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdAddElement.UseVisualStyleBackColor = true;
            this.m_cmdAddElement.Click += new System.EventHandler(this.m_cmdAddElement_Click);
            // 
            // m_txtElementName
            // 
            this.m_txtElementName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtElementName.Location = new System.Drawing.Point(136, 527);
            this.m_txtElementName.Name = "m_txtElementName";
            this.m_txtElementName.Size = new System.Drawing.Size(313, 23);
            this.m_txtElementName.TabIndex = 60;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(63, 532);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 14);
            this.label7.TabIndex = 30;
            this.label7.Text = "元素名称：";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(192, 504);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 29;
            this.label6.Text = "对应字段：";
            // 
            // m_lsvColumns
            // 
            this.m_lsvColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_clmEName,
            this.m_clmECloumn,
            this.m_cmlETable,
            this.m_clmMust});
            this.m_lsvColumns.ContextMenuStrip = this.m_cmsColumn;
            this.m_lsvColumns.GridLines = true;
            this.m_lsvColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvColumns.Location = new System.Drawing.Point(3, 126);
            this.m_lsvColumns.Name = "m_lsvColumns";
            this.m_lsvColumns.Size = new System.Drawing.Size(594, 371);
            this.m_lsvColumns.TabIndex = 100;
            this.m_lsvColumns.UseCompatibleStateImageBehavior = false;
            this.m_lsvColumns.View = System.Windows.Forms.View.Details;
            // 
            // m_clmEName
            // 
            this.m_clmEName.Text = "元素描述";
            this.m_clmEName.Width = 160;
            // 
            // m_clmECloumn
            // 
            this.m_clmECloumn.Text = "字段名称";
            this.m_clmECloumn.Width = 160;
            // 
            // m_cmlETable
            // 
            this.m_cmlETable.Text = "所属表";
            this.m_cmlETable.Width = 160;
            // 
            // m_clmMust
            // 
            this.m_clmMust.Text = "必填";
            // 
            // m_cmsColumn
            // 
            this.m_cmsColumn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiDeleteColumn});
            this.m_cmsColumn.Name = "m_cmsColumn";
            this.m_cmsColumn.Size = new System.Drawing.Size(95, 26);
            // 
            // m_tsmiDeleteColumn
            // 
            this.m_tsmiDeleteColumn.Image = ((System.Drawing.Image)(resources.GetObject("m_tsmiDeleteColumn.Image")));
            this.m_tsmiDeleteColumn.Name = "m_tsmiDeleteColumn";
            this.m_tsmiDeleteColumn.Size = new System.Drawing.Size(94, 22);
            this.m_tsmiDeleteColumn.Text = "删除";
            this.m_tsmiDeleteColumn.Click += new System.EventHandler(this.m_tsmiDeleteColumn_Click);
            // 
            // m_txtValidSigh_Sub
            // 
            this.m_txtValidSigh_Sub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtValidSigh_Sub.Location = new System.Drawing.Point(542, 77);
            this.m_txtValidSigh_Sub.MaxLength = 1;
            this.m_txtValidSigh_Sub.Name = "m_txtValidSigh_Sub";
            this.m_txtValidSigh_Sub.Size = new System.Drawing.Size(55, 23);
            this.m_txtValidSigh_Sub.TabIndex = 40;
            // 
            // m_txtValidSign_Main
            // 
            this.m_txtValidSign_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtValidSign_Main.Location = new System.Drawing.Point(542, 29);
            this.m_txtValidSign_Main.MaxLength = 1;
            this.m_txtValidSign_Main.Name = "m_txtValidSign_Main";
            this.m_txtValidSign_Main.Size = new System.Drawing.Size(55, 23);
            this.m_txtValidSign_Main.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(463, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 23;
            this.label5.Text = "有效标志：";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(463, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 22;
            this.label4.Text = "有效标志：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 25;
            this.label3.Text = "子表：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 24;
            this.label2.Text = "主表：";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.m_lsvForm);
            this.panel7.Controls.Add(this.m_txtFindForm);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(383, 562);
            this.panel7.TabIndex = 39;
            // 
            // m_lsvForm
            // 
            this.m_lsvForm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvForm.FullRowSelect = true;
            this.m_lsvForm.GridLines = true;
            this.m_lsvForm.HideSelection = false;
            this.m_lsvForm.Location = new System.Drawing.Point(0, 23);
            this.m_lsvForm.MultiSelect = false;
            this.m_lsvForm.Name = "m_lsvForm";
            this.m_lsvForm.Size = new System.Drawing.Size(383, 539);
            this.m_lsvForm.TabIndex = 0;
            this.m_lsvForm.UseCompatibleStateImageBehavior = false;
            this.m_lsvForm.View = System.Windows.Forms.View.Details;
            this.m_lsvForm.SelectedIndexChanged += new System.EventHandler(this.m_lsvForm_SelectedIndexChanged);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "DLL";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "类";
            this.columnHeader4.Width = 100;
            // 
            // m_txtFindForm
            // 
            this.m_txtFindForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txtFindForm.Location = new System.Drawing.Point(0, 0);
            this.m_txtFindForm.Name = "m_txtFindForm";
            this.m_txtFindForm.Size = new System.Drawing.Size(383, 23);
            this.m_txtFindForm.TabIndex = 1;
            this.m_txtFindForm.TextChanged += new System.EventHandler(this.m_txtFindForm_TextChanged);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.Image")));
            this.m_cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdSave.Location = new System.Drawing.Point(527, 525);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(70, 28);
            this.m_cmdSave.TabIndex = 80;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_pnlColumn
            // 
            this.m_pnlColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlColumn.Controls.Add(this.m_txtIMRFormName);
            this.m_pnlColumn.Controls.Add(this.m_lblIMR);
            this.m_pnlColumn.Controls.Add(this.m_chkMustHave);
            this.m_pnlColumn.Controls.Add(this.m_txtElementName);
            this.m_pnlColumn.Controls.Add(this.m_txtRecordName);
            this.m_pnlColumn.Controls.Add(this.m_txtSubTableValid);
            this.m_pnlColumn.Controls.Add(this.m_txtMainTableValid);
            this.m_pnlColumn.Controls.Add(this.m_txtTimeName);
            this.m_pnlColumn.Controls.Add(this.label10);
            this.m_pnlColumn.Controls.Add(this.m_txtMainTable);
            this.m_pnlColumn.Controls.Add(this.label9);
            this.m_pnlColumn.Controls.Add(this.label1);
            this.m_pnlColumn.Controls.Add(this.label8);
            this.m_pnlColumn.Controls.Add(this.label2);
            this.m_pnlColumn.Controls.Add(this.m_lsvColumns);
            this.m_pnlColumn.Controls.Add(this.m_txtElementColumn);
            this.m_pnlColumn.Controls.Add(this.m_cmdSave);
            this.m_pnlColumn.Controls.Add(this.label3);
            this.m_pnlColumn.Controls.Add(this.m_cmdAddElement);
            this.m_pnlColumn.Controls.Add(this.m_rdbSub);
            this.m_pnlColumn.Controls.Add(this.m_txtSubTable);
            this.m_pnlColumn.Controls.Add(this.m_rdbMain);
            this.m_pnlColumn.Controls.Add(this.m_txtValidSigh_Sub);
            this.m_pnlColumn.Controls.Add(this.m_txtValidSign_Main);
            this.m_pnlColumn.Controls.Add(this.label5);
            this.m_pnlColumn.Controls.Add(this.label12);
            this.m_pnlColumn.Controls.Add(this.label4);
            this.m_pnlColumn.Controls.Add(this.label6);
            this.m_pnlColumn.Controls.Add(this.label7);
            this.m_pnlColumn.Location = new System.Drawing.Point(389, 3);
            this.m_pnlColumn.Name = "m_pnlColumn";
            this.m_pnlColumn.Size = new System.Drawing.Size(600, 556);
            this.m_pnlColumn.TabIndex = 101;
            // 
            // m_txtIMRFormName
            // 
            this.m_txtIMRFormName.Location = new System.Drawing.Point(440, 102);
            this.m_txtIMRFormName.Name = "m_txtIMRFormName";
            this.m_txtIMRFormName.Size = new System.Drawing.Size(157, 23);
            this.m_txtIMRFormName.TabIndex = 104;
            this.m_txtIMRFormName.Visible = false;
            // 
            // m_lblIMR
            // 
            this.m_lblIMR.Location = new System.Drawing.Point(356, 103);
            this.m_lblIMR.Name = "m_lblIMR";
            this.m_lblIMR.Size = new System.Drawing.Size(82, 20);
            this.m_lblIMR.TabIndex = 103;
            this.m_lblIMR.Text = "筛选条件：";
            this.m_lblIMR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblIMR.Visible = false;
            // 
            // m_chkMustHave
            // 
            this.m_chkMustHave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkMustHave.AutoSize = true;
            this.m_chkMustHave.Location = new System.Drawing.Point(9, 531);
            this.m_chkMustHave.Name = "m_chkMustHave";
            this.m_chkMustHave.Size = new System.Drawing.Size(54, 18);
            this.m_chkMustHave.TabIndex = 102;
            this.m_chkMustHave.Text = "必填";
            this.m_chkMustHave.UseVisualStyleBackColor = true;
            // 
            // m_txtRecordName
            // 
            this.m_txtRecordName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtRecordName.Location = new System.Drawing.Point(54, 2);
            this.m_txtRecordName.MaxLength = 25;
            this.m_txtRecordName.Name = "m_txtRecordName";
            this.m_txtRecordName.Size = new System.Drawing.Size(543, 23);
            this.m_txtRecordName.TabIndex = 101;
            // 
            // m_txtSubTableValid
            // 
            this.m_txtSubTableValid.Location = new System.Drawing.Point(153, 101);
            this.m_txtSubTableValid.m_objTag = null;
            this.m_txtSubTableValid.MaxLength = 25;
            this.m_txtSubTableValid.Name = "m_txtSubTableValid";
            this.m_txtSubTableValid.Size = new System.Drawing.Size(157, 23);
            this.m_txtSubTableValid.TabIndex = 10;
            // 
            // m_txtMainTableValid
            // 
            this.m_txtMainTableValid.Location = new System.Drawing.Point(153, 52);
            this.m_txtMainTableValid.m_objTag = null;
            this.m_txtMainTableValid.MaxLength = 25;
            this.m_txtMainTableValid.Name = "m_txtMainTableValid";
            this.m_txtMainTableValid.Size = new System.Drawing.Size(157, 23);
            this.m_txtMainTableValid.TabIndex = 10;
            // 
            // m_txtTimeName
            // 
            this.m_txtTimeName.Location = new System.Drawing.Point(440, 53);
            this.m_txtTimeName.m_objTag = null;
            this.m_txtTimeName.MaxLength = 25;
            this.m_txtTimeName.Name = "m_txtTimeName";
            this.m_txtTimeName.Size = new System.Drawing.Size(157, 23);
            this.m_txtTimeName.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(54, 105);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(105, 14);
            this.label10.TabIndex = 24;
            this.label10.Text = "表示有效字段：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(54, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 14);
            this.label9.TabIndex = 24;
            this.label9.Text = "表示有效字段：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 24;
            this.label1.Text = "名称:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(314, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 14);
            this.label8.TabIndex = 24;
            this.label8.Text = "表示记录时间字段：";
            // 
            // frmEMRElementConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 562);
            this.Controls.Add(this.m_pnlColumn);
            this.Controls.Add(this.panel7);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEMRElementConfig";
            this.Text = "病历元素配置";
            this.Load += new System.EventHandler(this.frmEMRElementConfig_Load);
            this.m_cmsColumn.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.m_pnlColumn.ResumeLayout(false);
            this.m_pnlColumn.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtElementColumn;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtSubTable;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtMainTable;
        internal System.Windows.Forms.RadioButton m_rdbSub;
        internal System.Windows.Forms.RadioButton m_rdbMain;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button m_cmdAddElement;
        internal System.Windows.Forms.TextBox m_txtElementName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView m_lsvColumns;
        private System.Windows.Forms.ColumnHeader m_clmEName;
        private System.Windows.Forms.ColumnHeader m_clmECloumn;
        private System.Windows.Forms.ColumnHeader m_cmlETable;
        internal System.Windows.Forms.TextBox m_txtValidSigh_Sub;
        internal System.Windows.Forms.TextBox m_txtValidSign_Main;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ListView m_lsvForm;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox m_txtFindForm;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Panel m_pnlColumn;
        private System.Windows.Forms.TextBox m_txtRecordName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtTimeName;
        private System.Windows.Forms.CheckBox m_chkMustHave;
        private System.Windows.Forms.ColumnHeader m_clmMust;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtMainTableValid;
        private System.Windows.Forms.Label label9;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtSubTableValid;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ContextMenuStrip m_cmsColumn;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiDeleteColumn;
        private System.Windows.Forms.TextBox m_txtIMRFormName;
        private System.Windows.Forms.Label m_lblIMR;
    }
}
