using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Pe.Dict.Misc.Svc
{
    /// <summary>
    /// 导出单位空表(323 frmExpertEmptyExcel, 从体检单位打开): 单位列表, 单位的分组与其套餐(表格中工作单位、套餐、分组的下拉)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeExpertEmptyExcel : clsMiddleTierBase
    {
        /// <summary>
        /// 单位: entcode_chr, entname_vchr, pycode_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetEnterpriseList(out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new jalmeDor.Pe.Rpt.Svc.clsPeTransSupported_Svc().m_lngGetEnterpriseList2(out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 单位的套餐, 每行带其所在的分组(不在分组中的套餐分组为空): entcode_chr, entname_vchr, sercode_chr, sername_vchr, entgroupcode_chr, entgroupname_vchr。
        /// p_intHjalririaId 是界面为某类医院的临时表所给的标志, 这里不用临时表
        /// </summary>
        [AutoComplete]
        public long m_lngGetEnterpriseInfo(string p_strEncode, out DataTable p_dtResult, int p_intHjalririaId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select n.entcode_chr, n.entname_vchr, s.sercode_chr, s.sername_vchr, g.entgroupcode_chr, g.entgroupname_vchr
  from t_pe_enterprise n
  join t_pe_entseries es on es.entcode_chr = n.entcode_chr and es.hjalririaid_chr = n.hjalririaid_chr
  join t_pe_itemseries s on s.sercode_chr = es.sercode_chr and s.hjalririaid_chr = es.hjalririaid_chr
  left join t_pe_entgroup g on g.entcode_chr = n.entcode_chr and g.hjalririaid_chr = n.hjalririaid_chr and nvl(g.status_int, 1) = 1
        and exists (select 1 from t_pe_entgroup_entry ge where ge.entgroupcode_chr = g.entgroupcode_chr and ge.sercode_chr = s.sercode_chr and ge.hjalririaid_chr = g.hjalririaid_chr)
 where n.entcode_chr = ? and n.hjalririaid_chr = ?
 order by s.sercode_chr, g.entgroupcode_chr", out p_dtResult, p_strEncode, p_strHjalririaID);
        }
    }
}
