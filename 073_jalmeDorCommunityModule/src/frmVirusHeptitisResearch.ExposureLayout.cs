using System;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 名称：病毒性肝炎流行病学调查表。
    /// </summary>
    public partial class frmVirusHeptitisResearch : frmMDI_Child_Base
    {
        #region （3）控件初始化

        /// <summary>
        /// 最初Designer自动生成的代码。
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.m_pnlRadioButtons6_6f.Controls.Add(this.cm_rdbAcupunctureUn);
            this.m_pnlRadioButtons6_6f.Controls.Add(this.bm_rdbAcupunctureNo);
            this.m_pnlRadioButtons6_6f.Controls.Add(this.am_rdbAcupunctureYes);
            this.m_pnlRadioButtons6_6f.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6f.Location = new global::System.Drawing.Point(162, 393);
            this.m_pnlRadioButtons6_6f.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6f.Name = "m_pnlRadioButtons6_6f";
            this.m_pnlRadioButtons6_6f.Size = new global::System.Drawing.Size(192, 39);
            this.m_pnlRadioButtons6_6f.TabIndex = 15;
            // 
            // cm_rdbAcupunctureUn
            // 
            this.cm_rdbAcupunctureUn.AutoSize = true;
            this.cm_rdbAcupunctureUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbAcupunctureUn.Location = new global::System.Drawing.Point(113, 7);
            this.cm_rdbAcupunctureUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbAcupunctureUn.Name = "cm_rdbAcupunctureUn";
            this.cm_rdbAcupunctureUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbAcupunctureUn.TabIndex = 2;
            this.cm_rdbAcupunctureUn.TabStop = true;
            this.cm_rdbAcupunctureUn.Text = "不清楚";
            this.cm_rdbAcupunctureUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbAcupunctureNo
            // 
            this.bm_rdbAcupunctureNo.AutoSize = true;
            this.bm_rdbAcupunctureNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbAcupunctureNo.Location = new global::System.Drawing.Point(64, 7);
            this.bm_rdbAcupunctureNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbAcupunctureNo.Name = "bm_rdbAcupunctureNo";
            this.bm_rdbAcupunctureNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbAcupunctureNo.TabIndex = 1;
            this.bm_rdbAcupunctureNo.TabStop = true;
            this.bm_rdbAcupunctureNo.Text = "无";
            this.bm_rdbAcupunctureNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbAcupunctureYes
            // 
            this.am_rdbAcupunctureYes.AutoSize = true;
            this.am_rdbAcupunctureYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbAcupunctureYes.Location = new global::System.Drawing.Point(21, 7);
            this.am_rdbAcupunctureYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbAcupunctureYes.Name = "am_rdbAcupunctureYes";
            this.am_rdbAcupunctureYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbAcupunctureYes.TabIndex = 0;
            this.am_rdbAcupunctureYes.TabStop = true;
            this.am_rdbAcupunctureYes.Text = "有";
            this.am_rdbAcupunctureYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_6d
            // 
            this.m_pnlRadioButtons6_6d.Controls.Add(this.cm_rdbTransfuseUn);
            this.m_pnlRadioButtons6_6d.Controls.Add(this.bm_rdbTransfuseNo);
            this.m_pnlRadioButtons6_6d.Controls.Add(this.am_rdbTransfuseYes);
            this.m_pnlRadioButtons6_6d.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6d.Location = new global::System.Drawing.Point(162, 353);
            this.m_pnlRadioButtons6_6d.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6d.Name = "m_pnlRadioButtons6_6d";
            this.m_pnlRadioButtons6_6d.Size = new global::System.Drawing.Size(205, 39);
            this.m_pnlRadioButtons6_6d.TabIndex = 13;
            // 
            // cm_rdbTransfuseUn
            // 
            this.cm_rdbTransfuseUn.AutoSize = true;
            this.cm_rdbTransfuseUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbTransfuseUn.Location = new global::System.Drawing.Point(114, 6);
            this.cm_rdbTransfuseUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbTransfuseUn.Name = "cm_rdbTransfuseUn";
            this.cm_rdbTransfuseUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbTransfuseUn.TabIndex = 2;
            this.cm_rdbTransfuseUn.TabStop = true;
            this.cm_rdbTransfuseUn.Text = "不清楚";
            this.cm_rdbTransfuseUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbTransfuseNo
            // 
            this.bm_rdbTransfuseNo.AutoSize = true;
            this.bm_rdbTransfuseNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbTransfuseNo.Location = new global::System.Drawing.Point(64, 6);
            this.bm_rdbTransfuseNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbTransfuseNo.Name = "bm_rdbTransfuseNo";
            this.bm_rdbTransfuseNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbTransfuseNo.TabIndex = 1;
            this.bm_rdbTransfuseNo.TabStop = true;
            this.bm_rdbTransfuseNo.Text = "无";
            this.bm_rdbTransfuseNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbTransfuseYes
            // 
            this.am_rdbTransfuseYes.AutoSize = true;
            this.am_rdbTransfuseYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbTransfuseYes.Location = new global::System.Drawing.Point(15, 6);
            this.am_rdbTransfuseYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbTransfuseYes.Name = "am_rdbTransfuseYes";
            this.am_rdbTransfuseYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbTransfuseYes.TabIndex = 0;
            this.am_rdbTransfuseYes.TabStop = true;
            this.am_rdbTransfuseYes.Text = "有";
            this.am_rdbTransfuseYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_6j
            // 
            this.m_pnlRadioButtons6_6j.Controls.Add(this.cm_rdbBathUsual);
            this.m_pnlRadioButtons6_6j.Controls.Add(this.bm_rdbBathSometime);
            this.m_pnlRadioButtons6_6j.Controls.Add(this.am_rdbBathNo);
            this.m_pnlRadioButtons6_6j.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6j.Location = new global::System.Drawing.Point(341, 514);
            this.m_pnlRadioButtons6_6j.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6j.Name = "m_pnlRadioButtons6_6j";
            this.m_pnlRadioButtons6_6j.Size = new global::System.Drawing.Size(246, 39);
            this.m_pnlRadioButtons6_6j.TabIndex = 19;
            // 
            // cm_rdbBathUsual
            // 
            this.cm_rdbBathUsual.AutoSize = true;
            this.cm_rdbBathUsual.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbBathUsual.Location = new global::System.Drawing.Point(154, 8);
            this.cm_rdbBathUsual.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbBathUsual.Name = "cm_rdbBathUsual";
            this.cm_rdbBathUsual.Size = new global::System.Drawing.Size(54, 24);
            this.cm_rdbBathUsual.TabIndex = 2;
            this.cm_rdbBathUsual.TabStop = true;
            this.cm_rdbBathUsual.Text = "经常";
            this.cm_rdbBathUsual.UseVisualStyleBackColor = true;
            // 
            // bm_rdbBathSometime
            // 
            this.bm_rdbBathSometime.AutoSize = true;
            this.bm_rdbBathSometime.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbBathSometime.Location = new global::System.Drawing.Point(80, 8);
            this.bm_rdbBathSometime.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbBathSometime.Name = "bm_rdbBathSometime";
            this.bm_rdbBathSometime.Size = new global::System.Drawing.Size(54, 24);
            this.bm_rdbBathSometime.TabIndex = 1;
            this.bm_rdbBathSometime.TabStop = true;
            this.bm_rdbBathSometime.Text = "偶尔";
            this.bm_rdbBathSometime.UseVisualStyleBackColor = true;
            // 
            // am_rdbBathNo
            // 
            this.am_rdbBathNo.AutoSize = true;
            this.am_rdbBathNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbBathNo.Location = new global::System.Drawing.Point(5, 8);
            this.am_rdbBathNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbBathNo.Name = "am_rdbBathNo";
            this.am_rdbBathNo.Size = new global::System.Drawing.Size(54, 24);
            this.am_rdbBathNo.TabIndex = 0;
            this.am_rdbBathNo.TabStop = true;
            this.am_rdbBathNo.Text = "从未";
            this.am_rdbBathNo.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_6i
            // 
            this.m_pnlRadioButtons6_6i.Controls.Add(this.cm_rdbHaircutUsual);
            this.m_pnlRadioButtons6_6i.Controls.Add(this.bm_rdbHaircutSometime);
            this.m_pnlRadioButtons6_6i.Controls.Add(this.am_rdbHaircutNo);
            this.m_pnlRadioButtons6_6i.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6i.Location = new global::System.Drawing.Point(341, 474);
            this.m_pnlRadioButtons6_6i.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6i.Name = "m_pnlRadioButtons6_6i";
            this.m_pnlRadioButtons6_6i.Size = new global::System.Drawing.Size(246, 39);
            this.m_pnlRadioButtons6_6i.TabIndex = 18;
            // 
            // cm_rdbHaircutUsual
            // 
            this.cm_rdbHaircutUsual.AutoSize = true;
            this.cm_rdbHaircutUsual.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbHaircutUsual.Location = new global::System.Drawing.Point(153, 8);
            this.cm_rdbHaircutUsual.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbHaircutUsual.Name = "cm_rdbHaircutUsual";
            this.cm_rdbHaircutUsual.Size = new global::System.Drawing.Size(54, 24);
            this.cm_rdbHaircutUsual.TabIndex = 2;
            this.cm_rdbHaircutUsual.TabStop = true;
            this.cm_rdbHaircutUsual.Text = "经常";
            this.cm_rdbHaircutUsual.UseVisualStyleBackColor = true;
            // 
            // bm_rdbHaircutSometime
            // 
            this.bm_rdbHaircutSometime.AutoSize = true;
            this.bm_rdbHaircutSometime.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbHaircutSometime.Location = new global::System.Drawing.Point(80, 8);
            this.bm_rdbHaircutSometime.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbHaircutSometime.Name = "bm_rdbHaircutSometime";
            this.bm_rdbHaircutSometime.Size = new global::System.Drawing.Size(54, 24);
            this.bm_rdbHaircutSometime.TabIndex = 1;
            this.bm_rdbHaircutSometime.TabStop = true;
            this.bm_rdbHaircutSometime.Text = "偶尔";
            this.bm_rdbHaircutSometime.UseVisualStyleBackColor = true;
            // 
            // am_rdbHaircutNo
            // 
            this.am_rdbHaircutNo.AutoSize = true;
            this.am_rdbHaircutNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbHaircutNo.Location = new global::System.Drawing.Point(5, 8);
            this.am_rdbHaircutNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbHaircutNo.Name = "am_rdbHaircutNo";
            this.am_rdbHaircutNo.Size = new global::System.Drawing.Size(54, 24);
            this.am_rdbHaircutNo.TabIndex = 0;
            this.am_rdbHaircutNo.TabStop = true;
            this.am_rdbHaircutNo.Text = "从未";
            this.am_rdbHaircutNo.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_6g
            // 
            this.m_pnlRadioButtons6_6g.Controls.Add(this.cm_rdbInjectorUn);
            this.m_pnlRadioButtons6_6g.Controls.Add(this.bm_rdbInjectorNo);
            this.m_pnlRadioButtons6_6g.Controls.Add(this.am_rdbInjectorYes);
            this.m_pnlRadioButtons6_6g.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6g.Location = new global::System.Drawing.Point(621, 393);
            this.m_pnlRadioButtons6_6g.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6g.Name = "m_pnlRadioButtons6_6g";
            this.m_pnlRadioButtons6_6g.Size = new global::System.Drawing.Size(192, 39);
            this.m_pnlRadioButtons6_6g.TabIndex = 16;
            // 
            // cm_rdbInjectorUn
            // 
            this.cm_rdbInjectorUn.AutoSize = true;
            this.cm_rdbInjectorUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbInjectorUn.Location = new global::System.Drawing.Point(112, 7);
            this.cm_rdbInjectorUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbInjectorUn.Name = "cm_rdbInjectorUn";
            this.cm_rdbInjectorUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbInjectorUn.TabIndex = 2;
            this.cm_rdbInjectorUn.TabStop = true;
            this.cm_rdbInjectorUn.Text = "不清楚";
            this.cm_rdbInjectorUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbInjectorNo
            // 
            this.bm_rdbInjectorNo.AutoSize = true;
            this.bm_rdbInjectorNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbInjectorNo.Location = new global::System.Drawing.Point(58, 7);
            this.bm_rdbInjectorNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbInjectorNo.Name = "bm_rdbInjectorNo";
            this.bm_rdbInjectorNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbInjectorNo.TabIndex = 1;
            this.bm_rdbInjectorNo.TabStop = true;
            this.bm_rdbInjectorNo.Text = "无";
            this.bm_rdbInjectorNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbInjectorYes
            // 
            this.am_rdbInjectorYes.AutoSize = true;
            this.am_rdbInjectorYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbInjectorYes.Location = new global::System.Drawing.Point(5, 7);
            this.am_rdbInjectorYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbInjectorYes.Name = "am_rdbInjectorYes";
            this.am_rdbInjectorYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbInjectorYes.TabIndex = 0;
            this.am_rdbInjectorYes.TabStop = true;
            this.am_rdbInjectorYes.Text = "有";
            this.am_rdbInjectorYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_6e
            // 
            this.m_pnlRadioButtons6_6e.Controls.Add(this.cm_rdbDonorUn);
            this.m_pnlRadioButtons6_6e.Controls.Add(this.bm_rdbDonorNo);
            this.m_pnlRadioButtons6_6e.Controls.Add(this.am_rdbDonorYes);
            this.m_pnlRadioButtons6_6e.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6e.Location = new global::System.Drawing.Point(510, 353);
            this.m_pnlRadioButtons6_6e.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6e.Name = "m_pnlRadioButtons6_6e";
            this.m_pnlRadioButtons6_6e.Size = new global::System.Drawing.Size(192, 39);
            this.m_pnlRadioButtons6_6e.TabIndex = 14;
            // 
            // cm_rdbDonorUn
            // 
            this.cm_rdbDonorUn.AutoSize = true;
            this.cm_rdbDonorUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbDonorUn.Location = new global::System.Drawing.Point(112, 6);
            this.cm_rdbDonorUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbDonorUn.Name = "cm_rdbDonorUn";
            this.cm_rdbDonorUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbDonorUn.TabIndex = 2;
            this.cm_rdbDonorUn.TabStop = true;
            this.cm_rdbDonorUn.Text = "不清楚";
            this.cm_rdbDonorUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbDonorNo
            // 
            this.bm_rdbDonorNo.AutoSize = true;
            this.bm_rdbDonorNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbDonorNo.Location = new global::System.Drawing.Point(64, 6);
            this.bm_rdbDonorNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbDonorNo.Name = "bm_rdbDonorNo";
            this.bm_rdbDonorNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbDonorNo.TabIndex = 1;
            this.bm_rdbDonorNo.TabStop = true;
            this.bm_rdbDonorNo.Text = "无";
            this.bm_rdbDonorNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbDonorYes
            // 
            this.am_rdbDonorYes.AutoSize = true;
            this.am_rdbDonorYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbDonorYes.Location = new global::System.Drawing.Point(5, 6);
            this.am_rdbDonorYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbDonorYes.Name = "am_rdbDonorYes";
            this.am_rdbDonorYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbDonorYes.TabIndex = 0;
            this.am_rdbDonorYes.TabStop = true;
            this.am_rdbDonorYes.Text = "有";
            this.am_rdbDonorYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_6c
            // 
            this.m_pnlRadioButtons6_6c.Controls.Add(this.cm_rdbEndoscopicUn);
            this.m_pnlRadioButtons6_6c.Controls.Add(this.bm_rdbEndoscopicNo);
            this.m_pnlRadioButtons6_6c.Controls.Add(this.am_rdbEndoscopicYes);
            this.m_pnlRadioButtons6_6c.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6c.Location = new global::System.Drawing.Point(461, 316);
            this.m_pnlRadioButtons6_6c.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6c.Name = "m_pnlRadioButtons6_6c";
            this.m_pnlRadioButtons6_6c.Size = new global::System.Drawing.Size(192, 39);
            this.m_pnlRadioButtons6_6c.TabIndex = 12;
            // 
            // cm_rdbEndoscopicUn
            // 
            this.cm_rdbEndoscopicUn.AutoSize = true;
            this.cm_rdbEndoscopicUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbEndoscopicUn.Location = new global::System.Drawing.Point(108, 6);
            this.cm_rdbEndoscopicUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbEndoscopicUn.Name = "cm_rdbEndoscopicUn";
            this.cm_rdbEndoscopicUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbEndoscopicUn.TabIndex = 2;
            this.cm_rdbEndoscopicUn.TabStop = true;
            this.cm_rdbEndoscopicUn.Text = "不清楚";
            this.cm_rdbEndoscopicUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbEndoscopicNo
            // 
            this.bm_rdbEndoscopicNo.AutoSize = true;
            this.bm_rdbEndoscopicNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbEndoscopicNo.Location = new global::System.Drawing.Point(57, 6);
            this.bm_rdbEndoscopicNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbEndoscopicNo.Name = "bm_rdbEndoscopicNo";
            this.bm_rdbEndoscopicNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbEndoscopicNo.TabIndex = 1;
            this.bm_rdbEndoscopicNo.TabStop = true;
            this.bm_rdbEndoscopicNo.Text = "无";
            this.bm_rdbEndoscopicNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbEndoscopicYes
            // 
            this.am_rdbEndoscopicYes.AutoSize = true;
            this.am_rdbEndoscopicYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbEndoscopicYes.Location = new global::System.Drawing.Point(7, 6);
            this.am_rdbEndoscopicYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbEndoscopicYes.Name = "am_rdbEndoscopicYes";
            this.am_rdbEndoscopicYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbEndoscopicYes.TabIndex = 0;
            this.am_rdbEndoscopicYes.TabStop = true;
            this.am_rdbEndoscopicYes.Text = "有";
            this.am_rdbEndoscopicYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_6b
            // 
            this.m_pnlRadioButtons6_6b.Controls.Add(this.cm_rdbMouthUn);
            this.m_pnlRadioButtons6_6b.Controls.Add(this.bm_rdbMouthNo);
            this.m_pnlRadioButtons6_6b.Controls.Add(this.am_rdbMouthYes);
            this.m_pnlRadioButtons6_6b.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6b.Location = new global::System.Drawing.Point(321, 277);
            this.m_pnlRadioButtons6_6b.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6b.Name = "m_pnlRadioButtons6_6b";
            this.m_pnlRadioButtons6_6b.Size = new global::System.Drawing.Size(235, 39);
            this.m_pnlRadioButtons6_6b.TabIndex = 11;
            // 
            // cm_rdbMouthUn
            // 
            this.cm_rdbMouthUn.AutoSize = true;
            this.cm_rdbMouthUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbMouthUn.Location = new global::System.Drawing.Point(137, 6);
            this.cm_rdbMouthUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbMouthUn.Name = "cm_rdbMouthUn";
            this.cm_rdbMouthUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbMouthUn.TabIndex = 2;
            this.cm_rdbMouthUn.TabStop = true;
            this.cm_rdbMouthUn.Text = "不清楚";
            this.cm_rdbMouthUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbMouthNo
            // 
            this.bm_rdbMouthNo.AutoSize = true;
            this.bm_rdbMouthNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbMouthNo.Location = new global::System.Drawing.Point(79, 6);
            this.bm_rdbMouthNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbMouthNo.Name = "bm_rdbMouthNo";
            this.bm_rdbMouthNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbMouthNo.TabIndex = 1;
            this.bm_rdbMouthNo.TabStop = true;
            this.bm_rdbMouthNo.Text = "无";
            this.bm_rdbMouthNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbMouthYes
            // 
            this.am_rdbMouthYes.AutoSize = true;
            this.am_rdbMouthYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbMouthYes.Location = new global::System.Drawing.Point(19, 6);
            this.am_rdbMouthYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbMouthYes.Name = "am_rdbMouthYes";
            this.am_rdbMouthYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbMouthYes.TabIndex = 0;
            this.am_rdbMouthYes.TabStop = true;
            this.am_rdbMouthYes.Text = "有";
            this.am_rdbMouthYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_6a
            // 
            this.m_pnlRadioButtons6_6a.Controls.Add(this.cm_rdbSurgeryUn);
            this.m_pnlRadioButtons6_6a.Controls.Add(this.bm_rdbSurgeryNo);
            this.m_pnlRadioButtons6_6a.Controls.Add(this.am_rdbSurgeryYes);
            this.m_pnlRadioButtons6_6a.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_6a.Location = new global::System.Drawing.Point(183, 239);
            this.m_pnlRadioButtons6_6a.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_6a.Name = "m_pnlRadioButtons6_6a";
            this.m_pnlRadioButtons6_6a.Size = new global::System.Drawing.Size(192, 39);
            this.m_pnlRadioButtons6_6a.TabIndex = 10;
            // 
            // cm_rdbSurgeryUn
            // 
            this.cm_rdbSurgeryUn.AutoSize = true;
            this.cm_rdbSurgeryUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbSurgeryUn.Location = new global::System.Drawing.Point(93, 7);
            this.cm_rdbSurgeryUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbSurgeryUn.Name = "cm_rdbSurgeryUn";
            this.cm_rdbSurgeryUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbSurgeryUn.TabIndex = 2;
            this.cm_rdbSurgeryUn.TabStop = true;
            this.cm_rdbSurgeryUn.Text = "不清楚";
            this.cm_rdbSurgeryUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbSurgeryNo
            // 
            this.bm_rdbSurgeryNo.AutoSize = true;
            this.bm_rdbSurgeryNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbSurgeryNo.Location = new global::System.Drawing.Point(47, 7);
            this.bm_rdbSurgeryNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbSurgeryNo.Name = "bm_rdbSurgeryNo";
            this.bm_rdbSurgeryNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbSurgeryNo.TabIndex = 1;
            this.bm_rdbSurgeryNo.TabStop = true;
            this.bm_rdbSurgeryNo.Text = "无";
            this.bm_rdbSurgeryNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbSurgeryYes
            // 
            this.am_rdbSurgeryYes.AutoSize = true;
            this.am_rdbSurgeryYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbSurgeryYes.Location = new global::System.Drawing.Point(2, 7);
            this.am_rdbSurgeryYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbSurgeryYes.Name = "am_rdbSurgeryYes";
            this.am_rdbSurgeryYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbSurgeryYes.TabIndex = 0;
            this.am_rdbSurgeryYes.TabStop = true;
            this.am_rdbSurgeryYes.Text = "有";
            this.am_rdbSurgeryYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_5
            // 
            this.m_pnlRadioButtons6_5.Controls.Add(this.cm_rdbFellowUn);
            this.m_pnlRadioButtons6_5.Controls.Add(this.bm_rdbFellowNo);
            this.m_pnlRadioButtons6_5.Controls.Add(this.am_rdbFellowYes);
            this.m_pnlRadioButtons6_5.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_5.Location = new global::System.Drawing.Point(437, 185);
            this.m_pnlRadioButtons6_5.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_5.Name = "m_pnlRadioButtons6_5";
            this.m_pnlRadioButtons6_5.Size = new global::System.Drawing.Size(213, 39);
            this.m_pnlRadioButtons6_5.TabIndex = 9;
            // 
            // cm_rdbFellowUn
            // 
            this.cm_rdbFellowUn.AutoSize = true;
            this.cm_rdbFellowUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbFellowUn.Location = new global::System.Drawing.Point(134, 8);
            this.cm_rdbFellowUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbFellowUn.Name = "cm_rdbFellowUn";
            this.cm_rdbFellowUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbFellowUn.TabIndex = 2;
            this.cm_rdbFellowUn.TabStop = true;
            this.cm_rdbFellowUn.Text = "不知道";
            this.cm_rdbFellowUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbFellowNo
            // 
            this.bm_rdbFellowNo.AutoSize = true;
            this.bm_rdbFellowNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbFellowNo.Location = new global::System.Drawing.Point(75, 8);
            this.bm_rdbFellowNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbFellowNo.Name = "bm_rdbFellowNo";
            this.bm_rdbFellowNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbFellowNo.TabIndex = 1;
            this.bm_rdbFellowNo.TabStop = true;
            this.bm_rdbFellowNo.Text = "无";
            this.bm_rdbFellowNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbFellowYes
            // 
            this.am_rdbFellowYes.AutoSize = true;
            this.am_rdbFellowYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbFellowYes.Location = new global::System.Drawing.Point(24, 8);
            this.am_rdbFellowYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbFellowYes.Name = "am_rdbFellowYes";
            this.am_rdbFellowYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbFellowYes.TabIndex = 0;
            this.am_rdbFellowYes.TabStop = true;
            this.am_rdbFellowYes.Text = "有";
            this.am_rdbFellowYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons6_1
            // 
            this.m_pnlRadioButtons6_1.Controls.Add(this.cm_rdbHasLiverishUn);
            this.m_pnlRadioButtons6_1.Controls.Add(this.bm_rdbHasLiverishNo);
            this.m_pnlRadioButtons6_1.Controls.Add(this.am_rdbHasLiverishYes);
            this.m_pnlRadioButtons6_1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons6_1.Location = new global::System.Drawing.Point(480, 17);
            this.m_pnlRadioButtons6_1.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons6_1.Name = "m_pnlRadioButtons6_1";
            this.m_pnlRadioButtons6_1.Size = new global::System.Drawing.Size(192, 39);
            this.m_pnlRadioButtons6_1.TabIndex = 0;
            // 
            // cm_rdbHasLiverishUn
            // 
            this.cm_rdbHasLiverishUn.AutoSize = true;
            this.cm_rdbHasLiverishUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbHasLiverishUn.Location = new global::System.Drawing.Point(112, 6);
            this.cm_rdbHasLiverishUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbHasLiverishUn.Name = "cm_rdbHasLiverishUn";
            this.cm_rdbHasLiverishUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbHasLiverishUn.TabIndex = 2;
            this.cm_rdbHasLiverishUn.TabStop = true;
            this.cm_rdbHasLiverishUn.Text = "不知道";
            this.cm_rdbHasLiverishUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbHasLiverishNo
            // 
            this.bm_rdbHasLiverishNo.AutoSize = true;
            this.bm_rdbHasLiverishNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbHasLiverishNo.Location = new global::System.Drawing.Point(58, 6);
            this.bm_rdbHasLiverishNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbHasLiverishNo.Name = "bm_rdbHasLiverishNo";
            this.bm_rdbHasLiverishNo.Size = new global::System.Drawing.Size(40, 24);
            this.bm_rdbHasLiverishNo.TabIndex = 1;
            this.bm_rdbHasLiverishNo.TabStop = true;
            this.bm_rdbHasLiverishNo.Text = "无";
            this.bm_rdbHasLiverishNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbHasLiverishYes
            // 
            this.am_rdbHasLiverishYes.AutoSize = true;
            this.am_rdbHasLiverishYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbHasLiverishYes.Location = new global::System.Drawing.Point(5, 6);
            this.am_rdbHasLiverishYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbHasLiverishYes.Name = "am_rdbHasLiverishYes";
            this.am_rdbHasLiverishYes.Size = new global::System.Drawing.Size(40, 24);
            this.am_rdbHasLiverishYes.TabIndex = 0;
            this.am_rdbHasLiverishYes.TabStop = true;
            this.am_rdbHasLiverishYes.Text = "有";
            this.am_rdbHasLiverishYes.UseVisualStyleBackColor = true;
            this.am_rdbHasLiverishYes.CheckedChanged += new global::System.EventHandler(this.am_rdbHasLiverishYes_CheckedChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label60.Location = new global::System.Drawing.Point(535, 112);
            this.label60.Name = "label60";
            this.label60.Size = new global::System.Drawing.Size(73, 20);
            this.label60.TabIndex = 7;
            this.label60.Text = "2.6、其他:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label57.Location = new global::System.Drawing.Point(535, 79);
            this.label57.Name = "label57";
            this.label57.Size = new global::System.Drawing.Size(73, 20);
            this.label57.TabIndex = 7;
            this.label57.Text = "2.3、配偶:";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label56.Location = new global::System.Drawing.Point(288, 79);
            this.label56.Name = "label56";
            this.label56.Size = new global::System.Drawing.Size(73, 20);
            this.label56.TabIndex = 7;
            this.label56.Text = "2.2、父亲:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label59.Location = new global::System.Drawing.Point(256, 116);
            this.label59.Name = "label59";
            this.label59.Size = new global::System.Drawing.Size(101, 20);
            this.label59.TabIndex = 7;
            this.label59.Text = "2.5、兄弟姐妹:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label69.Location = new global::System.Drawing.Point(374, 361);
            this.label69.Name = "label69";
            this.label69.Size = new global::System.Drawing.Size(115, 20);
            this.label69.TabIndex = 7;
            this.label69.Text = "6.5、有偿献血史:";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label71.Location = new global::System.Drawing.Point(374, 402);
            this.label71.Name = "label71";
            this.label71.Size = new global::System.Drawing.Size(213, 20);
            this.label71.TabIndex = 7;
            this.label71.Text = "6.7、有无与其他人共用注射器史:";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label74.Location = new global::System.Drawing.Point(40, 524);
            this.label74.Name = "label74";
            this.label74.Size = new global::System.Drawing.Size(274, 20);
            this.label74.TabIndex = 7;
            this.label74.Text = "6.10、您经常去洗浴场所或足浴店修脚吗？";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label73.Location = new global::System.Drawing.Point(40, 483);
            this.label73.Name = "label73";
            this.label73.Size = new global::System.Drawing.Size(252, 20);
            this.label73.TabIndex = 7;
            this.label73.Text = "6.9、您经常去理发店修面或刮胡须吗？";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label72.Location = new global::System.Drawing.Point(40, 444);
            this.label72.Name = "label72";
            this.label72.Size = new global::System.Drawing.Size(266, 20);
            this.label72.TabIndex = 7;
            this.label72.Text = "6.8、您曾去过美容院做过创伤性治疗吗？";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label70.Location = new global::System.Drawing.Point(40, 402);
            this.label70.Name = "label70";
            this.label70.Size = new global::System.Drawing.Size(101, 20);
            this.label70.TabIndex = 7;
            this.label70.Text = "6.6、针灸治疗:";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label68.Location = new global::System.Drawing.Point(40, 361);
            this.label68.Name = "label68";
            this.label68.Size = new global::System.Drawing.Size(87, 20);
            this.label68.TabIndex = 7;
            this.label68.Text = "6.4、输血史:";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label67.Location = new global::System.Drawing.Point(40, 325);
            this.label67.Name = "label67";
            this.label67.Size = new global::System.Drawing.Size(363, 20);
            this.label67.TabIndex = 7;
            this.label67.Text = "6.3、内窥镜(胃镜、肠镜、支纤镜、腹腔镜等)医学诊疗室:";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label66.Location = new global::System.Drawing.Point(40, 285);
            this.label66.Name = "label66";
            this.label66.Size = new global::System.Drawing.Size(241, 20);
            this.label66.TabIndex = 7;
            this.label66.Text = "6.2、有无拔牙、补牙、洗牙等口腔史:";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label65.Location = new global::System.Drawing.Point(40, 247);
            this.label65.Name = "label65";
            this.label65.Size = new global::System.Drawing.Size(115, 20);
            this.label65.TabIndex = 7;
            this.label65.Text = "6.1、手术治疗史:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label58.Location = new global::System.Drawing.Point(40, 116);
            this.label58.Name = "label58";
            this.label58.Size = new global::System.Drawing.Size(73, 20);
            this.label58.TabIndex = 7;
            this.label58.Text = "2.4、子女:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label55.Location = new global::System.Drawing.Point(40, 79);
            this.label55.Name = "label55";
            this.label55.Size = new global::System.Drawing.Size(73, 20);
            this.label55.TabIndex = 7;
            this.label55.Text = "2.1、母亲:";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label76.Location = new global::System.Drawing.Point(480, 555);
            this.label76.Name = "label76";
            this.label76.Size = new global::System.Drawing.Size(74, 20);
            this.label76.TabIndex = 7;
            this.label76.Text = "*调查时间:";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label78.Location = new global::System.Drawing.Point(492, 586);
            this.label78.Name = "label78";
            this.label78.Size = new global::System.Drawing.Size(62, 20);
            this.label78.TabIndex = 7;
            this.label78.Text = "审 核 者:";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label77.Location = new global::System.Drawing.Point(31, 587);
            this.label77.Name = "label77";
            this.label77.Size = new global::System.Drawing.Size(68, 20);
            this.label77.TabIndex = 7;
            this.label77.Text = "*调 查 者:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label75.Location = new global::System.Drawing.Point(31, 556);
            this.label75.Name = "label75";
            this.label75.Size = new global::System.Drawing.Size(68, 20);
            this.label75.TabIndex = 7;
            this.label75.Text = "调查单位:";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label64.Location = new global::System.Drawing.Point(19, 220);
            this.label64.Name = "label64";
            this.label64.Size = new global::System.Drawing.Size(132, 20);
            this.label64.TabIndex = 7;
            this.label64.Text = "6、您有无下列行为:";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label63.Location = new global::System.Drawing.Point(19, 195);
            this.label63.Name = "label63";
            this.label63.Size = new global::System.Drawing.Size(367, 20);
            this.label63.TabIndex = 7;
            this.label63.Text = "5、同室的同学或同事中有乙肝病人或表面抗原阳性者吗？";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label62.Location = new global::System.Drawing.Point(413, 157);
            this.label62.Name = "label62";
            this.label62.Size = new global::System.Drawing.Size(199, 20);
            this.label62.TabIndex = 7;
            this.label62.Text = "4、您是否与家人共用剃须刀？";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label61.Location = new global::System.Drawing.Point(19, 157);
            this.label61.Name = "label61";
            this.label61.Size = new global::System.Drawing.Size(185, 20);
            this.label61.TabIndex = 7;
            this.label61.Text = "3、您是否与家人共用牙刷？";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label54.Location = new global::System.Drawing.Point(19, 49);
            this.label54.Name = "label54";
            this.label54.Size = new global::System.Drawing.Size(367, 20);
            this.label54.TabIndex = 7;
            this.label54.Text = "2、如果家庭成员中有乙肝病人或表面抗原阳性者，是谁？";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label53.Location = new global::System.Drawing.Point(19, 26);
            this.label53.Name = "label53";
            this.label53.Size = new global::System.Drawing.Size(405, 20);
            this.label53.TabIndex = 7;
            this.label53.Text = "1、你的家庭成员中(住在一起)有乙肝病人或表面抗原阳性者吗？";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = global::System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Location = new global::System.Drawing.Point(4, 26);
            this.tabPage4.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new global::System.Drawing.Size(837, 628);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "第四页";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = global::System.Drawing.Color.White;
            this.groupBox7.Controls.Add(this.m_txtListLastType);
            this.groupBox7.Controls.Add(this.m_pnlRadioButtons7_4c);
            this.groupBox7.Controls.Add(this.m_pnlRadioButtons7_4b);
            this.groupBox7.Controls.Add(this.m_pnlRadioButtons7_4a);
            this.groupBox7.Controls.Add(this.m_dtpJerqueDat);
            this.groupBox7.Controls.Add(this.m_dtpDeliverDat);
            this.groupBox7.Controls.Add(this.m_dtpSamplingDat);
            this.groupBox7.Controls.Add(this.label85);
            this.groupBox7.Controls.Add(this.label84);
            this.groupBox7.Controls.Add(this.label83);
            this.groupBox7.Controls.Add(this.label86);
            this.groupBox7.Controls.Add(this.label82);
            this.groupBox7.Controls.Add(this.label81);
            this.groupBox7.Controls.Add(this.label80);
            this.groupBox7.Controls.Add(this.label79);
            this.groupBox7.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.ForeColor = global::System.Drawing.SystemColors.Desktop;
            this.groupBox7.Location = new global::System.Drawing.Point(0, 0);
            this.groupBox7.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox7.Size = new global::System.Drawing.Size(837, 628);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "七、以下部分待实验室检测完成后由市级疾控中心填写";
            // 
            // m_txtListLastType
            // 
            this.m_txtListLastType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FirstWord;
            this.m_txtListLastType.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_txtListLastType.Location = new global::System.Drawing.Point(165, 396);
            this.m_txtListLastType.m_blnFocuseShow = true;
            this.m_txtListLastType.m_blnIsReGetData = false;
            this.m_txtListLastType.m_blnPagination = false;
            this.m_txtListLastType.m_BlnSendTabSelectOK = true;
            this.m_txtListLastType.m_dtbDataSourse = null;
            this.m_txtListLastType.m_intDelayTime = 300;
            this.m_txtListLastType.m_intPageRows = 10;
            this.m_txtListLastType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListLastType.m_listViewSize = new global::System.Drawing.Point(200, 100);
            this.m_txtListLastType.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtListLastType.m_strSaveField = "dictseqid_chr";
            this.m_txtListLastType.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListLastType.m_strSQL = null;
            this.m_txtListLastType.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListLastType.MaxLength = 15;
            this.m_txtListLastType.Name = "m_txtListLastType";
            this.m_txtListLastType.Size = new global::System.Drawing.Size(220, 26);
            this.m_txtListLastType.TabIndex = 6;
            this.m_txtListLastType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListLastType_GetListDataSource);
            // 
            // m_pnlRadioButtons7_4c
            // 
            this.m_pnlRadioButtons7_4c.Controls.Add(this.cm_rdbCityHAVIgMUn);
            this.m_pnlRadioButtons7_4c.Controls.Add(this.bm_rdbCityHAVIgMNo);
            this.m_pnlRadioButtons7_4c.Controls.Add(this.am_rdbCityHAVIgMYes);
            this.m_pnlRadioButtons7_4c.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons7_4c.Location = new global::System.Drawing.Point(165, 337);
            this.m_pnlRadioButtons7_4c.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons7_4c.Name = "m_pnlRadioButtons7_4c";
            this.m_pnlRadioButtons7_4c.Size = new global::System.Drawing.Size(230, 39);
            this.m_pnlRadioButtons7_4c.TabIndex = 5;
            // 
            // cm_rdbCityHAVIgMUn
            // 
            this.cm_rdbCityHAVIgMUn.AutoSize = true;
            this.cm_rdbCityHAVIgMUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbCityHAVIgMUn.Location = new global::System.Drawing.Point(144, 8);
            this.cm_rdbCityHAVIgMUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbCityHAVIgMUn.Name = "cm_rdbCityHAVIgMUn";
            this.cm_rdbCityHAVIgMUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbCityHAVIgMUn.TabIndex = 2;
            this.cm_rdbCityHAVIgMUn.TabStop = true;
            this.cm_rdbCityHAVIgMUn.Text = "未检测";
            this.cm_rdbCityHAVIgMUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbCityHAVIgMNo
            // 
            this.bm_rdbCityHAVIgMNo.AutoSize = true;
            this.bm_rdbCityHAVIgMNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbCityHAVIgMNo.Location = new global::System.Drawing.Point(79, 8);
            this.bm_rdbCityHAVIgMNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbCityHAVIgMNo.Name = "bm_rdbCityHAVIgMNo";
            this.bm_rdbCityHAVIgMNo.Size = new global::System.Drawing.Size(54, 24);
            this.bm_rdbCityHAVIgMNo.TabIndex = 1;
            this.bm_rdbCityHAVIgMNo.TabStop = true;
            this.bm_rdbCityHAVIgMNo.Text = "阴性";
            this.bm_rdbCityHAVIgMNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbCityHAVIgMYes
            // 
            this.am_rdbCityHAVIgMYes.AutoSize = true;
            this.am_rdbCityHAVIgMYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbCityHAVIgMYes.Location = new global::System.Drawing.Point(5, 8);
            this.am_rdbCityHAVIgMYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbCityHAVIgMYes.Name = "am_rdbCityHAVIgMYes";
            this.am_rdbCityHAVIgMYes.Size = new global::System.Drawing.Size(54, 24);
            this.am_rdbCityHAVIgMYes.TabIndex = 0;
            this.am_rdbCityHAVIgMYes.TabStop = true;
            this.am_rdbCityHAVIgMYes.Text = "阳性";
            this.am_rdbCityHAVIgMYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons7_4b
            // 
            this.m_pnlRadioButtons7_4b.Controls.Add(this.cm_rdbCityHBcIgMUn);
            this.m_pnlRadioButtons7_4b.Controls.Add(this.bm_rdbCityHBcIgMNo);
            this.m_pnlRadioButtons7_4b.Controls.Add(this.am_rdbCityHBcIgMYes);
            this.m_pnlRadioButtons7_4b.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons7_4b.Location = new global::System.Drawing.Point(165, 284);
            this.m_pnlRadioButtons7_4b.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons7_4b.Name = "m_pnlRadioButtons7_4b";
            this.m_pnlRadioButtons7_4b.Size = new global::System.Drawing.Size(230, 39);
            this.m_pnlRadioButtons7_4b.TabIndex = 4;
            // 
            // cm_rdbCityHBcIgMUn
            // 
            this.cm_rdbCityHBcIgMUn.AutoSize = true;
            this.cm_rdbCityHBcIgMUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbCityHBcIgMUn.Location = new global::System.Drawing.Point(144, 8);
            this.cm_rdbCityHBcIgMUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbCityHBcIgMUn.Name = "cm_rdbCityHBcIgMUn";
            this.cm_rdbCityHBcIgMUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbCityHBcIgMUn.TabIndex = 2;
            this.cm_rdbCityHBcIgMUn.TabStop = true;
            this.cm_rdbCityHBcIgMUn.Text = "未检测";
            this.cm_rdbCityHBcIgMUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbCityHBcIgMNo
            // 
            this.bm_rdbCityHBcIgMNo.AutoSize = true;
            this.bm_rdbCityHBcIgMNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbCityHBcIgMNo.Location = new global::System.Drawing.Point(79, 8);
            this.bm_rdbCityHBcIgMNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbCityHBcIgMNo.Name = "bm_rdbCityHBcIgMNo";
            this.bm_rdbCityHBcIgMNo.Size = new global::System.Drawing.Size(54, 24);
            this.bm_rdbCityHBcIgMNo.TabIndex = 1;
            this.bm_rdbCityHBcIgMNo.TabStop = true;
            this.bm_rdbCityHBcIgMNo.Text = "阴性";
            this.bm_rdbCityHBcIgMNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbCityHBcIgMYes
            // 
            this.am_rdbCityHBcIgMYes.AutoSize = true;
            this.am_rdbCityHBcIgMYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbCityHBcIgMYes.Location = new global::System.Drawing.Point(5, 8);
            this.am_rdbCityHBcIgMYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbCityHBcIgMYes.Name = "am_rdbCityHBcIgMYes";
            this.am_rdbCityHBcIgMYes.Size = new global::System.Drawing.Size(54, 24);
            this.am_rdbCityHBcIgMYes.TabIndex = 0;
            this.am_rdbCityHBcIgMYes.TabStop = true;
            this.am_rdbCityHBcIgMYes.Text = "阳性";
            this.am_rdbCityHBcIgMYes.UseVisualStyleBackColor = true;
            // 
            // m_pnlRadioButtons7_4a
            // 
            this.m_pnlRadioButtons7_4a.Controls.Add(this.cm_rdbCityHBsAgUn);
            this.m_pnlRadioButtons7_4a.Controls.Add(this.bm_rdbCityHBsAgNo);
            this.m_pnlRadioButtons7_4a.Controls.Add(this.am_rdbCityHBsAgYes);
            this.m_pnlRadioButtons7_4a.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_pnlRadioButtons7_4a.Location = new global::System.Drawing.Point(165, 231);
            this.m_pnlRadioButtons7_4a.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlRadioButtons7_4a.Name = "m_pnlRadioButtons7_4a";
            this.m_pnlRadioButtons7_4a.Size = new global::System.Drawing.Size(230, 39);
            this.m_pnlRadioButtons7_4a.TabIndex = 3;
            // 
            // cm_rdbCityHBsAgUn
            // 
            this.cm_rdbCityHBsAgUn.AutoSize = true;
            this.cm_rdbCityHBsAgUn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.cm_rdbCityHBsAgUn.Location = new global::System.Drawing.Point(144, 8);
            this.cm_rdbCityHBsAgUn.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cm_rdbCityHBsAgUn.Name = "cm_rdbCityHBsAgUn";
            this.cm_rdbCityHBsAgUn.Size = new global::System.Drawing.Size(68, 24);
            this.cm_rdbCityHBsAgUn.TabIndex = 2;
            this.cm_rdbCityHBsAgUn.TabStop = true;
            this.cm_rdbCityHBsAgUn.Text = "未检测";
            this.cm_rdbCityHBsAgUn.UseVisualStyleBackColor = true;
            // 
            // bm_rdbCityHBsAgNo
            // 
            this.bm_rdbCityHBsAgNo.AutoSize = true;
            this.bm_rdbCityHBsAgNo.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.bm_rdbCityHBsAgNo.Location = new global::System.Drawing.Point(79, 8);
            this.bm_rdbCityHBsAgNo.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bm_rdbCityHBsAgNo.Name = "bm_rdbCityHBsAgNo";
            this.bm_rdbCityHBsAgNo.Size = new global::System.Drawing.Size(54, 24);
            this.bm_rdbCityHBsAgNo.TabIndex = 1;
            this.bm_rdbCityHBsAgNo.TabStop = true;
            this.bm_rdbCityHBsAgNo.Text = "阴性";
            this.bm_rdbCityHBsAgNo.UseVisualStyleBackColor = true;
            // 
            // am_rdbCityHBsAgYes
            // 
            this.am_rdbCityHBsAgYes.AutoSize = true;
            this.am_rdbCityHBsAgYes.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.am_rdbCityHBsAgYes.Location = new global::System.Drawing.Point(5, 8);
            this.am_rdbCityHBsAgYes.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.am_rdbCityHBsAgYes.Name = "am_rdbCityHBsAgYes";
            this.am_rdbCityHBsAgYes.Size = new global::System.Drawing.Size(54, 24);
            this.am_rdbCityHBsAgYes.TabIndex = 0;
            this.am_rdbCityHBsAgYes.TabStop = true;
            this.am_rdbCityHBsAgYes.Text = "阳性";
            this.am_rdbCityHBsAgYes.UseVisualStyleBackColor = true;
            // 
            // m_dtpJerqueDat
            // 
            this.m_dtpJerqueDat.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpJerqueDat.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.m_dtpJerqueDat.InsertKeyMode = global::System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpJerqueDat.Location = new global::System.Drawing.Point(127, 139);
            this.m_dtpJerqueDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Default;
            this.m_dtpJerqueDat.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpJerqueDat.Mask = "0000年90月90日";
            this.m_dtpJerqueDat.Name = "m_dtpJerqueDat";
            this.m_dtpJerqueDat.Size = new global::System.Drawing.Size(194, 26);
            this.m_dtpJerqueDat.TabIndex = 2;
            this.m_dtpJerqueDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpDeliverDat
            // 
            this.m_dtpDeliverDat.Font = new global::System.Drawing.Font("微软雅黑", 10.5F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDeliverDat.ForeColor = global::System.Drawing.SystemColors.ControlText;
        }

        #endregion

    }
}
