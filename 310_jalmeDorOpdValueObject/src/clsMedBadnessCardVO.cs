using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 功能：不良反应报告卡
    /// </summary>
    [Serializable]
    public class clsMedBadnessCardVO: clsJALMEDOR_BaseVO
    {
        #region fields
        /// <summary>
        /// ID
        /// </summary>
        public string m_strSeqId = string.Empty;

        /// <summary>
        /// 编码
        /// </summary>
        public string m_strCode = string.Empty;	

        /// <summary>
        /// 单位名称
        /// </summary>
        public string m_strUnitName = string.Empty;

        /// <summary>
        /// 报告类型
        /// </summary>
        public int m_intLevel;

        /// <summary>
        /// Department ID, paired with m_strDeptName below. Nothing in this class keeps the two
        /// consistent, so whoever sets one should set the other. Both start empty, not null, so
        /// they can be bound or joined without a null check.
        /// </summary>
        public string m_strDeptId = string.Empty;

        public string m_strDeptName = string.Empty;

        /// <summary>
        /// 联系电话
        /// </summary>
        public string m_strPhone = string.Empty;	

        /// <summary>
        /// 报告卡类型
        /// </summary>
        public int m_intNature;
        
        /// <summary>
        /// 患者ID
        /// </summary>
        public string m_strPatientId = string.Empty;	

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName = string.Empty;	

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex = string.Empty;	

        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtBirth = DateTime.MinValue;	

        /// <summary>
        /// 体重
        /// </summary>
        public decimal m_decWeight = 0;	

        /// <summary>
        /// 民族
        /// </summary>
        public string m_strRace = string.Empty;	

        /// <summary>
        /// 既往药品不良反应或历史药品不良反应
        /// </summary>
        public int m_intIsBadness_family = 0;	

        /// <summary>
        /// 过敏史
        /// </summary>
        public int m_intIsBadness_his = 0;	

        /// <summary>
        /// 反应结果
        /// </summary>
        public int m_intBadness_result_jg = 0;	

        /// <summary>
        /// 反应结果
        /// </summary>
        public string m_strBadness_result_bx = string.Empty;	

        /// <summary>
        /// 反应结果
        /// </summary>
        public int m_intBadness_result_isdead = 0;	

        /// <summary>
        /// 死亡时间
        /// </summary>
        public DateTime m_dtBadness_result_deadtime = DateTime.MinValue;	

        /// <summary>
        /// 死亡原因
        /// </summary>
        public string m_strBadness_result_deadreson = string.Empty;

        /// <summary>
        /// 原患疾病
        /// </summary>
        public string m_strIllnessOld = string.Empty;	

        /// <summary>
        /// 原患疾病
        /// </summary>
        public int m_intIllnessOld_inf = 0;	

        /// <summary>
        /// 原患疾病
        /// </summary>
        public string m_strIllnessOld_inf_bx = string.Empty;	

        /// <summary>
        /// 原患疾病
        /// </summary>
        public int m_intIllnessOld_inf_isdead = 0;	

        /// <summary>
        /// 联系方式
        /// </summary>
        public string m_strContact = string.Empty;	

        /// <summary>
        /// Stored as an int that defaults to 0, like the other int fields on this card. A card that
        /// was never filled in and one explicitly set to 0 look the same, so 0 cannot be read as an
        /// answer on its own.
        /// </summary>
        public int m_intBadness_samein = 0;	

        /// <summary>
        /// Follows the same int-with-zero-default rule as m_intBadness_samein above. The two are
        /// independent fields, and nothing here checks one against the other.
        /// </summary>
        public int m_intBadness_sameout = 0;	

        /// <summary>
        /// 报告时间
        /// </summary>
        public DateTime m_dtBadness_bgDate = DateTime.MinValue;	

        /// <summary>
        /// 不良反应名称
        /// </summary>
        public string m_strBadnessName = string.Empty;

        /// <summary>
        /// 不良反应发生时间
        /// </summary>
        public DateTime m_dtpBadnessTime = DateTime.MinValue;

        /// <summary>
        /// 评价
        /// </summary>
        public int m_intEvaluate_bgr = 0;

        /// <summary>
        /// 评价
        /// </summary>
        public string m_strEvaluate_bgrqm = string.Empty; 

        /// <summary>
        /// 评价
        /// </summary>
        public string m_strEvaluate_bgrqmName = string.Empty;	

        /// <summary>
        /// 评价
        /// </summary>
        public int m_intEvaluate_bgdw = 0;	

        /// <summary>
        /// 评价
        /// </summary>
        public string m_strEvaluate_bgdwqm = string.Empty;	

        /// <summary>
        /// 评价
        /// </summary>
        public string m_strEvaluate_bgdwqmName = string.Empty;	

        /// <summary>
        /// 评价
        /// </summary>
        public int m_intEvaluate_sjjg = 0;	

        /// <summary>
        /// 评价
        /// </summary>
        public string m_strEvaluate_sjjgqm = string.Empty;	

        /// <summary>
        /// 评价
        /// </summary>
        public string m_strEvaluate_sjjgqmName = string.Empty;	

        /// <summary>
        /// 评价
        /// </summary>
        public int m_intEvaluate_gjjg = 0;	

        /// <summary>
        /// 评价
        /// </summary>
        public string m_strEvaluate_gjjgqm = string.Empty;	

        /// <summary>
        /// 评价
        /// </summary>
        public string m_strEvaluate_gjjgqmName = string.Empty;	

        /// <summary>
        /// 补充资料-怀疑与新的和重点关注的不良事件
        /// </summary>
        public int m_intBadness_hlsjgx = 0;	

        /// <summary>
        /// 补充资料-单位类型
        /// </summary>
        public int m_intBadness_blfylx = 0;	

        /// <summary>
        /// 补充资料-严重的后果
        /// </summary>
        public int m_intBadness_xshjq = 0;	

        /// <summary>
        /// 补充资料-超详评表适用
        /// </summary>
        public int m_intBadness_cxtysj = 0;	

        /// <summary>
        /// 补充资料-提示重点监视
        /// </summary>
        public int m_intBadness_qtyxjs = 0;	

        /// <summary>
        /// 补充资料-报告人职业
        /// </summary>
        public int m_intBadness_bgrzy = 0;	

        /// <summary>
        /// 补充资料-处置：不合格重新填写
        /// </summary>
        public string m_strBadness_bgrzwzc = string.Empty;	

        /// <summary>
        /// Has the same value-plus-name pair shape as the m_strEvaluate_*qm and *qmName fields
        /// above. Set the two together so the shown name matches the value. Both start empty.
        /// </summary>
        public string m_strBadness_bgrqm = string.Empty;	

        public string m_strBadness_bgrqmName = string.Empty;	

        /// <summary>
        /// 评分类型1
        /// </summary>
        public int m_intBadnessType01 = 0;	

        /// <summary>
        /// 评分类型2
        /// </summary>
        public int m_intBadnessType02 = 0;

        /// <summary>
        /// 评分类型3
        /// </summary>
        public int m_intBadnessType03 = 0;

        /// <summary>
        /// 评分类型4
        /// </summary>
        public int m_intBadnessType04 = 0;

        /// <summary>
        /// 评分类型5
        /// </summary>
        public int m_intBadnessType05 = 0;
        /// <summary>
        ///患者病案号
        /// </summary>
        public string m_strClinicNo = string.Empty;

        /// <summary>
        /// Audit state of the card, 0 by default. The employee and time fields below are filled
        /// separately, so changing the status does not by itself record who audited the card or
        /// when.
        /// </summary>
        public int m_intAuditingStatus = 0;

        public string m_strAuditingEmpId = string.Empty;	

        /// <summary>
        /// Set this together with m_strAuditingEmpId so that both describe the same person.
        /// </summary>
        public string m_strAuditingEmpName = string.Empty;	

        /// <summary>
        /// Stays DateTime.MinValue until set, as do the other DateTime fields on this card. Read
        /// MinValue as no time recorded, not as a real date.
        /// </summary>
        public DateTime m_dtAuditingTime = DateTime.MinValue;	

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strBadnessDesc = string.Empty;	

        /// <summary>
        /// 药物信息数据
        /// </summary>
        public List<clsMedBadnessCardMedVO> m_lstBadnessMed = new List<clsMedBadnessCardMedVO>();	

        #endregion
    }

    /// <summary>
    /// 功能：不良反应报告卡药物表
    /// </summary>
    [Serializable]
    public class clsMedBadnessCardMedVO : clsJALMEDOR_BaseVO
    {
        #region fields
        /// <summary>
        /// ID
        /// </summary>
        public string m_strSeqId = string.Empty;

        /// <summary>
        /// 1可疑药品2并用药品
        /// </summary>
        public int m_intType = 1;

        /// <summary>
        /// 药品ID
        /// </summary>
        public string m_strItemId = string.Empty;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strItemName = string.Empty;

        /// <summary>
        /// 药品名称(通用名)
        /// </summary>
        public string m_strItemCommonName = string.Empty;

        /// <summary>
        /// 药物剂型
        /// </summary>
        public string m_strMedIcineprepType = string.Empty;

        /// <summary>
        /// 药物剂型名称
        /// </summary>
        public string m_strMedIcineprepTypeName = string.Empty;

        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strItemSpec = string.Empty;

        /// <summary>
        /// 厂家
        /// </summary>
        public string m_strProductorid = string.Empty;

        /// <summary>
        /// 批号
        /// </summary>
        public string m_strItemPh = string.Empty;

        /// <summary>
        /// 用法ID
        /// </summary>
        public string m_strUsageId = string.Empty;

        /// <summary>
        /// 用法名称
        /// </summary>
        public string m_strUsageName = string.Empty;

        /// <summary>
        /// 剂量
        /// </summary>
        public decimal m_decDosage = 0;

        /// <summary>
        /// 剂量单位
        /// </summary>
        public string m_strDosageUnit = string.Empty;

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime m_dtUseBeginTime = DateTime.MinValue;

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime m_dtUseEndTime = DateTime.MinValue;

        /// <summary>
        /// 使用原因
        /// </summary>
        public string m_strUseReason = string.Empty;

        #endregion
    }
}
