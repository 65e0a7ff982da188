using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Valrilor.WebInvoking.Gui;

namespace WcfBiz
{
    /// <summary>
    /// 网上预约挂号：可挂号科室、医生排班、已放号序号、挂号费用。每个医院一个实例，查询都按该医院取。
    /// </summary>
    public class clsCtl_Registration
    {
        private string m_strHjalririaID = string.Empty;

        public clsCtl_Registration(string p_strHjalririaID)
        {
            m_strHjalririaID = p_strHjalririaID;
        }

        private Inf_clsValrilorWebInvoking_Query m_objQuery
        {
            get { return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>(); }
        }

        /// <summary>
        /// 有排班的科室（deptid_chr, deptname_vchr, parentid：大科的 parentid 为空）
        /// </summary>
        public long m_lngGetOpDoctorPlanDept(ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetOpDoctorPlanDeptByHjalririaID(out p_dtbResult, m_strHjalririaID);
        }

        /// <summary>
        /// 某天某科室的医生排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlan(string p_strDate, string p_strDeptID)
        {
            return m_lstGetPlan(p_strDate, "", "").Where(x => x.m_objOPDept.strDeptID == p_strDeptID).ToList();
        }

        /// <summary>
        /// 某科室今天起一周内的医生排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlan(string p_strDeptID)
        {
            return m_lstGetPlan("", "", "").Where(x => x.m_objOPDept.strDeptID == p_strDeptID).ToList();
        }

        /// <summary>
        /// 某医生某天的排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlan(string p_strEmpID, DateTime p_dtmDate)
        {
            return m_lstGetPlan(p_dtmDate.ToString("yyyy-MM-dd"), p_strEmpID, "");
        }

        /// <summary>
        /// 某医生某天某时段的排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlan(string p_strEmpID, DateTime p_dtmDate, string p_strPeriod)
        {
            return m_lstGetPlan(p_dtmDate.ToString("yyyy-MM-dd"), p_strEmpID, p_strPeriod);
        }

        /// <summary>
        /// 某医生某天在某科室的排班（表：时段、起止时间、间隔、网上预约时段、最大诊次、挂号费 ghmoney）
        /// </summary>
        public long m_lngGetDoctorPlan(string p_strEmpID, DateTime p_dtmDate, ref DataTable p_dtbPlan, string p_strAccountID, string p_strDeptID)
        {
            return m_objQuery.m_lngGetDocPlan(p_dtmDate.ToString("yyyy-MM-dd"), m_strHjalririaID, p_strEmpID, out p_dtbPlan, p_strAccountID, p_strDeptID);
        }

        /// <summary>
        /// 某医生今天起一周内的排班
        /// </summary>
        public List<clsOPDoctorPlan_VO> m_lngGetDoctorPlanInWeekByDRId(string p_strEmpID)
        {
            return m_lstGetPlan("", p_strEmpID, "");
        }

        private List<clsOPDoctorPlan_VO> m_lstGetPlan(string p_strDate, string p_strEmpID, string p_strPeriod)
        {
            List<clsOPDoctorPlan_VO> lstPlan = null;
            m_objQuery.m_lngGetDocPlan(p_strDate, m_strHjalririaID, p_strEmpID, out lstPlan, p_strPeriod);
            return lstPlan ?? new List<clsOPDoctorPlan_VO>();
        }

        /// <summary>
        /// 医生某天某时段已被挂出的序号
        /// </summary>
        public long m_lngGetDocReserveNo(DateTime p_dtmDate, string p_strPeriod, string p_strEmpID, ref List<string> p_lstReserveNo)
        {
            return m_objQuery.m_lngGetDocReserveNo(p_dtmDate, p_strPeriod, p_strEmpID, m_strHjalririaID, out p_lstReserveNo);
        }

        /// <summary>
        /// 科室某天（MM-dd，空为一周内）出诊的医生，带挂号费、号数、已约数
        /// </summary>
        public long m_lngDoctorList(string p_strAccountID, string p_strHjalririaID, string p_strDeptID, ref DataTable p_dtbDoctor, string p_strDay)
        {
            return m_objQuery.m_lngDoctorList(p_strAccountID, p_strHjalririaID, p_strDeptID, out p_dtbDoctor, p_strDay);
        }

