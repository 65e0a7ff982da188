/*
 * Builds and docks the panel's controls, then wires their events to handlers.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    partial class ctl3DReconstructionBox
    {
        /// <summary>
        /// Layouts are suspended until every child is added, then resumed together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl3DReconstructionBox));
            this.m_pnlTool = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.m_pnlLightAndShadow = new System.Windows.Forms.Panel();
            this.m_cboCloseShadow = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.m_tlpLightAndShadow = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_tlpBtnGroup = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.m_pnlPosition = new System.Windows.Forms.Panel();
            this.m_tlpPosition = new System.Windows.Forms.TableLayoutPanel();
            this.line2 = new System.Windows.Forms.Label();
            this.m_tlpPositionTitle = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_pnlValueControl = new System.Windows.Forms.Panel();
            this.line1 = new System.Windows.Forms.Label();
            this.m_tlpValueControl = new System.Windows.Forms.TableLayoutPanel();
            this.m_txtValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tlpControl = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnlSegmentation = new System.Windows.Forms.Panel();
            this.m_pnlSurface = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.m_tlpSurface = new System.Windows.Forms.TableLayoutPanel();
            this.m_gboSagittalPlane = new System.Windows.Forms.GroupBox();
            this.m_pboSagittalPlane = new System.Windows.Forms.PictureBox();
            this.m_gboCoronalPlane = new System.Windows.Forms.GroupBox();
            this.m_pboCoronalPlane = new System.Windows.Forms.PictureBox();
            this.m_gboTransversePlane = new System.Windows.Forms.GroupBox();
            this.m_pboTransversePlane = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.m_pnlSegControl = new System.Windows.Forms.Panel();
            this.m_cboSeedPoint = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.m_tlpSegControl = new System.Windows.Forms.TableLayoutPanel();
            this.m_lsbSeedPoint = new System.Windows.Forms.ListBox();
            this.m_cmsSeedPoint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除种子点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label22 = new System.Windows.Forms.Label();
            this.axViewBox = new AxVBoxLib.AxVBox();
            this.m_tbaScatteredLight = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx();
            this.m_tbaAmbientLight = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx();
            this.m_tbaReflectedLight = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx();
            this.m_tbaLightIntensity = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx();
            this.m_nudAmbientLight = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DNumericUpDown();
            this.m_nudScatteredLight = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DNumericUpDown();
            this.m_nudReflectedLight = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DNumericUpDown();
            this.m_nudLightIntensity = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DNumericUpDown();
            this.m_btnOpenSegControl = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnRevokeRemove = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnRemoveArcBracket = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnRemoveStraightBracket = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnClearProcess = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnGradientTransparency = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnGaussSmooth = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnFuzzyProcess = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnReadParam = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnSaveParam = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnBSplineResample = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnInit = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnClean = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_uclBones = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclCalCareous = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclClot = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclSkin = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclSoftTissue = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclTissue = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclBloodVessel = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclLiver_2 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclLiver_1 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclKidney = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_uclBlood = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem();
            this.m_tbaUpperThreshold = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx();
            this.m_tbaLowerThreshold = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx();
            this.m_nudUpperThreshold = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DNumericUpDown();
            this.m_nudLowerThreshold = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DNumericUpDown();
            this.m_btnResetSeedPoint = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnReturnTool = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnSPSegment = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_btnSPRefresh = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom();
            this.m_pnlTool.SuspendLayout();
            this.m_pnlLightAndShadow.SuspendLayout();
            this.m_tlpLightAndShadow.SuspendLayout();
            this.m_tlpBtnGroup.SuspendLayout();
            this.m_pnlPosition.SuspendLayout();
            this.m_tlpPosition.SuspendLayout();
            this.m_tlpPositionTitle.SuspendLayout();
            this.m_pnlValueControl.SuspendLayout();
            this.m_tlpValueControl.SuspendLayout();
            this.m_tlpControl.SuspendLayout();
            this.m_pnlSegmentation.SuspendLayout();
            this.m_pnlSurface.SuspendLayout();
            this.m_tlpSurface.SuspendLayout();
            this.m_gboSagittalPlane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboSagittalPlane)).BeginInit();
            this.m_gboCoronalPlane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboCoronalPlane)).BeginInit();
            this.m_gboTransversePlane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboTransversePlane)).BeginInit();
            this.m_pnlSegControl.SuspendLayout();
            this.m_tlpSegControl.SuspendLayout();
            this.m_cmsSeedPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudAmbientLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudScatteredLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudReflectedLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudLightIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudUpperThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudLowerThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlTool
            // 
            this.m_pnlTool.AutoScroll = true;
            this.m_pnlTool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.m_pnlTool.Controls.Add(this.label16);
            this.m_pnlTool.Controls.Add(this.m_pnlLightAndShadow);
            this.m_pnlTool.Controls.Add(this.label9);
            this.m_pnlTool.Controls.Add(this.m_tlpBtnGroup);
            this.m_pnlTool.Controls.Add(this.label4);
            this.m_pnlTool.Controls.Add(this.m_pnlPosition);
            this.m_pnlTool.Controls.Add(this.m_pnlValueControl);
            this.m_pnlTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlTool.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_pnlTool.Location = new System.Drawing.Point(3, 3);
            this.m_pnlTool.Name = "m_pnlTool";
            this.m_pnlTool.Padding = new System.Windows.Forms.Padding(6);
            this.m_pnlTool.Size = new System.Drawing.Size(369, 762);
            this.m_pnlTool.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.label16.Location = new System.Drawing.Point(6, 745);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(357, 8);
            this.label16.TabIndex = 9;
            // 
            // m_pnlLightAndShadow
            // 
            this.m_pnlLightAndShadow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.m_pnlLightAndShadow.Controls.Add(this.m_cboCloseShadow);
            this.m_pnlLightAndShadow.Controls.Add(this.label10);
            this.m_pnlLightAndShadow.Controls.Add(this.m_tlpLightAndShadow);
            this.m_pnlLightAndShadow.Controls.Add(this.label13);
            this.m_pnlLightAndShadow.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlLightAndShadow.Location = new System.Drawing.Point(6, 588);
            this.m_pnlLightAndShadow.Name = "m_pnlLightAndShadow";
            this.m_pnlLightAndShadow.Padding = new System.Windows.Forms.Padding(1);
            this.m_pnlLightAndShadow.Size = new System.Drawing.Size(357, 157);
            this.m_pnlLightAndShadow.TabIndex = 8;
            // 
            // m_cboCloseShadow
            // 
            this.m_cboCloseShadow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cboCloseShadow.AutoSize = true;
            this.m_cboCloseShadow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.m_cboCloseShadow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cboCloseShadow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCloseShadow.ForeColor = System.Drawing.Color.White;
            this.m_cboCloseShadow.Location = new System.Drawing.Point(275, 6);
            this.m_cboCloseShadow.Name = "m_cboCloseShadow";
            this.m_cboCloseShadow.Size = new System.Drawing.Size(75, 21);
            this.m_cboCloseShadow.TabIndex = 4;
            this.m_cboCloseShadow.Text = "关闭阴影";
            this.m_cboCloseShadow.UseVisualStyleBackColor = false;
            this.m_cboCloseShadow.CheckedChanged += new System.EventHandler(this.m_cboCloseShadow_CheckedChanged);
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(1, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(355, 1);
            this.label10.TabIndex = 2;
            // 
            // m_tlpLightAndShadow
            // 
            this.m_tlpLightAndShadow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_tlpLightAndShadow.ColumnCount = 3;
            this.m_tlpLightAndShadow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_tlpLightAndShadow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpLightAndShadow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_tlpLightAndShadow.Controls.Add(this.label15, 0, 3);
            this.m_tlpLightAndShadow.Controls.Add(this.label14, 0, 1);
            this.m_tlpLightAndShadow.Controls.Add(this.label12, 0, 2);
            this.m_tlpLightAndShadow.Controls.Add(this.label11, 0, 0);
            this.m_tlpLightAndShadow.Controls.Add(this.m_tbaScatteredLight, 1, 1);
            this.m_tlpLightAndShadow.Controls.Add(this.m_tbaAmbientLight, 1, 0);
            this.m_tlpLightAndShadow.Controls.Add(this.m_tbaReflectedLight, 1, 2);
            this.m_tlpLightAndShadow.Controls.Add(this.m_tbaLightIntensity, 1, 3);
            this.m_tlpLightAndShadow.Controls.Add(this.m_nudAmbientLight, 2, 0);
            this.m_tlpLightAndShadow.Controls.Add(this.m_nudScatteredLight, 2, 1);
            this.m_tlpLightAndShadow.Controls.Add(this.m_nudReflectedLight, 2, 2);
            this.m_tlpLightAndShadow.Controls.Add(this.m_nudLightIntensity, 2, 3);
            this.m_tlpLightAndShadow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpLightAndShadow.Location = new System.Drawing.Point(1, 27);
            this.m_tlpLightAndShadow.Name = "m_tlpLightAndShadow";
            this.m_tlpLightAndShadow.Padding = new System.Windows.Forms.Padding(3);
            this.m_tlpLightAndShadow.RowCount = 4;
            this.m_tlpLightAndShadow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpLightAndShadow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpLightAndShadow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpLightAndShadow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpLightAndShadow.Size = new System.Drawing.Size(355, 129);
            this.m_tlpLightAndShadow.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(6, 96);
            this.label15.Margin = new System.Windows.Forms.Padding(3);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 27);
            this.label15.TabIndex = 7;
            this.label15.Text = "高光强度";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(6, 36);
            this.label14.Margin = new System.Windows.Forms.Padding(3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 24);
            this.label14.TabIndex = 6;
            this.label14.Text = "散射光";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(6, 66);
            this.label12.Margin = new System.Windows.Forms.Padding(3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 24);
            this.label12.TabIndex = 5;
            this.label12.Text = "反射光";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(6, 6);
            this.label11.Margin = new System.Windows.Forms.Padding(3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 24);
            this.label11.TabIndex = 4;
            this.label11.Text = "环境光";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(1, 1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(355, 26);
            this.label13.TabIndex = 0;
            this.label13.Text = "光照和阴影";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(6, 580);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(357, 8);
            this.label9.TabIndex = 7;
            // 
            // m_tlpBtnGroup
            // 
            this.m_tlpBtnGroup.ColumnCount = 3;
            this.m_tlpBtnGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_tlpBtnGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_tlpBtnGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_tlpBtnGroup.Controls.Add(this.m_btnOpenSegControl, 0, 4);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnRevokeRemove, 2, 3);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnRemoveArcBracket, 1, 3);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnRemoveStraightBracket, 0, 3);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnClearProcess, 2, 2);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnGradientTransparency, 1, 2);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnGaussSmooth, 0, 2);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnFuzzyProcess, 2, 1);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnReadParam, 1, 1);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnSaveParam, 0, 1);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnBSplineResample, 2, 0);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnInit, 1, 0);
            this.m_tlpBtnGroup.Controls.Add(this.m_btnClean, 0, 0);
            this.m_tlpBtnGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tlpBtnGroup.Location = new System.Drawing.Point(6, 415);
            this.m_tlpBtnGroup.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_tlpBtnGroup.Name = "m_tlpBtnGroup";
            this.m_tlpBtnGroup.RowCount = 5;
            this.m_tlpBtnGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_tlpBtnGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_tlpBtnGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_tlpBtnGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_tlpBtnGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_tlpBtnGroup.Size = new System.Drawing.Size(357, 165);
            this.m_tlpBtnGroup.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(6, 407);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(357, 8);
            this.label4.TabIndex = 3;
            // 
            // m_pnlPosition
            // 
            this.m_pnlPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.m_pnlPosition.Controls.Add(this.m_tlpPosition);
            this.m_pnlPosition.Controls.Add(this.line2);
            this.m_pnlPosition.Controls.Add(this.m_tlpPositionTitle);
            this.m_pnlPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlPosition.Location = new System.Drawing.Point(6, 93);
            this.m_pnlPosition.Name = "m_pnlPosition";
            this.m_pnlPosition.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.m_pnlPosition.Size = new System.Drawing.Size(357, 314);
            this.m_pnlPosition.TabIndex = 1;
            // 
            // m_tlpPosition
            // 
            this.m_tlpPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.m_tlpPosition.ColumnCount = 1;
            this.m_tlpPosition.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpPosition.Controls.Add(this.m_uclBones, 0, ParamSeq10);
            this.m_tlpPosition.Controls.Add(this.m_uclCalCareous, 0, 9);
            this.m_tlpPosition.Controls.Add(this.m_uclClot, 0, 8);
            this.m_tlpPosition.Controls.Add(this.m_uclSkin, 0, 7);
            this.m_tlpPosition.Controls.Add(this.m_uclSoftTissue, 0, 6);
            this.m_tlpPosition.Controls.Add(this.m_uclTissue, 0, 5);
            this.m_tlpPosition.Controls.Add(this.m_uclBloodVessel, 0, 4);
            this.m_tlpPosition.Controls.Add(this.m_uclLiver_2, 0, 3);
            this.m_tlpPosition.Controls.Add(this.m_uclLiver_1, 0, 2);
            this.m_tlpPosition.Controls.Add(this.m_uclKidney, 0, 1);
            this.m_tlpPosition.Controls.Add(this.m_uclBlood, 0, 0);
            this.m_tlpPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpPosition.Location = new System.Drawing.Point(1, 27);
            this.m_tlpPosition.Name = "m_tlpPosition";
            this.m_tlpPosition.RowCount = 12;
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPosition.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.m_tlpPosition.Size = new System.Drawing.Size(355, 286);
            this.m_tlpPosition.TabIndex = 15;
            // 
            // line2
            // 
            this.line2.Dock = System.Windows.Forms.DockStyle.Top;
            this.line2.Location = new System.Drawing.Point(1, 26);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(355, 1);
            this.line2.TabIndex = 3;
            // 
            // m_tlpPositionTitle
            // 
            this.m_tlpPositionTitle.ColumnCount = 4;
            this.m_tlpPositionTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_tlpPositionTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpPositionTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_tlpPositionTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_tlpPositionTitle.Controls.Add(this.label8, 2, 0);
            this.m_tlpPositionTitle.Controls.Add(this.label7, 3, 0);
            this.m_tlpPositionTitle.Controls.Add(this.label6, 0, 0);
            this.m_tlpPositionTitle.Controls.Add(this.label5, 1, 0);
            this.m_tlpPositionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tlpPositionTitle.Location = new System.Drawing.Point(1, 0);
            this.m_tlpPositionTitle.Name = "m_tlpPositionTitle";
            this.m_tlpPositionTitle.RowCount = 1;
            this.m_tlpPositionTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpPositionTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.m_tlpPositionTitle.Size = new System.Drawing.Size(355, 26);
            this.m_tlpPositionTitle.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(215, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 26);
            this.label8.TabIndex = 4;
            this.label8.Text = "颜色控制";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(285, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 26);
            this.label7.TabIndex = 3;
            this.label7.Text = "灰度控制";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 26);
            this.label6.TabIndex = 2;
            this.label6.Text = "名称";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(70, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 26);
            this.label5.TabIndex = 1;
            this.label5.Text = "透明度";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_pnlValueControl
            // 
            this.m_pnlValueControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.m_pnlValueControl.Controls.Add(this.line1);
            this.m_pnlValueControl.Controls.Add(this.m_tlpValueControl);
            this.m_pnlValueControl.Controls.Add(this.label1);
            this.m_pnlValueControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlValueControl.Location = new System.Drawing.Point(6, 6);
            this.m_pnlValueControl.Name = "m_pnlValueControl";
            this.m_pnlValueControl.Padding = new System.Windows.Forms.Padding(1);
            this.m_pnlValueControl.Size = new System.Drawing.Size(357, 87);
            this.m_pnlValueControl.TabIndex = 0;
            // 
            // line1
            // 
            this.line1.Dock = System.Windows.Forms.DockStyle.Top;
            this.line1.Location = new System.Drawing.Point(1, 27);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(355, 1);
            this.line1.TabIndex = 2;
            // 
            // m_tlpValueControl
            // 
            this.m_tlpValueControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_tlpValueControl.ColumnCount = 4;
            this.m_tlpValueControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_tlpValueControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpValueControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_tlpValueControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.m_tlpValueControl.Controls.Add(this.m_txtValue, 3, 0);
            this.m_tlpValueControl.Controls.Add(this.label3, 0, 1);
            this.m_tlpValueControl.Controls.Add(this.label2, 0, 0);
            this.m_tlpValueControl.Controls.Add(this.m_tbaUpperThreshold, 1, 0);
            this.m_tlpValueControl.Controls.Add(this.m_tbaLowerThreshold, 1, 1);
            this.m_tlpValueControl.Controls.Add(this.m_nudUpperThreshold, 2, 0);
            this.m_tlpValueControl.Controls.Add(this.m_nudLowerThreshold, 2, 1);
            this.m_tlpValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpValueControl.Location = new System.Drawing.Point(1, 27);
            this.m_tlpValueControl.Name = "m_tlpValueControl";
            this.m_tlpValueControl.Padding = new System.Windows.Forms.Padding(3);
            this.m_tlpValueControl.RowCount = 2;
            this.m_tlpValueControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpValueControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpValueControl.Size = new System.Drawing.Size(355, 59);
            this.m_tlpValueControl.TabIndex = 1;
            // 
            // m_txtValue
            // 
            this.m_txtValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.m_txtValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtValue.ForeColor = System.Drawing.Color.White;
            this.m_txtValue.Location = new System.Drawing.Point(284, 5);
            this.m_txtValue.Margin = new System.Windows.Forms.Padding(2);
            this.m_txtValue.Multiline = true;
            this.m_txtValue.Name = "m_txtValue";
            this.m_tlpValueControl.SetRowSpan(this.m_txtValue, 2);
            this.m_txtValue.Size = new System.Drawing.Size(66, 49);
            this.m_txtValue.TabIndex = 6;
            this.m_txtValue.Text = "0";
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(6, 32);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "下门限";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "上门限";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(355, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "灰度阀值控制";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_tlpControl
            // 
            this.m_tlpControl.ColumnCount = 2;
            this.m_tlpControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.m_tlpControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpControl.Controls.Add(this.m_pnlTool, 1, 0);
            this.m_tlpControl.Controls.Add(this.m_pnlSegmentation, 0, 0);
            this.m_tlpControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_tlpControl.Location = new System.Drawing.Point(649, 0);
            this.m_tlpControl.Name = "m_tlpControl";
            this.m_tlpControl.RowCount = 1;
            this.m_tlpControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpControl.Size = new System.Drawing.Size(375, 768);
            this.m_tlpControl.TabIndex = 4;
            // 
            // m_pnlSegmentation
            // 
            this.m_pnlSegmentation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.m_pnlSegmentation.Controls.Add(this.m_pnlSurface);
            this.m_pnlSegmentation.Controls.Add(this.label18);
            this.m_pnlSegmentation.Controls.Add(this.m_pnlSegControl);
            this.m_pnlSegmentation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlSegmentation.Location = new System.Drawing.Point(3, 3);
            this.m_pnlSegmentation.Name = "m_pnlSegmentation";
            this.m_pnlSegmentation.Padding = new System.Windows.Forms.Padding(6);
            this.m_pnlSegmentation.Size = new System.Drawing.Size(1, 762);
            this.m_pnlSegmentation.TabIndex = 1;
            // 
            // m_pnlSurface
            // 
            this.m_pnlSurface.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.m_pnlSurface.Controls.Add(this.label19);
            this.m_pnlSurface.Controls.Add(this.m_tlpSurface);
            this.m_pnlSurface.Controls.Add(this.label20);
            this.m_pnlSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlSurface.Location = new System.Drawing.Point(6, 182);
            this.m_pnlSurface.Name = "m_pnlSurface";
            this.m_pnlSurface.Padding = new System.Windows.Forms.Padding(1);
            this.m_pnlSurface.Size = new System.Drawing.Size(0, 574);
            this.m_pnlSurface.TabIndex = ParamSeq11;
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Location = new System.Drawing.Point(1, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(0, 1);
            this.label19.TabIndex = 2;
            // 
            // m_tlpSurface
            // 
            this.m_tlpSurface.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_tlpSurface.ColumnCount = 1;
            this.m_tlpSurface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpSurface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlpSurface.Controls.Add(this.m_gboSagittalPlane, 0, 2);
            this.m_tlpSurface.Controls.Add(this.m_gboCoronalPlane, 0, 1);
            this.m_tlpSurface.Controls.Add(this.m_gboTransversePlane, 0, 0);
            this.m_tlpSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpSurface.Location = new System.Drawing.Point(1, 27);
            this.m_tlpSurface.Name = "m_tlpSurface";
            this.m_tlpSurface.Padding = new System.Windows.Forms.Padding(3);
            this.m_tlpSurface.RowCount = 3;
            this.m_tlpSurface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_tlpSurface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_tlpSurface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_tlpSurface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlpSurface.Size = new System.Drawing.Size(0, 546);
            this.m_tlpSurface.TabIndex = 1;
            // 
            // m_gboSagittalPlane
            // 
            this.m_gboSagittalPlane.Controls.Add(this.m_pboSagittalPlane);
            this.m_gboSagittalPlane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboSagittalPlane.ForeColor = System.Drawing.Color.White;
            this.m_gboSagittalPlane.Location = new System.Drawing.Point(6, 366);
            this.m_gboSagittalPlane.Name = "m_gboSagittalPlane";
            this.m_gboSagittalPlane.Size = new System.Drawing.Size(1, 174);
            this.m_gboSagittalPlane.TabIndex = 2;
            this.m_gboSagittalPlane.TabStop = false;
            this.m_gboSagittalPlane.Text = "矢状面";
            // 
            // m_pboSagittalPlane
            // 
            this.m_pboSagittalPlane.BackColor = System.Drawing.Color.Black;
            this.m_pboSagittalPlane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pboSagittalPlane.Location = new System.Drawing.Point(3, 22);
            this.m_pboSagittalPlane.Name = "m_pboSagittalPlane";
            this.m_pboSagittalPlane.Size = new System.Drawing.Size(0, 149);
            this.m_pboSagittalPlane.TabIndex = 1;
            this.m_pboSagittalPlane.TabStop = false;
            // 
            // m_gboCoronalPlane
            // 
            this.m_gboCoronalPlane.Controls.Add(this.m_pboCoronalPlane);
            this.m_gboCoronalPlane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboCoronalPlane.ForeColor = System.Drawing.Color.White;
            this.m_gboCoronalPlane.Location = new System.Drawing.Point(6, 186);
            this.m_gboCoronalPlane.Name = "m_gboCoronalPlane";
            this.m_gboCoronalPlane.Size = new System.Drawing.Size(1, 174);
            this.m_gboCoronalPlane.TabIndex = 1;
            this.m_gboCoronalPlane.TabStop = false;
            this.m_gboCoronalPlane.Text = "冠状面";
            // 
            // m_pboCoronalPlane
            // 
            this.m_pboCoronalPlane.BackColor = System.Drawing.Color.Black;
            this.m_pboCoronalPlane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pboCoronalPlane.Location = new System.Drawing.Point(3, 22);
            this.m_pboCoronalPlane.Name = "m_pboCoronalPlane";
            this.m_pboCoronalPlane.Size = new System.Drawing.Size(0, 149);
            this.m_pboCoronalPlane.TabIndex = 1;
            this.m_pboCoronalPlane.TabStop = false;
            // 
            // m_gboTransversePlane
            // 
            this.m_gboTransversePlane.Controls.Add(this.m_pboTransversePlane);
            this.m_gboTransversePlane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboTransversePlane.ForeColor = System.Drawing.Color.White;
            this.m_gboTransversePlane.Location = new System.Drawing.Point(6, 6);
            this.m_gboTransversePlane.Name = "m_gboTransversePlane";
            this.m_gboTransversePlane.Size = new System.Drawing.Size(1, 174);
            this.m_gboTransversePlane.TabIndex = 0;
            this.m_gboTransversePlane.TabStop = false;
            this.m_gboTransversePlane.Text = "横状面";
            // 
            // m_pboTransversePlane
            // 
            this.m_pboTransversePlane.BackColor = System.Drawing.Color.Black;
            this.m_pboTransversePlane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pboTransversePlane.Location = new System.Drawing.Point(3, 22);
            this.m_pboTransversePlane.Name = "m_pboTransversePlane";
            this.m_pboTransversePlane.Size = new System.Drawing.Size(0, 149);
            this.m_pboTransversePlane.TabIndex = 0;
            this.m_pboTransversePlane.TabStop = false;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(1, 1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0, 26);
            this.label20.TabIndex = 0;
            this.label20.Text = "分割显示";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Location = new System.Drawing.Point(6, 174);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(0, 8);
            this.label18.TabIndex = ParamSeq10;
            // 
            // m_pnlSegControl
            // 
            this.m_pnlSegControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.m_pnlSegControl.Controls.Add(this.m_cboSeedPoint);
            this.m_pnlSegControl.Controls.Add(this.label17);
            this.m_pnlSegControl.Controls.Add(this.m_tlpSegControl);
            this.m_pnlSegControl.Controls.Add(this.label22);
            this.m_pnlSegControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlSegControl.Location = new System.Drawing.Point(6, 6);
            this.m_pnlSegControl.Name = "m_pnlSegControl";
            this.m_pnlSegControl.Padding = new System.Windows.Forms.Padding(1);
            this.m_pnlSegControl.Size = new System.Drawing.Size(0, 168);
            this.m_pnlSegControl.TabIndex = 9;
            // 
            // m_cboSeedPoint
            // 
            this.m_cboSeedPoint.AutoSize = true;
            this.m_cboSeedPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.m_cboSeedPoint.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cboSeedPoint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSeedPoint.ForeColor = System.Drawing.Color.White;
            this.m_cboSeedPoint.Location = new System.Drawing.Point(251, 6);
            this.m_cboSeedPoint.Name = "m_cboSeedPoint";
            this.m_cboSeedPoint.Size = new System.Drawing.Size(99, 21);
            this.m_cboSeedPoint.TabIndex = 4;
            this.m_cboSeedPoint.Text = "种子点拾取器";
            this.m_cboSeedPoint.UseVisualStyleBackColor = false;
            this.m_cboSeedPoint.CheckedChanged += new System.EventHandler(this.m_cboSeedPoint_CheckedChanged);
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Location = new System.Drawing.Point(1, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(0, 1);
            this.label17.TabIndex = 2;
            // 
            // m_tlpSegControl
            // 
            this.m_tlpSegControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_tlpSegControl.ColumnCount = 2;
            this.m_tlpSegControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.m_tlpSegControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpSegControl.Controls.Add(this.m_btnResetSeedPoint, 0, 2);
            this.m_tlpSegControl.Controls.Add(this.m_btnReturnTool, 0, 3);
            this.m_tlpSegControl.Controls.Add(this.m_btnSPSegment, 0, 1);
            this.m_tlpSegControl.Controls.Add(this.m_btnSPRefresh, 0, 0);
            this.m_tlpSegControl.Controls.Add(this.m_lsbSeedPoint, 1, 0);
            this.m_tlpSegControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpSegControl.Location = new System.Drawing.Point(1, 27);
            this.m_tlpSegControl.Name = "m_tlpSegControl";
            this.m_tlpSegControl.Padding = new System.Windows.Forms.Padding(3);
            this.m_tlpSegControl.RowCount = 4;
            this.m_tlpSegControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpSegControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpSegControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpSegControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpSegControl.Size = new System.Drawing.Size(0, 140);
            this.m_tlpSegControl.TabIndex = 1;
            // 
            // m_lsbSeedPoint
            // 
            this.m_lsbSeedPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.m_lsbSeedPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsbSeedPoint.ContextMenuStrip = this.m_cmsSeedPoint;
            this.m_lsbSeedPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsbSeedPoint.ForeColor = System.Drawing.Color.White;
            this.m_lsbSeedPoint.FormattingEnabled = true;
            this.m_lsbSeedPoint.ItemHeight = 20;
            this.m_lsbSeedPoint.Location = new System.Drawing.Point(141, 6);
            this.m_lsbSeedPoint.Name = "m_lsbSeedPoint";
            this.m_tlpSegControl.SetRowSpan(this.m_lsbSeedPoint, 4);
            this.m_lsbSeedPoint.Size = new System.Drawing.Size(1, 128);
            this.m_lsbSeedPoint.TabIndex = 3;
            // 
            // m_cmsSeedPoint
            // 
            this.m_cmsSeedPoint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除种子点ToolStripMenuItem});
            this.m_cmsSeedPoint.Name = "m_cmsSeedPoint";
            this.m_cmsSeedPoint.Size = new System.Drawing.Size(137, 26);
            // 
            // 删除种子点ToolStripMenuItem
            // 
            this.删除种子点ToolStripMenuItem.Name = "删除种子点ToolStripMenuItem";
            this.删除种子点ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.删除种子点ToolStripMenuItem.Text = "删除种子点";
            this.删除种子点ToolStripMenuItem.Click += new System.EventHandler(this.删除种子点ToolStripMenuItem_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.label22.Dock = System.Windows.Forms.DockStyle.Top;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(1, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(0, 26);
            this.label22.TabIndex = 0;
            this.label22.Text = "分割面板";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // axViewBox
            // 
            this.axViewBox.Enabled = true;
            this.axViewBox.Location = new System.Drawing.Point(0, 0);
            this.axViewBox.Margin = new System.Windows.Forms.Padding(0);
            this.axViewBox.Name = "axViewBox";
            this.axViewBox.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axViewBox.OcxState")));
            this.axViewBox.Size = new System.Drawing.Size(1, 1);
            this.axViewBox.TabIndex = 3;
            // 
            // m_tbaScatteredLight
            // 
            this.m_tbaScatteredLight.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaScatteredLight.CurrentVO")));
            this.m_tbaScatteredLight.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaScatteredLight.DefaultVO")));
            this.m_tbaScatteredLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaScatteredLight.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tbaScatteredLight.Location = new System.Drawing.Point(76, 36);
            this.m_tbaScatteredLight.MinimumSize = new System.Drawing.Size(13, 26);
            this.m_tbaScatteredLight.Name = "m_tbaScatteredLight";
            this.m_tbaScatteredLight.SignClassify = 3;
            this.m_tbaScatteredLight.SignIndex = 15;
            this.m_tbaScatteredLight.SignName = "ScatteredLight";
            this.m_tbaScatteredLight.Size = new System.Drawing.Size(203, 26);
            this.m_tbaScatteredLight.TabIndex = 17;
            this.m_tbaScatteredLight.TrackBarLocation = new System.Drawing.Point(1, -9);
            this.m_tbaScatteredLight.TrackBarMaxNum = 100;
            this.m_tbaScatteredLight.TrackBarMinNum = 0;
            this.m_tbaScatteredLight.TrackBarValue = 0;
            this.m_tbaScatteredLight.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx.TrackBarValueChangedHandle(this.m_tbaScatteredLight_UserControlTbaValueChanged);
            // 
            // m_tbaAmbientLight
            // 
            this.m_tbaAmbientLight.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaAmbientLight.CurrentVO")));
            this.m_tbaAmbientLight.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaAmbientLight.DefaultVO")));
            this.m_tbaAmbientLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaAmbientLight.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tbaAmbientLight.Location = new System.Drawing.Point(76, 6);
            this.m_tbaAmbientLight.MinimumSize = new System.Drawing.Size(13, 26);
            this.m_tbaAmbientLight.Name = "m_tbaAmbientLight";
            this.m_tbaAmbientLight.SignClassify = 3;
            this.m_tbaAmbientLight.SignIndex = 14;
            this.m_tbaAmbientLight.SignName = "AmbientLight";
            this.m_tbaAmbientLight.Size = new System.Drawing.Size(203, 26);
            this.m_tbaAmbientLight.TabIndex = 18;
            this.m_tbaAmbientLight.TrackBarLocation = new System.Drawing.Point(1, -9);
            this.m_tbaAmbientLight.TrackBarMaxNum = 100;
            this.m_tbaAmbientLight.TrackBarMinNum = 0;
            this.m_tbaAmbientLight.TrackBarValue = 0;
            this.m_tbaAmbientLight.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx.TrackBarValueChangedHandle(this.m_tbaAmbientLight_UserControlTbaValueChanged);
            // 
            // m_tbaReflectedLight
            // 
            this.m_tbaReflectedLight.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaReflectedLight.CurrentVO")));
            this.m_tbaReflectedLight.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaReflectedLight.DefaultVO")));
            this.m_tbaReflectedLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaReflectedLight.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tbaReflectedLight.Location = new System.Drawing.Point(76, 66);
            this.m_tbaReflectedLight.MinimumSize = new System.Drawing.Size(13, 26);
            this.m_tbaReflectedLight.Name = "m_tbaReflectedLight";
            this.m_tbaReflectedLight.SignClassify = 3;
            this.m_tbaReflectedLight.SignIndex = 16;
            this.m_tbaReflectedLight.SignName = "ReflectedLight";
            this.m_tbaReflectedLight.Size = new System.Drawing.Size(203, 26);
            this.m_tbaReflectedLight.TabIndex = 19;
            this.m_tbaReflectedLight.TrackBarLocation = new System.Drawing.Point(1, -9);
            this.m_tbaReflectedLight.TrackBarMaxNum = 100;
            this.m_tbaReflectedLight.TrackBarMinNum = 0;
            this.m_tbaReflectedLight.TrackBarValue = 0;
            this.m_tbaReflectedLight.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx.TrackBarValueChangedHandle(this.m_tbaReflectedLight_UserControlTbaValueChanged);
            // 
            // m_tbaLightIntensity
            // 
            this.m_tbaLightIntensity.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaLightIntensity.CurrentVO")));
            this.m_tbaLightIntensity.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaLightIntensity.DefaultVO")));
            this.m_tbaLightIntensity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaLightIntensity.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tbaLightIntensity.Location = new System.Drawing.Point(76, 96);
            this.m_tbaLightIntensity.MinimumSize = new System.Drawing.Size(13, 26);
            this.m_tbaLightIntensity.Name = "m_tbaLightIntensity";
            this.m_tbaLightIntensity.SignClassify = 3;
            this.m_tbaLightIntensity.SignIndex = 17;
            this.m_tbaLightIntensity.SignName = "LightIntensity";
            this.m_tbaLightIntensity.Size = new System.Drawing.Size(203, 27);
            this.m_tbaLightIntensity.TabIndex = 20;
            this.m_tbaLightIntensity.TrackBarLocation = new System.Drawing.Point(1, -9);
            this.m_tbaLightIntensity.TrackBarMaxNum = 100;
            this.m_tbaLightIntensity.TrackBarMinNum = 0;
            this.m_tbaLightIntensity.TrackBarValue = 0;
            this.m_tbaLightIntensity.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx.TrackBarValueChangedHandle(this.m_tbaLightIntensity_UserControlTbaValueChanged);
            // 
            // m_nudAmbientLight
            // 
            this.m_nudAmbientLight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.m_nudAmbientLight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_nudAmbientLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nudAmbientLight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_nudAmbientLight.ForeColor = System.Drawing.Color.White;
            this.m_nudAmbientLight.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.m_nudAmbientLight.FrameStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.m_nudAmbientLight.Location = new System.Drawing.Point(286, 7);
            this.m_nudAmbientLight.Margin = new System.Windows.Forms.Padding(4);
            this.m_nudAmbientLight.Name = "m_nudAmbientLight";
            this.m_nudAmbientLight.Size = new System.Drawing.Size(62, 23);
            this.m_nudAmbientLight.TabIndex = 21;
            this.m_nudAmbientLight.ValueChanged += new System.EventHandler(this.m_nudAmbientLight_ValueChanged);
            this.m_nudAmbientLight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudKeyUp);
            // 
            // m_nudScatteredLight
            // 
            this.m_nudScatteredLight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.m_nudScatteredLight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_nudScatteredLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nudScatteredLight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_nudScatteredLight.ForeColor = System.Drawing.Color.White;
            this.m_nudScatteredLight.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.m_nudScatteredLight.FrameStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.m_nudScatteredLight.Location = new System.Drawing.Point(286, 37);
            this.m_nudScatteredLight.Margin = new System.Windows.Forms.Padding(4);
            this.m_nudScatteredLight.Name = "m_nudScatteredLight";
            this.m_nudScatteredLight.Size = new System.Drawing.Size(62, 23);
            this.m_nudScatteredLight.TabIndex = 22;
            this.m_nudScatteredLight.ValueChanged += new System.EventHandler(this.m_nudScatteredLight_ValueChanged);
            this.m_nudScatteredLight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudKeyUp);
            // 
            // m_nudReflectedLight
            // 
            this.m_nudReflectedLight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.m_nudReflectedLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nudReflectedLight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_nudReflectedLight.ForeColor = System.Drawing.Color.White;
            this.m_nudReflectedLight.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.m_nudReflectedLight.FrameStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.m_nudReflectedLight.Location = new System.Drawing.Point(286, 67);
            this.m_nudReflectedLight.Margin = new System.Windows.Forms.Padding(4);
            this.m_nudReflectedLight.Name = "m_nudReflectedLight";
            this.m_nudReflectedLight.Size = new System.Drawing.Size(62, 23);
            this.m_nudReflectedLight.TabIndex = 23;
            this.m_nudReflectedLight.ValueChanged += new System.EventHandler(this.m_nudReflectedLight_ValueChanged);
            this.m_nudReflectedLight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudKeyUp);
            // 
            // m_nudLightIntensity
            // 
            this.m_nudLightIntensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.m_nudLightIntensity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nudLightIntensity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_nudLightIntensity.ForeColor = System.Drawing.Color.White;
            this.m_nudLightIntensity.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.m_nudLightIntensity.FrameStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.m_nudLightIntensity.Location = new System.Drawing.Point(286, 97);
            this.m_nudLightIntensity.Margin = new System.Windows.Forms.Padding(4);
            this.m_nudLightIntensity.Name = "m_nudLightIntensity";
            this.m_nudLightIntensity.Size = new System.Drawing.Size(62, 23);
            this.m_nudLightIntensity.TabIndex = 24;
            this.m_nudLightIntensity.ValueChanged += new System.EventHandler(this.m_nudLightIntensity_ValueChanged);
            this.m_nudLightIntensity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudKeyUp);
            // 
            // m_btnOpenSegControl
            // 
            this.m_btnOpenSegControl.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnOpenSegControl.BtnText = "打开分割面板";
            this.m_btnOpenSegControl.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_tlpBtnGroup.SetColumnSpan(this.m_btnOpenSegControl, 3);
            this.m_btnOpenSegControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnOpenSegControl.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnOpenSegControl.Location = new System.Drawing.Point(0, 135);
            this.m_btnOpenSegControl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnOpenSegControl.Name = "m_btnOpenSegControl";
            this.m_btnOpenSegControl.Size = new System.Drawing.Size(357, 27);
            this.m_btnOpenSegControl.TabIndex = 15;
            this.m_btnOpenSegControl.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnOpenSegControl_UserControlBtnClick);
            // 
            // m_btnRevokeRemove
            // 
            this.m_btnRevokeRemove.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRevokeRemove.BtnText = "撤销移除支架";
            this.m_btnRevokeRemove.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnRevokeRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnRevokeRemove.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRevokeRemove.Location = new System.Drawing.Point(241, 102);
            this.m_btnRevokeRemove.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnRevokeRemove.Name = "m_btnRevokeRemove";
            this.m_btnRevokeRemove.Size = new System.Drawing.Size(116, 27);
            this.m_btnRevokeRemove.TabIndex = 14;
            this.m_btnRevokeRemove.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnRevokeRemove_UserControlBtnClick);
            // 
            // m_btnRemoveArcBracket
            // 
            this.m_btnRemoveArcBracket.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRemoveArcBracket.BtnText = "移除弧形支架";
            this.m_btnRemoveArcBracket.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnRemoveArcBracket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnRemoveArcBracket.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRemoveArcBracket.Location = new System.Drawing.Point(122, 102);
            this.m_btnRemoveArcBracket.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnRemoveArcBracket.Name = "m_btnRemoveArcBracket";
            this.m_btnRemoveArcBracket.Size = new System.Drawing.Size(116, 27);
            this.m_btnRemoveArcBracket.TabIndex = 13;
            this.m_btnRemoveArcBracket.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnRemoveArcBracket_UserControlBtnClick);
            // 
            // m_btnRemoveStraightBracket
            // 
            this.m_btnRemoveStraightBracket.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRemoveStraightBracket.BtnText = "移除直板支架";
            this.m_btnRemoveStraightBracket.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnRemoveStraightBracket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnRemoveStraightBracket.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRemoveStraightBracket.Location = new System.Drawing.Point(0, 102);
            this.m_btnRemoveStraightBracket.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnRemoveStraightBracket.Name = "m_btnRemoveStraightBracket";
            this.m_btnRemoveStraightBracket.Size = new System.Drawing.Size(119, 27);
            this.m_btnRemoveStraightBracket.TabIndex = 12;
            this.m_btnRemoveStraightBracket.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnRemoveStraightBracket_UserControlBtnClick);
            // 
            // m_btnClearProcess
            // 
            this.m_btnClearProcess.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnClearProcess.BtnText = "清晰处理";
            this.m_btnClearProcess.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnClearProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnClearProcess.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnClearProcess.Location = new System.Drawing.Point(241, 69);
            this.m_btnClearProcess.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnClearProcess.Name = "m_btnClearProcess";
            this.m_btnClearProcess.Size = new System.Drawing.Size(116, 27);
            this.m_btnClearProcess.TabIndex = ParamSeq11;
            this.m_btnClearProcess.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnClearProcess_UserControlBtnClick);
            // 
            // m_btnGradientTransparency
            // 
            this.m_btnGradientTransparency.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnGradientTransparency.BtnText = "梯度透明";
            this.m_btnGradientTransparency.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnGradientTransparency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnGradientTransparency.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnGradientTransparency.Location = new System.Drawing.Point(122, 69);
            this.m_btnGradientTransparency.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnGradientTransparency.Name = "m_btnGradientTransparency";
            this.m_btnGradientTransparency.Size = new System.Drawing.Size(116, 27);
            this.m_btnGradientTransparency.TabIndex = ParamSeq10;
            this.m_btnGradientTransparency.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnGradientTransparency_UserControlBtnClick);
            // 
            // m_btnGaussSmooth
            // 
            this.m_btnGaussSmooth.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnGaussSmooth.BtnText = "高斯平滑";
            this.m_btnGaussSmooth.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnGaussSmooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnGaussSmooth.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnGaussSmooth.Location = new System.Drawing.Point(0, 69);
            this.m_btnGaussSmooth.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnGaussSmooth.Name = "m_btnGaussSmooth";
            this.m_btnGaussSmooth.Size = new System.Drawing.Size(119, 27);
            this.m_btnGaussSmooth.TabIndex = 9;
            this.m_btnGaussSmooth.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnGaussSmooth_UserControlBtnClick);
            // 
            // m_btnFuzzyProcess
            // 
            this.m_btnFuzzyProcess.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnFuzzyProcess.BtnText = "模糊处理";
            this.m_btnFuzzyProcess.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnFuzzyProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnFuzzyProcess.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnFuzzyProcess.Location = new System.Drawing.Point(241, 36);
            this.m_btnFuzzyProcess.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnFuzzyProcess.Name = "m_btnFuzzyProcess";
            this.m_btnFuzzyProcess.Size = new System.Drawing.Size(116, 27);
            this.m_btnFuzzyProcess.TabIndex = 7;
            this.m_btnFuzzyProcess.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnFuzzyProcess_UserControlBtnClick);
            // 
            // m_btnReadParam
            // 
            this.m_btnReadParam.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnReadParam.BtnText = "读取模板";
            this.m_btnReadParam.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnReadParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnReadParam.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnReadParam.Location = new System.Drawing.Point(122, 36);
            this.m_btnReadParam.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnReadParam.Name = "m_btnReadParam";
            this.m_btnReadParam.Size = new System.Drawing.Size(116, 27);
            this.m_btnReadParam.TabIndex = 6;
            this.m_btnReadParam.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnReadParam_UserControlBtnClick);
            // 
            // m_btnSaveParam
            // 
            this.m_btnSaveParam.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSaveParam.BtnText = "保存模板";
            this.m_btnSaveParam.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnSaveParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnSaveParam.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSaveParam.Location = new System.Drawing.Point(0, 36);
            this.m_btnSaveParam.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnSaveParam.Name = "m_btnSaveParam";
            this.m_btnSaveParam.Size = new System.Drawing.Size(119, 27);
            this.m_btnSaveParam.TabIndex = 5;
            this.m_btnSaveParam.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnSaveParam_UserControlBtnClick);
            // 
            // m_btnBSplineResample
            // 
            this.m_btnBSplineResample.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnBSplineResample.BtnText = "B样条重采样";
            this.m_btnBSplineResample.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnBSplineResample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnBSplineResample.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnBSplineResample.Location = new System.Drawing.Point(241, 3);
            this.m_btnBSplineResample.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnBSplineResample.Name = "m_btnBSplineResample";
            this.m_btnBSplineResample.Size = new System.Drawing.Size(116, 27);
            this.m_btnBSplineResample.TabIndex = 3;
            this.m_btnBSplineResample.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnBSplineResample_UserControlBtnClick);
            // 
            // m_btnInit
            // 
            this.m_btnInit.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnInit.BtnText = "初始化";
            this.m_btnInit.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnInit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnInit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnInit.Location = new System.Drawing.Point(122, 3);
            this.m_btnInit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_btnInit.Name = "m_btnInit";
            this.m_btnInit.Size = new System.Drawing.Size(116, 27);
            this.m_btnInit.TabIndex = 2;
            this.m_btnInit.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnInit_UserControlBtnClick);
            // 
            // m_btnClean
            // 
            this.m_btnClean.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnClean.BtnText = "清空";
            this.m_btnClean.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnClean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnClean.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnClean.Location = new System.Drawing.Point(0, 3);
            this.m_btnClean.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnClean.Name = "m_btnClean";
            this.m_btnClean.Size = new System.Drawing.Size(119, 27);
            this.m_btnClean.TabIndex = 0;
            this.m_btnClean.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnClean_UserControlBtnClick);
            // 
            // m_uclBones
            // 
            this.m_uclBones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclBones.CurrentGrayValue = 0;
            this.m_uclBones.CurrentTransparencyValue = 0;
            this.m_uclBones.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclBones.CurrentVO")));
            this.m_uclBones.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclBones.DefaultVO")));
            this.m_uclBones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclBones.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclBones.Location = new System.Drawing.Point(0, 260);
            this.m_uclBones.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclBones.MaxNumGary = 2000;
            this.m_uclBones.MaxNumTransparency = 100;
            this.m_uclBones.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclBones.MinNumGary = -1500;
            this.m_uclBones.MinNumTransparency = 0;
            this.m_uclBones.Name = "m_uclBones";
            this.m_uclBones.PositionColor = System.Drawing.Color.White;
            this.m_uclBones.PositionImage = null;
            this.m_uclBones.PositionName = "骨骼";
            this.m_uclBones.SignClassify = 2;
            this.m_uclBones.SignIndex = 13;
            this.m_uclBones.SignName = ParamSeqName11;
            this.m_uclBones.Size = new System.Drawing.Size(355, 26);
            this.m_uclBones.TabIndex = 16;
            this.m_uclBones.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclBones_UserControlBtnClick);
            this.m_uclBones.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclBones_UserControlTbaValueChanged);
            this.m_uclBones.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclBones_UserControlNudValueChanged);
            this.m_uclBones.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclBones.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclBones_UserControlBackColorChange);
            // 
            // m_uclCalCareous
            // 
            this.m_uclCalCareous.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclCalCareous.CurrentGrayValue = 0;
            this.m_uclCalCareous.CurrentTransparencyValue = 0;
            this.m_uclCalCareous.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclCalCareous.CurrentVO")));
            this.m_uclCalCareous.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclCalCareous.DefaultVO")));
            this.m_uclCalCareous.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclCalCareous.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclCalCareous.Location = new System.Drawing.Point(0, 234);
            this.m_uclCalCareous.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclCalCareous.MaxNumGary = 2000;
            this.m_uclCalCareous.MaxNumTransparency = 100;
            this.m_uclCalCareous.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclCalCareous.MinNumGary = -1500;
            this.m_uclCalCareous.MinNumTransparency = 0;
            this.m_uclCalCareous.Name = "m_uclCalCareous";
            this.m_uclCalCareous.PositionColor = System.Drawing.Color.Khaki;
            this.m_uclCalCareous.PositionImage = null;
            this.m_uclCalCareous.PositionName = "钙质";
            this.m_uclCalCareous.SignClassify = 2;
            this.m_uclCalCareous.SignIndex = 12;
            this.m_uclCalCareous.SignName = ParamSeqName10;
            this.m_uclCalCareous.Size = new System.Drawing.Size(355, 26);
            this.m_uclCalCareous.TabIndex = 15;
            this.m_uclCalCareous.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclCalCareous_UserControlBtnClick);
            this.m_uclCalCareous.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclCalCareous_UserControlTbaValueChanged);
            this.m_uclCalCareous.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclCalCareous_UserControlNudValueChanged);
            this.m_uclCalCareous.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclCalCareous.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclCalCareous_UserControlBackColorChange);
            // 
            // m_uclClot
            // 
            this.m_uclClot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclClot.CurrentGrayValue = 0;
            this.m_uclClot.CurrentTransparencyValue = 0;
            this.m_uclClot.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclClot.CurrentVO")));
            this.m_uclClot.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclClot.DefaultVO")));
            this.m_uclClot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclClot.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclClot.Location = new System.Drawing.Point(0, 208);
            this.m_uclClot.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclClot.MaxNumGary = 2000;
            this.m_uclClot.MaxNumTransparency = 100;
            this.m_uclClot.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclClot.MinNumGary = -1500;
            this.m_uclClot.MinNumTransparency = 0;
            this.m_uclClot.Name = "m_uclClot";
            this.m_uclClot.PositionColor = System.Drawing.Color.Yellow;
            this.m_uclClot.PositionImage = null;
            this.m_uclClot.PositionName = "血块";
            this.m_uclClot.SignClassify = 2;
            this.m_uclClot.SignIndex = ParamSeq11;
            this.m_uclClot.SignName = ParamSeqName9;
            this.m_uclClot.Size = new System.Drawing.Size(355, 26);
            this.m_uclClot.TabIndex = 14;
            this.m_uclClot.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclClot_UserControlBtnClick);
            this.m_uclClot.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclClot_UserControlTbaValueChanged);
            this.m_uclClot.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclClot_UserControlNudValueChanged);
            this.m_uclClot.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclClot.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclClot_UserControlBackColorChange);
            // 
            // m_uclSkin
            // 
            this.m_uclSkin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclSkin.CurrentGrayValue = 0;
            this.m_uclSkin.CurrentTransparencyValue = 0;
            this.m_uclSkin.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclSkin.CurrentVO")));
            this.m_uclSkin.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclSkin.DefaultVO")));
            this.m_uclSkin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclSkin.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclSkin.Location = new System.Drawing.Point(0, 182);
            this.m_uclSkin.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclSkin.MaxNumGary = 2000;
            this.m_uclSkin.MaxNumTransparency = 100;
            this.m_uclSkin.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclSkin.MinNumGary = -1500;
            this.m_uclSkin.MinNumTransparency = 0;
            this.m_uclSkin.Name = "m_uclSkin";
            this.m_uclSkin.PositionColor = System.Drawing.Color.LightSalmon;
            this.m_uclSkin.PositionImage = null;
            this.m_uclSkin.PositionName = "皮肤";
            this.m_uclSkin.SignClassify = 2;
            this.m_uclSkin.SignIndex = ParamSeq10;
            this.m_uclSkin.SignName = ParamSeqName8;
            this.m_uclSkin.Size = new System.Drawing.Size(355, 26);
            this.m_uclSkin.TabIndex = 13;
            this.m_uclSkin.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclSkin_UserControlBtnClick);
            this.m_uclSkin.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclSkin_UserControlTbaValueChanged);
            this.m_uclSkin.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclSkin_UserControlNudValueChanged);
            this.m_uclSkin.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclSkin.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclSkin_UserControlBackColorChange);
            // 
            // m_uclSoftTissue
            // 
            this.m_uclSoftTissue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclSoftTissue.CurrentGrayValue = 0;
            this.m_uclSoftTissue.CurrentTransparencyValue = 0;
            this.m_uclSoftTissue.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclSoftTissue.CurrentVO")));
            this.m_uclSoftTissue.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclSoftTissue.DefaultVO")));
            this.m_uclSoftTissue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclSoftTissue.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclSoftTissue.Location = new System.Drawing.Point(0, 156);
            this.m_uclSoftTissue.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclSoftTissue.MaxNumGary = 2000;
            this.m_uclSoftTissue.MaxNumTransparency = 100;
            this.m_uclSoftTissue.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclSoftTissue.MinNumGary = -1500;
            this.m_uclSoftTissue.MinNumTransparency = 0;
            this.m_uclSoftTissue.Name = "m_uclSoftTissue";
            this.m_uclSoftTissue.PositionColor = System.Drawing.Color.RosyBrown;
            this.m_uclSoftTissue.PositionImage = null;
            this.m_uclSoftTissue.PositionName = "软组织";
            this.m_uclSoftTissue.SignClassify = 2;
            this.m_uclSoftTissue.SignIndex = 9;
            this.m_uclSoftTissue.SignName = ParamSeqName7;
            this.m_uclSoftTissue.Size = new System.Drawing.Size(355, 26);
            this.m_uclSoftTissue.TabIndex = 12;
            this.m_uclSoftTissue.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclSoftTissue_UserControlBtnClick);
            this.m_uclSoftTissue.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclSoftTissue_UserControlTbaValueChanged);
            this.m_uclSoftTissue.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclSoftTissue_UserControlNudValueChanged);
            this.m_uclSoftTissue.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclSoftTissue.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclSoftTissue_UserControlBackColorChange);
            // 
            // m_uclTissue
            // 
            this.m_uclTissue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclTissue.CurrentGrayValue = 0;
            this.m_uclTissue.CurrentTransparencyValue = 0;
            this.m_uclTissue.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclTissue.CurrentVO")));
            this.m_uclTissue.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclTissue.DefaultVO")));
            this.m_uclTissue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclTissue.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclTissue.Location = new System.Drawing.Point(0, 130);
            this.m_uclTissue.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclTissue.MaxNumGary = 2000;
            this.m_uclTissue.MaxNumTransparency = 100;
            this.m_uclTissue.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclTissue.MinNumGary = -1500;
            this.m_uclTissue.MinNumTransparency = 0;
            this.m_uclTissue.Name = "m_uclTissue";
            this.m_uclTissue.PositionColor = System.Drawing.Color.Turquoise;
            this.m_uclTissue.PositionImage = null;
            this.m_uclTissue.PositionName = "组织";
            this.m_uclTissue.SignClassify = 2;
            this.m_uclTissue.SignIndex = 8;
            this.m_uclTissue.SignName = ParamSeqName6;
            this.m_uclTissue.Size = new System.Drawing.Size(355, 26);
            this.m_uclTissue.TabIndex = ParamSeq11;
            this.m_uclTissue.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclTissue_UserControlBtnClick);
            this.m_uclTissue.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclTissue_UserControlTbaValueChanged);
            this.m_uclTissue.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclTissue_UserControlNudValueChanged);
            this.m_uclTissue.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclTissue.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclTissue_UserControlBackColorChange);
            // 
            // m_uclBloodVessel
            // 
            this.m_uclBloodVessel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclBloodVessel.CurrentGrayValue = 0;
            this.m_uclBloodVessel.CurrentTransparencyValue = 0;
            this.m_uclBloodVessel.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclBloodVessel.CurrentVO")));
            this.m_uclBloodVessel.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclBloodVessel.DefaultVO")));
            this.m_uclBloodVessel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclBloodVessel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclBloodVessel.Location = new System.Drawing.Point(0, 104);
            this.m_uclBloodVessel.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclBloodVessel.MaxNumGary = 2000;
            this.m_uclBloodVessel.MaxNumTransparency = 100;
            this.m_uclBloodVessel.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclBloodVessel.MinNumGary = -1500;
            this.m_uclBloodVessel.MinNumTransparency = 0;
            this.m_uclBloodVessel.Name = "m_uclBloodVessel";
            this.m_uclBloodVessel.PositionColor = System.Drawing.Color.DarkCyan;
            this.m_uclBloodVessel.PositionImage = null;
            this.m_uclBloodVessel.PositionName = "血管";
            this.m_uclBloodVessel.SignClassify = 2;
            this.m_uclBloodVessel.SignIndex = 7;
            this.m_uclBloodVessel.SignName = ParamSeqName5;
            this.m_uclBloodVessel.Size = new System.Drawing.Size(355, 26);
            this.m_uclBloodVessel.TabIndex = ParamSeq10;
            this.m_uclBloodVessel.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclBloodVessel_UserControlBtnClick);
            this.m_uclBloodVessel.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclBloodVessel_UserControlTbaValueChanged);
            this.m_uclBloodVessel.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclBloodVessel_UserControlNudValueChanged);
            this.m_uclBloodVessel.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclBloodVessel.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclBloodVessel_UserControlBackColorChange);
            // 
            // m_uclLiver_2
            // 
            this.m_uclLiver_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclLiver_2.CurrentGrayValue = 0;
            this.m_uclLiver_2.CurrentTransparencyValue = 0;
            this.m_uclLiver_2.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclLiver_2.CurrentVO")));
            this.m_uclLiver_2.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclLiver_2.DefaultVO")));
            this.m_uclLiver_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclLiver_2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclLiver_2.Location = new System.Drawing.Point(0, 78);
            this.m_uclLiver_2.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclLiver_2.MaxNumGary = 2000;
            this.m_uclLiver_2.MaxNumTransparency = 100;
            this.m_uclLiver_2.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclLiver_2.MinNumGary = -1500;
            this.m_uclLiver_2.MinNumTransparency = 0;
            this.m_uclLiver_2.Name = "m_uclLiver_2";
            this.m_uclLiver_2.PositionColor = System.Drawing.Color.OrangeRed;
            this.m_uclLiver_2.PositionImage = null;
            this.m_uclLiver_2.PositionName = "肝脏2";
            this.m_uclLiver_2.SignClassify = 2;
            this.m_uclLiver_2.SignIndex = 6;
            this.m_uclLiver_2.SignName = ParamSeqName4;
            this.m_uclLiver_2.Size = new System.Drawing.Size(355, 26);
            this.m_uclLiver_2.TabIndex = 9;
            this.m_uclLiver_2.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclLiver_2_UserControlBtnClick);
            this.m_uclLiver_2.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclLiver_2_UserControlTbaValueChanged);
            this.m_uclLiver_2.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclLiver_2_UserControlNudValueChanged);
            this.m_uclLiver_2.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclLiver_2.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclLiver_2_UserControlBackColorChange);
            // 
            // m_uclLiver_1
            // 
            this.m_uclLiver_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclLiver_1.CurrentGrayValue = 0;
            this.m_uclLiver_1.CurrentTransparencyValue = 0;
            this.m_uclLiver_1.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclLiver_1.CurrentVO")));
            this.m_uclLiver_1.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclLiver_1.DefaultVO")));
            this.m_uclLiver_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclLiver_1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclLiver_1.Location = new System.Drawing.Point(0, 52);
            this.m_uclLiver_1.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclLiver_1.MaxNumGary = 2000;
            this.m_uclLiver_1.MaxNumTransparency = 100;
            this.m_uclLiver_1.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclLiver_1.MinNumGary = -1500;
            this.m_uclLiver_1.MinNumTransparency = 0;
            this.m_uclLiver_1.Name = "m_uclLiver_1";
            this.m_uclLiver_1.PositionColor = System.Drawing.Color.Gold;
            this.m_uclLiver_1.PositionImage = null;
            this.m_uclLiver_1.PositionName = "肝脏";
            this.m_uclLiver_1.SignClassify = 2;
            this.m_uclLiver_1.SignIndex = 5;
            this.m_uclLiver_1.SignName = ParamSeqName3;
            this.m_uclLiver_1.Size = new System.Drawing.Size(355, 26);
            this.m_uclLiver_1.TabIndex = 8;
            this.m_uclLiver_1.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclLiver_1_UserControlBtnClick);
            this.m_uclLiver_1.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclLiver_1_UserControlTbaValueChanged);
            this.m_uclLiver_1.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclLiver_1_UserControlNudValueChanged);
            this.m_uclLiver_1.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclLiver_1.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclLiver_1_UserControlBackColorChange);
            // 
            // m_uclKidney
            // 
            this.m_uclKidney.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclKidney.CurrentGrayValue = 0;
            this.m_uclKidney.CurrentTransparencyValue = 0;
            this.m_uclKidney.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclKidney.CurrentVO")));
            this.m_uclKidney.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclKidney.DefaultVO")));
            this.m_uclKidney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclKidney.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclKidney.Location = new System.Drawing.Point(0, 26);
            this.m_uclKidney.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclKidney.MaxNumGary = 2000;
            this.m_uclKidney.MaxNumTransparency = 100;
            this.m_uclKidney.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclKidney.MinNumGary = -1500;
            this.m_uclKidney.MinNumTransparency = 0;
            this.m_uclKidney.Name = "m_uclKidney";
            this.m_uclKidney.PositionColor = System.Drawing.Color.DarkRed;
            this.m_uclKidney.PositionImage = null;
            this.m_uclKidney.PositionName = "肾脏";
            this.m_uclKidney.SignClassify = 2;
            this.m_uclKidney.SignIndex = 4;
            this.m_uclKidney.SignName = ParamSeqName2;
            this.m_uclKidney.Size = new System.Drawing.Size(355, 26);
            this.m_uclKidney.TabIndex = 6;
            this.m_uclKidney.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclKidney_UserControlBtnClick);
            this.m_uclKidney.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclKidney_UserControlTbaValueChanged);
            this.m_uclKidney.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclKidney_UserControlNudValueChanged);
            this.m_uclKidney.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclKidney.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclKidney_UserControlBackColorChange);
            // 
            // m_uclBlood
            // 
            this.m_uclBlood.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_uclBlood.CurrentGrayValue = 0;
            this.m_uclBlood.CurrentTransparencyValue = 0;
            this.m_uclBlood.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclBlood.CurrentVO")));
            this.m_uclBlood.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_uclBlood.DefaultVO")));
            this.m_uclBlood.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclBlood.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_uclBlood.Location = new System.Drawing.Point(0, 0);
            this.m_uclBlood.Margin = new System.Windows.Forms.Padding(0);
            this.m_uclBlood.MaxNumGary = 2000;
            this.m_uclBlood.MaxNumTransparency = 100;
            this.m_uclBlood.MinimumSize = new System.Drawing.Size(280, 26);
            this.m_uclBlood.MinNumGary = -1500;
            this.m_uclBlood.MinNumTransparency = 0;
            this.m_uclBlood.Name = "m_uclBlood";
            this.m_uclBlood.PositionColor = System.Drawing.Color.Red;
            this.m_uclBlood.PositionImage = null;
            this.m_uclBlood.PositionName = "血液";
            this.m_uclBlood.SignClassify = 2;
            this.m_uclBlood.SignIndex = 3;
            this.m_uclBlood.SignName = ParamSeqName1;
            this.m_uclBlood.Size = new System.Drawing.Size(355, 26);
            this.m_uclBlood.TabIndex = 5;
            this.m_uclBlood.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BtnClickHandle(this.m_uclBlood_UserControlBtnClick);
            this.m_uclBlood.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.TrackBarValueChangedHandle(this.m_uclBlood_UserControlTbaValueChanged);
            this.m_uclBlood.UserControlNudValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownValueChangedHandle(this.m_uclBlood_UserControlNudValueChanged);
            this.m_uclBlood.UserControlNudKeyUp += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.NumericUpDownKeyUpHandle(this.UserControlNudKeyUp);
            this.m_uclBlood.UserControlBackColorChange += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DSetItem.BackColorChangeHandle(this.m_uclBlood_UserControlBackColorChange);
            // 
            // m_tbaUpperThreshold
            // 
            this.m_tbaUpperThreshold.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaUpperThreshold.CurrentVO")));
            this.m_tbaUpperThreshold.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaUpperThreshold.DefaultVO")));
            this.m_tbaUpperThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaUpperThreshold.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tbaUpperThreshold.Location = new System.Drawing.Point(74, 4);
            this.m_tbaUpperThreshold.Margin = new System.Windows.Forms.Padding(1);
            this.m_tbaUpperThreshold.MinimumSize = new System.Drawing.Size(13, 26);
            this.m_tbaUpperThreshold.Name = "m_tbaUpperThreshold";
            this.m_tbaUpperThreshold.SignClassify = 1;
            this.m_tbaUpperThreshold.SignIndex = 1;
            this.m_tbaUpperThreshold.SignName = "UpperThreshold";
            this.m_tbaUpperThreshold.Size = new System.Drawing.Size(137, 26);
            this.m_tbaUpperThreshold.TabIndex = ParamSeq10;
            this.m_tbaUpperThreshold.TrackBarLocation = new System.Drawing.Point(1, -9);
            this.m_tbaUpperThreshold.TrackBarMaxNum = 2000;
            this.m_tbaUpperThreshold.TrackBarMinNum = -2000;
            this.m_tbaUpperThreshold.TrackBarValue = 0;
            this.m_tbaUpperThreshold.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx.TrackBarValueChangedHandle(this.m_tbaUpperThreshold_UserControlTbaValueChanged);
            // 
            // m_tbaLowerThreshold
            // 
            this.m_tbaLowerThreshold.CurrentVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaLowerThreshold.CurrentVO")));
            this.m_tbaLowerThreshold.DefaultVO = ((Pacs.ValueObject.cls3DReconstructionVO)(resources.GetObject("m_tbaLowerThreshold.DefaultVO")));
            this.m_tbaLowerThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaLowerThreshold.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tbaLowerThreshold.Location = new System.Drawing.Point(74, 30);
            this.m_tbaLowerThreshold.Margin = new System.Windows.Forms.Padding(1);
            this.m_tbaLowerThreshold.MinimumSize = new System.Drawing.Size(13, 26);
            this.m_tbaLowerThreshold.Name = "m_tbaLowerThreshold";
            this.m_tbaLowerThreshold.SignClassify = 1;
            this.m_tbaLowerThreshold.SignIndex = 2;
            this.m_tbaLowerThreshold.SignName = "LowerThreshold";
            this.m_tbaLowerThreshold.Size = new System.Drawing.Size(137, 26);
            this.m_tbaLowerThreshold.TabIndex = ParamSeq11;
            this.m_tbaLowerThreshold.TrackBarLocation = new System.Drawing.Point(1, -9);
            this.m_tbaLowerThreshold.TrackBarMaxNum = 2000;
            this.m_tbaLowerThreshold.TrackBarMinNum = -2000;
            this.m_tbaLowerThreshold.TrackBarValue = 0;
            this.m_tbaLowerThreshold.UserControlTbaValueChanged += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DTrackBarEx.TrackBarValueChangedHandle(this.m_tbaLowerThreshold_UserControlTbaValueChanged);
            // 
            // m_nudUpperThreshold
            // 
            this.m_nudUpperThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.m_nudUpperThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nudUpperThreshold.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.m_nudUpperThreshold.ForeColor = System.Drawing.Color.White;
            this.m_nudUpperThreshold.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.m_nudUpperThreshold.FrameStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.m_nudUpperThreshold.Location = new System.Drawing.Point(214, 5);
            this.m_nudUpperThreshold.Margin = new System.Windows.Forms.Padding(2);
            this.m_nudUpperThreshold.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.m_nudUpperThreshold.Minimum = new decimal(new int[] {
            1500,
            0,
            0,
            -2147483648});
            this.m_nudUpperThreshold.Name = "m_nudUpperThreshold";
            this.m_nudUpperThreshold.Size = new System.Drawing.Size(66, 22);
            this.m_nudUpperThreshold.TabIndex = 12;
            this.m_nudUpperThreshold.Value = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.m_nudUpperThreshold.ValueChanged += new System.EventHandler(this.m_nudUpperThreshold_ValueChanged);
            this.m_nudUpperThreshold.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudKeyUp);
            // 
            // m_nudLowerThreshold
            // 
            this.m_nudLowerThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.m_nudLowerThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nudLowerThreshold.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.m_nudLowerThreshold.ForeColor = System.Drawing.Color.White;
            this.m_nudLowerThreshold.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.m_nudLowerThreshold.FrameStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.m_nudLowerThreshold.Location = new System.Drawing.Point(214, 31);
            this.m_nudLowerThreshold.Margin = new System.Windows.Forms.Padding(2);
            this.m_nudLowerThreshold.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.m_nudLowerThreshold.Minimum = new decimal(new int[] {
            1500,
            0,
            0,
            -2147483648});
            this.m_nudLowerThreshold.Name = "m_nudLowerThreshold";
            this.m_nudLowerThreshold.Size = new System.Drawing.Size(66, 22);
            this.m_nudLowerThreshold.TabIndex = 13;
            this.m_nudLowerThreshold.Value = new decimal(new int[] {
            1500,
            0,
            0,
            -2147483648});
            this.m_nudLowerThreshold.ValueChanged += new System.EventHandler(this.m_nudLowerThreshold_ValueChanged);
            this.m_nudLowerThreshold.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudKeyUp);
            // 
            // m_btnResetSeedPoint
            // 
            this.m_btnResetSeedPoint.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnResetSeedPoint.BtnText = "重置种子点";
            this.m_btnResetSeedPoint.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnResetSeedPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnResetSeedPoint.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnResetSeedPoint.Location = new System.Drawing.Point(3, 72);
            this.m_btnResetSeedPoint.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnResetSeedPoint.Name = "m_btnResetSeedPoint";
            this.m_btnResetSeedPoint.Size = new System.Drawing.Size(135, 27);
            this.m_btnResetSeedPoint.TabIndex = 5;
            this.m_btnResetSeedPoint.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnResetSeedPoint_UserControlBtnClick);
            // 
            // m_btnReturnTool
            // 
            this.m_btnReturnTool.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnReturnTool.BtnText = "返回控制面板";
            this.m_btnReturnTool.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnReturnTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnReturnTool.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnReturnTool.Location = new System.Drawing.Point(3, 105);
            this.m_btnReturnTool.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnReturnTool.Name = "m_btnReturnTool";
            this.m_btnReturnTool.Size = new System.Drawing.Size(135, 29);
            this.m_btnReturnTool.TabIndex = 4;
            this.m_btnReturnTool.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnReturnTool_UserControlBtnClick);
            // 
            // m_btnSPSegment
            // 
            this.m_btnSPSegment.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSPSegment.BtnText = "执行分割";
            this.m_btnSPSegment.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnSPSegment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnSPSegment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSPSegment.Location = new System.Drawing.Point(3, 39);
            this.m_btnSPSegment.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnSPSegment.Name = "m_btnSPSegment";
            this.m_btnSPSegment.Size = new System.Drawing.Size(135, 27);
            this.m_btnSPSegment.TabIndex = 2;
            this.m_btnSPSegment.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnSPSegment_UserControlBtnClick);
            // 
            // m_btnSPRefresh
            // 
            this.m_btnSPRefresh.BtnFontStyle = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSPRefresh.BtnText = "刷新列表";
            this.m_btnSPRefresh.BtnTextAlian = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_btnSPRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnSPRefresh.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSPRefresh.Location = new System.Drawing.Point(3, 6);
            this.m_btnSPRefresh.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.m_btnSPRefresh.Name = "m_btnSPRefresh";
            this.m_btnSPRefresh.Size = new System.Drawing.Size(135, 27);
            this.m_btnSPRefresh.TabIndex = 1;
            this.m_btnSPRefresh.UserControlBtnClick += new jalmeDor.Pacs.Control.Dicom_Ex.Gui.clsUcl_3DButtom.BtnClickHandle(this.m_btnSPRefresh_UserControlBtnClick);
            // 
            // ctl3DReconstructionBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_tlpControl);
            this.Controls.Add(this.axViewBox);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ctl3DReconstructionBox";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Load += new System.EventHandler(this.ctl3DReconstructionBox_Load);
            this.m_pnlTool.ResumeLayout(false);
            this.m_pnlLightAndShadow.ResumeLayout(false);
            this.m_pnlLightAndShadow.PerformLayout();
            this.m_tlpLightAndShadow.ResumeLayout(false);
            this.m_tlpBtnGroup.ResumeLayout(false);
            this.m_pnlPosition.ResumeLayout(false);
            this.m_tlpPosition.ResumeLayout(false);
            this.m_tlpPositionTitle.ResumeLayout(false);
            this.m_pnlValueControl.ResumeLayout(false);
            this.m_tlpValueControl.ResumeLayout(false);
            this.m_tlpValueControl.PerformLayout();
            this.m_tlpControl.ResumeLayout(false);
            this.m_pnlSegmentation.ResumeLayout(false);
            this.m_pnlSurface.ResumeLayout(false);
            this.m_tlpSurface.ResumeLayout(false);
            this.m_gboSagittalPlane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pboSagittalPlane)).EndInit();
            this.m_gboCoronalPlane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pboCoronalPlane)).EndInit();
            this.m_gboTransversePlane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pboTransversePlane)).EndInit();
            this.m_pnlSegControl.ResumeLayout(false);
            this.m_pnlSegControl.PerformLayout();
            this.m_tlpSegControl.ResumeLayout(false);
            this.m_cmsSeedPoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudAmbientLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudScatteredLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudReflectedLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudLightIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudUpperThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudLowerThreshold)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
