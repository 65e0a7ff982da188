using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 医生签名、组套(路径)药品库存、皮试药、外部临床路径系统的二次审核与医嘱导入回写
    /// </summary>
    public partial class clsBIHOrderService
    {
        /// <summary>
        /// 医嘱的医生签名(sign_int 1; 签名人已由界面核对为该医嘱的医生)
        /// </summary>
        [AutoComplete]
        public long m_lngCurrentOrderDoctorSign(IPrincipal p_objPrincipal, string strOrderID, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set sign_int = 1 where orderid_chr = ? and hjalririaid_chr = ?", out lngAffected, strOrderID, p_strHjalririaID);
            return lngRes > 0 && lngAffected == 0 ? -1 : lngRes;
        }

        /// <summary>
        /// 组套(路径阶段)中各药品医嘱字典项目的库存: orderid_chr 为医嘱字典ID, 领量与单次量取自组套明细, opcurrentgross_num 为该药品各药房的实际库存合计
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupMedicineStocks(IPrincipal p_objPrincipal, string p_strGroupID, string[] p_strOrderDicIdArr, out DataTable p_dtbMedicineStocks, string p_strHjalririaID)
        {
            p_dtbMedicineStocks = new DataTable();
            if (p_strOrderDicIdArr == null || p_strOrderDicIdArr.Length == 0) return 1;
            List<object> lstValue = new List<object> { p_strGroupID, p_strHjalririaID };
            lstValue.AddRange(p_strOrderDicIdArr);
            return clsParameterSqlTool.s_lngQuery(@"select d.orderdicid_chr as orderid_chr, nvl(g.get_dec, 0) as get_dec, nvl(g.singleamount_dec, 0) as singleamount_dec,
       (select nvl(sum(s.realgross_int), 0) from t_ms_storage_detail s
         where s.medicineid_chr = ci.itemsrcid_vchr and s.hjalririaid_chr = d.hjalririaid_chr) as opcurrentgross_num
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr and ci.itemsrctype_int = 1
  left join t_aid_bih_ordergroup_detail g on g.orderdicid_chr = d.orderdicid_chr and g.groupid_chr = ? and g.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ?
   and d.orderdicid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderDicIdArr.Length) + ")", out p_dtbMedicineStocks, lstValue.ToArray());
        }

        /// <summary>
        /// 医嘱的皮试药品: 医嘱药品在过敏药物字典中时一行(医嘱ID、药品ID、药名)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewCheckByOrderID(IPrincipal p_objPrincipal, clsBIHOrder p_objBIHOrder, out DataTable p_dtResultArr, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderid_chr, m.medicineid_chr, m.medicinename_vchr
  from t_opr_bih_order o
  join t_bse_bih_orderdic d on d.orderdicid_chr = o.orderdicid_chr and d.hjalririaid_chr = o.hjalririaid_chr
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
  join t_aid_dtallergicmed a on a.medcode_vchr in (m.medicineid_chr, m.assistcode_chr) and a.hjalririaid_chr = m.hjalririaid_chr and nvl(a.deleted_int, 0) = 0
 where o.orderid_chr = ?
   and o.hjalririaid_chr = ?", out p_dtResultArr, p_objBIHOrder.m_strOrderID, p_strHjalririaID);
        }

        /// <summary>
        /// 外部临床路径系统的二次审核: 问路径系统(接口 checkstatustwice, 返回 1 为已审核); 连不上时返回 -1, 不导入临床医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngIsCheckStatusTwice(IPrincipal p_objPrincipal, string p_strRegisterId, out bool p_blnIsCheckStatusTwice, string p_strHjalririaID)
        {
            string strResponse;
            long lngRes = clsClinicalPathwaySystem.s_lngCall("checkstatustwice", "GET", clsClinicalPathwaySystem.s_strQuery("registerid", p_strRegisterId), out strResponse, p_strHjalririaID);
            p_blnIsCheckStatusTwice = lngRes > 0 && strResponse.Trim() == "1";
            return lngRes;
        }

        /// <summary>
        /// 告诉外部临床路径系统它的这条临床医嘱已导入本院医嘱(接口 ordersimported); 连不上时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrders(IPrincipal p_objPrincipal, string p_McpID, string p_strHjalririaID)
        {
            string strResponse;
            return clsClinicalPathwaySystem.s_lngCall("ordersimported", "POST", clsClinicalPathwaySystem.s_strQuery("mcpid", p_McpID), out strResponse, p_strHjalririaID);
        }
    }
}
