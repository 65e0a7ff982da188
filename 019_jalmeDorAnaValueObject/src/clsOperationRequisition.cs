using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

/// <summary>
/// iCare实体类
/// </summary>
namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 功能：记录表信息实体类 
    /// </summary>	
    [Serializable()]
    public class clsOperationRequisition : clsRecordContentBase 
    {
        /// <summary>
        /// 诊断名称
        /// </summary>
        public string m_strDiagnose = string.Empty;
        /// <summary>
        /// 麻醉方法名称
        /// </summary>
        public string m_strAnaMode = string.Empty;
        /// <summary>
        /// 手术名称
        /// </summary>
        public string m_strOperationName = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemark = string.Empty;
        /// <summary>
        /// 急诊标志
        /// </summary>
        public string m_strEmergency = string.Empty;
        /// <summary>
        /// 体重
        /// </summary>
        public string m_strWeight = string.Empty;

        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDiseaseName = string.Empty;

        /// <summary>
        /// A DateTime is never null. An unset value reads as DateTime.MinValue, as do the other
        /// DateTime fields here, so test for that rather than null.
        /// </summary>
        public DateTime m_dtmApplyOperationDate;
        /// <summary>
        /// 预计手术时间
        /// </summary>
        public DateTime m_dtmOperationDate;
        /// <summary>
        /// 细菌分类(0,无菌;1,污秽)
        /// </summary>
        public int m_intBacterium;
        /// <summary>
        /// 急(1,急诊;0 未定义)
        /// </summary>
        public int m_intEmergency;
        /// <summary>
        /// 是否确认(非0,确认)
        /// </summary>
        public int m_intIfConfirm;

        /// <summary>
        /// 感染标志;1,隔离;0,非隔离
        /// </summary>
        public string m_strIsOlationIndicator = string.Empty;
        /// <summary>
        /// 是否行术前谈话
        /// </summary>
        public int m_intIsOperationICF;
        /// <summary>
        /// 是否后续手术{0,FALSE;1,TRUE}
        /// </summary>
        public int m_intIsContinuedOperation;

        /// <summary>
        /// 通知日期
        /// </summary>
        public DateTime m_dtmNoticeDate;
        /// <summary>
        /// This is a different field from m_intIfConfirm above, because C# names are case-sensitive
        /// and writing one leaves the other unchanged. Reader and writer must use the same
        /// spelling. m_intIscomfim_int below is a third, separate confirmation int.
        /// </summary>
        public int m_intIfconfirm;

        /// <summary>
        /// Int flag that is 0 when unset. No range is enforced here.
        /// </summary>
        public int m_intISMINIINVASIVE;


        /// <summary>
        /// 预计手术方式
        /// </summary>
        public string m_strOperationRoomID = string.Empty;
        /// <summary>
        /// 手术室(手术安排)
        /// </summary>
        public string m_strOperationRoomName = string.Empty;
        /// <summary>
        /// 提前手术级别({1,2,3,4,5})
        /// </summary>
        public string m_strOperationScale = string.Empty;
        /// <summary>
        /// 手术次序
        /// </summary>
        public string m_strSequence = string.Empty;
        /// <summary>
        /// 陪护人员数量(手术追踪)
        /// </summary>
        public string m_strVisitor = string.Empty;
        /// <summary>
        /// 特殊情况
        /// </summary>
        public string m_strSpecialCase = string.Empty;
        /// <summary>
        /// 手术持续时间
        /// </summary>
        public DateTime m_dtmOperationEnd;

        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strOperationcode_vchr = string.Empty;
        /// <summary>
        /// 诊断名称
        /// </summary>
        public string m_strDiagnoseicd10_vchr = string.Empty;

        /// <summary>
        /// 是否打印麻醉单
        /// </summary>
        public int m_intisprint_int;

        /// <summary>
        /// 上传需求的时候，上一次的时间
        /// </summary>
        public string strOPENDATEOriginal = string.Empty;
		/// <summary>
		/// 麻醉打印服务MAC地址。
		/// </summary>
		public string m_strPrint_Mac_Address;
        /// <summary>
        /// 申请科室
        /// </summary>
        public string m_strAppDeptName;
        /// <summary>
        /// 申请医生
        /// </summary>
        public string m_strAppDoctorName;
        /// <summary>
        /// OLD CIS清算用。
        /// </summary>
        public string m_strORDERID_CHR = string.Empty;
        /// <summary>
        /// 手术部位
        /// </summary>
        public string m_strOperationPart = string.Empty;
        /// <summary>
        /// 手术科室
        /// </summary>
        public string m_strDeptID = string.Empty;
        /// <summary>
        /// 确认人
        /// </summary>
        public string m_strConfirmid_vchr;
        /// <summary>
        /// 确认时间
        /// </summary>
        public DateTime m_dtConfirmdat_dat;
        /// <summary>
        /// 是否确认
        /// </summary>
        public int m_intIscomfim_int;
        /// <summary>
        /// 是否后续手术的简要描述
        /// </summary>
        public string m_strContinuedoperation_vchr;
        /// <summary>
        /// 麻醉科室ID
        /// </summary>
        public string m_strAnadeptid_chr;
        /// <summary>
        /// 来诊类型
        /// </summary>
        public int m_intFrom_int;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedno_vchr;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex_vchr;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge_vchr;
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string m_strPatientname_vchr;
        /// <summary>
        /// 病患ASA级别
        /// </summary>
        public string m_strAsaLevel;
        /// <summary>
        /// 术冰冻病理标志
        /// </summary>
        public string m_strFrozenChecked_chr = string.Empty;
        /// <summary>
        /// 切口类型
        /// </summary>
        public string m_strIncisionLev_chr = string.Empty;
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime m_dtApproval_date;
        /// <summary>
        /// 退回原因
        /// </summary>
        public string m_strRollbackreason;
        /// <summary>
        /// 退回人
        /// </summary>
        public string m_strRollbackempid_chr;
        /// <summary>
        /// 麻醉科室
        /// </summary>
        public string m_strAnaDeptName;

        /// <summary>
        /// Checked flag. It starts at 0 when unset.
        /// </summary>
        public int m_intIsChecked_int;

        /// <summary>
        /// Unlike most strings in this class, this has no initializer and starts null. The same
        /// holds for m_strPrint_Mac_Address, m_strAppDeptName, m_strAsaLevel and others without "=
        /// string.Empty".
        /// </summary>
        public string m_strCheckedEMPid_vchr;

        /// <summary>
        /// A bool that defaults to false, unlike the int flags in this class, so it cannot carry a
        /// third state.
        /// </summary>
        public bool m_blnIsNotSchedulingOpr;
        /// <summary>
        /// 转归
        /// </summary>
        public string m_strGoto = string.Empty;
    }
}
