/*
 * Windows form that filters a vaccine statistics detail report by hjalriria and date, handing the
 * work to a clsCtl_Report_BaterinStatDetail controller created in CreateController. On load it
 * fills the hjalriria picker when the list has rows and sets the data window library and object.
 * Callers open it through m_mthShow or m_mthShowByTreatDate, which get the window name from the
 * controller, show the form and write a title into the data window. The treat-date variant also
 * reveals the vaccine name search box. The query button passes the selected hjalriria id, its
 * display text and the login employee name to the controller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmBacterinStatDetail : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        /// <summary>
        /// Only m_mthShowByTreatDate sets this to true.
        /// </summary>
        internal bool blByTreatDate = false;// 是否按时间查询
        /// <summary>
        /// Last single character looked up from tlvFindItem; its default of char 0 means none yet,
        /// so the first letter always triggers a lookup and typing the same letter again does not.
        /// </summary>
        char latChar ;
        public frmBacterinStatDetail()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            // Every cast of objController in this form assumes this controller type, so the two
            // must stay in step.
            objController = new clsCtl_Report_BaterinStatDetail();
            objController.Set_GUI_Apperance(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            string p_strHjalririaid = string.Empty;
            // With no hjalriria selected, an empty id is passed to the query.
            if (ctlHospSelected.SelectedValue != null)
            {
                p_strHjalririaid = ctlHospSelected.SelectedValue.ToString().Trim();
            }
            

            ((clsCtl_Report_BaterinStatDetail)objController).m_lngFindBacStatDetail(p_strHjalririaid, ctlHospSelected.Text, LoginInfo.m_strEmpName);

        }

        private void frmBacterinStatDetail_Load(object sender, EventArgs e)
        {
            DataTable dt = clsOpdPublic.m_dtbGetHjalririaList();
            if (dt != null && dt.Rows.Count > 0)
            {
                this.ctlHospSelected.DataSource = dt;
                this.ctlHospSelected.ValueMember = "hjalririaid";
                this.ctlHospSelected.DisplayMember = "hjalririaname";
                // Defaults to the login hjalriria, only when the list has rows.
                this.ctlHospSelected.SelectedValue = LoginInfo.m_strHjalririaId;
            }

            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_opr_bacterinstatdetail";

            // Applies the one-letter vaccine lookup to whatever text the box holds at load.
            tlvFindItem_TextChanged(sender, e);
        }




        public void m_mthShowByTreatDate(string p_strTypeID, string p_strListTypeID, string p_strMedStoreID)
        {
            string l_dyInput = p_strTypeID;

            if (!string.IsNullOrEmpty(l_dyInput))
            {
                // '*' separators become commas, e.g. "1*2*3" becomes "1,2,3", for the lookup; the
                // raw id is still used in the "m_mthShow(...)" key.
                l_dyInput = l_dyInput.Replace('*', ',');
            }

            string l_strModeName = "疫苗统计明细";
            // If the lookup throws, a notice is shown and the form still goes on to show itself
            // with the name in l_strModeName.
            try
            {
                ((clsCtl_Report_BaterinStatDetail)objController).m_lngFindModeName(l_dyInput, p_strListTypeID, p_strMedStoreID, "jalmeDor.Opd.Charge.Rpt.Gui.frmBacterinStatDetail", "m_mthShow(" + p_strTypeID + ")", out l_strModeName);

            }
            catch
            {
                MessageBox.Show("模块挂接名称出错，系统将以默认名称命名当前窗体！", "明远系统", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Text = l_strModeName;
            string l_strTitle = clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);


            base.Show();
            // Title is hjalriria name followed by the module name.
            this.DataWindowControl.Modify("t_title.text = '" + l_strTitle.Trim() + l_strModeName.Trim() + "'");
            this.DataWindowControl.Refresh();
            // Unlike m_mthShow, this entry also reveals the vaccine name label and search box.
            blByTreatDate = true;
            label3.Visible = true;
            tlvFindItem.Visible = true;
        }

        /// <summary>
        /// Same flow as m_mthShowByTreatDate but with the shorter name lookup, and the vaccine
        /// search stays hidden.
        /// </summary>
        public void m_mthShow(string p_strTypeID)
        {
            string l_dyInput = p_strTypeID;

            if (!string.IsNullOrEmpty(l_dyInput))
            {
                l_dyInput = l_dyInput.Replace('*', ',');
            }

            string l_strModeName = "疫苗统计明细";
            try
            {
                ((clsCtl_Report_BaterinStatDetail)objController).m_lngFindModeName(l_dyInput, "jalmeDor.Opd.Charge.Rpt.Gui.frmBacterinStatDetail", "m_mthShow(" + p_strTypeID + ")", out l_strModeName);

            }
            catch
            {
                MessageBox.Show("模块挂接名称出错，系统将以默认名称命名当前窗体！", "明远系统", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Text = l_strModeName;
            string l_strTitle = clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);


            base.Show();
            this.DataWindowControl.Modify("t_title.text = '" + l_strTitle.Trim() + l_strModeName.Trim() + "'");
            this.DataWindowControl.Refresh();
        }

        private void tlvFindItem_TextChanged(object sender, EventArgs e)
        {
            // The controller is asked for vaccines only when the box holds exactly one character,
            // e.g. typing "a" fetches once, then "ab" fetches nothing.
            if (this.tlvFindItem.Text.Length==1)
            {               
                char p_char= this.tlvFindItem.Text.ToCharArray()[0];
                if (latChar==0 || latChar!=p_char)
                {
                    latChar = p_char;
                    ((clsCtl_Report_BaterinStatDetail)objController).m_mthGetBacterins(p_char.ToString());
                }
            }
        }
    }
}
