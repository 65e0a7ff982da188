/*
 * Describes one patient waiting at the pharmacy. It holds identity and registration details, the
 * payment type, queue and call numbers, dispensing and return audit data, and the patient's
 * prescriptions as a list of clsOutPatientRecipeInfo. Only m_strPayTypeID has an initializer, so
 * every other string starts as null, every int as 0 and every DateTime as DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 候药病人信息
    /// </summary>
    [Serializable]
    public class clsMedStorePatientListInfo : clsJALMEDOR_BaseVO
    {
        public string m_strHOMEPHONE_VCHR;      //电话
        public string m_strSENDWINDOWID;//发药窗口号
        /// <summary>
        /// Null until a caller assigns a list, so check it before iterating or adding to it.
        /// </summary>
        public List<clsOutPatientRecipeInfo> m_objRecipeList;//病人处方单集合
        public string m_strPSTATUS_INT;     //状态
        /// <summary>
        /// The only string here that starts as string.Empty; the other strings start as null.
        /// </summary>
        public string m_strPayTypeID = string.Empty;//费别ID
        /// <summary>
        /// A DateTime is a value type, so an unset date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime m_datTREATDATE_DAT; //开方日期
        public string m_strTREATEMP_CHR;        //开方医生childID
        public string m_strWINDOWID_CHR;      //收费窗口号
        public string m_strNAME_VCHR;        //病人姓名
        public string m_strREGISTERNO_CHR;      //挂号号
        public DateTime m_datREGISTERDATE_DAT;  //挂号日期
        public string m_strPATIENTCARDID_CHR;       //诊疗卡号
        public string m_strSEX_CHR;     //性别
        public string m_strIDCARD_CHR;      //身份证号
        public DateTime m_datBIRTH_DAT; //生日
        public string m_strPAYTYPENAME_VCHR;        //付款类型名称
        public string m_strLASTNAME_VCHR;       //费用类型中文名
        public string m_strAUTOPRINT_INT;       //自动叫号
        public string m_strPATIENTID_CHR;       //病人编号
        /// <summary>
        /// The call and ordering ints start at 0, so a fresh instance cannot be told apart from one
        /// whose call number was set to 0.
        /// </summary>
        public int m_intCurrentCall;    //当前叫号，只针对前台的医生站
        public int m_intCalled;         //已叫号，只针对后台的医生站
        public int m_intOrderNo;        //排序顺序只针对医生站
        public string m_strMEDSTOREID_CHR;      //候药id
        public DateTime m_datGIVEDATE_DAT;      //发药日期
        public string m_strGIVEEMP_CHR;     //发药人
        public DateTime m_datRETURNDATE_DAT;    //退药日期
        public string m_strRETURNEMP_CHR;       //退药人
        public string m_strSENDNAME;        //发药人
        /// <summary>
        /// The queue number is a string, so sorting it as text puts "10" before "9".
        /// </summary>
        public string m_strSID_INT;     //排队序号
        public string m_strSERNO_CHR;       //就诊序号
        public string m_strINJECTPRINT_INT; //自动打印输液单

    }
}
