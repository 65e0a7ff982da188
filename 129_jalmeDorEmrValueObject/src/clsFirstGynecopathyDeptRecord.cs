/*
 * Defines the gynaecology first-record content as a flat set of public fields, plus a transfer
 * wrapper that carries two arrays of it. clsFirstGynecopathyDeptRecord adds two numeric fields and
 * a long run of strings to clsTrackRecordContent, and every one of those strings starts as
 * string.Empty. clsFirstGynecopathyDeptRecord_DataInfo extends clsTransDataInfo with
 * m_objRecordArr and m_objDetailArr, which stay null until assigned. Neither class has methods, so
 * every rule about what a field may hold lives in the code that fills and reads it.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 首次病程记录（妇科）的Content
    /// </summary>
    [Serializable]
    public class clsFirstGynecopathyDeptRecord : clsTrackRecordContent
    {
        //状态
        public int m_intSTATUS;
        /// <summary>
        /// Defaults to 0 like m_intSTATUS. Because it is a long, code that copies it into an int
        /// field has to cast, and that cast can drop high bits.
        /// </summary>
        public long m_lngSEQUENCE_INT;
        /// <summary>
        /// Each string field from here on is set to string.Empty by its initializer, so code
        /// reading a newly constructed record can call members such as Length or Trim without a
        /// null check. An instance rebuilt by deserialization takes whatever values were stored
        /// instead, since field initializers only run as part of construction.
        /// </summary>
        public string m_strINHJALRIRIAMETHOD = string.Empty;          //入院方式 TD3033
        public string m_strINHJALRIRIADIAGNOSE = string.Empty;        //入院诊断 TD3040
        public string m_strSENSITISSTATE = string.Empty;             //过敏史状态 TD3041
        public string m_strSENSITIYSTATE = string.Empty;             //过敏史源自
        public string m_strSENSITIYFOODTYPE = string.Empty;          //过敏史－过敏食物
        public string m_strSENSITIYYW = string.Empty;                //过敏史－过敏物
        public string m_strSENSITIYOTHER = string.Empty;             //过敏史－其他过敏
        /// <summary>
        /// The TD tags in these trailing comments appear nowhere in this class's code. Only the
        /// field names matter to serialization and to code that accesses the fields.
        /// </summary>
        public string m_strFEEMETHOD = string.Empty;                 //诊疗费支付方式 TD3052
        public string m_strFEEOTHER = string.Empty;                  //诊疗费支付方式-其他 TD3048
        public string m_strFLSENSSTATE = string.Empty;               //沟通意愿 TD3089
        public string m_strFLDDSTATE = string.Empty;                 //视力－双眼视物 TD3053
        public string m_strFLKQNM = string.Empty;                    //视力－看清周围人 TD3054
        public string m_strFLSZHDSTATE = string.Empty;               //听力－能否闻听
        public string m_strFLSZHDZA = string.Empty;                  //听力－耳廓畸形
        public string m_strFLYSSTATE = string.Empty;                 //饮食 TD3057
        public string m_strFLYSZLYSSTATE = string.Empty;             //饮食－月同困难 TD3058
        public string m_strFLSMSTATE = string.Empty;                 //排泄－睡眠 TD3059
        public string m_strFLSMPZYWNAME = string.Empty;              //排泄－药物 TD3060
        public string m_strFLSMSXHPLG = string.Empty;                //睡醒后感觉乏力
        public string m_strFLPNSTATE = string.Empty;                 //排泄－排尿状态 TD3070
        public string m_strFLPNOTHER = string.Empty;                 //排泄－排尿-其他 TD3055
        public string m_strFLPBSTATE = string.Empty;                 //排泄－排便状态 TD3073
        /// <summary>
        /// Counts such as these are kept as strings, so nothing here checks that they are numeric
        /// or non-negative. A value like "3" and one like "three" are stored alike.
        /// </summary>
        public string m_strFLPBZCCS = string.Empty;                  //排便－正常次数－TD3074
        public string m_strFLPBBMCS = string.Empty;                  //排便－便秘次数－TD3075
        public string m_strFLPBOTHER = string.Empty;                 //排便－其它状态－TD3056
        public string m_strFLSHNLSTATE = string.Empty;               //渗滤量
        public string m_strFLSHNLXZSTATE = string.Empty;             //渗滤量-程度 TD3141
        public string m_strFLPFNMSTATE = string.Empty;               //瞳孔
        public string m_strFLPFNMSZDJSTATE = string.Empty;           //瞳孔－双侧等大TD3078
        public string m_strFLPFNMOTHER = string.Empty;               //瞳孔-其他 TD3061
        public string m_strFLYYZCYYYSTATE = string.Empty;            //药源 TD3151
        public string m_strFLYYBDSTATE = string.Empty;               //语言 TD3116
        public string m_strFLSHSTATE = string.Empty;                 //皮肤 TD3092
        public string m_strFLSHXYCS = string.Empty;                  //皮肤-瘙痒 TD3094
        public string m_strFLSHXJL = string.Empty;                   //皮肤-硬结 TD3095
        public string m_strFLSHOTHER = string.Empty;                 //皮肤-其他 TD3062
        public string m_strFLYWYLSTATE = string.Empty;               //有无引流
        public string m_strFLYWYLNAME = string.Empty;                //引流管称 TD3080
        public string m_strZKYDLXSTATE = string.Empty;               //阴道流血 TD3096
        public string m_strZKYDLXYSTATE = string.Empty;              //阴道流血－色TD3097
        public string m_strZKYDYCFMWSTATE = string.Empty;            //阴道分泌物 TD3098
        public string m_strZKYDYCFMWYSTATE = string.Empty;           //阴道分泌物－量 TD3099
        public string m_strZKYDYCFMWSYML = string.Empty;             //阴道分泌物－色 TD3100
        public string m_strZKYDYCFMWYOTHER = string.Empty;           //阴道分泌物－其他 TD3091
        public string m_strZKLFFYSTATE = string.Empty;               //留置尿管－性质/程度 TD3132
        public string m_strZKLFFYOTHER = string.Empty;               //留置尿管－其他 TD3069
        public string m_strZKMLWYZSSTATE = string.Empty;             //妇科－忙乱位运送没有 TD3135
        public string m_strZKMLWYZSOTHER = string.Empty;             //妇科－忙乱位运送-其他 TD3067
        public string m_strZKOTHER = string.Empty;                   //妇科－其他 TD3068
        public string m_strZYLYXJSTATE = string.Empty;               //住院须知 TD3043
        public string m_strFLJCFLSTATE = string.Empty;               //基础护理
        public string m_strFLJCFLOTHER = string.Empty;               //基础护理－其他
        public string m_strFLZKFLSTATE = string.Empty;               //专科护理
        public string m_strFLFZAQSTATE = string.Empty;               //病人安全－防摔倒/坠床
        public string m_strFLFZAQOTHER = string.Empty;               //病人安全－防摔倒/坠床－其他
        public string m_strFLQTFLJJBZDSTATE = string.Empty;          //弃瓣及求助拉铃
        public string m_strFLQTTXYSYYGZSTATE = string.Empty;         //吞咽用水及经验
        public string m_strFLTXJSYYGA = string.Empty;                //特殊检查及术前
        /// <summary>
        /// This record date, the audit date and the other date-like fields here are strings, unlike
        /// the DateTime fields of clsFirstSurgeryRecord. Their format is whatever the writer chose,
        /// and no ordering or range check happens on assignment.
        /// </summary>
        public string m_strRECODRDATE = string.Empty;                //记录时间
        /// <summary>
        /// Signer and date fields are independent: setting m_strNURSESIGNNAME leaves
        /// m_strRECODRDATE untouched, and the same holds for m_strHSRSIGNNAME and m_strCONFIRMDATE.
        /// </summary>
        public string m_strNURSESIGNNAME = string.Empty;             //责任护士
        public string m_strCONFIRMDATE = string.Empty;               //审核时间
        public string m_strHSRSIGNNAME = string.Empty;               //审核人
        public string m_strZKFTSTATE = string.Empty;                 //禁食
        public string m_strZKFTOTHER = string.Empty;                 //禁食日期
        public string m_strEDUCATIONDEGREE = string.Empty;           //文化程度
        public string m_strINFOSOURCE = string.Empty;                //信息来源
        public string m_strZHAOGUREN = string.Empty;                 //照顾人
        public string m_strZKYCQSTATE = string.Empty;                //原产期
        public string m_strZKSCQSTATE = string.Empty;                //首产期
        /// <summary>
        /// The fields from here down are declared after the sign-off fields and apart from the
        /// groups they extend. Declaration order has no effect on how fields are read or written by
        /// name.
        /// </summary>
        public string m_strFLYYZCYYYOTHER = string.Empty;            //药源-其他
        public string m_strFLQXZQSTATE = string.Empty;               //区血指器
        public string m_strFLQXZQOTHER = string.Empty;               //区血指器-具体情况
        public string m_strZKYJSTATE = string.Empty;                 //胰腺炎
        public string m_strZKYJDATE = string.Empty;                  //胰腺炎－时间
        public string m_strZKYJSTCAUSE = string.Empty;               //胰腺炎－诱因
        public string m_strZKYJOTHER = string.Empty;                 //胰腺炎－其他
        public string m_strZKBYFFSTATE = string.Empty;               //不孕－是否试管
        public string m_strZKBYFFOTHER = string.Empty;               //不孕－是否试管-方法
        /// <summary>
        /// m_strZKYDLXYCOLOR and m_strZKYDLXYTYPE sit apart from m_strZKYDLXSTATE and
        /// m_strZKYDLXYSTATE, which are declared earlier. All four are separate strings with no
        /// shared storage, so writing one never changes another.
        /// </summary>
        public string m_strZKYDLXYCOLOR = string.Empty;              //阴道流血颜色
        public string m_strZKYDLXYTYPE = string.Empty;               //阴道流血颜色-类型
        public string m_strFLZKFLOTHER = string.Empty;               //专科护理-其他
        public string m_strFLQTTXYSYYGZOTHER = string.Empty;         //吞咽用水经验－其他
        public string m_strZKFTBW = string.Empty;                    //是否会阴疼痛
    }

    /// <summary>
    /// 首次病程记录（妇科）的DataInfo
    /// </summary>
    [Serializable]
    public class clsFirstGynecopathyDeptRecord_DataInfo : clsTransDataInfo
    {
        //列头信息
        public clsFirstGynecopathyDeptRecord[] m_objRecordArr;
        //内容信息
        public clsFirstGynecopathyDeptRecord[] m_objDetailArr;
    }
}
