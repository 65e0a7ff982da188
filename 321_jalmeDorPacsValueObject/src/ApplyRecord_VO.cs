using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pacs.ValueObject
{
	/// <summary>
	/// 申请单数据结构
	/// </summary>
	[Serializable]
	public class clsApplyRecord
	{
		/// <summary>
		///申请序列号
		/// </summary>
		public string m_strApplyID = "";
		
		/// <summary>
		///申请单名称
		/// </summary>
		public string m_strApplyTitle = "";
		
		/// <summary>
		///押金
		/// </summary>
		public string m_strDeposit = "";	
		
		/// <summary>
		///余额
		/// </summary>
		public string m_strBalance = "";
		
		/// <summary>
		///申请日期
		/// </summary>
		public DateTime m_datApplyDate = System.DateTime.Now;
		
		/// <summary>
		///检查序列号
		/// </summary>
		public string m_strCheckNO = "";
		
		/// <summary>
		///门诊号
		/// </summary>
		public string m_strClinicNO = "";
		
		/// <summary>
		///住院号
		/// </summary>
		public string m_strBIHNO = "";
		
		/// <summary>
		///姓名
		/// </summary>
		public string m_strName= "";
		
		/// <summary>
		///性别
		/// </summary>
		public string m_strSex= "";
		
		/// <summary>
		///年龄
		/// </summary>
		public string m_strAge= "";
		
		/// <summary>
		///科室
		/// </summary>
		public string m_strDepartment= "";
		
		/// <summary>
		///病区
		/// </summary>
		public string m_strArea= "";
		
		/// <summary>
		///床位
		/// </summary>
		public string m_strBedNO= "";
		
		/// <summary>
		///电话
		/// </summary>
		public string m_strTel= "";
		
		/// <summary>
		///通讯地址
		/// </summary>
		public string m_strAddress= "";
		
		/// <summary>
		///病史摘要
		/// </summary>
		public string m_strSummary= "";
		
		/// <summary>
		///临床诊断
		/// </summary>
		public string m_strDiagnose= "";
		
		/// <summary>
		///诊断部位
		/// </summary>
		public string m_strDiagnosePart= "";
		
		/// <summary>
		///诊断目的
		/// </summary>
		public string m_strDiagnoseAim= "";
		
		/// <summary>
		///申请医生姓名
		/// </summary>
		public string m_strDoctorName= "";
		
		/// <summary>
		///申请医生代码
		/// </summary>
		public string m_strDoctorNO= "";		
		
		/// <summary>
		///申请完成日期:时间
		/// </summary>
		public DateTime m_datFinishDate = DateTime.MinValue;		

        /// <summary>
        /// 收费刷新：检查计价明细
        /// </summary>
        public string m_strChargeDetail = "";


        /// <summary>
        /// 外部识别号
        /// </summary>
        public string m_strExtraNO = "";

        /// <summary>
        /// 患者卡号
        /// </summary>
        public string m_strCardNO = "";
		
		/// <summary>
		///申请类型
		/// </summary>
		public string m_strTypeID = "";
		
		/// <summary>
		///申请科室
		/// </summary>
		public string m_strDeptID = "";
		
		/// <summary>
		///病区
		/// </summary>
		public string m_strAreaID = "";
		
		/// <summary>
		///申请医生
		/// </summary>
		public string m_strDoctorID = "";
		
		/// <summary>
		///是否删除
		/// </summary>
		public int m_intDeleted;		
		
		/// <summary>
		///收费项目
		/// </summary>
		public clsTestApplyItme_VO m_objChargeItem = new clsTestApplyItme_VO();		
		
		/// <summary>
		///检查相关值
		/// </summary>
		public clsAttachRelation m_objAttachRelation = new clsAttachRelation();

		/// <summary>
		///检查诊断部位ID
		/// </summary>
		public string m_strSTATUS_INT = "0";

		/// <summary>
		///检查诊断部位
		/// </summary>
		public string m_strUrgent = string.Empty;

		/// <summary>
		///项目状态 0 -项目正常 -1 -项目停用
		/// </summary>
		public string m_strStatus_int1 = "0";
		
		/// <summary>
		///申请类型
		/// </summary>
		public string m_strOrderdicID = string.Empty;

		/// <summary>
		///申请类型
		/// </summary>
		public string m_strOrderdicName = string.Empty;

		/// <summary>
		///申请类型
		/// </summary>
		public string m_strOrderdID = string.Empty;
		/// <summary>
		///申请单对应接口类型
		/// </summary>
		public int m_intSubmitted;
		/// <summary>
		///病人费别
		/// </summary>
		public string m_strPatientPayType = string.Empty;

		/// <summary>
		///病人ID
		/// </summary>
		public string m_strPatientID = string.Empty;
        /// <summary>
        /// 附属项目关系列表
        /// </summary>
	    public List<clsAttachRelation> m_lstRelation = new List<clsAttachRelation>();
        /// <summary>
        /// 收费状态
        /// </summary>
        public int m_intChargeStatus;
        public string m_strClinicSymptom = string.Empty;

        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExcuteDeptID;
        /// <summary>
        /// 检查类型
        /// </summary>
        public string m_strCheckTypeID;
        /// <summary>
        /// 院区ID
        /// </summary>
        public string m_strHjalririaid_chr;
        /// <summary>
        /// 组合向合并执行科室
        /// </summary>
        public string m_strExecDeptIDForGroup;
        public string m_strUSApplyID;
        public string m_strOUTPATRECIPEID;
        public string m_strPEPATIENTID;
	}
	/// <summary>
	/// HIS处方表体VO
	/// </summary>
	[Serializable]
	public class clsOutpatientTestRecipeDe_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 门诊处方编号
		/// </summary>
		public   string m_strOutpatRecipeID;
		/// <summary>
		/// 行号
		/// </summary>
		public   string m_strRowNo;
		/// <summary>
		/// 项目编码
		/// </summary>
		public   string m_strItemID;
		/// <summary>
		/// 单位价格
		/// </summary>
		public decimal m_decPrice =0 ;
		/// <summary>
		/// 门诊处方明细编号
		/// </summary>
		public   string m_strOutpatRecipeDeID;
		/// <summary>
		/// 申请科室
		/// </summary>
		public   string m_strOprDeptID;
		/// <summary>
		/// 用量
		/// </summary>
		public decimal m_decQty =0 ;
		/// <summary>
		/// 折扣
		/// </summary>
		public decimal m_decDiscount =0 ;
		/// <summary>
		/// 总价
		/// </summary>
		public decimal m_decTolPrice =0 ;
		/// <summary>
		/// 用药途径
		/// </summary>
		public   string m_strUsageID = "" ;
		/// <summary>
		/// 医嘱付数
		/// </summary>
		public   string m_strOrderID = "";
		/// <summary>
		/// 执行科室
		/// </summary>
		public   string m_strExecDeptID = "";
		/// <summary>
		/// 执行科室
		/// </summary>
		public   string m_strExecDeptName = "";
		/// <summary>
		/// 处方申请单编号
		/// </summary>
		public   string strApplyID;
		/// <summary>
		/// 检查部位ID
		/// </summary>
		public   string strPartID;

		/// <summary>
		/// 用药途径父项ID顺序号
		/// </summary>
		public string m_strUSAGEPARENTID_VCHR;

		/// <summary>
		/// 加项父项ID顺序号  
		/// </summary>
		public string m_strATTACHPARENTID_VCHR;

		/// <summary>
		/// 加项基本数
		/// </summary>
		public decimal m_decAttachitembasenum = 0;

		/// <summary>
		/// 用药项目基本数
		/// </summary>
		public decimal m_decUsageitembasenum = 0;
		
		public string m_strItemname;
		public string m_strItemspec;
		public string m_strItemunit;
		public int m_intDeptmed = 0;
		public string m_strUsagedetail;
		/// <summary>
		/// 特惠比例
		/// </summary>
		public string m_strSpecDiscount= "";
	
		public decimal m_decOrderBaseNum;
	}

    /// <summary>
    /// 检查申请单类，即上传RIS的Dicom标准Applyrecord对象
    /// </summary>
    [Serializable]
    public class clsTestApplyItme_VO : clsOutpatientTestRecipeDe_VO
    {
        #region 对外
        /// <summary>
        /// This is distinct from the inherited m_strItemname, because C# names are case-sensitive.
        /// The class carries two item-name fields, and filling one leaves the other null.
        /// </summary>
        public string m_strItemName;
        /// <summary>
        /// This is separate from the inherited m_strItemspec; the two are not kept in step.
        /// </summary>
        public string m_strSpec;
        public string m_strSampleId;
        /// <summary>
        /// This is separate from the inherited m_strItemunit; the two are not kept in step.
        /// </summary>
        public string m_strUnit;
        public int m_intEmergency = 0;
        public string m_strGroupCode = string.Empty;
        public string m_strRegNo = string.Empty;
        /// <summary>
        /// This is separate from the inherited strApplyID. This one starts as an empty string,
        /// while the inherited one starts null.
        /// </summary>
        public string m_strApplyID=string.Empty;
        #endregion
    }

    /// <summary>
    /// This holds the same relation as clsAttachRelation but keeps every code as a string,
    /// including strSYSFROM_INT, where clsAttachRelation has the int m_intSysFrom. Moving values
    /// between the two needs a parse for that field, and several names differ, e.g.
    /// strSOURCEITEMID_VCHR against m_strSourceItemID.
    /// </summary>
    [Serializable]
	public  class clsATTACHRELATION_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 申请与多个附属项目对应编码
		/// </summary>
		public  string strATTARELAID_CHR;

		/// <summary>
		///调用附属项目系统项 1-门诊HIS 3-住院HIS 7-检查系统 9-第三方系统 ,
		/// </summary>
		public  string strSYSFROM_INT;

		/// <summary>
		/// 附属项目类类型:0-传染 2-药重 3-检查 4-检验 ,
		/// </summary>
		public  string strATTACHTYPE_INT;

		/// <summary>
		/// 申请单对应的项目流水号，
		/// </summary>
		public  string strSOURCEITEMID_VCHR;

		/// <summary>
		/// 调用项目流水号,包括传染，药品重复，检查，检验，第三方系统，用附属项目类类型来区分,
		/// </summary>
		public  string strATTACHID_VCHR;

		/// <summary>
		/// 项目紧急程度:0-正常 1-紧急,
		/// </summary>
		public  string strURGENCY_INT;

		/// <summary>
		/// 医嘱字典ID
		/// </summary>
		public  string strOrderDicID = string.Empty;

		/// <summary>
		/// 申请项目诊断部位ID
		/// </summary>
		public  string strPARTNAME_VCHR = string.Empty;

		/// <summary>
		/// 诊断部位ID
		/// </summary>
		public  string strPARTID_VCHR = string.Empty;
	}

	/// <summary>
	/// This is the relation type carried by clsApplyRecord in m_objAttachRelation and
	/// m_lstRelation. Unlike clsATTACHRELATION_VO it does not derive from clsJALMEDOR_BaseVO.
	/// </summary>
	[Serializable]
	public class clsAttachRelation
	{
		/// <summary>
		/// 申请与多个附属项目对应编码
		/// </summary>
		public  string strATTARELAID_CHR;

		/// <summary>
		///调用附属项目系统项 1-门诊HIS 3-住院HIS 7-检查系统 9-第三方系统
		/// </summary>
		public  int m_intSysFrom;

		/// <summary>
		/// 附属项目类类型:0-传染 2-药重 3-检查 4-检验 ,
		/// </summary>
		public  string strATTACHTYPE_INT;

		/// <summary>
		/// 申请单对应的项目流水号，
		/// </summary>
		public  string m_strSourceItemID;

		/// <summary>
		/// 调用项目流水号,包括传染，药品重复，检查，检验，第三方系统，用附属项目类类型来区分,
		/// </summary>
		public  string strATTACHID_VCHR;

		/// <summary>
		/// 项目紧急程度:0-正常 1-紧急,
		/// </summary>
		public  string strURGENCY_INT;

		/// <summary>
		/// 项目停用状态
		/// </summary>
		public  string strSTATUS_INT;

		/// <summary>
		/// 项目编码
		/// </summary>
		public string m_strChargeItemID;

		/// <summary>
		/// 申请项目状态
		/// </summary>
		public int m_intApplyStatus;

		/// <summary>
		/// 收费项目编码
		/// </summary>
		public string m_strItemID;

		/// <summary>
		/// 诊断部位ID
		/// </summary>
		public string m_strDiagnosePartID = "";

		/// <summary>
		/// 诊断部位
		/// </summary>
		public string m_strDiagnosePart = "";

		/// <summary>
		/// 院区ID
		/// </summary>
		public string m_strHjalririaId;

		/// <summary>
		/// 收费刷新：附属项目计费详细
		/// </summary>
		public string m_strChargeDetail = "";
	}

	/// <summary>
	/// 检查类型类VO
	/// 将原本心血管和PACS中的与检查相关的检查申请，改变成统一格式，
	/// 采用将原对象的被封装属性改成级联方式
    /// 这样，就清晰了检查类型属性的单一性和独立性。
	/// </summary>
	[Serializable] 
	public class clsCheckType
	{
        /// <summary>
        /// string类的重载函数
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The type name is the display text. The field has no initializer, so it is null until
            // assigned.
            return m_strTypeName;
        }

		/// <summary>
		/// 类型名称
		/// </summary>
		public string m_strTypeName;
		
		/// <summary>
		/// 检查部位
		/// </summary>
		public string m_strCheckPart;
		
		/// <summary>
		/// 检查目的
		/// </summary>
		public string m_strCheckAim;
		
		/// <summary>
		/// 申请编号
		/// </summary>
		public string m_strApplyID;
		/// <summary>
		/// 计费单位详细信息
		/// </summary>
		public string m_strChargeDetail;

		/// <summary>
		/// 检查类型代码
		/// </summary>
		public string m_strTypeID;

		/// <summary>
		/// 收费项目详细信息
		/// </summary>
		public clsChargeItem_VO objItem_VO;
	}

	/// <summary>
	/// 接口数据VO
	/// </summary>
	[Serializable]
	public class clsRISInfVo
	{
		/// <summary>
		/// 申请编号
		/// </summary>
		public string m_strApplyID;

		/// <summary>
		/// 申请类型编码
		/// </summary>
		public string m_strTypeID;

		/// <summary>
		/// 操作人ID
		/// </summary>
		public string m_strOperatorID;

		/// <summary>
		/// 申请医生WorkID
		/// </summary>
		public string m_strOrderID;

		/// <summary>
		/// 申请来源
		/// </summary>
		public string m_strApplyFrom;

		/// <summary>
		/// 是否停用
		/// </summary>
		public string m_strStatus;
	}

    /// <summary>
    /// 第三方系统器件VO
    /// </summary>
    [Serializable]
    public class cls3rdPartUnit 
    {
        //门诊模块信息
        /// <summary>
        /// DLL名
        /// </summary>
        public string m_strFileName;

        /// <summary>
        /// 类名
        /// </summary>
        public string m_strClassName;

        /// <summary>
        /// 注册类型：1-公用申请单 2-公用申请单、外挂模块
        /// </summary>
        public string m_strRegisterType;

        /// <summary>
        /// 器件备注
        /// </summary>
        public string m_strComment;
    }

    #region 日常操作护理项目类VO（临时挂靠）
    #region 收费项目类
    /// <summary>
    /// 收费项目类VO（除GROUP属性）
    /// </summary>
    /// <remarks>
    /// 对应数据库中V_CHARGEITEM视图
    /// </remarks>
    [Serializable]
    public class clsChargeItem_VO : clsJALMEDOR_BaseVO
    {
        // Member
        //special
        /// <summary>
        /// 数量[Fls] 本次执行单位数
        /// </summary>
        public string m_strOPUNIT;

        /// <summary>
        /// 门诊处方标志
        /// </summary>
        public string m_strISSELFPAY_CHR;

        /// <summary>
        /// 门诊单位价格
        /// </summary>
        public string m_strOPPRICE;

        /// <summary>
        /// 住院单位
        /// </summary>
        public string m_strIPUNIT;

        /// <summary>
        /// 住院单位价格
        /// </summary>
        public string m_strIPPRICE;

        /// <summary>
        /// 收费项目明细ID
        /// </summary>
        public string m_strItemID; // 与V_CHARGEItem.ITEMSRCID_VCHR匹配

        /// <summary>
        /// 收费项目编码
        /// </summary>
        public string m_strItemCode;

        /// <summary>
        /// 拼音代码 
        /// </summary>
        public string m_strItemPYCode;

        /// <summary>
        /// 五笔代码 
        /// </summary>
        public string m_strItemWBCode;

        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strItemName;

        /// <summary>
        /// 项目明细表中项目的ID
        /// </summary>
        public string m_strItemSrcID;

        /// <summary>
        /// 项目规格 
        /// </summary>
        public string m_strItemSpec;

        /// <summary>
        /// 生产企业 
        /// </summary>
        public string m_strProducing;
        // 收费项目计算价格=项目计算价格
        // formula and price
        public float m_fltItemPrice = 0; // 收费项目单价取项目单价 // 公式和价格 
        public float m_fltTradePrice = 0; // 出厂价格 

        // unit
        public clsUnit_VO m_ItemUnit = null;
        public clsUnit_VO m_ItemOPUnit = null;
        public clsUnit_VO m_ItemIPUnit = null;

        // type
        public clsChargeItemEXType_VO m_ItemOPCalcType = null;
        public clsChargeItemEXType_VO m_ItemIPCalcType = null;
        public clsChargeItemEXType_VO m_ItemOPInvType = null;
        public clsChargeItemEXType_VO m_ItemIPInvType = null;

        /// <summary>
        /// 项目剂量 
        /// </summary>
        public float m_strDosage = 0;

        /// <summary>
        /// 项目剂量单位 
        /// </summary>
        public clsUnit_VO m_DosageUnit = null;

        // Usage
        public clsUsageType_VO m_Usage = null;

        // Cat
        public clsCharegeItemCat_VO m_ItemCat = null;

        /// <summary>
        /// 成组项目标志 
        /// </summary>
        public int m_intIsGroupItem = 0;

        /// <summary>
        /// 门诊处方符号 
        /// </summary>
        public string m_strITEMOPCODE_CHR;

        /// <summary>
        /// 医保类型 
        /// </summary>
        public string m_strINSURANCEID_CHR;

        /// <summary>
        /// 本院自选编号 
        /// </summary>
        public int m_intSELFDEFINE_INT;

        /// <summary>
        /// 包装数量 
        /// </summary>
        public decimal m_decPACKQTY_DEC = 0;

        /// <summary>
        /// 原药房标志： 
        /// </summary>
        public int m_intPOFLAG_INT = 0;

        /// <summary>
        /// 院内自制标志 
        /// </summary>
        public int m_intISRICH_INT;

        /// <summary>
        /// 门诊收费标志：
        /// </summary>
        public int m_intOPCHARGEFLG_INT = 0;

        /// <summary>
        /// 住院收费标志
        /// </summary>
        public int m_intIPCHARGEFLG_INT = 0;

        /// <summary>
        /// 收费项目明细来源名称
        /// </summary>
        public string m_strITEMSRCNAME_VCHR;

        /// <summary>
        /// 收费项目明细类别名称 
        /// </summary>
        public string m_strITEMSRCTYPENAME_VCHR;
        #endregion

        #region built-in
        //special

        /// <summary>
        /// 英文名称 
        /// </summary>
        public string m_strEnglishName;

        /// <summary>
        /// 停用标志
        /// </summary>
        public int m_intStopFlag;

        /// <summary>
        /// 英文名称 
        /// </summary>
        public string m_strITEMENGNAME_VCHR;

        /// <summary>
        /// 停用标志 
        /// </summary>
        public int m_intIFSTOP_INT;

        /// <summary>
        /// 药品剂型 
        /// </summary>
        public string m_strPDCAREA_VCHR;

        /// <summary>
        /// 单价 
        /// </summary>
        public string m_strUNITPRICE;

        /// <summary>
        /// 医保数量 
        /// </summary>
        public double m_dblBIHQTY_DEC;

        /// <summary>
        /// 总价
        /// </summary>
        public string m_strTOTALPRICE;

        /// <summary>
        /// [BIG-Int] 持续用药类型：0-长期有效 1-临时医嘱 2-临时执行，省略表示否。
        /// </summary>
        public int m_intCONTINUEUSETYPE_INT;

        /// <summary>
        /// 保险类型名称
        /// </summary>
        public string m_strINSURANCETYPE;

        /// <summary>
        /// 住院保险类型名称
        /// </summary>
        public string m_strINPINSURANCETYPE;

        /// <summary>
        /// [BIG-Int] 可用类型：0-门诊 1-住院（TIPS：APPLY_TYPE_INT
        /// </summary>
        public string m_strAPPLY_TYPE_INT;

        /// <summary>
        /// 医保项目类型名称
        /// </summary>
        public string m_strITEMBIHCTYPE_CHR;        

        public string strCheckPartID;

        public float m_fltPrePrice = 0; // 预算使用[Float]

        /// <summary>
        /// 俗名称
        /// </summary>
        public string m_strCommName;

        /// <summary>
        /// 药品默认频次 
        /// </summary>
        public string m_strDefaultFreq;

        /// <summary>
        /// 医嘱项目分类编码
        /// </summary>
        public string m_strORDERCATEID;

        /// <summary>
        /// 医嘱项目分类名称 
        /// </summary>
        public string m_strORDERCATENAME;

        /// <summary>
        /// 医嘱项目分类流水号
        /// </summary>
        public string m_strOrderCateID;

        /// <summary>
        /// 医嘱项目对应科室的VO 
        /// </summary>
        public clsORDERCHARGEDEPT_VO m_objORDERCHARGEDEPT_VO = null;

        /// <summary>
        /// 是否保持停用状态
        /// </summary>
        public int m_intKeepUse = 0;

        /// <summary>
        ///  医保项目收费标志：0-无课记医保 1-有课记医保 2-另行处理「TIPS：BIH_CHARGEFLAG_INT
        /// </summary>
        public int m_intBihChargeFlag = 0;

        /// <summary>
        ///  药品项目类型
        /// </summary>
        public int m_intMedItemType = 0;

        /// <summary>
        /// 是否为贵重药品
        /// </summary>
        public int m_intIsDedicated = 0;

        /// <summary>
        /// 是否为抗生素药物
        /// </summary>
        public int m_intIsNtMed = 0;

        /// <summary>
        /// 是否为辛辣刺激性药物
        /// </summary>
        public int m_intIsXnhMed = 0;

        public int m_intItemSrcType = 1;
        public int m_intCLINICTYPE_INT = 1;
        public int m_intBIHTYPE_INT = 1;
    
        /// <summary>
        /// 计价用执行科室ID
        /// </summary>
        public string m_strOPExecDeptID = string.Empty;

        /// <summary>
        /// 计价用执行科室名称
        /// </summary>
        public string m_strOPExecDeptName = string.Empty;

        /// <summary>
        /// 医保项目计费时执行科室标识 1：挂号科划价？输单人组套所在科室？ -1:默认为检查项目所在科划价
        /// </summary>
        public int m_intBihExecDeptflag = -1;

        /// <summary>
        /// 医保执行科室id
        /// </summary>
        public string m_strBihExecDeptID = string.Empty;

        /// <summary>
        /// 医保执行科室名称
        /// </summary>
        public string m_strBihExecDeptName = string.Empty;

        /// <summary>
        /// 危机值报药项目收费后，修改病人所有收费项目（待收费--待摆药）最后修改时间
        /// </summary>
        public DateTime m_datLastChangeTime = DateTime.Now;
        /// <summary>
        /// 自付比例
        /// </summary>
        public string m_strYbScacle = string.Empty;
        /// <summary>
        /// 项目原始编码
        /// </summary>
        public string m_strOrgUserCode = "";

        /// <summary>
        /// 医保院内描述
        /// </summary>
        public string m_strDscText = string.Empty;

        /// <summary>
        /// 区分药品 检查 检验项目计费时间以业务界面上的计费时间为准 flag客户端设置 1-取人员登录时间（计账号） 2-业务界面上的时间（挂号单上的时间）
        /// </summary>
        public int m_intMZTimeFlag = 1;

        #endregion
    }
    /// <summary>
    /// Unlike the other VO classes in this file, this one does not derive from clsJALMEDOR_BaseVO.
    /// Most fields start as "" or 0 rather than null.
    /// </summary>
    [Serializable]
    public class clsORDERCHARGEDEPT_VO
    {
        /// <summary>
        /// 序列号 
        /// </summary>
        public string m_strSeq_int = "";

        /// <summary>
        /// 医嘱ID 
        /// </summary>
        public string m_strOrderid_chr = "";

        /// <summary>
        /// 保嘱字典ID 
        /// </summary>
        public string m_strOrderdicid_chr = "";

        public string m_strChargeitemid_chr = "";
        /// <summary>
        /// 费用计算科室
        /// </summary>
        public string m_strClacarea_chr = "";

        /// <summary>
        /// 项目执行科室
        /// </summary>
        public string m_strCreatearea_chr = "";
        public string m_strChargeitemname_chr = "";
        public string m_strSpec_vchr = "";
        public string m_strUnit_vchr = "";
        public decimal m_decAmount_dec = 0;
        public decimal m_decUnitprice_dec = 0;
        /// <summary>
        /// Despite the m_str prefix this field is a DateTime. It has no initializer, so it starts
        /// at DateTime.MinValue.
        /// </summary>
        public DateTime m_strCreatedate_dat;
        public string m_strCreatorid_chr = "";
        public string m_strCreator_vchr = "";
        public string REMARK = "";
        public string m_strINSURACEDESC_VCHR = "";
        public string m_strCONTINUEFREQID_CHR = "";
        public int m_intCONTINUEUSETYPE_INT = 0;
        public int m_intFLAG_INT = 0;
        public int m_intRATETYPE_INT = 0;
        public int m_intPOFLAG_INT = 0;
        public decimal m_decSINGLEAMOUNT_DEC = 0;
        public int m_intCONTINUECHARGETYPE_INT = 0;
        public decimal m_decNEWDISCOUNT_DEC = new decimal(100);
        public int m_intISRICH_INT;
        public string m_strISSELFPAY_CHR = "";
        public int m_intITEMSRCTYPE_INT;
        public int m_intMEDICNETYPE_INT = 0;
        public int m_intPUTMEDTYPE_INT = 0;
        public string m_strItemIPCalcType_Chr = "";
        public string m_strItemIpInvType_Chr = "";
        public decimal m_decDOSAGE_DEC = 0;
        public string m_strITEMSRCID_VCHR = "";
        public string m_strDOSAGEUNIT_CHR = "";
        public int m_intPlusflag = 0;
        public int m_intExecuteflag = 0;
        public int m_intInureflag = 0;

        /// <summary>
        ///数量
        /// </summary>
        public decimal m_dclPACKQTY = 0;

        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecutedeptID = string.Empty;

        public int m_intChargeflg = 1;
        /// <summary>
        /// 增加医嘱字典对应的执行科室
        /// 因为以前的医嘱字典也会对应执行科室填入，所以不可以换m_strExecutedeptID
        /// </summary>
        public string  m_strDicExeDeptID = string.Empty;

        /// <summary>
        /// 医嘱项目分类流水号
        /// </summary>
        public string m_strOrderCateID = string.Empty;
    }
    #endregion

    #region 单位类
    /// <summary>
    /// 单位类VO
    /// </summary>
    /// <remarks>
    /// 对应数据库中UNIT表
    /// </remarks>
    [Serializable]
    public class clsUnit_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Both fields start null although the trailing notes mark them required. Code reading them
        /// must handle null until they are filled.
        /// </summary>
        public string m_strUnitID = null;		// ID,Required
        public string m_strUnitName = null;	// UnitName,Required

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public clsUnit_VO() { }
    }
    #endregion

    #region 收费类型类
    /// <summary>
    /// 收费类型类VO
    /// </summary>
    /// <remarks>
    /// 对应数据库中CHARGEITEMEXTYPE表
    /// </remarks>
    [Serializable]
    public class clsChargeItemEXType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ID and name start null although marked required. m_intFlag starts at 1 here, while
        /// clsUsageType_VO.m_intFlag starts at 0.
        /// </summary>
        public string m_strTypeID = null;		// ChargeTypeID,Required
        public string m_strTypeName = null;	// ChargeTypeName,Required
        public int m_intFlag = 1;
        public string m_strUSERCODE_CHR;
        public int m_intSORTCODE_INT = 0;
        public decimal m_decGOVTOPCHARGE_MNY = 0;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public clsChargeItemEXType_VO() { }
    }
    #endregion
    #region 治疗用途表
    /// <summary>
    /// 治疗用途VO
    /// </summary>
    /// <remarks>
    /// 对应数据库中USAGE表
    /// </remarks>
    [Serializable]
    public class clsUsageType_VO : clsJALMEDOR_BaseVO
    {
        public int m_intFlag = 0;
        public string m_strUsageID = null;		// UsageID,Required
        public string m_strUsageName = null;	// UsageName,Required
        public string m_strUsageCode;
        public string m_strUsageType;
        public string m_strUsagePYCODE;
        public string m_strUsageWBCODE;
        public string m_strorderid;
        public int m_intScope = 0;
        public int m_intPutMed = 0;
        public int m_intTest = 0;
        public string m_strOPUsageDesc;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public clsUsageType_VO() { }
    }
    #endregion
    #region  医嘱项目分类类
    /// <summary>
    /// 医嘱项目分类类VO
    /// </summary>
    /// <remarks>
    /// 对应数据库中CHARGEITEMCAT表
    /// </remarks>
    [Serializable]
    public class clsCharegeItemCat_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ID and name start null although marked required.
        /// </summary>
        public string m_strItemCatID = null;		// ChargeItemCatID,Required
        public string m_strItemCatName = null;	// ChargeItemCatName,Required
        public string m_strGOVTOPCHARGE;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public clsCharegeItemCat_VO() { }
    }
    #endregion
    #region 病人资料类
    /// <summary>
    /// PACS接口类
    /// </summary>
    [Serializable]
    public class clsPACSInterface_VO : clsJALMEDOR_BaseVO
    {
        #region member
        public string patientid = "";

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string patientnamechinese = "";

        /// <summary>
        /// 病人性别
        /// </summary>
        public string patientsex = "";

        /// <summary>
        /// 病人年龄
        /// </summary>
        public string patientage = "";

        /// <summary>
        /// 病人出生日期
        /// </summary>
        public string patientbirthday = "";

        /// <summary>
        /// 年龄单位
        /// </summary>
        public string ageunit = "";

        /// <summary>
        /// 申请医生
        /// </summary>
        public string appliephysician = "";

        /// <summary>
        /// 申请科室
        /// </summary>
        public string appliedepartment = "";

        /// <summary>
        /// 检查部位
        /// </summary>
        public string studybodypart = "";

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string clinicdiagnose = "";

        /// <summary>
        /// 临床症状
        /// </summary>
        public string clinicsymptom = "";

        /// <summary>
        /// 检查要求
        /// </summary>
        public string studyrequesmemo = "";

        /// <summary>
        /// 住院号
        /// </summary>
        public string studypatientin = "";

        /// <summary>
        /// 床位
        /// </summary>
        public string studypatientbed = "";

        /// <summary>
        /// 收费参数--阅片费数量,如可以为："",为0时，PACS判定为没有收费
        /// </summary>
        public string payquantity = "";

        /// <summary>
        /// 电话
        /// </summary>
        public string telephone = "";

        /// <summary>
        /// 其他联系方式
        /// </summary>
        public string othercontact = "";

        /// <summary>
        /// 门诊号
        /// </summary>
        public string studypatientout = "";

        /// <summary>
        /// 是否收费
        /// </summary>
        public string charged = "0";

        /// <summary>
        /// 身份证号
        /// </summary>
        public string idchina = "";

        /// <summary>
        /// 病人职业
        /// </summary>
        public string patientjob = "";

        /// <summary>
        /// 检查状态[110]
        /// </summary>
        public string studystate = "";

        /// <summary>
        /// 收费时间...
        /// </summary>
        public string chargedatetime = string.Empty;

        //applyform表需要该字段.
        public string m_strCheckApply = string.Empty;

        //需要为了危机值报告单传入排队号而填.
        public string registerid_chr = string.Empty;
        /// <summary>
        /// These five are strings even where the names mark a date (_dat) or an integer (_int).
        /// Each starts as string.Empty and must be parsed before date or number work.
        /// </summary>
        public string patienttype_int = string.Empty;
        public string applydate_dat = string.Empty;
        public string execdeptid_vchr = string.Empty;
        public string ordername_vchr = string.Empty;
        public string status_int = string.Empty;

        #endregion
    }
    #endregion
    #region Dicom配置参数
    /// <summary>
    /// p_strRemote_SCP_Address	远端SCP机器名(IP)
    /// p_strRemote_SCP_Port	远端SCP端口
    /// p_strRemote_AET_Name	远端机器AET
    /// p_strLocal_AET_Name	本机AET
    /// </summary>
    [Serializable]
    public class clsDicom_ConfigurationVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All four settings are text, and the port has to be parsed to a number before a
        /// connection can use it. None has an initializer, so each is null until configured.
        /// </summary>
        public string strRemote_SCP_Address;
        public string strRemote_SCP_Port;
        public string strRemote_AET_Name;
        public string strLocal_AET_Name;
    }
    /// <summary>
    /// 病人信息类
    /// </summary>
    [Serializable]
    public class clsDicomPatients : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// IDs and the birth date are kept as text, not DateTime. In these DICOM classes null, not
        /// "", is the starting value.
        /// </summary>
        public string m_strPatientID = null;	//病人编号--唯一
        public string m_strName = null;			//病人姓名
        public string m_strDOB = null;		//出生日期
    }
    /// <summary>
    /// 检查信息类
    /// </summary>
    [Serializable]
    public class clsDicomStudies : clsJALMEDOR_BaseVO
    {
        public string m_strStudyUID = null;	//04=检查号(生成)
        public string m_strPatientID = null;	//病人编号		
        public string m_strStudyDescription = null;	//检查描述
        public string m_strStudyDate = null;//检查日期
        public string m_strStudyTime = null;//检查时间
        public string m_strStudyID = null;	//检查ID--医院生成
        public string m_strAccessionNumber = null;//检查号
    }
    /// <summary>
    /// 检查部位类
    /// </summary>
    [Serializable]
    public class clsDicomSeries : clsJALMEDOR_BaseVO
    {
        public string m_strSeriesUID = null;
        public string m_strStudyUID = null;	//04=检查号(生成)
        public string m_strSeriesDescription = null;//序列描述
        public string m_strModality = null;	//设备类型
        public string m_strSeriesNumber = null;//序列编号--医院生成
    }
    /// <summary>
    /// 影像图像信息类
    /// </summary>
    [Serializable]
    public class clsDicomImages : clsJALMEDOR_BaseVO
    {
        public string m_strInstanceUID = null;
        public string m_strSeriesUID = null;
        /// <summary>
        /// The full image and the thumbnail are typed as object, so any representation can be
        /// stored and readers must cast. Both start null.
        /// </summary>
        public object m_objImage = null;//影像图像--存于文件服务器
        public string m_strInstanceNo = null;	//影像图像序列号
        public string m_strImageNumber = null;	//图像序列号
        public object m_objSmallImage = null;//缩略图图像--存DB
    }
    #endregion
    #region 检查申请相关表
    /// <summary>
    /// 检查报告单信息类
    /// </summary>
    [Serializable]
    public class clsImageReportInfo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The report ID is the text this object shows through ToString. It starts as an empty
        /// string, so a report without an ID displays blank.
        /// </summary>
        public override string ToString()
        {
            return this.m_strReportID;
        }
        /// <summary>
        /// 唯一识别号
        /// 对应：PACS_*.RPT_GUID_VCHR
        /// </summary>
        public string m_strReportID = "";
        /// <summary>
        /// 影像状态
        /// 对应：PACS_*.PSTATUS_INT
        /// </summary>
        public int m_intPSTATUS = 0;
        /// <summary>
        /// 修改日期
        /// 对应：PACS_*.MODIFY_DAT
        /// </summary>
        public DateTime m_dtModifyDate = DateTime.Parse("1900-01-01 00:00:00");

        /// <summary>
        /// 阳性标志
        /// 对应：PACS_*.POSITIVE_INT
        /// </summary>
        public int m_POSITIVE_INT = 0;

        /// <summary>
        /// 病史摘要--申请单
        /// 对应：PACS_*.HISTORIC_MEMO
        /// </summary>
        public int m_intEXAMPLEDOC_INT = 0;

        /// <summary>
        /// 病人ID
        /// 对应：PACS_*.PATIENT_ID_CHR
        /// </summary>
        public string m_strPatientID = "";

        /// <summary>
        /// 病人姓名
        /// 对应：PACS_*.PATIENT_NAME_VCHR
        /// </summary>
        public string m_strPatientName = "";

        /// <summary>
        /// 病人性别
        /// 对应：PACS_*.SEX_VCHR
        /// </summary>
        public string m_strPatientSex = "不详";

        /// <summary>
        /// 病人年龄
        /// 对应：PACS_*.AGE_VCHR
        /// </summary>
        public string m_strPatientAge = "";

        /// <summary>
        /// 申请科室--
        /// 对应：PACS_*.CHECK_DEPTID_VCHR
        /// </summary>
        public string m_strRequestOfficeID = "";
        /// <summary>
        /// 申请科室--
        /// 对应：PACS_*.CHECK_DEPT_VCHR
        /// </summary>
        public string m_strRequestOfficeName = "";

        /// <summary>
        /// 病人门诊号
        /// 对应：PACS_*.PATIENT_NO_VCHR
        /// </summary>
        public string m_strPatientNo = "";

        /// <summary>
        /// 病人住院号
        /// 对应：PACS_*.INPATIENT_NO_VCHR
        /// </summary>
        public string m_strInHjalririaNO = "";

        /// <summary>
        /// 申请床位
        /// 对应：PACS_*.BED_NO_VCHR
        /// </summary>
        public string m_strBedNO = "";

        /// <summary>
        /// 病史摘要--
        /// 对应：PACS_*.CLINIC_DIANOSE_VCHR
        /// </summary>
        public string m_strClinicExamine = "";

        /// <summary>
        /// 检查部位
        /// 对应：PACS_*.CHECK_PART_VCHR
        /// </summary>
        public string m_strExamineName = "";

        /// <summary>
        /// 检查描述
        /// 对应：PACS_*.REPORT_TOPIC_VCHR
        /// </summary>
        public string m_strExamineDesc = "";

        /// <summary>
        /// 描述XML
        /// 对应：PACS_*.RESULT_REPORT_VCHR
        /// </summary>
        public string m_strExamineDescXML = "";

        /// <summary>
        /// 检查诊断
        /// 对应：PACS_*.REPORT_CONTENT_VCHR
        /// </summary>
        public string m_strExaminePrompt = "";

        /// <summary>
        /// 诊断XML
        /// 对应：PACS_*.RESULT_REPORT_VCHR
        /// </summary>
        public string m_strExaminePromptXML = "";

        /// <summary>
        /// 检查日期
        /// 对应：PACS_*.CHECK_DATE_DAT
        /// </summary>
        public DateTime m_dtExamineDate = DateTime.Parse("1900-01-01 00:00:00");

        /// <summary>
        /// 报告日期
        /// 对应：PACS_*.REPORT_DATE_DAT
        /// </summary>
        public DateTime m_dtReportDate = DateTime.Parse("1900-01-01 00:00:00");

        /// <summary>
        /// 报告医生工号
        /// 对应：PACS_*.DOCTOR_ID_CHR
        /// </summary>
        public string m_strReportDoctorID = "";
        /// <summary>
        /// 报告医生姓名
        /// 对应：PACS_*.DOCTOR_NAME_VCHR
        /// </summary>
        public string m_strReportDoctorName = "";

        /// <summary>
        /// 报告状态
        /// 对应：无
        /// 未写报告
        /// 已写报告 
        /// 已审核 
        /// 已签署
        /// </summary>
        public int m_strStatus = 1;

        /// <summary>
        /// 检查号--存储DICOM标准CT检查号
        /// 对应：PACS_*.CHECK_NO_VCHR
        /// </summary>
        public string m_strCTNO="";

        /// <summary>
        /// 检查号--存储DICOM标准XRay检查号
        /// 对应：PACS_*.CHECK_NO_VCHR
        /// </summary>
        public string m_strXRayNO="";

        /// <summary>
        /// 检查号--存储DICOM标准MRI检查号
        /// 对应：PACS_*.CHECK_NO_VCHR
        /// </summary>
        public string m_strMRINO="";       

        /// <summary>
        /// CT层厚
        /// 对应：PACS_*.THICKNESS_VCHR
        /// </summary>
        public string m_strLayerThickness="";
        
        /// <summary>
        /// CT层间距
        /// 对应：PACS_*.SPACE_VCHR
        /// </summary>
        public string m_strLayerDistance="";

        /// <summary>
        /// 报告类型
        /// </summary>
        public string m_strReportType=String.Empty;

        /// <summary>
        /// 外部识别短号--获取挂号科室病人排队号
        /// 对应：PACS_*.REFER_CODE_VCHR
        /// </summary>
        public string m_strRequestReportID=String.Empty;

        /// <summary>
        /// 科室名称
        /// 对应：PACS_*.CATEGORY_NAME_VCHR
        /// </summary>
        public string m_strCategoryName = "";
        
        /// <summary>
        /// 科室ID
        /// 对应：PACS_*.CATEGORY_ID_CHR
        /// </summary>
        public string m_strCategoryID = "";
        
        /// <summary>
        /// 医嘱编号
        /// 对应：PACS_*.ORDER_NO_VCHR
        /// </summary>
        public string m_strOrderNO = "";
        
        /// <summary>
        /// 医嘱ID
        /// 对应：PACS_*.ORDER_ID_CHR
        /// </summary>
        public string m_strOrderID = "";

        /// <summary>
        /// 医师ID--审核医师姓名
        /// 对应：PACS_*.DOCTOR_ID_CHR
        /// </summary>
        public string m_strAduitDoctorID = "";
        
        /// <summary>
        /// 医师审名--审核医师姓名
        /// PACS_*.DOCTOR_NAME_VCHR
        /// </summary>
        public string m_strAduitDoctorName = "";

        /// <summary>
        /// 审核日期
        /// 对应：PACS_*.REPORT_DATE_DAT
        /// </summary>
        public DateTime m_dtAduitDate = DateTime.Parse("1900-01-01 00:00:00");

        /// <summary>
        /// 图片布局样式--按XR2200IF标准
        /// </summary>
        public string m_strPicLayout = "";

        /// <summary>
        /// 动态工作项唯一标识，从PACS.IMAGING获取并上传--向WorkItem转换时使用
        /// </summary>
        public string m_strIMAGING_SEQ_CHR = "";
        /// <summary>
        /// 操作医生ID
        /// </summary>
        public string m_strOPRDOCTORID_CHR = "";

        /// <summary>
        /// 操作医生名称
        /// </summary>
        public string m_strOPRDOCTORNAME_CHR = "";

        /// <summary>
        /// 转诊医师
        /// 对应：PACS_*.REFER_DOCTOR_VCHR
        /// </summary>
        public string m_strSendDoctor="";

        /// <summary>
        /// 报告子类型
        /// </summary>
        public int m_intSubReportType;

        /// <summary>
        /// 评分等级
        /// </summary>
        public int m_intLevel01;
        /// <summary>
        /// Levels 02 to 14 follow m_intLevel01 with the same int type and the same 0 default.
        /// </summary>
        public int m_intLevel02;
        public int m_intLevel03;
        public int m_intLevel04;
        public int m_intLevel05;
        public int m_intLevel06;
        public int m_intLevel07;
        public int m_intLevel08;
        public int m_intLevel09;
        public int m_intLevel10;
        public int m_intLevel11;
        public int m_intLevel12;
        public int m_intLevel13;
        public int m_intLevel14;

        /// <summary>
        /// 评分
        /// </summary>
        public int m_intScore01;
        /// <summary>
        /// Nothing in this class adds the scores up. m_intTotalScore is stored separately and holds
        /// whatever the caller writes, 0 by default. Unset score and level entries are also 0 and
        /// cannot be told from a real 0.
        /// </summary>
        public int m_intScore02;
        public int m_intScore03;
        public int m_intScore04;
        public int m_intScore05;
        public int m_intScore06;
        public int m_intScore07;
        public int m_intScore08;
        public int m_intScore09;
        public int m_intScore10;
        public int m_intScore11;
        public int m_intScore12;
        public int m_intScore13;
        public int m_intScore14;

        /// <summary>
        /// 总分
        /// </summary>
        public int m_intTotalScore;
    }

    /// <summary>
    /// 病人信息查询条件类
    /// </summary>
    [Serializable]
    public class clsPatientInfoQuery : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单编号，模糊匹配模式
        /// 申请单编号+检查号
        /// </summary>
        public string m_strDiagnoreNO;

        //查询报告的条件 
        /// <summary>
        /// 病人姓名，模糊匹配模式
        /// </summary>
        public string m_strPatientName;
        
        /// <summary>
        /// 病人性别，精确匹配模式
        /// </summary>
        public string m_strPatientSex;
        
        /// <summary>
        /// 病人住院号/病人门诊号，模糊匹配模式
        /// </summary>
        public string m_strInHjalririaNo;
        
        /// <summary>
        /// 检查号，模糊匹配模式
        /// Accession Number
        /// </summary>
        public string m_strImageNO;
        
        /// <summary>
        /// 部位名称，模糊匹配模式
        /// </summary>
        public string m_strCheckPartName;
        /// <summary>
        /// 部位ID，精确匹配模式
        /// </summary>
        public string m_strCheckPartNO;
        
        /// <summary>
        /// 影像类型名称，模糊匹配模式
        /// </summary>
        public string m_strImageTypeName;
        /// <summary>
        /// 影像类型ID，精确匹配模式
        /// </summary>
        public string m_strImageTypeNO;
        
        /// <summary>
        /// 病种，模糊匹配模式
        /// </summary>
        public string m_strDiseaseType;
        
        /// <summary>
        /// 送检科室，模糊匹配模式
        /// </summary>
        public string m_strSDDepartmentName;
        
        /// <summary>
        /// 送检医师，模糊匹配模式
        /// </summary>
        public string m_strSDDoctorName;
        
        /// <summary>
        /// 报告医师编号AND,精确匹配模式
        /// 报告医师姓名OR
        /// </summary>
        public string m_strReportDoctorName;
        
        /// <summary>
        /// 报告医师编号AND,精确匹配模式
        /// 报告医师姓名OR
        /// </summary>
        public string m_strReportDoctorNO;
        
        /// <summary>
        /// 检查起始日期
        /// </summary>
        public DateTime m_dtCheckDateBeg;
        
        /// <summary>
        /// 检查结束日期
        /// </summary>
        public DateTime m_dtCheckDateEnd;
        
        /// <summary>
        /// 检查时间标志默认=False
        /// </summary>
        public bool bDateTimeIsAvalable;
        
        /// <summary>
        /// 确认医师
        /// </summary>
        public string m_strConfirmtDoctorName;
        
        /// <summary>
        /// 签署医师
        /// </summary>
        public string m_strSignDoctor;
        
        /// <summary>
        /// 检查范畴
        /// 99-全部，暂时没用
        /// </summary>
        public int m_intCheckFlag = 99;//默认检查项目=99-全部

        /// <summary>
        /// 病人来源
        /// 99-全部 
        /// 0 门诊 
        /// 1 住院 
        /// 2 体检 
        /// 3 其他
        /// </summary>
        public int m_intPatientFrom = 99;
        
        /// <summary>
        /// 排队号
        /// </summary>
        public string m_strRegNO;
		
		/// <summary>
		/// 性别
		/// </summary>
		private int m_intSexIndex = -1; // 性别标志：“所有”

        /// <summary>
        /// 构造函数，初始化默认参数
        /// </summary>
        public clsPatientInfoQuery()
        {
            // All text criteria start as null rather than as an empty string. A criterion the
            // caller never sets therefore stays distinguishable from one set to "".
            this.m_strDiagnoreNO = null;
            this.m_strPatientName = null;
            this.m_strPatientSex = null;
            this.m_strInHjalririaNo = null;
            this.m_strImageNO = null;
            this.m_strCheckPartName = null;
            this.m_strCheckPartNO = null;
            this.m_strImageTypeName = null;
            this.m_strImageTypeNO = null;
            this.m_strDiseaseType = null;
            this.m_strSDDepartmentName = null;
            this.m_strSDDoctorName = null;
            this.m_strReportDoctorName = null;
            this.m_strReportDoctorNO = null;
            // m_dtCheckDateBeg and m_dtCheckDateEnd are not set here and keep DateTime.MinValue.
            // The flag stays false until a caller sets a range.
            this.bDateTimeIsAvalable = false;
            this.m_strConfirmtDoctorName = null;
            this.m_strSignDoctor = null;
            // 99 is the value both field comments give for "all". These two lines repeat the field
            // initializers, so a change of default has to be made in both places.
            this.m_intCheckFlag = 99;
            this.m_intPatientFrom = 99;
        }
    }
    /// <summary>
    /// 三测写数据时需要的xml描述类
    /// </summary>
    [Serializable]
    public class clsThreeMeasureXmlValue
    {
        /// <summary>
        /// The record date is text, not DateTime. Every other part is an XML fragment held as a
        /// string, and each starts null.
        /// </summary>
        public string m_strRecordDate;
        public string m_strSpecialDateXml;//特殊情况
        public string m_strEventXml;
        public string m_strBreathXml;//呼吸
        public string m_strInputXml;//入出量
        public string m_strDejectaXml;//排泄
        public string m_strPeeXml;//小便
        public string m_strOutStreamXml;//引流
        public string m_strPressureXml;//血压1
        public string m_strPressureXml2;//血压2
        public string m_strWeightXml;//体重
        public string m_strSkinTestXml;//过敏试验
        public string m_strOtherXml;//其他
        public string m_strPulseXml;//脉搏
        public string m_strTemperatureXml;//体温
        public string m_strOtherName;//其他项目的自定定义

    }

    #endregion
    #region 检查申请--影像图片数据
    /// <summary>
    /// 检查申请--影像图片数据
    /// </summary>
    [Serializable]
    public class clsPictureBoxValue
    {
        /// <summary>
        /// 背景图，当有以下情况时使用：宽/高&lt;原图宽高比
        /// </summary>
        public System.Drawing.Image m_imgBack;

        /// <summary>
        /// 前景图，当有以下情况时使用：宽/高&lt;原图宽高比
        /// </summary>
        public System.Drawing.Image m_imgFront;

        /// <summary>
        /// 图像值矩阵
        /// </summary>
        public byte[] m_bytImage;

        /// <summary>
        /// 颜色
        /// </summary>
        public System.Drawing.Color clrBack;

        /// <summary>
        /// 宽度
        /// </summary>
        public int intWidth;

        /// <summary>
        /// 宽度属性
        /// </summary>
        public int 宽
        {
            get { return this.intWidth; }
            set
            {
                // A zero or negative width is dropped silently and the previous width stays;
                // setting 0 on a new object leaves intWidth at 0. The public intWidth field has no
                // such check, so writing it directly can still store 0 or less.
                if (value > 0)
                {
                    this.intWidth = value;
                }
            }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public int intHeight;

        /// <summary>
        /// 高度属性
        /// </summary>
        public int 高
        {
            get { return this.intHeight; }
            set
            {
                // Same rule as the width: only positive heights are taken, and the public
                // intHeight field bypasses the check.
                if (value > 0)
                {
                    this.intHeight = value;
                }
            }
        }
        /// <summary>
        /// 原始数据宽度
        /// </summary>
        public int intOriginalWidth;

        /// <summary>
        /// 原始数据高度
        /// </summary>
        public int intOriginalHeight;
    }
    #endregion
    #region 报告表
    /// <summary>
    /// 报告图片数据结构
    /// 对应Doc.PACS_IMAGE_DEMO表
    /// </summary>
    [Serializable]
    public class clsImageReportPicture : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 唯一识别号
        /// 对应：PACS_IMAGE_DEMO.PICTURE_ID_CHR
        /// </summary>
        public string m_strPictureID = "";

        /// <summary>
        /// 报告唯一识别号
        /// 对应：PACS_IMAGE_DEMO.REPORT_ID_CHR
        /// </summary>
        public string m_strReportID = "";

        /// <summary>
        /// 图片排列顺序，正整数，从左到右，从上到下，从1开始编号
        /// 对应：PACS_IMAGE_DEMO.SERIAL_ID_INT
        /// </summary>
        public int m_intIndexNO;

        /// <summary>
        /// 图片Image对象
        /// 对应：PACS_IMAGE_DEMO.IMAGE_X_VCHR
        /// </summary>
        private System.Drawing.Image m_objImageValue;

        /// <summary>
        /// 序列化读数据库时使用
        /// 图片Image对象
        /// 对应：PACS_IMAGE_DEMO.IMAGE_X_VCHR
        /// </summary>
        public System.Drawing.Image m_objImage
        {
            get { return this.m_objImageValue; }
            set
            {
                // The backing field takes the value first, even when it is null.
                this.m_objImageValue = value;
                // The cached m_fltWidth and m_fltHeight are refreshed only for a non-null image.
                // Clearing the picture therefore leaves the last size in place, and
                // m_szGetLargestSize still counts it.
                if (this.m_objImageValue != null)
                {
                    // Pixel sizes of the image are copied into the float fields that
                    // m_szGetLargestSize compares. A later direct write to m_fltWidth or
                    // m_fltHeight is not undone until another image is assigned.
                    this.m_fltWidth = this.m_objImageValue.Width;
                    this.m_fltHeight = this.m_objImageValue.Height;
                }
            }
        }

        /// <summary>
        /// 图片默认原始大小
        /// </summary>
        /// <param name="objPicArr"></param>
        /// <returns></returns>
        public static System.Drawing.SizeF m_szGetLargestSize(clsImageReportPicture[] objPicArr)
        {
            // Width and height maxima are taken independently, so the result can be bigger than
            // any single picture. For example, pictures of 800x600 and 640x900 give 800x900. A
            // null array, an empty array or one holding only nulls gives 0x0. Both running maxima
            // start at 0, so a negative size never wins.
            float flt1 = 0;
            float flt2 = 0;
            if (objPicArr != null)
            {
                for (int i = 0; i < objPicArr.Length; i++)
                {
                    // Null entries are skipped rather than dereferenced, so a partly filled array
                    // is accepted.
                    if (objPicArr[i] != null)
                    {
                        if (objPicArr[i].m_fltWidth > flt1)
                        {
                            flt1 = objPicArr[i].m_fltWidth;
                        }
                        if (objPicArr[i].m_fltHeight > flt2)
                        {
                            flt2 = objPicArr[i].m_fltHeight;
                        }
                    }
                }
            }
            return new System.Drawing.SizeF(flt1, flt2);
        }

        /// <summary>
        /// [1]关键图,[0]非关键图--设置为关键图后在参考图中不在出现
        /// </summary>
        public int m_intPictureFlag = 0;

        /// <summary>
        /// 图片数据
        /// 对应：PACS_IMAGE_DEMO.IMAGE_X_VCHR0
        /// </summary>
        public String m_strPictureData = String.Empty;


        #region 以下属性用于选择图片界面
        /// <summary>
        /// 图片原始宽度
        /// 对应：PACS_IMAGE_DEMO.WIDTH_INT
        /// </summary>
        public float m_fltWidth;

        /// <summary>
        /// 图片原始高度
        /// 对应：PACS_IMAGE_DEMO.HEIGTH_INT
        /// </summary>
        public float m_fltHeight;
        #endregion


        #region 以下属性用于图片中心
        /// <summary>
        /// 影像源数组
        /// </summary>
        public byte[] m_objByteArr;

        /// <summary>
        /// Study Unique ID
        /// </summary>
        public string m_strStudyuid;

        /// <summary>
        /// Series Unique ID
        /// </summary>
        public string m_strSeriesuid;

        /// <summary>
        /// SeriesNumber
        /// </summary>
        public int m_intIndex;
        #endregion
    }
    /// <summary>
    /// 报告大图片数据结构
    /// 对应Doc.PACS_LARGEIMAGES表
    /// 一般保持现状不修改
    /// </summary>
    [Serializable]
    public class clsImageReportDicom : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 唯一识别号
        /// 对应：PACS_LARGEIMAGES.LARGEIMG_ID_CHR
        /// </summary>
        public string m_strPictureID;
        /// <summary>
        /// 院区ID
        /// 对应：PACS_LARGEIMAGES.HJALRIRIA_ID_CHR
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 病人ID
        /// 对应：PACS_LARGEIMAGES.PATIENT_ID_CHR
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 报告唯一识别号
        /// 对应：PACS_LARGEIMAGES.REPORT_ID_CHR
        /// </summary>
        public string m_strReportID;
        /// <summary>
        /// 影像类型--驱动IconList的属性，必要时从Config表获取
        /// 对应：PACS_LARGEIMAGES.MODALITY_CHR
        /// </summary>
        public string m_strModality;
        /// <summary>
        /// Study Unique ID
        /// 对应：PACS_LARGEIMAGES.STUDYUID_CHR
        /// </summary>
        public string m_strStudyuid;
        /// <summary>
        /// Series Unique ID
        /// 对应：PACS_LARGEIMAGES.SERIESUID_CHR
        /// </summary>
        public string m_strSeriesuid;
        /// <summary>
        /// 影像文件名--不包括路径
        /// 对应：PACS_LARGEIMAGES.FILENAME_VCHR
        /// </summary>
        public String m_strFileName;
        /// <summary>
        /// 文件全路径名--从起始路径开始[收集]
        /// 对应：PACS_LARGEIMAGES.FULLPATHNAME_VCHR
        /// </summary>
        public string m_strFileFullPath;
        /// <summary>
        /// 相对路径名--从起始路径开始[上传]
        /// 对应：PACS_LARGEIMAGES.RELPATHNAME_VCHR
        /// </summary>
        public string m_strFileRelPath;
        /// <summary>
        /// 来源IP/PC机名
        /// </summary>
        public string m_strFromIP;
        /// <summary>
        /// 所属母板
        /// </summary>
        public string m_strMotherboard;
        /// <summary>
        /// 上传时间
        /// 对应：PACS_LARGEIMAGES.CREATE_DAT
        /// </summary>
        public DateTime m_dtCreate;
        /// <summary>
        /// 修改时间
        /// 对应：PACS_LARGEIMAGES.MODIFY_DAT
        /// </summary>
        public DateTime m_dtModify;
        /// <summary>
        /// [1]关键图,[0]非关键图
        /// 对应：PACS_LARGEIMAGES.STATUS_INT
        /// </summary>
        public int m_intStatus;		
    }
    #endregion
    #region 引擎相关
    /// <summary>
    /// 报告类型VO
    /// </summary>
    [Serializable]
    public class clsImageReportType : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The display text is the type name, which starts as "".
        /// </summary>
        public override string ToString()
        {
            return this.m_strTypeName;
        }
        public string m_strTypeID = "";
        public string m_strTypeName = "";
        public string m_strRequestForm = "";
    }
    #endregion
    #region WorkItem相关表
    /// <summary>
    /// 应用实体&amp;加工实体
    /// 检查申请工作项（简化显示）
    /// </summary>
    [Serializable]
    public class clsPacsBookingOrder : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 唯一标识--检查申请=EXECUTEDEPTID_VCHR+PATIENT_NO_VCHR+DEPT_ID_CHR+CATEGORY_ID_CHR+PART_ID_CHR+SEQ_ORDER_INT
        /// </summary>
        public string m_strORDER_ID_CHR = null;		// ORDER_ID_CHR,Required

        /// <summary>
        /// 检查申请时间
        /// </summary>
        public string m_strMODIFY_DAT = null;		// MODIFY_DAT,Optional
        /// <summary>
        /// 检查类型(所有几十个科室）
        /// </summary>
        public string m_strCATEGORY_ID_CHR = null;	// CATEGORY_ID_CHR,Optional

        /// <summary>
        /// 检查部位ID
        /// 不一定需要采用部位ID检索，而可直接采用部位名称或自定义编码
        /// </summary>
        public string m_strPART_ID_CHR = null;		// PART_ID_CHR,Required

        /// <summary>
        /// 检查申请单序列号--按申请ID递增--业务无关
        /// </summary>
        public int m_intSEQ_ORDER_INT = 0;			// INTEGER, Optional

        /// <summary>
        /// 病人ID[门诊流水号]
        /// </summary>
        public string m_strPATIENT_ID_CHR = null;	// PATIENT_ID_CHR,Optional

        /// <summary>
        /// 门诊号！！！
        /// </summary>
        public string m_strPATIENT_NO_CHR = null;	// PATIENT_NO_CHR,Optional

        /// <summary>
        /// 申请部门
        /// </summary>
        public string m_strDEPT_ID_CHR = null;		// DEPT_ID_CHR,Optional

        /// <summary>
        /// 检查申请日期与时间
        /// </summary>
        public string m_strCHECK_DATE_DAT = null;	// CHECK_DATE_DAT,Optional

        /// <summary>
        /// 检查流程
        ///{1 建议检查
        ///98 取消收费
        ///{4 已经申请
        ///{7 已经收费
        ///10 确认收费-拼片
        ///13 已经登记
        ///14 再次登记.检
        ///18 已经预约
        ///21 登记后修改预约时间
        ///32 再次预约
        ///{35 非检查康区预约_再次登记_已经预约
        ///{37 取消非检查康区预约
        ///{39 非检查康区预约
        ///41 门诊报告退回
        ///44 确认报告
        ///46 首诊报告_再次检查
        ///47 非首诊报告_无须再次检查
        ///{51 已经检查
        ///53 检查未完成_再次预约
        ///55 检查未完成
        ///{61 非首诊报告_再次检查
        ///65 报告退回
        ///{69 报告完成
        /// </summary>
        public int m_intCHECK_FLAG_INT;			// INTEGER, Optional

        /// <summary>
        /// 申请注释
        /// </summary>
        public string m_strREMARK_VCHR = null;		// REMARK_VCHR,Optional

        /// <summary>
        /// 影像状态
        /// 98 取消收费
        /// 35 非检查苦区预约_再次登记_已经预约
        /// 37 取消非检查苦区预约
        /// 39 非检查苦区预约
        /// 41 门诊报告退回
        /// 47 非首诊报告_无须再次检查
        /// 51 已经检查
        /// 61 非首诊报告_再次检查
        /// 65 报告退回
        /// 69 报告完成
        /// </summary>
        public int m_intPSTATUS_INT;			// INTEGER, Optional

        /// <summary>
        /// 最后一次申请ID--历史追踪用
        /// </summary>
        public string m_strAPP_ORDER_ID_CHR = null;	// APP_ORDER_ID_CHR,Optional

        /// <summary>
        /// 申请追踪标志+1--历史追踪用
        /// 98 取消收费  
        /// 35 非检查苦区预约_再次登记_已经预约    
        /// 37 取消非检查苦区预约    
        /// 39 非检查苦区预约    
        /// 41 门诊报告退回    
        /// 47 非首诊报告_无须再次检查    
        /// 51 已经检查    
        /// 61 非首诊报告_再次检查    
        /// 65 报告退回    
        /// 69 报告完成    
        /// </summary>
        public int m_intAPP_ORDER_FLAG_INT = 0;		// INTEGER, Optional

        /// <summary>
        /// 医嘱编号--收费编号verifyno
        /// </summary>
        public string m_strORDER_NO_VCHR = null;	    // ORDER_NO_VCHR,Optional

        public string m_strOrder_Name_Vchr = null;  //ORDER_NAME_VCHR,Optional
        /// <summary>
        /// 操作医师
        /// 因为目前仅有门诊向住院多了一个字段，所以暂时不修改此VO
        /// 如果住院与门诊分别对应不同的数据库字段的话，有必要将这个字段改名mOperatorID_chr
        /// 设置按辨识业务模块进行赋值
        /// 门诊OPERTOR_ID_CHR，住院OPR_DOCTOR_ID_CHR
        /// </summary>
        public string m_strOPERATOR_ID_CHR = null;	// OPERATOR_ID_CHR,Optional
        
        /// <summary>
        /// 病人科室
        /// </summary>
        public string m_strDEPT_NAME_VCHR = null;	// DEPT_NAME_VCHR,Optional

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATIENT_NAME_VCHR = null;	// PATIENT_NAME_VCHR,Optional

        /// <summary>
        /// 医生编号
        /// </summary>
        public string m_strDOCTOR_ID_CHR = null;		// DOCTOR_ID_CHR,Optional

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strDOCTOR_NAME_VCHR = null;	// DOCTOR_NAME_VCHR, Optional

        /// <summary>
        /// 病人住院号
        /// </summary>
        public string m_strINPATIENT_NO_CHR = null;	// INPATIENT_NO_CHR,Optional

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR = null;			// SEX_CHR,Optional
        
        /// <summary>
        /// 病人床位
        /// </summary>
        public string m_strBEDNO_CHR = null;			// BED_NO_CHR,Optional
        
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAGE_CHR = null;			// AGE_CHR,Optional

        /// <summary>
        /// 检查号--Study Unique Identification
        /// </summary>
        public string m_strStudyUID = null;			// STUDYUID_CHR,Optional

        /// <summary>
        /// 暴光次数--门诊程序视为检查次数
        /// </summary>
        public int m_intEXPOSAL_TIMES;			// INTEGER,Optional

        /// <summary>
        /// 设备ID
        /// </summary>
        public string m_strMACHINE_ID = null;			// MACHINE_ID,Optional

        /// <summary>
        /// 报告ID--不作为查询条件，不作为WORKIEM条件--只作为检索条件
        /// </summary>
        public string m_strReportID = null;			// MODIFY_WHO_CHR,Optional

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strCLINICDIANOSE_VCHR = null;	// CLINICDIANOSE_VCHR,Optional

        /// <summary>
        /// 申请
        /// </summary>
        public string m_strPartName = null;				// PartName,Optional

        /// <summary>
        /// 标书
        /// </summary>
        public string m_strResultReport_VCHR = null;	// PartName,Optional

        /// <summary>
        /// 计划执行单编号
        /// </summary>
        public string m_strScheprostepId_CHR = null;	// ScheprostepId,Optional

        /// <summary>
        /// 序列编号
        /// </summary>
        public string m_strExtendID = null;	// ExtendID,Optional

        /// <summary>
        /// 检查类型
        /// </summary>
        public string m_strCheckType = null;	//类型

        /// <summary>
        /// 技师ID
        /// </summary>
        public string m_strTechDoctorID = null;//技师编号
        public string m_strTechDoctorName = null;//技师姓名

        /// <summary>
        /// Status here is text, while m_intCHECK_FLAG_INT and m_intPSTATUS_INT hold the numeric
        /// workflow codes listed above. Nothing keeps the three in step.
        /// </summary>
        public string m_strStatus = null;			//状态

        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExecDeptid = null;//科室
        /// <summary>
        /// 院区ID
        /// </summary>
        public string m_strHjalririaid_chr = null;
        ///不用于界面上，只用于LIST给RIS传执行科室ID用
        public string m_strSysFrom;

        /// <summary>
        /// 护士姓
        /// </summary>
        public string m_strNurseName = null;
        /// <summary>
        /// 护士ID
        /// </summary>
        public string m_strNurseId = null;
        /// <summary>
        /// This defaults to 0 and is independent of clsImageReportInfo.m_intSubReportType.
        /// </summary>
        public int m_intReportType = 0;
        /// <summary>
        /// 部位列表
        /// </summary>
        public List<clsCheckPart> m_lstCheckPart=new List<clsCheckPart>();
    }

    #region 类型设计
    /// <summary>
    /// 设备信息类
    /// TPS:更新时机：设备/类型/部位信息变动后
    /// </summary>
    [Serializable]
    public class clsMachineInfo : clsJALMEDOR_BaseVO
    {
        public override string ToString()
        {
            // Blanks around the stored name are removed from the display text only; the field
            // keeps them. The name starts as "", but if it is later set to null this call throws
            // NullReferenceException.
            return this.m_strMachineName.Trim();
        }
        /// <summary>
        /// 设备编号
        /// </summary>
        public string m_strMachineID = "";
        /// <summary>
        /// 类型编号
        /// </summary>
        public string m_strCategoryID = "";
        /// <summary>
        /// 设备名称
        /// </summary>
        public string m_strMachineName = "";
        /// <summary>
        /// 设备描述
        /// </summary>
        public string m_strMachineDesc = "";
        /// <summary>
        /// 影像类型编号
        /// 对应影像类型表中IMAGE_ID_CHR
        /// </summary>
        public string m_strMachineApplyTypeID = "";
        /// <summary>
        /// 设备应用实体类型
        /// </summary>
        public string m_strMachineAETitle = "";
    }
    [Serializable]
    /// <summary>
    /// 部位信息类
    /// TPS:更新时机：部位信息变动后
    /// </summary>
    public class clsCheckPart : clsJALMEDOR_BaseVO
    {
        public override string ToString()
        {
            // ToString on a string returns that same string. The part name starts as string.Empty
            // and must not be set to null, or this throws NullReferenceException.
            return this.m_strPartName.ToString();
        }
        /// <summary>
        /// 部位编号
        /// </summary>
        public string m_strPartID = string.Empty;
        /// <summary>
        /// 部位名称
        /// </summary>
        public string m_strPartName = string.Empty;
        /// <summary>
        /// 部位序号
        /// </summary>
        public string m_strSerialID = string.Empty;
    }
    /// <summary>
    /// 检查类型类
    /// TPS:更新时机：类型信息变动后
    /// </summary>
    [Serializable]
    public class clsPacsCheckCategory : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检查类型编码
        /// </summary>
        public string m_strCATEGORY_ID_CHR = null;

        /// <summary>
        /// 检查类型名称
        /// </summary>
        public string m_strCATEGORY_NAME_VCHR = null;

        /// <summary>
        /// 检查类型拼音
        /// </summary>
        public string m_strORDER_NO_NAME_VCHR = null;
    }
    /// <summary>
    /// 检查部位类
    /// TPS:更新时机：部位信息变动后
    /// </summary>
    [Serializable]
    public class clsPacsCheckPart : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 部位编号
        /// </summary>
        public string m_strPART_ID_CHR = null;		// PART_ID_CHR,Reqired

        /// <summary>
        /// 部位名称
        /// </summary>
        public string m_strPART_NAME_VCHR = null;	// PART_NAME_VCHR,Reqired

        /// <summary>
        /// 类型编号
        /// </summary>
        public string m_strCATEGORY_ID_CHR = null;	// CATEGORY_ID_CHR,Reqired
    }
    #endregion
    #region  时间设计
    /// <summary>
    /// 影像检查时间信息
    /// 作为Dictionary的Key类
    /// </summary>
    [Serializable]
    public class clsCheckDateTime
    {
        /// <summary>
        /// 检查时间
        /// 作为Dictionary的key类时，每个实例都应该为唯一，原来的属性只注重判断时间，不同实例时间相同将导致添加失败
        /// </summary>
        private string m_strCheckDateTime;

        /// <summary>
        /// 序列号数组
        /// </summary>
        private string[] m_arrSeriesNumber;

        /// <summary>
        /// The class overrides neither Equals nor GetHashCode, so as a Dictionary key it compares
        /// by reference. Two instances holding the same time string are still separate keys, and a
        /// lookup only succeeds with the very instance that was added.
        /// </summary>
        public string M_strCheckDateTime
        {
            get { return m_strCheckDateTime; }
            set { m_strCheckDateTime = value; }
        }

        /// <summary>
        /// GetSeriesNumber
        /// </summary>
        /// <returns></returns>
        public string[] m_arlGetSeriesNumber()
        {
            // Returns the stored array itself, not a copy, so a caller writing into it changes
            // this object. It is null until m_mthSetSeriesNumber has been given a non-null array.
            return this.m_arrSeriesNumber;
        }

        /// <summary>
        /// SetSeriesNumber
        /// </summary>
        /// <param name="p_arrSeriesNumber"></param>
        public void m_mthSetSeriesNumber(string[] p_arrSeriesNumber)
        {
            // A null argument is ignored and the previous array is kept, so this method cannot
            // clear the series numbers.
            if (p_arrSeriesNumber != null)
            {
                // Elements are copied into a new array, so later changes to the caller's array do
                // not reach this object. Strings are immutable, so this shallow copy is enough.
                m_arrSeriesNumber = new string[p_arrSeriesNumber.Length];
                for (int i = 0; i < p_arrSeriesNumber.Length; i++)
                {
                    m_arrSeriesNumber[i] = p_arrSeriesNumber[i];
                }
            }
        }
    }
    #endregion
    #region 影像数据包
    /// <summary>
    /// 影像数据包
    /// </summary>
    [Serializable]
    public class clsDicomDataSetsGroup
    {
        /// <summary>
        /// There is no initializer, so the array is null until assigned. Nothing ties the elements'
        /// M_strCheckDateTime or M_strSeriesNumber to this group's own values.
        /// </summary>
        public clsDicomDataSet[] m_objDicomDataSetsArr;
        /// <summary>
        /// 检查时间
        /// 作为Dictionary的key类时，每个实例都应该为唯一，原来的属性只注重判断时间，不同实例时间相同将导致添加失败
        /// </summary>
        private string m_strCheckDateTime;

        /// <summary>
        /// 序列号
        /// </summary>
        private string m_strSeriesNumber;
        public string M_strSeriesNumber
        {
            get { return m_strSeriesNumber; }
            set { m_strSeriesNumber = value; }
        }
        /// <summary>
        /// Like clsCheckDateTime, this class keeps the default reference equality. Equal time and
        /// series strings on two instances do not make them the same key.
        /// </summary>
        public string M_strCheckDateTime
        {
            get { return m_strCheckDateTime; }
            set { m_strCheckDateTime = value; }
        }
    }
    /// <summary>
    /// 影像数据包
    /// </summary>
    [Serializable]
    public class clsDicomDataSet
    {
        /// <summary>
        /// 检查时间
        /// 作为Dictionary的key类时，每个实例都应该为唯一，原来的属性只注重判断时间，不同实例时间相同将导致添加失败
        /// </summary>
        private string m_strCheckDateTime = null;

        /// <summary>
        /// 序列号
        /// </summary>
        private string m_strSeriesNumber = null;

        /// <summary>
        /// UID
        /// </summary>
        private string m_strInstanceUID = null;

        /// <summary>
        /// 影像源
        /// </summary>
        private object m_objDicomDataSet = new object();
        /// <summary>
        /// Equality is by reference here too, so instances with identical time, series and UID
        /// strings stay distinct in a Dictionary or HashSet.
        /// </summary>
        public string M_strCheckDateTime
        {
            get { return m_strCheckDateTime; }
            set { m_strCheckDateTime = value; }
        }

        public string M_strSeriesNumber
        {
            get { return m_strSeriesNumber; }
            set { m_strSeriesNumber = value; }
        }

        public string M_strInstanceUID
        {
            get { return m_strInstanceUID; }
            set { m_strInstanceUID = value; }
        }

        /// <summary>
        /// The backing field starts as a bare new object(), not null. This getter therefore returns
        /// a non-null placeholder until a real data set is assigned, and a null check cannot tell
        /// the two apart.
        /// </summary>
        public object M_objDicomDataSet
        {
            get { return m_objDicomDataSet; }
            set { m_objDicomDataSet = value; }
        }
    }
    /// <summary>
    /// 检查序列信息类(包含影像图像UID关键字)
    /// </summary>
    [Serializable]
    public class clsSeriesCheckDateUID_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 影像图像UID
        /// </summary>
        public string[] m_strImageInstanceUIDArr;

        /// <summary>
        /// 检查日期
        /// </summary>
        public string m_strCheckDate = "";

        /// <summary>
        /// 检查时间
        /// </summary>
        public string m_strCheckTime = "";

        /// <summary>
        /// 序列号
        /// </summary>
        public string m_strSeriesNumber = "";

        /// <summary>
        /// 检查号
        /// </summary>
        public string m_strCheckNo = "";

        /// <summary>
        /// 影像检查类型
        /// </summary>
        public string m_strDXCTMR = "";
    }
    #endregion
    #region WorkItem对象关系表
    /// <summary>
    /// DICOM WorkItem
    /// </summary>
    [Serializable]
    public class clsWorkItem : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 计划执行步骤的AE Title
        /// </summary>
        public string m_strScheproaeTitle = null;
        /// <summary>
        /// 计划执行步骤的开始日期和时间，yyyyMMddhhmmss
        /// </summary>
        public DateTime m_datScheprostepStartdate;
        /// <summary>
        /// 申请检查类型ID
        /// </summary>
        public string m_strModality = null;
        /// <summary>
        /// 计划执行单编号
        /// </summary>
        public string m_strScheprostepId = null;
        /// <summary>
        /// UID--同一检查标识
        /// </summary>
        public string m_strStudyInstance = null;
        /// <summary>
        /// 申请医生名称
        /// </summary>
        public string m_strRefphysicianName = null;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID = null;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = null;
        /// <summary>
        /// 病人出生日期
        /// </summary>
        public DateTime m_datPatientBirthdate;

        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatientSex = null;

        /// <summary>
        /// 与检查步骤相应的说明
        /// </summary>
        public string m_strScheprostepDescription = null;

        /// <summary>
        /// 检索键
        /// </summary>
        public string m_strAccessNum = null;

        /// <summary>
        /// 请求案件ID
        /// </summary>
        public string m_strReqProcId = null;

        /// <summary>
        /// 被检查的身体部位
        /// </summary>
        public string[] m_strParts = null;

        /// <summary>
        /// 取值：检查申请[98,4,7,13,14,18,32,46,47,51,53,55]，报告[98,35,37,39,41,44,47,61,65,69]
        /// id-workitem系列号
        /// status-工作项状态
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 检查序列号
        /// </summary>
        public string m_strWorklistSeqCheckNO = null;
    }
    /// <summary>
    /// 部位实体
    /// </summary>
    [Serializable]
    public class clsBodyPart : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 被检查部位编码--建议为项目编码
        /// </summary>   
        public string m_strBodyPartCode;
        /// <summary>
        /// 被检查部位 
        /// </summary>      
        public string m_strBodyPart;        //BodyPartExamined
        /// <summary>
        /// 位置
        /// </summary>  
        public string m_strPosition;        //PatientPosition
        /// <summary>
        /// 拼音首字母简称
        /// </summary>  
        public string m_strPYCode;
        /// <summary>
        /// 五笔简称
        /// </summary>  
        public string m_strWBCode;
    }

    /// <summary>
    /// This class shares the step number field with clsWorkItem.m_strScheprostepId. No object
    /// reference joins the two, only a matching value.
    /// </summary>
    [Serializable]
    public class clsWorkItemDetail : clsJALMEDOR_BaseVO
    {
        public string m_strScheprostepId;       //计划执行步骤编号
        /// <summary>
        /// 代码值
        /// </summary>  
        public string m_strCodeValue;           //代码值
        /// <summary>
        /// 含义代码
        /// </summary> 
        public string m_strCodeMeaning;         //含义代码
        /// <summary>
        /// 编码方案中的关键字修改器
        /// </summary> 
        public string m_strCodingSchDesignator; //编码方案中的关键字修改器
        /// <summary>
        /// 编码方案的序列号
        /// </summary> 
        public string m_strCodeNO;              //编码方工工作组案的序列号
        /// <summary>
        /// 与检查步骤相应的说明
        /// </summary>    
        public string m_strDescription;         //与检查步骤相应的说明
    }


    #endregion

    #endregion
}
