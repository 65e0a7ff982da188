using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Not derived from clsJALMEDOR_BaseVO, unlike most records here. All strings start null and
    /// m_dtmStudyDate starts at DateTime.MinValue. m_strFLAG is a string holding 0, 1 or 2: only 0
    /// allows registration, 1 marks another hjalriria's report, and 2 any other refusal, so compare
    /// it as text rather than as a number. m_imgHISJPGFile holds a System.Drawing.Image, which is
    /// serialized with the record and owns GDI+ resources, so dispose it once the record is no
    /// longer used. m_strHjalririaizeNo and m_strHjalririaizeNo2 share the same description, so keep
    /// them distinct when mapping.
    /// </summary>
    [Serializable]
  public  class clsTempPacsReg
    {
        /// <summary>
        ///任务ID
      /// </summary>
        public string m_strRequestID;
        /// <summary>
        ///住院号
      /// </summary>
        public string m_strHjalririaizeNo;
        /// <summary>
        ///住院号
      /// </summary>
        public string m_strHjalririaizeNo2;
        /// <summary>
        ///名　　字
      /// </summary>
        public string m_strName;
        /// <summary>
        ///性别
      /// </summary>
        public string m_strSex;
        /// <summary>
        ///血型
      /// </summary>
        public string m_strBloodtype;
        /// <summary>
        ///民族
      /// </summary>
        public string m_strNation;
        /// <summary>
        ///国 家
      /// </summary>
        public string m_strCountry;
        /// <summary>
        ///籍　贯
      /// </summary>
        public string m_strNative;
        /// <summary>
        ///医保卡号
      /// </summary>
        public string m_strInsuranceID;
        /// <summary>
        ///地　址
      /// </summary>
        public string m_strAddress;
        /// <summary>
        ///邮政编码
      /// </summary>
        public string m_strPostcode;
        /// <summary>
        ///电　　话
      /// </summary>
        public string m_strTelno;
        /// <summary>
        ///身　　高
      /// </summary>
        public string m_strPatientHeight;
        /// <summary>
        ///体　　重
      /// </summary>
        public string m_strPatientWeight;
        /// <summary>
        ///职　　业
      /// </summary>
        public string m_strOccupation;
        /// <summary>
        ///病　　区
      /// </summary>
        public string m_strRoomNo;
        /// <summary>
        ///床　　号
      /// </summary>
        public string m_strBedno;
        /// <summary>
        ///申请科室编码
      /// </summary>
        public string m_strDepCode;
        /// <summary>
        ///申请科室名称
      /// </summary>
        public string m_strStudyDept;
        /// <summary>
        ///申请单编码
      /// </summary>
        public string m_strRequestcode;
        /// <summary>
        ///申请医生
      /// </summary>
        public string m_strRequestPhysician;
        /// <summary>
        ///影像类型
      /// </summary>
        public string m_strModality;
        /// <summary>
        ///检查部位编码
      /// </summary>
        public string m_strStudypartCode;
        /// <summary>
        ///检查部位名称
      /// </summary>
        public string m_strStudyPart;
        /// <summary>
        ///检查日期
      /// </summary>
        public DateTime m_dtmStudyDate;
        /// <summary>
        ///费用
      /// </summary>
        public string m_strFee;
        /// <summary>
        ///手术所见
      /// </summary>
        public string m_strOperateResult;
        /// <summary>
        ///辅助检查
      /// </summary>
        public string m_strAuxResult;
        /// <summary>
        ///病理所见
      /// </summary>
        public string m_strPathologicResult;
        /// <summary>
        ///家族史
      /// </summary>
        public string m_strFamilyDiag;
        /// <summary>
        ///以往诊断
      /// </summary>
        public string m_strBeforeDiag;
        /// <summary>
        ///临床诊断
      /// </summary>
        public string m_strClinicReport;
        /// <summary>
        ///以往结果
      /// </summary>
        public string m_strOutResult;
        /// <summary>
        ///付费状态
      /// </summary>
        public string m_strFeeStatus;
        /// <summary>
        ///检查备注
        /// </summary>
        public string m_strStudyComment;
        /// <summary>
        ///检查药物
      /// </summary>
        public string m_strStudyMethod;
        /// <summary>
        ///HIS类型
      /// </summary>
        public string m_strHISType;
        /// <summary>
        ///住院照片
      /// </summary>
        public System.Drawing.Image m_imgHISJPGFile;
        /// <summary>
        ///检查时年龄
      /// </summary>
        public string m_strStudyAge;
        /// <summary>
        /// 是否能登记
        /// 0――能
        /// 1――不能（他院报告）
        /// 2――不能（其他）
        /// </summary>
        public string m_strFLAG;
        /// <summary>
        /// 院内系统的报告编号
        /// </summary>
        public string m_strCheckNo;
    }
}
