using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Kidney-ward observation row. Only the intake and output fields have initializers, so on a
    /// new instance every other string and both arrays are null, unlike the thyroid row whose
    /// strings start empty. Code copying or printing fields must allow for null. Most observations
    /// come as a _VCHR, _XML and _RIGHT triple declared together, so adding one means adding three
    /// fields. The [Serializable] field names form the stored shape, so renaming breaks reading
    /// older data.
    /// </summary>
    [Serializable]
    public class clsRenalMedicineVO : clsTrackRecordContent
    {
        #region 字段定义
        //神志
        /// <summary>
        /// 神志
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// 神志xml
        /// </summary>
        public string m_strCONSCIOUS_XML;
        /// <summary>
        /// 神志右侧
        /// </summary>
        public string m_strCONSCIOUS_RIGHT;
        //瞳孔1
        /// <summary>
        /// 瞳孔1
        /// </summary>
        public string m_strPUPILDIAMETER1_VCHR;
        /// <summary>
        /// 瞳孔1
        /// </summary>
        public string m_strPUPILDIAMETER1_XML;
        /// <summary>
        /// 瞳孔1右侧
        /// </summary>
        public string m_strPUPILDIAMETER1_RIGHT;
        //瞳孔2
        /// <summary>
        /// 瞳孔
        /// </summary>
        public string m_strPUPILDIAMETER2_VCHR;
        /// <summary>
        /// 瞳孔
        /// </summary>
        public string m_strPUPILDIAMETER2_XML;
        /// <summary>
        /// 瞳孔2右侧
        /// </summary>
        public string m_strPUPILDIAMETER2_RIGHT;
        //对光反应1
        /// <summary>
        /// 对光反应1
        /// </summary>
        public string m_strPUPILLIGHT1_VCHR;
        /// <summary>
        /// 对光反应1
        /// </summary>
        public string m_strPUPILLIGHT1_XML;
        /// <summary>
        /// 对光反应1右侧
        /// </summary>
        public string m_strPUPILLIGHT1_RIGHT;
        //对光反应2
        /// <summary>
        /// 对光反应2
        /// </summary>
        public string m_strPUPILLIGHT2_VCHR;
        /// <summary>
        /// 对光反应2
        /// </summary>
        public string m_strPUPILLIGHT2_XML;
        /// <summary>
        /// 对光反应2右侧
        /// </summary>
        public string m_strPUPILLIGHT2_RIGHT;
        //体温
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR;
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_XML;
        /// <summary>
        /// 体温右侧
        /// </summary>
        public string m_strTEMPERATURE_RIGHT;
        //脉搏
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_XML;
        /// <summary>
        /// 脉搏右侧
        /// </summary>
        public string m_strPULSE_RIGHT;
        //呼吸
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_XML;
        /// <summary>
        /// 呼吸右侧
        /// </summary>
        public string m_strBREATHING_RIGHT;
        //血压
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_XML;
        /// <summary>
        /// 血压右侧
        /// </summary>
        public string m_strBLOODPRESS_RIGHT;
        //血氧饱和度
        /// <summary>
        /// 血氧饱和度
        /// </summary>
        public string m_strBLOODOXYGEN_VCHR;
        /// <summary>
        /// 血氧饱和度
        /// </summary>
        public string m_strBLOODOXYGEN_XML;
        /// <summary>
        /// 血氧饱和度右侧
        /// </summary>
        public string m_strBLOODOXYGEN_RIGHT;
        //皮肤/全身皮肤粘膜有无黄染
        /// <summary>
        /// 皮肤/全身皮肤粘膜有无黄染
        /// </summary>
        public string m_strIRRITATION_VCHR;
        /// <summary>
        /// 皮肤/全身皮肤粘膜有无黄染
        /// </summary>
        public string m_strIRRITATION_XML;
        /// <summary>
        /// Right-hand field of the skin/jaundice triple. It has no doc comment but follows the same
        /// pattern and also starts null.
        /// </summary>
        public string m_strIRRITATION_RIGHT;

        //皮肤，疹
        /// <summary>
        /// 皮肤，疹
        /// </summary>
        public string m_strSKIN_VCHR;
        /// <summary>
        /// 皮肤，皮肤疹xml
        /// </summary>
        public string m_strSKIN_XML;
        /// <summary>
        /// 皮肤右侧
        /// </summary>
        public string m_strSKIN_RIGHT;
        //水肿
        /// <summary>
        /// 水肿
        /// </summary>
        public string m_strEDEMA_VCHR;
        /// <summary>
        /// 水肿
        /// </summary>
        public string m_strEDEMA_XML;
        /// <summary>
        /// 水肿右侧
        /// </summary>
        public string m_strEDEMA_RIGHT;
        //虚弱
        /// <summary>
        /// 虚弱
        /// </summary>
        public string m_strWEAK_VCHR;
        /// <summary>
        /// 虚弱
        /// </summary>
        public string m_strWEAK_XML;
        /// <summary>
        /// 虚弱右侧
        /// </summary>
        public string m_strWEAK_RIGHT;
        //体重
        /// <summary>
        /// 体重
        /// </summary>
        public string m_strWEIGHT_VCHR;
        /// <summary>
        /// 体重
        /// </summary>
        public string m_strWEIGHT_XML;
        /// <summary>
        /// 体重右侧
        /// </summary>
        public string m_strWEIGHT_RIGHT;
        //吸氧方式及流量
        /// <summary>
        /// 吸氧方式及流量
        /// </summary>
        public string m_strOXYGEN_VCHR;
        /// <summary>
        /// 吸氧方式及流量
        /// </summary>
        public string m_strOXYGEN_XML;
        /// <summary>
        /// 吸氧方式及流量右侧
        /// </summary>
        public string m_strOXYGEN_RIGHT;
        //口渴
        /// <summary>
        /// 口渴
        /// </summary>
        public string m_strFROWSTY_VCHR;
        /// <summary>
        /// 口渴
        /// </summary>
        public string m_strFROWSTY_XML;
        /// <summary>
        /// 口渴右侧
        /// </summary>
        public string m_strFROWSTY_RIGHT;
        //气短
        /// <summary>
        /// 气短
        /// </summary>
        public string m_strSHORTNESS_VCHR;
        /// <summary>
        /// 气短
        /// </summary>
        public string m_strSHORTNESS_XML;
        /// <summary>
        /// 气短右侧
        /// </summary>
        public string m_strSHORTNESS_RIGHT;
        //咳嗽、咳痰
        /// <summary>
        /// 咳嗽、咳痰
        /// </summary>
        public string m_strCOUGHSPUTUM_VCHR;
        /// <summary>
        /// 咳嗽、咳痰
        /// </summary>
        public string m_strCOUGHSPUTUM_XML;
        /// <summary>
        /// 咳嗽、咳痰右侧
        /// </summary>
        public string m_strCOUGHSPUTUM_RIGHT;
        //自定义
        /// <summary>
        /// 自定义
        /// </summary>
        public string m_strCUSTOM_VCHR;
        /// <summary>
        /// 自定义
        /// </summary>
        public string m_strCUSTOM_XML;
        /// <summary>
        /// 自定义右侧
        /// </summary>
        public string m_strCUSTOM_RIGHT;
        /// <summary>
        /// Only the custom item has a _NAME field. It belongs to the custom triple and starts null
        /// like it.
        /// </summary>
        public string m_strCUSTOM_NAME;
        //特殊医嘱
        /// <summary>
        /// 特殊医嘱
        /// </summary>
        public string m_strSPECIAL_VCHR;
        /// <summary>
        /// 特殊医嘱
        /// </summary>
        public string m_strSPECIAL_XML;
        /// <summary>
        /// 特殊医嘱右侧
        /// </summary>
        public string m_strSPECIAL_RIGHT;
        /// <summary>
        /// 健教
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;

        /// <summary>
        /// 护理项目执行情况
        /// </summary>
        public clsNurseRecordInpectInfo[] m_objInpectArr;
        //入量
        /// <summary>
        /// 入量
        /// </summary>
        public string m_strINTAKE = string.Empty;
        //出量
        /// <summary>
        /// 出量
        /// </summary>
        public string m_strOUTPUT = string.Empty;
        /// <summary>
        /// 入量right
        /// </summary>
        public string m_strINTAKE_RIGHT = string.Empty;
        /// <summary>
        /// 出量right
        /// </summary>
        public string m_strOUTPUT_RIGHT = string.Empty;
        #endregion
    }
    /// <summary>
    /// 类型：数据信息包
    /// 对象:记录单
    /// </summary>
    [Serializable]
    public class clsRenalMedicine_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录单数组
        /// </summary>
        public clsRenalMedicineVO[] m_objRecordArr;

        /// <summary>
        /// 记录单细表数组
        /// </summary>
        public clsRenalMedicineVO[] m_objDetailArr;
    }

    /// <summary>
    /// Print package for the kidney-ward sheet, not derived from clsTransDataInfo.
    /// m_objTransDataArr is typed as the base clsTransDataInfo, so it can hold any derived package,
    /// while m_objPrintDataArr only holds clsRenalMedicine_DataInfo. DateTime fields are value
    /// types, so unset ones read DateTime.MinValue, never null; strings and arrays start null. The
    /// four arrays are separate fields and nothing in this class keeps their lengths equal.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_RenalMedicine
    {
        /// <summary>
        /// 就诊流水号
        /// </summary>
        public string m_StrRegisterId;


        /// <summary>
        /// 医保流水号
        /// </summary>
        public string m_strInPatentID;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;

        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSex;

        /// <summary>
        /// 病人年龄
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedName;

        /// <summary>
        /// 科室Id
        /// </summary>
        public string m_strDeptName;

        /// <summary>
        /// 病区号
        /// </summary>
        public string m_strAreaName;

        /// <summary>
        /// 住院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;

        /// <summary>
        /// 建档日期
        /// </summary>
        public DateTime m_dtmOpenDate;

        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate;

        /// <summary>
        /// 医保流水号
        /// </summary>
        public string m_strHISInPatientID;

        /// <summary>
        /// HIS入院时间
        /// </summary>
        public DateTime m_dtmHISInPatientDate;

        /// <summary>
        /// 记录单原始数据包
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary>
        /// 记录单第一次打印时间数组
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;

        /// <summary>
        /// 是否第一次打印数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        /// <summary>
        /// 要打印的记录单数据
        /// </summary>
        public clsRenalMedicine_DataInfo[] m_objPrintDataArr;        
    }
}
