namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmMZNurseWorkload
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

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.m_dtmEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dtmBegin = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblSelectDept = new System.Windows.Forms.Label();
            this.m_txtAREAID = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.m_txtAREAID);
            this.pnlQueryBox.Controls.Add(this.m_lblSelectDept);
            this.pnlQueryBox.Controls.Add(this.m_dtmEnd);
            this.pnlQueryBox.Controls.Add(this.m_dtmBegin);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(183, 327);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dtmBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dtmEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_lblSelectDept, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_txtAREAID, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(80, 265);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(87, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // m_dtmEnd
            // 
            this.m_dtmEnd.Location = new System.Drawing.Point(26, 204);
            this.m_dtmEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtmEnd.Name = "m_dtmEnd";
            this.m_dtmEnd.Size = new System.Drawing.Size(141, 26);
            this.m_dtmEnd.TabIndex = 10;
            // 
            // m_dtmBegin
            // 
            this.m_dtmBegin.Location = new System.Drawing.Point(26, 130);
            this.m_dtmBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtmBegin.Name = "m_dtmBegin";
            this.m_dtmBegin.Size = new System.Drawing.Size(141, 26);
            this.m_dtmBegin.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "结束日期:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "开始日期:";
            // 
            // m_lblSelectDept
            // 
            this.m_lblSelectDept.AutoSize = true;
            this.m_lblSelectDept.Location = new System.Drawing.Point(9, 22);
            this.m_lblSelectDept.Name = "m_lblSelectDept";
            this.m_lblSelectDept.Size = new System.Drawing.Size(79, 20);
            this.m_lblSelectDept.TabIndex = 11;
            this.m_lblSelectDept.Text = "选择科室：";
            // 
            // m_txtAREAID
            // 
            this.m_txtAREAID.blEmptyDefaultString = true;
            this.m_txtAREAID.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtAREAID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtAREAID.BorderWidth = 1;
            this.m_txtAREAID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_txtAREAID.DisplayMember = "";
            this.m_txtAREAID.EmptyTextTip = null;
            this.m_txtAREAID.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtAREAID.IsEnterShow = true;
            this.m_txtAREAID.Location = new System.Drawing.Point(26, 54);
            this.m_txtAREAID.m_objTag = listViewItem1;
            this.m_txtAREAID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtAREAID.Name = "m_txtAREAID";
            this.m_txtAREAID.SelectedValue = "";
            this.m_txtAREAID.Size = new System.Drawing.Size(140, 25);
            this.m_txtAREAID.TabIndex = 352;
            this.m_txtAREAID.Tag = listViewItem1;
            // 
            // frmMZNurseWorkload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmMZNurseWorkload";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "门诊护理工作量报表";
            this.Load += new System.EventHandler(this.frmMZNurseWorkload_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.DateTimePicker m_dtmEnd;
        internal System.Windows.Forms.DateTimePicker m_dtmBegin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label m_lblSelectDept;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAREAID;
    }
}
