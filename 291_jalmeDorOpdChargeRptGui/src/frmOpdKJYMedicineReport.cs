/*
 * Shows the drug usage statistics report. Load sets the DataWindow object, puts the hjalriria name
 * before its title, sets the date range to today, and reads a semicolon-separated system
 * parameter. Query checks that parameter and the range, then runs one of two controller queries
 * under a progress bar.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmOpdKJYMedicineReport : frmDataWindowReportBase
    {
        /// <summary>
        /// Set true only by m_mthShow; it both turns on the parameter check and selects
        /// m_mthQueryKJYMedicine over m_mthQueryKJYMedicine_NEW.
        /// </summary>
        public bool bln_falg = false;
        /// <summary>
        /// 系统参数编号
        /// </summary>
        public string Parameter = "8012";
        /// <summary>
        /// 报表名称
        /// </summary>
        public string strReportName = string.Empty;
        internal string[] m_strPharmaidArr;
 
        public frmOpdKJYMedicineReport()
        {
            InitializeComponent();
        }

       

        /// <summary>
        /// Parameter is set before Show because Load, which runs on the first Show, reads it;
        /// bln_falg is set only afterwards.
        /// </summary>
        public void m_mthShow(string m_strStatFlag)
        {
            this.Parameter = m_strStatFlag.Trim();
            this.Show();
            bln_falg = true;
        }

        private void frmOpdKJYMedicineReport_Load(object sender, EventArgs e)
        {
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            string strHjalririaName = clsOpdPublic.m_strGetHjalririaName(this.LoginInfo.m_strHjalririaId);
            this.DataWindowObject = "d_op_kjymedicinereport";
            // Describe needs DataWindowObject to be set first. The hjalriria name goes in front of
            // the title text defined in the DataWindow.
            this.strReportName = strHjalririaName + this.DataWindowControl.Describe("t_title.text");
            this.DataWindowControl.Modify("t_title.text = '" + this.strReportName + "'");
            
          
            // Begin is the start of today and end is the current time, each built by formatting
            // and parsing a string.
            m_datBegin.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分00秒");
            m_datEndTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒"));

            // An empty parameter value splits into one empty string, which btnQuery_Click tests
            // for along with a zero-length array.
            this.m_strPharmaidArr = clsGlobalParameterSettingTool.s_strGetSysParameterValue(this.Parameter, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(new char[] { ';' });
        }

       


        public override void CreateController()
        {
            objController = new clsCtl_KJYMedicine();
            this.objController.Set_GUI_Apperance(this);
        }

        

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The parameter is required only after m_mthShow; otherwise the query runs without it.
            if ((this.m_strPharmaidArr.Length == 0 || (this.m_strPharmaidArr.Length == 1 && this.m_strPharmaidArr[0].Trim() == string.Empty)) && this.bln_falg == true)
            {
                MessageBox.Show(this.Parameter + "参数不能为空，请重新维护！");
                return;
            }
            // Both values are cut to whole seconds before comparing, so 10:00:00.900 and
            // 10:00:00.100 count as equal and pass.
            if (Convert.ToDateTime(this.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(this.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss")))
            {
                MessageBox.Show("开始统计时间不能大于统计结束时间!", "示例平台温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            
            try
            {    
                Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数信息，请稍候...");
                if (this.bln_falg == true)
                {
                    ((clsCtl_KJYMedicine)this.objController).m_mthQueryKJYMedicine();
                }
                else
                {
                    ((clsCtl_KJYMedicine)this.objController).m_mthQueryKJYMedicine_NEW();
                }
                
            }
            catch (Exception excp)
            {
                MessageBox.Show(this, excp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Runs after the catch as well, so the progress bar closes when a query throws.
            Opd.Base.Gui.ProgressBar.Hide();
        }
    }
}
