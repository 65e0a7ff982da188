using System.ComponentModel;
using System.Windows.Forms;
namespace jalmeDor.CommunityModule
{
    partial class ctlCommunitySystem_HomePage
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

            this.btnPlannedImmunityRecord = new System.Windows.Forms.Button();
            this.btnCommunicableRecord = new System.Windows.Forms.Button();
            this.btnOldPeopleRecord = new System.Windows.Forms.Button();
            this.btnMentalRecord = new System.Windows.Forms.Button();
            this.btnChronicRecord = new System.Windows.Forms.Button();
            this.btnWomanRecord = new System.Windows.Forms.Button();
            this.btnChildRecord = new System.Windows.Forms.Button();
            this.btnHealthCheckRecord = new System.Windows.Forms.Button();
            this.btnFamilyRecord = new System.Windows.Forms.Button();
            this.btnHealthRecord = new System.Windows.Forms.Button();
            this.m_lblHealthRecod = new System.Windows.Forms.LinkLabel();
            this.gpbOldPeople = new System.Windows.Forms.GroupBox();
            this.lblTotalHealthCheackRecord = new System.Windows.Forms.Label();
            this.gpbBaseRecord = new System.Windows.Forms.GroupBox();
            this.lblTotalFamilyRecord = new System.Windows.Forms.Label();
            this.lblTotalHealthRecord = new System.Windows.Forms.Label();
            this.gpbChronicRecord = new System.Windows.Forms.GroupBox();
            this.gpbMentalRecord = new System.Windows.Forms.GroupBox();
            this.gpbWomanRecord = new System.Windows.Forms.GroupBox();
            this.gpbChildRecord = new System.Windows.Forms.GroupBox();
            this.m_lblFamilyRecord = new System.Windows.Forms.LinkLabel();
            this.m_lblHealthCheck = new System.Windows.Forms.LinkLabel();
            this.gpbBaseRecord.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPlannedImmunityRecord
            // 
            this.btnPlannedImmunityRecord.Location = new System.Drawing.Point(16, 615);
            this.btnPlannedImmunityRecord.Name = "btnPlannedImmunityRecord";
            this.btnPlannedImmunityRecord.Size = new System.Drawing.Size(87, 27);
            this.btnPlannedImmunityRecord.TabIndex = 31;
            this.btnPlannedImmunityRecord.Text = "计划免疫";
            this.btnPlannedImmunityRecord.UseVisualStyleBackColor = true;
            // 
            // btnCommunicableRecord
            // 
            this.btnCommunicableRecord.Location = new System.Drawing.Point(689, 574);
            this.btnCommunicableRecord.Name = "btnCommunicableRecord";
            this.btnCommunicableRecord.Size = new System.Drawing.Size(87, 27);
            this.btnCommunicableRecord.TabIndex = 30;
            this.btnCommunicableRecord.Text = "传染病专档";
            this.btnCommunicableRecord.UseVisualStyleBackColor = true;
            // 
            // btnOldPeopleRecord
            // 
            this.btnOldPeopleRecord.Location = new System.Drawing.Point(912, 574);
            this.btnOldPeopleRecord.Name = "btnOldPeopleRecord";
            this.btnOldPeopleRecord.Size = new System.Drawing.Size(87, 27);
            this.btnOldPeopleRecord.TabIndex = 29;
            this.btnOldPeopleRecord.Text = "老年人专档";
            this.btnOldPeopleRecord.UseVisualStyleBackColor = true;
            // 
            // btnMentalRecord
            // 
            this.btnMentalRecord.Location = new System.Drawing.Point(804, 574);
            this.btnMentalRecord.Name = "btnMentalRecord";
            this.btnMentalRecord.Size = new System.Drawing.Size(87, 27);
            this.btnMentalRecord.TabIndex = 28;
            this.btnMentalRecord.Text = "精神病专档";
            this.btnMentalRecord.UseVisualStyleBackColor = true;
            // 
            // btnChronicRecord
            // 
            this.btnChronicRecord.Location = new System.Drawing.Point(584, 574);
            this.btnChronicRecord.Name = "btnChronicRecord";
            this.btnChronicRecord.Size = new System.Drawing.Size(87, 27);
            this.btnChronicRecord.TabIndex = 27;
            this.btnChronicRecord.Text = "慢病专档";
            this.btnChronicRecord.UseVisualStyleBackColor = true;
            // 
            // btnWomanRecord
            // 
            this.btnWomanRecord.Location = new System.Drawing.Point(489, 574);
            this.btnWomanRecord.Name = "btnWomanRecord";
            this.btnWomanRecord.Size = new System.Drawing.Size(87, 27);
            this.btnWomanRecord.TabIndex = 26;
            this.btnWomanRecord.Text = "妇女专档";
            this.btnWomanRecord.UseVisualStyleBackColor = true;
            // 
            // btnChildRecord
            // 
            this.btnChildRecord.Location = new System.Drawing.Point(373, 574);
            this.btnChildRecord.Name = "btnChildRecord";
            this.btnChildRecord.Size = new System.Drawing.Size(87, 27);
            this.btnChildRecord.TabIndex = 25;
            this.btnChildRecord.Text = "儿童专档";
            this.btnChildRecord.UseVisualStyleBackColor = true;
            // 
            // btnHealthCheckRecord
            // 
            this.btnHealthCheckRecord.Location = new System.Drawing.Point(260, 574);
            this.btnHealthCheckRecord.Name = "btnHealthCheckRecord";
            this.btnHealthCheckRecord.Size = new System.Drawing.Size(87, 27);
            this.btnHealthCheckRecord.TabIndex = 24;
            this.btnHealthCheckRecord.Text = "健康体检表";
            this.btnHealthCheckRecord.UseVisualStyleBackColor = true;
            // 
            // btnFamilyRecord
            // 
            this.btnFamilyRecord.Location = new System.Drawing.Point(135, 574);
            this.btnFamilyRecord.Name = "btnFamilyRecord";
            this.btnFamilyRecord.Size = new System.Drawing.Size(87, 27);
            this.btnFamilyRecord.TabIndex = 23;
            this.btnFamilyRecord.Text = "家庭健康档案";
            this.btnFamilyRecord.UseVisualStyleBackColor = true;
            // 
            // btnHealthRecord
            // 
            this.btnHealthRecord.Location = new System.Drawing.Point(16, 574);
            this.btnHealthRecord.Name = "btnHealthRecord";
            this.btnHealthRecord.Size = new System.Drawing.Size(87, 27);
            this.btnHealthRecord.TabIndex = 22;
            this.btnHealthRecord.Text = "居民健康档案";
            this.btnHealthRecord.UseVisualStyleBackColor = true;
            // 
            // m_lblHealthRecod
            // 
            this.m_lblHealthRecod.AutoSize = true;
            this.m_lblHealthRecod.Location = new System.Drawing.Point(52, 42);
            this.m_lblHealthRecod.Name = "m_lblHealthRecod";
            this.m_lblHealthRecod.Size = new System.Drawing.Size(105, 14);
            this.m_lblHealthRecod.TabIndex = 3;
            this.m_lblHealthRecod.TabStop = true;
            this.m_lblHealthRecod.Text = "份居民健康档案";
            this.m_lblHealthRecod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblHealthRecod_LinkClicked);
            // 
            // gpbOldPeople
            // 
            this.gpbOldPeople.Location = new System.Drawing.Point(474, 360);
            this.gpbOldPeople.Name = "gpbOldPeople";
            this.gpbOldPeople.Size = new System.Drawing.Size(526, 177);
            this.gpbOldPeople.TabIndex = 21;
            this.gpbOldPeople.TabStop = false;
            this.gpbOldPeople.Text = "老年人专档";
            // 
            // lblTotalHealthCheackRecord
            // 
            this.lblTotalHealthCheackRecord.AutoSize = true;
            this.lblTotalHealthCheackRecord.Location = new System.Drawing.Point(10, 121);
            this.lblTotalHealthCheackRecord.Name = "lblTotalHealthCheackRecord";
            this.lblTotalHealthCheackRecord.Size = new System.Drawing.Size(35, 14);
            this.lblTotalHealthCheackRecord.TabIndex = 2;
            this.lblTotalHealthCheackRecord.Text = "共有";
            // 
            // gpbBaseRecord
            // 
            this.gpbBaseRecord.Controls.Add(this.m_lblHealthCheck);
            this.gpbBaseRecord.Controls.Add(this.m_lblFamilyRecord);
            this.gpbBaseRecord.Controls.Add(this.m_lblHealthRecod);
            this.gpbBaseRecord.Controls.Add(this.lblTotalHealthCheackRecord);
            this.gpbBaseRecord.Controls.Add(this.lblTotalFamilyRecord);
            this.gpbBaseRecord.Controls.Add(this.lblTotalHealthRecord);
            this.gpbBaseRecord.Location = new System.Drawing.Point(16, 24);
            this.gpbBaseRecord.Name = "gpbBaseRecord";
            this.gpbBaseRecord.Size = new System.Drawing.Size(450, 159);
            this.gpbBaseRecord.TabIndex = 16;
            this.gpbBaseRecord.TabStop = false;
            this.gpbBaseRecord.Text = "居民基本档案";
            // 
            // lblTotalFamilyRecord
            // 
            this.lblTotalFamilyRecord.AutoSize = true;
            this.lblTotalFamilyRecord.Location = new System.Drawing.Point(10, 78);
            this.lblTotalFamilyRecord.Name = "lblTotalFamilyRecord";
            this.lblTotalFamilyRecord.Size = new System.Drawing.Size(35, 14);
            this.lblTotalFamilyRecord.TabIndex = 1;
            this.lblTotalFamilyRecord.Text = "共有";
            // 
            // lblTotalHealthRecord
            // 
            this.lblTotalHealthRecord.AutoSize = true;
            this.lblTotalHealthRecord.Location = new System.Drawing.Point(10, 42);
            this.lblTotalHealthRecord.Name = "lblTotalHealthRecord";
            this.lblTotalHealthRecord.Size = new System.Drawing.Size(35, 14);
            this.lblTotalHealthRecord.TabIndex = 0;
            this.lblTotalHealthRecord.Text = "共有";
            // 
            // gpbChronicRecord
            // 
            this.gpbChronicRecord.Location = new System.Drawing.Point(474, 190);
            this.gpbChronicRecord.Name = "gpbChronicRecord";
            this.gpbChronicRecord.Size = new System.Drawing.Size(526, 163);
            this.gpbChronicRecord.TabIndex = 19;
            this.gpbChronicRecord.TabStop = false;
            this.gpbChronicRecord.Text = "慢病专档";
            // 
            // gpbMentalRecord
            // 
            this.gpbMentalRecord.Location = new System.Drawing.Point(16, 360);
            this.gpbMentalRecord.Name = "gpbMentalRecord";
            this.gpbMentalRecord.Size = new System.Drawing.Size(450, 177);
            this.gpbMentalRecord.TabIndex = 20;
            this.gpbMentalRecord.TabStop = false;
            this.gpbMentalRecord.Text = "精神病人专档";
            // 
            // gpbWomanRecord
            // 
            this.gpbWomanRecord.Location = new System.Drawing.Point(16, 190);
            this.gpbWomanRecord.Name = "gpbWomanRecord";
            this.gpbWomanRecord.Size = new System.Drawing.Size(450, 163);
            this.gpbWomanRecord.TabIndex = 18;
            this.gpbWomanRecord.TabStop = false;
            this.gpbWomanRecord.Text = "妇女专档";
            // 
            // gpbChildRecord
            // 
            this.gpbChildRecord.Location = new System.Drawing.Point(474, 24);
            this.gpbChildRecord.Name = "gpbChildRecord";
            this.gpbChildRecord.Size = new System.Drawing.Size(526, 159);
            this.gpbChildRecord.TabIndex = 17;
            this.gpbChildRecord.TabStop = false;
            this.gpbChildRecord.Text = "儿童专档";
            // 
            // m_lblFamilyRecord
            // 
            this.m_lblFamilyRecord.AutoSize = true;
            this.m_lblFamilyRecord.Location = new System.Drawing.Point(55, 78);
            this.m_lblFamilyRecord.Name = "m_lblFamilyRecord";
            this.m_lblFamilyRecord.Size = new System.Drawing.Size(105, 14);
            this.m_lblFamilyRecord.TabIndex = 4;
            this.m_lblFamilyRecord.TabStop = true;
            this.m_lblFamilyRecord.Text = "份家庭健康档案";
            this.m_lblFamilyRecord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblFamilyRecord_LinkClicked);
            // 
            // m_lblHealthCheck
            // 
            this.m_lblHealthCheck.AutoSize = true;
            this.m_lblHealthCheck.Location = new System.Drawing.Point(55, 121);
            this.m_lblHealthCheck.Name = "m_lblHealthCheck";
            this.m_lblHealthCheck.Size = new System.Drawing.Size(91, 14);
            this.m_lblHealthCheck.TabIndex = 5;
            this.m_lblHealthCheck.TabStop = true;
            this.m_lblHealthCheck.Text = "份健康体检表";
            this.m_lblHealthCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblHealthCheck_LinkClicked);
            // 
            // ctlCommunitySystem_HomePage
            // 
            this.AccessibleDescription = "医生每日提醒站";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.Controls.Add(this.btnPlannedImmunityRecord);
            this.Controls.Add(this.btnCommunicableRecord);
            this.Controls.Add(this.btnOldPeopleRecord);
            this.Controls.Add(this.btnMentalRecord);
            this.Controls.Add(this.btnChronicRecord);
            this.Controls.Add(this.btnWomanRecord);
            this.Controls.Add(this.btnChildRecord);
            this.Controls.Add(this.btnHealthCheckRecord);
            this.Controls.Add(this.btnFamilyRecord);
            this.Controls.Add(this.btnHealthRecord);
            this.Controls.Add(this.gpbOldPeople);
            this.Controls.Add(this.gpbBaseRecord);
            this.Controls.Add(this.gpbChronicRecord);
            this.Controls.Add(this.gpbMentalRecord);
            this.Controls.Add(this.gpbWomanRecord);
            this.Controls.Add(this.gpbChildRecord);
            this.Name = "ctlCommunitySystem_HomePage";
            this.Size = new System.Drawing.Size(1021, 717);
            this.gpbBaseRecord.ResumeLayout(false);
            this.gpbBaseRecord.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Button btnPlannedImmunityRecord;
        private Button btnCommunicableRecord;
        private Button btnOldPeopleRecord;
        private Button btnMentalRecord;
        private Button btnChronicRecord;
        private Button btnWomanRecord;
        private Button btnChildRecord;
        private Button btnHealthCheckRecord;
        private Button btnFamilyRecord;
        private Button btnHealthRecord;
        private LinkLabel m_lblHealthRecod;
        private GroupBox gpbOldPeople;
        private Label lblTotalHealthCheackRecord;
        private GroupBox gpbBaseRecord;
        private Label lblTotalFamilyRecord;
        private Label lblTotalHealthRecord;
        private GroupBox gpbChronicRecord;
        private GroupBox gpbMentalRecord;
        private GroupBox gpbWomanRecord;
        private GroupBox gpbChildRecord;
        private LinkLabel m_lblFamilyRecord;
        private LinkLabel m_lblHealthCheck;
    }
}
