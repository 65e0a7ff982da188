/*
 * Settles one combined checkout. It turns the grid rows in p_dtDataGrid and the patient row in
 * p_dtBase into recipe headers, recipe details, charge items, dispensing-window send records and
 * LIS/PIS request data, then builds the invoice, payment and deduction lists and passes all of it
 * to m_lngReckoning_NEW_WebAPP in a single call. It reads and updates instance state shared with
 * the rest of the partial class, chiefly objHashTable, hasOrderID and hasMidPackItemID. Amounts
 * passed in p_inDataTableItem are compared with invoice categories computed from the charge items,
 * and the computed values win on any mismatch. Failures return -1 or a negative service code, with
 * a Chinese message in p_strOutMessage.
 */
using System;
using System.Collections;
using jalmeDor;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.Charge.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.CryptographyLib;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
namespace WcfBiz
{
    /// <summary>
    /// 复杂版体检系统和NHIS系统体检医嘱录入结帐,业务逻辑类
    /// </summary>
    public partial class clsCtl_VirtualPatient
    {
        /// <summary>
        /// 摘要: 组合处方结算结算 前处理数据；
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID 必填参数</param>
        /// <param name="p_strEmpId">操作员Id 必填参数 dt_BusinessInfo操作员Id</param>
        /// <param name="p_strInvoiceNo">发票号 必填参数</param>
        /// <param name="p_inDataTableItem">大额列表数据   dt_PaymentModeInfo ，YLFYZE 医疗费用总额，GRZFZE 个人自付总额，JBYLTCZF统筹自付总额,ZFFS 支付方式,YHQ 优惠券,JF 积分,BL 便利,CARD 赠送卡</param>
        /// <param name="p_dtBase">基本数据 dt_BasicInfo 参数</param>
        /// <param name="p_dtDataGrid">处方明细数据</param>
        /// <param name="p_strOutMessage">返回提示信息</param>
        private long m_mthReckoning(string p_strHjalririaId, string p_strEmpId, string p_strInvoiceNo, decimal zycfs,
                                   System.Data.DataTable p_inDataTableItem,
                                   System.Data.DataTable p_dtBase,
                                   System.Data.DataTable p_dtDataGrid,
                                   ref System.Data.DataTable p_dtOutBasic,
                                   ref System.Data.DataTable p_dtOutItem, ref System.Data.DataTable p_dtOutList, 
                                   System.Collections.ArrayList p_arrCouponList, int p_intUsePointSum, 
                                   System.Data.DataTable p_dtUserCard, System.Data.DataTable p_strOrderInfo, 
                                   out string p_strOutMessage, decimal p_decCangetByuse, bool p_blnIsNewOrder, bool blnIsUsedWeiXinYinXiao)
        {
            // lngRes stays -1 unless m_lngReckoning_NEW_WebAPP actually returns. Every early exit
            // inside the try block returns a literal -1, and an exception caught at the end also
            // leaves -1 as the result.
            long lngRes = -1L; //结算是否成功.

            p_strOutMessage = string.Empty; ;              //返回消息
            string strMessage = string.Empty;
            // The database clock is read once, outside the try block, so a failure here propagates
            // to the caller instead of becoming a message. The same dtmDB stamps a generated
            // recipe id, send dates, LIS order numbers, the sequence id and every invoice date,
            // keeping them consistent within one checkout.
            DateTime dtmDB = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();

            try
            {
                Inf_clsSvc_OPCharge_Query objSvr = null;
                // One query-service proxy is created per checkout and reused for medicine
                // properties, ward windows, store windows, send-window details and dispensing
                // serial numbers below.
                objSvr = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                // arlYZlist collects every send record created in the main loop.
                // arlMidYZRecipeList and arlYZRecipeList hold the same records split by their
                // flag, and all three are handed to m_lngReckoning_NEW_WebAPP.
                ArrayList arlYZlist = new ArrayList();
                ArrayList arlRecipeList = new ArrayList();         //收费项目明细
                ArrayList arlYZRecipeList = new ArrayList();       //发药处方数组
                // array_ywks, arrayGetWindow4, arrayGetWindow1 and arrayGetWindow2 are parallel
                // lists. Each new window assignment appends one entry to all four together, so
                // index i always describes the same store, recipe id, window and send window.
                ArrayList array_ywks = new ArrayList();            //药房存储数组
                ArrayList arrayGetWindow4 = new ArrayList();       //药窗对应处方ID
                ArrayList arrayGetWindow1 = new ArrayList();       //药品窗口ID
                ArrayList arrayGetWindow2 = new ArrayList();       //配发药窗口ID
                ArrayList arlMidYZRecipeList = new ArrayList();    //取药表中间指标数组（记录已分配药窗的处方id的数组）

                string strMedstroeID = string.Empty;               //药房ID
                string strSerNO = string.Empty;                    //流水号
                // Row 0 of p_dtBase is the single patient record the whole method reads. An empty
                // table throws here, inside the try, and the checkout ends as -1 with the
                // exception text.
                string strWINID = p_dtBase.Rows[0]["patientid_chr"].ToString().Trim(); //病人编号
                string strWINDOWAREA = p_dtBase.Rows[0]["bqdm"].ToString().Trim();    //所属病区
                List<string> arrMedCode = new List<string>();                        //药品编码
                string strRecipeID = "";

                // When recipes were already loaded into objHashTable, the id of the entry stored
                // under key 0 becomes the default recipe id. Otherwise the cfid column of the
                // patient row is used.
                if (objHashTable.Count > 0)
                {
                    strRecipeID = ((clsOutPatientRecipe_VO)objHashTable[0]).m_strOutpatRecipeID;
                }
                else
                {
                    strRecipeID = p_dtBase.Rows[0]["cfid"].ToString().Trim();
                }

                // Worked example for a missing id: an operator id of 0001234 contributes the four
                // characters from index 3, namely 1234, after the 14-character timestamp. An
                // operator id shorter than 7 characters makes Substring throw, and the outer catch
                // turns that into a failure message.
                if (string.IsNullOrEmpty(strRecipeID))
                {
                    // 处方号 //格式：年月日时分秒＋【操作员ID的第4位开始那4位】＝18位
                    strRecipeID = dtmDB.ToString("yyyyMMddHHmmss")
                                + p_strEmpId.Substring(3, 4);
                }


                // dectimes is the multiplier applied to a recipe detail's quantity. It is
                // recomputed for every row in the main loop, so one row's value never carries over
                // to the next.
                decimal dectimes = 1;

                #region  判断是否有公费药品、药品属性，是都有草药；
                // blnISyaop records whether any grid row's col9 appears in CMInvoTypeIDArr. It is
                // later passed to both store-window lookups.
                bool blnISyaop = false;


                // Rows are visited from last to first. The single-empty-row test sits inside the
                // loop, so a grid with exactly one row whose col11 is blank returns -1 with an
                // empty message, while an empty grid skips the loop entirely.
                for (int i = p_dtDataGrid.Rows.Count - 1; i >= 0; i--)
                {
                    if (p_dtDataGrid.Rows.Count == 1 && p_dtDataGrid.Rows[0]["col11"].ToString().Trim() == "")
                    {
                        return -1;      //空白的药品信息不用返回提示
                    }

                    //记录处方号
                    if (p_dtDataGrid.Rows[i]["col27"].ToString().Trim() == "" || p_dtDataGrid.Rows[i]["col42"].ToString().Trim() != "1")
                    {
                        // Rows without a recipe id, and every row whose col42 is not 1, are
                        // stamped with the default recipe id. Only col42 = 1 rows that already
                        // carry an id keep their own, so after this loop no row has an empty
                        // col27.
                        p_dtDataGrid.Rows[i]["col27"] = strRecipeID;
                    }

                    //获取当前处方项目类型
                    if (blnISyaop == false)
                    {
                        // Both the col9 test and the medicine-code collection run only while
                        // blnISyaop is still false. The row that sets the flag still adds its
                        // code, but rows visited after it add no codes to arrMedCode.
                        String srtTemp = p_dtDataGrid.Rows[i]["col9"].ToString().Trim(); //发票ID
                        if (CMInvoTypeIDArr.IndexOf(srtTemp) >= 0)  // "0002"
                        {
                            blnISyaop = true;
                        }
                        // 西药记录药品编码
                        if (p_dtDataGrid.Rows[i]["col38"].ToString() == "1")
                        {
                            arrMedCode.Add(p_dtDataGrid.Rows[i]["col11"].ToString().Trim());
                        }
                    }
                }
                #endregion
                // 获取药品属性
                Hashtable hashtable = new Hashtable();
                // The property lookup runs only when at least one col38 = 1 code was collected,
                // and the service fills hashtable by reference. m_blnCheckmedproperty is then
                // called with the grid and p_strHjalririaId in every case.
                if (arrMedCode.Count > 0)
                {
                    objSvr.m_lngGetMedProperty(arrMedCode, p_strHjalririaId, ref hashtable);
                } 
                m_blnCheckmedproperty(p_dtDataGrid, p_strHjalririaId);

                // blnIsNew is true when nothing was preloaded, or when any preloaded recipe has
                // intCreatetype 1. It decides later whether attached-order entries are priced from
                // catalogue columns or read from saved template columns.
                bool blnIsNew = false;
                Hashtable dictNewRecipe = new Hashtable();
                if (objHashTable.Count > 0)
                {
                    // dictNewRecipe maps each preloaded recipe id to its m_strRecipeType. The
                    // ContainsKey guard keeps the first type for a repeated id and avoids the
                    // exception Hashtable.Add raises on a duplicate key.
                    foreach (clsOutPatientRecipe_VO objRecipe in this.objHashTable.Values)
                    {
                        if (!dictNewRecipe.ContainsKey(objRecipe.m_strOutpatRecipeID))
                        {
                            dictNewRecipe.Add(objRecipe.m_strOutpatRecipeID, objRecipe.m_strRecipeType);
                        }
                        if (objRecipe.intCreatetype == 1)
                        {
                            blnIsNew = true;
                        }
                    }
                }
                else
                {
                    blnIsNew = true;
                }

                // arlRecipe collects the recipe headers handed to the final call. It stays empty
                // until after the main loop.
                ArrayList arlRecipe = new ArrayList();        //处方
                string strMedstroeIDTemp = "";

                // These four window values persist across loop iterations. A row that needs no
                // medicine store leaves them as the previous row set them, and
                // strLastSendWindowName after the loop is written into every recipe header.
                string strLastWindowId = "";
                string strLastSendWindowId = "";
                string strLastSendWindowName = "";
                int intLastSendWindowNo = 1;

                // strUseStoreFlag is set to "1" here and not reassigned in this method, so
                // western-medicine send records take the branch that draws a serial number.
                string strUseStoreFlag = "1";         //药房域标识

                // strRecipeType keeps the last type read from dictNewRecipe, or "0" if no row
                // matched. It is read per row at the window step and later written into a newly
                // created header.
                string strRecipeType = "0";
                Hashtable htRecipeType = new Hashtable(); //处方中每个处方ID对应的处方类型
                // erradvicelist gathers every clsRecipeDetail_VO, from both direct rows and
                // attached entries. recipeList gathers only the clsOutpatientOrderRecipeDe_VO
                // built from order rows.
                ArrayList erradvicelist = new ArrayList();    //医嘱明细
                ArrayList recipeList = new ArrayList();       //处方明细

                string strItemID1 = "";             //项目编号

                // In the main loop, rows with col38 of 1, 2 or 6 become direct recipe details plus
                // charge items. Every other row is an order whose entries in hasOrderID are
                // expanded into one recipe detail and one charge item each.
                int len10 = p_dtDataGrid.Rows.Count;
                for (int t = 0; t < len10; t++)
                {

                    if (p_dtDataGrid.Rows[t]["col38"].ToString() == "1"
                        || p_dtDataGrid.Rows[t]["col38"].ToString() == "2"
                        || p_dtDataGrid.Rows[t]["col38"].ToString() == "6")
                    {
                        clsRecipeDetail_VO objRecipeDetail = new clsRecipeDetail_VO();
                        strItemID1 = p_dtDataGrid.Rows[t]["col11"].ToString().Trim(); //明细项目基本信息中 项目ID

                        // col38 is left-padded to four digits, so 1, 2 and 6 become 0001, 0002 and
                        // 0006. Those padded codes are the recipe types compared in the rest of
                        // the loop.
                        objRecipeDetail.strRowNO = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col17"]).ToString();
                        objRecipeDetail.strType = p_dtDataGrid.Rows[t]["col38"].ToString().PadLeft(4, '0');
                        objRecipeDetail.decDiscount = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col15"]);
                        // For col42 = 1 rows the second row number is col13 without its first
                        // character, so col13 must be non-empty there. Other rows use the loop
                        // index t.
                        if (p_dtDataGrid.Rows[t]["col42"].ToString().Trim() == "1")
                        {
                            objRecipeDetail.strRowNO2 = p_dtDataGrid.Rows[t]["col13"].ToString().Trim().Substring(1);
                            objRecipeDetail.m_intDoctorFlag = 1; //医生一次性处方
                        }
                        else
                        {
                            objRecipeDetail.strRowNO2 = t.ToString();
                            objRecipeDetail.m_intDoctorFlag = 0;
                        }

                        //中医药处方协定处方
                        if (objRecipeDetail.strType == "0002" && CMInvoTypeIDArr.IndexOf(p_dtDataGrid.Rows[t]["col9"].ToString().Trim()) < 0)
                        {
                            objRecipeDetail.strType = "0001"; //中成药问题
                        }

                        bool blnIsNewRmo = false;
                        #region 处方倍数

                        // Worked example: a 0002 row with col2 = 10 and zycfs = 3 gets decQuantity
                        // 30. A zycfs of 0 or less, or any other type, resets the multiplier to 1.
                        // Only non-doctor rows with a multiplier above 1 have their grid totals
                        // rewritten.
                        if (objRecipeDetail.strType == "0002" && zycfs > 0)
                        {
                            dectimes = zycfs;

                            if (objRecipeDetail.m_intDoctorFlag == 0 && dectimes > 1)
                            {
                                blnIsNewRmo = true;
                            }

                        }
                        else
                        {
                            dectimes = 1;
                        }
                        #endregion

                        objRecipeDetail.decQuantity = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col2"]) * dectimes;
                        objRecipeDetail.decPrice = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col7"]);
                        objRecipeDetail.strBillNO = t.ToString();
                        // With price 0.5 and quantity 30, col8 becomes 15.00. With col15 = 80,
                        // col24 becomes 15.00 × 80 / 100 = 12.00. The write-back matters because
                        // decSumMoney and the charge item total both read col8 after this point.
                        if (blnIsNewRmo)
                        {
                            p_dtDataGrid.Rows[t]["col8"] = clsPublic.m_decRound(objRecipeDetail.decQuantity * objRecipeDetail.decPrice, 2);
                            p_dtDataGrid.Rows[t]["col24"] = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col8"].ToString()) * objRecipeDetail.decDiscount / 100, 2);
                        }


                        // decSumMoney is read from col8 after the possible rewrite above, so a
                        // multiplied herbal row carries its new total rather than the one entered
                        // in the grid.
                        objRecipeDetail.decSumMoney = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col8"]);
                        objRecipeDetail.strCharegeItemID = strItemID1;
                        objRecipeDetail.strUsageID = p_dtDataGrid.Rows[t]["col18"].ToString().Trim();
                        objRecipeDetail.strFrequencyID = p_dtDataGrid.Rows[t]["col19"].ToString().Trim();
                        objRecipeDetail.strDosage = p_dtDataGrid.Rows[t]["col20"].ToString().Trim();
                        objRecipeDetail.strDays = p_dtDataGrid.Rows[t]["col21"].ToString().Trim();
                        objRecipeDetail.strApplyID = p_dtDataGrid.Rows[t]["col23"].ToString().Trim(); //处方检验单ID
                        objRecipeDetail.strCMedicineUsage = p_dtDataGrid.Rows[t]["col55"].ToString().Trim();
                        objRecipeDetail.strHYPETEST_INT = p_dtDataGrid.Rows[t]["col25"].ToString().Trim();
                        objRecipeDetail.strDESC_VCHR = p_dtDataGrid.Rows[t]["col26"].ToString().Trim();
                        // m_strOutpatRecipeID comes from col27, which the first loop filled with
                        // the default id where needed, so every direct detail has a recipe id.
                        objRecipeDetail.m_strOutpatRecipeID = p_dtDataGrid.Rows[t]["col27"].ToString().Trim();

                        objRecipeDetail.m_strItemspec = p_dtDataGrid.Rows[t]["col5"].ToString().Trim();
                        objRecipeDetail.m_decDosage = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col20"]);
                        objRecipeDetail.m_strDosageunit = p_dtDataGrid.Rows[t]["col22"].ToString().Trim();
                        objRecipeDetail.m_strATTACHPARENTID_VCHR = p_dtDataGrid.Rows[t]["col28"].ToString().Trim();
                        objRecipeDetail.m_decAttachitembasenum = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col29"]);
                        objRecipeDetail.m_strUSAGEPARENTID_VCHR = p_dtDataGrid.Rows[t]["col30"].ToString().Trim();
                        objRecipeDetail.m_decUsageitembasenum = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col31"]);
                        objRecipeDetail.m_strItemname = p_dtDataGrid.Rows[t]["col3"].ToString().Trim();
                        objRecipeDetail.strUint = p_dtDataGrid.Rows[t]["col6"].ToString().Trim();
                        objRecipeDetail.m_intDeptmed = 0;

                        // Only non-6 rows can need a medicine store. col45 must be exactly two
                        // characters with a second character of 1: for example 01 or 11 sets the
                        // flag, while 1 or 012 does not.
                        objRecipeDetail.m_blnMedStoreFlag = false;
                        if (p_dtDataGrid.Rows[t]["col38"].ToString() != "6")
                        {
                            string strMedStroeId = p_dtDataGrid.Rows[t]["col45"].ToString().Trim();
                            if (strMedStroeId.Length == 2 && strMedStroeId.Substring(1) == "1")
                            {
                                objRecipeDetail.m_blnMedStoreFlag = true;
                            }
                        }

                        //医嘱id
                        objRecipeDetail.m_strOrderID = p_dtDataGrid.Rows[t]["col33"].ToString().Trim();
                        objRecipeDetail.m_decOrderBaseNum = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col34"]);

                        objRecipeDetail.m_strExecDeptID = p_dtDataGrid.Rows[t]["col39"].ToString().Trim();
                        objRecipeDetail.m_strExecDeptName = p_dtDataGrid.Rows[t]["col37"].ToString().Trim();

                        // An empty or whitespace col46 gives 0 use times. Any other value is
                        // converted to decimal.
                        if (p_dtDataGrid.Rows[t]["col46"] == null || p_dtDataGrid.Rows[t]["col46"].ToString().Trim() == "")
                        {
                            objRecipeDetail.decInHjalririaUseTimes = 0;
                        }
                        else
                        {
                            objRecipeDetail.decInHjalririaUseTimes = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col46"]);
                        }

                        // Unit type selection: a non-empty col43 gives type 1 with col43 as the
                        // scale. Otherwise col41 = 1 gives type 0, and anything else gives type 2,
                        // both with scale 0.
                        if (p_dtDataGrid.Rows[t]["col43"] != null && p_dtDataGrid.Rows[t]["col43"].ToString().Trim() != "")
                        {
                            // UnitType 0 单位 1中间包装 2 最小
                            objRecipeDetail.UnitType = "1";
                            objRecipeDetail.UnitScale = p_dtDataGrid.Rows[t]["col43"].ToString().Trim();

                            // 为界面提示用
                            if (!this.hasMidPackItemID.ContainsKey(strItemID1.ToString().Trim()))
                            {
                                // hasMidPackItemID is an instance table shared with the rest of
                                // the class. The guard adds each item id only once, since
                                // Hashtable.Add throws on a duplicate key.
                                this.hasMidPackItemID.Add(strItemID1.ToString().Trim(), null);
                            }

                            // 加入判断：中间包装单位是否在项目维护中维护
                            if (objRecipeDetail.m_intDoctorFlag == 0 && !this.hasMidPackItemID.ContainsKey(objRecipeDetail.strCharegeItemID))
                            {
                                // The message reports t + 1, so the first grid row is reported as
                                // row 1. The method stops with -1 before any window or charge data
                                // is built for that row.
                                p_strOutMessage = "西药第" + Convert.ToString(t + 1) + "行，" + objRecipeDetail.m_strItemname + "不是中间包装单位，请确认或删除后重新录入。";
                                return -1;
                            }
                        }
                        else if (p_dtDataGrid.Rows[t]["col41"].ToString().Trim() == "1") //包药机专用　修改累计量单位
                        {
                            objRecipeDetail.UnitType = "0";
                            objRecipeDetail.UnitScale = "0";
                        }
                        else
                        {
                            objRecipeDetail.UnitType = "2";
                            objRecipeDetail.UnitScale = "0";
                        }

                        #region 计算窗口


                        // strMedstroeID is cleared for each row, so a row without the store flag
                        // never inherits the previous row's store. A flagged row whose execution
                        // department maps to no store ends the checkout with -1.
                        strMedstroeID = "";
                        if (objRecipeDetail.m_blnMedStoreFlag)
                        {
                            ///取得药房ID
                            strMedstroeIDTemp = m_strGetStoreID(objRecipeDetail.m_strExecDeptID);
                            if (strMedstroeIDTemp == "")
                            {
                                p_strOutMessage = "领取药品的药房设置为空，请与管理员联系。";
                                return -1;
                            }
                            strMedstroeID = strMedstroeIDTemp;
                        }

                        // Window resolution for rows with a store runs in this order. First
                        // m_strGetwinid is tried. If it returns null, a window already assigned to
                        // the same store earlier in this checkout is reused. Failing that, the
                        // ward's special window is requested, and as a last resort any window of
                        // the store.
                        if (strMedstroeID != "")
                        {
                            bool blnIsFind01 = false;
                            //获得当前处方类型
                            if (dictNewRecipe.ContainsKey(objRecipeDetail.m_strOutpatRecipeID))
                            {
                                // The recipe type is looked up only for preloaded recipe ids.
                                // Other ids keep whatever strRecipeType held from earlier rows.
                                strRecipeType = dictNewRecipe[objRecipeDetail.m_strOutpatRecipeID].ToString();
                            }
                            int intRecipeType = 0;
                            int.TryParse(strRecipeType, out intRecipeType);
                            clsMedStoreWindowsVo objMedStoreWindowsVo = new clsMedStoreWindowsVo();   //查询窗口关系 
                            objMedStoreWindowsVo = m_strGetwinid(strWINID, strMedstroeID, blnISyaop, p_strHjalririaId);
                            if (Object.ReferenceEquals(objMedStoreWindowsVo, null) == true)
                            {
                                // The parallel lists are searched by store only, so the first
                                // earlier assignment for that store supplies the window, whatever
                                // its recipe id.
                                for (int i_ywlist = 0; i_ywlist < array_ywks.Count; i_ywlist++)
                                {
                                    if (array_ywks[i_ywlist].ToString() == strMedstroeID)
                                    {
                                        strLastWindowId = arrayGetWindow1[i_ywlist].ToString().Trim();
                                        strLastSendWindowId = arrayGetWindow2[i_ywlist].ToString().Trim();
                                        blnIsFind01 = true;
                                        break;
                                    }
                                }
                                #region  重新获取病人发药窗口信息
                                // m_lngGetespecialwin looks up by the patient's ward code (bqdm)
                                // and the store. An empty window id means the store-wide query
                                // runs instead.
                                if (!blnIsFind01)
                                {
                                    //获取病区专用发药窗口
                                    objSvr.m_lngGetespecialwin(strWINDOWAREA, strMedstroeID, p_strHjalririaId, out strLastWindowId, out intLastSendWindowNo);
                                    if (strLastWindowId == "")
                                    {
                                        objSvr.lngGetWindowIDByStorage(null, strMedstroeID, p_strHjalririaId, out objMedStoreWindowsVo, Ismedwinpublic, blnISyaop, m_blnWindowRelation,0);
                                        // A null result from either window service ends the
                                        // checkout with -1 and the same message. No send record
                                        // exists yet for this row when that happens.
                                        if (Object.ReferenceEquals(objMedStoreWindowsVo, null) == true)
                                        {
                                            p_strOutMessage = "分配： 配发药窗口出现异常，可能窗口全部关闭，不能结账。";
                                            return -1;
                                        }
                                        //在全部窗口中选取
                                        strLastWindowId = objMedStoreWindowsVo.m_strWindowID;
                                        strLastSendWindowId = objMedStoreWindowsVo.m_strSendWindowID;
                                        strLastSendWindowName = objMedStoreWindowsVo.m_strSendWindowName;
                                        intLastSendWindowNo = objMedStoreWindowsVo.m_intWindowOrderNo;
                                    }
                                    else
                                    {
                                        //通过窗口ID 获得配发药窗口编码，和名称
                                        objSvr.lngGetSendWindowInfoByWindowid(null, strMedstroeID, strLastWindowId, p_strHjalririaId, ref objMedStoreWindowsVo);
                                        // Here the window id is already known from the ward
                                        // lookup, so only the send-window id, name and order
                                        // number are copied from the result.
                                        if (Object.ReferenceEquals(objMedStoreWindowsVo, null) == true)
                                        {
                                            p_strOutMessage = "分配： 配发药窗口出现异常，可能窗口全部关闭，不能结账。";
                                            return -1;
                                        }

                                        strLastSendWindowId = objMedStoreWindowsVo.m_strSendWindowID;
                                        strLastSendWindowName = objMedStoreWindowsVo.m_strSendWindowName;
                                        intLastSendWindowNo = objMedStoreWindowsVo.m_intWindowOrderNo;
                                    }
                                }



                                #endregion
                            }
                            else
                            {
                                strLastWindowId = objMedStoreWindowsVo.m_strWindowID;
                                strLastSendWindowId = objMedStoreWindowsVo.m_strSendWindowID;
                                strLastSendWindowName = objMedStoreWindowsVo.m_strSendWindowName;
                                intLastSendWindowNo = objMedStoreWindowsVo.m_intWindowOrderNo;
                            }

                            // A null or blank window id is replaced by a single space for both
                            // window ids. This keeps the comparisons and the send record below
                            // free of null.
                            if (strLastWindowId == null || strLastWindowId.Trim() == "")
                            {
                                strLastWindowId = " ";
                                strLastSendWindowId = " ";
                                strLastSendWindowName = "";
                            }

                            // One send record is created per distinct combination of store, window
                            // and recipe id; further rows matching all three reuse it. For
                            // example, two rows of recipe R at store S and window W give one
                            // record, and a row of recipe R2 at the same window adds a second.
                            bool IsSameRecipeWin = false;
                            for (int i_ywlist = 0; i_ywlist < array_ywks.Count; i_ywlist++)
                            {
                                {
                                    if (array_ywks[i_ywlist].ToString() == strMedstroeID && arrayGetWindow1[i_ywlist].ToString() == strLastWindowId
                                        && arrayGetWindow4[i_ywlist].ToString().Trim() == objRecipeDetail.m_strOutpatRecipeID.Trim())
                                    {
                                        //类型相同 分配给相同处方的 药房和窗口必须相同
                                        IsSameRecipeWin = true;
                                        break;
                                    }
                                }
                            }
                            if (!IsSameRecipeWin)
                            {
                                array_ywks.Add(strMedstroeID);
                                arrayGetWindow4.Add(objRecipeDetail.m_strOutpatRecipeID);
                                arrayGetWindow1.Add(strLastWindowId);
                                arrayGetWindow2.Add(strLastSendWindowId);

                                // Each send record is stamped with status 1, the detail's padded
                                // type, dtmDB and the operator. The treat date and treat employee
                                // start empty.
                                var objRecipesendVo = new clsMedrecipesend_VO();
                                objRecipesendVo.m_strOUTPATRECIPEID_CHR = objRecipeDetail.m_strOutpatRecipeID;
                                objRecipesendVo.m_intPSTATUS_INT = 1;
                                objRecipesendVo.m_strRECIPETYPE_INT = objRecipeDetail.strType.Trim();
                                objRecipesendVo.m_strSENDDATE_DAT = dtmDB.ToString("yyyy-MM-dd HH:mm:ss");
                                objRecipesendVo.m_strSENDEMP_CHR = p_strEmpId;
                                objRecipesendVo.m_strMedstroeID_CHR = strMedstroeID;
                                objRecipesendVo.m_strWINDOWID_CHR = strLastWindowId;
                                objRecipesendVo.m_strSendWINDOWID_CHR = strLastSendWindowId;
                                objRecipesendVo.m_strSendWINDOWName_VCHR = strLastSendWindowName;
                                objRecipesendVo.Sortno = intLastSendWindowNo.ToString();
                                objRecipesendVo.m_strTREATDATE_DAT = "";
                                objRecipesendVo.m_strTREATEMP_CHR = "";

                                // 如果是西药
                                if (objRecipesendVo.m_strRECIPETYPE_INT == "0001")
                                {
                                    // 如果亲到药房域标识是门诊药房，需要回填流水号，住院药房不需要
                                    if (strUseStoreFlag == "1" || strUseStoreFlag == "4")
                                    {
                                        // Western records on this branch get flag 0 and a serial
                                        // number from m_mthGetSerNO, and go to arlMidYZRecipeList.
                                        // All other records get flag 1 and go to arlYZRecipeList.
                                        objRecipesendVo.m_strFlag = "0";                        // 门诊药房

                                        objSvr.m_mthGetSerNO(null, out strSerNO);      // 流水号
                                        objRecipesendVo.m_strSerNO = strSerNO;

                                        arlMidYZRecipeList.Add(objRecipesendVo);       //取药表中间指标数组（记录已分配药窗的处方id的数组）
                                    }
                                    else
                                    {
                                        objRecipesendVo.m_strFlag = "1";                        // 住院药房
                                        arlYZRecipeList.Add(objRecipesendVo);
                                    }
                                }
                                else
                                {
                                    objRecipesendVo.m_strFlag = "1";
                                    arlYZRecipeList.Add(objRecipesendVo);
                                }

                                // Every new send record is also kept in arlYZlist, whatever its
                                // flag.
                                arlYZlist.Add(objRecipesendVo);
                            }

                            #region 处方药品信息
                            //药房编码
                            objRecipeDetail.strMedstroeID = strMedstroeID;
                            //药品窗口编码
                            objRecipeDetail.strWindowsID = strLastWindowId;
                            #endregion
                        }
                        else
                        {
                            // Rows without a store get a single space for both store and window,
                            // the same placeholder used for blank windows above.
                            objRecipeDetail.strMedstroeID = " ";
                            objRecipeDetail.strWindowsID = " ";
                        }

                        #endregion

                        // The charge item mirrors the grid row and feeds the invoice and
                        // accounting categories. Unlike the recipe detail, its quantity starts
                        // from the raw col2 without dectimes.
                        clsOutPatientChargeItem_VO objItem = new clsOutPatientChargeItem_VO();
                        objItem.ItemID = p_dtDataGrid.Rows[t]["col11"].ToString().Trim();
                        objItem.InvTypeID = p_dtDataGrid.Rows[t]["col9"].ToString().Trim();
                        objItem.CalcTypeID = p_dtDataGrid.Rows[t]["col16"].ToString().Trim();
                        objItem.ExecDeptID = objRecipeDetail.m_strExecDeptID;
                        //项目数量
                        objItem.Qty = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col2"]);
                        //项目价格
                        objItem.Price = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col7"]);
                        // 费用折扣
                        objItem.Scale = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col15"]); ;
                        //项目总价
                        objItem.Total = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col8"]);
                        //处方号
                        objItem.RecipeID = p_dtDataGrid.Rows[t]["col27"].ToString().Trim();
                        objItem.ItemCode = p_dtDataGrid.Rows[t]["col1"].ToString().Trim();
                        objItem.QueryCode = p_dtDataGrid.Rows[t]["col1"].ToString().Trim();
                        objItem.ItemName = p_dtDataGrid.Rows[t]["col3"].ToString().Trim();
                        objItem.InvTypeName = p_dtDataGrid.Rows[t]["col4"].ToString().Trim();
                        objItem.Standard = p_dtDataGrid.Rows[t]["col5"].ToString().Trim();
                        objItem.Unit = p_dtDataGrid.Rows[t]["col6"].ToString().Trim();
                        objItem.ScaleVal = p_dtDataGrid.Rows[t]["col14"].ToString().Trim();
                        objItem.SBTotal = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col24"]);//医保政策金额
                        objItem.YBItemCode = p_dtDataGrid.Rows[t]["col35"].ToString().Trim();
                        // The insurance category comes from m_strGetYBCateID applied to the item's
                        // invoice type id.
                        objItem.YBCateCode = m_strGetYBCateID(objItem.InvTypeID);
                        objItem.strDosage = p_dtDataGrid.Rows[t]["col20"].ToString().Trim();
                        objItem.PreDays = p_dtDataGrid.Rows[t]["col21"].ToString().Trim();

                        // An empty execution department becomes *, the same placeholder used for
                        // attached-order charge items.
                        if (objItem.ExecDeptID == "")
                        {
                            objItem.ExecDeptID = "*";
                        }
                        // Charge items whose invoice type is in CMInvoTypeIDArr are multiplied by
                        // zycfs directly; for example col2 = 10 with zycfs = 3 gives Qty 30. This
                        // test looks at the invoice type, not at the recipe type.
                        if (CMInvoTypeIDArr.IndexOf(objItem.InvTypeID) >= 0)
                        {
                            objItem.Qty = objItem.Qty * zycfs;
                        }

                        //处理草药
                        if (p_dtDataGrid.Rows[t]["col12"].ToString() == "1")
                        {
                            // When col12 is 1, price and quantity are swapped on the detail and
                            // copied to the charge item. A detail priced 0.2 with quantity 30 ends
                            // with price 30 and quantity 0.2. Totals were already taken from col8,
                            // so they are unchanged.
                            decimal tmpVal = objRecipeDetail.decPrice;
                            objRecipeDetail.decPrice = objRecipeDetail.decQuantity;
                            objRecipeDetail.decQuantity = tmpVal;
                            objItem.Price = objRecipeDetail.decPrice;
                            objItem.Qty = objRecipeDetail.decQuantity;
                        }
                        // col54 equal to 是 marks the item as patient-supplied (1); anything else
                        // gives 0. The same test is repeated for the recipe detail below.
                        objItem.m_intIsPatMed = p_dtDataGrid.Rows[t]["col54"].ToString().Trim() == "是" ? 1 : 0;//是否自备药
                        #region  组合新的明细
                        objItem.RecipeType = objRecipeDetail.strType; //处方类型
                        // Department and doctor on every charge item come from the patient row,
                        // not from the grid.
                        objItem.m_strDeptId = p_dtBase.Rows[0]["bqdm"].ToString().Trim();    //科室;
                        objItem.m_strDeptName = p_dtBase.Rows[0]["bqmc"].ToString().Trim(); //科室名
                        objItem.m_strDocId = p_dtBase.Rows[0]["diagdr_chr"].ToString().Trim();  //医生id
                        objItem.m_strDocName = p_dtBase.Rows[0]["ysmc"].ToString().Trim();  //医生名称
                        // Only items whose invoice type is in MedInvoCatArr get a dosage text,
                        // frequency and usage. Dosage and unit are joined without a space, so 2
                        // and mg give 2mg, and the frequency and usage names are looked up by id.
                        if (MedInvoCatArr.IndexOf(objItem.InvTypeID) >= 0)
                        {

                            objItem.m_strOneUseDosage = objItem.strDosage + p_dtDataGrid.Rows[t]["col22"].ToString().Trim();//用量+用量单位

                            objItem.m_strFreqId = objRecipeDetail.strFrequencyID;
                            objItem.m_strFreqName = m_mthFindFreqNameByID(objRecipeDetail.strFrequencyID, p_strHjalririaId);
                            objItem.m_strUsageId = objRecipeDetail.strUsageID;
                            objItem.m_strUsageName = m_mthFindUsageNameByID(objRecipeDetail.strUsageID, p_strHjalririaId);

                        }

                        arlRecipeList.Add(objItem);
                        #endregion

                        // col36 equal to & marks the detail as an automatically added item.
                        objRecipeDetail.blDefaultChargeItem = (p_dtDataGrid.Rows[t]["col36"].ToString().Trim() == "&") ? true : false; //是否自动添加项目的明细
                        objRecipeDetail.m_intIsPatMed = p_dtDataGrid.Rows[t]["col54"].ToString().Trim() == "是" ? 1 : 0;//是否自备药
                        erradvicelist.Add(objRecipeDetail);
                    }
                    else
                    {
                        //附属医嘱需要特殊处理
                        string strOrderID = p_dtDataGrid.Rows[t]["col28"].ToString().Trim();
                        // strOrderID is cut at the first &, while strOrderID_Old keeps the whole
                        // value for the hasOrderID lookup. For example, col28 A01[PK]&2 gives
                        // strOrderID A01[PK], the lookup key A01&2 once [PK] is removed, and the
                        // parent id A01.
                        string strOrderID_Old = strOrderID;
                        int nEndFlag = strOrderID.IndexOf("&");
                        if (nEndFlag >= 0)
                        {
                            strOrderID = strOrderID.Substring(0, nEndFlag);
                        }
                        //医嘱数量
                        decimal decQty = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col2"]);
                        // The order row itself becomes one order-recipe detail. Its entries below
                        // become ordinary recipe details, linked back to it through OrderID and
                        // the parent id.
                        clsOutpatientOrderRecipeDe_VO objRecipeDetail = new clsOutpatientOrderRecipeDe_VO();
                        objRecipeDetail.m_strOutpatRecipeID = p_dtDataGrid.Rows[t]["col27"].ToString().Trim();
                        objRecipeDetail.m_strRowNo = t.ToString();
                        objRecipeDetail.m_strBillNo = t.ToString();
                        objRecipeDetail.m_strTableIndex = p_dtDataGrid.Rows[t]["col38"].ToString().Trim();
                        objRecipeDetail.m_strOrderID = p_dtDataGrid.Rows[t]["col11"].ToString().Trim();
                        objRecipeDetail.m_strOrderName = p_dtDataGrid.Rows[t]["col3"].ToString().Trim();
                        objRecipeDetail.m_strOrderSpec = p_dtDataGrid.Rows[t]["col5"].ToString().Trim();
                        objRecipeDetail.m_decQty = decQty;
                        objRecipeDetail.m_strAttachID = p_dtDataGrid.Rows[t]["col23"].ToString().Trim();
                        objRecipeDetail.m_strSampleID = p_dtDataGrid.Rows[t]["col51"].ToString().Trim(); // sampleid
                        objRecipeDetail.m_strCheckPartID = p_dtDataGrid.Rows[t]["col48"].ToString().Trim(); // 部位
                        objRecipeDetail.m_decPriceMny = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col7"]);
                        objRecipeDetail.m_decTotalMny = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col8"]);
                        objRecipeDetail.m_strAttachOrderID = strOrderID;
                        objRecipeDetail.m_decAttachOrderBaseNum = 1;
                        objRecipeDetail.m_strDesc = p_dtDataGrid.Rows[t]["col26"].ToString().Trim();
                        objRecipeDetail.m_strCheckPartID = p_dtDataGrid.Rows[t]["col48"].ToString().Trim();
                        // decQty is raised from 0 to 1 only after m_decQty was set, so the stored
                        // quantity stays 0 while the per-unit insurance base divides by 1. For
                        // example, col24 = 12 with quantity 3 gives a base of 4.
                        if (decQty == 0)//处理数量为0的时候，SBTotal为0
                        {
                            decQty = 1;
                        }
                        objRecipeDetail.m_decSbBaseMny = clsPublic.m_decConvertObjToDecimal(p_dtDataGrid.Rows[t]["col24"]) / decQty;
                        objRecipeDetail.m_strExecDeptName = p_dtDataGrid.Rows[t]["col37"].ToString().Trim();
                        objRecipeDetail.m_strExecDeptID = p_dtDataGrid.Rows[t]["col39"].ToString().Trim();
                        //加急项目标记
                        if (p_dtDataGrid.Rows[t]["col47"].ToString().Trim() == "1")
                        {
                            objRecipeDetail.m_strQuickflag = "1";
                        }
                        else
                        {
                            objRecipeDetail.m_strQuickflag = "0";
                        }
                        #region 计算药品
                        //计算药品
                        clsOrder_VO objOrderNew = this.hasOrderID[strOrderID_Old.Replace("[PK]", "")] as clsOrder_VO;
                        // hasOrderID must hold a clsOrder_VO under the key. A missing key, or a
                        // value of another type, yields null and the checkout stops with -1.
                        if (objOrderNew == null)
                        {
                            p_strOutMessage = "诊疗项目设置不正确(为空)，请与管理员联系。";
                            return -1;
                        }
                        DataRow drTemp = null;
                        // Each row of the order's EntryDT produces one recipe detail and one
                        // charge item. All of them share the order row's recipe id and use t as
                        // their row and bill numbers.
                        for (int j = 0; j < objOrderNew.EntryDT.Rows.Count; j++)
                        {
                            drTemp = objOrderNew.EntryDT.Rows[j];
                            clsRecipeDetail_VO objRecipeDetailTemp = new clsRecipeDetail_VO();
                            objRecipeDetailTemp.m_strOutpatRecipeID = objRecipeDetail.m_strOutpatRecipeID;
                            objRecipeDetailTemp.strRowNO2 = t.ToString();
                            objRecipeDetailTemp.strBillNO = t.ToString();
                            // New recipes price each entry from catalogue columns. Preloaded
                            // template recipes read their saved rowno, price and quantity columns
                            // instead, and fall back to catalogue pricing when those columns are
                            // absent.
                            if (blnIsNew)
                            {
                                objRecipeDetailTemp.strRowNO = t.ToString();
                                objRecipeDetailTemp.decDiscount = clsPublic.m_decConvertObjToDecimal(drTemp["precent_dec"]);

                                #region 取明细单价                           

                                // In this mode a price column is read first. The DataRow indexer
                                // throws for a column the table lacks, and the catch then prices
                                // the entry from itemprice_mny.
                                if (blnRecipeReUseFlag) //新模式
                                {
                                    try
                                    {
                                        objRecipeDetailTemp.decPrice = clsPublic.m_decConvertObjToDecimal(drTemp["price"]);
                                    }
                                    catch
                                    {
                                        if (drTemp["opchargeflg_int"].ToString().Trim() == "1")// 计费套内项目
                                        {
                                            objRecipeDetailTemp.decPrice = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(drTemp["itemprice_mny"].ToString()) / clsPublic.m_decConvertObjToDecimal(drTemp["packqty_dec"].ToString()), 4);
                                        }
                                        else
                                        {
                                            objRecipeDetailTemp.decPrice = clsPublic.m_decConvertObjToDecimal(drTemp["itemprice_mny"]);
                                        }
                                    }
                                }
                                else
                                {
                                    // For items with opchargeflg_int 1, the unit price is
                                    // itemprice_mny divided by packqty_dec and rounded to 4
                                    // places; for example 12 / 10 gives 1.2. Other items take
                                    // itemprice_mny as it is.
                                    if (drTemp["opchargeflg_int"].ToString().Trim() == "1") // 计费套内项目
                                    {
                                        objRecipeDetailTemp.decPrice = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(drTemp["itemprice_mny"].ToString()) / clsPublic.m_decConvertObjToDecimal(drTemp["packqty_dec"].ToString()), 4);
                                    }
                                    else
                                    {
                                        objRecipeDetailTemp.decPrice = clsPublic.m_decConvertObjToDecimal(drTemp["itemprice_mny"]);
                                    }
                                }
                                #endregion

                                // Quantity is the entry's totalqty_dec times the order quantity.
                                // Price is rounded to 2 places, and the total is their product
                                // rounded to 2. For example, totalqty 2 with decQty 3 gives 6, and
                                // at price 1.2 the total is 7.20. Because decQty was raised to 1
                                // above, an order quantity of 0 still yields one set of entries.
                                objRecipeDetailTemp.decQuantity = clsPublic.m_decConvertObjToDecimal(drTemp["totalqty_dec"]) * decQty;

                                objRecipeDetailTemp.decPrice = clsPublic.m_decRound(objRecipeDetailTemp.decPrice, 2);
                                objRecipeDetailTemp.decSumMoney = clsPublic.m_decRound(objRecipeDetailTemp.decQuantity * objRecipeDetailTemp.decPrice, 2);

                                // Attached entries carry no usage, frequency or dosage, a day
                                // count of 1, and the parent order's padded col38 as their type.
                                // Their parent id is strOrderID without [PK].
                                objRecipeDetailTemp.strCharegeItemID = drTemp["itemid_chr"].ToString(); //用药计费项目
                                objRecipeDetailTemp.strUsageID = "";
                                objRecipeDetailTemp.strFrequencyID = "";
                                objRecipeDetailTemp.strDosage = "";
                                objRecipeDetailTemp.strDays = "1";
                                objRecipeDetailTemp.strType = p_dtDataGrid.Rows[t]["col38"].ToString().Trim().PadLeft(4, '0');
                                objRecipeDetailTemp.strApplyID = "";
                                objRecipeDetailTemp.strCMedicineUsage = "";
                                objRecipeDetailTemp.strHYPETEST_INT = "0";
                                objRecipeDetailTemp.strDESC_VCHR = "";

                                objRecipeDetailTemp.m_strItemspec = drTemp["ITEMSPEC_VCHR"].ToString();
                                objRecipeDetailTemp.m_decDosage = 0;
                                objRecipeDetailTemp.m_strDosageunit = "";
                                objRecipeDetailTemp.m_strATTACHPARENTID_VCHR = strOrderID.Replace("[PK]", "");
                                objRecipeDetailTemp.m_decAttachitembasenum = 0;
                                objRecipeDetailTemp.m_strUSAGEPARENTID_VCHR = "";
                                objRecipeDetailTemp.m_decUsageitembasenum = 0;
                                objRecipeDetailTemp.m_strItemname = drTemp["itemname"].ToString();
                                objRecipeDetailTemp.strUint = drTemp["ITEMUNIT_CHR"].ToString();
                                objRecipeDetailTemp.m_intDeptmed = 0;

                                //医嘱id
                                objRecipeDetailTemp.m_strOrderID = strOrderID;
                                objRecipeDetailTemp.m_decOrderBaseNum = 1;


                                objRecipeDetailTemp.m_strExecDeptID = p_dtDataGrid.Rows[t]["col39"].ToString().Trim(); ;
                                objRecipeDetailTemp.m_strExecDeptName = p_dtDataGrid.Rows[t]["col37"].ToString().Trim(); ;

                            }
                            else
                            {
                                #region 向处方增加明细，针对取模版的处方；
                                // The try block reads template columns. If any is missing, the
                                // catch rebuilds every field the try could have set from catalogue
                                // columns, so no value from a partial read survives.
                                try
                                {
                                    objRecipeDetailTemp.strRowNO = drTemp["rowno_chr"].ToString();
                                    objRecipeDetailTemp.decPrice = clsPublic.m_decConvertObjToDecimal(drTemp["price"]);
                                    objRecipeDetailTemp.decQuantity = clsPublic.m_decConvertObjToDecimal(drTemp["quantity"]);
                                    objRecipeDetailTemp.decSumMoney = clsPublic.m_decRound(objRecipeDetailTemp.decQuantity * objRecipeDetailTemp.decPrice, 2);
                                    objRecipeDetailTemp.strApplyID = drTemp["attachid_vchr"].ToString();
                                    objRecipeDetailTemp.strDESC_VCHR = drTemp["itemusagedetail_vchr"].ToString();
                                    objRecipeDetailTemp.m_strItemspec = drTemp["spec"].ToString();
                                    objRecipeDetailTemp.strUint = drTemp["unit"].ToString();

                                    objRecipeDetailTemp.m_strOrderID = drTemp["orderid_vchr"].ToString();
                                    objRecipeDetailTemp.m_decOrderBaseNum = clsPublic.m_decConvertObjToDecimal(drTemp["orderbasenum_dec"]);

                                    // For col38 = 3 orders, an entry's own execution department
                                    // wins when present. Otherwise the order row's col39 and col37
                                    // are used.
                                    if (objRecipeDetail.m_strTableIndex == "3" && drTemp["execdeptid_chr"].ToString().Trim() != string.Empty)
                                    {
                                        //执行科室ID
                                        objRecipeDetailTemp.m_strExecDeptID = drTemp["execdeptid_chr"].ToString();
                                        objRecipeDetailTemp.m_strExecDeptName = drTemp["execdeptname_vchr"].ToString(); ;
                                    }
                                    else
                                    {
                                        objRecipeDetailTemp.m_strExecDeptID = p_dtDataGrid.Rows[t]["col39"].ToString().Trim();
                                        objRecipeDetailTemp.m_strExecDeptName = p_dtDataGrid.Rows[t]["col37"].ToString().Trim();
                                    }
                                }
                                catch
                                {
                                    //不存在 rowno_chr
                                    objRecipeDetailTemp.strRowNO = t.ToString();
                                    #region 取明细单价

                                    if (drTemp["opchargeflg_int"].ToString().Trim() == "1") // 计费套内项目
                                    {
                                        objRecipeDetailTemp.decPrice = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(drTemp["itemprice_mny"].ToString()) / clsPublic.m_decConvertObjToDecimal(drTemp["packqty_dec"].ToString()), 4);
                                    }
                                    else
                                    {
                                        objRecipeDetailTemp.decPrice = clsPublic.m_decConvertObjToDecimal(drTemp["itemprice_mny"]);
                                    }
                                    #endregion
                                    objRecipeDetailTemp.decPrice = clsPublic.m_decRound(objRecipeDetailTemp.decPrice, 2);
                                    objRecipeDetailTemp.decQuantity = clsPublic.m_decConvertObjToDecimal(drTemp["totalqty_dec"]) * decQty;
                                    objRecipeDetailTemp.decSumMoney = clsPublic.m_decRound(objRecipeDetailTemp.decQuantity * objRecipeDetailTemp.decPrice, 2);
                                    objRecipeDetailTemp.strApplyID = "";
                                    objRecipeDetailTemp.strDESC_VCHR = "";
                                    objRecipeDetailTemp.m_strItemspec = drTemp["ITEMSPEC_VCHR"].ToString();
                                    objRecipeDetailTemp.strUint = drTemp["ITEMUNIT_CHR"].ToString();

                                    objRecipeDetailTemp.m_strOrderID = strOrderID;
                                    objRecipeDetailTemp.m_decOrderBaseNum = 1;

                                    // Columns.Contains guards the same department choice here,
                                    // since another missing column inside the catch would escape
                                    // to the outer handler.
                                    if (objOrderNew.EntryDT.Columns.Contains("execdeptid_chr"))
                                    {
                                        if (objRecipeDetail.m_strTableIndex == "3" && drTemp["execdeptid_chr"].ToString().Trim() != string.Empty)
                                        {
                                            objRecipeDetailTemp.m_strExecDeptID = drTemp["execdeptid_chr"].ToString();
                                            objRecipeDetailTemp.m_strExecDeptName = drTemp["execdeptname_vchr"].ToString(); ;
                                        }
                                        else
                                        {
                                            objRecipeDetailTemp.m_strExecDeptID = p_dtDataGrid.Rows[t]["col39"].ToString().Trim();
                                            objRecipeDetailTemp.m_strExecDeptName = p_dtDataGrid.Rows[t]["col37"].ToString().Trim();
                                        }

                                    }
                                    else
                                    {
                                        //执行科室ID
                                        objRecipeDetailTemp.m_strExecDeptID = p_dtDataGrid.Rows[t]["col39"].ToString().Trim();
                                        objRecipeDetailTemp.m_strExecDeptName = p_dtDataGrid.Rows[t]["col37"].ToString().Trim();
                                    }

                                }

                                // Discount, charge item id and the usage fields are set after both
                                // branches, so template entries and rebuilt entries end with the
                                // same rule for them.
                                objRecipeDetailTemp.decDiscount = clsPublic.m_decConvertObjToDecimal(drTemp["precent_dec"]);
                                objRecipeDetailTemp.strCharegeItemID = drTemp["itemid_chr"].ToString(); //用药计费项目
                                objRecipeDetailTemp.strUsageID = "";
                                objRecipeDetailTemp.strFrequencyID = "";
                                objRecipeDetailTemp.strDosage = "";
                                objRecipeDetailTemp.strDays = "1";
                                objRecipeDetailTemp.strType = p_dtDataGrid.Rows[t]["col38"].ToString().Trim().PadLeft(4, '0');
                                objRecipeDetailTemp.strCMedicineUsage = "";
                                objRecipeDetailTemp.strHYPETEST_INT = "0";
                                objRecipeDetailTemp.m_decDosage = 0;
                                objRecipeDetailTemp.m_strDosageunit = "";
                                objRecipeDetailTemp.m_strATTACHPARENTID_VCHR = strOrderID.Replace("[PK]", "");
                                objRecipeDetailTemp.m_decAttachitembasenum = 0;
                                objRecipeDetailTemp.m_strUSAGEPARENTID_VCHR = "";
                                objRecipeDetailTemp.m_decUsageitembasenum = 0;
                                objRecipeDetailTemp.m_strItemname = drTemp["itemname"].ToString();
                                objRecipeDetailTemp.m_intDeptmed = 0;
                                #endregion
                            }
                            // Attached entries use unit type 0 with an empty scale, and are marked
                            // as not patient-supplied.
                            objRecipeDetailTemp.UnitType = "0";
                            objRecipeDetailTemp.UnitScale = "";
                            //附属费用 医嘱编号 医嘱名称 医嘱总价 医嘱数量 总价
                            objRecipeDetailTemp.OrderID = objRecipeDetail.m_strOrderID;
                            // OrderID, name, price, amount and sum copy the parent order row so
                            // each entry can be traced back to it. OrderAmount keeps the original
                            // quantity even when it was 0.
                            objRecipeDetailTemp.OrderName = objRecipeDetail.m_strOrderName;
                            objRecipeDetailTemp.OrderPrice = objRecipeDetail.m_decPriceMny;
                            objRecipeDetailTemp.OrderAmount = objRecipeDetail.m_decQty;
                            objRecipeDetailTemp.OrderSum = objRecipeDetail.m_decTotalMny;
                            objRecipeDetailTemp.m_intIsPatMed = 0;//附属自备药
                            
                            erradvicelist.Add(objRecipeDetailTemp);

                            // The entry's charge item takes its invoice and calculation types from
                            // the entry's catalogue columns. Invoice type name, dosage and days
                            // come from the parent grid row instead.
                            clsOutPatientChargeItem_VO objItem = new clsOutPatientChargeItem_VO();
                            objItem.ItemID = objRecipeDetailTemp.strCharegeItemID;
                            objItem.InvTypeID = drTemp["itemopinvtype_chr"].ToString();
                            objItem.CalcTypeID = drTemp["itemopcalctype_chr"].ToString();
                            objItem.ExecDeptID = objRecipeDetailTemp.m_strExecDeptID;
                            //项目数量
                            objItem.Qty = objRecipeDetailTemp.decQuantity;
                            //项目价格
                            objItem.Price = objRecipeDetailTemp.decPrice;
                            // 费用折扣
                            objItem.Scale = objRecipeDetailTemp.decDiscount;
                            //项目总价
                            objItem.Total = objRecipeDetailTemp.decSumMoney;
                            //处方类型
                            objItem.RecipeType = objRecipeDetailTemp.strType;
                            objItem.ItemCode = drTemp["itemcode_vchr"].ToString();
                            objItem.QueryCode = drTemp["itemcode_vchr"].ToString();
                            objItem.ItemName = objRecipeDetailTemp.m_strItemname;
                            objItem.InvTypeName = p_dtDataGrid.Rows[t]["col4"].ToString().Trim();
                            objItem.strDosage = p_dtDataGrid.Rows[t]["col20"].ToString().Trim();
                            objItem.PreDays = p_dtDataGrid.Rows[t]["col21"].ToString().Trim();
                            objItem.Standard = objRecipeDetailTemp.m_strItemspec;
                            objItem.Unit = objRecipeDetailTemp.strUint;
                            // ScaleVal is the discount followed by a percent sign, so 80 gives
                            // 80%. SBTotal is total × discount / 100, rounded: 7.20 × 80 / 100 =
                            // 5.76.
                            objItem.ScaleVal = objRecipeDetailTemp.decDiscount + "%";
                            objItem.SBTotal = clsPublic.m_decRound(objRecipeDetailTemp.decSumMoney * objRecipeDetailTemp.decDiscount / 100, 2);
                            objItem.YBItemCode = drTemp["insuranceid_chr"].ToString();
                            objItem.YBCateCode = m_strGetYBCateID(objItem.InvTypeID);
                            if (objItem.ExecDeptID == "")
                            {
                                objItem.ExecDeptID = "*";
                            }
                            objItem.m_intIsPatMed = 0;//自备药
                            //新增项目为药品使用属性赋值
                            objItem.m_strDeptId = p_dtBase.Rows[0]["bqdm"].ToString().Trim();    //科室;
                            objItem.m_strDeptName = p_dtBase.Rows[0]["bqmc"].ToString().Trim(); //科室名
                            objItem.m_strDocId = p_dtBase.Rows[0]["diagdr_chr"].ToString().Trim();  //医生id
                            objItem.m_strDocName = p_dtBase.Rows[0]["ysmc"].ToString().Trim();  //医生名称
                            objItem.m_strOneUseDosage = "";//用量+用量单位
                            objItem.m_strFreqId = "";
                            objItem.m_strFreqName = "";
                            objItem.m_strUsageId = "";
                            objItem.m_strUsageName = "";

                            arlRecipeList.Add(objItem);
                        }
                        // The order detail is added once, after all of its entries.
                        recipeList.Add(objRecipeDetail);
                        #endregion
                    }
                }

