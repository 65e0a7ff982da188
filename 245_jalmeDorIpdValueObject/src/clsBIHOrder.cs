using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 医嘱类
	/// </summary>
    [Serializable]
    public class clsBIHOrder : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// 转换空值为DateTime.MinValue
        /// </summary>
        public static readonly DateTime m_dtNullDate = DateTime.MinValue;    //针对空值的ValueObject是没有空值的概念的

        #region 公有字段
		/// <summary>
		/// 医嘱ID
		/// </summary>
		public string m_strOrderID = "";
		/// <summary>
		/// 字典ID
		/// </summary>
		public string m_strOrderDicID = "";
		/// <summary>
		/// 医嘱分类ID
		/// </summary>
		public string m_strOrderDicCateID = "";
		/// <summary>
		/// 医嘱分类名称
		/// </summary>
		public string m_strOrderDicCateName = "";	
		/// <summary>
		/// 病人登记ID
		/// </summary>
		public string m_strRegisterID = "";
		/// <summary>
		/// 病人ID
		/// </summary>
		public string m_strPatientID = "";
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strName = "";
        // 医嘱通用名
        public string m_mednormalname_vchr = "";
		/// <summary>
		/// 医嘱名称
		/// </summary>
		public string m_strDicName = "";

		/// <summary>
		/// 规格
		/// </summary>
		public string m_strSpec = "";
		/// <summary>
		/// 频率ID
		/// </summary>
		public string m_strExecFreqID = "";
		/// <summary>
		/// 频率名称
		/// </summary>
		public string m_strExecFreqName = "";
		/// <summary>
		/// 执行频率
		/// </summary>
		public int m_intFreqTime = 0; 
		/// <summary>
		/// 频率执行天数
		/// </summary>
		public int m_intFreqDays = 0;
		/// <summary>
		/// 医嘱执行时间
		/// </summary>
		public string m_strEXECTIME_VCHR = "";
        /// <summary>
        /// 执行类别
        /// </summary>
        public int m_intExecuteType = 0; 
		/// <summary>
		/// 剂量单位
		/// </summary>
		public string m_strDosageUnit = "";
		/// <summary>
		/// 使用单位
		/// </summary>
		public string m_strUseunit = "";
		/// <summary>
		/// 取药单位
		/// </summary>
		public string m_strGetunit  = "";  
		/// <summary>
		/// 剂型ID
		/// </summary>
		public string m_strDosetypeID = "";
		/// <summary>
		/// 剂型名称
		/// </summary>
		public string m_strDosetypeName = "";

        /// <summary> 
        /// 处方号
        /// </summary>
        public int m_intRecipenNo = 0; 
		/// <summary>
		/// 处方号2
		/// </summary>
		public int m_intRecipenNo2 = 0;
		/// <summary>
		/// 剂量
		/// </summary>
		public decimal m_dmlDosage = 0;	
		/// <summary>
		/// 使用量
		/// </summary>
		public decimal m_dmlUse = 0;   
		/// <summary>
		/// 统领量
		/// </summary>
		public decimal m_dmlOneUse = 0;
		/// <summary>
		/// 取药量
		/// </summary>
		public decimal m_dmlGet = 0;     
		/// <summary>
		/// 医嘱开始日期
		/// </summary>
		public DateTime m_dtStartDate = m_dtNullDate;	   
		/// <summary>
		/// 医嘱停止日期
		/// </summary>
		public DateTime m_dtFinishDate = m_dtNullDate;     
		/// <summary>
		/// 医嘱状态
		/// </summary>
		public int m_intStatus = 0;  
		/// <summary>
		/// 是否贵重药品
		/// </summary>
		public int m_intIsRich = 0;	   
		/// <summary>
		/// 开立科室ID
		/// </summary>
		public string m_strCREATEAREA_ID = "";  
		/// <summary>
		/// 开立科室名称
		/// </summary>
		public string m_strCREATEAREA_Name = "";		  
		/// <summary>
		/// 执行科室
		/// </summary>
		public string m_strExecDeptID = "";   
		/// <summary>
		/// 执行科室名称
		/// </summary>
		public string m_strExecDeptName = "";
		/// <summary>
		/// 委托
		/// </summary>
		public string m_strEntrust = "";		   
		/// <summary>
		/// 计价类别
		/// </summary>
		public int m_intRateType = 0;	  
		/// <summary>
		/// 住院领药天数
		/// </summary>
		public int m_intOUTGETMEDDAYS_INT = 0;	   
		/// <summary>
		/// 是否重整
		/// </summary>
		public int m_intIsRepare = 0;		 
		/// <summary>
		/// 父医嘱号
		/// </summary>
		public string m_strParentID = "";   
		/// <summary>
		/// 父医嘱名称
		/// </summary>
		public string m_strParentName = "";	  
		/// <summary>
		/// 开立医嘱医生ID
		/// </summary>
		public string m_strCreatorID = "";   
		/// <summary>
		/// 开立医嘱医生
		/// </summary>
		public string m_strCreator = "";     
		/// <summary>
		/// 开立医嘱时间
		/// </summary>
		public DateTime m_dtCreatedate = m_dtNullDate;  
		/// <summary>
		/// 审核医嘱医生ID
		/// </summary>
		public string m_strPosterId = "";		  
		/// <summary>
		/// 审核医嘱医生
		/// </summary>
		public string m_strPoster = "";		  
		/// <summary>
		/// 审核医嘱时间
		/// </summary>
		public DateTime m_dtPostdate = m_dtNullDate;
		/// <summary>
		/// 登记执行医生ID
		/// </summary>
		public string m_strExecutorID = "";		  
		/// <summary>
		/// 登记执行医生
		/// </summary>
		public string m_strExecutor = "";		  
		/// <summary>
		/// 登记执行时间
		/// </summary>
		public DateTime m_dtExecutedate = m_dtNullDate;
		/// <summary>
		/// 护士停止医嘱医生ID
		/// </summary>
		public string m_strStoperID = "";		  	
		/// <summary>
		/// 护士停止医嘱医生
		/// </summary>
		public string m_strStoper = "";		
		/// <summary>
		/// 停止医嘱时间
		/// </summary>
		public DateTime m_dtStopdate = m_dtNullDate;    	   
		/// <summary>
		/// 退回医嘱医生ID
		/// </summary>
		public string m_strRetractorID = "";		   
		/// <summary>
		/// 退回医嘱医生
		/// </summary>
		public string m_strRetractor = "";		   
		/// <summary>
		/// 追回医嘱时间
		/// </summary>
		public DateTime m_dtRetractdate = m_dtNullDate;     
		/// <summary>
		/// 医嘱价格
		/// </summary>
		public decimal m_dmlPrice = 0;		  
		/// <summary>
		/// 计价项目ID
		/// </summary>
		public string m_strCHARGEITEMID_CHR = "";	   
		/// <summary>
		/// 计价项目
		/// </summary>
		public string m_strCHARGEITEMNAME_CHR = "";	 
		/// <summary>
		/// 转换系数
		/// </summary>
		public decimal m_dmlDosageRate = 1;	   
		/// <summary>
		/// 是否需要皮试
		/// </summary>
		public int m_intISNEEDFEEL = 0;	   
		/// <summary>
		/// 皮试结果
		/// </summary>
		public string m_strFEELRESULT_VCHR = "";		   
		/// <summary>
		/// 皮试阴阳性
		/// </summary>
		public int m_intFEEL_INT = 0;	   
		/// <summary>
		/// 皮试医生审核医嘱医生ID
		/// </summary>
		public string m_strASSESSORIDFOREXEC_CHR = "";  
		/// <summary>
		/// 皮试医生审核医嘱医生姓名
		/// </summary>
		public string m_strASSESSORFOREXEC_CHR = "";
		/// <summary>
		/// 皮试医生审核医嘱时间
		/// </summary>
		public string m_strASSESSORFOREXEC_DAT = "";
		/// <summary>
		/// 停止医生审核医嘱医生ID
		/// </summary>
		public string m_strASSESSORIDFORSTOP_CHR = "";
		/// <summary>
		/// 停止医生审核医嘱医生姓名
		/// </summary>
		public string m_strASSESSORFORSTOP_CHR = "";
		/// <summary>
		/// 停止医生审核医嘱时间
		/// </summary>
		public string m_strASSESSORFORSTOP_DAT = "";
		/// <summary>
		/// 修改医嘱人ID
		/// <summary>
		public string m_strChangedID_CHR = "";
		/// <summary>
		/// 修改医嘱人名称
		/// <summary>
		public string m_strChangedName_CHR = "";
		/// <summary>
		/// 医嘱变动时间
		/// <summary>
		public DateTime m_dtChanged_DAT = m_dtNullDate;
		/// <summary>
		/// 退回理由
		/// </summary>
		public string m_strBACKREASON = "";
		/// <summary>
		/// 退回人ID
		/// </summary>
		public string m_strSENDBACKID_CHR = "";
		/// <summary>
		/// 退回人
		/// </summary>
		public string m_strSENDBACKER_CHR = "";
		/// <summary>
		/// 退回医嘱时间
		/// </summary>
		public string m_strSENDBACK_DAT = "";
		/// <summary>
		/// 条码ID
		/// </summary>
		public string m_strSAMPLEID_VCHR = "";
		/// <summary>
		/// 条码名称
		/// </summary>
		public string m_strSAMPLEName_VCHR = "";
		/// <summary>
		/// 部位ID
		/// </summary>
		public string m_strPARTID_VCHR = "";
		/// <summary>
		/// 部位名称
		/// </summary>
		public string m_strPARTNAME_VCHR = "";
		/// <summary>
		/// 检验申请单号
		/// </summary>
		public string m_strLISAPPID_VCHR = "";
		/// <summary>
		/// 医保与公医标志
		/// </summary>
		public string isYB_int = "";
		/// <summary>
		/// 医嘱分组号
		/// </summary>
		public string m_strGroupId = "";
        /// <summary>
        /// 医嘱分组名称
        /// </summary>
        public string m_strZalranexTypeName = "";
        /// <summary>
        /// 是不是附属医嘱
        /// </summary>
        public int m_intIFPARENTID_INT = 0;
        /// <summary>
        /// 是否附属医嘱
        /// </summary>
        public int m_intIsSubOrderAdd = 0;
        /// <summary>
        /// 附属医嘱次数
        /// </summary>
        public int m_intATTACHTIMES_INT = 0;
        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strDOCTORID_CHR = "";		  
		/// <summary>
		/// 医生姓名
		/// </summary>
		public string m_strDOCTOR_VCHR = "";		  
        /// <summary>
        /// 医疗组ID
        /// </summary>
        public string m_strDOCTORGROUPID_CHR = "";
        /// <summary>
        /// 当前病人病区ID
        /// </summary>
        public string m_strCURAREAID_CHR = "";
        /// <summary>
        /// 当前病人病区护理单元
        /// </summary>
        public string m_strCURNURSEUNIT_VCHR = String.Empty;
        /// <summary>
        /// 当前病人病区名称
        /// </summary>
        public string m_strCURAREAName = "";
        /// <summary>
        /// 当前病人病区床位ID
        /// </summary>
        public string m_strCURBEDID_CHR = "";		  
		/// <summary>
		/// 当前病人病区床位名称
		/// </summary>
		public string m_strCURBEDName = "";
		/// <summary>
		/// 删除医生ID
		/// </summary>
		public string m_strDELETERID_CHR = "";
		/// <summary>
		/// 删除医生姓名
		/// </summary>
		public string m_strDELETERNAME_VCHR = "";
		/// <summary>
		/// 删除时间
		/// </summary>
		public string m_strDELETE_DAT = "";	
		/// <summary>
		/// 备注
		/// </summary>
		public string m_strREMARK_VCHR = "";	
		/// <summary>
		/// 检验申请单位
		/// </summary>
		public string m_strLISAPPLYUNITID_CHR = "";        
		/// <summary>
		/// 检验申请类型
		/// </summary>
		public string m_strAPPLYTYPEID_CHR = "";
        /// <summary>
        /// 收费产生医生组
        /// </summary>
        public string m_strCHARGEDOCTORGROUPID = "";
        /// <summary>
        /// 住院流水号
        /// </summary>
        public string m_strInpatientID = "";
        /// <summary>
        /// 医嘱代码
        /// </summary>
        public string m_strOrderDicUserCode = string.Empty;
        /// <summary>
        /// 医嘱药房ID
        /// </summary>
        public string m_strStoreID = string.Empty;
        /// <summary>
        /// 医嘱时间（与药师确认）
        /// </summary>
        public string m_strExeTime = string.Empty;
        /// <summary>
        /// 最后下达时间
        /// <summary>
        public DateTime m_dtmLastPutDate = DateTime.MinValue;
        /// <summary>
        /// 出院日期
        /// <summary>
        public DateTime m_dtmOutHjalririaDate = DateTime.MinValue;
        /// <summary>
        /// 中草药主医嘱
        /// <summary>
        public string m_strCMHMainOrderId = string.Empty;
        /// <summary>
        /// 中草药类型
        /// <summary>
        public int m_intCMHType = -1;
        /// <summary>
        /// 中草药配方
        /// <summary>
        public string m_strCMHAssortment = string.Empty;
        /// <summary>
        /// 中草药特殊要求
        /// <summary>
        public string m_strCMHSpecialRequest = string.Empty;
        /// <summary>
        /// 收费标记 0，可以收费；1，收费标记；2，通用名可以收费
        /// <summary>
        public int m_intChargeFlag = 0;
		/// <summary>
		/// 医嘱执行周期:活检未病理天数
		/// <summary>
        public string m_strJYL = "";
        /// <summary>
        /// 是否需要警示
        /// 1-需要警示
        /// 0-不需要警示
        /// -1-没有说明
        /// <summary>
        public int m_intWarn = -1;
        /// <summary>
        /// 每天 次数:用于婴儿营养液名录
        /// <summary>
        public string m_strTimesPerDay = "";
        /// <summary>
        ///   检验类型
        /// <summary>
        public string m_strCheckType = "";
        /// <summary>
        /// 签名数据
        /// </summary>
        public byte[] SIGN_GRP;
        /// <summary>
        /// 签名标志
        /// </summary>
        public int SIGN_INT;
        /// <summary>
        /// These three have no initializer, so each starts at 0. A stored 0 looks the same as a
        /// value that was never set.
        /// </summary>
        public int m_intOPERATION_INT;
        public int m_intCHARGE_INT;
        public int m_intTYPE_INT;
        /// <summary>
        /// 包装量
        /// </summary>
        public decimal m_dmlPACKQTY_DEC;
        /// <summary>
        /// 是否允许记账
        /// </summary>
        public int m_intIPCHARGEFLG_INT;
        /// <summary>
        /// 门诊是否自动记费
        /// </summary>
        public int m_intOPChargeFlag_int;
        /// <summary>
        /// Until set, these read as 0, false and 0.
        /// </summary>
        public int m_intSOURCETYPE_INT;
        public bool m_blnMedinceFlag;
        public int m_intOPUnitFlag;
        /// <summary>
        /// 医疗项目是否打包
        /// </summary>
        public int m_intPieceFlag;
        /// <summary>
        /// None of these flag fields has an initializer, so each starts at 0 when the order is
        /// built.
        /// </summary>
        public int m_intOutHjalririaType;
        public int m_intCMHFlags;
        public int m_intModifyFlags;
        public int m_intDWLK;
        public int m_intDM;
        public int m_intOppugnFlag;
        public int m_intCFZL;
        public int m_intMultiProduction;
        public int m_intOrderCheckage_int;
        public int m_intStopOrderCheckStatus_int;
        /// <summary>
        /// 路径状态
        /// </summary>
        public int m_intCpStatus;
        /// <summary>
        /// m_intISClinical, limitNum and intContainYBLimitItem all start at 0.
        /// </summary>
        public int m_intISClinical;
        public int limitNum;
        public int intContainYBLimitItem;
        /// <summary>
        /// Unlike most int flags in this class, this one and m_intIsPrint start at 1. A new order
        /// has both set until a caller clears them.
        /// </summary>
        public int m_intIsDJ = 1;
        public int m_intIsPrint = 1;
        /// <summary>
        /// 总量
        /// </summary>
        public decimal m_dmlTotal = 1;
        /// <summary>
        /// 总量单位
        /// </summary>
        public string m_strTotalUnit = string.Empty;
        /// <summary>
        /// The string fields from here on start as empty text, not null. Callers may trim or
        /// compare them without a null check unless one is later assigned null.
        /// </summary>
        public string m_strMedicinestdid = "";
        /// <summary>
        /// This starts at 1, not 0. It is a separate field from m_intExecuteType.
        /// </summary>
        public int m_intOrderType = 1;
        public string m_strSymptom_vchr = "";
        public string m_strDiagnose_vchr = "";
        public string m_strBodyTrait_vchr = "";
        public string m_strOldCheckResult_vchr = "";
        public string m_strCheckRemark_vchr = "";
        public string m_strMgrdcode_vchr = "";
        public string m_strItemid_chr = "";
        public string strShiying = "";
        /// <summary>
        /// 删除原因
        /// </summary>
        public string m_strDeleteReason = "";
        /// <summary>
        /// clsBIHOrderDic has a field with the same name, but this class copies nothing from a
        /// dictionary entry.
        /// </summary>
        public string m_strMEDICINEID_CHR = "";
        public string m_strCLINORDERID = string.Empty;
        /// <summary>
        /// These three also exist under the same names on clsBIHOrderDic. Filling them from there
        /// is left to the caller.
        /// </summary>
        public string m_strYiBaoLimit = "";
        public string m_strNewRuralflag = "";
        public string m_strSouthrailFlag = "";
        public string m_strCPOrderseq = string.Empty;
        public string m_strCnid = string.Empty;
        public string m_strIsanaesthesia = string.Empty;
        /// <summary>
        /// These have the same names as limitdrug and msstate on clsBIHOrderDic, and nothing here
        /// copies between them.
        /// </summary>
        public string limitdrug = string.Empty;
        public string msstate = string.Empty;
        /// <summary>
        /// This string sits beside the int m_intIsPrint, and this class does not keep the two in
        /// step.
        /// </summary>
        public string m_strIsPrint = string.Empty;
        /// <summary>
        /// This is held as a string, not a DateTime, so the m_dtNullDate rule for empty dates does
        /// not apply to it.
        /// </summary>
        public string m_datOrderPrint = string.Empty;
        public string m_strJNYBzfbl = string.Empty;
        public string InsTreatment = string.Empty;
        public string SelfPayRatioInstru = string.Empty;
        public string InsuranceFlag = string.Empty;
        /// <summary>
        /// clsBIHPatientInfo has a field with the same name, but the order keeps its own separate
        /// value.
        /// </summary>
        public string m_strInsuranceId = string.Empty;
        #endregion

        #region 公有属性
        /// <summary>
        /// 执行类别名称
        /// </summary>
        public string m_strExecuteTypeName
        {
            // The name is worked out on every read and never stored, so it always matches
            // m_intExecuteType. 1 gives 长期 (long-term), 2 gives 临时 (temporary) and 3 gives 带药
            // (take-home).
            get
            {
                string strTypeName = "";
                switch (m_intExecuteType)
                {
                    case 1:
                        strTypeName = "长期";
                        break;
                    case 2:
                        strTypeName = "临时";
                        break;
                    case 3:
                        strTypeName = "带药";
                        break;
                    // Any other code, including the initial 0, gives an empty name. An unset type
                    // shows blank instead of throwing.
                    default:
                        strTypeName = "";
                        break;
                }
                return strTypeName;
            }
        }
        /// <summary>
        /// 医嘱状态名称
        /// </summary>
        public string m_strStatusName
        {
            // The name is worked out on every read from m_intStatus. The codes are -1 voided, 0
            // new, 1 submitted, 2 executing, 3 stopped, 4 reorganised, 5 reviewed and submitted, 6
            // review stopped and 7 returned.
            get
            {
                string strStatusName = "";
                switch (m_intStatus)
                {
                    // -1 is the only negative code handled here; any other negative falls to the
                    // default branch.
                    case -1:
                        strStatusName = "作废";
                        break;
                    // 0 is also the field's initial value, so a freshly built order shows as new.
                    case 0:
                        strStatusName = "新开";
                        break;
                    case 1:
                        strStatusName = "提交";
                        break;
                    case 2:
                        strStatusName = "执行";
                        break;
                    case 3:
                        strStatusName = "停止";
                        break;
                    case 4:
                        strStatusName = "重整";
                        break;
                    case 5:
                        strStatusName = "已审核提交";
                        break;
                    case 6:
                        strStatusName = "审核停止";
                        break;
                    case 7:
                        strStatusName = "退回";
                        break;
                    // A status code with no case here displays as an empty name. A new status code
                    // needs its own case before it can be shown.
                    default:
                        strStatusName = "";
                        break;
                }
                return strStatusName;
            }
        }
        #endregion
    }
}
