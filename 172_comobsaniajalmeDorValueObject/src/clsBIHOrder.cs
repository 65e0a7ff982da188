using System;

namespace com.obsania.jalmeDor.ValueObject ///对应数据库中的结构
{
    #region 医嘱
    /// <summary>
    /// 医嘱对象
    /// </summary>
    [Serializable]
    public class clsBIHOrder
    {
        /// <summary>
        /// 方号
        /// </summary>
        public int m_intRecipenNo;
        /// <summary>
        /// 方号2
        /// </summary>
        public int m_intRecipenNo2;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime m_dtStartDate;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime m_dtFinishDate;
        /// <summary>
        /// 开嘱时间
        /// </summary>
        public DateTime m_dtCreatedate = clsBIHOrder.m_dtNullDate;

        /// <summary>
        /// Post, execute, stop, retract and change times all start at m_dtNullDate, which is
        /// DateTime.MinValue, the same value default(DateTime) gives. So m_dtStartDate and
        /// m_dtFinishDate above, which have no initialiser, also compare equal to it until set.
        /// </summary>
        public DateTime m_dtPostdate = clsBIHOrder.m_dtNullDate;
        public DateTime m_dtExecutedate = clsBIHOrder.m_dtNullDate;
        public DateTime m_dtStopdate = clsBIHOrder.m_dtNullDate;
        public DateTime m_dtRetractdate = clsBIHOrder.m_dtNullDate;
        public DateTime m_dtChanged_DAT = clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// Unlike the string fields of this class, it has no initialiser. It is null, not an empty
        /// array, until assigned, so check for null before reading Length.
        /// </summary>
        public byte[] SIGN_GRP;
        
        /// <summary>
        /// 医嘱执行类型名称
        /// </summary>
        public string m_strExecuteTypeName
        {
            // Computed on every read from m_intExecuteType and stored nowhere. Binary
            // serialization carries only fields, so the receiving side rebuilds the name from the
            // code. Codes are 1 for 长期, 2 for 临时 and 3 for 带药, the same numbering listed for
            // m_intOrderType in clsExecOrderVO.
            get
            {
                string t = "";
                switch (m_intExecuteType)
                {
                    case 1:
                        {
                            t = "长期";
                            break;
                        }
                    case 2:
                        {
                            t = "临时";
                            break;
                        }
                    case 3:
                        {
                            t = "带药";
                            break;
                        }
                    // Any other code yields an empty string rather than an exception. That
                    // includes 0, the initial value of m_intExecuteType, so a new order shows no
                    // type name until the code is set.
                    default:
                        {
                            t = "";
                            break;
                        }
                }
                return t;
            }
        }
        /// <summary>
        /// 医嘱执行状态名称
        /// </summary>
        public string m_strStatusName
        {
            // Computed from m_intStatus on each read and never stored. Codes run from -1 (作废)
            // through 7 (退回). Because m_intStatus starts at 0, a freshly built order reads as 新开,
            // not as blank.
            get
            {
                string t = "";
                switch (m_intStatus)
                {
                    case -1:
                        {
                            t = "作废";
                            break;
                        }
                    case 0:
                        {
                            t = "新开";
                            break;
                        }
                    case 1:
                        {
                            t = "提交";
                            break;
                        }
                    case 2:
                        {
                            t = "执行";
                            break;
                        }
                    case 3:
                        {
                            t = "停止";
                            break;
                        }
                    case 4:
                        {
                            t = "重整";
                            break;
                        }
                    case 5:
                        {
                            t = "已审核提交";
                            break;
                        }
                    case 6:
                        {
                            t = "审核停止";
                            break;
                        }
                    case 7:
                        {
                            t = "退回";
                            break;
                        }
                    // Values outside -1..7 give an empty name, so an empty result means a code
                    // this switch does not list.
                    default:
                        {
                            t = "";
                            break;
                        }
                }
                return t;
            }
        }
        #region 变化的数据成员
        /// <summary>
        /// 医嘱号
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 医嘱字典号
        /// </summary>
        public string m_strOrderDicID = "";
        /// <summary>
        /// 医嘱大类
        /// </summary>
        public string m_strOrderDicCateID = "";
        /// <summary>
        /// 医嘱大类名
        /// </summary>
        public string m_strOrderDicCateName = "";
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strRegisterID = "";
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID = "";
        /// <summary>
        /// 医嘱执行类型
        /// </summary>

        public int m_intExecuteType = 0;       
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string m_strName = "";
        /// <summary>
        /// 药品通用名
        /// </summary>
        public string m_mednormalname_vchr = "";
        public string m_strDicName = "";
        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strSpec = "";
        /// <summary>
        /// 执行频度
        /// </summary>
        public string m_strExecFreqID = "";
        /// <summary>
        /// 执行频度名
        /// </summary>
        public string m_strExecFreqName = "";
        /// <summary>
        /// 频度天数
        /// </summary>
        public int m_intFreqTime = 0;
        /// <summary>
        /// 频度每天执行次数
        /// </summary>
        public int m_intFreqDays = 0;
        /// <summary>
        /// 执行时间 以"时:分,时:分,..."表示的执行时间串
        /// </summary>
        public string m_strEXECTIME_VCHR = "";

        /// <summary>
        /// 药品剂量
        /// 医嘱单次药品数量
        /// </summary>
        public decimal m_dmlDosage = 0;
        /// <summary>
        /// 药品剂量单位
        /// </summary>
        public string m_strDosageUnit = "";
        /// <summary>
        /// 医嘱单次用药数量
        /// </summary>
        public decimal m_dmlUse = 0;
        /// <summary>
        /// 医嘱单次用药数量
        /// </summary>
        public decimal m_dmlOneUse = 0;

        /// <summary>
        /// 医嘱用药单位:如:4mg*1mg,用药单位为mg
        /// </summary>
        public string m_strUseunit = "";

        /// <summary>
        /// 医嘱单次数量
        /// </summary>
        public decimal m_dmlGet = 0;

        /// <summary>
        /// 医嘱单次数量单位
        /// </summary>
        public string m_strGetunit = "";

        /// <summary>
        /// 服用方式
        /// </summary>
        public string m_strDosetypeID = "";

        /// <summary>
        /// 服用方式名
        /// </summary>
        public string m_strDosetypeName = "";
        /// <summary>
        /// 医嘱发出科室
        /// </summary>
        public string m_strCREATEAREA_ID = "";
        /// <summary>
        /// 医嘱发出科室名
        /// </summary>
        public string m_strCREATEAREA_Name = "";
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDeptID = "";
        /// <summary>
        /// 执行科室名
        /// </summary>
        public string m_strExecDeptName = "";
        /// <summary>
        /// 要求执行时间
        /// </summary>
        public string m_strEntrust = "";

        /// <summary>
        /// 组关系
        /// </summary>
        public string m_strParentID = "";
        /// <summary>
        /// 组关系
        /// </summary>
        public string m_strParentName = "";

