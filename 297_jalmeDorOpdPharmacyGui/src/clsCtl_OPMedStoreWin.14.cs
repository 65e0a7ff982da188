/*
 * Runs the outpatient pharmacy dispensing window. It reads settings into the print flags, the
 * timer intervals and the refresh value. It rebuilds the patient queue lists each time a patient
 * record arrives, then queues automatic printing and shows warnings. It also shows lot details per
 * medicine, passes recipe-state updates to m_objDomain and prints a dispensing bill with a
 * DataStore. m_objPatientList keeps growing across calls, and m_objSeleRow is set by
 * m_mthUpdateGUI and read by the bill printer. m_mthInitView should run before m_mthUpdateGUI,
 * because the flags it sets decide which auto-print path is taken.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : jalmeDor.Base.Gui.clsController_Base
    {
        #region Events

        /// <summary>
        /// 自动发药站（接收信息）打印间隔
        /// </summary>
        public void m_mthInitDispenseTime()
        {
            string sendtime = "";
            // The setting is in seconds and is read again every time m_mthUpdateGUI starts the
            // dispense timer.
            sendtime = clsXmlReader.m_mthNodeKeyValue("Main.MedicineStore.MedStoreDispenseTime", "value", XmlConfig.XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR, true);
            if (sendtime != string.Empty)
            {
                // The value is converted to milliseconds, so "5" gives an interval of 5000. A
                // value that is not numeric makes int.Parse throw.
                m_objViewer.m_timerDispense.Interval = int.Parse(sendtime) * 1000;
            }
            else
            {
                // An empty setting falls back to 10000 ms, that is 10 seconds.
                m_objViewer.m_timerDispense.Interval = 10000;
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        internal void m_mthInitView()
        {
            // The trimmed value is later compared with "0" and "1" in m_mthUpdateGUI to choose the
            // auto-print branch. It only matters while m_blnPrintSendMedBill is true.
            m_strPrintSendMedBill = clsXmlReader.m_mthNodeKeyValue("Main.MedicineStore.MedStoreSendMedicine", "value", XmlConfig.XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR, true).Trim();
            //自动打印发药小票（与自动打印病人发药单配合）
            m_strPrintMedPackage = clsXmlReader.m_mthNodeKeyValue("Main.MedicineStore.TALRARAMedStorePrintMedPackage", "value", XmlConfig.XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR, true).Trim();
            string m_strPrintSendMedBill_1 = clsXmlReader.m_mthNodeKeyValue("Main.MedicineStore.MedStorePrintSendMedicineBill", "value", XmlConfig.XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR, true).Trim();
            // Only the exact value "0" turns bill printing off. An empty or any other value turns
            // it on.
            if (m_strPrintSendMedBill_1.Trim() == "0")
            {
                m_blnPrintSendMedBill = false;
            }
            else
            {
                m_blnPrintSendMedBill = true;
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.HJALRIRIA_FUZHOUMED_CHR ||
                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.HJALRIRIA_LONGYOUMED_CHR
                || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.HJALRIRIA_JINAN_CHR)
            {
                // Locating by find is switched on only for these hjalririas. Otherwise the field
                // keeps its current value.
                m_blnIsLocateByFind = true;
            }
        }

        //初始化预览大屏幕的LED参数
        public void m_mthInitPreviewLEDRefreshTime()
        {
            // There is no default here. An empty or non-numeric setting makes int.Parse throw,
            // unlike the dispense interval, which falls back to 10 seconds.
            string RefreshTime = clsXmlReader.m_mthNodeKeyValue("Main.MedicineStore.MedStorePreviewLEDRefreshTime", "value", XmlConfig.XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR, true).Trim();
            m_intPreviewLEDRefreshTime = int.Parse(RefreshTime);
        }

        /// <summary>
        /// 记住当前焦点设置的刷新时间
        /// </summary>
        public void m_mthWriteRefreshTime()
        {
            // Saves the current value of m_nudRefershTime as text under the MedStoreRefreshTime
            // node, so it can be read back from the local settings.
            jalmeDor.Opd.Register.Gui.LocalSetting.m_blnWriteXML(@"Main\register\MedStoreRefreshTime", "AnyOne", "value",
                m_objViewer.m_nudRefershTime.Value.ToString(), false);
        }

        /// <summary>
        /// 刷新处方备注类型Dictionary
        /// </summary>
        public void m_mthInitRecipeType()
        {
            // The domain fills m_gdicRecipeType through the out parameter. The return code is kept
            // only in the local lngRes.
            long lngRes = this.m_objDomain.m_lngGetRecipeType(out this.m_gdicRecipeType);
            // System setting "0423" for the current hjalriria ID is stored as a raw string, for
            // code elsewhere to compare.
            this.m_strSpecailRecipeShowFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0423", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #region 药品批号明细显示部分功能
        /// <summary>
        /// Works only when m_strSecondLevelMode is "1". It rebuilds lsvMedLotsDetail from every row
        /// of m_lsvMedicineDetail, not only from the selected rows. Each medicine adds a blank
        /// spacer row and a "***" header row carrying its name, then one numbered row per lot.
        /// </summary>
        public void m_mthShowMedLotsDetail()
        {

            if (this.m_objViewer.m_strSecondLevelMode == "1")
            {
                // A selected medicine row only gates the rebuild. With no selection the list keeps
                // its old contents, but the panel below is still shown.
                if (this.m_objViewer.m_lsvMedicineDetail.SelectedItems == null) return;
                if (this.m_objViewer.m_lsvMedicineDetail.SelectedItems.Count > 0)
                {
                    this.m_objViewer.lsvMedLotsDetail.Items.Clear();
                    List<clsMedicneDetail> objMedicneDetail;
                    ListViewItem objItem;
                    for (int j = 0; j < this.m_objViewer.m_lsvMedicineDetail.Items.Count; j++)
                    {
                        objItem = new ListViewItem();
                        this.m_objViewer.lsvMedLotsDetail.Items.Add(objItem);
                        objItem = new ListViewItem("***");
                        objItem.SubItems.Add(this.m_objViewer.m_lsvMedicineDetail.Items[j].Text);
                        objItem.ForeColor = Color.Black;
                        this.m_objViewer.lsvMedLotsDetail.Items.Add(objItem);

                        // The lot list comes from the Tag of the first sub-item. If that Tag is
                        // not a List<clsMedicneDetail>, the cast gives null and the foreach
                        // throws.
                        objMedicneDetail = this.m_objViewer.m_lsvMedicineDetail.Items[j].SubItems[0].Tag as List<clsMedicneDetail>;
                        // Lot numbering starts again at 1 for each medicine.
                        int i = 0;
                        foreach (clsMedicneDetail medLots in objMedicneDetail)
                        {
                            i++;
                            objItem = new ListViewItem();
                            this.m_objViewer.lsvMedLotsDetail.Items.Add(objItem);

                            objItem = new ListViewItem(i.ToString());
                            objItem.SubItems.Add(medLots.m_strMedName.Trim());
                            objItem.SubItems.Add(medLots.LotNo);
                            // ChargeType picks the amount: 0 uses OPAmount, 1 uses IPAmount and
                            // any other value uses m_dblMidAmount_dec. The text of column 9 of the
                            // medicine row is appended, so an amount of 2 with column text "x"
                            // shows "2x".
                            if (medLots.ChargeType == 0)
                            {
                                objItem.SubItems.Add(medLots.OPAmount.ToString() + this.m_objViewer.m_lsvMedicineDetail.Items[j].SubItems[9].Text.ToString());
                            }
                            else if (medLots.ChargeType == 1)
                            {
                                objItem.SubItems.Add(medLots.IPAmount.ToString() + this.m_objViewer.m_lsvMedicineDetail.Items[j].SubItems[9].Text.ToString());
                            }
                            else
                            {
                                objItem.SubItems.Add(medLots.m_dblMidAmount_dec.ToString() + this.m_objViewer.m_lsvMedicineDetail.Items[j].SubItems[9].Text.ToString());
                            }
                            objItem.SubItems.Add(medLots.strStoragerackcode_vchr);
                            objItem.SubItems.Add(medLots.strStoragerackname_vchr);
                            this.m_objViewer.lsvMedLotsDetail.Items.Add(objItem);
                        }
                    }
                }
                // The panel is brought to the front, widened to 520 and focused even when the list
                // was not rebuilt.
                this.m_objViewer.pnlMedLotsDetail.BringToFront();
                this.m_objViewer.pnlMedLotsDetail.Width = 520;
                this.m_objViewer.pnlMedLotsDetail.Focus();
            }

        }

        #endregion


        /// <summary>
        /// The new record goes in at index 0, so the newest patient is first. The list is never
        /// cleared here, so every call redraws all records received so far.
        /// </summary>
        public void m_mthUpdateGUI(clsMedStorePatientListInfo vo)
        {
            //对每个列表进行处理
            m_objPatientList.Insert(0, vo);
            // In auto-print mode the record is only stored. No list is redrawn, no print is queued
            // and blFrist stays unchanged.
            if (this.isAutoPrint)
            {
                return;
            }

            #region 记住当前选择的行
            // Row count before the rebuild. At the end it is compared with the new count to decide
            // whether to show the "new bill" message. In mode 1 it is overwritten with the
            // lstUnprint count.
            intPatent = this.m_objViewer.m_lsvPatientDetial.Items.Count;
            string strSid = string.Empty;
            // m_intYX 0 uses the pending list on tab 0 and listViewok. Mode 1 adds lstUnprint on
            // tab 0 and moves the pending list to tab 1.
            if (this.m_objViewer.m_intYX == 0)
            {
                if (this.m_objViewer.tab.SelectedIndex == 0 && this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)
                {
                    if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        m_objSeleRow = (clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.Items[this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                    strSid = m_objSeleRow.m_strSID_INT;
                }
                else if (this.m_objViewer.listViewok.SelectedItems.Count > 0)
                {
                    m_objSeleRow = (clsMedStorePatientListInfo)this.m_objViewer.listViewok.Items[this.m_objViewer.listViewok.SelectedItems[0].Index].Tag;
                    strSid = m_objSeleRow.m_strSID_INT;
                }
                else
                {
                    // With nothing selected, strSid stays empty, so no row is reselected later.
                    // The detail lists and counters are reset to "0".
                    this.m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    this.m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    this.m_objViewer.m_lblCount.Text = "0";
                    this.m_objViewer.m_lblMedMny.Text = "0";
                    this.m_objViewer.m_lblRecipeMny.Text = "0";
                }
            }
            else
            {
                intPatent = this.m_objViewer.lstUnprint.Items.Count;
                if (this.m_objViewer.tab.SelectedIndex == 0 && this.m_objViewer.lstUnprint.SelectedItems.Count > 0)
                {
                    if (this.m_objViewer.lstUnprint.Items.Count > 0)
                        m_objSeleRow = (clsMedStorePatientListInfo)this.m_objViewer.lstUnprint.Items[this.m_objViewer.lstUnprint.SelectedItems[0].Index].Tag;
                    strSid = m_objSeleRow.m_strSID_INT;
                }
                else if (this.m_objViewer.tab.SelectedIndex == 1 && this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0)
                {
                    if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        m_objSeleRow = (clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.Items[this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                    strSid = m_objSeleRow.m_strSID_INT;
                }
                else if (this.m_objViewer.listViewok.SelectedItems.Count > 0)
                {
                    m_objSeleRow = (clsMedStorePatientListInfo)this.m_objViewer.listViewok.Items[this.m_objViewer.listViewok.SelectedItems[0].Index].Tag;
                    strSid = m_objSeleRow.m_strSID_INT;
                }
                else
                {
                    this.m_objViewer.lstUnprint.Items.Clear();
                    this.m_objViewer.m_lsvOpRecDetail.Items.Clear();
                    this.m_objViewer.m_lsvMedicineDetail.Items.Clear();
                    this.m_objViewer.m_lblCount.Text = "0";
                    this.m_objViewer.m_lblMedMny.Text = "0";
                    this.m_objViewer.m_lblRecipeMny.Text = "0";
                }
            }
            #endregion

            // The checkbox state is copied to the status window before the lists are refilled.
            if (this.m_objViewer.checkBox1.Checked)
                this.m_objViewer.statusWindows.isBreakCheck = true;
            else
                this.m_objViewer.statusWindows.isBreakCheck = false;

            if (this.m_objViewer.m_intYX == 1)
            {
                this.m_objViewer.lstUnprint.Items.Clear();
            }
            // Every list is cleared and then refilled from the whole m_objPatientList by
            // m_mthFillListView. This is why the selection is captured beforehand.
            this.m_objViewer.m_lsvPatientDetial.Items.Clear();
            this.m_objViewer.listViewok.Items.Clear();
            this.m_objViewer.lisvBreak.Items.Clear();

            // These collect patient SIDs for m_mthPrintAll. The first holds send-bill prints and
            // the second holds package prints.
            ArrayList objStatusWindowsMedList = new ArrayList();
            ArrayList objStatusWindowMedPackageList = new ArrayList();
            if (m_objPatientList.Count > 0)
            {
                for (int i = 0; i < m_objPatientList.Count; i++)
                {
                    m_mthFillListView(m_objPatientList[i]);

                    // Automatic printing is considered only when statusTone is 1 and at least one
                    // of checkBox2, checkBox3 or checkBox4 is checked.
                    if (this.m_objViewer.statusWindows.statusTone == 1
                        && (this.m_objViewer.checkBox2.Checked || this.m_objViewer.checkBox3.Checked || this.m_objViewer.checkBox4.Checked))
                    {

                        // The "0" and "1" branches do the same thing. Any other value with bill
                        // printing on collects nothing. Setting the flag to "1" on the stored
                        // record keeps later calls from queuing the same patient again. A first
                        // recipe with break status "-2" is skipped, and each record needs at least
                        // one recipe.
                        if (m_blnPrintSendMedBill && m_strPrintSendMedBill.Trim() == "0")
                        {
                            if (m_objPatientList[i].m_strAUTOPRINT_INT == "0" && m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                objStatusWindowsMedList.Add(m_objPatientList[i].m_strSID_INT);
                                m_objPatientList[i].m_strAUTOPRINT_INT = "1";
                            }

                        }
                        else if (m_blnPrintSendMedBill && m_strPrintSendMedBill == "1")
                        {
                            if (m_objPatientList[i].m_strAUTOPRINT_INT == "0" && m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                objStatusWindowsMedList.Add(m_objPatientList[i].m_strSID_INT);
                                m_objPatientList[i].m_strAUTOPRINT_INT = "1";
                            }
                        }
                        else if (!m_blnPrintSendMedBill)
                        {
                            // With bill printing off, the injection print flag is used instead,
                            // and the SID goes to the package list.
                            if (m_objPatientList[i].m_strINJECTPRINT_INT == "0" && m_objPatientList[i].m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                objStatusWindowMedPackageList.Add(m_objPatientList[i].m_strSID_INT);
                                m_objPatientList[i].m_strINJECTPRINT_INT = "1";
                            }
                        }
                    }
                }

                this.m_objViewer.m_lsvPatientDetial.Refresh();
                this.m_objViewer.listViewok.Refresh();
                this.m_objViewer.lisvBreak.Refresh();
                //为了保留选中行
                if (this.m_objViewer.m_intYX == 0)
                {
                    // The SID saved before the rebuild is passed to m_mthFindRow for the list
                    // shown on the current tab.
                    if (this.m_objViewer.tab.SelectedIndex == 0)
                        m_mthFindRow(this.m_objViewer.m_lsvPatientDetial, strSid, false);
                    else
                        m_mthFindRow(this.m_objViewer.listViewok, strSid, false);

                    // If nothing ended up selected in the pending list, the first row becomes
                    // m_objSeleRow. Its first recipe type, window ID, store ID, pay type and
                    // auto-print flag are then copied into the view fields. This check also runs
                    // when tab 1 is showing.
                    if (this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0 && this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                    {
                        m_objSeleRow = (clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.Items[0].Tag;
                        this.m_objViewer.panel5.Tag = m_objSeleRow.m_objRecipeList[0].m_strRECIPETYPE_INT;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        //选择第一行设置焦点
                        m_mthSelPatientRow(0);
                        this.m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                        this.m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                        this.m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        this.m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                    }

                }
                else
                {

                    // In mode 1, tab 0 searches lstUnprint, tab 1 the pending list and any other
                    // tab listViewok.
                    this.m_objViewer.lstUnprint.Refresh();
                    if (this.m_objViewer.tab.SelectedIndex == 0)
                        m_mthFindRow(this.m_objViewer.lstUnprint, strSid, false);
                    else if (this.m_objViewer.tab.SelectedIndex == 1)
                        m_mthFindRow(this.m_objViewer.m_lsvPatientDetial, strSid, false);
                    else
                        m_mthFindRow(this.m_objViewer.listViewok, strSid, false);

                    // The same first-row fallback as in mode 0, applied to lstUnprint.
                    if (this.m_objViewer.lstUnprint.SelectedItems.Count == 0 && this.m_objViewer.lstUnprint.Items.Count > 0)
                    {
                        m_objSeleRow = (clsMedStorePatientListInfo)this.m_objViewer.lstUnprint.Items[0].Tag;
                        this.m_objViewer.panel5.Tag = m_objSeleRow.m_objRecipeList[0].m_strRECIPETYPE_INT;
                        barbarismWinID = m_objSeleRow.m_strWINDOWID_CHR;
                        barbarismStorageID = m_objSeleRow.m_strMEDSTOREID_CHR;
                        //选择第一行设置焦点
                        m_mthSelPatientRow(0);
                        this.m_objViewer.lstUnprint.Items[0].Selected = true;
                        this.m_objViewer.lstUnprint.Items[0].Focused = true;
                        this.m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                        this.m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                    }

                }
            }

            if (this.m_objViewer.m_intYX == 0)
            {
                // The message appears only after the first load and only when the list grew. For
                // example, 3 rows before and 4 after shows it.
                if (!blFrist && intPatent < this.m_objViewer.m_lsvPatientDetial.Items.Count)
                {
                    clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvOpRecDetail, "有新的发药单!");
                }
            }
            else
            {
                if (!blFrist && intPatent < this.m_objViewer.lstUnprint.Items.Count)
                {
                    clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvOpRecDetail, "有新的发药单!");
                }
            }

            // The material button is enabled only for window "0001", with setting "5094" equal to
            // "1" and rows present in dtbMatResult.
            if (this.m_objViewer.m_strWindowsID == "0001"
                && clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"
                && dtbMatResult != null && dtbMatResult.Rows.Count > 0)
            {
                this.m_objViewer.m_btnGrantMaterial.Enabled = true;
                clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.panel5, "有需要发放的耗材!");
            }

            if (m_objPatientList != null && m_objPatientList.Count > 0)
            {
                // The warning table is rebuilt on every call. It gets one row per patient whose
                // first recipe type is "2", "3", "4" or "5". m_objRecipeTable must already have
                // the columns patientname, typename_vchr and serno_chr.
                m_objRecipeTable.Clear();
                for (int i = 0; i < m_objPatientList.Count; i++)
                {
                    string strRecipeType = m_objPatientList[i].m_objRecipeList[0].m_strRECIPETYPE_INT;
                    if (strRecipeType == "2" || strRecipeType == "3" || strRecipeType == "4" || strRecipeType == "5")
                    {
                        DataRow objRow = m_objRecipeTable.NewRow();
                        objRow["patientname"] = m_objPatientList[i].m_strNAME_VCHR;
                        objRow["typename_vchr"] = m_objPatientList[i].m_objRecipeList[0].m_strTYPENAME_VCHR;
                        objRow["serno_chr"] = m_objPatientList[i].m_strSERNO_CHR;
                        m_objRecipeTable.Rows.Add(objRow);
                    }
                }
            }

            if (m_objRecipeTable.Rows.Count > 0)
            {
                // The warning form is created once, linked back to this controller and refilled on
                // later calls. When no rows qualify, it is closed.
                if (m_objfrmRecipeType == null)
                {
                    m_objfrmRecipeType = frmRecipeTypeWarning.RecipeTypeWaringForm();
                    m_objfrmRecipeType.m_objControlOPMedStore = this;
                }
                m_objfrmRecipeType.m_mthFillDataGridView(m_objRecipeTable);
            }
            else
            {
                if (m_objfrmRecipeType != null)
                    m_objfrmRecipeType.Close();
            }

            // Cleared after the message check, so only the very first full redraw is silent.
            blFrist = false;

            // m_mthPrintAll is called only when at least one SID was collected in either list.
            if (objStatusWindowsMedList.Count > 0 || objStatusWindowMedPackageList.Count > 0)
            {
                m_mthPrintAll(objStatusWindowsMedList, objStatusWindowMedPackageList);
            }

            //自动更新计数器数据
            m_mthCount();

            // The interval is read from the settings again before the dispense timer is enabled.
            if (this.m_objViewer.checkBox2.Checked && this.m_objViewer.statusWindows.m_intOmitDispense == 1 && this.m_objViewer.statusWindows.statusTone == 1)
            {
                m_mthInitDispenseTime();
                this.m_objViewer.m_timerDispense.Enabled = true;
            }
        }
        #endregion
        #region 相关更新的方法
        /// <summary>
        /// 更新处方发药排队叫号
        /// </summary>
        /// <param name="m_intSid"></param>
        /// <param name="m_strCreateDate"></param>
        /// <param name="m_strSendWindow"></param>
        /// <returns></returns>
        public long m_lngUpdateRecipeSendOrderNo(long m_intSid, string m_strCreateDate, string m_strSendWindow)
        {
            // Passes the arguments straight to the domain and returns its result code.
            return m_objDomain.m_lngUpdateRecipeSendOrderNo(m_intSid, m_strCreateDate, m_strSendWindow);
        }

        /// <summary>
        /// 设置处方为无法配药
        /// </summary>
        /// <param name="m_intSid"></param>
        /// <param name="m_strCreateDate"></param>
        /// <returns></returns>
        public long m_lngSetRecipeQuit(long m_intSid, string m_strCreateDate, string m_strSendWindow)
        {
            long lngRes = 0;

            // Passes the arguments straight to the domain and returns its result code.
            lngRes = m_objDomain.m_lngSetRecipeQuit(m_intSid, m_strCreateDate, m_strSendWindow);
            return lngRes;
        }
        /// <summary>
        /// 更新是否执叫
        /// </summary>
        /// <param name="m_intSid"></param>
        /// <param name="m_strSendWindowid"></param>
        /// <param name="m_IsRecall"></param>
        /// <returns></returns>
        public long m_lngUpdateRecipeSendCurrentCallFlag(long m_intSid, string m_strSendWindowid, int m_IsRecall)
        {
            long lngRes = 0;
            //m_strIsModfilySendWinID 值是1 是允许   0是不允许
            bool blnIsModifyWindowID = false;
            // Only "1" allows the send window to be changed. Any other value, including null,
            // passes false.
            if (m_strIsModfilySendWinID == "1")
            {
                blnIsModifyWindowID = true;
            }

            //取出查询条件
            string m_strStartDate = this.m_objViewer.DateTimeMana.Value.ToString("yyyy-MM-dd");

            lngRes = this.m_objDomain.m_lngUpdateRecipeSendCurrentCallFlag(m_intSid, m_strSendWindowid, m_IsRecall, blnIsModifyWindowID, m_strStartDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

            return lngRes;
        }
        /// <summary>
        /// 设置患者某个处方已经通知到位
        /// </summary>
        /// <param name="m_intSid"></param>
        /// <returns></returns>
        public long m_lngUpdateRecipeSendCalledFlag(long m_intSid, int p_IsReCall)
        {
            // Passes the arguments straight to the domain and returns its result code.
            return this.m_objDomain.m_lngUpdateRecipeSendCalledFlag(m_intSid, p_IsReCall);
        }

        /// <summary>
        /// 转义DataWindow Modify表达式中的文本
        /// </summary>
        private static string m_strEscapeModifyText(string p_strText)
        {
            // Null and empty text come back unchanged. String concatenation then treats null as
            // empty.
            if (string.IsNullOrEmpty(p_strText)) return p_strText;
            // The tilde, the DataWindow escape character, is doubled first, and then quotes are
            // escaped, so O'Neil becomes O~'Neil. In the reverse order, the tilde added for a
            // quote would be doubled to "~~'", and the quote would end the text.
            return p_strText.Replace("~", "~~").Replace("'", "~'");
        }

        /// <summary>
        /// 打印配药单
        /// </summary>
        public void m_mthRePrintMedStoreSendMedBill(string m_strEmpNo)
        {
            try
            {
                // With an empty medicine list, no dialog is shown and nothing prints.
                if (this.m_objViewer.m_lsvMedicineDetail.Items.Count == 0) return;
                // The dialog marks rows to print. Its grid rows are matched to m_lsvMedicineDetail
                // by index, and a row whose first cell is "F" is skipped.
                frmPartMedPackagePrint frmpartmedpackage = new frmPartMedPackagePrint(this.m_objViewer.m_lsvMedicineDetail);
                if (frmpartmedpackage.ShowDialog() == DialogResult.OK)
                {
                    DataStore ds = new DataStore();
                    ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                    ds.DataWindowObject = "d_op_sendmedbill";
                    ListViewItem item;
                    DataRow orderDataRow;
                    double InjuctionStatisCountDec = 0;
                    // Reset clears any rows before the header texts are set through Modify.
                    ds.Reset();
                    // The header fields come from m_objSeleRow. If it is null, the exception is
                    // swallowed by the catch below and nothing prints.
                    ds.Modify("idh.text='" + m_strEscapeModifyText(m_objSeleRow.m_strPATIENTCARDID_CHR) + "'");
                    ds.Modify("xm.text='" + m_strEscapeModifyText(m_objSeleRow.m_strNAME_VCHR) + "'");
                    ds.Modify("xb.text='" + m_strEscapeModifyText(m_objSeleRow.m_strSEX_CHR) + "'");
                    // The age is computed from the birth date and the record date of the first
                    // recipe.
                    ds.Modify("nl.text='" + m_strEscapeModifyText(clsCalculateAge.m_strCalAge(m_objSeleRow.m_datBIRTH_DAT.ToString(),
                                                                        m_objSeleRow.m_objRecipeList[0].m_datRECORDDATE_DAT,
                                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)) + "'");
                    ds.Modify("kb.text='" + m_strEscapeModifyText(m_objSeleRow.m_objRecipeList[0].m_strDiagDept) + "'");
                    ds.Modify("py.text='" + m_strEscapeModifyText(m_strEmpNo) + "'");

                    List<clsMedicneDetail> objMedicneDetailList;
                    for (int i = 0; i < this.m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
                    {
                        if (((DataGridView)frmpartmedpackage.m_dgvDetailInfo).Rows[i].Cells[0].Value.ToString() == "F") continue;
                        objMedicneDetailList = this.m_objViewer.m_lsvMedicineDetail.Items[i].SubItems[0].Tag as List<clsMedicneDetail>;
                        item = this.m_objViewer.m_lsvMedicineDetail.Items[i];
                        orderDataRow = this.m_objViewer.m_lsvMedicineDetail.Items[i].Tag as DataRow;
                        // InsertRow(0) appends after the last row, so printed rows keep the order
                        // of the list.
                        int RowIndex = ds.InsertRow(0);
                        // itemid is the index in the full list, so skipped rows leave gaps.
                        ds.SetItemString(RowIndex, "itemid", i.ToString());
                        ds.SetItemString(RowIndex, "ypmc", orderDataRow["printname_vchr"].ToString());
                        ds.SetItemString(RowIndex, "ypgg", item.SubItems[1].Text);
                        ds.SetItemString(RowIndex, "ypsl", item.SubItems[8].Text + item.SubItems[9].Text);
                        // The amount text is cut to 5 characters, so "123.456" prints as "123.4".
                        if (item.SubItems[4].Text.Length > 5)
                        {
                            ds.SetItemString(RowIndex, "ypje", item.SubItems[4].Text.Substring(0, 5));
                        }
                        else
                        {
                            ds.SetItemString(RowIndex, "ypje", item.SubItems[4].Text);
                        }
                        ds.SetItemDate(RowIndex, "cfrq", Convert.ToDateTime(m_objSeleRow.m_objRecipeList[0].m_strCommitDate));
                        // zs counts every list row, including skipped ones, and dqh is the 1-based
                        // position. With 5 medicines and the second skipped, the rows print 1, 3,
                        // 4 and 5 of 5.
                        ds.SetItemString(RowIndex, "zs", this.m_objViewer.m_lsvMedicineDetail.Items.Count.ToString());
                        ds.SetItemString(RowIndex, "dqh", Convert.ToInt16(i + 1).ToString());
                        // A row number of "0" prints as empty.
                        ds.SetItemString(RowIndex, "ypfh", orderDataRow["ROWNO_CHR"].ToString().Trim() == "0" ? string.Empty : orderDataRow["ROWNO_CHR"].ToString());
                        // The window comes from column 8 of the first row of m_lsvOpRecDetail. An
                        // empty list makes this throw, which the catch swallows.
                        ds.SetItemString(RowIndex, "fyck", m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text);
                        ds.SetItemString(RowIndex, "ypyf", item.SubItems[5].Text);
                        ds.SetItemString(RowIndex, "pl", orderDataRow["freqdesc"].ToString());
                        ds.SetItemString(RowIndex, "xxyf", orderDataRow["desc_vchr"].ToString());

                        // PUTMED_INT "0" takes the skin-test branch. Its dosage is printed as
                        // columns 2 and 3 without the "每次" prefix.
                        if (orderDataRow["PUTMED_INT"].ToString() == "0")
                        {
                            //皮试药品
                            InjuctionStatisCountDec = Convert.ToDouble(orderDataRow["INHJALRIRIAUSETIMES_DEC"]);
                            // For skin-test medicine the note gives the number of injections taken
                            // from INHJALRIRIAUSETIMES_DEC.
                            ds.SetItemString(RowIndex, "ypzss", string.Format("请到注射室注射{0}次", InjuctionStatisCountDec.ToString()));
                            ds.SetItemString(RowIndex, "ypyl", item.SubItems[2].Text + item.SubItems[3].Text);
                        }
                        else
                        {
                            ds.SetItemString(RowIndex, "ypzss", string.Empty);
                            #region 剂量按规范显示：若为片剂，0.25片则显示1/4片
                            // When dosage_dec is null, empty or "0", ypyl is left unset for this
                            // row.
                            if (orderDataRow["dosage_dec"] != DBNull.Value && orderDataRow["dosage_dec"].ToString() != string.Empty && orderDataRow["dosage_dec"].ToString() != "0")
                            {
                                //当药品为片剂时，需将小数转换为分数乘以1/4，1/3格式
                                if (orderDataRow["itemipunit_chr"].ToString().Trim() == "片"
                                   || orderDataRow["itemipunit_chr"].ToString().Trim() == "包"
                                   || orderDataRow["itemipunit_chr"].ToString().Trim() == "粒"
                                   || orderDataRow["itemipunit_chr"].ToString().Trim() == "袋"
                                   || orderDataRow["itemipunit_chr"].ToString().Trim() == "枚"
                                   || orderDataRow["itemipunit_chr"].ToString().Trim() == "丸")
                                {
                                    // For the listed count units, dosage_dec and basicdosage are
                                    // passed to m_mthGetFraction, and the unit is appended.
                                    ds.SetItemString(RowIndex, "ypyl", "每次" + m_mthGetFraction(Convert.ToDouble(orderDataRow["dosage_dec"]), Convert.ToDouble(orderDataRow["basicdosage"])) + Convert.ToString(orderDataRow["itemipunit_chr"]));
                                }
                                else
                                {
                                    ds.SetItemString(RowIndex, "ypyl", "每次" + item.SubItems[2].Text + item.SubItems[3].Text);
                                }
                            }
                            #endregion

                        }
                        // Only the rack name of the first lot is printed.
                        if (objMedicneDetailList != null && objMedicneDetailList.Count > 0 && objMedicneDetailList[0] != null)
                            ds.SetItemString(RowIndex, "yphjh", objMedicneDetailList[0].strStoragerackname_vchr);
                    }
                    // Groups are calculated after all rows are inserted and before printing.
                    ds.CalculateGroups();
                    ds.Print();
                }
            }
            catch
            {
            }

        }
        #endregion
    }
}
