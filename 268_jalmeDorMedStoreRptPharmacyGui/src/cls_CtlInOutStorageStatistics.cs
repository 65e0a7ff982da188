/*
 * Runs the in/out storage classification report for one store. m_GetDate validates the date texts,
 * picks inbound or outbound totals by the form's type code, and loads the DataWindow
 * ms_outinstorage_statistics with title, period, store name and print time. The last result is
 * kept in m_dtResult. m_mthExport and m_mthPirnt act only when that table has rows, so they work
 * only after a search that returned data.
 */
using System;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Info;




namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    internal class cls_CtlInOutStorageStatistics : clsController_Base
    {
        internal frmInOutStorageStatistics m_objViewer = null;
        public clsDcl_InOutStorageStatistics m_objDomain = null;
        /// <summary>
        /// Shared by search, export and print. A search clears it before querying, so a failed or
        /// empty search disables export and print.
        /// </summary>
        private DataTable m_dtResult = new DataTable();



        public cls_CtlInOutStorageStatistics()
        {
            m_objDomain = new clsDcl_InOutStorageStatistics();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmInOutStorageStatistics)frmMDI_Child_Base_in;
        }

        public void m_GetDate()
        {
            // The Now defaults are overwritten by TryParse; only a successful parse is used.
            DateTime dtTimesBegin = DateTime.Now;
            DateTime dtTimesEnd = DateTime.Now;
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchBeginDate.Text, out dtTimesBegin))
            {
                MessageBox.Show("请输入开始时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.m_dtpSearchBeginDate.Focus();
                return;
            }
            else if (!DateTime.TryParse(m_objViewer.m_dtpSearchEndDate.Text, out dtTimesEnd))
            {
                MessageBox.Show("请输入结束时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.m_dtpSearchEndDate.Focus();
                return;
            }
            else if (dtTimesBegin.Date > dtTimesEnd.Date)
            {
                MessageBox.Show("起始时间不能超过结束时间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string strDrugstoreid = m_objViewer.Drugstoreid;
            string strInOutStorageType = m_objViewer.InOutStorageType;
            string strHJALRIRIA_NAME_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            m_dtResult = null;

            // The second check compares full times, so the same day with begin 10:00 and end 09:00
            // passes the first check but stops here.
            if (dtTimesBegin > dtTimesEnd)
            {
                MessageBox.Show("开始时间大于结束时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A trimmed type of "1" selects inbound totals; any other value selects outbound
            // totals.
            if (strInOutStorageType.Trim() == "1")
            {
                this.m_objDomain.m_GetDate(dtTimesBegin, dtTimesEnd, strDrugstoreid, out m_dtResult);
            }
            else
            {
                this.m_objDomain.m_GetOutDate(dtTimesBegin, dtTimesEnd, strDrugstoreid, out m_dtResult);
            }
            // A null or empty result returns before the DataWindow is touched, so the previous
            // report stays on screen while m_dtResult is null.
            if (m_dtResult == null || m_dtResult.Rows.Count == 0)
            {
                MessageBox.Show("没有适合的数据,请再选择查询时间!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
            m_objViewer.m_dwcData.LibraryList = clsPublic.PBLPath;
            m_objViewer.m_dwcData.DataWindowObject = "ms_outinstorage_statistics";

            if (strInOutStorageType.Trim() == "1")
            {
                m_objViewer.m_dwcData.Modify("t_hjalriria.text='" + strHJALRIRIA_NAME_CHR + "药品入库分类统计(按剂型)'");
            }
            else
            {
                m_objViewer.m_dwcData.Modify("t_hjalriria.text='" + strHJALRIRIA_NAME_CHR + "药品出库分类统计(按剂型)'");
            }
            // Parses the form texts again and keeps only the date part, for example "统计日期：…至…"
            // without times.
            string dt = "统计日期：" + Convert.ToDateTime(m_objViewer.m_dtpSearchBeginDate.Text).ToString("yyyy-MM-dd") + " 至 " + Convert.ToDateTime(m_objViewer.m_dtpSearchEndDate.Text).ToString("yyyy-MM-dd");
            m_objViewer.m_dwcData.Modify("t_statisticsdate.text='" + dt + "'");
            m_objViewer.m_dwcData.Modify("t_dsname.text='" + m_objViewer.strStorageName.ToString() + "'");
            // Uses the current machine time in its default string format.
            m_objViewer.m_dwcData.Modify("t_printdate.text='打印时间:" + System.DateTime.Now.ToString() + "'");
            // Redraw is switched off around Retrieve and back on before Refresh.
            m_objViewer.m_dwcData.SetRedrawOff();
            m_objViewer.m_dwcData.Retrieve(m_dtResult);
            m_objViewer.m_dwcData.SetRedrawOn();
            m_objViewer.m_dwcData.Refresh();
        }
        #region 药剂科室统计报表支持
        /// <summary>
        /// 药剂科室统计报表支持
        /// 依据药房Id查询所在科室
        /// </summary>
        /// <param name="m_strStorageID">药房ID</param>
        /// <param name="m_strDeptID">科室id</param>
        /// <returns>科室id</returns>
        internal void m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            // The domain status is dropped; callers get only the department id.
            this.m_objDomain.m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
        }
        /// <summary>
        /// 取药房名字
        /// </summary>
        /// <param name="m_strStorageID">药房id</param>
        /// <param name="p_strStoreRoomName">药房名字</param>
        /// <returns>药房名字</returns>
        internal void m_lngGetDrugStoreRoomName(string m_strStorageID, out string p_strStoreRoomName)
        {
            m_objDomain.m_lngGetDrugStoreRoomName(m_strStorageID, out p_strStoreRoomName);
        }
        #endregion
        #region 导出excl
        /// <summary>
        /// 带excl
        /// </summary>
        internal void m_mthExport()
        {
            if (clsPublic.s_mthExcelPopedom(m_objViewer.LoginInfo.m_strEmpID))
            {
                if (m_dtResult != null && m_dtResult.Rows.Count > 0)
                {
                    // Exports the DataWindow itself, not m_dtResult, passing a null column array.
                    clsPublic.ExportDataWindow(this.m_objViewer.m_dwcData, (clsVolDatawindowToExcel[])null);
                }
            }
            else
            {
                MessageBox.Show("导出失败,权限不足,请与管理员联系!", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region
        /// <summary>
        /// 打印报表
        /// </summary>
        internal void m_mthPirnt()
        {
            if (m_dtResult != null && m_dtResult.Rows.Count > 0)
            {
                // Print runs only when the last search returned rows.
                clsPublic.ChoosePrintDialog(this.m_objViewer.m_dwcData, true);
            }
        }
        #endregion
    }
}
