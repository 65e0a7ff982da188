/*
 * Drives a nursing medicine-taking sheet: it fills an area pick list, queries order execution rows
 * for the chosen area and bed, filters and merges them in a DataView, and hands a copy to the
 * form's report control dw_1 for preview and printing. Set_GUI_Apperance must run first, because
 * every other method reads the form through m_objViewer. m_lngGetBihTreatBill builds m_dvFilter.
 * RadioCheckedChanged sets its RowFilter from the form's radio buttons, and DwRetrieve and BedList
 * render it. The print paths pass m_dvFilter to the data layer to record print times, and
 * SelectType sets the search type and then reruns the query through the form's query handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    internal class clsCtl_Report_d_bih_medicine : clsController_Base
    {
        /// <summary>
        /// Data-access object created once in the constructor; every query and print-time update in
        /// this class goes through it.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Raw query result, filled through an out parameter and replaced on each query.
        /// </summary>
        DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord that the rest of the class filters, renders and marks as printed;
        /// it is set to null when the last query returned no rows, which DwRetrieve and BedList
        /// treat as nothing to show.
        /// </summary>
        private DataView m_dvFilter;
        /// <summary>
        /// Search mode passed to the query; SelectType sets it from the combo index (0 to 3), and
        /// it starts at 0.
        /// </summary>
        private int m_intSerchType;
        private frmReport_d_bih_medicine m_objViewer;
        /// <summary>
        /// Set from the preview dialog's result; ViewTheDataWindow records print times only when it
        /// is true.
        /// </summary>
        private bool blnPrint;
        /// <summary>
        /// With -1, PrintTheDwData asks the user for a printer; any other value is passed to
        /// clsBIHPublic.s_strGetPrinterName.
        /// </summary>
        internal int m_intPrinterType = -1; //默认打印机,1为长嘱打印机,2为临时打印机

        public clsCtl_Report_d_bih_medicine()
        {
            this.m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is of another type, and every later
            // method depends on this field.
            m_objViewer = (frmReport_d_bih_medicine)frmMDI_Child_Base_in;
        }

        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns: the area code, then the area name, which m_txtAreaSelectItem reads as
            // SubItems[1].
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objItem;
            // The list is filled only when the lookup returns a positive result and a non-empty
            // array; otherwise it is left as it was.
            if (m_objManage.m_lngFindArea(strFindCode, out objItem) > 0 && objItem != null && objItem.Length != 0)
            {
                if (m_objViewer.LoginInfo != null)
                {

                    // When login info exists, only the areas the user may use are listed; without
                    // it, every area found is shown.
                    IList arrUsableArea = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    objItem = (clsBIHArea[])GetUsableAreaObject(objItem, arrUsableArea).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < objItem.Length; i++)
                {
                    ListViewItem strList = lvwList.Items.Add(objItem[i].code);
                    strList.SubItems.Add(objItem[i].m_strAreaName);
                    // The Tag keeps the area ID, so selecting the row can hand the ID, not the
                    // display name, to the query.
                    strList.Tag = objItem[i].m_strAreaID;
                }
            }
        }

        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // The name goes into the text box and the area ID into its Tag, which
                // m_lngGetBihTreatBill reads as the area number; the query then runs at once.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                m_objViewer.m_cmdQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Keeps, in input order, each non-null area whose trimmed ID is in the usable list and
        /// that is not already in the result by Equals; null or empty input gives an empty list.
        /// </summary>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arr = new ArrayList();
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arr;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] == null) continue;
                if (p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !arr.Contains(p_objArea[i]))
                {
                    arr.Add(p_objArea[i]);
                }
            }
            return arr;
        }

        /// <summary>
        /// Same rule as GetUsableAreaObject, applied to register records and keyed by
        /// m_strAREAID_CHR.
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arr = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arr;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] == null)//数据中有空值，加此判断 
                {
                    continue;
                }
                if (p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !arr.Contains(p_objItemArr[i]))
                {
                    arr.Add(p_objItemArr[i]);

                }
            }
            return arr;
        }

        /// <summary>
        /// 取得数据并显示
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string m_strAreaNo = "";
            string m_strBedID = "";
            #region 按需医嘱打印时间控制
            // Time window check, only for the CalleNor version with the search type text "新增医嘱".
            // Example: with server day D, a print date of D+1 gives Days = 1, which long orders
            // accept and other types reject, clearing the report.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.CalleNor) && this.m_objViewer.m_cbbSerchType.Text.Trim() == "新增医嘱")
            {
                // The database server clock is used, so the check does not depend on the
                // workstation clock.
                DateTime pubServerTime = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();//服务器最新时间
                // Only the date parts are compared, so Days is a whole-day difference and is
                // negative when the print date is earlier.
                TimeSpan spanTime = this.m_objViewer.dtPrintTime.Value.Date - pubServerTime.Date;
                //打印长期医嘱
                if (this.m_objViewer.m_rdoLong.Checked)
                {
                    //打印时间与当前时间超过上限
                    if (spanTime.Days != 0 && spanTime.Days != 1)
                    {
                        // Clearing the report keeps earlier rows from staying on screen;
                        // m_dvFilter is not changed on this path.
                        this.m_objViewer.dw_1.Reset();
                        return;
                    }
                }
                else
                {
                    //打印时间与当前时间超过上限
                    if (spanTime.Days != 0)
                    {
                        this.m_objViewer.dw_1.Reset();
                        return;
                    }
                }
            #endregion  
            }
            // The area ID comes from the text box Tag, set by m_intData or m_txtAreaSelectItem;
            // with no area the method ends without touching the report.
            m_strAreaNo = (string)this.m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(m_strAreaNo))
            {
                return;
            }
            DateTime dtBeginTime = Convert.ToDateTime(this.m_objViewer.m_dtpBeginDat.Text);
            m_strBedID = this.m_objViewer.m_txtBedId.Text.ToString().Trim();
            // The m_cboHis box checked sends 0, unchecked sends 1.
            int isNurselTime = this.m_objViewer.m_cboHis.Checked ? 0 : 1;
            m_objManage.m_lngGetBihdriopping_Med(m_strAreaNo, m_strBedID, dtBeginTime.ToString(), this.m_intSerchType, isNurselTime, this.m_objViewer.m_strORDERID_VCHR,
                this.m_objViewer.m_ckbStoped.Checked, this.m_objViewer.m_ckbRepare.Checked, this.m_objViewer.m_ckbOut.Checked, out this.m_dtRecord);
            // The report is cleared before results are shown, so an empty result leaves it blank.
            this.m_objViewer.dw_1.Reset();
            if (this.m_dtRecord != null && this.m_dtRecord.Rows.Count > 0)
            {
                this.m_dvFilter = new DataView(this.m_dtRecord);
                for (int i = 0; i < this.m_dvFilter.Count; ++i)
                {
                    string strId = this.m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    // Checked first so each registration ID is added to the form's collection only
                    // once across queries.
                    if (!this.m_objViewer.m_hasRegId.Contains(strId))
                        this.m_objViewer.m_hasRegId.Add(strId, strId);
                }

                // Only under this site setting, rows that are flagged first (ISFIRST_INT 1), not
                // back-entered (ISRECRUIT_INT 0) and long-term (EXECUTETYPE_INT 1) are removed
                // from the view.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.almerex_dralenor_hjalriria)
                {
                    //若是首次申请医嘱但是既往数据拿出来去打印时，系统会打印出首次申请的2张单子导致对帐的时候会多出2张
                    for (int i = 0; i < this.m_dvFilter.Count; ++i)
                    {
                        string strISFIRST_INT = this.m_dvFilter[i]["ISFIRST_INT"].ToString();
                        string strISRECRUIT_INT = this.m_dvFilter[i]["ISRECRUIT_INT"].ToString();
                        string strEXECUTETYPE_INT = this.m_dvFilter[i]["EXECUTETYPE_INT"].ToString();
                        if (strISFIRST_INT == "1" && strISRECRUIT_INT == "0" && strEXECUTETYPE_INT == "1")
                        {
                            // A deleted row leaves the DataView, so the next row moves into
                            // position i and i-- makes the loop check it.
                            this.m_dvFilter.Delete(i);
                            i--;
                        }
                    }
                    //补录的医嘱无法去判断到底是长期医嘱还是临时医嘱一般设置为临时医嘱补录。但是这个医嘱可能跨天执行，打印的时候，会连续打印好几天（按执行的天数打印）。
                    for (int i = 0; i < this.m_dvFilter.Count; ++i)
                    {
                        string m_ISRECRUIT_INT = this.m_dvFilter[i]["ISRECRUIT_INT"].ToString();
                        string m_ORDERID_CHR = this.m_dvFilter[i]["ORDERID_CHR"].ToString();
                        string m_EXECUTEDATE_VCHR = this.m_dvFilter[i]["EXECUTEDATE_VCHR"].ToString();
                        int intTimes = 1;
                        // When row i is back-entered, every other row with the same ORDERID_CHR is
                        // deleted and counted in intTimes. Example: three back-entered rows of one
                        // order at positions 0, 1 and 2 collapse at i = 0 into one row with
                        // intTimes = 3.
                        for (int j = 0; j < this.m_dvFilter.Count; ++j)
                        {
                            if (i != j)
                            {
                                string strOrderId_rj = this.m_dvFilter[j]["ORDERID_CHR"].ToString();
                                if (m_ORDERID_CHR == strOrderId_rj && m_ISRECRUIT_INT == "1")
                                {
                                    intTimes++;
                                    this.m_dvFilter.Delete(j);
                                    // A deletion before position i shifts row i down by one, so i
                                    // follows it; j-- rechecks the row that moved into j.
                                    if (j < i)
                                    {
                                        i--;
                                    }
                                    j--;
                                }
                                //因为是补次的医嘱需要改值为：补次1，补次2
                                if (m_EXECUTEDATE_VCHR.IndexOf("补次") > -1)
                                {
                                    this.m_dvFilter[i]["EXECUTEDATE_VCHR"] = m_EXECUTEDATE_VCHR + intTimes.ToString();
                                }
                            }
                        }
                    }
                }
                // The radio-button filter is applied before rendering, so the report shows only
                // the chosen order type.
                this.RadioCheckedChanged();
                this.DwRetrieve();
            }
            else
            {
                // Null tells DwRetrieve and BedList that there is nothing to show.
                this.m_dvFilter = null;
            }
        }

        internal void DwRetrieve()
        {
            if (this.m_dvFilter == null)
            {
                return;
            }
            this.m_objViewer.dw_1.SetRedrawOff();
            // ToTable copies only the rows that pass the current RowFilter, so the edits below
            // change the copy and m_dvFilter keeps the values later sent for the print-time
            // update.
            DataTable tempDT = this.m_dvFilter.ToTable();
            int rows = tempDT.Rows.Count;
            DataRow datarow = null;
            for (int i = 0; i < rows; i++)
            {
                datarow = tempDT.Rows[i];
                // A non-blank remark adds one trailing space to the execute-date text.
                if (datarow["REMARK_VCHR"].ToString().Trim() != "")
                {
                    datarow["EXECUTEDATE_VCHR"] = datarow["EXECUTEDATE_VCHR"].ToString() + " ";
                }
                // The column must hold an integer string: 1 becomes the label "自备药" and any other
                // number becomes blank.
                if (Convert.ToInt32(datarow["ratetype_int"].ToString()) == 1)
                {
                    datarow["ratetype_int"] = "自备药";
                }
                else
                {
                    datarow["ratetype_int"] = "";
                }
            }
            // Redraw has been off since the start of this method, so loading, layout changes,
            // sorting and grouping repaint once at SetRedrawOn.
            this.m_objViewer.dw_1.Retrieve(tempDT);
            // The older layout has these text fields. The new layout used for m_blnNewRep_Obdatix
            // is left as retrieved.
            if (!m_objViewer.m_blnNewRep_Obdatix)
            {
                // Used only with the older layout; the print date is shown as yyyy-MM-dd, and the
                // area title and the frequency and date columns depend on the site setting.
                this.m_objViewer.dw_1.Modify("t_printtime.text = '" + this.m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dralenor_hper_hjalriria)
                {
                    this.m_objViewer.dw_1.Modify("t_3.text = '" + this.m_objViewer.m_txtArea.Text.ToString() + "服药单'");
                }
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.DraraRix)
                {
                    this.m_objViewer.dw_1.Modify("t_opr_bih_order_execfreqname_chr.visible='1'");
                    this.m_objViewer.dw_1.Modify("t_opr_bih_orderexecute_executedate_vchr.visible='1'");
                }
            }
            this.m_objViewer.dw_1.Sort();
            this.m_objViewer.dw_1.CalculateGroups();
            this.m_objViewer.dw_1.SetRedrawOn();
            this.m_objViewer.dw_1.Refresh();
            // Leaves the control in print-preview display after the refresh.
            this.m_objViewer.dw_1.PrintProperties.Preview = true;
        }

        /// <summary>
        /// Maps the radio buttons to an execute type (0 all, 1 long, 2 temporary, 3 take-medicine)
        /// and a back-entry flag (-1 any, 0 regular, 1 back-entered). Take-medicine overrides the
        /// type but keeps the flag from any branch above.
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                //全部医嘱
                m_intExecuteType = 0;
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                //常规长嘱
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0; //返回非补录的值
            }
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                //补录长嘱
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1; //返回补录的值
            }
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                //常规临嘱
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;//返回非补录的值
            }
            else if (this.m_objViewer.m_rdoShortRe.Checked)
            {
                //补录临嘱
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;//返回补录的值
            }

            if (this.m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }

        internal void ViewTheDataWindow()
        {
            try
            {
                this.blnPrint = false;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DraraRix)//采用自有窗口预览，可编辑纸张大小
                {
                    DWPrintPreview frmPrintTool = new DWPrintPreview(this.m_objViewer.dw_1);
                    frmPrintTool.ShowDialog();
                    this.blnPrint = frmPrintTool.blnPrint;
                }
                else
                {
                    frmPrintDialog frmPrintTool = new frmPrintDialog(this.m_objViewer.dw_1);
                    frmPrintTool.ShowDialog();
                    this.blnPrint = frmPrintTool.blnPrint;
                }
                // Print times are recorded only under CalleNor or this site setting, and only when
                // the dialog reports printing and the view has rows.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.CalleNor) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dralenor_hper_hjalriria)
                {
                    if (this.m_dvFilter != null && this.m_dvFilter.Count > 0 && this.blnPrint)
                    {
                        this.m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                    }
                }
            }
            catch (Exception objE)
            {

                // Any error from the dialogs or the update is shown to the user instead of being
                // raised.
                clsMessageBox.Show(objE.Message);
            }

        }

        internal void m_intData()
        {
            // The library list is set before the object name, since the DataWindow object is
            // looked up in those libraries.
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");

            #region 打印新的长期医嘱单
            if (m_objViewer.m_blnNewRep_Obdatix)
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_takemedicinenew";
            }
            else
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_takemedicine";
            }
            #endregion

            // Defaults to the login's inpatient area; the Tag carries the area ID that the query
            // reads.
            this.m_objViewer.m_txtArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
            this.m_objViewer.m_txtArea.Tag = this.m_objViewer.LoginInfo.m_strInpatientAreaID;
            // Index 1 is the "since last print" search mode in SelectType.
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            this.m_objViewer.m_txtArea.Focus();
        }

        internal void PrintTheDwData()
        {
            try
            {
                // With -1 the user picks a printer; cancelling the dialog neither prints nor
                // records print times.
                if (m_intPrinterType == -1)
                {
                    PrintDialog prtDialog = new PrintDialog();
                    if (prtDialog.ShowDialog() == DialogResult.OK)
                    {
                        //从打印机配置中获取打印机名称
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = prtDialog.PrinterSettings.PrinterName;
                        // Print times are recorded right after the print call, without asking the
                        // user to confirm the printout.
                        this.m_objViewer.dw_1.Print(false, false);
                        //更新医嘱执行表"opr_bih_orderexecute"执行打印时间"PRINTTIME_DAT"
                        m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);

                    }
                }
                else
                {
                    // A preset printer is looked up by type, and the job prints without a dialog.
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                    this.m_objViewer.dw_1.Print(false, false);
                    //更新医嘱执行表"opr_bih_orderexecute"执行打印时间"PRINTTIME_DAT"
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                }
            }
            catch (Exception)
            {
            }
        }

        internal void SelectType()
        {
            // Maps the combo index to the search type and sets the start-date mask and visibility;
            // types 1 and 3 hide the start box. Example: index 2 shows a minute-level mask with
            // today at "00时00分". The default branch matches 0 but leaves the box's visibility as
            // it was.
            switch (this.m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    this.m_intSerchType = 0;
                    this.m_objViewer.m_lbDesc.Text = "查询当天数据";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    this.m_intSerchType = 1;
                    this.m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    this.m_intSerchType = 2;
                    this.m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    this.m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 3:
                    this.m_intSerchType = 3;
                    this.m_objViewer.m_lbDesc.Text = "今天新增的医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    this.m_objViewer.m_dtpBeginDat.Visible = false;
                    break;

                default:
                    this.m_intSerchType = 0;
                    this.m_objViewer.m_lbDesc.Text = "查询当天数据";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            // Every change of search type reruns the query at once.
            this.m_objViewer.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Each call replaces the whole RowFilter, which clears any bed filter that BedList added.
        /// </summary>
        private void RadioCheckedChanged()
        {
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                //全部医嘱
                this.m_dvFilter.RowFilter = "1=1";				//过滤查阅数据			
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                //常规长嘱
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.almerex_dralenor_hjalriria)
                {
                    this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";				//过滤查阅数据			
                }
                else
                {
                    this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";				//过滤查阅数据			
                }
            }
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                //补录长嘱
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";				//过滤查阅数据			
            }
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                //常规临嘱
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";				//过滤查阅数据	
            }
            else if (this.m_objViewer.m_rdoShortRe.Checked)
            {
                //补录临嘱
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";				//过滤查阅数据	
            }
            // Checked apart from the chain above, so take-medicine replaces any filter set there.
            if (this.m_objViewer.m_rdoTakeMed.Checked)
            {
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";				//过滤查阅数据	
            }
        }
        /// <summary>
        /// 按选中的病人过滤数据并显示
        /// </summary>
        internal void BedList()
        {
            if (this.m_dvFilter == null)
            {
                return;
            }
            //先根据选中项进行查找
            this.RadioCheckedChanged();
            ArrayList arrRegId = new ArrayList();
            frmPatientList frmPatientList = new frmPatientList(this.m_dvFilter);
            if (frmPatientList.ShowDialog() == DialogResult.OK)
            {
                arrRegId = frmPatientList.m_arrRegId;
                string selected = "";
                for (int i = 0; i < arrRegId.Count; ++i)
                {
                    // Builds a quoted IN list; for example, IDs A and B give "'A','B'" after the
                    // trailing comma is trimmed.
                    selected += "'" + arrRegId[i] + "',";
                }
                selected = selected.TrimEnd(",".ToCharArray());
                // With no patient chosen the method returns, leaving the type filter applied but
                // the report not redrawn.
                if (selected == "")
                    return;
                string strFilter = this.m_dvFilter.RowFilter;
                if (strFilter != "")
                    strFilter = "(" + strFilter + ") and ";
                // Example result: "(EXECUTETYPE_INT = 1) and  registerid_chr in ('A','B')", so
                // both the type and the patient conditions must hold.
                strFilter += " registerid_chr in (" + selected + ")";
                this.m_dvFilter.RowFilter = strFilter;
                this.DwRetrieve();
            }

        }
    }
}
