using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱执行(228 Inf_clsOrderExec_Supported_Svc): 医嘱复制前查医嘱的停用标志(frmBIHOrderInput.GetTheStopOrders)
    /// </summary>
    public partial class clsOrderExec_Supported_Svc
    {
        /// <summary>
        /// 每条医嘱一行: 医嘱字典状态(status_int, 0 停用)、收费项目是否停价(ifstop_int)、项目来源(itemsrctype_int, 1 药品)
        /// 与药品是否无库存限量(ipnoqtyflag_int); 医嘱无字典项目时各标志为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, string[] m_arrOrders, out DataTable m_dtOrderSign, string p_strHjalririaID)
        {
            m_dtOrderSign = new DataTable();
            if (m_arrOrders == null || m_arrOrders.Length == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(m_arrOrders);
            return clsParameterSqlTool.s_lngQuery(@"select a.orderid_chr, d.status_int, c.ifstop_int, c.itemsrctype_int, m.ipnoqtyflag_int
  from t_opr_bih_order a
  left join t_bse_bih_orderdic d on d.orderdicid_chr = a.orderdicid_chr and d.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_chargeitem c on c.itemid_chr = d.itemid_chr and c.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = c.itemsrcid_vchr and m.hjalririaid_chr = c.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and a.orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(m_arrOrders.Length) + ")", out m_dtOrderSign, lstValue.ToArray());
        }
    }
}
