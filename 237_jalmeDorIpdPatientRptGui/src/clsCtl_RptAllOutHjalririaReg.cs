/*
 * Produces the unsummarised discharged-patient register for one department. Set_GUI_Apperance
 * binds the form and creates the shared clsDcl_Report domain object, and both later calls need
 * that first. m_mthLoadAreaId fills the department picker. m_mthRptAllOutHjalririaReg validates
 * the department, runs the version-specific query, recomputes ages, sets the header labels and
 * loads the rows into the print DataWindow. m_mthPrint opens a print preview of that DataWindow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// 文件功能描述：出院病人登记表（未汇总）
    /// </summary>
    internal class clsCtl_RptAllOutHjalririaReg : clsController_Base
    {
        private frmRptAllOutHjalririaReg m_objViewer;
        /// <summary>
        /// Created in Set_GUI_Apperance and shared by the load and query methods; it is null until
        /// then.
        /// </summary>
        private clsDcl_Report m_objDomain = null;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptAllOutHjalririaReg)frmMDI_Child_Base_in;
            m_objDomain = new clsDcl_Report();
        }

        /// <summary>
        /// 加载科室信息
        /// </summary>
        public void m_mthLoadAreaId()
        {
            // The initial table is replaced by the out argument of m_lngGetDept.
            System.Data.DataTable objDataTable = new System.Data.DataTable();

            // A failed or empty lookup leaves the picker without a data source, and the query then
            // stops at the department check.
            long lngRes = m_objDomain.m_lngGetDept(out objDataTable);
            if (lngRes > 0 && objDataTable.Rows.Count > 0)
            {
                m_objViewer.txtApplyArea.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","科室编号",80),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","科室名称",160),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",60)});

                m_objViewer.txtApplyArea.DisplayMember = "deptname_vchr";
                m_objViewer.txtApplyArea.DataSource = objDataTable;
                m_objViewer.txtApplyArea.IsEnterShow = true;
            }
        }

        /// <summary>
        /// 查询出院病人登记表
        /// </summary>
        public void m_mthRptAllOutHjalririaReg()
        {
            // A department is mandatory: blank or whitespace-only text stops the query before any
            // call.
            if (m_objViewer.txtApplyArea.Text.Trim() == "")
            {
                MessageBox.Show("请选择科室!", "输入完整", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //设置开始和结束时间
            string strStartTime = m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd");
            // These strings only label the report; the query itself gets the full DateTime values
            // from the pickers.
            string strEndTime = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd");
            Sybase.DataWindow.DataWindowControl objDWRpt = m_objViewer.m_dtwPrint;

            System.Data.DataTable dtResult;
            // The index is passed as the report type; index 2 also switches the diagnosis header
            // to the death wording below.
            int i_Type = m_objViewer.cboType.SelectedIndex;
            long lngRes = 0;
            // The OBDATIX version uses its own query with the same arguments.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
            {
                lngRes = m_objDomain.m_lngRptAllOutHjalririaRegByDate_Obdatix(m_objViewer.m_dtpStartTime.Value, m_objViewer.m_dtpEndTime.Value, m_objViewer.txtApplyArea.SelectedValue.ToString(), i_Type, out dtResult);
            }
            else
            {
                lngRes = m_objDomain.m_lngRptAllOutHjalririaRegByDate(m_objViewer.m_dtpStartTime.Value, m_objViewer.m_dtpEndTime.Value, m_objViewer.txtApplyArea.SelectedValue.ToString(), i_Type, out dtResult);
            }
            // On a non-positive result nothing is reset, so the previously shown report stays on
            // screen.
            if (lngRes > 0)
            {
                //重新设置年龄
                System.Data.DataRow objDataRow = null;
                int intMaxRowCount = dtResult.Rows.Count;
                for (int i = 0; i < intMaxRowCount; i++)
                {
                    objDataRow = dtResult.Rows[i];

                    // Age is recomputed from birth_dat as of inareadate, replacing whatever age
                    // the query returned; inareadate must convert to a date or this throws.
                    objDataRow["age"] = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(objDataRow["birth_dat"].ToString(), Convert.ToDateTime(objDataRow["inareadate"].ToString()), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }
                objDWRpt.SetRedrawOff();
                objDWRpt.Reset();
                objDWRpt.Modify("t_ksrq.text='" + strStartTime + "'");
                objDWRpt.Modify("t_jsrq.text='" + strEndTime + "'");
                if (i_Type == 2)
                {
                    objDWRpt.Modify("t_opr_bih_register_outdiagnose_vchr_t.text='死亡主要诊断'");
                }
                else
                {
                    objDWRpt.Modify("t_opr_bih_register_outdiagnose_vchr_t.text='出院主要诊断'");
                }

                // Loads the recomputed table into the DataWindow after the header labels are set
                // and redraw is off, so it paints once.
                objDWRpt.Retrieve(dtResult);
                // An empty result still gets one blank row, so the layout shows the headers and
                // date labels instead of nothing.
                if (objDWRpt.RowCount == 0)
                {
                    objDWRpt.InsertRow(0);
                }
                objDWRpt.SetRedrawOn();
                objDWRpt.Refresh();
            }
        }
        //打印
        public void m_mthPrint()
        {
            // Previews whatever the DataWindow currently holds, so it shows the last successful
            // query or an empty layout.
            jalmeDor.Pub.PrintPreview.frmPrintDialog objPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.m_dtwPrint);
            objPreview.ShowDialog();
        }
    }
}
