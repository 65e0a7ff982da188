/*
 * Controller for the drug stocktake record report. It checks the begin and end date text typed in
 * the form, then asks the domain object for rows for the form's storage ID and that date range. It
 * writes the header labels into the form's report window and loads the rows there.
 * Set_GUI_Apperance must run before m_lngGetDrugInventory, because only that call sets
 * m_objViewer.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
#region DcCommon的引用
using Pub.Utility;
#endregion

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// 药品盘点记录表查询
    /// </summary>
    public class clsCtl_DrugInventory : clsController_Base
    {
        clsDcl_DrugInventory m_objDomain;
        frmDrugInventory m_objViewer;
        public clsCtl_DrugInventory()
        {
            m_objDomain = new clsDcl_DrugInventory();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is not a frmDrugInventory, and m_objViewer stays null
            // until this line has run.
            m_objViewer = (frmDrugInventory)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取药品盘点记录表
        /// </summary>
        internal void m_lngGetDrugInventory()
        {
            DateTime BeginDate;
            // The picker's Text is parsed rather than its Value. On failure the user is prompted,
            // focus moves to that picker and no query is made.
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
            // Only the date parts are compared, so a begin time later than the end time on the
            // same day still passes.
            if (BeginDate.Date > EndDate.Date)
            {
                MessageBox.Show("起始时间不能超过结束时间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataTable datResult = null;
            m_objDomain.m_lngGetDrugInventory(m_objViewer.m_strStorageID, BeginDate, EndDate, out datResult);
            // A null result leaves the report untouched with no message. An empty table still goes
            // on to refresh the headers and load zero rows.
            if (datResult != null)
            {
                // Redraw stays off while the headers are modified and the data is retrieved, and
                // is turned back on at the end.
                m_objViewer.datWindow.SetRedrawOff();
                // ToTable copies the rows, in the default view's current sort and filter, into a
                // new table that is handed to the report.
                datResult = datResult.DefaultView.ToTable();

                m_objViewer.datWindow.Modify("title_1.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_objViewer.datWindow.Modify("t_5.text='制单人：" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                m_objViewer.datWindow.Modify("t_8.text='库房：" + m_objViewer.m_strStorageName + "'");
                m_objViewer.datWindow.Modify("t_9.text='打印日期：" + clsPublic.CurrentDateTimeNow.ToString("yyyy-MM-dd") + "'");
                // The header reparses the pickers' text with Convert.ToDateTime instead of using
                // BeginDate and EndDate. Only the date part is printed.
                m_objViewer.datWindow.Modify("t_10.text='盘点日期：" + Convert.ToDateTime(this.m_objViewer.m_dtpSearchBeginDate.Text).ToString("yyyy-MM-dd")+"--"+Convert.ToDateTime(this.m_objViewer.m_dtpSearchEndDate.Text).ToString("yyyy-MM-dd") + "'");
                m_objViewer.datWindow.Modify("t_11.text='打印时间：" + clsPublic.CurrentDateTimeNow.ToString("HH:mm:ss") + "'");

                m_objViewer.datWindow.Retrieve(datResult);
                m_objViewer.datWindow.SetRedrawOn();
                m_objViewer.datWindow.Refresh();
            }
        }
    }
}
