using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Charge.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace WcfBiz
{
    /// <summary>
    /// The charge grid of the web payment: its recipes' lines as the charge screen's grid holds them (columns col0-col55),
    /// and the helpers that the checks and the checkout (clsCtl_VirtualPatient.RecipeChargeCheck.cs/.Reckoning.cs) call. No file of the tree held them;
    /// written from those callers. Every line of a recipe is charged by its own charge item, as the recipe's detail tables
    /// hold it (an order's checks and tests are their items' lines); the insurer's categories are not used here.
    /// </summary>
    public partial class clsCtl_VirtualPatient
    {
        /// <summary>
        /// 按分隔符拆分："a,b" -> a,b；空串得空表
        /// </summary>
        private ArrayList m_ArrGettoken(string str, string sign)
        {
            return string.IsNullOrEmpty(str) ? new ArrayList() : new ArrayList(str.Split(new string[] { sign }, StringSplitOptions.None));
        }

        /// <summary>
        /// 收费前初始化：清空上次载入的处方、医嘱与中间包装记录
        /// </summary>
        private void m_mthInitPay(string p_strHjalririaId)
        {
            objHashTable = new Hashtable();
            m_strStoreHjalririaId = p_strHjalririaId;
            m_dtbMedStore = null;
            hasOrderID.Clear();
            hasMidPackItemID.Clear();
            RecipeCount = 0;
            RecipeCountThisTime = 0;
        }

        /// <summary>
        /// 读出待缴处方 (状态 1, 4) 的明细与医嘱, 填入收费表格, 再追加默认收费项目
        /// </summary>
        private long m_mthGetAllRecipe(string strHjalririaId, ArrayList arrCFID, DataTable dtItem, ref decimal zycf, ref DataTable dtDataGrid)
        {
            long lngRes = 0;
            if (arrCFID == null || dtItem == null) return -1;
            if (arrCFID.Count == 0 || dtItem.Rows.Count == 0) return lngRes;
            DataTable dtDetail = null;
            DataTable dtRecipeTable = null;
            bool blnDoctorCreate = false;
            Inf_clsSvc_OPCharge_Query objQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
            foreach (string strCFID in arrCFID)
            {
                DataTable dtEntry, dtOrder;
                lngRes = objQuery.m_lngFindRecipeByRecNo(strHjalririaId, strCFID, out dtEntry, out dtOrder, out blnDoctorCreate);
                if (dtEntry == null) continue;
                if (dtRecipeTable == null) dtRecipeTable = dtEntry.Clone();
                foreach (DataRow dr in dtEntry.Rows) dtRecipeTable.Rows.Add(dr.ItemArray);
                if (dtOrder != null)
                {
                    if (dtDetail == null) dtDetail = dtOrder.Clone();
                    foreach (DataRow dr in dtOrder.Rows) dtDetail.Rows.Add(dr.ItemArray);
                }
            }
            if (dtRecipeTable == null) return lngRes;
            m_mthFillDataGrid_Pay(strHjalririaId, blnDoctorCreate, !blnDoctorCreate, dtItem, dtDetail, dtRecipeTable, ref zycf, out dtDataGrid);
            if (dtDataGrid.Rows.Count > 0)
            {
                DataRow drItem = dtItem.Rows[0];
                string strCardPayType = drItem["paytypeid_chr"].ToString().Trim();
                string strRecipeType = drItem["recipeflag_int"].ToString().Trim() == "2" ? "2" : "1";
                DataTable dtbDefaultItem;
                if (objQuery.m_mthGetDefaultItem(strHjalririaId, out dtbDefaultItem, strCardPayType, strRecipeType, drItem["technicalrank_chr"].ToString().Trim(),
                    drItem["cfid"].ToString().Trim(), drItem["regid"].ToString().Trim(), drItem["diagdr_chr"].ToString().Trim()) > 0 && dtbDefaultItem != null)
                {
                    foreach (DataRow drDefault in dtbDefaultItem.Rows)
                    {
                        DataTable dtDefaultItem;
                        bool blnFlag = drDefault["regflag_int"].ToString().Trim() == "3";
                        if (objQuery.m_mthGetDefaultItem(drDefault["ITEMID_CHR"].ToString().Trim(), strCardPayType, blnFlag, "", strHjalririaId, out dtDefaultItem) > 0
                            && dtDefaultItem != null && dtDefaultItem.Rows.Count == 1)
                        {
                            m_mthAppendDefaultItem(dtDefaultItem.Rows[0], dtItem, ref dtDataGrid);
                        }
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 收费表格: 每条处方明细一行. recipeclass 1 西药, 2 中药 (药房发药, col45 "01"); 其余 (检查、检验、手术、其它) 按收费项目记 "6".
        /// 处方主记录进 objHashTable; 中药的付数 (times) 进 zycf
        /// </summary>
        private void m_mthFillDataGrid_Pay(string p_strHjalririaId, bool p_blnDoctorCreate, bool p_blnChargeCreate, DataTable p_dtItem,
            DataTable p_dtOrder, DataTable p_dtEntry, ref decimal zycf, out DataTable p_dtDataGrid)
        {
            p_dtDataGrid = m_dtbNewPayGrid();
            foreach (DataRow dr in p_dtEntry.Rows)
            {
                string strRecipeID = dr["outpatrecipeid_chr"].ToString().Trim();
                bool blnFound = false;
                foreach (clsOutPatientRecipe_VO vo in objHashTable.Values)
                {
                    blnFound |= vo.m_strOutpatRecipeID == strRecipeID;
                }
                if (!blnFound)
                {
                    clsOutPatientRecipe_VO objRecipe = new clsOutPatientRecipe_VO();
                    objRecipe.m_strOutpatRecipeID = strRecipeID;
                    objRecipe.m_strPatientID = dr["patientid_chr"].ToString().Trim();
                    objRecipe.m_strRegisterID = dr["registerid_chr"].ToString().Trim();
                    objRecipe.m_strDoctorID = dr["diagdr_chr"].ToString().Trim();
                    objRecipe.m_strDepID = dr["diagdept_chr"].ToString().Trim();
                    objRecipe.m_strRecipeType = dr["recipeflag_int"].ToString().Trim();
                    objRecipe.m_strPatientType = dr["paytypeid_chr"].ToString().Trim();
                    objRecipe.intCreatetype = p_blnChargeCreate ? 1 : 0;
                    objHashTable.Add(objHashTable.Count, objRecipe);
                }
                string strClass = dr["recipeclass"].ToString().Trim();
                if (strClass == "2" && clsPublic.m_decConvertObjToDecimal(dr["times"]) > 0)
                {
                    zycf = clsPublic.m_decConvertObjToDecimal(dr["times"]);
                }
                DataRow grid = p_dtDataGrid.NewRow();
                decimal decScale = dr["discount_dec"] == DBNull.Value ? 100 : clsPublic.m_decConvertObjToDecimal(dr["discount_dec"]);
                grid["col1"] = dr["itemcode_vchr"];
                grid["col2"] = dr["quantity"];
                grid["col3"] = dr["itemname"];
                grid["col5"] = dr["dec"];
                grid["col6"] = dr["unit"];
                grid["col7"] = dr["price"];
                grid["col8"] = dr["summoney"];
                grid["col9"] = dr["invtype"];
                grid["col11"] = dr["itemid"];
                grid["col12"] = "0";
                grid["col13"] = "D" + dr["deductrowno"];
                grid["col14"] = decScale.ToString("0") + "%";
                grid["col15"] = decScale;
                grid["col16"] = dr["itemopcalctype_chr"];
                grid["col17"] = dr["rowno_chr"];
                grid["col18"] = dr["usageid_chr"];
                grid["col19"] = dr["freqid_chr"];
                grid["col20"] = dr["qty_dec"];
                grid["col21"] = dr["days_int"];
                grid["col22"] = dr["dosageunit_chr"];
                grid["col23"] = dr["attachid_vchr"];
                grid["col24"] = clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(dr["summoney"]) * decScale / 100, 2);
                grid["col25"] = dr["hypetest_int"];
                grid["col26"] = dr["desc_vchr"];
                grid["col27"] = strRecipeID;
                grid["col28"] = dr["attachparentid_vchr"];
                grid["col29"] = dr["attachitembasenum_dec"];
                grid["col30"] = dr["usageparentid_vchr"];
                grid["col31"] = dr["usageitembasenum_dec"];
                grid["col33"] = dr["orderid"];
                grid["col34"] = dr["ordernum"];
                grid["col35"] = dr["insuranceid_chr"];
                grid["col37"] = dr["execdeptname_vchr"];
                grid["col38"] = strClass == "1" || strClass == "2" ? strClass : "6";
                grid["col39"] = dr["execdeptid_chr"];
                grid["col41"] = dr["unittype_int"];
                grid["col42"] = p_blnDoctorCreate ? "1" : "0";
                grid["col45"] = strClass == "1" || strClass == "2" ? "01" : "00";
                grid["col46"] = dr["inhjalririausetimes_dec"];
                grid["col54"] = clsPublic.m_decConvertObjToDecimal(dr["ispatientmed_int"]) == 1 ? "是" : "";
                grid["col55"] = dr["sumusage_vchr"];
                p_dtDataGrid.Rows.Add(grid);
            }
        }

        /// <summary>
        /// 默认收费项目 (诊金等) 追加一行, 标 "&amp;", 记在第一张处方与开单科室下
        /// </summary>
        private void m_mthAppendDefaultItem(DataRow dr, DataTable dtItem, ref DataTable dtDataGrid)
        {
            DataRow grid = dtDataGrid.NewRow();
            grid["col1"] = dr["itemcode_vchr"];
            grid["col2"] = 1;
            grid["col3"] = dr["itemname_vchr"];
            grid["col6"] = dr["itemopunit_chr"];
            grid["col7"] = dr["itemprice_mny"];
            grid["col8"] = dr["itemprice_mny"];
            grid["col9"] = dr["itemopinvtype_chr"];
            grid["col11"] = dr["itemid_chr"];
            grid["col12"] = "0";
            grid["col14"] = "100%";
            grid["col15"] = 100;
            grid["col16"] = dr["itemopcalctype_chr"];
            grid["col17"] = dtDataGrid.Rows.Count;
            grid["col21"] = 1;
            grid["col24"] = dr["itemprice_mny"];
            grid["col27"] = dtItem.Rows[0]["cfid"].ToString().Trim();
            grid["col36"] = "&";
            grid["col37"] = dtItem.Rows[0]["bqmc"];
            grid["col38"] = "6";
            grid["col39"] = dtItem.Rows[0]["bqdm"];
            grid["col42"] = "0";
            grid["col45"] = "00";
            dtDataGrid.Rows.Add(grid);
        }

        private DataTable m_dtbNewPayGrid()
        {
            DataTable dt = new DataTable();
            for (int i = 0; i <= 55; i++)
            {
                dt.Columns.Add("col" + i);
            }
            return dt;
        }

        /// <summary>
        /// 医保费用分类: 医保分类表不在此用, 为空
        /// </summary>
        private string m_strGetYBCateID(string p_strInvTypeID)
        {
            return "";
        }

        /// <summary>
        /// 药品属性检查 (医保限用); 无医保接口时不拦截
        /// </summary>
        private bool m_blnCheckmedproperty(DataTable p_dtDataGrid, string p_strHjalririaId)
        {
            return false;
        }

        /// <summary>
        /// 执行科室对应的药房 (t_bse_medstore.deptid_chr); 没有时为空
        /// </summary>
        private string m_strGetStoreID(string p_strExecDeptID)
        {
            if (m_dtbMedStore == null)
            {
                clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetMedStore(m_strStoreHjalririaId, out m_dtbMedStore);
            }
            DataRow[] drStore = m_dtbMedStore == null ? new DataRow[0] : m_dtbMedStore.Select("deptid_chr = '" + p_strExecDeptID.Replace("'", "") + "'");
            return drStore.Length > 0 ? drStore[0]["medstoreid_chr"].ToString().Trim() : "";
        }

        private DataTable m_dtbMedStore;

        /// <summary>收费的医院 (m_mthInitPay 记下), 取药房用</summary>
        private string m_strStoreHjalririaId = "";

        /// <summary>
        /// 取得频率的描述
        /// </summary>
        private string m_mthFindFreqNameByID(string strID, string p_strHjalririaId)
        {
            string strName = "";
            DataTable dt;
            if (strID.Trim() != "" && clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_mthFindFrequency((IPrincipal)null, strID, p_strHjalririaId, out dt) > 0 && dt.Rows.Count > 0)
            {
                strName = dt.Rows[0]["FREQNAME_CHR"].ToString().Trim();
            }
            return strName;
        }

        /// <summary>
        /// 按发票分类汇总 (clsBihInvoiceCat_VO), 分类名取自门诊发票分类 (收费类别 flag 2); 有项目缺分类时返回 -1
        /// </summary>
        private int m_intGetInvoCatDet(string p_strHjalririaId, string p_strInvoiceNo, ArrayList ChargeItemArr, out ArrayList objCatArr)
        {
            objCatArr = new ArrayList();
            DataTable dtCat;
            clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetChargeItemCat(2, p_strHjalririaId, out dtCat);
            DataTable dtSource;
            m_mthFillDsValue(false, ChargeItemArr, out dtSource);
            Dictionary<string, clsBihInvoiceCat_VO> dicCat = new Dictionary<string, clsBihInvoiceCat_VO>();
            foreach (DataRow dr in dtSource.Rows)
            {
                string strCatID = dr["InvTypeID"].ToString().Trim();
                if (strCatID == "")
                {
                    return -1;
                }
                if (!dicCat.ContainsKey(strCatID))
                {
                    clsBihInvoiceCat_VO objCat = new clsBihInvoiceCat_VO { ItemCatID = strCatID, ItemCatName = strCatID };
                    DataRow[] drName = dtCat == null ? new DataRow[0] : dtCat.Select("typeid_chr = '" + strCatID.Replace("'", "") + "'");
                    if (drName.Length > 0)
                    {
                        objCat.ItemCatName = drName[0]["typename_vchr"].ToString().Trim();
                    }
                    dicCat.Add(strCatID, objCat);
                    objCatArr.Add(objCat);
                }
                decimal decTotal = clsPublic.m_decConvertObjToDecimal(dr["Total"]);
                dicCat[strCatID].TotalSum += decTotal;
                dicCat[strCatID].AcctSum += decTotal - clsPublic.m_decConvertObjToDecimal(dr["SBTotal"]);
                dicCat[strCatID].LoveHeartAcctSum += clsPublic.m_decConvertObjToDecimal(dr["LoveHeartTotal"]);
            }
            return 1;
        }
    }
}
