/*
 * Holds one ICU close-observation nursing entry as public fields on clsTrackRecordContent, plus
 * two row classes for repeatable intake items. The main class keeps each current value beside an
 * XML twin, and keeps a separate group of _Last strings that have no XML twins; the region names
 * mark these as this shift's and the previous shift's data. Oral intake rows and liquid drug rows
 * go into m_objInOralArr and m_objInLiquidArr, and each row class carries its own current, XML and
 * _Last strings per item. All strings start as string.Empty, and the two arrays start null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 重症监护-密切观察护理记录 内容定义
    /// </summary>
    [Serializable]
    public class clsICUIntensiveTendContent : clsTrackRecordContent
    {
        #region 入量明细
        /// <summary>
        /// Explicitly null, so code that iterates either array must check for null first. An empty
        /// array and null are different states here.
        /// </summary>
        public clsICUIntensiveTendInOralContent[] m_objInOralArr = null;
        /// <summary>
        /// Liquid rows carry only a drug name and a dosage, each with XML and _Last strings. The
        /// row classes do not derive from clsTrackRecordContent.
        /// </summary>
        public clsICUIntensiveTendInLiquidContent[] m_objInLiquidArr = null;
        #endregion


        #region 本班数据
        /// <summary>
        /// XML twins are spelled two ways: without an underscore, as in m_strMachineModeXML, and
        /// with one, as in m_strT_XML or m_strBp_XML. Any code that builds these names as strings
        /// must use each exact spelling.
        /// </summary>
        public string m_strMachineMode = string.Empty;
        public string m_strMachineModeXML = string.Empty;
        public string m_strBreathSoundLeft = string.Empty;
        public string m_strBreathSoundLeftXML = string.Empty;
        public string m_strBreathSoundRight = string.Empty;
        public string m_strBreathSoundRightXML = string.Empty;
        /// <summary>
        /// m_strT through m_strCVP are the fields whose twins use the underscore spelling.
        /// </summary>
        public string m_strT = string.Empty;
        public string m_strT_XML = string.Empty;
        public string m_strHR = string.Empty;
        public string m_strHR_XML = string.Empty;
        public string m_strP = string.Empty;
        public string m_strP_XML = string.Empty;
        public string m_strR = string.Empty;
        public string m_strR_XML = string.Empty;
        public string m_strBp = string.Empty;
        public string m_strBp_XML = string.Empty;
        /// <summary>
        /// m_strBp2 is a separate field from m_strBp, with its own twin and its own _Last
        /// counterpart.
        /// </summary>
        public string m_strBp2 = string.Empty;
        public string m_strBp2_XML = string.Empty;
        public string m_strCVP = string.Empty;
        public string m_strCVP_XML = string.Empty;
        public string m_strBloodSugar = string.Empty;
        public string m_strBloodSugarXML = string.Empty;
        public string m_strConsciousness = string.Empty;
        public string m_strConsciousnessXML = string.Empty;
        public string m_strPupilSizeLeft = string.Empty;
        public string m_strPupilSizeLeftXML = string.Empty;
        public string m_strPupilSizeRight = string.Empty;
        public string m_strPupilSizeRightXML = string.Empty;
        public string m_strReflectLeft = string.Empty;
        public string m_strReflectLeftXML = string.Empty;
        public string m_strReflectRight = string.Empty;
        public string m_strReflectRightXML = string.Empty;
        public string m_strPower = string.Empty;
        public string m_strPowerXML = string.Empty;
        /// <summary>
        /// These single drug name and dosage fields exist alongside the rows in m_objInLiquidArr,
        /// and nothing in this class keeps the two in step.
        /// </summary>
        public string m_strDrugName = string.Empty;
        public string m_strDrugNameXML = string.Empty;
        public string m_strDrugDosage = string.Empty;
        public string m_strDrugDosageXML = string.Empty;
        public string m_strStomachPipe = string.Empty;
        public string m_strStomachPipeXML = string.Empty;
        public string m_strStomachDirection = string.Empty;
        public string m_strStomachDirectionXML = string.Empty;
        public string m_strStomachProperty = string.Empty;
        public string m_strStomachPropertyXML = string.Empty;
        public string m_strStomachQuantity = string.Empty;
        public string m_strStomachQuantityXML = string.Empty;
        /// <summary>
        /// Likewise, m_strInOralType through m_strInOralQuantity sit beside the m_objInOralArr rows
        /// without any link between them.
        /// </summary>
        public string m_strInOralType = string.Empty;
        public string m_strInOralTypeXML = string.Empty;
        public string m_strInOral = string.Empty;
        public string m_strInOralXML = string.Empty;
        public string m_strInOralProperty = string.Empty;
        public string m_strInOralPropertyXML = string.Empty;
        public string m_strInOralQuantity = string.Empty;
        public string m_strInOralQuantityXML = string.Empty;
        /// <summary>
        /// Totals are stored as text, so nothing here checks that they parse as numbers or that
        /// they equal the sum of any row quantities.
        /// </summary>
        public string m_strTransfusionTotal = string.Empty;
        public string m_strTransfusionTotalXML = string.Empty;
        public string m_strTakeFoodTotal = string.Empty;
        public string m_strTakeFoodTotalXML = string.Empty;
        public string m_strPeeDirection = string.Empty;
        public string m_strPeeDirectionXML = string.Empty;
        public string m_strPeeProperty = string.Empty;
        public string m_strPeePropertyXML = string.Empty;
        public string m_strPeeQuantity = string.Empty;
        public string m_strPeeQuantityXML = string.Empty;
        public string m_strDefecateProperty = string.Empty;
        public string m_strDefecatePropertyXML = string.Empty;
        public string m_strDefecateTimes = string.Empty;
        public string m_strDefecateTimesXML = string.Empty;
        public string m_strDefecateQuantity = string.Empty;
        public string m_strDefecateQuantityXML = string.Empty;
        public string m_strLeadPipe = string.Empty;
        public string m_strLeadPipeXML = string.Empty;
        public string m_strLeadDirection = string.Empty;
        public string m_strLeadDirectionXML = string.Empty;
        public string m_strLeadProperty = string.Empty;
        public string m_strLeadPropertyXML = string.Empty;
        public string m_strLeadQuantity = string.Empty;
        public string m_strLeadQuantityXML = string.Empty;
        public string m_strSputumProperty = string.Empty;
        public string m_strSputumPropertyXML = string.Empty;
        public string m_strSputumQuantity = string.Empty;
        public string m_strSputumQuantityXML = string.Empty;
        public string m_strSkin = string.Empty;
        public string m_strSkinXML = string.Empty;
        public string m_strCaseHistory = string.Empty;
        public string m_strCaseHistoryXML = string.Empty;
        #endregion

        #region 上班数据
        /// <summary>
        /// The _Last strings have no XML twins, so only the plain text of the previous shift is
        /// carried.
        /// </summary>
        public string m_strMachineMode_Last = string.Empty;
        public string m_strBreathSoundLeft_Last = string.Empty;
        public string m_strBreathSoundRight_Last = string.Empty;
        public string m_strT_Last = string.Empty;
        public string m_strHR_Last = string.Empty;
        public string m_strP_Last = string.Empty;
        public string m_strR_Last = string.Empty;
        public string m_strBp_Last = string.Empty;
        public string m_strBp2_Last = string.Empty;
        public string m_strCVP_Last = string.Empty;
        public string m_strBloodSugar_Last = string.Empty;
        public string m_strConsciousness_Last = string.Empty;
        public string m_strPupilSizeLeft_Last = string.Empty;
        public string m_strPupilSizeRight_Last = string.Empty;
        public string m_strReflectLeft_Last = string.Empty;
        public string m_strReflectRight_Last = string.Empty;
        public string m_strPower_Last = string.Empty;
        public string m_strStomachPipe_Last = string.Empty;
        public string m_strStomachDirection_Last = string.Empty;
        public string m_strStomachProperty_Last = string.Empty;
        public string m_strStomachQuantity_Last = string.Empty;
        public string m_strInOralType_Last = string.Empty;
        public string m_strInOralProperty_Last = string.Empty;
        public string m_strInOralQuantity_Last = string.Empty;
        public string m_strTransfusionTotal_Last = string.Empty;
        public string m_strTakeFoodTotal_Last = string.Empty;
        public string m_strPeeDirection_Last = string.Empty;
        public string m_strPeeProperty_Last = string.Empty;
        public string m_strPeeQuantity_Last = string.Empty;
        public string m_strDefecateProperty_Last = string.Empty;
        public string m_strDefecateTimes_Last = string.Empty;
        public string m_strDefecateQuantity_Last = string.Empty;
        public string m_strLeadPipe_Last = string.Empty;
        public string m_strLeadDirection_Last = string.Empty;
        public string m_strLeadProperty_Last = string.Empty;
        public string m_strLeadQuantity_Last = string.Empty;
        public string m_strSputumProperty_Last = string.Empty;
        public string m_strSputumQuantity_Last = string.Empty;
        public string m_strSkin_Last = string.Empty;
        /// <summary>
        /// This closes the group. Compared with the current group, it lacks _Last fields for
        /// exactly three members: m_strInOral, m_strDrugName and m_strDrugDosage. The row classes
        /// do declare m_strInOral_Last, m_strDrugName_Last and m_strDrugDosage_Last.
        /// </summary>
        public string m_strCaseHistory_Last = string.Empty;
        #endregion

    }


    /// <summary>
    /// 重症监护-密切观察护理记录 口服类型实体
    /// </summary>
    [Serializable]
    public class clsICUIntensiveTendInOralContent
    {
        /// <summary>
        /// Each oral row keeps XML, current and _Last strings for four items, so one row carries
        /// both shifts' values. The class declares no base class, and a row whose strings are all
        /// empty cannot be told apart from one that was never filled.
        /// </summary>
        public string m_strInOralTypeXML = string.Empty;
        public string m_strInOralType = string.Empty;
        public string m_strInOralType_Last = string.Empty;
        public string m_strInOralXML = string.Empty;
        public string m_strInOral = string.Empty;
        public string m_strInOral_Last = string.Empty;
        public string m_strInOralPropertyXML = string.Empty;
        public string m_strInOralProperty = string.Empty;
        public string m_strInOralProperty_Last = string.Empty;
        public string m_strInOralQuantityXML = string.Empty;
        public string m_strInOralQuantity = string.Empty;
        public string m_strInOralQuantity_Last = string.Empty;
    }

    /// <summary>
    /// 重症监护-密切观察护理记录 液体类型实体
    /// </summary>
    [Serializable]
    public class clsICUIntensiveTendInLiquidContent
    {
        /// <summary>
        /// Each liquid row keeps XML, current and _Last strings for drug name and dosage, in that
        /// order. As with the oral rows, every string starts as string.Empty.
        /// </summary>
        public string m_strDrugNameXML = string.Empty;
        public string m_strDrugName = string.Empty;
        public string m_strDrugName_Last = string.Empty;
        public string m_strDrugDosageXML = string.Empty;
        public string m_strDrugDosage = string.Empty;
        public string m_strDrugDosage_Last = string.Empty;
    }
}
