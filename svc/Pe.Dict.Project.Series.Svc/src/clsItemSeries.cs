using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Project.Series.Svc
{
    /// <summary>
    /// 体检套餐明细设置(325 frmItemSeriesSetup): 把项目组合(或检查单元的全部组合)加入套餐 t_pe_itemseries_entry, 或从中删除;
    /// 按单元加入时自动合计(m_strAutoSum 为 "1")把套餐价格改为其单元价格之和
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsItemSeries : clsMiddleTierBase
    {
        /// <summary>
        /// p_intHjalririaID 为 0 时加入组合 m_strGroupcode_chr, 否则加入单元 m_strunitcode_chr 的全部组合
        /// </summary>
        [AutoComplete]
        public long m_SaveItemseries_entry(clsItemseries_entry_VO objVaules, int p_intHjalririaID, string m_strAutoSum, string p_strHjalririaID)
        {
            long lngRes = p_intHjalririaID == 0
                ? clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemseries_entry (sercode_chr, groupcode_chr, hjalririaid_chr, classcode_chr) values (?, ?, ?, ?)",
                    objVaules.m_strSercode_chr, objVaules.m_strGroupcode_chr, p_strHjalririaID, objVaules.m_strClasscode_chr)
                : clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemseries_entry (sercode_chr, groupcode_chr, hjalririaid_chr, classcode_chr, unitcode_chr)
select ?, groupcode_chr, hjalririaid_chr, ?, unitcode_chr from t_pe_itemunit_entry where unitcode_chr = ? and hjalririaid_chr = ?",
                    objVaules.m_strSercode_chr, objVaules.m_strClasscode_chr, objVaules.m_strunitcode_chr, p_strHjalririaID);
            return s_lngAutoSum(lngRes, objVaules, p_intHjalririaID, m_strAutoSum, p_strHjalririaID);
        }

        /// <summary>
        /// p_intHjalririaID 为 0 时删除组合 m_strGroupcode_chr, 否则删除单元 m_strunitcode_chr 加入的组合
        /// </summary>
        [AutoComplete]
        public long m_DeleteItemseries_entry(clsItemseries_entry_VO p_objValues, int p_intHjalririaID, string m_strAutoSum, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(p_intHjalririaID == 0
                ? "delete from t_pe_itemseries_entry where sercode_chr = ? and groupcode_chr = ? and hjalririaid_chr = ?"
                : "delete from t_pe_itemseries_entry where sercode_chr = ? and unitcode_chr = ? and hjalririaid_chr = ?",
                p_objValues.m_strSercode_chr, p_intHjalririaID == 0 ? p_objValues.m_strGroupcode_chr : p_objValues.m_strunitcode_chr, p_strHjalririaID);
            return s_lngAutoSum(lngRes, p_objValues, p_intHjalririaID, m_strAutoSum, p_strHjalririaID);
        }

        private static long s_lngAutoSum(long p_lngRes, clsItemseries_entry_VO p_objValues, int p_intFlag, string p_strAutoSum, string p_strHjalririaID)
        {
            if (p_lngRes <= 0 || p_intFlag == 0 || p_strAutoSum != "1")
                return p_lngRes;
            return clsParameterSqlTool.s_lngExecute(@"update t_pe_itemseries s
   set price_dec = (select nvl(sum(u.price_mny), 0) from t_pe_itemunit u
                     where u.hjalririaid_chr = s.hjalririaid_chr
                       and u.unitcode_chr in (select e.unitcode_chr from t_pe_itemseries_entry e where e.sercode_chr = s.sercode_chr and e.hjalririaid_chr = s.hjalririaid_chr))
 where s.sercode_chr = ? and s.hjalririaid_chr = ?", p_objValues.m_strSercode_chr, p_strHjalririaID);
        }
    }
}
