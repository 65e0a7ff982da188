/*
 * Fills the doctor's first-page print record with its print data. It builds a fresh set of
 * print-line objects and registers them, in the listed order, in a new clsPrintContext. It then
 * gives most lines an object array in their m_ObjPrintLineInfo, with a fixed slot order chosen
 * here. Values come from three shared fields: m_objCurrentPatient holds demographics,
 * m_objPrintInfo holds admission and transfer data, and m_objCollection holds the record content
 * plus its diagnosis, operation, baby and chemotherapy arrays. One local gate decides whether
 * record content is copied or replaced with empty strings. Repeating sections become arrays of
 * per-row arrays.
 */
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecord_XJPrintTool_3 : infPrintRecord
    {
        /// <summary>
        /// Rebuilds every line object and the print context on each call, so any earlier lines and
        /// their data are dropped. m_objPrintInfo is read at once without a null check, so it must
        /// be set before this runs. m_objCurrentPatient and m_objCollection may be null, and the
        /// sections below fall back to empty strings in that case. Any DateTime.Parse below throws
        /// on a string it cannot read, and the exception leaves this method partway through.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            //从左向右，从上到死
            m_objLine1 = new clsPrintLine1();
            m_objLine2 = new clsPrintLine2();
            m_objLine3 = new clsPrintLine3();
            m_objLine4 = new clsPrintLine4();
            m_objLine5 = new clsPrintLine5();
            m_objLine5A = new clsPrintLine5A();
            m_objLine5B = new clsPrintLine5B();
            m_objLine6 = new clsPrintLine6();
            m_objLine7 = new clsPrintLine7();
            m_objLine8 = new clsPrintLine8();
            m_objLine8a = new clsPrintLine8a();
            m_objLine9 = new clsPrintLine9();

            m_objLine10 = new clsPrintLine10();
            m_objLine1111 = new clsPrintLine1111();
            m_objLine3333 = new clsPrintLine3333();
            m_objLine1222 = new clsPrintLine1222();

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
            // Line101 is the only line that gets a constructor argument. m_strOperation must
            // already hold its value when this method runs, because that value is passed at
            // construction time, not later.
            m_objLine101 = new clsPrintLine101(m_strOperation);
            m_objLine102 = new clsPrintLine102();
            m_objLine119a = new clsPrintLine119a();
            m_objLine119 = new clsPrintLine119();
            m_objLine120 = new clsPrintLine120();
            m_objLine121 = new clsPrintLine121();
            m_objLine122 = new clsPrintLine122();
            m_objLine123 = new clsPrintLine123();
            m_objLine124 = new clsPrintLine124();
            m_objLine125 = new clsPrintLine125();
            m_objLine128 = new clsPrintLine128();
            m_objLine129 = new clsPrintLine129();

            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[]
                                                              {
                                                                  m_objLine1,m_objLine2,m_objLine3,m_objLine4,m_objLine5,m_objLine5A,
                                                                  m_objLine5B,m_objLine6,m_objLine7,m_objLine8,m_objLine8a,m_objLine9,
                                                                  m_objLine10,m_objLine1111,m_objLine3333,m_objLine1222,m_objLine11,
                                                                  m_objLine12,m_objLine13,m_objLine14,m_objLine15,m_objLine16,
                                                                  m_objLine17,m_objLine18,m_objLine19,m_objLine20,m_objLine21,
                                                                  m_objLine100,m_objLine101,m_objLine102,m_objLine119a,
                                                                  m_objLine119,m_objLine120,m_objLine121,m_objLine122,m_objLine123,
                                                                  m_objLine124,m_objLine125,m_objLine128,m_objLine129
                                                              });
            // Copies the first print time from m_objPrintInfo into the new context. This is the
            // first of the unconditional reads that require m_objPrintInfo to be non-null.
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;
            // Acts as the gate for every section that reads m_objCollection.m_objContent. Those
            // reads are only safe when all four parts of the condition hold: inpatient ID not
            // empty, a current patient, a collection, and content in it. A null inpatient ID still
            // passes the first test, because null compares unequal to the empty string.
            bool m_bolIsShow = false;
            if (m_objPrintInfo.m_strInPatentID != "" && m_objCurrentPatient != null && m_objCollection != null && m_objCollection.m_objContent != null)
            {
                m_bolIsShow = true;
            }
            // objInfo is reused by every section. Each section assigns a new array before filling
            // it, so one line's array is never shared with the next. objTemp holds the inner
            // per-row arrays of the repeating sections.
            object[] objInfo = null;
            object[] objTemp = null;
            // Line1 gets the patient object itself, not an array. It is null when no patient is
            // loaded.
            m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;

            #region 基本病历信息
            #region 行一:

            // Race, nationality, occupation and marital status, in that slot order. These
            // demographic rows check only that the patient is non-null, not the full gate. They
            // therefore print even when no record content was loaded.
            objInfo = new object[4];
            if (m_objCurrentPatient != null)
            {
                objInfo[0] = m_objCurrentPatient.m_strRACE_VCHR;
                objInfo[1] = m_objCurrentPatient.m_strNATIONALITY_VCHR;
                objInfo[2] = m_objCurrentPatient.m_strOCCUPATION_VCHR;
                objInfo[3] = m_objCurrentPatient.m_strMARRIED_CHR;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine2.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 行二:

            // Slot 0 is the birthplace and slot 1 is the ID card number. Both are empty strings
            // when there is no patient.
            objInfo = new object[2];
            if (m_objCurrentPatient != null)
            {
                objInfo[0] = m_objCurrentPatient.m_strBIRTHPLACE_VCHR;
                objInfo[1] = m_objCurrentPatient.m_strIDCARD_CHR;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
            }
            m_objLine3.m_ObjPrintLineInfo = objInfo;
            #endregion

            #region 行三: 工作单位

            objInfo = new object[3];
            if (m_objCurrentPatient != null)
            {
                // Employer and office address are joined with no separator into one slot. A null
                // part adds nothing in C# string concatenation: employer "A" with a null address
                // prints "A".
                objInfo[0] = m_objCurrentPatient.m_strEMPLOYER_VCHR + m_objCurrentPatient.m_strOFFICEADDRESS_VCHR;
                objInfo[1] = m_objCurrentPatient.m_strOFFICEPHONE_VCHR;
                objInfo[2] = m_objCurrentPatient.m_strOFFICEPC_VCHR;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
            }
            m_objLine4.m_ObjPrintLineInfo = objInfo;
            #endregion

            #region 行四: 家庭住址

            // Residence, home phone and home postcode go into a three-slot array for Line5.
            objInfo = new object[3];
            if (m_objCurrentPatient != null)
            {
                objInfo[0] = m_objCurrentPatient.m_strRESIDENCEPLACE_VCHR;
                objInfo[1] = m_objCurrentPatient.m_strHOMEPHONE_VCHR;
                objInfo[2] = m_objCurrentPatient.m_strHOMEPC_CHR;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
            }
            m_objLine5.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 联系人

            // Unlike the demographic rows above, the contact person's details use the full gate.
            // They stay blank when the patient is loaded but the record content is missing.
            objInfo = new object[4];
            if (m_bolIsShow)
            {
                objInfo[0] = m_objCurrentPatient.m_strCONTACTPERSONFIRSTNAME_VCHR; //联系人姓名
                objInfo[1] = m_objCurrentPatient.m_strPATIENTRELATION_VCHR; //关系
                objInfo[2] = m_objCurrentPatient.m_strCONTACTPERSONADDRESS_VCHR; //联系人地址
                objInfo[3] = m_objCurrentPatient.m_strCONTACTPERSONPHONE_VCHR; //联系人电话
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine5A.m_ObjPrintLineInfo = objInfo;
            #endregion

            #region 入院情况

            // Slot 0 takes the raw m_strCondictionWhenIn text. The outpatient diagnosis section
            // below parses the same field and prints it plus one.
            objInfo = new object[4];
            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strCondictionWhenIn;
                objInfo[1] = m_objCollection.m_objContent.m_strRuYuanTuJing;
                objInfo[2] = m_objCollection.m_objContent.m_strWaiYaunFenvelioLiao;
                // The confirmed-diagnosis date string is parsed and reprinted with the Chinese
                // year, month and day markers after each number. A null or unreadable string
                // throws here rather than printing blank.
                objInfo[3] = System.DateTime.Parse(m_objCollection.m_objContent.m_strConfirmDiagnosisDate).ToString("yyyy年MM月dd日");
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine5B.m_ObjPrintLineInfo = objInfo;
            #endregion

            #region 住院天数标题

            objInfo = new object[4];
            // This row is gated on the inpatient ID and on m_dtmInPatientDate, but the admission
            // time it prints comes from m_dtmHISInPatientDate. The two dates are checked
            // separately.
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != System.DateTime.MinValue)
            {
                // The HIS admission date prints only when it is neither DateTime.MinValue nor
                // 1900-01-01 at midnight. Both count as "no date", and either one leaves slot 0
                // empty while the ward fields still print.
                if (m_objPrintInfo.m_dtmHISInPatientDate != System.DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new System.DateTime(1900, 1, 1))
                {
                    // The runs of spaces between year, month, day and hour are part of the output
                    // string. Changing their widths moves where each part lands on the printed
                    // line.
                    objInfo[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy  MM    dd   HH");
                }
                else
                {
                    objInfo[0] = "";
                }
                // Section name, sick-room name and day count each turn null into an empty string,
                // so the line never receives null in these three slots.
                objInfo[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                objInfo[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                objInfo[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }

            m_objLine6.m_ObjPrintLineInfo = objInfo;
            #endregion
            #region 转科情况
            // Transfer row: out date, out section, out sick room and changed department. It is
            // gated the same way as the admission row above.
            objInfo = new object[4];
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != System.DateTime.MinValue)
            {
                System.DateTime m_dtmOutHjalririaDate;
                // The getter read sits in a try block, so an exception from the property falls
                // back to 1900-1-1 instead of stopping the print.
                try
                {
                    m_dtmOutHjalririaDate = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    m_dtmOutHjalririaDate = System.DateTime.Parse("1900-1-1");
                }
                // The out-of-hjalriria columns print only when the out date is strictly later than
                // the HIS admission date. An equal or earlier date, including the 1900-1-1
                // fallback set just above, leaves all three blank.
                if (m_dtmOutHjalririaDate > m_objPrintInfo.m_dtmHISInPatientDate)
                {

                    // The out-date format has four spaces between year and month, where the
                    // admission format above has two. The columns are therefore not
                    // interchangeable.
                    objInfo[0] = m_dtmOutHjalririaDate.ToString("yyyy    MM    dd   HH");
                    objInfo[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    objInfo[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    objInfo[0] = "";
                    objInfo[1] = "";
                    objInfo[2] = "";
                }
                // The changed-department text is copied whenever the outer condition holds,
                // whether or not the out-date columns printed. A null here stays null.
                objInfo[3] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = objInfo;
            #endregion
            #region 门（急）诊诊断

            // Eight slots: outpatient diagnosis, doctor name, admission condition plus one, the
            // Zhong diagnosis, the type-4 diagnosis, discharge method, treatment category and the
            // herbal preparation field.
            objInfo = new object[8];
            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strDiagnosis;
                // The doctor's name prints only when both the doctor ID and the name are non-null.
                // A name with a null ID is dropped.
                if (m_objCollection.m_objContent.m_strDoctor == null || m_objCollection.m_objContent.m_strDoctorName == null)
                {
                    objInfo[1] = "";
                }
                else
                {
                    objInfo[1] = m_objCollection.m_objContent.m_strDoctorName;
                }
                int m_OldCondiction = 0;
                // A numeric admission condition is printed one higher: "0" prints 1 and "2" prints
                // 3. Non-numeric or null text prints empty. The slot then holds a boxed int, not a
                // string.
                if (int.TryParse(m_objCollection.m_objContent.m_strCondictionWhenIn, out m_OldCondiction))
                {
                    objInfo[2] = m_OldCondiction + 1;
                }
                else
                {
                    objInfo[2] = string.Empty;
                }
                objInfo[3] = m_objCollection.m_objContent.m_strDiagnosiszhong;

                objInfo[4] = string.Empty;
                // Scans the whole diagnosis array without breaking, so the last entry of type "4"
                // wins. With two such entries, only the second one's text prints. With none, slot
                // 4 stays empty.
                if (null != m_objCollection.m_objDiagnosisArr && m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    for (int j = 0; j < m_objCollection.m_objDiagnosisArr.Length; j++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[j].m_strDIAGNOSISTYPE == "4")
                        {
                            objInfo[4] = m_objCollection.m_objDiagnosisArr[j].m_strDIAGNOSIS;
                        }
                    }
                }
                // Discharge method, treatment category and the herbal preparation field are copied
                // as stored, nulls included.
                objInfo[5] = m_objCollection.m_objContent.m_strChuYuanFangShi;
                objInfo[6] = m_objCollection.m_objContent.m_strFenvelioLiaoLeiBie;
                objInfo[7] = m_objCollection.m_objContent.m_strZhongYaoFenvelioJi;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
                objInfo[5] = "";
                objInfo[6] = "";
                objInfo[7] = "";
            }
            m_objLine8.m_ObjPrintLineInfo = objInfo;
            #endregion

            #region 入院方式: 中医科

            // A one-slot array carrying the admission type text for Line8a.
            objInfo = new object[1];
            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strINHJALRIRIATYPE;
            }
            else
            {
                objInfo[0] = "";
            }
            m_objLine8a.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region // 入院诊断

            objInfo = new object[2];
            if (m_bolIsShow)
            {
                // Slot 0 holds the admission diagnosis from m_strZYRYZD and slot 1 the one from
                // m_strXYRYZD, with no fallback for null values.
                objInfo[0] = m_objCollection.m_objContent.m_strZYRYZD;
                objInfo[1] = m_objCollection.m_objContent.m_strXYRYZD;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
            }
            m_objLine9.m_ObjPrintLineInfo = objInfo;

            #endregion
            #endregion
            #region 离院诊断
            #region 主要诊断
            #region 主要诊断行

            // The main-diagnosis heading line is given null, so it carries no data from this
            // method.
            m_objLine10.m_ObjPrintLineInfo = null;
            #endregion

            #region 主要诊断:

            // Main diagnosis text, its condition sequence and its ICD-10 code, in that slot order,
            // for Line11.
            objInfo = new object[3];
            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strMainDiagnosis;
                objInfo[1] = m_objCollection.m_objContent.m_strMainConditionSeq;
                objInfo[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
            }
            m_objLine11.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 主要诊断:

            // The same three-slot layout, taken from the fields with the Zhong suffix, goes to
            // Line1111. It does not go to Line11.
            objInfo = new object[3];
            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strMainDiagnosisZhong;
                objInfo[1] = m_objCollection.m_objContent.m_strMainConditionSeqZhong;
                objInfo[2] = m_objCollection.m_objContent.m_strICD_10OfMainZhong;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
            }
            m_objLine1111.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 主症

            // Main symptom text, sequence and ICD code fill the same three-slot layout for
            // Line3333.
            objInfo = new object[3];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strZhuZheng;
                objInfo[1] = m_objCollection.m_objContent.m_strZhuZhengSeq;
                objInfo[2] = m_objCollection.m_objContent.m_strZhuZhengICD;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
            }
            m_objLine3333.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 其他诊断

            // Collects every diagnosis of type "3" as a three-slot row: text, result and ICD-10
            // code. The rows keep their order in the source array.
            if (m_bolIsShow && m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    System.Collections.Generic.List<object> m_lstInfo = new System.Collections.Generic.List<object>();
                    for (int j = 0; j < m_objCollection.m_objDiagnosisArr.Length; j++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[j].m_strDIAGNOSISTYPE == "3")
                        {
                            objTemp = new object[3];
                            objTemp[0] = m_objCollection.m_objDiagnosisArr[j].m_strDIAGNOSIS;
                            objTemp[1] = m_objCollection.m_objDiagnosisArr[j].m_strRESULT;
                            objTemp[2] = m_objCollection.m_objDiagnosisArr[j].m_strICD10;

                            m_lstInfo.Add(objTemp);
                        }
                    }
                    // Line12 gets an array of row arrays. When the diagnosis array has entries but
                    // none of type "3", it gets a zero-length array rather than null. For types
                    // ["3","5","3"] it gets two rows, and Line1222 below gets one.
                    objInfo = m_lstInfo.ToArray();
                    m_objLine12.m_ObjPrintLineInfo = objInfo;
                }
            }
            else
            {
                // Null here means the gate failed or the diagnosis array was null or empty. This
                // differs from the zero-length case above.
                m_objLine12.m_ObjPrintLineInfo = null;

            }
            #endregion

            #region 其他诊断

            // Same collection as the section above, but for type "5" entries, feeding Line1222.
            // The two passes are independent, so an entry can appear in only one of the two lines.
            if (m_bolIsShow && m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    System.Collections.Generic.List<object> m_lstInfo = new System.Collections.Generic.List<object>();
                    for (int j = 0; j < m_objCollection.m_objDiagnosisArr.Length; j++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[j].m_strDIAGNOSISTYPE == "5")
                        {
                            objTemp = new object[3];
                            objTemp[0] = m_objCollection.m_objDiagnosisArr[j].m_strDIAGNOSIS;
                            objTemp[1] = m_objCollection.m_objDiagnosisArr[j].m_strRESULT;
                            objTemp[2] = m_objCollection.m_objDiagnosisArr[j].m_strICD10;

                            m_lstInfo.Add(objTemp);
                        }
                    }
                    objInfo = m_lstInfo.ToArray();
                    m_objLine1222.m_ObjPrintLineInfo = objInfo;
                }
            }
            else
            {
                m_objLine1222.m_ObjPrintLineInfo = null;

            }
            #endregion
            #endregion

            #region 药物过敏

            // Four values from m_strGRMC, m_strGRMC10, m_strBFZMC and m_strBFZMC10 go to Line13 in
            // that order.
            objInfo = new object[4];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strGRMC;
                objInfo[1] = m_objCollection.m_objContent.m_strGRMC10;
                objInfo[2] = m_objCollection.m_objContent.m_strBFZMC;
                objInfo[3] = m_objCollection.m_objContent.m_strBFZMC10;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine13.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 病理诊断

            // Pathology diagnosis text and the pathology number fill a two-slot array for Line14.
            objInfo = new object[2];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strPathologyDiagnosis;
                objInfo[1] = m_objCollection.m_objContent.m_strBingLiHao;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
            }
            m_objLine14.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 诊断依据

            // Slot 0 takes m_strScacheSource and slot 1 takes m_strZDSS10, for Line15.
            objInfo = new object[2];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strScacheSource;
                objInfo[1] = m_objCollection.m_objContent.m_strZDSS10;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 艾滋病

            // The sensitivity field followed by the HbsAg, HCV_Ab and HIV_Ab results, four slots
            // for Line16.
            objInfo = new object[4];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strSensitive;
                objInfo[1] = m_objCollection.m_objContent.m_strHbsAg;
                objInfo[2] = m_objCollection.m_objContent.m_strHCV_Ab;
                objInfo[3] = m_objCollection.m_objContent.m_strHIV_Ab;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 符合

            // Seven accordance fields. Slots 4 and 5 do not mirror slots 0 and 1: slot 4 is the
            // in-versus-out Zhong value and slot 5 the out-of-hjalriria Zhong value. The pairing
            // must be kept if Line17 is changed.
            objInfo = new object[7];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strAccordWithOutHjalriria;
                objInfo[1] = m_objCollection.m_objContent.m_strAccordInWithOut;
                objInfo[2] = m_objCollection.m_objContent.m_strAccordBeforeOperationWithAfter;
                objInfo[3] = m_objCollection.m_objContent.m_strAccordClinicWithPathology;
                objInfo[4] = m_objCollection.m_objContent.m_strAccordInWithOutZhong;
                objInfo[5] = m_objCollection.m_objContent.m_strAccordWithOutHjalririaZhong;
                objInfo[6] = m_objCollection.m_objContent.m_strAccordRadiateWithPathology;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
                objInfo[5] = "";
                objInfo[6] = "";
            }
            m_objLine17.m_ObjPrintLineInfo = objInfo;

            #endregion
            #endregion
            #region 治疗情况

            // Rescue count, rescue successes and four treatment fields, six slots for Line18.
            objInfo = new object[6];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strSalveTimes;
                objInfo[1] = m_objCollection.m_objContent.m_strSalveSuccess;
                objInfo[2] = m_objCollection.m_objContent.m_strFangFa;
                objInfo[3] = m_objCollection.m_objContent.m_strWeiZhong;
                objInfo[4] = m_objCollection.m_objContent.m_strJiZheng;
                objInfo[5] = m_objCollection.m_objContent.m_strYiNan;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
                objInfo[5] = "";
            }
            m_objLine18.m_ObjPrintLineInfo = objInfo;

            #endregion
            #region C格式

            #region 行1:

            objInfo = new object[4];

            if (m_bolIsShow)
            {
                // Each staff name prints only when its matching ID field is neither null nor
                // empty. A stored name with an empty ID prints blank. The same pattern holds for
                // all four slots of this row.
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    objInfo[0] = "";
                }
                else
                {
                    objInfo[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    objInfo[1] = "";
                }
                else
                {
                    objInfo[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    objInfo[2] = "";
                }
                else
                {
                    objInfo[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    objInfo[3] = "";
                }
                else
                {
                    objInfo[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine19.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 行2:

            objInfo = new object[4];

            if (m_bolIsShow)
            {
                // Same rule as the row above for the advanced-study doctor, graduate intern,
                // intern and coder: the ID field decides and the name field is printed.
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    objInfo[0] = "";
                }
                else
                {
                    objInfo[0] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strGraduateStudentIntern == null || m_objCollection.m_objContent.m_strGraduateStudentIntern == "")
                {
                    objInfo[1] = "";
                }
                else
                {
                    objInfo[1] = m_objCollection.m_objContent.m_strGraduateStudentInternName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    objInfo[2] = "";
                }
                else
                {
                    objInfo[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    objInfo[3] = "";
                }
                else
                {
                    objInfo[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine20.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region D格式

            #region 行1:

            objInfo = new object[4];

            if (m_bolIsShow)
            {
                // Slot 0 is the quality value as stored. Slots 1 and 2 follow the ID-decides-name
                // rule for the QC doctor and QC nurse.
                objInfo[0] = m_objCollection.m_objContent.m_strQuality;
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    objInfo[1] = "";
                }
                else
                {
                    objInfo[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    objInfo[2] = "";
                }
                else
                {
                    objInfo[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // The QC time is parsed before any check, so a null or unreadable string throws.
                // The value prints only when it is not DateTime.MinValue and its text is not
                // exactly "1900-1-1 0:00:00". The test is a string comparison, so the same instant
                // written as "1900-01-01 00:00:00" still prints.
                if (System.DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != System.DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    // Year, month and day are separated by four spaces each, and the result ends
                    // with two spaces.
                    objInfo[3] = System.DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    objInfo[3] = "";
                }
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine21.m_ObjPrintLineInfo = objInfo;
            #endregion
            #endregion

            #region 手术信息

            // Builds one nine-slot row per operation, in array order, for Line102. It receives
            // null when the gate fails or there are no operations.
            if (m_bolIsShow && m_objCollection.m_objOperationArr != null && m_objCollection.m_objOperationArr.Length > 0)
            {
                objInfo = new object[m_objCollection.m_objOperationArr.Length];
                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    objTemp = new object[9];
                    objTemp[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                    // The operation date is parsed before the null clean-up at the end of the row.
                    // A null date string throws here instead of being blanked.
                    objTemp[1] = System.DateTime.Parse(m_objCollection.m_objOperationArr[i].m_strOperationDate).ToString("yyyy-MM-dd");
                    objTemp[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                    objTemp[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                    objTemp[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                    objTemp[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                    // The anaesthesia mode name prints only when both its ID and its name are
                    // non-null, matching the doctor-name rule above.
                    if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                    {
                        objTemp[6] = "";
                    }
                    else
                    {
                        objTemp[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                    }
                    objTemp[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel;
                    objTemp[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;
                    // After the nine slots are filled, any that are still null become empty
                    // strings. The operation rows therefore never hold null, unlike most
                    // single-row sections.
                    for (int j = 0; j < 9; j++)
                    {
                        if (objTemp[j] == null)
                        {
                            objTemp[j] = "";
                        }
                    }
                    objInfo[i] = objTemp;
                }
                m_objLine102.m_ObjPrintLineInfo = objInfo;
            }
            else
            {
                m_objLine102.m_ObjPrintLineInfo = null;
            }
            #endregion

            #region 产科分娩情况信息

            // Builds one eighteen-slot row per baby in objInfo, but only when the gate passes and
            // the baby array has entries.
            if (m_bolIsShow && m_objCollection.m_objBabyArr != null && m_objCollection.m_objBabyArr.Length > 0)
            {
                objInfo = new object[m_objCollection.m_objBabyArr.Length];
                for (int i = 0; i < m_objCollection.m_objBabyArr.Length; i++)
                {
                    objTemp = new object[18];
                    objTemp[0] = m_objCollection.m_objBabyArr[i].m_strSeqID;
                    // Flag fields print a check mark only for the exact text "True" or "1".
                    // Anything else, including "true", "0", empty or null, prints empty. Every
                    // check-mark slot in this method uses this rule.
                    if (m_objCollection.m_objBabyArr[i].m_strMale == "True" || m_objCollection.m_objBabyArr[i].m_strMale == "1")
                    {
                        objTemp[1] = "√";
                    }
                    else
                    {
                        objTemp[1] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strFemale == "True" || m_objCollection.m_objBabyArr[i].m_strFemale == "1")
                    {
                        objTemp[2] = "√";
                    }
                    else
                    {
                        objTemp[2] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True" || m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1")
                    {
                        objTemp[3] = "√";
                    }
                    else
                    {
                        objTemp[3] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strDieBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieBorn == "1")
                    {
                        objTemp[4] = "√";
                    }
                    else
                    {
                        objTemp[4] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1")
                    {
                        objTemp[5] = "√";
                    }
                    else
                    {
                        objTemp[5] = "";
                    }
                    // Birth weight is copied as stored between the check-mark slots 1 to 5 and 7
                    // to 12, so slot 6 can be null.
                    objTemp[6] = m_objCollection.m_objBabyArr[i].m_strWeight;
                    if (m_objCollection.m_objBabyArr[i].m_strDie == "True" || m_objCollection.m_objBabyArr[i].m_strDie == "1")
                    {
                        objTemp[7] = "√";
                    }
                    else
                    {
                        objTemp[7] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True" || m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1")
                    {
                        objTemp[8] = "√";
                    }
                    else
                    {
                        objTemp[8] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True" || m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1")
                    {
                        objTemp[9] = "√";
                    }
                    else
                    {
                        objTemp[9] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True" || m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1")
                    {
                        objTemp[10] = "√";
                    }
                    else
                    {
                        objTemp[10] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "1")
                    {
                        objTemp[11] = "√";
                    }
                    else
                    {
                        objTemp[11] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "1")
                    {
                        objTemp[12] = "√";
                    }
                    else
                    {
                        objTemp[12] = "";
                    }
                    // Infection count, infection name, ICD-10 code, rescue count and rescue
                    // successes fill slots 13 to 17 as stored.
                    objTemp[13] = m_objCollection.m_objBabyArr[i].m_strInfectionTimes;
                    objTemp[14] = m_objCollection.m_objBabyArr[i].m_strInfectionName;
                    objTemp[15] = m_objCollection.m_objBabyArr[i].m_strICD10;
                    objTemp[16] = m_objCollection.m_objBabyArr[i].m_strSalveTimes;
                    objTemp[17] = m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;
                    objInfo[i] = objTemp;
                }
            }
            #endregion
            #region 放射部分
            #region 行1:

            // Radiotherapy row one: mode and rule sequence in slots 0 and 1, then check marks for
            // the four equipment flags.
            objInfo = new object[6];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strRTModeSeq;
                objInfo[1] = m_objCollection.m_objContent.m_strRTRuleSeq;
                if (m_objCollection.m_objContent.m_strRTCo == "True" || m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    objInfo[2] = "√";
                }
                else
                {
                    objInfo[2] = "";
                }
                if (m_objCollection.m_objContent.m_strRTAccelerator == "True" || m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    objInfo[3] = "√";
                }
                else
                {
                    objInfo[3] = "";
                }
                if (m_objCollection.m_objContent.m_strRTX_Ray == "True" || m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    objInfo[4] = "√";
                }
                else
                {
                    objInfo[4] = "";
                }
                if (m_objCollection.m_objContent.m_strRTLacuna == "True" || m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    objInfo[5] = "√";
                }
                else
                {
                    objInfo[5] = "";
                }
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
                objInfo[5] = "";
            }

            #endregion

            #region 行2:

            // Slots 0 to 3 hold the original-disease sequence, dose, times and days. Slot 4 joins
            // the begin and end dates into one string.
            objInfo = new object[5];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                objInfo[1] = m_objCollection.m_objContent.m_strOriginalDiseaseGy;
                objInfo[2] = m_objCollection.m_objContent.m_strOriginalDiseaseTimes;
                objInfo[3] = m_objCollection.m_objContent.m_strOriginalDiseaseDays;
                // The 1900 sentinel is matched as exact zero-padded text, unlike the QC check
                // above. The formatted begin date is 17 characters wide (two digits, three spaces,
                // two digits, three spaces, two digits, five spaces). The sentinel case uses a run
                // of spaces instead, so the end date appended next follows that blank run.
                objInfo[4] = (m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00") ? "                 " : System.DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ");
                // An end date equal to the sentinel text adds nothing. Any other value is parsed
                // and appended as 15 characters, so a null or unreadable end date throws.
                objInfo[4] += ((m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00") ? "" : System.DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
            }

            #endregion

            #region 行3:

            // Lymph-region values use the same layout and the same date-pair rule as the
            // original-disease row.
            objInfo = new object[5];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strLymphSeq;
                objInfo[1] = m_objCollection.m_objContent.m_strLymphGy;
                objInfo[2] = m_objCollection.m_objContent.m_strLymphTimes;
                objInfo[3] = m_objCollection.m_objContent.m_strLymphDays;
                objInfo[4] = (m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00") ? "                 " : System.DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ");
                objInfo[4] += ((m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00") ? "" : System.DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
            }
            #endregion

            #region 行4:

            // The metastasis row has no sequence field, so its date pair sits in slot 3 instead of
            // slot 4.
            objInfo = new object[4];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strMetastasisGy;
                objInfo[1] = m_objCollection.m_objContent.m_strMetastasisTimes;
                objInfo[2] = m_objCollection.m_objContent.m_strMetastasisDays;
                objInfo[3] = (m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00") ? "                 " : System.DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ");
                objInfo[3] += ((m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00") ? "" : System.DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   "));
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            #endregion

            #region 行5:

            // Chemotherapy mode sequence in slot 0, then check marks for whole-body, local,
            // intubation and thorax.
            objInfo = new object[5];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq;
                if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                {
                    objInfo[1] = "√";
                }
                else
                {
                    objInfo[1] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyLocal == "True" || m_objCollection.m_objContent.m_strChemotherapyLocal == "1")
                {
                    objInfo[2] = "√";
                }
                else
                {
                    objInfo[2] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                {
                    objInfo[3] = "√";
                }
                else
                {
                    objInfo[3] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                {
                    objInfo[4] = "√";
                }
                else
                {
                    objInfo[4] = "";
                }
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
            }
            #endregion

            #region 行6:

            // Four more chemotherapy check marks: abdomen, spinal, other-try and other.
            objInfo = new object[4];

            if (m_bolIsShow)
            {
                if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                {
                    objInfo[0] = "√";
                }
                else
                {
                    objInfo[0] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    objInfo[1] = "√";
                }
                else
                {
                    objInfo[1] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyOtherTry == "True" || m_objCollection.m_objContent.m_strChemotherapyOtherTry == "1")
                {
                    objInfo[2] = "√";
                }
                else
                {
                    objInfo[2] = "";
                }
                if (m_objCollection.m_objContent.m_strChemotherapyOther == "True" || m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                {
                    objInfo[3] = "√";
                }
                else
                {
                    objInfo[3] = "";
                }
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            #endregion

            #region 化疗子表

            // Builds one four-slot row per chemotherapy entry: parsed date, medicine name, period
            // and a result code.
            if (m_bolIsShow && m_objCollection.m_objChemotherapyArr != null && m_objCollection.m_objChemotherapyArr.Length > 0 && m_objCollection.m_objChemotherapyArr.Length > 0)
            {
                objInfo = new object[m_objCollection.m_objChemotherapyArr.Length];
                for (int i = 0; i < m_objCollection.m_objChemotherapyArr.Length; i++)
                {
                    objTemp = new object[4];
                    // The date is parsed with no null check, so a null or unreadable date string
                    // throws.
                    objTemp[0] = System.DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString("yyyy-MM-dd");
                    objTemp[1] = m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                    objTemp[2] = m_objCollection.m_objChemotherapyArr[i].m_strPeriod;
                    // The result code comes from the first flag that is set, checked in the order
                    // CR, PR, MR, S, P, NA, which give "3" to "8". An entry with both CR and PR
                    // set gets "3". When no flag is set, slot 3 stays null.
                    if (m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1")
                    {
                        objTemp[3] = "3";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1")
                    {
                        objTemp[3] = "4";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "1")
                    {
                        objTemp[3] = "5";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1")
                    {
                        objTemp[3] = "6";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1")
                    {
                        objTemp[3] = "7";
                    }
                    else if (m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1")
                    {
                        objTemp[3] = "8";
                    }
                    objInfo[i] = objTemp;
                }
            }
            #endregion
            #endregion

            #region 抗菌药物、再住院、检查号及护理等级

            // Eleven slots for Line119a: antibiotic use, readmission, X-ray, CT and MRI numbers,
            // operation type and grade, top level, then the three nursing-level values.
            objInfo = new object[11];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strKANSENSHUSHIYONG;
                objInfo[1] = m_objCollection.m_objContent.m_strINHJALRIRIAAGAIN;
                objInfo[2] = m_objCollection.m_objContent.m_strXNUMBER;
                objInfo[3] = m_objCollection.m_objContent.m_strCTNUMBER;
                objInfo[4] = m_objCollection.m_objContent.m_strMRINUMBER;
                objInfo[5] = m_objCollection.m_objContent.m_strOPRATETYPE;
                objInfo[6] = m_objCollection.m_objContent.m_strOPRAEDENGJI;
                objInfo[7] = m_objCollection.m_objContent.m_strTOPLevel;
                objInfo[8] = m_objCollection.m_objContent.m_strNurseLevelI;
                objInfo[9] = m_objCollection.m_objContent.m_strNurseLevelII;
                objInfo[10] = m_objCollection.m_objContent.m_strNurseLevelIII;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
                objInfo[5] = "";
                objInfo[6] = "";
                objInfo[7] = "";
                objInfo[8] = "";
                objInfo[9] = "";
                objInfo[10] = "";
            }
            m_objLine119a.m_ObjPrintLineInfo = objInfo;

            #endregion
            #endregion
            #region 费用
            #region 行1:

            // Fee row one: total, bed, nursing, Western-medicine and finished Chinese-medicine
            // amounts, copied as text without any arithmetic.
            objInfo = new object[5];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strTotalAmt;
                objInfo[1] = m_objCollection.m_objContent.m_strBedAmt;
                objInfo[2] = m_objCollection.m_objContent.m_strNurseAmt;
                objInfo[3] = m_objCollection.m_objContent.m_strWMAmt;
                objInfo[4] = m_objCollection.m_objContent.m_strCMFinishedAmt;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 行2:

            // Fee row two: semi-finished Chinese medicine, radiation, assay, oxygen and blood
            // amounts.
            objInfo = new object[5];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strCMSemiFinishedAmt;
                objInfo[1] = m_objCollection.m_objContent.m_strRadiationAmt;
                objInfo[2] = m_objCollection.m_objContent.m_strAssayAmt;
                objInfo[3] = m_objCollection.m_objContent.m_strO2Amt;
                objInfo[4] = m_objCollection.m_objContent.m_strBloodAmt;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
            }
            m_objLine120.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 行3:

            // Fee row three has nine amounts, ending with m_strOtherAmt1. The order must match
            // what Line121 expects.
            objInfo = new object[9];

            if (m_bolIsShow)
            {
                objInfo[0] = m_objCollection.m_objContent.m_strTreatmentAmt;
                objInfo[1] = m_objCollection.m_objContent.m_strCUREAMT;
                objInfo[2] = m_objCollection.m_objContent.m_strOperationAmt;
                objInfo[3] = m_objCollection.m_objContent.m_strDeliveryChildAmt;
                objInfo[4] = m_objCollection.m_objContent.m_strCheckAmt;
                objInfo[5] = m_objCollection.m_objContent.m_strAnaethesiaAmt;
                objInfo[6] = m_objCollection.m_objContent.m_strBabyAmt;
                objInfo[7] = m_objCollection.m_objContent.m_strAccompanyAmt;
                objInfo[8] = m_objCollection.m_objContent.m_strOtherAmt1;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
                objInfo[5] = "";
                objInfo[6] = "";
                objInfo[7] = "";
                objInfo[8] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 死亡讨论

            objInfo = new object[3];

            if (m_bolIsShow)
            {
                // The autopsy flag becomes the code "1" for "True" or "1". Every other value,
                // including null or empty, becomes "2", so this slot is never blank while the gate
                // passes.
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    objInfo[0] = "1";
                }
                else
                {
                    objInfo[0] = "2";
                }
                // The death field and death time are copied as stored.
                objInfo[1] = m_objCollection.m_objContent.m_strSiWang;
                objInfo[2] = m_objCollection.m_objContent.m_strSiWangTime;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = objInfo;

            #endregion
            #endregion
            #region 标记
            #region 行1:

            objInfo = new object[9];

            if (m_bolIsShow)
            {
                // Follow-up uses the same "1"/"2" coding as the autopsy flag.
                if (m_objCollection.m_objContent.m_strFollow == "True" || m_objCollection.m_objContent.m_strFollow == "1")
                {
                    objInfo[0] = "1";
                }
                else
                {
                    objInfo[0] = "2";
                }
                // Week, month and year are joined with semicolons. Null parts add nothing, so week
                // "2", month null and year "1" give "2;;1", and all three null give ";;".
                objInfo[1] = m_objCollection.m_objContent.m_strFollow_Week + ";" + m_objCollection.m_objContent.m_strFollow_Month + ";" + m_objCollection.m_objContent.m_strFollow_Year;
                // Model case is coded like follow-up: "1" for "True" or "1", otherwise "2".
                if (m_objCollection.m_objContent.m_strModelCase == "True" || m_objCollection.m_objContent.m_strModelCase == "1")
                {
                    objInfo[2] = "1";
                }
                else
                {
                    objInfo[2] = "2";
                }
                // The research-case field and the remaining marker fields fill slots 3 to 8 as
                // stored.
                objInfo[3] = m_objCollection.m_objContent.m_strKYBL;
                objInfo[4] = m_objCollection.m_objContent.m_strShouShu;
                objInfo[5] = m_objCollection.m_objContent.m_strZiLiao;
                objInfo[6] = m_objCollection.m_objContent.m_strJianCha;
                objInfo[7] = m_objCollection.m_objContent.m_strZDuan;
                objInfo[8] = m_objCollection.m_objContent.m_strFirstCase;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
                objInfo[5] = "";
                objInfo[6] = "";
                objInfo[7] = "";
                objInfo[8] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = objInfo;
            #endregion
            #region 行2:

            objInfo = new object[4];

            if (m_bolIsShow)
            {
                // Blood type, Rh, transfusion reaction and infusion values, four slots for
                // Line124.
                objInfo[0] = m_objCollection.m_objContent.m_strBloodType;
                objInfo[1] = m_objCollection.m_objContent.m_strBloodRh;
                objInfo[2] = m_objCollection.m_objContent.m_strBloodTransActoin;
                objInfo[3] = m_objCollection.m_objContent.m_strShuYe;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
            }
            m_objLine124.m_ObjPrintLineInfo = objInfo;

            #endregion

            #region 行3:

            objInfo = new object[5];

            if (m_bolIsShow)
            {
                // Red cell, platelet, plasma, whole blood and other blood amounts, in that order,
                // for Line125.
                objInfo[0] = m_objCollection.m_objContent.m_strRBC;
                objInfo[1] = m_objCollection.m_objContent.m_strPLT;
                objInfo[2] = m_objCollection.m_objContent.m_strPlasm;
                objInfo[3] = m_objCollection.m_objContent.m_strWholeBlood;
                objInfo[4] = m_objCollection.m_objContent.m_strOtherBlood;
            }
            else
            {
                objInfo[0] = "";
                objInfo[1] = "";
                objInfo[2] = "";
                objInfo[3] = "";
                objInfo[4] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = objInfo;
            #endregion
            #endregion
        }
    }
}
