/*
 * Controller behind the outpatient pharmacy dispensing window form. It holds the form's working
 * state, reads site settings once when built, and then serves the form. It fills the
 * dispensing-staff slots, speaks and clears pending call announcements, and previews or prints a
 * recipe. It also enables or disables the working panels, keeps checked patient rows across a list
 * refresh, and sorts recipes into three list views by confirm status. Set_GUI_Apperance must run
 * before any method that touches m_objViewer, since every such method reads the form through that
 * field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Print.Recipe;
using jalmeDor.Opd.ValueObject;
using Newtonsoft.Json.Linq;
using TTSClient;
using System.Messaging;
namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        #region clsCtl_OPMedStoreWin

        #region  成员变量
        /// <summary>
        /// 药房小屏
        /// </summary>
        public object m_objfrmSmallScreen;
        /// <summary>
        /// 操作员信息
        /// </summary>
        private clsEmployeeVO m_objOperator;
        /// <summary>
        /// 中药配方窗体
        /// </summary>
        internal frmOPMedStoreWin m_objViewer;
        /// <summary>
        /// usb处方表
        /// </summary>
        private DataTable m_objRecipeTable;
        /// <summary>
        /// 页面数据源
        /// </summary>
        private clsDcl_OPMedStoreWin m_objDomain = null;
        private clsOPMedStoreWin_VO[] objMedStoreWinArr = new clsOPMedStoreWin_VO[] { };
        private DataTable objItems = new DataTable();
        private string p_strDate = "";
        private string p_strDoterman = "";
        private string p_strSentMan = "";
        private string p_strpatRecipeID = "";
        public clsOutpatientRecipe_VO objRecipe = new clsOutpatientRecipe_VO();
        /// <summary>
        /// 查到的审方数据集
        /// </summary>
        private System.Data.DataTable dtbResult = null;
        /// <summary>
        /// Created empty in the constructor, so it is never null after construction unless
        /// reassigned.
        /// </summary>
        public List<clsMedStorePatientListInfo> m_objPatientList = null;
        private List<clsRecipeMedcineDetail> m_objMedDeductList = null;
        public int m_intSaveEmpOrder = 0;
        internal String m_strTempSid_int;
        private RadioButton rad2 = new RadioButton();
        private RadioButton rad4 = new RadioButton();
        private RadioButton rad3 = new RadioButton();
        private RadioButton rad1 = new RadioButton();
        private DataTable tbItem = new DataTable();
        private DataTable tbItemFind = new DataTable();
        /// <summary>
        /// 是否是住院包药机
        /// </summary>
        private string m_strPrintMedPackage = "1";
        private string m_strPrintSendMedBill = "0";
        /// <summary>
        /// 打印送药单据
        /// </summary>
        private Boolean m_blnPrintSendMedBill = true;
        internal bool m_blnIsLocateByFind = false;
        int intPatent = 0;
        private string m_strIsModfilySendWinID = "0";
        private bool blFrist = true;
        private bool isAutoPrint = false;

        private int intClick = 0;
        private string m_strPatientListSortStyle = "0";

        /// <summary>
        /// Used as a set of invoice category IDs: m_mthGetInvoiceCateId fills only the keys and
        /// stores null as each value.
        /// </summary>
        private System.Collections.Hashtable m_htInvoiceCateId = new Hashtable();
        #endregion

        #region  函数
        public bool isAuto = true;

        public clsMedStorePatientListInfo m_objSeleRow = null;
        /// <summary>
        /// 门诊处方信息
        /// </summary>
        private clsOutpatientRecipe_VO[] objItemsVO = new clsOutpatientRecipe_VO[] { };

        /// <summary>
        /// 医院名称
        /// </summary>
        public string m_strHjalririaName = string.Empty;

        public string strEmpName = "";

        /// <summary>
        /// 排班
        /// </summary>
        private DataTable Dutydt = new DataTable();

        #region 公用调剂和专有调剂
        //公用调剂对应的药局窗口ID
        private string barbarismWinID = "";
        //专有调剂对应的药局存储窗口ID
        private string barbarismStorageID = "";
        #endregion
        /// <summary>
        /// Holds the first-column text of each checked patient row; m_mthSaveCheck fills it and
        /// m_mthSeleCheck reads it back.
        /// </summary>
        private System.Collections.ArrayList SaveCheck = new System.Collections.ArrayList();
        internal string m_strQueuePatientType = "";
        /// <summary>
        /// 叫号的规则
        /// </summary>
        internal string m_strCallGroupFlag = "";
        /// <summary>
        /// One Emp per dispensing slot, indexed by the saved SEND_SEQNO_INT;
        /// m_mthInitialSaveEmpList adds the slots before any index is used.
        /// </summary>
        public List<Emp> SaveEmp = new List<Emp>();

        internal string m_strTreatDateSortType = string.Empty;
        /// <summary>
        /// 预览LED屏幕刷新时间
        /// </summary>
        public int m_intPreviewLEDRefreshTime = 2;
        internal bool m_blnIsAutoPrintHavePY = true;
        internal string strIsNbylHjalriRiaConfigId ="9725";
        public string m_strSpecailRecipeShowFlag = "0";
        /// <summary>
        /// 所有的处方典型
        /// </summary>
        public Dictionary<string, clsRecipeType_VO> m_gdicRecipeType = null;
        #endregion

        #region funcation

        public clsCtl_OPMedStoreWin()
        {
            // The domain object and an empty operator are created first, so later methods can call
            // m_objDomain without a null check.
            m_objDomain = new clsDcl_OPMedStoreWin();
            m_objOperator = new clsEmployeeVO();

            // The hospital name is copied once here; the non-custom print branches of
            // m_mthShowPrint stamp this copy onto the print data.
            this.m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            
            
            // Three string columns (patientname, typename_vchr, serno_chr) are defined here and no
            // rows are added at this point.
            this.m_objRecipeTable = new DataTable();
            DataColumn dtbColumn = new DataColumn("patientname", typeof(string));
            this.m_objRecipeTable.Columns.Add(dtbColumn);
            dtbColumn = new DataColumn("typename_vchr", typeof(string));
            this.m_objRecipeTable.Columns.Add(dtbColumn);
            dtbColumn = new DataColumn("serno_chr", typeof(string));
            this.m_objRecipeTable.Columns.Add(dtbColumn);

            this.m_objPatientList = new List<clsMedStorePatientListInfo>();
            this.m_objMedDeductList = new List<clsRecipeMedcineDetail>();
            // Site settings are read once here for the hjalriria ID. A later change to a setting
            // takes effect only in a new controller.
            m_strPatientListSortStyle = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0424", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // These setting values are kept as the raw strings returned; unlike 0441 just below,
            // none of them gets a default when empty.
            this.m_strIsModfilySendWinID = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0421", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            this.m_strCallGroupFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0439", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            this.m_strQueuePatientType = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0438", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            
            this.m_strTreatDateSortType = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0441", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // An empty 0441 value becomes "0", so a site with no entry behaves as if "0" were
            // configured.
            if (this.m_strTreatDateSortType == "")//0441
            {
                this.m_strTreatDateSortType = "0";
            }

        }
        /// <summary>
        /// 获取那些类型的科目需要发票号、发票组号
        /// </summary>
        internal void m_mthGetInvoiceCateId()
        {
            string[] strInvoiceCateId = new string[] { "2003" };//普通发票2003
            // The 0033 parameter is split on ';' and the resulting tokens replace the array
            // outright, e.g. "2003;2004" yields two IDs.
            strInvoiceCateId = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0033", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';').ToArray();
            for (int i = 0; i < strInvoiceCateId.Length; i++)
            {
                // Hashtable.Add throws ArgumentException on a key that already exists, so a
                // repeated ID in the parameter, or a second call on the same controller, raises an
                // exception here.
                m_htInvoiceCateId.Add(strInvoiceCateId[i], null);
            }
        }

        /// <summary>
        /// function:设置界面变量
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class is set up first, then the form is kept as the concrete type; a form
            // of any other type makes the cast throw InvalidCastException.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmOPMedStoreWin)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Creates m_intSettingCount empty slots, then loads the rows saved for the logged-in
        /// employee and puts each one into the slot named by its SEND_SEQNO_INT. A second call
        /// appends another set of slots after the existing ones.
        /// </summary>
        public void m_mthInitialSaveEmpList()
        {
            for (int i = 0; i < m_objViewer.m_intSettingCount; i++)
            {
                Emp emp = new Emp();
                SaveEmp.Add(emp);
            }

            DataTable dtTemp = null;
            // A result greater than zero is treated as success; on any other result the slots stay
            // empty and the form is left unchanged.
            long lngRes = this.m_objDomain.m_lngQueryOneKeySendMedicine(m_objViewer.LoginInfo.m_strEmpID, out dtTemp);
            if (lngRes > 0)
            {
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    foreach (DataRow dtRow in dtTemp.Rows)
                    {
                        // int.Parse throws on a blank or non-numeric value, and an order of
                        // m_intSettingCount or more makes SaveEmp[intOrder] throw
                        // ArgumentOutOfRangeException.
                        int intOrder = int.Parse(dtRow["SEND_SEQNO_INT"].ToString());
                        string strEmpNo = dtRow["sendmed_empno_vchr"].ToString();
                        SaveEmp[intOrder].empID = dtRow["sendmed_empid_vchr"].ToString();
                        SaveEmp[intOrder].empName = dtRow["sendmed_empname_vchr"].ToString();
                        SaveEmp[intOrder].empNo = strEmpNo;
                        // Only orders 0 to 7 have an employee-number text box; a slot above 7 is
                        // still filled but shows nothing in a box.
                        switch (intOrder)
                        {
                            case 0:
                                m_objViewer.m_txtEmpNo1.Text = strEmpNo;
                                break;
                            case 1:
                                m_objViewer.m_txtEmpNo2.Text = strEmpNo;
                                break;
                            case 2:
                                m_objViewer.m_txtEmpNo3.Text = strEmpNo;
                                break;
                            case 3:
                                m_objViewer.m_txtEmpNo4.Text = strEmpNo;
                                break;
                            case 4:
                                m_objViewer.m_txtEmpNo5.Text = strEmpNo;
                                break;
                            case 5:
                                m_objViewer.m_txtEmpNo6.Text = strEmpNo;
                                break;
                            case 6:
                                m_objViewer.m_txtEmpNo7.Text = strEmpNo;
                                break;
                            case 7:
                                m_objViewer.m_txtEmpNo8.Text = strEmpNo;
                                break;
                        }
                        // Appends the slot to the window title. For example, order 2 with name
                        // "Li" adds " F3:Li"; an empty name still adds a single space.
                        m_objViewer.Text = m_objViewer.Text + " " + string.Format("{0}", string.IsNullOrEmpty(SaveEmp[intOrder].empName) ? string.Empty : "F" + (intOrder + 1) + ":" + SaveEmp[intOrder].empName);
                    }
                }
            }

        }

        /// <summary>
        /// Reads the call text stored for this storage and window, speaks it through the TTS
        /// client, then deletes the call info for that storage and window. Any exception is shown
        /// in a message box rather than passed on.
        /// </summary>
        public void m_mthCallPatient()
        {
            try
            {
                string strStorageID = this.m_objViewer.statusWindows.strStorageID.Trim();
                string strWindowID = this.m_objViewer.statusWindows.strWindowID.Trim();
                string strCallInfo = "";
                long lngRes = -1;
                DataTable dtbRes;
                lngRes = this.m_objDomain.m_lngGetMedStoreCallInfoByID(strStorageID, strWindowID, out dtbRes);
                if (lngRes > 0)
                {
                    // Only the first returned row is used; any further rows are ignored for this
                    // call.
                    if (dtbRes.Rows.Count > 0)
                    {
                        strCallInfo = dtbRes.Rows[0]["CALLDESC_VCHR"].ToString().Trim();
                    }
                }

                // Whitespace-only text counts as empty, so nothing is spoken and the stored call
                // info is not deleted.
                if (strCallInfo.Trim() != string.Empty)
                {
                    TTSClient.TTSClient.PlaySound(strCallInfo);
                    // The delete runs only after PlaySound returns; if playing throws, the catch
                    // below is reached and the call info stays stored.
                    lngRes = this.m_objDomain.m_lngDelMedStoreCallInfoByID(strStorageID, strWindowID);
                }
                else
                {
                    return;
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message.ToString());
            }
        }

        /// <summary>
        /// Uses the first column of the first selected recipe row as the recipe ID. DGYY sites
        /// print straight to the printer, while all other sites preview. With no selection nothing
        /// happens.
        /// </summary>
        public void m_mthShowPrint()
        {
            if (m_objViewer.m_lsvOpRecDetail.SelectedItems.Count > 0)
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DGYY)
                {
                    this.m_mthShowPrint(m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Text.ToString().Trim(), false);
                }
                else
                {
                    this.m_mthShowPrint(m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Text.ToString().Trim(), true);
                }
            }
            
        }

        /// <summary>
        /// 预览打印处方
        /// </summary>
        /// <param name="p_strRecipeID"></param>
        /// <param name="p_blnIsPreview"></param>
        /// <returns></returns>
        public Boolean m_mthShowPrint(String p_strRecipeID, Boolean p_blnIsPreview)
        {
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JC)
            {
                if (this.m_objViewer.m_strPrintRecipe == "0")
                {
                    return false;
                }
            }
            if (p_strRecipeID.Length == 0)
            {
                return false;
            }

            clsOutpatientPrintRecipe_VO objPrintRecipeData = null;
            clsRecipeType_VO objLedgerClass = null;

            // A custom layout (m_intCustom == 1) keeps the colour choice from the checkbox and
            // does not set the hjalriria name here.
            if (this.m_objViewer.m_intCustom == 1)
            {
                clsOpdBase objfrmOPBase = new clsOpdBase();
                objfrmOPBase.m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipeData, ref objLedgerClass, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                objfrmOPBase = null;
                objfrmOPBase = null;
                if (objPrintRecipeData != null && objLedgerClass != null)
                {
                    objPrintRecipeData.m_blnPrintBackgroudColor = m_objViewer.m_chkCorlor.Checked;
                }
            }
            else
            {
                // Print type 0 always clears the background colour and sets the hospital name.
                // Only the final branch also copies the invoice number; other print types take the
                // colour from the checkbox instead.
                if (m_objViewer.m_intRecipePrintType == 0)
                {
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JC || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.QYYY)
                    {
                        clsOpdBase objfrmOPBase = new clsOpdBase();
                        objfrmOPBase.m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipeData, ref objLedgerClass, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        objfrmOPBase = null;
                       
                        if (objPrintRecipeData != null && objLedgerClass != null)
                        {
                            objPrintRecipeData.m_blnPrintBackgroudColor = false;
                            objPrintRecipeData.m_strHjalririaName = this.m_strHjalririaName;

                        }
                    }
                    else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.RXYY)
                    {
                        clsOpdBase objfrmOpbase = new clsOpdBase();
                        objfrmOpbase.m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipeData, ref objLedgerClass, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        objfrmOpbase = null;
                        if (objPrintRecipeData != null && objLedgerClass != null)
                        {
                            objPrintRecipeData.m_blnPrintBackgroudColor = false;
                            objPrintRecipeData.m_strHjalririaName = this.m_strHjalririaName;
                        }
                    }
                    else
                    {
                        clsOpdBase objfrmOPBase = new clsOpdBase();
                        objfrmOPBase.m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipeData, ref objLedgerClass, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        objfrmOPBase = null;
                        if (objPrintRecipeData != null && objLedgerClass != null)
                        {
                            objPrintRecipeData.m_blnPrintBackgroudColor = false;
                            objPrintRecipeData.m_strHjalririaName = this.m_strHjalririaName;
                            // The invoice number comes from column 15 of the selected recipe row.
                            // This needs a selected row with at least sixteen sub-items, or
                            // SelectedItems[0] / SubItems[15] throws ArgumentOutOfRangeException.
                            objPrintRecipeData.strInvoiceNO = m_objViewer.m_lsvOpRecDetail.SelectedItems[0].SubItems[15].Text;//发票号
                        }
                    }
                }
                else
                {
                    clsOpdBase objfrmOPBase = new clsOpdBase();
                    objfrmOPBase.m_lngGetAllRecipePrintData(p_strRecipeID, ref objPrintRecipeData, ref objLedgerClass, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    objfrmOPBase = null;
                    if (objPrintRecipeData != null && objLedgerClass != null)
                    {
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DGYY)
                        {
                            // On DGYY sites a print flag of 0 causes the recipe to be marked as
                            // printed in the store before the print data is sent on.
                            if (objPrintRecipeData.m_intPrintFlagByMedWin == 0)
                            {
                                //发药时打印，相关单据的打印标志置为已打印
                                long lngres = m_objDomain.m_lngUpdateOutpatientPrintFlag(p_strRecipeID);
                            }
                        }
                        // Same column-15 requirement as in the print-type-0 branch: a direct call
                        // with no selected recipe row throws here.
                        objPrintRecipeData.strInvoiceNO = m_objViewer.m_lsvOpRecDetail.SelectedItems[0].SubItems[15].Text;//发票号
                        objPrintRecipeData.m_blnPrintBackgroudColor = m_objViewer.m_chkCorlor.Checked;
                    }
                }
            }
            if (objPrintRecipeData != null && objLedgerClass != null)
            {
                // Preview opens the print data on screen; otherwise the data is sent to the
                // printer held in m_objViewer.dwc.
                if (p_blnIsPreview)
                {
                	clsRecipePrinter.m_mthPreview(objPrintRecipeData, objLedgerClass);
                }
                else
                {
                    clsRecipePrinter.m_mthPrint(m_objViewer.dwc, objPrintRecipeData, objLedgerClass);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces Dutydt with the duty schedule for the current storage; the previous table is
        /// dropped.
        /// </summary>
        public void m_mthGetMedStore()
        {
            this.m_objDomain.m_longDutydt(m_objViewer.statusWindows.strStorageID, out this.Dutydt);
        }

        #endregion

        #endregion
        /// <summary>
        /// 设置label
        /// </summary>
        public void m_mthFalseOrTrue(Boolean Value)
        {
            if(Value)m_mthGetPatientQueue();
            m_objViewer.panel5.Enabled = Value;
            m_objViewer.groupBox3.Enabled = Value;
            m_objViewer.panel1.Enabled = Value;
            m_objViewer.DateTimeMana.Enabled = Value;
            m_objViewer.m_timer.Enabled = Value;
            m_objViewer.m_lsvPatientDetial.Enabled = Value;
            if (m_objViewer.m_intYX == 1)
            {
                m_objViewer.lstUnprint.Enabled = Value;
            }
            m_objViewer.m_lsvOpRecDetail.Enabled = Value;
            m_objViewer.m_lsvMedicineDetail.Enabled = Value;
        }

      //保存选中COMBO
        #region 记录选中状态

        private void m_mthSaveCheck()
        {
            // Clearing first means the saved keys always reflect the latest call only.
            SaveCheck.Clear();
            if (m_objViewer.m_lsvPatientDetial.Items.Count > 0)
            {
                for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
                {
                    if (m_objViewer.m_lsvPatientDetial.Items[i].Checked)
                    {
                        SaveCheck.Add(m_objViewer.m_lsvPatientDetial.Items[i].SubItems[0].Text);
                    }

                }
            }
        }


        /// <summary>
        /// 选择上次记录的COMBO
        /// </summary>
        private void m_mthSeleCheck()
        {
            // Rows whose key is not in SaveCheck are left as they are and are not unchecked. Only
            // the first row matching each saved key is checked, so a key shared by two rows
            // re-checks just the first of them.
            if (SaveCheck.Count > 0)
            {
                for (int i = 0; i < SaveCheck.Count; i++)
                {
                    for (int j = 0; j < m_objViewer.m_lsvPatientDetial.Items.Count; j++)
                    {
                        if (m_objViewer.m_lsvPatientDetial.Items[j].SubItems[0].Text == SaveCheck[i].ToString())
                        {
                            m_objViewer.m_lsvPatientDetial.Items[j].Checked = true;
                            break;
                        }
                    }

                }
            }
        }
        #endregion

        private System.Data.DataTable dtbMatResult = null;
        public frmRecipeTypeWarning m_objfrmRecipeType = null;
        /// <summary>
        /// 门诊服务器服务器类型
        /// </summary>
        public string m_strServerNO = string.Empty;

        private ArrayList alid = new ArrayList();
        private ArrayList alwin = new ArrayList();
        private int intIndex = 0;

        /// <summary>
        /// 往三个Listview界面添加数据
        /// </summary>
        /// <param name="currVO"></param>
        private void m_mthFillLsv(clsOutpatientRecipe_VO currVO)
        {
            ListViewItem item = new ListViewItem(currVO.m_strOutpatRecipeID);
            item.SubItems.Add(currVO.m_objDiagDept.strDeptName);
            item.SubItems.Add(currVO.m_objDiagDr.strLastName);
            item.SubItems.Add(currVO.m_objPatient.m_strNAME_VCHR);
            item.SubItems.Add(currVO.m_objPatient.m_strPatientCardID);
            item.SubItems.Add(currVO.strDIAG_VCHR);
            item.SubItems.Add(currVO.strRecipeTypeName);
            item.Tag = currVO;
            // 0 goes to the pending patient list, 1 to listViewok and -1 to lisvBreak; any other
            // value leaves the row unadded.
            switch (currVO.CONFIRM_INT)
            {
                case 0: m_objViewer.m_lsvPatientDetial.Items.Add(item); break;
                case 1: m_objViewer.listViewok.Items.Add(item); break;
                case -1: m_objViewer.lisvBreak.Items.Add(item); break;
            }
        }

        private clsMedStorePatientListInfo m_objPatientInfo = null;

        /// <summary>
        /// 叫号
        /// </summary>
        private System.Windows.Forms.Timer t = null;

        private MessageQueue queue = null;

    }
}
