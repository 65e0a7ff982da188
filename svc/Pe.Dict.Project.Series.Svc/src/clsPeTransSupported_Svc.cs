using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Pe.Dict.Project.Series.Svc
{
    /// <summary>
    /// 体检项目/系列的查询支持(326 frmPeDisease 的疾病公式): 诊断公式 t_pe_formula, 按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeTransSupported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 全部诊断公式(界面按 deacode_vchr 过滤出所选疾病的公式)
        /// </summary>
        [AutoComplete]
        public long m_lngGetFormula(ref DataTable dtResult, string p_strHjalririaID)
        {
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select forcode_vchr, forname_vchr, forcontent_vchr, fordescription_vchr, deacode_vchr,
       pycode_vchr, wbcode_vchr, note_vchr, status_int
  from t_pe_formula
 where hjalririaid_chr = ?
 order by forcode_vchr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                dtResult = dtbResult;
            }
            return lngRes;
        }

        /// <summary>
        /// 体检单元可选的项目组合名称: 全部组合除去该单元已选的(单元为空串时为全部组合)
        /// </summary>
        [AutoComplete]
        public long m_lngGroupNotSelect(out string[] p_strNotSelectArr, string p_strSelectedUnit, string p_strHjalririaID)
        {
            p_strNotSelectArr = new string[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select groupname_vchr
  from t_pe_itemgroup g
 where g.hjalririaid_chr = ?
   and not exists (select 1 from t_pe_itemunit_entry e
                    where e.groupcode_chr = g.groupcode_chr and e.hjalririaid_chr = g.hjalririaid_chr and e.unitcode_chr = ?)
 order by groupcode_chr", out dtbResult, p_strHjalririaID, string.IsNullOrEmpty(p_strSelectedUnit) ? "" : clsPEUintItem_Svc.s_strUnitCode(p_strSelectedUnit));
            if (lngRes > 0 && dtbResult != null)
            {
                p_strNotSelectArr = new string[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                    p_strNotSelectArr[i] = dtbResult.Rows[i][0].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 新疾病(体检结论)编号, 与体检项目维护新建结论时同一来源
        /// </summary>
        [AutoComplete]
        public string m_strGetMaxDeaCode()
        {
            return new jalmeDor.Pe.Dict.Project.Item.Svc.clsPeTransSupported_Svc().m_strGetMaxDeaCode();
        }
    }
}
