using System;
using System.Windows.Forms;

using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// 文件功能描述：入院登记报表（按入院日期或住院号段）
    /// </summary>
    internal class clsCtl_RptInHjalririaReg : clsController_Base
    {
        private frmRptInHjalririaReg m_objViewer;
        private clsDcl_Report m_objDomain = null;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptInHjalririaReg)frmMDI_Child_Base_in;
            m_objDomain = new clsDcl_Report();
        }

        /// <summary>
        /// 加载科室信息
        /// </summary>
        public void m_mthLoadAreaId()
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            long lngRes = m_objDomain.m_lngGetDept(out objDataTable);
            if (lngRes > 0 && objDataTable.Rows.Count > 0)
            {
                m_objViewer.txtApplyArea.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","科室编号",80),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","科室名称",160),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",60)});
                m_objViewer.txtApplyArea.ValueMember = "deptid_chr";
                m_objViewer.txtApplyArea.DisplayMember = "deptname_vchr";
                m_objViewer.txtApplyArea.DataSource = objDataTable;
                m_objViewer.txtApplyArea.IsEnterShow = true;
            }
        }

        /// <summary>
        /// 选了科室: 报表标题写上科室名
        /// </summary>
        public void m_mthBoolSelect()
        {
            string strTitle = m_objViewer.m_pnlDateTime.Visible ? "入院病人登记表" : "入院病人顺号登记表";
            m_objViewer.m_dtwPrint.Modify("t_1.text='" + m_objViewer.txtApplyArea.Text.Trim() + strTitle + "'");
        }

        /// <summary>
        /// 查询入院登记
        /// </summary>
        public void m_mthRptInHjalririaReg()
        {
            if (m_objViewer.txtApplyArea.Text.Trim() == "")
            {
                MessageBox.Show("请选择科室!", "输入完整", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string strDeptID = m_objViewer.txtApplyArea.SelectedValue;
            System.Data.DataTable dtResult;
            long lngRes;
            Sybase.DataWindow.DataWindowControl objDWRpt = m_objViewer.m_dtwPrint;
            if (m_objViewer.m_pnlDateTime.Visible)
            {
                lngRes = m_objDomain.m_lngRptInHjalririaRegByDate(m_objViewer.m_dtpStartTime.Value, m_objViewer.m_dtpEndTime.Value, strDeptID, out dtResult);
                objDWRpt.Modify("t_ksrq.text='" + m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd") + "'");
                objDWRpt.Modify("t_jsrq.text='" + m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd") + "'");
            }
            else
            {
                string strStartID = m_objViewer.m_txtStartInpatient.Text.Trim();
                string strEndID = m_objViewer.m_txtEndInpatient.Text.Trim();
                if (strStartID == "" || strEndID == "")
                {
                    MessageBox.Show("请输入起始住院号和结束住院号!", "输入完整", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                lngRes = m_objDomain.m_lngRptInHjalririaRegByInpatID(strStartID, strEndID, strDeptID, out dtResult);
            }
            if (lngRes > 0)
            {
                objDWRpt.SetRedrawOff();
                objDWRpt.Reset();
                objDWRpt.Retrieve(dtResult);
                objDWRpt.SetRedrawOn();
                objDWRpt.Refresh();
            }
        }

        //打印
        public void m_mthPrint()
        {
            jalmeDor.Pub.PrintPreview.frmPrintDialog objPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.m_dtwPrint);
            objPreview.ShowDialog();
        }
    }
}