        /// <summary>
        /// 医嘱状态
        /// </summary>
        public int m_intStatus = 0;
        /// <summary>
        /// 是否贵重药
        /// </summary>
        public int m_intIsRich = 0;
        /// <summary>
        /// 上传标志
        /// </summary>
        public int m_intRateType = 0;
        /// <summary>
        /// 出院带药天数
        /// </summary>
        public int m_intOUTGETMEDDAYS_INT = 0;
        /// <summary>
        /// 抢救标志
        /// </summary>
        public int m_intIsRepare = 0;
        /// <summary>
        /// 医嘱开立人ID
        /// </summary>
        public string m_strCreatorID = "";
        /// <summary>
        /// 医嘱开立人名
        /// </summary>
        public string m_strCreator = "";
        /// <summary>
        /// 提交人ID
        /// </summary>
        public string m_strPosterId = "";
        /// <summary>
        /// 提交人名
        /// </summary>
        public string m_strPoster = "";
        /// <summary>
        /// User id of execution
        /// </summary>
        public string m_strExecutorID = "";
        /// <summary>
        /// Name of Executor(执行人)
        /// </summary>
        public string m_strExecutor = "";
        /// <summary>
        /// 停止人ID
        /// </summary>
        public string m_strStoperID = "";
        /// <summary>
        /// 停止人名
        /// </summary>
        public string m_strStoper = "";
        /// <summary>
        /// 重整医师ID
        /// </summary>
        public string m_strRetractorID = "";
        /// <summary>
        /// 重整医师名
        /// </summary>
        public string m_strRetractor = "";
        /// <summary>
        /// 计价项目ID
        /// </summary>
        public string m_strCHARGEITEMID_CHR = "";
        /// <summary>
        /// 计价项目名称
        /// </summary>
        public string m_strCHARGEITEMNAME_CHR = "";
        /// <summary>
        /// 药品单价
        /// </summary>
        public decimal m_dmlPrice = 0;
        /// <summary>
        /// 每一剂量中含几次规格数量
        /// 如东莨菪碱0.3mg*1ml a 1ml 1mg 1
        /// m_dmlDosageRate = 1 m_dmlDosage = 1(大包装)
        /// 考虑医嘱以小包装为单位可以设置的
        /// 茶碱缓释片 0.1g*100片 m_Decrate=100 m_dmlDosage=1(片) 100片/每片100片mg
        /// </summary>
        public decimal m_dmlDosageRate = 1;
        /// <summary>
        ///  需要试敏标志
        /// </summary>
        public int m_intISNEEDFEEL = 0;
        /// <summary>
        /// 实施标志
        /// 0 :未
        /// 1 :实施试敏
        /// </summary>
        public int m_intFEEL_INT = 0;
        /// <summary>
        /// 实施状态：是否阳性
        /// </summary>
        public string m_strFEELRESULT_VCHR = "";
        /// <summary>
        /// The review stamps for execution and for stop keep their _DAT values as strings that
        /// start empty, not as DateTime; so do the send-back and delete stamps further down. Parse
        /// them before comparing; an empty string does not parse as a date.
        /// </summary>
        public string m_strASSESSORIDFOREXEC_CHR = "";
        public string m_strASSESSORFOREXEC_CHR = "";
        public string m_strASSESSORFOREXEC_DAT = "";
        public string m_strASSESSORIDFORSTOP_CHR = "";
        public string m_strASSESSORFORSTOP_CHR = "";
        public string m_strASSESSORFORSTOP_DAT = "";
        /// <summary>
        /// ID and name pair for the change stamp. Its time is the DateTime m_dtChanged_DAT near the
        /// top, which starts at m_dtNullDate rather than empty.
        /// </summary>
        public string m_strChangedID_CHR = "";
        public string m_strChangedName_CHR = "";
        public string m_strBACKREASON = "";//退回原因
        public string m_strSENDBACKID_CHR = "";//退回人ID
        public string m_strSENDBACKER_CHR = "";//退回人
        public string m_strSENDBACK_DAT = "";//退回时间
        /// <summary>
        /// 标本编号
        /// </summary>
        public string m_strSAMPLEID_VCHR = "";
        /// <summary>
        /// 标本名称
        /// </summary>
        public string m_strSAMPLEName_VCHR = "";
        /// <summary>
        /// 部位编号
        /// </summary>
        public string m_strPARTID_VCHR = "";
        /// <summary>
        /// 部位名称
        /// </summary>
        public string m_strPARTNAME_VCHR = "";
        /// <summary>
        /// 医嘱申请单编码
        /// </summary>
        public string m_strLISAPPID_VCHR = "";
        /// <summary>
        /// 医保标志
        /// </summary>
        public string isYB_int = "";
        /// <summary>
        /// 关联医嘱
        /// </summary>
        public string m_strGroupId = "";
        /// <summary>
        /// 是否为主医嘱
        /// 1 主医嘱
        /// 0, 2 为附属医嘱
        /// </summary>
        public int m_intIFPARENTID_INT = 0;
        /// <summary>
        /// 是否是附属医嘱
        /// 1 附属医嘱
        /// 0, 2 为主医嘱
        /// </summary>
        public int m_intIsSubOrderAdd = 0;
        /// <summary>
        /// 附属医嘱增加的次数
        /// </summary>
        public int m_intATTACHTIMES_INT = 0;
        public string m_strZalranexTypeName = "";

        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strDOCTORID_CHR = "";
        /// <summary>
        /// 医生名
        /// </summary>
        public string m_strDOCTOR_VCHR = "";
        /// <summary>
        /// 医生工作组ID
        /// </summary>
        public string m_strDOCTORGROUPID_CHR = "";
        /// <summary>
        /// 病人所在病区ID
        /// </summary>
        public string m_strCURAREAID_CHR = "";
        /// <summary>
        /// 病人所在病区
        /// </summary>
        public string m_strCURAREAName = "";
        /// <summary>
        /// 病人所在病床ID
        /// </summary>
        public string m_strCURBEDID_CHR = "";
        /// <summary>
        /// 病人所在病床
        /// </summary>
        public string m_strCURBEDName = "";
        /// <summary>
        /// 取消作废人ID
        /// </summary>
        public string m_strDELETERID_CHR = "";
        /// <summary>
        /// 取消作废人名
        /// </summary>
        public string m_strDELETERNAME_VCHR = "";
        /// <summary>
        /// 取消作废时间
        /// </summary>
        public string m_strDELETE_DAT = "";
        /// <summary>
        /// 收治/住院/取药/记账/离院
        /// 0: 未收治
        /// 1：  收治
        /// 2:   住院
        /// 3:   取药 
        /// 4:   记账离院
        /// 5:   离院
        /// </summary>
        public int SIGN_INT = 0;
        /// <summary>
        /// 附属医嘱状态 (操作类型)
        /// 0 用作 提交附属医嘱
        /// 1 用作 取消附属医嘱
        /// 2 用作 修改附属医嘱
        /// 3 用作 删除（无效）附属医嘱
        /// </summary>
        public int m_intOPERATION_INT = 0;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strREMARK_VCHR = "";
        /// <summary>
        /// 收费状态
        /// 0 病房查询中未记帐
        /// 1 病房查询中已记账
        /// </summary>
        public int m_intCHARGE_INT = 0;
        /// <summary>
        /// 类型
        /// 0 其它
        /// 1 药品
        /// 2 非药品
        /// </summary>
        public int m_intTYPE_INT = 0;
        /// <summary>
        /// 包装系数
        /// </summary>
        public decimal m_dmlPACKQTY_DEC = 0;
        /// <summary>
        /// FLAG
        /// 1 临时医嘱
        /// 2 长期医嘱(药品需要)
        /// 其它
        /// </summary>
        public int m_intIPCHARGEFLG_INT = 0;

