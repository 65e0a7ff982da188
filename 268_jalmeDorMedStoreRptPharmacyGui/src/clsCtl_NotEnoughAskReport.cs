/*
 * Drives a report form that lists a storeroom's medicines whose outamount falls short of
 * askamount, and turns chosen rows into a medicine request. m_mthInit fills the storeroom picker
 * first. m_mthGetMedicine then loads that storeroom's medicines into the shared field dt, which
 * the popup from m_mthShowMedince shows and its refresh event reloads. m_mthSearch reads the dates
 * and medicine choice, gets the report from the domain object, filters and sorts it, and binds it
 * to the grid and, in total mode, to the printable report. m_mthGenerate collects the checked grid
 * rows' series ids, fetches request data for them and opens a request form through ShowAsk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.Control;
using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Pharmacy.Gui;
using System.Data;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药品最低量缺少上报表Controller
    /// </summary>
    public class clsCtl_NotEnoughAskReport : clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance; every other method reads the form through it, so that call
        /// must come first.
        /// </summary>
        private frmNotEnoughAskReport m_objViewer;
        private clsDcl_NotEnoughAskReport m_objDomain;

        public clsCtl_NotEnoughAskReport()
        {
            // One domain object per controller, shared by the search, the storeroom lookups and
            // request generation.
            m_objDomain = new clsDcl_NotEnoughAskReport();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {            
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form is not a
            // frmNotEnoughAskReport.
            m_objViewer = (frmNotEnoughAskReport)frmMDI_Child_Base_in;
        }
        #region 药品查询
        private jalmeDor.Med.Control.ctlQueryMedicintLeastElement m_ctlMedQuery;
        /// <summary>
        /// Null until m_mthGetMedicine runs; the popup is built from whatever this holds at its
        /// first showing.
        /// </summary>
        private System.Data.DataTable dt;
        /// <summary>
        /// 取得库房药品信息
        /// </summary>
        internal void m_mthGetMedicine()
        {
            string m_strStore = string.Empty;
            dt = new System.Data.DataTable();
            clsDcl_TransfusionTotalReport m_clsDcl_TransfusionReport = new clsDcl_TransfusionTotalReport();
            // The out parameter replaces the table created above, the store argument is an empty
            // string, and the returned status code is not checked.
            long m_longResult = m_clsDcl_TransfusionReport.m_lngGetBaseMedicine(true, false, m_strStore, m_objViewer.txtStoreroom.Value, out dt);
        }
        /// <summary>
        /// 根据库房ID取得科室ID
        /// </summary>
        /// <param name="m_strStorageID"></param>
        /// <param name="m_strDeptID"></param>
        internal void m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            m_objDomain.m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
        }
        /// <summary>
        /// 药品下拉框
        /// </summary>
        /// <param name="strMedid"></param>
        public void m_mthShowMedince(string strMedid)
        {
            // Without a storeroom there is no medicine list to search, so the popup is refused.
            if (string.IsNullOrEmpty(m_objViewer.txtStoreroom.Value))
            {
                MessageBox.Show(m_objViewer, "请先选择库房。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The popup is created once and reused; later calls only show it and reset its search
            // text, and later data changes reach it through the refresh handler.
            if (this.m_ctlMedQuery == null)
            {
                m_objViewer.m_dtMedince = dt;
                this.m_ctlMedQuery = new jalmeDor.Med.Control.ctlQueryMedicintLeastElement(dt);
                m_objViewer.Controls.Add(this.m_ctlMedQuery);
                // Places the popup 140 px left of the code box and 48 px below its bottom edge,
                // e.g. a box at (300, 20) of height 22 puts it at (160, 90).
                int m_intLocation_X = m_objViewer.m_txtMedicineCode.Location.X - 140;
                int m_intLocation_Y = m_objViewer.m_txtMedicineCode.Location.Y + m_objViewer.m_txtMedicineCode.Size.Height + 48;
                m_ctlMedQuery.Location = new System.Drawing.Point(m_intLocation_X, m_intLocation_Y);
                // Handlers are attached only inside the creation branch, so each event is
                // subscribed exactly once.
                m_ctlMedQuery.ReturnInfo += new jalmeDor.Med.Control.ReturnMedicineInfo(m_ctlRetureInfo);
                m_ctlMedQuery.CancelResult += new jalmeDor.Med.Control.MecicineCancelAndReturn(m_ctlQueryMedicint_CancelResult);
                m_ctlMedQuery.RefreshMedicine += new jalmeDor.Med.Control.RefreshMedicineInfo(m_ctlMedQuery_RefreshMedicine);
            }
            m_ctlMedQuery.Visible = true;
            m_ctlMedQuery.BringToFront();
            m_ctlMedQuery.Focus();
            m_ctlMedQuery.m_mthSetSearchText(strMedid);
        }
        /// <summary>
        /// 当录入完成一个药品名称是刷新药品下拉框
        /// </summary>
        internal void m_ctlMedQuery_RefreshMedicine()
        {
            // The reloaded table goes to both the form and the popup so the two keep the same
            // list.
            m_mthGetMedicine();
            m_objViewer.m_dtMedince = dt;
            m_ctlMedQuery.m_dtbMedicineInfo = dt;
        }
        /// <summary>
        /// 查询药品后取消
        /// </summary>
        internal void m_ctlQueryMedicint_CancelResult()
        {
            // Focus returns to the code box before the popup hides, so typing can continue there.
            m_objViewer.m_txtMedicineCode.Focus();
            m_ctlMedQuery.Visible = false;
        }
        /// <summary>
        /// 查询药品后返回药品信息
        /// </summary>
        internal void m_ctlRetureInfo(clsMS_MedicintLeastElement_VO objVO)
        {
            // In single mode the box shows the name, otherwise the code; the Tag holds the
            // medicine ID in both, and m_mthSearch reads that Tag in single mode.
            if (m_objViewer.m_rbtSingle.Checked)
                m_objViewer.m_txtMedicineCode.Text = objVO.m_strMedicineName;
            else
                m_objViewer.m_txtMedicineCode.Text = objVO.m_strMedicineCode;
            m_objViewer.m_txtMedicineCode.Tag = objVO.m_strMedicineID;
        }
        #endregion
        #region 查询
        internal void m_mthSearch()
        {
            DateTime m_dtmSearchBeginDate;
            // Dates are parsed from the pickers' text, so a picker whose text does not parse stops
            // the search with a message.
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchBeginDate.Text, out m_dtmSearchBeginDate))
            {
                MessageBox.Show("请输入查询开始时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DateTime m_dtmSearchEndDate;
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchEndDate.Text, out m_dtmSearchEndDate))
            {
                MessageBox.Show("请输入查询结束时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string m_strMedicineCode = "";
            // Single mode searches by the ID in Tag, where Convert.ToString gives an empty string
            // if no medicine was picked; the other mode sends the box text as typed.
            if (m_objViewer.m_rbtSingle.Checked)
                m_strMedicineCode =System.Convert.ToString(m_objViewer.m_txtMedicineCode.Tag);
            else
                m_strMedicineCode = m_objViewer.m_txtMedicineCode.Text;
            // The status code is not checked; dtbResult is replaced by the table the domain
            // returns.
            long m_lngRes = m_objDomain.m_lngGetNotEnoughReport(m_objViewer.txtStoreroom.Value,
                                                                m_objViewer.m_blnIsHjalriria,
                                                                m_objViewer.m_rbtCombine.Checked,
                                                                m_dtmSearchBeginDate,
                                                                m_dtmSearchEndDate,
                                                                m_strMedicineCode,
                                                                m_objViewer.m_rbtTotal.Checked,
                                                                out dtbResult);
            // Only at the hjalriria named in this comparison, and only in detail mode, does the
            // result get a selection column. Every row starts as "F" and the caption is set to
            // "全选" (select all).
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria
                == jalmeDor.Base.Global.Data.enmHjalriria.邵逸夫医院)
            {
                if (m_objViewer.m_rbtDetail.Checked)
                {
                    dtbResult.Columns.Add("IfCheck");
                    foreach (DataRow row in dtbResult.Rows)
                    {
                        row["IfCheck"] = "F";
                    }
                    m_objViewer.label1.Text = "全选";
                }
            }
            // seriesid_int is kept only in that hjalriria's detail mode. m_mthGenerate looks rows
            // up by this column, so generating a request relies on that mode.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria
                != jalmeDor.Base.Global.Data.enmHjalriria.邵逸夫医院
                || m_objViewer.m_rbtTotal.Checked)
            {
                if (dtbResult != null && dtbResult.Columns.Contains("seriesid_int"))
                    dtbResult.Columns.Remove("seriesid_int");

            }

            // Lack mode keeps rows with outamount below a positive askamount (out 3, ask 5 stays;
            // ask 0 goes); the "no" mode keeps only rows with outamount 0; any other mode keeps
            // all rows but still sorts them.
            if (dtbResult.Rows.Count > 0)
            {
                DataView dw = dtbResult.DefaultView;
                if (m_objViewer.m_rbtLack.Checked)
                {
                    dw.RowFilter = "outamount < askamount and askamount > 0";
                }
                else if (m_objViewer.m_rbtNo.Checked)
                {
                    dw.RowFilter = "outamount = 0";
                }

                dw.Sort = "medicinename_vchr,medicineid_chr";
                // ToTable copies only the filtered rows, in sorted order, into a new table, so the
                // grid and the report get exactly those rows.
                dtbResult = dw.ToTable();

            }
            m_objViewer.m_dgvNotEnough.DataSource = dtbResult;
            m_objViewer.m_dgvNotEnough.Refresh();
            // Total mode also fills the printable report, with header labels naming the storeroom
            // and the date range.
            if (m_objViewer.m_rbtTotal.Checked)
            {
                m_objViewer.m_dwcData.Modify("t_drugstorename.text='药房:" + m_objViewer.txtStoreroom.Text + "'");
                m_objViewer.m_dwcData.Modify("t_time.text='时间:" + m_objViewer.m_dtpSearchBeginDate.Text + " -- " + m_objViewer.m_dtpSearchEndDate.Text + "'");
                // Redraw is off while the report retrieves the rows and is turned back on before
                // the final refresh.
                m_objViewer.m_dwcData.SetRedrawOff();
                m_objViewer.m_dwcData.Retrieve(dtbResult);
                m_objViewer.m_dwcData.SetRedrawOn();
                m_objViewer.m_dwcData.Refresh();
            }
        }
        /// <summary>
        /// Latest search result, reassigned by every m_mthSearch call.
        /// </summary>
        private DataTable dtbResult = new DataTable();
        #endregion

        internal void m_mthExportToExcel()
        {
            // Exports whatever the grid currently shows, filters included.
            clsPublic.m_mthExportToExcel(m_objViewer.m_dgvNotEnough);
        }
       private string m_strType = string.Empty;
        /// <summary>
        /// 检查根据库房ID确定是不是住院部
        /// </summary>
        /// <param name="p_strStorageid"></param>
        /// <returns></returns>
        internal long m_lngCheckIsHjalririaByDeptId(string p_strStorageid, out bool p_blnIsHjalriria)
        {
            // Thin wrapper that returns the domain's status code and passes its flag out
            // unchanged.
            return m_objDomain.m_lngCheckIsHjalririaByDeptId(p_strStorageid, out p_blnIsHjalriria);
        }
        /// <summary>
        /// 检查是不是住院部
        /// </summary>
        /// <param name="p_strStorageid"></param>
        /// <returns></returns>
        internal long m_lngCheckIsHjalriria(string p_strStorageid, out bool p_blnIsHjalriria)
        {
            // Thin wrapper that returns the domain's status code and passes its flag out
            // unchanged.
            return m_objDomain.m_lngCheckIsHjalriria(p_strStorageid, out p_blnIsHjalriria);
        }
        /// <summary>
        /// 取得入库单有入库的库房ＩＤ
        /// </summary>
        /// <param name="dtTemp"></param>
        /// <returns></returns>
        internal long m_lngGetRoomid(out DataTable dtTemp)
        {
            // Hands back the domain's storeroom-id table and status code unchanged.
            return m_objDomain.m_lngGetRoomid(out dtTemp);
        }
        /// <summary>
        /// 初始化库房列表
        /// </summary>
        internal void m_mthInit()
        {
            clsDcl_TransfusionTotalReport m_clsDcl_TransReport = new clsDcl_TransfusionTotalReport();
            DataTable m_dtType;
            DataTable m_dtbRoomid = new DataTable();
            DataTable dtExpType, dtVendor;
            // m_dtType is the storeroom table read below through its medicineroomid and
            // medicineroomname columns; the status code is not checked.
            long m_lngRes = m_clsDcl_TransReport.m_lngGetExptypeAndVendor(true,out m_dtType, out dtExpType, out dtVendor);

            // When the form carries a storeroom id list, the picker offers only storerooms whose
            // trimmed id matches an entry in it.
            if (m_objViewer.m_strRoomidArr.Length > 0 && m_dtType.Rows.Count > 0)
            {
                m_dtbRoomid = m_dtType.Clone();
                DataRow m_row = null;
                int m_intCount = m_dtType.Rows.Count;
                int m_intRoomCount= m_objViewer.m_strRoomidArr.Length;
                m_dtbRoomid.BeginLoadData();
                // The outer loop runs over the id list, so the picker rows follow that list's
                // order, not the table's.
                for (int n = 0; n < m_intRoomCount; n++)
                {
                    for (int m = 0; m < m_intCount; m++)
                    {
                        m_row = m_dtType.Rows[m];
                        if (m_objViewer.m_strRoomidArr[n].ToString().Trim() == m_row["medicineroomid"].ToString().Trim())
                        {
                            m_dtbRoomid.LoadDataRow(m_row.ItemArray, true);
                        }
                    }
                }
                m_dtbRoomid.EndLoadData();
                m_dtbRoomid.AcceptChanges();
            }
          clsColumns_VO[] m_clsColumns_VO = new clsColumns_VO[]{
                  new clsColumns_VO("库房名称", "medicineroomname", HorizontalAlignment.Left,145)
              };
            /*库房信息初始化*/
            m_objViewer.txtStoreroom.m_mthInitListView(m_clsColumns_VO);
            // The restricted table is used whenever the id list is non-empty; otherwise every
            // storeroom is offered.
            if (m_objViewer.m_strRoomidArr.Length > 0)
            {
                m_objViewer.txtStoreroom.m_dtbDataSourse = m_dtbRoomid;
            }
            else
            {
                m_objViewer.txtStoreroom.m_dtbDataSourse = m_dtType;
            }
            m_objViewer.txtStoreroom.m_mthFillData();
            DataRow m_roww = null;
            // The default storeroom is the first id in the list; if no row matches it, the picker
            // text and value stay unset.
            if (m_objViewer.m_strRoomidArr.Length > 0)
            {
                for (int m = 0; m < m_dtType.Rows.Count; m++)
                {
                    m_roww = m_dtType.Rows[m];
                    if (m_objViewer.m_strRoomidArr[0].ToString().Trim() == m_roww["medicineroomid"].ToString().Trim())
                    {
                        m_objViewer.txtStoreroom.Text = m_roww["medicineroomname"].ToString().Trim();
                        m_objViewer.txtStoreroom.Value = m_roww["medicineroomid"].ToString().Trim();
                        break;
                    }
                }
            }
            else
            {
                // With no id list, the first storeroom row becomes the default.
                m_objViewer.txtStoreroom.Text = m_dtType.Rows[0]["medicineroomname"].ToString().Trim();
                m_objViewer.txtStoreroom.Value = m_dtType.Rows[0]["medicineroomid"].ToString().Trim();
            }

        }
        /// <summary>
        /// 生成申领单
        /// </summary>
        internal void m_mthGenerate()
        {
            // A grid source that is not a DataTable gives null here, and nothing is generated.
            DataTable dtb = m_objViewer.m_dgvNotEnough.DataSource as DataTable;
            if (dtb != null && dtb.Rows.Count > 0)
            {
                DataTable dtbSelect = dtb.Clone();
                // Rows are found by seriesid_int, a column m_mthSearch keeps only in that
                // hjalriria's detail mode.
                dtb.PrimaryKey = new DataColumn[] { dtb.Columns["seriesid_int"] };
                DataRow dr = null;
                string m_strID = string.Empty;
                for (int i = 0; i < m_objViewer.m_dgvNotEnough.Rows.Count; i++)
                {
                    // A grid row counts as chosen when its first cell reads "T"; its table row is
                    // found by series id and its values copied into dtbSelect.
                    if (m_objViewer.m_dgvNotEnough[0, i].Value.ToString() == "T")
                    {
                        dr = dtb.Rows.Find(m_objViewer.m_dgvNotEnough["seriesid_int",i].Value);
                        dtbSelect.Rows.Add(dr.ItemArray);
                    }
                }
                if (dtbSelect.Rows.Count > 0)
                {
                    // Kept in a field so ShowAsk can pass the same series ids to the request form.
                    lstSeriesid = new List<string>();
                    foreach (DataRow drNotEnoughAsk in dtbSelect.Rows)
                    {
                        lstSeriesid.Add(drNotEnoughAsk["seriesid_int"].ToString());
                    }
                    if (lstSeriesid.Count > 0)
                    {
                        DataTable dtbData = null;
                        m_objDomain.m_lngGetAskDataForGenerate(lstSeriesid, m_objViewer.m_blnIsHjalriria, out dtbData);
                        ShowAsk(dtbData);
                    }
                }
                // The grid's source table is disposed once the request form has been opened.
                dtb.Dispose();
            }

        }
        private List<string> lstSeriesid = null;
         /// <summary>
        /// 显示申领单
        /// </summary>
        /// <param name="p_dtbData"></param>
        private void ShowAsk(DataTable p_dtbData)
        {
            // Opens a request form for the chosen rows, filled with the department lists and the
            // generated detail.
            frmAskForMedDetail frmAskForMedDetail = new frmAskForMedDetail();

            frmAskForMedDetail.m_blnIsHjalriria = m_objViewer.m_blnIsHjalriria;
            //GetDeptData
            DataTable deptData = new System.Data.DataTable();
            clsDcl_GenerateAsk domainGenerateAsk = new clsDcl_GenerateAsk();
            domainGenerateAsk.m_lngGetExportDept(ref deptData);

            DataTable dtApplyDept = new DataTable();
            domainGenerateAsk.m_lngGetApplyDept(ref dtApplyDept);
            frmAskForMedDetail.dtExportDept = deptData;
            frmAskForMedDetail.dtApplyDept = dtApplyDept;

             ((clsCtl_AskForMedicineDetail)frmAskForMedDetail.objController).m_objMainVoList = new List<clsDS_Ask_VO>();
            frmAskForMedDetail.IsCanModify = true;
            frmAskForMedDetail.MdiParent = m_objViewer.MdiParent;
            frmAskForMedDetail.m_lstSeriesID = lstSeriesid;
            // The drug store ID, the request department and the detail rows are all set after the
            // form is shown.
            frmAskForMedDetail.Show();
            frmAskForMedDetail.m_strDrugStoreID = m_objViewer.m_strStoreID;
            ((ComboBox)frmAskForMedDetail.m_cboAskDept).SelectedValue = m_objViewer.txtStoreroom.Value;
            ((ComboBox)frmAskForMedDetail.m_cboAskDept).SelectedText = m_objViewer.txtStoreroom.Text;
            // The request department is preset to the queried storeroom and then locked, so the
            // request stays tied to it.
            frmAskForMedDetail.m_cboAskDept.Enabled = false;
            frmAskForMedDetail.SetDetail(p_dtbData);
        }

    }
}
