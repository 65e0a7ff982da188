using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 门诊费用计算: sums a charge's items (clsOutPatientChargeItem_VO) by calculation category and by invoice category
    /// for the settlement screen, and holds the insured and public-fee accounted sums. No file of the tree held it;
    /// written from the settlement controller's calls, with the sums that the self-service charge (363's
    /// clsCtl_VirtualPatient) makes from the same items: Total is qty x price rounded to 2, the patient pays SBTotal,
    /// the rest is accounted.
    /// </summary>
    public class OutPatientCharge
    {
        /// <summary>医保记帐金额与标志, 医保比例</summary>
        public decimal YBAcctSum = 0;
        public bool YBChargeFlag = false;
        public decimal YBScale = 100;
        /// <summary>公费记帐金额与标志</summary>
        public decimal GFAcctSum = 0;
        public bool GFChargeFlag = false;

        private DataTable m_dtbSource = new DataTable();

        /// <summary>
        /// 载入收费项目: 每项的合计、自付 (SBTotal) 与爱心减免
        /// </summary>
        public void m_mthFillDsValue(bool p_blnIsLoveHeart, ArrayList p_objChargeItemArr)
        {
            m_dtbSource = new DataTable();
            foreach (string strCol in new string[] { "ItemName", "InvTypeID", "CalcTypeID", "ExecDeptID", "Total", "SBTotal", "LoveHeartTotal" })
            {
                m_dtbSource.Columns.Add(strCol, strCol.EndsWith("Total") ? typeof(decimal) : typeof(string));
            }
            foreach (clsOutPatientChargeItem_VO objItem in p_objChargeItemArr)
            {
                decimal decTotal = clsOpdPublic.m_decRound(objItem.Qty * objItem.Price, 2);
                decimal decPatientScale = p_blnIsLoveHeart ? objItem.Scale : 100;
                decimal decLHTotal = decTotal * (100 - decPatientScale) / 100;
                decimal decSBTotal = objItem.SBTotal - decLHTotal;
                m_dtbSource.Rows.Add(objItem.ItemName, objItem.InvTypeID, objItem.CalcTypeID, objItem.ExecDeptID, decTotal, clsOpdPublic.m_decRound(decSBTotal, 2), clsOpdPublic.m_decRound(decLHTotal, 2));
            }
        }

        /// <summary>
        /// 按执行科室与核算分类汇总 (clsBihChargeCat_VO); 有项目缺科室或分类时返回 -1
        /// </summary>
        public int m_intGetCalcCatDet(out ArrayList p_objCatArr)
        {
            p_objCatArr = new ArrayList();
            Dictionary<string, clsBihChargeCat_VO> dicCat = new Dictionary<string, clsBihChargeCat_VO>();
            foreach (DataRow dr in m_dtbSource.Rows)
            {
                string strDeptID = dr["ExecDeptID"].ToString().Trim();
                string strCatID = dr["CalcTypeID"].ToString().Trim();
                if (strDeptID == "" || strCatID == "")
                {
                    return -1;
                }
                string strKey = strDeptID + "|" + strCatID;
                if (!dicCat.ContainsKey(strKey))
                {
                    dicCat.Add(strKey, new clsBihChargeCat_VO { DeptID = strDeptID, ItemCatID = strCatID });
                    p_objCatArr.Add(dicCat[strKey]);
                }
                dicCat[strKey].TotalSum += (decimal)dr["Total"];
                dicCat[strKey].AcctSum += (decimal)dr["Total"] - (decimal)dr["SBTotal"];
                dicCat[strKey].LoveHeartAcctSum += (decimal)dr["LoveHeartTotal"];
            }
            return 1;
        }

        /// <summary>
        /// 按发票分类汇总 (clsBihInvoiceCat_VO), 分类名取自收费类别表 (t_bse_chargeitemextype, flag 2: 门诊发票分类)
        /// </summary>
        public int m_intGetInvoCatDet(out ArrayList p_objCatArr)
        {
            p_objCatArr = new ArrayList();
            DataTable dtCat = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetChargeItemCat(2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtCat);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件Inf_clsSvc_OPCharge_Query操作异常，" + e.Message);
            }
            Dictionary<string, clsBihInvoiceCat_VO> dicCat = new Dictionary<string, clsBihInvoiceCat_VO>();
            foreach (DataRow dr in m_dtbSource.Rows)
            {
                string strCatID = dr["InvTypeID"].ToString().Trim();
                if (!dicCat.ContainsKey(strCatID))
                {
                    clsBihInvoiceCat_VO objCat = new clsBihInvoiceCat_VO { ItemCatID = strCatID, ItemCatName = strCatID };
                    DataRow[] drName = dtCat == null ? new DataRow[0] : dtCat.Select("typeid_chr = '" + strCatID.Replace("'", "") + "'");
                    if (drName.Length > 0)
                    {
                        objCat.ItemCatName = drName[0]["typename_vchr"].ToString().Trim();
                    }
                    dicCat.Add(strCatID, objCat);
                    p_objCatArr.Add(objCat);
                }
                dicCat[strCatID].TotalSum += (decimal)dr["Total"];
                dicCat[strCatID].AcctSum += (decimal)dr["Total"] - (decimal)dr["SBTotal"];
                dicCat[strCatID].LoveHeartAcctSum += (decimal)dr["LoveHeartTotal"];
            }
            return 1;
        }

        /// <summary>
        /// 按发票分类逐项列出 (折扣界面按项目打折): 每个收费项目一行, 带项目名
        /// </summary>
        public int m_intGetInvoCatDets(out ArrayList p_objCatArr)
        {
            ArrayList objCats;
            m_intGetInvoCatDet(out objCats);
            Dictionary<string, string> dicName = new Dictionary<string, string>();
            foreach (clsBihInvoiceCat_VO objCat in objCats)
            {
                dicName[objCat.ItemCatID] = objCat.ItemCatName;
            }
            p_objCatArr = new ArrayList();
            foreach (DataRow dr in m_dtbSource.Rows)
            {
                string strCatID = dr["InvTypeID"].ToString().Trim();
                clsBihInvoiceCat_VO objItem = new clsBihInvoiceCat_VO { ItemCatID = strCatID, ItemCatName = dicName.ContainsKey(strCatID) ? dicName[strCatID] : strCatID, ItemName = dr["ItemName"].ToString() };
                objItem.Total = objItem.TotalSum = (decimal)dr["Total"];
                objItem.AcctSum = (decimal)dr["Total"] - (decimal)dr["SBTotal"];
                objItem.LoveHeartAcctSum = (decimal)dr["LoveHeartTotal"];
                objItem.discount = 1;
                p_objCatArr.Add(objItem);
            }
            return 1;
        }
    }
}
