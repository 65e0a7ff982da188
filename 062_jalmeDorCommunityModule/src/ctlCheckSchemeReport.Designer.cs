namespace jalmeDor.CommunityModule
{
    partial class ctlCheckSchemeReport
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtCheckSchemeId = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_rdbNotify = new System.Windows.Forms.RadioButton();
            this.m_rdbTotal = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdPrint = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_dwView = new Sybase.DataWindow.DataWindowControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_txtCheckSchemeId);
            this.panel1.Controls.Add(this.m_rdbNotify);
            this.panel1.Controls.Add(this.m_rdbTotal);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Controls.Add(this.m_cmdPrint);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 57);
            this.panel1.TabIndex = 2;
            // 
            // m_txtCheckSchemeId
            // 
            this.m_txtCheckSchemeId.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.SearchAsYouTyping;
            this.m_txtCheckSchemeId.Location = new System.Drawing.Point(113, 14);
            this.m_txtCheckSchemeId.m_blnFocuseShow = true;
            this.m_txtCheckSchemeId.m_blnIsReGetData = false;
            this.m_txtCheckSchemeId.m_blnPagination = false;
            this.m_txtCheckSchemeId.m_BlnSendTabSelectOK = true;
            this.m_txtCheckSchemeId.m_dtbDataSourse = null;
            this.m_txtCheckSchemeId.m_intDelayTime = 100;
            this.m_txtCheckSchemeId.m_intPageRows = 10;
            this.m_txtCheckSchemeId.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtCheckSchemeId.m_listViewSize = new System.Drawing.Point(350, 250);
            this.m_txtCheckSchemeId.m_strFieldsArr = new string[] {
        "checkschemeid_chr",
        "communityname_vchr",
        "checktypename_vchr"};
            this.m_txtCheckSchemeId.m_strSaveField = "checkschemeid_chr";
            this.m_txtCheckSchemeId.m_strShowField = "checkschemeid_chr";
            this.m_txtCheckSchemeId.m_strSQL = null;
            this.m_txtCheckSchemeId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckSchemeId.Name = "m_txtCheckSchemeId";
            this.m_txtCheckSchemeId.Size = new System.Drawing.Size(163, 26);
            this.m_txtCheckSchemeId.TabIndex = 305;
            this.m_txtCheckSchemeId.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtCheckSchemeId_ItemSelectedOK);
            this.m_txtCheckSchemeId.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCheckSchemeId_GetListDataSource);
            this.m_txtCheckSchemeId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCheckSchemeId_KeyDown);
            this.m_txtCheckSchemeId.Leave += new System.EventHandler(this.m_txtCheckSchemeId_Leave);
            // 
            // m_rdbNotify
            // 
            this.m_rdbNotify.AutoSize = true;
            this.m_rdbNotify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbNotify.Location = new System.Drawing.Point(422, 17);
            this.m_rdbNotify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbNotify.Name = "m_rdbNotify";
            this.m_rdbNotify.Size = new System.Drawing.Size(96, 24);
            this.m_rdbNotify.TabIndex = 304;
            this.m_rdbNotify.TabStop = true;
            this.m_rdbNotify.Text = "体检通知书";
            this.m_rdbNotify.UseVisualStyleBackColor = true;
            this.m_rdbNotify.CheckedChanged += new System.EventHandler(this.m_rdbNotify_CheckedChanged);
            // 
            // m_rdbTotal
            // 
            this.m_rdbTotal.AutoSize = true;
            this.m_rdbTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTotal.Location = new System.Drawing.Point(338, 17);
            this.m_rdbTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTotal.Name = "m_rdbTotal";
            this.m_rdbTotal.Size = new System.Drawing.Size(68, 24);
            this.m_rdbTotal.TabIndex = 304;
            this.m_rdbTotal.TabStop = true;
            this.m_rdbTotal.Text = "一览表";
            this.m_rdbTotal.UseVisualStyleBackColor = true;
            this.m_rdbTotal.CheckedChanged += new System.EventHandler(this.m_rdbTotal_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 20);
            this.label1.TabIndex = 303;
            this.label1.Text = "体检计划号:";
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdExit.BackColor = System.Drawing.Color.White;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdExit.Location = new System.Drawing.Point(818, 11);
            this.m_cmdExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(110, 34);
            this.m_cmdExit.TabIndex = 301;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = false;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.White;
            this.m_cmdPrint.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdPrint.Location = new System.Drawing.Point(688, 11);
            this.m_cmdPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(110, 34);
            this.m_cmdPrint.TabIndex = 300;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.UseVisualStyleBackColor = false;
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            this.m_cmdPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdPrint.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.m_dwView);
            this.panel2.Location = new System.Drawing.Point(0, 57);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(997, 736);
            this.panel2.TabIndex = 3;
            // 
            // m_dwView
            // 
            this.m_dwView.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.m_dwView.DataWindowObject = "";
            this.m_dwView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwView.LibraryList = "";
            this.m_dwView.Location = new System.Drawing.Point(0, 0);
            this.m_dwView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dwView.Name = "m_dwView";
            this.m_dwView.Size = new System.Drawing.Size(997, 736);
            this.m_dwView.TabIndex = 0;
            // 
            // ctlCheckSchemeReport
            // 
            this.AccessibleDescription = "打印预览";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlCheckSchemeReport";
            this.Size = new System.Drawing.Size(1000, 793);
            this.Load += new System.EventHandler(this.ctlCheckSchemeReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Button m_cmdPrint;
        private System.Windows.Forms.Panel panel2;
        private Sybase.DataWindow.DataWindowControl m_dwView;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.RadioButton m_rdbNotify;
        internal System.Windows.Forms.RadioButton m_rdbTotal;
        internal jalmeDor.Ehr.Control.txtListView m_txtCheckSchemeId;
    }
}
