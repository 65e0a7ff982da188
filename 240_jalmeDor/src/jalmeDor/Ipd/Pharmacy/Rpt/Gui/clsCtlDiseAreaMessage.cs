/*
 * Drives the ward message query screen. The constructor creates the domain object, and
 * Set_GUI_Apperance binds the viewer form; both later methods read and write the viewer's
 * controls, so that binding must come first. m_mthInitialDeptInfo loads the department table into
 * the area selector. m_mthQueryMessage reads the date range and selected area, fetches messages,
 * turns the type and status codes into display text and binds the result to the grid.
 */
using System;
using Sybase.DataWindow;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Data;


namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
   public class clsCtlDiseAreaMessage:clsController_Base
    {
        internal clsDclDiseAreaMessage m_objDomain;
        internal frmDiseAreaMessage m_objViewer;
        /// <summary>
        /// Holds the department table from the domain; the out argument replaces it on every
        /// m_mthInitialDeptInfo call.
        /// </summary>
        internal DataTable m_dtDeptInfo = new DataTable();

        public clsCtlDiseAreaMessage()
        {
            this.m_objDomain = new clsDclDiseAreaMessage();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if the form is not a frmDiseAreaMessage; every later method reaches
            // the form's controls through m_objViewer.
            this.m_objViewer = (frmDiseAreaMessage)frmMDI_Child_Base_in;
        }
        public DateTime m_dtGetServerTime()
        {
            return this.m_objDomain.m_dtmGetCurrentDateTimeFromServer();
        }
        //初始化科室信息
        internal void m_mthInitialDeptInfo()
        {
            Int64 m_intReturn = -1;
            m_intReturn = this.m_objDomain.m_lngGetDeptInfomation(out this.m_dtDeptInfo);
            // The selector is filled only on a positive return code; otherwise it keeps whatever
            // it had.
            if (m_intReturn >0 )
            {
                this.m_objViewer.m_ctlDiseaceArea.m_mthInitDeptData(m_dtDeptInfo);
            }
        }
        /// <summary>
        /// 查询病区消息
        /// </summary>
        public void m_mthQueryMessage()
        {
            Int64 m_lngReturn = 0;
            DateTime m_dtmStart;
            DateTime m_dtmEnd;
            string m_strDeptId = null;
            DataTable dtSource = null;
            DataTable m_dtResult = new DataTable();
            m_dtmStart = this.m_objViewer.m_dtmBeginTimes.Value;
            m_dtmEnd = this.m_objViewer.m_dtmEndTimes.Value;
            // The span decides validity below: an end equal to or before the start gives zero or
            // negative seconds, which leads to the error message instead of a query.
            TimeSpan m_timeTemp = m_dtmEnd - m_dtmStart;
            // With a blank area text the id stays null, and null is what the domain call receives.
            if (this.m_objViewer.m_ctlDiseaceArea.Text != null && this.m_objViewer.m_ctlDiseaceArea.Text != string.Empty)
            {
                m_strDeptId = this.m_objViewer.m_ctlDiseaceArea.StrItemId;
            }
            if (m_timeTemp.TotalSeconds > 0)
            {
                m_lngReturn = this.m_objDomain.m_lngQueryDaMessage(m_dtmStart, m_dtmEnd, m_strDeptId, this.m_objViewer.m_strDrugStoreId, out dtSource);
                if ((dtSource != null && dtSource.Rows.Count > 0) ||m_lngReturn>0)
                {
                    // Clone copies the columns but no rows. The two code columns are switched to
                    // string while the table is still empty, because a DataColumn's type cannot
                    // change once it holds data; this lets them take the text labels set later.
                    m_dtResult = dtSource.Clone();
                    foreach (DataColumn dtCol in m_dtResult.Columns)
                    {
                        if (dtCol.ColumnName == "TYPE_INT")
                        {
                            dtCol.DataType = typeof(string);
                        }
                        if (dtCol.ColumnName == "STATUS_INT")
                        {
                            dtCol.DataType = typeof(string);
                        }
                    }
                    // Only these seven columns are copied; any other column in the clone stays
                    // DBNull in the new rows.
                    foreach (DataRow dtrowItem in dtSource.Rows)
                    {
                        DataRow dtrowObj = m_dtResult.NewRow();
                        dtrowObj["PUTER_VCHR"] = dtrowItem["PUTER_VCHR"];
                        dtrowObj["PUT_DAT"] = dtrowItem["PUT_DAT"];
                        dtrowObj["TYPE_INT"] = dtrowItem["TYPE_INT"];
                        dtrowObj["STATUS_INT"] = dtrowItem["STATUS_INT"];
                        dtrowObj["DEPTNAME_VCHR"] = dtrowItem["DEPTNAME_VCHR"];
                        dtrowObj["comment_vchr"] = dtrowItem["comment_vchr"];
                        dtrowObj["insuput_dat"] = dtrowItem["insuput_dat"];
                        m_dtResult.Rows.Add(dtrowObj);
                    }
                    // Turned off so the grid shows only the columns defined on the form, not one
                    // per table column.
                    this.m_objViewer.dgvMessageInfo.AutoGenerateColumns = false;
                    for (int i = 0;i<m_dtResult.Rows.Count;i++)
                    {
                        // Type 0 becomes the ordinary label and any other value the whole-area
                        // label. For status, 0, 1 and 2 become cancelled, sent and read by
                        // pharmacy; any other value keeps its code as text.
                        m_dtResult.Rows[i]["TYPE_INT"] = (m_dtResult.Rows[i]["TYPE_INT"].ToString() == "0") ? "普通" : "全区标志";
                        switch (m_dtResult.Rows[i]["STATUS_INT"].ToString())
                        {
                            case "0":
                                m_dtResult.Rows[i]["STATUS_INT"] = "已取消";
                                break;
                            case "1":
                                m_dtResult.Rows[i]["STATUS_INT"] = "已发送";
                                break;
                            case "2":
                                m_dtResult.Rows[i]["STATUS_INT"] = "药房已读";
                                break;
                            default:
                                break;
                        }
                    }
                    this.m_objViewer.dgvMessageInfo.DataSource = m_dtResult;
                    // The source table is no longer needed once its rows are copied into
                    // m_dtResult, which the grid now holds.
                    dtSource.Dispose();
                    dtSource = null;                
                    // The status text is cleared only after a result has been bound.
                    this.m_objViewer.m_tspQuery.Text = "";
                  
                }
            }    
           else  
             {
                 MessageBox.Show("开始时间不能大于结束时间", "错误");
             }
        }
    }
}