        /// <summary>
        /// Same name as the clsBIHOrderDic field documented as the order application department
        /// code. Each class holds its own value, and nothing in this class copies one to the other.
        /// </summary>
        public string m_strLISAPPLYUNITID_CHR = "";
        /// <summary>
        /// 医嘱申请类型编码
        /// </summary>
        public string m_strAPPLYTYPEID_CHR = "";
        /// <summary>
        /// 医嘱字典库
        /// </summary>
        public int m_intSOURCETYPE_INT = 0;
        /// <summary>
        /// 记价单组织编码
        /// </summary>
        public string m_strCHARGEDOCTORGROUPID = "";

        /// <summary>
        /// m_strItemid_chr and m_strMgrdcode_vchr repeat the names of the two fields at the top of
        /// clsBIHOrderDic. Each class holds its own copy.
        /// </summary>
        public string m_strItemid_chr = "";
        
        /// <summary>
        /// 医嘱字典来源
        /// </summary>
        public string m_strMgrdcode_vchr = "";
        
        //药库药房医嘱领取
        public string m_strStoreID = string.Empty;

        #endregion
        /// <summary>
        /// Static readonly, so it is set once when the type initialises, before any instance
        /// initialiser above reads it. That means field order in the file does not matter. It
        /// equals DateTime.MinValue and default(DateTime), so any unset DateTime in these classes
        /// compares equal to it.
        /// </summary>
        public static readonly DateTime m_dtNullDate = DateTime.MinValue;
    }
    #endregion

    #region 医嘱使用频度对象
    /// <summary>
    /// 医嘱使用频度对象
    /// </summary>
    [Serializable]
    public class clsAIDRecipeFreq
    {
        /// <summary>
        /// 医嘱执行频度号
        /// </summary>
        public string m_strFreqID = "";
        /// <summary>
        /// 医嘱执行频度名
        /// </summary>
        public string m_strFreqName = "";
        /// <summary>
        /// 医嘱执行频度短码
        /// </summary>
        public string m_strUserCode = "";
        /// <summary>
        /// 医嘱执行次数
        /// </summary>
        public int m_intTimes = 0;
        /// <summary>
        /// 医嘱执行频度天数
        /// </summary>
        public int m_intDays = 0;
        /// <summary>
        /// 医嘱执行早中晚时间表
        /// </summary>
        public string m_strLExecTime = "";
        /// <summary>
        /// 医嘱执行时间表
        /// </summary>
        public string m_strTExecTime = "";
        /// <summary>
        /// 医嘱执行星期顺序表
        /// </summary>
        public string m_strExecWeekDay = "";
        /// <summary>
        /// 打印描述
        /// </summary>
        public string m_strPrintDesc = "";
    }

    #endregion

    #region 医嘱基本字典表
    /// <summary>
    /// 医嘱基本字典表
    /// </summary>
    [Serializable]
    public class clsBIHOrderDic
    {
        /// <summary>
        /// "项目类型来源 0:其它 1：手工录入 2：医嘱字典 3：药品 4：非药品 5：医保"
        /// </summary>
        public int m_intITEMSRCTYPE_INT;

        /// <summary>
        /// 成人剂量
        /// </summary>
        public decimal m_decADULTDOSAGE_DEC;

        /// <summary>
        /// 儿童剂量
        /// </summary>
        public decimal m_decCHILDDOSAGE_DEC;

        /// <summary>
        /// 医嘱包装
        /// </summary>
        public string m_StrPackage
        {
            // Built fresh on each read as rate, dosage unit, "/" and use unit. For example, rate
            // 0.3, dosage unit "mg" and use unit "ml" give "0.3mg/ml". decimal.ToString keeps the
            // stored scale and uses the current culture, so 2.50m prints "2.50". Both unit strings
            // must be non-null, or Trim throws NullReferenceException.
            get { return m_dmlDosageRate.ToString().Trim() + m_strDosageUnit.Trim() + "/" + m_strUseUnit.Trim(); }
        }

        /// <summary>
        /// These two mirror the identically named fields near the end of clsBIHOrder. Both start
        /// empty here.
        /// </summary>
        public string m_strItemid_chr = "";
        public string m_strMgrdcode_vchr = "";
        /// <summary>
        /// 医嘱字典编码
        /// </summary>
        public string m_strOrderDicID = "";
        /// <summary>
        /// 医嘱备注名
        /// </summary>
        public string m_strName = "";
        /// <summary>
        /// 标准名称
        /// </summary>
        public string m_strITEMCOMMNAME_VCHR = "";
        /// <summary>
        /// 医嘱通用名
        /// </summary>
        public string m_strDesc = "";
        /// <summary>
        /// 医嘱短码
        /// </summary>
        public string m_strUserCode = "";
        /// <summary>
        /// 医嘱短码五笔码
        /// </summary>
        public string m_strWBCode = "";
        /// <summary>
        /// 医嘱短码拼音码
        /// </summary>
        public string m_strPYCode = "";
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecDept = "";
        /// <summary>
        /// 医嘱大类
        /// </summary>
        public string m_strOrderCateID = "";

        /// <summary>
        /// 是否贵重药
        /// </summary>
        public int m_intIsRich = 0;
        /// <summary>
        /// 计价项目编码
        /// </summary>
        public string m_strChargeItemID = "";
        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strSpec = "";
        /// <summary>
        /// 药品单价
        /// </summary>
        public decimal m_dmlPrice = 0;
        /// <summary>
        /// 药品剂量单位
        /// </summary>
        public string m_strDosageUnit = "";
        /// <summary>
        /// 剂量与单位的比例： 如： 茶碱缓释片(0.1g*100) Rate = 100
        /// </summary>
        public decimal m_dmlDosageRate = 1;
        /// <summary>
        /// 药品单位
        /// </summary>
        public string m_strITEMUNIT_CHR = "";
        /// <summary>
        /// 使用单位
        /// </summary>
        public string m_strUseUnit = "";
        /// <summary>
        /// 药品开票单位
        /// </summary>
        public string m_strITEMOPUNIT_CHR = "";
        /// <summary>
        /// 医嘱状态
        /// </summary>
        public int m_intSTATUS_INT = 1;
        /// <summary>
        /// 医嘱服法
        /// </summary>
        public string m_strUsageID_chr = "";
        /// <summary>
        /// 服法名
        /// </summary>
        public string m_strUsageName = "";
        /// <summary>
        /// 药品种类
        /// 0：   指非药品
        /// 1：   普通药物
        /// 2:    国家基药
        /// 3:    精Ⅰ
        /// 4:    精Ⅱ
        /// </summary>
        public int m_intMEDICNETYPE_INT = 0;
        /// <summary>
        /// 标本编号
        /// </summary>
        public string m_strSAMPLEID_VCHR = "";

