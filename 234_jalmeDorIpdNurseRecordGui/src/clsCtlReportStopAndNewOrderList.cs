/*
 * Builds a ward report of new and stopped medical orders and shows it in the form's DataWindow
 * dw_1. The form hands itself over through Set_GUI_Apperance, and m_intData then fills in the
 * default dates, order category and ward. Choosing a ward from the lookup list calls
 * m_lngGetBihTreatBill, which queries new orders, stopped orders or both, merges them into
 * m_dtbRecord and wraps that table in m_dvFilter. DwRetrieve never queries again: it applies the
 * category filter and the patient selection in m_arrRegId to m_dvFilter and rewrites dw_1 row by
 * row. Picking a category or patients only re-runs DwRetrieve, while picking a ward rebuilds the
 * data and clears the patient selection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using System.Data;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// Controller for frmReportStopAndNewOrderList; every method except the constructor and the two
    /// GetUsable helpers reads the form through m_objViewer, so Set_GUI_Apperance must run before
    /// any of them.
    /// </summary>
    public class clsCtlReportStopAndNewOrderList : clsController_Base
    {
        /// <summary>
        /// Data-access object that runs the ward, order-category and order-list queries; it is
        /// created once in the constructor and reused for every query.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;

        /// <summary>
        /// Merged table of new and stopped orders from the last ward query, already sorted by
        /// CODE_CHR; every column holds text.
        /// </summary>
        internal DataTable m_dtbRecord;
        /// <summary>
        /// View over m_dvFilter's source table that DwRetrieve filters by order category. It is
        /// null when the last query returned no rows, which makes DwRetrieve do nothing.
        /// </summary>
        internal DataView m_dvFilter; 
        private frmReportStopAndNewOrderList m_objViewer;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form handed in is of another type, so this controller works
            // only with that one form.
            this.m_objViewer = (frmReportStopAndNewOrderList)frmMDI_Child_Base_in;
        }

        public clsCtlReportStopAndNewOrderList()
        {
            this.m_objManage = new clsDcl_Report_d_bih();
        }

        #region 病区列表

        /// <summary>
        /// 病区列表初始化
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 病区列表重新查找并加入新列表
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objAreaList;
            // Rows are added only when the lookup returns a positive result and a non-empty array;
            // otherwise the list is left as it was.
            if (m_objManage.m_lngFindArea(strFindCode, out objAreaList) > 0 && objAreaList != null && objAreaList.Length != 0)
            {
                // With login information present, areas outside the user's usable area IDs are
                // dropped before display; without it, every area found is shown.
                if (m_objViewer.LoginInfo != null)
                {
                    IList arrUserableArea = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    objAreaList = (clsBIHArea[])GetUsableAreaObject(objAreaList, arrUserableArea).ToArray(typeof(clsBIHArea));
                }
                for (int n012 = 0; n012 < objAreaList.Length; n012++)
                {
                    // Each item shows the area code, with the area name as the second column, and
                    // keeps the area ID in Tag for m_txtAreaSelectItem.
                    ListViewItem lviDept = lvwList.Items.Add(objAreaList[n012].code);
                    lviDept.SubItems.Add(objAreaList[n012].m_strAreaName);
                    lviDept.Tag = objAreaList[n012].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// 选中病区后查询医嘱
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // SubItems[1] is the area name added in m_txtAreaFindItem, and Tag carries the
                // area ID that m_lngGetBihTreatBill reads back.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                // Choosing a ward always triggers a fresh query and rebuilds the report.
                m_lngGetBihTreatBill();
            }
        }
        /// <summary>
        /// 取病区中所有有效病区
        /// </summary>
        /// <param name="p_objArea">病区列表</param>
        /// <param name="p_ilUsableAreaID">有效病区</param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arrReturn = new ArrayList();
            // Null or empty input returns an empty list rather than null, so the caller's ToArray
            // still works.
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arrReturn;
            }
            for (int i = 0; i < p_objArea.Length; i++)            
            {
                if (p_objArea[i] != null)
                { 
                    // The ID is trimmed before lookup, so an ID padded with spaces such as "0101
                    // " still matches "0101". An entry that ArrayList.Contains already finds in
                    // the result is skipped, and input order is kept.
                    if (p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && (!arrReturn.Contains(p_objArea[i])))
                    {
                        arrReturn.Add(p_objArea[i]);
                    }            
                }
            }
            return arrReturn;
        }
        /// <summary>
        /// 取护士站中所有有效的病人
        /// </summary>
        /// <param name="p_objItemArr">病人记录</param>
        /// <param name="p_ilUsableAreaID">有效病区</param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            // Same filtering as GetUsableAreaObject, applied to register records by their
            // m_strAREAID_CHR: null input gives an empty list, null entries are skipped, and IDs
            // are trimmed before matching.
            ArrayList arrReturn = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arrReturn;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null)
                {
                    if (p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && (!arrReturn.Contains(p_objItemArr[i])))
                    {
                        arrReturn.Add(p_objItemArr[i]);
                    }
                }
            }
            return arrReturn;
        }
        #endregion

        #region 医嘱类别列表
        
        /// <summary>
        /// 医嘱类别列表初始化
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtOderCateInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }
        /// <summary>
        /// 医嘱类别列表重新查找并加入新列表
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        public void m_txtOderCateFindItem(string strFindCode, ListView lvwList)
        {
            // The lookup writes into the form's lstOrderCate and clears it first, so every search
            // starts from an empty list.
            m_objViewer.lstOrderCate.Items.Clear();
            clsT_aid_bih_ordercate_VO[] objOderCateList;
            if (m_objManage.m_lngFindOderCate(strFindCode, out objOderCateList) > 0 && objOderCateList != null && objOderCateList.Length != 0)
            {
                //医嘱类别增加全部列----------------------------
                ListViewItem lviOderCate = m_objViewer.lstOrderCate.Items.Add("00");
                lviOderCate.SubItems.Add("全部");
                lviOderCate.Tag = "00";
                //医嘱类别增加全部列------------------------------
                for (int n012 = 0; n012 < objOderCateList.Length; n012++)
                {
                    ListViewItem m_objOderCate = m_objViewer.lstOrderCate.Items.Add(objOderCateList[n012].m_strORDERCATEID_CHR);
                    m_objOderCate.SubItems.Add(objOderCateList[n012].m_strNAME_CHR);
                    // Tag holds the category ID, which m_txtOderCateSelectItem copies to the
                    // category text box for DwRetrieve.
                    m_objOderCate.Tag = objOderCateList[n012].m_strORDERCATEID_CHR;
                }
                // The list is made visible only when the lookup found categories.
                m_objViewer.lstOrderCate.Visible = true;
            }
        }

        /// <summary>
        /// 选中医嘱类别后刷新报表
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtOderCateSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_objViewer.m_txtOderCate.Text = lviSelected.SubItems[1].Text;
                // Only the category filter changes here, so DwRetrieve re-filters the rows already
                // loaded without querying again.
                m_objViewer.m_txtOderCate.Tag = lviSelected.Tag;
                
                DwRetrieve();
            }
        }

        #endregion

        internal void m_lngGetBihTreatBill()
        {
            // A new query resets the patient selection, so the rebuilt report shows every patient
            // until BedList is used again.
            m_arrRegId = new ArrayList();
            
            string strAreaID = "";
            // The category is passed to the queries as an empty string; category filtering is done
            // afterwards in DwRetrieve through m_dvFilter.
            string strOrderCateid = "";
            int intcboOrderType = 0;
            // These fixed values are passed unchanged to the data-access queries.
            int intcboPrivilege = -2;
            int intcboState = 0;

            
            strAreaID = (string)m_objViewer.m_txtArea.Tag;
            // Without a ward ID the method stops after the message, leaving m_dtbRecord,
            // m_dvFilter and dw_1 as they were.
            if (string.IsNullOrEmpty(strAreaID))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }
            // The period comes from the date pickers' Text, parsed with Convert.ToDateTime; text
            // it cannot parse throws here.
            DateTime beginDate = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            DateTime endDate = Convert.ToDateTime(m_objViewer.m_dtpEndDate.Text);
            intcboOrderType = m_objViewer.m_cboOrderType.SelectedIndex;
            
            intcboState = -2;

            DataTable dt = null;
            DataTable dtNew = null;
            // Search type 0 fetches both stopped and new orders, 1 only new orders and 2 only
            // stopped orders; a table not fetched stays null and its merge loop is skipped.
            if (m_objViewer.m_cboSearchType.SelectedIndex == 0)
            {
                m_objManage.GetStopOrderList(strAreaID, strOrderCateid, beginDate, endDate, intcboOrderType, intcboPrivilege, out dt);

                m_objManage.GetNewOrderList(strAreaID, strOrderCateid, beginDate, endDate, intcboOrderType, intcboPrivilege, intcboState, out dtNew);
            }
            else if (m_objViewer.m_cboSearchType.SelectedIndex == 1)
            {
                m_objManage.GetNewOrderList(strAreaID, strOrderCateid, beginDate, endDate, intcboOrderType, intcboPrivilege, intcboState, out dtNew);
            }
            else if (m_objViewer.m_cboSearchType.SelectedIndex == 2)
            {
                m_objManage.GetStopOrderList(strAreaID, strOrderCateid, beginDate, endDate, intcboOrderType, intcboPrivilege, out dt);
            }

             // A fresh table per query; every column is untyped text, so dates are stored already
             // formatted for display.
             m_dtbRecord = new DataTable();
            m_dtbRecord.Columns.Add("CODE_CHR");
            m_dtbRecord.Columns.Add("REGISTERID_CHR");
            m_dtbRecord.Columns.Add("LASTNAME_VCHR");
            m_dtbRecord.Columns.Add("SEX_CHR");
            m_dtbRecord.Columns.Add("INPATIENTID_CHR");
            m_dtbRecord.Columns.Add("deptname_vchr");
            m_dtbRecord.Columns.Add("groupTag");

            m_dtbRecord.Columns.Add("executetype_int");
            m_dtbRecord.Columns.Add("executetype_name");

            m_dtbRecord.Columns.Add("recipeno_int");
            m_dtbRecord.Columns.Add("name_vchr");
            m_dtbRecord.Columns.Add("dosetypename_chr");
            m_dtbRecord.Columns.Add("yongliang");
            m_dtbRecord.Columns.Add("execfreqname_chr");
            m_dtbRecord.Columns.Add("createdate_dat");
            m_dtbRecord.Columns.Add("finishdate_dat");

            m_dtbRecord.Columns.Add("ordercateid_chr");

            System.Globalization.DateTimeFormatInfo dtFormat = new System.Globalization.DateTimeFormatInfo();
            // Dates are read with this pattern set as the short date pattern before they are
            // reformatted for display.
            dtFormat.ShortDatePattern = "yyyy/MM/dd HH:mm:ss";


            if (dtNew!=null && dtNew.Rows.Count > 0)
            {
                for (int i = 0; i < dtNew.Rows.Count; i++)
                {
                    DataRow drNew = this.m_dtbRecord.NewRow();

                    drNew["CODE_CHR"] = dtNew.Rows[i]["code_chr"].ToString();
                    drNew["REGISTERID_CHR"] = dtNew.Rows[i]["registerid_chr"].ToString();
                    drNew["LASTNAME_VCHR"] = dtNew.Rows[i]["lastname_vchr"].ToString();
                    drNew["SEX_CHR"] = dtNew.Rows[i]["sex_chr"].ToString();
                    drNew["INPATIENTID_CHR"] = dtNew.Rows[i]["inpatientid_chr"].ToString();
                    drNew["deptname_vchr"] = dtNew.Rows[i]["deptname_vchr"].ToString();
                    // groupTag marks each row as a new order; the stopped-order loop below uses a
                    // different label, and the sort and the DataWindow both use this column.
                    drNew["groupTag"] = "新开医嘱";

                    drNew["executetype_int"] = dtNew.Rows[i]["executetype_int"].ToString();
                    // Execution type codes 1, 2 and 3 map to long-term, temporary and take-home
                    // names; any other code leaves executetype_name empty.
                    if (dtNew.Rows[i]["executetype_int"].ToString() == "1")
                    {
                        drNew["executetype_name"] = "长期";
                    }
                    else if (dtNew.Rows[i]["executetype_int"].ToString() == "2")
                    {
                        drNew["executetype_name"] = "临时";
                    }
                    else if (dtNew.Rows[i]["executetype_int"].ToString() == "3")
                    {
                        drNew["executetype_name"] = "带药";
                    }

                    drNew["recipeno_int"] = dtNew.Rows[i]["recipeno_int"].ToString();

                    drNew["name_vchr"] = dtNew.Rows[i]["name_vchr"].ToString();

                    drNew["dosetypename_chr"] = dtNew.Rows[i]["dosetypename_chr"].ToString();
                    // Dose text is the amount followed directly by its unit, for example "0.5" and
                    // "g" give "0.5g".
                    drNew["yongliang"] = dtNew.Rows[i]["dosage_dec"].ToString() + dtNew.Rows[i]["dosageunit_chr"].ToString();
                    drNew["execfreqname_chr"] = dtNew.Rows[i]["execfreqname_chr"].ToString();

                    string strcreatedat = dtNew.Rows[i]["createdate_dat"].ToString();
                    // Empty dates are left unset; a non-empty date such as 2024/03/05 08:30:00 is
                    // shown as "03/05 08:30".
                    if (!string.IsNullOrEmpty(strcreatedat))
                    {
                        var creatdate= System.Convert.ToDateTime(strcreatedat, dtFormat);
                        drNew["createdate_dat"] = creatdate.ToString("MM/dd HH:mm");
                        
                    }
                    string strfinishdate = dtNew.Rows[i]["finishdate_dat"].ToString();
                    if (!string.IsNullOrEmpty(strfinishdate))
                    {
                        var finishdate = System.Convert.ToDateTime(strfinishdate, dtFormat);
                    }
                    drNew["ordercateid_chr"] = dtNew.Rows[i]["ordercateid_chr"].ToString();

                    this.m_dtbRecord.Rows.Add(drNew);
                }
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = m_dtbRecord.NewRow();

                    dr["CODE_CHR"] = dt.Rows[i]["code_chr"].ToString();
                    dr["REGISTERID_CHR"] = dt.Rows[i]["registerid_chr"].ToString();
                    dr["LASTNAME_VCHR"] = dt.Rows[i]["lastname_vchr"].ToString();
                    dr["SEX_CHR"] = dt.Rows[i]["sex_chr"].ToString();
                    dr["INPATIENTID_CHR"] = dt.Rows[i]["inpatientid_chr"].ToString();
                    dr["deptname_vchr"] = dt.Rows[i]["deptname_vchr"].ToString();
                    // Stopped-order rows go into the same table as new-order rows, told apart only
                    // by this groupTag value.
                    dr["groupTag"] = "停止医嘱";

                    dr["executetype_int"] = dt.Rows[i]["executetype_int"].ToString();
                    if (dt.Rows[i]["executetype_int"].ToString() == "1")
                    {
                        dr["executetype_name"] = "长期";
                    }
                    else if (dt.Rows[i]["executetype_int"].ToString() == "2")
                    {
                        dr["executetype_name"] = "临时";
                    }
                    else if (dt.Rows[i]["executetype_int"].ToString() == "3")
                    {
                        dr["executetype_name"] = "带药";
                    }

                    dr["recipeno_int"] = dt.Rows[i]["recipeno_int"].ToString();

                    dr["name_vchr"] = dt.Rows[i]["name_vchr"].ToString();

                    dr["dosetypename_chr"] = dt.Rows[i]["dosetypename_chr"].ToString();
                    dr["yongliang"] = dt.Rows[i]["dosage_dec"].ToString() + dt.Rows[i]["dosageunit_chr"].ToString();
                    dr["execfreqname_chr"] = dt.Rows[i]["execfreqname_chr"].ToString();

                    string strcreatedat = dt.Rows[i]["createdate_dat"].ToString();
                    if (!string.IsNullOrEmpty(strcreatedat))
                    {
                        var creatdate = System.Convert.ToDateTime(strcreatedat, dtFormat);
                        dr["createdate_dat"] = creatdate.ToString("MM/dd HH:mm");
                    }
                    string strfinishdate = dt.Rows[i]["finishdate_dat"].ToString();
                    // For stopped orders the finish date is formatted the same way as the create
                    // date and stored.
                    if (!string.IsNullOrEmpty(strfinishdate))
                    {
                        var finishdate = System.Convert.ToDateTime(strfinishdate, dtFormat);
                        dr["finishdate_dat"] = finishdate.ToString("MM/dd HH:mm");
                    }
                    dr["ordercateid_chr"] = dt.Rows[i]["ordercateid_chr"].ToString();

                    this.m_dtbRecord.Rows.Add(dr);
                }
            }

            //m_dtbRecord 按code_chr 排序
            DataView dvSort = m_dtbRecord.DefaultView;
            // Rows are ordered by CODE_CHR ascending and, within one code, by groupTag descending,
            // so each patient's new and stopped orders sit together.
            dvSort.Sort = "[CODE_CHR] asc ,[groupTag] desc ";
            // ToTable copies the rows in sorted order into a new table that replaces m_dtbRecord,
            // so later views start from the sorted data.
            m_dtbRecord = dvSort.ToTable();

            // The DataWindow is cleared first, so an empty result leaves an empty report.
            m_objViewer.dw_1.Reset();
            if (m_dtbRecord != null && m_dtbRecord.Rows.Count > 0)
            {
                // m_dvFilter is recreated over the new table, so an earlier category RowFilter
                // does not carry over until DwRetrieve sets it again.
                m_dvFilter = new DataView(m_dtbRecord);                
                
               //回显病人
                
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    string strRegId = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    // Each registration ID is added to the form's collection once, using the ID as
                    // both key and value.
                    if (!m_objViewer.m_hasRegId.Contains(strRegId))
                    {
                        m_objViewer.m_hasRegId.Add(strRegId, strRegId);
                    }
                }
                DwRetrieve();
            }
            else
            {
                // No rows means no view, which makes DwRetrieve and the patient list work with
                // nothing.
                m_dvFilter = null;
            }
        }

        internal void DwRetrieve()
        {
            // Without data from a successful query there is nothing to filter or show.
            if (m_dvFilter == null)
            {
                return;
            }

            //医嘱类型：
            string strOrderCateid;
            
            if (m_objViewer.m_txtOderCate.Tag != null)
            {
                strOrderCateid = m_objViewer.m_txtOderCate.Tag.ToString();
              // The filter applies only when the tag has no "00" and is longer than one character.
              // A semicolon list such as "01;03;" becomes "01','03", giving the filter
              // ordercateid_chr in ('01','03'). Any tag containing "00" shows all categories.
              if (strOrderCateid.IndexOf("00") == -1 && strOrderCateid.Length > 1)
                {  
                strOrderCateid = strOrderCateid.TrimEnd(';'); 
                strOrderCateid = strOrderCateid.Replace(";", "','");

                m_dvFilter.RowFilter = "ordercateid_chr in ('" + strOrderCateid + "')";
              }
              else
                {
                    // "1=1" keeps every row, which clears any earlier category filter on the view.
                    m_dvFilter.RowFilter = "1=1";
                }
            }
            else
            {
                m_dvFilter.RowFilter = "1=1";
            }


            // Redraw is off while rows are rebuilt and turned back on after the loop.
            m_objViewer.dw_1.SetRedrawOff();
            m_objViewer.dw_1.Reset();
            string strPTime=DateTime.Now.ToString("yyyy年MM月dd日");
                // The report's print-date label is set to today's date.
                m_objViewer.dw_1.Modify("t_ptime.text='" + strPTime + "'");

           
            // The title text follows the same search-type indexes used in m_lngGetBihTreatBill.
            if (m_objViewer.m_cboSearchType.SelectedIndex == 0)
            {
                m_objViewer.dw_1.Modify("t_3.text='病区新开/停止医嘱一览表'");
            }
            else if (m_objViewer.m_cboSearchType.SelectedIndex == 1)
            {
                m_objViewer.dw_1.Modify("t_3.text='病区新开医嘱一览表'");
            }
            else if (m_objViewer.m_cboSearchType.SelectedIndex == 2)
            {
                m_objViewer.dw_1.Modify("t_3.text='病区停止医嘱一览表'");
            }

            // A copy of the filtered rows is taken, so only rows passing the category filter reach
            // the report.
            DataTable dt = m_dvFilter.ToTable();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // An empty m_arrRegId shows all patients; otherwise only rows whose registration
                // ID was picked in BedList are shown.
                if (m_arrRegId.Count <= 0 || m_arrRegId.Contains(dt.Rows[i]["REGISTERID_CHR"].ToString()))
                {
                    // InsertRow returns the new row's number, which each SetItemString call below
                    // fills.
                    int intInsertRow = this.m_objViewer.dw_1.InsertRow(0);

                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "CODE_CHR", dt.Rows[i]["CODE_CHR"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "LASTNAME_VCHR", dt.Rows[i]["LASTNAME_VCHR"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "SEX_CHR", dt.Rows[i]["SEX_CHR"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "deptname_vchr", dt.Rows[i]["deptname_vchr"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "groupTag", dt.Rows[i]["groupTag"].ToString());

                    // The report's executetype_int column receives the readable type name, not the
                    // numeric code.
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "executetype_int", dt.Rows[i]["executetype_name"].ToString());

                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "recipeno_int", dt.Rows[i]["recipeno_int"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "name_vchr", dt.Rows[i]["name_vchr"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "dosetypename_chr", dt.Rows[i]["dosetypename_chr"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "yongliang", dt.Rows[i]["yongliang"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "execfreqname_chr", dt.Rows[i]["execfreqname_chr"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "createdate_dat", dt.Rows[i]["createdate_dat"].ToString());
                    this.m_objViewer.dw_1.SetItemString(intInsertRow, "finishdate_dat", dt.Rows[i]["finishdate_dat"].ToString());
                    
                }
            }


            this.m_objViewer.dw_1.SetRedrawOn();
            // Group values are recalculated after all rows are in, then the report is made
            // read-only so the user cannot edit the printed data.
            this.m_objViewer.dw_1.CalculateGroups();
            this.m_objViewer.dw_1.CalculateGroups();
            this.m_objViewer.dw_1.Refresh();
            this.m_objViewer.dw_1.Modify("DataWindow.Readonly='yes'");
        }

        internal void ViewTheDataWindow()
        {
            try
            {
                // The ZZSY hjalriria setting uses the DataWindow preview; every other setting uses
                // the print dialog.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ZZSY)
                {
                    DWPrintPreview objDWPrintPreview =
                        new DWPrintPreview(this.m_objViewer.dw_1);
                    objDWPrintPreview.ShowDialog();
                }
                else
                {
                    frmPrintDialog frmDialog = new frmPrintDialog(this.m_objViewer.dw_1);
                    frmDialog.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                // Any error from the preview or print dialog is shown in a message box, not passed
                // on to the caller.
                clsMessageBox.Show(ex.Message);
            }
        }
        internal void m_intData()
        {
            // The DataWindow must get its library list and object before Modify, Reset or
            // InsertRow are used on it.
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.m_objViewer.dw_1.DataWindowObject = "d_new_stop_order_list";
            // The paper size is set through a DataWindow Modify expression.
            this.m_objViewer.dw_1.Modify("DataWindow.Print.Paper.Size='9'");


            // The default period runs from the start to the end of today.
            m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
             m_objViewer.m_txtOderCate.Text = "全部";
             // The default category tag "00" is the one DwRetrieve treats as no filter.
             m_objViewer.m_txtOderCate.Tag = "00";


            // The ward defaults to the login's inpatient area; m_lngGetBihTreatBill shows its
            // message if that area ID is empty.
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
            
            m_objViewer.m_cboOrderType.SelectedIndex = 0;
            // Search type index 0 queries both new and stopped orders.
            m_objViewer.m_cboSearchType.SelectedIndex = 0;
            
            m_objViewer.m_txtArea.Focus();
        }
        /// <summary>
                /// 打印当前的DataWindow数据
                /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                PrintDialog objPrintDialog = new PrintDialog();
                // Printing happens only when the dialog is confirmed, and it uses the printer
                // chosen in the dialog.
                if (objPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = objPrintDialog.PrinterSettings.PrinterName;
                    m_objViewer.dw_1.Print(false, false);
                }
            }
            catch (System.Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Registration IDs picked in BedList; an empty list means every patient is shown.
        /// m_lngGetBihTreatBill resets it for each new query.
        /// </summary>
        private ArrayList m_arrRegId = new ArrayList();
        internal void BedList()
        {
          frmPatientList frmPatientListObj = 
           new frmPatientList(m_dvFilter);
          if (frmPatientListObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
          {
              // On OK the new patient selection replaces the old one and the report is redrawn
              // from the data already loaded.
              m_arrRegId = frmPatientListObj.m_arrRegId;
              this.DwRetrieve();
          }         
        
        }
    }
}
