namespace jalmeDor
{
    namespace Ipd.Doctor.Gui
    {
        partial class frmPromptMessage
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
                this.m_txtPreopertiveHirRovl = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
                this.label1 = new System.Windows.Forms.Label();
                this.m_btnSave = new System.Windows.Forms.Button();
                this.m_plSkin = new System.Windows.Forms.Panel();
                this.m_plNeworder = new System.Windows.Forms.Panel();
                this.m_plnetworkreport = new System.Windows.Forms.Panel();
                this.m_rdbNetworkReportYes = new System.Windows.Forms.RadioButton();
                this.m_rdbNetworkReportNo = new System.Windows.Forms.RadioButton();
                this.label4 = new System.Windows.Forms.Label();
                this.m_plclinicalpathway = new System.Windows.Forms.Panel();
                this.label3 = new System.Windows.Forms.Label();
                this.m_rdbClinicalPathwayYes = new System.Windows.Forms.RadioButton();
                this.m_rdbClinicalPathwayNo = new System.Windows.Forms.RadioButton();
                this.m_plsingledisease = new System.Windows.Forms.Panel();
                this.m_rdbSingleDiseaseYes = new System.Windows.Forms.RadioButton();
                this.m_rdbSingleDiseaseNo = new System.Windows.Forms.RadioButton();
                this.label2 = new System.Windows.Forms.Label();
                this.m_plSkin.SuspendLayout();
                this.m_plNeworder.SuspendLayout();
                this.m_plnetworkreport.SuspendLayout();
                this.m_plclinicalpathway.SuspendLayout();
                this.m_plsingledisease.SuspendLayout();
                this.SuspendLayout();
                // 
                // m_txtPreopertiveHirRovl
                // 
                this.m_txtPreopertiveHirRovl.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.m_txtPreopertiveHirRovl.Location = new System.Drawing.Point(53, 7);
                this.m_txtPreopertiveHirRovl.MaxLength = 20;
                this.m_txtPreopertiveHirRovl.Name = "m_txtPreopertiveHirRovl";
                this.m_txtPreopertiveHirRovl.Size = new System.Drawing.Size(197, 23);
                this.m_txtPreopertiveHirRovl.TabIndex = 9;
                this.m_txtPreopertiveHirRovl.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtPreopertiveHirRovl_m_evtFindItem);
                this.m_txtPreopertiveHirRovl.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtPreopertiveHirRovl_m_evtSelectItem);
                this.m_txtPreopertiveHirRovl.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtPreopertiveHirRovl_m_evtInitListView);
                this.m_txtPreopertiveHirRovl.DoubleClick += new System.EventHandler(this.m_txtPreopertiveHirRovl_DoubleClick);
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Font = new System.Drawing.Font("宋体", 10.5F);
                this.label1.Location = new System.Drawing.Point(4, 11);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(42, 14);
                this.label1.TabIndex = 10;
                this.label1.Text = "备皮:";
                // 
                // m_btnSave
                // 
                this.m_btnSave.Font = new System.Drawing.Font("宋体", 10.5F);
                this.m_btnSave.Location = new System.Drawing.Point(16, 204);
                this.m_btnSave.Name = "m_btnSave";
                this.m_btnSave.Size = new System.Drawing.Size(261, 36);
                this.m_btnSave.TabIndex = 11;
                this.m_btnSave.Text = "确      定";
                this.m_btnSave.UseVisualStyleBackColor = true;
                this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
                // 
                // m_plSkin
                // 
                this.m_plSkin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.m_plSkin.Controls.Add(this.m_txtPreopertiveHirRovl);
                this.m_plSkin.Controls.Add(this.label1);
                this.m_plSkin.Location = new System.Drawing.Point(17, 10);
                this.m_plSkin.Name = "m_plSkin";
                this.m_plSkin.Size = new System.Drawing.Size(260, 40);
                this.m_plSkin.TabIndex = 12;
                // 
                // m_plNeworder
                // 
                this.m_plNeworder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.m_plNeworder.Controls.Add(this.m_plnetworkreport);
                this.m_plNeworder.Controls.Add(this.m_plclinicalpathway);
                this.m_plNeworder.Controls.Add(this.m_plsingledisease);
                this.m_plNeworder.Location = new System.Drawing.Point(16, 57);
                this.m_plNeworder.Name = "m_plNeworder";
                this.m_plNeworder.Size = new System.Drawing.Size(261, 144);
                this.m_plNeworder.TabIndex = 0;
                // 
                // m_plnetworkreport
                // 
                this.m_plnetworkreport.BackColor = System.Drawing.Color.Transparent;
                this.m_plnetworkreport.Controls.Add(this.m_rdbNetworkReportYes);
                this.m_plnetworkreport.Controls.Add(this.m_rdbNetworkReportNo);
                this.m_plnetworkreport.Controls.Add(this.label4);
                this.m_plnetworkreport.Location = new System.Drawing.Point(8, 95);
                this.m_plnetworkreport.Name = "m_plnetworkreport";
                this.m_plnetworkreport.Size = new System.Drawing.Size(244, 40);
                this.m_plnetworkreport.TabIndex = 21;
                this.m_plnetworkreport.Visible = false;
                // 
                // m_rdbNetworkReportYes
                // 
                this.m_rdbNetworkReportYes.AccessibleDescription = "是否已进行网络报告>>是";
                this.m_rdbNetworkReportYes.AutoSize = true;
                this.m_rdbNetworkReportYes.Font = new System.Drawing.Font("宋体", 10.5F);
                this.m_rdbNetworkReportYes.Location = new System.Drawing.Point(148, 12);
                this.m_rdbNetworkReportYes.Name = "m_rdbNetworkReportYes";
                this.m_rdbNetworkReportYes.Size = new System.Drawing.Size(39, 18);
                this.m_rdbNetworkReportYes.TabIndex = 19;
                this.m_rdbNetworkReportYes.Text = "是";
                this.m_rdbNetworkReportYes.UseVisualStyleBackColor = true;
                // 
                // m_rdbNetworkReportNo
                // 
                this.m_rdbNetworkReportNo.AccessibleDescription = "是否已进行网络报告>>否";
                this.m_rdbNetworkReportNo.AutoSize = true;
                this.m_rdbNetworkReportNo.Checked = true;
                this.m_rdbNetworkReportNo.Font = new System.Drawing.Font("宋体", 10.5F);
                this.m_rdbNetworkReportNo.Location = new System.Drawing.Point(199, 12);
                this.m_rdbNetworkReportNo.Name = "m_rdbNetworkReportNo";
                this.m_rdbNetworkReportNo.Size = new System.Drawing.Size(39, 18);
                this.m_rdbNetworkReportNo.TabIndex = 20;
                this.m_rdbNetworkReportNo.TabStop = true;
                this.m_rdbNetworkReportNo.Text = "否";
                this.m_rdbNetworkReportNo.UseVisualStyleBackColor = true;
                // 
                // label4
                // 
                this.label4.AutoSize = true;
                this.label4.Font = new System.Drawing.Font("宋体", 10.5F);
                this.label4.Location = new System.Drawing.Point(4, 13);
                this.label4.Name = "label4";
                this.label4.Size = new System.Drawing.Size(147, 14);
                this.label4.TabIndex = 18;
                this.label4.Text = "是否已进行网络报告：";
                // 
                // m_plclinicalpathway
                // 
                this.m_plclinicalpathway.BackColor = System.Drawing.Color.Transparent;
                this.m_plclinicalpathway.Controls.Add(this.label3);
                this.m_plclinicalpathway.Controls.Add(this.m_rdbClinicalPathwayYes);
                this.m_plclinicalpathway.Controls.Add(this.m_rdbClinicalPathwayNo);
                this.m_plclinicalpathway.Location = new System.Drawing.Point(8, 48);
                this.m_plclinicalpathway.Name = "m_plclinicalpathway";
                this.m_plclinicalpathway.Size = new System.Drawing.Size(244, 40);
                this.m_plclinicalpathway.TabIndex = 20;
                // 
                // label3
                // 
                this.label3.AutoSize = true;
                this.label3.Font = new System.Drawing.Font("宋体", 10.5F);
                this.label3.Location = new System.Drawing.Point(4, 13);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(133, 14);
                this.label3.TabIndex = 17;
                this.label3.Text = "是否进入临床路径：";
                // 
                // m_rdbClinicalPathwayYes
                // 
                this.m_rdbClinicalPathwayYes.AccessibleDescription = "是否进入临床路径>>是";
                this.m_rdbClinicalPathwayYes.AutoSize = true;
                this.m_rdbClinicalPathwayYes.Font = new System.Drawing.Font("宋体", 10.5F);
                this.m_rdbClinicalPathwayYes.Location = new System.Drawing.Point(148, 12);
                this.m_rdbClinicalPathwayYes.Name = "m_rdbClinicalPathwayYes";
                this.m_rdbClinicalPathwayYes.Size = new System.Drawing.Size(39, 18);
                this.m_rdbClinicalPathwayYes.TabIndex = 15;
                this.m_rdbClinicalPathwayYes.Text = "是";
                this.m_rdbClinicalPathwayYes.UseVisualStyleBackColor = true;
                // 
                // m_rdbClinicalPathwayNo
                // 
                this.m_rdbClinicalPathwayNo.AccessibleDescription = "是否进入临床路径>>否";
                this.m_rdbClinicalPathwayNo.AutoSize = true;
                this.m_rdbClinicalPathwayNo.Checked = true;
                this.m_rdbClinicalPathwayNo.Font = new System.Drawing.Font("宋体", 10.5F);
                this.m_rdbClinicalPathwayNo.Location = new System.Drawing.Point(201, 12);
                this.m_rdbClinicalPathwayNo.Name = "m_rdbClinicalPathwayNo";
                this.m_rdbClinicalPathwayNo.Size = new System.Drawing.Size(39, 18);
                this.m_rdbClinicalPathwayNo.TabIndex = 16;
                this.m_rdbClinicalPathwayNo.TabStop = true;
                this.m_rdbClinicalPathwayNo.Text = "否";
                this.m_rdbClinicalPathwayNo.UseVisualStyleBackColor = true;
                // 
                // m_plsingledisease
                // 
                this.m_plsingledisease.BackColor = System.Drawing.Color.Transparent;
                this.m_plsingledisease.Controls.Add(this.m_rdbSingleDiseaseYes);
                this.m_plsingledisease.Controls.Add(this.m_rdbSingleDiseaseNo);
                this.m_plsingledisease.Controls.Add(this.label2);
                this.m_plsingledisease.Location = new System.Drawing.Point(8, 3);
                this.m_plsingledisease.Name = "m_plsingledisease";
                this.m_plsingledisease.Size = new System.Drawing.Size(244, 40);
                this.m_plsingledisease.TabIndex = 19;
                // 
                // m_rdbSingleDiseaseYes
                // 
                this.m_rdbSingleDiseaseYes.AccessibleDescription = "是否单病种管理病历>>是";
                this.m_rdbSingleDiseaseYes.AutoSize = true;
                this.m_rdbSingleDiseaseYes.Font = new System.Drawing.Font("宋体", 10.5F);
                this.m_rdbSingleDiseaseYes.Location = new System.Drawing.Point(148, 12);
                this.m_rdbSingleDiseaseYes.Name = "m_rdbSingleDiseaseYes";
                this.m_rdbSingleDiseaseYes.Size = new System.Drawing.Size(39, 18);
                this.m_rdbSingleDiseaseYes.TabIndex = 1;
                this.m_rdbSingleDiseaseYes.Text = "是";
                this.m_rdbSingleDiseaseYes.UseVisualStyleBackColor = true;
                this.m_rdbSingleDiseaseYes.CheckedChanged += new System.EventHandler(this.m_rdbSingleDiseaseYes_CheckedChanged);
                // 
                // m_rdbSingleDiseaseNo
                // 
                this.m_rdbSingleDiseaseNo.AccessibleDescription = "是否单病种管理病历>>否";
                this.m_rdbSingleDiseaseNo.AutoSize = true;
                this.m_rdbSingleDiseaseNo.Checked = true;
                this.m_rdbSingleDiseaseNo.Font = new System.Drawing.Font("宋体", 10.5F);
                this.m_rdbSingleDiseaseNo.Location = new System.Drawing.Point(201, 12);
                this.m_rdbSingleDiseaseNo.Name = "m_rdbSingleDiseaseNo";
                this.m_rdbSingleDiseaseNo.Size = new System.Drawing.Size(39, 18);
                this.m_rdbSingleDiseaseNo.TabIndex = 2;
                this.m_rdbSingleDiseaseNo.TabStop = true;
                this.m_rdbSingleDiseaseNo.Text = "否";
                this.m_rdbSingleDiseaseNo.UseVisualStyleBackColor = true;
                this.m_rdbSingleDiseaseNo.CheckedChanged += new System.EventHandler(this.m_rdbSingleDiseaseYes_CheckedChanged);
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Font = new System.Drawing.Font("宋体", 10.5F);
                this.label2.Location = new System.Drawing.Point(4, 14);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(147, 14);
                this.label2.TabIndex = 0;
                this.label2.Text = "是否单病种管理病例：";
                // 
                // frmPromptMessage
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(296, 250);
                this.Controls.Add(this.m_btnSave);
                this.Controls.Add(this.m_plNeworder);
                this.Controls.Add(this.m_plSkin);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.MaximizeBox = false;
                this.Name = "frmPromptMessage";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "frmPromptMessage";
                this.m_plSkin.ResumeLayout(false);
                this.m_plSkin.PerformLayout();
                this.m_plNeworder.ResumeLayout(false);
                this.m_plnetworkreport.ResumeLayout(false);
                this.m_plnetworkreport.PerformLayout();
                this.m_plclinicalpathway.ResumeLayout(false);
                this.m_plclinicalpathway.PerformLayout();
                this.m_plsingledisease.ResumeLayout(false);
                this.m_plsingledisease.PerformLayout();
                this.ResumeLayout(false);

            }

            #endregion
            internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtPreopertiveHirRovl;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.Button m_btnSave;
            private System.Windows.Forms.Panel m_plSkin;
            private System.Windows.Forms.Panel m_plNeworder;
            private System.Windows.Forms.Panel m_plnetworkreport;
            private System.Windows.Forms.RadioButton m_rdbNetworkReportYes;
            private System.Windows.Forms.RadioButton m_rdbNetworkReportNo;
            private System.Windows.Forms.Label label4;
            private System.Windows.Forms.Panel m_plclinicalpathway;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.RadioButton m_rdbClinicalPathwayYes;
            private System.Windows.Forms.RadioButton m_rdbClinicalPathwayNo;
            private System.Windows.Forms.Panel m_plsingledisease;
            private System.Windows.Forms.RadioButton m_rdbSingleDiseaseYes;
            private System.Windows.Forms.RadioButton m_rdbSingleDiseaseNo;
            private System.Windows.Forms.Label label2;
        }
    }
}
