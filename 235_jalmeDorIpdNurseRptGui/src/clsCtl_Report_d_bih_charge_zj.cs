/*
 * Controller behind the charge report form. It fills a ward picker from a server lookup, keeping
 * only the wards the login may use. When a ward is chosen or a query runs, it reads the time
 * range, bed text and radio-button choices from the form, asks the data component for charge rows,
 * and loads them into the report control dw_1. The rows are kept in m_dtRecord and wrapped in
 * m_dvFilter, which display and patient-list filtering read, so a query has to run before them.
 * Set_GUI_Apperance must be called before anything else, since every method reaches the form
 * through m_objViewer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// One instance serves one frmReport_d_bih_charge_zj form, which is bound in Set_GUI_Apperance.
    /// </summary>
    internal class clsCtl_Report_d_bih_charge_zj : clsController_Base
    {
        private clsDcl_Report_d_bih m_objManage; //数据通信构件引用
        /// <summary>
        /// Filled through the out parameter of m_lngGetBihCharge_zj and replaced, not merged, on
        /// every query.
        /// </summary>
        private DataTable m_dtRecord = null; //存放从后台获得的所有记录
        /// <summary>
        /// Null after a query that returned no rows; DwRetrieve returns early on null, and BedList
        /// hands it to the patient list.
        /// </summary>
        private DataView m_dvFilter;     //存放从后台获得的所有记录


        /// <summary>
        /// Null until Set_GUI_Apperance runs, so any earlier call that reaches the form throws
        /// NullReferenceException.
        /// </summary>
        private frmReport_d_bih_charge_zj m_objViewer;
        /// <summary>
        /// 构造函数，初始化
        /// </summary>
        public clsCtl_Report_d_bih_charge_zj()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //给视图对象（界面）赋值
            //GUI界面初始化
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            //设置视图对象的通讯接口（代理模式）
            m_objViewer = (frmReport_d_bih_charge_zj)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 初始化病区窗体
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns, ward code then ward name; the ward ID is kept in each item's Tag rather
            // than in a column.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }
        /// <summary>
        /// 查找病区
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] p_objItemArr;
            long lngRes = m_objManage.m_lngFindArea(strFindCode, out p_objItemArr);
            // A non-positive result code, a null array or an empty array leaves the list
            // untouched.
            if (lngRes > 0 && p_objItemArr != null && p_objItemArr.Length > 0)
            {
                // Without login info the whole server result is listed unfiltered.
                if (m_objViewer.LoginInfo != null)
                {
                    IList p_ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    // The filtered ArrayList is turned back into a typed array; wards whose ID is
                    // not in the login's usable list are dropped.
                    p_objItemArr = (clsBIHArea[])GetUsableAreaObject(p_objItemArr, p_ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < p_objItemArr.Length; i++)
                {
                    ListViewItem item = lvwList.Items.Add(p_objItemArr[i].code);
                    item.SubItems.Add(p_objItemArr[i].m_strAreaName);
                    // m_txtAreaSelectItem copies this Tag into the ward text box, and the query
                    // later reads it from there.
                    item.Tag = p_objItemArr[i].m_strAreaID;//病区代码
                }
            }
        }
        /// <summary>
        /// 病区项被选中
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // SubItems[1] is the ward-name column added in m_txtAreaFindItem.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                // Picking a ward reruns the query at once with the new ward ID.
                m_lngGetBihTreatBill();
            }
        }
        /// <summary>
        /// 获取从服务器中获得的可用病区对象
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList lstObject = new ArrayList();
            if (p_objArea == null || p_objArea.Length <= 0)
            {
                return lstObject;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                // IDs are trimmed before the lookup, so an ID stored with trailing spaces still
                // matches. An element equal to one already added is skipped, so duplicates appear
                // once. For a non-empty array, p_ilUsableAreaID must not be null.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !lstObject.Contains(p_objArea[i]))
                {
                    lstObject.Add(p_objArea[i]);
                }
            }
            return lstObject;
        }
        /// <summary>
        /// 获取可以访问的病人对象
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList lstObject = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length <= 0)
            {
                return lstObject;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // Same rule as GetUsableAreaObject, but keyed on the registration's area ID.
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !lstObject.Contains(p_objItemArr[i]))
                {
                    lstObject.Add(p_objItemArr[i]);
                }
            }
            return lstObject;
        }
        /// <summary>
        /// 获取病人費用信息
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string strAreaid = "";
            string strBedID = "";
            int m_intExecuteType;
            int ISRECRUIT_INT;
            // The ward ID comes from the text box Tag, which is set at start-up or on ward
            // selection.
            strAreaid = (string)m_objViewer.m_txtArea.Tag;
            // Convert.ToDateTime parses the picker's text; text it cannot parse throws
            // FormatException, which nothing here catches.
            DateTime dStartTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            DateTime dEndTime = Convert.ToDateTime(m_objViewer.m_dtpEndDate.Text + "59");
            strBedID = m_objViewer.m_txtBedId.Text.ToString().Trim();

            // The order type and recruit flag come from the radio buttons; see getTheExecuteType
            // for the mapping.
            getTheExecuteType(out  m_intExecuteType, out  ISRECRUIT_INT);
            int comfirmStatue = this.ComfirmChangeStatue();
            m_objManage.m_lngGetBihCharge_zj(strAreaid, strBedID, dStartTime, dEndTime, m_intExecuteType, ISRECRUIT_INT, comfirmStatue, out m_dtRecord);
            // The control is cleared before the result is checked, so an empty query leaves an
            // empty report.
            m_objViewer.dw_1.Reset();
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                this.DwRetrieve();
            }
            else
            {
                // Null marks "no data" for DwRetrieve.
                m_dvFilter = null;
            }
        }
        /// <summary>
        /// Loads a table copy of the view's rows into dw_1, then sorts and rebuilds groups with
        /// redraw off, so the control repaints once at the end.
        /// </summary>
        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
                return;
            m_objViewer.dw_1.SetRedrawOff();
            m_objViewer.dw_1.Retrieve(m_dvFilter.ToTable());
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }
        /// <summary>
        /// Maps the four confirmation buttons to 0, 1, 2 and 3 in that order, or to -1 if none is
        /// checked.
        /// </summary>
        internal int ComfirmChangeStatue()
        {
            int comfirmStatue = -1;
            if (m_objViewer.m_rdoComfirm1.Checked)
            {
                comfirmStatue = 0;
            }
            else if (m_objViewer.m_rdoComfirm2.Checked)
            {
                comfirmStatue = 1;
            }
            else if (m_objViewer.m_rdoComfirm3.Checked)
            {
                comfirmStatue = 2;
            }
            else if (m_objViewer.m_rdoComfirmAll.Checked)
            {
                comfirmStatue = 3;
            }
            return comfirmStatue;
        }
        /// <summary>
        /// Defaults are type 0 and flag -1. For example, m_rdoShortRe gives (2, 1). The
        /// take-medicine button is tested after the chain, so when it is checked it sets the type
        /// to 3 and leaves the flag as the chain set it.
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (m_objViewer.m_rdoALL.Checked)
            {
                m_intExecuteType = 0;
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }
        internal void ViewTheDataWindow()
        {
            try
            {
                // Preview dialog over dw_1's current contents.
                frmPrintDialog dialog = new frmPrintDialog(m_objViewer.dw_1);
                dialog.ShowDialog();
            }
            catch (Exception objE)
            {
                // Errors are shown in a message box and not passed on to the caller.
                clsMessageBox.Show(objE.Message);
            }
        }
        /// <summary>
        /// Start-up setup: binds dw_1 to its report object in the nurse library, defaults the ward
        /// to the login's inpatient ward and the range to today 00:00 to 23:59, then runs the query
        /// once. LoginInfo must be non-null here.
        /// </summary>
        internal void m_intData()
        {
            m_objViewer.dw_1.LibraryList = clsBIHPublic.PBLNursePath;
            m_objViewer.dw_1.DataWindowObject = "d_bih_charge_zj";
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
            m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
             m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
             // The form's query handler is invoked directly, with null sender and arguments.
             m_objViewer.m_cmdQuery_Click(null, null);
            m_objViewer.m_txtArea.Focus();
           
        }
        internal void PrintTheDwData()
        {
            try
            {
                // The printer is chosen on every print; cancelling the dialog prints nothing.
                PrintDialog printDlg = new PrintDialog();
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = printDlg.PrinterSettings.PrinterName;
                    m_objViewer.dw_1.Print(false, false);
                }
                
            }
            catch (Exception objE)
            {
                clsMessageBox.Show(objE.Message);
            }
        }
        /// <summary>
        /// Opens the patient list over m_dvFilter. On OK, it filters dw_1 to the chosen
        /// registration IDs; for example, A and B give in ('A','B'). On cancel, it resets the
        /// filter to 1=1 so every row shows again.
        /// </summary>
        internal void BedList()
        {
            ArrayList list = new ArrayList();
            frmPatientList frmPatientList = new frmPatientList(m_dvFilter);
            if (frmPatientList.ShowDialog() == DialogResult.OK)
            {
                list = frmPatientList.m_arrRegId;
                string Strfilter = "";
                for (int i = 0; i < list.Count; i++)
                {
                    Strfilter = Strfilter + "'" + list[i] + "',";
                }
                // The trailing comma is removed. If nothing was chosen, the string is empty and
                // the method returns with the current filter unchanged.
                Strfilter = Strfilter.TrimEnd(",".ToCharArray());
                if (Strfilter == "")
                {
                    return;
                }
                m_objViewer.dw_1.SetRedrawOff();
                m_objViewer.dw_1.SetFilter("t_opr_bih_patientcharge_registerid_chr in (" + Strfilter + ")");
                m_objViewer.dw_1.Filter();
                // Sort and group recalculation follow the filter, so groups are rebuilt over the
                // rows that remain.
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
            else
            {
                m_objViewer.dw_1.SetRedrawOff();
                m_objViewer.dw_1.SetFilter("1=1");
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }
    }

}
