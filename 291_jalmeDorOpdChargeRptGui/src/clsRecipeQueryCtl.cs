/*
 * Controller for the outpatient recipe query form: it looks up charged recipes through the recipe
 * query middleware and fills the form's grid and list views. m_mthRecipeQuery fills the recipe
 * grid, keeping only totals within an insurance quota read through m_intGetMaxQouta. For one grid
 * row, m_mthGetRecipeDetail appends that invoice's item lines to the detail list and
 * m_mthGetToteData appends its red total line after them. m_mthFindByPatientName turns a patient
 * name into a card id or a pick list, m_mthBatchExport writes every grid invoice's lines to a
 * spreadsheet, and m_strGetChargeNoByinvo returns a charge serial for one recipe line. All of them
 * read the form attached by Set_GUI_Apperance, which must run first.
 */
using jalmeDor.Base.Global.Data;
using System.Collections.Generic;
using System.Data;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.Base.Gui;
    using jalmeDor.Opd.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 说明：(处方查询类)
    ///
    /// 功能：(处方查询类)
    ///
    /// 修改日志：
    ///
    /// </summary>
    internal class clsRecipeQueryCtl : clsController_Base
    {
        /// <summary>
        /// Form this controller reads and writes; assigned in Set_GUI_Apperance and dereferenced by
        /// every query method.
        /// </summary>
        internal jalmeDor.Opd.Charge.Rpt.Gui.frmRecipeQuery m_objViewer;
        /// <summary>
        /// Insurance quota reloaded at the start of each m_mthRecipeQuery; zero or below turns the
        /// amount filter there off.
        /// </summary>
        private double m_intmaxQuota;
        private string strSeqid = "", strSubsum = "", strAcctum = "", strTotalsum = "";


        public int colInvoiceNo = 1, colRecNo = 7, colDocName = 6, colStatus = 3, colGroup = 8;

        #region 构造方法

        /// <summary>
        /// 功能 构造方法
        /// </summary>
        public clsRecipeQueryCtl()
        {
        }

        /// <summary>
        /// 功能 设置最顶层父窗体
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">输入顶层窗体</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any other form type.
            this.m_objViewer = (jalmeDor.Opd.Charge.Rpt.Gui.frmRecipeQuery)frmMDI_Child_Base_in;
        }

        #endregion 构造方法

        #region 时间、关键词查询

        public void m_mthRecipeQuery()
        {
            // Read before validation, so the parameter is fetched even when the query is then
            // rejected.
            m_intmaxQuota = m_intGetMaxQouta();

            long lngRes = 0;
            int intIndex;
            string strQueryContent = null;
            string strBeginDate = null;
            string strEndDate = null;
            string strHjalririaId = string.Empty;   //医院ID
            // Uses the hjalriria picked on the form if there is one, otherwise the logged-in
            // hjalriria.
            if (this.m_objViewer.ctlHospSelected.SelectedValue != null)
            {
                strHjalririaId = this.m_objViewer.ctlHospSelected.SelectedValue.ToString().Trim();
            }
            else
            {
                strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }

            this.m_objViewer.lsvRecipeDetail.Items.Clear();
            // Index 3 takes its text from the item lookup and index 4 from the doctor lookup;
            // every other index uses the free-text box, trimmed.
            intIndex = this.m_objViewer.cboQueryCondition.SelectedIndex;
            if (intIndex == 3 && this.m_objViewer.tlvFindItem.Text.Trim() != "")
            {
                strQueryContent = this.m_objViewer.tlvFindItem.Text.ToString();
            }
            else if (intIndex == 4 && this.m_objViewer.tlvFindDoctor.Text.Trim() != "")
            {
                strQueryContent = this.m_objViewer.tlvFindDoctor.Text.ToString();
            }
            else
            {
                strQueryContent = this.m_objViewer.txtQueryContent.Text.ToString().Trim();
            }

            # region 判断查询条件是否为空

            // The content checks apply only when the time range is off; with it on, an empty
            // condition falls through to the date-only query below.
            if (intIndex == 3 && this.m_objViewer.tlvFindItem.Text == "" && !this.m_objViewer.chkTimeContorl.Checked)
            {
                MessageBox.Show("查询内容不能为空", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                return;
            }
            else if (intIndex == 4 && this.m_objViewer.tlvFindDoctor.Text == "" && !this.m_objViewer.chkTimeContorl.Checked)
            {
                MessageBox.Show("查询内容不能为空", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                return;
            }
            else if (this.m_objViewer.txtQueryContent.Text == ""
              && intIndex != 4 && intIndex != 3 && !this.m_objViewer.chkTimeContorl.Checked)
            {
                MessageBox.Show("查询内容不能为空", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                return;
            }

            #endregion 判断查询条件是否为空

            try
            {
                // The progress bar and wait cursor are undone by the outer finally, which also
                // runs when the inner catch returns early.
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数据，请稍候...");
                this.m_objViewer.Cursor = Cursors.WaitCursor;

                // For index 0 this writes the trimmed text back into the box.
                if (intIndex == 0 && this.m_objViewer.txtQueryContent.Text != "")
                {
                    this.m_objViewer.txtQueryContent.Text = strQueryContent;
                }

                // Dates are filled only when the time range is on; otherwise they stay null and
                // the keyword-only query, which takes no dates, is used.
                if (this.m_objViewer.chkTimeContorl.Checked)
                {
                    strBeginDate = this.m_objViewer.dtpTimeFrom.Value.ToShortDateString();
                    strEndDate = this.m_objViewer.dtpTiemTo.Value.ToShortDateString();
                }

                //项目名称查询
                if (intIndex == 3 && this.m_objViewer.tlvFindItem.Text.Trim() != "")
                {
                    strQueryContent = this.m_objViewer.tlvFindItem.Text.ToString();
                }
                if (intIndex == 4 && this.m_objViewer.tlvFindDoctor.Text.Trim() != "")
                {
                    strQueryContent = this.m_objViewer.tlvFindDoctor.Text.ToString();
                }

                clsRecipeQuery_VO[] p_objHosVO = new clsRecipeQuery_VO[0];
                System.Data.DataTable dtbRecipeDetail = null;
                Inf_clsRecipeQuerySVC p_objService = null;

                try
                {
                    p_objService = clsServiceProxyFactory.Create<Inf_clsRecipeQuerySVC>();

                    // Any of the three inputs counts as content, whatever index is selected.
                    bool blnHasContent = this.m_objViewer.txtQueryContent.Text != ""
                        || this.m_objViewer.tlvFindItem.Text != ""
                        || this.m_objViewer.tlvFindDoctor.Text != "";

                    // The third branch is reached only when the time range is on and all three
                    // inputs are empty, because the checks above return in every other empty case,
                    // so its dates are always set.
                    if (this.m_objViewer.chkTimeContorl.Checked && blnHasContent)
                    {
                        lngRes = p_objService.m_lngRecipeQueryWithTime_SVC(strHjalririaId
                            , intIndex, strQueryContent, strBeginDate, strEndDate, this.m_objViewer.m_cbxHistory.Checked, out p_objHosVO, out dtbRecipeDetail);
                    }
                    else if (!this.m_objViewer.chkTimeContorl.Checked && blnHasContent)
                    {
                        lngRes = p_objService.m_lngRecipeQuery_SVC(strHjalririaId
                            , intIndex, strQueryContent, this.m_objViewer.m_cbxHistory.Checked, out p_objHosVO, out dtbRecipeDetail);
                    }
                    else
                    {
                        lngRes = p_objService.m_lngRecipeQueryWithTim_SVC(strHjalririaId, strBeginDate, strEndDate
                            , this.m_objViewer.m_cbxHistory.Checked, out p_objHosVO, out dtbRecipeDetail);
                    }
                }
                catch (Exception objEx)
                {
                    // A failure is logged, the grid is cleared and the user is told the query failed.
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError("连接中间件Inf_clsRecipeQuerySVC)操作异常，" + objEx.Message);
                    // Clearing the data source empties the grid, so no earlier result stays on
                    // screen after a failed query.
                    m_objViewer.dgvRecipeView.DataSource = null;
                    MessageBox.Show("查询失败，请稍后重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                finally
                {
                    if (p_objService != null)
                    {
                        p_objService = null;
                    }
                }

                // A return code of zero or below leaves the grid as it was and shows nothing.
                if (lngRes > 0)
                {
                    // A successful call with no rows shows a not-found message and does not
                    // rebind, so the grid keeps its previous result.
                    if (dtbRecipeDetail.Rows.Count > 0)
                    {
                        // Clone copies only the schema, giving an empty table with the same
                        // columns to receive the rows that pass the quota filter.
                        DataTable dtNew = dtbRecipeDetail.Clone();
                        if (m_intmaxQuota > 0)
                        {
                            // Keeps rows whose total lies within plus or minus the quota: with a
                            // quota of 500, a total of 620 is dropped while -300 and 500 are kept.
                            dtbRecipeDetail.Select(string.Format(" totalsum_mny <= {0} and totalsum_mny>={1}", m_intmaxQuota, -m_intmaxQuota)).ForEach(row => dtNew.ImportRow(row));
                        }
                        else
                        {
                            // With no positive quota the service table is bound unfiltered.
                            dtNew = dtbRecipeDetail;
                        }
                        m_objViewer.dgvRecipeView.DataSource = dtNew;
                    }
                    else
                    {
                        // Focus and selection go back to the free-text box so the condition can be
                        // retyped at once.
                        MessageBox.Show("找不到该记录，请确认查询条件和内容是否正确", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        m_objViewer.txtQueryContent.Focus();
                        m_objViewer.txtQueryContent.SelectAll();
                    }
                }
            }
            finally
            {
                this.m_objViewer.Cursor = Cursors.Default;

                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        #endregion 时间、关键词查询

        #region 病人姓名查询

        public void m_mthFindByPatientName(string p_strPatientName)
        {
            int p_intAge = 0;
            // The pick list is cleared even when the name is empty, in which case nothing else
            // happens.
            this.m_objViewer.lsvPatient.Items.Clear();
            if (p_strPatientName != "")
            {
                DataTable dtbPatient = null;
                long lngRes = 0;

                Inf_clsRecipeQuerySVC p_objService = null;

                try
                {
                    p_objService = clsServiceProxyFactory.Create<Inf_clsRecipeQuerySVC>();
                    // The lookup uses the name as typed and the logged-in hjalriria, not the
                    // hjalriria picked on the form.
                    lngRes = p_objService.m_lngGetPatientCardNobyID(p_strPatientName,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbPatient);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError("连接中间件Inf_clsRecipeQuerySVC)操作异常，" + objEx.Message);
                    return;
                }
                finally
                {
                    if (p_objService != null)
                    {
                        p_objService = null;
                    }
                }

                if (lngRes > 0 && dtbPatient != null)
                {
                    // One match resolves directly: its card id goes into the text box's Tag and
                    // focus moves to the query button. With no rows nothing is shown.
                    if (dtbPatient.Rows.Count == 1)
                    {
                        this.m_objViewer.txtQueryContent.Tag = dtbPatient.Rows[0]["patientcardid_chr"].ToString().Trim();
                        this.m_objViewer.cmdQuery1.Focus();
                    }
                    else if (dtbPatient.Rows.Count > 1)    //病人姓名相同
                    {
                        DataRow objPatientRow = null;
                        // Items are collected first and added to the list in a single AddRange
                        // call.
                        var lvis = new List<ListViewItem>();
                        ListViewItem lstItem = null;
                        for (int i = 0; i < dtbPatient.Rows.Count; i++)
                        {
                            objPatientRow = dtbPatient.Rows[i];
                            lstItem = new ListViewItem(objPatientRow["lastname_vchr"].ToString().Trim());
                            lstItem.SubItems.Add(objPatientRow["sex_chr"].ToString().Trim());
                            DateTime birthDate;
                            // Picks the age-calculation variant from the current hjalriria id. Any
                            // id not listed here uses PMH.
                            var hjalririaType = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == ((int)enmHjalriria.WuXi_Imm).ToString() ? enmHjalriria.WuXi_Imm :
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == ((int)enmHjalriria.ObdaTro).ToString() ? enmHjalriria.ObdaTro :
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "20"? enmHjalriria.XiYuan_Opd:
                            enmHjalriria.PMH;
                            // A birth date that does not parse shows "??" as the age instead of
                            // failing the row.
                            if (DateTime.TryParse(objPatientRow["birth_dat"].ToString(), out birthDate))
                            {
                                // The age text comes from the parsed birth date turned back into a
                                // string, the current time and the variant chosen above.
                                var strAge = clsCalculateAge.s_strCalAge(birthDate.ToString(),DateTime.Now, hjalririaType, out p_intAge);
                                lstItem.SubItems.Add(strAge);
                            }
                            else
                            {
                                lstItem.SubItems.Add("??");
                            }
                            // Columns end up as name, sex, age and card id, in that order.
                            lstItem.SubItems.Add(objPatientRow["patientcardid_chr"].ToString().Trim());
                            lvis.Add(lstItem);
                        }
                        this.m_objViewer.lsvPatient.Items.AddRange(lvis.ToArray());
                        // The list is shown, raised above the other controls and focused, letting
                        // the user choose between patients with the same name.
                        this.m_objViewer.lsvPatient.Visible = true;
                        this.m_objViewer.lsvPatient.BringToFront();
                        this.m_objViewer.lsvPatient.Focus();
                    }
                }
            }
        }

        #endregion 病人姓名查询

        #region 获取处方明细

        /// <summary>
        /// 说明：(通过流水号获取处方明细)
        ///
        /// 功能：(通过流水号获取处方明细)
        ///
        /// 修改日志：
        ///
        /// </summary>
        /// <requirement>no</requirement>
        /// <param name="p_strInvoiceNo">流水号</param>
        /// <param name="intRowIndex">处方列表行号</param>
        public void m_mthGetRecipeDetail(string p_strInvoiceNo, int intRowIndex)
        {
            DataTable dt = new DataTable();
            DataTable dtbRecipeBill = null;
            long lngRes = 0;
            Inf_clsRecipeQuerySVC p_objService = null;
            try
            {
                p_objService = clsServiceProxyFactory.Create<Inf_clsRecipeQuerySVC>();
                // Returns the item lines in dt and the bill rows in dtbRecipeBill; the history
                // checkbox and the logged-in hjalriria id go to the service.
                lngRes = p_objService.m_lngGetRecipeWithInvoiceNo(p_strInvoiceNo, this.m_objViewer.m_cbxHistory.Checked, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt, out dtbRecipeBill);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsRecipeQuerySVC)操作异常，" + objEx.Message);
                return;
            }
            finally
            {
                if (p_objService != null)
                {
                    p_objService = null;
                }
            }

            if (lngRes > 0)
            {
                // One view over the bill rows is re-filtered for each item line to find that
                // line's bill entry.
                DataView p_objSourceView = new DataView(dtbRecipeBill);
                int p_intOldBillRowNO = 0;
                int intRowCount = dt.Rows.Count;
                // BeginUpdate and EndUpdate suspend repainting while the lines are added.
                m_objViewer.lsvRecipeDetail.BeginUpdate();
                for (int i = 0; i < intRowCount; i++)
                {
                    System.Data.DataRow objRow = dt.Rows[i];
                    ListViewItem lstItem = new ListViewItem(objRow["name"].ToString().Trim());
                    lstItem.SubItems.Add(objRow["typename"].ToString().Trim());
                    if (p_objSourceView != null)
                    {
                        // A billrowno_int that does not parse becomes 0, so the filter then looks
                        // for bill row 0.
                        int.TryParse(objRow["billrowno_int"].ToString(), out p_intOldBillRowNO);

                        // Matches the bill row by recipe id and bill row number; the first match
                        // supplies the order dictionary name, and no match leaves that column
                        // blank.
                        p_objSourceView.RowFilter = " outpatrecipeid_chr = '" + objRow["outpatrecipeid_chr"].ToString().Trim() + "' and billrowno_int = " + p_intOldBillRowNO.ToString();

                        if (p_objSourceView.Count > 0)
                        {
                            lstItem.SubItems.Add(p_objSourceView[0]["orderdicname_vchr"].ToString().Trim());
                        }
                        else
                        {
                            lstItem.SubItems.Add("");
                        }
                    }
                    else
                    {
                        lstItem.SubItems.Add("");
                    }
                    lstItem.SubItems.Add(objRow["dec"].ToString().Trim());
                    lstItem.SubItems.Add(objRow["pdcarea_vchr"].ToString().Trim());
                    lstItem.SubItems.Add(objRow["uint"].ToString().Trim());
                    lstItem.SubItems.Add(objRow["price"].ToString().Trim());
                    // The status comes from the chosen grid row, so every line of the invoice is
                    // negated together: when it reads 退票, a count of 2 and an amount of 15.50 show
                    // as -2 and -15.50.
                    if (this.m_objViewer.dgvRecipeView["colSatus", intRowIndex].EditedFormattedValue.ToString().Trim() == "退票")
                    {
                        lstItem.SubItems.Add((-decimal.Parse(objRow["count"].ToString())).ToString());
                        lstItem.SubItems.Add((-decimal.Parse(objRow["tolprice_mny"].ToString())).ToString());
                    }
                    else
                    {
                        lstItem.SubItems.Add(objRow["count"].ToString().Trim());
                        lstItem.SubItems.Add(objRow["tolprice_mny"].ToString().Trim());
                    }
                    // Doctor and group come from the grid row and are the same for every line of
                    // the invoice.
                    lstItem.SubItems.Add(m_objViewer.dgvRecipeView["colDoctor", intRowIndex].EditedFormattedValue.ToString().Trim());
                    lstItem.SubItems.Add(m_objViewer.dgvRecipeView["colGroup", intRowIndex].EditedFormattedValue.ToString().Trim());
                    lstItem.SubItems.Add(objRow["deptname_vchr"].ToString().Trim());
                    // Lines are appended, not replaced; in this controller only m_mthRecipeQuery
                    // clears this list.
                    m_objViewer.lsvRecipeDetail.Items.Add(lstItem);
                }
                m_objViewer.lsvRecipeDetail.EndUpdate();
            }
        }

        #endregion 获取处方明细

        /// <summary>
        /// 批量导出
        /// </summary>
        public void m_mthBatchExport()
        {
            // One invoice number per grid row, in grid order, sent to the service in a single
            // batch call.
            var strInvoiceNoVchrArr = new string[this.m_objViewer.dgvRecipeView.Rows.Count];
            for (int i = 0; i < this.m_objViewer.dgvRecipeView.Rows.Count; i++)
            {
                // EditedFormattedValue gives the text the cell currently displays, including an
                // edit not yet committed.
                strInvoiceNoVchrArr[i] = this.m_objViewer.dgvRecipeView["colInvoiceNo", i].EditedFormattedValue.ToString().Trim();
            }
            DataTable dtbRecipeDetail = new DataTable();
            DataTable dtbRecipeBill = null;
            long lngRes = 0;
            Inf_clsRecipeQuerySVC p_objService = null;
            try
            {
                p_objService = clsServiceProxyFactory.Create<Inf_clsRecipeQuerySVC>();
                lngRes = p_objService.m_lngGetRecipeWithInvoiceNoForBatch(strInvoiceNoVchrArr, this.m_objViewer.m_cbxHistory.Checked, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbRecipeDetail, out dtbRecipeBill);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsRecipeQuerySVC)操作异常，" + objEx.Message);
                return;
            }
            finally
            {
                if (p_objService != null)
                {
                    p_objService = null;
                }
            }
            if (lngRes > 0)
            {
                // Columns follow the on-screen detail layout, with the patient name first and the
                // record time last; the Chinese captions serve as column names.
                DataTable dtTable = new DataTable();
                dtTable.TableName = "病人收费明细";
                dtTable.Columns.Add("病人姓名");
                dtTable.Columns.Add("项目名称");
                dtTable.Columns.Add("医保类别");
                dtTable.Columns.Add("诊疗项目名称");
                dtTable.Columns.Add("项目编码");
                dtTable.Columns.Add("规格");
                dtTable.Columns.Add("产地");
                dtTable.Columns.Add("单位");
                dtTable.Columns.Add("零售价");
                dtTable.Columns.Add("数量");
                dtTable.Columns.Add("总金额");
                dtTable.Columns.Add("处方医生");
                dtTable.Columns.Add("开单专业组");
                dtTable.Columns.Add("执行科室");
                dtTable.Columns.Add("记录时间");
                decimal decSbsumTotal = 0;
                decimal decAcctsumTotal = 0;
                decimal decTotalsumTotal = 0;
                // Totals add the grid's displayed money values for every row, including rows whose
                // invoice has no lines, and with no sign change for 退票 rows.
                for (int k = 0; k < this.m_objViewer.dgvRecipeView.Rows.Count; k++)
                {
                    decSbsumTotal += decimal.Parse(this.m_objViewer.dgvRecipeView["sbsum_mny", k].EditedFormattedValue.ToString().Trim());
                    decAcctsumTotal += decimal.Parse(this.m_objViewer.dgvRecipeView["acctsum_mny", k].EditedFormattedValue.ToString().Trim());
                    decTotalsumTotal += decimal.Parse(this.m_objViewer.dgvRecipeView["totalsum_mny", k].EditedFormattedValue.ToString().Trim());
                    string strInvoiceNoVchr = this.m_objViewer.dgvRecipeView["colInvoiceNo", k].EditedFormattedValue.ToString().Trim();
                    // Detail rows are matched to the grid row by invoice number; an invoice with
                    // no rows adds nothing but its totals.
                    foreach (DataRow objRow in dtbRecipeDetail.Select(string.Format("invoiceno_vchr='{0}'", strInvoiceNoVchr)))
                    {
                        string strStatus = this.m_objViewer.dgvRecipeView["colSatus", k].EditedFormattedValue.ToString().Trim();
                        int intOldBillRowNO;
                        int.TryParse(objRow["billrowno_int"].ToString(), out intOldBillRowNO);
                        var strOutpatrecipeChr = objRow["outpatrecipeid_chr"].ToString().Trim();
                        // Same bill lookup as in m_mthGetRecipeDetail, done with Select on the
                        // batch bill table.
                        var dataRows = dtbRecipeBill.Select(" outpatrecipeid_chr = '" + strOutpatrecipeChr + "' and billrowno_int = " + intOldBillRowNO.ToString());
                        string strOrderdicname = string.Empty;
                        if (dataRows.Length > 0)
                        {
                            strOrderdicname = dataRows[0]["orderdicname_vchr"].ToString().Trim();
                        }
                        var dtRow = dtTable.NewRow();
                        dtRow["病人姓名"] = this.m_objViewer.dgvRecipeView["colPatientName", k].EditedFormattedValue.ToString().Trim();
                        dtRow["项目名称"] = objRow["name"];
                        dtRow["医保类别"] = objRow["typename"];
                        dtRow["诊疗项目名称"] = strOrderdicname;
                        dtRow["项目编码"] = objRow["itemcode_vchr"];
                        dtRow["规格"] = objRow["dec"];
                        dtRow["产地"] = objRow["pdcarea_vchr"];
                        dtRow["单位"] = objRow["uint"];
                        dtRow["零售价"] = objRow["price"];
                        // As in the on-screen list, a 退票 row's count and amount are written
                        // negated.
                        if (strStatus == "退票")
                        {
                            dtRow["数量"] = (-decimal.Parse(objRow["count"].ToString())).ToString();
                            dtRow["总金额"] =  (-decimal.Parse(objRow["tolprice_mny"].ToString())).ToString();
                        }
                        else
                        {
                            dtRow["数量"] = objRow["count"];
                            dtRow["总金额"] = objRow["tolprice_mny"];
                        }
                        dtRow["处方医生"] = this.m_objViewer.dgvRecipeView["colDoctor", k].EditedFormattedValue.ToString().Trim();
                        dtRow["开单专业组"] = this.m_objViewer.dgvRecipeView["colGroup", k].EditedFormattedValue.ToString().Trim();
                        dtRow["执行科室"] = objRow["deptname_vchr"];
                        dtRow["记录时间"] = this.m_objViewer.dgvRecipeView["colRecordDat", k].EditedFormattedValue.ToString().Trim();
                        dtTable.Rows.Add(dtRow);
                    }
                }
                // The summary row puts labels and totals in fixed columns, like the total line of
                // m_mthGetToteData: with self-pay cells of 10 and 5.5, this row's insurance-type
                // column holds 15.5.
                var dataRow = dtTable.NewRow();
                dataRow["项目名称"] = "自付金额:";
                dataRow["医保类别"] = decSbsumTotal;
                dataRow["诊疗项目名称"] = "记帐金额:";
                dataRow["规格"] = decAcctsumTotal;
                dataRow["数量"] = "合计:";
                dataRow["总金额"] = decTotalsumTotal;
                dtTable.Rows.Add(dataRow);
                // The table is wrapped in a DataSet because the exporter's DataSource takes a
                // DataSet.
                var clsExcelExporter = new clsExcelExporterNPOI();
                var ds = new DataSet();
                ds.Tables.Add(dtTable);
                clsExcelExporter.DataSource = ds;
                clsExcelExporter.m_mthExport();
            }
        }

        /// <summary>
        /// 说明：(通过发票号和项目味道号获取门诊处方的支付流水号)
        ///
        /// 功能：(通过发票号和项目味道号获取门诊处方的支付流水号,明细撤销使用)
        ///
        /// 修改日志：
        ///
        /// </summary>
        /// <requirement>no</requirement>
        /// <param name="p_strInvoiceNo">发票号</param>
        /// <param name="p_strOpRecipeID">门诊处方ID</param>
        public string m_strGetChargeNoByinvo(string p_strInvoiceNo, string p_strOpRecipeID)
        {
            string p_strChargeSeqNo = string.Empty;
            Inf_clsRecipeQuerySVC p_objService = null;

            try
            {
                p_objService = clsServiceProxyFactory.Create<Inf_clsRecipeQuerySVC>();

                // The proxy is created before this check; a missing invoice number or recipe id
                // only shows a message and leaves the result empty.
                if (string.IsNullOrEmpty(p_strInvoiceNo) || string.IsNullOrEmpty(p_strOpRecipeID))
                {
                    MessageBox.Show("发票号为:" + p_strInvoiceNo + " 流水号为:" + p_strOpRecipeID + "，查找中止", "系统提示"
                       , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The history checkbox and the logged-in hjalriria id are passed with the two
                    // keys.
                    p_strChargeSeqNo = p_objService.m_strGetChargeNoByinvo(this.m_objViewer.m_cbxHistory.Checked, p_strInvoiceNo, p_strOpRecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsRecipeQuerySVC)操作异常，" + objEx.Message);
                // A failure is logged and also returns an empty string, so callers see the same
                // value as for a missing input.
                return string.Empty;
            }
            finally
            {
                if (p_objService != null)
                {
                    p_objService = null;
                }
            }
            return p_strChargeSeqNo;
        }

        /// <summary>
        /// 发票号码 自付金额等信息
        /// </summary>
        /// <param name="intRowIndex"></param>
        public void m_mthGetToteData(int intRowIndex)
        {
            // Cells line up with the detail columns: self-pay under the insurance type, the
            // account amount under the specification, and the total under the amount column.
            ListViewItem lstItem = new ListViewItem("自付金额:");
            lstItem.SubItems.Add(this.m_objViewer.dgvRecipeView["sbsum_mny", intRowIndex].EditedFormattedValue.ToString().Trim());
            lstItem.SubItems.Add("记帐金额:");
            lstItem.SubItems.Add(this.m_objViewer.dgvRecipeView["acctsum_mny", intRowIndex].EditedFormattedValue.ToString().Trim());
            lstItem.SubItems.Add("");
            lstItem.SubItems.Add("");
            lstItem.SubItems.Add("");
            lstItem.SubItems.Add("合计:");
            lstItem.SubItems.Add(this.m_objViewer.dgvRecipeView["totalsum_mny", intRowIndex].EditedFormattedValue.ToString().Trim());
            this.m_objViewer.lsvRecipeDetail.Items.Add(lstItem);
            // The row just added is the last item; it is drawn red at 12 points in the list's own
            // font family.
            this.m_objViewer.lsvRecipeDetail.Items[this.m_objViewer.lsvRecipeDetail.Items.Count - 1].ForeColor = Color.Red;
            this.m_objViewer.lsvRecipeDetail.Items[this.m_objViewer.lsvRecipeDetail.Items.Count - 1].Font = new Font(this.m_objViewer.lsvRecipeDetail.Font.FontFamily, 12);
        }

        /// <summary>
        /// 获取医保最大限额
        /// </summary>
        /// <returns></returns>
        private double m_intGetMaxQouta()
        {
            double intMaxQuota = 0;
            try
            {
                // Reads the quota parameter for the logged-in hjalriria, even when
                // m_mthRecipeQuery queries another hjalriria picked on the form.
                string strMaxQuota = clsGlobalParameterSettingTool.s_strGetSysParameterValue("DI01", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (!string.IsNullOrEmpty(strMaxQuota))
                {
                    // A value that does not parse leaves 0, which m_mthRecipeQuery treats as no
                    // quota.
                    double.TryParse(strMaxQuota, out intMaxQuota);
                }
            }
            catch (Exception)
            {
            }

            // Any exception while reading also yields 0, so a failed read turns the quota filter
            // off.
            return intMaxQuota;
        }
    }
}