        /// <summary>
        /// 标本名称
        /// </summary>
        public string m_strSAMPLE_NAME = "";
        /// <summary>
        /// 部位编号
        /// </summary>
        public string m_strPARTID_VCHR = "";
        /// <summary>
        /// 部位名称
        /// </summary>
        public string m_strPART_NAME = "";
        /// <summary>
        /// 频度编号
        /// </summary>
        public string m_strFREQID_CHR = "";
        /// <summary>
        /// 频度名称
        /// </summary>
        public string m_strFreqname_chr = "";

        /// <summary>
        /// 医保分类ID
        /// </summary>
        public string m_strZalranexTypeID = "";
        /// <summary>
        /// 医保分类
        /// </summary>
        public string m_strZalranexTypeName = "";

        /// <summary>
        /// 药品医嘱描述
        /// </summary>
        public string m_strMedcineREMARK = "";
        /// <summary>
        /// 药品非执行医嘱数量
        /// </summary>
        public int m_intIPNOQTYFLAG_INT = 0;

        /// <summary>
        /// 药品记账标志
        /// 1临时医嘱(药品为非长期医嘱)
        /// 2长期医嘱(药品需要)
        /// </summary>
        public int m_intIPCHARGEFLG_INT = 0;
        /// <summary>
        /// 检验类型
        /// </summary>
        public string m_strCheckType = "";
        /// <summary>
        /// 检验类型ID
        /// </summary>
        public int m_intCheckTypeID = -1;
        /// <summary>
        /// 医嘱申请科室编码
        /// </summary>
        public string m_strLISAPPLYUNITID_CHR = "";
        /// <summary>
        /// 作废标志
        /// 0：未作废
        /// </summary>
        public int m_intDELETED = 0;
        /// <summary>
        /// 皮试标志
        /// 0：无皮试
        /// 1：有皮试
        /// </summary>
        public int m_intHYPE_INT = 0;
        /// <summary>
        /// 包装系数
        /// (剂型)
        /// </summary>
        public decimal m_dmlPACKQTY_DEC = 0;
        /// <summary>
        /// 药品剂型
        /// </summary>
        public string m_strMEDICINEPREPTYPENAME_VCHR = "";
        /// <summary>
        /// Starts at -1, like m_intCheckTypeID, so 0 stays a real value distinct from never
        /// assigned.
        /// </summary>
        public int m_intMEDICINEPREPTYPE_FLAGE = -1;
        /// <summary>
        /// 医嘱中心选择的医保类型
        /// </summary>
        public string m_strYBTypeID = "";
        public decimal m_dmlOPCURRENTGROSS_NUM = 0;

    }
    #endregion

    #region 服法
    /// <summary>
    /// 服法
    /// </summary>
    [Serializable]
    public class clsBSEUsageType
    {
        /// <summary>
        /// 服法ID
        /// </summary>
        public string m_strUsageID = "";
        /// <summary>
        /// 服法名
        /// </summary>
        public string m_strUsageName = "";
        /// <summary>
        /// 服法短码
        /// </summary>
        public string m_strUserCode="";
        /// <summary>
        /// 服法拼音码
        /// </summary>
        public string m_strPYCODE_VCHR="";
        /// <summary>
        /// 服法五笔码
        /// </summary>
        public string m_strWBCODE_VCHR = "";
        /// <summary>
        /// 使用范围
        /// 0:医嘱
        /// 1:药剂
        /// </summary>
        public int m_intSCOPE_INT = 0;
        /// <summary>
        /// 配药
        /// 0:执行单
        /// 1:药剂配药单
        /// </summary>
        public int m_intPUTMED_INT = 0;
        /// <summary>
        /// 皮试
        /// 1皮试
        /// </summary>
        public int m_intTEST_INT = 0;
    }
    #endregion

    #region 住院病人基本信息
    /// <summary>
    /// 住院病人基本信息
    /// </summary>
    [Serializable]
    public class clsBIHPatientInfo
    {
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtBorn;
        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtInHjalriria;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strRegisterID = "";
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID = "";
        /// <summary>
        /// 住院流水号
        /// </summary>
        public string m_strInHjalririaNo = "";
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = "";
        /// <summary>
        /// 病人卡号
        /// </summary>
        public string m_strPATIENTCARDID_CHR = "";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSex = "";
        /// <summary>
        /// 病床号
        /// </summary>
        public string m_strBedID = "";
        /// <summary>
        /// 病床名
        /// </summary>
        public string m_strBedName = "";
        /// <summary>
        /// 病区编码
        /// </summary>
        public string m_strAreaID = "";
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAreaName = "";
        /// <summary>
        /// 门诊诊断
        /// </summary>
        public string m_strDiagnose = "";
        /// <summary>
        /// 付费方编码
        /// </summary>
        public string m_strPayTypeID = "";
        /// <summary>
        /// 付费方
        /// </summary>
        public string m_strPayTypeName ="";
        /// <summary>
        /// 登记科室ID
        /// </summary>
        public string m_strDeptID = "";
        /// <summary>
        /// 登记科室
        /// </summary>
        public string m_strDeptName = "";
        /// <summary>
        /// 住院次数
        /// </summary>
        public int m_intInTimes = 0;
        /// <summary>
        /// 状态
        /// 0  预约   
        /// 1  出院 
        /// 2  在院
        /// 3  入院登记
        /// </summary>
        public string m_strInpatientState = "";
        /// <summary>
        /// 限额比率
        /// </summary>
        public double m_dblLIMITRATE_MNY = 0;
        public string m_strMzdiagnose_vchr = "";

        public string m_strDiagnose_vchr = "";
        /// <summary>
        /// 年龄
        /// </summary>
        public int m_intAge = 0;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge = "";

        /// <summary>
        /// 预先金额
        /// </summary>
        public decimal m_decPreMoney = 0;
        /// <summary>
        /// 预先已消费
        /// </summary>
        public decimal m_decPreUseMoney = 0;
        /// <summary>
        /// 垫付金
        /// </summary>
        public decimal m_decPrePayMoney = 0;
        /// <summary>
        /// 欠款
        /// </summary>
        public decimal m_decClearMoney = 0;
        /// <summary>
        /// 垂直金
        /// </summary>
        public decimal m_decVerticalMoney = 0;
        /// <summary>
        /// 医保规定患者类型
        /// </summary>
        public string m_strREMARKNAME_VCHR = "";
        /// <summary>
        /// 超出气泡信息
        /// </summary>
        public string m_strDES_VCHR = "";
        /// <summary>
        /// 医师ID
        /// </summary>
        public string m_strDOCTORID_CHR = "";
        /// <summary>
        /// 医师工号
        /// </summary>
        public string m_strDOCTORNO_CHR = "";
        /// <summary>
        /// 医师名
        /// </summary>
        public string m_strDOCTOR_VCHR = "";
        /// <summary>
        /// 出院状态
        /// </summary>
        public string m_strSTATE_INT = "";
        /// <summary>
        /// 饮食级别
        /// </summary>
        public string m_strEatdiccate = "";
        /// <summary>
        /// 护理等级
        /// </summary>
        public string m_strNursecate = "";
        /// <summary>
        /// 向医嘱模块提供该病人的联系方式
        /// </summary>
        public string m_strHOMEPHONE_VCHR = "";
        /// <summary>
        /// 公费病人类型标志
        /// </summary>
        public int m_intREMARK_INT = 0;
        /// <summary>
        /// 费用标志
        /// </summary>
        public int m_intCHARGECTL_INT = 0;
        /// <summary>
        /// 记账流水号
        /// </summary>
        public decimal m_decinsuredsum_mny = 0;
    }
    #endregion

