/*
 * Drives a nursing bill printing form. A ward picker fills a list view and stores the chosen ward
 * id in the form's m_txtArea.Tag, and a print-type selector then routes to one of several query
 * methods. Each query reads the form's date, search mode, scope and check boxes, loads rows
 * through clsDcl_Report_d_bih into m_dtRecord, and wraps them in the shared DataView m_dvFilter. A
 * matching DwRetrieve* method applies the radio-button row filter and fills the dw_1 DataWindow.
 * BedList and m_mthFilterByUseage narrow m_dvFilter further, and the PrintTheDwData* methods print
 * dw_1 and then pass that same view to UpdateBihOrderExecPrintDate. Set_GUI_Apperance must run
 * first, because every other member reaches the form through m_objViewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.CustomReport.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui {

    /// <summary>
    /// Holds one result set at a time. Every query method overwrites m_dtRecord and m_dvFilter, so
    /// later filters, previews and print-date updates always act on the latest query.
    /// </summary>
    internal class clsCtl_PrintBills : clsController_Base
    {
        /// <summary>
        /// Data access object used for the ward lookup, every bill query, both usage lists and the
        /// print-date update after printing.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Rows of the last query, replaced by each m_lngGetBihTreatBill* call through an out
        /// parameter. m_dvFilter is built over this table, so rows deleted through the view are
        /// marked deleted here as well.
        /// </summary>
        private DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord shared by the DwRetrieve* methods, RadioCheckedChanged, BedList,
        /// m_mthFilterByUseage and the print methods. It is null after a query that returns no
        /// rows, and then every DwRetrieve* returns at once. Its RowFilter decides which rows reach
        /// dw_1 and which rows are handed to the print-date update.
        /// </summary>
        private DataView m_dvFilter;
        /// <summary>
        /// Usage map returned by the last m_lngGetBihdriopping call. m_mthBindUsage shows its
        /// entries in cboUseType, with each Value as text and each Key as value. The bed-card and
        /// drug-preparation queries do not set it, so after them it still holds the previous
        /// query's map.
        /// </summary>
        internal Hashtable hasUsage;
        /// <summary>
        /// Search mode from 0 to 3, set by SelectType from m_cbbSerchType and passed unchanged to
        /// every query.
        /// </summary>
        private int m_intSerchType;
        /// <summary>
        /// RowFilter of m_dvFilter before BedList narrowed it to the chosen patients, and the
        /// narrowed filter BedList set; both null when no patient selection is applied.
        /// </summary>
        private string m_strRowFilterBeforeBed = null;
        private string m_strRowFilterByBed = null;
        /// <summary>
        /// The form this controller drives. It stays null until Set_GUI_Apperance runs, so any
        /// other member called before that throws NullReferenceException.
        /// </summary>
        private frmReport_PrintBills m_objViewer;

        /// <summary>
        /// Title text that RadioCheckedChanged extends with a suffix naming the chosen order range.
        /// </summary>
        private string m_strTitle = "静脉滴注单";

        /// <summary>
        /// Printer choice for every PrintTheDwData* method. The value -1 opens a PrintDialog; any
        /// other value goes to clsBIHPublic.s_strGetPrinterName, which supplies the printer without
        /// asking the user.
        /// </summary>
        internal int m_intPrinterType = -1;
        public clsCtl_PrintBills()
        {
            // Only the data access object is created here; m_objViewer is attached later by
            // Set_GUI_Apperance.
            m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form is not a
            // frmReport_PrintBills, and every later member depends on this reference.
            m_objViewer = (frmReport_PrintBills)frmMDI_Child_Base_in;
        }

        #region frmParientFilter

        /// <summary>
        /// Puts the ward code in column 0 and the ward name in column 1, which m_txtAreaSelectItem
        /// reads back as SubItems[1]. With the header hidden, the list is 170 pixels wide, 20 more
        /// than the two columns' 60 + 90.
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// Adds one item per ward found for strFindCode. Nothing is added when the call returns 0
        /// or less, or when it finds no ward. When the form has LoginInfo, the wards are first cut
        /// down to the login's usable ward ids; without LoginInfo, every ward found is listed.
        /// </summary>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] arrObjResult = null;

            long lngRtnCode = m_objManage.m_lngFindArea(strFindCode, out arrObjResult);

            if (lngRtnCode > 0 && arrObjResult != null && arrObjResult.Length > 0)
            {
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList il = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    // ToArray(typeof(clsBIHArea)) turns the filtered ArrayList back into a typed
                    // array. When no ward is usable, the array is empty and the loop below adds
                    // nothing.
                    arrObjResult = (clsBIHArea[])GetUsableAreaObject(arrObjResult, il).ToArray(typeof(clsBIHArea));
                }
                for (int intLoop = 0; intLoop < arrObjResult.Length; intLoop++)
                {
                    ListViewItem lviItem = lvwList.Items.Add(arrObjResult[intLoop].code);
                    lviItem.SubItems.Add(arrObjResult[intLoop].m_strAreaName);
                    // The Tag holds the ward id, which m_txtAreaSelectItem copies to m_txtArea.Tag
                    // for the query methods to read.
                    lviItem.Tag = arrObjResult[intLoop].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// A null selection changes nothing. Otherwise the picked ward's name and id go into
        /// m_txtArea, and the query for the print type in cbbPrintType runs at once, so picking a
        /// ward reloads dw_1.
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected == null)
            {
                return;
            }
            this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
            this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
            // Indices 0 and 4 run the drip bill, 1 and 2 the bed-card query, 3 and 8 the main
            // infusion query, 5 the drug preparation query, 6 the order item query and 7 the
            // injection query. Any other index only updates the text box.
            switch (m_objViewer.cbbPrintType.SelectedIndex)
            {                                  
                case 0:                                    
                    m_lngGetBihTreatBill();//打印滴注单
                    break;               
                case 1:
                    m_lngGetBihTreatBill1();//按床打印
                    break;
                case 2:                                    
                    m_lngGetBihTreatBill1();//按护理单打印
                    break;               
                case 3:
                    m_lngGetBihTreatBill3();//打印主输液单（输液通知单）
                    break;
                case 4:
                    m_lngGetBihTreatBill();
                    break;
                case 5:
                    m_lngGetBihTreatBill5();//打印备药单
                    break;
                case 6:                                    
                    m_lngGetBihTreatBill6();//按项目类型打印医嘱
                    break;               
                case 7:
                    m_lngGetBihTreatBill7();//打印注射单
                    break;
                case 8:
                    m_lngGetBihTreatBill3();//打印执行单
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Keeps, in input order, the wards whose trimmed m_strAreaID is found in p_ilUsableAreaID.
        /// Null entries, and entries that Contains reports as already added, are skipped. Null or
        /// empty input returns an empty list rather than null. Example: ids "01 " and "02" checked
        /// against a usable list holding "01" give only the first ward.
        /// </summary>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea
            , IList p_ilUsableAreaID)
        {
            ArrayList alAreaObject = new ArrayList();

            if (p_objArea == null || p_objArea.Length == 0)
            {
                return alAreaObject;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                // The id is trimmed before the lookup, so a padded id such as "01  " still matches
                // "01" in the usable list.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains((p_objArea[i].m_strAreaID).Trim()) && !alAreaObject.Contains(p_objArea[i]))
                {
                    alAreaObject.Add(p_objArea[i]);
                }
            }
            return alAreaObject;
        }

        /// <summary>
        /// Applies the same rule as GetUsableAreaObject to register records, matching on their
        /// trimmed m_strAREAID_CHR.
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr
            , IList p_ilUsableAreaID)
        {
            ArrayList alItemObject = new ArrayList();

            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return alItemObject;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains((p_objItemArr[i].m_strAREAID_CHR).Trim()) && !alItemObject.Contains(p_objItemArr[i]))
                {
                    alItemObject.Add(p_objItemArr[i]);
                }
            }
            return alItemObject;
        }

        #endregion


        #region 静脉滴注单
        /// <summary>
        /// 打印滴注单
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string strArea = "";
            string strBed = "";
            // SelectedValue.ToString() runs before the ward check, so an empty cboUseType throws
            // NullReferenceException even when no ward is chosen.
            string strUseTypeId = m_objViewer.cboUseType.SelectedValue.ToString();

            // The ward id comes from the Tag that m_txtAreaSelectItem set. With no ward chosen,
            // the user sees a message and nothing is queried, so dw_1 and m_dvFilter keep the
            // previous result.
            strArea = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(strArea))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            DateTime dtpDateTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            // A checked m_cboHis sends scope 0; an unchecked one sends scope 1.
            int scope = m_objViewer.m_cboHis.Checked ? 0 : 1;

            // strBed stays empty here, so the query is not limited to one bed. The search mode,
            // the order type m_strORDERID_VCHR and the stopped, repair and out check boxes are
            // passed as they stand.
            m_objManage.m_lngGetBihdriopping(strArea, strBed, dtpDateTime.ToString(), m_intSerchType
                , scope, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked,
                strUseTypeId, out this.m_dtRecord, out hasUsage);
            // dw_1 is cleared before the result is checked, so an empty result leaves an empty
            // DataWindow and a null m_dvFilter.
            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                // A new DataView starts with no RowFilter; DwRetrieve then sets one from the radio
                // buttons.
                m_dvFilter = new DataView(m_dtRecord);
                DwRetrieve();
            }
            else
            {
                m_dvFilter = null;
            }

        }
        /// <summary>
        /// Filters the view, copies the rows that pass into a new table and loads that table into
        /// dw_1. Sorting and grouping follow the DataWindow's own definition. Redraw stays off
        /// while rows load and groups are computed, and comes back on just before Refresh.
        /// </summary>
        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            this.RadioCheckedChanged();
            this.m_objViewer.dw_1.SetRedrawOff();

            DataTable dtTetr = null;
            // ToTable copies only the rows that pass the RowFilter just set, so rows hidden by the
            // radio choice never reach the DataWindow.
            dtTetr = m_dvFilter.ToTable();

            for (int i = 0; i <= dtTetr.Rows.Count - 1; i++)
            {
                dtTetr.Rows[i]["ratetype_int"].ToString();
            }
            dtTetr.RetrieveExt(m_objViewer.dw_1);

            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        internal void m_intData()
        {
            // Loads this module's DataWindow library and the d_bih_driopping layout. Its t_3 title
            // is replaced only for order types "11" and "21"; any other type keeps the layout's
            // own title.
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_driopping";

            #region 打印站在码
            m_objViewer.dw_1.SetRedrawOff();
            if (m_objViewer.m_strORDERID_VCHR=="11")//静脉滴注
            {
                m_objViewer.dw_1.Modify("t_3.text='静脉滴注单'");
            }
            if (m_objViewer.m_strORDERID_VCHR == "21")//术前执行医嘱
            {
                m_objViewer.dw_1.Modify("t_3.text='术前执行单'");
            }
            m_objViewer.dw_1.SetRedrawOn();
            #endregion 
                       
            // Index 1 selects the "new orders since the last print" mode in SelectType. The form's
            // query handler is then called directly, so the bill loads as soon as it is set up.
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_cmdQuery_Click(null, null);
            this.m_objViewer.m_txtArea.Focus();
        }

        /// <summary>
        /// Stamps t_printtime with dtPrintTime as yyyy-MM-dd, prints dw_1, then passes m_dvFilter
        /// with its current RowFilter to UpdateBihOrderExecPrintDate. Cancelling the dialog prints
        /// nothing and records nothing. Any exception, including one from the update, goes to
        /// DWErrorHandler.
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                m_objViewer.dw_1.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");

                if (m_intPrinterType == -1)
                {
                    PrintDialog pdPrint = new PrintDialog();

                    if (pdPrint.ShowDialog() == DialogResult.OK)
                    {
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = pdPrint.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        // The update runs after Print, so when Print throws, control jumps to the
                        // handler and no print date is recorded.
                        m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);

                    }
                }
                else
                {
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                }

            }
            catch (Exception exp)
            {
                DWErrorHandler.HandleDWException(exp);
            }
        }
        #endregion     

        #region 主输液单
        /// <summary>
        /// 打印输液通知单
        /// </summary>
        internal void m_lngGetBihTreatBill3()
        {
            string strArea = "";
            string strBed = "";
            // This query matches the drip bill's, except that the result goes to DwRetrieve3 and
            // the register ids are collected first.
            string strUseTypeId = m_objViewer.cboUseType.SelectedValue.ToString();
            strArea = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(strArea))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            DateTime dtpDateTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);

            int scope = m_objViewer.m_cboHis.Checked ? 0 : 1;


            m_objManage.m_lngGetBihdriopping(strArea, strBed, dtpDateTime.ToString(), m_intSerchType
                , scope, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked,
                strUseTypeId, out this.m_dtRecord, out hasUsage);  
          
            // Cleared before the result check, as in the drip bill, so a failed or empty query
            // leaves dw_1 empty.
            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                String m_strRegisterId;
                // Each register id in the result is added once to the form's m_hasRegId, with the
                // id as both key and value. Ids from earlier queries stay there, because nothing
                // in this class clears it.
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    m_strRegisterId = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(m_strRegisterId))
                    {
                        m_objViewer.m_hasRegId.Add(m_strRegisterId, m_strRegisterId);
                    }
                }
                DwRetrieve3();
            }
            else
            {
                m_dvFilter = null;
            }
        }
        /// <summary>
        /// Works like DwRetrieve, but first rewrites ratetype_int in the copied table to display
        /// text. "1" becomes 自备药; any other value, an empty one included, becomes blank. Only the
        /// copy changes, so m_dtRecord keeps the original codes.
        /// </summary>
        internal void DwRetrieve3()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            this.RadioCheckedChanged();
            this.m_objViewer.dw_1.SetRedrawOff();

            DataTable dtTetr  = null;
            dtTetr = m_dvFilter.ToTable();
            for (int i = 0; i <= dtTetr.Rows.Count - 1; i++)
            {
                if (dtTetr.Rows[i]["ratetype_int"].ToString()=="1")   // 自备药
                {
                    dtTetr.Rows[i]["ratetype_int"]="自备药";
                }
                else
                {
                    dtTetr.Rows[i]["ratetype_int"]="";
                }
            }
            // The rows loaded here carry display text in ratetype_int, not the codes.
            dtTetr.RetrieveExt(m_objViewer.dw_1);

            m_objViewer.dw_1.Sort();

            m_objViewer.dw_1.CalculateGroups();

            // 外院
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.Default)
            {
                // For any site setting other than Default, the frequency and execution date header
                // texts are made visible once groups are computed.
                m_objViewer.dw_1.Modify("t_opr_bih_order_execfreqname_chr.visible='1'");
                m_objViewer.dw_1.Modify("t_opr_bih_orderexecute_executedate_vchr.visible='1'");
            }

            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        internal void m_intData3()
        {
            // Loads the d_bih_mainline layout. Its title is replaced for order types "25" and "9"
            // only, then the search mode is set to 1 and the query runs.
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_mainline";            
            #region 打印站在码
            m_objViewer.dw_1.SetRedrawOff();
            if (m_objViewer.m_strORDERID_VCHR == "25")//输液通知单 
            {
                m_objViewer.dw_1.Modify("t_3.text='输液单(全部)'");
            }
            if (m_objViewer.m_strORDERID_VCHR == "9")//注射执行单
            {
                m_objViewer.dw_1.Modify("t_3.text='注射执行单'");
            }
            m_objViewer.dw_1.SetRedrawOn();
            #endregion
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_cmdQuery_Click(null, null);
            this.m_objViewer.m_txtArea.Focus();
        }

        /// <summary>
        /// Works like PrintTheDwData but does not touch t_printtime, so the printout shows whatever
        /// that text already holds.
        /// </summary>
        internal void PrintTheDwData3()
        {
            try
            {
                if (m_intPrinterType == -1)
                {
                    PrintDialog pdPrint = new PrintDialog();
                    if (pdPrint.ShowDialog() == DialogResult.OK)
                    {
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = pdPrint.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                    }
                }
                else
                {
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                }

            }
            catch (Exception exp)
            {
                DWErrorHandler.HandleDWException(exp);
            }
        }
        #endregion    

        #region 备药单
        /// <summary>
        /// 打印备药单
        /// </summary>
        internal void m_lngGetBihTreatBill5()
        {
            string strArea = "";
            string strBed = "";

            strArea = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(strArea))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            DateTime dtpDateTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);

            int scope = m_objViewer.m_cboHis.Checked ? 0 : 1;
            // The _Med query takes no usage id and returns no usage map, so hasUsage keeps the
            // previous query's map.
            m_objManage.m_lngGetBihdriopping_Med(strArea, strBed, dtpDateTime.ToString(), m_intSerchType
                , scope, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked, out this.m_dtRecord);

            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);


                String m_strRegisterId;
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    m_strRegisterId = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(m_strRegisterId))
                    {
                        m_objViewer.m_hasRegId.Add(m_strRegisterId, m_strRegisterId);
                    }
                }

                // This removal and merge step runs only for the Obleto hjalriria setting; other
                // sites keep every row.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Obleto)
                {
                    //过滤掉首次执行的对应的补充执行
                    for (int i = 0; i < m_dvFilter.Count; i++)
                    {
                        // A row is deleted only when ISFIRST_INT is "1", ISRECRUIT_INT is "0" and
                        // EXECUTETYPE_INT is "1" together.
                        string strFirstFlag = m_dvFilter[i]["ISFIRST_INT"].ToString();
                        string strRepareFlag = m_dvFilter[i]["ISRECRUIT_INT"].ToString();
                        string strExecuteType = m_dvFilter[i]["EXECUTETYPE_INT"].ToString();

                        if (strFirstFlag == "1" && strRepareFlag == "0" && strExecuteType == "1")
                        {
                            // DataView.Delete marks the row deleted in m_dtRecord and drops it
                            // from the view, shifting later rows up. Stepping i back rechecks the
                            // same index; for example, deleting index 2 of 5 moves the old index 3
                            // to index 2.
                            m_dvFilter.Delete(i);
                            i = i - 1;
                        }
                    }
                    //计算医嘱执行次数，显示的次数为过滤后一条医嘱出现的次数
                    for (int i = 0; i < m_dvFilter.Count; i++)
                    {
                        // Merges duplicate rows of one order into row i and counts them. The date
                        // text is read once before the inner loop, so each rewrite below starts
                        // from the original text.
                        string strRecruitFlag = m_dvFilter[i]["ISRECRUIT_INT"].ToString();
                        string strOrderid = m_dvFilter[i]["ORDERID_CHR"].ToString();
                        string strExecuteDate = m_dvFilter[i]["EXECUTEDATE_VCHR"].ToString();
                        // The count starts at 1 for row i itself.
                        int nExecCount = 1;

                        for (int j = 0; j < m_dvFilter.Count; j++)
                        {
                            if (i != j)
                            {
                                string strOrderid1 = m_dvFilter[j]["ORDERID_CHR"].ToString();
                                // A row absorbs others only when its own ISRECRUIT_INT is "1". In
                                // that case every other row with the same ORDERID_CHR is deleted
                                // and counted, whatever that row's flags are.
                                if (strOrderid == strOrderid1 && strRecruitFlag == "1")
                                {
                                    nExecCount = nExecCount + 1;
                                    m_dvFilter.Delete(j);
                                    // When the deleted row came before i, row i has moved up one
                                    // place, so i follows it. j is stepped back because the next
                                    // row now sits at j.
                                    if (j < i)
                                    {
                                        i = i - 1;
                                    }
                                    j = j - 1;
                                }

                                // The rewrite runs for each j other than i and always appends the
                                // current count to the original text. Example: three rows of one
                                // order, row 0 supplementary with a date containing 补次, end with
                                // row 0 showing that date followed by 3 and the other two rows
                                // deleted. A lone row never reaches this line, so its date stays
                                // as it is.
                                if (strExecuteDate.IndexOf("补次") > -1)
                                {
                                    m_dvFilter[i]["EXECUTEDATE_VCHR"] = strExecuteDate + nExecCount;
                                }
                            }
                        }

                    }
                }

                // DwRetrieve5 receives the view after these deletions. Because they also mark rows
                // deleted in m_dtRecord, a later radio filter cannot bring them back.
                DwRetrieve5();
            }
            else 
            {
                m_dvFilter = null;
            }
        }
        /// <summary>
        /// Copies the filtered rows, merges each non-blank REMARK_VCHR into EXECUTEDATE_VCHR after
        /// a space, and turns ratetype_int into display text before loading dw_1. Example:
        /// execution date X with remark R becomes "X R"; a remark of only spaces is skipped.
        /// </summary>
        internal void DwRetrieve5()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            this.RadioCheckedChanged();
            this.m_objViewer.dw_1.SetRedrawOff();

            #region 备注并入执行时间
            DataTable dtTetr = null;
            dtTetr = m_dvFilter.ToTable();

            int intRowCount = dtTetr.Rows.Count;
            DataRow objCurrRow = null;


            for (int intLoop = 0; intLoop < intRowCount; intLoop++)
            {
                objCurrRow = dtTetr.Rows[intLoop];
                if (objCurrRow["REMARK_VCHR"].ToString().Trim() != "")
                {
                    objCurrRow["EXECUTEDATE_VCHR"] = objCurrRow["EXECUTEDATE_VCHR"].ToString() + " " + objCurrRow["REMARK_VCHR"].ToString();
                }
                // ratetype_int goes through Convert.ToInt32 here, unlike the string compare in
                // DwRetrieve3. An empty or DBNull value gives an empty string, which throws
                // FormatException, and there is no try block in this method.
                if (Convert.ToInt32(objCurrRow["ratetype_int"].ToString()) == 1)
                {
                    objCurrRow["ratetype_int"] = "自备药";
                }
                else
                {
                    objCurrRow["ratetype_int"] = "";
                }
            }
            dtTetr.RetrieveExt(m_objViewer.dw_1);
            #endregion


            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            // Redraw comes back on before the site-dependent header changes; the final Refresh
            // repaints both.
            this.m_objViewer.dw_1.SetRedrawOn();

            //外院
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.Default)
            {
                m_objViewer.dw_1.Modify("t_opr_bih_order_execfreqname_chr.visible='1'");
                m_objViewer.dw_1.Modify("t_opr_bih_orderexecute_executedate_vchr.visible='1'");
            }

            m_objViewer.dw_1.Refresh();
        }

        internal void m_intData5()
        {
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            // The drug preparation layout keeps its own title; only the search mode is set before
            // the query runs.
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_takemedicine";
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_cmdQuery_Click(null, null);
            this.m_objViewer.m_txtArea.Focus();
        }

        /// <summary>
        /// Same steps as PrintTheDwData: t_printtime is stamped, the bill is printed, then the
        /// print date is recorded for the rows in m_dvFilter.
        /// </summary>
        internal void PrintTheDwData5()
        {
            try
            {
                m_objViewer.dw_1.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");

                if (m_intPrinterType == -1)
                {
                    PrintDialog pdPrint = new PrintDialog();
                    if (pdPrint.ShowDialog() == DialogResult.OK)
                    {
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = pdPrint.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                    }
                }
                else
                {
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                }

            }
            catch (Exception exp)
            {
                DWErrorHandler.HandleDWException(exp);
            }
        }
        #endregion

        #region 医嘱项目
        /// <summary>
        /// 打印医嘱项目
        /// </summary>
        internal void m_lngGetBihTreatBill6()
        {
            string strArea = "";
            string strBed = "";

            strArea = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(strArea))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            DateTime dtpDateTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);

            int scope = m_objViewer.m_cboHis.Checked ? 0 : 1;

            // The usage id from cboUseType stands in for the usage argument, and only trailing
            // commas are removed. Example: "a,b," becomes "a,b", while a leading comma would stay.
            string usageid = m_objViewer.cboUseType.SelectedValue.ToString();//医嘱项目按医嘱类型打印
            if (usageid.Trim().Length > 0)
            {
                usageid = usageid.TrimEnd(',');
            }

            m_objManage.m_lngGetBihdriopping(strArea, strBed, dtpDateTime.ToString(), m_intSerchType
                , scope, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked,
                usageid, out this.m_dtRecord, out hasUsage);

            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);

                String m_strRegisterId;
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    m_strRegisterId = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(m_strRegisterId))
                    {
                        m_objViewer.m_hasRegId.Add(m_strRegisterId, m_strRegisterId);
                    }
                }

                // Runs the same Obleto-only deletion and merge steps as the drug preparation bill
                // before DwRetrieve6 loads the rows.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Obleto)
                {
                    //过滤掉首次执行的对应的补充执行
                    for (int i = 0; i < m_dvFilter.Count; i++)
                    {
                        string strFirstFlag = m_dvFilter[i]["ISFIRST_INT"].ToString();
                        string strRepareFlag = m_dvFilter[i]["ISRECRUIT_INT"].ToString();
                        string strExecuteType = m_dvFilter[i]["EXECUTETYPE_INT"].ToString();

                        if (strFirstFlag == "1" && strRepareFlag == "0" && strExecuteType == "1")
                        {
                            m_dvFilter.Delete(i);
                            i = i - 1;
                        }
                    }
                    //计算医嘱执行次数，显示的次数为过滤后一条医嘱出现的次数
                    for (int i = 0; i < m_dvFilter.Count; i++)
                    {
                        string strRecruitFlag = m_dvFilter[i]["ISRECRUIT_INT"].ToString();
                        string strOrderid = m_dvFilter[i]["ORDERID_CHR"].ToString();
                        string strExecuteDate = m_dvFilter[i]["EXECUTEDATE_VCHR"].ToString();
                        int nExecCount = 1;

                        for (int j = 0; j < m_dvFilter.Count; j++)
                        {
                            if (i != j)
                            {
                                string strOrderid1 = m_dvFilter[j]["ORDERID_CHR"].ToString();
                                if (strOrderid == strOrderid1 && strRecruitFlag == "1")
                                {
                                    nExecCount = nExecCount + 1;
                                    m_dvFilter.Delete(j);
                                    if (j < i)
                                    {
                                        i = i - 1;
                                    }
                                    j = j - 1;
                                }

                                if (strExecuteDate.IndexOf("补次") > -1)
                                {
                                    m_dvFilter[i]["EXECUTEDATE_VCHR"] = strExecuteDate + nExecCount;
                                }
                            }
                        }

                    }
                }              

                DwRetrieve6();
            }
            else
            {
                m_dvFilter = null;
            }
        }

        /// <summary>
        /// Drops birth_dat and age from the copied table before loading it. Columns.Remove throws
        /// ArgumentException if the query result lacks either column. dw_1 is reset again here
        /// because this method can be run on its own, outside m_lngGetBihTreatBill6.
        /// </summary>
        internal void DwRetrieve6()
        {
            if (m_dvFilter == null)
            {
                return;
            }

            this.RadioCheckedChanged();

            DataTable dtTetr = null;
            dtTetr = m_dvFilter.ToTable();
            dtTetr.Columns.Remove("birth_dat");
            dtTetr.Columns.Remove("age");

            this.m_objViewer.dw_1.Reset();
            this.m_objViewer.dw_1.SetRedrawOff();
            dtTetr.RetrieveExt(m_objViewer.dw_1);

            // t_printtime is set here in the current culture's short date format. PrintTheDwData6
            // overwrites it with yyyy-MM-dd before printing.
            m_objViewer.dw_1.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToShortDateString() + "'");
            m_objViewer.dw_1.Sort();

            m_objViewer.dw_1.CalculateGroups();
            this.m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        internal void m_intData6()
        {
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            // d_bih_treat is the default layout, which m_lngChangeSort can later swap for a bed,
            // order dictionary or _hy layout.
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_treat";
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_cmdQuery_Click(null, null);
            this.m_objViewer.m_txtArea.Focus();
        }

        /// <summary>
        /// Same steps as PrintTheDwData: t_printtime is restamped as yyyy-MM-dd before printing,
        /// and the print date is recorded after.
        /// </summary>
        internal void PrintTheDwData6()
        {
            try
            {
                m_objViewer.dw_1.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");

                if (m_intPrinterType == -1)
                {
                    PrintDialog pdPrint = new PrintDialog();
                    if (pdPrint.ShowDialog() == DialogResult.OK)
                    {
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = pdPrint.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                    }
                }
                else
                {
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                }

            }
            catch (Exception exp)
            {
                DWErrorHandler.HandleDWException(exp);
            }

        }
        #endregion

        /// <summary>
        /// intSort 1 sorts by bed, and 3 groups by order dictionary outside TORRETRA. Any other
        /// value sorts by order name. TORRETRA has only the bed and name layouts.
        /// </summary>
        internal void m_lngChangeSort(int intSort)
        {
            // Under TORRETRA, any intSort other than 1, 3 included, selects d_bih_treat_hy.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.TORRETRA)
            {
                if (intSort == 1)
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_treatbed_hy";
                }
                else
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_treat_hy";
                }
            }
            else
            {
                if (intSort == 1)//按床号排序
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_treatbed";
                }
                else if (intSort == 3)// 按医嘱打印
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_treatorderdic";
                }
                else //按医嘱名称排序
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_treat";
                }
            }
        }

        #region 注射单
        /// <summary>
        /// 打印注射单
        /// </summary>
        internal void m_lngGetBihTreatBill7()
        {
            string strArea = "";
            string strBed = "";
            string strUseTypeId = m_objViewer.cboUseType.SelectedValue.ToString();
            strArea = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(strArea))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            DateTime dtpDateTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);

            int scope = m_objViewer.m_cboHis.Checked ? 0 : 1;

            // Uses the same query and arguments as the drip bill; only the layout and retrieve
            // step differ.
            m_objManage.m_lngGetBihdriopping(strArea, strBed, dtpDateTime.ToString(), m_intSerchType
                , scope, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked,
                strUseTypeId, out this.m_dtRecord, out hasUsage);

            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);

                String m_strRegisterId;
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    m_strRegisterId = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(m_strRegisterId))
                    {
                        m_objViewer.m_hasRegId.Add(m_strRegisterId, m_strRegisterId);
                    }
                }

                DwRetrieve7();
            }
            else
            {
                m_dvFilter = null;
            }
        }
        /// <summary>
        /// Loads the filtered rows unchanged. For a site setting other than Default, only the
        /// frequency header is made visible, not the execution date header.
        /// </summary>
        internal void DwRetrieve7()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            this.RadioCheckedChanged();
            this.m_objViewer.dw_1.SetRedrawOff();
            DataTable dtTetr = null;

            dtTetr = m_dvFilter.ToTable();
            dtTetr.RetrieveExt(m_objViewer.dw_1);
            m_objViewer.dw_1.Sort();

            m_objViewer.dw_1.CalculateGroups();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.Default)
            {
                m_objViewer.dw_1.Modify("t_opr_bih_order_execfreqname_chr.visible='1'");
            }
            this.m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        internal void m_intData7()
        {
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");

            // TORRETRA sites get the d_bih_inject_hy layout; all other sites get d_bih_inject.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.TORRETRA)
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_inject_hy";
            }
            else
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_inject";

            }
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_cmdQuery_Click(null, null);
            this.m_objViewer.m_txtArea.Focus();
        }

        /// <summary>
        /// Refreshes dw_1 instead of stamping t_printtime, then prints and records the print date
        /// as the other print methods do.
        /// </summary>
        internal void PrintTheDwData7()
        {
            try
            {
                m_objViewer.dw_1.Refresh();

                if (m_intPrinterType == -1)
                {
                    PrintDialog pdPrint = new PrintDialog();
                    if (pdPrint.ShowDialog() == DialogResult.OK)
                    {
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = pdPrint.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                    }
                }
                else
                {
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                }

            }
            catch (Exception exp)
            {
                DWErrorHandler.HandleDWException(exp);
            }
        }
        #endregion

        #region 床头卡

        /// <summary>
        /// 按床打印滴注单
        /// </summary>
        internal void m_lngGetBihTreatBill1()
        {
            string strArea = "";
            string strBed = "";
            strArea = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(strArea))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            DateTime dtpDateTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            // Unlike the other bills, this query can be limited to one bed through the trimmed
            // m_txtBedId text. It also receives the site setting and takes no usage id.
            strBed = m_objViewer.m_txtBedId.Text.ToString().Trim();
            int scope = m_objViewer.m_cboHis.Checked ? 0 : 1;
            m_objManage.m_lngGetBihdroptie(strArea, strBed, dtpDateTime.ToString(), m_intSerchType
                , scope, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked,
                out this.m_dtRecord,clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);

                String m_strRegisterId;
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    m_strRegisterId = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(m_strRegisterId))
                    {
                        m_objViewer.m_hasRegId.Add(m_strRegisterId, m_strRegisterId);
                    }
                }
                DwRetrieve1();
            }
            else
            {
                m_dvFilter = null;
            }

        }

        /// <summary>
        /// Builds dw_1 row by row instead of using RetrieveExt, inserting one row for each
        /// execution of each filtered order. Every column name set below must exist in the
        /// d_bih_droptie layout. There is no try block, so a parse failure stops the fill partway,
        /// with the rows already inserted still in dw_1.
        /// </summary>
        internal void DwRetrieve1()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            this.RadioCheckedChanged();

            #region 修改

            this.m_objViewer.dw_1.Reset();
            this.m_objViewer.dw_1.SetRedrawOff();
            if (m_dvFilter.Count > 0)
            {
                string test = m_dvFilter[0]["ordername_vchr"].ToString();
            }

            int intPatientExecuteCount;
            int intRow;
            int serialno = 0;
            string[] arrExecuteName; 
            string reapre;
            DataRow objCurrRow = null;

            for (int j = 0; j < m_dvFilter.Count; j++)
            {
                objCurrRow = m_dvFilter[j].Row;
                string rest = objCurrRow["ISRECRUIT_INT"].ToString();
                reapre = objCurrRow["REPARE_INT"].ToString();

                //瓶贴序号的起始值，使不同执行时间的长期医嘱打印在不同的瓶贴中
                serialno = Convert.ToInt32(objCurrRow["serialno_int"]);
                // A supplementary row (ISRECRUIT_INT "1") always yields one label, 已停止 when its
                // execution date text says so and blank otherwise, whatever its repair flag.
                if (rest == "1")
                {
                    arrExecuteName = new string[1];
                    if (objCurrRow["EXECUTEDATE_VCHR"].ToString() == "已停止")
                    {
                        arrExecuteName[0] = "已停止";
                    }
                    else
                    {
                        arrExecuteName[0] = " ";
                    }
                    intPatientExecuteCount = 1;
                }
                else if (reapre == "1")
                {
                    // A repair row (REPARE_INT "1") that is not supplementary yields one label,
                    // 补漏执行.
                    arrExecuteName = new string[1];
                    arrExecuteName[0] = "补漏执行";
                    intPatientExecuteCount = 1;
                }
                else
                {
                    // Otherwise the times are split on commas, with a full-width comma turned into
                    // an ASCII one first, so "08:00，14:00" and "08:00,14:00" both give two
                    // entries. The number of rows comes from TIMES_INT, not from the number of
                    // times, and int.Parse throws on an empty TIMES_INT.
                    if (objCurrRow["EXECUTETYPE_INT"].ToString() == "1")//长期医嘱
                    {
                        arrExecuteName = objCurrRow["EXECUTEDATE_VCHR"].ToString().Replace('，', ',').Split(",".ToCharArray());
                    }
                    else//临时医嘱
                    {
                        arrExecuteName = objCurrRow["TEXECTIME_VCHR"].ToString().Replace('，', ',').Split(",".ToCharArray());
                    }
                    intPatientExecuteCount = int.Parse(objCurrRow["TIMES_INT"].ToString());
                }


                // A TIMES_INT of 0 inserts no rows for that order. Example: serialno_int 4 and
                // TIMES_INT 3 give label numbers 5, 6 and 7.
                for (int i = 0; i < intPatientExecuteCount; i++)
                {
                    intRow = m_objViewer.dw_1.InsertRow();
                    //瓶贴按医嘱中的执行时间序号
                    m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", Convert.ToDecimal(i + 1 + serialno));
                    m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDER_ORDERID_CHR", objCurrRow["ORDERID_CHR"].ToString());
                    m_objViewer.dw_1.SetItemString(intRow, "T_BSE_DEPTDESC_DEPTNAME_VCHR", objCurrRow["DEPTNAME_VCHR"].ToString());
                    //如果为非本区中转，则打印时前面加*号           
                    if (objCurrRow["PSTATUS_INT"].ToString() != "1" || objCurrRow["AREAID_CHR"].ToString() != objCurrRow["EXEAREAID_CHR"].ToString())
                    {
                        // Example: bed "12" prints as "*12" when PSTATUS_INT is "2", or when
                        // AREAID_CHR and EXEAREAID_CHR differ.
                        m_objViewer.dw_1.SetItemString(intRow, "T_BSE_BED_CODE_CHR", "*" + objCurrRow["CODE_CHR"].ToString());
                    }
                    else
                    {
                        m_objViewer.dw_1.SetItemString(intRow, "T_BSE_BED_CODE_CHR", objCurrRow["CODE_CHR"].ToString());
                    }
                    m_objViewer.dw_1.SetItemString(intRow, "t_opr_bih_registerdetail_LASTNAME_VCHR", objCurrRow["LASTNAME_VCHR"].ToString());
                    //年龄根据病人入院时间计算
                    if (!string.IsNullOrEmpty(objCurrRow["BIRTH_DAT"].ToString()))
                    {
                        // The age is worked out from BIRTH_DAT and inpatient_dat with the site
                        // setting. When BIRTH_DAT is empty the column is left unset, and
                        // Convert.ToDateTime throws if inpatient_dat is DBNull.
                        string age = clsCalculateAge.m_strCalAge(objCurrRow["BIRTH_DAT"].ToString(), Convert.ToDateTime(objCurrRow["inpatient_dat"]), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        m_objViewer.dw_1.SetItemString(intRow, "t_opr_bih_registerdetail_birth_dat", age);
                    }
                    m_objViewer.dw_1.SetItemString(intRow, "T_OPR_SETUSAGE_ORDERID_VCHR", objCurrRow["ORDERID_VCHR"].ToString());
                    m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", decimal.Parse(objCurrRow["EXECUTETYPE_INT"].ToString()));
                    m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDER_RECIPENO_INT", decimal.Parse(objCurrRow["RECIPENO_INT"].ToString()));
                    m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDER_REGISTERID_CHR", objCurrRow["REGISTERID_CHR"].ToString());
                    m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDER_NAME_VCHR", objCurrRow["NAME_VCHR"].ToString());
                    // Dosage and dosage unit are set only when they have text, so DBNull leaves
                    // those columns unset instead of failing the parse.
                    if (!string.IsNullOrEmpty(objCurrRow["DOSAGE_DEC"].ToString()))
                    {
                        m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDER_DOSAGE_DEC", decimal.Parse(objCurrRow["DOSAGE_DEC"].ToString()));
                    }
                    if (!string.IsNullOrEmpty(objCurrRow["DOSAGEUNIT_CHR"].ToString()))
                    {
                        m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", objCurrRow["DOSAGEUNIT_CHR"].ToString());
                    }
                    m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", objCurrRow["EXECFREQNAME_CHR"].ToString());
                    m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", objCurrRow["DOSETYPENAME_CHR"].ToString());
                    //如果时间个数和次数不相同，取第一次的时间
                    if (intPatientExecuteCount == arrExecuteName.Length)
                    {
                        // Example: "08:00,14:00" with TIMES_INT 2 gives each row its own time,
                        // while "08:00" with TIMES_INT 3 puts "08:00" on all three rows.
                        m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", arrExecuteName[i]);
                    }
                    else
                    {
                        m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", arrExecuteName[0]);
                    }
                    //显示瓶贴号
                    if (objCurrRow["recipeno2_int"] != System.DBNull.Value)
                    {
                        // The label number is set only when recipeno2_int is not DBNull.
                        m_objViewer.dw_1.SetItemDecimal(intRow, "t_opr_bih_order_recipeno2_int", decimal.Parse(objCurrRow["recipeno2_int"].ToString()));
                    }
                    m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDEREXECUTE_CREATOR_CHR", objCurrRow["CREATOR_CHR"].ToString());
                    m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", decimal.Parse(objCurrRow["ISRECRUIT_INT"].ToString()));
                    // ISRECRUIT_INT, CREATEDATE_DAT, GET_DEC, EXECUTEDAYS_INT, ISFIRST_INT and
                    // OUTGETMEDDAYS_INT are parsed without a check, so an empty value in any of
                    // them throws here.
                    m_objViewer.dw_1.SetItemDateTime(intRow, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", DateTime.Parse(objCurrRow["CREATEDATE_DAT"].ToString()));
                    //用药通知单需要对应药品获取数量显示
                    m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDER_GET_DEC", decimal.Parse(objCurrRow["GET_DEC"].ToString()));
                    m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", decimal.Parse(objCurrRow["EXECUTEDAYS_INT"].ToString()));
                    m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", decimal.Parse(objCurrRow["ISFIRST_INT"].ToString()));
                    m_objViewer.dw_1.SetItemDecimal(intRow, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", decimal.Parse(objCurrRow["OUTGETMEDDAYS_INT"].ToString()));
                    m_objViewer.dw_1.SetItemString(intRow, "T_OPR_BIH_ORDER_GETUNIT_CHR", objCurrRow["GETUNIT_CHR"].ToString());
                    m_objViewer.dw_1.SetItemString(intRow, "t_opr_bih_order_spec_vchr", objCurrRow["spec_vchr"].ToString());
                }
            }
            #endregion

            // Sorting and grouping run once, after all rows are inserted.
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        internal void m_intData1()
        {
            // Loads the library for this layout through s_strGetDataWindowLibraryDynamic, unlike
            // the other bills. The end date is set to today at 23时59分 before the query runs.
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.nurse.record", "d_bih_droptie");
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_droptie";
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            this.m_objViewer.m_cmdQuery_Click(null, null);
            this.m_objViewer.m_txtArea.Focus();
        }

        /// <summary>
        /// Works like PrintTheDwData3, with no t_printtime stamp.
        /// </summary>
        internal void PrintTheDwData1()
        {
            try
            {
                if (m_intPrinterType == -1)
                {
                    PrintDialog pdPrint = new PrintDialog();
                    if (pdPrint.ShowDialog() == DialogResult.OK)
                    {
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = pdPrint.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                    }
                }
                else
                {
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                }
            }
            catch (Exception exp)
            {
                DWErrorHandler.HandleDWException(exp);
            }

        }
        #endregion

        /// <summary>
        /// Maps the radio buttons to an execute type and a supplementary flag. All gives 0/-1, Long
        /// 1/0, LongRe 1/1, Short 2/0 and ShortRe 2/1. m_rdoLongAndShort is not tested, so it
        /// leaves 0/-1.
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
            // TakeMed is tested outside the else-if chain. It sets the type to 3 and keeps the
            // flag from above, which is -1 when no chain radio is checked.
            if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }

        internal void ViewTheDataWindow()
        {
            try
            {
                // Previews dw_1 with its current rows and filter in a modal dialog; errors go to
                // DWErrorHandler.
                DWPrintPreview printPreview = new DWPrintPreview(this.m_objViewer.dw_1);
                printPreview.ShowDialog();
            }
            catch (Exception exp)
            {
                DWErrorHandler.HandleDWException(exp);
            }
        }

        internal void SelectType()
        {
            // Each mode sets m_intSerchType, the help label, the date mask and a default date.
            // Modes 1 and 3 hide the date box but still fill it, because every query parses
            // m_dtpBeginDat.Text. The method ends by running the form's query.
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
                    // Modes 2 and 3 add hours and minutes to the mask and default to midnight
                    // today.
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 3:
                    m_intSerchType = 3;
                    m_objViewer.m_lbDesc.Text = "今天新增的医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                default:
                    // An index outside 0 to 3 falls back to mode 0 but leaves the date box's
                    // visibility as it was.
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            this.m_objViewer.m_cmdQuery_Click(null, null);
        }

        private void RadioCheckedChanged()
        {
            // The first checked radio in this else-if chain wins, and its filter replaces any
            // RowFilter on the view, including one set by BedList or m_mthFilterByUseage. With no
            // radio checked, the filter is left unchanged.
            if (m_objViewer.m_rdoALL.Checked)
            {
                m_dvFilter.RowFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                m_strTitle += " （长）";
                // Long: type 1 rows that are not supplementary. LongRe below passes every type 1
                // row.
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";// 不打印补或者漏
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_strTitle += " （长+补）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                m_strTitle += " （临）";
                // Short passes every type 2 row, supplementary ones included.
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoLongAndShort.Checked)
            {
                m_strTitle += " （长+临）";
                // AND binds before OR, so every type 1 row passes whatever its ISRECRUIT_INT,
                // while a type 2 row passes only with ISRECRUIT_INT 0.
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 or EXECUTETYPE_INT = 2 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_strTitle += " （临+补）";
                // Passes every type 2 row plus supplementary rows of any type.
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked)//带药
            {
                m_strTitle += " （带药）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            }
        }
        /// <summary>
        /// 选择病区病人
        /// </summary>
        internal void BedList()
        {
            // Builds a quoted id list such as 'a','b' for the DataWindow filter. The same
            // selection also narrows m_dvFilter, so only the chosen patients get a print date.
            string strPrevBedFilter = null;
            // If the view still carries the filter BedList set last time, the pre-selection filter
            // is put back so the patient list offers every patient. strPrevBedFilter keeps the
            // narrowed filter in case the user confirms an empty selection. If a new query or
            // RadioCheckedChanged has replaced the filter since, nothing is restored.
            if (m_dvFilter != null && m_strRowFilterByBed != null && m_dvFilter.RowFilter == m_strRowFilterByBed)
            {
                strPrevBedFilter = m_strRowFilterByBed;
                m_dvFilter.RowFilter = m_strRowFilterBeforeBed;
            }
            ArrayList alList = new ArrayList();
            frmPatientList frmBedList = new frmPatientList(this.m_dvFilter);
            if (frmBedList.ShowDialog() == DialogResult.OK)
            {
                alList = frmBedList.m_arrRegId;
                string strWhere = "";
                for (int i = 0; i < alList.Count; i++)
                {
                    // Example: selected ids a and b give "'a','b'" once the trailing comma is
                    // trimmed.
                    strWhere = strWhere + "'" + alList[i] + "',";
                }
                strWhere = strWhere.TrimEnd(",".ToCharArray());

                // Confirming with nothing selected puts back the previous narrowing, if any, and
                // leaves dw_1's filter as it was.
                if (strWhere == "")
                {
                    if (strPrevBedFilter != null)
                    {
                        m_dvFilter.RowFilter = strPrevBedFilter;
                    }
                    return;
                }
                if (m_dvFilter != null)
                {
                    // Example: a prior filter "EXECUTETYPE_INT = 1" with ids a and b becomes
                    // "(EXECUTETYPE_INT = 1) and REGISTERID_CHR in ('a','b')". Without a prior
                    // filter, only the IN part is used.
                    m_strRowFilterBeforeBed = m_dvFilter.RowFilter;
                    m_strRowFilterByBed = "REGISTERID_CHR in (" + strWhere + ")";
                    if (!string.IsNullOrEmpty(m_strRowFilterBeforeBed))
                    {
                        m_strRowFilterByBed = "(" + m_strRowFilterBeforeBed + ") and " + m_strRowFilterByBed;
                    }
                    m_dvFilter.RowFilter = m_strRowFilterByBed;
                }
                m_objViewer.dw_1.SetRedrawOff();
                // dw_1 is filtered by the same ids on its own register id column, separately from
                // the view, and this happens even when m_dvFilter is null.
                m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + strWhere + ")");
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
            else
            {
                // Cancelling forgets both saved filters and shows every dw_1 row. The view stays
                // at the pre-selection filter if one was put back above.
                m_strRowFilterBeforeBed = null;
                m_strRowFilterByBed = null;
                m_objViewer.dw_1.SetRedrawOff();
                m_objViewer.dw_1.SetFilter("1=1");
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }

        /// <summary>
        /// 添加使用方式
        /// </summary>
        /// <param name="p_intTest"></param>
        /// <param name="p_intScope"></param>
        internal void m_mthBindUsage(int p_intTest, int p_intScope)
        {
            // Shows the last query's usage map when it has entries. Otherwise it loads the list
            // from m_lngGetUseTypeList with p_intTest and p_intScope, which are used only in that
            // fallback.
            ArrayList alTemp = new ArrayList();

            //出院病人关联使用方式问题
            if (hasUsage != null)
            {
                if (hasUsage.Count > 0)
                {
                    // Hashtable enumeration order is not sorted, so the combo lists usages in the
                    // table's internal order.
                    foreach (DictionaryEntry de in hasUsage)
                    {
                        alTemp.Add(de);
                    }
                    m_objViewer.cboUseType.DataSource = alTemp;
                    m_objViewer.cboUseType.DisplayMember = "Value";
                    m_objViewer.cboUseType.ValueMember = "Key";
                }
                else
                {
                    m_mthBind(p_intTest, p_intScope);
                }
            }
            else
            {
                m_mthBind(p_intTest, p_intScope);
            }
        }

        private void m_mthBind(int p_intTest, int p_intScope)
        {

            DataTable dt = new DataTable();
            // If the list comes back null, cboUseType keeps its previous binding.
            m_objManage.m_lngGetUseTypeList(p_intTest, p_intScope, out dt);

            if (dt != null)
            {
                m_objViewer.cboUseType.DataSource = dt;
                m_objViewer.cboUseType.DisplayMember = "usagename_vchr";
                m_objViewer.cboUseType.ValueMember = "usageid_chr";
            }
        }

        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="strPrintType"></param>
        public void m_mthBindByPrintType(string strPrintType)
        {
            DataTable dt = new DataTable();
            // Binds the same display and value columns as m_mthBind, so cboUseType.SelectedValue
            // yields a usageid_chr either way. A null result leaves the old binding.
            m_objManage.m_lngGetUsageByOrderid_int(strPrintType, out dt);

            if (dt != null)
            {
                m_objViewer.cboUseType.DataSource = dt;
                m_objViewer.cboUseType.DisplayMember = "usagename_vchr";
                m_objViewer.cboUseType.ValueMember = "usageid_chr";
            }
        }

        /// <summary>
        /// 医嘱使用方式过滤
        /// </summary>
        /// <param name="strUseage"></param>
        public void m_mthFilterByUseage(string strUseage)
        {
            // Only the view's RowFilter changes; dw_1 is not reloaded here. The narrowed view
            // still limits which rows get a print date. A later DwRetrieve* call runs
            // RadioCheckedChanged, which replaces this filter whenever one of its radios is
            // checked.
            if (m_dvFilter == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(strUseage) || strUseage == "-1")
            {
                m_dvFilter.RowFilter = "1=1";
            }
            else
            {
                // Single quotes are doubled for the filter syntax. Example: ab'c becomes 'ab''c'.
                m_dvFilter.RowFilter = "dosetypeid_chr = '" + strUseage.Replace("'", "''") + "'";
            }
        }
    }
}
