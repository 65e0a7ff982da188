/*
 * Lays out the patient-data tab and its anaesthesia group box, setting positions, fonts and
 * resource images, and wires buttons' click and hover events to the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;


using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Control.Common;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.ValueObject;



namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// frmAnaesthesiaRecord 的摘要说明。
    /// </summary>
    public partial class frmAnaesthesiaRecord : jalmeDor.Ana.Base.Gui.frmAneViewBase
    {
        #region Windows Forms Designer generated code
        /// <summary>
        /// Every control it touches must already be instantiated, or the first property assignment
        /// throws a NullReferenceException.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaesthesiaRecord));
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.m_lblFlowNo);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(978, 674);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "患者资料";
            this.m_tipMessage.SetToolTip(this.tabPage2, "患者基本资料");
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.groupBox3.Controls.Add(this.dtpPCAEnd);
            this.groupBox3.Controls.Add(this.dtpPCAStart);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.textBox2);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.panel8);
            this.groupBox3.Controls.Add(this.m_cmdScrubNurse);
            this.groupBox3.Controls.Add(this.m_cmdCirculatingNurse);
            this.groupBox3.Controls.Add(this.m_cmdAnator);
            this.groupBox3.Controls.Add(this.ctlImageButton13);
            this.groupBox3.Controls.Add(this.ctlImageButton12);
            this.groupBox3.Controls.Add(this.ctlImageButton11);
            this.groupBox3.Controls.Add(this.ctlImageButton10);
            this.groupBox3.Controls.Add(this.ctlImageButton9);
            this.groupBox3.Controls.Add(this.ctlImageButton8);
            this.groupBox3.Controls.Add(this.ctlImageButton7);
            this.groupBox3.Controls.Add(this.m_lsvScrubNurse);
            this.groupBox3.Controls.Add(this.m_lsvCirculatingNurse);
            this.groupBox3.Controls.Add(this.m_cboPOSEasePain);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.m_txtInducementDrug);
            this.groupBox3.Controls.Add(this.m_cmdInducementDrug);
            this.groupBox3.Controls.Add(this.m_txtASALevel);
            this.groupBox3.Controls.Add(this.m_lblSeqNumber);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.m_txtKeepDrug);
            this.groupBox3.Controls.Add(this.m_txtAnaEffect);
            this.groupBox3.Controls.Add(this.m_txtAnaInducement);
            this.groupBox3.Controls.Add(this.m_txtAnaPlane);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.m_txtAnaNumber);
            this.groupBox3.Controls.Add(this.m_txtPreAnaDrug);
            this.groupBox3.Controls.Add(this.m_txtAnaMode);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.groupBox3.Location = new System.Drawing.Point(0, 292);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(978, 327);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "麻醉方法及评估";
            // 
            // dtpPCAEnd
            // 
            this.dtpPCAEnd.CustomFormat = " ";
            this.dtpPCAEnd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpPCAEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPCAEnd.FormatString = "yyyy-MM-dd HH:mm";
            this.dtpPCAEnd.Location = new System.Drawing.Point(397, 54);
            this.dtpPCAEnd.Name = "dtpPCAEnd";
            this.dtpPCAEnd.OriginalFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPCAEnd.Size = new System.Drawing.Size(127, 23);
            this.dtpPCAEnd.TabIndex = 9;
            this.dtpPCAEnd.Value = null;
            // 
            // dtpPCAStart
            // 
            this.dtpPCAStart.CustomFormat = " ";
            this.dtpPCAStart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpPCAStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPCAStart.FormatString = "yyyy-MM-dd HH:mm";
            this.dtpPCAStart.Location = new System.Drawing.Point(211, 54);
            this.dtpPCAStart.Name = "dtpPCAStart";
            this.dtpPCAStart.OriginalFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPCAStart.Size = new System.Drawing.Size(127, 23);
            this.dtpPCAStart.TabIndex = 7;
            this.dtpPCAStart.Value = null;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.Location = new System.Drawing.Point(337, 57);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(58, 17);
            this.label42.TabIndex = 8;
            this.label42.Text = "PCA终止:";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.Location = new System.Drawing.Point(148, 57);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(58, 17);
            this.label41.TabIndex = 6;
            this.label41.Text = "PCA开始:";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(717, 251);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(37, 20);
            this.label38.TabIndex = 22;
            this.label38.Text = "分钟";
            this.label38.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(665, 249);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(50, 26);
            this.textBox2.TabIndex = 21;
            this.textBox2.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(624, 251);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(37, 20);
            this.label37.TabIndex = 20;
            this.label37.Text = "小时";
            this.label37.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(573, 248);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(48, 26);
            this.textBox1.TabIndex = 19;
            this.textBox1.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(498, 251);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(79, 20);
            this.label36.TabIndex = 18;
            this.label36.Text = "手术用时：";
            this.label36.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel8.Controls.Add(this.ctlImageButton6);
            this.panel8.Controls.Add(this.m_lsvAnaesthetist);
            this.panel8.Location = new System.Drawing.Point(86, 244);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(883, 33);
            this.panel8.TabIndex = 17;
            // 
            // ctlImageButton6
            // 
            this.ctlImageButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlImageButton6.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton6.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton6.DownImage")));
            this.ctlImageButton6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlImageButton6.ForeColor = System.Drawing.Color.White;
            this.ctlImageButton6.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton6.HoverImage")));
            this.ctlImageButton6.Location = new System.Drawing.Point(784, 4);
            this.ctlImageButton6.Name = "ctlImageButton6";
            this.ctlImageButton6.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton6.NormalImage")));
            this.ctlImageButton6.Size = new System.Drawing.Size(95, 25);
            this.ctlImageButton6.TabIndex = 29342;
            this.ctlImageButton6.TabStop = false;
            this.ctlImageButton6.Text = "交班";
            this.ctlImageButton6.ToolTipText = null;
            this.ctlImageButton6.Click += new System.EventHandler(this.m_cmdTurn_Click);
            // 
            // m_lsvAnaesthetist
            // 
            this.m_lsvAnaesthetist.AccessibleDescription = "麻醉医师";
            this.m_lsvAnaesthetist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_lsvAnaesthetist.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvAnaesthetist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvAnaesthetist.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvAnaesthetist.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvAnaesthetist.FullRowSelect = true;
            this.m_lsvAnaesthetist.GridLines = true;
            this.m_lsvAnaesthetist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvAnaesthetist.HideSelection = false;
            this.m_lsvAnaesthetist.Location = new System.Drawing.Point(2, 5);
            this.m_lsvAnaesthetist.Name = "m_lsvAnaesthetist";
            this.m_lsvAnaesthetist.Size = new System.Drawing.Size(776, 24);
            this.m_lsvAnaesthetist.TabIndex = 0;
            this.m_lsvAnaesthetist.UseCompatibleStateImageBehavior = false;
            this.m_lsvAnaesthetist.View = System.Windows.Forms.View.SmallIcon;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "姓名";
            this.columnHeader3.Width = 55;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ID";
            // 
            // m_cmdScrubNurse
            // 
            this.m_cmdScrubNurse.BackColor = System.Drawing.Color.Transparent;
            this.m_cmdScrubNurse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdScrubNurse.DownImage = ((System.Drawing.Image)(resources.GetObject("m_cmdScrubNurse.DownImage")));
            this.m_cmdScrubNurse.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_cmdScrubNurse.HoverImage = ((System.Drawing.Image)(resources.GetObject("m_cmdScrubNurse.HoverImage")));
            this.m_cmdScrubNurse.Location = new System.Drawing.Point(533, 287);
            this.m_cmdScrubNurse.Name = "m_cmdScrubNurse";
            this.m_cmdScrubNurse.NormalImage = ((System.Drawing.Image)(resources.GetObject("m_cmdScrubNurse.NormalImage")));
            this.m_cmdScrubNurse.Size = new System.Drawing.Size(69, 25);
            this.m_cmdScrubNurse.TabIndex = 29341;
            this.m_cmdScrubNurse.TabStop = false;
            this.m_cmdScrubNurse.Text = "器械护士";
            this.m_cmdScrubNurse.ToolTipText = null;
            this.m_cmdScrubNurse.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.m_cmdScrubNurse.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // m_cmdCirculatingNurse
            // 
            this.m_cmdCirculatingNurse.BackColor = System.Drawing.Color.Transparent;
            this.m_cmdCirculatingNurse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCirculatingNurse.DownImage = ((System.Drawing.Image)(resources.GetObject("m_cmdCirculatingNurse.DownImage")));
            this.m_cmdCirculatingNurse.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_cmdCirculatingNurse.HoverImage = ((System.Drawing.Image)(resources.GetObject("m_cmdCirculatingNurse.HoverImage")));
            this.m_cmdCirculatingNurse.Location = new System.Drawing.Point(11, 287);
            this.m_cmdCirculatingNurse.Name = "m_cmdCirculatingNurse";
            this.m_cmdCirculatingNurse.NormalImage = ((System.Drawing.Image)(resources.GetObject("m_cmdCirculatingNurse.NormalImage")));
            this.m_cmdCirculatingNurse.Size = new System.Drawing.Size(69, 25);
            this.m_cmdCirculatingNurse.TabIndex = 29341;
            this.m_cmdCirculatingNurse.TabStop = false;
            this.m_cmdCirculatingNurse.Text = "巡回护士";
            this.m_cmdCirculatingNurse.ToolTipText = null;
            this.m_cmdCirculatingNurse.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.m_cmdCirculatingNurse.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // m_cmdAnator
            // 
            this.m_cmdAnator.BackColor = System.Drawing.Color.Transparent;
            this.m_cmdAnator.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAnator.DownImage = ((System.Drawing.Image)(resources.GetObject("m_cmdAnator.DownImage")));
            this.m_cmdAnator.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_cmdAnator.HoverImage = ((System.Drawing.Image)(resources.GetObject("m_cmdAnator.HoverImage")));
            this.m_cmdAnator.Location = new System.Drawing.Point(11, 249);
            this.m_cmdAnator.Name = "m_cmdAnator";
            this.m_cmdAnator.NormalImage = ((System.Drawing.Image)(resources.GetObject("m_cmdAnator.NormalImage")));
            this.m_cmdAnator.Size = new System.Drawing.Size(69, 25);
            this.m_cmdAnator.TabIndex = 29347;
            this.m_cmdAnator.TabStop = false;
            this.m_cmdAnator.Text = "麻醉医生";
            this.m_cmdAnator.ToolTipText = null;
            this.m_cmdAnator.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.m_cmdAnator.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // ctlImageButton13
            // 
            this.ctlImageButton13.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton13.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton13.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton13.DownImage")));
            this.ctlImageButton13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlImageButton13.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton13.HoverImage")));
            this.ctlImageButton13.Location = new System.Drawing.Point(11, 182);
            this.ctlImageButton13.Name = "ctlImageButton13";
            this.ctlImageButton13.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton13.NormalImage")));
            this.ctlImageButton13.Size = new System.Drawing.Size(69, 25);
            this.ctlImageButton13.TabIndex = 29341;
            this.ctlImageButton13.TabStop = false;
            this.ctlImageButton13.Text = "维持用药";
            this.ctlImageButton13.ToolTipText = null;
            this.ctlImageButton13.Click += new System.EventHandler(this.m_cmdKeepDrug_Click);
            this.ctlImageButton13.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton13.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // ctlImageButton12
            // 
            this.ctlImageButton12.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton12.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton12.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton12.DownImage")));
            this.ctlImageButton12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlImageButton12.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton12.HoverImage")));
            this.ctlImageButton12.Location = new System.Drawing.Point(11, 137);
            this.ctlImageButton12.Name = "ctlImageButton12";
            this.ctlImageButton12.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton12.NormalImage")));
            this.ctlImageButton12.Size = new System.Drawing.Size(69, 25);
            this.ctlImageButton12.TabIndex = 29346;
            this.ctlImageButton12.TabStop = false;
            this.ctlImageButton12.Text = "麻醉诱导";
            this.ctlImageButton12.ToolTipText = null;
            this.ctlImageButton12.Click += new System.EventHandler(this.m_cmdAnaInducement_Click);
            this.ctlImageButton12.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton12.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // ctlImageButton11
            // 
            this.ctlImageButton11.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton11.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton11.DownImage")));
            this.ctlImageButton11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlImageButton11.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton11.HoverImage")));
            this.ctlImageButton11.Location = new System.Drawing.Point(533, 137);
            this.ctlImageButton11.Name = "ctlImageButton11";
            this.ctlImageButton11.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton11.NormalImage")));
            this.ctlImageButton11.Size = new System.Drawing.Size(69, 25);
            this.ctlImageButton11.TabIndex = 29345;
            this.ctlImageButton11.TabStop = false;
            this.ctlImageButton11.Text = "麻醉效果";
            this.ctlImageButton11.ToolTipText = null;
            this.ctlImageButton11.Click += new System.EventHandler(this.m_cmdAnaEffect_Click);
            this.ctlImageButton11.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton11.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // ctlImageButton10
            // 
            this.ctlImageButton10.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton10.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton10.DownImage")));
            this.ctlImageButton10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlImageButton10.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton10.HoverImage")));
            this.ctlImageButton10.Location = new System.Drawing.Point(533, 88);
            this.ctlImageButton10.Name = "ctlImageButton10";
            this.ctlImageButton10.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton10.NormalImage")));
            this.ctlImageButton10.Size = new System.Drawing.Size(69, 25);
            this.ctlImageButton10.TabIndex = 29344;
            this.ctlImageButton10.TabStop = false;
            this.ctlImageButton10.Text = "麻醉平面";
            this.ctlImageButton10.ToolTipText = null;
            this.ctlImageButton10.Click += new System.EventHandler(this.m_cmdAnaPlane_Click);
            this.ctlImageButton10.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton10.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // ctlImageButton9
            // 
            this.ctlImageButton9.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton9.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton9.DownImage")));
            this.ctlImageButton9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlImageButton9.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton9.HoverImage")));
            this.ctlImageButton9.Location = new System.Drawing.Point(11, 88);
            this.ctlImageButton9.Name = "ctlImageButton9";
            this.ctlImageButton9.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton9.NormalImage")));
            this.ctlImageButton9.Size = new System.Drawing.Size(69, 25);
            this.ctlImageButton9.TabIndex = 29343;
            this.ctlImageButton9.TabStop = false;
            this.ctlImageButton9.Text = "麻醉方法";
            this.ctlImageButton9.ToolTipText = null;
            this.ctlImageButton9.Click += new System.EventHandler(this.m_cmdAnaMode_Click);
            this.ctlImageButton9.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton9.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // ctlImageButton8
            // 
            this.ctlImageButton8.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton8.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton8.DownImage")));
            this.ctlImageButton8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlImageButton8.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton8.HoverImage")));
            this.ctlImageButton8.Location = new System.Drawing.Point(341, 21);
            this.ctlImageButton8.Name = "ctlImageButton8";
            this.ctlImageButton8.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton8.NormalImage")));
            this.ctlImageButton8.Size = new System.Drawing.Size(69, 25);
            this.ctlImageButton8.TabIndex = 29342;
            this.ctlImageButton8.TabStop = false;
            this.ctlImageButton8.Text = "ASA分级";
            this.ctlImageButton8.ToolTipText = null;
            this.ctlImageButton8.Click += new System.EventHandler(this.m_cmdAsaLevel_Click);
            this.ctlImageButton8.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton8.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // ctlImageButton7
            // 
            this.ctlImageButton7.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton7.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton7.DownImage")));
            this.ctlImageButton7.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.ctlImageButton7.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton7.HoverImage")));
            this.ctlImageButton7.Location = new System.Drawing.Point(533, 22);
            this.ctlImageButton7.Name = "ctlImageButton7";
            this.ctlImageButton7.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton7.NormalImage")));
            this.ctlImageButton7.Size = new System.Drawing.Size(69, 25);
            this.ctlImageButton7.TabIndex = 29341;
            this.ctlImageButton7.TabStop = false;
            this.ctlImageButton7.Text = "术前用药";
            this.ctlImageButton7.ToolTipText = null;
            this.ctlImageButton7.Click += new System.EventHandler(this.m_cmdPreAnaDrug_Click);
            this.ctlImageButton7.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton7.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // m_lsvScrubNurse
            // 
            this.m_lsvScrubNurse.AccessibleDescription = "洗手护士";
            this.m_lsvScrubNurse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_lsvScrubNurse.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvScrubNurse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader51});
            this.m_lsvScrubNurse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvScrubNurse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvScrubNurse.FullRowSelect = true;
            this.m_lsvScrubNurse.GridLines = true;
            this.m_lsvScrubNurse.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvScrubNurse.Location = new System.Drawing.Point(607, 287);
            this.m_lsvScrubNurse.Name = "m_lsvScrubNurse";
            this.m_lsvScrubNurse.Size = new System.Drawing.Size(361, 30);
            this.m_lsvScrubNurse.TabIndex = 26;
            this.m_lsvScrubNurse.UseCompatibleStateImageBehavior = false;
            this.m_lsvScrubNurse.View = System.Windows.Forms.View.SmallIcon;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "姓名";
            this.columnHeader6.Width = 55;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "ID";
            // 
            // m_lsvCirculatingNurse
            // 
            this.m_lsvCirculatingNurse.AccessibleDescription = "巡回护士";
            this.m_lsvCirculatingNurse.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvCirculatingNurse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader45,
            this.columnHeader5});
            this.m_lsvCirculatingNurse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvCirculatingNurse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvCirculatingNurse.FullRowSelect = true;
            this.m_lsvCirculatingNurse.GridLines = true;
            this.m_lsvCirculatingNurse.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lsvCirculatingNurse.Location = new System.Drawing.Point(86, 287);
            this.m_lsvCirculatingNurse.Name = "m_lsvCirculatingNurse";
            this.m_lsvCirculatingNurse.Size = new System.Drawing.Size(438, 30);
            this.m_lsvCirculatingNurse.TabIndex = 24;
            this.m_lsvCirculatingNurse.UseCompatibleStateImageBehavior = false;
            this.m_lsvCirculatingNurse.View = System.Windows.Forms.View.SmallIcon;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "姓名";
            this.columnHeader45.Width = 55;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "ID";
            // 
            // m_cboPOSEasePain
            // 
            this.m_cboPOSEasePain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboPOSEasePain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboPOSEasePain.Location = new System.Drawing.Point(86, 54);
            this.m_cboPOSEasePain.Name = "m_cboPOSEasePain";
            this.m_cboPOSEasePain.Size = new System.Drawing.Size(61, 25);
            this.m_cboPOSEasePain.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(15, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 17);
            this.label9.TabIndex = 4;
            this.label9.Text = "镇痛方式：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtInducementDrug
            // 
            this.m_txtInducementDrug.AccessibleDescription = "诱导用药";
            this.m_txtInducementDrug.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInducementDrug.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInducementDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtInducementDrug.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtInducementDrug.Location = new System.Drawing.Point(20, 222);
            this.m_txtInducementDrug.m_BlnIgnoreUserInfo = true;
            this.m_txtInducementDrug.m_BlnPartControl = false;
            this.m_txtInducementDrug.m_BlnReadOnly = false;
            this.m_txtInducementDrug.m_BlnUnderLineDST = false;
            this.m_txtInducementDrug.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtInducementDrug.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtInducementDrug.m_IntCanModifyTime = 6;
            this.m_txtInducementDrug.m_IntPartControlLength = 0;
            this.m_txtInducementDrug.m_IntPartControlStartIndex = 0;
            this.m_txtInducementDrug.m_StrUserID = "";
            this.m_txtInducementDrug.m_StrUserName = "";
            this.m_txtInducementDrug.Name = "m_txtInducementDrug";
            this.m_txtInducementDrug.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txtInducementDrug.Size = new System.Drawing.Size(24, 22);
            this.m_txtInducementDrug.TabIndex = 15;
            this.m_txtInducementDrug.Text = "";
            this.m_txtInducementDrug.Visible = false;
            this.m_txtInducementDrug.TextChanged += new System.EventHandler(this.m_txtInducementDrug_TextChanged);
            // 
            // m_cmdInducementDrug
            // 
            this.m_cmdInducementDrug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.m_cmdInducementDrug.DefaultScheme = true;
            this.m_cmdInducementDrug.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdInducementDrug.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdInducementDrug.Hint = "";
            this.m_cmdInducementDrug.Location = new System.Drawing.Point(11, 220);
            this.m_cmdInducementDrug.Name = "m_cmdInducementDrug";
            this.m_cmdInducementDrug.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdInducementDrug.Size = new System.Drawing.Size(69, 25);
            this.m_cmdInducementDrug.TabIndex = 16;
            this.m_cmdInducementDrug.Text = "诱导用药";
            this.m_cmdInducementDrug.Visible = false;
            this.m_cmdInducementDrug.Click += new System.EventHandler(this.m_cmdInducementDrug_Click);
            // 
            // m_txtASALevel
            // 
            this.m_txtASALevel.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtASALevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtASALevel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtASALevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtASALevel.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtASALevel.Location = new System.Drawing.Point(412, 22);
            this.m_txtASALevel.m_BlnIgnoreUserInfo = true;
            this.m_txtASALevel.m_BlnPartControl = false;
            this.m_txtASALevel.m_BlnReadOnly = false;
            this.m_txtASALevel.m_BlnUnderLineDST = false;
            this.m_txtASALevel.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtASALevel.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtASALevel.m_IntCanModifyTime = 6;
            this.m_txtASALevel.m_IntPartControlLength = 0;
            this.m_txtASALevel.m_IntPartControlStartIndex = 0;
            this.m_txtASALevel.m_StrUserID = "";
            this.m_txtASALevel.m_StrUserName = "";
            this.m_txtASALevel.MaxLength = 7;
            this.m_txtASALevel.Multiline = false;
            this.m_txtASALevel.Name = "m_txtASALevel";
            this.m_txtASALevel.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtASALevel.Size = new System.Drawing.Size(112, 24);
            this.m_txtASALevel.TabIndex = 2;
            this.m_txtASALevel.Text = "";
            // 
            // m_lblSeqNumber
            // 
            this.m_lblSeqNumber.AutoSize = true;
            this.m_lblSeqNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblSeqNumber.Location = new System.Drawing.Point(125, 296);
            this.m_lblSeqNumber.Name = "m_lblSeqNumber";
            this.m_lblSeqNumber.Size = new System.Drawing.Size(57, 17);
            this.m_lblSeqNumber.TabIndex = 25;
            this.m_lblSeqNumber.Text = "0000001";
            this.m_lblSeqNumber.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(10, 296);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 17);
            this.label13.TabIndex = 23;
            this.label13.Text = "麻醉流水号：";
            this.label13.Visible = false;
            // 
            // m_txtKeepDrug
            // 
            this.m_txtKeepDrug.AccessibleDescription = "维持用药";
            this.m_txtKeepDrug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_txtKeepDrug.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtKeepDrug.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtKeepDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtKeepDrug.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtKeepDrug.Location = new System.Drawing.Point(86, 182);
            this.m_txtKeepDrug.m_BlnIgnoreUserInfo = true;
            this.m_txtKeepDrug.m_BlnPartControl = false;
            this.m_txtKeepDrug.m_BlnReadOnly = false;
            this.m_txtKeepDrug.m_BlnUnderLineDST = false;
            this.m_txtKeepDrug.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtKeepDrug.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtKeepDrug.m_IntCanModifyTime = 6;
            this.m_txtKeepDrug.m_IntPartControlLength = 0;
            this.m_txtKeepDrug.m_IntPartControlStartIndex = 0;
            this.m_txtKeepDrug.m_StrUserID = "";
            this.m_txtKeepDrug.m_StrUserName = "";
            this.m_txtKeepDrug.Name = "m_txtKeepDrug";
            this.m_txtKeepDrug.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtKeepDrug.Size = new System.Drawing.Size(883, 57);
            this.m_txtKeepDrug.TabIndex = 14;
            this.m_txtKeepDrug.Text = "";
            // 
            // m_txtAnaEffect
            // 
            this.m_txtAnaEffect.AccessibleDescription = "麻醉效果";
            this.m_txtAnaEffect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_txtAnaEffect.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAnaEffect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaEffect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaEffect.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaEffect.Location = new System.Drawing.Point(607, 137);
            this.m_txtAnaEffect.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaEffect.m_BlnPartControl = false;
            this.m_txtAnaEffect.m_BlnReadOnly = false;
            this.m_txtAnaEffect.m_BlnUnderLineDST = false;
            this.m_txtAnaEffect.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaEffect.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaEffect.m_IntCanModifyTime = 6;
            this.m_txtAnaEffect.m_IntPartControlLength = 0;
            this.m_txtAnaEffect.m_IntPartControlStartIndex = 0;
            this.m_txtAnaEffect.m_StrUserID = "";
            this.m_txtAnaEffect.m_StrUserName = "";
            this.m_txtAnaEffect.Name = "m_txtAnaEffect";
            this.m_txtAnaEffect.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaEffect.Size = new System.Drawing.Size(361, 38);
            this.m_txtAnaEffect.TabIndex = 13;
            this.m_txtAnaEffect.Text = "";
            // 
            // m_txtAnaInducement
            // 
            this.m_txtAnaInducement.AccessibleDescription = "麻醉诱导";
            this.m_txtAnaInducement.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAnaInducement.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaInducement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaInducement.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaInducement.Location = new System.Drawing.Point(86, 137);
            this.m_txtAnaInducement.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaInducement.m_BlnPartControl = false;
            this.m_txtAnaInducement.m_BlnReadOnly = false;
            this.m_txtAnaInducement.m_BlnUnderLineDST = false;
            this.m_txtAnaInducement.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaInducement.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaInducement.m_IntCanModifyTime = 6;
            this.m_txtAnaInducement.m_IntPartControlLength = 0;
            this.m_txtAnaInducement.m_IntPartControlStartIndex = 0;
            this.m_txtAnaInducement.m_StrUserID = "";
            this.m_txtAnaInducement.m_StrUserName = "";
            this.m_txtAnaInducement.Name = "m_txtAnaInducement";
            this.m_txtAnaInducement.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaInducement.Size = new System.Drawing.Size(438, 38);
            this.m_txtAnaInducement.TabIndex = 12;
            this.m_txtAnaInducement.Text = "";
            // 
            // m_txtAnaPlane
            // 
            this.m_txtAnaPlane.AccessibleDescription = "麻醉平面";
            this.m_txtAnaPlane.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_txtAnaPlane.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAnaPlane.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaPlane.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaPlane.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaPlane.Location = new System.Drawing.Point(607, 88);
            this.m_txtAnaPlane.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaPlane.m_BlnPartControl = false;
            this.m_txtAnaPlane.m_BlnReadOnly = false;
            this.m_txtAnaPlane.m_BlnUnderLineDST = false;
            this.m_txtAnaPlane.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaPlane.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaPlane.m_IntCanModifyTime = 6;
            this.m_txtAnaPlane.m_IntPartControlLength = 0;
            this.m_txtAnaPlane.m_IntPartControlStartIndex = 0;
            this.m_txtAnaPlane.m_StrUserID = "";
            this.m_txtAnaPlane.m_StrUserName = "";
            this.m_txtAnaPlane.Name = "m_txtAnaPlane";
            this.m_txtAnaPlane.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaPlane.Size = new System.Drawing.Size(361, 38);
            this.m_txtAnaPlane.TabIndex = 11;
            this.m_txtAnaPlane.Text = "";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(15, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(56, 17);
            this.label25.TabIndex = 0;
            this.label25.Text = "麻醉号：";
            // 
            // m_txtAnaNumber
            // 
            this.m_txtAnaNumber.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAnaNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtAnaNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaNumber.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaNumber.Location = new System.Drawing.Point(86, 22);
            this.m_txtAnaNumber.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaNumber.m_BlnPartControl = false;
            this.m_txtAnaNumber.m_BlnReadOnly = false;
            this.m_txtAnaNumber.m_BlnUnderLineDST = false;
            this.m_txtAnaNumber.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaNumber.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaNumber.m_IntCanModifyTime = 6;
            this.m_txtAnaNumber.m_IntPartControlLength = 0;
            this.m_txtAnaNumber.m_IntPartControlStartIndex = 0;
            this.m_txtAnaNumber.m_StrUserID = "";
            this.m_txtAnaNumber.m_StrUserName = "";
            this.m_txtAnaNumber.MaxLength = 7;
            this.m_txtAnaNumber.Multiline = false;
            this.m_txtAnaNumber.Name = "m_txtAnaNumber";
            this.m_txtAnaNumber.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaNumber.Size = new System.Drawing.Size(252, 24);
            this.m_txtAnaNumber.TabIndex = 1;
            this.m_txtAnaNumber.Text = "";
            // 
            // m_txtPreAnaDrug
            // 
            this.m_txtPreAnaDrug.AccessibleDescription = "术前用药";
            this.m_txtPreAnaDrug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_txtPreAnaDrug.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtPreAnaDrug.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPreAnaDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtPreAnaDrug.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtPreAnaDrug.Location = new System.Drawing.Point(607, 22);
            this.m_txtPreAnaDrug.m_BlnIgnoreUserInfo = true;
            this.m_txtPreAnaDrug.m_BlnPartControl = false;
            this.m_txtPreAnaDrug.m_BlnReadOnly = false;
            this.m_txtPreAnaDrug.m_BlnUnderLineDST = false;
            this.m_txtPreAnaDrug.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtPreAnaDrug.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtPreAnaDrug.m_IntCanModifyTime = 6;
            this.m_txtPreAnaDrug.m_IntPartControlLength = 0;
            this.m_txtPreAnaDrug.m_IntPartControlStartIndex = 0;
            this.m_txtPreAnaDrug.m_StrUserID = "";
            this.m_txtPreAnaDrug.m_StrUserName = "";
            this.m_txtPreAnaDrug.Name = "m_txtPreAnaDrug";
            this.m_txtPreAnaDrug.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtPreAnaDrug.Size = new System.Drawing.Size(361, 57);
            this.m_txtPreAnaDrug.TabIndex = 3;
            this.m_txtPreAnaDrug.Text = "";
            // 
            // m_txtAnaMode
            // 
            this.m_txtAnaMode.AccessibleDescription = "麻醉方法";
            this.m_txtAnaMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAnaMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAnaMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAnaMode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtAnaMode.Location = new System.Drawing.Point(86, 88);
            this.m_txtAnaMode.m_BlnIgnoreUserInfo = true;
            this.m_txtAnaMode.m_BlnPartControl = false;
            this.m_txtAnaMode.m_BlnReadOnly = false;
            this.m_txtAnaMode.m_BlnUnderLineDST = false;
            this.m_txtAnaMode.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtAnaMode.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtAnaMode.m_IntCanModifyTime = 6;
            this.m_txtAnaMode.m_IntPartControlLength = 0;
            this.m_txtAnaMode.m_IntPartControlStartIndex = 0;
            this.m_txtAnaMode.m_StrUserID = "";
            this.m_txtAnaMode.m_StrUserName = "";
            this.m_txtAnaMode.Name = "m_txtAnaMode";
            this.m_txtAnaMode.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtAnaMode.Size = new System.Drawing.Size(438, 38);
            this.m_txtAnaMode.TabIndex = 10;
            this.m_txtAnaMode.Text = "";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.groupBox4.Controls.Add(this.m_cmdOperator);
            this.groupBox4.Controls.Add(this.ctlImageButton5);
            this.groupBox4.Controls.Add(this.m_chkIsRadio);
            this.groupBox4.Controls.Add(this.m_txtOperationName);
            this.groupBox4.Controls.Add(this.m_txtPreOperationName);
            this.groupBox4.Controls.Add(this.m_txtAfterDiagnose);
            this.groupBox4.Controls.Add(this.m_txtInHjalririaDiagnose);
            this.groupBox4.Controls.Add(this.m_txtSpecialCase);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.m_txtOperationDoctor);
            this.groupBox4.Controls.Add(this.m_txtBodyStat);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.groupBox4.Location = new System.Drawing.Point(0, 63);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(978, 229);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "手术情况";
            // 
            // m_cmdOperator
            // 
            this.m_cmdOperator.BackColor = System.Drawing.Color.Transparent;
            this.m_cmdOperator.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOperator.DownImage = ((System.Drawing.Image)(resources.GetObject("m_cmdOperator.DownImage")));
            this.m_cmdOperator.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_cmdOperator.HoverImage = ((System.Drawing.Image)(resources.GetObject("m_cmdOperator.HoverImage")));
            this.m_cmdOperator.Location = new System.Drawing.Point(533, 195);
            this.m_cmdOperator.Name = "m_cmdOperator";
            this.m_cmdOperator.NormalImage = ((System.Drawing.Image)(resources.GetObject("m_cmdOperator.NormalImage")));
            this.m_cmdOperator.Size = new System.Drawing.Size(69, 25);
            this.m_cmdOperator.TabIndex = 29341;
            this.m_cmdOperator.TabStop = false;
            this.m_cmdOperator.Text = "手术医生";
            this.m_cmdOperator.ToolTipText = null;
            this.m_cmdOperator.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.m_cmdOperator.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // ctlImageButton5
            // 
            this.ctlImageButton5.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton5.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton5.DownImage")));
            this.ctlImageButton5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlImageButton5.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton5.HoverImage")));
            this.ctlImageButton5.Location = new System.Drawing.Point(651, 162);
            this.ctlImageButton5.Name = "ctlImageButton5";
            this.ctlImageButton5.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton5.NormalImage")));
            this.ctlImageButton5.Size = new System.Drawing.Size(69, 25);
            this.ctlImageButton5.TabIndex = 29340;
            this.ctlImageButton5.TabStop = false;
            this.ctlImageButton5.Text = "手术体位";
            this.ctlImageButton5.ToolTipText = null;
            this.ctlImageButton5.Click += new System.EventHandler(this.m_cmdBodyStat_Click);
            this.ctlImageButton5.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton5.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // m_chkIsRadio
            // 
            this.m_chkIsRadio.AutoSize = true;
            this.m_chkIsRadio.Location = new System.Drawing.Point(534, 162);
            this.m_chkIsRadio.Name = "m_chkIsRadio";
            this.m_chkIsRadio.Size = new System.Drawing.Size(112, 24);
            this.m_chkIsRadio.TabIndex = 10;
            this.m_chkIsRadio.Text = "普通放射检查";
            this.m_chkIsRadio.UseVisualStyleBackColor = true;
            // 
            // m_txtOperationName
            // 
            this.m_txtOperationName.AccessibleDescription = "手术名称";
            this.m_txtOperationName.AccessibleName = "0";
            this.m_txtOperationName.Alignment = jalmeDor.Ana.Control.MultiInputBox.ListAlignment.Left;
            this.m_txtOperationName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_txtOperationName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtOperationName.DisplayMode = jalmeDor.Ana.Control.MultiInputBox.ListDisplayMode.Multi;
            this.m_txtOperationName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtOperationName.Location = new System.Drawing.Point(86, 128);
            this.m_txtOperationName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtOperationName.MaxDataGridWidth = 0;
            this.m_txtOperationName.Name = "m_txtOperationName";
            this.m_txtOperationName.Seperator = "+";
            this.m_txtOperationName.Size = new System.Drawing.Size(882, 23);
            this.m_txtOperationName.TabIndex = 7;
            this.m_txtOperationName.TextColumnIndex = 0;
            this.m_txtOperationName.DoubleClick += new System.EventHandler(this.m_txtOperationName_DoubleClick);
            // 
            // m_txtPreOperationName
            // 
            this.m_txtPreOperationName.AccessibleName = "0";
            this.m_txtPreOperationName.Alignment = jalmeDor.Ana.Control.MultiInputBox.ListAlignment.Left;
            this.m_txtPreOperationName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_txtPreOperationName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtPreOperationName.DisplayMode = jalmeDor.Ana.Control.MultiInputBox.ListDisplayMode.Multi;
            this.m_txtPreOperationName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPreOperationName.Location = new System.Drawing.Point(86, 94);
            this.m_txtPreOperationName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPreOperationName.MaxDataGridWidth = 0;
            this.m_txtPreOperationName.Name = "m_txtPreOperationName";
            this.m_txtPreOperationName.Seperator = "+";
            this.m_txtPreOperationName.Size = new System.Drawing.Size(882, 23);
            this.m_txtPreOperationName.TabIndex = 5;
            this.m_txtPreOperationName.TextColumnIndex = 0;
            // 
            // m_txtAfterDiagnose
            // 
            this.m_txtAfterDiagnose.AccessibleDescription = "术后诊断";
            this.m_txtAfterDiagnose.AccessibleName = "0";
            this.m_txtAfterDiagnose.Alignment = jalmeDor.Ana.Control.MultiInputBox.ListAlignment.Left;
            this.m_txtAfterDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_txtAfterDiagnose.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAfterDiagnose.DisplayMode = jalmeDor.Ana.Control.MultiInputBox.ListDisplayMode.Multi;
        }
        #endregion
    }
}
