namespace jalmeDor.CommunityModule
{
    partial class frmDataCnt
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel16 = new System.Windows.Forms.Panel();
            this.labLRTJCnt = new System.Windows.Forms.Label();
            this.labTNBRecord = new System.Windows.Forms.Label();
            this.labLYL = new System.Windows.Forms.Label();
            this.labLRRecord = new System.Windows.Forms.Label();
            this.labTNBTJCnt = new System.Windows.Forms.Label();
            this.labTNBVisitCnt = new System.Windows.Forms.Label();
            this.labGXYTJCnt = new System.Windows.Forms.Label();
            this.labGXYVisitCnt = new System.Windows.Forms.Label();
            this.labEJZKRecord = new System.Windows.Forms.Label();
            this.labGXYRecord = new System.Windows.Forms.Label();
            this.labYJZKRecord = new System.Windows.Forms.Label();
            this.labRecordTotal = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnCnt = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel16.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.White;
            this.panel16.Controls.Add(this.labLRTJCnt);
            this.panel16.Controls.Add(this.labTNBRecord);
            this.panel16.Controls.Add(this.labLYL);
            this.panel16.Controls.Add(this.labLRRecord);
            this.panel16.Controls.Add(this.labTNBTJCnt);
            this.panel16.Controls.Add(this.labTNBVisitCnt);
            this.panel16.Controls.Add(this.labGXYTJCnt);
            this.panel16.Controls.Add(this.labGXYVisitCnt);
            this.panel16.Controls.Add(this.labEJZKRecord);
            this.panel16.Controls.Add(this.labGXYRecord);
            this.panel16.Controls.Add(this.labYJZKRecord);
            this.panel16.Controls.Add(this.labRecordTotal);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(0, 53);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(609, 133);
            this.panel16.TabIndex = 48;
            // 
            // labLRTJCnt
            // 
            this.labLRTJCnt.AutoSize = true;
            this.labLRTJCnt.Location = new System.Drawing.Point(472, 70);
            this.labLRTJCnt.Name = "labLRTJCnt";
            this.labLRTJCnt.Size = new System.Drawing.Size(89, 12);
            this.labLRTJCnt.TabIndex = 11;
            this.labLRTJCnt.Text = "老年人体检人数";
            // 
            // labTNBRecord
            // 
            this.labTNBRecord.AutoSize = true;
            this.labTNBRecord.Location = new System.Drawing.Point(473, 47);
            this.labTNBRecord.Name = "labTNBRecord";
            this.labTNBRecord.Size = new System.Drawing.Size(77, 12);
            this.labTNBRecord.TabIndex = 10;
            this.labTNBRecord.Text = "糖尿病建档数";
            // 
            // labLYL
            // 
            this.labLYL.AutoSize = true;
            this.labLYL.Location = new System.Drawing.Point(471, 24);
            this.labLYL.Name = "labLYL";
            this.labLYL.Size = new System.Drawing.Size(65, 12);
            this.labLYL.TabIndex = 9;
            this.labLYL.Text = "档案利用率";
            // 
            // labLRRecord
            // 
            this.labLRRecord.AutoSize = true;
            this.labLRRecord.Location = new System.Drawing.Point(311, 70);
            this.labLRRecord.Name = "labLRRecord";
            this.labLRRecord.Size = new System.Drawing.Size(77, 12);
            this.labLRRecord.TabIndex = 8;
            this.labLRRecord.Text = "老年人建档数";
            // 
            // labTNBTJCnt
            // 
            this.labTNBTJCnt.AutoSize = true;
            this.labTNBTJCnt.Location = new System.Drawing.Point(154, 70);
            this.labTNBTJCnt.Name = "labTNBTJCnt";
            this.labTNBTJCnt.Size = new System.Drawing.Size(89, 12);
            this.labTNBTJCnt.TabIndex = 7;
            this.labTNBTJCnt.Text = "糖尿病体检人数";
            // 
            // labTNBVisitCnt
            // 
            this.labTNBVisitCnt.AutoSize = true;
            this.labTNBVisitCnt.Location = new System.Drawing.Point(0, 70);
            this.labTNBVisitCnt.Name = "labTNBVisitCnt";
            this.labTNBVisitCnt.Size = new System.Drawing.Size(89, 12);
            this.labTNBVisitCnt.TabIndex = 6;
            this.labTNBVisitCnt.Text = "糖尿病随访人次";
            // 
            // labGXYTJCnt
            // 
            this.labGXYTJCnt.AutoSize = true;
            this.labGXYTJCnt.Location = new System.Drawing.Point(311, 47);
            this.labGXYTJCnt.Name = "labGXYTJCnt";
            this.labGXYTJCnt.Size = new System.Drawing.Size(89, 12);
            this.labGXYTJCnt.TabIndex = 5;
            this.labGXYTJCnt.Text = "高血压体检人数";
            // 
            // labGXYVisitCnt
            // 
            this.labGXYVisitCnt.AutoSize = true;
            this.labGXYVisitCnt.BackColor = System.Drawing.Color.White;
            this.labGXYVisitCnt.Location = new System.Drawing.Point(153, 47);
            this.labGXYVisitCnt.Name = "labGXYVisitCnt";
            this.labGXYVisitCnt.Size = new System.Drawing.Size(89, 12);
            this.labGXYVisitCnt.TabIndex = 4;
            this.labGXYVisitCnt.Text = "高血压随访人次";
            // 
            // labEJZKRecord
            // 
            this.labEJZKRecord.AutoSize = true;
            this.labEJZKRecord.Location = new System.Drawing.Point(311, 24);
            this.labEJZKRecord.Name = "labEJZKRecord";
            this.labEJZKRecord.Size = new System.Drawing.Size(83, 12);
            this.labEJZKRecord.TabIndex = 3;
            this.labEJZKRecord.Text = "二级质控人数:";
            // 
            // labGXYRecord
            // 
            this.labGXYRecord.AutoSize = true;
            this.labGXYRecord.Location = new System.Drawing.Point(1, 47);
            this.labGXYRecord.Name = "labGXYRecord";
            this.labGXYRecord.Size = new System.Drawing.Size(77, 12);
            this.labGXYRecord.TabIndex = 2;
            this.labGXYRecord.Text = "高血压建档数";
            // 
            // labYJZKRecord
            // 
            this.labYJZKRecord.AutoSize = true;
            this.labYJZKRecord.Location = new System.Drawing.Point(155, 24);
            this.labYJZKRecord.Name = "labYJZKRecord";
            this.labYJZKRecord.Size = new System.Drawing.Size(83, 12);
            this.labYJZKRecord.TabIndex = 1;
            this.labYJZKRecord.Text = "一级质控人数:";
            // 
            // labRecordTotal
            // 
            this.labRecordTotal.AutoSize = true;
            this.labRecordTotal.Location = new System.Drawing.Point(0, 25);
            this.labRecordTotal.Name = "labRecordTotal";
            this.labRecordTotal.Size = new System.Drawing.Size(71, 12);
            this.labRecordTotal.TabIndex = 0;
            this.labRecordTotal.Text = "已建档人数:";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Location = new System.Drawing.Point(81, 17);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(106, 21);
            this.dtpStartTime.TabIndex = 49;
            this.dtpStartTime.Value = new System.DateTime(2015, 10, 14, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "开始时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 52;
            this.label2.Text = "结束时间：";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Location = new System.Drawing.Point(261, 17);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(106, 21);
            this.dtpEndTime.TabIndex = 51;
            this.dtpEndTime.Value = new System.DateTime(2015, 10, 14, 0, 0, 0, 0);
            // 
            // btnCnt
            // 
            this.btnCnt.Location = new System.Drawing.Point(376, 12);
            this.btnCnt.Name = "btnCnt";
            this.btnCnt.Size = new System.Drawing.Size(75, 30);
            this.btnCnt.TabIndex = 53;
            this.btnCnt.Text = "统计";
            this.btnCnt.UseVisualStyleBackColor = true;
            this.btnCnt.Click += new System.EventHandler(this.btnCnt_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(461, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 54;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmDataCnt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(609, 186);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnCnt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.panel16);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataCnt";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "档案统计";
            this.Load += new System.EventHandler(this.frmDataCnt_Load);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label labLRTJCnt;
        private System.Windows.Forms.Label labTNBRecord;
        private System.Windows.Forms.Label labLYL;
        private System.Windows.Forms.Label labLRRecord;
        private System.Windows.Forms.Label labTNBTJCnt;
        private System.Windows.Forms.Label labTNBVisitCnt;
        private System.Windows.Forms.Label labGXYTJCnt;
        private System.Windows.Forms.Label labGXYVisitCnt;
        private System.Windows.Forms.Label labEJZKRecord;
        private System.Windows.Forms.Label labGXYRecord;
        private System.Windows.Forms.Label labYJZKRecord;
        private System.Windows.Forms.Label labRecordTotal;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Button btnCnt;
        private System.Windows.Forms.Button button1;
    }
}
