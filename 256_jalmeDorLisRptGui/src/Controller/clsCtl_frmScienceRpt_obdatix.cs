/*
 * Loads two filter lists into a lab report form and fills its report control with per-patient
 * check results for a date range. m_mthInit gets the category and check-item tables from the
 * domain object and puts an "all" row at the top of each before binding them to the combo boxes.
 * m_mthQuery reads the dates and selected item from the view, asks the domain for the statistics
 * table, tidies result values and writes one report row per record. Set_GUI_Apperance must run
 * before either method, because both use the viewer field it sets.
 */
using System;
using jalmeDor.Lis.Rpt.Gui.Domain;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Lis.Rpt.Gui.Controller
{
    internal class clsCtl_frmScienceRpt_obdatix : Base.Gui.clsController_Base
    {
        #region Fields
        /// <summary>
        /// Created in the constructor; every table this controller shows comes from its calls.
        /// </summary>
        private clsDomainfrmScienceRpt_obdatix m_objDomain;
        private frmScienceRpt_obdatix m_objViewer;
        internal string m_strHjalriRiaName;
        /// <summary>
        /// Gains an extra first row in m_mthInit and then becomes the category combo's data source.
        /// </summary>
        private DataTable m_dtCategory;
        internal DataTable m_dtHjalririaInfo;
        internal DataTable m_dtCheckItem;
        /// <summary>
        /// Reset to an empty string at the start of each query.
        /// </summary>
        internal string m_strQueryMessage;
        /// <summary>
        /// Title for the message box shown when the category lookup fails.
        /// </summary>
        internal string m_strMessageTitle = "系统提示";
        #endregion

        #region Abstract Method Implementation

        #region  Apperance And External Presentation
        /// <summary>
        /// 初始化视图显示和用户界面交互行为
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">视图</param>
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws if the view is not a frmScienceRpt_obdatix.
            m_objViewer = (frmScienceRpt_obdatix)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        #endregion

        #endregion

        #region Constructor
        public clsCtl_frmScienceRpt_obdatix()
        {
            m_objDomain = new clsDomainfrmScienceRpt_obdatix();
            // Reads the global hjalriria record, so that record must be set before this controller
            // is built.
            m_strHjalriRiaName = Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion

        #region Ctl-Process

        /// <summary>
        /// 控件初始化
        /// </summary>
        internal  void m_mthInit()
        {
            //获取科室类别信息
            if (m_objDomain.m_lngGetLISCheck_Category(out m_dtCategory) <= 0 || m_dtCategory == null)
            {
                // Returning here also skips the check-item lookup, so neither combo box is bound.
                MessageBox.Show("获取检验类别失败！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow dr ;
            dr = m_dtCategory.NewRow();
            // The "all" category row has an empty id. Inserting it at index 0 makes it the first
            // entry in the list.
            dr["check_category_id_chr"] = "";//0
            dr["check_category_desc_vchr"] = "全部";//1
            m_dtCategory.Rows.InsertAt(dr, 0);
            m_objViewer.m_cboStaticCatory.DisplayMember = "check_category_desc_vchr";
            m_objViewer.m_cboStaticCatory.ValueMember = "check_category_id_chr";
            m_objViewer.m_cboStaticCatory.DataSource = m_dtCategory;
            //检验项目
            if (m_objDomain.m_lngGetAllCheckItemArr(out m_dtCheckItem) <= 0 || m_dtCheckItem == null)
            {
                // A failed item lookup returns without a message and leaves only the category
                // combo bound.
                return;
            }
            dr = m_dtCheckItem.NewRow();
            // The "all" item row uses id "0", not an empty string. The query passes this id to the
            // domain unchanged.
            dr["CHECK_ITEM_ID_CHR"] = "0";//0
            dr["CHECK_ITEM_NAME_VCHR"] = "全部";//1
            m_dtCheckItem.Rows.InsertAt(dr, 0);
            m_objViewer.m_cbxCheckItem.DisplayMember = "CHECK_ITEM_NAME_VCHR";
            m_objViewer.m_cbxCheckItem.ValueMember = "CHECK_ITEM_ID_CHR";
            m_objViewer.m_cbxCheckItem.DataSource = m_dtCheckItem;
        }

        /// <summary>
        /// 查询
        /// </summary>
        internal void m_mthQuery()
        {
            m_strQueryMessage = "";
            //获取查询条件
            string strFormDataTime = m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            string strFormDataText = m_objViewer.m_dtpOverDataFrom.Text;
            string strToDataText = m_objViewer.m_dtpOverDateTo.Text;
            // SelectedValue is null when m_mthInit could not bind the combo boxes; that gives an
            // empty id.
            string strCheckSourceID = Convert.ToString(m_objViewer.m_cboStaticCatory.SelectedValue).Trim();
            string strCheckSourceText = m_objViewer.m_cboStaticCatory.Text.Trim();
            string strCheckItemID = Convert.ToString(m_objViewer.m_cbxCheckItem.SelectedValue).Trim();
            string strCheckItemText = m_objViewer.m_cbxCheckItem.Text.Trim();
            DataTable dt = null;

            DataSet lodsSet = new DataSet();

            Int64 iRes = 0;
            // The return code and the table are checked separately below, because dt may be null
            // even when the method returns.
            iRes = m_objDomain.m_lngGetScienceStat(strFormDataTime, strToDataText, strCheckItemID, out dt);
            int iCountSource = dt == null ? 0 : dt.Rows.Count;
            DataRow drSource = null;
            for (int iLoop = 0; iLoop < iCountSource; iLoop++)
            {
                drSource = dt.Rows[iLoop];
                // A result ending in a dot has every dot replaced by a space. For example, "5."
                // becomes "5 ".
                if (drSource["itemresult"].ToString().EndsWith("."))
                {
                    dt.Rows[iLoop]["itemresult"] = drSource["itemresult"].ToString().Replace('.', ' ');
                }
            }
            // When the query fails or returns no rows, the report is cleared, so earlier
            // results do not stay on screen.
            if (iRes > 0 && dt != null && dt.Rows.Count>0)
            {
                try
                {
                    //显示报表
                    m_objViewer.m_dwControl.SetRedrawOff();
                    m_objViewer.m_dwControl.Reset();
                    m_objViewer.m_dwControl.Refresh();
                    int iCount = dt.Rows.Count;

                    // Modify sets the text of the report's header objects. Each value is placed
                    // inside single quotes in the command string.
                    m_objViewer.m_dwControl.Modify("t_1.text='" + strCheckItemText + " 学术统计'");
                    m_objViewer.m_dwControl.Modify("t_form_date.text='" + strFormDataText + "'");
                    m_objViewer.m_dwControl.Modify("t_to_date.text='" + strToDataText + "'");
                    m_objViewer.m_dwControl.Modify("t_count.text='" + iCount.ToString() + "'");

                    
                    int iRowCount = 0;
                    for (int iLoop = 0; iLoop < iCount; iLoop++)
                    {
                        // Each returned row number is the target of the SetItemString calls that
                        // follow for this record.
                        iRowCount = m_objViewer.m_dwControl.InsertRow(0);
                        drSource = dt.Rows[iLoop];
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "patientname", drSource["patientname"].ToString());
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "sex", drSource["sex"].ToString());
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "age", drSource["age"].ToString());
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "inhjalririano", drSource["inhjalririano"].ToString());
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "itemname", drSource["itemname"].ToString());
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "itemresult", drSource["itemresult"].ToString());
                        // Keeps only the first ten characters of the check date. A value shorter
                        // than ten characters throws, and the catch below shows that error.
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "checkdate", drSource["checkdate"].ToString().Substring(0, 10));
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "deptname", drSource["deptname"].ToString());
                        m_objViewer.m_dwControl.SetItemString(iRowCount, "confimname", drSource["confimname"].ToString());
                        // Redraw is turned back on and the report refreshed after every inserted
                        // row, not once after the loop.
                        m_objViewer.m_dwControl.SetRedrawOn();
                        m_objViewer.m_dwControl.Refresh();
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "学术统计提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    // Runs after success or error alike, so the control is never left with redraw
                    // off.
                    m_objViewer.m_dwControl.SetRedrawOn();
                    m_objViewer.m_dwControl.Refresh();           
                }
            }
            else
            {
                // A failed or empty query leaves the header texts from earlier queries untouched,
                // because only the report rows are cleared.
                m_objViewer.m_dwControl.Reset();
            }
        }
        #endregion
    }
}
