/*
 * Controller behind the outpatient pharmacy dispensing window form. The constructor builds the
 * domain object and reads several system settings; the form then arrives through
 * Set_GUI_Apperance, and every other method reads or writes controls on m_objViewer, so that call
 * must come first. Dispensing staff are loaded into SaveEmp slots and shown in the form's employee
 * boxes and title. Pending call announcements for the current storage and window are spoken
 * through TTSClient and then deleted. A selected prescription is loaded and previewed or printed
 * along a branch chosen by the hjalriria and the print settings. Helpers toggle the form's
 * controls, keep checked patient rows across refreshes, and sort prescription rows into three
 * lists by confirm state.
 */
namespace jalmeDor.Opd.Pharmacy.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Opd.Base.Gui;
    using jalmeDor.Opd.Print.Recipe;
    using jalmeDor.Opd.ValueObject;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Messaging;
    using System.Windows.Forms;
    using TTSClient;

    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        public object m_objfrmSmallScreen;
        private clsEmployeeVO m_objOperator;
        internal frmOPMedStoreWinOnline m_objViewer;
        private DataTable m_objRecipeTable;
        internal bool m_blnIsLocateByFind = false;
        /// <summary>
        /// Starts as "0" but the constructor overwrites it with system setting 0421, as it does the
        /// sort style below with 0424.
        /// </summary>
        private string m_strIsModfilySendWinID = "0";
        private string m_strPatientListSortStyle = "0";
        public string strEmpName = "";
        private clsDcl_OPMedStoreWin m_objDomain = null;
        private clsOPMedStoreWin_VO[] objMedStoreWinArr = new clsOPMedStoreWin_VO[0];
        private DataTable objItems = new DataTable();
        private string p_strDate = "";
        private string p_strDoterman = "";
        private string p_strSentMan = "";
        private string p_strpatRecipeID = "";
        public clsOutpatientRecipe_VO objRecipe = new clsOutpatientRecipe_VO();
        internal string m_strTempSid_int;
        private DataTable dtbResult = null;
        /// <summary>
        /// Created empty in the constructor, so it is not null once the controller exists despite
        /// the null initialiser.
        /// </summary>
        public List<clsMedStorePatientListInfo> m_objPatientList = null;
        private List<clsRecipeMedcineDetail> m_objMedDeductList = null;
        public int m_intSaveEmpOrder = 0;
        private RadioButton rad2 = new RadioButton();
        private RadioButton rad4 = new RadioButton();
        private RadioButton rad3 = new RadioButton();
        private RadioButton rad1 = new RadioButton();
        private DataTable tbItem = new DataTable();
        private DataTable tbItemFind = new DataTable();
        private string m_strPrintMedPackage = "1";
        private string m_strPrintSendMedBill = "0";
        private bool m_blnPrintSendMedBill = true;
        private int intPatent = 0;
        private bool blFrist = true;
        private bool isAutoPrint = false;
        private int intClick = 0;
        public clsMedStorePatientListInfo m_objSeleRow = null;
        private clsOutpatientRecipe_VO[] objItemsVO = new clsOutpatientRecipe_VO[0];
        private DataTable Dutydt = new DataTable();
        private string barbarismWinID = "";
        private string barbarismStorageID = "";
        /// <summary>
        /// Holds the first-column text of each patient row that was checked, filled by
        /// m_mthSaveCheck and read back by m_mthSeleCheck.
        /// </summary>
        private ArrayList SaveCheck = new ArrayList();
        /// <summary>
        /// Indexed by send sequence number; m_mthInitialSaveEmpList sizes it to the form's setting
        /// count before filling slots.
        /// </summary>
        public List<Emp> SaveEmp = new List<Emp>();
        public int m_intPreviewLEDRefreshTime = 2;
        public string m_strSpecailRecipeShowFlag = "0";
        public Dictionary<string, clsRecipeType_VO> m_gdicRecipeType = null;
        private DataTable dtbMatResult = null;
        public frmRecipeTypeWarning m_objfrmRecipeType = null;
        public string m_strServerNO = string.Empty;
        private ArrayList alid = new ArrayList();
        private ArrayList alwin = new ArrayList();
        private int intIndex = 0;
        private clsMedStorePatientListInfo m_objPatientInfo = null;
        private Timer t = null;
        private MessageQueue queue = null;
        public string m_strHjalririaName = string.Empty;
        public bool isAuto = true;
        internal string m_strQueuePatientType = "";
        internal string m_strCallGroupFlag = "";
        internal string m_strTreatDateSortType = string.Empty;
        internal bool m_blnIsAutoPrintHavePY = true;
        internal string strIsNbylHjalriRiaConfigId = "9725";
        /// <summary>
        /// Used only as a set of invoice category keys; every value stored is null.
        /// </summary>
        private Hashtable m_htInvoiceCateId = new Hashtable();

        public clsCtl_OPMedStoreWinOnline()
        {
            this.m_objDomain = new clsDcl_OPMedStoreWin();
            this.m_objOperator = new clsEmployeeVO();
            this.m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // In-memory table with patientname, typename_vchr and serno_chr string columns; it
            // holds no rows until something adds them.
            this.m_objRecipeTable = new DataTable();
            DataColumn column = new DataColumn("patientname", typeof(string));
            this.m_objRecipeTable.Columns.Add(column);
            column = new DataColumn("typename_vchr", typeof(string));
            this.m_objRecipeTable.Columns.Add(column);
            column = new DataColumn("serno_chr", typeof(string));
            this.m_objRecipeTable.Columns.Add(column);
            this.m_objPatientList = new List<clsMedStorePatientListInfo>();
            this.m_objMedDeductList = new List<clsRecipeMedcineDetail>();
            // Each setting is read for the current hjalriria ID from the global hjalriria object,
            // so that global must be loaded before the controller is built.
            this.m_strPatientListSortStyle = clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0424");
            this.m_strIsModfilySendWinID = clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0421");
            this.m_strCallGroupFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0439");
            this.m_strQueuePatientType = clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0438");
            this.m_strTreatDateSortType = clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0441");
            // An empty 0441 setting falls back to "0", so later code always sees a non-empty sort
            // type.
            if (this.m_strTreatDateSortType == "")
            {
                this.m_strTreatDateSortType = "0";
            }
        }

        internal void m_mthGetInvoiceCateId()
        {
            string[] array = new string[] { "2003" };
            // The setting is split on ';', so "A;B" yields two keys; this replaces the array built
            // on the line above.
            array = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0033", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';').ToArray();
            for (int i = 0; i < array.Length; i++)
            {
                // Hashtable.Add throws on a key already present, so a repeated token in the
                // setting, or a second call of this method, raises ArgumentException.
                this.m_htInvoiceCateId.Add(array[i], null);
            }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast fails unless the form is a frmOPMedStoreWinOnline; every later method
            // depends on m_objViewer being set here.
            this.m_objViewer = (frmOPMedStoreWinOnline) frmMDI_Child_Base_in;
        }

        public void m_mthInitialSaveEmpList()
        {
            // Pre-creates one blank Emp per configured slot so the rows below can be written by
            // index instead of appended.
            for (int i = 0; i < this.m_objViewer.m_intSettingCount; i++)
            {
                Emp item = new Emp();
                this.SaveEmp.Add(item);
            }
            DataTable table = null;
            // Looks up the one-key dispensing staff saved for the logged-in employee; nothing else
            // happens unless the call returns a positive result and at least one row.
            long num2 = this.m_objDomain.m_lngQueryOneKeySendMedicine(this.m_objViewer.LoginInfo.m_strEmpID, out table);
            if ((num2 > 0L) && ((table != null) && (table.Rows.Count > 0)))
            {
                foreach (DataRow row in table.Rows)
                {
                    // SEND_SEQNO_INT is the zero-based slot; a value at or beyond
                    // m_intSettingCount makes the SaveEmp indexer throw.
                    int num3 = int.Parse(row["SEND_SEQNO_INT"].ToString());
                    string str = row["sendmed_empno_vchr"].ToString();
                    this.SaveEmp[num3].empID = row["sendmed_empid_vchr"].ToString();
                    this.SaveEmp[num3].empName = row["sendmed_empname_vchr"].ToString();
                    this.SaveEmp[num3].empNo = str;
                    // Only slots 0 to 7 have a matching number box on the form; higher slots are
                    // kept in SaveEmp but not displayed.
                    switch (num3)
                    {
                        case 0:
                            this.m_objViewer.m_txtEmpNo1.Text = str;
                            break;

                        case 1:
                            this.m_objViewer.m_txtEmpNo2.Text = str;
                            break;

                        case 2:
                            this.m_objViewer.m_txtEmpNo3.Text = str;
                            break;

                        case 3:
                            this.m_objViewer.m_txtEmpNo4.Text = str;
                            break;

                        case 4:
                            this.m_objViewer.m_txtEmpNo5.Text = str;
                            break;

                        case 5:
                            this.m_objViewer.m_txtEmpNo6.Text = str;
                            break;

                        case 6:
                            this.m_objViewer.m_txtEmpNo7.Text = str;
                            break;

                        case 7:
                            this.m_objViewer.m_txtEmpNo8.Text = str;
                            break;
                    }
                    // Appends the slot as a one-based function-key label, so slot 0 with name Li
                    // adds " F1:Li" to the window title; an empty name still adds a lone space.
                    this.m_objViewer.Text = this.m_objViewer.Text + " " + string.Format("{0}", string.IsNullOrEmpty(this.SaveEmp[num3].empName) ? string.Empty : ("F" + (num3 + 1) + ":" + this.SaveEmp[num3].empName));
                }
            }
        }

        public void m_mthCallPatient()
        {
            try
            {
                // The call record is keyed by the window status's storage and window IDs, trimmed
                // of padding.
                string str = this.m_objViewer.statusWindows.strStorageID.Trim();
                string str2 = this.m_objViewer.statusWindows.strWindowID.Trim();

                string strText = "";
                long lngRes = -1L;
                DataTable dtbCallInfo;
                // Only the first returned row's CALLDESC_VCHR is used as the text to speak.
                lngRes = this.m_objDomain.m_lngGetMedStoreCallInfoByID(str, str2, out dtbCallInfo);
                if ((lngRes > 0) && (dtbCallInfo.Rows.Count > 0))
                {
                    strText = dtbCallInfo.Rows[0]["CALLDESC_VCHR"].ToString().Trim();
                }
                if (strText.Trim() != string.Empty)
                {
                    // The record is deleted only after it is spoken, so the same announcement is
                    // not repeated on the next poll; nothing is deleted when the text is blank.
                    TTSClient.TTSClient.PlaySound(strText);
                    lngRes = this.m_objDomain.m_lngDelMedStoreCallInfoByID(str, str2);
                }
                else
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                // Any failure in the lookup, speech or delete is shown to the user instead of
                // being raised to the caller.
                MessageBox.Show(exception.Message.ToString());
            }
        }

        public void m_mthShowPrint()
        {
            // Does nothing when no prescription row is selected; the first column of the first
            // selected row is the recipe ID.
            if (this.m_objViewer.m_lsvOpRecDetail.SelectedItems.Count > 0)
            {
                // JieGou sends the selected prescription straight to the printer; every other
                // hjalriria opens a preview.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JieGou)
                {
                    this.m_mthShowPrint(this.m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Text.ToString().Trim(), false);
                }
                else
                {
                    this.m_mthShowPrint(this.m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Text.ToString().Trim(), true);
                }
            }
        }

        /// <summary>
        /// Returns true only when print data and recipe type were both loaded and sent to preview
        /// or printer; false covers blocked printing, an empty ID and failed loading.
        /// </summary>
        public bool m_mthShowPrint(string p_strRecipeID, bool p_blnIsPreview)
        {
            // At ZiTang a print-recipe setting of "0" turns printing off entirely.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZiTang)
            {
                if (this.m_objViewer.m_strPrintRecipe == "0")
                {
                    return false;
                }
            }
            if (p_strRecipeID.Length > 0)
            {
                clsOutpatientPrintRecipe_VO objPrintRecipe = null;
                clsRecipeType_VO typeObj = null;
                // Custom mode loads the data and turns off the background colour but leaves the
                // hjalriria name unset, unlike the branches below.
                if (this.m_objViewer.m_intCustom == 1)
                {
                    new clsOpdBase().m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipe, ref typeObj, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    if ((objPrintRecipe != null) && (typeObj != null))
                    {
                        objPrintRecipe.m_blnPrintBackgroudColor = false;
                    }
                }
                else if (this.m_objViewer.m_intRecipePrintType == 0)
                {
                    if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BeiHaiONECLICK) || (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZiTang))
                    {
                        new clsOpdBase().m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipe, ref typeObj, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        if ((objPrintRecipe != null) && (typeObj != null))
                        {
                            objPrintRecipe.m_blnPrintBackgroudColor = false;
                            objPrintRecipe.m_strHjalririaName = this.m_strHjalririaName;
                        }
                    }
                    else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.QiLiHe)
                    {
                        new clsOpdBase().m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipe, ref typeObj, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        if ((objPrintRecipe != null) && (typeObj != null))
                        {
                            objPrintRecipe.m_blnPrintBackgroudColor = false;
                            objPrintRecipe.m_strHjalririaName = this.m_strHjalririaName;
                        }
                    }
                    else
                    {
                        // Branches that set strInvoiceNO read subitem 15 of the first selected row
                        // in m_lsvOpRecDetail, so a row must be selected there even when the
                        // recipe ID came from the caller.
                        new clsOpdBase().m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipe, ref typeObj, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        if ((objPrintRecipe != null) && (typeObj != null))
                        {
                            objPrintRecipe.m_blnPrintBackgroudColor = false;
                            objPrintRecipe.m_strHjalririaName = this.m_strHjalririaName;
                            objPrintRecipe.strInvoiceNO = this.m_objViewer.m_lsvOpRecDetail.SelectedItems[0].SubItems[15].Text;
                        }
                    }
                }
                else
                {
                    new clsOpdBase().m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipe, ref typeObj, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    if ((objPrintRecipe != null) && (typeObj != null))
                    {
                        // At JieGou the recipe's window print flag is updated the first time,
                        // while m_intPrintFlagByMedWin is still 0; the result of the update is not
                        // checked.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JieGou)
                        {
                            if (objPrintRecipe.m_intPrintFlagByMedWin == 0)
                            {
                                long num = this.m_objDomain.m_lngUpdateOutpatientPrintFlag(p_strRecipeID);
                            }
                        }
                        objPrintRecipe.strInvoiceNO = this.m_objViewer.m_lsvOpRecDetail.SelectedItems[0].SubItems[15].Text;
                        objPrintRecipe.m_blnPrintBackgroudColor = false;
                    }
                }
                if ((objPrintRecipe != null) && (typeObj != null))
                {
                    if (p_blnIsPreview)
                    {
                        clsRecipePrinter.m_mthPreview(objPrintRecipe, typeObj);
                    }
                    else
                    {
                        // Direct printing goes through the form's dwc object; preview needs only
                        // the data and the type.
                        clsRecipePrinter.m_mthPrint(this.m_objViewer.dwc, objPrintRecipe, typeObj);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        public void m_mthGetMedStore()
        {
            // Fills Dutydt for the current storage ID from the window status.
            this.m_objDomain.m_longDutydt(this.m_objViewer.statusWindows.strStorageID, out this.Dutydt);
        }

        public void m_mthFalseOrTrue(bool Value)
        {
            // The patient queue is reloaded before the controls are enabled, so the lists are
            // fresh when they become usable again; disabling does not touch the queue.
            if (Value)
            {
                this.m_mthGetPatientQueue();
            }
            this.m_objViewer.panel5.Enabled = Value;
            this.m_objViewer.groupBox3.Enabled = Value;
            this.m_objViewer.panel1.Enabled = Value;
            this.m_objViewer.DateTimeMana.Enabled = Value;
            // The form timer is switched along with the controls, so periodic refresh stops while
            // they are disabled.
            this.m_objViewer.m_timer.Enabled = Value;
            this.m_objViewer.m_lsvPatientDetial.Enabled = Value;
            // lstUnprint is switched only when m_intYX is 1; otherwise its state is left
            // unchanged.
            if (this.m_objViewer.m_intYX == 1)
            {
                this.m_objViewer.lstUnprint.Enabled = Value;
            }
            this.m_objViewer.m_lsvOpRecDetail.Enabled = Value;
            this.m_objViewer.m_lsvMedicineDetail.Enabled = Value;
        }

        #region 记住当前选中行
        private void m_mthSaveCheck()
        {
            // Cleared first so only rows checked at this moment are remembered.
            SaveCheck.Clear();
            //记忆勾选
            if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
            {
                for(int i=0;i<this.m_objViewer.m_lsvPatientDetial.Items.Count;i++)
                {
                    if(m_objViewer.m_lsvPatientDetial.Items[i].Checked)
                    {
                    // Rows are identified by first-column text, which m_mthFillLsv fills with the
                    // outpatient recipe ID.
                    SaveCheck.Add(this.m_objViewer.m_lsvPatientDetial.Items[i].SubItems[0].Text);
                    }
                }
            }
        }

        private void m_mthSeleCheck()
        {
            //挑出之前被勾选的项
            if (SaveCheck.Count > 0)
            {
                // Each remembered ID checks at most one row, the first match, because of the
                // break; rows not in the refreshed list stay unchecked.
                for(int j=0;j<SaveCheck.Count;j++)
                {
                    for (int k = 0; k < this.m_objViewer.m_lsvPatientDetial.Items.Count; k++)
                    {
                        if (this.m_objViewer.m_lsvPatientDetial.Items[k].SubItems[0].Text == SaveCheck[j].ToString())
                        {
                            this.m_objViewer.m_lsvPatientDetial.Items[k].Checked = true;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region 共同数据填充一个listview
        //共同数据填充一个listview
        private void m_mthFillLsv(clsOutpatientRecipe_VO currVO)
        {
            // Column order is recipe ID, department, doctor, patient name, card ID, diagnosis,
            // then recipe type name.
            ListViewItem row = new ListViewItem(currVO.m_strOutpatRecipeID);
            row.SubItems.Add(currVO.m_objDiagDept.strDeptName);
            row.SubItems.Add(currVO.m_objDiagDr.strLastName);
            row.SubItems.Add(currVO.m_objPatient.m_strNAME_VCHR);
            row.SubItems.Add(currVO.m_objPatient.m_strPatientCardID);  
            row.SubItems.Add(currVO.strDIAG_VCHR);
            row.SubItems.Add(currVO.strRecipeTypeName);              
            // The whole VO is kept in Tag so handlers can reach the prescription without parsing
            // the subitems.
            row.Tag = currVO;
            // A CONFIRM_INT other than 0, 1 or -1 matches no case, so that row is built but added
            // to no list.
            switch (currVO.CONFIRM_INT)
            {

                case 0://待发药
                    m_objViewer.m_lsvPatientDetial.Items.Add(row);
                    break;
                case 1://领药
                    m_objViewer.listViewok.Items.Add(row);
                    break;
                case -1://中断
                    m_objViewer.lisvBreak.Items.Add(row);
                    break;
            }
      
        }
        #endregion
    }
}
