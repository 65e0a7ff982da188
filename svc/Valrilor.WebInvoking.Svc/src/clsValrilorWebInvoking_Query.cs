using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.ElecHealthCode.Svc;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 网站（微信公众号）查询：可预约科室、医生排班(t_opr_opdoctorplan)、已挂序号、挂号费用，网站账户绑定的病人
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsValrilorWebInvoking_Query : clsSvc_ElecHealthCodeBase
    {
        /// <summary>
        /// 排班的列：医生、科室、挂号类型，挂号费 ghmoney 为该挂号类型第一种身份的各项费用合计
        /// </summary>
        private const string c_strPlanSelect = @"select t.opdrplanid_chr, to_char(t.plandate_dat, 'yyyy-mm-dd') as plandate, t.plandate_dat,
       t.planperiod_chr, t.starttime_chr, t.endtime_chr, t.timeinterval_vchr, t.onlineview_vchr as onlineview, t.maxdiagtimes_int,
       t.optimes_int, t.opaddress_vchr, t.status_int, t.allowappoint_int, t.opdcotor_chr, e.empno_chr, e.lastname_vchr, e.sex_chr,
       e.technicalrank_chr, e.experience_vchr, t.opdept_chr, d.deptname_vchr, t.registertypeid_chr, r.registertypename_vchr,
       (select sum(g.payment_mny * g.discount_dec) from t_bse_registerdetail g
         where g.registertypeid_chr = t.registertypeid_chr and g.hjalririaid_chr = t.hjalririaid_chr
           and g.paytypeid_chr = (select min(h.paytypeid_chr) from t_bse_registerdetail h
                                   where h.registertypeid_chr = t.registertypeid_chr and h.hjalririaid_chr = t.hjalririaid_chr)) as ghmoney
  from t_opr_opdoctorplan t
  left join t_bse_employee e on e.empid_chr = t.opdcotor_chr and e.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = t.opdept_chr and d.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_registertype r on r.registertypeid_chr = t.registertypeid_chr and r.hjalririaid_chr = t.hjalririaid_chr
 where t.hjalririaid_chr = ?";

        /// <summary>
        /// 排班日期条件：给日期(yyyy-mm-dd)为当天，不给为今天起一周
        /// </summary>
        private static string m_strDateWhere(string p_strDate, List<object> p_lstParam)
        {
            if (string.IsNullOrEmpty(p_strDate))
            {
                return " and t.plandate_dat >= trunc(sysdate) and t.plandate_dat < trunc(sysdate) + 7";
            }
            p_lstParam.Add(Convert.ToDateTime(p_strDate).ToString("yyyy-MM-dd"));
            return " and t.plandate_dat = to_date(?, 'yyyy-mm-dd')";
        }

        /// <summary>
        /// 医生排班（日期空为今天起一周；医生、时段空时不过滤）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocPlan(string date, string hjalririaid, string empid, out List<clsOPDoctorPlan_VO> list, string planperiod = "")
        {
            list = new List<clsOPDoctorPlan_VO>();
            DataTable dtbResult;
            long lngRes = m_lngQueryPlan(date, hjalririaid, empid, "", planperiod, out dtbResult);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsOPDoctorPlan_VO objPlan = new clsOPDoctorPlan_VO();
                objPlan.m_strOPDrPlanID = m_strText(dr, "opdrplanid_chr");
                objPlan.m_strPlanDate = m_strText(dr, "plandate");
                objPlan.m_strPlanPeriod = m_strText(dr, "planperiod_chr");
                objPlan.m_strStartTime = m_strText(dr, "starttime_chr");
                objPlan.m_strEndTime = m_strText(dr, "endtime_chr");
                objPlan.m_strTimeInterval = m_strText(dr, "timeinterval_vchr");
                objPlan.m_strOnlineView = m_strText(dr, "onlineview");
                int.TryParse(m_strText(dr, "maxdiagtimes_int"), out objPlan.m_intMaxDiagTimes);
                objPlan.m_strOPTIMES = m_strText(dr, "optimes_int");
                objPlan.m_strOPAddress = m_strText(dr, "opaddress_vchr");
                int.TryParse(m_strText(dr, "status_int"), out objPlan.m_intStatus);
                int.TryParse(m_strText(dr, "allowappoint_int"), out objPlan.m_intAllowAppoint);
                objPlan.m_objOPDoctor = new clsEmployeeVO();
                objPlan.m_objOPDoctor.strEmpID = m_strText(dr, "opdcotor_chr");
                objPlan.m_objOPDoctor.strEmpNO = m_strText(dr, "empno_chr");
                objPlan.m_objOPDoctor.strLastName = m_strText(dr, "lastname_vchr");
                objPlan.m_objOPDoctor.strSex = m_strText(dr, "sex_chr");
                objPlan.m_objOPDoctor.strTechnicalRank = m_strText(dr, "technicalrank_chr");
                objPlan.m_objOPDoctor.strExperience = m_strText(dr, "experience_vchr");
                objPlan.m_objOPDept = new clsDepartmentVO();
                objPlan.m_objOPDept.strDeptID = m_strText(dr, "opdept_chr");
                objPlan.m_objOPDept.strDeptName = m_strText(dr, "deptname_vchr");
                objPlan.m_objRegisterType = new clsRegisterType_VO();
                objPlan.m_objRegisterType.m_strRegisterTypeID = m_strText(dr, "registertypeid_chr");
                objPlan.m_objRegisterType.m_strRegisterTypeName = m_strText(dr, "registertypename_vchr");
                list.Add(objPlan);
            }
            return lngRes;
        }

        /// <summary>
        /// 医生某天在某科室的排班表
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocPlan(string date, string hjalririaid, string empid, out DataTable dtResult, string accountid, string strDeptIdId, string planperiod = "")
        {
            return m_lngQueryPlan(date, hjalririaid, empid, strDeptIdId, planperiod, out dtResult);
        }

        private long m_lngQueryPlan(string p_strDate, string p_strHjalririaID, string p_strEmpID, string p_strDeptID, string p_strPeriod, out DataTable p_dtbResult)
        {
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            string strSQL = c_strPlanSelect + m_strDateWhere(p_strDate, lstParam);
            if (!string.IsNullOrEmpty(p_strEmpID))
            {
                strSQL += " and t.opdcotor_chr = ?";
                lstParam.Add(p_strEmpID);
            }
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                strSQL += " and t.opdept_chr = ?";
                lstParam.Add(p_strDeptID);
            }
            if (!string.IsNullOrEmpty(p_strPeriod))
            {
                strSQL += " and t.planperiod_chr = ?";
                lstParam.Add(p_strPeriod);
            }
            return m_lngQuery(strSQL + " order by t.plandate_dat, t.starttime_chr, t.opdcotor_chr", out p_dtbResult, lstParam.ToArray());
        }

        /// <summary>
        /// 科室今天起的排班
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDoctorPlanByDeptID(string p_strDeptID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQuery(c_strPlanSelect + " and t.opdept_chr = ? and t.plandate_dat >= trunc(sysdate) order by t.plandate_dat, t.starttime_chr",
                out p_dtbResult, p_strHjalririaID, p_strDeptID);
        }

        /// <summary>
        /// 今天起有排班的科室及其上级科室（deptid_chr, deptname_vchr, parentid，lastname_vchr 排班医生之一，预约首页的医生搜索用）
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpDoctorPlanDeptByHjalririaID(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strSQL = @"select d.deptid_chr, d.deptname_vchr, d.parentid,
                                     (select min(e.lastname_vchr) from t_opr_opdoctorplan t, t_bse_employee e
                                       where t.opdept_chr = d.deptid_chr and t.hjalririaid_chr = d.hjalririaid_chr and t.plandate_dat >= trunc(sysdate)
                                         and e.empid_chr = t.opdcotor_chr and e.hjalririaid_chr = t.hjalririaid_chr) as lastname_vchr
                                from t_bse_deptdesc d
                               where d.hjalririaid_chr = ?
                                 and (d.deptid_chr in (select t.opdept_chr from t_opr_opdoctorplan t
                                                        where t.hjalririaid_chr = d.hjalririaid_chr and t.plandate_dat >= trunc(sysdate))
                                      or d.deptid_chr in (select c.parentid from t_bse_deptdesc c, t_opr_opdoctorplan t
                                                           where c.deptid_chr = t.opdept_chr and c.hjalririaid_chr = t.hjalririaid_chr
                                                             and t.hjalririaid_chr = d.hjalririaid_chr and t.plandate_dat >= trunc(sysdate)))
                               order by d.deptid_chr";
            return m_lngQuery(strSQL, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 医生某天某时段已挂出的序号（退号的不算）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocReserveNo(DateTime yydate, string period, string empId, string p_strHjalririaID, out List<string> p_lstReserveNo)
        {
            p_lstReserveNo = new List<string>();
            DataTable dtbResult;
            long lngRes = m_lngQuery(@"select a.seqid_chr from t_opr_patientregister a
                                        where a.hjalririaid_chr = ? and a.diagdoctor_chr = ? and a.planperiod_chr = ?
                                          and trunc(nvl(a.bespeakdate_dat, a.registerdate_dat)) = to_date(?, 'yyyy-mm-dd')
                                          and nvl(a.flag_int, 0) <> 3 and a.seqid_chr is not null",
                out dtbResult, p_strHjalririaID, empId, period, yydate.ToString("yyyy-MM-dd"));
            if (lngRes > 0 && dtbResult != null)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_lstReserveNo.Add(dr["seqid_chr"].ToString().Trim());
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 科室某天（MM-dd，空为今天起一周）出诊的医生，每个排班一行：挂号费、号数(最大诊次)、已挂数、结束时间
        /// </summary>
        [AutoComplete]
        public long m_lngDoctorList(string accountid, string hjalririaid, string deptid, out DataTable dtResult, string day = "")
        {
            List<object> lstParam = new List<object>();
            lstParam.Add(hjalririaid);
            lstParam.Add(deptid);
            string strDate = string.IsNullOrEmpty(day) ? "" : DateTime.Now.Year + "-" + day;
            string strSQL = @"select p.opdcotor_chr as empid_chr, p.empno_chr, p.lastname_vchr as emplastname, p.sex_chr, p.technicalrank_chr,
                                     nvl(p.ghmoney, 0) as ghmoney, nvl(p.maxdiagtimes_int, 0) as timenum, p.endtime_chr as last_endtime_chr,
                                     (select count(1) from t_opr_patientregister a
                                       where a.hjalririaid_chr = ? and a.diagdoctor_chr = p.opdcotor_chr and a.planperiod_chr = p.planperiod_chr
                                         and trunc(nvl(a.bespeakdate_dat, a.registerdate_dat)) = p.plandate_dat and nvl(a.flag_int, 0) <> 3) as hadappointmencount,
                                     null as faceimage
                                from (" + c_strPlanSelect + " and t.opdept_chr = ?" + m_strDateWhere(strDate, lstParam) + @") p
                               order by p.plandate_dat, p.starttime_chr";
            lstParam.Insert(0, hjalririaid);
            return m_lngQuery(strSQL, out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 医生（按员工ID或工号）：编号、姓名、性别、职称、简介；库里没有医生照片
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorByEmpId(out DataTable p_dtRecord, string p_strEmpId, string p_strHjalririaID)
        {
            return m_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.sex_chr, e.technicalrank_chr, e.experience_vchr, null as faceimage
                                  from t_bse_employee e
                                 where e.hjalririaid_chr = ? and (e.empid_chr = ? or e.empno_chr = ?)",
                out p_dtRecord, p_strHjalririaID, p_strEmpId, p_strEmpId);
        }

        /// <summary>
        /// 医生今天起有排班的科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorDeptList(string p_strDocotorId, string p_strHjalririaId, out DataTable p_dtTable)
        {
            return m_lngQuery(@"select distinct d.deptid_chr, d.deptname_vchr
                                  from t_opr_opdoctorplan t, t_bse_deptdesc d
                                 where d.deptid_chr = t.opdept_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                   and t.hjalririaid_chr = ? and t.opdcotor_chr = ? and t.plandate_dat >= trunc(sysdate)
                                 order by d.deptid_chr",
                out p_dtTable, p_strHjalririaId, p_strDocotorId);
        }

        /// <summary>
        /// 排班的挂号费用明细（按病人身份）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegChargeByDept(string p_strHjalririaID, out clsRegisterPay[] objResult, string p_strPaytypeId, string p_strOpdrplanid, string p_strDcotorId, string p_strDept)
        {
            return m_lngGetPlanCharge(p_strHjalririaID, p_strOpdrplanid, "?", p_strPaytypeId ?? "", out objResult);
        }

        /// <summary>
        /// 排班的挂号费用明细（没有病人身份时取该挂号类型的第一种身份）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegChargeByDeptNoPaytypeId(string p_strHjalririaID, out clsRegisterPay[] objResult, string p_strPaytypeId, string p_strPlanId, string p_strDcotorId, string p_strDept)
        {
            return m_lngGetPlanCharge(p_strHjalririaID, p_strPlanId,
                "(select min(h.paytypeid_chr) from t_bse_registerdetail h where h.registertypeid_chr = a.registertypeid_chr and h.hjalririaid_chr = a.hjalririaid_chr)",
                null, out objResult);
        }

        private long m_lngGetPlanCharge(string p_strHjalririaID, string p_strPlanID, string p_strPayTypeExpr, string p_strPayTypeID, out clsRegisterPay[] p_objResult)
        {
            p_objResult = new clsRegisterPay[0];
            string strSQL = @"select a.registertypeid_chr, b.registertypename_vchr, a.chargeid_chr, c.chargename_chr,
                                     a.paytypeid_chr, d.paytypename_vchr, a.payment_mny, a.discount_dec, c.memo_vchr
                                from t_bse_registerdetail a, t_bse_registertype b, t_bse_registerchargetype c, t_bse_patientpaytype d, t_opr_opdoctorplan t
                               where a.registertypeid_chr = b.registertypeid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                 and a.chargeid_chr = c.chargeid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                                 and a.paytypeid_chr = d.paytypeid_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                 and t.registertypeid_chr = a.registertypeid_chr and t.hjalririaid_chr = a.hjalririaid_chr
                                 and t.opdrplanid_chr = ? and a.hjalririaid_chr = ? and a.paytypeid_chr = " + p_strPayTypeExpr + @"
                               order by a.chargeid_chr";
            DataTable dtbResult;
            long lngRes = p_strPayTypeID == null ? m_lngQuery(strSQL, out dtbResult, p_strPlanID, p_strHjalririaID)
                                                 : m_lngQuery(strSQL, out dtbResult, p_strPlanID, p_strHjalririaID, p_strPayTypeID);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            p_objResult = new clsRegisterPay[dtbResult.Rows.Count];
            for (int i = 0; i < p_objResult.Length; i++)
            {
                DataRow dr = dtbResult.Rows[i];
                p_objResult[i] = new clsRegisterPay();
                p_objResult[i].m_strREGISTERTYPEID_CHR = m_strText(dr, "registertypeid_chr");
                p_objResult[i].m_strREGISTERTYPENAME_VCHR = m_strText(dr, "registertypename_vchr");
                p_objResult[i].m_strCHARGEID_CHR = m_strText(dr, "chargeid_chr");
                p_objResult[i].m_strCHARGENAME_CHR = m_strText(dr, "chargename_chr");
                p_objResult[i].m_strPAYTYPEID_CHR = m_strText(dr, "paytypeid_chr");
                p_objResult[i].m_strPAYTYPENAME_VCHR = m_strText(dr, "paytypename_vchr");
                p_objResult[i].m_dblPAYMENT_MNY = dr["payment_mny"] == DBNull.Value ? 0 : Convert.ToDouble(dr["payment_mny"]);
                p_objResult[i].m_fltDISCOUNT_DEC = dr["discount_dec"] == DBNull.Value ? 1 : Convert.ToSingle(dr["discount_dec"]);
                p_objResult[i].m_strMEMO_VCHR = m_strText(dr, "memo_vchr");
            }
            return lngRes;
        }

        /// <summary>
        /// 网站账户（手机号）的默认就诊人（virtualpersonalid_vchr, name_vchr）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefaultPatient(string p_strPhone, out DataTable dtResult)
        {
            return m_lngQuery(@"select f.virtualpersonalid_vchr, f.name_vchr, f.patientcardid_vchr, f.hjalririaid_chr
                                  from t_web_userbindcard f
                                 where f.phone_vchr = ? and f.isdefault = 1",
                out dtResult, p_strPhone);
        }

        /// <summary>
        /// 员工持有的网上退款角色（角色名 微信退款）
        /// </summary>
        [AutoComplete]
        public long m_lngVerifyEmpAuth(string p_strOprId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select r.roleid_chr, r.name_vchr
                                  from t_sys_emprolemap m, t_sys_role r
                                 where r.roleid_chr = m.roleid_chr and r.hjalririaid_chr = m.hjalririaid_chr
                                   and m.empid_chr = ? and m.hjalririaid_chr = ? and r.name_vchr = '微信退款'",
                out p_dtResult, p_strOprId, p_strHjalririaId);
        }

        /// <summary>
        /// 网上订单，不筛选支付状态（paystatus_int：2 已付，-1 已退款）
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderInfo(string p_strOrderno, string p_strHjalririaid, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select t.* from t_web_orderinfo t where t.orderno_vchr = ? and t.hjalririaid_vchr = ?",
                out p_dtResult, p_strOrderno, p_strHjalririaid);
        }

        /// <summary>
        /// 订单的退款信息：医院名、下单微信用户、退款时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetWxRefundInfo(string p_strOrderNo, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select t.orderno_vchr, t.weixinopenid_vchr, t.wxrefundtime_dat, h.hjalriria_name_chr
                                  from t_web_orderinfo t
                                  left join t_bse_hjalririainfo h on h.hjalririaid_chr = t.hjalririaid_vchr
                                 where t.orderno_vchr = ? and t.hjalririaid_vchr = ?",
                out p_dtResult, p_strOrderNo, p_strHjalririaId);
        }

        /// <summary>
        /// 网站账户登录：手机号的账户(t_web_userbindinfo)与密码(页面传来的 MD5 串)相符时通过，带回账户ID
        /// </summary>
        [AutoComplete]
        public long m_lngWXLogin(jalmeDor.Valrilor.ValueObject.clsWXLoginVO p_objData, out jalmeDor.Valrilor.ValueObject.clsWXCheckDataVO p_objResult)
        {
            p_objResult = new jalmeDor.Valrilor.ValueObject.clsWXCheckDataVO();
            DataTable dtbAccount;
            long lngRes = m_lngQuery("select accountid_vchr, password_vchr from t_web_userbindinfo where phone_vchr = ?", out dtbAccount, p_objData.m_strPhone);
            if (lngRes <= 0 || dtbAccount == null)
                return lngRes;
            if (dtbAccount.Rows.Count == 0)
            {
                p_objResult.m_strMessage = "该手机号还没有注册";
            }
            else if (m_strText(dtbAccount.Rows[0], "password_vchr") != p_objData.m_strPassword)
            {
                p_objResult.m_strMessage = "密码错误";
            }
            else
            {
                p_objResult.m_blnResult = true;
                p_objResult.m_strAccountID = m_strText(dtbAccount.Rows[0], "accountid_vchr");
            }
            return lngRes;
        }

        /// <summary>
        /// 手机号的网站账户与绑定的微信（状态 p_intStatus 为 0 时不限）
        /// </summary>
        [AutoComplete]
        public long m_lngGetWXBindInfoByPhoneNo(string p_strPhoneNo, int p_intStatus, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select t.accountid_vchr, t.phone_vchr, t.wxid_vchr, t.wxname_vchr, t.wximage_vchr, t.channel_vchr, t.status_int
                                  from t_web_userbindinfo t where t.phone_vchr = ? and (? = 0 or t.status_int = ?)",
                out p_dtbResult, p_strPhoneNo, p_intStatus, p_intStatus);
        }

        private const string c_strHjalririaSelect = @"select h.hjalririaid_chr, h.hjalriria_name_chr, h.address_vchr, h.phone_number_chr, h.hjalririaimage, h.logoimage,
       (select string_agg(s.specialty_vchr, ',') from t_web_hjalriria_specialty s where s.hjalririaid_chr = h.hjalririaid_chr) as specialty
  from t_bse_hjalririainfo h
 where nvl(h.status_int, 1) = 1";

        /// <summary>
        /// 网站上的医院
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaList(out DataTable dtResult)
        {
            return m_lngQuery(c_strHjalririaSelect + " order by h.hjalririaid_chr", out dtResult);
        }

        /// <summary>
        /// 医院列表（带地址、电话、特色专科、图片）
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaInfoList(out DataTable dtResult)
        {
            return m_lngQuery(c_strHjalririaSelect + " order by h.hjalririaid_chr", out dtResult);
        }

        /// <summary>
        /// 账户的就诊人绑定了就诊卡的医院（网站首页的医院列表把它们排在前面）
        /// </summary>
        [AutoComplete]
        public long m_lngGetVisitedHjalririaInfoList(string p_strAccountID, out DataTable p_dtbResult)
        {
            return m_lngQuery(c_strHjalririaSelect + " and h.hjalririaid_chr in (select b.hjalririaid_chr from t_web_userbindcard b where b.phone_vchr = ?) order by h.hjalririaid_chr",
                out p_dtbResult, p_strAccountID);
        }

        /// <summary>
        /// 一个医院的信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaInfo(string p_strHjalririaId, out DataTable p_dtHosptialInfo)
        {
            return m_lngQuery(c_strHjalririaSelect + " and h.hjalririaid_chr = ?", out p_dtHosptialInfo, p_strHjalririaId);
        }

        /// <summary>
        /// 医院在网站上开通的服务：优惠券、积分、奖励、充值卡（1 开通）
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaOpenedWxToolService(string p_strHjalririaId, out DataTable p_dtOpenService)
        {
            return m_lngQuery("select t.coupon, t.points, t.awards, t.recharge from t_web_hjalririawxtool t where t.hjalririaid_chr = ?",
                out p_dtOpenService, p_strHjalririaId);
        }

        /// <summary>
        /// 医院在售的充值卡（在有效期内）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRechargeCardList(string p_strHjalririaId, out DataTable dtResult)
        {
            return m_lngQuery(@"select t.id_vchr, t.hjalririaid_vchr as hjalririaid_chr, t.title_vchr, t.descpt_vchr, t.denomination_dec, t.price_dec,
                                       t.validitystarttime_dtm, t.validityendtime_dtm
                                  from t_web_money t
                                 where t.hjalririaid_vchr = ? and nvl(t.status_int, 1) = 1
                                   and (t.validityendtime_dtm is null or t.validityendtime_dtm >= trunc(sysdate))
                                 order by t.price_dec",
                out dtResult, p_strHjalririaId);
        }

        /// <summary>
        /// 账户收藏的这位医生（有行即已收藏）
        /// </summary>
        [AutoComplete]
        public long m_lngGetMyCollectDoctor(string p_strPhone, string p_strDoctorId, string p_strHjalririaId, out DataTable p_dtMyCollect)
        {
            return m_lngQuery("select id_vchr, doctorid_chr, hjalririaid_chr, createtime from t_web_mycollectdoctor where phone_vchr = ? and doctorid_chr = ? and hjalririaid_chr = ?",
                out p_dtMyCollect, p_strPhone, p_strDoctorId, p_strHjalririaId);
        }

        private static string m_strText(DataRow p_dr, string p_strColumn)
        {
            return (m_strValue(p_dr, p_strColumn) ?? string.Empty).Trim();
        }
    }
}
