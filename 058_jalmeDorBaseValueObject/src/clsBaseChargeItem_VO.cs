/*
 * Holds the catalog data for one charge item and the small lookup objects it points to: units,
 * usage types, item categories and aliases. clsBaseChargeItem_VO keeps separate outpatient and
 * inpatient variants of unit, price, calculation type and invoice type, so code must pick the side
 * it needs; nothing here derives one from the other. Prices appear both as float fields and as
 * strings, with no link between the two. Every class here is [Serializable], derives from
 * clsJALMEDOR_BaseVO and only holds fields.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// <br>[功能说明: 基本收费项目信息值对象类]</br>
    /// </summary>
    [Serializable]
    public class clsBaseChargeItem_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Outpatient unit as plain text; the unit also exists as the clsBaseUnit_VO object
        /// m_ItemOPUnit, and the two fields are independent. Most strings in this class start as
        /// null rather than empty, so test for null before calling string methods on them.
        /// </summary>
        public string m_strOPUNIT = null;          

        public string m_strISSELFPAY_CHR = null ;                    //自费标志 0 其他标志 1自费标志
        public string m_strOPPRICE = null ;                          //门诊价格
        public string m_strIPUNIT = null ;                           //住院单位
        public string m_strIPPRICE = null ;                          //住院价格
        public string m_strItemID = null;                            //项目ID
        public string m_strItemCode = null;                          //项目编码
        public string m_strItemPYCode = null;                        //项目拼音码
        public string m_strItemWBCode = null;                        //项目五笔码
        public string m_strItemName = null;                          //项目名称
        public int m_intItemSrcType = 1;                             //项目来源类型 
        public string m_strItemSrcID = null;                         //项目来源ID
        public string m_strItemSpec = null;                          //项目规格
        public string m_strProducing = null;                         //项目产地
        /// <summary>
        /// Unit price and trade price are single-precision floats with about seven significant
        /// digits, so a value such as 0.1 is stored only approximately. m_decPACKQTY_DEC uses
        /// decimal instead.
        /// </summary>
        public float m_fltItemPrice = 0;                             //项目单价
        public float m_fltTradePrice = 0;                            //项目商品价格
        /// <summary>
        /// The unit, calculation-type and invoice-type references start null and get values only
        /// when a loader fills them. Reading a member through them on a bare instance throws
        /// NullReferenceException.
        /// </summary>
        public clsBaseUnit_VO m_ItemUnit = null;                     //项目单位
        public clsBaseUnit_VO m_ItemOPUnit = null;                   //项目门诊单位
        public clsBaseUnit_VO m_ItemIPUnit = null;                   //项目住院单位
        public clsBaseChargeItemEXType_VO m_ItemOPCalcType = null;   //项目门诊计价方式
        public clsBaseChargeItemEXType_VO m_ItemIPCalcType = null;   //项目住院计价方式
        public clsBaseChargeItemEXType_VO m_ItemOPInvType = null;    //项目门诊发票类型
        public clsBaseChargeItemEXType_VO m_ItemIPInvType = null;    //项目住院发票类型
        /// <summary>
        /// Read together with m_DosageUnit, which gives the unit this number is measured in.
        /// </summary>
        public float m_strDosage = 0;				                   //项目剂量
        public clsBaseUnit_VO m_DosageUnit = null;                   //项目剂量单位
        public clsBaseUsageType_VO m_Usage = null;                   //项目用法
        public clsBaseCharegeItemCat_VO m_ItemCat = null;            //项目类别
        // 根据项目特殊类型加载
        public int m_intCLINICTYPE_INT = 1; // 门诊项目特殊类型 0：一般项目 1：诊疗费 2： 检查挂号费 5： 检验挂号费
        public int m_intBIHTYPE_INT = 1;    // 住院项目特殊类型 0：一般项目 1：诊疗费 
        public int m_intIsGroupItem = 0;                             //是否组合项目

        public string m_strITEMOPCODE_CHR;                           //项目他代码
        public string m_strINSURANCEID_CHR;                          //项目医保ID
        public int m_intSELFDEFINE_INT = 0;                          //项目是否自定义
        /// <summary>
        /// Decimal rather than float, so a quantity like 0.1 keeps its exact base-10 value.
        /// </summary>
        public decimal m_decPACKQTY_DEC;                             //项目医保最小数量
        public int m_intPOFLAG_INT;                                  //请领标记
        public int m_intISRICH_INT = 0;                              //是否西药
        public int m_intOPCHARGEFLG_INT;                             //门诊收费标记
        public int m_intIPCHARGEFLG_INT;                             //住院收费标记
        public string m_strITEMSRCNAME_VCHR;                         //项目归来源名称
        public string m_strITEMSRCTYPENAME_VCHR;                     //项目来源类别名称
        public string m_strEnglishName;                              //项目英文名称
        /// <summary>
        /// There are two stop flags, this one and m_intIFSTOP_INT, both defaulting to 0. The class
        /// does not tie them together, so code must know which one its data source fills.
        /// </summary>
        public int m_intStopFlag = 0;                                //项目停用标记
        public string m_strITEMENGNAME_VCHR;                         //项目英文名称(商品名)
        public int m_intIFSTOP_INT = 0;                              // 停用标记
        public string m_strPDCAREA_VCHR;                             // 产地
        /// <summary>
        /// Unit price and total amount here are strings, separate from the float m_fltItemPrice. No
        /// conversion between them happens in this class.
        /// </summary>
        public string m_strUNITPRICE;                                // 单价
        /// <summary>
        /// Single dose is a double, a third numeric type in this class beside float and decimal.
        /// </summary>
        public double m_dblBIHQTY_DEC;                               // 单次剂量
        public string m_strTOTALPRICE;                               // 总金额
        public int m_intCONTINUEUSETYPE_INT = 0;                     // 续用类型
        public string m_strINSURANCETYPE;                            // 医保类型
        public string m_strINPINSURANCETYPE;                         // 住院医保类型
        public string m_strAPPLY_TYPE_INT;                           // 专科类型
        public string m_strITEMBIHCTYPE_CHR;                         // 中西成药
        public string strCheckPartID;  // 检查部位ID
        /// <summary>
        /// Defaults to 0, so a zero here can mean either a real zero price or that no earlier price
        /// was recorded.
        /// </summary>
        public float m_fltPrePrice = 0;                              // 上一次价格
        public string m_strCommName;                                 // 买药名
        public string m_strDefaultFreq;                              // 缺省执行频次
        /// <summary>
        /// There are two order-category ID fields with nearly the same name, this one and
        /// m_strOrderCateID below. Both start null and are independent.
        /// </summary>
        public string m_strORDERCATEID = null;                       // 医嘱大类(2006.5.9新增)
        public string m_strORDERCATENAME = null;                     // 医嘱大类名称(2006.5.9新增)
        public string m_strOrderCateID;                              //医嘱系统分类
        public int m_intKeepUse = 0;                                 //备用标志
        public int m_intBihChargeFlag = 0;                           //病房计费标志0不计费，1计费
        public int m_intMedItemType;                                 //药品属性 0中成药、1处方药、2非处方药、3消毒夜、4医疗器械
        public int m_intIsDedicated;                                 //专用标志0非专用；1专用
        public int m_intIsNtMed = 0;                                 //拒绝标志
        public int m_intIsXnhMed = 0;                                //协定方标志
        public int m_intEXTCONTRL_INT = 0;                           //扩散控制
        public int m_intZJWGJ_INT = 0;                               //主辅关键
        public int m_intYBLimit;                                     //医保限制标志0不限制，1限制
        /// <summary>
        /// Set to DateTime.Now, in local time, when the object is constructed in memory. Binary
        /// deserialization restores the stored value instead of running this initializer.
        /// </summary>
        public DateTime m_datLastChangeTime = DateTime.Now; //收费项目最后更改时间

        public string m_strBihExecDeptName = string.Empty; //项目默认执行科室
        /// <summary>
        /// Defaults to -1, unlike the neighbouring flags that default to 0 or 1, so an unset value
        /// is distinct from an explicit 0.
        /// </summary>
        public int m_intBihExecDeptflag = -1;          //住院执行科室
        public string m_strBihExecDeptID = string.Empty;   //住院执行科室ID

        public string m_strOPExecDeptID = string.Empty;//门诊执行科室
        public string m_strOPExecDeptName = string.Empty;//门诊执行科室
        public string m_strYbScacle = string.Empty;    //医保系统6位编码

        public string m_strOrgUserCode = "";    //原始项目编码
        public string m_strDscText = string.Empty;     //拒绝原因
        public int m_intMZTimeFlag = 1;                           // 门诊医生站项目处方模块部分门诊项目医生开立时是否显示时间
        public string m_strProductsRegNo = string.Empty;              //产品注册证号
        public string m_strProducer = string.Empty;           //企业名称
        public string m_strHis_Itemid_vchr = string.Empty;           //his代码
        public string m_strIs_Anamaterials_chr = string.Empty;         //是否麻精类
        public string m_strYBLimitDesc = string.Empty; // 医保限制说明
    }

    /// <summary>
    /// <br>[功能描述: 基本单位类]</br>
    /// </summary>
    [Serializable]
    public class clsBaseUnit_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Unit ID and name start empty, whereas the strings in the category and usage classes
        /// below have no initializer and start null.
        /// </summary>
        public string m_strUnitID = string.Empty;       // 单位ID
        public string m_strUnitName = string.Empty;     // 单位名称
    }

    /// <summary>
    /// <br>[功能描述: 基本核算项目类型类]</br>
    /// </summary>
    [Serializable]
    public class clsBaseCharegeItemCat_VO : clsJALMEDOR_BaseVO
    {
        public string m_strItemCatID;           //项目ID
        public string m_strItemCatName;        //项目名称
        public string m_strGOVTOPCHARGE;      //政府开立收费类
    }

    /// <summary>
    /// <br>[功能描述: 基本用法类型类]</br>
    /// </summary>
    [Serializable]
    public class clsBaseUsageType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strUsageID and m_strUsageCode carry the same existing comment but are separate fields,
        /// with nothing here linking them.
        /// </summary>
        public int m_intFlag;
        public string m_strUsageID;          //用法代码
        public string m_strUsageName;        //用法名称
        public string m_strUsageCode;        //用法代码
        public string m_strUsageType;        //用法类型	
        public string m_strUsagePYCODE;      //用法拼音码	
        public string m_strUsageWBCODE;      //用法五笔码
        public string m_strorderid;          //用法ID	

        public int m_intScope = 0;                          // 范围
        public int m_intPutMed = 0;                         // 发药方式
        public int m_intTest = 0;                           // 试用
        public string m_strOPUsageDesc;      // 门诊用法说明
    }

    /// <summary>
    /// <br>[功能描述: 别名项目类]</br>
    /// </summary>
    [Serializable]
    public class clsBaseAlias_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The three flags have no initializer and so start at 0.
        /// </summary>
        public int m_intAliasFlag;
        public int m_intSourceFlag;                                    //别名类型	
        public int m_intPrintFlag;                                    //打印标识

        public string m_strMedicineId = string.Empty;          	//药品ID
        public string m_strItemid = string.Empty;          	//医嘱项目ID
        public string m_strAliasCode = string.Empty;        //别名编码（商品编码）
        public string m_strAliasName = string.Empty;        //别名名称（商品名称）
        public string m_strPyCode = string.Empty;      //助记码	
        public string m_strWbCode = string.Empty;      //简拼码
        public string m_strUserCode = string.Empty;          //用户码
        public string m_strOpCode = string.Empty;    //HIS接口编码
        /// <summary>
        /// Both default to 1. By the status comment, a new alias is therefore enabled until its
        /// status is set to 2.
        /// </summary>
        public int m_intFlag = 1; //别名状态新增编辑
        public int m_intStatus = 1;//别名状态1启用 2 停用
        public string m_strOldAliasName = string.Empty;  //原商品名
        public string m_strProductor = string.Empty;     //产地
        /// <summary>
        /// The three m_strOld fields share one existing comment but are separate strings, each
        /// starting empty.
        /// </summary>
        public string m_strOldId = string.Empty;  //换界前ID
        public string m_strOldName = string.Empty;  //换界前ID
        public string m_strOldFlag = string.Empty;  //换界前ID
        public string m_strPrintName = string.Empty;  //打印名
    }
}
