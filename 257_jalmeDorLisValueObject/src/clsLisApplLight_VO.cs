/*
 * Holds a lightweight summary of one lab application: IDs, form number, check content, dates,
 * patient and sample data. Report status is stored as an enum and print state as an integer.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLisApplLight_VO : clsJALMEDOR_BaseVO
    {
        public string m_strApplicationID;
        public string m_strOriginDate;              //申请日期
        public string m_strForm_no_chr;				//申请单号
        public string m_strCheckContent;  			//申请项目
        public LisReportStatus m_enuReportStatus;  			//执行状态
        public int m_intReportPrint;				//打印状态

        public string m_strSampleID;				//样本编号
        public string m_strBarCode;					//条码号

        public string m_strPatientID;				//病人ID
        public string m_strPatientName;				//姓名
        public string m_strAppAcceptDate;           //接收时间
        public string m_strAppFrom;                 //申请来源
        public int m_intIsCritical_num;       //颜色
    }
}
