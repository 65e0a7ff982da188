/*
 * Builds new order objects from existing ones for copying, pasting and stopping, and resets an
 * order's workflow fields before it is issued again. CopyNewOrder and PasteNewOrder copy the
 * source order field by field. They then overwrite the patient, bed, area, doctor-group and
 * source-type fields from the patient currently shown (m_ctlPatient) and from form state, so the
 * result belongs to that patient. PasteNewOrder also checks the execute type against the patient
 * type, picks the executing department through m_strVerifyMedStore and the storage dictionaries,
 * and may ask about restricted items. It returns null whenever the paste is refused or cancelled.
 * CopyStopOrder hands the whole copy to clsBIHOrder.m_mthCopyTo, while SetTheCurrentOrder clears
 * the poster, executor, stopper and retractor and stamps the creator, doctor and start time from
 * the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using jalmeDor;
using Microsoft.Win32;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Gui.Control;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 数据处理
        #region Public
        /// <summary>
        /// 复制医嘱
        /// </summary>
        /// <param name="clsBIHOrder"></param>
        /// <returns></returns>
        public clsBIHOrder CopyNewOrder(clsBIHOrder clsBIHOrder)
        {
            // The copy starts from a fresh order, so any field not assigned below (creator,
            // poster, start date and so on) keeps the clsBIHOrder default instead of the source's
            // value.
            clsBIHOrder tmpclsBIHOrder = new clsBIHOrder();

            // The medicine flag is copied from the source. When it is true, the charge flag comes
            // from the form's m_intMedFlag, not from the source order.
            tmpclsBIHOrder.m_blnMedinceFlag = (Boolean)clsBIHOrder.m_blnMedinceFlag;

            if (tmpclsBIHOrder.m_blnMedinceFlag == true)
            {
                tmpclsBIHOrder.m_intChargeFlag = m_intMedFlag;
            }
            tmpclsBIHOrder.m_intIPCHARGEFLG_INT = clsBIHOrder.m_intIPCHARGEFLG_INT;
            tmpclsBIHOrder.m_dmlPACKQTY_DEC = clsBIHOrder.m_dmlPACKQTY_DEC;
            tmpclsBIHOrder.m_dmlDosage = (Decimal)clsBIHOrder.m_dmlDosage;
            tmpclsBIHOrder.m_dmlDosageRate = (Decimal)clsBIHOrder.m_dmlDosageRate;
            tmpclsBIHOrder.m_dmlGet = (Decimal)clsBIHOrder.m_dmlGet;
            tmpclsBIHOrder.m_dmlPrice = (Decimal)clsBIHOrder.m_dmlPrice;
            tmpclsBIHOrder.m_dmlUse = (Decimal)clsBIHOrder.m_dmlUse;
            tmpclsBIHOrder.m_intATTACHTIMES_INT = (int)clsBIHOrder.m_intATTACHTIMES_INT;
            tmpclsBIHOrder.m_intExecuteType = (int)clsBIHOrder.m_intExecuteType;
            tmpclsBIHOrder.m_intIFPARENTID_INT = (int)clsBIHOrder.m_intIFPARENTID_INT;
            tmpclsBIHOrder.m_intOUTGETMEDDAYS_INT = (int)clsBIHOrder.m_intOUTGETMEDDAYS_INT;
            tmpclsBIHOrder.m_intRateType = (int)clsBIHOrder.m_intRateType;
            tmpclsBIHOrder.m_intRecipenNo = (int)clsBIHOrder.m_intRecipenNo;
            tmpclsBIHOrder.m_intRecipenNo2 = (int)clsBIHOrder.m_intRecipenNo2;
            // Status is forced to 0 whatever status the source order had, so a copy of a stopped
            // or executed order starts over.
            tmpclsBIHOrder.m_intStatus = 0;
            tmpclsBIHOrder.m_intCHARGE_INT = (int)clsBIHOrder.m_intCHARGE_INT;
            tmpclsBIHOrder.m_strCHARGEITEMID_CHR = (String)clsBIHOrder.m_strCHARGEITEMID_CHR;
            tmpclsBIHOrder.m_strCHARGEITEMNAME_CHR = (String)clsBIHOrder.m_strCHARGEITEMNAME_CHR;

            tmpclsBIHOrder.m_strDosageUnit = (String)clsBIHOrder.m_strDosageUnit;
            tmpclsBIHOrder.m_strDosetypeID = (String)clsBIHOrder.m_strDosetypeID;
            tmpclsBIHOrder.m_strDosetypeName = (String)clsBIHOrder.m_strDosetypeName;
            tmpclsBIHOrder.m_strEntrust = (String)clsBIHOrder.m_strEntrust;

            // For these two hjalriria values the frequency is always copied. Elsewhere an execute
            // type 2 order takes its frequency from m_objSpecateVo.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.valtedor || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.oblatec)
            {
                tmpclsBIHOrder.m_strExecFreqID = (String)clsBIHOrder.m_strExecFreqID;
                tmpclsBIHOrder.m_strExecFreqName = (String)clsBIHOrder.m_strExecFreqName;
            }
            else
            {
                if (clsBIHOrder.m_intExecuteType == 2)
                {
                    tmpclsBIHOrder.m_strExecFreqID = m_objSpecateVo.m_strFREQID_CHR;
                    tmpclsBIHOrder.m_strExecFreqName = m_objSpecateVo.m_strFREQNAME_CHR;
                }
                else
                {
                    tmpclsBIHOrder.m_strExecFreqID = (String)clsBIHOrder.m_strExecFreqID;
                    tmpclsBIHOrder.m_strExecFreqName = (String)clsBIHOrder.m_strExecFreqName;
                }
            }
            tmpclsBIHOrder.m_strExecDeptID = (String)clsBIHOrder.m_strExecDeptID;
            tmpclsBIHOrder.m_dtExecutedate = (DateTime)clsBIHOrder.m_dtExecutedate;
            // Times and days are looked up from the frequency ID chosen above. For an execute type
            // 2 order they therefore follow the m_objSpecateVo frequency. If the lookup returns
            // null, both keep their defaults instead of the source's values.
            clsAIDRecipeFreq objFreqVo = m_ctlOrderDetail.GetFreqVoByFreqID(tmpclsBIHOrder.m_strExecFreqID);
            if (objFreqVo != null)
            {
                tmpclsBIHOrder.m_intFreqTime = objFreqVo.m_intTimes;
                tmpclsBIHOrder.m_intFreqDays = objFreqVo.m_intDays;
            }
            tmpclsBIHOrder.m_strGetunit = (String)clsBIHOrder.m_strGetunit;
            tmpclsBIHOrder.m_strLISAPPID_VCHR = (String)clsBIHOrder.m_strLISAPPID_VCHR;
            tmpclsBIHOrder.m_strZalranexTypeName = (String)clsBIHOrder.m_strZalranexTypeName;

            // An unknown category leaves objcate null, and the name is then chosen by the
            // item-type rule below.
            clsT_aid_bih_ordercate_VO objcate = null;
            if (m_htOrderCate.ContainsKey(clsBIHOrder.m_strOrderDicCateID))
            {
                objcate = m_htOrderCate[clsBIHOrder.m_strOrderDicCateID];
            }
            // Orders whose category view name is "文字医嘱" keep the typed name, and so do non-drug
            // items. A drug item keeps its name only when it matches the dictionary name after
            // trimming, or when the dictionary name is blank; otherwise the dictionary name
            // replaces it. Example: name "A 10mg tab" with dictionary name "A 10mg" becomes "A
            // 10mg".
            if (objcate != null && objcate.m_strVIEWNAME_VCHR.Trim().Equals("文字医嘱"))
            {
                tmpclsBIHOrder.m_strName = (String)clsBIHOrder.m_strName;
            }
            else
                if (clsBIHOrder.m_intTYPE_INT != (int)enmItemTypeIndex.Drug)
            {
                tmpclsBIHOrder.m_strName = (String)clsBIHOrder.m_strName;
            }
            else
            {
                /// 原子符串
                if (clsBIHOrder.m_strName.Trim().Equals(clsBIHOrder.m_strDicName.Trim()) || clsBIHOrder.m_strDicName.Trim().Equals(""))
                {
                    tmpclsBIHOrder.m_strName = (String)clsBIHOrder.m_strName;
                }
                else
                {
                    tmpclsBIHOrder.m_strName = (String)clsBIHOrder.m_strDicName;
                }
            }
            tmpclsBIHOrder.m_strOrderDicCateID = (String)clsBIHOrder.m_strOrderDicCateID;
            tmpclsBIHOrder.m_strOrderDicCateName = (String)clsBIHOrder.m_strOrderDicCateName;
            tmpclsBIHOrder.m_strOrderDicID = (String)clsBIHOrder.m_strOrderDicID;
            tmpclsBIHOrder.m_strOrderID = (String)clsBIHOrder.m_strOrderID;
            tmpclsBIHOrder.m_strPARTID_VCHR = (String)clsBIHOrder.m_strPARTID_VCHR;
            tmpclsBIHOrder.m_strPARTNAME_VCHR = (String)clsBIHOrder.m_strPARTNAME_VCHR;
            tmpclsBIHOrder.m_strSAMPLEID_VCHR = (String)clsBIHOrder.m_strSAMPLEID_VCHR;
            tmpclsBIHOrder.m_strSAMPLEName_VCHR = (String)clsBIHOrder.m_strSAMPLEName_VCHR;
            tmpclsBIHOrder.m_strSpec = (String)clsBIHOrder.m_strSpec;
            tmpclsBIHOrder.m_strUseunit = (String)clsBIHOrder.m_strUseunit;
            tmpclsBIHOrder.m_intISNEEDFEEL = (int)clsBIHOrder.m_intISNEEDFEEL;
            // Patient, registration, department, nurse unit, bed, doctor group and source type
            // come from the current form, not the source order. A copy taken from another
            // patient's list is therefore attached to the displayed patient.
            tmpclsBIHOrder.m_strRegisterID = (String)m_ctlPatient.m_objPatient.m_strRegisterID;
            tmpclsBIHOrder.m_strPatientID = (String)m_ctlPatient.m_objPatient.m_strPatientID;
            tmpclsBIHOrder.m_strREMARK_VCHR = (String)clsBIHOrder.m_strREMARK_VCHR;
            tmpclsBIHOrder.m_strDOCTORGROUPID_CHR = m_strDOCTORGROUPID_CHR;
            tmpclsBIHOrder.m_strCURAREAID_CHR = m_ctlPatient.m_objPatient.m_strDeptID;
            tmpclsBIHOrder.m_strCURNURSEUNIT_VCHR = m_ctlPatient.m_objPatient.m_strAreaID;
            tmpclsBIHOrder.m_strCURBEDID_CHR = m_ctlPatient.m_objPatient.m_strBedID;
            tmpclsBIHOrder.m_dmlGet = (Decimal)clsBIHOrder.m_dmlGet;
            tmpclsBIHOrder.m_dmlOneUse = (Decimal)clsBIHOrder.m_dmlOneUse;
            tmpclsBIHOrder.m_intSOURCETYPE_INT = m_intSOURCETYPE_INT;
            tmpclsBIHOrder.m_strExeTime = (String)clsBIHOrder.m_strExeTime;
            // When the frequency equals CONFREQID in m_objSpecateVo, get quantity, one-use amount,
            // frequency times, frequency days and dosage are all set to 1. This runs after the
            // frequency lookup, so those 1s override the looked-up times and days.
            if (tmpclsBIHOrder.m_strExecFreqID.Trim().Equals(m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
            {
                tmpclsBIHOrder.m_dmlGet = 1;
                tmpclsBIHOrder.m_dmlOneUse = 1;
                tmpclsBIHOrder.m_intFreqTime = 1;
                tmpclsBIHOrder.m_intFreqDays = 1;
                tmpclsBIHOrder.m_dmlDosage = 1;
            }
            tmpclsBIHOrder.m_intOPUnitFlag = (int)clsBIHOrder.m_intOPUnitFlag;
            tmpclsBIHOrder.m_strCREATEAREA_ID = (String)clsBIHOrder.m_strCREATEAREA_ID;
            tmpclsBIHOrder.m_strItemid_chr = (String)clsBIHOrder.m_strItemid_chr;
            tmpclsBIHOrder.m_strMgrdcode_vchr = (String)clsBIHOrder.m_strMgrdcode_vchr;
            // The copy is always typed as a child order, or as a child nurse order when
            // m_intNursesView is 1, whatever type the source had.
            if (m_intNursesView == 1)
            {
                tmpclsBIHOrder.m_intOrderType = (int)enmOrderType.ChildNurseOrder;
            }
            else
            {
                tmpclsBIHOrder.m_intOrderType = (int)enmOrderType.ChildOrder;
            }

            tmpclsBIHOrder.m_strMEDICINEID_CHR = (String)clsBIHOrder.m_strMEDICINEID_CHR;

            // limitdrug, msstate and limitNum are carried over unchanged, and no restriction
            // prompt is shown here, unlike in PasteNewOrder.
            tmpclsBIHOrder.limitdrug = (String)clsBIHOrder.limitdrug;
            tmpclsBIHOrder.msstate = (String)clsBIHOrder.msstate;
            tmpclsBIHOrder.limitNum = clsBIHOrder.limitNum;
            return tmpclsBIHOrder;
        }

        /// <summary>
        /// 复制医嘱-停止医嘱用
        /// </summary>
        /// <param name="clsBIHOrder"></param>
        /// <returns></returns>
        public clsBIHOrder CopyStopOrder(clsBIHOrder clsBIHOrder)
        {
            clsBIHOrder tmpclsBIHOrder = new clsBIHOrder();
            // No field is reset or overridden here: status, creator and patient fields are
            // whatever m_mthCopyTo copies from the source.
            clsBIHOrder.m_mthCopyTo(tmpclsBIHOrder);
            return tmpclsBIHOrder;
        }

        /// <summary>
        /// 粘贴医嘱
        /// </summary>
        /// <param name="clsBIHOrder"></param>
        public clsBIHOrder PasteNewOrder(clsBIHOrder clsBIHOrder)
        {
            clsBIHOrder tmpclsBIHOrder = new clsBIHOrder();
            // The medicine flag is derived from the category instead of copied. The source counts
            // as medicine when its category ID matches either medicine category in m_objSpecateVo,
            // or matches the CMH category when one is configured. Because && binds tighter than
            // ||, the empty-string check guards only the CMH comparison.
            if (m_objSpecateVo.m_strMID_MEDICINE_CHR == clsBIHOrder.m_strOrderDicCateID
                || m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR == clsBIHOrder.m_strOrderDicCateID
                || !string.IsNullOrEmpty(m_objSpecateVo.m_strORDERCATEID_CMH) && m_objSpecateVo.m_strORDERCATEID_CMH == clsBIHOrder.m_strOrderDicCateID)
            {
                tmpclsBIHOrder.m_blnMedinceFlag = true;
            }

            if (tmpclsBIHOrder.m_blnMedinceFlag == true)
            {
                tmpclsBIHOrder.m_intChargeFlag = m_intMedFlag;
            }
            tmpclsBIHOrder.m_intIPCHARGEFLG_INT = clsBIHOrder.m_intIPCHARGEFLG_INT;
            tmpclsBIHOrder.m_dmlPACKQTY_DEC = clsBIHOrder.m_dmlPACKQTY_DEC;
            tmpclsBIHOrder.m_dmlDosage = (Decimal)clsBIHOrder.m_dmlDosage;
            tmpclsBIHOrder.m_dmlDosageRate = (Decimal)clsBIHOrder.m_dmlDosageRate;
            tmpclsBIHOrder.m_dmlGet = (Decimal)clsBIHOrder.m_dmlGet;
            tmpclsBIHOrder.m_dmlPrice = (Decimal)clsBIHOrder.m_dmlPrice;
            tmpclsBIHOrder.m_dmlUse = (Decimal)clsBIHOrder.m_dmlUse;
            tmpclsBIHOrder.m_intATTACHTIMES_INT = (int)clsBIHOrder.m_intATTACHTIMES_INT;
            tmpclsBIHOrder.m_intExecuteType = (int)clsBIHOrder.m_intExecuteType;
            tmpclsBIHOrder.m_intIFPARENTID_INT = (int)clsBIHOrder.m_intIFPARENTID_INT;
            tmpclsBIHOrder.m_intOUTGETMEDDAYS_INT = (int)clsBIHOrder.m_intOUTGETMEDDAYS_INT;
            tmpclsBIHOrder.m_intRateType = (int)clsBIHOrder.m_intRateType;
            tmpclsBIHOrder.m_intRecipenNo = (int)clsBIHOrder.m_intRecipenNo;
            tmpclsBIHOrder.m_intRecipenNo2 = (int)clsBIHOrder.m_intRecipenNo2;
            // As in CopyNewOrder, status restarts at 0 regardless of the source.
            tmpclsBIHOrder.m_intStatus = 0;
            tmpclsBIHOrder.m_intCHARGE_INT = (int)clsBIHOrder.m_intCHARGE_INT;
            tmpclsBIHOrder.m_strCHARGEITEMID_CHR = (String)clsBIHOrder.m_strCHARGEITEMID_CHR;
            tmpclsBIHOrder.m_strCHARGEITEMNAME_CHR = (String)clsBIHOrder.m_strCHARGEITEMNAME_CHR;

            tmpclsBIHOrder.m_strDosageUnit = (String)clsBIHOrder.m_strDosageUnit;
            tmpclsBIHOrder.m_strDosetypeID = (String)clsBIHOrder.m_strDosetypeID;
            tmpclsBIHOrder.m_strDosetypeName = (String)clsBIHOrder.m_strDosetypeName;
            tmpclsBIHOrder.m_strEntrust = (String)clsBIHOrder.m_strEntrust;
            // Paste copies the frequency unchanged, without the hjalriria or execute-type rules
            // used in CopyNewOrder.
            tmpclsBIHOrder.m_strExecFreqID = (String)clsBIHOrder.m_strExecFreqID;
            tmpclsBIHOrder.m_strExecFreqName = (String)clsBIHOrder.m_strExecFreqName;
            clsAIDRecipeFreq objFreqVo = m_ctlOrderDetail.GetFreqVoByFreqID(clsBIHOrder.m_strExecFreqID);
            if (objFreqVo != null)
            {
                tmpclsBIHOrder.m_intFreqTime = objFreqVo.m_intTimes;
                tmpclsBIHOrder.m_intFreqDays = objFreqVo.m_intDays;
            }
            tmpclsBIHOrder.m_strGetunit = (String)clsBIHOrder.m_strGetunit;
            tmpclsBIHOrder.m_strLISAPPID_VCHR = (String)clsBIHOrder.m_strLISAPPID_VCHR;
            tmpclsBIHOrder.m_strZalranexTypeName = (String)clsBIHOrder.m_strZalranexTypeName;

            // Uses the same name rule as CopyNewOrder: category "文字医嘱" and non-drug items keep the
            // typed name, and drug items fall back to a differing, non-blank dictionary name.
            clsT_aid_bih_ordercate_VO objcate = null;
            if (m_htOrderCate.ContainsKey(clsBIHOrder.m_strOrderDicCateID))
            {
                objcate = m_htOrderCate[clsBIHOrder.m_strOrderDicCateID];
            }
            if (objcate != null && objcate.m_strVIEWNAME_VCHR.Trim().Equals("文字医嘱"))
            {
                tmpclsBIHOrder.m_strName = (String)clsBIHOrder.m_strName;
            }
            else
            {
                if (clsBIHOrder.m_intTYPE_INT != (int)enmItemTypeIndex.Drug)
                {
                    tmpclsBIHOrder.m_strName = (String)clsBIHOrder.m_strName;
                }
                else
                {
                    /// 原子符串
                    if (clsBIHOrder.m_strName.Trim().Equals(clsBIHOrder.m_strDicName.Trim()) || clsBIHOrder.m_strDicName.Trim().Equals(""))
                    {
                        tmpclsBIHOrder.m_strName = (String)clsBIHOrder.m_strName;
                    }
                    else
                    {
                        tmpclsBIHOrder.m_strName = (String)clsBIHOrder.m_strDicName;
                    }
                }
            }
            tmpclsBIHOrder.m_strOrderDicCateID = (String)clsBIHOrder.m_strOrderDicCateID;
            tmpclsBIHOrder.m_strOrderDicCateName = (String)clsBIHOrder.m_strOrderDicCateName;
            tmpclsBIHOrder.m_strOrderDicID = (String)clsBIHOrder.m_strOrderDicID;
            tmpclsBIHOrder.m_strOrderID = (String)clsBIHOrder.m_strOrderID;
            tmpclsBIHOrder.m_strPARTID_VCHR = (String)clsBIHOrder.m_strPARTID_VCHR;
            tmpclsBIHOrder.m_strPARTNAME_VCHR = (String)clsBIHOrder.m_strPARTNAME_VCHR;
            tmpclsBIHOrder.m_strSAMPLEID_VCHR = (String)clsBIHOrder.m_strSAMPLEID_VCHR;
            tmpclsBIHOrder.m_strSAMPLEName_VCHR = (String)clsBIHOrder.m_strSAMPLEName_VCHR;
            tmpclsBIHOrder.m_strSpec = (String)clsBIHOrder.m_strSpec;
            tmpclsBIHOrder.m_strUseunit = (String)clsBIHOrder.m_strUseunit;
            tmpclsBIHOrder.m_intISNEEDFEEL = (int)clsBIHOrder.m_intISNEEDFEEL;
            // As in CopyNewOrder, the patient and location fields are taken from the form's
            // current patient.
            tmpclsBIHOrder.m_strRegisterID = (String)m_ctlPatient.m_objPatient.m_strRegisterID;
            tmpclsBIHOrder.m_strPatientID = (String)m_ctlPatient.m_objPatient.m_strPatientID;
            tmpclsBIHOrder.m_strREMARK_VCHR = (String)clsBIHOrder.m_strREMARK_VCHR;
            tmpclsBIHOrder.m_strDOCTORGROUPID_CHR = m_strDOCTORGROUPID_CHR;
            tmpclsBIHOrder.m_strCURAREAID_CHR = m_ctlPatient.m_objPatient.m_strDeptID;
            tmpclsBIHOrder.m_strCURNURSEUNIT_VCHR = m_ctlPatient.m_objPatient.m_strAreaID;
            tmpclsBIHOrder.m_strCURBEDID_CHR = m_ctlPatient.m_objPatient.m_strBedID;
            tmpclsBIHOrder.m_dmlGet = (Decimal)clsBIHOrder.m_dmlGet;
            tmpclsBIHOrder.m_dmlOneUse = (Decimal)clsBIHOrder.m_dmlOneUse;
            tmpclsBIHOrder.m_intSOURCETYPE_INT = m_intSOURCETYPE_INT;
            tmpclsBIHOrder.m_strExeTime = (String)clsBIHOrder.m_strExeTime;
            tmpclsBIHOrder.m_strItemid_chr = (String)clsBIHOrder.m_strItemid_chr;
            tmpclsBIHOrder.m_strMgrdcode_vchr = (String)clsBIHOrder.m_strMgrdcode_vchr;

            // For this hjalriria, patient type 3 may only receive temporary orders, as the message
            // states. Long and temp-long orders are refused before any department lookup.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.solravan && m_intPatientNotype == 3
                && (clsBIHOrder.m_intExecuteType == (int)enmExecuteType.Long
                || clsBIHOrder.m_intExecuteType == (int)enmExecuteType.TempLong))
            {
                MessageBox.Show(this, "家庭病床病人只能录入临时医嘱，请重新录入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return null;
            }

            string strErrInfo = "";
            // m_strVerifyMedStore returns a storage ID plus error text. A storage ID with error
            // text refuses the paste. A storage ID without error text takes the execute department
            // from storage data. An empty ID falls back to the dictionary or creating-area path
            // further down.
            String strID = m_strVerifyMedStore(tmpclsBIHOrder.m_strOrderDicCateID, tmpclsBIHOrder.m_intExecuteType, tmpclsBIHOrder.m_strDosetypeID, out strErrInfo);
            if (!string.IsNullOrEmpty(strID))
            {
                if (strErrInfo != "")
                {
                    MessageBox.Show(this, strErrInfo, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return null;
                }
                else
                {
                    // The storage's default department replaces the source's execute department.
                    // If m_dtnStorageDefDept has no entry for the storage ID, the source
                    // department is kept and the block below is skipped.
                    if (m_dtnStorageDefDept.ContainsKey(strID))
                    {
                        tmpclsBIHOrder.m_strExecDeptID = m_dtnStorageDefDept[strID].Trim();
                    }
                    else
                    {
                        tmpclsBIHOrder.m_strExecDeptID = clsBIHOrder.m_strExecDeptID;
                    }
                    // When the department changed, the source department is looked up in reverse
                    // in m_dtnStorageDefDept to find its storage key, taking the first match.
                    // Units are recomputed if no key is found or if the two storages have
                    // different types in m_dtnStorageDefTypes. Example: old storage type 2, new
                    // type 1 gives a recompute with type 1.
                    if (tmpclsBIHOrder.m_strExecDeptID != clsBIHOrder.m_strExecDeptID)
                    {
                        String strKeyTemp = "";
                        foreach (String strtemp in m_dtnStorageDefDept.Keys)
                        {
                            if (m_dtnStorageDefDept[strtemp] == clsBIHOrder.m_strExecDeptID)
                            {
                                strKeyTemp = strtemp;
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(strKeyTemp) || m_dtnStorageDefTypes[strID] != m_dtnStorageDefTypes[strKeyTemp])
                        {
                            /// 两者的库房类型不同，这时候如果药品科室不同需要重新计算单位.
                            clsDcl_InputOrder objdcl = new clsDcl_InputOrder();
                            long lngRes = -1;
                            int intUnitFlag = 0;
                            string strUnit = "";
                            // The storage type (1 or 2) is passed to the unit query. The returned
                            // unit becomes both the get and the use unit, and the returned unit
                            // flag becomes the charge flag.
                            if (m_dtnStorageDefTypes[strID] == 1)
                            {
                                lngRes = objdcl.m_lngGetOPUnitByItemID(clsBIHOrder.m_strOrderDicID, 1, out intUnitFlag, out strUnit);
                            }
                            else if (m_dtnStorageDefTypes[strID] == 2)
                            {
                                lngRes = objdcl.m_lngGetOPUnitByItemID(clsBIHOrder.m_strOrderDicID, 2, out intUnitFlag, out strUnit);
                            }
                            objdcl = null;
                            tmpclsBIHOrder.m_strGetunit = strUnit;
                            tmpclsBIHOrder.m_strUseunit = strUnit;
                            tmpclsBIHOrder.m_intIPCHARGEFLG_INT = intUnitFlag;
                            // The order is passed by ref to the detail control only after its
                            // units and charge flag have been replaced, so any recalculation there
                            // sees the new unit.
                            m_ctlOrderDetail.SetTheOrderGetOneUseMoust(ref tmpclsBIHOrder);
                        }
                    }
                    // Storage type 1 sets m_intOPUnitFlag to 1 even when the department did not
                    // change. In every other case the flag keeps its default, because paste does
                    // not copy it from the source.
                    if (m_dtnStorageDefTypes[strID] == 1)
                    {
                        tmpclsBIHOrder.m_intOPUnitFlag = 1;
                    }
                }
            }
            else
            {
                // With no storage ID, items without a dictionary ID execute in the creating area
                // stored in m_txtCREATEAREA.Tag. Other items ask m_objDomain for their execute
                // department and fall back to the creating area when the answer is empty.
                if (string.IsNullOrEmpty(tmpclsBIHOrder.m_strOrderDicID))
                {
                    tmpclsBIHOrder.m_strExecDeptID = Convert.ToString(m_txtCREATEAREA.Tag);
                }
                else
                {
                    string m_strGetOrderExecDeptID = string.Empty;
                    long m_lngRes = m_objDomain.m_lngGetOrderExecDeptID(tmpclsBIHOrder.m_strOrderDicID, out m_strGetOrderExecDeptID);

                    if (string.IsNullOrEmpty(m_strGetOrderExecDeptID))
                    {
                        tmpclsBIHOrder.m_strExecDeptID = Convert.ToString(m_txtCREATEAREA.Tag);
                    }
                    else
                    {
                        tmpclsBIHOrder.m_strExecDeptID = m_strGetOrderExecDeptID;
                    }
                }
            }

            // The CONFREQID override from CopyNewOrder is applied here after the storage and unit
            // work. Any amounts set by SetTheOrderGetOneUseMoust are therefore replaced with 1.
            if (tmpclsBIHOrder.m_strExecFreqID.Trim().Equals(m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
            {
                tmpclsBIHOrder.m_dmlGet = 1;
                tmpclsBIHOrder.m_dmlOneUse = 1;
                tmpclsBIHOrder.m_intFreqTime = 1;
                tmpclsBIHOrder.m_intFreqDays = 1;
                tmpclsBIHOrder.m_dmlDosage = 1;
            }
            // Unlike CopyNewOrder, the pasted order keeps the source's order type instead of being
            // made a child order.
            tmpclsBIHOrder.m_intOrderType = clsBIHOrder.m_intOrderType;
            // For this hjalriria the notice only informs the user. The paste still goes ahead.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.priroza)
            {
                Boolean blnFlag = false;
                clsDcl_InputOrder clsDcl_InputOrder = new clsDcl_InputOrder();
                // The check uses the source order's medicine ID. A true result only shows a
                // notice.
                blnFlag = clsDcl_InputOrder.m_lngGetMedicineidByPutMedtype(clsBIHOrder.m_strMEDICINEID_CHR);
                if (blnFlag)
                {
                    MessageBox.Show("您复制的是摆药类药品。", "系统提示");
                }
            }
            tmpclsBIHOrder.limitdrug = (String)clsBIHOrder.limitdrug;
            #region 限制药
            // The restriction prompt is used in two cases. In the first, parameter "1000" holds
            // one of the four listed codes and the patient's pay type appears in the ';'-separated
            // list from parameter "0008". In the second, the pay type appears in the list from
            // parameter "3079", whatever "1000" holds. Every parameter is read for the current
            // hjalriria ID.
            string yb = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string SQXZ1 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9101", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            ArrayList sbsf = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            ArrayList xzlb = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            if (((yb == "007" || yb == "005" || yb == "027" || yb == "022") && sbsf.Contains(m_ctlPatient.m_objPatient.m_strPayTypeID)) || xzlb.Contains(m_ctlPatient.m_objPatient.m_strPayTypeID))
            {
                // Only sources with msstate "1" prompt, and the message shows the item name and
                // its limitdrug text. Yes accepts and sets limitNum. No keeps the order with
                // limitNum 0. Cancel aborts the whole paste by returning null.
                if (clsBIHOrder.msstate == "1")
                {
                    DialogResult temdb = MessageBox.Show("【" + clsBIHOrder.m_strName.ToString() + "】" + "为医保限制项目" + "," +"限【" + clsBIHOrder.limitdrug.ToString() + "】病人" + "使用" + "," +"该病人" +
                       "是否符合标准?", "云HIS", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (temdb == DialogResult.Yes)
                    {
                        // When parameter "9101" is "1", frmLimitnumber asks for a quantity,
                        // prefilled with the get amount converted to int. The entered value is
                        // parsed into limitNum only if the dialog returns OK; otherwise limitNum
                        // keeps its default. When "9101" is not "1", limitNum is the converted get
                        // amount with no dialog.
                        if (SQXZ1 == "1")
                        {
                            frmLimitnumber fm = new frmLimitnumber();
                            fm.num = System.Convert.ToInt32(tmpclsBIHOrder.m_dmlGet);
                            fm.danwei = tmpclsBIHOrder.m_strGetunit;
                            fm.mingcheng = tmpclsBIHOrder.m_strDicName;
                            fm.ShowDialog();
                            if (fm.DialogResult == DialogResult.OK)
                            {
                                tmpclsBIHOrder.limitNum = int.Parse(fm.sum);
                            }
                        }
                        else
                        {
                            // Convert.ToInt32 on a decimal rounds half to even, so a get amount of
                            // 2.5 gives 2 and 3.5 gives 4.
                            tmpclsBIHOrder.limitNum = System.Convert.ToInt32(tmpclsBIHOrder.m_dmlGet);
                        }
                    }
                    if (temdb == DialogResult.No)
                    {
                        tmpclsBIHOrder.limitNum = 0;
                    }
                    if (temdb == DialogResult.Cancel)
                    {
                        return null;
                    }
                }
            }
            #endregion

            return tmpclsBIHOrder;
        }

        /// <summary>
        /// 医嘱处理状态设置（停止或者撤销医嘱时候使用）
        /// </summary>
        /// <param name="objOrder"></param>
        public void SetTheCurrentOrder(clsBIHOrder objOrder)
        {
            // The order returns to input status, and the poster, executor, stopper and retractor
            // IDs and names are blanked. That way no earlier handling stays attached to the order
            // now being re-entered.
            objOrder.m_intStatus = (int)enmOrderStatus.Input;
            objOrder.m_strPosterId = "";
            objOrder.m_strPoster = "";
            objOrder.m_strExecutorID = "";
            objOrder.m_strExecutor = "";
            objOrder.m_strStoperID = "";
            objOrder.m_strStoper = "";
            objOrder.m_strRetractorID = "";
            objOrder.m_strRetractor = "";
            try
            {
                // The start date is parsed from the detail control's start-time text. Text that
                // does not parse as a date leaves DateTime.MinValue instead of raising an error.
                objOrder.m_dtStartDate = Convert.ToDateTime(m_ctlOrderDetail.m_dtStartTime2.Text.ToString().Trim());
            }
            catch
            {
                objOrder.m_dtStartDate = System.DateTime.MinValue;
            }
            // The creator is the form's m_strEmpID and m_strEmpName only when m_blnChangeCreator
            // is set and that ID is non-empty. Otherwise it is the logged-in user from LoginInfo.
            if (m_blnChangeCreator && !string.IsNullOrEmpty(m_strEmpID))
            {
                objOrder.m_strCreatorID = m_strEmpID;
                objOrder.m_strCreator = m_strEmpName;
            }
            else
            {
                objOrder.m_strCreatorID = LoginInfo.m_strEmpID;
                objOrder.m_strCreator = LoginInfo.m_strEmpName;
            }
            // Doctor, creating area, doctor group, charge group, patient location and identifiers
            // are all refreshed from the current form and login, and the create date is set to
            // now.
            objOrder.m_strDOCTORID_CHR = clsConverter.ToString(m_ctlOrderDetail.m_txtDoctorList.Tag);
            objOrder.m_strDOCTOR_VCHR = m_ctlOrderDetail.m_txtDoctorList.Text.Trim();
            objOrder.m_strCREATEAREA_ID = Convert.ToString(m_txtCREATEAREA.Tag);
            objOrder.m_strCREATEAREA_Name = Convert.ToString(m_txtCREATEAREA.Text.Trim());
            objOrder.m_strDOCTORGROUPID_CHR = m_strDOCTORGROUPID_CHR;
            objOrder.m_strCHARGEDOCTORGROUPID = LoginInfo.m_strGroupID;
            objOrder.m_strCURAREAID_CHR = m_ctlPatient.m_objPatient.m_strDeptID;
            objOrder.m_strCURNURSEUNIT_VCHR = m_ctlPatient.m_objPatient.m_strAreaID;
            objOrder.m_strCURBEDID_CHR = m_ctlPatient.m_objPatient.m_strBedID;
            objOrder.m_strRegisterID = m_ctlPatient.m_objPatient.m_strRegisterID;
            objOrder.m_strPatientID = m_ctlPatient.m_objPatient.m_strPatientID;
            objOrder.m_dtCreatedate = System.DateTime.Now;
            // Only TemporaryWest orders on the MoreThan1000Bed derive version get a new execute
            // time: the current clock time as HH:mm, for example 14:05. Other orders keep their
            // existing m_strExeTime.
            if (objOrder.m_intExecuteType == (int)enmExecuteType.TemporaryWest && clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.MoreThan1000Bed))
            {
                objOrder.m_strExeTime = System.DateTime.Now.ToString("HH:mm");
            }
        }
        #endregion
        #endregion

        #region 事件处理
        private void m_ctxGridMenu_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion
    }
}