                //赋值挂号信息
                int itempvalue = 0;
                // itempvalue becomes 1 only when htRecipeType has key 1 but not key 0; otherwise
                // the headers get 0.
                if (!htRecipeType.ContainsKey(0) && htRecipeType.ContainsKey(1))
                {
                    itempvalue = 1;
                }
                // Preloaded recipes are updated in place and collected into arlRecipe. Each gets
                // the patient's id card, pay type, insurance number, doctor and ward, plus status
                // 2 and the last send-window name.
                if (objHashTable.Count > 0)
                {
                    foreach (clsOutPatientRecipe_VO objRecipe in this.objHashTable.Values)
                    {
                        objRecipe.strIDcard = p_dtBase.Rows[0]["gmsfhm"].ToString().Trim();  //身份证
                        objRecipe.m_strPatientType = p_dtBase.Rows[0]["paytypeid_chr"].ToString().Trim(); //病人类型
                        objRecipe.strInsuranceID = p_dtBase.Rows[0]["insuranceid_vchr"].ToString().Trim(); //医保号
                        objRecipe.intDeptmed = itempvalue;//医保住院专用参数 
                        objRecipe.m_intPStatus = 2;
                        objRecipe.strMedsendwininfo = strLastSendWindowName; //详细发药窗口信息
                        objRecipe.m_strDoctorID = p_dtBase.Rows[0]["diagdr_chr"].ToString().Trim();
                        objRecipe.m_strDepID = p_dtBase.Rows[0]["bqdm"].ToString().Trim();

                        arlRecipe.Add(objRecipe);
                    }
                }
                // A new header is built only when nothing was preloaded. It uses the default
                // recipe id and create type 1, and recipeflag_int must parse as an integer or
                // int.Parse throws and the checkout fails through the outer catch.
                if (arlRecipe.Count == 0)
                {
                    var objRecipe = new clsOutPatientRecipe_VO();
                    objRecipe.m_strRecordDate = dtmDB.ToString("yyyy-MM-dd HH:mm:ss");
                    objRecipe.m_strOperatorID = p_strEmpId;
                    objRecipe.m_strRegisterID = p_dtBase.Rows[0]["regid"].ToString().Trim();
                    objRecipe.m_strDoctorID = p_dtBase.Rows[0]["diagdr_chr"].ToString().Trim(); //------------------医生        
                    objRecipe.m_strDepID = p_dtBase.Rows[0]["bqdm"].ToString().Trim(); //-------------------------部门    
                    objRecipe.m_strCreateDate = p_dtBase.Rows[0]["createdate_dat"].ToString().Trim();       //create_dat  
                    objRecipe.m_strPatientID = p_dtBase.Rows[0]["patientid_chr"].ToString().Trim();  //----------病人ID                  
                    objRecipe.m_intPStatus = 2;  //1为状态org[处方是否已结清(0,未结清;1,已结清;2未配药;3已配药)]  
                    objRecipe.m_intType = int.Parse(p_dtBase.Rows[0]["recipeflag_int"].ToString().Trim()); // 处方类别(--1,中药处方);2,注射液剂 
                    objRecipe.m_strPatientType = p_dtBase.Rows[0]["paytypeid_chr"].ToString().Trim(); //支付方式  
                    objRecipe.m_strRecipeType = strRecipeType;//CAG处方为3（UA处方为4）
                    objRecipe.intCreatetype = 1;//处方数据来源自1：his;2:CAG;
                    objRecipe.intDeptmed = itempvalue;//医保住院专用参数 
                    objRecipe.strIDcard = p_dtBase.Rows[0]["gmsfhm"].ToString().Trim(); //住院身份证
                    objRecipe.strInsuranceID = p_dtBase.Rows[0]["insuranceid_vchr"].ToString().Trim(); //医疗保险号
                    objRecipe.strMedsendwininfo = strLastSendWindowName;//详细发药窗口信息
                    objRecipe.m_strOutpatRecipeID = strRecipeID;
                    arlRecipe.Add(objRecipe);
                }
                clsLisInfAppInfo_VO his_objLIS = null;
                clsLIsInfApplyItem_VO[] lis_applyitem = null;
                clsApplyRecord[] his_objPIS = null;
                ArrayList his_lis_list = new ArrayList();
                ArrayList his_pis_list = new ArrayList();