    #region 病区
    /// <summary>
    /// 病区
    /// </summary>
    [Serializable]
    public class clsBIHArea
    {
        /// <summary>
        /// 病区编码
        /// </summary>
        public string m_strAreaID = "";
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAreaName = "";
        /// <summary>
        /// 医保编码
        /// </summary>
        public string code = "";
    }
    #endregion

    #region 病床
    /// <summary>
    /// 病床
    /// </summary>
    [Serializable]
    public class clsBIHBed
    {
        /// <summary>
        /// 病区编码
        /// </summary>
        public string m_strAreaID = "";
        /// <summary>
        /// 病床编码
        /// </summary>
        public string m_strBedID = "";
        /// <summary>
        /// 床位名称
        /// </summary>
        public string m_strBedName = "";
        /// <summary>
        /// 病床上的病人
        /// </summary>
        public clsBIHPatientInfo m_objPatient = null;
    }
    #endregion

    #region 医师
    /// <summary>
    /// 医师
    /// </summary>
    [Serializable]
    public class clsBIHDoctor
    {
        /// <summary>
        /// 医师ID
        /// </summary>
        public string m_strDoctorID = "";
        /// <summary>
        /// 医师工号
        /// </summary>
        public string m_strDoctorNo = "";
        /// <summary>
        /// 医师名
        /// </summary>
        public string m_strDoctorName = "";
    }
    #endregion

    #region 可执行医嘱
    /// <summary>
    /// 可执行医嘱
    /// </summary>
    [Serializable]
    public class clsBIHCanExecOrder : clsBIHOrder
    {

        /// <summary>
        /// 执行时间
        /// </summary>
        public DateTime m_dtToday;
        
        /// <summary>
        /// 临时医嘱
        /// </summary>
        public int m_intDays_Int;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = "";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatientSex = "";
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_strAREAID_CHR = "";
        /// <summary>
        /// 病床号
        /// </summary>
        public string m_strBedID = "";
        /// <summary>
        /// 病床名
        /// </summary>
        public string m_strBedName = "";
        /// <summary>
        /// 执行标志
        /// </summary>
        public int m_intExecFlag = 0;
        /// <summary>
        /// 开嘱医生所在病区责任医师组
        /// </summary>
        public string m_strATTARELAID_CHR = "";
        /// <summary>
        /// 执行的医嘱次数
        /// </summary>
        public int m_intTIMES_INT = 0;
        /// <summary>
        /// 抢救数量
        /// </summary>
        public int m_intRepairCount = 0;
        /// <summary>
        /// 该病人是否被抢救过
        /// </summary>
        public int m_intRepair = 0;
    }
    #endregion

    #region 待提交医嘱
    /// <summary>
    /// 待提交医嘱
    /// </summary>
    [Serializable]
    public class clsCommitOrder:clsBIHOrder
    {
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName="";
        /// <summary>
        /// 病床号
        /// </summary>
        public string m_strBedID="";
        /// <summary>
        /// 病床名
        /// </summary>
        public string m_strBedName="";
        /// <summary>
        /// 计价项目编码
        /// </summary>
        public string m_strChargeITEMID_CHR="";
        /// <summary>
        /// 计价项目名
        /// </summary>
        public string m_strCharegITEMName="";
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strsex_chr="";
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge="";
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDay=DateTime.MinValue;
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR="";
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPTID_CHR="";
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDEPTNAME_VCHR="";
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_strAreaID="";
        /// <summary>
        /// 病区
        /// </summary>
        public string m_strAreaName = "";
        
        /// <summary>
        /// 住院编码
        /// </summary>
        public string m_strINPATIENTID_CHR="";
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENTCARDID_CHR="";
        /// <summary>
        /// 存储ExecOrderVO数目
        /// </summary>
        public int m_intExecAllCount = 0;
        /// <summary>
        /// 保存药单/或医嘱总价
        /// </summary>
        public decimal m_decTotalPrice=0;
        /// <summary>
        /// 保存总金额
        /// </summary>
        public decimal m_decDiscount=0;
    }
    #endregion

    #region 0ValueObject.clsExecOrderVO
    /// <summary>
    /// B_Bih_Opr_ExecOrder 数据库的数据表对应到ValueObject中的实体类
    /// </summary>
    [Serializable]
    public class clsExecOrderVO
    {
        /// <summary>
        /// EXECORDER对应的医嘱
        /// </summary>
        public string ORDEREXECID_CHR = "";
        /// <summary>
        ///  医嘱ID
        /// </summary>
        public string ORDERID_CHR = "";
        /// <summary>
        /// 建立人工号
        /// </summary>
        public string CREATORID_CHR = "";
        /// <summary>
        /// 执行医师（用来存护理的有效期限）
        ///
        /// </summary>
        public string CREATOR_CHR = "";
        /// <summary>
        /// 建立时间
        /// </summary>
        public DateTime CREATEDATE_DAT;
        /// <summary>
        /// 频度执行次数（用来存护理的时间）
        /// </summary>
        public int EXECUTETIME_INT = 0;
        /// <summary>
        /// 执行时间（用来做附属医嘱的创建时间？？？）
        /// </summary>
        public string EXECUTEDATE_VCHR = "";
        /// <summary>
        /// 是否记帐
        /// </summary>
        public int ISCHARGE_INT = 0;
        /// <summary>
        /// 是否护理医嘱
        /// </summary>
        public int ISINCEPT_INT = 0;
        /// <summary>
        /// 是否第一次执行
        /// </summary>
        public int ISFIRST_INT = 0;
        /// <summary>
        /// 是否抢救
        /// </summary>
        public int ISRECRUIT_INT = 0;
        /// <summary>
        /// 医嘱节点状态
        /// </summary>
        public int STATUS_INT = 0;
        /// <summary>
        /// 执行护士工号
        /// </summary>
        public string OPERATORID_CHR = "";
        /// <summary>
        /// 执行护士（用来保存护理医嘱执行的确认人(救护车到达时间为了临时医嘱确认之前都要用到此条信息)）
        /// </summary>
        public string OPERATOR_CHR = "";
        /// <summary>
        /// 停止执行护士工号（用来保存护理医嘱执行的确认人的工号）
        /// </summary>
        public string DEACTIVATORID_CHR = "";
        /// <summary>
        /// 停止执行护士（用来保存护理医嘱执行的确认人(救护车到达时间为了临时医嘱确认之前都要用到此条信息)）
        /// </summary>
        public string DEACTIVATOR_CHR = "";
        /// <summary>
        /// 停止执行时间
        /// </summary>
        public DateTime DEACTIVATE_DAT;
        /// <summary>
        /// 天执行频度单位
        /// </summary>
        public int EXECUTEDAYS_INT = 0;
        /// <summary>
        /// 涉及药剂数量
        /// /// </summary>
        public decimal m_decChargeMedItemMoney = 0;

