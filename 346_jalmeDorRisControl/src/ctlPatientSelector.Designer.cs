using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    partial class ctlPatientSelector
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_lblCardID = new System.Windows.Forms.ToolStripLabel();
            this.m_txtCardID = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblInPatientiD = new System.Windows.Forms.ToolStripLabel();
            this.m_txtInPatientID = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_lblDept = new System.Windows.Forms.ToolStripLabel();
            this.m_txtDept = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblCardID,
            this.m_txtCardID,
            this.toolStripSeparator1,
            this.m_lblInPatientiD,
            this.m_txtInPatientID,
            this.toolStripSeparator2,
            this.m_lblDept,
            this.m_txtDept,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(523, 30);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_lblCardID
            // 
            this.m_lblCardID.Name = "m_lblCardID";
            this.m_lblCardID.Size = new System.Drawing.Size(77, 27);
            this.m_lblCardID.Text = "诊疗卡号：";
            // 
            // m_txtCardID
            // 
            this.m_txtCardID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtCardID.Name = "m_txtCardID";
            this.m_txtCardID.Size = new System.Drawing.Size(120, 30);
            this.m_txtCardID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCardID_KeyDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // m_lblInPatientiD
            // 
            this.m_lblInPatientiD.Name = "m_lblInPatientiD";
            this.m_lblInPatientiD.Size = new System.Drawing.Size(63, 27);
            this.m_lblInPatientiD.Text = "住院号：";
            // 
            // m_txtInPatientID
            // 
            this.m_txtInPatientID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInPatientID.Name = "m_txtInPatientID";
            this.m_txtInPatientID.Size = new System.Drawing.Size(100, 30);
            this.m_txtInPatientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInPatientID_KeyDown);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // m_lblDept
            // 
            this.m_lblDept.Name = "m_lblDept";
            this.m_lblDept.Size = new System.Drawing.Size(49, 27);
            this.m_lblDept.Text = "科室：";
            // 
            // m_txtDept
            // 
            this.m_txtDept.Enabled = false;
            this.m_txtDept.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.Size = new System.Drawing.Size(100, 23);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // ctlPatientSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlPatientSelector";
            this.Size = new System.Drawing.Size(523, 30);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel m_lblCardID;
        private System.Windows.Forms.ToolStripTextBox m_txtCardID;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel m_lblInPatientiD;
        private System.Windows.Forms.ToolStripTextBox m_txtInPatientID;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel m_lblDept;
        private System.Windows.Forms.ToolStripTextBox m_txtDept;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

    }
}
