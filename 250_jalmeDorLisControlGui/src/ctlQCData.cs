/*
 * Shows one quality-control batch as a grid with one row per batch item, one column per day of a
 * date range, and trailing X, SD and CV columns, then saves, voids, imports and exports those
 * values. Loading sets the batch and its item details, rebuilds the day columns, fetches stored
 * values and existing reports, and fills cells whose Tag keeps the loaded record. Edits recompute
 * a row's statistics in the cell-changed handler. Saving compares each day cell with its Tag to
 * sort values into new, changed and cancelled lists, with reports gated on the row's statistics,
 * and reloads after success. The day-column name string is the shared key between all these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Gui;
using System.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Control.Gui
{
    public partial class ctlQCData : UserControl
    {
        /// <summary>
        /// Backing value for M_dTimeBegin; DateTime.MinValue means unset and makes the getter pick
        /// a default.
        /// </summary>
        DateTime _dTimeBegin;
        /// <summary>
        /// Backing value for M_dTimeEnd; MinValue or MaxValue make the getter derive one month
        /// after the begin.
        /// </summary>
        DateTime _dTimeEnd;
        clsQC_Batch _objQCBatch;
        /// <summary>
        /// Item details of the current batch; each one becomes a grid row, and its Tag link is what
        /// save and refresh read back.
        /// </summary>
        List<clsQC_BatchDetial> _lstQCBatchDetial;

        /// <summary>
        /// Keeps the designer columns alive across Columns.Clear in m_mthInitColumn. Index 0 is the
        /// item column, placed first; indexes 1 to 5 are appended after the day columns in this
        /// order.
        /// </summary>
        List<DataGridViewColumn> m_lstColForzen;

        private string _strEmpID;
        private clsDcl_LISQC_Data m_objDomain;

        /// <summary>
        /// Maps an item key from m_strGetItemKey to its grid row index, so stored data and device
        /// data can find their row. It is rebuilt whenever rows are rebuilt.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Int32> m_dicQCItemRowIdx;

        /// <summary>
        /// Back colour of today's day column, applied when columns are built.
        /// </summary>
        private Color m_colCurrentDateBackColor;
        /// <summary>
        /// Back colour of cells whose record has suspect entries, set on load and after voiding.
        /// </summary>
        private Color m_colSuspectBackColor;
        private Color m_colQCColor;


        /// <summary>
        /// Maps trimmed device item ID plus report date text to the stored report sequence. Save
        /// uses it to choose between inserting a report and updating the existing one.
        /// </summary>
        Dictionary<string, string> m_dictReport = new Dictionary<string, string>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlQCData()
        {
            // The designer must build the columns before they are collected into m_lstColForzen
            // below.
            InitializeComponent();

            m_lstColForzen = new List<DataGridViewColumn>();
            // The order here is the order m_mthInitColumn relies on when it re-adds the fixed
            // columns by index.
            m_lstColForzen.AddRange(new DataGridViewColumn[] 
            {
                colQCItem,
                colOppositeValue,
                colX, colSD , colCV,colReflash
            });

            colCV.DefaultCellStyle.ForeColor = this.m_colQCColor;
            colSD.DefaultCellStyle.ForeColor = this.m_colQCColor;
            colCV.DefaultCellStyle.ForeColor = this.m_colQCColor;

            // One domain object serves every query and save this control makes.
            this.m_objDomain = new clsDcl_LISQC_Data();

            this.m_dicQCItemRowIdx = new Dictionary<string, System.Int32>();

            // Colour fields are assigned last, after the column styles above have already been set
            // from m_colQCColor.
            m_colCurrentDateBackColor = System.Drawing.Color.FromArgb(204,255,255);
            m_colSuspectBackColor = Color.FromArgb(245, 204, 123);
            m_colQCColor = Color.FromArgb(255, 153, 204);
        }

        /// <summary>
        /// 质控开始时间
        /// </summary>
        public DateTime M_dTimeBegin
        {
            get
            {
                // An unset begin defaults to midnight on the first of the current month; the
                // string is built with a literal "01" day and parsed back.
                if (this._dTimeBegin == System.DateTime.MinValue)
                {
                    // The result depends on Convert.ToDateTime parsing "yyyy-MM-01 00:00:00" under
                    // the current culture.
                    this._dTimeBegin = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
                }
                return this._dTimeBegin;
            }
            set
            {
                this._dTimeBegin = value;
            }
        }

        /// <summary>
        /// 质控结束时间
        /// </summary>
        public DateTime M_dTimeEnd
        {
            get
            {
                // An unset end becomes the last second of the month that starts at M_dTimeBegin,
                // so reading the end may also fix the begin.
                if (this._dTimeEnd == System.DateTime.MinValue || this._dTimeEnd == System.DateTime.MaxValue)
                {
                    // For a begin at midnight on the 1st of a 30-day month, this gives 23:59:59 on
                    // the 30th.
                    this._dTimeEnd = this.M_dTimeBegin.AddMonths(1).AddSeconds(-1);
                }
                return this._dTimeEnd;
            }
            set
            {
                this._dTimeEnd = value;
            }
        }

        /// <summary>
        /// 一个质控批次
        /// </summary>
        public clsQC_Batch M_objQCBatch
        {
            get { return _objQCBatch; }
            set { _objQCBatch = value; }
        }

        /// <summary>
        /// 质控明细
        /// </summary>
        public List<clsQC_BatchDetial> M_lstQCBatchDetial
        {
            get
            {
                // Reading never yields null; the list is created on first access.
                if (this._lstQCBatchDetial == null)
                {
                    this._lstQCBatchDetial = new List<clsQC_BatchDetial>();
                }
                return this._lstQCBatchDetial;
            }
            set
            {
                // Setting copies the elements into the control's own list instead of keeping the
                // caller's list, so later changes to the caller's list are not seen. The value
                // must not be null.
                if (this._lstQCBatchDetial == null)
                {
                    this._lstQCBatchDetial = new List<clsQC_BatchDetial>();
                }
                else
                {
                    //清除已经记载的控制品信息
                    this._lstQCBatchDetial.Clear();
                }
                // ToArray copies the incoming items before they are added to the cleared list.
                this._lstQCBatchDetial.AddRange(value.ToArray());
            }
        }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string M_strEmpID
        {
            get { return _strEmpID; }
            set { _strEmpID = value; }
        }


        /// <summary>
        /// 初始化，从1号开始到下月1号
        /// </summary>
        private void m_mthInitColumn(DateTime p_dTimeBegin,DateTime p_dTimeEnd)
        {
            // Clearing removes the designer columns too; they survive only through m_lstColForzen
            // and are added back below.
            this.m_dgvQCData.Columns.Clear();
            int iColIdx = 0;

            // The item column always comes first in display order, before any day column.
            m_lstColForzen[0].DisplayIndex = iColIdx++;
            this.m_dgvQCData.Columns.Add(m_lstColForzen[0]);

            // Day columns start at the begin's date part and stop before the end, so a range from
            // the 1st at midnight to the 30th at 23:59:59 yields 30 columns, the 30th included
            // because its midnight is still before the end.
            DateTime dTimeBeginValue = p_dTimeBegin.Date;
            DataGridViewTextBoxColumn objTextColumn = null;
            //当前系统时间
            String strCurrentQCDate = System.DateTime.Now.ToString("yyyy-MM-dd");

            // An end at or before the begin's midnight yields no day columns, leaving only the
            // fixed ones.
            while (dTimeBeginValue < p_dTimeEnd)
            {
                objTextColumn = new DataGridViewTextBoxColumn();
                // The column name in yyyy-MM-dd form is the key that stored records, device data
                // and the save loop use to find a day cell; the header only shows MM/dd.
                objTextColumn.Name = dTimeBeginValue.ToString("yyyy-MM-dd");
                objTextColumn.HeaderText = dTimeBeginValue.ToString("MM/dd");
                objTextColumn.ValueType = typeof(String);
                objTextColumn.Width = 60;

                // 背影图不同颜色
                if (objTextColumn.Name == strCurrentQCDate)
                {
                    // Only the column whose name equals today's date text gets the highlight, so a
                    // range outside the current date has none.
                    objTextColumn.DefaultCellStyle.BackColor = this.m_colCurrentDateBackColor;
                }

                objTextColumn.DisplayIndex = iColIdx++;
                this.m_dgvQCData.Columns.Add(objTextColumn);

                dTimeBeginValue = dTimeBeginValue.AddDays(1);
            }

            // The hidden column and the X, SD, CV and refresh columns follow the days. The export
            // relies on the refresh column being added last.
            m_lstColForzen[1].DisplayIndex = iColIdx++;
            this.m_dgvQCData.Columns.Add(m_lstColForzen[1]);

            m_lstColForzen[2].DisplayIndex = iColIdx++;
            this.m_dgvQCData.Columns.Add(m_lstColForzen[2]);

            m_lstColForzen[3].DisplayIndex = iColIdx++;
            this.m_dgvQCData.Columns.Add(m_lstColForzen[3]);

            m_lstColForzen[4].DisplayIndex = iColIdx++;
            this.m_dgvQCData.Columns.Add(m_lstColForzen[4]);

            m_lstColForzen[5].DisplayIndex = iColIdx++;
            this.m_dgvQCData.Columns.Add(m_lstColForzen[5]);
        }

        /// <summary>
        /// 获取质控数据
        /// </summary>
        /// <param name="p_lstQCDataByDay">质控数据明细</param>
        /// <returns>成功返回大于0的值；失败返回0</returns>
        private Int64 m_lngGetQCData(out List<clsQCDataByDay> p_lstQCDataByDay)
        {
             // The out list stays null unless the detailed query returns rows.
             p_lstQCDataByDay = null;

             // Whole days are queried: the begin is widened to its midnight and the end to
             // 23:59:59 of its date, whatever the time parts of the properties.
             String strBegin = this.M_dTimeBegin.ToString("yyyy-MM-dd 00:00:00");
             String strEnd = this.M_dTimeEnd.ToString("yyyy-MM-dd 23:59:59");
             // Requires M_objQCBatch to be set; callers check for null first.
             Int64 lngBatchSeq = this.M_objQCBatch.m_lngQCBATCH_SEQ_INT;
             List<String> lstItemID = new List<string>();
             String strItemID = null;
             // Duplicate item IDs among the details are sent to the query only once.
             foreach (clsQC_BatchDetial objBatchDetial in this._lstQCBatchDetial)
             {
                 strItemID = objBatchDetial.m_strDEVICE_CHECK_ITEM_ID_CHR;
                 if (!lstItemID.Contains(strItemID))
                 {
                     lstItemID.Add(strItemID);
                 }
             }

             // The report map is rebuilt on every load, so it reflects only reports in the current
             // range and batch.
             this.m_dictReport.Clear();
             DataTable dtReportData = null;
             if (this.m_objDomain.m_lngQueryQCReportBatch(strBegin, strEnd, lngBatchSeq, this.M_objQCBatch.m_strDEVICEID_CHR, out dtReportData) > 0
                 && dtReportData != null && dtReportData.Rows.Count > 0)
             {
                 string strKey = null;
                 foreach (DataRow row in dtReportData.Rows)
                 {
                     // The key is item ID plus report date text as the query returns it. Save
                     // looks up item ID plus a yyyy-MM-dd column name, so a hit needs report_dat
                     // in that same text form.
                     strKey = row["device_check_item_id_chr"].ToString().Trim() + row["report_dat"].ToString().Trim();
                     // When several reports share a key, only the first sequence is kept.
                     if (!m_dictReport.ContainsKey(strKey))
                     {
                         m_dictReport.Add(strKey, row["qcreport_seq_int"].ToString().Trim());
                     }
                 }
             }


             // The overload below performs the actual data query and error handling.
             return this.m_lngGetQCData(strBegin, strEnd, lngBatchSeq, lstItemID.ToArray(), out p_lstQCDataByDay);
        }

        /// <summary>
        /// 获取质控数据
        /// </summary>
        /// <param name="p_lngQCBatchSeq">质控批次</param>
        /// <param name="p_lstQCDataByDay">质控数据明细</param>
        /// <returns>成功返回大于0的值；失败返回0</returns>
        private Int64 m_lngGetQCData(
            String p_strBeginDate,
            String p_strEndDate,
            Int64 p_lngQCBatchSeq,
            String[] p_strQCItemIDArr, 
            out List<clsQCDataByDay> p_lstQCDataByDay)
        {
            p_lstQCDataByDay = null;
            Int64 lngRes = 0;

            // Empty date text or a non-positive batch sequence returns 0 without querying.
            if (String.IsNullOrEmpty(p_strBeginDate) || String.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }

            if (p_lngQCBatchSeq <= 0)
            {
                return lngRes;
            }

            clsQCDataByDay[] objQCDataByDayArr = null;
            try
            {
                lngRes = this.m_objDomain.m_lngQueryQCData(p_strBeginDate, p_strEndDate, p_lngQCBatchSeq, p_strQCItemIDArr, out objQCDataByDayArr);
                // A positive result with no rows still leaves the out list null; callers must
                // handle that.
                if (lngRes > 0
                    && objQCDataByDayArr != null && objQCDataByDayArr.Length > 0)
                {
                    p_lstQCDataByDay = new List<clsQCDataByDay>();
                    p_lstQCDataByDay.AddRange(objQCDataByDayArr);
                }
            }
            catch (Exception objEx)
            {
                // A failing query is reported to the user and turned into result 0 instead of
                // being thrown.
                MessageBox.Show("获取质控数据失败！" + objEx.Message, "系统提示",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                lngRes = 0;
            }

            return lngRes;
        }

        /// <summary>
        /// 显示质控数据
        /// </summary>
        /// <param name="p_lstQCDataByDay">质控数据明细</param>
        private void m_mthShowData(List<clsQCDataByDay> p_lstQCDataByDay)
        {
            // Without a batch and at least one item detail nothing is rebuilt; the user is told
            // instead.
            if (this.M_objQCBatch == null || this.M_lstQCBatchDetial == null || this.M_lstQCBatchDetial.Count <= 0)
            {
                MessageBox.Show("质控批信息为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The row map is cleared first so stale row indexes cannot point into the rebuilt
            // grid.
            this.m_dicQCItemRowIdx.Clear();
            this.m_dgvQCData.Rows.Clear();

            //根据质控项目生成对应的datagridView行
            m_mthInitColumn(M_dTimeBegin,M_dTimeEnd);

            int iRowIdx = 0;
            String strItemKey = null;
            foreach (clsQC_BatchDetial objQCBatchDetial in this.M_lstQCBatchDetial)
            {
                // Each detail gets its own row in list order; the Tag keeps the detail so save and
                // refresh can read its batch, device and item IDs.
                iRowIdx = this.m_dgvQCData.Rows.Add();
                DataGridViewRow row = this.m_dgvQCData.Rows[iRowIdx];
                row.Tag = objQCBatchDetial;
                row.Cells[colQCItem.Name].Value = objQCBatchDetial.m_strQCDeviceItemName;

                //记录表达明细在
                strItemKey = objQCBatchDetial.m_strGetItemKey();

                // When two details share an item key, the later row wins and the earlier row
                // receives no stored data.
                if (m_dicQCItemRowIdx.ContainsKey(strItemKey))
                {
                    m_dicQCItemRowIdx[strItemKey] = iRowIdx;
                }
                else
                {
                    m_dicQCItemRowIdx.Add(strItemKey, iRowIdx);
                }
            }

            //设置质控信息
            m_mthSetShowQCData(p_lstQCDataByDay, this.m_dicQCItemRowIdx);
        }

        /// <summary>
        /// 根据Tag匹配质控数据显示
        /// </summary>
        private void m_mthSetShowQCData(List<clsQCDataByDay> p_lstQCDataByDay, Dictionary<String, Int32> p_dicQCItemRowIdx)
        {
            // An empty or null data list leaves the freshly built rows blank.
            if (p_lstQCDataByDay == null || p_lstQCDataByDay.Count <= 0)
            {
                return;
            }

            if (p_dicQCItemRowIdx == null || p_dicQCItemRowIdx.Count <= 0)
            {
                return;
            }

            String strItemKey = null;
            Int32 iRowIdx = 0;
            DataGridViewCell objCell = null;

            foreach (clsQCDataByDay objQCDataByDay in p_lstQCDataByDay)
            {
                strItemKey = objQCDataByDay.m_strGetItemKey();

                // A record whose item key has no row throws from the indexer; the catch turns that
                // into -1 so the record is skipped.
                try
                {
                    iRowIdx = p_dicQCItemRowIdx[strItemKey];
                }
                catch
                {
                    iRowIdx = -1;
                }

                // Records dated outside the built day columns are skipped as well.
                if (iRowIdx >= 0 && this.m_dgvQCData.Columns.Contains(objQCDataByDay.m_strQCDate))
                {
                    // Assigning the cell value raises CellValueChanged, so each row's X, SD and CV
                    // are recomputed as its values are placed.
                    objCell = this.m_dgvQCData.Rows[iRowIdx].Cells[objQCDataByDay.m_strQCDate];

                    //显示在界面上
                    objCell.Value = objQCDataByDay.QCValue;
                    //保存对象
                    objCell.Tag = objQCDataByDay;

                    // Only records that report suspect entries get the colour and tooltip; other
                    // cells keep the column style.
                    if (objQCDataByDay.M_intSuspectCount > 0)
                    {
                        //质控值有过更改...所以给单元格着色
                        //质控阈值被修改后要求有颜色标记
                        objCell.Style.BackColor = this.m_colSuspectBackColor;

                        //设置提示信息
                        objCell.ToolTipText = objQCDataByDay.m_strGetSuspectToolTipString();
                    }
                }
            }
        }

        /// <summary>
        /// 保存质控数据
        /// </summary>
        /// <returns>成功返回1；失败返回小于等于0</returns>
        private Int64 m_lngSaveQCData()
        {
            // Starts at 1, so an empty grid counts as a successful save with no message.
            Int64 lngRes = 1;

            if (m_dgvQCData.Rows.Count <= 0)
            {
                return lngRes;
            }

            // Normal values are new rows to insert and suspect values replace an existing normal
            // value by sequence. Cancelled sequences are normal values whose cell was emptied.
            List<clsQC_Data> lstNormal = new List<clsQC_Data>();
            List<clsQC_Data> lstSuspect = new List<clsQC_Data>();
            //保存的报告
            List<clsQCReport> lstQCReport_Save = new List<clsQCReport>();
            //审核的报告
            List<clsQCReport> lstQCReport_Update = new List<clsQCReport>();

            List<Int64> lstCancelQCDataSeq = new List<Int64>();

            DataGridViewRow objRow = null;
            DataGridViewCell objCell = null;
            clsQC_BatchDetial objQCBatchDetial = null;
            DateTime dTime = this.M_dTimeBegin;
            String strColName = "";

            clsQCDataByDay objQCDataByDay = null;
            clsQC_Data objQCData = null;
            clsQCReport objQCR = null;

            double dSD = 0;
            double dAVG = 0;
            double dCV = 0;
            double dX = 0;
            for (int iRow = 0; iRow < this.m_dgvQCData.Rows.Count; iRow++)
            {
                objRow = this.m_dgvQCData.Rows[iRow];
                                
                //dSD
                double.TryParse(Convert.ToString(objRow.Cells[this.colSD.Name].Value), out dSD);
                //防止dSD=0
                if (dSD == 0)
                {
                    // With SD at MaxValue the quotient is about 0 for any value, so every value of
                    // a row without SD passes the ±3 gate and gets a report.
                    dSD = double.MaxValue;
                }

                //dCV
                double.TryParse(Convert.ToString(objRow.Cells[this.colCV.Name].Value), out dCV);
                double.TryParse(Convert.ToString(objRow.Cells[this.colX.Name].Value), out dX);

                // Rows without a batch-detail Tag are skipped entirely.
                objQCBatchDetial = objRow.Tag as clsQC_BatchDetial;
                if (objQCBatchDetial != null)
                {
                    dTime = this.M_dTimeBegin;
                    // Days are walked from the begin property, not its date part, and a column is
                    // used only when its name exists.
                    while (dTime < this.M_dTimeEnd)
                    {
                        strColName = dTime.ToString("yyyy-MM-dd");
                        if (m_dgvQCData.Columns.Contains(strColName))
                        {
                            objCell = objRow.Cells[strColName];

                            // The Tag is null for cells never loaded from storage, such as values
                            // typed in or imported from the device; it holds the loaded record
                            // otherwise.
                            objQCDataByDay = objCell.Tag as clsQCDataByDay;
                           //判断
                            if (objQCDataByDay == null)
                            {
                                // An untagged empty cell needs no action.
                                if (objCell.Value != null && objCell.Value.ToString() != "")
                                {
                                    objQCData = new clsQC_Data();
                                    // Text that does not parse stores 0, since TryParse writes 0
                                    // on failure.
                                    double.TryParse(objCell.Value.ToString(), out objQCData.m_decQCData);
                                    objQCData.m_enuQCDataStatus = enuQCDataStatus.Normal;
                                    objQCData.m_lngQCBatchSeq = objQCBatchDetial.m_lngQCBATCH_SEQ_INT;
                                    objQCData.m_strQCDate = strColName;
                                    objQCData.m_strQCDeviceID = objQCBatchDetial.m_strDEVICEID_CHR;
                                    objQCData.m_strQCDeviceItemID = objQCBatchDetial.m_strDEVICE_CHECK_ITEM_ID_CHR;
                                    objQCData.m_strQCDeviceItemName = objQCBatchDetial.m_strQCDeviceItemName;

                                    // Reports are built only when the quotient lies within -3 to
                                    // 3. For example, a value of 9 with the row's X cell at 5 and
                                    // SD at 2 gives (9 - 5) / 2 = 2, so a report is made; 13 gives
                                    // 4, so none is made.
                                    dAVG = (objQCData.m_decQCData - dX) / dSD;
                                    if (dAVG >= -3 && dAVG <= 3)
                                    {
                                        objQCR = new clsQCReport();
                                        objQCR.m_decQC_Result_Num = objQCData.m_decQCData;
                                        objQCR.m_intQCSTATUS_INT = 1;
                                        objQCR.m_intREPORT_STATS_INT = 0;
                                        objQCR.m_intSTATUS_INT = 1;
                                        objQCR.m_lngQCBATCH_SEQ_INT = objQCData.m_lngQCBatchSeq;
                                        objQCR.m_strDEVICE_CHECK_ITEM_ID_CHR = objQCData.m_strQCDeviceItemID;
                                        objQCR.m_strDEVICEID_CHR = objQCData.m_strQCDeviceID;
                                        objQCR.m_strREPORT_DAT = strColName;
                                        objQCR.m_strREPORTOR_ID_CHR = M_strEmpID;

                                        // Report keys use the same item-ID-plus-date form as the
                                        // map filled at load.
                                        if (!this.m_dictReport.ContainsKey(objQCData.m_strQCDeviceItemID + objQCData.m_strQCDate))
                                        {
                                            lstQCReport_Save.Add(objQCR);
                                        }
                                        else
                                        {
                                            objQCR.m_lngQCREPORT_SEQ_INT = Convert.ToInt64(this.m_dictReport[objQCData.m_strQCDeviceItemID + objQCData.m_strQCDate]);
                                            lstQCReport_Update.Add(objQCR);
                                        }

                                    }

                                    // The new value is inserted whether or not a report was built
                                    // for it.
                                    lstNormal.Add(objQCData);
                                }
                            }
                            else if (objCell.Value == null || objCell.Value.ToString() == "")
                            {
                                // Each sequence is cancelled once, even if seen again.
                                if (objQCDataByDay.M_lngNormal_DataSeq > 0
                                    && !lstCancelQCDataSeq.Contains(objQCDataByDay.M_lngNormal_DataSeq))
                                {
                                    lstCancelQCDataSeq.Add(objQCDataByDay.M_lngNormal_DataSeq);
                                }
                            }
                            else
                            {
                                if (objQCDataByDay.M_objQCData_Normal != null)
                                {
                                    // An unchanged value is skipped. The comparison uses trimmed
                                    // cell text against QCValue text, so 5.0 typed over a stored 5
                                    // counts as a change.
                                    if (objCell.Value.ToString().Trim() != objQCDataByDay.QCValue)
                                    {
                                        objQCData = new clsQC_Data();
                                        double.TryParse(objCell.Value.ToString(), out objQCData.m_decQCData);
                                        objQCData.m_enuQCDataStatus = enuQCDataStatus.Normal;
                                        objQCData.m_lngQCBatchSeq = objQCDataByDay.M_objQCData_Normal.m_lngQCBatchSeq;
                                        objQCData.m_strQCDate = objQCDataByDay.M_objQCData_Normal.m_strQCDate;
                                        objQCData.m_strQCDeviceID = objQCDataByDay.M_objQCData_Normal.m_strQCDeviceID;
                                        objQCData.m_strQCDeviceItemID = objQCDataByDay.M_objQCData_Normal.m_strQCDeviceItemID;
                                        objQCData.m_strQCDeviceItemName = objQCDataByDay.M_objQCData_Normal.m_strQCDeviceItemName;
                                        // Carrying the existing sequence marks which stored normal
                                        // value this entry replaces.
                                        objQCData.m_lngQCDataSeq = objQCDataByDay.M_lngNormal_DataSeq;

                                        lstSuspect.Add(objQCData);
                                        dAVG = (objQCData.m_decQCData - dX) / dSD;
                                        if (dAVG >= -3 && dAVG <= 3)
                                        {
                                            objQCR = new clsQCReport();
                                            objQCR.m_decQC_Result_Num = objQCData.m_decQCData;
                                            objQCR.m_intQCSTATUS_INT = 1;
                                            objQCR.m_intREPORT_STATS_INT = 0;
                                            objQCR.m_intSTATUS_INT = 1;
                                            objQCR.m_lngQCBATCH_SEQ_INT = objQCData.m_lngQCBatchSeq;
                                            objQCR.m_strDEVICE_CHECK_ITEM_ID_CHR = objQCData.m_strQCDeviceItemID;
                                            objQCR.m_strDEVICEID_CHR = objQCData.m_strQCDeviceID;
                                            // The report date comes from the column name, while
                                            // the lookup key uses the date from the stored record.
                                            objQCR.m_strREPORT_DAT = strColName;
                                            objQCR.m_strREPORTOR_ID_CHR = M_strEmpID;

                                            if (!this.m_dictReport.ContainsKey(objQCData.m_strQCDeviceItemID + objQCData.m_strQCDate))
                                            {
                                                lstQCReport_Save.Add(objQCR);
                                            }
                                            else
                                            {
                                                objQCR.m_lngQCREPORT_SEQ_INT = Convert.ToInt64(this.m_dictReport[objQCData.m_strQCDeviceItemID + objQCData.m_strQCDate]);
                                                lstQCReport_Update.Add(objQCR);
                                            }

                                        }
                                    }
                                }
                                else
                                {
                                    objQCData = new clsQC_Data();
                                    double.TryParse(objCell.Value.ToString(), out objQCData.m_decQCData);
                                    objQCData.m_enuQCDataStatus = enuQCDataStatus.Normal;
                                    objQCData.m_lngQCBatchSeq = objQCBatchDetial.m_lngQCBATCH_SEQ_INT;
                                    objQCData.m_strQCDate = strColName;
                                    objQCData.m_strQCDeviceID = objQCBatchDetial.m_strDEVICEID_CHR;
                                    objQCData.m_strQCDeviceItemID = objQCBatchDetial.m_strDEVICE_CHECK_ITEM_ID_CHR;
                                    objQCData.m_strQCDeviceItemName = objQCBatchDetial.m_strQCDeviceItemName;
                                    lstNormal.Add(objQCData);

                                    dAVG = (objQCData.m_decQCData - dX) / dSD;
                                    if (dAVG >= -3 && dAVG <= 3)
                                    {
                                        objQCR = new clsQCReport();
                                        objQCR.m_decQC_Result_Num = objQCData.m_decQCData;
                                        objQCR.m_intQCSTATUS_INT = 1;
                                        objQCR.m_intREPORT_STATS_INT = 0;
                                        objQCR.m_intSTATUS_INT = 1;
                                        objQCR.m_lngQCBATCH_SEQ_INT = objQCData.m_lngQCBatchSeq;
                                        objQCR.m_strDEVICE_CHECK_ITEM_ID_CHR = objQCData.m_strQCDeviceItemID;
                                        objQCR.m_strDEVICEID_CHR = objQCData.m_strQCDeviceID;
                                        objQCR.m_strREPORT_DAT = strColName;
                                        objQCR.m_strREPORTOR_ID_CHR = M_strEmpID;

                                        if (!this.m_dictReport.ContainsKey(objQCData.m_strQCDeviceItemID + objQCData.m_strQCDate))
                                        {
                                            lstQCReport_Save.Add(objQCR);
                                        }
                                        else
                                        {
                                            objQCR.m_lngQCREPORT_SEQ_INT = Convert.ToInt64(this.m_dictReport[objQCData.m_strQCDeviceItemID + objQCData.m_strQCDate]);
                                            lstQCReport_Update.Add(objQCR);
                                        }

                                    }

                                }
                            }

                        }
                        dTime = dTime.AddDays(1);
                    }
                }
            }


            // Reports are written before the data, and only when at least one value passed the
            // gate.
            if (lstQCReport_Update.Count > 0 || lstQCReport_Save.Count > 0)
            {
                clsQCReport[] objSaveReportArr = lstQCReport_Save.ToArray();
                // The save array is passed by ref, so the domain can return the inserted reports.
                lngRes = this.m_objDomain.m_lngSaveReport(ref objSaveReportArr, lstQCReport_Update.ToArray());
                if (lngRes > 0 && objSaveReportArr != null && objSaveReportArr.Length > 0)
                {
                    foreach (clsQCReport objReport in objSaveReportArr)
                    {
                        // Returned reports are added under device ID plus report date, keys built
                        // from different fields than the item-ID-plus-date keys read earlier in
                        // this method.
                        if (!this.m_dictReport.ContainsKey(objReport.m_strDEVICEID_CHR + objReport.m_strREPORT_DAT))
                        {
                            this.m_dictReport.Add(objReport.m_strDEVICEID_CHR + objReport.m_strREPORT_DAT, objReport.m_lngQCREPORT_SEQ_INT.ToString());
                        }
                    }
                }
            }

            // Data is written only when something was added, changed or cancelled; otherwise the
            // user is told nothing changed and 1 is returned.
            if (lstNormal.Count > 0 || lstSuspect.Count > 0 || lstCancelQCDataSeq.Count > 0)
            {
                try
                {
                    Int64[] lngSusDataArr = null;
                    // The sequences returned in lngSusDataArr are not used here.
                    lngRes = this.m_objDomain.m_lngSaveQCData(lstNormal.ToArray(), lstSuspect.ToArray(), lstCancelQCDataSeq.ToArray(), out lngSusDataArr);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // A successful save reloads the grid, rebuilding rows, Tags and the report
                        // map from storage.
                        this.m_mthLoadQCData();
                    }
                }
                catch (Exception objEx)
                {
                    // An exception from the data save is shown to the user and returned as 0.
                    lngRes = 0;
                    MessageBox.Show("保存失败！" + objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("质控数据未修改过！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                lngRes = 1;
            }
            return lngRes;
        }

        /// <summary>
        /// 设置仪器质控数据
        /// </summary>
        /// <param name="p_objQCDeviceDataArr"></param>
        private void m_mthSetDeviceData(clsQCDeviceData[] p_objQCDeviceDataArr)
        {
            // Null or empty device data leaves the grid unchanged.
            if (p_objQCDeviceDataArr == null || p_objQCDeviceDataArr.Length == 0)
            {
                return;
            }

            DataGridViewRow objRow = null;
            String strItemKey = null;
            clsQCDeviceData objQCDeviceData = null;
            Int32 iRowIdx = 0;

            for (int iDevice = 0; iDevice < p_objQCDeviceDataArr.Length; iDevice++)
            {
                objQCDeviceData = p_objQCDeviceDataArr[iDevice];
                // Device results are matched to rows with the same item-key scheme as stored data.
                strItemKey = objQCDeviceData.m_strGetItemKey();
                
                if (this.m_dicQCItemRowIdx.ContainsKey(strItemKey))
                {
                    iRowIdx = this.m_dicQCItemRowIdx[strItemKey];

                    if (iRowIdx >= 0)
                    {
                        objRow = this.m_dgvQCData.Rows[iRowIdx];

                        // Results dated outside the built day columns are dropped.
                        if (m_dgvQCData.Columns.Contains(objQCDeviceData.m_strQCDate))
                        {
                            // Only empty cells are filled, so stored or typed values win over
                            // device results; the cells get no Tag and save treats them as new
                            // normal values.
                            if (objRow.Cells[objQCDeviceData.m_strQCDate].Value == null
                                || objRow.Cells[objQCDeviceData.m_strQCDate].Value.ToString() == "")
                            {
                                // Assigning the text raises CellValueChanged, updating the row's
                                // statistics.
                                objRow.Cells[objQCDeviceData.m_strQCDate].Value = objQCDeviceData.m_decDeviceResult.ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the details of p_objQCBatch for p_strDeviceQCItemID and shows them. The details
        /// are appended to whatever the list already holds.
        /// </summary>
        public void m_mthLoadQCData(clsQC_Batch p_objQCBatch, String p_strDeviceQCItemID)
        {
            this.M_objQCBatch = p_objQCBatch;
            try
            {
                clsQC_BatchDetial[] objBatchArr = null;
                // The batch must not be null, since its sequence is read before the try can catch
                // anything.
                if (this.m_objDomain.m_lngQueryQCBatchDetialInfo(this.M_objQCBatch.m_lngQCBATCH_SEQ_INT, p_strDeviceQCItemID, out objBatchArr) > 0
                    && objBatchArr != null && objBatchArr.Length > 0)
                {
                    this.M_lstQCBatchDetial.AddRange(objBatchArr);
                }

                // Runs even when no details were found; it then returns at its own guard.
                m_mthLoadQCData();
            }
            catch (Exception objEx)
            {
                MessageBox.Show("加载质控数据失败！" + objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 根据质控批次显示质控数据
        /// </summary>
        public void m_mthLoadQCData()
        {
            //具备显示条件
            if (this.M_objQCBatch == null || this.M_lstQCBatchDetial == null || this.M_lstQCBatchDetial.Count <= 0)
            {
                return;
            }

            // Columns are built before querying so the grid matches the range even if the query
            // finds nothing.
            m_mthInitColumn(M_dTimeBegin,M_dTimeEnd);
            List<clsQCDataByDay> lstQCDataByDay = null;
            // Rows are rebuilt only when the query returns a positive result.
            if (this.m_lngGetQCData(out lstQCDataByDay) > 0)
            {
                m_mthShowData(lstQCDataByDay);
            }
        }

        private void m_tsmiInvalidData_Click(object sender, EventArgs e)
        {
            // Voiding works on the current cell only, which the right-click menu does not change
            // by itself.
            if (this.m_dgvQCData.CurrentCell == null)
            {
                MessageBox.Show("请选择需要作废的数据的单元格！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            clsQCDataByDay objQCDataByDay = this.m_dgvQCData.CurrentCell.Tag as clsQCDataByDay;
            // Cells typed in or imported have no Tag, and a record without a stored normal
            // sequence has nothing to void.
            if (objQCDataByDay == null || objQCDataByDay.M_lngNormal_DataSeq <= 0)
            {
                MessageBox.Show("无有效数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //作废数据
            try
            {
                // Only after the domain confirms the void is the in-memory record changed to
                // match.
                if (this.m_objDomain.m_lngInvalidQCData(objQCDataByDay.M_lngNormal_DataSeq) > 0)
                {
                    // The voided normal value moves into the suspect list marked Invalid, so the
                    // tooltip can still list it while the normal slot is emptied.
                    clsQC_Data objNormal = objQCDataByDay.M_objQCData_Normal ;
                    objNormal.m_enuQCDataStatus = enuQCDataStatus.Invalid;

                    objQCDataByDay.M_objQCData_Normal = null;
                    objQCDataByDay.M_lstQCData_Suspect.Add(objNormal);

                    this.m_dgvQCData.CurrentCell.Tag = objQCDataByDay;
                    // Setting the value raises CellValueChanged and recomputes the row's
                    // statistics from the remaining values.
                    this.m_dgvQCData.CurrentCell.Value = objQCDataByDay.QCValue;

                    if (objQCDataByDay.M_intSuspectCount > 0)
                    {
                        this.m_dgvQCData.CurrentCell.Style.BackColor = this.m_colSuspectBackColor;
                        this.m_dgvQCData.CurrentCell.ToolTipText = objQCDataByDay.m_strGetSuspectToolTipString();
                    }

                    this.m_dgvQCData.Focus();
                    MessageBox.Show("作废成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception objEx)
            {
                MessageBox.Show("作废失败！" + objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // The button is disabled during the save so a second click cannot start another save.
            this.m_cmdSave.Enabled = false;

            // m_lngSaveQCData catches data-save errors itself, but not those from saving reports,
            // which would skip re-enabling the button.
            m_lngSaveQCData();

            this.m_cmdSave.Enabled = true;
        }

        private void m_dgvQCData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Any grid data error is shown and cancelled, so the failing cell keeps its previous
            // value.
            MessageBox.Show(e.Exception.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            e.Cancel = true;
        }

        private void m_dgvQCData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row events, with index -1, are ignored.
            if (e.RowIndex < 0 || e.RowIndex > this.m_dgvQCData.Rows.Count)
            {
                   return;
            }
            // Mono raises CellValueChanged on every assignment (.NET only when the value changes), so the X, SD and CV cells
            // written below would recurse without end; their own changes leave the statistics as they are.
            if (e.ColumnIndex == this.colX.Index || e.ColumnIndex == this.colSD.Index || e.ColumnIndex == this.colCV.Index)
            {
                return;
            }

            //根据结果计算X SD CV
            DataGridViewRow objRow = this.m_dgvQCData.Rows[e.RowIndex];

            //复制粘贴
            try
            {
                // Works on the first selected cell, not necessarily the changed one; an empty cell
                // throws here and is logged.
                string sStr = this.m_dgvQCData.SelectedCells[0].Value.ToString();
                // Text containing a slash is reduced to its digits and dots and replaced by its
                // base-10 logarithm rounded to two places; for example "1/1000" becomes "11000",
                // whose log is about 4.04.
                if (sStr.Contains("/"))//含有字母和数字
                {
                    sStr = System.Text.RegularExpressions.Regex.Replace(sStr, @"[^0-9.]", string.Empty);//去除所有非数字（0-9和小数点）的字符串
                    double dblNum = 0;
                    dblNum = Convert.ToDouble(sStr);//转成数字类型
                    dblNum = Math.Log10(dblNum);
                    // This assignment raises CellValueChanged again; the new value has no slash,
                    // so the nested call only recomputes statistics.
                    this.m_dgvQCData.SelectedCells[0].Value = Math.Round(dblNum, 2);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Parse or log failures are logged without interrupting the statistics below.
                objLog.LogDetailError(ex, false);
            }

            DateTime dTimeBegin = this.M_dTimeBegin;
            String strColName = null;
            List<double> lstResult = new List<double>();
            double dResult = 0;
            // Only day cells whose text parses as a number are included; blanks and text are left
            // out.
            while (dTimeBegin < this.M_dTimeEnd)
            {
                strColName = dTimeBegin.ToString("yyyy-MM-dd");

                if (this.m_dgvQCData.Columns.Contains(strColName))
                {
                    if (objRow.Cells[strColName].Value != null && double.TryParse(objRow.Cells[strColName].Value.ToString(), out dResult))
                    {
                        lstResult.Add(dResult);
                    }

                }
                dTimeBegin = dTimeBegin.AddDays(1);
            }

            if (lstResult.Count > 0)
            {
                double dAvg = 0;
                double dStandardDevi = 0;
                double dCV = 0;

                // The statistics are written with two decimals. Save reads X, SD and CV back from
                // this text, so the rounded X and SD are what the ±3 gate uses.
                clsLISPublic.m_lngCalculateSDXCV(lstResult.ToArray(), out dAvg, out dStandardDevi, out dCV);

                objRow.Cells[this.colX.Name].Value = dAvg.ToString("0.00");
                objRow.Cells[this.colSD.Name].Value = dStandardDevi.ToString("0.00");
                objRow.Cells[this.colCV.Name].Value = dCV.ToString("0.00");
            }
            else
            {
                objRow.Cells[this.colX.Name].Value = "";
                objRow.Cells[this.colSD.Name].Value = "";
                objRow.Cells[this.colCV.Name].Value = "";
            }
        }


        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDataImpot_Click(object sender, EventArgs e)
        {
            if (this.M_objQCBatch == null)
            {
                return;
            }

            // The chosen receive dates must lie inside the loaded range; a start after the range
            // end or an end before the range begin is rejected too.
            if (this.m_dtpEndDate.Value.Date < M_dTimeBegin.Date || this.m_dtpStartDate.Value.Date > M_dTimeEnd.Date
                || this.m_dtpEndDate.Value.Date > this.M_dTimeEnd.Date || this.m_dtpStartDate.Value.Date < this.M_dTimeBegin.Date)
            {
                MessageBox.Show("请选择 " + M_dTimeBegin.ToString("yyyy-MM-dd") + " -- " + M_dTimeEnd.ToString("yyyy-MM-dd") + " 范围内的接收日期！"
                    , "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            String strBeginTime = null;
            // Both pickers are widened to whole days, from midnight to 23:59:59.
            if (this.m_dtpStartDate.Value.Date >= this.M_dTimeBegin.Date)
            {
                strBeginTime = this.m_dtpStartDate.Value.ToString("yyyy-MM-dd 00:00:00");
            }
            else
            {
                strBeginTime = this.M_dTimeBegin.ToString("yyyy-MM-dd 00:00:00");
            }

            String strEndTime = null;
            if (this.m_dtpEndDate.Value.Date <= this.M_dTimeEnd.Date)
            {
                strEndTime = this.m_dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59");
            }
            else
            {
                strEndTime = this.M_dTimeEnd.ToString("yyyy-MM-dd 23:59:59");
            }
            clsQCDeviceData[] objQCDeviceDataArr = null;

            // A typed sample ID overrides the batch's stored one; without either, nothing is
            // queried.
            String strSampleID = this.m_txtDeviceSampleID.Text.Trim();
            if (String.IsNullOrEmpty(strSampleID))
            {
                strSampleID = this.M_objQCBatch.m_strDEVICESAMPLE_ID_VCHR;
            }
            if (String.IsNullOrEmpty(strSampleID))
            {
                MessageBox.Show("质控样本编号为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Several sample IDs may be given, separated by comma, semicolon or vertical bar.
            String[] strSampleIDArr = strSampleID.Split(new Char[] { ',', ';', '|' });

            String strDeviceID = this.M_objQCBatch.m_strDEVICEID_CHR;


            try
            {
                if (this.m_objDomain.m_lngQueryDeviceQCData( strDeviceID,strBeginTime, strEndTime,strSampleIDArr, out objQCDeviceDataArr) > 0
                    && objQCDeviceDataArr != null && objQCDeviceDataArr.Length > 0)
                {
                    // Each imported result is stamped with the current batch sequence.
                    for (int qc = 0; qc < objQCDeviceDataArr.Length; qc++)
                    {
                        objQCDeviceDataArr[qc].m_lngQCBatchSeq = M_objQCBatch.m_lngQCBATCH_SEQ_INT;
                    }
                    // Results only fill empty cells and are stored only when the user saves.
                    this.m_mthSetDeviceData(objQCDeviceDataArr);
                }
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void m_dgvQCData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the header row are ignored.
            if (e.RowIndex < 0 || e.RowIndex > this.m_dgvQCData.Rows.Count)
            {
                return;
            }

            // Only clicks in the refresh button column act; other cells are handled by the grid as
            // usual.
            if (e.ColumnIndex >= 0 && this.m_dgvQCData.Columns[e.ColumnIndex].Name == this.colReflash.Name)
            {
                DataGridViewRow objRow = this.m_dgvQCData.Rows[e.RowIndex];
                clsQC_BatchDetial objBatchDetial = objRow.Tag as clsQC_BatchDetial;

                if (objBatchDetial == null)
                {
                    return;
                }

                decimal dAVG = 0;
                // The shown X, SD and CV text is parsed as decimal; empty or unparsable text sends
                // 0.
                if (objRow.Cells[this.colX.Name].Value != null)
                {
                    decimal.TryParse(objRow.Cells[this.colX.Name].Value.ToString(), out dAVG);
                }
                decimal dSD = 0;
                if (objRow.Cells[this.colSD.Name].Value != null)
                {
                    decimal.TryParse(objRow.Cells[this.colSD.Name].Value.ToString(), out dSD);
                }
                decimal dCV = 0;
                if (objRow.Cells[this.colCV.Name].Value != null)
                {
                    decimal.TryParse(objRow.Cells[this.colCV.Name].Value.ToString(), out dCV);
                }

                // The user must confirm before the batch item's stored statistics are overwritten.
                if (MessageBox.Show("确定刷新质控浓度？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    return;
                }

                try
                {
                    if (m_objDomain.m_lngReflashQC_XSDCV(objBatchDetial.m_lngQCBATCH_SEQ_INT, objBatchDetial.m_strDEVICEID_CHR, objBatchDetial.m_strDEVICE_CHECK_ITEM_ID_CHR
                        , dAVG, dSD, dCV) > 0)
                    {
                        // The in-memory detail is updated only after the domain reports success,
                        // keeping it in step with storage.
                        objBatchDetial.m_decAVG_NUM = dAVG;
                        objBatchDetial.m_decSD_NUM = dSD;
                        objBatchDetial.m_decCV_NUM = dCV;

                        objRow.Tag = objBatchDetial;

                        MessageBox.Show("刷新质控浓度成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception objEx)
                {
                    MessageBox.Show("刷新质控浓度失败！" + objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Exports the visible grid contents as they stand, including unsaved edits.
            SaveAs(this.m_dgvQCData);
        }

        public void SaveAs(DataGridView dgv)
        {
            //创建文件对话框
            SaveFileDialog saveAsWin4 = new SaveFileDialog();
            //设置文件类型     
            saveAsWin4.Filter = "Execl files (*.xls)|*.xls";
            //设置默认文件名及文件类型显示顺序     
            saveAsWin4.FileName = "质控统计表";
            saveAsWin4.FilterIndex = 0;
            //保存对话框是否记忆上次打开的目录
            saveAsWin4.RestoreDirectory = true;
            saveAsWin4.Title = "另存信息";
            //点了保存按钮进入
            if (saveAsWin4.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            //另存为的文件
            System.IO.Stream myStream;

            try
            {
                // A file that cannot be opened ends the export silently.
                myStream = saveAsWin4.OpenFile();
            }
            catch
            {
                return;
            }
            
            // Encoding.GetEncoding(0) selects the system's default code page.
            System.IO.StreamWriter myStreamWriter = new System.IO.StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
            string columnTitle = "";

            try
            {
                //写入列标题 
            for (int i = 0; i < dgv.ColumnCount-1; i++)
            {
                      if (i > 0)
                      {
                          columnTitle += "\t";
                      }
                      columnTitle += dgv.Columns[i].HeaderText;
            }
            myStreamWriter.WriteLine(columnTitle);

            //写入列内容
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                      string columnValue = "";
                      for (int k = 0; k < dgv.Columns.Count-1; k++)
                      {
                          if (k > 0)
                          {
                              columnValue += "\t";
                          }
                          // Cells are read by collection index, which matches the order columns
                          // were added; empty cells are written as two spaces.
                          Object val = dgv.Rows[j].Cells[k].Value;
                          if (val != null)
                          {
                              columnValue = columnValue + val.ToString();
                          }
                          else
                          {
                              columnValue += "  ";
                          }
                      }
                      myStreamWriter.WriteLine(columnValue);
             }
             myStreamWriter.Close();
             myStream.Close();
        }
        catch (Exception error)
        {
            // Any write error is shown with its full text; the finally block below still closes
            // both streams.
            MessageBox.Show(error.ToString());
        }
        finally
        {
            //关闭流
            myStreamWriter.Close();
            myStream.Close();
        }
    }
}
}
