using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Med.Control;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// Controller behind frmBalanceReport_sollavio. It loads storerooms, categories and account periods
    /// into the form, queries the raw stock rows for one period, folds them into one row per
    /// medicine in dtbTrueResult and writes that table into the DataWindow.
    /// m_objViewer.m_blnForDrugStore picks between the two query and filter paths.
    /// </summary>
    public class clsCtl_BalanceReport_sollavio : clsController_Base
    {
        /// <summary>
        /// Assigned only in Set_GUI_Apperance. Every other method dereferences it, so that call
        /// must come first.
        /// </summary>
        private frmBalanceReport_sollavio m_objViewer;

        //需要用到的领域对象
        private clsDcl_BalanceReport m_objDomain;
        /// <summary>
        /// Category rows loaded by m_mthInit. Each row supplies a display name and a code for
        /// m_objViewer.dicMedType.
        /// </summary>
        public DataTable dtMedBasicProperties;
        //用以存放原始结果集
        private DataTable m_dtbRawResult;
        /// <summary>
        /// Period bounds of the last query. The filter methods compare operatedate_dat against
        /// them, and a cached re-filter reuses the values from the query that filled
        /// m_dtbRawResult.
        /// </summary>
        private DateTime m_dtStartDate;
        private DateTime m_dtEndDate;
        private DataTable dt;
        //统计结果
        private DataTable dtbTrueResult;

        //结账类型
        //0-药库单一库房结账 1-药剂科或仓库（多库房）结账
        private string m_strType = string.Empty;

        // 窗体加载后默认查询本期的明细
        private string m_strCurrentSelectedPeriod = string.Empty;

        //领药明细
        private DataTable m_dtbRecipeDetail = new DataTable();
        //退药明细
        private DataTable m_dtbPutDetail = new DataTable();
        //报损明细
        private DataTable m_dtbLossDetail = new DataTable();
        //报溢明细
        private DataTable m_dtbProfitDetail = new DataTable();
        //查询结果
        private DataTable dtbResult = new DataTable();

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_BalanceReport_sollavio()
        {
            // The domain object serves every balance query. It is created once and reused by every
            // search.
            m_objDomain = new clsDcl_BalanceReport();
        }

        #region Override Base_Controller's Function

        /// <summary>
        /// Must be called with the form this controller drives. The cast below throws
        /// InvalidCastException for any other form type.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmBalanceReport_sollavio)frmMDI_Child_Base_in;
        }
        #endregion

        #region 基本药物新加方法

        //获取用户的权限
        internal long m_lngGetRoomid(out DataTable dtTemp)
        {
            return m_objDomain.m_lngGetRoomid(out dtTemp);

        }
         
        //给界面类型选择赋值
        internal void m_mthInit()
        {
            //初始化界面
            m_objViewer.LibraryList = clsPublic.PBLPath;
            // The DataWindow object name must exist in the library list set from clsPublic.PBLPath
            // on the line above.
            m_objViewer.DataWindowObject = "ms_balancereport_sollavio";
            this.dtMedBasicProperties = new DataTable();
            m_objDomain.m_lngGetBasicInfo(out this.dtMedBasicProperties);
            // The category dictionary and checklist are rebuilt only when categories came back.
            // Otherwise the form keeps whatever it had.
            if (this.dtMedBasicProperties != null && this.dtMedBasicProperties.Rows.Count > 0)
            {
                // Cleared first so a second call does not hit duplicate keys. Dictionary.Add still
                // throws ArgumentException if two rows share the same trimmed msortname_vchr,
                // which ends m_mthInit before the storerooms are set up.
                m_objViewer.dicMedType.Clear();
                foreach (DataRow dr in this.dtMedBasicProperties.Rows)
                {
                    // The key is the display name shown in the checklist; the value is the
                    // msortcode_vchr code.
                    m_objViewer.dicMedType.Add(dr["msortname_vchr"].ToString().Trim(), dr["msortcode_vchr"].ToString().Trim());
                }
                if (m_objViewer.dicMedType.Count <= 0)
                {
                    MessageBox.Show("当前药品字典没有区分基本药物类型，请与系统管理员联系！！！");
                    return;
                }
                else
                {
                    try
                    {
                        // Errors while filling the checklist are swallowed so the storeroom setup
                        // below still runs.
                        m_objViewer.chklist.Items.Clear();
                        foreach (string key in m_objViewer.dicMedType.Keys)
                        {
                            m_objViewer.chklist.Items.Add(key);
                        }
                    }
                    catch { }
                }
            }            
            clsDcl_Public objBusiness = new clsDcl_Public();
            //设置库房选择域的数据源
            DataTable dtTemp = new DataTable();
            DataTable dtTempResult = new DataTable();
            DataTable dtResult_Vencode;
            DataTable dtResult_Ptycode;
            // Only dtTemp, the storeroom list, is used here. m_blnForDrugStore chooses which
            // storerooms come back.
            objBusiness.m_lngGetExptypeAndVendor(m_objViewer.m_blnForDrugStore, out dtTemp, out dtResult_Vencode, out dtResult_Ptycode);

            // When the user has assigned rooms, only those storerooms are offered. The output
            // follows the order of m_strRoomidArr, not the order of dtTemp.
            if (this.m_objViewer.m_strRoomidArr.Length != 0 && dtTemp.Rows.Count > 0)
            {
                // Clone copies the schema, including any primary key of dtTemp.
                dtTempResult = dtTemp.Clone();
                DataRow drRow = null;
                int listnum = dtTemp.Rows.Count;
                int roomIdnum = m_objViewer.m_strRoomidArr.Length;
                // BeginLoadData turns off notifications, index maintenance and constraints until
                // EndLoadData, which checks the constraints again.
                dtTempResult.BeginLoadData();
                for (int i = 0; i < roomIdnum; i++)
                {
                    for (int j = 0; j < listnum; j++)
                    {
                        drRow = dtTemp.Rows[j];
                        if (m_objViewer.m_strRoomidArr[i].ToString().Trim() == drRow["medicineroomid"].ToString().Trim())
                        {
                            // With a primary key, LoadDataRow updates the matching row, so a room
                            // id listed twice yields one row; without a key the row is added
                            // again. Passing true marks the loaded rows Unchanged.
                            dtTempResult.LoadDataRow(drRow.ItemArray, true);
                        }
                    }
                }
                dtTempResult.EndLoadData();
                dtTempResult.AcceptChanges();


            }




            // A single column showing medicineroomname, 145 pixels wide and left aligned.
            clsColumns_VO[] arr_objColumnsInfo = new clsColumns_VO[] {
																			  new clsColumns_VO("库房名称","medicineroomname",HorizontalAlignment.Left,145)
																		  };
            m_objViewer.txtStoreroom.m_mthInitListView(arr_objColumnsInfo);
            //给库房选择域数据源赋值

            if (this.m_objViewer.m_strRoomidArr.Length != 0)
            {
                m_objViewer.txtStoreroom.m_dtbDataSourse = dtTempResult;
            }
            else
            {
                m_objViewer.txtStoreroom.m_dtbDataSourse = dtTemp;
            }

            m_objViewer.txtStoreroom.m_mthFillData();

            // The default selection is the first assigned room. If that room is not in dtTemp,
            // Text and Value keep their previous content.
            if (this.m_objViewer.m_strRoomidArr.Length != 0)
            {
                DataRow drRow = null;
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    drRow = dtTemp.Rows[i];
                    if (this.m_objViewer.m_strRoomidArr[0].ToString().Trim() == drRow["medicineroomid"].ToString().Trim())
                    {
                        m_objViewer.txtStoreroom.Text = drRow["medicineroomname"].ToString().Trim();
                        m_objViewer.txtStoreroom.Value = drRow["medicineroomid"].ToString().Trim();
                        break;
                    }
                }

            }
            else
            {
                // Without assigned rooms, the first storeroom is preselected. dtTemp needs at
                // least one row here, or the indexer throws.
                m_objViewer.txtStoreroom.Text = dtTemp.Rows[0]["medicineroomname"].ToString().Trim();
                m_objViewer.txtStoreroom.Value = dtTemp.Rows[0]["medicineroomid"].ToString().Trim();
            }


            //获得结账类型
            this.m_objDomain.m_lngGetBillType(m_objViewer.m_blnForDrugStore, out this.m_strType);
        }
        #endregion

        #region 通用方法

        //获取药库科已结账期间库存情况
        internal void m_mthGetAccountIDListForDrugStore(out clsMS_AccountPeriodVO[] p_objAccArr)
        {
            // Uses the storeroom currently in txtStoreroom.Value, so a storeroom must be chosen
            // before periods are loaded.
            m_objDomain.m_mthGetAccountIDListForDrugStore(m_objViewer.txtStoreroom.Value, out p_objAccArr);
        }

        //获取已结账期间库存情况
        internal void m_mthGetAccountIDList(out clsMS_AccountPeriodVO[] p_objAccArr)
        {
            // The non drug-store path reads its periods through clsDcl_TotalAccountReport rather
            // than this controller's domain object.
            clsDcl_TotalAccountReport objAccountTotalDomain = new clsDcl_TotalAccountReport();
            objAccountTotalDomain.m_lngGetAccountPeriod((m_objViewer.txtStoreroom.Value), out p_objAccArr);
        }
        //显示已经结账期间
        internal void m_mthSetAccountPeriodToList(clsMS_AccountPeriodVO[] p_objAccArr)
        {
            // Fills the period list. Each item's text is the account id, two spaces, the start, a
            // full-width tilde and the end, and its Tag holds the period object. If the newest
            // closed period ended before now, an extra 未结转 item covers the time since.
            m_objViewer.m_lsvAccountIDList.Items.Clear();

            //如果不存在已经结账的期间
            if (p_objAccArr == null || p_objAccArr.Length == 0)
            {
                //那么显示当前时间为本结账期间
                clsMS_AccountPeriodVO objTempAccountID = new clsMS_AccountPeriodVO();

                // With no closed period at all, the open period starts at the value of system
                // parameter 5001. Convert.ToDateTime throws FormatException if the value is not a
                // date, and a null value gives DateTime.MinValue.
                string strTimeResult;
                m_objDomain.m_lngGetSysParm("5001", out strTimeResult);
                objTempAccountID.m_dtmSTARTTIME_DAT = Convert.ToDateTime(strTimeResult);
                // End and transfer time are both set to now. m_mthSearch sets the open period's
                // end to the current time again on each search.
                objTempAccountID.m_dtmENDTIME_DAT = clsPublic.SysDateTimeNow;
                objTempAccountID.m_dtmTRANSFERTIME_DAT = objTempAccountID.m_dtmENDTIME_DAT;
                // The literal 未结转 marks the open period. m_mthSearch and both filter methods
                // compare m_txtAccountID.Text and AccouVO.m_strACCOUNTID_CHR with this exact
                // literal, so the spelling must stay identical everywhere.
                objTempAccountID.m_strACCOUNTID_CHR = "未结转";
                // m_mthSearch rebuilds the selected item's text in this same layout, so both
                // places must change together.
                StringBuilder sbTemp = new StringBuilder(30);

                sbTemp.Append(objTempAccountID.m_strACCOUNTID_CHR);
                sbTemp.Append("  ");
                sbTemp.Append(objTempAccountID.m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));
                sbTemp.Append("～");
                sbTemp.Append(objTempAccountID.m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));

                ListViewItem objLsvItem = new ListViewItem(sbTemp.ToString());
                // Tag carries the period object for the item.
                objLsvItem.Tag = objTempAccountID;

                //显示结果
                m_objViewer.m_lsvAccountIDList.Items.Add(objLsvItem);
            }
            else
            {
                try
                {
                    m_objViewer.m_lsvAccountIDList.Items.Clear();
                    // BeginUpdate suspends repainting while items are added. The finally block
                    // always calls EndUpdate, even when building an item throws.
                    m_objViewer.m_lsvAccountIDList.BeginUpdate();

                    // Items are built into an array first and added with one AddRange call.
                    ListViewItem[] arrLstItems = new ListViewItem[p_objAccArr.Length];
                    for (int intI = 0; intI < p_objAccArr.Length; intI++)
                    {
                        StringBuilder sbTemp = new StringBuilder(30);

                        sbTemp.Append(p_objAccArr[intI].m_strACCOUNTID_CHR);
                        sbTemp.Append("  ");
                        sbTemp.Append(p_objAccArr[intI].m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));
                        sbTemp.Append("～");
                        sbTemp.Append(p_objAccArr[intI].m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));

                        arrLstItems[intI] = new ListViewItem(sbTemp.ToString());
                        arrLstItems[intI].Tag = p_objAccArr[intI];

                        sbTemp = null;
                    }

                    m_objViewer.m_lsvAccountIDList.Items.AddRange(arrLstItems);

                    //最后一个期间之后至当前时间为未结转期间
                    if (clsPublic.SysDateTimeNow > p_objAccArr[p_objAccArr.Length - 1].m_dtmENDTIME_DAT)
                    {
                        clsMS_AccountPeriodVO objTempAccountID = new clsMS_AccountPeriodVO();
                        // The open period starts one second after the last close. The string round
                        // trip drops fractions of a second, so an end of 23:59:59.500 gives a
                        // start of 00:00:00 of the next day.
                        objTempAccountID.m_dtmSTARTTIME_DAT = System.Convert.ToDateTime(p_objAccArr[p_objAccArr.Length - 1].m_dtmENDTIME_DAT.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss"));
                        objTempAccountID.m_dtmENDTIME_DAT = clsPublic.SysDateTimeNow;
                        objTempAccountID.m_dtmTRANSFERTIME_DAT = objTempAccountID.m_dtmENDTIME_DAT;
                        objTempAccountID.m_strACCOUNTID_CHR = "未结转";
                        StringBuilder sbTemp = new StringBuilder(30);

                        sbTemp.Append(objTempAccountID.m_strACCOUNTID_CHR);
                        sbTemp.Append("  ");
                        sbTemp.Append(objTempAccountID.m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));
                        sbTemp.Append("～");
                        sbTemp.Append(objTempAccountID.m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss"));

                        ListViewItem objLsvItem = new ListViewItem(sbTemp.ToString());
                        objLsvItem.Tag = objTempAccountID;

                        //显示结果
                        m_objViewer.m_lsvAccountIDList.Items.Add(objLsvItem);
                    }
                }
                catch (Exception err)
                {
                    // Errors are only logged. The list keeps whatever items were added before the
                    // failure.
                    new clsLogText().LogError(err);
                }
                finally
                {
                    m_objViewer.m_lsvAccountIDList.EndUpdate();
                }
            }
        }

        //检验是否药剂科
        internal long m_lngCheckIsHjalririaByDeptId(string p_strStorageid, out bool p_blnIsHjalriria)
        {
            return m_objDomain.m_lngCheckIsHjalririaByDeptId(p_strStorageid, out p_blnIsHjalriria);
        }
        #endregion

        #region 查询信息并显示

        //执行查询
        internal void m_mthSearch()
        {
            // Runs the search for the selected storeroom and period. The progress window is closed
            // in the finally block on every exit, including the early return for an empty result
            // and any exception.
            frmQueryProgressBar progressBar = new frmQueryProgressBar();
            progressBar.m_mthShowWindow("请稍候...", "正在统计信息");
            try
            {
                #region 药品库查询
                // A search for the same closed period as last time skips the database. It reruns
                // only the filter over m_dtbRawResult and the saved detail tables, so a changed
                // category selection still takes effect. The 未结转 period is always queried again
                // because its end moves to the current time.
                if (m_objViewer.m_blnForDrugStore)
                {
                    //如果查询条件没有发生变化，且不是当前结账期，则还用以前的结果
                    if (m_objViewer.m_txtAccountID.Text == this.m_strCurrentSelectedPeriod && m_objViewer.m_txtAccountID.Text != "未结转")
                    {
                        //由于查询结果不变，所以不用再进行统计了
                        m_mthFilterResultDetailForDrugStore(this.m_dtbRawResult, this.m_dtbRecipeDetail, this.m_dtbPutDetail, this.m_dtbProfitDetail, this.m_dtbLossDetail);
                    }
                    else
                    {
                        //如果查询"未结转"信息，则动态产生
                        if (m_objViewer.AccouVO.m_strACCOUNTID_CHR == "未结转")
                        {
                            //设置其结账期止为当前时间
                            m_objViewer.AccouVO.m_dtmENDTIME_DAT = clsPublic.SysDateTimeNow;
                            // For the open period, the labels and the selected list item are
                            // refreshed to show the new end time.
                            m_objViewer.m_lblStartTime.Text = m_objViewer.AccouVO.m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss");
                            m_objViewer.m_lblEndTime.Text = m_objViewer.AccouVO.m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss");
                            // Requires a selected period item. With none, SelectedItems[0] throws
                            // and the catch below reports it.
                            m_objViewer.m_lsvAccountIDList.SelectedItems[0].Text = m_objViewer.AccouVO.m_strACCOUNTID_CHR + "  " + m_objViewer.AccouVO.m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss") + "～" + m_objViewer.AccouVO.m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss");

                            //界面显示（//避免死机）
                            System.Windows.Forms.Application.DoEvents();
                        }
                        // The bounds are stored before the query so the filter sees the same
                        // period the query used.
                        this.m_dtStartDate = m_objViewer.AccouVO.m_dtmSTARTTIME_DAT;
                        this.m_dtEndDate = m_objViewer.AccouVO.m_dtmENDTIME_DAT;


                        //获取库存信息
                        if (m_objDomain.m_lngGetBalanceDetailForDrugStore(m_objViewer.txtStoreroom.Value, m_objViewer.m_txtAccountID.Text, m_objViewer.m_strLastStorageID, m_dtStartDate, m_dtEndDate, out dtbResult) > 0)
                        {
                            //获取领药和退药明细，并进行统计。
                            m_objDomain.m_lngGetRecipeAndPutDetail_sollavio(m_objViewer.m_blnIsHjalriria, m_objViewer.txtStoreroom.Value, m_dtStartDate, m_dtEndDate, out m_dtbRecipeDetail, out m_dtbPutDetail, out m_dtbProfitDetail, out m_dtbLossDetail);
                            // An empty detail result may come back with no columns at all. Adding
                            // medicineid_chr lets the PrimaryKey assignment and the Rows.Find
                            // lookups work and simply find nothing. This relies on an empty result
                            // lacking that column, because Columns.Add throws
                            // DuplicateNameException when it is already there.
                            if (this.m_dtbRecipeDetail.Rows.Count == 0)
                            {
                                this.m_dtbRecipeDetail.Columns.Add("medicineid_chr");
                            }
                            if (this.m_dtbPutDetail.Rows.Count == 0)
                            {
                                this.m_dtbPutDetail.Columns.Add("medicineid_chr");
                            }
                            if (this.m_dtbProfitDetail.Rows.Count == 0)
                            {
                                this.m_dtbProfitDetail.Columns.Add("medicineid_chr");
                            }
                            if (this.m_dtbLossDetail.Rows.Count == 0)
                            {
                                this.m_dtbLossDetail.Columns.Add("medicineid_chr");
                            }
                            // Setting the primary key requires at most one row per medicine in
                            // each detail table. Duplicate medicineid_chr values make the
                            // assignment throw ArgumentException, which the catch at the end of
                            // m_mthSearch shows.
                            m_dtbRecipeDetail.PrimaryKey = new DataColumn[] { m_dtbRecipeDetail.Columns["medicineid_chr"] };
                            m_dtbPutDetail.PrimaryKey = new DataColumn[] { m_dtbPutDetail.Columns["medicineid_chr"] };
                            m_dtbProfitDetail.PrimaryKey = new DataColumn[] { m_dtbProfitDetail.Columns["medicineid_chr"] };
                            m_dtbLossDetail.PrimaryKey = new DataColumn[] { m_dtbLossDetail.Columns["medicineid_chr"] };

                            //记每次查询的结果以备用
                            this.m_strCurrentSelectedPeriod = m_objViewer.m_txtAccountID.Text;
                            // The copy keeps the cache independent of dtbResult, which the next
                            // query's out parameter replaces.
                            this.m_dtbRawResult = dtbResult.Copy();
                            m_mthFilterResultDetailForDrugStore(this.m_dtbRawResult, this.m_dtbRecipeDetail, this.m_dtbPutDetail, this.m_dtbProfitDetail, this.m_dtbLossDetail);
                        }

                    }
                    // On the drug-store path an empty result only shows the message. The grid
                    // keeps the previous report because m_mthShowData is not called.
                    if (this.dtbTrueResult == null || this.dtbTrueResult.Rows.Count == 0)
                    {
                        MessageBox.Show("没有查询到数据", "注意...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    m_mthShowData();
                }
                #endregion

                #region 药剂科仓库查询
                else
                {
                    //如果查询条件没有发生变化，则还用以前的结果
                    if (m_objViewer.m_txtAccountID.Text == this.m_strCurrentSelectedPeriod && m_objViewer.m_txtAccountID.Text != "未结转")
                    {
                        //由于查询结果不变，所以不用再进行统计了
                        m_mthFilterResultDetail(this.m_dtbRawResult, this.m_dtbProfitDetail, this.m_dtbLossDetail);
                    }
                    else
                    {
                        //如果查询"未结转"信息，则动态产生
                        if (m_objViewer.AccouVO.m_strACCOUNTID_CHR == "未结转")
                        {
                            //设置其结账期止为当前时间
                            m_objViewer.AccouVO.m_dtmENDTIME_DAT = clsPublic.SysDateTimeNow;
                            m_objViewer.m_lblStartTime.Text = m_objViewer.AccouVO.m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss");
                            m_objViewer.m_lblEndTime.Text = m_objViewer.AccouVO.m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss");
                            m_objViewer.m_lsvAccountIDList.SelectedItems[0].Text = m_objViewer.AccouVO.m_strACCOUNTID_CHR + "  " + m_objViewer.AccouVO.m_dtmSTARTTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss") + "～" + m_objViewer.AccouVO.m_dtmENDTIME_DAT.ToString("yyyy年MM月dd日 HH:mm:ss");
                            //界面显示（//避免死机）
                            System.Windows.Forms.Application.DoEvents();
                        }
                        // The owner id is always passed empty from here.
                        string strOwnerID = "";

                        //获取库存信息
                        if (m_objDomain.m_lngGetBalanceDetail_sollavio(m_objViewer.txtStoreroom.Value, strOwnerID, m_objViewer.AccouVO.m_dtmSTARTTIME_DAT, m_objViewer.AccouVO.m_dtmENDTIME_DAT, out dtbResult, out this.m_dtbProfitDetail, out this.m_dtbLossDetail) > 0)
                        {
                            // On this path the period bounds are stored only after the query
                            // succeeds, whereas the drug-store path stores them before.
                            m_dtStartDate = m_objViewer.AccouVO.m_dtmSTARTTIME_DAT;
                            m_dtEndDate = m_objViewer.AccouVO.m_dtmENDTIME_DAT;
                            //记每次查询的结果以备用
                            this.m_strCurrentSelectedPeriod = m_objViewer.m_txtAccountID.Text;
                            // The copy serves as the cache for the next search of the same closed
                            // period.
                            this.m_dtbRawResult = dtbResult.Copy();

                            // Same empty-table treatment as the drug-store path, so Rows.Find
                            // works on an empty surplus or loss table.
                            if (this.m_dtbProfitDetail.Rows.Count == 0)
                            {
                                this.m_dtbProfitDetail.Columns.Add("medicineid_chr");
                            }
                            this.m_dtbProfitDetail.PrimaryKey = new DataColumn[] { this.m_dtbProfitDetail.Columns["medicineid_chr"] };
                            if (this.m_dtbLossDetail.Rows.Count == 0)
                            {
                                this.m_dtbLossDetail.Columns.Add("medicineid_chr");
                            }
                            this.m_dtbLossDetail.PrimaryKey = new DataColumn[] { this.m_dtbLossDetail.Columns["medicineid_chr"] };
                            m_mthFilterResultDetail(this.m_dtbRawResult, this.m_dtbProfitDetail, this.m_dtbLossDetail);
                        }
                    }
                    // Unlike the drug-store path, an empty result still reaches m_mthShowData,
                    // which clears the grid.
                    if (this.dtbTrueResult == null || dtbTrueResult.Rows.Count == 0)
                    {
                        MessageBox.Show("没有查询到数据", "注意...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    m_mthShowData();
                }
                #endregion
            }
            catch (Exception err)
            {
                // Any error in the query or the filter ends up here, and the finally block still
                // closes the progress window.
                clsMessageBox.Show("出错：" + err.Message.ToString());
                return;
            }
            finally
            {
                progressBar.Close();
            }

        }

        /// <summary>
        /// 初始化统计结果表结构
        /// </summary>
        private void m_mthInitialDataTable()
        {
            this.dtbTrueResult = new DataTable();
            DataColumn[] dtcs = new DataColumn[]		
					{
                        new DataColumn("medicineid_chr",typeof(string)),
                        new DataColumn("medicinename_vchr",typeof(string)),
                        new DataColumn("medspec_vchr",typeof(string)),
                        new DataColumn("opunit_chr",typeof(string)),
                        new DataColumn("productorid_chr",typeof(string)),
                        new DataColumn("realendamountdiff",typeof(double)),		
					    new DataColumn("realendcallsumdiff",typeof(double)),				
                        new DataColumn("realendsumdiff",typeof(double)),						
					    new DataColumn("inamount",typeof(double)),
					    new DataColumn("incallsum",typeof(double)),
                        new DataColumn("insum",typeof(double)),
					    new DataColumn("outamount",typeof(double)),
					    new DataColumn("outcallsum",typeof(double)),
						new DataColumn("outsum",typeof(double)),
                        new DataColumn("adjustamount",typeof(double)),
                        new DataColumn("adjustsum",typeof(double)),
                        new DataColumn("recipeamount",typeof(double)),
                        new DataColumn("recipecallsum",typeof(double)),
                        new DataColumn("recipesum",typeof(double)),
                        new DataColumn("startamount",typeof(double)),
                        new DataColumn("startcallsum",typeof(double)),
                        new DataColumn("startsum",typeof(double)),
                        new DataColumn("endamount",typeof(double)),
                        new DataColumn("endcallsum",typeof(double)),
                        new DataColumn("endsum",typeof(double)),
                        new DataColumn("realendamount",typeof(double)),		
					    new DataColumn("realendcallsum",typeof(double)),				
                        new DataColumn("realendsum",typeof(double)),
                        new DataColumn("putamount",typeof(double)),	
                        new DataColumn("callprice",typeof(double)),
                        new DataColumn("lossamount",typeof(double)),
                        new DataColumn("losssum",typeof(double)),
                        new DataColumn("profitamount",typeof(double)),
                        new DataColumn("profitsum",typeof(double)),
                        new DataColumn("putcallsum",typeof(double)),
                        new DataColumn("putsum",typeof(double)),
                        new DataColumn("assistcode_chr",typeof(string)),
					    new DataColumn("wbcode_chr",typeof(string)),
                        new DataColumn("pycode_chr",typeof(string))
					}; 
            this.dtbTrueResult.Columns.AddRange(dtcs);
            // The primary key is what keeps the grouping honest. The filter methods start a new
            // result row whenever medicineid_chr differs from the previous raw row, so all raw
            // rows of one medicine must arrive together. If a medicine shows up again after
            // another one, Rows.Add throws ConstraintException and the rest of the report is lost.
            this.dtbTrueResult.PrimaryKey = new DataColumn[] { this.dtbTrueResult.Columns["medicineid_chr"] };
        }
        /// <summary>
        /// 过滤并统计药品明细信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        private void m_mthFilterResultDetailForDrugStore(DataTable p_dtResult, DataTable p_dtbRecipeDetail, DataTable p_dtbPutDetail, DataTable p_dtbProfitDetail, DataTable p_dtbLossDetail)
        {
            // The last medicine id and raw row index seen. The catch at the end shows them so a
            // failing raw row can be found.
            string strMachineId = "";
            int intList = 0;
            try
            {
                // With nothing cached yet, dtbTrueResult keeps the previous report.
                if (p_dtResult == null)
                {
                    return;
                }
                // Creates the result table only on first use. Later searches clear and refill it.
                if (this.dtbTrueResult == null || !this.dtbTrueResult.IsInitialized)
                {
                    m_mthInitialDataTable();
                }

                // DefaultView belongs to the cached raw table, so its RowFilter is cleared first.
                // Otherwise a category filter from the previous search would survive when no
                // category is selected now.
                DataView dv = p_dtResult.DefaultView;
                dv.RowFilter = string.Empty;
                if (m_objViewer.txtMedType.Tag != null && !string.IsNullOrEmpty(m_objViewer.txtMedType.Text.ToString()))
                {
                    // The Tag holds the selected category codes joined by '*', which become a
                    // comma list for an IN filter; for example "1*3" gives "basicmedicine_int in
                    // (1,3 )". The codes are inserted as written. A code that is not a valid
                    // literal for basicmedicine_int makes RowFilter throw, and the catch at the
                    // end of the method reports it.
                    string strCodes = m_objViewer.txtMedType.Tag.ToString().Trim().Replace('*', ',');
                    dv.RowFilter = "basicmedicine_int in (" + strCodes + " )";
                }

                // ToTable copies the visible rows in their original order, so the grouping by
                // medicine survives the filter.
                p_dtResult = dv.ToTable();
                if (p_dtResult.Rows.Count > 0)
                {
                    // Medicine id of the result row being filled. A raw row with a different id
                    // starts a new result row.
                    string strTemp = string.Empty;
                    // Clear removes the rows but keeps the columns and the primary key.
                    this.dtbTrueResult.Clear();
                    double dblRetailprice = 0;  //零售价
                    double dblAmount = 0;       //数量
                    // dblAmount1 holds quantities in smallest units. Every value sum is computed
                    // from it, never from the pack quantity.
                    double dblAmount1 = 0;      //最小单位数量
                    double dblDoseQuantity = 0; //包装系数
                    double dblNewRetailprice = 0; //变价后零售价
                    double dblSum1 = 0;         //零售金额
                    double dblCallsum1 = 0;     //批发金额
                    double dblEndAmount = 0;    //结账数量
                    double dblEndAmount1 = 0;   //结账最小单位数量
                    double dblOldRetailprice = 0; //结账零售价
                    double dblEndSum = 0;       //结账零售金额
                    double dblEndCallSum = 0;   //结账批发金额
                    // Charge flags of the current medicine. A flag of 0 reports the medicine in
                    // the op unit (packs); any other value reports it in smallest units.
                    int intChargeFlg = 0;
                    int intIpflag = 0;
                    double dblCallprice = 0;    //批发价
                    double dblCallprice2 = 0;   //最小单位批发价
                    // Holds the wholesale price read from endopwholesaleprice_int.
                    double dblCallsum2 = 0;     //结账批发价

                    DataRow drNewRow = null;
                    DataRow drProBill = null;
                    DataRow drRecipeRow = null; //累计领药信息行
                    DataRow drPutRow = null;    //累计退药信息行
                    DataRow drPorfitRow = null;
                    DataRow drLossRow = null;

                    // The period list marks the open period with 未结转; every other value is a
                    // closed account period.
                    if (this.m_objViewer.m_txtAccountID.Text != "未结转")
                    {
                        //执行明细查询
                        if (string.IsNullOrEmpty(this.m_objViewer.m_strLastStorageID))
                        {

                            // Closed period with no previous close. The opening stock comes from
                            // type 3 rows inside the period.
                            for (int i = 0; i < p_dtResult.Rows.Count; i++)
                            {

                                drNewRow = p_dtResult.Rows[i];

                                // Convert.ToInt16 throws on DBNull or non-numeric text, so both
                                // charge flags must be filled for every raw row.
                                intChargeFlg = Convert.ToInt16(drNewRow["opchargeflg_int"]);
                                //基本药物对应的住院标志
                                intIpflag = Convert.ToInt16(drNewRow["ipchargeflg_int"]);

                                strMachineId = drNewRow["medicineid_chr"].ToString();
                                intList = i;

                                if (strTemp != drNewRow["medicineid_chr"].ToString())
                                {
                                    //进入统计行
                                    drProBill = dtbTrueResult.NewRow();
                                    drProBill["medicineid_chr"] = drNewRow["medicineid_chr"];
                                    drProBill["medicinename_vchr"] = drNewRow["medicinename_vchr"];
                                    drProBill["medspec_vchr"] = drNewRow["medspec_vchr"];

                                    // opwholesaleprice_int is taken as the price per pack.
                                    double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);
                                    // The pack factor falls back from packqty_dec to bsepackty and
                                    // then to 1, so the divisions below never divide by zero. For
                                    // example, packqty_dec 0 with bsepackty 10 gives 10.
                                    double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                    if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                    if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                    // Wholesale price per smallest unit, rounded to 4 places; 12.5
                                    // per pack of 10 gives 1.25.
                                    dblCallprice2 = Math.Round(dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                    //区分门急诊、住院药品单位
                                    if (m_objViewer.m_blnIsHjalriria)
                                    {
                                        // Hjalriria storerooms decide by the inpatient flag, others
                                        // by the outpatient flag. Flag 0 shows the pack unit and
                                        // pack price; any other value shows the smallest unit and
                                        // its price. The same rule picks the quantities and the op
                                        // or ip detail columns throughout.
                                        if (intIpflag == 0)
                                        {
                                            drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                            drProBill["callprice"] = dblCallprice;
                                        }
                                        else
                                        {
                                            drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                            drProBill["callprice"] = dblCallprice2;
                                        }
                                    }
                                    else
                                    {
                                        // Non-hjalriria storerooms decide by opchargeflg_int, using
                                        // the same rule.
                                        if (intChargeFlg == 0)
                                        {
                                            drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                            drProBill["callprice"] = dblCallprice;
                                        }
                                        else
                                        {
                                            drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                            drProBill["callprice"] = dblCallprice2;
                                        }
                                    }


                                    drProBill["productorid_chr"] = drNewRow["productorid_chr"];

                                    #region 每个药品取其期初结果
                                    // Operator precedence groups this as (row of another period)
                                    // || (dated after the period end and not of this period). Such
                                    // a first row adds no stock movement, so the medicine row
                                    // starts from zero and only dispensing, returns, surplus and
                                    // loss are filled in.
                                    if (Convert.ToString(drNewRow["accountid_chr"]) != "" && Convert.ToString(drNewRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text || Convert.ToString(drNewRow["operatedate_dat"]) != string.Empty && Convert.ToDateTime(drNewRow["operatedate_dat"]) > this.m_dtEndDate && Convert.ToString(drNewRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text)
                                    {
                                        //期初数据：期末期初为0
                                        drProBill["inamount"] = 0;
                                        // All movement, opening and closing columns start at zero
                                        // for such a row.
                                        drProBill["insum"] = 0;
                                        drProBill["incallsum"] = 0;
                                        drProBill["outamount"] = 0;
                                        drProBill["outsum"] = 0;
                                        drProBill["outcallsum"] = 0;
                                        drProBill["adjustamount"] = 0;
                                        drProBill["adjustsum"] = 0;
                                        drProBill["recipeamount"] = 0;
                                        drProBill["recipesum"] = 0;
                                        drProBill["recipecallsum"] = 0;
                                        drProBill["putamount"] = 0;
                                        drProBill["putsum"] = 0;
                                        drProBill["putcallsum"] = 0;
                                        drProBill["startamount"] = 0;
                                        drProBill["startsum"] = 0;
                                        drProBill["startcallsum"] = 0;
                                        drProBill["endamount"] = 0;
                                        drProBill["endsum"] = 0;
                                        drProBill["endcallsum"] = 0;

                                        //统计累计领药
                                        drRecipeRow = p_dtbRecipeDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        // Rows.Find depends on the primary key set in m_mthSearch.
                                        // A medicine with no dispensing gives null, and the
                                        // columns are zeroed.
                                        if (drRecipeRow != null)
                                        {
                                            // Dispensing figures are copied as the detail query
                                            // returns them, with no unit conversion here.
                                            drProBill["recipeamount"] = drRecipeRow["amount_int"];
                                            drProBill["recipesum"] = drRecipeRow["sum_int"];
                                            drProBill["recipecallsum"] = drRecipeRow["callsum_int"];
                                        }
                                        else
                                        {
                                            drProBill["recipeamount"] = 0;
                                            drProBill["recipesum"] = 0;
                                            drProBill["recipecallsum"] = 0;
                                        }


                                        //统计累计退药
                                        drPutRow = p_dtbPutDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        // Returns are looked up the same way and copied unchanged.
                                        if (drPutRow != null)
                                        {
                                            drProBill["putamount"] = drPutRow["amount_int"];
                                            drProBill["putsum"] = drPutRow["sum_int"];
                                            drProBill["putcallsum"] = drPutRow["callsum_int"];
                                        }
                                        else
                                        {
                                            drProBill["putamount"] = 0;
                                            drProBill["putsum"] = 0;
                                            drProBill["putcallsum"] = 0;
                                        }

                                        // Surplus counts only when the detail row has typecode
                                        // "1"; any other code gives zero.
                                        drPorfitRow = p_dtbProfitDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drPorfitRow != null)
                                        {
                                            if (drPorfitRow["typecode"].ToString().Trim() == "1")
                                            {
                                                //综合考虑药品使用场合(门急诊、住院)
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        // Pack-unit medicines take the op columns,
                                                        // smallest-unit medicines the ip columns.
                                                        drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                                    }
                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                drProBill["profitamount"] = 0;
                                                drProBill["profitsum"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            drProBill["profitamount"] = 0;
                                            drProBill["profitsum"] = 0;

                                        }

                                        // Loss counts only when the detail row has typecode "-1".
                                        // It is stored as returned and negated for display in
                                        // m_mthShowData.
                                        drLossRow = p_dtbLossDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drLossRow != null)
                                        {
                                            if (drLossRow["typecode"].ToString().Trim() == "-1")
                                            {
                                                //综合考虑药品使用场合(门急诊、住院)
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        drProBill["lossamount"] = drLossRow["opamount_int"];
                                                        drProBill["losssum"] = drLossRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                        drProBill["losssum"] = drLossRow["ipretailsum"];
                                                    }
                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        drProBill["lossamount"] = drLossRow["opamount_int"];
                                                        drProBill["losssum"] = drLossRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                        drProBill["losssum"] = drLossRow["ipretailsum"];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                drProBill["lossamount"] = 0;
                                                drProBill["losssum"] = 0;
                                            }

                                        }
                                        else
                                        {
                                            drProBill["lossamount"] = 0;
                                            drProBill["losssum"] = 0;

                                        }

                                        //期末数据=领药+退药,领药和退药强制设置为负
                                        drProBill["realendamount"] = -Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);
                                        // With no opening or movement, the book balance is minus
                                        // dispensing minus returns; dispensing 30 and returns 2
                                        // give -32.
                                        drProBill["realendsum"] = -Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                        drProBill["realendcallsum"] = -Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                        //realendamountdiff:统计结账前库存和结账后库存差额
                                        drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]);
                                        // No closing snapshot is read for this row, so each
                                        // difference equals the book balance.
                                        drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]);
                                        drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]);

                                        drProBill["assistcode_chr"] = drNewRow["assistcode_chr"];
                                        drProBill["wbcode_chr"] = drNewRow["wbcode_chr"];
                                        drProBill["pycode_chr"] = drNewRow["pycode_chr"];
                                        // Remembered so the next raw row of the same medicine goes
                                        // to the continuation branch.
                                        strTemp = drNewRow["medicineid_chr"].ToString();
                                        // Throws ConstraintException if this medicine already has
                                        // a result row.
                                        dtbTrueResult.Rows.Add(drProBill);
                                    }
                                    #endregion
                                    else
                                    {
                                        #region 期末信息

                                        // An empty isend_int (Convert.ToString of DBNull gives "")
                                        // marks a row that carries no stock figures.
                                        if (Convert.ToString(drNewRow["isend_int"]) == "")
                                        {
                                            drProBill["inamount"] = 0;
                                            drProBill["insum"] = 0;
                                            drProBill["incallsum"] = 0;
                                            drProBill["outamount"] = 0;
                                            drProBill["outsum"] = 0;
                                            drProBill["outcallsum"] = 0;
                                            drProBill["adjustamount"] = 0;
                                            drProBill["adjustsum"] = 0;
                                            drProBill["startamount"] = 0;
                                            drProBill["startsum"] = 0;
                                            drProBill["startcallsum"] = 0;
                                            drProBill["endamount"] = 0;
                                            drProBill["endsum"] = 0;
                                            drProBill["endcallsum"] = 0;
                                        }
                                        else if (Convert.ToInt16(drNewRow["isend_int"]) == 0)
                                        {
                                            //数量
                                            double.TryParse(Convert.ToString(drNewRow["opamount_int"]), out dblAmount);
                                            // ipamount_int is the movement in smallest units. The
                                            // op amount read just above is replaced by the
                                            // converted value below.
                                            double.TryParse(Convert.ToString(drNewRow["ipamount_int"]), out dblAmount1);

                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                            //药品零售价
                                            double.TryParse(Convert.ToString(drNewRow["opretailprice_int"]), out dblRetailprice);
                                            // The new retail price is used only by type 0 rows.
                                            // The sums below are smallest-unit quantity × pack
                                            // price / pack factor, rounded to 4 places; 25 units
                                            // at 12.00 per pack of 10 give 30.0000.
                                            double.TryParse(Convert.ToString(drNewRow["opnewretailprice_int"]), out dblNewRetailprice);

                                            //批发价
                                            double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);

                                            //按零售价核算
                                            dblSum1 = Math.Round(dblAmount1 * dblRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                            //按批发价核算
                                            dblCallsum1 = Math.Round(dblAmount1 * dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    // Pack-unit medicines report quantity in packs,
                                                    // rounded to 2 places. 25 units in packs of 10 give
                                                    // 2.5, and 7 units in packs of 3 give 2.33.
                                                    dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // Smallest-unit medicines keep the raw quantity.
                                                    dblAmount = dblAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblAmount = dblAmount1;
                                                }
                                            }

                                            if (Convert.ToInt16(drNewRow["type_int"]) == 0)
                                            {
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                //执行变价
                                                drProBill["adjustamount"] = dblAmount;
                                                // The adjustment value is quantity × price change;
                                                // 20 units moving from 10.00 to 12.00 per pack of 10
                                                // give 4.0000.
                                                drProBill["adjustsum"] = Math.Round(dblAmount1 * (dblNewRetailprice - dblRetailprice) / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                                drProBill["startamount"] = 0;
                                                drProBill["startsum"] = 0;
                                                drProBill["startcallsum"] = 0;
                                                drProBill["endamount"] = 0;
                                                drProBill["endsum"] = 0;
                                                drProBill["endcallsum"] = 0;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 3)
                                            {
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                                // Without a previous close, type 3 rows supply the
                                                // opening stock.
                                                drProBill["startamount"] = dblAmount;
                                                drProBill["startsum"] = dblSum1;
                                                drProBill["startcallsum"] = dblCallsum1;
                                                drProBill["endamount"] = 0;
                                                drProBill["endsum"] = 0;
                                                drProBill["endcallsum"] = 0;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 1)
                                            {
                                                drProBill["inamount"] = dblAmount;
                                                drProBill["insum"] = dblSum1;
                                                drProBill["incallsum"] = dblCallsum1;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                                drProBill["startamount"] = 0;
                                                drProBill["startsum"] = 0;
                                                drProBill["startcallsum"] = 0;
                                                drProBill["endamount"] = 0;
                                                drProBill["endsum"] = 0;
                                                drProBill["endcallsum"] = 0;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 2)
                                            {
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = dblAmount;
                                                drProBill["outsum"] = dblSum1;
                                                drProBill["outcallsum"] = dblCallsum1;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                                drProBill["startamount"] = 0;
                                                drProBill["startsum"] = 0;
                                                drProBill["startcallsum"] = 0;
                                                drProBill["endamount"] = 0;
                                                drProBill["endsum"] = 0;
                                                drProBill["endcallsum"] = 0;
                                            }
                                        }
                                        else if (drNewRow["isend_int"].ToString() == "1")//关帐前库存
                                        {
                                            // A closing snapshot counts as closing stock only when
                                            // it belongs to the selected period.
                                            if (Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_txtAccountID.Text)
                                            {
                                                //开帐数量
                                                double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                                // Closing quantity in smallest units. The op figure
                                                // read just above is replaced by the converted value
                                                // below.
                                                double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);

                                                //包装系数
                                                double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                                if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                                if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                                //零售价
                                                double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);

                                                //批发价
                                                double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);

                                                //区分门急诊、住院药品单位
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        // Same pack conversion as for movements.
                                                        dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblEndAmount = dblEndAmount1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblEndAmount = dblEndAmount1;
                                                    }
                                                }

                                                drProBill["endamount"] = dblEndAmount;
                                                // Closing values are not rounded, unlike the
                                                // movement sums.
                                                drProBill["endsum"] = dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                                drProBill["endcallsum"] = dblEndAmount1 * dblCallsum2 / dblDoseQuantity;
                                            }
                                            // A snapshot row carries no movement.
                                            drProBill["inamount"] = 0;
                                            drProBill["insum"] = 0;
                                            drProBill["incallsum"] = 0;
                                            drProBill["outamount"] = 0;
                                            drProBill["outsum"] = 0;
                                            drProBill["outcallsum"] = 0;
                                            drProBill["adjustamount"] = 0;
                                            drProBill["adjustsum"] = 0;
                                            drProBill["startamount"] = 0;
                                            drProBill["startsum"] = 0;
                                            drProBill["startcallsum"] = 0;

                                        }

                                        //统计累计领药
                                        drRecipeRow = p_dtbRecipeDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        // Dispensing is looked up again, as in the first branch,
                                        // because every path through this row needs it.
                                        if (drRecipeRow != null)
                                        {
                                            drProBill["recipeamount"] = drRecipeRow["amount_int"];
                                            drProBill["recipesum"] = drRecipeRow["sum_int"];
                                            drProBill["recipecallsum"] = drRecipeRow["callsum_int"];
                                        }
                                        else
                                        {
                                            drProBill["recipeamount"] = 0;
                                            drProBill["recipesum"] = 0;
                                            drProBill["recipecallsum"] = 0;
                                        }


                                        //统计累计退药
                                        drPutRow = p_dtbPutDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drPutRow != null)
                                        {
                                            drProBill["putamount"] = drPutRow["amount_int"];
                                            drProBill["putsum"] = drPutRow["sum_int"];
                                            drProBill["putcallsum"] = drPutRow["callsum_int"];
                                        }
                                        else
                                        {
                                            drProBill["putamount"] = 0;
                                            drProBill["putsum"] = 0;
                                            drProBill["putcallsum"] = 0;
                                        }

                                        drPorfitRow = p_dtbProfitDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drPorfitRow != null)
                                        {
                                            // Same surplus rule: typecode "1" only, with op or ip
                                            // columns chosen by the charge flag.
                                            if (drPorfitRow["typecode"].ToString().Trim() == "1")
                                            {
                                                //综合考虑药品使用场合(门急诊、住院)
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                                    }

                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                drProBill["profitamount"] = 0;
                                                drProBill["profitsum"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            drProBill["profitamount"] = 0;
                                            drProBill["profitsum"] = 0;

                                        }

                                        drLossRow = p_dtbLossDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drLossRow != null)
                                        {
                                            // Same loss rule: typecode "-1" only.
                                            if (drLossRow["typecode"].ToString().Trim() == "-1")
                                            {
                                                //综合考虑药品使用场合(门急诊、住院)
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        drProBill["lossamount"] = drLossRow["opamount_int"];
                                                        drProBill["losssum"] = drLossRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                        drProBill["losssum"] = drLossRow["ipretailsum"];
                                                    }
                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        drProBill["lossamount"] = drLossRow["opamount_int"];
                                                        drProBill["losssum"] = drLossRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                        drProBill["losssum"] = drLossRow["ipretailsum"];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                drProBill["lossamount"] = 0;
                                                drProBill["losssum"] = 0;
                                            }

                                        }
                                        else
                                        {
                                            drProBill["lossamount"] = 0;
                                            drProBill["losssum"] = 0;

                                        }

                                        //计算账面库存数量
                                        drProBill["realendamount"] = (Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                                - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]));

                                        //正常计算账面库存
                                        drProBill["realendsum"] = (Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                                - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]));
                                        // The book balance is opening + receipts − issues −
                                        // dispensing − returns. Price adjustments enter only the
                                        // retail value, not the quantity or the wholesale value.
                                        // Opening 100, receipts 50, issues 20, dispensing 30 and
                                        // returns 2 give 98.
                                        drProBill["realendcallsum"] = (Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                                - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]));


                                        //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额
                                        drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                        // Difference between the book balance and the closing
                                        // snapshot; a book value of 98 against a snapshot of 95
                                        // gives 3.
                                        drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                        drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);

                                        drProBill["assistcode_chr"] = drNewRow["assistcode_chr"];
                                        drProBill["wbcode_chr"] = drNewRow["wbcode_chr"];
                                        drProBill["pycode_chr"] = drNewRow["pycode_chr"];
                                        strTemp = drNewRow["medicineid_chr"].ToString();
                                        #endregion
                                        // Added only after every column is set, so the primary key
                                        // check happens on a complete row.
                                        dtbTrueResult.Rows.Add(drProBill);
                                    }

                                }
                                else if (!(Convert.ToString(drNewRow["accountid_chr"]) != "" && Convert.ToString(drNewRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text))//此账采用的
                                {
                                    // Later rows of the same medicine from the selected period or
                                    // without an account. Each closing snapshot of the selected
                                    // period adds to the closing stock, so a medicine held in
                                    // several rows sums them.
                                    if (drNewRow["isend_int"].ToString() == "1" && Convert.ToString(drNewRow["accountid_chr"]) == m_objViewer.m_txtAccountID.Text)
                                    {
                                        //开帐数量
                                        double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                        double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);


                                        //包装系数
                                        double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                        if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                        if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                        //零售价
                                        double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);

                                        //批发价
                                        double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);


                                        //区分门急诊、住院药品单位
                                        if (m_objViewer.m_blnIsHjalriria)
                                        {
                                            if (intIpflag == 0)
                                            {
                                                dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                dblEndAmount = dblEndAmount1;
                                            }
                                        }
                                        else
                                        {
                                            if (intChargeFlg == 0)
                                            {
                                                dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                dblEndAmount = dblEndAmount1;
                                            }
                                        }

                                        // Two snapshot rows of 40 and 55 packs give 95.
                                        drProBill["endamount"] = Convert.ToDouble(drProBill["endamount"]) + dblEndAmount;
                                        drProBill["endsum"] = Convert.ToDouble(drProBill["endsum"]) + dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                        drProBill["endcallsum"] = Convert.ToDouble(drProBill["endcallsum"]) + dblEndAmount1 * dblCallsum2 / dblDoseQuantity;

                                        // Recomputed after every row so the result row always
                                        // reflects the rows seen so far.
                                        drProBill["realendamount"] = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                                - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);

                                        //正常计算账面库存
                                        drProBill["realendsum"] = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                                - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                        drProBill["realendcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                                    - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                        //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额
                                        drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                        drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                        drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);


                                    }

                                    // Rows dated after the period end add nothing.
                                    if (!(Convert.ToString(drNewRow["operatedate_dat"]) != string.Empty && Convert.ToDateTime(drNewRow["operatedate_dat"]) > this.m_dtEndDate))
                                    {
                                        // Convert.ToInt16 throws on an empty isend_int, so
                                        // continuation rows reaching this point need it filled.
                                        if (Convert.ToInt16(drNewRow["isend_int"]) == 0)
                                        {
                                            //数量
                                            double.TryParse(Convert.ToString(drNewRow["opamount_int"]), out dblAmount);
                                            double.TryParse(Convert.ToString(drNewRow["ipamount_int"]), out dblAmount1);


                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                            //药品零售价
                                            double.TryParse(Convert.ToString(drNewRow["opretailprice_int"]), out dblRetailprice);
                                            double.TryParse(Convert.ToString(drNewRow["opnewretailprice_int"]), out dblNewRetailprice);

                                            //批发价
                                            double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);

                                            //按零售价核算
                                            dblSum1 = Math.Round(dblAmount1 * dblRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                            //按批发价核算
                                            dblCallsum1 = Math.Round(dblAmount1 * dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblAmount = dblAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblAmount = dblAmount1;
                                                }
                                            }

                                            if (Convert.ToInt16(drNewRow["type_int"]) == 0)
                                            {
                                                // Continuation rows add to what the first row set.
                                                drProBill["adjustamount"] = Convert.ToDouble(drProBill["adjustamount"]) + dblAmount;
                                                drProBill["adjustsum"] = Convert.ToDouble(drProBill["adjustsum"]) + Math.Round(dblAmount1 * (dblNewRetailprice - dblRetailprice) / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 3)
                                            {
                                                // A later type 3 row adds to the opening.
                                                drProBill["startamount"] = Convert.ToDouble(drProBill["startamount"]) + dblAmount;
                                                drProBill["startsum"] = Convert.ToDouble(drProBill["startsum"]) + dblSum1;
                                                drProBill["startcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + dblCallsum1;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 1)
                                            {
                                                drProBill["inamount"] = Convert.ToDouble(drProBill["inamount"]) + dblAmount;
                                                drProBill["insum"] = Convert.ToDouble(drProBill["insum"]) + dblSum1;
                                                drProBill["incallsum"] = Convert.ToDouble(drProBill["incallsum"]) + dblCallsum1;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 2)
                                            {
                                                drProBill["outamount"] = Convert.ToDouble(drProBill["outamount"]) + dblAmount;
                                                drProBill["outsum"] = Convert.ToDouble(drProBill["outsum"]) + dblSum1;
                                                drProBill["outcallsum"] = Convert.ToDouble(drProBill["outcallsum"]) + dblCallsum1;
                                            }
                                            //继续累加
                                            drProBill["realendamount"] = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                                    - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);

                                            //正常计算账面库存
                                            drProBill["realendsum"] = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                                    - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                            drProBill["realendcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                                        - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                            //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额
                                            drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                            // The differences are refreshed together with the
                                            // balance after each movement row.
                                            drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                            drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);

                                        }

                                    }
                                }

                            }
                        }
                        else
                        {
                            #region 有上期结账
                            // Closed period with a previous close. The opening comes from the
                            // previous period's closing snapshot (accountid_chr equal to
                            // m_strLastStorageID and isend_int 1), not from type 3 rows.
                            for (int i = 0; i < p_dtResult.Rows.Count; i++)
                            {
                                // Every working value is reset for each raw row. The opening
                                // calculation below reads dblEndAmount, dblEndAmount1 and the end
                                // prices even when the row is not a previous-close snapshot;
                                // without the reset, the snapshot of the previous medicine would
                                // become this medicine's opening stock.
                                dblEndAmount = 0;
                                dblEndSum = 0;
                                dblEndAmount1 = 0;
                                dblOldRetailprice = 0;
                                dblDoseQuantity = 0;
                                dblRetailprice = 0;
                                dblNewRetailprice = 0;
                                dblAmount = 0;
                                dblAmount1 = 0;

                                drNewRow = p_dtResult.Rows[i];
                                strMachineId = drNewRow["medicineid_chr"].ToString();
                                intChargeFlg = Convert.ToInt16(drNewRow["opchargeflg_int"]);
                                intIpflag = Convert.ToInt16(drNewRow["ipchargeflg_int"]);
                                intList = i;
                                // New medicine: its first row decides how the result row is
                                // seeded.
                                if (strTemp != drNewRow["medicineid_chr"].ToString())
                                {
                                    #region 进入统计行
                                    // The first row lies outside the selected period: it belongs
                                    // to another account, or it is dated before the start or after
                                    // the end.
                                    if (Convert.ToString(drNewRow["accountid_chr"]) != "" && Convert.ToString(drNewRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text || Convert.ToString(drNewRow["operatedate_dat"]) != string.Empty && (Convert.ToDateTime(drNewRow["operatedate_dat"]) < this.m_dtStartDate || Convert.ToDateTime(drNewRow["operatedate_dat"]) > this.m_dtEndDate))
                                    {
                                        //取出账记录
                                        if (Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID && Convert.ToString(drNewRow["isend_int"]) != "" && drNewRow["isend_int"].ToString() == "1")
                                        {
                                            //开帐数量
                                            double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                            // Previous-close snapshot: its closing stock becomes
                                            // this period's opening.
                                            double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);

                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                            //零售价
                                            double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);

                                            //批发价
                                            double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);

                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }

                                        }

                                        drProBill = dtbTrueResult.NewRow();
                                        drProBill["medicineid_chr"] = drNewRow["medicineid_chr"];
                                        drProBill["medicinename_vchr"] = drNewRow["medicinename_vchr"];
                                        drProBill["medspec_vchr"] = drNewRow["medspec_vchr"];

                                        double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);
                                        // Recomputes the pack factor with the same fallback, which
                                        // gives the same value as the one used for the opening
                                        // above.
                                        double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                        if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                        if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                        dblCallprice2 = Math.Round(dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                        //区分门急诊、住院药品单位
                                        if (m_objViewer.m_blnIsHjalriria)
                                        {
                                            if (intIpflag == 0)
                                            {
                                                drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                                drProBill["callprice"] = dblCallprice;
                                            }
                                            else
                                            {
                                                drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                                drProBill["callprice"] = dblCallprice2;
                                            }
                                        }
                                        else
                                        {
                                            if (intChargeFlg == 0)
                                            {
                                                drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                                drProBill["callprice"] = dblCallprice;
                                            }
                                            else
                                            {
                                                drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                                drProBill["callprice"] = dblCallprice2;
                                            }
                                        }
                                        drProBill["productorid_chr"] = drNewRow["productorid_chr"];

                                        // A first row outside the period contributes no receipts,
                                        // issues or adjustments.
                                        drProBill["inamount"] = 0;
                                        drProBill["insum"] = 0;
                                        drProBill["incallsum"] = 0;
                                        drProBill["outamount"] = 0;
                                        drProBill["outsum"] = 0;
                                        drProBill["outcallsum"] = 0;
                                        drProBill["adjustamount"] = 0;
                                        drProBill["adjustsum"] = 0;

                                        //统计累计领药
                                        drRecipeRow = p_dtbRecipeDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drRecipeRow != null)
                                        {
                                            drProBill["recipeamount"] = drRecipeRow["amount_int"];
                                            drProBill["recipesum"] = drRecipeRow["sum_int"];
                                            drProBill["recipecallsum"] = drRecipeRow["callsum_int"];
                                        }
                                        else
                                        {
                                            drProBill["recipeamount"] = 0;
                                            drProBill["recipesum"] = 0;
                                            drProBill["recipecallsum"] = 0;
                                        }


                                        //统计累计退药
                                        drPutRow = p_dtbPutDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drPutRow != null)
                                        {
                                            drProBill["putamount"] = drPutRow["amount_int"];
                                            drProBill["putsum"] = drPutRow["sum_int"];
                                            drProBill["putcallsum"] = drPutRow["callsum_int"];
                                        }
                                        else
                                        {
                                            drProBill["putamount"] = 0;
                                            drProBill["putsum"] = 0;
                                            drProBill["putcallsum"] = 0;
                                        }

                                        drPorfitRow = p_dtbProfitDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drPorfitRow != null)
                                        {
                                            if (drPorfitRow["typecode"].ToString().Trim() == "1")
                                            {
                                                //综合考虑药品使用场合(门急诊、住院)
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                                    }

                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                drProBill["profitamount"] = 0;
                                                drProBill["profitsum"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            drProBill["profitamount"] = 0;
                                            drProBill["profitsum"] = 0;

                                        }

                                        drLossRow = p_dtbLossDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drLossRow != null)
                                        {
                                            if (drLossRow["typecode"].ToString().Trim() == "-1")
                                            {
                                                //综合考虑药品使用场合(门急诊、住院)
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        drProBill["lossamount"] = drLossRow["opamount_int"];
                                                        drProBill["losssum"] = drLossRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                        drProBill["losssum"] = drLossRow["ipretailsum"];
                                                    }
                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        drProBill["lossamount"] = drLossRow["opamount_int"];
                                                        drProBill["losssum"] = drLossRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                        drProBill["losssum"] = drLossRow["ipretailsum"];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                drProBill["lossamount"] = 0;
                                                drProBill["losssum"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            drProBill["lossamount"] = 0;
                                            drProBill["losssum"] = 0;
                                        }

                                        // The opening is the converted previous-close quantity, or
                                        // 0 when the row was not that snapshot.
                                        drProBill["startamount"] = dblEndAmount;
                                        // A zero factor, quantity or price gives 0 directly.
                                        // Otherwise the value is smallest units × pack price /
                                        // pack factor, so 200 units at 12.00 per pack of 10 give
                                        // 240.
                                        if (dblDoseQuantity == 0 || dblEndAmount1 == 0 || dblOldRetailprice == 0)
                                        {
                                            drProBill["startsum"] = 0;
                                        }
                                        else
                                        {
                                            drProBill["startsum"] = dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                        }
                                        if (dblDoseQuantity == 0 || dblEndAmount1 == 0 || dblCallsum2 == 0)
                                        {
                                            drProBill["startcallsum"] = 0;
                                        }
                                        else
                                        {
                                            drProBill["startcallsum"] = dblEndAmount1 * dblCallsum2 / dblDoseQuantity;
                                        }

                                        // A first row outside the period carries no closing
                                        // snapshot of the selected period.
                                        drProBill["endamount"] = 0;
                                        drProBill["endsum"] = 0;
                                        drProBill["endcallsum"] = 0;

                                        //出入库记录，结账时所有+和-状态下的帐目都将记录
                                        drProBill["realendamount"] = -Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);

                                        //正常计算账面库存
                                        drProBill["realendsum"] = -Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                        // The book balance set here leaves out the opening. A
                                        // later previous-close row or in-period row of the same
                                        // medicine recomputes it with the opening included.
                                        drProBill["realendcallsum"] = -Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                        //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额
                                        drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]);
                                        // With a zero closing stock, each difference equals the
                                        // book balance.
                                        drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]);
                                        drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]);

                                        drProBill["assistcode_chr"] = drNewRow["assistcode_chr"];
                                        drProBill["wbcode_chr"] = drNewRow["wbcode_chr"];
                                        drProBill["pycode_chr"] = drNewRow["pycode_chr"];
                                        strTemp = drNewRow["medicineid_chr"].ToString();
                                        dtbTrueResult.Rows.Add(drProBill);

                                    }
                                    else
                                    {
                                        //进入统计行
                                        drProBill = dtbTrueResult.NewRow();
                                        // First row inside the period.
                                        drProBill["medicineid_chr"] = drNewRow["medicineid_chr"];
                                        drProBill["medicinename_vchr"] = drNewRow["medicinename_vchr"];
                                        drProBill["medspec_vchr"] = drNewRow["medspec_vchr"];

                                        //统计药品单位
                                        double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);

                                        //包装系数
                                        double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                        if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                        if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                        dblCallprice2 = Math.Round(dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                        //区分门急诊、住院药品单位
                                        if (m_objViewer.m_blnIsHjalriria)
                                        {
                                            if (intIpflag == 0)
                                            {
                                                drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                                drProBill["callprice"] = dblCallprice;
                                            }
                                            else
                                            {
                                                drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                                drProBill["callprice"] = dblCallprice2;
                                            }
                                        }
                                        else
                                        {
                                            if (intChargeFlg == 0)
                                            {
                                                drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                                drProBill["callprice"] = dblCallprice;
                                            }
                                            else
                                            {
                                                drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                                drProBill["callprice"] = dblCallprice2;
                                            }
                                        }
                                        drProBill["productorid_chr"] = drNewRow["productorid_chr"];

                                        //取出账记录
                                        if (Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                        {
                                            // A previous-close snapshot gives the opening, as in
                                            // the branch above.
                                            if (Convert.ToString(drNewRow["isend_int"]) != "" && drNewRow["isend_int"].ToString() == "1")
                                            {
                                                //开帐数量
                                                double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                                double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);


                                                //包装系数
                                                double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                                if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                                if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                                //零售价
                                                double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);

                                                //批发价
                                                double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);

                                                //区分门急诊、住院药品单位
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblEndAmount = dblEndAmount1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblEndAmount = dblEndAmount1;
                                                    }
                                                }
                                            }
                                            // Computed for any row of the previous close. When the
                                            // row is not a snapshot, the inputs are still 0 from
                                            // the per-row reset, so both sums are 0.
                                            dblEndSum = dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                            dblEndCallSum = dblEndAmount1 * dblCallsum2 / dblDoseQuantity;
                                        }

                                        drProBill["startamount"] = dblEndAmount;
                                        if (dblDoseQuantity == 0 || dblEndAmount1 == 0 || dblOldRetailprice == 0)
                                        {
                                            drProBill["startsum"] = 0;
                                        }
                                        else
                                        {
                                            drProBill["startsum"] = dblEndSum;
                                        }
                                        if (dblDoseQuantity == 0 || dblEndAmount1 == 0 || dblCallsum2 == 0)
                                        {
                                            drProBill["startcallsum"] = 0;
                                        }
                                        else
                                        {
                                            drProBill["startcallsum"] = dblEndCallSum;
                                        }

                                        // An empty isend_int leaves only the opening set above.
                                        if (Convert.ToString(drNewRow["isend_int"]) == "")
                                        {
                                            drProBill["inamount"] = 0;
                                            drProBill["insum"] = 0;
                                            drProBill["incallsum"] = 0;
                                            drProBill["outamount"] = 0;
                                            drProBill["outsum"] = 0;
                                            drProBill["outcallsum"] = 0;
                                            drProBill["adjustamount"] = 0;
                                            drProBill["adjustsum"] = 0;
                                            drProBill["endamount"] = 0;
                                            drProBill["endsum"] = 0;
                                            drProBill["endcallsum"] = 0;
                                        }
                                        else if (Convert.ToInt16(drNewRow["isend_int"]) == 0)
                                        {
                                            //数量
                                            double.TryParse(Convert.ToString(drNewRow["opamount_int"]), out dblAmount);
                                            double.TryParse(Convert.ToString(drNewRow["ipamount_int"]), out dblAmount1);

                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                            //药品零售价、批发价、变价后价格
                                            double.TryParse(Convert.ToString(drNewRow["opretailprice_int"]), out dblRetailprice);
                                            double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);
                                            double.TryParse(Convert.ToString(drNewRow["opnewretailprice_int"]), out dblNewRetailprice);

                                            dblSum1 = Math.Round(dblAmount1 * dblRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                            dblCallsum1 = Math.Round(dblAmount1 * dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblAmount = dblAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblAmount = dblAmount1;
                                                }
                                            }

                                            if (Convert.ToInt16(drNewRow["type_int"]) == 0)
                                            {
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = dblAmount;
                                                drProBill["adjustsum"] = Math.Round(dblAmount1 * (dblNewRetailprice - dblRetailprice) / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                                drProBill["endamount"] = 0;
                                                drProBill["endsum"] = 0;
                                                drProBill["endcallsum"] = 0;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 3)
                                            {
                                                // With a previous close, a type 3 row adds nothing;
                                                // the opening comes from the snapshot.
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                                drProBill["endamount"] = 0;
                                                drProBill["endsum"] = 0;
                                                drProBill["endcallsum"] = 0;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 1)
                                            {
                                                drProBill["inamount"] = dblAmount;
                                                drProBill["insum"] = dblSum1;
                                                drProBill["incallsum"] = dblCallsum1;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                                drProBill["endamount"] = 0;
                                                drProBill["endsum"] = 0;
                                                drProBill["endcallsum"] = 0;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 2)
                                            {
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = dblAmount;
                                                drProBill["outsum"] = dblSum1;
                                                drProBill["outcallsum"] = dblCallsum1;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                                drProBill["endamount"] = 0;
                                                drProBill["endsum"] = 0;
                                                drProBill["endcallsum"] = 0;
                                            }
                                        }
                                        else if (drNewRow["isend_int"].ToString() == "1" && Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_txtAccountID.Text)
                                        {
                                            //开帐数量
                                            double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                            // Closing snapshot of the selected period.
                                            double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);

                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                            //零售价
                                            double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);

                                            //批发价
                                            double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);

                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }

                                            drProBill["inamount"] = 0;
                                            drProBill["insum"] = 0;
                                            drProBill["incallsum"] = 0;
                                            drProBill["outamount"] = 0;
                                            drProBill["outsum"] = 0;
                                            drProBill["outcallsum"] = 0;
                                            drProBill["adjustamount"] = 0;
                                            drProBill["adjustsum"] = 0;
                                            drProBill["endamount"] = dblEndAmount;
                                            // Closing values are not rounded, as in the other
                                            // snapshot branches.
                                            drProBill["endsum"] = dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                            drProBill["endcallsum"] = dblEndAmount1 * dblCallsum2 / dblDoseQuantity;
                                        }

                                        //统计累计领药
                                        drRecipeRow = p_dtbRecipeDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drRecipeRow != null)
                                        {
                                            drProBill["recipeamount"] = drRecipeRow["amount_int"];
                                            drProBill["recipesum"] = drRecipeRow["sum_int"];
                                            drProBill["recipecallsum"] = drRecipeRow["callsum_int"];
                                        }
                                        else
                                        {
                                            drProBill["recipeamount"] = 0;
                                            drProBill["recipesum"] = 0;
                                            drProBill["recipecallsum"] = 0;
                                        }


                                        //统计累计退药
                                        drPutRow = p_dtbPutDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drPutRow != null)
                                        {
                                            drProBill["putamount"] = drPutRow["amount_int"];
                                            drProBill["putsum"] = drPutRow["sum_int"];
                                            drProBill["putcallsum"] = drPutRow["callsum_int"];
                                        }
                                        else
                                        {
                                            drProBill["putamount"] = 0;
                                            drProBill["putsum"] = 0;
                                            drProBill["putcallsum"] = 0;
                                        }

                                        drPorfitRow = p_dtbProfitDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drPorfitRow != null)
                                        {
                                            if (drPorfitRow["typecode"].ToString().Trim() == "1")
                                            {
                                                //综合考虑药品使用场合(门急诊、住院)
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                                    }

                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                        drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                drProBill["profitamount"] = 0;
                                                drProBill["profitsum"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            drProBill["profitamount"] = 0;
                                            drProBill["profitsum"] = 0;

                                        }

                                        drLossRow = p_dtbLossDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                        if (drLossRow != null)
                                        {
                                            if (drLossRow["typecode"].ToString().Trim() == "-1")
                                            {
                                                //综合考虑药品使用场合(门急诊、住院)
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        drProBill["lossamount"] = drLossRow["opamount_int"];
                                                        drProBill["losssum"] = drLossRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                        drProBill["losssum"] = drLossRow["ipretailsum"];
                                                    }

                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        drProBill["lossamount"] = drLossRow["opamount_int"];
                                                        drProBill["losssum"] = drLossRow["opretailsum"];
                                                    }
                                                    else
                                                    {
                                                        drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                        drProBill["losssum"] = drLossRow["ipretailsum"];
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                drProBill["lossamount"] = 0;
                                                drProBill["losssum"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            drProBill["lossamount"] = 0;
                                            drProBill["losssum"] = 0;

                                        }

                                        //计算账面库存数量
                                        drProBill["realendamount"] = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                                - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);

                                        //正常计算账面库存
                                        drProBill["realendsum"] = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                                - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                        // Same book balance formula; adjustments affect only the
                                        // retail value.
                                        drProBill["realendcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                                    - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                        //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额
                                        drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                        // Difference between the book value and the closing
                                        // snapshot, as above.
                                        drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                        drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);

                                        drProBill["assistcode_chr"] = drNewRow["assistcode_chr"];
                                        drProBill["wbcode_chr"] = drNewRow["wbcode_chr"];
                                        drProBill["pycode_chr"] = drNewRow["pycode_chr"];
                                        strTemp = drNewRow["medicineid_chr"].ToString();
                                        dtbTrueResult.Rows.Add(drProBill);
                                    }
                                    #endregion

                                }

                                else if (Convert.ToString(drNewRow["accountid_chr"]) != "" && Convert.ToString(drNewRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text)
                                {

                                    // Rows of other periods count only if they belong to the
                                    // previous close; rows of any other account are ignored.
                                    if (Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                    {
                                        if (Convert.ToString(drNewRow["isend_int"]) != "" && drNewRow["isend_int"].ToString() == "1")
                                        {
                                            //开帐数量
                                            double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                            double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);


                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                            //零售价
                                            double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);

                                            //批发价
                                            double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);


                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }

                                            // Each previous-close snapshot adds to the opening, so
                                            // several batch rows of one medicine sum up.
                                            drProBill["startamount"] = Convert.ToDouble(drProBill["startamount"]) + dblEndAmount;
                                            drProBill["startsum"] = Convert.ToDouble(drProBill["startsum"]) + dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                            drProBill["startcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + dblEndAmount1 * dblCallsum2 / dblDoseQuantity;
                                        }

                                        // dblAmount, dblRetailprice and dblCallprice are reused as
                                        // scratch for the book balance; they no longer hold prices
                                        // here.
                                        dblAmount = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                                   - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);

                                        dblRetailprice = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                                - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                        dblCallprice = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                    - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                        drProBill["realendamount"] = dblAmount;
                                        drProBill["realendsum"] = dblRetailprice;
                                        drProBill["realendcallsum"] = dblCallprice;

                                        // The same variables are then reused for the differences.
                                        dblAmount = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                        dblRetailprice = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                        dblCallprice = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);

                                        drProBill["realendamountdiff"] = dblAmount;
                                        drProBill["realendsumdiff"] = dblRetailprice;
                                        drProBill["realendcallsumdiff"] = dblCallprice;
                                    }

                                }
                                else if (!(Convert.ToString(drNewRow["operatedate_dat"]) != string.Empty && (Convert.ToDateTime(drNewRow["operatedate_dat"]) < this.m_dtStartDate || Convert.ToDateTime(drNewRow["operatedate_dat"]) > this.m_dtEndDate) && Convert.ToString(drNewRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text))
                                {
                                    // Rows inside the period or belonging to the selected one. A
                                    // row with an empty isend_int adds nothing but still refreshes
                                    // the balance below.
                                    if (!(Convert.ToString(drNewRow["isend_int"]) == ""))
                                    {
                                        if (Convert.ToInt16(drNewRow["isend_int"]) == 0)
                                        {
                                            //数量
                                            double.TryParse(Convert.ToString(drNewRow["opamount_int"]), out dblAmount);
                                            double.TryParse(Convert.ToString(drNewRow["ipamount_int"]), out dblAmount1);


                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                            //药品零售价
                                            double.TryParse(Convert.ToString(drNewRow["opretailprice_int"]), out dblRetailprice);
                                            //变价后价格
                                            double.TryParse(Convert.ToString(drNewRow["opnewretailprice_int"]), out dblNewRetailprice);

                                            //进货批发价
                                            double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);


                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblAmount = dblAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblAmount = dblAmount1;
                                                }
                                            }

                                            // Only types 0, 1 and 2 accumulate here; type 3 rows
                                            // add nothing.
                                            if (Convert.ToInt16(drNewRow["type_int"]) == 0)
                                            {

                                                drProBill["adjustamount"] = Convert.ToDouble(drProBill["adjustamount"]) + dblAmount;
                                                // These continuation sums are not rounded to 4
                                                // places, whereas the first-row values are.
                                                drProBill["adjustsum"] = Convert.ToDouble(drProBill["adjustsum"]) + dblAmount1 * (dblNewRetailprice - dblRetailprice) / dblDoseQuantity;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 1)
                                            {
                                                drProBill["inamount"] = Convert.ToDouble(drProBill["inamount"]) + dblAmount;
                                                drProBill["insum"] = Convert.ToDouble(drProBill["insum"]) + dblAmount1 * dblRetailprice / dblDoseQuantity;
                                                drProBill["incallsum"] = Convert.ToDouble(drProBill["incallsum"]) + dblAmount1 * dblCallprice / dblDoseQuantity;
                                            }
                                            else if (Convert.ToInt16(drNewRow["type_int"]) == 2)
                                            {

                                                drProBill["outamount"] = Convert.ToDouble(drProBill["outamount"]) + dblAmount;
                                                drProBill["outsum"] = Convert.ToDouble(drProBill["outsum"]) + dblAmount1 * dblRetailprice / dblDoseQuantity;
                                                drProBill["outcallsum"] = Convert.ToDouble(drProBill["outcallsum"]) + dblAmount1 * dblCallprice / dblDoseQuantity;
                                            }
                                        }
                                        else if (drNewRow["isend_int"].ToString() == "1" && Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_txtAccountID.Text)//关帐前库存
                                        {
                                            //开帐数量
                                            double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                            double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);


                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                            //零售价
                                            double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);

                                            //批发价
                                            double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);


                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }

                                            // Each closing snapshot of the selected period adds to
                                            // the closing stock.
                                            drProBill["endamount"] = Convert.ToDouble(drProBill["endamount"]) + dblEndAmount;
                                            drProBill["endsum"] = Convert.ToDouble(drProBill["endsum"]) + dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                            drProBill["endcallsum"] = Convert.ToDouble(drProBill["endcallsum"]) + dblEndAmount1 * dblCallsum2 / dblDoseQuantity;
                                        }
                                    }

                                    //计算账面库存数量
                                    dblAmount = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                               - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);

                                    //正常计算账面库存
                                    dblRetailprice = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                            - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                    // Same book balance formula, evaluated after every row of this
                                    // kind.
                                    dblCallprice = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                    drProBill["realendamount"] = dblAmount;
                                    drProBill["realendsum"] = dblRetailprice;
                                    drProBill["realendcallsum"] = dblCallprice;

                                    dblAmount = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                    dblRetailprice = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                    dblCallprice = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);

                                    drProBill["realendamountdiff"] = dblAmount;
                                    drProBill["realendsumdiff"] = dblRetailprice;
                                    drProBill["realendcallsumdiff"] = dblCallprice;
                                }
                            }
                            #endregion

                        }
                    }
                    else if (string.IsNullOrEmpty(this.m_objViewer.m_strLastStorageID))
                    {
                        #region 未结转,无上期结账
                        // 未结转 period without a previous close. The closing stock is the live stock
                        // on the medicine's first raw row, and the opening comes from type 3 rows.
                        for (int i = 0; i < p_dtResult.Rows.Count; i++)
                        {
                            drNewRow = p_dtResult.Rows[i];
                            strMachineId = drNewRow["medicineid_chr"].ToString();
                            intChargeFlg = Convert.ToInt16(drNewRow["opchargeflg_int"]);
                            intIpflag = Convert.ToInt16(drNewRow["ipchargeflg_int"]);
                            intList = i;
                            if (strTemp != drNewRow["medicineid_chr"].ToString())
                            {
                                drProBill = dtbTrueResult.NewRow();
                                drProBill["medicineid_chr"] = drNewRow["medicineid_chr"];
                                drProBill["medicinename_vchr"] = drNewRow["medicinename_vchr"];
                                drProBill["medspec_vchr"] = drNewRow["medspec_vchr"];

                                double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);
                                double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                dblCallprice2 = Math.Round(dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                //区分门急诊、住院药品单位
                                if (m_objViewer.m_blnIsHjalriria)
                                {
                                    if (intIpflag == 0)
                                    {
                                        drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                        drProBill["callprice"] = dblCallprice;
                                    }
                                    else
                                    {
                                        drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                        drProBill["callprice"] = dblCallprice2;
                                    }
                                }
                                else
                                {
                                    if (intChargeFlg == 0)
                                    {
                                        drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                        drProBill["callprice"] = dblCallprice;
                                    }
                                    else
                                    {
                                        drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                        drProBill["callprice"] = dblCallprice2;
                                    }
                                }
                                drProBill["productorid_chr"] = drNewRow["productorid_chr"];

                                // An empty isend_int zeroes everything, the closing stock
                                // included.
                                if (Convert.ToString(drNewRow["isend_int"]) == "")
                                {
                                    drProBill["inamount"] = 0;
                                    drProBill["insum"] = 0;
                                    drProBill["incallsum"] = 0;
                                    drProBill["outamount"] = 0;
                                    drProBill["outsum"] = 0;
                                    drProBill["outcallsum"] = 0;
                                    drProBill["adjustamount"] = 0;
                                    drProBill["adjustsum"] = 0;
                                    drProBill["startamount"] = 0;
                                    drProBill["startsum"] = 0;
                                    drProBill["startcallsum"] = 0;
                                    drProBill["endamount"] = 0;
                                    drProBill["endsum"] = 0;
                                    drProBill["endcallsum"] = 0;
                                }
                                else
                                {
                                    //当前实际库存
                                    double.TryParse(Convert.ToString(drNewRow["oprealgross_int"]), out dblEndAmount);
                                    // oprealgross_int and iprealgross_int are the live stock
                                    // figures. Only the smallest-unit figure is converted to a
                                    // value below.
                                    double.TryParse(Convert.ToString(drNewRow["iprealgross_int"]), out dblEndAmount1);
                                    double.TryParse(Convert.ToString(drNewRow["oprealprice"]), out dblOldRetailprice);
                                    // oprealcallprice goes into endcallsum as read, without being
                                    // multiplied by a quantity.
                                    double.TryParse(Convert.ToString(drNewRow["oprealcallprice"]), out dblEndCallSum);

                                    double.TryParse(Convert.ToString(drNewRow["opamount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(drNewRow["ipamount_int"]), out dblAmount1);

                                    //包装系数
                                    double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                    if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                    if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                    double.TryParse(Convert.ToString(drNewRow["opretailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(drNewRow["opnewretailprice_int"]), out dblNewRetailprice);
                                    double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);

                                    dblSum1 = Math.Round(dblAmount1 * dblRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                    dblCallsum1 = Math.Round(dblAmount1 * dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                    // Closing retail value: smallest-unit stock × price / pack
                                    // factor, rounded to 4 places.
                                    dblEndSum = Math.Round(dblEndAmount1 * dblOldRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                    //区分门急诊、住院药品单位
                                    if (m_objViewer.m_blnIsHjalriria)
                                    {
                                        if (intIpflag == 0)
                                        {
                                            // Pack-unit medicines take oprealgross_int as the
                                            // closing quantity without conversion.
                                            drProBill["endamount"] = dblEndAmount;
                                        }
                                        else
                                        {
                                            // For smallest-unit medicines dblAmount becomes the
                                            // smallest-unit movement. For pack-unit medicines it
                                            // keeps opamount_int as read; this case has no
                                            // conversion from smallest units.
                                            dblAmount = dblAmount1;
                                            drProBill["endamount"] = dblEndAmount1;
                                        }
                                    }
                                    else
                                    {
                                        if (intChargeFlg == 0)
                                        {
                                            drProBill["endamount"] = dblEndAmount;
                                        }
                                        else
                                        {
                                            dblAmount = dblAmount1;
                                            drProBill["endamount"] = dblEndAmount1;
                                        }
                                    }
                                    drProBill["endsum"] = dblEndSum;
                                    drProBill["endcallsum"] = dblEndCallSum;

                                    // The type mapping is the same as in the closed-period case;
                                    // type 3 sets the opening.
                                    if (Convert.ToInt16(drNewRow["type_int"]) == 0)
                                    {
                                        drProBill["inamount"] = 0;
                                        drProBill["insum"] = 0;
                                        drProBill["incallsum"] = 0;
                                        drProBill["outamount"] = 0;
                                        drProBill["outsum"] = 0;
                                        drProBill["outcallsum"] = 0;
                                        drProBill["adjustamount"] = dblAmount;
                                        drProBill["adjustsum"] = Math.Round(dblAmount1 * (dblNewRetailprice - dblRetailprice) / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                        drProBill["startamount"] = 0;
                                        drProBill["startsum"] = 0;
                                        drProBill["startcallsum"] = 0;
                                    }
                                    else if (Convert.ToInt16(drNewRow["type_int"]) == 1)
                                    {
                                        drProBill["inamount"] = dblAmount;
                                        drProBill["insum"] = dblSum1;
                                        drProBill["incallsum"] = dblCallsum1;
                                        drProBill["outamount"] = 0;
                                        drProBill["outsum"] = 0;
                                        drProBill["outcallsum"] = 0;
                                        drProBill["adjustamount"] = 0;
                                        drProBill["adjustsum"] = 0;
                                        drProBill["startamount"] = 0;
                                        drProBill["startsum"] = 0;
                                        drProBill["startcallsum"] = 0;
                                    }
                                    else if (Convert.ToInt16(drNewRow["type_int"]) == 2)
                                    {
                                        drProBill["inamount"] = 0;
                                        drProBill["insum"] = 0;
                                        drProBill["incallsum"] = 0;
                                        drProBill["outamount"] = dblAmount;
                                        drProBill["outsum"] = dblSum1;
                                        drProBill["outcallsum"] = dblCallsum1;
                                        drProBill["adjustamount"] = 0;
                                        drProBill["adjustsum"] = 0;
                                        drProBill["startamount"] = 0;
                                        drProBill["startsum"] = 0;
                                        drProBill["startcallsum"] = 0;
                                    }
                                    else if (Convert.ToInt16(drNewRow["type_int"]) == 3)
                                    {
                                        drProBill["inamount"] = 0;
                                        drProBill["insum"] = 0;
                                        drProBill["incallsum"] = 0;
                                        drProBill["outamount"] = 0;
                                        drProBill["outsum"] = 0;
                                        drProBill["outcallsum"] = 0;
                                        drProBill["adjustamount"] = 0;
                                        drProBill["adjustsum"] = 0;
                                        drProBill["startamount"] = dblAmount;
                                        drProBill["startsum"] = dblSum1;
                                        drProBill["startcallsum"] = dblCallsum1;
                                    }
                                }

                                //统计累计领药
                                drRecipeRow = p_dtbRecipeDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                if (drRecipeRow != null)
                                {
                                    drProBill["recipeamount"] = drRecipeRow["amount_int"];
                                    drProBill["recipesum"] = drRecipeRow["sum_int"];
                                    drProBill["recipecallsum"] = drRecipeRow["callsum_int"];
                                }
                                else
                                {
                                    drProBill["recipeamount"] = 0;
                                    drProBill["recipesum"] = 0;
                                    drProBill["recipecallsum"] = 0;
                                }

                                //统计累计退药
                                drPutRow = p_dtbPutDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                if (drPutRow != null)
                                {
                                    drProBill["putamount"] = drPutRow["amount_int"];
                                    drProBill["putsum"] = drPutRow["sum_int"];
                                    drProBill["putcallsum"] = drPutRow["callsum_int"];
                                }
                                else
                                {
                                    drProBill["putamount"] = 0;
                                    drProBill["putsum"] = 0;
                                    drProBill["putcallsum"] = 0;
                                }

                                drPorfitRow = p_dtbProfitDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                if (drPorfitRow != null)
                                {
                                    if (drPorfitRow["typecode"].ToString().Trim() == "1")
                                    {
                                        if (m_objViewer.m_blnIsHjalriria)
                                        {
                                            if (intIpflag == 0)
                                            {
                                                drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                            }
                                            else
                                            {
                                                drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                            }
                                        }
                                        else
                                        {
                                            if (intChargeFlg == 0)
                                            {
                                                drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                            }
                                            else
                                            {
                                                drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drProBill["profitamount"] = 0;
                                        drProBill["profitsum"] = 0;
                                    }
                                }
                                else
                                {
                                    drProBill["profitamount"] = 0;
                                    drProBill["profitsum"] = 0;
                                }

                                drLossRow = p_dtbLossDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                if (drLossRow != null)
                                {
                                    if (drLossRow["typecode"].ToString().Trim() == "-1")
                                    {
                                        if (m_objViewer.m_blnIsHjalriria)
                                        {
                                            if (intIpflag == 0)
                                            {
                                                drProBill["lossamount"] = drLossRow["opamount_int"];
                                                drProBill["losssum"] = drLossRow["opretailsum"];
                                            }
                                            else
                                            {
                                                drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                drProBill["losssum"] = drLossRow["ipretailsum"];
                                            }
                                        }
                                        else
                                        {
                                            if (intChargeFlg == 0)
                                            {
                                                drProBill["lossamount"] = drLossRow["opamount_int"];
                                                drProBill["losssum"] = drLossRow["opretailsum"];
                                            }
                                            else
                                            {
                                                drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                drProBill["losssum"] = drLossRow["ipretailsum"];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drProBill["lossamount"] = 0;
                                        drProBill["losssum"] = 0;
                                    }
                                }
                                else
                                {
                                    drProBill["lossamount"] = 0;
                                    drProBill["losssum"] = 0;
                                }

                                // Book balance: opening + receipts − issues − dispensing −
                                // returns, with adjustments in the retail value only.
                                drProBill["realendamount"] = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                        - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);
                                drProBill["realendsum"] = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                        - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                drProBill["realendcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                            - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额
                                drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                // The closing figures come from the live stock, so the difference
                                // shows book against live stock.
                                drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);

                                drProBill["assistcode_chr"] = drNewRow["assistcode_chr"];
                                drProBill["wbcode_chr"] = drNewRow["wbcode_chr"];
                                drProBill["pycode_chr"] = drNewRow["pycode_chr"];
                                strTemp = drNewRow["medicineid_chr"].ToString();
                                dtbTrueResult.Rows.Add(drProBill);
                            }
                            else
                            {
                                // Rows after the first are added with no date or period check. The
                                // live stock taken from the first row is not added again, so each
                                // medicine's current stock is counted once.
                                double.TryParse(Convert.ToString(drNewRow["opamount_int"]), out dblAmount);
                                double.TryParse(Convert.ToString(drNewRow["ipamount_int"]), out dblAmount1);

                                //包装系数
                                double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                double.TryParse(Convert.ToString(drNewRow["opretailprice_int"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);
                                double.TryParse(Convert.ToString(drNewRow["opnewretailprice_int"]), out dblNewRetailprice);

                                dblSum1 = Math.Round(dblAmount1 * dblRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                dblCallsum1 = Math.Round(dblAmount1 * dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                //区分门急诊、住院药品单位
                                if (m_objViewer.m_blnIsHjalriria)
                                {
                                    if (intIpflag == 0)
                                    {
                                        dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dblAmount = dblAmount1;
                                    }
                                }
                                else
                                {
                                    if (intChargeFlg == 0)
                                    {
                                        dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dblAmount = dblAmount1;
                                    }
                                }

                                if (Convert.ToInt16(drNewRow["type_int"]) == 0)
                                {
                                    drProBill["adjustamount"] = Convert.ToDouble(drProBill["adjustamount"]) + dblAmount;
                                    // The adjustment value is rounded to 4 places, as on the first
                                    // row.
                                    drProBill["adjustsum"] = Convert.ToDouble(drProBill["adjustsum"]) + Math.Round(dblAmount1 * (dblNewRetailprice - dblRetailprice) / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                }
                                else if (Convert.ToInt16(drNewRow["type_int"]) == 1)
                                {
                                    drProBill["inamount"] = Convert.ToDouble(drProBill["inamount"]) + dblAmount;
                                    drProBill["insum"] = Convert.ToDouble(drProBill["insum"]) + dblSum1;
                                    drProBill["incallsum"] = Convert.ToDouble(drProBill["incallsum"]) + dblCallsum1;
                                }
                                else if (Convert.ToInt16(drNewRow["type_int"]) == 2)
                                {
                                    drProBill["outamount"] = Convert.ToDouble(drProBill["outamount"]) + dblAmount;
                                    drProBill["outsum"] = Convert.ToDouble(drProBill["outsum"]) + dblSum1;
                                    drProBill["outcallsum"] = Convert.ToDouble(drProBill["outcallsum"]) + dblCallsum1;
                                }
                                else if (Convert.ToInt16(drNewRow["type_int"]) == 3)
                                {
                                    drProBill["startamount"] = Convert.ToDouble(drProBill["startamount"]) + dblAmount;
                                    drProBill["startsum"] = Convert.ToDouble(drProBill["startsum"]) + dblSum1;
                                    drProBill["startcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + dblCallsum1;
                                }

                                drProBill["realendamount"] = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                        - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);
                                drProBill["realendsum"] = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                        - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                drProBill["realendcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                            - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                // endamount stays as set from the first row.
                                drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);
                            }
                        }
                        #endregion
                    }
                    else
                    {

                        #region 药剂科仓库最新统计
                        // 未结转 period with a previous close. The live stock gives the closing
                        // figures and the previous-close snapshot gives the opening. After the
                        // first row, only rows of the previous close or without an account count,
                        // and movements count only if dated after the period start.
                        for (int i = 0; i < p_dtResult.Rows.Count; i++)
                        {

                            drNewRow = p_dtResult.Rows[i];
                            strMachineId = drNewRow["medicineid_chr"].ToString();
                            intChargeFlg = Convert.ToInt16(drNewRow["opchargeflg_int"]);
                            intIpflag = Convert.ToInt16(drNewRow["ipchargeflg_int"]);
                            intList = i;
                            if (strTemp != drNewRow["medicineid_chr"].ToString())
                            {
                                drProBill = dtbTrueResult.NewRow();
                                drProBill["medicineid_chr"] = drNewRow["medicineid_chr"];
                                drProBill["medicinename_vchr"] = drNewRow["medicinename_vchr"];
                                drProBill["medspec_vchr"] = drNewRow["medspec_vchr"];

                                //统计药品单位
                                double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);

                                //包装系数
                                double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                dblCallprice2 = Math.Round(dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                //区分门急诊、住院药品单位
                                if (m_objViewer.m_blnIsHjalriria)
                                {
                                    if (intIpflag == 0)
                                    {
                                        drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                        drProBill["callprice"] = dblCallprice;
                                    }
                                    else
                                    {
                                        drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                        drProBill["callprice"] = dblCallprice2;
                                    }
                                }
                                else
                                {
                                    if (intChargeFlg == 0)
                                    {
                                        drProBill["opunit_chr"] = drNewRow["opunit_chr"];
                                        drProBill["callprice"] = dblCallprice;
                                    }
                                    else
                                    {
                                        drProBill["opunit_chr"] = drNewRow["ipunit_chr"];
                                        drProBill["callprice"] = dblCallprice2;
                                    }
                                }
                                drProBill["productorid_chr"] = drNewRow["productorid_chr"];

                                //当前实际库存
                                double.TryParse(Convert.ToString(drNewRow["oprealgross_int"]), out dblEndAmount);
                                double.TryParse(Convert.ToString(drNewRow["iprealgross_int"]), out dblEndAmount1);
                                double.TryParse(Convert.ToString(drNewRow["oprealprice"]), out dblOldRetailprice);
                                double.TryParse(Convert.ToString(drNewRow["oprealcallprice"]), out dblEndCallSum);

                                //包装系数
                                double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                // The same fallback again, which gives the same value.
                                if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                double.TryParse(Convert.ToString(drNewRow["opamount_int"]), out dblAmount);
                                double.TryParse(Convert.ToString(drNewRow["ipamount_int"]), out dblAmount1);

                                //药品零售价
                                double.TryParse(Convert.ToString(drNewRow["opretailprice_int"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(drNewRow["opnewretailprice_int"]), out dblNewRetailprice);

                                //批发价
                                double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);

                                // Closing retail value from live stock, rounded to 4 places.
                                dblEndSum = Math.Round(dblEndAmount1 * dblOldRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                dblSum1 = Math.Round(dblAmount1 * dblRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                dblCallsum1 = Math.Round(dblAmount1 * dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                //区分门急诊、住院药品单位
                                if (m_objViewer.m_blnIsHjalriria)
                                {
                                    if (intIpflag == 0)
                                    {
                                        drProBill["endamount"] = dblEndAmount;
                                    }
                                    else
                                    {
                                        dblAmount = dblAmount1;
                                        drProBill["endamount"] = dblEndAmount1;
                                    }
                                }
                                else
                                {
                                    if (intChargeFlg == 0)
                                    {
                                        drProBill["endamount"] = dblEndAmount;
                                    }
                                    else
                                    {
                                        dblAmount = dblAmount1;
                                        drProBill["endamount"] = dblEndAmount1;
                                    }
                                }
                                drProBill["endsum"] = dblEndSum;
                                drProBill["endcallsum"] = dblEndCallSum;

                                // An empty isend_int leaves only the live closing figures.
                                if (Convert.ToString(drNewRow["isend_int"]) == "")
                                {
                                    drProBill["inamount"] = 0;
                                    drProBill["insum"] = 0;
                                    drProBill["incallsum"] = 0;
                                    drProBill["outamount"] = 0;
                                    drProBill["outsum"] = 0;
                                    drProBill["outcallsum"] = 0;
                                    drProBill["adjustamount"] = 0;
                                    drProBill["adjustsum"] = 0;
                                    drProBill["startamount"] = 0;
                                    drProBill["startsum"] = 0;
                                    drProBill["startcallsum"] = 0;
                                }
                                else if (Convert.ToString(drNewRow["operatedate_dat"]) != string.Empty)
                                {
                                    // A type 0 row of the previous close is taken as a snapshot.
                                    // With isend_int 1 its closing stock becomes the opening and
                                    // no adjustment is recorded; otherwise opening and movement
                                    // are zero.
                                    if (Convert.ToInt16(drNewRow["type_int"]) == 0 && Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                    {
                                        if (drNewRow["isend_int"].ToString() == "1")
                                        {
                                            if (Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                            {
                                                //开帐数量
                                                double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                                double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);

                                                //包装系数
                                                double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                                if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                                if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                                //零售价
                                                double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);
                                                //批发价
                                                double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);

                                                // Not rounded, unlike the live closing value above.
                                                dblEndSum = dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                                dblEndCallSum = dblEndAmount1 * dblCallsum2 / dblDoseQuantity;

                                                //区分门急诊、住院药品单位
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblEndAmount = dblEndAmount1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblEndAmount = dblEndAmount1;
                                                    }
                                                }

                                                // Only the opening and movement are set; the live
                                                // closing figures from above stay.
                                                drProBill["startamount"] = dblEndAmount;
                                                drProBill["startsum"] = dblEndSum;
                                                drProBill["startcallsum"] = dblEndCallSum;
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                            }
                                            else
                                            {
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                                drProBill["startamount"] = 0;
                                                drProBill["startsum"] = 0;
                                                drProBill["startcallsum"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            drProBill["inamount"] = 0;
                                            drProBill["insum"] = 0;
                                            drProBill["incallsum"] = 0;
                                            drProBill["outamount"] = 0;
                                            drProBill["outsum"] = 0;
                                            drProBill["outcallsum"] = 0;
                                            drProBill["adjustamount"] = 0;
                                            drProBill["adjustsum"] = 0;
                                            drProBill["startamount"] = 0;
                                            drProBill["startsum"] = 0;
                                            drProBill["startcallsum"] = 0;
                                        }
                                    }
                                    else if (Convert.ToInt16(drNewRow["type_int"]) == 0)
                                    {
                                        drProBill["inamount"] = 0;
                                        drProBill["insum"] = 0;
                                        drProBill["incallsum"] = 0;
                                        drProBill["outamount"] = 0;
                                        drProBill["outsum"] = 0;
                                        drProBill["outcallsum"] = 0;
                                        // Any other type 0 row is a price adjustment.
                                        drProBill["adjustamount"] = dblAmount;
                                        drProBill["adjustsum"] = Math.Round(dblAmount1 * (dblNewRetailprice - dblRetailprice) / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                        drProBill["startamount"] = 0;
                                        drProBill["startsum"] = 0;
                                        drProBill["startcallsum"] = 0;
                                    }
                                    else if (Convert.ToInt16(drNewRow["type_int"]) == 1)
                                    {
                                        drProBill["inamount"] = dblAmount;
                                        drProBill["insum"] = dblSum1;
                                        drProBill["incallsum"] = dblCallsum1;
                                        drProBill["outamount"] = 0;
                                        drProBill["outsum"] = 0;
                                        drProBill["outcallsum"] = 0;
                                        drProBill["adjustamount"] = 0;
                                        drProBill["adjustsum"] = 0;
                                        drProBill["startamount"] = 0;
                                        drProBill["startsum"] = 0;
                                        drProBill["startcallsum"] = 0;
                                    }
                                    else if (Convert.ToInt16(drNewRow["type_int"]) == 2)
                                    {
                                        drProBill["inamount"] = 0;
                                        drProBill["insum"] = 0;
                                        drProBill["incallsum"] = 0;
                                        drProBill["outamount"] = dblAmount;
                                        drProBill["outsum"] = dblSum1;
                                        drProBill["outcallsum"] = dblCallsum1;
                                        drProBill["adjustamount"] = 0;
                                        drProBill["adjustsum"] = 0;
                                        drProBill["startamount"] = 0;
                                        drProBill["startsum"] = 0;
                                        drProBill["startcallsum"] = 0;
                                    }
                                    else if (Convert.ToInt16(drNewRow["type_int"]) == 3)
                                    {
                                        // A type 3 row gives an opening only when it is a
                                        // previous-close snapshot; otherwise it adds nothing.
                                        if (drNewRow["isend_int"].ToString() == "1")
                                        {
                                            if (Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                            {
                                                //开帐数量
                                                double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                                double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);

                                                //包装系数
                                                double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                                if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                                if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                                //零售价
                                                double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);
                                                //批发价
                                                double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);

                                                dblEndSum = dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                                dblEndCallSum = dblEndAmount1 * dblCallsum2 / dblDoseQuantity;

                                                //区分门急诊、住院药品单位
                                                if (m_objViewer.m_blnIsHjalriria)
                                                {
                                                    if (intIpflag == 0)
                                                    {
                                                        dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblEndAmount = dblEndAmount1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (intChargeFlg == 0)
                                                    {
                                                        dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        dblEndAmount = dblEndAmount1;
                                                    }
                                                }

                                                drProBill["startamount"] = dblEndAmount;
                                                drProBill["startsum"] = dblEndSum;
                                                drProBill["startcallsum"] = dblEndCallSum;
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                            }
                                            else
                                            {
                                                drProBill["inamount"] = 0;
                                                drProBill["insum"] = 0;
                                                drProBill["incallsum"] = 0;
                                                drProBill["outamount"] = 0;
                                                drProBill["outsum"] = 0;
                                                drProBill["outcallsum"] = 0;
                                                drProBill["adjustamount"] = 0;
                                                drProBill["adjustsum"] = 0;
                                                drProBill["startamount"] = 0;
                                                drProBill["startsum"] = 0;
                                                drProBill["startcallsum"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            drProBill["inamount"] = 0;
                                            drProBill["insum"] = 0;
                                            drProBill["incallsum"] = 0;
                                            drProBill["outamount"] = 0;
                                            drProBill["outsum"] = 0;
                                            drProBill["outcallsum"] = 0;
                                            drProBill["adjustamount"] = 0;
                                            drProBill["adjustsum"] = 0;
                                            drProBill["startamount"] = 0;
                                            drProBill["startsum"] = 0;
                                            drProBill["startcallsum"] = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    // Rows without operatedate_dat carry no movement or opening.
                                    drProBill["inamount"] = 0;
                                    drProBill["insum"] = 0;
                                    drProBill["incallsum"] = 0;
                                    drProBill["outamount"] = 0;
                                    drProBill["outsum"] = 0;
                                    drProBill["outcallsum"] = 0;
                                    drProBill["adjustamount"] = 0;
                                    drProBill["adjustsum"] = 0;
                                    drProBill["startamount"] = 0;
                                    drProBill["startsum"] = 0;
                                    drProBill["startcallsum"] = 0;
                                }

                                //统计累计领药
                                drRecipeRow = p_dtbRecipeDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                if (drRecipeRow != null)
                                {
                                    drProBill["recipeamount"] = drRecipeRow["amount_int"];
                                    drProBill["recipesum"] = drRecipeRow["sum_int"];
                                    drProBill["recipecallsum"] = drRecipeRow["callsum_int"];
                                }
                                else
                                {
                                    drProBill["recipeamount"] = 0;
                                    drProBill["recipesum"] = 0;
                                    drProBill["recipecallsum"] = 0;
                                }


                                //统计累计退药
                                drPutRow = p_dtbPutDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                if (drPutRow != null)
                                {
                                    drProBill["putamount"] = drPutRow["amount_int"];
                                    drProBill["putsum"] = drPutRow["sum_int"];
                                    drProBill["putcallsum"] = drPutRow["callsum_int"];
                                }
                                else
                                {
                                    drProBill["putamount"] = 0;
                                    drProBill["putsum"] = 0;
                                    drProBill["putcallsum"] = 0;
                                }

                                drPorfitRow = p_dtbProfitDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                if (drPorfitRow != null)
                                {
                                    if (drPorfitRow["typecode"].ToString().Trim() == "1")
                                    {
                                        if (m_objViewer.m_blnIsHjalriria)
                                        {
                                            if (intIpflag == 0)
                                            {
                                                drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                            }
                                            else
                                            {
                                                drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                            }
                                        }
                                        else
                                        {
                                            if (intChargeFlg == 0)
                                            {
                                                drProBill["profitamount"] = drPorfitRow["opamount_int"];
                                                drProBill["profitsum"] = drPorfitRow["opretailsum"];
                                            }
                                            else
                                            {
                                                drProBill["profitamount"] = drPorfitRow["ipamount_int"];
                                                drProBill["profitsum"] = drPorfitRow["ipretailsum"];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        drProBill["profitamount"] = 0;
                                        drProBill["profitsum"] = 0;
                                    }
                                }
                                else
                                {
                                    drProBill["profitamount"] = 0;
                                    drProBill["profitsum"] = 0;

                                }

                                drLossRow = p_dtbLossDetail.Rows.Find(drNewRow["medicineid_chr"]);
                                if (drLossRow != null)
                                {
                                    if (drLossRow["typecode"].ToString().Trim() == "-1")
                                    {
                                        if (m_objViewer.m_blnIsHjalriria)
                                        {
                                            if (intIpflag == 0)
                                            {
                                                drProBill["lossamount"] = drLossRow["opamount_int"];
                                                drProBill["losssum"] = drLossRow["opretailsum"];
                                            }
                                            else
                                            {
                                                drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                drProBill["losssum"] = drLossRow["ipretailsum"];
                                            }

                                        }
                                        else
                                        {
                                            if (intChargeFlg == 0)
                                            {
                                                drProBill["lossamount"] = drLossRow["opamount_int"];
                                                drProBill["losssum"] = drLossRow["opretailsum"];
                                            }
                                            else
                                            {
                                                drProBill["lossamount"] = drLossRow["ipamount_int"];
                                                drProBill["losssum"] = drLossRow["ipretailsum"];
                                            }

                                        }
                                    }
                                    else
                                    {
                                        drProBill["lossamount"] = 0;
                                        drProBill["losssum"] = 0;
                                    }
                                }
                                else
                                {
                                    drProBill["lossamount"] = 0;
                                    drProBill["losssum"] = 0;

                                }

                                //计算账面库存数量
                                drProBill["realendamount"] = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                        - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);

                                //正常计算账面库存
                                drProBill["realendsum"] = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                        - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                drProBill["realendcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                            - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额
                                drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);

                                drProBill["assistcode_chr"] = drNewRow["assistcode_chr"];
                                drProBill["wbcode_chr"] = drNewRow["wbcode_chr"];
                                drProBill["pycode_chr"] = drNewRow["pycode_chr"];
                                strTemp = drNewRow["medicineid_chr"].ToString();
                                dtbTrueResult.Rows.Add(drProBill);

                            }
                            else if (!(Convert.ToString(drNewRow["accountid_chr"]) != "" && Convert.ToString(drNewRow["accountid_chr"]) != this.m_objViewer.m_strLastStorageID))
                            {
                                // Later snapshot rows of the previous close add to the opening.
                                if (drNewRow["isend_int"].ToString() == "1")
                                {
                                    if (Convert.ToString(drNewRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                    {
                                        if (Convert.ToString(drNewRow["isend_int"]) != "" && drNewRow["isend_int"].ToString() == "1")
                                        {
                                            //开帐数量
                                            double.TryParse(Convert.ToString(drNewRow["endopamount_int"]), out dblEndAmount);
                                            double.TryParse(Convert.ToString(drNewRow["endipamount_int"]), out dblEndAmount1);

                                            //包装系数
                                            double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                            if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                            if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }
                                            //零售价
                                            double.TryParse(Convert.ToString(drNewRow["endopretailprice_int"]), out dblOldRetailprice);
                                            //批发价
                                            double.TryParse(Convert.ToString(drNewRow["endopwholesaleprice_int"]), out dblCallsum2);

                                            dblEndSum = dblEndAmount1 * dblOldRetailprice / dblDoseQuantity;
                                            dblEndCallSum = dblEndAmount1 * dblCallsum2 / dblDoseQuantity;

                                            //区分门急诊、住院药品单位
                                            if (m_objViewer.m_blnIsHjalriria)
                                            {
                                                if (intIpflag == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }
                                            else
                                            {
                                                if (intChargeFlg == 0)
                                                {
                                                    dblEndAmount = Math.Round(dblEndAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dblEndAmount = dblEndAmount1;
                                                }
                                            }
                                        }

                                        // Several batch snapshots of one medicine sum into the
                                        // opening.
                                        drProBill["startamount"] = Convert.ToDouble(drProBill["startamount"]) + dblEndAmount;
                                        drProBill["startsum"] = Convert.ToDouble(drProBill["startsum"]) + dblEndSum;
                                        drProBill["startcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + dblEndCallSum;
                                    }
                                }
                                else
                                {
                                    // continue also skips the balance recomputation below for this
                                    // row, which changes nothing because the row contributed
                                    // nothing.
                                    if (Convert.ToString(drNewRow["operatedate_dat"]) != string.Empty && Convert.ToDateTime(drNewRow["operatedate_dat"]) < this.m_dtStartDate)
                                    {
                                        continue;
                                    }

                                    double.TryParse(Convert.ToString(drNewRow["opamount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(drNewRow["ipamount_int"]), out dblAmount1);

                                    //包装系数
                                    double.TryParse(Convert.ToString(drNewRow["packqty_dec"]), out dblDoseQuantity);
                                    if (dblDoseQuantity == 0) { double.TryParse(Convert.ToString(drNewRow["bsepackty"]), out dblDoseQuantity); }
                                    if (dblDoseQuantity == 0) { dblDoseQuantity = 1; }

                                    double.TryParse(Convert.ToString(drNewRow["opretailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(drNewRow["opwholesaleprice_int"]), out dblCallprice);
                                    double.TryParse(Convert.ToString(drNewRow["opnewretailprice_int"]), out dblNewRetailprice);

                                    dblSum1 = Math.Round(dblAmount1 * dblRetailprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                    dblCallsum1 = Math.Round(dblAmount1 * dblCallprice / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);

                                    //区分门急诊、住院药品单位
                                    if (m_objViewer.m_blnIsHjalriria)
                                    {
                                        if (intIpflag == 0)
                                        {
                                            dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dblAmount = dblAmount1;
                                        }
                                    }
                                    else
                                    {
                                        if (intChargeFlg == 0)
                                        {
                                            dblAmount = Math.Round(dblAmount1 / dblDoseQuantity, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            dblAmount = dblAmount1;
                                        }
                                    }

                                    // Only rows with a filled isend_int that are dated strictly
                                    // after the period start count. A row stamped exactly at
                                    // m_dtStartDate passes the earlier < check but is not added
                                    // here.
                                    if (!(Convert.ToString(drNewRow["isend_int"]) == "") && Convert.ToString(drNewRow["operatedate_dat"]) != string.Empty && Convert.ToDateTime(drNewRow["operatedate_dat"]) > this.m_dtStartDate)
                                    {
                                        if (Convert.ToInt16(drNewRow["type_int"]) == 0)
                                        {
                                            drProBill["adjustamount"] = Convert.ToDouble(drProBill["adjustamount"]) + dblAmount;
                                            drProBill["adjustsum"] = Convert.ToDouble(drProBill["adjustsum"]) + Math.Round(dblAmount1 * (dblNewRetailprice - dblRetailprice) / dblDoseQuantity, 4, MidpointRounding.AwayFromZero);
                                        }
                                        else if (Convert.ToInt16(drNewRow["type_int"]) == 1)
                                        {
                                            drProBill["inamount"] = Convert.ToDouble(drProBill["inamount"]) + dblAmount;
                                            drProBill["insum"] = Convert.ToDouble(drProBill["insum"]) + dblSum1;
                                            drProBill["incallsum"] = Convert.ToDouble(drProBill["incallsum"]) + dblCallsum1;
                                        }
                                        else if (Convert.ToInt16(drNewRow["type_int"]) == 2)
                                        {
                                            drProBill["outamount"] = Convert.ToDouble(drProBill["outamount"]) + dblAmount;
                                            drProBill["outsum"] = Convert.ToDouble(drProBill["outsum"]) + dblSum1;
                                            drProBill["outcallsum"] = Convert.ToDouble(drProBill["outcallsum"]) + dblCallsum1;
                                        }
                                    }
                                }

                                // The balance is refreshed after every counted row.
                                drProBill["realendamount"] = Convert.ToDouble(drProBill["startamount"]) + Convert.ToDouble(drProBill["inamount"]) - Convert.ToDouble(drProBill["outamount"])
                                                        - Convert.ToDouble(drProBill["recipeamount"]) - Convert.ToDouble(drProBill["putamount"]);
                                drProBill["realendsum"] = Convert.ToDouble(drProBill["startsum"]) + Convert.ToDouble(drProBill["insum"]) - Convert.ToDouble(drProBill["outsum"]) + Convert.ToDouble(drProBill["adjustsum"])
                                                        - Convert.ToDouble(drProBill["recipesum"]) - Convert.ToDouble(drProBill["putsum"]);
                                drProBill["realendcallsum"] = Convert.ToDouble(drProBill["startcallsum"]) + Convert.ToDouble(drProBill["incallsum"]) - Convert.ToDouble(drProBill["outcallsum"])
                                                            - Convert.ToDouble(drProBill["recipecallsum"]) - Convert.ToDouble(drProBill["putcallsum"]);

                                //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额
                                drProBill["realendamountdiff"] = Convert.ToDouble(drProBill["realendamount"]) - Convert.ToDouble(drProBill["endamount"]);
                                // The closing figures are the live ones from the first row.
                                drProBill["realendsumdiff"] = Convert.ToDouble(drProBill["realendsum"]) - Convert.ToDouble(drProBill["endsum"]);
                                drProBill["realendcallsumdiff"] = Convert.ToDouble(drProBill["realendcallsum"]) - Convert.ToDouble(drProBill["endcallsum"]);
                            }


                        }

                        #endregion
                    }

                }
                else
                {
                    // Every raw row was filtered out. dtbTrueResult is emptied, which m_mthSearch
                    // reports as no data.
                    dtbTrueResult.Clear();
                }

                // Added after the rows, so SortRowNo is DBNull in every row. The check avoids
                // DuplicateNameException on the next search.
                if (!dtbTrueResult.Columns.Contains("SortRowNo"))
                {
                    dtbTrueResult.Columns.Add("SortRowNo", typeof(long));
                }
            }
            catch (Exception e)
            {
                // The caption shows the last medicine id and raw row index processed.
                // dtbTrueResult keeps whatever rows were added before the failure.
                MessageBox.Show(e.Message, "" + strMachineId + "     " + intList.ToString() + "");
                return;
            }

        }

        /// <summary>
        /// 过滤并统计药品明细信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        private void m_mthFilterResultDetail(DataTable p_dtbResult, DataTable p_dtbProfitDetail, DataTable p_dtbLossDetail)
        {
            #region 过滤
            // Department-storage variant of the filter. Raw rows already carry amounts in the
            // reporting unit and prices per that unit, so sums are plain amount × price. Bill
            // types come from m_intGetProcessType on chittyid_vchr, and the dispensing and return
            // columns are always zero.
            if (p_dtbResult == null)
            {
                return;
            }
            // Only null is checked here. The table is created on first use and reused afterwards.
            if (this.dtbTrueResult == null)
            {
                m_mthInitialDataTable();
            }



            DataView dv = p_dtbResult.DefaultView;
            dv.RowFilter = string.Empty;
            // Same category filter as the drug-store path; the Tag codes joined by '*' become an
            // IN list.
            if (m_objViewer.txtMedType.Tag != null && !string.IsNullOrEmpty(m_objViewer.txtMedType.Text.ToString()))
            {
                string strCodes = m_objViewer.txtMedType.Tag.ToString().Trim().Replace('*', ',');
                dv.RowFilter = "basicmedicine_int in (" + strCodes + " )";
            }
            p_dtbResult = dv.ToTable();



            #endregion

            DataRow rawDataRow = null;
            DataRow objDataRow = null;
            DataRow drPorfit = null;
            DataRow drLoss = null;

            #region 过滤信息并显示
            if (p_dtbResult.Rows.Count > 0)
            {
                string strTemp = string.Empty;      //用于存储中间变量
                // Clear keeps the columns and the primary key for reuse.
                this.dtbTrueResult.Clear();

                //dblRetailprice:零售价
                //dblCallprice:进价
                //dblAmount :数量
                //dblNewRetailprice:变价后零售价
                //dblStartAmount:期初数量
                //dblStartSum:期初金额
                double dblRetailprice = 0, dblCallprice = 0, dblAmount = 0, dblNewRetailprice = 0, dblStartAmount = 0, dblStartSum = 0;
                // Closed periods read opening and closing stock from account rows; the 未结转 period
                // takes its closing stock from the live stock columns.
                if (this.m_objViewer.m_txtAccountID.Text != "未结转")
                {
                    //非"未结转"信息需读取期初数据
                    //执行过滤
                    if (string.IsNullOrEmpty(this.m_objViewer.m_strLastStorageID))
                    {
                        // No previous close: the opening comes from bills classified as type 4
                        // inside the period.
                        for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                        {
                            rawDataRow = p_dtbResult.Rows[i];
                            #region 目标行初始化
                            if (strTemp != rawDataRow["medicineid_chr"].ToString())
                            {
                                // A first row that belongs to another account, or is dated after
                                // the period end, starts the medicine with zero figures apart from
                                // surplus and loss.
                                if (Convert.ToString(rawDataRow["accountid_chr"]) != "" && Convert.ToString(rawDataRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text || Convert.ToString(rawDataRow["operatedate_dat"]) != string.Empty && Convert.ToDateTime(rawDataRow["operatedate_dat"]) > this.m_dtEndDate && this.m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])) != 7)
                                {
                                    //期初数据：期末期初为0
                                    objDataRow = dtbTrueResult.NewRow();
                                    objDataRow["medicineid_chr"] = rawDataRow["medicineid_chr"];
                                    objDataRow["medicinename_vchr"] = rawDataRow["medicinename_vchr"];
                                    objDataRow["medspec_vchr"] = rawDataRow["medspec_vchr"];
                                    objDataRow["opunit_chr"] = rawDataRow["opunit_chr"];
                                    objDataRow["productorid_chr"] = rawDataRow["productorid_chr"];
                                    objDataRow["inamount"] = 0;
                                    objDataRow["insum"] = 0;
                                    objDataRow["incallsum"] = 0;
                                    objDataRow["outamount"] = 0;
                                    objDataRow["outsum"] = 0;
                                    objDataRow["outcallsum"] = 0;
                                    objDataRow["adjustamount"] = 0;
                                    objDataRow["adjustsum"] = 0;
                                    objDataRow["recipeamount"] = 0;
                                    objDataRow["recipesum"] = 0;
                                    objDataRow["recipecallsum"] = 0;
                                    objDataRow["putamount"] = 0;
                                    objDataRow["putsum"] = 0;
                                    objDataRow["putcallsum"] = 0;
                                    objDataRow["startamount"] = 0;
                                    objDataRow["startsum"] = 0;
                                    objDataRow["startcallsum"] = 0;
                                    objDataRow["endamount"] = 0;
                                    objDataRow["endsum"] = 0;
                                    objDataRow["endcallsum"] = 0;
                                    objDataRow["realendamount"] = 0;
                                    objDataRow["realendsum"] = 0;
                                    objDataRow["realendcallsum"] = 0;
                                    objDataRow["realendamountdiff"] = 0;
                                    objDataRow["realendsumdiff"] = 0;
                                    objDataRow["realendcallsumdiff"] = 0;
                                    objDataRow["assistcode_chr"] = rawDataRow["assistcode_chr"];
                                    objDataRow["wbcode_chr"] = rawDataRow["wbcode_chr"];
                                    objDataRow["pycode_chr"] = rawDataRow["pycode_chr"];
                                    strTemp = rawDataRow["medicineid_chr"].ToString();

                                    // The unit price column is filled from callprice_int even for
                                    // a zero row.
                                    double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);
                                    objDataRow["callprice"] = dblCallprice;

                                    objDataRow["profitamount"] = 0;
                                    objDataRow["profitsum"] = 0;
                                    objDataRow["lossamount"] = 0;
                                    objDataRow["losssum"] = 0;

                                    // Surplus and loss on this path take amount and callmny, with
                                    // no op or ip split.
                                    drPorfit = p_dtbProfitDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                    if (drPorfit != null)
                                    {
                                        if (drPorfit["typecode"].ToString().Trim() == "1")
                                        {
                                            objDataRow["profitamount"] = drPorfit["amount"];
                                            objDataRow["profitsum"] = drPorfit["callmny"];
                                        }
                                        else
                                        {
                                            objDataRow["profitamount"] = 0;
                                            objDataRow["profitsum"] = 0;
                                        }
                                    }
                                    else
                                    {
                                        objDataRow["profitamount"] = 0;
                                        objDataRow["profitsum"] = 0;

                                    }
                                    drLoss = p_dtbLossDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                    if (drLoss != null)
                                    {
                                        if (drLoss["typecode"].ToString().Trim() == "-1")
                                        {
                                            objDataRow["lossamount"] = drLoss["amount"];
                                            objDataRow["losssum"] = drLoss["callmny"];
                                        }
                                        else
                                        {
                                            objDataRow["lossamount"] = 0;
                                            objDataRow["losssum"] = 0;
                                        }
                                    }
                                    else
                                    {
                                        objDataRow["lossamount"] = 0;
                                        objDataRow["losssum"] = 0;

                                    }

                                    dtbTrueResult.Rows.Add(objDataRow);
                                }
                                else
                                {
                                    //初始化统计结果行
                                    objDataRow = dtbTrueResult.NewRow();
                                    objDataRow["medicineid_chr"] = rawDataRow["medicineid_chr"];
                                    objDataRow["medicinename_vchr"] = rawDataRow["medicinename_vchr"];
                                    objDataRow["medspec_vchr"] = rawDataRow["medspec_vchr"];
                                    objDataRow["opunit_chr"] = rawDataRow["opunit_chr"];
                                    objDataRow["productorid_chr"] = rawDataRow["productorid_chr"];

                                    // Amounts are already in the reporting unit, so sums are
                                    // amount × price; 20 at 3.5 gives 70.
                                    double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                    //新加药品单价
                                    objDataRow["callprice"] = dblCallprice;

                                    // Bill types map as 1 receipt, 2 issue, 4 closing bill taken
                                    // as opening, 5 price adjustment. Types 3, 0, -1 and anything
                                    // else fall to default and get zeros.
                                    switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                    {
                                        //入库
                                        case 1:
                                            objDataRow["inamount"] = dblAmount;
                                            objDataRow["insum"] = dblAmount * dblRetailprice;
                                            objDataRow["incallsum"] = dblAmount * dblCallprice;
                                            objDataRow["outamount"] = 0;
                                            objDataRow["outsum"] = 0;
                                            objDataRow["outcallsum"] = 0;
                                            objDataRow["adjustamount"] = 0;
                                            objDataRow["adjustsum"] = 0;
                                            objDataRow["startamount"] = 0;
                                            objDataRow["startsum"] = 0;
                                            objDataRow["startcallsum"] = 0;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                        //出库
                                        case 2:
                                            objDataRow["inamount"] = 0;
                                            objDataRow["insum"] = 0;
                                            objDataRow["incallsum"] = 0;
                                            objDataRow["outamount"] = dblAmount;
                                            objDataRow["outsum"] = dblAmount * dblRetailprice;
                                            objDataRow["outcallsum"] = dblAmount * dblCallprice;
                                            objDataRow["adjustamount"] = 0;
                                            objDataRow["adjustsum"] = 0;
                                            objDataRow["startamount"] = 0;
                                            objDataRow["startsum"] = 0;
                                            objDataRow["startcallsum"] = 0;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                        //结账
                                        case 4:
                                            objDataRow["inamount"] = 0;
                                            objDataRow["insum"] = 0;
                                            objDataRow["incallsum"] = 0;
                                            objDataRow["outamount"] = 0;
                                            objDataRow["outsum"] = 0;
                                            objDataRow["outcallsum"] = 0;
                                            objDataRow["adjustamount"] = 0;
                                            objDataRow["adjustsum"] = 0;
                                            objDataRow["startamount"] = dblAmount;
                                            objDataRow["startsum"] = dblAmount * dblRetailprice;
                                            objDataRow["startcallsum"] = dblAmount * dblCallprice;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                        //调价
                                        case 5:
                                            objDataRow["inamount"] = 0;
                                            objDataRow["insum"] = 0;
                                            objDataRow["incallsum"] = 0;
                                            objDataRow["outamount"] = 0;
                                            objDataRow["outsum"] = 0;
                                            objDataRow["outcallsum"] = 0;
                                            objDataRow["adjustamount"] = dblAmount;
                                            double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                            // The adjustment value is amount × (new − old retail
                                            // price); 20 moving from 10 to 12 gives 40.
                                            objDataRow["adjustsum"] = dblAmount * (dblNewRetailprice - dblRetailprice);
                                            objDataRow["startamount"] = 0;
                                            objDataRow["startsum"] = 0;
                                            objDataRow["startcallsum"] = 0;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                        //其他
                                        default:
                                            objDataRow["inamount"] = 0;
                                            objDataRow["insum"] = 0;
                                            objDataRow["incallsum"] = 0;
                                            objDataRow["outamount"] = 0;
                                            objDataRow["outsum"] = 0;
                                            objDataRow["outcallsum"] = 0;
                                            objDataRow["adjustamount"] = 0;
                                            objDataRow["adjustsum"] = 0;
                                            objDataRow["startamount"] = 0;
                                            objDataRow["startsum"] = 0;
                                            objDataRow["startcallsum"] = 0;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                    }
                                    //期末数据
                                    if (rawDataRow["isend_int"].ToString() == "1" && Convert.ToString(rawDataRow["accountid_chr"]) == m_objViewer.m_txtAccountID.Text)
                                    {
                                        // A closing snapshot of the selected period sets the
                                        // closing figures.
                                        double.TryParse(Convert.ToString(rawDataRow["endamount_int"]), out dblAmount);
                                        double.TryParse(Convert.ToString(rawDataRow["endretailprice_int"]), out dblRetailprice);
                                        double.TryParse(Convert.ToString(rawDataRow["endcallprice_int"]), out dblCallprice);

                                        objDataRow["endamount"] = dblAmount;
                                        objDataRow["endsum"] = dblAmount * dblRetailprice;
                                        objDataRow["endcallsum"] = dblAmount * dblCallprice;
                                    }

                                    // This path has no dispensing or return data.
                                    objDataRow["recipeamount"] = 0;
                                    objDataRow["recipesum"] = 0;
                                    objDataRow["recipecallsum"] = 0;

                                    objDataRow["putamount"] = 0;
                                    objDataRow["putsum"] = 0;
                                    objDataRow["putcallsum"] = 0;

                                    drPorfit = p_dtbProfitDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                    if (drPorfit != null)
                                    {
                                        if (drPorfit["typecode"].ToString().Trim() == "1")
                                        {
                                            objDataRow["profitamount"] = drPorfit["amount"];
                                            objDataRow["profitsum"] = drPorfit["callmny"];
                                        }
                                        else
                                        {
                                            objDataRow["profitamount"] = 0;
                                            objDataRow["profitsum"] = 0;
                                        }
                                    }
                                    else
                                    {
                                        objDataRow["profitamount"] = 0;
                                        objDataRow["profitsum"] = 0;

                                    }
                                    drLoss = p_dtbLossDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                    if (drLoss != null)
                                    {
                                        if (drLoss["typecode"].ToString().Trim() == "-1")
                                        {
                                            objDataRow["lossamount"] = drLoss["amount"];
                                            objDataRow["losssum"] = drLoss["callmny"];
                                        }
                                        else
                                        {
                                            objDataRow["lossamount"] = 0;
                                            objDataRow["losssum"] = 0;
                                        }
                                    }
                                    else
                                    {
                                        objDataRow["lossamount"] = 0;
                                        objDataRow["losssum"] = 0;

                                    }

                                    // The book balance here is opening + receipts − issues, and
                                    // the retail value also adds adjustments. Opening 100,
                                    // receipts 50 and issues 20 give 130.
                                    objDataRow["realendamount"] = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                    objDataRow["realendsum"] = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                    objDataRow["realendcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                    objDataRow["realendamountdiff"] = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                    objDataRow["realendsumdiff"] = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                    objDataRow["realendcallsumdiff"] = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);

                                    objDataRow["assistcode_chr"] = rawDataRow["assistcode_chr"];
                                    objDataRow["wbcode_chr"] = rawDataRow["wbcode_chr"];
                                    objDataRow["pycode_chr"] = rawDataRow["pycode_chr"];
                                    strTemp = rawDataRow["medicineid_chr"].ToString();
                                    dtbTrueResult.Rows.Add(objDataRow);
                                }
                            }
                            #endregion
                            else if (!(Convert.ToString(rawDataRow["accountid_chr"]) != "" && Convert.ToString(rawDataRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text))//此账采用的
                            {
                                // Later rows of the selected period or without an account. A
                                // snapshot row adds its closing figures and, through the switch
                                // below, its own movement too.
                                if (rawDataRow["isend_int"].ToString() == "1")
                                {
                                    //期末数据
                                    if (Convert.ToString(rawDataRow["accountid_chr"]) == m_objViewer.m_txtAccountID.Text)
                                    {
                                        double.TryParse(Convert.ToString(rawDataRow["endamount_int"]), out dblAmount);
                                        double.TryParse(Convert.ToString(rawDataRow["endretailprice_int"]), out dblRetailprice);
                                        double.TryParse(Convert.ToString(rawDataRow["endcallprice_int"]), out dblCallprice);

                                        //期末数据需累加
                                        objDataRow["endamount"] = Convert.ToDouble(objDataRow["endamount"]) + dblAmount;
                                        objDataRow["endsum"] = Convert.ToDouble(objDataRow["endsum"]) + dblAmount * dblRetailprice;
                                        objDataRow["endcallsum"] = Convert.ToDouble(objDataRow["endcallsum"]) + dblAmount * dblCallprice;
                                    }

                                    double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                    // No default here: unmatched bill types add nothing.
                                    switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                    {
                                        //入库
                                        case 1:
                                            objDataRow["inamount"] = Convert.ToDouble(objDataRow["inamount"]) + dblAmount;
                                            objDataRow["insum"] = Convert.ToDouble(objDataRow["insum"]) + dblAmount * dblRetailprice;
                                            objDataRow["incallsum"] = Convert.ToDouble(objDataRow["incallsum"]) + dblAmount * dblCallprice;

                                            break;
                                        //出库
                                        case 2:
                                            objDataRow["outamount"] = Convert.ToDouble(objDataRow["outamount"]) + dblAmount;
                                            objDataRow["outsum"] = Convert.ToDouble(objDataRow["outsum"]) + dblAmount * dblRetailprice;
                                            objDataRow["outcallsum"] = Convert.ToDouble(objDataRow["outcallsum"]) + dblAmount * dblCallprice;
                                            break;

                                        //结账
                                        case 4:
                                            objDataRow["startamount"] = Convert.ToDouble(objDataRow["startamount"]) + dblAmount;
                                            objDataRow["startsum"] = Convert.ToDouble(objDataRow["startsum"]) + dblAmount * dblRetailprice;
                                            objDataRow["startcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + dblAmount * dblCallprice;
                                            break;
                                        //调价
                                        case 5:
                                            objDataRow["adjustamount"] = Convert.ToDouble(objDataRow["adjustamount"]) + dblAmount;
                                            double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                            objDataRow["adjustsum"] = Convert.ToDouble(objDataRow["adjustsum"]) + dblAmount * (dblNewRetailprice - dblRetailprice);
                                            break;
                                    }

                                    //操作数据
                                    objDataRow["realendamount"] = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                    objDataRow["realendsum"] = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                    objDataRow["realendcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                    objDataRow["realendamountdiff"] = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                    objDataRow["realendsumdiff"] = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                    objDataRow["realendcallsumdiff"] = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);
                                }
                                else if (!(Convert.ToString(rawDataRow["operatedate_dat"]) != string.Empty && Convert.ToDateTime(rawDataRow["operatedate_dat"]) > this.m_dtEndDate))
                                {
                                    // Non-snapshot rows dated up to the period end add movement.
                                    double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                    switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                    {
                                        //入库
                                        case 1:
                                            objDataRow["inamount"] = Convert.ToDouble(objDataRow["inamount"]) + dblAmount;
                                            objDataRow["insum"] = Convert.ToDouble(objDataRow["insum"]) + dblAmount * dblRetailprice;
                                            objDataRow["incallsum"] = Convert.ToDouble(objDataRow["incallsum"]) + dblAmount * dblCallprice;
                                            break;
                                        //出库
                                        case 2:
                                            objDataRow["outamount"] = Convert.ToDouble(objDataRow["outamount"]) + dblAmount;
                                            objDataRow["outsum"] = Convert.ToDouble(objDataRow["outsum"]) + dblAmount * dblRetailprice;
                                            objDataRow["outcallsum"] = Convert.ToDouble(objDataRow["outcallsum"]) + dblAmount * dblCallprice;
                                            break;
                                        //结账
                                        case 4:
                                            objDataRow["startamount"] = Convert.ToDouble(objDataRow["startamount"]) + dblAmount;
                                            objDataRow["startsum"] = Convert.ToDouble(objDataRow["startsum"]) + dblAmount * dblRetailprice;
                                            objDataRow["startcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + dblAmount * dblCallprice;
                                            break;
                                        //调价
                                        case 5:
                                            objDataRow["adjustamount"] = Convert.ToDouble(objDataRow["adjustamount"]) + dblAmount;
                                            double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                            objDataRow["adjustsum"] = Convert.ToDouble(objDataRow["adjustsum"]) + dblAmount * (dblNewRetailprice - dblRetailprice);
                                            break;
                                    }

                                    //操作数据
                                    objDataRow["realendamount"] = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                    objDataRow["realendsum"] = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                    objDataRow["realendcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                    objDataRow["realendamountdiff"] = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                    objDataRow["realendsumdiff"] = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                    objDataRow["realendcallsumdiff"] = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A previous close exists, so the opening comes from its closing
                        // snapshots.
                        for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                        {
                            #region 目标行初始化
                            rawDataRow = p_dtbResult.Rows[i];
                            if (strTemp != rawDataRow["medicineid_chr"].ToString())
                            {
                                if (Convert.ToString(rawDataRow["accountid_chr"]) != "" && Convert.ToString(rawDataRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text || Convert.ToString(rawDataRow["operatedate_dat"]) != string.Empty && (Convert.ToDateTime(rawDataRow["operatedate_dat"]) < this.m_dtStartDate || Convert.ToDateTime(rawDataRow["operatedate_dat"]) > this.m_dtEndDate))
                                {
                                    // Reset so a first row that is not the previous-close snapshot
                                    // gives zero opening.
                                    dblAmount = 0;
                                    dblRetailprice = 0;
                                    dblStartAmount = 0;
                                    dblStartSum = 0;
                                    dblCallprice = 0;

                                    //取出账记录
                                    if (Convert.ToString(rawDataRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID && rawDataRow["isend_int"].ToString() == "1")
                                    {
                                        // Previous-close snapshot values become the opening.
                                        double.TryParse(Convert.ToString(rawDataRow["endamount_int"]), out dblAmount);
                                        double.TryParse(Convert.ToString(rawDataRow["endretailprice_int"]), out dblRetailprice);
                                        double.TryParse(Convert.ToString(rawDataRow["endcallprice_int"]), out dblCallprice);
                                    }

                                    //进入统计行
                                    objDataRow = dtbTrueResult.NewRow();
                                    objDataRow["medicineid_chr"] = rawDataRow["medicineid_chr"];
                                    objDataRow["medicinename_vchr"] = rawDataRow["medicinename_vchr"];
                                    objDataRow["medspec_vchr"] = rawDataRow["medspec_vchr"];
                                    objDataRow["opunit_chr"] = rawDataRow["opunit_chr"];
                                    objDataRow["productorid_chr"] = rawDataRow["productorid_chr"];
                                    objDataRow["inamount"] = 0;
                                    objDataRow["insum"] = 0;
                                    objDataRow["incallsum"] = 0;
                                    objDataRow["outamount"] = 0;
                                    objDataRow["outsum"] = 0;
                                    objDataRow["outcallsum"] = 0;
                                    objDataRow["adjustamount"] = 0;
                                    objDataRow["adjustsum"] = 0;
                                    objDataRow["recipeamount"] = 0;
                                    objDataRow["recipesum"] = 0;
                                    objDataRow["recipecallsum"] = 0;
                                    objDataRow["putamount"] = 0;
                                    objDataRow["putsum"] = 0;
                                    objDataRow["putcallsum"] = 0;
                                    // The opening is amount × price from the snapshot.
                                    objDataRow["startamount"] = dblAmount;
                                    objDataRow["startsum"] = dblAmount * dblRetailprice;
                                    objDataRow["startcallsum"] = dblAmount * dblCallprice;
                                    objDataRow["endamount"] = 0;
                                    objDataRow["endsum"] = 0;
                                    objDataRow["endcallsum"] = 0;
                                    objDataRow["realendamount"] = 0;
                                    objDataRow["realendsum"] = 0;
                                    objDataRow["realendcallsum"] = 0;
                                    objDataRow["realendamountdiff"] = 0;
                                    objDataRow["realendsumdiff"] = 0;
                                    objDataRow["realendcallsumdiff"] = 0;
                                    objDataRow["assistcode_chr"] = rawDataRow["assistcode_chr"];
                                    objDataRow["wbcode_chr"] = rawDataRow["wbcode_chr"];
                                    objDataRow["pycode_chr"] = rawDataRow["pycode_chr"];
                                    // dblCallprice is reloaded with the row's unit price after the
                                    // opening has used the snapshot price.
                                    double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);
                                    objDataRow["callprice"] = dblCallprice;
                                    objDataRow["profitamount"] = 0;
                                    objDataRow["profitsum"] = 0;
                                    objDataRow["lossamount"] = 0;
                                    objDataRow["losssum"] = 0;
                                    drPorfit = p_dtbProfitDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                    if (drPorfit != null)
                                    {
                                        if (drPorfit["typecode"].ToString().Trim() == "1")
                                        {
                                            objDataRow["profitamount"] = drPorfit["amount"];
                                            objDataRow["profitsum"] = drPorfit["callmny"];
                                        }
                                        else
                                        {
                                            objDataRow["profitamount"] = 0;
                                            objDataRow["profitsum"] = 0;
                                        }
                                    }
                                    else
                                    {
                                        objDataRow["profitamount"] = 0;
                                        objDataRow["profitsum"] = 0;

                                    }
                                    drLoss = p_dtbLossDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                    if (drLoss != null)
                                    {
                                        if (drLoss["typecode"].ToString().Trim() == "-1")
                                        {
                                            objDataRow["lossamount"] = drLoss["amount"];
                                            objDataRow["losssum"] = drLoss["callmny"];
                                        }
                                        else
                                        {
                                            objDataRow["lossamount"] = 0;
                                            objDataRow["losssum"] = 0;
                                        }
                                    }
                                    else
                                    {
                                        objDataRow["lossamount"] = 0;
                                        objDataRow["losssum"] = 0;

                                    }
                                    strTemp = rawDataRow["medicineid_chr"].ToString();
                                    dtbTrueResult.Rows.Add(objDataRow);
                                }
                                else
                                {
                                    //依序将期初信息，入库信息，出库信息、结账信息、其他信息生成各自所需的信息项目
                                    objDataRow = dtbTrueResult.NewRow();
                                    objDataRow["medicineid_chr"] = rawDataRow["medicineid_chr"];
                                    objDataRow["medicinename_vchr"] = rawDataRow["medicinename_vchr"];
                                    objDataRow["medspec_vchr"] = rawDataRow["medspec_vchr"];
                                    objDataRow["opunit_chr"] = rawDataRow["opunit_chr"];
                                    objDataRow["productorid_chr"] = rawDataRow["productorid_chr"];

                                    double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                    //新加药品单价
                                    objDataRow["callprice"] = dblCallprice;

                                    switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                    {
                                        //入库
                                        case 1:
                                            objDataRow["inamount"] = dblAmount;
                                            objDataRow["insum"] = dblAmount * dblRetailprice;
                                            objDataRow["incallsum"] = dblAmount * dblCallprice;
                                            objDataRow["outamount"] = 0;
                                            objDataRow["outsum"] = 0;
                                            objDataRow["outcallsum"] = 0;
                                            objDataRow["adjustamount"] = 0;
                                            objDataRow["adjustsum"] = 0;
                                            // dblStartAmount and dblStartSum are only ever set to
                                            // 0, so a first row inside the period starts the
                                            // medicine at zero opening. Previous-close rows found
                                            // later add the opening through the branch for other
                                            // accounts below.
                                            objDataRow["startamount"] = dblStartAmount;
                                            objDataRow["startsum"] = dblStartSum;
                                            objDataRow["startcallsum"] = dblStartSum;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                        //出库
                                        case 2:
                                            objDataRow["inamount"] = 0;
                                            objDataRow["insum"] = 0;
                                            objDataRow["incallsum"] = 0;
                                            objDataRow["outamount"] = dblAmount;
                                            objDataRow["outsum"] = dblAmount * dblRetailprice;
                                            objDataRow["outcallsum"] = dblAmount * dblCallprice;
                                            objDataRow["adjustamount"] = 0;
                                            objDataRow["adjustsum"] = 0;
                                            objDataRow["startamount"] = dblStartAmount;
                                            objDataRow["startsum"] = dblStartSum;
                                            objDataRow["startcallsum"] = dblStartSum;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                        //结账
                                        case 4:
                                            objDataRow["inamount"] = 0;
                                            objDataRow["insum"] = 0;
                                            objDataRow["incallsum"] = 0;
                                            objDataRow["outamount"] = 0;
                                            objDataRow["outsum"] = 0;
                                            objDataRow["outcallsum"] = 0;
                                            objDataRow["adjustamount"] = 0;
                                            objDataRow["adjustsum"] = 0;
                                            objDataRow["startamount"] = dblStartAmount;
                                            objDataRow["startsum"] = dblStartSum;
                                            objDataRow["startcallsum"] = dblStartSum;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                        //调价
                                        case 5:
                                            objDataRow["inamount"] = 0;
                                            objDataRow["insum"] = 0;
                                            objDataRow["incallsum"] = 0;
                                            objDataRow["outamount"] = 0;
                                            objDataRow["outsum"] = 0;
                                            objDataRow["outcallsum"] = 0;
                                            objDataRow["adjustamount"] = dblAmount;
                                            double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                            objDataRow["adjustsum"] = dblAmount * (dblNewRetailprice - dblRetailprice);
                                            objDataRow["startamount"] = dblStartAmount;
                                            objDataRow["startsum"] = dblStartSum;
                                            objDataRow["startcallsum"] = dblStartSum;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                        //其他
                                        default:
                                            objDataRow["inamount"] = 0;
                                            objDataRow["insum"] = 0;
                                            objDataRow["incallsum"] = 0;
                                            objDataRow["outamount"] = 0;
                                            objDataRow["outsum"] = 0;
                                            objDataRow["outcallsum"] = 0;
                                            objDataRow["adjustamount"] = 0;
                                            objDataRow["adjustsum"] = 0;
                                            objDataRow["startamount"] = dblStartAmount;
                                            objDataRow["startsum"] = dblStartSum;
                                            objDataRow["startcallsum"] = dblStartSum;
                                            objDataRow["endamount"] = 0;
                                            objDataRow["endsum"] = 0;
                                            objDataRow["endcallsum"] = 0;
                                            break;
                                    }
                                    //期末数据
                                    if (rawDataRow["isend_int"].ToString() == "1" && Convert.ToString(rawDataRow["accountid_chr"]) == m_objViewer.m_txtAccountID.Text)
                                    {
                                        // Closing snapshot of the selected period.
                                        double.TryParse(Convert.ToString(rawDataRow["endamount_int"]), out dblAmount);
                                        double.TryParse(Convert.ToString(rawDataRow["endretailprice_int"]), out dblRetailprice);
                                        double.TryParse(Convert.ToString(rawDataRow["endcallprice_int"]), out dblCallprice);

                                        objDataRow["endamount"] = dblAmount;
                                        objDataRow["endsum"] = dblAmount * dblRetailprice;
                                        objDataRow["endcallsum"] = dblAmount * dblCallprice;
                                    }

                                    //无领退药统计
                                    objDataRow["recipeamount"] = 0;
                                    objDataRow["recipesum"] = 0;
                                    objDataRow["recipecallsum"] = 0;

                                    objDataRow["putamount"] = 0;
                                    objDataRow["putsum"] = 0;
                                    objDataRow["putcallsum"] = 0;

                                    drPorfit = p_dtbProfitDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                    if (drPorfit != null)
                                    {
                                        if (drPorfit["typecode"].ToString().Trim() == "1")
                                        {
                                            objDataRow["profitamount"] = drPorfit["amount"];
                                            objDataRow["profitsum"] = drPorfit["callmny"];
                                        }
                                        else
                                        {
                                            objDataRow["profitamount"] = 0;
                                            objDataRow["profitsum"] = 0;
                                        }
                                    }
                                    else
                                    {
                                        objDataRow["profitamount"] = 0;
                                        objDataRow["profitsum"] = 0;

                                    }

                                    drLoss = p_dtbLossDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                    if (drLoss != null)
                                    {
                                        if (drLoss["typecode"].ToString().Trim() == "-1")
                                        {
                                            objDataRow["lossamount"] = drLoss["amount"];
                                            objDataRow["losssum"] = drLoss["callmny"];
                                        }
                                        else
                                        {
                                            objDataRow["lossamount"] = 0;
                                            objDataRow["losssum"] = 0;
                                        }
                                    }
                                    else
                                    {
                                        objDataRow["lossamount"] = 0;
                                        objDataRow["losssum"] = 0;

                                    }

                                    // Book balance without dispensing or returns.
                                    objDataRow["realendamount"] = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                    objDataRow["realendsum"] = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                    objDataRow["realendcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                    objDataRow["realendamountdiff"] = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                    objDataRow["realendsumdiff"] = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                    objDataRow["realendcallsumdiff"] = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);

                                    objDataRow["assistcode_chr"] = rawDataRow["assistcode_chr"];
                                    objDataRow["wbcode_chr"] = rawDataRow["wbcode_chr"];
                                    objDataRow["pycode_chr"] = rawDataRow["pycode_chr"];
                                    strTemp = rawDataRow["medicineid_chr"].ToString();
                                    dtbTrueResult.Rows.Add(objDataRow);
                                }
                            }

                            #endregion
                            else if (Convert.ToString(rawDataRow["accountid_chr"]) != "" && Convert.ToString(rawDataRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text)
                            {
                                // Rows of another account count only if they belong to the
                                // previous close.
                                if (Convert.ToString(rawDataRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                {
                                    //没有领退药
                                    if (rawDataRow["isend_int"].ToString() == "1")
                                    {
                                        double.TryParse(Convert.ToString(rawDataRow["endamount_int"]), out dblAmount);
                                        double.TryParse(Convert.ToString(rawDataRow["endretailprice_int"]), out dblRetailprice);
                                        double.TryParse(Convert.ToString(rawDataRow["endcallprice_int"]), out dblCallprice);

                                        // Each previous-close snapshot adds to the opening.
                                        objDataRow["startamount"] = Convert.ToDouble(objDataRow["startamount"]) + dblAmount;
                                        objDataRow["startsum"] = Convert.ToDouble(objDataRow["startsum"]) + dblAmount * dblRetailprice;
                                        objDataRow["startcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + dblAmount * dblCallprice;
                                    }

                                    //期末数据

                                    dblAmount = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                    // The scratch variables hold balances here, not prices.
                                    dblRetailprice = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                    dblCallprice = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                    objDataRow["realendamount"] = dblAmount;
                                    objDataRow["realendsum"] = dblRetailprice;
                                    objDataRow["realendcallsum"] = dblCallprice;

                                    //差异的库存。realendamountdiff:统计结账前库存和结账后库存差额

                                    dblAmount = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                    dblRetailprice = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                    objDataRow["realendamountdiff"] = dblAmount;
                                    objDataRow["realendsumdiff"] = dblRetailprice;

                                    dblCallprice = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);
                                    objDataRow["realendcallsumdiff"] = dblCallprice;
                                }
                            }
                            else if (!(Convert.ToString(rawDataRow["operatedate_dat"]) != string.Empty && (Convert.ToDateTime(rawDataRow["operatedate_dat"]) < this.m_dtStartDate || Convert.ToDateTime(rawDataRow["operatedate_dat"]) > this.m_dtEndDate) && Convert.ToString(rawDataRow["accountid_chr"]) != this.m_objViewer.m_txtAccountID.Text))
                            {
                                //期末数据
                                if (rawDataRow["isend_int"].ToString() == "1" && Convert.ToString(rawDataRow["accountid_chr"]) == m_objViewer.m_txtAccountID.Text)
                                {
                                    // Each closing snapshot of the selected period adds to the
                                    // closing figures.
                                    double.TryParse(Convert.ToString(rawDataRow["endamount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(rawDataRow["endretailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(rawDataRow["endcallprice_int"]), out dblCallprice);
                                    objDataRow["endamount"] = Convert.ToDouble(objDataRow["endamount"]) + dblAmount;
                                    objDataRow["endsum"] = Convert.ToDouble(objDataRow["endsum"]) + dblAmount * dblRetailprice;
                                    objDataRow["endcallsum"] = Convert.ToDouble(objDataRow["endcallsum"]) + dblAmount * dblCallprice;
                                }

                                double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                // Continuation rows of the period add receipts, issues and
                                // adjustments; type 4 rows add nothing here.
                                switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                {
                                    //入库
                                    case 1:
                                        objDataRow["inamount"] = Convert.ToDouble(objDataRow["inamount"]) + dblAmount;
                                        objDataRow["insum"] = Convert.ToDouble(objDataRow["insum"]) + dblAmount * dblRetailprice;
                                        objDataRow["incallsum"] = Convert.ToDouble(objDataRow["incallsum"]) + dblAmount * dblCallprice;
                                        break;
                                    //出库
                                    case 2:
                                        objDataRow["outamount"] = Convert.ToDouble(objDataRow["outamount"]) + dblAmount;
                                        objDataRow["outsum"] = Convert.ToDouble(objDataRow["outsum"]) + dblAmount * dblRetailprice;
                                        objDataRow["outcallsum"] = Convert.ToDouble(objDataRow["outcallsum"]) + dblAmount * dblCallprice;
                                        break;
                                    //调价
                                    case 5:
                                        objDataRow["adjustamount"] = Convert.ToDouble(objDataRow["adjustamount"]) + dblAmount;
                                        double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                        objDataRow["adjustsum"] = Convert.ToDouble(objDataRow["adjustsum"]) + dblAmount * (dblNewRetailprice - dblRetailprice);
                                        break;
                                }

                                //操作数据
                                dblAmount = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                // Same book balance as above, recomputed after each row.
                                dblRetailprice = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                dblCallprice = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                objDataRow["realendamount"] = dblAmount;
                                objDataRow["realendsum"] = dblRetailprice;
                                objDataRow["realendcallsum"] = dblCallprice;

                                //统计结账前库存和结账后库存差额
                                dblAmount = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                dblRetailprice = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                objDataRow["realendamountdiff"] = dblAmount;
                                objDataRow["realendsumdiff"] = dblRetailprice;

                                dblCallprice = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);
                                objDataRow["realendcallsumdiff"] = dblCallprice;
                            }
                        }//for
                    }
                }
                else
                {
                    //对于"未结转"信息，无期初数据
                    //执行过滤
                    if (string.IsNullOrEmpty(this.m_objViewer.m_strLastStorageID))
                    {
                        //药库没有领药退药统计
                        for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                        {
                            // 未结转 period without a previous close. Type 4 bills give the opening,
                            // and the first row's live stock gives the closing figures.
                            rawDataRow = p_dtbResult.Rows[i];
                            #region 目标行初始化
                            if (strTemp != rawDataRow["medicineid_chr"].ToString())
                            {
                                //初始化统计结果行
                                objDataRow = dtbTrueResult.NewRow();
                                objDataRow["medicineid_chr"] = rawDataRow["medicineid_chr"];
                                objDataRow["medicinename_vchr"] = rawDataRow["medicinename_vchr"];
                                objDataRow["medspec_vchr"] = rawDataRow["medspec_vchr"];
                                objDataRow["opunit_chr"] = rawDataRow["opunit_chr"];
                                objDataRow["productorid_chr"] = rawDataRow["productorid_chr"];

                                double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                //新加药品单价
                                objDataRow["callprice"] = dblCallprice;

                                switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                {
                                    //入库
                                    case 1:
                                        objDataRow["inamount"] = dblAmount;
                                        objDataRow["insum"] = dblAmount * dblRetailprice;
                                        objDataRow["incallsum"] = dblAmount * dblCallprice;
                                        objDataRow["outamount"] = 0;
                                        objDataRow["outsum"] = 0;
                                        objDataRow["outcallsum"] = 0;
                                        objDataRow["adjustamount"] = 0;
                                        objDataRow["adjustsum"] = 0;
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                    //出库
                                    case 2:
                                        objDataRow["inamount"] = 0;
                                        objDataRow["insum"] = 0;
                                        objDataRow["incallsum"] = 0;
                                        objDataRow["outamount"] = dblAmount;
                                        objDataRow["outsum"] = dblAmount * dblRetailprice;
                                        objDataRow["outcallsum"] = dblAmount * dblCallprice;
                                        objDataRow["adjustamount"] = 0;
                                        objDataRow["adjustsum"] = 0;
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                    //结账
                                    case 4:
                                        objDataRow["inamount"] = 0;
                                        objDataRow["insum"] = 0;
                                        objDataRow["incallsum"] = 0;
                                        objDataRow["outamount"] = 0;
                                        objDataRow["outsum"] = 0;
                                        objDataRow["outcallsum"] = 0;
                                        objDataRow["adjustamount"] = 0;
                                        objDataRow["adjustsum"] = 0;
                                        objDataRow["startamount"] = dblAmount;
                                        objDataRow["startsum"] = dblAmount * dblRetailprice;
                                        objDataRow["startcallsum"] = dblAmount * dblCallprice;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                    //调价
                                    case 5:
                                        objDataRow["inamount"] = 0;
                                        objDataRow["insum"] = 0;
                                        objDataRow["incallsum"] = 0;
                                        objDataRow["outamount"] = 0;
                                        objDataRow["outsum"] = 0;
                                        objDataRow["outcallsum"] = 0;
                                        objDataRow["adjustamount"] = dblAmount;
                                        double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                        objDataRow["adjustsum"] = dblAmount * (dblNewRetailprice - dblRetailprice);
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                    //其他
                                    default:
                                        objDataRow["inamount"] = 0;
                                        objDataRow["insum"] = 0;
                                        objDataRow["incallsum"] = 0;
                                        objDataRow["outamount"] = 0;
                                        objDataRow["outsum"] = 0;
                                        objDataRow["outcallsum"] = 0;
                                        objDataRow["adjustamount"] = 0;
                                        objDataRow["adjustsum"] = 0;
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                }
                                // These are live stock totals, read into the reused variables.
                                // They replace any closing figures the switch set.
                                double.TryParse(Convert.ToString(rawDataRow["realamount"]), out dblAmount);
                                double.TryParse(Convert.ToString(rawDataRow["realsum"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(rawDataRow["realcallsum"]), out dblCallprice);

                                //采用正确的期末结余金额
                                objDataRow["endamount"] = dblAmount;
                                objDataRow["endsum"] = dblRetailprice;
                                objDataRow["endcallsum"] = dblCallprice;

                                //药库没有领药退药统计
                                objDataRow["recipeamount"] = 0;
                                objDataRow["recipesum"] = 0;
                                objDataRow["recipecallsum"] = 0;

                                objDataRow["putamount"] = 0;
                                objDataRow["putsum"] = 0;
                                objDataRow["putcallsum"] = 0;

                                drPorfit = p_dtbProfitDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                if (drPorfit != null)
                                {
                                    if (drPorfit["typecode"].ToString().Trim() == "1")
                                    {
                                        objDataRow["profitamount"] = drPorfit["amount"];
                                        objDataRow["profitsum"] = drPorfit["callmny"];
                                    }
                                    else
                                    {
                                        objDataRow["profitamount"] = 0;
                                        objDataRow["profitsum"] = 0;
                                    }
                                }
                                else
                                {
                                    objDataRow["profitamount"] = 0;
                                    objDataRow["profitsum"] = 0;

                                }

                                drLoss = p_dtbLossDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                if (drLoss != null)
                                {
                                    if (drLoss["typecode"].ToString().Trim() == "-1")
                                    {
                                        objDataRow["lossamount"] = drLoss["amount"];
                                        objDataRow["losssum"] = drLoss["callmny"];
                                    }
                                    else
                                    {
                                        objDataRow["lossamount"] = 0;
                                        objDataRow["losssum"] = 0;
                                    }
                                }
                                else
                                {
                                    objDataRow["lossamount"] = 0;
                                    objDataRow["losssum"] = 0;
                                }

                                // Book balance without dispensing or returns.
                                objDataRow["realendamount"] = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                objDataRow["realendsum"] = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                objDataRow["realendcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                objDataRow["realendamountdiff"] = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                objDataRow["realendsumdiff"] = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                objDataRow["realendcallsumdiff"] = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);

                                objDataRow["assistcode_chr"] = rawDataRow["assistcode_chr"];
                                objDataRow["wbcode_chr"] = rawDataRow["wbcode_chr"];
                                objDataRow["pycode_chr"] = rawDataRow["pycode_chr"];
                                strTemp = rawDataRow["medicineid_chr"].ToString();
                                dtbTrueResult.Rows.Add(objDataRow);
                            }
                            #endregion
                            else
                            {
                                // Later rows add their movement with no date or period check. The
                                // closing figures stay those taken from the first row's live
                                // stock.
                                double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                // This switch includes type 4, so later closing-type bills add to
                                // the opening.
                                switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                {
                                    //入库
                                    case 1:
                                        objDataRow["inamount"] = Convert.ToDouble(objDataRow["inamount"]) + dblAmount;
                                        objDataRow["insum"] = Convert.ToDouble(objDataRow["insum"]) + dblAmount * dblRetailprice;
                                        objDataRow["incallsum"] = Convert.ToDouble(objDataRow["incallsum"]) + dblAmount * dblCallprice;
                                        break;
                                    //出库
                                    case 2:
                                        objDataRow["outamount"] = Convert.ToDouble(objDataRow["outamount"]) + dblAmount;
                                        objDataRow["outsum"] = Convert.ToDouble(objDataRow["outsum"]) + dblAmount * dblRetailprice;
                                        objDataRow["outcallsum"] = Convert.ToDouble(objDataRow["outcallsum"]) + dblAmount * dblCallprice;
                                        break;
                                    //结账
                                    case 4:
                                        objDataRow["startamount"] = Convert.ToDouble(objDataRow["startamount"]) + dblAmount;
                                        objDataRow["startsum"] = Convert.ToDouble(objDataRow["startsum"]) + dblAmount * dblRetailprice;
                                        objDataRow["startcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + dblAmount * dblCallprice;
                                        break;
                                    //调价
                                    case 5:
                                        objDataRow["adjustamount"] = Convert.ToDouble(objDataRow["adjustamount"]) + dblAmount;
                                        double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                        objDataRow["adjustsum"] = Convert.ToDouble(objDataRow["adjustsum"]) + dblAmount * (dblNewRetailprice - dblRetailprice);
                                        break;
                                }

                                //操作数据
                                objDataRow["realendamount"] = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                objDataRow["realendsum"] = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                objDataRow["realendcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                //统计结账前库存和结账后库存差额
                                objDataRow["realendamountdiff"] = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                objDataRow["realendsumdiff"] = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                objDataRow["realendcallsumdiff"] = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);
                            }
                        }
                    }
                    else
                    {
                        //药剂科
                        for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                        {
                            // 未结转 period with a previous close. Type 4 bills give no opening here;
                            // only previous-close snapshots do.
                            rawDataRow = p_dtbResult.Rows[i];

                            #region 目标行初始化
                            if (strTemp != rawDataRow["medicineid_chr"].ToString())
                            {
                                //初始化统计结果行
                                objDataRow = dtbTrueResult.NewRow();
                                objDataRow["medicineid_chr"] = rawDataRow["medicineid_chr"];
                                objDataRow["medicinename_vchr"] = rawDataRow["medicinename_vchr"];
                                objDataRow["medspec_vchr"] = rawDataRow["medspec_vchr"];
                                objDataRow["opunit_chr"] = rawDataRow["opunit_chr"];
                                objDataRow["productorid_chr"] = rawDataRow["productorid_chr"];

                                double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                //新加药品单价
                                objDataRow["callprice"] = dblCallprice;

                                switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                {
                                    //入库
                                    case 1:
                                        objDataRow["inamount"] = dblAmount;
                                        objDataRow["insum"] = dblAmount * dblRetailprice;
                                        objDataRow["incallsum"] = dblAmount * dblCallprice;
                                        objDataRow["outamount"] = 0;
                                        objDataRow["outsum"] = 0;
                                        objDataRow["outcallsum"] = 0;
                                        objDataRow["adjustamount"] = 0;
                                        objDataRow["adjustsum"] = 0;
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                    //出库
                                    case 2:
                                        objDataRow["inamount"] = 0;
                                        objDataRow["insum"] = 0;
                                        objDataRow["incallsum"] = 0;
                                        objDataRow["outamount"] = dblAmount;
                                        objDataRow["outsum"] = dblAmount * dblRetailprice;
                                        objDataRow["outcallsum"] = dblAmount * dblCallprice;
                                        objDataRow["adjustamount"] = 0;
                                        objDataRow["adjustsum"] = 0;
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                    //结账
                                    case 4:
                                        objDataRow["inamount"] = 0;
                                        objDataRow["insum"] = 0;
                                        objDataRow["incallsum"] = 0;
                                        objDataRow["outamount"] = 0;
                                        objDataRow["outsum"] = 0;
                                        objDataRow["outcallsum"] = 0;
                                        objDataRow["adjustamount"] = 0;
                                        objDataRow["adjustsum"] = 0;
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                    //调价
                                    case 5:
                                        objDataRow["inamount"] = 0;
                                        objDataRow["insum"] = 0;
                                        objDataRow["incallsum"] = 0;
                                        objDataRow["outamount"] = 0;
                                        objDataRow["outsum"] = 0;
                                        objDataRow["outcallsum"] = 0;
                                        objDataRow["adjustamount"] = dblAmount;
                                        double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                        objDataRow["adjustsum"] = dblAmount * (dblNewRetailprice - dblRetailprice);
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                    //其他
                                    default:
                                        objDataRow["inamount"] = 0;
                                        objDataRow["insum"] = 0;
                                        objDataRow["incallsum"] = 0;
                                        objDataRow["outamount"] = 0;
                                        objDataRow["outsum"] = 0;
                                        objDataRow["outcallsum"] = 0;
                                        objDataRow["adjustamount"] = 0;
                                        objDataRow["adjustsum"] = 0;
                                        objDataRow["startamount"] = 0;
                                        objDataRow["startsum"] = 0;
                                        objDataRow["startcallsum"] = 0;
                                        objDataRow["endamount"] = 0;
                                        objDataRow["endsum"] = 0;
                                        objDataRow["endcallsum"] = 0;
                                        break;
                                }
                                //上期结账数据作为期初
                                if (rawDataRow["isend_int"].ToString() == "1" && Convert.ToString(rawDataRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                {
                                    // The previous-close snapshot overwrites the opening the
                                    // switch set.
                                    double.TryParse(Convert.ToString(rawDataRow["endamount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(rawDataRow["endretailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(rawDataRow["endcallprice_int"]), out dblCallprice);

                                    objDataRow["startamount"] = dblAmount;
                                    objDataRow["startsum"] = dblAmount * dblRetailprice;
                                    objDataRow["startcallsum"] = dblAmount * dblCallprice;
                                }
                                // Live stock gives the closing figures.
                                double.TryParse(Convert.ToString(rawDataRow["realamount"]), out dblAmount);
                                double.TryParse(Convert.ToString(rawDataRow["realsum"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(rawDataRow["realcallsum"]), out dblCallprice);

                                //采用正确的期末结余金额
                                objDataRow["endamount"] = dblAmount;
                                objDataRow["endsum"] = dblRetailprice;
                                objDataRow["endcallsum"] = dblCallprice;

                                objDataRow["recipeamount"] = 0;
                                objDataRow["recipesum"] = 0;
                                objDataRow["recipecallsum"] = 0;

                                objDataRow["putamount"] = 0;
                                objDataRow["putsum"] = 0;
                                objDataRow["putcallsum"] = 0;

                                drPorfit = p_dtbProfitDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                if (drPorfit != null)
                                {
                                    if (drPorfit["typecode"].ToString().Trim() == "1")
                                    {
                                        objDataRow["profitamount"] = drPorfit["amount"];
                                        objDataRow["profitsum"] = drPorfit["callmny"];
                                    }
                                    else
                                    {
                                        objDataRow["profitamount"] = 0;
                                        objDataRow["profitsum"] = 0;
                                    }
                                }
                                else
                                {
                                    objDataRow["profitamount"] = 0;
                                    objDataRow["profitsum"] = 0;

                                }

                                drLoss = p_dtbLossDetail.Rows.Find(rawDataRow["medicineid_chr"]);
                                if (drLoss != null)
                                {
                                    if (drLoss["typecode"].ToString().Trim() == "-1")
                                    {
                                        objDataRow["lossamount"] = drLoss["amount"];
                                        objDataRow["losssum"] = drLoss["callmny"];
                                    }
                                    else
                                    {
                                        objDataRow["lossamount"] = 0;
                                        objDataRow["losssum"] = 0;
                                    }
                                }
                                else
                                {
                                    objDataRow["lossamount"] = 0;
                                    objDataRow["losssum"] = 0;

                                }

                                objDataRow["realendamount"] = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                objDataRow["realendsum"] = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                objDataRow["realendcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                objDataRow["realendamountdiff"] = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                objDataRow["realendsumdiff"] = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                objDataRow["realendcallsumdiff"] = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);

                                objDataRow["assistcode_chr"] = rawDataRow["assistcode_chr"];
                                objDataRow["wbcode_chr"] = rawDataRow["wbcode_chr"];
                                objDataRow["pycode_chr"] = rawDataRow["pycode_chr"];
                                strTemp = rawDataRow["medicineid_chr"].ToString();
                                dtbTrueResult.Rows.Add(objDataRow);

                            }
                            #endregion
                            else if (!(Convert.ToString(rawDataRow["accountid_chr"]) != "" && Convert.ToString(rawDataRow["accountid_chr"]) != this.m_objViewer.m_strLastStorageID))
                            {
                                //上期结账数据作为期初
                                if (rawDataRow["isend_int"].ToString() == "1" && Convert.ToString(rawDataRow["accountid_chr"]) == this.m_objViewer.m_strLastStorageID)
                                {
                                    // Later previous-close snapshots add to the opening.
                                    double.TryParse(Convert.ToString(rawDataRow["endamount_int"]), out dblAmount);
                                    double.TryParse(Convert.ToString(rawDataRow["endretailprice_int"]), out dblRetailprice);
                                    double.TryParse(Convert.ToString(rawDataRow["endcallprice_int"]), out dblCallprice);

                                    objDataRow["startamount"] = Convert.ToDouble(objDataRow["startamount"]) + dblAmount;
                                    objDataRow["startsum"] = Convert.ToDouble(objDataRow["startsum"]) + dblAmount * dblRetailprice;
                                    objDataRow["startcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + dblAmount * dblCallprice;
                                }

                                // The live stock is assigned here, not added. When a medicine has
                                // several rows, the figures of its last row are the ones left in
                                // endamount, endsum and endcallsum.
                                double.TryParse(Convert.ToString(rawDataRow["realamount"]), out dblAmount);
                                double.TryParse(Convert.ToString(rawDataRow["realsum"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(rawDataRow["realcallsum"]), out dblCallprice);

                                //采用正确的期末结余金额
                                objDataRow["endamount"] = dblAmount;
                                objDataRow["endsum"] = dblRetailprice;
                                objDataRow["endcallsum"] = dblCallprice;

                                double.TryParse(Convert.ToString(rawDataRow["amount_int"]), out dblAmount);
                                double.TryParse(Convert.ToString(rawDataRow["retailprice_int"]), out dblRetailprice);
                                double.TryParse(Convert.ToString(rawDataRow["callprice_int"]), out dblCallprice);

                                // No type 4 case here; closing-type bills add nothing.
                                switch (m_intGetProcessType(Convert.ToString(rawDataRow["chittyid_vchr"])))
                                {
                                    //入库
                                    case 1:
                                        objDataRow["inamount"] = Convert.ToDouble(objDataRow["inamount"]) + dblAmount;
                                        objDataRow["insum"] = Convert.ToDouble(objDataRow["insum"]) + dblAmount * dblRetailprice;
                                        objDataRow["incallsum"] = Convert.ToDouble(objDataRow["incallsum"]) + dblAmount * dblCallprice;
                                        break;
                                    //出库
                                    case 2:
                                        objDataRow["outamount"] = Convert.ToDouble(objDataRow["outamount"]) + dblAmount;
                                        objDataRow["outsum"] = Convert.ToDouble(objDataRow["outsum"]) + dblAmount * dblRetailprice;
                                        objDataRow["outcallsum"] = Convert.ToDouble(objDataRow["outcallsum"]) + dblAmount * dblCallprice;
                                        break;
                                    //调价
                                    case 5:
                                        objDataRow["adjustamount"] = Convert.ToDouble(objDataRow["adjustamount"]) + dblAmount;
                                        double.TryParse(Convert.ToString(rawDataRow["newretailprice_int"]), out dblNewRetailprice);
                                        objDataRow["adjustsum"] = Convert.ToDouble(objDataRow["adjustsum"]) + dblAmount * (dblNewRetailprice - dblRetailprice);
                                        break;
                                }

                                //操作数据

                                objDataRow["realendamount"] = Convert.ToDouble(objDataRow["startamount"]) + Convert.ToDouble(objDataRow["inamount"]) - Convert.ToDouble(objDataRow["outamount"]);
                                // The balance is refreshed after every counted row.
                                objDataRow["realendsum"] = Convert.ToDouble(objDataRow["startsum"]) + Convert.ToDouble(objDataRow["insum"]) - Convert.ToDouble(objDataRow["outsum"]) + Convert.ToDouble(objDataRow["adjustsum"]);
                                objDataRow["realendcallsum"] = Convert.ToDouble(objDataRow["startcallsum"]) + Convert.ToDouble(objDataRow["incallsum"]) - Convert.ToDouble(objDataRow["outcallsum"]);

                                objDataRow["realendamountdiff"] = Convert.ToDouble(objDataRow["realendamount"]) - Convert.ToDouble(objDataRow["endamount"]);
                                objDataRow["realendsumdiff"] = Convert.ToDouble(objDataRow["realendsum"]) - Convert.ToDouble(objDataRow["endsum"]);
                                objDataRow["realendcallsumdiff"] = Convert.ToDouble(objDataRow["realendcallsum"]) - Convert.ToDouble(objDataRow["endcallsum"]);
                            }
                        }
                    }
                }
            }
            #endregion
            else
            {
                // An empty filtered table empties the report.
                this.dtbTrueResult.Clear();
            }

            // SortRowNo is added once and never filled here.
            if (!dtbTrueResult.Columns.Contains("SortRowNo"))
            {
                dtbTrueResult.Columns.Add("SortRowNo", typeof(Int64));
            }

        }

        //根据单据编号确定该单据的处理类型
        private int m_intGetProcessType(string p_strChitty)
        {
            // 0 means no entry matched. The switches treat 0 like any unknown type.
            int intResult = 0;
            if (string.IsNullOrEmpty(p_strChitty))
            {
                // -1 for a missing bill id; the switches send it to default or ignore it.
                return -1;
            }
            try
            {
                // The tenth character of the bill id decides the type. It is compared in turn with
                // the first five ';'-separated entries of m_strType, and the first match gives 1
                // to 5. A shorter id, or running out of entries before a match, throws
                // IndexOutOfRangeException, which the empty catch turns into 0.
                char chrTemp = p_strChitty[9];
                // m_strType needs at least five entries. If entries repeat, the earlier position
                // wins.
                if (chrTemp.ToString() == this.m_strType.Split(';')[0])
                {
                    intResult = 1;
                }
                else if (chrTemp.ToString() == this.m_strType.Split(';')[1])
                {
                    intResult = 2;
                }
                else if (chrTemp.ToString() == this.m_strType.Split(';')[2])
                {
                    intResult = 3;
                }
                else if (chrTemp.ToString() == this.m_strType.Split(';')[3])
                {
                    intResult = 4;
                }
                else if (chrTemp.ToString() == this.m_strType.Split(';')[4])
                {
                    intResult = 5;
                }
            }
            catch
            {
            }
            return intResult;
        }
        //显示数据到结账统计表
        private void m_mthShowData()
        {
            // Reset runs before the data check, so an empty result leaves the grid empty.
            this.m_objViewer.DataWindowControl.Reset();
            // Redraw stays off until the end. The catch below ensures SetRedrawOn is always
            // reached.
            this.m_objViewer.DataWindowControl.SetRedrawOff();

            try
            {
                if (this.dtbTrueResult != null && this.dtbTrueResult.Rows.Count > 0)
                {
                    string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                    // The date range text comes from the period labels that m_mthSearch refreshed.
                    string strDateTime = m_objViewer.m_lblStartTime.Text + " 至 " + m_objViewer.m_lblEndTime.Text;
                    string strMedType = "全部";
                    string strProj = this.m_objViewer.txtStoreroom.Text.ToString().Trim();
                    if (!string.IsNullOrEmpty(m_objViewer.txtMedType.Text))
                    {
                        strMedType = m_objViewer.txtMedType.Text.ToString();
                    }

                    // The title, date and category texts are set through Modify expressions built
                    // by concatenation.
                    this.m_objViewer.DataWindowControl.Modify("t_title.text='" + strHjalririaName + "( " + strProj + "  "+"基本药物目录统计)'");
                    this.m_objViewer.DataWindowControl.Modify("date.text='" + strDateTime + "'");
                    this.m_objViewer.DataWindowControl.Modify("storagename.text='统计类型：" + strMedType + "'");

                    decimal dcpayamount = new decimal();
                    decimal dcpaysum = new decimal();
                    decimal dcGtsum = new decimal();
                    foreach (DataRow dr in this.dtbTrueResult.Rows)
                    {
                        // InsertRow(0) appends after the last row, so the grid follows
                        // dtbTrueResult order; i is the new row number.
                        int i = this.m_objViewer.DataWindowControl.InsertRow(0);
                        this.m_objViewer.DataWindowControl.SetItemString(i, "medicineid_chr", dr["medicineid_chr"].ToString().Trim());
                        this.m_objViewer.DataWindowControl.SetItemString(i, "medicinename_vchr", dr["medicinename_vchr"].ToString().Trim());
                        this.m_objViewer.DataWindowControl.SetItemString(i, "medspec_vchr", dr["medspec_vchr"].ToString().Trim());
                        // Every numeric value is converted through its string form. A DBNull gives
                        // "" and Convert.ToDecimal throws FormatException; the catch below then
                        // leaves the grid partly filled.
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "callprice", Convert.ToDecimal(dr["callprice"].ToString().Trim()));
                        this.m_objViewer.DataWindowControl.SetItemString(i, "unit", dr["opunit_chr"].ToString().Trim());
                        
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "startamount", Convert.ToDecimal(dr["startamount"].ToString().Trim()));
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "startsum", Convert.ToDecimal(dr["startsum"].ToString().Trim()));

                        //本期发生数量
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "callamount", Convert.ToDecimal(dr["inamount"].ToString().Trim()));
                        // Receipts are shown as quantity and wholesale value.
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "callsum", Convert.ToDecimal(dr["incallsum"].ToString().Trim()));

                        // The paid-out quantity is issues + dispensing + returns; 20, 30 and 2
                        // give 52.
                        dcpayamount = Convert.ToDecimal(dr["outamount"].ToString().Trim()) + Convert.ToDecimal(dr["recipeamount"].ToString().Trim()) + Convert.ToDecimal(dr["putamount"].ToString().Trim());

                        // The paid-out retail value is also the base of the subsidy: governmentsum
                        // = paysum × dclMll, rounded to 4 places away from zero. A paysum of 100
                        // at 0.15 gives 15.0000.
                        dcpaysum = Convert.ToDecimal(dr["outsum"].ToString().Trim()) + Convert.ToDecimal(dr["recipesum"].ToString().Trim()) + Convert.ToDecimal(dr["putsum"].ToString().Trim());
                        //政府补助
                        dcGtsum = Math.Round(dcpaysum * m_objViewer.dclMll, 4, MidpointRounding.AwayFromZero);
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "payamount", dcpayamount);
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "paysum", dcpaysum);
                        //政府补助
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "governmentsum", dcGtsum);
                        //报损
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "lossamount", (-1) * Convert.ToDecimal(dr["lossamount"].ToString().Trim()));
                        // Loss amount and loss value are both shown with their sign flipped.
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "losssum", (-1) * Convert.ToDecimal(dr["losssum"].ToString().Trim()));

                        //报溢
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "profitamount", Convert.ToDecimal(dr["profitamount"].ToString().Trim()));
                        // Surplus is shown as stored.
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "profitsum", Convert.ToDecimal(dr["profitsum"].ToString().Trim()));

                        // The closing stock shown is the snapshot or live figure, not the computed
                        // book balance.
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "endamount", Convert.ToDecimal(dr["endamount"].ToString().Trim()));
                        this.m_objViewer.DataWindowControl.SetItemDecimal(i, "endsum", Convert.ToDecimal(dr["endsum"].ToString().Trim()));
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            // Set even after an error, so the grid always ends read only.
            this.m_objViewer.DataWindowControl.Modify("DataWindow.ReadOnly = true");
            this.m_objViewer.DataWindowControl.SetRedrawOn();
            this.m_objViewer.DataWindowControl.Refresh();
        }
        #endregion

    }
}
