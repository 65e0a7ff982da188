/*
 * Carries search criteria for lab applications as public string fields, plus one array of unit
 * IDs. Each date range is kept as a pair of strings, one for the start and one for the end, and
 * the class is marked serializable like the other value objects.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISApplicationSchVO : clsJALMEDOR_BaseVO
    {
        public string m_strApplicationID;               //查询申请ID
        public string m_strConfirmState;               //确认状态
        /// <summary>
        /// This field and the next share one label; the Begin and End suffixes show which bound of
        /// the confirmed-date range each one holds.
        /// </summary>
        public string m_strConfirmedDateBegin;          //确认时间
        public string m_strConfirmedDateEnd;            //确认时间
        /// <summary>
        /// Array of application unit IDs, so one search can name several units at once.
        /// </summary>
        public string[] m_strApplyUnitIDArr;            //申请单位

        public string m_strBarCode;                     //检验条码
        public string m_strPatientName;                 //病人姓名
        public string m_strInhospNO;                    //住院号
        public string m_strPatientID;                   //病人ID
        public string m_strAppDept;                     //申请科室
        public string m_strAppDoct;                     //申请医师
        public string m_strBedNO;                       //住院床
        public string m_strFromDatApp;                  //申请日期（开始）
        public string m_strToDatApp;                    //申请日期（结束）
        public string m_strPatientCardNO;               //病人卡号
        public string m_strPatientCheckNO;              //检验号
        public string m_strLoginEmpNo;                  //登录人
        public string m_strIfPrint;                     // 是否打印
        public string m_strAppCategory;                 // 申请类别
        public string m_strAuditDoctor;                 //审核人
        public string m_strSampleTypeID;                //样本类型
        /// <summary>
        /// ID of the accepting doctor, kept as a string like the other criteria.
        /// </summary>
        public string m_strAcceptDoctorID;
        public string m_strVerifyDateBegin;             //审核日期（开始）
        public string m_strVerifyDateEnd;               //审核日期（结束）
    }
}
