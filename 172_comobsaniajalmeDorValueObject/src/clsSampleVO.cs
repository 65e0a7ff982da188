using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsSampleVO：标本VO
    /// </summary>
    [Serializable()]
    public class clsSampleVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strSAMPLE_ID：标本ID号
        /// </summary>
        public string m_strSAMPLE_ID = null;
        /// <summary>
        /// m_strMODIFY_DAT：修改时间
        /// </summary>
        public string m_strMODIFY_DAT = null;
        /// <summary>
        /// m_strApplication_ID：申请单ID
        /// </summary>
        public string m_strApplication_ID = null;
        /// <summary>
        /// m_strApplication_Form_No：申请单号
        /// </summary>
        public string m_strApplication_Form_No = null;
        /// <summary>
        /// m_strAppl_Dat：申请时间
        /// </summary>
        public string m_strAppl_Dat = null;
        /// <summary>
        /// m_strSex：性别
        /// </summary>
        public string m_strSex = null;
        /// <summary>
        /// m_strPatient_Name：病人姓名
        /// </summary>
        public string m_strPatient_Name = null;
        /// <summary>
        /// m_strPatient_SubNO
        /// </summary>
        public string m_strPatient_SubNO = null;
        /// <summary>
        /// m_strAge：年龄
        /// </summary>
        public string m_strAge = null;
        /// <summary>
        /// m_strPatient_Type：病人类型
        /// </summary>
        public string m_strPatient_Type = null;
        /// <summary>
        /// m_strDiagnose：诊断
        /// </summary>
        public string m_strDiagnose = null;
        /// <summary>
        /// m_strSampleType：样本类型
        /// </summary>
        public string m_strSampleType = null;
        /// <summary>
        /// m_strSampleState：样本状态
        /// </summary>
        public string m_strSampleState = null;
        /// <summary>
        /// m_strBedNO
        /// </summary>
        public string m_strBedNO = null;
        /// <summary>
        /// m_strIcd
        /// </summary>
        public string m_strIcd = null;
        /// <summary>
        /// m_strPatientCardID
        /// </summary>
        public string m_strPatientCardID = null;
        /// <summary>
        /// m_strBarCode
        /// </summary>
        public string m_strBarCode = null;
        /// <summary>
        /// m_strPatientID
        /// </summary>
        public string m_strPatientID = null;
        /// <summary>
        /// m_strSampling_Dat
        /// </summary>
        public string m_strSampling_Dat = null;
        /// <summary>
        /// m_strOperator_ID
        /// </summary>
        public string m_strOperator_ID = null;
        /// <summary>
        /// m_strAppl_EmpID
        /// </summary>
        public string m_strAppl_EmpID = null;
        /// <summary>
        /// m_strAppl_DeptID
        /// </summary>
        public string m_strAppl_DeptID = null;
        /// <summary>
        /// m_strStatus：状态
        /// </summary>
        public string m_strStatus = null;
        /// <summary>
        /// m_strSample_Type_Id
        /// </summary>
        public string m_strSample_Type_Id = null;
        /// <summary>
        /// m_strSample_Valid_Time
        /// </summary>
        public string m_strSample_Valid_Time = null;
        
        /// <summary>
        /// 质控标本编号
        /// </summary>
        public string m_strQCSampleID = "-1";

        /// <summary>
        /// 标本种类（１:普通标本　２:质控　３：校准）
        /// </summary>
        public string m_strSampleKind = "1";

        /// <summary>
        /// 检验日期
        /// </summary>
        public string m_strCheckDat = null;


        

    }
}
