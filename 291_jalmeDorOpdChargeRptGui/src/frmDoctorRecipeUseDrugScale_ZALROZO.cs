/*
 * Shows the proportion of drugs in doctors' prescriptions for a date range in a DataWindow. Load
 * sets the library and the layout. CreateController creates the controller and hands this form to
 * it. The query button checks that the begin date is not after the end date, then asks the
 * controller to fetch and show the data, with a progress bar shown around the call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// frmDoctorRecipeUseDrugScale_ZALROZO 的摘要说明。
    /// <para> 病生协调办公室医生处方用药比例</para>
    /// </summary>
    public class frmDoctorRecipeUseDrugScale_ZALROZO : frmDataWindowReportBase
    {
        /// <summary> 必需的设计器变量。</summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.DateTimePicker m_datEndTime;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_datBegin;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 初始化病生协调办公室医生处方用药比例的实例
        /// </summary>
        public frmDoctorRecipeUseDrugScale_ZALROZO()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        public override void CreateController()
        {
            // The controller does the querying. Set_GUI_Apperance receives this form so the
            // controller can work with its controls.
            this.objController = new clsCtl_DoctorRecipeUseDrugScale_ZALROZO();
            this.objController.Set_GUI_Apperance(this);
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Both values are cut to whole seconds before the comparison, so times within the same
            // second count as equal. A begin time after the end time stops the query here.
            if (Convert.ToDateTime(m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "示例平台温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                // The progress bar is shown inside the try block, so the finally block hides it
                // after success, an error or the early return.
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数信息，请稍候...");
                ((clsCtl_DoctorRecipeUseDrugScale_ZALROZO)(this.objController)).m_mthGetQueryData();
                // The finally block still runs after this return.
                return;
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        private void frmDoctorRecipeUseDrugScale_ZALROZO_Load(object sender, System.EventArgs e)
        {
            //类库名称
            base.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            // The base class loads this layout from the library set on the line above.
            base.DataWindowObject = "d_op_doctorrecipeusedrugscale";
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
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
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(115, 167);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // m_datEndTime
            // 
            this.m_datEndTime.CustomFormat = "yyyy年MM月dd日";
            this.m_datEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datEndTime.Location = new System.Drawing.Point(14, 121);
            this.m_datEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datEndTime.Name = "m_datEndTime";
            this.m_datEndTime.Size = new System.Drawing.Size(205, 26);
            this.m_datEndTime.TabIndex = 97;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 96;
            this.label2.Text = "结束日期:";
            // 
            // m_datBegin
            // 
            this.m_datBegin.CustomFormat = "yyyy年MM月dd日";
            this.m_datBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datBegin.Location = new System.Drawing.Point(14, 46);
            this.m_datBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datBegin.Name = "m_datBegin";
            this.m_datBegin.Size = new System.Drawing.Size(205, 26);
            this.m_datBegin.TabIndex = 95;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 94;
            this.label1.Text = "开始日期:";
            // 
            // frmDoctorRecipeUseDrugScale_ZALROZO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 749);
            this.ConditionPanelSize = new System.Drawing.Size(240, 735);
            this.FooterPanelSize = new System.Drawing.Size(902, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmDoctorRecipeUseDrugScale_ZALROZO";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "门诊医生处方用药比例";
            this.Load += new System.EventHandler(this.frmDoctorRecipeUseDrugScale_ZALROZO_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
