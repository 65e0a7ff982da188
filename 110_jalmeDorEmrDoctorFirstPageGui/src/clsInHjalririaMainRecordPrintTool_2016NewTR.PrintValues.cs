/*
 * Fills the print form for one inpatient record. The method builds a fixed set of print-line
 * objects and hands most of them to a new clsPrintContext. It then loads each line's
 * m_ObjPrintLineInfo with an object array built from m_objPrintInfo, m_objCurrentPatient and the
 * loaded record in m_objCollection. Each section follows the same pattern: allocate a fresh array,
 * fill it from the record when one is present or with empty strings when it is not, and assign it
 * to one line. Stored codes become the codes the form prints, long diagnosis text is split into
 * fixed-width rows, and repeating records such as operations, babies and chemotherapy entries
 * become arrays of row arrays. The line objects are created before any data is assigned, because
 * the assignments go through the same instances passed to the context.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    #region
    using System;
    using System.Collections.Generic;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Base.Control;

    using jalmeDor.Emr.ValueObject.Model.FirstPage;
    using jalmeDor.Emr.Control.Cube;

    #endregion

    /// <summary>
    /// 住院病案首页维护 -- 打印工具
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : infPrintRecord
    {

        /// <summary>
        /// Rebuilds every print line and assigns its data. It reads m_objPrintInfo,
        /// m_objCurrentPatient, m_objCollection, strCYRQ and the global hjalriria setting, and
        /// writes only the line fields and m_objPrintContext. Stored text is turned into dates and
        /// numbers with DateTime.Parse and Convert, and only the discharge-date lookup catches
        /// failures. Any other exception therefore stops the fill part-way through, and lines later
        /// in the sequence keep the empty state they had when they were constructed.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // A fresh instance is created on every call, so no print info from an earlier record
            // survives into this one. The three lines built with m_strOperation, m_strBaby and
            // m_strChemotherapy receive that string as a constructor argument, so they get the
            // value those fields hold at this moment.
            this.m_objLine1 = new clsPrintLine1();
            this.m_objLine130 = new clsPrintLine130();
            this.m_objLine2 = new clsPrintLine2();
            this.m_objLine131 = new clsPrintLine131();
            this.m_objLine132 = new clsPrintLine132();
            this.m_objLine4 = new clsPrintLine4();
            this.m_objLine3 = new clsPrintLine3();
            this.m_objLine5 = new clsPrintLine5();
            this.m_objLine133 = new clsPrintLine133();
            this.m_objLine6 = new clsPrintLine6();
            this.m_objLine6a = new clsPrintLine6a();
            this.m_objLine7 = new clsPrintLine7();
            this.m_objLine8 = new clsPrintLine8();
            this.m_objLine10 = new clsPrintLine10();
            this.m_objLine11 = new clsPrintLine11();
            this.m_objLine12 = new clsPrintLine12();
            this.m_objLine13 = new clsPrintLine13();
            this.m_objLine15 = new clsPrintLine15();
            this.m_objLine14 = new clsPrintLine14();
            this.m_objLine16 = new clsPrintLine16();
            this.m_objLine124 = new clsPrintLine124();
            this.m_objLine19 = new clsPrintLine19();
            this.m_objLine20 = new clsPrintLine20();
            this.m_objLine21 = new clsPrintLine21();
            this.m_objLine100 = new clsPrintLine100();
            this.m_objLine101 = new clsPrintLine101(m_strOperation);
            this.m_objLine102 = new clsPrintLine102();
            this.m_objLine134 = new clsPrintLine134();
            this.m_objLine135 = new clsPrintLine135();
            this.m_objLine136 = new clsPrintLine136();
            this.m_objLine137 = new clsPrintLine137();
            this.m_objLine119 = new clsPrintLine119();
            this.m_objLine139 = new clsPrintLine139();
            this.m_objLine120 = new clsPrintLine120();
            this.m_objLine121 = new clsPrintLine121();
            this.m_objLine122 = new clsPrintLine122();
            this.m_objLine123 = new clsPrintLine123();
            this.m_objLine125 = new clsPrintLine125();
            this.m_objLine126 = new clsPrintLine126();
            this.m_objLine127 = new clsPrintLine127();
            this.m_objLine140 = new clsPrintLine140();
            this.m_objLine141 = new clsPrintLine141();
            this.m_objLine142 = new clsPrintLine142();
            this.m_objLine143 = new clsPrintLine143();
            this.m_objLine144 = new clsPrintLine144();
            this.m_objLine145 = new clsPrintLine145();
            this.m_objLine146 = new clsPrintLine146();
            this.m_objLine128 = new clsPrintLine128();
            this.m_objLine129 = new clsPrintLine129();
            this.m_objLine138 = new clsPrintLine138();
            this.m_objLine103 = new clsPrintLine103();
            this.m_objLine104 = new clsPrintLine104();
            this.m_objLine105 = new clsPrintLine105();
            this.m_objLine106 = new clsPrintLine106();
            this.m_objLine107 = new clsPrintLine107(m_strBaby);
            this.m_objLine108 = new clsPrintLine108();
            this.m_objLine109 = new clsPrintLine109();
            this.m_objLine110 = new clsPrintLine110();
            this.m_objLine111 = new clsPrintLine111();
            this.m_objLine112 = new clsPrintLine112();
            this.m_objLine113 = new clsPrintLine113();
            this.m_objLine114 = new clsPrintLine114();
            this.m_objLine115 = new clsPrintLine115();
            this.m_objLine116 = new clsPrintLine116();
            this.m_objLine117 = new clsPrintLine117(m_strChemotherapy);
            this.m_objLine118 = new clsPrintLine118();
                // The context receives these line instances as clsPrintLineBase references in this
                // order. Because the same objects are filled further down, setting
                // m_ObjPrintLineInfo after this call still reaches the instances the context was
                // given.
                this.m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { this.m_objLine1, this.m_objLine130, this.m_objLine2, this.m_objLine131, this.m_objLine132, this.m_objLine4, this.m_objLine3, this.m_objLine5, this.m_objLine133, this.m_objLine6, this.m_objLine7, this.m_objLine8, this.m_objLine10, this.m_objLine11, this.m_objLine12, this.m_objLine13, this.m_objLine15, this.m_objLine14, this.m_objLine16, this.m_objLine124, this.m_objLine19, this.m_objLine20, this.m_objLine21, this.m_objLine100, this.m_objLine101, this.m_objLine102, this.m_objLine134, this.m_objLine135, this.m_objLine136, this.m_objLine137, this.m_objLine119, this.m_objLine139, this.m_objLine120, this.m_objLine121, this.m_objLine122, this.m_objLine123,
                this.m_objLine125, this.m_objLine126, this.m_objLine127, this.m_objLine140,
                this.m_objLine141,
                this.m_objLine142,
                this.m_objLine143,
                this.m_objLine144,
                this.m_objLine145,
                this.m_objLine146,
                this.m_objLine128,
                this.m_objLine129, 
                this.m_objLine138
                });

            // 打印首次时间
            this.m_objPrintContext.m_DtmFirstPrintTime = this.m_objPrintInfo.m_dtmFirstPrintTime;
            // A record counts as present only when the patient ID differs from the empty string
            // and both m_objCollection and its m_objContent exist. A null ID also passes the ID
            // test, because null != "" is true in C#. Nearly every section below branches on this
            // flag to choose between record values and blanks.
            bool m_blnHaveValue = false;

            if (m_objPrintInfo.m_strInPatentID != "" && m_objCollection != null && m_objCollection.m_objContent != null)
            {
                m_blnHaveValue = true;
            }
            // This local array is separate from the field this.m_objLine1. The local name hides
            // the field, which is why the field is always reached through "this." in the code
            // below. The local holds birthplace in slot 0 and the patient object in slot 1, and is
            // later handed to the field m_objLine2.
            object[] m_objLine1 = null;

            // The local m_objLine2 likewise hides the field of the same name. It serves as the
            // scratch array that each section fills before assigning it to its line.
            object[] m_objLine2 = null;
            m_objLine1 = new object[2];

            if (m_blnHaveValue)
            {
                // When a record is present but m_strBirthPlace is null, slot 0 stays null rather
                // than empty; only the no-record path writes an empty string there.
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    m_objLine1[0] = m_objCollection.m_objContent.m_strBirthPlace;
                }
            }
            else
            {
                m_objLine1[0] = "";
            }
            // These patient-based lines depend only on a non-empty ID, not on the record
            // collection. They therefore still receive m_objCurrentPatient when no record content
            // has been loaded.
            if (m_objPrintInfo.m_strInPatentID != "")
            {
                this.m_objLine1.m_ObjPrintLineInfo = this.m_objCurrentPatient;

                m_objLine1[1] = m_objCurrentPatient;
                // The field m_objLine2 gets the two-slot local array: birthplace plus the same
                // patient object that the other patient-based lines receive directly.
                this.m_objLine2.m_ObjPrintLineInfo = m_objLine1;

                this.m_objLine3.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                this.m_objLine4.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                this.m_objLine5.m_ObjPrintLineInfo = this.m_objCurrentPatient;

                this.m_objLine131.m_ObjPrintLineInfo = this.m_objCurrentPatient;
                this.m_objLine132.m_ObjPrintLineInfo = this.m_objCurrentPatient;
            }
            else
            {
                // Without an ID, every patient-based line is set to null, not to an array of
                // blanks.
                this.m_objLine1.m_ObjPrintLineInfo = null;
                this.m_objLine2.m_ObjPrintLineInfo = null;
                this.m_objLine3.m_ObjPrintLineInfo = null;
                this.m_objLine4.m_ObjPrintLineInfo = null;
                this.m_objLine5.m_ObjPrintLineInfo = null;

                this.m_objLine131.m_ObjPrintLineInfo = null;
                this.m_objLine132.m_ObjPrintLineInfo = null;
            }
            // Each section allocates a new array before filling it. The previous array now belongs
            // to the line it was assigned to, and writing into it again would change what that
            // line prints.
            m_objLine2 = new object[1];
            if (m_blnHaveValue)
            {
                if (m_objPrintInfo.m_strInPatentID != "")
                {
                    // Stored admission-route codes are translated to printed codes: "0" prints
                    // "1", "1" prints "2", "2" prints "3" and "3" prints "9". Any other value,
                    // including null, prints empty. For example, a stored "3" ends up as "9" on
                    // m_objLine133.
                    switch (m_objCollection.m_objContent.m_strInHosWaySeq)
                    {
                        case "0":
                            m_objLine2[0] = "1";
                            break;
                        case "1":
                            m_objLine2[0] = "2";
                            break;
                        case "2":
                            m_objLine2[0] = "3";
                            break;
                        case "3":
                            m_objLine2[0] = "9";
                            break;
                        default:
                            m_objLine2[0] = "";
                            break;
                    }
                }
                else
                {
                    m_objLine2[0] = "";
                }
            }
            else
            {
                m_objLine2[0] = "";
            }
            this.m_objLine133.m_ObjPrintLineInfo = m_objLine2;
            // Newborn block for m_objLine130. Slot 0 is the birth date and slot 1 the age text,
            // both taken from the patient; slots 2 and 3 hold the two newborn weights taken from
            // the record content.
            object[] m_objLine130Context = new object[4];
            if (m_blnHaveValue)
            {
                if (m_objPrintInfo.m_strInPatentID != "")
                {
                    // m_objCurrentPatient must be a clsEmrInBedPatient_VO at this point. Any other
                    // runtime type makes the cast throw InvalidCastException, and that exception
                    // is not caught here.
                    m_objLine130Context[0] = ((clsEmrInBedPatient_VO)m_objCurrentPatient).m_strBIRTH_DAT;

                    m_objLine130Context[1] = ((clsEmrInBedPatient_VO)m_objCurrentPatient).m_strAGELONG_CHR;
                    // beldanor prints the stored weights as text. Every other hjalriria parses them,
                    // so for those the stored value must be "-" or numeric text; an empty or
                    // non-numeric string throws FormatException.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.beldanor)
                    {
                        // Under beldanor the stored weight text is printed exactly as stored, and
                        // empty text stays empty.
                        if (m_objCollection.m_objContent.m_strNewBornWeight != "")
                        {
                            m_objLine130Context[2] = m_objCollection.m_objContent.m_strNewBornWeight.ToString();
                        }
                        else
                        {
                            m_objLine130Context[2] = "";
                        }

                        if (m_objCollection.m_objContent.m_strNewBornInHosWeight != "")
                        {
                            m_objLine130Context[3] = m_objCollection.m_objContent.m_strNewBornInHosWeight.ToString();
                        }
                        else
                        {
                            m_objLine130Context[3] = "";
                        }
                    }
                    else
                    {
                        if (m_objCollection.m_objContent.m_strNewBornWeight != "-")
                        {
                            m_objLine130Context[2] = Convert.ToDouble(m_objCollection.m_objContent.m_strNewBornWeight).ToString();
                        }
                        else
                        {
                            m_objLine130Context[2] = "-";
                        }

                        if (string.IsNullOrEmpty(m_objCollection.m_objContent.m_strNewBornInHosWeight))
                        {
                            m_objLine130Context[3] = "";
                        }
                        else if (m_objCollection.m_objContent.m_strNewBornInHosWeight != "-")
                        {
                            // The in-hospital weight passes through decimal and is then rounded to
                            // a whole number by Convert.ToInt32, which rounds halves to the even
                            // neighbour. A stored "1250.5" prints "1250", while "1251.5" prints
                            // "1252".
                            m_objLine130Context[3] = Convert.ToInt32(Convert.ToDecimal(m_objCollection.m_objContent.m_strNewBornInHosWeight)).ToString();
                        }
                        else
                        {
                            m_objLine130Context[3] = "-";
                        }
                    }
                }
                else
                {
                    m_objLine130Context[0] = "";
                    m_objLine130Context[1] = "";
                    m_objLine130Context[2] = "";
                    m_objLine130Context[3] = "";
                }
            }
            else
            {
                m_objLine130Context[0] = "";
                m_objLine130Context[1] = "";
                m_objLine130Context[2] = "";
                m_objLine130Context[3] = "";
            }

            this.m_objLine130.m_ObjPrintLineInfo = m_objLine130Context;
            // Admission line m_objLine6. Slot 0 is the HIS admission time, slot 1 the section
            // name, slot 2 the room name and slot 3 the transfer department. The line is filled
            // only when the EMR admission date is set in addition to the ID.
            m_objLine2 = new object[4];
            if (m_blnHaveValue)
            {
                if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    // The HIS admission time prints blank when it equals DateTime.MinValue or the
                    // year-1900 value that this code treats as unset.
                    if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900, 1, 1))
                    {
                        // This custom format separates year, month, day, hour and minute with runs
                        // of spaces. Changing that spacing moves each part to a different position
                        // within the printed string.
                        m_objLine2[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH    mm");
                    }
                    else
                    {
                        m_objLine2[0] = "";
                    }
                    // Null section and room names print as empty strings.
                    m_objLine2[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                    m_objLine2[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
                    if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                    {
                        m_objLine2[3] = m_objPrintInfo.m_strChangeDept;
                    }
                    else
                    {
                        m_objLine2[3] = "";
                    }
                }
                else
                {
                    m_objLine2[0] = "";
                    m_objLine2[1] = "";
                    m_objLine2[2] = "";
                    m_objLine2[3] = "";
                }
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine6a prints the transfer department on its own, under the same ID and
            // admission-date condition used for the admission line.
            m_objLine2 = new object[1];
            if (m_blnHaveValue)
            {
                if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    m_objLine2[0] = m_objPrintInfo.m_strChangeDept;
                }
                else
                {
                    m_objLine2[0] = "";
                }
            }
            else
            {
                m_objLine2[0] = "";
            }
            m_objLine6a.m_ObjPrintLineInfo = m_objLine2;

            // Discharge line m_objLine7. Slot 0 is the discharge time, slot 1 the section name,
            // slot 2 the room name and slot 3 the hjalriria days.
            m_objLine2 = new object[4];
            if (m_blnHaveValue)
            {
                if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    // torlelia takes the discharge date from strCYRQ. Other hjalririas use the date
                    // already in the print info.
                    DateTime m_HISOutHosptialDate;
                    try
                    {
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.torlelia)
                        {
                            // Convert.ToDateTime returns DateTime.MinValue for a null strCYRQ and
                            // throws FormatException for text that is not a date; the catch block
                            // below handles that throw. A MinValue result is never later than the
                            // admission time, so it also leaves the discharge columns blank.
                            m_HISOutHosptialDate = Convert.ToDateTime(strCYRQ);
                        }
                        else
                        {
                            m_HISOutHosptialDate = m_objPrintInfo.m_dtmOutHjalririaDate;
                        }
                    }
                    catch
                    {
                        // The fallback is the year-1900 value. It is not later than any admission
                        // time set after that year, so the comparison below blanks the discharge
                        // columns instead of printing the fallback.
                        m_HISOutHosptialDate = DateTime.Parse("1900-1-1");
                    }
                    // Discharge time, department and room print only when discharge is strictly
                    // later than the HIS admission time; otherwise all three are blank. The
                    // hjalriria days in [3] print either way. This format stops at the hour, while
                    // the admission line also shows minutes.
                    if ((m_HISOutHosptialDate) > m_objPrintInfo.m_dtmHISInPatientDate)
                    {
                        m_objLine2[0] = m_HISOutHosptialDate.ToString("yyyy    MM    dd   HH");
                        m_objLine2[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                        m_objLine2[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                    }
                    else
                    {
                        m_objLine2[0] = "";
                        m_objLine2[1] = "";
                        m_objLine2[2] = "";
                    }
                    // Null hjalriria days print as empty.
                    m_objLine2[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
                }
                else
                {
                    m_objLine2[0] = "";
                    m_objLine2[1] = "";
                    m_objLine2[2] = "";
                    m_objLine2[3] = "";
                }
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
            }
            this.m_objLine7.m_ObjPrintLineInfo = m_objLine2;
            // m_objLine8 holds the m_strDiagnosis text in slot 0, m_strMZICD10 in slot 1 with null
            // printed as empty, and the doctor name in slot 2, also with null printed as empty.
            m_objLine2 = new object[3];
            if (m_blnHaveValue)
            {
                // Each rich-text field is printed through s_strGetRightText, which is given both
                // the plain text from m_objContent and the matching XML stored on m_objMain.
                // Whatever the helper returns is what appears on the line.
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, m_objCollection.m_objMain.m_strDiagnosisXML);
                if (m_objCollection.m_objMain.m_strMZICD10 == null)
                {
                    m_objLine2[1] = "";
                }
                else
                {
                    m_objLine2[1] = m_objCollection.m_objMain.m_strMZICD10;
                }
                m_objLine2[2] = m_objCollection.m_objContent.m_strDoctorName == null ? "" : m_objCollection.m_objContent.m_strDoctorName.ToString();
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
            }
            this.m_objLine8.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine10 receives no data.
            this.m_objLine10.m_ObjPrintLineInfo = null;
            // m_objLine11 holds the main diagnosis text, m_strMainInStateSeq, the main ICD-10 code
            // and m_strMainConditionSeq. All of these are passed through without translation.
            m_objLine2 = new object[4];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
                m_objLine2[1] = m_objCollection.m_objContent.m_strMainInStateSeq;
                m_objLine2[2] = m_objCollection.m_objContent.m_strICD_10OfMain;

                m_objLine2[3] = m_objCollection.m_objContent.m_strMainConditionSeq;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
            }
            this.m_objLine11.m_ObjPrintLineInfo = m_objLine2;

            // Without a record, the method ends here with m_objLine12 cleared. As a result, none
            // of the assignments after this point run for the no-record case.
            if (!m_blnHaveValue || m_objCollection.m_objContent == null)
            {
                this.m_objLine12.m_ObjPrintLineInfo = null;
                return;
            }
            else
            {
                // Collects diagnosis rows as three-slot arrays: label plus text, ICD-10 code, and
                // the state value after ChangeRyqk. The main diagnosis is always the first row.
                List<object> m_objListDiag1 = new List<object>();
                m_objLine2 = new object[3];
                if (m_blnHaveValue)
                {
                    m_objLine2[0] = "主要诊断：" + ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
                    m_objLine2[1] = m_objCollection.m_objContent.m_strICD_10OfMain;
                    // Trim is called directly on m_strMainInStateSeq, so that field must not be
                    // null when a record is present.
                    m_objLine2[2] = ChangeRyqk(m_objCollection.m_objContent.m_strMainInStateSeq.Trim());
                }
                else
                {
                    m_objLine2[0] = "主要诊断：";
                    m_objLine2[1] = "";
                    m_objLine2[2] = "";
                }
                m_objListDiag1.Add(m_objLine2);

                int m_intDiagountOther = 0;
                // Only entries whose m_strDIAGNOSISTYPE is "3" are taken, in array order. The
                // first one carries the label text, and each later one gets a ten-space indent in
                // its place.
                if (m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length >= 0)
                {
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                        {
                            m_objLine2 = new object[3];
                            if (m_intDiagountOther == 0)
                            {
                                m_objLine2[0] = "其它诊断：" + m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            }
                            else
                            {
                                m_objLine2[0] = "          " + m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            }
                            m_objLine2[1] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            // Each taken entry converts its own m_strRESULT through ChangeRyqk
                            // without trimming it. The counter then advances so that only the
                            // first entry is given the label.
                            m_objLine2[2] = ChangeRyqk(m_objCollection.m_objDiagnosisArr[i].m_strRESULT);
                            m_objListDiag1.Add(m_objLine2);
                            m_intDiagountOther++;
                        }
                    }
                } 

                // When no type-"3" entry exists, a label-only row is added. The list therefore
                // always holds at least two rows: the main diagnosis and one other-diagnosis row.
                if (m_intDiagountOther == 0)
                {
                    m_objLine2 = new object[3];
                    m_objLine2[0] = "其它诊断：";
                    m_objLine2[1] = "";
                    m_objLine2[2] = "";
                    m_objListDiag1.Add(m_objLine2);
                }

                // Splits each row's text into chunks no longer than that row's width. The code and
                // state values stay with the first chunk, and continuation chunks carry empty
                // strings in those slots.
                List<object> m_objList = new List<object>();
                for (int i = 0; i < m_objListDiag1.Count; ++i)
                {

                    int k = 0;
                    int m_intConut = 0;
                    object[] m_objObject = new object[3];
                    m_objObject = (object[])m_objListDiag1[i];
                    string m_StrStringTemp = m_objObject[0].ToString();
                    object[] m_objlineCount = new object[3];
                    // The first two rows, which are the main diagnosis and the first other
                    // diagnosis and both start with label text, wrap at 16 characters. Every later
                    // row wraps at 21 characters.
                    if (i < 2)
                    {
                        m_intConut = 16;
                    }
                    else
                    {
                        m_intConut = 21;
                    }

                    // Only text strictly longer than the width is split. For example, a
                    // 40-character first row gives chunks of 16, 16 and 8, which is three printed
                    // rows with the code on the first. A later row of exactly 21 characters stays
                    // a single row.
                    while (m_StrStringTemp.Length > m_intConut)
                    {
                        m_objlineCount = new object[3];
                        if (k == 0)
                        {
                            m_objlineCount[0] = m_StrStringTemp.Substring(0, m_intConut);
                            m_objlineCount[1] = m_objObject[1];
                            m_objlineCount[2] = m_objObject[2];
                        }
                        else
                        {
                            m_objlineCount[0] = m_StrStringTemp.Substring(0, m_intConut);
                            m_objlineCount[1] = "";
                            m_objlineCount[2] = "";
                        }
                        m_objList.Add(m_objlineCount);
                        m_StrStringTemp = m_StrStringTemp.Substring(m_intConut);
                        k = k + 1;
                    }
                    // The remainder, which is the whole text when no split happened, is always
                    // appended. Each diagnosis therefore yields at least one output row, and k
                    // tells whether that remainder is also the first chunk, which decides whether
                    // it keeps the code and state.
                    m_objlineCount = new object[3];
                    if (k == 0)
                    {
                        m_objlineCount[0] = m_StrStringTemp;
                        m_objlineCount[1] = m_objObject[1];
                        m_objlineCount[2] = m_objObject[2];
                    }
                    else
                    {
                        m_objlineCount[0] = m_StrStringTemp;
                        m_objlineCount[1] = "";
                        m_objlineCount[2] = "";
                    }
                    m_objList.Add(m_objlineCount);
                }

                // Copies every chunk into a new three-slot array. m_objLine12 is then given an
                // object[] whose elements are those row arrays, in wrapped order.
                List<object> m_objList1 = new List<object>();
                for (int i = 0; i < m_objList.Count; i++)
                {
                    m_objLine2 = new object[3];
                    object[] m_objObject = new object[3];
                    m_objObject = (object[])m_objList[i];
                    m_objLine2[0] = m_objObject[0];
                    m_objLine2[1] = m_objObject[1];
                    m_objLine2[2] = m_objObject[2];
                    m_objList1.Add(m_objLine2);
                }
                this.m_objLine12.m_ObjPrintLineInfo = m_objList1.ToArray();
            }
            m_objLine2 = new object[4];
            this.m_objLine13.m_ObjPrintLineInfo = null;
            // m_objLine14 holds the pathology diagnosis text, m_strICDofPathologicalDiagn and
            // m_strBingLiHao.
            m_objLine2 = new object[3];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis, m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
                m_objLine2[1] = m_objCollection.m_objContent.m_strICDofPathologicalDiagn;
                m_objLine2[2] = m_objCollection.m_objContent.m_strBingLiHao;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
            }
            this.m_objLine14.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine15 holds m_strScacheSource and m_strZDSS10, each printed through its XML
            // counterpart.
            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, m_objCollection.m_objMain.m_strScacheSourceXML);
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZDSS10, m_objCollection.m_objMain.m_strZDSS10XML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            this.m_objLine15.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                // Slot 0 is the m_strSensitive text; slot 1 holds a code derived from
                // m_strCorpseCheck.
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML);

                // "True" or "1" prints "1", "False" or "0" prints "2", and anything else, including
                // null or empty, prints "-1".
                if ((m_objCollection.m_objContent.m_strCorpseCheck == "True") || (m_objCollection.m_objContent.m_strCorpseCheck == "1"))
                {
                    m_objLine2[1] = "1";
                }
                else if ((m_objCollection.m_objContent.m_strCorpseCheck == "False") || (m_objCollection.m_objContent.m_strCorpseCheck == "0"))
                {
                    m_objLine2[1] = "2";
                }
                else
                {
                    m_objLine2[1] = "-1";
                }
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            this.m_objLine16.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine19 has four staff columns. Each column prints the matching ...Name field
            // only when the ID field next to it is non-empty, so an empty or null ID blanks the
            // column even if a name is stored.
            m_objLine2 = new object[4];
            if (m_blnHaveValue)
            {
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    m_objLine2[0] = "";
                }
                else
                {
                    m_objLine2[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    m_objLine2[1] = "";
                }
                else
                {
                    m_objLine2[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }
                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    m_objLine2[2] = "";
                }
                else
                {
                    m_objLine2[2] = m_objCollection.m_objContent.m_strDtName;
                }
                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    m_objLine2[3] = "";
                }
                else
                {
                    m_objLine2[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
            }
            this.m_objLine19.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine20 follows the same rule, except for its first column, where
            // m_strRespNurseName is both the tested field and the printed one.
            m_objLine2 = new object[4];
            if (m_blnHaveValue)
            {
                if (m_objCollection.m_objContent.m_strRespNurseName == null || m_objCollection.m_objContent.m_strRespNurseName == "")
                {
                    m_objLine2[0] = "";
                }
                else
                {
                    m_objLine2[0] = m_objCollection.m_objContent.m_strRespNurseName;
                }
                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    m_objLine2[1] = "";
                }
                else
                {
                    m_objLine2[1] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }
                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    m_objLine2[2] = "";
                }
                else
                {
                    m_objLine2[2] = m_objCollection.m_objContent.m_strInternName;
                }
                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    m_objLine2[3] = "";
                }
                else
                {
                    m_objLine2[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
            }
            this.m_objLine20.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[4];
            if (m_blnHaveValue)
            {
                // m_strQuality is read as a zero-based index and printed one-based as a boxed int,
                // not a string: "0" prints 1 and "2" prints 3. Negative numbers, null and
                // non-numeric text print empty.
                int m_intIndex1 = -1;
                if (Int32.TryParse(m_objCollection.m_objContent.m_strQuality, out m_intIndex1))
                {
                    if (m_intIndex1 >= 0)
                    {
                        m_objLine2[0] = m_intIndex1 + 1;
                    }
                    else
                    {
                        m_objLine2[0] = "";
                    }
                }
                else
                {
                    m_objLine2[0] = "";
                }
                // The QC doctor and QC nurse columns use the same ID-then-name rule as the staff
                // lines.
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    m_objLine2[1] = "";
                }
                else
                {
                    m_objLine2[1] = m_objCollection.m_objContent.m_strQCDtName;
                }
                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    m_objLine2[2] = "";
                }
                else
                {
                    m_objLine2[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }
                // A null or empty m_strQCTime prints blank; DateTime.Parse throws if it is not a
                // date. The 1900 check is a text comparison that matches only the
                // exact form "1900-1-1 0:00:00".
                if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    // The QC date prints year, month and day separated by spaces, with no time
                    // part.
                    m_objLine2[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    m_objLine2[3] = "";
                }
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
            }
            this.m_objLine21.m_ObjPrintLineInfo = m_objLine2;

            // Operations go to m_objLine102 as one eleven-slot row per entry, in array order. When
            // there is no record or the operation array is null or empty, the line is cleared to
            // null.
            if (!m_blnHaveValue || m_objCollection.m_objOperationArr == null || m_objCollection.m_objOperationArr.Length <= 0)
            {
                this.m_objLine102.m_ObjPrintLineInfo = null;
            }
            else
            {
                m_objLine2 = new object[m_objCollection.m_objOperationArr.Length];
                for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                {
                    object[] o = new object[11];
                    o[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                    // Each m_strOperationDate must be date text. DateTime.Parse throws
                    // ArgumentNullException for null and FormatException for anything unparseable;
                    // otherwise the date prints as yyyy-MM-dd.
                    o[1] = DateTime.Parse(m_objCollection.m_objOperationArr[i].m_strOperationDate).ToString("yyyy-MM-dd");
                    o[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                    o[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                    o[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                    o[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                    // The anaesthesia name prints only when both its ID and its name are non-null;
                    // otherwise slot 6 is empty.
                    if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                    {
                        o[6] = "";
                    }
                    else
                    {
                        o[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName; // 麻醉名字
                    }
                    o[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel; // 手术切口
                    o[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;
                    o[9] = m_objCollection.m_objOperationArr[i].m_strOperationLevel;
                    o[10] = m_objCollection.m_objOperationArr[i].m_strOpreationElective;
                    // Null entries among o[0] through o[9] become empty strings before the row is
                    // stored.
                    for (int j = 0; j < 10; j++)
                        if (o[j] == null)
                            o[j] = "";
                    m_objLine2[i] = o;
                }
                this.m_objLine102.m_ObjPrintLineInfo = m_objLine2;
            }
            // m_objLine134 holds m_strOutWaySeq and m_strReceptHosName exactly as stored.
            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = m_objCollection.m_objContent.m_strOutWaySeq;
                m_objLine2[1] = m_objCollection.m_objContent.m_strReceptHosName;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine134.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                // Slot 0 of m_objLine136 is a boxed int: 1 when m_strReasonIn31 is null or empty,
                // 2 when it has text. That text also prints in slot 1.
                if (string.IsNullOrEmpty(m_objCollection.m_objContent.m_strReasonIn31))
                {
                    m_objLine2[0] = 1;
                }
                else
                {
                    m_objLine2[0] = 2;
                }
                m_objLine2[1] = m_objCollection.m_objContent.m_strReasonIn31;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine136.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine137 holds the three Inhos and the three Outhos day, hour and minute fields
            // exactly as stored.
            m_objLine2 = new object[6];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = m_objCollection.m_objContent.m_strInhosDay;
                m_objLine2[1] = m_objCollection.m_objContent.m_strInhosHour;
                m_objLine2[2] = m_objCollection.m_objContent.m_strInhosMin;
                m_objLine2[3] = m_objCollection.m_objContent.m_strOuthosDay;
                m_objLine2[4] = m_objCollection.m_objContent.m_strOuthosHour;
                m_objLine2[5] = m_objCollection.m_objContent.m_strOuthosMin;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
                m_objLine2[4] = "";
                m_objLine2[5] = "";
            }
            m_objLine137.m_ObjPrintLineInfo = m_objLine2;

            // Baby rows are built in m_objBabyArr order, eighteen slots each.
            if (!m_blnHaveValue || m_objCollection.m_objBabyArr == null || m_objCollection.m_objBabyArr.Length <= 0)
            {
                this.m_objLine109.m_ObjPrintLineInfo = null;
            }
            else
            {
                m_objLine2 = new object[m_objCollection.m_objBabyArr.Length];
                for (int i = 0; i < m_objCollection.m_objBabyArr.Length; i++)
                {
                    object[] o = new object[18];
                    o[0] = m_objCollection.m_objBabyArr[i].m_strSeqID;
                    // Each flag field counts as set only for "True" or "1", which prints as a
                    // check mark; anything else, including null, prints empty. For example,
                    // m_strMale "1" and m_strFemale "False" give "√" and "".
                    if (m_objCollection.m_objBabyArr[i].m_strMale == "True" || m_objCollection.m_objBabyArr[i].m_strMale == "1")
                    {
                        o[1] = "√";
                    }
                    else
                    {
                        o[1] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strFemale == "True" || m_objCollection.m_objBabyArr[i].m_strFemale == "1")
                    {
                        o[2] = "√";
                    }
                    else
                    {
                        o[2] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True" || m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1")
                    {
                        o[3] = "√";
                    }
                    else
                    {
                        o[3] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strDieBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieBorn == "1")
                    {
                        o[4] = "√";
                    }
                    else
                    {
                        o[4] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1")
                    {
                        o[5] = "√";
                    }
                    else
                    {
                        o[5] = "";
                    }
                    // The weight, infection fields, ICD-10 code and the two Salve counts are
                    // copied as stored, without replacing nulls.
                    o[6] = m_objCollection.m_objBabyArr[i].m_strWeight;
                    if (m_objCollection.m_objBabyArr[i].m_strDie == "True" || m_objCollection.m_objBabyArr[i].m_strDie == "1")
                    {
                        o[7] = "√";
                    }
                    else
                    {
                        o[7] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True" || m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1")
                    {
                        o[8] = "√";
                    }
                    else
                    {
                        o[8] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True" || m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1")
                    {
                        o[9] = "√";
                    }
                    else
                    {
                        o[9] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True" || m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1")
                    {
                        o[10] = "√";
                    }
                    else
                    {
                        o[10] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "1")
                    {
                        o[11] = "√";
                    }
                    else
                    {
                        o[11] = "";
                    }
                    if (m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "1")
                    {
                        o[12] = "√";
                    }
                    else
                    {
                        o[12] = "";
                    }
                    o[13] = m_objCollection.m_objBabyArr[i].m_strInfectionTimes;
                    o[14] = m_objCollection.m_objBabyArr[i].m_strInfectionName;
                    o[15] = m_objCollection.m_objBabyArr[i].m_strICD10;

                    o[16] = m_objCollection.m_objBabyArr[i].m_strSalveTimes;

                    o[17] = m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;

                    m_objLine2[i] = o;
                }

                // All seven baby lines share this one array of rows. A change made to it through
                // any one of them shows up in all of them.
                this.m_objLine103.m_ObjPrintLineInfo = m_objLine2;
                this.m_objLine104.m_ObjPrintLineInfo = m_objLine2;
                this.m_objLine105.m_ObjPrintLineInfo = m_objLine2;
                this.m_objLine106.m_ObjPrintLineInfo = m_objLine2;
                this.m_objLine107.m_ObjPrintLineInfo = m_objLine2;
                this.m_objLine108.m_ObjPrintLineInfo = m_objLine2;
                this.m_objLine109.m_ObjPrintLineInfo = m_objLine2;
            }

            // m_objLine111 holds m_strRTModeSeq and m_strRTRuleSeq, four flag columns, and then
            // m_strTumor, m_strT, m_strN, m_strM and m_strInstallments, with null printed as
            // empty.
            m_objLine2 = new object[11];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = m_objCollection.m_objContent.m_strRTModeSeq;
                m_objLine2[1] = m_objCollection.m_objContent.m_strRTRuleSeq;
                // Each flag has its own column and a fixed code: m_strRTCo prints "1",
                // m_strRTAccelerator "2", m_strRTX_Ray "3" and m_strRTLacuna "4". Several can
                // print at once, and an unset flag leaves its column empty.
                if (m_objCollection.m_objContent.m_strRTCo == "True" || m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    m_objLine2[2] = "1";
                }
                else
                {
                    m_objLine2[2] = "";
                }
                if (m_objCollection.m_objContent.m_strRTAccelerator == "True" || m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    m_objLine2[3] = "2";
                }
                else
                {
                    m_objLine2[3] = "";
                }
                if (m_objCollection.m_objContent.m_strRTX_Ray == "True" || m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    m_objLine2[4] = "3";
                }
                else
                {
                    m_objLine2[4] = "";
                }
                if (m_objCollection.m_objContent.m_strRTLacuna == "True" || m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    m_objLine2[5] = "4";
                }
                else
                {
                    m_objLine2[5] = "";
                }

                m_objLine2[6] = m_objCollection.m_objContent.m_strTumor != null ? m_objCollection.m_objContent.m_strTumor : "";
                m_objLine2[7] = m_objCollection.m_objContent.m_strT != null ? m_objCollection.m_objContent.m_strT : "";
                m_objLine2[8] = m_objCollection.m_objContent.m_strN != null ? m_objCollection.m_objContent.m_strN : "";
                m_objLine2[9] = m_objCollection.m_objContent.m_strM != null ? m_objCollection.m_objContent.m_strM : "";
                m_objLine2[10] = m_objCollection.m_objContent.m_strInstallments != null ? m_objCollection.m_objContent.m_strInstallments : "";
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
                m_objLine2[4] = "";
                m_objLine2[5] = "";
                m_objLine2[6] = "";
                m_objLine2[7] = "";
                m_objLine2[8] = "";
                m_objLine2[9] = "";
                m_objLine2[10] = "";
            }
            m_objLine111.m_ObjPrintLineInfo = m_objLine2;




            if (!m_blnHaveValue || m_objCollection.m_objChemotherapyArr == null || m_objCollection.m_objChemotherapyArr.Length <= 0)
            {
                this.m_objLine110.m_ObjPrintLineInfo = null;
            }
            else
            {

                this.m_objLine110.m_ObjPrintLineInfo = m_objLine2;
            }

            // m_objLine112 holds m_strOriginalDiseaseSeq, the Gy, Times and Days texts, and a
            // combined begin and end date string in slot 4.
            m_objLine2 = new object[5];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseGy, m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                m_objLine2[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseTimes, m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                m_objLine2[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseDays, m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                string m_strBeginTime = "";

                // The begin date is skipped only for the exact text "1900-01-01 00:00:00"; a run
                // of spaces takes its place so the end date is still appended after it. Any other
                // text goes through DateTime.Parse, which throws on null or non-date text, so
                // "1900-1-1" would be parsed and printed.
                if (m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate != "1900-01-01 00:00:00")
                {
                    m_strBeginTime = DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ");
                }
                else
                {
                    m_strBeginTime = "                 ";
                }


                // The end date is appended as a two-digit year, month and day with spaced
                // separators, or nothing at all for the same exact sentinel text. A record with a
                // real begin date and a sentinel end date therefore prints only the begin part.
                m_strBeginTime += m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   ");
                m_objLine2[4] = m_strBeginTime;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
                m_objLine2[4] = "";
            }
            m_objLine112.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine113 repeats the same five-slot layout and the same date rules for the Lymph
            // fields.
            m_objLine2 = new object[5];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = m_objCollection.m_objContent.m_strLymphSeq;
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphGy, m_objCollection.m_objMain.m_strLymphGyXML);
                m_objLine2[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphTimes, m_objCollection.m_objMain.m_strLymphTimesXML);
                m_objLine2[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphDays, m_objCollection.m_objMain.m_strLymphDaysXML);
                string m_strBeginTime = "";

                if (m_objCollection.m_objContent.m_strLymphBeginDate != "1900-01-01 00:00:00")
                {
                    m_strBeginTime = DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ");
                }
                else
                {
                    m_strBeginTime = "                 ";
                }


                m_strBeginTime += m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   ");
                m_objLine2[4] = m_strBeginTime;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
                m_objLine2[4] = "";
            }
            m_objLine113.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine114 uses the Metastasis fields. It has no Seq column, so the date string
            // lands in slot 3 of a four-slot array.
            m_objLine2 = new object[4];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisGy, m_objCollection.m_objMain.m_strMetastasisGyXML);
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisTimes, m_objCollection.m_objMain.m_strMetastasisTimesXML);
                m_objLine2[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisDays, m_objCollection.m_objMain.m_strMetastasisDaysXML);
                string m_strBeginTime = "";

                if (m_objCollection.m_objContent.m_strMetastasisBeginDate != "1900-01-01 00:00:00")
                {
                    m_strBeginTime = DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ");
                }
                else
                {
                    m_strBeginTime = "                 ";
                }


                m_strBeginTime += m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ? "" : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   ");
                m_objLine2[3] = m_strBeginTime;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
                m_objLine2[3] = "";
            }
            m_objLine114.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine115 holds m_strChemotherapyModeSeq exactly as stored.
            m_objLine2 = new object[1];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq;
            }
            else
            {
                m_objLine2[0] = "";
            }
            m_objLine115.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[1];
            if (m_blnHaveValue)
            {
                // A single code is chosen: the first set flag in the order WholeBody 1, Intubate
                // 2, Thorax 3, Abdomen 4, Spinal 5, Other 6 wins, and none set prints empty. For
                // example, if m_strChemotherapyIntubate and m_strChemotherapyAbdomen are both "1",
                // the line prints "2".
                if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                {
                    m_objLine2[0] = "1";
                }
                else if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                {
                    m_objLine2[0] = "2";
                }
                else if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                {
                    m_objLine2[0] = "3";
                }
                else if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                {
                    m_objLine2[0] = "4";
                }
                else if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    m_objLine2[0] = "5";
                }
                else if (m_objCollection.m_objContent.m_strChemotherapyOther == "True" || m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                {
                    m_objLine2[0] = "6";
                }
                else
                {
                    m_objLine2[0] = "";
                }
            }
            else
            {
                m_objLine2[0] = "";
            }
            m_objLine116.m_ObjPrintLineInfo = m_objLine2;

            // Chemotherapy rows for m_objLine118, five slots each, in array order. With no record
            // or no entries, m_objLine118 is cleared to null.
            if (!m_blnHaveValue || m_objCollection.m_objChemotherapyArr == null || m_objCollection.m_objChemotherapyArr.Length <= 0)
            {
                m_objLine118.m_ObjPrintLineInfo = null;
                if (!m_blnHaveValue) this.m_objLine110.m_ObjPrintLineInfo = null;
            }
            else
            {


                if (m_objCollection.m_objChemotherapyArr.Length > 0)
                {
                    m_objLine2 = new object[m_objCollection.m_objChemotherapyArr.Length];
                    for (int i = 0; i < m_objCollection.m_objChemotherapyArr.Length; i++)
                    {
                        object[] o = new object[5];
                        // Both m_strChemotherapyDate and m_strChemotherapyDate1 must parse as
                        // dates, or DateTime.Parse throws. Each prints as yyyy-MM-dd.
                        o[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString("yyyy-MM-dd");

                        o[1] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate1).ToString("yyyy-MM-dd");

                        o[2] = m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                        o[3] = m_objCollection.m_objChemotherapyArr[i].m_strPeriod;
                        // The result code comes from the first set flag in the order CR 3, PR 4,
                        // MR 5, S 6, P 7, NA 8. For example, PR and S both set print "4". When no
                        // flag is set, o[4] stays null.
                        if (m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1")
                        {
                            o[4] = "3";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1")
                        {
                            o[4] = "4";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "1")
                        {
                            o[4] = "5";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1")
                        {
                            o[4] = "6";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1")
                        {
                            o[4] = "7";
                        }
                        else if (m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1")
                        {
                            o[4] = "8";
                        }
                        m_objLine2[i] = o;
                    }
                    m_objLine118.m_ObjPrintLineInfo = m_objLine2;
                }
            }

            // The remaining sections print amounts, mostly two per line. Each amount is the value
            // returned for its text together with its XML counterpart on m_objMain; m_objLine119
            // takes m_strTotalAmt and m_strSelfamt.
            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strTotalAmt, m_objCollection.m_objMain.m_strTotalAmtXML);
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSelfamt, m_objCollection.m_objMain.m_strSelfamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = m_objLine2;


            // m_objLine139 takes m_strNormalServamt and m_strNormalOpratamt.
            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNormalServamt, m_objCollection.m_objMain.m_strNormalServamtXML);
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNormalOpratamt, m_objCollection.m_objMain.m_strNormalOpratamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine139.m_ObjPrintLineInfo = m_objLine2;



            // m_objLine120 takes m_strNurseAmt and m_strOtherAmt1.
            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strNurseAmt, m_objCollection.m_objMain.m_strNurseAmtXML);
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt1, m_objCollection.m_objMain.m_strOtherAmt1XML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine120.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine121, m_objLine122 and m_objLine123 each take two more amounts in the same
            // text-plus-XML form.
            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strbinglizdamt, m_objCollection.m_objMain.m_strbinglizdamtXML);
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strlabzdamt, m_objCollection.m_objMain.m_strlabzdamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strimagezdamt, m_objCollection.m_objMain.m_strimagezdamtXML);
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strzdprojectamt, m_objCollection.m_objMain.m_strzdprojectamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strnonoprationamt, m_objCollection.m_objMain.m_strnonoprationamtXML);
                m_objLine2[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strwulizhiliaoamt, m_objCollection.m_objMain.m_strwulizhiliaoamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = m_objLine2;

            // m_objLine124 holds m_strBloodType, printed through s_strGetRightText, and
            // m_strBloodRh, printed exactly as stored.
            m_objLine2 = new object[3];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strBloodType, m_objCollection.m_objMain.m_strBloodTypeXML);
                m_objLine2[1] = m_objCollection.m_objContent.m_strBloodRh;
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine124.m_ObjPrintLineInfo = m_objLine2;


            m_objLine2 = new object[3];
            if (m_blnHaveValue)
            {
                // From here on, amounts go through ctlRichTextBox.clsXmlTool.s_strGetRightText
                // rather than ctlRichTextBox.s_strGetRightText, with the same text-plus-XML
                // argument pairing. m_objLine125 takes three amounts.
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationtreatamt, m_objCollection.m_objMain.m_strOperationtreatamtXML);
                m_objLine2[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strAnaethesiaAmt, m_objCollection.m_objMain.m_strAnaethesiaAmtXML);
                m_objLine2[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOperationAmt, m_objCollection.m_objMain.m_strOperationAmtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[1];
            if (m_blnHaveValue)
            {
                // m_objLine126 and m_objLine127 each carry a single amount in slot 0.
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangfuamt, m_objCollection.m_objMain.m_strkangfuamtXML);

            }
            else
            {
                m_objLine2[0] = "";

            }
            m_objLine126.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[1];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strzhongyiamt, m_objCollection.m_objMain.m_strzhongyiamtXML);

            }
            else
            {
                m_objLine2[0] = "";

            }
            m_objLine127.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                // m_objLine140 takes m_strWMAmt and m_strkangjunyaoamt, and m_objLine141 the two
                // CM amounts.
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strWMAmt, m_objCollection.m_objMain.m_strWMAmtXML);
                m_objLine2[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strkangjunyaoamt, m_objCollection.m_objMain.m_strkangjunyaoamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine140.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMFinishedAmt, m_objCollection.m_objMain.m_strCMFinishedAmtXML);
                m_objLine2[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strCMSemiFinishedAmt, m_objCollection.m_objMain.m_strCMSemiFinishedAmtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine141.m_ObjPrintLineInfo = m_objLine2;


            m_objLine2 = new object[3];
            if (m_blnHaveValue)
            {
                // m_objLine142 takes three amounts: m_strBloodAmt, m_strbaidanbaiamt and
                // m_strqiudanbaiamt.
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strBloodAmt, m_objCollection.m_objMain.m_strBloodAmtXML);
                m_objLine2[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strbaidanbaiamt, m_objCollection.m_objMain.m_strbaidanbaiamtXML);
                m_objLine2[2] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strqiudanbaiamt, m_objCollection.m_objMain.m_strqiudanbaiamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
                m_objLine2[2] = "";
            }
            m_objLine142.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strningxueyinziamt, m_objCollection.m_objMain.m_strningxueyinziamtXML);
                m_objLine2[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strsellamt, m_objCollection.m_objMain.m_strsellamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine143.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[2];
            if (m_blnHaveValue)
            {
                // m_objLine144 takes m_strOneCheckamt and m_strOneTreatamt. m_objLine145 then
                // takes m_strOneOperationamt alone.
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneCheckamt, m_objCollection.m_objMain.m_strOneCheckamtXML);
                m_objLine2[1] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneTreatamt, m_objCollection.m_objMain.m_strOneTreatamtXML);
            }
            else
            {
                m_objLine2[0] = "";
                m_objLine2[1] = "";
            }
            m_objLine144.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[1];
            if (m_blnHaveValue)
            {
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOneOperationamt, m_objCollection.m_objMain.m_strOneOperationamtXML);

            }
            else
            {
                m_objLine2[0] = "";

            }
            m_objLine145.m_ObjPrintLineInfo = m_objLine2;

            m_objLine2 = new object[1];
            if (m_blnHaveValue)
            {
                // m_objLine146, the last line filled, takes m_strOtherAmt2 alone.
                m_objLine2[0] = ctlRichTextBox.clsXmlTool.s_strGetRightText(m_objCollection.m_objContent.m_strOtherAmt2, m_objCollection.m_objMain.m_strOtherAmt2XML);

            }
            else
            {
                m_objLine2[0] = "";

            }
            m_objLine146.m_ObjPrintLineInfo = m_objLine2;
        }
    }
}
