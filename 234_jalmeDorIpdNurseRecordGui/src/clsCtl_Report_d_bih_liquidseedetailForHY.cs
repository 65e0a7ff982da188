/*
 * Loads a ward's infusion order execution rows and filters them by the form's options. It lays the
 * rows out as fixed-size blocks across two side-by-side child data windows, prints them, and
 * stores a print date for each printed order execution. Set_GUI_Apperance must run first, because
 * every other method reads the form through m_objViewer. m_lngGetBihTreatBill fills m_dtRecord and
 * m_dvFilter, and DwRetrieve, BedList and PrintTheDwData then work on that view. DwRetrieve
 * applies the filter from RadioCheckedChanged, sorts the view and builds the layout. The progress
 * bar in frmProBar is shared between the query and the layout pass, and whichever method opened it
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using jalmeDor.Ipd.Base.Gui;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 床头卡血糖针打印
    /// </summary>
    class clsCtl_Report_d_bih_liquidseedetailForHY : clsController_Base
    {
        #region 字段

        /// <summary>
        /// Data-access object behind every query and update here: the area lookup, the two
        /// execution-row queries and the print-date update.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Raw rows returned by the last query, before the form's filter is applied.
        /// </summary>
        private System.Data.DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord that carries the current RowFilter and Sort. It is null when the
        /// last query returned no rows, and DwRetrieve then stops early.
        /// </summary>
        private System.Data.DataView m_dvFilter = null;
        /// <summary>
        /// 查询类型
        /// </summary>
        private int m_intSerchType = 0;
        /// <summary>
        /// Printer selector passed to clsBIHPublic.s_strGetPrinterName. -1 makes PrintTheDwData ask
        /// the user with a print dialog instead.
        /// </summary>
        internal int m_intPrinterType = -1;
        /// <summary>
        /// Progress window shared by the query and DwRetrieve. DwRetrieve reuses it only while it
        /// is still visible.
        /// </summary>
        jalmeDor.Ipd.Base.Gui.frmSearchProgressBar frmProBar = null;
        /// <summary>
        /// Form this controller drives, cast from the window passed to Set_GUI_Apperance.
        /// </summary>
        private frmReport_d_bih_liquidseedetailForHY m_objViewer;

        #endregion
        /// <summary>
        /// Quoted, comma-separated registration ids chosen in BedList, such as 'R1','R2'. An empty
        /// value means no patient restriction in RadioCheckedChanged.
        /// </summary>
        string m_strRegID = "";

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_Report_d_bih_liquidseedetailForHY()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }
        #endregion

        #region 基类说明
        /// <summary>
        /// 设置界面对象参数
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">输入参数：主界面-IApplication_UI</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //调用父类，完成frmMDI_Child_Base_in窗体初始化
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast assumes the window passed in is a frmReport_d_bih_liquidseedetailForHY. All
            // later methods depend on this field being set here.
            m_objViewer = (frmReport_d_bih_liquidseedetailForHY)frmMDI_Child_Base_in;

        }

        /// <summary>
        /// 初始化所输入病区的listView格式
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns, ward code and ward name. The ward id is kept in each item's Tag by
            // m_txtAreaFindItem rather than in a column.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;

            // Fixed width of 170 for the 60 + 90 pixels of columns.
            lvwList.Width = 170;
        }

        /// <summary>
        /// 查找指定病区
        /// </summary>
        /// <param name="strFindCode"></param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objArea;
            // A positive return from m_lngFindArea is taken as success. Any other value leaves the
            // list untouched.
            if (m_objManage.m_lngFindArea(strFindCode, out objArea) > 0)
            {
                if (objArea != null && objArea.Length > 0)
                {
                    //所有病区，该员工所能操作的病区。
                    if (m_objViewer.LoginInfo != null)
                    {
                        IList ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                        // When login info exists, only wards listed in the user's usable area ids
                        // are shown. Without login info every ward found is listed.
                        objArea = (clsBIHArea[])this.GetUsableAreaObject(objArea, ilUsableAreaID).ToArray(typeof(clsBIHArea)); ;
                    }
                    for (int i = 0; i < objArea.Length; i++)
                    {
                        // Items are appended without clearing lvwList, so the caller decides
                        // whether earlier results stay.
                        ListViewItem lviItem = lvwList.Items.Add(objArea[i].code);
                        lviItem.SubItems.Add(objArea[i].m_strAreaName);
                        // The ward id travels in the Tag, and m_txtAreaSelectItem copies it to the
                        // text box Tag, where m_lngGetBihTreatBill reads it.
                        lviItem.Tag = (object)objArea[i].m_strAreaID;
                    }
                }
            }
        }

        /// <summary>
        /// 选中列表中的病区，把对应值填入文本框中
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // SubItems[1] is the ward name added in m_txtAreaFindItem; index 0 is the code.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                // Choosing a ward runs the query right away with the new area id.
                m_lngGetBihTreatBill();
            }
        }

        /// <summary>
        /// 获取可用病区对象
        /// </summary>
        /// <param name="p_objArea">所有病区</param>
        /// <param name="p_ilUsableAreaID">该员工所能操作病区的病区ID集合</param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList alResult = new ArrayList();

            // Null or empty input gives an empty list, not null.
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return alResult;
            }
            else
            {
                for (int j_int = 0; j_int < p_objArea.Length; j_int++)
                {
                    // An area is kept if it is non-null and its trimmed id appears in the usable
                    // list, so the list must hold ids in trimmed form. An entry already in the
                    // result is skipped.
                    if (p_objArea[j_int] != null && p_ilUsableAreaID.Contains(p_objArea[j_int].m_strAreaID.Trim()) && !alResult.Contains(p_objArea[j_int]))
                    {
                        alResult.Add(p_objArea[j_int]);
                    }
                }

                return alResult;
            }
        }

        /// <summary>
        /// 获取所能操作的Register对象
        /// </summary>
        /// <param name="p_objItemArr">所有登记记录</param>
        /// <param name="p_ilUsableAreaID">该员工所能操作病区的病区ID集合</param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList alResult = new ArrayList();

            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return alResult;
            }
            else
            {
                for (int j_int = 0; j_int < p_objItemArr.Length; j_int++)
                {
                    // Same rule as GetUsableAreaObject, applied to each registration's trimmed
                    // m_strAREAID_CHR.
                    if (p_objItemArr[j_int] != null && p_ilUsableAreaID.Contains(p_objItemArr[j_int].m_strAREAID_CHR.Trim()) && !alResult.Contains(p_objItemArr[j_int]))
                    {
                        alResult.Add(p_objItemArr[j_int]);
                    }
                }

                return alResult;
            }
        }
        /// <summary>
        /// 获取住院病人信息
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            // The progress bar is left visible on purpose, so DwRetrieve, called further down,
            // reuses it instead of opening its own.
            frmProBar = new jalmeDor.Ipd.Base.Gui.frmSearchProgressBar();
            this.frmProBar.m_mthShowWindow("正在操作：", "初始化查询");
            // A new query drops any patient selection made in BedList, so the next layout shows
            // all patients again.
            m_strRegID = "";
            //得到病区
            string m_strAreaId = "";
            string m_strBedId = "";
            // The ward id comes from the text box Tag, set by m_txtAreaSelectItem or m_intData. An
            // empty tag stops the query before any data access.
            m_strAreaId = (string)m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(m_strAreaId))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                frmProBar.Visible = false;
                frmProBar.Close();
                return;
            }
            DateTime dt;
            // The begin date is read from the masked text that SelectType fills, so it is
            // converted even when SelectType hid the control.
            dt = System.Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            m_strBedId = m_objViewer.m_txtBedId.Text.ToString().Trim();
            // Condition type is 0 when m_cboHis is checked, otherwise 1.
            int m_intConditionType = m_objViewer.m_cboHis.Checked ? 0 : 1;
            frmProBar.m_mthSetContent("", "", "正在查询所需条件的数据中......");
            // The form's m_intNotExec flag chooses between two data-access methods. Only the
            // not-executed query takes the print time.
            if (m_objViewer.m_intNotExec == 1)//只取未执行
            {
                m_objManage.m_lngGetBihliquidseedetail_notExec(m_strAreaId, m_strBedId, m_objViewer.dtPrintTime.Value, dt.ToString(), this.m_intSerchType, m_objViewer.m_strORDERID_VCHR, m_intConditionType, out m_dtRecord);
            }
            else
            {
                // This call takes the condition type and the order id in the reverse order from
                // the not-executed query above.
                m_objManage.m_lngGetBihdriopping(m_strAreaId, m_strBedId, dt.ToString(), this.m_intSerchType, m_intConditionType, m_objViewer.m_strORDERID_VCHR, out m_dtRecord);
            }
            // The report is cleared before the result is checked, so an empty result leaves an
            // empty report.
            m_objViewer.dw_1.Reset();
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                // The view starts unfiltered. DwRetrieve sets its RowFilter and Sort before
                // reading it.
                m_dvFilter = new DataView(m_dtRecord);

                for (int p_intI = 0; p_intI < m_dvFilter.Count; p_intI++)
                {
                    string strRegId = m_dvFilter[p_intI]["REGISTERID_CHR"].ToString();
                    // Each registration id is added to the form's m_hasRegId once. The Contains
                    // check prevents a second Add for the same id.
                    if (!m_objViewer.m_hasRegId.Contains(strRegId))
                    {
                        m_objViewer.m_hasRegId.Add(strRegId, strRegId);
                    }
                }
                frmProBar.m_mthSetContent("", "", "正在过滤所查询的数据中......");
                DwRetrieve();
            }
            else
            {
                // Clearing the view makes DwRetrieve return early until a later query returns
                // rows.
                m_dvFilter = null;
            }

            frmProBar.Visible = false;
            frmProBar.Close();
        }

        internal void DwRetrieve()
        {

            // FORCLOSE records whether this call opened the progress bar. Only then does it close
            // the bar at the end; otherwise the caller, such as m_lngGetBihTreatBill, closes it.
            bool FORCLOSE = false;
            if (frmProBar == null)
            {
                frmProBar = new frmSearchProgressBar();
                frmProBar.m_mthShowWindow("正在操作：", "");
                FORCLOSE = true;
            }
            else if (!frmProBar.Visible)
            {
                frmProBar = new frmSearchProgressBar();
                frmProBar.Visible = true;
                frmProBar.m_mthShowWindow("正在操作：", "");
                FORCLOSE = true;

            }
            // Nothing has been queried, or the last query was empty. The bar is closed here
            // whoever opened it.
            if (m_dvFilter == null)
            {
                frmProBar.Visible = false;
                frmProBar.Close();
                return;
            }

            // The filter is rebuilt from the current form state on every layout, so changing a
            // radio button or checkbox and calling this again refilters the same rows.
            RadioCheckedChanged();
            // Sorting by bed and then registration keeps each patient's rows together. The block
            // logic below relies on that to detect a patient change by comparing with the previous
            // row.
            m_dvFilter.Sort = "bed_no,registerid_chr,isrecruit_int,recipeno_int,execno,isrecruit_int,createdate_dat";
            // ToTable copies only rows passing the RowFilter, in Sort order.
            DataTable FilterDT = m_dvFilter.ToTable();
            if (FilterDT.Rows == null)
            {
                return;
            }
            // Reassigning the report object, then Reset, gives empty child windows before any rows
            // are inserted.
            m_objViewer.dw_1.DataWindowObject = null;
            m_objViewer.dw_1.DataWindowObject = "d_bih_liquidseedetail_hy";
            m_objViewer.dw_1.Reset();
            m_objViewer.dw_1.SetRedrawOn();
            // Blocks alternate between the child named dw_1, held as left, and the child named
            // dw_2, held as right.
            DataWindowChild left = (DataWindowChild)m_objViewer.dw_1.GetChild("dw_1");
            DataWindowChild right = (DataWindowChild)m_objViewer.dw_1.GetChild("dw_2");
            left.Reset();
            right.Reset();
            // Layout state: registerid and isrecruit hold the previous row's patient and recruit
            // flag. rowCount counts placed rows, filler rows included. part and para track the
            // current side (0 for left, 1 for right). m_intLASTGROUPBREAKERNEW numbers the current
            // block.
            string isrecruit = "";
            string registerid = "-1";
            int rowCount = 0;
            DataWindowChild part = left;
            int para = 0;
            decimal m_intLASTGROUPBREAKERNEW = 0;
            int curRow;
            // Rows per block, taken from the form. It is used as a modulus throughout, so it must
            // be positive.
            int _isSplit = m_objViewer.m_intRowCount;
            int count = 0;
            frmProBar.m_mthSetContent("总共计算数据共" + FilterDT.Rows.Count + "条", "", "正在查询数据中");
            string stick04dom = string.Empty;
            decimal dE_dosage;
            try
            {
                // Worked example with a block size of 5, patient A with 7 rows and patient B with
                // 2 rows. A's rows 1–5 go left in group 0. Row 6 finds rowCount 5, switches right
                // and starts group 1; row 7 follows. B then pads 3 filler rows on the right and
                // switches to left as group 2. After B's second row, the closing pad adds 3 more,
                // so rowCount ends at 15.
                foreach (DataRow orderRow in FilterDT.Rows)
                {
                    stick04dom = "";
                    count++;
                    frmProBar.m_mthSetContent("", "", "正在计算第" + count + "条数据中");
                    // DoEvents lets the progress text repaint during a long loop.
                    Application.DoEvents();
                    // Recruit rows, those whose isrecruit_int is not "0", are laid out only when
                    // m_ckbIsrecruit is checked. Skipped rows do not move rowCount.
                    if (m_objViewer.m_ckbIsrecruit.Checked || orderRow["isrecruit_int"].ToString() == "0")
                    {
                        // The row continues the current run when the patient and recruit flag
                        // match the previous row. The first row (rowCount 0) also takes this path,
                        // since registerid starts as "-1".
                        if (registerid == orderRow["registerid_chr"].ToString() && isrecruit == orderRow["isrecruit_int"].ToString() || rowCount == 0)
                        {
                            // A full block within the same run (rowCount a positive multiple of
                            // the block size) moves to the other side and opens a new group
                            // number.
                            if (rowCount % _isSplit == 0 && rowCount > 0)
                            {
                                if (para == 0)
                                {
                                    part = right;//从这里开始，将part右移
                                    para = 1;
                                }
                                else
                                {
                                    part = left;
                                    para = 0;
                                }
                                m_intLASTGROUPBREAKERNEW++;

                            }
                            // InsertRow(0) appends a row at the end of the child. The group number
                            // written next ties it to the current block.
                            curRow = part.InsertRow(0);
                            part.SetItemDecimal(curRow, "groupbreaker", m_intLASTGROUPBREAKERNEW);

                            part.SetItemString(curRow, "t_opr_bih_registerdetail_lastname_vchr", orderRow["lastname_vchr"].ToString());
                            part.SetItemString(curRow, "t_bse_bed_code_chr", orderRow["code_chr"].ToString());
                            part.SetItemString(curRow, "t_opr_bih_order_name_vchr", orderRow["name_vchr"].ToString());
                            // Text naming the bed, patient and order being written. It is prefixed
                            // to the error message if a later parse on this row throws.
                            stick04dom = orderRow["code_chr"].ToString() + "床" + orderRow["lastname_vchr"].ToString() + "的医嘱：" + orderRow["name_vchr"].ToString() + "有问题；";
                            dE_dosage = 0;
                            // A dosage that fails to parse becomes 0 instead of throwing. The
                            // Parse calls below do throw, and the catch reports them.
                            decimal.TryParse(orderRow["dosage_dec"].ToString(), out dE_dosage);
                            part.SetItemDecimal(curRow, "t_opr_bih_order_dosage_dec", dE_dosage);
                            part.SetItemDecimal(curRow, "t_opr_bih_order_executetype_int", decimal.Parse(orderRow["executetype_int"].ToString()));
                            // orgdosage is written only when the global m_enmHjalriria setting
                            // equals tordetix.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.tordetix)
                            {
                                part.SetItemString(curRow, "orgdosage", orderRow["orgdosage"].ToString());
                            }
                            part.SetItemString(curRow, "t_opr_bih_order_dosageunit_chr", orderRow["dosageunit_chr"].ToString());
                            part.SetItemString(curRow, "t_opr_bih_order_remark_vchr", orderRow["remark_vchr"].ToString());
                            part.SetItemString(curRow, "t_opr_bih_order_registerid_chr", orderRow["registerid_chr"].ToString());
                            part.SetItemDecimal(curRow, "t_opr_bih_order_recipeno_int", decimal.Parse(orderRow["recipeno_int"].ToString()));
                            part.SetItemDecimal(curRow, "execno", decimal.Parse(orderRow["execno"].ToString()));
                            part.SetItemDecimal(curRow, "t_opr_bih_orderexecute_isrecruit_int", decimal.Parse(orderRow["isrecruit_int"].ToString()));
                            part.SetItemDateTime(curRow, "t_opr_bih_orderexecute_createdate_dat", DateTime.Parse(orderRow["createdate_dat"].ToString()));
                            // Execute type 2 rows and recruit rows show the day before the print
                            // time; other rows show the print time's own day, in yyyy-MM-dd form.
                            // Recruit rows also get the (补次) label.
                            if (System.Convert.ToInt32(orderRow["executetype_int"].ToString()) == 2)
                            {
                                part.SetItemString(curRow, "execudate_chr", m_objViewer.dtPrintTime.Value.AddDays(-1).ToString("yyyy-MM-dd"));
                            }
                            else if (orderRow["isrecruit_int"].ToString() == "1")
                            {
                                part.SetItemString(curRow, "execudate_chr", m_objViewer.dtPrintTime.Value.AddDays(-1).ToString("yyyy-MM-dd"));
                                part.SetItemString(curRow, "isrecruit_chr", "(补次)");
                            }
                            else
                            {
                                part.SetItemString(curRow, "execudate_chr", m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd"));
                            }

                        }
                        else
                        {
                            // A new patient or recruit flag arrives. If the current block is
                            // exactly full, no padding is needed; otherwise filler rows fill it to
                            // the block size.
                            if (rowCount % _isSplit == 0)
                            {
                                registerid = orderRow["registerid_chr"].ToString();

                                isrecruit = orderRow["isrecruit_int"].ToString();
                            }
                            else
                            {
                                // The padding count is the block size minus rowCount modulo the
                                // block size. Fillers carry the previous patient's id, recipeno
                                // 1000 and the current group number, and they count toward
                                // rowCount.
                                for (int i = _isSplit - rowCount % _isSplit, k = 0; k < i; k++)
                                {
                                    curRow = part.InsertRow(0);
                                    part.SetItemString(curRow, "t_opr_bih_order_registerid_chr", registerid);
                                    part.SetItemDecimal(curRow, "t_opr_bih_order_recipeno_int", 1000);
                                    part.SetItemDecimal(curRow, "groupbreaker", m_intLASTGROUPBREAKERNEW);
                                    rowCount++;
                                }
                            }
                            // Every new run starts on the other side with a fresh group number,
                            // even when the previous block was exactly full.
                            if (para == 0)
                            {
                                part = right;
                                para = 1;
                            }
                            else
                            {
                                part = left;
                                para = 0;
                            }
                            m_intLASTGROUPBREAKERNEW++;
                            curRow = part.InsertRow(0);
                            part.SetItemDecimal(curRow, "groupbreaker", m_intLASTGROUPBREAKERNEW);
                            part.SetItemString(curRow, "t_opr_bih_registerdetail_lastname_vchr", orderRow["lastname_vchr"].ToString());
                            part.SetItemString(curRow, "t_bse_bed_code_chr", orderRow["code_chr"].ToString());
                            part.SetItemString(curRow, "t_opr_bih_order_name_vchr", orderRow["name_vchr"].ToString());
                            stick04dom = orderRow["code_chr"].ToString() + "床" + orderRow["lastname_vchr"].ToString() + "的医嘱：" + orderRow["name_vchr"].ToString() + "有问题；";
                            dE_dosage = 0;
                            decimal.TryParse(orderRow["dosage_dec"].ToString(), out dE_dosage);
                            part.SetItemDecimal(curRow, "t_opr_bih_order_dosage_dec", dE_dosage);
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.tordetix)
                            {
                                part.SetItemString(curRow, "orgdosage", orderRow["orgdosage"].ToString());
                            }
                            part.SetItemDecimal(curRow, "t_opr_bih_order_executetype_int", decimal.Parse(orderRow["executetype_int"].ToString()));
                            part.SetItemString(curRow, "t_opr_bih_order_dosageunit_chr", orderRow["dosageunit_chr"].ToString());
                            part.SetItemString(curRow, "t_opr_bih_order_remark_vchr", orderRow["remark_vchr"].ToString());
                            part.SetItemString(curRow, "t_opr_bih_order_registerid_chr", orderRow["registerid_chr"].ToString());
                            part.SetItemDecimal(curRow, "t_opr_bih_order_recipeno_int", decimal.Parse(orderRow["recipeno_int"].ToString()));
                            part.SetItemDecimal(curRow, "execno", decimal.Parse(orderRow["execno"].ToString()));
                            part.SetItemDecimal(curRow, "t_opr_bih_orderexecute_isrecruit_int", decimal.Parse(orderRow["isrecruit_int"].ToString()));
                            part.SetItemDateTime(curRow, "t_opr_bih_orderexecute_createdate_dat", DateTime.Parse(orderRow["createdate_dat"].ToString()));
                            // Type 2 rows and recruit rows are dated one day before the print
                            // time, as in the branch above.
                            if (System.Convert.ToInt32(orderRow["executetype_int"].ToString()) == 2)
                            {
                                part.SetItemString(curRow, "execudate_chr", m_objViewer.dtPrintTime.Value.AddDays(-1).ToString("yyyy-MM-dd"));
                            }
                            else if (orderRow["isrecruit_int"].ToString() == "1")
                            {
                                part.SetItemString(curRow, "execudate_chr", m_objViewer.dtPrintTime.Value.AddDays(-1).ToString("yyyy-MM-dd"));
                                part.SetItemString(curRow, "isrecruit_chr", "(补次)");
                            }
                            else
                            {
                                part.SetItemString(curRow, "execudate_chr", m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd"));
                            }
                        }
                        // Updated after each placed row so the next row can be compared against
                        // it.
                        registerid = orderRow["registerid_chr"].ToString();
                        isrecruit = orderRow["isrecruit_int"].ToString();
                        rowCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse or data window error stops the whole layout. The message names the row
                // being written, and the bar is closed whoever opened it.
                MessageBox.Show(stick04dom + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                frmProBar.Visible = false;
                frmProBar.Close();
                return;
            }
            // The last block is padded the same way, so every block ends at the full block size.
            if (rowCount % _isSplit != 0)
            {
                for (int i = _isSplit - rowCount % _isSplit, k = 0; k < i; k++)
                {
                    curRow = part.InsertRow(0);
                    part.SetItemString(curRow, "t_opr_bih_order_registerid_chr", registerid);
                    part.SetItemDecimal(curRow, "t_opr_bih_order_recipeno_int", 1000);
                    part.SetItemDecimal(curRow, "groupbreaker", m_intLASTGROUPBREAKERNEW);
                    rowCount++;
                }
            }
            // Groups are recalculated after all inserts so each groupbreaker value takes effect in
            // both children.
            left.CalculateGroups();
            right.CalculateGroups();

            m_objViewer.dw_1.PrintProperties.Preview = false;
            m_objViewer.dw_1.PrintProperties.ShowPreviewRulers = false;
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
            // The bar is closed here only when this call opened it.
            if (FORCLOSE)
            {
                frmProBar.Visible = false;
                frmProBar.Close();
            }
        }

        /// <summary>
        /// 从界面获取查询条件
        /// </summary>
        /// <param name="m_intExecuteType">输出参数：医嘱执行类型</param>
        /// <param name="ISRECRUIT_INT">输出参数：医嘱补录状态</param>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            // With no radio button checked, the defaults give execute type 0 and recruit flag -1.
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;//是否补
            if (m_objViewer.m_rdoALL.Checked)
            {//全部
                m_intExecuteType = 0;

            }
            else if (m_objViewer.m_rdoLong.Checked)
            {//长期
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {//临时
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;

            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            #region 取药
            // The take-medicine option is checked after the chain above. It sets type 3 and keeps
            // the recruit flag from the chain.
            if (m_objViewer.m_rdoTakeMed.Checked)
            {//取药
                m_intExecuteType = 3;
            }
            #endregion
        }





        /// <summary>
        /// 浏览打印数据窗口
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                // Opens a modal preview or print dialog on the report control. Any error is shown
                // in a message box.
                frmPrintDialog dialog = new frmPrintDialog(m_objViewer.dw_1);
                dialog.ShowDialog();
            }
            catch (Exception e)
            {
                clsMessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// 打印设计数据
        /// </summary>
        internal void m_intData()
        {
            // The DataWindow library list must be set before the report object is assigned, so the
            // object can be found.
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            m_objViewer.dw_1.DataWindowObject = "d_bih_liquidseedetail_hy";
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            // The ward name and id come from the login's inpatient area. The Tag is what
            // m_lngGetBihTreatBill reads as the ward id.
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;

            // Index 1 is the "new orders since the last print" search.
            m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            // The end date is set to the end of today, in the form's Chinese date mask format.
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            m_objViewer.m_txtArea.Focus();
        }
        internal void PrintTheDwData()
        {

            try
            {
                DataWindowChild left = (DataWindowChild)m_objViewer.dw_1.GetChild("dw_1");
                DataWindowChild right = (DataWindowChild)m_objViewer.dw_1.GetChild("dw_2");
                // The default -1 asks the user for a printer. If the dialog is cancelled, the
                // printer name is left as it was and printing still goes ahead.
                if (this.m_intPrinterType == -1)
                {
                    System.Windows.Forms.PrintDialog printDlg = new System.Windows.Forms.PrintDialog();
                    if (printDlg.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = printDlg.PrinterSettings.PrinterName;
                    }
                }
                else
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                }

                m_objViewer.dw_1.Print(false, false);

                #region 打印后记录
                // The filtered view is read again, so print dates are recorded for the rows that
                // pass the current RowFilter.
                DataTable dt = m_dvFilter.ToTable();
                int m_intRowCount = dt.Rows.Count;
                List<clsPrintDetailVO> m_lstUpdateDetailVO = new List<clsPrintDetailVO>(m_intRowCount);
                List<string> m_lstWhere = new List<string>();
                clsPrintDetailVO m_objUpdateDetailVO = null;
                string strDeptID = string.Empty;
                string strOrderID = string.Empty;
                string strOrderExecID = string.Empty;
                for (int i = 0; i < m_intRowCount; i++)
                {
                    strDeptID = dt.Rows[i]["areaid_chr"].ToString();
                    strOrderID = dt.Rows[i]["orderid_vchr"].ToString();
                    strOrderExecID = dt.Rows[i]["orderexecid_chr"].ToString();
                    // The key joins the area, order and execution ids, so each such triple becomes
                    // one update record. For example, rows keyed A1+B2+C3 twice give one record.
                    string m_strWhere = strDeptID + strOrderID + strOrderExecID;
                    if (!m_lstWhere.Contains(m_strWhere))
                    {
                        m_lstWhere.Add(m_strWhere);
                        m_objUpdateDetailVO = new clsPrintDetailVO();
                        m_objUpdateDetailVO.m_strDeptID = strDeptID;
                        m_objUpdateDetailVO.m_strOrderID = strOrderID;
                        m_objUpdateDetailVO.m_strOrderExecID = strOrderExecID;
                        m_lstUpdateDetailVO.Add(m_objUpdateDetailVO);
                    }

                }
                m_lstUpdateDetailVO.TrimExcess();
                // All collected print records go to the data layer in one call, after printing.
                m_objManage.UpdateBihOrderExecPrintDate(m_lstUpdateDetailVO.ToArray());
                #endregion
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 查询类型
        /// </summary>
        internal void SelectType()
        {
            // The not-executed entry offers three search types. The other entry adds type 3,
            // today's new orders by a doctor.
            if (m_objViewer.m_intNotExec == 1)//未执行菜单进来的
            {
                switch (m_objViewer.m_cbbSerchType.SelectedIndex)
                {
                    case 0://查询当天数据
                        this.m_intSerchType = 0;
                        m_objViewer.m_lbDesc.Text = "查询当天数据";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = true;
                        break;
                    case 1://自上次打印以来的新增医嘱
                        this.m_intSerchType = 1;
                        m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = false;
                        break;
                    // Type 2 searches from a time of day, so the mask gains hours and minutes and
                    // starts at midnight today.
                    case 2://于时间之后新增的
                        this.m_intSerchType = 2;
                        m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                        m_objViewer.m_dtpBeginDat.Visible = true;
                        break;
                    default:
                        this.m_intSerchType = 0;
                        m_objViewer.m_lbDesc.Text = "查询当天数据";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        break;
                }
            }
            else//首页界面进来
            {
                // Types 1 and 3 hide the begin date but still set its text, because
                // m_lngGetBihTreatBill converts that text on every query.
                switch (m_objViewer.m_cbbSerchType.SelectedIndex)
                {
                    case 0://查询当天数据
                        this.m_intSerchType = 0;
                        m_objViewer.m_lbDesc.Text = "查询当天数据";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = true;
                        break;
                    case 1://自上次打印以来的新增医嘱
                        this.m_intSerchType = 1;
                        m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = false;
                        break;
                    case 2://于时间之后新增的
                        this.m_intSerchType = 2;
                        m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                        m_objViewer.m_dtpBeginDat.Visible = true;
                        break;
                    case 3://只看当天医生新开的医嘱
                        this.m_intSerchType = 3;
                        m_objViewer.m_lbDesc.Text = "今天医生新开的医嘱";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_objViewer.m_dtpBeginDat.Visible = false;
                        break;
                    // An index outside the listed cases falls back to type 0 and leaves the begin
                    // date's visibility unchanged.
                    default:
                        this.m_intSerchType = 0;
                        m_objViewer.m_lbDesc.Text = "查询当天数据";
                        m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                        m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        break;
                }
            }

        }
        #endregion
        /// <summary>
        /// 获取询条件
        /// </summary>
        private void RadioCheckedChanged()
        {
            // Builds a DataView RowFilter expression and applies it to m_dvFilter. Every clause
            // added after the radio choice begins with "and", so one radio button must be checked
            // to supply the first clause.
            string strWhere = string.Empty;

            if (m_objViewer.m_rdoALL.Checked)
            {
                //执行单
                strWhere += " EXECUTETYPE_INT in (1,2,3) ";
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                //长期
                if (m_objViewer.m_intNotExec == 1)
                    strWhere += "EXECUTETYPE_INT = 1";
                else
                    strWhere += "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                //长期补录
                strWhere += "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                //临时
                strWhere += "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                // The short-term recruit option is limited to type 2 only in not-executed mode.
                // Otherwise it takes type 2 rows or any recruit row.
                if (m_objViewer.m_intNotExec == 1)
                    strWhere += "EXECUTETYPE_INT = 2";
                else
                    strWhere += "(EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1)";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked)
            {
                //临时取药
                strWhere += "EXECUTETYPE_INT = 3";
            }
            // This checkbox narrows any choice above to recruit rows.
            if (m_objViewer.m_ckbRepare.Checked)
            {//补录补次为真
                strWhere += " and isrecruit_int = 1";
            }
            // With m_ckbOut checked, status is restricted only when m_ckbStoped is also checked.
            // Rows must also have pstatus_int outside 2 and 3 and an execution area equal to their
            // own area.
            if (m_objViewer.m_ckbOut.Checked)
            {
                if (m_objViewer.m_ckbStoped.Checked)
                {
                    strWhere += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
                }
                // Example: the long-term option outside not-executed mode, with both checkboxes
                // clear, yields EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0 and pstatus_int = 1 and
                // status_int in (2,5).
                strWhere += " and pstatus_int not in (2,3) and exeareaid_chr = areaid_chr";
            }
            else
            {//外出医嘱为假
                // Without m_ckbOut, only pstatus_int 1 rows pass. Status is then either the
                // stopped-order rule or status 2 and 5.
                strWhere += " and pstatus_int = 1 ";
                if (m_objViewer.m_ckbStoped.Checked)
                {//停止医嘱为真
                    strWhere += " and (executetype_int = 2 or ( status_int not in (3,6) and executetype_int = 1 ))";
                }
                else
                {//为假
                    strWhere += " and status_int in (2,5)";
                }
            }
            // The quoted id list from BedList limits the layout to the chosen patients.
            if (m_strRegID!="")
            {
                strWhere += " and registerid_chr in (" + m_strRegID + ")";
            }
            
            // Setting RowFilter changes what ToTable in DwRetrieve and PrintTheDwData returns.
            m_dvFilter.RowFilter = strWhere;
        }

       

        /// <summary>
        /// 仅显示床头卡有选择的病人
        /// </summary>
        internal void BedList()
        {
            // The selection is cleared first, so a cancelled dialog falls through to a layout of
            // all patients.
            m_strRegID ="";
            ArrayList arrRegId = new ArrayList();
            // The patient list is built from the current view. A query must have run first.
            frmPatientList objListReg = new frmPatientList(m_dvFilter);
            if (objListReg.ShowDialog() == DialogResult.OK)
            {
                arrRegId = objListReg.m_arrRegId;
                string strRegID = "";
                for (int i = 0; i < arrRegId.Count; i++)
                {
                    // Each id is wrapped in single quotes for the IN clause. For example, R1 and
                    // R2 become 'R1','R2' once the trailing comma is trimmed.
                    strRegID += "'" + arrRegId[i] + "',";
                }
                strRegID = strRegID.TrimEnd(",".ToCharArray());
                
                // An OK with nothing selected returns without redrawing, and the restriction stays
                // cleared.
                if (strRegID=="")
                {
                    return;
                }
                m_strRegID = strRegID;
            }
            else
            {
                // Cancelling clears the restriction before the redraw below.
                m_strRegID = "";
            }

            // Redraws the report with the new patient restriction. DwRetrieve opens and closes its
            // own progress bar here.
            DwRetrieve();
        }
        
 
    }
}
