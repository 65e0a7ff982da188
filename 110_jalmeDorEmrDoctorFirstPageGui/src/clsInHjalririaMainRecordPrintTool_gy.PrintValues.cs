/*
 * Turns one stored patient record into per-line print data for a multi-section record page.
 * m_mthSetPrintValue creates one print-line object per section and registers them all with a new
 * clsPrintContext. It then fills each line's m_ObjPrintLineInfo with an object array built from
 * m_objPrintInfo, m_objCollection and m_objCurrentPatient. One flag, set when an in-patient ID is
 * present and the collection and its content exist, decides whether a section gets real values or
 * empty strings. Repeating lists such as diagnoses, operations, babies and chemotherapy entries
 * become arrays of row arrays, or null when there are none. Yes/no strings become check marks or
 * codes, and stored date texts are parsed and rewritten with fixed space padding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Signature.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    #region 过于麻烦的子类

    public partial class clsInHjalririaMainRecordPrintTool_gy : infPrintRecord
    {

        /// <summary>
        /// Reads m_objPrintInfo, m_objCollection, m_objCurrentPatient and the strings
        /// m_strOperation, m_strBaby and m_strChemotherapy, and writes every m_objLineN field plus
        /// m_objPrintContext. Sections are filled top to bottom. objArr is a shared scratch
        /// variable, so each section allocates its own array before handing it to a line. Several
        /// sections pass stored text to DateTime.Parse, so those date strings need to be parseable
        /// when a section reaches them.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Every call replaces all line objects with new instances, so nothing set on an
            // earlier set of lines carries over into the new context.
            m_objLine1 = new clsPrintLine1();
            m_objLine2 = new clsPrintLine2();
            m_objLine3 = new clsPrintLine3();
            m_objLine4 = new clsPrintLine4();
            m_objLine5 = new clsPrintLine5();
            m_objLine6 = new clsPrintLine6();
            m_objLine7 = new clsPrintLine7();
            m_objLine8 = new clsPrintLine8();
            m_objLine8a = new clsPrintLine8a();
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

            m_objLine100 = new clsPrintLine100();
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

            // The context receives the lines in this sequence: 1 to 8, then 8a, then 9 to 21, then
            // 100 to 129. It is built before any line has data, and the rest of the method fills
            // each line through its m_objLineN field. A new line has to be created above, listed
            // here and filled below.
            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] {
                m_objLine1, m_objLine2, m_objLine3, m_objLine4, m_objLine5,
                m_objLine6, m_objLine7, m_objLine8,m_objLine8a, m_objLine9, m_objLine10,
                m_objLine11, m_objLine12, m_objLine13, m_objLine14, m_objLine15,
                m_objLine16, m_objLine17, m_objLine18, m_objLine19, m_objLine20,
                m_objLine21,
                m_objLine100,m_objLine101,m_objLine102,m_objLine103,
                m_objLine104,m_objLine105,m_objLine106,m_objLine107,m_objLine108,
                m_objLine109,m_objLine110,m_objLine111,m_objLine112,m_objLine113,
                m_objLine114,m_objLine115,m_objLine116,m_objLine117,m_objLine118,
                m_objLine119,m_objLine120,m_objLine121,m_objLine122,m_objLine123,
                m_objLine124,m_objLine125,m_objLine126,m_objLine127,m_objLine128,
                m_objLine129
            });
            // The first print time is copied once from the print info into the new context and is
            // not touched again in this method.
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;
            #region 打印1，首页1
            // This flag gates nearly every section below. It is true only when an in-patient ID is
            // present and both m_objCollection and its m_objContent exist. When it is false,
            // sections write empty strings or null instead of reading the record. Sections that
            // read m_objCollection.m_objMain rely on this same flag and do not test m_objMain
            // themselves.
            bool blnHaveContent = false;
            if (m_objPrintInfo.m_strInPatentID != "" && m_objCollection != null && m_objCollection.m_objContent != null)
                blnHaveContent = true;

            object[] pL1 = null;
            object[] objArr = null;
            pL1 = new object[2];
            //出生地。
            if (blnHaveContent)
            {
                // When content exists but the birth place is null, slot 0 keeps its default null.
                // Only the no-content branch writes "".
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                    pL1[0] = m_objCollection.m_objContent.m_strBirthPlace;
            }
            else
                pL1[0] = "";

            if (m_objPrintInfo.m_strInPatentID != "")
            {

                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;//准考证号
                pL1[1] = m_objCurrentPatient;
                m_objLine2.m_ObjPrintLineInfo = pL1;//登记号//剩余的内容

                m_objLine3.m_ObjPrintLineInfo = m_objCurrentPatient;//住院号
                m_objLine4.m_ObjPrintLineInfo = m_objCurrentPatient;//病案号
                m_objLine5.m_ObjPrintLineInfo = m_objCurrentPatient;//病区
            }
            else
            {
                // Without an in-patient ID, all five header lines get null rather than empty
                // arrays.
                m_objLine1.m_ObjPrintLineInfo = null;//准考证号
                m_objLine2.m_ObjPrintLineInfo = null;
                m_objLine3.m_ObjPrintLineInfo = null;//住院号
                m_objLine4.m_ObjPrintLineInfo = null;//病案号
                m_objLine5.m_ObjPrintLineInfo = null;//病区
            }
            #endregion

            #region 打印6，转科记录-首页6

            object[] pL6 = new object[4];
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {

                // Both DateTime.MinValue and new DateTime(1900, 1, 1) count as no time here and
                // print as "". Otherwise year, month, day and hour are written with gaps of four,
                // four and three spaces, so each part lands at a fixed offset.
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                {
                    pL6[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    pL6[0] = "";
                }


                // Null names become "". Slot 3 is copied without that guard, so it can be null.
                pL6[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                pL6[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                // m_strChangeDept is passed through exactly as stored.
                pL6[3] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                pL6[0] = "";
                pL6[1] = "";
                pL6[2] = "";
                pL6[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = pL6;
            #endregion
            #region 打印7，转科记录-首页7
            object[] pL7 = new object[4];
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
            {
                DateTime objDateTimeTmp;
                // If reading m_dtmOutHjalririaDate throws, the fallback is the year-1900 value.
                // The comparison below then treats it like any other time.
                try
                {
                    objDateTimeTmp = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    objDateTimeTmp = DateTime.Parse("1900-1-1");
                }

                if (objDateTimeTmp > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    pL7[0] = objDateTimeTmp.ToString("yyyy    MM    dd   HH");
                    pL7[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    pL7[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    pL7[0] = "";
                    pL7[1] = "";
                    pL7[2] = "";
                }
                // The day count is filled whenever the outer test passes, even when the out time
                // is blank. A null count becomes "".
                pL7[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                pL7[0] = "";
                pL7[1] = "";
                pL7[2] = "";
                pL7[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = pL7;
            #endregion
            #region 打印8，入院诊断-首页8
            objArr = new object[3];
            if (blnHaveContent)
            {

                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strDiagnosis,
                    m_objCollection.m_objMain.m_strDiagnosisXML);
                // The name prints only when both the doctor ID and the doctor name are non-null. A
                // null on either side gives "".
                if (m_objCollection.m_objContent.m_strDoctor == null
                    || m_objCollection.m_objContent.m_strDoctorName == null)
                {
                    objArr[1] = "";
                }
                else
                {
                    objArr[1] = m_objCollection.m_objContent.m_strDoctorName;
                }
                // The stored value is shifted up by one for printing, so 0 prints as 1. Null,
                // empty or non-numeric text prints blank.
                int intCondictionWhenIn;
                objArr[2] = int.TryParse(m_objCollection.m_objContent.m_strCondictionWhenIn, out intCondictionWhenIn) ? (object)(intCondictionWhenIn + 1) : "";
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }
            m_objLine8.m_ObjPrintLineInfo = objArr;

            objArr = new object[1];
            if (blnHaveContent)
            {
                //入院方式
                objArr[0] = m_objCollection.m_objContent.m_strINHJALRIRIATYPE;
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine8a.m_ObjPrintLineInfo = objArr;


            #region 对入院诊断进行排序

            ArrayList lsArr = new ArrayList();
            int iIndex = 1;
            objArr = new object[] { "" };
            if (blnHaveContent && m_objCollection.m_objDiagnosisArr != null
                && m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                //flag=1
                for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                {
                    if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "1")
                    {
                        lsArr.Add(m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS);
                        iIndex++;
                    }
                    // The output array is rebuilt on every pass of the loop, so the last pass
                    // decides the result. For example, types "1", "3", "1" end with iIndex 3 and
                    // objArr = {first diagnosis, third diagnosis, date}. With no type "1" rows,
                    // the result is just {date}.
                    objArr = new object[iIndex];
                    for (int indexobj = 0; indexobj < iIndex - 1; indexobj++)
                    {
                        objArr[indexobj] = lsArr[indexobj];
                    }
                    // The confirm date counts as empty when it parses to DateTime.MinValue or its
                    // text is exactly "1900-1-1 0:00:00". The text test matches only that
                    // spelling. The date is parsed on every loop pass.
                    if (DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate) != DateTime.MinValue
                        && m_objCollection.m_objContent.m_strConfirmDiagnosisDate != "1900-1-1 0:00:00")
                    {

                        // Printed as year, month and day with four-space gaps and two trailing
                        // spaces.
                        objArr[iIndex - 1] = DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy    MM    dd  ");
                    }
                    else
                        objArr[iIndex - 1] = "";
                }


                #endregion
            }
            // objArr here is either the {""} placeholder or the diagnoses-plus-date array built in
            // the loop.
            m_objLine9.m_ObjPrintLineInfo = objArr;

            m_objLine10.m_ObjPrintLineInfo = null;
            #endregion
            #region 打印11，出院诊断-首页11
            objArr = new object[3];
            if (blnHaveContent)
            {

                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strMainDiagnosis,
                    m_objCollection.m_objMain.m_strMainDiagnosisXML);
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

            if (!blnHaveContent || m_objCollection.m_objDiagnosisArr == null
                || m_objCollection.m_objDiagnosisArr.Length <= 0)
            {
                m_objLine12.m_ObjPrintLineInfo = null;
            }
            else if (m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                // Each matching entry gets its own new three-slot array, so rows do not share
                // storage.
                List<object> arrList = new List<object>();
                for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                {

                    if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                    {
                        objArr = new object[3];
                        objArr[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                        objArr[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                        objArr[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;

                        arrList.Add(objArr);
                    }
                }
                // ToArray yields an object[] whose elements are the object[] rows, in the order
                // they were found.
                objArr = arrList.ToArray();
                m_objLine12.m_ObjPrintLineInfo = objArr;
            }

            #endregion
            #region 打印13，其他诊断-首页13
            objArr = new object[3];
            if (blnHaveContent)
            {
                objArr[0] = string.Empty;
                objArr[1] = string.Empty;
                objArr[2] = string.Empty;
                // The three empty strings set above survive only when this test fails. Otherwise
                // objArr is replaced by the row array.
                if (m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<object> arrList = new List<object>();
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "2")
                        {
                            objArr = new object[3];
                            objArr[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objArr[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            objArr[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;

                            arrList.Add(objArr);
                        }
                    }
                    objArr = arrList.ToArray();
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
            #region 打印14，病理标号-首页14
            objArr = new object[5];
            if (blnHaveContent)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strPathologyDiagnosis,
                    m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
                objArr[1] = m_objCollection.m_objContent.m_strCUTNUMBER;
                objArr[2] = m_objCollection.m_objContent.m_strXNUMBER;
                objArr[3] = m_objCollection.m_objContent.m_strCTNUMBER;
                objArr[4] = m_objCollection.m_objContent.m_strMRINUMBER;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
                objArr[4] = "";
            }
            m_objLine14.m_ObjPrintLineInfo = objArr;
            #endregion
            #region 打印15，细胞来源-首页15
            objArr = new object[1];
            if (blnHaveContent)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strScacheSource,
                    m_objCollection.m_objMain.m_strScacheSourceXML);
            }
            else
            {
                objArr[0] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = objArr;
            #endregion
            #region 打印16，药敏试验-首页16

            objArr = new object[4];
            if (blnHaveContent)
            {
                //从XML中返回最终结果
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strSensitive,
                    m_objCollection.m_objMain.m_strSensitiveXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strHbsAg,
                    m_objCollection.m_objMain.m_strHbsAgXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strHCV_Ab,
                    m_objCollection.m_objMain.m_strHCV_AbXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strHIV_Ab,
                    m_objCollection.m_objMain.m_strHIV_AbXML);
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
            #region 打印17，死亡原因-首页17
            objArr = new object[4];
            if (blnHaveContent)
            {
                //从XML中返回最终结果
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strAccordWithOutHjalriria,
                    m_objCollection.m_objMain.m_strAccordWithOutHjalririaXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strAccordInWithOut,
                    m_objCollection.m_objMain.m_strAccordInWithOutXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter,
                    m_objCollection.m_objMain.m_strAccordBeforeOperationWithAfterXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strAccordClinicWithPathology,
                    m_objCollection.m_objMain.m_strAccordClinicWithPathologyXML);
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
            #region 打印18，抢救情况-首页18
            objArr = new object[3];
            if (blnHaveContent)
            {
                //从XML中返回最终结果
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strAccordRadiateWithPathology,
                    m_objCollection.m_objMain.m_strAccordRadiateWithPathologyXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strSalveTimes,
                    m_objCollection.m_objMain.m_strSalveTimesXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strSalveSuccess,
                    m_objCollection.m_objMain.m_strSalveSuccessXML);

            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }
            m_objLine18.m_ObjPrintLineInfo = objArr;
            #endregion
            #region 打印19，签名-首页19
            objArr = new object[4];
            if (blnHaveContent)
            {
                // Slot order is director, sub-director, m_strDt, then m_strInHjalririaDt.
                if (m_objCollection.m_objContent.m_strDirectorDt == null
                    || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    objArr[0] = "";
                }
                else
                {

                    objArr[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null
                    || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    objArr[1] = "";
                }
                else
                {
                    objArr[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null
                    || m_objCollection.m_objContent.m_strDt == "")
                {
                    objArr[2] = "";
                }
                else
                {

                    objArr[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null
                    || m_objCollection.m_objContent.m_strInHjalririaDt == "")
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

            #region 打印20，质控签名-首页20
            objArr = new object[4];
            if (blnHaveContent)
            {
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null
                    || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    objArr[0] = "";
                }
                else
                {

                    objArr[0] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strGraduateStudentIntern == null
                    || m_objCollection.m_objContent.m_strGraduateStudentIntern == "")
                {
                    objArr[1] = "";
                }
                else
                {

                    objArr[1] = m_objCollection.m_objContent.m_strGraduateStudentInternName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null
                    || m_objCollection.m_objContent.m_strIntern == "")
                {
                    objArr[2] = "";
                }
                else
                {

                    objArr[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null
                    || m_objCollection.m_objContent.m_strCoder == "")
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
            #endregion // 打印20，质控签名-首页20
            #region 打印21，质控结果-首页21
            objArr = new object[4];
            if (blnHaveContent)
            {

                // TryParse overwrites the starting -1 whether or not it succeeds. Text that does
                // not parse, or parses to a negative number, prints blank.
                int iQuality = -1;
                if (int.TryParse(m_objCollection.m_objContent.m_strQuality,
                    out iQuality))
                {
                    if (iQuality >= 0)
                    {
                        objArr[0] = iQuality + 1;//数据库里保存的是0,1,2，显示出来需要1，2，3
                    }
                    else
                        objArr[0] = "";
                }
                else
                    objArr[0] = "";
                //1.质控医师
                if (m_objCollection.m_objContent.m_strQCDt == null
                    || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    objArr[1] = "";
                }
                else
                {

                    objArr[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                //2.质控护士
                if (m_objCollection.m_objContent.m_strQCNurse == null
                    || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    objArr[2] = "";
                }
                else
                {

                    objArr[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                //3.质控日期
                if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime)
                    != DateTime.MinValue
                    && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {

                    // Reached only when m_strQCTime is non-empty, does not parse to
                    // DateTime.MinValue, and is not the exact text "1900-1-1 0:00:00". The
                    // IsNullOrEmpty test runs first, so empty text is never parsed. The text is
                    // parsed again here to format it like the confirm date.
                    objArr[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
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
            #region 打印103，手术日期34
            // Operation rows go to m_objLine102. With no content or no operations, it gets null.
            // Otherwise it gets one nine-slot row per operation, in array order.
            if (!blnHaveContent || m_objCollection.m_objOperationArr == null || m_objCollection.m_objOperationArr.Length <= 0)
            {
                m_objLine102.m_ObjPrintLineInfo = null;
            }
            else
            {
                objArr = new object[m_objCollection.m_objOperationArr.Length];
                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    object[] objArrTmp = new object[9];
                    objArrTmp[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                    // Each operation date is parsed and rewritten as yyyy-MM-dd, dropping any time
                    // part.
                    objArrTmp[1] = DateTime.Parse(m_objCollection.m_objOperationArr[i].m_strOperationDate).ToString(@"yyyy-MM-dd");
                    objArrTmp[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                    objArrTmp[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                    objArrTmp[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                    objArrTmp[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                    // The anaesthesia mode name becomes "" when either its ID or its name is null.
                    if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null
                        || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                    {
                        objArrTmp[6] = "";
                    }
                    else
                    {

                        objArrTmp[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                    }
                    objArrTmp[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel;
                    objArrTmp[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;
                    // Any slot still null becomes "", so every cell of an operation row is
                    // non-null. For example, a missing second assistant name prints as "".
                    for (int j = 0; j < 9; j++)
                    {
                        if (objArrTmp[j] == null)
                        {
                            objArrTmp[j] = "";
                        }
                    }
                    objArr[i] = objArrTmp;
                }
                m_objLine102.m_ObjPrintLineInfo = objArr;
            }
            #endregion
            #region 打印110,新生儿信息35
            // Baby rows go to m_objLine109. It gets null when there is no content or no baby
            // entries, and otherwise one eighteen-slot row per entry.
            if (!blnHaveContent || m_objCollection.m_objBabyArr == null
                || m_objCollection.m_objBabyArr.Length <= 0)
            {
                m_objLine109.m_ObjPrintLineInfo = null;
            }
            else
            {
                objArr = new object[m_objCollection.m_objBabyArr.Length];
                for (int i = 0; i < m_objCollection.m_objBabyArr.Length; i++)
                {
                    object[] objArrTmp = new object[18];
                    objArrTmp[0] = m_objCollection.m_objBabyArr[i].m_strSeqID;
                    // Each yes/no field is a string, and only the exact texts "True" and "1"
                    // become a check mark. The comparison is case-sensitive, so "true", "0", "" or
                    // null all print as "". The radiotherapy and chemotherapy flags further down
                    // use the same rule.
                    if (m_objCollection.m_objBabyArr[i].m_strMale == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strMale == "1")
                        objArrTmp[1] ="√";
                    else
                        objArrTmp[1] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strFemale == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strFemale == "1")
                    objArrTmp[2] = "√";
                    else
                        objArrTmp[2] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1")
                    objArrTmp[3] = "√";
                    else
                        objArrTmp[3] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strDieBorn == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strDieBorn == "1")
                    objArrTmp[4] = "√";
                    else
                        objArrTmp[4] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1")
                    objArrTmp[5] = "√";
                    else
                        objArrTmp[5] = "";

                    // Weight, and the infection, ICD-10 and salvage fields below, are copied
                    // without the null-to-empty pass used for operations, so they can be null.
                    objArrTmp[6] = m_objCollection.m_objBabyArr[i].m_strWeight;

                    if (m_objCollection.m_objBabyArr[i].m_strDie == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strDie == "1")
                    objArrTmp[7] = "√";
                    else
                        objArrTmp[7] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1")
                    objArrTmp[8] = "√";
                    else
                        objArrTmp[8] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1")
                    objArrTmp[9] = "√";
                    else
                        objArrTmp[9] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1")
                    objArrTmp[10] = "√";
                    else
                        objArrTmp[10] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "1")
                    objArrTmp[11] = "√";
                    else
                        objArrTmp[11] = "";

                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True" ||
                         m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "1")
                    objArrTmp[12] = "√";
                    else
                        objArrTmp[12] = "";

                    objArrTmp[13] = m_objCollection.m_objBabyArr[i].m_strInfectionTimes;
                    objArrTmp[14] = m_objCollection.m_objBabyArr[i].m_strInfectionName;
                    objArrTmp[15] = m_objCollection.m_objBabyArr[i].m_strICD10;
                    objArrTmp[16] = m_objCollection.m_objBabyArr[i].m_strSalveTimes;
                    objArrTmp[17] = m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;
                    objArr[i] = objArrTmp;
                }
                m_objLine109.m_ObjPrintLineInfo = objArr;
            }

            #endregion
            #region 打印111,放化情况36
            objArr = new object[2];
            if (blnHaveContent)
            {
                objArr[0] = m_objCollection.m_objContent.m_strfangliao;
                objArr[1] = m_objCollection.m_objContent.m_strhualiao;
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine110.m_ObjPrintLineInfo = objArr;
            #endregion
            #region 打印112,放射治疗37
            objArr = new object[6];
            if (blnHaveContent)
            {
                objArr[0] = m_objCollection.m_objContent.m_strRTModeSeq;
                objArr[1] = m_objCollection.m_objContent.m_strRTRuleSeq;
                if (m_objCollection.m_objContent.m_strRTCo == "True" ||
                         m_objCollection.m_objContent.m_strRTCo == "1")
                    objArr[2] = "√";
                else
                    objArr[2] = "";

                if (m_objCollection.m_objContent.m_strRTAccelerator == "True" ||
                         m_objCollection.m_objContent.m_strRTAccelerator == "1")
                    objArr[3] = "√";
                else
                    objArr[3] = "";

                if (m_objCollection.m_objContent.m_strRTX_Ray == "True" ||
                         m_objCollection.m_objContent.m_strRTX_Ray == "1")
                    objArr[4] = "√";
                else
                    objArr[4] = "";

                if (m_objCollection.m_objContent.m_strRTLacuna == "True" ||
                         m_objCollection.m_objContent.m_strRTLacuna == "1")
                    objArr[5] = "√";
                else
                    objArr[5] = "";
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
            #region 打印113,原发部位手术情况38
            objArr = new object[5];
            if (blnHaveContent)
            {
                objArr[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strOriginalDiseaseGy,
                    m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strOriginalDiseaseTimes,
                    m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strOriginalDiseaseDays,
                    m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                // Begin and end dates are written as two-digit year, month and day with
                // three-space gaps. A begin text of exactly "1900-01-01 00:00:00" becomes 17
                // spaces, the same width as the formatted begin part "yy   MM   dd     ", so the
                // end date keeps its position. An end text equal to that value stays "". This
                // section tests the zero-padded spelling, unlike the diagnosis and QC checks.
                string strBegin = "", strEnd = "";
                //控制显示格式。
                if (m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate != "1900-01-01 00:00:00")
                {
                    DateTime objDate = DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate);
                    strBegin = objDate.ToString(@"yy   MM   dd     ");
                }
                else
                    strBegin = @"                 ";
                if (m_objCollection.m_objContent.m_strOriginalDiseaseEndDate != "1900-01-01 00:00:00")
                    strEnd = DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString(@"yy   MM   dd   ");
                // For example, a begin date alone gives 17 characters, while both dates give 17 +
                // 15 = 32 characters.
                objArr[4] = strBegin + strEnd;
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
            #region 打印114,淋巴清扫术39
            objArr = new object[5];
            if (blnHaveContent)
            {
                objArr[0] = m_objCollection.m_objContent.m_strLymphSeq;
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                   m_objCollection.m_objContent.m_strLymphGy,
                    m_objCollection.m_objMain.m_strLymphGyXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strLymphTimes,
                    m_objCollection.m_objMain.m_strLymphTimesXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strLymphDays,
                    m_objCollection.m_objMain.m_strLymphDaysXML);
                string strBegin = "", strEnd = "";
                //控制显示格式。
                if (m_objCollection.m_objContent.m_strLymphBeginDate != "1900-01-01 00:00:00")
                {
                    DateTime objDate = DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate);
                    strBegin = objDate.ToString(@"yy   MM   dd     ");
                }
                else
                    strBegin = @"                 ";
                if (m_objCollection.m_objContent.m_strLymphEndDate != "1900-01-01 00:00:00")
                    strEnd = DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString(@"yy   MM   dd   ");
                objArr[4] = strBegin + strEnd;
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
            #region 打印115,转移灶手术情况40
            objArr = new object[4];
            if (blnHaveContent)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strMetastasisGy,
                    m_objCollection.m_objMain.m_strMetastasisGyXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strMetastasisTimes,
                    m_objCollection.m_objMain.m_strMetastasisTimesXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strMetastasisDays,
                    m_objCollection.m_objMain.m_strMetastasisDaysXML);
                string strBegin = "", strEnd = "";
                //控制显示格式。
                if (m_objCollection.m_objContent.m_strMetastasisBeginDate != "1900-01-01 00:00:00")
                {
                    DateTime objDate = DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate);
                    strBegin = objDate.ToString(@"yy   MM   dd     ");
                }
                else
                    strBegin = @"                 ";
                if (m_objCollection.m_objContent.m_strMetastasisEndDate != "1900-01-01 00:00:00")
                    strEnd = DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString(@"yy   MM   dd   ");
                objArr[3] = strBegin + strEnd;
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
            #region 打印116,化疗方式41
            objArr = new object[5];
            if (blnHaveContent)
            {
                objArr[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq;
                if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" ||
                         m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                    objArr[1] = "√";
                else
                    objArr[1] = "";

                if (m_objCollection.m_objContent.m_strChemotherapyLocal == "True" ||
                         m_objCollection.m_objContent.m_strChemotherapyLocal == "1")
                    objArr[2] = "√";
                else
                    objArr[2] = "";

                if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" ||
                         m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                    objArr[3] = "√";
                else
                    objArr[3] = "";

                if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True" ||
                         m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                    objArr[4] = "√";
                else
                    objArr[4] = "";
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
            #region 打印117,化疗疗效记录42
            objArr = new object[4];
            if (blnHaveContent)
            {
                if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" ||
                         m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                    objArr[0] = "√";
                else
                    objArr[0] = "";

                if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True" ||
                         m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                    objArr[1] = "√";
                else
                    objArr[1] = "";
                if (m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True" ||
                         m_objCollection.m_objContent.m_strChemotherapyOtherTry == "1")
                    objArr[2] = "√";
                else
                    objArr[2] = "";
                if (m_objCollection.m_objContent.m_strChemotherapyOther == "True" ||
                         m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                    objArr[3] = "√";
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
            m_objLine116.m_ObjPrintLineInfo = objArr;
            #endregion

            #region 打印118,化疗日期42
            // Chemotherapy rows go to m_objLine118. It gets null without content or rows, and
            // otherwise one four-slot row per entry.
            if (!blnHaveContent || m_objCollection.m_objChemotherapyArr == null || m_objCollection.m_objChemotherapyArr.Length <= 0)
            {
                m_objLine118.m_ObjPrintLineInfo = null;
            }
            else if (m_objCollection.m_objChemotherapyArr.Length > 0)
            {
                objArr = new object[m_objCollection.m_objChemotherapyArr.Length];
                for (int i = 0; i < m_objCollection.m_objChemotherapyArr.Length; i++)
                {
                    object[] objArrTmp = new object[4];
                    // The chemotherapy date is parsed and rewritten as yyyy-MM-dd.
                    objArrTmp[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString(@"yyyy-MM-dd");
                    objArrTmp[1] = m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                    objArrTmp[2] = m_objCollection.m_objChemotherapyArr[i].m_strPeriod;
                    // The outcome column takes the code of the first set flag in the order CR, PR,
                    // MR, S, P, NA, giving "3" to "8". For example, CR "0" with PR "True" gives
                    // "4", while CR and PR both "1" give "3" because CR is checked first. With no
                    // flag set, the slot stays null.
                    if (m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1")
                    { 
                        objArrTmp[3] = "3"; 
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1")
                    {
                        objArrTmp[3] = "4";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "1")
                    {
                        objArrTmp[3] = "5";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1")
                    {
                        objArrTmp[3] = "6";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1")
                    {
                        objArrTmp[3] = "7";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1")
                    {
                        objArrTmp[3] = "8";
                    }
                    objArr[i] = objArrTmp;
                }
                m_objLine118.m_ObjPrintLineInfo = objArr;
            }

            #endregion
            #region 打印119,费用统计1
            objArr = new object[6];
            if (blnHaveContent)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strTotalAmt,
                    m_objCollection.m_objMain.m_strTotalAmtXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strBedAmt,
                    m_objCollection.m_objMain.m_strBedAmtXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strNurseAmt,
                    m_objCollection.m_objMain.m_strNurseAmtXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strWMAmt,
                    m_objCollection.m_objMain.m_strWMAmtXML);
                objArr[4] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strCMFinishedAmt,
                    m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                objArr[5] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strCMSemiFinishedAmt, 
                    m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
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
            #region 打印120,费用统计2
            objArr = new object[7];
            if (blnHaveContent)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strRadiationAmt,
                    m_objCollection.m_objMain.m_strRadiationAmtXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strAssayAmt,
                    m_objCollection.m_objMain.m_strAssayAmtXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strO2Amt,
                    m_objCollection.m_objMain.m_strO2AmtXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strBloodAmt,
                    m_objCollection.m_objMain.m_strBloodAmtXML);
                objArr[4] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strTreatmentAmt,
                    m_objCollection.m_objMain.m_strTreatmentAmtXML);
                objArr[5] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strOperationAmt,
                    m_objCollection.m_objMain.m_strOperationAmtXML);
                objArr[6] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strDeliveryChildAmt,
                    m_objCollection.m_objMain.m_strDeliveryChildAmtXML);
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
            #region 打印121,费用统计3
            objArr = new object[7];
            if (blnHaveContent)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strCheckAmt,
                    m_objCollection.m_objMain.m_strCheckAmtXML);
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strAnaethesiaAmt,
                    m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                objArr[2] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strBabyAmt,
                    m_objCollection.m_objMain.m_strBabyAmtXML);
                objArr[3] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strAccompanyAmt,
                    m_objCollection.m_objMain.m_strAccompanyAmtXML);
                objArr[4] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strOtherAmt1,
                    m_objCollection.m_objMain.m_strOtherAmt1XML);
                objArr[5] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strOtherAmt2,
                    m_objCollection.m_objMain.m_strOtherAmt2XML);
                objArr[6] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strOtherAmt3,
                    m_objCollection.m_objMain.m_strOtherAmt3XML);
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
            #region 打印122,尸体解剖

            objArr = new object[2];
            if (blnHaveContent)
            {
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" ||
                     m_objCollection.m_objContent.m_strCorpseCheck == "1")
                    objArr[0] = "1";
                else
                    objArr[0] = "2";

                if (m_objCollection.m_objContent.m_strFirstCase == "True" ||
                     m_objCollection.m_objContent.m_strFirstCase == "1")
                    objArr[1] = "1";
                else
                    objArr[1] = "2";
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = objArr;
            #endregion
            #region 打印123,随访日期/患者去向
            objArr = new object[3];
            if (blnHaveContent)
            {
                if (m_objCollection.m_objContent.m_strFollow == "True" ||
                     m_objCollection.m_objContent.m_strFollow == "1")
                    objArr[0] = "1";
                else
                    objArr[0] = "2";

                // The week, month and year follow-up texts are joined with semicolons, and empty
                // parts are kept. For example, week "2" with month and year empty gives "2;;".
                objArr[1] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strFollow_Week,
                    m_objCollection.m_objMain.m_strFollow_WeekXML) + ";"
                    + ctlRichTextBox.s_strGetRightText(
                        m_objCollection.m_objContent.m_strFollow_Month,
                        m_objCollection.m_objMain.m_strFollow_MonthXML) + ";"
                    + ctlRichTextBox.s_strGetRightText(
                        m_objCollection.m_objContent.m_strFollow_Year,
                        m_objCollection.m_objMain.m_strFollow_YearXML);

                if (m_objCollection.m_objContent.m_strModelCase == "True" ||
                     m_objCollection.m_objContent.m_strModelCase == "1")
                    objArr[2] = "1";
                else
                    objArr[2] = "2";
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = objArr;
            #endregion
            #region 打印124,输血性质
            objArr = new object[3];
            if (blnHaveContent)
            {
                objArr[0] = ctlRichTextBox.s_strGetRightText(
                    m_objCollection.m_objContent.m_strBloodType,
                    m_objCollection.m_objMain.m_strBloodTypeXML);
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
            #region 打印125,输血品种
            objArr = new object[5];
            if (blnHaveContent)
            {
                objArr[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strRBC,
                    m_objCollection.m_objMain.m_strRBCXML);
                objArr[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strPLT,
                    m_objCollection.m_objMain.m_strPLTXML);
                objArr[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strPlasm,
                    m_objCollection.m_objMain.m_strPlasmXML);
                objArr[3] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strWholeBlood,
                    m_objCollection.m_objMain.m_strWholeBloodXML);
                objArr[4] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strOtherBlood,
                    m_objCollection.m_objMain.m_strOtherBloodXML);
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
            #region 打印126,护理等级
            objArr = new object[6];
            if (blnHaveContent)
            {
                objArr[0] = m_objCollection.m_objContent.m_strICU;
                objArr[1] = m_objCollection.m_objContent.m_strSpecialNurse;

                objArr[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strTOPLevel,
                    m_objCollection.m_objMain.m_strTOPLevelXML);
                objArr[3] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strNurseLevelI,
                    m_objCollection.m_objMain.m_strNurseLevelIXML);
                objArr[4] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strNurseLevelII,
                    m_objCollection.m_objMain.m_strNurseLevelIIXML);
                objArr[5] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strNurseLevelIII,
                    m_objCollection.m_objMain.m_strNurseLevelIIIXML);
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
            #region 打印127,研究病例对象
            objArr = new object[4];
            if (blnHaveContent)
            {
                objArr[0] = m_objCollection.m_objContent.m_strcan;
                objArr[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strCanName,
                    m_objCollection.m_objMain.m_strCanNameXML);

                objArr[2] = m_objCollection.m_objContent.m_strReport;
                objArr[3] = ctlRichTextBox.clsXmlTool.s_strGetRightText
                    (m_objCollection.m_objContent.m_strIllName,
                    m_objCollection.m_objMain.m_strIllnameXML);
            }
            else
            {
                objArr[0] = "";
                objArr[1] = "";
                objArr[2] = "";
                objArr[3] = "";
            }
            m_objLine127.m_ObjPrintLineInfo = objArr;
            #endregion
        }

    }
    #endregion
}