        /// <summary>
        /// 按医生编号（工号或员工ID）取医生；没有时各字段为空
        /// </summary>
        public clsEmployeeVO m_lngGetDoctorByNO(string p_strDoctorNo)
        {
            DataTable dtbResult = null;
            m_objQuery.m_lngGetDoctorByEmpId(out dtbResult, p_strDoctorNo, m_strHjalririaID);
            clsEmployeeVO objEmp = new clsEmployeeVO();
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                objEmp.strEmpID = dr["empid_chr"].ToString();
                objEmp.strEmpNO = dr["empno_chr"].ToString();
                objEmp.strLastName = dr["lastname_vchr"].ToString();
                objEmp.strSex = dr["sex_chr"].ToString();
                objEmp.strTechnicalRank = dr["technicalrank_chr"].ToString();
                objEmp.strExperience = dr["experience_vchr"].ToString();
                objEmp.m_bytFace = dr["faceimage"] as byte[];
            }
            return objEmp;
        }

        /// <summary>
        /// 按员工ID取医生（同 m_lngGetDoctorByNO）
        /// </summary>
        public clsEmployeeVO m_lngGetDoctorByEmpId(string p_strEmpID)
        {
            return m_lngGetDoctorByNO(p_strEmpID);
        }

        /// <summary>
        /// 医生坐诊的科室（deptid_chr, deptname_vchr）
        /// </summary>
        public long m_lngGetDoctorDeptList(string p_strEmpID, ref DataTable p_dtbDept)
        {
            return m_objQuery.m_lngGetDoctorDeptList(p_strEmpID, m_strHjalririaID, out p_dtbDept);
        }

        /// <summary>
        /// 科室今天起的排班（opdcotor_chr, plandate_dat ...）
        /// </summary>
        public long m_lngQueryDoctorPlanByDeptID(string p_strDeptID, ref DataTable p_dtbPlan)
        {
            return m_objQuery.m_lngQueryDoctorPlanByDeptID(p_strDeptID, out p_dtbPlan, m_strHjalririaID);
        }

        /// <summary>
        /// 按病人身份取该排班的挂号费用明细
        /// </summary>
        public clsRegisterPay[] m_lngGetRegChargeByDept(string p_strHjalririaID, string p_strPayTypeID, string p_strPlanID, string p_strEmpID, string p_strDeptID)
        {
            clsRegisterPay[] objResult = null;
            m_objQuery.m_lngGetRegChargeByDept(p_strHjalririaID, out objResult, p_strPayTypeID, p_strPlanID, p_strEmpID, p_strDeptID);
            return objResult;
        }

        /// <summary>
        /// 没有病人身份时（未绑卡）取该排班的挂号费用明细
        /// </summary>
        public clsRegisterPay[] m_lngGetRegChargeByDept_NoPayTypeId(string p_strHjalririaID, string p_strPayTypeID, string p_strPlanID, string p_strEmpID, string p_strDeptID)
        {
            clsRegisterPay[] objResult = null;
            m_objQuery.m_lngGetRegChargeByDeptNoPaytypeId(p_strHjalririaID, out objResult, p_strPayTypeID, p_strPlanID, p_strEmpID, p_strDeptID);
            return objResult;
        }

        /// <summary>
        /// 某医生某天（yyyy-mm-dd）某时段的排班；给科室时只取该科室的。找到时返回 1
        /// </summary>
        public long m_lngGetDoctorPlan(string p_strDate, string p_strPeriod, string p_strEmpID, ref clsOPDoctorPlan_VO p_objPlan, string p_strDeptID)
        {
            p_objPlan = m_lstGetPlan(p_strDate, p_strEmpID, p_strPeriod).FirstOrDefault(x => string.IsNullOrEmpty(p_strDeptID) || x.m_objOPDept.strDeptID == p_strDeptID);
            return p_objPlan == null ? 0 : 1;
        }

        /// <summary>
        /// 医院的系统参数（同 clsCtl_Account）：挂号详情页的可否退号（0120）与退号时限（0121）
        /// </summary>
        public string m_strGetSysParamByHjalririaID(string p_strParamCode, string p_strHjalririaID)
        {
            return new clsCtl_Account().m_strGetSysParamByHjalririaID(p_strParamCode, p_strHjalririaID);
        }

