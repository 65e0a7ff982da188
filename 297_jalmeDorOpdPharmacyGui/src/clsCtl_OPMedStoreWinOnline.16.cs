/*
 * Turns the recipe rows behind the online dispensing window's medicine list into print data, and
 * handles a few window tasks. m_getPrintData_3y reads every list row, or only those left checked
 * in a selection dialog, into one print item per row. While doing so it totals the recipe, builds
 * a drug subtotal and fills the shared header object that the caller passes by ref. m_mthChangVoWM
 * then merges that header, those items and the recipe object into one print object, sorting the
 * items into treatment, drug and material lists. The other methods load the doctor picker, clear a
 * one-key default slot and rebuild the window title, and copy an array of rows into a new table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Opd.Base.Gui.Properties;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Print.Recipe;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Login;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Med.Base.Gui;
using System.Messaging;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    ///线上发药窗口控制层
    /// </summary>
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        #region 全局变量

        /// <summary>
        /// Builds the print object for one recipe: header fields come from ReportSendWeldeLiot and
        /// RecipeVO, and item lists come from ReportSendMed. ReportSendMed is expected to come from
        /// m_getPrintData_3y, whose string fields are never null, so the Trim calls below do not
        /// fail on missing values. tolMoney and RecipeTotalMoney are copied as given, with no
        /// recalculation.
        /// </summary>
        private clsOutpatientPrintRecipe_VO m_mthChangVoWM(clsReportSendWeldeLiot_VO ReportSendWeldeLiot, clsReportSendMed_VO[] ReportSendMed, clsOutpatientRecipe_VO RecipeVO, string tolMoney, string RecipeTotalMoney)
        {
            clsOutpatientPrintRecipe_VO VO = new clsOutpatientPrintRecipe_VO();

            // Stays null unless the domain lookup below fills it; the treatment matching checks
            // both the return code and null before using it.
            DataTable tbFreqInfo = null;

            VO.stroutpatrecipeMoney = RecipeVO.stroutpatrecipeMoney;//挂号费和特检费之和
            VO.m_strMatCost = "";//材料费
            // m_strSun holds the last non-"0" TIMES_INT that m_getPrintData_3y found among the
            // rows, so it is the recipe-level count rather than a per-item value.
            VO.m_strTimes = ReportSendWeldeLiot.m_strSun;//天数
            VO.m_strHerbalmedicineUsage = ReportSendWeldeLiot.m_strUseNameAll;//总用法
            VO.strCheckName = ReportSendWeldeLiot.strSendName;//发药人
            VO.strDosageName = ReportSendWeldeLiot.strEMPName;//审方人
            VO.strMedMoney = tolMoney; //药费
            VO.strInvoiceNO = ReportSendWeldeLiot.strInvoiceNO; //发票号
            VO.m_strPhotoNo = ReportSendWeldeLiot.m_strPhoto; //照片编号
            VO.m_strIDcardno = ReportSendWeldeLiot.m_strIDcardno;//身份证号
            VO.m_strRectype = ReportSendWeldeLiot.m_strRectype;//处方类别(草药西药)
            VO.strCheckOutName = ReportSendWeldeLiot.strCheckOutName;//出库人
            VO.m_strCardID = ReportSendWeldeLiot.m_strPatCardID;//病人卡号
            VO.m_strRecipePrice = RecipeTotalMoney;//总价
            VO.m_strPatientType = ReportSendWeldeLiot.m_strInternalCH;//费别
            VO.m_strPrintDate = DateTime.Now.ToShortDateString();//处方打印日期
            VO.m_strRecipeID = ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR;//处方号
            // The barcode comes from the domain by recipe id; if that call throws, the recipe id
            // itself is printed as the barcode, so printing still goes on.
            string strbarcode;
            try
            {
                m_objDomain.m_lngGetBarcodeByRecipeid(ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR, out strbarcode);
            }
            catch
            {
                strbarcode = ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR;
            }
            VO.m_strBarcode = strbarcode; //条码

            VO.m_strSerNO = ReportSendWeldeLiot.m_strSerNO; //排队号
            VO.m_intRecipeCount = ReportSendWeldeLiot.m_intRecipeCount; //同批次数
            VO.m_intCreateType = RecipeVO.Createtype_int;

            // Normalises the record date to the "yyyy-MM-dd HH:mm:ss" pattern; DateTime.Parse
            // throws if m_strRecordDate cannot be parsed, which stops the whole build.
            VO.m_strRecipeDate = DateTime.Parse(RecipeVO.m_strRecordDate).ToString("yyyy-MM-dd HH:mm:ss");

            // DateTime.MinValue means no birthday is known. When a birthday exists, age is
            // computed against the recipe date, not today, so a reprint shows the age at the time
            // of the visit.
            if (ReportSendWeldeLiot.m_dtmPatientBirthDay != DateTime.MinValue)
            {
                VO.m_strAge = clsCalculateAge.m_strCalAge(ReportSendWeldeLiot.m_dtmPatientBirthDay.ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(VO.m_strRecipeDate), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);//年龄
            }
            else
            {
                // Without a birthday, the age string already stored on the header is used
                // unchanged.
                VO.m_strAge = ReportSendWeldeLiot.m_strAge; //年龄
            }
            VO.m_strSex = ReportSendWeldeLiot.m_strsex;   //性别
            VO.m_strPatientName = ReportSendWeldeLiot.m_strname;  //病人姓名
            VO.m_strdiagnose = RecipeVO.strDIAG_VCHR;//诊断诊断
            VO.m_strDiagDrName = RecipeVO.m_objDiagDr.strContactName;
            VO.m_strAddress = RecipeVO.strHOMEADDRESS_VCHR;//地址
            VO.m_strHjalririaName = m_strHjalririaName;
            VO.m_strGOVCARD = RecipeVO.m_objPatient.m_strGOVCARD_CHR;
            // This second assignment of m_strDiagDrName replaces the contact name set a few lines
            // above, so the last name is what ends up in the print object.
            VO.m_strDiagDrName = RecipeVO.m_objDiagDr.strLastName;
            VO.m_strDiagDeptID = RecipeVO.m_objDiagDept.strDeptName;
            VO.m_strINSURANCEID = RecipeVO.m_objPatient.m_strINSURANCEID_VCHR;
            // Replaces the value taken from m_strInternalCH earlier, so the pay type name from the
            // patient record is the one kept.
            VO.m_strPatientType = RecipeVO.m_objPatient.objPatType.m_strPayTypeName;
            VO.objPRDArr = new System.Collections.ArrayList();
            // The sending store name is read straight from the window's text box, so this method
            // must run while the viewer is alive.
            VO.strSendMedStorage = m_objViewer.m_txtMedStore.Text;
            // The outpatient recipe number is looked up by recipe id, checkout date and the
            // header's m_strID together.
            VO.strOutpatrecipeNO = m_objDomain.m_getOutpatientNO(ReportSendWeldeLiot.m_strOUTPATRECIPEID_CHR, ReportSendWeldeLiot.m_strCheckOutdate, ReportSendWeldeLiot.m_strID);//门诊处方号
            // Loads the usage ids that belong to order type "3"; items whose usage id appears in
            // this table are copied into the treatment list below.
            long lngRes2 = m_objDomain.m_lngGetUsageIDByOrderID("3", out tbFreqInfo);//领用单类型药品     
            // For a split recipe ("1"), the single invoice number set above is replaced by every
            // invoice number the domain returns for this recipe.
            if (ReportSendWeldeLiot.strSPLIT == "1")
            {
                VO.strInvoiceNO = m_objDomain.m_lngGetAllINVOICENO(VO.m_strRecipeID);
            }
            // All three item lists start empty; this method never adds to objPRDArr3.
            VO.objPRDArr2 = new System.Collections.ArrayList();
            VO.objPRDArr3 = new System.Collections.ArrayList();
            VO.objTreatArr = new System.Collections.ArrayList();//增加处置：bug
            for (int j = 0; j < ReportSendMed.Length; j++)
            {
                // Counts items whose m_intPuted is 0. m_getPrintData_3y only sets 0 explicitly
                // when PUTMED_INT is "0"; the count starts from the print object's own initial
                // value.
                if (ReportSendMed[j].m_intPuted == 0)
                {
                    VO.m_intInjectionItemCount++;
                }
                // The treatment lookup is used only when the query returned a positive code and
                // produced a table.
                if (lngRes2 > 0 && tbFreqInfo != null)//取出治疗类型
                {
                    for (int n = 0; n < tbFreqInfo.Rows.Count; n++)//取出治疗类型
                    {
                        // An item gets one treatment entry for each table row with a matching
                        // usage id, so duplicate ids in the table give duplicate entries. The same
                        // item can also land in the drug or material list below.
                        if (ReportSendMed[j].m_strUsageID == tbFreqInfo.Rows[n]["USAGEID_CHR"].ToString().Trim())
                        {
                            clsOutpatientPrintRecipeDetail_VO VOSon = new clsOutpatientPrintRecipeDetail_VO();
                            VOSon.m_strDosageUnit = ReportSendMed[j].m_strdosageUnit;//剂量单位
                            VOSon.m_strChargeName = ReportSendMed[j].m_strMedName;  // 药品医保名称
                            VOSon.m_strMEDNORMALNAME = ReportSendMed[j].m_strMEDNORMALNAME;//通用名
                            VOSon.m_strCount = ReportSendMed[j].m_strTotal;   // 药品数量
                            VOSon.m_strDays = ReportSendMed[j].m_strDays;     //天数
                            VOSon.m_strDosage = ReportSendMed[j].m_strdosage; //计量
                            VOSon.m_strFrequency = ReportSendMed[j].m_strFREQIDName; // 频率
                            VOSon.m_strSpec = ReportSendMed[j].m_strMedSpace; // 规格
                            VOSon.m_strSumPrice = ReportSendMed[j].m_strTolPrce; //单价
                            VOSon.m_strUnit = ReportSendMed[j].m_strMedUnit; // 药品单位
                            VOSon.m_strUsage = ReportSendMed[j].m_strUseName; // 药品用法
                            VOSon.m_strRowNo = ReportSendMed[j].m_strRowNo;
                            VOSon.m_strRowNo2 = ReportSendMed[j].m_strRowNo2;
                            VOSon.m_strUsageDetail = ReportSendMed[j].m_strUseNameMakeup; //药品用法
                            VOSon.m_strMedType = ReportSendMed[j].m_strMedType.Trim(); //比分药品类型（西药，中成药，协定方）
                            VOSon.m_strFreqDays = ReportSendMed[j].m_strFreqDays.Trim();
                            VOSon.m_strFreqTimes = ReportSendMed[j].m_strFreqTimes.Trim();
                            VOSon.m_strBasicDosage = ReportSendMed[j].m_strBasicDosage.Trim();
                            VOSon.m_strOPFreqDesc = ReportSendMed[j].m_strOPFreqDesc.Trim();
                            VOSon.m_strOPUsageDesc = ReportSendMed[j].m_strOPUsageDesc.Trim();
                            VOSon.m_strItemIPUnit_chr = ReportSendMed[j].m_strItemIPUnit_chr.Trim();
                            VOSon.m_objMedDetailList = ReportSendMed[j].m_objMedDetailList;
                            VOSon.m_intPuted = ReportSendMed[j].m_intPuted;
                            VOSon.m_strManufacturer = ReportSendMed[j].m_strManufacturer; //产地
                            VO.objTreatArr.Add(VOSon);
                        }
                    }
                }
                // The m_strPrintSendMedBill setting picks between two nearly identical sorting
                // blocks. In the "1" block, drug entries do not copy the unit price (m_strPrice);
                // in the other block they do.
                if (m_strPrintSendMedBill.Trim() == "1")
                {
                    // Types "1" and "2" go to objPRDArr. After m_getPrintData_3y these are the
                    // rows whose type name starts with 中成, 西药 or 材料, plus any type m_intGetMedType
                    // mapped to 1 or 2.
                    if (ReportSendMed[j].m_strMedType.Trim() == "1" || ReportSendMed[j].m_strMedType.Trim() == "2")//草药和中成药
                    {
                        clsOutpatientPrintRecipeDetail_VO VOSon = new clsOutpatientPrintRecipeDetail_VO();
                        VOSon.m_strDosageUnit = ReportSendMed[j].m_strdosageUnit;//剂量单位
                        VOSon.m_strChargeName = ReportSendMed[j].m_strMedName;  // 药品医保名称
                        VOSon.m_strMEDNORMALNAME = ReportSendMed[j].m_strMEDNORMALNAME;//通用名
                        VOSon.m_strCount = ReportSendMed[j].m_strTotal;   // 药品数量
                        VOSon.m_strDays = ReportSendMed[j].m_strDays;     //天数
                        VOSon.m_strDosage = ReportSendMed[j].m_strdosage; //计量
                        VOSon.m_strFrequency = ReportSendMed[j].m_strFREQIDName; // 频率
                        VOSon.m_strSpec = ReportSendMed[j].m_strMedSpace; // 规格
                        VOSon.m_strSumPrice = ReportSendMed[j].m_strTolPrce; //单价
                        VOSon.m_strUnit = ReportSendMed[j].m_strMedUnit; // 药品单位
                        VOSon.m_strUsage = ReportSendMed[j].m_strUseName; // 药品用法
                        VOSon.m_strRowNo = ReportSendMed[j].m_strRowNo;
                        VOSon.m_strRowNo2 = ReportSendMed[j].m_strRowNo2;
                        VOSon.m_strUsageDetail = ReportSendMed[j].m_strUseNameMakeup; //药品用法
                        VOSon.m_strMedType = ReportSendMed[j].m_strMedType.Trim(); //比分药品类型（西药，中成药，协定方）
                        VOSon.m_strFreqDays = ReportSendMed[j].m_strFreqDays.Trim();
                        VOSon.m_strFreqTimes = ReportSendMed[j].m_strFreqTimes.Trim();
                        VOSon.m_strBasicDosage = ReportSendMed[j].m_strBasicDosage.Trim();
                        VOSon.m_strOPFreqDesc = ReportSendMed[j].m_strOPFreqDesc.Trim();
                        VOSon.m_strOPUsageDesc = ReportSendMed[j].m_strOPUsageDesc.Trim();
                        VOSon.m_strItemIPUnit_chr = ReportSendMed[j].m_strItemIPUnit_chr.Trim();
                        VOSon.m_objMedDetailList = ReportSendMed[j].m_objMedDetailList;
                        VOSon.m_intIsPatMed = ReportSendMed[j].m_intIsPatMed;
                        VOSon.m_intPuted = ReportSendMed[j].m_intPuted;
                        VOSon.m_strManufacturer = ReportSendMed[j].m_strManufacturer; //产地
                        VO.objPRDArr.Add(VOSon);
                    }
                    // Type "3" items go to objPRDArr2. Any other type value is added to neither
                    // list.
                    if (ReportSendMed[j].m_strMedType.Trim() == "3")//材料类
                    {
                        clsOutpatientPrintRecipeDetail_VO VOSon = new clsOutpatientPrintRecipeDetail_VO();
                        VOSon.m_strChargeName = ReportSendMed[j].m_strMedName;
                        VOSon.m_strCount = ReportSendMed[j].m_strTotal;
                        VOSon.m_strMEDNORMALNAME = ReportSendMed[j].m_strMEDNORMALNAME;//通用名
                        // Material entries use the recipe-level day count from the header, not the
                        // item's own days.
                        VOSon.m_strDays = ReportSendWeldeLiot.m_strSun;
                        // Dosage and unit are joined into one string; for example "2" and "ml"
                        // become "2ml".
                        VOSon.m_strDosage = ReportSendMed[j].m_strdosage + ReportSendMed[j].m_strdosageUnit;
                        VOSon.m_strFrequency = ReportSendMed[j].m_strFREQIDName;
                        VOSon.m_strSpec = ReportSendMed[j].m_strMedSpace;
                        VOSon.m_strUnit = ReportSendMed[j].m_strMedUnit;
                        VOSon.m_strUsage = ReportSendMed[j].m_strUseName;
                        VOSon.m_strPrice = ReportSendMed[j].m_strUnitprce;
                        VOSon.m_strSumPrice = ReportSendMed[j].m_strTolPrce;
                        VOSon.m_strMedType = ReportSendMed[j].m_strMedType.Trim();
                        VOSon.m_strUsageDetail = ReportSendMed[j].m_strUseNameMakeup; //药品用法
                        VOSon.m_strBasicDosage = ReportSendMed[j].m_strBasicDosage.Trim();
                        VOSon.m_strItemIPUnit_chr = ReportSendMed[j].m_strItemIPUnit_chr.Trim();
                        VOSon.m_strOPFreqDesc = ReportSendMed[j].m_strOPFreqDesc.Trim();
                        VOSon.m_strOPUsageDesc = ReportSendMed[j].m_strOPUsageDesc.Trim();
                        VOSon.m_objMedDetailList = ReportSendMed[j].m_objMedDetailList;
                        VOSon.m_intIsPatMed = ReportSendMed[j].m_intIsPatMed;
                        VOSon.m_intPuted = ReportSendMed[j].m_intPuted;
                        VOSon.m_strManufacturer = ReportSendMed[j].m_strManufacturer; //产地
                        VO.objPRDArr2.Add(VOSon);
                    }
                }
                else
                {
                    if (ReportSendMed[j].m_strMedType.Trim() == "1" || ReportSendMed[j].m_strMedType.Trim() == "2")//草药和中成药
                    {
                        clsOutpatientPrintRecipeDetail_VO VOSon = new clsOutpatientPrintRecipeDetail_VO();
                        VOSon.m_strDosageUnit = ReportSendMed[j].m_strdosageUnit;//剂量单位
                        VOSon.m_strChargeName = ReportSendMed[j].m_strMedName;  // 药品医保名称
                        VOSon.m_strMEDNORMALNAME = ReportSendMed[j].m_strMEDNORMALNAME;//通用名
                        VOSon.m_strCount = ReportSendMed[j].m_strTotal;   // 药品数量
                        VOSon.m_strDays = ReportSendMed[j].m_strDays;     //天数
                        VOSon.m_strDosage = ReportSendMed[j].m_strdosage; //计量
                        VOSon.m_strFrequency = ReportSendMed[j].m_strFREQIDName; // 频率
                        VOSon.m_strSpec = ReportSendMed[j].m_strMedSpace; // 规格
                        VOSon.m_strSumPrice = ReportSendMed[j].m_strTolPrce; //单价
                        VOSon.m_strUnit = ReportSendMed[j].m_strMedUnit; // 药品单位
                        // Only this branch copies the unit price for drug entries.
                        VOSon.m_strPrice = ReportSendMed[j].m_strUnitprce; //单价
                        VOSon.m_strUsage = ReportSendMed[j].m_strUseName; // 药品用法
                        VOSon.m_strRowNo = ReportSendMed[j].m_strRowNo;
                        VOSon.m_strRowNo2 = ReportSendMed[j].m_strRowNo2;
                        VOSon.m_strUsageDetail = ReportSendMed[j].m_strUseNameMakeup; //药品用法
                        VOSon.m_strMedType = ReportSendMed[j].m_strMedType.Trim(); //比分药品类型（西药，中成药，协定方）
                        VOSon.m_strFreqDays = ReportSendMed[j].m_strFreqDays.Trim();
                        VOSon.m_strFreqTimes = ReportSendMed[j].m_strFreqTimes.Trim();
                        VOSon.m_strBasicDosage = ReportSendMed[j].m_strBasicDosage.Trim();
                        VOSon.m_strOPFreqDesc = ReportSendMed[j].m_strOPFreqDesc.Trim();
                        VOSon.m_strOPUsageDesc = ReportSendMed[j].m_strOPUsageDesc.Trim();
                        VOSon.m_strItemIPUnit_chr = ReportSendMed[j].m_strItemIPUnit_chr.Trim();
                        VOSon.m_objMedDetailList = ReportSendMed[j].m_objMedDetailList;
                        VOSon.m_intIsPatMed = ReportSendMed[j].m_intIsPatMed;
                        VOSon.m_intPuted = ReportSendMed[j].m_intPuted;
                        VOSon.m_strManufacturer = ReportSendMed[j].m_strManufacturer; //产地
                        VO.objPRDArr.Add(VOSon);
                    }
                    else if (ReportSendMed[j].m_strMedType.Trim() == "3")//材料类
                    {
                        clsOutpatientPrintRecipeDetail_VO VOSon = new clsOutpatientPrintRecipeDetail_VO();
                        VOSon.m_strChargeName = ReportSendMed[j].m_strMedName;
                        VOSon.m_strCount = ReportSendMed[j].m_strTotal;
                        VOSon.m_strMEDNORMALNAME = ReportSendMed[j].m_strMEDNORMALNAME;//通用名
                        VOSon.m_strDays = ReportSendWeldeLiot.m_strSun;
                        VOSon.m_strDosage = ReportSendMed[j].m_strdosage + ReportSendMed[j].m_strdosageUnit;
                        VOSon.m_strFrequency = ReportSendMed[j].m_strFREQIDName;
                        VOSon.m_strSpec = ReportSendMed[j].m_strMedSpace;
                        VOSon.m_strUnit = ReportSendMed[j].m_strMedUnit;
                        VOSon.m_strUsage = ReportSendMed[j].m_strUseName;
                        VOSon.m_strPrice = ReportSendMed[j].m_strUnitprce;
                        VOSon.m_strSumPrice = ReportSendMed[j].m_strTolPrce;
                        VOSon.m_strMedType = ReportSendMed[j].m_strMedType.Trim();
                        VOSon.m_strUsageDetail = ReportSendMed[j].m_strUseNameMakeup; //药品用法
                        VOSon.m_strBasicDosage = ReportSendMed[j].m_strBasicDosage.Trim();
                        VOSon.m_strItemIPUnit_chr = ReportSendMed[j].m_strItemIPUnit_chr.Trim();
                        VOSon.m_strOPFreqDesc = ReportSendMed[j].m_strOPFreqDesc.Trim();
                        VOSon.m_strOPUsageDesc = ReportSendMed[j].m_strOPUsageDesc.Trim();
                        VOSon.m_objMedDetailList = ReportSendMed[j].m_objMedDetailList;
                        VOSon.m_intIsPatMed = ReportSendMed[j].m_intIsPatMed;
                        VOSon.m_intPuted = ReportSendMed[j].m_intPuted;
                        VOSon.m_strManufacturer = ReportSendMed[j].m_strManufacturer; //产地
                        VO.objPRDArr2.Add(VOSon);
                    }
                }
            }
            // The returned object is new on every call; lists that received no items are empty,
            // not null.
            return VO;
        }
        #endregion

        #region 控制层函数

        /// <summary>
        /// 返回发药信息
        /// </summary>
        /// <returns></returns>
        public clsReportSendMed_VO[] m_getPrintData_3y(bool p_blnSelect, DataTable objItems, List<clsRecipeMedcineDetail> m_objMedDeductList, out double medMoney, ref clsReportSendWeldeLiot_VO ReportSendWeldeLiot, out double RecipeTotalMoney,out bool p_blnPrintAll)
        {
            // The out values are zeroed first, so every early null return still hands back zero
            // totals and "not all printed".
            medMoney = 0;
            RecipeTotalMoney = 0;
            p_blnPrintAll=false;
            clsReportSendMed_VO[] ObjArrPrint = null;
            // With an empty list view there is nothing to print, and null is returned before any
            // dialog opens.
            if (m_objViewer.m_lsvMedicineDetail.Items.Count == 0)
            {
                return null;
            }
            // Selection mode opens a dialog built from the list view. Row n of the dialog grid,
            // item n of the list view and row n of objItems must all describe the same medicine,
            // because they are matched only by index.
            if (p_blnSelect == true)
            {
                frmPartMedPackagePrint frm = new frmPartMedPackagePrint(m_objViewer.m_lsvMedicineDetail);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Tells the caller whether the user chose to print everything in the dialog.
                    p_blnPrintAll=frm.m_blnAll;
                    
                    int i = 0;
                    // First pass counts the rows not marked "F" so the result array can be sized
                    // exactly; the second pass fills it.
                    for (int n = 0; n < m_objViewer.m_lsvMedicineDetail.Items.Count; n++)
                    {
                        // "F" in the first grid cell means the row was left out. A null cell value
                        // would throw here.
                        if (frm.m_dgvDetailInfo.Rows[n].Cells[0].Value.ToString() == "F")
                        {
                            continue;
                        }
                        i++;
                    }
                    // If every row is marked "F", null is returned, not an empty array.
                    if (i == 0) return null;
                    ObjArrPrint = new clsReportSendMed_VO[i];
                    DataRow dr = null;
                    // j is the position in the compact result and n is the source row. For
                    // example, with three rows and the second marked "F", rows 0 and 2 fill slots
                    // 0 and 1.
                    int j = 0;
                    for (int n = 0; n < m_objViewer.m_lsvMedicineDetail.Items.Count; n++)
                    {
                        if (frm.m_dgvDetailInfo.Rows[n].Cells[0].Value.ToString() == "F")
                        {
                            continue;
                        }
                        dr = objItems.Rows[n];
                        ObjArrPrint[j] = new clsReportSendMed_VO();
                        // When printflag_int is "1", the print name replaces the item name on the
                        // printout.
                        if (dr["printflag_int"].ToString().Trim() == "1")
                        {
                            ObjArrPrint[j].m_strMedName = dr["printname_vchr"].ToString().Trim();
                        }
                        else
                        {
                            ObjArrPrint[j].m_strMedName = dr["itemname_vchr"].ToString().Trim();
                        }
                        ObjArrPrint[j].m_strMedSpace = dr["ITEMSPEC_VCHR"].ToString().Trim();
                        // These two lines write into the shared header for every selected row, so
                        // the last row with a non-empty SUMUSAGE_VCHR and a non-"0" TIMES_INT sets
                        // the recipe's total usage and day count.
                        if (dr["SUMUSAGE_VCHR"].ToString().Trim() != "") ReportSendWeldeLiot.m_strUseNameAll = dr["SUMUSAGE_VCHR"].ToString().Trim();
                        if (dr["TIMES_INT"].ToString().Trim() != "0") ReportSendWeldeLiot.m_strSun = dr["TIMES_INT"].ToString().Trim();
                        ObjArrPrint[j].m_strMedUnit = dr["UNITID_CHR"].ToString().Trim();
                        ObjArrPrint[j].m_strdosageUnit = dr["dosageunit_chr"].ToString().Trim();
                        // The type from m_intGetMedType is provisional; the TYPENAME_VCHR prefix
                        // checks below can replace it with "2" or "1".
                        int iType = m_intGetMedType(dr["ITEMOPINVTYPE_CHR"].ToString().Trim());
                        ObjArrPrint[j].m_strMedType = iType.ToString();
                        ObjArrPrint[j].m_strTotal = dr["QTY_DEC"].ToString().Trim();
                        ObjArrPrint[j].m_strBasicDosage = dr["BasicDosage"].ToString().Trim();
                        ObjArrPrint[j].m_strOPFreqDesc = dr["FreqDesc"].ToString().Trim();
                        ObjArrPrint[j].m_strOPUsageDesc = dr["OPUSAGEDESC"].ToString().Trim();
                        ObjArrPrint[j].m_strUsageID = dr["usageid_chr"].ToString().Trim();
                        ObjArrPrint[j].m_strDays = dr["days_int"].ToString().Trim();
                        ///不打印未摆药药品
                        if (dr["PUTMED_INT"].ToString().Trim() == "0")
                        {
                            ObjArrPrint[j].m_intPuted = 0;
                        }
                        ObjArrPrint[j].m_strItemIPUnit_chr = dr["ITEMIPUNIT_CHR"].ToString().Trim();
                        ObjArrPrint[j].m_strTolPrce = dr["TOLPRICE_MNY"].ToString().Trim();
                        ObjArrPrint[j].m_strUseName = dr["USAGENAME_VCHR"].ToString().Trim();
                        ObjArrPrint[j].m_strFREQIDName = dr["FREQNAME_CHR"].ToString().Trim();
                        ObjArrPrint[j].m_strRowNo = dr["ROWNO_CHR"].ToString().Trim();
                        ObjArrPrint[j].m_strRowNo2 = dr["ROWNO_VCHR2"].ToString().Trim();
                        ObjArrPrint[j].m_strUseNameMakeup = dr["DESC_VCHR"].ToString().Trim();
                        ObjArrPrint[j].m_strMEDNORMALNAME = dr["MEDNORMALNAME_VCHR"].ToString();
                        ObjArrPrint[j].m_strFreqDays = dr["DAYS_INT1"].ToString();
                        ObjArrPrint[j].m_strFreqTimes = dr["TIMES_INT1"].ToString();
                        ObjArrPrint[j].m_strManufacturer = dr["productorid_chr"].ToString();
                        ObjArrPrint[j].m_intIsPatMed = dr["ispatientmed_int"].ToString().Trim() == "1" ? 1 : 0;
                        RecipeTotalMoney = RecipeTotalMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                        // Only type names starting with 中成, 西药 or 材料 add to medMoney. For example,
                        // rows 中成药 10.5, 西药 4 and 草药 20 give RecipeTotalMoney 34.5 and medMoney
                        // 14.5.
                        if (dr["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                        {
                            medMoney = medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                            ObjArrPrint[j].m_strMedType = "2";
                        }
                        if (dr["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0 || dr["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
                        {
                            medMoney = medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                            ObjArrPrint[j].m_strMedType = "1";
                        }
                        // Types "1" and "2" print dosageqty. Every other type prints MIN_QTY_DEC1,
                        // or MIN_QTY_DEC when MIN_QTY_DEC1 is blank.
                        if (ObjArrPrint[j].m_strMedType == "1" || ObjArrPrint[j].m_strMedType == "2")
                        {
                            ObjArrPrint[j].m_strdosage = dr["dosageqty"].ToString().Trim();
                        }
                        else
                        {
                            if (dr["MIN_QTY_DEC1"].ToString().Trim() != "")
                            {
                                ObjArrPrint[j].m_strdosage = dr["MIN_QTY_DEC1"].ToString().Trim();
                            }
                            else
                            {
                                ObjArrPrint[j].m_strdosage = dr["MIN_QTY_DEC"].ToString().Trim();
                            }
                        }
                        // The deduction list is indexed by the source row n, not by j, so when it
                        // is supplied it needs one entry for every row in objItems.
                        if (m_objMedDeductList != null && m_objMedDeductList.Count > 0)
                        {
                            ObjArrPrint[j].m_objMedDetailList = m_objMedDeductList[n].m_objMedDetailList;
                        }
                        j++;
                    }
                }
                else
                {
                    // Cancelling the dialog returns null, just as an empty selection does.
                    return null;
                }
            }
            else
            {
                // Print-all mode marks everything as printed and skips the dialog.
                p_blnPrintAll = true;
                ///全部打印
                int intPrintAllCount = objItems.Rows.Count;
                // An empty objItems table returns null even when the list view has items.
                if (intPrintAllCount == 0) return null;

                // The array is sized from the table but filled once per list view item, so both
                // counts are expected to match; any slot the loop does not reach stays null.
                ObjArrPrint = new clsReportSendMed_VO[intPrintAllCount];
                DataRow dr = null;
                int j = 0;
                for (int i = 0; i < m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
                {
                    dr = objItems.Rows[i];
                    ObjArrPrint[j] = new clsReportSendMed_VO();
                    if (dr["printflag_int"].ToString().Trim() == "1")
                    {
                        ObjArrPrint[j].m_strMedName = dr["printname_vchr"].ToString().Trim();  // 药品名称
                    }
                    else
                    {
                        ObjArrPrint[j].m_strMedName = dr["itemname_vchr"].ToString().Trim();  // 药品名称
                    }

                    ObjArrPrint[j].m_strMedSpace = dr["ITEMSPEC_VCHR"].ToString().Trim();
                    if (dr["SUMUSAGE_VCHR"].ToString().Trim() != "") ReportSendWeldeLiot.m_strUseNameAll = dr["SUMUSAGE_VCHR"].ToString().Trim();
                    if (dr["TIMES_INT"].ToString().Trim() != "0") ReportSendWeldeLiot.m_strSun = dr["TIMES_INT"].ToString().Trim();
                    ObjArrPrint[j].m_strMedUnit = dr["UNITID_CHR"].ToString().Trim();
                    ObjArrPrint[j].m_strdosageUnit = dr["dosageunit_chr"].ToString().Trim();
                    int iType = m_intGetMedType(dr["ITEMOPINVTYPE_CHR"].ToString().Trim());
                    ObjArrPrint[j].m_strMedType = iType.ToString();
                    ObjArrPrint[j].m_strTotal = dr["QTY_DEC"].ToString().Trim();
                    ObjArrPrint[j].m_strBasicDosage = dr["BasicDosage"].ToString().Trim();
                    ObjArrPrint[j].m_strOPFreqDesc = dr["FreqDesc"].ToString().Trim();
                    ObjArrPrint[j].m_strOPUsageDesc = dr["OPUSAGEDESC"].ToString().Trim();
                    ObjArrPrint[j].m_strUsageID = dr["usageid_chr"].ToString().Trim();
                    ObjArrPrint[j].m_strDays = dr["days_int"].ToString().Trim();
                    ///不打印未摆药药品
                    if (dr["PUTMED_INT"].ToString().Trim() == "0")
                    {
                        ObjArrPrint[j].m_intPuted = 0;
                    }
                    ObjArrPrint[j].m_strItemIPUnit_chr = dr["ITEMIPUNIT_CHR"].ToString().Trim();
                    ObjArrPrint[j].m_strTolPrce = dr["TOLPRICE_MNY"].ToString().Trim();
                    ObjArrPrint[j].m_strUseName = dr["USAGENAME_VCHR"].ToString().Trim();
                    ObjArrPrint[j].m_strFREQIDName = dr["FREQNAME_CHR"].ToString().Trim();
                    ObjArrPrint[j].m_strRowNo = dr["ROWNO_CHR"].ToString().Trim();
                    ObjArrPrint[j].m_strRowNo2 = dr["ROWNO_VCHR2"].ToString().Trim();
                    ObjArrPrint[j].m_strUseNameMakeup = dr["DESC_VCHR"].ToString().Trim();
                    ObjArrPrint[j].m_strMEDNORMALNAME = dr["MEDNORMALNAME_VCHR"].ToString();
                    ObjArrPrint[j].m_strFreqDays = dr["DAYS_INT1"].ToString();
                    ObjArrPrint[j].m_strFreqTimes = dr["TIMES_INT1"].ToString();
                    ObjArrPrint[j].m_strManufacturer = dr["productorid_chr"].ToString();
                    ObjArrPrint[j].m_intIsPatMed = dr["ispatientmed_int"].ToString().Trim() == "1" ? 1 : 0;
                    // Same totals rule as in selection mode: every row adds to RecipeTotalMoney,
                    // and only 中成, 西药 and 材料 prefixes add to medMoney.
                    RecipeTotalMoney = RecipeTotalMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                    if (dr["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
                    {
                        medMoney = medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                        ObjArrPrint[j].m_strMedType = "2";
                    }
                    if (dr["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0 || dr["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
                    {
                        medMoney = medMoney + Convert.ToDouble(dr["tolprice_mny"].ToString().Trim());
                        ObjArrPrint[j].m_strMedType = "1";
                    }
                    if (ObjArrPrint[j].m_strMedType == "1" || ObjArrPrint[j].m_strMedType == "2")
                    {
                        ObjArrPrint[j].m_strdosage = dr["dosageqty"].ToString().Trim();
                    }
                    else
                    {
                        if (dr["MIN_QTY_DEC1"].ToString().Trim() != "")
                        {
                            ObjArrPrint[j].m_strdosage = dr["MIN_QTY_DEC1"].ToString().Trim();
                        }
                        else
                        {
                            ObjArrPrint[j].m_strdosage = dr["MIN_QTY_DEC"].ToString().Trim();
                        }
                    }
                    // Here i and j move together, so the deduction entry at row i goes to slot i.
                    if (m_objMedDeductList != null && m_objMedDeductList.Count > 0)
                    {
                        ObjArrPrint[j].m_objMedDetailList = m_objMedDeductList[i].m_objMedDetailList;
                    }
                    j++;
                }
            }
            // Null is returned on an empty list, a cancelled dialog, an empty selection or an
            // empty table; otherwise one print item per printed row.
            return ObjArrPrint;
        }
        #endregion

        #region Gui Method
        /// <summary>
        /// 获取病人就诊医生 2012-7-8
        /// </summary>
        public void m_mthGetDoctor()
        {
            // dt stays null if the domain call does not fill it; the result code is not checked
            // before binding.
            DataTable dt = null;
            m_objDomain.m_lngGetDoctor(out dt);
            // The picker filters on two columns: the staff number (empno_chr) and the doctor's
            // last name (lastname_vchr).
            ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[] 
             {
				 new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","工 号", 80),
				 new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","医生姓名",100)
			 };
            // Columns are added to the existing collection, so each call adds another set of these
            // two columns.
            m_objViewer.tbfName.Columns.AddRange(columns);
            // Selecting a doctor yields empno_chr as the value, while lastname_vchr is what the
            // box shows; the data source is assigned only after both are set.
            m_objViewer.tbfName.ValueMember = "empno_chr";
            m_objViewer.tbfName.DisplayMember = "lastname_vchr";
            m_objViewer.tbfName.DataSource = dt;
        }

        /// <summary>
        /// Clears one-key default slot p_intSeqNO for the logged-in user. sender must be a Button,
        /// since both message paths cast it.
        /// </summary>
        internal void m_mthCancelDefaultSetting(object sender, int p_intSeqNO)
        {
            // The domain receives the login employee id, the employee id stored in the slot, and
            // the slot number; a positive result means success.
            long p_lngRes = m_objDomain.m_lngCancelOneKeyDefaultSetting(m_objViewer.LoginInfo.m_strEmpID, SaveEmp[p_intSeqNO].empID, p_intSeqNO);
            if (p_lngRes > 0)
            {
                // The slot is cleared in memory only after the domain call succeeds, so on failure
                // the slot and title stay as they were.
                SaveEmp[p_intSeqNO].empID = "";
                SaveEmp[p_intSeqNO].empName = "";
                SaveEmp[p_intSeqNO].empNo = "";

                clsOpdPublic.m_mthShowMessageBox((Button)sender, "取消成功！");
                ((Control)m_objViewer).Text = m_objViewer.m_strFormText;
                // The title is rebuilt from the base form text plus " F{index}:{name}" for each
                // slot that still has a name. For example, if only slot 2 has a name left, the
                // title becomes the base text followed by " F2:" and that name.
                foreach (Emp p_objEmp in SaveEmp)
                {
                    if (!string.IsNullOrEmpty(p_objEmp.empName))
                    {
                        ((Control)m_objViewer).Text += " " + string.Format("{0}", "F" + SaveEmp.IndexOf(p_objEmp).ToString() + ":" + p_objEmp.empName);
                    }
                }
            }
            else
            {
                clsOpdPublic.m_mthShowMessageBox((Button)sender, "取消失败！");
            }
        }
        #endregion

        // convert from table 
        private DataTable ToDataTable(DataRow[] rows)
        {
            // A null or empty array returns null instead of an empty table, so callers must check
            // for null.
            if (rows == null || rows.Length == 0) return null;

            // Clone copies only the columns and constraints of the first row's table, so every row
            // is expected to share that schema.
            DataTable tmp = rows[0].Table.Clone();  // 复制DataRow的表结构
            foreach (DataRow row in rows)
                tmp.ImportRow(row);  // 将DataRow添加到DataTable中
            return tmp;
        }

    }
}
