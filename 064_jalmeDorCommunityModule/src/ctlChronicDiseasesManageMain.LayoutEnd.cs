/*
 * Finishes the designer layout of the last disease tab's read-only resident fields and toolbar,
 * wires the exit and Load handlers, then resumes layout on every container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;

using jalmeDor.CommunitySystem;
using jalmeDor.CommunityModule;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicDiseasesManageMain : UserControl, jalmeDor.CommunitySystem.IWorkItem
    {
        

        #region 代码自动生成区域
        /// <summary>
        /// The Resume and EndInit calls come after all property settings, so layout and grid setup
        /// see the final values.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.m_txtLunHomeAddress.Size = new System.Drawing.Size(764, 23);
            this.m_txtLunHomeAddress.TabIndex = 11;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(3, 52);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(77, 14);
            this.label135.TabIndex = 10;
            this.label135.Text = "家庭地址：";
            // 
            // m_txtLunPhone
            // 
            this.m_txtLunPhone.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLunPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunPhone.Location = new System.Drawing.Point(723, 14);
            this.m_txtLunPhone.Name = "m_txtLunPhone";
            this.m_txtLunPhone.ReadOnly = true;
            this.m_txtLunPhone.Size = new System.Drawing.Size(121, 23);
            this.m_txtLunPhone.TabIndex = 9;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(659, 19);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(63, 14);
            this.label136.TabIndex = 8;
            this.label136.Text = "联系电话";
            // 
            // m_txtLunBirthDay
            // 
            this.m_txtLunBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLunBirthDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunBirthDay.Location = new System.Drawing.Point(541, 14);
            this.m_txtLunBirthDay.Name = "m_txtLunBirthDay";
            this.m_txtLunBirthDay.ReadOnly = true;
            this.m_txtLunBirthDay.Size = new System.Drawing.Size(110, 23);
            this.m_txtLunBirthDay.TabIndex = 7;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(477, 19);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(63, 14);
            this.label137.TabIndex = 6;
            this.label137.Text = "出生日期";
            // 
            // m_txtLunInhabitantSex
            // 
            this.m_txtLunInhabitantSex.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLunInhabitantSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunInhabitantSex.Location = new System.Drawing.Point(401, 14);
            this.m_txtLunInhabitantSex.Name = "m_txtLunInhabitantSex";
            this.m_txtLunInhabitantSex.ReadOnly = true;
            this.m_txtLunInhabitantSex.Size = new System.Drawing.Size(67, 23);
            this.m_txtLunInhabitantSex.TabIndex = 5;
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(369, 19);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(35, 14);
            this.label138.TabIndex = 4;
            this.label138.Text = "性别";
            // 
            // m_txtLunInhabitantName
            // 
            this.m_txtLunInhabitantName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLunInhabitantName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunInhabitantName.Location = new System.Drawing.Point(252, 14);
            this.m_txtLunInhabitantName.Name = "m_txtLunInhabitantName";
            this.m_txtLunInhabitantName.ReadOnly = true;
            this.m_txtLunInhabitantName.Size = new System.Drawing.Size(109, 23);
            this.m_txtLunInhabitantName.TabIndex = 3;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(219, 19);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(35, 14);
            this.label139.TabIndex = 2;
            this.label139.Text = "姓名";
            // 
            // m_txtLunInhabitantID
            // 
            this.m_txtLunInhabitantID.BackColor = System.Drawing.Color.LightBlue;
            this.m_txtLunInhabitantID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunInhabitantID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtLunInhabitantID.Location = new System.Drawing.Point(81, 14);
            this.m_txtLunInhabitantID.Name = "m_txtLunInhabitantID";
            this.m_txtLunInhabitantID.ReadOnly = true;
            this.m_txtLunInhabitantID.Size = new System.Drawing.Size(123, 23);
            this.m_txtLunInhabitantID.TabIndex = 1;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(3, 19);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(77, 14);
            this.label140.TabIndex = 0;
            this.label140.Text = "居民档案号";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.toolStrip6);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(855, 30);
            this.panel6.TabIndex = 28;
            // 
            // toolStrip6
            // 
            this.toolStrip6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdLunAdd,
            this.toolStripSeparator36,
            this.m_cmdLunSave,
            this.toolStripSeparator37,
            this.m_cmdLunDel,
            this.toolStripSeparator40,
            this.m_cmdLunQuery,
            this.toolStripSeparator41,
            this.m_cmdLunPrint,
            this.toolStripSeparator42,
            this.m_cmdLunExit});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(855, 30);
            this.toolStrip6.TabIndex = 0;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // m_cmdLunAdd
            // 
            this.m_cmdLunAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdLunAdd.Name = "m_cmdLunAdd";
            this.m_cmdLunAdd.Size = new System.Drawing.Size(39, 27);
            this.m_cmdLunAdd.Text = "新增";
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdLunSave
            // 
            this.m_cmdLunSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdLunSave.Name = "m_cmdLunSave";
            this.m_cmdLunSave.Size = new System.Drawing.Size(39, 27);
            this.m_cmdLunSave.Text = "保存";
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdLunDel
            // 
            this.m_cmdLunDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdLunDel.Name = "m_cmdLunDel";
            this.m_cmdLunDel.Size = new System.Drawing.Size(39, 27);
            this.m_cmdLunDel.Text = "删除";
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdLunQuery
            // 
            this.m_cmdLunQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdLunQuery.Name = "m_cmdLunQuery";
            this.m_cmdLunQuery.Size = new System.Drawing.Size(67, 27);
            this.m_cmdLunQuery.Text = "综合查询";
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdLunPrint
            // 
            this.m_cmdLunPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdLunPrint.Name = "m_cmdLunPrint";
            this.m_cmdLunPrint.Size = new System.Drawing.Size(39, 27);
            this.m_cmdLunPrint.Text = "打印";
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdLunExit
            // 
            this.m_cmdLunExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdLunExit.Name = "m_cmdLunExit";
            this.m_cmdLunExit.Size = new System.Drawing.Size(39, 27);
            this.m_cmdLunExit.Text = "退出";
            this.m_cmdLunExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // ctlChronicDiseasesManageMain
            // 
            this.AccessibleDescription = "慢性病管理系统";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlChronicDiseasesManageMain";
            this.Size = new System.Drawing.Size(863, 584);
            this.Load += new System.EventHandler(this.ctlChronicDiseasesManageMain_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.m_tabHypertension.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.m_gboHBRecordSoap.ResumeLayout(false);
            this.m_gboHBRecordSoap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDesQuestion)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.m_gboHBFlow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvHighBloodFlow)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.m_gboHBGradedPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.m_gboHBGradedYear.ResumeLayout(false);
            this.m_gboHBGradedYear.PerformLayout();
            this.m_gboHBGraded.ResumeLayout(false);
            this.m_gboHBGraded.PerformLayout();
            this.m_gboHBRecord.ResumeLayout(false);
            this.m_gboHBRecord.PerformLayout();
            this.m_gboBaseInfo.ResumeLayout(false);
            this.m_gboBaseInfo.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.m_gboDiaBaseInfo.ResumeLayout(false);
            this.m_gboDiaBaseInfo.PerformLayout();
            this.m_tabDiabetes.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDiaDesQuestion)).EndInit();
            this.tabPage11.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDiaFlow)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDiaAppraise)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDiaTreammentDetial)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCerDesQuestion)).EndInit();
            this.tabPage14.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCerFlow)).EndInit();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.m_gboCerDiagnose.ResumeLayout(false);
            this.m_gboCerDiagnose.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.m_gboCerUnease.ResumeLayout(false);
            this.m_gboCerUnease.PerformLayout();
            this.m_gboCerCooperate.ResumeLayout(false);
            this.m_gboCerCooperate.PerformLayout();
            this.m_gboCerTalking.ResumeLayout(false);
            this.m_gboCerTalking.PerformLayout();
            this.m_rgbCerDirection.ResumeLayout(false);
            this.m_rgbCerDirection.PerformLayout();
            this.m_gboCerMemory.ResumeLayout(false);
            this.m_gboCerMemory.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.m_gboCerRelieve.ResumeLayout(false);
            this.m_gboCerRelieve.PerformLayout();
            this.m_gboCerEat.ResumeLayout(false);
            this.m_gboCerEat.PerformLayout();
            this.m_gboCerWash.ResumeLayout(false);
            this.m_gboCerWash.PerformLayout();
            this.m_gboCerPullOn.ResumeLayout(false);
            this.m_gboCerPullOn.PerformLayout();
            this.m_gboCerMovement.ResumeLayout(false);
            this.m_gboCerMovement.PerformLayout();
            this.m_gboCerBaseInfo.ResumeLayout(false);
            this.m_gboCerBaseInfo.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage16.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCHDQuestion)).EndInit();
            this.tabPage17.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCHDFlow)).EndInit();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.m_gboCHDBaseInfo.ResumeLayout(false);
            this.m_gboCHDBaseInfo.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPage18.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvTumQuestion)).EndInit();
            this.tabPage19.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvTumFlow)).EndInit();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.m_gboTumBaseInfo.ResumeLayout(false);
            this.m_gboTumBaseInfo.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabControl5.ResumeLayout(false);
            this.tabPage20.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLunQuestion)).EndInit();
            this.tabPage21.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLunFlow)).EndInit();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.m_gboLunBaseInfo.ResumeLayout(false);
            this.m_gboLunBaseInfo.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
