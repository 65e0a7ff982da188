/*
 * Holds plain data carriers for several clinical record forms; there are no methods and no logic,
 * only public fields. Each form follows the same path: a row class inheriting
 * clsTrackRecordContent, a clsTransDataInfo subclass that bundles arrays of those rows, and for
 * some forms a print class that pairs patient header fields with arrays of those bundles. Every
 * class is marked Serializable, so its public fields make up the shape that both ends of a
 * transfer must agree on, and renaming or retyping one changes that shape. Nothing here checks
 * nulls, array lengths or agreement between related fields; callers keep them consistent.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    #region 新生儿记录单(广东)
    /// <summary>
    /// Row class where most observations are a plain string plus an XML companion, with the
    /// matching _RIGHT strings grouped in a separate block further down rather than beside each
    /// pair. Adding an observation therefore means adding fields in two places. All strings start
    /// as string.Empty, so a freshly built row never holds null text unless a caller assigns null.
    /// </summary>
    [Serializable]
    public class clsBadySectLyBirthNurseRecordContent_GD : clsTrackRecordContent
    {
        /// <summary>
        /// Signature ID kept as a long starting at 0, alongside the string m_strSignId further
        /// down; the class does not link or convert between the two, so whichever one a caller
        /// fills is the only one set.
        /// </summary>
        public long m_lngSIGNID = 0;

        /// <summary>
        /// Plain int defaulting to 0; no range or set of allowed values is enforced here, so any
        /// int is accepted and serialized as is.
        /// </summary>
        public int m_intClass = 0;
        /// <summary>
        /// Kept as text, not a number, so a value such as "3" must be parsed by the caller before
        /// any arithmetic, and the empty default has to be handled as a separate case from zero.
        /// </summary>
        public string m_strBIRTHDAYNUM = string.Empty;//出生天数
        /// <summary>
        /// Each XML companion is stored independently of its plain value; nothing updates one when
        /// the other changes, so a caller that edits the plain text must also refresh this string
        /// if both are later read.
        /// </summary>
        public string m_strBIRTHDAYNUMXML = string.Empty;

        public string m_strFACECOLOR = string.Empty;//面色
        public string m_strFACECOLORXML = string.Empty;

        public string m_strRESPONSE = string.Empty;//反应
        public string m_strRESPONSEXML = string.Empty;

        public string m_strWEEPSOUND = string.Empty;//哭声
        public string m_strWEEPSOUNDXML = string.Empty;
        public string m_strBREATH = string.Empty;//呼吸
        public string m_strBREATHXML = string.Empty;

        /// <summary>
        /// Starts at DateTime.MinValue until assigned, so a row saved without setting it carries
        /// that minimum value rather than a null; any check for "no date" has to compare against
        /// DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;//记录日期

        public string m_strLIPWEEK = string.Empty;//口唇周围
        public string m_strLIPWEEKXML = string.Empty;

        public string m_strSTOMACHACCT = string.Empty;//胃肠蠕动
        public string m_strSTOMACHACCTXML = string.Empty;

        public string m_strPRODUCELUMP = string.Empty;//产瘤
        public string m_strPRODUCELUMPXML = string.Empty;

        public string m_strNAVALREGION = string.Empty;//脐部
        public string m_strNAVALREGIONXML = string.Empty;

        public string m_strBUTTOCKS = string.Empty;//臀部
        public string m_strBUTTOCKSXML = string.Empty;

        public string m_strBOWELMOMENT = string.Empty;//胎便排出时间
        public string m_strBOWELMOMENTXML = string.Empty;

        public string m_strURINATION = string.Empty;//排尿
        public string m_strURINATIONXML = string.Empty;

        public string m_strPHOTOTHREPY = string.Empty;//光照疗法
        public string m_strPHOTOTHREPYXML = string.Empty;

        public string m_strFLOUDINF = string.Empty;//感染
        public string m_strFLOUDINFXML = string.Empty;

        public string m_strJAUNDICE = string.Empty;//黄疸
        public string m_strJAUNDICEXML = string.Empty;

        public string m_strOTHER = string.Empty;//其它
        public string m_strOTHERXML = string.Empty;

        /// <summary>
        /// This field and m_strSignName near the end of the class differ only in letter case; C#
        /// treats them as two separate fields, so a value written to one is not visible through the
        /// other.
        /// </summary>
        public string m_strSIGNNAME = string.Empty;//签字

        /// <summary>
        /// Sixteen _RIGHT strings, one for each observation declared above and in the same order,
        /// from BIRTHDAYNUM through OTHER; keeping that one-to-one order makes it easy to check a
        /// new observation got its _RIGHT partner.
        /// </summary>
        public string m_strBIRTHDAYNUM_RIGHT = string.Empty;
        public string m_strFACECOLOR_RIGHT = string.Empty;
        public string m_strRESPONSE_RIGHT = string.Empty;
        public string m_strWEEPSOUND_RIGHT = string.Empty;
        public string m_strBREATH_RIGHT = string.Empty;
        public string m_strLIPWEEK_RIGHT = string.Empty;
        public string m_strSTOMACHACCT_RIGHT = string.Empty;
        public string m_strPRODUCELUMP_RIGHT = string.Empty;
        public string m_strNAVALREGION_RIGHT = string.Empty;
        public string m_strBUTTOCKS_RIGHT = string.Empty;
        public string m_strBOWELMOMENT_RIGHT = string.Empty;
        public string m_strURINATION_RIGHT = string.Empty;
        public string m_strPHOTOTHREPY_RIGHT = string.Empty;
        public string m_strFLOUDINF_RIGHT = string.Empty;
        public string m_strJAUNDICE_RIGHT = string.Empty;
        public string m_strOTHER_RIGHT = string.Empty;
        /// <summary>
        /// Creator and modifier names are stored as plain strings on the row itself, so they keep
        /// whatever was written when the row was filled, independent of any later change elsewhere.
        /// </summary>
        public string m_strContentCreateUserName = string.Empty;
        public string m_strContentModifyUserName = string.Empty;
        /// <summary>
        /// Third signature-related field in this class, next to m_lngSIGNID and m_strSIGNNAME; each
        /// is assigned and serialized on its own.
        /// </summary>
        public string m_strSignId = string.Empty;
        public string m_strSignName = string.Empty;
    }

    /// <summary>
    /// 新生儿详细记录单值对象
    /// </summary>
    [Serializable]
    public class clsBadySectLyBirthNurseRecordContent_GDDetail : clsTrackRecordContent
    {
        /// <summary>
        /// 标题类型
        /// </summary>
        public int m_intClass = 0;

        /// <summary>
        /// Inpatient ID as a string defaulting to string.Empty; the detail class carries it itself
        /// rather than pointing at a row object.
        /// </summary>
        public string m_strINPATIENTID = string.Empty;

        /// <summary>
        /// Starts at DateTime.MinValue like every DateTime field in this class, so unassigned dates
        /// all share that value.
        /// </summary>
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;
        /// <summary>
        /// 开始记录日期
        /// </summary>
        public DateTime m_dtmOPENDATE = DateTime.MinValue;
        /// <summary>
        /// 创建记录日期
        /// </summary>
        public DateTime m_dtmCREATERECORDDATE = DateTime.MinValue;
        /// <summary>
        /// 创建记录人
        /// </summary>
        public string m_strCREATERECORDUSERID = string.Empty;
        /// <summary>
        /// 修改记录人
        /// </summary>
        public string m_strMODIFYRECORDUSERID = string.Empty;
        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;
        /// <summary>
        /// 记录单内容
        /// </summary>
        public string m_strRECORDCONTENTAll = string.Empty;
        /// <summary>
        /// 记录单通用内容xml
        /// </summary>
        public string m_strRECORDCONTENTXML = string.Empty;
        /// <summary>
        /// 右侧内容
        /// </summary>
        public string m_strRECORDCONTENT_RIGHT = string.Empty;

        /// <summary>
        /// Same field name as the record-date field on the row class, but the two classes hold no
        /// reference to each other; any pairing of a detail with its row has to be made by callers
        /// comparing such values.
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;

        /// <summary>
        /// Detail-level creator and modifier names, kept apart from the row-level
        /// m_strContentCreateUserName and m_strContentModifyUserName so each level can record its
        /// own users.
        /// </summary>
        public string m_strDetailCreateUserName = string.Empty;
        public string m_strDetailModifyUserName = string.Empty;
    }

    /// <summary>
    /// 新生儿详细记录单值对象
    /// </summary>
    [Serializable]
    public class clsBadySectLyBirthNurseRecordContent_GDDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Both arrays start as null, not as empty arrays, so a bundle that received no rows must
        /// be null-checked before reading Length or looping.
        /// </summary>
        public clsBadySectLyBirthNurseRecordContent_GD[] m_objRecordArr = null;
        /// <summary>
        /// The lengths of this array and m_objRecordArr are not tied together; a bundle may carry,
        /// for example, three rows and zero details, or the reverse.
        /// </summary>
        public clsBadySectLyBirthNurseRecordContent_GDDetail[] m_objDetailArr = null;
    }

    #endregion  

    #region 乳腺外科引流观察护理记录单（附件）
    /// <summary>
    /// Row class made of VCHR and XML pairs per observation, a block of _RIGHT strings, and three
    /// CUSTOM observations whose column titles sit in separate CUSTOM1_NAME to CUSTOM3_NAME fields,
    /// plus OUTCUSTOM1_NAME. Because the title lives on each row, two rows can carry different
    /// titles for the same custom column. The _RIGHT field matching PATHOGRAPHY is named
    /// m_strSPATHOGRAPHY_RIGHT, which does not follow the base-name-plus-_RIGHT pattern the other
    /// fields use, so code pairing fields by name has to treat it separately. Every string starts
    /// as string.Empty.
    /// </summary>
    [Serializable]
    public class clsMSMMARYGLANDRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR = string.Empty;
        /// <summary>
        /// 体温XML内容
        /// </summary>
        public string m_strTEMPERATURE_XML = string.Empty;

        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR = string.Empty;
        /// <summary>
        /// 脉搏XML内容
        /// </summary>
        public string m_strPULSE_XML = string.Empty;

        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR = string.Empty;
        /// <summary>
        /// 呼吸XML内容
        /// </summary>
        public string m_strBREATHING_XML = string.Empty;

        /// <summary>
        /// m_strBLOODPRESS_VCHR
        /// </summary>
        public string m_strBLOODPRESS_VCHR = string.Empty;
        /// <summary>
        /// m_strBLOODPRESS_VCHRXML内容
        /// </summary>
        public string m_strBLOODPRESS_XML = string.Empty;

        /// <summary>
        /// 意识
        /// </summary>
        public string m_strCONSCIOUS_VCHR = string.Empty;
        /// <summary>
        /// 意识XML内容
        /// </summary>
        public string m_strCONSCIOUS_XML = string.Empty;

        /// <summary>
        /// 静脉输入血
        /// </summary>
        public string m_strTNBLOOD_VCHR = string.Empty;
        /// <summary>
        /// 静脉输入血XML内容
        /// </summary>
        public string m_strTNBLOOD_XML = string.Empty;

        /// <summary>
        /// 静脉输入液量
        /// </summary>
        public string m_strTNIQUID_VCHR = string.Empty;
        /// <summary>
        /// 静脉输入液量XML内容
        /// </summary>
        public string m_strTNIQUID_XML = string.Empty;

        /// <summary>
        /// 口服
        /// </summary>
        public string m_strORAL_VCHR = string.Empty;
        /// <summary>
        /// 口服XML内容
        /// </summary>
        public string m_strORAL_XML = string.Empty;

        /// <summary>
        /// 尿量
        /// </summary>
        public string m_strURINE_VCHR = string.Empty;
        /// <summary>
        /// 尿量XML内容
        /// </summary>
        public string m_strURINE_XML = string.Empty;

        /// <summary>
        /// 其他
        /// </summary>
        public string m_strOUTCUSTOM1_VCHR = string.Empty;
        /// <summary>
        /// 其他XML内容
        /// </summary>
        public string m_strOUTCUSTOM1_XML = string.Empty;

        /// <summary>
        /// 腋下引流管
        /// </summary>
        public string m_strAXILLARYDRAINAGE_VCHR = string.Empty;
        /// <summary>
        /// 腋下引流管XML内容
        /// </summary>
        public string m_strAXILLARYDRAINAGE_XML = string.Empty;

        /// <summary>
        /// 乳腺腋下区肿瘤切除术后皮瓣下引流管
        /// </summary>
        public string m_strBREASTMASS_VCHR = string.Empty;
        /// <summary>
        /// 乳腺腋下区肿瘤切除术后皮瓣下引流管XML内容
        /// </summary>
        public string m_strBREASTMASS_XML = string.Empty;

        /// <summary>
        /// 患肢循环
        /// </summary>
        public string m_strBLOODCIRCULATION_VCHR = string.Empty;
        /// <summary>
        /// 患肢循环XML内容
        /// </summary>
        public string m_strBLOODCIRCULATION_XML = string.Empty;

        /// <summary>
        /// 肿胀程度
        /// </summary>
        public string m_strSWELLING_VCHR = string.Empty;
        /// <summary>
        /// 肿胀程度XML内容
        /// </summary>
        public string m_strSWELLING_XML = string.Empty;

        /// <summary>
        /// 疼痛
        /// </summary>
        public string m_strPAIN_VCHR = string.Empty;
        /// <summary>
        /// 疼痛XML内容
        /// </summary>
        public string m_strPAIN_XML = string.Empty;

        /// <summary>
        /// 换药
        /// </summary>
        public string m_strDRESSING_VCHR = string.Empty;
        /// <summary>
        /// 换药XML内容
        /// </summary>
        public string m_strDRESSING_XML = string.Empty;

        /// <summary>
        /// 静脉输入血
        /// </summary>
        public string m_strCUSTOM1_VCHR = string.Empty;
        /// <summary>
        /// 静脉输入血XML内容
        /// </summary>
        public string m_strCUSTOM1_XML = string.Empty;

        /// <summary>
        /// 静脉输入液量
        /// </summary>
        public string m_strCUSTOM2_VCHR = string.Empty;
        /// <summary>
        /// 静脉输入液量XML内容
        /// </summary>
        public string m_strCUSTOM2_XML = string.Empty;

        /// <summary>
        /// 口服
        /// </summary>
        public string m_strCUSTOM3_VCHR = string.Empty;
        /// <summary>
        /// 口服XML内容
        /// </summary>
        public string m_strCUSTOM3_XML = string.Empty;

        /// <summary>
        /// 尿量
        /// </summary>
        public string m_strPATHOGRAPHY_VCHR = string.Empty;
        /// <summary>
        /// 尿量XML内容
        /// </summary>
        public string m_strPATHOGRAPHY_XML = string.Empty;

        /// <summary>
        /// 自定义名称1
        /// </summary>
        public string m_strCUSTOM1_NAME = string.Empty;
        /// <summary>
        /// 自定义名称2
        /// </summary>
        public string m_strCUSTOM2_NAME = string.Empty;
        /// <summary>
        /// 自定义名称3
        /// </summary>
        public string m_strCUSTOM3_NAME = string.Empty;
        /// <summary>
        /// 其他名称
        /// </summary>
        public string m_strOUTCUSTOM1_NAME = string.Empty;

        /// <summary>
        /// 弹力绷带
        /// </summary>
        public string m_strELASTICBANDAGE_VCHR = string.Empty;
        /// <summary>
        /// 弹力绷带XML内容
        /// </summary>
        public string m_strELASTICBANDAGE_XML = string.Empty;

        /// <summary>
        /// 体温右侧
        /// </summary>
        public string m_strTEMPERATURE_RIGHT = string.Empty;

        /// <summary>
        /// 脉搏右侧
        /// </summary>
        public string m_strPULSE_RIGHT = string.Empty;

        /// <summary>
        /// 呼吸右侧
        /// </summary>
        public string m_strBREATHING_RIGHT = string.Empty;

        /// <summary>
        /// 血压右侧
        /// </summary>
        public string m_strBLOODPRESS_RIGHT = string.Empty;

        /// <summary>
        /// 意识右侧
        /// </summary>
        public string m_strCONSCIOUS_RIGHT = string.Empty;

        /// <summary>
        /// 静脉输入血右侧
        /// </summary>
        public string m_strTNBLOOD_RIGHT = string.Empty;

        /// <summary>
        /// 静脉输入液量右侧
        /// </summary>
        public string m_strTNIQUID_RIGHT = string.Empty;

        /// <summary>
        /// 口服右侧
        /// </summary>
        public string m_strORAL_RIGHT = string.Empty;

        /// <summary>
        /// 尿量右侧
        /// </summary>
        public string m_strURINE_RIGHT = string.Empty;

        /// <summary>
        /// 其他右侧
        /// </summary>
        public string m_strOUTCUSTOM1_RIGHT = string.Empty;

        /// <summary>
        /// 腋下引流管右侧
        /// </summary>
        public string m_strAXILLARYDRAINAGE_RIGHT = string.Empty;

        /// <summary>
        /// 乳腺腋下区肿瘤切除术后皮瓣下引流管右侧
        /// </summary>
        public string m_strBREASTMASS_RIGHT = string.Empty;

        /// <summary>
        /// 患肢循环右侧
        /// </summary>
        public string m_strBLOODCIRCULATION_RIGHT = string.Empty;

        /// <summary>
        /// 肿胀程度右侧
        /// </summary>
        public string m_strSWELLING_RIGHT = string.Empty;

        /// <summary>
        /// 疼痛右侧
        /// </summary>
        public string m_strPAIN_RIGHT = string.Empty;

        /// <summary>
        /// 换药右侧
        /// </summary>
        public string m_strDRESSING_RIGHT = string.Empty;

        /// <summary>
        /// 静脉输入血右侧
        /// </summary>
        public string m_strCUSTOM1_RIGHT = string.Empty;

        /// <summary>
        /// 静脉输入液量右侧
        /// </summary>
        public string m_strCUSTOM2_RIGHT = string.Empty;

        /// <summary>
        /// 口服右侧
        /// </summary>
        public string m_strCUSTOM3_RIGHT = string.Empty;

        /// <summary>
        /// 尿量右侧
        /// </summary>
        public string m_strSPATHOGRAPHY_RIGHT = string.Empty;

        /// <summary>
        /// 弹力绷带右侧
        /// </summary>
        public string m_strELASTICBANDAGE_RIGHT = string.Empty;
    }

    /// <summary>
    /// 乳腺外科引流观察护理记录单信息值对象
    /// </summary>
    [Serializable]
    public class clsMSMMARYGLANDRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 乳腺外科引流观察护理记录单对象数组
        /// </summary>
        public clsMSMMARYGLANDRecord_VO[] m_objRecordArr = null;

        /// <summary>
        /// Same element type as m_objRecordArr, so the type alone does not say which array a given
        /// row belongs in; both start null and their lengths are independent.
        /// </summary>
        public clsMSMMARYGLANDRecord_VO[] m_objDetailArr = null;
    }
    #endregion

    #region  评估表
    /// <summary>
    /// 病人特情评估表
    /// </summary>
    [Serializable()]
    public class clsEvaluationContent : clsTrackRecordContent
    {
        //护士签名
        public string m_strTextBox1 = string.Empty;

        /// <summary>
        /// The free-text fields here are plain strings with no format enforced, so values such as a
        /// combined bed and admission number are stored exactly as typed.
        /// </summary>
        public string m_strTextBox2 = string.Empty;//入院日期
        public string m_strTextBox3 = string.Empty;//床号/住院号
        public string m_strTextBox4 = string.Empty;//年龄
        public string m_strTextBox5 = string.Empty;//身高

        /// <summary>
        /// Stored separately from m_strTextBox4 and m_strTextBox5; setting one pair does not touch
        /// the other.
        /// </summary>
        public string m_strTextBox4Name = string.Empty;//年龄
        public string m_strTextBox5Name = string.Empty;//身高
        /// <summary>
        /// Nine numbered text fields, each with a _right partner and an XML partner declared in two
        /// further blocks in the same 1-to-9 order; index N in each block belongs together.
        /// </summary>
        public string m_strRTextBox1 = string.Empty;
        public string m_strRTextBox2 = string.Empty;
        public string m_strRTextBox3 = string.Empty;
        public string m_strRTextBox4 = string.Empty;
        public string m_strRTextBox5 = string.Empty;
        public string m_strRTextBox6 = string.Empty;
        public string m_strRTextBox7 = string.Empty;
        public string m_strRTextBox8 = string.Empty;
        public string m_strRTextBox9 = string.Empty;

        /// <summary>
        /// The nine _right strings, matched by number to the m_strRTextBox fields above.
        /// </summary>
        public string m_strRTextBox1_right = string.Empty;
        public string m_strRTextBox2_right = string.Empty;
        public string m_strRTextBox3_right = string.Empty;
        public string m_strRTextBox4_right = string.Empty;
        public string m_strRTextBox5_right = string.Empty;
        public string m_strRTextBox6_right = string.Empty;
        public string m_strRTextBox7_right = string.Empty;
        public string m_strRTextBox8_right = string.Empty;
        public string m_strRTextBox9_right = string.Empty;

        /// <summary>
        /// The nine XML strings, also matched by number; all 27 fields in these three blocks
        /// default to string.Empty.
        /// </summary>
        public string m_strRTextBox1XML = string.Empty;
        public string m_strRTextBox2XML = string.Empty;
        public string m_strRTextBox3XML = string.Empty;
        public string m_strRTextBox4XML = string.Empty;
        public string m_strRTextBox5XML = string.Empty;
        public string m_strRTextBox6XML = string.Empty;
        public string m_strRTextBox7XML = string.Empty;
        public string m_strRTextBox8XML = string.Empty;
        public string m_strRTextBox9XML = string.Empty;

        /// <summary>
        /// Eighteen combo-box values kept as strings, so the stored value is whatever text the
        /// caller puts in, not an index into a list.
        /// </summary>
        public string m_strComboBox1 = string.Empty;
        public string m_strComboBox2 = string.Empty;
        public string m_strComboBox3 = string.Empty;
        public string m_strComboBox4 = string.Empty;
        public string m_strComboBox5 = string.Empty;
        public string m_strComboBox6 = string.Empty;
        public string m_strComboBox7 = string.Empty;
        public string m_strComboBox8 = string.Empty;
        public string m_strComboBox9 = string.Empty;
        public string m_strComboBox10 = string.Empty;
        public string m_strComboBox11 = string.Empty;
        public string m_strComboBox12 = string.Empty;
        public string m_strComboBox13 = string.Empty;
        public string m_strComboBox14 = string.Empty;
        public string m_strComboBox15 = string.Empty;
        public string m_strComboBox16 = string.Empty;
        public string m_strComboBox17 = string.Empty;
        public string m_strComboBox18 = string.Empty;

        /// <summary>
        /// 145 radio-button fields stored as strings rather than bool, numbered 1 to 145. The class
        /// holds no mapping from a number to a question, so that meaning lives wherever the fields
        /// are filled or read. Adding a control means adding a field, which also changes the
        /// serialized shape.
        /// </summary>
        public string m_strRadioButton1 = string.Empty;
        public string m_strRadioButton2 = string.Empty;
        public string m_strRadioButton3 = string.Empty;
        public string m_strRadioButton4 = string.Empty;
        public string m_strRadioButton5 = string.Empty;
        public string m_strRadioButton6 = string.Empty;
        public string m_strRadioButton7 = string.Empty;
        public string m_strRadioButton8 = string.Empty;
        public string m_strRadioButton9 = string.Empty;
        public string m_strRadioButton10 = string.Empty;
        public string m_strRadioButton11 = string.Empty;
        public string m_strRadioButton12 = string.Empty;
        public string m_strRadioButton13 = string.Empty;
        public string m_strRadioButton14 = string.Empty;
        public string m_strRadioButton15 = string.Empty;
        public string m_strRadioButton16 = string.Empty;
        public string m_strRadioButton17 = string.Empty;
        public string m_strRadioButton18 = string.Empty;
        public string m_strRadioButton19 = string.Empty;
        public string m_strRadioButton20 = string.Empty;
        public string m_strRadioButton21 = string.Empty;
        public string m_strRadioButton22 = string.Empty;
        public string m_strRadioButton23 = string.Empty;
        public string m_strRadioButton24 = string.Empty;
        public string m_strRadioButton25 = string.Empty;
        public string m_strRadioButton26 = string.Empty;
        public string m_strRadioButton27 = string.Empty;
        public string m_strRadioButton28 = string.Empty;
        public string m_strRadioButton29 = string.Empty;
        public string m_strRadioButton30 = string.Empty;
        public string m_strRadioButton31 = string.Empty;
        public string m_strRadioButton32 = string.Empty;
        public string m_strRadioButton33 = string.Empty;
        public string m_strRadioButton34 = string.Empty;
        public string m_strRadioButton35 = string.Empty;
        public string m_strRadioButton36 = string.Empty;
        public string m_strRadioButton37 = string.Empty;
        public string m_strRadioButton38 = string.Empty;
        public string m_strRadioButton39 = string.Empty;
        public string m_strRadioButton40 = string.Empty;
        public string m_strRadioButton41 = string.Empty;
        public string m_strRadioButton42 = string.Empty;
        public string m_strRadioButton43 = string.Empty;
        public string m_strRadioButton44 = string.Empty;
        public string m_strRadioButton45 = string.Empty;
        public string m_strRadioButton46 = string.Empty;
        public string m_strRadioButton47 = string.Empty;
        public string m_strRadioButton48 = string.Empty;
        public string m_strRadioButton49 = string.Empty;
        public string m_strRadioButton50 = string.Empty;
        public string m_strRadioButton51 = string.Empty;
        public string m_strRadioButton52 = string.Empty;
        public string m_strRadioButton53 = string.Empty;
        public string m_strRadioButton54 = string.Empty;
        public string m_strRadioButton55 = string.Empty;
        public string m_strRadioButton56 = string.Empty;
        public string m_strRadioButton57 = string.Empty;
        public string m_strRadioButton58 = string.Empty;
        public string m_strRadioButton59 = string.Empty;
        public string m_strRadioButton60 = string.Empty;
        public string m_strRadioButton61 = string.Empty;
        public string m_strRadioButton62 = string.Empty;
        public string m_strRadioButton63 = string.Empty;
        public string m_strRadioButton64 = string.Empty;
        public string m_strRadioButton65 = string.Empty;
        public string m_strRadioButton66 = string.Empty;
        public string m_strRadioButton67 = string.Empty;
        public string m_strRadioButton68 = string.Empty;
        public string m_strRadioButton69 = string.Empty;
        public string m_strRadioButton70 = string.Empty;
        public string m_strRadioButton71 = string.Empty;
        public string m_strRadioButton72 = string.Empty;
        public string m_strRadioButton73 = string.Empty;
        public string m_strRadioButton74 = string.Empty;
        public string m_strRadioButton75 = string.Empty;
        public string m_strRadioButton76 = string.Empty;
        public string m_strRadioButton77 = string.Empty;
        public string m_strRadioButton78 = string.Empty;
        public string m_strRadioButton79 = string.Empty;
        public string m_strRadioButton80 = string.Empty;
        public string m_strRadioButton81 = string.Empty;
        public string m_strRadioButton82 = string.Empty;
        public string m_strRadioButton83 = string.Empty;
        public string m_strRadioButton84 = string.Empty;
        public string m_strRadioButton85 = string.Empty;
        public string m_strRadioButton86 = string.Empty;
        public string m_strRadioButton87 = string.Empty;
        public string m_strRadioButton88 = string.Empty;
        public string m_strRadioButton89 = string.Empty;
        public string m_strRadioButton90 = string.Empty;
        public string m_strRadioButton91 = string.Empty;
        public string m_strRadioButton92 = string.Empty;
        public string m_strRadioButton93 = string.Empty;
        public string m_strRadioButton94 = string.Empty;
        public string m_strRadioButton95 = string.Empty;
        public string m_strRadioButton96 = string.Empty;
        public string m_strRadioButton97 = string.Empty;
        public string m_strRadioButton98 = string.Empty;
        public string m_strRadioButton99 = string.Empty;
        /// <summary>
        /// From this point the numbering passes 100; the fields stay plain strings defaulting to
        /// string.Empty, like the first ninety-nine.
        /// </summary>
        public string m_strRadioButton100 = string.Empty;
        public string m_strRadioButton101 = string.Empty;
        public string m_strRadioButton102 = string.Empty;
        public string m_strRadioButton103 = string.Empty;
        public string m_strRadioButton104 = string.Empty;
        public string m_strRadioButton105 = string.Empty;
        public string m_strRadioButton106 = string.Empty;
        public string m_strRadioButton107 = string.Empty;
        public string m_strRadioButton108 = string.Empty;
        public string m_strRadioButton109 = string.Empty;
        public string m_strRadioButton110 = string.Empty;
        public string m_strRadioButton111 = string.Empty;
        public string m_strRadioButton112 = string.Empty;
        public string m_strRadioButton113 = string.Empty;
        public string m_strRadioButton114 = string.Empty;
        public string m_strRadioButton115 = string.Empty;
        public string m_strRadioButton116 = string.Empty;
        public string m_strRadioButton117 = string.Empty;
        public string m_strRadioButton118 = string.Empty;
        public string m_strRadioButton119 = string.Empty;
        public string m_strRadioButton120 = string.Empty;
        public string m_strRadioButton121 = string.Empty;
        public string m_strRadioButton122 = string.Empty;
        public string m_strRadioButton123 = string.Empty;
        public string m_strRadioButton124 = string.Empty;
        public string m_strRadioButton125 = string.Empty;
        public string m_strRadioButton126 = string.Empty;
        public string m_strRadioButton127 = string.Empty;
        public string m_strRadioButton128 = string.Empty;
        public string m_strRadioButton129 = string.Empty;
        public string m_strRadioButton130 = string.Empty;
        public string m_strRadioButton131 = string.Empty;
        public string m_strRadioButton132 = string.Empty;
        public string m_strRadioButton133 = string.Empty;
        public string m_strRadioButton134 = string.Empty;
        public string m_strRadioButton135 = string.Empty;
        public string m_strRadioButton136 = string.Empty;
        public string m_strRadioButton137 = string.Empty;
        public string m_strRadioButton138 = string.Empty;
        public string m_strRadioButton139 = string.Empty;
        public string m_strRadioButton140 = string.Empty;
        public string m_strRadioButton141 = string.Empty;
        public string m_strRadioButton142 = string.Empty;
        public string m_strRadioButton143 = string.Empty;
        public string m_strRadioButton144 = string.Empty;
        /// <summary>
        /// Last of the 145 radio-button fields; nothing here links it to a question or a group.
        /// </summary>
        public string m_strRadioButton145 = string.Empty;

        /// <summary>
        /// Both dates start at DateTime.MinValue; an evaluation saved without them keeps that
        /// value.
        /// </summary>
        public DateTime m_dtmBuildBedTime = DateTime.MinValue;
        public DateTime m_dtmRecordDate = DateTime.MinValue;
    }
    #endregion

    #region 泌尿科护理记录单
    /// <summary>
    /// 泌尿科记录单值对象
    /// </summary>
    [Serializable]
    public class clsUrologyNurseRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Intake and output strings start as string.Empty, but the fields from m_strCONSCIOUS_VCHR
        /// on have no initializer and start as null. A new object therefore mixes "" and null, and
        /// callers must null-check the later fields before calling string methods on them.
        /// </summary>
        public string m_strINTAKE = string.Empty;//入量
        public string m_strOUTPUT = string.Empty;//出量
        public string m_strINTAKE_RIGHT = string.Empty;
        public string m_strOUTPUT_RIGHT = string.Empty;
        /// <summary>
        /// From here each observation is a triple declared together, in the order VCHR, XML and
        /// RIGHT, unlike the earlier classes that group the _RIGHT fields in one block.
        /// </summary>
        public string m_strCONSCIOUS_VCHR;//意识
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;
        /// <summary>
        /// Two pupil-diameter triples and two pupil-light triples, numbered 1 and 2; nothing in the
        /// class relates the two numbers to each other.
        /// </summary>
        public string m_strPUPILDIAMETER1_VCHR;//瞳孔直径1
        public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;
        public string m_strPUPILDIAMETER2_VCHR;//瞳孔直径2
        public string m_strPUPILDIAMETER2_XML;
        public string m_strPUPILDIAMETER2_RIGHT;
        public string m_strPUPILLIGHT1_VCHR;//瞳孔灵敏度1
        public string m_strPUPILLIGHT1_XML;
        public string m_strPUPILLIGHT1_RIGHT;
        public string m_strPUPILLIGHT2_VCHR;//瞳孔灵敏度2
        public string m_strPUPILLIGHT2_XML;
        public string m_strPUPILLIGHT2_RIGHT;
        public string m_strTEMPERATURE_VCHR;//体温
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;
        public string m_strPULSE_VCHR;//脉搏
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;
        public string m_strBREATHING_VCHR;//呼吸
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;
        public string m_strBLOODPRESS_VCHR;//血压
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;
        public string m_strBLOODOXYGEN_VCHR;//血氧饱和度
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;
        /// <summary>
        /// Here the XML fields carry the same label as their VCHR fields; they are still separate
        /// strings that are assigned and serialized on their own.
        /// </summary>
        public string m_strWOUNDPAIN_VCHR;//伤口疼痛
        public string m_strWOUNDPAIN_XML;//伤口疼痛
        public string m_strWOUNDPAIN_RIGHT;
        public string m_strWOUNDDRESS_VCHR;//伤口换药
        public string m_strWOUNDDRESS_XML;//伤口换药
        public string m_strWOUNDDRESS_RIGHT;
        public string m_strCATHETER_VCHR;//导尿管
        public string m_strCATHETER_XML;//导尿管
        public string m_strCATHETER_RIGHT;
        /// <summary>
        /// Continuous and intermittent irrigation are two independent triples; filling one does not
        /// clear or affect the other.
        /// </summary>
        public string m_strCONTINUOUSIRRIGATION_VCHR;//持续膀胱冲洗
        public string m_strCONTINUOUSIRRIGATION_XML;//持续膀胱冲洗
        public string m_strCONTINUOUSIRRIGATION_RIGHT;
        public string m_strINTERMITTENTIRRIGATION_VCHR;//间断膀胱冲洗
        public string m_strINTERMITTENTIRRIGATION_XML;//间断膀胱冲洗
        public string m_strINTERMITTENTIRRIGATION_RIGHT;

        /// <summary>
        /// Custom observations add a fourth NAME field to the usual triple, so each row stores its
        /// own title for the column next to its value.
        /// </summary>
        public string m_strCUSTOM1_VCHR;//自定义
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        public string m_strCUSTOM1_NAME;
        public string m_strCUSTOM2_VCHR;//自定义
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;
        /// <summary>
        /// Triple for the special-situation entry; like every field after the intake and output
        /// strings, it starts as null.
        /// </summary>
        public string m_strSPECIAL_VCHR;//特殊情况
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;

        /// <summary>
        /// 宣教记录行信息值对象数组
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr = null;

        /// <summary>
        /// 巡视记录行信息值对象数组
        /// </summary>
        public clsNurseRecordInpectInfo[] m_objInpectArr = null;
    }

    /// <summary>
    /// 泌尿科信息值对象
    /// </summary>
    [Serializable]
    public class clsUrologyNurseRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 泌尿科记录单对象数组
        /// </summary>
        public clsUrologyNurseRecord_VO[] m_objRecordArr = null;

        /// <summary>
        /// Same element type as m_objRecordArr and null by default; nothing fixes how many entries
        /// either array holds.
        /// </summary>
        public clsUrologyNurseRecord_VO[] m_objDetailArr = null;
    }
    /// <summary>
    /// 泌尿科打印值对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_UrologyNurseRecord
    {
        /// <summary>
        /// Spelled with a capital S, unlike m_strRegisterID in the operation and case-discussion
        /// print classes, so code that reads several print classes has to use the matching name for
        /// each. The print class has no initializers on its strings or dates: strings start null
        /// and DateTime fields start at default(DateTime), which equals DateTime.MinValue. Its four
        /// arrays also start null, and nothing ties their lengths to one another.
        /// </summary>
        public string m_StrRegisterId;//登记号

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 病人姓名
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
        /// 病床号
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
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate;
        /// <summary>
        /// HIS住院流水号
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS住院时间
        /// </summary>
        public DateTime m_dtmHISInPatientDate;
        /// <summary>
        /// 基本数据值对象数组
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr = null;
        /// <summary>
        /// 首次打印日期信息数组
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr = null;
        /// <summary>
        /// 是否首次打印标记数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr = null;
        /// <summary>
        /// 泌尿科记录信息数组
        /// </summary>
        public clsUrologyNurseRecord_DataInfo[] m_objPrintDataArr = null;
    }

    #endregion  

    #region 住院病人查房记录
    /// <summary>
    /// Row class with thirteen observations, from Temperature to NursingRecord, each a VCHR, XML
    /// and RIGHT triple, followed by a signature ID and name. None of the fields has an
    /// initializer, so every string on a new row starts as null.
    /// </summary>
    [Serializable]
    public class clsTouringRecord : clsTrackRecordContent
    {
        /// <summary>
        /// Like the other triples here, the temperature value, its XML and its RIGHT text are
        /// separate strings with nothing keeping them in step.
        /// </summary>
        public string m_strTemperature_VCHR;//体温
        public string m_strTemperature_XML;
        public string m_strTemperature_RIGHT;
        public string m_strPulse_VCHR;//脉搏
        public string m_strPulse_XML;
        public string m_strPulse_RIGHT;
        public string m_strBreathing_VCHR;//呼吸
        public string m_strBreathing_XML;
        public string m_strBreathing_RIGHT;
        /// <summary>
        /// Blood pressure is stored as one string, so a reading with two parts stays a single text
        /// value and is not split into numbers here.
        /// </summary>
        public string m_strPressure_VCHR;//血压
        public string m_strPressure_XML;
        public string m_strPressure_RIGHT;
        public string m_strSugar_VCHR;//血糖
        public string m_strSugar_XML;
        public string m_strSugar_RIGHT;
        public string m_strDefecate_VCHR;//大便
        public string m_strDefecate_XML;
        public string m_strDefecate_RIGHT;
        public string m_strUrine_VCHR;//小便
        public string m_strUrine_XML;
        public string m_strUrine_RIGHT;
        public string m_strMind_VCHR;//精神
        public string m_strMind_XML;
        public string m_strMind_RIGHT;
        public string m_strSkin_VCHR;//皮肤
        public string m_strSkin_XML;
        public string m_strSkin_RIGHT;
        public string m_strCompliance_VCHR;//依从性
        public string m_strCompliance_XML;
        public string m_strCompliance_RIGHT;
        public string m_strPsychological_VCHR;//心理
        public string m_strPsychological_XML;
        public string m_strPsychological_RIGHT;
        public string m_strOther_VCHR;//其他
        public string m_strOther_XML;
        public string m_strOther_RIGHT;
        /// <summary>
        /// The nursing-record triple is declared like the measured values and is serialized the
        /// same way; the class treats free text and readings alike.
        /// </summary>
        public string m_strNursingRecord_VCHR;//护理记录
        public string m_strNursingRecord_XML;
        public string m_strNursingRecord_RIGHT;
        /// <summary>
        /// Signature ID and display name are both strings and are not kept in sync; if one is
        /// changed, the other keeps its old value until a caller changes it too.
        /// </summary>
        public string m_strSignID;//签名
        public string m_strSignName;
    }

    /// <summary>
    /// Header-level data for the round record, such as group, bed and nurse signature, kept in its
    /// own type so that a bundle carries one of these next to its arrays of rows.
    /// </summary>
    [Serializable]
    public class clsTouringRecord_Base : clsTrackRecordContent
    {
        /// <summary>
        /// All four header strings have no initializer and start as null.
        /// </summary>
        public string m_strGroup;//组
        public string m_strBedid;//床号
        public string m_strNurseSign;//签名
        public string m_strNurseSignName;       
    }

    /// <summary>
    /// 住院病人查房记录值对象
    /// </summary>
    [Serializable]
    public class clsTouringRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Rows of the round record; null until assigned, with a length independent of
        /// m_objDetailArr.
        /// </summary>
        public clsTouringRecord[] m_objRecordArr = null;

        /// <summary>
        /// Same element type as m_objRecordArr, so only the field a row is placed in separates
        /// records from details.
        /// </summary>
        public clsTouringRecord[] m_objDetailArr = null;

        /// <summary>
        /// Single header object rather than an array, null by default; a bundle with rows but no
        /// header is possible, so readers must check it before use.
        /// </summary>
        public clsTouringRecord_Base m_objBase = null;
    }
    /// <summary>
    /// 住院病人查房记录值对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_TouringRecord
    {
        /// <summary>
        /// Same header layout as the urology print class, including the capital-S register field
        /// and null-starting arrays; m_objPrintDataArr holds round-record bundles, and nothing ties
        /// its length to the first-print arrays.
        /// </summary>
        public string m_StrRegisterId;//登记号

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 病人姓名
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
        /// 病床号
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
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate;
        /// <summary>
        /// HIS住院流水号
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS住院时间
        /// </summary>
        public DateTime m_dtmHISInPatientDate;
        /// <summary>
        /// 基本数据值对象数组
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr = null;
        /// <summary>
        /// 首次打印日期信息数组
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr = null;
        /// <summary>
        /// 是否首次打印标记数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr = null;
        /// <summary>
        /// 住院病人查房记录值对象数组
        /// </summary>
        public clsTouringRecord_DataInfo[] m_objPrintDataArr = null;
    }
    #endregion

    #region 妇科首次病程记录
    /// <summary>
    /// 妇科首次病程记录值对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_FirstGynecopathyDeptRecord
    {
        /// <summary>
        /// Unlike the array-based print classes, this one keeps a single first-print date but still
        /// an array of first-print flags; the class does not relate the array length to the one
        /// date or to the single record in m_objRecordContent.
        /// </summary>
        public string m_StrRegisterId;//登记号

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 病人姓名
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
        /// 病床号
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
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate;
        /// <summary>
        /// HIS住院流水号
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS住院时间
        /// </summary>
        public DateTime m_dtmHISInPatientDate;
        /// <summary>
        /// 基本数据值对象数组
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr = null;
        /// <summary>
        /// 首次打印日期
        /// </summary>
        public DateTime m_dtmFirstPrintDate;
        /// <summary>
        /// 是否首次打印标记数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr = null;
        /// <summary>
        ///首次病程记录
        /// </summary>
        public clsFirstGynecopathyDeptRecord m_objRecordContent = null;
    }
    #endregion

    #region 手术记录单
    /// <summary>
    /// 手术记录单打印数据值对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_EMR_OperationRecord
    {
        /// <summary>
        /// This print class uses one flag and one date instead of arrays; the flag starts false and
        /// the date, having no initializer, starts at default(DateTime), which equals
        /// DateTime.MinValue.
        /// </summary>
        public bool m_blnIsFirstPrint = false;
        /// <summary>
        /// Only meaningful together with m_blnIsFirstPrint; the class does not clear or set one
        /// when the other changes.
        /// </summary>
        public DateTime m_dtmFirstPrintDate;

        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strRegisterID = string.Empty;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 病人姓名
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
        /// 病床号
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
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmCreateDate;
        /// <summary>
        /// HIS住院流水号
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS住院时间
        /// </summary>
        public DateTime m_dtmHISInDate;
        /// <summary>
        /// 手术记录单
        /// </summary>
        public clsEMR_OperationRecord m_objRecordContent = null;
    }
    #endregion 

    #region 病例讨论记录
    /// <summary>
    /// 病例讨论记录单打印数据值对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_CaseDiscussContent
    {
        /// <summary>
        /// Same single flag and single date layout as the operation-record print class, with the
        /// flag defaulting to false.
        /// </summary>
        public bool m_blnIsFirstPrint = false;
        /// <summary>
        /// No initializer, so it starts at default(DateTime), the same as DateTime.MinValue, until
        /// a caller assigns it.
        /// </summary>
        public DateTime m_dtmFirstPrintDate;

        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strRegisterID = string.Empty;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 病人姓名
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
        /// 病床号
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
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmCreateDate;
        /// <summary>
        /// HIS住院流水号
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS住院时间
        /// </summary>
        public DateTime m_dtmHISInDate;
        /// <summary>
        /// 病例讨论记录
        /// </summary>
        public clsCaseDiscussContent_gy m_objRecordContent = null;
    }
    #endregion 

    #region UPP评估表
    /// <summary>
    /// One scored item of the evaluation table; every field, including the mark, is a string
    /// defaulting to string.Empty, so scoring arithmetic needs parsing by the caller.
    /// </summary>
    [Serializable]
    public class clsPatientTumEaluation_VO
    {
        /// <summary>
        /// Item ID and name are stored side by side; nothing here checks that the name matches the
        /// ID.
        /// </summary>
        public string m_strITEMID = string.Empty;
        public string m_strITEMNAME = string.Empty;
        /// <summary>
        /// The mark is text; an empty mark and "0" are different values, and a caller that sums
        /// marks has to decide how to treat the empty default.
        /// </summary>
        public string m_strMARK = string.Empty;
        /// <summary>
        /// Checked-option ID kept as a string next to the mark; the class does not derive the mark
        /// from it or the reverse.
        /// </summary>
        public string m_strCHECKEDID = string.Empty;
    }

    /// <summary>
    /// 压力性损伤表
    /// </summary>
    [Serializable]
    public class clsPatientTumEaluation_Arr : clsTrackRecordContent
    {
        /// <summary>
        /// Array of items, null until assigned; an evaluation with no items holds null rather than
        /// an empty array.
        /// </summary>
        public clsPatientTumEaluation_VO[] m_objContentArr = null;
        /// <summary>
        /// Total kept as a separate string that nothing here computes: if the items carry marks "2"
        /// and "3", this field still holds whatever was last assigned, not "5", until a caller sets
        /// it.
        /// </summary>
        public string m_strSUMMARK = string.Empty;
    }
    #endregion

}
