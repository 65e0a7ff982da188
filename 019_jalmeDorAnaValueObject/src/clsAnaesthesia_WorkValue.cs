/*
 * Holds an anaesthesia visit record on clsTrackRecordContent as flat string fields: two report
 * descriptions, thirty lab items, a run of procedure items and closing texts. Each of the 52 items
 * has an _All string and an _XML string, listed first, and a plain value, listed afterwards in the
 * same order. Only m_strDoctor has no stored pair. No field is initialised, so every unset value
 * is null, and nothing in the class ties the three forms of an item together.
 */
using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉访视记录单值对象类
    /// </summary>
    [Serializable]
    public class clsAnaesthesia_WorkValue : clsTrackRecordContent
    {

        /// <summary>
        /// The X-ray and cardiogram descriptions are text in all three forms and are held apart
        /// from the lab items that follow.
        /// </summary>
        public string m_strXRayDesc_All;
        public string m_strXRayDesc_XML;
        public string m_strCardiogramDesc_All;
        public string m_strCardiogramDesc_XML;
        /// <summary>
        /// The lab items run from SG to AG, thirty in all. Each pair is named after its plain field
        /// plus _All or _XML, so a value and its pair can be found by name.
        /// </summary>
        public string m_strItem_SG_All;
        public string m_strItem_SG_XML;
        /// <summary>
        /// GLU1 and GLU2 are separate fields, and nothing links one to the other.
        /// </summary>
        public string m_strItem_GLU1_All;
        public string m_strItem_GLU1_XML;
        public string m_strItem_KET_All;
        public string m_strItem_KET_XML;
        public string m_strItem_PRO_All;
        public string m_strItem_PRO_XML;
        public string m_strItem_BLD_All;
        public string m_strItem_BLD_XML;
        public string m_strItem_LEU_All;
        public string m_strItem_LEU_XML;
        public string m_strItem_WBC_All;
        public string m_strItem_WBC_XML;
        public string m_strItem_RBC_All;
        public string m_strItem_RBC_XML;
        public string m_strItem_HGB_All;
        public string m_strItem_HGB_XML;
        public string m_strItem_DLT_All;
        public string m_strItem_DLT_XML;
        public string m_strItem_HCT_All;
        public string m_strItem_HCT_XML;
        public string m_strItem_PT_All;
        public string m_strItem_PT_XML;
        public string m_strItem_APPT_All;
        public string m_strItem_APPT_XML;
        public string m_strItem_FIB_All;
        public string m_strItem_FIB_XML;
        public string m_strItem_BG_All;
        public string m_strItem_BG_XML;
        public string m_strItem_RH_All;
        public string m_strItem_RH_XML;
        public string m_strItem_K_All;
        public string m_strItem_K_XML;
        public string m_strItem_Na_All;
        public string m_strItem_Na_XML;
        public string m_strItem_Cl_All;
        public string m_strItem_Cl_XML;
        public string m_strItem_ECO2_All;
        public string m_strItem_ECO2_XML;
        public string m_strItem_Ca_All;
        public string m_strItem_Ca_XML;
        public string m_strItem_GLU2_All;
        public string m_strItem_GLU2_XML;
        public string m_strItem_UREA_All;
        public string m_strItem_UREA_XML;
        public string m_strItem_BUN_All;
        public string m_strItem_BUN_XML;
        public string m_strItem_CrZ_All;
        public string m_strItem_CrZ_XML;
        public string m_strItem_AST_All;
        public string m_strItem_AST_XML;
        public string m_strItem_ALT_All;
        public string m_strItem_ALT_XML;
        public string m_strItem_TBIL_All;
        public string m_strItem_TBIL_XML;
        public string m_strItem_ALB_All;
        public string m_strItem_ALB_XML;
        public string m_strItem_AG_All;
        public string m_strItem_AG_XML;
        /// <summary>
        /// The paired items from m_strInMethod through m_strOperatingFeedBack follow here, each as
        /// an _All and _XML pair.
        /// </summary>
        public string m_strInMethod_All;
        public string m_strInMethod_XML;
        public string m_strLiquidAbsorb_All;
        public string m_strLiquidAbsorb_XML;
        public string m_strReDrawOut_All;
        public string m_strReDrawOut_XML;
        public string m_strTactility_All;
        public string m_strTactility_XML;
        public string m_strResistanceDisappear_All;
        public string m_strResistanceDisappear_XML;
        public string m_strAirTest_All;
        public string m_strAirTest_XML;
        public string m_strInjectResistance_All;
        public string m_strInjectResistance_XML;
        public string m_strCanalWay_All;
        public string m_strCanalWay_XML;
        public string m_strCanalDeep_All;
        public string m_strCanalDeep_XML;
        public string m_strReturnLiquid_All;
        public string m_strReturnLiquid_XML;
        /// <summary>
        /// BeginUp, BeginDown, EndUp and EndDown are four independent items; no code here relates
        /// the begin values to the end values.
        /// </summary>
        public string m_strBeginUp_All;
        public string m_strBeginUp_XML;
        public string m_strBeginDown_All;
        public string m_strBeginDown_XML;
        public string m_strEndUp_All;
        public string m_strEndUp_XML;
        public string m_strEndDown_All;
        public string m_strEndDown_XML;
        public string m_strOperatingFeedBack_All;
        public string m_strOperatingFeedBack_XML;
        /// <summary>
        /// The last five paired items come here. The plain section below lists them in the same
        /// order, just before m_strDoctor.
        /// </summary>
        public string m_strInducement_All;
        public string m_strInducement_XML;
        public string m_strAnaMode_All;
        public string m_strAnaMode_XML;
        public string m_strCaseHistory_All;
        public string m_strCaseHistory_XML;
        public string m_strAnaSummary_All;
        public string m_strAnaSummary_XML;
        public string m_strAnaWatch_All;
        public string m_strAnaWatch_XML;
        /// <summary>
        /// Plain values begin here, one for each paired item above and in the same order, so a new
        /// item needs a line in both sections.
        /// </summary>
        public string m_strXRayDesc;
        public string m_strCardiogramDesc;
        /// <summary>
        /// These lab plain values run from SG to AG and match the pairs starting at
        /// m_strItem_SG_All.
        /// </summary>
        public string m_strItem_SG;
        public string m_strItem_GLU1;
        public string m_strItem_KET;
        public string m_strItem_PRO;
        public string m_strItem_BLD;
        public string m_strItem_LEU;
        public string m_strItem_WBC;
        public string m_strItem_RBC;
        public string m_strItem_HGB;
        public string m_strItem_DLT;
        public string m_strItem_HCT;
        public string m_strItem_PT;
        public string m_strItem_APPT;
        public string m_strItem_FIB;
        public string m_strItem_BG;
        public string m_strItem_RH;
        public string m_strItem_K;
        public string m_strItem_Na;
        public string m_strItem_Cl;
        public string m_strItem_ECO2;
        public string m_strItem_Ca;
        public string m_strItem_GLU2;
        public string m_strItem_UREA;
        public string m_strItem_BUN;
        public string m_strItem_CrZ;
        public string m_strItem_AST;
        public string m_strItem_ALT;
        public string m_strItem_TBIL;
        public string m_strItem_ALB;
        public string m_strItem_AG;
        /// <summary>
        /// These procedure plain values match the pairs starting at m_strInMethod_All.
        /// </summary>
        public string m_strInMethod;
        public string m_strLiquidAbsorb;
        public string m_strReDrawOut;
        public string m_strTactility;
        public string m_strResistanceDisappear;
        public string m_strAirTest;
        public string m_strInjectResistance;
        public string m_strCanalWay;
        public string m_strCanalDeep;
        public string m_strReturnLiquid;
        public string m_strBeginUp;
        public string m_strBeginDown;
        public string m_strEndUp;
        public string m_strEndDown;
        public string m_strOperatingFeedBack;
        public string m_strInducement;
        public string m_strAnaMode;
        public string m_strCaseHistory;
        public string m_strAnaSummary;
        public string m_strAnaWatch;
        /// <summary>
        /// This is the only field without _All and _XML forms; like the rest, it starts null.
        /// </summary>
        public string m_strDoctor;
    }
}
