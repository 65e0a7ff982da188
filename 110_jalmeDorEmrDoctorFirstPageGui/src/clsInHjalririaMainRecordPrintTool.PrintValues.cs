/*
 * Fills the objects that print the many lines of a first-page record form. m_mthSetPrintValue
 * builds one print-line object per form line and hands them all, in a fixed order, to a new
 * clsPrintContext. It then reads the patient, m_objPrintInfo and m_objCollection, and gives each
 * line its data through m_ObjPrintLineInfo. Most lines get a fixed-size array of printable values,
 * and list lines get an array of row arrays. When the record is missing, a line gets blanks or
 * null. The array given to the context holds the same instances that are filled afterwards, so the
 * context's lines carry the data assigned later in the method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Emr.Base.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool : infPrintRecord
	{
		
		

		private void m_mthSetPrintValue()
		{
			#region 行
            //主数据
			m_objLine1 = new clsPrintLine1();
			m_objLine2 = new clsPrintLine2();
			m_objLine3 = new clsPrintLine3();
			m_objLine4 = new clsPrintLine4();
			m_objLine5 = new clsPrintLine5();
			m_objLine6 = new clsPrintLine6();
			m_objLine7 = new clsPrintLine7();
			m_objLine8 = new clsPrintLine8();
			m_objLine9 = new clsPrintLine9();
			m_objLine10 = new clsPrintLine10();
			m_objLine11 = new clsPrintLine11();
			m_objLine12 = new clsPrintLine12();
			m_objLine13 = new clsPrintLine13();
			m_objLine14 = new clsPrintLine14();
			m_objLine15 = new clsPrintLine15();
            m_objLine16 = new clsPrintLine16();
			m_objLine17 = new clsPrintLine17();
			m_objLine18 = new clsPrintLine18();
			m_objLine19 = new clsPrintLine19();
			m_objLine20 = new clsPrintLine20();
			m_objLine21 = new clsPrintLine21();
			//列表
            m_objLine100 = new clsPrintLine100();
			// The operation text is passed when the line is built, so m_strOperation must hold its
			// value before this method runs. The same holds for m_strBaby and m_strChemotherapy
			// below.
			m_objLine101 = new clsPrintLine101(m_strOperation);
			m_objLine102 = new clsPrintLine102();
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
			m_objLine120 = new clsPrintLine120();
			m_objLine121 = new clsPrintLine121();
			m_objLine122 = new clsPrintLine122();
			m_objLine123 = new clsPrintLine123();
			m_objLine124 = new clsPrintLine124();
			m_objLine125 = new clsPrintLine125();
			m_objLine126 = new clsPrintLine126();
			m_objLine127 = new clsPrintLine127();
			m_objLine128 = new clsPrintLine128();
            m_objLine129 = new clsPrintLine129();
            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { 
                m_objLine1, m_objLine2, m_objLine3, m_objLine4, m_objLine5, m_objLine6, m_objLine7, m_objLine8, m_objLine9, m_objLine10,
                m_objLine11, m_objLine12, m_objLine13, m_objLine14, m_objLine15, m_objLine16, m_objLine17, m_objLine18, m_objLine19, m_objLine20,
                m_objLine21, m_objLine100, m_objLine101, m_objLine102, m_objLine103, m_objLine104, m_objLine105, m_objLine106, m_objLine107, m_objLine108,
                m_objLine109, m_objLine110, m_objLine111, m_objLine112, m_objLine113, m_objLine114, m_objLine115, m_objLine116, m_objLine117, m_objLine118,
                m_objLine119, m_objLine120, m_objLine121, m_objLine122, m_objLine123, m_objLine124, m_objLine125, m_objLine126, m_objLine127,m_objLine128,m_objLine129
					});

            // Copied onto the freshly built context, because the context is replaced on every call
            // and would otherwise lose this time.
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;
			#endregion
            // m_blCret gates nearly every region below. It is true only when the in-patient ID is
            // non-empty and both m_objCollection and its m_objContent exist. Otherwise most
            // regions print blanks, and the list lines receive null.
            Boolean m_blCret = false;
			if (m_objPrintInfo.m_strInPatentID != "" && m_objCollection != null && m_objCollection.m_objContent != null)
				m_blCret = true;
			// These are scratch arrays reused from region to region. Each region normally
			// allocates a fresh objArr before filling it, so a line never shares its array with
			// another line. The exception is the first two-slot array, which Line2 receives.
			object[] objArr = null;
			object[] objChild = null;
			#region Line1
			// Two slots: [0] is the birth place and [1] is the current patient, which is added in
			// the next region. When the gate is open but the birth place is null, slot 0 stays
			// null rather than blank.
			objArr = new object[2];
			if (m_blCret)
			{
				if (m_objCollection.m_objContent.m_strBirthPlace != null)
					objArr[0] = m_objCollection.m_objContent.m_strBirthPlace;
			}
			else
				objArr[0] = "";
			#endregion
			#region Line2
			if (m_objPrintInfo.m_strInPatentID != "")
			{
				m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;
				objArr[1] = m_objCurrentPatient;
				m_objLine2.m_ObjPrintLineInfo = objArr;
				m_objLine3.m_ObjPrintLineInfo = m_objCurrentPatient;
				m_objLine4.m_ObjPrintLineInfo = m_objCurrentPatient;
				m_objLine5.m_ObjPrintLineInfo = m_objCurrentPatient;
			}
			else
			{
				m_objLine1.m_ObjPrintLineInfo = null;
				m_objLine2.m_ObjPrintLineInfo = null;
				m_objLine3.m_ObjPrintLineInfo = null;
				m_objLine4.m_ObjPrintLineInfo = null;
				m_objLine5.m_ObjPrintLineInfo = null;
			}
			#endregion
			#region Line3
			// Admission line, with four slots: admission time, ward section, sick room and
			// transfer department. It is filled only when there is an in-patient ID and
			// m_dtmInPatientDate is set. Any other case prints four blanks.
			objArr = new object[4];
			if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
			{
				// The HIS admission time prints only when it is neither DateTime.MinValue nor
				// exactly 1900-01-01 00:00, which the code treats as unset. The format puts runs
				// of four, four and three spaces between year, month, day and hour to line up with
				// the printed form.
				if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != Convert.ToDateTime("1900-01-01"))
					objArr[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
				else
					objArr[0] = "";
				// Null names become blank, but m_strChangeDept in slot 3 is copied as is and may
				// stay null.
				objArr[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
				objArr[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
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
			#endregion
			#region Line4
			// Discharge line, with the same four-slot shape and the same entry condition as the
			// admission line above.
			objArr = new object[4];
			if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
			{
				DateTime d;
				// If reading the discharge date throws, the fallback of 1900-1-1 is used. That
				// value is normally not later than the admission time, so it blanks the discharge
				// slots in the check below.
				try
				{
					d = m_objPrintInfo.m_dtmOutHjalririaDate;
				}
				catch
				{
					d = DateTime.Parse("1900-1-1");
				}
				// The discharge time and its section and room print only when the discharge time
				// is strictly later than the HIS admission time. An equal or earlier value blanks
				// those three slots.
				if (d > m_objPrintInfo.m_dtmHISInPatientDate)
				{
					objArr[0] = d.ToString("yyyy    MM    dd   HH");
					objArr[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
					objArr[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
				}
				else
				{
					objArr[0] = "";
					objArr[1] = "";
					objArr[2] = "";
				}
				// Days in hjalriria print even when the discharge fields are blanked.
				objArr[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
				objArr[3] = "";
			}
			m_objLine7.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line5
			// Three slots: diagnosis text, doctor name and admission condition.
			objArr = new object[3];
			if (m_blCret)
			{
				// Each rich-text field sends its plain text from m_objContent and the matching XML
				// from m_objCollection.m_objMain through ctlRichTextBox.s_strGetRightText.
				// Whatever that returns is printed.
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, m_objCollection.m_objMain.m_strDiagnosisXML);
				// The doctor name prints only when both the doctor ID and the name are non-null. A
				// name without an ID prints blank.
				if (m_objCollection.m_objContent.m_strDoctor == null || m_objCollection.m_objContent.m_strDoctorName == null)
				{
					objArr[1] = "";
				}
				else
				{
					objArr[1] = m_objCollection.m_objContent.m_strDoctorName;
				}
				// The admission condition is stored 0-based and printed 1-based, so "0" prints 1.
				// Null, empty or non-numeric text prints blank.
				int intCondictionWhenIn;
				// The (object) cast lets the conditional return either an int or a string. For
				// example, "2" prints the integer 3.
				objArr[2] = int.TryParse(m_objCollection.m_objContent.m_strCondictionWhenIn, out intCondictionWhenIn) ? (object)(intCondictionWhenIn + 1) : "";
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
			}
			m_objLine8.m_ObjPrintLineInfo = objArr;
			// Line9 gets all type "1" diagnoses followed by one final slot for the confirmation
			// date. i starts at 1 to reserve that date slot.
			ArrayList lstDiagnosisRemark1 = new ArrayList();
			int i = 1;
			objArr = new object[] { "" };
			// Worked example: with three diagnoses of which two are type "1", i ends at 3. The
			// line then gets [first, second, date]. The array is rebuilt on every pass, so the
			// array from the last pass is the one printed.
			if (m_blCret && m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
			{
				List<object> lst = new List<object>();
				for (int j = 0; j < m_objCollection.m_objDiagnosisArr.Length; j++)
				{
					if (m_objCollection.m_objDiagnosisArr[j].m_strDIAGNOSISTYPE == "1")
					{
						lstDiagnosisRemark1.Add(m_objCollection.m_objDiagnosisArr[j].m_strDIAGNOSIS);
						i++;
					}
					objArr = new object[i];
					for (int z = 0; z < i - 1; z++)
					{
						objArr[z] = lstDiagnosisRemark1[z];
					}
					// The confirmation date is parsed on every pass, so m_strConfirmDiagnosisDate
					// must hold parsable text whenever diagnoses exist. A value of
					// DateTime.MinValue, or the exact text "1900-1-1 0:00:00", prints blank. Any
					// other value prints with space-separated year, month and day.
					if (DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate) != DateTime.MinValue && m_objCollection.m_objContent.m_strConfirmDiagnosisDate != "1900-1-1 0:00:00")
						objArr[i - 1] = DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy    MM    dd  ");
					else
						objArr[i - 1] = "";
				}
			}
			// When there is no record or no diagnoses, the loop above does not run. Line9 then
			// receives a single blank date slot.
			m_objLine9.m_ObjPrintLineInfo = objArr;
			#endregion			
			#region Line6
			// Line10 is always given null here, whatever the record holds.
			m_objLine10.m_ObjPrintLineInfo = null;
			#endregion
			#region Line7
			// Main diagnosis line: the rich-text diagnosis, then the condition sequence and the
			// ICD-10 code copied raw, so either may be null.
			objArr = new object[3];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
				objArr[1] = m_objCollection.m_objContent.m_strMainConditionSeq;
				objArr[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
			}
			m_objLine11.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line8
            // Line12 lists every type "3" diagnosis as a [diagnosis, result, ICD-10] row, in
            // record order. If diagnoses exist but none is type "3", the line gets an empty array
            // rather than null.
            if (!m_blCret || m_objCollection.m_objDiagnosisArr == null || m_objCollection.m_objDiagnosisArr.Length <= 0)
                m_objLine12.m_ObjPrintLineInfo = null;
            else if (m_objCollection.m_objDiagnosisArr.Length > 0)
			{
				List<object> ls = new List<object>();
				for (int i1 = 0; i1 < m_objCollection.m_objDiagnosisArr.Length; i1++)
				{
					if (m_objCollection.m_objDiagnosisArr[i1].m_strDIAGNOSISTYPE == "3")
					{
						objChild = new object[3];
						objChild[0] = m_objCollection.m_objDiagnosisArr[i1].m_strDIAGNOSIS;
						objChild[1] = m_objCollection.m_objDiagnosisArr[i1].m_strRESULT;
						objChild[2] = m_objCollection.m_objDiagnosisArr[i1].m_strICD10;
						ls.Add(objChild);
					}
				}
				objArr = ls.ToArray();
				m_objLine12.m_ObjPrintLineInfo = objArr;
			}
			#endregion
			#region Line9
			// Line13 shows only the first type "2" diagnosis, and the break stops the search
			// there. Its three slots start as empty strings, so a record with no type "2" entry
			// prints blanks, not nulls.
			objArr = new object[3];
			if (m_blCret)
			{
                objArr[0] = string.Empty;
                objArr[1] = string.Empty;
                objArr[2] = string.Empty;
                if (null != m_objCollection.m_objDiagnosisArr && m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    for (int i2 = 0; i2 < m_objCollection.m_objDiagnosisArr.Length; i2++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i2].m_strDIAGNOSISTYPE == "2")
                        {
                            objArr[0] = m_objCollection.m_objDiagnosisArr[i2].m_strDIAGNOSIS;
                            objArr[1] = m_objCollection.m_objDiagnosisArr[i2].m_strRESULT;
                            objArr[2] = m_objCollection.m_objDiagnosisArr[i2].m_strICD10;
                            break;
                        }
                    }
                }
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
			}
			m_objLine13.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line10
			// Line14 holds a single slot with the pathology diagnosis text.
			objArr = new object[1];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis, m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
			}
			else
				objArr[0] = "";
			m_objLine14.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line11
			// Line15 holds a single slot, converted with the same rich-text helper.
			objArr = new object[1];
			if (m_blCret)
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, m_objCollection.m_objMain.m_strScacheSourceXML);
			else
				objArr[0] = "";
			m_objLine15.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line12
			// Four rich-text slots, each converted with its own XML from m_objMain.
			objArr = new object[4];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHbsAg, m_objCollection.m_objMain.m_strHbsAgXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHCV_Ab, m_objCollection.m_objMain.m_strHCV_AbXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHIV_Ab, m_objCollection.m_objMain.m_strHIV_AbXML);
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
				objArr[3] = "";
			}
			m_objLine16.m_ObjPrintLineInfo = objArr;
            #endregion
            #region Line13
			// Four agreement fields, converted in the same way and in the order the slots are
			// printed.
			objArr = new object[4];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordWithOutHjalriria, m_objCollection.m_objMain.m_strAccordWithOutHjalririaXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordInWithOut, m_objCollection.m_objMain.m_strAccordInWithOutXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter, m_objCollection.m_objMain.m_strAccordBeforeOperationWithAfterXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordClinicWithPathology, m_objCollection.m_objMain.m_strAccordClinicWithPathologyXML);
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
				objArr[3] = "";
			}
			m_objLine17.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line14
			// Three slots: the radiation-pathology agreement and two salvage values, all rich
			// text.
			objArr = new object[3];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordRadiateWithPathology, m_objCollection.m_objMain.m_strAccordRadiateWithPathologyXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSalveTimes, m_objCollection.m_objMain.m_strSalveTimesXML);
                objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSalveSuccess, m_objCollection.m_objMain.m_strSalveSuccessXML);
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
			}
			m_objLine18.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line15
			// Signature line. Each of the four names prints only when its matching ID field is
			// non-null and non-empty. The printed value comes from the paired ...Name field, which
			// is copied as is.
			objArr = new object[4];
			if (m_blCret)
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
			#endregion
			#region Line16
			// Same ID-then-name rule as the signature line above, for four further roles.
			objArr = new object[4];
			if (m_blCret)
			{
				if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
				{
					objArr[0] = "";
				}
				else
				{
					objArr[0] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
				}
				if (m_objCollection.m_objContent.m_strGraduateStudentIntern == null || m_objCollection.m_objContent.m_strGraduateStudentIntern == "")
				{
					objArr[1] = "";
				}
				else
				{
					objArr[1] = m_objCollection.m_objContent.m_strGraduateStudentInternName;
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
			#endregion
			#region Line17
			objArr = new object[4];
			if (m_blCret)
			{
                // The quality grade is stored 0-based and printed 1-based, so "2" prints 3.
                // Negative numbers, null and non-numeric text print blank. The initial -1 is
                // overwritten by TryParse in every case.
                int i7 = -1;
                if (int.TryParse(m_objCollection.m_objContent.m_strQuality, out i7))
                {
                    if (i7 >= 0)
                    {
                        objArr[0] = i7 + 1;
                    }
                    else
                        objArr[0] = "";
                }
                else
                    objArr[0] = "";

				// The quality-control doctor and nurse names follow the same ID-then-name rule as
				// the signature lines.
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
				// This is the same date rule as the confirmation date, except that null or empty
				// text blanks it. It throws on unparsable text, and otherwise only the exact
				// "1900-1-1 0:00:00" string blanks it.
				if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
					objArr[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
				else
					objArr[3] = "";
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
				objArr[3] = "";
			}
			m_objLine21.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line102 手术
			// Operation list, with one nine-column row per operation in record order. Null goes to
			// the line when the gate is closed or there are no operations.
			if (!m_blCret || m_objCollection.m_objOperationArr == null || m_objCollection.m_objOperationArr.Length <= 0)
				m_objLine102.m_ObjPrintLineInfo = null;
			else
			{
				objArr = new object[m_objCollection.m_objOperationArr.Length];
				for (int i3 = 0; i3 < m_objCollection.m_objOperationArr.Length; i3++)
				{
					objChild = new object[9];
					objChild[0] = m_objCollection.m_objOperationArr[i3].m_strOperationID;
					// Each operation date must be parsable text. It is reprinted in year-month-day
					// form.
					objChild[1] = DateTime.Parse(m_objCollection.m_objOperationArr[i3].m_strOperationDate).ToString("yyyy-MM-dd");
					objChild[2] = m_objCollection.m_objOperationArr[i3].m_strOperationName;
					objChild[3] = m_objCollection.m_objOperationArr[i3].m_strOperatorName;
					objChild[4] = m_objCollection.m_objOperationArr[i3].m_strAssistant1Name;
					objChild[5] = m_objCollection.m_objOperationArr[i3].m_strAssistant2Name;
					// The anaesthesia mode name prints only when both its ID and its name are
					// non-null.
					if (m_objCollection.m_objOperationArr[i3].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[i3].m_strAanaesthesiaModeName == null)
					{
						objChild[6] = "";
					}
					else
					{
						objChild[6] = m_objCollection.m_objOperationArr[i3].m_strAanaesthesiaModeName;
					}
					objChild[7] = m_objCollection.m_objOperationArr[i3].m_strCutLevel;
					objChild[8] = m_objCollection.m_objOperationArr[i3].m_strAnaesthetistName;
					// Replaces every null column with an empty string, so the operation rows never
					// hold null cells. This pass covers all nine columns, including the
					// anaesthetist name set just above.
					for (int j = 0; j < 9; j++)
					{
						if (objChild[j] == null)
						{
							objChild[j] = "";
						}
					}
					objArr[i3] = objChild;
				}
				m_objLine102.m_ObjPrintLineInfo = objArr;
			}
			#endregion							
			#region Line109 婴儿
			// Baby list, with one 18-column row per baby. Each flag prints a check mark when it
			// reads "True" or "1" and prints blank otherwise. The sequence, weight, infection and
			// salvage columns are copied raw and may be null, because no null pass runs here.
			if (!m_blCret || m_objCollection.m_objBabyArr == null || m_objCollection.m_objBabyArr.Length <= 0)
				m_objLine109.m_ObjPrintLineInfo = null;
			else
			{
				objArr = new object[m_objCollection.m_objBabyArr.Length];
				for (int i4 = 0; i4 < m_objCollection.m_objBabyArr.Length; i4++)
				{
					objChild = new object[18];
					objChild[0] = m_objCollection.m_objBabyArr[i4].m_strSeqID;
					if (m_objCollection.m_objBabyArr[i4].m_strMale == "True" || m_objCollection.m_objBabyArr[i4].m_strMale == "1")
					{
						objChild[1] = "√";
					}
					else
					{
						objChild[1] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strFemale == "True" || m_objCollection.m_objBabyArr[i4].m_strFemale == "1")
					{
						objChild[2] = "√";
					}
					else
					{
						objChild[2] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strLiveBorn == "True" || m_objCollection.m_objBabyArr[i4].m_strLiveBorn == "1")
					{
						objChild[3] = "√";
					}
					else
					{
						objChild[3] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strDieBorn == "True" || m_objCollection.m_objBabyArr[i4].m_strDieBorn == "1")
					{
						objChild[4] = "√";
					}
					else
					{
						objChild[4] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strDieNotBorn == "True" || m_objCollection.m_objBabyArr[i4].m_strDieNotBorn == "1")
					{
						objChild[5] = "√";
					}
					else
					{
						objChild[5] = "";
					}
					objChild[6] = m_objCollection.m_objBabyArr[i4].m_strWeight;
					if (m_objCollection.m_objBabyArr[i4].m_strDie == "True" || m_objCollection.m_objBabyArr[i4].m_strDie == "1")
					{
						objChild[7] = "√";
					}
					else
					{
						objChild[7] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strChangeDepartment == "True" || m_objCollection.m_objBabyArr[i4].m_strChangeDepartment == "1")
					{
						objChild[8] = "√";
					}
					else
					{
						objChild[8] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strOutHjalriria == "True" || m_objCollection.m_objBabyArr[i4].m_strOutHjalriria == "1")
					{
						objChild[9] = "√";
					}
					else
					{
						objChild[9] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strNaturalCondiction == "True" || m_objCollection.m_objBabyArr[i4].m_strNaturalCondiction == "1")
					{
						objChild[10] = "√";
					}
					else
					{
						objChild[10] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strSuffocate1 == "True" || m_objCollection.m_objBabyArr[i4].m_strSuffocate1 == "1")
					{
						objChild[11] = "√";
					}
					else
					{
						objChild[11] = "";
					}
					if (m_objCollection.m_objBabyArr[i4].m_strSuffocate2 == "True" || m_objCollection.m_objBabyArr[i4].m_strSuffocate2 == "1")
					{
						objChild[12] = "√";
					}
					else
					{
						objChild[12] = "";
					}
					objChild[13] = m_objCollection.m_objBabyArr[i4].m_strInfectionTimes;
					objChild[14] = m_objCollection.m_objBabyArr[i4].m_strInfectionName;
					objChild[15] = m_objCollection.m_objBabyArr[i4].m_strICD10;
					objChild[16] = m_objCollection.m_objBabyArr[i4].m_strSalveTimes;
					objChild[17] = m_objCollection.m_objBabyArr[i4].m_strSalveSuccessTimes;
					objArr[i4] = objChild;
				}
				m_objLine109.m_ObjPrintLineInfo = objArr;
			}

			#endregion			
			#region Line111 放疗
			// Radiotherapy line: mode and rule sequences in slots 0 and 1, copied raw. Four
			// check-mark flags follow, using the same "True" or "1" test as the baby rows.
			objArr = new object[6];
			if (m_blCret)
			{
				objArr[0] = m_objCollection.m_objContent.m_strRTModeSeq;
				objArr[1] = m_objCollection.m_objContent.m_strRTRuleSeq;
				if (m_objCollection.m_objContent.m_strRTCo == "True" || m_objCollection.m_objContent.m_strRTCo == "1")
				{
					objArr[2] = "√";
				}
				else
				{
					objArr[2] = "";
				}
				if (m_objCollection.m_objContent.m_strRTAccelerator == "True" || m_objCollection.m_objContent.m_strRTAccelerator == "1")
				{
					objArr[3] = "√";
				}
				else
				{
					objArr[3] = "";
				}
				if (m_objCollection.m_objContent.m_strRTX_Ray == "True" || m_objCollection.m_objContent.m_strRTX_Ray == "1")
				{
					objArr[4] = "√";
				}
				else
				{
					objArr[4] = "";
				}
				if (m_objCollection.m_objContent.m_strRTLacuna == "True" || m_objCollection.m_objContent.m_strRTLacuna == "1")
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
			#endregion			
			#region Line112 原发病灶放疗
			// Primary-lesion radiotherapy. Slots 1 to 3 are rich text, and slot 4 joins the begin
			// and end dates into one string.
			objArr = new object[5];
			if (m_blCret)
			{
				objArr[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseGy, m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseTimes, m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseDays, m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
				// The begin format "yy   MM   dd     " is 17 characters long, and an unset begin
				// date (the exact text "1900-01-01 00:00:00") becomes 17 spaces. This keeps the
				// end date in its column either way. Any other text must be parsable by
				// DateTime.Parse.
				objArr[4] = m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ");
				// The end part is 15 characters when present and is left out when unset. A line
				// with only a begin date therefore prints 17 characters, and one with both dates
				// prints 32.
				objArr[4] += m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   ");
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
			#endregion			
			#region Line113 淋巴结放疗
			// Lymph-node radiotherapy, using the same five-slot layout and the same date joining
			// as the primary-lesion line above.
			objArr = new object[5];
			if (m_blCret)
			{
				objArr[0] = m_objCollection.m_objContent.m_strLymphSeq;
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphGy, m_objCollection.m_objMain.m_strLymphGyXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphTimes, m_objCollection.m_objMain.m_strLymphTimesXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphDays, m_objCollection.m_objMain.m_strLymphDaysXML);
				objArr[4] = m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ");
				objArr[4] += m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   ");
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
			#endregion			
			#region Line114 转移灶放疗
			// Metastasis radiotherapy has no sequence slot, so its three rich-text values come
			// first and the joined dates move to slot 3.
			objArr = new object[4];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisGy, m_objCollection.m_objMain.m_strMetastasisGyXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisTimes, m_objCollection.m_objMain.m_strMetastasisTimesXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisDays, m_objCollection.m_objMain.m_strMetastasisDaysXML);
				objArr[3] = m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ");
				objArr[3] += m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   ");
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
				objArr[3] = "";
			}
			m_objLine114.m_ObjPrintLineInfo = objArr;
			#endregion			
			#region Line115 化疗
			objArr = new object[5];
			if (m_blCret)
			{
				objArr[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq;
				if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
				{
					objArr[1] = "√";
				}
				else
				{
					objArr[1] = "";
				}
				if (m_objCollection.m_objContent.m_strChemotherapyLocal == "True" || m_objCollection.m_objContent.m_strChemotherapyLocal == "1")
				{
					objArr[2] = "√";
				}
				else
				{
					objArr[2] = "";
				}
				if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
				{
					objArr[3] = "√";
				}
				else
				{
					objArr[3] = "";
				}
				if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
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
			#endregion			
			#region Line116 化疗
			objArr = new object[4];
			if (m_blCret)
			{
				if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
				{
					objArr[0] = "√";
				}
				else
				{
					objArr[0] = "";
				}
				if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
				{
					objArr[1] = "√";
				}
				else
				{
					objArr[1] = "";
				}
				if (m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True" || m_objCollection.m_objContent.m_strChemotherapyOtherTry == "1")
				{
					objArr[2] = "√";
				}
				else
				{
					objArr[2] = "";
				}
				if (m_objCollection.m_objContent.m_strChemotherapyOther == "True" || m_objCollection.m_objContent.m_strChemotherapyOther == "1")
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
            #endregion
			#region Line118
            // Chemotherapy list, with one four-column row per entry: date, medicine, period and
            // response code. The date must be parsable text.
            if (!m_blCret || m_objCollection.m_objChemotherapyArr == null || m_objCollection.m_objChemotherapyArr.Length <= 0)
                m_objLine118.m_ObjPrintLineInfo = null;
            else if (m_objCollection.m_objChemotherapyArr.Length > 0)
			{
				objArr = new object[m_objCollection.m_objChemotherapyArr.Length];
				for (int i9 = 0; i9 < m_objCollection.m_objChemotherapyArr.Length; i9++)
				{
					objChild = new object[4];
					objChild[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i9].m_strChemotherapyDate).ToString("yyyy-MM-dd");
					objChild[1] = m_objCollection.m_objChemotherapyArr[i9].m_strMedicineName;
					objChild[2] = m_objCollection.m_objChemotherapyArr[i9].m_strPeriod;
					// The response code comes from the first flag that reads "True" or "1",
					// checked in the order CR, PR, MR, S, P, NA. These give "3" to "8" in turn. If
					// both PR and S are set, the row gets "4". If no flag is set, column 3 stays
					// null.
					if (m_objCollection.m_objChemotherapyArr[i9].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i9].m_strField_CR == "1")
					{
						objChild[3] = "3";
					}
					else if (m_objCollection.m_objChemotherapyArr[i9].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i9].m_strField_PR == "1")
					{
						objChild[3] = "4";
					}
					else if (m_objCollection.m_objChemotherapyArr[i9].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[i9].m_strField_MR == "1")
					{
						objChild[3] = "5";
					}
					else if (m_objCollection.m_objChemotherapyArr[i9].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i9].m_strField_S == "1")
					{
						objChild[3] = "6";
					}
					else if (m_objCollection.m_objChemotherapyArr[i9].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i9].m_strField_P == "1")
					{
						objChild[3] = "7";
					}
					else if (m_objCollection.m_objChemotherapyArr[i9].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i9].m_strField_NA == "1")
					{
						objChild[3] = "8";
					}
					objArr[i9] = objChild;
				}
				m_objLine118.m_ObjPrintLineInfo = objArr;
			}
			#endregion			
			#region Line119 住院费用
			objArr = new object[6];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTotalAmt, m_objCollection.m_objMain.m_strTotalAmtXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBedAmt, m_objCollection.m_objMain.m_strBedAmtXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNurseAmt, m_objCollection.m_objMain.m_strNurseAmtXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strWMAmt, m_objCollection.m_objMain.m_strWMAmtXML);
				objArr[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCMFinishedAmt, m_objCollection.m_objMain.m_strCMFinishedAmtXML);
				objArr[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCMSemiFinishedAmt, m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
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
			m_objLine119.m_ObjPrintLineInfo = objArr;
			#endregion			
			#region Line120 住院费用
			objArr = new object[7];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strRadiationAmt, m_objCollection.m_objMain.m_strRadiationAmtXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAssayAmt, m_objCollection.m_objMain.m_strAssayAmtXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strO2Amt, m_objCollection.m_objMain.m_strO2AmtXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodAmt, m_objCollection.m_objMain.m_strBloodAmtXML);
				objArr[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTreatmentAmt, m_objCollection.m_objMain.m_strTreatmentAmtXML);
				objArr[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOperationAmt, m_objCollection.m_objMain.m_strOperationAmtXML);
				objArr[6] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDeliveryChildAmt, m_objCollection.m_objMain.m_strDeliveryChildAmtXML);
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
				objArr[3] = "";
				objArr[4] = "";
				objArr[5] = "";
				objArr[6] = "";
			}
			m_objLine120.m_ObjPrintLineInfo = objArr;
			#endregion			
			#region Line121 住院费用
			objArr = new object[7];
			if (m_blCret)
			{
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCheckAmt, m_objCollection.m_objMain.m_strCheckAmtXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAnaethesiaAmt, m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBabyAmt, m_objCollection.m_objMain.m_strBabyAmtXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccompanyAmt, m_objCollection.m_objMain.m_strAccompanyAmtXML);
				objArr[4] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt1, m_objCollection.m_objMain.m_strOtherAmt1XML);
				objArr[5] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt2, m_objCollection.m_objMain.m_strOtherAmt2XML);
				objArr[6] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt3, m_objCollection.m_objMain.m_strOtherAmt3XML);
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
				objArr[3] = "";
				objArr[4] = "";
				objArr[5] = "";
				objArr[6] = "";
			}
			m_objLine121.m_ObjPrintLineInfo = objArr;
			#endregion			
			#region Line122 尸检1否2是 -1无 首例1是2否
			objArr = new object[2];
			if (m_blCret)
			{
				// "True" or "1" prints "1", and "False" or "0" prints "2". Anything else, including null,
				// prints "-1".
				if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
				{
					objArr[0] = "1";
				}
				else if (m_objCollection.m_objContent.m_strCorpseCheck == "False" || m_objCollection.m_objContent.m_strCorpseCheck == "0")
				{
					objArr[0] = "2";
				}
				else
				{
					objArr[0] = "-1";
				}
				// Unlike the autopsy field, the first-case flag has only two outcomes. Anything
				// other than "True" or "1", null included, prints "2".
				if (m_objCollection.m_objContent.m_strFirstCase == "True" || m_objCollection.m_objContent.m_strFirstCase == "1")
				{
					objArr[1] = "1";
				}
				else
				{
					objArr[1] = "2";
				}
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
			}
			m_objLine122.m_ObjPrintLineInfo = objArr;
			#endregion			
			#region Line123 //是否定期随访、随诊
			objArr = new object[3];
			if (m_blCret)
			{
				// The follow-up flag prints "1" for "True" or "1" and prints "2" for anything
				// else.
				if (m_objCollection.m_objContent.m_strFollow == "True" || m_objCollection.m_objContent.m_strFollow == "1")
				{
					objArr[0] = "1";
				}
				else
				{
					objArr[0] = "2";
				}
                // The week, month and year texts are joined with semicolons, and both separators
                // are always present. If the three helpers return 2, empty and empty, the slot
                // reads "2;;".
                objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Week, m_objCollection.m_objMain.m_strFollow_WeekXML) + ";" +
                            jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Month, m_objCollection.m_objMain.m_strFollow_MonthXML) + ";" +
                            jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Year, m_objCollection.m_objMain.m_strFollow_YearXML);
				// The model-case flag uses the same two-outcome rule as the follow-up flag.
				if (m_objCollection.m_objContent.m_strModelCase == "True" || m_objCollection.m_objContent.m_strModelCase == "1")
				{
					objArr[2] = "1";
				}
				else
				{
					objArr[2] = "2";
				}
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
			}
			m_objLine123.m_ObjPrintLineInfo = objArr;
			#endregion						
			#region Line124 输血1	//输血2
			objArr = new object[3];
			if (m_blCret)
			{
                // The blood type goes through the rich-text helper. The Rh value and the
                // transfusion reaction are copied raw and may be null.
                objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodType, m_objCollection.m_objMain.m_strBloodTypeXML);
                objArr[1] = m_objCollection.m_objContent.m_strBloodRh;
                objArr[2] = m_objCollection.m_objContent.m_strBloodTransActoin;
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
			}
			m_objLine124.m_ObjPrintLineInfo = objArr;
			#endregion			
			#region Line125 输血3
			objArr = new object[5];
			if (m_blCret)
			{
				// These five blood amounts go through ctlRichTextBox.clsXmlTool.s_strGetRightText
				// rather than the ctlRichTextBox method used above. Each still pairs a content
				// field with its XML from m_objMain.
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strRBC, m_objCollection.m_objMain.m_strRBCXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strPLT, m_objCollection.m_objMain.m_strPLTXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strPlasm, m_objCollection.m_objMain.m_strPlasmXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strWholeBlood, m_objCollection.m_objMain.m_strWholeBloodXML);
				objArr[4] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOtherBlood, m_objCollection.m_objMain.m_strOtherBloodXML);
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
				objArr[2] = "";
				objArr[3] = "";
				objArr[4] = "";
			}
			m_objLine125.m_ObjPrintLineInfo = objArr;
			#endregion			
			#region Line126 //会诊
			objArr = new object[6];
			if (m_blCret)
			{
				// Consultations and the nursing-level fields use the same clsXmlTool helper as the
				// blood amounts, with six slots in print order.
				objArr[0] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strConsultation, m_objCollection.m_objMain.m_strConsultationXML);
				objArr[1] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strLongDistanctConsultation, m_objCollection.m_objMain.m_strLongDistanctConsultationXML);
				objArr[2] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strTOPLevel, m_objCollection.m_objMain.m_strTOPLevelXML);
				objArr[3] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelI, m_objCollection.m_objMain.m_strNurseLevelIXML);
				objArr[4] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelII, m_objCollection.m_objMain.m_strNurseLevelIIXML);
				objArr[5] = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelIII, m_objCollection.m_objMain.m_strNurseLevelIIIXML);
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
			m_objLine126.m_ObjPrintLineInfo = objArr;
			#endregion
			#region Line127 //监护，特护
			objArr = new object[2];
			if (m_blCret)
			{
				// ICU and special-nursing values are copied raw, so either may be null.
				objArr[0] = m_objCollection.m_objContent.m_strICU;
				objArr[1] = m_objCollection.m_objContent.m_strSpecialNurse;
			}
			else
			{
				objArr[0] = "";
				objArr[1] = "";
			}
			m_objLine127.m_ObjPrintLineInfo = objArr;
			#endregion
		}
    }
}