                // Age is computed against the local clock (DateTime.Now) rather than dtmDB.
                string strPatAge1 = clsPublic.m_strCalAge(p_dtBase.Rows[0]["birth_dat"].ToString(), System.DateTime.Now);
                // With the LIS interface enabled, each col38 = 3 row that is not flagged col42 = 1
                // becomes one LIS request record.
                if (this.UseLisInterfaceFlag)
                {
                    for (int i = 0; i < p_dtDataGrid.Rows.Count; i++)
                    {
                        if (p_dtDataGrid.Rows[i]["col42"].ToString() == "1")
                        {
                            continue;
                        }
                        // 检验的发送
                        if (p_dtDataGrid.Rows[i]["col38"].ToString() == "3")
                        {
                            #region     LIS 接口

                            clsLISInterface1_VO lis_objInfo = new clsLISInterface1_VO();
                            lis_objInfo.pat_name = p_dtBase.Rows[0]["lastname_vchr"].ToString().Trim();
                            lis_objInfo.pat_sex = p_dtBase.Rows[0]["sex_chr"].ToString().Trim();

                            //处理年龄的问题
                            if (strPatAge1.IndexOf("月") >= 0)
                            {
                                lis_objInfo.pat_age = strPatAge1;
                            }
                            else
                            {
                                lis_objInfo.pat_age = strPatAge1;
                            }

                            lis_objInfo.pat_dept_name = p_dtBase.Rows[0]["bqmc"].ToString().Trim();
                            lis_objInfo.pat_dept_code = p_dtBase.Rows[0]["bqdm"].ToString().Trim();
                            lis_objInfo.pat_bed_no = "";
                            lis_objInfo.pat_zyh = "";
                            lis_objInfo.pat_cardno = p_dtBase.Rows[0]["patientcardid_chr"].ToString().Trim();
                            lis_objInfo.pat_times = "";

                            lis_objInfo.pat_itemcode = p_dtDataGrid.Rows[i]["col1"].ToString();
                            lis_objInfo.pat_itemprice = p_dtDataGrid.Rows[i]["col7"].ToString();
                            lis_objInfo.pat_itemname = p_dtDataGrid.Rows[i]["col3"].ToString();
                            lis_objInfo.pat_itemnum = p_dtDataGrid.Rows[i]["col2"].ToString();

                            // The order number is the timestamp-plus-operator prefix followed by
                            // the row index padded to two digits; row 5, for example, adds 05.
                            // Rows in one checkout therefore differ only in that suffix.
                            lis_objInfo.pat_yzh = (dtmDB.ToString("yyyyMMddHHmmss")).ToString() + p_strEmpId.Substring(3, 4) + i.ToString().PadLeft(2, '0');
                            lis_objInfo.pat_sf_flag = "0";
                            lis_objInfo.pat_exec_datetime = "";
                            lis_objInfo.pat_print_flag = "0";
                            lis_objInfo.pat_doctor = p_dtBase.Rows[0]["diagdr_chr"].ToString().Trim();
                            lis_objInfo.pat_doctor_code = p_dtBase.Rows[0]["ysgh"].ToString().Trim();
                            lis_objInfo.pat_diag = "";
                            lis_objInfo.pat_fc_flag = "";
                            lis_objInfo.pat_type = "HIS_MZ";
                            lis_objInfo.pat_sample = "";
                            lis_objInfo.pat_sample_num = "";
                            his_lis_list.Add(lis_objInfo);

                            #endregion

                        }
                    }
                }
                // his_objPIS is replaced by m_mthGetApply's result, built from the age,
                // p_strHjalririaId, the patient row and the grid. his_pis_list is passed on
                // alongside it.
                his_objPIS = m_mthGetApply(his_objPIS, strPatAge1, p_strHjalririaId, p_dtBase, p_dtDataGrid);

