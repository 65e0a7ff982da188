/*
 * Outpatient detail-classification report form whose report layout follows a hjalriria picker and
 * a detail-type combo. The controller built in CreateController does the querying and the title
 * lookup. The form itself only swaps the DataWindow object, edits its header texts, and passes the
 * selected hjalriria id and user name to the controller. Changing the combo loads one of four
 * report objects from the opd.charge library, changing the hjalriria rebuilds only the all-types
 * object, and checking either date radio button reruns the query. m_mthShow sets the window title
 * and the report's t_title before the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmOutpatientSortDetail : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        public frmOutpatientSortDetail()
        {
            InitializeComponent();
        }


        /// <summary>
        /// btnQuery_Click and m_mthShow cast objController to clsCtl_Report_OutpatientSortDetail,
        /// so the controller created here must stay of that type.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_Report_OutpatientSortDetail();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmOutpatientSortDetail_Load(object sender, EventArgs e)
        {
            DataTable dt = clsOpdPublic.m_dtbGetHjalririaList();
            if (dt != null && dt.Rows.Count > 0)
            {
                ctlHospSelected.DataSource = dt;
                ctlHospSelected.ValueMember = "hjalririaid";
                ctlHospSelected.DisplayMember = "hjalririaname";
                // Setting SelectedValue can raise ctlHospSelected_SelectedIndexChanged; cboDetail
                // has no selected item yet at that point, so the handler takes its all-types
                // branch.
                ctlHospSelected.SelectedValue = LoginInfo.m_strHjalririaId;
            }
            // On first load no detail type is selected, so the all-types object is set up as the
            // default.
            if (this.cboDetail.SelectedItem == null)
            {
                this.cboDetail.SelectedText = "全部";
                this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                this.DataWindowObject = "d_opr_outsortdetail";
            }
            // Selecting index 0 raises cboDetail_SelectedIndexChanged when the index changes,
            // which loads d_opr_outsortdetail again through case 0.
            this.cboDetail.SelectedIndex = 0;
        }

        /// <summary>
        /// 判断选中项
        /// </summary>
        private void cboDetail_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Indexes follow the combo's item order: 0 is all types and 1 to 3 are the other three
            // items; an index of -1 matches no case and leaves the report unchanged.
            switch (this.cboDetail.SelectedIndex)
            {
                case 0:
                    this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                    // Only the all-types object gets the hjalriria name put in front of t_2; the
                    // other cases write t_2 back with its current text.
                    this.DataWindowObject = null;
                    this.DataWindowObject = "d_opr_outsortdetail";
                    this.DataWindowControl.Modify("t_2.text = '" + ctlHospSelected.Text + this.DataWindowControl.Describe("t_2.text") + "' ");
                    break;
                case 1:
                    this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                    this.DataWindowObject = "d_opr_outsortdetail_shebao";
                    // Describe returns t_2's text from the object just loaded, so writing it back
                    // leaves that header as loaded.
                    this.DataWindowControl.Modify("t_2.text = '" + this.DataWindowControl.Describe("t_2.text") + "' ");
                    break;
                case 2:
                    this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                    this.DataWindowObject = "d_opr_outsortdetail_shequyibao";
                    this.DataWindowControl.Modify("t_2.text = '" + this.DataWindowControl.Describe("t_2.text") + "' ");
                    break;
                case 3:
                    this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                    this.DataWindowObject = "d_opr_outsortdetail_yinhangka";
                    this.DataWindowControl.Modify("t_2.text = '" + this.DataWindowControl.Describe("t_2.text") + "' ");
                    break;
            }
        }

        public void m_mthShow(string p_strTypeID)
        {
            string strTypeID = p_strTypeID;
            if (!string.IsNullOrEmpty(strTypeID))
            {
                // Asterisks become commas, so a type id such as 3*5*7 is passed on as 3,5,7; a
                // null or empty id passes through unchanged.
                strTypeID = strTypeID.Replace('*', ',');
            }
            string strMenuTtl = "门诊明细分类报表";
            try
            {
                ((clsCtl_Report_OutpatientSortDetail)this.objController).m_lngFindModeName(strTypeID, "jalmeDor.Opd.Charge.Rpt.Gui.frmOutpatientSortDetail", "Show", out strMenuTtl);
            }
            catch
            {
                // On an exception the form still opens, titled with whatever strMenuTtl holds,
                // which starts as the default report name.
                MessageBox.Show("模块挂接名称出错，系统将以默认名称命名当前窗体！", "康宁平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Text = strMenuTtl;
            // The title's hjalriria name comes from the login id, not from the picker's current
            // selection.
            string strHjalriria = clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);
            this.Show();
            this.DataWindowControl.Modify("t_title.text = '" + strHjalriria.Trim() + strMenuTtl.Trim() + "'");
            this.DataWindowControl.Refresh();
        }

        /// <summary>
        /// With no hjalriria selected, an empty id is passed.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string strHjalririaID = string.Empty;
            if (this.ctlHospSelected.SelectedValue != null)
            {
                strHjalririaID = this.ctlHospSelected.SelectedValue.ToString().Trim();
            }
            ((clsCtl_Report_OutpatientSortDetail)this.objController).m_lngFindOutPatintSortDetail(strHjalririaID, LoginInfo.m_strEmpName);
           
        }

        /// <summary>
        /// Only the all-types report is rebuilt when the hjalriria changes; payment-type reports
        /// keep their t_2 text.
        /// </summary>
        private void ctlHospSelected_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This condition is also true before cboDetail has any selection, which is the case
            // while the form loads.
            if (this.cboDetail.SelectedItem == null || this.cboDetail.SelectedIndex == 0)
            {
                this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                this.DataWindowObject = null;
                this.DataWindowObject = "d_opr_outsortdetail";
                this.DataWindowControl.Modify("t_2.text = '" + this.ctlHospSelected.Text + this.DataWindowControl.Describe("t_2.text") + "' ");
            }
        }

        private void rdbChargeDate_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged on a switch; only the one becoming checked
            // reruns the query, so each switch queries once.
            if (this.rdbChargeDate.Checked) {
                btnQuery_Click(null, null);
            }
        }

        private void rdbInvoDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbInvoDate.Checked) {
                btnQuery_Click(null, null);
            }
        }

    }
}
