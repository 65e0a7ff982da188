namespace Ipd.Doctor.Rpt.Gui
{
    partial class frmRYSJTS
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
            this.label1 = new System.Windows.Forms.Label();
            this.dteEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dteBegin = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_rabTow = new System.Windows.Forms.RadioButton();
            this.m_rabOne = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rabCY = new System.Windows.Forms.RadioButton();
            this.m_rabZY = new System.Windows.Forms.RadioButton();
            this.pnlQueryBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.panel1);
            this.pnlQueryBox.Controls.Add(this.panel2);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.dteEnd);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.dteBegin);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 554);
            this.pnlQueryBox.Controls.SetChildIndex(this.dteBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dteEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.panel2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.panel1, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(134, 280);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 53;
            this.label1.Text = "开始日期：";
            // 
            // dteEnd
            // 
            this.dteEnd.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.dteEnd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dteEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteEnd.Location = new System.Drawing.Point(3, 203);
            this.dteEnd.Name = "dteEnd";
            this.dteEnd.Size = new System.Drawing.Size(210, 26);
            this.dteEnd.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(3, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 51;
            this.label2.Text = "结束日期：";
            // 
            // dteBegin
            // 
            this.dteBegin.CalendarForeColor = System.Drawing.Color.Black;
            this.dteBegin.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.dteBegin.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dteBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteBegin.Location = new System.Drawing.Point(3, 151);
            this.dteBegin.Name = "dteBegin";
            this.dteBegin.Size = new System.Drawing.Size(210, 26);
            this.dteBegin.TabIndex = 50;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_rabTow);
            this.panel2.Controls.Add(this.m_rabOne);
            this.panel2.Location = new System.Drawing.Point(8, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 36);
            this.panel2.TabIndex = 297;
            // 
            // m_rabTow
            // 
            this.m_rabTow.AutoSize = true;
            this.m_rabTow.Location = new System.Drawing.Point(111, 6);
            this.m_rabTow.Name = "m_rabTow";
            this.m_rabTow.Size = new System.Drawing.Size(85, 24);
            this.m_rabTow.TabIndex = 1;
            this.m_rabTow.TabStop = true;
            this.m_rabTow.Text = "大于60天";
            this.m_rabTow.UseVisualStyleBackColor = true;
            // 
            // m_rabOne
            // 
            this.m_rabOne.AutoSize = true;
            this.m_rabOne.Location = new System.Drawing.Point(4, 6);
            this.m_rabOne.Name = "m_rabOne";
            this.m_rabOne.Size = new System.Drawing.Size(101, 24);
            this.m_rabOne.TabIndex = 0;
            this.m_rabOne.TabStop = true;
            this.m_rabOne.Text = "30天至60天";
            this.m_rabOne.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rabCY);
            this.panel1.Controls.Add(this.m_rabZY);
            this.panel1.Location = new System.Drawing.Point(10, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(198, 37);
            this.panel1.TabIndex = 298;
            // 
            // m_rabCY
            // 
            this.m_rabCY.AutoSize = true;
            this.m_rabCY.Location = new System.Drawing.Point(109, 7);
            this.m_rabCY.Name = "m_rabCY";
            this.m_rabCY.Size = new System.Drawing.Size(55, 24);
            this.m_rabCY.TabIndex = 1;
            this.m_rabCY.TabStop = true;
            this.m_rabCY.Text = "出院";
            this.m_rabCY.UseVisualStyleBackColor = true;
            // 
            // m_rabZY
            // 
            this.m_rabZY.AutoSize = true;
            this.m_rabZY.Location = new System.Drawing.Point(6, 7);
            this.m_rabZY.Name = "m_rabZY";
            this.m_rabZY.Size = new System.Drawing.Size(55, 24);
            this.m_rabZY.TabIndex = 0;
            this.m_rabZY.TabStop = true;
            this.m_rabZY.Text = "住院";
            this.m_rabZY.UseVisualStyleBackColor = true;
            // 
            // frmRYSJTS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 726);
            this.ConditionPanelSize = new System.Drawing.Size(240, 726);
            this.FooterPanelSize = new System.Drawing.Size(772, 0);
            this.Name = "frmRYSJTS";
            this.Text = "frmRYSJTS";
            this.Load += new System.EventHandler(this.frmRYSJTS_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DateTimePicker dteEnd;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker dteBegin;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton m_rabTow;
        private System.Windows.Forms.RadioButton m_rabOne;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton m_rabCY;
        private System.Windows.Forms.RadioButton m_rabZY;
    }
}
