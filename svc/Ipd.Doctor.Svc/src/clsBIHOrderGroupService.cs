using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱组套服务(228 Inf_clsBIHOrderGroupService): 医嘱录入的组套查找与组套开医嘱、常用医嘱、临床路径阶段医嘱、病人基本资料;
    /// 组套维护(Ipd.Doctor.Dict.Svc)与路径(Cp.Opr.Svc)的同名读取也交到这里
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsBIHOrderGroupService : clsMiddleTierBase
    {
        /// <summary>
        /// 组套明细, 带医嘱字典名称与分类、频率、用法、样本、部位名称, 字典项停用(stopstatus 0)与药品缺药标志
        /// </summary>
        public const string c_strDetailSelect = @"select a.detailid_chr, a.groupid_chr, a.orderdicid_chr, a.name_vchr, d.name_chr as orderdicname,
       a.freqid_chr, f.freqname_chr, a.dosage_dec, a.dosageunit_chr, a.use_dec, a.useunit_chr, a.get_dec, a.getunit_chr,
       a.dosetype_chr, u.usagename_vchr, a.entrust_vchr, a.isrich_int, a.parentid_chr, a.ifparentid_int, a.executetype_int,
       a.outgetmeddays_int, a.attachtimes_int, a.sampleid_vchr, s.sample_type_desc_vchr, a.partid_vchr, p.partname,
       '' as typename_vchr, d.ordercateid_chr, c.viewname_vchr, a.recipeno_int, a.ratetype_int, a.isneedfeel,
       nvl(a.singleamount_dec, 0) as singleamount_dec, nvl(d.status_int, 1) as stopstatus, ci.itemsrctype_int,
       (select max(st.noqtyflag_int) from t_ds_storage st
         where st.medicineid_chr = ci.itemsrcid_vchr and st.hjalririaid_chr = a.hjalririaid_chr) as ipnoqtyflag_int,
       a.exetimes_vchr, a.remark_vchr
  from t_aid_bih_ordergroup_detail a
  left join t_bse_bih_orderdic d on d.orderdicid_chr = a.orderdicid_chr and d.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
  left join t_aid_bih_ordercate c on c.ordercateid_chr = d.ordercateid_chr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_aid_recipefreq f on f.freqid_chr = a.freqid_chr and f.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_usagetype u on u.usageid_chr = a.dosetype_chr and u.hjalririaid_chr = a.hjalririaid_chr
  left join t_aid_lis_sampletype s on s.sample_type_id_chr = a.sampleid_vchr and s.hjalririaid_chr = a.hjalririaid_chr
  left join ar_apply_partlist p on to_char(p.partid) = a.partid_vchr and p.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?";

        /// <summary>
        /// 医生可用的组套(t_aid_bih_ordergroup): 本人的私用组套、公用组套、病区在 areaid_vchr 中的科室组套. m_intClass 为查找方式:
        /// 0 拼音码、1 五笔码、3 用户编码(以查找串开头), 2 名称(含查找串), 4 任意码(组套ID相同或任一编码、名称含查找串); 查找串为空时全部
        /// </summary>
        public static long s_lngQueryGroups(string p_strFindString, string strEmpID, string strDeptID, int m_intClass, string p_strHjalririaID, out DataTable p_dtbGroup)
        {
            string strFind = (p_strFindString ?? "").Trim().ToUpper();
            List<object> lstValue = new List<object>();
            string strWhere = @"
 where g.hjalririaid_chr = ?
   and ((g.sharetype_int = 1 and g.creatorid_chr = ?) or g.sharetype_int = 2
        or (g.sharetype_int = 3 and ',' || replace(g.areaid_vchr, ' ', '') || ',' like ?))";
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(strEmpID);
            lstValue.Add("%," + (strDeptID ?? "").Trim() + ",%");
            if (strFind != "")
            {
                switch (m_intClass)
                {
                    case 0:
                        strWhere += " and upper(g.pycode_chr) like ?";
                        lstValue.Add(strFind + "%");
                        break;
                    case 1:
                        strWhere += " and upper(g.wbcode_chr) like ?";
                        lstValue.Add(strFind + "%");
                        break;
                    case 2:
                        strWhere += " and upper(g.name_chr) like ?";
                        lstValue.Add("%" + strFind + "%");
                        break;
                    case 3:
                        strWhere += " and upper(g.usercode_vchr) like ?";
                        lstValue.Add(strFind + "%");
                        break;
                    default:
                        strWhere += " and (g.groupid_chr = ? or upper(g.pycode_chr) like ? or upper(g.wbcode_chr) like ? or upper(g.name_chr) like ? or upper(g.usercode_vchr) like ?)";
                        lstValue.Add((p_strFindString ?? "").Trim());
                        for (int i = 0; i < 4; i++) lstValue.Add("%" + strFind + "%");
                        break;
                }
            }
            return clsParameterSqlTool.s_lngQuery(@"select g.groupid_chr, g.name_chr, g.des_vchr, g.creatorid_chr,
       to_char(g.createdate_dat, 'yyyy-mm-dd hh24:mi:ss') as createdate, g.usercode_vchr, g.areaid_vchr, g.sharetype_int,
       g.wbcode_chr, g.pycode_chr, g.issamerecipeno_int, g.ordercateid_chr, e.lastname_vchr
  from t_aid_bih_ordergroup g
  left join t_bse_employee e on e.empid_chr = g.creatorid_chr and e.hjalririaid_chr = g.hjalririaid_chr" + strWhere + @"
 order by g.usercode_vchr, g.name_chr, g.groupid_chr", out p_dtbGroup, lstValue.ToArray());
        }

        /// <summary>
        /// 医嘱录入的组套查找: 同 s_lngQueryGroups; blnIsGroup 只是调用方的区分, 不改变结果
        /// </summary>
        [AutoComplete]
        public long m_lngFindGroup(IPrincipal p_objPrincipal, string p_strFindString, string strEmpID, string strDeptID, int m_intClass, bool blnIsGroup, out clsBIHOrderGroup[] arrGroup, string p_strHjalririaID)
        {
            return s_lngFindGroup(p_strFindString, strEmpID, strDeptID, m_intClass, null, p_strHjalririaID, out arrGroup);
        }

        /// <summary>
        /// 申请单开医嘱的组套: 医嘱类别为 p_strOrderCateId 的公用与科室组套
        /// </summary>
        [AutoComplete]
        public long m_lngFindGroup_apply(IPrincipal p_objPrincipal, string p_strFindString, string p_strOrderCateId, string strDeptID, int m_intClass, out clsBIHOrderGroup[] arrGroup, string p_strHjalririaID)
        {
            return s_lngFindGroup(p_strFindString, "", strDeptID, m_intClass, p_strOrderCateId, p_strHjalririaID, out arrGroup);
        }

        private static long s_lngFindGroup(string p_strFindString, string strEmpID, string strDeptID, int m_intClass, string p_strOrderCateId, string p_strHjalririaID, out clsBIHOrderGroup[] arrGroup)
        {
            List<clsBIHOrderGroup> lstGroup = new List<clsBIHOrderGroup>();
            DataTable dtbGroup;
            long lngRes = s_lngQueryGroups(p_strFindString, strEmpID, strDeptID, m_intClass, p_strHjalririaID, out dtbGroup);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbGroup.Rows)
                {
                    if (p_strOrderCateId != null && clsIpdDoctorQuery.s_str(dr, "ordercateid_chr") != p_strOrderCateId) continue;
                    clsBIHOrderGroup objGroup = new clsBIHOrderGroup();
                    objGroup.m_strGroupID = clsIpdDoctorQuery.s_str(dr, "groupid_chr");
                    objGroup.m_strName = clsIpdDoctorQuery.s_str(dr, "name_chr");
                    objGroup.m_strDes = clsIpdDoctorQuery.s_str(dr, "des_vchr");
                    objGroup.m_intShareType = clsIpdDoctorQuery.s_intGet(dr["sharetype_int"]);
                    objGroup.m_strCreatorID = clsIpdDoctorQuery.s_str(dr, "creatorid_chr");
                    objGroup.m_strUSERCODE_VCHR = clsIpdDoctorQuery.s_str(dr, "usercode_vchr");
                    objGroup.m_strAREAID_VCHR = clsIpdDoctorQuery.s_str(dr, "areaid_vchr");
                    objGroup.m_intISSAMERECIPENO_INT = clsIpdDoctorQuery.s_intGet(dr["issamerecipeno_int"]);
                    objGroup.m_strWBCode = clsIpdDoctorQuery.s_str(dr, "wbcode_chr");
                    objGroup.m_strPYCode = clsIpdDoctorQuery.s_str(dr, "pycode_chr");
                    lstGroup.Add(objGroup);
                }
            }
            arrGroup = lstGroup.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 组套的明细, 作为待开的医嘱(按方号): 医嘱字典、名称、类别、频率、剂量、用量、领量、用法、嘱托、长临、样本与部位
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupItems(IPrincipal p_objPrincipal, string strGroupID, out clsBIHOrder[] arrOrder, string p_strHjalririaID)
        {
            arrOrder = new clsBIHOrder[0];
            DataTable dtbDetail;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strDetailSelect + @"
   and a.groupid_chr = ?
 order by a.recipeno_int, a.detailid_chr", out dtbDetail, p_strHjalririaID, strGroupID);
            if (lngRes <= 0) return lngRes;
            arrOrder = new clsBIHOrder[dtbDetail.Rows.Count];
            for (int i = 0; i < arrOrder.Length; i++)
            {
                DataRow dr = dtbDetail.Rows[i];
                clsBIHOrder objOrder = new clsBIHOrder();
                objOrder.m_strOrderDicID = clsIpdDoctorQuery.s_str(dr, "orderdicid_chr");
                objOrder.m_strName = clsIpdDoctorQuery.s_str(dr, "orderdicname") == "" ? clsIpdDoctorQuery.s_str(dr, "name_vchr") : clsIpdDoctorQuery.s_str(dr, "orderdicname");
                objOrder.m_strOrderDicCateID = clsIpdDoctorQuery.s_str(dr, "ordercateid_chr");
                objOrder.m_strExecFreqID = clsIpdDoctorQuery.s_str(dr, "freqid_chr");
                objOrder.m_strExecFreqName = clsIpdDoctorQuery.s_str(dr, "freqname_chr");
                objOrder.m_dmlDosage = clsIpdDoctorQuery.s_dml(dr, "dosage_dec");
                objOrder.m_strDosageUnit = clsIpdDoctorQuery.s_str(dr, "dosageunit_chr");
                objOrder.m_dmlUse = clsIpdDoctorQuery.s_dml(dr, "use_dec");
                objOrder.m_strUseunit = clsIpdDoctorQuery.s_str(dr, "useunit_chr");
                objOrder.m_dmlGet = clsIpdDoctorQuery.s_dml(dr, "get_dec");
                objOrder.m_strGetunit = clsIpdDoctorQuery.s_str(dr, "getunit_chr");
                objOrder.m_strDosetypeID = clsIpdDoctorQuery.s_str(dr, "dosetype_chr");
                objOrder.m_strDosetypeName = clsIpdDoctorQuery.s_str(dr, "usagename_vchr");
                objOrder.m_strEntrust = clsIpdDoctorQuery.s_str(dr, "entrust_vchr");
                objOrder.m_intIsRich = clsIpdDoctorQuery.s_intGet(dr["isrich_int"]);
                objOrder.m_intExecuteType = clsIpdDoctorQuery.s_intGet(dr["executetype_int"]);
                objOrder.m_intRecipenNo = clsIpdDoctorQuery.s_intGet(dr["recipeno_int"]);
                objOrder.m_intRateType = clsIpdDoctorQuery.s_intGet(dr["ratetype_int"]);
                objOrder.m_intOUTGETMEDDAYS_INT = clsIpdDoctorQuery.s_intGet(dr["outgetmeddays_int"]);
                objOrder.m_intATTACHTIMES_INT = clsIpdDoctorQuery.s_intGet(dr["attachtimes_int"]);
                objOrder.m_strSAMPLEID_VCHR = clsIpdDoctorQuery.s_str(dr, "sampleid_vchr");
                objOrder.m_strPARTID_VCHR = clsIpdDoctorQuery.s_str(dr, "partid_vchr");
                arrOrder[i] = objOrder;
            }
            return lngRes;
        }

        /// <summary>
        /// 路径阶段的医嘱模板, 各列同医嘱组套明细: 医嘱字典、收费项目(规格、单位、价格、收费标志)、药品管理级别、频率、用法、样本、部位、医嘱分类
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCpDetailByCpNode(IPrincipal p_objPrincipal, string p_strCpId, int intCpNode, out DataTable dtbResult, bool m_bltemp, int p_intMulitInput, string p_strHjalririaID)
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
        /// 一条模板医嘱的收费项目: 医嘱字典的主收费项目(0 主项目, 数量为领量)及附加收费项目(1 辅助项目, t_aid_bih_orderdic_charge)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeListByGroupDetail(IPrincipal p_objPrincipal, clsBIHOrder order, out ArrayList m_arrChargeList, string p_strHjalririaID)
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
    }
}
