using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Svc
{
    /// <summary>
    /// 体检项目组合(326 clsDcl_ItemGroup): 组合 t_pe_itemgroup 及其项目 t_pe_itemgroup_entry 的保存与删除, 新组合编号, 执行地点
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsItemGroup_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 新组合编码: 编号同项目组合查询的 m_strGetMaxGroupCode, 但不分医院(此调用不带医院)
        /// </summary>
        [AutoComplete]
        public string m_strGetMaxID()
        {
            return new clsPeTransSupported_Svc().m_strGetMaxGroupCode("*");
        }

        /// <summary>
        /// 执行地点(在用的科室): deptid_chr, deptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetExPlace(out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select deptid_chr, deptname_vchr from t_bse_deptdesc where hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by deptid_chr",
                out m_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 保存组合(p_blnOper 为 true 新增, 否则改 p_strSelectId 的组合, 编码可改)及其项目(先删后加)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDetail(bool p_blnOper, string p_strSelectId, clsPESection_VO p_objGroupInfo, List<grpItem_VO> p_lstItemInfo, string p_strHjalririaID)
        {
            clsPESection_VO g = p_objGroupInfo;
            object[] objValues = { g.groupcode_chr, g.groupname_vchr, g.deptid_chr, g.checkcls_chr, string.IsNullOrEmpty(g.price_dec) ? null : (object)decimal.Parse(g.price_dec),
                g.m_decDiscount, g.hintinfo_vchr, g.disporder_chr, g.exedeptid_chr, g.pycode_vchr, g.wbcode_vchr, g.selfdefcode_vchr, g.instflag_chr, g.prnflag_chr,
                g.lisappgroupid_vchr, g.lissampleid_vchr, g.radpark_vchr, g.radmodus_vchr, g.typetext_vchr, g.appflag_int, g.strExeplace_vchr, g.strOrdericID, p_strHjalririaID };
            long lngRes;
            if (p_blnOper)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemgroup (groupcode_chr, groupname_vchr, deptid_chr, checkcls_chr, price_dec, discount_dec, hintinfo_vchr,
       disporder_chr, exedeptid_chr, pycode_vchr, wbcode_vchr, selfdefcode_vchr, instflag_chr, prnflag_chr, lisappgroupid_vchr, lissampleid_vchr, radpark_vchr, radmodus_vchr,
       typetext_vchr, appflag_int, exeplace_vchr, ordericid, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", objValues);
            }
            else
            {
                List<object> lstValues = new List<object>(objValues);
                lstValues.Insert(lstValues.Count - 1, p_strSelectId);
                long lngAffected;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_itemgroup set groupcode_chr = ?, groupname_vchr = ?, deptid_chr = ?, checkcls_chr = ?, price_dec = ?, discount_dec = ?,
       hintinfo_vchr = ?, disporder_chr = ?, exedeptid_chr = ?, pycode_vchr = ?, wbcode_vchr = ?, selfdefcode_vchr = ?, instflag_chr = ?, prnflag_chr = ?, lisappgroupid_vchr = ?,
       lissampleid_vchr = ?, radpark_vchr = ?, radmodus_vchr = ?, typetext_vchr = ?, appflag_int = ?, exeplace_vchr = ?, ordericid = ?
 where groupcode_chr = ? and hjalririaid_chr = ?", out lngAffected, lstValues.ToArray());
                if (lngRes > 0 && lngAffected == 0)
                {
                    return -1;
                }
                if (lngRes > 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute("delete from t_pe_itemgroup_entry where groupcode_chr = ? and hjalririaid_chr = ?", p_strSelectId, p_strHjalririaID);
                }
            }
            foreach (grpItem_VO objItem in p_lstItemInfo ?? new List<grpItem_VO>())
            {
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemgroup_entry (groupcode_chr, itemid_chr, hjalririaid_chr, deptid_chr, flag_chr, disporder_int)
values (?, ?, ?, ?, ?, ?)", g.groupcode_chr, objItem.itemid_chr, p_strHjalririaID, objItem.deptid_chr, objItem.flag_chr, objItem.disporder);
            }
            return lngRes;
        }

        /// <summary>
        /// 删去组合的项目
        /// </summary>
        [AutoComplete]
        public void m_mthDeleteItem(string p_strSelectId, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_pe_itemgroup_entry where groupcode_chr = ? and hjalririaid_chr = ?", p_strSelectId, p_strHjalririaID);
        }

        /// <summary>
        /// 删去组合及其项目
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteGroup(string p_strSelectId, string p_strHjalririaID)
        {
            m_mthDeleteItem(p_strSelectId, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_itemgroup where groupcode_chr = ? and hjalririaid_chr = ?", p_strSelectId, p_strHjalririaID);
        }
    }
}
