/*
 * Drives an infectious-disease (infection card) statistics report. The user picks inpatient or
 * outpatient, a date range and, when "by disease" is ticked, a chain of three dictionary pickers.
 * Every picker draws its rows from the controller's single m_dtDictSet table, filtered on
 * dictkind_chr, and the filter comes from the Value of the picker before it. Choosing an item in
 * one picker refreshes the next one. The query button checks the selection and passes the dates,
 * the inpatient flag and the chosen disease name to the controller, which fills the report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunitySystem
{
    public partial class frmInfectiousStatistics : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        /// <summary>
        /// True for inpatient and false for outpatient; the query button sets it and passes it to
        /// the controller.
        /// </summary>
        private bool MonitorFlag;
        /// <summary>
        /// Holds the integer Value of the last item chosen in the first or second picker; a Value
        /// that does not parse leaves it unchanged.
        /// </summary>
        private int m_intCurrentInfection;
        #region Constructors

        public frmInfectiousStatistics()
        {
            InitializeComponent();
            ((clsCtl_InfectiousStatistics)objController).m_mthGetDictSet();
            m_intCurrentInfection = 0;
            m_mthInitOtherTxtListView();
        }

        /// <summary>
        /// Sets up the columns of all three pickers, each with a code column 60 wide and a name
        /// column 120 wide.
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            clsColumns_VO[] clmArr = new clsColumns_VO[]
            {
                    new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left , 60),
                    new clsColumns_VO("传染病类型", "dictname_vchr",HorizontalAlignment.Left , 120)
            };
            this.m_txtListInfectionType.m_mthInitListView(clmArr);

            clmArr = new clsColumns_VO[]
            {
                    new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left , 60),
                    new clsColumns_VO("传染病", "dictname_vchr", HorizontalAlignment.Left , 120)
            };
            this.m_txtListInfection.m_mthInitListView(clmArr);

            clmArr = new clsColumns_VO[]
            {
                    new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left , 60),
                    new clsColumns_VO("传染病", "dictname_vchr", HorizontalAlignment.Left , 120)
            };
            this.m_txtListInfect.m_mthInitListView(clmArr);
        }
        #endregion

        #region Private Events

        public void m_mthShow(string _MonitorFlag)
        {
            this.Show();
        }

        private void frmInfectiousStatistics_Load(object sender, EventArgs e)
        {
            #region 报表设置

            LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("CommunitySystem");
            DataWindowObject = "d_InfectiousStatistics";
            if (DataWindowControl != null)
            {
                // Inserts one empty row so that the report header can show before any query is
                // run.
                DataWindowControl.InsertRow(0);

                DataWindowControl.Modify("t_title.text = '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "传染病（感染卡）统计报表'");
            }

            #endregion

            // Sets the start date to midnight today; for example, 14:35 on a given day is
            // formatted as that day at 00:00:00 and parsed back. dteEnd keeps its designer
            // default.
            dteBegin.Value = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // If neither option is checked, MonitorFlag keeps its previous value.
            if (this.m_rdbInHos.Checked)
                this.MonitorFlag = true;
            else if (this.m_rdbMZ.Checked)
                MonitorFlag = false;
            if (this.m_txtListInfection.Enabled)
            {
                // The disease picker is enabled only while "by disease" is ticked. In that case a
                // disease must be chosen before the query runs.
                if (string.IsNullOrEmpty(this.m_txtListInfection.Text) || string.IsNullOrEmpty(this.m_txtListInfection.Value))
                {
                    // The warning appears only when the picker has rows to choose from. With an
                    // empty list the method returns without a message and no query runs.
                    if (m_txtListInfection.m_dtbDataSourse != null && m_txtListInfection.m_dtbDataSourse.Rows.Count > 0)
                    {
                        MessageBox.Show("请选择所患传染病！", "传染病报表统计", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.m_txtListInfection.Focus();
                    }
                    // Returns without querying whether or not the warning was shown.
                    return;
                }
            }

            ((clsCtl_InfectiousStatistics)objController).m_mthGetInfectious(this.dteBegin.Value, this.dteEnd.Value, this.MonitorFlag, this.m_txtListInfection.Enabled ? this.m_txtListInfection.Text : "");
        }

        #region 传染病类型

        /// <summary>
        /// Supplies the first picker with the dictionary rows whose dictkind_chr is 30.
        /// </summary>
        private DataTable m_txtListInfectionType_GetListDataSource()
        {
            if (((clsCtl_InfectiousStatistics)objController).m_dtDictSet == null)
            {
                return null;
            }

            ((clsCtl_InfectiousStatistics)objController).m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 30";
            return ((clsCtl_InfectiousStatistics)objController).m_dtDictSet.DefaultView.ToTable();
        }
        #endregion
        #region 传染病
        private DataTable m_txtListInfection_GetListDataSource()
        {
            if (((clsCtl_InfectiousStatistics)objController).m_dtDictSet == null)
            {
                return ((clsCtl_InfectiousStatistics)objController).m_dtDictSet;
            }
            // The saved field of the type picker is dictseqid_chr, so a chosen type's id becomes
            // the kind of its child rows. For example, Value 31 gives "dictkind_chr = 31". With no
            // type chosen the filter uses -1.
            if (!string.IsNullOrEmpty(this.m_txtListInfectionType.Value))
            {
                ((clsCtl_InfectiousStatistics)objController).m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + this.m_txtListInfectionType.Value;
            }
            else
            {
                ((clsCtl_InfectiousStatistics)objController).m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = -1";
            }
            return ((clsCtl_InfectiousStatistics)objController).m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Cascades a type choice into the disease picker. It refills the disease picker when its
        /// list view exists and only sets up columns when it does not.
        /// </summary>
        private void m_txtListInfectionType_ItemSelectedOK(object s, EventArgs e)
        {
            int intValue = 0;
            if (int.TryParse(this.m_txtListInfectionType.Value, out intValue))
            {
                m_intCurrentInfection = intValue;
            }

            if (this.m_txtListInfection.m_listView == null)
            {
                clsColumns_VO[] clmArr = new clsColumns_VO[]
                {
                        new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left , 60),
                        new clsColumns_VO("传染病", "dictname_vchr", HorizontalAlignment.Left , 120)
                };
                this.m_txtListInfection.m_mthInitListView(clmArr);
            }
            else
            {
                this.m_txtListInfection.m_dtbDataSourse = m_txtListInfection_GetListDataSource();
                this.m_txtListInfection.m_mthFillData();
            }

            // The disease picker is shown and enabled only when the new list has rows. This
            // handler never disables it.
            if (m_txtListInfection.m_dtbDataSourse != null && m_txtListInfection.m_dtbDataSourse.Rows.Count > 0)
            {
                this.m_txtListInfection.Enabled = true;
                this.m_txtListInfection.Visible = true;
            }

            // Clears the earlier disease text so that a name from a different type is not sent
            // with the query.
            this.m_txtListInfection.Text = "";
        }
        #endregion
        #region 传染病(感染卡统计时用到)
        /// <summary>
        /// Does the same cascade one level down, from the chosen disease into the third picker.
        /// </summary>
        private void m_txtListInfection_ItemSelectedOK(object s, EventArgs e)
        {
            int intValue = 0;
            if (int.TryParse(this.m_txtListInfection.Value, out intValue))
            {
                m_intCurrentInfection = intValue;
            }

            if (this.m_txtListInfect.m_listView == null)
            {
                clsColumns_VO[] clmArr = new clsColumns_VO[]
                {
                        new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left , 60),
                        new clsColumns_VO("传染病", "dictname_vchr", HorizontalAlignment.Left , 120)
                };
                this.m_txtListInfect.m_mthInitListView(clmArr);
            }
            else
            {
                this.m_txtListInfect.m_dtbDataSourse = m_txtListInfect_GetListDataSource();
                this.m_txtListInfect.m_mthFillData();
            }

            if (this.m_txtListInfect.m_dtbDataSourse != null && this.m_txtListInfect.m_dtbDataSourse.Rows.Count > 0)
            {
                this.m_txtListInfect.Visible = true;
                this.m_txtListInfect.Enabled = true;
            }

            this.m_txtListInfect.Text = "";
        }

        /// <summary>
        /// Filters on the second picker's Value in the same way the disease list filters on the
        /// type picker's Value, and uses -1 when nothing is chosen.
        /// </summary>
        private DataTable m_txtListInfect_GetListDataSource()
        {
            if (((clsCtl_InfectiousStatistics)objController).m_dtDictSet == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(this.m_txtListInfection.Value))
            {
                ((clsCtl_InfectiousStatistics)objController).m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + this.m_txtListInfection.Value;
            }
            else
            {
                ((clsCtl_InfectiousStatistics)objController).m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = -1";
            }
            return ((clsCtl_InfectiousStatistics)objController).m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #endregion

        #region Event

        /// <summary>
        /// Enables or disables all three pickers together. When they are disabled, the query sends
        /// an empty disease name.
        /// </summary>
        private void chb_BZ_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_BZ.Checked)
            {
                this.m_txtListInfectionType.Enabled = true;
                this.m_txtListInfection.Enabled = true;
                this.m_txtListInfect.Enabled = true;
            }
            else
            {
                this.m_txtListInfectionType.Enabled = false;
                this.m_txtListInfection.Enabled = false;
                this.m_txtListInfect.Enabled = false;
            }
        }
        #endregion
        #region//窗体类
        /// <summary>
        /// Creates the controller and binds it to this form. The other methods reach the controller
        /// through objController cast to clsCtl_InfectiousStatistics.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_InfectiousStatistics();
            objController.Set_GUI_Apperance(this);
        }
        #endregion

    }
}
