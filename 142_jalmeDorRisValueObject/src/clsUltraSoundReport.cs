using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// Ultrasound report together with its request data. The three DateTime fields start as
    /// DateTime.MinValue, not the current time, so an unset date must be tested against MinValue.
    /// m_strIDCard, m_strHjalririaID and m_strExecDeptID have no initializer and start null; every
    /// other string starts empty. The four setting objects are created with each instance, so they
    /// are never null unless replaced. Their contents can be written to text and read back through
    /// clsParsableValueObject.
    /// </summary>
    [Serializable()]
    public class clsUltraSoundReport : clsJALMEDOR_BaseVO
    {
        #region 申请信息
        /// <summary>
        /// 报告编号
        /// </summary>
        public string m_strReportID = string.Empty;

        /// <summary>
        /// 超声编号
        /// </summary>
        public string m_strOtherID = string.Empty;

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName = string.Empty;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex = string.Empty;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge = string.Empty;

        /// <summary>
        /// 出生年月日
        /// </summary>
        public DateTime m_dtmBirth = new DateTime();

        /// <summary>
        /// 身份证
        /// </summary>
        public string m_strIDCard;

        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDepName = string.Empty;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID = string.Empty;

        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientID = string.Empty;

        /// <summary>
        /// 申请医生
        /// </summary>
        public string m_strApplyDoctor = string.Empty;

        /// <summary>
        /// 申请医生ID
        /// </summary>
        public string m_strApplyDoctorID = string.Empty;

        /// <summary>
        /// 检查日期
        /// </summary>
        public DateTime m_dtmApplyDate = new DateTime();

        /// <summary>
        /// 模式设置（M型）
        /// </summary>
        public clsM_ModelSetting m_objM_ModelSetting = new clsM_ModelSetting();

        /// <summary>
        /// 模式设置（B）
        /// </summary>
        public clsB_ModelSetting m_objB_ModelSetting = new clsB_ModelSetting();

        /// <summary>
        /// 多普勒设置
        /// </summary>
        public clsDopplerSetting m_objDopplerSetting = new clsDopplerSetting();

        /// <summary>
        /// 心功能设置
        /// </summary>
        public clsCardiacFunctionSetting m_objFunctionSetting = new clsCardiacFunctionSetting();

        /// <summary>
        /// 检查部位
        /// </summary>
        public string m_strCheckPart = string.Empty;

        /// <summary>
        /// 检查室
        /// </summary>
        public string m_strCheckRoom = string.Empty;

        /// <summary>
        /// 心率（设置）
        /// </summary>
        public int m_intHeartSetting = 0;

        /// <summary>
        /// 心率（实际）
        /// </summary>
        public int m_intHeartNumber = 0;

        /// <summary>
        /// 阳性数量
        /// </summary>
        public int m_intPositiveNumber = 0;

        /// <summary>
        /// 检查日期
        /// </summary>
        public DateTime m_dtmCheckDate = new DateTime();

        /// <summary>
        /// 报告日期（报告日期）
        /// </summary>
        public DateTime m_dtmReportDate = new DateTime();

        /// <summary>
        /// 申请ID
        /// </summary>
        public string m_strApplyID = string.Empty;

        /// <summary>
        /// 申请目的
        /// </summary>
        public string m_strApplyPurpose = string.Empty;

        /// <summary>
        /// 状态INT
        /// </summary>
        public int m_intStatus = 0;

        /// <summary>
        /// 来源类型（门诊或住院）
        /// </summary>
        public string m_strSourceType = string.Empty;

        /// <summary>
        /// 卡号
        /// </summary>
        public string m_strPatientCardID = string.Empty;

        /// <summary>
        /// 门诊号
        /// </summary>
        public string m_strPatientID = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInhjalririaNumber = string.Empty;

        /// <summary>
        /// 地医院
        /// </summary>
        public string m_strHjalririaID;

        /// <summary>
        /// 住址
        /// </summary>
        public string m_strAddress = string.Empty;

        /// <summary>
        /// 联系电话
        /// </summary>
        public string m_strTelephone = string.Empty;

        /// <summary>
        /// 既往史
        /// </summary>
        public string m_strPreviousHistory = string.Empty;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemark = string.Empty;

        /// <summary>
        /// 快捷收费明细
        /// </summary>
        public string m_strChargeDetail = string.Empty;

        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExecDeptID;

        /// <summary>
        /// 临床症状(无)
        /// </summary>
        public string m_strClinicalDiano = string.Empty;
        #endregion

        #region 超声库
        /// <summary>
        /// 超声所见
        /// </summary>
        public string m_strUltrasoundFindings = string.Empty;

        /// <summary>
        /// 手术所见
        /// </summary>
        public string m_strOperationFindings = string.Empty;

        /// <summary>
        /// 超声提示
        /// </summary>
        public string m_strUltrasoundPrompts = string.Empty;

        /// <summary>
        /// 报告医生
        /// </summary>
        public string m_strReportDoctor = string.Empty;

        /// <summary>
        /// 报告医生id
        /// </summary>
        public string m_strReportDoctorID = string.Empty;
        #endregion

        /// <summary>
        /// 区域
        /// </summary>
        public string m_strArea = string.Empty;
    }
}
