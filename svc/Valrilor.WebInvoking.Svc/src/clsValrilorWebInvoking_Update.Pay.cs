using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 网站缴费的写入：网上挂号结账（挂号、挂号费用、已付订单、充值卡余额、意诊点数）与微信下单时存的待付订单
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 网上挂号结账：排班的该序号已被挂出（未退）时不挂，返回 -1。挂号记在网上专属收费员名下，费用按病人身份取挂号类型的各项（工本费不收）；
        /// 订单记为已付（新订单插入，微信下单时存的待付订单改为已付）；用掉的充值卡余额写回；点数减去用掉的、加上应得的（就诊人有点数账户时）。
        /// 优惠券不在此记。
        /// </summary>
        [AutoComplete]
        public long m_lngPatientRegister(string p_strInvoiceNo, string p_strPatientId, string p_strPayCount, string p_strScheduleId, string p_strPayType, string p_strBenefittype,
            string p_strEmpId, string p_strHjalririaId, ArrayList p_arrCouponList, DataTable p_dtUserCard, int p_intUsePointSum, DataTable p_dtOrderInfo,
            out string p_strREGISTERID, decimal p_decCangetByuse, bool p_blnIsNewOrder, string appointmenttype = "0")
        {
            p_strREGISTERID = "";
            DataTable dtbPlan;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.plandate_dat, t.planperiod_chr, t.opdcotor_chr, t.opdept_chr, t.registertypeid_chr,
                                                                  (select count(1) from t_opr_patientregister r
                                                                    where r.hjalririaid_chr = t.hjalririaid_chr and r.diagdoctor_chr = t.opdcotor_chr
                                                                      and r.bespeakdate_dat = t.plandate_dat and r.planperiod_chr = t.planperiod_chr
                                                                      and r.seqid_chr = ? and nvl(r.flag_int, 0) <> 3) as taken
                                                             from t_opr_opdoctorplan t where t.opdrplanid_chr = ? and t.hjalririaid_chr = ?",
                out dtbPlan, p_strPayCount, p_strScheduleId, p_strHjalririaId);
            if (lngRes <= 0 || dtbPlan.Rows.Count == 0 || Convert.ToInt32(dtbPlan.Rows[0]["taken"]) > 0)
            {
                return -1;
            }
            DataRow drPlan = dtbPlan.Rows[0];
            DataTable dtbID;
            clsParameterSqlTool.s_lngQuery("select seq_oppateintregister.nextval from dual", out dtbID);
            string strRegisterID = dtbID.Rows[0][0].ToString();
            DataRow drOrder = p_dtOrderInfo.Rows[0];
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregister
                        (registerid_chr, hjalririaid_chr, patientid_chr, patientcardid_chr, paytypeid_chr, registerdate_dat, diagdept_chr, diagdoctor_chr,
                         registeremp_chr, registertypeid_chr, planperiod_chr, bespeakdate_dat, seqid_chr, invno_chr, flag_int, pstatus_int, paytype_int, registerpay_mny, registerno_chr)
                  select ?, p.hjalririaid_chr, p.patientid_chr, (select min(c.patientcardid_chr) from t_bse_patientcard c where c.patientid_chr = p.patientid_chr and c.hjalririaid_chr = p.hjalririaid_chr),
                         p.paytypeid_chr, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, 1, 0, ?, ?, ?
                    from t_bse_patient p where p.patientid_chr = ? and p.hjalririaid_chr = ?",
                strRegisterID, drPlan["opdept_chr"].ToString(), drPlan["opdcotor_chr"].ToString(), p_strEmpId, drPlan["registertypeid_chr"].ToString(),
                drPlan["planperiod_chr"].ToString(), Convert.ToDateTime(drPlan["plandate_dat"]), p_strPayCount, p_strInvoiceNo, Convert.ToInt32(p_strPayType),
                Convert.ToDecimal(drOrder["totalmoney"]), strRegisterID, p_strPatientId, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            clsParameterSqlTool.s_lngExecute(@"insert into t_opr_patientregdetail (registerid_chr, hjalririaid_chr, chargeid_chr, payment_mny, discount_dec, paytype_int)
                  select ?, a.hjalririaid_chr, a.chargeid_chr, a.payment_mny, a.discount_dec, ?
                    from t_bse_registerdetail a, t_bse_registerchargetype c, t_bse_patient p
                   where a.chargeid_chr = c.chargeid_chr and c.hjalririaid_chr = a.hjalririaid_chr and c.chargename_chr <> '工本费'
                     and a.registertypeid_chr = ? and a.paytypeid_chr = p.paytypeid_chr and a.hjalririaid_chr = p.hjalririaid_chr
                     and p.patientid_chr = ? and p.hjalririaid_chr = ?",
                strRegisterID, Convert.ToInt32(p_strPayType), drPlan["registertypeid_chr"].ToString(), p_strPatientId, p_strHjalririaId);

            string strPhone = drOrder["phone"].ToString();
            string strVpId = drOrder["vpid"].ToString();
            if (p_blnIsNewOrder)
            {
                clsParameterSqlTool.s_lngExecute(@"insert into t_web_orderinfo (id_vchr, phone_vchr, virtualpersonalid_vchr, userid_vchr, orderno_vchr, buytime_dat, paytime_dat,
                         title_vchr, paymoney_dec, hjalririaid_vchr, paystatus_int, pointsum_int, pointmoney_dec, couponlist_vchr, couponmoney_dec, usermoneylist_vchr,
                         usermoneymny_dec, type_int, totalmoney_dec, chargepoint_dec, invoiceno_vchr, doctorscheduleid_vchr, doctorschedulespantimeno_int, appointmenttype, registerid_chr)
                  values (seq_orderinfo.nextval, ?, ?, ?, ?, sysdate, sysdate, ?, ?, ?, 2, ?, ?, ?, ?, ?, ?, 0, ?, ?, ?, ?, ?, ?, ?)",
                    strPhone, strVpId, p_strPatientId, drOrder["orderno"].ToString(), drOrder["title"].ToString(), Convert.ToDecimal(drOrder["paymoney"]), p_strHjalririaId,
                    Convert.ToInt32(drOrder["pointsum"]), Convert.ToDecimal(drOrder["pointmoney"]), drOrder["couponlist"].ToString(), Convert.ToDecimal(drOrder["couponmoney"]),
                    drOrder["usermoneylist"].ToString(), Convert.ToDecimal(drOrder["usermoneymny"]), Convert.ToDecimal(drOrder["totalmoney"]), p_decCangetByuse, p_strInvoiceNo,
                    p_strScheduleId, Convert.ToInt32(p_strPayCount), appointmenttype, strRegisterID);
            }
            else
            {
                clsParameterSqlTool.s_lngExecute(@"update t_web_orderinfo set paystatus_int = 2, paytime_dat = sysdate, invoiceno_vchr = ?, registerid_chr = ?,
                                                          wxtransactionid_vchr = ?, wxouttradeno_vchr = ?
                                                    where orderno_vchr = ? and hjalririaid_vchr = ? and paystatus_int = 1",
                    p_strInvoiceNo, strRegisterID, drOrder["wxtransactionid"].ToString(), drOrder["wxouttradeno"].ToString(), drOrder["orderno"].ToString(), p_strHjalririaId);
            }
            foreach (DataRow drCard in p_dtUserCard.Rows)
            {
                clsParameterSqlTool.s_lngExecute("update t_web_usermoney set denomination_dec = ?, remainder_dec = ? where id_vchr = ?",
                    Convert.ToDecimal(drCard["denomination"]), Convert.ToDecimal(drCard["remainder"]), drCard["usermoneyid"].ToString());
            }
            if (p_intUsePointSum > 0 || p_decCangetByuse > 0)
            {
                clsParameterSqlTool.s_lngExecute(@"update t_web_vpuseraccount set totalpoints = totalpoints - ? + ?
                                                    where phone_vchr = ? and virtualpersonalid_vchr = ? and hjalririaid_chr = ?",
                    p_intUsePointSum, p_decCangetByuse, strPhone, strVpId, p_strHjalririaId);
            }
            p_strREGISTERID = strRegisterID;
            return 1;
        }

        /// <summary>
        /// 微信下单时存的挂号订单：待付（paystatus 1），带排班与序号，付款通知到时按它挂号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRegisterOrderInfo(string p_strPhone, string p_strVpId, DataTable p_dtOrderInfo, string appointmenttype = "0")
        {
            DataRow dr = p_dtOrderInfo.Rows[0];
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_orderinfo (id_vchr, phone_vchr, virtualpersonalid_vchr, userid_vchr, orderno_vchr, buytime_dat, title_vchr,
                         paymoney_dec, weixinopenid_vchr, totalmoney_dec, couponlist_vchr, couponmoney_dec, pointsum_int, pointmoney_dec, usermoneylist_vchr, usermoneymny_dec,
                         hjalririaid_vchr, type_int, paystatus_int, chargepoint_dec, doctorscheduleid_vchr, doctorschedulespantimeno_int, appointmenttype)
                  values (seq_orderinfo.nextval, ?, ?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                p_strPhone, p_strVpId, dr["userid"].ToString(), dr["orderno"].ToString(), dr["title"].ToString(), Convert.ToDecimal(dr["paymoney"]), dr["openid"].ToString(),
                Convert.ToDecimal(dr["totalmoney"]), dr["couponlist"].ToString(), Convert.ToDecimal(dr["couponmny"]), Convert.ToInt32(dr["pointsnum"]), Convert.ToDecimal(dr["pointsmny"]),
                dr["usermoneylist"].ToString(), Convert.ToDecimal(dr["usermoneymny"]), dr["hjalririaid"].ToString(), Convert.ToInt32(dr["type"]), Convert.ToInt32(dr["paystatus"]),
                Convert.ToDecimal(dr["chargepoint"]), dr["doctorscheduleid"].ToString(), Convert.ToInt32(dr["doctorschedulespantimeno"]), appointmenttype);
        }

        /// <summary>
        /// 网上取消挂号（退号）：与门诊退号相同，由 Opd.Register.Svc 的 clsRegisterSvc 写退号记录（flag 3）与负数费用明细、取消候诊；退号人为 p_strEmpID
        /// </summary>
        [AutoComplete]
        public long m_lngCancelReg(string p_strRegisterID, string p_strEmpID, string p_strReturndate, string p_strHjalririaID, out string p_strNewRegID)
        {
            return new jalmeDor.Opd.Register.Svc.clsRegisterSvc().m_lngCancelReg(null, p_strRegisterID, p_strEmpID, p_strReturndate, p_strEmpID, p_strHjalririaID, out p_strNewRegID);
        }

        /// <summary>
        /// 处方缴费的订单（微信下单前存，或卡付时存）：表的一行（phone, vpid, orderno, title, paymoney, openid, totalmoney, discountmoney,
        /// recipelist 逗号分隔的处方号, couponlist, couponmny, pointsnum, pointsmny, usermoneylist, usermoneymny, hjalririaid, type, paystatus, chargepoint）
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRecipeOrderInfo(string p_strPhone, string p_strVpId, DataTable p_dtOrderInfo)
        {
            long lngRes = 0;
            foreach (DataRow dr in p_dtOrderInfo.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_orderinfo (id_vchr, phone_vchr, virtualpersonalid_vchr, orderno_vchr, buytime_dat, title_vchr, paymoney_dec, weixinopenid_vchr,
                                                                 totalmoney_dec, discountmoney_dec, outpatientrecipelist_vchr, couponlist_vchr, couponmoney_dec, pointsum_int, pointmoney_dec,
                                                                 usermoneylist_vchr, usermoneymny_dec, hjalririaid_vchr, type_int, paystatus_int, chargepoint_dec)
                                                          values (seq_orderinfo.nextval, ?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    p_strPhone, p_strVpId, dr["orderno"], dr["title"], dr["paymoney"], dr["openid"], dr["totalmoney"], dr["discountmoney"], dr["recipelist"], dr["couponlist"],
                    dr["couponmny"], dr["pointsnum"], dr["pointsmny"], dr["usermoneylist"], dr["usermoneymny"], dr["hjalririaid"], dr["type"], dr["paystatus"], dr["chargepoint"]);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 网上专属收费员（t_sys_config WEB / EMPID，网上挂号与缴费的结账人）设为持有该角色（按角色名）的员工；无人持有时不改，返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngSetEmpIDFromRole(string p_strRoleName, string p_strHjalririaID)
        {
            string strEmpID;
            long lngRes = new clsValrilorWebInvoking_Query().m_lngGetEmpIDByRole(p_strRoleName, out strEmpID, p_strHjalririaID);
            if (lngRes <= 0 || strEmpID == "")
            {
                return 0;
            }
            return clsParameterSqlTool.s_lngExecute("update t_sys_config set value_vchr = ? where type_vchr = 'WEB' and code_vchr = 'EMPID' and hjalririaid_chr = ?",
                strEmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 网上处方缴费的结算（卡付或微信付后）：门诊收费的结算（处方、发票、支付、扣减、检验检查申请）连同网上的部分（优惠券、充值卡余额、点数、订单）交给门诊收费的中间件
        /// </summary>
        [AutoComplete]
        public long m_lngReckoning_NEW_WebAPP(string p_strHjalririaID, jalmeDor.Opd.ValueObject.clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, jalmeDor.Opd.ValueObject.clsRecipeDetail_VO[] RecipeDetail_VOArr,
            ArrayList MedicineSendArr, decimal CMFs, jalmeDor.Opd.ValueObject.clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, jalmeDor.Opd.ValueObject.clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr,
            ArrayList PaymentArr, ArrayList MedDeductArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr,
            ArrayList p_objCMSendArr, bool p_blnGreenRecipe, string m_strHjalririaCode, jalmeDor.Lis.ValueObject.clsLisInfAppInfo_VO m_objLisPatVO, ref jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO[] m_objLisItemArr,
            bool m_blnUseCheckInterface, jalmeDor.Pacs.ValueObject.clsApplyRecord[] m_objTestItemArr, ArrayList p_arrCouponList, int p_intUsePointSum, DataTable p_dtUserCard,
            DataTable p_dtOrderInfo, decimal p_decCangetByuse, bool p_blnIsNewOrder)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Update().m_lngReckoning_NEW_WebAPP(p_strHjalririaID, OutPatientRecipe_VOArr, RecipeOrderArr, RecipeDetail_VOArr,
                MedicineSendArr, CMFs, OPCharge_VO, CalcCatArr, Invoice_VOArr, InvoCatArr, PaymentArr, MedDeductArr, LisInterfaceArr, PacsInterfaceArr, out ChargeNo, GFChargeCatArr,
                p_objWMSendArr, p_objCMSendArr, p_blnGreenRecipe, m_strHjalririaCode, m_objLisPatVO, ref m_objLisItemArr, m_blnUseCheckInterface, m_objTestItemArr, p_arrCouponList,
                p_intUsePointSum, p_dtUserCard, p_dtOrderInfo, p_decCangetByuse, p_blnIsNewOrder);
        }
    }
}
