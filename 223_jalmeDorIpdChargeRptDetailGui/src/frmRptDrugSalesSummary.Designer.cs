namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
   partial class frmRptDrugSalesSummary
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
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.label5 = new System.Windows.Forms.Label();
            this.linkDept = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtmEnd = new System.Windows.Forms.DateTimePicker();
            this.dtmBegin = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMedStore = new System.Windows.Forms.TextBox();
            this.txtMedType = new System.Windows.Forms.TextBox();
            this.lsvMedStore = new System.Windows.Forms.ListView();
            this.lsvMedType = new System.Windows.Forms.ListView();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.lsvMedType);
            this.pnlQueryBox.Controls.Add(this.txtMedType);
            this.pnlQueryBox.Controls.Add(this.lsvMedStore);
            this.pnlQueryBox.Controls.Add(this.txtMedStore);
            this.pnlQueryBox.Controls.Add(this.dtmEnd);
            this.pnlQueryBox.Controls.Add(this.dtmBegin);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.linkDept);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Controls.Add(this.label5);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 437);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label5, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.linkDept, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtmBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtmEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtMedStore, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.lsvMedStore, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtMedType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.lsvMedType, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(144, 376);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // ctlHospSelected
            // 
            this.ctlHospSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHospSelected.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlHospSelected.FormattingEnabled = true;
            this.ctlHospSelected.Location = new System.Drawing.Point(8, 28);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(210, 22);
            this.ctlHospSelected.TabIndex = 365;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 20);
            this.label5.TabIndex = 364;
            this.label5.Text = "医 院：";
            // 
            // linkDept
            // 
            this.linkDept.AutoSize = true;
            this.linkDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkDept.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.linkDept.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkDept.Location = new System.Drawing.Point(7, 192);
            this.linkDept.Name = "linkDept";
            this.linkDept.Size = new System.Drawing.Size(91, 20);
            this.linkDept.TabIndex = 368;
            this.linkDept.TabStop = true;
            this.linkDept.Text = "<科室选择>";
            this.linkDept.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDept_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 20);
            this.label1.TabIndex = 366;
            this.label1.Text = "药  房：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 367;
            this.label2.Text = "药品类型：";
            // 
            // dtmEnd
            // 
            this.dtmEnd.CustomFormat = "yyyy年MM月dd日23时59分59秒";
            this.dtmEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmEnd.Location = new System.Drawing.Point(8, 319);
            this.dtmEnd.Name = "dtmEnd";
            this.dtmEnd.Size = new System.Drawing.Size(215, 26);
            this.dtmEnd.TabIndex = 372;
            // 
            // dtmBegin
            // 
            this.dtmBegin.CustomFormat = "yyyy年MM月dd日00时00分00秒";
            this.dtmBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmBegin.Location = new System.Drawing.Point(8, 250);
            this.dtmBegin.Name = "dtmBegin";
            this.dtmBegin.Size = new System.Drawing.Size(215, 26);
            this.dtmBegin.TabIndex = 371;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 296);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 370;
            this.label4.Text = "结束时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 227);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 369;
            this.label3.Text = "开始时间：";
            // 
            // txtMedStore
            // 
            this.txtMedStore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMedStore.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtMedStore.Location = new System.Drawing.Point(8, 93);
            this.txtMedStore.Name = "txtMedStore";
            this.txtMedStore.Size = new System.Drawing.Size(210, 26);
            this.txtMedStore.TabIndex = 373;
            this.txtMedStore.Enter += new System.EventHandler(this.txtMedStore_Enter);
            this.txtMedStore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMedStore_KeyPress);
            this.txtMedStore.Leave += new System.EventHandler(this.txtMedStore_Leave);
            // 
            // txtMedType
            // 
            this.txtMedType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMedType.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtMedType.Location = new System.Drawing.Point(8, 152);
            this.txtMedType.Name = "txtMedType";
            this.txtMedType.Size = new System.Drawing.Size(210, 26);
            this.txtMedType.TabIndex = 374;
            this.txtMedType.Enter += new System.EventHandler(this.txtMedType_Enter);
            this.txtMedType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMedType_KeyPress);
            this.txtMedType.Leave += new System.EventHandler(this.txtMedType_Leave);
            // 
            // lsvMedStore
            // 
            this.lsvMedStore.Location = new System.Drawing.Point(17, 441);
            this.lsvMedStore.Name = "lsvMedStore";
            this.lsvMedStore.Size = new System.Drawing.Size(121, 97);
            this.lsvMedStore.TabIndex = 11;
            this.lsvMedStore.UseCompatibleStateImageBehavior = false;
            this.lsvMedStore.Visible = false;
            // 
            // lsvMedType
            // 
            this.lsvMedType.Location = new System.Drawing.Point(94, 443);
            this.lsvMedType.Name = "lsvMedType";
            this.lsvMedType.Size = new System.Drawing.Size(121, 97);
            this.lsvMedType.TabIndex = 12;
            this.lsvMedType.UseCompatibleStateImageBehavior = false;
            this.lsvMedType.Visible = false;
            // 
            // frmRptDrugSalesSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 609);
            this.ConditionPanelSize = new System.Drawing.Size(240, 609);
            this.FooterPanelSize = new System.Drawing.Size(754, 0);
            this.Name = "frmRptDrugSalesSummary";
            this.Text = "医院科室药品销售汇总统计表";
            this.Load += new System.EventHandler(this.frmRptDrugSalesSummary_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox txtMedType;
        private System.Windows.Forms.TextBox txtMedStore;
        internal System.Windows.Forms.DateTimePicker dtmEnd;
        internal System.Windows.Forms.DateTimePicker dtmBegin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkDept;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected ctlHospSelected;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView lsvMedStore;
        private System.Windows.Forms.ListView lsvMedType;
    }
}
