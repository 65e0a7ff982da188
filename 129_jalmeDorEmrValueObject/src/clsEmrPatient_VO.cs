using System;
using System.Collections.Generic;
using System.Drawing;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 患者对象赋值类
    /// </summary>
    [Serializable]
    public class clsEmrPatientBaseInfo_VO
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENTID_CHR;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENTID_CHR;
        /// <summary>
        /// 姓
        /// </summary>
        public string m_strLASTNAME_VCHR;
        /// <summary>
        /// 名
        /// </summary>
        public string m_strNAME_VCHR;
        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strREGISTERID_CHR;
    }
    /// <summary>
    /// 病区患者基本信息
    /// </summary>
    [Serializable]
    public class clsEmrInBedPatient_VO : clsEmrPatientBaseInfo_VO
    {
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR;
        /// <summary>
        /// 生日
        /// </summary>
        public string m_strBIRTH_DAT;
        /// <summary>
        /// 短年龄
        /// </summary>
        public string m_strAGESHORT_CHR;
        /// <summary>
        /// 长年龄
        /// </summary>
        public string m_strAGELONG_CHR;
        /// <summary>
        /// 年龄（整型）
        /// </summary>
        public int m_intAge;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPTID_CHR;
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_strAREAID_CHR;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBEDID_CHR;
        /// <summary>
        /// 代号
        /// </summary>
        public string m_strCODE_CHR;
        /// <summary>
        /// 入院日期
        /// </summary>
        public string m_strINPATIENT_DAT;
        /// <summary>
        /// 入院次数
        /// </summary>
        public int m_intINPATIENTCOUNT_INT;
        /// <summary>
        /// 病人状态
        /// </summary>
        public int m_intSTATE_INT;
        /// <summary>
        /// 护理级别(1.特级护理 2.一级护理 3.二级护理 4.三级护理 5.自定义)
        /// </summary>
        public int m_intNurseClass;
        /// <summary>
        /// 护理程序状态(记录方法分类)0--体温单 1--长程护理 2--护理记录
        /// </summary>
        public int m_intPSTATUS_INT;
        /// <summary>
        /// 扩展号
        /// </summary>
        public string m_strEXTENDID_VCHR;
        /// <summary>
        /// EMR内部住院ID
        /// </summary>
        public string m_strEMRInPatientID;
        /// <summary>
        /// HIS住院内部ID
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// 体征编写状态0:需要编写，非0：不需要编写
        /// </summary>
        public int m_intCharacter;
        /// <summary>
        /// 选择的班次(今日 0--上班 1--下班 2--夜班,昨日 0--夜班 1--上班）
        /// </summary>
        public int m_intSelectedSessionIndex;
        /// <summary>
        ///  科室名称
        /// </summary>
        public string m_strDEPTNAME_CHR;
        /// <summary>
        /// 重写的ToString方法
        /// 将病人入院时间以"yyyy-MM-dd HH:mm:ss"格式输出
        /// 如没有赋入院时间则返回空字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // 1900-01-01 00:00:00 is the initial value of m_dtmEMRInDate and serves as "not set".
            // The test is exact equality on ticks, with DateTime.Kind ignored. So a value on that
            // day with any non-zero time is still printed, and only the exact initial value gives
            // an empty string. m_dtmHISInDate starts at the same value but plays no part here. The
            // subclass clsEmrPatient_VO inherits this override, so wherever either object is
            // turned into text, the result is the EMR admission time, not a name or ID.
            if (m_dtmEMRInDate == new DateTime(1900, 1, 1, 0, 0, 0))
            {
                // Empty rather than the formatted sentinel, so an unset admission time never
                // appears as a year-1900 date.
                return string.Empty;
            }
            else
            {
                // HH gives a zero-padded 24-hour clock. In a custom format string ':' is the
                // culture's time separator and the culture's calendar applies, so the text follows
                // the current thread culture. Code that parses this string back should use the
                // same culture.
                return m_dtmEMRInDate.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// EMR内部入院日期
        /// </summary>
        public DateTime m_dtmEMRInDate
            = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// HIS入院日期
        /// </summary>
        public DateTime m_dtmHISInDate
            = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// 主治医生ID
        /// </summary>
        public string m_strCaseDoctorId = string.Empty;
        /// <summary>
        /// 主治医生名称
        /// </summary>
        public string m_strCaseDoctorName = string.Empty;
        /// <summary>
        /// 病人诊断
        /// </summary>
        public string m_strDiagnos = string.Empty;
        /// <summary>
        /// 时段信息集合
        /// </summary>
        public List<clsEmrPatientSessionInfo_VO> m_arlSessionInfo = new List<clsEmrPatientSessionInfo_VO>(3);
        /// <summary>
        /// 病人支付方式ID
        /// </summary>
        public string m_strPayTypeID = string.Empty;
        /// <summary>
        /// 病人支付方式名称
        /// </summary>
        public string m_strPayTypeName = string.Empty;
        /// <summary>
        /// 市民卡
        /// </summary>
        public string m_strPatientCardID_VCHR = string.Empty;

        /// <summary>
        /// 已出院时间
        /// </summary>
        public string m_strHISOutDate = string.Empty;
    }
    /// <summary>
    /// 患者基本信息VO
    /// </summary>
    [Serializable]
    public class clsEmrPatient_VO : clsEmrInBedPatient_VO, IDisposable
    {
        /// <summary>
        /// 病人身份证号
        /// </summary>
        public string m_strIDCARD_CHR;
        /// <summary>
        /// 病人婚姻状况
        /// </summary>
        public string m_strMARRIED_CHR;
        /// <summary>
        /// 病人生养地
        /// </summary>
        public string m_strBIRTHPLACE_VCHR;
        /// <summary>
        /// 病人生养地分割
        /// </summary>
        public string m_strBIRTHPLACESPLIT_VCHR;
        /// <summary>
        /// 病人户口地址
        /// </summary>
        public string m_strHOMEADDRESS_VCHR;
        /// <summary>
        /// 病人国籍
        /// </summary>
        public string m_strNATIONALITY_VCHR;
        /// <summary>
        /// 病人名
        /// </summary>
        public string m_strFIRSTNAME_VCHR;
        /// <summary>
        /// 病人民族
        /// </summary>
        public string m_strRACE_VCHR;
        /// <summary>
        /// 病人籍贯
        /// </summary>
        public string m_strNATIVEPLACE_VCHR;
        /// <summary>
        /// 病人居住地
        /// </summary>
        public string m_strRESIDENCEPLACE_VCHR;

        /// <summary>
        /// 病人职业
        /// </summary>
        public string m_strOCCUPATION_VCHR;
        /// <summary>
        /// 病人家庭电话
        /// </summary>
        public string m_strHOMEPHONE_VCHR;
        /// <summary>
        /// 病人办公电话
        /// </summary>
        public string m_strOFFICEPHONE_VCHR;
        /// <summary>
        /// 医疗保险证号
        /// </summary>
        public string m_strINSURANCEID_VCHR;
        /// <summary>
        /// 病人手机
        /// </summary>
        public string m_strMOBILE_CHR;
        /// <summary>
        /// 病人办公地址
        /// </summary>
        public string m_strOFFICEADDRESS_VCHR;
        /// <summary>
        /// 病人单位
        /// </summary>
        public string m_strEMPLOYER_VCHR;
        /// <summary>
        /// 病人办公邮政编码
        /// </summary>
        public string m_strOFFICEPC_VCHR;
        /// <summary>
        /// 病人家庭住址邮政编码
        /// </summary>
        public string m_strHOMEPC_CHR;
        /// <summary>
        /// 病人电子邮箱
        /// </summary>
        public string m_strEMAIL_VCHR;
        /// <summary>
        /// 联系人名
        /// </summary>
        public string m_strCONTACTPERSONFIRSTNAME_VCHR;
        /// <summary>
        /// 联系人姓
        /// </summary>
        public string m_strCONTACTPERSONLASTNAME_VCHR;
        /// <summary>
        /// 联系人地址
        /// </summary>
        public string m_strCONTACTPERSONADDRESS_VCHR;
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string m_strCONTACTPERSONPHONE_VCHR;
        /// <summary>
        /// 联系人邮政编码
        /// </summary>
        public string m_strCONTACTPERSONPC_CHR;
        /// <summary>
        /// 与联系人的关系
        /// </summary>
        public string m_strPATIENTRELATION_VCHR;
        /// <summary>
        /// 首次登记日期时间
        /// </summary>
        public string m_strFIRSTDATE_DAT;
        /// <summary>
        /// is工作人员 0-否；1-是。
        /// </summary>
        public int m_intISEMPLOYEE_INT;

        /// <summary>
        /// 病人状态 1-未入院；2-在院
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// [失活]日期
        /// </summary>
        public string m_strDEACTIVATE_DAT;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// [修改日期]
        /// </summary>
        public string m_strMODIFY_DAT;        
        /// <summary>
        /// 病人医保类型ID
        /// </summary>
        public string m_strPAYTYPEID_CHR;
        /// <summary>
        /// 病人医保类型
        /// </summary>
        public string m_strPAYTYPEName_CHR;

        /// <summary>
        /// 门诊次数
        /// </summary>
        public int m_intOPTIMES_INT;
        /// <summary>
        /// 省市医疗保险卡号
        /// </summary>
        public string m_strGOVCARD_CHR;
        /// <summary>
        /// 血型
        /// </summary>
        public string m_strBLOODTYPE_CHR;
        /// <summary>
        /// 是否有过敏史 0-否；1-是
        /// </summary>
        public int m_intIFALLERGIC_INT;
        /// <summary>
        /// 过敏史描叙
        /// </summary>
        public string m_strALLERGICDESC_VCHR;
        /// <summary>
        /// 文化程度
        /// </summary>
        public string m_strDIFFICULTY_VCHR;
        /// <summary>
        /// 现在地点
        /// </summary>
        public string m_strNowAddress;

        /// <summary>
        /// 现在电话
        /// </summary>
        public string m_strTelNow;

        /// <summary>
        /// 现在地址邮政编码
        /// </summary>
        public string m_strNowPC;

        /// <summary>
        /// 身体号
        /// </summary>
        public string m_strHealthNum;
        /// <summary>
        /// 当前修改日期时间
        /// </summary>
        public string m_strCurrentMODIFY_DAT;
        /// <summary>
        /// 是否预约(0--不是运算器床位封锁 1 --是运算器床位封锁)
        /// </summary>
        public int m_intISBOOKING_INT;
        /// <summary>
        /// 体征类型(1.普通 2.麻醉)
        /// </summary>
        public int m_intTYPE_INT;

        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;


        /// <summary>
        /// 已经支付费用
        /// </summary>
        public double m_dblLIMITRATE_MNY;
        /// <summary>
        /// 当前病人状态
        /// </summary>
        public int m_intCurrentSTATUS_INT;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strCurrentOPERATORID_CHR;
        /// <summary>
        /// 责任医生
        /// </summary>
        public string m_strCASEDOCTOR_CHR;
        /// <summary>
        /// 住院诊断或者入院类型-2003-06-13 是重新用结论编码(0 急诊 1 门诊)
        /// </summary>
        public int m_intINPATIENTNOTYPE_INT;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strDES_VCHR;
        /// <summary>
        /// 门诊确定医生代码
        /// </summary>
        public string m_strMZDOCTOR_CHR;
        /// <summary>
        /// 门诊确定诊断文本
        /// </summary>
        public string m_strMZDIAGNOSE_VCHR;
        /// <summary>
        /// 诊断ID
        /// </summary>
        public string m_strDIAGNOSEID_CHR;
        /// <summary>
        /// 入区日期
        /// </summary>
        public string m_strINAREADATE_DAT;
        /// <summary>
        /// ICD－10 ID
        /// </summary>
        public string m_strICD10DIAGID_VCHR;
        /// <summary>
        /// ICD－10文本
        /// </summary>
        public string m_strICD10DIAGTEXT_VCHR;

        /// <summary>
        /// 人员名称
        /// </summary>
        public string m_strEmpName_VCHR;

        /// <summary>
        /// 病人照片描述
        /// </summary>
        public System.Drawing.Image m_imgPatient;
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Only the photo is released; every other field stays usable after Dispose. There is
            // no finalizer in this class, so if Dispose is never called the image is freed only
            // when the garbage collector finalizes the Image itself.
            if (m_imgPatient != null)
            {
                // This object owns the Image. Any other holder of the same instance, such as a
                // control still showing it, can no longer use it after this call, so hand out a
                // copy if the photo must outlive this object.
                m_imgPatient.Dispose();
            }
            // Cleared so a second Dispose call skips the image instead of disposing it again, and
            // the disposed image can no longer be reached through this object.
            m_imgPatient = null;
        }
        /// <summary>
        /// 病人分类
        /// </summary>
        public string m_strPatientSource = string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName = string.Empty;
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAreaName = string.Empty;

    }
}
