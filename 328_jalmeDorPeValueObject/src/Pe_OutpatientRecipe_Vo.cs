/*
 * Serializable records for outpatient prescriptions and charging: a report print request, a
 * prescription header, four shapes of prescription detail row, a check type, and a charge item
 * that holds references to unit, usage, category, type and executing-department records. The
 * classes only hold data; each detail row carries an m_strOutpatRecipeID field like the header's,
 * and nothing here ties the two together or checks them. Every composed reference in
 * clsChargeItem_VO starts null, so readers must test it before use. Money and quantities are
 * decimal in the detail rows, a mix of float, string, decimal and double in the charge item, and
 * decimal in clsORDERCHARGEDEPT_VO.
 */
using System;

using jalmeDor.Base.ValueObject;


namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsPE_ReportPrint_Vo : clsJALMEDOR_BaseVO
    {
        public string m_strRegNo;
        public string m_strEmpID;
        public m_enumReoportType m_enmReportType;
        /// <summary>
        /// Print type starts at 1, and nothing in this class restricts it to particular values.
        /// </summary>
        public int m_intPrintType = 1;
    }

    /// <summary>
    /// 门诊处方 VO类
    /// </summary>
    [Serializable]
    public class clsOutPatientRecipe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Most strings here start as "", but m_strPatientType, m_strCaseHistoryID, m_strRecipeType
        /// and m_strHjalririaID_CHR start null, so readers must handle both.
        /// </summary>
        public string m_strOutpatRecipeID = "";
        public string m_strPatientID = "";
        public string m_strPaitentCardid = "";
        public string m_strPatientName = "";
        public string m_strPatientType;
        public string m_strCreateDate = "";
        public string m_strDoctorID = "";
        public string m_strCaseHistoryID;
        public string m_strDepID = "";
        public string m_strRegisterID = "";
        /// <summary>
        /// Status starts at 2, not the int default 0, so a header built without setting it already
        /// reports status 2.
        /// </summary>
        public int m_intPStatus = 2;
        public string m_strOperatorID = "";
        public string m_strRecordDate = "";
        public string m_strRecipeType;
        /// <summary>
        /// Type likewise starts at 1, while the int fields below it start at 0.
        /// </summary>
        public int m_intType = 1;
        public int intCreatetype;
        public int intDeptmed;
        public int intOpfurtherdiag;
        public int opfurtherdiagflag;
        public int intArchtakeflag;
        public string strIDcard = "";
        public string strInsuranceID = "";
        public string strMedsendwininfo = "";
        public int m_intGreenRecipe;
        /// <summary>
        /// System.Boolean is the same type as bool, so this starts false.
        /// </summary>
        public System.Boolean m_blnWmIsUse;
        public string m_strConfirmDesc = string.Empty;
        public string m_strHjalririaID_CHR;
        public string m_strRecipeOrgDate = string.Empty;
    }

    /// <summary>
    /// 门诊处方表 VO类
    /// </summary>
    [Serializable]
    public class clsOutpatientCHKRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID;
        public string m_strRowNo;
        public string m_strCFLX;
        public string m_strItemID;
        /// <summary>
        /// Price, quantity, discount and total each start at 0 and are set independently; nothing
        /// in this class keeps the total equal to price times quantity.
        /// </summary>
        public decimal m_decPrice = 0;
        public string m_strOutpatRecipeDeID;
        public string m_strOrderID = "";
        public string m_strOprDeptID;
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public decimal m_decQty = 0;
        public decimal m_decDiscount = 0;
        public decimal m_decTolPrice = 0;
        public string m_strSpecDiscount = "";
        /// <summary>
        /// Unlike m_strApplyType below, strApplyID and the other fields without initialisers start
        /// null rather than empty.
        /// </summary>
        public string strApplyID;
        public string strSampletypeID;
        public string m_strUSAGEPARENTID_VCHR;
        public string m_strATTACHPARENTID_VCHR;
        public string m_strApplyType = "";
        /// <summary>
        /// This flag starts null, whereas the order row's m_strQuickflag starts as "0", so copying
        /// between the two must handle the null case.
        /// </summary>
        public string m_strQuickflag_CHR;
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname;
        public string m_strItemspec;
        public string m_strItemunit;
        public string m_strUsagedetail;
        public int m_intDeptmed;
        public decimal m_decOrderBaseNum = 0;

        /// <summary>
        /// Internal fields cannot be set from other assemblies but, being fields of a
        /// [Serializable] class, still go through binary serialization; the two DateTime fields
        /// start at DateTime.MinValue.
        /// </summary>
        internal System.DateTime t_test_datedat;
        internal System.DateTime t_test_dateYXQ;
        internal int t_test_ZKBL;
    }
    /// <summary>
    /// 门诊手术处方表 VO类
    /// </summary>
    [Serializable]
    public class clsOutpatientOPSRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID;
        public string m_strRowNo;
        public string m_strItemID;
        public decimal m_decPrice = 0;
        public string m_strOutpatRecipeDeID;
        /// <summary>
        /// m_strUsageID appears only in this row shape, not in the check or other-item rows.
        /// </summary>
        public string m_strUsageID = "";
        public string m_strOrderID = "";
        public string m_strOprDeptID;
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public decimal m_decQty = 0;
        public decimal m_decDiscount = 0;
        public decimal m_decTolPrice = 0;
        public string m_strSpecDiscount = "";
        public string strApplyID;
        public string m_strUSAGEPARENTID_VCHR;
        public string m_strATTACHPARENTID_VCHR;
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname;
        public string m_strItemspec;
        public string m_strItemunit;
        public string m_strUsagedetail;
        public int m_intDeptmed;
        public decimal m_decOrderBaseNum = 0;

    }

    /// <summary>
    /// 门诊其他检查处方表 VO类
    /// </summary>
    [Serializable]
    public class clsOutpatientOtherRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID;//-门诊处方ID
        public string m_strRowNo;//-处方行号
        public string m_strItemID;//-药品ID/诊疗项目ID
        public string m_strUnit;//-发药单位（药品传为药单位为诊疗项目时就返回为NULL）
        public decimal m_decPrice = 0;//-药品单价/诊疗项目收费标准
        public string m_strOutpatRecipeDeID;//-处方明细ID
        public decimal m_decQty = 0;//-药品数量/诊疗项目数量
        public decimal m_decDiscount = 0;//-药品折扣率/诊疗项目折扣率

        /// <summary>
        /// As in the other row shapes, the stored total is independent of price, quantity and
        /// discount within this class.
        /// </summary>
        public decimal m_decTolPrice = 0;//-药品合计金额/诊疗项目合计金额
        public string strApplyID;//-申请单号
        public string m_strUSAGEPARENTID_VCHR;
        public string m_strATTACHPARENTID_VCHR;
        public string m_strExecDeptID = "";
        public string m_strExecDeptName = "";
        public decimal m_decAttachitembasenum = 0;
        public decimal m_decUsageitembasenum = 0;
        public string m_strItemname;
        public string m_strItemspec;
        public string m_strItemunit;
        public string m_strUsagedetail;
        public int m_intDeptmed;
        public string m_strShowType = "";

        /// <summary>
        /// Internal like the check row's extra fields; the int starts at 0 and the dates at
        /// DateTime.MinValue.
        /// </summary>
        internal System.DateTime o_datedat;
        internal System.DateTime o_dateYXQ;
        internal int o_intZKBL;
    }

    /// <summary>
    /// 门诊处方表 VO类
    /// </summary>
    [Serializable]
    public class clsOutpatientOrderRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatRecipeID;
        public string m_strRowNo;
        public string m_strBillNo = "";
        public string m_strTableIndex = "";
        public string m_strOrderID = "";
        public string m_strOrderName = "";
        public string m_strOrderSpec = "";
        public string m_strAttachID = "";
        public string m_strSampleID = "";
        public string m_strCheckPartID = "";
        public decimal m_decQty = 0;
        /// <summary>
        /// This row names its money fields PriceMny and TotalMny instead of Price and TolPrice, so
        /// mapping from the other row shapes must rename them.
        /// </summary>
        public decimal m_decPriceMny = 0;
        public decimal m_decTotalMny = 0;
        public string m_strAttachOrderID = "";
        public decimal m_decAttachOrderBaseNum = 0;
        public string m_strExecDeptID = "";
        public decimal m_decSbBaseMny = 0;
        public string m_strExecDeptName = "";
        /// <summary>
        /// Quick flag starts as the string "0" rather than empty.
        /// </summary>
        public string m_strQuickflag = "0";
        public string m_strOrdericSeq = string.Empty;
        public string m_strDesc = string.Empty;
        public string m_strShowType = string.Empty;
    }

    /// <summary>
    ///类别
    /// </summary>
    [Serializable]
    public class clsCheckType : clsJALMEDOR_BaseVO
    {
        public string m_strTypeName;
        public string m_strCheckPart;
        public string m_strCheckAim;
        public string m_strApplyID;
        public string m_strChargeDetail;
        public string m_strTypeID;

        /// <summary>
        /// Charge item for this type; it starts null.
        /// </summary>
        public clsChargeItem_VO objItem_VO;

        /// <summary>
        /// Returns the type name, so any text conversion of the object, such as string formatting
        /// or a list control's display, shows that name; an unset name gives null.
        /// </summary>
        public override string ToString()
        {
            return m_strTypeName;
        }

    }

    /// <summary>
    ///收费项目
    /// </summary>
    [Serializable]
    public class clsChargeItem_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOPUNIT;
        public string m_strISSELFPAY_CHR;
        /// <summary>
        /// Outpatient and inpatient prices and units are also kept as strings beside the float
        /// prices, and nothing here keeps the two forms in step.
        /// </summary>
        public string m_strOPPRICE;
        public string m_strIPUNIT;
        public string m_strIPPRICE;
        public string m_strItemID;
        public string m_strItemCode;
        public string m_strItemPYCode;
        public string m_strItemWBCode;
        public string m_strItemName;
        public string m_strItemSrcID;
        public string m_strItemSpec;
        public string m_strProducing;
        /// <summary>
        /// Prices here are float while the row classes use decimal; float and decimal convert only
        /// with an explicit cast in either direction.
        /// </summary>
        public float m_fltItemPrice;
        public float m_fltTradePrice;
        public clsUnit_VO m_ItemUnit = null;// ItemCalUnit_ID;
        public clsUnit_VO m_ItemOPUnit = null;//LONG ItemOPUnit_ID
        public clsUnit_VO m_ItemIPUnit = null;//LONG ItemIPUnit_ID
        public clsChargeItemEXType_VO m_ItemOPCalcType = null;
        public clsChargeItemEXType_VO m_ItemIPCalcType = null;

        public clsChargeItemEXType_VO m_ItemOPInvType = null; //LONG ItemOPInvType_ID
        public clsChargeItemEXType_VO m_ItemIPInvType = null;//LONG ItemIPInvType_ID
        /// <summary>
        /// Despite its m_str prefix this field is a float, starting at 0.
        /// </summary>
        public float m_strDosage;
        //LONG Dosage_ID
        public clsUnit_VO m_DosageUnit = null;//LONG DosageUnit_ID
        public clsUsageType_VO m_Usage = null;//LONG Usage_ID
        public clsCharegeItemCat_VO m_ItemCat = null;//LONG ItemCat_ID
        public int m_intIsGroupItem;
        public string m_strITEMOPCODE_CHR;
        public string m_strINSURANCEID_CHR;
        public int m_intSELFDEFINE_INT;
        public decimal m_decPACKQTY_DEC;
        public int m_intPOFLAG_INT;
        public int m_intISRICH_INT;
        public int m_intOPCHARGEFLG_INT;
        public int m_intIPCHARGEFLG_INT;
        /// <summary>
        /// Item source type starts at 1, while most other int fields in this class start at 0.
        /// </summary>
        public int m_intItemSrcType = 1;
        public string m_strITEMSRCNAME_VCHR;
        public string m_strITEMSRCTYPENAME_VCHR;
        public string m_strEnglishName;
        public int m_intCLINICTYPE_INT = 1;//0/1

        public int m_intBIHTYPE_INT = 1;//0/1
        public int m_intStopFlag;
        public string m_strITEMENGNAME_VCHR;
        public string m_strOPExecDeptID = string.Empty;
        public string m_strOPExecDeptName = string.Empty;
        /// <summary>
        /// Starts at -1, a value apart from the 0 default of the other flags.
        /// </summary>
        public int m_intBihExecDeptflag = -1;
        public string m_strBihExecDeptID = string.Empty;
        public string m_strBihExecDeptName = string.Empty;


        public int m_intIFSTOP_INT;//0 停用 1 启用
        public string m_strPDCAREA_VCHR;
        public string m_strUNITPRICE;
        /// <summary>
        /// Set from the local clock when the object is constructed, so an instance never updated
        /// carries its creation time.
        /// </summary>
        public System.DateTime m_datLastChangeTime = System.DateTime.Now;
        /// <summary>
        /// Quantity here is double, a third numeric type in this class besides float and decimal.
        /// </summary>
        public double m_dblBIHQTY_DEC;
        public string m_strTOTALPRICE;
        public string m_strYbScacle = string.Empty;
        public int m_intCONTINUEUSETYPE_INT;
        public string m_strINSURANCETYPE;
        public string m_strINPINSURANCETYPE;
        public string m_strAPPLY_TYPE_INT;

        public string m_strITEMBIHCTYPE_CHR;
        public string strCheckPartID;
        public float m_fltPrePrice;
        public string m_strOrgUserCode = "";
        public string m_strCommName;
        public string m_strDscText = string.Empty;
        public string m_strDefaultFreq;
        public string m_strORDERCATEID;
        public string m_strORDERCATENAME;
        /// <summary>
        /// m_strOrderCateID and m_strORDERCATEID differ only in case; they are separate fields and
        /// nothing here keeps them equal.
        /// </summary>
        public string m_strOrderCateID;

        public clsORDERCHARGEDEPT_VO m_objORDERCHARGEDEPT_VO = null;//执行科室表


        public int m_intKeepUse; // 0/-1 长期/临时
        public int m_intBihChargeFlag;
        //计费方式 0:特准类项目 1:自制制剂 2:原有卫生部保留项目 3:已注销项目
        public int m_intMedItemType;
        public int m_intIsDedicated;
        public int m_intIsNtMed;
        public int m_intIsXnhMed;
        
        public int m_intMZTimeFlag = 1; //门诊时间特别计算标志  0为特殊项目，1为普通项目
    }

    [Serializable]
    public class clsUnit_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Both start empty rather than null, unlike the string fields of clsUsageType_VO.
        /// </summary>
        public string m_strUnitID = string.Empty;
        public string m_strUnitName = string.Empty;
    }

    [Serializable]
    public class clsUsageType_VO : clsJALMEDOR_BaseVO
    {
        public int m_intFlag;
        public string m_strUsageID;
        public string m_strUsageName;
        public string m_strUsageCode;
        public string m_strUsageType;
        public string m_strUsagePYCODE;
        public string m_strUsageWBCODE;
        public string m_strorderid;//关联医嘱		
        public int m_intScope;//使用范围门诊0 住院1 临床2 检查3 全部0  默认为全部0
        public int m_intPutMed; //是否领药	
        public int m_intTest;//是否需要做试验
        public string m_strOPUsageDesc;
    }

    [Serializable]
    public class clsORDERCHARGEDEPT_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Sequence is held as a string, starting empty.
        /// </summary>
        public string m_strSeq_int = "";
        public decimal m_decAmount_dec;
        public decimal m_decUnitprice_dec;
        public string m_strOrderid_chr = "";
        public string m_strOrderdicid_chr = "";
        public string m_strChargeitemid_chr = "";
        public string m_strClacarea_chr = "";
        public string m_strCreatearea_chr = "";
        /// <summary>
        /// Despite its m_str prefix this is a DateTime; left unset it holds DateTime.MinValue.
        /// </summary>
        public System.DateTime m_strCreatedate_dat;
        public int m_intCONTINUEUSETYPE_INT;
        //收费表多出内容
        public string m_strChargeitemname_chr = "";
        public string m_strSpec_vchr = "";
        public string m_strUnit_vchr = "";
        public string m_strCreatorid_chr = "";
        public string m_strCreator_vchr = "";
        public int m_intFLAG_INT;
        public int m_intRATETYPE_INT;
        public int m_intPOFLAG_INT;
        public decimal m_decSINGLEAMOUNT_DEC;
        public int m_intCONTINUECHARGETYPE_INT;
        public string REMARK = "";
        public string m_strINSURACEDESC_VCHR = "";
        public string m_strCONTINUEFREQID_CHR = "";
        public int m_intISRICH_INT;
        /// <summary>
        /// Discount starts at 100 here, while the prescription row classes start theirs at 0, so an
        /// unset value differs between the two places.
        /// </summary>
        public decimal m_decNEWDISCOUNT_DEC = 100;
        public string m_strISSELFPAY_CHR = "";

        public int m_intITEMSRCTYPE_INT;
        public string m_strItemIPCalcType_Chr = "";
        public string m_strItemIpInvType_Chr = "";
        public int m_intMEDICNETYPE_INT;
        public int m_intPUTMEDTYPE_INT;
        public decimal m_decDOSAGE_DEC;
        public string m_strITEMSRCID_VCHR = "";
        public string m_strDOSAGEUNIT_CHR = "";
        public string m_strExecutedeptID = string.Empty;
        /// <summary>
        /// Charge flag starts at 1; every other int flag in this class starts at 0.
        /// </summary>
        public int m_intChargeflg = 1;
        public string m_strDicExeDeptID = string.Empty;
        public string m_strOrderCateID = string.Empty;
        public int m_intPlusflag;
        public int m_intExecuteflag;
        public int m_intInureflag;
        /// <summary>
        /// Pack quantity uses the m_dcl prefix here and m_decPACKQTY_DEC in clsChargeItem_VO; both
        /// are decimal.
        /// </summary>
        public decimal m_dclPACKQTY;

    }

    [Serializable]
    public class clsCharegeItemCat_VO : clsJALMEDOR_BaseVO
    {
        public string m_strItemCatID;
        public string m_strItemCatName;
        public string m_strGOVTOPCHARGE;
    }

    [Serializable]
    public class clsChargeItemEXType_VO : clsJALMEDOR_BaseVO
    {
        public string m_strTypeID;
        public string m_strTypeName;
        public string m_strUSERCODE_CHR;
        public int m_intSORTCODE_INT;
        public decimal m_decGOVTOPCHARGE_MNY;
        /// <summary>
        /// Flag starts at 1 rather than 0.
        /// </summary>
        public int m_intFlag = 1;
    }
}
