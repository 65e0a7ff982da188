/*
 * Lets the operator pick ICD-10 codes and work on a charge list queried by date range. For a row
 * of that list, a changed diagnosis can be sent to the insurance interface, or a summary can be
 * run over the range. m_mthLoad fills the diagnosis picker from clsDcl_YB and m_thQueryCharg fills
 * the grid. m_mthModify and m_mthComfirm act on the grid's current row and write the interface
 * reply back into it.
 */
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using jalmeDor.Pub.DictionaryTool.Gui;
namespace jalmeDor.Ins.GALRETIA.Gui
{
    public class clsCtl_ICDModify : clsController_Base
    {
        clsDcl_YB objDomain;
        /// <summary>
        /// Holds the last result of m_thQueryCharg; m_mthLoad uses its own local table instead.
        /// </summary>
        public System.Data.DataTable dt;
        public clsCtl_ICDModify()
        {
            objDomain = new clsDcl_YB();
        }

        private frmICDModify m_objViewer;


        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmICDModify)frmMDI_Child_Base_in;
        }
        public void m_mthLoad()
        {
            DataTable dt = new DataTable();
            objDomain.m_lngGetICD10Data(out dt);
            // The picker is set up only when ICD rows exist; with none, it keeps whatever columns
            // and source it had.
            if (dt.Rows.Count > 0)
            {
                // The search list shows the code column 60 wide and the name column 150 wide; the
                // code is the value and the name is displayed.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] col2 = new[]{
                   new ctlTextBoxItemSelected.TextBoxFilterColumn("icdcode_chr", "代码", 60),
                  new ctlTextBoxItemSelected.TextBoxFilterColumn("icdname_vchr","ICD名称", 150) };

                m_objViewer.txtDiagnsis.Columns.AddRange(col2);
              
                m_objViewer.txtDiagnsis.ValueMember = "icdcode_chr";
                m_objViewer.txtDiagnsis.DisplayMember = "icdname_vchr";
                m_objViewer.txtDiagnsis.DataSource = dt;
                m_objViewer.txtDiagnsis.IsEnterShow = true;
            }
        }
        /// <summary>
        ///  查询
        /// </summary>
        public void m_thQueryCharg()
        {
            // An empty result is bound as well, so the grid never keeps the previous query's rows.
            dt = new DataTable();
            objDomain.m_lngGetChargeICD(m_objViewer.timeRQ_S.Value, m_objViewer.timeRQ.Value, out dt);
            m_objViewer.m_gridChargeInfo.DataSource = dt;
        }
        /// <summary>
        /// 修改
        /// </summary>
        public void m_mthModify()
        {
            if (m_objViewer.m_gridChargeInfo.CurrentRow == null)
            {
                UtilTools.ShowWarn("请选择数据");
                return;
            }
            Waitting.WaittingForWork((o) =>
            {
                string outstr = string.Empty;
                // The cells Coljzjlh, Colzd, ColICD and Colzl of the selected row are sent with
                // the employee ID; on success the returned text lands in Colfz of the same row, so
                // the grid shows it without a new query.
                long m_lngRes = clsYBPublic.m_lngFun7001(
                    m_objViewer.m_gridChargeInfo.CurrentRow.Cells["Coljzjlh"].Value.ToString(),
                   m_objViewer.m_gridChargeInfo.CurrentRow.Cells["Colzd"].Value.ToString(),
                    m_objViewer.m_gridChargeInfo.CurrentRow.Cells["ColICD"].Value.ToString(),
                    m_objViewer.m_gridChargeInfo.CurrentRow.Cells["Colzl"].Value.ToString(),
                    clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out outstr);
                if (m_lngRes > 0)
                {
                    UtilTools.ShowWarn("修改成功");
                    m_objViewer.m_gridChargeInfo.CurrentRow.Cells["Colfz"].Value = outstr;
                }
            }, null, "正在调用接口，请稍后...", m_objViewer);
        }
        /// <summary>
        /// 住院确认
        /// </summary>
        public void m_mthComfirm()
        {
            if (m_objViewer.m_gridChargeInfo.CurrentRow == null)
            {
                UtilTools.ShowWarn("请选择数据");
                return;
            }
            Waitting.WaittingForWork((o) =>
            {
                string outstr = string.Empty;
                // Only the date range, as yyyyMMddHHmmss, and the employee ID are sent; the
                // selected row is required but only receives the returned text in Colhz.
                long m_lngRes = clsYBPublic.m_lngFun7002(
                    m_objViewer.timeRQ_S.Value.ToString("yyyyMMddHHmmss"),
                    m_objViewer.timeRQ.Value.ToString("yyyyMMddHHmmss"), 
                    clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out outstr);
                if (m_lngRes > 0)
                {
                    UtilTools.ShowWarn("汇总成功");
                    m_objViewer.m_gridChargeInfo.CurrentRow.Cells["Colhz"].Value = outstr;
                }
            }, null, "正在调用接口，请稍后...", m_objViewer);
        }
    }
}
