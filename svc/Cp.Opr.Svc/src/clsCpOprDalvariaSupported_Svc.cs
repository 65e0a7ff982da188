using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 临床路径执行查询(088 Inf_clsCpOprDalvariaSupported_Svc): 临床路径管理"进入下一阶段"的提示 —— 病人由路径阶段生成的医嘱及其状态,
    /// 当前阶段是否还有未生成的医嘱
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsCpOprDalvariaSupported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 病人由路径阶段生成的医嘱: CPNODENO_INT 阶段, Status_Int 医嘱状态, NameSpec 医嘱名称(含剂量单位)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderStatus(string p_strRegisterID, out DataTable p_dtOrder, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select g.cpnodeno_int, o.status_int, o.orderid_chr,
       o.name_vchr || case when o.dosage_dec is null then '' else ' ' || to_char(o.dosage_dec) || nvl(o.dosageunit_chr, '') end namespec
  from t_opr_cp_nodeordergene g
  join t_opr_bih_order o on o.orderid_chr = g.orderid_chr
 where g.registerid_chr = ?
   and g.hjalririaid_chr = ?
 order by g.cpnodeno_int, o.orderid_chr", out p_dtOrder, p_strRegisterID, p_strHjalririaId);
        }

        /// <summary>
        /// 当前阶段的路径医嘱是否还有没有生成为病人医嘱的(阶段医嘱多于该阶段已生成的医嘱)
        /// </summary>
        [AutoComplete]
        public bool m_blnNoGenerateOrderNode(string p_strRegisterId, string p_strCpId, int intNode, string p_strHjalririaId)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select (select count(*) from t_cp_order
         where cpid_vchr = ? and ordernodeno_int = ? and hjalririaid_chr = ?)
     - (select count(*) from t_opr_cp_nodeordergene
         where registerid_chr = ? and cpid_vchr = ? and cpnodeno_int = ? and hjalririaid_chr = ?) from dual",
                out dtb, p_strCpId, intNode, p_strHjalririaId, p_strRegisterId, p_strCpId, intNode, p_strHjalririaId);
            return lngRes > 0 && dtb.Rows.Count > 0 && Convert.ToInt64(dtb.Rows[0][0]) > 0;
        }
    }
}
