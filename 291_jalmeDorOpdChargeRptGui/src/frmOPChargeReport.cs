/*
 * Opens the outpatient fee classification report and hands loading and querying straight to a
 * clsCtl_OPChargeReport controller created in CreateController.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmOPChargeReport : frmDataWindowReportBase
    {
        internal bool m_blnParam1152 = false;
        internal int m_intReportIndex = -1;
        internal string m_strReportID = String.Empty;

        public frmOPChargeReport()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
           
            // Load and btnQuery_Click cast objController to this type, so it must be this
            // controller.
            objController = new clsCtl_OPChargeReport();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 打开门诊费用分类核算报表
        /// </summary>
        public void m_mthShow(string p_strParmVal)
        {
            clsLogText clsLog_obj = new clsLogText();
            // The parameter is written through LogError on every call, including an empty one.
            clsLog_obj.LogError("p_strParmVal:" + p_strParmVal);
            this.m_strReportID = p_strParmVal;


            // An empty report id stops here with a message and the form is not shown.
            if (string.IsNullOrEmpty(this.m_strReportID))
            {
                MessageBox.Show(this, "\r\n打开参数不能为空！", "云HIS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.Show();
        }

     

       

        private void frmOPChargeReport_Load(object sender, EventArgs e)
        {
            // The start date defaults to one month before now; the end picker keeps its own
            // default.
            this.m_dateTimePickerPBegin.Value = System.DateTime.Now.AddMonths(-1);
            ((clsCtl_OPChargeReport)this.objController).m_mthInit();
        }

     

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_OPChargeReport)this.objController).m_mthQuery();
        }

       
    }
}
