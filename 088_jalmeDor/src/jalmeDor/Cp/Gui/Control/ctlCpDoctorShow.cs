/*
 * A collapsible strip of pathway panes laid out side by side: treatment, orders, nursing,
 * variation reasons, records, nursing forms and the three-measure chart. Clicking the title, or
 * setting blnCtlExpand, either shrinks the control to a 30-pixel tab titled with intNode or
 * restores the 1250-pixel layout. Both paths share blnExpand and strLblText, so the saved title
 * survives a collapse and comes back on the next expand.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace jalmeDor.Cp.Gui.Control
{
	/// <summary>
	/// Summary description for ctlCpDoctorShow.
	/// </summary>
	public class ctlCpDoctorShow : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Shown as the collapsed title; for example, 3 gives "3&gt;&gt;".
        /// </summary>
        public int intNode;
		private System.Windows.Forms.ColumnHeader colTreat;
        public System.Windows.Forms.ListView lstViewTreat;
        public System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// True means collapsed. It starts false because the designer layout opens fully expanded.
		/// </summary>
		private bool blnExpand = false;
        /// <summary>
        /// Holds the expanded title while the label shows the short "N&gt;&gt;" form.
        /// </summary>
        private string strLblText="";
        public System.Windows.Forms.ListView lstViewOrder;
		private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ListView lstViewNurse;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.FlowLayoutPanel flp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVariation;
        public System.Windows.Forms.DataGridView dgvCpVariation;
        private System.Windows.Forms.RichTextBox rtbDiag;
        public System.Windows.Forms.Label lblDiag;
        /// <summary>
        /// 是否自动保存变异原因
        /// </summary>
        public bool blnIsSaveVariation;
        public System.Windows.Forms.ListView m_lstEmr;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        public System.Windows.Forms.ListView m_lstCurstomForm;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.ListView m_lstTempChar;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.ComponentModel.IContainer components;

		public ctlCpDoctorShow()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        /// <summary>
        /// 控件展开或关闭
        /// </summary>
        public bool blnCtlExpand
        {
            // Write-only; it keeps blnExpand in step, and blnExpand alone decides what the next
            // title click does.
            set
            {
                // The panes change before the flag, since m_mthCtlExpand reads the old blnExpand
                // to decide whether to save the title.
                m_mthCtlExpand(value);
                // After this, a title click toggles away from the state just set.
                blnExpand = !value;
            }
        }
        /// <summary>
        /// 变化体展开或缩小
        /// </summary>
        private void m_mthCtlExpand(bool blnCtlExpand)
        {
            // Saving only while expanded keeps a "N>>" title from replacing the real one.
            if (!blnExpand)
            {
                strLblText = lblTitle.Text;
            }
            // Collapse hides only the four left panes; m_lstEmr, m_lstCurstomForm and
            // m_lstTempChar stay Visible but sit at x 714 and beyond, outside the 30-pixel width.
            if (!blnCtlExpand)
            {
                strLblText = lblTitle.Text;
                lblTitle.Text = intNode + ">>";
                this.Width = 30;
                lstViewTreat.Visible = false;
                lstViewOrder.Visible = false;
                lstViewNurse.Visible = false;
                dgvCpVariation.Visible = false;
                return;
            }
            // Width 1250 matches the designer size, so all seven panes fit again.
            lblTitle.Text = strLblText;
            this.Width = 1250;
            lstViewTreat.Visible = true;
            lstViewOrder.Visible = true;            
            lstViewNurse.Visible = true;
            dgvCpVariation.Visible = true;
        }

		private void ctlCpDoctorShow_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Toggles on each title click. blnExpand decides the direction and is flipped at the end
		/// of each branch.
		/// </summary>
		private void label1_Click(object sender, System.EventArgs e)
		{
            // Currently expanded: save the title, then collapse to the numbered tab.
            if (!blnExpand)
            {
                strLblText = lblTitle.Text;
                lblTitle.Text = intNode+">>";
                this.Width = 30;
                lstViewTreat.Visible = false;
                lstViewOrder.Visible = false;
                lstViewNurse.Visible = false;
                dgvCpVariation.Visible = false;
                blnExpand = true;
            }
            else
            {
                // Currently collapsed: restore the saved title and the full width.
                lblTitle.Text = strLblText;
                this.Width = 1250;
                lstViewTreat.Visible = true;
                lstViewOrder.Visible = true;
                lstViewNurse.Visible = true;
                dgvCpVariation.Visible = true;
                blnExpand = false;
            }
		}

        /// <summary>
        /// flp is not created in InitializeComponent, so the owner must assign it before this runs.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            flp.Focus();
        }

        private void lstViewOrder_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            
        }

        private void lstViewNurse_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer container; the finalizer path skips it.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lstViewTreat = new System.Windows.Forms.ListView();
            this.colTreat = new System.Windows.Forms.ColumnHeader();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lstViewOrder = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lstViewNurse = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.dgvCpVariation = new System.Windows.Forms.DataGridView();
            this.colVariation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rtbDiag = new System.Windows.Forms.RichTextBox();
            this.lblDiag = new System.Windows.Forms.Label();
            this.m_lstEmr = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.m_lstCurstomForm = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_lstTempChar = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCpVariation)).BeginInit();
            this.SuspendLayout();
            // 
            // lstViewTreat
            // 
            this.lstViewTreat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTreat});
            this.lstViewTreat.FullRowSelect = true;
            this.lstViewTreat.GridLines = true;
            this.lstViewTreat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstViewTreat.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(""),
            new System.Windows.Forms.ListViewItem("")});
            this.lstViewTreat.Location = new System.Drawing.Point(2, 24);
            this.lstViewTreat.MultiSelect = false;
            this.lstViewTreat.Name = "lstViewTreat";
            this.lstViewTreat.Size = new System.Drawing.Size(177, 461);
            this.lstViewTreat.TabIndex = 0;
            this.lstViewTreat.UseCompatibleStateImageBehavior = false;
            this.lstViewTreat.View = System.Windows.Forms.View.Details;
            // 
            // colTreat
            // 
            this.colTreat.Text = "诊疗";
            this.colTreat.Width = 170;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(1, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "label1";
            this.lblTitle.Click += new System.EventHandler(this.label1_Click);
            // 
            // lstViewOrder
            // 
            this.lstViewOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstViewOrder.FullRowSelect = true;
            this.lstViewOrder.GridLines = true;
            this.lstViewOrder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstViewOrder.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(""),
            new System.Windows.Forms.ListViewItem("")});
            this.lstViewOrder.Location = new System.Drawing.Point(180, 24);
            this.lstViewOrder.MultiSelect = false;
            this.lstViewOrder.Name = "lstViewOrder";
            this.lstViewOrder.Size = new System.Drawing.Size(177, 461);
            this.lstViewOrder.TabIndex = 2;
            this.lstViewOrder.UseCompatibleStateImageBehavior = false;
            this.lstViewOrder.View = System.Windows.Forms.View.Details;
            this.lstViewOrder.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstViewOrder_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "医嘱";
            this.columnHeader1.Width = 170;
            // 
            // lstViewNurse
            // 
            this.lstViewNurse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstViewNurse.FullRowSelect = true;
            this.lstViewNurse.GridLines = true;
            this.lstViewNurse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lstViewNurse.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(""),
            new System.Windows.Forms.ListViewItem("")});
            this.lstViewNurse.Location = new System.Drawing.Point(358, 24);
            this.lstViewNurse.MultiSelect = false;
            this.lstViewNurse.Name = "lstViewNurse";
            this.lstViewNurse.Size = new System.Drawing.Size(177, 461);
            this.lstViewNurse.TabIndex = 3;
            this.lstViewNurse.UseCompatibleStateImageBehavior = false;
            this.lstViewNurse.View = System.Windows.Forms.View.Details;
            this.lstViewNurse.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstViewNurse_ColumnClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "护理";
            this.columnHeader2.Width = 170;
            // 
            // dgvCpVariation
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCpVariation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCpVariation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCpVariation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVariation});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCpVariation.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCpVariation.Location = new System.Drawing.Point(536, 24);
            this.dgvCpVariation.Name = "dgvCpVariation";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCpVariation.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCpVariation.RowHeadersVisible = false;
            this.dgvCpVariation.RowTemplate.Height = 23;
            this.dgvCpVariation.Size = new System.Drawing.Size(177, 461);
            this.dgvCpVariation.TabIndex = 4;
            // 
            // colVariation
            // 
            this.colVariation.FillWeight = 180F;
            this.colVariation.HeaderText = "变异原因";
            this.colVariation.Name = "colVariation";
            this.colVariation.Width = 170;
            // 
            // rtbDiag
            // 
            this.rtbDiag.Location = new System.Drawing.Point(2, 39);
            this.rtbDiag.Name = "rtbDiag";
            this.rtbDiag.Size = new System.Drawing.Size(175, 81);
            this.rtbDiag.TabIndex = 5;
            this.rtbDiag.Text = "";
            this.rtbDiag.Visible = false;
            // 
            // lblDiag
            // 
            this.lblDiag.AutoSize = true;
            this.lblDiag.Location = new System.Drawing.Point(1, 26);
            this.lblDiag.Name = "lblDiag";
            this.lblDiag.Size = new System.Drawing.Size(113, 12);
            this.lblDiag.TabIndex = 6;
            this.lblDiag.Text = "临床诊断与病情评估";
            this.lblDiag.Visible = false;
            // 
            // m_lstEmr
            // 
            this.m_lstEmr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.m_lstEmr.FullRowSelect = true;
            this.m_lstEmr.GridLines = true;
            this.m_lstEmr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lstEmr.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(""),
            new System.Windows.Forms.ListViewItem("")});
            this.m_lstEmr.Location = new System.Drawing.Point(714, 24);
            this.m_lstEmr.MultiSelect = false;
            this.m_lstEmr.Name = "m_lstEmr";
            this.m_lstEmr.Size = new System.Drawing.Size(177, 461);
            this.m_lstEmr.TabIndex = 7;
            this.m_lstEmr.UseCompatibleStateImageBehavior = false;
            this.m_lstEmr.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "病历";
            this.columnHeader3.Width = 170;
            // 
            // m_lstCurstomForm
            // 
            this.m_lstCurstomForm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.m_lstCurstomForm.FullRowSelect = true;
            this.m_lstCurstomForm.GridLines = true;
            this.m_lstCurstomForm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lstCurstomForm.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(""),
            new System.Windows.Forms.ListViewItem("")});
            this.m_lstCurstomForm.Location = new System.Drawing.Point(892, 24);
            this.m_lstCurstomForm.MultiSelect = false;
            this.m_lstCurstomForm.Name = "m_lstCurstomForm";
            this.m_lstCurstomForm.Size = new System.Drawing.Size(177, 461);
            this.m_lstCurstomForm.TabIndex = 8;
            this.m_lstCurstomForm.UseCompatibleStateImageBehavior = false;
            this.m_lstCurstomForm.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "护理表单";
            this.columnHeader4.Width = 170;
            // 
            // m_lstTempChar
            // 
            this.m_lstTempChar.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.m_lstTempChar.FullRowSelect = true;
            this.m_lstTempChar.GridLines = true;
            this.m_lstTempChar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lstTempChar.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem(""),
            new System.Windows.Forms.ListViewItem("")});
            this.m_lstTempChar.Location = new System.Drawing.Point(1070, 24);
            this.m_lstTempChar.MultiSelect = false;
            this.m_lstTempChar.Name = "m_lstTempChar";
            this.m_lstTempChar.Size = new System.Drawing.Size(177, 461);
            this.m_lstTempChar.TabIndex = 9;
            this.m_lstTempChar.UseCompatibleStateImageBehavior = false;
            this.m_lstTempChar.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "三测表";
            this.columnHeader5.Width = 170;
            // 
            // ctlCpDoctorShow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_lstTempChar);
            this.Controls.Add(this.m_lstCurstomForm);
            this.Controls.Add(this.m_lstEmr);
            this.Controls.Add(this.dgvCpVariation);
            this.Controls.Add(this.lstViewNurse);
            this.Controls.Add(this.lstViewOrder);
            this.Controls.Add(this.lstViewTreat);
            this.Controls.Add(this.lblDiag);
            this.Controls.Add(this.rtbDiag);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ctlCpDoctorShow";
            this.Size = new System.Drawing.Size(1250, 488);
            this.Load += new System.EventHandler(this.ctlCpDoctorShow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCpVariation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
