using System;
using System.Data;
using jalmeDor.Pub.CryptographyLib;

namespace WcfBiz
{
    /// <summary>
    /// 公用方法：电话号码等加密字段的判断与解密（Rijndael，与门诊挂号 clsEncryptCommon 同一算法）。
    /// </summary>
    public class clsCtl_Common
    {
        private static clsSymmetricAlgorithm objsa = new clsSymmetricAlgorithm();

        /// <summary>
        /// 医院ID（院内查询按它取数）
        /// </summary>
        private string m_strHjalririaID = string.Empty;

        public clsCtl_Common(string p_strHjalririaID)
        {
            m_strHjalririaID = p_strHjalririaID;
        }

        /// <summary>
        /// 数据库当前时间
        /// </summary>
        public DateTime m_dtmDateTimeNowFromDB()
        {
            return new jalmeDor.Base.Global.Info.clsGetCurrentTime().m_dtmDateTimeNowFromDB();
        }

        private static jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query m_objQuery
        {
            get { return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>(); }
        }

        /// <summary>
        /// 按工号、密码验证员工：通过时带回员工ID与所属医院，不通过时员工ID为空
        /// </summary>
        public long m_lngGetEmployeeInfo(string p_strEmpNo, string p_strPassword, ref string p_strHjalririaID, ref string p_strEmpID)
        {
            jalmeDor.Base.Global.Data.clsGlobalEmployeeVO objEmp = new jalmeDor.Base.Global.Info.clsGlobalValueTool().m_objGetEmployeeInfo(p_strEmpNo, p_strPassword, out p_strHjalririaID);
            p_strEmpID = objEmp == null ? "" : objEmp.m_strEMPID_CHR;
            return 1;
        }

        /// <summary>
        /// 员工是否有网上退款权限（持有该医院的退款角色）
        /// </summary>
        public long m_lngVerifyEmpAuth(string p_strEmpID, string p_strHjalririaID, ref bool p_blnHaveAuthority)
        {
            DataTable dtbResult = null;
            long lngRes = m_objQuery.m_lngVerifyEmpAuth(p_strEmpID, p_strHjalririaID, out dtbResult);
            p_blnHaveAuthority = lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0;
            return lngRes;
        }

        /// <summary>
        /// 就诊评价：本医院一张门诊处方的医院与医生评价（每张一次）
        /// </summary>
        public long m_lngAddHjalririaAndDoctorEvaluation(string p_strPatientid, string p_strPatientCardId, string p_strOutpatrecipeid, string p_strDoctorid, string p_strServiceattitude,
            string p_strMedicallevel, string p_strHosipitalenrscore, string p_strDoctorscore, string p_strWaitingtime, string p_strEvaluation)
        {
            return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Update>().m_lngAddHjalririaAndDoctorEvaluation(p_strPatientid, p_strPatientCardId,
                p_strOutpatrecipeid, p_strDoctorid, m_strHjalririaID, p_strServiceattitude, p_strMedicallevel, p_strHosipitalenrscore, p_strDoctorscore, p_strWaitingtime, p_strEvaluation);
        }

