using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 发药单描述
    /// </summary>
    [Serializable]
    public class clsReportSendWeldeLiot_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>姓名</summary>
        public string m_strname;
        /// <summary>打印次数</summary>
        public int m_intFlag =1;
        /// <summary>病人标识号</summary>
        public string m_strID;
        /// <summary>年龄</summary>
        public string m_strAge;
        /// <summary>病人出生日期</summary>
        public DateTime m_dtmPatientBirthDay = DateTime.MinValue;
        /// <summary>身份证号</summary>
        public string m_strIDcardno;
        /// <summary>性别</summary>
        public string m_strsex;
        /// <summary>照片</summary>
        public string m_strPhoto;
        /// <summary>医生姓名</summary>
        public string m_strDoctorName;
        /// <summary>病人卡号</summary>
        public string m_strPatCardID;
        /// <summary>挂号日期</summary>
        public string m_strRegisterdate;
        /// <summary>开单日期</summary>
        public string m_strPintdate;
        /// <summary>发药日期</summary>
        public string m_strCheckOutdate;
        /// <summary>总金额</summary>
        public string m_strTotalMoney;
        /// <summary>门诊号</summary>
        public string m_strSun;
        /// <summary>收费员姓名</summary>
        public string m_strUseNameAll;
        /// <summary>转出科室名</summary>
        public string m_strInternalCH;
        /// <summary>转入科室名</summary>
        public string m_strInternalEN;
        /// <summary>是否打印</summary>
        public int m_intIsShow;
        /// <summary>处方唯一标示</summary>
        public string m_strOUTPATRECIPEID_CHR;
        /// <summary>处方类型</summary>
        public string m_strRectype;
        /// <summary>发药人姓名</summary>
        public string strCheckOutName;
        /// <summary>发药窗口名</summary>
        public string strEMPName;
        /// <summary>送药人姓名</summary>
        public string strSendName;
        /// <summary>发票号</summary>
        public string strInvoiceNO;
        /// <summary>一次发药处方张数</summary>
        public int m_intRecipeCount = 1;
        /// <summary>处方内容分割线</summary>
        public string strSPLIT;
        /// <summary>处方流水号</summary>
        public string m_strSerNO;
    }
}
