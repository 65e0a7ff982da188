/*
 * Fills the data slots of a record's print lines from the patient header, the print info and a
 * record collection. m_mthSetPrintValue builds a new set of print-line objects and hands a fixed
 * list of them to a new clsPrintContext. It then gives each line its m_ObjPrintLineInfo. It reads
 * m_objPrintInfo, m_objCurrentPatient, m_objCollection and the m_strOperation, m_strBaby and
 * m_strChemotherapy fields, so these must hold their final values before the call. Most blocks
 * build a small object array, copying or converting fields when record data is present and filling
 * it with empty strings otherwise. Repeating sections such as diagnoses, operations, babies and
 * chemotherapy courses become arrays of per-row arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Doctor.FirstPage.Gui;
using System.Windows.Forms;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页打印
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_cydavan : infPrintRecord
    {
        /// <summary>
        /// Rebuilds every line object and the print context on each call, so earlier instances are
        /// replaced rather than updated. It dereferences m_objPrintInfo at once and throws if that
        /// is null. Number and date text are converted with Convert and DateTime.Parse, which throw
        /// on text that does not parse. Only the read of the out date is wrapped in a try, so any
        /// other conversion failure leaves the method partway through, with only the lines reached
        /// so far given data.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Lines are created fresh here. Any line that is not given an m_ObjPrintLineInfo
            // further down keeps whatever a new instance of its class starts with.
            m_objLine1 = new clsPrintLine1();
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
            // Only the lines built from m_strOperation, m_strBaby and m_strChemotherapy take a
            // constructor argument. Those fields are read at this point, so a later change to them
            // does not reach these instances.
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
            // This array decides which line objects the print context receives and in what order.
            // m_objLine103 through m_objLine118 are not listed, although several of them are still
            // given data below.
            clsPrintLineBase[] objLines = {
                                              m_objLine1, m_objLine130,m_objLine2,m_objLine131,m_objLine132,m_objLine4,m_objLine3,m_objLine5,m_objLine133,
                                              m_objLine6B,m_objLine6,m_objLine7,m_objLine8,m_objLine8a,m_objLine8b,m_objLine10,m_objLine1111,m_objLine3333,m_objLine1222,m_objLine11,m_objLine12,
                                              m_objLine13,m_objLine15,m_objLine14,m_objLine16,m_objLine124,m_objLine19,m_objLine20,m_objLine21,m_objLine100,m_objLine101,m_objLine102,
                                              m_objLine134,m_objLine135,m_objLine136,m_objLine137,
                                              m_objLine119,m_objLine139,m_objLine121,m_objLine122,m_objLine123,m_objLine125,m_objLine126,m_objLine127,m_objLine140,m_objLine141,m_objLine142,m_objLine143,m_objLine144,
                                        m_objLine145,m_objLine146,m_objLine147,m_objLine148,m_objLine128,m_objLine129,m_objLine138
                                          
                                          };
            // The context is built before any line holds data. m_dtmFirstPrintTime is the only
            // value copied onto it in this method, and it comes straight from the print info.
            m_objPrintContext = new clsPrintContext(objLines);
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;


            // blHaveInfo gates every block that reads m_objCollection. It is true only when the
            // patient ID is not the empty string and both the collection and its content object
            // exist. A null ID also passes, because null != "" is true. m_objMain is not part of
            // this test, yet many blocks below read its XML fields whenever blHaveInfo is true.
            bool blHaveInfo = false;
            if (m_objPrintInfo.m_strInPatentID != "")  //病人ID
            {
                if (m_objCollection != null && m_objCollection.m_objContent != null)
                {
                    blHaveInfo = true;
                }
            }
            // objReceiver gets a new array before each block, so an array already handed to one
            // line is not overwritten by the next block. objReceiver1 holds one row while the
            // repeating sections are built.
            object[] objReceiver = null;
            object[] objReceiver1 = null;
            objReceiver = new object[2];
            // With record data, slot 0 takes the birth place only when it is not null. A null
            // birth place leaves the slot null rather than empty. Without record data the slot is
            // an empty string. Slot 1 is filled with the current patient below, and only when the
            // patient ID is set.
            if (blHaveInfo)
            {
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    objReceiver[0] = m_objCollection.m_objContent.m_strBirthPlace;
                }
            }
            else
            {
                objReceiver[0] = "";
            }

            // These header lines depend only on the patient ID, not on blHaveInfo. They still
            // receive the current patient object when the collection or its content is missing.
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;
                objReceiver[1] = m_objCurrentPatient;
                // m_objLine2 gets the two-slot array holding the birth place and the patient. The
                // other header lines get the patient object itself.
                m_objLine2.m_ObjPrintLineInfo = objReceiver;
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

            // The stored m_strInHosWaySeq is mapped to a printed code: "0", "1", "2" and "3"
            // become "1", "2", "3" and "9", so "3" prints "9". A null value passes the empty test
            // and falls to default, so it prints blank, as does any other value or missing record
            // data.
            objReceiver = new object[1];
            if (blHaveInfo && m_objCollection.m_objContent.m_strInHosWaySeq != "")
            {
                switch (m_objCollection.m_objContent.m_strInHosWaySeq)
                {
                    case "0":
                        objReceiver[0] = "1";
                        break;
                    case "1":
                        objReceiver[0] = "2";
                        break;
                    case "2":
                        objReceiver[0] = "3";
                        break;
                    case "3":
                        objReceiver[0] = "9";
                        break;
                    default:
                        objReceiver[0] = "";
                        break;
                }
            }
            else
            {
                objReceiver[0] = "";
            }

            m_objLine133.m_ObjPrintLineInfo = objReceiver;


            objReceiver = new object[1];

            // m_strFenvelioLiaoLeiBie is copied unchanged, so a null value stays null in the slot.
            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strFenvelioLiaoLeiBie;
            }
            else
            {
                objReceiver[0] = "";
            }

            m_objLine6B.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[2];
            if (blHaveInfo && m_objCollection.m_objContent.m_strNewBornWeight != "")
            {
                // Both newborn weights are multiplied by 1000 before printing, e.g. "3.25" becomes
                // "3250". The second value goes through decimal and Convert.ToInt32, which rounds
                // half to even, so "2.0005" prints "2000". An empty or null second weight prints
                // blank.
                objReceiver[0] = (Convert.ToDouble(m_objCollection.m_objContent.m_strNewBornWeight) * 1000d).ToString();
                objReceiver[1] = string.IsNullOrEmpty(m_objCollection.m_objContent.m_strNewBornInHosWeight) ? "" : Convert.ToInt32(Convert.ToDecimal(m_objCollection.m_objContent.m_strNewBornInHosWeight) * 1000).ToString();
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine130.m_ObjPrintLineInfo = objReceiver;

            // The admission block requires the patient ID and m_dtmInPatientDate. The time it
            // prints, however, comes from m_dtmHISInPatientDate, which is left blank when it
            // equals MinValue or exactly midnight on 1900-01-01.
            objReceiver = new object[4];

            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                {
                    // The format writes a four-digit year, then a two-digit month, day and 24-hour
                    // hour, separated by runs of spaces. The spacing sets where each part falls on
                    // the printed line.
                    objReceiver[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    objReceiver[0] = "";
                }
                // The section and room names fall back to empty on null. m_strChangeDept in slot 3
                // is copied as is and may stay null.
                objReceiver[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                objReceiver[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                objReceiver[3] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[4];

            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                // A failure while reading m_dtmOutHjalririaDate falls back to 1900-01-01. That
                // value then fails the later-than test unless the HIS admission time is earlier
                // still. If that time is MinValue, for example, the fallback prints as year 1900,
                // month 01, day 01, hour 00.
                DateTime dtm = DateTime.MinValue;
                try
                {
                    dtm = m_objPrintInfo.m_dtmOutHjalririaDate;

                }
                catch
                {
                    dtm = DateTime.Parse("1900-1-1");
                }
                // The discharge time, section and room print only when the discharge time is
                // strictly later than the HIS admission time. Equal or earlier times blank all
                // three. The stay length in slot 3 is printed whenever the outer test passes,
                // whatever this comparison gives.
                if (dtm > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    objReceiver[0] = dtm.ToString("yyyy    MM    dd   HH");
                    objReceiver[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    objReceiver[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    objReceiver[0] = "";
                    objReceiver[1] = "";
                    objReceiver[2] = "";
                }
                objReceiver[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
            }

            m_objLine7.m_ObjPrintLineInfo = objReceiver;




            // Each diagnosis text comes from ctlRichTextBox.s_strGetRightText, which takes the
            // plain text from the content object and its XML counterpart from m_objMain. The ICD
            // codes beside them turn from null into empty strings. Slot 0 and its code use the
            // zhong fields, and slot 2 and its code use the plain diagnosis fields.
            objReceiver = new object[4];
            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosiszhong, m_objCollection.m_objMain.m_strDiagnosiszhongXML);
                if (m_objCollection.m_objMain.m_strMZZYICD10 == null)
                {
                    objReceiver[1] = "";
                }
                else
                {
                    objReceiver[1] = m_objCollection.m_objMain.m_strMZZYICD10;
                }
                objReceiver[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, m_objCollection.m_objMain.m_strDiagnosisXML);
                if (m_objCollection.m_objMain.m_strMZICD10 == null)
                {
                    objReceiver[3] = "";
                }
                else
                {
                    objReceiver[3] = m_objCollection.m_objMain.m_strMZICD10;
                }
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
            }


            m_objLine8.m_ObjPrintLineInfo = objReceiver;
            objReceiver = new object[2];
            // The m_strSSLC, m_strZYZJ, m_strZYSB, m_strZYJS and m_strBZSH values in this block
            // and the next are copied unchanged and may be null.
            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strSSLC;
                objReceiver[1] = m_objCollection.m_objContent.m_strZYZJ;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }
            m_objLine8a.m_ObjPrintLineInfo = objReceiver;
            objReceiver = new object[3];
            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strZYSB;
                objReceiver[1] = m_objCollection.m_objContent.m_strZYJS;
                objReceiver[2] = m_objCollection.m_objContent.m_strBZSH;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }
            m_objLine8b.m_ObjPrintLineInfo = objReceiver;



            // m_objLine10 always gets null, whatever the record holds.
            m_objLine10.m_ObjPrintLineInfo = null;




            // The stored m_strMainZHUSeqIn is zero-based and prints one higher: "0" to "3" become
            // "1" to "4", so "2" prints "3". "-1" and every other value print blank. Slot 2 takes
            // m_strMAINICD10Zhong from m_objMain without a null check.
            objReceiver = new object[3];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosisZhong, m_objCollection.m_objMain.m_strMainDiagnosisZhongXML);
                if (m_objCollection.m_objContent.m_strMainZHUSeqIn != "-1")
                {
                    switch (m_objCollection.m_objContent.m_strMainZHUSeqIn)
                    {
                        case "0":
                            objReceiver[1] = "1";
                            break;
                        case "1":
                            objReceiver[1] = "2";
                            break;
                        case "2":
                            objReceiver[1] = "3";
                            break;
                        case "3":
                            objReceiver[1] = "4";
                            break;
                        default:
                            objReceiver[1] = "";
                            break;
                    }
                }
                else
                {
                    objReceiver[1] = "";
                }
                objReceiver[2] = m_objCollection.m_objMain.m_strMAINICD10Zhong;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }

            m_objLine1111.m_ObjPrintLineInfo = objReceiver;


            // Uses the same zero-based to one-based mapping as the block above, read from
            // m_strMainZHongSeqIn. Here the ICD code comes from the content object rather than
            // from m_objMain.
            objReceiver = new object[3];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZhuZheng, m_objCollection.m_objMain.m_strZhuZhengXML);
                if (m_objCollection.m_objContent.m_strMainZHongSeqIn != "-1")
                {
                    switch (m_objCollection.m_objContent.m_strMainZHongSeqIn)
                    {
                        case "0":
                            objReceiver[1] = "1";
                            break;
                        case "1":
                            objReceiver[1] = "2";
                            break;
                        case "2":
                            objReceiver[1] = "3";
                            break;
                        case "3":
                            objReceiver[1] = "4";
                            break;
                        default:
                            objReceiver[1] = "";
                            break;
                    }
                }
                else
                {
                    objReceiver[1] = "";
                }
                objReceiver[2] = m_objCollection.m_objContent.m_strZhuZhengICD;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }
            m_objLine3333.m_ObjPrintLineInfo = objReceiver;



            // Only diagnoses whose m_strDIAGNOSISTYPE is "5" become rows, in array order. Each row
            // holds the diagnosis text, the result code plus one and the ICD code. When record
            // data exists and the array is non-empty but has no type "5" entry, the line gets an
            // empty array rather than null.
            if (!blHaveInfo || m_objCollection.m_objDiagnosisArr == null || m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
                m_objLine1222.m_ObjPrintLineInfo = null;
            }
            else
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {

                    List<object> object1222 = new List<object>();

                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "5")
                        {
                            objReceiver1 = new object[3];
                            objReceiver1[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            // Convert.ToInt32 turns a null result into 0, so both null and "0"
                            // print "1", and "2" prints "3". Text that is not an integer throws.
                            objReceiver1[1] = (Convert.ToInt32(m_objCollection.m_objDiagnosisArr[i].m_strRESULT) + 1).ToString();
                            objReceiver1[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;

                            object1222.Add(objReceiver1);
                        }
                    }
                    objReceiver = object1222.ToArray();
                    m_objLine1222.m_ObjPrintLineInfo = objReceiver;


                }
            }


            // Only slots 0 to 2 of this four-slot array are filled in either branch, so slot 3
            // stays null. m_strMainInStateSeq uses the same "0"–"3" to "1"–"4" mapping as the
            // blocks above, with "-1" and other values blank.
            objReceiver = new object[4];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
                if (m_objCollection.m_objContent.m_strMainInStateSeq != "-1")
                {
                    switch (m_objCollection.m_objContent.m_strMainInStateSeq)
                    {
                        case "0":
                            objReceiver[1] = "1";
                            break;
                        case "1":
                            objReceiver[1] = "2";
                            break;
                        case "2":
                            objReceiver[1] = "3";
                            break;
                        case "3":
                            objReceiver[1] = "4";
                            break;
                        default:
                            objReceiver[1] = "";
                            break;
                    }
                }
                else
                {
                    objReceiver[1] = "";
                }
                objReceiver[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }


            m_objLine11.m_ObjPrintLineInfo = objReceiver;

            // Builds rows in the same way as the type "5" list above, but selects diagnoses whose
            // type is "3". The rows keep the order of m_objDiagnosisArr, and a non-empty array
            // with no match again yields an empty array.
            if (!blHaveInfo || m_objCollection.m_objDiagnosisArr == null || m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
                m_objLine12.m_ObjPrintLineInfo = null;
            }
            else
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {

                    List<object> object12 = new List<object>();

                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                        {
                            objReceiver1 = new object[3];
                            objReceiver1[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objReceiver1[1] = (Convert.ToInt32(m_objCollection.m_objDiagnosisArr[i].m_strRESULT) + 1).ToString();
                            objReceiver1[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;

                            object12.Add(objReceiver1);
                        }
                    }
                    objReceiver = object12.ToArray();
                    m_objLine12.m_ObjPrintLineInfo = objReceiver;


                }
            }


            // The pathology diagnosis text is taken from its plain text and XML. Its ICD code and
            // m_strBingLiHao are copied as stored.
            objReceiver = new object[3];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis, m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
                objReceiver[1] = m_objCollection.m_objContent.m_strICDofPathologicalDiagn;
                objReceiver[2] = m_objCollection.m_objContent.m_strBingLiHao;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }

            m_objLine14.m_ObjPrintLineInfo = objReceiver;

            // Both values go through the same text-or-XML lookup as the diagnoses.
            objReceiver = new object[2];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, m_objCollection.m_objMain.m_strScacheSourceXML);
                objReceiver[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZDSS10, m_objCollection.m_objMain.m_strZDSS10XML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = objReceiver;



            objReceiver = new object[2];

            // The sensitivity text is taken from its plain text and XML before the
            // m_strCorpseCheck value is mapped.
            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML);
                // "True" or "1" prints "1", "False" or "0" prints "2", and anything else, including
                // null, prints "-1" rather than blank.
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    objReceiver[1] = "1";
                }
                else if (m_objCollection.m_objContent.m_strCorpseCheck == "False" || m_objCollection.m_objContent.m_strCorpseCheck == "0")
                {
                    objReceiver[1] = "2";
                }
                else
                {
                    objReceiver[1] = "-1";
                }
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine16.m_ObjPrintLineInfo = objReceiver;


            // Each name prints only when its matching code field is non-empty, and the name field
            // itself is not checked. A set code with a null name therefore leaves the slot null,
            // and an empty code blanks the slot even when a name is stored.
            objReceiver = new object[4];
            if (blHaveInfo)
            {
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    objReceiver[0] = "";
                }
                else
                {
                    objReceiver[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    objReceiver[1] = "";
                }
                else
                {
                    objReceiver[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    objReceiver[2] = "";
                }
                else
                {
                    objReceiver[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    objReceiver[3] = "";
                }
                else
                {
                    objReceiver[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
            }

            m_objLine19.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[4];

            if (blHaveInfo)
            {
                // The nurse slot tests and prints m_strRespNurseName itself. The other three slots
                // are gated on their code fields, as in the block above.
                if (m_objCollection.m_objContent.m_strRespNurseName == null || m_objCollection.m_objContent.m_strRespNurseName == "")
                {
                    objReceiver[0] = "";
                }
                else
                {
                    objReceiver[0] = m_objCollection.m_objContent.m_strRespNurseName;
                }
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    objReceiver[1] = "";
                }
                else
                {
                    objReceiver[1] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    objReceiver[2] = "";
                }
                else
                {
                    objReceiver[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    objReceiver[3] = "";
                }
                else
                {
                    objReceiver[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
            }

            m_objLine20.m_ObjPrintLineInfo = objReceiver;



            objReceiver = new object[4];

            if (blHaveInfo)
            {
                // A non-negative integer quality prints one higher and is stored as an int, not a
                // string: "0" becomes 1 and "2" becomes 3. Negative values, text that is not an
                // integer and null all give an empty string.
                if (m_objCollection.m_objContent.m_strQuality != null)
                {
                    int i = -1;
                    if (int.TryParse(m_objCollection.m_objContent.m_strQuality, out i))
                    {
                        if (i >= 0)
                        {
                            objReceiver[0] = i + 1;
                        }
                        else
                        {
                            objReceiver[0] = "";
                        }
                    }
                    else
                    {
                        objReceiver[0] = "";
                    }
                }
                else
                {
                    objReceiver[0] = "";
                }
                // The QC doctor and nurse names follow the same rule as the signature names above:
                // each is printed only when its code field is non-empty.
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    objReceiver[1] = "";
                }
                else
                {
                    objReceiver[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    objReceiver[2] = "";
                }
                else
                {
                    objReceiver[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // Only empty text, the exact text "1900-1-1 0:00:00", or a value parsing to
                // DateTime.MinValue counts as no QC time. Any other parseable text prints as year, month and day
                // with the spacing the format keeps.
                if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    // DateTime.Parse runs before the literal comparison, so non-empty text that
                    // does not parse throws instead of printing blank. "1900-01-01 00:00:00" does
                    // not equal the literal, so it prints as a date. The output keeps only year,
                    // month and day, followed by two spaces.
                    objReceiver[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    objReceiver[3] = "";
                }
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
            }

            m_objLine21.m_ObjPrintLineInfo = objReceiver;



            // Builds one ten-slot row per operation, in array order, and skips no operation. A
            // null or empty operations array, or missing record data, sets the line to null rather
            // than to an empty array.
            if (!blHaveInfo || m_objCollection.m_objOperationArr == null || m_objCollection.m_objOperationArr.Length <= 0)
            {
                m_objLine102.m_ObjPrintLineInfo = null;
            }
            else
            {

                objReceiver = new object[m_objCollection.m_objOperationArr.Length];

                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    objReceiver1 = new object[10];

                    objReceiver1[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                    // The operation date must parse, because DateTime.Parse throws on null or
                    // malformed text. It is rewritten as year-month-day, which drops any time
                    // part.
                    objReceiver1[1] = DateTime.Parse(m_objCollection.m_objOperationArr[i].m_strOperationDate).ToString("yyyy-MM-dd");
                    objReceiver1[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                    objReceiver1[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                    objReceiver1[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                    objReceiver1[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                    // The anaesthesia mode name is shown only when both the mode ID and the name
                    // are non-null; otherwise the slot is blank.
                    if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                    {
                        objReceiver1[6] = "";
                    }
                    else
                    {

                        objReceiver1[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                    }
                    objReceiver1[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel;
                    objReceiver1[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;
                    objReceiver1[9] = m_objCollection.m_objOperationArr[i].m_strOperationLevel;
                    // Any slot still null after copying, such as a missing assistant name, cut
                    // level or operation level, becomes an empty string. Every operation row
                    // therefore holds ten non-null values.
                    for (int j = 0; j < 10; j++)
                    {
                        if (objReceiver1[j] == null)
                        {
                            objReceiver1[j] = "";
                        }
                    }
                    objReceiver[i] = objReceiver1;
                }
                m_objLine102.m_ObjPrintLineInfo = objReceiver;
            }


            objReceiver = new object[2];

            if (blHaveInfo)
            {
                // The discharge route sequence and receiving hjalriria name are copied as stored,
                // without mapping or null handling.
                objReceiver[0] = m_objCollection.m_objContent.m_strOutWaySeq;
                objReceiver[1] = m_objCollection.m_objContent.m_strReceptHosName;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine134.m_ObjPrintLineInfo = objReceiver;

            // Slot 0 is an int: 1 when m_strReasonIn31 is null or empty, and 2 when it has text.
            // The reason itself goes to slot 1 unchanged, so a null reason stays null in that
            // slot.
            objReceiver = new object[2];

            if (blHaveInfo)
            {
                if (string.IsNullOrEmpty(m_objCollection.m_objContent.m_strReasonIn31))
                {
                    objReceiver[0] = 1;
                }
                else
                {
                    objReceiver[0] = 2;
                }
                objReceiver[1] = m_objCollection.m_objContent.m_strReasonIn31;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine136.m_ObjPrintLineInfo = objReceiver;

            // The six m_strInhos and m_strOuthos day, hour and minute fields are copied unchanged,
            // null included.
            objReceiver = new object[6];

            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strInhosDay;
                objReceiver[1] = m_objCollection.m_objContent.m_strInhosHour;
                objReceiver[2] = m_objCollection.m_objContent.m_strInhosMin;
                objReceiver[3] = m_objCollection.m_objContent.m_strOuthosDay;
                objReceiver[4] = m_objCollection.m_objContent.m_strOuthosHour;
                objReceiver[5] = m_objCollection.m_objContent.m_strOuthosMin;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = ""; ;
                objReceiver[2] = "";
                objReceiver[3] = "";
                objReceiver[4] = "";
                objReceiver[5] = "";
            }

            m_objLine137.m_ObjPrintLineInfo = objReceiver;

            // Each baby becomes an 18-slot row. Each flag field prints "√" only when it holds
            // exactly "True" or "1", and blank otherwise, so "true" in lower case also prints
            // blank. The sequence, weight, infection, ICD and m_strSalve fields are copied
            // unchanged.
            if (!blHaveInfo || m_objCollection.m_objBabyArr == null || m_objCollection.m_objBabyArr.Length <= 0)
            {
                m_objLine109.m_ObjPrintLineInfo = null;
            }
            else
            {

                // The row array is sized to the baby count, so row i always matches
                // m_objBabyArr[i].
                objReceiver = new object[m_objCollection.m_objBabyArr.Length];
                for (int i = 0; i < m_objCollection.m_objBabyArr.Length; i++)
                {

                    objReceiver1 = new object[18];
                    objReceiver1[0] = m_objCollection.m_objBabyArr[i].m_strSeqID;
                    if (m_objCollection.m_objBabyArr[i].m_strMale == "True" || m_objCollection.m_objBabyArr[i].m_strMale == "1")
                    {
                        objReceiver1[1] = "√";
                    }
                    else
                    {
                        objReceiver1[1] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strFemale == "True" || m_objCollection.m_objBabyArr[i].m_strFemale == "1")
                    {
                        objReceiver1[2] = "√";
                    }
                    else
                    {
                        objReceiver1[2] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True" || m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1")
                    {
                        objReceiver1[3] = "√";
                    }
                    else
                    {
                        objReceiver1[3] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strDieBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieBorn == "1")
                    {
                        objReceiver1[4] = "√";
                    }
                    else
                    {
                        objReceiver1[4] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1")
                    {
                        objReceiver1[5] = "√";
                    }
                    else
                    {
                        objReceiver1[5] = "";
                    }
                    objReceiver1[6] = m_objCollection.m_objBabyArr[i].m_strWeight;
                    if (m_objCollection.m_objBabyArr[i].m_strDie == "True" || m_objCollection.m_objBabyArr[i].m_strDie == "1")
                    {
                        objReceiver1[7] = "√";
                    }
                    else
                    {
                        objReceiver1[7] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True" || m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1")
                    {
                        objReceiver1[8] = "√";
                    }
                    else
                    {
                        objReceiver1[8] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True" || m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1")
                    {
                        objReceiver1[9] = "√";
                    }
                    else
                    {
                        objReceiver1[9] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True" || m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1")
                    {
                        objReceiver1[10] = "√";
                    }
                    else
                    {
                        objReceiver1[10] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "1")
                    {
                        objReceiver1[11] = "√";
                    }
                    else
                    {
                        objReceiver1[11] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "1")
                    {
                        objReceiver1[12] = "√";
                    }
                    else
                    {
                        objReceiver1[12] = "";
                    }
                    objReceiver1[13] = m_objCollection.m_objBabyArr[i].m_strInfectionTimes;
                    objReceiver1[14] = m_objCollection.m_objBabyArr[i].m_strInfectionName;
                    objReceiver1[15] = m_objCollection.m_objBabyArr[i].m_strICD10;
                    objReceiver1[16] = m_objCollection.m_objBabyArr[i].m_strSalveTimes;
                    objReceiver1[17] = m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;

                    objReceiver[i] = objReceiver1;
                }
                // The same rows array goes to seven lines, m_objLine103 through m_objLine109, so
                // all of them read one shared set of rows. When there is no baby data, only
                // m_objLine109 is set to null. m_objLine103 to m_objLine108 keep the value their
                // new instances start with.
                m_objLine103.m_ObjPrintLineInfo = objReceiver;
                m_objLine104.m_ObjPrintLineInfo = objReceiver;
                m_objLine105.m_ObjPrintLineInfo = objReceiver;
                m_objLine106.m_ObjPrintLineInfo = objReceiver;
                m_objLine107.m_ObjPrintLineInfo = objReceiver;
                m_objLine108.m_ObjPrintLineInfo = objReceiver;
                m_objLine109.m_ObjPrintLineInfo = objReceiver;
            }

            objReceiver = new object[6];

            if (blHaveInfo)
            {
                // The m_strRTModeSeq and m_strRTRuleSeq values are copied as stored. The four
                // device flags become check marks by the same "True" or "1" rule as the baby
                // flags.
                objReceiver[0] = m_objCollection.m_objContent.m_strRTModeSeq;
                objReceiver[1] = m_objCollection.m_objContent.m_strRTRuleSeq;
                if (m_objCollection.m_objContent.m_strRTCo == "True" || m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    objReceiver[2] = "√";
                }
                else
                {
                    objReceiver[2] = "";
                }
                if (m_objCollection.m_objContent.m_strRTAccelerator == "True" || m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    objReceiver[3] = "√";
                }
                else
                {
                    objReceiver[3] = "";
                }
                if (m_objCollection.m_objContent.m_strRTX_Ray == "True" || m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    objReceiver[4] = "√";
                }
                else
                {
                    objReceiver[4] = "";
                }
                if (m_objCollection.m_objContent.m_strRTLacuna == "True" || m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    objReceiver[5] = "√";
                }
                else
                {
                    objReceiver[5] = "";
                }
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
                objReceiver[4] = "";
                objReceiver[5] = "";
            }

            m_objLine111.m_ObjPrintLineInfo = objReceiver;



            // m_objLine110 shares this array with m_objLine111. It is cleared when there is no
            // record data or when both sequences are the text "-1". Convert.ToString turns null
            // into an empty string, so null sequences do not count as "-1". A single "-1" next to
            // any other value also keeps the array.
            if (!blHaveInfo || (Convert.ToString(objReceiver[0]) == "-1" && Convert.ToString(objReceiver[1]) == "-1"))
            {
                m_objLine110.m_ObjPrintLineInfo = null;
            }
            else
            {
                m_objLine110.m_ObjPrintLineInfo = objReceiver;
            }

            objReceiver = new object[5];

            // The sequence is copied, and the Gy, times and days values pass through the
            // text-or-XML lookup. Slot 4 joins the begin and end dates into one string.
            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                objReceiver[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseGy, m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                objReceiver[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseTimes, m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                objReceiver[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseDays, m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                // A begin date equal to the exact text "1900-01-01 00:00:00" becomes a run of
                // spaces, so the end date keeps its place, and an end date equal to it adds
                // nothing. Other text is parsed and shown as a two-digit year, month and day.
                // "1900-1-1" does not match the literal and prints as "00   01   01". Null or
                // unparseable text throws.
                objReceiver[4] = (m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ")) +
                    (m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
                objReceiver[4] = "";
            }

            m_objLine112.m_ObjPrintLineInfo = objReceiver;

            // Uses the same five-slot layout and date-range rule as the block above, read from the
            // Lymph fields.
            objReceiver = new object[5];

            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strLymphSeq;
                objReceiver[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphGy, m_objCollection.m_objMain.m_strLymphGyXML);
                objReceiver[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphTimes, m_objCollection.m_objMain.m_strLymphTimesXML);
                objReceiver[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphDays, m_objCollection.m_objMain.m_strLymphDaysXML);
                objReceiver[4] = (m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ")) +
                    (m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
                objReceiver[4] = "";
            }

            m_objLine113.m_ObjPrintLineInfo = objReceiver;

            // This block has only four slots, because the Metastasis fields have no sequence. Its
            // date range therefore sits in slot 3 rather than slot 4, built with the same literal
            // test and formats.
            objReceiver = new object[4];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisGy, m_objCollection.m_objMain.m_strMetastasisGyXML);
                objReceiver[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisTimes, m_objCollection.m_objMain.m_strMetastasisTimesXML);
                objReceiver[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisDays, m_objCollection.m_objMain.m_strMetastasisDaysXML);
                objReceiver[3] = (m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00" ? "                 " : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ")) +
                    (m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
            }

            m_objLine114.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[5];

            // m_strChemotherapyModeSeq is copied as stored, followed by four check-mark flags that
            // use the "True" or "1" test.
            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq;
                if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                {
                    objReceiver[1] = "√";
                }
                else
                {
                    objReceiver[1] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyLocal == "True" || m_objCollection.m_objContent.m_strChemotherapyLocal == "1")
                {
                    objReceiver[2] = "√";
                }
                else
                {
                    objReceiver[2] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                {
                    objReceiver[3] = "√";
                }
                else
                {
                    objReceiver[3] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                {
                    objReceiver[4] = "√";
                }
                else
                {
                    objReceiver[4] = "";
                }
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
                objReceiver[4] = "";
            }

            m_objLine115.m_ObjPrintLineInfo = objReceiver;

            // Four more chemotherapy flags, filling slots 0 to 3 with "√" or blank by the same
            // test.
            objReceiver = new object[4];

            if (blHaveInfo)
            {
                if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                {
                    objReceiver[0] = "√";
                }
                else
                {
                    objReceiver[0] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    objReceiver[1] = "√";
                }
                else
                {
                    objReceiver[1] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True" || m_objCollection.m_objContent.m_strChemotherapyOtherTry == "1")
                {
                    objReceiver[2] = "√";
                }
                else
                {
                    objReceiver[2] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyOther == "True" || m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                {
                    objReceiver[3] = "√";
                }
                else
                {
                    objReceiver[3] = "";
                }
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
            }

            m_objLine116.m_ObjPrintLineInfo = objReceiver;

            // With no record data, m_objLine110 is also set to null here. With record data but no
            // chemotherapy rows, only m_objLine118 becomes null, and the m_objLine110 decision
            // made above stands.
            if (!blHaveInfo || m_objCollection.m_objChemotherapyArr == null || m_objCollection.m_objChemotherapyArr.Length <= 0)
            {
                m_objLine118.m_ObjPrintLineInfo = null;
                if (!blHaveInfo) m_objLine110.m_ObjPrintLineInfo = null;
            }
            else
            {
                if (m_objCollection.m_objChemotherapyArr.Length > 0)
                {

                    objReceiver = new object[m_objCollection.m_objChemotherapyArr.Length];

                    for (int i = 0; i < m_objCollection.m_objChemotherapyArr.Length; i++)
                    {
                        objReceiver1 = new object[4];

                        // Each course row has four slots: the date rewritten as year-month-day,
                        // the medicine name, the period and a result code. A null or malformed
                        // date throws.
                        objReceiver1[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString("yyyy-MM-dd");
                        objReceiver1[1] = m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                        objReceiver1[2] = m_objCollection.m_objChemotherapyArr[i].m_strPeriod;
                        // The code comes from the first of the CR, PR, MR, S, P and NA flags that
                        // holds "True" or "1", mapped to "3" through "8" in that order. For
                        // example, PR set with CR unset gives "4", even if later flags are also
                        // set. If no flag is set, slot 3 stays null.
                        if (m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1")
                        {
                            objReceiver1[3] = "3";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1")
                        {
                            objReceiver1[3] = "4";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "1")
                        {
                            objReceiver1[3] = "5";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1")
                        {
                            objReceiver1[3] = "6";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1")
                        {
                            objReceiver1[3] = "7";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1")
                        {
                            objReceiver1[3] = "8";
                        }

                        objReceiver[i] = objReceiver1;
                    }
                    m_objLine118.m_ObjPrintLineInfo = objReceiver;
                }
            }

            objReceiver = new object[2];

            // The total and self amounts go through the text-or-XML lookup like the diagnoses.
            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTotalAmt, m_objCollection.m_objMain.m_strTotalAmtXML);
                objReceiver[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSelfamt, m_objCollection.m_objMain.m_strSelfamtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine119.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[6];

            // A null amount prints the string "0", but an empty string is kept as empty. Without
            // record data every slot is empty.
            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strNormalServamt == null ? "0" : m_objCollection.m_objContent.m_strNormalServamt;
                objReceiver[1] = m_objCollection.m_objContent.m_strZYBZLamt == null ? "0" : m_objCollection.m_objContent.m_strZYBZLamt;
                objReceiver[2] = m_objCollection.m_objContent.m_strZYBZLZHZamt == null ? "0" : m_objCollection.m_objContent.m_strZYBZLZHZamt;
                objReceiver[3] = m_objCollection.m_objContent.m_strNormalOpratamt == null ? "0" : m_objCollection.m_objContent.m_strNormalOpratamt;
                objReceiver[4] = m_objCollection.m_objContent.m_strNurseAmt == null ? "0" : m_objCollection.m_objContent.m_strNurseAmt;
                objReceiver[5] = m_objCollection.m_objContent.m_strOtherAmt1 == null ? "0" : m_objCollection.m_objContent.m_strOtherAmt1;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
                objReceiver[4] = "";
                objReceiver[5] = "";
            }

            m_objLine139.m_ObjPrintLineInfo = objReceiver;


            objReceiver = new object[3];

            // This block and the next two take each amount from its plain text and XML, with the
            // same empty fallback when record data is missing.
            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strbinglizdamt, m_objCollection.m_objMain.m_strbinglizdamtXML);
                objReceiver[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strlabzdamt, m_objCollection.m_objMain.m_strlabzdamtXML);
                objReceiver[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strimagezdamt, m_objCollection.m_objMain.m_strimagezdamtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[1];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strzdprojectamt, m_objCollection.m_objMain.m_strzdprojectamtXML);
            }
            else
            {
                objReceiver[0] = "";
            }

            m_objLine122.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[2];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strnonoprationamt, m_objCollection.m_objMain.m_strnonoprationamtXML);
                objReceiver[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strwulizhiliaoamt, m_objCollection.m_objMain.m_strwulizhiliaoamtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[3];

            // The blood type comes from its text and XML, and m_strBloodRh is copied. Slot 2 of
            // this three-slot array is never filled and stays null.
            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodType, m_objCollection.m_objMain.m_strBloodTypeXML);
                objReceiver[1] = m_objCollection.m_objContent.m_strBloodRh;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine124.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[3];

            // From here on the amount lookups call ctlRichTextBox.clsXmlTool.s_strGetRightText
            // instead of ctlRichTextBox.s_strGetRightText. They still pair the content text with
            // its XML from m_objMain.
            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationtreatamt, m_objCollection.m_objMain.m_strOperationtreatamtXML);
                objReceiver[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strAnaethesiaAmt, m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                objReceiver[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationAmt, m_objCollection.m_objMain.m_strOperationAmtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = objReceiver;


            objReceiver = new object[1];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangfuamt, m_objCollection.m_objMain.m_strkangfuamtXML);
            }
            else
            {
                objReceiver[0] = "";
            }

            m_objLine126.m_ObjPrintLineInfo = objReceiver;

            // This eleven-slot block holds two computed sums, in slots 1 and 8. Slot 0 and the
            // first value of slot 1 fall back to the string "0" on null. Slots 2 to 7, 9 and 10
            // fall back to the int 0 on null or empty text. The finished array thus mixes strings,
            // ints and doubles.
            objReceiver = new object[11];

            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strZYZDamt == null ? "0" : m_objCollection.m_objContent.m_strZYZDamt;
                objReceiver[1] = m_objCollection.m_objContent.m_strzhongyiamt == null ? "0" : m_objCollection.m_objContent.m_strzhongyiamt;
                if (m_objCollection.m_objContent.m_strZYWZamt != null && m_objCollection.m_objContent.m_strZYWZamt != "")
                {
                    objReceiver[2] = m_objCollection.m_objContent.m_strZYWZamt;
                }
                else
                {
                    objReceiver[2] = 0;
                }
                if (m_objCollection.m_objContent.m_strZYGSamt != null && m_objCollection.m_objContent.m_strZYGSamt != "")
                {
                    objReceiver[3] = m_objCollection.m_objContent.m_strZYGSamt;
                }
                else
                {
                    objReceiver[3] = 0;
                }
                if (m_objCollection.m_objContent.m_strZCYJFamt != null && m_objCollection.m_objContent.m_strZCYJFamt != "")
                {
                    objReceiver[4] = m_objCollection.m_objContent.m_strZCYJFamt;
                }
                else
                {
                    objReceiver[4] = 0;
                }
                if (m_objCollection.m_objContent.m_strZYTNamt != null && m_objCollection.m_objContent.m_strZYTNamt != "")
                {
                    objReceiver[5] = m_objCollection.m_objContent.m_strZYTNamt;
                }
                else
                {
                    objReceiver[5] = 0;
                }
                if (m_objCollection.m_objContent.m_strZYGCamt != null && m_objCollection.m_objContent.m_strZYGCamt != "")
                {
                    objReceiver[6] = m_objCollection.m_objContent.m_strZYGCamt;
                }
                else
                {
                    objReceiver[6] = 0;
                }
                if (m_objCollection.m_objContent.m_strZYTSamt != null && m_objCollection.m_objContent.m_strZYTSamt != "")
                {
                    objReceiver[7] = m_objCollection.m_objContent.m_strZYTSamt;
                }
                else
                {
                    objReceiver[7] = 0;
                }
                objReceiver[1] = Convert.ToDouble(objReceiver[2]) + Convert.ToDouble(objReceiver[3]) + Convert.ToDouble(objReceiver[4]) + Convert.ToDouble(objReceiver[5]) + Convert.ToDouble(objReceiver[6]) + Convert.ToDouble(objReceiver[7]);
                if (m_objCollection.m_objContent.m_strZYTSTPamt != null && m_objCollection.m_objContent.m_strZYTSTPamt != "")
                {
                    objReceiver[9] = m_objCollection.m_objContent.m_strZYTSTPamt;
                }
                else
                {
                    objReceiver[9] = 0;
                }
                if (m_objCollection.m_objContent.m_strBZSSamt != null && m_objCollection.m_objContent.m_strBZSSamt != "")
                {
                    objReceiver[10] = m_objCollection.m_objContent.m_strBZSSamt;
                }
                else
                {
                    objReceiver[10] = 0;
                }
                // Slot 8 is likewise the double sum of slots 9 and 10, so "3" and "4.5" give 7.5.
                // It is computed after both slots are set, for the same reason as the sum above.
                objReceiver[8] = Convert.ToDouble(objReceiver[9]) + Convert.ToDouble(objReceiver[10]);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
                objReceiver[3] = "";
                objReceiver[4] = "";
                objReceiver[5] = "";
                objReceiver[6] = "";
                objReceiver[7] = "";
                objReceiver[8] = "";
                objReceiver[9] = "";
                objReceiver[10] = "";
            }

            m_objLine127.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[2];

            // These amounts, and those in the blocks down to m_objLine146, each come from their
            // plain text and XML, with an empty fallback when record data is missing.
            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strWMAmt, m_objCollection.m_objMain.m_strWMAmtXML);
                objReceiver[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangjunyaoamt, m_objCollection.m_objMain.m_strkangjunyaoamtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine140.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[3];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMFinishedAmt, m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                objReceiver[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strZYZJamt, m_objCollection.m_objMain.m_strZYZJamtXML);
                objReceiver[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMSemiFinishedAmt, m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }
            m_objLine141.m_ObjPrintLineInfo = objReceiver;


            objReceiver = new object[3];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strBloodAmt, m_objCollection.m_objMain.m_strBloodAmtXML);
                objReceiver[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strbaidanbaiamt, m_objCollection.m_objMain.m_strbaidanbaiamtXML);
                objReceiver[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strqiudanbaiamt, m_objCollection.m_objMain.m_strqiudanbaiamtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
                objReceiver[2] = "";
            }
            m_objLine142.m_ObjPrintLineInfo = objReceiver;


            objReceiver = new object[2];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strningxueyinziamt, m_objCollection.m_objMain.m_strningxueyinziamtXML);
                objReceiver[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strsellamt, m_objCollection.m_objMain.m_strsellamtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine143.m_ObjPrintLineInfo = objReceiver;



            objReceiver = new object[2];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneCheckamt, m_objCollection.m_objMain.m_strOneCheckamtXML);
                objReceiver[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneTreatamt, m_objCollection.m_objMain.m_strOneTreatamtXML);
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }
            m_objLine144.m_ObjPrintLineInfo = objReceiver;


            objReceiver = new object[1];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneOperationamt, m_objCollection.m_objMain.m_strOneOperationamtXML);
            }
            else
            {
                objReceiver[0] = "";
            }
            m_objLine145.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[1];

            if (blHaveInfo)
            {
                objReceiver[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt2, m_objCollection.m_objMain.m_strOtherAmt2XML);
            }
            else
            {
                objReceiver[0] = "";
            }

            m_objLine146.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[2];

            // m_strCPName and m_strCPICD are copied as stored, and m_strCPStatus in the next block
            // likewise, null included. These are the last lines given data.
            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strCPName;
                objReceiver[1] = m_objCollection.m_objContent.m_strCPICD;
            }
            else
            {
                objReceiver[0] = "";
                objReceiver[1] = "";
            }

            m_objLine147.m_ObjPrintLineInfo = objReceiver;

            objReceiver = new object[1];

            if (blHaveInfo)
            {
                objReceiver[0] = m_objCollection.m_objContent.m_strCPStatus;
            }
            else
            {
                objReceiver[0] = "";
            }

            m_objLine148.m_ObjPrintLineInfo = objReceiver;

        }
    }
}
