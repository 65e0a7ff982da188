using System;
using jalmeDor;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 手术后护理记录单VO
    /// </summary>
    [Serializable]
    public class clsHandSurgeryVO:clsTrackRecordContent
    {
        /// <summary>
        /// 神志
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// 神志XML
        /// </summary>
        public string m_strCONSCIOUS_XML;
        /// <summary>
        /// 神志右侧
        /// </summary>
        public string m_strCONSCIOUS_RIGHT;
        /// <summary>
        /// 瞳孔直径1
        /// </summary>
        public string m_strPUPILDIAMETER1_VCHR;
        /// <summary>
        /// 瞳孔直径1XML
        /// </summary>
        public string m_strPUPILDIAMETER1_XML;
        /// <summary>
        /// 瞳孔直径1右侧
        /// </summary>
        public string m_strPUPILDIAMETER1_RIGHT;
        /// <summary>
        /// 瞳孔直径2
        /// </summary>
        public string m_strPUPILDIAMETER2_VCHR;
        /// <summary>
        /// 瞳孔直径2XML
        /// </summary>
        public string m_strPUPILDIAMETER2_XML;
        /// <summary>
        /// 瞳孔直径2右侧
        /// </summary>
        public string m_strPUPILDIAMETER2_RIGHT;
        /// <summary>
        /// 光反应1
        /// </summary>
        public string m_strPUPILLIGHT1_VCHR;
        /// <summary>
        /// 光反应1XML
        /// </summary>
        public string m_strPUPILLIGHT1_XML;
        /// <summary>
        /// 光反应1右侧
        /// </summary>
        public string m_strPUPILLIGHT1_RIGHT;
        /// <summary>
        /// 光反应2
        /// </summary>
        public string m_strPUPILLIGHT2_VCHR;
        /// <summary>
        /// 光反应2XML
        /// </summary>
        public string m_strPUPILLIGHT2_XML;
        /// <summary>
        /// 光反应2右侧
        /// </summary>
        public string m_strPUPILLIGHT2_RIGHT;
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR;
        /// <summary>
        /// 体温XML
        /// </summary>
        public string m_strTEMPERATURE_XML;
        /// <summary>
        /// 体温右侧
        /// </summary>
        public string m_strTEMPERATURE_RIGHT;
        /// <summary>
        ///脉搏
        /// </summary>
        public string m_strPULSE_VCHR;
        /// <summary>
        /// 脉搏XML
        /// </summary>
        public string m_strPULSE_XML;
        /// <summary>
        /// 脉搏右侧
        /// </summary>
        public string m_strPULSE_RIGHT;
        /// <summary>
        ///呼吸
        /// </summary>
        public string m_strBREATHING_VCHR;
        /// <summary>
        /// 呼吸XML
        /// </summary>
        public string m_strBREATHING_XML;
        /// <summary>
        /// 呼吸右侧
        /// </summary>
        public string m_strBREATHING_RIGHT;
        /// <summary>
        ///血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR;
        /// <summary>
        /// 血压XML
        /// </summary>
        public string m_strBLOODPRESS_XML;
        /// <summary>
        /// 血压右侧
        /// </summary>
        public string m_strBLOODPRESS_RIGHT;
        /// <summary>
        ///血氧饱和度
        /// </summary>
        public string m_strBLOODOXYGEN_VCHR;
        /// <summary>
        /// 血氧饱和度XML
        /// </summary>
        public string m_strBLOODOXYGEN_XML;
        /// <summary>
        /// 血氧饱和度右侧
        /// </summary>
        public string m_strBLOODOXYGEN_RIGHT;
        /// <summary>
        ///伤口疼痛
        /// </summary>
        public string m_strWOUNDPAIN_VCHR;
        /// <summary>
        /// 伤口疼痛XML
        /// </summary>
        public string m_strWOUNDPAIN_XML;
        /// <summary>
        /// 伤口疼痛右侧
        /// </summary>
        public string m_strWOUNDPAIN_RIGHT;
        /// <summary>
        ///伤口敷料
        /// </summary>
        public string m_strWOUNDDRESS_VCHR;
        /// <summary>
        /// 伤口敷料XML
        /// </summary>
        public string m_strWOUNDDRESS_XML;
        /// <summary>
        /// 伤口敷料右侧
        /// </summary>
        public string m_strWOUNDDRESS_RIGHT;
        /// <summary>
        /// 手指颜色（术侧）
        /// </summary>
        public string m_strLIMBCOLOR_VCHR;
        /// <summary>
        /// 手指颜色（术侧）XML
        /// </summary>
        public string m_strLIMBCOLOR_XML;
        /// <summary>
        /// 手指颜色（术侧）右侧
        /// </summary>
        public string m_strLIMBCOLOR_RIGHT;
        /// <summary>
        ///手指感觉（术侧）
        /// </summary>
        public string m_strLIMBFEEL_VCHR;
        /// <summary>
        /// 手指感觉（术侧）XML
        /// </summary>
        public string m_strLIMBFEEL_XML;
        /// <summary>
        /// 手指感觉（术侧）右侧
        /// </summary>
        public string m_strLIMBFEEL_RIGHT;
        /// <summary>
        ///患肢肿胀
        /// </summary>
        public string m_strLIMBSWELL_VCHR;
        /// <summary>
        /// 患肢肿胀XML
        /// </summary>
        public string m_strLIMBSWELL_XML;
        /// <summary>
        /// 患肢肿胀右侧
        /// </summary>
        public string m_strLIMBSWELL_RIGHT;
        /// <summary>
        ///压痛
        /// </summary>
        public string m_strPRESSURE_VCHR;
        /// <summary>
        /// 压痛XML
        /// </summary>
        public string m_strPRESSURE_XML;
        /// <summary>
        /// 压痛右侧
        /// </summary>
        public string m_strPRESSURE_RIGHT;
        /// <summary>
        ///石膏托颜色
        /// </summary>
        public string m_strPLASTERCAST1_VCHR;
        /// <summary>
        /// 石膏托颜色XML
        /// </summary>
        public string m_strPLASTERCAST1_XML;
        /// <summary>
        /// 石膏托颜色右侧
        /// </summary>
        public string m_strPLASTERCAST1_RIGHT;
        /// <summary>
        ///石膏托干湿
        /// </summary>
        public string m_strPLASTERCAST2_VCHR;
        /// <summary>
        /// 石膏托干湿XML
        /// </summary>
        public string m_strPLASTERCAST2_XML;
        /// <summary>
        /// 石膏托干湿右侧
        /// </summary>
        public string m_strPLASTERCAST2_RIGHT;
        /// <summary>
        ///患肢体位
        /// </summary>
        public string m_strASANA_VCHR;
        /// <summary>
        /// 患肢体位XML
        /// </summary>
        public string m_strASANA_XML;
        /// <summary>
        /// 患肢体位右侧
        /// </summary>
        public string m_strASANA_RIGHT;
        /// <summary>
        ///切口
        /// </summary>
        public string m_strINCISION_VCHR;
        /// <summary>
        /// 切口XML
        /// </summary>
        public string m_strINCISION_XML;
        /// <summary>
        /// 切口右侧
        /// </summary>
        public string m_strINCISION_RIGHT;
        /// <summary>
        /// 自定义项目1
        /// </summary>
        public string m_strCUSTOM1_VCHR;
        /// <summary>
        /// 自定义项目1XML
        /// </summary>
        public string m_strCUSTOM1_XML;
        /// <summary>
        /// 自定义项目1右侧
        /// </summary>
        public string m_strCUSTOM1_RIGHT;
        /// <summary>
        /// 自定义项目1名称
        /// </summary>
        public string m_strCUSTOM1_NAME;
        /// <summary>
        /// 自定义项目2
        /// </summary>
        public string m_strCUSTOM2_VCHR;
        /// <summary>
        /// 自定义项目2XML
        /// </summary>
        public string m_strCUSTOM2_XML;
        /// <summary>
        /// 自定义项目2右侧
        /// </summary>
        public string m_strCUSTOM2_RIGHT;
        /// <summary>
        /// 自定义项目2名称
        /// </summary>
        public string m_strCUSTOM2_NAME;
       /// <summary>
       /// 特殊事件
       /// </summary>
        public string m_strSPECIAL_VCHR;
       /// <summary>
       /// 特殊事件XML
       /// </summary>
       public string m_strSPECIAL_XML;
       /// <summary>
       /// 特殊事右
       /// </summary>
       public string m_strSPECIAL_RIGHT;
    }
    /// <summary>
    /// 手术后护理记录单VO
    /// </summary>
    [Serializable]
    public class clsHandSurgery_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 靠左
        /// </summary>
        public clsHandSurgeryVO[] m_objRecordArr;

        /// <summary>
        /// 靠左
        /// </summary>
        public clsHandSurgeryVO[] m_objDetailArr;
       

    }


    /// <summary>
    /// 打印类
    /// </summary>
    [Serializable]
    public class clsPrintInfo_HandSurgery
    {
        //登记号
        public string m_StrRegisterId;
        //病人ID
        public string m_strInPatentID;
        //病人姓名
        public string m_strPatientName;
        //病人性别
        public string m_strSex;
        //病人年龄
        public string m_strAge;
        //床位名称
        public string m_strBedName;
        //科室名称
        public string m_strDeptName;
        //病人病区
        public string m_strAreaName;
        //记录开始日期时间 入院时间
        public DateTime m_dtmInPatientDate;
        //记录开始日期时间 病历启用时间  开单时间
        public DateTime m_dtmOpenDate;
        //小儿出生时间
        public DateTime m_dtmBirthDate;
        //HIS住院号
        public string m_strHISInPatientID;
        //HIS入院时间
        public DateTime m_dtmHISInPatientDate;
        //数据
        public clsTransDataInfo[] m_objTransDataArr;
        //数据 
        public DateTime[] m_dtmFirstPrintDateArr;
        /// <summary>
        /// Like every field in this file, this has no initializer. Strings and arrays start null,
        /// bool elements start false, and DateTime fields start at default(DateTime), which equals
        /// DateTime.MinValue. Unlike most record types here, a new clsHandSurgeryVO holds null in
        /// every string until set.
        /// </summary>
        public Boolean[] m_blnIsFirstPrintArr;

        /// <summary>
        /// Typed to the concrete clsHandSurgery_DataInfo, whereas m_objTransDataArr holds the base
        /// clsTransDataInfo. Both arrays are null until assigned.
        /// </summary>
        public clsHandSurgery_DataInfo[] m_objPrintDataArr;
       
        

    }

  



}
