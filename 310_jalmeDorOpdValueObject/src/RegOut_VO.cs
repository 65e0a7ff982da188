/*
 * Serializable value objects derived from the shared base VO, used to move records between layers
 * as public fields with no validation. The members cover a printable case-history record, check
 * types tied to charge items, charge items with their category and per-order charge lines, a rule
 * entry, an order carrier and combo and package rows. AccordRecipeEdit is the only class here
 * without the Serializable attribute. Behavior lives in a few places only. The ToString overrides
 * choose the display text. AccordRecipeEdit parses a path written with '>>' or '-' into a display
 * name and a sort key, and CompareTo orders entries by that key. clsOrder_VO uses two
 * serialization callbacks to carry a DataRow through binary serialization.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// clsOutpatientPrintCaseHis_VO ÃèÊö:ÃÅÕïÀúÊ·²¡¼ÇÊµÌåËÏÊö½ç¶Ô¶ÔÏó£¬¸Ã¶ÔÏóµÄÃ¿Ëùºê¶¼Ó°ÏìÊý¾Ý¿âÖÐÏàÓ¦Ò»¸ö×Ö¶Î		
    /// </summary>
    [Serializable]
    public class clsOutpatientPrintCaseHis_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These six fields start as empty strings, while the fields declared after them have no
        /// initializer and stay null until assigned. Code that trims, concatenates or compares the
        /// later fields has to allow for null where these six would give an empty string.
        /// </summary>
        public string m_strBRMB = "";// ²¡ÈËÃû×Ö
        public string m_strBRHX = "";// ²¡»¼»¼Õß×ÔÊö
        public string m_strBRTZ = "";// ²¡ÈËÌå¼ì
        public string m_strDiag2 = "";// ³õ²¡ÕïÖÐ 
        public string m_strZhongYiZhengDuan = "";// ÖÐÒ½Ö÷Ö¢
        public string m_strZhongYiBianZheng = ""; // ÖÐÒ½±ØÕï

        /// <summary>
        /// m_strRecipeID
        /// </summary>
		public string m_strRecipeID;

        /// <summary>
        /// m_strHjalririaName
        /// </summary>
        public string m_strHjalririaName;

        /// <summary>
        /// m_strCardID
        /// </summary>
        public string m_strCardID;

        /// <summary>
        /// m_strPrintDate
        /// </summary>
        public string m_strPrintDate;

        /// <summary>
        /// m_strPatientName
        /// </summary>
        public string m_strPatientName;

        /// <summary>
        /// m_strSex
        /// </summary>
        public string m_strSex;

        /// <summary>
        /// m_strAge
        /// </summary>
        public string m_strAge;

        /// <summary>
        /// m_strPhone
        /// </summary>
        public string m_strPhone;

        /// <summary>
        /// m_strAddr
        /// </summary>
        public string m_strAddr;

        /// <summary>
        /// m_strRecordEmpID
        /// </summary>
        public string m_strRecordEmpID;

        /// <summary>
        /// m_strRegisterID
        /// </summary>
        public string m_strRegisterID;

        /// <summary>
        /// m_strDiagDrName
        /// </summary>
        public string m_strDiagDrName;

        /// <summary>
        /// m_strDiagDeptID
        /// </summary>
        public string m_strDiagDeptID;

        /// <summary>
        /// strDiagMain
        /// </summary>
        public string strDiagMain;

        /// <summary>
        /// strDiagMain_XML
        /// </summary>
        public string strDiagMain_XML;

        /// <summary>
        /// strDiagCurr
        /// </summary>
        public string strDiagCurr;

        /// <summary>
        /// strDiagCurr_XML
        /// </summary>
        public string strDiagCurr_XML;

        /// <summary>
        /// strDiagHis
        /// </summary>
        public string strDiagHis;

        /// <summary>
        /// strDiagHis_XML
        /// </summary>
        public string strDiagHis_XML;

        /// <summary>
        /// strAidCheck
        /// </summary>
        public string strAidCheck;

        /// <summary>
        /// strAidCheck_XML
        /// </summary>
        public string strAidCheck_XML;

        /// <summary>
        /// strDiag
        /// </summary>
        public string strDiag;

        /// <summary>
        /// strDiag_XML
        /// </summary>
        public string strDiag_XML;

        /// <summary>
        /// strTreatMent
        /// </summary>
        public string strTreatMent;

        /// <summary>
        /// strTreatMent_XML
        /// </summary>
        public string strTreatMent_XML;

        /// <summary>
        /// strReMark
        /// </summary>
        public string strReMark;

        /// <summary>
        /// strReMark_XML
        /// </summary>
        public string strReMark_XML;

        /// <summary>
        /// strAnaPhyLaXis
        /// </summary>
        public string strAnaPhyLaXis;

        /// <summary>
        /// strExamineResult
        /// </summary>
        public string strExamineResult;

        /// <summary>
        /// strChangeDeparement
        /// </summary>
        public string strChangeDeparement;

        /// <summary>
        /// m_strPRIHIS_VCHR
        /// </summary>
        public string m_strPRIHIS_VCHR;

        /// <summary>
        /// m_strPRIHIS_XML_VCHR
        /// </summary>
        public string m_strPRIHIS_XML_VCHR;

        /// <summary>
        /// ´òÓ¡ÀúÊ·¼Ç¼¸¸Ê÷»Ø
        /// </summary>
        public string strParentID;

        /// <summary>
        /// ÐåÎÄÕÒ»Î
        /// </summary>
        public System.Drawing.Image objDocImage;

        /// <summary>
        /// Untyped ArrayLists that start null. The class does not fix their element type, so
        /// readers must cast each item they take out.
        /// </summary>
        public System.Collections.ArrayList objItemArr;
        public System.Collections.ArrayList objItemArr2;

        /// <summary>
        /// ¼ÇÂ¼Ê±¼ä
        /// </summary>
        public DateTime m_datRecordDate = new DateTime();

        /// <summary>
        /// ÌåÎÂ
        /// </summary>
        public decimal decTemperature;

        /// <summary>
        /// ÑªÑ¹
        /// </summary>
        public string m_strPressure;

        /// <summary>
        /// ÑªÌÇ
        /// </summary>
        public string m_strSuger;

        /// <summary>
        /// ¾©ÖíÒ©Î
        /// </summary>
        public int m_intMatnStas = 0;

        /// <summary>
        /// Gives the print date as the display text, so a list of these records shows when each one
        /// was printed. m_strPrintDate has no initializer, so an unfilled record returns null here.
        /// </summary>
        public override string ToString()
        {
            return m_strPrintDate;
        }
    }

    /// <summary>
    /// ¼ì²é·ÑÓÃÀàÐÍ
    /// </summary>
    [Serializable]
    public class clsCheckType : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// All of these string fields start null; m_strTypeName is the value ToString returns.
        /// </summary>
        public string m_strTypeName;
        public string m_strCheckPart;
        public string m_strCheckAim;
        public string m_strApplyID;
        public string m_strChargeDetail;
        public string m_strTypeID;
        /// <summary>
        /// Optional link to the full charge item behind this check type. It starts null, so callers
        /// must check it before reading item fields through it.
        /// </summary>
        public clsChargeItem_VO objItem_VO = null;

        /// <summary>
        /// Display text is the type name, for example in a list that calls ToString. It is null
        /// until m_strTypeName is assigned.
        /// </summary>
        public override string ToString()
        {
            return this.m_strTypeName;
        }
    }

    #region ÊÕ·Ñ
    /// <summary>
    /// ÊÕ·Ñ×ÜÊµÌå
    /// </summary>
    [Serializable]
    public class clsChargeItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The OP and IP unit and price values are held as strings. They are separate from the
        /// float prices m_fltItemPrice and m_fltTradePrice further down, and nothing in this class
        /// keeps the string and float prices in step.
        /// </summary>
        public string m_strOPUNIT;
        public string m_strISSELFPAY_CHR;
        public string m_strOPPRICE;
        public string m_strIPUNIT;
        public string m_strIPPRICE;
        public string m_strItemID;
        /// <summary>
        /// Item id, code, name and the two lookup codes are independent strings; none is derived
        /// from another here.
        /// </summary>
        public string m_strItemCode;
        public string m_strItemPYCode;
        public string m_strItemWBCode;
        public string m_strItemName;
        /// <summary>
        /// ÊÕ·ÑÏîÄ¿À´Ô´(1ÊÕ·ÑÏÂÀ­Ê±ÒÑ¾­*10 ÕâÀï²»*10)
        /// </summary>
        public int m_intItemSrcType = 1;
        /// <summary>
        /// Source id, spec and producing text start null, unlike the execution-department strings
        /// further down, which start empty.
        /// </summary>
        public string m_strItemSrcID;
        public string m_strItemSpec;
        public string m_strProducing;
        /// <summary>
        /// Prices are float, so a value such as 0.1 is not stored exactly and sums can drift in the
        /// last digits. The amounts in clsORDERCHARGEDEPT_VO are decimal and do not have this
        /// problem.
        /// </summary>
        public float m_fltItemPrice;
        public float m_fltTradePrice;
        /// <summary>
        /// Unit, calc-type, invoice-type, usage and category slots are references to other value
        /// objects. None is created here, so each one is null until a loader assigns it.
        /// </summary>
        public clsUnit_VO m_ItemUnit;
        public clsUnit_VO m_ItemOPUnit;
        public clsUnit_VO m_ItemIPUnit;
        /// <summary>
        /// Calc type and invoice type each come in an OP and an IP variant, which gives four
        /// separate references that all start null.
        /// </summary>
        public clsChargeItemEXType_VO m_ItemOPCalcType;
        public clsChargeItemEXType_VO m_ItemIPCalcType;
        public clsChargeItemEXType_VO m_ItemOPInvType;
        public clsChargeItemEXType_VO m_ItemIPInvType;
        /// <summary>
        /// Despite its str prefix, m_strDosage is a float; its unit is held separately in
        /// m_DosageUnit.
        /// </summary>
        public float m_strDosage;
        public clsUnit_VO m_DosageUnit;
        public clsUsageType_VO m_Usage;
        public clsCharegeItemCat_VO m_ItemCat;
        /// <summary>
        /// Plain int with no initializer, so it reads 0 on a new instance.
        /// </summary>
        public int m_intIsGroupItem;
        /// <summary>
        /// Operation code and insurance id strings start null.
        /// </summary>
        public string m_strITEMOPCODE_CHR;
        public string m_strINSURANCEID_CHR;
        /// <summary>
        /// ×ÔÖÆÉèÖÃ
        /// </summary>
        public int m_intSELFDEFINE_INT = 0;
        /// <summary>
        /// ×°ÁéÏµÊý
        /// </summary>
        public decimal m_decPACKQTY_DEC = 0;
        /// <summary>
        /// ÊÇ·ñ¹éÈëÆ¾Ö¤(POFLAG_INT 1: ÊÇ£¬0£º·ñ)
        /// </summary>
        public int m_intPOFLAG_INT;

        /// <summary>
        /// CLINICTYPE_INT
        /// </summary>
        public int m_intCLINICTYPE_INT = 1;

        /// <summary>
        /// BIHTYPE_INT
        /// </summary>
        public int m_intBIHTYPE_INT = 1;

        /// <summary>
        /// ISRICH_INT
        /// </summary>
        public int m_intISRICH_INT = 0;

        /// <summary>
        /// OPCHARGEFLG_INT
        /// </summary>
        public int m_intOPCHARGEFLG_INT = 0;

        /// <summary>
        /// IPCHARGEFLG_INT
        /// </summary>
        public int m_intIPCHARGEFLG_INT = 0;

        /// <summary>
        /// ITEMSRCNAME_VCHR
        /// </summary>
        public string m_strITEMSRCNAME_VCHR;

        /// <summary>
        /// ITEMSRCTYPENAME_VCHR
        /// </summary>
        public string m_strITEMSRCTYPENAME_VCHR;


        /// <summary>
        /// Ó¢ÎÄÃû³Æ
        /// </summary>
        public string m_strEnglishName = null;

        /// <summary>
        /// Í£ÓÃ±ê×¼
        /// </summary>
        public int m_intStopFlag;

        /// <summary>
        /// ITEMENGNAME_VCHR
        /// </summary>
        public string m_strITEMENGNAME_VCHR;

        /// <summary>
        /// ITEMBIHEXECDEPID_VCHR
        /// </summary>
        public string m_strBihExecDeptID = string.Empty;

        /// <summary>
        /// ITEMBIHEXECDEPNAME_VCHR
        /// </summary>
        public string m_strBihExecDeptName = string.Empty;

        /// <summary>
        /// ÃÅÕïÖ´ÐÐ¿ÆÊÒID
        /// </summary>
        public string m_strOPExecDeptID = string.Empty;

        /// <summary>
        /// ÃÅÕïÖ´ÐÐ¿ÆÊÒÃû³Æ
        /// </summary>
        public string m_strOPExecDeptName = string.Empty;

        /// <summary>
        /// bihæ§ÐÐ¿ÆÊÒ±¨¼û±êÖ¾£º0¸½´øÐä×ÓºÅÖ´ÐÐ¿ÆÊÒ£»1±ðÔÊ¹ÓÃÐä×ÓºÅÖ´ÐÐ¿ÆÊÒ£»
        /// </summary>
        public int m_intBihExecDeptflag = -1;

        /// <summary>
        /// ·Ç±×Èí½Ó¿Ú
        /// </summary>
        public int m_intIFSTOP_INT;

        /// <summary>
        /// CHARGEAREA_VCHR
        /// </summary>
        public string m_strPDCAREA_VCHR;

        /// <summary>
        /// UNITPRICE
        /// </summary>
        public string m_strUNITPRICE;

        /// <summary>
        /// BIHQTY_DEC
        /// </summary>
        public double m_dblBIHQTY_DEC;

        /// <summary>
        /// TOTALPRICE
        /// </summary>
        public string m_strTOTALPRICE;

        /// <summary>
        /// CONTINUEUSETYPE_INT
        /// </summary>
        public int m_intCONTINUEUSETYPE_INT;

        /// <summary>
        /// INSURANCETYPE
        /// </summary>
        public string m_strINSURANCETYPE;

        /// <summary>
        /// INPINSURANCETYPE
        /// </summary>
        public string m_strINPINSURANCETYPE;

        /// <summary>
        /// APPLY_TYPE_INT
        /// </summary>
        public string m_strAPPLY_TYPE_INT;

        /// <summary>
        /// ITEMBIHCTYPE_CHR
        /// </summary>
        public string m_strITEMBIHCTYPE_CHR;

        /// <summary>
        /// The fields from here down hold the check-part id, a pre-price, a common name, the
        /// default frequency and order-category data. m_strORDERCATEID and m_strOrderCateID are two
        /// separate fields whose names differ only in letter case, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public string strCheckPartID;
        /// <summary>
        /// Pre-price is float, the same type as m_fltItemPrice above.
        /// </summary>
        public float m_fltPrePrice;
        public string m_strCommName;
        public string m_strDefaultFreq;
        public string m_strORDERCATEID;
        public string m_strORDERCATENAME;
        public string m_strOrderCateID;
        /// <summary>
        /// Optional per-order charge line; it is null unless a caller assigns it.
        /// </summary>
        public clsORDERCHARGEDEPT_VO m_objORDERCHARGEDEPT_VO;
        /// <summary>
        /// Set to DateTime.Now when the object is constructed, so a new item carries its creation
        /// time until a loader overwrites it.
        /// </summary>
        public System.DateTime m_datLastChangeTime = System.DateTime.Now;//ÐÅÏ¢¸üÐÂÊ±¼ä
        /// <summary>
        /// These three strings start empty rather than null.
        /// </summary>
        public string m_strYbScacle = string.Empty;//ÐÎ×´±È    
        public string m_strOrgUserCode = "";//Ô­Æ´ÒôÂë

        /// <summary>
        /// Starts empty; this class never fills it.
        /// </summary>
        public string m_strDscText = string.Empty;//ÏîÄ¿¿ÕÐÐÓÃ


        // Ôö¼ÓÇÖÔ¼±£»¤ÁéÃôÆ÷
        /// <summary>
        /// 0-2008.4.1Ç°¿ªµ¥ ²»»¼¼¼£º1 ¿ªµ¥ÊÖ¶¯¼ø±ðÊÇ·ñ»¼¼¼/2-2008.4.1ºó¿ªµ¥ ¿É»¼¼¼£ºÏµÍ³×Ô¶¯ÅÐ¶Ï»¼¼¼
        /// </summary>
        public int m_intMZTimeFlag = 1;//Ä¬ÈÏÖµÎª1ÒÔ±£Ö¤ÏµÍ³ÔÙæ±¸µÄ¾É¿Í»§¶Ë£­80°æ°²×°ºÃÒÔºó£¬¹¤×÷Õý³£
        /// <summary>
        /// Integer markers that default to 0. m_intBihChargeFlag has no initializer, and as an int
        /// field it also starts at 0.
        /// </summary>
        public int m_intKeepUse = 0;
        public int m_intBihChargeFlag;
        public int m_intMedItemType = 0;
        public int m_intIsDedicated = 0;
        public int m_intIsNtMed = 0;
        public int m_intIsXnhMed = 0;


    }
    /// <summary>
    /// ÊÕ·ÑÏîÄ¿ÀàÐÍ
    /// </summary>
    [Serializable]
    public class clsCharegeItemCat_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Category id, name and a third code, all strings starting null. clsChargeItem_VO refers
        /// to this type through m_ItemCat.
        /// </summary>
        public string m_strItemCatID;
        public string m_strItemCatName;
        public string m_strGOVTOPCHARGE;
    }
    #endregion

    #region ÏîÄ¿·ÑÓÃÃ÷Ï¸
    /// <summary>
    /// Charge line attached to an order. Amounts, prices, discount and pack quantity are decimal,
    /// and most strings start empty rather than null.
    /// </summary>
    [Serializable]
    public class clsORDERCHARGEDEPT_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Ids and names are strings that start empty, so an untouched instance carries no nulls in
        /// these fields.
        /// </summary>
        public string m_strSeq_int = "";
        public string m_strOrderid_chr = "";
        public string m_strOrderdicid_chr = "";
        public string m_strChargeitemid_chr = "";
        public string m_strClacarea_chr = "";
        public string m_strCreatearea_chr = "";
        public string m_strChargeitemname_chr = "";
        public string m_strSpec_vchr = "";
        /// <summary>
        /// Amount and unit price are separate decimals; no total is stored in this class.
        /// </summary>
        public decimal m_decAmount_dec = 0;
        public string m_strUnit_vchr = "";
        public decimal m_decUnitprice_dec = 0;
        public string m_strCreatorid_chr = "";
        public string m_strCreator_vchr = "";
        /// <summary>
        /// A DateTime despite its str prefix. With no initializer it starts at DateTime.MinValue.
        /// </summary>
        public DateTime m_strCreatedate_dat;
        public string REMARK = "";
        public string m_strINSURACEDESC_VCHR = "";
        public int m_intCONTINUEUSETYPE_INT = 0;
        public string m_strCONTINUEFREQID_CHR = "";
        public int m_intFLAG_INT = 0;
        /// <summary>
        /// Defaults to 100 while the other numeric fields default to 0, so an unfilled record reads
        /// 100 for this value.
        /// </summary>
        public decimal m_decNEWDISCOUNT_DEC = 100;
        public int m_intRATETYPE_INT = 0;
        public string m_strISSELFPAY_CHR = "";
        public int m_intPOFLAG_INT = 0;
        /// <summary>
        /// Has no initializer, so it starts at the decimal default of 0.
        /// </summary>
        public decimal m_decSINGLEAMOUNT_DEC;
        public int m_intCONTINUECHARGETYPE_INT = 0;
        /// <summary>
        /// Calc-type and invoice-type codes are plain strings here, where clsChargeItem_VO holds
        /// object references for the same concepts.
        /// </summary>
        public string m_strItemIPCalcType_Chr = "";
        public string m_strItemIpInvType_Chr = "";
        public int m_intISRICH_INT = 0;
        /// <summary>
        /// Has no initializer, so it is 0. clsChargeItem_VO.m_intItemSrcType, by contrast, defaults
        /// to 1.
        /// </summary>
        public int m_intITEMSRCTYPE_INT;
        public int m_intMEDICNETYPE_INT = 0;
        public int m_intPUTMEDTYPE_INT = 0;
        public string m_strITEMSRCID_VCHR = "";
        public decimal m_decDOSAGE_DEC = 0;
        public string m_strDOSAGEUNIT_CHR = "";
        /// <summary>
        /// Starts empty; m_strDicExeDeptID below is a separate execution-department field that also
        /// starts empty.
        /// </summary>
        public string m_strExecutedeptID = string.Empty; //ÏîÄ¿Ö´ÐÐ¿ÆÊÒ ´óÓÚ2.9°æÊ¹ÓÃ
        public int m_intPlusflag = 0;
        /// <summary>
        /// m_intChargeflg starts at 1, while the neighbouring flags start at 0.
        /// </summary>
        public int m_intChargeflg = 1;
        public int m_intExecuteflag = 0;
        /// <summary>
        /// Pack quantity is decimal here; in clsChargeItem_VO the same kind of value is held in
        /// m_decPACKQTY_DEC.
        /// </summary>
        public decimal m_dclPACKQTY = 0;
        public string m_strDicExeDeptID = string.Empty;//ÏîÄ¿»ù±¾µµÖ´ÐÐ¿ÆÊÒ
        /// <summary>
        /// Ä¬ÈÏ´óÓÚ1²»ÓÃÓÚÇóÈ¥Í£ÖÜÆÚÔÚÔº
        /// </summary>
        public int m_intInureflag = 0;
        //ÏîÄ¿ÀàÐÍ
        public string m_strOrderCateID = string.Empty;
        /// <summary>
        /// Explicit empty constructor; all starting values come from the field initializers above.
        /// </summary>
        public clsORDERCHARGEDEPT_VO()
        {
        }
    }
    #endregion

    /// <summary>
    /// Ôº¼ÇÂ¼´òÓ¡	
    /// </summary>
    [Serializable]
    public class clsApplyInHjalririaPrint_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Ö¤Ã÷±àºÅ
        /// </summary>
        public string ICDCode;

        /// <summary>
        /// Ö¤Ã÷Ãû
        /// </summary>
        public string ICDName;

        /// <summary>
        /// ÑøÀÏ¿¨ºÅ
        /// </summary>
        public string InsuranceNo = "";

        /// <summary>
        /// Ôº×´Ì¬
        /// </summary>
        public string InHjalririaTimes = "";

        /// <summary>
        /// Ô¤Ëã±àºÅ
        /// </summary>
        public string strNo = "";

        /// <summary>
        /// ²¡ÈËÐÕÃû
        /// </summary>
        public string PatientName = "";

        /// <summary>
        /// ÐÔ±ð
        /// </summary>
        public string Sex = "√";

        /// <summary>
        /// ´ó
        /// </summary>
        public string BirthDay_Year = "";

        /// <summary>
        /// Ð¡
        /// </summary>
        public string BirthDay_Month = "";

        /// <summary>
        /// Ìì£«
        /// </summary>
        public string BirthDay_Day = "";

        /// <summary>
        /// ÄêÁä
        /// </summary>
        public string Age = "";

        /// <summary>
        /// »éÒö×´¿ö
        /// </summary>
        public string Marry = "√";

        /// <summary>
        /// Ö°Òµ
        /// </summary>
        public string Work = "";

        /// <summary>
        /// ³öÉúµØ
        /// </summary>
        public string BirthPlace = "";

        /// <summary>
        /// ÏØÊÐÇø
        /// </summary>
        public string County = "";

        /// <summary>
        /// Ãñ×å
        /// </summary>
        public string Nationality = "";

        /// <summary>
        /// ¹ú¼®
        /// </summary>
        public string Country = "";

        /// <summary>
        /// ·ÖÖ¤
        /// </summary>
        public string PID = "";

        /// <summary>
        /// ¹¤×÷µ¥Î»
        /// </summary>
        public string WorkAddress = "";

        /// <summary>
        /// Á½
        /// </summary>
        public string WorkTel = "";

        /// <summary>
        /// Ïú
        /// </summary>
        public string WorkPostalcode = "";

        /// <summary>
        /// ×¡Ö·ºÅÂë
        /// </summary>
        public string HomeAddress = "";

        /// <summary>
        /// Á½
        /// </summary>
        public string HomePostalcode = "";

        /// <summary>
        /// Ïú
        /// </summary>
        public string LinkMan = "";

        /// <summary>
        /// ÓëÁªÏµÈË¹ØÏµ
        /// </summary>
        public string Relation = "";

        /// <summary>
        /// ÁªÏµÈËµØÖ·
        /// </summary>
        public string RelationAddress = "";

        /// <summary>
        /// ÁªÏµÈËµç»°
        /// </summary>
        public string RelationTel = "";

        /// <summary>
        /// ÈëÔºÈÕÆÚ(Äê)
        /// </summary>
        public string InhjalririaDate_Year = "";

        /// <summary>
        /// ÈëÔºÈÕÆÚ(Ôµ²)
        /// </summary>
        public string InhjalririaDate_Month = "";

        /// <summary>
        /// ÈëÔºÈÕÆÚ(ÈÕ)
        /// </summary>
        public string InhjalririaDate_Day = "";

        /// <summary>
        /// ÈëÔºÈÕÆÚ(Ê±)
        /// </summary>
        public string InhjalririaDate_Hour = "";

        /// <summary>
        /// ²¡Çø¿ÆÊÒ
        /// </summary>
        public string Department = "";

        /// <summary>
        /// ²¡·¿£¨´²Î»£©
        /// </summary>
        public string Room = "";

        /// <summary>
        /// Ô¤½»Ñº½ð
        /// </summary>
        public string Money = "";

        /// <summary>
        /// ²¡Çé£¨ÈëÔºÇé¿ö£©
        /// </summary>
        public string InHjalririaCase = "";

        /// <summary>
        /// ³õ²¡ÕïµÄÖ÷Òª¼ì²é¼°ÆÀ¹À
        /// </summary>
        public string Diag = "";

        /// <summary>
        /// µç×ÓÖ¤ºÅ
        /// </summary>
        public string DoctorNo = "";

        /// <summary>
        /// ²¡·¿Ò½ÉúÇ©Ãû
        /// </summary>
        public string DoctorName = "";

        /// <summary>
        /// ±¸×¢
        /// </summary>
        public string Remark = "";

        /// <summary>
        /// ×¡ÔººÅ
        /// </summary>
        public string InpatientID = "";

        /// <summary>
        /// ±³¾°±êÌâ
        /// </summary>
        public string HjalririaTitle = "";
    }
    /// <summary>
    /// AccordRecipeEdit ÃèÊö£º
    /// ÊµÐÎ¹æÔòÊµÌå
    /// </summary>
    public class AccordRecipeEdit : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO, IComparable
    {

        /// <summary>
        /// Parameterless constructor that sets nothing. Recipename_Chr or RecipeResult_Chr must be
        /// assigned before OutputName, IndexID, ToString and CompareTo have values to work with.
        /// </summary>
        public AccordRecipeEdit()
        {
        }
        /// <summary>
        /// These string fields start empty. OutputName, OrigeName, IndexID and validitycount_int
        /// have no initializer and stay null until assigned.
        /// </summary>
        public string RecipeID_Chr = "";//  ´¦·½Ãû´Õ							

        /// <summary>
        /// The count is held as a string, so any arithmetic on it needs a parse first.
        /// </summary>
        public string validitycount_int;//     ´¦·½¹æÔòÉúÐ§ÌìÊý

        public string UserCode_Chr = "";//       Æ´ÒôÂë						
        public string PyCode_Chr = "";//     Æ´ÒôÂë						
        public string WbCode_Chr = "";//   Æ´ÒôÂë						
        public string Privilege_Int = "";//		 ¹«Ë½Ëü±êÊ¶					
        public string discount = string.Empty;
        public string Status_Int = "";//        Ê¹ÓÃÇé¿ö						
        public string ReMark_Vchr = "";//		  ±¸×¢						
        public string ReSource_Vchr = "";//     ´¦·½¹æÔòÀ´Ô´					
        /// <summary>
        /// OutputName, OrigeName and IndexID are filled by both path setters below and shared
        /// between them, so whichever setter ran last decides their values.
        /// </summary>
        public string OutputName;
        public string OrigeName;
        public string Class_Int = "";//         ´¦·½¹æÔòÀàÐÍÄÚ²¿±àÂë				
        public string IndexID;
        public string IsPackage_Int = "";//     ´¦·½½×ÌÝÌáÊ¾				

        public string IsItemSplit_Int = "";//    ´¦·½µ¥ÏîÄ¿´æ·ÅÆ¾Ö¤ºÍÎÞÆ¾Ö¤				
        public string stdcall = "";//		     ÊÇ·ñÅçÑ©±ê¼Ç				
        public string PlanIDInt = "";//		 ¸¨ÖúÅÅÆÚID

        /// <summary>
        /// Segments of the last path given to each setter: LevelNameArr comes from Recipename_Chr
        /// and LevelResultArr from RecipeResult_Chr. Both start null.
        /// </summary>
        public string[] LevelNameArr;
        public string[] LevelResultArr;

        /// <summary>
        /// Ä¿Ç°ÒÑ¾­Ö´ÐÐ´ÎÊý
        /// </summary>
        public int m_ExecutionCycle = 0;

        /// <summary>
        /// Recipename_Chr
        /// </summary>
        public string Recipename_Chr
        {
            // Returns the last path segment, not the text that was assigned. The full input is
            // kept in OrigeName.
            get
            {
                return OutputName;
            }
            // Normalizes '>>' to '-', splits on '-', keeps the last segment as OutputName and
            // joins all segments with no separator into IndexID. For example, "A>>B-C" becomes
            // "A-B-C", the segments are [A, B, C], OutputName is "C" and IndexID is "ABC". An
            // empty string gives one empty segment, so both results are empty. A trailing '-'
            // leaves OutputName empty. A null value throws at Replace.
            set
            {
                OrigeName = value;


                // Replacing before splitting makes '>>' and '-' act as the same separator. A
                // single '>' is not a separator and stays inside its segment.
                LevelNameArr = value.Replace(">>", "-").Split(new Char[] { '-' });
                OutputName = LevelNameArr[LevelNameArr.Length - 1];
                System.Text.StringBuilder sbTemp = new System.Text.StringBuilder();
                for (int i = 0; i < LevelNameArr.Length; i++)
                {
                    sbTemp.Append(LevelNameArr[i]);
                }
                // IndexID is the input with every separator removed; CompareTo sorts on it.
                IndexID = sbTemp.ToString();

            }
        }
        /// <summary>
        /// RecipeResult_Chr
        /// </summary>
        public string RecipeResult_Chr
        {
            // Identical to the Recipename_Chr getter: both return OutputName.
            get
            {
                return OutputName;
            }
            // Same parsing as Recipename_Chr, but the segments go into LevelResultArr. It also
            // overwrites OutputName, OrigeName and IndexID, replacing whatever Recipename_Chr set.
            set
            {
                OrigeName = value;
                LevelResultArr = value.Replace(">>", "-").Split(new Char[] { '-' });
                OutputName = LevelResultArr[LevelResultArr.Length - 1];
                System.Text.StringBuilder sbTemp = new System.Text.StringBuilder();
                for (int i = 0; i < LevelResultArr.Length; i++)
                {
                    sbTemp.Append(LevelResultArr[i]);
                }
                IndexID = sbTemp.ToString();

            }
        }
        /// <summary>
        /// Shows only the last segment, for example "C" for "A&gt;&gt;B-C". It is null until one of
        /// the path setters has run.
        /// </summary>
        public override string ToString()
        {
            return this.OutputName;
        }
        /// <summary>
        /// Orders entries by IndexID with string.CompareTo, which compares using the current
        /// culture. obj must be an AccordRecipeEdit; otherwise the as-cast yields null and reading
        /// Temp.IndexID throws. This instance's IndexID must also be set, or the call throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            AccordRecipeEdit Temp = obj as AccordRecipeEdit;
            return this.IndexID.CompareTo(Temp.IndexID);
        }

    }
    /// <summary>
    /// Carries one order row plus an entry table. A DataRow cannot be binary-serialized, so OrderDR
    /// is excluded and carried through the private one-row table m_dtOrderDR by the two callbacks
    /// below.
    /// </summary>
    [System.Serializable]
    public class clsOrder_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// After deserialization this points at row 0 of m_dtOrderDR, not at a row of the table it
        /// came from, so edits to it no longer reach the source table.
        /// </summary>
        [System.NonSerialized]
        public System.Data.DataRow OrderDR;
        /// <summary>
        /// A DataTable is serializable, so EntryDT travels as it is.
        /// </summary>
        public System.Data.DataTable EntryDT;
        private System.Data.DataTable m_dtOrderDR;

        /// <summary>
        /// Runs before serialization. It clones OrderDR's table, which copies the columns but no
        /// rows, then imports the row, giving a one-row table that is serialized in the row's
        /// place.
        /// </summary>
        [System.Runtime.Serialization.OnSerializing]
        private void m_mthOnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            // Reset first, so a copy left over from an earlier serialization is not sent after
            // OrderDR has become null.
            m_dtOrderDR = null;
            if (OrderDR != null)
            {
                m_dtOrderDR = OrderDR.Table.Clone();
                m_dtOrderDR.ImportRow(OrderDR);
            }
        }

        /// <summary>
        /// Runs after deserialization. When the copied table has a row, OrderDR is restored from
        /// its first row; otherwise OrderDR keeps its default of null.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void m_mthOnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            if (m_dtOrderDR != null && m_dtOrderDR.Rows.Count > 0)
            {
                OrderDR = m_dtOrderDR.Rows[0];
            }
        }
    }
    /// <summary>
    /// Department id and name pair; both start empty.
    /// </summary>
    [System.Serializable]
    public class clsExecMedStore_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ÓÃÒ©ÏÞÖÆ¿âID
        /// </summary>
        public string ExecMSDeptID = "";

        /// <summary>
        /// ÓÃÒ©ÏÞÖÆ¿âID
        /// </summary>
        public string ExecMSDeptName = "";
    }
    /// <summary>
    /// Ïµ»¼ÈË
    /// </summary>
    [System.Serializable]
    public class clsReturnRecipe_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ÓÃÒ©ÊýÁ¿
        /// </summary>
        public decimal m_intRefundCount = 0;
        /// <summary>
        /// ÖØËÍ´¦·½ID
        /// </summary>
        public string m_strRefundlID = string.Empty;
        /// <summary>
        /// ÓöèµÄ´¦·½ºÅ
        /// </summary>
        public string m_strOutpatRecipeID = string.Empty;
        /// <summary>
        /// ÓöèµÄ´¦·½Ïî
        /// </summary>
        public string m_strItemID = string.Empty;
        /// <summary>
        /// »¼ÈË´¦·½Ö´ÐÐ±íÖÐµÄ×¢Èë»¯ÑùÒÑ¾­Ö´ÐÐÆÀªÐÅç¸ÖÐ¶ÈÑ©µÄÌõÊýº­Óò¼óTinjecttimes_int
        /// </summary>
        public string m_strCreateEmpid = string.Empty;
        /// <summary>
        /// »¼ÈË´¦·½Ö´ÐÐ±íÖÐµÄ×¢ÉäÆ¤ÊÔÑé¸º²½eleasetimes_int
        /// </summary>
        public string m_strCreateDate = string.Empty;
    }
    /// <summary>
    /// Ìá¹©Î¢»êÍ¬·½·¨
    /// </summary>
    [System.Serializable]
    public class clsComboVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// Ids and codes start null except RECIPEID_CHR, which is the only field here that defaults
        /// to an empty string.
        /// </summary>
        public string m_stroutpatrecipeid;
        public string m_strpackagedetailid;
        public int m_intpackage_type;
        public string m_strsource_from;

        /// <summary>
        /// DateTime fields with no initializer start at DateTime.MinValue, so an unset validity or
        /// creation date reads as that minimum value rather than null.
        /// </summary>
        public DateTime m_datevalidity;
        /// <summary>
        /// Status and deleted markers are ints that default to 0.
        /// </summary>
        public int m_intstatus;
        public string m_strcreate_empid;
        public DateTime m_datecreate_date;
        public int m_intdeleted;
        public string RECIPEID_CHR = "";
    }
    /// <summary>
    /// Ìá¹©Î¢»êÍ¬·½·¨
    /// </summary>
    [System.Serializable]
    public class clsPackage_details : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// Detail id and item id start null. m_strseq is an int despite its str prefix and starts
        /// at 0.
        /// </summary>
        public string m_strpackagedetailid;
        public int m_strseq;
        public string m_stritemid;

        /// <summary>
        /// Planned and actual execution dates start at DateTime.MinValue until filled.
        /// </summary>
        public DateTime m_dateexec_plan;
        public DateTime m_dateexec_act;
        /// <summary>
        /// The planned discount and the item price are both decimal.
        /// </summary>
        public decimal m_decdiscount_plan;
        public decimal Item_price_dec;

        /// <summary>
        /// Completion and deleted markers are ints that default to 0.
        /// </summary>
        public int m_intcompleted;
        public DateTime m_datevalidity;
        public string m_strcreate_empid;
        public DateTime m_datecreate_date;
        public int m_intdeleted;
    }
}
