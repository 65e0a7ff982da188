/*
 * Fills the inpatient bank-card statistics DataWindow from one domain query. Radio buttons on the
 * form choose the settled or unsettled style, which also sets the report title, and one of four
 * grouping flags. The date pickers give a whole-day range. An empty result or an exception resets
 * the report and shows a message, and the wait cursor is restored in every case.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;

using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_ZYBankCard:clsController_Base
    {   
        clsDcl_ReportZY   objReport = new clsDcl_ReportZY ();

        private frmZYBankCardRpt m_objViewer;
        /// <summary>
        /// 0 means unsettled and 1 means settled. The value is kept between calls, so if neither
        /// style radio button is checked, the previous style is used again.
        /// </summary>
        private int m_intReportStyle=0; //是否结帐
        
        #region "父类方法重写区域"
        /// <summary>
        /// 为Viewer对象赋值
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">Viewer窗体</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmZYBankCardRpt )frmMDI_Child_Base_in;
        }
        #endregion

        public void m_mthZYBankCard()
        {            
            long lngRes = 0;
            // Set from the four radio buttons below, giving 0 to 3. If none is checked it stays 0,
            // and if several were checked the last one tested would decide.
            int intFlag = 0;
            DataTable dtHosKind;
            // Start and end are strings that span whole days, from 00:00:00 of the start date to
            // 23:59:59 of the end date.
            string dtmStart = this.m_objViewer.dtmBegin.Value.ToString("yyyy-MM-dd")+" 00:00:00";
            string dtmEnd = this.m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd")+" 23:59:59";
            #region
            if (m_objViewer.rdbInvo.Checked)
            {
                m_intReportStyle = 0;
                m_objViewer.m_dwReport.Modify("t_title.text = '住院银行卡统计报表(按未结账)'");
                m_objViewer.m_dwReport.Refresh();
            }
            if (m_objViewer.rdbRec.Checked)
            {
                m_intReportStyle = 1;
                m_objViewer.m_dwReport.Modify("t_title.text = '住院银行卡统计报表(按已结账)'");
                m_objViewer.m_dwReport.Refresh();
            }
            if (m_objViewer.rdbtime.Checked)
            {
                intFlag = 0;
            }
            if (m_objViewer.rdbsfy.Checked)
            {
                intFlag = 1;
            }
            if (m_objViewer.rdbzyh.Checked)
            {
                intFlag = 2;
            }
            if (m_objViewer.rdbdjh.Checked)
            {
                intFlag = 3;
            }

            #endregion
            
            try 
            {
                m_objViewer.Cursor = Cursors.WaitCursor;
                lngRes = objReport.m_lngGetBankCard(intFlag, dtmStart, dtmEnd ,this.m_intReportStyle , out dtHosKind);
                DataView dv = new DataView(dtHosKind);
                // ToTable turns the view back into a new DataTable before the row check.
                dtHosKind = dv.ToTable();
                if (dtHosKind != null && dtHosKind.Rows.Count > 0)
                {
                    // Redraw is off while the report is reset, dated and filled, and it is turned
                    // back on before the refresh.
                    m_objViewer.m_dwReport.SetRedrawOff();
                    m_objViewer.m_dwReport.Reset();
                    m_objViewer.m_dwReport.Modify("t_date.text = '" + m_objViewer.dtmBegin.Value.ToString("yyyy-MM-dd") + "至" + m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + "'");
                    m_objViewer.m_dwReport.Retrieve(dtHosKind);
                    m_objViewer.m_dwReport.SetRedrawOn();
                    m_objViewer.m_dwReport.Refresh();    
                }
                else
                {
                    m_objViewer.m_dwReport.Reset();
                    m_objViewer.m_dwReport.Refresh();
                    MessageBox.Show("没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The finally block still restores the cursor after this return.
                    return;
                }
            }
            catch (Exception ex)
            {
                // On any exception the report is cleared, so it does not keep rows from an earlier
                // query.
                m_objViewer.m_dwReport.Reset();
                m_objViewer.m_dwReport.Refresh();   
               MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_objViewer.Cursor = Cursors.Default; 
            }
        }
    }
}
