/*
 * Fills the print model for one first-page record. It creates every numbered print-line object,
 * hands them in one fixed array to a new clsPrintContext, and then sets each line's
 * m_ObjPrintLineInfo from m_objPrintInfo, m_objCurrentPatient and m_objCollection. Most lines
 * receive a fresh object array whose slots are blank strings when no record content is loaded;
 * list-style lines receive an array of row arrays, or null. Check-box fields stored as "True" or
 * "1" become "√", and coded choices are mapped to printed digits. The method reads these fields
 * when it runs, so they must already be loaded.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Emr.Base.Gui;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public partial class clsInHjalririaMainRecordPrintTool_ts : infPrintRecord
    {
        /// <summary>
        /// Rebuilds every print line and the context from scratch on each call, so objects from an
        /// earlier call are replaced rather than updated. The work runs in a fixed order: create
        /// the line objects, build the context from them, then fill values. The context is built
        /// before any line has data, but it holds these same instances, so the values set
        /// afterwards are on the objects it keeps.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            this.m_objLine1 = new clsPrintLine1();
            this.m_objLine2 = new clsPrintLine2();
            this.m_objLine3 = new clsPrintLine3();
            this.m_objLine4 = new clsPrintLine4();
            this.m_objLine5 = new clsPrintLine5();
            this.m_objLine6 = new clsPrintLine6();
            this.m_objLine7 = new clsPrintLine7();
            this.m_objLine8 = new clsPrintLine8();
            this.m_objLine9 = new clsPrintLine9();
            this.m_objLine10 = new clsPrintLine10();
            this.m_objLine11 = new clsPrintLine11();
            this.m_objLine12 = new clsPrintLine12();
            this.m_objLine13 = new clsPrintLine13();
            this.m_objLine14 = new clsPrintLine14();
            this.m_objLine15 = new clsPrintLine15();
            this.m_objLine16 = new clsPrintLine16();
            this.m_objLine17 = new clsPrintLine17();
            this.m_objLine18 = new clsPrintLine18();
            this.m_objLine19 = new clsPrintLine19();
            this.m_objLine20 = new clsPrintLine20();
            this.m_objLine21 = new clsPrintLine21();
            // Numbering jumps from 21 to 100. m_objLine100, m_objLine101, m_objLine103 to
            // m_objLine108, m_objLine110, m_objLine117, m_objLine128 and m_objLine129 are created
            // and registered, but this method assigns them no m_ObjPrintLineInfo.
            this.m_objLine100 = new clsPrintLine100();
            // m_strOperation is passed as it stands at this moment, so reassigning the field later
            // leaves the string this instance received unchanged. The same holds for m_strBaby and
            // m_strChemotherapy below, so all three must be set before the method runs.
            this.m_objLine101 = new clsPrintLine101(this.m_strOperation);
            this.m_objLine102 = new clsPrintLine102();
            this.m_objLine103 = new clsPrintLine103();
            this.m_objLine104 = new clsPrintLine104();
            this.m_objLine105 = new clsPrintLine105();
            this.m_objLine106 = new clsPrintLine106();
            this.m_objLine107 = new clsPrintLine107(this.m_strBaby);
            this.m_objLine108 = new clsPrintLine108();
            this.m_objLine109 = new clsPrintLine109();
            this.m_objLine110 = new clsPrintLine110();
            this.m_objLine111 = new clsPrintLine111();
            this.m_objLine112 = new clsPrintLine112();
            this.m_objLine113 = new clsPrintLine113();
            this.m_objLine114 = new clsPrintLine114();
            this.m_objLine115 = new clsPrintLine115();
            this.m_objLine116 = new clsPrintLine116();
            this.m_objLine117 = new clsPrintLine117(this.m_strChemotherapy);
            this.m_objLine118 = new clsPrintLine118();
            this.m_objLine119 = new clsPrintLine119();
            this.m_objLine120 = new clsPrintLine120();
            this.m_objLine121 = new clsPrintLine121();
            this.m_objLine122 = new clsPrintLine122();
            this.m_objLine123 = new clsPrintLine123();
            this.m_objLine124 = new clsPrintLine124();
            this.m_objLine125 = new clsPrintLine125();
            this.m_objLine126 = new clsPrintLine126();
            this.m_objLine127 = new clsPrintLine127();
            this.m_objLine128 = new clsPrintLine128();
            this.m_objLine129 = new clsPrintLine129();
            // The context receives all 51 line objects in this array order: m_objLine1 to
            // m_objLine21, then m_objLine100 to m_objLine129.
            this.m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { this.m_objLine1, this.m_objLine2, this.m_objLine3, this.m_objLine4, this.m_objLine5, this.m_objLine6, this.m_objLine7, this.m_objLine8, this.m_objLine9, this.m_objLine10, this.m_objLine11, this.m_objLine12, this.m_objLine13, this.m_objLine14, this.m_objLine15, this.m_objLine16, this.m_objLine17, this.m_objLine18, this.m_objLine19, this.m_objLine20, this.m_objLine21, this.m_objLine100, this.m_objLine101, this.m_objLine102, this.m_objLine103, this.m_objLine104, this.m_objLine105, this.m_objLine106, this.m_objLine107, this.m_objLine108, this.m_objLine109, this.m_objLine110, this.m_objLine111, this.m_objLine112, this.m_objLine113, this.m_objLine114, this.m_objLine115, this.m_objLine116, this.m_objLine117, this.m_objLine118, this.m_objLine119, this.m_objLine120, this.m_objLine121, this.m_objLine122, this.m_objLine123, this.m_objLine124, this.m_objLine125, this.m_objLine126, this.m_objLine127, this.m_objLine128, this.m_objLine129 });
            // The first print time is copied from the print info into the context, and nothing
            // later in this method changes it.
            this.m_objPrintContext.m_DtmFirstPrintTime = this.m_objPrintInfo.m_dtmFirstPrintTime;
            // hasContent guards nearly every read of m_objCollection.m_objContent below. It is
            // true only when the patient ID differs from the empty string and both the collection
            // and its content exist. When it is false, most lines get blank strings in place of
            // record values.
            bool hasContent = false;
            if (((this.m_objPrintInfo.m_strInPatentID != "") && (this.m_objCollection != null)) && (this.m_objCollection.m_objContent != null))
            {
                hasContent = true;
            }
            // values is reused as the builder for each line, but it is set to a new array before
            // each fill, so no two lines share one array object. row plays the same part for the
            // rows of list-style lines.
            object[] values = null;
            object[] row = null;
            // The two-slot array for m_objLine2 holds the birth place in slot 0 and the current
            // patient in slot 1. When content is present but the birth place is null, slot 0 stays
            // null rather than empty.
            values = new object[2];
            if (hasContent)
            {
                if (this.m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    values[0] = this.m_objCollection.m_objContent.m_strBirthPlace;
                }
            }
            else
            {
                values[0] = "";
            }
            // m_objLine1 to m_objLine5 depend only on the patient ID, not on hasContent. They can
            // therefore print patient data even when the record content is missing. An empty ID
            // clears all five to null.
            if (this.m_objPrintInfo.m_strInPatentID != "")
            {
                // m_objLine1, m_objLine3, m_objLine4 and m_objLine5 all get the same
                // m_objCurrentPatient object directly. m_objLine2 gets that object wrapped
                // together with the birth place.
                this.m_objLine1.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                values[1] = this.m_objCurrentPatient;
                this.m_objLine2.m_ObjPrintLineInfo = values;
                this.m_objLine3.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                this.m_objLine4.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                this.m_objLine5.m_ObjPrintLineInfo = this.m_objCurrentPatient;
            }
            else
            {
                this.m_objLine1.m_ObjPrintLineInfo = null;
                this.m_objLine2.m_ObjPrintLineInfo = null;
                this.m_objLine3.m_ObjPrintLineInfo = null;
                this.m_objLine4.m_ObjPrintLineInfo = null;
                this.m_objLine5.m_ObjPrintLineInfo = null;
            }
            // The admission block for m_objLine6 holds the date, ward, room and
            // change-of-department text. It needs both a patient ID and an admission date other
            // than DateTime.MinValue; otherwise all four slots are blank.
            values = new object[4];
            if ((this.m_objPrintInfo.m_strInPatentID != "") && (this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue))
            {
                // The printed time is the HIS admission time, not m_dtmInPatientDate, even though
                // the gate above tests the latter. It is blank when the HIS value is MinValue or
                // the 1900-1-1 value.
                if ((this.m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue) && (this.m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1)))
                {
                    // The format spaces year, month, day and hour apart with runs of blanks
                    // instead of punctuation, giving four digit groups on the form.
                    values[0] = this.m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    values[0] = "";
                }
                values[1] = (this.m_objPrintInfo.m_strInHosptialSetionName == null) ? "" : this.m_objPrintInfo.m_strInHosptialSetionName;
                values[2] = (this.m_objPrintInfo.m_strInSickRoomName == null) ? "" : this.m_objPrintInfo.m_strInSickRoomName;
                // m_strChangeDept is passed through as stored, so a null stays null. The ward and
                // room names just above are turned into empty strings when null.
                values[3] = this.m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine6.m_ObjPrintLineInfo = values;
            // The discharge block for m_objLine7 uses the same patient ID and admission date gate
            // as m_objLine6. It fills the date, ward and room, then the day count.
            values = new object[4];
            if ((this.m_objPrintInfo.m_strInPatentID != "") && (this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue))
            {
                DateTime outHjalririaDate;
                // If reading the discharge date throws, the 1900-1-1 value is used instead, so the
                // comparison below still runs.
                try
                {
                    outHjalririaDate = this.m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    outHjalririaDate = DateTime.Parse("1900-1-1");
                }
                // The discharge date, ward and room print only when discharge is strictly after
                // the HIS admission time. An equal or earlier time leaves all three blank, but the
                // hjalriria-day count below prints either way.
                if (outHjalririaDate > this.m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    values[0] = outHjalririaDate.ToString("yyyy    MM    dd   HH");
                    values[1] = (this.m_objPrintInfo.m_strOutHosptialSetionName == null) ? "" : this.m_objPrintInfo.m_strOutHosptialSetionName;
                    values[2] = (this.m_objPrintInfo.m_strOutSickRoomName == null) ? "" : this.m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    values[0] = "";
                    values[1] = "";
                    values[2] = "";
                }
                // The day count is passed as text. It prints whenever the gate above passes, even
                // when the discharge fields are blank.
                values[3] = (this.m_objPrintInfo.m_strInHjalririaDays == null) ? "" : this.m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine7.m_ObjPrintLineInfo = values;
            // m_objLine8 holds the diagnosis text in slot 0, the doctor name in slot 1 and the
            // shifted admission condition in slot 2. Free-text fields here and below pass the
            // content text together with its matching XML from m_objMain to the helper.
            values = new object[3];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strDiagnosis, this.m_objCollection.m_objMain.m_strDiagnosisXML);
                // The name prints only when both the doctor code and the doctor name are non-null.
                // Either one missing gives a blank slot.
                if ((this.m_objCollection.m_objContent.m_strDoctor == null) || (this.m_objCollection.m_objContent.m_strDoctorName == null))
                {
                    values[1] = "";
                }
                else
                {
                    values[1] = this.m_objCollection.m_objContent.m_strDoctorName;
                }
                // The stored admission condition is shifted up by one before printing, so "0"
                // prints 1 and "2" prints 3. Null, empty or non-numeric text prints blank.
                int intCondictionWhenIn;
                values[2] = int.TryParse(this.m_objCollection.m_objContent.m_strCondictionWhenIn, out intCondictionWhenIn) ? (object)(intCondictionWhenIn + 1) : "";
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
            }
            this.m_objLine8.m_ObjPrintLineInfo = values;
            // m_objLine9 lists every diagnosis of type "1", then one final slot for the confirm
            // date. diagnosisCount starts at 1 to reserve that slot and grows by one per match.
            // With types "1", "3", "1" the result is {first text, third text, date}. With no type
            // "1" entry it is just {date}, and without content or diagnoses it stays {""}.
            ArrayList mainDiagnoses = new ArrayList();
            int diagnosisCount = 1;
            values = new object[] { "" };
            if ((hasContent && (this.m_objCollection.m_objDiagnosisArr != null)) && (this.m_objCollection.m_objDiagnosisArr.Length > 0))
            {
                for (int i = 0; i < this.m_objCollection.m_objDiagnosisArr.Length; i++)
                {
                    if (this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "1")
                    {
                        mainDiagnoses.Add(this.m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS);
                        diagnosisCount++;
                    }
                    // The array is rebuilt on every pass of the loop, and only the one built on
                    // the last element is kept. It still holds every match, because mainDiagnoses
                    // keeps growing across passes.
                    values = new object[diagnosisCount];
                    for (int j = 0; j < (diagnosisCount - 1); j++)
                    {
                        values[j] = mainDiagnoses[j];
                    }
                    // The confirm date prints as year, month and day with spaced gaps. This
                    // happens only when it parses to something other than MinValue and its text is
                    // not exactly "1900-1-1 0:00:00"; the second test is a plain string
                    // comparison.
                    if ((DateTime.Parse(this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate) != DateTime.MinValue) && (this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate != "1900-1-1 0:00:00"))
                    {
                        values[diagnosisCount - 1] = DateTime.Parse(this.m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy    MM    dd  ");
                    }
                    else
                    {
                        values[diagnosisCount - 1] = "";
                    }
                }
            }
            this.m_objLine9.m_ObjPrintLineInfo = values;
            // m_objLine10 is always given null here.
            this.m_objLine10.m_ObjPrintLineInfo = null;
            // m_objLine11 holds the main diagnosis text, the main condition sequence and its
            // ICD-10 code. The last two pass through untouched and may be null.
            values = new object[3];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strMainDiagnosis, this.m_objCollection.m_objMain.m_strMainDiagnosisXML);
                values[1] = this.m_objCollection.m_objContent.m_strMainConditionSeq;
                values[2] = this.m_objCollection.m_objContent.m_strICD_10OfMain;
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
            }
            this.m_objLine11.m_ObjPrintLineInfo = values;
            // m_objLine12 gets one three-cell row {diagnosis, result, ICD-10} for each entry of
            // type "3", in array order. If diagnoses exist but none is of type "3", it gets an
            // empty array, not null. With no content or no diagnoses it gets null.
            if (!(hasContent && ((this.m_objCollection.m_objDiagnosisArr != null) && (this.m_objCollection.m_objDiagnosisArr.Length > 0))))
            {
                this.m_objLine12.m_ObjPrintLineInfo = null;
            }
            else if (this.m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                List<object> otherDiagnoses = new List<object>();
                for (int k = 0; k < this.m_objCollection.m_objDiagnosisArr.Length; k++)
                {
                    if (this.m_objCollection.m_objDiagnosisArr[k].m_strDIAGNOSISTYPE == "3")
                    {
                        row = new object[] { this.m_objCollection.m_objDiagnosisArr[k].m_strDIAGNOSIS, this.m_objCollection.m_objDiagnosisArr[k].m_strRESULT, this.m_objCollection.m_objDiagnosisArr[k].m_strICD10 };
                        otherDiagnoses.Add(row);
                    }
                }
                values = otherDiagnoses.ToArray();
                this.m_objLine12.m_ObjPrintLineInfo = values;
            }
            // m_objLine13 takes only the first type "2" diagnosis, because the loop stops at that
            // entry and later type "2" entries never print. With content but no match, all three
            // slots are string.Empty.
            values = new object[3];
            if (hasContent)
            {
                values[0] = string.Empty;
                values[1] = string.Empty;
                values[2] = string.Empty;
                if ((this.m_objCollection.m_objDiagnosisArr != null) && (this.m_objCollection.m_objDiagnosisArr.Length > 0))
                {
                    for (int m = 0; m < this.m_objCollection.m_objDiagnosisArr.Length; m++)
                    {
                        if (this.m_objCollection.m_objDiagnosisArr[m].m_strDIAGNOSISTYPE == "2")
                        {
                            values[0] = this.m_objCollection.m_objDiagnosisArr[m].m_strDIAGNOSIS;
                            values[1] = this.m_objCollection.m_objDiagnosisArr[m].m_strRESULT;
                            values[2] = this.m_objCollection.m_objDiagnosisArr[m].m_strICD10;
                            break;
                        }
                    }
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
            }
            this.m_objLine13.m_ObjPrintLineInfo = values;
            // m_objLine14 and m_objLine15 each get a one-slot array. The first holds the pathology
            // diagnosis and the second the m_strScacheSource text, both read through the helper.
            values = new object[1];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strPathologyDiagnosis, this.m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
            }
            else
            {
                values[0] = "";
            }
            this.m_objLine14.m_ObjPrintLineInfo = values;
            values = new object[1];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strScacheSource, this.m_objCollection.m_objMain.m_strScacheSourceXML);
            }
            else
            {
                values[0] = "";
            }
            this.m_objLine15.m_ObjPrintLineInfo = values;
            // m_objLine16 carries four text fields: m_strSensitive, then the HbsAg, HCV_Ab and
            // HIV_Ab results, each read from content text plus its XML.
            values = new object[4];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strSensitive, this.m_objCollection.m_objMain.m_strSensitiveXML);
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strHbsAg, this.m_objCollection.m_objMain.m_strHbsAgXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strHCV_Ab, this.m_objCollection.m_objMain.m_strHCV_AbXML);
                values[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strHIV_Ab, this.m_objCollection.m_objMain.m_strHIV_AbXML);
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine16.m_ObjPrintLineInfo = values;
            // m_objLine17 holds four agreement fields. m_objLine18 below holds one more agreement
            // field and the two m_strSalve fields. All of them are blank without content.
            values = new object[4];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strAccordWithOutHjalriria, this.m_objCollection.m_objMain.m_strAccordWithOutHjalririaXML);
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strAccordInWithOut, this.m_objCollection.m_objMain.m_strAccordInWithOutXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter, this.m_objCollection.m_objMain.m_strAccordBeforeOperationWithAfterXML);
                values[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strAccordClinicWithPathology, this.m_objCollection.m_objMain.m_strAccordClinicWithPathologyXML);
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine17.m_ObjPrintLineInfo = values;
            values = new object[3];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strAccordRadiateWithPathology, this.m_objCollection.m_objMain.m_strAccordRadiateWithPathologyXML);
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strSalveTimes, this.m_objCollection.m_objMain.m_strSalveTimesXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strSalveSuccess, this.m_objCollection.m_objMain.m_strSalveSuccessXML);
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
            }
            this.m_objLine18.m_ObjPrintLineInfo = values;
            // Each of the four staff slots prints its name field only when the matching code field
            // is neither null nor empty. The name itself is not checked, so a set code with a null
            // name leaves the slot null.
            values = new object[4];
            if (hasContent)
            {
                if ((this.m_objCollection.m_objContent.m_strDirectorDt == null) || (this.m_objCollection.m_objContent.m_strDirectorDt == ""))
                {
                    values[0] = "";
                }
                else
                {
                    values[0] = this.m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if ((this.m_objCollection.m_objContent.m_strSubDirectorDt == null) || (this.m_objCollection.m_objContent.m_strSubDirectorDt == ""))
                {
                    values[1] = "";
                }
                else
                {
                    values[1] = this.m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if ((this.m_objCollection.m_objContent.m_strDt == null) || (this.m_objCollection.m_objContent.m_strDt == ""))
                {
                    values[2] = "";
                }
                else
                {
                    values[2] = this.m_objCollection.m_objContent.m_strDtName;
                }
                if ((this.m_objCollection.m_objContent.m_strInHjalririaDt == null) || (this.m_objCollection.m_objContent.m_strInHjalririaDt == ""))
                {
                    values[3] = "";
                }
                else
                {
                    values[3] = this.m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine19.m_ObjPrintLineInfo = values;
            // m_objLine20 follows the same code-then-name rule for four more staff entries, ending
            // with the coder.
            values = new object[4];
            if (hasContent)
            {
                if ((this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null) || (this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == ""))
                {
                    values[0] = "";
                }
                else
                {
                    values[0] = this.m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if ((this.m_objCollection.m_objContent.m_strGraduateStudentIntern == null) || (this.m_objCollection.m_objContent.m_strGraduateStudentIntern == ""))
                {
                    values[1] = "";
                }
                else
                {
                    values[1] = this.m_objCollection.m_objContent.m_strGraduateStudentInternName;
                }
                if ((this.m_objCollection.m_objContent.m_strIntern == null) || (this.m_objCollection.m_objContent.m_strIntern == ""))
                {
                    values[2] = "";
                }
                else
                {
                    values[2] = this.m_objCollection.m_objContent.m_strInternName;
                }
                if ((this.m_objCollection.m_objContent.m_strCoder == null) || (this.m_objCollection.m_objContent.m_strCoder == ""))
                {
                    values[3] = "";
                }
                else
                {
                    values[3] = this.m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine20.m_ObjPrintLineInfo = values;
            // m_objLine21 holds the quality grade, QC doctor, QC nurse and QC time, in that slot
            // order.
            values = new object[4];
            if (hasContent)
            {
                // The stored quality is shifted up by one, like the admission condition, so "0"
                // prints 1 and "2" prints 3. Negative numbers and text that does not parse print
                // blank.
                int quality = -1;
                if (int.TryParse(this.m_objCollection.m_objContent.m_strQuality, out quality))
                {
                    if (quality >= 0)
                    {
                        values[0] = quality + 1;
                    }
                    else
                    {
                        values[0] = "";
                    }
                }
                else
                {
                    values[0] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strQCDt == null) || (this.m_objCollection.m_objContent.m_strQCDt == ""))
                {
                    values[1] = "";
                }
                else
                {
                    values[1] = this.m_objCollection.m_objContent.m_strQCDtName;
                }
                if ((this.m_objCollection.m_objContent.m_strQCNurse == null) || (this.m_objCollection.m_objContent.m_strQCNurse == ""))
                {
                    values[2] = "";
                }
                else
                {
                    values[2] = this.m_objCollection.m_objContent.m_strQCNurseName;
                }
                // The QC time uses the same spaced year, month and day format as the confirm date.
                // It is blank under the same MinValue and "1900-1-1 0:00:00" checks.
                if ((DateTime.Parse(this.m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue) && (this.m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00"))
                {
                    values[3] = DateTime.Parse(this.m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    values[3] = "";
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine21.m_ObjPrintLineInfo = values;
            // m_objLine102 gets one nine-cell row per operation, in array order. The cells are ID,
            // date as yyyy-MM-dd, name, operator, two assistants, anaesthesia mode, cut level and
            // anaesthetist. With no content or no operations it gets null.
            if (!(hasContent && ((this.m_objCollection.m_objOperationArr != null) && (this.m_objCollection.m_objOperationArr.Length > 0))))
            {
                this.m_objLine102.m_ObjPrintLineInfo = null;
            }
            else
            {
                values = new object[this.m_objCollection.m_objOperationArr.Length];
                for (int n = 0; n < this.m_objCollection.m_objOperationArr.Length; n++)
                {
                    row = new object[] { this.m_objCollection.m_objOperationArr[n].m_strOperationID, DateTime.Parse(this.m_objCollection.m_objOperationArr[n].m_strOperationDate).ToString("yyyy-MM-dd"), this.m_objCollection.m_objOperationArr[n].m_strOperationName, this.m_objCollection.m_objOperationArr[n].m_strOperatorName, this.m_objCollection.m_objOperationArr[n].m_strAssistant1Name, this.m_objCollection.m_objOperationArr[n].m_strAssistant2Name, null, null, null };
                    // The anaesthesia mode name prints only when both its ID and its name are
                    // non-null.
                    if ((this.m_objCollection.m_objOperationArr[n].m_strAanaesthesiaModeID == null) || (this.m_objCollection.m_objOperationArr[n].m_strAanaesthesiaModeName == null))
                    {
                        row[6] = "";
                    }
                    else
                    {
                        row[6] = this.m_objCollection.m_objOperationArr[n].m_strAanaesthesiaModeName;
                    }
                    row[7] = this.m_objCollection.m_objOperationArr[n].m_strCutLevel;
                    row[8] = this.m_objCollection.m_objOperationArr[n].m_strAnaesthetistName;
                    // Once the row is filled, every cell still null becomes an empty string, so
                    // each operation row ends with nine non-null cells.
                    for (int col = 0; col < 9; col++)
                    {
                        if (row[col] == null)
                        {
                            row[col] = "";
                        }
                    }
                    values[n] = row;
                }
                this.m_objLine102.m_ObjPrintLineInfo = values;
            }
            // m_objLine109 gets one 18-cell row per baby. Cells 1 to 5 and 7 to 12 are check
            // marks: "√" when the stored text is exactly "True" or "1", otherwise empty, so "true"
            // or "yes" leave the box empty. Cells 0, 6 and 13 to 17 pass through as stored and,
            // unlike operation rows, may stay null.
            if (!(hasContent && ((this.m_objCollection.m_objBabyArr != null) && (this.m_objCollection.m_objBabyArr.Length > 0))))
            {
                this.m_objLine109.m_ObjPrintLineInfo = null;
            }
            else
            {
                values = new object[this.m_objCollection.m_objBabyArr.Length];
                for (int babyIndex = 0; babyIndex < this.m_objCollection.m_objBabyArr.Length; babyIndex++)
                {
                    row = new object[18];
                    row[0] = this.m_objCollection.m_objBabyArr[babyIndex].m_strSeqID;
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strMale == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strMale == "1"))
                    {
                        row[1] = "√";
                    }
                    else
                    {
                        row[1] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strFemale == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strFemale == "1"))
                    {
                        row[2] = "√";
                    }
                    else
                    {
                        row[2] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strLiveBorn == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strLiveBorn == "1"))
                    {
                        row[3] = "√";
                    }
                    else
                    {
                        row[3] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strDieBorn == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strDieBorn == "1"))
                    {
                        row[4] = "√";
                    }
                    else
                    {
                        row[4] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strDieNotBorn == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strDieNotBorn == "1"))
                    {
                        row[5] = "√";
                    }
                    else
                    {
                        row[5] = "";
                    }
                    // The weight sits between the birth-outcome marks and the discharge-state
                    // marks and is copied as stored text.
                    row[6] = this.m_objCollection.m_objBabyArr[babyIndex].m_strWeight;
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strDie == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strDie == "1"))
                    {
                        row[7] = "√";
                    }
                    else
                    {
                        row[7] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strChangeDepartment == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strChangeDepartment == "1"))
                    {
                        row[8] = "√";
                    }
                    else
                    {
                        row[8] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strOutHjalriria == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strOutHjalriria == "1"))
                    {
                        row[9] = "√";
                    }
                    else
                    {
                        row[9] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strNaturalCondiction == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strNaturalCondiction == "1"))
                    {
                        row[10] = "√";
                    }
                    else
                    {
                        row[10] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strSuffocate1 == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strSuffocate1 == "1"))
                    {
                        row[11] = "√";
                    }
                    else
                    {
                        row[11] = "";
                    }
                    if ((this.m_objCollection.m_objBabyArr[babyIndex].m_strSuffocate2 == "True") || (this.m_objCollection.m_objBabyArr[babyIndex].m_strSuffocate2 == "1"))
                    {
                        row[12] = "√";
                    }
                    else
                    {
                        row[12] = "";
                    }
                    row[13] = this.m_objCollection.m_objBabyArr[babyIndex].m_strInfectionTimes;
                    row[14] = this.m_objCollection.m_objBabyArr[babyIndex].m_strInfectionName;
                    row[15] = this.m_objCollection.m_objBabyArr[babyIndex].m_strICD10;
                    row[16] = this.m_objCollection.m_objBabyArr[babyIndex].m_strSalveTimes;
                    row[17] = this.m_objCollection.m_objBabyArr[babyIndex].m_strSalveSuccessTimes;
                    values[babyIndex] = row;
                }
                this.m_objLine109.m_ObjPrintLineInfo = values;
            }
            // For m_objLine111, the two radiotherapy sequence fields pass through as stored. Four
            // flags follow, each turned into a check mark by the same "True" or "1" rule.
            values = new object[6];
            if (hasContent)
            {
                values[0] = this.m_objCollection.m_objContent.m_strRTModeSeq;
                values[1] = this.m_objCollection.m_objContent.m_strRTRuleSeq;
                if ((this.m_objCollection.m_objContent.m_strRTCo == "True") || (this.m_objCollection.m_objContent.m_strRTCo == "1"))
                {
                    values[2] = "√";
                }
                else
                {
                    values[2] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strRTAccelerator == "True") || (this.m_objCollection.m_objContent.m_strRTAccelerator == "1"))
                {
                    values[3] = "√";
                }
                else
                {
                    values[3] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strRTX_Ray == "True") || (this.m_objCollection.m_objContent.m_strRTX_Ray == "1"))
                {
                    values[4] = "√";
                }
                else
                {
                    values[4] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strRTLacuna == "True") || (this.m_objCollection.m_objContent.m_strRTLacuna == "1"))
                {
                    values[5] = "√";
                }
                else
                {
                    values[5] = "";
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
                values[5] = "";
            }
            this.m_objLine111.m_ObjPrintLineInfo = values;
            // m_objLine112 ends with one combined date-range string: the begin date, then the end
            // date. A begin value equal to the exact text "1900-01-01 00:00:00" is replaced by a
            // run of spaces, and the same end value adds nothing. This text has padded month and
            // day and seconds, unlike the "1900-1-1 0:00:00" text checked for the confirm and QC
            // dates.
            values = new object[5];
            if (hasContent)
            {
                values[0] = this.m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOriginalDiseaseGy, this.m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOriginalDiseaseTimes, this.m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                values[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOriginalDiseaseDays, this.m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                string originalDiseaseDates = "";
                if (this.m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate != "1900-01-01 00:00:00")
                {
                    DateTime beginDate = DateTime.Parse(this.m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate);
                    // The begin format is two-digit year, month and day separated by three spaces
                    // with five trailing spaces, 17 characters in all. The end format keeps only
                    // three trailing spaces, 15 characters.
                    originalDiseaseDates = beginDate.ToString("yy   MM   dd     ");
                }
                else
                {
                    originalDiseaseDates = "                 ";
                }
                // With no begin date but a real end date, the slot is the run of spaces followed
                // by the formatted end date. With neither date, it is only the spaces.
                values[4] = originalDiseaseDates + ((this.m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00") ? "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
            }
            this.m_objLine112.m_ObjPrintLineInfo = values;
            // m_objLine113 repeats the m_objLine112 layout for the m_strLymph fields, including
            // the same date-range rule and the same sentinel text.
            values = new object[5];
            if (hasContent)
            {
                values[0] = this.m_objCollection.m_objContent.m_strLymphSeq;
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strLymphGy, this.m_objCollection.m_objMain.m_strLymphGyXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strLymphTimes, this.m_objCollection.m_objMain.m_strLymphTimesXML);
                values[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strLymphDays, this.m_objCollection.m_objMain.m_strLymphDaysXML);
                string lymphDates = "";
                if (this.m_objCollection.m_objContent.m_strLymphBeginDate != "1900-01-01 00:00:00")
                {
                    DateTime beginDate = DateTime.Parse(this.m_objCollection.m_objContent.m_strLymphBeginDate);
                    lymphDates = beginDate.ToString("yy   MM   dd     ");
                }
                else
                {
                    lymphDates = "                 ";
                }
                values[4] = lymphDates + ((this.m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00") ? "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
            }
            this.m_objLine113.m_ObjPrintLineInfo = values;
            // m_objLine114 uses the same layout without a leading sequence slot, so its date range
            // sits in slot 3 instead of slot 4.
            values = new object[4];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strMetastasisGy, this.m_objCollection.m_objMain.m_strMetastasisGyXML);
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strMetastasisTimes, this.m_objCollection.m_objMain.m_strMetastasisTimesXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strMetastasisDays, this.m_objCollection.m_objMain.m_strMetastasisDaysXML);
                string metastasisDates = "";
                if (this.m_objCollection.m_objContent.m_strMetastasisBeginDate != "1900-01-01 00:00:00")
                {
                    DateTime beginDate = DateTime.Parse(this.m_objCollection.m_objContent.m_strMetastasisBeginDate);
                    metastasisDates = beginDate.ToString("yy   MM   dd     ");
                }
                else
                {
                    metastasisDates = "                 ";
                }
                values[3] = metastasisDates + ((this.m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00") ? "" : DateTime.Parse(this.m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine114.m_ObjPrintLineInfo = values;
            // m_objLine115 and m_objLine116 together carry the chemotherapy mode sequence and
            // eight flags. Each flag prints "√" only for "True" or "1".
            values = new object[5];
            if (hasContent)
            {
                values[0] = this.m_objCollection.m_objContent.m_strChemotherapyModeSeq;
                if ((this.m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True") || (this.m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1"))
                {
                    values[1] = "√";
                }
                else
                {
                    values[1] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strChemotherapyLocal == "True") || (this.m_objCollection.m_objContent.m_strChemotherapyLocal == "1"))
                {
                    values[2] = "√";
                }
                else
                {
                    values[2] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strChemotherapyIntubate == "True") || (this.m_objCollection.m_objContent.m_strChemotherapyIntubate == "1"))
                {
                    values[3] = "√";
                }
                else
                {
                    values[3] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strChemotherapyThorax == "True") || (this.m_objCollection.m_objContent.m_strChemotherapyThorax == "1"))
                {
                    values[4] = "√";
                }
                else
                {
                    values[4] = "";
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
            }
            this.m_objLine115.m_ObjPrintLineInfo = values;
            values = new object[4];
            if (hasContent)
            {
                if ((this.m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True") || (this.m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1"))
                {
                    values[0] = "√";
                }
                else
                {
                    values[0] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strChemotherapySpinal == "True") || (this.m_objCollection.m_objContent.m_strChemotherapySpinal == "1"))
                {
                    values[1] = "√";
                }
                else
                {
                    values[1] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True") || (this.m_objCollection.m_objContent.m_strChemotherapyOtherTry == "1"))
                {
                    values[2] = "√";
                }
                else
                {
                    values[2] = "";
                }
                if ((this.m_objCollection.m_objContent.m_strChemotherapyOther == "True") || (this.m_objCollection.m_objContent.m_strChemotherapyOther == "1"))
                {
                    values[3] = "√";
                }
                else
                {
                    values[3] = "";
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
            }
            this.m_objLine116.m_ObjPrintLineInfo = values;
            // m_objLine118 gets one four-cell row per chemotherapy entry: the date as yyyy-MM-dd,
            // the medicine, the period and a result code. With no content or no entries it gets
            // null.
            if (!(hasContent && ((this.m_objCollection.m_objChemotherapyArr != null) && (this.m_objCollection.m_objChemotherapyArr.Length > 0))))
            {
                this.m_objLine118.m_ObjPrintLineInfo = null;
            }
            else if (this.m_objCollection.m_objChemotherapyArr.Length > 0)
            {
                values = new object[this.m_objCollection.m_objChemotherapyArr.Length];
                for (int chemoIndex = 0; chemoIndex < this.m_objCollection.m_objChemotherapyArr.Length; chemoIndex++)
                {
                    row = new object[] { DateTime.Parse(this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strChemotherapyDate).ToString("yyyy-MM-dd"), this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strMedicineName, this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strPeriod, null };
                    // The result code comes from the first flag set, checked in the order CR, PR,
                    // MR, S, P, NA and mapped to "3" through "8"; later flags are not checked.
                    // With CR "False" and PR "1" the code is "4". With no flag set, the fourth
                    // cell stays null.
                    if ((this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_CR == "True") || (this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_CR == "1"))
                    {
                        row[3] = "3";
                    }
                    else if ((this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_PR == "True") || (this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_PR == "1"))
                    {
                        row[3] = "4";
                    }
                    else if ((this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_MR == "True") || (this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_MR == "1"))
                    {
                        row[3] = "5";
                    }
                    else if ((this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_S == "True") || (this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_S == "1"))
                    {
                        row[3] = "6";
                    }
                    else if ((this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_P == "True") || (this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_P == "1"))
                    {
                        row[3] = "7";
                    }
                    else if ((this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_NA == "True") || (this.m_objCollection.m_objChemotherapyArr[chemoIndex].m_strField_NA == "1"))
                    {
                        row[3] = "8";
                    }
                    values[chemoIndex] = row;
                }
                this.m_objLine118.m_ObjPrintLineInfo = values;
            }
            // m_objLine119 to m_objLine121 carry the cost fields: six, seven and seven amounts.
            // Each amount is read through the text-plus-XML helper and is blank without content.
            values = new object[6];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strTotalAmt, this.m_objCollection.m_objMain.m_strTotalAmtXML);
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strBedAmt, this.m_objCollection.m_objMain.m_strBedAmtXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strNurseAmt, this.m_objCollection.m_objMain.m_strNurseAmtXML);
                values[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strWMAmt, this.m_objCollection.m_objMain.m_strWMAmtXML);
                values[4] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strCMFinishedAmt, this.m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                values[5] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strCMSemiFinishedAmt, this.m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
                values[5] = "";
            }
            this.m_objLine119.m_ObjPrintLineInfo = values;
            values = new object[7];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strRadiationAmt, this.m_objCollection.m_objMain.m_strRadiationAmtXML);
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strAssayAmt, this.m_objCollection.m_objMain.m_strAssayAmtXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strO2Amt, this.m_objCollection.m_objMain.m_strO2AmtXML);
                values[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strBloodAmt, this.m_objCollection.m_objMain.m_strBloodAmtXML);
                values[4] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strTreatmentAmt, this.m_objCollection.m_objMain.m_strTreatmentAmtXML);
                values[5] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOperationAmt, this.m_objCollection.m_objMain.m_strOperationAmtXML);
                values[6] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strDeliveryChildAmt, this.m_objCollection.m_objMain.m_strDeliveryChildAmtXML);
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
                values[5] = "";
                values[6] = "";
            }
            this.m_objLine120.m_ObjPrintLineInfo = values;
            values = new object[7];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strCheckAmt, this.m_objCollection.m_objMain.m_strCheckAmtXML);
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strAnaethesiaAmt, this.m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                values[2] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strBabyAmt, this.m_objCollection.m_objMain.m_strBabyAmtXML);
                values[3] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strAccompanyAmt, this.m_objCollection.m_objMain.m_strAccompanyAmtXML);
                values[4] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOtherAmt1, this.m_objCollection.m_objMain.m_strOtherAmt1XML);
                values[5] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOtherAmt2, this.m_objCollection.m_objMain.m_strOtherAmt2XML);
                values[6] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strOtherAmt3, this.m_objCollection.m_objMain.m_strOtherAmt3XML);
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
                values[5] = "";
                values[6] = "";
            }
            this.m_objLine121.m_ObjPrintLineInfo = values;
            values = new object[2];
            if (hasContent)
            {
                // Only "True" or "1" gives "1", and only "False" or "0" gives "2". Null, empty or
                // any other text gives "-1", so an unset m_strCorpseCheck prints apart from an
                // explicit "0".
                if ((this.m_objCollection.m_objContent.m_strCorpseCheck == "True") || (this.m_objCollection.m_objContent.m_strCorpseCheck == "1"))
                {
                    values[0] = "1";
                }
                else if ((this.m_objCollection.m_objContent.m_strCorpseCheck == "False") || (this.m_objCollection.m_objContent.m_strCorpseCheck == "0"))
                {
                    values[0] = "2";
                }
                else
                {
                    values[0] = "-1";
                }
                // Unlike m_strCorpseCheck, m_strFirstCase has no third value. Anything other than
                // "True" or "1", including null, prints "2".
                if ((this.m_objCollection.m_objContent.m_strFirstCase == "True") || (this.m_objCollection.m_objContent.m_strFirstCase == "1"))
                {
                    values[1] = "1";
                }
                else
                {
                    values[1] = "2";
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
            }
            this.m_objLine122.m_ObjPrintLineInfo = values;
            values = new object[3];
            if (hasContent)
            {
                // m_strFollow and m_strModelCase use the same two-way rule as m_strFirstCase.
                if ((this.m_objCollection.m_objContent.m_strFollow == "True") || (this.m_objCollection.m_objContent.m_strFollow == "1"))
                {
                    values[0] = "1";
                }
                else
                {
                    values[0] = "2";
                }
                // The follow-up period joins the week, month and year texts with semicolons, so it
                // always has three parts. If the helper returns "", "3" and "", the slot is ";3;".
                values[1] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strFollow_Week, this.m_objCollection.m_objMain.m_strFollow_WeekXML) + ";" + ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strFollow_Month, this.m_objCollection.m_objMain.m_strFollow_MonthXML) + ";" + ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strFollow_Year, this.m_objCollection.m_objMain.m_strFollow_YearXML);
                if ((this.m_objCollection.m_objContent.m_strModelCase == "True") || (this.m_objCollection.m_objContent.m_strModelCase == "1"))
                {
                    values[2] = "1";
                }
                else
                {
                    values[2] = "2";
                }
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
            }
            this.m_objLine123.m_ObjPrintLineInfo = values;
            // m_objLine124 holds the blood type read through the helper, then the Rh and
            // transfusion reaction fields passed through as stored.
            values = new object[3];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.s_strGetRightText(this.m_objCollection.m_objContent.m_strBloodType, this.m_objCollection.m_objMain.m_strBloodTypeXML);
                values[1] = this.m_objCollection.m_objContent.m_strBloodRh;
                values[2] = this.m_objCollection.m_objContent.m_strBloodTransActoin;
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
            }
            this.m_objLine124.m_ObjPrintLineInfo = values;
            // m_objLine125 and m_objLine126 read their fields through
            // ctlRichTextBox.clsXmlTool.s_strGetRightText instead of the ctlRichTextBox method
            // used above, with the same text and XML arguments.
            values = new object[5];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strRBC, this.m_objCollection.m_objMain.m_strRBCXML);
                values[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strPLT, this.m_objCollection.m_objMain.m_strPLTXML);
                values[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strPlasm, this.m_objCollection.m_objMain.m_strPlasmXML);
                values[3] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strWholeBlood, this.m_objCollection.m_objMain.m_strWholeBloodXML);
                values[4] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strOtherBlood, this.m_objCollection.m_objMain.m_strOtherBloodXML);
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
            }
            this.m_objLine125.m_ObjPrintLineInfo = values;
            values = new object[6];
            if (hasContent)
            {
                values[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strConsultation, this.m_objCollection.m_objMain.m_strConsultationXML);
                values[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strLongDistanctConsultation, this.m_objCollection.m_objMain.m_strLongDistanctConsultationXML);
                values[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strTOPLevel, this.m_objCollection.m_objMain.m_strTOPLevelXML);
                values[3] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strNurseLevelI, this.m_objCollection.m_objMain.m_strNurseLevelIXML);
                values[4] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strNurseLevelII, this.m_objCollection.m_objMain.m_strNurseLevelIIXML);
                values[5] = ctlRichTextBox.clsXmlTool.s_strGetRightText(this.m_objCollection.m_objContent.m_strNurseLevelIII, this.m_objCollection.m_objMain.m_strNurseLevelIIIXML);
            }
            else
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
                values[3] = "";
                values[4] = "";
                values[5] = "";
            }
            this.m_objLine126.m_ObjPrintLineInfo = values;
            // m_objLine127 passes the ICU and special nursing fields through unchanged, so a null
            // stays null. It is the last line this method fills.
            values = new object[2];
            if (hasContent)
            {
                values[0] = this.m_objCollection.m_objContent.m_strICU;
                values[1] = this.m_objCollection.m_objContent.m_strSpecialNurse;
            }
            else
            {
                values[0] = "";
                values[1] = "";
            }
            this.m_objLine127.m_ObjPrintLineInfo = values;
        }
    }
}
