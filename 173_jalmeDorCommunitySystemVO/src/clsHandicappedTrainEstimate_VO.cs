using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Serializable so it can travel between layers. The three subtotals, m_intMOVEMENTTOTAL_INT,
    /// m_intLIFETOTAL_INT and m_intEVALUATETOTAL_INT, are plain fields, not computed, so changing
    /// an item score leaves them as they were. For example, raising m_intSIT_INT from 1 to 2 leaves
    /// m_intMOVEMENTTOTAL_INT at its old value until the caller sets it again. Nothing in this
    /// class links a subtotal to particular items.
    /// </summary>
    [Serializable]
    public class clsHandicappedTrainEstimate_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Every score starts at 0 and accepts any int; no range is checked, so negative or
        /// oversized scores are stored as given.
        /// </summary>
        public long m_lngSEQID_INT = 0;
        /// <summary>
        /// Held apart from m_lngSEQID_INT; nothing here relates them. m_intEVALUATETIMES_INT is
        /// likewise a plain counter that this class never increments. m_strEVALUATEDATE_DAT,
        /// despite its str prefix, is a DateTime that starts at DateTime.Now.
        /// </summary>
        public long m_lngMSEQID_INT = 0;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 档案编号
        /// </summary>
        public string m_strINHABITANTCODE_CHR = string.Empty;
        /// <summary>
        /// 评估次数
        /// </summary>
        public int m_intEVALUATETIMES_INT = 0;
        /// <summary>
        /// 头部能控制
        /// </summary>
        public int m_intHEADCONTROL_INT = 0;
        /// <summary>
        /// 翻身
        /// </summary>
        public int m_intTURNOVER_INT = 0;
        /// <summary>
        /// 坐
        /// </summary>
        public int m_intSIT_INT = 0;
        /// <summary>
        /// 攀爬
        /// </summary>
        public int m_intCLIMB_INT = 0;
        /// <summary>
        /// 站立
        /// </summary>
        public int m_intSTAND_INT = 0;
        /// <summary>
        /// 移动
        /// </summary>
        public int m_intMOVE_INT = 0;
        /// <summary>
        /// 走
        /// </summary>
        public int m_intWALK_INT = 0;
        /// <summary>
        /// 迈步
        /// </summary>
        public int m_intSTEPS_INT = 0;
        /// <summary>
        /// 跑
        /// </summary>
        public int m_intRUN_INT = 0;
        /// <summary>
        /// 取物
        /// </summary>
        public int m_intFETCH_INT = 0;
        /// <summary>
        /// 揉
        /// </summary>
        public int m_intKNEAD_INT = 0;
        /// <summary>
        /// 拧
        /// </summary>
        public int m_intWRING_INT = 0;
        /// <summary>
        /// 系
        /// </summary>
        public int m_intTIE_INT = 0;
        /// <summary>
        /// 穿
        /// </summary>
        public int m_intCONNENT_INT = 0;
        /// <summary>
        /// 折纸
        /// </summary>
        public int m_intPAPERFOLDING_INT = 0;
        /// <summary>
        /// 进食
        /// </summary>
        public int m_intEAT_INT = 0;
        /// <summary>
        /// 小计
        /// </summary>
        public int m_intMOVEMENTTOTAL_INT = 0;
        /// <summary>
        /// 穿脱衣裤
        /// </summary>
        public int m_intDRESS_INT = 0;
        /// <summary>
        /// 洗漱
        /// </summary>
        public int m_intWASH_INT = 0;
        /// <summary>
        /// 入厕
        /// </summary>
        public int m_intTOILET_INT = 0;
        /// <summary>
        /// 取饭菜
        /// </summary>
        public int m_intTAKEEAT_INT = 0;
        /// <summary>
        /// 食具进食
        /// </summary>
        public int m_intDISHEAT_INT = 0;
        /// <summary>
        /// 杯饮水
        /// </summary>
        public int m_intCUPDRINK_INT = 0;
        /// <summary>
        /// 小便
        /// </summary>
        public int m_intURINE_INT = 0;
        /// <summary>
        /// 大便
        /// </summary>
        public int m_intFECES_INT = 0;
        /// <summary>
        /// 脱衣裤
        /// </summary>
        public int m_intUNDRESS_INT = 0;
        /// <summary>
        /// 穿衣裤
        /// </summary>
        public int m_intTOWEAR_INT = 0;
        /// <summary>
        /// 穿袜子
        /// </summary>
        public int m_intSOCKS_INT = 0;
        /// <summary>
        /// 刷牙
        /// </summary>
        public int m_intTOOTHBRUSHING_INT = 0;
        /// <summary>
        /// 洗脸
        /// </summary>
        public int m_intWASHFACE_INT = 0;
        /// <summary>
        /// 洗手
        /// </summary>
        public int m_intWASHHAND_INT = 0;
        /// <summary>
        /// 洗脚
        /// </summary>
        public int m_intWASHFOOT_INT = 0;
        /// <summary>
        /// 取被
        /// </summary>
        public int m_intTAKEQUILT_INT = 0;
        /// <summary>
        /// 叠被
        /// </summary>
        public int m_intFOLDQUILT_INT = 0;
        /// <summary>
        /// 认识家人
        /// </summary>
        public int m_intKNOWHOME_INT = 0;
        /// <summary>
        /// 小计
        /// </summary>
        public int m_intLIFETOTAL_INT = 0;
        /// <summary>
        /// 认识周围事物
        /// </summary>
        public int m_intUNDERSTANDING_INT = 0;
        /// <summary>
        /// 表达愿望
        /// </summary>
        public int m_intEXPRESSION_INT = 0;
        /// <summary>
        /// 与人沟通
        /// </summary>
        public int m_intCOMMUNICATE_INT = 0;
        /// <summary>
        /// 做家务
        /// </summary>
        public int m_intDOHOMEWORK_INT = 0;
        /// <summary>
        /// 参加社会活动
        /// </summary>
        public int m_intTAKESOCIALACTIVITIES_INT = 0;
        /// <summary>
        /// 认识自己
        /// </summary>
        public int m_intKNOWMYSELF_INT = 0;
        /// <summary>
        /// 小计
        /// </summary>
        public int m_intEVALUATETOTAL_INT = 0;
        /// <summary>
        /// 评估医生
        /// </summary>
        public string m_strEVALUATEDOCTORID_VCHR = string.Empty;
        /// <summary>
        /// 评估日期
        /// </summary>
        public DateTime m_strEVALUATEDATE_DAT = DateTime.Now;
    }
}
