using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// All clinical values are held as strings, including weights, lengths and stitch counts. Any
    /// arithmetic or range check must parse them first, and text such as "3.2kg" will fail a plain
    /// numeric parse. Every string starts as string.Empty and every date as DateTime.MinValue, so a
    /// new instance has no nulls in its own fields. m_lngSEQUENCE_INT starts at 0.
    /// </summary>
    [Serializable]
    public class clsChildbirthreocrd : clsTrackRecordContent
    {

        /// <summary>
        /// 状态 0:正常 -1：非正常 1：作废
        /// </summary>
        public int m_intSTATUS;
        /// <summary>
        /// 终生编号
        /// </summary>
        public long m_lngSEQUENCE_INT = 0;
        /// <summary>
        /// Starts empty like the other strings, so an unlinked record carries "" here rather than
        /// null.
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENTID = string.Empty;
        /// <summary>
        /// 生成该记录的住院日期（登记日期）
        /// </summary>
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmCREATEDATE = DateTime.MinValue;
        /// <summary>
        /// 激活时间
        /// </summary>
        public DateTime m_dtmOPENDATE = DateTime.MinValue;
        /// <summary>
        ///  记录发生日期
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        /// <summary>
        /// 创建用户
        /// </summary>
        public string m_strCREATEUSERID = string.Empty;
        /// <summary>
        /// 修改原因
        /// </summary>
        public string m_strCONFIRMREASON = string.Empty;
        /// <summary>
        /// 修改原因xml
        /// </summary>    
        public string m_strCONFIRMREASONXML = string.Empty;

        /// <summary>
        /// 第一次打印日期
        /// </summary>
        public DateTime  m_dtmFIRSTPRINTDATE = DateTime.MinValue;
        /// <summary>
        /// 废弃日期
        /// </summary>
        public DateTime m_dtmDEACTIVEDDATE = DateTime.MinValue;
        /// <summary>
        /// 废弃人
        /// </summary>
        public string m_strDEACTIVEDOPERATORID = string.Empty;
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
        /// <summary>
        /// 修改人
        /// </summary>
        public string m_strMODIFYUSERID = string.Empty;

        /// <summary>
        /// 孕次
        /// </summary>
        public string m_strYC_VCHR = string.Empty;
        /// <summary>
        /// 产次
        /// </summary>
        public string m_strCC_VCHR = string.Empty;
        /// <summary>
        /// 预产
        /// </summary>
        public string m_strYZ_VCHR = string.Empty;
        /// <summary>
        /// 临产时间
        /// </summary>
        public string m_strLCTIME_VCHR = string.Empty;
        /// <summary>
        /// 破膜方式
        /// </summary>
        public string m_strTMPLMETHOD_VCHR = string.Empty;
        /// <summary>
        /// 破膜时间
        /// </summary>
        public string m_strTMPLTIME_VCHR = string.Empty;
        /// <summary>
        /// 开奎口时间
        /// </summary>
        public string m_strGKKQTIME_VCHR = string.Empty;
        /// <summary>
        /// 破水性质
        /// </summary>
        public string m_strPMSYSXZ_VCHR = string.Empty;
        /// <summary>
        /// 破水色量
        /// </summary>
        public string m_strPMSYSL_VCHR = string.Empty;
        /// <summary>
        /// 胎儿娩出时间
        /// </summary>
        public string m_strTRMCTIME_VCHR = string.Empty;
        /// <summary>
        /// 胎盘娩出时间
        /// </summary>
        public string m_strTPMCTIME_VCHR = string.Empty;
        /// <summary>
        /// 出生方式
        /// </summary>
        public string m_strTRMCMETHOD_VCHR = string.Empty;
        /// <summary>
        /// 胎方位
        /// </summary>
        public string m_strTFW_VCHR = string.Empty;
        /// <summary>
        /// 胎盘方式
        /// </summary>
        public string m_strTPMCMETHOD_VCHR = string.Empty;
        /// <summary>
        /// 手术指证
        /// </summary>
        public string m_strSSTPSCAUSE_VCHR = string.Empty;
        /// <summary>
        /// 大阴唇
        /// </summary>
        public string m_strDYCC_VCHR = string.Empty;
        /// <summary>
        /// 大会阴撕裂
        /// </summary>
        public string m_strDRCC_VCHR = string.Empty;
        /// <summary>
        /// 大_撕裂长
        /// </summary>
        public string m_strDSCC_VCHR = string.Empty;
        /// <summary>
        /// 侧切
        /// </summary>
        public string m_strZCC_VCHR = string.Empty;
        /// <summary>
        /// 缝头位置
        /// </summary>
        public string m_strTPWZX_VCHR = string.Empty;
        /// <summary>
        /// 母方位置1
        /// </summary>
        public string m_strTPBWZ1_VCHR = string.Empty;
        /// <summary>
        /// 母方位置2
        /// </summary>
        public string m_strTPBWZ2_VCHR = string.Empty;
        /// <summary>
        /// CCM1
        /// </summary>
        public string m_strTPCCM1_VCHR = string.Empty;
        /// <summary>
        /// CCM2
        /// </summary>
        public string m_strTPCCM2_VCHR = string.Empty;
        /// <summary>
        /// 长
        /// </summary>
        public string m_strLENGTH_VCHR = string.Empty;
        /// <summary>
        /// 宽
        /// </summary>
        public string m_strWIDTH_VCHR = string.Empty;
        /// <summary>
        /// 深
        /// </summary>
        public string m_strDEEP_VCHR = string.Empty;
        /// <summary>
        /// 重
        /// </summary>
        public string m_strWEIGHT_VCHR = string.Empty;

        /// <summary>
        /// 大小
        /// </summary>
        public string m_strSIZETSQQ_VCHR = string.Empty;

        /// <summary>
        /// 脐带位置
        /// </summary>
        public string m_strTMWZX_VCHR = string.Empty;
        /// <summary>
        /// 脐带位置母1
        /// </summary>
        public string m_strTMBWZ1_VCHR = string.Empty;
        /// <summary>
        /// 脐带位置母2
        /// </summary>
        public string m_strTMBWZ2_VCHR = string.Empty;
        /// <summary>
        /// 脐带托起情况
        /// </summary>
        public string m_strTMTSQQ_VCHR = string.Empty;
        /// <summary>
        /// 脐带长度
        /// </summary>
        public string m_strJDLENGTH_VCHR = string.Empty;
        /// <summary>
        /// 脐托起情况
        /// </summary>
        public string m_strJDTSQQ_VCHR = string.Empty;

        /// <summary>
        /// 会阴性质
        /// </summary>
        public string m_strHYSXZ_VCHR = string.Empty;
        /// <summary>
        ///  会阴质量
        /// </summary>
        public string m_strHYSZL_VCHR = string.Empty;
        /// <summary>
        /// 会处理方式
        /// </summary>
        public string m_strHYMETHOD_VCHR = string.Empty;
        /// <summary>
        /// 会缺口处理方式
        /// </summary>
        public string m_strHYQKMETHOD_VCHR = string.Empty;
        /// <summary>
        /// 会绷程度
        /// </summary>
        public string m_strHYPLCD_VCHR = string.Empty;
        /// <summary>
        /// 会阴其他
        /// </summary>
        public string m_strHYOTHER_VCHR = string.Empty;
        /// <summary>
        /// 会绷缝合情况
        /// </summary>
        public string m_strHHQQ_VCHR = string.Empty;

        /// <summary>
        /// 缝针针数
        /// </summary>
        public string m_strWFZS_VCHR = string.Empty;

        /// <summary>
        /// 会绷缝合油其他
        /// </summary>
        public string m_strHHQQOTHER_VCHR = string.Empty;
        /// <summary>
        /// 滑精
        /// </summary>
        public string m_strGJ_VCHR = string.Empty;
        /// <summary>
        /// 滑精母
        /// </summary>
        public string m_strGJLSBW_VCHR = string.Empty;
        /// <summary>
        /// 滑精初高度
        /// </summary>
        public string m_strGJLSCD_VCHR = string.Empty;
        /// <summary>
        /// 滑精其他
        /// </summary>
        public string m_strGJLSOTHER_VCHR = string.Empty;

        /// <summary>
        /// 宫缩乏力
        /// </summary>
        public string m_strSSSS_VCHR = string.Empty;
        /// <summary>
        /// 宫弱处理
        /// </summary>
        public string m_strBFHBZ_VCHR = string.Empty;
        /// <summary>
        /// 缝针
        /// </summary>
        public string m_strFZ_VCHR = string.Empty;

        /// <summary>
        /// 胎儿长度
        /// </summary>
        public string m_strYDCCXL_VCHR = string.Empty;
        /// <summary>
        /// 胎盘长宽高
        /// </summary>
        public string m_strYDCCXLML_VCHR = string.Empty;

        /// <summary>
        /// 隔绝长宽高
        /// </summary>
        public string m_strGJCCXL_VCHR = string.Empty;
        /// <summary>
        /// 隔绝缺失处理方式
        /// </summary>
        public string m_strGJCCXLML_VCHR = string.Empty;

        /// <summary>
        /// 体重
        /// </summary>
        public string m_strTZ_VCHR = string.Empty;
        /// <summary>
        /// 身_
        /// </summary>
        public string m_strSL_VCHR = string.Empty;
        /// <summary>
        /// 头围
        /// </summary>
        public string m_strTW_VCHR = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_VCHR = string.Empty;
        /// <summary>
        /// 畸形儿
        /// </summary>
        public string m_strJX_VCHR = string.Empty;

        /// <summary>
        /// 阴缝_1
        /// </summary>
        public string m_strYFZ1_VCHR = string.Empty;
        /// <summary>
        /// 阴缝_2
        /// </summary>
        public string m_strYFZ2_VCHR = string.Empty;
        /// <summary>
        /// 阴缝_3
        /// </summary>
        public string m_strYFZ3_VCHR = string.Empty;
        /// <summary>
        /// 阴缝_4
        /// </summary>
        public string m_strYFZ4_VCHR = string.Empty;
        /// <summary>
        /// 阴缝_5
        /// </summary>
        public string m_strYFZ5_VCHR = string.Empty;
        /// <summary>
        /// 阴缝_6
        /// </summary>
        public string m_strYFZ6_VCHR = string.Empty;
        /// <summary>
        /// 外缝_1
        /// </summary>
        public string m_strWFZ1_VCHR = string.Empty;
        /// <summary>
        /// 外缝_2
        /// </summary>
        public string m_strWFZ2_VCHR = string.Empty;
        /// <summary>
        /// 外缝_3
        /// </summary>
        public string m_strWFZ3_VCHR = string.Empty;
        /// <summary>
        /// 外缝_4
        /// </summary>
        public string m_strWFZ4_VCHR = string.Empty;
        /// <summary>
        /// 外缝_5
        /// </summary>
        public string m_strWFZ5_VCHR = string.Empty;
        /// <summary>
        /// 外缝_6
        /// </summary>
        public string m_strWFZ6_VCHR = string.Empty;
        /// <summary>
        /// 肌缝_1
        /// </summary>
        public string m_strSFZ1_VCHR = string.Empty;
        /// <summary>
        /// 肌缝_2
        /// </summary>
        public string m_strSFZ2_VCHR = string.Empty;
        /// <summary>
        /// 肌缝_3
        /// </summary>
        public string m_strSFZ3_VCHR = string.Empty;
        /// <summary>
        /// 肌缝_4
        /// </summary>
        public string m_strSFZ4_VCHR = string.Empty;
        /// <summary>
        /// 肌缝_5
        /// </summary>
        public string m_strSFZ5_VCHR = string.Empty;
        /// <summary>
        /// 肌缝_6
        /// </summary>
        public string m_strSFZ6_VCHR = string.Empty;

    }
}
