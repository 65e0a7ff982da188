namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmChargeItemStatRpt
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private jalmeDor.Base.Control.ctlTextBoxItemSelected tlvFindItem;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDept;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpBeginDate;
        private jalmeDor.Base.Control.UCButtonEx btnClear;
         
        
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tlvFindItem = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btnClear = new jalmeDor.Base.Control.UCButtonEx();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.btnClear);
            this.pnlQueryBox.Controls.Add(this.dtpEndDate);
            this.pnlQueryBox.Controls.Add(this.dtpBeginDate);
            this.pnlQueryBox.Controls.Add(this.txtDept);
            this.pnlQueryBox.Controls.Add(this.tlvFindItem);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(183, 779);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.tlvFindItem, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtDept, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpBeginDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEndDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnClear, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(92, 273);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(83, 30);
            this.btnQuery.Click += new System.EventHandler(this.btnStat_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "开始日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 188);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "结束日期:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "选择科室:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "统计项目:";
            // 
            // tlvFindItem
            // 
            this.tlvFindItem.blEmptyDefaultString = true;
            this.tlvFindItem.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.tlvFindItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlvFindItem.BorderWidth = 1;
            this.tlvFindItem.DisplayMember = "";
            this.tlvFindItem.EmptyTextTip = null;
            this.tlvFindItem.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tlvFindItem.IsEnterShow = true;
            this.tlvFindItem.Location = new System.Drawing.Point(9, 96);
            this.tlvFindItem.m_objTag = listViewItem1;
            this.tlvFindItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tlvFindItem.Name = "tlvFindItem";
            this.tlvFindItem.SelectedValue = "";
            this.tlvFindItem.Size = new System.Drawing.Size(165, 25);
            this.tlvFindItem.TabIndex = 82;
            this.tlvFindItem.Tag = listViewItem1;
            // 
            // txtDept
            // 
            this.txtDept.blEmptyDefaultString = true;
            this.txtDept.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDept.BorderWidth = 1;
            this.txtDept.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDept.DisplayMember = "";
            this.txtDept.EmptyTextTip = null;
            this.txtDept.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDept.IsEnterShow = true;
            this.txtDept.Location = new System.Drawing.Point(9, 40);
            this.txtDept.m_objTag = listViewItem2;
            this.txtDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDept.Name = "txtDept";
            this.txtDept.SelectedValue = "";
            this.txtDept.Size = new System.Drawing.Size(165, 25);
            this.txtDept.TabIndex = 351;
            this.txtDept.Tag = listViewItem2;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginDate.Location = new System.Drawing.Point(9, 155);
            this.dtpBeginDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(166, 26);
            this.dtpBeginDate.TabIndex = 352;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(9, 213);
            this.dtpEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(166, 26);
            this.dtpEndDate.TabIndex = 353;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClear.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Menu1;
            this.btnClear.ConerRadius = 5;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnClear.ImageNameDefalut = "";
            this.btnClear.ImageNameMouseMove = "";
            this.btnClear.IsRadius = true;
            this.btnClear.IsShowRect = true;
            this.btnClear.Location = new System.Drawing.Point(9, 273);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClear.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnClear.Name = "btnClear";
            this.btnClear.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnClear.RectWidth = 1;
            this.btnClear.Size = new System.Drawing.Size(78, 30);
            this.btnClear.TabIndex = 354;
            this.btnClear.Text = "清 空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frmChargeItemStatRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmChargeItemStatRpt";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Text = "门诊收费项目统计(单项)";
            this.Load += new System.EventHandler(this.frmChargeItemStatRpt_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
