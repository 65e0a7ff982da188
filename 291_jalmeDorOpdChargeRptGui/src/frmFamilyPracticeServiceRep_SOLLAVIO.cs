/*
 * Shows a report built by a clsCtl_FamilyPracticeServiceRep_SOLLAVIO controller into the
 * d_familypracticeservice DataWindow. m_mthShow stores two caller codes in public fields and then
 * displays the form. Load selects the first statistic type and the layout. The query button checks
 * the date range and hands the work to the controller, closing the progress window in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using jalmeDor;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Med.ValueObject;

using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class frmFamilyPracticeServiceRep_SOLLAVIO : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.DateTimePicker m_datEndTime;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_datBegin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Holds the two fixed items added in InitializeComponent.
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbEmpType;

        /// <summary>
        /// Starts true and becomes false only when m_mthShow receives "0"; nothing in this class
        /// sets it back to true.
        /// </summary>
        public bool m_blnIsInHjalriria = true;
        public string m_strTypeCode = string.Empty;

        public frmFamilyPracticeServiceRep_SOLLAVIO()
        {
            InitializeComponent();
        }
        #region 重写方法
        /// <summary>
        /// 创建检索控制类
        /// </summary>
        public override void CreateController()
        {
            // btnQuery casts objController to this controller type, so the two must match.
            this.objController = new clsCtl_FamilyPracticeServiceRep_SOLLAVIO();
            objController.Set_GUI_Apperance(this);
        }
        #endregion
        #region // 查询按钮
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // The pickers display only the date, but their full values, cut to whole seconds, are
            // compared here. Equal values to the second pass.
            if (Convert.ToDateTime(m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "康维温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数信息，请稍候...");
                ((clsCtl_FamilyPracticeServiceRep_SOLLAVIO)(this.objController)).m_mthGetQueryData();
            }
            catch (Exception exReport)
            {
                MessageBox.Show(this, exReport.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Runs whether the query succeeds, fails into the catch, or throws from inside the
                // catch.
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }
        #endregion

        private void frmFamilyPracticeServiceRep_SOLLAVIO_Load(object sender, EventArgs e)
        {
            // Index 0 exists because InitializeComponent has already added both items, so a
            // statistic type is always selected.
            cmbEmpType.SelectedIndex = 0;
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_familypracticeservice";
        }

        public void m_mthShow(string p_strOPOrIH,string p_strTypeCode)
        {
            // If either argument is null or empty, a message is shown and the method returns
            // before Show, leaving the form hidden and the fields unchanged.
            if (string.IsNullOrEmpty(p_strOPOrIH) || string.IsNullOrEmpty(p_strTypeCode))
            {
                MessageBox.Show("参数配置错误!", "康维");
                return;
            }

            // For example, ("0", "x") clears the flag, while ("1", "x") or any other non-empty
            // first code leaves it true.
            if (p_strOPOrIH == "0")
            {
                m_blnIsInHjalriria = false;
            }
            m_strTypeCode = p_strTypeCode; 
            this.Show();
        }

        /// <summary>
        /// 清除资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_datEndTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_datBegin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbEmpType = new System.Windows.Forms.ComboBox();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.cmbEmpType);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.m_datEndTime);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.m_datBegin);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 322);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_datBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_datEndTime, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.cmbEmpType, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(131, 272);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(88, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // m_datEndTime
            // 
            this.m_datEndTime.CustomFormat = "yyyy年MM月dd日";
            this.m_datEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datEndTime.Location = new System.Drawing.Point(10, 129);
            this.m_datEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datEndTime.Name = "m_datEndTime";
            this.m_datEndTime.Size = new System.Drawing.Size(209, 26);
            this.m_datEndTime.TabIndex = 105;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 104;
            this.label2.Text = "结束日期:";
            // 
            // m_datBegin
            // 
            this.m_datBegin.CustomFormat = "yyyy年MM月dd日";
            this.m_datBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datBegin.Location = new System.Drawing.Point(10, 53);
            this.m_datBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datBegin.Name = "m_datBegin";
            this.m_datBegin.Size = new System.Drawing.Size(209, 26);
            this.m_datBegin.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 102;
            this.label1.Text = "开始日期:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 106;
            this.label3.Text = "统计类型：";
            // 
            // cmbEmpType
            // 
            this.cmbEmpType.FormattingEnabled = true;
            this.cmbEmpType.Items.AddRange(new object[] {
            "医生",
            "护士"});
            this.cmbEmpType.Location = new System.Drawing.Point(10, 224);
            this.cmbEmpType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbEmpType.Name = "cmbEmpType";
            this.cmbEmpType.Size = new System.Drawing.Size(209, 28);
            this.cmbEmpType.TabIndex = 107;
            // 
            // frmFamilyPracticeServiceRep_SOLLAVIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 749);
            this.ConditionPanelSize = new System.Drawing.Size(240, 735);
            this.FooterPanelSize = new System.Drawing.Size(902, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmFamilyPracticeServiceRep_SOLLAVIO";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "社区家庭医疗服务统计表";
            this.Load += new System.EventHandler(this.frmFamilyPracticeServiceRep_SOLLAVIO_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
