using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 标准价项目(228 Inf_clsItemStandarPriceSvc, frmItemStandardPrice 与医嘱明细的检查部位): 在用的非药品医嘱项目及其收费明细, 检查部位
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsItemStandarPriceSvc : clsMiddleTierBase
    {
        /// <summary>
        /// dtMain: 在用的非药品医嘱项目(编码、名称、标准价, orderdicid_chr); dtDet: 各项目的收费明细(主项目与附加收费项目)
        /// </summary>
        [AutoComplete]
        public long GetAllItem(IPrincipal p_objPrincipal, out DataTable dtMain, out DataTable dtDet, string p_strHjalririaID)
        {
            dtDet = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.usercode_chr, d.name_chr, ci.itemprice_mny, d.orderdicid_chr
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ?
   and nvl(d.status_int, 1) = 1
   and nvl(ci.itemsrctype_int, 0) <> 1
 order by d.usercode_chr", out dtMain, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;
            return clsParameterSqlTool.s_lngQuery(@"select d.orderdicid_chr, ci.itemid_chr, ci.itemname_vchr, ci.itemprice_mny, 1 as qty_int
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ?
union all
select a.orderdicid_chr, ci.itemid_chr, ci.itemname_vchr, ci.itemprice_mny, a.qty_int
  from t_aid_bih_orderdic_charge a
  join t_bse_chargeitem ci on ci.itemid_chr = a.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and nvl(a.deleted_int, 0) = 0", out dtDet, p_strHjalririaID, p_strHjalririaID);
        }

        /// <summary>
        /// 全部检查部位(助记码、名称、部位ID): 交 clsBIHOrderService.m_lngGetCheckByFindString
        /// </summary>
        [AutoComplete]
        public long GetAllPartlist(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return new clsBIHOrderService().m_lngGetCheckByFindString(p_objPrincipal, "", out dtResult, p_strHjalririaID);
        }
    }
}
