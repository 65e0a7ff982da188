using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 住院收费公共查询中间件(Inf_clsCommonQuery: [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsCommonQuery")])。
    /// 只含被调用的方法：clsCharge.CreatePutMedDetailByDptType 取病人未生效的费用明细; 科室区域、病区床位、医嘱类别交给 217 的同名查询。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCommonQuery : clsMiddleTierBase
    {
        public clsCommonQuery()
        {
        }

        #region 电子台账
        /// <summary>
        /// 根据登记号获取当前病人最新的医嘱数据(耗材部门类型 1)
        /// </summary>
        [AutoComplete]
        public long GetCDRecipeDetailByRegisterId(IPrincipal p_objPrincipal, string p_strRegisterId,
            out clsT_Bih_Opr_Putmeddetail_VO[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = new clsT_Bih_Opr_Putmeddetail_VO[0];
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCommonQuery", "GetCDRecipeDetailByRegisterId");
            if (lngRes < 0)
            {
                return -1;
            }
            return m_lngQueryRecipeDetail(p_strRegisterId, out p_objResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 根据登记号获取当前病人最新的医嘱数据(非描写)
        /// </summary>
        [AutoComplete]
        public long GetRecipeDetailByRegisterId(IPrincipal p_objPrincipal, string p_strRegisterId,
            out clsT_Bih_Opr_Putmeddetail_VO[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = new clsT_Bih_Opr_Putmeddetail_VO[0];
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCommonQuery", "GetRecipeDetailByRegisterId");
            if (lngRes < 0)
            {
                return -1;
            }
            return m_lngQueryRecipeDetail(p_strRegisterId, out p_objResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 病人(登记号)有效而未生效(active_dat 为空)的费用，带医嘱的剂量、用法、频次及收费项目来源。
        /// </summary>
        private long m_lngQueryRecipeDetail(string p_strRegisterId, out clsT_Bih_Opr_Putmeddetail_VO[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = new clsT_Bih_Opr_Putmeddetail_VO[0];
            long lngRes = -1;
            try
            {
                string strSql = @"select a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.orderid_chr,
                                         a.orderexecid_chr, a.orderexectype_int, a.curareaid_chr, a.curbedid_chr,
                                         a.chargeitemid_chr, a.chargeitemname_chr, a.unit_vchr, a.unitprice_dec,
                                         a.amount_dec, a.isrich_int, a.needconfirm_int, a.activatetype_int,
                                         b.itemsrcid_vchr, b.itemsrctype_int,
                                         c.recipeno_int, c.dosage_dec, c.dosageunit_chr, c.dosetypeid_chr,
                                         c.execfreqid_chr, c.medicnetype_int, c.putmedtype_int
                                    from t_opr_bih_patientcharge a
                                    left join t_bse_chargeitem b
                                      on b.itemid_chr = a.chargeitemid_chr
                                     and b.hjalririaid_chr = a.hjalririaid_chr
                                    left join t_opr_bih_order c
                                      on c.orderid_chr = a.orderid_chr
                                     and c.hjalririaid_chr = a.hjalririaid_chr
                                   where a.registerid_chr = ?
                                     and a.status_int = 1
                                     and a.active_dat is null
                                     and a.hjalririaid_chr = ?
                                   order by a.pchargeid_chr";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRegisterId;
                objParams[1].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    List<clsT_Bih_Opr_Putmeddetail_VO> lstResult = new List<clsT_Bih_Opr_Putmeddetail_VO>();
                    foreach (DataRow dr in dtbResult.Rows)
                    {
                        clsT_Bih_Opr_Putmeddetail_VO objVO = new clsT_Bih_Opr_Putmeddetail_VO();
                        objVO.m_strPCHARGEID_CHR = dr["pchargeid_chr"].ToString();
                        objVO.m_strPAIENTID_CHR = dr["patientid_chr"].ToString();
                        objVO.m_strREGISTERID_CHR = dr["registerid_chr"].ToString();
                        objVO.m_strORDERID_CHR = dr["orderid_chr"].ToString();
                        objVO.m_strORDEREXECID_CHR = dr["orderexecid_chr"].ToString();
                        objVO.m_intORDEREXECTYPE_INT = m_intToInt(dr["orderexectype_int"]);
                        objVO.m_strAREAID_CHR = dr["curareaid_chr"].ToString();
                        objVO.m_strBedID = dr["curbedid_chr"].ToString();
                        objVO.m_strCHARGEITEMID_CHR = dr["chargeitemid_chr"].ToString();
                        objVO.m_strMEDNAME_VCHR = dr["chargeitemname_chr"].ToString();
                        objVO.m_strUNIT_VCHR = dr["unit_vchr"].ToString();
                        objVO.m_dblUNITPRICE_MNY = m_dblToDouble(dr["unitprice_dec"]);
                        objVO.m_dblGET_DEC = m_dblToDouble(dr["amount_dec"]);
                        objVO.m_intISRICH_INT = m_intToInt(dr["isrich_int"]);
                        objVO.m_intNEEDCONFIRM_INT = m_intToInt(dr["needconfirm_int"]);
                        objVO.m_intACTIVATETYPE_INT = m_intToInt(dr["activatetype_int"]);
                        objVO.m_strMEDID_CHR = dr["itemsrcid_vchr"].ToString();
                        objVO.m_intITEMSRCTYPE_INT = m_intToInt(dr["itemsrctype_int"]);
                        objVO.m_intRECIPENO_INT = m_intToInt(dr["recipeno_int"]);
                        objVO.m_dblDOSAGE_DEC = m_dblToDouble(dr["dosage_dec"]);
                        objVO.m_strDOSAGEUNIT_VCHR = dr["dosageunit_chr"].ToString();
                        objVO.m_strDOSETYPEID_CHR = dr["dosetypeid_chr"].ToString();
                        objVO.m_strEXECFREQID_CHR = dr["execfreqid_chr"].ToString();
                        objVO.m_intMEDICNETYPE_INT = m_intToInt(dr["medicnetype_int"]);
                        objVO.m_intPUTMEDTYPE_INT = m_intToInt(dr["putmedtype_int"]);
                        lstResult.Add(objVO);
                    }
                    p_objResultArr = lstResult.ToArray();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        private static int m_intToInt(object p_objValue)
        {
            int intValue = 0;
            if (p_objValue != null && p_objValue != DBNull.Value)
            {
                int.TryParse(Convert.ToDecimal(p_objValue).ToString("0"), out intValue);
            }
            return intValue;
        }

        private static double m_dblToDouble(object p_objValue)
        {
            return (p_objValue == null || p_objValue == DBNull.Value) ? 0 : Convert.ToDouble(p_objValue);
        }
        #endregion

        #region 住院公共查询(与 217 clsCommonQuery 的同名方法相同)
        /// <summary>
        /// 科室所属区域: Flag 1 科室, 2 病区, 其他 两者
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptArea(IPrincipal p_objPrincipal, out DataTable dt, int Flag, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetDeptArea(p_objPrincipal, out dt, Flag, p_strHjalririaID);
        }

        /// <summary>
        /// 病区的床位与床上病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedinfoByNurseUnit(IPrincipal p_objPrincipal, string NurseUnit, int status, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetBedinfoByNurseUnit(p_objPrincipal, NurseUnit, status, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCate(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetOrderCate(p_objPrincipal, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的病人费别
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetPayTypeInfo(p_objPrincipal, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 科室的床位与床上病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedinfoByDeptID(IPrincipal p_objPrincipal, string DeptID, int status, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetBedinfoByDeptID(p_objPrincipal, DeptID, status, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 病区某床上病人的住院号
        /// </summary>
        [AutoComplete]
        public string m_strGetZyhByAreaAndBedID(IPrincipal p_objPrincipal, string AreaID, string BedID, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_strGetZyhByAreaAndBedID(p_objPrincipal, AreaID, BedID, p_strHjalririaID);
        }

        /// <summary>
        /// 按身份证号、住院号或登记号的住院登记
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientinfoByNO(IPrincipal p_objPrincipal, string no, out DataTable dt, int flag, int type, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetPatientinfoByNO(p_objPrincipal, no, out dt, flag, type, p_strHjalririaID);
        }

        /// <summary>
        /// 住院号所在的床号
        /// </summary>
        [AutoComplete]
        public long m_lngGetDedNo(IPrincipal p_objPrincipal, string no, ref string p_strBedNo, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetDedNo(p_objPrincipal, no, ref p_strBedNo, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的基本信息: 与医嘱录入的医嘱组服务(Ipd.Doctor.Svc clsBIHOrderGroupService)的同名方法相同
        /// </summary>
        [AutoComplete]
        public long m_lngGetBasicInfo(IPrincipal p_objPrincipal, string Registerid, out DataTable dtRecord, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderGroupService().m_lngGetBasicInfo(p_objPrincipal, Registerid, out dtRecord, p_strHjalririaID);
        }

        /// <summary>
        /// 收费员的票据号段
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvonoScope(IPrincipal p_objPrincipal, string p_strEmpID, string p_strtype, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetInvonoScope(p_objPrincipal, p_strEmpID, p_strtype, out p_dtbData, p_strHjalririaID);
        }

        /// <summary>
        /// 病区的床位(列同 m_lngGetBedinfoByNurseUnit)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedNoByAreadID(IPrincipal p_objPrincipal, string p_strAreadID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetBedinfoByNurseUnit(p_objPrincipal, p_strAreadID, 0, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 住院号最近一次住院的床位: registerid_chr, areaid_chr, bedid_chr, code_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedNoByInPatientID(IPrincipal p_objPrincipal, string p_strInPatientID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.areaid_chr, r.bedid_chr, b.code_chr
  from t_opr_bih_register r
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.inpatientid_chr = ? and r.hjalririaid_chr = ?
 order by r.inpatient_dat desc", out p_dtResult, p_strInPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 按医嘱 ID 查医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngFindOrderByID(IPrincipal p_objPrincipal, string ID, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.orderid_chr, a.registerid_chr, a.orderdicid_chr, a.name_vchr, a.executetype_int, a.status_int, a.recipeno_int,
       a.ordercateid_chr, a.execdeptid_chr, a.createareaid_chr, a.startdate_dat, a.stopdate_dat, a.doctorid_chr, a.doctor_vchr
  from t_opr_bih_order a
 where a.orderid_chr = ? and a.hjalririaid_chr = ?", out dt, ID, p_strHjalririaID);
        }

        /// <summary>
        /// 是否已预出院或出院(有有效的出院记录)
        /// </summary>
        [AutoComplete]
        public long m_blnIsPreOutState(IPrincipal p_objPrincipal, string p_strRegisterId, out bool p_blnRet, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(*) as leavecount from t_opr_bih_leave where registerid_chr = ? and status_int = 1", out dtbResult, p_strRegisterId);
            p_blnRet = lngRes > 0 && dtbResult.Rows.Count > 0 && Convert.ToInt32(dtbResult.Rows[0]["leavecount"]) > 0;
            return lngRes;
        }

        /// <summary>
        /// 人员角色(217 的同名查询)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpRole(IPrincipal p_objPrincipal, string EmpID, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetEmpRole(p_objPrincipal, EmpID, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 待确认的退药项目: 病人未确认完(已确认次数少于需确认次数)的退费申请的各项费用与退的数量
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemReturnComfirming(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.applyid_chr, d.pchargeid_chr, c.chargeitemid_chr, c.chargeitemname_chr, c.unitprice_dec, d.returnamount_dec,
       a.needcomfirmtimes_int, a.havecomfirmtimes_int, a.operdate_dat
  from t_opr_bih_itemreturnapply a, t_opr_bih_itemreturndetail d, t_opr_bih_patientcharge c
 where d.applyid_chr = a.applyid_chr and d.hjalririaid_chr = a.hjalririaid_chr
   and c.pchargeid_chr = d.pchargeid_chr and c.hjalririaid_chr = d.hjalririaid_chr
   and a.registerid_chr = ? and a.hjalririaid_chr = ?
   and nvl(a.havecomfirmtimes_int, 0) < nvl(a.needcomfirmtimes_int, 0)
 order by a.operdate_dat, a.applyid_chr, d.pchargeid_chr", out p_dtbResult, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 根据医嘱(医嘱字典)ID获取医嘱收费项目, 带该费别的自付比例(门诊收费的同名查询)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItemByOrderID(IPrincipal p_objPrincipal, string OrderID, string PayTypeID, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query().m_lngGetChargeItemByOrderID(OrderID, PayTypeID, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 已收费时获得新生儿信息(217 的同名查询)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBabyRegisterId(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbBabyInfo, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngGetBabyRegisterId(p_objPrincipal, p_strRegisterId, out p_dtbBabyInfo, p_strHjalririaID);
        }

        /// <summary>
        /// 出院结算检查: 1 已出院结算, 2 未出院, 0 已出院未结算
        /// </summary>
        [AutoComplete]
        public long m_lngCheckIsOutCharge(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsCommonQuery().m_lngCheckIsOutCharge(p_objPrincipal, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 支付方式(t_bse_paytype, 门诊收费与挂号同表): 状态为 p_intPayType 的 paytypeid_vchr, paytype_vchr("编号.名称")
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayType(int p_intPayType, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.paytypeid_vchr, t.paytype_vchr from t_bse_paytype t where t.status_int = ? order by t.paytype_vchr", out dt, p_intPayType);
        }

        /// <summary>
        /// 医保分类(t_aid_zalranextype, 收费项目的 inpinsurancetype_vchr 所指: 甲类/乙类/现金...): typeid_chr, typename_vchr, tsclbl
        /// </summary>
        [AutoComplete]
        public long m_getZALRANEXTYPE(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.typeid_chr, t.typename_vchr, t.usercode_chr, t.tsclbl from t_aid_zalranextype t where t.hjalririaid_chr = ? order by t.typeid_chr",
                out dt, p_strHjalririaID);
        }
        #endregion
    }
}
