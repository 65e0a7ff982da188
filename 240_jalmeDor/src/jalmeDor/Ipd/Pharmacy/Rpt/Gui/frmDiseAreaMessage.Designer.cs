using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.Control.Gui;

namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    partial class frmDiseAreaMessage
    {
        internal ctlNurseUnitSelected_EnterKeyActive m_ctlDiseaceArea;
        internal DateTimePicker m_dtmEndTimes;
        internal DateTimePicker m_dtmBeginTimes;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        internal ToolStrip m_tspQuery;
        internal ToolStripButton m_mibtnQuery;
        private ToolStripSeparator toolStripSeparator4;
        internal DataGridView dgvMessageInfo;
        private DataGridViewTextBoxColumn colSendArea;
        private DataGridViewTextBoxColumn colSendName;
        private DataGridViewTextBoxColumn colAppType;
        private DataGridViewTextBoxColumn colSendTime;
        private DataGridViewTextBoxColumn colSendState;
        private DataGridViewTextBoxColumn colComment;
        private DataGridViewTextBoxColumn colInsuput;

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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.m_ctlDiseaceArea = new jalmeDor.Ana.Control.Gui.ctlNurseUnitSelected_EnterKeyActive();
            this.m_dtmEndTimes = new System.Windows.Forms.DateTimePicker();
            this.m_dtmBeginTimes = new System.Windows.Forms.DateTimePicker();
            this.m_tspQuery = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_mibtnQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.dgvMessageInfo = new System.Windows.Forms.DataGridView();
            this.colSendArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSendName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAppType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSendTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSendState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInsuput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tspQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessageInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ctlDiseaceArea
            // 
            this.m_ctlDiseaceArea.DisplayMember = "";
            this.m_ctlDiseaceArea.Font = new System.Drawing.Font("宋体", 9F);
            this.m_ctlDiseaceArea.ForeColor = System.Drawing.Color.Blue;
            this.m_ctlDiseaceArea.IsEnterShow = false;
            this.m_ctlDiseaceArea.Location = new System.Drawing.Point(575, 5);
            this.m_ctlDiseaceArea.m_objTag = null;
            this.m_ctlDiseaceArea.Name = "m_ctlDiseaceArea";
            this.m_ctlDiseaceArea.SelectedValue = "";
            this.m_ctlDiseaceArea.Size = new System.Drawing.Size(110, 21);
            this.m_ctlDiseaceArea.TabIndex = 83;
            this.m_ctlDiseaceArea.Text = "未选择护理单元";
            this.m_ctlDiseaceArea.显示类型 = jalmeDor.Ana.Control.Gui.enmDeptAttributeType.病区;
            // 
            // m_dtmEndTimes
            // 
            this.m_dtmEndTimes.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dtmEndTimes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtmEndTimes.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtmEndTimes.Location = new System.Drawing.Point(288, 1);
            this.m_dtmEndTimes.Name = "m_dtmEndTimes";
            this.m_dtmEndTimes.Size = new System.Drawing.Size(206, 23);
            this.m_dtmEndTimes.TabIndex = 91;
            // 
            // m_dtmBeginTimes
            // 
            this.m_dtmBeginTimes.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dtmBeginTimes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtmBeginTimes.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtmBeginTimes.Location = new System.Drawing.Point(69, 1);
            this.m_dtmBeginTimes.Name = "m_dtmBeginTimes";
            this.m_dtmBeginTimes.Size = new System.Drawing.Size(208, 23);
            this.m_dtmBeginTimes.TabIndex = 90;
            // 
            // m_tspQuery
            // 
            this.m_tspQuery.AutoSize = false;
            this.m_tspQuery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.toolStripSeparator1,
            this.toolStripLabel3,
            this.toolStripSeparator2,
            this.toolStripSeparator3,
            this.m_mibtnQuery,
            this.toolStripSeparator4});
            this.m_tspQuery.Location = new System.Drawing.Point(0, 0);
            this.m_tspQuery.Name = "m_tspQuery";
            this.m_tspQuery.Size = new System.Drawing.Size(1018, 30);
            this.m_tspQuery.TabIndex = 93;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(59, 27);
            this.toolStripLabel1.Text = "查询时间:";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(222, 27);
            this.toolStripLabel2.Text = "                                   ~                                  ";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(70, 27);
            this.toolStripLabel3.Text = "查询方式:";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(110, 0, 0, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // m_mibtnQuery
            // 
            this.m_mibtnQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_mibtnQuery.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_mibtnQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_mibtnQuery.Name = "m_mibtnQuery";
            this.m_mibtnQuery.Size = new System.Drawing.Size(67, 27);
            this.m_mibtnQuery.Text = " 查询(&F)";
            this.m_mibtnQuery.Click += new System.EventHandler(this.m_mibtnQuery_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // dgvMessageInfo
            // 
            this.dgvMessageInfo.AllowUserToAddRows = false;
            this.dgvMessageInfo.AllowUserToDeleteRows = false;
            this.dgvMessageInfo.AllowUserToResizeRows = false;
            this.dgvMessageInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvMessageInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMessageInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvMessageInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessageInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMessageInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSendArea,
            this.colSendName,
            this.colAppType,
            this.colSendTime,
            this.colSendState,
            this.colComment,
            this.colInsuput});
            this.dgvMessageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMessageInfo.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvMessageInfo.Location = new System.Drawing.Point(0, 30);
            this.dgvMessageInfo.Name = "dgvMessageInfo";
            this.dgvMessageInfo.ReadOnly = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessageInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMessageInfo.RowHeadersVisible = false;
            this.dgvMessageInfo.RowTemplate.Height = 23;
            this.dgvMessageInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMessageInfo.Size = new System.Drawing.Size(1018, 713);
            this.dgvMessageInfo.TabIndex = 94;
            // 
            // colSendArea
            // 
            this.colSendArea.DataPropertyName = "deptname_vchr";
            this.colSendArea.HeaderText = "发送病区";
            this.colSendArea.Name = "colSendArea";
            this.colSendArea.ReadOnly = true;
            this.colSendArea.Width = 180;
            // 
            // colSendName
            // 
            this.colSendName.DataPropertyName = "puter_vchr";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colSendName.DefaultCellStyle = dataGridViewCellStyle3;
            this.colSendName.HeaderText = "发送者名称";
            this.colSendName.Name = "colSendName";
            this.colSendName.ReadOnly = true;
            this.colSendName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSendName.Width = 110;
            // 
            // colAppType
            // 
            this.colAppType.DataPropertyName = "type_int";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colAppType.DefaultCellStyle = dataGridViewCellStyle4;
            this.colAppType.HeaderText = "申请类型";
            this.colAppType.Name = "colAppType";
            this.colAppType.ReadOnly = true;
            this.colAppType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSendTime
            // 
            this.colSendTime.DataPropertyName = "put_dat";
            this.colSendTime.HeaderText = "发送时间";
            this.colSendTime.Name = "colSendTime";
            this.colSendTime.ReadOnly = true;
            this.colSendTime.Width = 140;
            // 
            // colSendState
            // 
            this.colSendState.DataPropertyName = "status_int";
            this.colSendState.HeaderText = "发送状态";
            this.colSendState.Name = "colSendState";
            this.colSendState.ReadOnly = true;
            this.colSendState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSendState.Width = 80;
            // 
            // colComment
            // 
            this.colComment.DataPropertyName = "comment_vchr";
            this.colComment.HeaderText = "备注";
            this.colComment.Name = "colComment";
            this.colComment.ReadOnly = true;
            this.colComment.Width = 220;
            // 
            // colInsuput
            // 
            this.colInsuput.DataPropertyName = "insuput_dat";
            this.colInsuput.HeaderText = "摆药时间";
            this.colInsuput.Name = "colInsuput";
            this.colInsuput.ReadOnly = true;
            this.colInsuput.Width = 150;
            // 
            // frmDiseAreaMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1018, 743);
            this.Controls.Add(this.dgvMessageInfo);
            this.Controls.Add(this.m_ctlDiseaceArea);
            this.Controls.Add(this.m_dtmEndTimes);
            this.Controls.Add(this.m_dtmBeginTimes);
            this.Controls.Add(this.m_tspQuery);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmDiseAreaMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询病区发送标志";
            this.Load += new System.EventHandler(this.frmDiseAreaMessage_Load);
            this.m_tspQuery.ResumeLayout(false);
            this.m_tspQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessageInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