                //费用
                decimal decYlSum = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_inDataTableItem.Rows[0]["YLFYZE"].ToString()), 2);       //医疗费总额
                // All passed amounts come from row 0 of p_inDataTableItem and are rounded to two
                // places before use.
                decimal decSbSum = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_inDataTableItem.Rows[0]["GRZFZE"].ToString()), 2);      //个人自付总额

                decimal decTcSum = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_inDataTableItem.Rows[0]["JBYLTCZF"].ToString()), 2);    //统筹自付总额
                decimal decYhqSum = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_inDataTableItem.Rows[0]["YHQ"].ToString()), 2);        //优惠券总额
                decimal decJfdkSum = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_inDataTableItem.Rows[0]["JF"].ToString()), 2);       //积分抵扣总额
                decimal decBLSum = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_inDataTableItem.Rows[0]["BL"].ToString()), 2);      //便利
                decimal decCARDSum = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(p_inDataTableItem.Rows[0]["CARD"].ToString()), 2);         //满额赠送的卡



                //微信医保卡综合医保
                if (blnIsUsedWeiXinYinXiao)
                {
                    // With blnIsUsedWeiXinYinXiao set, the pool amount is rederived as total minus
                    // self-pay, coupon, points, BL and CARD. Example: 100 − 30 − 10 − 5 − 3 − 2 =
                    // 50; a passed pool amount other than 50 is replaced by 50, since 50 is
                    // positive.
                    if (decTcSum != decYlSum - decSbSum - decYhqSum - decJfdkSum - decBLSum - decCARDSum && decYlSum - decSbSum - decYhqSum - decJfdkSum - decBLSum - decCARDSum > 0)
                    {
                        decTcSum = decYlSum - decSbSum - decYhqSum - decJfdkSum - decBLSum - decCARDSum;
                    }
                    else
                    {
                        decTcSum = 0;
                    }
                }
                else
                {
                    // Without the flag, BL and CARD are not subtracted. Example: 100 − 30 − 10 − 5
                    // = 55 replaces a differing passed pool amount, since 55 is positive.
                    if (decTcSum != decYlSum - decSbSum - decYhqSum - decJfdkSum && decYlSum - decSbSum - decYhqSum - decJfdkSum > 0)
                    {
                        decTcSum = decYlSum - decSbSum - decYhqSum - decJfdkSum;
                    }
                    else
                    {
                        decTcSum = 0;
                    }
                }

                //处方流水号
                string strSeqID = dtmDB.ToString("yyyyMMddHHmmss") + p_strEmpId.Substring(3, 4);

                //STATUS_INT--1正常，0号为退，-1为红冲
                clsInvoice_VO objInvoice = new clsInvoice_VO();
                //记录该发票使用了多少
                if (blnIsUsedWeiXinYinXiao)
                {
                    // LoveHeartSum is coupon plus points, with BL added when
                    // blnIsUsedWeiXinYinXiao is set. The CARD amount is never part of it.
                    objInvoice.m_decLoveHeartSum = decYhqSum + decJfdkSum + decBLSum;
                }
                else
                {
                    objInvoice.m_decLoveHeartSum = decYhqSum + decJfdkSum;
                }
                // Invoice amounts start from the passed values. They are overwritten further down
                // if they disagree with the computed categories.
                objInvoice.m_decTOTALSUM_MNY = decYlSum;//总共多少钱
                objInvoice.m_decACCTSUM_MNY = decTcSum;//统筹多少钱
                objInvoice.m_decSBSUM_MNY = decSbSum;//自付多少钱
                objInvoice.m_intSTATUS_INT = 1;
                objInvoice.m_strINVDATE_DAT = dtmDB.ToString("yyyy-MM-dd HH:mm:ss");
                objInvoice.m_strINVOICENO_VCHR = p_strInvoiceNo;// 发票序列号（即外键索引）
                objInvoice.m_strOPREMP_CHR = p_strEmpId;//收款人
                objInvoice.m_strRECORDDATE_DAT = dtmDB.ToString("yyyy-MM-dd HH:mm:ss");
                objInvoice.m_strRECORDEMP_CHR = p_strEmpId;
                objInvoice.m_strSEQID_CHR = strSeqID;//处方流水号           
                objInvoice.m_strBALANCEEMP_CHR = p_strEmpId; //结帐员？作废员
                objInvoice.m_strBALANCE_DAT = dtmDB.ToString("yyyy-MM-dd HH:mm:ss"); //结账时间
                objInvoice.m_intBALANCEFLAG_INT = 0;
                // Balance flag 0 and pay type 1 are fixed for every invoice built here.
                objInvoice.m_intPAYTYPE_INT = 1;//INT


                /////******添加结帐信息类******////
                objInvoice.m_strPATIENTID_CHR = p_dtBase.Rows[0]["patientid_chr"].ToString().Trim(); //病人ID
                objInvoice.m_strPATIENTNAME_CHR = p_dtBase.Rows[0]["lastname_vchr"].ToString().Trim();//病人名称
                objInvoice.m_strDEPTID_CHR = p_dtBase.Rows[0]["bqdm"].ToString().Trim();//科室ID
                objInvoice.m_strDEPTNAME_CHR = p_dtBase.Rows[0]["bqmc"].ToString().Trim();//科室名称
                objInvoice.m_strDOCTORID_CHR = p_dtBase.Rows[0]["diagdr_chr"].ToString().Trim();//开方医生ID
                objInvoice.m_strDOCTORNAME_CHR = p_dtBase.Rows[0]["ysmc"].ToString().Trim();//开方医生
                objInvoice.m_strCONFIRMEMP_CHR = p_dtBase.Rows[0]["diagdr_chr"].ToString().Trim();//是开方医生的职工ID
                objInvoice.m_strCONFIRMDEPT_CHR = p_dtBase.Rows[0]["bqdm"].ToString().Trim();//是医生科室的部门ID
                objInvoice.m_strPAYTYPEID_CHR = p_dtBase.Rows[0]["paytypeid_chr"].ToString().Trim(); //付款方式
                // Coupon, points and CARD amounts are stored separately on the invoice; BL has no
                // field of its own.
                objInvoice.m_decYhqSum_Mny = decYhqSum;
                objInvoice.m_decJfdkSum_Mny = decJfdkSum;
                objInvoice.m_strFreeZalraNexNo = ""; //公费医号
                objInvoice.m_decCardSum_Mny = decCARDSum;

                clsOPCharge_VO objOPCharge = new clsOPCharge_VO();

                string sFlag = "";
                objOPCharge.PatientID = p_dtBase.Rows[0]["patientid_chr"].ToString().Trim(); //病人ID
                objOPCharge.PayTypeID = p_dtBase.Rows[0]["paytypeid_chr"].ToString().Trim(); //付款方式
                objOPCharge.TotalSum = decYlSum;
                if (blnIsUsedWeiXinYinXiao)
                {
                    objOPCharge.LoveHeartSum = decYhqSum + decJfdkSum + decBLSum;
                }
                else
                {
                    objOPCharge.LoveHeartSum = decYhqSum + decJfdkSum;
                }
                objOPCharge.SbSum = decSbSum;
                // The account sum is total minus self-pay minus LoveHeartSum. Without the flag,
                // for example, 100 − 30 − 15 = 55.
                objOPCharge.AcctSum = objOPCharge.TotalSum - objOPCharge.SbSum - objOPCharge.LoveHeartSum;
                objOPCharge.OperEmp = p_strEmpId;
                objOPCharge.DoctID = p_dtBase.Rows[0]["diagdr_chr"].ToString().Trim(); //医生id
                objOPCharge.DeptID = p_dtBase.Rows[0]["bqdm"].ToString().Trim();//科室
                // sFlag is empty and is not changed, so YBType is empty.
                objOPCharge.YBType = sFlag;
                objInvoice.m_intPAYTYPE_INT = 1;//自费

                // blnIsCheck is false and is not changed, so the invoice array below receives the
                // single invoice and its category list.
                bool blnIsCheck = false;        //是否使用新的处方明细分类结果
                clsInvoice_VO[] objInvoArray = new clsInvoice_VO[1]; //发票类		
                ArrayList[] arrInvoiceCatDetailArray = new ArrayList[1];//发票分类明细数组（一维固定）

                ArrayList arlListNewInvCatDet = new ArrayList();
                // m_intGetInvoCatDet groups the charge items into invoice categories for this
                // invoice number. A result of -1 stops the checkout.
                if (m_intGetInvoCatDet(p_strHjalririaId, p_strInvoiceNo, arlRecipeList, out arlListNewInvCatDet) == -1)
                {
                    p_strOutMessage = "发票分类有误！";
                    return -1;
                }

                decimal decTotalMny = 0;
                decimal decSbTotal = 0;
                decimal decAcctTotal = 0;
                // A null or empty category list leaves all three computed totals at 0.
                if (!Object.ReferenceEquals(arlListNewInvCatDet, null) && arlListNewInvCatDet.Count > 0)
                {
                    // The categories come from the charge lines built above, so their totals are
                    // what the hjalriria's own pricing gives for this checkout.
                    for (int i = 0; i < arlListNewInvCatDet.Count; i++)
                    {
                        // Each category adds its total. With blnIsUsedWeiXinYinXiao set, the
                        // category's AcctSum is zeroed in place, so the account total stays 0 and
                        // the categories sent on carry no account amount.
                        clsBihInvoiceCat_VO objNewInvoCat = arlListNewInvCatDet[i] as clsBihInvoiceCat_VO;
                        decTotalMny += objNewInvoCat.TotalSum;
                        //记账金额：便利、优惠券、积分等不算在内，是计算在自费里面
                        if (!blnIsUsedWeiXinYinXiao)
                        {
                            decAcctTotal += objNewInvoCat.AcctSum;
                        }
                        else
                        {
                            objNewInvoCat.AcctSum = 0;
                        }
                    }
                }

                //计算自费
                if (blnIsUsedWeiXinYinXiao)
                {
                    // Self-pay is the computed total minus the account total minus the deductions.
                    // Without the flag, for example, 100 − 55 − 10 − 5 = 30; with it, BL and CARD
                    // are subtracted as well.
                    decSbTotal = decTotalMny - decAcctTotal - decYhqSum - decJfdkSum - decBLSum - decCARDSum;
                }
                else
                {
                    decSbTotal = decTotalMny - decAcctTotal - decYhqSum - decJfdkSum;
                }

                // If the passed and computed total, account or self-pay amounts differ, the
                // difference is written to the error log and the computed values replace the
                // passed ones on the invoice and charge objects. p_strOutMessage is reassigned
                // later by the deduction step and the result handling, so the mismatch text is
                // seen only in the log.
                if (decTotalMny != decYlSum || decAcctTotal != decTcSum || decSbTotal != decSbSum)
                {
                    p_strOutMessage = "接口传入的金额【总金额、记账金额、自付金额】"
                                       + decYlSum.ToString() + "|" + decTcSum.ToString() + "|" + decSbSum.ToString()
                                       + "   HIS结算的金额为："
                                       + decTotalMny.ToString() + "|" + decAcctTotal.ToString() + "|" + decSbTotal.ToString();

                    clsLogText objLog = new clsLogText();
                    objLog.LogError("费用整合异常（传入的与HIS计算的不一致）:" + p_strOutMessage);

                    decYlSum = decTotalMny;
                    decTcSum = decAcctTotal;
                    decSbSum = decSbTotal;

                    objInvoice.m_decTOTALSUM_MNY = decYlSum;
                    objInvoice.m_decACCTSUM_MNY = decTcSum;//统筹多少钱
                    objInvoice.m_decSBSUM_MNY = decSbSum;//自付多少钱

                    objOPCharge.TotalSum = decYlSum;
                    if (blnIsUsedWeiXinYinXiao)
                    {
                        objOPCharge.LoveHeartSum = decYhqSum + decJfdkSum + decBLSum;
                    }
                    else
                    {
                        objOPCharge.LoveHeartSum = decYhqSum + decJfdkSum;
                    }
                    objOPCharge.SbSum = decSbSum;
                    // The charge object's account sum is recomputed from the replaced amounts with
                    // the same formula used before.
                    objOPCharge.AcctSum = objOPCharge.TotalSum - objOPCharge.SbSum - objOPCharge.LoveHeartSum;
                }

                if (!blnIsCheck)
                {
                    objInvoArray = new clsInvoice_VO[1];
                    objInvoArray[0] = objInvoice;
                    arrInvoiceCatDetailArray = new ArrayList[1];
                    arrInvoiceCatDetailArray[0] = arlListNewInvCatDet;
                }
                #region 计算核算分类
                ArrayList arlCalcListTemp = null;
                // m_intGetCalcCatDet groups the same charge items into accounting categories. A
                // result of -1 stops the checkout.
                if (m_intGetCalcCatDet(arlRecipeList, p_strHjalririaId, out arlCalcListTemp) == -1)
                {
                    p_strOutMessage = "核算分类有误！";
                    return -1;
                }

                #endregion
                #region 支付信息
                ArrayList arlPayment = new ArrayList();
                // ZFFS is a comma-separated list of integer pay types, and a non-integer element
                // makes int.Parse throw. Type 4 pays self-pay minus CARD, type 6 pays the CARD
                // amount, and other types pay 0. For example, ZFFS 4,6 with self-pay 30 and CARD 5
                // gives 25 and 5.
                string[] arrZffs = p_inDataTableItem.Rows[0]["ZFFS"].ToString().Split(',');
                foreach (string strZffs in arrZffs)
                {
                    clsBihPayment_VO objPayment = new clsBihPayment_VO();
                    objPayment.PayType = int.Parse(strZffs);
                    objPayment.PaySum = strZffs == "4" ? decSbSum - decCARDSum : strZffs == "6" ? decCARDSum : 0;//现金支付
                    objPayment.RefuSum = 0;
                    // Type 3 gets a fixed text in PayCardNo; other types leave it empty.
                    objPayment.PayCardNo = strZffs == "3" ? "微信医保卡支付" : "";
                    arlPayment.Add(objPayment);
                }
                #endregion
                #region 扣减信息
                ArrayList arlDeductSum = new ArrayList();
                // m_blnGetMedDeduct works on all recipe details, attached entries included, and
                // supplies its own message through p_strOutMessage when it fails.
                if (!m_blnGetMedDeduct(erradvicelist, out arlDeductSum, out p_strOutMessage, p_strHjalririaId))
                {
                    return -1;
                }
                #endregion
                ArrayList arrRelationMsg = new ArrayList();
                clsLIsInfApplyItem_VO[] objApplyItem = lis_applyitem;
                try
                {
                    // Headers, order details, recipe details, send records, the charge object,
                    // categories, invoices, payments, deductions and LIS/PIS data all go to
                    // m_lngReckoning_NEW_WebAPP in this one call.
                    lngRes = m_lngReckoning_NEW_WebAPP(p_strHjalririaId, arlRecipe.ToArray(typeof(clsOutPatientRecipe_VO)) as clsOutPatientRecipe_VO[],
                    recipeList, erradvicelist.ToArray(typeof(clsRecipeDetail_VO)) as clsRecipeDetail_VO[],
                    arlYZlist, zycfs, objOPCharge, arlCalcListTemp, objInvoArray,
                    arrInvoiceCatDetailArray,
                    arlPayment, arlDeductSum, his_lis_list, his_pis_list, out strMessage,
                    arrRelationMsg, arlMidYZRecipeList, arlYZRecipeList, m_blnGreenRecipe, p_strHjalririaId,
                    his_objLIS, ref objApplyItem, this.UsePacsInterfaceFlag, his_objPIS, p_arrCouponList, p_intUsePointSum, p_dtUserCard, p_strOrderInfo, p_decCangetByuse, p_blnIsNewOrder);
                
                }
                catch (Exception ex)
                {
                    // An exception from the call is logged and rethrown. The outer catch turns it
                    // into a message, and lngRes is still -1 because the assignment never
                    // completed.
                    clsLogText logs = new clsLogText();
                    logs.LogError("连接中间件Inf_clsSvc_OPCharge_Update操作异常，" + ex.Message);
                    throw ex;
                }
                if (lngRes > 0)
                {
                    p_strOutMessage = "结算成功"; //结算保存成功
                }
                else
                {
                    // Subtracting -100 maps -100, -99 and -98 to cases 0, 1 and 2. Other codes
                    // fall to default: -2 gives an empty message, -1 gives the status-changed
                    // message, and anything else, including 0, gives the generic retry message.
                    switch (lngRes - -100)
                    {
                        case 0:
                            {
                                p_strOutMessage = "当前处方状态已经发生变化，请重新获取数据...";//修改失败
                                break;
                            }
                        case 1:
                            {
                                p_strOutMessage = "药品已配发药...";//以配药
                                break;
                            }
                        case 2:
                            {
                                p_strOutMessage = "检验检查申请单发送失败...";//检验检查申请单发送失败
                                break;
                            }
                        default:
                            {
                                if (lngRes == -2)
                                {
                                    p_strOutMessage = "";
                                }
                                else
                                {
                                    if (lngRes == -1)
                                    {
                                        p_strOutMessage = "处方状态已发生改变，请重新输入病人卡号调出处方";//修改失败
                                    }
                                    else
                                    {
                                        p_strOutMessage = "结算失败,请重新输入发票号重新结算...";//修改失败
                                    }
                                }

                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try ends here. lngRes keeps its last value, which is -1
                // unless the final call had already returned, and the message carries the
                // exception text.
                p_strOutMessage = "结算失败，" + ex.Message;
            }
            return lngRes;
        }

    }
}
