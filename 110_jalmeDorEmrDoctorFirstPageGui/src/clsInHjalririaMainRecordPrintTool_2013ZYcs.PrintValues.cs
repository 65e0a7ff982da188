/*
 * Builds the fixed layout of an inpatient front-page printout and fills it with data. It first
 * creates one print-line object per section and registers them all in a new clsPrintContext. It
 * then sets each line's m_ObjPrintLineInfo to the values that line will print. Values come from
 * m_objPrintInfo (patient ID, admission and discharge dates, ward names), m_objCurrentPatient
 * (demographics) and m_objCollection (record content, its XML companion m_objMain, and the
 * diagnosis, operation, baby and chemotherapy arrays). One boolean, flag, decides whether the
 * record content is read at all; without it, sections get blank strings or null. Each line
 * receives an object array whose slot positions are the contract with that line class. Repeating
 * sections such as operations get arrays of row arrays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Base.Global;
using jalmeDor.Emr.Base.Global.Data;
using jalmeDor.Emr.ValueObject.ValueObjectMergeFile;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs : infPrintRecord
    {
        /// <summary>
        /// 设置固定打印字段
        /// </summary>
        private void m_mthSetPrintValue()
        {
            #region 字段对象赋值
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
            this.m_objLine99 = new clsPrintLine99();
            this.m_objLine98 = new clsPrintLine98();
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
       
            // m_strOperation is passed to the constructor here, so it must already hold its value
            // when this method runs.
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
            // m_strBaby is handed over at construction, before any data below is assigned, so it
            // has to be set before this method is called.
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
            // m_strChemotherapy is handed over at construction, so, like the two fields above, it
            // must be set before this method is called.
            this.m_objLine117 = new clsPrintLine117(m_strChemotherapy);
            this.m_objLine118 = new clsPrintLine118();
       

            #endregion

            // All the line objects are given to one clsPrintContext as a clsPrintLineBase array,
            // in the sequence written here rather than numeric order: 130 comes after 1, 6a after
            // 6, and 99 before 98. A new line has to be created above, listed here and given data
            // below. The data is assigned after the context is built, on the same objects the
            // fields refer to.
            this.m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { m_objLine1, m_objLine130, m_objLine2, m_objLine131, m_objLine132, m_objLine4, m_objLine3, m_objLine5, m_objLine133, m_objLine6
        , m_objLine6a, m_objLine7, m_objLine8, m_objLine10, m_objLine99, m_objLine98, m_objLine11, m_objLine12, m_objLine13, m_objLine15, m_objLine14, m_objLine16, m_objLine124, m_objLine19
        , m_objLine20, m_objLine21, m_objLine100, m_objLine101, m_objLine102, m_objLine134, m_objLine135, m_objLine136, m_objLine137, m_objLine119, m_objLine139, m_objLine120, m_objLine121, m_objLine122, m_objLine123, m_objLine125
        , m_objLine126, m_objLine127, m_objLine140, m_objLine141, m_objLine142, m_objLine143, m_objLine144, m_objLine145, m_objLine146, m_objLine128, m_objLine129, m_objLine138, m_objLine103, m_objLine104, m_objLine105, m_objLine106
        , m_objLine107, m_objLine108, m_objLine109, m_objLine110, m_objLine111, m_objLine112, m_objLine113, m_objLine114, m_objLine115, m_objLine116, m_objLine117, m_objLine118 });
            // The first-print time is copied onto the context before any data is filled in, and
            // whatever flag turns out to be has no effect on it.
            m_objPrintContext.m_DtmFirstPrintTime = m_objPrintInfo.m_dtmFirstPrintTime;
            #region 数据赋值

            #region
            // flag is true only when the patient ID is not the empty string and both
            // m_objCollection and its m_objContent exist. Almost every later read of
            // m_objCollection, including m_objMain and the detail arrays, sits behind a check of
            // flag. When flag is false, the sections print blanks or null instead of touching the
            // collection.
            bool flag = false;
            if (m_objPrintInfo.m_strInPatentID != "" && m_objCollection != null && m_objCollection.m_objContent != null)
            {
                flag = true;
            }
            #endregion

            #region
            #region 基础信息
            // These arrays are reused from section to section. Each section allocates a new array
            // before filling it, so a line keeps the array it was given even after the local
            // variable is pointed at a new one.
            object[] m_objValue = null;
            object[] objStr1 = null;
            Object[] obg2 = null;
            object[] objStr2 = null;

            // Slot 0 holds the birthplace and slot 1 the whole patient object. When flag is true
            // but the birthplace is null, nothing is written, so slot 0 keeps its default null.
            // Only the no-record branch writes an explicit empty string.
            m_objValue = new object[2];
            if (flag)
            {
                if (m_objCollection.m_objContent.m_strBirthPlace != null)
                {
                    m_objValue[0] = m_objCollection.m_objContent.m_strBirthPlace;
                }
            }
            else
            {
                m_objValue[0] = "";
            }

            if (m_objPrintInfo.m_strInPatentID != "")//病人号码不为空
            {
                m_objLine1.m_ObjPrintLineInfo = m_objCurrentPatient;

                m_objValue[1] = m_objCurrentPatient;
                m_objLine2.m_ObjPrintLineInfo = m_objValue;

                m_objLine3.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine4.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine5.m_ObjPrintLineInfo = m_objCurrentPatient;

                m_objLine131.m_ObjPrintLineInfo = m_objCurrentPatient;
                m_objLine132.m_ObjPrintLineInfo = m_objCurrentPatient;
            }
            else
            {
                // With no patient ID, every demographic line gets null rather than an array of
                // blanks, so the line classes must handle a null m_ObjPrintLineInfo.
                m_objLine1.m_ObjPrintLineInfo = null;
                m_objLine2.m_ObjPrintLineInfo = null;
                m_objLine3.m_ObjPrintLineInfo = null;
                m_objLine4.m_ObjPrintLineInfo = null;
                m_objLine5.m_ObjPrintLineInfo = null;

                m_objLine131.m_ObjPrintLineInfo = null;
                m_objLine132.m_ObjPrintLineInfo = null;
            }

  

            #endregion

            #region 入院方式
            // This block and the newborn block read m_objCollection.m_objContent only when flag
            // is true, and print blanks otherwise.
            m_objValue = new object[3];
            // The stored admission-way sequence is recoded before printing: "0" gives "1", "1"
            // gives "2", "2" gives "3" and "3" gives "9". Any other value prints blank, and so
            // does an empty sequence or a missing record. For example, a stored "2" prints "3".
            if (flag && m_objCollection.m_objContent.m_strInHosWaySeq != "")
            {
                switch (m_objCollection.m_objContent.m_strInHosWaySeq)
                {
                    case "0":
                        m_objValue[0] = "1";
                        break;
                    case "1":
                        m_objValue[0] = "2";
                        break;
                    case "2":
                        m_objValue[0] = "3";
                        break;
                    case "3":
                        m_objValue[0] = "9";
                        break;
                    default:
                        m_objValue[0] = "";
                        break;
                }
            }
            else
            {
                m_objValue[0] = "";
            }
            // Both fields print blank when null or when flag is false. The same two values are
            // also placed in slots 7 and 8 of the diagnosis line below, so they reach two lines.
            m_objValue[1] = !flag || m_objCollection.m_objContent.m_strZLLB == null ? "" : m_objCollection.m_objContent.m_strZLLB;
            m_objValue[2] = !flag || m_objCollection.m_objContent.m_strZLLB1 == null ? "" : m_objCollection.m_objContent.m_strZLLB1;

            m_objLine133.m_ObjPrintLineInfo = m_objValue;
            #endregion

            #region 新生儿信息
            m_objValue = new object[4];
            // The branch depends on flag and m_strNewBornWeight; when either fails, both weight slots
            // are blank even if m_strNewBornInHosWeight holds a value. Nationality and race are
            // read from m_objCurrentPatient in both branches, so it must be non-null here.
            if (flag && m_objCollection.m_objContent.m_strNewBornWeight != "")
            {
                // Nationality and race use the same null-to-blank rule in both branches. Only the
                // two weight slots depend on the newborn data.
                m_objValue[0] = m_objCurrentPatient.m_strNATIONALITY_VCHR == null ? "" : m_objCurrentPatient.m_strNATIONALITY_VCHR;
                m_objValue[1] = m_objCurrentPatient.m_strRACE_VCHR == null ? "" : m_objCurrentPatient.m_strRACE_VCHR;
                if (m_objCollection.m_objContent.m_strNewBornWeight != "-")
                {
                    m_objValue[2] = Convert.ToDouble(m_objCollection.m_objContent.m_strNewBornWeight).ToString();
                }
                else
                {
                    m_objValue[2] = "-";
                }
                if (string.IsNullOrEmpty(m_objCollection.m_objContent.m_strNewBornInHosWeight))
                {
                    m_objValue[3] = "";
                }
                else if (m_objCollection.m_objContent.m_strNewBornInHosWeight != "-")
                {
                    // The admission weight is turned into a whole number. Convert.ToInt32(decimal)
                    // rounds halves to even: "3200.5" prints "3200", "3201.5" prints "3202" and
                    // "3200.6" prints "3201". Empty text prints blank and "-" is passed through. Any
                    // other text must parse as a decimal in the current culture, or a FormatException is thrown.
                    m_objValue[3] = Convert.ToInt32(Convert.ToDecimal(m_objCollection.m_objContent.m_strNewBornInHosWeight)).ToString();
                }
                else
                {
                    m_objValue[3] = "-";
                }

            }
            else
            {
                m_objValue[0] = m_objCurrentPatient.m_strNATIONALITY_VCHR == null ? "" : m_objCurrentPatient.m_strNATIONALITY_VCHR;
                m_objValue[1] = m_objCurrentPatient.m_strRACE_VCHR == null ? "" : m_objCurrentPatient.m_strRACE_VCHR;

                m_objValue[2] = "";
                m_objValue[3] = "";
            }
            m_objLine130.m_ObjPrintLineInfo = m_objValue;

            #endregion

            #region 诊治经过

            #region 入院时间
            // Slot 0 is the admission time, slot 1 the admitting section name and slot 2 the
            // admitting room name. The section is printed only when there is a patient ID and
            // m_dtmInPatientDate is not DateTime.MinValue.
            m_objValue = new object[3];
            if (m_objPrintInfo.m_strInPatentID != ""
                && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)//判断病人在院度
            {
              
                // The gate above tests m_dtmInPatientDate, but the printed time comes from
                // m_dtmHISInPatientDate. That time is blanked when it is MinValue or exactly
                // midnight on the first day of 1900, which is treated as no date.
                if (m_objPrintInfo.m_dtmHISInPatientDate != DateTime.MinValue && m_objPrintInfo.m_dtmHISInPatientDate != new DateTime(1900,1,1))
                {
                    // The pattern gives a four-digit year, month, day and 24-hour hour separated
                    // by runs of spaces, with no minutes. The spacing lines the values up with the
                    // boxes of the printed form.
                    m_objValue[0] = m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy    MM    dd   HH");
                }
                else
                {
                    m_objValue[0] = "";
                }
                // Section and room names print blank when null, but only inside the in-hospital
                // branch. The else branch blanks all three slots together.
                m_objValue[1] = m_objPrintInfo.m_strInHosptialSetionName == null ? "" : m_objPrintInfo.m_strInHosptialSetionName;
                m_objValue[2] = m_objPrintInfo.m_strInSickRoomName == null ? "" : m_objPrintInfo.m_strInSickRoomName;
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
            }
            m_objLine6.m_ObjPrintLineInfo = m_objValue;
            #endregion

            #region 转科
            m_objValue = new object[1];
            if (m_objPrintInfo.m_strInPatentID != "" && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)//判断病人在院度
            {
                m_objValue[0] = m_objPrintInfo.m_strChangeDept;
            }
            else
            {
                m_objValue[0] = "";
            }

            m_objLine6a.m_ObjPrintLineInfo = m_objValue;
            #endregion

            #region 出院时间
            m_objValue = new object[4];
            if (m_objPrintInfo.m_strInPatentID != ""
                && m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)//判断病人在院度
            {
                // If reading m_dtmOutHjalririaDate throws, the discharge time falls back to the
                // first day of 1900 and the comparison below decides what prints.
                DateTime m_strOutHjalririaDate;
                try
                {
                    m_strOutHjalririaDate = m_objPrintInfo.m_dtmOutHjalririaDate;
                }
                catch
                {
                    m_strOutHjalririaDate = DateTime.Parse("1900-1-1");
                }

                // Discharge time, section and room print only when the discharge time is strictly
                // later than the HIS admission time. A default MinValue discharge time is never
                // later than any admission time, and an equal time also fails, so all three slots
                // print blank in those cases.
                if (m_strOutHjalririaDate > m_objPrintInfo.m_dtmHISInPatientDate)
                {
                    m_objValue[0] = m_strOutHjalririaDate.ToString("yyyy    MM    dd   HH");
                    m_objValue[1] = m_objPrintInfo.m_strOutHosptialSetionName == null ? "" : m_objPrintInfo.m_strOutHosptialSetionName;
                    m_objValue[2] = m_objPrintInfo.m_strOutSickRoomName == null ? "" : m_objPrintInfo.m_strOutSickRoomName;
                }
                else
                {
                    m_objValue[0] = "";
                    m_objValue[1] = "";
                    m_objValue[2] = "";
                }
                // The day count is outside the date comparison. It prints whenever the patient
                // gate passes, even if the discharge time and ward are blank.
                m_objValue[3] = m_objPrintInfo.m_strInHjalririaDays == null ? "" : m_objPrintInfo.m_strInHjalririaDays;
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
                m_objValue[3] = "";
            }
            m_objLine7.m_ObjPrintLineInfo = m_objValue;
            #endregion

            #region 诊断
            // The array has thirteen slots. Slot 0 is the diagnosis text, slot 1 the ICD-10 code
            // from m_objMain, and slots 2 to 12 are record fields.
            m_objValue = new object[13];
            if (flag)
            {
                // ctlRichTextBox.s_strGetRightText receives both the plain field from m_objContent
                // and its XML companion from m_objMain. The same pair-passing pattern is used for
                // every rich-text field in this method.
                m_objValue[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strDiagnosis, m_objCollection.m_objMain.m_strDiagnosisXML);
                // Slot 1 is blank when m_objMain.m_strMZICD10 is null. Otherwise it takes
                // m_objMain.m_strMZICD10 as it is.
                if (m_objCollection.m_objMain.m_strMZICD10 == null)
                {
                    m_objValue[1] = "";
                }
                else
                {
                    m_objValue[1] = m_objCollection.m_objMain.m_strMZICD10;
                }
                m_objValue[2] = m_objCollection.m_objContent.m_strDoctorName == null ? "" : m_objCollection.m_objContent.m_strDoctorName.ToString();

                m_objValue[3] = m_objCollection.m_objContent.m_strZYZJ == null ? "" : m_objCollection.m_objContent.m_strZYZJ.ToString();

                m_objValue[4] = m_objCollection.m_objContent.m_strZYSB == null ? "" : m_objCollection.m_objContent.m_strZYSB.ToString();

                m_objValue[5] = m_objCollection.m_objContent.m_strZYJS == null ? "" : m_objCollection.m_objContent.m_strZYJS.ToString();

                m_objValue[6] = m_objCollection.m_objContent.m_strBZSH == null ? "" : m_objCollection.m_objContent.m_strBZSH.ToString();

                m_objValue[7] = m_objCollection.m_objContent.m_strZLLB == null ? "" : m_objCollection.m_objContent.m_strZLLB.ToString();

                m_objValue[8] = m_objCollection.m_objContent.m_strZLLB1 == null ? "" : m_objCollection.m_objContent.m_strZLLB1.ToString();

                m_objValue[9] = m_objCollection.m_objContent.m_strXYRYZD == null ? "" : m_objCollection.m_objContent.m_strXYRYZD.ToString();

                m_objValue[10] = m_objCollection.m_objContent.m_strXYRYZD10 == null ? "" : m_objCollection.m_objContent.m_strXYRYZD10.ToString();

                m_objValue[11] = m_objCollection.m_objContent.m_strZYRYZD == null ? "" : m_objCollection.m_objContent.m_strZYRYZD.ToString();
                m_objValue[12] = m_objCollection.m_objContent.m_strZYRYZD10 == null ? "" : m_objCollection.m_objContent.m_strZYRYZD10.ToString();
            }
            else
            {
                // Only slots 0 to 2 get blanks here; slots 3 to 12 keep the array's default null
                // when there is no record.
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
            }

            m_objLine8.m_ObjPrintLineInfo = m_objValue;

            m_objLine10.m_ObjPrintLineInfo = null;

            m_objValue = new object[4];
            if (flag)
            {

                m_objValue[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMainDiagnosis, m_objCollection.m_objMain.m_strMainDiagnosisXML);
                m_objValue[1] = m_objCollection.m_objContent.m_strMainInStateSeq;
                m_objValue[2] = m_objCollection.m_objContent.m_strICD_10OfMain;
                m_objValue[3] = m_objCollection.m_objContent.m_strMainConditionSeq;
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
            }

            m_objLine11.m_ObjPrintLineInfo = m_objValue;


             m_objValue = new object[6];
             if (flag)
             {

                 m_objValue[0] = m_objCollection.m_objContent.m_strMainDiagnosisZhong == null ? "" : m_objCollection.m_objContent.m_strMainDiagnosisZhong.ToString();

                 m_objValue[1] = m_objCollection.m_objContent.m_strZhuZheng == null ? "" : m_objCollection.m_objContent.m_strZhuZheng.ToString();

                 m_objValue[2] = m_objCollection.m_objContent.m_strICD_10OfMainZhong == null ? "" : m_objCollection.m_objContent.m_strICD_10OfMainZhong.ToString();

                 m_objValue[3] = m_objCollection.m_objContent.m_strZhuZhengICD == null ? "" : m_objCollection.m_objContent.m_strZhuZhengICD.ToString();

                 m_objValue[4] = m_objCollection.m_objContent.m_strMainConditionSeqZhong == null ? "" : m_objCollection.m_objContent.m_strMainConditionSeqZhong.ToString();

                 m_objValue[5] = m_objCollection.m_objContent.m_strZhuZhengSeq == null ? "" : m_objCollection.m_objContent.m_strZhuZhengSeq.ToString();

             
             }
             else
             {
                 m_objValue[0] = "";
                 m_objValue[1] = "";
                 m_objValue[2] = "";

                 m_objValue[3] = "";
                 m_objValue[4] = "";
                 m_objValue[5] = "";
             }
            m_objLine99.m_ObjPrintLineInfo = m_objValue;

            if (flag && m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
            {

                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<Object> objBingZheng = new List<object>();
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        // Example: entries typed "5", "2", "5" give three rows. Row 0 is filled,
                        // row 1 is blank and row 2 is filled.
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "5")
                        {
                            Object[] objobg2 = new object[3];

                            objobg2[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objobg2[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            objobg2[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            objBingZheng.Add(objobg2);
                        }
                        else
                        {
                            Object[] objobg4 = new object[3];
                            objobg4[0] = "";
                            objobg4[1] = "";
                            objobg4[2] = "";
                            objBingZheng.Add(objobg4);
                        }
                    }
                    obg2 = objBingZheng.ToArray();

                    m_objLine98.m_ObjPrintLineInfo = obg2;

                }
            }
            else
            {
                m_objLine98.m_ObjPrintLineInfo = null;
            }

            if (flag && m_objCollection.m_objDiagnosisArr != null && m_objCollection.m_objDiagnosisArr.Length > 0)
            {
                if (m_objCollection.m_objDiagnosisArr.Length > 0)
                {
                    List<Object> objZongHe = new List<object>();
                    for (int i = 0; i < m_objCollection.m_objDiagnosisArr.Length; i++)
                    {
                        if (m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSISTYPE == "3")
                        {
                            Object[] objobg1 = new object[3];

                            objobg1[0] = m_objCollection.m_objDiagnosisArr[i].m_strDIAGNOSIS;
                            objobg1[1] = m_objCollection.m_objDiagnosisArr[i].m_strRESULT;
                            objobg1[2] = m_objCollection.m_objDiagnosisArr[i].m_strICD10;
                            objZongHe.Add(objobg1);
                        }                    
                        
                    }
                    objStr1 = objZongHe.ToArray();

                    m_objLine12.m_ObjPrintLineInfo = objStr1;

                }
            }
            else
            {
                m_objLine12.m_ObjPrintLineInfo = null;
            }

            m_objValue = new object[4];
            if (flag)
            {
                m_objValue[0] = m_objCollection.m_objContent.m_strINHJALRIRIATYPE != null ? m_objCollection.m_objContent.m_strINHJALRIRIATYPE : "";
                m_objValue[1] = m_objCollection.m_objContent.m_strClinicalpathcase != null ? m_objCollection.m_objContent.m_strClinicalpathcase : "";
                m_objValue[2] = m_objCollection.m_objContent.m_strSalveTimes != null ? m_objCollection.m_objContent.m_strSalveTimes : "";
                m_objValue[3] = m_objCollection.m_objContent.m_strSalveSuccess != null ? m_objCollection.m_objContent.m_strSalveSuccess : "";
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
                m_objValue[3] = "";
            }
            m_objLine13.m_ObjPrintLineInfo = m_objValue;

            // Slot 0 is the rich-text pathology diagnosis, slot 1 its ICD code and slot 2 the
            // pathology number. The last two are copied raw and may be null.
            m_objValue = new object[3];
            if (flag)
            {
                m_objValue[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strPathologyDiagnosis,m_objCollection.m_objMain.m_strPathologyDiagnosisXML);
                m_objValue[1] = m_objCollection.m_objContent.m_strICDofPathologicalDiagn;
                m_objValue[2] = m_objCollection.m_objContent.m_strBingLiHao;
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
            }
            m_objLine14.m_ObjPrintLineInfo = m_objValue;

            m_objValue = new object[2];
            if (flag)
            {
                // Both slots come from rich-text fields, each paired with its XML companion from
                // m_objMain.
                m_objValue[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strScacheSource, m_objCollection.m_objMain.m_strScacheSourceXML);
                m_objValue[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strZDSS10, m_objCollection.m_objMain.m_strZDSS10XML);
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
            }
            m_objLine15.m_ObjPrintLineInfo = m_objValue;

            m_objValue = new object[2];
            if (flag)
            {
                 m_objValue[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strSensitive, m_objCollection.m_objMain.m_strSensitiveXML);
                // "True" or "1" gives "1" and "False" or "0" gives "2". Anything else, including
                // null or "", gives "-1".
                if (m_objCollection.m_objContent.m_strCorpseCheck == "True" || m_objCollection.m_objContent.m_strCorpseCheck == "1")
                {
                    m_objValue[1] = "1";
                }
                else
                {
                    if (m_objCollection.m_objContent.m_strCorpseCheck == "False" || m_objCollection.m_objContent.m_strCorpseCheck == "0")
                    {
                        m_objValue[1] = "2";
                    }
                    else
                    {
                        m_objValue[1] = "-1";
                    }
                }
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
            }
            m_objLine16.m_ObjPrintLineInfo = m_objValue;

            // Each staff name is shown only when its matching ID field is non-empty. The name
            // field itself is not checked. For example, an empty m_strDirectorDt prints blank even
            // when m_strDirectorDtName holds text, and a set ID with a null name yields null.
            m_objValue = new object[4];
            if (flag)
            {
                if (m_objCollection.m_objContent.m_strDirectorDt == null || m_objCollection.m_objContent.m_strDirectorDt == "")
                {
                    m_objValue[0] = "";
                }
                else
                {
                    m_objValue[0] = m_objCollection.m_objContent.m_strDirectorDtName;
                }

                if (m_objCollection.m_objContent.m_strSubDirectorDt == null || m_objCollection.m_objContent.m_strSubDirectorDt == "")
                {
                    m_objValue[1] = "";
                }
                else
                {
                    m_objValue[1] = m_objCollection.m_objContent.m_strSubDirectorDtName;
                }

                if (m_objCollection.m_objContent.m_strDt == null || m_objCollection.m_objContent.m_strDt == "")
                {
                    m_objValue[2] = "";
                }
                else
                {
                    m_objValue[2] = m_objCollection.m_objContent.m_strDtName;
                }

                if (m_objCollection.m_objContent.m_strInHjalririaDt == null || m_objCollection.m_objContent.m_strInHjalririaDt == "")
                {
                    m_objValue[3] = "";
                }
                else
                {
                    m_objValue[3] = m_objCollection.m_objContent.m_strInHjalririaDtName;
                }
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
                m_objValue[3] = "";
            }

            m_objLine19.m_ObjPrintLineInfo = m_objValue;

            m_objValue = new object[4];
            if (flag)
            {
                if (m_objCollection.m_objContent.m_strRespNurseName == null || m_objCollection.m_objContent.m_strRespNurseName == "")
                {
                    m_objValue[0] = "";
                }
                else
                {
                    m_objValue[0] = m_objCollection.m_objContent.m_strRespNurseName;
                }

                if (m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == null || m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDt == "")
                {
                    m_objValue[1] = "";
                }
                else
                {
                    m_objValue[1] = m_objCollection.m_objContent.m_strAttendInForAdvancesStudyDtName;
                }

                if (m_objCollection.m_objContent.m_strIntern == null || m_objCollection.m_objContent.m_strIntern == "")
                {
                    m_objValue[2] = "";
                }
                else
                {
                    m_objValue[2] = m_objCollection.m_objContent.m_strInternName;
                }

                if (m_objCollection.m_objContent.m_strCoder == null || m_objCollection.m_objContent.m_strCoder == "")
                {
                    m_objValue[3] = "";
                }
                else
                {
                    m_objValue[3] = m_objCollection.m_objContent.m_strCoderName;
                }
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
                m_objValue[3] = "";
            }

            m_objLine20.m_ObjPrintLineInfo = m_objValue;

            m_objValue = new object[4];
            if (flag)
            {
                // The quality code is shifted up by one before printing. A stored "0" prints 1 and
                // "2" prints 3. A negative number, null or non-numeric text prints blank. The
                // printed value is a boxed int, not a string.
                int intQuality = -1;
                if (int.TryParse(m_objCollection.m_objContent.m_strQuality, out intQuality))
                {
                    if (intQuality >= 0)
                    {
                        m_objValue[0] = intQuality + 1;
                    }
                    else
                    {
                        m_objValue[0] = "";
                    }
                }
                else
                {
                    m_objValue[0] = "";
                }
  
                // The QC doctor and QC nurse names follow the same ID-gates-name rule as the staff
                // lines above.
                if (m_objCollection.m_objContent.m_strQCDt == null || m_objCollection.m_objContent.m_strQCDt == "")
                {
                    m_objValue[1] = "";
                }
                else
                {
                    m_objValue[1] = m_objCollection.m_objContent.m_strQCDtName;
                }

                if (m_objCollection.m_objContent.m_strQCNurse == null || m_objCollection.m_objContent.m_strQCNurse == "")
                {
                    m_objValue[2] = "";
                }
                else
                {
                    m_objValue[2] = m_objCollection.m_objContent.m_strQCNurseName;
                }

                // m_strQCTime must be null, "" or text that DateTime.Parse accepts; null or ""
                // prints blank. Besides MinValue, only the exact text "1900-1-1 0:00:00" counts
                // as no date. The same instant written another way, such as "1900-01-01 00:00:00",
                // prints as a date.
                if (!string.IsNullOrEmpty(m_objCollection.m_objContent.m_strQCTime) && DateTime.Parse(m_objCollection.m_objContent.m_strQCTime) != DateTime.MinValue && m_objCollection.m_objContent.m_strQCTime != "1900-1-1 0:00:00")
                {
                    // The QC time is printed with year, month and day only, separated by spaces
                    // and with no hour.
                    m_objValue[3] = DateTime.Parse(m_objCollection.m_objContent.m_strQCTime).ToString("yyyy    MM    dd  ");
                }
                else
                {
                    m_objValue[3] = "";
                }
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";
                m_objValue[3] = "";
            }


            m_objLine21.m_ObjPrintLineInfo = m_objValue;

            if (flag && m_objCollection.m_objOperationArr != null && m_objCollection.m_objOperationArr.Length > 0)
            {
                if (m_objCollection.m_objOperationArr.Length > 0)
                {
                    objStr2 = new object[m_objCollection.m_objOperationArr.Length];
                    for (int i = 0; i < m_objCollection.m_objOperationArr.Length; i++)
                    {
                        Object[] obg = new object[11];

                        obg[0] = m_objCollection.m_objOperationArr[i].m_strOperationID;
                        // The operation date text is parsed and rewritten as year-month-day. A
                        // value DateTime.Parse rejects throws a FormatException, and a null value
                        // throws an ArgumentNullException, which stops the whole method.
                        obg[1] = DateTime.Parse(m_objCollection.m_objOperationArr[i].m_strOperationDate).ToString("yyyy-MM-dd");
                        obg[2] = m_objCollection.m_objOperationArr[i].m_strOperationName;
                        obg[3] = m_objCollection.m_objOperationArr[i].m_strOperatorName;
                        obg[4] = m_objCollection.m_objOperationArr[i].m_strAssistant1Name;
                        obg[5] = m_objCollection.m_objOperationArr[i].m_strAssistant2Name;
                        // The anaesthesia-mode name is printed only when both its ID and its name
                        // are non-null. Otherwise slot 6 is blank.
                        if (m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeID == null || m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName == null)
                        {
                            obg[6] = "";
                        }
                        else
                        {
                            obg[6] = m_objCollection.m_objOperationArr[i].m_strAanaesthesiaModeName;
                        }

                        obg[7] = m_objCollection.m_objOperationArr[i].m_strCutLevel;
                        obg[8] = m_objCollection.m_objOperationArr[i].m_strAnaesthetistName;
                        obg[9] = m_objCollection.m_objOperationArr[i].m_strOperationLevel;
                        obg[10] = m_objCollection.m_objOperationArr[i].m_strOpreationElective == null ? "" : m_objCollection.m_objOperationArr[i].m_strOpreationElective;

                        // The loop covers slots 0 to 9 and turns any null into an empty string.
                        // Slot 10 is not in the loop because it already has its own null check
                        // when assigned.
                        for (int j = 0; j < 10; j++)
                        {
                            if (obg[j] == null)
                            {
                                obg[j] = "";
                            }
                        }

                        objStr2[i] = obg;

                    }
                    m_objLine102.m_ObjPrintLineInfo = objStr2;
                }
            }
            else
            {
                m_objLine102.m_ObjPrintLineInfo = null;
            }

            #endregion

            #region 离院方式
            // The discharge-way sequence and the receiving hospital name are copied raw, so either
            // may be null when flag is true.
            m_objValue = new object[2];
            if (flag )
            {
                m_objValue[0] = m_objCollection.m_objContent.m_strOutWaySeq;
                m_objValue[1] = m_objCollection.m_objContent.m_strReceptHosName;
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
            }
            m_objLine134.m_ObjPrintLineInfo = m_objValue;

            // Slot 0 is the int 1 when m_strReasonIn31 is null or empty and the int 2 otherwise.
            // Slot 1 carries the text itself, possibly null. The no-record branch writes empty
            // strings instead of ints.
            m_objValue = new object[2];
            if (flag)
            {
                if (string.IsNullOrEmpty(m_objCollection.m_objContent.m_strReasonIn31))
                {
                    m_objValue[0] = 1;
                }
                else
                {
                    m_objValue[0] = 2;
                }
                m_objValue[1] = m_objCollection.m_objContent.m_strReasonIn31;
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
            }
            m_objLine136.m_ObjPrintLineInfo = m_objValue;
            #endregion

            #region 住院时间

            // Slots 0 to 2 are the day, hour and minute values of the first set, and slots 3 to 5
            // those of the second. All are copied raw.
            m_objValue = new object[6];
            if (flag)
            {
                m_objValue[0] = m_objCollection.m_objContent.m_strInhosDay;
                m_objValue[1] = m_objCollection.m_objContent.m_strInhosHour;
                m_objValue[2] = m_objCollection.m_objContent.m_strInhosMin;

                m_objValue[3] = m_objCollection.m_objContent.m_strOuthosDay;
                m_objValue[4] = m_objCollection.m_objContent.m_strOuthosHour;
                m_objValue[5] = m_objCollection.m_objContent.m_strOuthosMin;
            }
            else
            {
                m_objValue[0] = "";
                m_objValue[1] = "";
                m_objValue[2] = "";

                m_objValue[3] = "";
                m_objValue[4] = "";
                m_objValue[5] = "";
            }
            m_objLine137.m_ObjPrintLineInfo = m_objValue;
            #endregion

            #region 婴儿基本信息
            // Each baby becomes an eighteen-slot row. Yes/no fields become a check mark, and
            // counts, weight, names and codes are copied raw.
            if (flag && m_objCollection.m_objBabyArr != null && m_objCollection.m_objBabyArr.Length > 0)
            {
                if (m_objCollection.m_objBabyArr.Length > 0)
                {
                    objStr2 = new object[m_objCollection.m_objBabyArr.Length];
                    for (int i = 0; i < m_objCollection.m_objBabyArr.Length; i++)
                    {
                        Object[] obg = new object[18];
                        obg[0] = m_objCollection.m_objBabyArr[i].m_strSeqID;
                        // Every yes/no field here is true only for the exact text "True" or "1".
                        // Any other value, including "true" or null, prints blank.
                        if (m_objCollection.m_objBabyArr[i].m_strMale == "True" || m_objCollection.m_objBabyArr[i].m_strMale == "1")
                        {
                            obg[1] = "√";
                        }
                        else
                        {
                            obg[1] = "";
                        }

                        if (m_objCollection.m_objBabyArr[i].m_strFemale == "True" || m_objCollection.m_objBabyArr[i].m_strFemale == "1")
                        {
                            obg[2] = "√";
                        }
                        else
                        {
                            obg[2] = "";
                        }
                        if (m_objCollection.m_objBabyArr[i].m_strLiveBorn == "True" || m_objCollection.m_objBabyArr[i].m_strLiveBorn == "1")
                        {
                            obg[3] = "√";
                        }
                        else
                        {
                            obg[3] = "";
                        }

                        if (m_objCollection.m_objBabyArr[i].m_strDieBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieBorn == "1")
                        {
                            obg[4] = "√";
                        }
                        else
                        {
                            obg[4] = "";
                        }

                        if (m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "True" || m_objCollection.m_objBabyArr[i].m_strDieNotBorn == "1")
                        {
                            obg[5] = "√";
                        }
                        else
                        {
                            obg[5] = "";
                        }

                        // The weight is copied as stored, with none of the numeric reformatting
                        // used for the newborn weight earlier.
                        obg[6] = m_objCollection.m_objBabyArr[i].m_strWeight;

                        if (m_objCollection.m_objBabyArr[i].m_strDie == "True" || m_objCollection.m_objBabyArr[i].m_strDie == "1")
                        {
                            obg[7] = "√";
                        }
                        else
                        {
                            obg[7] = "";
                        }

                        if (m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "True" || m_objCollection.m_objBabyArr[i].m_strChangeDepartment == "1")
                        {
                            obg[8] = "√";
                        }
                        else
                        {
                            obg[8] = "";
                        }

                        if (m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "True" || m_objCollection.m_objBabyArr[i].m_strOutHjalriria == "1")
                        {
                            obg[9] = "√";
                        }
                        else
                        {
                            obg[9] = "";
                        }

                        if (m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "True" || m_objCollection.m_objBabyArr[i].m_strNaturalCondiction == "1")
                        {
                            obg[10] = "√";
                        }
                        else
                        {
                            obg[10] = "";
                        }

                        if (m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate1 == "1")
                        {
                            obg[11] = "√";
                        }
                        else
                        {
                            obg[11] = "";
                        }

                        if (m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "True" || m_objCollection.m_objBabyArr[i].m_strSuffocate2 == "1")
                        {
                            obg[12] = "√";
                        }
                        else
                        {
                            obg[12] = "";
                        }

                        obg[13] = m_objCollection.m_objBabyArr[i].m_strInfectionTimes;

                        obg[14] = m_objCollection.m_objBabyArr[i].m_strInfectionName;

                        obg[15] = m_objCollection.m_objBabyArr[i].m_strICD10;

                        obg[16] = m_objCollection.m_objBabyArr[i].m_strSalveTimes;

                        obg[17] = m_objCollection.m_objBabyArr[i].m_strSalveSuccessTimes;

                        objStr2[i] = obg;
                    }
                    // The same row array is given to all seven baby lines, 103 to 109. Each line
                    // receives the full set of rows and reads the slots it needs, so changing a
                    // slot position affects all of them.
                    m_objLine103.m_ObjPrintLineInfo = objStr2;
                    m_objLine104.m_ObjPrintLineInfo = objStr2;
                    m_objLine105.m_ObjPrintLineInfo = objStr2;
                    m_objLine106.m_ObjPrintLineInfo = objStr2;
                    m_objLine107.m_ObjPrintLineInfo = objStr2;
                    m_objLine108.m_ObjPrintLineInfo = objStr2;
                    m_objLine109.m_ObjPrintLineInfo = objStr2;
                }
            }
            else
            {
                m_objLine109.m_ObjPrintLineInfo = null;
            }
            #endregion

            #region 放射治疗
            objStr1 = new object[11];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strRTModeSeq;
                objStr1[1] = m_objCollection.m_objContent.m_strRTRuleSeq;

                // Each equipment flag is turned into its own fixed digit when set: slot 2 gives
                // "1", slot 3 "2", slot 4 "3" and slot 5 "4". So several may print at once; for
                // example, two set flags in slots 2 and 4 give "1" and "3".
                if (m_objCollection.m_objContent.m_strRTCo == "True" || m_objCollection.m_objContent.m_strRTCo == "1")
                {
                    objStr1[2] = "1";
                }
                else
                {
                    objStr1[2] = "";
                }
                if (m_objCollection.m_objContent.m_strRTAccelerator == "True" || m_objCollection.m_objContent.m_strRTAccelerator == "1")
                {
                    objStr1[3] = "2";
                }
                else
                {
                    objStr1[3] = "";
                }
                if (m_objCollection.m_objContent.m_strRTX_Ray == "True" || m_objCollection.m_objContent.m_strRTX_Ray == "1")
                {
                    objStr1[4] = "3";
                }
                else
                {
                    objStr1[4] = "";
                }
                if (m_objCollection.m_objContent.m_strRTLacuna == "True" || m_objCollection.m_objContent.m_strRTLacuna == "1")
                {
                    objStr1[5] = "4";
                }
                else
                {
                    objStr1[5] = "";
                }

                // Tumour and the T, N and M fields, plus installments, are blanked when null. The
                // mode and rule sequences in slots 0 and 1 are copied raw.
                objStr1[6] = m_objCollection.m_objContent.m_strTumor != null ? m_objCollection.m_objContent.m_strTumor : "";

                objStr1[7] = m_objCollection.m_objContent.m_strT != null ? m_objCollection.m_objContent.m_strT : "";

                objStr1[8] = m_objCollection.m_objContent.m_strN != null ? m_objCollection.m_objContent.m_strN : "";

                objStr1[9] = m_objCollection.m_objContent.m_strM != null ? m_objCollection.m_objContent.m_strM : "";

                objStr1[10] = m_objCollection.m_objContent.m_strInstallments != null ? m_objCollection.m_objContent.m_strInstallments : "";
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
                objStr1[2] = "";

                objStr1[3] = "";
                objStr1[4] = "";
                objStr1[5] = "";

                objStr1[6] = "";
                objStr1[7] = "";

                objStr1[8] = "";
                objStr1[9] = "";
                objStr1[10] = "";
            }
            m_objLine111.m_ObjPrintLineInfo = objStr1;

            // && binds tighter than ||, so this reads !flag || (mode == "-1" && rule == "-1"). The
            // radiotherapy detail line gets no data when there is no record, or when both mode and
            // rule are "-1". A null mode or rule does not count as "-1".
            if (!flag || Convert.ToString(objStr1[0]) == "-1" && Convert.ToString(objStr1[1]) == "-1")
            {
                m_objLine110.m_ObjPrintLineInfo = null;
            }
            else
            {
                m_objLine110.m_ObjPrintLineInfo = objStr1;
            }
            #endregion

            #region 原发疾病
            // This is the five-slot line for the original disease: sequence, three rich-text
            // values and a combined date-range string.
            objStr1 = new object[5];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strOriginalDiseaseSeq;
                objStr1[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseGy,m_objCollection.m_objMain.m_strOriginalDiseaseGyXML);
                objStr1[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseTimes,m_objCollection.m_objMain.m_strOriginalDiseaseTimesXML);
                objStr1[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strOriginalDiseaseDays,m_objCollection.m_objMain.m_strOriginalDiseaseDaysXML);
                // The exact text "1900-01-01 00:00:00" means no start date. It is replaced by
                // seventeen spaces, the same width as the formatted start date ("yy", "MM" and
                // "dd" with their padding). That keeps the end date in place. The end sentinel
                // adds nothing. Any other text must parse, and null throws.
                objStr1[4] = m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate == "1900-01-01 00:00:00" ? "                 "
                    : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseBeginDate).ToString("yy   MM   dd     ");
                objStr1[4] += m_objCollection.m_objContent.m_strOriginalDiseaseEndDate == "1900-01-01 00:00:00" ? ""
                    : DateTime.Parse(m_objCollection.m_objContent.m_strOriginalDiseaseEndDate).ToString("yy   MM   dd   ");
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
                objStr1[2] = "";
                objStr1[3] = "";
                objStr1[4] = "";
            }
            m_objLine112.m_ObjPrintLineInfo = objStr1;

            #endregion

            #region 淋巴结

            // Lymph uses the same five-slot layout and the same date sentinel and padding as the
            // original-disease line above.
            objStr1 = new object[5];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strLymphSeq;
                objStr1[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphGy, m_objCollection.m_objMain.m_strLymphGyXML);
                objStr1[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphTimes,m_objCollection.m_objMain.m_strLymphTimesXML);
                objStr1[3] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strLymphDays,m_objCollection.m_objMain.m_strLymphDaysXML);
                objStr1[4] = m_objCollection.m_objContent.m_strLymphBeginDate == "1900-01-01 00:00:00" ? "                 "
                    : DateTime.Parse(m_objCollection.m_objContent.m_strLymphBeginDate).ToString("yy   MM   dd     ");
                objStr1[4] += m_objCollection.m_objContent.m_strLymphEndDate == "1900-01-01 00:00:00" ? ""
                    : DateTime.Parse(m_objCollection.m_objContent.m_strLymphEndDate).ToString("yy   MM   dd   ");
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
                objStr1[2] = "";
                objStr1[3] = "";
                objStr1[4] = "";
            }
            m_objLine113.m_ObjPrintLineInfo = objStr1;
            #endregion

            #region  远处转移

            // Metastasis has no sequence field, so the array has four slots and the date range
            // moves to slot 3. The sentinel and padding rules match the two lines above.
            objStr1 = new object[4];
            if (flag)
            {
                objStr1[0] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisGy, m_objCollection.m_objMain.m_strMetastasisGyXML);
                objStr1[1] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisTimes, m_objCollection.m_objMain.m_strMetastasisTimesXML);
                objStr1[2] = ctlRichTextBox.s_strGetRightText(m_objCollection.m_objContent.m_strMetastasisDays, m_objCollection.m_objMain.m_strMetastasisDaysXML);
                objStr1[3] = m_objCollection.m_objContent.m_strMetastasisBeginDate == "1900-01-01 00:00:00" ? "                 "
                    : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisBeginDate).ToString("yy   MM   dd     ");
                objStr1[3] += m_objCollection.m_objContent.m_strMetastasisEndDate == "1900-01-01 00:00:00" ? ""
                    : DateTime.Parse(m_objCollection.m_objContent.m_strMetastasisEndDate).ToString("yy   MM   dd   ");
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
                objStr1[2] = "";
                objStr1[3] = "";
            }
            m_objLine114.m_ObjPrintLineInfo = objStr1;
            #endregion

            #region 化疗
            objStr1 = new object[1];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strChemotherapyModeSeq;
            }
            else
            {
                objStr1[0] = "";
            }
            m_objLine115.m_ObjPrintLineInfo = objStr1;

            // The six site flags each become a check mark only for "True" or "1". They are
            // independent, so several can be marked at once.
            objStr1 = new object[6];
            if (flag)
            {
                if (m_objCollection.m_objContent.m_strChemotherapyWholeBody == "True" || m_objCollection.m_objContent.m_strChemotherapyWholeBody == "1")
                {
                    objStr1[0] = "√";
                }
                else
                {
                    objStr1[0] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapyIntubate == "True" || m_objCollection.m_objContent.m_strChemotherapyIntubate == "1")
                {
                    objStr1[1] = "√";
                }
                else
                {
                    objStr1[1] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapyThorax == "True" || m_objCollection.m_objContent.m_strChemotherapyThorax == "1")
                {
                    objStr1[2] = "√";
                }
                else
                {
                    objStr1[2] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapyAbdomen == "True" || m_objCollection.m_objContent.m_strChemotherapyAbdomen == "1")
                {
                    objStr1[3] = "√";
                }
                else
                {
                    objStr1[3] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapySpinal == "True" || m_objCollection.m_objContent.m_strChemotherapySpinal == "1")
                {
                    objStr1[4] = "√";
                }
                else
                {
                    objStr1[4] = "";
                }

                if (m_objCollection.m_objContent.m_strChemotherapyOther == "True" || m_objCollection.m_objContent.m_strChemotherapyOther == "1")
                {
                    objStr1[5] = "√";
                }
                else
                {
                    objStr1[5] = "";
                }
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
                objStr1[2] = "";

                objStr1[3] = "";
                objStr1[4] = "";
                objStr1[5] = "";
            }
            m_objLine116.m_ObjPrintLineInfo = objStr1;

            if (flag && m_objCollection.m_objChemotherapyArr != null && m_objCollection.m_objChemotherapyArr.Length > 0)
            {

                if (m_objCollection.m_objChemotherapyArr.Length > 0)
                {
                    objStr2 = new object[m_objCollection.m_objChemotherapyArr.Length];
                    for (int i = 0; i < m_objCollection.m_objChemotherapyArr.Length; i++)
                    {
                        Object[] obg = new object[5];
                        // Both dates must parse or the method throws. They are rewritten as
                        // year-month-day.
                        obg[0] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate).ToString("yyyy-MM-dd");
                        obg[1] = DateTime.Parse(m_objCollection.m_objChemotherapyArr[i].m_strChemotherapyDate1).ToString("yyyy-MM-dd");
                        obg[2] = m_objCollection.m_objChemotherapyArr[i].m_strMedicineName;
                        obg[3] = m_objCollection.m_objChemotherapyArr[i].m_strPeriod;

                        // Only the first set flag, checked in the order CR, PR, MR, S, P, NA,
                        // gives the code "3" to "8". For example, PR and S both set give "4". If
                        // none is set, slot 4 stays null.
                        if (m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_CR == "1")
                        {
                            obg[4] = "3";
                        }
                        else
                        {
                            if (m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_PR == "1")
                            {
                                obg[4] = "4";
                            }
                            else
                            {
                                if (m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_MR == "1")
                                {
                                    obg[4] = "5";
                                }
                                else
                                {
                                    if (m_objCollection.m_objChemotherapyArr[i].m_strField_S == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_S == "1")
                                    {
                                        obg[4] = "6";
                                    }
                                    else
                                    {
                                        if (m_objCollection.m_objChemotherapyArr[i].m_strField_P == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_P == "1")
                                        {
                                            obg[4] = "7";
                                        }
                                        else
                                        {
                                            if (m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "True" || m_objCollection.m_objChemotherapyArr[i].m_strField_NA == "1")
                                            {
                                                obg[4] = "8";
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        objStr2[i] = obg;
                    }

                    m_objLine118.m_ObjPrintLineInfo = objStr2;
                }
            }
            else
            {
                m_objLine118.m_ObjPrintLineInfo = null;
                // Without a record this also clears the radiotherapy detail line. With a record,
                // the decision made in the radiotherapy block stands.
                if (!flag) m_objLine110.m_ObjPrintLineInfo = null;
            }
            #endregion

            #region  总费用
            // Every fee line below follows one pattern: record fields are copied raw, possibly
            // null, and the no-record branch writes blanks. Slot order within each array is what
            // the line class reads.
            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strTotalAmt;
                objStr1[1] = m_objCollection.m_objContent.m_strSelfamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine119.m_ObjPrintLineInfo = objStr1;

         
            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strNormalServamt;
                objStr1[1] = m_objCollection.m_objContent.m_strNormalOpratamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine139.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strNurseAmt;
                objStr1[1] = m_objCollection.m_objContent.m_strOtherAmt1;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine120.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strbinglizdamt;
                objStr1[1] = m_objCollection.m_objContent.m_strlabzdamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine121.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strimagezdamt;
                objStr1[1] = m_objCollection.m_objContent.m_strzdprojectamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine122.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strnonoprationamt;
                objStr1[1] = m_objCollection.m_objContent.m_strwulizhiliaoamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine123.m_ObjPrintLineInfo = objStr1;

            // The array has three slots, but only slots 0 and 1 (blood type and Rh) are written.
            // Slot 2 stays null in both branches.
            objStr1 = new object[3];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strBloodType;
                objStr1[1] = m_objCollection.m_objContent.m_strBloodRh;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine124.m_ObjPrintLineInfo = objStr1;

            // The three slots are filled in this order: the operation-treatment fee, the
            // anaesthesia fee and the operation fee.
            objStr1 = new object[3];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strOperationtreatamt;
                objStr1[1] = m_objCollection.m_objContent.m_strAnaethesiaAmt;
                objStr1[2] = m_objCollection.m_objContent.m_strOperationAmt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
                objStr1[2] = "";
            }
            m_objLine125.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[1];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strkangfuamt;
            }
            else
            {
                objStr1[0] = "";
            }
            m_objLine126.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[1];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strzhongyiamt;
            }
            else
            {
                objStr1[0] = "";
            }
            m_objLine127.m_ObjPrintLineInfo = objStr1;


            // Each remaining line takes one to three fee strings as they stand. None of them is
            // parsed or formatted here, so the stored text is printed as it is.
            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strWMAmt;
                objStr1[1] = m_objCollection.m_objContent.m_strkangjunyaoamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine140.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strCMFinishedAmt;
                objStr1[1] = m_objCollection.m_objContent.m_strCMSemiFinishedAmt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine141.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[3];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strBloodAmt;
                objStr1[1] = m_objCollection.m_objContent.m_strbaidanbaiamt;
                objStr1[2] = m_objCollection.m_objContent.m_strqiudanbaiamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
                objStr1[2] = "";
            }
            m_objLine142.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strningxueyinziamt;
                objStr1[1] = m_objCollection.m_objContent.m_strsellamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine143.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[2];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strOneCheckamt;
                objStr1[1] = m_objCollection.m_objContent.m_strOneTreatamt;
            }
            else
            {
                objStr1[0] = "";
                objStr1[1] = "";
            }
            m_objLine144.m_ObjPrintLineInfo = objStr1;

            objStr1 = new object[1];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strOneOperationamt;
            }
            else
            {
                objStr1[0] = "";
            }
            m_objLine145.m_ObjPrintLineInfo = objStr1;

            // This is the last section. After it, every line object in the print context has
            // received data, an array of blanks, or null.
            objStr1 = new object[1];
            if (flag)
            {
                objStr1[0] = m_objCollection.m_objContent.m_strOtherAmt2;
            }
            else
            {
                objStr1[0] = "";
            }
            m_objLine146.m_ObjPrintLineInfo = objStr1;
            #endregion
            #endregion
            #endregion
        }
        #endregion
    }
}
