using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱执行界面(233 frmOrderExecute)改收费项目(frmChargeItem)时读一条医嘱计费项目
    /// </summary>
    public partial class clsSvc_BihOrderChargeItem_Query
    {
        /// <summary>
        /// 按序号读一条医嘱计费项目(t_opr_bih_orderchargedept): objResult 为其收费项目(名称、规格、单位、单价、来源), order 为其医嘱
        /// (医嘱ID、医嘱字典ID, 执行科室即计费地点, 病区即开单病区); 没有这一条时两者为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetORDERCHARGEDEPT(IPrincipal p_objPrincipal, string p_strSeq_int, out clsBIHChargeItem objResult, out clsBIHExecOrder order, string p_strHjalririaID)
        {
            objResult = null;
            order = null;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orderid_chr, orderdicid_chr, chargeitemid_chr, chargeitemname_chr, spec_vchr, unit_vchr, nvl(unitprice_dec, 0) as unitprice_dec,
       clacarea_chr, createarea_chr, itemsrcid_vchr, nvl(itemsrctype_int, 0) as itemsrctype_int, itemipinvtype_chr, nvl(continueusetype_int, 0) as continueusetype_int
  from t_opr_bih_orderchargedept
 where seq_int = ?
   and hjalririaid_chr = ?", out dt, p_strSeq_int, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                objResult = new clsBIHChargeItem();
                objResult.m_strItemID = dr["chargeitemid_chr"].ToString();
                objResult.m_strItemName = dr["chargeitemname_chr"].ToString();
                objResult.m_strSpec = dr["spec_vchr"].ToString();
                objResult.m_strUnit = dr["unit_vchr"].ToString();
                objResult.m_dmlPrice = Convert.ToDecimal(dr["unitprice_dec"]);
                objResult.m_strItemSrcID = dr["itemsrcid_vchr"].ToString();
                objResult.m_intITEMSRCTYPE_INT = Convert.ToInt32(dr["itemsrctype_int"]);
                objResult.m_strItemIPInvType = dr["itemipinvtype_chr"].ToString();
                objResult.m_intCONTINUEUSETYPE_INT = Convert.ToInt32(dr["continueusetype_int"]);
                order = new clsBIHExecOrder();
                order.m_strOrderID = dr["orderid_chr"].ToString();
                order.m_strOrderDicID = dr["orderdicid_chr"].ToString();
                order.m_strExecDeptID = dr["clacarea_chr"].ToString();
                order.m_strCURAREAID_CHR = dr["createarea_chr"].ToString();
            }
            return lngRes;
        }
    }
}
