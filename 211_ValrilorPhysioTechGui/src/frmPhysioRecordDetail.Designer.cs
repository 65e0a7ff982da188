namespace Valrilor.PhysioTech.Gui
{
    partial class frmPhysioRecordDetail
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
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.rowid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTreatId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTreatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTreatType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTreatTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpulseMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPulseFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colworkTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRestTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDutycycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTreatStimStrength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colulStrength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowid,
            this.colTreatId,
            this.colTreatName,
            this.colTreatType,
            this.colTreatTime,
            this.colpulseMode,
            this.colPulseFreq,
            this.colworkTime,
            this.colRestTime,
            this.colType,
            this.colDutycycle,
            this.colTemperature,
            this.colTreatStimStrength,
            this.colulStrength});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(1, 33);
            this.dgvData.Margin = new System.Windows.Forms.Padding(4);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 25;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(993, 496);
            this.dgvData.TabIndex = 7;
            // 
            // rowid
            // 
            this.rowid.HeaderText = "";
            this.rowid.MinimumWidth = 6;
            this.rowid.Name = "rowid";
            this.rowid.Width = 50;
            // 
            // colTreatId
            // 
            this.colTreatId.HeaderText = "治疗项次编号";
            this.colTreatId.MinimumWidth = 6;
            this.colTreatId.Name = "colTreatId";
            this.colTreatId.Width = 130;
            // 
            // colTreatName
            // 
            this.colTreatName.HeaderText = "治疗项次名称";
            this.colTreatName.MinimumWidth = 6;
            this.colTreatName.Name = "colTreatName";
            this.colTreatName.Width = 150;
            // 
            // colTreatType
            // 
            this.colTreatType.HeaderText = "治疗项次类型";
            this.colTreatType.MinimumWidth = 6;
            this.colTreatType.Name = "colTreatType";
            this.colTreatType.Width = 130;
            // 
            // colTreatTime
            // 
            this.colTreatTime.HeaderText = "治疗时长";
            this.colTreatTime.MinimumWidth = 6;
            this.colTreatTime.Name = "colTreatTime";
            this.colTreatTime.Width = 125;
            // 
            // colpulseMode
            // 
            this.colpulseMode.HeaderText = "脉冲模式";
            this.colpulseMode.MinimumWidth = 6;
            this.colpulseMode.Name = "colpulseMode";
            this.colpulseMode.Width = 125;
            // 
            // colPulseFreq
            // 
            this.colPulseFreq.HeaderText = "脉冲频率";
            this.colPulseFreq.MinimumWidth = 6;
            this.colPulseFreq.Name = "colPulseFreq";
            this.colPulseFreq.Width = 125;
            // 
            // colworkTime
            // 
            this.colworkTime.HeaderText = "工作时长ms";
            this.colworkTime.MinimumWidth = 6;
            this.colworkTime.Name = "colworkTime";
            this.colworkTime.Width = 125;
            // 
            // colRestTime
            // 
            this.colRestTime.HeaderText = "间歇时长ms";
            this.colRestTime.MinimumWidth = 6;
            this.colRestTime.Name = "colRestTime";
            this.colRestTime.Width = 125;
            // 
            // colType
            // 
            this.colType.HeaderText = "超声类型";
            this.colType.MinimumWidth = 6;
            this.colType.Name = "colType";
            this.colType.Width = 125;
            // 
            // colDutycycle
            // 
            this.colDutycycle.HeaderText = "暂空比";
            this.colDutycycle.MinimumWidth = 6;
            this.colDutycycle.Name = "colDutycycle";
            this.colDutycycle.Width = 125;
            // 
            // colTemperature
            // 
            this.colTemperature.HeaderText = "治疗时最大温度";
            this.colTemperature.MinimumWidth = 6;
            this.colTemperature.Name = "colTemperature";
            this.colTemperature.Width = 125;
            // 
            // colTreatStimStrength
            // 
            this.colTreatStimStrength.HeaderText = "电刺激治疗强度mA";
            this.colTreatStimStrength.MinimumWidth = 6;
            this.colTreatStimStrength.Name = "colTreatStimStrength";
            this.colTreatStimStrength.Width = 125;
            // 
            // colulStrength
            // 
            this.colulStrength.HeaderText = "超声治疗强度w/cm2";
            this.colulStrength.MinimumWidth = 6;
            this.colulStrength.Name = "colulStrength";
            this.colulStrength.Width = 125;
            // 
            // frmPhysioRecordDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(995, 530);
            this.Controls.Add(this.dgvData);
            this.MaximumSize = new System.Drawing.Size(1920, 1020);
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmPhysioRecordDetail";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "治疗记录明细列表";
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTreatId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTreatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTreatType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTreatTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpulseMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPulseFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colworkTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRestTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDutycycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemperature;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTreatStimStrength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colulStrength;
    }
}
