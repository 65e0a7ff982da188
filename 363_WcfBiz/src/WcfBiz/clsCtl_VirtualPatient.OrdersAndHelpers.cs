/*
 * Builds charge, medicine and examination data for the virtual-patient flow and wraps the remote
 * services it reaches through clsServiceProxyFactory. m_mthFillDsValue turns charge item objects
 * into a string-valued table of totals and insured amounts. m_intGetCalcCatDet then groups that
 * table by executing department and calculation type, while m_mthGetApply turns grid rows plus one
 * patient row into apply records and m_blnGetMedDeduct turns recipe details into deduction
 * requests. The order methods build an order number from the current time plus random digits, then
 * pack order fields into a one-row table for the save services. The remaining methods query
 * hospital name, web employee and registration records, merging the results of each card; every
 * proxy call inside a try block is logged with clsLogText and rethrown.
 */
using jalmeDor;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub;
using System.Collections.Generic;

using jalmeDor;
using System.Data;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using jalmeDor.Base.Global.Data;
using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace WcfBiz
{
    public partial class clsCtl_VirtualPatient
    {
        #region  私有方法
        /// <summary>
        /// Each element of objChargeItemArr must be a clsOutPatientChargeItem_VO, because the
        /// as-cast gives null for anything else and the property reads then throw. The output
        /// always has the eleven columns below, and none is given a type, so each is a string
        /// column and every value is stored as text. Readers convert the values back, as
        /// m_intGetCalcCatDet does with m_decConvertObjToDecimal.
        /// </summary>
        private void m_mthFillDsValue(bool p_blnIsLoveHeart, ArrayList objChargeItemArr, out DataTable dtSource)
        {
            dtSource = new DataTable ();
            dtSource.Columns.Add("ItemID");
            dtSource.Columns.Add("InvTypeID");
            dtSource.Columns.Add("CalcTypeID");
            dtSource.Columns.Add("ExecDeptID");
            dtSource.Columns.Add("Qty");
            dtSource.Columns.Add("Price");
            dtSource.Columns.Add("Total");
            dtSource.Columns.Add("Scale");
            dtSource.Columns.Add("SBTotal");
            dtSource.Columns.Add("LoveHeartScale");
            dtSource.Columns.Add("LoveHeartTotal");

            dtSource.Rows.Clear();

            decimal m_decItemScale;
            m_decItemScale = 0;

            decimal m_decPatientScale;
            m_decPatientScale = 0;
            decimal m_decTolPrice;
            m_decTolPrice = 0;
            jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO objChargeItem = null;

            // BeginLoadData suspends notifications and constraint checks while rows are loaded,
            // and EndLoadData after the loop turns them back on; the two calls must stay paired.
            dtSource.BeginLoadData();
            for (int i = 0; i < objChargeItemArr.Count; i++)
            {
                objChargeItem = objChargeItemArr[i] as jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO;
                // The line amount is quantity times unit price before rounding; for example Qty 2
                // at Price 12.5 gives 25.
                m_decTolPrice = objChargeItem.Price;
                decimal m_decPriceSum = objChargeItem.Qty * m_decTolPrice;
                m_decItemScale = objChargeItem.Scale;
                // Only the love-heart case takes the patient scale from the item. Otherwise it is
                // fixed at 100, which makes the love-heart amount computed below zero.
                if (p_blnIsLoveHeart)
                {
                    m_decPatientScale = objChargeItem.Scale;
                }
                else
                {
                    m_decPatientScale = 100;
                }
                // The line amount goes through clsPublic.m_decRound with 2, and that result is
                // used for Total, SBTotal and the love-heart amount alike.
                decimal m_decm_decPriceSumRound = clsPublic.m_decRound(m_decPriceSum, 2);
                // The love-heart amount is the part above the patient scale: 25.00 with Scale 80
                // under love-heart gives 25 * (100 - 80) / 100 = 5, and without love-heart it is
                // 25 * 0 / 100 = 0.
                decimal m_decLHTotal = m_decm_decPriceSumRound * (100 - m_decPatientScale) / 100;
                // SBTotal is the item-scale share minus the love-heart amount: 25 * 80 / 100 - 5 =
                // 15 under love-heart, or 20 - 0 = 20 otherwise.
                decimal sbtotal = m_decm_decPriceSumRound * m_decItemScale / 100 - m_decLHTotal;
                decimal m_decTotal = m_decm_decPriceSumRound;
                // Values are given in column order. The true argument accepts each row as it is
                // loaded, and with no primary key every item becomes a new row, so duplicate
                // ItemIDs are kept. SBTotal and LoveHeartTotal are formatted to two decimals,
                // while Total keeps the rounded value's own formatting.
                dtSource.LoadDataRow(new object[]{objChargeItem.ItemID,
                                                     objChargeItem.InvTypeID, 
                                                      objChargeItem.CalcTypeID,
                                                      objChargeItem.ExecDeptID, 
                                                      objChargeItem.Qty.ToString(), 
                                                      objChargeItem.Price.ToString(), 
                                                      m_decTotal.ToString(), 
                                                      m_decItemScale.ToString(), 
                                                      sbtotal.ToString("0.00"),
                                                      m_decPatientScale.ToString(), 
                                                      m_decLHTotal.ToString("0.00")},true );

            }
            dtSource.EndLoadData();            
            // Leaves every row in the Unchanged state, so the caller receives a table with no
            // pending edits.
            dtSource.AcceptChanges();
        }
        #region 调用中间件账目汇总添加用法
        /// <summary>
        /// 取得用法的描述
        /// </summary>
        /// <returns></returns>
        private string m_mthFindUsageNameByID(string strID, string p_strHjalririaId)
        {
            // Returns an empty string when strID is blank or the service finds nothing. strID
            // itself must not be null, since Trim is called on it before any check.
            string m_strName = "";
            if (strID.Trim() != "")
            {
                try
                {
                    DataTable dsName;
                    // A name is taken only when the service returns a positive code and at least
                    // one row. Just the first row's USAGENAME_VCHR is used, trimmed, and the
                    // principal argument is passed as null.
                    if (jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>().m_mthFindUsage((IPrincipal)null, strID,
                        p_strHjalririaId, out dsName) > 0 && dsName.Rows.Count > 0)
                    {
                        m_strName = dsName.Rows[0]["USAGENAME_VCHR"].ToString().Trim();
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and rethrown, so callers get the service exception
                    // rather than an empty name.
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件Inf_clsSvc_OPCharge_Query操作异常，" + ex.Message);
                    throw ex;
                }
            }
            return m_strName;
        }
        /// <summary>
        /// 门诊发药窗口获取
        /// </summary>
        /// <param name="pid">病人id</param>
        /// <param name="blnCmRecipe">成药标志 ：true为成药</param>
        /// <param name="medstoreid">药库Id</param>
        /// <returns></returns>
        private jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo m_strGetwinid(string pid, string medstoreid, bool blnCmRecipe, string p_strHjalririaId)
        {
            // Returns null when the service reports no rows or no row carries the window flag that
            // matches blnCmRecipe.
            DataTable distab = new DataTable();
            jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo objWindows = null;
            try
            {
                if (jalmeDor.Base.ObjectGenerator.
                    clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>().
                    m_lngGetsendmedinfoBypid(pid, medstoreid, p_strHjalririaId, out distab) > 0 &&
                    distab != null && distab.Rows.Count > 0)
                {
                    DataView view = distab.DefaultView;
                    if (blnCmRecipe)
                    {
                        // Sorting brings the wanted flag to the front: descending puts flag 1
                        // first for blnCmRecipe, and ascending puts flag 0 first otherwise. The
                        // loop below still checks the flag, so the result is the first matching
                        // row in sorted order.
                        view.Sort = "treatwindowflag_int desc";
                    }
                    else
                    {
                        view.Sort = "treatwindowflag_int";
                    }
                    // ToTable copies the rows in the view's sorted order, so indexing the new
                    // table follows that order rather than the service's order.
                    distab = view.ToTable();
                    DataRow dr = null;
                    for (int i = 0; i < distab.Rows.Count; i++)
                    {
                        dr = distab.Rows[i];
                        // Every row the loop reaches must hold a treatwindowflag_int that converts
                        // to a byte; DBNull there makes Convert.ToByte throw, which the catch logs
                        // and rethrows.
                        if (blnCmRecipe == true && Convert.ToByte(dr["treatwindowflag_int"]) == 1)
                        {
                            objWindows = new jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo();
                            // The window order number is the stored order_int plus one, so a
                            // stored 0 becomes 1.
                            objWindows.m_intWindowOrderNo = Convert.ToInt32(dr["order_int"]) + 1;
                            objWindows.m_strWindowID = dr["windowid_chr"].ToString();
                            objWindows.m_strSendWindowID = dr["sendwindowid_chr"].ToString();
                            objWindows.m_strSendWindowName = dr["sendwindowname"].ToString();
                            // The first matching row wins, and later rows with the same flag are
                            // ignored.
                            break;
                        }
                        if (blnCmRecipe == false && Convert.ToByte(dr["treatwindowflag_int"]) == 0)
                        {
                            objWindows = new jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo();
                            objWindows.m_intWindowOrderNo = Convert.ToInt32(dr["order_int"]) + 1;
                            objWindows.m_strWindowID = dr["windowid_chr"].ToString();
                            objWindows.m_strSendWindowID = dr["sendwindowid_chr"].ToString();
                            objWindows.m_strSendWindowName = dr["sendwindowname"].ToString();
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_OPCharge_Query操作异常，" + ex.Message);
                throw ex;
            }
            return objWindows;
        }
        /// <summary>
        /// 取得账目汇总类型
        /// </summary>
        /// <param name="ChargeItemArr"></param>
        /// <returns></returns>
        public int m_intGetCalcCatDet(ArrayList ChargeItemArr, string p_strHostpitalId,
            out ArrayList objCarArr)
        {
            // objCarArr starts empty and is filled only after every row passes the checks, so
            // whenever -1 is returned it is still empty.
            objCarArr = new ArrayList();
            DataTable dtCat = new DataTable();
            try
            {
                // The category table is fetched with 1 as the first argument. Its rows are not
                // read below; only whether it has any rows decides between grouping and returning
                // -1.
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>().m_lngGetChargeItemCat(1, p_strHostpitalId, out dtCat);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_OPCharge_Query操作异常，" + ex.Message);
                throw ex;
            }
            DataTable dtSourceADD = new DataTable();
            // The table is filled with love-heart off, so every LoveHeartTotal is 0.00 and SBTotal
            // is Total times the item scale over 100.
            m_mthFillDsValue(false , ChargeItemArr, out dtSourceADD);
            if (dtCat.Rows.Count > 0 && dtSourceADD.Rows.Count > 0)
            {
                decimal decAcctSum = 0.0M;
                Dictionary<string, jalmeDor.Opd.ValueObject.clsBihChargeCat_VO> dicBihChargeCat = new Dictionary<string, jalmeDor.Opd.ValueObject.clsBihChargeCat_VO>();                
                foreach (DataRow dr in dtSourceADD.Rows)
                {
                    string DeptID = dr["ExecDeptID"].ToString().Trim();
                    // A row with no executing department or no calculation type stops the whole
                    // grouping and returns -1, even if earlier rows were valid.
                    if (DeptID == "")
                    {
                        return -1;
                    }
                    string CatID = dr["CalcTypeID"].ToString().Trim();
                    if (CatID == "")
                    {
                        return -1;
                    }
                    // Rows are grouped by department and calculation type joined with a bar, so
                    // department D1 and type C1 give the key D1|C1. A repeated key adds to the
                    // same clsBihChargeCat_VO instead of creating a new one.
                    string strKey = DeptID + "|" + CatID;
                    if (!dicBihChargeCat.ContainsKey(strKey))
                    {
                        dicBihChargeCat.Add(strKey, new jalmeDor.Opd.ValueObject.clsBihChargeCat_VO());
                    }
                    jalmeDor.Opd.ValueObject.clsBihChargeCat_VO TempBihChargeCat = dicBihChargeCat[strKey];
                    TempBihChargeCat.DeptID = DeptID;
                    TempBihChargeCat.ItemCatID = CatID;

                    decimal m_decPayAmount = 0.0M;
                    // The patient's own payment is Total minus SBTotal, for example 25 - 20 = 5
                    // for an item at scale 80. It adds to AcctSum, while Total adds to TotalSum.
                    m_decPayAmount = clsPublic.m_decConvertObjToDecimal(dr["Total"]) - clsPublic.m_decConvertObjToDecimal(dr["SBTotal"]);
                    TempBihChargeCat.TotalSum += clsPublic.m_decConvertObjToDecimal(dr["Total"]);
                    TempBihChargeCat.AcctSum += m_decPayAmount;
                    TempBihChargeCat.LoveHeartAcctSum += clsPublic.m_decConvertObjToDecimal(dr["LoveHeartTotal"]);

                    decAcctSum += m_decPayAmount;
                }

                // One VO per distinct department and type key is returned, in the dictionary's
                // enumeration order.
                foreach (var key in dicBihChargeCat.Keys)
                {
                    objCarArr.Add(dicBihChargeCat[key]);
                }
            }
            else
            {
                return -1;
            }
            // 1 means at least one category row existed and every source row was grouped.
            return 1;
        }
        private bool m_blnGetMedDeduct(ArrayList RecipeDetailArr, out ArrayList MedDeductArr, out string strReturnMsg, string p_strHjalririaID)
        {
            // MedDeductArr is always created, so callers get an empty list when nothing qualifies
            // or the service returns no rows.
            MedDeductArr = new ArrayList();
            decimal decMidPackQty = 0;
            String strType = string.Empty;
            List<jalmeDor.Opd.ValueObject.MedDeduct_VO> MedDeduct = new List<jalmeDor.Opd.ValueObject.MedDeduct_VO>();
            jalmeDor.Opd.ValueObject.clsRecipeDetail_VO obj = null;
            for (int i = 0; i < RecipeDetailArr.Count; i++)
            {
                obj = RecipeDetailArr[i] as jalmeDor.Opd.ValueObject.clsRecipeDetail_VO;
                // Rows with m_intDoctorFlag equal to 1 are skipped. Of the rest, only those whose
                // strType is 0001 or 0002 become deduction items.
                if (obj.m_intDoctorFlag != 1)
                {
                    strType = obj.strType;
                    if (strType == "0001" || strType == "0002")
                    {
                        jalmeDor.Opd.ValueObject.MedDeduct_VO item = new jalmeDor.Opd.ValueObject.MedDeduct_VO();
                        item.strRecipeID = obj.m_strOutpatRecipeID;
                        // strBillNO and strType must parse as integers, or int.Parse throws
                        // outside the try block. strType 0001 parses to 1 and 0002 to 2 for
                        // intMedType.
                        item.intRowNO = int.Parse(obj.strBillNO);
                        item.strItemID = obj.strCharegeItemID;
                        item.strItemName = obj.m_strItemname;
                        item.decAmount = obj.decQuantity;
                        // A mid-pack quantity applies only to UnitType 1 with a positive
                        // UnitScale. Every other case resets it to 0, so a value from an earlier
                        // row never carries over.
                        if (obj.UnitType == "1" && clsPublic.m_decConvertObjToDecimal(obj.UnitScale) > 0)
                        {
                            decMidPackQty = clsPublic.m_decConvertObjToDecimal(obj.UnitScale);
                        }
                        else
                        {
                            decMidPackQty = 0;
                        }
                        // The unit flag is 1 for UnitType 0 and 0 otherwise, and it is replaced by
                        // 2 below when a mid-pack quantity applies.
                        item.intUnitFlag = obj.UnitType == "0" ? 1 : 0;
                        item.decMidPackQty = 0;
                        item.intMedType = int.Parse(strType);
                        item.strExecDeptID = obj.m_strExecDeptID;
                        if (decMidPackQty > 0)
                        {
                            // The amount is multiplied by the pack size; for example quantity 3 at
                            // UnitScale 10 becomes 30, with decMidPackQty 10 and intUnitFlag 2.
                            item.decAmount = item.decAmount * decMidPackQty;
                            item.decMidPackQty = decMidPackQty;
                            item.intUnitFlag = 2;
                        }
                        MedDeduct.Add(item);
                    }
                }
            }
            // With no qualifying rows the service is not called, and the result is success with an
            // empty message.
            if (MedDeduct.Count == 0)
            {
                strReturnMsg = "";
                return true;
            }
              
            List<jalmeDor.Opd.ValueObject.clsMedDeduct_VO> lstMedDeduct = null;
            try
            {
                // A false result from the service is returned as is, with strReturnMsg as the
                // service set it. On true, any returned rows are appended to MedDeductArr.
                if (!jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>().m_blnGetMedDeduct(MedDeduct, out lstMedDeduct, out strReturnMsg, p_strHjalririaID))
                {
                    return false;
                }
                if (lstMedDeduct != null && lstMedDeduct.Count > 0)
                {
                    MedDeductArr.AddRange(lstMedDeduct);
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_OPCharge_Query操作异常，" + ex.Message);
                throw ex;
            }
            return true;

        }

        /// <summary>
        /// Builds one apply record per grid row whose col42 is not 1 and whose col38 is 4, keeping
        /// grid order. Patient, doctor, department and diagnosis fields all come from the first row
        /// of dtBase, so dtBase needs at least one row whenever a grid row qualifies.
        /// </summary>
        private jalmeDor.Pacs.ValueObject.clsApplyRecord[] m_mthGetApply(jalmeDor.Pacs.ValueObject.clsApplyRecord[] objTestItemArr, string strAge, string strHjalririaId,
            DataTable dtBase,DataTable dtDataGrid)
        {
            string strDiagnosePartID = string.Empty;
            List<jalmeDor.Pacs.ValueObject.clsApplyRecord> lstApplyRecord = new List<jalmeDor.Pacs.ValueObject.clsApplyRecord>();
            jalmeDor.Pacs.ValueObject.clsApplyRecord objApp = null;
            for (int i = 0; i < dtDataGrid.Rows.Count; i++)
            {
                if (dtDataGrid.Rows[i]["col42"].ToString() != "1" &&
                          dtDataGrid.Rows[i]["col38"].ToString()=="4")                              
                {
                    objApp = new jalmeDor.Pacs.ValueObject.clsApplyRecord();
                    // The item is written through casts to clsOutpatientTestRecipeDe_VO for price
                    // (col7), quantity (col2), total (col8), item id (col11) and recipe id
                    // (col27). Name, spec and unit (col3, col5, col6) are set directly.
                    jalmeDor.Pacs.ValueObject.clsTestApplyItme_VO objitem = new jalmeDor.Pacs.ValueObject.clsTestApplyItme_VO();
                    // col14 holds either the fixed text compared here, which sets the discount to
                    // 100, or a percentage such as 85%, whose % sign is removed before conversion,
                    // giving 85.
                    if (dtDataGrid.Rows[i]["col14"].ToString() == "打折")
                    {
                        ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_decDiscount = 100m;
                    }
                    else
                    {
                        ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_decDiscount = clsPublic.m_decConvertObjToDecimal(dtDataGrid.Rows[i]["col14"].ToString().Replace("%", ""));
                    }
                    ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_decPrice = clsPublic.m_decConvertObjToDecimal(dtDataGrid.Rows[i]["col7"].ToString());
                    ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_decQty = clsPublic.m_decConvertObjToDecimal(dtDataGrid.Rows[i]["col2"].ToString());
                    ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_decTolPrice = clsPublic.m_decConvertObjToDecimal(dtDataGrid.Rows[i]["col8"].ToString());
                    ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_strItemID = dtDataGrid.Rows[i]["col11"].ToString();
                    objitem.m_strItemName = dtDataGrid.Rows[i]["col3"].ToString();
                    objitem.m_strSpec = dtDataGrid.Rows[i]["col5"].ToString();
                    objitem.m_strUnit = dtDataGrid.Rows[i]["col6"].ToString();
                    ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_strOutpatRecipeID = dtDataGrid.Rows[i]["col27"].ToString();
                    ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_strRowNo = i.ToString();
                    ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_strOprDeptID = "";                        
                    // The apply date is the local machine time when the record is built, not a
                    // time from the database.
                    objApp.m_datApplyDate = DateTime.Now;
                    objApp.m_strAddress = dtBase.Rows[0]["homeaddress_vchr"].ToString().Trim();
                    objApp.m_strAge = strAge;
                    objApp.m_strCardNO = dtBase.Rows[0]["patientcardid_chr"].ToString().Trim();
                    objApp.m_strDoctorName = dtBase.Rows[0]["ysmc"].ToString().Trim();
                    objApp.m_strDoctorNO = dtBase.Rows[0]["ysgh"].ToString().Trim();
                    objApp.m_strDoctorID = dtBase.Rows[0]["diagdr_chr"].ToString().Trim();                                 
                    objApp.m_strName = dtBase.Rows[0]["lastname_vchr"].ToString().Trim();
                    objApp.m_strSex = dtBase.Rows[0]["sex_chr"].ToString().Trim();
                    objApp.m_strTel = dtBase.Rows[0]["homephone_vchr"].ToString().Trim();
                    objApp.m_objAttachRelation.m_intSysFrom = 1;                        
                    objApp.m_strDeptID = dtBase.Rows[0]["bqdm"].ToString().Trim();
                    objApp.m_strDepartment = dtBase.Rows[0]["bqmc"].ToString().Trim();
                    objApp.m_intSubmitted = 1;
                    objApp.m_strDiagnose = dtBase.Rows[0]["diag_vchr"].ToString().Trim();
                    // Type comes from col50 and the executing department from col39; col39 is also
                    // copied to m_strExecDeptIDForGroup below.
                    objApp.m_strTypeID = dtDataGrid.Rows[i]["col50"].ToString();
                    objApp.m_strExcuteDeptID = dtDataGrid.Rows[i]["col39"].ToString();
                    objApp.m_objChargeItem = objitem;
                    objApp.m_intChargeStatus = 1;
                    objApp.m_strPatientID = dtBase.Rows[0]["patientid_chr"].ToString().Trim();
                    objApp.m_strPatientPayType = dtBase.Rows[0]["paytypeid_chr"].ToString().Trim();
                    objApp.m_strExtraNO = dtBase.Rows[0]["gmsfhm"].ToString().Trim();
                    // The attach relation links back to the recipe id in col27, takes the diagnose
                    // part name and id from col49 and col48, and repeats the item id as its charge
                    // item id.
                    objApp.m_objAttachRelation.m_strSourceItemID = dtDataGrid.Rows[i]["col27"].ToString();
                    objApp.m_strDiagnosePart = dtDataGrid.Rows[i]["col49"].ToString();
                    objApp.m_objAttachRelation.m_strDiagnosePartID  = dtDataGrid.Rows[i]["col48"].ToString();
                    objApp.m_objAttachRelation.strSTATUS_INT = string.Empty;
                    objApp.m_objAttachRelation.m_strChargeItemID =
                        ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objApp.m_objChargeItem).m_strItemID;
                    // The attach item id and the item's m_strRowNo are both the grid row index i,
                    // counted over all grid rows, not the position in the returned array.
                    objApp.m_objAttachRelation.m_strItemID = i.ToString();
                    objApp.m_objAttachRelation.strATTACHTYPE_INT = "1";
                    objApp.m_objAttachRelation.strURGENCY_INT = "0";
                    objApp.m_strExecDeptIDForGroup = dtDataGrid.Rows[i]["col39"].ToString();
                    objApp.m_strHjalririaid_chr = strHjalririaId;
                    lstApplyRecord.Add(objApp);
                    strDiagnosePartID += "'" + ((jalmeDor.Pacs.ValueObject.clsOutpatientTestRecipeDe_VO)objitem).m_strItemID + "',";                        
                }
            }
            return lstApplyRecord.ToArray();

        }
        #endregion


        #endregion
        #region 获取订单号
        /// <summary>
        /// 获取订单号
        /// </summary>
        /// <param name="p_strOrderNo">订单号</param>
        /// <returns></returns>
        public long m_lngGetOrderNo(out string p_strOrderNo)
        {
            // Returns 1 with the number set, or -1 with an empty number if getting the time or the
            // random bytes throws.
            long lngRes = 1;
            p_strOrderNo = "";
            try
            {
                jalmeDor.Base.Global.Info.clsGetCurrentTime objCGet = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                // The timestamp comes from clsGetCurrentTime rather than DateTime.Now.
                DateTime dtm = objCGet.m_dtmDateTimeNowFromDB();
                byte[] bytRandom = new byte[4];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(bytRandom);
                }
                // Four random bytes form an unsigned value reduced modulo 999999, which gives 0 to
                // 999998. For example a remainder of 42 becomes 000042 after padding.
                int intValue = (int)(BitConverter.ToUInt32(bytRandom, 0) % 999999);
                // The number is 20 characters long: 14 digits of date and time to the second,
                // followed by 6 random digits.
                p_strOrderNo = dtm.ToString("yyyyMMddHHmmss") + intValue.ToString().PadLeft(6, '0');
            }
            catch (Exception)
            {
                lngRes = -1;
            }
            return lngRes;

        }

        #endregion

        #region 保存订单信息
        /// <summary>
        /// 保存订单信息
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_strOrderNo"></param>
        /// <param name="p_OrderName"></param>
        /// <param name="p_decPaymoney"></param>
        /// <param name="p_strOpenid"></param>
        /// <param name="p_decTotalmoney"></param>
        /// <param name="p_decDiscountmoney"></param>
        /// <param name="p_strRecipeList"></param>
        /// <param name="p_strCouponList"></param>
        /// <param name="p_decCouponmny"></param>
        /// <param name="p_intUsablepointnum"></param>
        /// <param name="p_decPointmny"></param>
        /// <param name="p_strCardlist"></param>
        /// <param name="p_decCardablemoney"></param>
        /// <returns></returns>
        public long m_lngSaveOrderInfo(string p_strVpId, string p_strOrderNo, string p_OrderName, decimal p_decPaymoney,
            string p_strOpenid, decimal p_decTotalmoney, decimal p_decDiscountmoney, string p_strRecipeList, string p_strCouponList,
            decimal p_decCouponmny, int p_intUsablepointnum, decimal p_decPointmny, string p_strCardlist, decimal p_decCardablemoney,
            decimal p_decCangetByuse, string p_strHjalririaId)
        {
            // Builds a one-row table in the layout the recipe order save service reads.
            DataTable dtbOrder = new DataTable();

            dtbOrder.Columns.Add("phone", typeof(string));
            dtbOrder.Columns.Add("vpid", typeof(string));
            dtbOrder.Columns.Add("orderno", typeof(string));
            dtbOrder.Columns.Add("title", typeof(string));
            dtbOrder.Columns.Add("paymoney", typeof(decimal));
            dtbOrder.Columns.Add("openid", typeof(string));
            dtbOrder.Columns.Add("totalmoney", typeof(decimal));
            dtbOrder.Columns.Add("discountmoney", typeof(decimal));
            dtbOrder.Columns.Add("recipelist", typeof(string));
            dtbOrder.Columns.Add("couponlist", typeof(string));
            dtbOrder.Columns.Add("couponmny", typeof(decimal));
            dtbOrder.Columns.Add("pointsnum", typeof(int));
            dtbOrder.Columns.Add("pointsmny", typeof(decimal));
            dtbOrder.Columns.Add("usermoneylist", typeof(string));
            dtbOrder.Columns.Add("usermoneymny", typeof(decimal));
            dtbOrder.Columns.Add("hjalririaid", typeof(string));
            dtbOrder.Columns.Add("type", typeof(int));
            dtbOrder.Columns.Add("paystatus", typeof(int));
            dtbOrder.Columns.Add("chargepoint", typeof(decimal));

            // ItemArray is assigned by position, so this array must list its values in exactly the
            // column order above, with types that fit each column. The class field m_strAccountId
            // fills phone, type is 1 and paystatus is 1.
            Object[] objArr = new Object[]
                {
                    m_strAccountId,
                    p_strVpId,
                    p_strOrderNo,
                    p_OrderName,
                    p_decPaymoney,
                    p_strOpenid,
                    p_decTotalmoney,
                    p_decDiscountmoney,
                    p_strRecipeList,
                    p_strCouponList,
                    p_decCouponmny,
                    p_intUsablepointnum,
                    p_decPointmny,
                    p_strCardlist,
                    p_decCardablemoney,
                    p_strHjalririaId,
                    1,//处方费
                    1,
                    p_decCangetByuse
                };
            DataRow dr = dtbOrder.NewRow();
            dr.ItemArray = objArr;
            dtbOrder.Rows.Add(dr);

            long lngRes = 0;
            try
            {
                // The account id and vp id are passed alongside the table, and the service's
                // return code is returned unchanged.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngSaveRecipeOrderInfo(m_strAccountId,
                    p_strVpId, dtbOrder);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        #endregion

        #region 获取医院名称
        /// <summary>
        /// 获取医院名称
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strHjalririaName"></param>
        /// <returns></returns>
        public long m_lngGetHosptialName(string p_strHjalririaId, out string p_strHjalririaName)
        {
            // lngRes is the service code. The name stays empty when no row comes back, and only
            // the first row's hjalriria_name_chr is read.
            long lngRes = 0;
            p_strHjalririaName = "";
            try
            {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objcrm = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();                
                DataTable dtbHos = null;
                lngRes = objcrm.m_lngGetHjalririaInfo(p_strHjalririaId, out dtbHos);
                if (dtbHos != null && dtbHos.Rows.Count > 0)
                {
                    p_strHjalririaName = dtbHos.Rows[0]["hjalriria_name_chr"].ToString();
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        #endregion
        
        #region 保存挂号订单信息
        /// <summary>
        /// 保存挂号订单信息
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_strOrderNo"></param>
        /// <param name="p_strOrderName"></param>
        /// <param name="p_decPaymoney"></param>
        /// <param name="p_strOpenid"></param>
        /// <param name="p_decTotalmoney"></param>
        /// <param name="p_strCouponList"></param>
        /// <param name="p_decCouponmny"></param>
        /// <param name="p_intUsablepointnum"></param>
        /// <param name="p_decPointmny"></param>
        /// <param name="p_strCardlist"></param>
        /// <param name="p_decCardablemoney"></param>
        /// <returns></returns>
        public long m_lngSaveOrderInfo(string p_strVpId, string p_strOrderNo, string p_strOrderName, decimal p_decPaymoney,
           string p_strOpenid, decimal p_decTotalmoney, string p_strPatientId,
           string p_strScheduleId, int p_intScheduleNo, string p_strCouponList,
           decimal p_decCouponmny, int p_intUsablepointnum, decimal p_decPointmny, string p_strCardlist,
           decimal p_decCardablemoney, decimal p_decCangetByuse, string p_strHjalririaId, string curPageMode = "0")
        {
            // Follows the recipe overload's pattern for a registration order. It adds userid and
            // the two doctor schedule columns and has no discountmoney or recipelist.
            DataTable dtbOrder = new DataTable();

            dtbOrder.Columns.Add("phone", typeof(string));
            dtbOrder.Columns.Add("vpid", typeof(string));
            dtbOrder.Columns.Add("userid", typeof(string));
            dtbOrder.Columns.Add("orderno", typeof(string));
            dtbOrder.Columns.Add("title", typeof(string));
            dtbOrder.Columns.Add("paymoney", typeof(decimal));
            dtbOrder.Columns.Add("openid", typeof(string));
            dtbOrder.Columns.Add("totalmoney", typeof(decimal));
            dtbOrder.Columns.Add("couponlist", typeof(string));
            dtbOrder.Columns.Add("couponmny", typeof(decimal));
            dtbOrder.Columns.Add("pointsnum", typeof(int));
            dtbOrder.Columns.Add("pointsmny", typeof(decimal));
            dtbOrder.Columns.Add("usermoneylist", typeof(string));
            dtbOrder.Columns.Add("usermoneymny", typeof(decimal));
            dtbOrder.Columns.Add("hjalririaid", typeof(string));
            dtbOrder.Columns.Add("type", typeof(int));
            dtbOrder.Columns.Add("paystatus", typeof(int));
            dtbOrder.Columns.Add("chargepoint", typeof(decimal));
            dtbOrder.Columns.Add("doctorscheduleid", typeof(string));
            dtbOrder.Columns.Add("doctorschedulespantimeno", typeof(int));


            // paymoney holds the pay amount plus the card amount, so 30 and 20 give 50, while
            // usermoneymny still holds the card amount alone. type is 0 here, against 1 for recipe
            // orders.
            Object[] objArr = new Object[]
                {                    
                    m_strAccountId,
                    p_strVpId,
                    p_strPatientId,
                    p_strOrderNo,
                    p_strOrderName,
                    p_decPaymoney+p_decCardablemoney,
                    p_strOpenid,
                    p_decTotalmoney,
                    p_strCouponList,
                    p_decCouponmny,
                    p_intUsablepointnum,
                    p_decPointmny,
                    p_strCardlist,
                    p_decCardablemoney,
                    p_strHjalririaId,
                    0,
                    1,
                    p_decCangetByuse,
                    p_strScheduleId,
                    p_intScheduleNo
                };
            DataRow dr = dtbOrder.NewRow();
            dr.ItemArray = objArr;
            dtbOrder.Rows.Add(dr);

            long lngRes = 0;
            try
            {
                // curPageMode defaults to "0" and is forwarded to the service unchanged.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngSaveRegisterOrderInfo(m_strAccountId,
                    p_strVpId, dtbOrder, curPageMode);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        #endregion

        #region 获取普通门诊挂号操作员信息
        /// <summary>
        /// 获取普通门诊挂号操作员信息
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strEmpId"></param>
        /// <returns></returns>
        public long m_lngGetWebEmployee(string p_strHjalririaId,
         out string p_strEmpId)
        {
            // p_strEmpId and the result code come straight from the service; exceptions are logged
            // and rethrown.
            long lngRes = 0;                        
            try
            {
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>().m_lngGetWebEmployee(p_strHjalririaId,
                    out p_strEmpId);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        #endregion

        #region 获取挂号记录
        /// <summary>
        /// 获取挂号记录
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_intIsOver"></param>
        /// <param name="p_intReFlag"></param>
        /// <param name="p_intPayFlag"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetRegHistories(string p_strVpId, int p_intIsOver,
            int p_intReFlag, int p_intPayFlag, out DataTable p_dtResult)
        {
            // Collects registrations over every card bound to the account and vp id, querying each
            // card at its own hjalriria. The returned code is the one from the last query, or 0
            // when no cards are bound.
            long lngRes = 0;
            jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objWeb = null;
            p_dtResult = new DataTable();
            try
            {
                objWeb = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                DataTable dtPatientList = new DataTable();
                objWeb.m_lngGetBindCardListByPhoneWithVirtualPId(m_strAccountId, p_strVpId, out dtPatientList);
                if (dtPatientList.Rows.Count > 0)
                {
                    DataTable dtRecipes = null;
                    String p_strEmpId = "";
                    foreach (DataRow dr in dtPatientList.Rows)
                    {
                        // The employee id is looked up for each card, passed to that card's query,
                        // then cleared before the next card.
                        lngRes = objWeb.m_lngGetWebEmployee(dr["hjalririaid_chr"].ToString(), out p_strEmpId);
                        // The card's hjalriria id fills two parameters, and the first argument is
                        // null.
                        lngRes = objWeb.m_lngQulRegByCardID(
                            null,
                            out dtRecipes, dr["patientcardid_vchr"].ToString(),
                            p_strEmpId, dr["hjalririaid_chr"].ToString(),
                            dr["hjalririaid_chr"].ToString(), 
                            p_intIsOver, p_intReFlag, p_intPayFlag);
                        if (dtRecipes != null)
                        {
                            // Merging into the empty result table takes the first result's columns
                            // and appends the rows of each later result.
                            p_dtResult.Merge(dtRecipes);
                        }
                        p_strEmpId = "";
                    }
                }

            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定医院的挂号记录
        /// </summary>
        /// <param name="p_strVpID"></param>
        /// <param name="p_intIsOver"></param>
        /// <param name="p_intReFlag"></param>
        /// <param name="p_intPayFlag"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetRegHistoriesByHispitalID(string p_strVpID, int p_intIsOver, int p_intReFlag,
            int p_intPayFlag, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Works like m_lngGetRegHistories but keeps only the cards of p_strHjalririaID and
            // queries them through m_lngQueryRegByCardID. Cards whose number is null or blank are
            // skipped.
            long lngRes = 0;
            p_dtbResult = new DataTable();
            jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query objMOPQuery = null;
            DataTable dtbPatientList = null;
            try
            {
                objMOPQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>();
                objMOPQuery.m_lngGetBindCardListByPhoneWithVirtualPId(m_strAccountId, p_strVpID, out dtbPatientList);
                if (dtbPatientList != null && dtbPatientList.Rows.Count > 0)
                {
                    DataView dv = dtbPatientList.DefaultView;
                    // Only cards of the given hjalriria are kept.
                    dv.RowFilter = string.Format(@"hjalririaid_chr = '{0}'", p_strHjalririaID);                    
                    // ToTable copies only the filtered rows. With none left, the result stays
                    // empty and the code stays 0.
                    dtbPatientList = dv.ToTable();
                    DataTable dtbRecipes = null;
                    string p_strEmpId = "";
                    string strPatientCardNo = "";
                    foreach (DataRow dr in dtbPatientList.Rows)
                    {
                        lngRes = objMOPQuery.m_lngGetWebEmployee(p_strHjalririaID, out p_strEmpId);

                        // DBNull is mapped to an empty string so that the blank check below also
                        // covers it.
                        strPatientCardNo = dr["patientcardid_vchr"] == DBNull.Value ? "" 
                            : dr["patientcardid_vchr"].ToString();
                        if (!string.IsNullOrWhiteSpace(strPatientCardNo))
                        {
                            lngRes = objMOPQuery.m_lngQueryRegByCardID(
                                strPatientCardNo,
                                p_intIsOver, p_intReFlag, p_intPayFlag, out dtbRecipes, p_strHjalririaID);
                            if (dtbRecipes != null)
                            {
                                // Each card's registrations are appended to the result, as in
                                // m_lngGetRegHistories.
                                p_dtbResult.Merge(dtbRecipes);
                            }
                        }
                        p_strEmpId = "";
                        strPatientCardNo = "";
                    }
                }
            }
            catch (Exception ex)
            {
                lngRes = -1;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;

        }

        #endregion

    }
}
