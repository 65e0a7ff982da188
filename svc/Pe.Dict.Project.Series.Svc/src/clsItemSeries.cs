using System.Data;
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

        /// <summary>
        /// 新套餐; 无编码时编为 S 加三位数字(已有 S 编码中最大的加 1), 编码写回 p_objVOArr
        /// </summary>
        [AutoComplete]
        public long m_lngAddData(ref clsItemSeries_VO p_objVOArr, string p_strHjalririaID)
        {
            clsItemSeries_VO v = p_objVOArr;
            if (string.IsNullOrEmpty(v.str_SerCode))
            {
                DataTable dtbResult;
                clsParameterSqlTool.s_lngQuery(@"select nvl(max(to_number(substr(sercode_chr, 2))), 0) + 1 from t_pe_itemseries
 where hjalririaid_chr = ? and sercode_chr like 'S%' and length(sercode_chr) > 1 and nvl(length(translate(substr(sercode_chr, 2), 'x0123456789', 'x')), 0) = 0",
                    out dtbResult, p_strHjalririaID);
                v.str_SerCode = "S" + dtbResult.Rows[0][0].ToString().PadLeft(3, '0');
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemseries (sercode_chr, hjalririaid_chr, sername_vchr, classcode_chr, price_dec, discount_dec, isshow_int, customprice_dec)
values (?, ?, ?, ?, ?, ?, ?, ?)", v.str_SerCode, p_strHjalririaID, v.str_SerName, v.str_ClaassCode, v.m_dblPrice, v.m_dblDiscount, v.m_intIsShow, v.m_dblCustomPrice);
        }

        /// <summary>
        /// 改套餐(名称、类别、价格、折扣、是否显示); p_objVaules 带组合时把它加入套餐(已在的不重复加)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSer_VO(clsItemSeries_VO p_objVOArr, clsItemseries_entry_VO p_objVaules, string p_strHjalririaID)
        {
            clsItemSeries_VO v = p_objVOArr;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_itemseries set sername_vchr = ?, classcode_chr = ?, price_dec = ?, discount_dec = ?, isshow_int = ?, customprice_dec = ?
 where sercode_chr = ? and hjalririaid_chr = ?", out lngAffected, v.str_SerName, v.str_ClaassCode, v.m_dblPrice, v.m_dblDiscount, v.m_intIsShow, v.m_dblCustomPrice,
                v.str_SerCode, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected == 0)
            {
                return -1;
            }
            if (p_objVaules != null && !string.IsNullOrEmpty(p_objVaules.m_strGroupcode_chr))
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemseries_entry (sercode_chr, groupcode_chr, hjalririaid_chr, classcode_chr)
select ?, ?, ?, ? from dual
 where not exists (select 1 from t_pe_itemseries_entry e where e.sercode_chr = ? and e.groupcode_chr = ? and e.hjalririaid_chr = ?)", v.str_SerCode, p_objVaules.m_strGroupcode_chr,
                    p_strHjalririaID, v.str_ClaassCode, v.str_SerCode, p_objVaules.m_strGroupcode_chr, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除套餐及其明细(类别与编码都须相符)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteData(string p_strClassCode, string p_strSerCode, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_pe_itemseries where sercode_chr = ? and classcode_chr = ? and hjalririaid_chr = ?", out lngAffected,
                p_strSerCode, p_strClassCode, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected == 0)
            {
                return -1;
            }
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_itemseries_entry where sercode_chr = ? and hjalririaid_chr = ?", p_strSerCode, p_strHjalririaID);
        }

        /// <summary>
        /// 套餐所挂的总检病历模板
        /// </summary>
        [AutoComplete]
        public long m_lngSearchSeriesCase(string p_strSeriesID, string p_strHjalririaID, out string p_strCaseId)
        {
            p_strCaseId = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select caseid_vchr from t_pe_itemseries where sercode_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strSeriesID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strCaseId = dtbResult.Rows[0][0].ToString();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateSeriesCase(string p_strSeriesID, string p_strHjalririaID, string p_strCaseId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_pe_itemseries set caseid_vchr = ? where sercode_chr = ? and hjalririaid_chr = ?", p_strCaseId, p_strSeriesID, p_strHjalririaID);
        }
    }
}
