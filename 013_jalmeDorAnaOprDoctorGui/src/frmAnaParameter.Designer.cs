namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmAnaParameter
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaParameter));
            this.m_lblToolTip = new System.Windows.Forms.Label();
            this.timToolTip = new System.Windows.Forms.Timer(this.components);
            this.m_dgvParameterList = new System.Windows.Forms.DataGridView();
            this.m_dtpDate = new System.Windows.Forms.DateTimePicker();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.lblAnaTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.paramchinesedesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paramenglishdesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shortdesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paravalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.param_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paramcolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxscale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minscale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RGBvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvParameterList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblToolTip
            // 
            this.m_lblToolTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblToolTip.BackColor = System.Drawing.Color.Ivory;
            this.m_lblToolTip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblToolTip.ForeColor = System.Drawing.Color.Blue;
            this.m_lblToolTip.Location = new System.Drawing.Point(2, 421);
            this.m_lblToolTip.Name = "m_lblToolTip";
            this.m_lblToolTip.Size = new System.Drawing.Size(312, 24);
            this.m_lblToolTip.TabIndex = 21;
            this.m_lblToolTip.Text = "label1";
            this.m_lblToolTip.Visible = false;
            // 
            // timToolTip
            // 
            this.timToolTip.Interval = 1000;
            this.timToolTip.Tick += new System.EventHandler(this.timToolTip_Tick);
            // 
            // m_dgvParameterList
            // 
            this.m_dgvParameterList.AllowUserToAddRows = false;
            this.m_dgvParameterList.AllowUserToDeleteRows = false;
            this.m_dgvParameterList.AllowUserToResizeColumns = false;
            this.m_dgvParameterList.AllowUserToResizeRows = false;
            this.m_dgvParameterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvParameterList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.paramchinesedesc,
            this.paramenglishdesc,
            this.shortdesc,
            this.paravalue,
            this.param_id,
            this.paramcolor,
            this.maxscale,
            this.minscale,
            this.RGBvalue,
            this.status});
            this.m_dgvParameterList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvParameterList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvParameterList.Location = new System.Drawing.Point(0, 0);
            this.m_dgvParameterList.MultiSelect = false;
            this.m_dgvParameterList.Name = "m_dgvParameterList";
            this.m_dgvParameterList.RowHeadersVisible = false;
            this.m_dgvParameterList.RowTemplate.Height = 23;
            this.m_dgvParameterList.Size = new System.Drawing.Size(314, 448);
            this.m_dgvParameterList.TabIndex = 22;
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.BackColor = System.Drawing.SystemColors.Info;
            this.m_dtpDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpDate.Location = new System.Drawing.Point(48, 6);
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new System.Drawing.Size(138, 21);
            this.m_dtpDate.TabIndex = 29293;
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(190, 3);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(58, 28);
            this.m_cmdOK.TabIndex = 29294;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(252, 3);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(58, 28);
            this.m_cmdCancel.TabIndex = 29295;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // lblAnaTime
            // 
            this.lblAnaTime.AutoSize = true;
            this.lblAnaTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblAnaTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnaTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAnaTime.Location = new System.Drawing.Point(4, 9);
            this.lblAnaTime.Name = "lblAnaTime";
            this.lblAnaTime.Size = new System.Drawing.Size(42, 14);
            this.lblAnaTime.TabIndex = 29296;
            this.lblAnaTime.Text = "时间:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdOK);
            this.panel1.Controls.Add(this.m_dtpDate);
            this.panel1.Controls.Add(this.lblAnaTime);
            this.panel1.Controls.Add(this.m_cmdCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 448);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(314, 33);
            this.panel1.TabIndex = 29297;
            // 
            // paramchinesedesc
            // 
            this.paramchinesedesc.DataPropertyName = "PARAMCHINESEDESC";
            this.paramchinesedesc.HeaderText = "中文名称";
            this.paramchinesedesc.Name = "paramchinesedesc";
            this.paramchinesedesc.ReadOnly = true;
            this.paramchinesedesc.Width = 150;
            // 
            // paramenglishdesc
            // 
            this.paramenglishdesc.DataPropertyName = "PARAMENGLISHDESC";
            this.paramenglishdesc.HeaderText = "英文名称";
            this.paramenglishdesc.Name = "paramenglishdesc";
            this.paramenglishdesc.ReadOnly = true;
            this.paramenglishdesc.Width = 60;
            // 
            // shortdesc
            // 
            this.shortdesc.DataPropertyName = "SHORTDESC";
            this.shortdesc.HeaderText = "符号";
            this.shortdesc.Name = "shortdesc";
            this.shortdesc.ReadOnly = true;
            this.shortdesc.Width = 50;
            // 
            // paravalue
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.paravalue.DefaultCellStyle = dataGridViewCellStyle3;
            this.paravalue.HeaderText = "参数值";
            this.paravalue.MaxInputLength = 6;
            this.paravalue.Name = "paravalue";
            this.paravalue.Width = 50;
            // 
            // param_id
            // 
            this.param_id.DataPropertyName = "param_id";
            this.param_id.HeaderText = "param_id";
            this.param_id.Name = "param_id";
            this.param_id.Visible = false;
            // 
            // paramcolor
            // 
            this.paramcolor.DataPropertyName = "paramcolor";
            this.paramcolor.HeaderText = "paramcolor";
            this.paramcolor.Name = "paramcolor";
            this.paramcolor.Visible = false;
            // 
            // maxscale
            // 
            this.maxscale.DataPropertyName = "maxscale";
            this.maxscale.HeaderText = "maxscale";
            this.maxscale.Name = "maxscale";
            this.maxscale.Visible = false;
            // 
            // minscale
            // 
            this.minscale.DataPropertyName = "minscale";
            this.minscale.HeaderText = "minscale";
            this.minscale.Name = "minscale";
            this.minscale.Visible = false;
            // 
            // RGBvalue
            // 
            this.RGBvalue.DataPropertyName = "rgbvalue";
            this.RGBvalue.HeaderText = "rgbvalue";
            this.RGBvalue.Name = "RGBvalue";
            this.RGBvalue.Visible = false;
            // 
            // status
            // 
            this.status.DataPropertyName = "status";
            this.status.HeaderText = "status";
            this.status.Name = "status";
            this.status.Visible = false;
            // 
            // frmAnaParameter
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(314, 481);
            this.Controls.Add(this.m_dgvParameterList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_lblToolTip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(330, 520);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(330, 520);
            this.Name = "frmAnaParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数录入";
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAnaParameter_Closing);
            this.Load += new System.EventHandler(this.frmAnaParameter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAnaParameter_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvParameterList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_lblToolTip;
        private System.Windows.Forms.Timer timToolTip;
        internal System.Windows.Forms.DataGridView m_dgvParameterList;
        internal System.Windows.Forms.DateTimePicker m_dtpDate;
        internal PinkieControls.ButtonXP m_cmdOK;
        internal PinkieControls.ButtonXP m_cmdCancel;
        private System.Windows.Forms.Label lblAnaTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramchinesedesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramenglishdesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn shortdesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn paravalue;
        private System.Windows.Forms.DataGridViewTextBoxColumn param_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramcolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxscale;
        private System.Windows.Forms.DataGridViewTextBoxColumn minscale;
        private System.Windows.Forms.DataGridViewTextBoxColumn RGBvalue;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
    }
}
