/*
 * Settles outpatient and inpatient charges with the insurer by showing settlement dialogs, giving
 * them insurance detail lines built from the hospital's charge items, and copying the amounts the
 * dialog reports into a clsInsChargeReturn_VO. The detail builders merge rows that share an item
 * code, summing their quantities and per-row rounded amounts. When clsDcl_ZENVIVANDomain finds a
 * catalog row for a code, its YB_LSJG price replaces the line's price and amount.
 * m_lngZENVIVANCancelCharge_ZY sends a reversal through WebServiceHelper using the stored
 * transaction id, and only after the insurer accepts it does it update the local charge record.
 * m_mthPrintChargeBill picks one of two DataWindow layouts from the patient's pay type and fills
 * their text objects from the stored settlement row. Each call creates its own domain object and
 * forms, so no state is kept between calls.
 */
using jalmeDor.Base.Global.Info;
using Sybase.DataWindow;
using jalmeDor.Opd.ValueObject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Ins.ZENVIVAN.Gui.Models;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Entry point for the ZENVIVAN insurance settlement. It opens the settlement dialogs, builds the
    /// insurance detail lines, reverses inpatient settlements and prints statements. The charge and
    /// reversal methods return long codes, where -1 means nothing was settled or reversed.
    /// </summary>
    public class clsInsZENVIVANPublic
    {
        /// <summary>
        /// Holds no state. Every method builds its own domain object and dialogs, so one instance
        /// can serve repeated calls.
        /// </summary>
        public clsInsZENVIVANPublic()
        {
        }

        /// <summary>
        /// 门诊医保收费
        /// </summary>
        /// <param name="p_strPaytype"></param>
        /// <param name="p_objInsPatientVO"></param>
        /// <param name="p_objInsOutChargeVO"></param>
        /// <param name="p_ChargeItemArr">收费项目</param>
        /// <param name="p_objInsReturnVO">返回值</param>
        /// <returns></returns>
        public long m_lngInsYBCharge_MZ(string p_strPaytype,clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, ArrayList p_ChargeItemArr, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            // Starts at -1 and becomes 1 only when both dialogs close with OK. On every other path
            // p_objInsReturnVO stays null, so callers must check the code before they use it.
            long lngRes = -1;
            p_objInsReturnVO = null;
            // The operate-type choice comes first. Cancelling it returns -1 without building any
            // detail lines or opening the settlement dialog.
            frmSelectOperateType m_frm = new frmSelectOperateType();
            if (m_frm.ShowDialog() == DialogResult.OK)
            {
                frmYBCharge_DB2 m_objfrmYBCharge_DB = new frmYBCharge_DB2();
                m_objfrmYBCharge_DB.SelectTypeEnum = m_frm.SelectTypeEnum;
                // 1 marks an outpatient settlement for frmYBCharge_DB2. The inpatient path sets 2
                // together with p_lstHXM_ZY instead.
                m_objfrmYBCharge_DB.p_intMZorZY = 1;
                // Lines are built before the dialog is shown. The builder queries the domain for
                // every charge item, so the dialog receives the merged, catalog-priced list rather
                // than the raw items.
                m_objfrmYBCharge_DB.p_lstHXM_MZ = m_mthDataStructure_formMZ(p_objInsOutChargeVO.m_strRecipeID, p_ChargeItemArr);
                m_objfrmYBCharge_DB.p_objInsOutChargeVO = p_objInsOutChargeVO;
                m_objfrmYBCharge_DB.p_objInsPatientVO = p_objInsPatientVO;
                if (m_objfrmYBCharge_DB.ShowDialog() == DialogResult.OK)
                {
                    p_objInsReturnVO = new clsInsChargeReturn_VO();
                    p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                    // SBZFJE is stored twice, as a string on m_objYBChargeVO and as a decimal in
                    // m_decAcctMny, while m_decSubMny comes from SbMny. YYFDJE is always "0" on
                    // this path.
                    p_objInsReturnVO.m_objYBChargeVO.SBZFJE = m_objfrmYBCharge_DB.SBZFJE.ToString();//医保支付金额
                    p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";//自理自费
                    p_objInsReturnVO.m_decSubMny = m_objfrmYBCharge_DB.SbMny;//医保总额
                    p_objInsReturnVO.m_decAcctMny = m_objfrmYBCharge_DB.SBZFJE;//账户支付金额
                    lngRes = 1;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 住院医保收费
        /// </summary>
        /// <param name="p_strPaytype"></param>
        /// <param name="p_objInsPatientVO"></param>
        /// <param name="p_objInsOutChargeVO"></param>
        /// <param name="p_DtChargeFeeDetail">收费项目</param>
        /// <param name="p_objInsReturnVO">返回值</param>
        /// <returns></returns>
        public long m_lngInsYBCharge_ZY(string p_strPaytype, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, DataTable p_DtChargeFeeDetail, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            // Uses the same -1/1 contract as the outpatient method. JYDJH is filled in only on the
            // SYDYB path below.
            long lngRes = -1;
            p_objInsReturnVO = null;
            // Parameter 0051 is read for the current hjalriria id. Contains is a plain substring
            // test, so the pay type matches wherever its text occurs in the parameter value,
            // including inside a longer code.
            string pay1 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0051", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (pay1.Contains(p_strPaytype))
            {

                // This path has no operate-type selection. It hands the raw fee DataTable to the
                // dialog rather than merged lines from m_mthDataStructure_ZY.
                frmYBIpdCharge_SYDYB frmybChargeSB0311 = new frmYBIpdCharge_SYDYB();
                frmybChargeSB0311.m_objInsPatientVO = p_objInsPatientVO;
                frmybChargeSB0311.m_objInsOutChargeVO = p_objInsOutChargeVO;
                frmybChargeSB0311.m_dtChargeFeeDetail = p_DtChargeFeeDetail;
                if (frmybChargeSB0311.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    p_objInsReturnVO = new clsInsChargeReturn_VO();
                    p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                    // Here the account amount comes from m_decAccMny and the total from
                    // m_decSbMny, and the transaction registration number is passed back as well.
                    p_objInsReturnVO.m_objYBChargeVO.SBZFJE = frmybChargeSB0311.m_decAccMny.ToString();//医保支付金额
                    p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";//自理自费
                    p_objInsReturnVO.m_objYBChargeVO.JYDJH = frmybChargeSB0311.m_strJYDJH;//交易登记号
                    p_objInsReturnVO.m_decSubMny = frmybChargeSB0311.m_decSbMny;//医保总额
                    p_objInsReturnVO.m_decAcctMny = frmybChargeSB0311.m_decAccMny;//账户支付金额
                    lngRes = 1;
                }
            }
            else
            {
                // Cancelling this selection leaves lngRes at -1 and p_objInsReturnVO null.
                frmSelectOperateType m_frm = new frmSelectOperateType();
                if (m_frm.ShowDialog() == DialogResult.OK)
                {
                    // Parameter 0008 decides whether inpatient detail lines are attached. If the
                    // pay type is not in it, frmYBCharge_DB2 opens with neither p_intMZorZY nor
                    // any detail list set by this method.
                    string pay2 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    frmYBCharge_DB2 m_objfrmYBCharge_DB = new frmYBCharge_DB2();
                    m_objfrmYBCharge_DB.SelectTypeEnum = m_frm.SelectTypeEnum;
                    if (pay2.Contains(p_strPaytype))
                    {
                        m_objfrmYBCharge_DB.p_intMZorZY = 2;
                        // InsuredZycs supplies the admission count, which is copied into every
                        // line's ZYSno.
                        m_objfrmYBCharge_DB.p_lstHXM_ZY = m_mthDataStructure_ZY(p_objInsOutChargeVO.m_strZyh, p_objInsOutChargeVO.InsuredZycs, p_DtChargeFeeDetail);
                    }
                    m_objfrmYBCharge_DB.p_objInsOutChargeVO = p_objInsOutChargeVO;
                    m_objfrmYBCharge_DB.p_objInsPatientVO = p_objInsPatientVO;
                    if (m_objfrmYBCharge_DB.ShowDialog() == DialogResult.OK)
                    {
                        p_objInsReturnVO = new clsInsChargeReturn_VO();
                        p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
                        // The result is mapped as in the outpatient method: SBZFJE becomes both
                        // the text amount and the account amount, and SbMny becomes the total.
                        p_objInsReturnVO.m_objYBChargeVO.SBZFJE = m_objfrmYBCharge_DB.SBZFJE.ToString();//医保支付金额
                        p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";//自理自费
                        p_objInsReturnVO.m_decSubMny = m_objfrmYBCharge_DB.SbMny;//医保总额
                        p_objInsReturnVO.m_decAcctMny = m_objfrmYBCharge_DB.SBZFJE;//账户支付金额
                        lngRes = 1;
                    }
                }
            }
            // Returns 1 only if one of the two dialog paths ended with OK.
            return lngRes;
        }

        /// <summary>
        /// 把收费项目的数据结构，转换成提交门诊医保收费请求前要提交的明细数据结构。
        /// </summary>
        /// <param name="p_strRecipeNo"></param>
        /// <param name="p_ChargeItemArr"></param>
        /// <returns></returns>
        private List<clsInsZENVIVAN_MASMZHXM_VO> m_mthDataStructure_formMZ(string p_strRecipeNo, ArrayList p_ChargeItemArr)
        {
            // 收费明细结构          
            List<clsInsZENVIVAN_MASMZHXM_VO> m_lstHXM_MZ = new List<clsInsZENVIVAN_MASMZHXM_VO>();
            //合并相同的记录
            Hashtable hastemp = new Hashtable();
            // One domain object serves both lookups for each item: by ItemID to filter, then by
            // code for the catalog price.
            clsDcl_ZENVIVANDomain m_objZENVIVANDomain = new clsDcl_ZENVIVANDomain();
            for (int i = 0; i < p_ChargeItemArr.Count; i++)
            {
                // The as-cast yields null for an element of another type, and the next lines
                // dereference it. The list must therefore hold only clsOutPatientChargeItem_VO.
                clsOutPatientChargeItem_VO chargeitem = p_ChargeItemArr[i] as clsOutPatientChargeItem_VO;
                DataTable dtInsItem = null;
                m_objZENVIVANDomain.m_lngGetYBInsItemByItemID(chargeitem.ItemID, out dtInsItem);//根据HIS项目ID，查询医保对照信息
                // An item whose first mapping row has zyinstype 1007 is skipped here and starts no
                // group of its own. An empty or missing mapping result keeps the item.
                if (!MethodExtensions.isNullOrEmpty(dtInsItem) && dtInsItem.Rows[0]["zyinstype"].ToString() == "1007") continue;

                // hastemp maps each index that was folded into an earlier row to that row's index.
                // Such rows are already counted in the earlier group and must not emit a line of
                // their own.
                if (hastemp.ContainsKey(i))
                    continue;
                string XMCode = chargeitem.ItemCode;
                decimal decqty = chargeitem.Qty;
                // Each row's amount is rounded to 2 places before summing. For example, 3 × 1.256
                // gives 3.77 and 1 × 1.256 gives 1.26, so the group sums to 5.03 with quantity 4,
                // while 4 × 1.256 would round to 5.02.
                decimal decsum = clsPublic.Round(chargeitem.Price * chargeitem.Qty, 2);
                // Only later rows are scanned, so a group takes its name, unit and fallback price
                // from its first occurrence in the list.
                for (int j = i + 1; j < p_ChargeItemArr.Count; j++)
                {
                    string ITEM1 = ((clsOutPatientChargeItem_VO)p_ChargeItemArr[j]).ItemCode.ToString().Trim();
                    if (ITEM1 == XMCode)
                    {
                        decqty += clsPublic.m_decConvertObjToDecimal(((clsOutPatientChargeItem_VO)p_ChargeItemArr[j]).Qty);
                        decsum += clsPublic.Round(clsPublic.m_decConvertObjToDecimal(((clsOutPatientChargeItem_VO)p_ChargeItemArr[j]).Price) * clsPublic.m_decConvertObjToDecimal(((clsOutPatientChargeItem_VO)p_ChargeItemArr[j]).Qty), 2);
                        // Each index is recorded once. The first row of a code absorbs all later
                        // rows with that code, so no later group start can reach them again, and
                        // Hashtable.Add never sees a repeated key.
                        hastemp.Add(j, i);
                    }
                }
                clsInsZENVIVAN_MASMZHXM_VO m_objHXM = new clsInsZENVIVAN_MASMZHXM_VO();
                // Hos_Code and Ass_Sign are sent empty, and BillNo carries the recipe id on every
                // line.
                m_objHXM.Hos_Code = "";//H(10)  收方机构编号--------
                m_objHXM.BillNo = p_strRecipeNo;//H(20)
                m_objHXM.XMCode = XMCode;//C(20)
                m_objHXM.Ass_Sign = "";
                // Names longer than 15 characters keep their first 15, and units longer than 4
                // keep their first 4, so a 6-character unit becomes its first 4 characters.
                // ItemName and Unit must be non-null here.
                if (chargeitem.ItemName.Length > 15)
                    m_objHXM.XMDes = chargeitem.ItemName.Substring(0, 15);//C(200)
                else
                    m_objHXM.XMDes = chargeitem.ItemName;
                if (chargeitem.Unit.Length > 4)
                    m_objHXM.XMUnt = chargeitem.Unit.Substring(0, 4);//C(20)
                else
                    m_objHXM.XMUnt = chargeitem.Unit;
                m_objHXM.XMQnt = decqty;//N
                DataTable dtInsitem = null;//医保目录字典表
                // The catalog is looked up by item code. When a row is found, its YB_LSJG price
                // replaces the charge price and the amount is recalculated from the merged
                // quantity, discarding decsum.
                m_objZENVIVANDomain.m_lngGetYBInsItemByYPBM(XMCode, out dtInsitem);//医保目录表
                if (dtInsitem != null && dtInsitem.Rows.Count > 0)
                {
                    // For example, YB_LSJG 3.2 with a merged quantity of 3 gives XMPrc 3.2 and
                    // XMAmt 9.60, whatever the hospital rows summed to.
                    m_objHXM.XMPrc = clsPublic.Round(clsPublic.m_decConvertObjToDecimal(dtInsitem.Rows[0]["YB_LSJG"].ToString()), 4);//N
                    m_objHXM.XMAmt = clsPublic.Round(clsPublic.m_decConvertObjToDecimal(dtInsitem.Rows[0]["YB_LSJG"]) * m_objHXM.XMQnt, 2);//N
                }
                else
                {
                    // Without a catalog row, the first item's price and the rounded per-row sum
                    // are used. XMPrc × XMQnt can then differ from XMAmt when the merged rows had
                    // different prices.
                    m_objHXM.XMPrc = chargeitem.Price;//N
                    m_objHXM.XMAmt = decsum;//N
                }
                // TrnDate is the current date with no time, taken when the list is built.
                m_objHXM.TrnDate = DateTime.Now.ToString("yyyy-MM-dd");//C
                m_objHXM.TrnFlag = "F";//C(50)
                m_objHXM.MemoA = "";//C(100)
                // Unlike the DataTable builders, this one adds the line even when the merged
                // quantity is zero.
                m_lstHXM_MZ.Add(m_objHXM);
            }
            return m_lstHXM_MZ;
        }

        /// <summary>
        /// 把收费项目的数据结构，转换成提交门诊医保收费请求前要提交的明细数据结构。
        /// </summary>
        /// <param name="p_strRecipeNo">处方号</param>
        /// <param name="m_dtChargeFeeDetail">收费项目</param>
        /// <returns></returns>
        private List<clsInsZENVIVAN_MASMZHXM_VO> m_mthDataStructure_MZ(string p_strRecipeNo, DataTable m_dtChargeFeeDetail)
        {
            // 收费明细结构          
            List<clsInsZENVIVAN_MASMZHXM_VO> m_lstHXM_MZ = new List<clsInsZENVIVAN_MASMZHXM_VO>();
            // Setting Sort on DefaultView also leaves that sort on the caller's table. ToTable
            // then copies the rows in quantity order, so each group's name, unit and starting
            // price come from its first row in that order.
            DataView dv = m_dtChargeFeeDetail.DefaultView;
            dv.Sort = "amount_dec asc";
            DataTable TableChargeAll = dv.ToTable();
            //合并相同的记录
            Hashtable hastemp = new Hashtable();
            clsDcl_ZENVIVANDomain m_objZENVIVANDomain = new clsDcl_ZENVIVANDomain();
            // Same merging scheme as the list-based builder: hastemp records absorbed indices, and
            // only unabsorbed rows start a group.
            for (int i = 0; i < TableChargeAll.Rows.Count; i++)
            {
                if (hastemp.ContainsKey(i))
                    continue;
                // This builder groups by ybcode, while the inpatient builder groups by
                // itemcode_vchr. No zyinstype filter is applied here.
                string XMCode = TableChargeAll.Rows[i]["ybcode"].ToString().Trim();
                decimal decqty = clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[i]["amount_dec"]);
                // Per-row amounts are rounded to 2 places before they are added, as in the other
                // builders.
                decimal decsum = clsPublic.Round(clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[i]["unitprice_dec"]) * clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[i]["amount_dec"]), 2);
                for (int j = i + 1; j < TableChargeAll.Rows.Count; j++)
                {
                    string ITEM1 = TableChargeAll.Rows[j]["ybcode"].ToString().Trim();
                    if (ITEM1 == XMCode)
                    {
                        decqty += clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[j]["amount_dec"]);
                        decsum += clsPublic.Round(clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[j]["unitprice_dec"]) * clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[j]["amount_dec"]), 2);
                        hastemp.Add(j, i);
                    }
                }
                clsInsZENVIVAN_MASMZHXM_VO m_objHXM = new clsInsZENVIVAN_MASMZHXM_VO();
                m_objHXM.Hos_Code = "";//H(10)  收方机构编号--------
                m_objHXM.BillNo = p_strRecipeNo;//H(20)
                m_objHXM.XMCode = XMCode;//C(20)
                m_objHXM.Ass_Sign = "";
                if (TableChargeAll.Rows[i]["itemname_vchr"].ToString().Trim().Length > 15)
                    m_objHXM.XMDes = TableChargeAll.Rows[i]["itemname_vchr"].ToString().Trim().Substring(0, 15);//C(200)
                else
                    m_objHXM.XMDes = TableChargeAll.Rows[i]["itemname_vchr"].ToString().Trim();
                if (TableChargeAll.Rows[i]["unit_vchr"].ToString().Trim().Length > 4)
                    m_objHXM.XMUnt = TableChargeAll.Rows[i]["unit_vchr"].ToString().Trim().Substring(0, 4);//C(20)
                else
                    m_objHXM.XMUnt = TableChargeAll.Rows[i]["unit_vchr"].ToString().Trim();
                m_objHXM.XMQnt = decqty;//N
                // The price starts as the first sorted row's unitprice_dec and may be replaced by
                // the catalog price below.
                m_objHXM.XMPrc = clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[i]["unitprice_dec"]);//N
                m_objHXM.XMAmt = decsum;//N
                m_objHXM.TrnDate = DateTime.Now.ToString("yyyy-MM-dd");//C
                m_objHXM.TrnFlag = "F";//C(50)
                m_objHXM.MemoA = "";//C(100)
                // Groups whose quantities net to zero are dropped, and the catalog is queried only
                // for the rest. For example, rows of -2 and +2 for the same code merge to 0 and
                // produce no line.
                if (decqty != 0)
                {
                    DataTable dtInsitem = null;//医保目录字典表
                    m_objZENVIVANDomain.m_lngGetYBInsItemByYPBM(XMCode, out dtInsitem);//医保目录表
                    if (dtInsitem != null && dtInsitem.Rows.Count > 0)
                    {
                        // Catalog price is kept to 4 places, and the amount is the catalog price
                        // times the merged quantity, rounded to 2.
                        m_objHXM.XMPrc = clsPublic.Round(clsPublic.m_decConvertObjToDecimal(dtInsitem.Rows[0]["YB_LSJG"].ToString()), 4);//N
                        m_objHXM.XMAmt = clsPublic.Round(clsPublic.m_decConvertObjToDecimal(dtInsitem.Rows[0]["YB_LSJG"]) * m_objHXM.XMQnt, 2);//N
                    }
                    m_lstHXM_MZ.Add(m_objHXM);
                }
            }
            return m_lstHXM_MZ;
        }

        /// <summary>
        /// 把住院收费项目的数据结构，转换成提交住院医保收费请求前要组织的费用明细数据结构
        /// </summary>
        /// <param name="p_strInpatientId">住院号</param>
        ///   <param name="m_dtChargeFeeDetail">住院收费项目</param>
        ///  <param name="p_intZYCS">住院次数</param>
        /// <returns></returns>
        private List<clsInsZENVIVAN_MASHXM_VO> m_mthDataStructure_ZY(string p_strInpatientId, int p_intZYCS, DataTable m_dtChargeFeeDetail)
        {
            // 收费明细结构          
            List<clsInsZENVIVAN_MASHXM_VO> m_lstHXM_ZY = new List<clsInsZENVIVAN_MASHXM_VO>();
            // Sorting sets the caller's DefaultView sort. The copied table puts the lowest
            // amount_dec of each code first, and that row supplies the group's name, unit and
            // starting price.
            DataView dv = m_dtChargeFeeDetail.DefaultView;
            dv.Sort = "amount_dec asc";
            DataTable TableChargeAll = dv.ToTable();
            //合并相同的记录
            Hashtable hastemp = new Hashtable();
            clsDcl_ZENVIVANDomain m_objZENVIVANDomain = new clsDcl_ZENVIVANDomain();
            for (int i = 0; i < TableChargeAll.Rows.Count; i++)
            {
                #region 过滤非医保项目
                DataTable dtInsItem = null;
                // The mapping lookup uses CHARGEITEMID_CHR, while grouping uses itemcode_vchr. A
                // row whose mapping says zyinstype 1007 starts no group.
                m_objZENVIVANDomain.m_lngGetYBInsItemByItemID(TableChargeAll.Rows[i]["CHARGEITEMID_CHR"].ToString(), out dtInsItem);//根据HIS项目ID，查询医保对照信息
                if (!MethodExtensions.isNullOrEmpty(dtInsItem) && dtInsItem.Rows[0]["zyinstype"].ToString() == "1007") continue;
                #endregion

                if (hastemp.ContainsKey(i))
                    continue;
                // Grouping is by the trimmed itemcode_vchr of each row.
                string XMCode = TableChargeAll.Rows[i]["itemcode_vchr"].ToString().Trim();
                decimal decqty = clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[i]["amount_dec"]);
                decimal decsum = clsPublic.Round(clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[i]["unitprice_dec"]) * clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[i]["amount_dec"]), 2);
                for (int j = i + 1; j < TableChargeAll.Rows.Count; j++)
                {
                    string ITEM1 = TableChargeAll.Rows[j]["itemcode_vchr"].ToString().Trim();
                    if (ITEM1 == XMCode)
                    {
                        decqty += clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[j]["amount_dec"]);
                        decsum += clsPublic.Round(clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[j]["unitprice_dec"]) * clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[j]["amount_dec"]), 2);
                        hastemp.Add(j, i);
                    }
                }
                clsInsZENVIVAN_MASHXM_VO m_objHXM = new clsInsZENVIVAN_MASHXM_VO();
                m_objHXM.Hos_Code = "";//H(10)
                // ZYNo and ZYSno identify the admission and are the same on every line of the
                // list.
                m_objHXM.ZYNo = p_strInpatientId;//D(10,0)
                m_objHXM.ZYSno = p_intZYCS;//D(10,0)
                m_objHXM.XMCode = XMCode;//C(20)
                if (TableChargeAll.Rows[i]["itemname_vchr"].ToString().Trim().Length > 15)
                    m_objHXM.XMDes = TableChargeAll.Rows[i]["itemname_vchr"].ToString().Trim().Substring(0, 15);
                else
                    m_objHXM.XMDes = TableChargeAll.Rows[i]["itemname_vchr"].ToString().Trim();
                if (TableChargeAll.Rows[i]["unit_vchr"].ToString().Trim().Length > 4)
                    m_objHXM.XMUnt = TableChargeAll.Rows[i]["unit_vchr"].ToString().Trim().Substring(0, 4);//C(20)
                else
                    m_objHXM.XMUnt = TableChargeAll.Rows[i]["unit_vchr"].ToString().Trim();
                m_objHXM.XMQnt = decqty;//N
                // Starting price comes from the group's first sorted row and is overwritten when
                // the catalog has the code.
                m_objHXM.XMPrc = clsPublic.m_decConvertObjToDecimal(TableChargeAll.Rows[i]["unitprice_dec"]);//N
                m_objHXM.XMAmt = decsum;//N
                m_objHXM.TrnDate = DateTime.Now.ToString("yyyy-MM-dd");//C
                m_objHXM.TrnFlag = "F";//C(50)
                m_objHXM.MemoA = "";//C(100)
                // Groups whose quantities net to zero are left out entirely, and the catalog is
                // not queried for them.
                if (decqty != 0)
                {
                    DataTable dtInsitem = null;//医保目录字典表
                    m_objZENVIVANDomain.m_lngGetYBInsItemByYPBM(XMCode, out dtInsitem);//医保目录表
                    if (dtInsitem != null && dtInsitem.Rows.Count > 0)
                    {
                        m_objHXM.XMPrc = clsPublic.Round(clsPublic.m_decConvertObjToDecimal(dtInsitem.Rows[0]["YB_LSJG"].ToString()), 4);//N
                        // Amount is recalculated from the catalog price and the merged quantity,
                        // not taken from the summed hospital amounts.
                        m_objHXM.XMAmt = clsPublic.Round(clsPublic.m_decConvertObjToDecimal(dtInsitem.Rows[0]["YB_LSJG"]) * m_objHXM.XMQnt, 2);//N
                    }
                    m_lstHXM_ZY.Add(m_objHXM);
                }
            }
            return m_lstHXM_ZY;
        }


        /// <summary>  
        /// 住院医保--退费
        /// </summary>  
        /// <param name="p_strRegisterID" >就诊号</param>  
        public long m_lngZENVIVANCancelCharge_ZY(string p_strRegisterID)
        {
            // Returns -1 for no registration, no settlement row or a failed interface call.
            // Returns 1 when both sides are reversed, and 2 when the insurer accepted the reversal
            // but m_lngUpdateYBCharge did not report success. Both 1 and 2 are positive.
            long lngRes = -1;
            clsDcl_ZENVIVANDomain m_objDomain = new clsDcl_ZENVIVANDomain();
            //1.查询医保信息
            DataTable dtYBRegInfo = null;
            // The registration row supplies aab301 and aac002 for the request. A missing
            // registration warns and returns -1 before any settlement lookup.
            m_objDomain.m_lngYBRegInfoByRegisterId(p_strRegisterID, out dtYBRegInfo);
            if (dtYBRegInfo.isNullOrEmpty())
            {
                clsPublic.ShowWarn("没有医保登记信息");
                return lngRes;
            }
            string aab301 = dtYBRegInfo.Rows[0]["aab301"].ToString();
            string aac002 = dtYBRegInfo.Rows[0]["aac002"].ToString();

            //1.查询医保结算信息
            DataTable dtCharge = null;//用于获取yzz021,TransId( 上一次调接口返回的交易ID，退费时用）           
            // Only the first settlement row is used. When none is found the method warns and
            // returns -1 without calling the interface.
            m_objDomain.m_lngSelectYBCharge(p_strRegisterID, out dtCharge);
            if (!dtCharge.isNullOrEmpty())
            {
                DataRow _dr = dtCharge.Rows[0];
                string _yzz021 = _dr["yzz021"].ToString();
                string _TransId = _dr["TRANSID"].ToString();
                string _ykc618 = _dr["ykc618"].ToString();
                string _ykc700 = _dr["ykc700"].ToString();
                // The request refers to the original settlement through otransid and carries the
                // stored yzz021, ykc618 and ykc700. sign and transid are sent empty, and aac044
                // repeats aac002.
                var vo0305 = new SYDYB0305_vo();    // 参数对象
                vo0305.sign = "";     // 交易签名
                vo0305.transid = "";  // 交易流水
                vo0305.otransid = _TransId;        // 原交易流水
                // The hospital identifiers and the operator name and time come from
                // HjalririaConfig.
                vo0305.aab299 = HjalririaConfig.aab299;
                vo0305.yab600 = HjalririaConfig.yab600;
                vo0305.akb026 = HjalririaConfig.akb026;
                vo0305.akb021 = HjalririaConfig.akb021;
                vo0305.ykc700 = _ykc700;   // 就诊编号
                vo0305.aab301 = aab301;     // 参保地
                vo0305.yab060 = "";  // 医院就诊编号
                vo0305.aac002 = aac002;     // 社会保障号码
                // aac043 is fixed at "01" for every reversal.
                vo0305.aac043 = "01"; // 人员类别   
                vo0305.aac044 = aac002;
                vo0305.ykc618 = _ykc618;    // 交易登记号
                vo0305.aae011 = HjalririaConfig.JBR;    // 经办人
                vo0305.aae036 = HjalririaConfig.JBSJ;    // 经办时间
                vo0305.yzz021 = _yzz021;    // 预占指针
                #region 保存退费信息
                // The interface call runs inside WaittingForWork with a progress message. The
                // lambda writes lngRes, which the code after this call reads to choose the message
                // shown.
                WaittingUI.WaittingForWork((o) =>
                {
                    // The request is passed to WebServiceHelper.Invoke as its base type SYDBaseVo.
                    var result = WebServiceHelper.Invoke((SYDBaseVo)vo0305);
                    if (result.IsSuccess)//调用接口成功了,再去改医院数据
                    {
                        #region 1、获取医保医院结算数据，保存信息 
                        // The hjalriria record changes only after the insurer has accepted the
                        // reversal. Result 2 means the insurer side is already reversed but the
                        // local save failed, so the two records no longer match.
                        long lngres = m_objDomain.m_lngUpdateYBCharge(p_strRegisterID);
                        if (lngres > 0) { lngRes = 1; }
                        else { lngRes = 2; }
                        #endregion
                    }
                    else
                    {
                        // A rejected call leaves the local charge record untouched.
                        lngRes = -1;
                    }
                }, null, "", "正在调用接口进行医保结算回退，请稍候...");
                #endregion
                // A code of 2 counts as positive here but gets a warning instead of the success
                // message.
                if (lngRes > 0)
                {
                    if (lngRes == 1) clsPublic.ShowOk("医保退费成功");
                    else if (lngRes == 2) clsPublic.ShowWarn("调用医保退费成功，保存数据失败");
                }
                else
                {
                    clsPublic.ShowWarn("医保退费失败");
                }
            }
            else
            {
                // With no settlement row the method only warns and returns -1.
                clsPublic.ShowWarn("没有需要退费的医保结算信息，或者已经医保退费");
            }

            return lngRes;
        }

        /// <summary>
        /// 打印住院、门诊费用清单
        /// </summary>
        /// <param name="registerID">就诊号</param>
        public void m_mthPrintChargeBill(string registerID)
        {
            // These tables are replaced by the out parameters of m_lngPatientChargeInfo.
            // dtTotalTemp is read only by the provincial layout.
            DataTable dtBBInfo = new DataTable();
            DataTable dtTotalTemp = new DataTable();
            clsDcl_ZENVIVANDomain ObjDomain = new clsDcl_ZENVIVANDomain();
            DataTable dtbs;//依据传入的就诊id找出病人的付款类型
            // The pay type comes from the inpatient record. When none is found, paytypeid stays
            // empty and is still passed to m_blnIsListedIn0052.
            ObjDomain.m_lngGetInpatientInfo(registerID, out dtbs);
            string paytypeid = string.Empty;
            if (!dtbs.isNullOrEmpty())
            {
                paytypeid = dtbs.Rows[0]["paytypeid_chr"].ToString();
            }
            // The result of m_blnIsListedIn0052 picks both the query mode (2 here, 1 in the else
            // branch) and the DataWindow layout.
            bool isShiNei = clsPublic.m_blnIsListedIn0052(paytypeid);

            if (isShiNei)//市内住院
            {
                long lngRes = ObjDomain.m_lngPatientChargeInfo(2, registerID, out dtBBInfo, out dtTotalTemp);
                // An empty result shows a message and prints nothing. A non-empty result prints
                // only when lngRes is also positive, and otherwise shows no message.
                if (dtBBInfo.Rows.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show("打印失败，找不到对应的医保结算信息。");
                }
                else
                {
                    if (lngRes > 0 && dtBBInfo.Rows.Count > 0)
                    {
                        // The DataStore loads layout d_cs_pulicitemlog from the library for
                        // "ins.report". Each Modify sets a text object's text in DataWindow
                        // syntax, with the value between single quotes.
                        DataStore m_printDataStore = new DataStore();
                        m_printDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ins.report");
                        m_printDataStore.DataWindowObject = "d_cs_pulicitemlog";
                        // Every field on this statement comes from the first settlement row.
                        DataRow _dr = dtBBInfo.Rows[0];

                        m_printDataStore.Modify("t_m1.text = '患者姓名：" + _dr["aac003"].ToString() + "'");
                        m_printDataStore.Modify("t_m2.text = '性别：" + _dr["sex_chr"].ToString() + "'");
                        m_printDataStore.Modify("t_m3.text = '年龄：" + _dr["AKC023"].ToString() + "'");
                        m_printDataStore.Modify("t_m5.text = '身份证号：" + _dr["AAC044"].ToString() + "'");
                        m_printDataStore.Modify("t_m6.text = '社保卡号：" + _dr["AAC002"].ToString() + "'");
                        m_printDataStore.Modify("t_m7.text = '参保地：" + _dr["AAB301"].ToString() + "'");
                        // AAE140 is turned into display text by clsPublic.m_mthGetAAE140.
                        m_printDataStore.Modify("t_m8.text = '险种类型：" + clsPublic.m_mthGetAAE140(_dr["AAE140"].ToString()) + "'");
                        // The place, hospital name and grade are fixed text in this layout.
                        m_printDataStore.Modify("t_m9.text = '就医地：   广东省佛山市'");
                        m_printDataStore.Modify("t_m10.text = '医院名称：  示例卫生中心'");
                        m_printDataStore.Modify("t_m11.text = '医院等级：  二级甲等'");
                        m_printDataStore.Modify("t_m12.text = '入院方式：" + _dr["type"].ToString() + "'");//type 门诊-急诊
                        m_printDataStore.Modify("t_m13.text = '就诊号：" + _dr["YKC700"].ToString() + "'");
                        m_printDataStore.Modify("t_m14.text = '出院方式：" + _dr["deptname_vchr"].ToString() + "'");
                        m_printDataStore.Modify("t_m15.text = '主要诊断：" + _dr["mzdiagnose_vchr"].ToString() + "'");
                        m_printDataStore.Modify("t_m16.text = '次要诊断：'");
                        m_printDataStore.Modify("t_17.text = '入院日期：" + _dr["inpatient_dat"].ToString() + "'");
                        m_printDataStore.Modify("t_19.text = '出院日期：" + _dr["outhjalriria_dat"].ToString() + "'");
                        m_printDataStore.Modify("t_20.text = '住院天数：" + _dr["days"].ToString() + "'");
                        // The total is ake171 plus akc253, rounded to 2 places, so 1200.50 and
                        // 85.25 print 1285.75. Convert.ToDecimal throws on an empty or non-numeric
                        // value, unlike the converter used for the other amounts.
                        m_printDataStore.Modify("t_18.text = '住院总费用：" + clsPublic.m_decRound(Convert.ToDecimal(_dr["ake171"].ToString()) + Convert.ToDecimal(_dr["akc253"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_21.text = '统筹内总费用：" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake171"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_22.text = '自费费用：" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["akc253"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_23.text = '本次起付标准：" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["aka151"].ToString()), 2).ToString() + "'");

                        // From here on the text objects hold bare amounts rounded to 2 places,
                        // with no label.
                        m_printDataStore.Modify("t_25.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake149"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_27.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake039"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_28.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake038"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_31.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake035"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_32.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake026"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_35.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["aae045"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_37.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake181"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_38.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake032"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_1.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["akelx"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_5.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake173"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_41.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["akb067"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("t_42.text = '医院住院号：" + _dr["inpatientid_chr"].ToString() + "'");
                        m_printDataStore.Modify("t_43.text = '结算日期：" + _dr["operdate_dat"].ToString() + "'");
                        m_printDataStore.Modify("t_44.text = '收费员：" + _dr["lastname_vchr"].ToString() + "'");
                        // The print date is the local time at printing, in the current culture's
                        // format.
                        m_printDataStore.Modify("t_45.text = '打印日期：" + DateTime.Now.ToString() + "'");
                        // clsPublic.PrintDialog takes the filled DataStore for printing.
                        clsPublic.PrintDialog(m_printDataStore);
                    }
                }
            }
            else//省内住院
            {
                // Mode 1 selects the provincial settlement data, and dtTotalTemp comes back with
                // the summed totals used further down.
                long lngRes = ObjDomain.m_lngPatientChargeInfo(1, registerID, out dtBBInfo, out dtTotalTemp);
                if (dtBBInfo.Rows.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show("打印失败，找不到对应的医保结算信息。");
                }
                else
                {
                    if (lngRes > 0 && dtBBInfo.Rows.Count > 0)
                    {
                        DataStore m_printDataStore = new DataStore();
                        m_printDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ins.report");
                        // This layout, d_cs_shengnei1, uses bare values with no labels.
                        m_printDataStore.DataWindowObject = "d_cs_shengnei1";
                        DataRow _dr = dtBBInfo.Rows[0];

                        // The year, month and day of the print date go into three separate
                        // objects.
                        m_printDataStore.Modify("t_m11.text = '" + DateTime.Now.Year.ToString() + "'");
                        m_printDataStore.Modify("t_m12.text = '" + DateTime.Now.Month.ToString() + "'");
                        m_printDataStore.Modify("t_m13.text = '" + DateTime.Now.Day.ToString() + "'");
                        m_printDataStore.Modify("t_m22.text = '" + HjalririaConfig.akb026 + "'");
                        m_printDataStore.Modify("t_m32.text = '" + _dr["ykc700"].ToString() + "'");
                        m_printDataStore.Modify("t_m41.text = '" + _dr["aac003"].ToString() + "'");
                        m_printDataStore.Modify("t_m42.text = '" + _dr["sex_chr"].ToString() + "'");
                        m_printDataStore.Modify("t_m43.text = '" + _dr["AAC006"].ToString() + "'");
                        m_printDataStore.Modify("t_m51.text = '" + _dr["YKC700"].ToString() + "'");
                        m_printDataStore.Modify("t_m52.text = '" + _dr["AAC002"].ToString() + "'");
                        m_printDataStore.Modify("t_m53.text = '" + _dr["AAC044"].ToString() + "'");
                        m_printDataStore.Modify("t_m61.text = '" + _dr["cbdname"].ToString() + "'");
                        m_printDataStore.Modify("t_m62.text = '" + clsPublic.m_mthGetAAE140(_dr["AAE140"].ToString()) + "'");
                        m_printDataStore.Modify("t_m63.text = '" + _dr["YKC021"].ToString() + "'");
                        m_printDataStore.Modify("t_m71.text = '佛山市'");
                        m_printDataStore.Modify("t_m72.text = '" + _dr["AAB004"].ToString() + "'");
                        m_printDataStore.Modify("t_m81.text = '" + _dr["inpatientid_chr"].ToString() + "'");
                        m_printDataStore.Modify("t_m82.text = '" + _dr["deptname_vchr"].ToString() + "'");
                        // Dates are parsed with Convert.ToDateTime and reprinted as yyyy-MM-dd. An
                        // empty or unparsable value throws here, outside the try block below.
                        m_printDataStore.Modify("t_m83.text = '" + Convert.ToDateTime(_dr["inpatient_dat"].ToString()).ToString("yyyy-MM-dd") + "'");
                        m_printDataStore.Modify("t_m84.text = '" + Convert.ToDateTime(_dr["outhjalriria_dat"].ToString()).ToString("yyyy-MM-dd") + "'");
                        m_printDataStore.Modify("t_m91.text = '" + _dr["mzdiagnose_vchr"].ToString() + "'");
                        m_printDataStore.Modify("t_m92.text = '" + _dr["diagnose_vchr"].ToString() + "'");
                        m_printDataStore.Modify("t_m10_1.text = '普通住院'");
                        m_printDataStore.Modify("t_m10_2.text = '" + _dr["operdate_dat"].ToString() + "'");
                        m_printDataStore.Modify("t_m10_3.text = '" + _dr["days"].ToString() + "'");
                        m_printDataStore.Modify("tm_121.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["akc264"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_122.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ykc624"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_123.text = '0.00'");
                        m_printDataStore.Modify("tm_124.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ykc631"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_125.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["yka319"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_126.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["aka151"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_141.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake039"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_142.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ykc630"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_143.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ykc637"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_144.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ake035"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_145.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ykc639"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_146.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["akb068"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_147.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ykc624"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_161.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["akc264"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_162.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["akb068"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_163.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ykc624"].ToString()), 2).ToString() + "'");
                        // The admission count is rounded to 0 places.
                        m_printDataStore.Modify("tm_181.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["inpatientcount_int"].ToString()), 0).ToString() + "'");
                        // These totals come from the first row of dtTotalTemp, the second table
                        // returned by the query.
                        m_printDataStore.Modify("tm_182.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(dtTotalTemp.Rows[0]["sumakb068"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_183.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(dtTotalTemp.Rows[0]["sumykc630"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_191.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(dtTotalTemp.Rows[0]["sumykc637"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_192.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(dtTotalTemp.Rows[0]["sumake035"].ToString()), 2).ToString() + "'");
                        m_printDataStore.Modify("tm_193.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(dtTotalTemp.Rows[0]["sumykc639"].ToString()), 2).ToString() + "'");
                        // These objects are set to empty text.
                        m_printDataStore.Modify("tm_201.text = ''");
                        m_printDataStore.Modify("tm_211.text = '" + _dr["lastname_vchr"].ToString() + "'");
                        m_printDataStore.Modify("tm_212.text = ''");
                        m_printDataStore.Modify("tm_213.text = ''");
                        m_printDataStore.Modify("tm_214.text = ''");

                        // ykc751 is matched as text in one- or two-digit form, so "3" and "03"
                        // give the same label. Any other value, including empty, gets the fallback
                        // label.
                        string krtvalue = _dr["ykc751"].ToString();
                        string textvalue = "其他";
                        if (krtvalue == "0" || krtvalue == "00")
                        {
                            textvalue = "非医疗救助类别";
                        }
                        else if (krtvalue == "1" || krtvalue == "01")
                        {
                            textvalue = "低保对象";
                        }
                        else if (krtvalue == "2" || krtvalue == "02")
                        {
                            textvalue = "特困供养人员";
                        }
                        else if (krtvalue == "3" || krtvalue == "03")
                        {
                            textvalue = "孤儿";
                        }
                        else if (krtvalue == "4" || krtvalue == "04")
                        {
                            textvalue = "建档立卡贫困人员";
                        }
                        else if (krtvalue == "5" || krtvalue == "05")
                        {
                            textvalue = "低收入家庭的老年人";
                        }
                        else if (krtvalue == "6" || krtvalue == "06")
                        {
                            textvalue = "低收入家庭的未成年人";
                        }
                        else if (krtvalue == "7" || krtvalue == "07")
                        {
                            textvalue = "低收入家庭的重度残疾人";
                        }
                        else if (krtvalue == "8" || krtvalue == "08")
                        {
                            textvalue = "低收入家庭的重病患者";
                        }
                        else
                        {
                            textvalue = "其他";
                        }
                        // Failures in these three Modify calls are swallowed so the statement
                        // still goes to print.
                        try
                        {
                            m_printDataStore.Modify("t_n47.text = '" + textvalue + "'");
                            // ykc641 and ykc642 are summed by m_mthADDdecimal, which yields "0.00"
                            // if either value is not a number.
                            m_printDataStore.Modify("t_n48.text = '" + this.m_mthADDdecimal(_dr["ykc641"].ToString(), _dr["ykc642"].ToString(), 2) + "'");
                            m_printDataStore.Modify("t_n49.text = '" + clsPublic.m_decRound(clsPublic.m_decConvertObjToDecimal(_dr["ykc753"].ToString()), 2).ToString() + "'");
                        }
                        catch
                        {
                        }
                        // Printing runs even if the try block above failed part way.
                        clsPublic.PrintDialog(m_printDataStore);
                    }
                }
            }
        }

        /// <summary>
        /// Adds two numeric strings, rounds the sum to count decimals using Math.Round's default
        /// to-even rule, and formats the result with two decimals. Any conversion failure returns
        /// "0.00". For example, "12.345" and "0.1" give 12.445, which rounds to 12.44.
        /// </summary>
        private string m_mthADDdecimal(string value1, string value2, int count)
        {
            string strreturn = "0.00";
            try
            {
                // Because the format is fixed at "0.00", a count above 2 still prints only two
                // decimals.
                strreturn = Math.Round(Convert.ToDecimal(value1) + Convert.ToDecimal(value2), count).ToString("0.00");
            }
            catch
            {
                strreturn = "0.00";
            }
            return strreturn;
        }
    }
}
