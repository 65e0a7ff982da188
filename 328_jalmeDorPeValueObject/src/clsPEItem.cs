/*
 * Serializable data holders for exam item setup and results: item definitions with reference and
 * hint bounds, per-item result rows, exam places, item groups with price and discount,
 * group-to-item rows, work types and unit-priced items. All extend the shared base VO and carry no
 * logic. clsExPlace_VO is the only class here without [Serializable], and the attribute is not
 * inherited from the base, so it cannot be binary-serialized.
 */
using System;

namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strDeptName_vchr = "";
        public string m_strDeptid_chr = "";
        public string m_strItemcode_vchr = "";
        public string m_strItemid_chr = "";
        public string m_strItemname_vchr = "";
        public string m_strItemunit_vchr = "";
        public string m_strReflower_vchr = "";
        public string m_strRefupper_vchr = "";
        public string m_strRefresult_vchr = "";
        public string m_strHintlower_vchr = "";
        public string m_strHintupper_vchr = "";
        public string m_strSex_chr = "";
        public string m_strImagename_vchr = "";
        public string m_strDisporder_chr = "";
        public string m_strPycode_vchr = "";
        public string m_strWbcode_vchr = "";
        public string m_strSefdefcode_vchr = "";
        public string m_strInstflag_chr = "";
        public string m_strRepclustype_chr = "";
        public string m_strRecflag_chr = "";
        public string m_strPrtflag_chr = "";
        /// <summary>
        /// Bold flag starts as "0", while the other flag strings start empty.
        /// </summary>
        public string m_strBoldflag_chr = "0";
        public string m_strImageflag_chr = "";
        public string m_strChargeflag = "";
        /// <summary>
        /// Despite its m_str prefix this price is a float.
        /// </summary>
        public float m_strPrice_dec;
        public string m_strPeflag="";
        public int m_intResultType;
        public string m_strCommName="";
    }

    [Serializable]
    public class clsItemResult_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public int m_intSerno_int;
        public int m_intSumflag_int;
        public int m_intDisporder_int;
        public int m_intStatus;
        public string m_strRestag_vchr = "";
        public string m_strDeptid_chr = "";
        public string m_strItemid_chr = "";
        public string m_strDeacode = "";
        public string m_strAbnormal = "";
    }

    public class clsExPlace_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strPlacecode_chr = "";
        public string m_strExplace_vchr = "";
        /// <summary>
        /// Status starts at 1 rather than 0.
        /// </summary>
        public int m_intStatus = 1;
    }

    // 说明：组套项目表
    [Serializable]
    public class clsPESection_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        //对应病历附表
        public string groupConnectToCaseChildId = string.Empty;
        public string groupcode_chr = "";
        public string groupname_vchr = "";
        public string deptid_chr = "";
        public string deptname = "";
        public string checkcls_chr = "";
        /// <summary>
        /// The group price is a string while its discount is a decimal starting at 100, so pricing
        /// code must parse one and not the other.
        /// </summary>
        public string price_dec = "";
        public decimal m_decDiscount = 100;
        public string hintinfo_vchr = "";
        public string disporder_chr = "";
        /// <summary>
        /// exedeptid_chr and exedeptid are separate fields, and nothing here keeps them equal.
        /// </summary>
        public string exedeptid_chr = "";
        public string exedeptid = "";
        public string pycode_vchr = "";
        public string wbcode_vchr = "";
        public string selfdefcode_vchr = "";
        public string instflag_chr = "";
        public string prnflag_chr = "";
        public string lisappgroupid_vchr = "";
        public string lissampleid_vchr = "";
        public string radpark_vchr = "";
        public string radmodus_vchr = "";
        public string typetext_vchr = "";
        /// <summary>
        /// Starts at 1 rather than 0.
        /// </summary>
        public int appflag_int = 1;
        public string strExeplace_vchr = "";
        public string strOrdericID=string.Empty;
        public string strOrdericName = string.Empty;
        public string strDeptGroup = string.Empty;
    }

    [Serializable]
    public class grpItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string groupcode_chr;
        public string deptid_chr;
        public string itemid_chr;
        public string flag_chr;
        /// <summary>
        /// Display order is an int here but a string in clsPESection_VO and clsItem_VO.
        /// </summary>
        public int disporder;
    }

    [Serializable]
    public class WorkType_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string wtcode;
        public string wtname;
        public string pycode;
        public string wbcode;
    }
    [Serializable]
    public class clsUnitItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strUnitcode;
        public string m_strUnitname;
        public decimal m_decPrice;
        public string m_strFeeclass;
        public int m_intClass;
        public int m_intDisporder;
        public string m_strNote;
        public int m_intInstflag;
    }
}
