namespace jalmeDor.CommunityModule
{
    partial class frmUnLayOutVaccinate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_dtpDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lblTitle1 = new System.Windows.Forms.Label();
            this.m_txtGroup = new System.Windows.Forms.TextBox();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_lblTitle2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_lsvUnLayOutVaccinate = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_dtpDate);
            this.panel1.Controls.Add(this.m_lblTitle1);
            this.panel1.Controls.Add(this.m_txtGroup);
            this.panel1.Controls.Add(this.m_txtName);
            this.panel1.Controls.Add(this.m_lblTitle2);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(724, 95);
            this.panel1.TabIndex = 0;
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDate.Location = new System.Drawing.Point(564, 15);
            this.m_dtpDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy年MM月dd日;
            this.m_dtpDate.Mask = "0000年90月90日";
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new System.Drawing.Size(130, 26);
            this.m_dtpDate.TabIndex = 1;
            this.m_dtpDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_lblTitle1
            // 
            this.m_lblTitle1.AutoSize = true;
            this.m_lblTitle1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblTitle1.Location = new System.Drawing.Point(22, 17);
            this.m_lblTitle1.Name = "m_lblTitle1";
            this.m_lblTitle1.Size = new System.Drawing.Size(68, 20);
            this.m_lblTitle1.TabIndex = 2;
            this.m_lblTitle1.Text = "名       称:";
            // 
            // m_txtGroup
            // 
            this.m_txtGroup.Location = new System.Drawing.Point(94, 52);
            this.m_txtGroup.Name = "m_txtGroup";
            this.m_txtGroup.Size = new System.Drawing.Size(600, 26);
            this.m_txtGroup.TabIndex = 2;
            // 
            // m_txtName
            // 
            this.m_txtName.Location = new System.Drawing.Point(94, 15);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(382, 26);
            this.m_txtName.TabIndex = 0;
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtName_KeyDown);
            // 
            // m_lblTitle2
            // 
            this.m_lblTitle2.AutoSize = true;
            this.m_lblTitle2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblTitle2.Location = new System.Drawing.Point(492, 18);
            this.m_lblTitle2.Name = "m_lblTitle2";
            this.m_lblTitle2.Size = new System.Drawing.Size(68, 20);
            this.m_lblTitle2.TabIndex = 2;
            this.m_lblTitle2.Text = "接种日期:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "接种机构:";
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDel.Location = new System.Drawing.Point(366, 25);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(110, 35);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            this.m_cmdDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_lsvUnLayOutVaccinate
            // 
            this.m_lsvUnLayOutVaccinate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader27,
            this.columnHeader30});
            this.m_lsvUnLayOutVaccinate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvUnLayOutVaccinate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvUnLayOutVaccinate.FullRowSelect = true;
            this.m_lsvUnLayOutVaccinate.GridLines = true;
            this.m_lsvUnLayOutVaccinate.Location = new System.Drawing.Point(0, 95);
            this.m_lsvUnLayOutVaccinate.MultiSelect = false;
            this.m_lsvUnLayOutVaccinate.Name = "m_lsvUnLayOutVaccinate";
            this.m_lsvUnLayOutVaccinate.OwnerDraw = true;
            this.m_lsvUnLayOutVaccinate.Size = new System.Drawing.Size(724, 271);
            this.m_lsvUnLayOutVaccinate.TabIndex = 2;
            this.m_lsvUnLayOutVaccinate.UseCompatibleStateImageBehavior = false;
            this.m_lsvUnLayOutVaccinate.View = System.Windows.Forms.View.Details;
            this.m_lsvUnLayOutVaccinate.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvUnLayOutVaccinate.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvUnLayOutVaccinate.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvUnLayOutVaccinate.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvUnLayOutVaccinate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvUnLayOutVaccinate_MouseClick);
            this.m_lsvUnLayOutVaccinate.StyleChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "名称";
            this.columnHeader29.Width = 300;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "接种日期";
            this.columnHeader27.Width = 100;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "接种机构";
            this.columnHeader30.Width = 300;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 366);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(724, 85);
            this.panel2.TabIndex = 1;
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdAdd.Location = new System.Drawing.Point(84, 25);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(110, 35);
            this.m_cmdAdd.TabIndex = 1;
            this.m_cmdAdd.Text = "新加(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            this.m_cmdAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAdd.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(225, 25);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 35);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdCancel.Location = new System.Drawing.Point(508, 25);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(110, 35);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "返回(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // frmUnLayOutVaccinate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(724, 451);
            this.ControlBox = false;
            this.Controls.Add(this.m_lsvUnLayOutVaccinate);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmUnLayOutVaccinate";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "非免疫规划预防接种史";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label m_lblTitle1;
        internal System.Windows.Forms.TextBox m_txtGroup;
        internal System.Windows.Forms.TextBox m_txtName;
        private System.Windows.Forms.Label m_lblTitle2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button m_cmdDel;
        internal System.Windows.Forms.ListView m_lsvUnLayOutVaccinate;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdCancel;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDate;
    }
}
