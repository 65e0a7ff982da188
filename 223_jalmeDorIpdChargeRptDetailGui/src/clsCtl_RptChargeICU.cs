/*
 * Controller for a charge report form that lists patients and their charge totals for one
 * department over a date range. Set_GUI_Apperance must run first, because it binds the form that
 * both other methods read and write. m_mthLoadAreaId fills the department picker from a
 * common-query service and presets its selection. m_mthSelect then reads the dates, status text
 * and picked department, asks clsDcl_ReportZY for the rows, and copies them one by one into the
 * form's DataWindow before enabling m_btnOutdate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Charge.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    class clsCtl_RptChargeICU:clsController_Base
    {
        private frmRptChargeICU m_objViewer;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException for any form that is not a frmRptChargeICU, and
            // later methods dereference m_objViewer without a null check.
            this.m_objViewer = (frmRptChargeICU)frmMDI_Child_Base_in;
        }
        #region ICU费用统计流程业务方法
        /// <summary>
        /// 加载科室列表
        /// </summary>
        public void m_mthLoadAreaId()
        {
            System.Data.DataTable dt = null;
            // The service proxy returns the department rows through the out parameter dt, which
            // starts as null.
            Inf_clsCommonQuery p_objAreaInfoSvc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
            // If dt comes back null or empty, the picker is left unbound.
            p_objAreaInfoSvc.m_lngGetDeptArea(objPrincipal, out dt, 3, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            clsBIHPublic.m_dtGetAllArea();

            if (dt != null && dt.Rows.Count > 0)
            {
                // The id column has an empty header and zero width, so it takes no visible space
                // but stays available as the picker's value column; the other three columns get
                // widths of 50, 60 and 120.
                ctlTextBoxItemSelected.TextBoxFilterColumn p_clmArea01 = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0);
                ctlTextBoxItemSelected.TextBoxFilterColumn p_tbclmArea02 = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50);
                ctlTextBoxItemSelected.TextBoxFilterColumn p_tbclmArea03 = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60);
                ctlTextBoxItemSelected.TextBoxFilterColumn p_tbclmArea04 = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);

                m_objViewer.m_txtAreaid_chr.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] { p_clmArea01, p_tbclmArea02 ,p_tbclmArea03,p_tbclmArea04});

                // ValueMember and DisplayMember are set before DataSource so the binding picks up
                // both column names.
                m_objViewer.m_txtAreaid_chr.ValueMember = "deptid_chr";
                m_objViewer.m_txtAreaid_chr.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAreaid_chr.DataSource = dt;
                m_objViewer.m_txtAreaid_chr.IsEnterShow = true;

                // A fixed text and value are preselected, so m_mthSelect can run without the user
                // choosing a department.
                m_objViewer.m_txtAreaid_chr.Text = "ICU病房";
                m_objViewer.m_txtAreaid_chr.SelectedValue = "0000488";
            }
            
        }
        /// <summary>
        /// 查询
        /// </summary>
        public void m_mthSelect()
        {
            // Only the display text is checked here; the department id actually sent to the query
            // comes from SelectedValue.
            if (m_objViewer.m_txtAreaid_chr.Text.Trim() == "")
            {
                MessageBox.Show("请选择科室!", "输入完整", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            string ls_timeStart = m_objViewer.m_dtpStratTime.Value.ToString("yyyy-MM-dd");
            string ls_timeEnd = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd");
            // Status text maps to a code: "出院已结" gives 3, "出院未结" gives 2, "在院" gives 1, and any
            // other text, including blank, gives -1.
            int ilInpatientStatus;
            //判断标志
            if (m_objViewer.m_cboStatus.Text.Trim() == "出院已结")
            {
                ilInpatientStatus = 3;
            }
            else if (m_objViewer.m_cboStatus.Text.Trim() == "出院未结")
            {
                ilInpatientStatus = 2;
            }
            else if (m_objViewer.m_cboStatus.Text.Trim() == "在院")
            {
                ilInpatientStatus = 1;
            }
            else
            {
                ilInpatientStatus = -1;
            }

            clsDcl_ReportZY objReportdcl = new clsDcl_ReportZY();

            System.Data.DataTable ldtDate;
            // The raw DateTime values are passed, not the formatted strings, which are used only
            // for the header label. The grid is filled only when the call returns a value above 0;
            // otherwise it is left unchanged and no message is shown.
            if (objReportdcl.m_lngGetChargeICUPer(m_objViewer.m_dtpStratTime.Value, m_objViewer.m_dtpEndTime.Value, m_objViewer.cobDept.SelectedIndex,m_objViewer.m_txtAreaid_chr.SelectedValue.ToString(), ilInpatientStatus,out ldtDate) > 0)
            {
                Sybase.DataWindow.DataWindowControl dwResult = m_objViewer.dwResult;
                dwResult.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
                dwResult.DataWindowObject = "d_bih_icudetail";
                // Reset clears rows from an earlier query before the new ones are inserted.
                dwResult.Reset();
               
                // Redraw stays off while rows are inserted, and it is turned back on once the loop
                // ends.
                dwResult.SetRedrawOff();
                dwResult.Modify("txt_date.text='" + ls_timeStart + "至" + ls_timeEnd + "'");
                dwResult.Modify("txtDept.text='" + m_objViewer.m_txtAreaid_chr.Text + "'");
                for (int i = 0; i < ldtDate.Rows.Count; i++)
                {
                    // InsertRow(0) appends after the last row, so grid rows keep the order of
                    // ldtDate.
                    int ai_Row = dwResult.InsertRow(0);
                    dwResult.SetItemString(ai_Row, "inpatientid_chr", ldtDate.Rows[i]["inpatientid_chr"].ToString());
                    dwResult.SetItemString(ai_Row, "lastname_vchr", ldtDate.Rows[i]["lastname_vchr"].ToString());
                    dwResult.SetItemString(ai_Row, "deptname_vchr", ldtDate.Rows[i]["deptname_vchr"].ToString());
                    // A null total is written as 0. The string columns need no such check, because
                    // DBNull.ToString() gives an empty string.
                    dwResult.SetItemDecimal(ai_Row, "totalmoney_sum", ldtDate.Rows[i]["totalmoney_sum"] == DBNull.Value ? 0 : Convert.ToDecimal(ldtDate.Rows[i]["totalmoney_sum"]));
                    dwResult.SetItemString(ai_Row, "groupname_chr", ldtDate.Rows[i]["groupname_chr"].ToString());
                }
                dwResult.SetRedrawOn();
                dwResult.Refresh();
                // The viewer's dwRep gets the filled control, and m_btnOutdate is enabled only
                // after a query that returned data.
                m_objViewer.dwRep = dwResult;
                m_objViewer.m_btnOutdate.Enabled = true;

                
            }
        }

        #endregion
    }
}
