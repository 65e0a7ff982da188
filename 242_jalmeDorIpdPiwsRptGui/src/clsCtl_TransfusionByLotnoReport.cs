/*
 * Runs the transfusion lot-number report form: it checks the date range typed into the form, reads
 * four system parameters, asks the domain controller for the report table and loads it into the
 * DataWindow control. The nurse-unit combo box is filled from the ward list with an extra first
 * entry. Set_GUI_Apperance must run before the other methods, since it stores the form they read
 * and write.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using System.Security.Principal;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Piws.Rpt.Gui;

namespace jalmeDor.Ipd.Piws.Rpt.Gui
{
    internal class clsCtl_TransfusionByLotnoReport : clsController_Base
    {
        private frmTransfusionByLotnoReport m_objViewer;
        private clsDcl_TransfusionByLotnoReport m_objDomain = null;

        public clsCtl_TransfusionByLotnoReport()
        {
            m_objDomain = new clsDcl_TransfusionByLotnoReport();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if a different form type is passed; until this runs m_objViewer is
            // null.
            this.m_objViewer = (frmTransfusionByLotnoReport)frmMDI_Child_Base_in;
        }

        internal void m_mthQuery()
        {
            DateTime objDt1;
            DateTime objDt2;

            // Parses the control's Text rather than a DateTime value, so the result follows the
            // current culture's date format; a failure shows a message and stops the query.
            bool isTimeRight = DateTime.TryParse(this.m_objViewer.m_dtpBeginDate.Text, out objDt1);
            if (!isTimeRight)
            {
                MessageBox.Show("请输入查询开始时间", "输液批次登记表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            isTimeRight = DateTime.TryParse(this.m_objViewer.m_dtpEndDate.Text, out objDt2);
            if (!isTimeRight)
            {
                MessageBox.Show("请输入查询结束时间", "输液批次登记表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the date parts are compared, so the same day passes even when the begin time is
            // later, e.g. 18:00 to 08:00 on one day.
            isTimeRight = objDt1.Date > objDt2.Date ? false : true;
            if (!isTimeRight)
            {
                MessageBox.Show("查询开始时间不能超过结束时间", "输液批次登记表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable objTable = null;
            long m_lngRes = 0;

            // The four system parameters are read for the current hjalriria and passed on unchanged
            // with the query.
            string m_str9003 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9003", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string m_str9004 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9004", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string m_str9005 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9005", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string m_str9006 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // The full DateTime values, times included, go to the service, and the nurse unit is
            // sent as the combo box's displayed text, such as 全部, rather than its deptid_chr
            // value.
            m_lngRes = m_objDomain.m_lngGetTransfusionByLotnoReport(this.m_objViewer.m_strDeptID, objDt1, objDt2, this.m_objViewer.m_cboNuseUnit.Text, m_str9003,m_str9004,m_str9005,m_str9006, out objTable);

            // Only a negative status stops here; a 0 result, which the domain controller also
            // returns after a caught exception, continues to Retrieve.
            if (m_lngRes < 0)
            {
                MessageBox.Show("获取输液批次登记表内容失败", "输液批次登记表", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Writes the raw picker texts into the DataWindow's t_date text object as the header
            // line.
            this.m_objViewer.m_dwcData.Modify("t_date.text='日期：" + this.m_objViewer.m_dtpBeginDate.Text + " —— " + this.m_objViewer.m_dtpEndDate.Text + "'");
            this.m_objViewer.m_dwcData.SetRedrawOff();
            this.m_objViewer.m_dwcData.Retrieve(objTable);
            this.m_objViewer.m_dwcData.SetRedrawOn();
            this.m_objViewer.m_dwcData.CalculateGroups();
            this.m_objViewer.m_dwcData.SetFullState(this.m_objViewer.m_dwcData.GetFullState());
            this.m_objViewer.m_dwcData.Refresh();
        }

        /// <summary>
        /// The domain call's status is discarded; on failure the out value is null.
        /// </summary>
        internal void m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            m_objDomain.m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
        }

        internal void m_lngGetDrugStoreRoomName(string p_strStorageID, out string p_strStorageName)
        {
            m_objDomain.m_lngGetDrugStoreRoomName(p_strStorageID, out p_strStorageName);
        }

        /// <summary>
        /// 填充病区名称
        /// </summary>
        internal void m_mthFillNurseUnit()
        {
            DataTable m_dtbResult;
            m_objDomain.m_lngGetNurseUnitInfo(out m_dtbResult);
            // A null table leaves the combo box unbound.
            if (m_dtbResult == null) return;

            // NewRow takes the returned table's schema, so deptname_vchr and deptid_chr must exist
            // in it; the 全部 entry with id 0 is placed first.
            DataRow m_dtrRow = m_dtbResult.NewRow();
            m_dtrRow["deptname_vchr"] = "全部";
            m_dtrRow["deptid_chr"] = "0";
            m_dtbResult.Rows.InsertAt(m_dtrRow, 0);

            this.m_objViewer.m_cboNuseUnit.DataSource = m_dtbResult;
            this.m_objViewer.m_cboNuseUnit.DisplayMember = "deptname_vchr";
            this.m_objViewer.m_cboNuseUnit.ValueMember = "deptid_chr";
        }

    }
}
