/*
 * Drives a nurse-side report form that lists inpatient charges for one ward, bed and time range,
 * and shows them in the form's dw_1 data window. Set_GUI_Apperance stores the form, and every
 * other method reads controls or dw_1 through it, so it must run first. m_intData then binds the
 * data window, fills in a default ward and today's time bounds, and triggers the first query. The
 * ward lookup fills a pick list limited to the login's usable wards; picking one stores the ward
 * ID in m_txtArea.Tag and runs the query again. m_lngGetBihTreatBill turns the form's radio
 * buttons into numeric codes and fetches rows into m_dtRecord and m_dvFilter, DwRetrieve loads
 * those rows into dw_1, and BedList narrows the shown rows by registration ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using System.Data;
using System.Collections;
using jalmeDor.Ipd.Base.Gui;



namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    class clsCtl_Report_d_bih_charge_sf: jalmeDor.Base.Gui.clsController_Base
    {

        /// <summary>
        /// Data access object created in the constructor; it supplies the ward lookup and the
        /// charge query.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Result of the last charge query, replaced on every m_lngGetBihTreatBill call.
        /// </summary>
        private DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord that feeds dw_1 and the patient picker; it is null after a query
        /// that returned no rows, which makes DwRetrieve do nothing.
        /// </summary>
        private DataView  m_dvFilter;
        private frmReport_d_bih_charge_sf m_objViewer;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_Report_d_bih_charge_sf()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }
        #region 基本GUI操作

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if the form is of any other type, and every later method
            // dereferences m_objViewer, so this must run before them.
            m_objViewer = (frmReport_d_bih_charge_sf)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化病区选择listview
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);

            // The header row is hidden and the width is fixed at 170 so the two columns (60 + 90)
            // fit.
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }
		
        /// <summary>
        /// 查找病区名称，显示到病区选择picklistview
        /// </summary>
        /// <param name="strFindCode">病区助记码</param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            //自动补全处理
            clsBIHArea[] p_objArea;
            // Items are added only when the result code is positive and the array is non-empty,
            // and they are appended to whatever lvwList already holds.
            Int64 lngRes = m_objManage.m_lngFindArea(strFindCode, out p_objArea);
            if (lngRes > 0)
            {
                if ((p_objArea != null) && (p_objArea.Length > 0))
                {
                    //只保留登录用户可用的病区
                    if (m_objViewer.LoginInfo != null)
                    {
                        IList lst = m_objViewer.LoginInfo.m_ilUsableAreaID;
                        ArrayList lstUsable = this.GetUsableAreaObject(p_objArea, lst);
                        p_objArea = (clsBIHArea[])lstUsable.ToArray(typeof(clsBIHArea));
                    }
                    
                    for (int i = 0; i < p_objArea.Length; i++)//增加搜索到的结果
                    {
                        // Column 0 shows the code, column 1 the name, and Tag holds the ward ID;
                        // m_txtAreaSelectItem reads SubItems[1] and Tag in this layout.
                        ListViewItem lviItem = lvwList.Items.Add(p_objArea[i].code);
                        lviItem.SubItems.Add(p_objArea[i].m_strAreaName);
                        lviItem.Tag = p_objArea[i].m_strAreaID;
                    }
                }
            }
        }
		
        /// <summary>
        /// 选择病区后，要做的操作
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // The box shows the ward name, while Tag holds the ward ID that
                // m_lngGetBihTreatBill reads as its area filter; the query then reruns at once.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
               
                this.m_lngGetBihTreatBill();
            }
        }
		
        /// <summary>
        /// 得到病区可用的记录集合
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public  ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList lst = new ArrayList();

            // A null or empty array yields an empty list, never null.
            if (p_objArea == null || p_objArea.Length <= 0)
            {
                return lst;
            }

            //如果是可用的病区，则放入lst集合中
            for (int i = 0; i < p_objArea.Length; i++)
            { 
                // IDs are trimmed before the lookup so that padded IDs still match the usable
                // list, and null entries are skipped.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()))
                {
                    // An entry already in the list is not added again, so a duplicate in the input
                    // appears once.
                    if (!lst.Contains(p_objArea[i]))
                    {
                        lst.Add(p_objArea[i]);
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// 得到可为用的登记记录对象
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList lst = new ArrayList();

            if (p_objItemArr == null || p_objItemArr.Length <= 0)
            {
                return lst;
            }
            //如果是可用的病区，则放入lst集合中
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // Same rule as GetUsableAreaObject, keyed on the register record's
                // m_strAREAID_CHR.
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()))
                {
                    if (!lst.Contains(p_objItemArr[i]))
                    {
                        lst.Add(p_objItemArr[i]);
                    }
                }
            }
            return lst;
        }

        #endregion

        #region 收费审核处理

        internal void m_lngGetBihTreatBill()
        {
            string p_strAREAID_CHR = "";
            string p_strBedID = "";
            DateTime p_dtmBeginDate;
            DateTime p_dtmEndDate;
            int p_ExecuteType = 0;
            int ISRECRUIT_INT = 0;

            // The ward ID comes from the Tag set by m_intData or m_txtAreaSelectItem, not from the
            // visible text.
            p_strAREAID_CHR = (string)m_objViewer.m_txtArea.Tag;
            p_dtmBeginDate = System.Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            // m_intData fills the end box as the day followed by 23时59分, so the string parsed here
            // ends in 23时59分59.
            p_dtmEndDate = System.Convert.ToDateTime(m_objViewer.m_dtpEndDate.Text + "59"); //与His统一格式;


            p_strBedID = m_objViewer.m_txtBedId.Text.ToString().Trim();

            // Both codes and the confirmation code go straight to the service; their values are
            // set in getTheExecuteType and ComfirmChangeStatue.
            getTheExecuteType(out p_ExecuteType, out ISRECRUIT_INT);
            int ComfirmChecked = this.ComfirmChangeStatue();

            m_objManage.m_lngGetBihCharge_sf(p_strAREAID_CHR, p_strBedID, p_dtmBeginDate, p_dtmEndDate, p_ExecuteType, ISRECRUIT_INT, ComfirmChecked, out  m_dtRecord);

            // The window is cleared before the result is checked, so an empty result leaves dw_1
            // blank.
            m_objViewer.dw_1.Reset();
           
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                this.DwRetrieve();
            }
            else 
            {
                // A null view makes DwRetrieve return early, and BedList then builds the patient
                // list from null.
                m_dvFilter = null; 
            }
        }

        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            // Redraw stays off while rows load, sort and regroup, and one refresh repaints at the
            // end; ToTable copies the view's current rows into a new table.
            m_objViewer.dw_1.SetRedrawOff();

            jalmeDor.Pub.Utility.clsDataTableExtensions.RetrieveExt(m_objViewer.dw_1, m_dvFilter.ToTable());
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();

            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        /// <summary>
        /// Execute type is 0 for all, 1 for long, 2 for short and 3 for take-med; ISRECRUIT_INT
        /// stays -1 unless a long or short radio is checked, and is then 0 for the plain radio and
        /// 1 for its Re variant.
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT) 
        {
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (m_objViewer.m_rdoALL.Checked == true)
            {
                m_intExecuteType = 0;
            }
            else if (m_objViewer.m_rdoLong.Checked == true)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoLongRe.Checked == true)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (m_objViewer.m_rdoShort.Checked == true)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoShortRe.Checked == true)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            // This is checked after the chain, so m_rdoTakeMed overrides the execute type to 3 but
            // keeps whatever ISRECRUIT_INT the chain set, for example -1 when no long or short
            // radio is checked.
            if (m_objViewer.m_rdoTakeMed.Checked == true)
            {
                m_intExecuteType = 3;
            }
        }

        internal void ViewTheDataWindow()
        {
            try
            {
                // The preview works on dw_1 directly, and any exception is shown in a message box
                // instead of propagating.
                jalmeDor.Pub.PrintPreview.frmPrintDialog p_Prerview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(this.m_objViewer.dw_1);
                p_Prerview.ShowDialog();
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(e.Message);
            }
        }

        internal void PrintTheDwData()
        {
            try
            { 
                PrintDialog p_PrintDialg = new PrintDialog();
                if (p_PrintDialg.ShowDialog() == DialogResult.OK)
                {
                    // Only the printer name is copied from the dialog; other settings chosen there
                    // are not applied to dw_1.
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = p_PrintDialg.PrinterSettings.PrinterName;
                    this.m_objViewer.dw_1.Print(false, false);
                }
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(e.Message);
            }
        }

        internal void m_intData()  
        {
            // The library and object must be set before the first query, since DwRetrieve loads
            // rows into whatever object dw_1 holds.
            m_objViewer.dw_1.LibraryList = jalmeDor.Ipd.Base.Gui.clsBIHPublic.PBLNursePath;
            m_objViewer.dw_1.DataWindowObject = "d_bih_charge_sf";

            // The default ward is the login's inpatient ward, with its ID in Tag as
            // m_lngGetBihTreatBill expects.
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
       
            // Today from 00时00分 to 23时59分, in the text form that the query parses back with
            // Convert.ToDateTime.
            m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
            m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

            // Runs the form's query handler once with a null sender and null arguments, then
            // focuses the ward box.
            m_objViewer.m_cmdQuery_Click(null, null);
            m_objViewer.m_txtArea.Focus();
        }

        internal int ComfirmChangeStatue()
        {
            // Stays -1 when none of the four radios is checked; the codes 0 to 3 follow the order
            // of the radios.
            int FunctionInt = -1;
            if (m_objViewer.m_rdoComfirm1.Checked) //全部
            {
                FunctionInt = 0;
            }
            else if (m_objViewer.m_rdoComfirm2.Checked) //已审核
            {
                FunctionInt = 1;
            }
            else if (m_objViewer.m_rdoComfirm3.Checked)//未审核
            {
                FunctionInt = 2;
            }
            else if (m_objViewer.m_rdoComfirmAll.Checked)//批量操作
            {
                FunctionInt = 3;
            }
            return FunctionInt;
        }

        internal void BedList()
        {
            ArrayList p_arrRegId = new ArrayList();

            // The picker is built from the current result view; OK applies its selected
            // registration IDs as a dw_1 filter, and any other result clears the filter.
            frmPatientList p_frmPatientList = new frmPatientList(this.m_dvFilter);
            if (p_frmPatientList.ShowDialog() == DialogResult.OK)
            {
                p_arrRegId = p_frmPatientList.m_arrRegId;
                string id = "";
                for (int i = 0; i < p_arrRegId.Count; i++)
                {
                    // Builds a quoted list; for example, IDs A and B give 'A','B' once the
                    // trailing comma is trimmed.
                    id += "'" + p_arrRegId[i] + "',";
                }
                id = id.TrimEnd(",".ToCharArray());
                // An OK with nothing selected returns without changing the current filter.
                if (id == "") { return ; }
                this.m_objViewer.dw_1.SetRedrawOff();
                this.m_objViewer.dw_1.SetFilter("t_opr_bih_patientcharge_registerid_chr in (" + id + ")");
                this.m_objViewer.dw_1.Filter();
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }

            else
            {
                this.m_objViewer.dw_1.SetRedrawOff();
                // 1=1 matches every row, which restores the full result before regrouping.
                this.m_objViewer.dw_1.SetFilter("1=1");
                this.m_objViewer.dw_1.Filter();
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
             }
        }
        #endregion
    }
}
