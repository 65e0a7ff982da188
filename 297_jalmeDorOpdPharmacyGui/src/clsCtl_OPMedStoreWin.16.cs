/*
 * Pharmacy-window controller logic for outpatient dispensing. It locks and shows the allowed
 * injection count for the medicine line selected in m_lsvMedicineDetail, opens the medicine-change
 * dialog with a widened copy of the current recipe items, and turns report value objects into a
 * clsOutpatientPrintRecipe_VO for recipe printing. The two injection methods read counts through
 * m_objDomain.m_lngGetExecTimes, and m_mthLockInjectTimes writes them through
 * m_lngLockedInjectTimes; both act only when system setting "0085" is "1". The print conversion
 * sorts each medicine entry into detail lists by its medicine type string and the
 * m_strPrintSendMedBill flag. The methods work on shared controller state such as m_objViewer,
 * m_objDomain, objItems and m_objSeleRow rather than on arguments.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Collections.Generic;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Print.Recipe;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility;
using DataWindow;
using jalmeDor.RegDiagTreat.ValueObject;

using EliteControl;
using TTSClient;
using jalmeDor.Base.Rpt.Gui;
using System.Runtime.Serialization.Json;
using AxCHNBAROCXLib;
using DataWindow.Data;


namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        /// <summary>
        /// 锁定抗菌药物注射次数
        /// </summary>
        internal void m_mthLockInjectTimes()
        {
            // The feature is active only when setting "0085" for the current hjalriria is exactly
            // "1". Any other value, including an empty one, silently skips the whole lock.
            bool blnSetFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0085", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            // The whole body is inside this check, including the early return when nothing is
            // selected. When the setting is off, the action does nothing and shows no message.
            if (blnSetFlag)
            {
                decimal decMaxLockedTimes = 0; //最多可锁定注射总次数
                decimal decLockedTimes = 0;    //当前已锁定的注射次数
                decimal decExecTimes = 0; //已发执行的注射次数
                // lstRowno collects the rowno_vchr2 values of every list row that shares the
                // selected row's rowno_chr. Those values are the keys sent to the lock call.
                List<string> lstRowno = new List<string>();
                string m_strRecipeID = string.Empty;
                string m_strRowno = string.Empty;
                string m_strItemId = string.Empty;
                // Only the first selected item is used, so with several items selected the lock is
                // based on SelectedItems[0] alone.
                if (m_objViewer.m_lsvMedicineDetail.SelectedItems.Count == 0 || m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Tag == null) return;
                // The tag must be a DataRow. With any other tag type the cast yields null and the
                // column reads on the next lines throw, because this method has no try/catch.
                System.Data.DataRow drtMedicine = m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Tag as System.Data.DataRow;
                m_strRecipeID = drtMedicine["outpatrecipeid_chr"].ToString().Trim();
                m_strRowno = drtMedicine["rowno_vchr2"].ToString().Trim();
                m_strItemId = drtMedicine["itemid_chr"].ToString().Trim();
                // Recipe ID, rowno_vchr2 and item ID identify the line. The call returns the
                // maximum lockable total, the count already locked and the count already executed.
                // Its return code is not checked, so the dialog opens with whatever the out values
                // hold.
                m_objDomain.m_lngGetExecTimes(m_strRecipeID, m_strRowno, m_strItemId, out decMaxLockedTimes, out decLockedTimes, out decExecTimes);
                //是设置为抗菌药物，则可以锁定注射的次数
                frmAidInputLockedTimes objfrmAidInputLockedTimes = new frmAidInputLockedTimes();
                // The dialog's upper bound is what remains after executed injections. For a
                // maximum of 10 with 3 already executed, at most 7 can be locked. The current
                // locked count pre-fills the input.
                objfrmAidInputLockedTimes.MaxLockedTimes = decMaxLockedTimes - decExecTimes;
                objfrmAidInputLockedTimes.LockedTimes = decLockedTimes;
                // Cancel leaves the stored lock untouched and sends nothing to the domain.
                if (objfrmAidInputLockedTimes.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                // The count passed to the domain is the dialog's value itself, not its difference
                // from the previous lock.
                decLockedTimes = objfrmAidInputLockedTimes.LockedTimes;

                // Rows are grouped by rowno_chr, so the lock covers every listed line in the
                // selected line's group, including the selected line itself. For example, three
                // rows sharing rowno_chr "2" contribute three rowno_vchr2 values.
                foreach (ListViewItem listItem in m_objViewer.m_lsvMedicineDetail.Items)
                {
                    // Rows without a tag carry no data row and are skipped rather than cast.
                    if (listItem.Tag == null) continue;
                    System.Data.DataRow drtMedicineTemp = listItem.Tag as System.Data.DataRow;
                    if (drtMedicineTemp["rowno_chr"].ToString().Trim() == drtMedicine["rowno_chr"].ToString().Trim())
                    {
                        lstRowno.Add(drtMedicineTemp["rowno_vchr2"].ToString().Trim());
                    }
                }
                // Only a positive result counts as stored and triggers the confirmation tip; zero
                // or negative results show nothing to the user.
                long lngRes = m_objDomain.m_lngLockedInjectTimes(m_strRecipeID, lstRowno, decLockedTimes);
                if (lngRes > 0)
                {
                    // The tip is placed just right of the first column and 20 pixels below the
                    // selected item's position, in the list view's client coordinates.
                    Point pntSelectedItem = m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Position;
                    int intPntX = pntSelectedItem.X + m_objViewer.m_lsvMedicineDetail.Columns[0].Width;
                    int intPntY = pntSelectedItem.Y + 20;
                    m_objViewer.toolTip3.Show("注射次数已被锁定" + decLockedTimes.ToString() + "次！", m_objViewer.m_lsvMedicineDetail, intPntX, intPntY);
                }
            }
        }
        /// <summary>
        /// 锁定注射次数时的ToolTip
        /// </summary>
        internal void m_mthShowLockInjectTimesToolTip()
        {
            // Hide is called before the setting check, so it runs on every call whatever the
            // setting holds.
            m_objViewer.toolTip3.Hide(m_objViewer);
            // Same gate as m_mthLockInjectTimes: the count tip is shown only when setting "0085"
            // is "1".
            bool blnSetFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0085", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            if (blnSetFlag)
            {
                decimal decMaxLockedTimes = 0;   //最多可锁定注射总次数
                decimal decLockedTimes = 0;      //当前已锁定的注射次数
                decimal decExecTimes = 0;        //已发执行的注射次数
                List<string> lstRowno = new List<string>();
                string m_strRecipeID = string.Empty;
                string m_strRowno = string.Empty;
                string m_strItemId = string.Empty;

                // Same guard as the lock method. The tag must also be a DataRow here, or the
                // column reads below throw.
                if (m_objViewer.m_lsvMedicineDetail.SelectedItems.Count == 0 || m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Tag == null) return;
                System.Data.DataRow drtMedicine = m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Tag as System.Data.DataRow;
                m_strRecipeID = drtMedicine["outpatrecipeid_chr"].ToString().Trim();
                m_strRowno = drtMedicine["rowno_vchr2"].ToString().Trim();
                m_strItemId = drtMedicine["itemid_chr"].ToString().Trim();
                // The counts are read again from the domain on each call, so the tip shows the
                // stored lock rather than a cached value. Only decLockedTimes is displayed, and a
                // count of zero is still shown.
                m_objDomain.m_lngGetExecTimes(m_strRecipeID, m_strRowno, m_strItemId, out decMaxLockedTimes, out decLockedTimes, out decExecTimes);

                // Uses the same placement as the lock confirmation, so both tips appear at the
                // same spot next to the selected item.
                Point pntSelectedItem = m_objViewer.m_lsvMedicineDetail.SelectedItems[0].Position;
                int intPntX = pntSelectedItem.X + m_objViewer.m_lsvMedicineDetail.Columns[0].Width;
                int intPntY = pntSelectedItem.Y + 20;
                m_objViewer.toolTip3.Show("注射次数已被锁定" + decLockedTimes.ToString() + "次！", m_objViewer.m_lsvMedicineDetail, intPntX, intPntY);
            }
        }
        /// <summary>
        /// Opens the change-medicine dialog for the current recipe. It acts only on tab index 1
        /// while statusTone is Possible and returns silently otherwise. A new dialog instance is
        /// stored on the viewer on each call. Any exception, including one from the column changes
        /// below, ends in a message box with the exception text.
        /// </summary>
        internal void m_mthShowChangeMedicine()
        {
            try
            {
                if (m_objViewer.tab.SelectedIndex != 1)
                    return;
                if (m_objViewer.statusWindows.statusTone != EnumStTone.Possible)
                    return;
                DataTable MedTable = null;
                m_objViewer.m_frmChangeMedicine = new frmChangeMedicine();

                // The store ID and name are trimmed, but the department ID is passed as it is.
                m_objViewer.m_frmChangeMedicine.m_strDrugStoreID = m_objViewer.statusWindows.strStorageID.Trim();
                m_objViewer.m_frmChangeMedicine.m_strDrugStoreDeptID = m_objViewer.statusWindows.m_strDeptid;
                m_objViewer.m_frmChangeMedicine.m_strDrugStoreName = m_objViewer.statusWindows.strStorageName.Trim();
                // When objItems is null or has no rows, the dialog still opens, but without a
                // recipe ID or original recipe table.
                if (objItems != null)
                {
                    if (objItems.Rows.Count > 0)
                    {
                        // The recipe ID comes from the first row only, so all rows in objItems are
                        // handed over as one recipe.
                        m_objViewer.m_frmChangeMedicine.m_strRecipeID = objItems.Rows[0]["outpatrecipeid_chr"].ToString();
                        // Working on a copy keeps objItems' own columns unchanged. The added
                        // columns and the rename apply only to the table given to the dialog.
                        MedTable = objItems.Copy();
                        // Adding a column whose name already exists in objItems throws. Control
                        // then jumps to the catch below and the dialog is not shown.
                        MedTable.Columns.Add("ischecked", typeof(System.Boolean));
                        MedTable.Columns.Add("seriesid_int", typeof(System.Int64));
                        MedTable.Columns.Add("changeflag_int", typeof(System.Int16));
                        MedTable.Columns.Add("drugstoreid_chr", typeof(System.String));
                        MedTable.Columns.Add("operator_chr", typeof(System.String));
                        MedTable.Columns.Add("operate_dat", typeof(System.DateTime));
                        MedTable.Columns.Add("holder_chr", typeof(System.String));
                        MedTable.Columns.Add("specialflag_int", typeof(System.Int16));
                        MedTable.Columns.Add("OPCHARGEFLG_INT", typeof(System.Int16));
                        // Renames unitid_chr to ITEMUNIT_CHR. If objItems has no unitid_chr, the
                        // name indexer returns null, this line throws and the dialog is not shown.
                        MedTable.Columns["unitid_chr"].ColumnName = "ITEMUNIT_CHR";
                        MedTable.Columns.Add("operatorname", typeof(System.String));
                        MedTable.Columns.Add("holdername", typeof(System.String));
                        MedTable.Columns.Add("patientid_chr", typeof(System.String));
                        MedTable.Columns.Add("name_vchr", typeof(System.String));
                        MedTable.Columns.Add("recipesum_mny", typeof(System.Double));
                        MedTable.Columns.Add("diffflag_int", typeof(System.Int16));
                        // Each row starts checked, with series ID, change flag, special flag and
                        // recipe sum at zero, and with patient ID and name from m_objSeleRow.
                        // Operator, holder, dates and the other added columns stay DBNull.
                        foreach (DataRow drt in MedTable.Rows)
                        {
                            drt["ischecked"] = true;
                            drt["seriesid_int"] = 0;
                            drt["changeflag_int"] = 0;
                            // drugstoreid_chr gets the department ID m_strDeptid, not the
                            // strStorageID used for m_strDrugStoreID above.
                            drt["drugstoreid_chr"] = m_objViewer.statusWindows.m_strDeptid;
                            drt["specialflag_int"] = 0;
                            drt["patientid_chr"] = m_objSeleRow.m_strPATIENTID_CHR;
                            drt["name_vchr"] = m_objSeleRow.m_strNAME_VCHR;
                            drt["recipesum_mny"] = 0;
                            drt["specialflag_int"] = 0;
                        }
                        m_objViewer.m_frmChangeMedicine.m_dtbOriRecipeInfo = MedTable;
                    }
                }
                // ShowDialog blocks until the user closes the form, and this method reads nothing
                // back from it.
                m_objViewer.m_frmChangeMedicine.ShowDialog();
            }
            catch (System.Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }

        /// <summary>
        /// Copies header fields from ReportSendWeldeLiot and RecipeVO into a new
        /// clsOutpatientPrintRecipe_VO and sorts each ReportSendMed entry into detail lists. Type
        /// "1" goes to objPRDArr, "2" to objPRDArr3 and "3" to objPRDArr2, with the exceptions
        /// noted inside the loop. Entries whose usage matches the usage table for order ID "3" also
        /// go to objTreatArr. tolMoney and RecipeTotalMoney are stored as given; no totals are
        /// computed. ReportSendMed must be non-null, and every string field trimmed below must be
        /// non-null in each entry.
        /// </summary>
        private clsOutpatientPrintRecipe_VO m_mthChangVo(clsReportSendWeldeLiot_VO ReportSendWeldeLiot, clsReportSendMed_VO[] ReportSendMed, clsOutpatientRecipe_VO RecipeVO, string tolMoney, string RecipeTotalMoney)
        {
            clsOutpatientPrintRecipe_VO objPrintRecipe_VO = new clsOutpatientPrintRecipe_VO();
            DataTable m_dtbUsageID = null;          //服药说明
            // The recipe money comes from RecipeVO. strMedMoney and m_strRecipePrice below take
            // the caller's strings unchanged.
            objPrintRecipe_VO.stroutpatrecipeMoney = RecipeVO.stroutpatrecipeMoney;
            //材料费
            if (m_objViewer.radMat.Checked == true)
            {
                // Material cost text is printed only when radMat is checked. Otherwise an empty
                // string, not zero, is stored.
                objPrintRecipe_VO.m_strMatCost = m_objViewer.CheckMoney.Text;
            }
            else
            {
                objPrintRecipe_VO.m_strMatCost = "";
            }

            objPrintRecipe_VO.m_strTimes = ReportSendWeldeLiot.m_strSun;                          //服药付数
            objPrintRecipe_VO.m_strHerbalmedicineUsage = ReportSendWeldeLiot.m_strUseNameAll;     //中药 服药说明
            objPrintRecipe_VO.strCheckName = ReportSendWeldeLiot.strSendName;                     //划价人
            objPrintRecipe_VO.strDosageName = ReportSendWeldeLiot.strEMPName;                     //配药士
            objPrintRecipe_VO.strMedMoney = tolMoney;                                           //总药价
            objPrintRecipe_VO.strInvoiceNO = ReportSendWeldeLiot.strInvoiceNO;                    //票据号
            objPrintRecipe_VO.m_strPhotoNo = ReportSendWeldeLiot.m_strPhoto;
            objPrintRecipe_VO.m_strIDcardno = ReportSendWeldeLiot.m_strIDcardno;
            objPrintRecipe_VO.m_strRectype = ReportSendWeldeLiot.m_strRectype;
            objPrintRecipe_VO.strCheckOutName = ReportSendWeldeLiot.strCheckOutName;
            objPrintRecipe_VO.m_strCardID = ReportSendWeldeLiot.m_strPatCardID;
            objPrintRecipe_VO.m_strRecipePrice = RecipeTotalMoney;                               //处方总金额
            objPrintRecipe_VO.m_strPatientType = ReportSendWeldeLiot.m_strInternalCH;             //病人类型
            // The print date is today in the current culture's short date format, unlike the fixed
            // pattern used for the recipe date.
            objPrintRecipe_VO.m_strPrintDate = System.DateTime.Now.ToShortDateString();
            objPrintRecipe_VO.m_strRecipeID = ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR;       // 处方ID
            objPrintRecipe_VO.m_strSerNO = ReportSendWeldeLiot.m_strSerNO;                       // 取药号
            objPrintRecipe_VO.m_intRecipeCount = ReportSendWeldeLiot.m_intRecipeCount;           //处方张数
            objPrintRecipe_VO.m_intCreateType = RecipeVO.Createtype_int;                         //处方类型
            // DateTime.Parse throws on a record date it cannot read, and nothing here catches it.
            // The date is normalised to "yyyy-MM-dd HH:mm:ss" and converted back below to serve as
            // the reference date for the age.
            objPrintRecipe_VO.m_strRecipeDate = DateTime.Parse(RecipeVO.m_strRecordDate).ToString("yyyy-MM-dd HH:mm:ss");          //开方日期
            // DateTime.MinValue marks an unknown birthday. In that case the age text already
            // supplied in ReportSendWeldeLiot is used instead of computing one.
            if (ReportSendWeldeLiot.m_dtmPatientBirthDay != DateTime.MinValue)              //年龄
            {
                // Age is computed as of the recipe date, not today, using the hjalriria kind from
                // the global settings.
                objPrintRecipe_VO.m_strAge = clsCalculateAge.m_strCalAge(ReportSendWeldeLiot.m_dtmPatientBirthDay.ToString("yyyy-MM-dd HH:mm:ss"),
                   System.Convert.ToDateTime(objPrintRecipe_VO.m_strRecipeDate), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);    //年龄
            }
            else
            {
                objPrintRecipe_VO.m_strAge = ReportSendWeldeLiot.m_strAge;
            }
            objPrintRecipe_VO.m_strSex = ReportSendWeldeLiot.m_strsex;                             //性别
            objPrintRecipe_VO.m_strPatientName = ReportSendWeldeLiot.m_strname;                    //患者名称
            objPrintRecipe_VO.m_strdiagnose = RecipeVO.strDIAG_VCHR;                              //诊断描述
            objPrintRecipe_VO.m_strDiagDrName = RecipeVO.m_objDiagDr.strContactName;               //医师
            objPrintRecipe_VO.m_strAddress = RecipeVO.strHOMEADDRESS_VCHR;
            objPrintRecipe_VO.m_strHjalririaName = m_strHjalririaName;
            objPrintRecipe_VO.m_strGOVCARD = RecipeVO.m_objPatient.m_strGOVCARD_CHR;
            // This second assignment to m_strDiagDrName replaces the strContactName value set a
            // few lines up, so the printed doctor name is strLastName.
            objPrintRecipe_VO.m_strDiagDrName = RecipeVO.m_objDiagDr.strLastName;
            objPrintRecipe_VO.m_strDiagDeptID = RecipeVO.m_objDiagDept.strDeptName;
            objPrintRecipe_VO.m_strINSURANCEID = RecipeVO.m_objPatient.m_strINSURANCEID_VCHR;
            // This assignment replaces the m_strInternalCH value set earlier for m_strPatientType
            // with the patient's pay type name.
            objPrintRecipe_VO.m_strPatientType = RecipeVO.m_objPatient.objPatType.m_strPayTypeName;
            objPrintRecipe_VO.objPRDArr = new ArrayList();
            objPrintRecipe_VO.strSendMedStorage = m_objViewer.m_txtMedStore.Text;                               //发药药库

            // The outpatient number is looked up from the recipe ID, the check-out date and
            // m_strID of the report object.
            objPrintRecipe_VO.strOutpatrecipeNO = this.m_objDomain.m_getOutpatientNO(ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR, ReportSendWeldeLiot.m_strCheckOutdate, ReportSendWeldeLiot.m_strID);

            //获取打浆标签
            long lngRes1 = this.m_objDomain.m_lngGetUsageIDByOrderID("3", out m_dtbUsageID);
            // When strSPLIT is "1", the single invoice number copied earlier is replaced by the
            // result of m_lngGetAllINVOICENO for the recipe ID.
            if (ReportSendWeldeLiot.strSPLIT == "1")
            {
                objPrintRecipe_VO.strInvoiceNO = m_objDomain.m_lngGetAllINVOICENO(objPrintRecipe_VO.m_strRecipeID);
            }
            // All detail lists start empty, so a zero-length ReportSendMed yields a print object
            // with header fields only.
            objPrintRecipe_VO.objPRDArr2 = new ArrayList();
            objPrintRecipe_VO.objPRDArr3 = new ArrayList();             //注射能打印单子
            objPrintRecipe_VO.objTreatArr = new ArrayList();
            for (int i = 0; i < ReportSendMed.Length; i++)
            {
                //统计注射费个数
                if (ReportSendMed[i].m_intPuted == 0)
                {
                    // m_intInjectionItemCount rises by one for each entry whose m_intPuted is 0,
                    // whatever its medicine type.
                    objPrintRecipe_VO.m_intInjectionItemCount++;
                }

                // lngRes1 and m_dtbUsageID come from one lookup done before the loop. A
                // non-positive result skips objTreatArr for every entry.
                if (lngRes1 > 0)    //如果该医嘱方式为打浆，则单独打印
                {
                    if (m_dtbUsageID != null && m_dtbUsageID.Rows.Count > 0)
                    {
                        // Each matching usage row adds its own detail, so a usage ID listed twice
                        // in the table puts the entry into objTreatArr twice. An entry added here
                        // may also be placed in one of the type lists below.
                        for (int j = 0; j < m_dtbUsageID.Rows.Count; j++)
                        {
                            if (ReportSendMed[i].m_strUsageID == m_dtbUsageID.Rows[j]["USAGEID_CHR"].ToString().Trim())
                            {
                                clsOutpatientPrintRecipeDetail_VO PRD_VO = new clsOutpatientPrintRecipeDetail_VO();
                                PRD_VO.m_strItemId = ReportSendMed[i].m_strItemId;
                                PRD_VO.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                                PRD_VO.m_strChargeName = ReportSendMed[i].m_strMedName;
                                PRD_VO.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                                PRD_VO.m_strCount = ReportSendMed[i].m_strTotal;                 //总数
                                PRD_VO.m_strDays = ReportSendMed[i].m_strDays;
                                PRD_VO.m_strDosage = ReportSendMed[i].m_strdosage;
                                PRD_VO.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                                PRD_VO.m_strSpec = ReportSendMed[i].m_strMedSpace;
                                PRD_VO.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                                PRD_VO.m_strUnit = ReportSendMed[i].m_strMedUnit;
                                PRD_VO.m_strUsage = ReportSendMed[i].m_strUseName;
                                PRD_VO.m_strRowNo = ReportSendMed[i].m_strRowNo;
                                PRD_VO.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                                PRD_VO.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                                PRD_VO.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                                PRD_VO.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                                PRD_VO.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                                PRD_VO.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                                PRD_VO.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                                PRD_VO.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                                PRD_VO.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                                objPrintRecipe_VO.objTreatArr.Add(PRD_VO);
                            }
                        }
                    }
                }

                // With m_strPrintSendMedBill "1", the three checks below are separate ifs, so one
                // entry can land in two lists; otherwise an else-if chain places each entry in at
                // most one. For example, with the flag on a type "1" entry with m_intPuted 1 goes
                // to both objPRDArr and objPRDArr3, and one with m_intPuted 0 goes to neither.
                // With the flag off, both go only to objPRDArr.
                if (this.m_strPrintSendMedBill.Trim() == "1")
                {
                    if (ReportSendMed[i].m_strMedType.Trim() == "1" && ReportSendMed[i].m_intPuted == 1)
                    {
                        // This detail sets neither m_strPrice nor m_strItemUsageDetail, while the
                        // objPRDArr detail built on the flag-off path sets m_strPrice.
                        clsOutpatientPrintRecipeDetail_VO PRD_VO = new clsOutpatientPrintRecipeDetail_VO();
                        PRD_VO.m_strItemId = ReportSendMed[i].m_strItemId;
                        PRD_VO.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                        PRD_VO.m_strChargeName = ReportSendMed[i].m_strMedName;
                        PRD_VO.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        PRD_VO.m_strCount = ReportSendMed[i].m_strTotal;
                        PRD_VO.m_strDays = ReportSendMed[i].m_strDays;
                        PRD_VO.m_strDosage = ReportSendMed[i].m_strdosage;
                        PRD_VO.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        PRD_VO.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        PRD_VO.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        PRD_VO.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        PRD_VO.m_strUsage = ReportSendMed[i].m_strUseName;
                        PRD_VO.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        PRD_VO.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        PRD_VO.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        PRD_VO.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        PRD_VO.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        PRD_VO.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        PRD_VO.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        PRD_VO.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        PRD_VO.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        PRD_VO.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        PRD_VO.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        objPrintRecipe_VO.objPRDArr.Add(PRD_VO);
                    }
                    // Unlike the objPRDArr copy above, this detail also carries m_intPuted. The
                    // print side can use it to tell the type "1" entries apart from type "2" ones
                    // in objPRDArr3.
                    if (ReportSendMed[i].m_strMedType.Trim() == "2" || (ReportSendMed[i].m_strMedType.Trim() == "1" && ReportSendMed[i].m_intPuted == 1))
                    {
                        clsOutpatientPrintRecipeDetail_VO PRD_VO = new clsOutpatientPrintRecipeDetail_VO();
                        PRD_VO.m_strItemId = ReportSendMed[i].m_strItemId;
                        PRD_VO.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                        PRD_VO.m_strChargeName = ReportSendMed[i].m_strMedName;
                        PRD_VO.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        PRD_VO.m_strCount = ReportSendMed[i].m_strTotal;
                        PRD_VO.m_strDays = ReportSendMed[i].m_strDays;
                        PRD_VO.m_strDosage = ReportSendMed[i].m_strdosage;
                        PRD_VO.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        PRD_VO.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        PRD_VO.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        PRD_VO.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        PRD_VO.m_strUsage = ReportSendMed[i].m_strUseName;          //医嘱服药说明
                        PRD_VO.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        PRD_VO.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        PRD_VO.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        PRD_VO.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        PRD_VO.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        PRD_VO.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        PRD_VO.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        PRD_VO.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        PRD_VO.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        PRD_VO.m_intPuted = ReportSendMed[i].m_intPuted;
                        PRD_VO.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        PRD_VO.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        objPrintRecipe_VO.objPRDArr3.Add(PRD_VO);
                    }
                    // Type "3" entries are handled the same way on both paths, and always end up
                    // in objPRDArr2.
                    if (ReportSendMed[i].m_strMedType.Trim() == "3")
                    {
                        clsOutpatientPrintRecipeDetail_VO PRD_VO = new clsOutpatientPrintRecipeDetail_VO();
                        PRD_VO.m_strItemId = ReportSendMed[i].m_strItemId;
                        PRD_VO.m_strChargeName = ReportSendMed[i].m_strMedName;
                        PRD_VO.m_strCount = ReportSendMed[i].m_strTotal;
                        PRD_VO.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        // For type "3" the days field takes m_strSun from the recipe-level report
                        // object instead of the entry's own m_strDays.
                        PRD_VO.m_strDays = ReportSendWeldeLiot.m_strSun;
                        // Dosage is the amount followed directly by its unit with no separator, so
                        // "10" and "g" give "10g". m_strDosageUnit, m_strRowNo and the frequency
                        // day and time fields are left unset for this type.
                        PRD_VO.m_strDosage = ReportSendMed[i].m_strdosage + ReportSendMed[i].m_strdosageUnit;
                        PRD_VO.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        PRD_VO.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        PRD_VO.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        PRD_VO.m_strUsage = ReportSendMed[i].m_strUseName;  //医嘱服药说明
                        PRD_VO.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        PRD_VO.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        PRD_VO.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        PRD_VO.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        PRD_VO.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        PRD_VO.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        PRD_VO.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        PRD_VO.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        PRD_VO.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        PRD_VO.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        objPrintRecipe_VO.objPRDArr2.Add(PRD_VO);
                    }
                }
                else
                {
                    // On the flag-off path, type "1" goes to objPRDArr whatever its m_intPuted.
                    // This is the only branch that copies m_strItemUsageDetail.
                    if (ReportSendMed[i].m_strMedType.Trim() == "1")
                    {
                        clsOutpatientPrintRecipeDetail_VO PRD_VO = new clsOutpatientPrintRecipeDetail_VO();
                        PRD_VO.m_strItemId = ReportSendMed[i].m_strItemId;
                        PRD_VO.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                        PRD_VO.m_strChargeName = ReportSendMed[i].m_strMedName;
                        PRD_VO.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        PRD_VO.m_strCount = ReportSendMed[i].m_strTotal;
                        PRD_VO.m_strDays = ReportSendMed[i].m_strDays;
                        PRD_VO.m_strDosage = ReportSendMed[i].m_strdosage;
                        PRD_VO.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        PRD_VO.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        PRD_VO.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        PRD_VO.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        PRD_VO.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        PRD_VO.m_strUsage = ReportSendMed[i].m_strUseName;
                        PRD_VO.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        PRD_VO.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        PRD_VO.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        PRD_VO.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        PRD_VO.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        PRD_VO.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        PRD_VO.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        PRD_VO.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        PRD_VO.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        PRD_VO.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        PRD_VO.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        PRD_VO.m_strItemUsageDetail = ReportSendMed[i].m_strItemUsageDetail;
                        objPrintRecipe_VO.objPRDArr.Add(PRD_VO);
                    }
                    else if (ReportSendMed[i].m_strMedType.Trim() == "2")
                    {
                        // Type "2" goes to objPRDArr3 with m_intPuted copied. Medicine types other
                        // than "1", "2" and "3" are placed in no type list on this path.
                        clsOutpatientPrintRecipeDetail_VO PRD_VO = new clsOutpatientPrintRecipeDetail_VO();
                        PRD_VO.m_strItemId = ReportSendMed[i].m_strItemId;
                        PRD_VO.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        PRD_VO.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                        PRD_VO.m_strChargeName = ReportSendMed[i].m_strMedName;
                        PRD_VO.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        PRD_VO.m_strCount = ReportSendMed[i].m_strTotal;
                        PRD_VO.m_strDays = ReportSendMed[i].m_strDays;
                        PRD_VO.m_strDosage = ReportSendMed[i].m_strdosage;
                        PRD_VO.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        PRD_VO.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        PRD_VO.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        PRD_VO.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        PRD_VO.m_strUsage = ReportSendMed[i].m_strUseName;
                        PRD_VO.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        PRD_VO.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        PRD_VO.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        PRD_VO.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        PRD_VO.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        PRD_VO.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        PRD_VO.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        PRD_VO.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        PRD_VO.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        PRD_VO.m_intPuted = ReportSendMed[i].m_intPuted;
                        PRD_VO.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        PRD_VO.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        objPrintRecipe_VO.objPRDArr3.Add(PRD_VO);
                    }
                    else if (ReportSendMed[i].m_strMedType.Trim() == "3")
                    {
                        // Same field mapping as the type "3" branch on the flag-on path, including
                        // the recipe-level days and the combined dosage text.
                        clsOutpatientPrintRecipeDetail_VO PRD_VO = new clsOutpatientPrintRecipeDetail_VO();
                        PRD_VO.m_strItemId = ReportSendMed[i].m_strItemId;
                        PRD_VO.m_strChargeName = ReportSendMed[i].m_strMedName;
                        PRD_VO.m_strCount = ReportSendMed[i].m_strTotal;
                        PRD_VO.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        PRD_VO.m_strDays = ReportSendWeldeLiot.m_strSun;
                        PRD_VO.m_strDosage = ReportSendMed[i].m_strdosage + ReportSendMed[i].m_strdosageUnit;
                        PRD_VO.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        PRD_VO.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        PRD_VO.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        PRD_VO.m_strUsage = ReportSendMed[i].m_strUseName;  //医嘱服药说明
                        PRD_VO.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        PRD_VO.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        PRD_VO.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        PRD_VO.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        PRD_VO.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        PRD_VO.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        PRD_VO.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        PRD_VO.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        PRD_VO.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        PRD_VO.m_intIsPatMed = ReportSendMed[i].m_intIsPatMed;
                        objPrintRecipe_VO.objPRDArr2.Add(PRD_VO);
                    }
                }
            }
            // A new object is returned on each call, and nothing from it is stored on the
            // controller.
            return objPrintRecipe_VO;
        }

        /// <summary>
        /// 获取发药药房和药库的信息
        /// </summary>
        /// <param name="strID">药库药房ID</param>
        /// <returns>药库药房的信息</returns>
        public long m_lngGetStorageMessage(string strID, out DataTable dtstroageMessage, out DataTable dtwindowsMessage, int intStatus)
        {
            // Passes straight through to m_objDomain with the same arguments. The return code and
            // both out tables are exactly what the domain call produces, and intStatus is not
            // interpreted here.
            return m_objDomain.m_lngGetStorageMessage(strID, out dtstroageMessage, out dtwindowsMessage, intStatus);
        }
    }
}
