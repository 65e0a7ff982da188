using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉访视表 15001
    /// </summary>
    [Serializable]
    public class clsVO_AidAnaPreopsVisits_obdatix : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 患者签字标签。
        /// </summary>
        public const string C_TAG_DOCSIGN = "frmAidAnaPreopsVisits_obdatix.lsvSequence";

        /// <summary>
        /// 麻醉ID。
        /// </summary>
        public long m_lngAnaId = 0;

        /// <summary>
        /// 患者姓名。
        /// </summary>
        public string m_strPatientName = "";

        /// <summary>
        /// 性别。
        /// </summary>
        public string m_strSex = "";

        /// <summary>
        /// 年龄。
        /// </summary>
        public string m_strAge = "";

        /// <summary>
        /// 体重。
        /// </summary>
        public string m_strWeight = "";

        /// <summary>
        /// 身高。
        /// </summary>
        public string m_strHeight = "";

        /// <summary>
        /// 科室ID。
        /// </summary>
        public string m_strDeptId = "";

        /// <summary>
        /// 科室名称。
        /// </summary>
        public string m_strDeptName = "";

        /// <summary>
        /// 床号。
        /// </summary>
        public string m_strBedNo = "";

        /// <summary>
        /// 病人ID。
        /// </summary>
        public string m_strPatientId = "";

        /// <summary>
        /// 住院号。
        /// </summary>
        public string m_strInpatientId = "";

        /// <summary>
        /// 登记号。
        /// </summary>
        public string m_strRegisterId = "";

        /// <summary>
        /// 入院日期。
        /// </summary>
        public DateTime m_dtmInpatientDate = DateTime.MinValue;

        /// <summary>
        /// 手术申请开台时间。
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;

        /// <summary>
        /// 创建人ID。
        /// </summary>
        public string m_strCreateUserId = "";

        /// <summary>
        /// 创建人姓名。
        /// </summary>
        public string m_strCreateUserName = "";

        /// <summary>
        /// 修改日期。
        /// </summary>
        public DateTime m_dtmModifyDate = DateTime.MinValue;

        /// <summary>
        /// 修改人ID。
        /// </summary>
        public string m_strModifyUserId = "";

        /// <summary>
        /// 修改人姓名。
        /// </summary>
        public string m_strModifyUserName = "";

        /// <summary>
        /// 术前诊断。
        /// </summary>
        public string m_strPreOpsDiag = "";

        /// <summary>
        /// 拟施手术。
        /// </summary>
        public string m_strOpsName = "";

        /// <summary>
        /// 快捷键。
        /// </summary>
        public int m_intShotcut_YS = 0;

        /// <summary>
        /// 快捷键。
        /// </summary>
        public int m_intShotcut_HQ = 0;

        /// <summary>
        /// 快捷键。
        /// </summary>
        public int m_intShotcut_MB = 0;

        /// <summary>
        /// 快捷键。
        /// </summary>
        public int m_intShotcut_PF = 0;

        /// <summary>
        /// 快捷键。
        /// </summary>
        public int m_intShotcut_PW = 0;

        /// <summary>
        /// 快捷键。
        /// </summary>
        public int m_intShotcut_WQ = 0;

        /// <summary>
        /// 快捷键。
        /// </summary>
        public int m_intShotcut_TMK = 0;

        /// <summary>
        /// 室内治疗。
        /// </summary>
        public int m_intOutRoomTreat_YTTD = 0;

        /// <summary>
        /// 室内治疗。
        /// </summary>
        public int m_intOutRoomTreat_YTLX = 0;

        /// <summary>
        /// 入室前检查。
        /// </summary>
        public int m_intInRoomCheck_QD = 0;

        /// <summary>
        /// 入室前检查。
        /// </summary>
        public int m_intInRoomCheck_HQ = 0;

        /// <summary>
        /// 入室前检查。
        /// </summary>
        public int m_intInRoomCheck_XH = 0;

        /// <summary>
        /// 辅助检查。
        /// </summary>
        public int m_intAidCheck_XCG = 0;

        /// <summary>
        /// 辅助检查。
        /// </summary>
        public int m_intAidCheck_NXGN = 0;

        /// <summary>
        /// 辅助检查。
        /// </summary>
        public int m_intAidCheck_GGN = 0;

        /// <summary>
        /// 辅助检查。
        /// </summary>
        public int m_intAidCheck_XQFX = 0;

        /// <summary>
        /// 辅助检查。
        /// </summary>
        public int m_intAidCheck_DJZ = 0;

        /// <summary>
        /// 辅助检查。
        /// </summary>
        public int m_intAidCheck_XT = 0;

        /// <summary>
        /// 辅助检查。
        /// </summary>
        public int m_intAidCheck_SGN = 0;

        /// <summary>
        /// 心肺功能评估。
        /// </summary>
        public int m_intAsa_CGNDPG = 0;

        /// <summary>
        /// 麻醉计划。
        /// </summary>
        public int m_intAnaPlan_SSYD = 0;

        /// <summary>
        /// 入室前检查心血左侧。
        /// </summary>
        public string m_strInRoomCheck_XYLeft = "";

        /// <summary>
        /// 入室前检查心血右侧。
        /// </summary>
        public string m_strInRoomCheck_XYRight = "";

        /// <summary>
        /// 入室前检查心率。
        /// </summary>
        public string m_strInRoomCheck_XL = "";

        /// <summary>
        /// 入室前检查呼吸。
        /// </summary>
        public string m_strInRoomCheck_HQ = "";

        /// <summary>
        /// 入室前检查体温。
        /// </summary>
        public string m_strInRoomCheck_TW = "";

        /// <summary>
        /// 入室前检查情绪说明。
        /// </summary>
        public string m_strInRoomCheck_QDMemo = "";

        /// <summary>
        /// 入室前检查呼吸说明。
        /// </summary>
        public string m_strInRoomCheck_HQMemo = "";

        /// <summary>
        /// 入室前检查心率说明。
        /// </summary>
        public string m_strInRoomCheck_XHMemo = "";

        /// <summary>
        /// 拟手术ASA分级。
        /// </summary>
        public string m_strAsa_AsaLevel = "";

        /// <summary>
        /// 麻醉方法。
        /// </summary>
        public string m_strAnaPlan_MZFH = "";

        /// <summary>
        /// 术前用药特殊说明。
        /// </summary>
        public string m_strAnaPlan_SSYDMemo = "";

        /// <summary>
        /// 写入时间。
        /// </summary>
        public DateTime m_dtmWriteDate = DateTime.MinValue;

        /// <summary>
        /// 状态：0-无效，1-有效。
        /// </summary>
        public int m_intStatus = 0;

        /// <summary>
        /// 序列号。
        /// </summary>
        public long m_lngSequence = 0;

        /// <summary>
        /// 麻醉记录签名者集合。
        /// </summary>
        public ICollection<clsEmrSigns_VO> objSignerArr;
    }
}
