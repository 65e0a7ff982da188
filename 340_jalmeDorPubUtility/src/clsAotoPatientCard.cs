using System;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 自动生成的病人卡号(诊疗卡号/病人号)转换。调用者先按 t_bse_patientcard 取下一个号，再交这里转换。
    /// 系统参数 0000 为 1 时应按医院的卡号规则转换；该规则在代码中没有任何线索(调用者只传开关和号码)，
    /// 这里不做规则转换，只去掉号码前后的空白原样返回。
    /// 调用者: Opd.Register.Svc(clsPatientSvc/clsHealthCardSvc), Ipd.Patient.Svc(clsPatientSvc), Opd.Register.Gui
    /// </summary>
    public class clsAotoPatientCard
    {
        /// <summary>
        /// 对自动生成的病人号进行转换
        /// </summary>
        /// <param name="p_blnAutoCard">是否按规则生成卡号(系统参数0000=1)</param>
        /// <param name="p_strCardNo">自动生成的号</param>
        /// <returns>病人卡号</returns>
        public static string m_strConvertAutoCardNo(bool p_blnAutoCard, string p_strCardNo)
        {
            if (p_strCardNo == null)
            {
                return string.Empty;
            }
            return p_strCardNo.Trim();
        }
    }
}
