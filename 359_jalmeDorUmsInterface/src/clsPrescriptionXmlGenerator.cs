/*
 * Builds prescription-check XML in steps, through static state shared by every caller in the
 * process. m_mthBegin opens a session and empties both buffers. m_mthAddPatient and m_mthAddDrug
 * write into those buffers only while a session is open. m_mthEnd closes the session and wraps the
 * buffers in a root element. Calls made outside a Begin and End pair are ignored silently, and the
 * buffers keep their content until the next Begin. Every string field passes through
 * SecurityElement.Escape before it is written.
 */
using System;
using System.Linq;
using System.Security;
using System.Text;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ums.Interface
{
    public class clsPrescriptionXmlGenerator
    {
        /// <summary>
        /// Gate for the Add methods. Only m_mthBegin sets it and m_mthEnd clears it; it starts
        /// false, so adds before the first Begin do nothing.
        /// </summary>
        private static bool m_blnIsAllowToAddData = false;
        /// <summary>
        /// Holds at most one patient element, because each add clears it first.
        /// </summary>
        private static StringBuilder m_sbPatient = new StringBuilder();
        /// <summary>
        /// Accumulates prescription elements in call order; only m_mthBegin empties it.
        /// </summary>
        private static StringBuilder m_sbDrugList = new StringBuilder();

        /// <summary>
        /// {0} receives the patient element; {1} receives the prescriptions element or an empty
        /// string.
        /// </summary>
        private const string m_strRootXmlFormat = @"<root>{0}{1}</root>";

        /// <summary>
        /// Must run before any add. Calling it again in the middle of a session discards everything
        /// gathered so far.
        /// </summary>
        public static void m_mthBegin()
        {
            m_blnIsAllowToAddData = true;
            m_sbPatient.Clear();
            m_sbDrugList.Clear();
        }

        /// <summary>
        /// Clears the patient buffer first, so only the last patient added reaches the output. This
        /// element carries no hjalririaCode, hjalririaName, pharPres, inDate, orderNo, inDepartment
        /// or entryTime. A null patient throws NullReferenceException.
        /// </summary>
        public static void m_mthAddPatient(clsHisInfoPost_VO_User p_objPatient)
        {
            // Outside a session the patient is dropped without any error.
            if (!m_blnIsAllowToAddData)
            {
                return;
            }

            m_sbPatient.Clear();
            m_sbPatient.Append("<patient>");
            m_sbPatient.Append("<departID>").Append(SecurityElement.Escape(p_objPatient.m_strDepartment_Code)).Append("</departID>");
            m_sbPatient.Append("<department>").Append(SecurityElement.Escape(p_objPatient.m_strDepartment_Name)).Append("</department>");
            m_sbPatient.Append("<bedNo>").Append(SecurityElement.Escape(p_objPatient.m_strBed_NO)).Append("</bedNo>");
            m_sbPatient.Append("<presType>").Append(SecurityElement.Escape(p_objPatient.m_strPresType)).Append("</presType>");
            m_sbPatient.Append("<presSource>").Append(SecurityElement.Escape(p_objPatient.m_strPresSource)).Append("</presSource>");
            m_sbPatient.Append("<presDatetime>").Append(SecurityElement.Escape(p_objPatient.m_dtPrescriptionDate)).Append("</presDatetime>");
            m_sbPatient.Append("<payType>").Append(SecurityElement.Escape(p_objPatient.m_strPayflag)).Append("</payType>");
            m_sbPatient.Append("<patientNo>").Append(SecurityElement.Escape(p_objPatient.m_strPatientID)).Append("</patientNo>");
            m_sbPatient.Append("<presNo>").Append(SecurityElement.Escape(p_objPatient.m_strOutpatRecipeID)).Append("</presNo>");
            m_sbPatient.Append("<name>").Append(SecurityElement.Escape(p_objPatient.m_strPatrent_Name)).Append("</name>");
            m_sbPatient.Append("<diagnose>").Append(SecurityElement.Escape(p_objPatient.m_strSiagnose)).Append("</diagnose>");
            m_sbPatient.Append("<address>").Append(SecurityElement.Escape(p_objPatient.m_strPatientHomeAddress)).Append("</address>");
            m_sbPatient.Append("<IDCard>").Append(SecurityElement.Escape(p_objPatient.m_strIDcard)).Append("</IDCard>");
            m_sbPatient.Append("<phoneNo>").Append(SecurityElement.Escape(p_objPatient.m_strPatientTelephoneNo)).Append("</phoneNo>");
            m_sbPatient.Append("<age>").Append(SecurityElement.Escape(p_objPatient.m_strPatientAge)).Append("</age>");
            m_sbPatient.Append("<sex>").Append(SecurityElement.Escape(p_objPatient.m_strPatrent_Sex)).Append("</sex>");
            m_sbPatient.Append("<height>").Append(SecurityElement.Escape(p_objPatient.m_strHeight)).Append("</height>");
            m_sbPatient.Append("<weight>").Append(SecurityElement.Escape(p_objPatient.m_strWeight)).Append("</weight>");
            m_sbPatient.Append("<birthWeight>").Append(SecurityElement.Escape(p_objPatient.m_strBirthWeight)).Append("</birthWeight>");
            m_sbPatient.Append("<ccr>").Append(SecurityElement.Escape(p_objPatient.m_strLiver_Clean)).Append("</ccr>");
            m_sbPatient.Append("<allergyList>").Append(SecurityElement.Escape(p_objPatient.m_strAllergicArr)).Append("</allergyList>");
            m_sbPatient.Append("<pregnancy>").Append(SecurityElement.Escape(p_objPatient.m_strPregnancy)).Append("</pregnancy>");
            m_sbPatient.Append("<timeOfPreg>").Append(SecurityElement.Escape(p_objPatient.m_strTimeOfPreg)).Append("</timeOfPreg>");
            m_sbPatient.Append("<breastFeeding>").Append(SecurityElement.Escape(p_objPatient.m_strBreastFeeding)).Append("</breastFeeding>");
            m_sbPatient.Append("<dialysis>").Append(SecurityElement.Escape(p_objPatient.m_strDialysis)).Append("</dialysis>");
            m_sbPatient.Append("<proxName>").Append(SecurityElement.Escape(p_objPatient.m_strProxName)).Append("</proxName>");
            m_sbPatient.Append("<proxIDCard>").Append(SecurityElement.Escape(p_objPatient.m_strProxIDCard)).Append("</proxIDCard>");
            m_sbPatient.Append("<docID>").Append(SecurityElement.Escape(p_objPatient.m_strJob_Number)).Append("</docID>");
            m_sbPatient.Append("<docName>").Append(SecurityElement.Escape(p_objPatient.m_strDoctor_Name)).Append("</docName>");
            m_sbPatient.Append("<docTitle>").Append(SecurityElement.Escape(p_objPatient.m_strDoctor_Type)).Append("</docTitle>");
            m_sbPatient.Append("<pharmChkId>").Append(SecurityElement.Escape(p_objPatient.m_strPharmChkId)).Append("</pharmChkId>");
            m_sbPatient.Append("<pharmDelvId>").Append(SecurityElement.Escape(p_objPatient.m_strPharmDelvId)).Append("</pharmDelvId>");
            m_sbPatient.Append("<pharmChkName>").Append(SecurityElement.Escape(p_objPatient.m_strPharmChkName)).Append("</pharmChkName>");
            m_sbPatient.Append("<pharmDelvName>").Append(SecurityElement.Escape(p_objPatient.m_strPharmDelvName)).Append("</pharmDelvName>");
            m_sbPatient.Append("<pharmDelvTitle>").Append(SecurityElement.Escape(p_objPatient.m_strPharmDelvTitle)).Append("</pharmDelvTitle>");
            m_sbPatient.Append("<totalAmount>").Append(SecurityElement.Escape(p_objPatient.m_strTotalAmount)).Append("</totalAmount>");
            m_sbPatient.Append("<incisionType>").Append(SecurityElement.Escape(p_objPatient.m_strIncisionType)).Append("</incisionType>");
            m_sbPatient.Append("<scr>").Append(SecurityElement.Escape(p_objPatient.m_strScr)).Append("</scr>");
            m_sbPatient.Append("<alt>").Append(SecurityElement.Escape(p_objPatient.m_strAlt)).Append("</alt>");
            m_sbPatient.Append("<ast>").Append(SecurityElement.Escape(p_objPatient.m_strAst)).Append("</ast>");
            // The bsa element always holds the fixed text bsa, not a value taken from the patient
            // object.
            m_sbPatient.Append("<bsa>bsa</bsa>");
            m_sbPatient.Append("<drugSensivity>").Append(SecurityElement.Escape(p_objPatient.m_strBoacterioscopy_Effect)).Append("</drugSensivity>");
            m_sbPatient.Append("</patient>");
        }

        /// <summary>
        /// Appends one prescription element per call, so several drugs accumulate and duplicates
        /// are kept. A null drug throws NullReferenceException. No checkFlag element is written
        /// here.
        /// </summary>
        public static void m_mthAddDrug(clsHisInfoPost_VO p_objDrug)
        {
            // Dropped silently when no session is open.
            if (!m_blnIsAllowToAddData)
            {
                return;
            }

            m_sbDrugList.Append("<prescription>");
            m_sbDrugList.Append("<drug>").Append(SecurityElement.Escape(p_objDrug.m_strItemID)).Append("</drug>");
            m_sbDrugList.Append("<id>").Append(SecurityElement.Escape(p_objDrug.m_strOrderID)).Append("</id>");
            m_sbDrugList.Append("<drugName>").Append(SecurityElement.Escape(p_objDrug.m_strItemname)).Append("</drugName>");
            m_sbDrugList.Append("<regName>").Append(SecurityElement.Escape(p_objDrug.m_strRegName)).Append("</regName>");
            m_sbDrugList.Append("<specification>").Append(SecurityElement.Escape(p_objDrug.m_strItemspec)).Append("</specification>");
            m_sbDrugList.Append("<package>").Append(SecurityElement.Escape(p_objDrug.m_strPackage)).Append("</package>");
            // Quantity, unit price and amount are appended without escaping and follow the current
            // culture's number format.
            m_sbDrugList.Append("<quantity>").Append(p_objDrug.m_decTolQty).Append("</quantity>");
            m_sbDrugList.Append("<packUnit>").Append(SecurityElement.Escape(p_objDrug.m_strUnit)).Append("</packUnit>");
            m_sbDrugList.Append("<unitPrice>").Append(p_objDrug.m_decPrice).Append("</unitPrice>");
            m_sbDrugList.Append("<amount>").Append(p_objDrug.m_decTolPrice).Append("</amount>");
            m_sbDrugList.Append("<groupNo>").Append(SecurityElement.Escape(p_objDrug.m_strRowNo)).Append("</groupNo>");
            m_sbDrugList.Append("<firstUse>").Append(SecurityElement.Escape(p_objDrug.m_blFirstUse)).Append("</firstUse>");
            m_sbDrugList.Append("<prepForm>").Append(SecurityElement.Escape(p_objDrug.m_strPrepForm)).Append("</prepForm>");
            m_sbDrugList.Append("<adminRoute>").Append(SecurityElement.Escape(p_objDrug.m_strUsageID)).Append("</adminRoute>");
            m_sbDrugList.Append("<adminArea>").Append(SecurityElement.Escape(p_objDrug.m_strAdminArea)).Append("</adminArea>");
            m_sbDrugList.Append("<adminFrequency>").Append(SecurityElement.Escape(p_objDrug.m_strFrequency)).Append("</adminFrequency>");
            // Dose and unit are written back to back: dose 0.5 with unit "mg" gives 0.5mg, and a
            // null unit leaves just the number.
            m_sbDrugList.Append("<adminDose>").Append(p_objDrug.m_decDosage).Append(SecurityElement.Escape(p_objDrug.m_strDosageunit)).Append("</adminDose>");
            m_sbDrugList.Append("<adminMethod>").Append(SecurityElement.Escape(p_objDrug.m_strDESC_VCHR)).Append("</adminMethod>");
            m_sbDrugList.Append("<type>").Append(SecurityElement.Escape(p_objDrug.m_strType)).Append("</type>");
            m_sbDrugList.Append("<adminGoal>").Append(SecurityElement.Escape(p_objDrug.m_strAdminGoal)).Append("</adminGoal>");
            m_sbDrugList.Append("<docID>").Append(SecurityElement.Escape(p_objDrug.m_strDocID)).Append("</docID>");
            m_sbDrugList.Append("<docName>").Append(SecurityElement.Escape(p_objDrug.m_strDocName)).Append("</docName>");
            m_sbDrugList.Append("<docTitle>").Append(SecurityElement.Escape(p_objDrug.m_strDocTitle)).Append("</docTitle>");
            m_sbDrugList.Append("<departID>").Append(SecurityElement.Escape(p_objDrug.m_strDeptID)).Append("</departID>");
            m_sbDrugList.Append("<department>").Append(SecurityElement.Escape(p_objDrug.m_strDeptName)).Append("</department>");
            m_sbDrugList.Append("<nurseName>").Append(SecurityElement.Escape(p_objDrug.m_strnurseName)).Append("</nurseName>");
            m_sbDrugList.Append("<startTime>").Append(SecurityElement.Escape(p_objDrug.m_dteStartTime)).Append("</startTime>");
            m_sbDrugList.Append("<endTime>").Append(SecurityElement.Escape(p_objDrug.m_dteEndTime)).Append("</endTime>");
            // continueDays is converted with ToString, which also follows the current culture.
            m_sbDrugList.Append("<continueDays>").Append(p_objDrug.m_decDays.ToString()).Append("</continueDays>");
            m_sbDrugList.Append("</prescription>");
        }

        /// <summary>
        /// Closes the session and returns the XML through p_strXml, or null when no patient was
        /// added; drugs without a patient produce nothing. The buffers are not cleared here, so
        /// calling End a second time returns the same XML again.
        /// </summary>
        public static void m_mthEnd(out string p_strXml)
        {
            m_blnIsAllowToAddData = false;
            // Assigned first so the out parameter is also set on the early return.
            p_strXml = null;
            if (m_sbPatient.Length == 0)
            {
                return;
            }

            // Trim removes whitespace only at the two ends of the combined text, never between
            // elements.
            string strPatient = m_sbPatient.ToString().Trim();
            string strPrescription = "";
            // Without drugs the prescriptions element is left out entirely, giving
            // <root><patient>…</patient></root>.
            if (m_sbDrugList.Length > 0)
            {
                strPrescription = string.Format("<prescriptions>{0}</prescriptions>",m_sbDrugList.ToString().Trim());
            }

            p_strXml = string.Format(m_strRootXmlFormat,strPatient,strPrescription);
            strPatient = null;
            strPrescription = null;
        }

    }
}
