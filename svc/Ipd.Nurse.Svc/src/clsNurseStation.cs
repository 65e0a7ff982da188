using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 护士站(233)各域类的读写: 医嘱的类型、状态与用药, 病人资料与腕带, 病区的病人、新提交医嘱与未摆药明细, 撤销审核、嘱托与附加次数, 医嘱计费项目的删除
    /// </summary>
    internal static class clsNurseStationSql
    {
        internal const string c_strPatient = @"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.areaid_chr, r.deptid_chr, r.bedid_chr, r.paytypeid_chr, r.status_int, r.pstatus_int,
       nvl(r.mzdiagnose_vchr, r.diagnose_vchr) as diagnose_vchr, p.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, b.code_chr, d.deptname_vchr, a.deptname_vchr as areaname_vchr,
       t.paytypename_vchr
  from t_opr_bih_register r
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = r.areaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ?";

        internal static string s_strMarks(int p_intCount)
        {
            string[] arrMark = new string[Math.Max(p_intCount, 1)];
            for (int i = 0; i < arrMark.Length; i++) arrMark[i] = "?";
            return string.Join(", ", arrMark);
        }

        internal static object[] s_objValues(object p_objFirst, IEnumerable p_objRest)
        {
            List<object> lstValue = new List<object> { p_objFirst };
            foreach (object obj in p_objRest) lstValue.Add(obj);
            if (lstValue.Count == 1) lstValue.Add(null);
            return lstValue.ToArray();
        }

        /// <summary>
        /// 删除一条医嘱计费项目(t_opr_bih_orderchargedept, 按序号)
        /// </summary>
        internal static long s_lngDeleteOrderCharge(string p_strSeq, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where seq_int = ? and hjalririaid_chr = ?", p_strSeq, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱类型(t_aid_bih_ordercate), p_intIncluded 1 时取所列的, 0 时取所列以外的
        /// </summary>
        internal static long s_lngGetOrderCateVO(List<string> p_lstCateID, int p_intIncluded, out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID)
        {
            List<clsT_aid_bih_ordercate_VO> lstVo = new List<clsT_aid_bih_ordercate_VO>();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ordercateid_chr, name_chr, des_vchr, classname_vchr, dllname_vchr, isattach_int, opradd_vchr, oprupd_vchr, sourcetable_vchr, tablepk_vchr, viewname_vchr
  from t_aid_bih_ordercate
 where hjalririaid_chr = ?
   and " + (p_intIncluded == 0 ? "not " : "") + "ordercateid_chr in (" + s_strMarks(p_lstCateID.Count) + @")
 order by orderseq_int, ordercateid_chr", out dt, s_objValues(p_strHjalririaID, p_lstCateID));
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    clsT_aid_bih_ordercate_VO o = new clsT_aid_bih_ordercate_VO();
                    o.m_strORDERCATEID_CHR = dr["ordercateid_chr"].ToString();
                    o.m_strNAME_CHR = dr["name_chr"].ToString();
                    o.m_strDES_VCHR = dr["des_vchr"].ToString();
                    o.m_strCLASSNAME_VCHR = dr["classname_vchr"].ToString();
                    o.m_strDLLNAME_VCHR = dr["dllname_vchr"].ToString();
                    o.m_strIsAttach = dr["isattach_int"].ToString();
                    o.m_strOPRADD_VCHR = dr["opradd_vchr"].ToString();
                    o.m_strOPRUPD_VCHR = dr["oprupd_vchr"].ToString();
                    o.m_strSOURCETABLE_VCHR = dr["sourcetable_vchr"].ToString();
                    o.m_strTABLEPK_VCHR = dr["tablepk_vchr"].ToString();
                    o.m_strVIEWNAME_VCHR = dr["viewname_vchr"].ToString();
                    lstVo.Add(o);
                }
            }
            p_objVOArr = lstVo.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 药房的可用库存(住院单位): 每个药房(所属科室)所列药品的合计, 以 "科室ID|药品ID" 为键; 批次另列
        /// </summary>
        internal static long s_lngGetMedicineKC(Dictionary<string, List<string>> p_dtnMedID, out Dictionary<string, double> p_dtnKCL, out clsDsStorageVO[] p_objDsStorageVOArr, string p_strHjalririaID)
        {
            p_dtnKCL = new Dictionary<string, double>();
            List<clsDsStorageVO> lstVo = new List<clsDsStorageVO>();
            long lngRes = 1;
            foreach (KeyValuePair<string, List<string>> kv in p_dtnMedID)
            {
                if (kv.Value == null || kv.Value.Count == 0) continue;
                List<object> lstValue = new List<object> { kv.Key, p_strHjalririaID };
                lstValue.AddRange(kv.Value.ConvertAll<object>(s => s));
                DataTable dt;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select d.medicineid_chr, d.seriesid_int, nvl(d.ipavailablegross_num, 0) as ipavailablegross_num
  from t_ds_storage_detail d
 where d.drugstoreid_chr = ?
   and d.hjalririaid_chr = ?
   and d.canprovide_int = 1
   and nvl(d.status, 1) = 1
   and d.medicineid_chr in (" + s_strMarks(kv.Value.Count) + ")", out dt, lstValue.ToArray());
                if (lngRes <= 0) break;
                foreach (DataRow dr in dt.Rows)
                {
                    string strKey = kv.Key + "*" + dr["medicineid_chr"].ToString();
                    double dblGross = Convert.ToDouble(dr["ipavailablegross_num"]);
                    p_dtnKCL[strKey] = (p_dtnKCL.ContainsKey(strKey) ? p_dtnKCL[strKey] : 0) + dblGross;
                    clsDsStorageVO objVo = new clsDsStorageVO();
                    objVo.m_strMedicineID = dr["medicineid_chr"].ToString();
                    objVo.m_strPharmacyID = kv.Key;
                    objVo.m_intSeriesID = Convert.ToInt32(dr["seriesid_int"]);
                    objVo.m_dblIpavailableGross = dblGross;
                    lstVo.Add(objVo);
                }
            }
            p_objDsStorageVOArr = lstVo.ToArray();
            return lngRes;
        }
    }

    public partial class clsOrderNurseConfirmSvc
    {
        /// <summary>
        /// 病人(登记)资料: 住院号、病区、科室、床位、费别、诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoVo(IPrincipal p_objPrincipal, string registerid_chr, out DataTable m_dtPatients, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(clsNurseStationSql.c_strPatient + " and r.registerid_chr = ?", out m_dtPatients, p_strHjalririaID, registerid_chr);
        }

        [AutoComplete]
        public long m_lngGetOrderCateIdByOrderId(IPrincipal p_objPrincipal, string strOrderID, out string p_strOrderCateId, string p_strHjalririaID)
        {
            p_strOrderCateId = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select ordercateid_chr from t_opr_bih_order where orderid_chr = ? and hjalririaid_chr = ?", out dt, strOrderID, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0) p_strOrderCateId = dt.Rows[0]["ordercateid_chr"].ToString();
            return lngRes;
        }

        /// <summary>
        /// 医嘱的类型(ID、名称)与计费倍率类型(ratetype_int)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderRateByOrderId(IPrincipal p_objPrincipal, string strOrderID, out string p_strCateId, out string p_strCateName, out int p_intRate, string p_strHjalririaID)
        {
            p_strCateId = string.Empty;
            p_strCateName = string.Empty;
            p_intRate = 0;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select o.ordercateid_chr, c.name_chr, nvl(o.ratetype_int, 0) as ratetype_int
  from t_opr_bih_order o
  left join t_aid_bih_ordercate c on c.ordercateid_chr = o.ordercateid_chr and c.hjalririaid_chr = o.hjalririaid_chr
 where o.orderid_chr = ? and o.hjalririaid_chr = ?", out dt, strOrderID, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                p_strCateId = dt.Rows[0]["ordercateid_chr"].ToString();
                p_strCateName = dt.Rows[0]["name_chr"].ToString();
                int.TryParse(dt.Rows[0]["ratetype_int"].ToString(), out p_intRate);
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱字典项目的药品ID(收费项目的来源)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStdIDbyOrderDicID(IPrincipal p_objPrincipal, string strOrderDicId, out string strMedStdID, string p_strHjalririaID)
        {
            strMedStdID = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ci.itemsrcid_vchr
  from t_bse_bih_orderdic a
  join t_bse_chargeitem ci on ci.itemid_chr = a.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
 where a.orderdicid_chr = ? and a.hjalririaid_chr = ? and ci.itemsrctype_int = 1", out dt, strOrderDicId, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0) strMedStdID = dt.Rows[0]["itemsrcid_vchr"].ToString();
            return lngRes;
        }

        /// <summary>
        /// 病区新提交待审核的医嘱(护士站定时提醒): 床号、病人、医嘱、提交时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderMessageByTimer(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtExecOrder, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderid_chr, o.registerid_chr, o.name_vchr, o.executetype_int, o.postdate_dat, o.poster_chr, b.code_chr, p.lastname_vchr
  from t_opr_bih_order o
  join t_opr_bih_register r on r.registerid_chr = o.registerid_chr and r.hjalririaid_chr = o.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.areaid_chr = ? and o.hjalririaid_chr = ? and o.status_int = 1
 order by o.postdate_dat", out m_dtExecOrder, m_strAreaid_chr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetOrderCateVO(IPrincipal p_objPrincipal, List<string> OrderCateID, int intIncluded, out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID)
        {
            return clsNurseStationSql.s_lngGetOrderCateVO(OrderCateID, intIncluded, out p_objVOArr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngrefreshTheChargeDate(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState, bool m_blPutMedicineFormDic, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, string p_strHjalririaID)
        {
            return new clsOrderExec_Supported_Svc().m_lngrefreshTheChargeDate(p_objPrincipal, m_strAreaid_chr, m_intState, m_blPutMedicineFormDic, out p_gDicChargeList, p_strHjalririaID);
        }

        /// <summary>
        /// 所列医嘱的当前状态(orderid_chr, status_int, executetype_int, name_vchr, executedate_dat, finishdate_dat, execdeptid_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID, out DataTable m_dtOrder, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select orderid_chr, status_int, executetype_int, name_vchr, executedate_dat, finishdate_dat, execdeptid_chr
  from t_opr_bih_order
 where hjalririaid_chr = ? and orderid_chr in (" + clsNurseStationSql.s_strMarks(m_glstORDERID.Count) + ")", out m_dtOrder, clsNurseStationSql.s_objValues(p_strHjalririaID, m_glstORDERID));
        }

        /// <summary>
        /// 所列医嘱中已不能执行的(不再是已审核或执行中的, 或已不在); blnCheck 时执行中的临时医嘱也算不能执行
        /// </summary>
        [AutoComplete]
        public long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID, bool blnCheck, out List<string> m_glstNonExcutableOrder, string p_strHjalririaID)
        {
            m_glstNonExcutableOrder = new List<string>(m_glstORDERID);
            DataTable dt;
            long lngRes = m_lngConfirmCurrentOrder(p_objPrincipal, m_glstORDERID, out dt, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string strStatus = dr["status_int"].ToString();
                    if (strStatus == "5" || (strStatus == "2" && !(blnCheck && dr["executetype_int"].ToString() == "2")) || strStatus == "6")
                    {
                        m_glstNonExcutableOrder.Remove(dr["orderid_chr"].ToString());
                    }
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID, out Dictionary<string, clsOrderStatusVO> p_dtnOrderStatus, string p_strHjalririaID)
        {
            p_dtnOrderStatus = new Dictionary<string, clsOrderStatusVO>();
            DataTable dt;
            long lngRes = m_lngConfirmCurrentOrder(p_objPrincipal, m_glstORDERID, out dt, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    clsOrderStatusVO o = new clsOrderStatusVO();
                    o.m_strOrderID = dr["orderid_chr"].ToString();
                    o.m_intStatus = Convert.ToInt32(dr["status_int"]);
                    o.m_intExecType = dr["executetype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["executetype_int"]);
                    o.m_intType = o.m_intExecType;
                    o.m_strOrderName = dr["name_vchr"].ToString();
                    o.m_dtmExecuteDate = dr["executedate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["executedate_dat"]);
                    o.m_dtmFinish = dr["finishdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["finishdate_dat"]);
                    o.m_strExecDeptID = dr["execdeptid_chr"].ToString();
                    p_dtnOrderStatus[o.m_strOrderID] = o;
                }
            }
            return lngRes;
        }
    }

    public partial class clsOrderNurseConfirmSvc_Update
    {
        /// <summary>
        /// 撤销审核: 已审核未执行的医嘱(5)回到已提交(1), 审核人清空, 撤销人记在退回人一栏
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBihOrderRedraw(IPrincipal p_objPrincipal, ArrayList m_strORDERID_Arr, string RETRACTORID_CHR, string RETRACTOR_CHR, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { RETRACTORID_CHR, RETRACTOR_CHR, p_strHjalririaID };
            foreach (object obj in m_strORDERID_Arr) lstValue.Add(obj.ToString());
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 1, assessoridforexec_chr = null, assessorforexec_chr = null, assessorforexec_dat = null, sendbackid_chr = ?, sendbacker_chr = ?, sendback_dat = sysdate
 where hjalririaid_chr = ? and status_int = 5 and orderid_chr in (" + clsNurseStationSql.s_strMarks(m_strORDERID_Arr.Count) + ")", lstValue.ToArray());
        }

        /// <summary>
        /// 病人一方医嘱的附加次数
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTheATTACHTIMES_INT(IPrincipal p_objPrincipal, string m_strRegisterID, int m_intRecipenNo, int ATTACHTIMES_INT, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set attachtimes_int = ? where registerid_chr = ? and recipeno_int = ? and hjalririaid_chr = ?", ATTACHTIMES_INT, m_strRegisterID, m_intRecipenNo, p_strHjalririaID);
        }

        /// <summary>
        /// 病人一方医嘱的嘱托
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTheEntrust(IPrincipal p_objPrincipal, string m_strRegisterID, int m_intRecipenNo, string m_strEntrust, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set entrust_vchr = ? where registerid_chr = ? and recipeno_int = ? and hjalririaid_chr = ?", m_strEntrust, m_strRegisterID, m_intRecipenNo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDellORDERCHARGEDEPT(IPrincipal p_objPrincipal, string m_strSeq_int, string p_strHjalririaID)
        {
            return clsNurseStationSql.s_lngDeleteOrderCharge(m_strSeq_int, p_strHjalririaID);
        }
    }

    public partial class clsBIHOrderExecuteService
    {
        [AutoComplete]
        public long m_lngDellORDERCHARGEDEPT(IPrincipal p_objPrincipal, string m_strSeq_int, string p_strHjalririaID)
        {
            return clsNurseStationSql.s_lngDeleteOrderCharge(m_strSeq_int, p_strHjalririaID);
        }

        /// <summary>
        /// 药房: 所属科室ID -> 药房名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetPharmacyInfo(IPrincipal p_objPrincipal, out Dictionary<string, string> p_dtnPharmacy, string p_strHjalririaID)
        {
            p_dtnPharmacy = new Dictionary<string, string>();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select deptid_chr, medstorename_vchr from t_bse_medstore where hjalririaid_chr = ? order by medstoreid_chr", out dt, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (!p_dtnPharmacy.ContainsKey(dr["deptid_chr"].ToString())) p_dtnPharmacy.Add(dr["deptid_chr"].ToString(), dr["medstorename_vchr"].ToString());
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病区的在院病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPersonListByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtPatients, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(clsNurseStationSql.c_strPatient + @"
   and r.areaid_chr = ? and r.status_int = 1 and nvl(r.pstatus_int, 0) <> 3
 order by b.code_chr", out m_dtPatients, p_strHjalririaID, m_strAreaid_chr);
        }

        /// <summary>
        /// 病区那天执行出的还未摆药的明细
        /// </summary>
        [AutoComplete]
        public long m_lngCheckAreaTodayNoPutMedOrderInfo(IPrincipal p_objPrincipal, string p_strArea, string p_strDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            DateTime dtmDay = Convert.ToDateTime(p_strDate).Date;
            return clsParameterSqlTool.s_lngQuery(@"select d.putmeddetailid_chr, d.registerid_chr, d.orderid_chr, d.medid_chr, d.medname_vchr, d.get_dec, d.unit_vchr, d.medstoreid_chr, d.create_dat
  from t_bih_opr_putmeddetail d
 where d.areaid_chr = ? and d.hjalririaid_chr = ? and d.isput_int = 0 and nvl(d.status_int, 0) in (0, 1)
   and d.create_dat >= ? and d.create_dat < ?
 order by d.create_dat", out p_dtbResult, p_strArea, p_strHjalririaID, dtmDay, dtmDay.AddDays(1));
        }

        /// <summary>
        /// 病人的自付比例上限金额(登记 limitrate_mny)
        /// </summary>
        public long m_lngUpdateLIMITRATE(string p_strRegisterId, double dblLimitRateMny, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_register set limitrate_mny = ? where registerid_chr = ? and hjalririaid_chr = ?", dblLimitRateMny, p_strRegisterId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetMedicineKC(IPrincipal p_objPrincipal, Dictionary<string, List<string>> p_dtnMedID, int p_int1131, out Dictionary<string, double> p_dtnKCL, out clsDsStorageVO[] p_objDsStorageVOArr, string p_strHjalririaID)
        {
            return clsNurseStationSql.s_lngGetMedicineKC(p_dtnMedID, out p_dtnKCL, out p_objDsStorageVOArr, p_strHjalririaID);
        }
    }

    public partial class clsHISDoctorAdviceNoTransation_Svc
    {
        /// <summary>
        /// 腕带: 住院号的在院登记的病人资料
        /// </summary>
        [AutoComplete]
        public long m_lngGetWristBandInfo(IPrincipal p_objPrincipal, string m_strInPatientId, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(clsNurseStationSql.c_strPatient + " and r.inpatientid_chr = ? and r.status_int = 1 order by r.inpatient_dat desc", out dt, p_strHjalririaID, m_strInPatientId);
        }

        /// <summary>
        /// 全部病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(IPrincipal p_objPrincipal, out clsBIHArea[] p_objAreaArr, string p_strHjalririaID)
        {
            return clsIpdWardOrderSql.s_lngFindArea("", out p_objAreaArr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetOrderCateVO(IPrincipal p_objPrincipal, List<string> OrderCateID, int intIncluded, out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID)
        {
            return clsNurseStationSql.s_lngGetOrderCateVO(OrderCateID, intIncluded, out p_objVOArr, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 医嘱收费项目(233 Inf_clsOrderdicChargeSvc): 药品库存
    /// </summary>
    public partial class clsOrderdicChargeSvc
    {
        [AutoComplete]
        public long m_lngGetMedicineKC(IPrincipal p_objPrincipal, Dictionary<string, List<string>> p_dtnMedID, int p_int1131, out Dictionary<string, double> p_dtnKCL, out clsDsStorageVO[] p_objDsStorageVOArr, string p_strHjalririaID)
        {
            return clsNurseStationSql.s_lngGetMedicineKC(p_dtnMedID, out p_dtnKCL, out p_objDsStorageVOArr, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 病区日报(233 Inf_clsPatientDailySvc): 病区与药品名
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsPatientDailySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetsickArea(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngGetsickArea(p_objPrincipal, true, null, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 病区: 全部在用的, 或员工所在的(t_bse_deptemp)
        /// </summary>
        [AutoComplete]
        public long m_lngGetsickArea(IPrincipal p_objPrincipal, bool p_blnIsAll, string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr from t_bse_deptdesc d
 where d.hjalririaid_chr = ? and d.attributeid = '0000003' and nvl(d.status_int, 1) = 1
   and (? = 1 or exists (select 1 from t_bse_deptemp e where e.deptid_chr = d.deptid_chr and e.hjalririaid_chr = d.hjalririaid_chr and e.empid_chr = ?))
 order by d.code_vchr", out p_dtbResult, p_strHjalririaID, p_blnIsAll ? 1 : 0, p_strEmpID ?? "");
        }

        [AutoComplete]
        public long m_lngGetMedPrintName(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strPrintName, string p_strHjalririaID)
        {
            p_strPrintName = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select medicinename_vchr from t_bse_medicine where medicineid_chr = ? and hjalririaid_chr = ?", out dt, p_strMedicineID, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0) p_strPrintName = dt.Rows[0]["medicinename_vchr"].ToString();
            return lngRes;
        }
    }
}

namespace jalmeDor.Ipd.Nurse.Svc
{
    public partial class clsHISDoctorAdviceNoTransation_Svc
    {
        /// <summary>
        /// 病人的医嘱(医生站的医嘱读取), 给出科室时只取这些科室执行的
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByRegisterId(IPrincipal p_objPrincipal, string p_strRegisterid, List<string> p_glstDeptID, out clsBIHOrder[] arrOrder, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strRegisterid, p_strHjalririaID };
            string strDept = "";
            if (p_glstDeptID != null && p_glstDeptID.Count > 0)
            {
                strDept = " and a.execdeptid_chr in (" + clsNurseStationSql.s_strMarks(p_glstDeptID.Count) + ")";
                lstValue.AddRange(p_glstDeptID.ConvertAll<object>(s => s));
            }
            return jalmeDor.Ipd.Doctor.Svc.clsIpdOrderSql.s_lngQueryOrders(" where a.registerid_chr = ? and a.hjalririaid_chr = ?" + strDept + " order by a.recipeno_int, a.orderid_chr", out arrOrder, lstValue.ToArray());
        }
    }

    public partial class clsOrderNurseConfirmSvc_Update
    {
        /// <summary>
        /// 出院医嘱审核: 所列已提交的医嘱(1)记审核人, 置已审核(5)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLeaveConfiemer(IPrincipal p_objPrincipal, List<string> p_lstOrderID, string confirmerid, string confirmer, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { confirmerid, confirmer, p_strHjalririaID };
            lstValue.AddRange(p_lstOrderID.ConvertAll<object>(s => s));
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 5, assessoridforexec_chr = ?, assessorforexec_chr = ?, assessorforexec_dat = sysdate
 where hjalririaid_chr = ? and status_int = 1 and orderid_chr in (" + clsNurseStationSql.s_strMarks(p_lstOrderID.Count) + ")", lstValue.ToArray());
        }
    }
}

namespace jalmeDor.Ipd.Nurse.Svc
{
    public partial class clsPatientDailySvc
    {
        /// <summary>
        /// 病区日报的计数: 科室(p_strDeptID 为空时各科室)在时间段内的入院、转入、转出、出院人数与段末在院人数
        /// </summary>
        private static long s_lngCounts(string p_strDeptID, DateTime p_dtmFrom, DateTime p_dtmTo, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_dtmFrom, p_dtmTo, p_dtmFrom, p_dtmTo, p_dtmFrom, p_dtmTo, p_dtmFrom, p_dtmTo, p_dtmTo, p_dtmTo, p_strHjalririaID };
            string strDept = "";
            if (!string.IsNullOrEmpty(p_strDeptID)) { strDept = " and d.deptid_chr = ?"; lstValue.Add(p_strDeptID); }
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.deptname_vchr,
       (select count(*) from t_opr_bih_register r where r.deptid_chr = d.deptid_chr and r.hjalririaid_chr = d.hjalririaid_chr and r.status_int = 1 and r.inpatient_dat >= ? and r.inpatient_dat < ?) as inhospital,
       (select count(*) from t_opr_bih_transfer t where t.targetdeptid_chr = d.deptid_chr and t.hjalririaid_chr = d.hjalririaid_chr and t.type_int = 3 and t.sourcedeptid_chr <> t.targetdeptid_chr and t.modify_dat >= ? and t.modify_dat < ?) as transferin,
       (select count(*) from t_opr_bih_transfer t where t.sourcedeptid_chr = d.deptid_chr and t.hjalririaid_chr = d.hjalririaid_chr and t.type_int = 3 and t.sourcedeptid_chr <> t.targetdeptid_chr and t.modify_dat >= ? and t.modify_dat < ?) as transferout,
       (select count(*) from t_opr_bih_leave l where l.outdeptid_chr = d.deptid_chr and l.hjalririaid_chr = d.hjalririaid_chr and l.status_int = 1 and l.outhjalriria_dat >= ? and l.outhjalriria_dat < ?) as outhospital,
       (select count(*) from t_opr_bih_register r where r.deptid_chr = d.deptid_chr and r.hjalririaid_chr = d.hjalririaid_chr and r.status_int = 1 and r.inpatient_dat < ?
          and not exists (select 1 from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1 and l.outhjalriria_dat < ?)) as remain
  from t_bse_deptdesc d
 where d.hjalririaid_chr = ? and nvl(d.status_int, 1) = 1 and d.attributeid <> '0000003'" + strDept + @"
   and exists (select 1 from t_opr_bih_register r where r.deptid_chr = d.deptid_chr and r.hjalririaid_chr = d.hjalririaid_chr)
 order by d.code_vchr", out p_dtbResult, lstValue.ToArray());
        }

        [AutoComplete]
        public long m_lngRepDeptByDate(IPrincipal p_objPrincipal, string p_strDeptID, DateTime p_dtFromTime, DateTime p_dtToTime, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngCounts(p_strDeptID, p_dtFromTime, p_dtToTime, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 那一天的计数(科室为空时各科室)
        /// </summary>
        [AutoComplete]
        public long m_lngRepAllDeptByDate(IPrincipal p_objPrincipal, string p_strDeptID, string strDateTime, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            DateTime dtmDay = Convert.ToDateTime(strDateTime).Date;
            return s_lngCounts(p_strDeptID, dtmDay, dtmDay.AddDays(1), out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 病区在时间段内的病人名单: Type_int 1 入院, 2 出院, 其他为段末在院
        /// </summary>
        [AutoComplete]
        public long GetAllSickRoomLogDetail(IPrincipal p_objPrincipal, string AreaID, DateTime p_dtStatTime, DateTime p_dtToTime, int Type_int, out DataTable dtbResult, string p_strHjalririaID)
        {
            string strWhere = Type_int == 1 ? " and r.inpatient_dat >= ? and r.inpatient_dat < ?"
                : Type_int == 2 ? " and exists (select 1 from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1 and l.outhjalriria_dat >= ? and l.outhjalriria_dat < ?)"
                : " and r.status_int = 1 and r.inpatient_dat < ? and not exists (select 1 from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1 and l.outhjalriria_dat < ?)";
            object objFirst = Type_int == 1 || Type_int == 2 ? p_dtStatTime : p_dtToTime;
            return clsParameterSqlTool.s_lngQuery(clsNurseStationSql.c_strPatient + " and r.areaid_chr = ?" + strWhere + " order by b.code_chr", out dtbResult,
                p_strHjalririaID, AreaID, objFirst, p_dtToTime);
        }
    }
}
