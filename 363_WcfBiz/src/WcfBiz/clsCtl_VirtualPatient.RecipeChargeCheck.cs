/*
 * Dry-runs an outpatient charge for a set of prescriptions and reports whether it would succeed,
 * without returning the built data. m_lngCheckRecipeCharge splits the comma-separated prescription
 * ids and checks system parameter "2020". It then resolves the web employee and invoice number and
 * asks the charge service whether anything is still payable. Each detail row then becomes
 * charge-detail, charge-item, dispensing and order objects, and the run ends with
 * invoice-category, accounting-category and material-deduction builds. Class fields such as
 * objHashTable, CMInvoTypeIDArr, MedInvoCatArr, hasOrderID and hasMidPackItemID are read, and
 * hasMidPackItemID is also added to. The result is a return code plus strOutMessage, and each exit
 * logs the message and a code.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Data.SqlClient;
using jalmeDor.Base.Global.Data;
using System.Collections.Generic;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Charge.Gui;

using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.WebInvoking.Gui;

using jalmeDor.Pub.Utility;


namespace WcfBiz
{
    public partial class clsCtl_VirtualPatient
    {
        #region 检查处方,有问题返回NG
        /// <summary>
        ///  检查Web处方收费
        /// </summary>
        /// <param name="p_strVpId">虚拟挂号Id</param>
        /// <param name="p_strHjalririaId">医院id</param>
        /// <param name="p_strCFID">处方队列id[1,2,3]</param>
        /// <param name="p_OrderNo">订单号</param>
        /// <param name="strOutMessage">出错内容</param>
        /// <returns></returns>
        public long m_lngCheckRecipeCharge(string p_strVpId, string p_strHjalririaId, string p_strCFID, string p_OrderNo, out string strOutMessage)
        {
            // strOutMessage starts empty, and each failure path overwrites it before returning.
            strOutMessage = string.Empty;
            // One log writer is reused for every warning entry. The four entries below record the
            // raw inputs, so a call can be traced even when it stops at the first check.
            clsLogText LogText = new clsLogText();
            LogText.Log2FileWarn(string.Format("[{0}]{1}","p_strVpId",p_strVpId));
            LogText.Log2FileWarn(string.Format("[{0}]{1}", "p_strHjalririaId", p_strHjalririaId));
            LogText.Log2FileWarn(string.Format("[{0}]{1}", "p_strCFID", p_strCFID));
            LogText.Log2FileWarn(string.Format("[{0}]{1}", "p_OrderNo", p_OrderNo));
            try
            {
                #region 检查处方状态
                // alCFID starts as an empty list and is replaced by the result of m_ArrGettoken,
                // with "," as the separator. This is why the charge section still tests the list
                // for null as well as for a count of zero.
                ArrayList alCFID = new ArrayList();
                if (!string.IsNullOrEmpty(p_strCFID))
                {
                    alCFID = m_ArrGettoken(p_strCFID, ",");
                }
                else
                {
                    // A null or empty queue is rejected with -2 before any service is contacted.
                    strOutMessage = "处方队列为空";
                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-2"));
                    return -2;
                }
                #endregion

                #region 检查配置
                // Only the status of the parameter query decides the outcome here. A status of
                // zero or less fails with -9, and so does any exception while creating or calling
                // the proxy.
                try
                {
                    int intNeedBillNo;
                    // Queries system parameter "2020" for p_strHjalririaId through a proxy made by
                    // clsServiceProxyFactory. The value lands in intNeedBillNo, and lngRes carries
                    // the call status.
                    long lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetSysParam(p_strHjalririaId, "2020", out intNeedBillNo);
                    if (lngRes <= 0)
                    {
                        strOutMessage = "查询配置失败";
                        LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                        LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-9"));
                        return -9;
                    }
                }
                catch (Exception ex)
                {
                    // The exception text goes to the error log, apart from the warning log that
                    // records the result code, so the two logs together show both cause and
                    // outcome.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                    strOutMessage = "查询配置失败";
                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-9"));
                    return -9;
                }
                // m_mthInitPay runs only after the configuration check passes and before any
                // charge data is prepared, so a failed check skips it.
                m_mthInitPay(p_strHjalririaId);
                #endregion

                #region 收费处方明细
                // strEmpID is declared outside the block because both the fallback prescription id
                // and the dispensing records built later need it.
                string strEmpID = "";
                // If tokenising produced no ids, the whole charge section is skipped and the
                // method falls through to the success return of 1.
                if (alCFID != null && alCFID.Count > 0)
                {
                    // strJSHM holds the invoice number that is later passed to the
                    // invoice-category build.
                    string strJSHM = "";
                    //取收费用的
                    try
                    {
                        // Both lookups share one proxy. Their status codes are not tested, so a
                        // failed lookup shows up only as an empty output string, which is checked
                        // just below.
                        Inf_clsValrilorWebInvoking_Query objWebSV = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                        objWebSV.m_lngGetWebEmployee(p_strHjalririaId, out strEmpID);
                        objWebSV.m_lngGetVirtualInvoiceNo(out strJSHM);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                        // Rethrowing leaves this block. The outer catch of the method then logs
                        // the full exception and returns -5.
                        throw ex;
                    }
                    DataTable dtblOutHaveToPay = new DataTable();
                    // Without a web employee the check stops with -3. The employee id is written
                    // into dispensing records and feeds the fallback prescription id.
                    if (string.IsNullOrEmpty(strEmpID))
                    {
                        new clsLogText().LogError("没有维护web专属员工，请检查");
                        strOutMessage = "没有维护web专属员工，请检查";
                        LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                        LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-3"));
                        return -3;
                    }
                    // When no virtual invoice number comes back, the fixed number "JS80000001" is
                    // used so that the invoice-category build still receives a value.
                    if (string.IsNullOrEmpty(strJSHM))
                    {
                        strJSHM = "JS80000001";
                    }

                    // Both flags start false. If the status call throws, the rethrow path is taken
                    // instead of the -4 check.
                    bool blnHaveOldRecipe = false;
                    bool blnHaveToPay = false;
                    try
                    {
                        // m_blnVerifyRecipeStatus receives the id list and p_strHjalririaId. It
                        // returns whether anything is still payable and fills dtblOutHaveToPay
                        // with the payable rows.
                        blnHaveToPay = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_blnVerifyRecipeStatus(alCFID, p_strHjalririaId, out dtblOutHaveToPay, out blnHaveOldRecipe);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件Inf_clsSvc_OPCharge_Query操作异常，" + ex.Message);
                        throw ex;
                    }
                    // False means the prescriptions changed since they were listed, so the check
                    // ends with -4 and asks the caller to choose again.
                    if (!blnHaveToPay)
                    {
                        new clsLogText().LogError("处方状态发生变化，获取不到该诊疗单的费用，请重新选择！");
                        strOutMessage = "处方状态发生变化，获取不到该诊疗单的费用，请重新选择！";
                        LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                        LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-4"));
                        return -4;
                    }
                    // A null or empty payable table is not treated as an error; control skips to
                    // the final return of 1.
                    if (dtblOutHaveToPay != null && dtblOutHaveToPay.Rows.Count > 0)
                    {
                        //准备数据
                        DataTable dtbl = new DataTable();
                        // decMuti starts at 1 and is passed by reference together with dtbl. This
                        // lets m_mthGetAllRecipe change the multiplier and supply the detail table
                        // read below. The multiplier is later applied to quantities of
                        // CMInvoTypeIDArr categories.
                        decimal decMuti = 1;
                        m_mthGetAllRecipe(p_strHjalririaId, alCFID, dtblOutHaveToPay, ref decMuti, ref dtbl);
                        // Without detail rows nothing is built, and the method again ends with 1.
                        if (dtbl != null && dtbl.Rows.Count > 0)
                        {
                            #region 收费业务
                            // The current time comes from the database, not the local clock. This
                            // one value is reused for the fallback prescription id and for every
                            // dispensing date in the call.
                            DateTime CurTime = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();
                            // Any exception thrown while the charge objects are built is caught
                            // below and reported as -8 with a generic message.
                            try
                            {
                                #region 服务,方法
                                Inf_clsSvc_OPCharge_Query objChargeSV = null;

                                objChargeSV = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                                #endregion
                                #region 变量定义

                                // alMedRecipeSend gathers every dispensing record created in the
                                // main loop, whichever audit list it also joins.
                                ArrayList alMedRecipeSend = new ArrayList();//配发药
                                ArrayList alItems = new ArrayList();//c一般诊疗项目处方
                                // AlMedWin, AlMedWinID, AlMedWinForSend and AlMedSendWinForSend
                                // are parallel lists. Entry j of each describes one combination of
                                // store, prescription id, dispensing window and supply window that
                                // already has a dispensing record.
                                ArrayList AlMedWin = new ArrayList();//存放药房
                                ArrayList AlMedWinID = new ArrayList();//存放处方ID
                                ArrayList AlMedWinForSend = new ArrayList();//配药窗口
                                ArrayList AlMedSendWinForSend = new ArrayList();//发药窗口
                                // AlChargeItems collects one clsOutPatientChargeItem_VO per
                                // charged line from both branches of the main loop. It is the
                                // input to the invoice-category and accounting-category builds.
                                ArrayList AlChargeItems = new ArrayList();//存放常规收费项目用于计算发票分类、核算分类、追加药医嘱
                                string strRecipeSendSaveSerno = string.Empty;//发药保存流水号
                                // Patient id and department are read once from the first payable
                                // row, so every line in the call uses the same patient and
                                // department for window allocation.
                                string strCardID = dtblOutHaveToPay.Rows[0]["patientid_chr"].ToString().Trim();//用于免费分配药窗口
                                string strDeptID = dtblOutHaveToPay.Rows[0]["bqdm"].ToString().Trim();//用于免费分配药窗口
                                List<string> objOrderCode = new List<string>();
                                #endregion
                                string strOutpatRecipeID = "";
                                // objHashTable is read with the key 0, which is a Hashtable lookup
                                // by key and not by position. When the table has entries, that
                                // entry's prescription id is used; otherwise the cfid of the first
                                // payable row is used.
                                if (objHashTable.Count > 0)
                                {
                                    strOutpatRecipeID = ((clsOutPatientRecipe_VO)objHashTable[0]).m_strOutpatRecipeID;
                                }
                                else
                                {
                                    strOutpatRecipeID = dtblOutHaveToPay.Rows[0]["cfid"].ToString().Trim();
                                }
                                // The fallback id is the database time formatted yyyyMMddHHmmss
                                // plus four characters of strEmpID from index 3. For example,
                                // employee "0001234567" contributes "1234". strEmpID needs at
                                // least seven characters, or Substring throws and the catch
                                // returns -8.
                                if (string.IsNullOrEmpty(strOutpatRecipeID))
                                {
                                    strOutpatRecipeID = CurTime.ToString("yyyyMMddHHmmss") + strEmpID.Substring(3, 4);
                                }
                                // decMedMuti is recomputed for each detail row; it stays 1 except
                                // on "0002" lines with a positive decMuti.
                                decimal decMedMuti = 1;
                                // blnQQ turns true once any row's col9 category appears in
                                // CMInvoTypeIDArr, and it is later passed to window allocation.
                                bool blnQQ = false;//包含贵重药品
                                // This pass walks the rows from last to first. The single-row test
                                // rejects a table whose only row has an empty col11 with -6; it
                                // sits inside the loop but only ever examines row 0.
                                for (int i = dtbl.Rows.Count - 1; i >= 0; i--)//处方第一条为空返回
                                {
                                    if ((dtbl.Rows.Count == 1) && (dtbl.Rows[0]["col11"].ToString().Trim() == ""))
                                    {
                                        strOutMessage = "处方检验失败";
                                        LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                        LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                        return -6;
                                    }
                                    // A row keeps its own col27 prescription id only when col27 is
                                    // non-empty and col42 is "1". Every other row is stamped with
                                    // strOutpatRecipeID.
                                    if ((dtbl.Rows[i]["col27"].ToString().Trim() == "") || (dtbl.Rows[i]["col42"].ToString().Trim() != "1"))
                                    {
                                        dtbl.Rows[i]["col27"] = strOutpatRecipeID;
                                    }
                                    // Once blnQQ is set, later iterations (lower row indexes) skip
                                    // both the category test and the order-code collection. For
                                    // example, with rows 2, 1, 0 where row 2 matches
                                    // CMInvoTypeIDArr, only row 2 can still add its col11 to
                                    // objOrderCode.
                                    if (!blnQQ)
                                    {
                                        string strInvoCatID = dtbl.Rows[i]["col9"].ToString().Trim();
                                        if (CMInvoTypeIDArr.IndexOf(strInvoCatID) >= 0)
                                        {
                                            blnQQ = true;
                                        }
                                        if (dtbl.Rows[i]["col38"].ToString() == "1")
                                        {
                                            objOrderCode.Add(dtbl.Rows[i]["col11"].ToString().Trim());
                                        }
                                    }
                                }
                                // Medicine properties are requested only when at least one order
                                // code was collected. The table is passed by reference to the
                                // charge service.
                                Hashtable htblOrderHasOneUse = new Hashtable();
                                if (objOrderCode.Count > 0)
                                {
                                    objChargeSV.m_lngGetMedProperty(objOrderCode, p_strHjalririaId, ref htblOrderHasOneUse);
                                }
                                m_blnCheckmedproperty(dtbl, p_strHjalririaId);
                                // blnIsNewConception decides how order-set components are priced
                                // in the other branch of the main loop. It is true when
                                // objHashTable is empty or any of its prescriptions has
                                // intCreatetype 1.
                                bool blnIsNewConception = false;
                                Hashtable htbl_RecipeInfo = new Hashtable();
                                if (objHashTable.Count > 0)
                                {
                                    foreach (clsOutPatientRecipe_VO objVo in objHashTable.Values)
                                    {
                                        // htbl_RecipeInfo maps prescription id to recipe type. For
                                        // a duplicate id the first value seen is kept and later
                                        // ones are ignored.
                                        if (!htbl_RecipeInfo.ContainsKey(objVo.m_strOutpatRecipeID))
                                        {
                                            htbl_RecipeInfo.Add(objVo.m_strOutpatRecipeID, objVo.m_strRecipeType);
                                        }
                                        if (objVo.intCreatetype == 1)
                                        {
                                            blnIsNewConception = true;//新概念回写
                                        }
                                    }
                                }
                                else
                                {
                                    blnIsNewConception = true;
                                }
                                // AlChargeDetail receives one clsRecipeDetail_VO for each ordinary
                                // row and one for each entry row of every order set. It is the
                                // input to the material-deduction build.
                                ArrayList AlChargeDetail = new ArrayList();
                                string stroldCode = "";
                                string strStoreID = "";
                                // These window values live outside the loop and carry over between
                                // rows, so a row that reuses a cached window keeps the name and
                                // order number set by an earlier row.
                                string strRecipeSendWinID = "";
                                string strRecipeSendSupplyWinID = "";
                                string strRecipeSendSupplyWinName = "";
                                int intWindowOrder = 1;
                                string strFlexChargeFlag = "";
                                string stroldPrestype = "0";
                                // strSendWinNo is set to "1" here and not changed in this method,
                                // so every new "0001" dispensing record takes the audit-finished
                                // branch.
                                string strSendWinNo = "1";//记录发药窗口号
                                ArrayList alMedRecipeSendSaveAuditFinish = new ArrayList();//需要同步保存发药审核已完成的发药处方列表
                                ArrayList alMedRecipeSendSaveNoAuditFinish = new ArrayList();//不需要同步保存发药审核已完成的发药处方列表
                                string strMedstoreID = string.Empty;
                                // Main pass, in row order. col38 values "1", "2" and "6" are built
                                // as single charge lines; any other value is treated as an order
                                // set whose components come from hasOrderID.
                                for (int i = 0; i < dtbl.Rows.Count; i++)
                                {
                                    if ((dtbl.Rows[i]["col38"].ToString() == "1") || (dtbl.Rows[i]["col38"].ToString() == "2") || (dtbl.Rows[i]["col38"].ToString() == "6"))
                                    {//诊疗项目
                                        clsRecipeDetail_VO objRecipeDetail_VO = new clsRecipeDetail_VO();
                                        stroldCode = dtbl.Rows[i]["col11"].ToString().Trim();
                                        objRecipeDetail_VO.strRowNO = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col17"]).ToString();
                                        // col38 is left-padded to four digits, so "1" becomes
                                        // "0001", "2" becomes "0002" and "6" becomes "0006". These
                                        // codes drive the multiplier and dispensing branches
                                        // below.
                                        objRecipeDetail_VO.strType = dtbl.Rows[i]["col38"].ToString().PadLeft(4, '0');
                                        objRecipeDetail_VO.decDiscount = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col15"]);

                                        #region 2.0医生站自动生成附材处理,增加处方关系字段,关联附材信息
                                        // For rows with col42 "1", the relation number is col13
                                        // without its first character, so "A12" gives "12"; col13
                                        // must be non-empty or Substring throws. Other rows use
                                        // their index i as the relation number.
                                        if (dtbl.Rows[i]["col42"].ToString().Trim() == "1")//附材
                                        {
                                            objRecipeDetail_VO.strRowNO2 = dtbl.Rows[i]["col13"].ToString().Trim().Substring(1);
                                            objRecipeDetail_VO.m_intDoctorFlag = 1;
                                        }
                                        else
                                        {
                                            objRecipeDetail_VO.strRowNO2 = i.ToString();
                                            objRecipeDetail_VO.m_intDoctorFlag = 0;//医生 
                                        }
                                        #endregion
                                        // A "0002" line whose col9 category is not in
                                        // CMInvoTypeIDArr is downgraded to "0001". Only those
                                        // categories keep type "0002" and with it the multiplier.
                                        if (objRecipeDetail_VO.strType == "0002")
                                        {
                                            if (CMInvoTypeIDArr.IndexOf(dtbl.Rows[i]["col9"].ToString().Trim()) < 0)
                                            {//不是核算中药材
                                                objRecipeDetail_VO.strType = "0001";
                                            }
                                        }
                                        bool bIsCMedMuti = false;
                                        if (objRecipeDetail_VO.strType == "0002")//此时计算单味药材倍数decMedMuti
                                        {//非核算的用decMuti
                                            // A "0002" quantity is multiplied by decMuti when
                                            // decMuti is positive, otherwise by 1. bIsCMedMuti is
                                            // set only for rows with doctor flag 0 and a
                                            // multiplier above 1, because only then are the row's
                                            // stored amounts recomputed.
                                            if (decMuti > 0)
                                            {
                                                decMedMuti = decMuti;
                                                if ((objRecipeDetail_VO.m_intDoctorFlag == 0) && (decMedMuti > 1))//处方笺的中药单味药乘倍数以处方笺为准
                                                {
                                                    bIsCMedMuti = true;
                                                }
                                            }
                                            else
                                            {
                                                decMedMuti = 1;
                                            }
                                        }
                                        else
                                        {
                                            decMedMuti = 1;
                                        }
                                        // Example: col2 = 10 on a "0002" row with decMuti = 3
                                        // gives decQuantity 30; every other row keeps col2 as is.
                                        objRecipeDetail_VO.decQuantity = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col2"]) * decMedMuti;//单个药材数量
                                        objRecipeDetail_VO.decPrice = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col7"]);
                                        objRecipeDetail_VO.strBillNO = i.ToString();
                                        if (bIsCMedMuti)//是处方笺的中药
                                        {
                                            // The table row itself is rewritten. col8 becomes
                                            // quantity times price, rounded to 2 places, and col24
                                            // becomes col8 times the discount percent over 100.
                                            // With quantity 30, price 0.55 and discount 80, col8
                                            // is 16.50 and col24 is 13.20, and these values then
                                            // feed the detail and the charge item.
                                            dtbl.Rows[i]["col8"] = clsPublic.m_decRound(objRecipeDetail_VO.decQuantity * objRecipeDetail_VO.decPrice, 2);
                                            dtbl.Rows[i]["col24"] = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col8"].ToString()) * objRecipeDetail_VO.decDiscount / 100, 2);
                                        }
                                        // decSumMoney is read after the possible rewrite, so it
                                        // reflects the multiplied amount.
                                        objRecipeDetail_VO.decSumMoney = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col8"]);
                                        objRecipeDetail_VO.strCharegeItemID = stroldCode;
                                        objRecipeDetail_VO.strUsageID = dtbl.Rows[i]["col18"].ToString().Trim();
                                        objRecipeDetail_VO.strFrequencyID = dtbl.Rows[i]["col19"].ToString().Trim();
                                        objRecipeDetail_VO.strDosage = dtbl.Rows[i]["col20"].ToString().Trim();
                                        objRecipeDetail_VO.strDays = dtbl.Rows[i]["col21"].ToString().Trim();
                                        objRecipeDetail_VO.strApplyID = dtbl.Rows[i]["col23"].ToString().Trim();
                                        objRecipeDetail_VO.strCMedicineUsage = dtbl.Rows[i]["col55"].ToString().Trim(); //中药煎服方法                                    
                                        objRecipeDetail_VO.strHYPETEST_INT = dtbl.Rows[i]["col25"].ToString().Trim();
                                        objRecipeDetail_VO.strDESC_VCHR = dtbl.Rows[i]["col26"].ToString().Trim(); //0备注
                                        // col27 was already normalised in the backward pass, so
                                        // this is either the row's own id or strOutpatRecipeID.
                                        objRecipeDetail_VO.m_strOutpatRecipeID = dtbl.Rows[i]["col27"].ToString().Trim(); //处方笺ID
                                        objRecipeDetail_VO.m_strItemspec = dtbl.Rows[i]["col5"].ToString().Trim();//规格
                                        objRecipeDetail_VO.m_decDosage = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col20"]);//单次用量
                                        objRecipeDetail_VO.m_strDosageunit = dtbl.Rows[i]["col22"].ToString().Trim();//单位
                                        objRecipeDetail_VO.m_strATTACHPARENTID_VCHR = dtbl.Rows[i]["col28"].ToString().Trim();
                                        objRecipeDetail_VO.m_decAttachitembasenum = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col29"]);
                                        objRecipeDetail_VO.m_strUSAGEPARENTID_VCHR = dtbl.Rows[i]["col30"].ToString().Trim();
                                        objRecipeDetail_VO.m_decUsageitembasenum = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col31"]);
                                        objRecipeDetail_VO.m_strItemname = dtbl.Rows[i]["col3"].ToString().Trim();//药品名称
                                        objRecipeDetail_VO.strUint = dtbl.Rows[i]["col6"].ToString().Trim();
                                        objRecipeDetail_VO.m_intDeptmed = 0;
                                        objRecipeDetail_VO.m_blnMedStoreFlag = false;
                                        #region 灵活收费
                                        // Flexible charging applies to types other than "0006".
                                        // col45 must be exactly two characters with "1" as the
                                        // second, so "01" or "11" set the store flag while "10" or
                                        // "1" do not.
                                        if (dtbl.Rows[i]["col38"].ToString() != "6")
                                        {
                                            strFlexChargeFlag = dtbl.Rows[i]["col45"].ToString().Trim();
                                            if ((strFlexChargeFlag.Length == 2) && (strFlexChargeFlag.Substring(1) == "1"))
                                            {
                                                objRecipeDetail_VO.m_blnMedStoreFlag = true;
                                            }
                                        }
                                        #endregion
                                        objRecipeDetail_VO.m_strOrderID = dtbl.Rows[i]["col33"].ToString().Trim();
                                        objRecipeDetail_VO.m_decOrderBaseNum = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col34"]);
                                        objRecipeDetail_VO.m_strExecDeptID = dtbl.Rows[i]["col39"].ToString().Trim();
                                        objRecipeDetail_VO.m_strExecDeptName = dtbl.Rows[i]["col37"].ToString().Trim();
                                        // An empty col46 gives 0 use times; DBNull also prints as
                                        // an empty string and ends up the same way. Otherwise the
                                        // value is converted to decimal.
                                        if (dtbl.Rows[i]["col46"] == null || dtbl.Rows[i]["col46"].ToString().Trim() == "")
                                        {
                                            objRecipeDetail_VO.decInHjalririaUseTimes = 0;
                                        }
                                        else
                                        {
                                            objRecipeDetail_VO.decInHjalririaUseTimes = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col46"]);
                                        }

                                        //管控药品
                                        if (dtbl.Rows[i]["col43"] != null && dtbl.Rows[i]["col43"].ToString().Trim() != "")
                                        {
                                            // A non-empty col43 gives unit type "1" with col43 as
                                            // the scale.
                                            objRecipeDetail_VO.UnitType = "1";
                                            objRecipeDetail_VO.UnitScale = dtbl.Rows[i]["col43"].ToString().Trim();

                                            // The item code is recorded in the shared
                                            // hasMidPackItemID table with a null value, once per
                                            // code, because Add would throw on a duplicate key.
                                            if (!hasMidPackItemID.ContainsKey(stroldCode.ToString().Trim()))
                                            {
                                                hasMidPackItemID.Add(stroldCode.ToString().Trim(), null);
                                            }
                                            if (objRecipeDetail_VO.m_intDoctorFlag == 0
                                                && !hasMidPackItemID.ContainsKey(objRecipeDetail_VO.strCharegeItemID))
                                            {
                                                strOutMessage = string.Format("处方检验失败，{0}不是中间包装单位，请确认", objRecipeDetail_VO.m_strItemname);
                                                LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                                LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            // Without col43, col41 "1" gives unit type "0" and any
                                            // other value gives "2", both with scale "0".
                                            if (dtbl.Rows[i]["col41"].ToString().Trim() == "1")
                                            {
                                                objRecipeDetail_VO.UnitType = "0";
                                                objRecipeDetail_VO.UnitScale = "0";
                                            }
                                            else
                                            {
                                                objRecipeDetail_VO.UnitType = "2";
                                                objRecipeDetail_VO.UnitScale = "0";
                                            }
                                        }
                                        //为了门急诊发药分时取药及自动发药，需要取药剂科信息
                                        strMedstoreID = "";
                                        // Only lines with the store flag look up a store id from
                                        // their executing department. strMedstoreID is cleared for
                                        // every row first, so an earlier row's store cannot carry
                                        // over. An empty store id stops the check with -6.
                                        if (objRecipeDetail_VO.m_blnMedStoreFlag)
                                        {
                                            strStoreID = m_strGetStoreID(objRecipeDetail_VO.m_strExecDeptID); ;
                                            if (strStoreID == "")
                                            {
                                                strOutMessage = "领取药品的药房设置为空，请与管理员联系。";
                                                LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                                LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                                return -6;
                                            }
                                            strMedstoreID = strStoreID;
                                        }
                                        //药剂科不为空时分配配发药窗口并生成发药配药数据
                                        if (strMedstoreID != "")
                                        {
                                            // Window allocation for this store. m_strGetwinid is
                                            // tried first. If it returns null, a window already
                                            // chosen for the same store earlier in this call is
                                            // reused; failing that, a department window is tried
                                            // and then allocation by storage. A null result at
                                            // either service step ends with -6.
                                            bool FindMedStoreID = false;
                                            clsMedStoreWindowsVo objMedStoreWindowsVo = new clsMedStoreWindowsVo();//获得发药窗口的Vo          
                                            if (htbl_RecipeInfo.ContainsKey(objRecipeDetail_VO.m_strOutpatRecipeID))
                                            {
                                                stroldPrestype = htbl_RecipeInfo[objRecipeDetail_VO.m_strOutpatRecipeID].ToString();
                                            }
                                            int intSendNo = 0;
                                            int.TryParse(stroldPrestype, out intSendNo);


                                            objMedStoreWindowsVo = m_strGetwinid(strCardID, strMedstoreID, blnQQ, p_strHjalririaId);//发药窗口获得发药窗口的Vo
                                            if (objMedStoreWindowsVo == null)
                                            {//临时表
                                                // Reuse copies only the two window ids from the
                                                // parallel lists. The name and order number are not
                                                // stored there.
                                                for (int j = 0; j < AlMedWin.Count; j++)
                                                {
                                                    if (AlMedWin[j].ToString() == strMedstoreID)
                                                    {
                                                        strRecipeSendWinID = AlMedWinForSend[j].ToString().Trim();  //配药窗口
                                                        strRecipeSendSupplyWinID = AlMedSendWinForSend[j].ToString().Trim();  //发药窗口
                                                        FindMedStoreID = true;
                                                        break;
                                                    }
                                                }

                                                if (!FindMedStoreID)
                                                {

                                                    // m_lngGetespecialwin asks for a department window
                                                    // for this store. An empty id leads to allocation by
                                                    // storage, while a non-empty id leads to fetching
                                                    // that window's supply details.
                                                    objChargeSV.m_lngGetespecialwin(strDeptID, strMedstoreID, p_strHjalririaId, out strRecipeSendWinID, out intWindowOrder);
                                                    //若strRecipeSendWinID为空，则按药房分配窗口,
                                                    //否则按窗口取发药窗口信息
                                                    if (strRecipeSendWinID == "")
                                                    {
                                                        // Allocation by storage passes blnQQ and the class
                                                        // settings Ismedwinpublic and m_blnWindowRelation,
                                                        // and fills all four window values from the returned
                                                        // object.
                                                        objChargeSV.lngGetWindowIDByStorage(null, strMedstoreID, p_strHjalririaId, out objMedStoreWindowsVo,
                                                            Ismedwinpublic, blnQQ, m_blnWindowRelation, 0);
                                                        if (objMedStoreWindowsVo == null)
                                                        {
                                                            strOutMessage = "分配： 配发药窗口出现异常，可能窗口全部关闭，不能结账。";
                                                            LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                                            LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                                            return -6;
                                                        }
                                                        strRecipeSendWinID = objMedStoreWindowsVo.m_strWindowID;
                                                        strRecipeSendSupplyWinID = objMedStoreWindowsVo.m_strSendWindowID;
                                                        strRecipeSendSupplyWinName = objMedStoreWindowsVo.m_strSendWindowName;
                                                        intWindowOrder = objMedStoreWindowsVo.m_intWindowOrderNo;
                                                    }
                                                    else//获取发药窗口
                                                    {
                                                        // The dispensing window id is already known here, so
                                                        // only the supply window id, name and order number
                                                        // are taken from the result.
                                                        objChargeSV.lngGetSendWindowInfoByWindowid(null, strMedstoreID, strRecipeSendWinID, p_strHjalririaId, ref objMedStoreWindowsVo);
                                                        if (objMedStoreWindowsVo == null)
                                                        {
                                                            strOutMessage = "分配： 配发药窗口出现异常，可能窗口全部关闭，不能结账。";
                                                            LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                                            LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                                            return -6;
                                                        }
                                                        strRecipeSendSupplyWinID = objMedStoreWindowsVo.m_strSendWindowID;
                                                        strRecipeSendSupplyWinName = objMedStoreWindowsVo.m_strSendWindowName;
                                                        intWindowOrder = objMedStoreWindowsVo.m_intWindowOrderNo;


                                                    }

                                                }

                                            }
                                            else
                                            {
                                                // m_strGetwinid returned a window directly, so all
                                                // four values come from it.
                                                strRecipeSendWinID = objMedStoreWindowsVo.m_strWindowID;
                                                strRecipeSendSupplyWinID = objMedStoreWindowsVo.m_strSendWindowID;
                                                strRecipeSendSupplyWinName = objMedStoreWindowsVo.m_strSendWindowName;
                                                intWindowOrder = objMedStoreWindowsVo.m_intWindowOrderNo;
                                            }
                                            // A missing window id is stored as a single space for
                                            // both the dispensing and supply ids, with an empty
                                            // name, so later string comparisons and records see a
                                            // non-null value.
                                            if (strRecipeSendWinID == null || strRecipeSendWinID.Trim() == "")
                                            {
                                                strRecipeSendWinID = " ";
                                                strRecipeSendSupplyWinID = " "; //配药窗口
                                                strRecipeSendSupplyWinName = "";  //发药窗口
                                            }

                                            // A dispensing record is created once for each
                                            // distinct triple of store, dispensing window and
                                            // prescription id. A later line with the same triple
                                            // only gets the store and window written onto its
                                            // detail.
                                            FindMedStoreID = false;//确认是否存在药剂科和发药窗口和处方标志相同的判定。
                                            for (int j = 0; j < AlMedWin.Count; j++)
                                            {
                                                //药剂科和发药窗口和处方标志相同的判定。
                                                if (AlMedWin[j].ToString() == strMedstoreID
                                                    && AlMedWinForSend[j].ToString() == strRecipeSendWinID
                                                    && AlMedWinID[j].ToString().Trim() == objRecipeDetail_VO.m_strOutpatRecipeID.Trim())
                                                {
                                                    FindMedStoreID = true;
                                                    break;
                                                }
                                            }

                                            if (!FindMedStoreID)
                                            {
                                                // The four lists are appended together, so index j
                                                // stays aligned across them.
                                                AlMedWin.Add(strMedstoreID);
                                                AlMedWinID.Add(objRecipeDetail_VO.m_strOutpatRecipeID);
                                                AlMedWinForSend.Add(strRecipeSendWinID);
                                                AlMedSendWinForSend.Add(strRecipeSendSupplyWinID);

                                                //以药剂科为单位生成发药配药数据	
                                                clsMedrecipesend_VO objMedrecipesend_VO = new clsMedrecipesend_VO();
                                                objMedrecipesend_VO.m_strOUTPATRECIPEID_CHR = objRecipeDetail_VO.m_strOutpatRecipeID;
                                                objMedrecipesend_VO.m_intPSTATUS_INT = 1;  // 刚收完费可以发药，此状态应为待调配
                                                objMedrecipesend_VO.m_strRECIPETYPE_INT = objRecipeDetail_VO.strType.Trim();
                                                // The send date uses the database time captured once
                                                // for the call, formatted yyyy-MM-dd HH:mm:ss, and
                                                // the sender is the web employee id.
                                                objMedrecipesend_VO.m_strSENDDATE_DAT = CurTime.ToString("yyyy-MM-dd HH:mm:ss");//发药日期
                                                objMedrecipesend_VO.m_strSENDEMP_CHR = strEmpID;
                                                objMedrecipesend_VO.m_strMedstroeID_CHR = strMedstoreID;
                                                objMedrecipesend_VO.m_strWINDOWID_CHR = strRecipeSendWinID;
                                                objMedrecipesend_VO.m_strSendWINDOWID_CHR = strRecipeSendSupplyWinID;
                                                objMedrecipesend_VO.m_strSendWINDOWName_VCHR = strRecipeSendSupplyWinName;
                                                objMedrecipesend_VO.Sortno = intWindowOrder.ToString();
                                                objMedrecipesend_VO.m_strTREATDATE_DAT = "";//就诊时间
                                                objMedrecipesend_VO.m_strTREATEMP_CHR = "";

                                                // With strSendWinNo at "1", a "0001" record gets
                                                // flag "0" and a fresh serial number and joins the
                                                // audit-finished list. Other types get flag "1" and
                                                // join the other list.
                                                if (objMedrecipesend_VO.m_strRECIPETYPE_INT == "0001")//西药能自动发药，启用发药审核的需要同步保存审核发药完成
                                                {
                                                    if (strSendWinNo == "1" || strSendWinNo == "4")
                                                    {
                                                        //更改类型为000（只配发）
                                                        objMedrecipesend_VO.m_strFlag = "0";
                                                        // m_mthGetSerNO is called once per new "0001"
                                                        // record, so each such record gets its own serial
                                                        // number.
                                                        objChargeSV.m_mthGetSerNO(null, out strRecipeSendSaveSerno);
                                                        objMedrecipesend_VO.m_strSerNO = strRecipeSendSaveSerno;
                                                        alMedRecipeSendSaveAuditFinish.Add(objMedrecipesend_VO);
                                                    }
                                                    else
                                                    {
                                                        objMedrecipesend_VO.m_strFlag = "1";
                                                        alMedRecipeSendSaveNoAuditFinish.Add(objMedrecipesend_VO);
                                                    }
                                                }
                                                else
                                                {
                                                    objMedrecipesend_VO.m_strFlag = "1";
                                                    alMedRecipeSendSaveNoAuditFinish.Add(objMedrecipesend_VO);
                                                }
                                                // Each new record also goes into alMedRecipeSend,
                                                // whichever audit list it joined.
                                                alMedRecipeSend.Add(objMedrecipesend_VO);
                                            }

                                            //药剂科存入 处方实体
                                            objRecipeDetail_VO.strMedstroeID = strMedstoreID;

                                            //发药窗口
                                            objRecipeDetail_VO.strWindowsID = strRecipeSendWinID;
                                        }
                                        else//不自动发药或配药处方
                                        {
                                            // Lines without a store carry a single space as store
                                            // and window.
                                            objRecipeDetail_VO.strMedstroeID = " ";
                                            objRecipeDetail_VO.strWindowsID = " ";

                                        }
                                        // The charge item mirrors the row for invoice and
                                        // accounting classification. Its quantity is the raw col2,
                                        // not the detail's multiplied quantity, until the
                                        // CMInvoTypeIDArr step below.
                                        clsOutPatientChargeItem_VO Items = new clsOutPatientChargeItem_VO();//增加处方的HIS对象
                                        Items.ItemID = dtbl.Rows[i]["col11"].ToString().Trim();
                                        Items.InvTypeID = dtbl.Rows[i]["col9"].ToString().Trim();
                                        Items.CalcTypeID = dtbl.Rows[i]["col16"].ToString().Trim();
                                        Items.ExecDeptID = objRecipeDetail_VO.m_strExecDeptID;
                                        Items.Qty = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col2"]);
                                        Items.Price = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col7"]);
                                        Items.Scale = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col15"]);
                                        Items.Total = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col8"]);
                                        Items.RecipeID = dtbl.Rows[i]["col27"].ToString().Trim();
                                        Items.ItemCode = dtbl.Rows[i]["col1"].ToString().Trim();
                                        Items.QueryCode = dtbl.Rows[i]["col1"].ToString().Trim();
                                        Items.ItemName = dtbl.Rows[i]["col3"].ToString().Trim();
                                        Items.InvTypeName = dtbl.Rows[i]["col4"].ToString().Trim();
                                        Items.Standard = dtbl.Rows[i]["col5"].ToString().Trim();
                                        Items.Unit = dtbl.Rows[i]["col6"].ToString().Trim();
                                        Items.ScaleVal = dtbl.Rows[i]["col14"].ToString().Trim();
                                        Items.SBTotal = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col24"]);
                                        Items.YBItemCode = dtbl.Rows[i]["col35"].ToString().Trim();
                                        Items.YBCateCode = m_strGetYBCateID(Items.InvTypeID);//发票分类
                                        Items.strDosage = dtbl.Rows[i]["col20"].ToString().Trim();
                                        Items.PreDays = dtbl.Rows[i]["col21"].ToString().Trim();
                                        // An empty executing department becomes "*" on the charge
                                        // item only; the detail keeps col39 as read.
                                        if (Items.ExecDeptID == "")//无特定执行科室
                                        {
                                            Items.ExecDeptID = "*";
                                        }
                                        // Items whose col9 category is in CMInvoTypeIDArr multiply
                                        // their quantity by decMuti, so col2 5 with decMuti 2
                                        // gives 10.
                                        if (CMInvoTypeIDArr.IndexOf(Items.InvTypeID) >= 0)
                                        {
                                            Items.Qty = Items.Qty * decMuti;//中药材数量乘倍数
                                        }
                                        // When col12 is "1", price and quantity swap in the detail
                                        // and the charge item copies the swapped values over its
                                        // own. For col2 35 and col7 1 the result is price 35 and
                                        // quantity 1. On a multiplied "0002" row the multiplied
                                        // quantity becomes the price.
                                        if (dtbl.Rows[i]["col12"].ToString() == "1")//是否单价计算
                                        {//主外组合SOCKET项目（数量和单价取反)
                                            decimal pricetemp = objRecipeDetail_VO.decPrice;
                                            objRecipeDetail_VO.decPrice = objRecipeDetail_VO.decQuantity;
                                            objRecipeDetail_VO.decQuantity = pricetemp;
                                            Items.Price = objRecipeDetail_VO.decPrice;
                                            Items.Qty = objRecipeDetail_VO.decQuantity;
                                        }
                                        // col54 equal to the Chinese word for yes gives 1; any
                                        // other text gives 0.
                                        Items.m_intIsPatMed = dtbl.Rows[i]["col54"].ToString().Trim() == "是" ? 1 : 0;//是否自备药
                                        Items.RecipeType = objRecipeDetail_VO.strType;
                                        // Department and doctor come from the first payable row
                                        // for every item.
                                        Items.m_strDeptId = dtblOutHaveToPay.Rows[0]["bqdm"].ToString().Trim();
                                        Items.m_strDeptName = dtblOutHaveToPay.Rows[0]["bqmc"].ToString().Trim();
                                        Items.m_strDocId = dtblOutHaveToPay.Rows[0]["diagdr_chr"].ToString().Trim();
                                        Items.m_strDocName = dtblOutHaveToPay.Rows[0]["ysmc"].ToString().Trim();
                                        //追加药医嘱
                                        if (MedInvoCatArr.IndexOf(Items.InvTypeID) >= 0)
                                        {
                                            //追加药用量
                                            Items.m_strOneUseDosage = Items.strDosage + dtbl.Rows[i]["col22"].ToString().Trim();
                                            //追加药频次编码
                                            Items.m_strFreqId = objRecipeDetail_VO.strFrequencyID;
                                            // For MedInvoCatArr categories the item also gets
                                            // dosage text (col20 plus the col22 unit) and the
                                            // frequency and usage names looked up for
                                            // p_strHjalririaId.
                                            Items.m_strFreqName = m_mthFindFreqNameByID(objRecipeDetail_VO.strFrequencyID, p_strHjalririaId);
                                            Items.m_strUsageId = objRecipeDetail_VO.strUsageID;
                                            Items.m_strUsageName = m_mthFindUsageNameByID(objRecipeDetail_VO.strUsageID, p_strHjalririaId);
                                        }

                                        AlChargeItems.Add(Items);//存放常规收费项

                                        // col36 equal to "&" marks a default charge item.
                                        objRecipeDetail_VO.blDefaultChargeItem = dtbl.Rows[i]["col36"].ToString().Trim() == "&" ? true : false;
                                        objRecipeDetail_VO.m_intIsPatMed = dtbl.Rows[i]["col54"].ToString().Trim() == "是" ? 1 : 0;//是否自备药
                                        AlChargeDetail.Add(objRecipeDetail_VO);
                                    }
                                    else //其他处方
                                    {
                                        #region 处方

                                        //获取附材挂在医嘱处方上的关联ID串
                                        string strid = dtbl.Rows[i]["col28"].ToString().Trim();
                                        //拷贝医嘱ID
                                        string strOldOrderId = strid;
                                        //取得医嘱ID
                                        int index = strid.IndexOf("&");
                                        // In the order branch col28 holds the order reference, and
                                        // the part before the first "&" is the order id. For
                                        // example, "A100&B7" gives "A100", while a value without
                                        // "&" is used whole. The full text with "[PK]" removed is
                                        // the key into hasOrderID.
                                        if (index >= 0)
                                        {
                                            strid = strid.Substring(0, index);
                                        }
                                        //医嘱的数量
                                        decimal dOrderQty = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col2"]);

                                        //生成医嘱明细对象
                                        clsOutpatientOrderRecipeDe_VO objOrderRecipeVO = new clsOutpatientOrderRecipeDe_VO();
                                        objOrderRecipeVO.m_strOutpatRecipeID = dtbl.Rows[i]["col27"].ToString().Trim();
                                        // Row and bill numbers are the row index i, which every
                                        // component of this order reuses.
                                        objOrderRecipeVO.m_strRowNo = i.ToString();//处方笺上的流水号 此处为SOCKET中的RowNo
                                        objOrderRecipeVO.m_strBillNo = i.ToString();
                                        objOrderRecipeVO.m_strTableIndex = dtbl.Rows[i]["col38"].ToString().Trim();
                                        objOrderRecipeVO.m_strOrderID = dtbl.Rows[i]["col11"].ToString().Trim();
                                        objOrderRecipeVO.m_strOrderName = dtbl.Rows[i]["col3"].ToString().Trim();
                                        objOrderRecipeVO.m_strOrderSpec = dtbl.Rows[i]["col5"].ToString().Trim();
                                        objOrderRecipeVO.m_decQty = dOrderQty;
                                        objOrderRecipeVO.m_strAttachID = dtbl.Rows[i]["col23"].ToString().Trim();
                                        objOrderRecipeVO.m_strSampleID = dtbl.Rows[i]["col51"].ToString().Trim();
                                        objOrderRecipeVO.m_strCheckPartID = dtbl.Rows[i]["col48"].ToString().Trim();//检查部位
                                        objOrderRecipeVO.m_decPriceMny = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col7"]);
                                        objOrderRecipeVO.m_decTotalMny = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col8"]);

                                        objOrderRecipeVO.m_strAttachOrderID = strid;
                                        objOrderRecipeVO.m_decAttachOrderBaseNum = 1;
                                        objOrderRecipeVO.m_strDesc = dtbl.Rows[i]["col26"].ToString().Trim();
                                        objOrderRecipeVO.m_strCheckPartID = dtbl.Rows[i]["col48"].ToString().Trim();//检查部位
                                        // A zero order quantity is raised to 1 only after m_decQty
                                        // was set, so the order keeps 0 while the per-unit insured
                                        // amount divides by 1. For example, col24 12.00 with
                                        // quantity 3 gives 4.00, and with quantity 0 gives 12.00.
                                        if (dOrderQty == 0)//中间包装单位可能数量为0
                                        {
                                            dOrderQty = 1;
                                        }
                                        objOrderRecipeVO.m_decSbBaseMny = clsPublic.m_decConvertObjToDecimal(dtbl.Rows[i]["col24"]) / dOrderQty;
                                        objOrderRecipeVO.m_strExecDeptName = dtbl.Rows[i]["col37"].ToString().Trim();
                                        objOrderRecipeVO.m_strExecDeptID = dtbl.Rows[i]["col39"].ToString().Trim();
                                        #region 加急
                                        // col47 "1" sets the urgent flag; any other value gives
                                        // "0".
                                        if (dtbl.Rows[i]["col47"].ToString().Trim() == "1")
                                        {
                                            objOrderRecipeVO.m_strQuickflag = "1";
                                        }
                                        else
                                        {
                                            objOrderRecipeVO.m_strQuickflag = "0";
                                        }
                                        #endregion

                                        //8全部项目医嘱 1常规 2检查 3检验 4手术 6其他
                                        clsOrder_VO objOrderVo = hasOrderID[strOldOrderId.Replace("[PK]", "")] as clsOrder_VO;
                                        // An order reference missing from hasOrderID, or stored as
                                        // something other than clsOrder_VO, ends the check with
                                        // -6.
                                        if (objOrderVo == null)
                                        {
                                            strOutMessage = "诊疗项目设置不正确(为空)，请与管理员联系。";
                                            LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                            LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                            return -6;
                                        }
                                        DataRow tmpDataRow = null;
                                        // Each row of the order's EntryDT becomes one charge
                                        // detail and one charge item. All of them share the
                                        // prescription id, relation number i and bill number i.
                                        for (int j = 0; j < objOrderVo.EntryDT.Rows.Count; j++)
                                        {
                                            tmpDataRow = objOrderVo.EntryDT.Rows[j];
                                            clsRecipeDetail_VO objRecipeDetail = new clsRecipeDetail_VO();

                                            //处方号 
                                            objRecipeDetail.m_strOutpatRecipeID = objOrderRecipeVO.m_strOutpatRecipeID;
                                            objRecipeDetail.strRowNO2 = i.ToString();//处方上的流水号(此号作为处方关系,为生成成套项目明细中的BILLNO所用)   
                                            objRecipeDetail.strBillNO = i.ToString();

                                            // New-concept pricing builds everything from the
                                            // entry's catalogue columns. The other branch first
                                            // tries values stored on the entry and falls back to
                                            // the same calculation.
                                            if (blnIsNewConception)//新概念处方
                                            {
                                                #region 计算实际的扣率业务
                                                objRecipeDetail.strRowNO = i.ToString();//此处为SOCKET中的RowNo            
                                                objRecipeDetail.decDiscount = clsPublic.m_decConvertObjToDecimal(tmpDataRow["precent_dec"]);//扣率 [百分]
                                                // With blnRecipeReUseFlag set, the entry's price
                                                // column is tried first; if reading or converting it
                                                // throws, the catalogue price is used instead.
                                                if (blnRecipeReUseFlag)//多次调用
                                                {
                                                    try
                                                    {
                                                        objRecipeDetail.decPrice = clsPublic.m_decConvertObjToDecimal(tmpDataRow["price"]);//项目单价
                                                    }
                                                    catch
                                                    {
                                                        // For opchargeflg_int "1" the price is itemprice_mny
                                                        // divided by packqty_dec, rounded to 4 places, so 10
                                                        // over 3 gives 3.3333. Otherwise itemprice_mny is
                                                        // taken as is.
                                                        if (tmpDataRow["opchargeflg_int"].ToString().Trim() == "1")//中间包装单位
                                                        {
                                                            objRecipeDetail.decPrice = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(tmpDataRow["itemprice_mny"].ToString()) / clsPublic.m_decConvertObjToDecimal(tmpDataRow["packqty_dec"].ToString()), 4);
                                                        }
                                                        else
                                                        {
                                                            objRecipeDetail.decPrice = clsPublic.m_decConvertObjToDecimal(tmpDataRow["itemprice_mny"]);  //价格
                                                        }
                                                    }

                                                }
                                                else//单次调用
                                                {
                                                    // The single-call path goes straight to the
                                                    // catalogue price, with the same division by
                                                    // packqty_dec for opchargeflg_int "1".
                                                    if (tmpDataRow["opchargeflg_int"].ToString().Trim() == "1")//中间包装单位
                                                    {
                                                        objRecipeDetail.decPrice = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(tmpDataRow["itemprice_mny"].ToString()) / clsPublic.m_decConvertObjToDecimal(tmpDataRow["packqty_dec"].ToString()), 4);
                                                    }
                                                    else
                                                    {
                                                        objRecipeDetail.decPrice = clsPublic.m_decConvertObjToDecimal(tmpDataRow["itemprice_mny"]);  //价格
                                                    }
                                                }
                                                // Quantity is totalqty_dec times the order quantity,
                                                // which is at least 1 by now. Price is then rounded
                                                // to 2 places, and the sum is their product rounded
                                                // to 2 places. So 3.3333 becomes 3.33, and 2 times 3
                                                // gives 6, for a sum of 19.98.
                                                objRecipeDetail.decQuantity = clsPublic.m_decConvertObjToDecimal(tmpDataRow["totalqty_dec"]) * dOrderQty;  //数量
                                                objRecipeDetail.decPrice = clsPublic.m_decRound(objRecipeDetail.decPrice, 2);
                                                objRecipeDetail.decSumMoney = clsPublic.m_decRound(objRecipeDetail.decQuantity * objRecipeDetail.decPrice, 2);  //总金额 
                                                objRecipeDetail.strCharegeItemID = tmpDataRow["itemid_chr"].ToString();     //取得项目Id 
                                                objRecipeDetail.strUsageID = "";                                             // 药用途[药物项目用途]
                                                objRecipeDetail.strFrequencyID = "";                                        //药频次代码[药物项目频次]
                                                objRecipeDetail.strDosage = "";                                             //药单次用量[药剂量]
                                                objRecipeDetail.strDays = "1";                                 //药天数 
                                                objRecipeDetail.strType = dtbl.Rows[i]["col38"].ToString().Trim().PadLeft(4, '0');     //收费类别 CHARGETYPETABLE

                                                objRecipeDetail.strApplyID = "";                                               //检查申请单号    

                                                objRecipeDetail.strCMedicineUsage = "";                                     //中药煎服方法[药物项目中药煎服方法]
                                                objRecipeDetail.strHYPETEST_INT = "0";                                      //是否皮试  
                                                objRecipeDetail.strDESC_VCHR = "";  //  备注

                                                objRecipeDetail.m_strItemspec = tmpDataRow["ITEMSPEC_VCHR"].ToString();     //规格
                                                objRecipeDetail.m_decDosage = new decimal(0.0);                             //单次用量
                                                objRecipeDetail.m_strDosageunit = "";                                //单位

                                                // The attachment parent is the order id with "[PK]"
                                                // removed.
                                                objRecipeDetail.m_strATTACHPARENTID_VCHR = strid.Replace("[PK]", ""); //附材挂到了医嘱上

                                                objRecipeDetail.m_decAttachitembasenum = new decimal(0.0);                             //附材.
                                                objRecipeDetail.m_strUSAGEPARENTID_VCHR = "";
                                                objRecipeDetail.m_decUsageitembasenum = new decimal(0.0);                              //附材基本数
                                                objRecipeDetail.m_strItemname = tmpDataRow["itemname"].ToString();
                                                objRecipeDetail.strUint = tmpDataRow["ITEMUNIT_CHR"].ToString();   //项目单位         
                                                objRecipeDetail.m_intDeptmed = 0;  // 非药剂科,需要配药与发药
                                                objRecipeDetail.m_strOrderID = strid;
                                                objRecipeDetail.m_decOrderBaseNum = 1; //医嘱的基本数量
                                                objRecipeDetail.m_strExecDeptID = dtbl.Rows[i]["col39"].ToString().Trim();
                                                objRecipeDetail.m_strExecDeptName = dtbl.Rows[i]["col37"].ToString().Trim();
                                                #endregion
                                            }
                                            else
                                            {
                                                // Stored-entry path: a missing column or failed
                                                // conversion anywhere in this block drops into the
                                                // catch. The catch rebuilds the values from
                                                // catalogue columns like the new-concept path, using
                                                // row number i and no application id or note.
                                                try
                                                {
                                                    objRecipeDetail.strRowNO = tmpDataRow["rowno_chr"].ToString();     //明细的ROWNO
                                                    objRecipeDetail.decPrice = clsPublic.m_decConvertObjToDecimal(tmpDataRow["price"]);  //价格
                                                    // The stored quantity is used as is here, not
                                                    // multiplied by the order quantity.
                                                    objRecipeDetail.decQuantity = clsPublic.m_decConvertObjToDecimal(tmpDataRow["quantity"]);  //数量
                                                    objRecipeDetail.decSumMoney = clsPublic.m_decRound(objRecipeDetail.decQuantity * objRecipeDetail.decPrice, 2);  //总金额 
                                                    objRecipeDetail.strApplyID = (tmpDataRow["attachid_vchr"].ToString());      //检查申请单号              
                                                    objRecipeDetail.strDESC_VCHR = tmpDataRow["itemusagedetail_vchr"].ToString();      //备注信息
                                                    objRecipeDetail.m_strItemspec = tmpDataRow["spec"].ToString();    //规格
                                                    objRecipeDetail.strUint = tmpDataRow["unit"].ToString();     //项目单位      
                                                    objRecipeDetail.m_strOrderID = (tmpDataRow["orderid_vchr"].ToString());//收费医嘱ID
                                                    objRecipeDetail.m_decOrderBaseNum = clsPublic.m_decConvertObjToDecimal(tmpDataRow["orderbasenum_dec"]);  //收费医嘱基本数量
                                                    // For table index "3" with an executing department
                                                    // on the entry, that department is used; otherwise
                                                    // the row's col39 and col37 are used.
                                                    if (objOrderRecipeVO.m_strTableIndex == "3" && tmpDataRow["execdeptid_chr"].ToString().Trim() != string.Empty) //检验
                                                    {
                                                        objRecipeDetail.m_strExecDeptID = tmpDataRow["execdeptid_chr"].ToString();
                                                        objRecipeDetail.m_strExecDeptName = tmpDataRow["execdeptname_vchr"].ToString();
                                                    }
                                                    else
                                                    {
                                                        objRecipeDetail.m_strExecDeptID = dtbl.Rows[i]["col39"].ToString().Trim();
                                                        objRecipeDetail.m_strExecDeptName = dtbl.Rows[i]["col37"].ToString().Trim();
                                                    }
                                                }
                                                catch
                                                {
                                                    objRecipeDetail.strRowNO = i.ToString();     //明细的ROWNO
                                                    if (tmpDataRow["opchargeflg_int"].ToString().Trim() == "1")//中间包装单位
                                                    {
                                                        objRecipeDetail.decPrice = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(tmpDataRow["itemprice_mny"].ToString()) / clsPublic.m_decConvertObjToDecimal(tmpDataRow["packqty_dec"].ToString()), 4);
                                                    }
                                                    else
                                                    {
                                                        objRecipeDetail.decPrice = clsPublic.m_decConvertObjToDecimal(tmpDataRow["itemprice_mny"]);  //价格
                                                    }
                                                    objRecipeDetail.decPrice = clsPublic.m_decRound(objRecipeDetail.decPrice, 2);
                                                    objRecipeDetail.decQuantity = clsPublic.m_decConvertObjToDecimal(tmpDataRow["totalqty_dec"]) * dOrderQty;  //数量
                                                    objRecipeDetail.decSumMoney = clsPublic.m_decRound(objRecipeDetail.decQuantity * objRecipeDetail.decPrice, 2);  //总金额 
                                                    objRecipeDetail.strApplyID = "";      //检查申请单号 重试处方时不接受申请单号              
                                                    objRecipeDetail.strDESC_VCHR = "";      //备注信息
                                                    objRecipeDetail.m_strItemspec = tmpDataRow["ITEMSPEC_VCHR"].ToString();    //规格
                                                    objRecipeDetail.strUint = tmpDataRow["ITEMUNIT_CHR"].ToString();     //项目单位      
                                                    objRecipeDetail.m_strOrderID = strid;//收费医嘱ID
                                                    objRecipeDetail.m_decOrderBaseNum = 1;  //收费医嘱基本数量
                                                    // The fallback tests for the execdeptid_chr column
                                                    // first, since a missing column may be what sent
                                                    // control here.
                                                    if (objOrderVo.EntryDT.Columns.Contains("execdeptid_chr"))
                                                    {
                                                        if (objOrderRecipeVO.m_strTableIndex == "3" && tmpDataRow["execdeptid_chr"].ToString().Trim() != string.Empty) //检验
                                                        {
                                                            objRecipeDetail.m_strExecDeptID = tmpDataRow["execdeptid_chr"].ToString();
                                                            objRecipeDetail.m_strExecDeptName = tmpDataRow["execdeptname_vchr"].ToString();
                                                        }
                                                        else
                                                        {
                                                            objRecipeDetail.m_strExecDeptID = dtbl.Rows[i]["col39"].ToString().Trim();
                                                            objRecipeDetail.m_strExecDeptName = dtbl.Rows[i]["col37"].ToString().Trim();

                                                        }
                                                    }
                                                    else
                                                    {
                                                        objRecipeDetail.m_strExecDeptID = dtbl.Rows[i]["col39"].ToString().Trim();
                                                        objRecipeDetail.m_strExecDeptName = dtbl.Rows[i]["col37"].ToString().Trim();
                                                    }
                                                }
                                                // Discount and item id are read after the try or
                                                // catch, so both paths share them. A missing
                                                // precent_dec or itemid_chr column here throws to
                                                // the -8 handler.
                                                objRecipeDetail.decDiscount = clsPublic.m_decConvertObjToDecimal(tmpDataRow["precent_dec"]);//扣率 [百分]                                                     
                                                objRecipeDetail.strCharegeItemID = tmpDataRow["itemid_chr"].ToString();     //取得项目Id 
                                                objRecipeDetail.strUsageID = "";                                             // 药用途[药物项目用途]
                                                objRecipeDetail.strFrequencyID = "";                                        //药频次代码[药物项目频次]
                                                objRecipeDetail.strDosage = "";                                             //药单次用量[药剂量]
                                                objRecipeDetail.strDays = "1";                                 //药天数 
                                                objRecipeDetail.strType = dtbl.Rows[i]["col38"].ToString().Trim().PadLeft(4, '0');     //收费类别 CHARGETYPETABLE
                                                objRecipeDetail.strCMedicineUsage = "";                                     //中药煎服方法[药物项目中药煎服方法]
                                                objRecipeDetail.strHYPETEST_INT = "0";                                      //是否皮试                                            

                                                objRecipeDetail.m_decDosage = new decimal(0.0);                             //单次用量
                                                objRecipeDetail.m_strDosageunit = "";                                //单位

                                                objRecipeDetail.m_strATTACHPARENTID_VCHR = strid.Replace("[PK]", ""); //附材挂到了医嘱上

                                                objRecipeDetail.m_decAttachitembasenum = new decimal(0.0);                             //附材.
                                                objRecipeDetail.m_strUSAGEPARENTID_VCHR = "";
                                                objRecipeDetail.m_decUsageitembasenum = new decimal(0.0);                              //附材基本数
                                                objRecipeDetail.m_strItemname = tmpDataRow["itemname"].ToString();

                                                objRecipeDetail.m_intDeptmed = 0;  // 非药剂科,需要配药与发药

                                            }


                                            // Order-set components get unit type "0" with an empty
                                            // scale.
                                            objRecipeDetail.UnitType = "0";     // 是不是管控药品
                                            objRecipeDetail.UnitScale = "";     // 是不是管控药品

                                            // The order header is copied onto each component: id,
                                            // name, unit price, total, and the quantity as set
                                            // before any raise to 1.
                                            objRecipeDetail.OrderID = objOrderRecipeVO.m_strOrderID;
                                            objRecipeDetail.OrderName = objOrderRecipeVO.m_strOrderName;
                                            objRecipeDetail.OrderPrice = objOrderRecipeVO.m_decPriceMny;
                                            objRecipeDetail.OrderAmount = objOrderRecipeVO.m_decQty;
                                            objRecipeDetail.OrderSum = objOrderRecipeVO.m_decTotalMny;

                                            objRecipeDetail.m_intIsPatMed = 0;//是否自备药
                                            AlChargeDetail.Add(objRecipeDetail);
                                            #region his对象增加
                                            // The component's charge item takes its invoice type,
                                            // accounting type and insurance code from the entry,
                                            // and its amounts from the detail just built.
                                            clsOutPatientChargeItem_VO TempItems = new clsOutPatientChargeItem_VO();
                                            TempItems.ItemID = objRecipeDetail.strCharegeItemID;
                                            TempItems.InvTypeID = tmpDataRow["itemopinvtype_chr"].ToString();
                                            TempItems.CalcTypeID = tmpDataRow["itemopcalctype_chr"].ToString();
                                            TempItems.ExecDeptID = objRecipeDetail.m_strExecDeptID;
                                            TempItems.Qty = objRecipeDetail.decQuantity;
                                            TempItems.Price = objRecipeDetail.decPrice;
                                            TempItems.Scale = objRecipeDetail.decDiscount;
                                            TempItems.Total = objRecipeDetail.decSumMoney;
                                            TempItems.RecipeType = objRecipeDetail.strType;
                                            TempItems.ItemCode = tmpDataRow["itemcode_vchr"].ToString();
                                            TempItems.QueryCode = tmpDataRow["itemcode_vchr"].ToString();
                                            TempItems.ItemName = objRecipeDetail.m_strItemname;
                                            TempItems.InvTypeName = dtbl.Rows[i]["col4"].ToString().Trim(); ;
                                            TempItems.strDosage = dtbl.Rows[i]["col20"].ToString().Trim();
                                            TempItems.PreDays = dtbl.Rows[i]["col21"].ToString().Trim();
                                            TempItems.Standard = objRecipeDetail.m_strItemspec;
                                            TempItems.Unit = objRecipeDetail.strUint;
                                            // ScaleVal is the discount followed by "%". SBTotal is
                                            // the sum times the discount over 100, rounded to 2
                                            // places, so 19.98 at 80 gives 15.98.
                                            TempItems.ScaleVal = objRecipeDetail.decDiscount.ToString() + "%";
                                            TempItems.SBTotal = clsPublic.m_decRound(objRecipeDetail.decSumMoney * objRecipeDetail.decDiscount / 100, 2);
                                            TempItems.YBItemCode = tmpDataRow["insuranceid_chr"].ToString();
                                            TempItems.YBCateCode = m_strGetYBCateID(TempItems.InvTypeID);//发票分类
                                            // An empty executing department becomes "*", as it
                                            // does for ordinary items.
                                            if (TempItems.ExecDeptID == "")
                                            {
                                                TempItems.ExecDeptID = "*";
                                            }
                                            TempItems.m_intIsPatMed = 0;//是否自备药
                                            TempItems.m_strDeptId = dtblOutHaveToPay.Rows[0]["bqdm"].ToString().Trim();
                                            TempItems.m_strDeptName = dtblOutHaveToPay.Rows[0]["bqmc"].ToString().Trim();
                                            TempItems.m_strDocId = dtblOutHaveToPay.Rows[0]["diagdr_chr"].ToString().Trim();
                                            TempItems.m_strDocName = dtblOutHaveToPay.Rows[0]["ysmc"].ToString().Trim();
                                            // Components carry no dosage, frequency or usage text.
                                            TempItems.m_strOneUseDosage = "";
                                            TempItems.m_strFreqId = "";
                                            TempItems.m_strFreqName = "";
                                            TempItems.m_strUsageId = "";
                                            TempItems.m_strUsageName = "";
                                            AlChargeItems.Add(TempItems);//存放常规收费项
                                            #endregion
                                        }

                                        // One order object per order row is collected in alItems,
                                        // after all its components are built.
                                        alItems.Add(objOrderRecipeVO);


                                        #endregion
                                    }
                                }
                                #region 构造发票分类
                                // Invoice categories are built from all charge items together with
                                // strJSHM; a result of -1 fails the check with -6.
                                ArrayList alInvocat = new ArrayList();
                                if (m_intGetInvoCatDet(p_strHjalririaId, strJSHM, AlChargeItems, out alInvocat) == -1)
                                {
                                    strOutMessage = "发票分类有误！";
                                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                    return -6;
                                }
                                #endregion
                                #region 构造核算分类
                                // Accounting categories are built from the same charge items, and
                                // a result of -1 also fails with -6.
                                ArrayList Caldt = null;
                                if (m_intGetCalcCatDet(AlChargeItems, p_strHjalririaId, out Caldt) == -1)
                                {
                                    strOutMessage = "核算分类有误！";
                                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                    return -6;
                                }
                                #endregion
                                #region 构造材料扣减，暂时放置处方检验里，不涉及数据库操作,若和收费业务挂钩则可放置收费业务中
                                // Material deduction works on the charge details. When it returns
                                // false, the message it set through the out parameter is replaced
                                // by a generic one.
                                ArrayList alMedDeduct = new ArrayList();
                                if (!m_blnGetMedDeduct(AlChargeDetail, out alMedDeduct, out strOutMessage, p_strHjalririaId))
                                {
                                    strOutMessage = "处方检验失败";
                                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                    LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-6"));
                                    return -6;
                                }
                                #endregion
                            }
                            catch (Exception)
                            {
                                // Any exception inside the build, including conversions and
                                // service calls, is reported as -8; the exception text is not
                                // logged.
                                strOutMessage = "处方检验失败";
                                LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                                LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-8"));
                                return -8;
                            }
                            #endregion


                        }
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Exceptions from outside the build block, including those rethrown after proxy
                // failures, log the full exception and return -5.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.ToString());
                strOutMessage = "未缴费处方检验失败";
                LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
                LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "-5"));
                return -5;
            }
            // Reaching here means every stage passed or nothing was payable. Both cases return 1
            // with whatever strOutMessage holds.
            LogText.Log2FileWarn(string.Format("[{0}]{1}", "strOutMessage", strOutMessage));
            LogText.Log2FileWarn(string.Format("[{0}]{1}", "lngRes", "1"));
            return 1;
        }
        #endregion
    }
}
