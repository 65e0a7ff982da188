/*
 * Pads a patient card number with leading zeros to a length read from system setting "1203". It
 * also reports a maximum entry length from setting "1208", or from "1203" when "1208" is empty.
 * Both lengths come through clsGlobalParameterSettingTool.s_strGetSysSettingValue, so they are
 * served from its cached setting table, and a missing or non-numeric value makes Convert.ToInt32
 * throw, which falls back to 10.
 */
using System;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// 病历号工具
    /// </summary>
    public class clsPatientCardTool
    {
        /// <summary>
        /// 组织病历号（位数不够根据门诊号长度补“0”，病历号长度采用HIS中NO.80的参数值）
        /// </summary>
        /// <param name="p_strSourceText">原始文本</param>
        /// <returns></returns>
        public static string m_strGetPatientCard(string p_strSourceText)
        {
            string strRes = string.Empty;
            if (string.IsNullOrEmpty(p_strSourceText))
            {
                return strRes;
            }
            int intLength = m_intGetLength();
            // Longer input is returned as it is, neither trimmed nor cut. Example with length 10:
            // 12345 becomes 0000012345, while a 12-character code comes back unchanged.
            if (p_strSourceText.Length > intLength)
            {
                return p_strSourceText;
            }
            else
            {
                // Input whose length equals the target goes to the else branch and is returned
                // unchanged. The length test uses the untrimmed text, but the padding is applied
                // to the trimmed text.
                if (p_strSourceText.Length > 0 && p_strSourceText.Length < intLength)
                {
                    strRes = p_strSourceText.Trim().PadLeft(intLength,'0');
                }
                else
                {
                    strRes = p_strSourceText;
                }
            }
            return strRes;
        }
        /// <summary>
        /// 获取病历号允许直接录入的最大长度
        /// </summary>
        /// <returns></returns>
        public static int m_intGetMaxLength()
        {
            int intLength = 10;
            try
            {
                // Setting "1208" takes precedence. It is read twice, once for the test and once
                // for the conversion.
                if (!string.IsNullOrEmpty(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1208", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)))
                {
                    intLength = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1208", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                else
                {
                    intLength = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1203", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
            }
            catch
            {
                intLength = 10;
            }
            return intLength;
        }
        /// <summary>
        /// 病历号长度采用HIS中NO.80的参数值
        /// </summary>
        /// <returns></returns>
        private static int m_intGetLength()
        {
            int intLength = 10;
            try
            {
                intLength = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1203", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            }
            catch
            {
                intLength = 10;
            }
            return intLength;
        }
    }
}
