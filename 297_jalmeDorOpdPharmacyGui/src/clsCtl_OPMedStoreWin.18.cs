/*
 * Builds the printable dispensing data for an outpatient pharmacy window and handles two small
 * window tasks. m_getPrintData_3y reads the item DataTable row by row, either all rows or only
 * those kept in a selection dialog. It fills one clsReportSendMed_VO per row, sums the money
 * figures and writes dose-count and usage text into the caller's ReportSendWeldeLiot header.
 * m_mthChangVoWM reads those header fields and turns the header, the detail array and the recipe
 * VO into a clsOutpatientPrintRecipe_VO, sorting detail rows into lists by type and usage.
 * m_mthGetDoctor binds the doctor list to the name filter box, and m_mthCancelDefaultSetting
 * clears one SaveEmp slot and rebuilds the window title.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Barcode;

namespace jalmeDor.Opd.Pharmacy.Gui
{
	/// <summary>
	/// 功  能：门诊发药配药单Controler
	/// </summary>
    public partial class clsCtl_OPMedStoreWin : clsController_Base
	{
        /// <summary>
        /// 处方药方剂判断
        /// </summary>
        /// <param name="tolMoney">药品金额</param>
        private jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO m_mthChangVoWM(clsReportSendWeldeLiot_VO ReportSendWeldeLiot,
            clsReportSendMed_VO[] ReportSendMed, clsOutpatientRecipe_VO RecipeVO,string tolMoney,string RecipeTotalMoney)
        {
            // Starts an empty print VO; the recipe money comes straight from the recipe VO, while
            // drug money and recipe total come from the caller's string arguments.
            clsOutpatientPrintRecipe_VO OutpatientPrintRecipe = new clsOutpatientPrintRecipe_VO();
            OutpatientPrintRecipe.stroutpatrecipeMoney = RecipeVO.stroutpatrecipeMoney;

            // Material cost is printed only when the radMat option is checked, taken as typed in
            // CheckMoney; otherwise it is set to an empty string so that field prints blank.
            if (this.m_objViewer.radMat.Checked)
            {
                OutpatientPrintRecipe.m_strMatCost = this.m_objViewer.CheckMoney.Text;
            }
            else
            {
                OutpatientPrintRecipe.m_strMatCost = "";
            }

            // m_strSun and m_strUseNameAll are the values m_getPrintData_3y wrote into the header
            // from the last row that had a non-zero TIMES_INT or a non-empty SUMUSAGE_VCHR.
            OutpatientPrintRecipe.m_strTimes = ReportSendWeldeLiot.m_strSun;
            OutpatientPrintRecipe.m_strHerbalmedicineUsage = ReportSendWeldeLiot.m_strUseNameAll;

            OutpatientPrintRecipe.strCheckName = ReportSendWeldeLiot.strSendName;
            OutpatientPrintRecipe.strDosageName = ReportSendWeldeLiot.strEMPName;//配药人席位

            OutpatientPrintRecipe.strMedMoney = tolMoney;//药品金额
            OutpatientPrintRecipe.strInvoiceNO = ReportSendWeldeLiot.strInvoiceNO;

            OutpatientPrintRecipe.m_strPhotoNo = ReportSendWeldeLiot.m_strPhoto;
            OutpatientPrintRecipe.m_strIDcardno = ReportSendWeldeLiot.m_strIDcardno;
            OutpatientPrintRecipe.m_strRectype = ReportSendWeldeLiot.m_strRectype;
            OutpatientPrintRecipe.strCheckOutName = ReportSendWeldeLiot.strCheckOutName;
            OutpatientPrintRecipe.m_strCardID = ReportSendWeldeLiot.m_strPatCardID;
            // The recipe total is passed in separately from tolMoney, because m_getPrintData_3y
            // adds every row to the total but only some rows to the drug money.
            OutpatientPrintRecipe.m_strRecipePrice = RecipeTotalMoney;//处方总金额为药品、材料、治疗单中金额

            OutpatientPrintRecipe.m_strPatientType = ReportSendWeldeLiot.m_strInternalCH;
            // The print date is the machine's current local date in the short date format of the
            // current culture, not the recipe date.
            OutpatientPrintRecipe.m_strPrintDate = DateTime.Now.ToShortDateString();
            OutpatientPrintRecipe.m_strRecipeID = ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR;

            string bar = "";
            // Looks up the barcode for the recipe ID; if the domain call throws, the recipe ID
            // itself is printed as the barcode so printing still goes ahead.
            try
            {
                this.m_objDomain.m_lngGetBarcodeByRecipeid(ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR, out bar); 
         
            }
            catch 
            {
                bar = ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR;
            }
            OutpatientPrintRecipe.m_strBarcode = bar;
            OutpatientPrintRecipe.m_strSerNO = ReportSendWeldeLiot.m_strSerNO;
            OutpatientPrintRecipe.m_intRecipeCount = ReportSendWeldeLiot.m_intRecipeCount;
            OutpatientPrintRecipe.m_intCreateType = RecipeVO.Createtype_int; 
            // DateTime.Parse throws on an unparseable record date, which aborts the whole build;
            // on success the date is normalised to "yyyy-MM-dd HH:mm:ss".
            OutpatientPrintRecipe.m_strRecipeDate = DateTime.Parse(RecipeVO.m_strRecordDate).ToString("yyyy-MM-dd HH:mm:ss");	
            // DateTime.MinValue marks an unknown birthday, in which case the stored age text is
            // printed as is; otherwise age is computed against the recipe date, not today, by
            // converting the normalised string back with Convert.ToDateTime.
            if (ReportSendWeldeLiot.m_dtmPatientBirthDay != DateTime.MinValue)
            {
                OutpatientPrintRecipe.m_strAge = clsCalculateAge.m_strCalAge(ReportSendWeldeLiot.m_dtmPatientBirthDay.ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(OutpatientPrintRecipe.m_strRecipeDate), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            else
            {
                OutpatientPrintRecipe.m_strAge = ReportSendWeldeLiot.m_strAge;
            }
            OutpatientPrintRecipe.m_strSex = ReportSendWeldeLiot.m_strsex;
            OutpatientPrintRecipe.m_strPatientName = ReportSendWeldeLiot.m_strname;
            OutpatientPrintRecipe.m_strdiagnose = RecipeVO.strDIAG_VCHR;
            OutpatientPrintRecipe.m_strDiagDrName = RecipeVO.m_objDiagDr.strContactName;
            OutpatientPrintRecipe.m_strAddress = RecipeVO.strHOMEADDRESS_VCHR;           
            OutpatientPrintRecipe.m_strHjalririaName = this.m_strHjalririaName;
           
            //要求打住院
            OutpatientPrintRecipe.m_strGOVCARD = RecipeVO.m_objPatient.m_strGOVCARD_CHR;

            // Assigned after the contact name above, so the last name is the diagnosing doctor
            // value the print VO ends up with.
            OutpatientPrintRecipe.m_strDiagDrName = RecipeVO.m_objDiagDr.strLastName;
            OutpatientPrintRecipe.m_strDiagDeptID = RecipeVO.m_objDiagDept.strDeptName;//科室名称
            OutpatientPrintRecipe.m_strINSURANCEID = RecipeVO.m_objPatient.m_strINSURANCEID_VCHR;
            // Assigned after the m_strInternalCH value set earlier, so the pay type name is what
            // this field finally holds.
            OutpatientPrintRecipe.m_strPatientType = RecipeVO.m_objPatient.objPatType.m_strPayTypeName;//费用属性

            // objPRDArr collects type 1 and 2 rows, objPRDArr2 type 3 rows, objTreatArr rows whose
            // usage is in the usage table, and objPRDArr3 is only created empty here.
            OutpatientPrintRecipe.objPRDArr = new System.Collections.ArrayList();//西药
            OutpatientPrintRecipe.strSendMedStorage = this.m_objViewer.m_txtMedStore.Text;

            // The outpatient number is resolved by the domain from the recipe ID, check-out date
            // and header ID.
            OutpatientPrintRecipe.strOutpatrecipeNO = this.m_objDomain.m_getOutpatientNO(ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR, ReportSendWeldeLiot.m_strCheckOutdate, ReportSendWeldeLiot.m_strID);
            DataTable dtTuesage;
            // Loads a usage table for the argument "3"; its USAGEID_CHR values decide which detail
            // rows are also copied into objTreatArr, and lRes is tested before the table is used.
            long lRes = this.m_objDomain.m_lngGetUsageIDByOrderID("3", out dtTuesage);
            // When strSPLIT is "1" the single invoice number copied earlier is replaced by the
            // value the domain returns for the whole recipe ID.
            if (ReportSendWeldeLiot.strSPLIT == "1")
            {
                OutpatientPrintRecipe.strInvoiceNO = this.m_objDomain.m_lngGetAllINVOICENO(OutpatientPrintRecipe.m_strRecipeID);
            }
            OutpatientPrintRecipe.objPRDArr2 = new ArrayList();
            OutpatientPrintRecipe.objPRDArr3 = new ArrayList();

            OutpatientPrintRecipe.objTreatArr = new ArrayList();
            // Each detail row can land in objTreatArr and also in one of the type lists, since the
            // treatment check and the type check run independently.
            for (int i = 0; i < ReportSendMed.Length; i++)
            {
                // Counts detail rows whose m_intPuted is 0; m_getPrintData_3y sets that value only
                // for rows whose PUTMED_INT is "0".
                if (ReportSendMed[i].m_intPuted == 0)
                { 
                    OutpatientPrintRecipe.m_intInjectionItemCount++; 
                }

                 #region 治疗

                // A row is added once per matching usage-table row, so two rows with the same
                // USAGEID_CHR would add it twice; if the lookup fails or returns no table,
                // objTreatArr stays empty.
                if (lRes > 0 && dtTuesage != null)
                {
                    for (int j = 0; j < dtTuesage.Rows.Count; j++)
                    {
                        // The table value is trimmed here, while m_strUsageID is already trimmed
                        // when m_getPrintData_3y reads it, so stray spaces on either side still
                        // match.
                        if (ReportSendMed[i].m_strUsageID == dtTuesage.Rows[j]["USAGEID_CHR"].ToString().Trim())
                        {
                            clsOutpatientPrintRecipeDetail_VO doRecipedt = new clsOutpatientPrintRecipeDetail_VO();
                            doRecipedt.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;

                            doRecipedt.m_strChargeName = ReportSendMed[i].m_strMedName;
                            doRecipedt.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                            doRecipedt.m_strCount = ReportSendMed[i].m_strTotal;
                            doRecipedt.m_strDays = ReportSendMed[i].m_strDays;
                            doRecipedt.m_strDosage = ReportSendMed[i].m_strdosage;
                            doRecipedt.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                            doRecipedt.m_strSpec = ReportSendMed[i].m_strMedSpace;
                            doRecipedt.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                            doRecipedt.m_strUnit = ReportSendMed[i].m_strMedUnit;
                            doRecipedt.m_strUsage = ReportSendMed[i].m_strUseName;
                            doRecipedt.m_strRowNo = ReportSendMed[i].m_strRowNo;
                            doRecipedt.m_strRowNo2 = ReportSendMed[i].m_strRowNo2;
                            doRecipedt.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;

                            // These Trim calls need non-null strings; m_getPrintData_3y fills them
                            // from DataRow.ToString, which gives an empty string for a DBNull
                            // value, so that path never supplies null.
                            doRecipedt.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                            doRecipedt.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                            doRecipedt.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                            doRecipedt.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                            doRecipedt.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                            doRecipedt.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                            doRecipedt.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();

                            doRecipedt.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                            // Unlike the type lists, treatment rows carry no patient-medicine flag
                            // and no unit price.
                            doRecipedt.m_intPuted = (int)ReportSendMed[i].m_intPuted;

                            doRecipedt.m_strManufacturer = ReportSendMed[i].m_strManufacturer;

                            OutpatientPrintRecipe.objTreatArr.Add(doRecipedt);
                            
                        }
                    }
                }

                #endregion

                // With the send-med bill flag "1", type 1 and 2 rows are copied without a unit
                // price; in the other branch they carry m_strPrice, and type 3 rows get it in both
                // branches.
                if (m_strPrintSendMedBill.Trim() == "1")//打印发药单
                {
                    //如果是西药或者中药方则打第一张表
                    //如果是医技类则走第二张表
                    if (ReportSendMed[i].m_strMedType.Trim() == "1" || ReportSendMed[i].m_strMedType.Trim() == "2")
                    {
                        clsOutpatientPrintRecipeDetail_VO doRecipedt = new clsOutpatientPrintRecipeDetail_VO();
                        doRecipedt.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;
                       
                        doRecipedt.m_strChargeName = ReportSendMed[i].m_strMedName;
                        doRecipedt.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        doRecipedt.m_strCount = ReportSendMed[i].m_strTotal;
                        doRecipedt.m_strDays = ReportSendMed[i].m_strDays;
                        doRecipedt.m_strDosage = ReportSendMed[i].m_strdosage;
                        doRecipedt.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        doRecipedt.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        doRecipedt.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        doRecipedt.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        doRecipedt.m_strUsage = ReportSendMed[i].m_strUseName;
                        doRecipedt.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        doRecipedt.m_strRowNo2 = ReportSendMed[i].m_strRowNo2;
                        doRecipedt.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;

                        doRecipedt.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        doRecipedt.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        doRecipedt.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        doRecipedt.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        doRecipedt.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        doRecipedt.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        doRecipedt.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();

                        doRecipedt.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        doRecipedt.m_intIsPatMed = (int)ReportSendMed[i].m_intIsPatMed;
                        doRecipedt.m_intPuted = (int)ReportSendMed[i].m_intPuted;

                        doRecipedt.m_strManufacturer = ReportSendMed[i].m_strManufacturer;

                        OutpatientPrintRecipe.objPRDArr.Add(doRecipedt);
                    }
                    // Type 3 rows take their days from the header dose count and print dosage as
                    // value plus unit joined directly, e.g. "2" and "ml" give "2ml".
                    if (ReportSendMed[i].m_strMedType.Trim() == "3")//医技方法
                    {
                        clsOutpatientPrintRecipeDetail_VO doRecipedt = new clsOutpatientPrintRecipeDetail_VO();

                        doRecipedt.m_strChargeName = ReportSendMed[i].m_strMedName;
                        doRecipedt.m_strCount = ReportSendMed[i].m_strTotal;
                        doRecipedt.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        doRecipedt.m_strDays = ReportSendWeldeLiot.m_strSun;
                        doRecipedt.m_strDosage = ReportSendMed[i].m_strdosage + ReportSendMed[i].m_strdosageUnit;
                        doRecipedt.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        doRecipedt.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        doRecipedt.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        doRecipedt.m_strUsage = ReportSendMed[i].m_strUseName;
                        doRecipedt.m_strPrice = ReportSendMed[i].m_strUnitprce;

                        doRecipedt.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        doRecipedt.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        doRecipedt.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        doRecipedt.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        doRecipedt.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        doRecipedt.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        doRecipedt.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();

                        doRecipedt.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        doRecipedt.m_intIsPatMed = (int)ReportSendMed[i].m_intIsPatMed;
                        doRecipedt.m_intPuted = (int)ReportSendMed[i].m_intPuted;

                        doRecipedt.m_strManufacturer = ReportSendMed[i].m_strManufacturer;

                        OutpatientPrintRecipe.objPRDArr2.Add(doRecipedt);
                    }
                }
                else
                {
                    //如果是西药或者中药方则打第一张表
                    //如果是医技类则走第二张表
                    if (ReportSendMed[i].m_strMedType.Trim() == "1" || ReportSendMed[i].m_strMedType.Trim() == "2")
                    {
                        clsOutpatientPrintRecipeDetail_VO doRecipedt = new clsOutpatientPrintRecipeDetail_VO();
                        doRecipedt.m_strDosageUnit = ReportSendMed[i].m_strdosageUnit;

                        doRecipedt.m_strChargeName = ReportSendMed[i].m_strMedName;
                        doRecipedt.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        doRecipedt.m_strCount = ReportSendMed[i].m_strTotal;
                        doRecipedt.m_strDays = ReportSendMed[i].m_strDays;
                        doRecipedt.m_strDosage = ReportSendMed[i].m_strdosage;
                        doRecipedt.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        doRecipedt.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        doRecipedt.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        doRecipedt.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        doRecipedt.m_strPrice = ReportSendMed[i].m_strUnitprce;
                        doRecipedt.m_strUsage = ReportSendMed[i].m_strUseName;
                        doRecipedt.m_strRowNo = ReportSendMed[i].m_strRowNo;
                        doRecipedt.m_strRowNo2 = ReportSendMed[i].m_strRowNo2;
                        doRecipedt.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;

                        doRecipedt.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        doRecipedt.m_strFreqDays = ReportSendMed[i].m_strFreqDays.Trim();
                        doRecipedt.m_strFreqTimes = ReportSendMed[i].m_strFreqTimes.Trim();
                        doRecipedt.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        doRecipedt.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        doRecipedt.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();
                        doRecipedt.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();

                        doRecipedt.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        doRecipedt.m_intIsPatMed = (int)ReportSendMed[i].m_intIsPatMed;
                        doRecipedt.m_intPuted = (int)ReportSendMed[i].m_intPuted;

                        doRecipedt.m_strManufacturer = ReportSendMed[i].m_strManufacturer;

                        OutpatientPrintRecipe.objPRDArr.Add(doRecipedt);
                    }
                    else if (ReportSendMed[i].m_strMedType.Trim() == "3")//医技方法
                    {
                        clsOutpatientPrintRecipeDetail_VO doRecipedt = new clsOutpatientPrintRecipeDetail_VO();

                        doRecipedt.m_strChargeName = ReportSendMed[i].m_strMedName;
                        doRecipedt.m_strCount = ReportSendMed[i].m_strTotal;
                        doRecipedt.m_strMEDNORMALNAME = ReportSendMed[i].m_strMEDNORMALNAME;
                        doRecipedt.m_strDays = ReportSendWeldeLiot.m_strSun;
                        doRecipedt.m_strDosage = ReportSendMed[i].m_strdosage + ReportSendMed[i].m_strdosageUnit;
                        doRecipedt.m_strFrequency = ReportSendMed[i].m_strFREQIDName;
                        doRecipedt.m_strSpec = ReportSendMed[i].m_strMedSpace;
                        doRecipedt.m_strUnit = ReportSendMed[i].m_strMedUnit;
                        doRecipedt.m_strUsage = ReportSendMed[i].m_strUseName;
                        doRecipedt.m_strPrice = ReportSendMed[i].m_strUnitprce;

                        doRecipedt.m_strSumPrice = ReportSendMed[i].m_strTolPrce;
                        doRecipedt.m_strMedType = ReportSendMed[i].m_strMedType.Trim();
                        doRecipedt.m_strUsageDetail = ReportSendMed[i].m_strUseNameMakeup;
                        doRecipedt.m_strBasicDosage = ReportSendMed[i].m_strBasicDosage.Trim();
                        doRecipedt.m_strItemIPUnit_chr = ReportSendMed[i].m_strItemIPUnit_chr.Trim();
                        doRecipedt.m_strOPFreqDesc = ReportSendMed[i].m_strOPFreqDesc.Trim();
                        doRecipedt.m_strOPUsageDesc = ReportSendMed[i].m_strOPUsageDesc.Trim();

                        doRecipedt.m_objMedDetailList = ReportSendMed[i].m_objMedDetailList;
                        doRecipedt.m_intIsPatMed = (int)ReportSendMed[i].m_intIsPatMed;
                        doRecipedt.m_intPuted = (int)ReportSendMed[i].m_intPuted;

                        doRecipedt.m_strManufacturer = ReportSendMed[i].m_strManufacturer;

                        OutpatientPrintRecipe.objPRDArr2.Add(doRecipedt);
                    }

                }
            }
            // The caller receives a fully filled VO; list contents depend on the lookups above,
            // and failures there leave lists empty rather than stopping the build.
            return OutpatientPrintRecipe;
        }
		/// <summary>
		/// 获取打印数据
		/// </summary>
		public clsReportSendMed_VO[] m_getPrintData_3y(bool p_blnSelect, DataTable objItems, List<clsRecipeMedcineDetail> m_objMedDeductList,
            out double medMoney,ref clsReportSendWeldeLiot_VO ReportSendWeldeLiot,out double RecipeTotalMoney,out bool p_blnPrintAll)
		{
            // Outputs are set first so every early null return leaves money at 0 and p_blnPrintAll
            // false.
            medMoney = 0;
            RecipeTotalMoney = 0;
            p_blnPrintAll = false;
			clsReportSendMed_VO[] ReportSendMed=null;
            // An empty detail list view means nothing to print, so null is returned before any
            // dialog is shown.
            if (this.m_objViewer.m_lsvMedicineDetail.Items.Count == 0) return null;
			if(p_blnSelect)
			{
				 // The selection dialog is built from the same list view, and its grid rows are
				 // read by the same index as list view items and objItems rows, so all three must
				 // stay in the same order and length.
				 frmPartMedPackagePrint objFrm = new frmPartMedPackagePrint(this.m_objViewer.m_lsvMedicineDetail);
				// If the dialog is not confirmed with OK, ReportSendMed stays null and null is
				// returned at the end.
				if(objFrm.ShowDialog()	== DialogResult.OK)
				{
                    p_blnPrintAll = objFrm.m_blnAll;
					int intCount =0;
				
					for(int i =0; i < this.m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
					{	
						// A first cell of "F" marks a row left out; every other value, not only
						// one exact marker, counts as selected.
						if(!(objFrm.m_dgvDetailInfo.Rows [i].Cells[0].Value.ToString() =="F"))
						{
							intCount++;
						}
					}
					// Nothing selected gives null rather than an empty array.
					if(intCount ==0) return null;
					ReportSendMed = new clsReportSendMed_VO[intCount];
					DataRow dr = null;
					int p =0;
					for(int i =0; i < this.m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
					{	
						if(objFrm.m_dgvDetailInfo.Rows [i].Cells[0].Value.ToString() =="F")
						{
							continue;
						}
						// The data row is taken by list position i while the result is written at
						// the compact position p, e.g. if only rows 0 and 2 are kept, row 2 fills
						// ReportSendMed[1].
						dr  = objItems.Rows[i];
						ReportSendMed[p] = new clsReportSendMed_VO();
                        // A print flag of "1" swaps in the print name for the item name.
                        if (dr["printflag_int"].ToString().Trim() == "1")
                        {
                            ReportSendMed[p].m_strMedName = dr["printname_vchr"].ToString().Trim();
                        }
                        else
                        {
                            ReportSendMed[p].m_strMedName = dr["itemname_vchr"].ToString().Trim();
                        }
						ReportSendMed[p].m_strMedSpace = dr["ITEMSPEC_VCHR"].ToString().Trim();
						// These header fields are overwritten row by row, so the last qualifying
						// row wins; e.g. TIMES_INT "3" then "0" leaves m_strSun at "3".
						if (dr["SUMUSAGE_VCHR"].ToString().Trim() != "")//医嘱--》剂
							ReportSendWeldeLiot.m_strUseNameAll = dr["SUMUSAGE_VCHR"].ToString().Trim();
						if (dr["TIMES_INT"].ToString().Trim() != "0")//医嘱——》剂量
							ReportSendWeldeLiot.m_strSun = dr["TIMES_INT"].ToString().Trim();
						ReportSendMed[p].m_strMedUnit = dr["UNITID_CHR"].ToString().Trim();
						ReportSendMed[p].m_strdosageUnit = dr["dosageunit_chr"].ToString().Trim();
                        // The type from m_intGetMedType is only a starting value; the money logic
                        // below can replace it.
                        int minmr = this.m_intGetMedType(dr["ITEMOPINVTYPE_CHR"].ToString().Trim());
                        ReportSendMed[p].m_strMedType = minmr.ToString();
						ReportSendMed[p].m_strTotal = dr["QTY_DEC"].ToString().Trim();
						ReportSendMed[p].m_strBasicDosage = dr["BasicDosage"].ToString().Trim();
						ReportSendMed[p].m_strOPFreqDesc = dr["FreqDesc"].ToString().Trim();
						ReportSendMed[p].m_strOPUsageDesc = dr["OPUSAGEDESC"].ToString().Trim();
                        ReportSendMed[p].m_strUsageID = dr["usageid_chr"].ToString().Trim();
                        ReportSendMed[p].m_strDays = dr["days_int"].ToString().Trim();
                        // Only a PUTMED_INT of "0" sets m_intPuted; other rows keep whatever the
                        // new VO starts with.
                        if (dr["PUTMED_INT"].ToString().Trim() == "0")//医嘱——》剂量
                        {
                            ReportSendMed[p].m_intPuted = 0;//医嘱未配
                        }
                        ReportSendMed[p].m_strItemIPUnit_chr = dr["ITEMIPUNIT_CHR"].ToString().Trim();
						ReportSendMed[p].m_strTolPrce = dr["TOLPRICE_MNY"].ToString().Trim();

						ReportSendMed[p].m_strUseName = dr["USAGENAME_VCHR"].ToString().Trim();
						ReportSendMed[p].m_strFREQIDName = dr["FREQNAME_CHR"].ToString().Trim();
						ReportSendMed[p].m_strRowNo = dr["ROWNO_CHR"].ToString().Trim();
						ReportSendMed[p].m_strRowNo2 = dr["ROWNO_VCHR2"].ToString().Trim();
						ReportSendMed[p].m_strUseNameMakeup = dr["DESC_VCHR"].ToString().Trim();
                        ReportSendMed[p].m_strMEDNORMALNAME = dr["MEDNORMALNAME_VCHR"].ToString();

                        ReportSendMed[p].m_strFreqDays = dr["DAYS_INT1"].ToString();
                        ReportSendMed[p].m_strFreqTimes = dr["TIMES_INT1"].ToString();

                        ReportSendMed[p].m_strManufacturer = dr["productorid_chr"].ToString();//药品产地

                        ReportSendMed[p].m_intIsPatMed = (dr["ispatientmed_int"].ToString().Trim() == "1") ? 1 : 0;
                        
						RecipeTotalMoney = RecipeTotalMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
						// With rdbChina checked every row adds to medMoney, and the type becomes
						// "3" for invoice categories found in m_htInvoiceCateId and "2" for all
						// others.
						if(m_objViewer.rdbChina.Checked)
						{
							if(m_htInvoiceCateId.Contains(dr["itemopinvtype_chr"].ToString()))
							{
								medMoney = medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
								ReportSendMed[p].m_strMedType = "3";
							}
							else
							{
								medMoney =medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
								ReportSendMed[p].m_strMedType = "2";
							}
							
					
						}
						else
						{
							// Otherwise the type name prefix decides: "中成" gives type 2, "西药" or
							// "材料" gives type 1, and a row matching neither keeps its
							// m_intGetMedType type and counts in RecipeTotalMoney but not in
							// medMoney.
							if(dr["TYPENAME_VCHR"].ToString().IndexOf("中成",0)==0)
							{
								medMoney =medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
								ReportSendMed[p].m_strMedType = "2";//中成药
							}
                            if (dr["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0 || dr["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
							{
								medMoney = medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
								ReportSendMed[p].m_strMedType = "1";
							}
						}
						// Dosage depends on the final type: types 1 and 2 use dosageqty, any other
						// type uses MIN_QTY_DEC1, falling back to MIN_QTY_DEC when that is blank.
						if (ReportSendMed[p].m_strMedType=="1" || ReportSendMed[p].m_strMedType=="2")
						{
							ReportSendMed[p].m_strdosage = dr["dosageqty"].ToString().Trim();

						}
						else
						{
							if ( dr["MIN_QTY_DEC1"].ToString().Trim() != "")
							{
								ReportSendMed[p].m_strdosage = dr["MIN_QTY_DEC1"].ToString().Trim();
							}
							else
							{
								ReportSendMed[p].m_strdosage = dr["MIN_QTY_DEC"].ToString().Trim();
							}
						}

                        // The deduction list is read at the source index i, so when it is supplied
                        // it must line up with objItems rows one to one.
                        if (m_objMedDeductList != null && m_objMedDeductList.Count > 0)
                        {
                            ReportSendMed[p].m_objMedDetailList = m_objMedDeductList[i].m_objMedDetailList;
                        }

						p++;
								
					}
				}
			}
			else
			{
                // Without selection everything is printed and p_blnPrintAll is true.
                p_blnPrintAll = true;
				// The array is sized from objItems rows while the loop runs over list view items,
				// so the two counts must match; here p always equals i.
				int intCount =objItems.Rows.Count;
				if(intCount ==0) return null;
				ReportSendMed = new clsReportSendMed_VO[intCount];
				DataRow dr = null;
				int p =0;
				for(int i =0; i < this.m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
				{	
					dr  = objItems.Rows[i];
					ReportSendMed[p] = new clsReportSendMed_VO();
					if (dr["printflag_int"].ToString().Trim() == "1")
					{
						ReportSendMed[p].m_strMedName = dr["printname_vchr"].ToString().Trim();
					}
					else
					{
						ReportSendMed[p].m_strMedName = dr["itemname_vchr"].ToString().Trim();
					}
					ReportSendMed[p].m_strMedSpace = dr["ITEMSPEC_VCHR"].ToString().Trim();
					if (dr["SUMUSAGE_VCHR"].ToString().Trim() != "")//医嘱--》剂
						ReportSendWeldeLiot.m_strUseNameAll = dr["SUMUSAGE_VCHR"].ToString().Trim();
					if (dr["TIMES_INT"].ToString().Trim() != "0")//医嘱——》剂量
						ReportSendWeldeLiot.m_strSun = dr["TIMES_INT"].ToString().Trim();
					ReportSendMed[p].m_strMedUnit = dr["UNITID_CHR"].ToString().Trim();
					ReportSendMed[p].m_strdosageUnit = dr["dosageunit_chr"].ToString().Trim();
					int minType = this.m_intGetMedType(dr["ITEMOPINVTYPE_CHR"].ToString().Trim());
					ReportSendMed[p].m_strMedType = minType.ToString();
					ReportSendMed[p].m_strTotal = dr["QTY_DEC"].ToString().Trim();
					ReportSendMed[p].m_strBasicDosage = dr["BasicDosage"].ToString().Trim();
					ReportSendMed[p].m_strOPFreqDesc = dr["FreqDesc"].ToString().Trim();
					ReportSendMed[p].m_strOPUsageDesc = dr["OPUSAGEDESC"].ToString().Trim();
                    ReportSendMed[p].m_strUsageID = dr["usageid_chr"].ToString().Trim();
                    ReportSendMed[p].m_strDays = dr["days_int"].ToString().Trim();
                    if (dr["PUTMED_INT"].ToString().Trim() == "0")//医嘱——》剂量
                    {
                        ReportSendMed[p].m_intPuted = 0;//医嘱未配
                    }
                    ReportSendMed[p].m_strItemIPUnit_chr = dr["ITEMIPUNIT_CHR"].ToString().Trim();
					ReportSendMed[p].m_strTolPrce = dr["TOLPRICE_MNY"].ToString().Trim();

					ReportSendMed[p].m_strUseName = dr["USAGENAME_VCHR"].ToString().Trim();
					ReportSendMed[p].m_strFREQIDName = dr["FREQNAME_CHR"].ToString().Trim();
					ReportSendMed[p].m_strRowNo = dr["ROWNO_CHR"].ToString().Trim();
					ReportSendMed[p].m_strRowNo2 = dr["ROWNO_VCHR2"].ToString().Trim();
					ReportSendMed[p].m_strUseNameMakeup = dr["DESC_VCHR"].ToString().Trim();
                    ReportSendMed[p].m_strMEDNORMALNAME = dr["MEDNORMALNAME_VCHR"].ToString();
                    ReportSendMed[p].m_strFreqDays = dr["DAYS_INT1"].ToString();
                    ReportSendMed[p].m_strFreqTimes = dr["TIMES_INT1"].ToString();

                    ReportSendMed[p].m_strManufacturer= dr["productorid_chr"].ToString();

                    ReportSendMed[p].m_intIsPatMed = (dr["ispatientmed_int"].ToString().Trim() == "1") ? 1 : 0;
                        
					// Same money and type rules as the selection branch, applied to every row.
					RecipeTotalMoney = RecipeTotalMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
					if(m_objViewer.rdbChina.Checked)
					{
						if(m_htInvoiceCateId.Contains(dr["itemopinvtype_chr"].ToString()))
						{
							medMoney = medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
							ReportSendMed[p].m_strMedType = "3";
						}
						else
						{
							medMoney =medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
							ReportSendMed[p].m_strMedType = "2";
						}
							
					
					}
					else
					{
						if(dr["TYPENAME_VCHR"].ToString().IndexOf("中成",0)==0)
						{
							medMoney =medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
							ReportSendMed[p].m_strMedType = "2";//中成药
						}
                        if (dr["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0 || dr["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
						{
							medMoney = medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
							ReportSendMed[p].m_strMedType = "1";
						}
					}
					if (ReportSendMed[p].m_strMedType=="1" || ReportSendMed[p].m_strMedType=="2")
					{
						ReportSendMed[p].m_strdosage = dr["dosageqty"].ToString().Trim();

					}
					else
					{
						if ( dr["MIN_QTY_DEC1"].ToString().Trim() != "")
						{
							ReportSendMed[p].m_strdosage = dr["MIN_QTY_DEC1"].ToString().Trim();
						}
						else
						{
							ReportSendMed[p].m_strdosage = dr["MIN_QTY_DEC"].ToString().Trim();
						}
					}
                    // Same index rule as above: the deduction list entry at i belongs to row i.
                    if (m_objMedDeductList != null && m_objMedDeductList.Count > 0)
                    {
                        ReportSendMed[p].m_objMedDetailList = m_objMedDeductList[i].m_objMedDetailList;
                    }
					p++;
				}
			}

			// Returns null for the early exits or a cancelled dialog, otherwise one entry per
			// printed row.
			return ReportSendMed;
		}

		/// <summary>
		/// 获取医生信息
		/// </summary>
		public void m_mthGetDoctor()
		{
			DataTable dtResult = null;
			// The doctor table comes from the domain; the return code is not checked, so a failed
			// lookup binds whatever dtResult holds.
			this.m_objDomain.m_lngGetDoctor(out dtResult);
			ctlTextBoxItemSelected.TextBoxFilterColumn[] tbColumns = new ctlTextBoxItemSelected.TextBoxFilterColumn[2];
			tbColumns[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "工 号", 80);
			tbColumns[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "医生姓名", 100);

			// Each call appends two more columns to the filter box, so calling it more than once
			// adds duplicate columns.
			m_objViewer.tbfName.Columns.AddRange(tbColumns);
			// The employee number is the selected value and the last name the shown text.
			m_objViewer.tbfName.ValueMember = "empno_chr";
			m_objViewer.tbfName.DisplayMember = "lastname_vchr";
			m_objViewer.tbfName.DataSource = dtResult;
		}

        /// <summary>
        /// sender must be a Button because it is cast for the message box; p_intSeqNO indexes
        /// SaveEmp and is also passed to the domain as the slot number.
        /// </summary>
        internal void m_mthCancelDefaultSetting(object sender,int p_intSeqNO)
        {           
            // Cancels the saved default for the logged-in user, the employee in that slot and the
            // slot number; a result above 0 means success.
            long res = m_objDomain.m_lngCancelOneKeyDefaultSetting(m_objViewer.LoginInfo.m_strEmpID, SaveEmp[p_intSeqNO].empID, p_intSeqNO);
            if (res > 0)
            {
                // The slot is cleared rather than removed, so later slots keep their indexes and
                // their F-key numbers.
                SaveEmp[p_intSeqNO].empID = "";
                SaveEmp[p_intSeqNO].empName = "";
                SaveEmp[p_intSeqNO].empNo = "";
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowMessageBox((Button)sender, "取消成功！");
                // The title is reset to the base form text and rebuilt from the remaining slots,
                // e.g. a name in slot 2 appends " F2:" followed by that name.
                m_objViewer.Text = m_objViewer.m_strFormText;
                foreach (Emp emp in SaveEmp)
                {
                    if (!String.IsNullOrEmpty(emp.empName))
                    {
                        m_objViewer.Text += " " + string.Format("{0}", string.IsNullOrEmpty(emp.empName)==true ? string.Empty :
                            "F" + SaveEmp.IndexOf(emp).ToString() + ":" + emp.empName);
                    }
                }

            }
            else
            {
                // On failure the slot and the title are left unchanged.
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowMessageBox((Button)sender, "取消失败！");
            }
        }
    }
}
