/*
 * A medication-selection user control that builds three tool strips: recommendation with route,
 * dose with concentration, and rate. It also builds two checkboxes and sets the layout of the
 * inherited tree view and date picker. InitializeComponent creates everything and wires the Load
 * handler. Load then moves the checkboxes into the first strip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.Ana.Control.Gui
{
    public class clsContinuousSelecion : clsMedicationSelection
    {
        private IContainer components;

        public clsContinuousSelecion()
        {
            InitializeComponent();

        }
        #region "Initialize"
        #region 其他方法
        private void m_mthInitUnit()
        {

        }
        #endregion
        #endregion

        private void clsContinuousSelecion_Load(object sender, EventArgs e)
        {
            // Index 3 requires the three items added in InitializeComponent to already be present,
            // so the first checkbox lands after the combo box. A smaller strip would make Insert
            // throw.
            this.m_ctlContinuousStrip.Items.Insert(3, new ToolStripControlHost(this.m_chkMix1));
            // Index 4 puts the second checkbox directly after the first one.
            this.m_ctlContinuousStrip.Items.Insert(4, new ToolStripControlHost(this.m_chkMix2));
            // Transparent backgrounds let the hosted checkboxes blend with the strip's rendered
            // background.
            this.m_chkMix1.BackColor = Color.Transparent;
            this.m_chkMix2.BackColor = Color.Transparent;
        }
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ctlContinuousStrip = new System.Windows.Forms.ToolStrip();
            this.m_lblRecommendQuantity = new System.Windows.Forms.ToolStripLabel();
            this.m_lblRoute = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.m_ctlInputStrip = new System.Windows.Forms.ToolStrip();
            this.m_lblQuantity = new System.Windows.Forms.ToolStripLabel();
            this.m_txtQuantity = new System.Windows.Forms.ToolStripTextBox();
            this.m_cboQuantityUnit = new System.Windows.Forms.ToolStripComboBox();
            this.m_lblConcentration = new System.Windows.Forms.ToolStripLabel();
            this.m_txtConcentration = new System.Windows.Forms.ToolStripTextBox();
            this.m_lblSymbol = new System.Windows.Forms.ToolStripLabel();
            this.m_ctlInputStrip2 = new System.Windows.Forms.ToolStrip();
            this.m_lblRate = new System.Windows.Forms.ToolStripLabel();
            this.m_txtRate = new System.Windows.Forms.ToolStripTextBox();
            this.m_cboRateUnit = new System.Windows.Forms.ToolStripComboBox();
            this.m_chkMix1 = new System.Windows.Forms.CheckBox();
            this.m_chkMix2 = new System.Windows.Forms.CheckBox();
            this.m_ctlContinuousStrip.SuspendLayout();
            this.m_ctlInputStrip.SuspendLayout();
            this.m_ctlInputStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvItem
            // 
            this.m_trvItem.LineColor = System.Drawing.Color.Black;
            this.m_trvItem.Location = new System.Drawing.Point(0, 101);
            this.m_trvItem.Size = new System.Drawing.Size(250, 132);
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.Location = new System.Drawing.Point(50, 1);
            this.m_dtpDate.Value = new System.DateTime(2010, 10, 26, 17, 2, 39, 421);
            // 
            // m_ctlContinuousStrip
            // 
            this.m_ctlContinuousStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctlContinuousStrip.AutoSize = false;
            this.m_ctlContinuousStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ctlContinuousStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblRecommendQuantity,
            this.m_lblRoute,
            this.toolStripComboBox1});
            this.m_ctlContinuousStrip.Location = new System.Drawing.Point(0, 51);
            this.m_ctlContinuousStrip.Name = "m_ctlContinuousStrip";
            this.m_ctlContinuousStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_ctlContinuousStrip.Size = new System.Drawing.Size(250, 25);
            this.m_ctlContinuousStrip.Stretch = true;
            this.m_ctlContinuousStrip.TabIndex = 7;
            // 
            // m_lblRecommendQuantity
            // 
            this.m_lblRecommendQuantity.AutoSize = false;
            this.m_lblRecommendQuantity.Name = "m_lblRecommendQuantity";
            this.m_lblRecommendQuantity.Size = new System.Drawing.Size(125, 22);
            this.m_lblRecommendQuantity.Text = "推荐：";
            this.m_lblRecommendQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblRoute
            // 
            this.m_lblRoute.Name = "m_lblRoute";
            this.m_lblRoute.Size = new System.Drawing.Size(41, 22);
            this.m_lblRoute.Text = "途径：";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.AutoSize = false;
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(70, 20);
            // 
            // m_ctlInputStrip
            // 
            this.m_ctlInputStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctlInputStrip.AutoSize = false;
            this.m_ctlInputStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ctlInputStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblQuantity,
            this.m_txtQuantity,
            this.m_cboQuantityUnit,
            this.m_lblConcentration,
            this.m_txtConcentration,
            this.m_lblSymbol});
            this.m_ctlInputStrip.Location = new System.Drawing.Point(0, 76);
            this.m_ctlInputStrip.Name = "m_ctlInputStrip";
            this.m_ctlInputStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_ctlInputStrip.Size = new System.Drawing.Size(250, 25);
            this.m_ctlInputStrip.Stretch = true;
            this.m_ctlInputStrip.TabIndex = 8;
            // 
            // m_lblQuantity
            // 
            this.m_lblQuantity.Name = "m_lblQuantity";
            this.m_lblQuantity.Size = new System.Drawing.Size(41, 22);
            this.m_lblQuantity.Text = "剂量：";
            // 
            // m_txtQuantity
            // 
            this.m_txtQuantity.AutoSize = false;
            this.m_txtQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtQuantity.Name = "m_txtQuantity";
            this.m_txtQuantity.Size = new System.Drawing.Size(40, 21);
            // 
            // m_cboQuantityUnit
            // 
            this.m_cboQuantityUnit.AutoSize = false;
            this.m_cboQuantityUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboQuantityUnit.Name = "m_cboQuantityUnit";
            this.m_cboQuantityUnit.Size = new System.Drawing.Size(40, 20);
            // 
            // m_lblConcentration
            // 
            this.m_lblConcentration.Name = "m_lblConcentration";
            this.m_lblConcentration.Size = new System.Drawing.Size(41, 22);
            this.m_lblConcentration.Text = "浓度：";
            // 
            // m_txtConcentration
            // 
            this.m_txtConcentration.AutoSize = false;
            this.m_txtConcentration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtConcentration.Name = "m_txtConcentration";
            this.m_txtConcentration.Size = new System.Drawing.Size(40, 21);
            // 
            // m_lblSymbol
            // 
            this.m_lblSymbol.Name = "m_lblSymbol";
            this.m_lblSymbol.Size = new System.Drawing.Size(11, 22);
            this.m_lblSymbol.Text = "%";
            // 
            // m_ctlInputStrip2
            // 
            this.m_ctlInputStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ctlInputStrip2.AutoSize = false;
            this.m_ctlInputStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ctlInputStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblRate,
            this.m_txtRate,
            this.m_cboRateUnit});
            this.m_ctlInputStrip2.Location = new System.Drawing.Point(0, 76);
            this.m_ctlInputStrip2.Name = "m_ctlInputStrip2";
            this.m_ctlInputStrip2.Size = new System.Drawing.Size(250, 25);
            this.m_ctlInputStrip2.TabIndex = 10;
            // 
            // m_lblRate
            // 
            this.m_lblRate.Name = "m_lblRate";
            this.m_lblRate.Size = new System.Drawing.Size(41, 22);
            this.m_lblRate.Text = "速率：";
            // 
            // m_txtRate
            // 
            this.m_txtRate.AutoSize = false;
            this.m_txtRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRate.Name = "m_txtRate";
            this.m_txtRate.Size = new System.Drawing.Size(40, 21);
            // 
            // m_cboRateUnit
            // 
            this.m_cboRateUnit.AutoSize = false;
            this.m_cboRateUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboRateUnit.Name = "m_cboRateUnit";
            this.m_cboRateUnit.Size = new System.Drawing.Size(80, 20);
            // 
            // m_chkMix1
            // 
            this.m_chkMix1.AutoSize = true;
            this.m_chkMix1.Location = new System.Drawing.Point(204, 55);
            this.m_chkMix1.Name = "m_chkMix1";
            this.m_chkMix1.Size = new System.Drawing.Size(36, 16);
            this.m_chkMix1.TabIndex = 10;
            this.m_chkMix1.Text = "复";
            this.m_chkMix1.UseVisualStyleBackColor = true;
            // 
            // m_chkMix2
            // 
            this.m_chkMix2.AutoSize = true;
            this.m_chkMix2.Location = new System.Drawing.Point(246, 55);
            this.m_chkMix2.Name = "m_chkMix2";
            this.m_chkMix2.Size = new System.Drawing.Size(36, 16);
            this.m_chkMix2.TabIndex = 11;
            this.m_chkMix2.Text = "复";
            this.m_chkMix2.UseVisualStyleBackColor = true;
            // 
            // clsContinuousSelecion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_ctlInputStrip);
            this.Controls.Add(this.m_ctlContinuousStrip);
            this.Controls.Add(this.m_ctlInputStrip2);
            this.Controls.Add(this.m_chkMix2);
            this.Controls.Add(this.m_chkMix1);
            this.MedicationTime = new System.DateTime(2010, 10, 26, 17, 2, 39, 421);
            this.Name = "clsContinuousSelecion";
            this.Size = new System.Drawing.Size(250, 233);
            this.Load += new System.EventHandler(this.clsContinuousSelecion_Load);
            this.Controls.SetChildIndex(this.m_chkMix1, 0);
            this.Controls.SetChildIndex(this.m_chkMix2, 0);
            this.Controls.SetChildIndex(this.m_ctlInputStrip2, 0);
            this.Controls.SetChildIndex(this.m_ctlContinuousStrip, 0);
            this.Controls.SetChildIndex(this.m_trvItem, 0);
            this.Controls.SetChildIndex(this.m_ctlInputStrip, 0);
            this.m_ctlContinuousStrip.ResumeLayout(false);
            this.m_ctlContinuousStrip.PerformLayout();
            this.m_ctlInputStrip.ResumeLayout(false);
            this.m_ctlInputStrip.PerformLayout();
            this.m_ctlInputStrip2.ResumeLayout(false);
            this.m_ctlInputStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ToolStrip m_ctlContinuousStrip;
        private ToolStripLabel m_lblRecommendQuantity;
        private ToolStripLabel m_lblRoute;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStrip m_ctlInputStrip;
        private ToolStripLabel m_lblQuantity;
        private ToolStripTextBox m_txtQuantity;
        private ToolStripComboBox m_cboQuantityUnit;
        private ToolStripLabel m_lblConcentration;
        private ToolStripTextBox m_txtConcentration;
        private ToolStripLabel m_lblSymbol;
        private ToolStrip m_ctlInputStrip2;
        private ToolStripLabel m_lblRate;
        private ToolStripTextBox m_txtRate;
        private ToolStripComboBox m_cboRateUnit;
        private CheckBox m_chkMix1;
        private CheckBox m_chkMix2;
    }
}
