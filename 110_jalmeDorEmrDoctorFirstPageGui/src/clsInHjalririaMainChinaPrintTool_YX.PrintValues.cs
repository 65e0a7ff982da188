/*
 * Fills one page of printed record data by giving each print-line object its values. The values
 * come from three sources: m_objPrintInfo for admission, transfer and discharge data,
 * m_objCurrentPatient for the header lines, and the saved record in m_objCollection for everything
 * else. m_mthSetPrintValue recreates the line objects and hands them to a new clsPrintContext. It
 * then works down the page, storing in each line's m_ObjPrintLineInfo a fresh object array, the
 * patient object or null. A flag worked out once near the start decides, for most lines, whether
 * saved values or blanks are used. The three source fields must be set before the method runs,
 * since it reads them without preparing them itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject.Doctor.FirstPage;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor;
using jalmeDor.Emr.ValueObject.Public;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainChinaPrintTool_YX : infPrintRecord
    {
        #region 赋值
        /// <summary>
        /// 设置打印内容（仅一页）
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Every line object is built anew on each call, so values set by an earlier call are
            // dropped rather than merged into the new page.
            m_objLine1 = new clsPrintLine1();
            m_objLine2 = new clsPrintLine2();
            m_objLine3 = new clsPrintLine3();
            m_objLine4 = new clsPrintLine4();
            m_objLine5 = new clsPrintLine5();
            m_objLine8a = new clsPrintLine8a();
            m_objLine6 = new clsPrintLine6();
            m_objLine6a = new clsPrintLine6a();
            m_objLine7 = new clsPrintLine7();
            m_objLine7a = new clsPrintLine7a();
            m_objLine8 = new clsPrintLine8();
            m_objLine9 = new clsPrintLine9();
            m_objLine10 = new clsPrintLine10();
            m_objLine11a = new clsPrintLine11a();
            m_objLine11b = new clsPrintLine11b();
            m_objLine11c = new clsPrintLine11c();
            m_objLine11 = new clsPrintLine11();
            m_objLine12 = new clsPrintLine12();
            m_objLine13 = new clsPrintLine13();
            m_objLine14 = new clsPrintLine14();
            m_objLine15 = new clsPrintLine15();
            m_objLine16 = new clsPrintLine16();
            m_objLine17a = new clsPrintLine17a();
            m_objLine17 = new clsPrintLine17();
            m_objLine18 = new clsPrintLine18();
            m_objLine19 = new clsPrintLine19();
            m_objLine20 = new clsPrintLine20();
            m_objLine21 = new clsPrintLine21();
            m_objLine119 = new clsPrintLine119();
            m_objLine120 = new clsPrintLine120();
            m_objLine121 = new clsPrintLine121();
            m_objLine122a = new clsPrintLine122a();
            m_objLine122 = new clsPrintLine122();
            m_objLine123 = new clsPrintLine123();
            m_objLine123a = new clsPrintLine123a();
            m_objLine124 = new clsPrintLine124();
            m_objLine125 = new clsPrintLine125();
            m_objLine126 = new clsPrintLine126();
            m_objLine127 = new clsPrintLine127();
            m_objLine128 = new clsPrintLine128();
            m_objLine129 = new clsPrintLine129();
            // The context receives the line objects before any of them holds data; all of the line
            // values are assigned afterwards through these same fields, and the first-print time
            // is taken from m_objPrintInfo right after construction.
            m_objPrintContext = new clsPrintContext(m_objLine1,
            m_objLine2,
            m_objLine3,
            m_objLine4,
            m_objLine5,
            m_objLine8a,
            m_objLine6,
            m_objLine6a,
            m_objLine7,
            m_objLine7a,
            m_objLine8,
            m_objLine9,
            m_objLine10,
            m_objLine11a,
            m_objLine11b,
            m_objLine11c,
            m_objLine11,
            m_objLine12,
            m_objLine13,
            m_objLine14,
            m_objLine15,
            m_objLine16,
            m_objLine17a,
            m_objLine17,
            m_objLine18,
            m_objLine19,
            m_objLine20,
            m_objLine21,
           m_objLine119,
            m_objLine120,
            m_objLine121,
            m_objLine122a,
            m_objLine122,
            m_objLine123,
            m_objLine123a,
            m_objLine124,
            m_objLine125,
            m_objLine126,
            m_objLine127,
            m_objLine128
            );
            //首次打印时间
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;

            // The record counts as saved only when an inpatient ID is present and both the
            // collection and its content object exist. The ID is tested against "" only, so a null
            // ID passes that part. Every branch guarded by this flag reads
            // m_objCollection.m_objContent, so the flag keeps those reads from running when no
            // content is loaded.
            bool blnHadSave = false;
            //判断是否保存过
            if (m_objPrintInfo.m_strInPatentID != ""
                && m_objCollection != null
                && m_objCollection.m_objContent != null)
            {
                blnHadSave = true;
            }

            // arrObj is reused as a variable but given a new array before each line is filled. A
            // line object keeps the array it was handed, so writing into the previous array
            // instead would change the values of the line already set. arrObj_Member is used only
            // for the rows of m_objLine12.
            object[] arrObj = null;
            object[] arrObj_Member = null;

            // m_objLine2 takes two slots: birthplace in slot 0 and the patient object in slot 1.
            // When the record is saved but its birthplace is null, slot 0 keeps the null a new
            // object array starts with; an unsaved record gets "" instead.
            arrObj = new object[2];
            if (blnHadSave)
            {
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    arrObj[0] = m_objCollection.m_objContent.m_strBirthPlace;//出生地
                }
            }
            else
            {
                arrObj[0] = "";
            }
            // The five header lines depend only on the inpatient ID, not on the saved flag. With
            // an ID, m_objLine1, 3, 4 and 5 get the patient object itself and m_objLine2 gets the
            // array; without one, all five are set to null. An unsaved patient with an ID
            // therefore still gets a header, with a blank birthplace.
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;

                arrObj[1] = m_objCurrentPatient;

                m_objLine2.m_ObjPrintLineInfo = arrObj;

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

            // m_objLine8a has three slots: the admission condition, then two stored text fields
            // that are copied without null substitution, so a null stored value stays null.
            arrObj = new object[3];
            if (blnHadSave)
            {
                // The stored admission condition is a zero-based integer and is printed one
                // higher, so "0" prints 1 and "2" prints 3. Null, empty or non-numeric text
                // prints blank.
                int nCondictionWhenIn;
                arrObj[0] = int.TryParse(m_objCollection.m_objContent.m_strCondictionWhenIn, out nCondictionWhenIn) ? (object)(nCondictionWhenIn + 1) : "";
                arrObj[1] = m_objCollection.m_objContent.m_strRuYuanTuJing; 
                arrObj[2] = m_objCollection.m_objContent.m_strWaiYaunFenvelioLiao;
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine8a.m_ObjPrintLineInfo = arrObj;

            // m_objLine6 has four slots for the admission time, department, ward and transfer
            // department. The block runs only when an inpatient ID exists and m_dtmInPatientDate
            // is set, yet the time printed comes from m_dtmHISInPatientDate, which is checked on
            // its own below.
            arrObj = new object[4];
            if (m_objPrintInfo.m_strInPatentID != ""
                && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                // Both DateTime.MinValue and the 1900 value built on this line count as no date
                // and print blank. The format gives year, month, day and 24-hour hour in that
                // order, separated by runs of spaces.
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                {
                arrObj[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    arrObj[0] = "";
                }
                // Department and ward names turn null into "" here, while the transfer department
                // in slot 3 is copied as is and can stay null.
                arrObj[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                arrObj[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;

                arrObj[3] = m_objPrintInfo.m_strChangeDept;// 转科科别

            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = arrObj;

            arrObj = new object[3];
            // m_objLine6a holds one transfer: its time, department and area. The block is gated by
            // the same ID and admission-date test as the admission line.
            if (m_objPrintInfo.m_strInPatentID != ""
                && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                // Only an empty string skips the conversion. Any other text goes through
                // Convert.ToDateTime, which throws FormatException on text it cannot read as a
                // date, ending the method before the later lines are filled.
                if (m_objPrintInfo.m_strChangedate1 != "")
                {
                    arrObj[0] = Convert.ToDateTime(m_objPrintInfo.m_strChangedate1).ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    arrObj[0] = "";
                }
                // Transfer department and area are copied as stored, with no null check.
                arrObj[1] = m_objPrintInfo.m_strChangeDept1;
                arrObj[2] = m_objPrintInfo.m_strChangearea1;

            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine6a.m_ObjPrintLineInfo = arrObj;

            // m_objLine7 carries the discharge time, department, ward and stay length.
            arrObj = new object[4];
            if (m_objPrintInfo.m_strInPatentID != ""
                && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                DateTime dtmOutHjalririaDate;
                // Reading the discharge date is wrapped in try. If the read throws, the date falls
                // back to 1900-1-1 as parsed by DateTime.Parse under the current culture, and the
                // comparison below then decides whether it prints.
                try
                {
                    dtmOutHjalririaDate = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    dtmOutHjalririaDate = DateTime.Parse("1900-1-1");
                }
                // Discharge date, department and ward print only when the discharge date is later
                // than the HIS admission date. An unset or earlier discharge date blanks all
                // three, but the hjalriria-days slot below is filled either way.
                if (dtmOutHjalririaDate > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    arrObj[0] = dtmOutHjalririaDate.ToString("yyyy    MM    dd   HH");
                    arrObj[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    arrObj[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    arrObj[0] = "";
                    arrObj[1] = "";
                    arrObj[2] = "";
                }
                // Hjalriria days fill slot 3 whenever a patient and admission date exist, even when
                // the discharge fields are blank.
                arrObj[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = arrObj;

            // m_objLine7a takes three stored fields copied verbatim; null values stay null rather
            // than becoming "".
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = m_objCollection.m_objContent.m_strChuYuanFangShi;//出院方式
                arrObj[1] = m_objCollection.m_objContent.m_strFenvelioLiaoLeiBie;//治疗类别
                arrObj[2] = m_objCollection.m_objContent.m_strZhongYaoFenvelioJi;//中药制剂
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine7a.m_ObjPrintLineInfo = arrObj;

            // m_objLine8 holds two diagnosis texts and a doctor name. Each text passes the content
            // field together with its XML twin from m_objMain to ctlRichTextBox.s_strGetRightText,
            // and the returned text is what prints. Most blocks below use the same pairing.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosiszhong, m_objCollection.m_objMain.m_strDiagnosiszhongXML);;
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, m_objCollection.m_objMain.m_strDiagnosisXML);
                // The doctor name prints only when both the doctor code and the name are non-null.
                // Only null is tested, so an empty code with a name set still prints the name.
                if (m_objCollection.m_objContent.m_strDoctor == null || m_objCollection.m_objContent.m_strDoctorName == null)
                {
                    arrObj[2] = "";
                }
                else
                {
                    arrObj[2] = m_objCollection.m_objContent.m_strDoctorName;
                }
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine8.m_ObjPrintLineInfo = arrObj;
            
            // m_objLine9 takes two more diagnosis texts and the confirmed-diagnosis date.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZYRYZD, m_objCollection.m_objMain.m_strZYRYZDXML);
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strInHjalririaDiagnosis, m_objCollection.m_objMain.m_strInHjalririaDiagnosisXML);
                // The stored date text is parsed twice, once for the test and once for printing.
                // The sentinel is compared as text, so only the exact spelling "1900-1-1 0:00:00"
                // is suppressed. When the test fails, slot 2 keeps its initial null. The printed
                // form keeps year, month and day and drops the hour.
                if (DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate) != DateTime.MinValue
                    && m_objCollection.m_objContent.m_strConfirmDiagnosisDate!="1900-1-1 0:00:00")
                {
                    arrObj[2] = DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy    MM    dd  ");
                }
                
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine9.m_ObjPrintLineInfo = arrObj;

            // m_objLine10 is set to null here whatever the record state.
            m_objLine10.m_ObjPrintLineInfo = null;
            // The next four lines share one layout. Slot 0 is the diagnosis text through the
            // rich-text helper. Slots 1 and 2 are the sequence value and the code, both copied as
            // stored. The lines differ only in which content fields they read.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSUBSIDIARYDIAGNOSIS, m_objCollection.m_objMain.m_strSUBSIDIARYDIAGNOSISXML);
                arrObj[1] = m_objCollection.m_objContent.m_strSUBSIDIARYDIAGNOSISSEQ;
                arrObj[2] = m_objCollection.m_objContent.m_strICDOFSUBSIDIARYDIAGNOSIS;
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine11a.m_ObjPrintLineInfo = arrObj;


            // m_objLine11b follows the same text, sequence and code layout using the ZhuZheng
            // fields.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZhuZheng, m_objCollection.m_objMain.m_strZhuZhengXML);
                arrObj[1] = m_objCollection.m_objContent.m_strZhuZhengSeq;
                arrObj[2] = m_objCollection.m_objContent.m_strZhuZhengICD;
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine11b.m_ObjPrintLineInfo = arrObj;
           

            // m_objLine11c uses the MainDiagnosisZhong fields in the same three-slot layout.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosisZhong, m_objCollection.m_objMain.m_strMainDiagnosisZhongXML);
                arrObj[1] = m_objCollection.m_objContent.m_strMainDiagnosisZhongseq;
                arrObj[2] = m_objCollection.m_objContent.m_strMainDiagnosisZhongicd;

            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine11c.m_ObjPrintLineInfo = arrObj;

            // m_objLine11 reads the main diagnosis, its condition sequence and its ICD-10 code.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
                arrObj[1] = m_objCollection.m_objContent.m_strMainConditionSeq;
                arrObj[2] = m_objCollection.m_objContent.m_strICD_10OfMain;


            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine11.m_ObjPrintLineInfo = arrObj;

            // Unlike the other lines, m_objLine12 gets an array of rows. There is one three-slot
            // array of diagnosis, result and ICD-10 code for each entry in m_objDiagnosisArr whose
            // type is exactly "3", kept in array order. For entries typed "2", "3", "1", "3" it
            // receives two rows. A saved record whose entries include no type "3" gives an empty
            // array, not null.
            if (blnHadSave
                && m_objCollection.m_objDiagnosisArr != null
                && m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<object> lstObject = new List<object>();
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        // The type test is an ordinal string comparison, so a null type or any
                        // other value simply skips the entry.
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE=="3")
                        {
                            arrObj_Member = new object[3];
                            arrObj_Member[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            arrObj_Member[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            arrObj_Member[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            lstObject.Add(arrObj_Member);
                        }
                    }
                    // ToArray copies the list into a new object array, and that array is what
                    // m_objLine12 keeps.
                    arrObj = lstObject.ToArray();
                    m_objLine12.m_ObjPrintLineInfo = arrObj;
                }
            }
            else
            {
                // Without a saved record or without diagnosis entries, null rather than an empty
                // array marks m_objLine12 as having no rows.
                m_objLine12.m_ObjPrintLineInfo = null;
            }

            // m_objLine13 holds a single diagnosis row, not a list. The first entry of type "2" is
            // used and the loop stops there, so for types "3", "2", "2" the second entry is used
            // and the third is ignored. The slots start as string.Empty, so a saved record with no
            // type "2" entry prints blank.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = string.Empty;
                arrObj[1] = string.Empty;
                arrObj[2] = string.Empty;

                if (m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE=="2")
                        {
                            arrObj[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            arrObj[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            arrObj[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            break;
                        }
                    }
                }
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine13.m_ObjPrintLineInfo = arrObj;

            // m_objLine14 and, in the next block, m_objLine15 each take one rich-text field
            // through the same helper.
            arrObj = new object[1];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis, m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
            }
            else
            {
                arrObj[0] = "";
            }
            m_objLine14.m_ObjPrintLineInfo = arrObj;

            arrObj = new object[1];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, m_objCollection.m_objMain.m_strScacheSourceXML);
            }
            else
            {
                arrObj[0] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = arrObj;

            // m_objLine16 takes four rich-text fields, each passed with its XML twin from
            // m_objMain.
            arrObj = new object[4];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML);
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHbsAg, m_objCollection.m_objMain.m_strHbsAgXML);
                arrObj[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHCV_Ab, m_objCollection.m_objMain.m_strHCV_AbXML);
                arrObj[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strHIV_Ab, m_objCollection.m_objMain.m_strHIV_AbXML);
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = arrObj;

            // m_objLine17a and m_objLine17 carry the agreement fields, two here and five in the
            // next block, all through the rich-text helper.
            arrObj = new object[2];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordWithOutHjalririaZhong, m_objCollection.m_objMain.m_strAccordWithOutHjalririaZhongXML);
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordInWithOutZhong, m_objCollection.m_objMain.m_strAccordInWithOutZhongXML);
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
            }
            m_objLine17a.m_ObjPrintLineInfo = arrObj;

            arrObj = new object[5];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordWithOutHjalriria, m_objCollection.m_objMain.m_strAccordWithOutHjalririaXML);
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordInWithOut, m_objCollection.m_objMain.m_strAccordInWithOutXML);
                arrObj[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter, m_objCollection.m_objMain.m_strAccordBeforeOperationWithAfterXML);
                arrObj[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordClinicWithPathology, m_objCollection.m_objMain.m_strAccordClinicWithPathologyXML);
                arrObj[4] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccordRadiateWithPathology, m_objCollection.m_objMain.m_strAccordRadiateWithPathologyXML);
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
                arrObj[4] = "";
            }
            m_objLine17.m_ObjPrintLineInfo = arrObj;

            // m_objLine18 mixes sources. Slots 0 and 1 go through the rich-text helper, while
            // slots 2 to 5 are copied from content as stored and keep any null.
            arrObj = new object[6];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSalveTimes, m_objCollection.m_objMain.m_strSalveTimesXML);//抢救次数
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSalveSuccess, m_objCollection.m_objMain.m_strSalveSuccessXML);//抢救成功次数
                arrObj[2] = m_objCollection.m_objContent.m_strFangFa;
                arrObj[3] = m_objCollection.m_objContent.m_strWeiZhong;
                arrObj[4] = m_objCollection.m_objContent.m_strJiZheng;
                arrObj[5] = m_objCollection.m_objContent.m_strYiNan;
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
                arrObj[4] = "";
                arrObj[5] = "";
            }
            m_objLine18.m_ObjPrintLineInfo = arrObj;

            // m_objLine19 prints four names, each gated by its own code field. The text in a *Name
            // field prints only when the matching code field is neither null nor "". If
            // m_strDirectorDt is "", slot 0 is blank even when m_strDirectorDtName holds text.
            arrObj = new object[4];
            if (blnHadSave)
            {
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    arrObj[0] = "";
                }
                else
                {
                    arrObj[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    arrObj[1] = "";
                }
                else
                {
                    arrObj[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    arrObj[2] = "";
                }
                else
                {
                    arrObj[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    arrObj[3] = "";
                }
                else
                {
                    arrObj[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
            }
            m_objLine19.m_ObjPrintLineInfo = arrObj;

            // m_objLine20 applies the same rule, where the code gates the name, to four more
            // roles.
            arrObj = new object[4];
            if (blnHadSave)
            {
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    arrObj[0] = "";
                }
                else
                {
                    arrObj[0] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strGraduateStudentIntern == null || m_objCollection.m_objContent.m_strGraduateStudentIntern == "")
                {
                    arrObj[1] = "";
                }
                else
                {
                    arrObj[1] = m_objCollection.m_objContent.m_strGraduateStudentInternName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    arrObj[2] = "";
                }
                else
                {
                    arrObj[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    arrObj[3] = "";
                }
                else
                {
                    arrObj[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
            }
            m_objLine20.m_ObjPrintLineInfo = arrObj;

            // m_objLine21 has five slots, filled in this order: 0 the quality grade, 1 the QC
            // doctor name, 4 the record-check name, 2 the QC nurse name and 3 the QC time. The
            // slot numbers, not the order of the statements, decide where each value lands.
            arrObj = new object[5];
            if (blnHadSave)
            {
                 // The quality grade is also stored zero-based and printed one higher, so "0"
                 // prints 1. As with the admission condition, TryParse is used here, so text that
                 // is not a number prints blank, and so does a negative number.
                 int nQuality = -1;
                // TryParse overwrites the initial -1 in every case and leaves 0 when parsing
                // fails, so the else branch has to blank the slot itself.
                if(int.TryParse(m_objCollection.m_objContent.m_strQuality,out nQuality))
                {
                    if(nQuality>=0)
                    {
                      arrObj[0] = nQuality+1;
                    }
                    else
                    {
                        arrObj[0] ="" ;
                    }
                }
                else
                {
                    arrObj[0] ="" ;
                }              
              
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    arrObj[1] = "";
                }
                else
                {
                    arrObj[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                // Slot 4 is gated by m_strRECORDCHECK but prints m_strCheckName, following the
                // same rule where the code gates the name.
                if (m_objCollection.m_objContent.m_strRECORDCHECK == null || m_objCollection.m_objContent.m_strRECORDCHECK == "")
                {
                    arrObj[4] = "";
                }
                else
                {
                    arrObj[4] = m_objCollection.m_objContent.m_strCheckName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    arrObj[2] = "";
                }
                else
                {
                    arrObj[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // The QC time uses the same parse-and-sentinel rule as the confirmed-diagnosis
                // date and the same date-only format, but a suppressed value is set to "" here
                // rather than left null.
                if (DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue
                    && m_objCollection.m_objContent.m_strQCTime !="1900-1-1 0:00:00")
                {
                    arrObj[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    arrObj[3] = "";
                }
                
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
                arrObj[4] = "";
            }
            m_objLine21.m_ObjPrintLineInfo = arrObj;

            // m_objLine119, m_objLine120 and m_objLine121 carry the fee amounts in six, seven and
            // seven slots. Each slot is a content field run through the rich-text helper with its
            // XML twin. No arithmetic is done; the amounts print as the helper returns them.
            arrObj = new object[6];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTotalAmt, m_objCollection.m_objMain.m_strTotalAmtXML);
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBedAmt, m_objCollection.m_objMain.m_strBedAmtXML);
                arrObj[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNurseAmt, m_objCollection.m_objMain.m_strNurseAmtXML);
                arrObj[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strWMAmt, m_objCollection.m_objMain.m_strWMAmtXML);
                arrObj[4] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCMFinishedAmt, m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                arrObj[5] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCMSemiFinishedAmt, m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
                arrObj[4] = "";
                arrObj[5] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = arrObj;

            arrObj = new object[7];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strRadiationAmt, m_objCollection.m_objMain.m_strRadiationAmtXML);
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAssayAmt, m_objCollection.m_objMain.m_strAssayAmtXML);
                arrObj[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strO2Amt, m_objCollection.m_objMain.m_strO2AmtXML);
                arrObj[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodAmt, m_objCollection.m_objMain.m_strBloodAmtXML);
                arrObj[4] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTreatmentAmt, m_objCollection.m_objMain.m_strTreatmentAmtXML);
                arrObj[5] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOperationAmt, m_objCollection.m_objMain.m_strOperationAmtXML);
                arrObj[6] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDeliveryChildAmt, m_objCollection.m_objMain.m_strDeliveryChildAmtXML);
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
                arrObj[4] = "";
                arrObj[5] = "";
                arrObj[6] = "";
            }
            m_objLine120.m_ObjPrintLineInfo = arrObj;

            arrObj = new object[7];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strCheckAmt, m_objCollection.m_objMain.m_strCheckAmtXML);
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAnaethesiaAmt, m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                arrObj[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBabyAmt, m_objCollection.m_objMain.m_strBabyAmtXML);
                arrObj[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strAccompanyAmt, m_objCollection.m_objMain.m_strAccompanyAmtXML);
                arrObj[4] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt1, m_objCollection.m_objMain.m_strOtherAmt1XML);
                arrObj[5] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt2, m_objCollection.m_objMain.m_strOtherAmt2XML);
                arrObj[6] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt3, m_objCollection.m_objMain.m_strOtherAmt3XML);
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
                arrObj[4] = "";
                arrObj[5] = "";
                arrObj[6] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = arrObj;

            // m_objLine122a copies the two infection fields as stored, so nulls stay null.
            arrObj = new object[2];
            if (blnHadSave)
            {
                arrObj[0] = m_objCollection.m_objContent.m_strINFECTION;
                arrObj[1] = m_objCollection.m_objContent.m_strINFECTIONPORT;
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
            }
            m_objLine122a.m_ObjPrintLineInfo = arrObj;

            // m_objLine122 holds the death text, the CorpseCheck flag and the death time.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSiWang, m_objCollection.m_objMain.m_strSiWangXML);
                // Only the exact texts "True" and "1" give "1"; anything else, including "true",
                // "0", "" or null, gives "2", because the comparison is case-sensitive. The
                // follow-up, model-case, single-disease and first-case flags below use the same
                // mapping.
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    arrObj[1] = "1";
                }
                else
                {
                    arrObj[1] = "2";
                }
                // The same text sentinel rule applies as for the other dates, but this format
                // keeps the hour and minute after the day.
                if (DateTime.Parse(m_objCollection.m_objContent.m_strSiWangTime) != DateTime.MinValue
                    && m_objCollection.m_objContent.m_strSiWangTime !="1900-1-1 0:00:00")
                {
                    arrObj[2] = DateTime.Parse(m_objCollection.m_objContent.m_strSiWangTime).ToString("yyyy    MM    dd  HH   mm");
                }
                else
                {
                    arrObj[2] = "";
                }
                
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = arrObj;

            // m_objLine123 has four slots: three flags mapped to "1" or "2", and in slot 1 the
            // follow-up period. That period joins the week, month and year texts with semicolons
            // in that order. String concatenation turns a null part into "", so the result always
            // has two semicolons; if the helper returns "2" for weeks and empty text for the
            // others, slot 1 is "2;;".
            arrObj = new object[4];
            if (blnHadSave)
            {
                if (m_objCollection.m_objContent.m_strFollow == "True" || m_objCollection.m_objContent.m_strFollow == "1")
                {
                    arrObj[0] = "1";
                }
                else
                {
                    arrObj[0] = "2";
                }
                //随访周期
                arrObj[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Week, m_objCollection.m_objMain.m_strFollow_WeekXML)
                    + ";" + ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Month, m_objCollection.m_objMain.m_strFollow_MonthXML)
                    + ";" + ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strFollow_Year, m_objCollection.m_objMain.m_strFollow_YearXML);
                if (m_objCollection.m_objContent.m_strModelCase == "True" || m_objCollection.m_objContent.m_strModelCase == "1")
                {
                    arrObj[2] = "1";
                }
                else
                {
                    arrObj[2] = "2";
                }
                if (m_objCollection.m_objContent.m_strSingleDiseaseType == "True" || m_objCollection.m_objContent.m_strSingleDiseaseType == "1")
                {
                    arrObj[3] = "1";
                }
                else
                {
                    arrObj[3] = "2";
                }
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = arrObj;

            // m_objLine123a carries only the first-case flag, mapped like the other flags.
            arrObj = new object[1];
            if (blnHadSave)
            {
                if (m_objCollection.m_objContent.m_strFirstCase == "True" || m_objCollection.m_objContent.m_strFirstCase == "1")
                {
                    arrObj[0] = "1";
                }
                else
                {
                    arrObj[0] = "2";
                }
            }
            else
            {
                arrObj[0] = "";
            }
            m_objLine123a.m_ObjPrintLineInfo = arrObj;

            // m_objLine124 puts the blood type through the rich-text helper and copies the Rh and
            // transfusion fields as stored.
            arrObj = new object[3];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodType, m_objCollection.m_objMain.m_strBloodTypeXML);
                arrObj[1] = m_objCollection.m_objContent.m_strBloodRh;
                arrObj[2] = m_objCollection.m_objContent.m_strBloodTransActoin;
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
            }
            m_objLine124.m_ObjPrintLineInfo = arrObj;

            // m_objLine125 and m_objLine126 call ctlRichTextBox.clsXmlTool.s_strGetRightText
            // instead of ctlRichTextBox.s_strGetRightText, with the same pairs of content field
            // and XML field.
            arrObj = new object[5];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strRBC, m_objCollection.m_objMain.m_strRBCXML);
                arrObj[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strPLT, m_objCollection.m_objMain.m_strPLTXML);
                arrObj[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strPlasm, m_objCollection.m_objMain.m_strPlasmXML);
                arrObj[3] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strWholeBlood, m_objCollection.m_objMain.m_strWholeBloodXML);
                arrObj[4] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOtherBlood, m_objCollection.m_objMain.m_strOtherBloodXML);
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
                arrObj[4] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = arrObj;

            // m_objLine126 takes six content fields, each paired with its XML twin from m_objMain.
            arrObj = new object[6];
            if (blnHadSave)
            {
                arrObj[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strConsultation, m_objCollection.m_objMain.m_strConsultationXML);
                arrObj[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strLongDistanctConsultation, m_objCollection.m_objMain.m_strLongDistanctConsultationXML);
                arrObj[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strTOPLevel, m_objCollection.m_objMain.m_strTOPLevelXML);
                arrObj[3] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelI, m_objCollection.m_objMain.m_strNurseLevelIXML);
                arrObj[4] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelII, m_objCollection.m_objMain.m_strNurseLevelIIXML);
                arrObj[5] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strNurseLevelIII, m_objCollection.m_objMain.m_strNurseLevelIIIXML);
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
                arrObj[2] = "";
                arrObj[3] = "";
                arrObj[4] = "";
                arrObj[5] = "";
            }
            m_objLine126.m_ObjPrintLineInfo = arrObj;

            // m_objLine127 copies two content fields as stored and is the last line this method
            // fills.
            arrObj = new object[2];
            if (blnHadSave)
            {
                arrObj[0] = m_objCollection.m_objContent.m_strICU;
                arrObj[1] = m_objCollection.m_objContent.m_strSpecialNurse;
            }
            else
            {
                arrObj[0] = "";
                arrObj[1] = "";
            }
            m_objLine127.m_ObjPrintLineInfo = arrObj;
        }
        #endregion
    }
}
