/*
 * Shows an outpatient report, filled by a clsCtlDoctorUseMedicine controller, in one of two
 * DataWindow layouts. Callers pass the statistic code through m_mthShow or m_mthShow2, and may ask
 * for the second layout through m_mthShow2. These fields must be set before the first Show,
 * because the Load handler reads them. Load picks the layout, sets the title, defaults the dates
 * to today and reads the system parameter named by Parameter. The query button checks that
 * parameter and the date range, then hands the query to the controller.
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
    /// <summary>
    /// frmDoctorUseMedicineReport 的摘要说明。
    /// 门诊医生处方用药比例统计
    /// </summary>
    public class frmDoctorUseMedicineReport : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A value of 1 selects the d_op_doctorusemedicine2 layout in Load; any other value,
        /// including the default 0, selects d_op_doctorusemedicine.
        /// </summary>
        public int m_intFlag;
        /// <summary>
        /// Set true only by the show methods, when the code is "8012"; while it is false, the query
        /// skips the empty-parameter check.
        /// </summary>
        public bool bln_falg = false;
        /// <summary>
        /// Filled once in Load, so a parameter edited while the form is open is not seen until the
        /// form is opened again.
        /// </summary>
        internal string[] m_strPharmaidArr;
        //门诊参数未维护或为空，则无法统计数量
        public string strReportName = string.Empty;
        /// <summary>
        /// The system parameter code looked up in Load and named in the empty-parameter message.
        /// </summary>
        public string Parameter = "8012";
        internal System.Windows.Forms.DateTimePicker m_datEndTime;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_datBegin;
        private System.Windows.Forms.Label label1;
        public frmDoctorUseMedicineReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示窗体
        /// </summary>

        public void m_mthShow(string m_strStatFlag)
        {
            if (m_strStatFlag == "8012")//门诊药品处方统计
            {
                bln_falg = true;
            }
            this.Parameter = m_strStatFlag.Trim();
            this.Show();

        }
        public void m_mthShow2(string m_strStatFlag)
        {
            if (m_strStatFlag == "8012")//门诊药品处方统计
            {
                bln_falg = true;
            }
            this.Parameter = m_strStatFlag.Trim();
            // Must be set before Show below, because Load reads it during the first Show to choose
            // the layout.
            m_intFlag = 1;
            this.Show();

        }

        private void frmDoctorUseMedicineReport_Load(object sender, System.EventArgs e)
        {

            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");

            string m_strHosptialName = clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);
            if (m_intFlag == 1)
            {
                this.DataWindowObject = "d_op_doctorusemedicine2";
                this.Text = "门诊处方比例统计报表";
            }
            else
            {
                this.DataWindowObject = "d_op_doctorusemedicine";
            }
            // This must run after DataWindowObject is set, so Describe reads the title of the
            // chosen report. The hjalriria name is then prefixed to that title.
            strReportName = m_strHosptialName + DataWindowControl.Describe("t_title.text");
            this.DataWindowControl.Modify("t_title.text = '" + strReportName + "'");

            //日期
            this.m_datBegin.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分00秒");
            // With the begin time at midnight, the default range covers today up to the moment the
            // form loads.
            this.m_datEndTime.Value = System.Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒"));

            // The value is looked up by the Parameter code for the login hjalriria, then split on
            // ';'.
            this.m_strPharmaidArr = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue(Parameter, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
        }

        #region /// 重 载  ///
        /// <summary>
        /// 创建检索控制类
        /// </summary>
        public override void CreateController()
        {
            // btnQuery casts objController to clsCtlDoctorUseMedicine, so the type created here
            // must match that cast.
            this.objController = new clsCtlDoctorUseMedicine();
            objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region // 查询按钮

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Split always returns at least one element, so an empty value arrives as one blank
            // entry. For example, "" gives [""] and blocks the query, while "a;b" gives two
            // entries and passes.
            if ((m_strPharmaidArr.Length == 0 || (m_strPharmaidArr.Length == 1 && m_strPharmaidArr[0].Trim() == string.Empty)) && (bln_falg == true))
            {
                MessageBox.Show(this.Parameter + "参数不能为空，请重新维护！");
                return;
            }
            // Formatting to seconds and parsing back drops fractions. Begin 10:00:00.700 and end
            // 10:00:00.200 both become 10:00:00, compare equal and pass.
            if (Convert.ToDateTime(m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "康维温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数信息，请稍候...");
                ((clsCtlDoctorUseMedicine)(this.objController)).m_mthDoctorUseMedicine();
            }
            catch (Exception exReport)
            {
                MessageBox.Show(this, exReport.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The catch takes every Exception, so this line is reached after both success and
            // failure.
            jalmeDor.Opd.Base.Gui.ProgressBar.Hide();

        }
        #endregion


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
            this.pnlQueryBox.Location = new System.Drawing.Point(3, 46);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(186, 249);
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
            this.btnQuery.Location = new System.Drawing.Point(91, 179);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(81, 30);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // m_datEndTime
            // 
            this.m_datEndTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.m_datEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datEndTime.Location = new System.Drawing.Point(7, 124);
            this.m_datEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datEndTime.Name = "m_datEndTime";
            this.m_datEndTime.Size = new System.Drawing.Size(174, 26);
            this.m_datEndTime.TabIndex = 93;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 92;
            this.label2.Text = "结束日期:";
            // 
            // m_datBegin
            // 
            this.m_datBegin.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.m_datBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datBegin.Location = new System.Drawing.Point(7, 49);
            this.m_datBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_datBegin.Name = "m_datBegin";
            this.m_datBegin.Size = new System.Drawing.Size(174, 26);
            this.m_datBegin.TabIndex = 91;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 90;
            this.label1.Text = "开始日期:";
            // 
            // frmDoctorUseMedicineReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "frmDoctorUseMedicineReport";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "门诊医生处方用药比例统计报表";
            this.Load += new System.EventHandler(this.frmDoctorUseMedicineReport_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
