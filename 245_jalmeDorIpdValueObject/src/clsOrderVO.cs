using System;

namespace jalmeDor.Ipd.ValueObject
{

	#region clsT_Opr_Bih_Temfororder_VO
	/// <summary>
	/// clsT_Opr_Bih_Temfororder_VO
	/// </summary>
	[Serializable]
	public class clsT_Opr_Bih_Temfororder_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Temporary order row. Like the classes around it, it carries its own [Serializable]
		/// attribute, since the attribute is not inherited.
		/// </summary>
		public clsT_Opr_Bih_Temfororder_VO()
		{
		}
    
		/// <summary>
		/// 临时医嘱Id
		/// </summary>
		public string m_strID_CHR;
		/// <summary>
		/// 病人
		/// </summary>
		public string m_strPATIENTID_CHR;
		/// <summary>
		/// 病人名称
		/// </summary>
		public string m_strPATIENTNAME_CHR;
		/// <summary>
		/// 住院次数
		/// </summary>
		public string m_strREGISTERID_CHR;
		/// <summary>
		/// 麻醉单头表ID
		/// </summary>
		public string m_strMAZUI_CHR;
		/// <summary>
		/// 审核状态
		/// </summary>
		public float m_fltPSTATUS_CHR;
		/// <summary>
		/// 描述
		/// </summary>
		public string m_strDESC_VCHR;
	}

	#endregion
	#region clsT_bse_bih_orderdic_execdept_VO
	/// <summary>
	/// clsT_bse_bih_orderdic_execdept_VO
	/// </summary>
    [Serializable]
    public class clsT_bse_bih_orderdic_execdept_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Links an order dictionary item to an executing department. The strings start empty and
		/// m_intFlag starts at 1, so a new row counts as 1-正常 until it is set to 0.
		/// </summary>
		public clsT_bse_bih_orderdic_execdept_VO()
		{
		}
    
		/// <summary>
		/// 医院代码
		/// </summary>
		public string m_strHjalririaId = string.Empty;
		/// <summary>
		/// 医院名称
		/// </summary>
		public string m_strHjalririaName = string.Empty;
		/// <summary>
		/// 医嘱字典ID
		/// </summary>
		public string m_strOrderdicId = string.Empty;
		/// <summary>
		/// 医嘱字典名称
		/// </summary>
		public string m_strOrderdicName = string.Empty;
		/// <summary>
		/// 执行科室ID
		/// </summary>
		public string m_strExecdeptId = string.Empty;
		/// <summary>
		/// 执行科室名称
		/// </summary>
		public string m_strExecdeptName = string.Empty;
		/// <summary>
		/// 状态 1-正常 0-停用
		/// </summary>
		public int m_intFlag = 1;
	}
	#endregion
	#region clsT_opr_bih_orderexecute_VO
    
	/// <summary>
	/// clsT_opr_bih_orderexecute_VO
	/// </summary>
    [Serializable]
    public class clsT_opr_bih_orderexecute_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Execution record. No field has an initializer, so strings are null and ints are 0 until
		/// set, and a 0 flag cannot be told apart from an unset one.
		/// </summary>
		public clsT_opr_bih_orderexecute_VO()
		{
		}
    
		public string m_strORDEREXECID_CHR;
		public string m_strORDERID_CHR;
		public string m_strCREATORID_CHR;
		public string m_strCREATOR_CHR;
		public string m_strCREATEDATE_DAT;
		/// <summary>
		/// Held as an int, unlike the date fields next to it, which are strings.
		/// </summary>
		public int m_intEXECUTETIME_INT;
		public string m_strEXECUTEDATE_VCHR;
		/// <summary>
		/// The four IS* fields below are plain ints. Nothing here limits them to 0 and 1.
		/// </summary>
		public int m_intISCHARGE_INT;
		public int m_intISINCEPT_INT;
		public int m_intISFIRST_INT;
		public int m_intISRECRUIT_INT;
		public int m_intSTATUS_INT;
		public string m_strOPERATORID_CHR;
		public string m_strOPERATOR_CHR;
		public string m_strDEACTIVATORID_CHR;
		public string m_strDEACTIVATOR_CHR;
		public string m_strDEACTIVATE_DAT;
	}
	#endregion
	#region clsT_opr_bih_order_VO
    
	/// <summary>
	/// clsT_opr_bih_order_VO
	/// </summary>
    [Serializable]
    public class clsT_opr_bih_order_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Order record. Only m_strStatusName is computed; every other member is a plain field. All
		/// dates are strings that the caller must parse.
		/// </summary>
		public clsT_opr_bih_order_VO()
		{
		}
    
		public string m_strORDERID_CHR;
		public string m_strORDERDICID_CHR;
		public string m_strREGISTERID_CHR;
		public string m_strPATIENTID_CHR;
		public int m_intEXECUTETYPE_INT;
		public int m_intRECIPENO_INT;
		public string m_strNAME_VCHR;
		public string m_strSPEC_VCHR;
		public string m_strEXECFREQID_CHR;
		/// <summary>
		/// Dosage and the get quantity are double, so decimal amounts such as 0.1 are stored
		/// approximately. Round them before comparing or printing.
		/// </summary>
		public double m_dblDOSAGE_DEC;
		public string m_strEXECFREQNAME_CHR;
		public string m_strDOSAGEUNIT_CHR;
		public double m_dblGET_DEC;
		public string m_strUSEUNIT_CHR;
		public string m_strGETUNIT_CHR;
		public string m_strDOSETYPEID_CHR;
		public string m_strDOSETYPENAME_CHR;
		/// <summary>
		/// The start, finish and the other date fields below are text, so a malformed value only
		/// fails when it is parsed.
		/// </summary>
		public string m_strSTARTDATE_DAT;
		public string m_strFINISHDATE_DAT;
		public string m_strEXECDEPTID_CHR;
		public string m_strEXECDEPTNAME_CHR;
		public string m_strENTRUST_VCHR;
		public string m_strPARENTID_CHR;
		/// <summary>
		/// This field drives m_strStatusName. Its default of 0 makes a new instance report "新建".
		/// </summary>
		public int m_intSTATUS_INT;
		public string m_strCREATORID_CHR;
		public string m_strCREATOR_CHR;
		public string m_strCREATEDATE_DAT;
		public string m_strPOSTERID_CHR;
		public string m_strPOSTER_CHR;
		public string m_strPOSTDATE_DAT;
		public string m_strEXECUTORID_CHR;
		public string m_strEXECUTOR_CHR;
		public string m_strEXECUTEDATE_DAT;
		public string m_strSTOPERID_CHR;
		public string m_strSTOPER_CHR;
		public string m_strSTOPDATE_DAT;
		public string m_strRETRACTORID_CHR;
		public string m_strRETRACTOR_CHR;
		public string m_strRETRACTDATE_DAT;
		public string m_strASSESSORIDFOREXEC_CHR;
		public string m_strASSESSORFOREXEC_CHR;
		public string m_strASSESSORFOREXEC_DAT;
		public string m_strASSESSORIDFORSTOP_CHR;
		public string m_strASSESSORFORSTOP_CHR;
		public string m_strASSESSORFORSTOP_DAT;
		public int m_intISRICH_INT;
		/// <summary>
		/// 执行频率类型
		/// </summary>
		public int m_intRATETYPE_INT;
		/// <summary>
		/// 是否补录特殊医嘱
		/// </summary>
		public int m_intISREPARE_INT;
        /// <summary>
        /// 药品的使用量
        /// </summary>
        public double m_dblUSE_DEC;
        /// <summary>
        /// 退回原因
        /// </summary>
        public string m_strBACKREASON;
        /// <summary>
        /// 退回人
        /// </summary>
        public string m_strSENDBACKID_CHR;
        /// <summary>
        /// 退回人姓名
        /// </summary>
        public string m_strSENDBACKER_CHR;
        /// <summary>
        /// 退回时间
        /// </summary>
        public string m_strSENDBACK_DAT;
        /// <summary>
        /// Read-only display name worked out from m_intSTATUS_INT on every read. Nothing is cached,
        /// so a change to the status shows in the name at once. Only the codes -1 to 7 have names.
        /// </summary>
        public string m_strStatusName
        {
            get
            {
                string tStatusName = "";
                switch (m_intSTATUS_INT)
                {
                    // -1 is the only negative code that has a name.
                    case -1:
                        tStatusName = "作废";
                        break;
                    case 0:
                        tStatusName = "新建";
                        break;
                    case 1:
                        tStatusName = "提交";
                        break;
                    case 2:
                        tStatusName = "执行";
                        break;
                    case 3:
                        tStatusName = "停止";
                        break;
                    case 4:
                        tStatusName = "重整";
                        break;
                    case 5:
                        tStatusName = "已审核提交";
                        break;
                    case 6:
                        tStatusName = "审核停止";
                        break;
                    case 7:
                        tStatusName = "退回";
                        break;
                    // Any other code, such as 8 or -2, gives an empty string and never null.
                    default:
                        tStatusName = "";
                        break;
                }
                return tStatusName;
            }
        }
	}
	#endregion
	#region clsT_aid_bih_ordergroup_VO
    
	/// <summary>
	/// clsT_aid_bih_ordergroup_VO
	/// </summary>
    [Serializable]
    public class clsT_aid_bih_ordergroup_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Order group header. Its detail rows are held in m_objGroupVoList.
		/// </summary>
		public clsT_aid_bih_ordergroup_VO()
		{
		}
    
		/// <summary>
		/// The string fields start as "", while the two ints start at 0.
		/// </summary>
		public string m_strGROUPID_CHR="";
		public string m_strNAME_CHR="";
		public string m_strDES_VCHR="";
		public string m_strCREATORID_CHR="";
		public string m_strCREATEDATE_DAT="";
		public string m_strUSERCODE_VCHR="";
		public string m_strAREAID_VCHR="";
		public int m_intSHARETYPE_INT;
		public string m_strWBCODE_CHR="";
		public string m_strPYCODE_CHR="";
		public int m_intISSAMERECIPENO_INT;
		
		public string m_strCreatorName="";
		/// <summary>
		/// Has no initializer, so it is null, not an empty array, until assigned. Check it for null
		/// before looping over it.
		/// </summary>
		public clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVoList;
		/// <summary>
		/// 医嘱类别
		/// </summary>
		public string m_strOrderCateId="";
	}
	#endregion
	#region clsT_aid_bih_orderexclude_VO
    
	/// <summary>
	/// clsT_aid_bih_orderexclude_VO
	/// </summary>
    [Serializable]
    public class clsT_aid_bih_orderexclude_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Exclusion rule between order items or groups.
		/// </summary>
		public clsT_aid_bih_orderexclude_VO()
		{
		}
    
		/// <summary>
		/// The only string field here without an initializer, so it stays null while the others
		/// start as "".
		/// </summary>
		public string m_strEXCULDEID_CHR;
        public string m_strORDERDICID_CHR = "";
        public string m_strGROUPID_CHR = "";
		public string m_strEXCULDEDICID_CHR="";
		/// <summary>
		/// 排除组合医嘱
		/// </summary>
		public string m_strEXCLUDGROUPID_CHR="";
		/// <summary>
		/// Plain int with no listed values. The two ints after it also default to 0, which their
		/// lists read as 饮食医嘱 and 0-非药品项目. An untouched rule therefore looks like a diet, non-drug
		/// rule.
		/// </summary>
		public int m_intEXCLUDETYPE_INT;
		/// <summary>
		/// 住院一级医嘱限制要求
		/// 0-饮食医嘱
		/// 1-护理医嘱
		/// 2-候诊医嘱
		/// 3-检查医嘱
		/// 4-其他医嘱
		/// 5-检验医嘱
		/// 6-病理医嘱
		/// 7-治疗医嘱
		/// 8-药品医嘱
		/// 9－转归医嘱
		/// 10-麻醉医嘱
		/// 11-输血医嘱
		/// 12-手术医嘱
		/// </summary>
		public int m_intTYPE3EXCLUDETYPE_INT;
		/// <summary>
		/// 医嘱类型控制依据
		/// 0-非药品项目
		/// 1-药品项目
		/// </summary>
		public int m_intACTIVETYPE_INT;

		
		public string m_strOrderdicName="";
		public string m_strGroupName="";
		public string m_strExculdedicName="";
		/// <summary>
		/// 排除组合医嘱
		/// </summary>
		public string m_strExcludGroupName="";
		/// <summary>
		/// Display names for the two coded ints above. Nothing in this class keeps them in step
		/// with those codes.
		/// </summary>
		public string m_strType3ExcludeTypeName="";
		public string m_strActiveTypeName="";
        /// <summary>
        /// 最大剂量
        /// </summary>
        public string m_strMAXDOSAGE_INT = "";
		/// <summary>
		/// 限制用法
		/// </summary>
        public string m_strUSAGEIDS_VCHR = "";
	}
	#endregion
	#region clsT_aid_bih_ordergroup_detail_VO
    
	/// <summary>
	/// clsT_aid_bih_ordergroup_detail_VO
	/// </summary>
    [Serializable]
    public class clsT_aid_bih_ordergroup_detail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Detail row of an order group. Most strings start as "", and the ints default to 0.
		/// </summary>
		public clsT_aid_bih_ordergroup_detail_VO()
		{
		}

        public string m_strDETAILID_CHR="";
		public string m_strGROUPID_CHR="";
		public string m_strORDERDICID_CHR="";
		public string m_strFREQID_CHR="";

		public string m_strExecFreqName="";
		/// <summary>
		/// The dosage, use and get amounts are float, about 7 significant digits. Price, one-use
		/// and pack quantity further down are decimal, so an explicit conversion is needed when
		/// mixing them.
		/// </summary>
		public float m_fltDOSAGE_DEC;
		/// <summary>
		/// Has no initializer, so it is null while the other unit fields start as "".
		/// </summary>
		public string m_strDOSAGEUNIT_CHR;
		public float m_fltUSE_DEC;
		public string m_strUSEUNIT_CHR="";
		public float m_fltGET_DEC;
		public string m_strGETUNIT_CHR="";
		public string m_strDOSETYPE_CHR="";
		public string m_strDosetypeName="";
		public int m_intISRICH_INT;
		public string m_strENTRUST_VCHR="";
		public string m_strPARENTID_CHR="";
		public int m_intIFPARENTID_INT;

		public string m_strGroupName="";
		public string m_strOrderdicName="";
		public string m_strFreqName="";
		public int m_intEXECUTETYPE_INT;
		public string m_strParentName="";

		public string m_strSAMPLEID_VCHR="";
		public string m_strSAMPLEName_VCHR="";
		public string m_strPARTID_VCHR="";
		public string m_strPARTNAME_VCHR="";

		/// <summary>
		/// Plain ints that default to 0.
		/// </summary>
		public int m_intOUTGETMEDDAYS_INT;
		public int m_intATTACHTIMES_INT;

        public string m_strOrderDicCateID = "";
		public string m_strOrderDicCateName="";
        /// <summary>
        /// 领取数量，用于记账点的显示
        /// </summary>
        public int m_intRecipenNo;

        /// <summary>
        /// 规格
        /// </summary>
        public string m_strItemspec_vchr = "";
        /// <summary>
        /// 医嘱类型
        /// t3表医保类型
        /// </summary>
        public string m_strZalranexTypeName = "";
        /// <summary>
        /// 医嘱类型名称
        /// </summary>
        public string m_strOrderName = "";
        /// <summary>
        /// 医嘱类型
        /// tbaseinfo表医保类型
        /// </summary>
        public int m_intRateType;

        /// <summary>
        /// 药品单价
        /// </summary>
        public decimal m_dmlPrice;
        /// <summary>
        /// m_intISNEEDFEEL
        /// </summary>
        public int m_intISNEEDFEEL;

        /// <summary>
        /// 剂量
        /// </summary>
        public decimal m_dmlOneUse;

        /// <summary>
        /// 药品是否限领。（0-标示按照领取数量和剂量算。）
        /// </summary>
        public int m_intIPNOQTYFLAG_INT;
        /// <summary>
        /// 医嘱停用标志
        /// </summary>
        public int m_intOrderDicStop;
        /// <summary>
        /// 医嘱收费标志
        /// </summary>
        public int m_intIPChargeflag;
        /// <summary>
        /// 药剂包装的数量（负数表示）
        /// </summary>
        public decimal m_dclPackQty;

        /// <summary>
        /// 中心ID
        /// </summary>
        public string m_strExecDeptID = string.Empty;
        /// <summary>
        /// 执行时间
        /// </summary>
        public string m_strExecTime = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemark = string.Empty;
        /// <summary>
        /// 临床路径医嘱序号
        /// </summary>
        public string m_strCPOrderseq = string.Empty;

        /// <summary>
        ///CN_ID
        /// </summary>
        public string m_strCnid = string.Empty;

        /// <summary>
        /// 麻醉药
        /// </summary>
        public string m_strIsanaesthesia = string.Empty;

        public string m_strClassName = string.Empty;//药品分类描述

        /// <summary>
        /// Starts as string.Empty.
        /// </summary>
        public string m_strMEDICINEID_CHR = string.Empty;
        /// <summary>
        /// 限制性用药
        /// </summary>
        public int m_intISClinical; //0正常用药 2限制应用 3非药品（his同步）
        /// <summary>
        /// 储谅限定
        /// </summary>
        public string limitdrug = string.Empty; 
        /// <summary>
        /// 医嘱的执行/停止状态
        /// </summary>
        public string msstate = string.Empty;
	}
	#endregion
	#region clsT_Bse_UsageType_Vo
	/// <summary>
	/// 字典使用方法
	/// </summary>
	[Serializable]
	public class clsT_Bse_UsageType_Vo:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 药物使用方法
		/// </summary>
		public string m_strUSAGEID_CHR;
		/// <summary>
		/// 药物使用方法
		/// </summary>
		public string m_strUSAGENAME_VCHR;
        /// <summary>
        /// 医院编码
        /// </summary>
        public string m_strUSERCODE_CHR;
	}
	#endregion

	#region clsT_Bse_Bed_VO
	/// <summary>
	/// Bed record. Strings without an initializer are null, while the name fields further down
	/// start as "" or string.Empty.
	/// </summary>
	[Serializable]
	public class clsT_Bse_Bed_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public clsT_Bse_Bed_VO()
		{
		}

		/// <summary>
		/// 病人选择床位标志
		/// </summary>
		public string m_strFlag;
		/// <summary>
		/// 床位ID
		/// </summary>
		public string m_strBEDID_CHR;
		/// <summary>
		/// 病区ID
		/// </summary>
		public string m_strAREAID_CHR;
		/// <summary>
		/// 床位编码
		/// </summary>
		public string m_strCODE_CHR;
		/// <summary>
		/// 床号
		/// </summary>
		public int m_intBED_NO;
		/// <summary>
		/// 床位状态
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 床住金额
		/// </summary>
		public double m_dblRATE_MNY;
		/// <summary>
		/// 床住费名称
		/// </summary>
		public string m_strBedchargeName;
		/// <summary>
		/// 性别类型
		/// </summary>
		public int m_intSEX_INT;
		/// <summary>
		/// 床位类型
		/// </summary>
		public int m_intCATEGORY_INT;
		/// <summary>
		/// 空调费用
		/// </summary>
		public double m_dblAIRRATE_MNY;
		/// <summary>
		/// 空调费用名称
		/// </summary>
		public string m_strAirChanrgeName;
		/// <summary>
		/// 项目ID
		/// </summary>
		public string m_strCHARGEITEMID_CHR;
		/// <summary>
		/// 冲空调项目ID
		/// </summary>
		public string m_str_AIRCHARGEITEMID_CHR;
		/// <summary>
		/// 冲空调类型
		/// </summary>
		public int m_intAIRCHARGEFLG;
		/// <summary>
		/// 用于标示床位使用时的科室和默认科室是否一致
		/// </summary>
		public long m_lngDifferentDeptFlag;

		/// <summary>
		/// The four m_strGet* properties only return the matching field and have no setter, so
		/// writes must go to the field itself. m_strBEDID_CHR has no initializer and is returned as
		/// null until set.
		/// </summary>
		public string m_strGetBedID
		{
			get
			{
				return m_strBEDID_CHR;
			}
		}
		public string m_strGetBedCODE
		{
			get
			{
				return m_strCODE_CHR;
			}
		}
		/// <summary>
		/// Returns m_strDefaultDeptName, which starts as string.Empty, so the result is non-null
		/// unless null has been assigned.
		/// </summary>
		public string m_strGetDefaultDeptName
		{
			get
			{
				return m_strDefaultDeptName;
			}
		}
		/// <summary>
		/// Returns m_strDefaultDeptID, which also starts as string.Empty.
		/// </summary>
		public string m_strGetDefaultDeptId
		{
			get
			{
				return m_strDefaultDeptID;
			}
		}


		/// <summary>
		/// 病情名称
		/// </summary>
		public string m_strAreaName="";
		/// <summary>
		/// 床位状态名称
		/// </summary>
		public string m_strStatusName="";
		/// <summary>
		/// 床位类型
		/// </summary>
		public string m_strCategoryName="";
		/// <summary>
		/// 性别类型
		/// </summary>
		public string m_strSexName="";
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strPatientName="";
		/// <summary>
		/// 病人性别
		/// </summary>
		public string m_strPatientSex="";
		/// <summary>
		/// 病人住院ID
		/// </summary>
		public string m_strINPATIENTID_CHR="";
		/// <summary>
		/// 床位默认科ID
		/// </summary>
        public string m_strDefaultDeptID = string.Empty;
		/// <summary>
		/// 床位默认科名称
		/// </summary>
		public string m_strDefaultDeptName=string.Empty;
		/// <summary>
		/// 护理单元
		/// </summary>
		public string m_strNurseunitID="";
		/// <summary>
		/// 护理单元名称
		/// </summary>
		public string m_strNurseunitName="";
        /// <summary>
        /// 操作人 
        /// </summary>
        public string m_strCreatorID = string.Empty;


	}

	#endregion 

	#region clsT_Opr_Bih_Register_VO
    
	/// <summary>
	/// clsT_Opr_Bih_Register_VO
	/// </summary>
	[Serializable]
	public class clsT_Opr_Bih_Register_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Admission record. Unset ints are 0, and several lists below read 0 as a real value:
		/// m_intSTATE_INT 0 is 无手术, m_intPSTATUS_INT 0 is 无, and m_intINPATIENTNOTYPE_INT 0 is 正常.
		/// m_intSTATUS_INT 0 matches none of -1, 1, 3 or 5.
		/// </summary>
		public clsT_Opr_Bih_Register_VO()
		{
		}
    
		/// <summary>
		/// 住院ID
		/// </summary>
		public string m_strREGISTERID_CHR;
		/// <summary>
		/// 病人ID
		/// </summary>
		public string m_strPATIENTID_CHR;
		/// <summary>
		/// 病人标识
		/// </summary>
		public int m_intISBOOKING_INT;
		/// <summary>
		/// 住院号
		/// </summary>
		public string m_strINPATIENTID_CHR;
		/// <summary>
		/// 住院日期时间
		/// </summary>
		public string m_strINPATIENT_DAT;
		/// <summary>
		/// 科室ID
		/// </summary>
		public string m_strDEPTID_CHR;
		/// <summary>
		/// 病区ID
		/// </summary>
		public string m_strAREAID_CHR;
		/// <summary>
		/// 床位ID
		/// </summary>
		public string m_strBEDID_CHR;
		/// <summary>
		/// 住院类型
		/// </summary>
		public int m_intTYPE_INT;
		/// <summary>
		/// 诊断
		/// </summary>
		public string m_strDIAGNOSE_VCHR;
		/// <summary>
		/// 限价额度
		/// </summary>
		public double m_dblLIMITRATE_MNY;
		/// <summary>
		/// 住院次数
		/// </summary>
		public int m_intINPATIENTCOUNT_INT;
		/// <summary>
		/// 手术状况（必输）
		/// 0	无手术
		/// 1	已手术
		/// 2	将手术
		/// 3	停手术
		/// </summary>
		public int m_intSTATE_INT;
        /// <summary>
        /// Pregnancy state as a plain int. This class lists no values for it.
        /// </summary>
        public int m_intMatnStas;//孕产状态
		/// <summary>
		/// 状态
		/// -1	作废
		/// 1	正常
		/// 3	已有医嘱
		/// 5	做病案预交金输入
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 操作人
		/// </summary>
		public string m_strOPERATORID_CHR;
		/// <summary>
		/// 修改日期
		/// </summary>
		public string m_strMODIFY_DAT;
		/// <summary>
		/// 医保审批状态
		/// 0	无
		/// 1	待批
		/// 2	已批
		/// </summary>
		public int m_intPSTATUS_INT;
		/// <summary>
		/// 住院性质
		/// 0	正常
		/// 1	初产妇
		/// </summary>
		public int m_intINPATIENTNOTYPE_INT;
		/// <summary>
		/// 外部检查标志
		/// </summary>
		public string m_intISFROMCLINIC;
		/// <summary>
		/// 临床路径标志
		/// 0不进入临床路径
		/// 1进入临床路径
		/// </summary>
		public string m_strCLINICSAYPREPAY;
		/// <summary>
		/// 支付类型
		/// </summary>
		public string m_strPAYTYPEID_CHR;
		public string m_strRELATEREGISTERID_CHR;
        /// <summary>
        /// 孕产记录
        /// </summary>
        public int m_intBORNNUM_INT;
		/// <summary>
		/// MIS门诊号
		/// </summary>
		public string m_strEXTENDID_VCHR;
		/// <summary>
		/// 护理级别
		/// </summary>
		public string m_strNurseOrderdic;
		/// <summary>
		/// 饮食标准
		/// </summary>
		public string m_strEatOrderdic;
		/// <summary>
		/// 急危重症
		/// </summary>
		public int m_intDiseaseType;
		/// <summary>
		///信用额度
		/// </summary>
		public double m_dblOverDraft;
		/// <summary>
		/// 卫生统计的OLD病人
		/// </summary>
		public int m_intOLDSysCount;//老系统已使用住院次数（添加语句要调整）
		/// <summary>
		/// 记账卡号（放射使用）
		/// </summary>
		public string m_strPatientJYDJH;
		/// <summary>
		/// 预交金余额
		/// </summary>
		public double m_dblPreMoney;
		/// <summary>
		/// 证件号码
		/// </summary>
        public string m_strDISTRICT_VCHR;
        public int m_intFeeStatus;
		/// <summary>
		/// 入院目的
		/// </summary>
        public string m_strInhosPurpose;
		/// <summary>
		/// 医保类型
		/// </summary>
        public string m_strYBType;
		/// <summary>
		/// 疾病诊断
		/// </summary>
        public string m_strDisesase_vchr;
		/// <summary>
		/// 出院去向
		/// </summary>
        public int m_intOutHjalririaType;
		/// <summary>
		/// 是否允许再次住院
		/// </summary>
        public bool m_blnCanInhjalririaAgain;
        public int m_intAccidentType;
        /// <summary>
        /// 血透患者标识
        /// </summary>
        public int m_intHemodialysis;
        /// <summary>
        /// An int, so fractional weights cannot be held here.
        /// </summary>
        public int m_intWeight;
       



        #region 名称


        /// <summary>
        /// Display names for the IDs above. They start as "" and this class does not keep them in
        /// step with those IDs.
        /// </summary>
        public string m_strDeptName="";
        public string m_strAreaName="";
        public string m_strBedNo="";
        public string m_strOperatorName="";
        public string m_strTypeName="";
        public string m_strPstatusName="";



		#region 名称，编码

		/// <summary>
		/// 主治医生/副主治医生
		/// </summary>
		public string m_strCASEDOCTOR_CHR = "";

		/// <summary>
		/// 主治医生/副主治医生
		/// </summary>
		public string m_strdoctname = "";

		/// <summary>
		/// 病例属性说明
		/// </summary>
		public string DES_VCHR = "";

		/// <summary>
		/// 门诊医师
		/// </summary>
		public string m_strMZDOCTOR_CHR = "";

		/// <summary>
		/// 门诊诊断
		/// </summary>
		public string m_strMZDIAGNOSE_VCHR = "";

		/// <summary>
		///门诊医师姓名
		/// </summary>
		public string m_stroutdoctorname = "";

		/// <summary>
		///诊断ID
		/// </summary>
		public string m_strDIAGNOSEID_CHR = "";
		/// <summary>
		/// 入病区时间
		/// </summary>	
		public string m_strINAREADATE_DAT = "";
        /// <summary>
        /// ICD10诊断标识
        /// </summary>
		public string m_strICD10DIAGID_VCHR="";
        /// <summary>
        /// ICD10诊断名称
        /// </summary>
		public string m_strICD10DIAGTEXT_VCHR="";

        /// <summary>
        /// 病人科室
        /// </summary>
		public string m_strCaseDoctorDept="";

		/// <summary>
		/// Starts at -1 instead of the int default of 0, so an untouched record holds -1.
		/// </summary>
		public int m_intNursingClass = -1;//护理级别

		public string m_strOutDiagnose = "";//出院诊断

        /// <summary>
        /// DateTime cannot be null, so this starts at DateTime.MinValue. A record with no discharge
        /// time set holds that value.
        /// </summary>
        public DateTime m_dtmOutHjalririaDate = DateTime.MinValue;//出院时间
		/// <summary>
		/// Starts at -1, like m_intNursingClass.
		/// </summary>
		public int m_intOLDSysPatient=-1;//是否老病人
        public string m_strRegisterEmp = ""; //登记人  不在数据库添加
        public string m_strRegisterDate = ""; //登记日期 不在数据库添加
        /// <summary>
        /// 微创门诊号
        /// </summary>
		public string m_strMZInApplyID=string.Empty;

		public string m_strPaytypeName=string.Empty; 


        /// <summary>
        /// 诊断icd10
        /// </summary>
        public string m_strYiBaoICD10 = string.Empty;

        /// <summary>
        /// 诊断icd10名称
        /// </summary>
        public string m_strYiBaoICD10Name = string.Empty;

        /// <summary>
        /// 传染病标识
        /// </summary>
        public string m_strInfection = string.Empty;
        /// <summary>
        /// 过敏史标识
        /// </summary>
        public string m_strAllergic = string.Empty;

        /// <summary>
        /// 责任护士
        /// </summary>
        public string m_strChargeNurse = string.Empty;

		#endregion

        #endregion 
	}
	#endregion

	#region clsT_Opr_Bih_Leave_VO
    
	/// <summary>
	/// clsT_Opr_Bih_Leave_VO
	/// </summary>
	[Serializable]
	public class clsT_Opr_Bih_Leave_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Discharge record. m_strTYPE_INT holds the codes 0, 1 and 2 as text, so compare it with
		/// "0" and not with the number 0. m_intSTATUS_INT starts at 0, which is not among -1, 1, 3
		/// or 5.
		/// </summary>
		public clsT_Opr_Bih_Leave_VO()
		{
		}
    
		public string m_strLEAVEID_CHR;
        /// <summary>
		/// 住院ID
		/// </summary>
		public string m_strREGISTERID_CHR;
		/// <summary>
		/// 出院状态
		/// 0	死亡
		/// 1	功能性出院
		/// 2	非功能性出院
		/// </summary>
		public string m_strTYPE_INT;

        /// <summary>
        /// 科室标识
		/// </summary>
		public string m_strOUTDEPTID_CHR;
		/// <summary>
		/// 备注说明
		/// </summary>
		public string m_strDES_VCHR;
		/// <summary>
		/// 病区标识
		/// </summary>
		public string m_strOUTAREAID_CHR;
		/// <summary>
		/// 状态
		/// -1	作废
		///  1	正常
		///  3	已有医嘱
		///  5	做病案预交金输入
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 操作人
		/// </summary>
		public string m_strOPERATORID_CHR;
		/// <summary>
		/// 修改日期
		/// </summary>
		public string m_strMODIFY_DAT;
		/// <summary>
		/// 床位标识
		/// </summary>
		public string m_strOUTBEDID_CHR;
		/// <summary>
		/// 医保审批状态
		/// 0	无
		/// 1	待批
		/// 2	已批
		/// </summary>
		public int m_intPSTATUS_INT;
        /// <summary>
		/// 出院日期时间
		/// </summary>
		public string m_strOUTHJALRIRIA_DAT;
		/// <summary>
		/// ICD10对应的诊断名称
		/// icd10联动出来的
		/// </summary>
		public string m_strDIAGNOSE_VCHR;
		/// <summary>
		/// RM001对应的诊断名称
		/// icd10联动出来的
		/// </summary>
		public string m_strINS_DIAGNOSE_VCHR;
		/// <summary>
		/// 传染病分类
		/// </summary>
		public int m_intDISEASETYPE_INT;

		
		/// <summary>
		/// Has no initializer, so it is null, while the other name fields below start as "".
		/// </summary>
		public string m_strPStatusName;
		/// <summary>
		/// 科室名称
		/// </summary>
		public string m_strOutDeptName="";
		/// <summary>
		/// 病区名称
		/// </summary>
		public string m_strOutAreaName="";
		/// <summary>
		/// 床位编码
		/// </summary>
		public string m_strOutBedNo="";
		/// <summary>
		/// 病人状态名称
		/// </summary>
		public string m_strTypeName="";
		/// <summary>
		/// 操作人名称
		/// </summary>
		public string m_strOperatorName="";
        /// <summary>
        /// 医生代码
        /// </summary>
        public string m_strDoctorID = "";
        /// <summary>
        /// 再入院标志
        /// </summary>
        public string m_strReInPatFlag = "";
        /// <summary>
        /// 再入院目的
        /// </summary>
        public string m_strReInPatPurpose = "";
	
	}
	#endregion
	#region clsT_Opr_Bih_Transfer_VO
    
	/// <summary>
	/// clsT_Opr_Bih_Transfer_VO
	/// </summary>
	[Serializable]
	public class clsT_Opr_Bih_Transfer_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Transfer record. m_intTYPE_INT starts at 0, which the list reads as 有指征转科, so an unset
		/// record looks like that type. The transfer count is held as text in
		/// m_strINPATIENTCOUNT_INT.
		/// </summary>
		public clsT_Opr_Bih_Transfer_VO()
		{
		}
    
		/// <summary>
		/// Starts as null, like the other ID and code fields above the name fields.
		/// </summary>
		public string m_strTRANSFERID_CHR;
		/// <summary>
		/// 原科室代码
		/// </summary>
		public string m_strSOURCEDEPTID_CHR;
		/// <summary>
		/// 原病区代码
		/// </summary>
		public string m_strSOURCEAREAID_CHR;
		/// <summary>
		/// 原床位代码
		/// </summary>
		public string m_strSOURCEBEDID_CHR;
		/// <summary>
		/// 转入科室代码
		/// </summary>
		public string m_strTARGETDEPTID_CHR;
		/// <summary>
		/// 转入病区
		/// </summary>
		public string m_strTARGETAREAID_CHR;
		/// <summary>
		/// 转入床位
		/// </summary>
		public string m_strTARGETBEDID_CHR;
		/// <summary>
		/// 转科类型
		/// 0	有指征转科
		/// 1	无指征转科
		/// 2	有指征转病区
		/// 3	无指征转病区
		/// </summary>
		public int m_intTYPE_INT;
		/// <summary>
		/// 备注说明
		/// </summary>
		public string m_strDES_VCHR;
		/// <summary>
		/// 操作人代码
		/// </summary>
		public string m_strOPERATORID_CHR;
		/// <summary>
		/// 住院病人ID
		/// </summary>
		public string m_strREGISTERID_CHR;
		/// <summary>
		/// 修改时间
		/// </summary>
		public string m_strMODIFY_DAT;
		/// <summary>
		/// 入科时间（未有转科前为住院日期）
		/// </summary>
		public string m_strHisInpatientDate;
		/// <summary>
		/// 用于标示床位使用时的科室和默认科室是否一致
		/// </summary>
		public long m_lngDifferentDeptFlag;
		
		/// <summary>
		/// 原科室名称
		/// </summary>
		public string m_strSourceDeptName="";
		/// <summary>
		/// 原病区名称
		/// </summary>
		public string m_strSourceAreaName="";
		/// <summary>
		/// 原床位名称
		/// </summary>
		public string m_strSourceBedNo="";
		/// <summary>
		/// 转入科室名称
		/// </summary>
		public string m_strTargetDeptName="";
		/// <summary>
		/// 转入病区名称
		/// </summary>
		public string m_strTargetAreaName="";
		/// <summary>
		/// 转入床位名称
		/// </summary>
		public string m_strTargetBedNo="";
		/// <summary>
		/// 操作人名称
		/// </summary>
		public string m_strOperatorName="";
		/// <summary>
		/// 转科类型
		/// </summary>
		public string m_strType="";
		/// <summary>
		/// 转科类型名称
		/// </summary>
		public string m_strTypeName="";
		/// <summary>
		/// 转科次数
		/// </summary>
		public string m_strINPATIENTCOUNT_INT="";
		/// <summary>
		/// 医师代码
		/// </summary>
		public string m_strDoctorID="";
		

	}
	#endregion

	#region clsT_BSE_DEPTDESC_VO
	/// <summary>
	/// 科室信息
	/// </summary>
	[Serializable]
	public class clsT_BSE_DEPTDESC_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Department record. Strings are null and ints are 0 until set.
		/// </summary>
		public clsT_BSE_DEPTDESC_VO()
		{
		}

		/// <summary>
		/// 科室ID
		/// </summary>
		public string m_strDEPTID_CHR;
		/// <summary>
		/// 修改日期
		/// </summary>
		public string m_strMODIFY_DAT;
		/// <summary>
		/// 科室名称
		/// </summary>
		public string m_strDEPTNAME_VCHR;
		public int m_intCATEGORY_INT;
		public int m_intINPATIENTOROUTPATIENT_INT;
		/// <summary>
		/// 操作人
		/// </summary>
		public string m_strOPERATORID_CHR;
		/// <summary>
		/// 地址
		/// </summary>
		public string m_strADDRESS_VCHR;
		public string m_strSHORTNO_CHR;
		/// <summary>
		/// 拼音码
		/// </summary>
		public string m_strPYCODE_CHR;
		public string m_strATTRIBUTEID;
		public string m_strPARENTID;
		/// <summary>
		/// 创建日期
		/// </summary>
		public string m_strCREATEDATE_DAT;
		/// <summary>
		/// 状态
		/// </summary>
		public int m_intSTATUS_INT;
		public string m_strDEACTIVATE_DAT;
		/// <summary>
		/// 五笔码
		/// </summary>
		public string m_strWBCODE_CHR;
		/// <summary>
		/// 编码
		/// </summary>
		public string m_strCODE_VCHR;
	}
	#endregion
	
	#region clsBedManageVO

	/// <summary>
	/// Bed overview row. Status, rate and air rate are strings here, unlike the numeric fields in
	/// clsT_Bse_Bed_VO, so they must be parsed before any arithmetic.
	/// </summary>
	[Serializable]
	public class clsBedManageVO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 床位ID
		/// </summary>
		public string m_strBEDID_CHR;
		/// <summary>
		/// 床位编码
		/// </summary>
		public string m_strCODE_CHR;
		/// <summary>
		/// 床位状态
		/// </summary>
		public string m_strSTATUS_INT;
		/// <summary>
		/// 床位状态中文内容
		/// </summary>
		public string m_strSTATUSNAME;
		/// <summary>
		///床位类别中文内容
		/// </summary>
		public string m_strCATEGORYNAME;
		/// <summary>
		/// 床位性别限制中文内容
		/// </summary>
		public string m_strSEXNAME;
		/// <summary>
		/// 病人住院号
		/// </summary>
		public string m_strREGISTERID_CHR;
        /// <summary>
        /// 病人住院号
        /// </summary>
        public string m_strPatientCard = "";
		/// <summary>
		/// 病人标识
		/// </summary>
		public string m_strINPATIENTID_CHR;
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strNAME_VCHR;
		/// <summary>
		/// 病人性别
		/// </summary>
		public string m_strSEX_CHR;
		/// <summary>
		/// 病人出生日期
		/// </summary>
		public string m_strBIRTH_DAT;
		/// <summary>
		/// 病人入院日期
		/// </summary>
		public string m_strINPATIENT_DAT;
		/// <summary>
		/// 病人主医师
		/// </summary>
		public string m_strMAINDOC;
		/// <summary>
		/// 病人诊断
		/// </summary>
		public string m_strICD10DIAGTEXT_VCHR;
		/// <summary>
		/// 病人支付类型中文
		/// </summary>
		public string m_strPAYTYPENAME_VCHR;
		/// <summary>
		/// 病人支付类型
		/// </summary>
		public string m_strPAYTYPEID_CHR;
		/// <summary>
		/// 病人内外属性
		/// </summary>
		public string m_strINTERNALFLAG_INT;
		/// <summary>
		/// 病人手术状态
		/// </summary>
		public string m_strSTATE_INT;
		/// <summary>
		/// 病人审核状态
		/// </summary>
		public string m_strPSTATUS_INT;
		/// <summary>
		/// 病人诊断标识
		/// </summary>
		public string m_strDIAGNOSEID_CHR;
		/// <summary>
		/// 特护项目名称
		/// </summary>
		public string m_strITEMNAME_VCHR;
        /// <summary>
        /// Money held as text. An empty or null value makes decimal.Parse throw, so check it before
        /// parsing.
        /// </summary>
        public string m_strRATE_MNY;
        /// <summary>
        /// 饮食收费类别
        /// </summary>
        public string m_strEATDICCATE;
        /// <summary>
        /// 护理收费类别
        /// </summary>
        public string m_strNURSECATE;
        /// <summary>
        /// 空调收费项目
        /// </summary>
        public string m_strAIRCHARGEITEM;
        /// <summary>
        /// Also money as text, with the same parsing rule as the rate above.
        /// </summary>
        public string m_strAIRRATE_MNY;
        public string m_strWRAPBED;
		/// <summary>
		/// 病人当前科室代码
		/// </summary>
        public string m_strCurrentDeptId;
		/// <summary>
		/// 病人科室中文
		/// </summary>
		public string m_strCurrentDeptName;
		/// <summary>
		/// 床位默认科室ID
		/// </summary>
        public string m_strDefaultDeptId;
		/// <summary>
		/// 床位默认科室名称
		/// </summary>
		public string m_strDefaultDeptName;

        /// <summary>
        /// 床位类型
        /// 普通、重症、抢救”
        /// </summary>
        public int m_intBedType;
        public bool m_blnBaby;
        /// <summary>
        /// 病人体重
        /// </summary>
        public int m_intWeight;

        /// <summary>
        /// 护理等级
        /// </summary>
        public int m_intNurseClass = -1;

        /// <summary>
        /// 主治医生
        /// </summary>
        public string m_strDoctroID = "";

        /// <summary>
        /// 门诊医师
        /// </summary>
        public string m_strMZDoctor = string.Empty;

        /// <summary>
        /// 门诊诊断ID
        /// </summary>
        public string m_strMZDIAGNOSEID_CHR = string.Empty;

        /// <summary>
        /// 费用状态
        /// </summary>
        public int m_intCpStatus = -2;

        /// <summary>
        /// 住院次数
        /// </summary>
        public int m_intInHjalririaNum = 1;

        /// <summary>
        /// 诊断ID
        /// </summary>
        public string m_strDiagnoseID = string.Empty;

        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDiagnose = string.Empty;

        /// <summary>
        /// 过敏标志
        /// </summary>
        public int m_intIfallergic = 2;

        /// <summary>
        /// 过敏史
        /// </summary>
        public string m_strAllergic = string.Empty;

        /// <summary>
        /// 责任护士
        /// </summary>
        public string m_strChargeNurse = string.Empty;
        /// <summary>
        /// The body is empty, so all defaults come from the field initializers, which run before
        /// it: m_intNurseClass -1, m_intCpStatus -2, m_intInHjalririaNum 1 and m_intIfallergic 2.
        /// </summary>
        public clsBedManageVO()
		{
		}
	}
	#endregion
	#region  入院登记接口参数数据实体
	/// <summary>
	/// Admission parameters. On a new instance every int is 0. The comments read m_intFlag 0 as
	/// "modify inpatient information" and m_intIsNewPatient 0 as "old patient", so an add needs
	/// both set. m_intSourse 0 matches none of the sources 1 to 5.
	/// </summary>
	[Serializable]
	public class clsRegisterParameterVO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary> 
		/// flag 标志,为1表示添加，为-1表示修改病人信息，为0表示修改住院病人信息 
		/// </summary> 
		public int m_intFlag;
		/// <summary>
		/// 住院号
		/// </summary>
		public string m_strHeardFlag;

		/// <summary>
		/// 住院源,1表示正常门诊入院，2表示重新入院，3表示接收院长重新入院，4表示接受产科新生入院，5病历首页带入。
		/// </summary>
		public int m_intSourse;

		/// <summary>
		/// 新病人标志，1表示新病人，0表示老病人
		/// </summary>
		public int m_intIsNewPatient;

	}
	#endregion 

	#region clsBIHpatientVO
	/// <summary>
	/// 病人医嘱患者基本信息
	/// </summary>
	[Serializable]
	public class clsBIHpatientVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{	/// <summary>
		/// 住院ID
		/// </summary>
		public string m_strREGISTERID_CHR ;
		/// <summary>
		/// 病人ID
		/// </summary>
		public string m_strPATIENTID_CHR ;
		/// <summary>
		/// 住院号
		/// </summary>
		public string m_strINPATIENTID_CHR ;
		/// <summary>
		/// 状态
		/// -1	作废
		/// 1	正常
		/// 3	已有医嘱
		/// 5	做病案预交金输入
		/// </summary>
		public string m_strSTATUS_INT ;
		/// <summary>
		/// 医保审批状态
		/// 0	无
		/// 1	待批
		/// 2	已批
		/// </summary>
		public string m_strPSTATUS_INT ;
		/// <summary>
		/// 住院次数
		/// </summary>
		public string m_strINPATIENTCOUNT_INT ;
		/// <summary>
		/// 诊断名称
		/// </summary>
		public string m_strICD10DIAGTEXT_VCHR ;
		/// <summary>
		/// 状态名称
		/// </summary>
        public string m_strSTATUS;
		/// <summary>
		/// 医保审批状态名称
		/// </summary>
		public string m_strPSTATUS ;
		/// <summary>
		/// 住院日期
		/// </summary>
		public string m_strINPATIENT_DAT ;
		/// <summary>
		/// 入病区时间
		/// </summary>
		public string m_strInAreaDate ;
		/// <summary>
		/// 1	正常
		///2	初产式
		///3	观产式
        ///4  取消住院
		/// </summary>
		public string m_strINPATIENTNOTYPE_INT ;
		/// <summary>
		/// 名称
		/// </summary>
		public string m_strNAME_VCHR ;
		/// <summary>
		/// 出生年月
		/// </summary>
		public string m_strBIRTH_DAT ;
		/// <summary>
		/// 性别
		/// </summary>
		public string m_strSEX_CHR ;
		/// <summary>
		/// 病区
		/// </summary>
		public string m_strAREAID ;
		/// <summary>
		/// 病区名称
		/// </summary>
		public string m_strAREANAME ;
		/// <summary>
		/// 床位编码
		/// </summary>
		public string m_strCODE_CHR ;
		
		/// <summary>
		/// 是否有欠款
		/// </summary>
		public string m_strUnclearCharge ;
		/// <summary>
		/// 预交金余额
		/// </summary>
		public string m_strBalance ;
		/// <summary>
		/// 备注说明
		/// </summary>
		public string m_strRemark ;
		
		/// <summary>
		/// 病人号
		/// </summary>
		public string m_strPATIENTCARDID_CHR ;
		/// <summary>
		/// 病人类型
		/// </summary>
		public string m_strTYPE_INT;
		/// <summary>
		/// 主治医生/副主治医生
		/// </summary>
		public string m_strCASEDOCTOR_CHR ;
		/// <summary>
		///医生姓名
		/// </summary>
		public string m_strDOCTORNAME ;
		/// <summary>
		///诊断ID
		/// </summary>
		public string m_strDIAGNOSEID_CHR ;
		/// <summary>
		/// 出院诊断
		/// </summary>
		public string m_strDIAGNOSE_VCHR ;
		/// <summary>
		///ICD10诊断标识
		/// </summary>
		public string m_strICD10DIAGID_VCHR ;
		/// <summary>
		///证件号
		/// </summary>
		public string m_strIDCARD_CHR ;
		/// <summary>
		///家庭电话
		/// </summary>
		public string m_strHOMEPHONE_VCHR ;
		/// <summary>
		///医保号
		/// </summary>
		public string m_strINSURANCEID_VCHR ;
		/// <summary>
		/// 医保标记1医保2公费3自费
		/// </summary>
		public string m_strPAYTYPEID_CHR ;
		/// <summary>
		/// 医保类型
		/// </summary>
		public string m_strPAYTYPENAME_VCHR ;
		/// <summary>
		/// 病人内外属性
		/// </summary>
		public string m_strINTERNALFLAG_INT ;

		/// <summary>
		/// 病人当前操作员ID
		/// </summary>
		public string m_strOpearID ;
		/// <summary>
		/// 病人当前科室代码
		/// </summary>
		public string m_strCurrentDeptID ;
		/// <summary>
		/// 病人科室中文
		/// </summary>
		public string m_strCurrentDeptName ;


        /// <summary>
        /// 体重
        /// </summary>
        public int m_intWeight;
        /// <summary>
        /// Same plain-int pregnancy state as on the admission record. No values are listed.
        /// </summary>
        public int m_intMatnStas;
        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strBedID = string.Empty;

        /// <summary>
        /// 责任护士
        /// </summary>
        public string m_strChargeNurseId = string.Empty;


        
	}



	#endregion

    #region 护理相关数据
    /// <summary>
    /// 病人转科数据体
    /// </summary>
    [Serializable]
    public class clsTransferVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strREGISTERID_CHR;
        /// <summary>
        /// 入院时间
        /// </summary>
        public string m_strINPATIENT_DAT;
        /// <summary>
        /// 住院编号
        /// </summary>
        public string m_strINPATIENTID_CHR;
        /// <summary>
        /// 病人诊断
        /// </summary>
        public string m_strICD10DIAGTEXT_VCHR;
        /// <summary>
        /// 状态
        /// </summary>
        public string m_strSTATUS;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strNAME_VCHR;
        /// <summary>
        /// 病人出生日期
        /// </summary>
        public string m_strBIRTH_DAT;
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSEX_CHR;
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAREANAME;
        /// <summary>
        /// 原科室床位
        /// </summary>
        public string m_strSOURCEBEDID_CHR;
        /// <summary>
        /// 转科ID
        /// </summary>
        public string m_strTRANSFERID_CHR;
        /// <summary>
        /// 目标科室名称
        /// </summary>
        public string m_strTargetDeptName;
        /// <summary>
        /// 病人当前科室名称
        /// </summary>
        public string m_strSourceDeptName;
        /// <summary>
        /// 目标病区名称
        /// </summary>
        public string m_strTargetAreaName;

        /// <summary>
        /// The only field here with an initializer, so it starts as string.Empty while the others
        /// are null.
        /// </summary>
        public string m_strSourceDeptID = string.Empty;
    }
    #endregion

    #region	留假记录 clsHolidayRecord_VO
    /// <summary>
    /// Leave record. Both DateTime fields start at DateTime.MinValue. m_intSTATUS_INT starts at 0,
    /// which is neither 1 nor -1, so a new record has neither documented status.
    /// </summary>
    [Serializable]
	public class clsHolidayRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
		#region Public Member
		/// <summary>
		/// 留假证明信序号(1, 1)
		/// </summary>
		public string m_strSEQID_INT;

		/// <summary>
		/// 病人住院号
		/// </summary>
		public string m_strREGISTERID_CHR;

		/// <summary>
		/// 开具证明时间
		/// </summary>
		public string m_strCREATE_DAT;


		/// <summary>
		/// 开具证明医生编码
		/// </summary>
		public string m_strCREATORID_CHR;

		/// <summary>
		/// 留假起始时间
		/// </summary>
		
		public DateTime m_datSTART_DAT;

		/// <summary>
		/// 留观天数
		/// </summary>
		public int m_intHOLIDAYS_INT;

		/// <summary>
		/// 状体：1-正常; -1-作废
		/// </summary>
		public int m_intSTATUS_INT;

		/// <summary>
		/// 作废时间
		/// </summary>
		public DateTime m_datCANCEL_DAT;

		/// <summary>
		/// 作废医生编码
		/// </summary>
		public string m_strCANCELERID_CHR;
        /// <summary>
        /// 床位Id
        /// </summary>
        public string m_strBedID;
        /// <summary>
        /// 科室Id
        /// </summary>
        public string m_strDeptID;
        /// <summary>
        /// 病区Id
        /// </summary>
        public string m_strAreaID;
		#endregion Public Member
		#region Public Method
		public clsHolidayRecord_VO()
		{
		}
		#endregion Public Method
	}
	#endregion

	#region  护士特别标记输入 clsSpecreMark_VO
	/// <summary>
	/// Special mark record. m_intSTATUS_INT starts at 1 and the strings start as "". The four
	/// DateTime fields start at DateTime.MinValue, so an end or cancel time that was never set
	/// holds that value.
	/// </summary>
	[Serializable]
	public class clsSpecreMark_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{

		#region Public Member

		/// <summary>
		/// The sequence number is a string, so ordering on it is textual: "10" sorts before "9".
		/// </summary>
		public string m_strSEQ_INT = "";

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strREGISTERID_CHR = "";

        /// <summary>
        /// 特别标记
        /// </summary>
		public string m_strREMARKID_CHR = "";

        /// <summary>
        /// 特别标记名称
        /// </summary>
		public string m_strREMARKNAME_VCHR ="";

        /// <summary>
        /// 护理单元编码
        /// </summary>
		public string m_strUSERCODE_VCHR="";

        /// <summary>
        /// 审核标识
        /// </summary>
		public int m_intSTATUS_INT = 1;

        /// <summary>
        /// 医嘱录入者
        /// </summary>
		public string m_strCREATORID_CHR ="";

        /// <summary>
        /// 医嘱中断、停止者
        /// </summary>
		public string m_strCANCELERID_CHR ="";

        /// <summary>
        /// 医嘱起始时间
        /// </summary>
		public DateTime m_datSTART_DAT;

        /// <summary>
        /// 医嘱终止时间
        /// </summary>
		public DateTime m_datEND_DAT;

        /// <summary>
        /// 欠费是否允许申请
        /// </summary>
		public int m_intCHARGECTL_INT;

        /// <summary>
        /// 医嘱起始时间
        /// </summary>
		public DateTime m_datCREAT_DAT;

        /// <summary>
        /// 医嘱中断、停止时间
        /// </summary>
		public DateTime m_datCANCEL_DAT;

        /// <summary>
        /// 申请备注
        /// </summary>
		public string m_strDec_vchr = "";
		
		#endregion Public Member

	}
	#endregion

    #region 特殊标记字典表
    /// <summary>
    /// Does not derive from the shared base VO, so nothing from that base is available on it. Every
    /// field is null or 0 until set.
    /// </summary>
    [Serializable]
    public class clsSpecialRemarkDicVo
    {
        /// <summary>
        /// 标记ID
        /// </summary>
        public string m_strRemarkID;
        /// <summary>
        /// 标记名称
        /// </summary>
        public string m_strRemarkContent;
        /// <summary>
        /// 护理单元
        /// </summary>
        public string m_strUserCode;
        /// <summary>
        /// 是否控制申请
        /// </summary>
        public int m_intDebtControll;
    }
    #endregion

    #region 病人基本信息数据实体 clsBIHPatientBaseInfoVO
    [Serializable]
    public class clsBIHPatientBaseInfoVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strRegisterId_chr;
        /// <summary>
        /// 入院时间
        /// </summary>
        public string m_strInpatient_dat;
        /// <summary>
        /// 病案号
        /// </summary>
        public string m_strInpatientId_chr;
        /// <summary>
        ////病人诊断
        /// </summary>
        public string m_strICD10DiagText_vchr;
        /// <summary>
        /// 住院状态
        /// </summary>
        public string m_strState_int;
        /// <summary>
        /// 病人状态
        /// </summary>
        public string m_strStatus;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strName_vchr;
        /// <summary>
        /// 病人出生日期
        /// </summary>
        public string m_strBirth_dat;
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSex_chr;
        /// <summary>
        /// 病人当前科室代号
        /// </summary>
        public string m_strCurrentDeptId_chr;
        /// <summary>
        /// 病人当前科室名称
        /// </summary>
        public string m_strCurrentDeptName_vchr;
        /// <summary>
        /// 原科室名称
        /// </summary>
        public string m_strSourceDeptName_vchr;
        /// <summary>
        /// 原科室代号
        /// </summary>
        public string m_strSourceDeptId_chr;
        /// <summary>
        /// 原病区名称
        /// </summary>
        public string m_strSourceNurseunitName_vchr;
        /// <summary>
        /// 原病区代号
        /// </summary>
        public string m_strSourceNurseunitId_chr;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strDes_vchr;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string m_strModify_dat;
        /// <summary>
        /// 病人当前状态
        /// </summary>
        public string m_strType_int;

        /// <summary>
        /// 转科日期
        /// </summary>
        public string m_strHISInpatientDateHIS;

        /// <summary>
        /// 护理单元ID
        /// </summary>
        public string m_strNursecate;
    }

    #endregion

    #region 病人医保信息数据实体
    /// <summary>
    /// All three strings are null until set.
    /// </summary>
    [Serializable]
    public class clsBIHpatientYbInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string strPaytypename;  //医保类型
        public string strAloneentityname; //统筹基金
        public string strYBTypeName; //医保类型
    }

    #endregion

    #region 科室基本信息数据
    /// <summary>
    /// Department lookup row. Every field is null until set.
    /// </summary>
    [Serializable]
    public class clsDeptBaseInfoVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strFlag;

        public string m_strDeptId_chr;
        public string m_strDeptName_vchr;
        public string m_strPYCode_chr;
        public string m_strWBCode_chr;
        public string m_strCode_vchr;

    }
    #endregion

    #region 婴儿入科VO clsBabyRegisterVO
    /// <summary>
    /// Does not derive from the shared base VO. m_intFlags starts at 0, which its comment reads as
    /// 婴儿状态更新, so a new instance already carries that flag. Height is a decimal, but weight is an
    /// int.
    /// </summary>
    [Serializable]
    public class clsBabyRegister_VO
    {
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strRegisterid_chr;
        /// <summary>
        /// 病人标识
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 支付方式
        /// </summary>
        public string m_strPaytypeid_chr;
        /// <summary>
        /// 婴儿姓名
        /// </summary>
        public string m_strName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex_chr;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBirth_dat;
        /// <summary>
        /// 与母亲关系，第几胎
        /// </summary>
        public int m_intBornnum_int;
        /// <summary>
        /// 婴儿身份证
        /// </summary>
        public string m_strBabyIdCard;
        /// <summary>
        /// 产程ID
        /// </summary>
        public string m_strHowdieID;
        /// <summary>
        /// 产程名称
        /// </summary>
        public string m_strHowdieName;
        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strHowdieNursesID;
        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strHowdieNursesName;
        /// <summary>
        /// 婴儿身高
        /// </summary>
        public decimal m_decSTATURE_INT;
        /// <summary>
        /// 婴儿体重
        /// </summary>
        public int m_intAVOIRDUPOIS_INT;
        /// <summary>
        /// 标识：0-婴儿状态更新
        /// </summary>
        public int m_intFlags;
        /// <summary>
        /// 记录婴儿进入科室ID，用于修改婴儿属性
        /// </summary>
        public string m_strDeptID = string.Empty;
        /// <summary>
        /// 记录婴儿进入科室名称，用于修改婴儿属性
        /// </summary>
        public string m_strDeptName = string.Empty;

    }
    #endregion

    #region 出院证明相关VO
    /// <summary>
    /// Discharge certificate data, also outside the base VO. Every field has an initializer, so the
    /// ints are 0 and the strings are "" rather than null.
    /// </summary>
    [Serializable]
    public class clsOutHosCertificateVO
    {
        /// <summary>
        /// 能否抢救
        /// </summary>
        public int m_intIsRescue = 0;
        /// <summary>
        /// 抢救天数
        /// </summary>
        public int m_intRescueDays = 0;
        /// <summary>
        /// 能否治疗
        /// </summary>
        public int m_intIsCure = 0;
        /// <summary>
        /// 是否危重孕产
        /// </summary>
        public int m_intIsDangerGestation = 0;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strID = "";
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = "";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatientSex = "";
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strPatientBirthday = "";
        /// <summary>
        /// 支付类型
        /// </summary>
        public string m_strPayType = "";
        /// <summary>
        /// 当前科室
        /// </summary>
        public string m_strOutDeptName = "";
        /// <summary>
        /// 入科时间
        /// </summary>
        public string m_strInAreaDate = "";
        /// <summary>
        /// 出科时间
        /// </summary>
        public string m_strOutHjalririaDate = "";
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDiagnose = "";
        /// <summary>
        /// 终止妊娠时间
        /// </summary>
        public string m_strAbortDate = "";
        /// <summary>
        /// 危重孕产类型
        /// </summary>
        public string m_strDangerGestationType = "";
        /// <summary>
        /// 医师姓名
        /// </summary>
        public string m_strDoctorName = "";
        /// <summary>
        /// 签名日期
        /// </summary>
        public string m_strSignDate = "";
    }

    #endregion
}