        /// <summary>
        /// 总记费数量金额 含非药品
        /// </summary>
        public decimal m_decChargeNoMedItemMoney = 0;

        /// <summary>
        /// 执行病区
        /// </summary>
        public string m_strEXEAREAID_CHR="";
        /// <summary>
        /// 执行病床
        /// </summary>
        public string m_strEXEBEDID_CHR="";

        /// <summary>
        /// 为了临时医嘱确认之前都要用到此条信息
        /// </summary>
        public int NEEDCONFIRM_INT = 0;
        /// <summary>
        /// 为了临时医嘱确认之前都要用到此条信息
        /// </summary>
        public string CONFIRMERID_CHR = "";
        /// <summary>
        /// 为了临时医嘱确认之前都要用到此条信息
        /// </summary>
        public string CONFIRMER_VCHR = "";
        /// <summary>
        /// 为了临时医嘱确认之前都要用到此条信息
        /// </summary>
        public DateTime CONFIRM_DAT;

        /// <summary>
        /// clsExecOrderVO does not derive from clsBIHOrder. This field, m_intRecipenNo and
        /// m_objPatient below are its own members, not inherited ones, so setting them on an order
        /// object leaves this object unchanged.
        /// </summary>
        public int m_intRepair = 0;

        /// <summary>
        /// 1：长期 2：临时  3：带药
        /// </summary>
        public int m_intOrderType = 0;
        /// <summary>
        /// Both arrays start null, not empty, so test for null before iterating. Under binary
        /// serialization, the element types must be serializable whenever an array is set.
        /// </summary>
        public clsBihPatientCharge_VO[] m_arrPatientChareVO;
        /// <summary>
        /// 医嘱药品出库表信息
        /// </summary>
        public clsT_Bih_Opr_Putmeddetail_VO[] m_arrPutmeddetail_VO;
        /// <summary>
        /// 自动识别号--没啥用
        /// </summary>
        public string m_strAUTOID_VCHR = "";
        /// <summary>
        /// 每组号      
        /// </summary>
        public int m_intRecipenNo = 0;

		/// <summary>
		/// 组名称
		/// </summary>
		public string m_strOrderName = "";

        /// <summary>
        /// Null until assigned, so an execution record may carry no patient. Read its fields only
        /// after a null check.
        /// </summary>
        public clsBIHPatientInfo m_objPatient = null;
    }
    #endregion

    #region 医嘱执行表
    /// <summary>
    /// 医嘱执行表
    /// </summary>
    [Serializable]
    public class clsBIHExecOrder:clsBIHCanExecOrder
    {
        /// <summary>
        /// 医嘱执行计划号
        /// </summary>
        public string m_strEOrderExecID="";
        /// <summary>
        /// 医嘱执行表医嘱开立人ID
        /// </summary>
        public string m_strECreatorID="";
        /// <summary>
        /// 医嘱执行表医嘱开立人名
        /// </summary>
        public string m_strECreator="";
        /// <summary>
        /// 医嘱执行表医嘱开立日期
        /// </summary>
        public DateTime m_dtECreateDate=clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// 医嘱执行表医嘱频度执行次数
        /// </summary>
        public int m_intEExecuteTimes=0;
        /// <summary>
        /// 医嘱执行表临时医嘱执行天数
        /// </summary>
        public int m_intEExecuteDays=0;
        /// <summary>
        /// 医嘱执行表医嘱执行时间
        /// </summary>
        public string m_strEExecuteDate="";
        /// <summary>
        /// 执行结果是否已收费
        /// </summary>
        public int m_intEIsCharge=0;
        /// <summary>
        /// 是否护理医嘱
        /// </summary>
        public int m_intEIsIncept=0;
        /// <summary>
        /// 是否首次执行临时医嘱
        /// </summary>
        public int m_intEIsFirst=0;
        /// <summary>
        /// A separate field from m_intEIsFirst above. Nothing here keeps the two in step, and
        /// writing one leaves the other unchanged.
        /// </summary>
        public int m_intISFIRST_INT = 0;
        /// <summary>
        /// 是否抢救医嘱
        /// </summary>
        public int m_intEIsRecruit=0;
        /// <summary>
        /// 医嘱状态
        /// </summary>
        public int m_intEStatus=0;
        /// <summary>
        /// 医嘱执行表医师ID
        /// </summary>
        public string m_strEOperatorID="";
        /// <summary>
        /// 医嘱执行表医师
        /// </summary>
        public string m_strEOperator="";
        /// <summary>
        /// 医嘱执行表停止医师ID
        /// </summary>
        public string m_strEDeactivatorID="";
        /// <summary>
        /// 医嘱执行表停止医师
        /// </summary>
        public string m_strEDeactivator="";
        /// <summary>
        /// 医嘱执行表医嘱执行（停止）时间
        /// </summary>
        public DateTime m_dtEDeactivateDate=clsBIHOrder.m_dtNullDate;

    }
    #endregion

