/*
 * Lets pharmacy window staff lock and view how many injection runs a prescription line may use,
 * open the medicine-exchange dialog for the loaded recipe, and build the recipe print object. The
 * lock and tooltip methods both read the selected detail row's DataRow from its Tag, ask
 * m_objDomain for the run counts, and show the result in toolTip3 next to that row. Both do
 * nothing unless hjalriria setting "0085" is "1". The exchange dialog gets a widened copy of
 * objItems, so the grid's table is left as it is. The print builder sorts the sent medicines into
 * separate ArrayLists by medicine type, using flag m_strPrintSendMedBill. It also fills the header
 * fields from the patient, recipe and send-record objects.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Login.Service;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using DataWindow;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.ReadCard;
using System.Messaging;
using jalmeDor.Print.Recipe;
using System.IO.Ports;
using jalmeDor.Opd.ValueObject;




namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        #region 方法

        /// <summary>
        /// Lets the user set how many injection runs stay locked for the selected detail row, then
        /// saves that count. Does nothing unless hjalriria setting "0085" reads "1".
        /// </summary>
        internal void m_mthLockInjectTimes()
        {
            //是否限制最大输液瓶数
            bool m_blnLockInjectFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0085") == "1";
            // Setting "0085" is read fresh on every call, so changing it takes effect without a
            // restart; any value other than "1" makes the whole method a no-op.
            if (m_blnLockInjectFlag)
            {
                // The three counts are filled in one domain call: the line's maximum number of
                // bottles, the runs already locked, and the runs already checked. They start at
                // zero in case the call does not set them.
                decimal m_decMaxInjectBottle = 0;
                decimal m_decCurLockedTimes = 0;
                decimal m_decHasCheckedTimes = 0;               
                // Collects the rowno_vchr2 of every detail row that belongs to the same group
                // (same rowno_chr) as the selected row, so the lock applies to the whole group.
                List<string> m_lstExceptRowno = new List<string>();
                string m_strRecipeno = string.Empty;
                string m_strRowno = string.Empty;
                string m_strItemid = string.Empty;
                // With no selection, or with a non-data row such as a header or spacer whose Tag
                // is null, there is nothing to lock, so it returns before any domain call.
                if (m_objViewer.m_lsvMedicineDetail.SelectedItems.Count == 0 || m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Tag==null)
                {
                    return;
                }
                // The Tag holds the row from the detail table; the recipe id, sub-row number and
                // item id below are the keys the domain uses to find that line's run counts.
                DataRow dr = (DataRow)m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Tag;
                m_strRecipeno=dr["outpatrecipeid_chr"].ToString().Trim();
                m_strRowno=dr["rowno_vchr2"].ToString().Trim();
                m_strItemid = dr["itemid_chr"].ToString().Trim();
                //获取执行次数
                m_objDomain.m_lngGetExecTimes(m_strRecipeno, m_strRowno, m_strItemid, out m_decMaxInjectBottle, out m_decCurLockedTimes, out m_decHasCheckedTimes); 
                //弹出锁定次数录入窗口
                frmAidInputLockedTimes m_frmTmp = new frmAidInputLockedTimes();
                // The dialog may only lock runs that have not been checked yet, so its ceiling is
                // the maximum minus the checked count; for example 10 bottles with 3 checked gives
                // a ceiling of 7.
                m_frmTmp.MaxLockedTimes = m_decMaxInjectBottle - m_decHasCheckedTimes;
                m_frmTmp.LockedTimes = m_decCurLockedTimes;
                // Cancelling leaves the stored lock count untouched, because the domain write
                // further down is never reached.
                if (m_frmTmp.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                // The lock count is replaced with what the user entered; the old value was used
                // only to pre-fill the dialog.
                m_decCurLockedTimes = m_frmTmp.LockedTimes;
                //获取不需从锁定信息里剔除的序号
                foreach (ListViewItem lstitem in m_objViewer.m_lsvMedicineDetail.Items)
                {
                    // Rows without a DataRow Tag are skipped, so the cast below only sees data
                    // rows.
                    if (lstitem.Tag == null)
                    {
                        continue;
                    }
                    DataRow tmpdr = (DataRow)lstitem.Tag;
                    // The selected row itself matches this test, so its own rowno_vchr2 is always
                    // in the list as well.
                    if (tmpdr["rowno_chr"].ToString().Trim() == dr["rowno_chr"].ToString().Trim())
                    {
                        m_lstExceptRowno.Add(tmpdr["rowno_vchr2"].ToString().Trim());
                    }
                }
                //锁定次数
                long m_lngRes = m_objDomain.m_lngLockedInjectTimes(m_strRecipeno, m_lstExceptRowno, m_decCurLockedTimes);
                // A positive result from the domain call counts as success, and only then does the
                // tooltip confirm the new count; otherwise the method returns with no message.
                if (m_lngRes>0)
                {
                    // The tooltip is placed relative to the list view: one first-column width to
                    // the right of the item's top-left corner and 20 pixels down, so it sits
                    // beside the row rather than over its first cell.
                    Point point = m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Position;
                    int x = point.X + m_objViewer.m_lsvMedicineDetail.Columns[0].Width;                    
                    int y = point.Y + 20;
                    m_objViewer.toolTip3.Show("注射次数已被锁定" + m_decCurLockedTimes.ToString() + "次！", m_objViewer.m_lsvMedicineDetail, x, y);
                }
            }
        }

        /// <summary>
        /// Shows the currently locked injection-run count for the selected detail row as a tooltip,
        /// without changing it; this is the read-only twin of m_mthLockInjectTimes.
        /// </summary>
        internal void m_mthShowLockInjectTimesToolTip()
        {
            // Any tooltip still showing from an earlier row is hidden first, so only the current
            // row's count stays visible, and it also stays hidden when the feature is off or
            // nothing is selected.
            m_objViewer.toolTip3.Hide(m_objViewer);
            //是否限制最大输液瓶数
            bool m_blnLockInjectFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0085") == "1";
            // Same gate as the lock method: the tooltip only appears when setting "0085" is "1".
            if (m_blnLockInjectFlag)
            {
                decimal m_decMaxInjectBottle = 0;
                decimal m_decCurLockedTimes = 0;
                decimal m_decHasCheckedTimes = 0;
                List<string> m_lstExceptRowno = new List<string>();
                string m_strRecipeno = string.Empty;
                string m_strRowno = string.Empty;
                string m_strItemid = string.Empty;
                // Returns with the tooltip already hidden when nothing is selected or the row
                // carries no DataRow.
                if (m_objViewer.m_lsvMedicineDetail.SelectedItems.Count == 0 || m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Tag == null)
                {
                    return;
                }
                DataRow dr = (DataRow)m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Tag;
                m_strRecipeno = dr["outpatrecipeid_chr"].ToString().Trim();
                m_strRowno = dr["rowno_vchr2"].ToString().Trim();
                m_strItemid = dr["itemid_chr"].ToString().Trim();
                //获取执行次数
                m_objDomain.m_lngGetExecTimes(m_strRecipeno, m_strRowno, m_strItemid, out m_decMaxInjectBottle, out m_decCurLockedTimes, out m_decHasCheckedTimes);

                // Uses the same offset as the lock method (first-column width to the right, 20
                // pixels down), so both tooltips appear in the same spot.
                Point point = m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Position;
                int x = point.X + m_objViewer.m_lsvMedicineDetail.Columns[0].Width;
                int y = point.Y + 20;
                // Shows m_decCurLockedTimes exactly as the domain returned it; if the domain call
                // leaves it unset, the tooltip reads zero.
                m_objViewer.toolTip3.Show("注射次数已被锁定" + m_decCurLockedTimes.ToString() + "次！", m_objViewer.m_lsvMedicineDetail, x, y);
            }
        }

        /// <summary>
        /// 进入药品调剂界面
        /// </summary>
        internal void m_mthShowChangeMedicine()
        {
            try
            {
                // The dialog is offered only from tab index 1 and only when the window's
                // statusTone is 2; in any other state the call does nothing.
                if (m_objViewer.tab.SelectedIndex != 1) return;
                if (m_objViewer.statusWindows.statusTone != 2) return;
                // A new dialog is created on every call and stored on the viewer, replacing any
                // earlier instance.
                m_objViewer.m_frmChangeMedicine = new frmChangeMedicine();
                m_objViewer.m_frmChangeMedicine.m_strDrugStoreID = m_objViewer.statusWindows.strStorageID.Trim(); // 药库ID
                m_objViewer.m_frmChangeMedicine.m_strDrugStoreDeptID = m_objViewer.statusWindows.m_strDeptid;
                m_objViewer.m_frmChangeMedicine.m_strDrugStoreName = m_objViewer.statusWindows.strStorageName.Trim(); // 药库名称

                // With no loaded items the dialog still opens, but without a recipe id or original
                // recipe table.
                if (objItems != null && objItems.Rows.Count > 0)
                {
                    // The recipe id comes from the first row only, on the basis that all loaded
                    // items belong to one recipe.
                    m_objViewer.m_frmChangeMedicine.m_strRecipeID = this.objItems.Rows[0]["outpatrecipeid_chr"].ToString();
                    // A copy is widened so the extra columns and the rename below do not change
                    // objItems, which the main grid still uses.
                    DataTable dtm = this.objItems.Copy();
                    dtm.Columns.Add("ischecked", typeof(Boolean));
                    dtm.Columns.Add("seriesid_int", typeof(Int64));
                    dtm.Columns.Add("changeflag_int", typeof(Int16));
                    dtm.Columns.Add("drugstoreid_chr", typeof(String));
                    dtm.Columns.Add("operator_chr", typeof(String));
                    dtm.Columns.Add("operate_dat", typeof(DateTime));
                    dtm.Columns.Add("holder_chr", typeof(String));
                    dtm.Columns.Add("specialflag_int", typeof(Int16));
                    dtm.Columns.Add("OPCHARGEFLG_INT", typeof(Int16));
                    // Renaming unitid_chr to ITEMUNIT_CHR means the column must exist in objItems;
                    // if it does not, the indexer returns null and this line throws, which the
                    // catch below reports in a message box.
                    dtm.Columns["unitid_chr"].ColumnName = "ITEMUNIT_CHR";

                    dtm.Columns.Add("operatorname", typeof(String));
                    dtm.Columns.Add("holdername", typeof(String));

                    dtm.Columns.Add("patientid_chr", typeof(String));
                    dtm.Columns.Add("name_vchr", typeof(String));
                    dtm.Columns.Add("recipesum_mny", typeof(Double));
                    dtm.Columns.Add("diffflag_int", typeof(Int16));
                    // Every row starts checked, with series id, change flag, special flag and
                    // recipe sum all zero, and with the store's department id and the selected
                    // patient's id and name. Operator, holder and the other added columns stay
                    // DBNull.
                    foreach (DataRow dr in dtm.Rows)
                    {
                        dr["ischecked"] = true;
                        dr["seriesid_int"] = 0;
                        dr["changeflag_int"] = 0;
                        dr["drugstoreid_chr"] = m_objViewer.statusWindows.m_strDeptid;
                        dr["specialflag_int"] = 0;
                        dr["patientid_chr"] = this.m_objSeleRow.m_strPATIENTID_CHR;
                        dr["name_vchr"] = this.m_objSeleRow.m_strNAME_VCHR;
                        dr["recipesum_mny"] = 0;
                        dr["specialflag_int"] = 0;
                    }
                    m_objViewer.m_frmChangeMedicine.m_dtbOriRecipeInfo = dtm;
                }
                // Shown modally, so this method returns only after the exchange dialog closes.
                m_objViewer.m_frmChangeMedicine.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure while preparing or showing the dialog is shown to the user as a
                // message box and not rethrown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the print object for one sent recipe: header fields come from the send record and
        /// the recipe, and each medicine line from ReportSendMed goes into the detail lists that
        /// match its type and put-up flag. tolMoney and RecipeTotalMoney are copied through as
        /// strings without any check.
        /// </summary>
        private clsOutpatientPrintRecipe_VO m_mthChangVo(clsReportSendWeldeLiot_VO ReportSendWeldeLiot, clsReportSendMed_VO[] ReportSendMed, clsOutpatientRecipe_VO RecipeVO, string tolMoney, string RecipeTotalMoney)
        {

            clsOutpatientPrintRecipe_VO m_Vo = new clsOutpatientPrintRecipe_VO();
            // The local is named DataTable, like the type; in the out argument below it refers to
            // this variable, which receives the usage rows used to pick out treatment items.
            DataTable DataTable = null;
            m_Vo.stroutpatrecipeMoney = RecipeVO.stroutpatrecipeMoney;
            m_Vo.m_strMatCost = "";
            m_Vo.m_strTimes = ReportSendWeldeLiot.m_strSun;
            m_Vo.m_strHerbalmedicineUsage = ReportSendWeldeLiot.m_strUseNameAll;
            m_Vo.strCheckName = ReportSendWeldeLiot.strSendName;
            m_Vo.strDosageName = ReportSendWeldeLiot.strEMPName;
            m_Vo.strMedMoney = tolMoney;
            m_Vo.strInvoiceNO = ReportSendWeldeLiot.strInvoiceNO;
            m_Vo.m_strPhotoNo = ReportSendWeldeLiot.m_strPhoto;
            m_Vo.m_strIDcardno = ReportSendWeldeLiot.m_strIDcardno;
            m_Vo.m_strRectype = ReportSendWeldeLiot.m_strRectype;
            m_Vo.strCheckOutName = ReportSendWeldeLiot.strCheckOutName;
            m_Vo.m_strCardID = ReportSendWeldeLiot.m_strPatCardID;
            m_Vo.m_strRecipePrice = RecipeTotalMoney;
            m_Vo.m_strPatientType = ReportSendWeldeLiot.m_strInternalCH;

            // The print date is the local date when the object is built, not the recipe or
            // checkout date.
            m_Vo.m_strPrintDate = DateTime.Now.ToShortDateString();
            m_Vo.m_strRecipeID = ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR;
            m_Vo.m_strSerNO = ReportSendWeldeLiot.m_strSerNO;
            m_Vo.m_intRecipeCount = ReportSendWeldeLiot.m_intRecipeCount;
            m_Vo.m_intCreateType = RecipeVO.Createtype_int;
            // The recorded date is parsed and rewritten in a fixed format; an unparseable
            // m_strRecordDate throws here, and nothing in this method catches it.
            m_Vo.m_strRecipeDate = DateTime.Parse(RecipeVO.m_strRecordDate).ToString("yyyy-MM-dd HH:mm:ss");
            // DateTime.MinValue marks a missing birthday; in that case the age string already on
            // the send record is used instead of computing one.
            if (ReportSendWeldeLiot.m_dtmPatientBirthDay != DateTime.MinValue)
            {
                // The age is computed against the recipe date, not today, so a reprint of an old
                // recipe shows the patient's age at prescribing time.
                m_Vo.m_strAge = clsCalculateAge.m_strCalAge(ReportSendWeldeLiot.m_dtmPatientBirthDay.ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(m_Vo.m_strRecipeDate), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            else
            {
                m_Vo.m_strAge = ReportSendWeldeLiot.m_strAge;
            }
            m_Vo.m_strSex = ReportSendWeldeLiot.m_strsex;
            m_Vo.m_strPatientName = ReportSendWeldeLiot.m_strname;
            m_Vo.m_strdiagnose = RecipeVO.strDIAG_VCHR;
            // m_strDiagDrName is set again a few lines down, so the value that ends up printed is
            // the doctor's strLastName.
            m_Vo.m_strDiagDrName = RecipeVO.m_objDiagDr.strContactName;
            m_Vo.m_strAddress = RecipeVO.strHOMEADDRESS_VCHR;
            m_Vo.m_strHjalririaName = m_strHjalririaName;
            m_Vo.m_strGOVCARD = RecipeVO.m_objPatient.m_strGOVCARD_CHR;
            m_Vo.m_strDiagDrName = RecipeVO.m_objDiagDr.strLastName;
            m_Vo.m_strDiagDeptID = RecipeVO.m_objDiagDept.strDeptName;
            m_Vo.m_strINSURANCEID = RecipeVO.m_objPatient.m_strINSURANCEID_VCHR;
            // m_strPatientType was set from m_strInternalCH earlier; this later assignment wins,
            // so the printed type is the patient's pay type name.
            m_Vo.m_strPatientType = RecipeVO.m_objPatient.objPatType.m_strPayTypeName;
            m_Vo.objPRDArr = new ArrayList();
            m_Vo.strSendMedStorage = this.m_objViewer.m_txtMedStore.Text;
            // The outpatient number is looked up by recipe id, checkout date and record id through
            // the domain layer.
            m_Vo.strOutpatrecipeNO = m_objDomain.m_getOutpatientNO(ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR, ReportSendWeldeLiot.m_strCheckOutdate, ReportSendWeldeLiot.m_strID);
            long usageID = 0;
            // Requests the usage rows for order id "3"; a result above zero together with a
            // non-null table turns on the treatment-item matching in the loop.
            usageID = m_objDomain.m_lngGetUsageIDByOrderID("3", out DataTable);
            // When the recipe is split, the single invoice number is replaced with the combined
            // invoice numbers the domain returns for this recipe id.
            if (ReportSendWeldeLiot.strSPLIT == "1")
            {
                m_Vo.strInvoiceNO = m_objDomain.m_lngGetAllINVOICENO(m_Vo.m_strRecipeID);
            }

            // objPRDArr, objPRDArr2, objPRDArr3 and objTreatArr all start empty, so an empty
            // ReportSendMed produces a header-only print object.
            m_Vo.objPRDArr2 = new ArrayList();
            m_Vo.objPRDArr3 = new ArrayList();
            m_Vo.objTreatArr = new ArrayList();
            for (int i = 0; i < ReportSendMed.Length; i++)
            {
                // Lines whose m_intPuted is 0 are counted as injection items, whatever their
                // medicine type.
                if (ReportSendMed[i].m_intPuted == 0)
                {
                    m_Vo.m_intInjectionItemCount++;
                }
                if (usageID > 0 && DataTable != null)
                {
                    for (int j = 0; j < DataTable.Rows.Count; j++)
                    {
                        // A line goes into objTreatArr once for each usage row whose USAGEID_CHR
                        // matches its usage id, so duplicate usage rows produce duplicate
                        // treatment entries.
                        if (ReportSendMed[i].m_strUsageID == DataTable.Rows[j]["USAGEID_CHR"].ToString().Trim())
                        {
                            clsOutpatientPrintRecipeDetail_VO m_Vo3 = new clsOutpatientPrintRecipeDetail_VO();
                            m_Vo3.m_strItemId = ReportSendMed[i].m_strItemId;
                            m_Vo3.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                            m_Vo3.m_strChargeName = ReportSendMed[i].m_strMedName;
                            m_Vo3.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                            m_Vo3.m_strCount = ReportSendMed[i].m_strTotal;
                            m_Vo3.m_strDays = ReportSendMed[i].m_strDays;
                            m_Vo3.m_strDosage = ReportSendMed[i].m_strdosage;
                            m_Vo3.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                            m_Vo3.m_strSpec = ReportSendMed[i].m_strMedSpace;
                            m_Vo3.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                            m_Vo3.m_strUnit = ReportSendMed[i].m_strMedUnit;
                            m_Vo3.m_strUsage = ReportSendMed[i].m_strUseName;
                            m_Vo3.m_strRowNo = ReportSendMed[i].m_strRowNo;
                            m_Vo3.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                            m_Vo3.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                            m_Vo3.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                            m_Vo3.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                            m_Vo3.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                            m_Vo3.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                            m_Vo3.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                            m_Vo3.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                            m_Vo3.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                            m_Vo.objTreatArr.Add(m_Vo3);

                        }
                    }

                }


                // With the send-bill flag "1", the type lists overlap. A type-1 line with
                // m_intPuted 1 goes into both objPRDArr and objPRDArr3, and a type-1 line with
                // m_intPuted 0 goes into neither.
                if (this.m_strPrintSendMedBill.Trim() == "1")
                {
                    if (ReportSendMed[i].m_strMedType.Trim() == "1" && ReportSendMed[i].m_intPuted == 1)
                    {
                        clsOutpatientPrintRecipeDetail_VO m_Vo1 = new clsOutpatientPrintRecipeDetail_VO();
                        m_Vo1.m_strItemId = ReportSendMed[i].m_strItemId;
                        m_Vo1.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                        m_Vo1.m_strChargeName = ReportSendMed[i].m_strMedName;
                        m_Vo1.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        m_Vo1.m_strCount = ReportSendMed[i].m_strTotal;
                        m_Vo1.m_strDays = ReportSendMed[i].m_strDays;
                        m_Vo1.m_strDosage = ReportSendMed[i].m_strdosage;
                        m_Vo1.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        m_Vo1.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        m_Vo1.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        m_Vo1.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        m_Vo1.m_strUsage = ReportSendMed[i].m_strUseName;
                        m_Vo1.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        m_Vo1.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        m_Vo1.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        m_Vo1.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        m_Vo1.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        m_Vo1.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        m_Vo1.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        m_Vo1.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        m_Vo1.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        m_Vo1.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        m_Vo1.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        m_Vo.objPRDArr.Add(m_Vo1);
                    }
                    // objPRDArr3 gets every type-2 line plus the put-up type-1 lines, and each
                    // entry carries m_intPuted so the print side can tell the two apart.
                    if (ReportSendMed[i].m_strMedType.Trim() == "2" || (ReportSendMed[i].m_strMedType.Trim() == "1" && ReportSendMed[i].m_intPuted == 1))
                    {
                        clsOutpatientPrintRecipeDetail_VO m_Vo2 = new clsOutpatientPrintRecipeDetail_VO();
                        m_Vo2.m_strItemId = ReportSendMed[i].m_strItemId;
                        m_Vo2.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                        m_Vo2.m_strChargeName = ReportSendMed[i].m_strMedName;
                        m_Vo2.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        m_Vo2.m_strCount = ReportSendMed[i].m_strTotal;
                        m_Vo2.m_strDays = ReportSendMed[i].m_strDays;
                        m_Vo2.m_strDosage = ReportSendMed[i].m_strdosage;
                        m_Vo2.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        m_Vo2.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        m_Vo2.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        m_Vo2.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        m_Vo2.m_strUsage = ReportSendMed[i].m_strUseName;
                        m_Vo2.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        m_Vo2.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        m_Vo2.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        m_Vo2.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        m_Vo2.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        m_Vo2.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        m_Vo2.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        m_Vo2.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        m_Vo2.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        m_Vo2.m_intPuted = ReportSendMed[i].m_intPuted;
                        m_Vo2.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        m_Vo2.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        m_Vo.objPRDArr3.Add(m_Vo2);
                    }
                    // Type "3" lines go into objPRDArr2, with the days taken from the recipe-level
                    // m_strSun instead of the line.
                    if (ReportSendMed[i].m_strMedType.Trim() == "3")
                    {//成药
                        clsOutpatientPrintRecipeDetail_VO m_Vo4 = new clsOutpatientPrintRecipeDetail_VO();
                        m_Vo4.m_strItemId = ReportSendMed[i].m_strItemId;
                        m_Vo4.m_strChargeName = ReportSendMed[i].m_strMedName;
                        m_Vo4.m_strCount = ReportSendMed[i].m_strTotal;
                        m_Vo4.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        m_Vo4.m_strDays = ReportSendWeldeLiot.m_strSun;
                        // Dosage and its unit are joined into one string, so "0.5" and "g" print
                        // as "0.5g", and m_strDosageUnit is left unset for these entries.
                        m_Vo4.m_strDosage = ReportSendMed[i].m_strdosage + ReportSendMed[i].m_strdosageUnit;
                        m_Vo4.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        m_Vo4.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        m_Vo4.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        m_Vo4.m_strUsage = ReportSendMed[i].m_strUseName;
                        m_Vo4.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        m_Vo4.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        m_Vo4.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        m_Vo4.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        m_Vo4.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        m_Vo4.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        m_Vo4.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        m_Vo4.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        m_Vo4.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        m_Vo4.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        m_Vo.objPRDArr2.Add(m_Vo4);

                    }
                }
                else
                {
                    // Without the send-bill flag the types do not overlap: "1" goes to objPRDArr,
                    // "2" to objPRDArr3 and "3" to objPRDArr2, and any other type is dropped from
                    // the print lists.
                    if (ReportSendMed[i].m_strMedType.Trim() == "1")
                    {
                        clsOutpatientPrintRecipeDetail_VO m_Vo1 = new clsOutpatientPrintRecipeDetail_VO();
                        m_Vo1.m_strItemId = ReportSendMed[i].m_strItemId;
                        m_Vo1.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                        m_Vo1.m_strChargeName = ReportSendMed[i].m_strMedName;
                        m_Vo1.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        m_Vo1.m_strCount = ReportSendMed[i].m_strTotal;
                        m_Vo1.m_strDays = ReportSendMed[i].m_strDays;
                        m_Vo1.m_strDosage = ReportSendMed[i].m_strdosage;
                        m_Vo1.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        m_Vo1.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        m_Vo1.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        m_Vo1.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        // Unlike the flag-"1" branch, these type-1 entries also carry the unit
                        // price and m_strItemUsageDetail.
                        m_Vo1.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        m_Vo1.m_strUsage = ReportSendMed[i].m_strUseName;
                        m_Vo1.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        m_Vo1.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        m_Vo1.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        m_Vo1.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        m_Vo1.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        m_Vo1.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        m_Vo1.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        m_Vo1.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        m_Vo1.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        m_Vo1.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        m_Vo1.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        m_Vo1.m_strItemUsageDetail = ReportSendMed[i].m_strItemUsageDetail;
                        m_Vo.objPRDArr.Add(m_Vo1);
                    }
                    else if (ReportSendMed[i].m_strMedType.Trim() == "2")
                    {

                        // Type-2 entries here also carry the unit price, which the flag-"1" branch
                        // leaves out.
                        clsOutpatientPrintRecipeDetail_VO m_Vo2 = new clsOutpatientPrintRecipeDetail_VO();
                        m_Vo2.m_strItemId = ReportSendMed[i].m_strItemId;
                        m_Vo2.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        m_Vo2.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                        m_Vo2.m_strChargeName = ReportSendMed[i].m_strMedName;
                        m_Vo2.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        m_Vo2.m_strCount = ReportSendMed[i].m_strTotal;
                        m_Vo2.m_strDays = ReportSendMed[i].m_strDays;
                        m_Vo2.m_strDosage = ReportSendMed[i].m_strdosage;
                        m_Vo2.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        m_Vo2.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        m_Vo2.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        m_Vo2.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        m_Vo2.m_strUsage = ReportSendMed[i].m_strUseName;
                        m_Vo2.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        m_Vo2.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        m_Vo2.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        m_Vo2.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        m_Vo2.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        m_Vo2.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        m_Vo2.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        m_Vo2.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        m_Vo2.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        m_Vo2.m_intPuted = ReportSendMed[i].m_intPuted;
                        m_Vo2.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        m_Vo2.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        m_Vo.objPRDArr3.Add(m_Vo2);
                    }
                    else if (ReportSendMed[i].m_strMedType.Trim() == "3")
                    {//成药
                        // Built the same way as the type-3 entry in the flag-"1" branch:
                        // recipe-level days, with dosage and unit joined together.
                        clsOutpatientPrintRecipeDetail_VO m_Vo4 = new clsOutpatientPrintRecipeDetail_VO();
                        m_Vo4.m_strItemId = ReportSendMed[i].m_strItemId;
                        m_Vo4.m_strChargeName = ReportSendMed[i].m_strMedName;
                        m_Vo4.m_strCount = ReportSendMed[i].m_strTotal;
                        m_Vo4.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        m_Vo4.m_strDays = ReportSendWeldeLiot.m_strSun;
                        m_Vo4.m_strDosage = ReportSendMed[i].m_strdosage + ReportSendMed[i].m_strdosageUnit;
                        m_Vo4.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        m_Vo4.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        m_Vo4.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        m_Vo4.m_strUsage = ReportSendMed[i].m_strUseName;
                        m_Vo4.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        m_Vo4.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        m_Vo4.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        m_Vo4.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        m_Vo4.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        m_Vo4.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        m_Vo4.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        m_Vo4.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        m_Vo4.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        m_Vo4.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        m_Vo.objPRDArr2.Add(m_Vo4);

                    }
                }
            }
            // The caller owns the returned object; nothing here keeps a reference to it or prints
            // it.
            return m_Vo;
        }

        

        /// <summary>
        /// Passes a storage and window lookup for strID and intStatus straight to the domain layer
        /// and returns its status code unchanged.
        /// </summary>
        public long m_lngGetStorageMessage(string strID, out DataTable dtstroageMessage, out DataTable dtwindowsMessage, int intStatus)
        {
            // Out parameters must be assigned before return; setting them to null first also
            // leaves null, not stale tables, for the caller if the domain call throws.
            dtstroageMessage = null;
            dtwindowsMessage = null;
            //执行查询语句并返回查询语句执行状态
            return m_objDomain.m_lngGetStorageMessage(strID, out dtstroageMessage, out dtwindowsMessage, intStatus);
        }
        #endregion
    }
}
