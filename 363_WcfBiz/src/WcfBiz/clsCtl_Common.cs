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
    }
}
