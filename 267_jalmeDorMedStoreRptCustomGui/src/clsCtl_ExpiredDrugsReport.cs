/*
 * Controller for the expired-drug report, with two query paths that share the same date checks and
 * report layout. m_lngGetExpiredDrugsReport queries by the form's storage ID.
 * m_lngGetDSExpiredDrugsReport first looks up the department ID for that storage and queries by
 * that department instead. Both filter by the form's medicine type ID and date range. Both write
 * the same header labels and load the rows into the form's report window. Set_GUI_Apperance must
 * run first, because it sets the viewer both methods read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
#region DcCommon的引用
using Pub.Utility;
#endregion

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsCtl_ExpiredDrugsReport : clsController_Base
    {
        //持久层
        clsDcl_ExpiredDrugsReport m_objDomain;
        //窗体
        frmExpiredDrugsReport m_objViewer;
        public clsCtl_ExpiredDrugsReport()
        {
            m_objDomain = new clsDcl_ExpiredDrugsReport();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast fails for any form other than frmExpiredDrugsReport.
            m_objViewer = (frmExpiredDrugsReport)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取药品失效统计表
        /// </summary>
        public void m_lngGetExpiredDrugsReport()
        {
            DateTime BeginDate;
            // A parse failure prompts the user, focuses that picker and returns before any query.
            if (!DateTime.TryParse(this.m_objViewer.m_dtpSearchBeginDate.Text, out BeginDate))
            {
                MessageBox.Show("请输入开始时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_objViewer.m_dtpSearchBeginDate.Focus();
                return;
            }
            DateTime EndDate;
            if (!DateTime.TryParse(this.m_objViewer.m_dtpSearchEndDate.Text, out EndDate))
            {
                MessageBox.Show("请输入结束时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_objViewer.m_dtpSearchEndDate.Focus();
                return;
            }
            // The check uses only the date parts, so times on the same day are not compared.
            if (BeginDate.Date > EndDate.Date)
            {
                MessageBox.Show("起始时间不能超过结束时间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataTable datResult = null;
            // The medicine type ID comes from a field on the form, not from a combo here.
            m_objDomain.m_lngGetExpiredDrugsReport(m_objViewer.m_strStorageID, m_objViewer.m_strmedicinetypeid, BeginDate, EndDate, out datResult);
            // A null result leaves the report untouched with no message shown.
            if (datResult != null)
            {
                m_objViewer.datWindow.SetRedrawOff();
                // The rows are copied in the default view's order into a new table for the report.
                datResult = datResult.DefaultView.ToTable();
                
                m_objViewer.datWindow.Modify("title_1.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_objViewer.datWindow.Modify("t_5.text='制单人：" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                m_objViewer.datWindow.Modify("t_8.text='库房：" + m_objViewer.m_strStorageName + "'");
                m_objViewer.datWindow.Modify("t_9.text='打印日期：" + clsPublic.CurrentDateTimeNow.ToString("yyyy-MM-dd") + "'");
                // The range line tells the reader the rows are drugs that expire between the two
                // dates. The dates are reparsed from the pickers' text.
                m_objViewer.datWindow.Modify("t_10.text='在日期[" + Convert.ToDateTime(this.m_objViewer.m_dtpSearchBeginDate.Text).ToString("yyyy-MM-dd") + "--" + Convert.ToDateTime(this.m_objViewer.m_dtpSearchEndDate.Text).ToString("yyyy-MM-dd") + "]期间失效的药品'");
                m_objViewer.datWindow.Modify("t_11.text='打印时间：" + clsPublic.CurrentDateTimeNow.ToString("HH:mm:ss") + "'");

                m_objViewer.datWindow.Retrieve(datResult);
                m_objViewer.datWindow.SetRedrawOn();
                m_objViewer.datWindow.Refresh();
            }
        }

        /// <summary>
        /// 获取药品失效统计表
        /// </summary>
        public void m_lngGetDSExpiredDrugsReport()
        {
            DateTime BeginDate;
            // These checks match the ones in the other query method: parse both dates, then reject
            // a begin date later than the end date.
            if (!DateTime.TryParse(this.m_objViewer.m_dtpSearchBeginDate.Text, out BeginDate))
            {
                MessageBox.Show("请输入开始时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_objViewer.m_dtpSearchBeginDate.Focus();
                return;
            }
            DateTime EndDate;
            if (!DateTime.TryParse(this.m_objViewer.m_dtpSearchEndDate.Text, out EndDate))
            {
                MessageBox.Show("请输入结束时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_objViewer.m_dtpSearchEndDate.Focus();
                return;
            }
            if (BeginDate.Date > EndDate.Date)
            {
                MessageBox.Show("起始时间不能超过结束时间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The storage ID is mapped to a department ID, and that department ID, not the storage
            // ID, keys the query below. The lookup's return value is not checked.
            string strDeptid = string.Empty;
            m_objDomain.m_lngGetDeptIDForStore(this.m_objViewer.m_strStorageID, out strDeptid);
            DataTable datResult = null;
            m_objDomain.m_lngGetDSExpiredDrugsReport(strDeptid, m_objViewer.m_strmedicinetypeid, BeginDate, EndDate, out datResult);
            // As in the other path, a null result shows nothing, and an empty table still
            // refreshes the headers.
            if (datResult != null)
            {
                m_objViewer.datWindow.SetRedrawOff();
                datResult = datResult.DefaultView.ToTable();

                m_objViewer.datWindow.Modify("title_1.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_objViewer.datWindow.Modify("t_5.text='制单人：" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                // The header still shows the storage name even though the query used the
                // department ID.
                m_objViewer.datWindow.Modify("t_8.text='库房：" + m_objViewer.m_strStorageName + "'");
                m_objViewer.datWindow.Modify("t_9.text='打印日期：" + clsPublic.CurrentDateTimeNow.ToString("yyyy-MM-dd") + "'");
                m_objViewer.datWindow.Modify("t_10.text='在日期[" + Convert.ToDateTime(this.m_objViewer.m_dtpSearchBeginDate.Text).ToString("yyyy-MM-dd") + "--" + Convert.ToDateTime(this.m_objViewer.m_dtpSearchEndDate.Text).ToString("yyyy-MM-dd") + "]期间失效的药品'");
                m_objViewer.datWindow.Modify("t_11.text='打印时间：" + clsPublic.CurrentDateTimeNow.ToString("HH:mm:ss") + "'");

                m_objViewer.datWindow.Retrieve(datResult);
                m_objViewer.datWindow.SetRedrawOn();
                m_objViewer.datWindow.Refresh();
            }
        }
    }
}
