/*
 * Drives an inpatient order-execution sheet window. It fills a ward picker, keeping only wards in
 * the login's usable list, and queries the business layer for the chosen ward, date and options.
 * The result is filtered through a DataView by the order-type radio buttons and by selected
 * patients. When the 1495 setting is on, each row is expanded into one row per daily execution.
 * The rows feed the dw_1 DataWindow for preview and printing, and printing writes print dates
 * back. Set_GUI_Apperance must run first, then m_intData; m_dvFilter stays null when a query
 * returns no rows, and later methods check for that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using System.Drawing.Printing;
using System.Data;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 输液卡
    /// </summary>
    class clsCtl_Report_d_bih_driopping : clsController_Base
    {
        /// <summary>
        /// Business-layer object built in the constructor; every query, frequency lookup, baby
        /// check and print-date update goes through it.
        /// </summary>
        clsDcl_Report_d_bih m_objManage;//业务逻辑层接口
        /// <summary>
        /// Raw rows from the last m_lngGetBihTreatBill query; only read through m_dvFilter.
        /// </summary>
        System.Data.DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord whose RowFilter holds the radio-button filter and, after BedList,
        /// the patient filter; null when the last query returned nothing.
        /// </summary>
        DataView m_dvFilter;
        /// <summary>
        /// Search mode 0-3 set by SelectType from the combo index and passed unchanged to the
        /// query.
        /// </summary>
        int m_intSerchType;
        /// <summary>
        /// True when system setting 1495 equals "1"; read in m_intData and switches DwRetrieve into
        /// per-execution splitting.
        /// </summary>
        bool m_blnSplitByExecFreq = false;
        /// <summary>
        /// Frequency table loaded in m_intData only in split mode; matched on freqname_chr and read
        /// for times_int.
        /// </summary>
        private System.Data.DataTable m_dtbExecFreq;

        /// <summary>
        /// The form this controller drives, assigned in Set_GUI_Apperance; every other method
        /// dereferences it.
        /// </summary>
        private frmReport_d_bih_driopping m_objViewer;
        private String m_strTitle = "静脉滴注单";
        /// <summary>
        /// -1 makes PrintTheDwData ask for a printer with a PrintDialog; any other value is passed
        /// to clsBIHPublic.s_strGetPrinterName.
        /// </summary>
        internal int m_intPrinterType = -1;


        public clsCtl_Report_d_bih_driopping()
        {
            this.m_objManage = new clsDcl_Report_d_bih();
        }

        #region -设定界面外观 Set_GUI_Apperance -

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast fails if this controller is attached to any other form type.
            this.m_objViewer = (frmReport_d_bih_driopping)frmMDI_Child_Base_in;
        }

        #endregion

        #region 病区维护(Area info maintain)

        /// <summary>
        /// 病区列表初始化
        /// </summary>
        /// <param name="lvwList">The LVW list.</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Column 0 shows the ward code and column 1 the name, which m_txtAreaSelectItem reads
            // as SubItems[1].
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 病区查找
        /// </summary>
        /// <param name="strFindCode">The STR find code.</param>
        /// <param name="lvwList">The LVW list.</param>
        public void m_txtAreaFindItem(string strFindCode,ListView lvwList)
        {
            clsBIHArea[] p_objAreaArr;

            long lngRes = m_objManage.m_lngFindArea(strFindCode, out p_objAreaArr);

            // Nothing is added when the lookup fails or returns no wards.
            if (lngRes > 0 && p_objAreaArr != null && p_objAreaArr.Length > 0)
            {
                //权限过滤、
                if (m_objViewer.LoginInfo != null)
                {
                    IList ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    ArrayList arrUsable = this.GetUsableAreaObject(p_objAreaArr, ilUsableAreaID);

                    p_objAreaArr = (clsBIHArea[])(arrUsable.ToArray(typeof(clsBIHArea)));
                    arrUsable = null;
                }
                //权限过滤、
                
                
                for (int i = 0; i < p_objAreaArr.Length; i++)
                {
                    ListViewItem lviTemp = lvwList.Items.Add((p_objAreaArr[i].code));
                    lviTemp.SubItems.Add(p_objAreaArr[i].m_strAreaName);
                    lviTemp.Tag = p_objAreaArr[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// 病区选择
        /// </summary>
        /// <param name="lviSelected">The LVI selected.</param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // The text box shows the name while its Tag carries the ID; m_lngGetBihTreatBill
                // reads the Tag, so a selection runs the query at once.
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                this.m_lngGetBihTreatBill();
            }
        }

        /// <summary>
        /// 过滤具有显示权限的信息
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arrUsable = new ArrayList();

            // Null or empty input yields an empty list rather than null.
            if (p_objArea == null || p_objArea.Length == 0) return arrUsable;
            for (int i = 0; i < p_objArea.Length; i++)
            {
                // Keeps non-null wards whose trimmed ID is in the usable list, and skips ones
                // already kept, so duplicates collapse.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !arrUsable.Contains(p_objArea[i]))
                {
                    arrUsable.Add(p_objArea[i]);
                }
            }
            return arrUsable;
        }

        /// <summary>
        /// Same usable-area filtering as GetUsableAreaObject, applied to register records by
        /// m_strAREAID_CHR.
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arrUsable = new ArrayList();

            if (p_objItemArr == null || p_objItemArr.Length == 0) return arrUsable;
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !arrUsable.Contains(p_objItemArr[i]))
                {
                    arrUsable.Add(p_objItemArr[i]);
                }
            }
            return arrUsable;
        }
        
        #endregion

        #region 查询符合条件病人的医嘱信息 m_lngGetBihTreatBill()-

        /// <summary>
        /// 查询符合条件病人的医嘱信息
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string strAreaID = "";
            // Stays empty, so the query is never narrowed to one registration.
            string strRegisterID = "";

            strAreaID = (string)this.m_objViewer.m_txtArea.Tag;

            // Without a ward ID in the Tag, nothing is queried and the DataWindow keeps its
            // previous contents.
            if (string.IsNullOrEmpty(strAreaID))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            // The picker text must parse as a date; in time-of-day modes it carries hours and
            // minutes too.
            DateTime dtmPrintDate = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            // Checked history box sends 0, unchecked sends 1.
            int p_intHisOrNot = (m_objViewer.m_cboHis.Checked == true) ? 0 : 1;

            long lngRes = this.m_objManage.m_lngGetBihdriopping(strAreaID, strRegisterID,
                dtmPrintDate.ToString(), this.m_intSerchType, p_intHisOrNot,m_objViewer.m_strORDERID_VCHR,
                m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked, out m_dtRecord);

            // Cleared before the result is checked, so an empty result leaves a blank window.
            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                // The radio filter is set before DwRetrieve so only matching rows are copied out.
                RadioCheckedChanged();

                DwRetrieve();
            }
            else
            {
                m_dvFilter = null; // 为解决未实施禁用护理单按钮的问题，区分了有无数据的情况

                return;
            }
        }

        /// <summary>
        /// Copies the filtered rows, optionally expands them, and loads them into dw_1; does
        /// nothing when no query result exists.
        /// </summary>
        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
            {
                return;
            }

            m_objViewer.dw_1.SetRedrawOff();

            // ToTable makes a new table, so the edits below never reach m_dtRecord or the view.
            DataTable table = m_dvFilter.ToTable();
            System.Boolean isSplit = m_objViewer.dw_1.DataWindowObject == "d_bih_driopping_split";
            // The split DataWindow needs realcreatedate to keep the original creation time after
            // createdate_dat is overwritten.
            if (isSplit && !table.Columns.Contains("realcreatedate"))
            {
                table.Columns.Add("realcreatedate", typeof(string));
            }
            if (m_blnSplitByExecFreq && this.m_dtbExecFreq != null)//是否按执行频次拆分
            {
                DataView dvFreq = this.m_dtbExecFreq.DefaultView;
                int intTableCount = table.Rows.Count;//纯按执行频次次数拆分，相同医嘱除第一天按执行次数拆分，其余都只打印一次。
                List<DataRow> list = new List<DataRow>();
                // i and intTableCount both move forward for each inserted copy, so the outer loop
                // skips the copies and only visits original rows.
                for (int i = 0; i < intTableCount; i++)
                {
                    list.Clear();
                    DataRow dr = table.Rows[i];
                    // remark_vchr is set to "是" when the business layer's baby check returns true
                    // for the registration, otherwise "否".
                    if (this.m_objManage.m_blnPatIsBaby(dr["registerid_chr"].ToString().Trim()) == true)
                    {
                        dr["remark_vchr"] = "是";
                    }
                    else
                    {
                        dr["remark_vchr"] = "否";
                    }
                    list.Add(dr);
                    // Looks up the row's frequency name; with no match the row is not copied.
                    dvFreq.RowFilter = "freqname_chr = '" + dr["execfreqname_chr"].ToString().Trim() + "'";
                    if (dvFreq.Count > 0)
                    {
                        DataRowView drvSite = dvFreq[0];
                        int intTimes = 0;
                        int.TryParse(drvSite["times_int"].ToString().Trim(), out intTimes);
                        // times_int of 0, 1 or unparsable means no copies; times 3 inserts two
                        // copies directly after the original.
                        if (intTimes > 1)
                        {
                            for (int j = 1; j < intTimes; j++)
                            {
                                DataRow drNew = table.NewRow();
                                drNew.ItemArray = dr.ItemArray;
                                // On the last original row the copies are appended, since
                                // inserting at i + 1 would be past the end.
                                if (i == intTableCount - 1)
                                {
                                    table.Rows.Add(drNew);
                                }
                                else
                                {
                                    table.Rows.InsertAt(drNew, i + 1);
                                }
                                i++;
                                intTableCount++;
                                list.Add(drNew);
                            }
                        }
                    }

                    // Execution times are stored ';'-separated; entry x is paired with row x of
                    // the original-plus-copies group.
                    System.Collections.ArrayList list2 = clsBIHPublic.m_ArrGettoken(dr["executedate_vchr"].ToString().Trim(), ";");
                    if (list2 != null && list2.Count > 0)
                    {
                        // Rows beyond the number of execution times are left unchanged.
                        for (int x = 0; x < list.Count && x < list2.Count; x++)
                        {
                            dr = list[x];

                            if (x != 0)
                            {
                                int intRecipeno = 0;
                                int.TryParse(dr["recipeno_int"].ToString().Trim(), out intRecipeno);
                                // Copies get distinct recipe numbers: with recipeno 3 the group
                                // becomes 3, 301, 302; with 0 or unparsable it becomes 0, 101,
                                // 102.
                                if (intRecipeno == 0)
                                {
                                    intRecipeno = 1;
                                }
                                dr["recipeno_int"] = intRecipeno * 100 + x;
                            }
                            dr["executedate_vchr"] = list2[x].ToString();
                            if (isSplit)
                            {
                                dr["realcreatedate"] = dr["createdate_dat"].ToString().Trim();//执行打印原始时间
                            }
                            // Every edited row shows the chosen print date, without its time part,
                            // as its creation date.
                            dr["createdate_dat"] = m_objViewer.dtPrintTime.Value.Date;//执行打印时间
                            list[x].EndEdit();
                        }
                    }
                }
                table.AcceptChanges();
            }

            // Header print time here comes from the query date picker, whereas PrintTheDwData uses
            // dtPrintTime.
            this.m_objViewer.dw_1.Modify("t_printtime.text = '" + m_objViewer.m_dtpBeginDat.Value.ToString("yyyy-MM-dd") + "'");
            m_objViewer.dw_1.RetrieveExt(table);
            // Sorting and regrouping follow the load, because the DataWindow's groups depend on
            // row order.
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }
        #endregion

        #region -打印/查看数据-
        /// <summary>
        /// Maps the radio buttons to an execute type and a recruit flag: long is 1/0, long+re 1/1,
        /// short 2/0, short+re 2/1, all 0/-1.
        /// </summary>
        public void getTheExecuteType(out int  m_intExecuteType,out int  ISRECRUIT_INT)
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

            // Take-medicine forces type 3 and leaves the recruit flag as the chain above set it;
            // any radio not handled leaves 0 and -1.
            if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }

        internal void ViewTheDataWindow()
        {
            try
            {
                // The preview form depends on the configured hospital; both dialogs are modal, so
                // the code below runs after they close.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.bzqmyy)
                {
                    DWPrintPreview dw = new DWPrintPreview(this.m_objViewer.dw_1);
                    dw.ShowDialog();
                }
                else
                {
                    frmPrintDialog _Dialog = new frmPrintDialog(this.m_objViewer.dw_1);
                    _Dialog.ShowDialog();
                }
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Range) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.yearPark) //按照靶场版本，在查看时也修改打印时间
                {
                    // Skipped when the last query returned nothing or the filter matches no rows.
                    if (m_dvFilter == null)
                    {
                        return;
                    }
                    if (m_dvFilter.Count > 0)
                    {
                        //dataview对应的datatable会被拷贝成一个新的对象,修改dataview对应的datatable中的数据不会改变原先的数据,
                        //所以不能直接把改变后的dataview对应的数据更新到数据箱中,应该根据其中的orderid_chr字符串查询出来长医嘱的id,再更新数据库
                        this.m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                    }
                }
            }
            catch (Exception _E)
            {
                // Any failure, including the print-date update, is shown in a message box and not
                // rethrown.
                clsMessageBox.Show(_E.Message);
            }
        }
        #endregion

        #region 初始化界面、加载各种设定、 combox room load()
        /// <summary>
        /// Must run before any query: it sets m_blnSplitByExecFreq and the DataWindow object name
        /// that DwRetrieve tests.
        /// </summary>
        internal void m_intData()
        {
            m_blnSplitByExecFreq = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1495",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";//是否按执行频次拆分
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            if (m_blnSplitByExecFreq)
            {
                // The frequency table is needed only for splitting, so it is loaded only in split
                // mode.
                m_objManage.m_lngGetExecFreq(out this.m_dtbExecFreq);
                m_objViewer.dw_1.DataWindowObject = "d_bih_driopping_split";
                m_objViewer.dw_1.Modify("t_6.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                // Order IDs "11" and "21" set title text t_3; any other ID keeps the DataWindow's
                // own title.
                if (m_objViewer.m_strORDERID_VCHR == "11")
                {
                    m_objViewer.dw_1.Modify("t_3.text='静脉滴注单'");
                }
                if (m_objViewer.m_strORDERID_VCHR == "21")
                {
                    m_objViewer.dw_1.Modify("t_3.text='术前执行单'");
                }
            }
            else
            {
                m_objViewer.dw_1.DataWindowObject = "d_bih_driopping";
                m_objViewer.dw_1.SetRedrawOff();
                if (m_objViewer.m_strORDERID_VCHR == "11")
                {
                    m_objViewer.dw_1.Modify("t_3.text='静脉滴注单'");
                }
                if (m_objViewer.m_strORDERID_VCHR == "21")
                {
                    m_objViewer.dw_1.Modify("t_3.text='术前执行单'");
                }
                m_objViewer.dw_1.SetRedrawOn();
            }

            //显示病区
            this.m_objViewer.m_txtArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
            // The login's default ward Tag is what m_lngGetBihTreatBill checks; an empty one
            // triggers its error message.
            this.m_objViewer.m_txtArea.Tag = this.m_objViewer.LoginInfo.m_strInpatientAreaID;

            // Index 1 is SelectType's since-last-print mode.
            m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_txtArea.Focus();
        }
        #endregion

        #region 打印数据 PrintTheDwData()
        internal void PrintTheDwData()
        {
            try
            {
                
                // Print time comes from dtPrintTime, not the query date used when loading.
                this.m_objViewer.dw_1.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
                if (this.m_intPrinterType == -1)
                {
                    // The print date is written back only when the user confirms the dialog.
                    PrintDialog objPrintDialog = new PrintDialog();
                    if (objPrintDialog.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = objPrintDialog.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        // Both branches write the print date right after printing; a failed print
                        // skips the update, and the error is discarded.
                        this.m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                    }
                }
                else
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);

                    //一次打印时，把打印时间更新到数据箱
                    this.m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                }

            }
            catch (System.Exception)
            {
            }
        }
        #endregion
        #region 查询类别开关的对应功能模块 SelectType()
        /// <summary>
        /// 查询类别开关的对应功能模块
        /// </summary>
        internal void SelectType()
        {
            // Each mode sets the value sent to the query, the label, the date mask and whether the
            // picker shows; modes 2 and 3 use minute precision starting at 00:00.
            switch (this.m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    this.m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    this.m_intSerchType = 1;
                    m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    this.m_intSerchType = 2;
                    m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    this.m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 3:
                    this.m_intSerchType = 3;
                    m_objViewer.m_lbDesc.Text = "今天新增的医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    this.m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                // Any other index behaves like mode 0 but leaves the picker's visibility as it
                // was.
                default:
                    this.m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
        }
        #endregion

        #region 选择不同单选按钮的不同查询 RadioCheckedChanged()----

        /// <summary>
        /// check改变之后响应
        /// </summary>
        private void RadioCheckedChanged()
        {
            if (m_dvFilter == null)
            {
                return;
            }

            if (m_objViewer.m_rdoALL.Checked == true)
            {
                // "1=1" matches every row and keeps the filter non-empty.
                m_dvFilter.RowFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked == true)
            {
                // The suffix is appended to the stored title on each call.
                m_strTitle += " （长）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoLongRe.Checked == true)
            {
                m_strTitle += " （长+补）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked == true)
            {
                m_strTitle += " （临）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoLongAndShort.Checked == true)
            {
                m_strTitle += " （长+临）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 or EXECUTETYPE_INT = 2 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoShortRe.Checked == true)
            {
                m_strTitle += " （临+补）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked == true)
            {
                m_strTitle += " （带药）";
                // With no radio checked the earlier filter, including any patient filter, stays in
                // force.
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            }
        }
        #endregion

        #region 按病人输出列表一览(Employee out put list)

        /// <summary>
        /// 病人一览表
        /// </summary>
        internal void BedList()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            // Reapplying the radio filter drops any earlier patient filter, so selections never
            // stack.
            RadioCheckedChanged();
            ArrayList arrSelectRegId = new ArrayList();
            // The patient list is built from the rows the radio filter currently passes.
            frmPatientList patientlist = new frmPatientList(m_dvFilter);
            if (patientlist.ShowDialog() == DialogResult.OK)
            {
                arrSelectRegId = patientlist.m_arrRegId;

                string s = ""; 
                for (int i = 0; i < arrSelectRegId.Count; i++)
                {
                    // Each ID is quoted for an IN list; IDs A and B give 'A','B' after the
                    // trailing comma is trimmed.
                    s += "'" + arrSelectRegId[i] + "',";
                }
                s = s.TrimEnd(",".ToCharArray());

                // Confirming with no patient chosen leaves the filter and the window unchanged.
                if (s == "")
                {
                    return;
                }

                string sFilter= m_dvFilter.RowFilter ;
                
                if (sFilter!="")
                {
                    // Parentheses keep the radio filter's or-clauses grouped, for example
                    // "(EXECUTETYPE_INT = 1) and registerid_chr in ('A','B')".
                    sFilter = "(" + sFilter + ") and ";
                }
                sFilter += " registerid_chr in (" + s + ")";
                m_dvFilter.RowFilter = sFilter;


                // Rebuilds the DataWindow, repeating the split when enabled, from the narrowed
                // view.
                DwRetrieve();
            }
        }
        #endregion

    }
}
