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
