/*
 * Fills the print lines of an in-patient record front page before printing. m_mthSetPrintValue
 * first creates a fresh print-line object for each row and passes a fixed, ordered subset of them
 * to a new clsPrintContext. It then builds an object array, or null, for each line's
 * m_ObjPrintLineInfo from m_objPrintInfo, m_objCurrentPatient and m_objCollection. One flag
 * decides for most sections whether record values or empty strings are printed. That flag is set
 * when the in-patient ID is non-empty and the collection and its content exist. Values are
 * reshaped on the way: nulls become "", zero-based option indexes become printed codes, "True"/"1"
 * flags become check marks, dates are reformatted and some amounts are summed. Repeating sections
 * (diagnoses, operations, babies, chemotherapy) become arrays of per-row object arrays.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Emr.Base.Gui;
using System.Windows;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.Doctor.FirstPage.Gui;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.IWcf;
using clsXmlTool = jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病历首页打印工具类
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
    {
        /// <summary>
        /// 设置打印信息
        /// </summary>
        private void m_mthSetPrintValue()
        {
            //创建打印行
            m_objLine1 = new clsPrintLine1();
            // Each call replaces every line object with a new instance. Values assigned by an
            // earlier print therefore live only on the old objects. The objects created here are
            // the ones the later sections fill, and the ones the context below receives.
            m_objLine130 = new clsPrintLine130();
            m_objLine2 = new clsPrintLine2();
            m_objLine131 = new clsPrintLine131();
            m_objLine132 = new clsPrintLine132();
            m_objLine4 = new clsPrintLine4();
            m_objLine3 = new clsPrintLine3();
            m_objLine5 = new clsPrintLine5();
            m_objLine133 = new clsPrintLine133();
            m_objLine6B = new clsPrintLine6B();
            m_objLine6 = new clsPrintLine6();
            m_objLine6a = new clsPrintLine6a();
            m_objLine7 = new clsPrintLine7();
            m_objLine8 = new clsPrintLine8();
            m_objLine8a = new clsPrintLine8a();
            m_objLine8b = new clsPrintLine8b();
            m_objLine10 = new clsPrintLine10();
            m_objLine1111 = new clsPrintLine1111();
            m_objLine3333 = new clsPrintLine3333();
            m_objLine1222 = new clsPrintLine1222();
            m_objLine11 = new clsPrintLine11();
            m_objLine12 = new clsPrintLine12();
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
            // Three line types take a constructor argument: m_strOperation here, m_strBaby for
            // m_objLine107 and m_strChemotherapy for m_objLine117. Whatever those fields hold at
            // this moment is what the constructors get, because nothing later in this method
            // passes them again.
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
            m_objLine110A = new clsPrintLine110A();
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
            m_objLine128 = new clsPrintLine128();
            m_objLine129 = new clsPrintLine129();
            m_objLine138 = new clsPrintLine138();

            //将创建的各个行类型放到打印表类型中
            m_objPrintContext = new clsPrintContext(
                    m_objLine1,
                    m_objLine130,
                    m_objLine2,
                    m_objLine131,
                    m_objLine132,
                    m_objLine4,
                    m_objLine3,
                    m_objLine5,
                    m_objLine133,
                    m_objLine6,
                    m_objLine6a,
                    m_objLine7,
                    m_objLine8,
                    m_objLine8a,
                    m_objLine8b,
                    m_objLine10,
                    m_objLine1111,
                    m_objLine3333,
                    m_objLine1222,
                    m_objLine11,
                    m_objLine12,
                    m_objLine13,
                    m_objLine15,
                    m_objLine14,
                    m_objLine16,
                    m_objLine124,
                    m_objLine19,
                    m_objLine20,
                    m_objLine21,
                    m_objLine100,
                    m_objLine101,
                    m_objLine102,
                    m_objLine134,
                    m_objLine135,
                    m_objLine136,
                    m_objLine137,
                    m_objLine110,
                    m_objLine110A,
                    m_objLine115,
                    m_objLine116,
                    m_objLine117,
                    m_objLine118,
                    m_objLine119,
                    m_objLine139,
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
                    m_objLine128,
                    m_objLine129,
                    m_objLine138);
            // The argument list above fixes which lines the context holds and in what order. A new
            // line type therefore has to be created above and also placed in that list at the
            // right position. The first-print time is copied from m_objPrintInfo, so that object
            // must already be loaded when this method runs.
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;


            //判断病历是否有内容
            bool m_blnHasContent = false;
            // m_blnHasContent gates most sections below. When it is false, a line gets empty
            // strings or null instead of record values. The test does not look at
            // m_objCollection.m_objMain, yet many sections read XML from it next to m_objContent,
            // so both must be present together. A null m_strInPatentID is not equal to "" and
            // passes this test.
            if (m_objPrintInfo.m_strInPatentID != "" &&
                m_objCollection != null &&
                m_objCollection.m_objContent != null)
            {
                m_blnHasContent = true;
            }

            // m_objLineObject is reused. Each section assigns a new array to it and hands that
            // array to one line, so a line keeps its own reference after the variable moves on.
            // m_objObjectArr likewise holds one row at a time in the repeating sections.
            object[] m_objLineObject = null;
            object[] m_objObjectArr = null;
            #region 打印行1



            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    m_objLineObject[0] = m_objCollection.m_objContent.m_strBirthPlace;
                }
            }
            else
            {
                m_objLineObject[0] = "";
            }
            // The patient-based lines depend only on a non-empty in-patient ID, not on
            // m_blnHasContent. They still print the patient when the collection is empty. Without
            // an ID all seven lines, including m_objLine2, are set to null.
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLineObject[1] = m_objCurrentPatient;
                m_objLine2.m_ObjPrintLineInfo = m_objLineObject;
                m_objLine3.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine4.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine5.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine131.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine132.m_ObjPrintLineInfo = m_objCurrentPatient;
            }
            else
            {
                m_objLine1.m_ObjPrintLineInfo = null;
                m_objLine2.m_ObjPrintLineInfo = null;
                m_objLine3.m_ObjPrintLineInfo = null;
                m_objLine4.m_ObjPrintLineInfo = null;
                m_objLine5.m_ObjPrintLineInfo = null;
                m_objLine131.m_ObjPrintLineInfo = null;
                m_objLine132.m_ObjPrintLineInfo = null;
            }


            // Element 0 turns the stored m_strInHosWaySeq index into the printed code: "0"→"1",
            // "1"→"2", "2"→"3", "3"→"9". Any other text prints blank. That includes null, which is
            // not equal to "", so it enters the switch and falls to the default case.
            m_objLineObject = new object[2];
            if (m_blnHasContent && m_objCollection.m_objContent.m_strInHosWaySeq != "")
            {
                switch (m_objCollection.m_objContent.m_strInHosWaySeq)
                {
                    case "0":
                        m_objLineObject[0] = "1";
                        break;
                    case "1":
                        m_objLineObject[0] = "2";
                        break;
                    case "2":
                        m_objLineObject[0] = "3";
                        break;
                    case "3":
                        m_objLineObject[0] = "9";
                        break;
                    default:
                        m_objLineObject[0] = "";
                        break;
                }
            }
            else
                m_objLineObject[0] = "";

            // Element 1 is copied as stored, so a null m_strFenvelioLiaoLeiBie reaches
            // m_objLine133 as null, not as "".
            if (m_blnHasContent)
            {
                m_objLineObject[1] = m_objCollection.m_objContent.m_strFenvelioLiaoLeiBie;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine133.m_ObjPrintLineInfo = m_objLineObject;

            m_objLineObject = new object[2];
            if (m_blnHasContent && m_objCollection.m_objContent.m_strNewBornWeight != "")
            {
                m_objLineObject[0] = (Convert.ToDouble(m_objCollection.m_objContent.m_strNewBornWeight) * 1000).ToString();
            }
            else
            {
                m_objLineObject[0] = "";
            }
            if (m_blnHasContent && m_objCollection.m_objContent.m_strNewBornInHosWeight != "")
            {
                // The second weight goes through decimal and Convert.ToInt32. That call rounds to
                // the nearest whole number, sending exact halves to the even neighbour. So
                // "3.2505" becomes 3250.5 and prints "3250", while "3.2515" becomes 3251.5 and
                // prints "3252". A null string again yields "0".
                m_objLineObject[1] = Convert.ToInt32((Convert.ToDecimal(m_objCollection.m_objContent.m_strNewBornInHosWeight) * 1000)).ToString();
            }
            else
            {
                m_objLineObject[1] = "";
            }
            m_objLine130.m_ObjPrintLineInfo = m_objLineObject;

            m_objLineObject = new object[4];
            // This block requires an ID and a non-MinValue m_dtmInPatientDate, but the date it
            // prints is m_dtmHISInPatientDate. That date prints blank when it equals MinValue or
            // exactly midnight of 1900-01-01. The format puts four spaces after the year, four
            // after the month and three after the day before the two-digit 24-hour hour.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                {
                    m_objLineObject[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    m_objLineObject[0] = "";
                }
                m_objLineObject[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                m_objLineObject[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                // Element 3 is copied without the null check that elements 1 and 2 get, so a null
                // m_strChangeDept stays null here.
                m_objLineObject[3] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = m_objLineObject;
            // m_objLine6a receives only the transfer department, under the same ID and
            // admission-date test as m_objLine6.
            m_objLineObject = new object[1];
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                m_objLineObject[0] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                m_objLineObject[0] = "";
            }
            m_objLine6a.m_ObjPrintLineInfo = m_objLineObject;

            m_objLineObject = new object[4];
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                DateTime m_dtmOutHjalririaDate;
                // Reading the discharge date is wrapped in try/catch. Any exception from the
                // property falls back to 1900-01-01, which then prints only if
                // m_dtmHISInPatientDate is earlier still, such as an unset MinValue.
                try
                {
                    m_dtmOutHjalririaDate = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    m_dtmOutHjalririaDate = DateTime.Parse("1900-1-1");
                }

                // Discharge date, section and room print only when discharge is strictly later
                // than m_dtmHISInPatientDate. An equal or earlier value, such as an unset
                // DateTime.MinValue, blanks all three. The day count in element 3 is printed in
                // either case, with null turned into "".
                if (m_dtmOutHjalririaDate > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    m_objLineObject[0] = m_dtmOutHjalririaDate.ToString("yyyy    MM    dd   HH");
                    m_objLineObject[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    m_objLineObject[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    m_objLineObject[0] = "";
                    m_objLineObject[1] = "";
                    m_objLineObject[2] = "";
                }
                m_objLineObject[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = m_objLineObject;

            #endregion

            #region 打印行2
            // Each rich-text field is passed as its stored plain text plus the matching XML from
            // m_objMain to ctlRichTextBox.s_strGetRightText, and the returned string is printed.
            // The ICD codes and doctor name beside them are copied with null turned into "".
            m_objLineObject = new object[5];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosiszhong, m_objCollection.m_objMain.m_strDiagnosiszhongXML);
                if (m_objCollection.m_objMain.m_strMZZYICD10 == null)
                {
                    m_objLineObject[1] = "";
                }
                else
                {
                    m_objLineObject[1] = m_objCollection.m_objMain.m_strMZZYICD10;
                }
                m_objLineObject[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, m_objCollection.m_objMain.m_strDiagnosisXML);
                if (m_objCollection.m_objMain.m_strMZICD10 == null)
                {
                    m_objLineObject[3] = "";
                }
                else
                {
                    m_objLineObject[3] = m_objCollection.m_objMain.m_strMZICD10;
                }
                if (m_objCollection.m_objContent.m_strDoctorName == null)
                {
                    m_objLineObject[4] = "";
                }
                else
                {
                    m_objLineObject[4] = m_objCollection.m_objContent.m_strDoctorName;
                }
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
            }
            m_objLine8.m_ObjPrintLineInfo = m_objLineObject;
            // m_objLine8a and m_objLine8b get their five values with no null checks. A null field
            // therefore reaches the line as null rather than "", unlike the no-content branch.
            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = m_objCollection.m_objContent.m_strSSLC;
                m_objLineObject[1] = m_objCollection.m_objContent.m_strZYZJ;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine8a.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = m_objCollection.m_objContent.m_strZYSB;
                m_objLineObject[1] = m_objCollection.m_objContent.m_strZYJS;
                m_objLineObject[2] = m_objCollection.m_objContent.m_strBZSH;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine8b.m_ObjPrintLineInfo = m_objLineObject;

            // m_objLine10 is always given null, whatever the record holds.
            m_objLine10.m_ObjPrintLineInfo = null;

            // m_strMainZHUSeqIn holds a zero-based option index that is printed one-based: "0"→"1"
            // through "3"→"4". "-1" and any other value print blank. The same mapping is repeated
            // for m_strMainZHongSeqIn and m_strMainInStateSeq below.
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosisZhong, m_objCollection.m_objMain.m_strMainDiagnosisZhongXML);
                if (m_objCollection.m_objContent.m_strMainZHUSeqIn != "-1")
                {
                    switch (m_objCollection.m_objContent.m_strMainZHUSeqIn)
                    {
                        case "0":
                            m_objLineObject[1] = "1";

                            break;
                        case "1":
                            m_objLineObject[1] = "2";

                            break;
                        case "2":
                            m_objLineObject[1] = "3";

                            break;
                        case "3":
                            m_objLineObject[1] = "4";

                            break;
                        default:
                            m_objLineObject[1] = "";

                            break;
                    }
                }
                else
                {
                    m_objLineObject[1] = "";
                }
                // This row's ICD code is read from m_objMain, not m_objContent, and is copied
                // without a null check.
                m_objLineObject[2] = m_objCollection.m_objMain.m_strMAINICD10Zhong;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine1111.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                // Same shape as m_objLine1111: rich-text diagnosis, one-based option code, then
                // m_strZhuZhengICD copied as stored.
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZhuZheng, m_objCollection.m_objMain.m_strZhuZhengXML);
                if (m_objCollection.m_objContent.m_strMainZHongSeqIn != "-1")
                {
                    switch (m_objCollection.m_objContent.m_strMainZHongSeqIn)
                    {
                        case "0":
                            m_objLineObject[1] = "1";

                            break;
                        case "1":
                            m_objLineObject[1] = "2";

                            break;
                        case "2":
                            m_objLineObject[1] = "3";

                            break;
                        case "3":
                            m_objLineObject[1] = "4";

                            break;
                        default:
                            m_objLineObject[1] = "";

                            break;
                    }
                }
                else
                {
                    m_objLineObject[1] = "";
                }
                m_objLineObject[2] = m_objCollection.m_objContent.m_strZhuZhengICD;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine3333.m_ObjPrintLineInfo = m_objLineObject;

            // Diagnosis rows whose m_strDIAGNOSISTYPE is "5" go to m_objLine1222 as [text, result,
            // ICD] arrays. With content but no rows of that type, the line gets an empty array
            // rather than null. m_strRESULT prints one higher than stored, so "0"→"1" and "2"→"3".
            // Convert.ToInt32 turns null into 0, printed "1", and throws on non-numeric text.
            if (!m_blnHasContent || m_objCollection.m_objDiagnosisArr == null || m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
                m_objLine1222.m_ObjPrintLineInfo = null;
            }
            else if (m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                List<object> m_objList = new List<object>();
                for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                {
                    if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "5")
                    {
                        m_objObjectArr = new object[3];
                        m_objObjectArr[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                        m_objObjectArr[1] = (Convert.ToInt32(m_objCollection.m_objDiagnosisArr[i].m_strRESULT) + 1).ToString();
                        m_objObjectArr[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                        m_objList.Add(m_objObjectArr);
                    }
                }
                m_objLineObject = m_objList.ToArray();
                m_objLine1222.m_ObjPrintLineInfo = m_objLineObject;
            }


            // m_objLine11 gets a four-element array, but only elements 0 to 2 are ever filled.
            // Element 3 stays null in both branches.
            m_objLineObject = new object[4];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
                if (m_objCollection.m_objContent.m_strMainInStateSeq != "-1")
                {
                    switch (m_objCollection.m_objContent.m_strMainInStateSeq)
                    {
                        case "0":
                            m_objLineObject[1] = "1";

                            break;
                        case "1":
                            m_objLineObject[1] = "2";

                            break;
                        case "2":
                            m_objLineObject[1] = "3";

                            break;
                        case "3":
                            m_objLineObject[1] = "4";

                            break;
                        default:
                            m_objLineObject[1] = "";

                            break;
                    }
                }
                else
                {
                    m_objLineObject[1] = "";
                }
                m_objLineObject[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine11.m_ObjPrintLineInfo = m_objLineObject;


            // This uses the same filter as m_objLine1222, but for diagnosis type "3", and sends
            // the rows to m_objLine12. Both lists are drawn from the one m_objDiagnosisArr, and a
            // row can land in at most one of them since it has a single type.
            if (!m_blnHasContent || m_objCollection.m_objDiagnosisArr == null || m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
                m_objLine12.m_ObjPrintLineInfo = null;
            }
            else if (m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                List<object> m_objList = new List<object>();
                for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                {
                    if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                    {
                        m_objObjectArr = new object[3];
                        m_objObjectArr[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                        m_objObjectArr[1] = (Convert.ToInt32(m_objCollection.m_objDiagnosisArr[i].m_strRESULT) + 1).ToString();
                        m_objObjectArr[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                        m_objList.Add(m_objObjectArr);
                    }
                }
                m_objLineObject = m_objList.ToArray();
                m_objLine12.m_ObjPrintLineInfo = m_objLineObject;
            }
            // These three values are copied with null turned into "", so m_objLine13 never
            // receives a null element.
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = (m_objCollection.m_objContent.m_strINHJALRIRIATYPE == null ? "" : m_objCollection.m_objContent.m_strINHJALRIRIATYPE);
                m_objLineObject[1] = (m_objCollection.m_objContent.m_strSalveTimes == null ? "" : m_objCollection.m_objContent.m_strSalveTimes);
                m_objLineObject[2] = (m_objCollection.m_objContent.m_strSalveSuccess == null ? "" : m_objCollection.m_objContent.m_strSalveSuccess);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine13.m_ObjPrintLineInfo = m_objLineObject;
            // The pathology row combines one rich-text diagnosis with five fields copied as
            // stored, so any of those five can reach m_objLine14 as null.
            m_objLineObject = new object[6];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis, m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
                m_objLineObject[1] = m_objCollection.m_objContent.m_strICDofPathologicalDiagn;
                m_objLineObject[2] = m_objCollection.m_objContent.m_strBingLiHao;
                m_objLineObject[3] = m_objCollection.m_objContent.m_strAccordWithOutHjalririaZhong;
                m_objLineObject[4] = m_objCollection.m_objContent.m_strAccordWithOutHjalriria;
                m_objLineObject[5] = m_objCollection.m_objContent.m_strAccordClinicWithPathology;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
                m_objLineObject[5] = "";
            }
            m_objLine14.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                // Both values pass through the rich-text helper with their XML from m_objMain, and
                // with no content both are blank.
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, m_objCollection.m_objMain.m_strScacheSourceXML);
                m_objLineObject[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZDSS10, m_objCollection.m_objMain.m_strZDSS10XML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML);
                // m_strCorpseCheck accepts either boolean text or a digit. "True" or "1" prints
                // "1", and "False" or "0" prints "2". Anything else, including null or "", prints
                // "-1" rather than blank.
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    m_objLineObject[1] = "1";
                }
                else if (m_objCollection.m_objContent.m_strCorpseCheck == "False" || m_objCollection.m_objContent.m_strCorpseCheck == "0")
                {
                    m_objLineObject[1] = "2";
                }
                else
                {
                    m_objLineObject[1] = "-1";
                }

            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = m_objLineObject;
            // Each signer slot is tested on one field and printed from its companion name field.
            // For example, when m_strDirectorDt is null or empty the slot is blank. Otherwise
            // m_strDirectorDtName is printed, even if that name itself is null.
            m_objLineObject = new object[4];
            if (m_blnHasContent)
            {
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    m_objLineObject[0] = "";
                }
                else
                {
                    m_objLineObject[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    m_objLineObject[1] = "";
                }
                else
                {
                    m_objLineObject[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    m_objLineObject[2] = "";
                }
                else
                {
                    m_objLineObject[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    m_objLineObject[3] = "";
                }
                else
                {
                    m_objLineObject[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
            }
            m_objLine19.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[4];
            if (m_blnHasContent)
            {
                // The first slot tests and prints the same m_strRespNurseName field. The other
                // three follow m_objLine19's pattern of testing one field and printing its name
                // field.
                if (m_objCollection.m_objContent.m_strRespNurseName == null || m_objCollection.m_objContent.m_strRespNurseName == "")
                {
                    m_objLineObject[0] = "";
                }
                else
                {
                    m_objLineObject[0] = m_objCollection.m_objContent.m_strRespNurseName;
                }
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    m_objLineObject[1] = "";
                }
                else
                {
                    m_objLineObject[1] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    m_objLineObject[2] = "";
                }
                else
                {
                    m_objLineObject[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    m_objLineObject[3] = "";
                }
                else
                {
                    m_objLineObject[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
            }
            m_objLine20.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[4];
            if (m_blnHasContent)
            {
                // m_strQuality holds a zero-based grade: parsed "0" prints 1 and "2" prints 3.
                // Unparseable text, null included, and negative numbers print blank. The printed
                // value is an int object, not a string.
                int m_intQuality = -1;
                if (int.TryParse(m_objCollection.m_objContent.m_strQuality, out m_intQuality))
                {
                    if (m_intQuality >= 0)
                    {
                        m_objLineObject[0] = m_intQuality + 1;
                    }
                    else
                    {
                        m_objLineObject[0] = "";
                    }
                }
                else
                {
                    m_objLineObject[0] = "";
                }
                // The QC doctor and QC nurse slots use the same pattern: blank when the tested
                // field is null or empty, otherwise its name field.
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    m_objLineObject[1] = "";
                }
                else
                {
                    m_objLineObject[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    m_objLineObject[2] = "";
                }
                else
                {
                    m_objLineObject[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // Null or empty text prints blank; DateTime.Parse throws for unparseable text. The
                // 1900 placeholder is caught by its exact stored text "1900-1-1 0:00:00";
                // DateTime.MinValue is caught after parsing.
                if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    // The QC time is parsed a second time and written as year, month and day
                    // separated by runs of spaces, with two trailing spaces.
                    m_objLineObject[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    m_objLineObject[3] = "";
                }

            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
            }
            m_objLine21.m_ObjPrintLineInfo = m_objLineObject;
            #endregion

            #region 打印行8(手术)

            // Each operation becomes an 11-element row: ID, date, name, operator, two assistants,
            // anaesthesia mode, cut level, anaesthetist, operation level and
            // m_strOpreationElective. With no content or no operations, m_objLine102 is null.
            if (!m_blnHasContent||m_objCollection.m_objOperationArr == null || m_objCollection.m_objOperationArr.Length <= 0)
            {
                m_objLine102.m_ObjPrintLineInfo = null;
            }
            else
            {
                m_objLineObject = new object[m_objCollection.m_objOperationArr.Length];
                for (int k = 0; k < m_objCollection.m_objOperationArr.Length; k++)
                {
                    m_objObjectArr = new object[11];
                    m_objObjectArr[0] = m_objCollection.m_objOperationArr[k].m_strOperationID;
                    // The stored date text is parsed with DateTime.Parse and printed as
                    // yyyy-MM-dd. Null or unparseable text throws and stops the whole method.
                    m_objObjectArr[1] = DateTime.Parse(m_objCollection.m_objOperationArr[k].m_strOperationDate).ToString("yyyy-MM-dd");
                    m_objObjectArr[2] = m_objCollection.m_objOperationArr[k].m_strOperationName;
                    m_objObjectArr[3] = m_objCollection.m_objOperationArr[k].m_strOperatorName;
                    m_objObjectArr[4] = m_objCollection.m_objOperationArr[k].m_strAssistant1Name;
                    m_objObjectArr[5] = m_objCollection.m_objOperationArr[k].m_strAssistant2Name;
                    // The anaesthesia mode name is printed only when both its ID and its name are
                    // non-null.
                    if (m_objCollection.m_objOperationArr[k].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[k].m_strAanaesthesiaModeName == null)
                    {
                        m_objObjectArr[6] = "";
                    }
                    else
                    {
                        m_objObjectArr[6] = m_objCollection.m_objOperationArr[k].m_strAanaesthesiaModeName;
                    }
                    m_objObjectArr[7] = m_objCollection.m_objOperationArr[k].m_strCutLevel;
                    m_objObjectArr[8] = m_objCollection.m_objOperationArr[k].m_strAnaesthetistName;
                    m_objObjectArr[9] = m_objCollection.m_objOperationArr[k].m_strOperationLevel;
                    m_objObjectArr[10] = m_objCollection.m_objOperationArr[k].m_strOpreationElective;
                    // After a row is filled, any null cell is replaced by "", so no cell of an
                    // operation row reaches m_objLine102 as null.
                    for (int j = 0; j < 11; j++)
                    {
                        if (m_objObjectArr[j] == null)
                        {
                            m_objObjectArr[j] = "";
                        }
                    }
                    m_objLineObject[k] = m_objObjectArr;
                }
                m_objLine102.m_ObjPrintLineInfo = m_objLineObject;
            }
            #endregion
            #region 打印行10
            // m_strOutWaySeq and m_strReceptHosName are copied as stored, nulls included.
            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = m_objCollection.m_objContent.m_strOutWaySeq;
                m_objLineObject[1] = m_objCollection.m_objContent.m_strReceptHosName;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine134.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                // The flag in element 0 depends on whether m_strReasonIn31 has text: null or empty
                // gives 1, and any text gives 2. The reason itself follows in element 1. The flag
                // is an int here, while the no-content branch stores strings.
                if (string.IsNullOrEmpty(m_objCollection.m_objContent.m_strReasonIn31))
                {
                    m_objLineObject[0] = 1;

                }
                else
                {
                    m_objLineObject[0] = 2;
                }
                m_objLineObject[1] = m_objCollection.m_objContent.m_strReasonIn31;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine136.m_ObjPrintLineInfo = m_objLineObject;
            // The six m_strInhos and m_strOuthos day, hour and minute fields are copied as stored.
            // This array goes to m_objLine137 just after the region marker below. It is still what
            // m_objLineObject holds when the record has no babies.
            m_objLineObject = new object[6];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = m_objCollection.m_objContent.m_strInhosDay;
                m_objLineObject[1] = m_objCollection.m_objContent.m_strInhosHour;
                m_objLineObject[2] = m_objCollection.m_objContent.m_strInhosMin;
                m_objLineObject[3] = m_objCollection.m_objContent.m_strOuthosDay;
                m_objLineObject[4] = m_objCollection.m_objContent.m_strOuthosHour;
                m_objLineObject[5] = m_objCollection.m_objContent.m_strOuthosMin;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
                m_objLineObject[5] = "";
            }
            #endregion
            #region 陪伴者家属
            m_objLine137.m_ObjPrintLineInfo = m_objLineObject;
            // With no content or no babies, only m_objLine109 is set to null. m_objLine103 to
            // m_objLine108 keep whatever their newly created objects hold. Otherwise each baby
            // becomes an 18-element row.
            if (!m_blnHasContent|| m_objCollection.m_objBabyArr == null || m_objCollection.m_objBabyArr.Length <= 0)
            {
                m_objLine109.m_ObjPrintLineInfo = null;
            }
            else
            {
                m_objLineObject = new object[m_objCollection.m_objBabyArr.Length];
                for (int i = 0; i < m_objCollection.m_objBabyArr.Length; i++)
                {
                    m_objObjectArr = new object[18];
                    m_objObjectArr[0] = m_objCollection.m_objBabyArr[i].m_strSeqID;
                    // Each yes/no field prints a check mark when it is "True" or "1", and every
                    // other value, null included, prints blank. Sequence ID, weight, infection and
                    // rescue fields are copied as stored.
                    if (m_objCollection.m_objBabyArr[i].m_strMale == "True" || m_objCollection.m_objBabyArr[i].m_strMale == "1")
                    {
                        m_objObjectArr[1] = "√";
                    }
                    else
                    {
                        m_objObjectArr[1] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strFemale == "True" || m_objCollection.m_objBabyArr[i].m_strFemale == "1")
                    {
                        m_objObjectArr[2] = "√";
                    }
                    else
                    {
                        m_objObjectArr[2] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True" || m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1")
                    {
                        m_objObjectArr[3] = "√";
                    }
                    else
                    {
                        m_objObjectArr[3] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strDieBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieBorn == "1")
                    {
                        m_objObjectArr[4] = "√";
                    }
                    else
                    {
                        m_objObjectArr[4] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1")
                    {
                        m_objObjectArr[5] = "√";
                    }
                    else
                    {
                        m_objObjectArr[5] = "";
                    }
                    m_objObjectArr[6] = m_objCollection.m_objBabyArr[i].m_strWeight;
                    if (m_objCollection.m_objBabyArr[i].m_strDie == "True" || m_objCollection.m_objBabyArr[i].m_strDie == "1")
                    {
                        m_objObjectArr[7] = "√";
                    }
                    else
                    {
                        m_objObjectArr[7] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True" || m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1")
                    {
                        m_objObjectArr[8] = "√";
                    }
                    else
                    {
                        m_objObjectArr[8] = "";
                    }

                    if (m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True" || m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1")
                    {
                        m_objObjectArr[9] = "√";
                    }
                    else
                    {
                        m_objObjectArr[9] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True" || m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1")
                    {
                        m_objObjectArr[10] = "√";
                    }
                    else
                    {
                        m_objObjectArr[10] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "1")
                    {
                        m_objObjectArr[11] = "√";
                    }
                    else
                    {
                        m_objObjectArr[11] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "1")
                    {
                        m_objObjectArr[12] = "√";
                    }
                    else
                    {
                        m_objObjectArr[12] = "";
                    }
                    m_objObjectArr[13] = m_objCollection.m_objBabyArr[i].m_strInfectionTimes;
                    m_objObjectArr[14] = m_objCollection.m_objBabyArr[i].m_strInfectionName;
                    m_objObjectArr[15] = m_objCollection.m_objBabyArr[i].m_strICD10;
                    m_objObjectArr[16] = m_objCollection.m_objBabyArr[i].m_strSalveTimes;
                    m_objObjectArr[17] = m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;
                    m_objLineObject[i] = m_objObjectArr;

                }
                // One array object is assigned to m_objLine103 through m_objLine109. All seven
                // lines read the same rows and share that array.
                m_objLine103.m_ObjPrintLineInfo = m_objLineObject;
                m_objLine104.m_ObjPrintLineInfo = m_objLineObject;
                m_objLine105.m_ObjPrintLineInfo = m_objLineObject;
                m_objLine106.m_ObjPrintLineInfo = m_objLineObject;
                m_objLine107.m_ObjPrintLineInfo = m_objLineObject;
                m_objLine108.m_ObjPrintLineInfo = m_objLineObject;
                m_objLine109.m_ObjPrintLineInfo = m_objLineObject;
            }
            // && binds tighter than ||, so with content m_objLine110 gets whatever m_objLineObject
            // holds here, unless its first two elements both print "-1". With babies that is the
            // array of baby rows, whose elements are object arrays and never print "-1". Without
            // babies it is still the six-element stay-time array, and a null first element there
            // makes ToString throw.
            if (!m_blnHasContent|| m_objLineObject[0].ToString() == "-1" && m_objLineObject[1].ToString() == "-1")
            {
                m_objLine110.m_ObjPrintLineInfo = null;
            }
            else
            {
                m_objLine110.m_ObjPrintLineInfo = m_objLineObject;
            }
            // These five content fields are copied with null turned into "".
            m_objLineObject = new object[5];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = (m_objCollection.m_objContent.m_strTumor == null ? "" : m_objCollection.m_objContent.m_strTumor);
                m_objLineObject[1] = (m_objCollection.m_objContent.m_strT == null ? "" : m_objCollection.m_objContent.m_strT);
                m_objLineObject[2] = (m_objCollection.m_objContent.m_strN == null ? "" : m_objCollection.m_objContent.m_strN);
                m_objLineObject[3] = (m_objCollection.m_objContent.m_strM == null ? "" : m_objCollection.m_objContent.m_strM);
                m_objLineObject[4] = (m_objCollection.m_objContent.m_strInstallments == null ? "" : m_objCollection.m_objContent.m_strInstallments);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
            }
            m_objLine110A.m_ObjPrintLineInfo = m_objLineObject;
            // The two sequence values are copied as stored. The four m_strRT flags become check
            // marks on "True" or "1" and are blank otherwise.
            m_objLineObject = new object[6];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = m_objCollection.m_objContent.m_strRTModeSeq;
                m_objLineObject[1] = m_objCollection.m_objContent.m_strRTRuleSeq;
                if (m_objCollection.m_objContent.m_strRTCo == "True" || m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    m_objLineObject[2] = "√";
                }
                else
                {
                    m_objLineObject[2] = "";
                }

                if (m_objCollection.m_objContent.m_strRTAccelerator == "True" || m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    m_objLineObject[3] = "√";
                }
                else
                {
                    m_objLineObject[3] = "";
                }
                if (m_objCollection.m_objContent.m_strRTX_Ray == "True" || m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    m_objLineObject[4] = "√";
                }
                else
                {
                    m_objLineObject[4] = "";
                }
                if (m_objCollection.m_objContent.m_strRTLacuna == "True" || m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    m_objLineObject[5] = "√";
                }
                else
                {
                    m_objLineObject[5] = "";
                }
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
                m_objLineObject[5] = "";
            }
            m_objLine111.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[5];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                m_objLineObject[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseGy, m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                m_objLineObject[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseTimes, m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                m_objLineObject[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseDays, m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                // Element 4 joins the begin and end dates into one string. A begin date whose text
                // is exactly "1900-01-01 00:00:00" becomes a run of spaces. Otherwise it is parsed
                // and written as "yy   MM   dd     ", 17 characters wide. The end date prints ""
                // for the same text, or the 15-character "yy   MM   dd   ". The test is on exact
                // text, so "1900-1-1" parses and prints as "00   01   01".
                m_objLineObject[4] = (m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00" ?
                       "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     "))
                    + (m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ?
                    "" : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
            }
            m_objLine112.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[5];
            if (m_blnHasContent)
            {
                // Same layout as m_objLine112, applied to the m_strLymph fields. It includes the
                // exact-text 1900 test and the joined date string in element 4.
                m_objLineObject[0] = m_objCollection.m_objContent.m_strLymphSeq;
                m_objLineObject[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphGy, m_objCollection.m_objMain.m_strLymphGyXML);
                m_objLineObject[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphTimes, m_objCollection.m_objMain.m_strLymphTimesXML);
                m_objLineObject[3] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphDays, m_objCollection.m_objMain.m_strLymphDaysXML);
                m_objLineObject[4] = (m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00" ?
                       "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     "))
                    + (m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ?
                    "" : DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
            }
            m_objLine113.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[4];
            if (m_blnHasContent)
            {
                // Same as the two blocks above, but with no sequence field, so the joined dates
                // sit in element 3 of a four-element array.
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisGy, m_objCollection.m_objMain.m_strMetastasisGyXML);
                m_objLineObject[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisTimes, m_objCollection.m_objMain.m_strMetastasisTimesXML);
                m_objLineObject[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisDays, m_objCollection.m_objMain.m_strMetastasisDaysXML);
                m_objLineObject[3] = (m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00" ?
                            "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     "))
                         + (m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ?
                         "" : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
            }
            m_objLine114.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[1];
            if (m_blnHasContent)
            {
                // A null m_strChemotherapyModeSeq prints blank; any other value is copied
                // unchanged.
                m_objLineObject[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq == null ? "" : m_objCollection.m_objContent.m_strChemotherapyModeSeq;
            }
            else
            {
                m_objLineObject[0] = "";
            }
            m_objLine115.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[6];
            if (m_blnHasContent)
            {
                // Each of the six sites prints its own fixed code, 1 to 6, unless the stored value
                // is exactly "0". Null and "" are not "0", so they also print the code. For
                // example, a null m_strChemotherapyThorax prints "3".
                m_objLineObject[0] = m_objCollection.m_objContent.m_strChemotherapyWholeBody != "0" ? "1" : "";
                m_objLineObject[1] = m_objCollection.m_objContent.m_strChemotherapyIntubate != "0" ? "2" : "";
                m_objLineObject[2] = m_objCollection.m_objContent.m_strChemotherapyThorax != "0" ? "3" : "";
                m_objLineObject[3] = m_objCollection.m_objContent.m_strChemotherapyAbdomen != "0" ? "4" : "";
                m_objLineObject[4] = m_objCollection.m_objContent.m_strChemotherapySpinal != "0" ? "5" : "";
                m_objLineObject[5] = m_objCollection.m_objContent.m_strChemotherapyOther != "0" ? "6" : "";
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
                m_objLineObject[5] = "";
            }
            m_objLine116.m_ObjPrintLineInfo = m_objLineObject;
            // Chemotherapy rows go to m_objLine118. With no content or no rows the line is null.
            // Without content, m_objLine110 is set to null again, as the baby section already did.
            if (!m_blnHasContent ||m_objCollection.m_objChemotherapyArr == null || m_objCollection.m_objChemotherapyArr.Length <= 0)
            {
                m_objLine118.m_ObjPrintLineInfo = null;
                if (!m_blnHasContent) m_objLine110.m_ObjPrintLineInfo = null;
            }
            else if (m_objCollection.m_objChemotherapyArr.Length > 0)
            {
                m_objLineObject = new object[m_objCollection.m_objChemotherapyArr.Length];
                for (int i = 0; i < m_objCollection.m_objChemotherapyArr.Length; i++)
                {
                    m_objObjectArr = new object[4];
                    // Each row holds the date reprinted as yyyy-MM-dd, the medicine name, the
                    // period and an effect code. DateTime.Parse throws on null or unparseable date
                    // text.
                    m_objObjectArr[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString("yyyy-MM-dd");
                    m_objObjectArr[1] = m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                    m_objObjectArr[2] = m_objCollection.m_objChemotherapyArr[i].m_strPeriod;
                    // The effect code comes from the first flag that is "True" or "1", checked in
                    // the order CR, PR, S, P, NA and printed as "3" to "7". If none is set,
                    // element 3 stays null. For example, CR "0" and PR "1" give "4" even when S is
                    // also "1".
                    if (m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1")
                    {
                        m_objObjectArr[3] = "3";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1")
                    {
                        m_objObjectArr[3] = "4";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1")
                    {
                        m_objObjectArr[3] = "5";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1")
                    {
                        m_objObjectArr[3] = "6";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1")
                    {
                        m_objObjectArr[3] = "7";
                    }
                    m_objLineObject[i] = m_objObjectArr;

                }
                m_objLine118.m_ObjPrintLineInfo = m_objLineObject;
            }

            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                // m_strTotalAmt and m_strSelfamt go through the rich-text helper with their XML
                // from m_objMain, like the diagnosis fields.
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTotalAmt, m_objCollection.m_objMain.m_strTotalAmtXML);
                m_objLineObject[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSelfamt, m_objCollection.m_objMain.m_strSelfamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[6];
            if (m_blnHasContent)
            {
                // Unlike most lines, these six amounts print "0" for null rather than blank. Empty
                // text is still copied as "".
                m_objLineObject[0] = m_objCollection.m_objContent.m_strNormalServamt == null ? "0" : m_objCollection.m_objContent.m_strNormalServamt;
                m_objLineObject[1] = m_objCollection.m_objContent.m_strZYBZLamt == null ? "0" : m_objCollection.m_objContent.m_strZYBZLamt;
                m_objLineObject[2] = m_objCollection.m_objContent.m_strZYBZLZHZamt == null ? "0" : m_objCollection.m_objContent.m_strZYBZLZHZamt;
                m_objLineObject[3] = m_objCollection.m_objContent.m_strNormalOpratamt == null ? "0" : m_objCollection.m_objContent.m_strNormalOpratamt;
                m_objLineObject[4] = m_objCollection.m_objContent.m_strNurseAmt == null ? "0" : m_objCollection.m_objContent.m_strNurseAmt;
                m_objLineObject[5] = m_objCollection.m_objContent.m_strOtherAmt1 == null ? "0" : m_objCollection.m_objContent.m_strOtherAmt1;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
                m_objLineObject[5] = "";
            }
            m_objLine139.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                // m_strbinglizdamt, m_strlabzdamt and m_strimagezdamt each pass with their XML to
                // ctlRichTextBox.s_strGetRightText, and every slot is blank without content.
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strbinglizdamt, m_objCollection.m_objMain.m_strbinglizdamtXML);
                m_objLineObject[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strlabzdamt, m_objCollection.m_objMain.m_strlabzdamtXML);
                m_objLineObject[2] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strimagezdamt, m_objCollection.m_objMain.m_strimagezdamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[1];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strzdprojectamt, m_objCollection.m_objMain.m_strzdprojectamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strnonoprationamt, m_objCollection.m_objMain.m_strnonoprationamtXML);
                m_objLineObject[1] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strwulizhiliaoamt, m_objCollection.m_objMain.m_strwulizhiliaoamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = jalmeDor.Base.Control.ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodType, m_objCollection.m_objMain.m_strBloodTypeXML);
                // Element 1 is copied as stored. The array has three elements but only two are
                // filled, so element 2 is null in both branches.
                m_objLineObject[1] = m_objCollection.m_objContent.m_strBloodRh;
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine124.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                // From here on the amounts use clsXmlTool.s_strGetRightText, through the alias
                // declared at the top of the file. It takes the same plain-text-plus-XML pair.
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationtreatamt, m_objCollection.m_objMain.m_strOperationtreatamtXML);
                m_objLineObject[1] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strAnaethesiaAmt, m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                m_objLineObject[2] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationAmt, m_objCollection.m_objMain.m_strOperationAmtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[1];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangfuamt, m_objCollection.m_objMain.m_strkangfuamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
            }
            m_objLine126.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[11];
            if (m_blnHasContent)
            {
                // m_objLine127 packs 11 amount slots. Elements 2 to 7 are copied with null or ""
                // turned into "". Element 1 is then overwritten with their sum, so m_strzhongyiamt
                // only survives until that step.
                m_objLineObject[0] = m_objCollection.m_objContent.m_strZYZDamt == null ? "" : m_objCollection.m_objContent.m_strZYZDamt;
                m_objLineObject[1] = m_objCollection.m_objContent.m_strzhongyiamt == null ? "" : m_objCollection.m_objContent.m_strzhongyiamt;
                if (m_objCollection.m_objContent.m_strZYWZamt != null && m_objCollection.m_objContent.m_strZYWZamt != "")
                {
                    m_objLineObject[2] = m_objCollection.m_objContent.m_strZYWZamt;
                }
                else
                {
                    m_objLineObject[2] = "";
                }
                if (m_objCollection.m_objContent.m_strZYGSamt != null && m_objCollection.m_objContent.m_strZYGSamt != "")
                {
                    m_objLineObject[3] = m_objCollection.m_objContent.m_strZYGSamt;
                }
                else
                {
                    m_objLineObject[3] = "";
                }
                if (m_objCollection.m_objContent.m_strZCYJFamt != null && m_objCollection.m_objContent.m_strZCYJFamt != "")
                {
                    m_objLineObject[4] = m_objCollection.m_objContent.m_strZCYJFamt;
                }
                else
                {
                    m_objLineObject[4] = "";
                }
                if (m_objCollection.m_objContent.m_strZYTNamt != null && m_objCollection.m_objContent.m_strZYTNamt != "")
                {
                    m_objLineObject[5] = m_objCollection.m_objContent.m_strZYTNamt;
                }
                else
                {
                    m_objLineObject[5] = "";
                }
                if (m_objCollection.m_objContent.m_strZYGCamt != null && m_objCollection.m_objContent.m_strZYGCamt != "")
                {
                    m_objLineObject[6] = m_objCollection.m_objContent.m_strZYGCamt;
                }
                else
                {
                    m_objLineObject[6] = "";
                }
                if (m_objCollection.m_objContent.m_strZYTSamt != null && m_objCollection.m_objContent.m_strZYTSamt != "")
                {
                    m_objLineObject[7] = m_objCollection.m_objContent.m_strZYTSamt;
                }
                else
                {
                    m_objLineObject[7] = "";
                }
                m_objLineObject[1] = Convert.ToDouble(m_objLineObject[2].ToString() == "" ? "0" : m_objLineObject[2]) + Convert.ToDouble(m_objLineObject[3].ToString() == "" ? "0" : m_objLineObject[3]) + Convert.ToDouble(m_objLineObject[4].ToString() == "" ? "0" : m_objLineObject[4]) + Convert.ToDouble(m_objLineObject[5].ToString() == "" ? "0" : m_objLineObject[5]) + Convert.ToDouble(m_objLineObject[6].ToString() == "" ? "0" : m_objLineObject[6]) + Convert.ToDouble(m_objLineObject[7].ToString() == "" ? "0" : m_objLineObject[7]);
                // A zero sum, whose text is "0", is cleared so an all-empty group prints nothing
                // instead of 0.
                if (m_objLineObject[1].ToString() == "0")
                {
                    m_objLineObject[1] = "";
                }
                if (m_objCollection.m_objContent.m_strZYTSTPamt != null && m_objCollection.m_objContent.m_strZYTSTPamt != "")
                {
                    m_objLineObject[9] = m_objCollection.m_objContent.m_strZYTSTPamt;
                }
                else
                {
                    m_objLineObject[9] = "";
                }
                if (m_objCollection.m_objContent.m_strBZSSamt != null && m_objCollection.m_objContent.m_strBZSSamt != "")
                {
                    m_objLineObject[10] = m_objCollection.m_objContent.m_strBZSSamt;
                }
                else
                {
                    m_objLineObject[10] = "";
                }
                
                // Element 8 is built the same way from elements 9 and 10, which is why those two
                // are filled first. "3" and "" give 3, and both blank give 0, which is then
                // cleared to "".
                m_objLineObject[8] = Convert.ToDouble(m_objLineObject[9].ToString() == "" ? "0" : m_objLineObject[9]) + Convert.ToDouble(m_objLineObject[10].ToString() == "" ? "0" : m_objLineObject[10]);
                if (m_objLineObject[8].ToString() == "0")
                {
                    m_objLineObject[8] = "";
                }

            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
                m_objLineObject[3] = "";
                m_objLineObject[4] = "";
                m_objLineObject[5] = "";
                m_objLineObject[6] = "";
                m_objLineObject[7] = "";
                m_objLineObject[8] = "";
                m_objLineObject[9] = "";
                m_objLineObject[10] = "";
            }
            m_objLine127.m_ObjPrintLineInfo = m_objLineObject;


            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                // m_objLine140 takes m_strWMAmt and m_strkangjunyaoamt with their XML from
                // m_objMain; both slots are blank without content.
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strWMAmt, m_objCollection.m_objMain.m_strWMAmtXML);
                m_objLineObject[1] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangjunyaoamt, m_objCollection.m_objMain.m_strkangjunyaoamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine140.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                // m_objLine141 takes three amounts in the order m_strCMFinishedAmt, m_strZYZJamt,
                // m_strCMSemiFinishedAmt. This differs from the alphabetical order of the fields.
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMFinishedAmt, m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                m_objLineObject[1] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strZYZJamt, m_objCollection.m_objMain.m_strZYZJamtXML);
                m_objLineObject[2] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMSemiFinishedAmt, m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine141.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[3];
            if (m_blnHasContent)
            {
                // m_objLine142 takes m_strBloodAmt, m_strbaidanbaiamt and m_strqiudanbaiamt, each
                // resolved with its XML from m_objMain.
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strBloodAmt, m_objCollection.m_objMain.m_strBloodAmtXML);
                m_objLineObject[1] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strbaidanbaiamt, m_objCollection.m_objMain.m_strbaidanbaiamtXML);
                m_objLineObject[2] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strqiudanbaiamt, m_objCollection.m_objMain.m_strqiudanbaiamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
                m_objLineObject[2] = "";
            }
            m_objLine142.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                // m_objLine143 takes m_strningxueyinziamt and m_strsellamt the same way.
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strningxueyinziamt, m_objCollection.m_objMain.m_strningxueyinziamtXML);
                m_objLineObject[1] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strsellamt, m_objCollection.m_objMain.m_strsellamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine143.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[2];
            if (m_blnHasContent)
            {
                // m_objLine144 takes m_strOneCheckamt and m_strOneTreatamt. The following two
                // lines each carry a single amount.
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneCheckamt, m_objCollection.m_objMain.m_strOneCheckamtXML);
                m_objLineObject[1] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneTreatamt, m_objCollection.m_objMain.m_strOneTreatamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
                m_objLineObject[1] = "";
            }
            m_objLine144.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[1];
            if (m_blnHasContent)
            {
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneOperationamt, m_objCollection.m_objMain.m_strOneOperationamtXML);
            }
            else
            {
                m_objLineObject[0] = "";
            }
            m_objLine145.m_ObjPrintLineInfo = m_objLineObject;
            m_objLineObject = new object[1];
            if (m_blnHasContent)
            {
                // m_objLine146 holds only m_strOtherAmt2, which is separate from m_strOtherAmt1
                // printed on m_objLine139.
                m_objLineObject[0] = clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt2, m_objCollection.m_objMain.m_strOtherAmt2XML);
            }
            else
            {
                m_objLineObject[0] = "";
            }
            m_objLine146.m_ObjPrintLineInfo = m_objLineObject;
            #endregion
        }
    }
}
