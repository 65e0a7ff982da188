/*
 * Loads the injection and infusion order rows for a ward, narrows them by order type, patient and
 * usage, reshapes them and shows and prints them in the form's DataWindow dw_1. Set_GUI_Apperance
 * must run first, because it binds m_objViewer, which every other method reads. m_intData then
 * loads settings and the frequency table. After that, m_lngGetBihTreatBill queries rows into
 * m_dtRecord and wraps them in m_dvFilter. RadioCheckedChanged, BedList and UsageList rewrite
 * m_dvFilter.RowFilter, and the query, patient and usage paths each end in DwRetrieve. DwRetrieve
 * copies the visible rows, adds skin-test text, splits rows by frequency and loads them into dw_1.
 * Printing, and preview under ZYZL, pass m_dvFilter to UpdateBihOrderExecPrintDate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 静脉点滴卡打印
    /// </summary>
    internal class clsCtl_Report_d_bih_inject : clsController_Base
    {
        #region 声明
        /// <summary>
        /// Data object that serves several calls: area lookup, the order query, skin-test and baby
        /// lookups, the frequency table and the print-date updates.
        /// </summary>
        clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Raw result of the last query, replaced on each m_lngGetBihTreatBill call.
        /// </summary>
        private DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord whose RowFilter holds the order-type, patient and usage clauses. It
        /// is null when the last query returned no rows, and then DwRetrieve, BedList and UsageList
        /// return at once.
        /// </summary>
        private DataView m_dvFilter;

        /// <summary>
        /// Search mode 0 to 3, set by SelectType from the combo index and passed to the query.
        /// </summary>
        private int m_intSerchType;

        /// <summary>
        /// Patient clause that BedList last appended to the row filter, kept so the next selection
        /// can cut it out with Replace before appending a new one.
        /// </summary>
        private String _strOldBedRowFilter = "";
        /// <summary>
        /// Usage clause that UsageList last appended to the row filter, kept for removal in the
        /// same way.
        /// </summary>
        private String _strOldUsageRowFilter = "";


        //执行频次 为解决同一天一个随记单打印多份的问题，需要按频次列按天数进行分割
        private bool m_blnSplitByExecFreq = false;
        /// <summary>
        /// Frequency table with freqname_chr and times_int columns. It is assigned only in
        /// m_intData, and only under ZYZL, so the splitting branch in DwRetrieve never runs in
        /// other builds, whatever the setting says.
        /// </summary>
        private DataTable m_dtbExecFreq = null;
        bool m_blnHjalririaOBDATIX = false;

        /// <summary>
        /// Form this controller drives; it stays null until Set_GUI_Apperance runs.
        /// </summary>
        frmReport_d_bih_inject m_objViewer;
        /// <summary>
        /// -1 makes PrintTheDwData ask for a printer with a PrintDialog; any other value is passed
        /// to s_strGetPrinterName.
        /// </summary>
        internal int m_intPrinterType = -1;
        #endregion 内部成员.

        #region 构造函数
        public clsCtl_Report_d_bih_inject()
        {
            // Only the data object is created here; the viewer is bound later in
            // Set_GUI_Apperance.
            m_objManage = new clsDcl_Report_d_bih();
        }
        #endregion 构造函数

        #region 其他方法


        #region 框体方法
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any form that is not a
            // frmReport_d_bih_inject.
            m_objViewer = (frmReport_d_bih_inject)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 设置病区信息
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns: the area code and the area name, 150 pixels in a 170-pixel-wide list.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);

            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            // Looks up areas matching the typed code and returns with the list unchanged when the
            // lookup returns 0 or less. The result is then narrowed to the areas the logged-in
            // user may use.
            clsBIHArea[] objItemArr = null;
            // 查找
            if (m_objManage.m_lngFindArea(strFindCode, out objItemArr) <= 0) return;


            #region 只显示对应护理单元，通过员工默认护理单元查找所在的同护理单元下的病区
            // Without login info, the full lookup result is listed unfiltered.
            if (m_objViewer.LoginInfo != null)
            {
                System.Collections.IList objusableAreaIDList = m_objViewer.LoginInfo.m_ilUsableAreaID;
                // An empty usable list gives an empty array, so no items are added.
                objItemArr = (clsBIHArea[])GetUsableAreaObject(objItemArr, objusableAreaIDList).ToArray(typeof(clsBIHArea));
            }
            #endregion

            // 判断是否有记录

            if (objItemArr != null && objItemArr.Length != 0)
            {
                for (int i = 0, iLen = objItemArr.Length; i < iLen; i++)
                {
                    // Text holds the code, subitem 1 the name and Tag the area ID;
                    // m_txtAreaSelectItem reads the name and the Tag back.
                    ListViewItem lviTemp = lvwList.Items.Add(objItemArr[i].code);

                    lviTemp.SubItems.Add(objItemArr[i].m_strAreaName);
                    lviTemp.Tag = objItemArr[i].m_strAreaID;
                }

            }
        }
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // Name and ID go into the area box before the query runs, because
                // m_lngGetBihTreatBill reads the ID from the box's Tag.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;

                m_objViewer.m_cmdQuery_Click(null, null);
            }
        }
        /// <summary>
        /// 通过员工默认护理单元查找所在的护理单元下的病区（科室）
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, System.Collections.IList p_ilUsableAreaID)
        {
            // Keeps areas in input order, skips null entries and any entry already added. Null or
            // empty input returns an empty list.
            ArrayList lstUsable = new ArrayList();
            if (p_objArea == null || p_objArea.Length == 0)
                return lstUsable;

            for (int i = 0, iCount = p_objArea.Length; i < iCount; i++)
            {
                // The area ID is trimmed before the lookup, so an ID such as "0012  " matches a
                // usable entry "0012".
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !lstUsable.Contains(p_objArea[i]))
                {
                    lstUsable.Add(p_objArea[i]);
                }
            }
            return lstUsable;
        }
        /// <summary>
        /// 通过员工默认护理单元查找护理单元下的病人登记记录
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, System.Collections.IList p_ilUsableAreaID)
        {
            // Same filtering as GetUsableAreaObject, but for registration records, matched on the
            // trimmed m_strAREAID_CHR.
            ArrayList lstUsable = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
                return lstUsable;

            for (int i = 0, iCount = p_objItemArr.Length; i < iCount; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !lstUsable.Contains(p_objItemArr[i]))
                {
                    lstUsable.Add(p_objItemArr[i]);
                }
            }
            return lstUsable;
        }
        #endregion 框体方法

        /// <summary>
        /// 取得签名记录,并刷新Datawindow
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string strAreaID = "";
            string strWhere = "";
            // The area ID comes from the Tag set by m_intData or m_txtAreaSelectItem. Without one,
            // the message shows and dw_1 keeps its old contents.
            strAreaID = m_objViewer.m_txtArea.Tag as string;
            if (string.IsNullOrEmpty(strAreaID))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }
            DateTime dtmBeginDate;
            // The begin date is parsed from the masked picker text and then passed to the query as
            // a string through ToString, in the current culture's format.
            dtmBeginDate = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            strWhere = m_objViewer.m_txtBedId.Text.ToString().Trim();
            // The flag is inverted: a checked history box sends 0 and an unchecked one sends 1.
            int intIsHistory = m_objViewer.m_cboHis.Checked ? 0 : 1;
            this.m_objManage.m_lngGetBihdriopping(strAreaID, strWhere, dtmBeginDate.ToString(),
                m_intSerchType, intIsHistory, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked,
                m_objViewer.m_ckbOut.Checked,
                out this.m_dtRecord);

            // dw_1 is cleared before the result is checked, so an empty result leaves it blank.
            m_objViewer.dw_1.Reset();

            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                string strRegId;
                // Adds each distinct registration ID to the form's m_hasRegId; this method only
                // adds entries to it.
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    strRegId = m_dvFilter[i]["registerid_chr"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(strRegId))
                    {
                        m_objViewer.m_hasRegId.Add(strRegId, strRegId);
                    }
                }

                // The order-type filter must be set before DwRetrieve, because DwRetrieve copies
                // only the rows the view currently shows.
                RadioCheckedChanged();
                DwRetrieve();
            }
            else
            {
                m_dvFilter = null;
            }
        }
        /// <summary>
        /// Datawindow刷新
        /// </summary>
        internal void DwRetrieve()
        {
            //重置频次时拆分多笔记录
            if (m_dvFilter == null)
            {
                return;
            }
            // ToTable gives a fresh table of the visible rows. The remark wrapping, row inserts
            // and name breaking below therefore never alter m_dtRecord, and each call starts again
            // from the unmodified data.
            DataTable dtbORDERINFO = m_dvFilter.ToTable();

            //计算皮试结果
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZYZL))
            {
                // The feelresult column is added when the query result lacks it, so the
                // assignments below always have a target.
                if (!dtbORDERINFO.Columns.Contains("feelresult"))
                {
                    dtbORDERINFO.Columns.Add("feelresult", typeof(string));
                }
                int intCount = dtbORDERINFO.Rows.Count;
                // Caches skin-test text by registration ID, so each patient is looked up once per
                // call even with many order rows.
                Hashtable htbTemp = new Hashtable();
                string strRegid_chr = string.Empty;
                string strFeelResult = string.Empty;
                for (int i = 0; i < intCount; i++)
                {
                    DataRow drw = dtbORDERINFO.Rows[i];
                    strRegid_chr = drw["registerid_chr"].ToString();
                    // A registration seen before reuses the text stored for it when it was
                    // first looked up.
                    if (htbTemp.Contains(strRegid_chr))
                    {
                        drw["feelresult"] = htbTemp[strRegid_chr];
                        continue;
                    }

                    strFeelResult = "";
                    DataTable dtbResult = null;
                    m_objManage.m_lngFeelResult(strRegid_chr, out dtbResult);
                    if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        // The layout depends on the result count. One result becomes "\n\n"
                        // followed by "name 皮试为：result"; two results become two lines, each with a
                        // leading "\n"; three or more use the first three rows only, with no
                        // leading newline.
                        if (dtbResult.Rows.Count == 1)
                        {
                            strFeelResult = "\n\n" + dtbResult.Rows[0]["name_vchr"].ToString() + " 皮试为：" + dtbResult.Rows[0]["execresult"].ToString();
                        }
                        else if (dtbResult.Rows.Count == 2)
                        {
                            strFeelResult = "\n" + dtbResult.Rows[0]["name_vchr"].ToString() + " 皮试为：" + dtbResult.Rows[0]["execresult"].ToString()
                                + "\n" + dtbResult.Rows[1]["name_vchr"].ToString() + " 皮试为：" + dtbResult.Rows[1]["execresult"].ToString();
                        }
                        else
                        {
                            //此处3条皮试详细，打印在备注区中，备注区只能打印两行，将皮试信息打印在护理诊断区
                            strFeelResult = dtbResult.Rows[0]["name_vchr"].ToString() + " 皮试为：" + dtbResult.Rows[0]["execresult"].ToString()
                                + "\n" + dtbResult.Rows[1]["name_vchr"].ToString() + " 皮试为：" + dtbResult.Rows[1]["execresult"].ToString()
                                + "\n" + dtbResult.Rows[2]["name_vchr"].ToString() + " 皮试为：" + dtbResult.Rows[2]["execresult"].ToString();
                        }
                    }
                    else
                    {
                        // Patients without results get and cache an empty string.
                        strFeelResult = "";
                    }
                    drw["feelresult"] = strFeelResult;
                    htbTemp.Add(strRegid_chr, strFeelResult);
                }
            }

            if (m_blnSplitByExecFreq && m_dtbExecFreq != null)
            {
                DataView dvExecFreq = m_dtbExecFreq.DefaultView;
                // intRows grows as copies are inserted and i skips past them, so the loop visits
                // each original row once.
                int intRows = dtbORDERINFO.Rows.Count;
                List<DataRow> lstRows = new List<DataRow>();
                for (int i = 0; i < intRows; i++)
                {
                    // lstRows holds the current row followed by its copies, which the
                    // execution-date step below fills in order.
                    lstRows.Clear();
                    DataRow drw = dtbORDERINFO.Rows[i];
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZYZL))
                    {
                        string strRemark = drw["remark_vchr"].ToString().Trim();
                        StringBuilder sbrRemark = new StringBuilder();
                        // Breaks the trimmed remark into 11-character pieces joined by CRLF; a
                        // 25-character remark becomes lines of 11, 11 and 3 characters.
                        int intLineLen = 11;
                        while (strRemark.Length > 0)
                        {
                            if (sbrRemark.Length > 0) sbrRemark.Append("\r\n");
                            if (strRemark.Length < intLineLen)
                            {
                                sbrRemark.Append(strRemark);
                                strRemark = "";
                            }
                            else
                            {
                                sbrRemark.Append(strRemark.Substring(0, intLineLen));
                                strRemark = strRemark.Remove(0, intLineLen);
                            }
                        }
                        drw["remark_vchr"] = sbrRemark.ToString().Trim();
                        lstRows.Add(drw);
                        // The first frequency row whose name matches supplies times_int.
                        dvExecFreq.RowFilter = "freqname_chr = '" + drw["execfreqname_chr"].ToString().Trim() + "'";
                        if (dvExecFreq.Count > 0)
                        {
                            DataRowView drwView = dvExecFreq[0];
                            int intTimes = 0;
                            // An unparseable times_int leaves 0, so no copies are made.
                            int.TryParse(drwView["times_int"].ToString().Trim(), out intTimes);
                            // With times_int 3, two copies of the row are inserted right after it
                            // and i advances by 2.
                            if (intTimes > 1)
                            {
                                //拆分多笔数据
                                for (int j = 1; j < intTimes; j++)
                                {
                                    DataRow drwNew = dtbORDERINFO.NewRow();
                                    drwNew.ItemArray = drw.ItemArray;
                                    // On the last original row the copy is appended with Add;
                                    // otherwise it is inserted just below the current row.
                                    if (i == intRows - 1)
                                    {
                                        dtbORDERINFO.Rows.Add(drwNew);
                                    }
                                    else
                                    {
                                        dtbORDERINFO.Rows.InsertAt(drwNew, i + 1);
                                    }
                                    i++;
                                    intRows++;
                                    lstRows.Add(drwNew);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside ZYZL, the remark is replaced by 是 or 否, depending on
                        // m_blnPatIsBaby for the registration.
                        if (m_objManage.m_blnPatIsBaby(drw["registerid_chr"].ToString().Trim()))
                        {
                            drw["remark_vchr"] = "是";
                        }
                        else
                        {
                            drw["remark_vchr"] = "否";
                        }
                        lstRows.Add(drw);
                        dvExecFreq.RowFilter = "freqname_chr = '" + drw["execfreqname_chr"].ToString().Trim() + "'";
                        if (dvExecFreq.Count > 0)
                        {
                            DataRowView drwView = dvExecFreq[0];
                            int intTimes = 0;
                            int.TryParse(drwView["times_int"].ToString().Trim(), out intTimes);
                            if (intTimes > 1)
                            {
                                for (int j = 1; j < intTimes; j++)
                                {
                                    DataRow drwNew = dtbORDERINFO.NewRow();
                                    drwNew.ItemArray = drw.ItemArray;
                                    if (i == intRows - 1)
                                    {
                                        dtbORDERINFO.Rows.Add(drwNew);
                                    }
                                    else
                                    {
                                        dtbORDERINFO.Rows.InsertAt(drwNew, i + 1);
                                    }
                                    i++;
                                    intRows++;
                                    lstRows.Add(drwNew);
                                }
                            }
                        }
                    }
                    //拆分后的执行时间赋值给对应的新行
                    ArrayList ilsExecDates = clsBIHPublic.m_ArrGettoken(drw["executedate_vchr"].ToString().Trim(), ";");
                    // The execution dates are split on ";" and the j-th date goes to the j-th row
                    // of lstRows. Extra dates are ignored, and extra rows keep the full date
                    // string copied from the original.
                    if (ilsExecDates != null && ilsExecDates.Count > 0)
                    {
                        for (int j = 0; j < lstRows.Count && j < ilsExecDates.Count; j++)
                        {
                            drw = lstRows[j];
                            // The original row keeps its recipeno_int; only the copies are
                            // renumbered.
                            if (j != 0)
                            {
                                //按时间点日期拆分后,添加方便排序的序号，每笔数据序编号为recipeno_int(以原序号*100+当前序号)
                                int intRecipeNo = 0;
                                int.TryParse(drw["recipeno_int"].ToString().Trim(), out intRecipeNo);
                                // A zero or unparseable number counts as 1, so with recipeno 5 the
                                // copies get 501 and 502, and with 0 they get 101 and 102.
                                if (intRecipeNo == 0)
                                {
                                    intRecipeNo = 1;
                                }
                                drw["recipeno_int"] = intRecipeNo * 100 + j;
                            }
                            drw["executedate_vchr"] = ilsExecDates[j].ToString();
                            lstRows[j].EndEdit();
                        }
                    }
                }
                // AcceptChanges marks the wrapped, split and renumbered rows as unchanged before
                // dw_1 loads them.
                dtbORDERINFO.AcceptChanges();
            }
            //护理单info信息多添加了备注信息 
            else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZYZL) && m_objViewer.intType > -1)
            {
                DataView dvExecFreq = m_dtbExecFreq.DefaultView;
                int intRows = dtbORDERINFO.Rows.Count;
                //为护理单信息添加此列
                if (!dtbORDERINFO.Columns.Contains("times_int"))
                {
                    dtbORDERINFO.Columns.Add("times_int", typeof(decimal));
                }
                for (int i = 0; i < intRows; i++)
                {
                    DataRow drw = dtbORDERINFO.Rows[i];
                    string strBZ = drw["remark_vchr"].ToString().Trim();
                    StringBuilder sbrBZ = new StringBuilder();
                    int n = 11;
                    while (strBZ.Length > 0)
                    {
                        if (sbrBZ.Length > 0) sbrBZ.Append("\r\n");
                        if (strBZ.Length < n)
                        {
                            sbrBZ.Append(strBZ);
                            strBZ = "";
                        }
                        else
                        {
                            sbrBZ.Append(strBZ.Substring(0, n));
                            strBZ = strBZ.Remove(0, n);
                        }
                    }
                    drw["remark_vchr"] = sbrBZ.ToString().Trim();
                    dvExecFreq.RowFilter = "freqname_chr = '" + drw["execfreqname_chr"].ToString().Trim() + "'";
                    if (dvExecFreq.Count > 0)
                    {
                        DataRowView drwView = dvExecFreq[0];
                        // decimal.TryParse writes 0 on failure, so an unparseable count stores 0.
                        // Rows with no matching frequency keep times_int as DBNull.
                        decimal decTimes = 1;
                        decimal.TryParse(drwView["times_int"].ToString().Trim(), out decTimes);
                        drw["times_int"] = decTimes;
                    }
                }
            }
            // In every row, the drug name plus a space and the spec, when one exists, is passed to
            // GetBreakString with 9, 239 and 1, and the result replaces NAME_VCHR.
            for (int i = 0; i < dtbORDERINFO.Rows.Count; i++)
            {
                //药品名称进行拆行
                string strSpec = dtbORDERINFO.Rows[i]["spec_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(strSpec))
                {
                    strSpec = " " + strSpec + "";
                }
                dtbORDERINFO.Rows[i]["NAME_VCHR"] = clsCommon.GetBreakString(dtbORDERINFO.Rows[i]["NAME_VCHR"].ToString() + strSpec, 9, 239, 1);                  
            }
            // Redraw stays off while data loads and text is modified, and is turned back on after
            // sorting and grouping.
            m_objViewer.dw_1.SetRedrawOff();

            clsDataTableExtensions.RetrieveExt(m_objViewer.dw_1, dtbORDERINFO);
            //为护理单上添加执行时间
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZYZL))
            {
                // Under ZYZL the execution date shows as yyyy-MM-dd; other builds show the
                // culture's long date.
                m_objViewer.dw_1.Modify("t_exectime.text = '" + m_objViewer.dtpExtTime.Value.ToString("yyyy-MM-dd") + "'");

                // t_type is 1 for long orders and 2 for short ones. The title is strType plus 注射单,
                // replaced by 输液单 when intType is 1 and by 治疗单 when it is 2. With another radio
                // checked, strType stays empty.
                if (m_objViewer.intType > -1)
                {
                    //护理单只打印长期和临时护理单
                    m_objViewer.dw_1.Modify("t_type.text = '1'");
                    string strType = string.Empty;
                    if (m_objViewer.m_rdoLong.Checked)
                    {
                        strType = "长期医嘱";
                    }
                    else if (m_objViewer.m_rdoShort.Checked)
                    {
                        strType = "临时医嘱";
                        m_objViewer.dw_1.Modify("t_type.text = '2'");
                    }
                    m_objViewer.dw_1.Modify("t_3.text = '" + strType + "注射单'");

                    if (m_objViewer.intType == 1)
                    {
                        m_objViewer.dw_1.Modify("t_3.text = '" + strType + "输液单'");
                    }
                    else if (m_objViewer.intType == 2)
                    {
                        m_objViewer.dw_1.Modify("t_3.text = '" + strType + "治疗单'");
                    }
                }
            }
            else
            {
                m_objViewer.dw_1.Modify("t_exectime.text = '" + m_objViewer.dtpExtTime.Value.ToLongDateString() + "'");
            }
            //非指定医院时显示频次，此处和datawindow模板相关
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HCQSZ)
            {
                m_objViewer.dw_1.Modify("t_opr_bih_order_execfreqname_chr.visible='1'");
            }
            // Sorting and regrouping follow the load so that inserted copies and renumbered rows
            // take their places.
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }
        //执行类型
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            // Maps the radio buttons to an execution type and a recruit flag: all gives (0,-1),
            // long (1,0), long re (1,1), short (2,0) and short re (2,1). Take-med then forces the
            // type to 3 and keeps the flag. With none checked, the result is (0,-1).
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

        /// <summary>
        /// 预览
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                // HCQSZ uses DWPrintPreview; other builds use frmPrintDialog.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HCQSZ)
                {
                    DWPrintPreview oFormPreview = new DWPrintPreview(m_objViewer.dw_1);
                    oFormPreview.ShowDialog();
                }
                else
                {
                    frmPrintDialog fpdDialog = new frmPrintDialog(m_objViewer.dw_1);
                    fpdDialog.ShowDialog();
                }
                // The dialog result is not checked, so under ZYZL the print dates of m_dvFilter's
                // rows update whenever the dialog closes without an exception.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZYZL))
                {
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown.
                clsMessageBox.Show(ex.Message);
            }
        }

        #region  获取配置参数
        internal void m_intData()
        {
            // The setting is compared with "1" as a string.
            m_blnSplitByExecFreq = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1495", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZYZL))
            {
                // The frequency table loads only under ZYZL, and DwRetrieve needs it for both
                // splitting and times_int.
                m_objManage.m_lngGetExecFreq(out m_dtbExecFreq);
            }
            // The library is set before the object name; HYZXY gets d_bih_inject_hy and other
            // builds get d_bih_inject.
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HYZXY)
            {
                m_objViewer.dw_1.DataWindowObject = "d_bih_inject_hy";
            }
            else
            {
                m_objViewer.dw_1.DataWindowObject = "d_bih_inject";

            }
            // When intType is 0 or more, the unified-format object replaces the hjalriria-specific
            // choice made above.
            if (m_objViewer.intType >= 0)
            {
                // intType 1 selects d_bih_unifiedformat_syd; 0 or any value above 1 selects
                // d_bih_unifiedformat.
                if (m_objViewer.intType == 1)
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_unifiedformat_syd";
                }
                else
                {
                    m_objViewer.dw_1.DataWindowObject = "d_bih_unifiedformat";
                }
            }
            // The login's inpatient area becomes the default, so a query can run without a manual
            // area choice.
            m_objViewer.m_txtArea.Text = m_objViewer.LoginInfo.m_strInpatientAreaName;
            m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;

            // Index 1 is the "since the last print" mode in SelectType.
            m_objViewer.m_cbbSerchType.SelectedIndex = 1;

            // The end date text is set to today at 23时59分, in the same Chinese format the masks
            // use.
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

            m_objViewer.m_txtArea.Focus();
        }
        #endregion

        #region 直接打印
        internal void PrintTheDwData()
        {
            try
            {
                //如果加载时就给执行日期，护理单信息就立即执行，导致%引发错误
                m_objViewer.dw_1.Modify("t_exectime.text = '" + m_objViewer.dtpExtTime.Value.ToLongDateString() + "'");
                m_objViewer.dw_1.Refresh();
                // If the user cancels the dialog, nothing prints and no print dates are updated.
                if (m_intPrinterType == -1)
                {
                    PrintDialog printDialog = new PrintDialog();
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = printDialog.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        // Print dates are recorded after Print returns, in both branches and
                        // regardless of ZYZL.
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
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 打印类型选择
        internal void SelectType()
        {
            switch (m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0: //按日期时间统计(yyyy年MM月dd日)
                    // Each case sets the search mode, the caption, the picker mask and a default
                    // begin date.
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1: //根据上一次打印点(yyyy年MM月dd日)
                    m_intSerchType = 1;
                    m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    // Modes 1 and 3 hide the picker, so its text is only a placeholder for them;
                    // the default case leaves visibility as it is.
                    m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2: //手动设置打印点(yyyy年MM月dd日HH时mm分)
                    m_intSerchType = 2;
                    m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    // Manual mode starts at today 00时00分 in the longer mask.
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
                    m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            //切换后刷新查询
            m_objViewer.m_cmdQuery_Click(null, null);
        }
        #endregion

        #region 根据执行类型触发不同事件
        private void RadioCheckedChanged()
        {
            // Assigning RowFilter replaces the whole expression, so any patient or usage clause
            // appended by BedList or UsageList is dropped. If no radio is checked, the filter
            // stays as it was.
            if (m_objViewer.m_rdoALL.Checked)
            {
                m_dvFilter.RowFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                //按是否备药过滤长期医嘱
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ZYZL))
                {
                    // Under ZYZL, long orders are further split by the prepare box: repare_int 1
                    // when it is checked and 0 when it is not.
                    if (m_objViewer.m_ckbRepare.Checked)
                    {
                        m_dvFilter.RowFilter = "executetype_int = 1 and isrecruit_int = 0 and repare_int = 1";
                    }
                    else
                    {
                        m_dvFilter.RowFilter = "executetype_int = 1 and isrecruit_int = 0 and repare_int = 0";
                    }
                }
                else
                {
                    m_dvFilter.RowFilter = "executetype_int = 1 and ISRECRUIT_INT = 0";
                }
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_dvFilter.RowFilter = "executetype_int = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                m_dvFilter.RowFilter = "executetype_int = 2 ";
            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_dvFilter.RowFilter = "(executetype_int = 2 or isrecruit_int = 1)";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_dvFilter.RowFilter = "executetype_int = 3";
            }
        }
        #endregion

        /// <summary>
        /// 病人列表
        /// </summary>
        internal void BedList()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            // The order-type filter is reapplied first, so the patient list shows only rows of the
            // current type, and any earlier usage clause is dropped.
            RadioCheckedChanged();
            frmPatientList frmPatientsList = new frmPatientList(m_dvFilter);
            if (frmPatientsList.ShowDialog() == DialogResult.OK)
            {
                ArrayList dataBack = frmPatientsList.m_arrRegId;
                if (dataBack == null || dataBack.Count == 0)
                {
                    return;
                }
                StringBuilder sbrRegId = new StringBuilder();
                // Builds a quoted list; IDs A and B give " 'A' , 'B' ".
                foreach (string item in dataBack)
                {
                    if (sbrRegId.Length > 0) sbrRegId.Append(",");
                    sbrRegId.Append(" '").Append(item).Append("' ");
                }
                string strRegIds = sbrRegId.ToString();
                sbrRegId = null;
                // The previous patient clause is cut out by Replace, together with its " and "
                // prefix, before the new one is appended. A filter "executetype_int = 3" becomes
                // "executetype_int = 3 and  registerid_chr in ( 'A' , 'B' )".
                string strFilter = this.m_dvFilter.RowFilter;
                if (_strOldBedRowFilter != "")
                {
                    strFilter = strFilter.Replace(_strOldBedRowFilter, "");
                }
                _strOldBedRowFilter = "";

                if (strFilter != "")
                {
                    _strOldBedRowFilter = _strOldBedRowFilter + " and ";
                }
                _strOldBedRowFilter = _strOldBedRowFilter + " registerid_chr in (" + strRegIds + ")";
                strFilter = strFilter + _strOldBedRowFilter;
                m_dvFilter.RowFilter = strFilter;

                DwRetrieve();
            }
        }
        /// <summary>
        /// 药品列表
        /// </summary>
        internal void UsageList()
        {
            if (m_dvFilter == null)
            {
                return;
            }
            // The usage list is built from the whole table behind the view, not just its visible
            // rows.
            frmMutiSelectUsageList frmPatientsList = new frmMutiSelectUsageList(m_dvFilter.Table);
            if (frmPatientsList.ShowDialog() == DialogResult.OK)
            {
                List<string> dataBack = frmPatientsList.SelectedUsageList;
                if (dataBack == null || dataBack.Count == 0)
                {
                    return;
                }
                StringBuilder sbrUsage = new StringBuilder();
                foreach (string item in dataBack)
                {
                    if (sbrUsage.Length > 0) sbrUsage.Append(",");
                    sbrUsage.Append(" '").Append(item).Append("' ");
                }
                string strUsage = sbrUsage.ToString();
                sbrUsage = null;
                // RadioCheckedChanged is not called first, so the usage clause is appended to the
                // current filter, including any patient clause. Only the previous usage clause is
                // removed by Replace.
                string strFilter = this.m_dvFilter.RowFilter;
                if (_strOldUsageRowFilter != "")
                {
                    strFilter = strFilter.Replace(_strOldUsageRowFilter, "");
                }
                _strOldUsageRowFilter = "";

                if (strFilter != "")
                {
                    _strOldUsageRowFilter = _strOldUsageRowFilter + " and ";
                }
                _strOldUsageRowFilter = _strOldUsageRowFilter + " dosetypeid_chr in (" + strUsage + ")";
                strFilter = strFilter + _strOldUsageRowFilter;
                m_dvFilter.RowFilter = strFilter;

                DwRetrieve();
            }
        }
        #endregion 其他方法
    }
}
