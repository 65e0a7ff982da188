/*
 * Drives a nursing order-execution sheet: it queries execution rows for one ward, narrows them by
 * the form's radio buttons, optional type filter and patient picks, reshapes them, and shows them
 * in the DataWindow dw_1 for preview and printing. m_lngGetBihTreatBill fills m_dtRecord and wraps
 * it in m_dvFilter. RadioCheckedChanged sets that view's RowFilter, and DwRetrieve copies the
 * visible rows into a new table, adds skin-test text, frequency copies and formatted columns, then
 * loads dw_1. m_dvFilter is the state these methods share; BedList and the print methods reuse it,
 * and the print methods stamp its rows as printed. Set_GUI_Apperance must run first, because every
 * other method reads the form through m_objViewer.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using System.Data;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 护理记录主界面控制器。
    /// </summary>
    internal class clsCtl_Report_d_bih_mainline : clsController_Base
    {
        #region [Define Variables]
        /// <summary>
        /// 数据管理对象
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// dw 查询结果集
        /// </summary>
        private DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord whose RowFilter holds the current selection; null after an empty
        /// query, which makes DwRetrieve and BedList return at once; after printing it is what
        /// UpdateBihOrderExecPrintDate receives.
        /// </summary>
        private DataView m_dvFilter;
        /// <summary>
        /// 查询类型
        /// </summary>
        private int m_intSerchType;
        /// <summary>
        /// True when system setting "1495" for the current hjalriria equals "1"; then m_intData
        /// picks the split DataWindow and loads m_dtbExecFreq, and DwRetrieve duplicates rows per
        /// execution count.
        /// </summary>
        private bool m_blnSplitByExecFreq;
        /// <summary>
        /// 执行频率表
        /// </summary>
        private DataTable m_dtbExecFreq;
        /// <summary>
        /// 住院护理记录界面句柄
        /// </summary>
        private frmReport_d_bih_mainline m_objViewer;
        /// <summary>
        /// 打印机类型，n=1 打印到 n 号打印机，n=-1 采用默认打印机
        /// </summary>
        internal int m_intPrinterType = -1;

        internal string m_strTypeFilter = string.Empty;
        /// <summary>
        /// 是否实际打印状态，预览为false，打印为true
        /// </summary>
        private bool blnPrint;

        #endregion
        #region [Constructors]
        public clsCtl_Report_d_bih_mainline()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }
        #endregion
        #region [Public Forms Function]
        /// <summary>
        /// 设置界面元素
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is not a frmReport_d_bih_mainline; all later methods go
            // through m_objViewer, so this must run before them.
            m_objViewer = (frmReport_d_bih_mainline)frmMDI_Child_Base_in;
        }

        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Column 0 carries the area code and SubItems[1] the name; m_txtAreaSelectItem reads
            // the name from index 1 and the area id from Tag.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] m_objArea;
            // The list is filled only when the lookup returns a positive code and at least one
            // area; otherwise it is left unchanged.
            if (m_objManage.m_lngFindArea(strFindCode, out m_objArea) > 0 && m_objArea != null && m_objArea.Length > 0)
            {
                // With login info the areas are cut down to the user's usable area ids; without it
                // every found area is listed.
                if (m_objViewer.LoginInfo != null)
                {
                    IList m_ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
                    m_objArea = (clsBIHArea[])GetUsableAreaObject(m_objArea, m_ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }

                for (int i = 0; i < m_objArea.Length; i++)
                {
                    ListViewItem lviTemp = lvwList.Items.Add(m_objArea[i].code);
                    lviTemp.SubItems.Add(m_objArea[i].m_strAreaName);
                    lviTemp.Tag = m_objArea[i].m_strAreaID;
                }
            }
        }

        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // The Tag gets the area id, which m_lngGetBihTreatBill reads as the ward id, and
                // the query is then re-run at once.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                m_objViewer.m_cmdQuery_Click(null, null);
            }
        }

        /// <summary>
        /// 将所有可用的地区对象放入ArrayList
        /// </summary>
        /// <param name="p_objArea">clsBIHArea数组</param>
        /// <param name="p_ilUsableAreaID">可用地区ID</param>
        /// <returns>可用地区对象列表</returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList arrReturn = new ArrayList();

            // Null or empty input gives an empty list, so the usable-id list is only read when
            // there are areas to test; it must then be non-null.
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arrReturn;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                // Areas match on their trimmed id; null entries and entries that Contains already
                // finds in the result are skipped, and input order is kept.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !arrReturn.Contains(p_objArea[i]))
                {
                    arrReturn.Add(p_objArea[i]);
                }
            }

            return arrReturn;
        }

        /// <summary>
        /// Same filtering as GetUsableAreaObject, but for registration records, matched on their
        /// trimmed m_strAREAID_CHR.
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList arrReturn = new ArrayList();

            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arrReturn;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !arrReturn.Contains(p_objItemArr[i]))
                {
                    arrReturn.Add(p_objItemArr[i]);
                }
            }

            return arrReturn;
        }

        /// <summary>
        /// 得到数据，包括新开医嘱、护嘱、临嘱
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string m_strWardID = "";
            string m_strBedID = "";

            // In the billing derive version, a "新增医嘱" search is allowed only for an execute date
            // of today, or today or tomorrow when the long-term radio is on; any other date clears
            // the grid and stops. Example: server date the 10th and execute date the 11th gives
            // Days = 1, which passes only for long-term.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.DERIVE_VERSION计费))
            {

                if (m_objViewer.m_cbbSerchType.Text.Trim() == "新增医嘱")
                {
                    // Dates are compared with the database server's clock rather than the local
                    // machine's.
                    DateTime m_dtpServerTimeNow = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();

                    System.Collections.Generic.List<int> m_lstTemp = new System.Collections.Generic.List<int>();

                    TimeSpan dtDiff = m_objViewer.dtpExecuteTime.Value.Date - m_dtpServerTimeNow.Date;

                    if (m_objViewer.m_rdoLong.Checked)
                    {
                        if (dtDiff.Days != 0 && dtDiff.Days != 1)
                        {
                            m_objViewer.dw_1.Reset();
                            return;
                        }
                    }
                    else
                    {
                        if (dtDiff.Days != 0)
                        {
                            m_objViewer.dw_1.Reset();
                            return;
                        }
                    }
                }

            }

            m_strWardID = string.Empty;
            m_strBedID = string.Empty;

            int m_intUnPrintAndHasStop;
            // The history checkbox maps to 0 and its absence to 1; the value is passed as the
            // unprinted/has-stop flag to the query.
            if (m_objViewer.m_cboHis.Checked)
            {
                m_intUnPrintAndHasStop = 0;
            }
            else
            {
                m_intUnPrintAndHasStop = 1;
            }
            //病区
            m_strWardID = (String)m_objViewer.m_txtArea.Tag;

            // The ward id comes only from the area box Tag, set by m_txtAreaSelectItem or
            // m_intData; without it a message is shown and the grid is not touched.
            if (string.IsNullOrEmpty(m_strWardID))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }
            // 开始日期
            DateTime m_dtpBeginTime = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);

            // 床位
            m_strBedID = m_objViewer.m_txtBedId.Text.ToString().Trim();

            // 查询DataWindows数据集（区分长临嘱是否撤销过的数据区Where）
            m_objManage.m_lngGetBihdriopping2(m_strWardID, m_strBedID, m_dtpBeginTime.ToString(), m_intSerchType, m_intUnPrintAndHasStop, m_objViewer.m_strORDERID_VCHR,
                m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked,
                out m_dtRecord);


            // 一次性清除
            m_objViewer.dw_1.Reset();
            // On an empty result m_dvFilter becomes null, so BedList and the print stamp step have
            // nothing to work on; the grid has already been reset above.
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                //新增数字签名方式需要对登记号进行区分
                m_dvFilter = new DataView(m_dtRecord);
                {
                    string m_strRegId;
                    // The new view has no RowFilter yet, so the registration id of every returned
                    // row is collected; m_hasRegId is keyed by id and is not cleared here, so ids
                    // build up across queries.
                    for (int i = 0; i < m_dvFilter.Count; ++i)
                    {
                        m_strRegId = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                        if (!m_objViewer.m_hasRegId.Contains(m_strRegId))
                        {
                            m_objViewer.m_hasRegId.Add(m_strRegId, m_strRegId);
                        }
                    }
                }

                // The radio filter must be in place before DwRetrieve, because DwRetrieve copies
                // only the rows visible in m_dvFilter.
                RadioCheckedChanged();
                DwRetrieve();
            }
            else
            {
                m_dvFilter = null;
            }
        }

        /// <summary>
        /// Builds the displayed table from the currently visible rows of m_dvFilter, adds derived
        /// columns and extra frequency rows, loads it into dw_1, then sets titles, sorting and
        /// grouping.
        /// </summary>
        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            m_objViewer.dw_1.SetRedrawOff();

            DataTable m_dtb;
            // ToTable copies only the filtered rows into a separate table, so the edits and
            // inserted copies below leave m_dtRecord and m_dvFilter as queried.
            m_dtb = m_dvFilter.ToTable();

            // The split template expects realcreatedate; an empty column is added when the query
            // did not supply one.
            bool blnIsSplit = m_objViewer.dw_1.DataWindowObject == "d_bih_mainline_split";

            if (blnIsSplit && !m_dtb.Columns.Contains("realcreatedate"))
            {
                m_dtb.Columns.Add("realcreatedate", typeof(string));
            }

            if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.DERIVE_VERSION计费))
            {
                if (!m_dtb.Columns.Contains("feelresult"))
                {
                    m_dtb.Columns.Add("feelresult", typeof(string));
                }

                //患者皮试信息
                int rowcount = m_dtb.Rows.Count;
                // Caches the skin-test text by registration id, so each patient's lookup runs only
                // once per retrieve.
                Hashtable objhash = new Hashtable();
                string strRegid;
                string m_strFeelResult = string.Empty;
                for (int i = 0; i < rowcount; i++)
                {
                    DataRow row = m_dtb.Rows[i];
                    strRegid = row["registerid_chr"].ToString();
                    // The skin-test lookup runs once per registration id. Later rows of the same
                    // id reuse the text built for that id.
                    if (objhash.Contains(strRegid))
                    {
                        row["feelresult"] = objhash[strRegid];
                    }
                    else
                    {
                        m_strFeelResult = "";
                        DataTable dt;
                        m_objManage.m_lngFeelResult(strRegid, out dt);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // The text is always padded to three lines: one result gets two
                            // leading newlines, two results get one, and three or more show only
                            // the first three rows. Example: a single row for drug X gives "\n\nX
                            // 皮试为：" plus its result.
                            if (dt.Rows.Count == 1)
                            {
                                m_strFeelResult = "\n" + "\n" + dt.Rows[0]["name_vchr"].ToString() + " 皮试为：" + dt.Rows[0]["execresult"].ToString();
                            }
                            else if (dt.Rows.Count == 2)
                            {
                                m_strFeelResult = "\n" + dt.Rows[0]["name_vchr"].ToString() + " 皮试为：" + dt.Rows[0]["execresult"].ToString() + "\n"
                                        + dt.Rows[1]["name_vchr"].ToString() + " 皮试为：" + dt.Rows[1]["execresult"].ToString();
                            }
                            else
                            {
                                m_strFeelResult = dt.Rows[0]["name_vchr"].ToString() + " 皮试为：" + dt.Rows[0]["execresult"].ToString() + "\n"
                                        + dt.Rows[1]["name_vchr"].ToString() + " 皮试为：" + dt.Rows[1]["execresult"].ToString() + "\n"
                                        + dt.Rows[2]["name_vchr"].ToString() + " 皮试为：" + dt.Rows[2]["execresult"].ToString();
                            }
                        }
                        else
                        {
                            m_strFeelResult = "";
                        }

                        row["feelresult"] = m_strFeelResult;
                        objhash.Add(strRegid, m_strFeelResult);
                    }
                }
            }
            // Row expansion happens only when split mode is on and the frequency table was loaded;
            // otherwise the else branch below only converts ratetype_int.
            if (m_blnSplitByExecFreq && m_dtbExecFreq != null)
            {
                // The shared default view of m_dtbExecFreq is re-filtered for every row.
                DataView dv = m_dtbExecFreq.DefaultView;

                int m_intRowCount = m_dtb.Rows.Count;

                System.Collections.Generic.List<DataRow> rows = new System.Collections.Generic.List<DataRow>();
                for (int i = 0; i < m_intRowCount; i++)
                {
                    rows.Clear();

                    DataRow row = m_dtb.Rows[i];

                    // A rate type of "1" becomes the label "自备药" and anything else becomes blank,
                    // so the column holds display text from here on.
                    if (row["ratetype_int"].ToString() == "1")
                    {
                        row["ratetype_int"] = "自备药";
                    }
                    else
                    {
                        row["ratetype_int"] = "";
                    }

                    // Outside the billing version the remark column is replaced with "是" or "否"
                    // from m_blnPatIsBaby; in the billing version the remark is wrapped instead.
                    if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE_VERSION计费))
                    {
                        if (m_objManage.m_blnPatIsBaby(row["registerid_chr"].ToString().Trim()))
                        {
                            row["remark_vchr"] = "是";
                        }
                        else
                        {
                            row["remark_vchr"] = "否";
                        }
                    }
                    else
                    {
                        //更新特殊备注，需要折行处理，每9字换行
                        string remark = row["remark_vchr"].ToString().Trim();
                        System.Text.StringBuilder remarklines = new System.Text.StringBuilder();
                        // Example: a 20-character remark becomes 9 + CRLF + 9 + CRLF + 2
                        // characters; a remark of exactly 9 characters stays on one line, because
                        // Substring takes it whole and the loop ends.
                        int n = 9;
                        while (remark.Length > 0)
                        {
                            if (remarklines.Length > 0)
                            {
                                remarklines.Append("\r\n");

                            }
                            if (remark.Length < n)
                            {
                                remarklines.Append(remark);
                                remark = "";
                            }
                            else
                            {
                                remarklines.Append(remark.Substring(0, n));
                                remark = remark.Remove(0, n);
                            }
                        }

                        row["remark_vchr"] = remarklines.ToString().Trim();
                    }

                    rows.Add(row);

                    // The semicolon-separated execute times give one token per daily execution;
                    // the billing version adds one empty token when there are none, so that token
                    // 0 exists.
                    var arrtokens = clsBIHPublic.m_ArrGettoken(row["executedate_vchr"].ToString().Trim(), ";");
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE_VERSION计费))
                    {
                        if (arrtokens != null && arrtokens.Count == 0)
                        {
                            arrtokens.Add("");
                        }
                    }
                    // Looks up the row's frequency by its trimmed name as a quoted literal; with
                    // no match the row keeps its original dates and gets no copies.
                    dv.RowFilter = "freqname_chr = '" + row["execfreqname_chr"].ToString().Trim() + "'";
                    // 频率查询
                    if (dv.Count > 0)
                    {
                        // 次数
                        int m_intTimes = 0;
                        // An unparsable count leaves 0, which adds no copies.
                        int.TryParse(dv[0]["times_int"].ToString().Trim(), out m_intTimes);

                        // The original creation date is kept as yyyy-MM-dd in realcreatedate for
                        // the split template, while createdate_dat is overwritten with the
                        // selected execute date.
                        string m_strOrigDate = Convert.ToDateTime(row["createdate_dat"]).ToString("yyyy-MM-dd");

                        int m_intOrderNo = 0;
                        int.TryParse(row["recipeno_int"].ToString().Trim(), out m_intOrderNo);
                        // A recipe number of 0 or an unparsable one counts as 1, so copies are
                        // still numbered 101, 102 and so on.
                        if (m_intOrderNo == 0)
                        {
                            m_intOrderNo = 1;
                        }

                        if (blnIsSplit)
                        {
                            row["realcreatedate"] = m_strOrigDate;
                        }

                        row["createdate_dat"] = m_objViewer.dtpExecuteTime.Value.Date;
                        if (arrtokens.Count > 0)
                        {
                            row["executedate_vchr"] = arrtokens[0].ToString();
                        }
                        row.EndEdit();


                        // Example: times 3, tokens "08:00;12:00;16:00", recipe 4. The row keeps
                        // 08:00 and recipe 4, and copies follow with 12:00/401 and 16:00/402. A
                        // copy with no token of its own keeps token 0, since ItemArray is copied
                        // from the already edited row.
                        if (m_intTimes > 1)
                        {
                            for (int j = 1; j < m_intTimes; j++)
                            {
                                DataRow newrow = m_dtb.NewRow();
                                newrow.ItemArray = row.ItemArray;
                                if (blnIsSplit)
                                {
                                    newrow["realcreatedate"] = m_strOrigDate;
                                }
                                newrow["createdate_dat"] = m_objViewer.dtpExecuteTime.Value.Date;
                                if (arrtokens.Count > j)
                                {
                                    newrow["executedate_vchr"] = arrtokens[j].ToString();
                                }

                                newrow["recipeno_int"] = m_intOrderNo * 100 + j;
                                newrow.EndEdit();
                                if (i == m_intRowCount - 1)
                                {
                                    m_dtb.Rows.Add(newrow);
                                }
                                else
                                {
                                    // Each copy goes right after the previous one; raising i and
                                    // m_intRowCount moves the outer loop past the copies, so they
                                    // are not expanded again.
                                    m_dtb.Rows.InsertAt(newrow, i + 1);
                                }
                                i++;
                                m_intRowCount++;

                                rows.Add(newrow);
                            }
                        }
                    }
                }
                // Commits the edits and inserted rows, so the table is loaded into dw_1 with every
                // row marked unchanged.
                m_dtb.AcceptChanges();
            }
            else
            {
                for (int i = 0; i <= m_dtb.Rows.Count - 1; i++)
                {
                    if (m_dtb.Rows[i]["ratetype_int"].ToString() == "1")
                    {
                        m_dtb.Rows[i]["ratetype_int"] = "自备药";
                    }
                    else
                    {
                        m_dtb.Rows[i]["ratetype_int"] = "";
                    }
                }
            }

            // Loads the finished table into dw_1 as its data.
            clsDataTableExtensions.RetrieveExt(m_objViewer.dw_1, m_dtb);

            // At this hjalriria the title carries the area name and the execute date is printed in
            // the header.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.DERIVE_HJALRIRIA_市二医院)
            {
                m_objViewer.dw_1.Modify("t_3.text = '" + m_objViewer.m_txtArea.Text.ToString() + "注射单'");
                m_objViewer.dw_1.Modify("t_execdate.text = '" + m_objViewer.dtpExecuteTime.Value.ToShortDateString() + "'");
            }

            // Sorting and group calculation run after loading, so the groups include the inserted
            // copies.
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();

            // The frequency and execute-time columns are shown at every hjalriria except this one.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.DERIVE_HJALRIRIA_市三)
            {
                m_objViewer.dw_1.Modify("t_opr_bih_order_execfreqname_chr.visible='1'");
                m_objViewer.dw_1.Modify("t_opr_bih_orderexecute_executedate_vchr.visible='1'");
            }
            // The header date shows the begin date from the query controls, in yyyy-MM-dd form,
            // whatever the execute date is.
            m_objViewer.dw_1.Modify("t_exetime.text = '" + m_objViewer.m_dtpBeginDat.Value.ToString("yyyy-MM-dd") + "'");

            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
            // Leaves dw_1 in preview mode after each retrieve.
            m_objViewer.dw_1.PrintProperties.Preview = true;

        }

        /// <summary>
        /// 获取所选检索类型
        /// </summary>
        /// <param name="m_intExecuteType"></param>
        /// <param name="ISRECRUIT_INT"></param>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            // Defaults are type 0 and ISRECRUIT_INT -1. The "全部" radio and the no-radio case keep
            // -1, and the long and short radios give 0 without back entries or 1 with them.
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (m_objViewer.m_rdoALL.Checked)
            {
                //显示全部
                m_intExecuteType = 0;
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                //长期
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                //长期含补录
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                //临时
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                //临时含补录
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }

            // 取药
            if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }

        /// <summary>
        /// 预览dwcils数据
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                // Reset before each preview, so a closed dialog that did not print never stamps
                // rows.
                blnPrint = false;
                // The hjalriria named in the condition uses DWPrintPreview; all others use
                // frmPrintDialog. Both report through blnPrint whether a real print happened.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DERIVE_HJALRIRIA_市三)
                {
                    DWPrintPreview pp = new DWPrintPreview(m_objViewer.dw_1);
                    pp.ShowDialog();
                    blnPrint = pp.blnPrint;
                }
                else
                {
                    frmPrintDialog dialog = new frmPrintDialog(m_objViewer.dw_1);
                    dialog.ShowDialog();
                    blnPrint = dialog.blnPrint;
                }
                // Print dates are written only after an actual print and only when the filtered
                // view has rows.
                if (m_dvFilter != null && m_dvFilter.Count > 0 && blnPrint)
                {
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                }
            }
            catch (Exception ex)
            {
                // Any failure in preview, print or the print-date update is shown to the user as
                // its message text.
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 打印dwcils数据
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                // -1 asks the user for a printer, and a cancelled dialog neither prints nor
                // stamps; any other value picks a configured printer through s_strGetPrinterName.
                if (m_intPrinterType == -1)
                {
                    PrintDialog dialog = new PrintDialog();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        // The rows in m_dvFilter are stamped as printed right after Print returns.
                        m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                    }
                }
                else
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 初始化查询类型
        /// </summary>
        internal void m_intData()
        {
            //判断加载模板
            m_blnSplitByExecFreq = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1495", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            // The library list is set before the DataWindow object name, so that the object can be
            // found in that library.
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");

            if (m_blnSplitByExecFreq)
            {
                // The frequency table is loaded only in split mode, matching DwRetrieve's check
                // for it.
                m_objManage.m_lngGetExecFreq(out m_dtbExecFreq);
                m_objViewer.dw_1.DataWindowObject = "d_bih_mainline_split";
                m_objViewer.dw_1.Modify("t_6.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                // The title depends on the form's m_strORDERID_VCHR; values other than "25" and
                // "9" keep the template's own title.
                if (m_objViewer.m_strORDERID_VCHR == "25")
                {
                    m_objViewer.dw_1.Modify("t_3.text='输液单'");
                }
                if (m_objViewer.m_strORDERID_VCHR == "9")
                {
                    m_objViewer.dw_1.Modify("t_3.text='注射执行单'");
                }
            }
            else
            {
                m_objViewer.dw_1.DataWindowObject = "d_bih_mainline";
                m_objViewer.dw_1.SetRedrawOff();
                if (m_objViewer.m_strORDERID_VCHR == "25")
                {
                    m_objViewer.dw_1.Modify("t_3.text='输液单(全部)'");
                }
                if (m_objViewer.m_strORDERID_VCHR == "9")
                {
                    m_objViewer.dw_1.Modify("t_3.text='注射执行单'");
                }
                m_objViewer.dw_1.SetRedrawOn();
            }

            // The area defaults to the login's inpatient area; without login info the Tag stays
            // empty, and the query below stops with its message.
            if (m_objViewer.LoginInfo != null)
            {
                m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
                m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
            }

            // Index 1 is the SelectType case for "自上次打印以来的新增医嘱" (new orders since the last print).
            m_objViewer.m_cbbSerchType.SelectedIndex = 1;

            // End date is today at 23:59, in the same Chinese mask style as the begin date.
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

            // The type-filter combo and the two extra radios appear only for the hjalriria named
            // in the condition. Index 0 "全部" is what RadioCheckedChanged treats as no type filter.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DERIVE_HJALRIRIA_市二医院)
            {
                m_objViewer.lblTypeFilter.Visible = true;
                m_objViewer.cboTypeFilter.Visible = true;
                m_objViewer.rdoCp1.Visible = true;
                m_objViewer.rdoCp2.Visible = true;

                DataTable dt = null;
                if (m_objManage.m_lngGetFilterType(out dt) > 0 && dt != null)
                {
                    m_objViewer.cboTypeFilter.Items.Add("全部");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        m_objViewer.cboTypeFilter.Items.Add(dt.Rows[i][0].ToString());
                    }
                    m_objViewer.cboTypeFilter.SelectedIndex = 0;
                }
            }
            //查询数据
            m_objViewer.m_cmdQuery_Click(null, null);
            m_objViewer.m_txtArea.Focus();
        }

        internal void SelectType()
        {
            // Maps the combo index to m_intSerchType and sets the begin-date mask, text and
            // visibility; case 2 uses minute precision starting from today at 00:00. The default
            // case matches case 0 but leaves visibility unchanged, and every path re-runs the
            // query.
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
                default:
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            m_objViewer.m_cmdQuery_Click(null, null);
        }

        private void RadioCheckedChanged()
        {
            // rowfilterstr mirrors the filter just set, so the type filter below can combine with
            // it. In the billing long-term branch it leaves out the repare_int term, so the
            // combined filter has no repare condition.
            string rowfilterstr = string.Empty;
            //选择页签
            if (m_objViewer.m_rdoALL.Checked)
            {
                //全部
                m_dvFilter.RowFilter = "1=1";
                rowfilterstr = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                //长期
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DERIVE_VERSION计费))//计费版
                {
                    // In the billing version the repair checkbox selects rows whose repare_int is
                    // 1 or 0 among long-term, non-back-entry rows.
                    if (m_objViewer.m_ckbRepare.Checked)
                    {
                        m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0 and repare_int = 1";
                    }
                    else
                    {
                        m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0 and repare_int = 0";
                    }
                    rowfilterstr = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
                }
                else//发药版
                {
                    m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
                    rowfilterstr = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
                }
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                //长期含补录
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
                rowfilterstr = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                //临时
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
                rowfilterstr = "EXECUTETYPE_INT = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                //临时含补录
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
                rowfilterstr = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked)
            {
                //取药
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
                rowfilterstr = "EXECUTETYPE_INT = 3";
            }
            else if (m_objViewer.rdoCp1.Checked)
            {
                m_dvFilter.RowFilter = "(EXECUTETYPE_INT = 2 or EXECUTETYPE_INT = 1) and ISRECRUIT_INT = 0";
                rowfilterstr = "(EXECUTETYPE_INT = 2 or EXECUTETYPE_INT = 1) and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.rdoCp2.Checked)
            {
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
                rowfilterstr = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            // The type filter applies only for that hjalriria and only when a real type is
            // selected, not index 0 "全部".
            if (m_objViewer.cboTypeFilter.SelectedIndex != -1 && m_objViewer.cboTypeFilter.SelectedIndex != 0 && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DERIVE_HJALRIRIA_市二医院)
            {
                DataTable dt = null;
                if (m_objManage.m_lngGetTypeUsage(m_objViewer.cboTypeFilter.Text.Trim(), out dt) > 0 && dt != null)
                {
                    // The first cell holds comma-separated dose type ids. Example: "01,02" becomes
                    // "'01','02'", giving "(EXECUTETYPE_INT = 2 ) and dosetypeid_chr in
                    // ('01','02')".
                    string strdosetypeid = "'" + dt.Rows[0][0].ToString().Replace(",", "','") + "'";
                    m_dvFilter.RowFilter = "(" + rowfilterstr + ") and dosetypeid_chr in (" + strdosetypeid + ")";
                }
            }
        }

        /// <summary>
        /// 弹出患者列表选择框
        /// </summary>
        internal void BedList()
        {
            // Needs a non-empty result from the last query; otherwise there is no view to pick
            // patients from.
            if (m_dvFilter == null)
            {
                return;
            }
            // Re-applies the radio filter first, so a new patient pick replaces an earlier one
            // instead of narrowing it further.
            RadioCheckedChanged();
            ArrayList m_arrRegId = new ArrayList();
            frmPatientList m_objFrmPatent = new frmPatientList(m_dvFilter);

            if (m_objFrmPatent.ShowDialog() == DialogResult.OK)
            {
                m_arrRegId = m_objFrmPatent.m_arrRegId;
                string m_strRegId = "";

                for (int i = 0; i < m_arrRegId.Count; i++)
                {
                    // Builds a quoted, comma-separated list; ids A and B give "'A','B'" once the
                    // trailing comma is trimmed.
                    m_strRegId = m_strRegId + "'" + m_arrRegId[i] + "',";
                }

                m_strRegId = m_strRegId.TrimEnd(",".ToCharArray());


                // With no patient picked, the view keeps only the radio filter and the grid is not
                // reloaded.
                if (m_strRegId == "")
                {
                    return;
                }

                string m_strFilter = m_dvFilter.RowFilter;
                // The radio filter is wrapped in parentheses so that its "or" terms bind before
                // the added patient condition, as in "(1=1) and registerid_chr in ('A')".
                if (m_strFilter != "")
                {
                    m_strFilter = "(" + m_strFilter + ") and ";
                }
                m_strFilter += " registerid_chr in (" + m_strRegId + ")";


                m_dvFilter.RowFilter = m_strFilter;
                // Reloads dw_1 from the view narrowed to the chosen patients.
                DwRetrieve();
            }
        }
        #endregion
    }
}
