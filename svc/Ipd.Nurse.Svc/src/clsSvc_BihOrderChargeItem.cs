using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱核对时护士改医嘱计费项目(233 Inf_clsSvc_BihOrderChargeItem_Update): 医嘱计费项目(t_opr_bih_orderchargedept)与病人费用(t_opr_bih_patientcharge)的增改删
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsSvc_BihOrderChargeItem_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 加一条医嘱计费项目(序号取自序列); o_strMsg 为新序号
        /// </summary>
        [AutoComplete]
        public long m_lngAddORDERCHARGEDEPT(IPrincipal p_objPrincipal, clsORDERCHARGEDEPT_VO objCharge, enmHjalriria p_enmHos, string p_strHjalririaID, out string o_strMsg)
        {
            o_strMsg = clsBIHOrderExecuteService.s_strNextID("seq_orderchargedept");
            clsORDERCHARGEDEPT_VO o = objCharge;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_orderchargedept
  (seq_int, orderid_chr, orderdicid_chr, chargeitemid_chr, chargeitemname_chr, spec_vchr, unit_vchr, amount_dec, unitprice_dec, clacarea_chr, createarea_chr,
   creatorid_chr, createdate_dat, flag_int, poflag_int, itemsrcid_vchr, itemsrctype_int, dosage_dec, dosageunit_chr, singleamount_dec, itemipinvtype_chr, continueusetype_int, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", o_strMsg, o.m_strOrderid_chr, o.m_strOrderdicid_chr, o.m_strChargeitemid_chr, o.m_strChargeitemname_chr,
                o.m_strSpec_vchr, o.m_strUnit_vchr, o.m_decAmount_dec, o.m_decUnitprice_dec, o.m_strClacarea_chr, o.m_strCreatearea_chr, o.m_strCreatorid_chr, o.m_intFLAG_INT, o.m_intPOFLAG_INT,
                o.m_strITEMSRCID_VCHR, o.m_intITEMSRCTYPE_INT, o.m_decDOSAGE_DEC, o.m_strDOSAGEUNIT_CHR, o.m_decSINGLEAMOUNT_DEC, o.m_strItemIpInvType_Chr, o.m_intCONTINUEUSETYPE_INT, p_strHjalririaID);
            if (lngRes <= 0) o_strMsg = string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 改医嘱计费项目的数量、单价与计费地点(按序号)
        /// </summary>
        [AutoComplete]
        public long m_lngChangeORDERCHARGEDEPT(IPrincipal p_objPrincipal, clsORDERCHARGEDEPT_VO objCharge, enmHjalriria p_enmHos, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_orderchargedept set amount_dec = ?, unitprice_dec = ?, clacarea_chr = ?, continueusetype_int = ? where seq_int = ? and hjalririaid_chr = ?",
                objCharge.m_decAmount_dec, objCharge.m_decUnitprice_dec, objCharge.m_strClacarea_chr, objCharge.m_intCONTINUEUSETYPE_INT, objCharge.m_strSeq_int, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDellORDERCHARGEDEPT(IPrincipal p_objPrincipal, string m_strSeq_int, string p_strHjalririaID)
        {
            return clsNurseStationSql.s_lngDeleteOrderCharge(m_strSeq_int, p_strHjalririaID);
        }

        /// <summary>
        /// 记一条病人费用(未结, 有效)
        /// </summary>
        [AutoComplete]
        public long m_lngAddPatientCharge(IPrincipal p_objPrincipal, clsBIHPatientCharge objCharge, string p_strHjalririaID)
        {
            clsBIHPatientCharge o = objCharge;
            if (string.IsNullOrEmpty(o.m_strPChargeID)) o.m_strPChargeID = clsBIHOrderExecuteService.s_strNextID("seq_pchargeid");
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge
  (pchargeid_chr, hjalririaid_chr, patientid_chr, registerid_chr, orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr, createarea_chr, calccateid_chr, invcateid_chr,
   chargeitemid_chr, chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec, discount_dec, ismepay_int, createtype_int, creator_chr, create_dat, status_int, pstatus_int,
   activator_chr, activatetype_int, isrich_int, des_vchr, totalmoney_dec)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, 1, ?, ?, ?, ?, ?, ?)", o.m_strPChargeID, p_strHjalririaID, o.m_strPatientID, o.m_strRegisterID, o.m_strOrderID,
                o.m_intOrderExecType, o.m_strOrderExecID, o.m_strClacArea, o.m_strCreateArea, o.m_strCalcCateID, o.m_strInvCateID, o.m_strChargeItemID, o.m_strChargeItemName, o.m_strUnit,
                o.m_dmlUnitPrice, o.m_dmlAmount, o.m_dmlDiscount, o.m_intIsMepay, o.m_intCreateType, o.m_strCreator, o.m_intPStatus, o.m_strActivator, o.m_intACTIVATETYPE_INT, o.m_intIsRich,
                o.m_strDes, Math.Round(o.m_dmlUnitPrice * o.m_dmlAmount, 2));
        }

        /// <summary>
        /// 改未结费用的数量与单价(金额随之)
        /// </summary>
        [AutoComplete]
        public long m_mthModifyPatientCharge(IPrincipal p_objPrincipal, clsBIHPatientCharge objCharge, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_patientcharge
   set amount_dec = ?, unitprice_dec = ?, totalmoney_dec = ?, operator_chr = ?, modify_dat = sysdate
 where pchargeid_chr = ? and hjalririaid_chr = ? and nvl(pstatus_int, 0) in (0, 1)", objCharge.m_dmlAmount, objCharge.m_dmlUnitPrice,
                Math.Round(objCharge.m_dmlUnitPrice * objCharge.m_dmlAmount, 2), objCharge.m_strOperator, objCharge.m_strPChargeID, p_strHjalririaID);
        }

        /// <summary>
        /// 未结费用作废(status_int 0)
        /// </summary>
        [AutoComplete]
        public long m_mthDeletePatientCharge(IPrincipal p_objPrincipal, string strChargeID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_patientcharge set status_int = 0, deactivate_dat = sysdate where pchargeid_chr = ? and hjalririaid_chr = ? and nvl(pstatus_int, 0) in (0, 1)",
                strChargeID, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 收费项目查找(233 Inf_clsSvc_BihOrderChargeItem_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsSvc_BihOrderChargeItem_Query : clsMiddleTierBase
    {
        private const string c_strSelect = @"select itemid_chr, itemname_vchr, itemcode_vchr, itempycode_chr, itemwbcode_chr, itemsrcid_vchr, itemspec_vchr,
       nvl(itemipunit_chr, itemunit_chr) as unit, nvl(itemprice_mny, 0) as price, itemipinvtype_chr, nvl(itemsrctype_int, 0) as itemsrctype_int,
       nvl(ipchargeflg_int, 0) as ipchargeflg_int, dosage_dec, dosageunit_chr, nvl(packqty_dec, 1) as packqty_dec, inpinsurancetype_vchr
  from t_bse_chargeitem
 where hjalririaid_chr = ? and nvl(ifstop_int, 0) = 0 and nvl(deleted_int, 0) = 0";

        private static clsBIHChargeItem s_objItem(DataRow dr)
        {
            clsBIHChargeItem o = new clsBIHChargeItem();
            o.m_strItemID = dr["itemid_chr"].ToString();
            o.m_strItemName = dr["itemname_vchr"].ToString();
            o.m_strItemCode = dr["itemcode_vchr"].ToString();
            o.m_strPYCode = dr["itempycode_chr"].ToString();
            o.m_strWBCode = dr["itemwbcode_chr"].ToString();
            o.m_strItemSrcID = dr["itemsrcid_vchr"].ToString();
            o.m_strSpec = dr["itemspec_vchr"].ToString();
            o.m_strUnit = dr["unit"].ToString();
            o.m_dmlPrice = Convert.ToDecimal(dr["price"]);
            o.m_strItemIPInvType = dr["itemipinvtype_chr"].ToString();
            o.m_intITEMSRCTYPE_INT = Convert.ToInt32(dr["itemsrctype_int"]);
            o.m_intIpchargeflg = Convert.ToInt32(dr["ipchargeflg_int"]);
            o.m_dmlDOSAGE_DEC = dr["dosage_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["dosage_dec"]);
            o.m_strDOSAGEUnit = dr["dosageunit_chr"].ToString();
            o.m_dmlPACKQTY = Convert.ToDecimal(dr["packqty_dec"]);
            o.m_strINPINSURANCETYPE_VCHR = dr["inpinsurancetype_vchr"].ToString();
            return o;
        }

        [AutoComplete]
        public long m_lngGetChargeItem(IPrincipal p_objPrincipal, string strItemID, out clsBIHChargeItem objItem, string p_strHjalririaID)
        {
            objItem = null;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strSelect + " and itemid_chr = ?", out dt, p_strHjalririaID, strItemID);
            if (lngRes > 0 && dt.Rows.Count > 0) objItem = s_objItem(dt.Rows[0]);
            return lngRes;
        }

        /// <summary>
        /// 编码、拼音、五笔码以查找串开头或名称含查找串的在用收费项目, 可限收费类别(itemcatid_chr)
        /// </summary>
        [AutoComplete]
        public long m_mthFindChargeItemWithYB(IPrincipal p_objPrincipal, string strCode, string[] p_strItemCatID, out clsBIHChargeItem[] arrItem, string p_strHjalririaID)
        {
            string strStart = (strCode ?? "").Trim() + "%";
            List<object> lstValue = new List<object> { p_strHjalririaID, strStart, strStart.ToUpper(), strStart.ToUpper(), "%" + (strCode ?? "").Trim() + "%" };
            string strSQL = c_strSelect + " and (itemcode_vchr like ? or upper(itempycode_chr) like ? or upper(itemwbcode_chr) like ? or itemname_vchr like ?)";
            if (p_strItemCatID != null && p_strItemCatID.Length > 0)
            {
                strSQL += " and itemcatid_chr in (" + clsNurseStationSql.s_strMarks(p_strItemCatID.Length) + ")";
                lstValue.AddRange(p_strItemCatID);
            }
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL + " order by itemcode_vchr", out dt, lstValue.ToArray());
            List<clsBIHChargeItem> lstItem = new List<clsBIHChargeItem>();
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows) lstItem.Add(s_objItem(dr));
            }
            arrItem = lstItem.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 同 m_mthFindChargeItemWithYB (含药品)
        /// </summary>
        [AutoComplete]
        public long m_mthDclFindChargeItemWithAppendMed(IPrincipal p_objPrincipal, string strCode, string[] p_strItemCatID, out clsBIHChargeItem[] arrItem, string p_strHjalririaID)
        {
            return m_mthFindChargeItemWithYB(p_objPrincipal, strCode, p_strItemCatID, out arrItem, p_strHjalririaID);
        }
    }
}
