using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 生成节点医嘱(088 frmNodeOrderGenerate / clsCtl_NodeOrderGenerate): 阶段的医嘱模板(t_cp_order)及其收费项目,
    /// 医嘱类别、频率、用法、药房设置(交住院医生站的 217 Ipd.Base.Svc / Ipd.Doctor.Svc)
    /// </summary>
    public partial class clsCpSupported_Svc
    {
        /// <summary>
        /// 路径阶段的医嘱模板, 各列同医嘱组套明细: 医嘱字典、收费项目(规格、单位、价格、收费标志)、药品管理级别、频率、用法、样本、部位、医嘱分类
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCpDetailByCpNode(string p_strCpId, int intCpNode, out DataTable dtbResult, bool m_bltemp, int p_intMulitInput, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderseq_vchr detailid_chr, o.orderseq_vchr, o.orderdicid_chr, nvl(d.name_chr, o.name_vchr) orderdicname, o.name_vchr,
       i.itemid_chr, m.mgrdcode_vchr, i.itemspec_vchr, i.itemopunit_chr, i.itemunit_chr, i.itemipunit_chr, i.opchargeflg_int, i.ipchargeflg_int, i.packqty_dec,
       i.itemsrctype_int, i.itemprice_mny itemprice, o.freqid_chr, o.freqid_chr orgfreq, f.freqname_chr,
       o.dosage_dec, o.dosageunit_chr, o.use_dec, o.dosageunit_chr useunit_chr, o.get_dec, o.getunit_chr,
       o.usageid_chr dosetype_chr, nvl(u.usagename_vchr, o.dosetype_chr) usagename_vchr, cast(null as varchar) entrust_vchr, 0 isrich_int,
       cast(null as varchar) parentid_chr, o.ifparentid_int, o.executetype_int, o.outgetmeddays_int, o.attachtimes_int,
       o.sampleid_vchr, s.sample_type_desc_vchr, o.partid_vchr, p.partname, c.name_chr typename_vchr, d.ordercateid_chr, c.viewname_vchr,
       o.recipeno_int, o.ratetype_int, o.isneedfeel, o.oneuse_dec singleamount_dec, nvl(d.status_int, 1) stopstatus, o.ipnoqtyflag_int,
       d.opexecdept_chr, o.exetimes_vchr, cast(null as varchar) exetimes2, o.remark_vchr, o.explain_chr, o.cnid_chr, n.classname_chr
  from t_cp_order o
  left join t_bse_bih_orderdic d on d.orderdicid_chr = o.orderdicid_chr and d.hjalririaid_chr = o.hjalririaid_chr
  left join t_bse_chargeitem i on i.itemid_chr = d.itemid_chr and i.hjalririaid_chr = o.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = i.itemsrcid_vchr and m.hjalririaid_chr = o.hjalririaid_chr
  left join t_aid_bih_ordercate c on c.ordercateid_chr = d.ordercateid_chr and c.hjalririaid_chr = o.hjalririaid_chr
  left join t_aid_recipefreq f on f.freqid_chr = o.freqid_chr and f.hjalririaid_chr = o.hjalririaid_chr
  left join t_bse_usagetype u on u.usageid_chr = o.usageid_chr and u.hjalririaid_chr = o.hjalririaid_chr
  left join t_aid_lis_sampletype s on s.sample_type_id_chr = o.sampleid_vchr and s.hjalririaid_chr = o.hjalririaid_chr
  left join ar_apply_partlist p on to_char(p.partid) = o.partid_vchr and p.hjalririaid_chr = o.hjalririaid_chr
  left join t_cp_orderclass n on n.cnid_chr = o.cnid_chr and n.hjalririaid_chr = o.hjalririaid_chr
 where o.cpid_vchr = ?
   and o.hjalririaid_chr = ?
   and o.ordernodeno_int = ?
 order by o.recipeno_int, o.orderseq_vchr", out dtbResult, p_strCpId, p_strHjalririaID, intCpNode);
        }

        /// <summary>
        /// 医嘱类别(intIncluded: 0 全部, 1 只取 OrderCateID 中的, 2 除 OrderCateID 外的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCateVO(List<string> OrderCateID, int intIncluded, out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID)
        {
            // 217 的共享属性缓存(m_lngGetOrderCateVOArrBySPM)在本机的中间层不可用, 直接读医嘱类别表
            Dictionary<string, clsT_aid_bih_ordercate_VO> dicCate;
            long lngRes = new jalmeDor.Ipd.Base.Svc.clsBIHSPM_Svc().m_lngGetOrderCateVOArr(null, out dicCate, p_strHjalririaID);
            List<clsT_aid_bih_ordercate_VO> lstCate = new List<clsT_aid_bih_ordercate_VO>();
            if (dicCate != null)
            {
                foreach (KeyValuePair<string, clsT_aid_bih_ordercate_VO> kv in dicCate)
                {
                    if (intIncluded == 0 || (intIncluded == 1) == OrderCateID.Contains(kv.Key))
                    {
                        lstCate.Add(kv.Value);
                    }
                }
            }
            p_objVOArr = lstCate.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 一条模板医嘱的收费项目: 医嘱字典的主收费项目(0 主项目, 数量为领量)及附加收费项目(1 辅助项目, t_aid_bih_orderdic_charge)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeListByGroupDetail(clsBIHOrder order, out ArrayList m_arrChargeList, string p_strHjalririaID)
        {
            m_arrChargeList = new ArrayList();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select 0 flag_int, i.itemid_chr, i.itemname_vchr, i.itemspec_vchr, i.itemipunit_chr, i.itemprice_mny, cast(null as numeric) qty_int
  from t_bse_bih_orderdic d
  join t_bse_chargeitem i on i.itemid_chr = d.itemid_chr and i.hjalririaid_chr = d.hjalririaid_chr
 where d.orderdicid_chr = ? and d.hjalririaid_chr = ?
union all
select 1 flag_int, i.itemid_chr, i.itemname_vchr, i.itemspec_vchr, i.itemipunit_chr, i.itemprice_mny, a.qty_int
  from t_aid_bih_orderdic_charge a
  join t_bse_chargeitem i on i.itemid_chr = a.itemid_chr and i.hjalririaid_chr = a.hjalririaid_chr
 where a.orderdicid_chr = ? and a.hjalririaid_chr = ? and nvl(a.deleted_int, 0) = 0
 order by 1, 2", out dtbResult, order.m_strOrderDicID, p_strHjalririaID, order.m_strOrderDicID, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsORDERCHARGEDEPT_VO objCharge = new clsORDERCHARGEDEPT_VO();
                objCharge.m_intFLAG_INT = Convert.ToInt32(dr["flag_int"]);
                objCharge.m_strOrderdicid_chr = order.m_strOrderDicID;
                objCharge.m_strChargeitemid_chr = dr["itemid_chr"].ToString();
                objCharge.m_strChargeitemname_chr = dr["itemname_vchr"].ToString();
                objCharge.m_strSpec_vchr = dr["itemspec_vchr"].ToString();
                objCharge.m_strUnit_vchr = dr["itemipunit_chr"].ToString();
                objCharge.m_decUnitprice_dec = dr["itemprice_mny"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["itemprice_mny"]);
                objCharge.m_decAmount_dec = objCharge.m_intFLAG_INT == 0 ? order.m_dmlGet : (dr["qty_int"] == DBNull.Value ? 1 : Convert.ToDecimal(dr["qty_int"]));
                m_arrChargeList.Add(objCharge);
            }
            return 1;
        }

        /// <summary>
        /// 频率(同住院医嘱录入)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeFreq(string strCode, out clsAIDRecipeFreq[] arrFreq, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetRecipeFreq(null, strCode, out arrFreq, p_strHjalririaID);
        }

        /// <summary>
        /// 用法(同住院医嘱录入)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageType(string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetUsageType(null, p_strFindString, out p_objResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 用户的药房设置
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserSetting(string p_strEmpID, out clsStorageUserSettingVO p_objUserSetting, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetUserSetting(null, p_strEmpID, out p_objUserSetting, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医嘱可用药房配置(各病区通用的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysStorageConfig(out Dictionary<int, List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetSysStorageConfig(null, out p_dtnConfig, out p_dtnStorageName, out p_dtnStorageDefTypes, out p_dtnStorageDefDept);
        }

        /// <summary>
        /// 长期/临时医嘱默认用法(参数 strLong / strTemp)
        /// </summary>
        [AutoComplete]
        public long m_lngGetIVDdefUsage(string strLong, string strTemp, out List<string> m_glsLongUsage, out List<string> m_glsTempUsage, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetIVDdefUsage(null, strLong, strTemp, out m_glsLongUsage, out m_glsTempUsage, p_strHjalririaID);
        }
    }
}
