namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmParameterInput
    {
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private jalmeDor.Ana.Base.Utility.clsUIDGenerator m_objUIDGenerator = jalmeDor.Ana.Base.Utility.clsUIDGenerator.m_objGetInstance(); 
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameterInput));
            this.m_lblToolTip = new System.Windows.Forms.Label();
            this.timToolTip = new System.Windows.Forms.Timer(this.components);
            this.m_dgvParameterList = new System.Windows.Forms.DataGridView();
            this.paramchinesedesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paramenglishdesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shortdesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paravalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.param_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paramcolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxscale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minscale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dtpDate = new System.Windows.Forms.DateTimePicker();
            this.m_ctlMainStrip = new System.Windows.Forms.ToolStrip();
            this.m_lblTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdOK = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvParameterList)).BeginInit();
            this.m_ctlMainStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblToolTip
            // 
            this.m_lblToolTip.BackColor = System.Drawing.Color.Ivory;
            this.m_lblToolTip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblToolTip.ForeColor = System.Drawing.Color.Blue;
            this.m_lblToolTip.Location = new System.Drawing.Point(12, 380);
            this.m_lblToolTip.Name = "m_lblToolTip";
            this.m_lblToolTip.Size = new System.Drawing.Size(320, 24);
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
            this.m_dgvParameterList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Column9,
            this.Column10});
            this.m_dgvParameterList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvParameterList.Location = new System.Drawing.Point(1, 25);
            this.m_dgvParameterList.MultiSelect = false;
            this.m_dgvParameterList.Name = "m_dgvParameterList";
            this.m_dgvParameterList.RowHeadersVisible = false;
            this.m_dgvParameterList.RowTemplate.Height = 23;
            this.m_dgvParameterList.Size = new System.Drawing.Size(274, 487);
            this.m_dgvParameterList.TabIndex = 22;
            // 
            // paramchinesedesc
            // 
            this.paramchinesedesc.DataPropertyName = "PARAMCHINESEDESC";
            this.paramchinesedesc.HeaderText = "中文名称";
            this.paramchinesedesc.Name = "paramchinesedesc";
            this.paramchinesedesc.ReadOnly = true;
            this.paramchinesedesc.Width = 110;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.paravalue.DefaultCellStyle = dataGridViewCellStyle1;
            this.paravalue.HeaderText = "参数值";
            this.paravalue.MaxInputLength = 6;
            this.paravalue.Name = "paravalue";
            this.paravalue.Width = 50;
            // 
            // param_id
            // 
            this.param_id.DataPropertyName = "param_id";
            this.param_id.HeaderText = "Column5";
            this.param_id.Name = "param_id";
            this.param_id.Visible = false;
            // 
            // paramcolor
            // 
            this.paramcolor.DataPropertyName = "paramcolor";
            this.paramcolor.HeaderText = "Column6";
            this.paramcolor.Name = "paramcolor";
            this.paramcolor.Visible = false;
            // 
            // maxscale
            // 
            this.maxscale.DataPropertyName = "maxscale";
            this.maxscale.HeaderText = "Column7";
            this.maxscale.Name = "maxscale";
            this.maxscale.Visible = false;
            // 
            // minscale
            // 
            this.minscale.DataPropertyName = "minscale";
            this.minscale.HeaderText = "Column8";
            this.minscale.Name = "minscale";
            this.minscale.Visible = false;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "ispaintconnectline";
            this.Column9.HeaderText = "Column9";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "ispaintsymbol";
            this.Column10.HeaderText = "Column10";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Visible = false;
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtpDate.Location = new System.Drawing.Point(188, 491);
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new System.Drawing.Size(87, 21);
            this.m_dtpDate.TabIndex = 29297;
            // 
            // m_ctlMainStrip
            // 
            this.m_ctlMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblTime,
            this.toolStripSeparator1,
            this.m_cmdOK});
            this.m_ctlMainStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMainStrip.Name = "m_ctlMainStrip";
            this.m_ctlMainStrip.Size = new System.Drawing.Size(276, 25);
            this.m_ctlMainStrip.TabIndex = 29298;
            // 
            // m_lblTime
            // 
            this.m_lblTime.Name = "m_lblTime";
            this.m_lblTime.Size = new System.Drawing.Size(41, 22);
            this.m_lblTime.Text = "时间：";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdOK.Image")));
            this.m_cmdOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(67, 22);
            this.m_cmdOK.Text = "确定(&Z)";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // frmParameterInput
            // 
            this.AutoHidePortion = 284D;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(276, 513);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.m_dgvParameterList);
            this.Controls.Add(this.m_dtpDate);
            this.Controls.Add(this.m_ctlMainStrip);
            this.Controls.Add(this.m_lblToolTip);
            this.DockAreas = ((jalmeDor.Ana.Control.Docking.DockAreas)(((((jalmeDor.Ana.Control.Docking.DockAreas.Float | jalmeDor.Ana.Control.Docking.DockAreas.DockLeft) 
                        | jalmeDor.Ana.Control.Docking.DockAreas.DockRight) 
                        | jalmeDor.Ana.Control.Docking.DockAreas.DockTop) 
                        | jalmeDor.Ana.Control.Docking.DockAreas.DockBottom)));
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParameterInput";
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.DockRightAutoHide;
            this.Text = "参数录入";
            this.Load += new System.EventHandler(this.frmAnaParameter_Load);
            this.Enter += new System.EventHandler(this.frmParameterInput_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAnaParameter_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvParameterList)).EndInit();
            this.m_ctlMainStrip.ResumeLayout(false);
            this.m_ctlMainStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.EventHandler InputAccpeted;
        public System.EventHandler InputCanceled;

        #endregion

        private System.Windows.Forms.Label m_lblToolTip;
        private System.Windows.Forms.Timer timToolTip;
        private System.Windows.Forms.DataGridView m_dgvParameterList;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramchinesedesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramenglishdesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn shortdesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn paravalue;
        private System.Windows.Forms.DataGridViewTextBoxColumn param_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramcolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxscale;
        private System.Windows.Forms.DataGridViewTextBoxColumn minscale;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.ToolStrip m_ctlMainStrip;
        private System.Windows.Forms.ToolStripLabel m_lblTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_cmdOK;
        private System.Windows.Forms.DateTimePicker m_dtpDate;
    }
}