        /// <summary>
        /// 排班号的排班（今天起一周内的排班中找）
        /// </summary>
        public long m_lngGetDoctorPlanByPlanId(string p_strPlanID, ref clsOPDoctorPlan_VO p_objPlan)
        {
            p_objPlan = m_lstGetPlan("", "", "").FirstOrDefault(x => x.m_strOPDrPlanID == p_strPlanID);
            return p_objPlan == null ? 0 : 1;
        }

        /// <summary>
        /// 病人能否挂该排班：没挂过该排班时 p_blnAllowed 为真；爽约停挂时 p_blnInBlackList 为真
        /// </summary>
        public long m_lngVerifyPatientRegAuth(string p_strPatientCardID, string p_strPlanID, string p_strHjalririaID, ref bool p_blnAllowed, ref bool p_blnInBlackList)
        {
            return m_objQuery.m_lngVerifyPatientRegAuth(p_strPatientCardID, p_strPlanID, p_strHjalririaID, out p_blnAllowed, out p_blnInBlackList);
        }

        /// <summary>
        /// 病人身份、挂号类型的挂号费用明细（门诊挂号的收费标准）
        /// </summary>
        public clsRegisterPay[] m_lngGetRegCharge(string p_strPayTypeID, string p_strRegisterTypeID)
        {
            clsRegisterPay[] objResult = null;
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Register.Gui.Inf_clsPatRegFeeSvc>().m_lngGetRegCharge(null, m_strHjalririaID, out objResult, p_strPayTypeID, p_strRegisterTypeID);
            return objResult;
        }

        /// <summary>
        /// 网上挂号结账：按排班、序号挂号，记订单已付，扣用掉的优惠券、意诊点数与充值卡；收费员为网上专属员工。
        /// p_strPayType: 3 优惠券全抵, 4 充值卡, 5 微信支付; 微信支付时订单已在下单时存下 (p_blnIsNewOrder 为假)
        /// </summary>
        public long m_lngRegCharge(string p_strAccountID, string p_strVPID, string p_strPatientID, string p_strPlanID, int p_intNo, decimal p_decTotalMoney,
            decimal p_decPayMoney, string p_strPayType, string p_strBenefitType, string p_strCouponList, decimal p_decCouponMoney, int p_intPointSum,
            decimal p_decPointMoney, string p_strCardList, decimal p_decCardMoney, string p_strOrderNo, ref string p_strMessage, decimal p_decCangetByuse,
            bool p_blnIsNewOrder, string p_strTransactionID, string p_strOutTradeNo, string p_strAppointmentType)
        {
            string strEmpID, strInvoiceNo;
            m_objQuery.m_lngGetWebEmployee(m_strHjalririaID, out strEmpID);
            if (string.IsNullOrEmpty(strEmpID))
            {
                p_strMessage = "没有维护web专属员工，请检查";
                return -1;
            }
            m_objQuery.m_lngGetVirtualInvoiceNo(out strInvoiceNo);
            ArrayList arrCoupon = new ArrayList();
            if (!string.IsNullOrEmpty(p_strCouponList))
            {
                arrCoupon.AddRange(p_strCouponList.Split(','));
            }
            DataTable dtbCard = new DataTable();
            dtbCard.Columns.Add("userid", typeof(string));
            dtbCard.Columns.Add("usermoneyid", typeof(string));
            dtbCard.Columns.Add("denomination", typeof(decimal));
            dtbCard.Columns.Add("remainder", typeof(decimal));
            dtbCard.Columns.Add("amount", typeof(decimal));
            dtbCard.Columns.Add("empid", typeof(string));
            decimal decLeft = p_decCardMoney;
            foreach (string strCard in (p_strCardList ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] arrInfo = strCard.Split('-');
                DataTable dtbMoney;
                if (arrInfo.Length < 2 || m_objQuery.m_lngGetUsableMoneyCardById(p_strAccountID, arrInfo[0], arrInfo[1], m_strHjalririaID, out dtbMoney) <= 0 || dtbMoney.Rows.Count == 0)
                {
                    continue;
                }
                decimal decMoney = Convert.ToDecimal(dtbMoney.Rows[0]["denomination_dec"]);
                decimal decAmount = Math.Min(decMoney, decLeft);
                decLeft -= decAmount;
                dtbCard.Rows.Add(dtbMoney.Rows[0]["userid_vchr"].ToString(), dtbMoney.Rows[0]["id_vchr"].ToString(), decMoney - decAmount, decMoney - decAmount, decAmount, strEmpID);
            }
            DataTable dtbOrder = new DataTable();
            foreach (string strCol in new string[] { "orderno", "phone", "vpid", "hjalririaid", "title", "userid", "couponlist", "usermoneylist", "wxtransactionid", "wxouttradeno" })
            {
                dtbOrder.Columns.Add(strCol, typeof(string));
            }
            foreach (string strCol in new string[] { "paymoney", "pointmoney", "couponmoney", "usermoneymny", "totalmoney" })
            {
                dtbOrder.Columns.Add(strCol, typeof(decimal));
            }
            dtbOrder.Columns.Add("pointsum", typeof(int));
            dtbOrder.Columns.Add("paystatus", typeof(int));
            dtbOrder.Columns.Add("type", typeof(int));
            dtbOrder.Rows.Add(p_strOrderNo, p_strAccountID, p_strVPID, m_strHjalririaID, "挂号费", p_strPatientID, p_strCouponList, p_strCardList, p_strTransactionID, p_strOutTradeNo,
                p_decPayMoney, p_decPointMoney, p_decCouponMoney, p_decCardMoney, p_decTotalMoney, p_intPointSum, 2, 0);
            string strRegisterID;
            long lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngPatientRegister(strInvoiceNo, p_strPatientID,
                p_intNo.ToString(), p_strPlanID, p_strPayType, p_strBenefitType, strEmpID, m_strHjalririaID, arrCoupon, dtbCard, p_intPointSum, dtbOrder, out strRegisterID,
                p_decCangetByuse, p_blnIsNewOrder, p_strAppointmentType);
            p_strMessage = strRegisterID;
            return lngRes;
        }
    

