/*
 * Runs a WinForms screen that fills its store and pharmacy drop-downs from lookup tables, loads
 * filtered records into a set of grids, and sends the rows whose first cell reads as true to the
 * interface object m_objViewer.ybInterface. Each query method checks the form's selections and, in
 * most cases, the date range, then clears its grid. It then fetches a DataTable through objDomain1
 * inside WaittingUI.WaittingForWork and binds that table only when it has rows. The upload methods
 * split the chosen rows into batches of 500, map each row's named cells onto a request object and
 * call Excute once per row. They count successes and hand the failures to frmFailListDisplay. The
 * delete methods use the same batching but send one API3507_vo request per batch and stop at the
 * first failed call, and Set_GUI_Apperance must run before any method that touches the form.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ExamineAndRemind.Gui.Common;
using jalmeDor.Ins.ExamineAndRemind.Gui.Viewer;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Ins.ExamineAndRemind.ValueObject.APISetRemind;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    /// <summary>
    /// 控制类:clsCtl_YBMedStoreDataUpdate
    /// </summary>
    public class clsCtl_YBMedStoreDataUpdate : Base.Gui.clsController_Base
    {
        /// <summary>
        /// Used in this class only by m_thUpdateYBStatus, which passes it the filtered id list;
        /// created once in the constructor and kept for the controller's lifetime.
        /// </summary>
        private clsDcl_DomainControler objDomain = null;
        /// <summary>
        /// Source of every query result and lookup table in this class (m_lngGetSPCG00000,
        /// m_lngGetYF, m_lngGetCRKLX and the rest); each of these calls hands its table back
        /// through an out parameter, which replaces whatever the receiving field held before.
        /// </summary>
        private clsDcl_Common objDomain1 = null;
       
        /// <summary>
        /// Result tables for the query methods, one per grid: dtResult for SPCG, dtResult1 for
        /// CGTH, dtResult2 for KCBG, dtResult3 for SPKC, dtResult4 for SPPC, dtResult5 for SPXS,
        /// dtResult6 for XSTH, dtResult8 for QYXX and dtResult9 for SPLY. The empty tables created
        /// here only last until the matching query assigns its out parameter.
        /// </summary>
        DataTable dtResult = new DataTable();
        DataTable dtResult1 = new DataTable();
        DataTable dtResult2 = new DataTable();
        DataTable dtResult3 = new DataTable();
        DataTable dtResult4 = new DataTable();
        DataTable dtResult5 = new DataTable();
        DataTable dtResult6 = new DataTable();
        DataTable dtResult7 = new DataTable();
        DataTable dtResult8 = new DataTable();
        DataTable dtResult9 = new DataTable();
        /// <summary>
        /// Public tables filled by m_mthLoadCRKLX, m_mthLoadBRLX, m_mthLoadYF1 and m_mthLoadYK1
        /// respectively; nothing in this class binds them, so a reader must call the matching load
        /// method first or it gets the empty table created here.
        /// </summary>
        public DataTable dtCRLX = new DataTable();
        public DataTable dtBRLX = new DataTable();
        public DataTable dtYF1 = new DataTable();
        public DataTable dtYK1 = new DataTable();
        /// <summary>
        /// Private lookup tables kept so that m_thChange, m_thChange2 and m_thChange3 can swap
        /// combo sources later; until m_mthLoadYF and m_mthLoadYK run they are the empty tables
        /// created here, and the swap methods would bind those.
        /// </summary>
        DataTable dtYF = new DataTable();
        DataTable dtYK = new DataTable();
        /// <summary>
        /// The form this controller works on; it stays null until Set_GUI_Apperance runs, so a
        /// query, upload, delete or combo method called before then throws NullReferenceException.
        /// </summary>
        private frmYBMedStoreDataUpdate m_objViewer = null;

        /// <summary>
        /// Creates both domain helpers up front; the form is attached later through
        /// Set_GUI_Apperance, not here.
        /// </summary>
        public clsCtl_YBMedStoreDataUpdate()
        {
            objDomain = new clsDcl_DomainControler();
            objDomain1 = new clsDcl_Common();
        }

        /// <summary>
        /// Lets the base class apply its appearance settings first, then keeps the form as its
        /// concrete type so the controller can reach its grids, combos, pickers, ybInterface and
        /// ybEnum.
        /// </summary>
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // A direct cast, so passing any child form that is not frmYBMedStoreDataUpdate throws
            // InvalidCastException instead of leaving m_objViewer null.
            m_objViewer = (frmYBMedStoreDataUpdate)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 库存-撤销
        /// </summary>
        public void m_mthRedoUploadDrugInfo_CD()
        {
            // Works on the table behind the CGTH grid rather than on the grid's cells; if the grid
            // is not bound to a DataTable the as-cast yields null and the method returns without
            // any message.
            var dt = m_objViewer.dgvDetailCGTH00001.DataSource as DataTable;
            if (dt == null) return;
            // Grid row i is paired with table row i below, so this relies on the grid showing the
            // table rows in their original order, with no sorting or filtering applied.
            var list = dt.AsEnumerable().ToList();

            List<DataRow> rows = new List<DataRow>();
            List<int> rowErrors = new List<int>();
            // Picks the indexes of rows whose first cell reads as true; bool.Parse accepts only
            // "True" or "False" in any letter case, so that column must be a check box, and any
            // other text throws FormatException.
            Enumerable.Range(0, m_objViewer.dgvDetailCGTH00001.Rows.Count).Where(i => bool.Parse(m_objViewer.dgvDetailCGTH00001.Rows[i].Cells[0].EditedFormattedValue.ToString())).ToList().ForEach(i =>
            {
                var dr = list[i];
                // Only rows whose isuploaded_chr is exactly "已上传" go forward; any other value,
                // including null, puts the grid index into rowErrors instead.
                if (dr.Field<string>("isuploaded_chr") == "已上传")
                {
                    rows.Add(dr);
                }
                else
                {
                    rowErrors.Add(i);
                }
            });
            // Nothing is sent when no chosen row qualifies; the rejected rows are still handled
            // below.
            if (rows.Count > 0)
            {
                // Splits the accepted rows into chunks: a chunk keeps taking rows while it holds
                // fewer than 51, so a full chunk ends with 51 rows. For example, 120 accepted rows
                // give chunks of 51, 51 and 18, and 51 rows give a single chunk.
                var rowsList = new List<List<DataRow>>(1);
                rowsList.Add(new List<DataRow>());
                int count = 0;
                for (int i = 0; i < rows.Count; i++)
                {
                    if (rowsList[count].Count < 51)
                    {
                        rowsList[count].Add(rows[i]);
                    }
                    else
                    {
                        count++;
                        rowsList.Add(new List<DataRow>());
                        rowsList[count].Add(rows[i]);
                    }
                }
                List<string> resultslist = new List<string>();
                StringBuilder sb = new StringBuilder();
                // Each chunk gets its own call to m_strGetRedoJsonResult_CD and its result is
                // shown in its own message box, so the user clicks through one box per chunk, in
                // chunk order.
                rowsList.ForEach(i =>
                {
                    var strResult = m_strGetRedoJsonResult_CD(i);
                    MessageBox.Show(strResult);
                });
            }


            if (rowErrors.Count > 0)
            {
                // Unticks each rejected row and then reports how many there were; this runs after
                // all chunk calls, so a mixed selection produces the chunk boxes first and this
                // count last.
                rowErrors.ForEach(i => m_objViewer.dgvDetailCGTH00001.Rows[i].Cells[0].Value = false);
                MessageBox.Show("所选项目有：" + rowErrors.Count + "条已经撤销过");
            }
        }

        /// <summary>
        /// 撤销接口
        /// </summary>
        /// <param name="p_selectedRows"></param>
        /// <returns></returns>
        public string m_strGetRedoJsonResult_CD(List<DataRow> p_selectedRows)
        {
            // Assembles an XML document with a fixed declaration, a data root, the codes cdyp00004
            // and cdyp00002, two configured values and an institution code; the text inside jylx
            // keeps its trailing space.
            string strJson = string.Empty;
            List<string> l_lngRetLst = new List<string>();
            StringBuilder sbInput = new StringBuilder();
            sbInput.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\" ?>");
            sbInput.Append("<data>");
            sbInput.Append("<jybm>cdyp00004</jybm>");
            // Both values are read from the system configuration under section "CDKHYB", keys
            // MedCollectJYFWYH and MedCollectJYYHYZM, using m_strHJALRIRIAID_CHR of the global
            // m_OblGlobalHjalriria object as the third argument.
            sbInput.Append("<jyfwyh>" + clsGlobalParameterSettingTool.s_strGetSysConfigValue("CDKHYB", "MedCollectJYFWYH", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) + "</jyfwyh>");
            sbInput.Append("<jyyhyzm>" + clsGlobalParameterSettingTool.s_strGetSysConfigValue("CDKHYB", "MedCollectJYYHYZM", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) + "</jyyhyzm>");
            // Takes the entry at index 1 of what clsCtl_Common.m_mthGetJGBH returns, so that
            // result needs at least two entries or this line throws.
            sbInput.Append("<akb020>" + clsCtl_Common.m_mthGetJGBH()[1] + "</akb020>");
            sbInput.Append("<jylx>cdyp00002 </jylx>");
            sbInput.Append("</data>");

            return strJson;
        }

        /// <summary>
        /// 更新医保出库状态
        /// </summary>
        /// <param name="strTotalList"></param>
        /// <param name="strList"></param>
        /// <param name="strStatus"></param>
        public void m_thUpdateYBStatus(List<string> strTotalList, List<string> strList, string strStatus)
        {
            // Removes from strTotalList every entry equal to any value in strList, editing the
            // caller's list in place. For example, a total of [A, B, A, C] with a list of [A]
            // becomes [B, C].
            if (strList.Count > 0)
            {
                for (int i = 0; i < strList.Count; i++)
                {
                    // Walks backwards so that a removal does not shift the indexes still to be
                    // visited; Remove drops the first entry equal to the value, which can sit
                    // before j, but every equal entry is gone by the end, so the final list is the
                    // same.
                    for (int j = strTotalList.Count - 1; j >= 0; j--)
                    {
                        if (strTotalList[j] == strList[i]) strTotalList.Remove(strTotalList[j]);
                    }
                }
            }
            // Calls the domain layer only when something is left, passing the selected index of
            // cmbYK2 (not its value) together with strStatus; an emptied list means no update at
            // all.
            if (strTotalList.Count > 0) objDomain.m_lngUpdateYBStatus(m_objViewer.cmbYK2.SelectedIndex, strTotalList, strStatus);
        }

        /// <summary>
        /// 获取医保交易类型代码
        /// </summary>
        /// <param name="strTypeName"></param>
        /// <returns></returns>
        public string GetTypeCode(string strTypeName)
        {
            // Maps a transaction type name to a two-digit code; a name not listed, including null,
            // leaves the result as the empty string.
            string strResult = string.Empty;
            switch (strTypeName)
            {
                // Matching is exact and case-sensitive on the whole text, so an extra space or
                // different wording falls through to the empty result. For example, "盘盈入库" gives
                // "09", "销售退货" gives "05" and "其他撤销" gives "98".
                case "销售":
                    strResult = "01"; break;
                case "损坏出库":
                    strResult = "02"; break;
                case "变质出库":
                    strResult = "03"; break;
                case "过有效期出库":
                    strResult = "04"; break;
                case "销售退货":
                    strResult = "05"; break;
                case "损坏撤销":
                    strResult = "06"; break;
                case "变质撤销":
                    strResult = "07"; break;
                case "过有效期撤销":
                    strResult = "08"; break;
                case "盘盈入库":
                    strResult = "09"; break;
                case "盘亏出库":
                    strResult = "10"; break;
                case "科室暂存药领用":
                    strResult = "11"; break;
                case "科室暂存药领用撤销":
                    strResult = "12"; break;
                case "其他":
                    strResult = "99"; break;
                case "其他撤销":
                    strResult = "98"; break;
            }
            return strResult;
        }


        public void m_thUpdateData(List<string> listSeriesID, DataTable dt)
        {
            // Removes from listSeriesID every id equal to the 流水号 column of some row of dt,
            // editing the caller's list; dt must have that column or the row indexer throws. For
            // example, ids [1, 2, 3] against rows with 流水号 2 and 3 leave [1].
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = listSeriesID.Count - 1; j >= 0; j--)
                    {
                        // The backward scan keeps later indexes valid while items are removed;
                        // cells are compared after ToString, so a DBNull cell matches only an
                        // empty id.
                        if (dt.Rows[i]["流水号"].ToString() == listSeriesID[j]) listSeriesID.Remove(listSeriesID[j]);
                    }
                }
                long lngRes = -1;
            }
        }


        /// <summary>
        /// 查询药品采购
        /// </summary>
        public void m_mthQuerySPCG00000()
        {
            // Only this query resets its result field before validating; the other queries keep
            // their last table until the out parameter of the next call replaces it.
            dtResult = null;
            string YK = null;
            // A store must be picked; SelectedValue is read because the combo's ValueMember is the
            // ID column set in m_mthLoadYK.
            if (m_objViewer.cmbYK.SelectedItem != null)
            {
                YK = m_objViewer.cmbYK.SelectedValue.ToString();
            }
            else
            {
                UtilHelper.ShowWarn("请选择药库", "医保智能监管系统提示");
                return;
            }
            // Rejects a reversed range; equal start and end pass, and the comparison includes the
            // time part of both pickers' values.
            if (m_objViewer.dtpStart.Value > m_objViewer.dtpEnd.Value)
            {
                UtilHelper.ShowWarn("开始日期不能晚于结束日期", "医保智能监管系统提示");
                return;
            }
            // Unbinds the grid before querying, so an empty result leaves the grid blank instead
            // of showing the previous rows.
            m_objViewer.dgvDetailSPCG00000.DataSource = null;
            // The query runs inside WaittingUI.WaittingForWork, which receives the caption "提示"
            // and a loading message to show while the callback runs.
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                long lngRes = objDomain1.m_lngGetSPCG00000(YK, m_objViewer.dtpStart.Value, m_objViewer.dtpEnd.Value, out dtResult);
                // Binds only a non-empty table; with zero rows the grid stays unbound from the
                // step above and no message tells the user.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailSPCG00000.DataSource = dtResult;
                }
            }, null, "提示", "正在加载商品信息，请稍后...");



        }

        /// <summary>
        /// 查询药品采购退货（药库入库）
        /// </summary>
        public void m_mthQueryCGTH00002()
        {
            // Same flow as m_mthQuerySPCG00000 but driven by cmbYK2 and the second pair of date
            // pickers; its grid is the one later read by m_mthRedoUploadDrugInfo_CD,
            // m_mthUploadCGTHInfo_CD and m_mthDeleteCGTH00002.
            string YK = null;
            if (m_objViewer.cmbYK2.SelectedItem != null)
            {
                YK = m_objViewer.cmbYK2.SelectedValue.ToString();
            }
            else
            {
                UtilHelper.ShowWarn("请选择药库", "医保智能监管系统提示");
                return;
            }
            if (m_objViewer.dtpStart1.Value > m_objViewer.dtpEnd1.Value)
            {
                UtilHelper.ShowWarn("开始日期不能晚于结束日期", "医保智能监管系统提示");
                return;
            }
            m_objViewer.dgvDetailCGTH00001.DataSource = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                // The pickers are read again inside the callback, so the range sent is whatever
                // they hold when the callback runs, and the result lands in dtResult1.
                long lngRes = objDomain1.m_lngGetCGTH00001(YK, m_objViewer.dtpStart1.Value, m_objViewer.dtpEnd1.Value, out dtResult1);
                if (dtResult1 != null && dtResult1.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailCGTH00001.DataSource = dtResult1;
                }
            }, null, "提示", "正在加载信息，请稍后...");
        }

        /// <summary>
        /// 查询药品库存（药库入库、药房入库）
        /// </summary>
        public void m_mthQuerySPKC00003()
        {
            // Takes the storage place from cmbYK4, whose source is switched between dtYF and dtYK
            // by m_thChange2; without a selection the method warns and stops.
            string YKCode = null;
            if (m_objViewer.cmbYK4.SelectedItem != null)
            {
                YKCode = m_objViewer.cmbYK4.SelectedValue.ToString();
            }
            else
            {
                UtilHelper.ShowWarn("请选择药库或药房", "医保智能监管系统提示");
                return;
            }
            // The index of cmbYF4 is passed as a type code, so the order of that combo's items
            // decides which kind of place is queried; it is read unchecked, so -1 reaches the
            // domain call when nothing is picked there.
            int type = m_objViewer.cmbYF4.SelectedIndex;


            m_objViewer.dgvDetailSPKC00003.DataSource = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                // Unlike the dated queries, this one takes no date range; only the type and place
                // select the rows.
                long lngRes = objDomain1.m_lngGetSPKC00003(type, YKCode, out dtResult3);
                if (dtResult3 != null && dtResult3.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailSPKC00003.DataSource = dtResult3;
                }
            }, null, "提示", "正在加载信息，请稍后...");


        }

        /// <summary>
        /// 查询库存变更（药库入库，药库出库）
        /// </summary>
        public void m_mthQueryKCBG00003()
        {
            // Needs at least one of cmbYK3 or cmbYF3 picked; SelectedIndex is -1 when nothing is
            // selected, so the warning fires only when both are -1.
            if (m_objViewer.cmbYK3.SelectedIndex < 0 && m_objViewer.cmbYF3.SelectedIndex < 0)
            {
                UtilHelper.ShowWarn("请选择药房或药库", "医保智能监管系统提示");
                return;
            }
            string YF = null;
            string YK = null;
            string CRKLX = null;
            if (m_objViewer.cmbYF3.SelectedValue != null)
            {
                YF = m_objViewer.cmbYF3.SelectedValue.ToString();
            }
            // YK carries the selected index of cmbYK3 as text, for example "0" or "1", while YF
            // carries the ValueMember of cmbYF3.
            if (m_objViewer.cmbYK3.SelectedItem != null) YK = m_objViewer.cmbYK3.SelectedIndex.ToString();

            // Both the direction combo cmbCRK and the type combo cmbCRKLX must be picked; CRKLX is
            // the type combo's value.
            if (m_objViewer.cmbCRK.SelectedItem != null && m_objViewer.cmbCRKLX.SelectedItem != null)
            {
                CRKLX = m_objViewer.cmbCRKLX.SelectedValue.ToString();
            }
            else
            {
                UtilHelper.ShowWarn("请先选择出入库类型", "医保智能监管系统提示");
                return;
            }
            if (m_objViewer.dtpStart2.Value > m_objViewer.dtpEnd2.Value)
            {
                UtilHelper.ShowWarn("开始日期不能晚于结束日期", "医保智能监管系统提示");
                return;
            }
            // cmbCRK's index is the direction passed to the query; m_mthUpdateKCBG00003 reads the
            // same combo again at upload time to choose between the two type converters, so
            // changing it between query and upload changes the codes sent.
            int type = m_objViewer.cmbCRK.SelectedIndex;


            m_objViewer.dgvDetailKCBG00002.DataSource = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                // The result lands in dtResult2 and is shown in dgvDetailKCBG00002, the grid the
                // stock-change upload and delete read.
                long lngRes = objDomain1.m_lngGetKCBG00003(CRKLX, YK, YF, type, m_objViewer.dtpStart2.Value, m_objViewer.dtpEnd2.Value, out dtResult2);
                if (dtResult2 != null && dtResult2.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailKCBG00002.DataSource = dtResult2;
                }
            }, null, "提示", "正在加载信息，请稍后...");

        }

        /// <summary>
        /// 药房下拉列表加载
        /// </summary>
        public void m_mthLoadYF()
        {
            // Loads the pharmacy list once and spreads it to seven combos; cmbYF3 gets dtYF
            // itself, the same instance m_thChange binds, and every other combo gets its own copy.
            dtYF = new DataTable();
            long lngRes = objDomain1.m_lngGetYF(out dtYF);
            // Nothing is bound when the lookup returns a non-positive code or no rows, so the
            // combos keep whatever source they had.
            if (lngRes > 0 && dtYF.Rows.Count > 0)
            {
                this.m_objViewer.cmbYF3.DataSource = dtYF;
                this.m_objViewer.cmbYF3.DisplayMember = "name";
                this.m_objViewer.cmbYF3.ValueMember = "id";

                // DataTable.Copy gives each combo a separate table; combos bound to one shared
                // table in the same binding context move their selection together, so the copies
                // let each combo keep its own selection.
                this.m_objViewer.cmbYF6.DataSource = dtYF.Copy();
                this.m_objViewer.cmbYF6.DisplayMember = "name";
                this.m_objViewer.cmbYF6.ValueMember = "id";

                this.m_objViewer.cmbYF8.DataSource = dtYF.Copy();
                this.m_objViewer.cmbYF8.DisplayMember = "name";
                this.m_objViewer.cmbYF8.ValueMember = "id";

                this.m_objViewer.cmbYF9.DataSource = dtYF.Copy();
                this.m_objViewer.cmbYF9.DisplayMember = "name";
                this.m_objViewer.cmbYF9.ValueMember = "id";

                // cmbYK4 also receives dtYK from m_mthLoadYK and from m_thChange2, and dtYF from
                // m_thChange2; whichever of these runs last decides its list.
                this.m_objViewer.cmbYK4.DataSource = dtYF.Copy();
                this.m_objViewer.cmbYK4.DisplayMember = "name";
                this.m_objViewer.cmbYK4.ValueMember = "id";

                this.m_objViewer.cmbKF5.DataSource = dtYF.Copy();
                this.m_objViewer.cmbKF5.DisplayMember = "name";
                this.m_objViewer.cmbKF5.ValueMember = "id";

                this.m_objViewer.cmbYF7.DataSource = dtYF.Copy();
                this.m_objViewer.cmbYF7.DisplayMember = "name";
                this.m_objViewer.cmbYF7.ValueMember = "id";
            }
        }
        /// <summary>
        /// 药房下拉列表加载
        /// </summary>
        public void m_mthLoadYF1()
        {
            // Fills the public dtYF1 through the same lookup without binding anything; the return
            // code is not checked and dtYF1 becomes whatever the out parameter returns.
            long lngRes = objDomain1.m_lngGetYF(out dtYF1);
        }
        /// <summary>
        /// 药库下拉列表加载
        /// </summary>
        public void m_mthLoadYK()
        {
            // Binds one shared dtYK to four combos; because the same instance is used with no
            // copy, these combos share one selection position within a binding context, so picking
            // a store in one moves the others.
            dtYK = new DataTable();
            long lngRes = objDomain1.m_lngGetYK(out dtYK);
            if (lngRes > 0 && dtYK.Rows.Count > 0)
            {
                // DisplayMember and ValueMember are set before DataSource here, while m_mthLoadYF
                // sets them after; the columns are named "NAME" and "ID" here but "name" and "id"
                // in the three m_thChange methods, which bind this same table.
                this.m_objViewer.cmbYK4.DisplayMember = "NAME";//药库
                this.m_objViewer.cmbYK4.ValueMember = "ID";
                this.m_objViewer.cmbYK4.DataSource = dtYK;

                this.m_objViewer.cmbYK.DisplayMember = "NAME";//药库
                this.m_objViewer.cmbYK.ValueMember = "ID";
                this.m_objViewer.cmbYK.DataSource = dtYK;

                this.m_objViewer.cmbYK2.DisplayMember = "NAME";//药库
                this.m_objViewer.cmbYK2.ValueMember = "ID";
                this.m_objViewer.cmbYK2.DataSource = dtYK;

                this.m_objViewer.cmbYK8.DisplayMember = "NAME";//药库
                this.m_objViewer.cmbYK8.ValueMember = "ID";
                this.m_objViewer.cmbYK8.DataSource = dtYK;
            }

        }
        /// <summary>
        /// 药库下拉列表加载
        /// </summary>
        public void m_mthLoadYK1()
        {
            // Fills the public dtYK1 through m_lngGetYK without binding anything and without
            // checking the return code.
            long lngRes = objDomain1.m_lngGetYK(out dtYK1);
        }
        /// <summary>
        /// 出入库下拉加载
        /// </summary>
        public void m_mthLoadCRK()
        {

        }
        /// <summary>
        /// 出入库类型下拉菜单
        /// </summary>
        public void m_mthLoadCRKLX()
        {
            // Fills the public dtCRLX from m_lngGetCRKLX; nothing in this class binds it, so
            // cmbCRKLX, which m_mthQueryKCBG00003 reads, gets its list elsewhere.
            long lngRes = objDomain1.m_lngGetCRKLX(out dtCRLX);
        }
        /// <summary>
        ///病人类型下拉菜单
        /// </summary>
        public void m_mthLoadBRLX()
        {
            // Fills the public dtBRLX from m_lngGetBRLX without binding it or checking the return
            // code.
            long lngRes = objDomain1.m_lngGetBRLX(out dtBRLX);
        }

        /// <summary>
        /// 查询药品盘盈
        /// </summary>
        public void m_mthQuerySPPC00004()
        {
            // Requires a kind in cmbYFYK5 and then a concrete place in cmbKF5; cmbKF5's list
            // follows the kind through m_thChange3.
            string KF = null;
            string YFYK = null;
            if (m_objViewer.cmbYFYK5.SelectedIndex >= 0)
            {
                // The kind is sent as a 1-based index: the first item gives "1" and the second
                // gives "2".
                YFYK = (m_objViewer.cmbYFYK5.SelectedIndex + 1).ToString();
                if (m_objViewer.cmbKF5.SelectedValue != null)
                {
                    KF = m_objViewer.cmbKF5.SelectedValue.ToString();
                }
                else
                {
                    MessageBox.Show("请选择具体库房", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("请先选择药房/药库", "提示");
                return;
            }
            if (m_objViewer.dtpStart3.Value > m_objViewer.dtpEnd3.Value)
            {
                UtilHelper.ShowWarn("开始日期不能晚于结束日期", "医保智能监管系统提示");
                return;
            }
            m_objViewer.dgvDetailSPPC00004.DataSource = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                // KF and YFYK are never null here, because both missing-selection cases return
                // earlier.
                long lngRes = objDomain1.m_lngGetSPPC00004(KF, YFYK, m_objViewer.dtpStart3.Value, m_objViewer.dtpEnd3.Value, out dtResult4);
                if (dtResult4 != null && dtResult4.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailSPPC00004.DataSource = dtResult4;
                }
            }, null, "提示", "正在加载信息，请稍后...");


        }
        /// <summary>
        /// 查询药品销售
        /// </summary>
        public void m_mthQuerySPXS00005()
        {
            // Pharmacy and an optional cmbCF filter feed the sales query; only the date check can
            // stop the method.
            string YF = null;
            string CF = null;
            if (m_objViewer.cmbYF6.SelectedValue != null)
            {
                YF = m_objViewer.cmbYF6.SelectedValue.ToString();
            }
            else
            {
                // This warning does not return, so the query still runs with YF null after the
                // user closes the box.
                MessageBox.Show("请选择药房", "提示");

            }
            // cmbCF exposes SelectItemValue rather than SelectedValue; a null value leaves CF null
            // and it is passed on that way.
            if (this.m_objViewer.cmbCF.SelectItemValue != null)
            {
                CF = this.m_objViewer.cmbCF.SelectItemValue.ToString();
            }
            if (m_objViewer.dtpStart4.Value > m_objViewer.dtpEnd4.Value)
            {
                UtilHelper.ShowWarn("开始日期不能晚于结束日期", "医保智能监管系统提示");
                return;
            }
            m_objViewer.dgvDetailSPXS00005.DataSource = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                long lngRes = objDomain1.m_lngGetSPXS00005(YF, CF, m_objViewer.dtpStart4.Value, m_objViewer.dtpEnd4.Value, out dtResult5);
                if (dtResult5 != null && dtResult5.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailSPXS00005.DataSource = dtResult5;
                }
            }, null, "提示", "正在加载信息，请稍后...");
        }
        /// <summary>
        /// 查询医保药品销售退货
        /// </summary>
        public void m_mthQueryXSTH00006()
        {
            // Like the sales query but using cmbYF7, cmbCF7 and the sixth date pickers; both
            // missing-selection warnings let the method continue, so YF or CF may reach the query
            // as null.
            string YF = null;
            string CF = null;
            if (m_objViewer.cmbYF7.SelectedItem != null)
            {
                YF = m_objViewer.cmbYF7.SelectedValue.ToString();
            }
            else
            {
                MessageBox.Show("请选择药房", "提示");

            }
            if (this.m_objViewer.cmbCF7.SelectItemValue != null)
            {
                CF = this.m_objViewer.cmbCF7.SelectItemValue.ToString();
            }
            else
            {
                MessageBox.Show("请选择处方", "提示");
            }
            if (m_objViewer.dtpStart6.Value > m_objViewer.dtpEnd6.Value)
            {
                UtilHelper.ShowWarn("开始日期不能晚于结束日期", "医保智能监管系统提示");
                return;
            }
            m_objViewer.dgvDetailXSTH00006.DataSource = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                // The result lands in dtResult6 and is shown in dgvDetailXSTH00006, the grid the
                // sales-return upload and delete read.
                long lngRes = objDomain1.m_lngGetXSTH00006(YF, CF, m_objViewer.dtpStart6.Value, m_objViewer.dtpEnd6.Value, out dtResult6);
                if (dtResult6 != null && dtResult6.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailXSTH00006.DataSource = dtResult6;
                }
            }, null, "提示", "正在加载信息，请稍后...");
        }

        /// <summary>
        /// 药企信息新增（医药机构信息）
        /// </summary>
        public void m_mthQuerySPQY00008()
        {
            // Needs no date range; YF and YK come from cmbYF8 and cmbYK8, and either may be null
            // after its warning, since neither warning returns.
            string YF = null;
            string YK = null;
            if (m_objViewer.cmbYF8.SelectedItem != null)
            {
                // Only this read uses ?., so a selected item with a null value yields null here
                // instead of throwing.
                YF = m_objViewer.cmbYF8.SelectedValue?.ToString();
            }
            else
            {
                MessageBox.Show("请选择药房", "提示");
            }
            if (m_objViewer.cmbYK8.SelectedItem != null)
            {
                YK = m_objViewer.cmbYK8.SelectedValue.ToString();
            }
            else
            {
                MessageBox.Show("请选择药房", "提示");
            }
            m_objViewer.dgvDetailQYXX00008.DataSource = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                long lngRes = objDomain1.m_lngGetQYXX00008(YF, YK, out dtResult8);
                if (dtResult8 != null && dtResult8.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailQYXX00008.DataSource = dtResult8;
                }
            }, null, "提示", "正在加载信息，请稍后...");
        }

        /// <summary>
        /// 查询药品验收（现为科室领药出库）
        /// </summary>
        public void m_mthQuerySPLY00009()
        {
            // Reads cmbYF9 and the fifth date pickers; a missing pharmacy only warns, and no
            // start-before-end check is made, so a reversed range goes to m_lngGetSPLY00009 as
            // given.
            string YF = null;
            if (m_objViewer.cmbYF9.SelectedValue != null)
            {
                YF = m_objViewer.cmbYF9.SelectedValue.ToString();
            }
            else
            {
                MessageBox.Show("请选择药房", "提示");
            }
            m_objViewer.dgvDetailSPLY00009.DataSource = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                long lngRes = objDomain1.m_lngGetSPLY00009(YF, m_objViewer.dtpStart5.Value, m_objViewer.dtpEnd5.Value, out dtResult9);
                if (dtResult9 != null && dtResult9.Rows.Count > 0)
                {
                    m_objViewer.dgvDetailSPLY00009.DataSource = dtResult9;
                }
            }, null, "提示", "正在加载信息，请稍后...");
        }


        #region 医保数据接口上传

        /// <summary>
        /// 药品采购
        /// </summary> 
        public void m_mthUpdateSPCG00000()
        {
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            // Collects the rows whose first cell reads as true; EditedFormattedValue includes an
            // edit still in progress, so a box ticked without leaving the cell still counts.
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPCG00000.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue?.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // maxRow is the number of 500-row batches, rounded up: 1,200 chosen rows give 3
            // batches of 500, 500 and 200. With 500 or fewer, including none, the whole list
            // becomes a single batch.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    // j runs from i*500 to the smaller of (i+1)*500 and the total, so only the
                    // last batch can be short.
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }

            // Both counters are captured by the callback below and read after WaittingForWork
            // returns to choose the summary message.
            int successCount = 0;
            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();

            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    List<string> listSeriesID = new List<string>();
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        // A fresh request is built for every row, so each row becomes its own
                        // Excute call; the batches only shape the progress text.
                        APi3503_vo inputVo = new APi3503_vo();
                        inputVo.purcinfo = new RequestApi3503_data_Vo();
                        // i is 0-based, so the first row of a batch shows as 0 of the batch size,
                        // while the batch number is shown 1-based.
                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        DataGridViewRow dr = itemList[i];
                        //对应API接口参数
                        inputVo.purcinfo = new RequestApi3503_data_Vo();
                        // Every field is copied from the cell named after it with the suffix _1;
                        // ?. turns a null cell value into a null field rather than an exception.
                        inputVo.purcinfo.prod_stoin_id = dr.Cells["prod_stoin_id_1"].Value?.ToString();
                        inputVo.purcinfo.prod_type = dr.Cells["prod_type_1"].Value?.ToString();
                        inputVo.purcinfo.ord_no = dr.Cells["ord_no_1"].Value?.ToString();
                        inputVo.purcinfo.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_1"].Value?.ToString();
                        inputVo.purcinfo.fixmedins_hilist_name = dr.Cells["fixmedins_hilist_name_1"].Value?.ToString();
                        inputVo.purcinfo.fixmedins_bchno = dr.Cells["fixmedins_bchno_1"].Value?.ToString();
                        inputVo.purcinfo.dynt_no = dr.Cells["dynt_no_1"].Value?.ToString();
                        inputVo.purcinfo.manu_lotnum = dr.Cells["manu_lotnum_1"].Value?.ToString();
                        inputVo.purcinfo.aprvno = dr.Cells["aprvno_1"].Value?.ToString();
                        inputVo.purcinfo.barcode = dr.Cells["barcode_1"].Value?.ToString();
                        inputVo.purcinfo.manu_date = dr.Cells["manu_date_1"].Value?.ToString();
                        inputVo.purcinfo.expy_end = dr.Cells["expy_end_1"].Value?.ToString();
                        inputVo.purcinfo.finl_trns_pric = dr.Cells["finl_trns_pric_1"].Value?.ToString();
                        // Parsed and reformatted with four decimals, so "12.5" becomes "12.5000";
                        // a null value converts to 0 and gives "0.0000", and text that is not a
                        // number throws FormatException.
                        inputVo.purcinfo.purc_retn_cnt = Convert.ToDouble(dr.Cells["purc_retn_cnt_1"].Value?.ToString()).ToString("0.0000");
                        inputVo.purcinfo.purc_invo_no_one = dr.Cells["purc_invo_no_one_1"]?.Value.ToString();
                        // Both the first invoice number and invoiceseqno_one are taken from the
                        // purc_invo_no_one_1 cell, and the second invoice pair is always sent as
                        // empty strings.
                        inputVo.purcinfo.invoiceseqno_one = dr.Cells["purc_invo_no_one_1"]?.Value.ToString();
                        inputVo.purcinfo.purc_invo_no_two = "";
                        inputVo.purcinfo.invoiceseqno_two = "";
                        inputVo.purcinfo.purc_retn_stoin_time = dr.Cells["purc_retn_stoin_time_1"].Value?.ToString();
                        inputVo.purcinfo.purc_retn_opter_name = dr.Cells["purc_retn_opter_name_1"].Value?.ToString();
                        inputVo.purcinfo.prod_geay_flag = dr.Cells["prod_geay_flag_1"].Value?.ToString();
                        inputVo.purcinfo.inspperson = dr.Cells["inspperson_1"].Value?.ToString();
                        inputVo.purcinfo.inspdate = dr.Cells["inspdate_1"].Value?.ToString();
                        inputVo.purcinfo.spler_code = dr.Cells["spler_code_1"].Value?.ToString();
                        inputVo.purcinfo.spler_name = dr.Cells["spler_name_1"].Value?.ToString();
                        inputVo.purcinfo.spler_pmtno = dr.Cells["spler_pmtno_1"].Value?.ToString();
                        // The manufacturer text passes through SubStringEx(10) before it is sent.
                        inputVo.purcinfo.manufacturer = dr.Cells["manufacturer_1"].Value?.ToString().SubStringEx(10);
                        inputVo.purcinfo.memo = dr.Cells["memo_1"].Value?.ToString();
                        inputVo.purcinfo.med_list_codg = dr.Cells["med_list_codg_1"].Value?.ToString();
                        inputVo.purcinfo.prodentp_name = dr.Cells["prodentp_name_1"].Value?.ToString();
                        inputVo.purcinfo.purc_invo_codg = dr.Cells["purc_invo_codg_1"].Value?.ToString();
                        inputVo.purcinfo.purc_invo_no = dr.Cells["purc_invo_no_1"].Value?.ToString();
                        inputVo.purcinfo.rx_flag = dr.Cells["rx_flag_1"].Value?.ToString();
                        listSeriesID = new List<string>();
                        listSeriesID.Add(dr.Cells["prod_stoin_id_1"].ToString());
                        // The code treats any non-zero infcode as a failure and records the
                        // request and the response together for the failure dialog.
                        ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<APi3503_vo, ResponseApi_Vo>(inputVo);
                        if (resultData.infcode != 0)
                        {
                            errorList.Add(new Viewer.ApiResultError { 入参 = inputVo, 出参 = resultData });
                        }
                        else if (resultData.output.result == null || resultData.output.result.Count == 0)
                        {
                            // A row counts as a success only when infcode is 0 and output.result
                            // is null or empty; a zero infcode that comes back with result entries
                            // is neither counted nor listed.
                            successCount++;
                        }

                    }
                }
            }, null);
            // Equal counts mean every chosen row succeeded, which also holds when no row was
            // chosen; any shortfall shows either a full-failure warning or a partial-success note
            // before the failure list.
            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                // The failure list opens modally and the using block disposes it once it closes;
                // it receives errorList as built, which can be empty when the shortfall came only
                // from rows that were neither counted nor listed.
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 药品采购退货--入库撤销
        /// </summary>
        public void m_mthUploadCGTHInfo_CD()
        {
            // Uploads the chosen rows of the CGTH grid as API3504_vo requests, one per row, with
            // the same 500-row batching, counting and summary as the purchase upload.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailCGTH00001.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // Same rounding as the purchase upload: 501 chosen rows give two batches of 500 and 1.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();
            int successCount = 0;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        API3504_vo inputVo = new API3504_vo();
                        inputVo.purcinfo = new RequestApi3504_data_Vo();

                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        DataGridViewRow dr = itemList[i];
                        // These reads use Value.ToString() without ?.; cells bound from a
                        // DataTable hold DBNull for empty fields, which prints as an empty string,
                        // but a cell whose Value is null throws NullReferenceException.
                        inputVo.purcinfo.prod_retn_id = dr.Cells["prod_retn_id_2"].Value.ToString();
                        inputVo.purcinfo.prod_stoin_id = dr.Cells["prod_stoin_id_2"].Value.ToString();
                        inputVo.purcinfo.prod_type = dr.Cells["prod_type_2"].Value.ToString();
                        inputVo.purcinfo.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_2"].Value.ToString();
                        inputVo.purcinfo.fixmedins_hilist_name = dr.Cells["fixmedins_hilist_name_2"].Value.ToString();
                        inputVo.purcinfo.ord_no = dr.Cells["ord_no_2"].Value.ToString();
                        inputVo.purcinfo.fixmedins_bchno = dr.Cells["fixmedins_bchno_2"].Value.ToString();
                        inputVo.purcinfo.manu_date = dr.Cells["manu_date_2"].Value.ToString();
                        inputVo.purcinfo.expy_end = dr.Cells["expy_end_2"].Value.ToString();
                        inputVo.purcinfo.finl_trns_pric = dr.Cells["finl_trns_pric_2"].Value.ToString();
                        inputVo.purcinfo.purc_retn_cnt = dr.Cells["purc_retn_cnt_2"].Value.ToString();
                        inputVo.purcinfo.purc_invo_codg = dr.Cells["purc_invo_codg_2"].Value.ToString();
                        inputVo.purcinfo.purc_invo_no = dr.Cells["purc_invo_no_2"].Value.ToString();
                        inputVo.purcinfo.purc_retn_stoin_time = dr.Cells["purc_retn_stoin_time_2"].Value.ToString();
                        inputVo.purcinfo.purc_retn_opter_name = dr.Cells["purc_retn_opter_name_2"].Value.ToString();
                        inputVo.purcinfo.manu_lotnum = dr.Cells["manu_lotnum_2"].Value.ToString();
                        inputVo.purcinfo.aprvno = dr.Cells["aprvno_2"].Value.ToString();
                        inputVo.purcinfo.barcode = dr.Cells["barcode_2"].Value.ToString();
                        inputVo.purcinfo.spler_code = dr.Cells["spler_code_2"].Value.ToString();
                        inputVo.purcinfo.spler_name = dr.Cells["spler_name_2"].Value.ToString();
                        inputVo.purcinfo.spler_pmtno = dr.Cells["spler_pmtno_2"].Value.ToString();
                        inputVo.purcinfo.manufacturer = dr.Cells["manufacturer_2"].Value.ToString();
                        inputVo.purcinfo.sup_address = dr.Cells["sup_address_2"].Value.ToString();
                        inputVo.purcinfo.checkperson = dr.Cells["checkperson_2"].Value.ToString();
                        inputVo.purcinfo.checkdate = dr.Cells["checkdate_2"].Value.ToString();
                        inputVo.purcinfo.memo = dr.Cells["memo_2"].Value.ToString();
                        inputVo.purcinfo.medins_prod_purc_no = dr.Cells["medins_prod_purc_no_2"].Value.ToString();
                        inputVo.purcinfo.med_list_codg = dr.Cells["med_list_codg_2"].Value.ToString();
                        inputVo.purcinfo.rx_flag = dr.Cells["rx_flag_2"].Value.ToString();
                        List<string> listSeriesID = new List<string>();
                        listSeriesID.Add(dr.Cells["prod_stoin_id_2"].Value.ToString());
                        // Every cell here ends in _2, the CGTH grid's column suffix; a renamed
                        // grid column makes its line throw ArgumentException from the cell
                        // indexer.
                        ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3504_vo, ResponseApi_Vo>(inputVo);
                        if (resultData.infcode != 0)
                        {
                            errorList.Add(new Viewer.ApiResultError { 入参 = inputVo, 出参 = resultData });
                        }
                        else if (resultData.output.result == null || resultData.output.result.Count == 0)
                        {
                            successCount++;
                        }

                    }
                }
            }, null);

            // Same summary rule as the purchase upload: all succeeded, none succeeded, or a
            // partial count, followed by the failure list whenever the counts differ.
            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }

        /// <summary>
        ///库存变更
        /// </summary>
        public void m_mthUpdateKCBG00003()
        {
            // Uploads chosen stock-change rows as API3502_vo requests; the change-type text in
            // each row is converted to a code before sending.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailKCBG00002.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // 500 rows per batch; for example 750 chosen rows give batches of 500 and 250.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();
            int successCount = 0;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        API3502_vo inputVo = new API3502_vo();
                        inputVo.invinfo = new RequestApi3502_data_Vo();

                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        DataGridViewRow dr = itemList[i];
                        string str = dr.Cells["inv_chg_type_3"].Value.ToString();
                        string strYbType = string.Empty;
                        // Index 0 of cmbCRK selects ConvertInvchgtypeRK and any other index
                        // ConvertInvchgtypeCK; the combo is read for each row at upload time. For
                        // example, "盘盈入库" with index 0 becomes "103".
                        if (m_objViewer.cmbCRK.SelectedIndex == 0)
                        {
                            inputVo.invinfo.inv_chg_type = ConvertInvchgtypeRK(dr.Cells["inv_chg_type_3"].Value.ToString());
                        }
                        else
                        {
                            inputVo.invinfo.inv_chg_type = ConvertInvchgtypeCK(dr.Cells["inv_chg_type_3"].Value.ToString());
                        }
                        // Remaining fields are copied as text from the _3 cells; pric, cnt and
                        // inv_cnt are sent exactly as the grid prints them, with no number
                        // formatting.
                        inputVo.invinfo.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_3"].Value.ToString();
                        inputVo.invinfo.fixmedins_hilist_name = dr.Cells["fixmedins_hilist_name_3"].Value.ToString();
                        inputVo.invinfo.fixmedins_bchno = dr.Cells["fixmedins_bchno_3"].Value.ToString();
                        inputVo.invinfo.pric = dr.Cells["pric_3"].Value.ToString();
                        inputVo.invinfo.cnt = dr.Cells["cnt_3"].Value.ToString();
                        inputVo.invinfo.inv_chg_time = dr.Cells["inv_chg_time_3"].Value.ToString();
                        inputVo.invinfo.inv_chg_opter_name = dr.Cells["inv_chg_opter_name_3"].Value.ToString();
                        inputVo.invinfo.prod_stoin_id = dr.Cells["prod_stoin_id_3"].Value.ToString();
                        inputVo.invinfo.memo = dr.Cells["memo_3"].Value.ToString();
                        inputVo.invinfo.med_list_codg = dr.Cells["med_list_codg_3"].Value.ToString();
                        inputVo.invinfo.trdn_flag = dr.Cells["trdn_flag_3"].Value.ToString();
                        inputVo.invinfo.inv_cnt = dr.Cells["inv_cnt_3"].Value.ToString();
                        List<string> listSeriesID = new List<string>();
                        listSeriesID.Add(dr.Cells["prod_stoin_id_3"].Value.ToString());
                        // A row with a null or empty prod_stoin_id is counted as a success without
                        // any call, so it adds to the success total and never reaches the failure
                        // list.
                        if (string.IsNullOrEmpty(inputVo.invinfo.prod_stoin_id))
                        {
                            //医嘱增加的情况  没有对应
                            successCount++;
                        }
                        else
                        {
                            // Only rows with a prod_stoin_id reach Excute, and their outcome is
                            // judged by the same infcode and result rule as the other uploads.
                            ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3502_vo, ResponseApi_Vo>(inputVo);
                            if (resultData.infcode != 0)
                            {
                                errorList.Add(new Viewer.ApiResultError { 出参 = resultData, 入参 = inputVo });
                            }
                            else if (resultData.output.result == null || resultData.output.result.Count == 0)
                            {
                                successCount++;
                            }
                        }
                    }
                }
            }, null);
            // Because skipped rows were counted as successes, a selection made only of such rows
            // reports "全部上传成功" without any call having been made.
            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 药品库存
        /// </summary>
        public void m_mthUpdateSPKC00003()
        {
            // Uploads chosen stock rows as API3568_vo requests, one per row, with the same
            // batching and summary as the other uploads.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPKC00003.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // 500 rows per batch; for example 1,000 chosen rows give exactly two full batches and
            // no short one.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }

            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();
            int successCount = 0;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        List<string> listSeriesID = new List<string>();
                        API3568_vo inputVo = new API3568_vo();
                        inputVo.invinfo = new RequestApi3568_data_Vo();
                        DataGridViewRow dr = itemList[i];
                        inputVo.invinfo.prod_type = dr.Cells["prod_type_4"].Value.ToString();
                        inputVo.invinfo.fixmedins_code_std = "*";
                        inputVo.invinfo.prod_stoin_id = dr.Cells["prod_stoin_id_4"].Value.ToString();
                        inputVo.invinfo.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_4"].Value.ToString();
                        inputVo.invinfo.fixmedins_hilist_name = dr.Cells["fixmedins_hilist_name_4"].Value.ToString();
                        inputVo.invinfo.ord_no = dr.Cells["ord_no_4"].Value.ToString();
                        inputVo.invinfo.fixmedins_bchno = dr.Cells["fixmedins_bchno_4"].Value.ToString();
                        inputVo.invinfo.inv_cnt = dr.Cells["inv_cnt_4"].Value.ToString();
                        inputVo.invinfo.pric = dr.Cells["pric_4"].Value.ToString();
                        inputVo.invinfo.stockstatus = dr.Cells["stockstatus_4"].Value.ToString();
                        inputVo.invinfo.indate = dr.Cells["indate_4"].Value.ToString();
                        inputVo.invinfo.indaynum = dr.Cells["indaynum_4"].Value.ToString();
                        inputVo.invinfo.expy_end = dr.Cells["expy_end_4"].Value.ToString();
                        // An empty manufacture date is replaced by "0001-01-01", so the field is
                        // never sent empty; a DBNull cell prints as empty and takes this default
                        // too.
                        if (string.IsNullOrEmpty(dr.Cells["manu_date_4"].Value.ToString())) inputVo.invinfo.manu_date = "0001-01-01"; else inputVo.invinfo.manu_date = dr.Cells["manu_date_4"].Value.ToString();
                        inputVo.invinfo.manu_lotnum = dr.Cells["manu_lotnum_4"].Value.ToString();
                        inputVo.invinfo.barcode = dr.Cells["barcode_4"].Value.ToString();
                        inputVo.invinfo.spler_code = dr.Cells["spler_code_4"].Value.ToString();
                        inputVo.invinfo.spler_name = dr.Cells["spler_name_4"].Value.ToString();
                        inputVo.invinfo.storageroomname = dr.Cells["storageroomname_4"].Value.ToString();
                        inputVo.invinfo.memo = dr.Cells["memo_4"].Value.ToString();
                        inputVo.invinfo.med_list_codg = dr.Cells["med_list_codg_4"].Value.ToString();
                        inputVo.invinfo.vali_flag = "1";
                        listSeriesID.Add(dr.Cells["prod_stoin_id_4"].Value.ToString());
                        ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3568_vo, ResponseApi_Vo>(inputVo);
                        if (resultData.infcode != 0)
                        {
                            errorList.Add(new Viewer.ApiResultError { 出参 = resultData, 入参 = inputVo });
                        }
                        else if (resultData.output.result == null || resultData.output.result.Count == 0)
                        {
                            successCount++;
                        }

                    }
                }
            }, null);

            // The summary compares the success count with all chosen rows, since every row here
            // makes a call.
            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 药品盘盈 
        /// </summary>
        public void m_mthUpdateSPPC00004()
        {
            // Uploads chosen inventory-gain rows as API3501_vo requests from the _5 cells.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPPC00004.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // 500 rows per batch, rounded up, as in the other uploads.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();
            int successCount = 0;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    List<string> listSeriesID = new List<string>();
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        API3501_vo inputVo = new API3501_vo();
                        inputVo.invinfo = new RequestApi3501_data_Vo();
                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        DataGridViewRow dr = itemList[i];
                        inputVo.invinfo.prod_stoin_id = dr.Cells["prod_stoin_id_5"].Value.ToString();
                        inputVo.invinfo.prod_type = dr.Cells["prod_type_5"].Value.ToString();
                        inputVo.invinfo.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_5"].Value.ToString();
                        inputVo.invinfo.fixmedins_hilist_name = dr.Cells["fixmedins_hilist_name_5"].Value.ToString();
                        inputVo.invinfo.ord_no = dr.Cells["ord_no_5"].Value.ToString();
                        inputVo.invinfo.fixmedins_bchno = dr.Cells["fixmedins_bchno_5"].Value.ToString();
                        inputVo.invinfo.invdate = dr.Cells["invdate_5"].Value.ToString();
                        inputVo.invinfo.inv_cnt = dr.Cells["inv_cnt_5"].Value.ToString();
                        inputVo.invinfo.pric = dr.Cells["pric_5"].Value.ToString();
                        inputVo.invinfo.manu_lotnum = dr.Cells["manu_lotnum_5"].Value.ToString();
                        inputVo.invinfo.batch_number = dr.Cells["batch_number_5"].Value.ToString();
                        inputVo.invinfo.manu_date = dr.Cells["manu_date_5"].Value.ToString();
                        inputVo.invinfo.expy_end = dr.Cells["expy_end_5"].Value.ToString();
                        inputVo.invinfo.spler_code = dr.Cells["spler_code_5"].Value.ToString();
                        inputVo.invinfo.spler_name = dr.Cells["spler_name_5"].Value.ToString();
                        inputVo.invinfo.storageroomname = dr.Cells["storageroomname_5"].Value.ToString();
                        inputVo.invinfo.stockstatus = dr.Cells["stockstatus_5"].Value.ToString();
                        inputVo.invinfo.memo = dr.Cells["memo_5"].Value.ToString();
                        inputVo.invinfo.med_list_codg = dr.Cells["med_list_codg_5"].Value.ToString();
                        listSeriesID.Add(dr.Cells["prod_stoin_id_5"].Value.ToString());
                        // A row with an empty prod_stoin_id is passed over without a call and
                        // without being counted, unlike the stock-change upload; it is not in
                        // errorList either, so such rows leave a shortfall the failure list cannot
                        // show.
                        if (string.IsNullOrEmpty(inputVo.invinfo.prod_stoin_id))
                        {
                            //医嘱增加的情况  没有对应

                        }
                        else
                        {
                            // Rows with a prod_stoin_id are judged by the usual rule: non-zero
                            // infcode goes to errorList, zero with no result entries counts as
                            // success.
                            ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3501_vo, ResponseApi_Vo>(inputVo);
                            if (resultData.infcode != 0)
                            {
                                errorList.Add(new Viewer.ApiResultError { 入参 = inputVo, 出参 = resultData });
                            }
                            else if (resultData.output.result == null || resultData.output.result.Count == 0)
                            {
                                successCount++;
                            }
                        }
                    }
                }
            }, null);

            // Any row passed over above keeps successCount below the chosen total, so the summary
            // then reports a partial or full failure.
            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 药品销售
        /// </summary>
        public void m_mthUpdateSPXS00005()
        {
            // Uploads chosen sales rows as API3505_vo requests; most reads use ?. so null values
            // become null fields instead of exceptions.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPXS00005.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();
            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // 500 rows per batch, rounded up; the last batch holds the remainder.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            int successCount = 0;
            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    List<string> listSeriesID = new List<string>();
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        API3505_vo inputVo = new API3505_vo();
                        inputVo.selinfo = new RequestApi3505_data_Vo();
                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        DataGridViewRow dr = itemList[i];
                        // Each field is copied by name from the matching _6 cell with no
                        // conversion, so dates and amounts go out exactly as the grid prints them.
                        inputVo.selinfo.prod_sal_id = dr.Cells["prod_sal_id_6"].Value?.ToString();
                        inputVo.selinfo.prod_stoin_id = dr.Cells["prod_stoin_id_6"].Value?.ToString();
                        inputVo.selinfo.prod_type = dr.Cells["prod_type_6"].Value?.ToString();
                        inputVo.selinfo.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_6"].Value?.ToString();
                        inputVo.selinfo.fixmedins_hilist_name = dr.Cells["fixmedins_hilist_name_6"].Value?.ToString();
                        inputVo.selinfo.fixmedins_bchno = dr.Cells["fixmedins_bchno_6"].Value?.ToString();
                        inputVo.selinfo.prsc_dr_cert_type = dr.Cells["prsc_dr_cert_type_6"].Value?.ToString();
                        inputVo.selinfo.prsc_dr_certno = dr.Cells["prsc_dr_certno_6"].Value?.ToString();
                        inputVo.selinfo.prsc_dr_name = dr.Cells["prsc_dr_name_6"].Value?.ToString();
                        inputVo.selinfo.phar_cert_type = dr.Cells["phar_cert_type_6"].Value?.ToString();
                        inputVo.selinfo.phar_certno = dr.Cells["phar_certno_6"].Value?.ToString();
                        inputVo.selinfo.phar_name = dr.Cells["phar_name_6"].Value?.ToString();
                        inputVo.selinfo.phar_prac_cert_no = dr.Cells["phar_prac_cert_no_6"].Value?.ToString();
                        inputVo.selinfo.hi_feesetl_type = dr.Cells["hi_feesetl_type_6"]?.Value.ToString();
                        inputVo.selinfo.setl_id = dr.Cells["setl_id_6"].Value?.ToString();
                        inputVo.selinfo.mdtrt_sn = dr.Cells["mdtrt_sn_6"].Value?.ToString();
                        inputVo.selinfo.psn_no = dr.Cells["psn_no_6"].Value?.ToString();
                        inputVo.selinfo.psn_cert_type = dr.Cells["psn_cert_type_6"].Value?.ToString();
                        inputVo.selinfo.certno = dr.Cells["certno_6"].Value?.ToString();
                        inputVo.selinfo.psn_name = dr.Cells["psn_name_6"].Value?.ToString();
                        inputVo.selinfo.manu_lotnum = dr.Cells["manu_lotnum_6"].Value?.ToString();
                        inputVo.selinfo.manu_date = dr.Cells["manu_date_6"].Value?.ToString();
                        inputVo.selinfo.expy_end = dr.Cells["expy_end_6"].Value?.ToString();
                        inputVo.selinfo.trdn_flag = dr.Cells["trdn_flag_6"].Value?.ToString();
                        inputVo.selinfo.finl_trns_pric = dr.Cells["finl_trns_pric_6"].Value?.ToString();
                        inputVo.selinfo.rxno = dr.Cells["rxno_6"].Value?.ToString();
                        inputVo.selinfo.rx_circ_flag = dr.Cells["rx_circ_flag_6"].Value?.ToString();
                        inputVo.selinfo.rtal_docno = dr.Cells["rtal_docno_6"].Value?.ToString();
                        inputVo.selinfo.stoout_no = dr.Cells["stoout_no_6"].Value?.ToString();
                        inputVo.selinfo.bchno = dr.Cells["bchno_6"].Value?.ToString();
                        inputVo.selinfo.drug_trac_codg = dr.Cells["drug_trac_codg_6"].Value?.ToString();
                        inputVo.selinfo.barcode = dr.Cells["barcode_6"].Value?.ToString();
                        inputVo.selinfo.shelf_posi = dr.Cells["shelf_posi_6"].Value?.ToString();
                        inputVo.selinfo.sel_retn_cnt = dr.Cells["sel_retn_cnt_6"].Value?.ToString();
                        inputVo.selinfo.sel_retn_time = dr.Cells["sel_retn_time_6"].Value?.ToString();
                        inputVo.selinfo.sel_retn_opter_name = dr.Cells["sel_retn_opter_name_6"].Value?.ToString();
                        inputVo.selinfo.memo = dr.Cells["memo_6"].Value?.ToString();
                        inputVo.selinfo.rx_flag = dr.Cells["rx_flag_6"].Value?.ToString();
                        inputVo.selinfo.med_list_codg = dr.Cells["med_list_codg_6"].Value?.ToString();
                        listSeriesID.Add(dr.Cells["prod_stoin_id_6"].Value?.ToString());
                        // One call per row, judged by the same infcode and result rule as the
                        // other uploads.
                        ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3505_vo, ResponseApi_Vo>(inputVo);
                        if (resultData.infcode != 0)
                        {
                            errorList.Add(new Viewer.ApiResultError { 入参 = inputVo, 出参 = resultData });
                        }
                        else if (resultData.output.result == null || resultData.output.result.Count == 0)
                        {
                            successCount++;
                        }
                    }
                }
            }, null);

            // Same summary as the other uploads, with the failure list shown whenever any row did
            // not count as a success.
            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 药品销售退货
        /// </summary>
        public void m_mthUpdateXSTH00006()
        {
            // Uploads chosen sales-return rows as API3506_vo requests built from the _7 cells.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailXSTH00006.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // 500 rows per batch, rounded up, as elsewhere.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();
            int successCount = 0;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    List<string> listSeriesID = new List<string>();
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        DataGridViewRow dr = itemList[i];
                        API3506_vo inputVo = new API3506_vo();
                        // selinfo is a list, but each request carries a single entry built from
                        // one row, so the number of calls still equals the number of rows.
                        inputVo.selinfo = new List<RequestApi3506_data_Vo>();
                        RequestApi3506_data_Vo input = new RequestApi3506_data_Vo();
                        input.prod_retn_id = dr.Cells["prod_retn_id_7"].Value.ToString();
                        input.prod_stoin_id = dr.Cells["prod_stoin_id_7"].Value.ToString();
                        input.prod_type = dr.Cells["prod_type_7"].Value.ToString();
                        input.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_7"].Value.ToString();
                        input.fixmedins_hilist_name = dr.Cells["fixmedins_hilist_name_7"].Value.ToString();
                        input.fixmedins_bchno = dr.Cells["fixmedins_bchno_7"].Value.ToString();
                        input.mdtrt_sn = dr.Cells["mdtrt_sn_7"].Value.ToString();
                        input.setl_id = dr.Cells["setl_id_7"].Value.ToString();
                        input.psn_no = dr.Cells["psn_no_7"].Value.ToString();
                        input.psn_cert_type = dr.Cells["psn_cert_type_7"].Value.ToString();
                        input.certno = dr.Cells["certno_7"].Value.ToString();
                        input.psn_name = dr.Cells["psn_name_7"].Value.ToString();
                        input.manu_lotnum = dr.Cells["manu_lotnum_7"].Value.ToString();
                        input.manu_date = dr.Cells["manu_date_7"].Value.ToString();
                        input.expy_end = dr.Cells["expy_end_7"].Value.ToString();
                        input.trdn_flag = dr.Cells["trdn_flag_7"].Value.ToString();
                        input.finl_trns_pric = dr.Cells["finl_trns_pric_7"].Value.ToString();
                        input.sel_retn_cnt = dr.Cells["sel_retn_cnt_7"].Value.ToString();
                        input.sel_retn_time = dr.Cells["sel_retn_time_7"].Value.ToString();
                        input.sel_retn_opter_name = dr.Cells["sel_retn_opter_name_7"].Value.ToString();
                        input.memo = dr.Cells["memo_7"].Value.ToString();
                        input.medins_prod_sel_no = dr.Cells["medins_prod_sel_no_7"].Value.ToString();
                        input.rx_flag = dr.Cells["rx_flag_7"].Value.ToString();
                        input.med_list_codg = dr.Cells["med_list_codg_7"].Value.ToString();
                        inputVo.selinfo.Add(input);
                        listSeriesID.Add(dr.Cells["prod_stoin_id_7"].Value.ToString());

                        // The response is judged by the usual rule, and a failure keeps both the
                        // request and the response for the dialog.
                        ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3506_vo, ResponseApi_Vo>(inputVo);
                        if (resultData.infcode != 0)
                        {
                            errorList.Add(new Viewer.ApiResultError { 出参 = resultData, 入参 = inputVo });
                        }
                        else if (resultData.output.result == null || resultData.output.result.Count == 0)
                        {
                            successCount++;
                        }

                    }
                }
            }, null);
            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 药企信息
        /// </summary>
        public void m_mthUpdateQYXX00008()
        {
            // Uploads chosen enterprise rows as API3569_vo requests; it is the only upload that
            // reads no prod_stoin_id.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailQYXX00008.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // 500 rows per batch, rounded up, as elsewhere.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();
            int successCount = 0;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        API3569_vo inputVo = new API3569_vo();
                        inputVo.entpbaseinfo = new RequestApi3569_data_Vo();
                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        DataGridViewRow dr = itemList[i];
                        inputVo.entpbaseinfo.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_9"].Value.ToString();
                        inputVo.entpbaseinfo.entp_code = dr.Cells["entp_code_9"].Value.ToString();
                        inputVo.entpbaseinfo.entp_name = dr.Cells["entp_name_9"].Value.ToString();
                        inputVo.entpbaseinfo.entp_type = dr.Cells["entp_type_9"].Value.ToString();
                        // busilicperson and manager are sent as empty strings rather than taken
                        // from the grid.
                        inputVo.entpbaseinfo.busilicperson = "";
                        inputVo.entpbaseinfo.manager = "";
                        inputVo.entpbaseinfo.telephone = dr.Cells["telephone_9"].Value.ToString();
                        inputVo.entpbaseinfo.regaddress = dr.Cells["regaddress_9"].Value.ToString();
                        inputVo.entpbaseinfo.address = dr.Cells["address_9"].Value.ToString();

                        inputVo.entpbaseinfo.province = dr.Cells["province_9"].Value.ToString();
                        inputVo.entpbaseinfo.city = dr.Cells["city_9"].Value.ToString();
                        inputVo.entpbaseinfo.county = dr.Cells["county_9"].Value.ToString();
                        inputVo.entpbaseinfo.forg_flag = dr.Cells["forg_flag_9"].Value.ToString();
                        inputVo.entpbaseinfo.city_flag = dr.Cells["city_flag_9"].Value.ToString();

                        // The seventeen fields from openingbank to licenceissuedate are all sent
                        // as empty strings; only the fields read above come from the _9 cells.
                        inputVo.entpbaseinfo.openingbank = "";
                        inputVo.entpbaseinfo.accountnumber = "";
                        inputVo.entpbaseinfo.taxcode = "";
                        inputVo.entpbaseinfo.isreceipttype = "";
                        inputVo.entpbaseinfo.uscc = "";
                        inputVo.entpbaseinfo.busilicissue = "";
                        inputVo.entpbaseinfo.busilicexp = "";
                        inputVo.entpbaseinfo.busilicissuedate = "";
                        inputVo.entpbaseinfo.busiliccheckdate = "";
                        inputVo.entpbaseinfo.businessscope = "";
                        inputVo.entpbaseinfo.qaexpdate = "";
                        inputVo.entpbaseinfo.qcmanager = "";
                        inputVo.entpbaseinfo.licence = "";
                        inputVo.entpbaseinfo.licenceexp = "";
                        inputVo.entpbaseinfo.licenceissue = "";
                        inputVo.entpbaseinfo.licencescope = "";
                        inputVo.entpbaseinfo.licenceissuedate = "";

                        ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3569_vo, ResponseApi_Vo>(inputVo);
                        if (resultData.infcode != 0)
                        {
                            errorList.Add(new Viewer.ApiResultError { 入参 = inputVo, 出参 = resultData });
                        }
                        else if (resultData.output.result == null || resultData.output.result.Count == 0)
                        {
                            successCount++;
                        }

                    }
                }
            }, null);
            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }

        /// <summary>
        ///药品验收
        /// </summary>
        public void m_mthUpdateSPLY00009()
        {
            // Uploads chosen receipt rows as API3570_vo requests built from the _10 cells.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPLY00009.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次上传
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // 500 rows per batch, rounded up, as elsewhere.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            List<Viewer.ApiResultError> errorList = new List<Viewer.ApiResultError>();
            int successCount = 0;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
                {
                    var itemList = checkGridRowslist[allIndex];
                    string mdtrt_sn = string.Empty;
                    List<string> listSeriesID = new List<string>();
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        API3570_vo inputVo = new API3570_vo();
                        inputVo.recipinfo = new RequestApi3570_data_Vo();
                        o.UpdateMessage($"第{allIndex + 1}/{checkGridRowslist.Count}批，{i}/{itemList.Count} 正在上传，请稍后...");
                        DataGridViewRow dr = itemList[i];
                        inputVo.recipinfo.prod_receive_id = dr.Cells["prod_receive_id_10"].Value.ToString();
                        inputVo.recipinfo.prod_stoin_id = dr.Cells["prod_stoin_id_10"].Value.ToString();
                        inputVo.recipinfo.prod_type = dr.Cells["prod_type_10"].Value.ToString();
                        inputVo.recipinfo.fixmedins_hilist_id = dr.Cells["fixmedins_hilist_id_10"].Value.ToString();
                        inputVo.recipinfo.fixmedins_hilist_name = dr.Cells["fixmedins_hilist_name_10"].Value.ToString();
                        inputVo.recipinfo.receivedeptcode = dr.Cells["receivedeptcode_10"].Value.ToString();
                        inputVo.recipinfo.receivedeptname = dr.Cells["receivedeptname_10"].Value.ToString();
                        // An empty receiving user name, including a DBNull cell, is sent as "*" so
                        // that field is never sent empty.
                        if (string.IsNullOrEmpty(dr.Cells["receiveusername_10"].Value.ToString()))
                        {
                            inputVo.recipinfo.receiveusername = "*";
                        }
                        else
                        {
                            inputVo.recipinfo.receiveusername = dr.Cells["receiveusername_10"].Value.ToString();
                        }
                        inputVo.recipinfo.receivetime = dr.Cells["receivetime_10"].Value.ToString();
                        inputVo.recipinfo.receiveno = dr.Cells["receiveno_10"].Value.ToString();
                        inputVo.recipinfo.med_list_codg = dr.Cells["med_list_codg_10"].Value.ToString();
                        listSeriesID.Add(dr.Cells["prod_stoin_id_10"].Value.ToString());

                        // One call per row, judged by the usual infcode and result rule.
                        ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3570_vo, ResponseApi_Vo>(inputVo);
                        if (resultData.infcode != 0)
                        {
                            errorList.Add(new Viewer.ApiResultError { 入参 = inputVo, 出参 = resultData });
                        }
                        else if (resultData.output.result == null || resultData.output.result.Count == 0)
                        {
                            successCount++;
                        }
                    }
                }
            }, null);

            if (checkGridRows.Count == successCount)
            {
                UtilHelper.ShowOk("全部上传成功", "医保智能监管系统提示");
            }
            else
            {
                if (successCount == 0)
                {
                    UtilHelper.ShowWarn("全部上传失败", "医保智能监管系统提示");
                }
                else
                {
                    UtilHelper.ShowOk($"上传完成，成功条数{successCount}条，部分上传失败", "医保智能监管系统提示");
                }
                using (var dia = new Viewer.frmFailListDisplay())
                {
                    dia.ErrorList = errorList;
                    dia.ShowDialog();
                }
            }
        }
        #endregion

        #region 医保删除商品信息
        /// <summary>
        /// 药品采购 
        /// </summary>
        public void m_mthDeleteSPCG00000()
        {
            // Deletes the chosen purchase rows through the interface by their batch number; it
            // runs directly on the caller without the wait form and sends one request per batch.
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPCG00000.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次删除
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            // 500 rows per batch, so one delete request carries at most 500 entries.
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            // Each batch builds one API3507_vo holding all of its rows; with no chosen rows there
            // is still one empty batch, so one request goes out with an empty data list.
            for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
            {
                API3507_vo inputVo = new API3507_vo();
                inputVo.data = new List<RequestApi3507_data_Vo>();
                var itemList = checkGridRowslist[allIndex];
                List<string> listSeriesIDs = new List<string>();
                for (int i = 0; i < itemList.Count; i++)
                {
                    DataGridViewRow dr = itemList[i];
                    RequestApi3507_data_Vo deletedCont = new RequestApi3507_data_Vo();
                    deletedCont.fixmedins_bchno = dr.Cells["fixmedins_bchno_1"].Value.ToString();
                    // inv_data_type is fixed per grid: "3" here and for the CGTH grid, "2" for
                    // stock changes and stock, "1" for SPPC and "4" for sales and sales returns.
                    deletedCont.inv_data_type = "3";
                    inputVo.data.Add(deletedCont);
                }
                ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3507_vo, ResponseApi_Vo>(inputVo);
                // A failed call warns with inputVo.info and the error text and returns at once, so
                // later batches are not sent while earlier ones have already gone out.
                if (resultData.infcode != 0)
                {
                    UtilHelper.ShowWarn(inputVo.info + "商品信息删除接口调用出错：" + resultData.err_msg, "医保智能监管系统提示");
                    return;
                }
                else if (resultData.output.result == null || resultData.output.result.Count == 0)
                {
                    // With no result entries the batch is reported on its own, for example
                    // "第2/3批删除成功..." for the second of three batches.
                    UtilHelper.ShowOk("第" + (allIndex + 1).ToString() + "/" + checkGridRowslist.Count.ToString() + "批删除成功,商品信息删除审核无违规信息", "医保智能监管系统提示");
                }
                else
                {
                    // When the response carries result entries they are handed to a ResultShow
                    // form built with m_objViewer.ybEnum.
                    var dia = new ResultShow(m_objViewer.ybEnum);
                    dia.mReturnData = resultData.output;
                    dia.Show();
                    // Show opens the form without waiting for it to close, so IsSuccess is read as
                    // soon as Show returns, before the user can act in that form.
                    if (dia.IsSuccess)
                        UtilHelper.ShowOk("删除成功", "医保智能监管系统提示");
                    else
                        UtilHelper.ShowOk("删除失败", "医保智能监管系统提示");
                }
            }
        }

        /// <summary>
        /// 药品采购退货（药库入库）
        /// </summary>
        public void m_mthDeleteCGTH00002()
        {
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailCGTH00001.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次删除
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
            {
                API3507_vo inputVo = new API3507_vo();
                inputVo.data = new List<RequestApi3507_data_Vo>();
                var itemList = checkGridRowslist[allIndex];
                for (int i = 0; i < itemList.Count; i++)
                {
                    DataGridViewRow dr = itemList[i];
                    RequestApi3507_data_Vo deletedCont = new RequestApi3507_data_Vo();
                    deletedCont.fixmedins_bchno = dr.Cells["fixmedins_bchno_2"].Value.ToString();
                    deletedCont.inv_data_type = "3";
                    inputVo.data.Add(deletedCont);
                }
                ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3507_vo, ResponseApi_Vo>(inputVo);
                // As in the purchase delete, the first failing batch ends the method and the
                // remaining batches are not sent.
                if (resultData.infcode != 0)
                {
                    UtilHelper.ShowWarn(inputVo.info + "商品信息删除接口调用出错：" + resultData.err_msg, "医保智能监管系统提示");
                    return;
                }
                else if (resultData.output.result == null || resultData.output.result.Count == 0)
                {
                    UtilHelper.ShowOk("第" + (allIndex + 1).ToString() + "/" + checkGridRowslist.Count.ToString() + "批删除成功,商品信息删除审核无违规信息", "医保智能监管系统提示");
                }
                else
                {
                    var dia = new ResultShow(m_objViewer.ybEnum);
                    dia.mReturnData = resultData.output;
                    dia.Show();
                    if (dia.IsSuccess)
                        UtilHelper.ShowOk("删除成功", "医保智能监管系统提示");
                    else
                        UtilHelper.ShowOk("删除失败", "医保智能监管系统提示");
                }
            }
        }

        /// <summary>
        /// 库存变更
        /// </summary>
        public void m_mthDeleteKCBG00003()
        {
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailKCBG00002.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次删除
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
            {
                API3507_vo inputVo = new API3507_vo();
                inputVo.data = new List<RequestApi3507_data_Vo>();
                var itemList = checkGridRowslist[allIndex];
                for (int i = 0; i < itemList.Count; i++)
                {
                    DataGridViewRow dr = itemList[i];
                    RequestApi3507_data_Vo deletedCont = new RequestApi3507_data_Vo();
                    deletedCont.fixmedins_bchno = dr.Cells["fixmedins_bchno_3"].Value.ToString();
                    deletedCont.inv_data_type = "2";
                    inputVo.data.Add(deletedCont);
                }
                ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3507_vo, ResponseApi_Vo>(inputVo);
                // A failure stops the loop; a batch with result entries opens ResultShow and
                // reports by its IsSuccess.
                if (resultData.infcode != 0)
                {
                    UtilHelper.ShowWarn(inputVo.info + "商品信息删除接口调用出错：" + resultData.err_msg, "医保智能监管系统提示");
                    return;
                }
                else if (resultData.output.result == null || resultData.output.result.Count == 0)
                {
                    UtilHelper.ShowOk("第" + (allIndex + 1).ToString() + "/" + checkGridRowslist.Count.ToString() + "批删除成功,商品信息删除审核无违规信息", "医保智能监管系统提示");
                }
                else
                {
                    var dia = new ResultShow(m_objViewer.ybEnum);
                    dia.mReturnData = resultData.output;
                    dia.Show();
                    if (dia.IsSuccess)
                        UtilHelper.ShowOk("删除成功", "医保智能监管系统提示");
                    else
                        UtilHelper.ShowOk("删除失败", "医保智能监管系统提示");
                }
            }
        }

        /// <summary>
        /// 药品库存
        /// </summary>
        public void m_mthDeleteSPKC00003()
        {
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPKC00003.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次删除
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
            {
                API3507_vo inputVo = new API3507_vo();
                inputVo.data = new List<RequestApi3507_data_Vo>();
                var itemList = checkGridRowslist[allIndex];
                for (int i = 0; i < itemList.Count; i++)
                {
                    DataGridViewRow dr = itemList[i];
                    RequestApi3507_data_Vo deletedCont = new RequestApi3507_data_Vo();
                    deletedCont.fixmedins_bchno = dr.Cells["fixmedins_bchno_4"].Value.ToString();
                    deletedCont.inv_data_type = "2";
                    inputVo.data.Add(deletedCont);
                }
                ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3507_vo, ResponseApi_Vo>(inputVo);
                // Same outcome handling as the other deletes: stop on error, per-batch message on
                // a clean result, ResultShow otherwise.
                if (resultData.infcode != 0)
                {
                    UtilHelper.ShowWarn(inputVo.info + "商品信息删除接口调用出错：" + resultData.err_msg, "医保智能监管系统提示");
                    return;
                }
                else if (resultData.output.result == null || resultData.output.result.Count == 0)
                {
                    UtilHelper.ShowOk("第" + (allIndex + 1).ToString() + "/" + checkGridRowslist.Count.ToString() + "批删除成功,商品信息删除审核无违规信息", "医保智能监管系统提示");
                }
                else
                {
                    var dia = new ResultShow(m_objViewer.ybEnum);
                    dia.mReturnData = resultData.output;
                    dia.Show();
                    if (dia.IsSuccess)
                        UtilHelper.ShowOk("删除成功", "医保智能监管系统提示");
                    else
                        UtilHelper.ShowOk("删除失败", "医保智能监管系统提示");
                }
            }
        }

        /// <summary>
        /// 药品盘盈
        /// </summary>
        public void m_mthDeleteSPPC00004()
        {
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPPC00004.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次删除
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
            {
                API3507_vo inputVo = new API3507_vo();
                inputVo.data = new List<RequestApi3507_data_Vo>();
                var itemList = checkGridRowslist[allIndex];
                for (int i = 0; i < itemList.Count; i++)
                {
                    DataGridViewRow dr = itemList[i];
                    RequestApi3507_data_Vo deletedCont = new RequestApi3507_data_Vo();
                    deletedCont.fixmedins_bchno = dr.Cells["fixmedins_bchno_5"].Value.ToString();
                    deletedCont.inv_data_type = "1";
                    inputVo.data.Add(deletedCont);
                }
                ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3507_vo, ResponseApi_Vo>(inputVo);
                // Same outcome handling as the other deletes.
                if (resultData.infcode != 0)
                {
                    UtilHelper.ShowWarn(inputVo.info + "商品信息删除接口调用出错：" + resultData.err_msg, "医保智能监管系统提示");
                    return;
                }
                else if (resultData.output.result == null || resultData.output.result.Count == 0)
                {
                    UtilHelper.ShowOk("第" + (allIndex + 1).ToString() + "/" + checkGridRowslist.Count.ToString() + "批删除成功,商品信息删除审核无违规信息", "医保智能监管系统提示");
                }
                else
                {
                    var dia = new ResultShow(m_objViewer.ybEnum);
                    dia.mReturnData = resultData.output;
                    dia.Show();
                    if (dia.IsSuccess)
                        UtilHelper.ShowOk("删除成功", "医保智能监管系统提示");
                    else
                        UtilHelper.ShowOk("删除失败", "医保智能监管系统提示");
                }
            }
        }

        /// <summary>
        /// 药品销售
        /// </summary>
        public void m_mthDeleteSPXS00005()
        {
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailSPXS00005.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();
            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次删除
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
            {
                API3507_vo inputVo = new API3507_vo();
                inputVo.data = new List<RequestApi3507_data_Vo>();
                var itemList = checkGridRowslist[allIndex];
                for (int i = 0; i < itemList.Count; i++)
                {
                    DataGridViewRow dr = itemList[i];
                    RequestApi3507_data_Vo deletedCont = new RequestApi3507_data_Vo();
                    deletedCont.fixmedins_bchno = dr.Cells["fixmedins_bchno_6"].Value.ToString();
                    deletedCont.inv_data_type = "4";
                    inputVo.data.Add(deletedCont);
                }
                ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3507_vo, ResponseApi_Vo>(inputVo);
                // Same outcome handling as the other deletes.
                if (resultData.infcode != 0)
                {
                    UtilHelper.ShowWarn(inputVo.info + "商品信息删除接口调用出错：" + resultData.err_msg, "医保智能监管系统提示");
                    return;
                }
                else if (resultData.output.result == null || resultData.output.result.Count == 0)
                {
                    UtilHelper.ShowOk("第" + (allIndex + 1).ToString() + "/" + checkGridRowslist.Count.ToString() + "批删除成功,商品信息删除审核无违规信息", "医保智能监管系统提示");
                }
                else
                {
                    var dia = new ResultShow(m_objViewer.ybEnum);
                    dia.mReturnData = resultData.output;
                    dia.Show();
                    if (dia.IsSuccess)
                        UtilHelper.ShowOk("删除成功", "医保智能监管系统提示");
                    else
                        UtilHelper.ShowOk("删除失败", "医保智能监管系统提示");
                }
            }
        }

        /// <summary>
        /// 医保药品销售退货 
        /// </summary>
        public void m_mthDeleteXSTH0006()
        {
            clsInsExamineAndRemindPublic objPublic = new clsInsExamineAndRemindPublic();
            List<DataGridViewRow> checkGridRows = m_objViewer.dgvDetailXSTH00006.Rows.Cast<DataGridViewRow>()
                            .Where(p => bool.Parse(p.Cells[0].EditedFormattedValue.ToString()))
                            .ToList();

            List<List<DataGridViewRow>> checkGridRowslist = new List<List<DataGridViewRow>>();

            //批次删除
            int maxRow = (int)Math.Ceiling(checkGridRows.Count * 1.0 / 500);
            if (maxRow > 1)
            {
                for (int i = 0; i < maxRow; i++)
                {
                    List<DataGridViewRow> tempList = new List<DataGridViewRow>();
                    for (int j = i * 500; j < (i + 1) * 500 && j < checkGridRows.Count; j++)
                    {
                        tempList.Add(checkGridRows[j]);
                    }
                    checkGridRowslist.Add(tempList);
                }
            }
            else
            {
                checkGridRowslist.Add(checkGridRows);
            }
            for (int allIndex = 0; allIndex < checkGridRowslist.Count; allIndex++)
            {
                API3507_vo inputVo = new API3507_vo();
                inputVo.data = new List<RequestApi3507_data_Vo>();
                var itemList = checkGridRowslist[allIndex];
                for (int i = 0; i < itemList.Count; i++)
                {
                    DataGridViewRow dr = itemList[i];
                    RequestApi3507_data_Vo deletedCont = new RequestApi3507_data_Vo();
                    deletedCont.fixmedins_bchno = dr.Cells["fixmedins_bchno_7"].Value.ToString();
                    deletedCont.inv_data_type = "4";
                    inputVo.data.Add(deletedCont);
                }
                ResponseYBApiData<ResponseApi_Vo> resultData = m_objViewer.ybInterface.Excute<API3507_vo, ResponseApi_Vo>(inputVo);
                // Same outcome handling as the other deletes; the per-batch message counts from 1.
                if (resultData.infcode != 0)
                {
                    UtilHelper.ShowWarn(inputVo.info + "商品信息删除接口调用出错：" + resultData.err_msg, "医保智能监管系统提示");
                    return;
                }
                else if (resultData.output.result == null || resultData.output.result.Count == 0)
                {
                    UtilHelper.ShowOk("第" + (allIndex + 1).ToString() + "/" + checkGridRowslist.Count.ToString() + "批删除成功,商品信息删除审核无违规信息", "医保智能监管系统提示");
                }
                else
                {
                    var dia = new ResultShow(m_objViewer.ybEnum);
                    dia.mReturnData = resultData.output;
                    dia.Show();
                    if (dia.IsSuccess)
                        UtilHelper.ShowOk("删除成功", "医保智能监管系统提示");
                    else
                        UtilHelper.ShowOk("删除失败", "医保智能监管系统提示");
                }
            }
        }


        #endregion



        #region 辅助方法
        /// <summary>
        /// 出入库
        /// </summary>
        public void m_thChange()
        {
            // Index 0 of cmbYK3 shows the pharmacy table in cmbYF3 and any other index the store
            // table; both are the shared dtYF and dtYK instances, not copies, so cmbYF3 shares its
            // selection with other combos bound to the same instance.
            if (m_objViewer.cmbYK3.SelectedIndex == 0)
            {
                this.m_objViewer.cmbYF3.DisplayMember = "name";
                this.m_objViewer.cmbYF3.ValueMember = "id";
                this.m_objViewer.cmbYF3.DataSource = dtYF;
            }
            else
            {
                this.m_objViewer.cmbYF3.DisplayMember = "name";
                this.m_objViewer.cmbYF3.ValueMember = "id";
                this.m_objViewer.cmbYF3.DataSource = dtYK;
            }
        }

        /// <summary>
        /// Switches cmbYK4 between dtYF and dtYK by cmbYF4's index, replacing the source set by
        /// m_mthLoadYF or m_mthLoadYK; m_mthQuerySPKC00003 later sends that same index as its type.
        /// </summary>
        public void m_thChange2()
        {
            if (m_objViewer.cmbYF4.SelectedIndex == 0)
            {
                this.m_objViewer.cmbYK4.DisplayMember = "name";//药库
                this.m_objViewer.cmbYK4.ValueMember = "id";
                this.m_objViewer.cmbYK4.DataSource = dtYF;
            }
            else
            {
                this.m_objViewer.cmbYK4.DisplayMember = "name";//药库
                this.m_objViewer.cmbYK4.ValueMember = "id";
                this.m_objViewer.cmbYK4.DataSource = dtYK;
            }
        }

        /// <summary>
        /// Switches cmbKF5 by cmbYFYK5's index; index 0 gets dtYF and pairs with YFYK "1" in
        /// m_mthQuerySPPC00004, any other index gets dtYK.
        /// </summary>
        public void m_thChange3()
        {
            if (m_objViewer.cmbYFYK5.SelectedIndex == 0)
            {
                this.m_objViewer.cmbKF5.DisplayMember = "name";//药库
                this.m_objViewer.cmbKF5.ValueMember = "id";
                this.m_objViewer.cmbKF5.DataSource = dtYF;
            }
            else
            {
                this.m_objViewer.cmbKF5.DisplayMember = "name";//药库
                this.m_objViewer.cmbKF5.ValueMember = "id";
                this.m_objViewer.cmbKF5.DataSource = dtYK;
            }
        }

        /// <summary>
        /// 正负入库退药类型转换为医保入库类型
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        private string ConvertInvchgtypeRK(string typename)
        {
            // Maps an inbound change-type name to a code: three names give "101", one gives "103"
            // and the fifteen listed names give "106".
            switch (typename)
            {
                case "正常入库":
                case "购买入库":
                case "调拨入库":
                    return "101";
                case "盘盈入库":
                    return "103";
                case "科室节约":
                case "公司赠药":
                case "科室退药":
                case "拆装入库":
                case "药监退样":
                case "建帐入库":
                case "暂调入库":
                case "估价入库":
                case "公司换药":
                case "特殊退方":
                case "报溢入库":
                case "自制入库":
                case "公司补差":
                case "门诊退方":
                case "住院退方":
                    return "106";
                // Any unlisted name, including null, also returns "106", so those fifteen names
                // would get the same code without their cases; only a case returning another code
                // changes the result.
                default:
                    return "106";
            }
        }
        /// <summary>
        /// 正负出库发药类型转换为医保出库类型
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        private string ConvertInvchgtypeCK(string typename)
        {
            // Outbound counterpart: three names give "102", five give "104" and the seventeen
            // listed names give "107".
            switch (typename)
            {
                case "领药出库":
                case "发放出库":
                case "退药出库":
                    return "102";
                case "盘亏出库":
                case "电脑程序出错":
                case "盘亏(待)出库":
                case "损耗出库":
                case "过期药品":
                    return "104";
                case "重孕产欠":
                case "摆药出库":
                case "科室退货":
                case "拆装出库":
                case "欠费出库":
                case "价让出库":
                case "药监抽检":
                case "暂调出库":
                case "住院处方":
                case "盲流欠费":
                case "逃费欠费":
                case "合同欠费":
                case "补差出库":
                case "弃婴欠费":
                case "科室缺药":
                case "门诊处方":
                case "营养袋用药":
                    return "107";
                // Unlisted names, including null, fall back to "107"; for example "领药出库" gives
                // "102" and "过期药品" gives "104".
                default:
                    return "107";
            }
        }
        #endregion
    }
}
