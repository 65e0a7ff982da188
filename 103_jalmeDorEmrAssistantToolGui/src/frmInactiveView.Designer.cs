namespace jalmeDor.Emr.AssistantTool.Gui
{
    partial class frmInactiveView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInactiveView));
            this.m_ctlAreaPatientSelected = new jalmeDor.Emr.Control.ctlAreaPatientSelected();
            this.m_spcFormAndRecord = new System.Windows.Forms.SplitContainer();
            this.m_trvForm = new System.Windows.Forms.TreeView();
            this.m_txtSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lsvRecord = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_cmdReuse = new System.Windows.Forms.Button();
            this.m_cmdPreview = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_spcFormAndRecord.Panel1.SuspendLayout();
            this.m_spcFormAndRecord.Panel2.SuspendLayout();
            this.m_spcFormAndRecord.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlAreaPatientSelected
            // 
            this.m_ctlAreaPatientSelected.AllowMerge = false;
            this.m_ctlAreaPatientSelected.AutoSize = false;
            this.m_ctlAreaPatientSelected.CanOverflow = false;
            this.m_ctlAreaPatientSelected.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_ctlAreaPatientSelected.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ctlAreaPatientSelected.Location = new System.Drawing.Point(0, 0);
            this.m_ctlAreaPatientSelected.m_BlnIsInUse = true;
            this.m_ctlAreaPatientSelected.m_BlnIsShowArea = false;
            this.m_ctlAreaPatientSelected.m_BlnIsShowBorder = false;
            this.m_ctlAreaPatientSelected.m_BlnIsShowDefaultArea = false;
            this.m_ctlAreaPatientSelected.m_ClrEnd = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(222)))), ((int)(((byte)(217)))));
            this.m_ctlAreaPatientSelected.m_ClrStart = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(189)))), ((int)(((byte)(210)))));
            this.m_ctlAreaPatientSelected.Name = "m_ctlAreaPatientSelected";
            this.m_ctlAreaPatientSelected.Size = new System.Drawing.Size(741, 37);
            this.m_ctlAreaPatientSelected.TabIndex = 0;
            this.m_ctlAreaPatientSelected.Text = "病人选择";
            this.m_ctlAreaPatientSelected.evtAreaChanged += new jalmeDor.Emr.Control.AreaSelectedEventHandler(this.m_ctlAreaPatientSelected_evtAreaChanged);
            this.m_ctlAreaPatientSelected.evtBedChanged += new jalmeDor.Emr.Control.BedSelectedEventHandler(this.m_ctlAreaPatientSelected_evtBedChanged);
            this.m_ctlAreaPatientSelected.evtSelectedSessionChanged += new jalmeDor.Emr.Control.SelectedSessionChangeEventHandler(this.m_ctlAreaPatientSelected_evtSelectedSessionChanged);
            // 
            // m_spcFormAndRecord
            // 
            this.m_spcFormAndRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_spcFormAndRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_spcFormAndRecord.Location = new System.Drawing.Point(0, 78);
            this.m_spcFormAndRecord.Name = "m_spcFormAndRecord";
            // 
            // m_spcFormAndRecord.Panel1
            // 
            this.m_spcFormAndRecord.Panel1.Controls.Add(this.m_trvForm);
            this.m_spcFormAndRecord.Panel1.Controls.Add(this.m_txtSearch);
            this.m_spcFormAndRecord.Panel1.Controls.Add(this.label1);
            this.m_spcFormAndRecord.Panel1MinSize = 40;
            // 
            // m_spcFormAndRecord.Panel2
            // 
            this.m_spcFormAndRecord.Panel2.Controls.Add(this.m_lsvRecord);
            this.m_spcFormAndRecord.Panel2.Controls.Add(this.label2);
            this.m_spcFormAndRecord.Panel2MinSize = 40;
            this.m_spcFormAndRecord.Size = new System.Drawing.Size(743, 413);
            this.m_spcFormAndRecord.SplitterDistance = 228;
            this.m_spcFormAndRecord.SplitterWidth = 6;
            this.m_spcFormAndRecord.TabIndex = 1;
            // 
            // m_trvForm
            // 
            this.m_trvForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvForm.Location = new System.Drawing.Point(0, 45);
            this.m_trvForm.Name = "m_trvForm";
            this.m_trvForm.Size = new System.Drawing.Size(226, 366);
            this.m_trvForm.TabIndex = 0;
            this.m_trvForm.DoubleClick += new System.EventHandler(this.m_trvForm_DoubleClick);
            // 
            // m_txtSearch
            // 
            this.m_txtSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txtSearch.Location = new System.Drawing.Point(0, 22);
            this.m_txtSearch.Name = "m_txtSearch";
            this.m_txtSearch.Size = new System.Drawing.Size(226, 23);
            this.m_txtSearch.TabIndex = 2;
            this.m_txtSearch.TextChanged += new System.EventHandler(this.m_txtSearch_TextChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "选择作废记录查询的表单：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lsvRecord
            // 
            this.m_lsvRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvRecord.FullRowSelect = true;
            this.m_lsvRecord.GridLines = true;
            this.m_lsvRecord.Location = new System.Drawing.Point(0, 22);
            this.m_lsvRecord.MultiSelect = false;
            this.m_lsvRecord.Name = "m_lsvRecord";
            this.m_lsvRecord.Size = new System.Drawing.Size(507, 389);
            this.m_lsvRecord.TabIndex = 0;
            this.m_lsvRecord.UseCompatibleStateImageBehavior = false;
            this.m_lsvRecord.View = System.Windows.Forms.View.Details;
            this.m_lsvRecord.SelectedIndexChanged += new System.EventHandler(this.m_lsvRecord_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "创建时间";
            this.columnHeader1.Width = 129;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "记录者";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 104;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "作废时间";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 134;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "作废者";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 98;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(507, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "作废记录列表：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.m_lblMessage);
            this.panel1.Controls.Add(this.m_cmdReuse);
            this.panel1.Controls.Add(this.m_cmdPreview);
            this.panel1.Controls.Add(this.m_cmdClose);
            this.panel1.Controls.Add(this.m_ctlAreaPatientSelected);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(743, 78);
            this.panel1.TabIndex = 2;
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_lblMessage.ForeColor = System.Drawing.Color.SteelBlue;
            this.m_lblMessage.Location = new System.Drawing.Point(3, 45);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(477, 23);
            this.m_lblMessage.TabIndex = 2;
            this.m_lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdReuse
            // 
            this.m_cmdReuse.Location = new System.Drawing.Point(498, 40);
            this.m_cmdReuse.Name = "m_cmdReuse";
            this.m_cmdReuse.Size = new System.Drawing.Size(75, 31);
            this.m_cmdReuse.TabIndex = 1;
            this.m_cmdReuse.Text = "复用(&U)";
            this.m_cmdReuse.UseVisualStyleBackColor = true;
            this.m_cmdReuse.Click += new System.EventHandler(this.m_cmdReuse_Click);
            // 
            // m_cmdPreview
            // 
            this.m_cmdPreview.Location = new System.Drawing.Point(579, 40);
            this.m_cmdPreview.Name = "m_cmdPreview";
            this.m_cmdPreview.Size = new System.Drawing.Size(75, 31);
            this.m_cmdPreview.TabIndex = 1;
            this.m_cmdPreview.Text = "预览(&V)";
            this.m_cmdPreview.UseVisualStyleBackColor = true;
            this.m_cmdPreview.Click += new System.EventHandler(this.m_cmdPreview_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.Location = new System.Drawing.Point(660, 40);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(75, 31);
            this.m_cmdClose.TabIndex = 1;
            this.m_cmdClose.Text = "关闭(&X)";
            this.m_cmdClose.UseVisualStyleBackColor = true;
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "245.GIF");
            this.imageList1.Images.SetKeyName(1, "004.GIF");
            this.imageList1.Images.SetKeyName(2, "16.ico");
            this.imageList1.Images.SetKeyName(3, "11.ico");
            this.imageList1.Images.SetKeyName(4, "098.GIF");
            // 
            // frmInactiveView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 491);
            this.Controls.Add(this.m_spcFormAndRecord);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInactiveView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "作废记录查询";
            this.Load += new System.EventHandler(this.frmInactiveView_Load);
            this.m_spcFormAndRecord.Panel1.ResumeLayout(false);
            this.m_spcFormAndRecord.Panel1.PerformLayout();
            this.m_spcFormAndRecord.Panel2.ResumeLayout(false);
            this.m_spcFormAndRecord.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.ListView m_lsvRecord;
        internal jalmeDor.Emr.Control.ctlAreaPatientSelected m_ctlAreaPatientSelected;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        internal System.Windows.Forms.TreeView m_trvForm;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox m_txtSearch;
        internal System.Windows.Forms.Label m_lblMessage;
        internal System.Windows.Forms.SplitContainer m_spcFormAndRecord;
        internal System.Windows.Forms.Button m_cmdReuse;
        internal System.Windows.Forms.Button m_cmdPreview;
        internal System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.ImageList imageList1;
    }
}
