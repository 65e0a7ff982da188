using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.ValueObject;



namespace jalmeDor.Ris.ValueObject
{
    // 注册信息
    /// <summary>
    /// 注册信息生成
    /// </summary>   
    [Serializable]
    public class clsRegisterInfo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人信息
        /// </summary>
        public clsPatientBaseInfo m_objPatientInfo;

        /// <summary>
        /// 工作项信息
        /// </summary>
        public clsWorkItem m_objWorkItem;
        /// <summary>
        /// 工作项详细信息，检查项目部位等
        /// </summary>
        public List<clsWorkItemDetail> m_lstItemDetail;
        /// <summary>
        /// 申请医师ID
        /// </summary>
        public string m_strDoctorID;
        /// <summary>
        /// 申请医师姓名
        /// </summary>
        public string m_strDoctorName;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID;
        /// <summary>
        /// 发生工作项设备
        /// </summary>
        public string m_strEquipmentID;
        /// <summary>
        /// 其他病人ID
        /// </summary>
        public string m_strOtherPatientID;
        /// <summary>
        /// 需要检查的地址
        /// </summary>
        public List<clsLocation> m_lstLocation;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strClinicDianose;
        /// <summary>
        /// 院区 用于预约限额方法
        /// </summary>
        public string m_strModality;
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string m_strStudyUID;
    }

    /// <summary>
    /// 工作项
    /// </summary>    
    [Serializable]
    public class clsWorkItem : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 预约项名称
        /// </summary>
        public string m_strScheproaeTitle;
        /// <summary>
        /// 预约房间开始时间
        /// </summary>
        public DateTime m_datScheprostepStartdate;
        /// <summary>
        /// 预约所属的科室 
        /// </summary>
        public string m_strModality;
        /// <summary>
        /// 预约项ID
        /// </summary>
        public string m_strScheprostepId;
        /// <summary>
        /// 病人检查项目唯一ID,可能多个检查部位ID相同
        /// </summary>
        public string m_strStudyInstance;
        /// <summary>
        /// 申请医师姓名，手机端预约没有医师信息，设置为ACR的ID为“0”，
        /// </summary>
        public string m_strRefphysicianName;
        /// <summary>
        /// 病人唯一ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime m_datPatientBirthdate;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strPatientSex;
        /// <summary>
        /// 预约项描述
        /// </summary>
        public string m_strScheprostepDescription;
        /// <summary>
        /// 访问号
        /// </summary>
        public string m_strAccessNum;
        /// <summary>
        /// 病人医技申请单号
        /// </summary>
        public string m_strReqProcId;
        /// <summary>
        /// 检查的部位编码
        /// </summary>
        public string[] m_strParts;
        /// <summary>
        /// 预约状态
        /// </summary>
        public int m_intStatus;
    }

    /// <summary>
    /// 注册条目明细，其中包括每个条目所含的设备编码和检查项目所含的检查部位
    /// </summary>
    [Serializable]
    public class clsWorkItemDetail : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 预约项ID
        /// </summary>
        public string m_strScheprostepId;

        /// <summary>
        /// 编码
        /// </summary>
        public string m_strCodeValue;

        /// <summary>
        /// 编码含义
        /// </summary>
        public string m_strCodeMeaning;

        /// <summary>
        /// 编码所属类
        /// </summary>
        public string m_strCodingSchDesignator;

        /// <summary>
        /// 编码检查项目编号
        /// </summary>
        public string m_strCodeNO;

        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDescription;

    }

    /// <summary>
    /// 医生负荷量统计实体类
    /// </summary>
    [Serializable]
    public class clsDoctorWorkLoad : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 工号
        /// </summary>
        public string m_strEmployeeNo;

        /// <summary>
        /// 工号ID
        /// </summary>
        public string m_strEmployeeID;

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strName;

        /// <summary>
        /// 门诊报告部位数量
        /// </summary>
        public int m_intOutPatientReportedPartQuantity;

        /// <summary>
        /// 住院报告部位数量
        /// </summary>
        public int m_intInPatientReportedPartQuantity;

        /// <summary>
        /// 门诊审核部位数量
        /// </summary>
        public int m_intOutPatientAuditedPartQuantity;

        /// <summary>
        /// 住院审核部位数量
        /// </summary>
        public int m_intInPatientAuditedPartQuantity;

        /// <summary>
        /// 门诊RF量
        /// </summary>
        public int m_intOutPatientRFQuantity;

        /// <summary>
        /// 住院RF量
        /// </summary>
        public int m_intInPatientRFQuantity;

        /// <summary>
        /// 门诊工作量
        /// </summary>
        public decimal m_decOutPatientMoney;

        /// <summary>
        /// 住院工作量
        /// </summary>
        public decimal m_decInPatientMoney;

        /// <summary>
        /// 检查类型 1.CT 2.MR 3.PCT
        /// </summary>
        public string m_strCheckType;

    }

    //报告模块集合
    #region RIS基础报告类  clsRISReport_VO
    /// <summary>
    /// clsRISReport_VO
    /// </summary>
    [Serializable]
    public class clsRISReport_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 报告ID
        /// </summary>
        public string m_strREPORT_ID_CHR;

        /// <summary>
        /// 影像号
        /// </summary>
        public string m_strCARD_ID_CHR;

        ///<summary>
        ///<para>编辑时间</para>
        ///</summary>
        public string m_strMODIFY_DAT;

        /// <summary>
        /// 报告单号
        /// </summary>
        public string m_strREPORT_NO_CHR;

        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENT_ID_CHR;

        /// <summary>
        /// 门诊号
        /// </summary>
        public string m_strPATIENT_NO_CHR;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENT_NO_CHR;


        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATIENT_NAME_VCHR;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAGE_FLT;

        /// <summary>
        /// 检查时间
        /// </summary>
        public string m_strCHECK_DAT;

        /// <summary>
        /// 报告时间
        /// </summary>
        public string m_strREPORT_DAT;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPT_ID_CHR;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDEPT_NAME_VCHR;

        /// <summary>
        /// 是否住院
        /// </summary>
        public int m_intIS_INPATIENT_INT;

        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strBED_ID_CHR;

        /// <summary>
        /// 床位号
        /// </summary>
        public string m_strBED_NO_CHR;

        /// <summary>
        /// 报告人ID
        /// </summary>
        public string m_strREPORTOR_ID_CHR;

        /// <summary>
        /// 报告人姓名
        /// </summary>
        public string m_strREPORTOR_NAME_VCHR;

        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strCONFIRMER_ID_CHR;

        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string m_strCONFIRMER_NAME_VCHR;

        /// <summary>
        /// 申请医师
        /// </summary>
        public int m_intApplyID;

        /// <summary>
        /// 报告申请医生姓名
        /// </summary>
        public string m_strApplyDoctorName;

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOPERATOR_ID_CHR;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;
    }
    #endregion  报告模块基础类

    #region 心电图类  clsRIS_CardiogramReport_VO  T_RIS_ECG_REPORT
    /// <summary>
    /// clsRIS_CardiogramReport_VO
    /// </summary>
    [Serializable]
    public class clsRIS_CardiogramReport_VO : clsRISReport_VO
    {
        /// <summary>
        /// 报告ID
        /// </summary>
        public string m_strREPORT_ID_CHR;

        ///<summary>
        ///<para>编辑时间</para>
        ///</summary>
        public string m_strMODIFY_DAT;

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strCLINICAL_DIAGNOSE_VCHR;

        /// <summary>
        /// 节律
        /// </summary>
        public string m_strRHYTHM_VCHR;

        /// <summary>
        /// 心率
        /// </summary>
        public string m_strHEART_RATE_VCHR;

        /// <summary>
        /// P-R
        /// </summary>
        public string m_strP_R_VCHR;

        /// <summary>
        /// QRS
        /// </summary>
        public string m_strQRS_VCHR;

        /// <summary>
        /// Q-T
        /// </summary>
        public string m_strQ_T_VCHR;

        /// <summary>
        /// 异常小结
        /// </summary>
        public string m_strSUMMARY1_VCHR;

        /// <summary>
        /// 正常小结
        /// </summary>
        public string m_strSUMMARY2_VCHR;

        /// <summary>
        /// 心电图室
        /// </summary>
        public string m_strHEART_ROOM_VCHR;

        /// <summary>
        /// 异常小结XML
        /// </summary>
        public string m_strSUMMARY1_XML_VCHR;

        /// <summary>
        /// 正常小结XML
        /// </summary>
        public string m_strSUMMARY2_XML_VCHR;

        /// <summary>
        /// 是否特诊
        /// </summary>
        public int m_intIsSpicalPatient;

        /// <summary>
        /// 电轴
        /// </summary>
        public string m_strE_Axes_vchr;

        /// <summary>
        /// 报告单号
        /// </summary>
        public string m_strREPORT_NO_CHR;

        /// <summary>
        /// 影像号
        /// </summary>
        public string m_strCARD_ID_CHR;

        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENT_ID_CHR;

        /// <summary>
        /// 门诊号
        /// </summary>
        public string m_strPATIENT_NO_CHR;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENT_NO_CHR;


        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATIENT_NAME_VCHR;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAGE_FLT;

        /// <summary>
        /// 检查时间
        /// </summary>
        public string m_strCHECK_DAT;

        /// <summary>
        /// 报告时间
        /// </summary>
        public string m_strREPORT_DAT;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPT_ID_CHR;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDEPT_NAME_VCHR;

        /// <summary>
        /// 是否住院
        /// </summary>
        public int m_intIS_INPATIENT_INT;

        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strBED_ID_CHR;

        /// <summary>
        /// 床位号
        /// </summary>
        public string m_strBED_NO_CHR;

        /// <summary>
        /// 报告人ID
        /// </summary>
        public string m_strREPORTOR_ID_CHR;

        /// <summary>
        /// 报告人姓名
        /// </summary>
        public string m_strREPORTOR_NAME_VCHR;

        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strCONFIRMER_ID_CHR;

        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string m_strCONFIRMER_NAME_VCHR;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOPERATOR_ID_CHR;
    }
    #endregion  心电图类

    #region ECG仪器信息类  ECGDeviceFtpInfo  T_RIS_ECG_DEVICEFTPINFO
    /// <summary>
    /// ECGDeviceFtpInfo
    /// </summary>
    [Serializable]
    public class ECGDeviceFtpInfo
    {
        /// <summary>
        /// 心电设备厂家名称
        /// </summary>
        public string DeviceName;

        /// <summary>
        /// Ftp服务器IP
        /// </summary>
        public string FtpIp;

        /// <summary>
        /// Ftp服务器IP端口
        /// </summary>
        public string Port;

        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName;

        /// <summary>
        /// 密码
        /// </summary>
        public string Password;

        /// <summary>
        /// 上传间隔时间
        /// </summary>
        public int Interval;

        /// <summary>
        /// Unlike Interval, this field has no summary, and nothing here ties the two together. Both
        /// are plain ints, so an unset value reads as 0, and a caller using either as a timer
        /// period should decide what 0 means. This class does not derive from clsJALMEDOR_BaseVO as
        /// the other records do. Port is text, so it must be parsed before use and can be null or
        /// non-numeric.
        /// </summary>
        public int UpLoadInterval;

        /// <summary>
        /// 采集服务器名称
        /// </summary>
        public string CollectionComputerName;
    }

    #endregion  ECG仪器信息类

    #region 放疗类  clsRIS_LINEARACCELERATOR_RECORD_VO
    /// <summary>
    /// clsRIS_LINEARACCELERATOR_RECORD_VO
    /// </summary>
    [Serializable]
    public class clsRIS_LINEARACCELERATOR_RECORD_VO : clsRISReport_VO
    {
        /// <summary>
        /// 治疗监视器单
        /// </summary>
        public string m_strTecMonitor_VCHR;
        /// <summary>
        /// 主要诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;
        /// <summary>
        /// 添加到报告中的位置
        /// </summary>
        public System.Data.DataTable m_objDtLOCATION;
        /// <summary>
        /// 历次患者放疗记录
        /// </summary>
        public clsRIS_LINEARACCELERATOR_TREATREC_VO[] m_objDTTRATEMENT_RECORD;
    }
    #endregion  放疗类

    #region 记加速器类记录   clsRIS_LINEARACCELERATOR_TREATREC_VO
    /// <summary>
    /// clsRIS_LINEARACCELERATOR_TREATREC_VO
    /// </summary>
    [Serializable]
    public class clsRIS_LINEARACCELERATOR_TREATREC_VO : clsRISReport_VO
    {
        /// <summary>
        /// 主要诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;

        /// <summary>
        /// 累计量
        /// </summary>
        public string m_strYE_VCHR;

        /// <summary>
        /// 操作ID
        /// </summary>
        public string m_strHOLDERS_ID_CHR;

        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strDOCTOR_ID_CHR;

        /// <summary>
        /// 物理人员ID
        /// </summary>
        public string m_strPHYDOCTOR_ID_CHR;

        /// <summary>
        /// 治疗日期
        /// </summary>
        public string m_strHELD_DAT;

        /// <summary>
        /// 实施
        /// </summary>
        public string m_strNUM;

        /// <summary>
        /// 悬挂次数
        /// </summary>
        public string m_strHELDNUM;
    }

    #endregion  放疗类

    #region 图形类  clsRIS_LINEACC_PictureBoxValue
    /// <summary>
    /// clsRIS_LINEACC_PictureBoxValue
    /// </summary>
    [Serializable]
    public class clsRIS_LINEACC_PictureBoxValue
    {
        /// <summary>
        /// 背景图片
        /// </summary>
        public byte[] m_imgBack;

        /// <summary>
        /// 图片
        /// </summary>
        public byte[] m_imgFront;

        /// <summary>
        /// 图片
        /// </summary>
        public byte[] m_bytImage;

        /// <summary>
        /// 背景颜色
        /// </summary>
        public string clrBack;

        /// <summary>
        /// 宽
        /// </summary>
        public int intWidth;

        /// <summary>
        /// 高
        /// </summary>
        public int intHeight;

        /// <summary>
        /// 原始宽
        /// </summary>
        public int intOriginalWidth;

        /// <summary>
        /// 原始高
        /// </summary>
        public int intOriginalHeight;

        /// <summary>
        /// 照射方法
        /// </summary>
        public string m_strAccordWay;

        /// <summary>
        /// 出射位置
        /// </summary>
        public string m_strRequestPosition;
    }

    #endregion  图形类

    #region 视频脑电图报告类  clsRISVideoEEG_Report_VO  T_RIS_VIDEOEEG_REPORT
    /// <summary>
    /// clsRISVideoEEG_Report_VO
    /// </summary>
    [Serializable]
    public class clsRISVideoEEG_Report_VO : clsRISReport_VO
    {
        /// <summary>
        /// 摘要1
        /// </summary>
        public string m_strSUMMARY1_VCHR;

        /// <summary>
        /// 摘要2
        /// </summary>
        public string m_strSUMMARY2_VCHR;

        /// <summary>
        /// 摘要XML1
        /// </summary>
        public string m_strSUMMARY1_XML_VCHR;

        /// <summary>
        /// 摘要XML2
        /// </summary>
        public string m_strSUMMARY2_XML_VCHR;

        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;

        /// <summary>
        /// 诊断XML
        /// </summary>
        public string m_strDIAGNOSE_XML_VCHR;

        /// <summary>
        /// 临床症状
        /// </summary>
        public System.Data.DataTable m_dtClinicalCircs;
        /// <summary>
        /// EEG诊断
        /// </summary>
        public string m_strEEGDiagnose;
        /// <summary>
        /// EEGDiagnose_XML
        /// </summary>
        public string m_strEEGDiagnoseXml;


    }

    #endregion  视频脑电图报告类

    #region EMG   clsRIS_EMG_REPORT_VO  T_RIS_EMG_REPORT

    /// <summary>
    /// clsRIS_EMG_REPORT_VO
    /// </summary>
    [Serializable]
    public class clsRIS_EMG_REPORT_VO : clsRISReport_VO
    {
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;
        /// <summary>
        /// 诊断_XML
        /// </summary>
        public string m_strDIAGNOSE_XML_VCHR;
        /// <summary>
        /// 运动神经电生理检查结果
        /// </summary>
        public System.Data.DataTable m_objEMG_MOTONEURON_LIST;
        /// <summary>
        /// 感觉神经传导检测结果
        /// </summary>
        public System.Data.DataTable m_objEMG_SENSORY_LIST;
        /// <summary>
        /// 肌电图技术
        /// </summary>
        public System.Data.DataTable m_objEMG_LIST;
        /// <summary>
        /// 其他
        /// </summary>
        public string m_strOTHERS_VCHR;
        /// <summary>
        /// 其他
        /// </summary>
        public string m_strOTHERS_XML_VCHR;
        /// <summary>
        /// 结论
        /// </summary>
        public string m_strCONCLUSION_VCHR;
        /// <summary>
        /// 结论XML
        /// </summary>
        public string m_strCONCLUSION_XML_VCHR;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strIMPRESSION_DIAGNOSE_VCHR;
        /// <summary>
        /// m_strIMPRESSION_DIAGNOSE_XML_VCHR
        /// </summary>
        public string m_strIMPRESSION_DIAGNOSE_XML_VCHR;
    }

    #endregion EMG

    #region ABR   clsRIS_ABR_REPORT_VO  T_RIS_ABR_REPORT

    /// <summary>
    /// clsRIS_ABR_REPORT_VO
    /// </summary>
    [Serializable]
    public class clsRIS_ABR_REPORT_VO : clsRISReport_VO
    {
        /// <summary>
        /// 异常小结
        /// </summary>
        public string m_strSUMMARY1_VCHR;

        /// <summary>
        /// 正常小结
        /// </summary>
        public string m_strSUMMARY2_VCHR;

        /// <summary>
        /// 异常小结XML
        /// </summary>
        public string m_strSUMMARY1_XML_VCHR;

        /// <summary>
        /// 正常小结XML
        /// </summary>
        public string m_strSUMMARY2_XML_VCHR;

        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;

        /// <summary>
        /// 诊断XML
        /// </summary>
        public string m_strDIAGNOSE_XML_VCHR;

        #region 波幅

        /// <summary>
        /// 左I
        /// </summary>
        public string m_strAmplitudeILeft;

        /// <summary>
        /// 右I
        /// </summary>
        public string m_strAmplitudeIRight;

        /// <summary>
        /// 左V
        /// </summary>
        public string m_strAmplitudeVLeft;

        /// <summary>
        /// 右V
        /// </summary>
        public string m_strAmplitudeVRight;

        #endregion 波幅
        #region 耳
        /// <summary>
        /// 潜伏期左I
        /// </summary>
        public string m_strILeft;
        /// <summary>
        /// 潜伏期右I
        /// </summary>
        public string m_strIRight;
        /// <summary>
        /// 潜伏期左III
        /// </summary>
        public string m_strIIILeft;
        /// <summary>
        /// 潜伏期右III
        /// </summary>
        public string m_strIIIRight;

        /// <summary>
        /// 潜伏期左V
        /// </summary>
        public string m_strVLeft;
        /// <summary>
        /// 潜伏期右V
        /// </summary>
        public string m_strVRight;
        /// <summary>
        /// 潜伏期左I-III
        /// </summary>
        public string m_strI2IIILeft;
        /// <summary>
        /// 潜伏期右I-III
        /// </summary>
        public string m_strI2IIIRight;

        /// <summary>
        /// 潜伏期左III-V
        /// </summary>
        public string m_strIII2VLeft;
        /// <summary>
        /// 潜伏期右III-V
        /// </summary>
        public string m_strIII2VRight;
        /// <summary>
        /// 潜伏期左I-V
        /// </summary>
        public string m_strI2VLeft;

        /// <summary>
        /// 潜伏期右I-V
        /// </summary>
        public string m_strI2VRight;

        #endregion 耳

        #region 新增
        /// <summary>
        /// 提示图像数据TABLE
        /// </summary>
        public System.Data.DataTable m_dtABRRecord;
        #endregion 新增
    }
    #endregion ABR

    #region MEG   clsRIS_MEG_REPORT_VO  T_RIS_MEG_REPORT
    /// <summary>
    /// clsRIS_MEG_REPORT_VO
    /// </summary>
    [Serializable]
    public class clsRIS_MEG_REPORT_VO : clsRISReport_VO
    {
        /// <summary>
        /// 摘要1
        /// </summary>
        public string m_strSUMMARY1_VCHR;

        /// <summary>
        /// 摘要2
        /// </summary>
        public string m_strSUMMARY2_VCHR;

        /// <summary>
        /// 摘要XML1
        /// </summary>
        public string m_strSUMMARY1_XML_VCHR;

        /// <summary>
        /// 摘要XML2
        /// </summary>
        public string m_strSUMMARY2_XML_VCHR;

        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;

        /// <summary>
        /// 诊断XML
        /// </summary>
        public string m_strDIAGNOSE_XML_VCHR;

        /// <summary>
        /// 感觉状态值
        /// </summary>
        public string m_strSENSE_STAT;

        /// <summary>
        /// 药物状态值
        /// </summary>
        public string m_strDRUG_STAT;
        /// <summary>
        /// 检塞进度
        /// </summary>
        public string m_strCheckProgress;
        /// <summary>
        /// 检塞进度XML
        /// </summary>
        public string m_strCheckProgressXml;
    }
    #endregion MEG

    #region SEP    clsRIS_SEP_REPORT_VO  T_RIS_SEP_REPORT

    /// <summary>
    /// clsRIS_SEP_REPORT_VO
    /// </summary>
    [Serializable]
    public class clsRIS_SEP_REPORT_VO : clsRISReport_VO
    {
        /// <summary>
        /// 异常小结
        /// </summary>
        public string m_strSUMMARY1_VCHR;

        /// <summary>
        /// 正常小结
        /// </summary>
        public string m_strSUMMARY2_VCHR;

        /// <summary>
        /// 异常小结XML
        /// </summary>
        public string m_strSUMMARY1_XML_VCHR;

        /// <summary>
        /// 正常小结XML
        /// </summary>
        public string m_strSUMMARY2_XML_VCHR;

        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;

        /// <summary>
        /// 诊断XML
        /// </summary>
        public string m_strDIAGNOSE_XML_VCHR;


        /// <summary>
        /// N9左
        /// </summary>
        public string m_strN9Left;

        /// <summary>
        /// N11左
        /// </summary>
        public string m_strN11Left;

        /// <summary>
        /// P15左
        /// </summary>
        public string m_strP15Left;

        /// <summary>
        /// N20左
        /// </summary>
        public string m_strN20Left;

        /// <summary>
        /// P25左
        /// </summary>
        public string m_strP25Left;

        /// <summary>
        /// N9V左
        /// </summary>
        public string m_strN9VLeft;

        /// <summary>
        /// N11V左
        /// </summary>
        public string m_strN11VLeft;

        /// <summary>
        /// N20V左
        /// </summary>
        public string m_strN20VLeft;

        /// <summary>
        /// N9右
        /// </summary>
        public string m_strN9Right;

        /// <summary>
        /// N11右
        /// </summary>
        public string m_strN11Right;

        /// <summary>
        /// P15右
        /// </summary>
        public string m_strP15Right;

        /// <summary>
        /// N20右
        /// </summary>
        public string m_strN20Right;

        /// <summary>
        /// P25右
        /// </summary>
        public string m_strP25Right;

        /// <summary>
        /// N9V右
        /// </summary>
        public string m_strN9VRight;

        /// <summary>
        /// N11V右
        /// </summary>
        public string m_strN11VRight;

        /// <summary>
        /// N20V右
        /// </summary>
        public string m_strN20VRight;

        /// <summary>
        /// N7左
        /// </summary>
        public string m_strN7Left;

        /// <summary>
        /// CE左
        /// </summary>
        public string m_strCELeft;

        /// <summary>
        /// LP左
        /// </summary>
        public string m_strLPLeft;

        /// <summary>
        /// N37左
        /// </summary>
        public string m_strN37Left;

        /// <summary>
        /// P40左
        /// </summary>
        public string m_strP40Left;

        /// <summary>
        /// N7V左
        /// </summary>
        public string m_strN7VLeft;

        /// <summary>
        /// N21V左
        /// </summary>
        public string m_strN21VLeft;

        /// <summary>
        /// P40V左
        /// </summary>
        public string m_strP40VLeft;

        /// <summary>
        /// N7右
        /// </summary>
        public string m_strN7Right;

        /// <summary>
        /// CE右
        /// </summary>
        public string m_strCERight;

        /// <summary>
        /// LP右
        /// </summary>
        public string m_strLPRight;

        /// <summary>
        /// N37右
        /// </summary>
        public string m_strN37Right;

        /// <summary>
        /// P40右
        /// </summary>
        public string m_strP40Right;

        /// <summary>
        /// N7V右
        /// </summary>
        public string m_strN7VRight;

        /// <summary>
        /// N21V右
        /// </summary>
        public string m_strN21VRight;

        /// <summary>
        /// P40V右
        /// </summary>
        public string m_strP40VRight;


        /// <summary>
        /// 提示图像数据TABLE
        /// </summary>
        public System.Data.DataTable m_dtSEPRecord;

    }
    #endregion SEP


    #region 动态心电图类  clsRIS_DCardiogramReport_VO  T_RIS_DCARDIOGRAM_REPORT
    /// <summary>
    /// clsRIS_DCardiogramReport_VO
    /// </summary>
    [Serializable]
    public class clsRIS_DCardiogramReport_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 报告ID
        /// </summary>
        public string m_strREPORT_ID_CHR;

        ///<summary>
        ///<para>编辑时间</para>
        ///</summary>
        public string m_strMODIFY_DAT;

        /// <summary>
        /// 影像号
        /// </summary>
        public string m_strCARD_ID_CHR;

        /// <summary>
        /// 报告单号
        /// </summary>
        public string m_strREPORT_NO_CHR;

        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENT_ID_CHR;

        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENT_NO_CHR;

        /// <summary>
        /// 基础心率
        /// </summary>
        public string m_strHEARTRATE_BASE_VCHR;

        /// <summary>
        /// m_strINPATIENT_NO_CHR
        /// </summary>
        public string m_strINPATIENT_NO_CHR;


        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATIENT_NAME_VCHR;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAGE_FLT;

        /// <summary>
        /// 报告时间
        /// </summary>
        public string m_strREPORT_DAT;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPT_ID_CHR;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDEPT_NAME_VCHR;

        /// <summary>
        /// 是否住院
        /// </summary>
        public int m_intIS_INPATIENT_INT;

        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strBED_ID_CHR;

        /// <summary>
        /// 床位号
        /// </summary>
        public string m_strBED_NO_CHR;

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strCLINICAL_DIAGNOSE_VCHR;

        /// <summary>
        /// 异常小结
        /// </summary>
        public string m_strSUMMARY1_VCHR;

        /// <summary>
        /// 正常小结
        /// </summary>
        public string m_strSUMMARY2_VCHR;

        /// <summary>
        /// 报告人ID
        /// </summary>
        public string m_strREPORTOR_ID_CHR;

        /// <summary>
        /// 报告人姓名
        /// </summary>
        public string m_strREPORTOR_NAME_VCHR;

        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strCONFIRMER_ID_CHR;

        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string m_strCONFIRMER_NAME_VCHR;
        /// <summary>
        /// 心电图室
        /// </summary>
        public string m_strHEART_ROOM_VCHR;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOPERATOR_ID_CHR;

        /// <summary>
        /// 检查时间开始
        /// </summary>
        public string m_strCHECKFROM_DAT;

        /// <summary>
        /// 检查时间终止
        /// </summary>
        public string m_strCHECKTO_DAT;

        /// <summary>
        /// 检测通道
        /// </summary>
        public string m_strCHECK_CHANNELS_VCHR;

        /// <summary>
        /// 类型索引
        /// </summary>
        public int m_intGRAPH_TYPE_INT;

        /// <summary>
        /// QRS总数
        /// </summary>
        public string m_strQRS_TOTAL_CHR;

        /// <summary>
        /// 心率平均
        /// </summary>
        public int m_intHEARTRATE_AVERAGE_INT;

        /// <summary>
        /// 心率最大
        /// </summary>
        public int m_intHEARTRATE_MAX_INT;

        /// <summary>
        /// 心率最小
        /// </summary>
        public int m_intHEARTRATE_MIN_INT;

        /// <summary>
        /// 心率最大时间
        /// </summary>
        public string m_strHEARTRATE_MAX_DAT;

        /// <summary>
        /// 心率最小时间
        /// </summary>
        public string m_strHEARTRATE_MIN_DAT;

        /// <summary>
        /// 基础心率
        /// </summary>
        public int m_intHEARTRATE_BASE_INT;

        /// <summary>
        /// 检测通道Xml
        /// </summary>
        public string m_strCHECK_CHANNELS_XML_VCHR;

        /// <summary>
        /// 临床诊断Xml
        /// </summary>
        public string m_strCLINICAL_DIAGNOSE_XML_VCHR;

        /// <summary>
        /// 异常摘要Xml
        /// </summary>
        public string m_strSUMMARY1_XML_VCHR;

        /// <summary>
        /// 正常摘要Xml
        /// </summary>
        public string m_strSUMMARY2_XML_VCHR;
        /// <summary>
        /// 是否增量病人   1=是
        /// </summary>
        public int m_intIsSpicalPatient;

        /// <summary>
        /// 申请医师
        /// </summary>
        public int m_intApplyID;

    }
    #endregion  动态心电图类

    #region 平板运动试验报告类  clsafmt_report_VO  T_RIS_AFMT_REPORT
    /// <summary>
    /// clsafmt_report_VO
    /// </summary>
    [Serializable]
    public class clsafmt_report_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 报告ID
        /// </summary>
        public string m_strREPORT_ID_CHR;

        ///<summary>
        ///<para>编辑时间</para>
        ///</summary>
        public string m_strMODIFY_DAT;

        /// <summary>
        /// 影像号
        /// </summary>
        public string m_strCARD_ID_CHR;

        /// <summary>
        /// 报告单号
        /// </summary>
        public string m_strREPORT_NO_CHR;

        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENT_ID_CHR;

        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENT_NO_CHR;

        /// <summary>
        /// m_strINPATIENT_NO_CHR
        /// </summary>
        public string m_strINPATIENT_NO_CHR;


        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATIENT_NAME_VCHR;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAGE_FLT;

        /// <summary>
        /// 检查时间
        /// </summary>
        public string m_strCHECK_DAT;

        /// <summary>
        /// 报告时间
        /// </summary>
        public string m_strREPORT_DAT;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPT_ID_CHR;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDEPT_NAME_VCHR;

        /// <summary>
        /// 是否住院
        /// </summary>
        public int m_intIS_INPATIENT_INT;

        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strBED_ID_CHR;

        /// <summary>
        /// 床位号
        /// </summary>
        public string m_strBED_NO_CHR;

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strCLINICAL_DIAGNOSE_VCHR;

        /// <summary>
        /// 节律
        /// </summary>
        public string m_strRHYTHM_VCHR;

        /// <summary>
        /// 心率
        /// </summary>
        public string m_strHEART_RATE_VCHR;

        /// <summary>
        /// P-R
        /// </summary>
        public string m_strP_R_VCHR;

        /// <summary>
        /// QRS
        /// </summary>
        public string m_strQRS_VCHR;

        /// <summary>
        /// Q-T
        /// </summary>
        public string m_strQ_T_VCHR;

        /// <summary>
        /// 报告人ID
        /// </summary>
        public string m_strREPORTOR_ID_CHR;

        /// <summary>
        /// 报告人姓名
        /// </summary>
        public string m_strREPORTOR_NAME_VCHR;

        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strCONFIRMER_ID_CHR;

        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string m_strCONFIRMER_NAME_VCHR;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOPERATOR_ID_CHR;

        /// <summary>
        /// 医嘱执行项特殊号标志
        /// </summary>
        public int m_intSPECIALFLAG_INT;

        /// <summary>
        /// L0_pst
        /// </summary>
        public string m_strLIE_PST_VCHR;

        /// <summary>
        /// S0-pst
        /// </summary>
        public string m_strSTAND_PST_VCHR;

        /// <summary>
        /// IN3
        /// </summary>
        public string m_strDEEP_BREATH_VCHR;

        /// <summary>
        /// IS-pst
        /// </summary>
        public string m_strBEFORE_ACTIVE_VCHR;

        /// <summary>
        /// 预计分期
        /// </summary>
        public int m_intFORECAST_QTY_INT;

        /// <summary>
        /// 预计分期
        /// </summary>
        public string m_strFORECAST_QTY_VCHR;

        /// <summary>
        /// 实施方案
        /// </summary>
        public string m_strTEST_PLAN_VCHR;

        /// <summary>
        /// 运动负荷级
        /// </summary>
        public string m_strACTIVE_LOAD_LEVEL_VCHR;

        /// <summary>
        /// 运动速度
        /// </summary>
        public string m_strACTIVE_LOAD_MPH_VCHR;

        /// <summary>
        /// 斜坡
        /// </summary>
        public string m_strACTIVE_LOAD_PER_VCHR;

        /// <summary>
        /// 运动总时间
        /// </summary>
        public string m_strACTIVE_TOTAL_TIME_VCHR;

        /// <summary>
        /// 心率Top
        /// </summary>
        public string m_strHR_TOP_VCHR;

        /// <summary>
        /// 预测心率%
        /// </summary>
        public string m_strHR_PER_VCHR;

        /// <summary>
        /// 最大工作时间
        /// </summary>
        public string m_strHR_MAX_WORK_VCHR;

        /// <summary>
        /// 终止运动原因
        /// </summary>
        public string m_strSTOP_REASON_VCHR;

        /// <summary>
        /// ST&lt;-0.1mv
        /// </summary>
        public int m_intACTIVE_ST_INT;

        /// <summary>
        /// ST压低描述
        /// </summary>
        public string m_strACTIVE_ST_VCHR;

        /// <summary>
        /// ST压低形态描述
        /// </summary>
        public string m_strACTIVE_ST_MODE_VCHR;

        /// <summary>
        /// ST压低出现引联
        /// </summary>
        public string m_strAPPEAR_LED_VCHR;

        /// <summary>
        /// ST压低出现引联Xml
        /// </summary>
        public string m_strAPPEAR_LED_XML_VCHR;

        /// <summary>
        /// ST压低心率范围
        /// </summary>
        public string m_strHR_SCOPE_VCHR;

        /// <summary>
        /// ST压低心率范围Xml
        /// </summary>
        public string m_strHR_SCOPE_XML_VCHR;

        /// <summary>
        /// ST压低出现时机
        /// </summary>
        public string m_strTIME_SCOPE_VCHR;

        /// <summary>
        /// ST压低出现时机Xml
        /// </summary>
        public string m_strTIME_SCOPE_XML_VCHR;

        /// <summary>
        /// ST抬高
        /// </summary>
        public int m_intACTIVE_ST_MAX_INT;

        /// <summary>
        /// ST抬高描述
        /// </summary>
        public string m_strACTIVE_ST_MAX_VCHR;

        /// <summary>
        /// ST抬高出现引联
        /// </summary>
        public string m_strACTIVE_ST_MAX_LED_VCHR;

        /// <summary>
        /// ST抬高出现时机
        /// </summary>
        public string m_strACTIVE_ST_MAX_TIME_VCHR;

        /// <summary>
        /// 心律失常描述
        /// </summary>
        public string m_strHR_WRONG_VCHR;

        /// <summary>
        /// 心律失常描述Xml
        /// </summary>
        public string m_strHR_WRONG_XML_VCHR;

        /// <summary>
        /// 血压
        /// </summary>
        public string m_strACTIVED_BP_VCHR;

        /// <summary>
        /// 综合分析
        /// </summary>
        public string m_strACTIVE_RESULT_VCHR;

        /// <summary>
        /// 综合分析Xml
        /// </summary>
        public string m_strACTIVE_RESULT_XML_VCHR;

        /// <summary>
        /// 试验结果
        /// </summary>
        public string m_strTEST_RESULT_VCHR;

        /// <summary>
        /// 试验结果Xml
        /// </summary>
        public string m_strTEST_RESULT_XML_VCHR;
        /// <summary>
        /// 申请医师
        /// </summary>
        public int m_intApplyID;


    }

    #endregion  平板运动试验报告类
}
