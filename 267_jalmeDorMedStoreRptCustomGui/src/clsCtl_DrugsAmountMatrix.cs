/*
 * Controller for a drug amount report, filtered by storage, an optional requesting department and
 * a medicine type. m_mthGetMedicineTypeSet fills the type combo with an "all types" row followed
 * by the type list. m_mthDrugsAmountMatrix reads SelectedValue from that combo, so it expects the
 * combo to be filled and have a selection. The query method validates the dates, calls the domain
 * object, writes the header labels and loads the rows into the form's report window.
 * m_mthGetExportDept passes the domain's department table straight back to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Med.Control;
using jalmeDor.Med.Store.Rpt.Custom.Gui;
using jalmeDor.Base.Global.Info;
#region DcCommon的引用
using Pub.Utility;
using jalmeDor.Med.ValueObject;
#endregion
namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsCtl_DrugsAmountMatrix : clsController_Base
    {
        clsDcl_DrugsAmountMatrix m_objDomain;
        frmDrugsAmountMatrix m_objViewer;
        public clsCtl_DrugsAmountMatrix()
        {
            m_objDomain = new clsDcl_DrugsAmountMatrix();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The viewer field is set only here, so both query methods need this call to have run
            // first.
            m_objViewer = (frmDrugsAmountMatrix)frmMDI_Child_Base_in;
        }

        public void m_mthDrugsAmountMatrix()
        {

            DateTime BeginDate;
            // On a parse failure the user is prompted, focus moves to that picker and the method
            // returns.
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
            // Only the date parts are compared, so two times on the same day pass in either order.
            if (BeginDate.Date > EndDate.Date)
            {
                MessageBox.Show("起始时间不能超过结束时间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataTable datResult = null;
            // A blank department box sends an empty department ID. Otherwise the picker's
            // StrItemId is sent, not its text.
            if (string.IsNullOrEmpty(this.m_objViewer.m_txtAskDeptPage.Text.Trim()))
            {
                // The type filter is the combo's selected value as a string; the "all types" row
                // gives "0".
                m_objDomain.m_lngGetDrugsAmountMatrix(m_objViewer.m_strStorageID, "", this.m_objViewer.m_cboType.SelectedValue.ToString(), BeginDate, EndDate, out datResult);
            }
            else
            {
                m_objDomain.m_lngGetDrugsAmountMatrix(m_objViewer.m_strStorageID, this.m_objViewer.m_txtAskDeptPage.StrItemId, this.m_objViewer.m_cboType.SelectedValue.ToString(), BeginDate, EndDate, out datResult);
            }
            // The notice is shown for both null and empty results. Only null stops here; an empty
            // table still refreshes the headers and loads zero rows.
            if (datResult == null || datResult.DefaultView.Count == 0)
            {
                MessageBox.Show("没有查找到相应数据", "提示", MessageBoxButtons.OK);
            }
            if (datResult == null)
            {
                return;
            }
            m_objViewer.datWindow.SetRedrawOff();
            // The rows are copied in the default view's order into a new table before being
            // retrieved.
            datResult = datResult.DefaultView.ToTable();
                
            m_objViewer.datWindow.Modify("title_1.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            m_objViewer.datWindow.Modify("t_5.text='制单人：" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
            // The type shown is the combo's display text, placed beside the storage name.
            m_objViewer.datWindow.Modify("t_8.text='库房：" + m_objViewer.m_strStorageName + "   类型：" + m_objViewer.m_cboType.Text + "'");
            m_objViewer.datWindow.Modify("t_9.text='打印日期：" + clsPublic.CurrentDateTimeNow.ToString("yyyy-MM-dd") + "'");
            m_objViewer.datWindow.Modify("t_10.text='日期：" + Convert.ToDateTime(this.m_objViewer.m_dtpSearchBeginDate.Text).ToString("yyyy-MM-dd") + "--" + Convert.ToDateTime(this.m_objViewer.m_dtpSearchEndDate.Text).ToString("yyyy-MM-dd") + "'");
            m_objViewer.datWindow.Modify("t_11.text='打印时间：" + clsPublic.CurrentDateTimeNow.ToString("HH:mm:ss") + "'");
            m_objViewer.datWindow.Retrieve(datResult);
            m_objViewer.datWindow.SetRedrawOn();
            m_objViewer.datWindow.Refresh();
        }

        /// <summary>
        /// 取得所有存储科室
        /// </summary>
        internal void m_mthGetExportDept(out DataTable p_dtbExportDept)
        {
            // The domain object fills the caller's out table.
            m_objDomain.m_lngGetExportDept(out p_dtbExportDept);
        }
        internal void m_mthGetMedicineTypeSet()
        {
            // The type list comes from a separate public domain client, not from m_objDomain.
            clsMS_MedicineTypeSetVO[] avo = null;
            clsDcl_Public client = new clsDcl_Public();
            client.m_lngGetAllMedicinTypeSetInfo(out avo);
            // If the combo already has items it is not rebuilt, so repeated calls keep the user's
            // selection. The service call still runs before this check.
            if (avo == null || m_objViewer.m_cboType.Items.Count > 0)
            {
                return;
            }
            DataTable dt = new DataTable();
            // Both columns are added without a type, so they are string columns, and the integer
            // type IDs below are stored as text.
            dt.Columns.Add("typeid");
            dt.Columns.Add("typename");
            DataRow row = dt.NewRow();
            // The first row is the default selection, and "0" is the value the query receives when
            // no specific type is chosen.
            row["typeid"] = "0";
            row["typename"] = "所有类型";
            dt.Rows.Add(row);
            // Types are appended in array order after the default row; for example, two types give
            // rows 0, 1 and 2.
            for (int i = 0; i < avo.Length; i++)
            {
                row = dt.NewRow();
                row["typeid"] = avo[i].m_intMedicineTypeSetID;
                row["typename"] = avo[i].m_strMedicineTypeSetName;
                dt.Rows.Add(row);
            }
            m_objViewer.m_cboType.DataSource = dt;
            m_objViewer.m_cboType.ValueMember = "typeid";
            m_objViewer.m_cboType.DisplayMember = "typename";
            // Index 0 selects the "all types" row.
            m_objViewer.m_cboType.SelectedIndex = 0;
        }
    }
}
