namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmBacterinStatDetail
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.label6 = new System.Windows.Forms.Label();
            this.radRecDate = new System.Windows.Forms.RadioButton();
            this.radOperDate = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.tlvFindItem = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.tlvFindItem);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.radRecDate);
            this.pnlQueryBox.Controls.Add(this.radOperDate);
            this.pnlQueryBox.Controls.Add(this.dtpEnd);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.dtpStart);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Controls.Add(this.label6);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(183, 463);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label6, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpStart, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.radOperDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.radRecDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.tlvFindItem, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(81, 406);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(90, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(13, 273);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(158, 26);
            this.dtpEnd.TabIndex = 83;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 242);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 82;
            this.label2.Text = "结束日期:";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(13, 182);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(158, 26);
            this.dtpStart.TabIndex = 81;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 151);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 80;
            this.label1.Text = "开始日期:";
            // 
            // ctlHospSelected
            // 
            this.ctlHospSelected.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ctlHospSelected.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.ctlHospSelected.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.ctlHospSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlHospSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHospSelected.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlHospSelected.FormattingEnabled = true;
            this.ctlHospSelected.Location = new System.Drawing.Point(18, 50);
            this.ctlHospSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(158, 24);
            this.ctlHospSelected.TabIndex = 79;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 78;
            this.label6.Text = "医院名称:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radRecDate
            // 
            this.radRecDate.AutoSize = true;
            this.radRecDate.Location = new System.Drawing.Point(96, 102);
            this.radRecDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radRecDate.Name = "radRecDate";
            this.radRecDate.Size = new System.Drawing.Size(83, 24);
            this.radRecDate.TabIndex = 85;
            this.radRecDate.Text = "结算时间";
            this.radRecDate.UseVisualStyleBackColor = true;
            // 
            // radOperDate
            // 
            this.radOperDate.AutoSize = true;
            this.radOperDate.Checked = true;
            this.radOperDate.Location = new System.Drawing.Point(14, 102);
            this.radOperDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radOperDate.Name = "radOperDate";
            this.radOperDate.Size = new System.Drawing.Size(83, 24);
            this.radOperDate.TabIndex = 84;
            this.radOperDate.TabStop = true;
            this.radOperDate.Text = "发票时间";
            this.radOperDate.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 330);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 86;
            this.label3.Text = "疫苗名称：";
            this.label3.Visible = false;
            // 
            // tlvFindItem
            // 
            this.tlvFindItem.blEmptyDefaultString = true;
            this.tlvFindItem.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.tlvFindItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlvFindItem.BorderWidth = 1;
            this.tlvFindItem.DisplayMember = "";
            this.tlvFindItem.EmptyTextTip = null;
            this.tlvFindItem.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tlvFindItem.IsEnterShow = true;
            this.tlvFindItem.Location = new System.Drawing.Point(14, 363);
            this.tlvFindItem.m_objTag = listViewItem1;
            this.tlvFindItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tlvFindItem.Name = "tlvFindItem";
            this.tlvFindItem.SelectedValue = "";
            this.tlvFindItem.Size = new System.Drawing.Size(157, 25);
            this.tlvFindItem.TabIndex = 87;
            this.tlvFindItem.Tag = listViewItem1;
            this.tlvFindItem.Visible = false;
            // 
            // frmBacterinStatDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmBacterinStatDetail";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "frmBacterinStatDetail";
            this.Load += new System.EventHandler(this.frmBacterinStatDetail_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.RadioButton radRecDate;
        internal System.Windows.Forms.RadioButton radOperDate;
        internal System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label1;
        internal jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected ctlHospSelected;
        internal System.Windows.Forms.Label label6;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected tlvFindItem;
    }
}