        /// <summary>
        /// 持有某角色（角色名，如 微信挂号员）的员工号
        /// </summary>
        public long m_lngGetEmpIDByRole(string p_strRoleName, ref string p_strEmpID)
        {
            return m_objQuery.m_lngGetEmpIDByRole(p_strRoleName, out p_strEmpID, m_strHjalririaID);
        }

        /// <summary>
        /// 网上挂号（按挂号ID）的订单与挂号信息
        /// </summary>
        public long m_lngGetRegisterOrderInfoByHjalririaID(string p_strRegisterID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetRegisterOrderInfoByHjalririaID(p_strRegisterID, out p_dtbResult, m_strHjalririaID);
        }

        /// <summary>
        /// 挂号号（该诊疗卡）的退号次数与恢复次数
        /// </summary>
        public void m_mthGetTimesByRegitsterNO(string p_strRegisterNO, string p_strPatientCardNo, ref int p_intReturnTimes, ref int p_intRestoreTimes)
        {
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Register.Gui.Inf_clsRegister_SupportedSvc>().m_mthGetTimesByRegitsterNO(p_strRegisterNO,
                p_strPatientCardNo, m_strHjalririaID, ref p_intReturnTimes, ref p_intRestoreTimes);
        }

        /// <summary>
        /// 挂号是否已开处方（或处方已交费）而不能退号
        /// </summary>
        public long m_lngCheckRegister(string p_strRegisterID, ref bool p_blnCannotCancel, ref string p_strMessage)
        {
            return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Register.Gui.Inf_clsRegister_SupportedSvc>().m_lngCheckRegister(null,
                p_strRegisterID, m_strHjalririaID, out p_blnCannotCancel, out p_strMessage);
        }

        /// <summary>
        /// 取消网上挂号（退号），退号人为 p_strEmpID；p_strMessage 带回退号记录的挂号ID
        /// </summary>
        public long m_lngCancelReg(string p_strRegisterID, string p_strEmpID, string p_strReturnDate, ref string p_strMessage)
        {
            return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngCancelReg(p_strRegisterID, p_strEmpID,
                p_strReturnDate, m_strHjalririaID, out p_strMessage);
        }
    }
}