    #region 住院计费表
    /// <summary>
    /// 住院计费表
    /// </summary>
    [Serializable]
    public class clsBIHPatientCharge
    {
        /// <summary>
        /// 住院计费号
        /// </summary>
        public string m_strPChargeID="";
        /// <summary>
        /// 住院计费表病人ID
        /// </summary>
        public string m_strPatientID="";
        /// <summary>
        /// 住院计费表住院号
        /// </summary>
        public string m_strRegisterID="";
        /// <summary>
        /// 住院计费表病人姓名
        /// </summary>
        public string m_strPatientName="";
        /// <summary>
        /// 住院计费表病床号
        /// </summary>
        public string m_strBedNo="";
        /// <summary>
        /// 住院计费表申请日期
        /// </summary>
        public DateTime m_dtActiveDate= clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// 住院计费表医嘱号
        /// </summary>
        public string m_strOrderID="";
        /// <summary>
        /// 住院计费表医嘱执行类型
        /// </summary>
        public int m_intOrderExecType=0;
        /// <summary>
        /// 住院计费表医嘱执行号
        /// </summary>
        public string m_strOrderExecID="";
        /// <summary>
        /// 住院计费表医嘱执行科室
        /// </summary>
        public string m_strClacArea="";
        /// <summary>
        /// 住院计费表医嘱执行科室
        /// </summary>
        public string m_strExecDeptName="";
        /// <summary>
        /// 住院计费表医嘱建立科室
        /// </summary>
        public string m_strCreateArea="";
        /// <summary>
        /// 住院计费表医嘱计价大类
        /// </summary>
        public string m_strCalcCateID="";
        /// <summary>
        /// 住院计费表医嘱账本大类
        /// </summary>
        public string m_strInvCateID="";
        /// <summary>
        /// 住院计费表医嘱计价项目
        /// </summary>
        public string m_strChargeItemID="";
        /// <summary>
        /// 住院计费表医嘱计价项目名称
        /// </summary>
        public string m_strChargeItemName="";
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit="";
        /// <summary>
        /// 单价
        /// </summary>
        public decimal m_dmlUnitPrice=0;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal m_dmlAmount=0;
        /// <summary>
        /// 折扣标志
        /// </summary>
        public decimal m_dmlDiscount=0;
        /// <summary>
        /// 自费标志
        /// </summary>
        public int m_intIsMepay=0;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDes="";
        /// <summary>
        /// 住院计费表计1:医嘱与外请会诊计价2：接口收费 3：手工录入 4：医嘱附加计费
        /// </summary>
        public int m_intCreateType=0;
        /// <summary>
        /// 住院计费表医嘱建立人ID
        /// </summary>
        public string m_strCreator="";
        /// <summary>
        /// 住院计费表医嘱建立时间
        /// </summary>
        public DateTime m_dtCreateDate= clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// 住院计费表医嘱操作人ID
        /// </summary>
        public string m_strOperator="";
        /// <summary>
        /// 住院计费表医嘱修改时间
        /// </summary>
        public DateTime m_dtModifyDate= clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// 住院计费表医嘱作废人ID
        /// </summary>
        public string m_strDeactivator="";
        /// <summary>
        /// 住院计费表医嘱作废时间
        /// </summary>
        public DateTime m_dtDeactivateDate= clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// 医嘱费用状态（医嘱中心拆分）
        /// 0 未记帐
        /// 1 已记账
        /// -1 已作废（已记账后异常退药退回的项）
        /// </summary>
        public int m_intStatus=0;
        /// <summary>
        /// Independent of m_intStatus, whose documented codes are 0, 1 and -1. Changing one does
        /// not update the other.
        /// </summary>
        public int m_intPStatus = 0;
        /// <summary>
        /// 住院计费表合账时间
        /// </summary>
        public DateTime m_dtChearAccountDate= clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// 住院计费表合账号
        /// </summary>
        public string m_strDayAccountID="";
        /// <summary>
        /// 缴费号
        /// </summary>
        public string m_strPayMoneyID="";
        /// <summary>
        /// 住院计费表医嘱记录人ID
        /// </summary>
        public string m_strACTIVATOR_CHR="";
        /// <summary>
        /// 住院计费表医嘱记录人
        /// </summary>
        public string m_strActivator="";
        /// <summary>
        /// 住院计费表项目类型
        /// 1普通
        /// 2其他药品
        /// </summary>
        public int m_intACTIVATETYPE_INT=1;
        /// <summary>
        /// 贵重药
        /// F贵重 T 其他
        /// </summary>
        public int m_intIsRich = 0;

        /// <summary>
        /// Same pair of names as the insurance fields of clsBIHChargeItem. Both start empty.
        /// </summary>
        public string m_strINPINSURANCETYPE_VCHR = "";
        public string m_strINSURACEDESC_VCHR = "";
    }
    #endregion

    #region 计价项目字典表
    /// <summary>
    /// 计价项目字典表
    /// </summary>
    [Serializable]
    public class clsBIHChargeItem
    {
        //继续用药标志
        //1继续用药标志
        //0非继续用药标志
        public int m_intCONTINUEUSETYPE_INT;

        /// <summary>
        /// No initialiser, so both start at 0. The same names occur on clsBIHOrderDic, where
        /// m_intITEMSRCTYPE_INT lists codes 0 to 5, with 0 meaning 其它.
        /// </summary>
        public int m_intITEMSRCTYPE_INT;
        public int m_intIPNOQTYFLAG_INT;


        /// <summary>
        /// 计价项目ID
        /// </summary>
        public string m_strItemID="";
        /// <summary>
        /// 计价项目名称
        /// </summary>
        public string m_strItemName="";
        /// <summary>
        /// 短码
        /// </summary>
        public string m_strItemCode="";
        /// <summary>
        /// 计价项目短码拼音码
        /// </summary>
        public string m_strPYCode="";
        /// <summary>
        /// 计价项目短码五笔码
        /// </summary>
        public string m_strWBCode="";
        /// <summary>
        /// 来源ID
        /// </summary>
        public string m_strItemSrcID="";
        /// <summary>
        /// 计价项目规格
        /// </summary>
        public string m_strSpec="";
        /// <summary>
        /// 计价项目单位
        /// </summary>
        public string m_strUnit="";
        /// <summary>
        /// 计价项目标准价
        /// </summary>
        public decimal m_dmlPrice=0;
        /// <summary>
        /// 计价项目计价大类
        /// </summary>
        public string m_strItemIPCalcType="";
        /// <summary>
        /// 计价项目账本大类
        /// </summary>
        public string m_strItemIPInvType="";
        /// <summary>
        /// 计价项目贵重标志
        /// </summary>
        public int m_intIsRich=0;

        public string REMARK = "";

        public string m_strINPINSURANCETYPE_VCHR = "";
        public string m_strINSURACEDESC_VCHR = "";
        public decimal m_dmlDOSAGE_DEC = 0;
    }
    #endregion

    #region 医嘱大类
    /// <summary>
    /// 医嘱大类
    /// </summary>
    [Serializable]
    public class clsBIHOrderCate
    {
        /// <summary>
        /// 医嘱大类ID
        /// </summary>
        public string m_strOrderCateID="";
        /// <summary>
        ///  医嘱大类名
        /// </summary>
        public string m_strName="";
        /// <summary>
        /// 医嘱大类描述
        /// </summary>
        public string m_strDes="";
        /// <summary>
        /// 医嘱大类对应的来源字典
        /// </summary>
        public string m_strSourceTable="";
        /// <summary>
        /// 医嘱大类附属标志
        /// </summary>
        public int m_intISATTACH_INT=0;
        /// <summary>
        /// 医嘱大类关键字段名
        /// </summary>
        public string m_strTABLEPK_VCHR="";
        /// <summary>
        /// 执行界面窗口DLL名称
        /// </summary>
        public string m_strDLLNAME_VCHR="";
        /// <summary>
        /// 执行界面窗口CLASS名称
        /// </summary>
        public string m_strCLASSNAME_VCHR="";
        /// <summary>
        /// 分配数量菜单名称
        /// </summary>
        public string m_strOPRADD_VCHR="";
        /// <summary>
        /// 修改数量菜单名称
        /// </summary>
        public string m_strOPRUPD_VCHR="";


        /// <summary>
        /// A const, so its value is copied at compile time into every assembly that uses it. A
        /// change here only reaches those assemblies after they are rebuilt.
        /// </summary>
        public const string c_strMedicineCateID = "01";
        public bool IsMedicineCate
        {
            get
            {
                // Trims before an ordinal, case-sensitive comparison, so "01  " matches but "1"
                // and "001" do not. A null m_strOrderCateID throws NullReferenceException.
                return m_strOrderCateID.Trim() == c_strMedicineCateID;
            }
        }
    }
    #endregion

