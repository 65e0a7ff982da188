/*
 * Controller behind the order report form (d_bih_operation). It fills a ward picker narrowed to
 * the login's usable wards, then queries order rows for a ward, bed text and start date under one
 * of three search modes. It records every registration ID it sees in the form's m_hasRegId table,
 * narrows the rows with the order-type radio buttons, and loads them into dw_1. Printing either
 * asks for a printer or uses one chosen through m_intPrinterType, and afterwards passes the
 * current view to the data component's print-date update. SelectType must run when the search-mode
 * combo changes, so that m_intSerchType and the date mask agree. Set_GUI_Apperance must be called
 * first.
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
    /// One instance serves one frmReport_d_bih_operation form, which is bound in Set_GUI_Apperance.
    /// </summary>
    internal class clsCtl_Report_d_bih_operation : clsController_Base
    {
        private clsDcl_Report_d_bih m_objManage; //数据通信构件引用
        /// <summary>
        /// Replaced through the out parameter of m_lngGetBihdriopping on every query.
        /// </summary>
        private DataTable m_dtRecord = null; //存放从后台获得的所有记录
        /// <summary>
        /// Null after an empty query. Otherwise it carries the radio-button RowFilter set in
        /// RadioCheckedChanged, which printing and BedList then inherit.
        /// </summary>
        private DataView m_dvFilter;     //存放从后台获得的所有记录
        /// <summary>
        /// Search mode 0, 1 or 2, set by SelectType; it starts at 0 and is sent to the server query
        /// as is.
        /// </summary>
        private int m_intSerchType;      //查询类型
        /// <summary>
        /// -1 means ask the user for a printer; any other value is passed to
        /// clsBIHPublic.s_strGetPrinterName.
        /// </summary>
        internal int m_intPrinterType = -1;
        /// <summary>
        /// Null until Set_GUI_Apperance runs; every method depends on it.
        /// </summary>
        private frmReport_d_bih_operation m_objViewer;
        /// <summary>
        /// 构造函数，初始化
        /// </summary>
        public clsCtl_Report_d_bih_operation()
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
            m_objViewer = (frmReport_d_bih_operation)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 初始化病区窗体
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Ward code and ward name columns; the ward ID travels in each item's Tag.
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
            // A non-positive result code, a null array or an empty array adds nothing to the list.
            if (lngRes > 0 && p_objItemArr != null && p_objItemArr.Length > 0)
            {
                // Without login info every ward the server returned is listed.
                if (m_objViewer.LoginInfo != null)
                {
                    IList p_ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    p_objItemArr = (clsBIHArea[])GetUsableAreaObject(p_objItemArr, p_ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < p_objItemArr.Length; i++)
                {
                    ListViewItem item = lvwList.Items.Add(p_objItemArr[i].code);
                    item.SubItems.Add(p_objItemArr[i].m_strAreaName);
                    // Copied into the ward text box Tag on selection and read back by the query.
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
                // SubItems[1] is the ward-name column.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                // Choosing a ward triggers a fresh query.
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
                // Trimmed IDs are matched against the usable list, and an element equal to one
                // already added is skipped. For a non-empty array, p_ilUsableAreaID must not be
                // null.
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
                // Same filtering as the ward version, keyed on the registration's area ID.
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !lstObject.Contains(p_objItemArr[i]))
                {
                    lstObject.Add(p_objItemArr[i]);
                }
            }
            return lstObject;
        }
        /// <summary>
        /// Runs the order query with the ward ID from the text box Tag, the bed text, the search
        /// mode, a history flag and the form's m_strORDERID_VCHR. The start time is passed as a
        /// string produced by DateTime.ToString, so it follows the current culture's format.
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string strAreaid = "";
            string strBedID = "";
            strAreaid = (string)m_objViewer.m_txtArea.Tag;
            // The begin picker is parsed even in mode 1, where SelectType hides it, so its text
            // must still be a valid date; invalid text throws FormatException.
            DateTime dStartTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            strBedID = m_objViewer.m_txtBedId.Text.ToString().Trim();
            // A checked history box sends 0 and an unchecked one sends 1.
            int Ishistroy = m_objViewer.m_cboHis.Checked ? 0 : 1;

            m_objManage.m_lngGetBihdriopping(strAreaid, strBedID, dStartTime.ToString(), m_intSerchType, Ishistroy,m_objViewer.m_strORDERID_VCHR, out m_dtRecord);
            m_objViewer.dw_1.Reset();
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                string RegId;
                // Every registration ID in the result is added to the form's m_hasRegId. The
                // Contains check keeps each ID to a single entry, and IDs from earlier queries
                // stay because nothing here clears the table.
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    RegId = m_dvFilter[i]["REGISTERID_CHR"].ToString();

                    if (!m_objViewer.m_hasRegId.Contains(RegId))
                    {
                        m_objViewer.m_hasRegId.Add(RegId, RegId);
                    }
                }
                // Rows are loaded only when the query returned data; otherwise the view becomes
                // null below.
                this.DwRetrieve();
            }
            else
            {
                m_dvFilter = null;
            }
        }
        /// <summary>
        /// Sets the radio-button RowFilter on m_dvFilter before ToTable, so dw_1 receives only the
        /// matching rows. The same filtered view is later handed to the print-date update.
        /// </summary>
        private void DwRetrieve()
        {
            if (m_dvFilter == null)
                return;
            RadioCheckedChanged();
            m_objViewer.dw_1.SetRedrawOff();
            m_objViewer.dw_1.Retrieve(m_dvFilter.ToTable());
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }
        /// <summary>
        /// Defaults are type 0 and flag -1; for example, m_rdoLongRe gives (1, 1). When the
        /// take-medicine button is checked, it sets the type to 3 after the chain and keeps the
        /// flag.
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
                // Preview over whatever dw_1 holds at the moment.
                frmPrintDialog dialog = new frmPrintDialog(m_objViewer.dw_1);
                dialog.ShowDialog();
            }
            catch (Exception objE)
            {
                // Failures surface as a message box instead of an exception.
                clsMessageBox.Show(objE.Message);
            }
        }
        /// <summary>
        /// Start-up setup: binds dw_1 to its report object, defaults the ward to the login's
        /// inpatient ward, selects search mode 0 with a date-only mask set to today, then runs the
        /// query once. LoginInfo must be non-null.
        /// </summary>
        internal void m_intData()
        {
            m_objViewer.dw_1.LibraryList = clsBIHPublic.PBLNursePath;
            m_objViewer.dw_1.DataWindowObject = "d_bih_operation";
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
            m_objViewer.m_cbbSerchType.SelectedIndex = 0;
            m_objViewer.m_lbDesc.Text = "查询当天数据";
            // The mask is set before the text so that today's date fits the date-only format.
            m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
            m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // The end date is filled in, but m_lngGetBihTreatBill reads only the begin date.
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            // Direct call to the form's query handler with null sender and arguments.
            m_objViewer.m_cmdQuery_Click(null, null);
            m_objViewer.m_txtArea.Focus();
           
        }
        /// <summary>
        /// Both branches print dw_1 without further dialogs, then pass m_dvFilter to
        /// UpdateBihOrderExecPrintDate. That update runs only if Print returns without throwing,
        /// and is skipped when the user cancels the printer dialog.
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                if (this.m_intPrinterType == -1)
                {
                    PrintDialog printDlg = new PrintDialog();
                    if (printDlg.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = printDlg.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                    }
                }
                else
                {
                    // A preset printer type skips the dialog entirely.
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                }
               
            }
            catch (Exception objE)
            {
                clsMessageBox.Show(objE.Message);
            }
        }
        /// <summary>
        /// Mode 0 shows today's date with a date-only mask. Mode 1 hides the picker and labels the
        /// query as new orders since the last print. Mode 2 shows date and time, starting at today
        /// 00:00. Any other index falls back to mode 0's settings but does not change the picker's
        /// Visible state.
        /// </summary>
        internal void SelectType()
        {
            switch (m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    m_intSerchType = 1;
                    m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    m_intSerchType = 2;
                    m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    // The mask changes before the text, so the added "00时00分" part fits the new
                    // format.
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日")+"00时00分";
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                default:
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
        }
        /// <summary>
        /// Sets a DataView RowFilter expression from the order-type radio buttons; if none in the
        /// chain is checked, the previous filter stays. The take-medicine test comes last and, when
        /// it is checked, replaces any earlier filter with EXECUTETYPE_INT = 3.
        /// </summary>
        private void  RadioCheckedChanged()
        {
            if (m_objViewer.m_rdoALL.Checked)
            {
                m_dvFilter.RowFilter="1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked)//Long
            {
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            }
        }
        /// <summary>
        /// Opens the patient list over the filtered view. On OK, it restricts dw_1 to the chosen
        /// registration IDs, each quoted and joined by commas. On cancel, it resets the control's
        /// filter to 1=1.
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
                // The trailing comma is removed; an empty selection returns here and leaves dw_1's
                // filter unchanged.
                Strfilter = Strfilter.TrimEnd(",".ToCharArray());
                if (Strfilter == "")
                {
                    return;
                }
                m_objViewer.dw_1.SetRedrawOff();
                // The filter column is the order table's registration ID, which matches this
                // report's data window.
                m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + Strfilter + ")");
                m_objViewer.dw_1.Filter();
                // Sorting and group recalculation run after filtering, so groups cover only the
                // rows that remain visible.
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
