/*
 * Controller logic for an outpatient pharmacy dispensing window. It reads dispensing flags from
 * the application XML config, rebuilds the viewer's patient queues whenever a new patient entry
 * arrives, and reprints a dispensing slip through a Sybase DataWindow. m_mthUpdateGUI is the main
 * path: it prepends the entry to m_objPatientList, refills every list through m_mthFillListView,
 * queues patients for automatic printing, restores the previous selection and raises prompts. The
 * flags set by m_mthInitView decide which print queue a patient joins, so initialisation has to
 * run before updates. m_objSeleRow is shared state: the update path sets it and the reprint method
 * reads patient header fields from it.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using Sybase.DataWindow;
using System;
using System.Collections.Generic;
using System.Messaging;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections;

using jalmeDor.Pub.Barcode;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// frmOPMedStoreWin的业务逻辑
    /// </summary>
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        #region 发药
        /// <summary>
        /// Reads the dispensing print settings into fields that m_mthUpdateGUI consults on every
        /// refresh.
        /// </summary>
        internal void m_mthInitView()
        {
            // The trimmed value is compared with "0" and "1" in m_mthUpdateGUI. Both values queue
            // patients into the same bill-print list, and any other value queues nobody there.
            m_strPrintSendMedBill = clsXmlReader.m_mthNodeKeyValue(
                    "Main.MedicineStore.MedStoreSendMedicine", "value", 
                    XmlConfig.APP_CONFIG, true).Trim();

            m_strPrintMedPackage = clsXmlReader.m_mthNodeKeyValue(
                    "Main.MedicineStore.TALRARAMedStorePrintMedPackage", "value",
                    XmlConfig.APP_CONFIG, true).Trim();

            // Setting that switches the send-medicine bill on or off; it is only held in this
            // local and turned into m_blnPrintSendMedBill below.
            string m_strTempFlag = clsXmlReader.m_mthNodeKeyValue(
                    "Main.MedicineStore.MedStorePrintSendMedicineBill", "value", 
                    XmlConfig.APP_CONFIG, true).Trim();
            // Only exactly "0" disables bill printing. An empty value or anything else, for
            // example "2", enables it.
            if (m_strTempFlag.Trim() == "0")
            {
                // With bill printing off, m_mthUpdateGUI queues injection slips (INJECTPRINT flag)
                // instead of bill slips.
                m_blnPrintSendMedBill = false;
            }
            else
            {
                m_blnPrintSendMedBill = true;
            }

            //采用查询方式显示，并不是直接选中的；原因有可能多个病人选中查找即可
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LAST
                || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LINZHI
                || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SJZBA)
            {
                // Only the listed hjalririas set locate-by-find here. No code shown here sets it
                // back to false.
                m_blnIsLocateByFind = true;
            }
        }

        /// <summary>
        /// 加入预览发药窗口LED中处方数据的间隔刷新时间,单位：秒
        /// </summary>
        public void m_mthInitPreviewLEDRefreshTime()
        {
            // int.Parse throws a FormatException for an empty or non-numeric setting (for example
            // "" or "5s"), and nothing here catches it. A setting of "10" gives a 10-second LED
            // refresh.
            m_intPreviewLEDRefreshTime = int.Parse(clsXmlReader.m_mthNodeKeyValue(
                    "Main.MedicineStore.MedStorePreviewLEDRefreshTime", "value",
                    XmlConfig.APP_CONFIG, true).Trim());
            
        }

        /// <summary>
        /// Persists the refresh-interval spin box so the value survives a restart.
        /// </summary>
        public void m_mthWriteRefreshTime()
        {
            // The decimal value is stored as text, for example "30".
            LocalSetting.m_blnWriteXML(@"Main\register\MedStoreRefreshTime", "AnyOne", "value", m_objViewer.m_nudRefershTime.Value.ToString(), false);

        }

        /// <summary>
        /// Loads the recipe-type dictionary into m_gdicRecipeType through the out parameter, then
        /// reads the display flag for special antibacterial recipes.
        /// </summary>
        public void m_mthInitRecipeType()
        {
            // The domain's return code is kept in a local and is not inspected.
            long m_lngRes = m_objDomain.m_lngGetRecipeType(out m_gdicRecipeType);

            //检查特殊抗菌药物处方是否正常显式设置 0:不正常显式 1:正常显式‘
            m_strSpecailRecipeShowFlag =
                clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        "0423");

        }
        #endregion

        //显示药品批次明细
        public void m_mthShowMedLotsDetail()
        {
            // Only second-level mode "1" shows the lot panel. In any other mode the method does
            // nothing at all.
            if (m_objViewer.m_strSecondLevelMode == "1")
            {
                // Without a selection the panel is not refilled, but it is still brought to the
                // front below with whatever it showed before.
                if (m_objViewer.m_lsvMedicineDetail.SelectedItems == null) return;
                if (m_objViewer.m_lsvMedicineDetail.SelectedItems.Count > 0)
                {
                    m_objViewer.lsvMedLotsDetail.Items.Clear();
                    // Walks every medicine row, not just the selected one; the selection only
                    // gates whether the panel is rebuilt.
                    for (int i = 0; i < m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
                    {
                        // Each medicine block opens with a blank spacer row, then a "***" header
                        // row that carries the medicine name.
                        ListViewItem item = new ListViewItem();
                        m_objViewer.lsvMedLotsDetail.Items.Add(item);
                        item = new ListViewItem("***");
                        item.SubItems.Add(m_objViewer.m_lsvMedicineDetail.Items[i].Text);
                        item.ForeColor = Color.Black;
                        m_objViewer.lsvMedLotsDetail.Items.Add(item);

                        // The first subitem's Tag is expected to hold the lot list for that
                        // medicine row.
                        List<clsMedicneDetail> m_lstMedDetail = m_objViewer.m_lsvMedicineDetail.Items[i].SubItems[0].Tag as List<clsMedicneDetail>;

                        // Lot numbering restarts at 1 for each medicine.
                        int intCount = 0;
                        foreach (clsMedicneDetail tempVo in m_lstMedDetail)
                        {
                            intCount++;
                            // A blank spacer row is also inserted before every lot row.
                            item = new ListViewItem();
                            m_objViewer.lsvMedLotsDetail.Items.Add(item);
                            item = new ListViewItem(intCount.ToString());
                            item.SubItems.Add(tempVo.m_strMedName.Trim());
                            item.SubItems.Add(tempVo.LotNo);
                            // The amount column depends on ChargeType: 0 uses OPAmount, 1 uses
                            // IPAmount, and anything else uses the mid amount. The unit text from
                            // column 9 of the medicine row is appended, so 2 and "box" give
                            // "2box".
                            if (tempVo.ChargeType == 0)
                            {
                                item.SubItems.Add(tempVo.OPAmount.ToString() + m_objViewer.m_lsvMedicineDetail.Items[i].SubItems[9].Text.ToString());
                            }
                            else if (tempVo.ChargeType == 1)
                            {
                                item.SubItems.Add(tempVo.IPAmount.ToString() + m_objViewer.m_lsvMedicineDetail.Items[i].SubItems[9].Text.ToString());
                            }
                            else
                            {
                                item.SubItems.Add(tempVo.m_dblMidAmount_dec.ToString() + m_objViewer.m_lsvMedicineDetail.Items[i].SubItems[9].Text.ToString());
                            }
                            item.SubItems.Add(tempVo.strStoragerackcode_vchr);
                            item.SubItems.Add(tempVo.strStoragerackname_vchr);
                            m_objViewer.lsvMedLotsDetail.Items.Add(item);
                        }
                    }
                }
                // Runs even when nothing was selected, so the panel always opens in mode "1".
                m_objViewer.pnlMedLotsDetail.BringToFront();
                // Fixed width so all lot columns fit.
                m_objViewer.pnlMedLotsDetail.Width = 520;
                m_objViewer.pnlMedLotsDetail.Focus();
            }
        }

        /// <summary>
        /// 将病人列表中不存在缓存中的病人假如缓存列表，如果是自动打印启动的话，并且
        /// 设置中可以自动打印的话，就判断缓存中病人的自动打印是否已打印
        /// 自动打印时，只是当前头打印；
        /// </summary>
        /// <param name="vo"></param>
        public void m_mthUpdateGUI(clsMedStorePatientListInfo vo)
        {
            // Newest entry goes to the top. No check for an existing entry with the same SID is
            // made here, and the list keeps growing across calls.
            m_objPatientList.Insert(0, vo);

            // In auto-print mode only the cached list is updated; the viewer is left untouched.
            if (isAutoPrint) { }
            else
            {
                // Row count before the rebuild; later it is compared with the new count to detect
                // new slips. In the m_intYX != 0 layout it is overwritten with the unprinted
                // list's count.
                intPatent = m_objViewer.m_lsvPatientDetial.Items.Count;

                //取业务类的时候记录下当前指针
                string m_strSID = string.Empty;
                string currentDay = m_objViewer.DateTimeMana.Value.ToShortDateString();
                // m_intYX 0 uses two lists (pending on tab 0, finished in listViewok). Any other
                // value adds lstUnprint on tab 0 and moves the pending list to tab 1.
                if (m_objViewer.m_intYX == 0)
                {
                    // Remembers the selected patient's SID so the selection can be restored after
                    // all lists are cleared and refilled.
                    if (m_objViewer.tab.SelectedIndex == 0 && m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)
                    {
                        if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                        m_strSID = m_objSeleRow.m_strSID_INT;
                    }
                    else if (m_objViewer.listViewok.SelectedItems.Count > 0)
                    {
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].Tag;
                        m_strSID = m_objSeleRow.m_strSID_INT;
                    }
                    else
                    {
                        // With no selection the detail panes and totals are reset, and m_strSID
                        // stays empty for the later m_mthFindRow call.
                        m_objViewer.m_lsvOpRecDetail.Items.Clear();
                        m_objViewer.m_lsvMedicineDetail.Items.Clear();
                        m_objViewer.m_lblCount.Text = "0";
                        m_objViewer.m_lblMedMny.Text = "0";
                        m_objViewer.m_lblRecipeMny.Text = "0";
                    }
                }
                else
                {
                    intPatent = m_objViewer.lstUnprint.Items.Count;
                    if (m_objViewer.tab.SelectedIndex == 0 && m_objViewer.lstUnprint.SelectedItems.Count > 0)
                    {
                        if (m_objViewer.lstUnprint.Items.Count > 0)
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lstUnprint.Items[m_objViewer.lstUnprint.SelectedItems[0].Index].Tag;
                        m_strSID = m_objSeleRow.m_strSID_INT;
                    }
                    else if (m_objViewer.tab.SelectedIndex == 1 && m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)
                    {
                        if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                        m_strSID = m_objSeleRow.m_strSID_INT;
                    }
                    else if (m_objViewer.listViewok.SelectedItems.Count > 0)
                    {
                        m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.listViewok.Items[m_objViewer.listViewok.SelectedItems[0].Index].Tag;
                        m_strSID = m_objSeleRow.m_strSID_INT;
                    }
                    else
                    {
                        // Same reset as the two-list layout, plus the unprinted list.
                        m_objViewer.lstUnprint.Items.Clear();
                        m_objViewer.m_lsvOpRecDetail.Items.Clear();
                        m_objViewer.m_lsvMedicineDetail.Items.Clear();
                        m_objViewer.m_lblCount.Text = "0";
                        m_objViewer.m_lblMedMny.Text = "0";
                        m_objViewer.m_lblRecipeMny.Text = "0";
                    }
                }

                // Cleared before refilling the lists.
                m_objViewer.statusWindows.isBreakCheck = false;
                if (m_objViewer.m_intYX == 1)
                {
                    m_objViewer.lstUnprint.Items.Clear();
                }
                // All lists are emptied and then rebuilt from the full m_objPatientList by
                // m_mthFillListView, one entry at a time.
                m_objViewer.m_lsvPatientDetial.Items.Clear();
                m_objViewer.listViewok.Items.Clear();
                m_objViewer.lisvBreak.Items.Clear();
                ArrayList m_lstOPAllPrint = new ArrayList();
                ArrayList m_lstIPAllPrint = new ArrayList();
                //设置状态，如果有偏滞的则打印提示
                if (m_objPatientList.Count > 0)
                {
                    // For each cached patient: fill the lists, then, if auto-print tone is on and
                    // either print checkbox is ticked, decide whether to queue it.
                    for (int i = 0; i < m_objPatientList.Count; i++)
                    {
                        //调用汇总方法
                        m_mthFillListView(m_objPatientList[i]);
                        //自动打印
                        if (m_objViewer.statusWindows.statusTone == 1 &&
                            (m_objViewer.checkBox3.Checked || m_objViewer.checkBox4.Checked))
                        {
                            //可调整的自动打印发药清单
                            if (m_blnPrintSendMedBill && m_strPrintSendMedBill.Trim() == "0")
                            {
                                // A patient is queued only while its AUTOPRINT flag is "0" and its
                                // first recipe's BREAKPSTATUS is not "-2". Setting the flag to "1"
                                // on the cached entry keeps later rebuilds from queuing it again.
                                // The recipe list must have at least one element.
                                if (m_objPatientList[i].m_strAUTOPRINT_INT == "0" &&
                                    m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                                {
                                    m_lstOPAllPrint.Add(m_objPatientList[i].m_strSID_INT);
                                    m_objPatientList[i].m_strAUTOPRINT_INT = "1";
                                }
                            }
                            //自动打印发药清单
                            else if (m_blnPrintSendMedBill && m_strPrintSendMedBill == "1")
                            {
                                if (m_objPatientList[i].m_strAUTOPRINT_INT == "0" &&
                                    m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                                {
                                    m_lstOPAllPrint.Add(m_objPatientList[i].m_strSID_INT);
                                    m_objPatientList[i].m_strAUTOPRINT_INT = "1";
                                }
                            }
                            //自动打印写票单
                            if (!m_blnPrintSendMedBill)
                            {
                                // With bill printing off, injection slips are queued through the
                                // separate INJECTPRINT flag, using the same break-status rule.
                                if (m_objPatientList[i].m_strINJECTPRINT_INT == "0" &&
                                    m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                                {
                                    m_lstIPAllPrint.Add(m_objPatientList[i].m_strSID_INT);
                                    m_objPatientList[i].m_strINJECTPRINT_INT = "1";
                                }
                            }
                        }
                    }
                    // Repaints after the bulk refill.
                    m_objViewer.m_lsvPatientDetial.Refresh();
                    m_objViewer.listViewok.Refresh();
                    m_objViewer.lisvBreak.Refresh();
                    if (m_objViewer.m_intYX == 0)
                    {
                        if (m_objViewer.tab.SelectedIndex == 0)
                        {
                            // Reselects the row whose SID was remembered before the rebuild; with
                            // an empty SID no earlier row is reselected here.
                            m_mthFindRow(m_objViewer.m_lsvPatientDetial, m_strSID, false);
                        }
                        else
                        {
                            m_mthFindRow(m_objViewer.listViewok, m_strSID, false);
                        }   
                        //单发药窗口没有选中任何病人，选择窗口的第一位病人
                        if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0 && m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        {
                            // Fallback to the first row. panel5.Tag carries the recipe type, and
                            // the two barbarism fields keep the window and store IDs for later
                            // calls. m_mthSelPatientRow(0) loads the details before the row is
                            // marked selected.
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.Items[0].Tag;
                            //处方类型
                            m_objViewer.panel5.Tag = m_objSeleRow.m_objRecipeList[0].m_strRECIPETYPE_INT;
                            this.barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            this.barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            m_mthSelPatientRow(0);
                            m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                            m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                        }
                    }
                    else
                    {
                        // Three-list layout: restore the selection in whichever list matches the
                        // active tab.
                        m_objViewer.lstUnprint.Refresh();
                        if (m_objViewer.tab.SelectedIndex == 0)
                        {
                            m_mthFindRow(m_objViewer.lstUnprint, m_strSID, false);
                        }
                        else if (m_objViewer.tab.SelectedIndex == 1)
                        {
                            m_mthFindRow(m_objViewer.m_lsvPatientDetial, m_strSID, false);
                        }
                        else
                        {
                            m_mthFindRow(m_objViewer.listViewok, m_strSID, false);
                        }
                        //单发药窗口没有选中任何病人，选择窗口的第一位病人
                        if (m_objViewer.lstUnprint.SelectedItems.Count == 0 && m_objViewer.lstUnprint.Items.Count > 0)
                        {
                            // Same first-row fallback as the two-list layout, applied to the
                            // unprinted list.
                            m_objSeleRow = (clsMedStorePatientListInfo)m_objViewer.lstUnprint.Items[0].Tag;
                            //处方类型
                            m_objViewer.panel5.Tag = m_objSeleRow.m_objRecipeList[0].m_strRECIPETYPE_INT;
                            this.barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                            this.barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                            m_mthSelPatientRow(0);
                            m_objViewer.lstUnprint.Items[0].Selected = true;
                            m_objViewer.lstUnprint.Items[0].Focused = true;
                            m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                            m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                        }
                    }
                }
                if (m_objViewer.m_intYX == 0)
                {
                    // Prompts only after the first refresh and only when the list grew. For
                    // example, 5 rows before and 6 after shows the new-slip message.
                    if (!blFrist && intPatent < m_objViewer.m_lsvPatientDetial.Items.Count)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvOpRecDetail, "有新的发药单!");
                    }
                }
                else
                {
                    if (!blFrist && intPatent < m_objViewer.lstUnprint.Items.Count)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvOpRecDetail, "有新的发药单!");
                    }
                }
                // The material prompt applies only to window "0001" when system setting 5094 is
                // "1".
                if (m_objViewer.m_strWindowsID == "0001" && 
                    clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094",
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    // dtbMatResult is filled elsewhere; when it has rows, the grant button is
                    // enabled and the user is told.
                    if (this.dtbMatResult != null && this.dtbMatResult.Rows.Count > 0)
                    {
                        m_objViewer.m_btnGrantMaterial.Enabled = true;
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.panel5, "有需要发放的耗材!");
                    }
                }
                if (m_objPatientList != null && m_objPatientList.Count > 0)
                {
                    // The warning table is rebuilt from scratch on each update from entries whose
                    // first recipe type is "2", "3", "4" or "5".
                    m_objRecipeTable.Clear();
                    for (int j = 0; j < m_objPatientList.Count; j++)
                    {

                        clsMedStorePatientListInfo temp = m_objPatientList[j] as clsMedStorePatientListInfo;
                        if (temp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2" || temp.m_objRecipeList[0].m_strRECIPETYPE_INT == "3" || temp.m_objRecipeList[0].m_strRECIPETYPE_INT == "4"
                            || temp.m_objRecipeList[0].m_strRECIPETYPE_INT == "5")
                        {
                            // Each warning row holds the patient name, recipe type name and serial
                            // number.
                            DataRow dr = m_objRecipeTable.NewRow();
                            dr["patientname"] = temp.m_strNAME_VCHR;
                            dr["typename_vchr"] = temp.m_objRecipeList[0].m_strTYPENAME_VCHR;
                            dr["serno_chr"] = temp.m_strSERNO_CHR;
                            m_objRecipeTable.Rows.Add(dr);
                        }
                    }

                }
                if (m_objRecipeTable.Rows.Count > 0)
                {
                    // The warning form is created on first need and reused after that.
                    if (m_objfrmRecipeType == null)
                    {
                        m_objfrmRecipeType = frmRecipeTypeWarning.RecipeTypeWaringForm();
                    }
                    m_objfrmRecipeType.m_mthFillDataGridView(m_objRecipeTable);
                }
                else
                {
                    // When no special recipe remains, an open warning form is closed.
                    if (m_objfrmRecipeType != null) m_objfrmRecipeType.Close();
                }
                // From now on, growth in the list triggers the new-slip prompt.
                blFrist = false;
                if (m_lstOPAllPrint.Count > 0 || m_lstIPAllPrint.Count > 0)
                {
                    // Prints the queued SIDs in one batch: bill slips in the first list and
                    // injection slips in the second.
                    m_mthPrintAll(m_lstOPAllPrint, m_lstIPAllPrint);
                }
                // Recomputes the counters after the lists are rebuilt.
                m_mthCount();
            }

        }
        /// <summary>
        /// 改变当前值班窗口；
        /// 2018-07-06
        /// </summary>
        public long m_lngUpdateRecipeSendOrderNo(long m_intSid, string m_strCreateDate, string m_strSendWindow)
        {
            // Passes straight to the domain layer and returns its result code unchanged.
            return m_objDomain.m_lngUpdateRecipeSendOrderNo(m_intSid, m_strCreateDate, m_strSendWindow);
        }
        /// <summary>
        ///  恢复调剂出来作废处方
        ///  2018-07-06
        /// </summary>
        /// <param name="m_intSid"></param>
        /// <param name="m_strCreateDate"></param>
        /// <param name="m_strSendWindow"></param>
        /// <returns></returns>
        public long m_lngSetRecipeQuit(long m_intSid, string m_strCreateDate, string m_strSendWindow)
        {
            // Passes straight to the domain layer and returns its result code unchanged.
            return m_objDomain.m_lngSetRecipeQuit(m_intSid, m_strCreateDate, m_strSendWindow);
        }
        /// <summary>
        /// 发药老盘窗口对应处方号修改为2
        /// 2018-07-03
        /// </summary>
        /// <param name="m_intSid"></param>
        /// <param name="m_strSendWindowid"></param>
        /// <param name="m_IsRecall"></param>
        /// <returns></returns>
        public long m_lngUpdateRecipeSendCurrentCallFlag(long m_intSid, string m_strSendWindowid, int m_IsRecall)
        {
            // Result code from the domain; 0 is only the initial value.
            long m_lngRet = 0;
            bool m_blnIsModfily = false;
            // Only the string "1" turns on the modify-window option.
            if (m_strIsModfilySendWinID == "1")
            {
                m_blnIsModfily = true;
            }
            // Uses the viewer's working date, not the clock, formatted as yyyy-MM-dd.
            string m_strCurentTime = m_objViewer.DateTimeMana.Value.ToString("yyyy-MM-dd");
            m_lngRet = m_objDomain.m_lngUpdateRecipeSendCurrentCallFlag(m_intSid, m_strSendWindowid, m_IsRecall, m_blnIsModfily, m_strCurentTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            return m_lngRet;
        }

        /// <summary>
        /// 修改处方是否已叫号
        /// </summary>
        /// <param name="m_intSid"></param>
        /// <param name="p_IsReCall"></param>
        /// <returns></returns>
        public long m_lngUpdateRecipeSendCalledFlag(long m_intSid, int p_IsReCall)
        {
            // Passes straight to the domain layer and returns its result code unchanged.
            return m_objDomain.m_lngUpdateRecipeSendCalledFlag(m_intSid, p_IsReCall);
        }

        /// <summary>
        /// Reprints the slip for m_objSeleRow using the medicine rows the user ticks in a dialog.
        /// m_strEmpNo is printed as the dispenser.
        /// </summary>
        public void m_mthRePrintMedStoreSendMedBill(string m_strEmpNo)
        {
            // The empty catch below absorbs any exception, including print errors, so a failure
            // ends the method without output or message.
            try
            {
                // Nothing to reprint when the medicine list is empty.
                if (m_objViewer.m_lsvMedicineDetail.Items.Count == 0) return;
                // Each dialog grid row is assumed to line up index for index with the medicine
                // list rows.
                frmPartMedPackagePrint part = new frmPartMedPackagePrint(m_objViewer.m_lsvMedicineDetail);
                if (part.ShowDialog() == DialogResult.OK)
                {
                    // Binds the slip layout d_op_sendmedbill from the pharmacy DataWindow library.
                    DataStore m_DataStore = new DataStore();
                    m_DataStore.LibraryList =
                        clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                    m_DataStore.DataWindowObject = "d_op_sendmedbill";

                    ListViewItem tempItem;
                    DataRow tempRow;
                    double m_douInjections = 0;
                    // Clears any previous rows before filling.
                    m_DataStore.Reset();
                    // Header labels are set through Modify expressions. Values pass through
                    // m_strEscapeDwText so a quote in a name cannot end the quoted text early.
                    m_DataStore.Modify("idh.text='" + m_strEscapeDwText(m_objSeleRow.m_strPATIENTCARDID_CHR) + "'");
                    m_DataStore.Modify("xm.text='" + m_strEscapeDwText(m_objSeleRow.m_strNAME_VCHR) + "'");
                    m_DataStore.Modify("xb.text='" + m_strEscapeDwText(m_objSeleRow.m_strSEX_CHR) + "'");
                    // Age is computed from the birth date and the first recipe's record date.
                    m_DataStore.Modify("nl.text='" + m_strEscapeDwText(clsCalculateAge.m_strCalAge(m_objSeleRow.m_datBIRTH_DAT.ToString(), m_objSeleRow.m_objRecipeList[0].m_datRECORDDATE_DAT, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)) + "'");
                    m_DataStore.Modify("kb.text='" + m_strEscapeDwText(m_objSeleRow.m_objRecipeList[0].m_strDiagDept) + "'");
                    m_DataStore.Modify("py.text='" + m_strEscapeDwText(m_strEmpNo) + "'");
                    for (int i = 0; i < m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
                    {
                        // Grid cell 0 set to "F" marks an unticked row, and that medicine is
                        // skipped.
                        if (((DataGridView)part.m_dgvDetailInfo).Rows[i].Cells[0].Value.ToString() == "F")
                            continue;
                        List<clsMedicneDetail> m_lstMedDetail = m_objViewer.m_lsvMedicineDetail.Items[i].SubItems[0].Tag as List<clsMedicneDetail>;
                        tempItem = m_objViewer.m_lsvMedicineDetail.Items[i];
                        // The DataRow behind the list row supplies print name, frequency, usage
                        // and dosage fields.
                        tempRow = m_objViewer.m_lsvMedicineDetail.Items[i].Tag as DataRow;
                        //行数加1
                        int row = m_DataStore.InsertRow(0);

                        //赋值
                        m_DataStore.SetItemString(row, "itemid", i.ToString());
                        // Rows come from InsertRow(0), which in DataWindow appends after the last
                        // row, so print order follows list order.
                        m_DataStore.SetItemString(row, "ypmc", tempRow["printname_vchr"].ToString());
                        m_DataStore.SetItemString(row, "ypgg", tempItem.SubItems[1].Text);
                        m_DataStore.SetItemString(row, "ypsl", tempItem.SubItems[8].Text + tempItem.SubItems[9].Text);
                        // Amounts longer than 5 characters are cut to their first 5, so "123.456"
                        // prints as "123.4".
                        if (tempItem.SubItems[4].Text.Length > 5)
                        {
                            m_DataStore.SetItemString(row, "ypje", tempItem.SubItems[4].Text.Substring(0, 5));
                        }
                        else
                        {
                            m_DataStore.SetItemString(row, "ypje", tempItem.SubItems[4].Text);
                        }
                        // The commit date is text and must parse with Convert.ToDateTime.
                        m_DataStore.SetItemDate(row, "cfrq", Convert.ToDateTime(m_objSeleRow.m_objRecipeList[0].m_strCommitDate));
                        // zs counts every medicine row, and dqh is the 1-based list index. Skipped
                        // rows leave gaps, for example 1 and 3 of 3.
                        m_DataStore.SetItemString(row, "zs", m_objViewer.m_lsvMedicineDetail.Items.Count.ToString());
                        m_DataStore.SetItemString(row, "dqh", Convert.ToInt16(i + 1).ToString());
                        // A group number of "0" prints blank.
                        m_DataStore.SetItemString(row, "ypfh", tempRow["ROWNO_CHR"].ToString().Trim() == "0" ? string.Empty : tempRow["ROWNO_CHR"].ToString());                        
                        // The dispensing window is taken from column 8 of the first record row.
                        m_DataStore.SetItemString(row, "fyck", m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text);
                        m_DataStore.SetItemString(row, "ypyf", tempItem.SubItems[5].Text);
                        m_DataStore.SetItemString(row, "pl", tempRow["freqdesc"].ToString());
                        m_DataStore.SetItemString(row, "xxyf", tempRow["desc_vchr"].ToString());
                        // When PUTMED_INT is "0", the slip shows the injection-room count from
                        // INHJALRIRIAUSETIMES_DEC, and the dose is taken from the list columns.
                        if (tempRow["PUTMED_INT"].ToString() == "0")
                        {
                            // For example, a value of 3 prints the instruction to receive 3
                            // injections in the injection room.
                            m_douInjections = Convert.ToDouble(tempRow["INHJALRIRIAUSETIMES_DEC"]);
                            m_DataStore.SetItemString(row, "ypzss", string.Format("请到注射室注射{0}次", m_douInjections.ToString()));
                            m_DataStore.SetItemString(row, "ypyl", tempItem.SubItems[2].Text + tempItem.SubItems[3].Text);
                        }
                        else
                        {
                            m_DataStore.SetItemString(row, "ypzss", string.Empty);
                            // Dose text is written only when dosage is non-null, non-empty and not
                            // "0"; otherwise ypyl stays unset.
                            if (tempRow["dosage_dec"] != DBNull.Value && tempRow["dosage_dec"].ToString() != string.Empty && tempRow["dosage_dec"].ToString() != "0")
                            {
                                // For these countable units the dose is written through
                                // m_mthGetFraction from dosage and basic dosage. Other units use
                                // list columns 2 and 3.
                                if (tempRow["itemipunit_chr"].ToString().Trim() == "片" || tempRow["itemipunit_chr"].ToString().Trim() == "包" ||
                                    tempRow["itemipunit_chr"].ToString().Trim() == "粒" || tempRow["itemipunit_chr"].ToString().Trim() == "袋" ||
                                    tempRow["itemipunit_chr"].ToString().Trim() == "枚" || tempRow["itemipunit_chr"].ToString().Trim() == "丸")
                                {
                                    m_DataStore.SetItemString(row, "ypyl", "每次" + m_mthGetFraction(Convert.ToDouble(tempRow["dosage_dec"]), Convert.ToDouble(tempRow["basicdosage"]))
                                    + Convert.ToString(tempRow["itemipunit_chr"]));
                                }
                                else
                                {
                                    m_DataStore.SetItemString(row, "ypyl", "每次" + tempItem.SubItems[2].Text + tempItem.SubItems[3].Text);
                                }
                            }
                        }
                        // Shelf location comes from the first lot of that medicine, when one
                        // exists.
                        if (m_lstMedDetail != null && m_lstMedDetail.Count > 0 && m_lstMedDetail[0] != null)
                            m_DataStore.SetItemString(row, "yphjh", m_lstMedDetail[0].strStoragerackname_vchr);
                    }
                    // Group totals are computed before sending the slip to the printer.
                    m_DataStore.CalculateGroups();
                    m_DataStore.Print();
                }
            }
            catch { }
        }

        /// <summary>
        /// 转义数据窗口表达式中的文本
        /// </summary>
        private static string m_strEscapeDwText(string p_strValue)
        {
            // Null or empty input gives an empty string, so the Modify text becomes ''.
            if (string.IsNullOrEmpty(p_strValue)) return string.Empty;
            // Tilde is the DataWindow escape character. Tildes are doubled first so the tildes
            // added before quotes are not doubled again: O'Neil becomes O~'Neil and a~b becomes
            // a~~b.
            return p_strValue.Replace("~", "~~").Replace("'", "~'");
        }
    }
}
