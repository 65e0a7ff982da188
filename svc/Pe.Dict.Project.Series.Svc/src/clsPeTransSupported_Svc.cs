using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Project.Series.Svc
{
    /// <summary>
    /// 体检项目/系列的查询支持(326 frmPeDisease 的疾病公式): 诊断公式 t_pe_formula; 体检套餐一览(325 frmItemSeriesList)的套餐
    /// t_pe_itemseries(团体套餐经 t_pe_entseries 挂在单位下)与套餐内容: 套餐的组合 t_pe_itemseries_entry, 组合的项目 t_pe_itemgroup_entry;
    /// 均按本院(hjalririaid_chr)取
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

        /// <summary>
        /// 套餐列表(快速查询框): sercode_chr, sername_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetSeriesDT(ref DataTable dt, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select sercode_chr, sername_vchr, classcode_chr from t_pe_itemseries where hjalririaid_chr = ? order by sercode_chr",
                out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                dt = dtbResult;
            }
            return lngRes;
        }

        /// <summary>
        /// 全部套餐(体检类别、编码、名称、价格、折扣)
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemSeriesWithParam(out clsItemSeries_VO[] p_mobjVOArr, string p_strHjalririaID)
        {
            return s_lngGetSeries(@"select s.classcode_chr, s.sercode_chr, s.sername_vchr, s.price_dec, s.discount_dec, null as entcode_chr, null as entname_vchr
  from t_pe_itemseries s
 where s.hjalririaid_chr = ?
 order by s.classcode_chr, s.sercode_chr", out p_mobjVOArr, p_strHjalririaID);
        }

        /// <summary>
        /// 套餐与选用它的单位(团体体检套餐按单位分组; 未被单位选用的套餐单位为空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEnterpriseData(out clsItemSeries_VO[] p_mobjVOArr, string p_strHjalririaID)
        {
            return s_lngGetSeries(@"select s.classcode_chr, s.sercode_chr, s.sername_vchr, s.price_dec, s.discount_dec, es.entcode_chr, e.entname_vchr
  from t_pe_itemseries s
  left join t_pe_entseries es on es.sercode_chr = s.sercode_chr and es.hjalririaid_chr = s.hjalririaid_chr
  left join t_pe_enterprise e on e.entcode_chr = es.entcode_chr and e.hjalririaid_chr = es.hjalririaid_chr
 where s.hjalririaid_chr = ?
 order by s.classcode_chr, es.entcode_chr, s.sercode_chr", out p_mobjVOArr, p_strHjalririaID);
        }

        private static long s_lngGetSeries(string p_strSql, out clsItemSeries_VO[] p_objVOArr, string p_strHjalririaID)
        {
            p_objVOArr = new clsItemSeries_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbResult, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            List<clsItemSeries_VO> lstSeries = new List<clsItemSeries_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsItemSeries_VO objVO = new clsItemSeries_VO();
                objVO.str_ClaassCode = dr["classcode_chr"].ToString().Trim();
                objVO.str_SerCode = dr["sercode_chr"].ToString().Trim();
                objVO.str_SerName = dr["sername_vchr"].ToString().Trim();
                objVO.m_dblPrice = dr["price_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["price_dec"]);
                objVO.m_dblDiscount = dr["discount_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["discount_dec"]);
                objVO.str_EntCode = dr["entcode_chr"].ToString().Trim();
                objVO.str_EntName = dr["entname_vchr"].ToString().Trim();
                lstSeries.Add(objVO);
            }
            p_objVOArr = lstSeries.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 套餐内容: 套餐的组合与组合的项目, 每行 UNITNAME_VCHR(显示方式 0 为部位即体检单元, 其它为组合的科室)、GROUPCODE_CHR、
        /// GROUPNAME_VCHR、ITEMCODE_VCHR、ITEMNAME_VCHR, 按部位/科室、组合、项目顺序
        /// </summary>
        [AutoComplete]
        public long m_lngGetTableValue(clsItemSeries_VO p_mobjVOArr, int p_intHjalririaID, out DataTable dt, string p_strHjalririaID)
        {
            string strUnit = p_intHjalririaID == 0
                ? "(select u.unitname_vchr from t_pe_itemunit u where u.unitcode_chr = se.unitcode_chr and u.hjalririaid_chr = se.hjalririaid_chr)"
                : "(select d.deptname_vchr from t_bse_deptdesc d where d.deptid_chr = nvl(g.deptid_chr, i.deptid_chr) and d.hjalririaid_chr = g.hjalririaid_chr)";
            return clsParameterSqlTool.s_lngQuery(@"select " + strUnit + @" as unitname_vchr, g.groupcode_chr, g.groupname_vchr, i.itemcode_vchr, i.itemname_vchr
  from t_pe_itemseries_entry se
  join t_pe_itemgroup g on g.groupcode_chr = se.groupcode_chr and g.hjalririaid_chr = se.hjalririaid_chr
  left join t_pe_itemgroup_entry ge on ge.groupcode_chr = g.groupcode_chr and ge.hjalririaid_chr = g.hjalririaid_chr
  left join t_pe_item i on i.itemid_chr = ge.itemid_chr and i.hjalririaid_chr = ge.hjalririaid_chr
 where se.sercode_chr = ? and se.hjalririaid_chr = ?
 order by 1, g.groupcode_chr, ge.disporder_int, i.itemcode_vchr", out dt, p_mobjVOArr.str_SerCode, p_strHjalririaID);
        }

        /// <summary>
        /// 可加入套餐的项目组合: groupcode_chr, groupname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngCheckId(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select groupcode_chr, groupname_vchr from t_pe_itemgroup where hjalririaid_chr = ? order by groupcode_chr",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 体检单元及其价格: unitcode_chr, unitname_vchr, price
        /// </summary>
        [AutoComplete]
        public long m_GetItemunit(ref DataTable dtResult, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select unitcode_chr, unitname_vchr, price_mny as price from t_pe_itemunit where hjalririaid_chr = ? order by disporder_int, unitcode_chr",
                out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                dtResult = dtbResult;
            }
            return lngRes;
        }

        /// <summary>
        /// 组合已在套餐中为 -2, 否则 1
        /// </summary>
        [AutoComplete]
        public long m_lngCheckGroupcode(string p_strSercode, string p_strGroupcode, string p_strHjalririaID)
        {
            return s_lngInSeries(@"select count(*) from t_pe_itemseries_entry where sercode_chr = ? and groupcode_chr = ? and hjalririaid_chr = ?",
                p_strSercode, p_strGroupcode, p_strHjalririaID);
        }

        /// <summary>
        /// 单元的某一组合已在套餐中为 -2, 否则 1
        /// </summary>
        [AutoComplete]
        public long m_lngCheckGroupcodeByUnitCode(string p_strSercode, string p_strUnitcode, string p_strHjalririaID)
        {
            return s_lngInSeries(@"select count(*) from t_pe_itemseries_entry se
  join t_pe_itemunit_entry ue on ue.groupcode_chr = se.groupcode_chr and ue.hjalririaid_chr = se.hjalririaid_chr
 where se.sercode_chr = ? and ue.unitcode_chr = ? and se.hjalririaid_chr = ?", p_strSercode, p_strUnitcode, p_strHjalririaID);
        }

        private static long s_lngInSeries(string p_strSql, params object[] p_objValues)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbResult, p_objValues);
            if (lngRes <= 0)
                return lngRes;
            return Convert.ToInt32(dtbResult.Rows[0][0]) > 0 ? -2 : 1;
        }

        /// <summary>
        /// 套餐明细: 按组合(p_intHjalriria 为 0: classcode_chr, sercode_chr, sername_vchr, groupcode_chr, groupname_vchr)
        /// 或按单元(classcode_chr, sercode_chr, sername_vchr, unitcode_chr, unitname_vchr, price)
        /// </summary>
        [AutoComplete]
        public long m_GetItemseries_entry(string m_pe_sercode, int p_intHjalriria, ref DataTable dtResult, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_intHjalriria == 0
                ? @"select s.classcode_chr, s.sercode_chr, s.sername_vchr, g.groupcode_chr, g.groupname_vchr
  from t_pe_itemseries_entry se
  join t_pe_itemseries s on s.sercode_chr = se.sercode_chr and s.hjalririaid_chr = se.hjalririaid_chr
  join t_pe_itemgroup g on g.groupcode_chr = se.groupcode_chr and g.hjalririaid_chr = se.hjalririaid_chr
 where se.sercode_chr = ? and se.hjalririaid_chr = ?
 order by g.groupcode_chr"
                : @"select distinct s.classcode_chr, s.sercode_chr, s.sername_vchr, u.unitcode_chr, u.unitname_vchr, u.price_mny as price
  from t_pe_itemseries_entry se
  join t_pe_itemseries s on s.sercode_chr = se.sercode_chr and s.hjalririaid_chr = se.hjalririaid_chr
  join t_pe_itemunit u on u.unitcode_chr = se.unitcode_chr and u.hjalririaid_chr = se.hjalririaid_chr
 where se.sercode_chr = ? and se.hjalririaid_chr = ?
 order by u.unitcode_chr", out dtbResult, m_pe_sercode, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                dtResult = dtbResult;
            }
            return lngRes;
        }

        /// <summary>
        /// 套餐: sercode_chr, sername_vchr, classcode_chr, price_dec, discount_dec, isshow_int; p_intIsShowAll 为 0 时只显示的
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemSeries(ref DataTable p_dtbResult, int p_intIsShowAll, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select sercode_chr, sername_vchr, classcode_chr, price_dec, discount_dec, isshow_int from t_pe_itemseries
 where hjalririaid_chr = ? and (? <> 0 or nvl(isshow_int, 1) = 1) order by classcode_chr, sercode_chr", out p_dtbResult, p_strHjalririaID, p_intIsShowAll);
        }

        /// <summary>
        /// 套餐的组合及各组合项目可得的疾病(结论): groupcode_chr, groupname_vchr, itemid_chr, itemname_vchr, deacode_vchr, deaname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemSeries(string p_strSeriesCode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.groupcode_chr, g.groupname_vchr, ge.itemid_chr, i.itemname_vchr, d.deacode_vchr, d.deaname_vchr
  from t_pe_itemseries_entry e
  join t_pe_itemgroup g on g.groupcode_chr = e.groupcode_chr and g.hjalririaid_chr = e.hjalririaid_chr
  join t_pe_itemgroup_entry ge on ge.groupcode_chr = e.groupcode_chr and ge.hjalririaid_chr = e.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = ge.itemid_chr and i.hjalririaid_chr = ge.hjalririaid_chr
  left join t_pe_disease d on d.itemcode_vchr = i.itemid_chr and d.hjalririaid_chr = i.hjalririaid_chr and nvl(d.status_int, 1) = 1
 where e.sercode_chr = ? and e.hjalririaid_chr = ?
 order by e.groupcode_chr, ge.disporder_int, d.deacode_vchr", out p_dtbResult, p_strSeriesCode, p_strHjalririaID);
        }
    }
}
