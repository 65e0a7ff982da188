using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 记录基本类
    /// </summary>
    [Serializable]
    public class clsRecordContentBase : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 在院ID
        /// </summary>
        public string m_strInPatientID;
        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 手术申请开台时间
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 签名修改日期
        /// </summary>
        public DateTime m_dtmModifyDate;
        /// <summary>
        /// 更新人1
        /// </summary>
        public string m_strModifyUserID;
        /// <summary>
        /// 创建人1
        /// </summary>
        public string m_strCreateUserID;
        /// <summary>
        /// 撤销操作人ID
        /// </summary>
        public string m_strDeActivedOperatorID;
        /// <summary>
        /// 撤销日期
        /// </summary>
        public DateTime m_dtmDeActivedDate;
        /// <summary>
        /// 创建日期
        /// </summary>   
        public DateTime m_dtmCreateDate;
        /// <summary>
        /// 登记号
        /// </summary>   
        public string m_strRegisterID;
        /// <summary>
        /// 状态
        /// </summary>   
        public int m_intStatus;
        /// <summary>
        /// 麻醉记录的签名序列号
        /// </summary>
        public long m_intSignSequence;
        /// <summary>
        /// 麻醉记录签名者集合
        /// </summary>
        public ICollection<clsEmrSigns_VO> objSignerArr;
        /// <summary>
        /// 麻醉ID
        /// </summary>
        public int m_intAnaesthesiaID;
        /// <summary>
        /// 病历号
        /// </summary>   
        public string m_strPatientCardID;
        /// <summary>
        /// 表头参数变化标识
        /// </summary>
        public bool m_blnIsSignChanged = true;
        /// <summary>
        /// 麻醉记录的唯一标识
        /// </summary>
        public string m_strRecordID;
        /// <summary>
        /// 麻醉记录的类型名称
        /// </summary>
        public string m_strRecordName;
        /// <summary>
        /// 记录本身的分页公式
        /// </summary>
        public string m_StrPagination;
        /// <summary>
        /// 医院标识
        /// </summary>
        public enmHjalriria m_enmHjalriria;

        /// <summary>
        /// Subclasses override this to report a different track type, such as AnaCheckRoom. The
        /// base record always reports Default. Code that branches on the track type should call
        /// this method and not test the concrete class, so that overrides are respected.
        /// </summary>
        public virtual enmRecordTrackType m_enmGetTrackType()
        {
            return enmRecordTrackType.Default;
        }
    }

    /// <summary>
    /// 术前患者确认单信息
    /// </summary>
    [Serializable]
    public class clsPrintInfo_AnaesthesiaPlan
    {
        /// <summary>
        /// Both nested value objects start as null and nothing here creates them. A printer may
        /// receive only one of them, so check each before reading it. The HIS in-patient ID and
        /// date are separate fields from m_dtmInPatientDate, and the two are not kept in sync here.
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedName;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 病区
        /// </summary>
        public string m_strAreaName;
        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 入院标识
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// 患者入院日期
        /// </summary>
        public DateTime m_dtmHISInPatientDate;
        /// <summary>
        /// 手术间
        /// </summary>
        public string m_strOperatorRoom;
        /// <summary>
        /// 基本信息
        /// </summary>
        public clsAnaesthesia_PlanValue m_objPrintInfo;
        /// <summary>
        /// 送手术单
        /// </summary>
        public clsAnaesthesia_Plan_obdatixValue m_objPrintcqszInfo;
    }
}
