/*
 * Wraps remote query services for one account's recipes, check items, points and coupons, and
 * works out what a patient pays for a set of recipes. Each query builds a service proxy through
 * clsServiceProxyFactory. If the service call throws, the wrapper logs the message and rethrows,
 * so callers see the failure. Otherwise it hands back the service's result code, where a value
 * below 1 counts as failure. m_lngCalPayMoneyMergeRecipe ties the queries together. It checks the
 * requested recipes against the state-4 list, merges their detail rows, takes coupons off the
 * payable amount, and then takes points off whatever is left.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Opd.Doctor.Gui;
using jalmeDor.Pub.Utility;

namespace WcfBiz
{
    public partial class clsCtl_VirtualPatient
    {
        #region 成员变量

        /// <summary>
        /// 绿色处方
        /// </summary>
        private bool m_blnGreenRecipe = false;

        /// <summary>
        /// 医保接口
        /// </summary>
        internal System.Collections.Hashtable objHashTable;

        /// <summary>
        /// 最后一个门诊收费库存的处理标志变量,
        /// 以此变量的值来处理补充处方中二次收费的对应单据上的Flag。
        /// </summary>
        internal  bool SecondStockUseFlag = false;

        /// <summary>
        /// 最后一个门诊收费记费限制的处理标志变量,
        /// 以此变量的值来处理补充处方中二次收费的对应单据上的Flag
        /// </summary>
        internal bool SecondStockLimitFlag = false;

        public string strSumTotalMoney = "";

        public string strSumChargeUpMoney = "";

        public string strSumPersonMoney = "";

        /// <summary>
        /// 判断要不要走门诊0322费用超标确认功能
        /// </summary>
        internal bool bln0322 = false;

        /// <summary>
        /// 是否使用自定义的医保接口
        /// </summary>
        internal bool Ismedwinpublic = false;

        private DataView dvYBFeeCateA;

        private DataView dvYBFeeCateB;

        /// <summary>
        /// 判断新增医嘱是否接了LIS
        /// </summary>
        private bool UseLisInterfaceFlag = false;

        /// <summary>
        /// 判断新增医嘱是否接了PACS
        /// </summary>
        private bool UsePacsInterfaceFlag = false;

        internal int YBType = 0;

        /// <summary>
        /// 执行科室结果集
        /// </summary>
        private DataView dvExecDept = new DataView();

        #endregion




        #region 预登记自助机病人医保数据
        public int RecipeCountThisTime = 0;

        public int RecipeCount = 0;

        public int SumRecipeCount = 0;

        public decimal SumTotalMoney = 0;

        public decimal SumChargeUpMoney = 0;

        public decimal SumPersonMoney = 0;

        private clsChargeItemEXType_VO[] objResult;
        #endregion

        private DataTable dt_RelationInfo;

        internal bool blnRecipeReUseFlag = false;

        /// <summary>
        /// 账户ID
        /// </summary>
        private string m_strAccountId = string.Empty;

        /// <summary>
        /// 根据挂号员ID查找到的挂号员所在的门诊病房分界
        /// </summary>
        internal System.Collections.ArrayList ItemClassNameArr = new ArrayList();

        /// <summary>
        /// 根据单据门诊病房类型（除去该门诊病房类型不参与运算的项目类别及发票分类）过滤发票分类
        /// </summary>
        internal System.Collections.ArrayList MedInvoCatArr = new ArrayList();

        /// <summary>
        /// 根据单据门诊病房类型（除去该门诊病房类型不参与运算的项目类别及发票分类）过滤单据类型
        /// </summary>
        internal System.Collections.ArrayList CMInvoTypeIDArr = new ArrayList();

        /// <summary>
        /// 记录医嘱ID的哈希表(医嘱ID-,缺项ID)
        /// </summary>
        internal System.Collections.Hashtable hasOrderID = new System.Collections.Hashtable();

        /// <summary>
        /// 记录医嘱用药范围ID的哈希表(医嘱用药范围ID-,缺项医嘱用药范围ID)
        /// </summary>
        internal System.Collections.Hashtable hasOrderUseScopeID = new System.Collections.Hashtable();

        /// <summary>
        /// 折扣的计算分类特征：选自：字典服务--计算分类--折扣, 但要删除 09-直接使用的 这一条记录(0.1.0.2.27-1,0.1.0.2.27-2)
        /// </summary>
        internal ArrayList ZJCaclCatArr = new ArrayList();

        private ArrayList m_objUnRoundingList = new ArrayList();

        /// <summary>
        /// 处方明细舍入规则
        /// 0-表示正常四舍五入（带小值），1-表示向上取整(整5或整10)，2-表示向下取整(整5或整10)
        /// 3-分币不补（舍去）
        /// </summary>
        internal string RoundingRule = "0";

        /// <summary>
        /// 处方舍入的CODE名
        /// </summary>
        internal string RoundingCode = "";

        /// <summary>
        /// 绿色处方
        /// </summary>
        private ArrayList m_strGreenFlagArr = new ArrayList();

        /// <summary>
        /// 医保所属地市
        /// </summary>
        internal string YBCity = "001";

        /// <summary>
        /// 判断当前收费类型是车子月生结还是车子日结的病人
        /// </summary> 
        internal ArrayList GzProChargesPayTypeIDArr1 = new ArrayList();

        internal ArrayList m_objAcctUnitPayTypeIDArr = new ArrayList();

        /// <summary>
        /// 处方集成窗口是否使用roRelation
        /// </summary>
        internal bool m_blnWindowRelation = true;

        internal System.Collections.Hashtable hasMidPackItemID = new System.Collections.Hashtable();

        /// <summary>
        /// Keeps the account id for the instance; every wrapper below whose service takes an
        /// account id passes this value, so an instance answers for a single account.
        /// </summary>
        public clsCtl_VirtualPatient(string p_strAccountId)
        {
            m_strAccountId = p_strAccountId;
        }

        /// <summary>
        /// 检入指定处方状态处方列表
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_dtRecipeList"></param>
        /// <returns></returns>
        public long m_lngGetNotPayRecipeList(string p_strVpId, out DataTable p_dtRecipeList)
        {
            long res = 0;
            // The flag array selects which recipe states the service returns; only state 4 is
            // asked for here, and m_lngCalPayMoneyMergeRecipe accepts only recipe numbers found in
            // this list.
            int[] ints = { 4 };
            try
            {
                // The service's result code is returned unchanged; the table arrives through the
                // out parameter.
                res = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetRecipeListWithRecipeFlag(m_strAccountId, p_strVpId, ints, out p_dtRecipeList);
            }
            catch (Exception ex)
            {
                // The same log-then-rethrow pattern is used by every wrapper in this class, so a
                // service fault is both recorded and passed on to the caller.
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }

            return res;
        }

        /// <summary>
        /// 检索已支付处方列表
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_dtRecipeList"></param>
        /// <returns></returns>
        public long m_lngGetPayedRecipeList(string p_strVpId, out DataTable p_dtRecipeList)
        {
            long res = 0;
            // Same query as the previous method, but only recipes in state 2 are asked for.
            int[] ints = { 2 };
            try
            {
                res = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetRecipeListWithRecipeFlag(m_strAccountId, p_strVpId, ints, out p_dtRecipeList);
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }

            return res;
        }

        /// <summary>
        /// 根据处方号ID获取处方信息
        /// </summary>
        /// <param name="p_strChufangID"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <returns></returns>
        public System.Data.DataTable m_lngGetChufangInfoByID(string p_strChufangID, string p_strHjalririaId)
        {
            System.Data.DataTable dtChufangInfo = null;
            try
            {
                // The service's own return value is not read; the method returns whatever table
                // the service placed in the out parameter.
                clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>().m_mthGetRecipeInfo2(p_strChufangID, p_strHjalririaId, out dtChufangInfo);
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return dtChufangInfo;
        }

        /// <summary>
        /// 通过处方号获取处方详细信息
        /// </summary>
        /// <param name="recipeNO"></param>
        /// <returns></returns>
        public DataTable m_lngGetRecipeData(string recipeNO, string p_strHjalririaId)
        {
            // The result has a fixed schema, and rows from all six detail categories are appended
            // to it in query order. Each row carries the recipe number and organisation id it was
            // asked for.
            var dtRes = new DataTable();
            dtRes.Columns.Add("id", typeof(string));
            dtRes.Columns.Add("hjalririaid", typeof(string));
            dtRes.Columns.Add("name", typeof(string));
            dtRes.Columns.Add("unit", typeof(string));
            dtRes.Columns.Add("price", typeof(decimal));
            dtRes.Columns.Add("num", typeof(int));
            dtRes.Columns.Add("sum", typeof(decimal));
            dtRes.Columns.Add("discount", typeof(decimal));

            DataTable dtMedicine = null;
            DataTable dtMatirials = null;
            DataTable dtSampling = null;
            DataTable dt0022 = null;
            DataTable dtMedOrgan = null;
            DataTable dtMedOrganSaler = null;
            bool blnFlag = false;
            var blnIsOutpatRecipe = true;
            var BolAccumulationFlag = true;
            try
            {
                var mService = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                // The six detail queries are made one after another on one proxy; an exception in
                // any of them abandons the whole table and goes to the catch below.
                mService.m_mthFindRecipeDetail1(null, recipeNO, blnIsOutpatRecipe, p_strHjalririaId, out dtMedicine, blnFlag, BolAccumulationFlag, 0);
                mService.m_mthFindRecipeDetail2(null, recipeNO, blnIsOutpatRecipe, p_strHjalririaId, out dtMatirials, blnFlag, BolAccumulationFlag);
                mService.m_mthFindRecipeDetail3(null, recipeNO, blnIsOutpatRecipe, p_strHjalririaId, out dtSampling, blnFlag);
                mService.m_mthFindRecipeDetail4(null, recipeNO, blnIsOutpatRecipe, p_strHjalririaId, out dt0022, blnFlag);
                mService.m_mthFindRecipeDetail5(null, recipeNO, blnIsOutpatRecipe, p_strHjalririaId, out dtMedOrgan, blnFlag);
                mService.m_mthFindRecipeDetail6(null, recipeNO, p_strHjalririaId, out dtMedOrganSaler, blnFlag, blnIsOutpatRecipe);
                // A category that comes back null or empty adds no rows, so a recipe with no items
                // yields an empty table with its columns intact.
                if (dtMedicine != null && dtMedicine.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtMedicine.Rows)
                    {
                        var drNew = dtRes.NewRow();
                        drNew["id"] = recipeNO;
                        drNew["hjalririaid"] = p_strHjalririaId;
                        drNew["name"] = dr["itemname_vchr"].ToString();
                        drNew["unit"] = dr["unitid_chr"].ToString();                        
                        // Convert.ToInt32 rounds a fractional quantity to the nearest whole
                        // number, with ties going to the even one, so 2.5 becomes 2.
                        drNew["num"] = Convert.ToInt32(dr["tolqty_dec"]);
                        // A discount_dec above 100 is applied as a percentage of the unit price,
                        // rounded to two places, and the line total is taken as the service
                        // reports it. For example, 120 with a unit price of 10.00 gives 12.00. At
                        // 100 or below, the unit price is kept and the total is recomputed.
                        if (Convert.ToDecimal(dr["discount_dec"]) > 100)
                        {
                            drNew["price"] = Math.Round(Convert.ToDecimal(dr["discount_dec"]) / 100 * Convert.ToDecimal(dr["unitprice_mny"]), 2);
                            drNew["sum"] = Convert.ToDecimal(dr["tolprice_mny"]);
                        }
                        else
                        {
                            drNew["price"] = Convert.ToDecimal(dr["unitprice_mny"]);
                            // The total uses the raw decimal quantity, not the rounded num, so 2.5
                            // at 4.00 gives 10.00 while num shows 2.
                            drNew["sum"] = Math.Round(Convert.ToDecimal(dr["unitprice_mny"]) * Convert.ToDecimal(dr["tolqty_dec"]), 2);
                        }
                        // The "discount" column always receives the service's line total in both
                        // branches; m_lngCalPayMoneyMergeRecipe sums a column of this name as the
                        // amount payable before coupons and points.
                        drNew["discount"] = Convert.ToDecimal(dr["tolprice_mny"]);
                        dtRes.Rows.Add(drNew);
                    }
                }
                // The remaining five categories repeat the medicine mapping, reading itemname,
                // unit, quantity, price and summoney instead of the medicine-specific column
                // names.
                if (dtMatirials != null && dtMatirials.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtMatirials.Rows)
                    {
                        var drNew = dtRes.NewRow();
                        drNew["id"] = recipeNO;
                        drNew["hjalririaid"] = p_strHjalririaId;
                        drNew["name"] = dr["itemname"].ToString();
                        drNew["unit"] = dr["unit"].ToString();
                        drNew["num"] = Convert.ToInt32(dr["quantity"]);
                        if (Convert.ToDecimal(dr["discount_dec"]) > 100)
                        {
                            drNew["price"] = Math.Round(Convert.ToDecimal(dr["discount_dec"]) / 100 * Convert.ToDecimal(dr["price"]), 2);
                            drNew["sum"] = Convert.ToDecimal(dr["summoney"]);
                        }
                        else
                        {
                            drNew["price"] = Convert.ToDecimal(dr["price"]);
                            drNew["sum"] = Math.Round(Convert.ToDecimal(dr["price"]) * Convert.ToDecimal(dr["quantity"]), 2);
                        }                        
                        drNew["discount"] = Convert.ToDecimal(dr["summoney"]);
                        dtRes.Rows.Add(drNew);
                    }
                }
                if (dtSampling != null && dtSampling.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtSampling.Rows)
                    {
                        var drNew = dtRes.NewRow();
                        drNew["id"] = recipeNO;
                        drNew["hjalririaid"] = p_strHjalririaId;
                        drNew["name"] = dr["itemname"].ToString();
                        drNew["unit"] = dr["unit"].ToString();
                        drNew["num"] = Convert.ToInt32(dr["quantity"]);
                        if (Convert.ToDecimal(dr["discount_dec"]) > 100)
                        {
                            drNew["price"] = Math.Round(Convert.ToDecimal(dr["discount_dec"]) / 100 * Convert.ToDecimal(dr["price"]), 2);
                            drNew["sum"] = Convert.ToDecimal(dr["summoney"]);
                        }
                        else
                        {
                            drNew["price"] = Convert.ToDecimal(dr["price"]);
                            drNew["sum"] = Math.Round(Convert.ToDecimal(dr["price"]) * Convert.ToDecimal(dr["quantity"]), 2);
                        }
                        drNew["discount"] = Convert.ToDecimal(dr["summoney"]);
                        dtRes.Rows.Add(drNew);
                    }
                }
                if (dt0022 != null && dt0022.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt0022.Rows)
                    {
                        var drNew = dtRes.NewRow();
                        drNew["id"] = recipeNO;
                        drNew["hjalririaid"] = p_strHjalririaId;
                        drNew["name"] = dr["itemname"].ToString();
                        drNew["unit"] = dr["unit"].ToString();
                        drNew["num"] = Convert.ToInt32(dr["quantity"]);
                        if (Convert.ToDecimal(dr["discount_dec"]) > 100)
                        {
                            drNew["price"] = Math.Round(Convert.ToDecimal(dr["discount_dec"]) / 100 * Convert.ToDecimal(dr["price"]), 2);
                            drNew["sum"] = Convert.ToDecimal(dr["summoney"]);
                        }
                        else
                        {
                            drNew["price"] = Convert.ToDecimal(dr["price"]);
                            drNew["sum"] = Math.Round(Convert.ToDecimal(dr["price"]) * Convert.ToDecimal(dr["quantity"]), 2);
                        }
                        drNew["discount"] = Convert.ToDecimal(dr["summoney"]);
                        dtRes.Rows.Add(drNew);
                    }
                }
                if (dtMedOrgan != null && dtMedOrgan.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtMedOrgan.Rows)
                    {
                        var drNew = dtRes.NewRow();
                        drNew["id"] = recipeNO;
                        drNew["hjalririaid"] = p_strHjalririaId;
                        drNew["name"] = dr["itemname"].ToString();
                        drNew["unit"] = dr["unit"].ToString();
                        drNew["num"] = Convert.ToInt32(dr["quantity"]);
                        if (Convert.ToDecimal(dr["discount_dec"]) > 100)
                        {
                            drNew["price"] = Math.Round(Convert.ToDecimal(dr["discount_dec"]) / 100 * Convert.ToDecimal(dr["price"]), 2);
                            drNew["sum"] = Convert.ToDecimal(dr["summoney"]);
                        }
                        else
                        {
                            drNew["price"] = Convert.ToDecimal(dr["price"]);
                            drNew["sum"] = Math.Round(Convert.ToDecimal(dr["price"]) * Convert.ToDecimal(dr["quantity"]), 2);
                        }
                        drNew["discount"] = Convert.ToDecimal(dr["summoney"]);
                        dtRes.Rows.Add(drNew);
                    }
                }
                if (dtMedOrganSaler != null && dtMedOrganSaler.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtMedOrganSaler.Rows)
                    {
                        var drNew = dtRes.NewRow();
                        drNew["id"] = recipeNO;
                        drNew["hjalririaid"] = p_strHjalririaId;
                        drNew["name"] = dr["itemname"].ToString();
                        drNew["unit"] = dr["unit"].ToString();
                        drNew["num"] = Convert.ToInt32(dr["quantity"]);
                        if (Convert.ToDecimal(dr["discount_dec"]) > 100)
                        {
                            drNew["price"] = Math.Round(Convert.ToDecimal(dr["discount_dec"]) / 100 * Convert.ToDecimal(dr["price"]), 2);
                            drNew["sum"] = Convert.ToDecimal(dr["summoney"]);
                        }
                        else
                        {
                            drNew["price"] = Convert.ToDecimal(dr["price"]);
                            drNew["sum"] = Math.Round(Convert.ToDecimal(dr["price"]) * Convert.ToDecimal(dr["quantity"]), 2);
                        }
                        drNew["discount"] = Convert.ToDecimal(dr["summoney"]);
                        dtRes.Rows.Add(drNew);
                    }
                }
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsSvc_Doctor_Query操作异常，" + ex.Message);
                throw ex;
            }
            return dtRes;
        }

        /// <summary>
        /// 通过处方号获取检验检查信息
        /// </summary>
        /// <param name="recipeNO"></param>
        /// <returns></returns>
        public DataTable m_lngGetCheckData(string recipeNO, string p_strHjalririaId)
        {
            // Only name and date are kept for each check item, plus the recipe number and
            // organisation id it was asked for.
            var dtRes = new DataTable();
            dtRes.Columns.Add("id", typeof(string));
            dtRes.Columns.Add("hjalririaid", typeof(string));
            dtRes.Columns.Add("name", typeof(string));
            dtRes.Columns.Add("date", typeof(DateTime));
            DataTable dtSampling = null;
            bool blnFlag = false;
            var BolAccumulationFlag = true;
            try
            {
                var mService = clsServiceProxyFactory.Create<Inf_clsSvc_Doctor_Query>();
                // Only the fourth detail category is read here, so items from the other categories
                // never appear in this table.
                mService.m_mthFindRecipeDetail4(null, recipeNO, BolAccumulationFlag, p_strHjalririaId, out dtSampling, blnFlag);
                if (dtSampling != null && dtSampling.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtSampling.Rows)
                    {
                        var drNew = dtRes.NewRow();
                        drNew["id"] = recipeNO;
                        drNew["hjalririaid"] = p_strHjalririaId;
                        drNew["name"] = dr["itemname"].ToString();                        
                        // The date comes from the first 14 characters of the recipe number, read
                        // as yyyyMMddHHmmss. The inserts turn them into "yyyy/MM/dd HH:mm:ss"
                        // before parsing. A shorter or non-numeric recipe number throws, and the
                        // catch below logs and rethrows it.
                        drNew["date"] = Convert.ToDateTime(recipeNO.Substring(0, 14).Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":"));
                        dtRes.Rows.Add(drNew);
                    }
                }
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsSvc_Doctor_Query操作异常，" + ex.Message);
                throw ex;
            }
            return dtRes;
        }

        /// <summary>
        /// 获取积分换算
        /// </summary>
        /// <param name="p_decPointK"></param>
        /// <param name="p_decUseUpLimit"></param>
        /// <returns></returns>
        public long m_lngGetPointKAndUplimitAndChargePointByHjalririaId(string p_strHjalririaId, out decimal p_decPointK, out decimal p_decUseUpLimit, out decimal p_decCangetByuse)
        {
            // These defaults stand whenever the service returns below 1 or no rows: a rate of 1, a
            // cap of 0 points and 0 points earned.
            long lngRes = 0;
            p_decPointK = 1.0M;
            p_decUseUpLimit = 0;
            p_decCangetByuse = 0;
            try
            {
                DataTable dtRes = null;
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBaseTaskByHjalririaId(p_strHjalririaId, out dtRes);
                if (lngRes > 0)
                {
                    if (dtRes.Rows.Count > 0)
                    {
                        DataRow dr = dtRes.Rows[0];
                        object objUpLimit = dr["useuplimit"];
                        // A database null turns into an empty string, so a blank field reads as 0;
                        // text that is not a number throws FormatException, which is logged and
                        // rethrown.
                        p_decUseUpLimit = decimal.Parse(string.IsNullOrWhiteSpace(objUpLimit.ToString())?"0":objUpLimit.ToString());
                        object objCanUsePointDec = dr["canusepoint_dec"];
                        decimal decCanUsePoint = decimal.Parse(string.IsNullOrWhiteSpace(objCanUsePointDec.ToString()) ? "0" : objCanUsePointDec.ToString());
                        object objDeduction = dr["deduction_dec"];
                        decimal decDeduction = decimal.Parse(string.IsNullOrWhiteSpace(objDeduction.ToString()) ? "0": objDeduction.ToString());
                        object objChargePoint = dr["chargepoint_dec"];
                        p_decCangetByuse = decimal.Parse(string.IsNullOrWhiteSpace(objChargePoint.ToString()) ? "0" : objChargePoint.ToString());
                        // The rate is the money value of one point: deduction divided by points,
                        // to four places. For example, 1.00 for 100 points gives 0.01. A zero
                        // point count gives a rate of 0 and avoids dividing by zero.
                        p_decPointK = decCanUsePoint == 0 ? 0 : decimal.Round(decDeduction / decCanUsePoint, 4);
                    }
                }
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// Reads the patient's point balance from the first row's totalpoints; the balance stays 0
        /// when the service fails or returns nothing.
        /// </summary>
        public long m_lngGetPointByVPIdWithHjalririaId(string p_strVpId, string p_strHjalririaId, out int p_intPoint)
        {
            long lngRes = 0;
            p_intPoint = 0;
            try
            {
                DataTable dtRes = null;
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetVPUserAccount(m_strAccountId, p_strVpId, p_strHjalririaId, out dtRes);
                if (lngRes > 0)
                {
                    if (dtRes.Rows.Count > 0)
                    {
                        // int.Parse needs a whole number, so a blank or fractional totalpoints
                        // throws and reaches the catch below.
                        p_intPoint = int.Parse(dtRes.Rows[0]["totalpoints"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取优惠券数据
        /// </summary>
        /// <param name="p_strVpId"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_dtCoupon"></param>
        /// <returns></returns>
        public long m_lngGetCouponData(string p_strVpId, string p_strHjalririaId, out DataTable p_dtCoupon)
        {
            long lngRes = 0;
            try
            {
                // Passes the query straight through; the coupon table comes back only through the
                // out parameter.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetCouponData(m_strAccountId, p_strVpId, p_strHjalririaId, out p_dtCoupon);
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// Decides whether the patient counts as a first-time visitor, which gates type-2 coupons
        /// in m_lngCalPayMoneyMergeRecipe.
        /// </summary>
        public long m_lngIsFirstVisit(string p_strVpId, string p_strHjalririaId, out bool p_blnIsFirstVisit)
        {
            long lngRes = 0;
            // The flag starts true and is cleared only by a successful query that returns rows, so
            // a failed query still reports a first visit.
            p_blnIsFirstVisit = true;
            //状态值 -1 作废 -2 停止;2已支付(处方检索已支付);4就诊完成,完成后 处方状态11已完成
            int[] ints = { -2, -1, 2 };
            try
            {
                DataTable dtAllYiZhuData = null;
                // Any recipe in one of these three states means the patient has been seen before.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetRecipeListWithRecipeFlag(m_strAccountId, p_strVpId, ints , out dtAllYiZhuData);
                if (lngRes > 0)
                {
                    if (dtAllYiZhuData.Rows.Count > 0)
                    {
                        p_blnIsFirstVisit = false;
                    }
                }
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据优惠券ID获取优惠券信息
        /// </summary>
        /// <param name="p_strId"></param>
        /// <param name="p_strVpId"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_dtCouponList"></param>
        /// <returns></returns>
        public long m_lngGetCouponDataById(string p_strId, string p_strVpId, string p_strHjalririaId, out DataTable p_dtCouponList)
        {
            long lngRes = 0;
            try
            {
                // m_lngCalPayMoneyMergeRecipe does not check this result code; it only looks at
                // whether rows came back.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetCouponDataById(m_strAccountId, p_strVpId, p_strHjalririaId, p_strId, out p_dtCouponList);
            }
            catch (Exception ex)
            {
                var logService = new clsLogText();
                logService.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据处方号查询应付款金额
        /// </summary>
        /// <param name="p_strVpId">就诊记录ID</param>
        /// <param name="p_strHjalririaId">机构ID</param>
        /// <param name="p_strRecipeList">处方号列表，逗号分隔</param>
        /// <param name="p_strCouponList">优惠券ID列表，逗号分隔</param>
        /// <param name="p_isUsePoint">是否使用积分</param>
        /// <param name="p_intUsablepointnum">使用的积分数</param>
        /// <param name="p_decPointmny">积分额</param>
        /// <param name="p_decCouponmny">优惠券额</param>
        /// <param name="p_Paymoney">实付款</param>
        /// <param name="p_Totalmoney">总金额</param>
        /// <param name="p_Discountmny">处方折扣金额</param>
        /// <returns></returns>
        public long m_lngCalPayMoneyMergeRecipe(string p_strVpId, string p_strHjalririaId, string p_strRecipeList, string p_strCouponList, bool p_isUsePoint
                                                ,out int p_intUsablepointnum, out decimal p_decPointmny, out decimal p_decCouponmny, out decimal p_Paymoney, out decimal p_Totalmoney, out decimal p_Discountmny
                                                ,out decimal p_decCangetByuse, out int itemCount)
        {
            // Every output is zeroed first, so each early return leaves defined values for the
            // caller.
            itemCount = 0;
            long lngRes = 0;
            p_Paymoney = 0;
            p_Totalmoney = 0;
            p_intUsablepointnum = 0;
            p_decPointmny = 0;
            p_decCouponmny = 0;
            p_Discountmny = 0;
            p_decCangetByuse = 0;
            decimal decLeft = 0;
            // Recipe numbers are split on commas without trimming, so a number with a space next
            // to its comma will not match below.
            string[] strs = p_strRecipeList.Split(',');
            //检查处方号是否有效
            DataTable dtRecipe = null;
            lngRes = m_lngGetNotPayRecipeList(p_strVpId, out dtRecipe);
            // A failed state-4 list query ends the calculation with -1.
            if (strs.Length < 0 || lngRes < 1)
                return -1;
            var list = new List<string>();
            // Collects the recipe numbers that are currently in state 4, which are the only ones
            // allowed to be paid here.
            for (int i = 0; i < dtRecipe.Rows.Count; i++)
            {
                var chufangNo = dtRecipe.Rows[i]["outpatrecipeid_chr"].ToString();
                list.Add(chufangNo);
            }
            // Every requested number must be in that list; a single unknown or already-handled
            // recipe rejects the whole request with -3.
            foreach(string str in strs)
            {
                if (!list.Contains(str))
                {
                    return -3;
                }
            }
            //合并处方数据
            DataTable dtRecipeDetailInfo = new DataTable();
            // Distinct makes a repeated recipe number count once, so its items are not charged
            // twice.
            foreach (string str in strs.Distinct())
            {
                DataTable dtRecipeDetail = m_mthFillDataByRecipeID(str, p_strHjalririaId);
                if(dtRecipeDetail !=null && dtRecipeDetail.Rows.Count > 0)
                    dtRecipeDetailInfo.Merge(dtRecipeDetail);
            }
            // itemCount is the number of merged detail rows across all requested recipes.
            itemCount = dtRecipeDetailInfo == null ? 0 : dtRecipeDetailInfo.Rows.Count;
            // The full amount comes from the "sum" column and the payable amount from "discount";
            // an empty merged table gives 0 for both.
            decimal totalmoney = dtRecipeDetailInfo.AsEnumerable().Sum(x => x.Field<decimal>("sum"));
            decimal decTempmoney = dtRecipeDetailInfo.AsEnumerable().Sum(x => x.Field<decimal>("discount"));
            p_Discountmny = decTempmoney;
            decimal decDKY = 0;
            decimal decUpLimit = 0;
            // Fetches the point rate and cap. On failure its code is returned, with itemCount,
            // p_Discountmny and p_decCangetByuse already filled.
            lngRes = m_lngGetPointKAndUplimitAndChargePointByHjalririaId(p_strHjalririaId, out decDKY, out decUpLimit, out p_decCangetByuse);
            if (lngRes < 1)
                return lngRes;
            //抵扣优惠券
            if (!string.IsNullOrEmpty(p_strCouponList))
            {
                string[] couponstrs = p_strCouponList.Split(',');
                if (couponstrs.Length > 0)
                {
                    bool isFirstVisit;
                    DataTable dtCouponInfo = new DataTable();
                    // Each coupon id is looked up once; an id that returns no rows simply
                    // contributes nothing.
                    foreach (string str in couponstrs.Distinct())
                    {
                        DataTable dtCoupon = null;
                        m_lngGetCouponDataById(str, p_strVpId, p_strHjalririaId, out dtCoupon);
                        if (dtCoupon != null && dtCoupon.Rows.Count > 0)
                            dtCouponInfo.Merge(dtCoupon);
                    }
                    // The first-visit result code replaces lngRes, so it becomes the return value
                    // unless the point step runs later.
                    lngRes = m_lngIsFirstVisit(p_strVpId, p_strHjalririaId, out isFirstVisit);
                    decimal decCTT = dtCouponInfo.AsEnumerable().Where(x =>
                    {
                        // Type 1 qualifies only when its upperlimit_dec is at or below the
                        // undiscounted total, type 3 always qualifies, and type 2 only on a first
                        // visit. Any other type is dropped.
                        bool blnTypeMatch = (x["typeid_int"].ToString() == "1" && decimal.Parse(x["upperlimit_dec"].ToString()) <= totalmoney)
                                            || x["typeid_int"].ToString() == "3" || (x["typeid_int"].ToString() == "2" && isFirstVisit);
                        if (!blnTypeMatch)
                            return false;
                        // Validity is checked by whole days against the row's own currenttime. A
                        // start day later than today excludes the coupon, a missing end day keeps
                        // it, and an end day of today or later keeps it.
                        bool blnHasStart = x["validitystarttime_dtm"] != null && x["validitystarttime_dtm"].ToString() != "";
                        bool blnHasEnd = x["validityendtime_dtm"] != null && x["validityendtime_dtm"].ToString() != "";
                        if (blnHasStart)
                        {
                            DateTime dtmCurrent = DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd"));
                            DateTime dtmStart = DateTime.Parse(DateTime.Parse(x["validitystarttime_dtm"].ToString()).ToString("yyyy-MM-dd"));
                            if (DateTime.Compare(dtmCurrent, dtmStart) < 0)
                                return false;
                        }
                        if (!blnHasEnd)
                            return true;
                        DateTime dtmToday = DateTime.Parse(DateTime.Parse(x["currenttime"].ToString()).ToString("yyyy-MM-dd"));
                        DateTime dtmEnd = DateTime.Parse(DateTime.Parse(x["validityendtime_dtm"].ToString()).ToString("yyyy-MM-dd"));
                        return DateTime.Compare(dtmToday, dtmEnd) <= 0;
                    })
                        .Sum(x => decimal.Parse(x["denomination_dec"].ToString()));
                    // The coupon credit is capped at the payable amount. Coupons worth 100 against
                    // 80 payable give 80; coupons worth 30 give 30. decLeft keeps the running
                    // total of deductions.
                    if (decTempmoney > decCTT)
                    {
                        //优惠券抵扣的钱数
                        p_decCouponmny = decCTT;
                        decLeft = decLeft + decCTT;
                    }
                    else
                    {
                        p_decCouponmny = decTempmoney;
                        decLeft = decLeft + decTempmoney;
                    }
                }
            }

            // Points run after coupons, so they can cover only what coupons left. With a cap of 0,
            // which is the default when the limit is blank, no points are used.
            if (p_isUsePoint)
            {
                int tempIntNum;
                lngRes = m_lngGetPointByVPIdWithHjalririaId(p_strVpId, p_strHjalririaId, out tempIntNum);
                if (lngRes < 1)
                {
                    return lngRes;
                }
                // The points offered are capped at the hjalriria's upper limit. Example: balance
                // 500, limit 300 and rate 0.01 give 300 points worth 3.00.
                decimal decpointNum = tempIntNum >= decUpLimit ? decUpLimit : tempIntNum;
                decimal curCanUse = decpointNum * decDKY;
                // When the capped points are worth more than the remainder, just enough points are
                // charged, rounded up. A remainder of 2.50 at rate 0.01 uses 250 points; 2.505
                // would use 251. With a rate of 0 the else branch runs, and the capped balance is
                // reported with no money value.
                if (curCanUse > (decTempmoney - decLeft))
                {
                    p_intUsablepointnum = (int)Math.Ceiling((decTempmoney - decLeft) / decDKY);
                    p_decPointmny = decTempmoney - decLeft;
                    decLeft = decLeft + p_decPointmny;
                }
                else
                {
                    p_intUsablepointnum = (int)decpointNum;
                    p_decPointmny = curCanUse;
                    decLeft = decLeft + p_decPointmny;
                }
            }
            // Both deductions are capped at the payable amount, so the amount paid is never below
            // 0.
            if (decTempmoney >= decLeft)
            {
                p_Paymoney = decTempmoney - decLeft;
            }
            // The total reported is the undiscounted sum, while p_Discountmny holds the payable
            // amount before coupons and points.
            p_Totalmoney = totalmoney;
            // The code returned is from the last query made: the point balance if points were
            // used, else the first-visit check if coupons were given, else the point-rate lookup.
            return lngRes;
        }
    }
}
