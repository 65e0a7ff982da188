/*
 * Controller for the large-infusion issue sheet form: it validates the begin and end dates, asks
 * the domain object for report rows using the department, the single-page option, the dates and
 * the nurse unit, and loads them into the DataWindow. Set_GUI_Apperance must run before m_mthQuery
 * or m_mthFillNurseUnit, since both reach controls through m_objViewer. The nurse-unit combo gets
 * an extra all entry whose value m_mthQuery later sends as the unit filter.
 */
using System;
using System.Data;

using jalmeDor;

using Sybase.DataWindow;

namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    internal class clsCtl_TransfusionReport:
        Base.Gui.clsController_Base
    {
        //private示例变量区
        private clsDcl_TransfusionReport m_objDomain;
        private frmTransfusionReport m_objViewer;

        //public成员函数
        public clsCtl_TransfusionReport()
        {
            this.m_objDomain = new clsDcl_TransfusionReport();
        }

        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any other form type is passed.
            this.m_objViewer = (frmTransfusionReport)frmMDI_Child_Base_in;
        }

        internal void m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            // The domain call's long status is dropped; callers only see the out department id.
            this.m_objDomain.m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
        }

        internal void m_lngGetDrugStoreRoomName(string p_strStorageID, out string p_strStorageName)
        {
            this.m_objDomain.m_lngGetDrugStoreRoomName(p_strStorageID, out p_strStorageName);
        }


        internal void m_mthQuery()
        {
            #region Check if input valid

            if (!DateTime.TryParse(this.m_objViewer.m_dtpBeginDate.Text, out DateTime BeginDate))
            {
                System.Windows.Forms.MessageBox.Show("请输入查询开始时间", "大输液出库单查询",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            if (!DateTime.TryParse(this.m_objViewer.m_dtpEndDate.Text, out DateTime EndDate))
            {
                System.Windows.Forms.MessageBox.Show("请输入查询结束时间", "大输液出库单查询",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Only calendar days are compared, so a same-day range with a later begin time still
            // passes.
            if (BeginDate.Date > EndDate.Date)
            {
                System.Windows.Forms.MessageBox.Show("查询开始时间不能超过结束时间", "大输液出库单查询",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            #endregion


            DataTable dtbResult = null;
            long lngRes = 0;
            //查询
            lngRes = this.m_objDomain.m_lngGetTransfusionReport(this.m_objViewer.m_strDeptID, this.m_objViewer.m_rbtSingle.Checked, BeginDate, EndDate,
                this.m_objViewer.m_cboNuseUnit.SelectedValue.ToString(), out dtbResult);

            // Only a negative status counts as failure; zero or positive goes on to display.
            if (lngRes < 0)
            {
                System.Windows.Forms.MessageBox.Show("获取大输液出库单内容失败", "大输液出库单查询",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Writes the picker texts into the t_date text object as "begin 至 end".
            this.m_objViewer.m_dwcData.Modify("t_date.text='" + this.m_objViewer.m_dtpBeginDate.Text + " 至 " + this.m_objViewer.m_dtpEndDate.Text + "'");

            // Redraw stays off while rows load so the control paints once.
            this.m_objViewer.m_dwcData.SetRedrawOff();
            this.m_objViewer.m_dwcData.Retrieve(dtbResult);
            this.m_objViewer.m_dwcData.SetRedrawOn();

            // Groups are recalculated after loading so group breaks reflect the new rows.
            this.m_objViewer.m_dwcData.CalculateGroups();
            this.m_objViewer.m_dwcData.SetFullState(this.m_objViewer.m_dwcData.GetFullState());

            //刷新
            this.m_objViewer.m_dwcData.Refresh();
        }

        internal void m_mthFillNurseUnit()
        {
            DataTable dt;
            this.m_objDomain.m_lngGetNurseUnitInfo(out dt);
            if (dt == null) return;
            this.m_objViewer.m_cboNuseUnit.DataSource = dt;
            // The all row is added after binding, at index 0 with dept id "0", then selected, so
            // the default query sends "0" as the nurse unit.
            DataRow dr = dt.NewRow();
            dr["deptname_vchr"] = "全部";
            dr["deptid_chr"] = "0";
            dt.Rows.InsertAt(dr,0);
            this.m_objViewer.m_cboNuseUnit.DisplayMember = "deptname_vchr";
            this.m_objViewer.m_cboNuseUnit.ValueMember = "deptid_chr";
            this.m_objViewer.m_cboNuseUnit.SelectedIndex = 0;
        }
    }
}
