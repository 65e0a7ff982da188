using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 网站缴费的查询：就诊人绑的诊疗卡、医院开通的点数与优惠券、点数规则与账户、充值卡与支付密码、网上专属收费员与发票号、订单、挂号资格
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 账户（手机号）的某就诊人在各医院绑的诊疗卡（hjalririaid_chr, patientcardid_vchr, 病人号 patientid_vchr, 医院名 ...）
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindCardListByPhoneWithVirtualPId(string p_strPhone, string p_strVpId, out DataTable dtResult)
        {
            return m_lngQuery(@"select f.phone_vchr, f.virtualpersonalid_vchr, f.name_vchr, f.patientcardid_vchr, f.hjalririaid_chr, f.isdefault,
                                       c.patientid_chr as patientid_vchr, h.hjalriria_name_chr
                                  from t_web_userbindcard f
                                  left join t_bse_patientcard c on c.patientcardid_chr = f.patientcardid_vchr and c.hjalririaid_chr = f.hjalririaid_chr
                                  left join t_bse_hjalririainfo h on h.hjalririaid_chr = f.hjalririaid_chr
                                 where f.phone_vchr = ? and f.virtualpersonalid_vchr = ?",
                out dtResult, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 医院是否开通意诊点数、优惠券（point_isopend, coupon_isopend：1 开通）
        /// </summary>
        [AutoComplete]
        public long m_intCheckHjalririaPointAndCouponStatus(string p_strHjalririaId, out DataTable p_dtResult)
        {
            return m_lngQuery("select t.points as point_isopend, t.coupon as coupon_isopend from t_web_hjalririawxtool t where t.hjalririaid_chr = ?",
                out p_dtResult, p_strHjalririaId);
        }

        /// <summary>
        /// 医院的点数规则：每次最多可用点数、多少点抵多少元、每次缴费可得点数，推荐有奖的点数
        /// </summary>
        [AutoComplete]
        public long m_lngGetBaseTaskByHjalririaId(string p_strHjalririaId, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select t.useuplimit, t.canusepoint_dec, t.deduction_dec, t.chargepoint_dec, t.registered_dec, t.recommender_dec, t.weixinreg_dec,
                                       t.recommendreg_dec, h.hjalriria_name_chr, h.logoimage
                                  from t_web_basetask t left join t_bse_hjalririainfo h on h.hjalririaid_chr = t.hjalririaid_chr where t.hjalririaid_chr = ?",
                out p_dtResult, p_strHjalririaId);
        }

        /// <summary>
        /// 就诊人在医院的点数（totalpoints）
        /// </summary>
        [AutoComplete]
        public long m_lngGetVPUserAccount(string p_strPhone, string p_strVpId, string p_strHjalririaId, out DataTable p_dtTable)
        {
            return m_lngQuery(@"select t.totalpoints from t_web_vpuseraccount t
                                 where t.phone_vchr = ? and t.virtualpersonalid_vchr = ? and t.hjalririaid_chr = ?",
                out p_dtTable, p_strPhone, p_strVpId, p_strHjalririaId);
        }

        /// <summary>
        /// 就诊人在医院的支付密码（paypwd_vchr：密码 MD5 各字节的十进制串）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientPayPwd(string p_strPhone, string p_strVpId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select f.paypwd_vchr from t_web_userbindcard f
                                 where f.phone_vchr = ? and f.virtualpersonalid_vchr = ? and f.hjalririaid_chr = ? and f.paypwd_vchr is not null",
                out p_dtResult, p_strPhone, p_strVpId, p_strHjalririaId);
        }

        /// <summary>
        /// 就诊人在医院还有余额的充值卡（denomination_dec 为余额）
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsableMoneyCard(string p_strPhone, string p_strVpId, string p_strHjalririaId, out DataTable p_dtMoneyCard)
        {
            return m_lngQuery(@"select u.id_vchr, u.userid_vchr, u.virtualpersonalid_vchr, u.moneyid_vchr, u.denomination_dec, u.remainder_dec,
                                       m.title_vchr, m.descpt_vchr, u.hjalririaid_vchr
                                  from t_web_usermoney u left join t_web_money m on m.id_vchr = u.moneyid_vchr
                                 where u.userid_vchr = ? and u.virtualpersonalid_vchr = ? and u.hjalririaid_vchr = ? and u.status_int = 1 and u.denomination_dec > 0",
                out p_dtMoneyCard, p_strPhone, p_strVpId, p_strHjalririaId);
        }

        /// <summary>
        /// 某张还有余额的充值卡
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsableMoneyCardById(string p_strPhone, string p_strVPId, string p_strCardId, string p_strHjalririaId, out DataTable p_dtTable)
        {
            return m_lngQuery(@"select u.id_vchr, u.userid_vchr, u.virtualpersonalid_vchr, u.moneyid_vchr, u.denomination_dec, u.remainder_dec
                                  from t_web_usermoney u
                                 where u.userid_vchr = ? and u.virtualpersonalid_vchr = ? and u.id_vchr = ? and u.hjalririaid_vchr = ?
                                   and u.status_int = 1 and u.denomination_dec > 0",
                out p_dtTable, p_strPhone, p_strVPId, p_strCardId, p_strHjalririaId);
        }

        /// <summary>
        /// 网上专属收费员（设置 t_sys_config WEB / EMPID）
        /// </summary>
        [AutoComplete]
        public long m_lngGetWebEmployee(string p_strHjalririaId, out string p_strEmployeeId)
        {
            DataTable dtbResult;
            long lngRes = m_lngQuery("select value_vchr from t_sys_config where type_vchr = 'WEB' and code_vchr = 'EMPID' and hjalririaid_chr = ? and status_int = 1",
                out dtbResult, p_strHjalririaId);
            p_strEmployeeId = lngRes > 0 && dtbResult.Rows.Count > 0 ? dtbResult.Rows[0][0].ToString().Trim() : "";
            return lngRes;
        }

        /// <summary>
        /// 网上收费的下一个发票号（JS 加 8 位序号）
        /// </summary>
        [AutoComplete]
        public long m_lngGetVirtualInvoiceNo(out string p_strInvoice)
        {
            DataTable dtbResult;
            long lngRes = m_lngQuery("select seq_web_invoiceno.nextval from dual", out dtbResult);
            p_strInvoice = lngRes > 0 && dtbResult.Rows.Count > 0 ? "JS" + dtbResult.Rows[0][0].ToString().PadLeft(8, '0') : "";
            return lngRes;
        }

        /// <summary>
        /// 某支付状态的网上订单（paystatus_int：1 下单待付，2 已付）
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderInfo(string p_strOrderno, string p_strHjalririaid, int p_intPayStatus, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select t.* from t_web_orderinfo t where t.orderno_vchr = ? and t.hjalririaid_vchr = ? and t.paystatus_int = ?",
                out p_dtResult, p_strOrderno, p_strHjalririaid, p_intPayStatus);
        }

        /// <summary>
        /// 医院的开关参数（t_sys_setting）
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysParam(string p_strHjalririaId, string p_strSettingParam, out int p_intSysSettingValue)
        {
            DataTable dtbResult;
            long lngRes = m_lngQuery("select setstatus_int from t_sys_setting where setid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strSettingParam, p_strHjalririaId);
            p_intSysSettingValue = lngRes > 0 && dtbResult.Rows.Count > 0 && dtbResult.Rows[0][0] != DBNull.Value ? Convert.ToInt32(dtbResult.Rows[0][0]) : 0;
            return lngRes;
        }

        /// <summary>
        /// 诊疗卡的病人能否挂该排班：同一医生、日期、时段已有未退的挂号时不能再挂（p_blnIsReg 为假）。
        /// 爽约停挂的名单不在此记，p_blnIsInBlackList 为假
        /// </summary>
        [AutoComplete]
        public long m_lngVerifyPatientRegAuth(string p_strPatientCardId, string p_strOpDrPlanId, string p_strHjalririaId, out bool p_blnIsReg, out bool p_blnIsInBlackList)
        {
            p_blnIsInBlackList = false;
            DataTable dtbResult;
            long lngRes = m_lngQuery(@"select count(1) from t_opr_patientregister r, t_opr_opdoctorplan t, t_bse_patientcard c
                                        where t.opdrplanid_chr = ? and t.hjalririaid_chr = ? and c.patientcardid_chr = ? and c.hjalririaid_chr = t.hjalririaid_chr
                                          and r.patientid_chr = c.patientid_chr and r.hjalririaid_chr = t.hjalririaid_chr and r.diagdoctor_chr = t.opdcotor_chr
                                          and r.bespeakdate_dat = t.plandate_dat and r.planperiod_chr = t.planperiod_chr and nvl(r.flag_int, 0) <> 3",
                out dtbResult, p_strOpDrPlanId, p_strHjalririaId, p_strPatientCardId);
            p_blnIsReg = lngRes > 0 && Convert.ToInt32(dtbResult.Rows[0][0]) == 0;
            return lngRes;
        }

        /// <summary>
        /// 手机号的账户ID（渠道相同的优先）
        /// </summary>
        [AutoComplete]
        public long m_lngGetAccountIDByPhone(string p_strPhone, string p_strHosChannelID, out string p_strAccountID)
        {
            DataTable dtbResult;
            long lngRes = m_lngQuery(@"select accountid_vchr from t_web_userbindinfo where phone_vchr = ?
                                        order by case when channel_vchr = ? then 0 else 1 end", out dtbResult, p_strPhone, p_strHosChannelID ?? "");
            p_strAccountID = lngRes > 0 && dtbResult.Rows.Count > 0 ? dtbResult.Rows[0][0].ToString() : "";
            return lngRes;
        }

        /// <summary>
        /// 账户在某公众号（appid）下的 openid
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpenId(string accountid, string appid, out DataTable dtResult)
        {
            return m_lngQuery("select openid_vchr from t_web_useropenid where accountid_vchr = ? and appid_vchr = ?", out dtResult, accountid, appid ?? "");
        }

        /// <summary>
        /// 挂号消息用：病人姓名、性别，排班的科室、医生，医院名
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterInfo(string p_strPatientId, string p_strOpDrPlanId, string p_strHjalriria, out string p_strPatientName, out string p_strPatientSex,
            out string p_strDeptName, out string p_strDoctorName, out string p_strHjalririaName)
        {
            DataTable dtbResult;
            long lngRes = m_lngQuery(@"select p.lastname_vchr, p.sex_chr, d.deptname_vchr, e.lastname_vchr as doctorname, h.hjalriria_name_chr
                                         from t_opr_opdoctorplan t
                                         left join t_bse_patient p on p.patientid_chr = ? and p.hjalririaid_chr = t.hjalririaid_chr
                                         left join t_bse_deptdesc d on d.deptid_chr = t.opdept_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                         left join t_bse_employee e on e.empid_chr = t.opdcotor_chr and e.hjalririaid_chr = t.hjalririaid_chr
                                         left join t_bse_hjalririainfo h on h.hjalririaid_chr = t.hjalririaid_chr
                                        where t.opdrplanid_chr = ? and t.hjalririaid_chr = ?", out dtbResult, p_strPatientId, p_strOpDrPlanId, p_strHjalriria);
            DataRow dr = lngRes > 0 && dtbResult.Rows.Count > 0 ? dtbResult.Rows[0] : null;
            p_strPatientName = dr == null ? "" : dr["lastname_vchr"].ToString();
            p_strPatientSex = dr == null ? "" : dr["sex_chr"].ToString();
            p_strDeptName = dr == null ? "" : dr["deptname_vchr"].ToString();
            p_strDoctorName = dr == null ? "" : dr["doctorname"].ToString();
            p_strHjalririaName = dr == null ? "" : dr["hjalriria_name_chr"].ToString();
            return lngRes;
        }
        /// <summary>
        /// 账户的某就诊人在各医院（绑的诊疗卡）某些状态的处方（pstauts_int：4 医生开出待缴，2 已缴）：医院、开单日期、医生、科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeListWithRecipeFlag(string p_strPhone, string p_strVpId, int[] p_intflags, out DataTable p_dtRecipeList)
        {
            object[] objParams = new object[p_intflags.Length + 2];
            objParams[0] = p_strPhone;
            objParams[1] = p_strVpId;
            Array.Copy(Array.ConvertAll(p_intflags, x => (object)x), 0, objParams, 2, p_intflags.Length);
            return m_lngQuery(@"select r.outpatrecipeid_chr, r.hjalririaid_chr, h.hjalriria_name_chr, nvl(r.recipeorgdate_dat, r.createdate_dat) as recipeorgdate_dat,
                                       e.lastname_vchr as doctorname_chr, d.deptname_vchr, r.pstauts_int, r.createdate_dat, nvl(r.recorddate_dat, r.createdate_dat) as recorddate_dat
                                  from t_web_userbindcard f
                                  join t_bse_patientcard c on c.patientcardid_chr = f.patientcardid_vchr and c.hjalririaid_chr = f.hjalririaid_chr
                                  join t_opr_outpatientrecipe r on r.patientid_chr = c.patientid_chr and r.hjalririaid_chr = c.hjalririaid_chr
                                  left join t_bse_hjalririainfo h on h.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_employee e on e.empid_chr = r.diagdr_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                 where f.phone_vchr = ? and f.virtualpersonalid_vchr = ?
                                   and r.pstauts_int in (" + string.Join(", ", Array.ConvertAll(p_intflags, x => "?")) + @")
                                 order by r.createdate_dat desc",
                out p_dtRecipeList, objParams);
        }

        /// <summary>
        /// 网上挂号的订单（按挂号ID）：订单号、支付状态、微信交易号与商户订单号、下单微信用户，挂号的病人、诊疗卡、挂号号、挂号时间与时段，
        /// 病人名、科室名、医生名（网上取消挂号时核对）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterOrderInfoByHjalririaID(string p_strRegNO, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select o.orderno_vchr, o.paystatus_int, o.wxtransactionid_vchr, o.wxouttradeno_vchr, o.weixinopenid_vchr, o.totalmoney_dec,
                                       r.registerid_chr, r.registerno_chr, r.patientid_chr, r.patientcardid_chr, r.registerdate_dat, r.planperiod_chr as registerop_vchr,
                                       p.lastname_vchr as patientname, d.deptname_vchr, e.lastname_vchr as doctorname
                                  from t_web_orderinfo o
                                  join t_opr_patientregister r on r.registerid_chr = o.registerid_chr and r.hjalririaid_chr = o.hjalririaid_vchr
                                  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr
                                  left join t_bse_employee e on e.empid_chr = r.diagdoctor_chr
                                 where o.registerid_chr = ? and o.hjalririaid_vchr = ?",
                out p_dtbResult, p_strRegNO, p_strHjalririaID);
        }

        /// <summary>
        /// 持有某角色（按角色名）的员工（取员工号最小的一个），没有时为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpIDByRole(string p_strRoleName, out string p_strEmpID, string p_strHjalririaID)
        {
            p_strEmpID = "";
            DataTable dtbEmp;
            long lngRes = m_lngQuery(@"select min(m.empid_chr) as empid_chr
                                         from t_sys_emprolemap m, t_sys_role r
                                        where r.roleid_chr = m.roleid_chr and r.hjalririaid_chr = m.hjalririaid_chr
                                          and r.name_vchr = ? and m.hjalririaid_chr = ?", out dtbEmp, p_strRoleName, p_strHjalririaID);
            if (lngRes > 0 && dtbEmp.Rows.Count > 0)
            {
                p_strEmpID = dtbEmp.Rows[0]["empid_chr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 处方缴费订单的通知内容：就诊人名、订单处方的科室与医生（逗号连）、付款时间、医院名
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpdChargeInfo(string p_strOrderNo, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select t.orderno_vchr, t.paytime_dat, t.paymoney_dec, h.hjalriria_name_chr,
                                       (select min(b.name_vchr) from t_web_userbindcard b
                                         where b.phone_vchr = t.phone_vchr and b.virtualpersonalid_vchr = t.virtualpersonalid_vchr) as name_vchr,
                                       (select string_agg(distinct d.deptname_vchr, ',') from t_opr_outpatientrecipe r
                                          join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                         where r.hjalririaid_chr = t.hjalririaid_vchr and ',' || t.outpatientrecipelist_vchr || ',' like '%,' || r.outpatrecipeid_chr || ',%') as deptnamelist,
                                       (select string_agg(distinct e.lastname_vchr, ',') from t_opr_outpatientrecipe r
                                          join t_bse_employee e on e.empid_chr = r.diagdr_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                         where r.hjalririaid_chr = t.hjalririaid_vchr and ',' || t.outpatientrecipelist_vchr || ',' like '%,' || r.outpatrecipeid_chr || ',%') as doctornamelist
                                  from t_web_orderinfo t
                                  left join t_bse_hjalririainfo h on h.hjalririaid_chr = t.hjalririaid_vchr
                                 where t.orderno_vchr = ? and t.hjalririaid_vchr = ?",
                out p_dtResult, p_strOrderNo, p_strHjalririaId);
        }

        /// <summary>
        /// 网上买充值卡的已付订单的通知内容：订单买到的卡（卡号即订单号）及面额、就诊人名、账户在医院的总额、购买时间、医院名
        /// </summary>
        [AutoComplete]
        public long m_lngGetBuyCardInfo(string p_strOrderNo, string p_strHjalriria, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select t.orderno_vchr, u.id_vchr as usermoneyid_vchr, u.denomination_dec, t.paytime_dat as buytime_dat, h.hjalriria_name_chr,
                                       (select min(b.name_vchr) from t_web_userbindcard b
                                         where b.phone_vchr = t.phone_vchr and b.virtualpersonalid_vchr = t.virtualpersonalid_vchr) as name_vchr,
                                       a.totalaccount_dec
                                  from t_web_orderinfo t
                                  join t_web_usermoney u on u.id_vchr = t.orderno_vchr and u.hjalririaid_vchr = t.hjalririaid_vchr
                                  left join t_web_useraccount a on a.userid_vchr = t.phone_vchr and a.hjalririaid_vchr = t.hjalririaid_vchr
                                  left join t_bse_hjalririainfo h on h.hjalririaid_chr = t.hjalririaid_vchr
                                 where t.orderno_vchr = ? and t.hjalririaid_vchr = ? and t.type_int = 2 and t.paystatus_int = 2",
                out p_dtResult, p_strOrderNo, p_strHjalriria);
        }

        /// <summary>
        /// 已缴处方的收费信息（病人、身份、医生职称、挂号、处方类型……），与门诊收费核对待缴处方时所取的相同，但不论处方状态；有表即为 true
        /// </summary>
        [AutoComplete]
        public bool m_blnGetPayedRecipeInfo(System.Collections.ArrayList OutPatientRecipe_VOArr, string p_strHjalririaID, out DataTable dtbResult)
        {
            bool blnSeveralTimes;
            new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query().m_blnVerifyRecipeStatus(OutPatientRecipe_VOArr, p_strHjalririaID, out dtbResult, out blnSeveralTimes);
            return dtbResult != null;
        }

        /// <summary>
        /// 已缴（状态 2）处方的主记录，含开方方式 createtype_int（0 医生开方）
        /// </summary>
        [AutoComplete]
        public long m_lngFindPayedRecipeByRecNo(string p_strHjalririaId, string p_strRecipeNo, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select a.outpatrecipeid_chr, a.patientid_chr, a.createdate_dat, a.registerid_chr, a.diagdr_chr, a.diagdept_chr, a.pstauts_int,
                                       a.recipeflag_int, a.paytypeid_chr, a.type_int, a.createtype_int, a.greenflag_int
                                  from t_opr_outpatientrecipe a
                                 where a.hjalririaid_chr = ? and a.outpatrecipeid_chr = ? and a.pstauts_int = 2",
                out p_dtbResult, p_strHjalririaId, p_strRecipeNo);
        }
    }
}
