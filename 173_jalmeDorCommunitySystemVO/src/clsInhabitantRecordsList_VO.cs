/*
 * Holds one resident's archive record as a serializable object derived from clsJALMEDOR_BaseVO.
 * Every public property reads and writes one private field with no validation, trimming or
 * conversion. Several coded values are kept as ints or strings whose meaning lives only in the
 * field comments: the record status, the householder flag, the death flag and the transfer state.
 * Callers therefore have to agree on those codes. The resident's own dates and the record's
 * lifecycle times are DateTime, while the parents' birth dates are plain strings.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// [Serializable] lets the runtime's formatter serializers write the private fields above by
    /// name, so renaming a field or changing its type changes the serialized form.
    /// </summary>
    [Serializable]
    public class clsInhabitantRecordsList_VO : clsJALMEDOR_BaseVO
    {
        #region 成员属性
        /// <summary>
        /// 自定义主键
        /// </summary>
        private int m_intSEQID_INT;

        /// <summary>
        /// 居民ID
        /// </summary>
        private string m_strINHABITANTCODE_CHR;


        /// <summary>
        /// 所属社区
        /// </summary>
        private string m_strCOMMUNITYCODE_CHR;

        /// <summary>
        /// 社区名称
        /// </summary>
        private string m_strCommunityName_vchr;

        /// <summary>
        /// 家庭档案号ID
        /// </summary>
        private string m_strFAMILYCODE_CHR;

        /// <summary>
        /// 是否户主0 != 1== 
        /// </summary>
        private string m_strREHOUSEHOLDER_VCHR;

        /// <summary>
        /// 状态0草稿，1提交
        /// </summary>
        private int m_intSTATUS_INT;

        /// <summary>
        /// 姓名
        /// </summary>
        private string m_strINHABITANTNAME_VCHR;

        /// <summary>
        /// 性别
        /// </summary>
        private string m_strSEX_VCHR;

        /// <summary>
        /// 出生日期
        /// </summary>
        private DateTime m_dtmBIRTHDATE_DAT;

        /// <summary>
        /// 身份证
        /// </summary>
        private string m_strIDCARD_VCHR;

        /// <summary>
        /// 档证生效时间
        /// </summary>
        private DateTime m_dtmENABLEDDATE_DAT;

        /// <summary>
        /// 档证失效时间
        /// </summary>
        private DateTime m_dtmDISABLEDDATE_DAT;

        /// <summary>
        /// 签发机关
        /// </summary>
        private string m_strISSUEORGAN_VCHR;

        /// <summary>
        /// 就业方式，工作单位
        /// </summary>
        private string m_strWORKPLACE_VCHR;

        /// <summary>
        /// 本人电话
        /// </summary>
        private string m_strPHONENUMBER_VCHR;

        /// <summary>
        /// 联系人姓名
        /// </summary>
        private string m_strLINKMANNAME_VCHR;

        /// <summary>
        /// 联系人电话
        /// </summary>
        private string m_strLINKMANPHONENUMBER_VCHR;

        /// <summary>
        /// 档案类别
        /// </summary>
        private string m_strRESIDENTTYPE_VCHR;

        /// <summary>
        /// 国 籍
        /// </summary>
        private string m_strNATIONALITY_VCHR;

        /// <summary>
        /// 民族
        /// </summary>
        private string m_strNATION_VCHR;

        /// <summary>
        /// 血型
        /// </summary>
        private string m_strBLOODTYPE_VCHR;

        /// <summary>
        /// RH阴性
        /// </summary>
        private string m_strRHFEMININE_VCHR;

        /// <summary>
        /// 文化程度
        /// </summary>
        private string m_strCULTURE_VCHR;

        /// <summary>
        /// 职业
        /// </summary>
        private string m_strCAREER_VCHR;

        /// <summary>
        /// 婚姻状况
        /// </summary>
        private string m_strMARRIAGE_VCHR;

        /// <summary>
        /// 费别
        /// </summary>
        private string m_strFEETYPE_VCHR;

        /// <summary>
        /// 现住地址
        /// </summary>
        private string m_strHOMEADDRESS_VCHR;

        /// <summary>
        /// 邮编
        /// </summary>
        private string m_strPOSTALCODE_VCHR;

        /// <summary>
        /// 籍贯编码
        /// </summary>
        private string m_strREGIONALISM_VCHR;

        /// <summary>
        /// 参加工作日期
        /// </summary>
        private DateTime m_dtmWORKDATE_DAT;

        /// <summary>
        /// 电子邮箱
        /// </summary>
        private string m_strEMAILADDRESS_VCHR;

        /// <summary>
        /// 家族遗传病史
        /// </summary>
        private string m_strGENETICDISEASEHISTORY_VCHR;

        /// <summary>
        /// 残疾状况
        /// </summary>
        private string m_strDEFORMITYCASE_VCHR;

        /// <summary>
        /// 有非遗传性疾病史
        /// </summary>
        private int m_intISRELEVANCY_INT;

        /// <summary>
        /// 患者id
        /// </summary>
        private string m_strPATIENTID_CHR;

        /// <summary>
        /// 卡ID
        /// </summary>
        private string m_strPATIENTCARDID_CHR;

        /// <summary>
        /// 建档时间
        /// </summary>
        private DateTime m_dtmCREATEDATE_DAT;

        /// <summary>
        /// 建档人姓名
        /// </summary>
        private string m_strCREATEDOCTORNAME_VCHR;

        /// <summary>
        /// 建档人ID
        /// </summary>
        private string m_strCREATEDOCTORID_CHR;

        /// <summary>
        /// 修改时间
        /// </summary>
        private DateTime m_dtmMODIFYDATE_DAT;

        /// <summary>
        /// 修改人姓名
        /// </summary>
        private string m_strMODIFYUSERNAME_VCHR;

        /// <summary>
        /// 修改人ID
        /// </summary>
        private string m_strMODIFYUSERID_CHR;

        /// <summary>
        /// 删除时间
        /// </summary>
        private DateTime m_dtmDELETEDATE_DAT;

        /// <summary>
        /// 删除人ID
        /// </summary>
        private string m_strDELETEUSERID_CHR;

        /// <summary>
        /// 删除人姓名
        /// </summary>
        private string m_strDELETEUSERNAME_VCHR;

        /// <summary>
        /// 是否死亡0否1是
        /// </summary>
        private int m_intDEATH_INT;

        /// <summary>
        /// 死亡时间
        /// </summary>
        private DateTime m_dtmDEATHDATE_DAT;

        /// <summary>
        /// 建档单位
        /// </summary>
        private string m_strCREATEUNIT_VCHR;

        /// <summary>
        /// 建档单位电话
        /// </summary>
        private string m_strCREATEUNITPHONE_VCHR;

        /// <summary>
        /// 出生地--省
        /// </summary>
        private string m_strNATIVE_VCHR;

        /// <summary>
        /// 户口类型
        /// </summary>
        private string m_strCENSUSTYPE_VCHR;

        /// <summary>
        /// 成员类型
        /// </summary>
        private string m_strMEMBERTYPE_VCHR;

        /// <summary>
        /// 户籍地址
        /// </summary>
        private string m_strREGISTADDRESS_VCHR;

        /// <summary>
        /// 混血儿
        /// </summary>
        private string m_strBIDECASE_VCHR;

        /// <summary>
        /// 省级ID
        /// </summary>
        private string m_strADDRESSPROVINCE_VCHR;

        /// <summary>
        /// 市级ID
        /// </summary>
        private string m_strADDRESSCITY_VCHR;

        /// <summary>
        /// 区县
        /// </summary>
        private string m_strADDRESSCOUNTY_VCHR;

        /// <summary>
        /// 街道
        /// </summary>
        private string m_strADDRESSVILLAGE_VCHR;

        /// <summary>
        /// 社区/村
        /// </summary>
        private string m_strADDRESSHAMLET_VCHR;

        /// <summary>
        /// 楼牌号
        /// </summary>
        private string m_strADDRESSDOORPLATE_VCHR;

        /// <summary>
        /// 父亲姓名
        /// </summary>
        private string m_strFATHERNAME_VCHR;

        /// <summary>
        /// 父亲居民编码
        /// </summary>
        private string m_strFATHERCODE_VCHR;

        /// <summary>
        /// 父亲职业
        /// </summary>
        private string m_strFATHEROCCUPATION;

        /// <summary>
        /// 父亲雇主
        /// </summary>
        private string m_strFATHEREMPLOYER;

        /// <summary>
        /// 父亲单位电话
        /// </summary>
        private string m_strFATHEROFFICEPHONE;

        /// <summary>
        /// 父亲出生日期
        /// </summary>
        private string m_strFATHERBIRTH;


        /// <summary>
        /// 母亲姓名
        /// </summary>
        private string m_strMOTHERNAME_VCHR;

        /// <summary>
        /// 母亲居民编码
        /// </summary>
        private string m_strMOTHERCODE_VCHR;

        /// <summary>
        /// 母亲职业
        /// </summary>
        private string m_strMOTHEROCCUPATION;

        /// <summary>
        /// 母亲雇主
        /// </summary>
        private string m_strMOTHEREMPLOYER;

        /// <summary>
        /// 母亲单位电话
        /// </summary>
        private string m_strMOTHEROFFICEPHONE;

        /// <summary>
        /// 母亲出生日期
        /// </summary>
        private string m_strMOTHERBIRTH;

        /// <summary>
        /// 胚种
        /// </summary>
        private string m_strPINGZHONG_INT;

        /// <summary>
        /// 录入人ID
        /// </summary>
        private string m_strENTRYPERSONID_CHR;

        /// <summary>
        /// 录入人姓名
        /// </summary>
        private string m_strENTRYPERSONNAME_VCHR;

        /// <summary>
        /// 建档时间
        /// </summary>
        private DateTime m_dtmRECORDDATE_DAT;

        /// <summary>
        /// 档证完整度
        /// </summary>
        private int m_intComplete;

        /// <summary>
        /// 居住证号
        /// </summary>
        private string m_strRESIDENTCARD_VCHR;

        /// <summary>
        /// 家庭电话
        /// </summary>
        private string m_strHOMEPHONE_VCHR;

        /// <summary>
        /// 门牌号
        /// </summary>
        private string m_strDoorPlateNum_vchr;

        /// <summary>
        /// 扩展ID
        /// </summary>
        private string m_strEXTENDID_VCHR;

        /// <summary>
        /// 0转入未提交，1转入已提交,2转出未提交,3转出已提交,4确认转入
        /// </summary>
        private string m_strARCHIVESSTATUS_INT;

        #endregion

        #region 构造函数

        /// <summary>
        /// The empty constructor leaves every field at its language default. Strings start as null,
        /// int fields as 0, and DateTime fields as DateTime.MinValue (0001-01-01 00:00:00). A new
        /// record therefore reads status 0 and death flag 0 until a caller sets them, and callers
        /// can fill the record one property at a time.
        /// </summary>
        public clsInhabitantRecordsList_VO() {}


        #endregion

        #region 属性

        /// <summary>
        /// 自定义主键
        /// </summary>
        public int M_IntSEQID_INT
        {
            // This key is an Int32, unlike the Int64 sequence ids of the allergy, medical,
            // operation and wound list objects. It cannot hold values above int.MaxValue
            // (2,147,483,647).
            set { m_intSEQID_INT = value; }
            get { return m_intSEQID_INT; }
            
        }

        /// <summary>
        /// 居民ID
        /// </summary>
        public string M_strINHABITANTCODE_CHR
        {
            // The code is stored as given, and null or empty text is accepted. Any check that the
            // record actually identifies a resident has to happen outside this class.
            set { m_strINHABITANTCODE_CHR = value; }
            get { return m_strINHABITANTCODE_CHR; }
            
        }

        
        /// <summary>
        /// 所属社区
        /// </summary>
        public string M_strCOMMUNITYCODE_CHR
        {
            // The community code and the community name below are separate fields. Setting the
            // code does not fill in the name, and setting the name does not fill in the code.
            set { m_strCOMMUNITYCODE_CHR = value; }
            get { return m_strCOMMUNITYCODE_CHR; }
            
        }

        /// <summary>
        /// 社区名称
        /// </summary>
        public string M_strCommunityName_vchr
        {
            set { m_strCommunityName_vchr = value; }
            get { return m_strCommunityName_vchr; }
        
        }

        /// <summary>
        /// 家庭档案号ID
        /// </summary>
        public string M_strFAMILYCODE_CHR
        {
            // This is plain text. Nothing here ties it to a family record or checks that such a
            // record exists.
            set { m_strFAMILYCODE_CHR = value; }
            get { return m_strFAMILYCODE_CHR; }

        }

        /// <summary>
        /// 是否户主0 != 1== 
        /// </summary>
        public string M_strREHOUSEHOLDER_VCHR
        {
            // The flag is a string, not an int or bool, so callers compare it with the text "0" or
            // "1". Any other text, and the null default, is stored unchanged and matches neither
            // value.
            set { m_strREHOUSEHOLDER_VCHR = value; }
            get { return m_strREHOUSEHOLDER_VCHR; }

        }

        /// <summary>
        /// 状态0草稿，1提交
        /// </summary>
        public int M_intSTATUS_INT
        {
            // Only 0 and 1 are described, but the setter accepts any int, including negatives. An
            // unset record reads 0.
            set { m_intSTATUS_INT = value; }
            get { return m_intSTATUS_INT; }

        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string M_strINHABITANTNAME_VCHR
        {
            set { m_strINHABITANTNAME_VCHR = value; }
            get { return m_strINHABITANTNAME_VCHR; }

        }

        /// <summary>
        /// 性别
        /// </summary>
        public string M_strSEX_VCHR
        {
            // This is free text. No set of allowed values is enforced here, so whether it holds a
            // code or a label depends on the caller.
            set { m_strSEX_VCHR = value; }
            get { return m_strSEX_VCHR; }

        }

        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime M_dtmBIRTHDATE_DAT
        {
            // DateTime is not nullable, so an unknown birth date cannot be stored as null. Left
            // unset it reads DateTime.MinValue, and an age computed from it without a check would
            // come out far too large.
            set { m_dtmBIRTHDATE_DAT = value; }
            get { return m_dtmBIRTHDATE_DAT; }

        }

        /// <summary>
        /// 身份证
        /// </summary>
        public string M_strIDCARD_VCHR
        {
            // The ID number is stored verbatim, with no length or check-digit validation.
            set { m_strIDCARD_VCHR = value; }
            get { return m_strIDCARD_VCHR; }

        }

        /// <summary>
        /// 档证生效时间
        /// </summary>
        public DateTime M_dtmENABLEDDATE_DAT
        {
            // The validity start and end below are independent. Nothing keeps the end after the
            // start, and when neither is set both read DateTime.MinValue and compare equal.
            set { m_dtmENABLEDDATE_DAT = value; }
            get { return m_dtmENABLEDDATE_DAT; }

        }

        /// <summary>
        /// 档证失效时间
        /// </summary>
        public DateTime M_dtmDISABLEDDATE_DAT
        {
            set { m_dtmDISABLEDDATE_DAT = value; }
            get { return m_dtmDISABLEDDATE_DAT; }

        }

        /// <summary>
        /// 签发机关
        /// </summary>
        public string M_strISSUEORGAN_VCHR
        {
            set { m_strISSUEORGAN_VCHR = value; }
            get { return m_strISSUEORGAN_VCHR; }

        }

        /// <summary>
        /// 就业方式，工作单位
        /// </summary>
        public string M_strWORKPLACE_VCHR
        {
            set { m_strWORKPLACE_VCHR = value; }
            get { return m_strWORKPLACE_VCHR; }

        }

        /// <summary>
        /// 本人电话
        /// </summary>
        public string M_strPHONENUMBER_VCHR
        {
            // Phone numbers are strings, so leading zeros, plus signs and separators survive. No
            // format check is made.
            set { m_strPHONENUMBER_VCHR = value; }
            get { return m_strPHONENUMBER_VCHR; }

        }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string M_strLINKMANNAME_VCHR
        {
            set { m_strLINKMANNAME_VCHR = value; }
            get { return m_strLINKMANNAME_VCHR; }

        }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string M_strLINKMANPHONENUMBER_VCHR
        {
            // Like the resident's own phone, the contact's number is unvalidated text. It is not
            // checked against the contact name either.
            set { m_strLINKMANPHONENUMBER_VCHR = value; }
            get { return m_strLINKMANPHONENUMBER_VCHR; }

        }

        /// <summary>
        /// 档案类别
        /// </summary>
        public string M_strRESIDENTTYPE_VCHR
        {
            // The archive category is free text. No list of allowed categories is enforced here.
            set { m_strRESIDENTTYPE_VCHR = value; }
            get { return m_strRESIDENTTYPE_VCHR; }

        }

        /// <summary>
        /// 国 籍
        /// </summary>
        public string M_strNATIONALITY_VCHR
        {
            set { m_strNATIONALITY_VCHR = value; }
            get { return m_strNATIONALITY_VCHR; }

        }

        /// <summary>
        /// 民族
        /// </summary>
        public string M_strNATION_VCHR
        {
            set { m_strNATION_VCHR = value; }
            get { return m_strNATION_VCHR; }

        }

        /// <summary>
        /// 血型
        /// </summary>
        public string M_strBLOODTYPE_VCHR
        {
            // The blood type and the RH field below are both strings rather than enums or bools,
            // so the stored text alone carries their meaning.
            set { m_strBLOODTYPE_VCHR = value; }
            get { return m_strBLOODTYPE_VCHR; }

        }

        /// <summary>
        /// RH阴性
        /// </summary>
        public string M_strRHFEMININE_VCHR
        {
            set { m_strRHFEMININE_VCHR = value; }
            get { return m_strRHFEMININE_VCHR; }

        }

        /// <summary>
        /// 文化程度
        /// </summary>
        public string M_strCULTURE_VCHR
        {
            set { m_strCULTURE_VCHR = value; }
            get { return m_strCULTURE_VCHR; }

        }

        /// <summary>
        /// 职业
        /// </summary>
        public string M_strCAREER_VCHR
        {
            set { m_strCAREER_VCHR = value; }
            get { return m_strCAREER_VCHR; }

        }

        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string M_strMARRIAGE_VCHR
        {
            set { m_strMARRIAGE_VCHR = value; }
            get { return m_strMARRIAGE_VCHR; }

        }

        /// <summary>
        /// 费别
        /// </summary>
        public string M_strFEETYPE_VCHR
        {
            set { m_strFEETYPE_VCHR = value; }
            get { return m_strFEETYPE_VCHR; }

        }

        /// <summary>
        /// 现住地址
        /// </summary>
        public string M_strHOMEADDRESS_VCHR
        {
            // This single free-text address is separate from the structured parts (province
            // through door plate) and from the household-registration address. Setting one of them
            // does not update the others.
            set { m_strHOMEADDRESS_VCHR = value; }
            get { return m_strHOMEADDRESS_VCHR; }

        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string M_strPOSTALCODE_VCHR
        {
            // The postal code is a string, so a code with leading zeros keeps them. An int would
            // drop them, for example turning "010000" into 10000.
            set { m_strPOSTALCODE_VCHR = value; }
            get { return m_strPOSTALCODE_VCHR; }

        }

        /// <summary>
        /// 籍贯编码
        /// </summary>
        public string M_strREGIONALISM_VCHR
        {
            // This code is plain text and is not resolved against any region list here.
            set { m_strREGIONALISM_VCHR = value; }
            get { return m_strREGIONALISM_VCHR; }

        }

        /// <summary>
        /// 参加工作日期
        /// </summary>
        public DateTime M_dtmWORKDATE_DAT
        {
            // An unset work date reads DateTime.MinValue, the same as a date someone explicitly
            // set to that value, so the two cases cannot be told apart.
            set { m_dtmWORKDATE_DAT = value; }
            get { return m_dtmWORKDATE_DAT; }

        }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string M_strEMAILADDRESS_VCHR
        {
            // No address-format check is made; any string, including empty text or null, is kept.
            set { m_strEMAILADDRESS_VCHR = value; }
            get { return m_strEMAILADDRESS_VCHR; }

        }

        /// <summary>
        /// 家族遗传病史
        /// </summary>
        public string M_strGENETICDISEASEHISTORY_VCHR
        {
            set { m_strGENETICDISEASEHISTORY_VCHR = value; }
            get { return m_strGENETICDISEASEHISTORY_VCHR; }

        }

        /// <summary>
        /// 残疾状况
        /// </summary>
        public string M_strDEFORMITYCASE_VCHR
        {
            set { m_strDEFORMITYCASE_VCHR = value; }
            get { return m_strDEFORMITYCASE_VCHR; }

        }

        /// <summary>
        /// 有非遗传性疾病史
        /// </summary>
        public int M_intISRELEVANCY_INT
        {
            // This flag is an int rather than a bool, and which values mean yes or no is not
            // defined in this class. The setter accepts any int.
            set { m_intISRELEVANCY_INT = value; }
            get { return m_intISRELEVANCY_INT; }

        }

        /// <summary>
        /// 患者id
        /// </summary>
        public string M_strPATIENTID_CHR
        {
            // The patient id, the card id below and the resident code are three separate
            // identifiers. Nothing here keeps them consistent with one another.
            set { m_strPATIENTID_CHR = value; }
            get { return m_strPATIENTID_CHR; }

        }

        /// <summary>
        /// 卡ID
        /// </summary>
        public string M_strPATIENTCARDID_CHR
        {
            set { m_strPATIENTCARDID_CHR = value; }
            get { return m_strPATIENTCARDID_CHR; }

        }

        /// <summary>
        /// 建档时间
        /// </summary>
        public DateTime M_dtmCREATEDATE_DAT
        {
            // This field and M_dtmRECORDDATE_DAT carry the same field comment but are separate
            // storage. Writing one leaves the other unchanged, so code reading a creation time
            // must use whichever one its data source fills.
            set { m_dtmCREATEDATE_DAT = value; }
            get { return m_dtmCREATEDATE_DAT; }

        }

        /// <summary>
        /// 建档人姓名
        /// </summary>
        public string M_strCREATEDOCTORNAME_VCHR
        {
            // The creator's name and the creator id below are stored independently. Changing one
            // does not look up or change the other.
            set { m_strCREATEDOCTORNAME_VCHR = value; }
            get { return m_strCREATEDOCTORNAME_VCHR; }

        }

        /// <summary>
        /// 建档人ID
        /// </summary>
        public string M_strCREATEDOCTORID_CHR
        {
            set { m_strCREATEDOCTORID_CHR = value; }
            get { return m_strCREATEDOCTORID_CHR; }

        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime M_dtmMODIFYDATE_DAT
        {
            // A record whose modification time was not set reads DateTime.MinValue. The modifier's
            // name and id below are separate strings that are not linked to this time.
            set { m_dtmMODIFYDATE_DAT = value; }
            get { return m_dtmMODIFYDATE_DAT; }

        }

        /// <summary>
        /// 修改人姓名
        /// </summary>
        public string M_strMODIFYUSERNAME_VCHR
        {
            set { m_strMODIFYUSERNAME_VCHR = value; }
            get { return m_strMODIFYUSERNAME_VCHR; }

        }

        /// <summary>
        /// 修改人ID
        /// </summary>
        public string M_strMODIFYUSERID_CHR
        {
            set { m_strMODIFYUSERID_CHR = value; }
            get { return m_strMODIFYUSERID_CHR; }

        }

        /// <summary>
        /// 删除时间
        /// </summary>
        public DateTime M_dtmDELETEDATE_DAT
        {
            // The delete time and the delete user fields only describe a deletion. Nothing in this
            // class marks the record as deleted or hides it, and an unset delete time reads
            // DateTime.MinValue.
            set { m_dtmDELETEDATE_DAT = value; }
            get { return m_dtmDELETEDATE_DAT; }

        }

        /// <summary>
        /// 删除人ID
        /// </summary>
        public string M_strDELETEUSERID_CHR
        {
            set { m_strDELETEUSERID_CHR = value; }
            get { return m_strDELETEUSERID_CHR; }

        }

        /// <summary>
        /// 删除人姓名
        /// </summary>
        public string M_strDELETEUSERNAME_VCHR
        {
            set { m_strDELETEUSERNAME_VCHR = value; }
            get { return m_strDELETEUSERNAME_VCHR; }

        }

        /// <summary>
        /// 是否死亡0否1是
        /// </summary>
        public int M_intDEATH_INT
        {
            // Any int is accepted here, not only the documented 0 and 1. This flag and
            // M_dtmDEATHDATE_DAT are not kept in step, so a record can read 1 with an unset
            // MinValue date, or 0 with a death date set.
            set { m_intDEATH_INT = value; }
            get { return m_intDEATH_INT; }

        }

        /// <summary>
        /// 死亡时间
        /// </summary>
        public DateTime M_dtmDEATHDATE_DAT
        {
            set { m_dtmDEATHDATE_DAT = value; }
            get { return m_dtmDEATHDATE_DAT; }

        }

        /// <summary>
        /// 建档单位
        /// </summary>
        public string M_strCREATEUNIT_VCHR
        {
            // The creating unit and its phone below are free text and are not linked to the
            // creator fields above.
            set { m_strCREATEUNIT_VCHR = value; }
            get { return m_strCREATEUNIT_VCHR; }

        }

        /// <summary>
        /// 建档单位电话
        /// </summary>
        public string M_strCREATEUNITPHONE_VCHR
        {
            set { m_strCREATEUNITPHONE_VCHR = value; }
            get { return m_strCREATEUNITPHONE_VCHR; }

        }

        /// <summary>
        /// 出生地--省
        /// </summary>
        public string M_strNATIVE_VCHR
        {
            // The birthplace is plain text and is not checked against the region code or the
            // address parts.
            set { m_strNATIVE_VCHR = value; }
            get { return m_strNATIVE_VCHR; }

        }

        /// <summary>
        /// 户口类型
        /// </summary>
        public string M_strCENSUSTYPE_VCHR
        {
            set { m_strCENSUSTYPE_VCHR = value; }
            get { return m_strCENSUSTYPE_VCHR; }

        }

        /// <summary>
        /// 成员类型
        /// </summary>
        public string M_strMEMBERTYPE_VCHR
        {
            set { m_strMEMBERTYPE_VCHR = value; }
            get { return m_strMEMBERTYPE_VCHR; }

        }

        /// <summary>
        /// 户籍地址
        /// </summary>
        public string M_strREGISTADDRESS_VCHR
        {
            // The registration address is kept apart from M_strHOMEADDRESS_VCHR. The two can
            // differ, and neither is derived from the other.
            set { m_strREGISTADDRESS_VCHR = value; }
            get { return m_strREGISTADDRESS_VCHR; }

        }

        /// <summary>
        /// 混血儿
        /// </summary>
        public string M_strBIDECASE_VCHR
        {
            set { m_strBIDECASE_VCHR = value; }
            get { return m_strBIDECASE_VCHR; }

        }

        /// <summary>
        /// 省级ID
        /// </summary>
        public string M_strADDRESSPROVINCE_VCHR
        {
            // The five address parts from province to door plate are independent strings. Nothing
            // checks that the city belongs to the province, and M_strHOMEADDRESS_VCHR is not built
            // from them.
            set { m_strADDRESSPROVINCE_VCHR = value; }
            get { return m_strADDRESSPROVINCE_VCHR; }

        }

        /// <summary>
        /// 市级ID
        /// </summary>
        public string M_strADDRESSCITY_VCHR
        {
            set { m_strADDRESSCITY_VCHR = value; }
            get { return m_strADDRESSCITY_VCHR; }

        }

        /// <summary>
        /// 区县
        /// </summary>
        public string M_strADDRESSCOUNTY_VCHR
        {
            set { m_strADDRESSCOUNTY_VCHR = value; }
            get { return m_strADDRESSCOUNTY_VCHR; }

        }

        /// <summary>
        /// 街道
        /// </summary>
        public string M_strADDRESSVILLAGE_VCHR
        {
            set { m_strADDRESSVILLAGE_VCHR = value; }
            get { return m_strADDRESSVILLAGE_VCHR; }

        }

        /// <summary>
        /// 社区/村
        /// </summary>
        public string M_strADDRESSHAMLET_VCHR
        {
            set { m_strADDRESSHAMLET_VCHR = value; }
            get { return m_strADDRESSHAMLET_VCHR; }

        }

        /// <summary>
        /// 楼牌号
        /// </summary>
        public string M_strADDRESSDOORPLATE_VCHR
        {
            // There are two door-number fields: this one in the structured address group and
            // M_strDoorPlateNum_vchr further down. They are separate storage, so setting one
            // leaves the other as it was.
            set { m_strADDRESSDOORPLATE_VCHR = value; }
            get { return m_strADDRESSDOORPLATE_VCHR; }

        }

        /// <summary>
        /// 父亲姓名
        /// </summary>
        public string M_strFATHERNAME_VCHR
        {
            // All parent details are strings, including the birth dates. Unlike the resident's own
            // DateTime birth date, no date handling happens for them.
            set { m_strFATHERNAME_VCHR = value; }
            get { return m_strFATHERNAME_VCHR; }

        }

        /// <summary>
        /// 父亲居民编码
        /// </summary>
        public string M_strFATHERCODE_VCHR
        {
            // The parent's resident code is plain text. It is not resolved to another resident
            // record here, and the same holds for the mother's code.
            set { m_strFATHERCODE_VCHR = value; }
            get { return m_strFATHERCODE_VCHR; }

        }

        /// <summary>
        /// 父亲职业
        /// </summary>
        public string M_strFATHEROCCUPATION
        {
            set { m_strFATHEROCCUPATION = value; }
            get { return m_strFATHEROCCUPATION; }

        }

        /// <summary>
        /// 父亲雇主
        /// </summary>
        public string M_strFATHEREMPLOYER
        {
            set { m_strFATHEREMPLOYER = value; }
            get { return m_strFATHEREMPLOYER; }

        }

        /// <summary>
        /// 父亲单位电话
        /// </summary>
        public string M_strFATHEROFFICEPHONE
        {
            set { m_strFATHEROFFICEPHONE = value; }
            get { return m_strFATHEROFFICEPHONE; }

        }

        /// <summary>
        /// 父亲出生日期
        /// </summary>
        public string M_strFATHERBIRTH
        {
            // This is a string, not a DateTime, so any text, an empty string or null is stored. A
            // caller that needs a date must parse it and handle a failed parse.
            set { m_strFATHERBIRTH = value; }
            get { return m_strFATHERBIRTH; }

        }

        /// <summary>
        /// 母亲姓名
        /// </summary>
        public string M_strMOTHERNAME_VCHR
        {
            set { m_strMOTHERNAME_VCHR = value; }
            get { return m_strMOTHERNAME_VCHR; }

        }

        /// <summary>
        /// 母亲居民编码
        /// </summary>
        public string M_strMOTHERCODE_VCHR
        {
            set { m_strMOTHERCODE_VCHR = value; }
            get { return m_strMOTHERCODE_VCHR; }

        }

        /// <summary>
        /// 母亲职业
        /// </summary>
        public string M_strMOTHEROCCUPATION
        {
            set { m_strMOTHEROCCUPATION = value; }
            get { return m_strMOTHEROCCUPATION; }

        }

        /// <summary>
        /// 母亲雇主
        /// </summary>
        public string M_strMOTHEREMPLOYER
        {
            set { m_strMOTHEREMPLOYER = value; }
            get { return m_strMOTHEREMPLOYER; }

        }

        /// <summary>
        /// 母亲单位电话
        /// </summary>
        public string M_strMOTHEROFFICEPHONE
        {
            set { m_strMOTHEROFFICEPHONE = value; }
            get { return m_strMOTHEROFFICEPHONE; }

        }

        /// <summary>
        /// 母亲出生日期
        /// </summary>
        public string M_strMOTHERBIRTH
        {
            // Like the father's birth date, this is unparsed text with no format enforced.
            set { m_strMOTHERBIRTH = value; }
            get { return m_strMOTHERBIRTH; }

        }

        /// <summary>
        /// 胚种
        /// </summary>
        public string M_intPINGZHONG_INT
        {
            // Although its name ends in _INT, both the property and its backing field are string,
            // so callers assign and compare text here.
            set { m_strPINGZHONG_INT = value; }
            get { return m_strPINGZHONG_INT; }

        }

        /// <summary>
        /// 录入人ID
        /// </summary>
        public string M_strENTRYPERSONID_CHR
        {
            // The entry person's id and name are separate from the creator fields above. Filling
            // one pair does not fill the other.
            set { m_strENTRYPERSONID_CHR = value; }
            get { return m_strENTRYPERSONID_CHR; }

        }

        /// <summary>
        /// 录入人姓名
        /// </summary>
        public string M_strENTRYPERSONNAME_VCHR
        {
            set { m_strENTRYPERSONNAME_VCHR = value; }
            get { return m_strENTRYPERSONNAME_VCHR; }

        }

        /// <summary>
        /// 建档时间
        /// </summary>
        public DateTime M_dtmRECORDDATE_DAT
        {
            // This is the second creation-time field, independent of M_dtmCREATEDATE_DAT. It reads
            // DateTime.MinValue when unset.
            set { m_dtmRECORDDATE_DAT = value; }
            get { return m_dtmRECORDDATE_DAT; }

        }

        /// <summary>
        /// 档证完整度
        /// </summary>
        public int M_intComplete
        {
            // The value is stored as given. No range is enforced, and this class does not compute
            // it from which other fields are filled.
            set { m_intComplete = value; }
            get { return m_intComplete; }

        }

        /// <summary>
        /// 居住证号
        /// </summary>
        public string M_strRESIDENTCARD_VCHR
        {
            // The residence-permit number is text with no format check.
            set { m_strRESIDENTCARD_VCHR = value; }
            get { return m_strRESIDENTCARD_VCHR; }

        }

        /// <summary>
        /// 家庭电话
        /// </summary>
        public string M_strHOMEPHONE_VCHR
        {
            set { m_strHOMEPHONE_VCHR = value; }
            get { return m_strHOMEPHONE_VCHR; }

        }

        /// <summary>
        /// 门牌号
        /// </summary>
        public string M_strDoorPlateNum_vchr
        {
            set { m_strDoorPlateNum_vchr = value; }
            get { return m_strDoorPlateNum_vchr; }

        }

        /// <summary>
        /// 扩展ID
        /// </summary>
        public string M_strEXTENDID_VCHR
        {
            // The extension id is opaque text. Nothing in this class uses or interprets it.
            set { m_strEXTENDID_VCHR = value; }
            get { return m_strEXTENDID_VCHR; }

        }

        /// <summary>
        /// 0转入未提交，1转入已提交,2转出未提交,3转出已提交,4确认转入
        /// </summary>
        public string M_strARCHIVESSTATUS_INT
        {
            // This is kept as a string even though its name ends in _INT and the documented codes
            // are digits. Comparisons must use the text "0" to "4", and the null default does not
            // equal "0".
            set { m_strARCHIVESSTATUS_INT = value; }
            get { return m_strARCHIVESSTATUS_INT; }

        }

        #endregion

    }
}
