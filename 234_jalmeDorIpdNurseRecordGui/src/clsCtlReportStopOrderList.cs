/*
 * Drives the stopped-order report form. Set_GUI_Apperance binds the frmReportStopOrderList
 * instance, and m_intData sets the layout and defaults. m_lngGetBihTreatBill then fetches stopped
 * orders for the chosen ward, period, bed and the order type picked by radio buttons. The result
 * is held in m_dtbRecord, viewed through m_dvFilter, filtered by category in DwRetrieve and loaded
 * into dw_1 as a cleaned copy. Ward choices are limited to the login's usable wards, and BedList,
 * preview and print work on dw_1 as loaded.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.PrintPreview;


namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    //停止医嘱报告单
    internal class clsCtlReportStopOrderList : clsController_Base
    {
        /// <summary>
        /// Data-access object for the ward and category lookups and the stopped-order query.
        /// </summary>
        clsDcl_Report_d_bih m_objManage;
        internal DataTable m_dtbRecord;
        /// <summary>
        /// Category-filtered view over m_dtbRecord. It is null before any query and after a query
        /// with no rows, so DwRetrieve then returns without change.
        /// </summary>
        internal DataView m_dvFilter;
        private frmReportStopOrderList m_objViewer;

        public clsCtlReportStopOrderList()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Must run before any other method, since they all read the form through m_objViewer.
            // The cast throws for any other form type.
            m_objViewer = (frmReportStopOrderList)frmMDI_Child_Base_in;
        }

        #region 区域查询

        /// <summary>
        /// 加载区域查询列
        /// </summary>
        /// <param name="lvwList">科室ListView</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 查询区域
        /// </summary>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            //如果找到 将结果返回到lvwList中
            clsBIHArea[] p_objArea;
            // Nothing is added unless the lookup succeeds with at least one ward.
            if (m_objManage.m_lngFindArea(strFindCode, out p_objArea) > 0 &&
                p_objArea != null && p_objArea.Length != 0)
            {
                if (m_objViewer.LoginInfo != null)
                {
                    IList p_ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;

                    // Only wards in the login's usable-ID list remain; with no login info, every
                    // ward found is kept.
                    p_objArea = (clsBIHArea[])GetUsableAreaObject(p_objArea, p_ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }

                for (int i = 0; i < p_objArea.Length; i++)
                {
                    ListViewItem objlstItem = lvwList.Items.Add(p_objArea[i].code);      //科室ID
                    objlstItem.SubItems.Add(p_objArea[i].m_strAreaName);   //科室名称
                    // The Tag keeps the ward ID, which m_txtAreaSelectItem copies to m_txtArea.Tag
                    // for the query.
                    objlstItem.Tag = p_objArea[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// 区域选中事件
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;

                // Choosing a ward runs the query again at once.
                m_lngGetBihTreatBill();
            }
        }

        #endregion

        /// <summary>
        /// 得到病人对应的区域权限列表
        /// </summary>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            // Keeps non-null wards whose trimmed ID is in the usable list, once each. For example,
            // IDs "01 " and "02" with the list {"01"} keep only the first. Null or empty input
            // gives an empty list.
            ArrayList p_arlbed = new ArrayList();
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return p_arlbed;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim())
                    && !p_arlbed.Contains(p_objArea[i]))
                {
                    p_arlbed.Add(p_objArea[i]);
                }
            }

            return p_arlbed;
        }

        /// <summary>
        /// 查询相关医师登记
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            // Same rule as GetUsableAreaObject, keyed on the trimmed m_strAREAID_CHR of each
            // registration.
            ArrayList p_arlbed = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return p_arlbed;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim())
                    && !p_arlbed.Contains(p_objItemArr[i]))
                {
                    p_arlbed.Add(p_objItemArr[i]);
                }
            }

            return p_arlbed;
        }

        #region 医嘱分类查询

        /// <summary>
        /// 加载医嘱分类查询列
        /// </summary>
        /// <param name="lvwList">医嘱分类ListView</param>
        public void m_txtOderCateInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 查询医嘱分类
        /// </summary>
        public void m_txtOderCateFindItem(string strFindCode, ListView lvwList)
        {
            // Fills the form's lstOrderCate, which is cleared first so a new search replaces the
            // old one.
            m_objViewer.lstOrderCate.Items.Clear();
            //如果找到 将结果返回到lvwList中
            clsT_aid_bih_ordercate_VO[] p_objOderCate;
            if (m_objManage.m_lngFindOderCate(strFindCode, out p_objOderCate) > 0 &&
                p_objOderCate != null && p_objOderCate.Length != 0)
            {
                // The "00" row means all categories, because DwRetrieve drops the category filter
                // for any tag containing "00".
                ListViewItem objlstItem = m_objViewer.lstOrderCate.Items.Add("00");      //医护类型ID
                objlstItem.SubItems.Add("全部");   //医护类型
                objlstItem.Tag = "00";

                for (int i = 0; i < p_objOderCate.Length; i++)
                {
                    ListViewItem lstItem = m_objViewer.lstOrderCate.Items.Add(p_objOderCate[i].m_strORDERCATEID_CHR);      //医嘱类型ID
                    lstItem.SubItems.Add(p_objOderCate[i].m_strNAME_CHR);   //医嘱类型名称
                    lstItem.Tag = p_objOderCate[i].m_strORDERCATEID_CHR;
                }
                m_objViewer.lstOrderCate.Visible = true;
            }
        }

        /// <summary>
        /// 医嘱分类选中事件
        /// </summary>
        public void m_txtOderCateSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_objViewer.m_txtOderCate.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtOderCate.Tag = lviSelected.Tag;

                // Re-filters the rows already held; no new query is made.
                DwRetrieve();
            }
        }

        #endregion

        #region 查询医疗报告

        /// <summary>
        /// 查询医疗报告用品的方法
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string strAreaID = "";
            string strRegisterId = "";
            int intExecuteState = 0;
            int ISRECRUIT_INT = 0;
            //获得病区ID
            strAreaID = (string)m_objViewer.m_txtArea.Tag;

            // Without a ward ID in the Tag, the query is skipped and dw_1 keeps its previous rows.
            if (string.IsNullOrEmpty(strAreaID))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            //获得开始时间
            DateTime m_dtmBeginTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            // The dates are parsed from the picker text set in m_intData or by the user; text that
            // cannot be parsed throws here.
            DateTime m_dtmEndTime = Convert.ToDateTime(m_objViewer.m_dtpEndDate.Text);

            //得到病床号
            strRegisterId = m_objViewer.m_txtBedId.Text.ToString().Trim();

            //医嘱类型
            getTheExecuteType(out intExecuteState, out ISRECRUIT_INT);

            //调用方法
            long lngRes = m_objManage.GetStopOrderList(strAreaID, strRegisterId,
                m_dtmBeginTime, m_dtmEndTime,
                intExecuteState, ISRECRUIT_INT, out m_dtbRecord);

            // The column is dropped only when a table came back, and Remove throws if that table
            // has no createdate_dat column.
            if (m_dtbRecord != null)
                m_dtbRecord.Columns.Remove("createdate_dat");       //由于与医师工作站该列数据格式一样，所以删除，为了有pacs和lis数据，通过医嘱终止时间比较
            // dw_1 is cleared before the result is checked, so an empty result blanks the report.
            m_objViewer.dw_1.Reset();
            if (m_dtbRecord != null && m_dtbRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtbRecord);


                //医师选择界面的床位列表
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    string strTempregid = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    //buttontag中未加入收治登记ID，则加入此ID，供弹出医师列表使用
                    if (!m_objViewer.m_hasRegId.Contains(strTempregid))
                    {
                        // Each registration ID is added once, as key and value, and IDs from
                        // earlier queries stay.
                        m_objViewer.m_hasRegId.Add(strTempregid, strTempregid);
                    }
                }

                DwRetrieve();
            }
            else
            {
                // Clearing the view keeps category changes from showing rows of an earlier query.
                m_dvFilter = null;
            }
        }
        #endregion

        #region 重新查询DW，根据选择条件
        /// <summary>
        /// Applies the category in m_txtOderCate.Tag to m_dvFilter and loads the result into dw_1.
        /// </summary>
        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            if (m_objViewer.m_txtOderCate.Tag != null)
            {
                string strCate = m_objViewer.m_txtOderCate.Tag.ToString();
                if (strCate.IndexOf("00") == -1 && strCate.Length > 1)
                {
                    // TrimEnd removes every trailing ';' and nothing else, then each inner ';'
                    // becomes "','". So "A;B;" gives ordercateid_chr in ('A','B'), and a single ID
                    // such as "12" gives ordercateid_chr in ('12'). Tags containing "00", or one
                    // character or shorter, show all rows.
                    strCate = strCate.TrimEnd(';');
                    strCate = strCate.Replace(";", "','");
                    m_dvFilter.RowFilter = "ordercateid_chr in ('" + strCate + "')";
                }
                else
                {
                    m_dvFilter.RowFilter = "1=1";
                }
            }
            else
            {
                m_dvFilter.RowFilter = "1=1";
            }
            // Redraw stays off while rows are loaded, sorted and grouped.
            m_objViewer.dw_1.SetRedrawOff();
            // The ToTable copy is what gets edited, so m_dtbRecord keeps its original dates.
            DataTable p_dtbFilter = m_dvFilter.ToTable();
            for (int i = 0; i < p_dtbFilter.Rows.Count; i++)
            {
                //完成日期为空时
                if (Convert.ToDateTime(p_dtbFilter.Rows[i]["FINISHDATE_DAT"]).ToString("yyyy-MM-dd") == "0001-01-01")
                {
                    // A 0001-01-01 finish date (DateTime.MinValue) is shown blank.
                    p_dtbFilter.Rows[i]["FINISHDATE_DAT"] = DBNull.Value;
                }
            }
            m_objViewer.dw_1.Retrieve(p_dtbFilter);

            // Sorting and regrouping after loading keep group breaks in line with the new rows.
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }
        #endregion

        #region 医嘱类型
        /// <summary>
        /// Reads the radio buttons into (execute type, state): m_rdoALL gives (0, -1), m_rdoLong
        /// (1, 0), m_rdoLongRe (1, 1), m_rdoShort (2, 0), m_rdoShortRe (2, 1). m_rdoTakeMed then
        /// forces type 3 but keeps the state, so m_rdoLongRe plus m_rdoTakeMed gives (3, 1). With
        /// nothing checked the result is (0, -1).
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
        #endregion

        #region 查看数据窗体
        internal void ViewTheDataWindow()
        {
            try
            {
                // The hjalriria setting picks the preview window. Errors go to a message box.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LanvoNia)
                {
                    DWPrintPreview p_dwpPrintPreview = new DWPrintPreview(m_objViewer.dw_1);
                    p_dwpPrintPreview.ShowDialog();
                }
                else
                {
                    frmPrintDialog f = new frmPrintDialog(m_objViewer.dw_1);
                    f.ShowDialog();
                }
            }
            catch (Exception p_expError)
            {
                clsMessageBox.Show(p_expError.Message);
                return;
            }
        }
        #endregion

        #region 初始化数据窗体
        internal void m_intData()
        {
            #region datawindow
            // Points dw_1 at the d_stop_order_list layout that DwRetrieve fills.
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            m_objViewer.dw_1.DataWindowObject = "d_stop_order_list";
            #endregion
            m_objViewer.m_txtOderCate.Text = "全部";
            // The "00" tag means no category filter.
            m_objViewer.m_txtOderCate.Tag = "00";
            //默认填入登陆人的病区
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            // The login's inpatient ward becomes the default, and its ID in the Tag is required by
            // m_lngGetBihTreatBill.
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;

            // Defaults the period to today, 00:00 to 23:59, as text that the query parses.
            m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

            m_objViewer.m_txtArea.Focus();
        }
        # endregion

        #region 打印数据
        internal void PrintTheDwData()
        {
            try
            {
                PrintDialog p_printdlgPrinter = new PrintDialog();
                if (p_printdlgPrinter.ShowDialog() == DialogResult.OK)
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName =
                        p_printdlgPrinter.PrinterSettings.PrinterName;
                    // Only the printer name from the dialog is applied before printing.
                    m_objViewer.dw_1.Print(false, false);
                }
            }
            catch (Exception p_expError)
            {
                // Print errors are shown and not passed on.
                clsMessageBox.Show(p_expError.Message);
                return;
            }
        }
        #endregion

        internal void BedList()
        {
            ArrayList arrRegId = new ArrayList();

            // The patient list gets the current view, which is null before any query or after an
            // empty one.
            frmPatientList f = new frmPatientList(m_dvFilter);

            if (f.ShowDialog() == DialogResult.OK)
            {
                arrRegId = f.m_arrRegId;
                string reg = "";
                for (int i = 0; i < arrRegId.Count; i++)
                {
                    // Builds a quoted list such as 'R1','R2' from the selected IDs, then trims the
                    // last comma.
                    reg = reg + "'" + arrRegId[i] + "',";
                }
                reg = reg.TrimEnd(",".ToCharArray());
                if (reg == "")
                {
                    // An empty selection leaves dw_1's current filter in place.
                    return;
                }

                m_objViewer.dw_1.SetRedrawOff();
                // Filters inside dw_1 only; m_dvFilter and its category filter are not touched.
                m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + reg + ")");
                m_objViewer.dw_1.Filter();
                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
                return;
            }

            // Cancelling clears the patient filter so every loaded row shows again.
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