        /// <summary>
        /// 网上订单（不论支付状态）
        /// </summary>
        public long m_lngGetOrderInfo(string p_strOrderNo, string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetOrderInfo(p_strOrderNo, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 已退款订单的退款信息（医院名、微信用户、退款时间）
        /// </summary>
        public long m_lngGetWxRefundInfo(string p_strOrderNo, string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetWxRefundInfo(p_strOrderNo, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 手机号的网站账户与绑定的微信（状态 0 为不限）
        /// </summary>
        public long m_lngGetWXBindInfoByPhoneNo(string p_strPhoneNo, string p_strAccountID, int p_intStatus, string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetWXBindInfoByPhoneNo(p_strPhoneNo, p_intStatus, out p_dtbResult);
        }

        /// <summary>
        /// 网站上的医院（hjalririaid_chr, hjalriria_name_chr）
        /// </summary>
        public DataTable GetHjalririaList()
        {
            DataTable dtbResult = null;
            m_objQuery.m_lngGetHjalririaList(out dtbResult);
            return dtbResult;
        }

        /// <summary>
        /// 医院列表（带地址、电话、图片）
        /// </summary>
        public DataTable GetHjalririaInfoList(string p_strDeptCate)
        {
            DataTable dtbResult = null;
            m_objQuery.m_lngGetHjalririaInfoList(out dtbResult);
            return dtbResult;
        }

        /// <summary>
        /// 账户的就诊人已绑卡的医院（带地址、电话、图片）
        /// </summary>
        public DataTable GetVisitedHjalririaInfoList(string p_strAccountID)
        {
            DataTable dtbResult = null;
            m_objQuery.m_lngGetVisitedHjalririaInfoList(p_strAccountID, out dtbResult);
            return dtbResult;
        }

        /// <summary>
        /// 在医院绑定了该诊疗卡的账户的微信 openid（最近登录的账户），没有时不变
        /// </summary>
        public long m_lngGetWxid(string p_strPatientCardID, ref string p_strOpenID, string p_strHjalririaID)
        {
            DataTable dtbResult = null;
            long lngRes = m_objQuery.m_lngGetBindInfoByCardID(p_strPatientCardID, p_strHjalririaID, out dtbResult);
            foreach (DataRow dr in (lngRes > 0 && dtbResult != null ? dtbResult.Select("wxid_vchr is not null and wxid_vchr <> ''") : new DataRow[0]))
            {
                p_strOpenID = dr["wxid_vchr"].ToString();
                break;
            }
            return lngRes;
        }

        /// <summary>
        /// 账户的角色：网站登录给每个账户的角色 test（AccountController.AjaxLogin）；账户不存在时不变
        /// </summary>
        public long m_lngGetAccountRole(string p_strAccountID, ref string p_strRole)
        {
            DataTable dtbResult = null;
            long lngRes = m_objQuery.m_lngGetWXBindInfoByAccountID(p_strAccountID, 0, out dtbResult);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                p_strRole = "test";
            }
            return lngRes;
        }

        /// <summary>
        /// 医院信息（名称、地址、电话、特色专科、图片）
        /// </summary>
        public long m_lngGetHjalririaInfo(string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetHjalririaInfo(p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 医院在网站上开通的服务（优惠券、积分、奖励、充值卡）
        /// </summary>
        public long m_lngGetHjalririaOpenedWxToolService(string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetHjalririaOpenedWxToolService(p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 按诊疗卡号取病人（编号、姓名、性别、身份、身份证）；卡不存在时为 null
        /// </summary>
        public jalmeDor.Opd.ValueObject.clsPatient_VO GetPatientInfoByCardID(string p_strCardID)
        {
            DataTable dtbResult = null;
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Base.Gui.Inf_clsSvc_PatientBasicInfo_Query>().m_lngGetPatientInfoByCardID(p_strCardID, m_strHjalririaID, out dtbResult, false);
            if (dtbResult == null || dtbResult.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dtbResult.Rows[0];
            jalmeDor.Opd.ValueObject.clsPatient_VO objPatient = new jalmeDor.Opd.ValueObject.clsPatient_VO();
            objPatient.m_strPATIENTID_CHR = dr["patientid_chr"].ToString();
            objPatient.m_strLASTNAME_VCHR = dr["lastname_vchr"].ToString();
            objPatient.m_strSEX_CHR = dr["sex_chr"].ToString();
            objPatient.m_strPAYTYPEID_CHR = dr["paytypeid_chr"].ToString();
            objPatient.m_strIDCARD_CHR = dr["idcard_chr"].ToString();
            return objPatient;
        }

        /// <summary>
        /// 未付（下单待付 paystatus 1）的网上订单
        /// </summary>
        public long m_lngGetNotPayOrderInfo(string p_strOrderNo, string p_strHjalririaID, ref DataTable p_dtbOrder)
        {
            return m_objQuery.m_lngGetOrderInfo(p_strOrderNo, p_strHjalririaID, 1, out p_dtbOrder);
        }

        /// <summary>
        /// 挂号订单（挂号结果页，不论支付状态）：订单的各列，加上它挂出的挂号号 registerno_vchr 与挂号时间 registerdate_dat
        /// </summary>
        public long m_lngGetRegisterOrderPayResult(string p_strOrderNo, string p_strHjalririaID, ref DataTable p_dtbOrder)
        {
            long lngRes = m_objQuery.m_lngGetOrderInfo(p_strOrderNo, p_strHjalririaID, out p_dtbOrder);
            if (lngRes <= 0 || p_dtbOrder == null)
            {
                return lngRes;
            }
            p_dtbOrder.Columns.Add("registerno_vchr", typeof(string));
            p_dtbOrder.Columns.Add("registerdate_dat", typeof(DateTime));
            foreach (DataRow drOrder in p_dtbOrder.Rows)
            {
                DataTable dtbRegister;
                if (drOrder["registerid_chr"] != DBNull.Value
                    && m_objQuery.m_lngGetRegisterOrderInfoByHjalririaID(drOrder["registerid_chr"].ToString(), out dtbRegister, p_strHjalririaID) > 0 && dtbRegister.Rows.Count > 0)
                {
                    drOrder["registerno_vchr"] = dtbRegister.Rows[0]["registerno_chr"];
                    drOrder["registerdate_dat"] = dtbRegister.Rows[0]["registerdate_dat"];
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 已付的处方订单（缴费结果页）
        /// </summary>
        public long m_lngGetRecipeOrderPayResult(string p_strOrderNo, string p_strHjalririaID, ref DataTable p_dtbOrder)
        {
            return m_objQuery.m_lngGetOrderInfo(p_strOrderNo, p_strHjalririaID, 2, out p_dtbOrder);
        }

        /// <summary>
        /// 手机号在某渠道（医院配置）的账户ID
        /// </summary>
        public long m_lngGetAccountIDByPhone(string p_strPhone, string p_strChannelID, ref string p_strAccountID)
        {
            return m_objQuery.m_lngGetAccountIDByPhone(p_strPhone, p_strChannelID, out p_strAccountID);
        }

        /// <summary>
        /// 账户在某公众号下的 openid（openid_vchr）
        /// </summary>
        public long m_lngGetOpenId(string p_strAccountID, string p_strAppID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetOpenId(p_strAccountID, p_strAppID, out p_dtbResult);
        }

        /// <summary>
        /// 处方缴费订单的病人、科室、医生与付款时间
        /// </summary>
        public long m_lngGetOpdChargeInfo(string p_strOrderNo, string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetOpdChargeInfo(p_strOrderNo, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 购卡订单
        /// </summary>
        public long m_lngGetBuyCardInfo(string p_strOrderNo, string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetBuyCardInfo(p_strOrderNo, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 挂号的病人、科室、医生与医院名
        /// </summary>
        public long m_lngGetRegisterInfo(string p_strPatientID, string p_strPlanID, string p_strHjalririaID, ref string p_strPatientName, ref string p_strPatientSex,
            ref string p_strDeptName, ref string p_strDoctorName, ref string p_strHjalririaName)
        {
            return m_objQuery.m_lngGetRegisterInfo(p_strPatientID, p_strPlanID, p_strHjalririaID, out p_strPatientName, out p_strPatientSex, out p_strDeptName,
                out p_strDoctorName, out p_strHjalririaName);
        }

        /// <summary>
        /// 处方（逗号分隔）的开单医生姓名
        /// </summary>
        public long m_lngGetRecipeDoctorNameList(string p_strRecipeList, string p_strHjalririaID, ref System.Collections.Generic.List<string> p_lstDoctorName)
        {
            p_lstDoctorName = new System.Collections.Generic.List<string>();
            jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query objCharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Query>();
            foreach (string strRecipeID in (p_strRecipeList ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                DataTable dtbEntry, dtbOrder, dtbDoctor;
                bool blnDoctorCreate;
                objCharge.m_lngFindRecipeByRecNo(p_strHjalririaID, strRecipeID, out dtbEntry, out dtbOrder, out blnDoctorCreate);
                if (dtbEntry != null && dtbEntry.Rows.Count > 0 && m_objQuery.m_lngGetDoctorByEmpId(out dtbDoctor, dtbEntry.Rows[0]["diagdr_chr"].ToString(), p_strHjalririaID) > 0
                    && dtbDoctor.Rows.Count > 0 && !p_lstDoctorName.Contains(dtbDoctor.Rows[0]["lastname_vchr"].ToString()))
                {
                    p_lstDoctorName.Add(dtbDoctor.Rows[0]["lastname_vchr"].ToString());
                }
            }
            return 1;
        }

        /// <summary>
        /// 能解密的即视为已加密
        /// </summary>
        public static bool isEncrypt(string str)
        {
            try
            {
                objsa.m_strDecrypt(str, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 解密，失败时返回原数据
        /// </summary>
        public static string Decrypt(string str)
        {
            string temp = str;
            try
            {
                temp = objsa.m_strDecrypt(str, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
            }
            catch
            {
            }
            return temp;
        }
    

        /// <summary>
        /// 医院（公众号渠道）自己的短信通账号
        /// </summary>
        public long m_lngGetDxtonAccount(string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return m_objQuery.m_lngGetDxtonAccount(p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 城市（地区字典的市）
        /// </summary>
        public long m_lngGetCity(ref DataTable p_dtbCities)
        {
            return m_objQuery.m_lngGetCity(out p_dtbCities);
        }
    }
}
