/*
 * Drives the void-order report window. It fills the ward and order-category lookup lists, queries
 * voided orders for the chosen ward, bed, date range and order type, and loads the rows into the
 * viewer's dwData grid for display and printing. m_intData sets the defaults first. Choosing a
 * ward reruns m_lngGetBihTreatBill, which stores the rows in m_dtbRecord and a view over them in
 * m_dvFilter. DwRetrieve applies the category filter on that view and reloads the grid, and
 * BedList narrows the grid further to patients picked in frmPatientList. Every method works
 * through m_objViewer, so Set_GUI_Apperance must run before any of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;


namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 作废医嘱清单报表控制层
    /// </summary>
    internal class clsCtlReportVoidOrderList : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 业务类实例化
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// 每条记录的信息
        /// </summary>
        internal DataTable m_dtbRecord;
        /// <summary>
        /// DataView
        /// </summary>
        internal DataView m_dvFilter;
        /// <summary>
        /// 界面对象
        /// </summary>
        private frmReportVoidOrderList m_objViewer;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtlReportVoidOrderList()
        {
            // One data access object serves the ward, order-category and void-order queries below.
            m_objManage = new clsDcl_Report_d_bih();
        }


        /// <summary>
        /// 指定窗体外观。
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体对象</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the form to be a frmReportVoidOrderList; every later method reads
            // its controls through this field.
            m_objViewer = (frmReportVoidOrderList)frmMDI_Child_Base_in;
        }


        #region 病区 相关的方法

        /// <summary>
        /// 病区ListView初始化
        /// </summary>
        /// <param name="lvwList">ListView</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // The two columns match the items m_txtAreaFindItem adds: the code as item text and
            // the ward name as the only sub-item, which m_txtAreaSelectItem reads back as
            // SubItems[1].
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }


        /// <summary>
        /// 查找内容加到lvw(病区) 
        /// </summary>
        /// <param name="strFindCode">查询code</param>
        /// <param name="lvwList">ListView</param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            jalmeDor.Ipd.ValueObject.clsBIHArea[] arrFindArea;
            // A non-positive result from the lookup or an empty array leaves the list as it is;
            // existing items are not cleared here.
            if (m_objManage.m_lngFindArea(strFindCode, out arrFindArea) <= 0) return;
            if (arrFindArea == null || arrFindArea.Length <= 0)
            {
                return;
            }
            // Without login info every found ward is listed; with it, only wards whose trimmed ID
            // is in the user's usable-area list remain.
            if (m_objViewer.LoginInfo != null)
            {
                IList ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                arrFindArea = (jalmeDor.Ipd.ValueObject.clsBIHArea[])GetUsableAreaObject(arrFindArea, ilUsableAreaID).ToArray(typeof(jalmeDor.Ipd.ValueObject.clsBIHArea));
            }
            for (int i = 0; i < arrFindArea.Length; i++)
            {
                ListViewItem item = lvwList.Items.Add(arrFindArea[i].code);
                item.SubItems.Add(arrFindArea[i].m_strAreaName);
                // The ward ID travels in Tag, so selection can store it on m_txtArea without
                // another lookup.
                item.Tag = arrFindArea[i].m_strAreaID;
            }
        }

        /// <summary>
        /// lvw(病区)触发txtArea的TEXT
        /// </summary>
        /// <param name="lviSelected">ListViewItem</param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected == null) return;
            // The name goes to the text box and the ID to its Tag, which m_lngGetBihTreatBill then
            // reads to rerun the query for the new ward.
            m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
            m_objViewer.m_txtArea.Tag = lviSelected.Tag;
            m_lngGetBihTreatBill();
        }

        /// <summary>
        /// 取出可以管理病区数组
        /// </summary>
        /// <param name="p_objArea">病区对象数组</param>
        /// <param name="p_ilUsableAreaID">可以管理病区IDC集合接口</param>
        /// <returns>取出可以管理病区数组</returns>
        public ArrayList GetUsableAreaObject(jalmeDor.Ipd.ValueObject.clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arlPatient = new ArrayList();
            // Null or empty input gives an empty list rather than null, so callers can call
            // ToArray on the result directly.
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arlPatient;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                // A ward is kept when it is non-null, its trimmed ID is in p_ilUsableAreaID and
                // ArrayList.Contains does not already find it; e.g. IDs " 01" and "02" with usable
                // list {"01"} keep only the first. p_ilUsableAreaID must be non-null whenever the
                // array has entries.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !arlPatient.Contains(p_objArea[i])) arlPatient.Add(p_objArea[i]);
            }
            return arlPatient;
        }

        /// <summary>
        /// 取出可以管理病人登记数组
        /// </summary>
        /// <param name="p_objItemArr">病人登记对象数组</param>
        /// <param name="p_ilUsableAreaID">可以管理病区IDC集合接口</param>
        /// <returns>取出可以管理病人登记数组</returns>
        public ArrayList GetUsableRegisterObject(jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arlPatient = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arlPatient;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // Same rule as GetUsableAreaObject, applied to the registration's trimmed
                // m_strAREAID_CHR.
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !arlPatient.Contains(p_objItemArr[i]))
                    arlPatient.Add(p_objItemArr[i]);
            }
            return arlPatient;

        }
        #endregion

        #region 医嘱类型

        /// <summary>
        /// 医嘱类型ListView初始化2007-08-31
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtOderCateInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 查找医嘱类型
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        public void m_txtOderCateFindItem(string strFindCode, ListView lvwList)
        {
            // Results go to the viewer's lstOrderCate, which is cleared first, so each search
            // replaces the previous list.
            m_objViewer.lstOrderCate.Items.Clear();
            jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] vo;
            if (m_objManage.m_lngFindOderCate(strFindCode, out vo) <= 0)
                return;
            if (vo == null || vo.Length <= 0)
                return;

            #region 全部
            // A leading "00" entry stands for all categories, and DwRetrieve treats any tag
            // containing "00" as no filter. It is added only when the search found at least one
            // category.
            ListViewItem liTemp = m_objViewer.lstOrderCate.Items.Add("00");
            liTemp.SubItems.Add("全部");
            liTemp.Tag = "00";
            #endregion

            for (int i = 0; i < vo.Length; i++)
            {
                ListViewItem item = m_objViewer.lstOrderCate.Items.Add(vo[i].m_strORDERCATEID_CHR);
                item.SubItems.Add(vo[i].m_strNAME_CHR);
                item.Tag = vo[i].m_strORDERCATEID_CHR;
            }
            // The list is made visible only after a successful search; an empty result leaves it
            // cleared with its previous visibility.
            m_objViewer.lstOrderCate.Visible = true;
        }

        /// <summary>
        /// 将医嘱类型代码加到m_txtOder的Tag中
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtOderCateSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected == null) return;
            m_objViewer.m_txtOderCate.Text = lviSelected.SubItems[1].Text;
            // DwRetrieve refilters the rows already loaded using this tag, without querying again.
            m_objViewer.m_txtOderCate.Tag = lviSelected.Tag;

            DwRetrieve();
        }
        #endregion

        #region 方法

        /// <summary>
        /// 根据输入的条件取出作废医嘱信息
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string strAreaID = "";                //病区ID
            string strBedID = "";                 //病床ID
            int m_intExecuteType = 0;
            int ISRECRUIT_INT = 0;
            // The ward ID comes from the Tag set by m_txtAreaSelectItem or m_intData. A null or
            // empty Tag stops here with a message and leaves the grid untouched.
            strAreaID = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(strAreaID))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }
            // Both dates are parsed back from the picker text that m_intData formats; text that
            // Convert.ToDateTime cannot parse throws here.
            DateTime dtmBeginTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);    //起始日期
            DateTime dtmEndTime = Convert.ToDateTime(m_objViewer.m_dtpEndDate.Text);       //结束日期
            strBedID = m_objViewer.m_txtBedId.Text.ToString().Trim();

            getTheExecuteType(out m_intExecuteType, out ISRECRUIT_INT);
            // The call's return value is ignored; only m_dtbRecord decides what happens next.
            m_objManage.m_lngGetVoidOrderList(strAreaID, strBedID, dtmBeginTime, dtmEndTime, m_intExecuteType, ISRECRUIT_INT, out m_dtbRecord);

            // The grid is emptied before the row check, so a query with no rows leaves it blank.
            m_objViewer.dwData.Reset();

            if (m_dtbRecord != null && m_dtbRecord.Rows.Count > 0)
            {
                // m_dvFilter wraps the full result; DwRetrieve and BedList work on this view
                // rather than querying again.
                m_dvFilter = new DataView(m_dtbRecord);
                //存储找到的所有的regID
                for (int index = 0; index < m_dvFilter.Count; index++)
                {
                    string strRegId = m_dvFilter[index]["REGISTERID_CHR"].ToString();
                    // m_hasRegId is keyed by the registration ID itself, and the Contains check
                    // avoids adding a key twice; e.g. ten orders for two patients add two keys. It
                    // is not cleared here, so IDs from earlier queries stay.
                    if (!m_objViewer.m_hasRegId.Contains(strRegId))
                    {
                        m_objViewer.m_hasRegId.Add(strRegId, strRegId);
                    }
                }
                DwRetrieve();
            }
            else
            {
                // A null view makes DwRetrieve return at once, and BedList passes it to
                // frmPatientList as it is.
                m_dvFilter = null;
            }
        }

        /// <summary>
        /// 过滤数据，刷新dw
        /// </summary>
        internal void DwRetrieve()
        {
            // There is nothing to show before a query that returned rows.
            if (m_dvFilter == null)
            {
                return;
            }
            string strFilter;
            if (m_objViewer.m_txtOderCate.Tag != null)
            {
                string order = m_objViewer.m_txtOderCate.Tag.ToString();
                // The tag is read as semicolon-separated IDs with a trailing ';': "01;03;" loses
                // its last character to become "01;03", then "01','03", giving ordercateid_chr in
                // ('01','03'). A tag containing "00" anywhere, or only one character long, shows
                // all rows through "1=1".
                if (order.IndexOf("00") == -1 && order.Length > 1)
                {
                    order = order.Remove(order.Length - 1, 1);
                    order = order.Replace(";", "','");
                    strFilter = "ordercateid_chr in ('" + order + "')";
                    m_dvFilter.RowFilter = strFilter;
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
            // Redraw stays off from here until SetRedrawOn below, so the grid repaints once after
            // the load, sort and grouping.
            m_objViewer.dwData.SetRedrawOff();
            // ToTable copies only the rows passing RowFilter, so the replacements below change
            // this copy and leave m_dtbRecord with its original values.
            DataTable dtb = m_dvFilter.ToTable();
            for (int i = 0; i <= dtb.Rows.Count - 1; i++)
            {
                // executetype_int is replaced by its label: 1 becomes 长期, 2 becomes 临时 and any
                // other number becomes 带药.
                if (Convert.ToInt32(dtb.Rows[i]["executetype_int"].ToString()) == 1)
                    dtb.Rows[i]["executetype_int"] = "长期";
                else if (Convert.ToInt32(dtb.Rows[i]["executetype_int"].ToString()) == 2)
                    dtb.Rows[i]["executetype_int"] = "临时";
                else
                    dtb.Rows[i]["executetype_int"] = "带药";
                //给药物名称相关字段截取最长字符串，规定物品名称最大长度之后，进行换行
                dtb.Rows[i]["NAME_VCHR"] = clsCommon.GetBreakString(dtb.Rows[i]["NAME_VCHR"].ToString(), 8, 133, 1);
            }
            // Resetting the grid filter drops any patient filter set by BedList, so a category
            // change shows all patients again.
            m_objViewer.dwData.SetFilter("1=1");
            m_objViewer.dwData.Retrieve(dtb);
            m_objViewer.dwData.Sort();
            m_objViewer.dwData.CalculateGroups();
            m_objViewer.dwData.SetRedrawOn();
            m_objViewer.dwData.Refresh();
        }


        /// <summary>
        /// 得到医嘱活动类型
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            // The defaults 0 and -1 stay when m_rdoALL is checked or no radio in the chain is.
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (m_objViewer.m_rdoALL.Checked)
                m_intExecuteType = 0;
            else if (m_objViewer.m_rdoLong.Checked)
            {
                // m_rdoLong gives (1,0), m_rdoLongRe (1,1), m_rdoShort (2,0) and m_rdoShortRe
                // (2,1); the second value goes to the query as ISRECRUIT_INT.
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


            // This check sits outside the chain, so m_rdoTakeMed overrides the type to 3 while
            // ISRECRUIT_INT keeps whatever the chain set, e.g. (3,-1) when none of those radios
            // was checked.
            if (m_objViewer.m_rdoTakeMed.Checked)
                m_intExecuteType = 3;
        }

        /// <summary>
        /// 查看数据窗口打印预览
        /// </summary>
        internal void ViewTheDataWindow()
        {
            // Any exception raised while building or showing either preview is shown in a message
            // box instead of propagating.
            try
            {
                // Only this hjalriria setting uses the DataWindow preview; all others use the
                // common print dialog.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HYZXYY)
                {
                    DWPrintPreview dwPrint = new DWPrintPreview(m_objViewer.dwData);
                    dwPrint.ShowDialog();
                }
                else
                {
                    frmPrintDialog frmPreview = new frmPrintDialog(m_objViewer.dwData);
                    frmPreview.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        internal void m_intData()
        {
            // Binds dwData to the d_void_order_list object from the ipd.nurse.record library,
            // which DwRetrieve later loads.
            m_objViewer.dwData.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            m_objViewer.dwData.DataWindowObject = "d_void_order_list";
            m_objViewer.m_txtOderCate.Text = "全部";
            // Tag "00" makes DwRetrieve show every category until the user picks one.
            m_objViewer.m_txtOderCate.Tag = "00";
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            // The ward defaults to the login's inpatient area; if that ID is empty,
            // m_lngGetBihTreatBill shows its maintenance message.
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
            // The dates default to today from 00:00 to 23:59, written in the text form that
            // m_lngGetBihTreatBill parses back.
            m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            m_objViewer.m_txtArea.Focus();
        }

        /// <summary>
        /// 打印
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                System.Windows.Forms.PrintDialog dlgPrint = new PrintDialog();

                // Cancelling the dialog prints nothing; on OK the chosen printer name is copied to
                // dwData before printing.
                if (dlgPrint.ShowDialog() == DialogResult.OK)
                {
                    m_objViewer.dwData.PrintProperties.PrinterName = dlgPrint.PrinterSettings.PrinterName;
                    m_objViewer.dwData.Print(false, false);
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Narrows the loaded grid to patients picked in frmPatientList, which receives the current
        /// m_dvFilter (null after an empty query). Picked IDs 1001 and 1002 give '1001','1002' and
        /// the filter t_opr_bih_order_registerid_chr in ('1001','1002').
        /// </summary>
        internal void BedList()
        {
            ArrayList arrListRegID = new ArrayList();
            frmPatientList frmPatientList = new frmPatientList(m_dvFilter);
            if (frmPatientList.ShowDialog() == DialogResult.OK)
            {
                arrListRegID = frmPatientList.m_arrRegId;
                string strRegID = "";
                for (int i = 0; i < arrListRegID.Count; i++)
                {
                    strRegID += "'" + arrListRegID[i] + "',";
                }
                // Only the trailing comma is trimmed; an OK with no patients picked leaves the
                // grid and its current filter as they are.
                strRegID = strRegID.TrimEnd(",".ToCharArray());
                if (strRegID == "") return;
                m_objViewer.dwData.SetRedrawOff();
                m_objViewer.dwData.SetFilter("t_opr_bih_order_registerid_chr in (" + strRegID + ")");
                m_objViewer.dwData.Filter();
                m_objViewer.dwData.Sort();
                m_objViewer.dwData.CalculateGroups();
                m_objViewer.dwData.SetRedrawOn();
                m_objViewer.dwData.Refresh();
            }
            else
            {
                // Cancelling resets the grid filter to "1=1", showing every loaded row again.
                m_objViewer.dwData.SetRedrawOff();
                m_objViewer.dwData.SetFilter("1=1");
                m_objViewer.dwData.Filter();
                m_objViewer.dwData.Sort();
                m_objViewer.dwData.CalculateGroups();
                m_objViewer.dwData.SetRedrawOn();
                m_objViewer.dwData.Refresh();
            }
        }


        #endregion
    }
}
