/*
 * Builds the data for a printed record form. It creates one print-line object per field group,
 * passes them into a new m_objPrintContext, and then sets each line's m_ObjPrintLineInfo from
 * m_objPrintInfo, m_objCurrentPatient and the loaded m_objCollection. A single haveData flag
 * decides whether record content is read at all; without it nearly every slot is set to "" so the
 * form prints blank. Flag text "True" or "1" becomes a check mark or a numeric code, and fixed
 * sentinel dates print as blank space. m_strOperation, m_strBaby and m_strChemotherapy are read
 * when their lines are constructed.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Emr.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {
        /// <summary>
        /// Rebuilds every line and fills its data in one pass, so it must run after m_objPrintInfo,
        /// m_objCurrentPatient and m_objCollection are loaded. m_objPrintInfo is used without a
        /// null check. Content fields are read only when haveData is true. Several DateTime.Parse
        /// and Convert calls below throw on text that is not a valid date or number. Only the
        /// discharge-date read is wrapped in a try, so one malformed field elsewhere ends the
        /// method before the remaining lines get their data.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Every m_objLine field is replaced by a fresh object on each call, so no value
            // assigned during an earlier call survives into this one.
            m_objLine1 = new clsPrintLine1();
            m_objLine130 = new clsPrintLine130();
            m_objLine2 = new clsPrintLine2();
            m_objLine131 = new clsPrintLine131();
            m_objLine132 = new clsPrintLine132();
            m_objLine4 = new clsPrintLine4();
            m_objLine3 = new clsPrintLine3();
            m_objLine5 = new clsPrintLine5();
            m_objLine133 = new clsPrintLine133();
            m_objLine6 = new clsPrintLine6();
            m_objLine7 = new clsPrintLine7();
            m_objLine8 = new clsPrintLine8();
            m_objLine10 = new clsPrintLine10();
            m_objLine11 = new clsPrintLine11();
            m_objLine12 = new clsPrintLine12();
            m_objLine13 = new clsPrintLine13();
            m_objLine15 = new clsPrintLine15();
            m_objLine14 = new clsPrintLine14();
            m_objLine16 = new clsPrintLine16();
            m_objLine124 = new clsPrintLine124();
            m_objLine19 = new clsPrintLine19();
            m_objLine20 = new clsPrintLine20();
            m_objLine21 = new clsPrintLine21();

            m_objLine100 = new clsPrintLine100();
            // m_strOperation is passed in when this line is created, as m_strBaby is for
            // m_objLine107 and m_strChemotherapy for m_objLine117. Those strings therefore need
            // their final values before this method runs. Changing them afterwards does not reach
            // these constructors.
            m_objLine101 = new clsPrintLine101(m_strOperation);
            m_objLine102 = new clsPrintLine102();
            m_objLine134 = new clsPrintLine134();
            m_objLine135 = new clsPrintLine135();
            m_objLine136 = new clsPrintLine136();
            m_objLine137 = new clsPrintLine137();


            m_objLine103 = new clsPrintLine103();
            m_objLine104 = new clsPrintLine104();
            m_objLine105 = new clsPrintLine105();
            m_objLine106 = new clsPrintLine106();
            m_objLine107 = new clsPrintLine107(m_strBaby);
            m_objLine108 = new clsPrintLine108();
            m_objLine109 = new clsPrintLine109();
            m_objLine110 = new clsPrintLine110();
            m_objLine111 = new clsPrintLine111();

            m_objLine112 = new clsPrintLine112();
            m_objLine113 = new clsPrintLine113();
            m_objLine114 = new clsPrintLine114();
            m_objLine115 = new clsPrintLine115();
            m_objLine116 = new clsPrintLine116();
            m_objLine117 = new clsPrintLine117(m_strChemotherapy);
            m_objLine118 = new clsPrintLine118();
            m_objLine119 = new clsPrintLine119();
            m_objLine139 = new clsPrintLine139();
            m_objLine120 = new clsPrintLine120();
            m_objLine121 = new clsPrintLine121();
            m_objLine122 = new clsPrintLine122();
            m_objLine123 = new clsPrintLine123();
            m_objLine125 = new clsPrintLine125();
            m_objLine126 = new clsPrintLine126();
            m_objLine127 = new clsPrintLine127();

            m_objLine140 = new clsPrintLine140();
            m_objLine141 = new clsPrintLine141();
            m_objLine142 = new clsPrintLine142();
            m_objLine143 = new clsPrintLine143();
            m_objLine144 = new clsPrintLine144();
            m_objLine145 = new clsPrintLine145();
			m_objLine146 = new clsPrintLine146();
            m_objLine147 = new clsPrintLine147();
            m_objLine148 = new clsPrintLine148();
            m_objLine128 = new clsPrintLine128();
            m_objLine129 = new clsPrintLine129();
            m_objLine138 = new clsPrintLine138();
            // The context is created before any m_ObjPrintLineInfo is set. The data assigned later
            // in this method goes onto the same line objects that are passed here.
            m_objPrintContext = new clsPrintContext
                            (
                                m_objLine1 ,
                                m_objLine130 ,
                                m_objLine2,
                                m_objLine131,
                                m_objLine132,
                                m_objLine4 ,
                                m_objLine3 ,
                                m_objLine5 ,
                                m_objLine133 ,
                                m_objLine6 ,
                                m_objLine7 ,
                                m_objLine8 ,
                                m_objLine10 ,
                                m_objLine11 ,
                                m_objLine12 ,
                                m_objLine13 ,
                                m_objLine15 ,
                                m_objLine14 ,
                                m_objLine16 ,
                                m_objLine124 ,
                                m_objLine19 ,
                                m_objLine20 ,
                                m_objLine21 ,
                                m_objLine100 ,
                                m_objLine101 ,
                                m_objLine102,
                                m_objLine134,
                                m_objLine135,
                                m_objLine136,
                                m_objLine137,
                                m_objLine119,
                                m_objLine139,
                                m_objLine120,
                                m_objLine121,
                                m_objLine122,
                                m_objLine123,
                                m_objLine125,
                                m_objLine126,
                                m_objLine127,

                                m_objLine140,
                                m_objLine141,
                                m_objLine142,
                                m_objLine143,
                                m_objLine144,
                                m_objLine145,
                                m_objLine146,
                                m_objLine147,
                                m_objLine148,
                                m_objLine128,
                                m_objLine129,
                                m_objLine138
                            );
            // m_objPrintInfo must be non-null at this point, because its first print time is read
            // without a check.
            m_objPrintContext.m_DtmFirstPrintTime = this.m_objPrintInfo.m_dtmFirstPrintTime;
            // haveData is true only when the in-patient ID differs from "" and both
            // m_objCollection and its m_objContent exist. A null ID is not equal to "", so it
            // passes the first test. haveData does not test m_objMain, yet m_objMain is read in
            // every data branch below, so it must be present whenever content is.
            bool haveData = false;

            if (m_objPrintInfo.m_strInPatentID != ""
                && this.m_objCollection != null
                && this.m_objCollection.m_objContent != null
                )
            {
                haveData = true;
            }

            // objArr is a scratch variable. A new array is allocated before each line's data is
            // built, so filling one line never overwrites the slots already handed to another.
            // objArrs holds one row at a time for the list-style lines: diagnoses, operations,
            // babies and chemotherapy.
            object[] objArr = null;
            object[] objArrs = null;
            objArr = new object[2];
            // Slot 0 is the birthplace and slot 1 the patient object set just below. With no data
            // slot 0 is "". With data but a null birthplace, slot 0 stays null.
            if (haveData)
            {
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    objArr[0] = this.m_objCollection.m_objContent.m_strBirthPlace;
                }

            }
            else
            { objArr[0] = ""; }

            // The patient lines depend only on a non-empty in-patient ID, not on haveData. They
            // can therefore show the patient even when m_objCollection or its content is missing.
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;
                objArr[1] = m_objCurrentPatient;
                // Unlike the other patient lines, m_objLine2 gets the two-slot array of birthplace
                // and patient rather than the patient object itself.
                m_objLine2.m_ObjPrintLineInfo = objArr;
                m_objLine3.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine4.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine5.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine131.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine132.m_ObjPrintLineInfo = m_objCurrentPatient;
            }
            else
            {
                // An empty ID clears every patient line to null, including m_objLine2.
                m_objLine1.m_ObjPrintLineInfo = null;
                m_objLine2.m_ObjPrintLineInfo = null;
                m_objLine3.m_ObjPrintLineInfo = null;
                m_objLine4.m_ObjPrintLineInfo = null;
                m_objLine5.m_ObjPrintLineInfo = null;
                m_objLine131.m_ObjPrintLineInfo = null;
                m_objLine132.m_ObjPrintLineInfo = null;
            }

            // The stored admission-route code is remapped before printing. For example, a stored
            // "3" prints as "9". An empty code or missing data also prints "".
            objArr = new object[1];
            if (haveData && this.m_objCollection.m_objContent.m_strInHosWaySeq != "")
            {
                switch (this.m_objCollection.m_objContent.m_strInHosWaySeq)
                {
                    // "0" maps to "1", "1" to "2" and "2" to "3". Only "3" jumps to "9", and any
                    // other non-empty code falls to the default.
                    case ("0"):
                        objArr[0] = "1";
                        break;

                    case ("1"):
                        objArr[0] = "2";
                        break;
                    case ("2"):
                        objArr[0] = "3";
                        break;
                    case ("3"):
                        objArr[0] = "9";
                        break;
                    default:
                        objArr[0] = "";
                        break;
                }
            }
            else
            { objArr[0] = ""; }
            m_objLine133.m_ObjPrintLineInfo = objArr;
            // Slot 0 is the birth weight and slot 1 the admission weight, both scaled by 1000.
            // When the birth weight is "" or there is no data, both slots are blank, even if an
            // admission weight is stored.
            objArr = new object[2];
            if (haveData && this.m_objCollection.m_objContent.m_strNewBornWeight != "")
            {
                if (m_objCollection.m_objContent.m_strNewBornWeight != "-")
                {
                    objArr[0] = (Convert.ToDouble(m_objCollection.m_objContent.m_strNewBornWeight) * 1000).ToString();
                }
                else
                {
                    objArr[0] = "-";
                }

                if (m_objCollection.m_objContent.m_strNewBornInHosWeight != "-" && m_objCollection.m_objContent.m_strNewBornInHosWeight != "")
                {
                    // The admission weight is converted when it and the birth weight are non-empty. It
                    // is scaled through decimal and then converted to Int32, which rounds any
                    // fraction left after scaling. For example, "2.75" becomes "2750".
                    objArr[1] = (Convert.ToInt32(Convert.ToDecimal(m_objCollection.m_objContent.m_strNewBornInHosWeight) * 1000)).ToString();
                }
                else
                {
                    // An empty admission weight prints "", and a "-" prints "-".
                    objArr[1] = (m_objCollection.m_objContent.m_strNewBornInHosWeight == "") ? "" : "-";
                }
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }

            m_objLine130.m_ObjPrintLineInfo = objArr;
            // Admission block: slot 0 is the date, 1 the section name, 2 the room name and 3
            // m_strChangeDept. It is filled only when an ID exists and m_dtmInPatientDate is set.
            // The date actually printed, however, comes from m_dtmHISInPatientDate.
            objArr = new object[4];
            if (m_objPrintInfo.m_strInPatentID != ""
               && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {

                // Both DateTime.MinValue and midnight of 1900-01-01 count as no date and leave
                // slot 0 blank.
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue
                    && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                {
                    // The format spreads year, month, day and hour apart with fixed runs of
                    // spaces, and it leaves out minutes.
                    objArr[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    objArr[0] = "";
                }
                // Null section and room names become "", so these two slots never hold null.
                objArr[1] = (m_objPrintInfo.m_strInHosptialSetionName == null) ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                objArr[2] = (m_objPrintInfo.m_strInSickRoomName == null) ? "" : m_objPrintInfo.m_strInSickRoomName;
                objArr[3] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = objArr;
            // Discharge block: slot 0 is the date, 1 the section, 2 the room and 3 the day count.
            // It uses the same ID and admission-date gate as the block above.
            objArr = new object[4];
            if (m_objPrintInfo.m_strInPatentID != ""
              && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                DateTime dtmTempOut;
                // If reading m_dtmOutHjalririaDate throws, the value falls back to 1900-01-01. The
                // comparison below then decides what prints.
                try
                {
                    dtmTempOut = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    dtmTempOut = DateTime.Parse("1900-1-1");
                }
                // Discharge date, section and room print only when the discharge is later than the
                // HIS admission date. An unset discharge such as MinValue or the 1900 fallback is
                // earlier than a real admission and blanks all three.
                if (dtmTempOut > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    objArr[0] = dtmTempOut.ToString("yyyy    MM    dd   HH");
                    objArr[1] = (m_objPrintInfo.m_strOutHosptialSetionName == null) ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    objArr[2] = (m_objPrintInfo.m_strOutSickRoomName == null) ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    objArr[0] = "";
                    objArr[1] = "";
                    objArr[2] = "";
                }


                // The day count is set whenever the gate passed, even if the discharge fields were
                // blanked above. A null count becomes "".
                objArr[3] = (this.m_objPrintInfo.m_strInHjalririaDays == null) ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = objArr;
            // Diagnosis line: slot 0 is the value s_strGetRightText returns for the diagnosis text
            // and its XML field in m_objMain, and slot 1 is the code.
            objArr = new object[3];
            if (haveData)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, this.m_objCollection.m_objMain.m_strDiagnosisXML);
                // The value printed is m_strMZICD10 from m_objMain; a null code prints "".
                if (m_objCollection.m_objMain.m_strMZICD10 == null)
                {
                    objArr[1] = "";
                }
                else
                {
                    objArr[1] = this.m_objCollection.m_objMain.m_strMZICD10;
                }
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }

            m_objLine8.m_ObjPrintLineInfo = objArr;
            // m_objLine10 always gets null, whatever data is present.
            m_objLine10.m_ObjPrintLineInfo = null;
            // Main-diagnosis line: slot 0 comes from s_strGetRightText, 1 is m_strMainInStateSeq,
            // 2 m_strICD_10OfMain and 3 m_strMainConditionSeq. Slots 1 to 3 are copied as stored
            // and may be null.
            objArr = new object[4];
            if (haveData)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, this.m_objCollection.m_objMain.m_strMainDiagnosisXML);
                objArr[1] = m_objCollection.m_objContent.m_strMainInStateSeq;
                objArr[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
                objArr[3] = m_objCollection.m_objContent.m_strMainConditionSeq;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }
            m_objLine11.m_ObjPrintLineInfo = objArr;

            // Diagnosis rows are built only when data exists and m_objDiagnosisArr has at least
            // one entry. With no data, a null array or an empty array, m_objLine12 gets null.
            if (haveData
                && m_objCollection.m_objDiagnosisArr != null
                && m_objCollection.m_objDiagnosisArr.Length > 0
                )
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<object> objTempList = new List<object>();
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        // Only entries whose m_strDIAGNOSISTYPE is exactly "3" become rows. If
                        // entries exist but none match, m_objLine12 gets an empty array rather
                        // than null.
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                        {
                            // Each matching row holds three slots in order: diagnosis, result and
                            // ICD-10 code, copied as stored.
                            objArrs = new object[3];
                            objArrs[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objArrs[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            objArrs[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            objTempList.Add(objArrs);
                        }
                    }
                    // The list keeps the original array order, so the printed rows follow the
                    // order of m_objDiagnosisArr with the non-matching entries dropped.
                    objArr = objTempList.ToArray();
                    m_objLine12.m_ObjPrintLineInfo = objArr;
                }
            }
            else
            {
                m_objLine12.m_ObjPrintLineInfo = null;
            }

            // Pathology line: slot 0 is the s_strGetRightText result for the pathology text, 1 its
            // ICD code and 2 m_strBingLiHao.
            objArr = new object[3];
            if (haveData)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis, this.m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
                objArr[1] = m_objCollection.m_objContent.m_strICDofPathologicalDiagn;
                objArr[2] = m_objCollection.m_objContent.m_strBingLiHao;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }

            m_objLine14.m_ObjPrintLineInfo = objArr;

            // Each of the two slots pairs a content text with its own XML field from m_objMain.
            objArr = new object[2];
            if (haveData)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, this.m_objCollection.m_objMain.m_strScacheSourceXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZDSS10, this.m_objCollection.m_objMain.m_strZDSS10XML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = objArr;

            objArr = new object[2];
            if (haveData)
            {
                // Slot 0 is the s_strGetRightText result for m_strSensitive and its XML field.
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, this.m_objCollection.m_objMain.m_strSensitiveXML);
                // m_strCorpseCheck becomes a code. "True" or "1" gives "1", and "False" or "0"
                // gives "2". Anything else, null included, gives "-1". The comparison is
                // case-sensitive, so "true" gives "-1".
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    objArr[1]="1";
                }
                else  if (m_objCollection.m_objContent.m_strCorpseCheck == "False"||m_objCollection.m_objContent.m_strCorpseCheck=="0")
                {
                    objArr[1] = "2";
                }
                else
                {
                    objArr[1] = "-1";
                }
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = objArr;

            // Signer names: each slot prints a name only when the matching ID field is non-empty,
            // so a name stored without its ID prints blank. The slots follow m_strDirectorDt,
            // m_strSubDirectorDt, m_strDt and m_strInHjalririaDt in that order.
            objArr = new object[4];
            if (haveData)
            {
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    objArr[0] = "";
                }
                else
                {
                    objArr[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    objArr[1] = "";
                }
                else
                {
                    objArr[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    objArr[2] = "";
                }
                else
                {
                    objArr[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    objArr[3] = "";
                }
                else
                {
                    objArr[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }

            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
            }
            m_objLine19.m_ObjPrintLineInfo = objArr;
            // The same ID-gated pattern follows, except that slot 0 tests and prints
            // m_strRespNurseName itself. The remaining slots follow
            // m_strAttendInForAdvancesStudyDt, m_strIntern and m_strCoder.
            objArr = new object[4];
            if (haveData)
            {
                if (m_objCollection.m_objContent.m_strRespNurseName == null || m_objCollection.m_objContent.m_strRespNurseName == "")
                {
                    objArr[0] = "";
                }
                else
                {
                    objArr[0] = m_objCollection.m_objContent.m_strRespNurseName;
                }
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    objArr[1] = "";
                }
                else
                {
                    objArr[1] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    objArr[2] = "";
                }
                else
                {
                    objArr[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    objArr[3] = "";
                }
                else
                {
                    objArr[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
            }
            m_objLine20.m_ObjPrintLineInfo = objArr;
            objArr = new object[4];
            if (haveData)
            {
               // m_strQuality is printed one higher than stored when it parses as a non-negative
               // integer. For example, "0" prints 1 and "2" prints 3.
               int nTemp = -1;

                if (int.TryParse(m_objCollection.m_objContent.m_strQuality, out nTemp))
                {
                    if (nTemp >= 0)
                    {
                        // This slot holds a boxed int rather than a string. Negative numbers and
                        // text that is not a number both print "".
                        objArr[0] = (nTemp + 1);
                    }
                    else
                    {
                        objArr[0] = "";
                    }
                }
                else
                {
                    objArr[0] = "";
                }
               
                // Quality-check doctor and nurse names use the same rule: the ID must be non-empty
                // for the name to print.
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    objArr[1] = "";
                }
                else
                {
                    objArr[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    objArr[2] = "";
                }
                else
                {
                    objArr[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // A null or empty m_strQCTime prints blank; otherwise it must hold a parseable
                // date. Both DateTime.MinValue and the exact text "1900-1-1 0:00:00" mean
                // "no date". This sentinel text differs from the "1900-01-01 00:00:00" used for
                // the treatment dates.
                if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue
                        && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    // The text is parsed a second time to format it. The pattern ends with two
                    // spaces and has no hour, unlike the admission and discharge dates.
                    objArr[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    objArr[3] = "";
                }
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
            }
            m_objLine21.m_ObjPrintLineInfo = objArr;

            // Operation rows are built only when data exists and m_objOperationArr has at least
            // one entry. Otherwise m_objLine102 gets null.
            if (haveData
                && m_objCollection.m_objOperationArr != null
                && m_objCollection.m_objOperationArr.Length > 0
                )
            {
                objArr = new object[m_objCollection.m_objOperationArr.Length];
                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    // Each row has ten slots in order: operation ID, date, name, operator, first
                    // and second assistant, anaesthesia mode, cut level, anaesthetist and
                    // operation level.
                    objArrs = new object[10];
                    objArrs[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                    // The date is reduced to yyyy-MM-dd. A null or unparseable m_strOperationDate
                    // makes DateTime.Parse throw and stops the method.
                    objArrs[1] = DateTime.Parse(m_objCollection.m_objOperationArr[i].m_strOperationDate).ToString("yyyy-MM-dd");
                    objArrs[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                    objArrs[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                    objArrs[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                    objArrs[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                    // The anaesthesia mode name prints only when both its ID and its name are
                    // non-null. Otherwise the slot is "".
                    if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null
                        || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName==null)
                    {
                        objArrs[6] = "";
                    }
                    else
                    {
                        objArrs[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                    }

                    objArrs[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel;
                    objArrs[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;
                    objArrs[9] = m_objCollection.m_objOperationArr[i].m_strOperationLevel;

                    // Any slot still null is replaced by "", so every cell handed to m_objLine102
                    // is a string.
                    for (int j = 0; j < 10; j++)
                    {
                        if (objArrs[j] == null) objArrs[j] = "";
                    }
                    objArr[i] = objArrs;
                }
                m_objLine102.m_ObjPrintLineInfo = objArr;
            }
            else
            {
                m_objLine102.m_ObjPrintLineInfo = null;
            }
            // Two values copied as stored: m_strOutWaySeq and m_strReceptHosName.
            objArr = new object[2];
            if (haveData)
            {
                objArr[0] = this.m_objCollection.m_objContent.m_strOutWaySeq;
                objArr[1] = this.m_objCollection.m_objContent.m_strReceptHosName;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine134.m_ObjPrintLineInfo = objArr;

            // Slot 0 is an int flag derived from m_strReasonIn31. Null, "" or "-" give 1, and any
            // other text gives 2; for example "-" gives 1. Slot 1 holds the raw text, which may
            // itself be null or "-".
            objArr = new object[2];
            if (haveData)
            {
                if (String.IsNullOrEmpty(this.m_objCollection.m_objContent.m_strReasonIn31)||this.m_objCollection.m_objContent.m_strReasonIn31=="-"  )
                {
                    objArr[0] = 1;
                }
                else
                {
                    objArr[0] = 2;
                }
                objArr[1] = this.m_objCollection.m_objContent.m_strReasonIn31;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine136.m_ObjPrintLineInfo = objArr;
            // Six raw strings: day, hour and minute from the m_strInhos fields, then the same
            // three from the m_strOuthos fields. No parsing or null handling is applied.
            objArr = new object[6];
            if (haveData)
            {

                objArr[0] = this.m_objCollection.m_objContent.m_strInhosDay;
                objArr[1] = this.m_objCollection.m_objContent.m_strInhosHour;
                objArr[2] = this.m_objCollection.m_objContent.m_strInhosMin;

                
                objArr[3] = this.m_objCollection.m_objContent.m_strOuthosDay;
                objArr[4] = this.m_objCollection.m_objContent.m_strOuthosHour;
                objArr[5] = this.m_objCollection.m_objContent.m_strOuthosMin;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
                objArr[4] = "";
                objArr[5] = "";
            }
            m_objLine137.m_ObjPrintLineInfo = objArr;

            // Baby rows are built only when data exists and m_objBabyArr has at least one entry.
            if (haveData
                && this.m_objCollection.m_objBabyArr != null
                && m_objCollection.m_objBabyArr.Length > 0)
            {
                objArr = new object[m_objCollection.m_objBabyArr.Length];
                for (int i = 0; i < m_objCollection.m_objBabyArr.Length; i++)
                {
                    // Each row has eighteen slots. Flag fields print a check mark when they equal
                    // "True" or "1", and "" otherwise, including for "False", "0" and null.
                    objArrs = new object[18];
                    objArrs[0] = this.m_objCollection.m_objBabyArr[i].m_strSeqID;
                    if (m_objCollection.m_objBabyArr[i].m_strMale == "True"
                        || m_objCollection.m_objBabyArr[i].m_strMale == "1"
                        )
                    {
                        objArrs[1] = "√";
                    }
                    else
                    {
                        objArrs[1] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strFemale == "True"
                        || m_objCollection.m_objBabyArr[i].m_strFemale == "1"
                        )
                    {
                        objArrs[2] = "√";
                    }
                    else
                    {
                        objArrs[2] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True"
                        || m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1"
                        )
                    {
                        objArrs[3] = "√";
                    }
                    else
                    {
                        objArrs[3] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strDieBorn == "True"
                        || m_objCollection.m_objBabyArr[i].m_strDieBorn == "1"
                        )
                    {
                        objArrs[4] = "√";
                    }
                    else
                    {
                        objArrs[4] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True"
                        || m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1"
                        )
                    {
                        objArrs[5] = "√";
                    }
                    else
                    {
                        objArrs[5] = "";
                    }

                    // Slot 6, the weight, is copied as stored and is not scaled, unlike the
                    // newborn weights on m_objLine130.
                    objArrs[6] = m_objCollection.m_objBabyArr[i].m_strWeight;
                    if (m_objCollection.m_objBabyArr[i].m_strDie == "True"
                        || m_objCollection.m_objBabyArr[i].m_strDie == "1"
                        )
                    {
                        objArrs[7] = "√";
                    }
                    else
                    {
                        objArrs[7] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True"
                        || m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1"
                        )
                    {
                        objArrs[8] = "√";
                    }
                    else
                    {
                        objArrs[8] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True"
                        || m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1"
                        )
                    {
                        objArrs[9] = "√";
                    }
                    else
                    {
                        objArrs[9] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True"
                        || m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1"
                        )
                    {
                        objArrs[10] = "√";
                    }
                    else
                    {
                        objArrs[10] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True"
                        ||m_objCollection.m_objBabyArr[i].m_strSuffocate1=="1"
                        )
                    {
                        objArrs[11] = "√";
                    }
                    else
                    {
                        objArrs[11] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True"
                        ||m_objCollection.m_objBabyArr[i].m_strSuffocate2=="1"
                        )
                    {
                        objArrs[12] = "√";
                    }
                    else
                    {
                        objArrs[12] = "";
                    }

                    // Slots 13 to 17 copy m_strInfectionTimes, m_strInfectionName, m_strICD10,
                    // m_strSalveTimes and m_strSalveSuccessTimes unchanged. They may be null.
                    objArrs[13] = m_objCollection.m_objBabyArr[i].m_strInfectionTimes;
                    objArrs[14] = m_objCollection.m_objBabyArr[i].m_strInfectionName;
                    objArrs[15] = m_objCollection.m_objBabyArr[i].m_strICD10;
                    objArrs[16] = m_objCollection.m_objBabyArr[i].m_strSalveTimes;
                    objArrs[17] = m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;
                    objArr[i] = objArrs;
                }
                // The same array of rows is assigned to the seven lines from m_objLine103 through
                // m_objLine109.
                m_objLine103.m_ObjPrintLineInfo = objArr;
                m_objLine104.m_ObjPrintLineInfo = objArr;
                m_objLine105.m_ObjPrintLineInfo = objArr;
                m_objLine106.m_ObjPrintLineInfo = objArr;
                m_objLine107.m_ObjPrintLineInfo = objArr;
                m_objLine108.m_ObjPrintLineInfo = objArr;
                m_objLine109.m_ObjPrintLineInfo = objArr;
            }
            else
            {
                // With no baby rows only m_objLine109 is cleared. The other baby lines keep
                // whatever their constructors set.
                m_objLine109.m_ObjPrintLineInfo = null;
            }

            // Slot 0 is m_strRTModeSeq and slot 1 m_strRTRuleSeq, both copied as stored. Slots 2
            // to 5 are check marks for m_strRTCo, m_strRTAccelerator, m_strRTX_Ray and
            // m_strRTLacuna.
            objArr = new object[6];
            if (haveData)
            {
                objArr[0] = this.m_objCollection.m_objContent.m_strRTModeSeq;
                objArr[1] = this.m_objCollection.m_objContent.m_strRTRuleSeq;
                if(this.m_objCollection.m_objContent.m_strRTCo=="True"||this.m_objCollection.m_objContent.m_strRTCo=="1")
                {
                    objArr[2] = "√";
                }
                else
                {
                    objArr[2] = "";
                }

                if (this.m_objCollection.m_objContent.m_strRTAccelerator == "True" || this.m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    objArr[3] = "√";
                }
                else
                {
                    objArr[3] = "";
                }

                if (this.m_objCollection.m_objContent.m_strRTX_Ray == "True" || this.m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    objArr[4] = "√";
                }
                else
                {
                    objArr[4] = "";
                }

                if (this.m_objCollection.m_objContent.m_strRTLacuna == "True" || this.m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    objArr[5] = "√";
                }
                else
                {
                    objArr[5] = "";
                }
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
                objArr[4] = "";
                objArr[5] = "";
            }
            m_objLine111.m_ObjPrintLineInfo = objArr;
            // m_objLine111 always gets this array. m_objLine110 gets it only when data exists and
            // the mode and rule are not both "-1". Convert.ToString turns a null slot into "", so
            // a null mode with a rule of "-1" still fills m_objLine110.
            if (!haveData || (Convert.ToString(objArr[0]) == "-1" && Convert.ToString(objArr[1]) == "-1"))
            {
                m_objLine110.m_ObjPrintLineInfo = null;
            }
            else
            {
                m_objLine110.m_ObjPrintLineInfo = objArr;
            }

            // Slot 0 is m_strOriginalDiseaseSeq and slots 1 to 3 are s_strGetRightText results.
            // Slot 4 is one string joining the begin and end dates.
            objArr = new object[5];
            if (haveData)
            {
                objArr[0] = this.m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                objArr[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseGy, this.m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseTimes, this.m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseDays, this.m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                // A begin date renders as "yy   MM   dd     ", which is 17 characters. The
                // sentinel text "1900-01-01 00:00:00" is replaced by exactly 17 spaces, so the end
                // date always starts in the same column. Only that exact text counts as no date;
                // other unparseable text throws.
                objArr[4] = (m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00") ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ");
                // The end date is appended as 15 characters, or as nothing when it equals the
                // sentinel text.
                objArr[4] += (m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00") ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   ");

            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
                objArr[4] = "";
            }
            m_objLine112.m_ObjPrintLineInfo = objArr;

            // Same slot layout and date handling as the block above, applied to the m_strLymph
            // fields.
            objArr = new object[5];
            if (haveData)
            {
                objArr[0] = this.m_objCollection.m_objContent.m_strLymphSeq;
                objArr[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphGy, this.m_objCollection.m_objMain.m_strLymphGyXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphTimes, this.m_objCollection.m_objMain.m_strLymphTimesXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphDays, this.m_objCollection.m_objMain.m_strLymphDaysXML);
                // The begin date takes 17 characters or 17 spaces, and the end date is appended
                // after it, as in the block above.
                objArr[4] = (m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00") ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ");
                objArr[4] += (m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00") ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   ");

            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
                objArr[4] = "";
            }
            m_objLine113.m_ObjPrintLineInfo = objArr;

            // There is no sequence field here, so the padded begin-and-end date string moves to
            // slot 3.
            objArr = new object[4];
            if (haveData)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisGy, this.m_objCollection.m_objMain.m_strMetastasisGyXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisTimes, this.m_objCollection.m_objMain.m_strMetastasisTimesXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisDays, this.m_objCollection.m_objMain.m_strMetastasisDaysXML);
                objArr[3] = (m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00") ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ");
                objArr[3] += (m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00") ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   ");

            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
            }
            m_objLine114.m_ObjPrintLineInfo = objArr;

            // Slot 0 is m_strChemotherapyModeSeq, followed by four check marks for the whole-body,
            // local, intubate and thorax flags under the "True"/"1" rule.
            objArr = new object[5];
            if (haveData)
            {
                objArr[0] = this.m_objCollection.m_objContent.m_strChemotherapyModeSeq;
                if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True"
                    || m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1"
                    )
                    {
                        objArr[1] = "√";
                    }
                else
                {
                    objArr[1] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapyLocal == "True"
                    ||m_objCollection.m_objContent.m_strChemotherapyLocal=="1"
                    )
                {
                    objArr[2] = "√";
                }
                else
                {
                    objArr[2] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True"
                    || m_objCollection.m_objContent.m_strChemotherapyIntubate=="1"
                    )
                {
                    objArr[3] = "√";
                }
                else
                {
                    objArr[3] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True"
                    || m_objCollection.m_objContent.m_strChemotherapyThorax=="1"
                    )
                {
                    objArr[4] = "√";
                }
                else
                {
                    objArr[4] = "";
                }
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
                objArr[4] = "";
            }
            m_objLine115.m_ObjPrintLineInfo = objArr;

            // Four more flags of the same kind for m_objLine116: m_strChemotherapyAbdomen,
            // m_strChemotherapySpinal, m_strChemotherapyOtherTry and m_strChemotherapyOther.
            objArr = new object[4];
            if (haveData)
            {
                if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True"
                    || m_objCollection.m_objContent.m_strChemotherapyAbdomen=="1"
                    )
                {
                    objArr[0] = "√";
                }
                else
                {
                    objArr[0] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True"
                    || m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    objArr[1] = "√";
                }
                else
                {
                    objArr[1] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True"
                    || m_objCollection.m_objContent.m_strChemotherapyOtherTry=="1"
                    )
                {
                    objArr[2] = "√";
                }
                else
                {
                    objArr[2] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapyOther == "True"
                    || m_objCollection.m_objContent.m_strChemotherapyOther == "1"
                    )
                {
                    objArr[3] = "√";
                }
                else
                {
                    objArr[3] = "";
                }

            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
            }
            m_objLine116.m_ObjPrintLineInfo = objArr;

            // Chemotherapy rows are built only when data exists and m_objChemotherapyArr has at
            // least one entry.
            if (haveData
                && m_objCollection.m_objChemotherapyArr != null
                &&m_objCollection.m_objChemotherapyArr.Length > 0
                )
            {
                if (m_objCollection.m_objChemotherapyArr.Length > 0)
                {
                    objArr = new object[m_objCollection.m_objChemotherapyArr.Length];
                    for (int i = 0; i < m_objCollection.m_objChemotherapyArr.Length; i++)
                    {
                        // Each row has four slots: the date as yyyy-MM-dd, the medicine name, the
                        // period and a result code.
                        objArrs = new object[4];
                        // A null or unparseable m_strChemotherapyDate makes DateTime.Parse throw.
                        objArrs[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString("yyyy-MM-dd");
                        objArrs[1] = m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                        objArrs[2] = m_objCollection.m_objChemotherapyArr[i].m_strPeriod;

                        // The result code comes from the first flag that is "True" or "1", checked
                        // in the order CR, PR, MR, S, P, NA, which give "3" through "8". For
                        // example, a row with both CR and PR set gets "3".
                        if ((m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1"))
                        {
                            objArrs[3] = "3";
                        }
                        else if ((m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1"))
                        {
                            objArrs[3] = "4";
                        }
                        else if ((m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "1"))
                        {
                            objArrs[3] = "5";
                        }
                        else if ((m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1"))
                        {
                            objArrs[3] = "6";
                        }
                        else if ((m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1"))
                        {
                            objArrs[3] = "7";
                        }
                        else if ((m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1"))
                        {
                            objArrs[3] = "8";
                        }

                        objArr[i] = objArrs;
                    }
                    m_objLine118.m_ObjPrintLineInfo = objArr;

                }
            }
            else
            {
                // When there is no data, m_objLine110 is cleared again here, which matches the
                // null it already got above.
                m_objLine118.m_ObjPrintLineInfo = null;
                if (!haveData) m_objLine110.m_ObjPrintLineInfo = null;
            }

            // Fee block: each amount is the s_strGetRightText result for a content field and its
            // XML field in m_objMain. With no data every slot is "".
            objArr = new object[2];
            if (haveData)
            {
                // Slot 0 is the total amount and slot 1 the self-paid amount.
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTotalAmt, this.m_objCollection.m_objMain.m_strTotalAmtXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSelfamt, this.m_objCollection.m_objMain.m_strSelfamtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = objArr;


            objArr = new object[3];
            if (haveData)
            {
                // Three amounts from m_strNormalServamt, m_strNormalOpratamt and m_strNurseAmt,
                // each with its own XML field.
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNormalServamt, this.m_objCollection.m_objMain.m_strNormalServamtXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNormalOpratamt, this.m_objCollection.m_objMain.m_strNormalOpratamtXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNurseAmt, this.m_objCollection.m_objMain.m_strNurseAmtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }
            m_objLine139.m_ObjPrintLineInfo = objArr;

            // Only slot 0 is assigned, from m_strOtherAmt1 and its XML field.
            objArr = new object[7];
            if (haveData)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt1, this.m_objCollection.m_objMain.m_strOtherAmt1XML);
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine120.m_ObjPrintLineInfo = objArr;

            objArr = new object[3];
            if (haveData)
            {
                // Three amounts from m_strbinglizdamt, m_strlabzdamt and m_strimagezdamt, in that
                // order.
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strbinglizdamt, this.m_objCollection.m_objMain.m_strbinglizdamtXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strlabzdamt, this.m_objCollection.m_objMain.m_strlabzdamtXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strimagezdamt, this.m_objCollection.m_objMain.m_strimagezdamtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = objArr;

            objArr = new object[1];
            if (haveData)
            {
                // A single amount from m_strzdprojectamt.
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strzdprojectamt, this.m_objCollection.m_objMain.m_strzdprojectamtXML);
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = objArr;

            objArr = new object[2];
            if (haveData)
            {
                // Two amounts from m_strnonoprationamt and m_strwulizhiliaoamt.
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strnonoprationamt, this.m_objCollection.m_objMain.m_strnonoprationamtXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strwulizhiliaoamt, this.m_objCollection.m_objMain.m_strwulizhiliaoamtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = objArr;

            objArr = new object[3];
            if (haveData)
            {
                // The blood type goes through s_strGetRightText with its XML field, while
                // m_strBloodRh is copied as stored.
                objArr[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodType, this.m_objCollection.m_objMain.m_strBloodTypeXML);
                objArr[1] = m_objCollection.m_objContent.m_strBloodRh;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine124.m_ObjPrintLineInfo = objArr;

            objArr = new object[3];
            if (haveData)
            {
                // From here on, amounts go through ctlRichTextBox.clsXmlTool.s_strGetRightText
                // rather than ctlRichTextBox.s_strGetRightText. The same pair of content text and
                // XML field is passed.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationtreatamt, this.m_objCollection.m_objMain.m_strOperationtreatamtXML);
                objArr[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strAnaethesiaAmt, this.m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                objArr[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationAmt, this.m_objCollection.m_objMain.m_strOperationAmtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = objArr;

            objArr = new object[1];
            if (haveData)
            {
                // A single amount from m_strkangfuamt.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangfuamt, this.m_objCollection.m_objMain.m_strkangfuamtXML);
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine126.m_ObjPrintLineInfo = objArr;

            objArr = new object[1];
            if (haveData)
            {
                // A single amount from m_strzhongyiamt.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strzhongyiamt, this.m_objCollection.m_objMain.m_strzhongyiamtXML);
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine127.m_ObjPrintLineInfo = objArr;


            objArr = new object[2];
            if (haveData)
            {
                // Two amounts from m_strWMAmt and m_strkangjunyaoamt.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strWMAmt, this.m_objCollection.m_objMain.m_strWMAmtXML);
                objArr[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangjunyaoamt, this.m_objCollection.m_objMain.m_strkangjunyaoamtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine140.m_ObjPrintLineInfo = objArr;

            objArr = new object[2];
            if (haveData)
            {
                // Two amounts from m_strCMFinishedAmt and m_strCMSemiFinishedAmt.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMFinishedAmt, this.m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                objArr[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMSemiFinishedAmt, this.m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine141.m_ObjPrintLineInfo = objArr;

            objArr = new object[3];
            if (haveData)
            {
                // Three amounts from m_strBloodAmt, m_strbaidanbaiamt and m_strqiudanbaiamt.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strBloodAmt, this.m_objCollection.m_objMain.m_strBloodAmtXML);
                objArr[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strbaidanbaiamt, this.m_objCollection.m_objMain.m_strbaidanbaiamtXML);
                objArr[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strqiudanbaiamt, this.m_objCollection.m_objMain.m_strqiudanbaiamtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }
            m_objLine142.m_ObjPrintLineInfo = objArr;

            objArr = new object[2];
            if (haveData)
            {
                // Two amounts from m_strningxueyinziamt and m_strsellamt.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strningxueyinziamt, this.m_objCollection.m_objMain.m_strningxueyinziamtXML);
                objArr[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strsellamt, this.m_objCollection.m_objMain.m_strsellamtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine143.m_ObjPrintLineInfo = objArr;

            objArr = new object[2];
            if (haveData)
            {
                // Two amounts from m_strOneCheckamt and m_strOneTreatamt.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneCheckamt, this.m_objCollection.m_objMain.m_strOneCheckamtXML);
                objArr[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneTreatamt, this.m_objCollection.m_objMain.m_strOneTreatamtXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine144.m_ObjPrintLineInfo = objArr;

            objArr = new object[1];
            if (haveData)
            {
                // A single amount from m_strOneOperationamt.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneOperationamt, this.m_objCollection.m_objMain.m_strOneOperationamtXML);
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine145.m_ObjPrintLineInfo = objArr;

            objArr = new object[1];
            if (haveData)
            {
                // A single amount from m_strOtherAmt2.
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt2, this.m_objCollection.m_objMain.m_strOtherAmt2XML);
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine146.m_ObjPrintLineInfo = objArr;


            objArr = new object[2];
            if (haveData)
            {
                // m_strCPName and m_strCPICD are copied as stored, without going through
                // s_strGetRightText, and may be null.
                objArr[0] = this.m_objCollection.m_objContent.m_strCPName;
                objArr[1] = this.m_objCollection.m_objContent.m_strCPICD;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine147.m_ObjPrintLineInfo = objArr;

            objArr = new object[1];
            if (haveData)
            {
                // m_strCPStatus is the last value assigned in the method and is copied as stored.
                objArr[0] = this.m_objCollection.m_objContent.m_strCPStatus;
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine148.m_ObjPrintLineInfo = objArr;
        }
    }
}
