using System;
using jalmeDor.Base.Control;
using jalmeDor.Base.Rpt.Gui;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmRptGYOutpbillIncome
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private UCDateTimePickerEx m_dateTimePickerBegin;
        private UCDateTimePickerEx m_dateTimePickerEnd;
        internal System.Windows.Forms.RadioButton radBtn_1;
        internal System.Windows.Forms.RadioButton radBtn_2;
        internal System.Windows.Forms.RadioButton radBtn_3;
        internal System.Windows.Forms.RadioButton radBtn_4;
        private ctlHjalririaSelected ctlHjalririaSelected1;
        private System.Windows.Forms.Label label3;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGYOutpbillIncome));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_dateTimePickerBegin = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.m_dateTimePickerEnd = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.radBtn_1 = new System.Windows.Forms.RadioButton();
            this.radBtn_2 = new System.Windows.Forms.RadioButton();
            this.radBtn_3 = new System.Windows.Forms.RadioButton();
            this.radBtn_4 = new System.Windows.Forms.RadioButton();
            this.ctlHjalririaSelected1 = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.ctlHjalririaSelected1);
            this.pnlQueryBox.Controls.Add(this.radBtn_4);
            this.pnlQueryBox.Controls.Add(this.radBtn_3);
            this.pnlQueryBox.Controls.Add(this.radBtn_2);
            this.pnlQueryBox.Controls.Add(this.radBtn_1);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerEnd);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerBegin);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pnlQueryBox.Location = new System.Drawing.Point(3, 5);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(223, 422);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.radBtn_1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.radBtn_2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.radBtn_3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.radBtn_4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHjalririaSelected1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.中;
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.ImageNameDefalut = "查询_白色";
            this.btnQuery.Location = new System.Drawing.Point(8, 299);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnQuery.Size = new System.Drawing.Size(208, 32);
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "开始日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "结束日期:";
            // 
            // m_dateTimePickerBegin
            // 
            this.m_dateTimePickerBegin.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dateTimePickerBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dateTimePickerBegin.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerBegin.Location = new System.Drawing.Point(4, 87);
            this.m_dateTimePickerBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dateTimePickerBegin.Name = "m_dateTimePickerBegin";
            this.m_dateTimePickerBegin.Size = new System.Drawing.Size(216, 25);
            this.m_dateTimePickerBegin.TabIndex = 5;
            // 
            // m_dateTimePickerEnd
            // 
            this.m_dateTimePickerEnd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_dateTimePickerEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dateTimePickerEnd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerEnd.Location = new System.Drawing.Point(4, 142);
            this.m_dateTimePickerEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dateTimePickerEnd.Name = "m_dateTimePickerEnd";
            this.m_dateTimePickerEnd.Size = new System.Drawing.Size(216, 25);
            this.m_dateTimePickerEnd.TabIndex = 6;
            // 
            // radBtn_1
            // 
            this.radBtn_1.AutoSize = true;
            this.radBtn_1.Checked = true;
            this.radBtn_1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.radBtn_1.Location = new System.Drawing.Point(7, 176);
            this.radBtn_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBtn_1.Name = "radBtn_1";
            this.radBtn_1.Size = new System.Drawing.Size(165, 23);
            this.radBtn_1.TabIndex = 7;
            this.radBtn_1.TabStop = true;
            this.radBtn_1.Text = "经济收入统计表(门诊二)";
            this.radBtn_1.UseVisualStyleBackColor = true;
            this.radBtn_1.CheckedChanged += new System.EventHandler(this.radBtn_CheckedChanged);
            // 
            // radBtn_2
            // 
            this.radBtn_2.AutoSize = true;
            this.radBtn_2.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.radBtn_2.Location = new System.Drawing.Point(7, 206);
            this.radBtn_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBtn_2.Name = "radBtn_2";
            this.radBtn_2.Size = new System.Drawing.Size(157, 23);
            this.radBtn_2.TabIndex = 8;
            this.radBtn_2.Text = "医生门诊收入统计报表";
            this.radBtn_2.UseVisualStyleBackColor = true;
            this.radBtn_2.CheckedChanged += new System.EventHandler(this.radBtn_CheckedChanged);
            // 
            // radBtn_3
            // 
            this.radBtn_3.AutoSize = true;
            this.radBtn_3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.radBtn_3.Location = new System.Drawing.Point(7, 236);
            this.radBtn_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBtn_3.Name = "radBtn_3";
            this.radBtn_3.Size = new System.Drawing.Size(178, 23);
            this.radBtn_3.TabIndex = 9;
            this.radBtn_3.Text = "门诊收入统计表(开单科室)";
            this.radBtn_3.UseVisualStyleBackColor = true;
            this.radBtn_3.CheckedChanged += new System.EventHandler(this.radBtn_CheckedChanged);
            // 
            // radBtn_4
            // 
            this.radBtn_4.AutoSize = true;
            this.radBtn_4.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.radBtn_4.Location = new System.Drawing.Point(8, 266);
            this.radBtn_4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBtn_4.Name = "radBtn_4";
            this.radBtn_4.Size = new System.Drawing.Size(204, 23);
            this.radBtn_4.TabIndex = 10;
            this.radBtn_4.Text = "门诊收入统计表(开单医生科室)";
            this.radBtn_4.UseVisualStyleBackColor = true;
            this.radBtn_4.CheckedChanged += new System.EventHandler(this.radBtn_CheckedChanged);
            // 
            // ctlHjalririaSelected1
            // 
            this.ctlHjalririaSelected1.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlHjalririaSelected1.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.ctlHjalririaSelected1.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.ctlHjalririaSelected1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlHjalririaSelected1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHjalririaSelected1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlHjalririaSelected1.FormattingEnabled = true;
            this.ctlHjalririaSelected1.Location = new System.Drawing.Point(4, 34);
            this.ctlHjalririaSelected1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlHjalririaSelected1.Name = "ctlHjalririaSelected1";
            this.ctlHjalririaSelected1.SelectedHjalririaId = "";
            this.ctlHjalririaSelected1.SelectedHjalririaName = "";
            this.ctlHjalririaSelected1.Size = new System.Drawing.Size(216, 26);
            this.ctlHjalririaSelected1.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "医院：";
            // 
            // frmRptGYOutpbillIncome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(230, 643);
            this.FooterPanelSize = new System.Drawing.Size(858, 0);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "frmRptGYOutpbillIncome";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Text = "门诊经济核算报表";
            this.Load += new System.EventHandler(this.frmRptGYOutpbillIncome_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
