using System;
using System.Collections;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 病历记录
    /// </summary>
    [System.Serializable]
    public class clsOutpatientCaseHis_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Empty constructor. Text fields without initializers start as null, and so do the
        /// ArrayList members, so callers must create the lists before adding to them. Items put in
        /// the lists must be serializable for the record to serialize.
        /// </summary>
        public clsOutpatientCaseHis_VO()
        {
        }

        /// <summary>
        /// 字段：m_strCaseHisID;类型：string
        /// 病历ID
        /// </summary>
        public string m_strCaseHisID;
        /// <summary>
        /// 修改时间AS Modify_Dat
        /// </summary>
        public string m_strModifyDate;

        /// <summary>
        /// 记录时间AS Record_Dat
        /// </summary>
        public string m_strRecordDate;
        /// <summary>
        /// RecordEmp_Chr
        /// </summary>
        public string m_strRecordEmpID;
        /// <summary>
        /// 挂号ID
        /// </summary>
        public string m_strRegisterID;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 诊疗医生
        /// </summary>
        public string m_strDiagDrID;
        /// <summary>
        /// 诊疗科室
        /// </summary>
        public string m_strDiagDeptID;
        /// <summary>
        /// 现病史
        /// </summary>
        public string m_strPRIHIS_VCHR;
        /// <summary>
        /// PriHis_Xml_Vchr
        /// </summary>
        public string m_strPRIHIS_XML_VCHR;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intflag = 0;
        /// <summary>
        /// 主诊断
        /// </summary>
        public string strDiagMain;
        /// <summary>
        /// 主诊断XML
        /// </summary>
        public string strDiagMain_XML;
        /// <summary>
        /// 现诊断
        /// </summary>
        public string strDiagCurr;
        /// <summary>
        /// 现诊断XML
        /// </summary>
        public string strDiagCurr_XML;
        /// <summary>
        /// 既往史
        /// </summary>
        public string strDiagHis;
        /// <summary>
        /// 既往史XML
        /// </summary>
        public string strDiagHis_XML;
        /// <summary>
        /// 辅助检查
        /// </summary>
        public string strAidCheck;
        /// <summary>
        /// 辅助检查XML
        /// </summary>
        public string strAidCheck_XML;
        /// <summary>
        /// 诊断
        /// </summary>
        public string strDiag;
        /// <summary>
        /// 诊断XML
        /// </summary>
        public string strDiag_XML;
        /// <summary>
        /// 处理
        /// </summary>
        public string strTreatMent;
        /// <summary>
        /// 处理XML
        /// </summary>
        public string strTreatMent_XML;
        /// <summary>
        /// 备注
        /// </summary>
        public string strReMark;
        /// <summary>
        /// 备注XML
        /// </summary>
        public string strReMark_XML;
        public string strAnaPhyLaXis;
        public string strExamineResult;
        public string strExamineResult_XML;
        public string strCALDEPT_VCHR;
        public string strCALDEPT_VCHR_XML;
        /// <summary>
        /// Text link to another case history record. It is null unless set, and nothing here checks
        /// that the record exists.
        /// </summary>
        public string strParentCaseHistoryID;
        /// <summary>
        /// 中药诊断
        /// </summary>
        public ArrayList objIllnessArr;
        /// <summary>
        /// 中医诊断
        /// </summary>
        public ArrayList objIllnessArr2;
        public string strZhongyiZhenDuan;//中医诊断
        /// <summary>
        /// Per the note, three parts joined by '-'. Splitting "A-B-3" on '-' gives "A", "B" and
        /// "3"; a code that itself contained '-' would yield more than three parts.
        /// </summary>
        public string strZhongyiBianZheng;//中医辨证 有三位组成；《病症编码-症候编码-剩余药方长度》
        /// <summary>
        /// 西医诊断
        /// </summary>
        public string strDiag2;//西医诊断
        /// <summary>
        /// 皮试药品
        /// </summary>
        public ArrayList objAnaphylaxisMedArr;     //皮试药品集合
        /// <summary>
        /// No initializer, so both start at 0.
        /// </summary>
        public int intIssybx;
        public int m_intMatnStas;
        /// <summary>
        /// Starts at 1, while m_intflag above starts at 0; the two are separate status values.
        /// </summary>
        public int m_intStatus = 1;//为了兼容就诊历史
        /// <summary>
        /// From here on, text fields start as empty strings, while those above start as null.
        /// Readers must handle both.
        /// </summary>
        public string strDiseaseBeginDate = "";
        public string strTemperature = "";
        public string strPressure = "";
        public string strSuger = "";
        /// <summary>
        /// '转诊原因 
        /// </summary>
        public string strZZYT = "";
        public string strZZKS = "";
        /// <summary>
        /// 病理报告
        /// </summary>
        public string strBQPG = "";
        /// <summary>
        /// 是否取具报告
        /// </summary>
        public string strSFQJBL = "";
        /// <summary>
        /// 取具状态
        /// </summary>
        public string strSFQJCG = "";

        public string strBRQX = "";
        public string strBRMB = "";
        public string strBRHX = "";
        public string strBRTZ = "";
    }
}
