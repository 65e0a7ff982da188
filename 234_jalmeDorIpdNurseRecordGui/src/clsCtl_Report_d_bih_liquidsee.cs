/*
 * Drives the infusion patrol-card report screen: it queries a ward's infusion orders, filters them
 * by order-type radio buttons and chosen patients, and binds them to the dw_1 data window for
 * preview or printing. Set_GUI_Apperance must run first, because every other method reaches the
 * form through m_objViewer. m_intData then sets the data window's library and template. SelectType
 * or picking a ward calls m_lngGetBihTreatBill, which fills m_dtRecord and m_dvFilter and hands
 * them to DwRetrieve. BedList narrows the shown cards and records the chosen IDs in
 * m_strBedFilter. Printing and preview pass m_dvFilter and m_strBedFilter back to the data layer
 * to stamp the print date.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    class clsCtl_Report_d_bih_liquidsee : clsController_Base
    {
        /// <summary>
        /// Data-access object that runs the area lookup, the infusion query and the print-date
        /// update; the constructor creates it.
        /// </summary>
        clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// 输液信息表
        /// </summary>
        DataTable m_dtRecord;

        /// <summary>
        /// 输液信息表的视图
        /// </summary>
        DataView m_dvFilter;
        /// <summary>
        /// The quoted registration IDs chosen in BedList; "" when no patient choice filters the cards.
        /// </summary>
        string m_strBedFilter = "";
        /// <summary>
        /// Query mode chosen in SelectType (0 to 3) and passed unchanged to the infusion query.
        /// </summary>
        int m_intSerchType = 0;
        /// <summary>
        /// -1 makes PrintTheDwData ask the user for a printer; any other value is looked up through
        /// clsBIHPublic.s_strGetPrinterName.
        /// </summary>
        internal int m_intPrinterType = -1;

        public clsCtl_Report_d_bih_liquidsee()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }
        /// <summary>
        /// 打开画面
        /// </summary>
        frmReport_d_bih_liquidsee m_objViewer;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmReport_d_bih_liquidsee)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Two columns hold the ward code and name; the header is hidden so the popup list shows
        /// only rows.
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// Appends matches to the list only when the lookup returns a positive result and a
        /// non-empty array. With a login present, wards outside its usable-area IDs are dropped
        /// first. Each row shows the code, then the name, and keeps the area ID in Tag for
        /// m_txtAreaSelectItem.
        /// </summary>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objFindArr;
            if (this.m_objManage.m_lngFindArea(strFindCode, out objFindArr) > 0 && objFindArr != null && objFindArr.Length > 0)
            {
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList ilUsableAreaID = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    objFindArr = (clsBIHArea[])GetUsableAreaObject(objFindArr, ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < objFindArr.Length; i++)
                {
                    ListViewItem item = lvwList.Items.Add(objFindArr[i].code);
                    item.SubItems.Add(objFindArr[i].m_strAreaName);
                    item.Tag = objFindArr[i].m_strAreaID;
                }
            }
        }
        /// <summary>
        /// Puts the ward name (sub-item 1) in the text box and the area ID in its Tag, which
        /// m_lngGetBihTreatBill reads, then reloads the cards at once.
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                this.m_objViewer.m_cbbSerchType.Focus();
                this.m_lngGetBihTreatBill();
            }
        }
        /// <summary>
        /// Keeps each non-null ward whose trimmed area ID is in the usable list, skipping repeats.
        /// For example, wards with IDs "01 " and "02" and usable IDs {"01"} give a list holding
        /// only the first ward. A null or empty array gives an empty list.
        /// </summary>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arrUsableArea = new ArrayList();
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arrUsableArea;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !arrUsableArea.Contains(p_objArea[i]))
                {
                    arrUsableArea.Add(p_objArea[i]);
                }
            }
            return arrUsableArea;
        }
        /// <summary>
        /// Same rule as GetUsableAreaObject, applied to registrations by their trimmed
        /// m_strAREAID_CHR.
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arrUsableRegister = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arrUsableRegister;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !arrUsableRegister.Contains(p_objItemArr[i]))
                {
                    arrUsableRegister.Add(p_objItemArr[i]);
                }
            }
            return arrUsableRegister;
        }
        #region 取数据

        /// <summary>
        /// 取病人输液信息
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            // The area ID comes from the text box Tag. With no ward chosen, the method returns
            // before any query and leaves the grid as it is.
            string strAread = "";
            string strBedId = "";
            strAread = (string)m_objViewer.m_txtArea.Tag;
            if (String.IsNullOrEmpty(strAread))
            {
                return;
            }
            // Convert.ToDateTime throws if the picker text cannot be parsed, so the start date
            // must match its mask.
            DateTime time = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            strBedId = m_objViewer.m_txtBedId.Text.ToString().Trim();
            int m_intPrintType = 0;
            // With the history box checked, 0 fetches rows already printed; otherwise 1 fetches
            // rows not yet printed.
            if (m_objViewer.m_cboHis.Checked)
            {
                m_intPrintType = 0; // 取打印过的数据
            }
            else
            {
                m_intPrintType = 1; //取没打印过的数据
            }

            // The stopped, prepared and out check boxes and the form's order ID are passed
            // straight through as further query conditions.
            this.m_objManage.m_lngGetBihdriopping_Med(strAread, strBedId,time.ToString(),m_intSerchType, m_intPrintType, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked,m_objViewer.m_ckbRepare.Checked,m_objViewer.m_ckbOut.Checked, out m_dtRecord);
            // Clearing the grid first means an empty result shows no cards instead of the previous
            // ward's rows.
            m_objViewer.dw_1.Reset();
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                //绑定数据windows
                m_dvFilter = new DataView(m_dtRecord);
                DwRetrieve();
            }
            else
            {
                // A null view marks "no data"; DwRetrieve then returns early, and BedList opens
                // its patient list with this null view.
                m_dvFilter = null;
            }
        }
        #endregion
        #region 绑定数据
        internal void DwRetrieve()
        {
            // Nothing to bind until m_lngGetBihTreatBill has produced a view.
            if (m_dvFilter == null)
            {
                return;
            }
            // The radio filter is applied before ToTable, so the copy holds only rows of the
            // chosen order type.
            RadioCheckedChanged();
            // ToTable makes a new table, so the name rewriting below leaves m_dtRecord untouched
            // and a later filter change starts from the original names.
            DataTable dt = m_dvFilter.ToTable();
            if (dt.Rows == null)
            {
                return;
            }
            
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                // Each patient name is rebuilt with clsCommon.GetBreakString before binding.
                dt.Rows[i]["NAME_VCHR"] = clsCommon.GetBreakString(dt.Rows[i]["NAME_VCHR"].ToString(), 9, 161, 1);
            }
            // Redraw stays off while rows load, sort and group, then is turned back on once.
            m_objViewer.dw_1.SetRedrawOff();
            m_objViewer.dw_1.RetrieveExt(dt);
            // Under D05, the card title becomes the ward name followed by "输液巡视卡", and the
            // print-time label shows the chosen print date.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.D05)
            {
                m_objViewer.dw_1.Modify("t_1.text = '" + this.m_objViewer.m_txtArea.Text.ToString() + "输液巡视卡'");
                m_objViewer.dw_1.Modify("t_printtime.text = '" + this.m_objViewer.dtPrintTime.Value.ToShortDateString() + "'");
            }
            
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        #endregion 

        #region 获取执行类型
        /// <summary>
        /// Maps the radio buttons to an execute type (0 all, 1 long-term, 2 temporary, 3
        /// take-medicine) and a re-entry flag, where -1 means no condition. Take-medicine is
        /// checked last and overrides the type but keeps the flag set earlier.
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (m_objViewer.m_rdoALL.Checked == true)
            {
                //全部
                m_intExecuteType = 0;
            }
            else if (m_objViewer.m_rdoLong.Checked == true)
            {
                //长期
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoLongRe.Checked == true)
            {
                //长期
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (m_objViewer.m_rdoShort.Checked == true)
            {
                //临时
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoShortRe.Checked == true)
            {
                //临时
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            if (m_objViewer.m_rdoTakeMed.Checked == true)
            {
                //取药
                m_intExecuteType = 3;
            }
        }
        #endregion 
        #region 预览
        /// <summary>
        /// Opens the print-preview dialog on dw_1. Under D05, once the dialog closes and rows
        /// exist, the print date is written for the shown rows and chosen patients. Any exception
        /// is shown in a message box.
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                frmPrintDialog frmprintdig = new frmPrintDialog(m_objViewer.dw_1);
                frmprintdig.ShowDialog();
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.D05)
                {
                    if (m_dvFilter != null && m_dvFilter.Count > 0)
                    {
                        this.m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter, m_strBedFilter);
                    }
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
        #endregion 
        #region 初始化
        /// <summary>
        /// The library list and template name must be set before DwRetrieve binds rows. The extra
        /// CP radio buttons are shown only under D05.
        /// </summary>
        internal void m_intData()
        {
            //引用datawindow
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            //引用datawindow的模板名字
            m_objViewer.dw_1.DataWindowObject = "d_bih_liquidsee";
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.D05)
            {
                m_objViewer.rdoCp1.Visible = true;
                m_objViewer.rdoCp2.Visible = true;
            }
            // The ward defaults to the login's inpatient area, so m_lngGetBihTreatBill has an area
            // ID without a lookup.
            m_objViewer.m_txtArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = this.m_objViewer.LoginInfo.m_strInpatientAreaID;
            m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            // The end-date picker is set to today at 23时59分.
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
          
            m_objViewer.m_txtArea.Focus();
        }
        #endregion 
        internal void PrintTheDwData()
        {
            try
            {
                // The print-time label uses yyyy-MM-dd here, while DwRetrieve writes the short
                // date form.
                this.m_objViewer.dw_1.Modify("t_printtime.text = '" + this.m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
                if (m_intPrinterType == -1)
                {
                    // With no fixed printer type, the print date is updated only if the user
                    // confirms the printer dialog; cancelling prints nothing and updates nothing.
                    PrintDialog print = new PrintDialog();
                    if (print.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = print.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        this.m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter, m_strBedFilter);
                    }
                }
                else
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    this.m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter, m_strBedFilter);
                }
            }
            catch (Exception e)
            {
                clsMessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Each index sets the query mode, the help text and the start-date mask. Mode 2 keeps
        /// minutes and starts at 00时00分 today. Modes 1 and 3 hide the picker because they ignore
        /// the date. The default case resets to mode 0 but leaves the picker's visibility as it
        /// was. The query button's handler then runs the search.
        /// </summary>
        internal void SelectType()
        {
            //查询条件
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
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = false;
                        break;
                    case 2:
                        m_intSerchType = 2;
                        m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                        m_objViewer.m_dtpBeginDat.Visible = true;
                        break;
                    case 3:
                        m_intSerchType = 3;
                        m_objViewer.m_lbDesc.Text = "今天医生新开的医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = false;
                        break;
                    default:
                        m_intSerchType = 0;
                        m_objViewer.m_lbDesc.Text = "查询当天数据";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        break;
                }
                m_objViewer.m_cmdQuery_Click(null, null);
        }
        #region dwfilter
        /// <summary>
        /// Sets the RowFilter on m_dvFilter from whichever radio button is checked. If none of them
        /// is checked, the previous filter stays. The CP buttons are tested last, so an earlier
        /// checked button takes precedence.
        /// </summary>
        void RadioCheckedChanged()
        {
            if (m_objViewer.m_rdoALL.Checked == true)
            {
                m_dvFilter.RowFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked == true)
            {
                //长期
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoLongRe.Checked == true)
            {
                //长期
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked == true)
            {
                //临时
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked == true)
            {
                //临时
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked == true)
            {
                //取药
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            }
            else if (m_objViewer.rdoCp1.Checked == true)
            {
                //临时、长期(医生新开的)
                m_dvFilter.RowFilter = "(EXECUTETYPE_INT = 2 or EXECUTETYPE_INT = 1) and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.rdoCp2.Checked == true)
            {
                //临时、长期(护士补录的)
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
        }

        #endregion 
        #region 床位列表
        /// <summary>
        /// Opens a patient picker over the current view. Confirming with patients chosen filters
        /// the grid to their registration IDs and keeps the same quoted list for the print-date
        /// update. Cancelling clears both.
        /// </summary>
        internal void BedList()
        {
            ArrayList arrRegId = new ArrayList();
            frmPatientList frmPatList = new frmPatientList(m_dvFilter);
            if (frmPatList.ShowDialog() == DialogResult.OK)
            {
                arrRegId = frmPatList.m_arrRegId;
                string regid = "";
                for (int i = 0; i < arrRegId.Count; i++)
                {
                    // For example, IDs A1 and B2 build "'A1','B2',"; TrimEnd then removes the
                    // trailing comma before the list goes into the IN filter.
                    regid = regid + "'" + arrRegId[i] + "',";
                }
                regid = regid.TrimEnd(",".ToCharArray());
                // Confirming with no patient chosen returns here and leaves the earlier filter and
                // m_strBedFilter in place.
                if (regid == "")
                {
                    return;
                }
                m_strBedFilter = regid;
                m_objViewer.dw_1.SetRedrawOff();
                m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + regid + ")");
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
            else
            {
                // On cancel, the filter resets to all rows and the stored ID list is emptied, so
                // printing then stamps without a patient restriction.
                m_strBedFilter = "";
                m_objViewer.dw_1.SetRedrawOff();
                m_objViewer.dw_1.SetFilter("1=1");
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }
        #endregion
    }
}
