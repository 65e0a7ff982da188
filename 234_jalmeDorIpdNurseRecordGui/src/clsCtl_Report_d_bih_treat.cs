/*
 * Loads a ward's nursing treatment-execution records, filters and sorts them from the form's radio
 * buttons, shows them in the DataWindow `dw_1`, and prints or previews them while recording the
 * print date. `m_lngGetBihTreatBill` runs the query through `m_objManage` into `m_dtRecord` and
 * `hasUsage`, wraps the rows in `m_dvFilter`, chooses the report layout with `m_lngChangeSort`,
 * and then calls `DwRetrieve`. `RadioCheckedChanged` sets the view's `RowFilter`, `BedList`
 * narrows it further to chosen patients, and `DwRetrieve`/`DwRetrieve2` copy the filtered rows
 * into the report. `m_dvFilter` is the shared state: it is null until a query returns rows, and
 * the loading methods do nothing while it is null. `Set_GUI_Apperance` must run first, because
 * every method reaches the form through `m_objViewer`.
 */
namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Ipd.Base.Gui;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Pub.PrintPreview;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    internal class clsCtl_Report_d_bih_treat : clsController_Base
    {
        /// <summary>
        /// The form, set only by `Set_GUI_Apperance`; until then every member that touches the UI
        /// throws `NullReferenceException`.
        /// </summary>
        private frmReport_d_bih_treat m_objViewer;
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Raw query result; `m_dvFilter` below is a view over it whose `RowFilter` and `Sort` are
        /// rewritten by `RadioCheckedChanged`, `BedList` and `DwRetrieve`, and which is null
        /// whenever the last query returned no rows.
        /// </summary>
        private DataTable m_dtRecord;
        private DataView m_dvFilter;
        /// <summary>
        /// Filled by the query: each key becomes a `lsvUsage` item's `Tag` and its value the item's
        /// text.
        /// </summary>
        private Hashtable hasUsage;
        /// <summary>
        /// Whether the last preview dialog reported that it printed; reset to false at the start of
        /// each `ViewTheDataWindow`.
        /// </summary>
        private bool blnPrint;
        /// <summary>
        /// -1 makes `PrintTheDwData` ask for a printer; any other value is handed to
        /// `clsBIHPublic.s_strGetPrinterName` to choose one without asking.
        /// </summary>
        internal int m_intPrinterType = -1;
        /// <summary>
        /// Set by `SelectType` to 0 through 3 from the search-type combo and passed to the query as
        /// the search mode.
        /// </summary>
        private int m_intSerchType;
        /// <summary>
        /// Last sort mode given to `m_lngChangeSort`.
        /// </summary>
        private int intSortType;

        public clsCtl_Report_d_bih_treat()
        {
            this.m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws `InvalidCastException` if the child form is not a
            // `frmReport_d_bih_treat`.
            this.m_objViewer = (frmReport_d_bih_treat) frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Lets the user pick patients from the current rows and narrows the report to them by
        /// adding a `registerid_chr IN (...)` clause to the radio filter. Example: picking ids A1
        /// and B2 under the long-term radio gives "(EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0) and
        /// registerid_chr in ('A1','B2')".
        /// </summary>
        internal void BedList()
        {
            if (this.m_dvFilter != null)
            {
                // Resetting the filter first makes a new pick replace an earlier patient clause
                // instead of being stacked onto it.
                this.RadioCheckedChanged();
                ArrayList arrRegId = new ArrayList();
                frmPatientList list = new frmPatientList(this.m_dvFilter);
                if (list.ShowDialog() == DialogResult.OK)
                {
                    arrRegId = list.m_arrRegId;
                    string regs = "";
                    for (int i = 0; i < arrRegId.Count; i++)
                    {
                        regs = regs + "'" + arrRegId[i] + "',";
                    }
                    // With nothing picked the list stays empty and the filter and report are left
                    // unchanged.
                    regs = regs.TrimEnd(new char[] { ',' });
                    if (regs != "")
                    {
                        string filter = this.m_dvFilter.RowFilter;
                        // Even the "1=1" filter of the all radio is wrapped, so the patient clause
                        // is always combined with AND.
                        if (filter != "")
                        {
                            filter = "(" + filter + ") and ";
                        }
                        filter = filter + " registerid_chr in (" + regs + ")";
                        this.m_dvFilter.RowFilter = filter;
                        // `DwRetrieve2` is used because `DwRetrieve` would call
                        // `RadioCheckedChanged` again and overwrite the patient clause just added.
                        this.DwRetrieve2();
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies the radio filter, copies the visible rows into a new table, adjusts it and
        /// loads it into `dw_1`. The copy keeps the columns of `m_dvFilter`, so edits here never
        /// reach `m_dtRecord`.
        /// </summary>
        internal void DwRetrieve()
        {
            if (this.m_dvFilter != null)
            {
                this.RadioCheckedChanged();
                System.Data.DataTable data = this.m_dvFilter.ToTable();
                // `Remove` throws `ArgumentException` if a column is absent, so the query result
                // must contain both `birth_dat` and `age`.
                data.Columns.Remove("birth_dat");
                data.Columns.Remove("age");
                if (this.m_objViewer.radBed.Checked)
                {
                    this.m_dvFilter.Sort = "deptid_chr,registerid_chr,code_chr,dosetypeid_chr";
                }
                else if (this.m_objViewer.radOrder.Checked)
                {
                    this.m_dvFilter.Sort = "name_vchr,code_chr";
                }
                else if (this.m_objViewer.radUsage.Checked)
                {
                    // Under `Hjalriria8` five empty columns are added to the copy before it is
                    // bound; the view's sort is the same in both branches.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Hjalriria8)
                    {
                        data.Columns.Add("serialno");
                        data.Columns.Add("execno");
                        data.Columns.Add("times");
                        data.Columns.Add("isrecruit");
                        data.Columns.Add("executedays");
                        this.m_dvFilter.Sort = "deptid_chr,dosetypeid_chr,code_chr,registerid_chr";
                    }
                    else
                    {
                        this.m_dvFilter.Sort = "deptid_chr,dosetypeid_chr,code_chr,registerid_chr";
                    }
                }
                // Appends any trimmed remark in brackets to the item name, then wraps it with
                // `GetBreakString`. Example: name "X" with remark " a " becomes "X[a]" before
                // wrapping; an empty remark leaves the name as it was.
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    string remark = data.Rows[i]["remark_vchr"].ToString().Trim();
                    if (!string.IsNullOrEmpty(remark))
                    {
                        remark = "[" + remark + "]";
                    }
                    data.Rows[i]["NAME_VCHR"] = data.Rows[i]["NAME_VCHR"].ToString() + remark;
                    data.Rows[i]["NAME_VCHR"] = clsCommon.GetBreakString(data.Rows[i]["NAME_VCHR"].ToString(), 9, 310, 1);
                }
                // Old rows are cleared and redraw is held off while loading; the report is then
                // sorted, regrouped and redrawn once.
                this.m_objViewer.dw_1.Reset();
                this.m_objViewer.dw_1.SetRedrawOff();
                clsDataTableExtensions.RetrieveExt(this.m_objViewer.dw_1, data);
                if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Protein) && this.m_objViewer.radBed.Checked)
                {
                    // Only the `Protein` configuration in bed mode retitles the report with the
                    // area name.
                    this.m_objViewer.dw_1.Modify("st_title.text = '" + this.m_objViewer.m_txtArea.Text.ToString() + "护理执行单'");
                }
                this.m_objViewer.dw_1.Modify("t_printtime.text = '" + this.m_objViewer.dtPrintTime.Value.ToShortDateString() + "'");
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();
            }
        }

        /// <summary>
        /// Same load as `DwRetrieve`, but it keeps whatever `RowFilter` is already set, which is
        /// how `BedList`'s patient clause survives. It skips the remark merge and the `Hjalriria8`
        /// columns.
        /// </summary>
        internal void DwRetrieve2()
        {
            if (this.m_dvFilter != null)
            {
                System.Data.DataTable data = this.m_dvFilter.ToTable();
                data.Columns.Remove("birth_dat");
                data.Columns.Remove("age");
                if (this.m_objViewer.radBed.Checked)
                {
                    this.m_dvFilter.Sort = "deptid_chr,registerid_chr,code_chr,dosetypeid_chr";
                }
                else if (this.m_objViewer.radOrder.Checked)
                {
                    this.m_dvFilter.Sort = "name_vchr,code_chr";
                }
                else if (this.m_objViewer.radUsage.Checked)
                {
                    this.m_dvFilter.Sort = "deptid_chr,dosetypeid_chr,code_chr,registerid_chr";
                }
                this.m_objViewer.dw_1.Reset();
                this.m_objViewer.dw_1.SetRedrawOff();
                clsDataTableExtensions.RetrieveExt(this.m_objViewer.dw_1, data);
                if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Protein) && this.m_objViewer.radBed.Checked)
                {
                    this.m_objViewer.dw_1.Modify("st_title.text = '" + this.m_objViewer.m_txtArea.Text.ToString() + "护理执行单'");
                }
                this.m_objViewer.dw_1.Modify("t_printtime.text = '" + this.m_objViewer.dtPrintTime.Value.ToShortDateString() + "'");
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();
            }
        }

        /// <summary>
        /// Keeps the non-null areas whose trimmed id is in the usable-id list, dropping repeats
        /// that `ArrayList.Contains` finds equal. A null or empty array gives an empty list; with a
        /// non-empty array the id list must not be null.
        /// </summary>
        public ArrayList GetUsableAreaObject(jalmeDor.Ipd.ValueObject.clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList list = new ArrayList();
            if ((p_objArea != null) && (p_objArea.Length != 0))
            {
                for (int i = 0; i < p_objArea.Length; i++)
                {
                    if ((p_objArea[i] != null) && (p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !list.Contains(p_objArea[i])))
                    {
                        list.Add(p_objArea[i]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Same rule as `GetUsableAreaObject`, applied to register records by their trimmed area
        /// id.
        /// </summary>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList list = new ArrayList();
            if ((p_objItemArr != null) && (p_objItemArr.Length != 0))
            {
                for (int i = 0; i < p_objItemArr.Length; i++)
                {
                    if ((p_objItemArr[i] != null) && (p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !list.Contains(p_objItemArr[i])))
                    {
                        list.Add(p_objItemArr[i]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Maps the execution radio to a type and recruit flag: all gives (0, -1), long (1, 0),
        /// long-re (1, 1), short (2, 0) and short-re (2, 1); with none of these checked the result
        /// is (0, -1).
        /// </summary>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                m_intExecuteType = 0;
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (this.m_objViewer.m_rdoShortRe.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            // Take-med replaces only the type with 3, so the recruit flag keeps whatever the
            // earlier branch set.
            if (this.m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }

        /// <summary>
        /// Sets the form's starting state: usage combo and report layout, area from the login,
        /// search type index 1 and an end date of today at 23:59.
        /// </summary>
        internal void m_intData()
        {
            this.m_objViewer.cobUsage.SelectedIndex = 0;
            // A height of 0 hides the usage check list.
            this.m_objViewer.lsvUsage.Height = 0;
            this.m_objViewer.cobUsage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_treat";
            this.m_objViewer.m_txtArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
            this.m_objViewer.m_txtArea.Tag = this.m_objViewer.LoginInfo.m_strInpatientAreaID;
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            this.m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            this.m_objViewer.m_txtArea.Focus();
        }

        /// <summary>
        /// Chooses the DataWindow layout. Under `Hy`, 1 gives the bed layout and every other value
        /// (3 included) the plain `_hy` layout. Elsewhere 1 gives bed, 3 the order layout and
        /// anything else `d_bih_treat`.
        /// </summary>
        internal void m_lngChangeSort(int intSort)
        {
            this.intSortType = intSort;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Hy)
            {
                if (intSort == 1)
                {
                    this.m_objViewer.dw_1.DataWindowObject = "d_bih_treatbed_hy";
                }
                else
                {
                    this.m_objViewer.dw_1.DataWindowObject = "d_bih_treat_hy";
                }
            }
            else if (intSort == 1)
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_treatbed";
            }
            else if (intSort == 3)
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_treatorderdic";
            }
            else
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_treat";
            }
        }

        /// <summary>
        /// Main query. It reads the area id from the area box's `Tag`, gathers the bed, date,
        /// department flag, usage and checkbox options, fetches rows and usages, post-processes
        /// them, then loads the report and the usage list.
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string p_strAreaID = "";
            string bedid = "";
            p_strAreaID = (string) this.m_objViewer.m_txtArea.Tag;
            // Without an area id only a message is shown; `m_dvFilter` and the report keep their
            // previous contents.
            if (string.IsNullOrEmpty(p_strAreaID))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
            }
            else
            {
                DateTime time = Convert.ToDateTime(this.m_objViewer.m_dtpBeginDat.Text);
                bedid = this.m_objViewer.m_txtBedId.Text.ToString().Trim();
                // The department flag is 0 when `m_cboHis` is checked and 1 otherwise.
                int dept = this.m_objViewer.m_cboHis.Checked ? 0 : 1;
                string usage = "";
                // Usage ids are collected only when the combo is past index 0. Example: checked
                // tags 01 and 03 give "'01','03'" after the trailing comma is trimmed below. Any
                // checked item tagged "-1" clears the list and stops, so the query gets no usage
                // restriction.
                if (this.m_objViewer.cobUsage.SelectedIndex != 0)
                {
                    foreach (ListViewItem item in this.m_objViewer.lsvUsage.Items)
                    {
                        if (item.Checked)
                        {
                            if (item.Tag.ToString() == "-1")
                            {
                                usage = "";
                                break;
                            }
                            usage = usage + "'" + item.Tag.ToString() + "',";
                        }
                    }
                }
                if (usage.Trim().Length > 0)
                {
                    usage = usage.TrimEnd(new char[] { ',' });
                }
                // A non-null `m_strUsageid` on the form selects the `_hy` query, which also
                // receives that id.
                if (this.m_objViewer.m_strUsageid != null)
                {
                    this.m_objManage.m_lngGetBihdriopping_hy(p_strAreaID, bedid, time.ToString(), this.m_intSerchType, dept, this.m_objViewer.m_strORDERID_VCHR, this.m_objViewer.m_ckbStoped.Checked, this.m_objViewer.m_ckbRepare.Checked, this.m_objViewer.m_ckbOut.Checked, usage, this.m_objViewer.m_strUsageid, out this.m_dtRecord, out this.hasUsage);
                }
                else
                {
                    this.m_objManage.m_lngGetBihdriopping(p_strAreaID, bedid, time.ToString(), this.m_intSerchType, dept, this.m_objViewer.m_strORDERID_VCHR, this.m_objViewer.m_ckbStoped.Checked, this.m_objViewer.m_ckbRepare.Checked, this.m_objViewer.m_ckbOut.Checked, usage, out this.m_dtRecord, out this.hasUsage);
                }
                // The report is cleared before the row check, so an empty result leaves a blank
                // report.
                this.m_objViewer.dw_1.Reset();
                if ((this.m_dtRecord != null) && (this.m_dtRecord.Rows.Count > 0))
                {
                    this.m_dvFilter = new DataView(this.m_dtRecord);
                    // Records each register id on the form once; the `Contains` check avoids the
                    // `ArgumentException` that `Hashtable.Add` throws on a duplicate key. Entries
                    // from earlier queries are not removed here.
                    for (int k = 0; k < this.m_dvFilter.Count; k++)
                    {
                        string regId = this.m_dvFilter[k]["REGISTERID_CHR"].ToString();
                        if (!this.m_objViewer.m_hasRegId.Contains(regId))
                        {
                            this.m_objViewer.m_hasRegId.Add(regId, regId);
                        }
                    }
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SecondHjalriria)
                    {
                        for (int i = 0; i < this.m_dvFilter.Count; i++)
                        {
                            // SecondHjalriria only: this drops rows with ISFIRST_INT 1,
                            // ISRECRUIT_INT 0 and EXECUTETYPE_INT 1.
                            string isFirst = this.m_dvFilter[i]["ISFIRST_INT"].ToString();
                            string isRecruit = this.m_dvFilter[i]["ISRECRUIT_INT"].ToString();
                            string executeType = this.m_dvFilter[i]["EXECUTETYPE_INT"].ToString();
                            if (((isFirst == "1") && (isRecruit == "0")) && (executeType == "1"))
                            {
                                // Deleting at `i` shifts the next row down into `i`, so `i--`
                                // makes the loop examine it rather than skip it.
                                this.m_dvFilter.Delete(i);
                                i--;
                            }
                        }
                        // For each recruit row (`ISRECRUIT_INT` "1"), every other row with the
                        // same `ORDERID_CHR` is deleted whatever its own flag, and counted with
                        // the row itself as 1. An execute date containing "补次" is rewritten from
                        // its original text plus the count; the last write wins. Example: three
                        // rows for one order, the first a recruit row with "补次": the two others
                        // are deleted and the text ends as "…补次3".
                        for (int i = 0; i < this.m_dvFilter.Count; i++)
                        {
                            string isRecruit = this.m_dvFilter[i]["ISRECRUIT_INT"].ToString();
                            string orderId = this.m_dvFilter[i]["ORDERID_CHR"].ToString();
                            string executeDate = this.m_dvFilter[i]["EXECUTEDATE_VCHR"].ToString();
                            int count = 1;
                            for (int j = 0; j < this.m_dvFilter.Count; j++)
                            {
                                if (i != j)
                                {
                                    string otherOrderId = this.m_dvFilter[j]["ORDERID_CHR"].ToString();
                                    if ((orderId == otherOrderId) && (isRecruit == "1"))
                                    {
                                        count++;
                                        this.m_dvFilter.Delete(j);
                                        // A deletion before `i` moves row `i` down by one, so
                                        // `i--` keeps it pointing at the same row; `j--` rechecks
                                        // the row that moved into `j`.
                                        if (j < i)
                                        {
                                            i--;
                                        }
                                        j--;
                                    }
                                    if (executeDate.IndexOf("补次") > -1)
                                    {
                                        this.m_dvFilter[i]["EXECUTEDATE_VCHR"] = executeDate + count;
                                    }
                                }
                            }
                        }
                    }
                    // The layout is set before loading; usage mode or no mode radio checked both
                    // give 2.
                    if (this.m_objViewer.radBed.Checked)
                    {
                        this.m_lngChangeSort(1);
                    }
                    else if (this.m_objViewer.radOrder.Checked)
                    {
                        this.m_lngChangeSort(3);
                    }
                    else
                    {
                        this.m_lngChangeSort(2);
                    }
                    // `DwRetrieve` applies the execution-radio filter and fills the report.
                    this.DwRetrieve();
                    this.m_objViewer.lsvUsage.BeginUpdate();
                    this.m_objViewer.lsvUsage.Items.Clear();
                    // The usage list is rebuilt from `hasUsage`, whose key goes into `Tag` because
                    // the usage loop above reads checked items' `Tag`s as ids. Item order follows
                    // the `Hashtable`'s enumeration order.
                    foreach (object key in this.hasUsage.Keys)
                    {
                        ListViewItem usageItem = new ListViewItem();
                        usageItem.Text = this.hasUsage[key].ToString().Trim();
                        usageItem.Tag = key.ToString();
                        this.m_objViewer.lsvUsage.Items.Add(usageItem);
                    }
                    this.m_objViewer.lsvUsage.EndUpdate();
                }
                else
                {
                    // With no rows `m_dvFilter` becomes null, so `BedList`, `DwRetrieve` and
                    // `DwRetrieve2` do nothing until the next successful query.
                    this.m_dvFilter = null;
                }
            }
        }

        internal void m_mthFilterByUsage(string p_strUsageID)
        {
        }

        /// <summary>
        /// Looks up areas by the typed code. Only when the lookup returns above 0 with a non-empty
        /// array is each area added as code, name sub-item and id `Tag`. With login info present
        /// the array is first narrowed to the user's usable areas.
        /// </summary>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            jalmeDor.Ipd.ValueObject.clsBIHArea[] areaObjArr;
            if ((this.m_objManage.m_lngFindArea(strFindCode, out areaObjArr) > 0L) && ((areaObjArr != null) && (areaObjArr.Length != 0)))
            {
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList list = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    areaObjArr = (jalmeDor.Ipd.ValueObject.clsBIHArea[]) this.GetUsableAreaObject(areaObjArr, list).ToArray(typeof(jalmeDor.Ipd.ValueObject.clsBIHArea));
                }
                for (int i = 0; i < areaObjArr.Length; i++)
                {
                    ListViewItem item = lvwList.Items.Add(areaObjArr[i].code);
                    item.SubItems.Add(areaObjArr[i].m_strAreaName);
                    item.Tag = areaObjArr[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// Two columns of 60 and 90 pixels under a hidden header, inside a list 170 wide.
        /// </summary>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// Copies the chosen name (sub-item 1) and the id `Tag` into the area box and reruns the
        /// query at once; a null selection does nothing.
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                this.m_objViewer.m_cmdQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Prints `dw_1` after stamping the print time as yyyy-MM-dd, then records the print date
        /// for the rows in `m_dvFilter`. With type -1 a cancelled printer dialog prints and records
        /// nothing.
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                this.m_objViewer.dw_1.Modify("t_printtime.text = '" + this.m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
                if (this.m_intPrinterType == -1)
                {
                    PrintDialog dialog = new PrintDialog();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        this.m_objViewer.dw_1.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                        this.m_objViewer.dw_1.Print(false, false);
                        this.m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                    }
                }
                else
                {
                    this.m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(this.m_intPrinterType);
                    this.m_objViewer.dw_1.Print(false, false);
                    this.m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                }
            }
            catch (Exception exception)
            {
                clsMessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Sets `m_dvFilter.RowFilter` from the execution radios; with none of them checked the
        /// filter is left as it was. Callers must make sure `m_dvFilter` is not null.
        /// </summary>
        private void RadioCheckedChanged()
        {
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                this.m_dvFilter.RowFilter = "1=1";
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                // SecondHjalriria's long-term view also shows recruit rows, the same as the
                // m_rdoLongRe filter.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SecondHjalriria)
                {
                    this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
                }
                else
                {
                    this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
                }
            }
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";
            }
            else if (this.m_objViewer.m_rdoShortRe.Checked)
            {
                // Because of the OR, this shows recruit rows of every type too. Example: a row
                // with type 1 and recruit 1 appears here.
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (this.m_objViewer.m_rdoTakeMed.Checked)
            {
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            }
            else if (this.m_objViewer.rdoCp1.Checked)
            {
                // Long- and short-term non-recruit rows only, so take-med rows (type 3) are left
                // out.
                this.m_dvFilter.RowFilter = "(EXECUTETYPE_INT = 2 or EXECUTETYPE_INT = 1) and ISRECRUIT_INT = 0";
            }
            else if (this.m_objViewer.rdoCp2.Checked)
            {
                this.m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
        }

        /// <summary>
        /// Maps the search-type combo to `m_intSerchType`, a description, and the begin-date mask,
        /// text and visibility, then always requeries. Indexes 1 and 3 hide the date; index 2 uses
        /// an hour-minute mask starting at 00:00. Any other index acts like 0 but leaves the date's
        /// visibility unchanged.
        /// </summary>
        internal void SelectType()
        {
            switch (this.m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    this.m_intSerchType = 0;
                    this.m_objViewer.m_lbDesc.Text = "查询当天数据";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_objViewer.m_dtpBeginDat.Visible = true;
                    break;

                case 1:
                    this.m_intSerchType = 1;
                    this.m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_objViewer.m_dtpBeginDat.Visible = false;
                    break;

                case 2:
                    this.m_intSerchType = 2;
                    this.m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    this.m_objViewer.m_dtpBeginDat.Visible = true;
                    break;

                case 3:
                    this.m_intSerchType = 3;
                    this.m_objViewer.m_lbDesc.Text = "今天医生新开的医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_objViewer.m_dtpBeginDat.Visible = false;
                    break;

                default:
                    this.m_intSerchType = 0;
                    this.m_objViewer.m_lbDesc.Text = "查询当天数据";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            this.m_objViewer.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Shows a print-preview dialog, the `DWPrintPreview` form under `Hjalriria1` and
        /// `frmPrintDialog` otherwise, and keeps the dialog's print flag.
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                this.blnPrint = false;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Hjalriria1)
                {
                    DWPrintPreview preview = new DWPrintPreview(this.m_objViewer.dw_1);
                    preview.ShowDialog();
                    this.blnPrint = preview.blnPrint;
                }
                else
                {
                    frmPrintDialog dialog = new frmPrintDialog(this.m_objViewer.dw_1);
                    dialog.ShowDialog();
                    this.blnPrint = dialog.blnPrint;
                }
                // The print date is recorded only under the `CloudReport` version or `Protein`,
                // only when rows are loaded, and only when the dialog reports printing; in every
                // other case the preview records nothing.
                if ((clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.CloudReport) || (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Protein)) && (((this.m_dvFilter != null) && (this.m_dvFilter.Count > 0)) && this.blnPrint))
                {
                    this.m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter);
                }
            }
            catch (Exception exception)
            {
                clsMessageBox.Show(exception.Message);
            }
        }
    }
}
