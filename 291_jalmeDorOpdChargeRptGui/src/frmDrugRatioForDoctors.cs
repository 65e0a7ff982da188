/*
 * Builds a doctor drug-ratio report over a date range. A caller passes two '*'-separated ID
 * strings to m_mthShow, which stores them as lists before showing the form. Load then presets
 * today's range, picks the report layout, has the controller bind group data and reads two
 * ';'-separated parameter lists. The query button checks the range, raises an early start and
 * passes the dates and all four lists to the controller, which fills the cleared data window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmDrugRatioForDoctors : frmDataWindowReportBase
    {
        private List<string> m_glstOPMedCatID;
        private List<string> m_glstIPMedCatID;
        private List<string> m_lstEmpID;
        private List<string> m_lstInvCateID;
        public frmDrugRatioForDoctors()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_DrugRatioForDoctors();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 传入参数显示报表
        /// </summary>
        /// <param name="p_strOPMedCatID">门诊药品列表</param>
        /// <param name="p_strIPMedCatID">住院药品列表</param>
        public void m_mthShow(string p_strOPMedCatID, string p_strIPMedCatID)
        {
            // Split keeps empty entries, so "A*B" gives two items and an empty string gives one
            // empty item.
            m_glstOPMedCatID = new List<string>(p_strOPMedCatID.Split(new char[] { '*' }));
            m_glstIPMedCatID = new List<string>(p_strIPMedCatID.Split(new char[] { '*' }));
            this.Show();
        }

        private void frmDrugRatioForDoctors_Load(object sender, EventArgs e)
        {
            // Formatting the current date and parsing it back drops the time of day, so the range
            // covers 00:00:00 to 23:59:59 of today.
            dtpBegin.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            dtpEnd.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_op_drugratioincome";
            (objController as clsCtl_DrugRatioForDoctors).m_mthBandGroupData();
            m_lstEmpID = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("6080", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            m_lstInvCateID = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0020", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // An end earlier than the start stops here with a prompt, and no query is run.
            if (dtpEnd.Value<dtpBegin.Value)
            {
                MessageBox.Show("结束时间不能小于开始时间", "提示");
                return;
            }
            DateTime dt = DateTime.Parse("2013-7-01 00:00:00");
            // A start before the fixed cutoff is raised to the first day of the cutoff's month at
            // midnight. The cutoff's Day is 1, so AddDays(1 - 1) adds nothing and the start
            // becomes the cutoff itself.
            if (dtpBegin.Value < dt)
            {
                DateTime temp = dt.AddMonths(0);
                dtpBegin.Value = DateTime.Parse(temp.AddDays(1 - temp.Day).ToString("yyyy-MM-dd") + " 00:00:00");
            }
            // Cleared first so rows from the previous query do not stay while the controller fills
            // it again.
            this.DataWindowControl.Reset();
            (objController as clsCtl_DrugRatioForDoctors).m_mthRptDrugRatioForDoctor(DataWindowControl, dtpBegin.Value, dtpEnd.Value, m_glstIPMedCatID, m_glstOPMedCatID, m_lstEmpID, m_lstInvCateID);
        }
    }
}
