/*
 * Declares serializable value objects for community maternal care, newborn and child health
 * checks, and health-education activities, with data kept in public fields that no class here
 * validates. All but one derive from clsJALMEDOR_BaseVO. Many pregnancy-related records carry an
 * m_lngMainSeqId_int commented as the main index beside their own m_lngSeqId_int, while others are
 * keyed by a resident ID or code instead. Logic is limited to a few members: clsPregnantMain_VO
 * sorts by pregnancy count and builds a list label, and some classes expose read-only properties
 * that return the instance itself or a short date string. Dates appear both as strings and as
 * DateTime, and type suffixes such as _INT do not always match the declared type.
 */
using System;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// One pregnancy per instance, identified by m_lngSeqId_int and the resident ID. It is the only
    /// class in this file that implements a comparison and overrides ToString. Fields without
    /// initializers start as null or 0 until a caller sets them.
    /// </summary>
    [Serializable]
    public class clsPregnantMain_VO:clsJALMEDOR_BaseVO, IComparable<clsPregnantMain_VO>
    {
        /// <summary>
        /// Commented as the main index, the same label the other pregnancy classes give their
        /// m_lngMainSeqId_int field. This class has no m_lngMainSeqId_int of its own.
        /// </summary>
        public long m_lngSeqId_int;//主索引 
        public string m_strINHABITANTID_VCHR;//居民ID
        /// <summary>
        /// This count is the only input to CompareTo and the first value ToString prints. An unset
        /// record therefore sorts and displays as count 0.
        /// </summary>
        public int m_intPREGNANTCOUNT_INT;//孕次
        public int m_intBIRTHCOUNT_INT;//产次
        public string m_strLASTYJDATE_DAT;//末次月经
        /// <summary>
        /// Stored as free text. ToString prints only its first eight characters, so a non-empty
        /// value must be at least eight characters long and must start with the part meant for
        /// display.
        /// </summary>
        public string m_strWillBIRTHDATE_DAT;//预产期  
        public string m_strFIRTHCHECK_DAT;//首次检查日期 
        public string m_strFIRTHCHECKWEEK_VCHR;//首次孕周 
        public string m_strPREGNANTCODE_VCHR;//产前检查编号 
        public string m_strHMRECORD_VCHR;//丈夫血型 
        public string m_strIMRECORD_CHR;//丈夫Rh 
        public string m_strOTHERIMRECORD_VCHR;//若1，即Rh血型描述 
        public string m_strISBURECORD_CHR;//ABO 
        public string m_strBURECORD_VCHR;//若1，ABO血型描述 
        public string m_strPREGSYNDROME_VCHR;//妊娠合并症 
        public string m_strPREGCOMBIN_VCHR;//妊娠并发症 
        /// <summary>
        /// Declared double despite the _INT suffix, so fractional values are kept. The same holds
        /// for every m_dbl..._INT field in this file.
        /// </summary>
        public double m_dblSTATURE_INT;//身高 
        public string m_strHEART_VCHR;//心脏筛查
        public string m_strLUNG_VCHR;//肺部筛查
        /// <summary>
        /// The file holds three screening slots, each a date string paired with a double result.
        /// Only this first pair is commented. The second and third pairs have the same types, and
        /// an unused slot stays null and 0.0.
        /// </summary>
        public string m_strHEMATIN1_DAT;//血清筛查日期
        public double m_dblRHEMATIN1_INT;//血清筛查结果
        public string m_strHEMATIN2_DAT;
        public double m_dblRHEMATIN2_INT;
        public string m_strHEMATIN3_DAT;
        public double m_dblRHEMATIN3_INT;
        public string m_strHIGHDANGERCODE_VCHR;//此次转诊高危情况  代码
        public string m_strHIGHDANGERUNIT_VCHR;//转诊单位
        public string m_strPREGTEACHCODE_VCHR;//孕期保健指导  代码
        public string m_strPREGTEACHUNIT_VCHR;//转出单位
        public string m_strRECORDER_VCHR;//记录人 
        public int m_intSTATUS;//记录状态 
        #region "实现比较"
        /// <summary>
        /// Orders records by pregnancy count alone by subtracting the two counts. Comparing a count
        /// of 2 with a count of 3 returns -1, 3 with 2 returns 1, and equal counts return 0
        /// whatever the other fields hold. Because it is an explicit interface implementation, it
        /// is reached only through IComparable&lt;clsPregnantMain_VO&gt;, which is how
        /// List&lt;T&gt;.Sort with the default comparer finds it. A direct call with a null
        /// argument throws NullReferenceException when the other count is read.
        /// </summary>
        int IComparable<clsPregnantMain_VO>.CompareTo(clsPregnantMain_VO other)
        {
            return m_intPREGNANTCOUNT_INT - other.m_intPREGNANTCOUNT_INT;
        }
        #endregion
         /// <summary>
         /// Builds the list label: the pregnancy-count label and count, two spaces, then the
         /// check-number label and m_strPREGNANTCODE_VCHR. With count 2, code A1 and no due date,
         /// the result ends at "A1". A null check number is concatenated as empty text. When a due
         /// date is present, it is appended after two more spaces and its label.
         /// </summary>
         public override string ToString()//用于产检ListBox显示。
        {
            string strTemp = "孕次:" + this.m_intPREGNANTCOUNT_INT.ToString();
            strTemp += "  产检号:" + this.m_strPREGNANTCODE_VCHR;
            // IsNullOrEmpty lets both null and empty due dates skip the Substring call.
            // Whitespace-only text still passes, so it must then also be at least eight characters
            // long, or Substring throws ArgumentOutOfRangeException.
            if (!string.IsNullOrEmpty(this.m_strWillBIRTHDATE_DAT))
                strTemp += "  预产期:" + this.m_strWillBIRTHDATE_DAT.Substring(0, 8);
            return strTemp;
        }
    }

    /// <summary>
    /// Background for the current pregnancy: partner details, marriage and relationship data,
    /// exposure and illness history, and menstrual history. It holds plain public fields and no
    /// behaviour.
    /// </summary>
    [Serializable]          
    public class clsCurPregInfo_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Its comment ties this ID to another record's main index, while m_lngMainSeqId_int below
        /// carries the main index itself. The two keys must be set separately.
        /// </summary>
        public long m_lngSeqId_int; //当前事件id,与susv主索引对应 
        public long m_lngMainSeqId_int; //主索引 
        public string m_strWOMANIDCARD_VCHR; //产妇证件号
        public string m_strHASIDCARD_VCHR; //丈夫身份证号
        public string m_strHASNAME_VCHR; //丈夫姓名
        /// <summary>
        /// Ages, marriage count and the menstrual values further down are int. An entry that was
        /// never filled in is therefore indistinguishable from a real 0.
        /// </summary>
        public int m_intWOMAAGE_INT; //妻子年龄
        public int m_intHAMAAGE_INT; //丈夫年龄
        public int m_intNOWAGE_INT; //丈夫此次婚次
        public string m_strHAWORKPLACE_VCHR; //工作单位
        public string m_strHACAREER_VCHR; //与女方关系字典表
        public string m_strPHONE_VCHR;//联系电话
        public string m_strISNEARMARRAGE_CHR; //直系血亲和三代以内旁系血亲关系
        public string m_strHEALTH_CHR; //遗传病史 
        public string m_strHABIT_CHR; //非遗传病史 
        public string m_strVIRUS_CHR; //病毒性肝炎 
        public string m_strCONTACT_CHR; //接触有毒有害物质
        public string m_strYDBLEED_VCHR; //孕前有无阴道出血
        public string m_strRSVOMIT_VCHR; //反应是否有晨吐及其程度 
        public string m_strTDSTART_VCHR; //初次接种时间  
        public string m_strDOSE_VCHR; //剂次
        public string m_strHCGDATE_VCHR; //什么时间采用什么方法确定怀孕
        public string m_strBDATE_VCHR; //B超确诊怀孕时间
        public string m_strBRESULT_VCHR; //B超结果
        public string m_strHMRECORD_CHR; //既往疾病史
        public string m_strHMOTHER_VCHR; //疾病史名称 
        public string m_strFMRECORD_CHR; //家庭疾病
        public string m_strFMOTHER_VCHR; //家庭疾病史名称
        public int m_intMENARCHEAGE_INT; //月经来潮年龄(女)
        public int m_intABIDANCEDAT_INT; //经期停留天数
        public int m_intINTERMISSIONDAT_INT; //月经停止周期
        public string m_strYJMUSH_CHR; //自月经来潮起，月经时规律
        public string m_strACHE_CHR; //自月经来潮起，疼痛
        public int m_intSTATUS;
    }

    /// <summary>
    /// One routine antenatal check tied to a main index. Weight, blood pressures, fundal height,
    /// abdominal size and fetal heart rate are all text, so units and numeric checks are left to
    /// the code that fills and reads them.
    /// </summary>
    [Serializable]
    public class clsPregMainCheck_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;//序列ID 
        public long m_lngMainSeqId_int; //主索引 
        public string m_strPREGWEEK_VCHR; //检测孕周 
        public string m_strBLOODPRESSURE_VCHR; //仰卧位血压 
        public string m_strBLOODPRESSURE2_VCHR; //坐位血压 
        public string m_strAVOIRDUPOIS_VCHR; //体重 
        public string m_strVENTERBOTTOM_VCHR; //宫底高度 
        public string m_strABDOMENSIZE_VCHR; //腹围 
        public string m_strEMBRYOHEART_VCHR; //胎心率 
        public string m_strEMBRYOLOCA_VCHR; //胎方位
        public string m_strESPECIALCASE_VCHR; //特殊情况及处理:(如见红、羊膜早破) 
        public string m_strCHECKEDER_CHR; //检查医师
        /// <summary>
        /// Holds a name beside the m_strCHECKEDER_CHR value. Nothing in the class keeps the two
        /// consistent, so both must be set together.
        /// </summary>
        public string m_strCheckederName;
        public string m_strCHECKUNIT_VCHR; //转诊单位
        public int m_intSTATUS_INT; //记录状态
        public string m_strCHECKDATE_DAT; //检查日期
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// Typed DateTime despite the str prefix. It cannot be null, and it stays DateTime.MinValue
        /// when never assigned, unlike the string check date above it, which stays null.
        /// </summary>
        public DateTime m_strOPERATEDATE_DAT;
    }

    /// <summary>
    /// One earlier pregnancy of a resident, linked by m_strINHABITANTID_VCHR rather than by a main
    /// index. It records the outcome and the child's sex, weight, survival and any malformation.
    /// </summary>
    [Serializable]
    public class clsPregHistory_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;//主索引 
        public string m_strINHABITANTID_VCHR; //居民ID  
        public int m_intPREGNANTCOUNT_INT; //孕次：指孕的总次数 
        /// <summary>
        /// Year and month are separate ints, so a partial date is possible. Nothing limits the
        /// month to 1 through 12, and 0 reads the same as not entered.
        /// </summary>
        public int m_intYEAR_INT; //时间(年) 
        public int m_intMONTH_INT; //时间(月) 
        public string m_strMISBIRTH_CHR; //早流产 
        public string m_strGRAPEFETAL_CHR; //葡萄胎
        public string m_strOUTUTERUS_CHR; //宫外孕 
        public string m_strABORTIVE_CHR; //放弃治疗(含选择性人工流产) 
        public string m_strPREGCASE_CHR; //本次妊娠情况 
        public string m_strCHILDSEX_VCHR; //性别(0 女1 男 ) 
        /// <summary>
        /// A double, unlike the text weights in clsPregMainCheck_VO, so callers convert before
        /// storing.
        /// </summary>
        public double m_dblAVOIRDUPOIS_INT; //体重 
        public string m_strSURVIVAL_CHR; //存活情况 
        public string m_strDEATHDATE_DAT; //死亡时间 
        public string m_strDEATHREASON_VCHR; //死亡原因 
        public string m_strMONSTROSITY_CHR; //畸形 
        public string m_strSYNDROME_VCHR; //畸形
        public int m_intSTATUS_INT; //记录状态
    }

    /// <summary>
    /// Full physical and gynaecological examination tied to a main index. Many findings come as a
    /// pair: a field for the finding, followed by a field commented as the description for the
    /// abnormal case.
    /// </summary>
    [Serializable]
    public class clsPregBodyCheck_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;//索引号 
        public long m_lngMainSeqId_int; //主索引
        public string m_strCHECKDATE_DAT; //体格检查日期
        public string m_strBLOODPRESSURE_VCHR; //血压
        public double m_dblBODYHEIGHT_INT; //身高
        public double m_dblBODYWEIGHT_INT; //体重
        public string m_strGROWTHSITUATION_CHR; //发育情况
        public string m_strNUTRITIONSITUATION_CHR; //营养状况
        public string m_strCONSCIOUSNESSSITUATION_CHR; //意识状态
        public string m_strSKINSITUATION_CHR; //皮肤情况
        public string m_strSKINOTHER_CHR; //皮肤检查异常描述
        public string m_strLYMPHADEN_CHR; //淋巴结发现异常
        public string m_strLYMPHADENDES_CHR; //淋巴结检查异常描述
        public string m_strHEAD_CHR; //头部五官发现异常
        public string m_strHEADDES_CHR; //头部五官异常描述
        public string m_strFACIALFEATURES_CHR; //面容发现异常
        public string m_strFACIALFEATURESDES_CHR; //面容异常描述
        public string m_strRESISTANCE_CHR; //抵抗力发现异常
        public string m_strWINDPIPE_CHR; //气管
        public string m_strPYPOTHYROID_CHR; //甲状腺发现异常
        public string m_strPYPOTHYROIDDES_CHR; //甲状腺检查异常描述
        public string m_strNECKOTHER_CHR; //颈部情况
        public string m_strCHEST_CHR; //胸部疼情
        public string m_strCHESTDES_CHR; //胸部异常描述
        public string m_strNIPPLE_CHR; //乳头发现异常
        public string m_strBREATHSOUND_CHR; //呼吸音发现异常
        public string m_strBREATHSOUNDDES_CHR; //呼吸音检查异常描述
        public string m_strLUNGOTHER_CHR; //肺情况
        public int m_intHEARTRATE_INT; //心率
        public string m_strHEARTRHYTHM_CHR; //心律
        public string m_strSOUFFLE_CHR; //杂音发现异常
        public string m_strSOUFFLEDES_CHR; //杂音检查异常描述
        public string m_strHEARTOTHER_CHR; //心脏情况
        public string m_strTENDERNESS_CHR; //腹部
        public string m_strSCAR_CHR; //瘢痕
        public string m_strLIVER_CHR; //肝
        public string m_strLIVERDES_CHR; //肝异常描述
        public string m_strSPLEEN_CHR; //脾
        public string m_strSPLEENDES_CHR; //脾异常描述
        public string m_strEDEMA_CHR; //水肿
        public string m_strCAMBER_CHR; //弓形腿
        public string m_strCAMBERDES_CHR; //弓形腿描述
        public string m_strSPINEOTHER_CHR; //脊柱及四肢
        public string m_strFOURLIMBS_CHR; //四肢发现异常
        public string m_strFOURLIMBSDES_CHR; //四肢检查异常描述
        public string m_strSCRUTATOR_CHR; //检查医师
        /// <summary>
        /// A name kept beside m_strSCRUTATOR_CHR. As with the other name fields in this file, it is
        /// not derived from that value, so it has to be filled alongside it.
        /// </summary>
        public string m_strScrutatorName;
        public int m_intSTATUS_INT; //记录状态
        public string m_strPUDENDUMSTATUS_VCHR;//阴唇
        public string m_strCUNTFACADE_VCHR;//阴道
        public string m_strCERVICESSTATUS_VCHR;//宫颈
        public string m_strUTERUSSTATION_VCHR;//官体
        public string m_strACCESSORIES_VCHR;//子宫附件
        /// <summary>
        /// First of four pelvic measurements stored as doubles. Only this one is commented. The
        /// three that follow share its type and stay 0.0 until set.
        /// </summary>
        public double m_dblSPINOUSDIAMETER_INT;//骨盆测量
        public double m_dblEXTERNALCONJUGATE_INT;
        public double m_dblINTERCRISTALDIAMETER_INT;
        public double m_dblBIISCHIALDIAMETER_INT;
    }

    /// <summary>
    /// Antenatal check tied to a main index. Unlike clsPregMainCheck_VO, weight, fundal height and
    /// abdominal size are doubles and fetal heart rate is an int, so these values arrive already
    /// parsed as numbers.
    /// </summary>
    [Serializable]
    public class clsConfinementCheck_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int; //索引号 
        public long m_lngMainSeqId_int; //主索引 
        public string m_strCHECKDATE_DAT; //检查日期 
        public string m_strCHECKWEEK_VCHR; //检查孕周 
        public string m_strBLOODPRESSURE_VCHR; //血压(mmHg)
        public double m_dblBODYWEIGHT_INT; //体重
        public double m_dblVENTERHIGHT_INT; //宫底高度 
        public double m_dblABDOMENSIZE_INT; //腹围
        public string m_strEMBRYO_VCHR; //胎位 
        public string m_strENGAGEMENT_VCHR; //入盆
        public int m_intFETALHEART_INT; //胎心
        public string m_strDROPSY_VCHR; //浮肿 
        public string m_strEMBRYOMOVE_VCHR; //胎动
        public string m_strCHYMISTCHECK_VCHR; //尿化验
        public string m_strBCHECKWEEK_VCHR; //检查B超孕周
        public string m_strBPSSD_VCHR; //B超BPD
        public string m_strEMBRYOWATCH_VCHR; //B超胎儿
        public string m_strHIGHDANGERS_VCHR; //高危
        public string m_strDIAGNOSE_VCHR; //诊断
        public string m_strDOCTOR_CHR; //医生签名
        /// <summary>
        /// Name kept beside m_strDOCTOR_CHR, which is commented as the doctor's signature. Both
        /// must be set together, because the class does not derive one from the other.
        /// </summary>
        public string m_strDoctorName;
        public int m_intSTATUS_INT; //记录状态 
    }

    /// <summary>
    /// Delivery record tied to a main index. It covers admission, labour, maternal complications,
    /// the newborn's measurements and condition, maternal and newborn death coding, high-risk
    /// follow-up, and the operator who entered it.
    /// </summary>
    [Serializable]
    public class clsParturitionCase_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int; //索引号 
        public long m_lngMainSeqId_int; //主索引
        public string m_strINHJALRIRIADATE_DAT; //入院日期
        public string m_strINPATIENTID_CHR; //住院号
        public string m_strACCOUCHEUNIT_VCHR; //分娩医院
        public string m_strMIDWIFE_CHR; //接生者
        /// <summary>
        /// Name kept beside m_strMIDWIFE_CHR. It is filled independently, not looked up by this
        /// class.
        /// </summary>
        public string m_strMIDWIFEName;
        public string m_strPARTURITIONDATE_DAT; //分娩日期
        public string m_strPREGNANCYWEEK_VCHR; //妊娠周数
        public string m_strTOTALLABOR_DAT; //总产程
        public double m_dblPOSTPARTUMHEMORRHAGE_INT; //产后2h出血量
        public string m_strPERINEUMSTATE_CHR; //会阴
        public string m_strPARMODE_CHR; //分娩方式 
        public string m_strOTHERMODE_VCHR; //其他 
        public string m_strCOMPLICATION_CHR; //并发症 
        public string m_strOTHERCOMPLICATION_CHR; //其他并发症
        public string m_strNEWCHILDSEX_CHR; //新生儿性别
        public double m_dblNEWCHILDWEIGHT_INT; //新生儿体质量
        public double m_dblNEWCHILDHIGHT_INT; //身高
        public string m_strAPGAR_VCHR; //Apgar评分
        public string m_strNEWCHILDCASE_VCHR; //新生儿情况
        public string m_strNEWCHILDCHOKE_CHR; //窒息复苏
        public string m_strCHILDDEATHMODE_CHR; //死亡原因编码方式 
        public string m_strCHILDDEATHREASON_VCHR; //死亡原因代码
        public string m_strCHILDDEASENAME_VCHR; //死亡疾病名称
        public string m_strPREGDEATHREASON_VCHR; //孕产妇死亡原因代码
        public string m_strPREGDEASENAME_VCHR; //死亡疾病名称
        public string m_strPREGHIGHDANGER_VCHR; //产妇高危
        public string m_strPREGHIGHDANCORRECT_CHR; //妊娠期高危矫治
        public string m_strCHILDHIGHDAN_VCHR; //随访高危
        public string m_strCHILDDISEASEFILTER_CHR; //是否有患病
        public string m_strCHILDABNORMITY_VCHR; //检查有异常或疾病
        /// <summary>
        /// Death date and hour are ints rather than a DateTime. How the date is packed into an int
        /// is not defined here, and 0 reads the same as no death recorded.
        /// </summary>
        public int m_intCHILDDEATHDATE_INT; //死亡日期               
        public int m_intCHILDDEATHHOUR_INT; //死亡时间
        public string m_strCHILDDEATH_VCHR; //死因
        public string m_strCHILDDEATHDISEASE_VCHR; //死因代码
        public int m_intSTATUS_INT; //记录状态
        public string m_strOPERATORID_CHR; //操作人
        /// <summary>
        /// Typed DateTime despite the str prefix, so it defaults to DateTime.MinValue rather than
        /// null when not set.
        /// </summary>
        public DateTime m_strOPERATEDATE_DAT; //操作时间  
    }

    /// <summary>
    /// One postpartum home visit to the mother, tied to a main index. The visit date is text and
    /// the day after delivery is an int.
    /// </summary>
    [Serializable]
    public class clsPregPostprartum_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;//索引号 
        public long m_lngMainSeqId_int;//主索引
        public string m_strVISITDATE_DAT;//回访日期
        public int m_intPOSTDAY_INT;//产妇产后第几天
        public string m_strSYMPTOM_VCHR;//产妇主诉
        public string m_strBLOODPRESSURE_VCHR;//血压
        public double m_dblANIMALHEAT_INT;//体温
        public string m_strBREAST_CHR;//乳房
        public string m_strWHEY_CHR;//恶露
        public string m_strVENTER_CHR;//宫底
        public string m_strPERINEUM_CHR;//会阴
        public string m_strABDOMEN_CHR;//腹部
        public string m_strFETOR_CHR;
        public string m_strINSTRUCT_VCHR; //指导意
        public string m_strVISISTOR_CHR;//访视医师
        /// <summary>
        /// Name kept beside m_strVISISTOR_CHR. Nothing in this class keeps the two in step.
        /// </summary>
        public string m_strVisistorName;
        public int m_intSTATUS_INT; //记录状态
    }

    /// <summary>
    /// One postpartum home visit to the newborn, tied to a main index. Weight and temperature are
    /// doubles, and the remaining observations are text.
    /// </summary>
    [Serializable]
    public class clsChildPostPrartum_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;//索引号 
        public long m_lngMainSeqId_int;//主索引
        public string m_strVISITDATE_DAT;//回访日期
        public int m_intPOSTDAY_INT;//新生儿产后第几天
        public double m_dblBODYWEIGHT_INT;//体重
        public double m_dblANIMALHEAT_INT;//体温
        public string m_strGENERICCASE_VCHR;//一般情况
        public string m_strWEEP_VCHR;//啼哭
        public string m_strSLEEP_VCHR;//睡眠
        public string m_strSUCK_VCHR;//吸吮
        public string m_strCOMPLEXION_CHR;//面色
        public string m_strSKIN_CHR;//皮肤
        public string m_strUMBILICAL_CHR;//脐部
        public string m_strRELIEVENATURES_VCHR;//排粪
        public string m_strRELIEVENATURESTRUCT_VCHR;//排粪次数
        public string m_strEMICTION_VCHR;//排尿
        public string m_strFEED_CHR;//喂养
        public string m_strFEEDCASE_CHR;//喂养方式
        public string m_strVISISTOR_CHR;//访视医师
        /// <summary>
        /// Name kept beside m_strVISISTOR_CHR, filled independently of it.
        /// </summary>
        public string m_strVisistorName;
        public int m_intSTATUS_INT;//记录状态 
    }

   /// <summary>
   /// A short record of four maternal findings plus status and keys. The identifiers are declared
   /// after the data fields, and the class has no date or examiner field of its own.
   /// </summary>
   [Serializable]
    public class clsPregPostPrartum42_VO : clsJALMEDOR_BaseVO
    {
        public string m_strBLOODPRESSURE_VCHR;//血压
        public double m_dblBODYWEIGHT_INT;//体重
        public string m_strVENTER_VCHR;//子宫
        public double m_dblRHEMATIN_INT;//血色素
        public int m_intSTATUS_INT;
        public long m_lngSeqId_int;//索引号
        public long m_lngMainSeqId_int;//主索引
    }

    /// <summary>
    /// Child counterpart of the record above: name, weight, length and feeding, followed by status
    /// and keys. Like that record, it has no date or examiner field.
    /// </summary>
    [Serializable]
    public class clsChildPostPrartum42_VO : clsJALMEDOR_BaseVO {
        public string m_strCHILDNAME_VCHR;//新生儿姓名
        public double m_dblBODYWEIGHT_INT;//体重
        public double m_dblBODYHEIGHT_INT;//身长
        public string m_strFEED_CHR;//喂养
        public int m_intSTATUS_INT;
        public long m_lngSeqId_int; //索引号
        public long m_lngMainSeqId_int;//主索引
    }

    /// <summary>
    /// Birth information keyed by m_lngSEQID_INT and a resident code. Every numeric-looking item,
    /// including parents' ages, gravidity, parity, gestational weeks, weight, height and Apgar
    /// score, is a string despite its _int suffix.
    /// </summary>
    [Serializable]
    public class clsChildBirthInformationVO : clsJALMEDOR_BaseVO {
        public long m_lngSEQID_INT;
        public string m_strInhabitantcode_vchr;
        public int m_intStatus_int;
        public string m_strHKCounty_vchr;
        public string m_strHKTown_vchr;
        public string m_strHKVillage_vchr;
        public string m_strNurserygardenName_vchr;  //户籍所在地育龄单位
        public string m_strBirthhjalriria_vchr;
        public string m_strFathername_vchr;
        public string m_strFatherage_int;
        public string m_strMothername_vchr;
        public string m_strMotherage_int;
        public string m_strGravidity_int;
        public string m_strParity_int;
        public string m_strGestationalweeks_int;
        public string m_strDeliverymethod_chr;
        public string m_strBirhweight_int;
        public string m_strBirhheight_int;
        public string m_strBirhhighriskfactor_chr;
        public string m_strApgarScoreFJ_chr;      //是否有阿氏评分
        /// <summary>
        /// Spelled with an m_sr prefix rather than m_str. Any code that maps fields by name must
        /// use this exact spelling.
        /// </summary>
        public string m_srApgarscore_int;
        public string m_strLeftearoae_vchr;
        public string m_strLeftearaabr_vchr;
        public string m_strRightearoae_vchr;
        public string m_strRightearaabr_vchr;
        public string m_strNeonataldisease_chr;     //患新生儿疾病出生证上项目
        public string m_strNeonataldiseaseqk_vchr;  //患病情况
        public string m_strMidwiferyhjalriria_vchr;
        public string m_strOperatorid_chr;
    }

   /// <summary>
   /// One child health check keyed by resident code. The check date is a DateTime, while every
   /// measurement, including weight, height, head circumference, vision and haemoglobin, is a
   /// string.
   /// </summary>
   [Serializable]
   public class clsChildHealthCheckRecordVO : clsJALMEDOR_BaseVO {
       public long m_lngSEQID_INT;
       public string m_strInhabitantcode_vchr;
       public int m_intStatus_int;
       /// <summary>
       /// Starts at DateTime.MinValue until set. M_strCheckdate then formats that minimum as an
       /// ordinary-looking date.
       /// </summary>
       public DateTime m_dtmCheckdate_dat;
       public string m_strMonthoryear_vchr;
       public string m_strWeight_int;
       public string m_strWeightevaluation_vchr;
       public string m_strHeight_int;
       public string m_strHeightevaluation_vchr;
       public string m_strHeadcircumference_int;
       public string m_strFonticulus_int;
       public string m_strDeram_vchr;
       public string m_strEye_vchr;
       public string m_strEar_vchr;
       public string m_strNose_vchr;
       public string m_strYbt_vchr;
       public string m_strYyc_vchr;
       public string m_strToothdecay1_vchr;
       public string m_strToothdecay2_vchr;
       public string m_strToothdecay3_vchr;
       public string m_strToothdecay4_vchr;
       public string m_strHeart_vchr;
       public string m_strLungs_vchr;
       public string m_strLiverspleen_vchr;
       public string m_strLimb_vchr;
       public string m_strExternalgentialorgans_vchr;
       public string m_strHernia_vchr;
       public string m_strLVision_int;
       public string m_strRVision_int;
       public string m_strHearingScreeningLeft_vchr;
       public string m_strHearingScreeningRight_vchr;
       public string m_strHemachrome_int;
       public string m_strTransaminase_vchr;
       public string m_strOther_vchr;
       public string m_strDiagnosis_vchr;
       public string m_strGuidance_vchr;
       public string m_strDoctorid_chr;
       public string m_strDoctorName_chr;
       public string m_strOperatorid_chr;
       public string m_strWeakChildrenSign_chr;   //体弱儿标志

       /// <summary>
       /// Returns this same instance rather than a copy. Reading the property yields the record
       /// itself, and changes made through it change this object.
       /// </summary>
       public clsChildHealthCheckRecordVO M_ChildHealthCheckRecordVO {
           get { return this; }
       }

       /// <summary>
       /// Recomputed on every read from m_dtmCheckdate_dat. ToShortDateString drops the time part
       /// and follows the current thread culture, so the text differs between culture settings.
       /// </summary>
       public string M_strCheckdate {
           get {
               return m_dtmCheckdate_dat.ToShortDateString();
           }
       }

   }

    /// <summary>
    /// Follow-up visit record keyed by resident code. It holds audit pairs of doctor ID and date
    /// for creation, last modification and deletion. Those DateTime fields stay DateTime.MinValue
    /// until assigned, which is the only way to tell an unset date.
    /// </summary>
    [Serializable]
    public class clsAgainInterviewRecord_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT;
        public string m_strINHABITANTCODE_VCHR;
        public int m_intSTATUS_INT;
        public int m_intYC_INT;
        public string m_strYZ_VCHR;
        public string m_strZS_VCHR;
        public string m_strGDGD_VCHR;
        public string m_strFW_VCHR;
        public string m_strTXL_VCHR;
        public string m_strTZ_VCHR;
        public string m_strXY_VCHR;
        public string m_strXHDBZ_VCHR;
        public string m_strNDB_VCHR;
        public string m_strQTJC_VCHR;
        public int m_intFL_INT;
        public string m_strFLYC_VCHR;
        public string m_strZD_VCHR;
        public int m_intZZ_INT;
        public string m_strZZYY_VCHR;
        public string m_strZZJG_VCHR;
        public DateTime m_dtmXCSFRQ_DAT;
        public string m_strINTERVIEWDOCTORID_CHR;
        public string m_strINTERVIEWDOCTORNAME_VCHR;
        public DateTime m_dtmINTERVIEWDATE_DAT;
        public string m_strCREATEDOCTORID_CHR;
        public DateTime m_dtmCREATEDATE_DAT;
        public string m_strLASTMODIFYDOCTORID_CHR;
        public DateTime m_dtmLASTMODIFYDATE_DAT;
        public string m_strDELETEDOCTORID_CHR;
        public DateTime m_dtmDELETEDATE_DAT;
        public string m_strFOLLOWUPMETHOD_VCHR;
        /// <summary>
        /// An int count, so an unrecorded number of screenings reads as 0. The matching date below
        /// stays DateTime.MinValue if never set.
        /// </summary>
        public int m_intTIMESOFANTEPARTUMSCREENING_INT;
        public string m_strPLACEOFLASTANTEPARTUMSCREENING;
        public DateTime m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT;
        public string m_strHIVSCREENING_CHR;
        public string m_strSYPHILISSCREENING_CHR;
        public string m_strHBSAGSCREENING_CHR;
        public string m_strANTENATALSCREENING_CHR;
        public string m_strFOLLOWUPPEOPLE_VCHR;
        public int m_intFollowUpTime_int;
    }

    /// <summary>
    /// 个人健康档案封面检索的几个临时变量.
    /// </summary>
    [Serializable]
    class clsPrintInfo_InhabitantHealRecordCover {

    }

    /// <summary>
    /// Newborn home-visit form. Apart from the three measurements declared first, every field has
    /// an initializer, so a new instance starts with empty strings, zero codes and DateTime.Now
    /// dates instead of nulls and DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class clsNewbornHomeVisitRecord_VO : clsJALMEDOR_BaseVO
    {
        public float m_fltTEMPERATURE_INT;//体温
        public float m_fltNOWWEIGHT_INT;//目前体重
        /// <summary>
        /// m_intPULSERATE_INT below carries the same heart-rate comment. Code that reads or writes
        /// the heart rate must use whichever of the two its counterpart uses, because the class
        /// does not relate them.
        /// </summary>
        public int m_intHEARTRATE_INT;//心率
        /// <summary>
        /// Property view of m_lngSEQID. Get and set go straight to that field with no checks, so
        /// both names always hold the same value.
        /// </summary>
        public long M_lngSeqId {
            get { return m_lngSEQID; }
            set { m_lngSEQID = value; }
        }
        public long m_lngSEQID = 0;//索引号
        public string m_strInhabitantCode_chr = string.Empty;//居民编码
        public int m_intSTATUS_INT = 0;//操作状态 0=有效 1=删除
        public string m_strFATHERNAME_VCHR = string.Empty;//父姓名
        /// <summary>
        /// DateTime.Now is read when the instance is constructed. An unfilled birth date therefore
        /// looks like the creation time rather than an empty value. The mother's birth date, record
        /// date and next-visit date behave the same way.
        /// </summary>
        public DateTime m_strFATHERBIRTH_DAT = DateTime.Now;//父出生日期
        public string m_strFATHERJOBCODE_VCHR = string.Empty;//父职业
        public string m_strFATHEROFFICEPC_VCHR = string.Empty;//父单位名称
        public string m_strFATHERPHONE_VCHR = string.Empty;//父电话号码
        public string m_strMOTHERNAME_VCHR = string.Empty;//母姓名
        public DateTime m_strMOTHERBIRTH_DAT = DateTime.Now;//母出生日期
        public string m_strMOTHERJOBCODE_VCHR = string.Empty;//母职业
        public string m_strMOTHEROFFICEPC_VCHR = string.Empty;//母单位名称
        public string m_strMOTHERPHONE_VCHR = string.Empty;//母电话号码
        public string m_strBORNWEEKS_VCHR = string.Empty;//出生孕周
        public string m_strGESTATIONILLNESS_CHR = string.Empty;//孕期疾病(1=无 2=妊高症 3=糖尿病 4=传染病 5=其他)
        public string m_strGESTATIONILLNESS_OTHER_VCHR = string.Empty;//孕期疾病其它
        public string m_strHELPATLAMBINGNAME_VCHR = string.Empty;//助产机构名称
        public int m_intBORNSTATE_INT = 0;//出生状态(0=顺产 1=剖腹 2=其他)
        public string m_strBORNSTATE_OTHER_VCHR = string.Empty;//出生状态其它
        public int m_intNEWBORNCHOKE_INT = 0;//新生儿窒息(0=无 1=有)
        public int m_intNEWBORNCHOKED_INT = 0;//窒息抢救措施
        public int m_intABNORMALITY_INT = 0;//新生儿畸形(0=无 1=有)
        public string m_strABNORMALITY_VCHR = string.Empty;//新生儿畸形情况
        public int m_intNEWBORNHEARCHECK_INT = 0;//新生儿听力筛查(0=无 1=初筛通过 2=初筛未通过 3=复筛通过 4=复筛未通过)
        public string m_strNEWBORNWEIGHT_VCHR = string.Empty;//新生儿出生体重 kg
        public string m_strNEWBORNHEIGHT_VCHR = string.Empty;//新生儿出生身长
        public int m_intFEEDMODE_INT = 0;//喂养方式 (1=母乳 2=牛奶 3=混养)
        public int m_intBREATHINGRATE_INT = 0;//呼吸频率
        public int m_intPULSERATE_INT = 0;//心率
        public int m_intCOMPLEXION_INT = 0;//面色(1=红润 2=其他)
        public string m_strCOMPLEXION_OTHER_VCHR = string.Empty;//面色其他
        /// <summary>
        /// Declared double despite the _INT suffix, like the longitudinal measure below. Fractional
        /// fontanelle sizes are kept, and 0 means not entered.
        /// </summary>
        public double m_intBREGMA_H_INT = 0;//前囟 横径
        public double m_intBREGMA_V_INT = 0;//前囟纵径
        public int m_intBREGMADEVELOPMENT_INT = 0;//前囟发育(0 闭合,1张开,2太大,3饱满,4凹陷)
        public string m_strBREGMADEVELOPMENTQT_VCHR = string.Empty;//前囟发育其他
        public int m_intEYESCHECK_INT = 0;//眼检查(0=未见异常 1=异常)
        public string m_strEYESCHECK_VCHR = string.Empty;//眼检查的异常内容
        public int m_intLIMBSACTIVTY_INT = 0;//四肢活动(0=未见异常 1=异常)
        public string m_strLIMBSACTIVTY_VCHR = string.Empty;//四肢活动的异常内容
        public int m_intEARSCHECK_INT = 0;//耳检查(0=未见异常 1=异常)
        public string m_strEARSCHECK_YC_VCHR = string.Empty;//耳朵检查的异常内容
        public int m_intNECKMASSES_INT = 0;//颈部包块 (0=未见异常 1=异常)
        public string m_strNECKMASSES_VCHR = string.Empty;//颈部包块 的异常内容
        public int m_intNOSECHECK_INT = 0;//鼻检查(0=未见异常 1=异常)
        public string m_strNOSECHECK_YC_VCHR = string.Empty;//鼻检查的异常内容
        public int m_intSKINCHECK_INT = 0;//皮肤检查(0=未见异常 1=异常)
        public string m_strSKINCHECK_QT_VCHR = string.Empty;//皮肤检查的异常内容
        public int m_intMOUTH_INT = 0;//口腔(0=未见异常 1=异常)
        public string m_strMOUTH_VCHR = string.Empty;//口腔的异常内容
        public int m_intANUS_INT = 0;//肛门外观(0=通畅 1=未通畅)
        public string m_strANUS_VCHR = string.Empty;//肛门外观 的异常内容
        public int m_intHEARTLUNG_INT = 0;//心肺(0=未见异常 1=异常)
        public string m_strHEARTLUNG_VCHR = string.Empty;//新生儿心肺的异常内容
        public int m_intGENITALIA_INT = 0;//外生殖器(0=未见异常 1=异常)
        public string m_strGENITALIA_VCHR = string.Empty;//外生殖器的异常内容
        public int m_intSINKFATTINESS_INT = 0;//股佬丰满度(0=未见异常 1=异常)
        public string m_strSINKFATTINESS_VCHR = string.Empty;//股佬丰满度的异常内容
        public int m_intVERTEBRALCOLUMN_INT = 0;//脊柱(0=未见异常 1=异常)
        public string m_strVERTEBRALCOLUMN_VCHR = string.Empty;//脊柱的异常内容
        public int m_intUMBILICALCORD_INT = 0;//脐部(0=未见异常 1=异常)
        public string m_strUMBILICALCORD_VCHR = string.Empty;//脐部的异常内容
        public int m_intREFERRALS_INT = 0;//转诊(0=无 1=有)
        public string m_strREFERRALSREASON_VCHR = string.Empty;//转诊原因
        public string m_strREFERRALSORGANIZ_VCHR = string.Empty;//转诊机构
        /// <summary>
        /// Shares its comment with m_strGUIDANCE_VCHR further down. The class keeps the two
        /// independent, so each form must write the field its storage reads.
        /// </summary>
        public string m_strGUIDE_CHR = string.Empty;//指导意见
        public DateTime m_dtmRECORDDATE_DAT = DateTime.Now;//记录日期
        public string m_strNEXTADDR_VCHR = string.Empty;//下次随访地点
        public DateTime m_dtmNEXTDATE_DAT = DateTime.Now;//下次随访时间
        public string m_strRECORDDOCNAME_VCHR = string.Empty;//记录人
        public string m_strEntryPersonID_chr = string.Empty;//操作人id
        public string m_strEntryPersonName_vchr = string.Empty;//操作人名称
        public string m_strDISEASESCREENING_CHR = string.Empty;//新生儿疾病筛病情况
        public string m_strDISEASESCREENINGDESCRIPTION = string.Empty; //新生儿疾病筛病描述
        public string m_strRETINALSCREENING = string.Empty; //视网膜筛病情况
        public string m_strRETINALSCREENINGDESCRIPTION = string.Empty; //视网膜筛病描述
        public string m_strOTHERCONDITION = string.Empty; //其他情况
        public string m_strGUIDANCE_VCHR = string.Empty;//指导意见
        public string m_strFAMILIESSIGNATURE_VCHR = string.Empty;//家属签字
    }

    /// <summary>
    /// One health-education activity. Its three properties return the instance itself and its
    /// activity and record dates as short date strings. Both dates are initialised to DateTime.Now.
    /// </summary>
    [Serializable]
    public class clsHealthEducation_VO : clsJALMEDOR_BaseVO {
        public long m_lngseqid_int = 0;//主键（唯一性）
        public int m_intstatus_int = 0;//状态 (0=有效 1=删除)
        public DateTime m_dtmactivitytime_dat = System.DateTime.Now; //活动时间
        public string m_stractivityaddr_vchr = string.Empty;         //活动地点
        public string m_stractivitytype_vchr = string.Empty;         //活动形式
        public string m_strorganizers_vchr = string.Empty;           //主办单位
        public string m_strpartner_vchr = string.Empty;              //协办单位
        /// <summary>
        /// The participant count is text, so nothing checks that it is a number.
        /// </summary>
        public string m_strjoininnum_vchr = string.Empty;            //参加人数
        public string m_strpromotionalproducts_vchr = string.Empty;  //发放宣传品
        public string m_stractivitytheme_vchr = string.Empty;        //活动主题
        public string m_stractivitmainpiont_vchr = string.Empty;     //主要内容
        public string m_streducator_vchr = string.Empty;             //宣传人
        public string m_stractivitysummary_vchr = string.Empty;      //活动小结

        public string m_stractivitycomment_vchr = string.Empty;      //活动评论
        public string m_stractivityarchives_chr = string.Empty;        //影视资料
        public string m_stractivityarchivesqt_vchr = string.Empty;      //影视资料简介
        public DateTime m_dtmrecorddate_dat = System.DateTime.Now;     //记录日期
        public string m_strrecorderid_vchr = string.Empty;             //记录者ID
        public string m_strrecordername_vchr = string.Empty;           //记录者姓名
        public string m_strjoinin_vchr = string.Empty;                  //参加人员
        /// <summary>
        /// Returns this same instance, so reading it yields the record itself, not a copy.
        /// </summary>
        public clsHealthEducation_VO M_HealthEducationVO {
            get { return this; }
        }
        /// <summary>
        /// Recomputed on each read with ToShortDateString, which drops the time and follows the
        /// current culture. A new instance shows its construction date until the field is assigned.
        /// </summary>
        public string M_ActivityTimeDate {
            get {
                return m_dtmactivitytime_dat.ToShortDateString();
            }
        }
        /// <summary>
        /// Same formatting as M_ActivityTimeDate, applied to the record date.
        /// </summary>
        public string M_RecordDate {
            get {
                return m_dtmrecorddate_dat.ToShortDateString();
            }
        }
    }
    
    /// <summary>
    /// Row that ties a type and a head count to an education record through m_lngSEQEDIT_INT.
    /// Nothing here stops several rows from sharing one value. Its record date is text, unlike the
    /// DateTime dates of clsHealthEducation_VO.
    /// </summary>
    [Serializable]
    public class clsHealthEducation_EidttypeVO : clsJALMEDOR_BaseVO {
        public long m_lngSEQID_INT = 0;                     //索引
        public long m_lngSEQEDIT_INT = 0;                     //健康教育表索引
        public int m_intSTATUS_INT;                           //状态 (0=有效 1=删除)  
        public string m_strRECORDET_DAT;                      //记录日期
        public string m_strRECORDERID_VCHR;                   //记录人
        public string m_strMODIFEID_VCHR;                     //修改者
        public string m_strTYPE_VCHR;                         //类型 
        public string m_strNUMBER_VCHR;                       //人数
    }

    /// <summary>
    /// Participant sign-in row. It uses the same key, status and audit layout as the type row
    /// above, plus the participant's ID, name and health-record number.
    /// </summary>
    [Serializable]
    public class clsHealthEducation_SignVO : clsJALMEDOR_BaseVO {
        public long m_lngSEQID_INT = 0;                     //主键
        public long m_lngSEQEDIT_INT = 0;                     //健康教育表索引
        public int m_intSTATUS_INT;                           //状态 (0=有效 1=删除)  
        public string m_strRECORDET_DAT;                      //记录日期
        public string m_strRECORDERID_VCHR;                   //记录人
        public string m_strMODIFEID_VCHR;                     //修改者
        public string m_strPATIENTID_CHR;                     //参加者编号
        public string m_strPATIENTNAME_VCHR;                  //参加者名称
        public string m_strINHABITANTCODE_CHR;                //健康档案编号
    }
}
