/*
 * Lists inpatients who used one controlled drug item. m_mthInitForm sets the report library and
 * layout and loads the domain's medicine items into the tlvFindItem selector. m_mthGetQueryDate
 * takes the selected item and whole-day date bounds, fetches matching rows and copies department,
 * inpatient id, name and leave date into the DataWindow.
 */
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using System.Data;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsCtl_UseControlDrugByInpatient_OP : clsController_Base
    {
        #region 定义变量
        private clsDcl_UseControlDrug_OP m_objDomain = null;
        private frmUseControlDrugByInpatientRep_OP m_objViewer = null;
        #endregion

        #region 构造方法
        public clsCtl_UseControlDrugByInpatient_OP()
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
            m_objViewer = (frmUseControlDrugByInpatientRep_OP)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion

        #region 查询方法
        public void m_mthGetQueryDate()
        {
            // Without a selected item the method stops after a message, leaving the report as it
            // was.
            if (string.IsNullOrEmpty(m_objViewer.tlvFindItem.SelectedValue))
            {
                MessageBox.Show("请选择查询药品项目。", "系统提示");
                return;
            }
            string startDate = m_objViewer.dtpBeginDate.Value.ToString("yyyy-MM-dd 00:00:00");
            string endDate = m_objViewer.dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59");
            string itemID = m_objViewer.tlvFindItem.SelectedValue;
            DataTable dt = null;
            // The result code is not checked; only a null or empty table decides whether rows are
            // added.
            long result = this.m_objDomain.m_lngUseControlDrugByInpatient(startDate, endDate, itemID, out dt);
            Sybase.DataWindow.DataWindowControl dw = m_objViewer.DataWindowControl;
            string Time = string.Format("{0}-{1}", startDate, endDate);
            // The header shows both bounds joined by '-', including their time parts.
            dw.Modify("t_date.text ='" + Time + "'");
            dw.SetRedrawOff();
            // Reset runs with redraw off, so old rows vanish even when the new result is empty,
            // and the report repaints once at the end.
            dw.Reset();
            if (dt != null && dt.Rows.Count > 0)
            {
                int n = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    n = dw.InsertRow();
                    dw.SetItemString(n, "deptname", dr["deptname_vchr"].ToString());
                    dw.SetItemString(n, "inpatientid", dr["inpatientid_chr"].ToString());
                    dw.SetItemString(n, "patientname", dr["lastname_vchr"].ToString());
                    // The leave date is copied as whatever the value's ToString gives, not in a
                    // fixed date format.
                    dw.SetItemString(n, "leavedate", dr["outhjalriria_dat"].ToString());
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
            m_objViewer.LibraryList = clsPublic.PBLPath;
            m_objViewer.DataWindowObject = "d_op_usecontroldrugbyinpatient";

            #region 加载查询下拉列表框
            DataTable dt1 = null;
            // m_blnIsAllMedic is passed to the domain to pick the item list. If no table comes
            // back, the selector gets no columns or data, and every query then stops at the
            // selection check.
            long result = this.m_objDomain.m_lngGetMedicineItem(m_objViewer.m_blnIsAllMedic, out dt1);
            if (dt1 != null)
            {
                // Specify the display and value members.
                this.m_objViewer.tlvFindItem.ValueMember = "itemid";
                this.m_objViewer.tlvFindItem.DisplayMember = "itemname";
                // Add some columns.
                ctlTextBoxItemSelected.TextBoxFilterColumn objCol = null;
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemid", "ID", 0);
                m_objViewer.tlvFindItem.Columns.Add(objCol);
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemcode", "编码", 80);
                m_objViewer.tlvFindItem.Columns.Add(objCol);
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemname", "诊疗项目", 120);
                m_objViewer.tlvFindItem.Columns.Add(objCol);
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode", "拼音码", 0);
                m_objViewer.tlvFindItem.Columns.Add(objCol);

                //药品标记
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("medicnetype", "药房类型", 0);
                m_objViewer.tlvFindItem.Columns.Add(objCol);
                // Set DataSource.
                m_objViewer.tlvFindItem.DataSource = dt1;
            }
            #endregion

           

        }
        #endregion
    }
}
