/*
 * Drives the ward check sheet. It fills the ward picker with the areas the login may use and
 * queries order rows for the chosen ward, bed and start date into m_dtRecord. It then shows those
 * rows in the form's data window dw_1. Each query wraps its rows in m_dvFilter, which is later
 * narrowed by the order-type radio buttons in DwRetrieve or by item name in m_GetItem. BedList
 * filters only the data window and keeps the chosen registration IDs in m_strBedFilter. Preview
 * and print pass m_dvFilter and m_strBedFilter to the business object to record print dates. Most
 * methods reach the form through m_objViewer, so Set_GUI_Apperance must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Collections;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 病房检查单
    /// </summary>
    class clsCtl_Report_d_bih_check : clsController_Base
    {
        #region 变量声明
        /// <summary>
        /// Created in the constructor and used for the area lookup, the order query and print-date
        /// recording.
        /// </summary>
        clsDcl_Report_d_bih m_objManage;//业务类
        /// <summary>
        /// Holds the rows of the last query. For the dradevan hjalriria it is a sorted copy.
        /// m_GetItem refuses to filter while it is null or empty.
        /// </summary>
        DataTable m_dtRecord;//病区医嘱表
        /// <summary>
        /// The rows currently on the sheet and, narrowed to the patients chosen in BedList, the rows
        /// a print records; null until a query returns rows.
        /// </summary>
        DataView m_dvFilter;//数据过滤表
        /// <summary>
        /// The quoted registration IDs chosen in BedList; "" when no patient choice filters the sheet.
        /// </summary>
        string m_strBedFilter = "";
        /// <summary>
        /// Set by SelectType from the combo index (0 today, 1 new since last print, 2 new after a
        /// time) and passed to the query.
        /// </summary>
        int m_intSerchType;//查询条件类型
        /// <summary>
        /// RadioCheckedChanged appends a suffix for the chosen order type, such as " （长）" for the
        /// long-term button.
        /// </summary>
        string m_strTitle = "病区检查单";//主标题
        #endregion

        #region 初始化
        /// <summary>
        /// The form this controller drives, assigned in Set_GUI_Apperance.
        /// </summary>
        frmReport_d_bih_check m_objViewer;
        /// <summary>
        /// -1 makes PrintTheDwData ask for a printer. Any other value is looked up with
        /// clsBIHPublic.s_strGetPrinterName.
        /// </summary>
        internal int m_intPrinterType = -1;
        public clsCtl_Report_d_bih_check()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form is of another type.
            m_objViewer = (frmReport_d_bih_check)frmMDI_Child_Base_in;

        }

        /// <summary>
        /// Sets the code and name columns in the order m_txtAreaFindItem fills them, and hides the
        /// header.
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {

            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// Adds nothing when the lookup returns 0 or less, or no areas. Each row shows the code and
        /// name, and its Tag holds the area ID that m_txtAreaSelectItem copies to the ward box.
        /// </summary>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objAreaArr;
            if (m_objManage.m_lngFindArea(strFindCode, out objAreaArr) > 0
                && objAreaArr != null && objAreaArr.Length > 0)
            {
                if (m_objViewer.LoginInfo != null)
                {
                    // With login info present, only areas whose trimmed ID is in the login's
                    // usable list stay in the list.
                    IList lstAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    objAreaArr = (clsBIHArea[])this.GetUsableAreaObject(objAreaArr, lstAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < objAreaArr.Length; i++)
                {
                    ListViewItem objItem = lvwList.Items.Add(objAreaArr[i].code);
                    objItem.SubItems.Add(objAreaArr[i].m_strAreaName);
                    objItem.Tag = objAreaArr[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// A null selection leaves the ward box unchanged. Otherwise the name goes to the box text
        /// and the ID to its Tag, which the query reads as the ward.
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // SubItems[1] is the name column added in m_txtAreaFindItem.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                m_objViewer.m_dtpBeginDat.Focus();
            }
        }
        #endregion

        #region 数据列表
        /// <summary>
        /// 得到可用的护理单元列表
        /// </summary>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            // Returns an empty list for null or empty input without touching p_ilUsableAreaID.
            ArrayList tmpAreaList = new ArrayList();
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return tmpAreaList;
            }
            // Keeps an area when it is non-null, its trimmed ID is in p_ilUsableAreaID, and an
            // equal element (by ArrayList.Contains) is not already kept. Input order is preserved.
            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim())
                    && !tmpAreaList.Contains(p_objArea[i]))
                {
                    tmpAreaList.Add(p_objArea[i]);
                }
            }
            return tmpAreaList;
        }

        /// <summary>
        /// 得到可用的病区医嘱列表
        /// </summary>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            // Same empty-input rule as GetUsableAreaObject.
            ArrayList tmpItemList = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return tmpItemList;
            }
            // Keeps a register row when it is non-null, its trimmed m_strAREAID_CHR is in
            // p_ilUsableAreaID, and it is not already kept.
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim())
                    && !tmpItemList.Contains(p_objItemArr[i]))
                {
                    tmpItemList.Add(p_objItemArr[i]);
                }
            }
            return tmpItemList;
        }
        #endregion

        #region 印刷预览
        /// <summary>
        /// Selection from the last accepted frmDataFilter dialog in m_GetItem, handed back to that
        /// dialog as its starting result the next time it opens.
        /// </summary>
        DataTable dtbFilter = null;
        /// <summary>
        /// Runs the query and picks the data window layout by hjalriria. DwRetrieve then fills the
        /// sheet, and an empty result leaves m_dvFilter null.
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string m_strAreaId = "";
            m_strAreaId = (string)m_objViewer.m_txtArea.Tag;
            // The Tag comes from m_txtAreaSelectItem or from the login's default nursing unit in
            // m_intData. Without it the method stops before querying.
            if (String.IsNullOrEmpty(m_strAreaId))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }
            //病区
            DateTime lsdBeginDat = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);//开始日期
            string m_strBedID = "";
            //床号
            m_strBedID = m_objViewer.m_txtBedId.Text.ToString().Trim();
            int intIsHis = m_objViewer.m_cboHis.Checked ? 0 : 1;//是否在院
            // Passes the ward ID, the trimmed bed text (may be empty), the start date as a string,
            // the search type, the in-hospital flag, the form's order ID and three checkbox
            // states. Rows come back in m_dtRecord.
            m_objManage.m_lngGetBihdriopping(m_strAreaId, m_strBedID, lsdBeginDat.ToString(), m_intSerchType, intIsHis, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked, out m_dtRecord);
            // Reset runs before the result is checked, so a query with no rows leaves the sheet
            // blank.
            m_objViewer.dw_1.Reset();
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria 
                    == enmHjalriria.dradevan)
                {
                    // ToTable turns the sorted view into a new table, so m_dvFilter and its later
                    // row filters see rows in code_chr order.
                    m_dtRecord.DefaultView.Sort = "code_chr ";
                    m_dtRecord = m_dtRecord.DefaultView.ToTable();
                }
                // A new view per query drops any row filter set on the previous result.
                m_dvFilter = new DataView(m_dtRecord);   
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dradevan)
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_check_cp";
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ralmeto)
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_check_yxey";
                }
                else
                {
                    // Other hjalririas pick the layout from system parameter 0207: "1" gives
                    // d_bih_check, anything else d_bih_check_noheader.
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0207", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        m_objViewer.dw_1.DataWindowObject = "d_bih_check";
                    }
                    else
                    {
                        m_objViewer.dw_1.DataWindowObject = "d_bih_check_noheader";
                    }
                } 
                DwRetrieve();
            }
            else
            {
                // A null view makes DwRetrieve return at once, and makes ViewTheDataWindow skip
                // recording.
                m_dvFilter = null;
            }
        }

        /// <summary>
        /// Applies the radio-button filter and copies the visible rows. It rewrites each item name
        /// for display, loads the copy into dw_1 and writes the title, then sorts and regroups.
        /// </summary>
        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            this.RadioCheckedChanged();
            // The copy lets the name rewrite below change display rows only, leaving m_dtRecord as
            // queried.
            DataTable objTmp = m_dvFilter.ToTable();
            for (int i = 0; i <= objTmp.Rows.Count - 1; i++)
            {
                // Each NAME_VCHR is replaced by clsCommon.GetBreakString's result before the rows
                // go to the data window.
                objTmp.Rows[i]["NAME_VCHR"] = clsCommon.GetBreakString(objTmp.Rows[i]["NAME_VCHR"].ToString() ?? "", 10, 176, 1);
            }
            // Redraw stays off until SetRedrawOn below, so loading, retitling and regrouping
            // repaint once.
            m_objViewer.dw_1.SetRedrawOff();
            m_objViewer.dw_1.RetrieveExt(objTmp);
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dradevan)
            {
                // The dradevan and ralmeto layouts carry their title in st_title, for example ward
                // text W gives "W检查单".
                m_objViewer.dw_1.Modify("st_title.text = '" + m_objViewer.m_txtArea.Text.ToString() + "检查单'");
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ralmeto)
            {
                m_objViewer.dw_1.Modify("st_title.text = '" + m_objViewer.m_txtArea.Text.ToString() + "检查单'");
            }
            else
            {
                // Other layouts carry the hjalriria name in t_3 and the ward name separately in
                // t_deptname.
                m_objViewer.dw_1.Modify("t_3.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "检查单'");
                m_objViewer.dw_1.Modify("t_deptname.text = '" + m_objViewer.m_txtArea.Text.ToString() + "'");
            }
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        /// <summary>
        /// Maps the radio buttons to an execute type and recruit flag: all gives 0 and -1, long 1
        /// and 0, long plus re 1 and 1, short 2 and 0, short plus re 2 and 1. Take-med, tested
        /// separately afterwards, sets the type to 3 and leaves the flag as set.
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType,out int ISRECRUIT_INT)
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
        #endregion

        #region 打印预览按钮
        /// <summary>
        /// Whether the last preview dialog reported a print.
        /// </summary>
        bool blnPrint; 
        /// <summary>
        /// Shows the preview dialog on dw_1. Any exception from the dialog or the recording call is
        /// shown in a message box.
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                blnPrint = false;
                frmPrintDialog objPrintDialog = new frmPrintDialog(m_objViewer.dw_1);
                objPrintDialog.ShowDialog();
                blnPrint = objPrintDialog.blnPrint;
                if (m_dvFilter != null && m_dvFilter.Count > 0 && blnPrint)
                {
                    // Orders are recorded only when the dialog reports a print and rows exist. The
                    // recorded rows are those of m_dvFilter left on the sheet by BedList.
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter, m_strBedFilter);
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 初始化数据
        internal void m_intData()
        {
            //用于查询打印的数据窗口
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            // Default layout until a query picks the hjalriria-specific one.
            m_objViewer.dw_1.DataWindowObject = "d_bih_check";
            // Preselecting the login's default nursing unit lets a query run without a ward being
            // picked first. LoginInfo is dereferenced here without a check.
            if (!string.IsNullOrEmpty(m_objViewer.LoginInfo.m_strDefaultNursingUnitID))
            {
                m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strDefaultNursingUnitName;
                m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strDefaultNursingUnitID;
            }
            // Index 1 is the "new since last print" search type in SelectType.
            m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            // The end date is today at 23时59分 in the same Chinese date format the pickers use.
            m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            m_objViewer.m_txtArea.Focus();
        }
        #endregion

        #region 打印
        /// <summary>
        /// With no printer type set, a cancelled printer dialog prints and records nothing.
        /// Otherwise the print dates are recorded right after each Print call. Exceptions are shown
        /// in a message box.
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                if (this.m_intPrinterType == -1)
                {
                    System.Windows.Forms.PrintDialog objPrinterDlg = new PrintDialog();
                    if (objPrinterDlg.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = objPrinterDlg.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter, m_strBedFilter);
                    }
                }
                else
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter, m_strBedFilter);
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 过滤条件
        /// <summary>
        /// Sets the search type, description, start-date mask and default start date for the combo
        /// index, then re-runs the query through the form's query handler.
        /// </summary>
        internal void SelectType()
        {
            switch (m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    this.m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    this.m_intSerchType = 1;
                    m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    // For "new since last print" the picker is hidden, but its text is still reset
                    // to today and still sent by the query.
                    m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    this.m_intSerchType = 2;
                    m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    // This mask adds hours and minutes, and the default start is midnight today.
                    m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                // An unexpected index behaves like index 0 but leaves the picker's visibility as
                // it was.
                default:
                    this.m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            // Every change of search type triggers a fresh query.
            m_objViewer.m_cmdQuery_Click(null, null);
        }


        /// <summary>
        /// Sets m_dvFilter.RowFilter from the checked radio button, so m_dvFilter must be non-null,
        /// which DwRetrieve ensures. With no button checked, the previous filter stays.
        /// </summary>
        private void RadioCheckedChanged()
        {
            if (m_objViewer.m_rdoALL.Checked)
            {
                // "1=1" lifts any earlier order-type narrowing.
                m_dvFilter.RowFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                m_strTitle += " （长）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_strTitle += " （长+补）";
                // Long plus re keeps every type-1 row, re-supplemented or not.
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                m_strTitle += " （临）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_strTitle += " （临+补）";
                // Short plus re keeps every type-2 row and, through "or", every re-supplemented
                // row of any type.
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_strTitle += " （带药）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            }
        }
        #endregion

        #region 病区、病人信息过滤
        /// <summary>
        /// 床位医嘱项目筛选
        /// </summary>
        internal void BedList()
        {
            //查看当前版本权限
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.常熟市中医下级版))
            {
                // Under this version check the picker gets a copy of the current rows and may
                // return registration IDs and item names. Each list is quoted and joined, and the
                // two parts are combined with "and". For example, IDs a and b with item c give "
                // t_opr_bih_order_registerid_chr in ('a','b')  and  t_opr_bih_order_name_vchr in
                // ('c') ".
                if (m_dvFilter == null)
                {
                    return;
                }
                frmBedAndItemList_Obdatix objBedAndItemList = new frmBedAndItemList_Obdatix(m_dvFilter.ToTable());
                if (objBedAndItemList.ShowDialog() == DialogResult.OK)
                {
                    string filter = "";
                    List<string> lstRegisterId = objBedAndItemList.m_lstRegisterId;
                    List<string> lstItemName = objBedAndItemList.m_lstItemName;
                    StringBuilder sb = new StringBuilder();
                    //存放医嘱执行单主表主键
                    if (lstRegisterId != null && lstRegisterId.Count > 0)
                    {
                        foreach (string strTmp in lstRegisterId)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(",");
                            }
                            sb.Append("'").Append(strTmp).Append("'");
                        }
                    }
                    if (sb.Length > 0)
                    {
                        filter += string.Format(" t_opr_bih_order_registerid_chr in ({0}) ", sb.ToString().Trim());
                    }
                    // Saved before sb is cleared, so m_strBedFilter holds only the quoted IDs, and
                    // is "" when only item names were chosen.
                    string strRegIds = sb.ToString().Trim();
                    sb.Clear();
                    //存放项目名称
                    if (lstItemName != null && lstItemName.Count > 0)
                    {
                        foreach (string strTmp in lstItemName)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(",");
                            }
                            sb.Append("'").Append(strTmp).Append("'");
                        }
                    }
                    if (sb.Length > 0)
                    {
                        if (filter.Length > 0)
                        {
                            filter += " and ";
                        }
                        filter += string.Format(" t_opr_bih_order_name_vchr in ({0}) ", sb.ToString().Trim());
                    }
                    // If neither list was chosen, the method returns with the data window filter
                    // and m_strBedFilter unchanged.
                    if (filter.Length == 0)
                    {
                        return;
                    }

                    m_strBedFilter = strRegIds;
                    m_objViewer.dw_1.SetRedrawOff();
                    // The filter narrows only the data window. m_dvFilter keeps all rows, so print
                    // recording receives the chosen IDs through m_strBedFilter instead.
                    m_objViewer.dw_1.SetFilter(filter);
                    m_objViewer.dw_1.Filter();
                    m_objViewer.dw_1.Sort();
                    m_objViewer.dw_1.CalculateGroups();
                    m_objViewer.dw_1.SetRedrawOn();
                    m_objViewer.dw_1.Refresh();
                    return;
                }
                else
                {
                    // Cancelling clears the patient choice and shows every loaded row again.
                    m_strBedFilter = "";
                    m_objViewer.dw_1.SetRedrawOff();
                    m_objViewer.dw_1.SetFilter("1=1");
                    m_objViewer.dw_1.Filter();
                    m_objViewer.dw_1.Sort();
                    m_objViewer.dw_1.CalculateGroups();
                    m_objViewer.dw_1.SetRedrawOn();
                    m_objViewer.dw_1.Refresh();
                    return;
                }
            }
            else
            {
                ArrayList arrBedID = new ArrayList();
                {
                    // In other versions the patient picker receives m_dvFilter itself and returns
                    // registration IDs.
                    frmPatientList objList = new frmPatientList(m_dvFilter);
                    if (objList.ShowDialog() == DialogResult.OK)
                    {
                        arrBedID = (ArrayList)objList.m_arrRegId;
                        string filter = "";
                        // Each ID is quoted and followed by a comma, and the last comma is
                        // trimmed: IDs 1 and 2 give "'1','2'".
                        for (int i = 0; i < arrBedID.Count; i++)
                        {
                            filter += "'" + arrBedID[i] + "',";
                        }
                        filter = filter.TrimEnd(",".ToCharArray());
                        // An empty choice returns without changing the filter or m_strBedFilter.
                        if (filter == "")
                        {
                            return;
                        }

                        m_strBedFilter = filter;
                        m_objViewer.dw_1.SetRedrawOff();
                        m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + filter + ")");
                        m_objViewer.dw_1.Filter();
                        m_objViewer.dw_1.Sort();
                        m_objViewer.dw_1.CalculateGroups();
                        m_objViewer.dw_1.SetRedrawOn();
                        m_objViewer.dw_1.Refresh();
                        return;
                    }
                    else
                    {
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
            }
        }
        #endregion

        #region 比较筛选
        internal void m_GetItem()
        {
            // Filtering by item needs the rows of a query.
            if (m_dtRecord == null)
            {
                MessageBox.Show("请选择病区查询后再进程筛选!");
                return;
            }
            if (m_dtRecord.Rows.Count <= 0)
            {
                MessageBox.Show("抱歉，没有找到对应的项目记录!");
                return;
            }
            frmDataFilter frmFilter = new frmDataFilter(); //显示过滤窗体
            frmFilter.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                // The dialog gets the full query result plus its last selection, and lists items
                // by name_vchr under "项目名称".
                frmFilter.PreFilterData = m_dtRecord;
                frmFilter.AfterFilterData = dtbFilter;//过滤之后的数据集
                Dictionary<string, string> dicShowField = new Dictionary<string, string>();
                dicShowField.Add("项目名称", "name_vchr");
                frmFilter.DicShowField = dicShowField;
                frmFilter.ItemSort = "项目名称";

                if (frmFilter.ShowDialog() == DialogResult.OK)
                {
                    string strFilter = string.Empty;

                    dtbFilter = frmFilter.AfterFilterData;

                    // The first column of each kept row is quoted and comma-joined for an "in"
                    // list, and the last comma is trimmed.
                    foreach (DataRow dr in dtbFilter.Rows)
                    {
                        strFilter += "'" + dr[0].ToString() + "',";
                    }
                    strFilter = strFilter.TrimEnd(",".ToCharArray());
                    if (strFilter == "")
                    {
                        return;
                    }

                    // m_dvFilter becomes m_dtRecord's default view with a name filter that
                    // replaces any order-type filter. DwRetrieve is not called here, so the radio
                    // filter and name rewrite are not applied and the title is not rewritten.
                    m_dvFilter = m_dtRecord.DefaultView;
                    m_dvFilter.RowFilter = "name_vchr in (" + strFilter + ")";
                    // The patient choice is cleared, so printing afterwards records the rows of
                    // this view with no ID narrowing.
                    m_strBedFilter = "";
                    DataTable dt = m_dvFilter.ToTable();
                    m_objViewer.dw_1.SetRedrawOff();
                    // The filtered copy replaces the data window's rows, then sorting and grouping
                    // are redone with redraw off.
                    m_objViewer.dw_1.RetrieveExt(dt);
                    m_objViewer.dw_1.Sort();
                    m_objViewer.dw_1.CalculateGroups();
                    m_objViewer.dw_1.SetRedrawOn();
                    m_objViewer.dw_1.Refresh();
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
