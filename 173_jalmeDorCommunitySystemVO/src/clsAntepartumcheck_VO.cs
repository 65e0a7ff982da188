/*
 * Carries one antenatal check record for a resident as public fields on a serializable value
 * object built on the shared base VO. It has no methods or properties, so callers read and write
 * the fields directly and nothing checks their values. Pregnancy week is held twice, once as text
 * and once as an int field. Blood pressure appears both as two int readings and as one text field,
 * and no code keeps these in step.
 */
using System;
using jalmeDor;
namespace jalmeDor.CommunitySystemVO
{
  /// <summary>
  /// Needed so instances can be serialized; every field type added here must stay serializable.
  /// </summary>
  [Serializable]
    public class clsAntepartumcheck_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO 
    {
         #region 变量定义
          #region Model
        // 记录流水号
        public int m_intSEQID_INT;
        // 居民编码
        public string m_strINHABITANTCODE_CHR;
        // 怀孕次数
        public int m_intPREGNANCYNO_INT;
        // 检查日期
        public System.DateTime m_strCHECKDATE_DAT;
        // 孕周
        public string m_intPREGNANCYCYCLE_INT;
        // 体重（kg）
        public float m_fltBODYWEIGHT;
        // 收缩压
        public int m_intCONTRACTIONBARO_INT;
        // 舒张压
        public int m_intDIASTOLEBARO_INT;
        // 宫高（cm）
        public int m_intUTERUSHIGHHOMO_INT;
        // 腹围（cm）
        public int m_intMEASUREMENT_INT;
        // 胎心（次/分钟）
        public int m_intFETALHEART_INT;
        // 胎方位
        public string m_strFETUSPOSITION_CHR;
        // 先露高低
        public string m_strENGAGEMENT_CHR;
        // 浮肿
        public string m_strDROPSY_CHR;
        // 尿蛋白
        public string m_strURINEPROTEIN_CHR;
        // 处理
        public string m_strDISPOSAL_CHR;
        // 预约日期
        public System.DateTime m_strRESERVATIONDATE;
        // 检查医生
        public string m_strCHECKER;
        // 状态（1－录入，9－删除）
        public int m_intSTATUS;
        // 超声编号
        public string m_strLISPACS;
        // 孕周2
        public int m_intPREGNANCYCYCLE2_INT;
        // 血压
        public string m_strBPSSD;
        // 胚胎检查
        public string m_strEMBRYOINSPECT;
        // 危险因素
        public string m_strDANGERFACTOR;
        // 检查单位
        public string m_strCHECKUNIT;
        // 操作者ID
        public string m_strOPERATORID;
        // 操作时间
        public System.DateTime m_strOPERATEDATE;
		#endregion
         #endregion
		}
}
