/*
 * Shows a workload report in the d_op_healthcenterworkload DataWindow, with the query run by a
 * clsCtl_HealthWorkloadRpt_ZALROZO controller. m_mthShow splits one caller string on '*' into two
 * public fields before displaying the form. Load sets the library and layout and refreshes the
 * control. The query button checks the date range, calls the controller and always closes the
 * progress window.
 */
using System;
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
    public class frmHealthCenterWorkloadRpt_ZALROZO : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.DateTimePicker m_datEndTime;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_datBegin;
        private System.Windows.Forms.Label label1;

        public frmHealthCenterWorkloadRpt_ZALROZO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the first '*' part of the m_mthShow argument; it stays empty if the form is shown
        /// without going through m_mthShow.
        /// </summary>
        public string m_strAcute = string.Empty;
        public string m_strChargeItemRecipetypeId = string.Empty;
        /// <summary>
        /// 显示窗体
        /// </summary>
        public void m_mthShow(string p_strParam)
        {
            // For example, "A*B" gives m_strAcute "A" and recipe type "B", and "A*B*C" ignores
            // "C". A value with no '*' has one part, so the error is shown and the form stays
            // hidden.
            string[] p_strArr = p_strParam.Split('*');
            if (p_strArr.Length < 2)
            {
                MessageBox.Show("参数配置错误!", "康维");
                return;
            }
            m_strAcute = p_strArr[0];
            m_strChargeItemRecipetypeId = p_strArr[1];
            // Shown only after both fields are set.
            this.Show();
        }

        #region /// 重 载  ///
        /// <summary>
        /// 创建检索控制类
        /// </summary>
        public override void CreateController()
        {
            // btnQuery casts objController to clsCtl_HealthWorkloadRpt_ZALROZO, so the type
            // created here must match that cast.
            this.objController = new clsCtl_HealthWorkloadRpt_ZALROZO();
            objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region // 查询按钮
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Both values are cut to whole seconds before comparing, so a begin later than the end
            // by less than a second still passes.
            if (Convert.ToDateTime(m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "康维温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数信息，请稍候...");
                ((clsCtl_HealthWorkloadRpt_ZALROZO)(this.objController)).m_mthGetQueryData();
            }
            catch (Exception exReport)
            {
                MessageBox.Show(this, exReport.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // The finally block closes the progress window even when the catch itself throws.
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }
        #endregion

        /// <summary>
        /// Wired to this form's Load event in InitializeComponent.
        /// </summary>
        private void frmHealthCenterWorkloadRpt_SELBEZO_Load(object sender, EventArgs e)
        {
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_op_healthcenterworkload";
            this.DataWindowControl.Refresh();
        }

        /// <summary>
        /// 清除资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call; the base class then
            // releases its own resources.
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
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.m_datEndTime);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.m_datBegin);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Location = new System.Drawing.Point(4, 51);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 221);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_datBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_datEndTime, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(132, 161);
            this.btnQuery.Size = new System.Drawing.Size(87, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // m_datEndTime
            // 
            this.m_datEndTime.CustomFormat = "yyyy年MM月dd日";
            this.m_datEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datEndTime.Location = new System.Drawing.Point(14, 114);
            this.m_datEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datEndTime.Name = "m_datEndTime";
            this.m_datEndTime.Size = new System.Drawing.Size(205, 26);
            this.m_datEndTime.TabIndex = 101;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 100;
            this.label2.Text = "结束日期:";
            // 
            // m_datBegin
            // 
            this.m_datBegin.CustomFormat = "yyyy年MM月dd日";
            this.m_datBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datBegin.Location = new System.Drawing.Point(14, 49);
            this.m_datBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datBegin.Name = "m_datBegin";
            this.m_datBegin.Size = new System.Drawing.Size(205, 26);
            this.m_datBegin.TabIndex = 99;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 98;
            this.label1.Text = "开始日期:";
            // 
            // frmHealthCenterWorkloadRpt_ZALROZO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 749);
            this.ConditionPanelSize = new System.Drawing.Size(240, 735);
            this.FooterPanelSize = new System.Drawing.Size(902, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmHealthCenterWorkloadRpt_ZALROZO";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "卫生院工作报表";
            this.Load += new System.EventHandler(this.frmHealthCenterWorkloadRpt_SELBEZO_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
