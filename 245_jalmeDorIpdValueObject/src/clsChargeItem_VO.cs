/*
 * Serializable charge item with its category, in-patient and out-patient calc and invoice types,
 * units, usage and charge department held as nested value objects, plus flat price, flag and text
 * fields. The constructor sets a handful of defaults; every other string, nested object and flag
 * stays null or zero, so readers must check before use. Prices appear as floats, strings and a
 * decimal pack quantity side by side.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsChargeItem_VO : clsJALMEDOR_BaseVO {
        /// <summary>
        /// Nested value objects are not created here; each is null until the caller assigns one.
        /// </summary>
        public clsCharegeItemCat_VO m_ItemCat;
        public clsChargeItemEXType_VO m_ItemIPCalcType;
        public clsChargeItemEXType_VO m_ItemIPInvType;
        public clsUnit_VO m_ItemIPUnit;
        public clsChargeItemEXType_VO m_ItemOPCalcType;
        public clsChargeItemEXType_VO m_ItemOPInvType;
        public clsUnit_VO m_ItemOPUnit;
        public clsUnit_VO m_ItemUnit;
        public clsUnit_VO m_DosageUnit;
        public clsORDERCHARGEDEPT_VO m_objORDERCHARGEDEPT_VO;
        public clsUsageType_VO m_Usage;
        public decimal m_decPACKQTY_DEC;
        public float m_strDosage;
        public double m_dblBIHQTY_DEC;
        /// <summary>
        /// This initializer runs before the constructor body, which assigns DateTime.Now again, so
        /// the stored time is the later of the two reads.
        /// </summary>
        public DateTime m_datLastChangeTime = DateTime.Now;
        /// <summary>
        /// Item, pre and trade prices are floats, while m_decPACKQTY_DEC is a decimal and unit and
        /// total prices are strings, so mixing them needs explicit conversion.
        /// </summary>
        public float m_fltItemPrice;
        public float m_fltPrePrice;
        public float m_fltTradePrice;
        public int m_intBihChargeFlag;
        public int m_intBihExecDeptflag;
        public int m_intBIHTYPE_INT;
        public int m_intCLINICTYPE_INT;
        public int m_intCONTINUEUSETYPE_INT;
        public int m_intIFSTOP_INT;
        public int m_intIPCHARGEFLG_INT;
        public int m_intIsDedicated;
        public int m_intIsGroupItem;
        public int m_intIsNtMed;
        public int m_intIsXnhMed;
        public int m_intISRICH_INT;
        public int m_intItemSrcType;
        public int m_intKeepUse;
        public int m_intMedItemType;
        public int m_intMZTimeFlag;
        public int m_intOPCHARGEFLG_INT;
        public int m_intPOFLAG_INT;
        public int m_intSELFDEFINE_INT;
        public int m_intStopFlag;

        public clsChargeItem_VO() {
            // Item source, clinic and in-hospital types default to 1.
            this.m_intItemSrcType = 1;
            this.m_intCLINICTYPE_INT = 1;
            this.m_intBIHTYPE_INT = 1;
            this.m_strOPExecDeptID = string.Empty;
            this.m_strOPExecDeptName = string.Empty;
            // In-hospital exec department flag starts at -1, with its id and name empty.
            this.m_intBihExecDeptflag = -1;
            this.m_strBihExecDeptID = string.Empty;
            this.m_strBihExecDeptName = string.Empty;
            this.m_datLastChangeTime = DateTime.Now;
            this.m_strYbScacle = string.Empty;
            // Seven strings start empty here; every other string field stays null.
            this.m_strOrgUserCode = "";
            this.m_strDscText = string.Empty;
            this.m_intMZTimeFlag=1;
        }
        public string m_strAPPLY_TYPE_INT;
        public string m_strBihExecDeptID;
        public string m_strBihExecDeptName;
        public string m_strCommName;
        public string m_strDefaultFreq;
        public string m_strDscText;
        public string m_strEnglishName;
        public string m_strINPINSURANCETYPE;
        public string m_strINSURANCEID_CHR;
        public string m_strINSURANCETYPE;
        public string m_strIPPRICE;
        public string m_strIPUNIT;
        public string m_strISSELFPAY_CHR;
        public string m_strITEMBIHCTYPE_CHR;
        public string m_strItemCode;
        public string m_strITEMENGNAME_VCHR;
        public string m_strItemID;
        public string m_strItemName;
        public string m_strITEMOPCODE_CHR;
        public string m_strItemPYCode;
        public string m_strItemSpec;
        public string m_strItemSrcID;
        public string m_strITEMSRCNAME_VCHR;
        public string m_strITEMSRCTYPENAME_VCHR;
        public string m_strItemWBCode;
        public string m_strOPExecDeptID;
        public string m_strOPExecDeptName;
        public string m_strOPPRICE;
        public string m_strOPUNIT;
        /// <summary>
        /// m_strORDERCATEID and m_strOrderCateID differ only in case and are two separate fields,
        /// so setting one leaves the other unchanged.
        /// </summary>
        public string m_strORDERCATEID;
        public string m_strORDERCATENAME;
        public string m_strOrderCateID;
        public string m_strOrgUserCode;
        public string m_strPDCAREA_VCHR;
        public string m_strProducing;
        public string m_strTOTALPRICE;
        public string m_strUNITPRICE;
        public string m_strYbScacle;
        public string strCheckPartID;
    }
}
