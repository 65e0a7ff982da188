using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// 诊疗项目组套(227 Inf_clsGroupManagerSvc, 诊疗项目组套维护 frmGroupManager): 组套与明细的查找(t_aid_bih_ordergroup,
    /// t_aid_bih_ordergroup_detail), 及组套编辑时用的字典查找; 医嘱字典、频率、用法、住院医嘱参数交给医嘱录入的中间层
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsGroupManagerSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 组套明细的读取(医嘱录入的组套开医嘱也用它)
        /// </summary>
        internal const string c_strDetailSelect = jalmeDor.Ipd.Doctor.Svc.clsBIHOrderGroupService.c_strDetailSelect;

        /// <summary>
        /// 医生可用的组套: 本人的私用组套、公用组套、病区在 areaid_vchr 中的科室组套. m_intClass 为查找方式:
        /// 0 拼音码、1 五笔码、3 用户编码(以查找串开头), 2 名称(含查找串), 4 任意码(组套ID相同或任一编码、名称含查找串); 查找串为空时全部.
        /// m_dtGroupDetail: 这些组套的全部明细
        /// </summary>
        [AutoComplete]
        public long m_lngFindGroupAndDetail(IPrincipal p_objPrincipal, string p_strFindString, string strEmpID, string strDeptID, int m_intClass,
            out clsT_aid_bih_ordergroup_VO[] arrGroup, out DataTable m_dtGroupDetail, string p_strHjalririaID)
        {
            arrGroup = new clsT_aid_bih_ordergroup_VO[0];
            m_dtGroupDetail = null;
            DataTable dtbGroup;
            long lngRes = jalmeDor.Ipd.Doctor.Svc.clsBIHOrderGroupService.s_lngQueryGroups(p_strFindString, strEmpID, strDeptID, m_intClass, p_strHjalririaID, out dtbGroup);
            if (lngRes <= 0) return lngRes;

            arrGroup = new clsT_aid_bih_ordergroup_VO[dtbGroup.Rows.Count];
            for (int i = 0; i < arrGroup.Length; i++)
            {
                DataRow dr = dtbGroup.Rows[i];
                clsT_aid_bih_ordergroup_VO objGroup = new clsT_aid_bih_ordergroup_VO();
                objGroup.m_strGROUPID_CHR = dr["groupid_chr"].ToString().Trim();
                objGroup.m_strNAME_CHR = dr["name_chr"].ToString().Trim();
                objGroup.m_strDES_VCHR = dr["des_vchr"].ToString().Trim();
                objGroup.m_strCREATORID_CHR = dr["creatorid_chr"].ToString().Trim();
                objGroup.m_strCREATEDATE_DAT = dr["createdate"].ToString();
                objGroup.m_strUSERCODE_VCHR = dr["usercode_vchr"].ToString().Trim();
                objGroup.m_strAREAID_VCHR = dr["areaid_vchr"].ToString().Trim();
                objGroup.m_intSHARETYPE_INT = dr["sharetype_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["sharetype_int"]);
                objGroup.m_strWBCODE_CHR = dr["wbcode_chr"].ToString().Trim();
                objGroup.m_strPYCODE_CHR = dr["pycode_chr"].ToString().Trim();
                objGroup.m_intISSAMERECIPENO_INT = dr["issamerecipeno_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["issamerecipeno_int"]);
                objGroup.m_strOrderCateId = dr["ordercateid_chr"].ToString().Trim();
                objGroup.m_strCreatorName = dr["lastname_vchr"].ToString().Trim();
                arrGroup[i] = objGroup;
            }
            if (arrGroup.Length == 0)
            {
                m_dtGroupDetail = new DataTable();
                return lngRes;
            }

            List<object> lstDetail = new List<object>();
            lstDetail.Add(p_strHjalririaID);
            string strIn = "";
            foreach (clsT_aid_bih_ordergroup_VO objGroup in arrGroup)
            {
                strIn += (strIn == "" ? "?" : ", ?");
                lstDetail.Add(objGroup.m_strGROUPID_CHR);
            }
            return clsParameterSqlTool.s_lngQuery(c_strDetailSelect + @"
   and a.groupid_chr in (" + strIn + @")
 order by a.groupid_chr, a.recipeno_int, a.detailid_chr", out m_dtGroupDetail, lstDetail.ToArray());
        }

        /// <summary>
        /// 医生是否已有同名组套(m_blSame)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTheOrderGroupName(IPrincipal p_objPrincipal, string m_strNAME_CHR, string p_strEmpID, out bool m_blSame, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select groupid_chr
  from t_aid_bih_ordergroup
 where hjalririaid_chr = ?
   and creatorid_chr = ?
   and name_chr = ?", out dtbResult, p_strHjalririaID, p_strEmpID, (m_strNAME_CHR ?? "").Trim());
            m_blSame = lngRes > 0 && dtbResult.Rows.Count > 0;
            return lngRes;
        }

        /// <summary>
        /// 医嘱字典项(含收费项目)查找: 医嘱录入的字典查找(Ipd.Doctor.Svc), 不按药房库存筛选
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDicCharge(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR,
            bool m_blLessMedControl, string[] m_strMedCateIDArr, int p_intMedFlag, List<string> m_strMedDeptID, out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet, string m_strHJALRIRIA_NO, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetOrderDicCharge(p_objPrincipal, p_strFindString, m_intClass, m_strORDERCATEID_CHR,
                m_blLessMedControl, m_strMedCateIDArr, p_intMedFlag, m_strMedDeptID, null, out arrDic, out m_dsDicChargeSet, default(jalmeDor.Base.Global.Data.enmHjalriria), p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱类别(217 clsCommonQuery)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAidOrderCate(IPrincipal p_objPrincipal, string p_strText, out clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetAidOrderCate(p_objPrincipal, p_strText, out p_objResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 病区查找(编码、拼音码或名称)
        /// </summary>
        [AutoComplete]
        public long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Svc.clsOrdersPrintSvc().m_lngFindArea(p_objPrincipal, strCode, out arrArea, p_strHjalririaID);
        }

        /// <summary>
        /// 用药频率(医嘱录入的频率查找)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeFreq(IPrincipal p_objPrincipal, string strCode, out clsAIDRecipeFreq[] arrFreq, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetRecipeFreq(p_objPrincipal, strCode, out arrFreq, p_strHjalririaID);
        }

        /// <summary>
        /// 用法(医嘱录入的用法查找)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageType(IPrincipal p_objPrincipal, string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetUsageType(p_objPrincipal, p_strFindString, out p_objResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 职员是否有系统管理员角色(058 clsRole_VO.s_strAdminRoleID): 可建公用与科室组套
        /// </summary>
        [AutoComplete]
        public long GetTheSystemRole(IPrincipal p_objPrincipal, string m_strEmpID, out bool m_blSystemRole, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderService().GetTheSystemRole(p_objPrincipal, m_strEmpID, out m_blSystemRole, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医嘱参数(医嘱录入的 t_bse_bih_specordercate 读取)
        /// </summary>
        [AutoComplete]
        public long m_lngAddGetSPECORDERCATE(IPrincipal p_objPrincipal, out clsSPECORDERCATE m_objSpecateVo, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetSpecorderCateBySp(p_objPrincipal, out m_objSpecateVo, p_strHjalririaID);
        }

        /// <summary>
        /// 检验样本(t_aid_lis_sampletype): 编码、拼音码以查找串开头或名称含查找串; 列 sample_code, sample_name
        /// </summary>
        [AutoComplete]
        public long m_lngGetSampleByFindString(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderService().m_lngGetSampleByFindString(p_objPrincipal, p_strFind, out p_dtResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 检查部位(ar_apply_partlist, 未删除): 助记码、拼音码以查找串开头或名称含查找串; 列 assistcode_chr, partname, partid
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckByFindString(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderService().m_lngGetCheckByFindString(p_objPrincipal, p_strFind, out p_dtResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱字典项所对应药品的剂型(t_aid_medicinepreptype); 非药品为空剂型
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderService().m_lngGetPrepTypeP(p_objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱字典项所对应药品的药品类型(t_bse_medicine.medicinetypeid_chr); 非药品为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedTypeId(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out string p_strMedicineId, string p_strHjalririaID)
        {
            p_strMedicineId = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select m.medicinetypeid_chr
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = d.hjalririaid_chr
 where d.orderdicid_chr = ?
   and d.hjalririaid_chr = ?", out dtbResult, m_strOrderdicid_chr, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) p_strMedicineId = dtbResult.Rows[0][0].ToString().Trim();
            return lngRes;
        }
    }
}