    #region 记账综合管理费用费目调剂表
    /// <summary>
    /// 记账综合管理费用费目调剂表
    /// </summary>
    [Serializable]
    public class clsORDERCHARGEDEPT_VO
    {
        /// <summary>
        /// Despite its prefix, this is a DateTime, not a string. Without an initialiser it starts
        /// at DateTime.MinValue, the value of clsBIHOrder.m_dtNullDate.
        /// </summary>
        public System.DateTime m_strCreatedate_dat;


        //继续用药计费类型
        //重整时标志,0重整前,1重整后 
        public int m_intCONTINUEUSETYPE_INT;

        public int m_intITEMSRCTYPE_INT;
        

        /// <summary>
        /// A string, so values compare as text: "10" sorts before "9" unless they are padded to
        /// equal length or parsed first.
        /// </summary>
        public string m_strSeq_int="";
        public string m_strOrderid_chr = "";
        /// <summary>
        /// 医嘱号
        /// </summary>
        public string m_strOrderdicid_chr = "";

        /// <summary>
        /// 计价项目ID
        /// </summary>
        public string m_strChargeitemid_chr = "";
        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strClacarea_chr = "";
        /// <summary>
        /// 开立科室
        /// </summary>
        public string m_strCreatearea_chr = "";
        /// <summary>
        /// 计价项目名称
        /// </summary>
        public string m_strChargeitemname_chr = "";
        /// <summary>
        /// 计价项目规格
        /// </summary>
        public string m_strSpec_vchr = "";


        /// <summary>
        /// 计价项目单位
        /// </summary>
        public string m_strUnit_vchr = "";
        /// <summary>
        /// 计价项目数量
        /// </summary>
        public decimal m_decAmount_dec = 0;
        /// <summary>
        /// 计价项目价格
        /// </summary>
        public decimal m_decUnitprice_dec = 0;
        /// <summary>
        /// 计价项目建立人ID
        /// </summary>
        public string m_strCreatorid_chr = "";
        /// <summary>
        /// 计价项目建立人名
        /// </summary>
        public string m_strCreator_vchr = "";

        public string REMARK = "";
        public string m_strINSURACEDESC_VCHR = "";

        public int m_intFLAG_INT = 0; //是否作废过
        public int m_intRATETYPE_INT = 0;//是否已上传(0,1)

        public int m_intPOFLAG_INT = 0; //0正常 1批量划价
        public decimal m_decSINGLEAMOUNT_DEC = 0;//单次价格

        public int m_intCONTINUECHARGETYPE_INT = 0;//续用药计费类型
        public string m_strCONTINUEFREQID_CHR = "";//续用药频度

        /// <summary>
        /// Starts at 100, the only numeric field in this class not defaulting to 0. Read as a
        /// percentage, it leaves a price unchanged: 3 × 12.50 × 100 / 100 = 37.50.
        /// </summary>
        public decimal m_decNEWDISCOUNT_DEC = 100;//优惠设置

        public int m_intISRICH_INT = 0;//是否贵重药0/1
        public string m_strISSELFPAY_CHR = ""; //STRING

        public string m_strItemIPCalcType_Chr = "";//计价项目收费大类ID
        public string m_strItemIpInvType_Chr = "";//计价项目记账大类ID
        public string m_strITEMSRCID_VCHR = "";//药品ID

        public int m_intMEDICNETYPE_INT = 0;//药品种类

        public int m_intPUTMEDTYPE_INT = 0; //记账药品类型(1无库存0有库存)
        //1.药品、且库存中有
        //0.非药品、或库存中无
        public decimal m_decDOSAGE_DEC = 0;//一次剂量
        public string m_strDOSAGEUNIT_CHR = "";//剂量单位
    }
    #endregion

    #region 医嘱组
    /// <summary>
    /// 医嘱组
    /// </summary>
    [Serializable]
    public class clsBIHOrderGroup
    {
        /// <summary>
        /// 组ID
        /// </summary>
        public string m_strGroupID="";
        /// <summary>
        /// 组名
        /// </summary>
        public string m_strName="";
        /// <summary>
        /// 组说明
        /// </summary>
        public string m_strDes="";
        /// <summary>
        /// 组创建人ID
        /// </summary>
        public string m_strCreatorID="";
        /// <summary>
        /// 组创建时间
        /// </summary>
        public DateTime m_dtCreate= clsBIHOrder.m_dtNullDate;
        /// <summary>
        /// 组共享标志
        /// 0 个人
        /// 1 科室
        /// </summary>
        public int m_intShareType=0;
        /// <summary>
        /// 5位短码
        /// </summary>
        public string m_strUSERCODE_VCHR="";
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strAREAID_VCHR="";
        /// <summary>
        /// 组名五笔码
        /// </summary>
        public string m_strWBCode="";
        /// <summary>
        /// 组名拼音码
        /// </summary>
        public string m_strPYCode="";
        /// <summary>
        /// 是否同时执行
        /// </summary>
        public int m_intISSAMERECIPENO_INT = 0;
    }
    #endregion
    #region 医嘱试敏
    //医嘱试敏表
    //Table 1得到GetMedicineTestName()类型的数据集存进这个类
    [Serializable]
    public class clsT_Opr_Bih_OrderFeel_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These four have no initialiser, so the strings start null, while the fields from
        /// m_strResultTypeName on start empty. Check for null before calling string methods on
        /// them.
        /// </summary>
        public string m_strORDERFEELID_CHR;
        public string m_strORDERID_CHR;
        public int m_intRESULTTYPE_INT;
        public string m_strDES_VCHR;

        
        /// <summary>
        /// A stored field, not derived from m_intRESULTTYPE_INT the way clsBIHOrder derives its
        /// status name. Whoever sets the type must set this name as well.
        /// </summary>
        public string m_strResultTypeName = "";
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strRegisterID = "";
        /// <summary>
        /// 父医嘱ID
        /// </summary>
        public string m_strParentID = "";
        /// <summary>
        /// 父医嘱名称
        /// </summary>
        public string m_strParentName = "";
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string m_strOrderName = "";

    }
    #endregion


    /// <summary>
    /// 医嘱附加补充计费信息
    /// </summary>
    [Serializable]
    public class clsOrderAttach : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Null until set, unlike the other strings here, which start empty. m_strStatusName below
        /// is also stored and does not follow m_intStatus, so update both together.
        /// </summary>
        public string m_strCreateDate;

        /// <summary>
        /// 自动编码
        /// </summary>
        public string m_strID = "";
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 创建人ID
        /// </summary>
        public string m_strCreatorID = "";
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string m_strCreatorName = "";
        /// <summary>
        /// 补充内容
        /// </summary>
        public string m_strContent = "";
        /// <summary>
        /// 状态(0提交，1执行，2作废)
        /// </summary>
        public int m_intStatus = 0;
        /// <summary>
        /// 状态名称
        /// </summary>
        public string m_strStatusName = "";
    }
}
