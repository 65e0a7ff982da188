using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务(无事务): 医嘱录入读医嘱、停嘱前的摆药情况、撤回与删除、定额与费用
    /// </summary>
    public partial class clsBIHOrderServiceNoTransation_Svc
    {
        #region 医嘱
        /// <summary>
        /// 一条医嘱; 无此医嘱时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByOrderID(IPrincipal p_objPrincipal, string p_strOrderID, out clsBIHOrder p_objResult, string p_strHjalririaID)
        {
            p_objResult = null;
            clsBIHOrder[] objOrderArr;
            long lngRes = clsIpdOrderSql.s_lngQueryOrders(@"
 where a.orderid_chr = ?
   and a.hjalririaid_chr = ?", out objOrderArr, p_strOrderID, p_strHjalririaID);
            if (lngRes > 0 && objOrderArr.Length > 0)
            {
                p_objResult = objOrderArr[0];
            }
            return lngRes;
        }

        /// <summary>
        /// 病人未停(提交、审核、执行中)的长期医嘱的停用标志: 医嘱字典状态、收费项目停价、项目来源、药品无库存限量
        /// (同 clsOrderExec_Supported_Svc.m_lngGetOrderStopSign 的列)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderStopSignByRegisterId(IPrincipal p_objPrincipal, string registerid_chr, out DataTable m_dtOrderSign, int p_intMulitInput, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.orderid_chr, d.status_int, c.ifstop_int, c.itemsrctype_int, m.ipnoqtyflag_int
  from t_opr_bih_order a
  left join t_bse_bih_orderdic d on d.orderdicid_chr = a.orderdicid_chr and d.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_chargeitem c on c.itemid_chr = d.itemid_chr and c.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicine m on m.medicineid_chr = c.itemsrcid_vchr and m.hjalririaid_chr = c.hjalririaid_chr
 where a.registerid_chr = ?
   and a.hjalririaid_chr = ?
   and a.executetype_int = 1
   and a.status_int in (1, 2, 5)", out m_dtOrderSign, registerid_chr, p_strHjalririaID);
        }

        /// <summary>
        /// 删除一条医嘱(p_blnInfectSon 时连同其子医嘱): 交 clsBIHOrderService.m_lngDeleteOrder(只删新开、提交、退回的)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteOrder(IPrincipal p_objPrincipal, string p_strDeleteOrderID, bool p_blnInfectSon, string p_strHjalririaID)
        {
            return new clsBIHOrderService().m_lngDeleteOrder(p_objPrincipal, s_strOrderAndSons(p_strDeleteOrderID, p_blnInfectSon, p_strHjalririaID), p_strHjalririaID);
        }

        /// <summary>
        /// 撤回已提交(1)的医嘱为新开(0), 清提交人(p_blnInfectSon 时连同子医嘱); 无一条可撤时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngRetractOrder(IPrincipal p_objPrincipal, clsBIHOrder p_objOrder, string strDoctorID, string strDoctorName, bool p_blnInfectSon, string p_strHjalririaID)
        {
            string[] strIDArr = s_strOrderAndSons(p_objOrder.m_strOrderID, p_blnInfectSon, p_strHjalririaID);
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(strIDArr);
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 0, posterid_chr = null, poster_chr = null, postdate_dat = null
 where hjalririaid_chr = ?
   and status_int = 1
   and orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(strIDArr.Length) + ")", out lngAffected, lstValue.ToArray());
            return lngRes > 0 && lngAffected == 0 ? -1 : lngRes;
        }

        /// <summary>
        /// 医嘱与(p_blnInfectSon 时)以它为父医嘱的医嘱
        /// </summary>
        internal static string[] s_strOrderAndSons(string p_strOrderID, bool p_blnInfectSon, string p_strHjalririaID)
        {
            List<string> lstID = new List<string> { p_strOrderID };
            DataTable dtbResult;
            if (p_blnInfectSon && clsParameterSqlTool.s_lngQuery(@"select orderid_chr from t_opr_bih_order where parentid_chr = ? and hjalririaid_chr = ? and orderid_chr <> parentid_chr",
                out dtbResult, p_strOrderID, p_strHjalririaID) > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstID.Add(dr["orderid_chr"].ToString().Trim());
                }
            }
            return lstID.ToArray();
        }

        /// <summary>
        /// 医嘱的药房库存: 每条医嘱一行(orderid_chr, 领量 get_dec, 单次量 singleamount_dec, 计费药房的当前库存 opcurrentgross_num)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineStocks(IPrincipal p_objPrincipal, string[] p_strOrderIDsArr, out DataTable p_dtbMedicineStocks, string p_strHjalririaID)
        {
            p_dtbMedicineStocks = new DataTable();
            if (p_strOrderIDsArr == null || p_strOrderIDsArr.Length == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_strOrderIDsArr);
            return clsParameterSqlTool.s_lngQuery(@"select a.orderid_chr, a.get_dec, c.singleamount_dec,
       (select nvl(sum(s.realgross_int), 0)
          from t_ms_storage_detail s, t_bse_medstore ms
         where s.medicineid_chr = c.itemsrcid_vchr
           and ms.deptid_chr = c.clacarea_chr
           and s.storageid_chr = ms.medstoreid_chr
           and s.hjalririaid_chr = c.hjalririaid_chr) as opcurrentgross_num
  from t_opr_bih_order a
  join t_opr_bih_orderchargedept c on c.orderid_chr = a.orderid_chr and c.flag_int = 0 and c.itemsrctype_int = 1
 where a.hjalririaid_chr = ?
   and a.orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderIDsArr.Length) + ")", out p_dtbMedicineStocks, lstValue.ToArray());
        }

        /// <summary>
        /// 医嘱关联(主收费项目)的已记账金额: 病人这些医嘱已生成的费用(t_opr_bih_patientcharge, 有效 status_int 1)合计
        /// </summary>
        [AutoComplete]
        public long m_lngCheckChargeByOrderID(IPrincipal p_objPrincipal, string[] p_strOrderIDArr, string p_strRegisterID, out decimal p_dcmResult, int intFlag, string p_strHjalririaID)
        {
            p_dcmResult = 0;
            if (p_strOrderIDArr == null || p_strOrderIDArr.Length == 0)
            {
                return 0;
            }
            List<object> lstValue = new List<object> { p_strRegisterID };
            lstValue.AddRange(p_strOrderIDArr);
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(1) as cnt, nvl(sum(amount_dec * unitprice_dec), 0) as total
  from t_opr_bih_patientcharge
 where registerid_chr = ?
   and status_int = 1
   and orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderIDArr.Length) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_dcmResult = clsIpdDoctorQuery.s_dml(dtbResult.Rows[0], "total");
                return clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["cnt"]) > 0 ? 1 : 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱停止前的摆药情况(t_bih_opr_putmeddetail): 已摆与未摆的药品明细(方号、明细ID、药名、是否已摆),
        /// 方号 -> 已摆数量合计
        /// </summary>
        [AutoComplete]
        public long m_lngGetStopPOInfo(IPrincipal p_objPrincipal, string[] p_strOrderIDArr, out List<clsStopPutMedInf_VO> p_glsPutMed, out List<clsStopPutMedInf_VO> p_glsNotPutMed, out Dictionary<int, decimal> p_DicRef)
        {
            return s_lngGetStopPOInfo("orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderIDArr == null ? 0 : p_strOrderIDArr.Length) + ")",
                p_strOrderIDArr, DateTime.MinValue, out p_glsPutMed, out p_glsNotPutMed, out p_DicRef);
        }

        /// <summary>
        /// 病人(住院登记)全部医嘱停止前的摆药情况
        /// </summary>
        [AutoComplete]
        public long m_lngGetStopPOInfo(IPrincipal p_objPrincipal, string p_strRegisterID, out List<clsStopPutMedInf_VO> p_glsPutMed, out List<clsStopPutMedInf_VO> p_glsNotPutMed, out Dictionary<int, decimal> p_DicRef)
        {
            return s_lngGetStopPOInfo("registerid_chr = ?", new string[] { p_strRegisterID }, DateTime.MinValue, out p_glsPutMed, out p_glsNotPutMed, out p_DicRef);
        }

        /// <summary>
        /// 停止时间之后才执行的未摆药明细(停嘱时间以后的药不再摆)
        /// </summary>
        [AutoComplete]
        public long m_lngGetStopPOInfo(IPrincipal p_objPrincipal, string[] p_strOrderIDArr, Dictionary<string, TimeSpan> p_gdicDeptTS, DateTime p_dtmFinishTime, out List<clsStopPutMedInf_VO> p_glsNotPutMed, out Dictionary<int, decimal> p_DicRef)
        {
            List<clsStopPutMedInf_VO> lstPut;
            return s_lngGetStopPOInfo("orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderIDArr == null ? 0 : p_strOrderIDArr.Length) + ")",
                p_strOrderIDArr, p_dtmFinishTime, out lstPut, out p_glsNotPutMed, out p_DicRef);
        }

        /// <summary>
        /// 病人停止时间之后才执行的未摆药明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetStopPOInfo(IPrincipal p_objPrincipal, string p_strRegisterID, Dictionary<string, TimeSpan> p_gdicDeptTS, DateTime p_dtmFinishTime, out List<clsStopPutMedInf_VO> p_glsNotPutMed, out Dictionary<int, decimal> p_DicRef)
        {
            List<clsStopPutMedInf_VO> lstPut;
            return s_lngGetStopPOInfo("registerid_chr = ?", new string[] { p_strRegisterID }, p_dtmFinishTime, out lstPut, out p_glsNotPutMed, out p_DicRef);
        }

        private static long s_lngGetStopPOInfo(string p_strWhere, string[] p_strValueArr, DateTime p_dtmAfter, out List<clsStopPutMedInf_VO> p_glsPutMed,
            out List<clsStopPutMedInf_VO> p_glsNotPutMed, out Dictionary<int, decimal> p_DicRef)
        {
            p_glsPutMed = new List<clsStopPutMedInf_VO>();
            p_glsNotPutMed = new List<clsStopPutMedInf_VO>();
            p_DicRef = new Dictionary<int, decimal>();
            if (p_strValueArr == null || p_strValueArr.Length == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object>(p_strValueArr);
            string strSql = @"select putmeddetailid_chr, recipeno_int, medname_vchr, isput_int, get_dec
  from t_bih_opr_putmeddetail
 where nvl(status_int, 1) <> -1
   and " + p_strWhere;
            if (p_dtmAfter != DateTime.MinValue)
            {
                strSql += " and isput_int = 0 and nurserexecorder_dat > ?";
                lstValue.Add(p_dtmAfter);
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by recipeno_int, putmeddetailid_chr", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsStopPutMedInf_VO objVO = new clsStopPutMedInf_VO();
                    objVO.m_intRecipe = clsIpdDoctorQuery.s_intGet(dr["recipeno_int"]);
                    objVO.m_strPutMedID = clsIpdDoctorQuery.s_str(dr, "putmeddetailid_chr");
                    objVO.m_strMedname = clsIpdDoctorQuery.s_str(dr, "medname_vchr");
                    objVO.m_intStatus = clsIpdDoctorQuery.s_intGet(dr["isput_int"]);
                    if (objVO.m_intStatus == 1)
                    {
                        p_glsPutMed.Add(objVO);
                        decimal dmlGet;
                        p_DicRef.TryGetValue(objVO.m_intRecipe, out dmlGet);
                        p_DicRef[objVO.m_intRecipe] = dmlGet + clsIpdDoctorQuery.s_dml(dr, "get_dec");
                    }
                    else
                    {
                        p_glsNotPutMed.Add(objVO);
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱改为不摆药(自备药): 其未摆的药房明细作废, 主收费项目不再摆药
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateNoDrug(IPrincipal p_objPrincipal, string[] p_strOrderIdArr, string p_strHjalririaID)
        {
            if (p_strOrderIdArr == null || p_strOrderIdArr.Length == 0)
            {
                return 1;
            }
            string strIn = " in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderIdArr.Length) + ")";
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_strOrderIdArr);
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_orderchargedept set poflag_int = 0 where hjalririaid_chr = ? and orderid_chr" + strIn, lstValue.ToArray());
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_bih_opr_putmeddetail set status_int = -1 where hjalririaid_chr = ? and isput_int = 0 and orderid_chr" + strIn, lstValue.ToArray());
            }
            return lngRes;
        }
        #endregion

        #region 定额、报告、申请
        /// <summary>
        /// 费别的处方定额(t_opr_govquota, 按定额类型、费别与职称): 无定额时为 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetQuota(IPrincipal p_objPrincipal, int Type, string ID, string p_strTechnicalRank, out decimal decQuota, string p_strHjalririaID)
        {
            return s_lngGetQuota("quotatype_int = ?", new object[] { Type, ID, p_strTechnicalRank ?? "", p_strHjalririaID }, out decQuota);
        }

        /// <summary>
        /// 公费定额(t_opr_govquota, 按定额类型、处方类型、费别与职称; p_blnIsQuota_Q 时取组定额 isgroup_int 1)
        /// </summary>
        [AutoComplete]
        public long m_lngGetGovQuota_sollavio(IPrincipal p_objPrincipal, int p_intQuotaType, int p_intRecipeType, bool p_blnIsQuota_Q, string ID, string p_strTechnicalRank, out decimal decQuota, string p_strHjalririaID)
        {
            return s_lngGetQuota("quotatype_int = ? and recipetype_int = ? and nvl(isgroup_int, 0) = ?",
                new object[] { p_intQuotaType, p_intRecipeType, p_blnIsQuota_Q ? 1 : 0, ID, p_strTechnicalRank ?? "", p_strHjalririaID }, out decQuota);
        }

        private static long s_lngGetQuota(string p_strWhere, object[] p_objValues, out decimal p_decQuota)
        {
            p_decQuota = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select quota_dec, technicalrank_chr
  from t_opr_govquota
 where " + p_strWhere + @"
   and quotaid_vchr = ?
   and (technicalrank_chr = ? or technicalrank_chr is null)
   and hjalririaid_chr = ?
 order by technicalrank_chr", out dtbResult, p_objValues);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_decQuota = clsIpdDoctorQuery.s_dml(dtbResult.Rows[0], "quota_dec");
            }
            return lngRes;
        }

        /// <summary>
        /// 检验项目的临床意义(t_aid_lis_apply_unit.clinicmeaning_vchr, 按收费项目对应的申请单元)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisItemClinicMeaning(IPrincipal p_objPrincipal, string ItemID, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.name_chr, d.des_vchr as clinicmeaning
  from t_bse_bih_orderdic d
 where d.itemid_chr = ?
   and d.hjalririaid_chr = ?
   and d.des_vchr is not null", out dt, ItemID, p_strHjalririaID);
        }

        /// <summary>
        /// 收费项目对应的申请单类型(医嘱字典 applytypeid_chr)
        /// </summary>
        [AutoComplete]
        public long m_mthGetApplyTypeByID(IPrincipal p_objPrincipal, string strItemID, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.orderdicid_chr, d.applytypeid_chr, d.name_chr
  from t_bse_bih_orderdic d
 where d.itemid_chr = ?
   and d.hjalririaid_chr = ?
   and d.applytypeid_chr is not null", out dt, strItemID, p_strHjalririaID);
        }

        /// <summary>
        /// 报表分组(t_aid_rpt_gop_rla: 报表ID、分组ID -> 收费类别, flag_int 为类别标志)所含的收费类别
        /// </summary>
        [AutoComplete]
        public long m_mthGetChargeItemexTypeIDsFromRptset(IPrincipal p_objPrincipal, string strReportID, List<string> lstGroupID, string strflag, out List<string> lstTypeIDs, string p_strHjalririaID)
        {
            lstTypeIDs = new List<string>();
            if (lstGroupID == null || lstGroupID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { strReportID, strflag };
            lstValue.AddRange(lstGroupID.ToArray());
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct typeid_chr
  from t_aid_rpt_gop_rla
 where rptid_chr = ?
   and flag_int = ?
   and groupid_chr in (" + clsIpdDoctorQuery.s_strMarks(lstGroupID.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstTypeIDs.Add(clsIpdDoctorQuery.s_str(dr, "typeid_chr"));
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱的皮试单状态: 护士为该医嘱记的皮试结果(t_opr_bih_orderfeel), 每条一项: 阴性(-)、阳性(+), 未出结果为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckReportStatus(IPrincipal p_objPrincipal, string strOrderID, out List<string> p_lstResult, string p_strHjalririaID)
        {
            p_lstResult = new List<string>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select case resulttype_int when 1 then '阴性(-)' when 2 then '阳性(+)' else '' end as status
  from t_opr_bih_orderfeel
 where orderid_chr = ?
   and hjalririaid_chr = ?
 order by create_dat", out dtbResult, strOrderID, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows) p_lstResult.Add(clsIpdDoctorQuery.s_str(dr, "status"));
            }
            return lngRes;
        }

        /// <summary>
        /// 皮试药(过敏药物字典 t_aid_dtallergicmed, 未删除): 编码、名称或拼音码包含查找串的, 空串时全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetSkinPreparation(IPrincipal p_objPrincipal, string p_strFindCode, out DataTable dtSinPrep, string p_strHjalririaID)
        {
            string strLike = "%" + (p_strFindCode ?? "").Trim().ToLower() + "%";
            return clsParameterSqlTool.s_lngQuery(@"select medcode_vchr, medname_vchr, pycode_vchr
  from t_aid_dtallergicmed
 where hjalririaid_chr = ?
   and nvl(deleted_int, 0) = 0
   and (lower(medcode_vchr) like ? or lower(medname_vchr) like ? or lower(pycode_vchr) like ?)
 order by medcode_vchr", out dtSinPrep, p_strHjalririaID, strLike, strLike, strLike);
        }

        /// <summary>
        /// 诊断基本资料: ICD-10 诊断字典(t_aid_icd10, 入院诊断的选择表)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBasicinfo(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select icdcode_chr, icdname_vchr, pycode_chr, wbcode_chr from t_aid_icd10 order by icdcode_chr", out dtbResult);
        }
        #endregion
    }
}
