using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Queue entry for one patient. It does not derive from clsJALMEDOR_BaseVO. Some states appear
    /// twice: m_blnCalled and m_intIsCall, m_intOrder and m_intSort are separate fields that
    /// nothing here keeps in step. Dates start at DateTime.MinValue, and m_strRegisterop starts
    /// null.
    /// </summary>
    [Serializable]
    public class clsMFZPatientVO
    {
        #region 属性区域
        /// <summary>序号</summary>
        public int m_intSeq;

        /// <summary>注册医院序号 </summary>
        public int m_intRegisterSeq;


        /// <summary>病人就诊卡位置流水号</summary>
        public string m_strPatientCardNO = string.Empty;

        /// <summary>病人标识号</summary>
        public string m_strPatientID = string.Empty;

        /// <summary>病人姓名</summary>
        public string m_strPatientName = string.Empty;

        /// <summary>挂号ID</summary>
        public string m_strRegisterID = string.Empty;

        /// <summary>挂号日期</summary>
        public System.DateTime m_datRegisterDate;

        /// <summary>挂号科室ID</summary>
        public string m_strRegisterDeptID = string.Empty;

        /// <summary>挂号科室名</summary>
        public string m_strRegisterDeptName = string.Empty;


        /// <summary>
        /// Kept as plain text beside the enum m_enmRegisterType. Nothing here derives one from the
        /// other, so a caller sets both.
        /// </summary>
        public string m_strRegisterTypeId = "";

        /// <summary>
        /// Display name paired with m_strRegisterTypeId. A caller changing one updates the other.
        /// </summary>
        public string m_strRegisterTypeName = "";

        /// <summary>挂号类型</summary>
        public enmMFZ_RegisterType m_enmRegisterType;

        /// <summary>挂号医生ID</summary>
        public string m_strRegisterDocID = string.Empty;

        /// <summary>挂号医生名</summary>
        public string m_strRegisterDocName = string.Empty;

        /// <summary>取牌科室ID</summary>
        public string m_strTakedDeptID = string.Empty;

        /// <summary>取牌科室名</summary>
        public string m_strTakedDeptName = string.Empty;

        /// <summary>取牌医生ID</summary>
        public string m_strTakedDocID = string.Empty;

        /// <summary>取牌医生名</summary>
        public string m_strTakedDocName = string.Empty;

        /// <summary>取牌日期</summary>
        public System.DateTime m_datTakedDate;

        /// <summary>诊断状况</summary>
        public enmMFZ_DiagnoseStatus m_enmDiagStatus;

        /// <summary>诊断科室名称</summary>
        public string m_strDiagnoseDeptName = string.Empty;

        /// <summary>是否已呼叫</summary>
        public bool m_blnCalled;

        /// <summary>是否已呼叫进入诊室</summary>
        public bool m_blnCalledIn;

        /// <summary>总等待数量</summary>
        public int m_intAllWaitCount;

        /// <summary>诊室区域ID</summary>
        public string m_strDiagnoseAreaId = string.Empty;
        /// <summary>挂号序号</summary>
        public string m_strRegisterNO = string.Empty;
        /// <summary>挂号方式</summary>
        public string m_strRegisterPay = string.Empty;
        /// <summary>是否复诊</summary>
        public bool m_blnIsComfirm;
        /// <summary>病人ID</summary>
        public string m_strPatientTemp = string.Empty;
        /// <summary>GUI医生ID </summary>
        public string m_strGUIDocID = string.Empty;
        /// <summary>GUI医生姓名 </summary>
        public string m_strGUIDocName = string.Empty;

        /// <summary>顺序号</summary>
        public int m_intOrder;
        /// <summary>排序后的顺序号</summary>
        public int m_intSort;
        /// <summary>是否迟到</summary>
        public int m_intIsLate;
        /// <summary>操作人ID</summary>
        public string m_strRegisterop;
        /// <summary>是否被呼叫 </summary>
        public int m_intIsCall;
        /// <summary>是否被优先</summary>
        public int m_intIsPrior;

        /// <summary>叫号状态</summary>
        public int m_intCallStatus;
        #endregion
    }
}
