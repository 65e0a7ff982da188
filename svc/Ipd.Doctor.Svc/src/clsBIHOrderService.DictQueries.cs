using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 医嘱录入的字典与查询(组套维护 227 也经此读取)
    /// </summary>
    public partial class clsBIHOrderService
    {
        /// <summary>
        /// 职员是否有系统管理员角色(058 clsRole_VO.s_strAdminRoleID): 可建公用与科室组套
        /// </summary>
        [AutoComplete]
        public long GetTheSystemRole(IPrincipal p_objPrincipal, string m_strEmpID, out bool m_blSystemRole, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select roleid_chr
  from t_sys_emprolemap
 where empid_chr = ?
   and roleid_chr = ?
   and hjalririaid_chr = ?", out dtbResult, m_strEmpID, jalmeDor.Base.ValueObject.clsRole_VO.s_strAdminRoleID, p_strHjalririaID);
            m_blSystemRole = lngRes > 0 && dtbResult.Rows.Count > 0;
            return lngRes;
        }

        /// <summary>
        /// 检验样本(t_aid_lis_sampletype): 编码、拼音码以查找串开头或名称含查找串; 列 sample_code, sample_name
        /// </summary>
        [AutoComplete]
        public long m_lngGetSampleByFindString(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtResultArr, string p_strHjalririaID)
        {
            string strFind = (p_strFind ?? "").Trim().ToUpper();
            return clsParameterSqlTool.s_lngQuery(@"select sample_type_id_chr as sample_code, sample_type_desc_vchr as sample_name
  from t_aid_lis_sampletype
 where hjalririaid_chr = ?
   and (upper(sample_type_id_chr) like ? or upper(pycode_chr) like ? or sample_type_desc_vchr like ?)
 order by sample_type_id_chr", out p_dtResultArr, p_strHjalririaID, strFind + "%", strFind + "%", "%" + strFind + "%");
        }

        /// <summary>
        /// 检查部位(ar_apply_partlist, 未删除): 助记码、拼音码以查找串开头或名称含查找串; 列 assistcode_chr, partname, partid
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckByFindString(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtResultArr, string p_strHjalririaID)
        {
            string strFind = (p_strFind ?? "").Trim().ToUpper();
            return clsParameterSqlTool.s_lngQuery(@"select assistcode_chr, partname, to_char(partid) as partid
  from ar_apply_partlist
 where hjalririaid_chr = ?
   and nvl(deleted, 0) = 0
   and (upper(assistcode_chr) like ? or upper(pycode_vchr) like ? or partname like ?)
 order by assistcode_chr, partid", out p_dtResultArr, p_strHjalririaID, strFind + "%", strFind + "%", "%" + strFind + "%");
        }

        /// <summary>
        /// 医嘱字典项所对应药品的剂型(t_aid_medicinepreptype); 非药品为空剂型
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID)
        {
            m_objMEDICINEPREPTYPE = new clsMEDICINEPREPTYPE_VO();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.medicinepreptype_chr, t.medicinepreptypename_vchr, nvl(t.flaga_int, 0) as flaga_int, nvl(t.pieceflag_int, 0) as pieceflag_int
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = d.hjalririaid_chr
  join t_aid_medicinepreptype t on t.medicinepreptype_chr = m.medicinepreptype_chr and t.hjalririaid_chr = d.hjalririaid_chr
 where d.orderdicid_chr = ?
   and d.hjalririaid_chr = ?", out dtbResult, m_strOrderdicid_chr, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                m_objMEDICINEPREPTYPE.m_strMEDICINEPREPTYPE_CHR = dr["medicinepreptype_chr"].ToString().Trim();
                m_objMEDICINEPREPTYPE.m_strMEDICINEPREPTYPENAME_VCHR = dr["medicinepreptypename_vchr"].ToString().Trim();
                m_objMEDICINEPREPTYPE.m_intFLAGA_INT = Convert.ToInt32(dr["flaga_int"]);
                m_objMEDICINEPREPTYPE.m_intPIECEFLAG_INT = Convert.ToInt32(dr["pieceflag_int"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱字典项所对应药品是否有剂型
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out bool m_blIsType, string p_strHjalririaID)
        {
            clsMEDICINEPREPTYPE_VO objVO;
            long lngRes = m_lngGetPrepTypeP(p_objPrincipal, m_strOrderdicid_chr, out objVO, p_strHjalririaID);
            m_blIsType = objVO.m_strMEDICINEPREPTYPE_CHR != "";
            return lngRes;
        }

        /// <summary>
        /// 住院医嘱参数(特殊医嘱类别设置 t_bse_bih_specordercate)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSpChargeItemIDType(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select bedchargecate, eatdiccate, nursecate, autochargeitemtype, freqid_chr, confreqid_chr,
       ordercateid_leave_chr, ordercateid_transfer_chr, ordercateid_medicine_chr, mid_medicine_chr,
       ordercateid_lis_chr, ordercateid_pacs_chr, ordercateid_cl_vchr, ordercateid_cmh_vchr, usageid_chr,
       leaverange_int, ischeckmed, iscontrlmoneyactived, ishosnumatuo, isorderexclude, seq_int
  from t_bse_bih_specordercate
 where hjalririaid_chr = ?", out dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医嘱参数(clsSPECORDERCATE): 交 clsOrderExec_Supported_Svc.m_lngGetSpecorderCateBySp
        /// </summary>
        [AutoComplete]
        public long m_lngAddGetSPECORDERCATE(IPrincipal p_objPrincipal, out clsSPECORDERCATE m_objSpecateVo, string p_strHjalririaID)
        {
            return new clsOrderExec_Supported_Svc().m_lngGetSpecorderCateBySp(p_objPrincipal, out m_objSpecateVo, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱颜色设置: 交护士站字典(Ipd.Nurse.Dict.Svc)保存
        /// </summary>
        [AutoComplete]
        public long m_lngConfigOrderColor(IPrincipal p_objPrincipal, clsOrderColorSetVO p_objOrderColorVO, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Dict.Svc.clsNurseDictNoTransaction_SVC().m_lngConfigOrderColor(p_objPrincipal, p_objOrderColorVO, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱类别(t_aid_bih_ordercate)一条; 无时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetAidOrderCateByID(IPrincipal p_objPrincipal, string p_strID, out clsT_aid_bih_ordercate_VO p_objResult, string p_strHjalririaID)
        {
            p_objResult = null;
            clsT_aid_bih_ordercate_VO[] objArr;
            long lngRes = s_lngGetOrderCates("ordercateid_chr = ?", new object[] { p_strID, p_strHjalririaID }, out objArr);
            if (objArr.Length > 0) p_objResult = objArr[0];
            return lngRes;
        }

        /// <summary>
        /// 限定的医嘱类别(p_objCateID 为类别ID表; 空表为全部), 按序号
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCateByLimit(IPrincipal p_objPrincipal, ArrayList p_objCateID, out clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            string strWhere = "1 = 1";
            if (p_objCateID != null && p_objCateID.Count > 0)
            {
                strWhere = "ordercateid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_objCateID.Count) + ")";
                foreach (object obj in p_objCateID) lstValue.Add(obj.ToString());
            }
            lstValue.Add(p_strHjalririaID);
            return s_lngGetOrderCates(strWhere, lstValue.ToArray(), out p_objResultArr);
        }

        private static long s_lngGetOrderCates(string p_strWhere, object[] p_objValues, out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ordercateid_chr, name_chr, usercode_vchr, des_vchr, viewname_vchr, orderseq_int
  from t_aid_bih_ordercate
 where " + p_strWhere + @"
   and hjalririaid_chr = ?
 order by orderseq_int, ordercateid_chr", out dtbResult, p_objValues);
            if (lngRes > 0)
            {
                p_objResultArr = new clsT_aid_bih_ordercate_VO[dtbResult.Rows.Count];
                for (int i = 0; i < p_objResultArr.Length; i++)
                {
                    DataRow dr = dtbResult.Rows[i];
                    p_objResultArr[i] = new clsT_aid_bih_ordercate_VO();
                    p_objResultArr[i].m_strORDERCATEID_CHR = clsIpdDoctorQuery.s_str(dr, "ordercateid_chr");
                    p_objResultArr[i].m_strNAME_CHR = clsIpdDoctorQuery.s_str(dr, "name_chr");
                    p_objResultArr[i].m_strDES_VCHR = clsIpdDoctorQuery.s_str(dr, "des_vchr");
                    p_objResultArr[i].m_strVIEWNAME_VCHR = clsIpdDoctorQuery.s_str(dr, "viewname_vchr");
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱的计费项目(t_opr_bih_orderchargedept), 带计费科室名称、项目编码与医保限制
        /// </summary>
        [AutoComplete]
        public long m_lngGetBIHChargeFromDEPT(IPrincipal p_objPrincipal, string m_strOrderid_chr, out DataTable m_dtChargeList, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.seq_int, a.chargeitemid_chr, a.chargeitemname_chr, a.unit_vchr, a.amount_dec, a.unitprice_dec,
       a.clacarea_chr, a.flag_int, a.continueusetype_int, ci.itemcode_vchr, ci.insurancetype_vchr as insuracedesc_vchr,
       d.deptname_vchr, nvl(ci.mediitemtype_int, 0) as mediitemtype_int, nvl2(ci.yblimitdesc_vchr, 1, 0) as yblimit_int, ci.yblimitdesc_vchr,
       a.yblimitresult_vchr, a.yblimitnum_vchr
  from t_opr_bih_orderchargedept a
  left join t_bse_chargeitem ci on ci.itemid_chr = a.chargeitemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = a.clacarea_chr and d.hjalririaid_chr = a.hjalririaid_chr
 where a.orderid_chr = ?
   and a.hjalririaid_chr = ?
 order by a.flag_int, a.seq_int", out m_dtChargeList, m_strOrderid_chr, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱字典项目的收费项目(编码、ID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemInfoByOrderDic(string p_strOrderDic, string p_strHjalririaId, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select ci.itemid_chr, ci.itemcode_vchr, ci.itemname_vchr
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
 where d.orderdicid_chr = ?
   and d.hjalririaid_chr = ?", out dtResult, p_strOrderDic, p_strHjalririaId);
        }

        /// <summary>
        /// 嘱托用语(t_bse_bih_orderdesc, 有效的): 按代码、拼音或内容
        /// </summary>
        [AutoComplete]
        public long m_lngGetORDERDESCByCode(IPrincipal p_objPrincipal, string p_strFindString, out DataTable objDT, string p_strHjalririaID)
        {
            string strFind = (p_strFindString ?? "").Trim().ToUpper() + "%";
            return clsParameterSqlTool.s_lngQuery(@"select descid_chr, desc_vchr, usercode_chr, pycode_chr, wbcode_chr
  from t_bse_bih_orderdesc
 where hjalririaid_chr = ?
   and status_int = 1
   and (upper(usercode_chr) like ? or upper(pycode_chr) like ? or desc_vchr like ?)
 order by usercode_chr", out objDT, p_strHjalririaID, strFind, strFind, strFind);
        }

        /// <summary>
        /// 传染病别名(t_cs_infectalias)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfectAliasInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select infectionid, aliasname, diseasetype from t_cs_infectalias where hjalririaid_chr = ? order by aliasname",
                out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 病人住院状态(t_opr_bih_register.pstatus_int); 无此登记时为 -1
        /// </summary>
        [AutoComplete]
        public long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, string p_strRegisterID, out int p_intStatus, string p_strHjalririaID)
        {
            p_intStatus = -1;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select pstatus_int from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) p_intStatus = clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["pstatus_int"]);
            return lngRes;
        }

        /// <summary>
        /// 药品是否按摆药类型单独摆放(其摆药类型为独立拆零 pieceflag_int 1)
        /// </summary>
        [AutoComplete]
        public bool m_lngGetMedicineidByPutMedtype(string p_strMEDICINEID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.pieceflag_int
  from t_bse_medicine m
  join t_aid_medicinepreptype t on t.medicinepreptype_chr = m.medicinepreptype_chr and t.hjalririaid_chr = m.hjalririaid_chr
 where m.medicineid_chr = ?
   and m.hjalririaid_chr = ?
   and t.pieceflag_int = 1", out dtbResult, p_strMEDICINEID, p_strHjalririaID);
            return lngRes > 0 && dtbResult.Rows.Count > 0;
        }

        /// <summary>
        /// 医嘱的说明(t_opr_bih_order.remark_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDec(IPrincipal p_objPrincipal, string p_strOrderID, out string strOrderDec, string p_strHjalririaID)
        {
            strOrderDec = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select remark_vchr from t_opr_bih_order where orderid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strOrderID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) strOrderDec = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "remark_vchr");
            return lngRes;
        }

        /// <summary>
        /// 改医嘱的说明
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderDec(IPrincipal p_objPrincipal, string[] p_strDeleteOrderIDArr, string strOrderDec, string p_strHjalririaID)
        {
            if (p_strDeleteOrderIDArr == null || p_strDeleteOrderIDArr.Length == 0) return -1;
            List<object> lstValue = new List<object> { strOrderDec, p_strHjalririaID };
            lstValue.AddRange(p_strDeleteOrderIDArr);
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set remark_vchr = ? where hjalririaid_chr = ? and orderid_chr in ("
                + clsIpdDoctorQuery.s_strMarks(p_strDeleteOrderIDArr.Length) + ")", lstValue.ToArray());
        }

        /// <summary>
        /// 医嘱的结束时间(长嘱停止后最后执行的时间)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderEndDate(IPrincipal p_objPrincipal, string[] p_arrOrderID, DateTime p_dtmFinishTime, string p_strHjalririaID)
        {
            if (p_arrOrderID == null || p_arrOrderID.Length == 0) return -1;
            List<object> lstValue = new List<object> { p_dtmFinishTime, p_strHjalririaID };
            lstValue.AddRange(p_arrOrderID);
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set finishdate_dat = ? where hjalririaid_chr = ? and orderid_chr in ("
                + clsIpdDoctorQuery.s_strMarks(p_arrOrderID.Length) + ")", lstValue.ToArray());
        }

        /// <summary>
        /// 改计费项目的计费科室(t_opr_bih_orderchargedept.clacarea_chr, 按序号)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateExeDeptID(IPrincipal p_objPrincipal, string p_strSeq, string p_strExeDeptID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_orderchargedept set clacarea_chr = ? where seq_int = ? and hjalririaid_chr = ?",
                p_strExeDeptID, p_strSeq, p_strHjalririaID);
        }

        /// <summary>
        /// 记下医嘱收费项目的医保限制审批结果(t_opr_bih_orderchargedept.yblimitresult_vchr / yblimitnum_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBLimitResult(IPrincipal p_objPrincipal, string p_strOrderID, string p_strOrderDicID, string p_strChargeItemID, string p_strYBLimitResult, string p_strYBLimitNum, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_orderchargedept
   set yblimitresult_vchr = ?, yblimitnum_vchr = ?
 where orderid_chr = ?
   and orderdicid_chr = ?
   and chargeitemid_chr = ?
   and hjalririaid_chr = ?", p_strYBLimitResult, p_strYBLimitNum, p_strOrderID, p_strOrderDicID, p_strChargeItemID, p_strHjalririaID);
        }
    }
}
