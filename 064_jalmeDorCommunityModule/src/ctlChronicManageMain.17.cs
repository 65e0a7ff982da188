/*
 * Sets position, size, caption and tab order for a visit form's radio buttons, checkboxes, combo
 * boxes and labels, nests them in panels, and attaches event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Radio buttons added to the same panel form one exclusive choice group, because WinForms
        /// groups radio buttons by their parent container.
        /// </summary>
        private void InitializeComponentPart12()
        {
            this.m_cboGXYVisitYWBLFYYcbo.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitYWBLFYYcbo.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGXYVisitYWBLFYYcbo.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitYWBLFYYcbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGXYVisitYWBLFYYcbo.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGXYVisitYWBLFYYcbo.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGXYVisitYWBLFYYcbo.ListBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitYWBLFYYcbo.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitYWBLFYYcbo.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGXYVisitYWBLFYYcbo.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGXYVisitYWBLFYYcbo.Location = new System.Drawing.Point(116, 7);
            this.m_cboGXYVisitYWBLFYYcbo.m_BlnEnableItemEventMenu = true;
            this.m_cboGXYVisitYWBLFYYcbo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitYWBLFYYcbo.MaxLength = 32767;
            this.m_cboGXYVisitYWBLFYYcbo.Name = "m_cboGXYVisitYWBLFYYcbo";
            this.m_cboGXYVisitYWBLFYYcbo.SelectedIndex = -1;
            this.m_cboGXYVisitYWBLFYYcbo.SelectedItem = null;
            this.m_cboGXYVisitYWBLFYYcbo.SelectionStart = 0;
            this.m_cboGXYVisitYWBLFYYcbo.Size = new System.Drawing.Size(701, 26);
            this.m_cboGXYVisitYWBLFYYcbo.TabIndex = 2;
            this.m_cboGXYVisitYWBLFYYcbo.TextBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitYWBLFYYcbo.TextForeColor = System.Drawing.Color.Black;
            ////
            //// m_rdbGXYVisitYWBLFYY
            ////
            this.m_rdbGXYVisitYWBLFYY.AutoSize = true;
            this.m_rdbGXYVisitYWBLFYY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitYWBLFYY.Location = new System.Drawing.Point(72, 8);
            this.m_rdbGXYVisitYWBLFYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitYWBLFYY.Name = "m_rdbGXYVisitYWBLFYY";
            this.m_rdbGXYVisitYWBLFYY.Size = new System.Drawing.Size(40, 24);
            this.m_rdbGXYVisitYWBLFYY.TabIndex = 1;
            this.m_rdbGXYVisitYWBLFYY.TabStop = true;
            this.m_rdbGXYVisitYWBLFYY.Text = "有";
            this.m_rdbGXYVisitYWBLFYY.UseVisualStyleBackColor = true;
            this.m_rdbGXYVisitYWBLFYY.CheckedChanged += new System.EventHandler(this.m_rdbGXYVisitYWBLFYY_CheckedChanged);
            ////
            //// m_rdbGXYVisitYWBLFYW
            ////
            this.m_rdbGXYVisitYWBLFYW.AutoSize = true;
            this.m_rdbGXYVisitYWBLFYW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitYWBLFYW.Location = new System.Drawing.Point(8, 8);
            this.m_rdbGXYVisitYWBLFYW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitYWBLFYW.Name = "m_rdbGXYVisitYWBLFYW";
            this.m_rdbGXYVisitYWBLFYW.Size = new System.Drawing.Size(40, 24);
            this.m_rdbGXYVisitYWBLFYW.TabIndex = 0;
            this.m_rdbGXYVisitYWBLFYW.TabStop = true;
            this.m_rdbGXYVisitYWBLFYW.Text = "无";
            this.m_rdbGXYVisitYWBLFYW.UseVisualStyleBackColor = true;
            ////
            //// label221
            ////
            this.label221.AutoSize = true;
            this.label221.Location = new System.Drawing.Point(19, 397);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(96, 20);
            this.label221.TabIndex = 452;
            this.label221.Text = "药物不良反应:";
            ////
            //// panel76
            ////
            this.panel76.Controls.Add(this.m_rdbGXYVisitFYYCXBFY);
            this.panel76.Controls.Add(this.m_rdbGXYVisitFYYCXJD);
            this.panel76.Controls.Add(this.m_rdbGXYVisitFYYCXGL);
            this.panel76.Location = new System.Drawing.Point(108, 349);
            this.panel76.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel76.Name = "panel76";
            this.panel76.Size = new System.Drawing.Size(219, 37);
            this.panel76.TabIndex = 6;
            this.panel76.TabStop = true;
            ////
            //// m_rdbGXYVisitFYYCXBFY
            ////
            this.m_rdbGXYVisitFYYCXBFY.AutoSize = true;
            this.m_rdbGXYVisitFYYCXBFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitFYYCXBFY.Location = new System.Drawing.Point(142, 7);
            this.m_rdbGXYVisitFYYCXBFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitFYYCXBFY.Name = "m_rdbGXYVisitFYYCXBFY";
            this.m_rdbGXYVisitFYYCXBFY.Size = new System.Drawing.Size(68, 24);
            this.m_rdbGXYVisitFYYCXBFY.TabIndex = 2;
            this.m_rdbGXYVisitFYYCXBFY.TabStop = true;
            this.m_rdbGXYVisitFYYCXBFY.Text = "不服药";
            this.m_rdbGXYVisitFYYCXBFY.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitFYYCXJD
            ////
            this.m_rdbGXYVisitFYYCXJD.AutoSize = true;
            this.m_rdbGXYVisitFYYCXJD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitFYYCXJD.Location = new System.Drawing.Point(74, 7);
            this.m_rdbGXYVisitFYYCXJD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitFYYCXJD.Name = "m_rdbGXYVisitFYYCXJD";
            this.m_rdbGXYVisitFYYCXJD.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitFYYCXJD.TabIndex = 1;
            this.m_rdbGXYVisitFYYCXJD.TabStop = true;
            this.m_rdbGXYVisitFYYCXJD.Text = "间断";
            this.m_rdbGXYVisitFYYCXJD.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitFYYCXGL
            ////
            this.m_rdbGXYVisitFYYCXGL.AutoSize = true;
            this.m_rdbGXYVisitFYYCXGL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitFYYCXGL.Location = new System.Drawing.Point(7, 7);
            this.m_rdbGXYVisitFYYCXGL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitFYYCXGL.Name = "m_rdbGXYVisitFYYCXGL";
            this.m_rdbGXYVisitFYYCXGL.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitFYYCXGL.TabIndex = 0;
            this.m_rdbGXYVisitFYYCXGL.TabStop = true;
            this.m_rdbGXYVisitFYYCXGL.Text = "规律";
            this.m_rdbGXYVisitFYYCXGL.UseVisualStyleBackColor = true;
            ////
            //// label220
            ////
            this.label220.AutoSize = true;
            this.label220.Location = new System.Drawing.Point(19, 357);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(82, 20);
            this.label220.TabIndex = 450;
            this.label220.Text = "服药依从性:";
            ////
            //// label219
            ////
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(24, 321);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(68, 20);
            this.label219.TabIndex = 448;
            this.label219.Text = "辅助检查:";
            ////
            //// label218
            ////
            this.label218.AutoSize = true;
            this.label218.Location = new System.Drawing.Point(19, 245);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(96, 20);
            this.label218.TabIndex = 447;
            this.label218.Text = "生活方式指导:";
            ////
            //// panel73
            ////
            this.panel73.Controls.Add(this.m_cboGXYVisitSHFSZDSYQK);
            this.panel73.Controls.Add(this.m_cboGXYVisitSHFSZDYDFZ);
            this.panel73.Controls.Add(this.m_cboGXYVisitSHFSZDYDZ);
            this.panel73.Controls.Add(this.m_cboGXYVisitSHFSZDRYJL);
            this.panel73.Controls.Add(this.m_cboGXYVisitSHFSZDRXYL);
            this.panel73.Controls.Add(this.panel75);
            this.panel73.Controls.Add(this.label216);
            this.panel73.Controls.Add(this.panel74);
            this.panel73.Controls.Add(this.label217);
            this.panel73.Controls.Add(this.label277);
            this.panel73.Controls.Add(this.label176);
            this.panel73.Controls.Add(this.label215);
            this.panel73.Controls.Add(this.label214);
            this.panel73.Controls.Add(this.label213);
            this.panel73.Controls.Add(this.label212);
            this.panel73.Controls.Add(this.label211);
            this.panel73.Controls.Add(this.label210);
            this.panel73.Controls.Add(this.label209);
            this.panel73.Location = new System.Drawing.Point(119, 234);
            this.panel73.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel73.Name = "panel73";
            this.panel73.Size = new System.Drawing.Size(834, 80);
            this.panel73.TabIndex = 4;
            ////
            //// m_cboGXYVisitSHFSZDSYQK
            ////
            this.m_cboGXYVisitSHFSZDSYQK.AccessibleDescription = "";
            this.m_cboGXYVisitSHFSZDSYQK.Location = new System.Drawing.Point(87, 46);
            this.m_cboGXYVisitSHFSZDSYQK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitSHFSZDSYQK.MaxLength = 4;
            this.m_cboGXYVisitSHFSZDSYQK.Name = "m_cboGXYVisitSHFSZDSYQK";
            this.m_cboGXYVisitSHFSZDSYQK.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitSHFSZDSYQK.TabIndex = 4;
            ////
            //// m_cboGXYVisitSHFSZDYDFZ
            ////
            this.m_cboGXYVisitSHFSZDYDFZ.AccessibleDescription = "";
            this.m_cboGXYVisitSHFSZDYDFZ.Location = new System.Drawing.Point(623, 8);
            this.m_cboGXYVisitSHFSZDYDFZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitSHFSZDYDFZ.MaxLength = 4;
            this.m_cboGXYVisitSHFSZDYDFZ.Name = "m_cboGXYVisitSHFSZDYDFZ";
            this.m_cboGXYVisitSHFSZDYDFZ.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitSHFSZDYDFZ.TabIndex = 3;
            ////
            //// m_cboGXYVisitSHFSZDYDZ
            ////
            this.m_cboGXYVisitSHFSZDYDZ.AccessibleDescription = "";
            this.m_cboGXYVisitSHFSZDYDZ.Location = new System.Drawing.Point(487, 8);
            this.m_cboGXYVisitSHFSZDYDZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitSHFSZDYDZ.MaxLength = 4;
            this.m_cboGXYVisitSHFSZDYDZ.Name = "m_cboGXYVisitSHFSZDYDZ";
            this.m_cboGXYVisitSHFSZDYDZ.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitSHFSZDYDZ.TabIndex = 2;
            ////
            //// m_cboGXYVisitSHFSZDRYJL
            ////
            this.m_cboGXYVisitSHFSZDRYJL.AccessibleDescription = "";
            this.m_cboGXYVisitSHFSZDRYJL.Location = new System.Drawing.Point(299, 8);
            this.m_cboGXYVisitSHFSZDRYJL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitSHFSZDRYJL.MaxLength = 4;
            this.m_cboGXYVisitSHFSZDRYJL.Name = "m_cboGXYVisitSHFSZDRYJL";
            this.m_cboGXYVisitSHFSZDRYJL.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitSHFSZDRYJL.TabIndex = 1;
            ////
            //// m_cboGXYVisitSHFSZDRXYL
            ////
            this.m_cboGXYVisitSHFSZDRXYL.AccessibleDescription = "";
            this.m_cboGXYVisitSHFSZDRXYL.Location = new System.Drawing.Point(87, 7);
            this.m_cboGXYVisitSHFSZDRXYL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitSHFSZDRXYL.MaxLength = 4;
            this.m_cboGXYVisitSHFSZDRXYL.Name = "m_cboGXYVisitSHFSZDRXYL";
            this.m_cboGXYVisitSHFSZDRXYL.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitSHFSZDRXYL.TabIndex = 0;
            ////
            //// panel75
            ////
            this.panel75.Controls.Add(this.m_rdbGXYVisitSHFSZDZYXWC);
            this.panel75.Controls.Add(this.m_rdbGXYVisitSHFSZDZYXWYB);
            this.panel75.Controls.Add(this.m_rdbGXYVisitSHFSZDZYXWLH);
            this.panel75.Location = new System.Drawing.Point(605, 42);
            this.panel75.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel75.Name = "panel75";
            this.panel75.Size = new System.Drawing.Size(205, 33);
            this.panel75.TabIndex = 6;
            this.panel75.TabStop = true;
            ////
            //// m_rdbGXYVisitSHFSZDZYXWC
            ////
            this.m_rdbGXYVisitSHFSZDZYXWC.AutoSize = true;
            this.m_rdbGXYVisitSHFSZDZYXWC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitSHFSZDZYXWC.Location = new System.Drawing.Point(146, 5);
            this.m_rdbGXYVisitSHFSZDZYXWC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitSHFSZDZYXWC.Name = "m_rdbGXYVisitSHFSZDZYXWC";
            this.m_rdbGXYVisitSHFSZDZYXWC.Size = new System.Drawing.Size(40, 24);
            this.m_rdbGXYVisitSHFSZDZYXWC.TabIndex = 2;
            this.m_rdbGXYVisitSHFSZDZYXWC.TabStop = true;
            this.m_rdbGXYVisitSHFSZDZYXWC.Text = "差";
            this.m_rdbGXYVisitSHFSZDZYXWC.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitSHFSZDZYXWYB
            ////
            this.m_rdbGXYVisitSHFSZDZYXWYB.AutoSize = true;
            this.m_rdbGXYVisitSHFSZDZYXWYB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitSHFSZDZYXWYB.Location = new System.Drawing.Point(79, 5);
            this.m_rdbGXYVisitSHFSZDZYXWYB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitSHFSZDZYXWYB.Name = "m_rdbGXYVisitSHFSZDZYXWYB";
            this.m_rdbGXYVisitSHFSZDZYXWYB.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitSHFSZDZYXWYB.TabIndex = 1;
            this.m_rdbGXYVisitSHFSZDZYXWYB.TabStop = true;
            this.m_rdbGXYVisitSHFSZDZYXWYB.Text = "一般";
            this.m_rdbGXYVisitSHFSZDZYXWYB.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitSHFSZDZYXWLH
            ////
            this.m_rdbGXYVisitSHFSZDZYXWLH.AutoSize = true;
            this.m_rdbGXYVisitSHFSZDZYXWLH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitSHFSZDZYXWLH.Location = new System.Drawing.Point(11, 5);
            this.m_rdbGXYVisitSHFSZDZYXWLH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitSHFSZDZYXWLH.Name = "m_rdbGXYVisitSHFSZDZYXWLH";
            this.m_rdbGXYVisitSHFSZDZYXWLH.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitSHFSZDZYXWLH.TabIndex = 0;
            this.m_rdbGXYVisitSHFSZDZYXWLH.TabStop = true;
            this.m_rdbGXYVisitSHFSZDZYXWLH.Text = "良好";
            this.m_rdbGXYVisitSHFSZDZYXWLH.UseVisualStyleBackColor = true;
            ////
            //// label216
            ////
            this.label216.AutoSize = true;
            this.label216.Location = new System.Drawing.Point(534, 48);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(68, 20);
            this.label216.TabIndex = 12;
            this.label216.Text = "遵医行为:";
            ////
            //// panel74
            ////
            this.panel74.Controls.Add(this.m_rdbGXYVisitSHFSZDXLTZC);
            this.panel74.Controls.Add(this.m_rdbGXYVisitSHFSZDXLTZYB);
            this.panel74.Controls.Add(this.m_rdbGXYVisitSHFSZDXLTZLH);
            this.panel74.Location = new System.Drawing.Point(300, 41);
            this.panel74.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel74.Name = "panel74";
            this.panel74.Size = new System.Drawing.Size(197, 33);
            this.panel74.TabIndex = 5;
            this.panel74.TabStop = true;
            ////
            //// m_rdbGXYVisitSHFSZDXLTZC
            ////
            this.m_rdbGXYVisitSHFSZDXLTZC.AutoSize = true;
            this.m_rdbGXYVisitSHFSZDXLTZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitSHFSZDXLTZC.Location = new System.Drawing.Point(146, 5);
            this.m_rdbGXYVisitSHFSZDXLTZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitSHFSZDXLTZC.Name = "m_rdbGXYVisitSHFSZDXLTZC";
            this.m_rdbGXYVisitSHFSZDXLTZC.Size = new System.Drawing.Size(40, 24);
            this.m_rdbGXYVisitSHFSZDXLTZC.TabIndex = 2;
            this.m_rdbGXYVisitSHFSZDXLTZC.TabStop = true;
            this.m_rdbGXYVisitSHFSZDXLTZC.Text = "差";
            this.m_rdbGXYVisitSHFSZDXLTZC.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitSHFSZDXLTZYB
            ////
            this.m_rdbGXYVisitSHFSZDXLTZYB.AutoSize = true;
            this.m_rdbGXYVisitSHFSZDXLTZYB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitSHFSZDXLTZYB.Location = new System.Drawing.Point(79, 5);
            this.m_rdbGXYVisitSHFSZDXLTZYB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitSHFSZDXLTZYB.Name = "m_rdbGXYVisitSHFSZDXLTZYB";
            this.m_rdbGXYVisitSHFSZDXLTZYB.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitSHFSZDXLTZYB.TabIndex = 1;
            this.m_rdbGXYVisitSHFSZDXLTZYB.TabStop = true;
            this.m_rdbGXYVisitSHFSZDXLTZYB.Text = "一般";
            this.m_rdbGXYVisitSHFSZDXLTZYB.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitSHFSZDXLTZLH
            ////
            this.m_rdbGXYVisitSHFSZDXLTZLH.AutoSize = true;
            this.m_rdbGXYVisitSHFSZDXLTZLH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitSHFSZDXLTZLH.Location = new System.Drawing.Point(11, 5);
            this.m_rdbGXYVisitSHFSZDXLTZLH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitSHFSZDXLTZLH.Name = "m_rdbGXYVisitSHFSZDXLTZLH";
            this.m_rdbGXYVisitSHFSZDXLTZLH.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitSHFSZDXLTZLH.TabIndex = 0;
            this.m_rdbGXYVisitSHFSZDXLTZLH.TabStop = true;
            this.m_rdbGXYVisitSHFSZDXLTZLH.Text = "良好";
            this.m_rdbGXYVisitSHFSZDXLTZLH.UseVisualStyleBackColor = true;
            ////
            //// label217
            ////
            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point(227, 48);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(68, 20);
            this.label217.TabIndex = 12;
            this.label217.Text = "心理调整:";
            ////
            //// label277
            ////
            this.label277.AutoSize = true;
            this.label277.Location = new System.Drawing.Point(381, 11);
            this.label277.Name = "label277";
            this.label277.Size = new System.Drawing.Size(23, 20);
            this.label277.TabIndex = 11;
            this.label277.Text = "两";
            ////
            //// label176
            ////
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(170, 10);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(23, 20);
            this.label176.TabIndex = 11;
            this.label176.Text = "支";
            ////
            //// label215
            ////
            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point(169, 49);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(43, 20);
            this.label215.TabIndex = 11;
            this.label215.Text = "克/天";
            ////
            //// label214
            ////
            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point(15, 49);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(68, 20);
            this.label214.TabIndex = 9;
            this.label214.Text = "摄盐情况:";
            ////
            //// label213
            ////
            this.label213.AutoSize = true;
            this.label213.Location = new System.Drawing.Point(705, 11);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(57, 20);
            this.label213.TabIndex = 8;
            this.label213.Text = "分钟/次";
            ////
            //// label212
            ////
            this.label212.AutoSize = true;
            this.label212.Location = new System.Drawing.Point(569, 11);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(43, 20);
            this.label212.TabIndex = 6;
            this.label212.Text = "次/周";
            ////
            //// label211
            ////
            this.label211.AutoSize = true;
            this.label211.Location = new System.Drawing.Point(443, 11);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(40, 20);
            this.label211.TabIndex = 4;
            this.label211.Text = "运动:";
            ////
            //// label210
            ////
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(228, 10);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(68, 20);
            this.label210.TabIndex = 2;
            this.label210.Text = "日饮酒量:";
            ////
            //// label209
            ////
            this.label209.AutoSize = true;
            this.label209.Location = new System.Drawing.Point(15, 10);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(68, 20);
            this.label209.TabIndex = 0;
            this.label209.Text = "日吸烟量:";
            ////
            //// label195
            ////
            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point(28, 164);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(64, 20);
            this.label195.TabIndex = 445;
            this.label195.Text = "体      征:";
            ////
            //// panel13
            ////
            this.panel13.Controls.Add(this.m_cboGXYVisitTZXL);
            this.panel13.Controls.Add(this.m_cboGXYVisitTZTZZS);
            this.panel13.Controls.Add(this.m_cboGXYVisitTZTZ);
            this.panel13.Controls.Add(this.m_cboGXYVisitTZXYD);
            this.panel13.Controls.Add(this.m_cboGXYVisitTZXYG);
            this.panel13.Controls.Add(this.m_cboGXYVisitTZQT);
            this.panel13.Controls.Add(this.label187);
            this.panel13.Controls.Add(this.label194);
            this.panel13.Controls.Add(this.label188);
            this.panel13.Controls.Add(this.label193);
            this.panel13.Controls.Add(this.label189);
            this.panel13.Controls.Add(this.label192);
            this.panel13.Controls.Add(this.label190);
            this.panel13.Controls.Add(this.label191);
            this.panel13.Location = new System.Drawing.Point(102, 154);
            this.panel13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(866, 75);
            this.panel13.TabIndex = 3;
            ////
            //// m_cboGXYVisitTZXL
            ////
            this.m_cboGXYVisitTZXL.AccessibleDescription = "";
            this.m_cboGXYVisitTZXL.Location = new System.Drawing.Point(752, 7);
            this.m_cboGXYVisitTZXL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitTZXL.MaxLength = 4;
            this.m_cboGXYVisitTZXL.Name = "m_cboGXYVisitTZXL";
            this.m_cboGXYVisitTZXL.Size = new System.Drawing.Size(98, 26);
            this.m_cboGXYVisitTZXL.TabIndex = 4;
            ////
            //// m_cboGXYVisitTZTZZS
            ////
            this.m_cboGXYVisitTZTZZS.AccessibleDescription = "";
            this.m_cboGXYVisitTZTZZS.Location = new System.Drawing.Point(590, 7);
            this.m_cboGXYVisitTZTZZS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitTZTZZS.MaxLength = 5;
            this.m_cboGXYVisitTZTZZS.Name = "m_cboGXYVisitTZTZZS";
            this.m_cboGXYVisitTZTZZS.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitTZTZZS.TabIndex = 3;
            ////
            //// m_cboGXYVisitTZTZ
            ////
            this.m_cboGXYVisitTZTZ.AccessibleDescription = "";
            this.m_cboGXYVisitTZTZ.Location = new System.Drawing.Point(368, 8);
            this.m_cboGXYVisitTZTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitTZTZ.MaxLength = 4;
            this.m_cboGXYVisitTZTZ.Name = "m_cboGXYVisitTZTZ";
            this.m_cboGXYVisitTZTZ.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitTZTZ.TabIndex = 2;
            ////
            //// m_cboGXYVisitTZXYD
            ////
            this.m_cboGXYVisitTZXYD.AccessibleDescription = "";
            this.m_cboGXYVisitTZXYD.Location = new System.Drawing.Point(155, 9);
            this.m_cboGXYVisitTZXYD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitTZXYD.MaxLength = 4;
            this.m_cboGXYVisitTZXYD.Name = "m_cboGXYVisitTZXYD";
            this.m_cboGXYVisitTZXYD.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitTZXYD.TabIndex = 1;
            this.m_cboGXYVisitTZXYD.Validating += new System.ComponentModel.CancelEventHandler(this.m_cboGXYVisitTZXYD_Validating);
            ////
            //// m_cboGXYVisitTZXYG
            ////
            this.m_cboGXYVisitTZXYG.AccessibleDescription = "";
            this.m_cboGXYVisitTZXYG.Location = new System.Drawing.Point(53, 9);
            this.m_cboGXYVisitTZXYG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitTZXYG.MaxLength = 4;
            this.m_cboGXYVisitTZXYG.Name = "m_cboGXYVisitTZXYG";
            this.m_cboGXYVisitTZXYG.Size = new System.Drawing.Size(79, 26);
            this.m_cboGXYVisitTZXYG.TabIndex = 0;
            this.m_cboGXYVisitTZXYG.Validating += new System.ComponentModel.CancelEventHandler(this.m_cboGXYVisitTZXYD_Validating);
            ////
            //// m_cboGXYVisitTZQT
            ////
            this.m_cboGXYVisitTZQT.AccessibleDescription = "";
            this.m_cboGXYVisitTZQT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGXYVisitTZQT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitTZQT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGXYVisitTZQT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitTZQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGXYVisitTZQT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGXYVisitTZQT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGXYVisitTZQT.ListBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitTZQT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitTZQT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGXYVisitTZQT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGXYVisitTZQT.Location = new System.Drawing.Point(53, 40);
            this.m_cboGXYVisitTZQT.m_BlnEnableItemEventMenu = true;
            this.m_cboGXYVisitTZQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitTZQT.MaxLength = 32767;
            this.m_cboGXYVisitTZQT.Name = "m_cboGXYVisitTZQT";
            this.m_cboGXYVisitTZQT.SelectedIndex = -1;
            this.m_cboGXYVisitTZQT.SelectedItem = null;
            this.m_cboGXYVisitTZQT.SelectionStart = 0;
            this.m_cboGXYVisitTZQT.Size = new System.Drawing.Size(799, 26);
            this.m_cboGXYVisitTZQT.TabIndex = 5;
            this.m_cboGXYVisitTZQT.TextBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitTZQT.TextForeColor = System.Drawing.Color.Black;
            ////
            //// label187
            ////
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(10, 42);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(40, 20);
            this.label187.TabIndex = 111;
            this.label187.Text = "其他:";
            ////
            //// label194
            ////
            this.label194.AutoSize = true;
            this.label194.Location = new System.Drawing.Point(10, 10);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(40, 20);
            this.label194.TabIndex = 0;
            this.label194.Text = "血压:";
            ////
            //// label188
            ////
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(708, 10);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(40, 20);
            this.label188.TabIndex = 115;
            this.label188.Text = "心率:";
            ////
            //// label193
            ////
            this.label193.AutoSize = true;
            this.label193.Location = new System.Drawing.Point(136, 11);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(15, 20);
            this.label193.TabIndex = 1;
            this.label193.Text = "/";
            ////
            //// label189
            ////
            this.label189.AutoSize = true;
            this.label189.Location = new System.Drawing.Point(518, 10);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(68, 20);
            this.label189.TabIndex = 108;
            this.label189.Text = "体质指数:";
            ////
            //// label192
            ////
            this.label192.AutoSize = true;
            this.label192.Location = new System.Drawing.Point(238, 11);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(55, 20);
            this.label192.TabIndex = 104;
            this.label192.Text = "mmHg";
            ////
            //// label190
            ////
            this.label190.AutoSize = true;
            this.label190.Location = new System.Drawing.Point(451, 10);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(26, 20);
            this.label190.TabIndex = 107;
            this.label190.Text = "kg";
            ////
            //// label191
            ////
            this.label191.AutoSize = true;
            this.label191.Location = new System.Drawing.Point(324, 10);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(40, 20);
            this.label191.TabIndex = 2;
            this.label191.Text = "体重:";
            ////
            //// panel8
            ////
            this.panel8.Controls.Add(this.m_rdbGXYVisitFSDH);
            this.panel8.Controls.Add(this.m_rdbGXYVisitFSJT);
            this.panel8.Controls.Add(this.m_rdbGXYVisitFSMZ);
            this.panel8.Location = new System.Drawing.Point(102, 40);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(219, 39);
            this.panel8.TabIndex = 1;
            this.panel8.TabStop = true;
            ////
            //// m_rdbGXYVisitFSDH
            ////
            this.m_rdbGXYVisitFSDH.AutoSize = true;
            this.m_rdbGXYVisitFSDH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitFSDH.Location = new System.Drawing.Point(145, 7);
            this.m_rdbGXYVisitFSDH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitFSDH.Name = "m_rdbGXYVisitFSDH";
            this.m_rdbGXYVisitFSDH.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitFSDH.TabIndex = 2;
            this.m_rdbGXYVisitFSDH.TabStop = true;
            this.m_rdbGXYVisitFSDH.Text = "电话";
            this.m_rdbGXYVisitFSDH.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitFSJT
            ////
            this.m_rdbGXYVisitFSJT.AutoSize = true;
            this.m_rdbGXYVisitFSJT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitFSJT.Location = new System.Drawing.Point(75, 7);
            this.m_rdbGXYVisitFSJT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitFSJT.Name = "m_rdbGXYVisitFSJT";
            this.m_rdbGXYVisitFSJT.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitFSJT.TabIndex = 1;
            this.m_rdbGXYVisitFSJT.TabStop = true;
            this.m_rdbGXYVisitFSJT.Text = "家庭";
            this.m_rdbGXYVisitFSJT.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitFSMZ
            ////
            this.m_rdbGXYVisitFSMZ.AutoSize = true;
            this.m_rdbGXYVisitFSMZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitFSMZ.Location = new System.Drawing.Point(6, 7);
            this.m_rdbGXYVisitFSMZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitFSMZ.Name = "m_rdbGXYVisitFSMZ";
            this.m_rdbGXYVisitFSMZ.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGXYVisitFSMZ.TabIndex = 0;
            this.m_rdbGXYVisitFSMZ.TabStop = true;
            this.m_rdbGXYVisitFSMZ.Text = "门诊";
            this.m_rdbGXYVisitFSMZ.UseVisualStyleBackColor = true;
            ////
            //// label196
            ////
            this.label196.AutoSize = true;
            this.label196.Location = new System.Drawing.Point(28, 86);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(64, 20);
            this.label196.TabIndex = 96;
            this.label196.Text = "症      状:";
            ////
            //// label1
            ////
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 442;
            this.label1.Text = "随访方式:";
            ////
            //// panel14
            ////
            this.panel14.Controls.Add(this.m_ckbGXYVisitZZXZSZ);
            this.panel14.Controls.Add(this.m_ckbGXYVisitZZSZFM);
            this.panel14.Controls.Add(this.m_cboGXYVisitZZQT);
            this.panel14.Controls.Add(this.m_ckbGXYVisitZZBCXBZ);
            this.panel14.Controls.Add(this.m_ckbGXYVisitZZXJXM);
            this.panel14.Controls.Add(this.label280);
            this.panel14.Controls.Add(this.m_ckbGXYVisitZZHXKN);
            this.panel14.Controls.Add(this.m_ckbGXYVisitZZYHEM);
            this.panel14.Controls.Add(this.m_ckbGXYVisitEXOT);
            this.panel14.Controls.Add(this.m_ckbGXYVisitZZTTTY);
            this.panel14.Controls.Add(this.m_ckbGXYVisitZZWZZ);
            this.panel14.Location = new System.Drawing.Point(102, 78);
            this.panel14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(866, 77);
            this.panel14.TabIndex = 2;
            ////
            //// m_ckbGXYVisitZZXZSZ
            ////
            this.m_ckbGXYVisitZZXZSZ.AutoSize = true;
            this.m_ckbGXYVisitZZXZSZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZXZSZ.Location = new System.Drawing.Point(773, 7);
            this.m_ckbGXYVisitZZXZSZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZXZSZ.Name = "m_ckbGXYVisitZZXZSZ";
            this.m_ckbGXYVisitZZXZSZ.Size = new System.Drawing.Size(81, 24);
            this.m_ckbGXYVisitZZXZSZ.TabIndex = 8;
            this.m_ckbGXYVisitZZXZSZ.Text = "下肢水肿";
            this.m_ckbGXYVisitZZXZSZ.UseVisualStyleBackColor = true;
            ////
            //// m_ckbGXYVisitZZSZFM
            ////
            this.m_ckbGXYVisitZZSZFM.AutoSize = true;
            this.m_ckbGXYVisitZZSZFM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZSZFM.Location = new System.Drawing.Point(679, 7);
            this.m_ckbGXYVisitZZSZFM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZSZFM.Name = "m_ckbGXYVisitZZSZFM";
            this.m_ckbGXYVisitZZSZFM.Size = new System.Drawing.Size(81, 24);
            this.m_ckbGXYVisitZZSZFM.TabIndex = 7;
            this.m_ckbGXYVisitZZSZFM.Text = "四肢发麻";
            this.m_ckbGXYVisitZZSZFM.UseVisualStyleBackColor = true;
            ////
            //// m_cboGXYVisitZZQT
            ////
            this.m_cboGXYVisitZZQT.AccessibleDescription = "";
            this.m_cboGXYVisitZZQT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGXYVisitZZQT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitZZQT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGXYVisitZZQT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitZZQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGXYVisitZZQT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGXYVisitZZQT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGXYVisitZZQT.ListBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitZZQT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitZZQT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGXYVisitZZQT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGXYVisitZZQT.Location = new System.Drawing.Point(54, 40);
            this.m_cboGXYVisitZZQT.m_BlnEnableItemEventMenu = true;
            this.m_cboGXYVisitZZQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitZZQT.MaxLength = 32767;
            this.m_cboGXYVisitZZQT.Name = "m_cboGXYVisitZZQT";
            this.m_cboGXYVisitZZQT.SelectedIndex = -1;
            this.m_cboGXYVisitZZQT.SelectedItem = null;
            this.m_cboGXYVisitZZQT.SelectionStart = 0;
            this.m_cboGXYVisitZZQT.Size = new System.Drawing.Size(799, 26);
            this.m_cboGXYVisitZZQT.TabIndex = 9;
            this.m_cboGXYVisitZZQT.TextBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitZZQT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitZZQT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            ////
            //// m_ckbGXYVisitZZBCXBZ
            ////
            this.m_ckbGXYVisitZZBCXBZ.AutoSize = true;
            this.m_ckbGXYVisitZZBCXBZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZBCXBZ.Location = new System.Drawing.Point(554, 7);
            this.m_ckbGXYVisitZZBCXBZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZBCXBZ.Name = "m_ckbGXYVisitZZBCXBZ";
            this.m_ckbGXYVisitZZBCXBZ.Size = new System.Drawing.Size(109, 24);
            this.m_ckbGXYVisitZZBCXBZ.TabIndex = 6;
            this.m_ckbGXYVisitZZBCXBZ.Text = "鼻衄出血不止";
            this.m_ckbGXYVisitZZBCXBZ.UseVisualStyleBackColor = true;
            ////
            //// m_ckbGXYVisitZZXJXM
            ////
            this.m_ckbGXYVisitZZXJXM.AutoSize = true;
            this.m_ckbGXYVisitZZXJXM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZXJXM.Location = new System.Drawing.Point(460, 7);
            this.m_ckbGXYVisitZZXJXM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZXJXM.Name = "m_ckbGXYVisitZZXJXM";
            this.m_ckbGXYVisitZZXJXM.Size = new System.Drawing.Size(81, 24);
            this.m_ckbGXYVisitZZXJXM.TabIndex = 5;
            this.m_ckbGXYVisitZZXJXM.Text = "心悸胸闷";
            this.m_ckbGXYVisitZZXJXM.UseVisualStyleBackColor = true;
            ////
            //// label280
            ////
            this.label280.AutoSize = true;
            this.label280.Location = new System.Drawing.Point(4, 41);
            this.label280.Name = "label280";
            this.label280.Size = new System.Drawing.Size(40, 20);
            this.label280.TabIndex = 111;
            this.label280.Text = "其他:";
            ////
            //// m_ckbGXYVisitZZHXKN
            ////
            this.m_ckbGXYVisitZZHXKN.AutoSize = true;
            this.m_ckbGXYVisitZZHXKN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZHXKN.Location = new System.Drawing.Point(366, 7);
            this.m_ckbGXYVisitZZHXKN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZHXKN.Name = "m_ckbGXYVisitZZHXKN";
            this.m_ckbGXYVisitZZHXKN.Size = new System.Drawing.Size(81, 24);
            this.m_ckbGXYVisitZZHXKN.TabIndex = 4;
            this.m_ckbGXYVisitZZHXKN.Text = "呼吸困难";
            this.m_ckbGXYVisitZZHXKN.UseVisualStyleBackColor = true;
            ////
            //// m_ckbGXYVisitZZYHEM
            ////
            this.m_ckbGXYVisitZZYHEM.AutoSize = true;
            this.m_ckbGXYVisitZZYHEM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZYHEM.Location = new System.Drawing.Point(273, 7);
            this.m_ckbGXYVisitZZYHEM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZYHEM.Name = "m_ckbGXYVisitZZYHEM";
            this.m_ckbGXYVisitZZYHEM.Size = new System.Drawing.Size(81, 24);
            this.m_ckbGXYVisitZZYHEM.TabIndex = 3;
            this.m_ckbGXYVisitZZYHEM.Text = "眼花耳鸣";
            this.m_ckbGXYVisitZZYHEM.UseVisualStyleBackColor = true;
            ////
            //// m_ckbGXYVisitEXOT
            ////
            this.m_ckbGXYVisitEXOT.AutoSize = true;
            this.m_ckbGXYVisitEXOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitEXOT.Location = new System.Drawing.Point(179, 7);
            this.m_ckbGXYVisitEXOT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitEXOT.Name = "m_ckbGXYVisitEXOT";
            this.m_ckbGXYVisitEXOT.Size = new System.Drawing.Size(81, 24);
            this.m_ckbGXYVisitEXOT.TabIndex = 2;
            this.m_ckbGXYVisitEXOT.Text = "恶心呕吐";
            this.m_ckbGXYVisitEXOT.UseVisualStyleBackColor = true;
            ////
            //// m_ckbGXYVisitZZTTTY
            ////
            this.m_ckbGXYVisitZZTTTY.AutoSize = true;
            this.m_ckbGXYVisitZZTTTY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZTTTY.Location = new System.Drawing.Point(85, 7);
            this.m_ckbGXYVisitZZTTTY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZTTTY.Name = "m_ckbGXYVisitZZTTTY";
            this.m_ckbGXYVisitZZTTTY.Size = new System.Drawing.Size(81, 24);
            this.m_ckbGXYVisitZZTTTY.TabIndex = 1;
            this.m_ckbGXYVisitZZTTTY.Text = "头痛头晕";
            this.m_ckbGXYVisitZZTTTY.UseVisualStyleBackColor = true;
            ////
            //// m_ckbGXYVisitZZWZZ
            ////
            this.m_ckbGXYVisitZZWZZ.AutoSize = true;
            this.m_ckbGXYVisitZZWZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZWZZ.Location = new System.Drawing.Point(7, 7);
            this.m_ckbGXYVisitZZWZZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZWZZ.Name = "m_ckbGXYVisitZZWZZ";
            this.m_ckbGXYVisitZZWZZ.Size = new System.Drawing.Size(67, 24);
            this.m_ckbGXYVisitZZWZZ.TabIndex = 0;
            this.m_ckbGXYVisitZZWZZ.Text = "无症状";
            this.m_ckbGXYVisitZZWZZ.UseVisualStyleBackColor = true;
            this.m_ckbGXYVisitZZWZZ.CheckedChanged += new System.EventHandler(this.m_ckbGXYVisitZZWZZ_CheckedChanged);
            ////
            //// m_dtpGXYVisitTime
            ////
            this.m_dtpGXYVisitTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpGXYVisitTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpGXYVisitTime.Location = new System.Drawing.Point(102, 12);
            this.m_dtpGXYVisitTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateDay;
            this.m_dtpGXYVisitTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpGXYVisitTime.Mask = "0000年90月90日";
            this.m_dtpGXYVisitTime.Name = "m_dtpGXYVisitTime";
            this.m_dtpGXYVisitTime.Size = new System.Drawing.Size(138, 26);
            this.m_dtpGXYVisitTime.TabIndex = 0;
            this.m_dtpGXYVisitTime.ValidatingType = typeof(System.DateTime);
            ////
            //// label184
            ////
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(21, 15);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(74, 20);
            this.label184.TabIndex = 440;
            this.label184.Text = "*随访日期:";
            ////
            //// tabPage11
            ////
            this.tabPage11.BackColor = System.Drawing.Color.White;
            this.tabPage11.Controls.Add(this.label283);
            this.tabPage11.Controls.Add(this.m_txtGXY_SFYJ);
            this.tabPage11.Controls.Add(this.m_txtListGXY_FWDXQM);
            this.tabPage11.Controls.Add(this.label282);
            this.tabPage11.Controls.Add(this.panel78);
            this.tabPage11.Controls.Add(this.label222);
            this.tabPage11.Controls.Add(this.m_cboGXYVisitJGJKB);
            this.tabPage11.Controls.Add(this.m_listGXYVisitYYQK);
            this.tabPage11.Controls.Add(this.label204);
            this.tabPage11.Controls.Add(this.m_txtListGXYVisitLRR);
            this.tabPage11.Controls.Add(this.panel71);
            this.tabPage11.Controls.Add(this.label205);
            this.tabPage11.Controls.Add(this.label197);
            this.tabPage11.Controls.Add(this.panel72);
            this.tabPage11.Controls.Add(this.m_txtListGXYVisitSFYSQM);
            this.tabPage11.Controls.Add(this.label278);
            this.tabPage11.Controls.Add(this.label186);
            this.tabPage11.Controls.Add(this.label198);
            this.tabPage11.Controls.Add(this.m_dtpGXYVisitNextTime);
            this.tabPage11.Controls.Add(this.label199);
            this.tabPage11.Location = new System.Drawing.Point(4, 29);
            this.tabPage11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage11.Size = new System.Drawing.Size(977, 524);
            this.tabPage11.TabIndex = 1;
            this.tabPage11.Text = "第二页";
            this.tabPage11.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage11_Paint);
            ////
            //// label283
            ////
            this.label283.AutoSize = true;
            this.label283.Location = new System.Drawing.Point(39, 324);
            this.label283.Name = "label283";
            this.label283.Size = new System.Drawing.Size(68, 20);
            this.label283.TabIndex = 462;
            this.label283.Text = "随访意见:";
            ////
            //// m_txtGXY_SFYJ
            ////
            this.m_txtGXY_SFYJ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtGXY_SFYJ.Location = new System.Drawing.Point(113, 321);
            this.m_txtGXY_SFYJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGXY_SFYJ.MaxLength = 200;
            this.m_txtGXY_SFYJ.Name = "m_txtGXY_SFYJ";
            this.m_txtGXY_SFYJ.Size = new System.Drawing.Size(854, 84);
            this.m_txtGXY_SFYJ.TabIndex = 5;
            this.m_txtGXY_SFYJ.Text = "";
            ////
            //// m_txtListGXY_FWDXQM
            ////
            this.m_txtListGXY_FWDXQM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListGXY_FWDXQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LIKE;
            this.m_txtListGXY_FWDXQM.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListGXY_FWDXQM.Location = new System.Drawing.Point(630, 422);
            this.m_txtListGXY_FWDXQM.m_blnFocuseShow = true;
            this.m_txtListGXY_FWDXQM.m_blnIsReGetData = false;
            this.m_txtListGXY_FWDXQM.m_blnPagination = true;
            this.m_txtListGXY_FWDXQM.m_BlnSendTabSelectOK = true;
            this.m_txtListGXY_FWDXQM.m_dtbDataSourse = null;
            this.m_txtListGXY_FWDXQM.m_intDelayTime = 100;
            this.m_txtListGXY_FWDXQM.m_intPageRows = 10;
            this.m_txtListGXY_FWDXQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOMLEFT;
            this.m_txtListGXY_FWDXQM.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListGXY_FWDXQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListGXY_FWDXQM.m_strSaveField = "empid_chr";
            this.m_txtListGXY_FWDXQM.m_strShowField = "lastname_vchr";
            this.m_txtListGXY_FWDXQM.m_strSQL = null;
            this.m_txtListGXY_FWDXQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListGXY_FWDXQM.Name = "m_txtListGXY_FWDXQM";
            this.m_txtListGXY_FWDXQM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListGXY_FWDXQM.Size = new System.Drawing.Size(125, 23);
            this.m_txtListGXY_FWDXQM.TabIndex = 8;

            ////
            //// label282
            ////
            this.label282.AutoSize = true;
            this.label282.Location = new System.Drawing.Point(530, 422);
            this.label282.Name = "label282";
            this.label282.Size = new System.Drawing.Size(96, 20);
            this.label282.TabIndex = 460;
            this.label282.Text = "服务对象签名:";
            ////
            //// panel78
            ////
            this.panel78.Controls.Add(this.m_rdbGXYVisitCCSFFLBFZ);
            this.panel78.Controls.Add(this.m_rdbGXYVisitCCSFFLBLFY);
            this.panel78.Controls.Add(this.m_rdbGXYVisitCCSFFLKZBMY);
            this.panel78.Controls.Add(this.m_rdbGXYVisitCCSFFLKZMY);
            this.panel78.Location = new System.Drawing.Point(113, 6);
            this.panel78.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel78.Name = "panel78";
            this.panel78.Size = new System.Drawing.Size(825, 37);
            this.panel78.TabIndex = 0;
            this.panel78.TabStop = true;
            ////
            //// m_rdbGXYVisitCCSFFLBFZ
            ////
            this.m_rdbGXYVisitCCSFFLBFZ.AutoSize = true;
            this.m_rdbGXYVisitCCSFFLBFZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitCCSFFLBFZ.Location = new System.Drawing.Point(322, 6);
            this.m_rdbGXYVisitCCSFFLBFZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitCCSFFLBFZ.Name = "m_rdbGXYVisitCCSFFLBFZ";
            this.m_rdbGXYVisitCCSFFLBFZ.Size = new System.Drawing.Size(68, 24);
            this.m_rdbGXYVisitCCSFFLBFZ.TabIndex = 3;
            this.m_rdbGXYVisitCCSFFLBFZ.TabStop = true;
            this.m_rdbGXYVisitCCSFFLBFZ.Text = "并发症";
            this.m_rdbGXYVisitCCSFFLBFZ.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitCCSFFLBLFY
            ////
            this.m_rdbGXYVisitCCSFFLBLFY.AutoSize = true;
            this.m_rdbGXYVisitCCSFFLBLFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitCCSFFLBLFY.Location = new System.Drawing.Point(223, 6);
            this.m_rdbGXYVisitCCSFFLBLFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitCCSFFLBLFY.Name = "m_rdbGXYVisitCCSFFLBLFY";
            this.m_rdbGXYVisitCCSFFLBLFY.Size = new System.Drawing.Size(82, 24);
            this.m_rdbGXYVisitCCSFFLBLFY.TabIndex = 2;
            this.m_rdbGXYVisitCCSFFLBLFY.TabStop = true;
            this.m_rdbGXYVisitCCSFFLBLFY.Text = "不良反应";
            this.m_rdbGXYVisitCCSFFLBLFY.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitCCSFFLKZBMY
            ////
            this.m_rdbGXYVisitCCSFFLKZBMY.AutoSize = true;
            this.m_rdbGXYVisitCCSFFLKZBMY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitCCSFFLKZBMY.Location = new System.Drawing.Point(105, 6);
            this.m_rdbGXYVisitCCSFFLKZBMY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitCCSFFLKZBMY.Name = "m_rdbGXYVisitCCSFFLKZBMY";
            this.m_rdbGXYVisitCCSFFLKZBMY.Size = new System.Drawing.Size(96, 24);
            this.m_rdbGXYVisitCCSFFLKZBMY.TabIndex = 1;
            this.m_rdbGXYVisitCCSFFLKZBMY.TabStop = true;
            this.m_rdbGXYVisitCCSFFLKZBMY.Text = "控制不满意";
            this.m_rdbGXYVisitCCSFFLKZBMY.UseVisualStyleBackColor = true;
            ////
            //// m_rdbGXYVisitCCSFFLKZMY
            ////
            this.m_rdbGXYVisitCCSFFLKZMY.AutoSize = true;
            this.m_rdbGXYVisitCCSFFLKZMY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGXYVisitCCSFFLKZMY.Location = new System.Drawing.Point(5, 6);
            this.m_rdbGXYVisitCCSFFLKZMY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGXYVisitCCSFFLKZMY.Name = "m_rdbGXYVisitCCSFFLKZMY";
            this.m_rdbGXYVisitCCSFFLKZMY.Size = new System.Drawing.Size(82, 24);
            this.m_rdbGXYVisitCCSFFLKZMY.TabIndex = 0;
            this.m_rdbGXYVisitCCSFFLKZMY.TabStop = true;
            this.m_rdbGXYVisitCCSFFLKZMY.Text = "控制满意";
            this.m_rdbGXYVisitCCSFFLKZMY.UseVisualStyleBackColor = true;
            ////
            //// label222
            ////
            this.label222.AutoSize = true;
            this.label222.Location = new System.Drawing.Point(11, 14);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(96, 20);
            this.label222.TabIndex = 458;
            this.label222.Text = "此次随访分类:";
            ////
            //// m_cboGXYVisitJGJKB
            ////
            this.m_cboGXYVisitJGJKB.AccessibleDescription = "";
            this.m_cboGXYVisitJGJKB.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGXYVisitJGJKB.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitJGJKB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGXYVisitJGJKB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitJGJKB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGXYVisitJGJKB.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGXYVisitJGJKB.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGXYVisitJGJKB.ListBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitJGJKB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGXYVisitJGJKB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGXYVisitJGJKB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGXYVisitJGJKB.Location = new System.Drawing.Point(664, 284);
            this.m_cboGXYVisitJGJKB.m_BlnEnableItemEventMenu = true;
            this.m_cboGXYVisitJGJKB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGXYVisitJGJKB.MaxLength = 50;
            this.m_cboGXYVisitJGJKB.Name = "m_cboGXYVisitJGJKB";
            this.m_cboGXYVisitJGJKB.SelectedIndex = -1;
            this.m_cboGXYVisitJGJKB.SelectedItem = null;
            this.m_cboGXYVisitJGJKB.SelectionStart = 0;
            this.m_cboGXYVisitJGJKB.Size = new System.Drawing.Size(303, 26);
            this.m_cboGXYVisitJGJKB.TabIndex = 4;
            this.m_cboGXYVisitJGJKB.TextBackColor = System.Drawing.Color.White;
            this.m_cboGXYVisitJGJKB.TextForeColor = System.Drawing.Color.Black;
            ////
            //// m_listGXYVisitYYQK
            ////
            this.m_listGXYVisitYYQK.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader63,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader48});
            this.m_listGXYVisitYYQK.ContextMenuStrip = this.contextMenuStrip1;
            this.m_listGXYVisitYYQK.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_listGXYVisitYYQK.ForeColor = System.Drawing.Color.Black;
            this.m_listGXYVisitYYQK.FullRowSelect = true;
            this.m_listGXYVisitYYQK.GridLines = true;
            this.m_listGXYVisitYYQK.HideSelection = false;
            this.m_listGXYVisitYYQK.Location = new System.Drawing.Point(113, 46);
            this.m_listGXYVisitYYQK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_listGXYVisitYYQK.MultiSelect = false;
            this.m_listGXYVisitYYQK.Name = "m_listGXYVisitYYQK";
            this.m_listGXYVisitYYQK.OwnerDraw = true;
            this.m_listGXYVisitYYQK.Size = new System.Drawing.Size(854, 227);
            this.m_listGXYVisitYYQK.TabIndex = 1;
            this.m_listGXYVisitYYQK.UseCompatibleStateImageBehavior = false;
            this.m_listGXYVisitYYQK.View = System.Windows.Forms.View.Details;
            this.m_listGXYVisitYYQK.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_listGXYVisitYYQK.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_listGXYVisitYYQK.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_listGXYVisitYYQK.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_listGXYVisitYYQK.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            ////
            //// columnHeader41
            ////
            this.columnHeader41.Text = "序号";
            this.columnHeader41.Width = 45;
            ////
            //// columnHeader42
            ////
            this.columnHeader42.Text = "药物名称";
            this.columnHeader42.Width = 180;
            ////
            //// columnHeader43
            ////
            this.columnHeader43.Text = "用法";
            this.columnHeader43.Width = 80;
            ////
            //// columnHeader44
            ////
            this.columnHeader44.Text = "用量";
            ////
            //// columnHeader63
            ////
            this.columnHeader63.Text = "用药时间";
            this.columnHeader63.Width = 75;
            ////
            //// columnHeader45
            ////
            this.columnHeader45.Text = "单位";
            ////
            //// columnHeader46
            ////
            this.columnHeader46.Text = "不良反应";
            this.columnHeader46.Width = 75;
            ////
            //// columnHeader47
            ////
            this.columnHeader47.Text = "频率";
            ////
            //// columnHeader48
            ////
            this.columnHeader48.Text = "副作用";
            this.columnHeader48.Width = 170;
            ////
            //// label204
            ////
            this.label204.AutoSize = true;
            this.label204.Location = new System.Drawing.Point(577, 286);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(82, 20);
            this.label204.TabIndex = 4;
            this.label204.Text = "机构及科室:";
            ////
            //// m_txtListGXYVisitLRR
            ////
            this.m_txtListGXYVisitLRR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListGXYVisitLRR.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LIKE;
            this.m_txtListGXYVisitLRR.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListGXYVisitLRR.Location = new System.Drawing.Point(842, 422);
            this.m_txtListGXYVisitLRR.m_blnFocuseShow = true;
            this.m_txtListGXYVisitLRR.m_blnIsReGetData = false;
            this.m_txtListGXYVisitLRR.m_blnPagination = true;
            this.m_txtListGXYVisitLRR.m_BlnSendTabSelectOK = true;
            this.m_txtListGXYVisitLRR.m_dtbDataSourse = null;
            this.m_txtListGXYVisitLRR.m_intDelayTime = 100;
            this.m_txtListGXYVisitLRR.m_intPageRows = 10;
            this.m_txtListGXYVisitLRR.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOMLEFT;
            this.m_txtListGXYVisitLRR.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListGXYVisitLRR.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListGXYVisitLRR.m_strSaveField = "empid_chr";
            this.m_txtListGXYVisitLRR.m_strShowField = "lastname_vchr";
            this.m_txtListGXYVisitLRR.m_strSQL = null;
            this.m_txtListGXYVisitLRR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListGXYVisitLRR.Name = "m_txtListGXYVisitLRR";
            this.m_txtListGXYVisitLRR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListGXYVisitLRR.Size = new System.Drawing.Size(125, 23);
            this.m_txtListGXYVisitLRR.TabIndex = 9;
            this.m_txtListGXYVisitLRR.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            this.m_txtListGXYVisitLRR.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtListGXYVisitLRR_Validating);
            ////
            //// panel71
            ////
            this.panel71.Controls.Add(this.m_ckbGXYVisitZZYYHZYQ);
            this.panel71.Controls.Add(this.m_ckbGXYVisitZZYYFHZZTJ);
            this.panel71.Location = new System.Drawing.Point(320, 279);
            this.panel71.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel71.Name = "panel71";
            this.panel71.Size = new System.Drawing.Size(232, 36);
            this.panel71.TabIndex = 3;
            this.panel71.TabStop = true;
            ////
            //// m_ckbGXYVisitZZYYHZYQ
            ////
            this.m_ckbGXYVisitZZYYHZYQ.AutoSize = true;
            this.m_ckbGXYVisitZZYYHZYQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZYYHZYQ.Location = new System.Drawing.Point(135, 6);
            this.m_ckbGXYVisitZZYYHZYQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZYYHZYQ.Name = "m_ckbGXYVisitZZYYHZYQ";
            this.m_ckbGXYVisitZZYYHZYQ.Size = new System.Drawing.Size(81, 24);
            this.m_ckbGXYVisitZZYYHZYQ.TabIndex = 1;
            this.m_ckbGXYVisitZZYYHZYQ.Text = "患者要求";
            this.m_ckbGXYVisitZZYYHZYQ.UseVisualStyleBackColor = true;
            ////
            //// m_ckbGXYVisitZZYYFHZZTJ
            ////
            this.m_ckbGXYVisitZZYYFHZZTJ.AutoSize = true;
            this.m_ckbGXYVisitZZYYFHZZTJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbGXYVisitZZYYFHZZTJ.Location = new System.Drawing.Point(6, 6);
            this.m_ckbGXYVisitZZYYFHZZTJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbGXYVisitZZYYFHZZTJ.Name = "m_ckbGXYVisitZZYYFHZZTJ";
            this.m_ckbGXYVisitZZYYFHZZTJ.Size = new System.Drawing.Size(109, 24);
            this.m_ckbGXYVisitZZYYFHZZTJ.TabIndex = 0;
            this.m_ckbGXYVisitZZYYFHZZTJ.Text = "符合转诊条件";
            this.m_ckbGXYVisitZZYYFHZZTJ.UseVisualStyleBackColor = true;
            ////
            //// label205
            ////
            this.label205.AutoSize = true;
            this.label205.Location = new System.Drawing.Point(247, 286);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(68, 20);
            this.label205.TabIndex = 2;
            this.label205.Text = "转诊原因:";
            ////
            //// label197
            ////
            this.label197.AutoSize = true;
            this.label197.Location = new System.Drawing.Point(778, 422);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(60, 20);
            this.label197.TabIndex = 198;
            this.label197.Text = "*录入人:";

        }
    }
}
