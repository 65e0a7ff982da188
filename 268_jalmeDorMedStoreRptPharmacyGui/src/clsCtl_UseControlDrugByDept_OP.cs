/*
 * Fills a per-department controlled-drug usage report. m_mthInitForm points the viewer at the
 * report library and layout and selects the first type. m_mthGetQueryDate then builds whole-day
 * bounds from the pickers, fetches rows for the selected type index and copies each row into the
 * DataWindow.
 */
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsCtl_UseControlDrugByDept_OP : clsController_Base
    {
        #region 定义变量
        private frmUseControlDrugByDeptRep_OP m_objViewer = null;
        private clsDcl_UseControlDrug_OP m_objDomain = null;
        #endregion

        #region 构造方法
        public clsCtl_UseControlDrugByDept_OP()
        {
            m_objDomain = new clsDcl_UseControlDrug_OP();
            
        }
        #endregion

        #region 初始化方法
        /// <summary>
        /// 事件委托初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmUseControlDrugByDeptRep_OP)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion

        #region 查询方法
        public void m_mthGetQueryDate()
        {
            // The literal times make the range cover both picked days in full, from 00:00:00 on
            // the first to 23:59:59 on the last.
            string startDate = m_objViewer.dtpBeginDate.Value.ToString("yyyy-MM-dd 00:00:00");
            string endDate = m_objViewer.dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59");
            DataTable dt = null;
            Sybase.DataWindow.DataWindowControl dw = m_objViewer.DataWindowControl;
            string Time = string.Format("{0}-{1}",startDate,endDate);
            dw.Modify("t_date.text ='" + Time + "'");
            // Redraw stays off while Reset clears the old rows and the new rows are inserted, and
            // one Refresh repaints at the end. An empty result therefore leaves an empty report.
            dw.SetRedrawOff();
            dw.Reset();
            // The combo's selected index is passed as the type flag; m_mthInitForm sets it to 0.
            int FlagType = m_objViewer.cmbType.SelectedIndex;
            long result = this.m_objDomain.m_lngUseControlDrugByDept(startDate, endDate, FlagType, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                int n = 0;
                foreach(DataRow dr in dt.Rows)
                {
                    // InsertRow appends a row and returns its number, which the SetItem calls use.
                    n = dw.InsertRow();
                    dw.SetItemString(n, "dept", dr["deptname_vchr"].ToString());
                    dw.SetItemDecimal(n, "toldurg", jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["toldurg"]));
                    dw.SetItemDecimal(n, "toladjuvant", jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["toladjuvant"]));
                    dw.SetItemDecimal(n, "tolcminjection", jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["tolcminjection"]));
                    dw.SetItemDecimal(n, "tolantibiotics", jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["tolantibiotics"]));

                }
            }

            dw.SetRedrawOn();
            dw.Refresh();
        }
        #endregion

        #region 初始化界面
        /// <summary>
        /// 初始界面
        /// </summary>
        public void m_mthInitForm()
        {
            // Must run before m_mthGetQueryDate, which relies on the layout named here.
            m_objViewer.LibraryList = clsPublic.PBLPath;
            m_objViewer.DataWindowObject = "d_op_usecontrolbydept";
            m_objViewer.cmbType.SelectedIndex = 0;
            
        }
        #endregion
    }
}
